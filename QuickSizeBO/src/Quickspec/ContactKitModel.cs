/*
 * Generic id/name property type that adds no members of its own.
 */
namespace QuickSizeBO.Quickspec
{
    public class ContactKitModel : GenericPropertyModel
    {

    }
}
