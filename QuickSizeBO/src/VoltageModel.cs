/*
 * Translatable voltage id/name pair whose Clone returns a shallow MemberwiseClone copy.
 */
using System;

namespace  QuickSizeBO
{
    public class VoltageModel : Translatable, ICloneable
    {
        public int id { get; set; }
        public String name { get; set; }

        public object Clone()
        {
            return this.MemberwiseClone();
        }
    }
}
