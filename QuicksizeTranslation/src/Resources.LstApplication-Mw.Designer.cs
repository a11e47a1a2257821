namespace QuicksizeTranslation {
    
    
    public partial class Resources {
        
        public static string LST_APPLICATION_LIVESTOCK_FARMS {
            get {
                return ResourceManager.GetString("LST_APPLICATION_LIVESTOCK_FARMS", resourceCulture);
            }
        }
        
        public static string LST_APPLICATION_LOCAL_GOVERNMENT {
            get {
                return ResourceManager.GetString("LST_APPLICATION_LOCAL_GOVERNMENT", resourceCulture);
            }
        }
        
        public static string LST_APPLICATION_MANUFACTURING {
            get {
                return ResourceManager.GetString("LST_APPLICATION_MANUFACTURING", resourceCulture);
            }
        }
        
        public static string LST_APPLICATION_MARINE {
            get {
                return ResourceManager.GetString("LST_APPLICATION_MARINE", resourceCulture);
            }
        }
        
        public static string LST_APPLICATION_MILITARY {
            get {
                return ResourceManager.GetString("LST_APPLICATION_MILITARY", resourceCulture);
            }
        }
        
        public static string LST_APPLICATION_MINI_MART_GAS_STATION {
            get {
                return ResourceManager.GetString("LST_APPLICATION_MINI_MART_GAS_STATION", resourceCulture);
            }
        }
        
        public static string LST_APPLICATION_MINING {
            get {
                return ResourceManager.GetString("LST_APPLICATION_MINING", resourceCulture);
            }
        }
        
        public static string LST_APPLICATION_MULTI_FAMILY {
            get {
                return ResourceManager.GetString("LST_APPLICATION_MULTI_FAMILY", resourceCulture);
            }
        }
        
        public static string LST_APPLICATION_NURSING_HOME_ASSISTED_LIVING {
            get {
                return ResourceManager.GetString("LST_APPLICATION_NURSING_HOME_ASSISTED_LIVING", resourceCulture);
            }
        }
        
        public static string LST_APPLICATION_OFFICES {
            get {
                return ResourceManager.GetString("LST_APPLICATION_OFFICES", resourceCulture);
            }
        }
        
        public static string LST_APPLICATION_OIL_GAS {
            get {
                return ResourceManager.GetString("LST_APPLICATION_OIL_GAS", resourceCulture);
            }
        }
        
        public static string LST_APPLICATION_OTHER {
            get {
                return ResourceManager.GetString("LST_APPLICATION_OTHER", resourceCulture);
            }
        }
        
        public static string LST_APPLICATION_POLICE_STATIONS {
            get {
                return ResourceManager.GetString("LST_APPLICATION_POLICE_STATIONS", resourceCulture);
            }
        }
        
        public static string LST_APPLICATION_RESTAURANTS {
            get {
                return ResourceManager.GetString("LST_APPLICATION_RESTAURANTS", resourceCulture);
            }
        }
        
        public static string LST_APPLICATION_SCHOOLS {
            get {
                return ResourceManager.GetString("LST_APPLICATION_SCHOOLS", resourceCulture);
            }
        }
        
        public static string LST_APPLICATION_STORES {
            get {
                return ResourceManager.GetString("LST_APPLICATION_STORES", resourceCulture);
            }
        }
        
        public static string LST_APPLICATION_TELECOMMUNICATIONS {
            get {
                return ResourceManager.GetString("LST_APPLICATION_TELECOMMUNICATIONS", resourceCulture);
            }
        }
        
        public static string LST_APPLICATION_TOWABLE {
            get {
                return ResourceManager.GetString("LST_APPLICATION_TOWABLE", resourceCulture);
            }
        }
        
        public static string LST_APPLICATION_TRANSPORTATION {
            get {
                return ResourceManager.GetString("LST_APPLICATION_TRANSPORTATION", resourceCulture);
            }
        }
        
        public static string LST_APPLICATION_US_GOVT_PROJECTS {
            get {
                return ResourceManager.GetString("LST_APPLICATION_US_GOVT_PROJECTS", resourceCulture);
            }
        }
        
        public static string LST_APPLICATION_UTILITIES {
            get {
                return ResourceManager.GetString("LST_APPLICATION_UTILITIES", resourceCulture);
            }
        }
        
        public static string LST_BATTERY_RECTIFIER_6_PULSE_SCR_TYPE {
            get {
                return ResourceManager.GetString("LST_BATTERY_RECTIFIER_6_PULSE_SCR_TYPE", resourceCulture);
            }
        }
        
        public static string LST_BATTERY_RECTIFIER_FERRO_RESONANT {
            get {
                return ResourceManager.GetString("LST_BATTERY_RECTIFIER_FERRO_RESONANT", resourceCulture);
            }
        }
        
        public static string LST_BATTERY_RECTIFIER_SCR_TYPE {
            get {
                return ResourceManager.GetString("LST_BATTERY_RECTIFIER_SCR_TYPE", resourceCulture);
            }
        }
        
        public static string LST_BATTERY_TYPES_INDUSTRIAL {
            get {
                return ResourceManager.GetString("LST_BATTERY_TYPES_INDUSTRIAL", resourceCulture);
            }
        }
        
        public static string LST_BATTERY_TYPES_RESIDENTIAL {
            get {
                return ResourceManager.GetString("LST_BATTERY_TYPES_RESIDENTIAL", resourceCulture);
            }
        }
        
        public static string LST_BATTERY_TYPES_TELECOM {
            get {
                return ResourceManager.GetString("LST_BATTERY_TYPES_TELECOM", resourceCulture);
            }
        }
        
        public static string LST_BU_Government {
            get {
                return ResourceManager.GetString("LST_BU_Government", resourceCulture);
            }
        }
        
        public static string LST_BU_Industrial {
            get {
                return ResourceManager.GetString("LST_BU_Industrial", resourceCulture);
            }
        }
        
        public static string LST_BU_Marine {
            get {
                return ResourceManager.GetString("LST_BU_Marine", resourceCulture);
            }
        }
        
        public static string LST_BU_Mobile {
            get {
                return ResourceManager.GetString("LST_BU_Mobile", resourceCulture);
            }
        }
        
        public static string LST_BU_Portable {
            get {
                return ResourceManager.GetString("LST_BU_Portable", resourceCulture);
            }
        }
        
        public static string LST_BU_Residential {
            get {
                return ResourceManager.GetString("LST_BU_Residential", resourceCulture);
            }
        }
        
        public static string LST_FUEL_TYPE_DIESEL {
            get {
                return ResourceManager.GetString("LST_FUEL_TYPE_DIESEL", resourceCulture);
            }
        }
        
        public static string LST_FUEL_TYPE_DUAL_FUEL {
            get {
                return ResourceManager.GetString("LST_FUEL_TYPE_DUAL_FUEL", resourceCulture);
            }
        }
        
        public static string LST_FUEL_TYPE_LP_LIQUID {
            get {
                return ResourceManager.GetString("LST_FUEL_TYPE_LP_LIQUID", resourceCulture);
            }
        }
        
        public static string LST_FUEL_TYPE_LP_VAPOR {
            get {
                return ResourceManager.GetString("LST_FUEL_TYPE_LP_VAPOR", resourceCulture);
            }
        }
        
        public static string LST_FUEL_TYPE_NATURAL_GAS {
            get {
                return ResourceManager.GetString("LST_FUEL_TYPE_NATURAL_GAS", resourceCulture);
            }
        }
        
        public static string LST_FUEL_TYPE_WELL_HEAD_GAS {
            get {
                return ResourceManager.GetString("LST_FUEL_TYPE_WELL_HEAD_GAS", resourceCulture);
            }
        }
        
        public static string LST_GAS_TYPE_NATURAL_GAS {
            get {
                return ResourceManager.GetString("LST_GAS_TYPE_NATURAL_GAS", resourceCulture);
            }
        }
        
        public static string LST_GAS_TYPE_PROPANE {
            get {
                return ResourceManager.GetString("LST_GAS_TYPE_PROPANE", resourceCulture);
            }
        }
        
        public static string LST_GENSET_APPLICATION_EMISSION_OPTIMIZED_EMEA {
            get {
                return ResourceManager.GetString("LST_GENSET_APPLICATION_EMISSION_OPTIMIZED_EMEA", resourceCulture);
            }
        }
        
        public static string LST_GENSET_APPLICATION_FUEL_OPTIMIZED {
            get {
                return ResourceManager.GetString("LST_GENSET_APPLICATION_FUEL_OPTIMIZED", resourceCulture);
            }
        }
        
        public static string LST_GENSET_APPLICATION_NONROAD {
            get {
                return ResourceManager.GetString("LST_GENSET_APPLICATION_NONROAD", resourceCulture);
            }
        }
        
        public static string LST_GENSET_APPLICATION_STATIONARY_EMERGENCY {
            get {
                return ResourceManager.GetString("LST_GENSET_APPLICATION_STATIONARY_EMERGENCY", resourceCulture);
            }
        }
        
        public static string LST_GENSET_APPLICATION_STATIONARY_EMERGENCY_T4 {
            get {
                return ResourceManager.GetString("LST_GENSET_APPLICATION_STATIONARY_EMERGENCY_T4", resourceCulture);
            }
        }
        
        public static string LST_GENSET_APPLICATION_STATIONARY_NON_EMERGENCY {
            get {
                return ResourceManager.GetString("LST_GENSET_APPLICATION_STATIONARY_NON_EMERGENCY", resourceCulture);
            }
        }
        
        public static string LST_LIGHTING_BALLASTS_FILTERED_BALLAST {
            get {
                return ResourceManager.GetString("LST_LIGHTING_BALLASTS_FILTERED_BALLAST", resourceCulture);
            }
        }
        
        public static string LST_LIGHTING_BALLASTS_HIGH_EFF_MAGNETIC {
            get {
                return ResourceManager.GetString("LST_LIGHTING_BALLASTS_HIGH_EFF_MAGNETIC", resourceCulture);
            }
        }
        
        public static string LST_LIGHTING_BALLASTS_LOW_DISTORTION_ELECTRONIC {
            get {
                return ResourceManager.GetString("LST_LIGHTING_BALLASTS_LOW_DISTORTION_ELECTRONIC", resourceCulture);
            }
        }
        
        public static string LST_LIGHTING_BALLASTS_LOW_DISTORTION_HARMONIC {
            get {
                return ResourceManager.GetString("LST_LIGHTING_BALLASTS_LOW_DISTORTION_HARMONIC", resourceCulture);
            }
        }
        
        public static string LST_LIGHTING_BALLASTS_STD_ELECTRONIC {
            get {
                return ResourceManager.GetString("LST_LIGHTING_BALLASTS_STD_ELECTRONIC", resourceCulture);
            }
        }
        
        public static string LST_LIGHTING_BALLASTS_UNFILTERED_BALLAST {
            get {
                return ResourceManager.GetString("LST_LIGHTING_BALLASTS_UNFILTERED_BALLAST", resourceCulture);
            }
        }
        
        public static string LST_LIGHTING_TYPES_FLOURESCENT {
            get {
                return ResourceManager.GetString("LST_LIGHTING_TYPES_FLOURESCENT", resourceCulture);
            }
        }
        
        public static string LST_LIGHTING_TYPES_HID {
            get {
                return ResourceManager.GetString("LST_LIGHTING_TYPES_HID", resourceCulture);
            }
        }
        
        public static string LST_LIGHTING_TYPES_INCADESCENT {
            get {
                return ResourceManager.GetString("LST_LIGHTING_TYPES_INCADESCENT", resourceCulture);
            }
        }
        
        public static string LST_LIGHTING_TYPES_LED {
            get {
                return ResourceManager.GetString("LST_LIGHTING_TYPES_LED", resourceCulture);
            }
        }
        
        public static string LST_LOAD_CONNECTION_3_PHASES {
            get {
                return ResourceManager.GetString("LST_LOAD_CONNECTION_3_PHASES", resourceCulture);
            }
        }
        
        public static string LST_LOAD_CONNECTION_LOAD_PHASE_AB {
            get {
                return ResourceManager.GetString("LST_LOAD_CONNECTION_LOAD_PHASE_AB", resourceCulture);
            }
        }
        
        public static string LST_LOAD_CONNECTION_LOAD_PHASE_AC {
            get {
                return ResourceManager.GetString("LST_LOAD_CONNECTION_LOAD_PHASE_AC", resourceCulture);
            }
        }
        
        public static string LST_LOAD_CONNECTION_LOAD_PHASE_AN {
            get {
                return ResourceManager.GetString("LST_LOAD_CONNECTION_LOAD_PHASE_AN", resourceCulture);
            }
        }
        
        public static string LST_LOAD_CONNECTION_LOAD_PHASE_BC {
            get {
                return ResourceManager.GetString("LST_LOAD_CONNECTION_LOAD_PHASE_BC", resourceCulture);
            }
        }
        
        public static string LST_LOAD_CONNECTION_LOAD_PHASE_BN {
            get {
                return ResourceManager.GetString("LST_LOAD_CONNECTION_LOAD_PHASE_BN", resourceCulture);
            }
        }
        
        public static string LST_LOAD_CONNECTION_LOAD_PHASE_CN {
            get {
                return ResourceManager.GetString("LST_LOAD_CONNECTION_LOAD_PHASE_CN", resourceCulture);
            }
        }
        
        public static string LST_LOAD_UNIT_AMPS {
            get {
                return ResourceManager.GetString("LST_LOAD_UNIT_AMPS", resourceCulture);
            }
        }
        
        public static string LST_LOAD_UNIT_BTU_HR {
            get {
                return ResourceManager.GetString("LST_LOAD_UNIT_BTU_HR", resourceCulture);
            }
        }
        
        public static string LST_LOAD_UNIT_DC_VOLTAGE {
            get {
                return ResourceManager.GetString("LST_LOAD_UNIT_DC_VOLTAGE", resourceCulture);
            }
        }
        
        public static string LST_LOAD_UNIT_HP {
            get {
                return ResourceManager.GetString("LST_LOAD_UNIT_HP", resourceCulture);
            }
        }
        
        public static string LST_LOAD_UNIT_KVA {
            get {
                return ResourceManager.GetString("LST_LOAD_UNIT_KVA", resourceCulture);
            }
        }
        
        public static string LST_LOAD_UNIT_KW {
            get {
                return ResourceManager.GetString("LST_LOAD_UNIT_KW", resourceCulture);
            }
        }
        
        public static string LST_LOAD_UNIT_KWE {
            get {
                return ResourceManager.GetString("LST_LOAD_UNIT_KWE", resourceCulture);
            }
        }
        
        public static string LST_LOAD_UNIT_KWM {
            get {
                return ResourceManager.GetString("LST_LOAD_UNIT_KWM", resourceCulture);
            }
        }
        
        public static string LST_LOAD_UNIT_TONS {
            get {
                return ResourceManager.GetString("LST_LOAD_UNIT_TONS", resourceCulture);
            }
        }
        
        public static string LST_MOTOR_STARTING_METHODS_ACCROSS_THE_LINE {
            get {
                return ResourceManager.GetString("LST_MOTOR_STARTING_METHODS_ACCROSS_THE_LINE", resourceCulture);
            }
        }
        
        public static string LST_MOTOR_STARTING_METHODS_AUTOTRANSFORMER_W_50 {
            get {
                return ResourceManager.GetString("LST_MOTOR_STARTING_METHODS_AUTOTRANSFORMER_W_50", resourceCulture);
            }
        }
        
        public static string LST_MOTOR_STARTING_METHODS_AUTOTRANSFORMER_W_65 {
            get {
                return ResourceManager.GetString("LST_MOTOR_STARTING_METHODS_AUTOTRANSFORMER_W_65", resourceCulture);
            }
        }
        
        public static string LST_MOTOR_STARTING_METHODS_AUTOTRANSFORMER_W_80 {
            get {
                return ResourceManager.GetString("LST_MOTOR_STARTING_METHODS_AUTOTRANSFORMER_W_80", resourceCulture);
            }
        }
        
        public static string LST_MOTOR_STARTING_METHODS_PART_WINDING {
            get {
                return ResourceManager.GetString("LST_MOTOR_STARTING_METHODS_PART_WINDING", resourceCulture);
            }
        }
        
        public static string LST_MOTOR_STARTING_METHODS_SOFT_START_WITH_RAMP {
            get {
                return ResourceManager.GetString("LST_MOTOR_STARTING_METHODS_SOFT_START_WITH_RAMP", resourceCulture);
            }
        }
        
        public static string LST_MOTOR_STARTING_METHODS_SOLID_STATE_CURRENT_LIMIT {
            get {
                return ResourceManager.GetString("LST_MOTOR_STARTING_METHODS_SOLID_STATE_CURRENT_LIMIT", resourceCulture);
            }
        }
        
        public static string LST_MOTOR_STARTING_METHODS_VFD {
            get {
                return ResourceManager.GetString("LST_MOTOR_STARTING_METHODS_VFD", resourceCulture);
            }
        }
        
        public static string LST_MOTOR_STARTING_METHODS_WYE_DELTA_CLOSED {
            get {
                return ResourceManager.GetString("LST_MOTOR_STARTING_METHODS_WYE_DELTA_CLOSED", resourceCulture);
            }
        }
        
        public static string LST_MOTOR_STARTING_METHODS_WYE_DELTA_OPEN {
            get {
                return ResourceManager.GetString("LST_MOTOR_STARTING_METHODS_WYE_DELTA_OPEN", resourceCulture);
            }
        }
        
        public static string LST_MOTOR_VFD_1_PHASE {
            get {
                return ResourceManager.GetString("LST_MOTOR_VFD_1_PHASE", resourceCulture);
            }
        }
        
        public static string LST_MOTOR_VFD_12_PULSE {
            get {
                return ResourceManager.GetString("LST_MOTOR_VFD_12_PULSE", resourceCulture);
            }
        }
        
        public static string LST_MOTOR_VFD_18_PULSE {
            get {
                return ResourceManager.GetString("LST_MOTOR_VFD_18_PULSE", resourceCulture);
            }
        }
        
        public static string LST_MOTOR_VFD_6_PULSE {
            get {
                return ResourceManager.GetString("LST_MOTOR_VFD_6_PULSE", resourceCulture);
            }
        }
        
        public static string LST_MOTOR_VFD_IGBT {
            get {
                return ResourceManager.GetString("LST_MOTOR_VFD_IGBT", resourceCulture);
            }
        }
        
        public static string LST_MOTORSINGLEPHASETYPES_CAPACITOR_START {
            get {
                return ResourceManager.GetString("LST_MOTORSINGLEPHASETYPES_CAPACITOR_START", resourceCulture);
            }
        }
        
        public static string LST_MOTORSINGLEPHASETYPES_PERMANENT_SPLIT_CALCULATOR {
            get {
                return ResourceManager.GetString("LST_MOTORSINGLEPHASETYPES_PERMANENT_SPLIT_CALCULATOR", resourceCulture);
            }
        }
        
        public static string LST_MOTORSINGLEPHASETYPES_RESISTANCE_SPLIT_PHASE_START {
            get {
                return ResourceManager.GetString("LST_MOTORSINGLEPHASETYPES_RESISTANCE_SPLIT_PHASE_START", resourceCulture);
            }
        }
        
        public static string LST_SILENCER_TYPE_CRITICAL {
            get {
                return ResourceManager.GetString("LST_SILENCER_TYPE_CRITICAL", resourceCulture);
            }
        }
        
        public static string LST_SILENCER_TYPE_HOSPITAL {
            get {
                return ResourceManager.GetString("LST_SILENCER_TYPE_HOSPITAL", resourceCulture);
            }
        }
        
        public static string LST_SILENCER_TYPE_USER {
            get {
                return ResourceManager.GetString("LST_SILENCER_TYPE_USER", resourceCulture);
            }
        }
        
        public static string LST_Topic_International {
            get {
                return ResourceManager.GetString("LST_Topic_International", resourceCulture);
            }
        }
        
        public static string LST_Topic_Service {
            get {
                return ResourceManager.GetString("LST_Topic_Service", resourceCulture);
            }
        }
        
        public static string LST_Topic_US {
            get {
                return ResourceManager.GetString("LST_Topic_US", resourceCulture);
            }
        }
        
        public static string LST_UNIT_CATEGORY_ENGLISH {
            get {
                return ResourceManager.GetString("LST_UNIT_CATEGORY_ENGLISH", resourceCulture);
            }
        }
        
        public static string LST_UNIT_CATEGORY_INTERNATIONAL {
            get {
                return ResourceManager.GetString("LST_UNIT_CATEGORY_INTERNATIONAL", resourceCulture);
            }
        }
        
        public static string LST_UPS_TYPE_1_PHASE {
            get {
                return ResourceManager.GetString("LST_UPS_TYPE_1_PHASE", resourceCulture);
            }
        }
        
        public static string LST_UPS_TYPE_12_PULSE {
            get {
                return ResourceManager.GetString("LST_UPS_TYPE_12_PULSE", resourceCulture);
            }
        }
        
        public static string LST_UPS_TYPE_18_PULSE {
            get {
                return ResourceManager.GetString("LST_UPS_TYPE_18_PULSE", resourceCulture);
            }
        }
        
        public static string LST_UPS_TYPE_6_PULSE {
            get {
                return ResourceManager.GetString("LST_UPS_TYPE_6_PULSE", resourceCulture);
            }
        }
        
        public static string LST_UPS_TYPE_IGBT {
            get {
                return ResourceManager.GetString("LST_UPS_TYPE_IGBT", resourceCulture);
            }
        }
        
        public static string LST_WELDER_TYPE_MIG {
            get {
                return ResourceManager.GetString("LST_WELDER_TYPE_MIG", resourceCulture);
            }
        }
        
        public static string LST_WELDER_TYPE_PLASMA_CUTTER {
            get {
                return ResourceManager.GetString("LST_WELDER_TYPE_PLASMA_CUTTER", resourceCulture);
            }
        }
        
        public static string LST_WELDER_TYPE_SMAW {
            get {
                return ResourceManager.GetString("LST_WELDER_TYPE_SMAW", resourceCulture);
            }
        }
        
        public static string LST_WELDER_TYPE_TIG {
            get {
                return ResourceManager.GetString("LST_WELDER_TYPE_TIG", resourceCulture);
            }
        }
        
        public static string M_CUBE_PER_HR {
            get {
                return ResourceManager.GetString("M_CUBE_PER_HR", resourceCulture);
            }
        }
        
        public static string M3HR {
            get {
                return ResourceManager.GetString("M3HR", resourceCulture);
            }
        }
        
        public static string M3MIN {
            get {
                return ResourceManager.GetString("M3MIN", resourceCulture);
            }
        }
        
        public static string MAIL_REQUESTQUOTE_NOK_TEXT {
            get {
                return ResourceManager.GetString("MAIL_REQUESTQUOTE_NOK_TEXT", resourceCulture);
            }
        }
        
        public static string MAIL_REQUESTQUOTE_NOK_TITLE {
            get {
                return ResourceManager.GetString("MAIL_REQUESTQUOTE_NOK_TITLE", resourceCulture);
            }
        }
        
        public static string MAIL_REQUESTQUOTE_OK_TEXT {
            get {
                return ResourceManager.GetString("MAIL_REQUESTQUOTE_OK_TEXT", resourceCulture);
            }
        }
        
        public static string MAIL_REQUESTQUOTE_OK_TITLE {
            get {
                return ResourceManager.GetString("MAIL_REQUESTQUOTE_OK_TITLE", resourceCulture);
            }
        }
        
        public static string MANUAL_SPEED_ADJUST {
            get {
                return ResourceManager.GetString("MANUAL_SPEED_ADJUST", resourceCulture);
            }
        }
        
        public static string max_allowable_back_pressure_title {
            get {
                return ResourceManager.GetString("max_allowable_back_pressure_title", resourceCulture);
            }
        }
        
        public static string max_allowable_pressure_drop_title {
            get {
                return ResourceManager.GetString("max_allowable_pressure_drop_title", resourceCulture);
            }
        }
        
        public static string max_ambient_temp_title {
            get {
                return ResourceManager.GetString("max_ambient_temp_title", resourceCulture);
            }
        }
        
        public static string max_load_title {
            get {
                return ResourceManager.GetString("max_load_title", resourceCulture);
            }
        }
        
        public static string MAX_PEAK_KVA {
            get {
                return ResourceManager.GetString("MAX_PEAK_KVA", resourceCulture);
            }
        }
        
        public static string MAX_STARTING_KVA {
            get {
                return ResourceManager.GetString("MAX_STARTING_KVA", resourceCulture);
            }
        }
        
        public static string max_starting_kva_title {
            get {
                return ResourceManager.GetString("max_starting_kva_title", resourceCulture);
            }
        }
        
        public static string MAX_STARTING_KW {
            get {
                return ResourceManager.GetString("MAX_STARTING_KW", resourceCulture);
            }
        }
        
        public static string max_starting_kw_title {
            get {
                return ResourceManager.GetString("max_starting_kw_title", resourceCulture);
            }
        }
        
        public static string MAX_STEP_FREQUENCY_DIP {
            get {
                return ResourceManager.GetString("MAX_STEP_FREQUENCY_DIP", resourceCulture);
            }
        }
        
        public static string MAX_STEP_VOLTAGE_DIP {
            get {
                return ResourceManager.GetString("MAX_STEP_VOLTAGE_DIP", resourceCulture);
            }
        }
        
        public static string MAX_VOLTAGE_DIP_PCT {
            get {
                return ResourceManager.GetString("MAX_VOLTAGE_DIP_PCT", resourceCulture);
            }
        }
        
        public static string MAX_VTHD {
            get {
                return ResourceManager.GetString("MAX_VTHD", resourceCulture);
            }
        }
        
        public static string METERS {
            get {
                return ResourceManager.GetString("METERS", resourceCulture);
            }
        }
        
        public static string MILLIMETERS {
            get {
                return ResourceManager.GetString("MILLIMETERS", resourceCulture);
            }
        }
        
        public static string min_load_title {
            get {
                return ResourceManager.GetString("min_load_title", resourceCulture);
            }
        }
        
        public static string MISSING_WEB_ID {
            get {
                return ResourceManager.GetString("MISSING_WEB_ID", resourceCulture);
            }
        }
        
        public static string MMOFH20 {
            get {
                return ResourceManager.GetString("MMOFH20", resourceCulture);
            }
        }
        
        public static string MODBUS_ETHERNET_SNMP {
            get {
                return ResourceManager.GetString("MODBUS_ETHERNET_SNMP", resourceCulture);
            }
        }
        
        public static string MODEL_CONFIG {
            get {
                return ResourceManager.GetString("MODEL_CONFIG", resourceCulture);
            }
        }
        
        public static string MODEL_CONFIG_1 {
            get {
                return ResourceManager.GetString("MODEL_CONFIG_1", resourceCulture);
            }
        }
        
        public static string MODEL_CONFIG_2 {
            get {
                return ResourceManager.GetString("MODEL_CONFIG_2", resourceCulture);
            }
        }
        
        public static string MODEL_CONFIG_3 {
            get {
                return ResourceManager.GetString("MODEL_CONFIG_3", resourceCulture);
            }
        }
        
        public static string MODEL_CONFIG_4 {
            get {
                return ResourceManager.GetString("MODEL_CONFIG_4", resourceCulture);
            }
        }
        
        public static string MODEL_INFO {
            get {
                return ResourceManager.GetString("MODEL_INFO", resourceCulture);
            }
        }
        
        public static string MODEL_KW {
            get {
                return ResourceManager.GetString("MODEL_KW", resourceCulture);
            }
        }
        
        public static string model_kw_title {
            get {
                return ResourceManager.GetString("model_kw_title", resourceCulture);
            }
        }
        
        public static string model_title {
            get {
                return ResourceManager.GetString("model_title", resourceCulture);
            }
        }
        
        public static string MODEM {
            get {
                return ResourceManager.GetString("MODEM", resourceCulture);
            }
        }
        
        public static string MONITOR_III {
            get {
                return ResourceManager.GetString("MONITOR_III", resourceCulture);
            }
        }
        
        public static string MOTOR_CHARACTERISTICS {
            get {
                return ResourceManager.GetString("MOTOR_CHARACTERISTICS", resourceCulture);
            }
        }
        
        public static string MOTOR_CODE {
            get {
                return ResourceManager.GetString("MOTOR_CODE", resourceCulture);
            }
        }
        
        public static string MOTOR_EFF {
            get {
                return ResourceManager.GetString("MOTOR_EFF", resourceCulture);
            }
        }
        
        public static string MOTORIZED_AIR_INLET_ALUMINUM {
            get {
                return ResourceManager.GetString("MOTORIZED_AIR_INLET_ALUMINUM", resourceCulture);
            }
        }
        
        public static string MOTORIZED_AIR_INLET_GALVANIZED {
            get {
                return ResourceManager.GetString("MOTORIZED_AIR_INLET_GALVANIZED", resourceCulture);
            }
        }
        
        public static string MOTORIZED_AIR_INLETS {
            get {
                return ResourceManager.GetString("MOTORIZED_AIR_INLETS", resourceCulture);
            }
        }
        
        public static string MOTORIZED_AIR_OUTLETS {
            get {
                return ResourceManager.GetString("MOTORIZED_AIR_OUTLETS", resourceCulture);
            }
        }
        
        public static string MSG_SPEC_NOT_FOUND {
            get {
                return ResourceManager.GetString("MSG_SPEC_NOT_FOUND", resourceCulture);
            }
        }
        
        public static string MSG_SPEC_NOT_FOUND_TITLE {
            get {
                return ResourceManager.GetString("MSG_SPEC_NOT_FOUND_TITLE", resourceCulture);
            }
        }
        
        public static string MSGBOX_SELECT_BU_CONTENT {
            get {
                return ResourceManager.GetString("MSGBOX_SELECT_BU_CONTENT", resourceCulture);
            }
        }
        
        public static string MSGBOX_SELECT_BU_TITLE {
            get {
                return ResourceManager.GetString("MSGBOX_SELECT_BU_TITLE", resourceCulture);
            }
        }
        
        public static string MSGBOX_SELECT_TOPIC_CONTENT {
            get {
                return ResourceManager.GetString("MSGBOX_SELECT_TOPIC_CONTENT", resourceCulture);
            }
        }
        
        public static string MSGBOX_SELECT_TOPIC_TITLE {
            get {
                return ResourceManager.GetString("MSGBOX_SELECT_TOPIC_TITLE", resourceCulture);
            }
        }
        
        public static string MSGBOX_UNABLE_SEND_ADDINFO_CONTENT {
            get {
                return ResourceManager.GetString("MSGBOX_UNABLE_SEND_ADDINFO_CONTENT", resourceCulture);
            }
        }
        
        public static string MSGBOX_UNABLE_SEND_ADDINFO_TITLE {
            get {
                return ResourceManager.GetString("MSGBOX_UNABLE_SEND_ADDINFO_TITLE", resourceCulture);
            }
        }
        
        public static string MW_ADDITIONNAL_INFO {
            get {
                return ResourceManager.GetString("MW_ADDITIONNAL_INFO", resourceCulture);
            }
        }
        
        public static string MW_ADDITIONNAL_TOOLS {
            get {
                return ResourceManager.GetString("MW_ADDITIONNAL_TOOLS", resourceCulture);
            }
        }
        
        public static string MW_CHANGE_LANGUAGE_TITLE {
            get {
                return ResourceManager.GetString("MW_CHANGE_LANGUAGE_TITLE", resourceCulture);
            }
        }
        
        public static string MW_CHANGE_SETTINGS_WARNING {
            get {
                return ResourceManager.GetString("MW_CHANGE_SETTINGS_WARNING", resourceCulture);
            }
        }
        
        public static string MW_CHANGE_SETTINGS_WARNING_MOBILE {
            get {
                return ResourceManager.GetString("MW_CHANGE_SETTINGS_WARNING_MOBILE", resourceCulture);
            }
        }
        
        public static string MW_CLOSE_PROJECT_CONFIRM {
            get {
                return ResourceManager.GetString("MW_CLOSE_PROJECT_CONFIRM", resourceCulture);
            }
        }
        
        public static string MW_CLOSE_PROJECT_TITLE {
            get {
                return ResourceManager.GetString("MW_CLOSE_PROJECT_TITLE", resourceCulture);
            }
        }
        
        public static string MW_CREATE_SPEC {
            get {
                return ResourceManager.GetString("MW_CREATE_SPEC", resourceCulture);
            }
        }
        
        public static string MW_EDIT_USER_SETTINGS {
            get {
                return ResourceManager.GetString("MW_EDIT_USER_SETTINGS", resourceCulture);
            }
        }
        
        public static string MW_ERREUR_BDD_LOCAL {
            get {
                return ResourceManager.GetString("MW_ERREUR_BDD_LOCAL", resourceCulture);
            }
        }
        
        public static string MW_ERREUR_MYSQL {
            get {
                return ResourceManager.GetString("MW_ERREUR_MYSQL", resourceCulture);
            }
        }
    }
}
