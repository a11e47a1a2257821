/*
 * Describes a linear load by its power, unit and running and starting power factors. Changing
 * power, load_unit, RPF or SPF first raises a property-change notification and then reruns
 * LoadCalculation.Calculate with the project settings, so the results follow the inputs. The
 * constructor creates the result holder and a nine-item harmonic array before
 * ResetCurrentHarmonics fills that array, so the array must exist first.
 */
using System;

namespace QuickSizeBO
{
    /// <summary>
    /// Miscellaneous linear load (draws no harmonic current)
    /// </summary>
    public class MiscLinearLoad : ALoadInfos
    {
        #region private
        private double _power;
        private LoadUnitModel _load_unit;
        private double? rpf;
        private double? spf;
        private bool _can_turn_on_off;
        #endregion

        #region constructors
        public MiscLinearLoad(IViewModel vm, ProjectModel projectSettings) : base(vm, projectSettings)
        {
            calculation_result = new CalculationResult(this, projectSettings);
            individual_current_harmonics = new IndividualCurrentHarmonic[9];
            ResetCurrentHarmonics();
        }
        #endregion

        #region public
        /// <summary>
        /// Power, in load_unit
        /// </summary>
        public double power
        {
            get { return _power; }
            set
            {
                // The equality guard means setting the same value again raises no notification and
                // no recalculation.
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
                // Lifted comparison on double?: null against null counts as equal, and null
                // against a number counts as a change, so clearing the factor also triggers a
                // recalculation.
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
        /// Unlike the other inputs, this flag only notifies and does not rerun the calculation.
        /// </summary>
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

        public override ALoadInfos Clone()
        {
            // MemberwiseClone copies every field, so reference fields such as load_unit still
            // point to the original's objects. CloneHarmonics is then given the copy.
            MiscLinearLoad ret = (MiscLinearLoad)this.MemberwiseClone();
            base.CloneHarmonics(ret);
            return ret;
        }
        #endregion
    }
}
