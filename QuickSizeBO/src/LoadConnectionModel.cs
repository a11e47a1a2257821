/*
 * Id and name record; AmpsToKVA matches the name to choose a voltage.
 */
using System;

namespace QuickSizeBO
{
    public class LoadConnectionModel : Translatable
    {
        public int id { get; set; }

        public String name { get; set; }
    }
}
