/*
 * Finds and maintains rows of the distributor table in the genset database. GetNearestDistributor
 * chooses a lookup strategy from the user's country name, and each strategy composes its SQL with
 * BuildQuery and fills the shared _dataTable over a fresh connection. It then calls
 * FeedDistributorFromQuery, which turns the first row into a DistributorModel. Because BuildQuery
 * overwrites _queryBuilder and each fill overwrites _dataTable, every strategy must build, fill
 * and read in that order before anything else reuses those fields. InsertDistributor writes one
 * row from a model, and Drop empties the table and resets its autoincrement counter.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SQLite;
using UnityEngine;
using QuickSizeBO;

namespace QuicksizeDAL
{
    /// <summary>
    /// Query text, command and results live in fields inherited from BaseDAO, so calls on one
    /// instance must not overlap.
    /// </summary>
    public class distributorDAO : BaseDAO
    {

        /// <summary>
        /// Column names of the distributor table; those read back in FeedDistributorFromQuery must
        /// equal, after the distributor_ prefix, the aliases BuildQuery generates from these
        /// constants.
        /// </summary>
        public const string DISTRIB_ID = "id";
        public const string DISTRIB_ZIPCODE = "zipcode";
        public const string DISTRIB_CITY = "city";
        public const string DISTRIB_COUNTY = "county";
        public const string DISTRIB_STATE = "state";

        /// <summary>
        /// Each row carries two distributors side by side with the same ten columns each, so adding
        /// a column means changing InsertDistributor, BuildQuery and FeedDistributorFromQuery
        /// together.
        /// </summary>
        public const string DISTRIB_DIST_1_NAME = "Dist_1_Name";
        public const string DISTRIB_DIST_1_ADRESS = "Dist_1_Adress";
        public const string DISTRIB_DIST_1_CITY = "Dist_1_City";
        public const string DISTRIB_DIST_1_STATE = "Dist_1_State";
        public const string DISTRIB_DIST_1_ZIP = "Dist_1_Zip";
        public const string DISTRIB_DIST_1_PHONE = "Dist_1_Phone";
        public const string DISTRIB_DIST_1_PHONE2 = "Dist_1_Phone2";
        public const string DISTRIB_DIST_1_WEBSITE = "Dist_1_Website";
        public const string DISTRIB_DIST_1_MAIL = "Dist_1_Mail";
        public const string DISTRIB_DIST_1_AM_MAIL = "Dist_1_AM_Email";

        public const string DISTRIB_DIST_2_NAME = "Dist_2_Name";
        public const string DISTRIB_DIST_2_ADRESS = "Dist_2_Adress";
        public const string DISTRIB_DIST_2_CITY = "Dist_2_City";
        public const string DISTRIB_DIST_2_STATE = "Dist_2_State";
        public const string DISTRIB_DIST_2_ZIP = "Dist_2_Zip";
        public const string DISTRIB_DIST_2_PHONE = "Dist_2_Phone"; 
        public const string DISTRIB_DIST_2_PHONE2 = "Dist_2_Phone2";
        public const string DISTRIB_DIST_2_WEBSITE = "Dist_2_Website";
        public const string DISTRIB_DIST_2_MAIL = "Dist_2_Mail";
        public const string DISTRIB_DIST_2_AM_MAIL = "Dist_2_AM_Email";
       
        /// <summary>
        /// GetNearestDistributor compares this column with strings such as USA, Canada or
        /// NewZealand, so stored values must use those spellings.
        /// </summary>
        public const string DISTRIB_COUNTRY = "Country";

        public distributorDAO(string dbPath) : base(dbPath) {}

        /// <summary>
        /// Writes one row built from the model; a null model is ignored without any error.
        /// </summary>
        public void InsertDistributor(DistributorModel Distrib) {

            if (Distrib != null)
            {
                _queryBuilder = new StringBuilder();
                // GenerateParameterString(1, 25) yields "{1} , {2} , ... {25} ", which
                // AppendFormat fills with the 25 column names while {0} takes the table name, so
                // the argument list must keep exactly 26 entries in this order.
                _queryBuilder.AppendFormat("INSERT INTO {0} (" + GenerateParameterString(1, 25) + ") ",
                    DISTRIBUTOR_TABLE,
                    DISTRIB_ZIPCODE,
                    DISTRIB_CITY,
                    DISTRIB_COUNTY,
                    DISTRIB_STATE,
                    DISTRIB_DIST_1_NAME,
                    DISTRIB_DIST_1_ADRESS,
                    DISTRIB_DIST_1_CITY,
                    DISTRIB_DIST_1_STATE,
                    DISTRIB_DIST_1_ZIP,
                    DISTRIB_DIST_1_PHONE,
                    DISTRIB_DIST_1_PHONE2,
                    DISTRIB_DIST_1_WEBSITE,
                    DISTRIB_DIST_1_MAIL,
                    DISTRIB_DIST_1_AM_MAIL,
                    DISTRIB_DIST_2_NAME,
                    DISTRIB_DIST_2_ADRESS,
                    DISTRIB_DIST_2_CITY,
                    DISTRIB_DIST_2_STATE,
                    DISTRIB_DIST_2_ZIP,
                    DISTRIB_DIST_2_PHONE,
                    DISTRIB_DIST_2_PHONE2,
                    DISTRIB_DIST_2_WEBSITE,
                    DISTRIB_DIST_2_MAIL,
                    DISTRIB_DIST_2_AM_MAIL,
                    DISTRIB_COUNTRY);
                // GenerateParameterString(0, 25) produces 25 comma-separated ? markers, one for
                // each column named above.
                _queryBuilder.AppendFormat("VALUES (" + GenerateParameterString(0, 25) + ") "
                    , '?', '?', '?', '?', '?', '?', '?', '?', '?', '?', '?', '?', '?', '?', '?', '?', '?', '?', '?', '?', '?', '?', '?', '?', '?');

                using (_connexion = new SQLiteConnection(_genset_connectionString))
                {
                    using (_command = new SQLiteCommand(_queryBuilder.ToString(), _connexion))
                    {
                        // Values are added in the same order as the column list, the order the 25
                        // markers expect; moving one line here or above shifts values into the
                        // wrong columns.
                        _command.Parameters.AddWithValue(DISTRIB_ZIPCODE, Distrib.zipcode);
                        _command.Parameters.AddWithValue(DISTRIB_CITY, Distrib.city);
                        _command.Parameters.AddWithValue(DISTRIB_COUNTY, Distrib.county);
                        _command.Parameters.AddWithValue(DISTRIB_STATE, Distrib.state);
                        _command.Parameters.AddWithValue(DISTRIB_DIST_1_NAME, Distrib.dist_1_name);
                        _command.Parameters.AddWithValue(DISTRIB_DIST_1_ADRESS, Distrib.dist_1_adress);
                        _command.Parameters.AddWithValue(DISTRIB_DIST_1_CITY, Distrib.dist_1_city);
                        _command.Parameters.AddWithValue(DISTRIB_DIST_1_STATE, Distrib.dist_1_state);
                        _command.Parameters.AddWithValue(DISTRIB_DIST_1_ZIP, Distrib.dist_1_zip);
                        _command.Parameters.AddWithValue(DISTRIB_DIST_1_PHONE, Distrib.dist_1_phone);
                        _command.Parameters.AddWithValue(DISTRIB_DIST_1_PHONE2, Distrib.dist_1_phone2);
                        _command.Parameters.AddWithValue(DISTRIB_DIST_1_WEBSITE, Distrib.dist_1_website);
                        _command.Parameters.AddWithValue(DISTRIB_DIST_1_MAIL, Distrib.dist_1_mail);
                        _command.Parameters.AddWithValue(DISTRIB_DIST_1_AM_MAIL, Distrib.dist_1_am_email);
                        _command.Parameters.AddWithValue(DISTRIB_DIST_2_NAME, Distrib.dist_2_name);
                        _command.Parameters.AddWithValue(DISTRIB_DIST_2_ADRESS, Distrib.dist_2_adress);
                        _command.Parameters.AddWithValue(DISTRIB_DIST_2_CITY, Distrib.dist_2_city);
                        _command.Parameters.AddWithValue(DISTRIB_DIST_2_STATE, Distrib.dist_2_state);
                        _command.Parameters.AddWithValue(DISTRIB_DIST_2_ZIP, Distrib.dist_2_zip);
                        _command.Parameters.AddWithValue(DISTRIB_DIST_2_PHONE, Distrib.dist_2_phone);
                        _command.Parameters.AddWithValue(DISTRIB_DIST_2_PHONE2, Distrib.dist_2_phone2);
                        _command.Parameters.AddWithValue(DISTRIB_DIST_2_WEBSITE, Distrib.dist_2_website);
                        _command.Parameters.AddWithValue(DISTRIB_DIST_2_MAIL, Distrib.dist_2_mail);
                        _command.Parameters.AddWithValue(DISTRIB_DIST_2_AM_MAIL, Distrib.dist_2_am_email);
                        _command.Parameters.AddWithValue(DISTRIB_COUNTRY, Distrib.country);
                        try
                        {
                            _connexion.Open();
                            _command.ExecuteNonQuery();
                            Console.WriteLine("Distributor zipcode : " + Distrib.zipcode + " added");
                        }
                        catch (Exception ex)
                        {
                            Console.WriteLine(ex.Message);
                            // The message is printed, then the exception is passed on to the
                            // caller.
                            throw ex;
                        } 
                    }
                }
            }
        }

        /// <summary>
        /// Empties the table in two statements, each on its own connection. First all rows are
        /// deleted, then the table's entry in SQLite's sqlite_sequence, which records the highest
        /// autoincrement id, so the next inserted row gets id 1 again.
        /// </summary>
        public void Drop() {
            
            _queryBuilder = new StringBuilder();
            _queryBuilder.AppendFormat("DELETE FROM {0}", DISTRIBUTOR_TABLE);
            using (_connexion = new SQLiteConnection(_genset_connectionString))
            {
                using (_command = new SQLiteCommand(_queryBuilder.ToString(), _connexion))
                {
                    _connexion.Open();
                    _command.ExecuteNonQuery();
                    _connexion.Close();
                }
            }
            

            _queryBuilder = new StringBuilder();
            // The table name is built into the SQL text from a constant rather than bound as a
            // parameter.
            _queryBuilder.AppendFormat("DELETE FROM sqlite_sequence WHERE name='{0}'", DISTRIBUTOR_TABLE);
            using (_connexion = new SQLiteConnection(_genset_connectionString))
            {
                using (_command = new SQLiteCommand(_queryBuilder.ToString(), _connexion))
                {
                    _connexion.Open();
                    _command.ExecuteNonQuery();
                    _connexion.Close();
                }
            }
        }

        /// <summary>
        /// Chooses a lookup by the user's country name; user and user.country must not be null. The
        /// result is null when no row fits any step of the chosen path, for example a US zip search
        /// over a table with no USA rows.
        /// </summary>
        public DistributorModel GetNearestDistributor(UserModel user) {
            switch (user.country.name) {
                case "United States":
                    // United States users get an exact zip match first, then the USA row whose zip
                    // code is numerically closest.
                    DistributorModel exact = TryExactMatch(user.zip_code);
                    if (exact != null) return exact;

                    return TryZipCodeDifferentialMatch(user.zip_code, "USA");
                case "Canada":
                    // Canada is matched on the state column rather than on a postal code, with a
                    // fallback to the first Canadian row.
                    return CanadaGetFromState(user.state);

                // These names are rewritten to the space-free spelling stored in the Country
                // column; Saint Helena is served by the AscensionIsland rows.
                case "Saint Helena":
                    return GetFromCountry("AscensionIsland");
                case "American Samoa":
                    return GetFromCountry("AmericanSamoa");
                case "Dominican Republic":
                    return GetFromCountry("DominicanRepublic");
                case "Hong Kong":
                    return GetFromCountry("HongKong");
                case "New Caledonia":
                    return GetFromCountry("NewCaledonia");
                case "New Zealand":
                    return GetFromCountry("NewZealand");
                case "Papua New Guinea":
                    return GetFromCountry("PapuaNewGuinea");
                case "Puerto Rico":
                    return GetFromCountry("PuertoRico");
                case "Saudi Arabia":
                    return GetFromCountry("SaudiArabia");
                case "South Korea":
                    return GetFromCountry("SouthKorea");
                case "Sri Lanka":
                    return GetFromCountry("SriLanka");
                case "U.S. Virgin Islands":
                    return GetFromCountry("USVirginIslands");

                default:
                    // Other countries first try the numerically nearest zip within the same
                    // country. When that returns null because there are no rows or the fill
                    // failed, a plain country match is tried, and it in turn falls back to the
                    // first USA row.
                    return TryZipCodeDifferentialMatch(user.zip_code, user.country.name) ?? GetFromCountry(user.country.name);
            }
        }

        /// <summary>
        /// Exact zip lookup: zipCode binds to the single ? in QueryExactMatch, and only the first
        /// of any matching rows is used.
        /// </summary>
        private DistributorModel TryExactMatch(string zipCode) {
            BuildQuery(SelectGeneric(),QueryExactMatch());
            _dataTable = new DataTable();
            using (_connexion = new SQLiteConnection(_genset_connectionString))
            {
                using (_command = new SQLiteCommand(_queryBuilder.ToString(), _connexion))
                {
                    _command.Parameters.AddWithValue(DISTRIB_ZIPCODE, zipCode);
                    _dataAdapter = new SQLiteDataAdapter(_command);
                    _dataAdapter.Fill(_dataTable);
                }
            }
            if (_dataTable.Rows.Count <= 0) return null;
            return FeedDistributorFromQuery();
        }

        /// <summary>
        /// Nearest-zip lookup within DBcountry, ordered by the query from OrderedDifferential. Fill
        /// errors are swallowed here, which leaves the table empty and returns null so
        /// GetNearestDistributor can fall back.
        /// </summary>
        private DistributorModel TryZipCodeDifferentialMatch(string zipCode, string DBcountry) {
            BuildQuery(SelectGeneric(), OrderedDifferential(zipCode, DBcountry));
            _dataTable = new DataTable();
            using (_connexion = new SQLiteConnection(_genset_connectionString))
            {
                using (_command = new SQLiteCommand(_queryBuilder.ToString(), _connexion))
                {
                    _command.Parameters.AddWithValue("@country", DBcountry);
                    _command.Parameters.AddWithValue("@zipcode", zipCode);
                    _dataAdapter = new SQLiteDataAdapter(_command);
                    try {
                        _dataAdapter.Fill(_dataTable);
                    }
                    catch (Exception) {}
                }
            }
            if (_dataTable.Rows.Count <= 0) return null;
            return FeedDistributorFromQuery();
        } 

        /// <summary>
        /// The parameter added under the DISTRIB_ZIPCODE name carries the state value for the
        /// single ? in QueryCanada.
        /// </summary>
        private DistributorModel CanadaGetFromState(string state) {
            BuildQuery(SelectGeneric(), QueryCanada());
            _dataTable = new DataTable();
            using (_connexion = new SQLiteConnection(_genset_connectionString))
            {
                using (_command = new SQLiteCommand(_queryBuilder.ToString(), _connexion))
                {
                    _command.Parameters.AddWithValue(DISTRIB_ZIPCODE, state);
                    _dataAdapter = new SQLiteDataAdapter(_command);
                    _dataAdapter.Fill(_dataTable);
                }
            }

            // No row for that state: the query is rebuilt to take the first row whose Country is
            // Canada.
            if (_dataTable.Rows.Count <= 0) {
                BuildQuery(SelectGeneric(), QueryFirstCanada());

                _dataTable = new DataTable();
                using (_connexion = new SQLiteConnection(_genset_connectionString))
                {
                    using (_command = new SQLiteCommand(_queryBuilder.ToString(), _connexion))
                    {
                        _command.Parameters.AddWithValue(DISTRIB_ZIPCODE, state);
                        _dataAdapter = new SQLiteDataAdapter(_command);
                        _dataAdapter.Fill(_dataTable);
                    }
                }
            }

            // Returns null only when the table holds no Canadian row at all.
            return FeedDistributorFromQuery();
        }


        /// <summary>
        /// Matches the stored Country spelling through the ? in QueryCountryExactMatch, so for
        /// NewZealand it returns the first NewZealand row.
        /// </summary>
        private DistributorModel GetFromCountry(string country) {
            BuildQuery(SelectGeneric(), QueryCountryExactMatch());
            _dataTable = new DataTable();
            using (_connexion = new SQLiteConnection(_genset_connectionString))
            {
                using (_command = new SQLiteCommand(_queryBuilder.ToString(), _connexion))
                {
                    _command.Parameters.AddWithValue(DISTRIB_ZIPCODE, country);
                    _dataAdapter = new SQLiteDataAdapter(_command);
                    _dataAdapter.Fill(_dataTable);
                }
            }

            // No row for that country: falls back to the first USA row.
            if (_dataTable.Rows.Count <= 0) {
                BuildQuery(SelectGeneric(), QueryFirstUS());
                _dataTable = new DataTable();
                using (_connexion = new SQLiteConnection(_genset_connectionString))
                {
                    using (_command = new SQLiteCommand(_queryBuilder.ToString(), _connexion))
                    {
                        _command.Parameters.AddWithValue(DISTRIB_ZIPCODE, country);
                        _dataAdapter = new SQLiteDataAdapter(_command);
                        _dataAdapter.Fill(_dataTable);
                    }
                }
            }

            return FeedDistributorFromQuery();
        }

        /// <summary>
        /// Returns just the SELECT keyword; BuildQuery appends the column list, FROM and the
        /// condition after it.
        /// </summary>
        private string SelectGeneric() {
            return string.Format("SELECT ");
        }

        /// <summary>
        /// One unnamed ? marker; the caller binds exactly one value to it.
        /// </summary>
        private string QueryExactMatch() {
            return string.Format("WHERE {0}.{1} = {2}", 
                DISTRIBUTOR_TABLE,
                DISTRIB_ZIPCODE, 
                '?');
        }

        /// <summary>
        /// The country is fixed as Canada in the SQL text, and only the state is bound, through the
        /// ? marker.
        /// </summary>
        private string QueryCanada() {
            return string.Format("WHERE {0}.{1} = 'Canada' AND {2}.{3} = {4}"  ,
                    DISTRIBUTOR_TABLE,
                    DISTRIB_COUNTRY,
                    DISTRIBUTOR_TABLE,
                    DISTRIB_STATE,
                    '?');
        }

        /// <summary>
        /// LIMIT 1 without ORDER BY leaves the choice among several Canadian rows to SQLite.
        /// </summary>
        private string QueryFirstCanada() {
            return string.Format("WHERE {0}.{1} = 'Canada' LIMIT 1",
                    DISTRIBUTOR_TABLE,
                    DISTRIB_COUNTRY);
        }

        private string QueryCountryExactMatch() {
            return string.Format("WHERE {0}.{1} = {2}",
                DISTRIBUTOR_TABLE,
                DISTRIB_COUNTRY,
                '?');
        }

        /// <summary>
        /// Default when a country has no rows of its own; again LIMIT 1 with no ORDER BY.
        /// </summary>
        private string QueryFirstUS() {
            return string.Format("WHERE {0}.{1} = 'USA' LIMIT 1",
                    DISTRIBUTOR_TABLE,
                    DISTRIB_COUNTRY);
        }

        private string OrderedDifferential(string zipCode, string DBcountry) {
            return "WHERE distributor.Country = @country ORDER BY ABS(distributor.zipcode - @zipcode) LIMIT 1";
        }

        /// <summary>
        /// Produces SELECT, then 26 aliased columns, then FROM distributor, then the condition.
        /// Every column is aliased distributor_&lt;column&gt;, the keys FeedDistributorFromQuery
        /// reads. Both strings pass through AppendFormat as format strings, so they must not
        /// contain { or } unless doubled.
        /// </summary>
        private void BuildQuery(string selectCondition, string whereCondition)
        {
            _queryBuilder = new StringBuilder();
            _queryBuilder.AppendFormat(selectCondition);

            _queryBuilder.AppendFormat("{0}.{1} AS '{0}_{1}', "
                , DISTRIBUTOR_TABLE
                , ID);
            _queryBuilder.AppendFormat("{0}.{1} AS '{0}_{1}', "
                , DISTRIBUTOR_TABLE
                , DISTRIB_ZIPCODE);
            _queryBuilder.AppendFormat("{0}.{1} AS '{0}_{1}', "
                , DISTRIBUTOR_TABLE
                , DISTRIB_CITY);
            _queryBuilder.AppendFormat("{0}.{1} AS '{0}_{1}', "
                , DISTRIBUTOR_TABLE
                , DISTRIB_COUNTY);
            _queryBuilder.AppendFormat("{0}.{1} AS '{0}_{1}', "
              , DISTRIBUTOR_TABLE
              , DISTRIB_STATE);

            _queryBuilder.AppendFormat("{0}.{1} AS '{0}_{1}', "
                , DISTRIBUTOR_TABLE
                , DISTRIB_DIST_1_NAME);
            _queryBuilder.AppendFormat("{0}.{1} AS '{0}_{1}', "
                , DISTRIBUTOR_TABLE
                , DISTRIB_DIST_1_ADRESS);
            _queryBuilder.AppendFormat("{0}.{1} AS '{0}_{1}', "
                , DISTRIBUTOR_TABLE
                , DISTRIB_DIST_1_CITY);
            _queryBuilder.AppendFormat("{0}.{1} AS '{0}_{1}', "
             , DISTRIBUTOR_TABLE
             , DISTRIB_DIST_1_STATE);
            _queryBuilder.AppendFormat("{0}.{1} AS '{0}_{1}', "
             , DISTRIBUTOR_TABLE
             , DISTRIB_DIST_1_ZIP);
            _queryBuilder.AppendFormat("{0}.{1} AS '{0}_{1}', "
             , DISTRIBUTOR_TABLE
             , DISTRIB_DIST_1_PHONE);
            _queryBuilder.AppendFormat("{0}.{1} AS '{0}_{1}', "
             , DISTRIBUTOR_TABLE
             , DISTRIB_DIST_1_PHONE2);
            _queryBuilder.AppendFormat("{0}.{1} AS '{0}_{1}', "
             , DISTRIBUTOR_TABLE
             , DISTRIB_DIST_1_WEBSITE);
            _queryBuilder.AppendFormat("{0}.{1} AS '{0}_{1}', "
             , DISTRIBUTOR_TABLE
             , DISTRIB_DIST_1_MAIL);
            _queryBuilder.AppendFormat("{0}.{1} AS '{0}_{1}', "
             , DISTRIBUTOR_TABLE
             , DISTRIB_DIST_1_AM_MAIL);

            _queryBuilder.AppendFormat("{0}.{1} AS '{0}_{1}', "
                , DISTRIBUTOR_TABLE
                , DISTRIB_DIST_2_NAME);
            _queryBuilder.AppendFormat("{0}.{1} AS '{0}_{1}', "
                , DISTRIBUTOR_TABLE
                , DISTRIB_DIST_2_ADRESS);
            _queryBuilder.AppendFormat("{0}.{1} AS '{0}_{1}', "
                , DISTRIBUTOR_TABLE
                , DISTRIB_DIST_2_CITY);
            _queryBuilder.AppendFormat("{0}.{1} AS '{0}_{1}', "
             , DISTRIBUTOR_TABLE
             , DISTRIB_DIST_2_STATE);
            _queryBuilder.AppendFormat("{0}.{1} AS '{0}_{1}', "
             , DISTRIBUTOR_TABLE
             , DISTRIB_DIST_2_ZIP);
            _queryBuilder.AppendFormat("{0}.{1} AS '{0}_{1}', "
             , DISTRIBUTOR_TABLE
             , DISTRIB_DIST_2_PHONE);
            _queryBuilder.AppendFormat("{0}.{1} AS '{0}_{1}', "
             , DISTRIBUTOR_TABLE
             , DISTRIB_DIST_2_PHONE2);
            _queryBuilder.AppendFormat("{0}.{1} AS '{0}_{1}', "
             , DISTRIBUTOR_TABLE
             , DISTRIB_DIST_2_WEBSITE);
            _queryBuilder.AppendFormat("{0}.{1} AS '{0}_{1}', "
             , DISTRIBUTOR_TABLE
             , DISTRIB_DIST_2_MAIL);
            _queryBuilder.AppendFormat("{0}.{1} AS '{0}_{1}', "
             , DISTRIBUTOR_TABLE
             , DISTRIB_DIST_2_AM_MAIL);

            // The last column has no trailing comma, because FROM follows it directly.
            _queryBuilder.AppendFormat("{0}.{1} AS '{0}_{1}' "
                , DISTRIBUTOR_TABLE
                , DISTRIB_COUNTRY);
            
            // The trailing space keeps FROM distributor apart from the appended WHERE clause.
            _queryBuilder.AppendFormat("FROM {0} "
                , DISTRIBUTOR_TABLE);

            // The condition follows directly, so it must begin with WHERE or another clause valid
            // after FROM.
            _queryBuilder.AppendFormat(whereCondition);
        }

        /// <summary>
        /// Reads only row 0 of the shared _dataTable, so the caller must have filled it just
        /// before, and returns null when it is empty. Each value passes through ToString, so NULL
        /// columns become empty strings, while the id column must hold a value Convert.ToInt32
        /// accepts.
        /// </summary>
        private DistributorModel FeedDistributorFromQuery() {
            if (_dataTable.Rows.Count <= 0) return null;
            DistributorModel distrib = new DistributorModel();
            distrib.id = Convert.ToInt32(_dataTable.Rows[0]["distributor_id"]);
            distrib.zipcode = _dataTable.Rows[0]["distributor_zipcode"].ToString();
            distrib.city = _dataTable.Rows[0]["distributor_city"].ToString();
            distrib.county = _dataTable.Rows[0]["distributor_county"].ToString();
            distrib.state = _dataTable.Rows[0]["distributor_state"].ToString();

            distrib.dist_1_name = _dataTable.Rows[0]["distributor_Dist_1_Name"].ToString();
            distrib.dist_1_adress = _dataTable.Rows[0]["distributor_Dist_1_Adress"].ToString();
            distrib.dist_1_city = _dataTable.Rows[0]["distributor_Dist_1_City"].ToString();
            distrib.dist_1_state = _dataTable.Rows[0]["distributor_Dist_1_State"].ToString();
            distrib.dist_1_zip = _dataTable.Rows[0]["distributor_Dist_1_Zip"].ToString();
            distrib.dist_1_phone = _dataTable.Rows[0]["distributor_Dist_1_Phone"].ToString();
            distrib.dist_1_phone2 = _dataTable.Rows[0]["distributor_Dist_1_Phone2"].ToString();
            distrib.dist_1_website = _dataTable.Rows[0]["distributor_Dist_1_Website"].ToString();
            distrib.dist_1_mail = _dataTable.Rows[0]["distributor_Dist_1_Mail"].ToString();
            distrib.dist_1_am_email = _dataTable.Rows[0]["distributor_Dist_1_AM_Email"].ToString();

            distrib.dist_2_name = _dataTable.Rows[0]["distributor_Dist_2_Name"].ToString();
            distrib.dist_2_adress = _dataTable.Rows[0]["distributor_Dist_2_Adress"].ToString();
            distrib.dist_2_city = _dataTable.Rows[0]["distributor_Dist_2_City"].ToString();
            distrib.dist_2_state = _dataTable.Rows[0]["distributor_Dist_2_State"].ToString();
            distrib.dist_2_zip = _dataTable.Rows[0]["distributor_Dist_2_Zip"].ToString();
            distrib.dist_2_phone = _dataTable.Rows[0]["distributor_Dist_2_Phone"].ToString();
            distrib.dist_2_phone2 = _dataTable.Rows[0]["distributor_Dist_2_Phone2"].ToString();
            distrib.dist_2_website = _dataTable.Rows[0]["distributor_Dist_2_Website"].ToString();
            distrib.dist_2_mail = _dataTable.Rows[0]["distributor_Dist_2_Mail"].ToString();
            distrib.dist_2_am_email = _dataTable.Rows[0]["distributor_Dist_2_AM_Email"].ToString();
            distrib.country = _dataTable.Rows[0]["distributor_Country"].ToString();

            return distrib;
        }
    }
}
