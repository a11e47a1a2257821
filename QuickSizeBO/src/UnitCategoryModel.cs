/*
 * An id and name pair. Its auto-properties never call the inherited OnPropertyChanged.
 */
using System;

namespace QuickSizeBO
{
    public class UnitCategoryModel : Translatable
    {
        public int id { get; set; }

        public String name { get; set; }
    }
}
