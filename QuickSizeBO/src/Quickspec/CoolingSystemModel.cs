/*
 * Cooling system choice that adds nothing to the base id/name property.
 */
namespace QuickSizeBO.Quickspec
{
    public class CoolingSystemModel : GenericPropertyModel
    {
    }
}
