/*
 * Looks up and inserts rows of the model table by name, using the _connectionString connection
 * string. Each method opens a fresh connection per call and binds the name as a parameter, with
 * null replaced by an empty string. It then opens the connection through OpenConnection, which
 * logs open failures instead of throwing, so such a failure surfaces when the command executes.
 */
using System;
using System.Data.SQLite;
using System.Text;

using QuickSizeBO;


namespace QuicksizeDAL
{
    public class GeneratorModelDAO : GeneratorDAO
    {

        public GeneratorModelDAO(string dbPath) : base(dbPath) {}


        /// <summary>
        /// ExecuteScalar yields the id from the first matching row, or null when no row has that
        /// name, which is returned as an empty int?.
        /// </summary>
        public int? GetGeneratorModelId(string modelName)
        {
            try
            {
                _queryBuilder = new StringBuilder();
                _queryBuilder.AppendFormat("SELECT {0} FROM {1} WHERE {2} = @modelName ",
                                                    ID,
                                                    "model",
                                                    NAME);

                using (_connexion = new SQLiteConnection(_connectionString))
                {
                    using (_command = new SQLiteCommand(_queryBuilder.ToString(), _connexion))
                    {
                        _command.Parameters.AddWithValue("@modelName", modelName ?? string.Empty);
                        // OpenConnection closes the connection if it is not closed and reattaches
                        // _command to _connexion before opening, so it must run after the command
                        // has been created.
                        OpenConnection();
                        var modelId = _command.ExecuteScalar();
                        return (modelId == null ? default(Nullable<int>) : Convert.ToInt32(modelId));
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns true when at least one row was inserted; any exception reaches the caller.
        /// </summary>
        public bool InsertGeneratorModel(string modelName)
        {
            int rowInserted = 0;
            try
            {
                _queryBuilder = new StringBuilder();

                _queryBuilder.AppendFormat("INSERT INTO {0}({1}) VALUES (@modelName) ",
                                                "model"
                                                , NAME);

                using (_connexion = new SQLiteConnection(_connectionString))
                {
                    using (_command = new SQLiteCommand(_queryBuilder.ToString(), _connexion))
                    {
                        _command.Parameters.AddWithValue("@modelName", modelName ?? string.Empty);
                        OpenConnection();
                        rowInserted = _command.ExecuteNonQuery();
                    }
                }

                return rowInserted > 0;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


    }
}
