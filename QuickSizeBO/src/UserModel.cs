/*
 * Plain user record. id_web is nullable, and country is a CountryModel reference that may be null.
 */
using System;

namespace QuickSizeBO
{
    public class UserModel
    {
        public int? id_web { get; set; }

        public String login { get; set; }

        public String password { get; set; }

        public String email { get; set; }

        public CountryModel country { get; set; }

        public String zip_code { get; set; }

        public String state { get; set; }
    }
}
