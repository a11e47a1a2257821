/*
 * Controller choice that carries only the inherited translatable id and name.
 */
namespace QuickSizeBO.Quickspec
{
    public class ControllerModel : GenericPropertyModel
    {
    }
}
