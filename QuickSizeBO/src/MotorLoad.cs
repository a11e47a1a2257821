/*
 * Motor load that inherits its inputs from BaseMotorLoad. It adds its own result holder and a
 * Clone that returns a MotorLoad copy, with that copy passed to CloneHarmonics.
 */
using System;

namespace QuickSizeBO
{
    /// <summary>
    /// Load motor
    /// </summary>
    public class MotorLoad : BaseMotorLoad
    {
        #region constructors
        public MotorLoad(IViewModel vm, ProjectModel projectSettings) : base(vm, projectSettings)
        {
            calculation_result = new CalculationResult(this, projectSettings);
        }
        #endregion

        #region public
        public override ALoadInfos Clone()
        {
            MotorLoad ret = (MotorLoad)this.MemberwiseClone();
            base.CloneHarmonics(ret);
            return ret;
        }
        #endregion
    }
}
