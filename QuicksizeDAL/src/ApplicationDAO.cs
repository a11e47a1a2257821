/*
 * Loads application rows from SQLite into ApplicationModel objects, either the full list or one
 * row by id. Both methods assemble a SELECT in the shared _queryBuilder, fill a new DataTable
 * through a SQLiteDataAdapter, then map columns by their table_column aliases. The instance fields
 * used for the query are reassigned on every call, so each call replaces what the previous one
 * left there.
 */
using QuickSizeBO;
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Text;
using System.Data;

namespace QuicksizeDAL
{
    public class ApplicationDAO : BaseDAO
    {
        public ApplicationDAO(string dbPath) : base(dbPath)
        { 

        }

        public List<ApplicationModel> GetApplications()
        {
            _dataTable = new DataTable();
            _queryBuilder = new StringBuilder();
            _queryBuilder.AppendFormat("SELECT {0}.{1} AS '{0}_{1}',  ", APPLICATION_TABLE, ID);
            _queryBuilder.AppendFormat("{0}.{1} AS '{0}_{1}' ", APPLICATION_TABLE, NAME);

            _queryBuilder.AppendFormat("FROM {0} ", APPLICATION_TABLE);

            using (_connexion = new SQLiteConnection(_user_connectionString))
            {
                using (_command = new SQLiteCommand(_queryBuilder.ToString(), _connexion))
                {
                    _dataAdapter = new SQLiteDataAdapter(_command);
                    _dataAdapter.Fill(_dataTable);
                }
            }

            List<ApplicationModel> retour = new List<ApplicationModel>();

            // An empty table yields an empty list, not null.
            foreach (DataRow dr in _dataTable.Rows)
            {
                ApplicationModel application = new ApplicationModel
                {
                    id = Convert.ToInt32(dr["application_id"]),
                    name = dr["application_name"].ToString()                    
                };

                retour.Add(application);
            }

            return retour;
        }

        /// <summary>
        /// Always returns a model object; when no row matches the id, its fields keep their default
        /// values, so callers must check id rather than test for null.
        /// </summary>
        public ApplicationModel GetApplication(int id)
        {
            ApplicationModel retour = new ApplicationModel();

            _dataTable = new DataTable();
            _queryBuilder = new StringBuilder();

            _queryBuilder.AppendFormat("SELECT {0}.{1} AS '{0}_{1}',  ", APPLICATION_TABLE, ID);
            _queryBuilder.AppendFormat("{0}.{1} AS '{0}_{1}' ", APPLICATION_TABLE, NAME);

            _queryBuilder.AppendFormat("FROM {0} ", APPLICATION_TABLE);
            // The id is formatted directly into the WHERE clause, and the column name is not
            // prefixed with the table name, unlike the selected columns.
            _queryBuilder.AppendFormat("WHERE {0}={1} ", ID, id);

            using (_connexion = new SQLiteConnection(_user_connectionString))
            {
                using (_command = new SQLiteCommand(_queryBuilder.ToString(), _connexion))
                {
                    _dataAdapter = new SQLiteDataAdapter(_command);
                    _dataAdapter.Fill(_dataTable);
                }
            }

            // Only the first row is used; if several rows shared the id, the rest would be
            // ignored.
            if (_dataTable.Rows.Count > 0)
            {
                DataRow dr = _dataTable.Rows[0];

                retour.id = Convert.ToInt32(dr["application_id"]);
                retour.name = dr["application_name"].ToString();
            }
            

            return retour;
        }
    }
}
