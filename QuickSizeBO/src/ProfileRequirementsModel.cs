/*
 * Plain holder for a project's requirement values. Only harmonic_distorsion is nullable, and none
 * of the properties raise change notifications.
 */
namespace QuickSizeBO
{
    public class ProfileRequirementsModel
    {
        public int id { get; set; }
        public double voltage_dip { get; set; }
        public double frequency_dip { get; set; }
        public double? harmonic_distorsion { get; set; }
        public bool seismic { get; set; }
        public bool ul_2200 { get; set; }
        public bool csa { get; set; }
        public bool ce { get; set; }
        public bool cm { get; set; }
        public bool eac { get; set; }
        public bool rohs { get; set; }
        public Iso8528Model iso_8528 { get; set; }
    }
}
