/*
 * Describes a medical imaging load directly in kVA: a running kVA, an optional peak kVA and
 * optional running and starting PF. Each of these four setters notifies on a real change and
 * reruns LoadCalculation.Calculate. Calculate multiplies running kVA by the resolved RPF for
 * running kW, scaled by LoadFactor. For the starting figures it uses peak kVA, or running kVA when
 * peak is null, with the SPF. The dip limit and the on/off flag only notify.
 */
using System;

namespace QuickSizeBO
{
    /// <summary>
    /// Load medical equipment (imaging): a running kVA, a momentary peak kVA and a voltage dip limit (no load unit, as the welder)
    /// </summary>
    public class MedicalEquipmentLoad : ALoadInfos
    {
        #region private
        private double _running_kva;
        private double? rpf;
        private double? spf;
        private double? _peak_kva;
        /// <summary>
        /// Starts at 0.1 instead of zero, so a new load already carries a limit; no range check is
        /// applied here.
        /// </summary>
        private double _max_voltage_dip = 0.1;
        private bool _can_turn_on_off;
        #endregion

        #region constructors
        public MedicalEquipmentLoad(IViewModel vm, ProjectModel projectSettings) : base(vm, projectSettings)
        {
            // The result is created before any setter can run Calculate, which returns early while
            // it is null.
            calculation_result = new CalculationResult(this, projectSettings);
            individual_current_harmonics = new IndividualCurrentHarmonic[9];
            // The harmonics are filled at construction, since this load has no type whose setter
            // would load a spectrum.
            ResetCurrentHarmonics();
        }
        #endregion

        #region public
        /// <summary>
        /// Running kVA (stand-by, between exposures)
        /// </summary>
        public double running_kva
        {
            get { return _running_kva; }
            set
            {
                if (_running_kva != value)
                {
                    _running_kva = value;
                    OnPropertyChanged("running_kva");
                    // Example: 50 kVA with RPF unset gives an RPF of 0.85, 42.5 running kW and
                    // about 26.3 kVAR. A 120 kVA peak with SPF unset reuses 0.85, giving 102
                    // starting kW and about 63.2 kVAR; the starting figures are not scaled by
                    // LoadFactor.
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
        /// Momentary kVA (exposure), else the running kVA
        /// </summary>
        public double? peak_kva
        {
            get { return _peak_kva; }
            set
            {
                // Null sends the starting figures to running_kva, but 0 is not null: it gives zero
                // starting kW and kVAR, and the starting PF falls back to the SPF.
                if (_peak_kva != value)
                {
                    _peak_kva = value;
                    OnPropertyChanged("peak_kva");
                    LoadCalculation.Calculate(this, _projectSettings);
                }
            }
        }

        /// <summary>
        /// Maximum voltage dip the equipment accepts, imposed on its step
        /// </summary>
        public double max_voltage_dip
        {
            get { return _max_voltage_dip; }
            set
            {
                if (_max_voltage_dip != value)
                {
                    _max_voltage_dip = value;
                    // There is no recalculation here, because Calculate never reads the dip limit.
                    OnPropertyChanged("max_voltage_dip");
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

        public override ALoadInfos Clone()
        {
            // The copy is shallow and shares calculation_result with this load; the harmonics go
            // through CloneHarmonics.
            MedicalEquipmentLoad ret = (MedicalEquipmentLoad)this.MemberwiseClone();
            base.CloneHarmonics(ret);
            return ret;
        }
        #endregion
    }
}
