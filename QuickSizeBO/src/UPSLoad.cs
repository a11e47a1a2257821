/*
 * Models a UPS load with a selectable rectifier type, and keeps efficiency, rating, loading,
 * battery-charger, RPF and SPF in properties that notify and rerun LoadCalculation.Calculate when
 * they change. The selected ups_type drives the harmonics: SetCurrentHarmonics receives the type's
 * ICHD and, when input_filtering is true, scales every harmonic by 0.6. The load counts as
 * initialized only once both a type and a filtering choice exist; before that, changing the type
 * just stores it. EndCreation finishes setup by setting filtering to false and applying the type's
 * harmonics. UPSTypeModel compares by content, so assigning an equal copy of the current type is
 * not treated as a change.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace QuickSizeBO
{
    /// <summary>
    /// Load UPS
    /// </summary>
    public class UPSLoad : ALoadInfos
    {
        private Double? _efficiency;
        /// <summary>
        /// Efficiency of the UPS
        /// </summary>
        public Double? efficiency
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

        private Double _rating;
        /// <summary>
        /// Rating of the UPS
        /// </summary>
        public Double rating
        {
            get { return _rating; }
            set
            {
                if (_rating != value)
                {
                    _rating = value;
                    OnPropertyChanged("rating");
                    LoadCalculation.Calculate(this, _projectSettings);
                }
            }
        }

        /// <summary>
        /// Starts at 1.0; like the other setters, it recalculates only on a real change.
        /// </summary>
        private Double _loading = 1.0;
        /// <summary>
        /// Loading of the UPS
        /// </summary>
        public Double loading
        {
            get { return _loading; }
            set
            {
                if (_loading != value)
                {
                    _loading = value;
                    OnPropertyChanged("loading");
                    LoadCalculation.Calculate(this, _projectSettings);
                }
            }
        }

        /// <summary>
        /// Starts at 0.25 until another value is assigned.
        /// </summary>
        private Double _battery_charger = 0.25;
        /// <summary>
        /// When charging the battery
        /// </summary>
        public Double battery_charger
        {
            get { return _battery_charger; }
            set
            {
                if (_battery_charger != value)
                {
                    _battery_charger = value;
                    OnPropertyChanged("battery_charger");
                    LoadCalculation.Calculate(this, _projectSettings);
                }
            }
        }

        private ObservableCollection<UPSTypeModel> _rectifierTypes;
        /// <summary>
        /// List of UPS specs
        /// </summary>
        public ObservableCollection<UPSTypeModel> RectifierTypes
        {
            get { return _rectifierTypes; }
            set
            {
                // Replacing the list only notifies; it does not call LoadCalculation.Calculate.
                if (_rectifierTypes !=  value)
                {
                    _rectifierTypes = value;
                    OnPropertyChanged("RectifierTypes");
                }
            }
        }

        private UPSTypeModel _ups_type;
        /// <summary>
        /// The UPS type selected
        /// </summary>
        public UPSTypeModel ups_type
        {
            get { return _ups_type; }
            set
            {
                // Passes when a non-null current type differs by content from value, or when the
                // current type is null and value is not. Null to null is ignored, and so is an
                // equal copy of the current type, through UPSTypeModel.Equals.
                if ((_ups_type != null && !_ups_type.Equals(value)) ||
                    (_ups_type == null && _ups_type != value))
                {
                    // isInitialized still reflects the old type here, so the first selection skips
                    // the reset. Later changes clear the values through the public setters, each
                    // of which recalculates if its value changed. The new ICHD is then loaded,
                    // with the current filtering choice, before _ups_type is replaced.
                    if (isInitialized)
                    {
                        RPF = null;
                        SPF = null;
                        ithd = null;
                        efficiency = null;

                        if (value != null)
                            SetCurrentHarmonics(value.ICHD);
                    }
                    _ups_type = value;
                    OnPropertyChanged("ups_type");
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
                // _input_filtering is assigned before isInitialized is read, so the first
                // assignment with a type present already counts as initialized and applies the
                // harmonics.
                if (_input_filtering != value)
                {
                    _input_filtering = value;

                    if (isInitialized)
                    {
                        // The type's ICHD is passed in again before the filter factor is applied,
                        // rather than scaling whatever values are currently held.
                        if (ups_type != null) SetCurrentHarmonics(ups_type.ICHD);
                        LoadCalculation.Calculate(this, _projectSettings);
                    }

                    OnPropertyChanged("input_filtering");
                }
            }
        }

        /// <summary>
        /// RPF for this UPS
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
        /// SPF for this UPS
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

        /// <summary>
        /// Needs both a selected type and a filtering choice; false counts as a choice.
        /// </summary>
        public bool isInitialized
        {
            get { return _ups_type != null && input_filtering != null; }
        }

        /// <summary>
        /// ups_type must be set first, because ups_type.ICHD is read directly. If input_filtering
        /// was null, the assignment already applies harmonics and calculates once, and the next two
        /// lines do it again with filtering off.
        /// </summary>
        public void EndCreation()
        {
            input_filtering = false;
            SetCurrentHarmonics(ups_type.ICHD);
            LoadCalculation.Calculate(this, _projectSettings);
        }

        /// <summary>
        /// Default constructor
        /// </summary>
        public UPSLoad(IViewModel vm, ProjectModel projectSettings) : base(vm, projectSettings)
        {
            this.calculation_result = new CalculationResult(this, projectSettings);

            this.individual_current_harmonics = new IndividualCurrentHarmonic[9];
        }

        /// <summary>
        /// Clone the load
        /// </summary>
        public override ALoadInfos Clone()
        {
            UPSLoad ret = (UPSLoad)this.MemberwiseClone();
            base.CloneHarmonics(ret);
            return ret;
        }

        /// <summary>
        /// Set the current harmonics
        /// </summary>
        public new void SetCurrentHarmonics(Double[] ichd)
        {
            // The base sets the values first; the filter scaling then works on those results.
            base.SetCurrentHarmonics(ichd);
            RecalculateHarmonics(ichd);
        }

        /// <summary>
        /// Rcalculate the harmonics
        /// </summary>
        public void RecalculateHarmonics(Double[] ichd)
        {
            // UPS loads show efficiency, while WelderLoad sets it hidden.
            ShowEfficiency = true;

            // Example: with filtering on, a harmonic of 0.217 becomes about 0.130. With false or
            // null, the values stay as set.
            if (input_filtering != null && input_filtering.Value)
            {
                foreach (IndividualCurrentHarmonic i in CurrentHarmonics)
                {
                    i.value = i.value * 0.6f;
                }
            }
        }
    }

    /// <summary>
    /// UPS type model
    /// </summary>
    public class UPSTypeModel : Translatable
    {
        public int id { get; set; }
        public string name { get; set; }
        public int phase { get; set; }
        public double RPF { get; set; }
        public double SPF { get; set; }
        public double efficiency { get; set; }
        public double ITHD { get; set; }
        public double[] ICHD { get; set; }

        public UPSTypeModel()
        {
            // Nine entries, matching the nine-slot harmonic array in the loads.
            ICHD = new double[9];   //create a new array of 9 items
        }

        public override bool Equals(object obj)
        {
            // Arguments that are not a UPSTypeModel, null included, fall back to base equality.
            // Otherwise all eight fields must match, with ICHD compared element by element, so two
            // separately loaded instances with the same data are equal.
            if(obj is UPSTypeModel)
            {
                UPSTypeModel q = obj as UPSTypeModel;
                return (id == q.id && name == q.name && phase == q.phase && RPF == q.RPF &&
                    SPF == q.SPF && efficiency == q.efficiency && ITHD == q.ITHD && ICHD.SequenceEqual(q.ICHD));
            }
            return base.Equals(obj);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
