/*
 * Country record holding an id, a fips code and a name. It can be copied through a shallow
 * memberwise Clone.
 */
using System;

namespace QuickSizeBO
{
    public class CountryModel: ICloneable
    {
        public int id { get; set; }

        public String fips { get; set; }

        public String name { get; set; }

        #region implement ICloneable

        public object Clone()
        {
            return MemberwiseClone();
        }

        #endregion
    }
}
