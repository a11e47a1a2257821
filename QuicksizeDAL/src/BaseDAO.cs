using System;
using System.Text;

using System.Data;
using System.Data.SQLite;
using UnityEngine;
using QuickSizeBO;


namespace QuicksizeDAL
{
    public abstract partial class BaseDAO
    {

        protected StringBuilder _queryBuilder;
        protected int _rowAffected;
        protected string _genset_connectionString;
        protected string _user_connectionString;
        protected SQLiteConnection _connexion = new SQLiteConnection();
        protected DataTable _dataTable = new DataTable();
        protected SQLiteCommand _command;
        protected SQLiteDataAdapter _dataAdapter;
        protected SQLiteDataReader _dataReader;

        public const string ID = "id";
        public const string NAME = "name";
        public const string CREATED_DATE = "created_date";
        public const string MODIFIED_DATE = "modified_date";

        public const string COMPANY_ID = "company_id";
        public const string USER_ID = "user_id";
        public const string GENSET_ID = "genset_id";
        public const string PROJECT_ID = "project_id";
        public const string MODE_ID = "mode_id";
        public const string APPLICATION_ID = "application_id";
        public const string LOAD_ID = "load_id";
        public const string FREQUENCY_ID = "frequency_id";
        public const string METHODOLOGY_ID = "methodology_id";
        public const string NETWORK_TYPE_ID = "network_type_id";

        public const string COMPANY_TABLE = "company";
        public const string GENSET_TABLE = "genset";
        public const string GENSET_MODE_TABLE = "genset_mode";
        public const string GENSET_APPLICATION_TABLE = "genset_application";
        public const string USER_TABLE = "user";
        public const string PROJECT_TABLE = "project";
        public const string DISTRIBUTOR_TABLE = "distributor";
        public const string GEN_MODE_TABLE = "gen_mode";
        public const string PROJECT_MODE_LINK_TABLE = "project_mode_link";
        public const string PROJECT_MODE_STEP_TABLE = "project_mode_step";
        public const string PROJECT_MODE_STEP_LOAD_TABLE = "step_load";
        public const string FREQUENCY_TABLE = "frequency";
        public const string LOAD_AMBIENT_TEMP_TABLE = "load_ambient_temp";
        public const string METHODOLOGY_TABLE = "methodology";
        public const string NETWORK_TYPE_TABLE = "network_type";
        public const string SOCKET_PARAM_TABLE = "socket_param";
        public const string SOCKET_PORT_TABLE = "socket_port";

        public BaseDAO(string dbPath)
        {
            _genset_connectionString =
                "URI=file:" + dbPath + ";" +
                "DateTimeFormat=Ticks; Version=3";
            _user_connectionString = _genset_connectionString;
        }

        public BaseDAO(string dbPath, string extdbPath)
        {
            _genset_connectionString =
                "URI=file:" + dbPath + ";" +
                "DateTimeFormat=Ticks; Version=3";

            _user_connectionString =
                "URI=file:" + extdbPath + ";" +
                "DateTimeFormat=Ticks; Version=3";
        }

        public static string DateTimeToString(DateTime dTime)
        {
#if UNITY_STANDALONE_OSX && !UNITY_EDITOR_WIN
            var culture = System.Globalization.CultureInfo.CreateSpecificCulture("en-US");
#else
            var culture = System.Globalization.CultureInfo.CreateSpecificCulture("en-GB");
#endif
            var result = dTime.ToString(culture);
            
            return result;
        }

        public static string IntToMonthString(int number)
        {
            string s = "";
            switch (number)
            {
                case 0:
                    s = "Jan";
                    break;
                case 1:
                    s = "Feb";
                    break;
                case 2:
                    s = "Mar";
                    break;
                case 3:
                    s = "Apr";
                    break;
                case 4:
                    s = "May";
                    break;
                case 5:
                    s = "Jun";
                    break;
                case 6:
                    s = "Jul";
                    break;
                case 7:
                    s = "Aug";
                    break;
                case 8:
                    s = "Sep";
                    break;
                case 9:
                    s = "Oct";
                    break;
                case 10:
                    s = "Nov";
                    break;
                case 11:
                    s = "Dec";
                    break;
            }

            return s;
        }

        public void OpenConnection()
        {
            if (_connexion == null) return;

            if (_connexion.State != ConnectionState.Closed)
                _connexion.Close();

            if (_command != null)
                _command.Connection = _connexion;

            try
            {
                _connexion.Open();
            }
            catch (Exception ex)
            {
                UnityEngine.Debug.Log("hm!!!! " + ex.Message);
            }
        }


        protected string GenerateParameterString (int placeholderKind, int length)
        {
            string result = "";
            for (int i = 0; i < length; i++)
            {
                if (placeholderKind == 1)
                {
                    result = result + "{" + (i + 1) + "} ";
                }
                else
                {
                    result = result + "? ";
                }

                if (i < (length-1))
                {
                    result = result + ", ";
                }
            }
            return result;
        }


        protected string FormatDate(DateTime dataTime) {
            string result = "";
            int hour = dataTime.Hour;
            if (hour >= 12) {
                result = "after " + (hour==12?12:(hour - 12)) + " PM";
            }
            else {
                result = "around " + hour + " AM";
            }
            result = DateTimeMonthToText(dataTime) + " " + result;
            return result;
        }


        protected string DateTimeMonthToText(DateTime dateTime) {
            string result = "";
            switch (dateTime.Month) {
                case 1:
                    result = "January";
                    break;
                case 2:
                    result = "February";
                    break;
                case 3:
                    result = "March";
                    break;
                case 4:
                    result = "April";
                    break;
                case 5:
                    result = "May";
                    break;
                case 6:
                    result = "June";
                    break;
                case 7:
                    result = "July";
                    break;
                case 8:
                    result = "August";
                    break;
                case 9:
                    result = "September";
                    break;
                case 10:
                    result = "October";
                    break;
                case 11:
                    result = "November";
                    break;
                case 12:
                    result = "December";
                    break;
            }
            result = result + " " + dateTime.Day;
            return result;
        }

    }
}
