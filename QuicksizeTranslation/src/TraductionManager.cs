using System.Resources;

namespace QuickSizeTranslation
{
    /// <summary>
    /// Class intended to contain function to provide traduction for the app languages
    /// </summary>
    public static class TraductionManager
    {
        /// <summary>
        /// Only the tools, reports and loads section names carry a numeric prefix, and it belongs
        /// to the value.
        /// </summary>
        public const string TOOLS_SECTIONS = "03_TOOLS";
        public const string REPORTS_SECTIONS = "04_REPORTS";
        public const string LOADS_SECTIONS = "05_LOADS";
        public const string VALUES_SECTIONS = "VALUES";
        public const string UNITS_SECTIONS = "UNITS";

        private const int CODE_COLUMN_INDEX = 1;
        private const int EN_COLUMN_INDEX = 2;
    }
}
