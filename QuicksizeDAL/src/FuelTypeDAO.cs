/*
 * Loads all rows of the fuel type table from SQLite into FuelTypeModel objects. It follows the
 * same steps as the frequency lookup but keeps ids as 32-bit integers.
 */
using QuickSizeBO;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Text;

namespace QuicksizeDAL
{
    public class FuelTypeDAO : BaseDAO
    {
        public FuelTypeDAO(string dbPath)
            : base(dbPath)
        {

        }

        public List<FuelTypeModel> GetFuelTypes()
        {
            _dataTable = new DataTable();
            _queryBuilder = new StringBuilder();
            _queryBuilder.AppendFormat("SELECT {0}.{1} AS '{0}_{1}',  ", FUEL_TYPE_TABLE, ID);
            _queryBuilder.AppendFormat("{0}.{1} AS '{0}_{1}' ", FUEL_TYPE_TABLE, NAME);
            _queryBuilder.AppendFormat("FROM {0} ", FUEL_TYPE_TABLE);

            // The using blocks dispose the connection and command once Fill has copied the rows
            // into the DataTable, so the mapping loop below works only on rows already in memory.
            using (_connexion = new SQLiteConnection(_user_connectionString))
            using (_command = new SQLiteCommand(_queryBuilder.ToString(), _connexion))
            {
                _dataAdapter = new SQLiteDataAdapter(_command);
                _dataAdapter.Fill(_dataTable);
            }

            // An empty table gives an empty list rather than null.
            List<FuelTypeModel> result = new List<FuelTypeModel>();
            foreach (DataRow row in _dataTable.Rows)
            {
                FuelTypeModel model = new FuelTypeModel();
                model.id = Convert.ToInt32(row["fuel_type_id"]);
                model.name = row["fuel_type_name"].ToString();
                result.Add(model);
            }
            return result;
        }
    }
}
