/*
 * Loads controllers and their options from the genset data database through the shared static
 * connection that GensetDataDAO provides, with each list filled on first access. ControlList reads
 * every row of the CONTROL table once and keeps the list in a static field for the rest of the
 * process. Each CONTROL instance then loads its own OPTION rows, matched on ID_CONTROL, the first
 * time OPTIONS is read. ID_CONTROL must therefore be set before that first read.
 */
using System;
using System.Data.SQLite;
using System.Collections.Generic;
using System.Text;

// Quicksize namespaces
using QuicksizeBO;

namespace QuicksizeDAL
{
    public class CONTROL : GensetDataDAO
    {
        #region Membres
        /// <summary>
        /// Liste des CONTROLEURS
        /// </summary>
        private static List<CONTROL> _ControlList;
        /// <summary>
        /// The list is loaded on the first get only; later gets return the same list, so rows added
        /// to the CONTROL table afterwards are not seen. An empty table gives an empty, non-null
        /// list, which is also kept and not queried again.
        /// </summary>
        public static List<CONTROL> ControlList
        {
            get
            {
                if (_ControlList == null)
                {
                    _ControlList = new List<CONTROL>();

                    StringBuilder sbQuery = new StringBuilder();
                    sbQuery.AppendFormat("SELECT * FROM {0}", tab_CONTROL);


                    using (SQLiteCommand command = new SQLiteCommand(sbQuery.ToString(), GensetDataConnexion))
                    using (SQLiteDataReader dataReader = command.ExecuteReader())
                    if (dataReader.HasRows)
                    {
                        while (dataReader.Read())
                        {
                            // A DBNull ID_CONTROL makes Convert.ToInt32 throw, while a DBNull
                            // CONTROL_NAME becomes an empty string through ToString.
                            _ControlList.Add(new CONTROL()
                            {
                                ID_CONTROL = Convert.ToInt32(dataReader[col_ID_CONTROL]), 
                                CONTROL_NAME = dataReader[col_CONTROL_NAME].ToString()
                            });
                        }
                    }

                }
                return _ControlList;
            }
        }
        #endregion


        #region Champs

        public int  ID_CONTROL { get; set; }
        public string CONTROL_NAME { get; set; }

        /// <summary>
        /// Liste des OPTIONS relatives à un CONTROLEUR
        /// </summary>
        private List<OPTION> _OPTIONS = null;

        /// <summary>
        /// The options are read on the first get and kept per instance. With ID_CONTROL 7 the query
        /// is SELECT ID_OPTION,ID_CONTROL,ID_TEMPLATE_DOC,VALUE_CODE,BOOKMARK,BRIVETIA_CODE FROM
        /// OPTION WHERE ID_CONTROL = '7'. Index 8 of paramArray puts BRIVETIA_CODE last in that
        /// list.
        /// </summary>
        public List<OPTION> OPTIONS
        {
            get
            {
                if (_OPTIONS == null)
                {
                    _OPTIONS = new List<OPTION>();
                    _queryBuilder = new StringBuilder();

                    object[] paramArray = { col_ID_OPTION, col_ID_CONTROL, col_ID_TEMPLATE_DOC, col_VALUE_CODE, col_BOOKMARK, tab_OPTION, col_ID_CONTROL, ID_CONTROL, col_BRIVETIA_CODE };
                    _queryBuilder.AppendFormat("SELECT {0},{1},{2},{3},{4},{8} FROM {5} WHERE {6} = '{7}' ", paramArray);

                    using (_command = new SQLiteCommand(_queryBuilder.ToString(), GensetDataConnexion))

                    using (_dataReader = _command.ExecuteReader())
                    if (_dataReader.HasRows)
                    {
                        while (_dataReader.Read())
                        {
                            // DBNull in ID_TEMPLATE_DOC or BRIVETIA_CODE becomes null, whereas
                            // VALUE_CODE and BOOKMARK turn DBNull into an empty string.
                            _OPTIONS.Add(new OPTION()
                            {
                                ID_OPTION = Convert.ToInt32(_dataReader[col_ID_OPTION]),
                                ID_CONTROL = Convert.ToInt32(_dataReader[col_ID_CONTROL]),
                                ID_TEMPLATE_DOC = _dataReader[col_ID_TEMPLATE_DOC] != DBNull.Value ? (int?)Convert.ToInt32(_dataReader[col_ID_TEMPLATE_DOC]) : null,
                                VALUE_CODE =  _dataReader[col_VALUE_CODE].ToString(),
                                BOOKMARK = _dataReader[col_BOOKMARK].ToString(),
                                BRIVETIA_CODE = _dataReader[col_BRIVETIA_CODE] == DBNull.Value ? null : (_dataReader[col_BRIVETIA_CODE].ToString())
                            });
                        }
                    }
                }
                return _OPTIONS;
            }
        }
        #endregion
    }
}
