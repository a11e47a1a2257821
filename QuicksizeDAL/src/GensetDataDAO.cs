using System;
using System.IO;
using System.Data.SQLite;

namespace QuicksizeDAL
{
    /// <summary>
    /// Permet d'effectuer les différentes requêtes SQL dans la base de données de GENSET_DATA.
    /// </summary>
    public class GensetDataDAO : BaseDAO
    {
        #region Constantes

        /// <summary>
        /// Nom de la TABLE des CONTROLLEURS.
        /// </summary>
        public const string tab_CONTROL = "CONTROL";

        /// <summary>
        /// Nom de la TABLE des OPTIONS.
        /// </summary>
        public const string tab_OPTION = "OPTION";

        /// <summary>
        /// Nom de la TABLE des DETERMINE.
        /// </summary>
        public const string tab_DETERMINE = "DETERMINE";

        /// <summary>
        /// Nom de la TABLE des OPTIONS_GROUPS.
        /// </summary>
        public const string tab_OPTION_GROUP = "OPTION_GROUP";

        /// <summary>
        /// Nom de la TABLE des TEMPLATE_DOC.
        /// </summary>
        public const string tab_TEMPLATE_DOC = "TEMPLATE_DOC";

        /// <summary>
        /// Nom de la TABLE des VARIABLES.
        /// </summary>
        public const string tab_VARIABLE = "VARIABLE";

        /// <summary>
        /// Nom de la TABLE des GROUPED_BOOKMARK.
        /// </summary>
        public const string tab_GROUPED_BOOKMARK = "GROUPED_BOOKMARK";

        /// <summary>
        /// Nom de la TABLE des TRADUCTIONS.
        /// </summary>
        public const string tab_translation = "sys_translations";

        /// <summary>
        /// Nom de la TABLE des LANGUES.
        /// </summary>
        public const string tab_language = "sys_languageid";


        // Les colonnes


        /// <summary>
        /// Nom de la COLONNE ID_CONTROL dans la TABLE CONTROL.
        /// </summary>
        public const string col_ID_CONTROL = "ID_CONTROL";

        /// <summary>
        /// Nom de la COLONNE CONTROL_NAME dans la TABLE CONTROL.
        /// </summary>
        public const string col_CONTROL_NAME = "CONTROL_NAME";

        /// <summary>
        /// Nom de la COLONNE ID_OPTION dans la TABLE option.
        /// </summary>
        public const string col_ID_OPTION = "ID_OPTION";

        /// <summary>
        /// Nom de la COLONNE ID_TEMPLATE_DOC dans la TABLE OPTION.
        /// </summary>
        public const string col_ID_TEMPLATE_DOC = "ID_TEMPLATE_DOC";

        /// <summary>
        /// Nom de la COLONNE VALUE_CODE dans la TABLE OPTION.
        /// </summary>
        public const string col_VALUE_CODE = "VALUE_CODE";

        /// <summary>
        /// Nom de la COLONNE BOOKMARK dans la TABLE OPTION.
        /// </summary>
        public const string col_BOOKMARK = "BOOKMARK";

        /// <summary>
        /// Nom de la COLONNE BRIVETIA_CODE dans la TABLE OPTION.
        /// </summary>
        public const string col_BRIVETIA_CODE = "BRIVETIA_CODE";

        /// <summary>
        /// Nom de la COLONNE ID_OPTION_FATHER dans la TABLE OPTION_GROUP.
        /// </summary>
        public const string col_ID_OPTION_FATHER = "ID_OPTION_FATHER";

        /// <summary>
        /// Nom de la COLONNE ID_GROUPED_BOOKMARK dans la TABLE GROUPED_BOOKMARK.
        /// </summary>
        public const string col_ID_GROUPED_BOOKMARK = "ID_GROUPED_BOOKMARK";

        /// <summary>
        /// Nom de la COLONNE TEMPLATE_NAME dans la TABLE TEMPLATE_DOC.
        /// </summary>
        public const string col_TEMPLATE_NAME = "TEMPLATE_NAME";

        /// <summary>
        /// Nom de la COLONNE BOOKMARK_NAME dans la TABLE GROUPED_BOOKMARK.
        /// </summary>
        public const string col_BOOKMARK_NAME = "BOOKMARK_NAME";

        /// <summary>
        /// Nom de la COLONNE ID_VARIABLE dans la TABLE VARIABLE.
        /// </summary>
        public const string col_ID_VARIABLE = "ID_VARIABLE";

        /// <summary>
        /// Nom de la COLONNE VAR_NAME dans la TABLE VARIABLE.
        /// </summary>
        public const string col_VAR_NAME = "VAR_NAME";

        /// <summary>
        /// Nom de la COLONNE VAR_VALUE dans la TABLE VARIABLE.
        /// </summary>
        public const string col_VAR_VALUE = "VAR_VALUE";

        /// <summary>
        /// Nom de la COLONNE ID dans la TABLE TRADUCTION.
        /// </summary>
        public const string col_ID = "ID";

        /// <summary>
        /// Nom de la COLONNE LANGUAGEID dans la TABLE TRADUCTION.
        /// </summary>
        public const string col_LANGUAGEID = "LANGUAGEID";

        /// <summary>
        /// Nom de la COLONNE NAME dans la TABLE TRADUCTION.
        /// </summary>
        public const string col_NAME = "NAME";

        /// <summary>
        /// Nom de la COLONNE KEY dans la TABLE TRADUCTION.
        /// </summary>
        public const string col_KEY = "KEY";

        /// <summary>
        /// Nom de la COLONNE VALUE dans la TABLE TRADUCTION.
        /// </summary>
        public const string col_VALUE = "VALUE";

        /// <summary>
        /// Nom de la COLONNE POSSIBILITY dans la TABLE TRADUCTION.
        /// </summary>
        public const string col_POSSIBILITY = "POSSIBILITY";

        #endregion



        /// <summary>
        /// Directory holding the GENSET database file. It must be set before the first use of
        /// GensetDataConnexion, because the file path is built from it only once.
        /// </summary>
        public static string staticdbPath;

        public static string currentLanguage { get; set; }

        #region Constructeurs

        /// <summary>
        /// Initializes a new instance of the <see cref="GensetDataDAO"/> class.
        /// </summary>
        /// <param name="dbPath">The database path.</param>
        public GensetDataDAO(string dbPath)
            : base(dbPath)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GensetDataDAO"/> class.
        /// </summary>
        public GensetDataDAO()
            : base("")
        {
        }

        #endregion

        #region Propriétés

        /// <summary>
        /// One connection shared by every instance and by static members such as
        /// CONTROL.ControlList and GROUPED_BOOKMARK.getGroupedBookmarks. Nothing here closes or
        /// disposes it.
        /// </summary>
        private static SQLiteConnection _GensetDataConnexion;

        /// <summary>
        /// Permet d'obtenir une connexion en lecture avec la base de données de GENSET_DATA.
        /// </summary>
        public static SQLiteConnection GensetDataConnexion
        {
            get
            {
                // Created only once. Changing staticdbPath after the first access does not switch
                // databases.
                if (_GensetDataConnexion == null && staticdbPath != null)
                {
                    string dbPath = Path.Combine(staticdbPath, GENSET_DATABASE_NAME);
                    // Unlike the BaseDAO connection strings, this one does not set
                    // DateTimeFormat=Ticks, so dates here are read and written in the provider's
                    // default format.
                    _GensetDataConnexion = new SQLiteConnection(string.Format("data source={0};Version=3",
                        dbPath));
                }

                // If staticdbPath was still null on the first access, the field is still null here
                // and this line throws a NullReferenceException.
                if (_GensetDataConnexion.State != System.Data.ConnectionState.Open)
                {
                    try
                    {
                        // Reopened whenever it is not open, so a caller that closes the shared
                        // connection gets it back open on the next access.
                        _GensetDataConnexion.Open();
                    }
                    catch (Exception ex)
                    {
                        // Only the original exception's text is carried in the message. It is not
                        // attached as the inner exception, so its type is lost.
                        throw new Exception(string.Format("Echec de connexion à la base de données : {0}", ex.ToString()));
                    }
                }

                return _GensetDataConnexion;
            }
        }

        #endregion
    }
}
