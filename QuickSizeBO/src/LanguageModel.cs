/*
 * Language entry with an id, a name, and two- and three-letter ISO codes. It is copied through a
 * shallow memberwise Clone.
 */
using System;

namespace QuickSizeBO
{
    public class LanguageModel : ICloneable
    {
        public int id { get; set; }

        public String iso_two_letters { get; set; }

        public String iso_three_letters { get; set; }

        public String name { get; set; }

        #region implement ICloneable

        public object Clone()
        {
            return MemberwiseClone();
        }

        #endregion
    }
}
