/*
 * Performance class entry with an id, a name, and voltage_dip and frequency_dip values. It is
 * copied by a shallow memberwise Clone.
 */
using System;

namespace QuickSizeBO
{
    public class Iso8528Model : ICloneable
    {
        public int id { get; set; }

        public String name { get; set; }

        public double voltage_dip { get; set; }

        public double frequency_dip { get; set; }

        #region implement ICloneable

        public object Clone()
        {
            return MemberwiseClone();
        }

        #endregion
    }
}
