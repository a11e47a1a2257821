/*
 * Loads the generators that fit a project from the GensetData SQLite database. GetAllGenerators
 * builds one SELECT text step by step: the generator table joined to its model, an optional join
 * to the country table, a WHERE clause whose filters are added only for the arguments given, and
 * then a sort on id. The rows are filled into a DataTable, and each row is mapped into a
 * GeneratorModel, nullable temperature-rise ratings included. The class also defines the table and
 * column names for model options and accessories.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Text;

using QuickSizeBO;


namespace QuicksizeDAL
{
    /// <summary>
    /// Generators of the GensetData database, and the base of the DAOs of the models and their quickspec options.
    /// </summary>
    public class GeneratorDAO : BaseDAO
    {
        #region Constantes

        public const string GENERATOR_TABLE = "generator";
        public const string GENERATOR_COUNTRY_TABLE = "generator_country";
        public const string ID_MODEL = "id_model";
        public const string UL2200 = "ul2200";
        public const string STATE = "state";
        public const string NUMBER = "number";
        public const string NUMBER_OF_GALLONS = "number_of_gallons";
        public const string CSA_CERTIFIED_ENGINE = "csa_certified_engine";

        public const string ACCESSORY_TABLE = "accessory";
        public const string AIR_CLEANER_TABLE = "air_cleaner";
        public const string BATTERY_TABLE = "battery";
        public const string BOOKMARK_DOCUMENT_TABLE = "bookmark_document";
        public const string CIRCUIT_BREAKER_RATING_TABLE = "circuit_breaker_rating";
        public const string CIRCUIT_BREAKER_AMP_TABLE = "circuit_breaker_amp";
        public const string CONTACT_KIT_TABLE = "contact_kit";
        public const string CONTROLLER_TABLE = "controller";
        public const string COOLING_SYSTEM_TABLE = "cooling_system";
        public const string ENCLOSURE_MATERIAL_TABLE = "enclosure_material";
        public const string ENCLOSURE_OPTION_TABLE = "enclosure_option";
        public const string ENCLOSURE_TYPE_TABLE = "enclosure_type";
        public const string FUEL_TANK_OPTION_TABLE = "fuel_tank_option";
        public const string LITERATURE_KIT_TABLE = "literature_kit";
        public const string SILENCER_TABLE = "silencer";
        public const string STARTING_VOLTAGE_TABLE = "starting_voltage";
        public const string SUBBASE_FUEL_TANK_TABLE = "subbase_fuel_tank";
        public const string TRANSFER_SWITCH_TABLE = "transfer_switch";
        public const string WARRANTY_TABLE = "warranty";

        public const string MODEL_ACCESSORY_TABLE = "model_accessory";
        public const string MODEL_AIR_CLEANER_TABLE = "model_air_cleaner";
        public const string MODEL_BATTERY_TABLE = "model_battery";
        public const string MODEL_CIRCUIT_NUMBER_TABLE = "model_circuit_number";
        public const string MODEL_CONTACT_KIT_TABLE = "model_contact_kit";
        public const string MODEL_CONTROLLER_TABLE = "model_controller";
        public const string MODEL_COOLING_SYSTEM_TABLE = "model_cooling_system";
        public const string MODEL_ENCLOSURE_TABLE = "model_enclosure";
        public const string MODEL_ENCLOSURE_OPTION_TABLE = "model_enclosure_option";
        public const string MODEL_FUEL_TANK_OPTION_TABLE = "model_fuel_tank_option";
        public const string MODEL_SILENCER_TABLE = "model_silencer";
        public const string MODEL_SOUND_LEVEL_TABLE = "model_sound_level";
        public const string MODEL_STARTING_VOLTAGE_TABLE = "model_starting_voltage";
        public const string MODEL_SUBBASE_FUEL_TANK_TABLE = "model_subbase_fuel_tank";
        public const string MODEL_WARRANTY_TABLE = "model_warranty";

        public const string ID_ACCESSORY = "id_accessory";
        public const string ID_AIR_CLEANER = "id_air_cleaner";
        public const string ID_BATTERY = "id_battery";
        public const string ID_MODEL_BATTERY = "id_model_battery";
        public const string ID_RATING = "id_rating";
        public const string ID_CONTACT_KIT = "id_contact_kit";
        public const string ID_CONTROLLER = "id_controller";
        public const string ID_COOLING_SYSTEM = "id_cooling_system";
        public const string ID_ENCLOSURE_MATERIAL = "id_enclosure_material";
        public const string ID_ENCLOSURE_OPTION = "id_enclosure_option";
        public const string ID_ENCLOSURE_TYPE = "id_enclosure_type";
        public const string ID_FUEL_TANK_OPTION = "id_fuel_tank_option";
        public const string ID_SILENCER = "id_silencer";
        public const string ID_STARTING_VOLTAGE = "id_starting_voltage";
        public const string ID_WARRANTY = "id_warranty";

        #endregion

        /// <summary>
        /// Copied from the base connection string at construction; GetAllGenerators connects with
        /// this string.
        /// </summary>
        protected string _connectionString;

        public GeneratorDAO(string dbPath) : base(dbPath)
        {
            _connectionString = _genset_connectionString;
        }

        /// <summary>
        /// Called after the using blocks have closed and disposed the connection and the command:
        /// forgets the command so that the next OpenConnection does not attach the disposed one.
        /// </summary>
        public void CloseConnection()
        {
            _command = null;
        }

        /// <summary>
        /// Generators sold in the country (any country with allCountries) matching the electrical and engine profile,
        /// rated for the alternator temperature rise of the duty and holding every certification asked for.
        /// </summary>
        public List<GeneratorModel> GetAllGenerators(int idCountry, bool allCountries, VoltageModel voltage, FrequencyModel frequency, int phase,
            FuelTypeModel fuel_type, GensetApplicationModel genset_application, AltTempRiseDutyModel alt_temp_rise_duty,
            bool seismic, bool ul2200, bool csa, bool ce, bool cm, bool eac, bool rohs)
        {
            // A fresh table and builder are created on each call, so rows from an earlier call
            // never mix in. Both are instance fields, so the last call's table stays reachable on
            // the DAO.
            _dataTable = new DataTable();
            _queryBuilder = new StringBuilder();
            // The alias {1}_{2} becomes 'model_' + NAME, which is the column the mapping below
            // reads for name, so the two must stay in step.
            _queryBuilder.AppendFormat("SELECT {0}.*, {1}.{2} AS '{1}_{2}' ", GENERATOR_TABLE, "model", NAME);
            // Inner join: a generator whose id_model matches no model row is left out.
            _queryBuilder.AppendFormat("FROM {0} INNER JOIN {1} ON {1}.{2} = {0}.{3} ", GENERATOR_TABLE, "model", ID, ID_MODEL);
            // With allCountries false, only generators that have a generator_country row for
            // idCountry remain. With allCountries true, idCountry is not used at all.
            if (!allCountries)
                _queryBuilder.AppendFormat("INNER JOIN {0} ON {0}.{1} = {2}.{3} AND {0}.{4} = {5} ", GENERATOR_COUNTRY_TABLE, ID_GENERATOR, GENERATOR_TABLE, ID, ID_COUNTRY, idCountry);
            // phase is always filtered, because an int has no absent value. The other profile
            // filters apply only when their model is non-null.
            _queryBuilder.AppendFormat("WHERE {0}.{1} = {2} ", GENERATOR_TABLE, PHASE, phase);
            // A null voltage adds no condition, so every voltage matches.
            if (voltage != null)
                _queryBuilder.AppendFormat("AND {0}.{1} = {2} ", GENERATOR_TABLE, ID_VOLTAGE, voltage.id);
            if (frequency != null)
                _queryBuilder.AppendFormat("AND {0}.{1} = {2} ", GENERATOR_TABLE, ID_FREQUENCY, frequency.id);
            if (fuel_type != null)
                _queryBuilder.AppendFormat("AND {0}.{1} = {2} ", GENERATOR_TABLE, ID_FUEL_TYPE, fuel_type.id);
            if (genset_application != null)
                _queryBuilder.AppendFormat("AND {0}.{1} = {2} ", GENERATOR_TABLE, ID_GENSET_APPLICATION_LEVEL, genset_application.id);
            // Requires a rating in the column for that temperature, with the name built from the
            // truncated value: temp 105 gives alt_temp_rise_105C. A temperature that has no such
            // column makes SQLite reject the query, and a temp of 0 or less skips the filter.
            if (alt_temp_rise_duty != null && alt_temp_rise_duty.temp > 0)
                _queryBuilder.AppendFormat("AND {0}.alt_temp_rise_{1}C IS NOT NULL ", GENERATOR_TABLE, (int)alt_temp_rise_duty.temp);

            // The two arrays pair by index and must keep the same length and order. A true flag
            // adds "= 1"; a false flag adds nothing, so both certified and uncertified generators
            // pass. For example, seismic and csa true give AND generator.seismic = 1 AND
            // generator.csa = 1. UL2200 here is GeneratorDAO's "ul2200", not BaseDAO's "ul_2200".
            string[] certifications = { SEISMIC, UL2200, CSA, "ce", "cm", "eac", "rohs" };
            bool[] required = { seismic, ul2200, csa, ce, cm, eac, rohs };
            for (int i = 0; i < certifications.Length; i++)
            {
                if (required[i])
                    _queryBuilder.AppendFormat("AND {0}.{1} = 1 ", GENERATOR_TABLE, certifications[i]);
            }
            // Sorting on id gives a repeatable order, which the returned list keeps.
            _queryBuilder.AppendFormat("ORDER BY {0}.{1} ", GENERATOR_TABLE, ID);

            // The adapter opens and closes the connection during Fill, and the using blocks
            // dispose both objects. After these blocks end, _command holds a disposed command
            // until CloseConnection clears it.
            using (_connexion = new SQLiteConnection(_connectionString))
            using (_command = new SQLiteCommand(_queryBuilder.ToString(), _connexion))
            {
                _dataAdapter = new SQLiteDataAdapter(_command);
                _dataAdapter.Fill(_dataTable);
            }

            List<GeneratorModel> generators = new List<GeneratorModel>();
            foreach (DataRow row in _dataTable.Rows)
            {
                Func<string, double?> rating = column => row[column] == DBNull.Value ? (double?)null : Convert.ToDouble(row[column]);
                // Each row yields a new GeneratorModel; name comes from the aliased model column,
                // not from the generator table.
                GeneratorModel generator = new GeneratorModel()
                {
                    name = row["model_" + NAME].ToString(),
                    phase = Convert.ToInt32(row[PHASE]),
                    alt_temp_rise_80C = rating("alt_temp_rise_80C"),
                    alt_temp_rise_105C = rating("alt_temp_rise_105C"),
                    alt_temp_rise_125C = rating("alt_temp_rise_125C"),
                    alt_temp_rise_130C = rating("alt_temp_rise_130C"),
                    alt_temp_rise_143C = rating("alt_temp_rise_143C"),
                    alt_temp_rise_150C = rating("alt_temp_rise_150C"),
                    alt_temp_rise_163C = rating("alt_temp_rise_163C"),
                    base_alt = Convert.ToDouble(row["base_alt"]),
                    base_alt_derate = Convert.ToDouble(row["base_alt_derate"]),
                    slope_alt_derate = Convert.ToDouble(row["slope_alt_derate"]),
                    base_temp = Convert.ToDouble(row["base_temp"]),
                    base_temp_derate = Convert.ToDouble(row["base_temp_derate"]),
                    slope_temp_derate = Convert.ToDouble(row["slope_temp_derate"]),
                    base_kva = Convert.ToDouble(row["base_kva"]),
                    starting_kw = Convert.ToDouble(row["starting_kw"]),
                    starting_kva = Convert.ToDouble(row["starting_kva"]),
                    base_freq_dip_kw = Convert.ToDouble(row["base_freq_dip_kw"]),
                    base_freq_dip = Convert.ToDouble(row["base_freq_dip"]),
                    k_factor = Convert.ToDouble(row["k_factor"]),
                    regen_KW = Convert.ToDouble(row["regen_kw"]),
                    sub_trans_react = Convert.ToDouble(row["sub_trans_react"]),
                    freq_t = Convert.ToDouble(row["freq_t"]),
                    alt_t = Convert.ToDouble(row["alt_t"])
                };
                // Four coefficients per series come from numbered columns: i = 2 reads freq_x3,
                // alt_x3, freq_t_x3 and alt_t_x3 into index 2. The GeneratorModel arrays must hold
                // at least four items, otherwise this throws IndexOutOfRangeException.
                for (int i = 0; i < 4; i++)
                {
                    generator.freq_X[i] = Convert.ToDouble(row["freq_x" + (i + 1)]);
                    generator.alt_X[i] = Convert.ToDouble(row["alt_x" + (i + 1)]);
                    generator.freq_t_X[i] = Convert.ToDouble(row["freq_t_x" + (i + 1)]);
                    generator.alt_t_X[i] = Convert.ToDouble(row["alt_t_x" + (i + 1)]);
                }
                generators.Add(generator);
            }
            // Returns an empty list, not null, when no generator matches.
            return generators;
        }
    }
}
