using System;

namespace QuickSizeBO
{
    /// <summary>
    /// Motor starting method (ACCROSS_THE_LINE, WYE_DELTA_OPEN, VFD, SOFT_START_WITH_RAMP...)
    /// </summary>
    public class MotorStartingMethodModel : Translatable
    {
        /// <summary>
        /// Example: skva_factor 0.33 turns an across-the-line starting kVA of 300 into 99.
        /// </summary>
        public int id { get; set; }
        public String name { get; set; }
        /// <summary>Starting kVA as a fraction of the across-the-line starting kVA</summary>
        public double skva_factor { get; set; }
        public double SPF { get; set; }
    }
}
