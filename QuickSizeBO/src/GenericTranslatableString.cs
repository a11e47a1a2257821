/*
 * A translatable item identified only by its string Key.
 */
using System;

namespace QuickSizeBO
{
    public class GenericTranslatableString: Translatable
    {
        public String Key { get; set; }
    }
}
