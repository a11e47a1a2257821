/*
 * Gas type record with a name, an individual gas constant and a dynamic viscosity. The constants
 * give the natural gas and propane keys.
 */
using System;

namespace QuickSizeBO
{
    public class GasType : Translatable
    {
        public const String NATURAL_GAS = "NATURAL_GAS";
        public const String PROPANE = "PROPANE";

        public String name { get; set; }
        
        public double individual_gas_constant { get; set; }

        public double dynamic_viscosity { get; set; }

    }
}
