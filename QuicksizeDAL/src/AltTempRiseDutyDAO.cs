/*
 * Reads, inserts and deletes rows of the alternative temperature rise duty table through SQLite,
 * turning read rows into AltTempRiseDutyModel objects. Every method rebuilds its SQL in the shared
 * _queryBuilder and opens a fresh connection, so calls do not depend on each other's order. The
 * write methods report success as a bool instead of throwing.
 */
using QuickSizeBO;
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Text;
using System.Data;

namespace QuicksizeDAL
{
    public class AltTempRiseDutyDAO : BaseDAO
    {
        public AltTempRiseDutyDAO(string dbPath) : base(dbPath)
        { 
        }

        /// <summary>
        /// The SELECT aliases each column as table_column, and the loop below reads rows by those
        /// alias strings, so the keys used there must match what the alias format produces.
        /// </summary>
        public List<AltTempRiseDutyModel> GetAltTempRiseDuties()
        {
            _dataTable = new DataTable();
            _queryBuilder = new StringBuilder();

            _queryBuilder.AppendFormat("SELECT {0}.{1} AS '{0}_{1}',  ", ALT_TEMP_RISE_DUTY_TABLE, ID);
            _queryBuilder.AppendFormat("{0}.{1} AS '{0}_{1}', ", ALT_TEMP_RISE_DUTY_TABLE, NAME);
            _queryBuilder.AppendFormat("{0}.{1} AS '{0}_{1}' ", ALT_TEMP_RISE_DUTY_TABLE, TEMP);


            _queryBuilder.AppendFormat("FROM {0} ", ALT_TEMP_RISE_DUTY_TABLE);

            using (_connexion = new SQLiteConnection(_user_connectionString))
            {
                using (_command = new SQLiteCommand(_queryBuilder.ToString(), _connexion))
                {
                    _dataAdapter = new SQLiteDataAdapter(_command);
                    // Fill opens and closes the connection itself, which is why no explicit Open
                    // call is made here.
                    _dataAdapter.Fill(_dataTable);
                }
            }

            List<AltTempRiseDutyModel> retour = new List<AltTempRiseDutyModel>();


            foreach (DataRow dr in _dataTable.Rows)
            {
                AltTempRiseDutyModel altTempRiseDuty = new AltTempRiseDutyModel
                {
                    id = Convert.ToInt32(dr["alt_temp_rise_duty_id"]),
                    name = dr["alt_temp_rise_duty_name"].ToString(),
                    temp = Convert.ToDecimal(dr["alt_temp_rise_duty_temp"])
                };

                retour.Add(altTempRiseDuty);
            }

            return retour;
        }

        public bool Add(int id, string name, int temp)
        {
            _queryBuilder = new StringBuilder();

            // Only the name is bound as a parameter, while id and temp are formatted straight into
            // the text; for example Add(3, null, 40) yields VALUES (3, @name, 40).
            _queryBuilder.AppendFormat("INSERT INTO {0} VALUES ({1}, @name, {2}) ", new object[] { ALT_TEMP_RISE_DUTY_TABLE, id, temp});

            using (_connexion = new SQLiteConnection(_user_connectionString))
            {
                using (_command = new SQLiteCommand(_queryBuilder.ToString(), _connexion))
                {
                    try
                    {
                        // A null name is stored as an empty string rather than NULL.
                        _command.Parameters.AddWithValue("@name", name ?? string.Empty);
                        _connexion.Open();
                        this._command.ExecuteNonQuery();
                        return true;
                    }
                    catch (Exception)
                    {
                        return false;
                    }
                }
            }
        }
        public bool Delete(int id)
        {
            _queryBuilder = new StringBuilder();

            // SQLite treats == as equality, so Delete(5) removes rows whose id is 5.
            _queryBuilder.AppendFormat("DELETE FROM {0} WHERE {1} == {2}", ALT_TEMP_RISE_DUTY_TABLE,  ID, id );

            using (_connexion = new SQLiteConnection(_user_connectionString))
            {
                using (_command = new SQLiteCommand(_queryBuilder.ToString(), _connexion))
                {
                    try
                    {
                        _connexion.Open();
                        _command.ExecuteNonQuery();
                        // The affected row count is ignored, so true is returned even when no row
                        // matched the id.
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
