/*
 * Base for the property models, holding a translatable id and name pair.
 */
using System;

namespace QuickSizeBO.Quickspec
{
    public class GenericPropertyModel : Translatable
    {
        public Int32 id { get; set; }
        public String name { get; set; }
    }
}
