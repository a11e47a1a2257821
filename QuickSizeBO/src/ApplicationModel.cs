/*
 * Application entry with an id and a name. Clone returns a shallow memberwise copy typed as
 * object.
 */
using System;

namespace QuickSizeBO
{
    public class ApplicationModel:Translatable, ICloneable
    {
        public int id { get; set; }

        public String name { get; set; }

        public object Clone()
        {
            return MemberwiseClone();
        }
    }
}
