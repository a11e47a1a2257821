/*
 * Plain holder for the engine profile. max_load and min_load carry no range check here, and both
 * model references may be null.
 */
namespace QuickSizeBO
{
    public class ProfileEngineModel
    {
        public int id { get; set; }
        public double max_load { get; set; }
        public double min_load { get; set; }
        public FuelTypeModel fuel_type { get; set; }
        public GensetApplicationModel genset_application { get; set; }
    }
}
