/*
 * Reads languages from the SQLite table named by LANGUAGE_TABLE, either all of them or the one
 * matching a two-letter code. Both methods build a SELECT with table_column aliases in the
 * inherited _queryBuilder and fill the inherited _dataTable through a data adapter inside a using
 * block. They then map the rows to LanguageModel by those aliases. Both methods list the same four
 * columns, so a change to one column list needs the same change in the other.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Text;
using QuickSizeBO;

namespace QuicksizeDAL
{
    public class LanguageDAO : BaseDAO
    {
        public LanguageDAO(string dbPath) : base(dbPath) { }

        public List<LanguageModel> GetLanguages()
        {
            _dataTable = new DataTable();
            _queryBuilder = new StringBuilder();


            _queryBuilder.AppendFormat("SELECT {0}.{1} AS '{0}_{1}',  ", LANGUAGE_TABLE, ID);

            _queryBuilder.AppendFormat("{0}.{1} AS '{0}_{1}',  ", LANGUAGE_TABLE, NAME);

            _queryBuilder.AppendFormat("{0}.{1} AS '{0}_{1}',  ", LANGUAGE_TABLE, IS0_2_LETTERS);

            _queryBuilder.AppendFormat("{0}.{1} AS '{0}_{1}'  ", LANGUAGE_TABLE, IS0_3_LETTERS);

            _queryBuilder.AppendFormat("FROM {0} ", LANGUAGE_TABLE);




            using (_connexion = new SQLiteConnection(_user_connectionString))
            using (_command = new SQLiteCommand(_queryBuilder.ToString(), _connexion))
            {
                _dataAdapter = new SQLiteDataAdapter(_command);

                _dataAdapter.Fill(_dataTable);
            }

            List<LanguageModel> models = new List<LanguageModel>();

            foreach (DataRow row in _dataTable.Rows)
            {
                var model = new LanguageModel()
                {
                    id = Convert.ToInt16(row[LANGUAGE_TABLE + '_' + ID]),
                    name = row[LANGUAGE_TABLE + '_' + NAME].ToString(),
                    iso_two_letters = row[LANGUAGE_TABLE + '_' + IS0_2_LETTERS].ToString(),
                    iso_three_letters = row[LANGUAGE_TABLE + '_' + IS0_3_LETTERS].ToString()
                };

                models.Add(model);
            }

            return models;
        }

        public LanguageModel GetLanguage(string iso_two_letters)
        {
            _dataTable = new DataTable();


            _queryBuilder = new StringBuilder();
            _queryBuilder.AppendFormat("SELECT {0}.{1} AS '{0}_{1}',  ", LANGUAGE_TABLE, ID);

            _queryBuilder.AppendFormat("{0}.{1} AS '{0}_{1}',  ", LANGUAGE_TABLE, NAME);

            _queryBuilder.AppendFormat("{0}.{1} AS '{0}_{1}',  ", LANGUAGE_TABLE, IS0_2_LETTERS);

            _queryBuilder.AppendFormat("{0}.{1} AS '{0}_{1}'  ", LANGUAGE_TABLE, IS0_3_LETTERS);

            _queryBuilder.AppendFormat("FROM {0} ", LANGUAGE_TABLE);

            // The code is bound through the ? placeholder rather than written into the SQL. Unless
            // the value holds % or _, SQLite's LIKE acts as an equality test that ignores ASCII
            // case, so "en" also matches "EN".
            _queryBuilder.AppendFormat("WHERE {0}.{1} LIKE {2}", LANGUAGE_TABLE, IS0_2_LETTERS, '?');


            using (_connexion = new SQLiteConnection(_user_connectionString))
            using (_command = new SQLiteCommand(_queryBuilder.ToString(), _connexion))
            {
                #region insert value
                _command.Parameters.AddWithValue(IS0_2_LETTERS, iso_two_letters);
                #endregion

                _dataAdapter = new SQLiteDataAdapter(_command);

                _dataAdapter.Fill(_dataTable);
            }

            // When no row matches, this newly constructed model is returned rather than null, so a
            // null check cannot detect a miss.
            LanguageModel model = new LanguageModel();

            // If several rows match, each row overwrites the previous values, so the last row read
            // wins.
            foreach (DataRow row in _dataTable.Rows)
            {
                model.id = Convert.ToInt16(row[LANGUAGE_TABLE + '_' + ID]);
                model.name = row[LANGUAGE_TABLE + '_' + NAME].ToString();
                model.iso_two_letters = row[LANGUAGE_TABLE + '_' + IS0_2_LETTERS].ToString();
                model.iso_three_letters = row[LANGUAGE_TABLE + '_' + IS0_3_LETTERS].ToString();
            }

            return model;
        }


    }
}
