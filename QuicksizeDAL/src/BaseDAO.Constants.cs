/*
 * Part of BaseDAO that holds the table and column names used to build SQL, plus two helpers that
 * run commands against the SQLite database. GetDataTable opens a connection from
 * _genset_connectionString, runs a parameterized query and returns a detached DataTable.
 * GetLastRowID reads the rowid of the last insert on a connection the caller still holds open.
 * GetDataTable stores into the shared instance fields _connexion, _command and _dataAdapter, so
 * each call replaces what the previous one left there.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;

namespace QuicksizeDAL
{
    public abstract partial class BaseDAO
    {
        #region Constantes

        /// <summary>
        /// Shared parameter list for derived DAOs. GetDataTable takes its parameters as an argument
        /// instead of reading this field.
        /// </summary>
        protected List<SQLiteParameter> _parameterCollection;

        /// <summary>
        /// File name of the generator database.
        /// </summary>
        public const string GENSET_DATABASE_NAME = "GensetData.db";

        public const string VALUE = "value";
        public const string POS = "pos";
        public const string COL = "col";
        public const string PHASE = "phase";
        public const string TEMP = "temp";
        public const string MAJOR = "major";
        public const string MINOR = "minor";
        public const string CONTACT = "contact";
        public const string RESULT_TRANSLATION = "result_translation";
        public const string IS0_2_LETTERS = "iso_2_letters";
        public const string IS0_3_LETTERS = "iso_3_letters";
        /// <summary>
        /// Suffix appended to a table name to form its translation table's name, as
        /// UNIT_TRANSLATION_TABLE does.
        /// </summary>
        public const string TRANSLATION_TABLE_SUFFIX = "_translation";

        public const string ALTITUDE = "altitude";
        public const string MAX_AMBIANT_TEMP = "max_ambiant_temp";
        public const string QTE_GENS = "qte_gens";
        public const string MAX_LOAD = "max_load";
        public const string MIN_LOAD = "min_load";
        public const string VOLTAGE_DIP = "voltage_dip";
        public const string FREQUENCY_DIP = "frequency_dip";
        public const string HARMONIC_DISTORSION = "harmonic_distorsion";
        public const string SEISMIC = "seismic";
        /// <summary>
        /// This column name has an underscore; GeneratorDAO filters on its own UL2200 ("ul2200")
        /// instead.
        /// </summary>
        public const string UL_2200 = "ul_2200";
        public const string CSA = "csa";

        public const string ALT_TEMP_RISE_DUTY_TABLE = "alt_temp_rise_duty";
        public const string APPLICATION_TABLE = "application";
        public const string FUEL_TYPE_TABLE = "fuel_type";
        public const string UNIT_CATEGORY_TABLE = "unit_category";
        public const string ISO_8528_TABLE = "iso_8528";
        public const string LANGUAGE_TABLE = "language";
        public const string LOAD_CONNECTION_TABLE = "load_connection";
        public const string LOAD_UNIT_TABLE = "load_unit";
        public const string PROFILE_ELECTRICAL_TABLE = "profile_electrical";
        public const string PROFILE_ENGINE_TABLE = "profile_engine";
        public const string PROFILE_REQUIREMENTS_TABLE = "profile_requirements";
        public const string PROFILE_SITE_TABLE = "profile_site";
        public const string REVISION_TABLE = "revision";
        public const string CUSTOMER_TABLE = "customer";

        public const string REPORT_TABLE = "report";
        public const string REPORT_PROJECT_PARAMETER_TABLE = "report_project_parameter";
        public const string REPORT_GENERATOR_PROPERTY_TABLE = "report_generator_property";
        public const string REPORT_FIELD_TABLE = "report_field";
        public const string REPORT_FIELDS_TABLE = "report_fields";
        public const string CALCULATOR_TABLE = "calculator";
        public const string CALCULATOR_RESULT_TABLE = "calculator_result";
        public const string CALCULATOR_GENERATOR_PROPERTY_TABLE = "calculator_generator_property";
        public const string CALCULATOR_USER_INPUT_TABLE = "calculator_user_input";
        public const string CALCULATOR_USER_INPUT_VALUE_TABLE = "calculator_user_input_value";
        public const string GENERATOR_PROPERTY_TABLE = "generator_property";
        public const string GENERATOR_PROPERTY_VALUE_TABLE = "generator_property_value";
        /// <summary>
        /// Joined at compile time: "unit" + "_translation" gives "unit_translation".
        /// </summary>
        public const string UNIT_TRANSLATION_TABLE = "unit" + TRANSLATION_TABLE_SUFFIX;

        public const string ID_VOLTAGE = "id_voltage";
        public const string ID_FREQUENCY = "id_frequency";
        public const string ID_ALT_TEMP_RISE_DUTY = "id_alt_temp_rise_duty";
        public const string ID_FUEL_TYPE = "id_fuel_type";
        public const string ID_GENSET_APPLICATION_LEVEL = "id_genset_application_level";
        public const string ID_ISO_8528 = "id_iso_8528";
        public const string ID_COUNTRY = "id_country";
        public const string ID_UNIT_CATEGORY = "id_unit_category";
        public const string ID_APPLICATION = "id_application";
        public const string ID_LANGUAGE = "id_language";
        public const string ID_CALCULATOR = "id_calculator";
        public const string ID_PROJECT = "id_project";
        public const string ID_PROJECT_PARAMETER = "id_project_parameter";
        public const string ID_GENERATOR = "id_generator";
        public const string ID_GENERATOR_PROPERTY = "id_generator_property";
        public const string ID_GENERATOR_PROPERTY_VALUE = "id_generator_property_value";
        public const string ID_UNIT = "id_unit";
        public const string ID_USER_INPUT = "id_user_input";
        public const string ID_CALCULATOR_USER_INPUT = "id_calculator_user_input";
        public const string ID_INPUT_VALUE = "id_input_value";

        #endregion

        #region Méthodes

        /// <summary>
        /// Id of the row the last INSERT on this connection created.
        /// </summary>
        protected int GetLastRowID(SQLiteConnection connexion)
        {
            // last_insert_rowid() is tracked per connection, so this must run on the same open
            // connection that did the INSERT. It returns 0 if that connection has inserted
            // nothing.
            using (SQLiteCommand command = new SQLiteCommand("SELECT last_insert_rowid()", connexion))
            {
                // ExecuteScalar yields a 64-bit value, and Convert.ToInt32 throws
                // OverflowException for rowids above Int32.MaxValue.
                return Convert.ToInt32(command.ExecuteScalar());
            }
        }

        /// <summary>
        /// Runs a query with its parameters (bound in order) and returns its rows in a table of the given name.
        /// </summary>
        protected DataTable GetDataTable(string query, List<SQLiteParameter> parameters, string tableName)
        {
            // A null tableName gives an unnamed table rather than passing null to the DataTable
            // constructor.
            DataTable dataTable = tableName == null ? new DataTable() : new DataTable(tableName);
            using (_connexion = new SQLiteConnection(_genset_connectionString))
            using (_command = new SQLiteCommand(query, _connexion))
            {
                // parameters must be non-null; pass an empty list for a query without
                // placeholders. Unnamed ? placeholders take the values in list order.
                _command.Parameters.AddRange(parameters.ToArray());
                _dataAdapter = new SQLiteDataAdapter(_command);
                // Fill opens the closed connection itself and closes it when done, so no explicit
                // Open is needed; the using blocks then dispose the connection and the command.
                _dataAdapter.Fill(dataTable);
            }
            // The table holds its rows in memory and stays usable after the connection is
            // disposed.
            return dataTable;
        }

        #endregion
    }
}
