/*
 * Models a welder load whose behaviour is set by a WelderSpecs selection, with AC mode, peak and
 * running kVA, RPF and SPF in properties that notify and rerun LoadCalculation.Calculate on
 * change. A welder_specs change that switches AC/DC or phase copies the specs' RPF, SPF, ITHD and
 * ICHD into the load and clears peak_kva. Once specs exist, input_filtering reapplies the specs'
 * ICHD and scales each harmonic by 0.6. EndCreation sets filtering to false and recalculates.
 * WelderSpecs and WelderTypeModel are plain data holders with nine-entry ICHD arrays.
 */
using System;
using System.Linq;

namespace QuickSizeBO
{
    /// <summary>
    /// Welder load class
    /// </summary>
    public class WelderLoad : ALoadInfos
    {
        /// <summary>
        /// Defaults to AC; nothing in this class links it to welder_specs.ACDC.
        /// </summary>
        private bool _ac = true;
        /// <summary>
        /// Is AC mode
        /// </summary>
        public bool AC
        {
            get { return _ac; }
            set
            {
                if (_ac != value)
                {
                    _ac = value;
                    OnPropertyChanged("AC");
                    LoadCalculation.Calculate(this, _projectSettings);
                }
            }
        }

        private Double? _peak_kva;
        /// <summary>
        /// Peak Kva given
        /// </summary>
        public Double? peak_kva
        {
            get { return _peak_kva; }
            set
            {
                if (_peak_kva != value)
                {
                    _peak_kva = value;
                    OnPropertyChanged("peak_kva");
                    LoadCalculation.Calculate(this, _projectSettings);
                }
            }
        }

        /// <summary>
        /// Non-nullable, so it reads 0 until set.
        /// </summary>
        private Double _running_kva;
        /// <summary>
        /// Running Kva (estimated from welder type)
        /// </summary>
        public Double running_kva
        {
            get { return _running_kva; }
            set
            {
                if (_running_kva != value)
                {
                    _running_kva = value;
                    OnPropertyChanged("running_kva");
                    LoadCalculation.Calculate(this, _projectSettings);
                }
            }
        }

        private bool _can_turn_on_off;
        /// <summary>
        /// To calculate maxm power
        /// </summary>
        public bool can_turn_on_off
        {
            get { return _can_turn_on_off; }
            set
            {
                // Only notifies; unlike the other inputs, it does not call
                // LoadCalculation.Calculate.
                if (_can_turn_on_off != value)
                {
                    _can_turn_on_off = value;
                    OnPropertyChanged("can_turn_on_off");
                }
            }
        }

        private WelderSpecs _welder_specs;
        /// <summary>
        /// The welder specs selected
        /// </summary>
        public WelderSpecs welder_specs
        {
            get { return _welder_specs; }
            set
            {
                // There are three cases. Specs present on both sides with a different ACDC string
                // or phase apply the new values. A null on either side just stores value. Specs on
                // both sides with the same ACDC and phase leave _welder_specs unchanged. Example:
                // AC single-phase to DC single-phase applies, while two AC three-phase specs that
                // differ only in RPF keep the old one.
                if (_welder_specs != null && value != null && (_welder_specs.ACDC != value.ACDC || _welder_specs.phase != value.phase))
                {
                    // Each public setter recalculates if its value changes. The harmonics are
                    // loaded, with the current filtering choice, before _welder_specs is replaced.
                    RPF = value.RPF;
                    SPF = value.SPF;
                    // ITHD is stored as its string form in the base ithd field.
                    ithd = value.ITHD.ToString();
                    peak_kva = null;
                    SetCurrentHarmonics(value.ICHD);

                    _welder_specs = value;
                    OnPropertyChanged("welder_specs");
                    LoadCalculation.Calculate(this, _projectSettings);
                }
                else if (_welder_specs == null || value == null)
                {
                    // No RPF, SPF or harmonics are copied on this path, so a first selection
                    // leaves those values untouched.
                    _welder_specs = value;
                    OnPropertyChanged("welder_specs");
                    LoadCalculation.Calculate(this, _projectSettings);
                }
            }
        }

        /// <summary>
        /// RPF for this welder
        /// </summary>
        private Double? rpf;
        public Double? RPF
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

        /// <summary>
        /// SPF for this welder
        /// </summary>
        private Double? spf;
        public Double? SPF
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

        private Boolean? _input_filtering;
        /// <summary>
        /// Is input filtering
        /// </summary>
        public Boolean? input_filtering
        {
            get { return _input_filtering; }
            set
            {
                if (_input_filtering != value)
                {
                    _input_filtering = value;

                    // _input_filtering is assigned before this check, and only specs are required,
                    // so the first assignment with specs present already applies harmonics.
                    if (isInitialized)
                    {
                        if (welder_specs != null) SetCurrentHarmonics(welder_specs.ICHD);
                        LoadCalculation.Calculate(this, _projectSettings);
                    }

                    OnPropertyChanged("input_filtering");
                }
            }
        }

        public bool isInitialized
        {
            // Only the specs matter here; input_filtering may still be null.
            get { return _welder_specs != null; }
        }

        /// <summary>
        /// Does not read welder_specs directly, so it can run before specs are chosen. With specs
        /// present, the filtering setter has already applied harmonics and calculated once before
        /// the next line.
        /// </summary>
        public void EndCreation()
        {
            input_filtering = false;
            LoadCalculation.Calculate(this, _projectSettings);
        }

        /// <summary>
        /// Set the current harmonics
        /// </summary>
        public new void SetCurrentHarmonics(double[] ichd)
        {
            base.SetCurrentHarmonics(ichd);
            RecalculateHarmonics(ichd);
        }

        /// <summary>
        /// Rcalculate the harmonics
        /// </summary>
        public void RecalculateHarmonics(Double[] ichd)
        {
            // Example: with filtering on, a harmonic of 0.084 becomes about 0.050. With false or
            // null, the values stay as set.
            if (input_filtering != null && input_filtering.Value)
            {
                foreach (IndividualCurrentHarmonic i in CurrentHarmonics)
                {
                    i.value = i.value * 0.6f;
                }
            }
        }

        /// <summary>
        /// Default constructor
        /// </summary>
        public WelderLoad(IViewModel vm, ProjectModel projectSettings) : base(vm, projectSettings)
        {
            // Welders hide efficiency, whereas UPSLoad sets it shown in RecalculateHarmonics.
            ShowEfficiency = false;

            this.calculation_result = new CalculationResult(this, projectSettings);

            this.individual_current_harmonics = new IndividualCurrentHarmonic[9];
        }

        /// <summary>
        /// Clone the load
        /// </summary>
        public override ALoadInfos Clone()
        {
            // Shallow copy: the selected WelderSpecs and calculation_result stay shared with the
            // original, while harmonics go through base.CloneHarmonics.
            WelderLoad ret = (WelderLoad)this.MemberwiseClone();
            base.CloneHarmonics(ret);
            return ret;
        }
    }

    /// <summary>
    /// Welder Specs used
    /// </summary>
    public class WelderSpecs
    {
        /// <summary>
        /// Reference values for ACDC. The welder_specs setter compares ACDC as strings, so case and
        /// spelling must match exactly.
        /// </summary>
        public const string AC = "AC";
        public const string DC = "DC";

        public int phase { get; set; }
        public string ACDC { get; set; }
        public double RPF { get; set; }
        public double SPF { get; set; }
        public double ITHD { get; set; }
        public double[] ICHD { get; set; }

        public WelderSpecs()
        {
            // Nine entries, matching the load's nine-slot harmonic array.
            ICHD = new double[9];   //create a new array of 9 items
        }
    }

    /// <summary>
    /// Welder type
    /// </summary>
    public class WelderTypeModel : Translatable
    {
        public int id { get; set; }
        public string name { get; set; }
        
        public int phase { get; set; }
        public double RPF { get; set; }
        public double SPF { get; set; }
        public double efficiency { get; set; }
        public double ITHD { get; set; }
        public double[] ICHD { get; set; }

        public WelderTypeModel()
        {
            ICHD = new double[9];   //create a new array of 9 items
        }
    }
}
