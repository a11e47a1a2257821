/*
 * Reads report definitions, and the project, calculator, generator and user-input data that fills
 * a report, from a SQLite database. Each method builds one SQL text with
 * StringBuilder.AppendFormat from table and column constants, and binds its arguments to
 * positional ? placeholders. GetReports, the two property getters and GetReportFields open their
 * own connection and read rows into models or arrays. The project, calculator-result,
 * generator-property and user-input getters hand the text and a parameter list to the inherited
 * GetDataTable and return its table. Query text, parameters, connection, command, reader and table
 * are inherited instance fields that every call replaces.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using QuickSizeBO;
using QuicksizeDAL;
using System.Data.SQLite; 
using System.Data;

namespace QuicksizeDAL
{
    public class ReportDAO : BaseDAO
    {

        public const String FIELD_VALUE = "section_field_translation";
        public const String REPORT_NAME = "report_name";
        public const String SECTION_NAME = "section_name";
        /// <summary>
        /// GetCalculatorResult returns the calculator's translated result title under this alias,
        /// so callers can read that column by this constant.
        /// </summary>
        public const String CALULATOR_RESULT_TITLE = "calculator_result_title";
        /// <summary>
        /// Used both as the column read back in GetReports and as the filter column in the property
        /// queries.
        /// </summary>
        public const String ID_REPORT = "id_report";
        public const String ID_REPORT_FIELD = "id_report_field";
        public const String VALUE_TABLE_NAME = "value_table_name";
        public const String VALUE_TABLE_COLUMN = "value_table_column";
        public const String VALUE_TABLE_FIELD = "value_table_field";
       
        /// <summary>
        /// The path is only forwarded; all connection setup is done by BaseDAO.
        /// </summary>
        public ReportDAO(String dbPath)
            : base(dbPath)
        {

        }

        /// <summary>
        /// Returns one model per report that has a translation row in the requested language; an
        /// empty result gives an empty list, not null.
        /// </summary>
        public List<ReportModel> GetReports(String reportLanguageIso2Letters)
        {
            List<ReportModel> reports = new List<ReportModel>();
            _queryBuilder = new StringBuilder();
            // The translation table name is formed by appending the suffix to the base table name,
            // and .* brings every translation column, including the report id and the translated
            // text read below.
            _queryBuilder.AppendFormat("SELECT {0}{1}.*, ", REPORT_TABLE, TRANSLATION_TABLE_SUFFIX);
            _queryBuilder.AppendFormat("{0}.{1} ",REPORT_TABLE , ID_CALCULATOR);
            _queryBuilder.AppendFormat("FROM {0}, ", LANGUAGE_TABLE);
            // Although this is a LEFT JOIN, the WHERE clause on the translation table's language
            // column means reports with no translation in the requested language are dropped.
            _queryBuilder.AppendFormat("{0} LEFT JOIN {0}{1} ON {0}{1}.{2} = {0}.{3} ", REPORT_TABLE ,TRANSLATION_TABLE_SUFFIX, ID_REPORT, ID);
            _queryBuilder.AppendFormat("WHERE {0}{1}.{2} = {3}.{4} ", REPORT_TABLE, TRANSLATION_TABLE_SUFFIX, ID_LANGUAGE, LANGUAGE_TABLE, ID);
            // The char '?' formats as a bare placeholder, so the language code is bound as a
            // parameter rather than pasted into the SQL text.
            _queryBuilder.AppendFormat("AND {0}.{1} = {2} ", LANGUAGE_TABLE, IS0_2_LETTERS, '?');
            using (this._connexion = new SQLiteConnection(_genset_connectionString))
            {
                using (this._command = new SQLiteCommand(_queryBuilder.ToString(), _connexion))
                {
                    // The connection must be open before ExecuteReader runs; the command is built
                    // first but only executed after this call.
                    this.OpenConnection();
                    // The code is upper-cased before binding, so the stored codes are compared
                    // against the upper-case form; a null argument throws here before the query
                    // runs.
                    _command.Parameters.AddWithValue(IS0_2_LETTERS, reportLanguageIso2Letters.ToUpper());
                    using (this._dataReader = this._command.ExecuteReader())
                    {
                        // The loop alone would handle an empty result the same way; with no rows
                        // the list stays empty.
                        if (_dataReader.HasRows)
                        {
                            while (this._dataReader.Read())
                            {
                                // id_calculator is the only nullable field: a NULL column becomes
                                // null instead of reaching Convert.ToInt32, which would throw on
                                // DBNull.
                                reports.Add(new ReportModel() { id = Convert.ToInt32(_dataReader[ID_REPORT]), name = _dataReader["translation"].ToString(), id_calculator = _dataReader[ID_CALCULATOR] == DBNull.Value ? (int?)null : Convert.ToInt32(_dataReader[ID_CALCULATOR]) });
                            }
                        }
                    }
                }

            }
            return reports;
        }

        /// <summary>
        /// Returns the report's project parameters with their position and column, sorted by
        /// position so callers can lay them out in order.
        /// </summary>
        public List<ReportProjectPropertyModel> GetReportProjectProperties(int reportId)
        {
            List<ReportProjectPropertyModel> reportPropertyCollection = new List<ReportProjectPropertyModel>();
            _queryBuilder = new StringBuilder();
            _queryBuilder.AppendFormat("SELECT {0}.{1}, ", REPORT_PROJECT_PARAMETER_TABLE, ID_PROJECT_PARAMETER);
            _queryBuilder.AppendFormat("{0}.{1}, ", REPORT_PROJECT_PARAMETER_TABLE, POS);
            _queryBuilder.AppendFormat("{0}.{1} ", REPORT_PROJECT_PARAMETER_TABLE, COL);
            _queryBuilder.AppendFormat("FROM {0} ", REPORT_PROJECT_PARAMETER_TABLE);
            // The single ? is bound by position to the reportId added below.
            _queryBuilder.AppendFormat("WHERE {0}.{1} = {2} ", REPORT_PROJECT_PARAMETER_TABLE, ID_REPORT, '?');
            _queryBuilder.AppendFormat("ORDER BY {0}.{1} ", REPORT_PROJECT_PARAMETER_TABLE, POS);
            using (this._connexion = new SQLiteConnection(_genset_connectionString))
            {
                using (this._command = new SQLiteCommand(_queryBuilder.ToString(), _connexion))
                {
                    this.OpenConnection();
                    _command.Parameters.AddWithValue(ID_REPORT,reportId);
                    using (this._dataReader = this._command.ExecuteReader())
                    {
                        if (_dataReader.HasRows)
                        {
                            while (this._dataReader.Read())
                            {
                                // All three columns are converted directly, so a NULL in id, pos
                                // or col makes Convert.ToInt32 throw.
                                reportPropertyCollection.Add(new ReportProjectPropertyModel() { id = Convert.ToInt32(_dataReader[ID_PROJECT_PARAMETER]), pos = Convert.ToInt32(_dataReader[POS]), col = Convert.ToInt32(_dataReader[COL]) });
                            }
                        }
                    }
                }

            }
            return reportPropertyCollection;
        }

        /// <summary>
        /// Returns the report's generator properties with their position and column, sorted by
        /// position.
        /// </summary>
        public List<ReportGeneratorPropertyModel> GetReportGeneratorProperties(int reportId)
        {
            List<ReportGeneratorPropertyModel> reportPropertyCollection = new List<ReportGeneratorPropertyModel>();
            _queryBuilder = new StringBuilder();
            _queryBuilder.AppendFormat("SELECT {0}.{1}, ", REPORT_GENERATOR_PROPERTY_TABLE, ID_GENERATOR_PROPERTY);
            _queryBuilder.AppendFormat("{0}.{1}, ", REPORT_GENERATOR_PROPERTY_TABLE, POS);
            _queryBuilder.AppendFormat("{0}.{1} ", REPORT_GENERATOR_PROPERTY_TABLE,COL);
            _queryBuilder.AppendFormat("FROM {0} ", REPORT_GENERATOR_PROPERTY_TABLE);
            _queryBuilder.AppendFormat("WHERE {0}.{1} = {2} ", REPORT_GENERATOR_PROPERTY_TABLE, ID_REPORT, '?');
            _queryBuilder.AppendFormat("ORDER BY {0}.{1} ", REPORT_GENERATOR_PROPERTY_TABLE, POS);
            using (this._connexion = new SQLiteConnection(_genset_connectionString))
            {
                using (this._command = new SQLiteCommand(_queryBuilder.ToString(), _connexion))
                {
                    this.OpenConnection();
                    _command.Parameters.AddWithValue(ID_REPORT, reportId);
                    using (this._dataReader = this._command.ExecuteReader())
                    {
                        if (_dataReader.HasRows)
                        {
                            while (this._dataReader.Read())
                            {
                                // As with project properties, a NULL in any of the three columns
                                // makes Convert.ToInt32 throw.
                                reportPropertyCollection.Add(new ReportGeneratorPropertyModel() { id = Convert.ToInt32(_dataReader[ID_GENERATOR_PROPERTY]), pos = Convert.ToInt32(_dataReader[POS]), col = Convert.ToInt32(_dataReader[COL]) });
                            }
                        }
                    }
                }

            }
            return reportPropertyCollection;
        }
        
        /// <summary>
        /// Returns a DataTable with the project's name and the customer name and contact columns
        /// for one project id.
        /// </summary>
        public DataTable GetProjectInfo(int projectId)
        {        
            _dataTable = new DataTable();
            _queryBuilder = new StringBuilder();
            // The project name is aliased to table name, underscore, column name, which gives it
            // the same naming pattern as the customer columns read next.
            _queryBuilder.AppendFormat("SELECT {0}.{1} AS '{0}_{1}',  ",PROJECT_TABLE,NAME);
            // The customer columns are read from the project table itself, since the project table
            // is the only table in the FROM clause.
            _queryBuilder.AppendFormat("{0}_{1}, ",CUSTOMER_TABLE, NAME);
            _queryBuilder.AppendFormat("{0}_{1} ", CUSTOMER_TABLE, CONTACT);
            _queryBuilder.AppendFormat("FROM {0} ",PROJECT_TABLE);
            _queryBuilder.AppendFormat("WHERE {0}.{1} = {2} ", PROJECT_TABLE, ID, '?');          
            _parameterCollection = new List<SQLiteParameter>();
            // The single ? takes this value by position; the parameter's name does not affect
            // binding.
            _parameterCollection.Add(new SQLiteParameter(ID_PROJECT, projectId));
            _dataTable = this.GetDataTable(_queryBuilder.ToString(), _parameterCollection, null);   
            return _dataTable;
        }

        /// <summary>
        /// Returns one row per stored result value for the project and calculator, with its
        /// translated unit and the calculator's translated result title.
        /// </summary>
        public DataTable GetCalculatorResult(int projectId, int calculatorId, string reportLanguageIso2Letters)
        {

            _dataTable = new DataTable();
            _queryBuilder = new StringBuilder();
            _queryBuilder.AppendFormat("SELECT {0}.{1}, {2}{3}.{4} AS '{5}', ",CALCULATOR_RESULT_TABLE,VALUE, "unit", TRANSLATION_TABLE_SUFFIX, "translation" ,"unit");
            _queryBuilder.AppendFormat("{0}{1}.{2} AS '{3}' ",CALCULATOR_TABLE, TRANSLATION_TABLE_SUFFIX,RESULT_TRANSLATION,  CALULATOR_RESULT_TITLE);
            _queryBuilder.AppendFormat("FROM {0}, {1}{2}, ", LANGUAGE_TABLE, CALCULATOR_TABLE, TRANSLATION_TABLE_SUFFIX);
            // A result with no unit id still appears, with a NULL unit, because both the unit
            // table and its translation are LEFT JOINed.
            _queryBuilder.AppendFormat("{0} LEFT JOIN {1} ON {0}.{2}={1}.{3} ",CALCULATOR_RESULT_TABLE, "unit", ID_UNIT, ID);
            _queryBuilder.AppendFormat("LEFT JOIN {0}{1} ON {0}{1}.{2} = {3}.{4} ","unit" ,TRANSLATION_TABLE_SUFFIX, ID_UNIT, "unit", ID);
            // The language test sits in the ON clause, so a missing unit translation yields NULL
            // rather than removing the row.
            _queryBuilder.AppendFormat("AND {0}{1}.{2} = {3}.{4} ", "unit", TRANSLATION_TABLE_SUFFIX, ID_LANGUAGE, LANGUAGE_TABLE, ID);
            // The calculator translation is joined through the WHERE clause, so results appear
            // only if the calculator has a translation in the requested language.
            _queryBuilder.AppendFormat("WHERE {0}{1}.{2} = {3}.{4} ", CALCULATOR_TABLE, TRANSLATION_TABLE_SUFFIX, ID_CALCULATOR, CALCULATOR_RESULT_TABLE, ID_CALCULATOR);
            _queryBuilder.AppendFormat("AND {0}{1}.{2} = {3}.{4} ", CALCULATOR_TABLE, TRANSLATION_TABLE_SUFFIX, ID_LANGUAGE, LANGUAGE_TABLE, ID);
            _queryBuilder.AppendFormat("AND {0}.{1} = {2} ", CALCULATOR_RESULT_TABLE, ID_PROJECT, '?');
            _queryBuilder.AppendFormat("AND {0}.{1} = {2}  ", CALCULATOR_RESULT_TABLE, ID_CALCULATOR, '?');
            _queryBuilder.AppendFormat("AND {0}.{1} = {2} ", LANGUAGE_TABLE, IS0_2_LETTERS, '?');
          
            // Parameters are added in the order their ? placeholders appear (project, calculator,
            // language); reordering either side binds values to the wrong conditions.
            this._parameterCollection = new List<SQLiteParameter>();
            this._parameterCollection.Add(new SQLiteParameter(ID_PROJECT, projectId));
            this._parameterCollection.Add(new SQLiteParameter(ID_CALCULATOR, calculatorId));
            this._parameterCollection.Add(new SQLiteParameter(IS0_2_LETTERS, reportLanguageIso2Letters.ToUpper()));

            this._dataTable = this.GetDataTable(_queryBuilder.ToString(), _parameterCollection, null);   
            return _dataTable;
        }

        /// <summary>
        /// Returns every generator property linked to the calculator, with its translated name, its
        /// value for the given generator and the translated unit, sorted by translated name.
        /// </summary>
        public DataTable GetCalculatorGeneratorProperties(int calculatorId, int generatorId, string reportLanguageIso2Letters)
        {
            _queryBuilder = new StringBuilder();
            //Generator property translation
            _queryBuilder.AppendFormat("SELECT {0}{1}.{2} AS '{3}', ",GENERATOR_PROPERTY_TABLE,TRANSLATION_TABLE_SUFFIX, "translation",NAME);
            //Generator property value translation
            _queryBuilder.AppendFormat("CASE WHEN {0}{1}.{2} IS NULL  ", GENERATOR_PROPERTY_VALUE_TABLE,TRANSLATION_TABLE_SUFFIX, "translation");
            // Falls back to the raw stored value when no value translation exists in the language;
            // a value row holding 400 with no translation returns 400, while a translated value
            // returns the translated text.
            _queryBuilder.AppendFormat("THEN {0}.{1} ",GENERATOR_PROPERTY_VALUE_TABLE,VALUE);                     
            _queryBuilder.AppendFormat("ELSE {0}{1}.{2} END AS '{3}', ", GENERATOR_PROPERTY_VALUE_TABLE, TRANSLATION_TABLE_SUFFIX, "translation" ,VALUE);
            //Unit translation
            _queryBuilder.AppendFormat("{0}.{1} AS '{2}' ", UNIT_TRANSLATION_TABLE, "translation", "unit");
            _queryBuilder.AppendFormat("FROM {0}, {1}, {2} ", LANGUAGE_TABLE, CALCULATOR_GENERATOR_PROPERTY_TABLE, GENERATOR_PROPERTY_TABLE);
            _queryBuilder.AppendFormat("LEFT JOIN {0} ON {1}.{2} = {0}.{3} ", "unit", GENERATOR_PROPERTY_TABLE, ID_UNIT, ID);
            _queryBuilder.AppendFormat("LEFT JOIN {0}{1} ON {0}{1}.{2} = {3}.{4} ", "unit", TRANSLATION_TABLE_SUFFIX, ID_UNIT, "unit", ID);
            _queryBuilder.AppendFormat("AND {0}{1}.{2} = {3}.{4} ", "unit", TRANSLATION_TABLE_SUFFIX, ID_LANGUAGE, LANGUAGE_TABLE, ID);
            _queryBuilder.AppendFormat("LEFT JOIN {0}{1} ON {0}{1}.{2} = {3}.{4} ", GENERATOR_PROPERTY_TABLE,TRANSLATION_TABLE_SUFFIX, ID_GENERATOR_PROPERTY, GENERATOR_PROPERTY_TABLE, ID);
            _queryBuilder.AppendFormat("AND {0}{1}.{2} = {3}.{4} ", GENERATOR_PROPERTY_TABLE, TRANSLATION_TABLE_SUFFIX, ID_LANGUAGE, LANGUAGE_TABLE, ID);
            _queryBuilder.AppendFormat("LEFT JOIN {0} ON {0}.{1} = {2}.{3} ", GENERATOR_PROPERTY_VALUE_TABLE, ID_GENERATOR_PROPERTY, GENERATOR_PROPERTY_TABLE, ID);
            // Restricting the value join to the generator inside ON keeps properties that have no
            // value for this generator, with a NULL value column.
            _queryBuilder.AppendFormat("AND {0}.{1} = {2} ", GENERATOR_PROPERTY_VALUE_TABLE, ID_GENERATOR, '?');
            _queryBuilder.AppendFormat("LEFT JOIN {0}{1} ON {0}{1}.{2} = {0}.{3} ", GENERATOR_PROPERTY_VALUE_TABLE, TRANSLATION_TABLE_SUFFIX,ID_GENERATOR_PROPERTY_VALUE, ID);
            // The value translation is filtered by language in the ON clause, which is what makes
            // the CASE fallback to the raw value possible.
            _queryBuilder.AppendFormat("AND {0}{1}.{2} = {3}.{4} ", GENERATOR_PROPERTY_VALUE_TABLE, TRANSLATION_TABLE_SUFFIX, ID_LANGUAGE, LANGUAGE_TABLE, ID);
            // Only this condition and the two parameter filters below make inner joins; all other
            // tables are optional and may contribute NULLs.
            _queryBuilder.AppendFormat("WHERE {0}.{1} = {2}.{3} ",CALCULATOR_GENERATOR_PROPERTY_TABLE, ID_GENERATOR_PROPERTY, GENERATOR_PROPERTY_TABLE, ID);
            _queryBuilder.AppendFormat("AND {0}.{1} = {2} ",LANGUAGE_TABLE,IS0_2_LETTERS,'?');
            _queryBuilder.AppendFormat("AND {0}.{1} = {2} ", CALCULATOR_GENERATOR_PROPERTY_TABLE, ID_CALCULATOR, '?');
            _queryBuilder.AppendFormat("ORDER BY {0}{1}.{2}",GENERATOR_PROPERTY_TABLE, TRANSLATION_TABLE_SUFFIX,"translation");          
           
            // Order matches the placeholders in the text: generator in the JOIN, then language,
            // then calculator in the WHERE.
            _parameterCollection = new List<SQLiteParameter>();
            _parameterCollection.Add(new SQLiteParameter(ID_GENERATOR, generatorId));
            _parameterCollection.Add(new SQLiteParameter(IS0_2_LETTERS, reportLanguageIso2Letters.ToUpper()));
            _parameterCollection.Add(new SQLiteParameter(ID_CALCULATOR, calculatorId));

            _dataTable = this.GetDataTable(_queryBuilder.ToString(), _parameterCollection, GENERATOR_PROPERTY_TABLE);              
         
            return _dataTable;
        }

        /// <summary>
        /// Returns every user input of the calculator, with its translated name, the value entered
        /// for the project and generator, and the translated unit, sorted by translated name.
        /// </summary>
        public DataTable GetUserInputs(int projectId, int generatorId, int calculatorId, string reportLanguageIso2Letters)
        {
           
            _queryBuilder = new StringBuilder();
            //User input translation
            _queryBuilder.AppendFormat("SELECT {0}{1}.{2}  AS '{3}', ",CALCULATOR_USER_INPUT_TABLE,TRANSLATION_TABLE_SUFFIX, "translation", NAME);
            //User input value translation
            _queryBuilder.AppendFormat("CASE WHEN {0}{1}.{2} IS NULL  ",CALCULATOR_USER_INPUT_VALUE_TABLE,TRANSLATION_TABLE_SUFFIX,"translation");
            // As for generator properties, the raw entered value is used when no translation of it
            // exists in the requested language.
            _queryBuilder.AppendFormat("THEN {0}.{1} ", CALCULATOR_USER_INPUT_VALUE_TABLE, VALUE);                       
            _queryBuilder.AppendFormat("ELSE {0}{1}.{2} END AS '{3}', ", CALCULATOR_USER_INPUT_VALUE_TABLE, TRANSLATION_TABLE_SUFFIX,"translation", VALUE);
            //Unit translation
            _queryBuilder.AppendFormat("{0}.{1} AS '{2}' ", UNIT_TRANSLATION_TABLE, "translation", "unit");
            _queryBuilder.AppendFormat("FROM {0}, {1} ", LANGUAGE_TABLE,CALCULATOR_USER_INPUT_TABLE);
            // The unit translation is joined directly on the input's unit id, with no join on the
            // unit table itself.
            _queryBuilder.AppendFormat("LEFT JOIN {0}{1} ON {2}.{3} = {0}{1}.{3} ", "unit", TRANSLATION_TABLE_SUFFIX,CALCULATOR_USER_INPUT_TABLE,ID_UNIT);
            _queryBuilder.AppendFormat("AND {0}{1}.{2} = {3}.{4} ", "unit", TRANSLATION_TABLE_SUFFIX, ID_LANGUAGE, LANGUAGE_TABLE, ID);
            _queryBuilder.AppendFormat("LEFT JOIN {0}{1} ON {0}.{2} = {0}{1}.{3} ", CALCULATOR_USER_INPUT_TABLE, TRANSLATION_TABLE_SUFFIX,ID,ID_USER_INPUT);
            _queryBuilder.AppendFormat("AND {0}{1}.{2} = {3}.{4} ", CALCULATOR_USER_INPUT_TABLE, TRANSLATION_TABLE_SUFFIX, ID_LANGUAGE, LANGUAGE_TABLE, ID);
            _queryBuilder.AppendFormat("LEFT JOIN {0} ON {0}.{1} = {2}.{3} ", CALCULATOR_USER_INPUT_VALUE_TABLE,ID_CALCULATOR_USER_INPUT, CALCULATOR_USER_INPUT_TABLE, ID);
            // Project and generator filters are in the ON clause, so inputs with no value for this
            // project and generator still appear, with a NULL value.
            _queryBuilder.AppendFormat("AND {0}.{1} = {2} ", CALCULATOR_USER_INPUT_VALUE_TABLE, ID_PROJECT,'?');
            _queryBuilder.AppendFormat("AND {0}.{1} = {2} ", CALCULATOR_USER_INPUT_VALUE_TABLE, ID_GENERATOR, '?');
            _queryBuilder.AppendFormat("LEFT JOIN {0}{1} ON {0}{1}.{2} = {0}.{3} ", CALCULATOR_USER_INPUT_VALUE_TABLE, TRANSLATION_TABLE_SUFFIX, ID_INPUT_VALUE, ID);
            _queryBuilder.AppendFormat("AND {0}{1}.{2} = {3}.{4} ", CALCULATOR_USER_INPUT_VALUE_TABLE, TRANSLATION_TABLE_SUFFIX, ID_LANGUAGE, LANGUAGE_TABLE, ID);
            // Only the calculator and language filters remove rows; an input with no name
            // translation stays, with a NULL name, which sorts it among the NULLs.
            _queryBuilder.AppendFormat("WHERE {0}.{1} = {2}  ", CALCULATOR_USER_INPUT_TABLE, ID_CALCULATOR, '?');
            _queryBuilder.AppendFormat("AND {0}.{1} = {2} ", LANGUAGE_TABLE, IS0_2_LETTERS, '?');
            _queryBuilder.AppendFormat("ORDER BY {0}{1}.{2}", CALCULATOR_USER_INPUT_TABLE, TRANSLATION_TABLE_SUFFIX, "translation");  
            // Order follows the placeholders: project and generator in the JOIN, then calculator
            // and language in the WHERE.
            this._parameterCollection = new List<SQLiteParameter>();
            this._parameterCollection.Add(new SQLiteParameter(ID_PROJECT, projectId));
            this._parameterCollection.Add(new SQLiteParameter(ID_GENERATOR, generatorId));
            this._parameterCollection.Add(new SQLiteParameter(ID_CALCULATOR, calculatorId));
            this._parameterCollection.Add(new SQLiteParameter(IS0_2_LETTERS, reportLanguageIso2Letters.ToUpper()));
            _dataTable = this.GetDataTable(_queryBuilder.ToString(), _parameterCollection, CALCULATOR_USER_INPUT_TABLE); 
            return _dataTable;
        }

        /// <summary>
        /// Returns the report's merge fields as two parallel arrays, with index i of the names
        /// matching index i of the translations.
        /// </summary>
        public ReportMergeFields GetReportFields(int reportId, string reportLanguageIso2Letters)
        {
            List<String> fieldName = new List<string>();
            List<String> fieldTranslation = new List<string>();
            _dataTable = new DataTable();
            _queryBuilder = new StringBuilder();
            _queryBuilder.AppendFormat("SELECT {0}.{1}, ", REPORT_FIELD_TABLE, NAME);
            _queryBuilder.AppendFormat("{0}{1}.{2} ", REPORT_FIELD_TABLE, TRANSLATION_TABLE_SUFFIX,"translation");
            // The report-fields table links reports to fields; all four tables are inner joined,
            // so a field without a translation in the language is left out of both arrays.
            _queryBuilder.AppendFormat("FROM {0}, {1}, {2}, {3}{4} ",LANGUAGE_TABLE, REPORT_FIELD_TABLE, REPORT_FIELDS_TABLE, REPORT_FIELD_TABLE, TRANSLATION_TABLE_SUFFIX);
            _queryBuilder.AppendFormat("WHERE {0}.{1} = {2}{3}.{1} ", REPORT_FIELDS_TABLE, ID_REPORT_FIELD, REPORT_FIELD_TABLE, TRANSLATION_TABLE_SUFFIX);
            _queryBuilder.AppendFormat("AND {0}{1}.{2} = {3}.{4} ",REPORT_FIELD_TABLE, TRANSLATION_TABLE_SUFFIX, ID_LANGUAGE, LANGUAGE_TABLE,ID );
            // There is no ORDER BY, so field order is whatever SQLite returns.
            _queryBuilder.AppendFormat("AND {0}.{1} = {0}{2}.{3} ",REPORT_FIELD_TABLE, ID, TRANSLATION_TABLE_SUFFIX, ID_REPORT_FIELD);
            _queryBuilder.AppendFormat("AND {0}.{1} = {2} ", LANGUAGE_TABLE, IS0_2_LETTERS, '?');
            _queryBuilder.AppendFormat("AND {0}.{1} = {2} ", REPORT_FIELDS_TABLE, ID_REPORT,'?');

            using (this._connexion = new SQLiteConnection(_genset_connectionString))
            {
                using (this._command = new SQLiteCommand(_queryBuilder.ToString(), _connexion))
                {
                    this.OpenConnection();
                    // Bound in placeholder order: language first, then report id.
                    _command.Parameters.AddWithValue(IS0_2_LETTERS, reportLanguageIso2Letters.ToUpper());
                    _command.Parameters.AddWithValue(ID_REPORT, reportId);
                    using (this._dataReader = this._command.ExecuteReader())
                    {
                        if (_dataReader.HasRows)
                        {
                            while (this._dataReader.Read())
                            {
                                // Names and translations are added together in one loop pass,
                                // which keeps the two arrays the same length and aligned.
                                fieldName.Add(_dataReader[NAME].ToString());
                                fieldTranslation.Add(_dataReader["translation"].ToString());
                            }
                        }
                    }
                }
                _queryBuilder = new StringBuilder();
                _queryBuilder.AppendFormat("SELECT {0}{1}.{2} AS '{3}', ",REPORT_TABLE , TRANSLATION_TABLE_SUFFIX, "translation", REPORT_NAME);               
            }
            // An empty result gives two empty arrays rather than null.
            return new ReportMergeFields(fieldName.ToArray(), fieldTranslation.ToArray());
        }
    }
}
