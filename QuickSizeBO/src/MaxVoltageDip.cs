using System;

namespace QuickSizeBO
{
    /// <summary>
    /// Maximum voltage dip imposed on a step by one of its loads.
    /// </summary>
    public class MaxVoltageDip
    {
        public double Voltage { get; set; }
        public String LoadName { get; set; }

        /// <summary>
        /// Both values are stored as given; the load name is not checked for null.
        /// </summary>
        public MaxVoltageDip(double voltage, string loadName)
        {
            Voltage = voltage;
            LoadName = loadName;
        }
    }
}
