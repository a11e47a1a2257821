/*
 * Silencer choice that carries only the inherited id and name.
 */
namespace QuickSizeBO.Quickspec
{
    public class SilencerModel : GenericPropertyModel
    {
    }
}
