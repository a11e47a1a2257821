/*
 * Enumerates the nine units, from KW to TONS, that a load value may use.
 */
using QuickSizeBO.Tools;

namespace QuickSizeBO
{
    public enum LoadUnitsEnum
    {
        KW,
        KWE,
        KWM,
        KVA,
        AMPS,
        DC_VOLTAGE,
        HP,
        BTU_HR,
        TONS
    }
}
