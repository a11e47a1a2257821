/*
 * Transfer switch choice with no members beyond the base id and name.
 */
namespace QuickSizeBO.Quickspec
{
    public class TransferSwitchModel : GenericPropertyModel
    {
    }
}
