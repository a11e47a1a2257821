/*
 * Shared state of motor-driven loads: rated power and unit, starting data, VFD settings and the
 * resulting harmonics. Its setters raise PropertyChanged and then rerun LoadCalculation.Calculate,
 * so each edit refreshes the load's figures; the two exceptions are VfdTypes and can_turn_on_off,
 * which only notify. Changing starting_method, vfd_type or input_filtering first rebuilds the
 * harmonics through RecalculateHarmonics and only then calculates. The harmonics come from the VFD
 * type only for a VFD start with a chosen type, and they are cut to 60% when input filtering is
 * true; otherwise they are reset to zeros.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace QuickSizeBO
{
    /// <summary>
    /// Base of the loads driven by a motor (motor, fire pump, elevator, air conditioner)
    /// </summary>
    public abstract class BaseMotorLoad : ALoadInfos, IMotor
    {
        #region Constants
        /// <summary>
        /// RecalculateHarmonics compares the starting method's name with this value exactly and
        /// with case sensitivity.
        /// </summary>
        public const string VFD = "VFD";
        #endregion

        #region private
        private double _power;
        private LoadUnitModel _load_unit;
        private double? _starting_power;
        private double? _efficiency;
        private double? rpf;
        private double? spf;
        private bool _loaded;
        private double _bhp;
        /// <summary>
        /// Starts true, so a new motor is treated as NEMA until this is changed.
        /// </summary>
        private bool _nema = true;
        private MotorCodeLetterModel _letter_code;
        private List<MotorCodeLetterModel> _liste_letters;
        private double? _kva_hp;
        private MotorSinglePhaseTypeModel _motor_single_phase_carac;
        private List<MotorDataModel> _motor_data;
        private MotorStartingMethodModel _starting_method;
        private double _skva_limit;
        private double _soft_start_current_limit;
        private ObservableCollection<MotorVFDTypeModel> _vfdTypes;
        private MotorVFDTypeModel _vfd_type;
        private double? _vfd_efficiency;
        private bool? _input_filtering;
        private bool _can_turn_on_off;
        #endregion

        #region constructors
        /// <summary>
        /// Unlike SetCurrentHarmonics, the constructor leaves CurrentHarmonics null until harmonics
        /// are first set or reset.
        /// </summary>
        protected BaseMotorLoad(IViewModel vm, ProjectModel projectSettings) : base(vm, projectSettings)
        {
            // Nine null slots, the same size that ResetCurrentHarmonics uses.
            individual_current_harmonics = new IndividualCurrentHarmonic[9];
        }
        #endregion

        #region public
        /// <summary>
        /// Number of phases of the motor: from its connection, else from the project
        /// </summary>
        public int phase
        {
            get
            {
                // A connection, when one is set, decides alone: "3_PHASES" gives 3 and any other
                // name gives 1.
                if (load_connection != null) return load_connection.name == "3_PHASES" ? 3 : 1;
                // Without a connection the motor is three-phase unless the project's electrical
                // profile has phase 1. Missing settings or a missing profile also give 3.
                return _projectSettings != null && _projectSettings.profile_electrical != null && _projectSettings.profile_electrical.phase == 1 ? 1 : 3;
            }
        }

        #region Power
        /// <summary>
        /// Rated power, in load_unit
        /// </summary>
        public double power
        {
            get { return _power; }
            set
            {
                // Exact double comparison means any different value triggers PropertyChanged and a
                // new calculation.
                if (_power != value)
                {
                    _power = value;
                    OnPropertyChanged("power");
                    LoadCalculation.Calculate(this, _projectSettings);
                }
            }
        }

        public LoadUnitModel load_unit
        {
            get { return _load_unit; }
            set
            {
                if (_load_unit != value)
                {
                    _load_unit = value;
                    OnPropertyChanged("load_unit");
                    LoadCalculation.Calculate(this, _projectSettings);
                }
            }
        }

        /// <summary>
        /// Locked rotor kVA when known (replaces the code letter)
        /// </summary>
        public double? starting_power
        {
            get { return _starting_power; }
            set
            {
                // Nullable comparison counts a change from null to a value, or from a value back
                // to null, as a change.
                if (_starting_power != value)
                {
                    _starting_power = value;
                    OnPropertyChanged("starting_power");
                    LoadCalculation.Calculate(this, _projectSettings);
                }
            }
        }

        public double? efficiency
        {
            get { return _efficiency; }
            set
            {
                if (_efficiency != value)
                {
                    _efficiency = value;
                    OnPropertyChanged("efficiency");
                    LoadCalculation.Calculate(this, _projectSettings);
                }
            }
        }

        public double? RPF
        {
            get { return rpf; }
            set
            {
                if (rpf != value)
                {
                    rpf = value;
                    OnPropertyChanged("RPF");
                    LoadCalculation.Calculate(this, _projectSettings);
                }
            }
        }

        public double? SPF
        {
            get { return spf; }
            set
            {
                if (spf != value)
                {
                    spf = value;
                    OnPropertyChanged("SPF");
                    LoadCalculation.Calculate(this, _projectSettings);
                }
            }
        }

        /// <summary>
        /// The motor runs at its brake HP (bhp) instead of its rated power
        /// </summary>
        public bool loaded
        {
            get { return _loaded; }
            set
            {
                if (_loaded != value)
                {
                    _loaded = value;
                    OnPropertyChanged("loaded");
                    // Calculate reruns on every real change of this flag.
                    LoadCalculation.Calculate(this, _projectSettings);
                }
            }
        }

        public double bhp
        {
            get { return _bhp; }
            set
            {
                if (_bhp != value)
                {
                    _bhp = value;
                    OnPropertyChanged("bhp");
                    LoadCalculation.Calculate(this, _projectSettings);
                }
            }
        }

        #endregion

        #region Starting
        /// <summary>
        /// NEMA motor: its starting kVA per HP comes from its code letter
        /// </summary>
        public bool nema
        {
            get { return _nema; }
            set
            {
                if (_nema != value)
                {
                    _nema = value;
                    OnPropertyChanged("nema");
                    LoadCalculation.Calculate(this, _projectSettings);
                }
            }
        }

        public MotorCodeLetterModel letter_code
        {
            get { return _letter_code; }
            set
            {
                if (_letter_code != value)
                {
                    _letter_code = value;
                    OnPropertyChanged("letter_code");
                    LoadCalculation.Calculate(this, _projectSettings);
                }
            }
        }

        /// <summary>
        /// The check compares references, so adding to or removing from the same list triggers
        /// neither the event nor the calculation.
        /// </summary>
        public List<MotorCodeLetterModel> liste_letters
        {
            get { return _liste_letters; }
            set
            {
                if (_liste_letters != value)
                {
                    _liste_letters = value;
                    OnPropertyChanged("liste_letters");
                    LoadCalculation.Calculate(this, _projectSettings);
                }
            }
        }

        /// <summary>
        /// Starting kVA per HP of a non NEMA motor
        /// </summary>
        public double? kva_hp
        {
            get { return _kva_hp; }
            set
            {
                if (_kva_hp != value)
                {
                    _kva_hp = value;
                    OnPropertyChanged("kva_hp");
                    LoadCalculation.Calculate(this, _projectSettings);
                }
            }
        }

        public MotorSinglePhaseTypeModel motor_single_phase_carac
        {
            get { return _motor_single_phase_carac; }
            set
            {
                if (_motor_single_phase_carac != value)
                {
                    _motor_single_phase_carac = value;
                    OnPropertyChanged("motor_single_phase_carac");
                    LoadCalculation.Calculate(this, _projectSettings);
                }
            }
        }

        /// <summary>
        /// Typical data (code letter, efficiency, PF) by HP
        /// </summary>
        public List<MotorDataModel> motor_data
        {
            get { return _motor_data; }
            set
            {
                // Like liste_letters, only assigning a different list instance recalculates.
                if (_motor_data != value)
                {
                    _motor_data = value;
                    OnPropertyChanged("motor_data");
                    LoadCalculation.Calculate(this, _projectSettings);
                }
            }
        }

        public MotorStartingMethodModel starting_method
        {
            get { return _starting_method; }
            set
            {
                if (_starting_method != value)
                {
                    _starting_method = value;
                    OnPropertyChanged("starting_method");
                    // The harmonics are rebuilt before Calculate, so the calculation uses the
                    // harmonics of the new starting method.
                    RecalculateHarmonics();
                    LoadCalculation.Calculate(this, _projectSettings);
                }
            }
        }

        /// <summary>
        /// Starting kVA limit (0 = none)
        /// </summary>
        public double skva_limit
        {
            get { return _skva_limit; }
            set
            {
                if (_skva_limit != value)
                {
                    _skva_limit = value;
                    OnPropertyChanged("skva_limit");
                    LoadCalculation.Calculate(this, _projectSettings);
                }
            }
        }

        /// <summary>
        /// Soft starter current limit, as a multiple of the full load current (0 = none)
        /// </summary>
        public double soft_start_current_limit
        {
            get { return _soft_start_current_limit; }
            set
            {
                if (_soft_start_current_limit != value)
                {
                    _soft_start_current_limit = value;
                    OnPropertyChanged("soft_start_current_limit");
                    LoadCalculation.Calculate(this, _projectSettings);
                }
            }
        }

        #endregion

        #region VFD
        public ObservableCollection<MotorVFDTypeModel> VfdTypes
        {
            get { return _vfdTypes; }
            set
            {
                if (_vfdTypes != value)
                {
                    _vfdTypes = value;
                    // Replacing the list of types neither recalculates nor clears the selected
                    // vfd_type.
                    OnPropertyChanged("VfdTypes");
                }
            }
        }

        public MotorVFDTypeModel vfd_type
        {
            get { return _vfd_type; }
            set
            {
                if (_vfd_type != value)
                {
                    _vfd_type = value;
                    OnPropertyChanged("vfd_type");
                    // A new VFD type brings its own ICHD values, but only a VFD start uses them.
                    RecalculateHarmonics();
                    LoadCalculation.Calculate(this, _projectSettings);
                }
            }
        }

        public double? vfd_efficiency
        {
            get { return _vfd_efficiency; }
            set
            {
                if (_vfd_efficiency != value)
                {
                    _vfd_efficiency = value;
                    OnPropertyChanged("vfd_efficiency");
                    LoadCalculation.Calculate(this, _projectSettings);
                }
            }
        }

        public bool? input_filtering
        {
            get { return _input_filtering; }
            set
            {
                if (_input_filtering != value)
                {
                    _input_filtering = value;
                    OnPropertyChanged("input_filtering");
                    // The 0.6 reduction is applied only while harmonics are built, so they must be
                    // rebuilt when filtering changes.
                    RecalculateHarmonics();
                    LoadCalculation.Calculate(this, _projectSettings);
                }
            }
        }

        #endregion

        public bool can_turn_on_off
        {
            get { return _can_turn_on_off; }
            set
            {
                if (_can_turn_on_off != value)
                {
                    _can_turn_on_off = value;
                    OnPropertyChanged("can_turn_on_off");
                }
            }
        }

        /// <summary>
        /// Set the current harmonics
        /// </summary>
        public new void SetCurrentHarmonics(double[] ichd)
        {
            // The new keyword hides the base method, so calls through an ALoadInfos reference, as
            // ResetCurrentHarmonics makes, run the base version without the filter reduction.
            base.SetCurrentHarmonics(ichd);
            // Only an explicit true applies the reduction; null and false leave the VFD values as
            // they are.
            if (input_filtering != null && input_filtering.Value)
            {
                // Each harmonic is cut to 60%, e.g. 0.30 of the fundamental becomes 0.18. The
                // items are changed in place after the new collection has been assigned.
                foreach (IndividualCurrentHarmonic i in CurrentHarmonics)
                    i.value = i.value * 0.6;
            }
        }

        /// <summary>
        /// Only a motor on a VFD draws harmonic currents: those of its VFD type
        /// </summary>
        public void RecalculateHarmonics()
        {
            // Both conditions are required: a starting method named exactly VFD and a chosen type.
            // A VFD start with no type resets the harmonics, and a type whose ICHD is null gives
            // an empty collection.
            if (starting_method != null && starting_method.name == VFD && vfd_type != null)
                SetCurrentHarmonics(vfd_type.ICHD);
            else
                ResetCurrentHarmonics();
        }
        #endregion
    }
}
