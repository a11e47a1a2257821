/*
 * Generic id/name property that defines the constant id 1 as BUS_BAR.
 */
namespace QuickSizeBO.Quickspec
{
    public class CircuitBreakerRatingModel : GenericPropertyModel
    {
        public const int BUS_BAR = 1;
    }
}
