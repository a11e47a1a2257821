/*
 * Flat record keyed by location (zipcode, city, county, state and country) that carries contact
 * details for up to two distributors. Each distributor has the same set of name, address, city,
 * state, zip, two phones, website, mail and am_email fields, under the dist_1_ and dist_2_
 * prefixes. The record has no behaviour, and every string stays null until it is assigned.
 */
namespace QuickSizeBO
{
    public class DistributorModel
    {
        public int id { get; set; }
        public string zipcode { get; set; }
        public string city { get; set; }
        public string county { get; set; }
        public string state { get; set; }
        public string dist_1_name { get; set; }
        public string dist_1_adress { get; set; }
        public string dist_1_city { get; set; }
        public string dist_1_state { get; set; }
        public string dist_1_zip { get; set; }
        public string dist_1_phone { get; set; }
        public string dist_1_phone2 { get; set; }
        public string dist_1_website { get; set; }
        public string dist_1_mail { get; set; }
        public string dist_1_am_email { get; set; }
        public string dist_2_name { get; set; }
        public string dist_2_adress { get; set; }
        public string dist_2_city { get; set; }
        public string dist_2_state { get; set; }
        public string dist_2_zip { get; set; }
        public string dist_2_phone { get; set; }
        public string dist_2_phone2 { get; set; }
        public string dist_2_website { get; set; }
        public string dist_2_mail { get; set; }
        public string dist_2_am_email { get; set; }
        public string country { get; set; }
    }
}
