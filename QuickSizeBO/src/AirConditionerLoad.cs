/*
 * Describes an air-conditioner motor load whose cooling parameters feed the shared load
 * calculation. The setters for seer, hp_per_ton, nb_compressor and heating_kw_per_ton do nothing
 * when the value is unchanged. Otherwise they store the value, raise a change notification and
 * then rerun LoadCalculation.Calculate with this load and the project settings. The two unit flags
 * only raise a notification. The constructor creates the CalculationResult that the heating setter
 * reaches into.
 */
using System;

namespace QuickSizeBO
{
    public class AirConditionerLoad : BaseMotorLoad
    {
        #region Properties

        /// <summary>
        /// Defaults apply until the user enters values: seer is 13 and hp_per_ton is 1. Both are
        /// nullable, so null counts as a real value: setting seer from 13 to null passes the
        /// inequality test and triggers a recalculation.
        /// </summary>
        private Nullable<Double> _seer = 13;
        public Nullable<Double> seer
        {
            get { return _seer; }
            set
            {
                if (_seer != value)
                {
                    _seer = value;
                    OnPropertyChanged("seer");
                    LoadCalculation.Calculate(this, _projectSettings);
                }
            }
        }
        private Nullable<Double> _hp_per_ton = 1;
        public Nullable<Double> hp_per_ton
        {
            get { return _hp_per_ton; }
            set
            {
                if (_hp_per_ton != value)
                {
                    _hp_per_ton = value;
                    OnPropertyChanged("hp_per_ton");
                    LoadCalculation.Calculate(this, _projectSettings);
                }
            }
        }

        /// <summary>
        /// Display-unit flags. Changing either one notifies listeners but does not recalculate the
        /// load.
        /// </summary>
        private bool _tonsPowerUnit = false;
        public bool TonsPowerUnit
        {
            get { return _tonsPowerUnit; }
            set
            {
                if (_tonsPowerUnit != value)
                {
                    _tonsPowerUnit = value;
                    OnPropertyChanged("TonsPowerUnit");
                }
            }
        }

        private bool _btuHrPowerUnit = false;
        public bool BtuHrPowerUnit
        {
            get { return _btuHrPowerUnit; }
            set
            {
                if (_btuHrPowerUnit != value)
                {
                    _btuHrPowerUnit = value;
                    OnPropertyChanged("BtuHrPowerUnit");
                }
            }
        }

        private int _nb_compressor = 1;
        public int nb_compressor
        {
            get { return _nb_compressor; }
            set
            {
                if (_nb_compressor != value)
                {
                    _nb_compressor = value;
                    OnPropertyChanged("nb_compressor");
                    LoadCalculation.Calculate(this, _projectSettings);
                }
            }
        }

        private double _heating_kw_per_ton = 0;
        public double heating_kw_per_ton
        {
            get { return _heating_kw_per_ton; }
            set
            {
                if (_heating_kw_per_ton != value)
                {
                    _heating_kw_per_ton = value;
                    OnPropertyChanged("heating_kw_per_ton");
                    // Clears the running power factor before the recalculation, so a new heating
                    // figure starts with no stored PF. This line dereferences calculation_result,
                    // which the constructor creates.
                    calculation_result.RunningLoadCalculation.PF = null;
                    LoadCalculation.Calculate(this, _projectSettings);
                }
            }
        }

        /// <summary>
        /// A plain property: setting ton neither notifies listeners nor recalculates.
        /// </summary>
        public double ton { get; set; }

        #endregion

        #region Constructors

        public AirConditionerLoad(IViewModel vm, ProjectModel projectSettings)
            : base(  vm, projectSettings)
        {
            // Passes this load and the project settings in. The heating_kw_per_ton setter depends
            // on this object existing.
            calculation_result = new CalculationResult(this, _projectSettings);
        }

        #endregion Constructors

        #region Methods

        #region Public Methods

        public override ALoadInfos Clone()
        {
            // MemberwiseClone makes a shallow copy, so reference-typed fields such as
            // calculation_result still point at the same objects as the original. CloneHarmonics
            // is then applied to the copy.
            AirConditionerLoad s = (AirConditionerLoad)this.MemberwiseClone();
            this.CloneHarmonics(s);

            return s;
        }

        public string GetPowerLabel()
        {
            return "";
        }

        #endregion Public Methods

        #endregion Methods
    }
}
