/*
 * Generic id/name property that lists seven warranty string keys, from one-year standard to
 * ten-year, and each constant's value equals its own identifier.
 */
using QuickSizeBO.Quickspec;

namespace QuickSizeBO.Quickspec
{
    public class WarrantyModel : GenericPropertyModel
    {
        public const string STANDARD_ONE_YEAR = "STANDARD_ONE_YEAR";
        public const string TWO_YEAR_BASIC_EXTENDED = "TWO_YEAR_BASIC_EXTENDED";
        public const string TWO_YEAR_PRIME_EXTENDED = "TWO_YEAR_PRIME_EXTENDED";
        public const string THREE_YEAR_3000_HOUR = "THREE_YEAR_3000_HOUR";
        public const string FIVE_YEAR_BASIC_EXTENDED = "FIVE_YEAR_BASIC_EXTENDED";
        public const string FIVE_YEAR_COMPREHENSIVE = "FIVE_YEAR_COMPREHENSIVE";
        public const string TEN_YEAR_MAJOR_COMP = "TEN_YEAR_MAJOR_COMP";
    }
}
