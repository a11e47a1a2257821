using System;

namespace QuickSizeBO
{
    /// <summary>
    /// Lighting type (fluorescent, HID, incandescent, LED)
    /// </summary>
    public class LightingTypeModel : Translatable
    {
        public int id { get; set; }
        public String name { get; set; }
        public double RPF { get; set; }
        public double SPF { get; set; }
        /// <summary>
        /// Nine current harmonic values, one per order, as fractions of the fundamental. They start
        /// at zero.
        /// </summary>
        public double[] ICHD { get; set; }

        public LightingTypeModel()
        {
            ICHD = new double[9];   //create a new array of 9 items
        }
    }
}
