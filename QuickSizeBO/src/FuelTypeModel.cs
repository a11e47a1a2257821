/*
 * Fuel type entry with an id and a name, plus constants that map six fuel ids to their string
 * keys. GetFuelTypeNameFromID turns the id into its key, and Clone gives a shallow memberwise
 * copy.
 */
using System;

namespace QuickSizeBO
{
    public class FuelTypeModel : Translatable, ICloneable
    {
        public const String DIESEL = "DIESEL";
        public const String LP_VAPOR = "LP_VAPOR";
        public const String LP_LIQUID = "LP_LIQUID";
        public const String NATURAL_GAS = "NATURAL_GAS";
        public const String WELL_HEAD_GAS = "WELL_HEAD_GAS";
        public const String DUAL_FUEL = "DUEL_FUEL";

        public const int ID_DIESEL = 1;
        public const int ID_LP_VAPOR = 2;
        public const int ID_LP_LIQUID = 3;
        public const int ID_NATURAL_GAS = 4;
        public const int ID_WELL_HEAD_GAS = 5;
        public const int ID_DUAL_FUEL = 6;


        public int id { get; set; }

        public String name { get; set; }

        public object Clone()
        {
            return MemberwiseClone();
        }

        /// <summary>
        /// Maps id through the constants; for example, id 4 gives NATURAL_GAS. Any id outside 1 to
        /// 6, including an unset 0, returns null, so callers must handle a null result. The name
        /// property is not consulted.
        /// </summary>
        public string GetFuelTypeNameFromID()
        {
            switch (id)
            {
                case ID_DIESEL:
                    return DIESEL;
                case ID_LP_VAPOR:
                    return LP_VAPOR;
                case ID_LP_LIQUID:
                    return LP_LIQUID;
                case ID_NATURAL_GAS:
                    return NATURAL_GAS;
                case ID_WELL_HEAD_GAS:
                    return WELL_HEAD_GAS;
                case ID_DUAL_FUEL:
                    return DUAL_FUEL;
                default:
                    return null;
            }
        }
    }
}
