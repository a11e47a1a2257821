/*
 * Id and name record; LoadCalculation branches on names such as KVA or AMPS.
 */
using System;

namespace QuickSizeBO
{
    public class LoadUnitModel : Translatable
    {
        public int id { get; set; }

        public String name { get; set; }
    }
}
