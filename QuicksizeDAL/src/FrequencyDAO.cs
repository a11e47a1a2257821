/*
 * Loads all rows of the frequency table from SQLite into FrequencyModel objects. The query text,
 * connection, command, adapter and DataTable live in fields inherited from BaseDAO and are rebuilt
 * on every call.
 */
using QuickSizeBO;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Text;
using UnityEngine;

namespace QuicksizeDAL
{
    public class FrequencyDAO : BaseDAO
    {
        public FrequencyDAO(string dbPath)
            :base(dbPath)
        {
        }

        public List<FrequencyModel> GetFrenquencies()
        {
            _dataTable = new DataTable();
            _queryBuilder = new StringBuilder();
            // Columns are aliased as table_column, which is the key the row lookups below depend
            // on, such as frequency_id.
            _queryBuilder.AppendFormat("SELECT {0}.{1} AS '{0}_{1}',  ", FREQUENCY_TABLE, ID);
            _queryBuilder.AppendFormat("{0}.{1} AS '{0}_{1}' ", FREQUENCY_TABLE, NAME);
            _queryBuilder.AppendFormat("FROM {0} ", FREQUENCY_TABLE);
            using (_connexion = new SQLiteConnection(_user_connectionString))
            using (_command = new SQLiteCommand(_queryBuilder.ToString(), _connexion))
            {
                _dataAdapter = new SQLiteDataAdapter(_command);
                _dataAdapter.Fill(_dataTable);
            }

            List<FrequencyModel> result = new List<FrequencyModel>();
            foreach (DataRow row in _dataTable.Rows)
            {
                FrequencyModel fm = new FrequencyModel();
                // Convert.ToInt16 throws on a null id or on one beyond the short range.
                fm.id = Convert.ToInt16(row["frequency_id"]);
                fm.name = row["frequency_name"].ToString();
                result.Add(fm);
            }
            return result;
        }

    }
}
