/*
 * Holds the data of one rectifier variant: phase, both power factors, efficiency, total current
 * distortion and the per-order harmonic values. IsEqual compares id, name, efficiency and both
 * power factors, but not phase or distortion.
 */
namespace QuickSizeBO
{
    public class BatteryChargerTypeRectifierModel : Translatable
    {
        #region Constants
        public const string TELECOM = "TELECOM"; 
        #endregion

        public int id { get; set; }
        public string name { get; set; }
        public int phase { get; set; }
        public double RPF { get; set; }
        public double SPF { get; set; }
        public double efficiency { get; set; }
        public double ITHD { get; set; }
        public double[] ICHD { get; set; }

        public BatteryChargerTypeRectifierModel()
        {
            // Nine entries, matching the nine harmonic slots that a BatteryChargerLoad creates.
            ICHD = new double[9];
        }

        public bool IsEqual(BatteryChargerTypeRectifierModel item)
        {
            if (item == null)
                return false;

            return this.efficiency == item.efficiency && this.id == item.id
                        && this.name == item.name && this.RPF == item.RPF && this.SPF == item.SPF;
        }
    }
}
