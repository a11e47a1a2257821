/*
 * Loads every unit category from the user SQLite database into a list of UnitCategoryModel
 * objects, one per row, in the order the query returns them.
 */
using System.Data.SQLite;
using QuickSizeBO;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

namespace QuicksizeDAL
{
public class UnitCategoryDAO : BaseDAO
    {
    public UnitCategoryDAO(string dbPath) : base(dbPath)
    {

    }

    /// <summary>
    /// [READ] Get the list of all UnitCategory on the Local SQLite DB
    /// </summary>
    /// <returns>List&lt;UnitCategoryModel&gt;</returns>
    public List<UnitCategoryModel> GetUnitCategories()
    {
        _dataTable = new DataTable();
        _queryBuilder = new StringBuilder();
        // Each column is aliased as table_column. The row reader below looks up the literal names
        // unit_category_id and unit_category_name, so the constants must produce exactly those
        // aliases.
        _queryBuilder.AppendFormat("SELECT {0}.{1} AS '{0}_{1}',  ", UNIT_CATEGORY_TABLE, ID);
        _queryBuilder.AppendFormat("{0}.{1} AS '{0}_{1}' ", UNIT_CATEGORY_TABLE, NAME);
        _queryBuilder.AppendFormat("FROM {0} ", UNIT_CATEGORY_TABLE);

        using (_connexion = new SQLiteConnection(_user_connectionString))
        using (_command = new SQLiteCommand(_queryBuilder.ToString(), _connexion))
        {
            _dataAdapter = new SQLiteDataAdapter(_command);
            _dataAdapter.Fill(_dataTable);
        }

        List<UnitCategoryModel> unitCategories = new List<UnitCategoryModel>();

        foreach (DataRow dr in _dataTable.Rows)
        {
            UnitCategoryModel ucm = new UnitCategoryModel
            {
                id = Convert.ToInt32(dr["unit_category_id"]),
                name = dr["unit_category_name"].ToString(),
            };

            unitCategories.Add(ucm);
        }

        // An empty table yields an empty list, never null.
        return unitCategories;
    }
}
}
