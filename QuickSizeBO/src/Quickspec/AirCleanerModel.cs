/*
 * Generic id/name property whose standard entry has the fixed id 1 and a string key.
 */
namespace QuickSizeBO.Quickspec
{
    public class AirCleanerModel : GenericPropertyModel
    {
        public const int STANDARD_AIR_CLEANER_ID = 1;
        public const string STANDARD_AIR_CLEANER_NAME = "STANDARD_AIR_CLEANER";
    }
}
