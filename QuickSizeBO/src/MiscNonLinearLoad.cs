/*
 * Describes a rectifier-type load with the same power, unit and power-factor inputs as the linear
 * load, plus an optional input-filtering flag. Changing any input notifies and reruns
 * LoadCalculation.Calculate. The harmonic spectrum starts from DefaultICHD, and the hiding
 * SetCurrentHarmonics scales every harmonic by 0.6 when filtering is on. Toggling input_filtering
 * reloads the defaults before scaling, so the spectrum is rebuilt each time rather than scaled
 * twice.
 */
using System;

namespace QuickSizeBO
{
    /// <summary>
    /// Miscellaneous non linear load (rectifier input)
    /// </summary>
    public class MiscNonLinearLoad : ALoadInfos
    {
        #region private
        private double _power;
        private LoadUnitModel _load_unit;
        private double? rpf;
        private double? spf;
        private bool _can_turn_on_off;
        private bool? _input_filtering;
        #endregion

        #region constructors
        public MiscNonLinearLoad(IViewModel vm, ProjectModel projectSettings) : base(vm, projectSettings)
        {
            calculation_result = new CalculationResult(this, projectSettings);
            individual_current_harmonics = new IndividualCurrentHarmonic[9];
            // input_filtering is still null at this point, so the defaults load unscaled.
            SetCurrentHarmonics(DefaultICHD);
        }
        #endregion

        #region public
        /// <summary>
        /// Harmonics of a 6 pulse rectifier (1/n for the orders 5, 7, 11, 13, 17, 19)
        /// </summary>
        public static Double[] DefaultICHD = new Double[] { 0, 0.2, 0.143, 0, 0.091, 0.077, 0, 0.059, 0.053 };

        /// <summary>
        /// Power, in load_unit
        /// </summary>
        public double power
        {
            get { return _power; }
            set
            {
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

        public bool? input_filtering
        {
            get { return _input_filtering; }
            set
            {
                // bool? comparison: moving between null, false and true each counts as a change.
                if (_input_filtering != value)
                {
                    _input_filtering = value;
                    OnPropertyChanged("input_filtering");
                    // Reloads DefaultICHD before scaling, so any harmonics set on this load are
                    // replaced. For example, order 5 goes from 0.2 to 0.12 when filtering is
                    // turned on and back to 0.2 when it is turned off.
                    SetCurrentHarmonics(DefaultICHD);
                    LoadCalculation.Calculate(this, _projectSettings);
                }
            }
        }

        public override ALoadInfos Clone()
        {
            // Shallow copy, as in the other loads; CloneHarmonics receives the copy.
            MiscNonLinearLoad ret = (MiscNonLinearLoad)this.MemberwiseClone();
            base.CloneHarmonics(ret);
            return ret;
        }

        /// <summary>
        /// Set the current harmonics
        /// </summary>
        public new void SetCurrentHarmonics(double[] ichd)
        {
            // Because this method is declared with new, it runs only when called through a
            // MiscNonLinearLoad reference. A call through an ALoadInfos reference reaches the base
            // version and skips the 0.6 scaling.
            base.SetCurrentHarmonics(ichd);
            // Null and false both leave the base values. Only true applies the factor, in place on
            // each harmonic object.
            if (input_filtering != null && input_filtering.Value)
            {
                foreach (IndividualCurrentHarmonic i in CurrentHarmonics)
                    i.value = i.value * 0.6;
            }
        }
        #endregion
    }
}
