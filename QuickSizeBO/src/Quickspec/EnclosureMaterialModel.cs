/*
 * Generic id/name property with constant ids STEEL = 1 and ALU = 2.
 */
using QuickSizeBO.Quickspec;

namespace QuickSizeBO.Quickspec
{
    public class EnclosureMaterialModel : GenericPropertyModel
    {
        public const int STEEL = 1;
        public const int ALU = 2;

    }
}
