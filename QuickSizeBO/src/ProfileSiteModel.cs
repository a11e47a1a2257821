/*
 * Plain holder for the site profile. altitude and max_ambiant_temp are whole numbers, and country,
 * unit_category and application are references that may be null.
 */
namespace QuickSizeBO
{
    public class ProfileSiteModel
    {
        public int id { get; set; }
        public CountryModel country { get; set; }
        public UnitCategoryModel unit_category { get; set; }
        public int altitude { get; set; }
        public int max_ambiant_temp { get; set; }
        public ApplicationModel application { get; set; }
    }
}
