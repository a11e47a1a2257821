/*
 * Loads translations from the SQLite database and caches them, one instance per language code and
 * group name. getTranslator looks in a static two-level dictionary keyed by language, then group.
 * Only on a miss does it run the private constructor, which reads every key/value pair for that
 * language and group through a parameterized query on the shared connection. Get then answers
 * lookups from memory.
 */
using QuickSizeBO;
using System.Collections.Generic;
using System.Text;
using System.Data.SQLite;

namespace QuicksizeDAL
{
    public class TranslationDAO : GensetDataDAO
    {
        Dictionary<string, string> trads;

        static Dictionary<string, Dictionary<string, TranslationDAO>> translations = new Dictionary<string, Dictionary<string, TranslationDAO>>();

        public static TranslationDAO getTranslator( string GroupName, string langue_Code)
        {
            // The inner dictionary for a new language is created first, so the group lookup below
            // can index it directly.
            if (!translations.ContainsKey(langue_Code ) )
            {
                translations.Add(langue_Code, new Dictionary<string, TranslationDAO>());
            }
            if (translations[langue_Code].ContainsKey(GroupName))
            {
                return translations[langue_Code][GroupName];

            }
            else
            {
                var traductions = new TranslationDAO(GroupName, langue_Code);
                translations[langue_Code].Add(GroupName, traductions);
                return traductions;
            }

        }

        private TranslationDAO(string GroupName, string langue_Code)
        {

            trads = new Dictionary<string, string>();
            _queryBuilder = new StringBuilder();
            object[] arg = { tab_translation, col_KEY, col_VALUE, tab_language, col_LANGUAGEID, col_ID, col_VALUE, col_NAME };
            _queryBuilder.AppendFormat("SELECT {0}.{1},{0}.{2} FROM {0} inner join {3} on {0}.{4} = {3}.{5} WHERE {3}.{6} = @langue_Code and {0}.{7} = @GroupName ", arg);
            _command = new SQLiteCommand(_queryBuilder.ToString(), GensetDataConnexion);
            _command.Parameters.AddWithValue("@langue_Code", langue_Code);
            _command.Parameters.AddWithValue("@GroupName", GroupName);
            using (_command)
            using (_dataReader = _command.ExecuteReader())
            if (_dataReader.HasRows)
            {
                while (_dataReader.Read())
                {
                    // A key repeated in the rows makes Add throw, so that translator is never
                    // cached.
                    trads.Add(_dataReader[col_KEY].ToString(), _dataReader[col_VALUE].ToString());
                }
            }
        }


        public string Get(string KEY)
        {
            // Null, empty and unknown keys come back unchanged, so a missing translation shows the
            // key itself.
            if (string.IsNullOrEmpty(KEY)) return KEY;
            if (trads.ContainsKey(KEY))
            {
                return trads[KEY];
            }
            return KEY;
        }

    }


}
