/*
 * Reads and adds rows of the genset_application table, an id plus a name, through the user
 * connection string. With the one-path constructor that string points at the same file as the
 * genset database. Each call opens its own connection and reuses the StringBuilder, command,
 * adapter and DataTable fields inherited from BaseDAO, so one instance should serve one call at a
 * time.
 */
using System;
using System.Collections.Generic;
using System.Text;

using System.Data;
using System.Data.SQLite;
using QuickSizeBO;

namespace QuicksizeDAL
{
    public class GensetApplicationDAO : BaseDAO
    {
        public GensetApplicationDAO(string dbPath) : base(dbPath) { }

        /// <summary>
        /// Loads every row, in no set order, into a fresh DataTable; the adapter opens and closes
        /// the connection itself. Columns are aliased genset_application_id and
        /// genset_application_name, the keys read in the loop below, and an empty table gives an
        /// empty list.
        /// </summary>
        public List<GensetApplicationModel> GetEmissionLevels()
        {
            _dataTable = new DataTable();
            _queryBuilder = new StringBuilder();
            _queryBuilder.AppendFormat("SELECT {0}.{1} AS '{0}_{1}',  "
                                               , GENSET_APPLICATION_TABLE
                                               , ID);

            _queryBuilder.AppendFormat("{0}.{1} AS '{0}_{1}' "
                                               , GENSET_APPLICATION_TABLE
                                               , NAME);

            _queryBuilder.AppendFormat("FROM {0} "
                                               , GENSET_APPLICATION_TABLE);

            using (_connexion = new SQLiteConnection(_user_connectionString))
            {
                using (_command = new SQLiteCommand(_queryBuilder.ToString(), _connexion))
                {
                    _dataAdapter = new SQLiteDataAdapter(_command);
                    _dataAdapter.Fill(_dataTable);
                }
            }

            List<GensetApplicationModel> results = new List<GensetApplicationModel>();

            foreach (DataRow row in _dataTable.Rows)
            {
                GensetApplicationModel gensetApplication = new GensetApplicationModel()
                {
                    id = Convert.ToInt32(row["genset_application_id"]),
                    name = row["genset_application_name"].ToString(),
                };
                results.Add(gensetApplication);
            }

            return results;
        }

        /// <summary>
        /// Inserts without a column list, so the table's columns must be exactly id then name in
        /// that order. The id is written into the SQL text, while the value is bound as a parameter
        /// with null stored as an empty string. Any failure on open or execute returns false
        /// instead of throwing.
        /// </summary>
        public bool Add(int id,string value)
        {
            _queryBuilder = new StringBuilder();

            _queryBuilder.AppendFormat("INSERT INTO {0} VALUES ({1}, @value) "
                                               , GENSET_APPLICATION_TABLE
                                               , id);

            using (_connexion = new SQLiteConnection(_user_connectionString))
            {
                using (_command = new SQLiteCommand(_queryBuilder.ToString(), _connexion))
                {
                    _command.Parameters.AddWithValue("@value", value ?? string.Empty);
                    try
                    {
                        _connexion.Open();
                        _command.ExecuteNonQuery();

                        return true;
                    }
                    catch (Exception)
                    {
                        return false;
                    }
                }
            }
        }
    }
}
