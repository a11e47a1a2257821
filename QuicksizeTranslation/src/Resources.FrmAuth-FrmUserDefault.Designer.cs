namespace QuicksizeTranslation {
    public partial class Resources {

        public static string FRM_AUTH_EMAIL_CONFIRM {
            get {
                return ResourceManager.GetString("FRM_AUTH_EMAIL_CONFIRM", resourceCulture);
            }
        }

        public static string FRM_AUTH_LOGIN_ACCOUNT_CREATED {
            get {
                return ResourceManager.GetString("FRM_AUTH_LOGIN_ACCOUNT_CREATED", resourceCulture);
            }
        }

        public static string FRM_AUTH_LOGIN_CREATE_LOCAL_ACCOUNT {
            get {
                return ResourceManager.GetString("FRM_AUTH_LOGIN_CREATE_LOCAL_ACCOUNT", resourceCulture);
            }
        }

        public static string FRM_AUTH_LOGIN_CREATE_ONLINE_ACCOUNT {
            get {
                return ResourceManager.GetString("FRM_AUTH_LOGIN_CREATE_ONLINE_ACCOUNT", resourceCulture);
            }
        }

        public static string FRM_AUTH_LOGIN_FORGOTTEN_PASSWORD {
            get {
                return ResourceManager.GetString("FRM_AUTH_LOGIN_FORGOTTEN_PASSWORD", resourceCulture);
            }
        }

        public static string FRM_AUTH_LOGIN_FORMAT {
            get {
                return ResourceManager.GetString("FRM_AUTH_LOGIN_FORMAT", resourceCulture);
            }
        }

        public static string FRM_AUTH_LOGIN_INCORRECT_LOGIN_FORMAT {
            get {
                return ResourceManager.GetString("FRM_AUTH_LOGIN_INCORRECT_LOGIN_FORMAT", resourceCulture);
            }
        }

        public static string FRM_AUTH_LOGIN_INCORRECT_PASSWORD {
            get {
                return ResourceManager.GetString("FRM_AUTH_LOGIN_INCORRECT_PASSWORD", resourceCulture);
            }
        }

        public static string FRM_AUTH_LOGIN_INCORRECT_PASSWORD_FORMAT {
            get {
                return ResourceManager.GetString("FRM_AUTH_LOGIN_INCORRECT_PASSWORD_FORMAT", resourceCulture);
            }
        }

        public static string FRM_AUTH_LOGIN_LOGIN {
            get {
                return ResourceManager.GetString("FRM_AUTH_LOGIN_LOGIN", resourceCulture);
            }
        }

        public static string FRM_AUTH_LOGIN_LOGIN_ERROR {
            get {
                return ResourceManager.GetString("FRM_AUTH_LOGIN_LOGIN_ERROR", resourceCulture);
            }
        }

        public static string FRM_AUTH_LOGIN_LOGIN_PASSWORD_ALREADY_EXISTS {
            get {
                return ResourceManager.GetString("FRM_AUTH_LOGIN_LOGIN_PASSWORD_ALREADY_EXISTS", resourceCulture);
            }
        }

        public static string FRM_AUTH_LOGIN_NEED_INTERNET {
            get {
                return ResourceManager.GetString("FRM_AUTH_LOGIN_NEED_INTERNET", resourceCulture);
            }
        }

        public static string FRM_AUTH_LOGIN_ONLINE_CONNECTION {
            get {
                return ResourceManager.GetString("FRM_AUTH_LOGIN_ONLINE_CONNECTION", resourceCulture);
            }
        }

        public static string FRM_AUTH_LOGIN_PASSWORD {
            get {
                return ResourceManager.GetString("FRM_AUTH_LOGIN_PASSWORD", resourceCulture);
            }
        }

        public static string FRM_AUTH_LOGIN_PASSWORD_RESET {
            get {
                return ResourceManager.GetString("FRM_AUTH_LOGIN_PASSWORD_RESET", resourceCulture);
            }
        }

        public static string FRM_AUTH_LOGIN_SYNCHRO_PROBLEM {
            get {
                return ResourceManager.GetString("FRM_AUTH_LOGIN_SYNCHRO_PROBLEM", resourceCulture);
            }
        }

        public static string FRM_AUTH_LOGIN_TITLE {
            get {
                return ResourceManager.GetString("FRM_AUTH_LOGIN_TITLE", resourceCulture);
            }
        }

        public static string FRM_AUTH_LOGIN_UNKNOWN_LOGIN {
            get {
                return ResourceManager.GetString("FRM_AUTH_LOGIN_UNKNOWN_LOGIN", resourceCulture);
            }
        }

        public static string FRM_AUTH_MAIL_FORMAT {
            get {
                return ResourceManager.GetString("FRM_AUTH_MAIL_FORMAT", resourceCulture);
            }
        }

        public static string FRM_AUTH_MAIL_NOT_FOUND {
            get {
                return ResourceManager.GetString("FRM_AUTH_MAIL_NOT_FOUND", resourceCulture);
            }
        }

        public static string FRM_AUTH_PASSWORD_FORMAT {
            get {
                return ResourceManager.GetString("FRM_AUTH_PASSWORD_FORMAT", resourceCulture);
            }
        }

        public static string FRM_AUTH_TOKEN {
            get {
                return ResourceManager.GetString("FRM_AUTH_TOKEN", resourceCulture);
            }
        }

        public static string FRM_COULEUR_APP_ANNULER {
            get {
                return ResourceManager.GetString("FRM_COULEUR_APP_ANNULER", resourceCulture);
            }
        }

        public static string FRM_COULEUR_APP_NOM_PAGE {
            get {
                return ResourceManager.GetString("FRM_COULEUR_APP_NOM_PAGE", resourceCulture);
            }
        }

        public static string FRM_COULEUR_APP_VALIDER {
            get {
                return ResourceManager.GetString("FRM_COULEUR_APP_VALIDER", resourceCulture);
            }
        }

        public static string FRM_INDEX_OLD_VERSION {
            get {
                return ResourceManager.GetString("FRM_INDEX_OLD_VERSION", resourceCulture);
            }
        }

        public static string FRM_PROJECT_DELETE_WEB_CONFIRM {
            get {
                return ResourceManager.GetString("FRM_PROJECT_DELETE_WEB_CONFIRM", resourceCulture);
            }
        }

        public static string FRM_PROJECT_DOWNLOAD {
            get {
                return ResourceManager.GetString("FRM_PROJECT_DOWNLOAD", resourceCulture);
            }
        }

        public static string FRM_PROJECT_EDIT_PROJECT_SETTINGS {
            get {
                return ResourceManager.GetString("FRM_PROJECT_EDIT_PROJECT_SETTINGS", resourceCulture);
            }
        }

        public static string FRM_PROJECT_ERROR {
            get {
                return ResourceManager.GetString("FRM_PROJECT_ERROR", resourceCulture);
            }
        }

        public static string FRM_PROJECT_GUID {
            get {
                return ResourceManager.GetString("FRM_PROJECT_GUID", resourceCulture);
            }
        }

        public static string FRM_PROJECT_NEW_NO_NAME {
            get {
                return ResourceManager.GetString("FRM_PROJECT_NEW_NO_NAME", resourceCulture);
            }
        }

        public static string FRM_PROJECT_NEW_NO_NAME_TITLE {
            get {
                return ResourceManager.GetString("FRM_PROJECT_NEW_NO_NAME_TITLE", resourceCulture);
            }
        }

        public static string FRM_PROJECT_NOT_ACTIVATED_ACCOUNT {
            get {
                return ResourceManager.GetString("FRM_PROJECT_NOT_ACTIVATED_ACCOUNT", resourceCulture);
            }
        }

        public static string FRM_PROJECT_OPEN_PROJECT {
            get {
                return ResourceManager.GetString("FRM_PROJECT_OPEN_PROJECT", resourceCulture);
            }
        }

        public static string FRM_PROJECT_SENDER {
            get {
                return ResourceManager.GetString("FRM_PROJECT_SENDER", resourceCulture);
            }
        }

        public static string FRM_PROJECT_SHORTCUT_DELETE {
            get {
                return ResourceManager.GetString("FRM_PROJECT_SHORTCUT_DELETE", resourceCulture);
            }
        }

        public static string FRM_PROJECT_UPLOAD_CONFIRM {
            get {
                return ResourceManager.GetString("FRM_PROJECT_UPLOAD_CONFIRM", resourceCulture);
            }
        }

        public static string FRM_PROJECT_UPLOAD_DATE {
            get {
                return ResourceManager.GetString("FRM_PROJECT_UPLOAD_DATE", resourceCulture);
            }
        }

        public static string FRM_PROJECT_UPLOADED {
            get {
                return ResourceManager.GetString("FRM_PROJECT_UPLOADED", resourceCulture);
            }
        }

        public static string FRM_PROJECTS_CLOSE_TOOLTIP {
            get {
                return ResourceManager.GetString("FRM_PROJECTS_CLOSE_TOOLTIP", resourceCulture);
            }
        }

        public static string FRM_PROJECTS_DOWNLOAD {
            get {
                return ResourceManager.GetString("FRM_PROJECTS_DOWNLOAD", resourceCulture);
            }
        }

        public static string FRM_PROJECTS_DOWNLOAD_ERROR {
            get {
                return ResourceManager.GetString("FRM_PROJECTS_DOWNLOAD_ERROR", resourceCulture);
            }
        }

        public static string FRM_PROJECTS_DOWNLOAD_TOOLTIP {
            get {
                return ResourceManager.GetString("FRM_PROJECTS_DOWNLOAD_TOOLTIP", resourceCulture);
            }
        }

        public static string FRM_PROJECTS_EDIT_CURRENT {
            get {
                return ResourceManager.GetString("FRM_PROJECTS_EDIT_CURRENT", resourceCulture);
            }
        }

        public static string FRM_PROJECTS_EMAIL_INFO {
            get {
                return ResourceManager.GetString("FRM_PROJECTS_EMAIL_INFO", resourceCulture);
            }
        }

        public static string FRM_PROJECTS_EMAIL_NOT_EXISTS {
            get {
                return ResourceManager.GetString("FRM_PROJECTS_EMAIL_NOT_EXISTS", resourceCulture);
            }
        }

        public static string FRM_PROJECTS_MOST_RECENT_USED_PROJECTS {
            get {
                return ResourceManager.GetString("FRM_PROJECTS_MOST_RECENT_USED_PROJECTS", resourceCulture);
            }
        }

        public static string FRM_PROJECTS_MOST_RECENT_USED_PROJECTS_MOBILE {
            get {
                return ResourceManager.GetString("FRM_PROJECTS_MOST_RECENT_USED_PROJECTS_MOBILE", resourceCulture);
            }
        }

        public static string FRM_PROJECTS_NEW_ADDRESS {
            get {
                return ResourceManager.GetString("FRM_PROJECTS_NEW_ADDRESS", resourceCulture);
            }
        }

        public static string FRM_PROJECTS_NEW_CITY {
            get {
                return ResourceManager.GetString("FRM_PROJECTS_NEW_CITY", resourceCulture);
            }
        }

        public static string FRM_PROJECTS_NEW_COMMENT_DESCRIPTION {
            get {
                return ResourceManager.GetString("FRM_PROJECTS_NEW_COMMENT_DESCRIPTION", resourceCulture);
            }
        }

        public static string FRM_PROJECTS_NEW_CUSTOMER_CONTACT {
            get {
                return ResourceManager.GetString("FRM_PROJECTS_NEW_CUSTOMER_CONTACT", resourceCulture);
            }
        }

        public static string FRM_PROJECTS_NEW_CUSTOMER_NAME {
            get {
                return ResourceManager.GetString("FRM_PROJECTS_NEW_CUSTOMER_NAME", resourceCulture);
            }
        }

        public static string FRM_PROJECTS_NEW_LAST_UPDATE {
            get {
                return ResourceManager.GetString("FRM_PROJECTS_NEW_LAST_UPDATE", resourceCulture);
            }
        }

        public static string FRM_PROJECTS_NEW_NEW_PROJECT {
            get {
                return ResourceManager.GetString("FRM_PROJECTS_NEW_NEW_PROJECT", resourceCulture);
            }
        }

        public static string FRM_PROJECTS_NEW_PROJECT_INFO {
            get {
                return ResourceManager.GetString("FRM_PROJECTS_NEW_PROJECT_INFO", resourceCulture);
            }
        }

        public static string FRM_PROJECTS_NEW_PROJECT_NAME {
            get {
                return ResourceManager.GetString("FRM_PROJECTS_NEW_PROJECT_NAME", resourceCulture);
            }
        }

        public static string FRM_PROJECTS_NEW_RESET {
            get {
                return ResourceManager.GetString("FRM_PROJECTS_NEW_RESET", resourceCulture);
            }
        }

        public static string FRM_PROJECTS_NEW_START_DATE {
            get {
                return ResourceManager.GetString("FRM_PROJECTS_NEW_START_DATE", resourceCulture);
            }
        }

        public static string FRM_PROJECTS_NEW_STATE {
            get {
                return ResourceManager.GetString("FRM_PROJECTS_NEW_STATE", resourceCulture);
            }
        }

        public static string FRM_PROJECTS_NEW_SUBMIT {
            get {
                return ResourceManager.GetString("FRM_PROJECTS_NEW_SUBMIT", resourceCulture);
            }
        }

        public static string FRM_PROJECTS_NEW_USER_NAME {
            get {
                return ResourceManager.GetString("FRM_PROJECTS_NEW_USER_NAME", resourceCulture);
            }
        }

        public static string FRM_PROJECTS_NEW_WEB_ID_PROJECT {
            get {
                return ResourceManager.GetString("FRM_PROJECTS_NEW_WEB_ID_PROJECT", resourceCulture);
            }
        }

        public static string FRM_PROJECTS_NEW_ZIP {
            get {
                return ResourceManager.GetString("FRM_PROJECTS_NEW_ZIP", resourceCulture);
            }
        }

        public static string FRM_PROJECTS_OPEN_PROJECT {
            get {
                return ResourceManager.GetString("FRM_PROJECTS_OPEN_PROJECT", resourceCulture);
            }
        }

        public static string FRM_PROJECTS_SAVE {
            get {
                return ResourceManager.GetString("FRM_PROJECTS_SAVE", resourceCulture);
            }
        }

        public static string FRM_PROJECTS_SAVE_TOOLTIP {
            get {
                return ResourceManager.GetString("FRM_PROJECTS_SAVE_TOOLTIP", resourceCulture);
            }
        }

        public static string FRM_PROJECTS_SAVE_UNDER {
            get {
                return ResourceManager.GetString("FRM_PROJECTS_SAVE_UNDER", resourceCulture);
            }
        }

        public static string FRM_PROJECTS_SEND_KO {
            get {
                return ResourceManager.GetString("FRM_PROJECTS_SEND_KO", resourceCulture);
            }
        }

        public static string FRM_PROJECTS_SEND_OK {
            get {
                return ResourceManager.GetString("FRM_PROJECTS_SEND_OK", resourceCulture);
            }
        }

        public static string FRM_PROJECTS_SEND_OK_MOBILE {
            get {
                return ResourceManager.GetString("FRM_PROJECTS_SEND_OK_MOBILE", resourceCulture);
            }
        }

        public static string FRM_PROJECTS_SEND_PROJECT {
            get {
                return ResourceManager.GetString("FRM_PROJECTS_SEND_PROJECT", resourceCulture);
            }
        }

        public static string FRM_PROJECTS_SEND_PROJECT_TOOLTIP {
            get {
                return ResourceManager.GetString("FRM_PROJECTS_SEND_PROJECT_TOOLTIP", resourceCulture);
            }
        }

        public static string FRM_PROJECTS_START_NEW_PROJECT {
            get {
                return ResourceManager.GetString("FRM_PROJECTS_START_NEW_PROJECT", resourceCulture);
            }
        }

        public static string FRM_PROJECTS_UPLOAD {
            get {
                return ResourceManager.GetString("FRM_PROJECTS_UPLOAD", resourceCulture);
            }
        }

        public static string FRM_PROJECTS_UPLOAD_TOOLTIP {
            get {
                return ResourceManager.GetString("FRM_PROJECTS_UPLOAD_TOOLTIP", resourceCulture);
            }
        }

        public static string FRM_SELECT_GENSET_CALCULATION {
            get {
                return ResourceManager.GetString("FRM_SELECT_GENSET_CALCULATION", resourceCulture);
            }
        }

        public static string FRM_SELECT_GENSET_IN_STEP {
            get {
                return ResourceManager.GetString("FRM_SELECT_GENSET_IN_STEP", resourceCulture);
            }
        }

        public static string FRM_SELECT_GENSET_LOAD_REQUIREMENTS {
            get {
                return ResourceManager.GetString("FRM_SELECT_GENSET_LOAD_REQUIREMENTS", resourceCulture);
            }
        }

        public static string FRM_SELECT_GENSET_PERFORMANCE {
            get {
                return ResourceManager.GetString("FRM_SELECT_GENSET_PERFORMANCE", resourceCulture);
            }
        }

        public static string FRM_SELECT_GENSET_REPORT {
            get {
                return ResourceManager.GetString("FRM_SELECT_GENSET_REPORT", resourceCulture);
            }
        }

        public static string FRM_SELECT_OTHER_GENSET_SELECT_GENSET {
            get {
                return ResourceManager.GetString("FRM_SELECT_OTHER_GENSET_SELECT_GENSET", resourceCulture);
            }
        }

        public static string FRM_SELECT_OTHER_GENSET_SETTINGS {
            get {
                return ResourceManager.GetString("FRM_SELECT_OTHER_GENSET_SETTINGS", resourceCulture);
            }
        }

        public static string FRM_SELECT_OTHER_GENSET_UPDATE {
            get {
                return ResourceManager.GetString("FRM_SELECT_OTHER_GENSET_UPDATE", resourceCulture);
            }
        }

        public static string FRM_TOOLS_ROOMSIZINGCALC_CABLE_TRENCH_FROM_FRONT_OF_GENSET {
            get {
                return ResourceManager.GetString("FRM_TOOLS_ROOMSIZINGCALC_CABLE_TRENCH_FROM_FRONT_OF_GENSET", resourceCulture);
            }
        }

        public static string FRM_TOOLS_ROOMSIZINGCALC_CABLE_TRENCH_FROM_GENSET_CENTERLINE {
            get {
                return ResourceManager.GetString("FRM_TOOLS_ROOMSIZINGCALC_CABLE_TRENCH_FROM_GENSET_CENTERLINE", resourceCulture);
            }
        }

        public static string FRM_TOOLS_ROOMSIZINGCALC_CABLE_TRENCH_WIDTH {
            get {
                return ResourceManager.GetString("FRM_TOOLS_ROOMSIZINGCALC_CABLE_TRENCH_WIDTH", resourceCulture);
            }
        }

        public static string FRM_TOOLS_ROOMSIZINGCALC_EXHAUST_HEIGHT {
            get {
                return ResourceManager.GetString("FRM_TOOLS_ROOMSIZINGCALC_EXHAUST_HEIGHT", resourceCulture);
            }
        }

        public static string FRM_TOOLS_ROOMSIZINGCALC_GENERATOR_SETBACK_FROM_WALL {
            get {
                return ResourceManager.GetString("FRM_TOOLS_ROOMSIZINGCALC_GENERATOR_SETBACK_FROM_WALL", resourceCulture);
            }
        }

        public static string FRM_TOOLS_ROOMSIZINGCALC_GENSET_CENTERLINE_OFFSET {
            get {
                return ResourceManager.GetString("FRM_TOOLS_ROOMSIZINGCALC_GENSET_CENTERLINE_OFFSET", resourceCulture);
            }
        }

        public static string FRM_TOOLS_ROOMSIZINGCALC_INLET_LOUVER_HEIGHT {
            get {
                return ResourceManager.GetString("FRM_TOOLS_ROOMSIZINGCALC_INLET_LOUVER_HEIGHT", resourceCulture);
            }
        }

        public static string FRM_TOOLS_ROOMSIZINGCALC_INLET_LOUVER_WIDTH {
            get {
                return ResourceManager.GetString("FRM_TOOLS_ROOMSIZINGCALC_INLET_LOUVER_WIDTH", resourceCulture);
            }
        }

        public static string FRM_TOOLS_ROOMSIZINGCALC_OUTLET_LOUVER_ABOVE_GRADE {
            get {
                return ResourceManager.GetString("FRM_TOOLS_ROOMSIZINGCALC_OUTLET_LOUVER_ABOVE_GRADE", resourceCulture);
            }
        }

        public static string FRM_TOOLS_ROOMSIZINGCALC_OUTLET_LOUVER_HEIGHT {
            get {
                return ResourceManager.GetString("FRM_TOOLS_ROOMSIZINGCALC_OUTLET_LOUVER_HEIGHT", resourceCulture);
            }
        }

        public static string FRM_TOOLS_ROOMSIZINGCALC_OUTLET_LOUVER_WIDTH {
            get {
                return ResourceManager.GetString("FRM_TOOLS_ROOMSIZINGCALC_OUTLET_LOUVER_WIDTH", resourceCulture);
            }
        }

        public static string FRM_TOOLS_ROOMSIZINGCALC_ROOM_HEIGHT {
            get {
                return ResourceManager.GetString("FRM_TOOLS_ROOMSIZINGCALC_ROOM_HEIGHT", resourceCulture);
            }
        }

        public static string FRM_TOOLS_ROOMSIZINGCALC_ROOM_LENGTH {
            get {
                return ResourceManager.GetString("FRM_TOOLS_ROOMSIZINGCALC_ROOM_LENGTH", resourceCulture);
            }
        }

        public static string FRM_TOOLS_ROOMSIZINGCALC_ROOM_WIDTH {
            get {
                return ResourceManager.GetString("FRM_TOOLS_ROOMSIZINGCALC_ROOM_WIDTH", resourceCulture);
            }
        }

        public static string FRM_USER_DEFAULTS_ACCOUNT_ACTIVATED {
            get {
                return ResourceManager.GetString("FRM_USER_DEFAULTS_ACCOUNT_ACTIVATED", resourceCulture);
            }
        }

        public static string FRM_USER_DEFAULTS_ACCOUNT_NOT_ACTIVATED {
            get {
                return ResourceManager.GetString("FRM_USER_DEFAULTS_ACCOUNT_NOT_ACTIVATED", resourceCulture);
            }
        }

        public static string FRM_USER_DEFAULTS_BROWSE {
            get {
                return ResourceManager.GetString("FRM_USER_DEFAULTS_BROWSE", resourceCulture);
            }
        }

        public static string FRM_USER_DEFAULTS_PATH {
            get {
                return ResourceManager.GetString("FRM_USER_DEFAULTS_PATH", resourceCulture);
            }
        }

        public static string FRM_USER_DEFAULTS_SEND_BACK_MAIL_ACTIVATION {
            get {
                return ResourceManager.GetString("FRM_USER_DEFAULTS_SEND_BACK_MAIL_ACTIVATION", resourceCulture);
            }
        }

        public static string FRM_USER_MAIL_SENT {
            get {
                return ResourceManager.GetString("FRM_USER_MAIL_SENT", resourceCulture);
            }
        }

        public static string FRM_USER_PASSWORD_CHANGED {
            get {
                return ResourceManager.GetString("FRM_USER_PASSWORD_CHANGED", resourceCulture);
            }
        }

        public static string FRM_USERDEFAULT_ELC_ALT_TEMP_RISE {
            get {
                return ResourceManager.GetString("FRM_USERDEFAULT_ELC_ALT_TEMP_RISE", resourceCulture);
            }
        }

        public static string FRM_USERDEFAULT_ELC_DUTY {
            get {
                return ResourceManager.GetString("FRM_USERDEFAULT_ELC_DUTY", resourceCulture);
            }
        }

        public static string FRM_USERDEFAULT_ELC_FREQUENCY {
            get {
                return ResourceManager.GetString("FRM_USERDEFAULT_ELC_FREQUENCY", resourceCulture);
            }
        }

        public static string FRM_USERDEFAULT_ELC_PHASE {
            get {
                return ResourceManager.GetString("FRM_USERDEFAULT_ELC_PHASE", resourceCulture);
            }
        }

        public static string FRM_USERDEFAULT_ELC_QTE_GENS {
            get {
                return ResourceManager.GetString("FRM_USERDEFAULT_ELC_QTE_GENS", resourceCulture);
            }
        }

        public static string FRM_USERDEFAULT_ELC_VOLTAGE {
            get {
                return ResourceManager.GetString("FRM_USERDEFAULT_ELC_VOLTAGE", resourceCulture);
            }
        }

        public static string FRM_USERDEFAULT_ELECTRICAL {
            get {
                return ResourceManager.GetString("FRM_USERDEFAULT_ELECTRICAL", resourceCulture);
            }
        }

        public static string FRM_USERDEFAULT_ENG_EMISSION_LEVEL {
            get {
                return ResourceManager.GetString("FRM_USERDEFAULT_ENG_EMISSION_LEVEL", resourceCulture);
            }
        }

        public static string FRM_USERDEFAULT_ENG_FUEL_TYPE {
            get {
                return ResourceManager.GetString("FRM_USERDEFAULT_ENG_FUEL_TYPE", resourceCulture);
            }
        }

        public static string FRM_USERDEFAULT_ENG_MAX_LOAD {
            get {
                return ResourceManager.GetString("FRM_USERDEFAULT_ENG_MAX_LOAD", resourceCulture);
            }
        }

        public static string FRM_USERDEFAULT_ENG_MIN_LOAD {
            get {
                return ResourceManager.GetString("FRM_USERDEFAULT_ENG_MIN_LOAD", resourceCulture);
            }
        }

        public static string FRM_USERDEFAULT_ENGINE {
            get {
                return ResourceManager.GetString("FRM_USERDEFAULT_ENGINE", resourceCulture);
            }
        }

        public static string FRM_USERDEFAULT_MIN_MAX_STRING_VALIDATION {
            get {
                return ResourceManager.GetString("FRM_USERDEFAULT_MIN_MAX_STRING_VALIDATION", resourceCulture);
            }
        }

        public static string FRM_USERDEFAULT_MIN_MAX_VALIDATION {
            get {
                return ResourceManager.GetString("FRM_USERDEFAULT_MIN_MAX_VALIDATION", resourceCulture);
            }
        }

        public static string FRM_USERDEFAULT_OTHER {
            get {
                return ResourceManager.GetString("FRM_USERDEFAULT_OTHER", resourceCulture);
            }
        }

        public static string FRM_USERDEFAULT_PASSWORD_ERROR {
            get {
                return ResourceManager.GetString("FRM_USERDEFAULT_PASSWORD_ERROR", resourceCulture);
            }
        }

        public static string FRM_USERDEFAULT_PFL_ADDRESS {
            get {
                return ResourceManager.GetString("FRM_USERDEFAULT_PFL_ADDRESS", resourceCulture);
            }
        }

        public static string FRM_USERDEFAULT_PFL_CITY {
            get {
                return ResourceManager.GetString("FRM_USERDEFAULT_PFL_CITY", resourceCulture);
            }
        }

        public static string FRM_USERDEFAULT_PFL_COMPANY_NAME {
            get {
                return ResourceManager.GetString("FRM_USERDEFAULT_PFL_COMPANY_NAME", resourceCulture);
            }
        }

        public static string FRM_USERDEFAULT_PFL_COUNTRY {
            get {
                return ResourceManager.GetString("FRM_USERDEFAULT_PFL_COUNTRY", resourceCulture);
            }
        }

        public static string FRM_USERDEFAULT_PFL_EMAIL {
            get {
                return ResourceManager.GetString("FRM_USERDEFAULT_PFL_EMAIL", resourceCulture);
            }
        }

        public static string FRM_USERDEFAULT_PFL_FIRST_NAME {
            get {
                return ResourceManager.GetString("FRM_USERDEFAULT_PFL_FIRST_NAME", resourceCulture);
            }
        }

        public static string FRM_USERDEFAULT_PFL_JOB_TITLE {
            get {
                return ResourceManager.GetString("FRM_USERDEFAULT_PFL_JOB_TITLE", resourceCulture);
            }
        }

        public static string FRM_USERDEFAULT_PFL_LANGUAGE {
            get {
                return ResourceManager.GetString("FRM_USERDEFAULT_PFL_LANGUAGE", resourceCulture);
            }
        }

        public static string FRM_USERDEFAULT_PFL_LAST_NAME {
            get {
                return ResourceManager.GetString("FRM_USERDEFAULT_PFL_LAST_NAME", resourceCulture);
            }
        }

        public static string FRM_USERDEFAULT_PFL_PHONE {
            get {
                return ResourceManager.GetString("FRM_USERDEFAULT_PFL_PHONE", resourceCulture);
            }
        }

        public static string FRM_USERDEFAULT_PFL_STATE {
            get {
                return ResourceManager.GetString("FRM_USERDEFAULT_PFL_STATE", resourceCulture);
            }
        }

        public static string FRM_USERDEFAULT_PFL_ZIP {
            get {
                return ResourceManager.GetString("FRM_USERDEFAULT_PFL_ZIP", resourceCulture);
            }
        }

        public static string FRM_USERDEFAULT_PROFILE {
            get {
                return ResourceManager.GetString("FRM_USERDEFAULT_PROFILE", resourceCulture);
            }
        }

        public static string FRM_USERDEFAULT_REQ_CE {
            get {
                return ResourceManager.GetString("FRM_USERDEFAULT_REQ_CE", resourceCulture);
            }
        }

        public static string FRM_USERDEFAULT_REQ_CM {
            get {
                return ResourceManager.GetString("FRM_USERDEFAULT_REQ_CM", resourceCulture);
            }
        }

        public static string FRM_USERDEFAULT_REQ_CSA {
            get {
                return ResourceManager.GetString("FRM_USERDEFAULT_REQ_CSA", resourceCulture);
            }
        }

        public static string FRM_USERDEFAULT_REQ_EAC {
            get {
                return ResourceManager.GetString("FRM_USERDEFAULT_REQ_EAC", resourceCulture);
            }
        }

        public static string FRM_USERDEFAULT_REQ_FREQUENCY_DIP {
            get {
                return ResourceManager.GetString("FRM_USERDEFAULT_REQ_FREQUENCY_DIP", resourceCulture);
            }
        }

        public static string FRM_USERDEFAULT_REQ_HARMONIC_DISTORSION {
            get {
                return ResourceManager.GetString("FRM_USERDEFAULT_REQ_HARMONIC_DISTORSION", resourceCulture);
            }
        }

        public static string FRM_USERDEFAULT_REQ_ISO8528 {
            get {
                return ResourceManager.GetString("FRM_USERDEFAULT_REQ_ISO8528", resourceCulture);
            }
        }

        public static string FRM_USERDEFAULT_REQ_NOT_REQUIRED {
            get {
                return ResourceManager.GetString("FRM_USERDEFAULT_REQ_NOT_REQUIRED", resourceCulture);
            }
        }

        public static string FRM_USERDEFAULT_REQ_REQUIRED {
            get {
                return ResourceManager.GetString("FRM_USERDEFAULT_REQ_REQUIRED", resourceCulture);
            }
        }

        public static string FRM_USERDEFAULT_REQ_REQUIRED_EMEA {
            get {
                return ResourceManager.GetString("FRM_USERDEFAULT_REQ_REQUIRED_EMEA", resourceCulture);
            }
        }

        public static string FRM_USERDEFAULT_REQ_ROHS {
            get {
                return ResourceManager.GetString("FRM_USERDEFAULT_REQ_ROHS", resourceCulture);
            }
        }

        public static string FRM_USERDEFAULT_REQ_SEISMIC {
            get {
                return ResourceManager.GetString("FRM_USERDEFAULT_REQ_SEISMIC", resourceCulture);
            }
        }

        public static string FRM_USERDEFAULT_REQ_UL_2200 {
            get {
                return ResourceManager.GetString("FRM_USERDEFAULT_REQ_UL_2200", resourceCulture);
            }
        }

        public static string FRM_USERDEFAULT_REQ_VOLTAGE_DIP {
            get {
                return ResourceManager.GetString("FRM_USERDEFAULT_REQ_VOLTAGE_DIP", resourceCulture);
            }
        }
    }
}
