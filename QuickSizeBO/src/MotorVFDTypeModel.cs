using System;

namespace QuickSizeBO
{
    /// <summary>
    /// Variable frequency drive type (6 pulse, 12 pulse, IGBT...) and its harmonics
    /// </summary>
    public class MotorVFDTypeModel : Translatable
    {
        public int id { get; set; }
        public String name { get; set; }
        public double[] ICHD { get; set; }

        /// <summary>
        /// The table starts as 9 zeros, the length every load's harmonics use, so it is never null.
        /// </summary>
        public MotorVFDTypeModel()
        {
            ICHD = new double[9];   //create a new array of 9 items
        }
    }
}
