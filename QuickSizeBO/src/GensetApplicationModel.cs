/*
 * Plain data record pairing an integer id with a name.
 */
using System;

namespace QuickSizeBO
{
    public class GensetApplicationModel : Translatable
    {
        public int id { get; set; }

        public String name { get; set; }
    }
}
