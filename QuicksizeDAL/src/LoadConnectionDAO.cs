/*
 * Reads load connection ids and names from the SQLite table named by LOAD_CONNECTION_TABLE,
 * ordered by the POS column. With one_phase set, it keeps rows whose one_phase column holds the
 * text 'true' and then narrows the result to ids 2, 5 and 6.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Text;
using QuickSizeBO;

namespace QuicksizeDAL
{
    public class LoadConnectionDAO : BaseDAO
    {
        private const string ONE_PHASE = "one_phase";

        public LoadConnectionDAO(string dbPath) : base(dbPath) { }

        public List<LoadConnectionModel> GetLoadConnections(bool one_phase)
        {
            _dataTable = new DataTable();
            _queryBuilder = new StringBuilder();


            _queryBuilder.AppendFormat("SELECT {0}.{1} AS '{0}_{1}',  ", LOAD_CONNECTION_TABLE, ID);

            _queryBuilder.AppendFormat("{0}.{1} AS '{0}_{1}' ", LOAD_CONNECTION_TABLE, NAME);

            _queryBuilder.AppendFormat("FROM {0} ", LOAD_CONNECTION_TABLE);

            // This branch runs only when one_phase is true, so the compared literal is always
            // 'true'. When one_phase is false, no WHERE is added and all rows come back.
            if (one_phase)
                _queryBuilder.AppendFormat("WHERE {0}='{1}'", ONE_PHASE, one_phase.ToString().ToLower());


            _queryBuilder.AppendFormat("ORDER BY {0} ", POS);




            using (_connexion = new SQLiteConnection(_user_connectionString))
            using (_command = new SQLiteCommand(_queryBuilder.ToString(), _connexion))
            {
                _dataAdapter = new SQLiteDataAdapter(_command);

                _dataAdapter.Fill(_dataTable);
            }

            List<LoadConnectionModel> models = new List<LoadConnectionModel>();

            foreach (DataRow row in _dataTable.Rows)
            {
                var model = new LoadConnectionModel()
                {
                    id = Convert.ToInt32(row[LOAD_CONNECTION_TABLE + '_' + ID]),
                    name = row[LOAD_CONNECTION_TABLE + '_' + NAME].ToString(),

                };

                models.Add(model);
            }

            // After the SQL filter, the one-phase list is further limited to ids 2, 5 and 6, and a
            // row with any other id is dropped even if it passed the SQL filter.
            return one_phase ? models.Where(x => x.id == 2 || x.id == 5 || x.id == 6).ToList() : models;
        }
    }

}
