/*
 * Selectable item with four string constants, each equal to its own identifier.
 */
namespace QuickSizeBO.Quickspec
{
    public class LiteratureKitModel : Selectable
    {
        public const string GENERAL_MAINTENANCE = "GENERAL_MAINTENANCE";
        public const string OVERHAUL = "OVERHAUL";
        public const string PRODUCTION = "PRODUCTION";
        public const string NFPA = "NFPA";
    }
}
