/*
 * Describes a lighting load by power, unit, optional running and starting PF, a lighting type and
 * an input filtering flag. Each of these six setters acts only on a real change, notifies, then
 * reruns LoadCalculation.Calculate. Calculate resolves each PF as this load's positive value, else
 * the type's, else the default, and turns power into kVA through the unit. Choosing a type or
 * toggling filtering rebuilds the harmonics from the type's nine-entry ICHD spectrum, scaled by
 * 0.6 when filtering is on.
 */
using System;

namespace QuickSizeBO
{
    /// <summary>
    /// Load lighting
    /// </summary>
    public class LightingLoad : ALoadInfos
    {
        #region private
        private double _power;
        private LoadUnitModel _load_unit;
        private double? rpf;
        private double? spf;
        private LightingTypeModel _lighting_type;
        private bool? _input_filtering;
        #endregion

        #region constructors
        public LightingLoad(IViewModel vm, ProjectModel projectSettings) : base(vm, projectSettings)
        {
            // The result must exist before any setter runs, because Calculate returns early when
            // calculation_result is null.
            calculation_result = new CalculationResult(this, projectSettings);
            individual_current_harmonics = new IndividualCurrentHarmonic[9];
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
                if (_power != value)
                {
                    _power = value;
                    OnPropertyChanged("power");
                    // Example: 10 kW with RPF unset and a type RPF of 0.9 gives 11.11 kVA, 10
                    // running kW and about 4.84 kVAR, before the running figures are scaled by
                    // LoadFactor.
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
        /// A null or non-positive value falls back to the type's RPF, then 0.85; an unset SPF falls
        /// back to the type's, then to this resolved RPF.
        /// </summary>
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

        public LightingTypeModel lighting_type
        {
            get { return _lighting_type; }
            set
            {
                if (_lighting_type != value)
                {
                    _lighting_type = value;
                    OnPropertyChanged("lighting_type");
                    // A null type leaves the harmonics as they were; only a non-null type loads
                    // its spectrum.
                    if (value != null) SetCurrentHarmonics(value.ICHD);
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
                    // The harmonics are rebuilt from the type's ICHD rather than by rescaling the
                    // current values. With no type set, toggling only recalculates and leaves the
                    // harmonics untouched.
                    if (lighting_type != null) SetCurrentHarmonics(lighting_type.ICHD);
                    LoadCalculation.Calculate(this, _projectSettings);
                }
            }
        }

        public override ALoadInfos Clone()
        {
            // MemberwiseClone is shallow, so the copy shares lighting_type, load_unit and
            // calculation_result references with this load. The harmonics go through
            // CloneHarmonics separately.
            LightingLoad ret = (LightingLoad)this.MemberwiseClone();
            base.CloneHarmonics(ret);
            return ret;
        }

        /// <summary>
        /// Set the current harmonics
        /// </summary>
        public new void SetCurrentHarmonics(double[] ichd)
        {
            // Because this method is declared with new, a call through an ALoadInfos reference
            // runs the base version and skips the filtering scale.
            base.SetCurrentHarmonics(ichd);
            // Example: with filtering on, a harmonic of 0.30 becomes 0.18.
            if (input_filtering != null && input_filtering.Value)
            {
                foreach (IndividualCurrentHarmonic i in CurrentHarmonics)
                    i.value = i.value * 0.6;
            }
        }
        #endregion
    }
}
