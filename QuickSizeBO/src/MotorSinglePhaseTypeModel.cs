using System;

namespace QuickSizeBO
{
    /// <summary>
    /// Single phase motor type (capacitor start, split phase...)
    /// </summary>
    public class MotorSinglePhaseTypeModel : Translatable
    {
        public int id { get; set; }
        public String name { get; set; }
        /// <summary>
        /// One starting kVA per HP, not a min–max range as for code letters.
        /// </summary>
        public double kva_hp { get; set; }
        public double RPF { get; set; }
        public double SPF { get; set; }
    }
}
