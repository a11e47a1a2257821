/*
 * Elevator load that adds regenerative-drive settings to the motor base. Changing
 * regenerative_drive reruns the calculation, while final_regenerative_drive_kw only notifies its
 * listeners.
 */
using System;

namespace QuickSizeBO
{
    /// <summary>
    /// Load elevator
    /// </summary>
    public class ElevatorLoad : BaseMotorLoad
    {
        #region private
        private bool _regenerative_drive;
        private double _final_regenerative_drive_kw;
        #endregion

        #region constructors
        public ElevatorLoad(IViewModel vm, ProjectModel projectSettings) : base(vm, projectSettings)
        {
            // Each elevator gets its own result object, bound to itself and to the project
            // settings.
            calculation_result = new CalculationResult(this, projectSettings);
        }
        #endregion

        #region public
        /// <summary>
        /// The drive sends power back to the generator when the elevator goes down
        /// </summary>
        public bool regenerative_drive
        {
            get { return _regenerative_drive; }
            set
            {
                if (_regenerative_drive != value)
                {
                    _regenerative_drive = value;
                    OnPropertyChanged("regenerative_drive");
                    // Turning the drive on or off recalculates at once; the kW sent back is stored
                    // in final_regenerative_drive_kw.
                    LoadCalculation.Calculate(this, _projectSettings);
                }
            }
        }

        /// <summary>
        /// kW sent back by a regenerative drive (calculated)
        /// </summary>
        public double final_regenerative_drive_kw
        {
            get { return _final_regenerative_drive_kw; }
            set
            {
                if (_final_regenerative_drive_kw != value)
                {
                    _final_regenerative_drive_kw = value;
                    OnPropertyChanged("final_regenerative_drive_kw");
                }
            }
        }

        public override ALoadInfos Clone()
        {
            // MemberwiseClone copies every field, references included, so the copy shares the
            // harmonic collections and the result until CloneHarmonics replaces them.
            ElevatorLoad ret = (ElevatorLoad)this.MemberwiseClone();
            base.CloneHarmonics(ret);
            return ret;
        }
        #endregion
    }
}
