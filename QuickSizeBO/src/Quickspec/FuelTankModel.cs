/*
 * Translatable fuel tank entry with an id, a gallon count that is null when unset, and two flags.
 */
using System;

namespace QuickSizeBO.Quickspec
{
    public class FuelTankModel : Translatable
    {
        public Int32 id { get; set; }
        public Int32? numberOfGallons { get; set; }
        public Boolean stateTank { get; set; }
        public Boolean engineeringSpecialOnly { get; set; }

    }
}
