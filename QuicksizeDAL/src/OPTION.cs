/*
 * Represents one option row and loads its related data from the SQLite database on the first read
 * of each property, through the shared GensetDataConnexion and query builder inherited from
 * GensetDataDAO. LIBELLE translates VALUE_CODE through a translator held statically for the whole
 * class. POSSIBILITIES groups the options linked to this one through the determine table by
 * possibility number, VARIABLES reads this option's name/value pairs, and templateName resolves
 * ID_TEMPLATE_DOC to a name. Options built by POSSIBILITIES start with their own empty caches, so
 * reading their properties runs further queries.
 */
using QuickSizeBO;
using System;
using System.Collections.Generic;
using System.Text;
using System.Data.SQLite;

namespace QuicksizeDAL
{
    public class OPTION : GensetDataDAO
    {
        /// <summary>
        /// Static, so it is fetched once with the language current at first access and then shared
        /// by all options.
        /// </summary>
        static TranslationDAO _traductions;
        public static TranslationDAO traductions
        {
            get
            {
                if (_traductions == null) _traductions = TranslationDAO.getTranslator(tab_OPTION, currentLanguage);
                return _traductions;
            }
        }


        
        public string LIBELLE { 
            get{
                // VALUE_CODE itself comes back when it is null, empty or has no translation.
                return traductions.Get( VALUE_CODE );
            } 
        }
        public int ID_OPTION { get; set; }
        public int ID_CONTROL { get; set; }
        public int? ID_TEMPLATE_DOC { get; set; }
        public string VALUE_CODE { get; set; }
        public string BOOKMARK { get; set; }
        public string BRIVETIA_CODE { get; set; }
        public bool is_selected { get; set; }
        private Dictionary<int, List<OPTION>> _POSSIBILITIES = null;
        public Dictionary<int, List<OPTION>> POSSIBILITIES
        {
            get 
            { 
                if (_POSSIBILITIES == null)
                {
                    this._POSSIBILITIES = new Dictionary<int, List<OPTION>>();
                    _queryBuilder = new StringBuilder();
                    object[] arg = { tab_OPTION, col_ID_OPTION, col_ID_CONTROL, col_ID_TEMPLATE_DOC, col_VALUE_CODE, col_BOOKMARK, tab_DETERMINE, col_ID_OPTION_FATHER, ID_OPTION, col_BRIVETIA_CODE, col_POSSIBILITY };
                    // Joins option rows to determine rows where the option ID equals the determine
                    // table's father column, keeps the determine rows whose option ID is this
                    // option, and sorts them by possibility. Example: rows with possibilities 1,
                    // 1, 2 give {1: [a, b], 2: [c]}.
                    _queryBuilder.AppendFormat("SELECT {0}.{1},{0}.{2},{0}.{3},{0}.{4},{0}.{5},{0}.{9},{6}.{10} FROM {0} inner join {6} on {0}.{1} = {6}.{7} WHERE {6}.{1} = '{8}' order by {6}.{10}", arg);

                    int possibility = -1;
                    using (_command = new SQLiteCommand(_queryBuilder.ToString(), GensetDataConnexion))
                    using (_dataReader = _command.ExecuteReader())
                    if (_dataReader.HasRows)
                    {

                        while (_dataReader.Read())
                        {
                            int poss = Convert.ToInt32(_dataReader[col_POSSIBILITY]);
                            // possibility holds the previous row's value, and a new list is added
                            // only when it changes. This relies on the query's order by
                            // possibility, since a value seen again after another one would make
                            // Add throw on the duplicate key.
                            if ( poss != possibility)
                            {
                                this._POSSIBILITIES.Add(poss, new List<OPTION>());
                                possibility = poss;
                            }
                            var possibilityOptions = _POSSIBILITIES[poss];

                             OPTION opt = new OPTION() { ID_OPTION = Convert.ToInt32(_dataReader[col_ID_OPTION]), ID_CONTROL = Convert.ToInt32(_dataReader[col_ID_CONTROL]) };

                             // Nullable columns become null here instead of reaching
                             // Convert.ToInt32 or ToString as DBNull.
                             opt.ID_TEMPLATE_DOC = _dataReader[col_ID_TEMPLATE_DOC] == DBNull.Value ? null : (int?)Convert.ToInt32(_dataReader[col_ID_TEMPLATE_DOC]);
                             opt.VALUE_CODE = _dataReader[col_VALUE_CODE].ToString();
                             opt.BOOKMARK = _dataReader[col_BOOKMARK].ToString();
                             opt.BRIVETIA_CODE = _dataReader[col_BRIVETIA_CODE] == DBNull.Value ? null : _dataReader[col_BRIVETIA_CODE].ToString();

                             possibilityOptions.Add(opt);
                        } 
                    }

                    
                }


                return _POSSIBILITIES; 
            }
        }

        private Dictionary<string, string> _VARIABLES = null;
        public Dictionary<string, string> VARIABLES
        {
            get 
            {
                if (_VARIABLES == null)
                {
                    this._VARIABLES = new Dictionary<string, string>();
                    _queryBuilder = new StringBuilder();
                    object[] arg = { tab_VARIABLE, col_VAR_NAME, col_VAR_VALUE, col_ID_OPTION, ID_OPTION };
                    _queryBuilder.AppendFormat("SELECT {0}.{1},{0}.{2} FROM {0} where {3} = '{4}' ", arg);
                    using (_command = new SQLiteCommand(_queryBuilder.ToString(), GensetDataConnexion))
                    using (_dataReader = _command.ExecuteReader())
                    if (_dataReader.HasRows)
                    {
                        while (_dataReader.Read())
                        {
                            // A repeated variable name makes Dictionary.Add throw an
                            // ArgumentException.
                            _VARIABLES.Add(_dataReader[col_VAR_NAME].ToString(), _dataReader[col_VAR_VALUE].ToString());
                        }
                    }
                }
                return _VARIABLES; 
            }
        }

        private string _templateName = null;
        public string templateName
        {
            get
            {
                if (_templateName == null)
                {
                    // A missing template caches an empty string, so later reads skip the query. An
                    // ID with no matching row leaves the field null, and the query runs again on
                    // each read.
                    if ((ID_TEMPLATE_DOC == null))
                    {
                        _templateName = "";
                        return _templateName;
                    }
                    _queryBuilder = new StringBuilder();
                    object[] arg = { col_TEMPLATE_NAME, tab_TEMPLATE_DOC, col_ID_TEMPLATE_DOC, ID_TEMPLATE_DOC };
                    _queryBuilder.AppendFormat("SELECT {0} FROM {1} where {2} = '{3}' ", arg);
                    using (_command = new SQLiteCommand(_queryBuilder.ToString(), GensetDataConnexion))
                    using (_dataReader = _command.ExecuteReader())
                    if (_dataReader.HasRows)
                    {
                        _dataReader.Read();
                        _templateName = _dataReader[col_TEMPLATE_NAME].ToString();
                    }
                }
                return _templateName;
            }
        }
        
    }
}
