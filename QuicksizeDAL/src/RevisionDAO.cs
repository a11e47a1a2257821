/*
 * Stores a major and minor revision pair in the revision table of a SQLite database. GetRevision
 * reads the pair, InsertRevision adds a row and dropRev empties the table. Each call builds its
 * own connection and command in the _connexion, _command and query fields inherited from BaseDAO,
 * so calls on one instance overwrite that state. A null or empty connection string falls back to
 * the one taken at construction.
 */
using System.Data.SQLite;
using QuickSizeBO;
using System;
using System.Data;
using System.Text;

namespace QuicksizeDAL
{
public class RevisionDAO : BaseDAO
{
    private string _connectionString;

    public RevisionDAO(string dbPath) : base(dbPath)
    {
        _connectionString = _genset_connectionString;
    }

    /// <summary>
    /// Returns {major, minor}. With no rows the result stays {0, 0}, and with several rows the last
    /// one read wins. The adapter's Fill opens and closes the connection itself.
    /// </summary>
    public int[] GetRevision(string customCnxString = null)
    {
        if (string.IsNullOrEmpty(customCnxString))
            customCnxString = _connectionString;

        int major = 0;
        int minor = 0;

        _dataTable = new DataTable();
        StringBuilder sb = new StringBuilder();
        sb.AppendFormat("SELECT {0}, {1} FROM {2} ", MAJOR, MINOR, REVISION_TABLE);
        using (_connexion = new SQLiteConnection(customCnxString))
        using (_command = new SQLiteCommand(sb.ToString(), _connexion))
        {
            _dataAdapter = new SQLiteDataAdapter(_command);
            _dataAdapter.Fill(_dataTable);
        }

        foreach (DataRow dr in _dataTable.Rows)
        {
            major = Convert.ToInt32(dr[MAJOR]);
            minor = Convert.ToInt32(dr[MINOR]);
        }

        return new int[] { major, minor };
    }

    public void InsertRevision(string cnxString, int major, int minor)
    {
        if (string.IsNullOrEmpty(cnxString))
            cnxString = _connectionString;

        _queryBuilder = new StringBuilder();
        // Index 0 supplies the '?' placeholder twice, giving VALUES (?, ?) for the two columns.
        _queryBuilder.AppendFormat("INSERT INTO {1} ({2}, {3}) VALUES ({0}, {0}) ", '?', REVISION_TABLE, MAJOR, MINOR);

        using (_connexion = new SQLiteConnection(cnxString))
        using (_command = new SQLiteCommand(_queryBuilder.ToString(), _connexion))
        {
            _command.Parameters.AddWithValue(MAJOR, major);
            _command.Parameters.AddWithValue(MINOR, minor);
            try
            {
                _connexion.Open();
                _command.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                // The error is written to the console and rethrown unchanged to the caller.
                Console.WriteLine(e.Message);
                throw;
            }
        }
    }

    public void dropRev(string cnxString)
    {
        if (string.IsNullOrEmpty(cnxString))
            cnxString = _connectionString;

        _queryBuilder = new StringBuilder();
        // With no WHERE clause every revision row is removed, so running this before
        // InsertRevision leaves a single row for GetRevision to read.
        _queryBuilder.AppendFormat("DELETE FROM {0} ", REVISION_TABLE);

        using (_connexion = new SQLiteConnection(cnxString))
        using (_command = new SQLiteCommand(_queryBuilder.ToString(), _connexion))
        {
            try
            {
                _connexion.Open();
                _command.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                throw;
            }
        }
    }
}
}
