/*
 * Reads every row of the table named by ISO_8528_TABLE from the SQLite database into a list of
 * Iso8528Model objects. The query is built in the inherited _queryBuilder and run through a data
 * adapter into the inherited _dataTable. Each row is then mapped to a model, and both fields are
 * replaced on each call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Text;
using QuickSizeBO;

namespace QuicksizeDAL
{
    public class Iso8528DAO : BaseDAO
    {
        public Iso8528DAO(string dbPath) : base(dbPath) { }

        public List<Iso8528Model> GetIsos()
        {
            _dataTable = new DataTable();
            _queryBuilder = new StringBuilder();


            // Each column is aliased as table name, underscore, column name, and the mapping loop
            // below looks up row values by exactly these aliases.
            _queryBuilder.AppendFormat("SELECT {0}.{1} AS '{0}_{1}',  ", ISO_8528_TABLE, ID);

            _queryBuilder.AppendFormat("{0}.{1} AS '{0}_{1}', ", ISO_8528_TABLE, NAME);

            _queryBuilder.AppendFormat("{0}.{1} AS '{0}_{1}', ", ISO_8528_TABLE, VOLTAGE_DIP);

            _queryBuilder.AppendFormat("{0}.{1} AS '{0}_{1}' ", ISO_8528_TABLE, FREQUENCY_DIP);

            _queryBuilder.AppendFormat("FROM {0} ", ISO_8528_TABLE);

            // The connection and command are disposed when the using block ends. Fill opens and
            // closes the connection itself, and the filled table stays usable afterwards.
            using (_connexion = new SQLiteConnection(_user_connectionString))
            using (_command = new SQLiteCommand(_queryBuilder.ToString(), _connexion))
            {
                _dataAdapter = new SQLiteDataAdapter(_command);
                _dataAdapter.Fill(_dataTable);
            }

            List<Iso8528Model> models = new List<Iso8528Model>();

            foreach (DataRow row in _dataTable.Rows)
            {
                // The query has no ORDER BY, so the models follow the row order SQLite returns.
                var model = new Iso8528Model()
                {
                    id = Convert.ToInt32(row[ISO_8528_TABLE + '_' + ID]),
                    name = row[ISO_8528_TABLE + '_' + NAME].ToString(),
                    voltage_dip = Convert.ToDouble(row[ISO_8528_TABLE + '_' + VOLTAGE_DIP]),
                    frequency_dip = Convert.ToDouble(row[ISO_8528_TABLE + '_' + FREQUENCY_DIP])
                };

                models.Add(model);
            }

            return models;
        }

    }
}
