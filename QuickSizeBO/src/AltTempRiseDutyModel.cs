/*
 * Describes one alternator temperature-rise and duty rating, with a numeric id, a name and a
 * decimal temperature. Constants pair nine ids with their name keys, and Clone returns a shallow
 * memberwise copy.
 */
using System;

namespace QuickSizeBO
{
    public class AltTempRiseDutyModel:Translatable, ICloneable
    {
        /// <summary>
        /// Ids 1 to 9. Each one matches the name constant listed in the same position below.
        /// </summary>
        public const int CSTANDYBY150_ID = 1;
        public const int CSTANDBY130_ID = 2;
        public const int CPRIME125_ID = 3;
        public const int CPRIME105_ID = 4;
        public const int CCONTINUOUS125_ID = 5;
        public const int CCONTINUOUS105_ID = 6;
        public const int CCONTINUOUS80_ID = 7;
        public const int CSTANDBY143_ID = 8;
        public const int CSTANDBY163_ID = 9;

        public const String CSTANDYBY150 = "150C_STANDBY";
        public const String CSTANDBY130 = "130C_STANDBY";
        public const String CPRIME125 = "125C_PRIME";
        public const String CPRIME105 = "105C_PRIME";
        public const String CCONTINUOUS125 = "125C_CONTINUOUS";
        public const String CCONTINUOUS105 = "105C_CONTINUOUS";
        public const String CCONTINUOUS80 = "80C_CONTINUOUS";
        public const String CSTANDBY143 = "143C_STANDBY";
        public const String CSTANDBY163 = "163C_STANDBY";

        /// <summary>
        /// Keys that give only the duty, without a temperature.
        /// </summary>
        public const String STANDBY = "STANDBY";
        public const String PRIME = "PRIME";


        public int id { get; set; }

        public String name { get; set; }

        public decimal temp { get; set; }

        public object Clone()
        {
            return MemberwiseClone();
        }
    }
}
