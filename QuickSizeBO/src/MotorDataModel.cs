using System;

namespace QuickSizeBO
{
    /// <summary>
    /// Typical motor data for a HP rating
    /// </summary>
    public class MotorDataModel
    {
        /// <summary>
        /// One row per HP rating, with that rating's typical efficiency and running and starting
        /// power factors.
        /// </summary>
        public double hp { get; set; }
        public String letter_code { get; set; }
        public double efficiency { get; set; }
        public double RPF { get; set; }
        public double SPF { get; set; }
    }
}
