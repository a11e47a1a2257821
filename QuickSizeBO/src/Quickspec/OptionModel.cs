/*
 * Selectable option with an is_accessory flag and the constant id 7.
 */
namespace QuickSizeBO.Quickspec
{
    public class OptionModel : Selectable
    {
        public const int BLOCK_HEATER_ACCESSORY_ID = 7;
        public bool is_accessory { get; set; }
    }
}
