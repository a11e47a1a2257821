/*
 * Models a battery charger load whose input properties raise a change event when set to a
 * different value. The properties that affect results also rerun LoadCalculation.Calculate on this
 * object with the project settings, while the option lists and show flags only notify. Choosing a
 * rectifier on an initialized load clears the power factors and efficiency and loads that
 * rectifier's harmonic spectrum, which input filtering then scales down. EndCreation switches
 * filtering off and forces a calculation once the fields are filled.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace QuickSizeBO
{
    public class BatteryChargerLoad : ALoadInfos
    {
        #region private
        private double _power;
        /// <summary>
        /// Nullable so the rectifier setter can reset both power factors to null when a new
        /// rectifier is picked on an initialized load.
        /// </summary>
        private double? rpf = null;
        private double? spf = null;
        private ObservableCollection<LoadUnitModel> _load_units;
        private LoadUnitModel _load_unit;
        /// <summary>
        /// Defaults: the charge current is hidden and the rectifier type is shown.
        /// </summary>
        private bool _showChargeCurrent = false;
        private bool _showType = true;
        private double? _charge_current;
        private double? _efficiency;
        private ObservableCollection<BatteryChargerTypeModel> _batteryChargerTypes = null;
        private BatteryChargerTypeModel _battery_charger_type;
        private List<BatteryChargerTypeRectifierModel> _batteryChargerRectifiers = null;
        private BatteryChargerTypeRectifierModel _battery_charger_rectifier;

        /// <summary>
        /// Starts null, so the first assignment in EndCreation, even to false, counts as a change
        /// and runs the setter.
        /// </summary>
        private bool? _input_filtering = null;
        #endregion

        #region constructors

        public BatteryChargerLoad(IViewModel vm, ProjectModel projectSettings) : base(vm, projectSettings)
        {
            // The result object keeps a reference to this load and the same project settings.
            calculation_result = new CalculationResult(this, _projectSettings);
            // Nine slots, matching the nine-entry ICHD array that BatteryChargerTypeRectifierModel
            // creates.
            individual_current_harmonics = new IndividualCurrentHarmonic[9];
        }
        #endregion

        #region public
        public override ALoadInfos Clone()
        {
            // MemberwiseClone copies field references, so the clone shares lists, the chosen
            // models and the calculation result object with the original; only the harmonics go
            // through CloneHarmonics.
            BatteryChargerLoad cloneObject = (BatteryChargerLoad)this.MemberwiseClone();
            this.CloneHarmonics(cloneObject);
            return cloneObject;
        }

        #region Inputs/Outputs
        #region Inputs
        #region Output Power
        public double power
        {
            get { return _power; }
            set
            {
                // The equality guard skips the change event and a full recalculation when the same
                // value is set again.
                if (_power != value)
                {
                    _power = value;
                    OnPropertyChanged("power");
                    LoadCalculation.Calculate(this, _projectSettings);
                }
            }
        }
        #endregion
        #region P.F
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
        #endregion
        #region Load Unit
        /// <summary>
        /// Option lists only raise change events; recalculation happens when the chosen item
        /// properties change.
        /// </summary>
        public ObservableCollection<LoadUnitModel> LoadUnits
        {
            get { return _load_units; }
            set
            {
                if (_load_units != value)
                {
                    _load_units = value;
                    OnPropertyChanged("LoadUnits");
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
        #endregion
        #region Show Charge Current
        /// <summary>
        /// Display flag only: no recalculation is triggered.
        /// </summary>
        public bool ShowChargeCurrent
        {
            get { return _showChargeCurrent; }
            set
            {
                if (_showChargeCurrent != value)
                {
                    _showChargeCurrent = value;
                    OnPropertyChanged("ShowChargeCurrent");
                }
            }
        }
        #endregion
        #region Show Rectifier Type
        public bool ShowRectifierType
        {
            get { return _showType; }
            set
            {
                if (_showType != value)
                {
                    _showType = value;
                    OnPropertyChanged("ShowRectifierType");
                }
            }
        }
        #endregion
        #region Nominal Charge Current
        public double? charge_current
        {
            get { return _charge_current; }
            set
            {
                if (_charge_current != value)
                {
                    _charge_current = value;
                    OnPropertyChanged("charge_current");
                    LoadCalculation.Calculate(this, _projectSettings);
                }
            }
        }
        #endregion
        #region Efficiency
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
        #endregion
        #region Battery Charger Type
        public ObservableCollection<BatteryChargerTypeModel> BatteryChargerTypes
        {
            get { return _batteryChargerTypes; }
            set
            {
                if (_batteryChargerTypes != value)
                {
                    _batteryChargerTypes = value;
                    OnPropertyChanged("BatteryChargerTypes");
                }
            }
        }
        #endregion
        #region Battery Charger Type
        public BatteryChargerTypeModel battery_charger_type
        {
            get { return _battery_charger_type; }
            set
            {
                if (_battery_charger_type != value)
                {
                    _battery_charger_type = value;
                    OnPropertyChanged("battery_charger_type");
                    LoadCalculation.Calculate(this, _projectSettings);
                }
            }
        }
        #endregion
        #region Battery Charger Type Rectifier
        public List<BatteryChargerTypeRectifierModel> BatteryChargerRectifiers
        {
            get { return _batteryChargerRectifiers; }
            set
            {
                if (_batteryChargerRectifiers != value)
                {
                    _batteryChargerRectifiers = value;
                    OnPropertyChanged("BatteryChargerRectifiers");
                }
            }
        }
        public BatteryChargerTypeRectifierModel battery_charger_rectifier
        {
            get { return _battery_charger_rectifier; }
            set
            {
                if (_battery_charger_rectifier != value)
                {
                    // A null rectifier is ignored, so the current choice stays and nothing is
                    // recalculated.
                    if (value != null)
                    {
                        // isInitialized still sees the previous rectifier here because the field
                        // is assigned below, so the first rectifier choice keeps any power factors
                        // and harmonics already set.
                        if (isInitialized)
                        {
                            // Written through the backing fields, so no change events or
                            // calculations fire for each reset; the single Calculate below covers
                            // them.
                            this.rpf = null;
                            this.spf = null;
                            this._efficiency = null;
                            this.ithd = null;
                            // The new rectifier's spectrum is applied before it is stored, and
                            // only if it has one.
                            if(value.ICHD != null)
                                SetCurrentHarmonics(value.ICHD);
                        }
                        _battery_charger_rectifier = value;
                        OnPropertyChanged("battery_charger_rectifier");
                        LoadCalculation.Calculate(this, _projectSettings);
                    }
                }
            }
        }
        #endregion
        #region Filtering
        public bool? input_filtering
        {
            get { return _input_filtering; }
            set
            {
                if (_input_filtering != value)
                {
                    _input_filtering = value;
                    // Before initialization only the value is stored; the change event is still
                    // raised after this block.
                    if (isInitialized)
                    {
                        // Reapplies the rectifier's spectrum through SetCurrentHarmonics, which
                        // scales it when filtering is on, so the harmonics follow the new setting.
                        if(battery_charger_rectifier != null)
                            SetCurrentHarmonics(battery_charger_rectifier.ICHD);
                        LoadCalculation.Calculate(this, _projectSettings);
                    }
                    OnPropertyChanged("input_filtering");
                }
            }
        }
        #endregion
        #endregion
        #endregion
        /// <summary>
        /// Return true if the object is fully initialized
        /// </summary>
        public bool isInitialized
        {
            // Gates the rectifier and filtering setters: until all three are set, they store
            // values without resetting fields or reloading harmonics.
            get
            {
                return (_battery_charger_type != null && this._load_unit != null && this.battery_charger_rectifier != null);
            }
        }
        /// <summary>
        /// This function is called to force calculation after all initialisation of fields
        /// </summary>
        public void EndCreation()
        {
            // If filtering was still null, this runs the setter, which on an initialized load
            // reloads harmonics and recalculates. If it was already false, the setter does
            // nothing, so the explicit Calculate below is what guarantees a calculation.
            this.input_filtering = false;
            LoadCalculation.Calculate(this, _projectSettings);
        }

        /// <summary>
        /// Hides the base method with new, so only calls made through a BatteryChargerLoad
        /// reference get the filtering step; calls through ALoadInfos run the base version alone.
        /// </summary>
        public new void SetCurrentHarmonics(double[] ichd)
        {
            base.SetCurrentHarmonics(ichd);
            this.RecalculateHarmonics(ichd);
        }

        public void RecalculateHarmonics(double[] ichd)
        {
            // Only an explicit true applies the filter; null and false leave the values as the
            // base method set them.
            if (input_filtering.HasValue && input_filtering.Value == true)
            {
                foreach (IndividualCurrentHarmonic harm in this.CurrentHarmonics)
                {
                    // Example: with filtering on, a harmonic value of 20 becomes about 12.
                    double PQFilterMultiply = 0.6f;
                    harm.value = harm.value * PQFilterMultiply;
                }
            }
        }
        #endregion
    }
}
