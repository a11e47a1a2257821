/*
 * Fire pump load that adds to the motor base only its own calculation result and a Clone made with
 * MemberwiseClone followed by CloneHarmonics, which gives the copy separate harmonics and result.
 */
using System;

namespace QuickSizeBO
{
    /// <summary>
    /// Load fire pump (its step voltage dip is capped at 15%)
    /// </summary>
    public class FirePumpLoad : BaseMotorLoad
    {
        #region constructors
        public FirePumpLoad(IViewModel vm, ProjectModel projectSettings) : base(vm, projectSettings)
        {
            calculation_result = new CalculationResult(this, projectSettings);
        }
        #endregion

        #region public
        public override ALoadInfos Clone()
        {
            FirePumpLoad ret = (FirePumpLoad)this.MemberwiseClone();
            base.CloneHarmonics(ret);
            return ret;
        }
        #endregion
    }
}
