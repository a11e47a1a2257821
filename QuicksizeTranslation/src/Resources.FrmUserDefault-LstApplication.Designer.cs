namespace QuicksizeTranslation {
    public partial class Resources {
        
        public static string FRM_USERDEFAULT_REQUIREMENTS {
            get {
                return ResourceManager.GetString("FRM_USERDEFAULT_REQUIREMENTS", resourceCulture);
            }
        }
        
        public static string FRM_USERDEFAULT_RESET {
            get {
                return ResourceManager.GetString("FRM_USERDEFAULT_RESET", resourceCulture);
            }
        }
        
        public static string FRM_USERDEFAULT_SAVE_PROBLEM {
            get {
                return ResourceManager.GetString("FRM_USERDEFAULT_SAVE_PROBLEM", resourceCulture);
            }
        }
        
        public static string FRM_USERDEFAULT_SITE {
            get {
                return ResourceManager.GetString("FRM_USERDEFAULT_SITE", resourceCulture);
            }
        }
        
        public static string FRM_USERDEFAULT_SITE_ALTITUDE {
            get {
                return ResourceManager.GetString("FRM_USERDEFAULT_SITE_ALTITUDE", resourceCulture);
            }
        }
        
        public static string FRM_USERDEFAULT_SITE_APPLICATION {
            get {
                return ResourceManager.GetString("FRM_USERDEFAULT_SITE_APPLICATION", resourceCulture);
            }
        }
        
        public static string FRM_USERDEFAULT_SITE_COUNTRY {
            get {
                return ResourceManager.GetString("FRM_USERDEFAULT_SITE_COUNTRY", resourceCulture);
            }
        }
        
        public static string FRM_USERDEFAULT_SITE_MAX_AMBIANT_TEMP {
            get {
                return ResourceManager.GetString("FRM_USERDEFAULT_SITE_MAX_AMBIANT_TEMP", resourceCulture);
            }
        }
        
        public static string FRM_USERDEFAULT_SITE_UNIT_CATEGORY {
            get {
                return ResourceManager.GetString("FRM_USERDEFAULT_SITE_UNIT_CATEGORY", resourceCulture);
            }
        }
        
        public static string FRM_USERDEFAULT_SUBMIT {
            get {
                return ResourceManager.GetString("FRM_USERDEFAULT_SUBMIT", resourceCulture);
            }
        }
        
        public static string FRM_USERDEFAULT_TITLE {
            get {
                return ResourceManager.GetString("FRM_USERDEFAULT_TITLE", resourceCulture);
            }
        }
        
        public static string FRM_USERDEFAULT_USER_UPDATE_OK {
            get {
                return ResourceManager.GetString("FRM_USERDEFAULT_USER_UPDATE_OK", resourceCulture);
            }
        }
        
        public static string FRM_USERDEFAULTS_ACCOUNT_ACTIVATION {
            get {
                return ResourceManager.GetString("FRM_USERDEFAULTS_ACCOUNT_ACTIVATION", resourceCulture);
            }
        }
        
        public static string FRM_USERDEFAULTS_ACCOUNT_ACTIVATION_HELP {
            get {
                return ResourceManager.GetString("FRM_USERDEFAULTS_ACCOUNT_ACTIVATION_HELP", resourceCulture);
            }
        }
        
        public static string FRM_USERDEFAULTS_ACTIVATION_CODE {
            get {
                return ResourceManager.GetString("FRM_USERDEFAULTS_ACTIVATION_CODE", resourceCulture);
            }
        }
        
        public static string FRM_USERDEFAULTS_ACTIVATION_KO {
            get {
                return ResourceManager.GetString("FRM_USERDEFAULTS_ACTIVATION_KO", resourceCulture);
            }
        }
        
        public static string FRM_USERDEFAULTS_ACTIVATION_OK {
            get {
                return ResourceManager.GetString("FRM_USERDEFAULTS_ACTIVATION_OK", resourceCulture);
            }
        }
        
        public static string FUEL_BASIN_SWITCH_FDEP {
            get {
                return ResourceManager.GetString("FUEL_BASIN_SWITCH_FDEP", resourceCulture);
            }
        }
        
        public static string fuel_consumption_at_rated_kw_title {
            get {
                return ResourceManager.GetString("fuel_consumption_at_rated_kw_title", resourceCulture);
            }
        }
        
        public static string fuel_line_sizing_report {
            get {
                return ResourceManager.GetString("fuel_line_sizing_report", resourceCulture);
            }
        }
        
        public static string FUEL_PRESSURE_GAUGE {
            get {
                return ResourceManager.GetString("FUEL_PRESSURE_GAUGE", resourceCulture);
            }
        }
        
        public static string fuel_supply_inlet_title {
            get {
                return ResourceManager.GetString("fuel_supply_inlet_title", resourceCulture);
            }
        }
        
        public static string FUEL_TANK_OPTIONS {
            get {
                return ResourceManager.GetString("FUEL_TANK_OPTIONS", resourceCulture);
            }
        }
        
        public static string fuel_type_title {
            get {
                return ResourceManager.GetString("fuel_type_title", resourceCulture);
            }
        }
        
        public static string FUEL_WATER_SEPARATOR {
            get {
                return ResourceManager.GetString("FUEL_WATER_SEPARATOR", resourceCulture);
            }
        }
        
        public static string GAL_OSHPD_IBC_SPILL_CONTAINMENT {
            get {
                return ResourceManager.GetString("GAL_OSHPD_IBC_SPILL_CONTAINMENT", resourceCulture);
            }
        }
        
        public static string GAL_OSHPD_IBC_SPILL_CONTAINMENT_95 {
            get {
                return ResourceManager.GetString("GAL_OSHPD_IBC_SPILL_CONTAINMENT_95", resourceCulture);
            }
        }
        
        public static string GAL_SPILL_CONTAINMENT {
            get {
                return ResourceManager.GetString("GAL_SPILL_CONTAINMENT", resourceCulture);
            }
        }
        
        public static string GAL_SPILL_CONTAINMENT_6_OF_BOTTOM {
            get {
                return ResourceManager.GetString("GAL_SPILL_CONTAINMENT_6_OF_BOTTOM", resourceCulture);
            }
        }
        
        public static string GAL_SPILL_CONTAINMENT_7_5 {
            get {
                return ResourceManager.GetString("GAL_SPILL_CONTAINMENT_7_5", resourceCulture);
            }
        }
        
        public static string GAL_SPILL_CONTAINMENT_7_5_90_FDEP {
            get {
                return ResourceManager.GetString("GAL_SPILL_CONTAINMENT_7_5_90_FDEP", resourceCulture);
            }
        }
        
        public static string GAL_SPILL_CONTAINMENT_7_5_95 {
            get {
                return ResourceManager.GetString("GAL_SPILL_CONTAINMENT_7_5_95", resourceCulture);
            }
        }
        
        public static string GAL_SPILL_CONTAINMENT_95 {
            get {
                return ResourceManager.GetString("GAL_SPILL_CONTAINMENT_95", resourceCulture);
            }
        }
        
        public static string GALLONS {
            get {
                return ResourceManager.GetString("GALLONS", resourceCulture);
            }
        }
        
        public static string GENERAL_MAINTENANCE {
            get {
                return ResourceManager.GetString("GENERAL_MAINTENANCE", resourceCulture);
            }
        }
        
        public static string GENERAL_NO {
            get {
                return ResourceManager.GetString("GENERAL_NO", resourceCulture);
            }
        }
        
        public static string GENERAL_YES {
            get {
                return ResourceManager.GetString("GENERAL_YES", resourceCulture);
            }
        }
        
        public static string GENERATOR {
            get {
                return ResourceManager.GetString("GENERATOR", resourceCulture);
            }
        }
        
        public static string GENERATOR_COMPONENTS {
            get {
                return ResourceManager.GetString("GENERATOR_COMPONENTS", resourceCulture);
            }
        }
        
        public static string generator_exhaust_outlet_size_title {
            get {
                return ResourceManager.GetString("generator_exhaust_outlet_size_title", resourceCulture);
            }
        }
        
        public static string GENERATOR_FEATURES {
            get {
                return ResourceManager.GetString("GENERATOR_FEATURES", resourceCulture);
            }
        }
        
        public static string GENERATOR_HEATER {
            get {
                return ResourceManager.GetString("GENERATOR_HEATER", resourceCulture);
            }
        }
        
        public static string GENERATOR_MODEL {
            get {
                return ResourceManager.GetString("GENERATOR_MODEL", resourceCulture);
            }
        }
        
        public static string generator_performance_summary {
            get {
                return ResourceManager.GetString("generator_performance_summary", resourceCulture);
            }
        }
        
        public static string generator_selection {
            get {
                return ResourceManager.GetString("generator_selection", resourceCulture);
            }
        }
        
        public static string GENERATOR_SOUND_LEVEL_CALCULATOR {
            get {
                return ResourceManager.GetString("GENERATOR_SOUND_LEVEL_CALCULATOR", resourceCulture);
            }
        }
        
        public static string GENERATOR_SWITCHING_DEVICE {
            get {
                return ResourceManager.GetString("GENERATOR_SWITCHING_DEVICE", resourceCulture);
            }
        }
        
        public static string GENERATOR_VOLTAGE {
            get {
                return ResourceManager.GetString("GENERATOR_VOLTAGE", resourceCulture);
            }
        }
        
        public static string GENERATORS {
            get {
                return ResourceManager.GetString("GENERATORS", resourceCulture);
            }
        }
        
        public static string genset_application_title {
            get {
                return ResourceManager.GetString("genset_application_title", resourceCulture);
            }
        }
        
        public static string GENSET_LOADED {
            get {
                return ResourceManager.GetString("GENSET_LOADED", resourceCulture);
            }
        }
        
        public static string GENSET_MAX_LOADED {
            get {
                return ResourceManager.GetString("GENSET_MAX_LOADED", resourceCulture);
            }
        }
        
        public static string GENSET_MIN_LOADED {
            get {
                return ResourceManager.GetString("GENSET_MIN_LOADED", resourceCulture);
            }
        }
        
        public static string GENSET_MODEL {
            get {
                return ResourceManager.GetString("GENSET_MODEL", resourceCulture);
            }
        }
        
        public static string genset_model_title {
            get {
                return ResourceManager.GetString("genset_model_title", resourceCulture);
            }
        }
        
        public static string grand_total {
            get {
                return ResourceManager.GetString("grand_total", resourceCulture);
            }
        }
        
        public static string GRAVITY_AIR_OUTLET {
            get {
                return ResourceManager.GetString("GRAVITY_AIR_OUTLET", resourceCulture);
            }
        }
        
        public static string group_dimensions_note {
            get {
                return ResourceManager.GetString("group_dimensions_note", resourceCulture);
            }
        }
        
        public static string H {
            get {
                return ResourceManager.GetString("H", resourceCulture);
            }
        }
        
        public static string harmonic_distortion_limit_title {
            get {
                return ResourceManager.GetString("harmonic_distortion_limit_title", resourceCulture);
            }
        }
        
        public static string harmonic_distortion_title {
            get {
                return ResourceManager.GetString("harmonic_distortion_title", resourceCulture);
            }
        }
        
        public static string HEAVY_DUTY_AIR_CLEANER {
            get {
                return ResourceManager.GetString("HEAVY_DUTY_AIR_CLEANER", resourceCulture);
            }
        }
        
        public static string HELP_LOADS_DRAG {
            get {
                return ResourceManager.GetString("HELP_LOADS_DRAG", resourceCulture);
            }
        }
        
        public static string HELP_TRANSFORMER {
            get {
                return ResourceManager.GetString("HELP_TRANSFORMER", resourceCulture);
            }
        }
        
        public static string HG {
            get {
                return ResourceManager.GetString("HG", resourceCulture);
            }
        }
        
        public static string HIGH_FUEL_SWITCH {
            get {
                return ResourceManager.GetString("HIGH_FUEL_SWITCH", resourceCulture);
            }
        }
        
        public static string HIGH_FUEL_SWITCH_FDEP {
            get {
                return ResourceManager.GetString("HIGH_FUEL_SWITCH_FDEP", resourceCulture);
            }
        }
        
        public static string HOSPITAL_SILENCER {
            get {
                return ResourceManager.GetString("HOSPITAL_SILENCER", resourceCulture);
            }
        }
        
        public static string Hurricane_Rated {
            get {
                return ResourceManager.GetString("Hurricane_Rated", resourceCulture);
            }
        }
        
        public static string I_ACCEPT {
            get {
                return ResourceManager.GetString("I_ACCEPT", resourceCulture);
            }
        }
        
        public static string I_BEAMS {
            get {
                return ResourceManager.GetString("I_BEAMS", resourceCulture);
            }
        }
        
        public static string I_DECLINE {
            get {
                return ResourceManager.GetString("I_DECLINE", resourceCulture);
            }
        }
        
        public static string IBC_CERTIFICATION {
            get {
                return ResourceManager.GetString("IBC_CERTIFICATION", resourceCulture);
            }
        }
        
        public static string IBC_EMERGENCY_VENT {
            get {
                return ResourceManager.GetString("IBC_EMERGENCY_VENT", resourceCulture);
            }
        }
        
        public static string IEC_Design {
            get {
                return ResourceManager.GetString("IEC_Design", resourceCulture);
            }
        }
        
        public static string in_step_title {
            get {
                return ResourceManager.GetString("in_step_title", resourceCulture);
            }
        }
        
        public static string INCHES {
            get {
                return ResourceManager.GetString("INCHES", resourceCulture);
            }
        }
        
        public static string INCHES_H2O {
            get {
                return ResourceManager.GetString("INCHES_H2O", resourceCulture);
            }
        }
        
        public static string InchesHG {
            get {
                return ResourceManager.GetString("InchesHG", resourceCulture);
            }
        }
        
        public static string INDEX_APP_INI {
            get {
                return ResourceManager.GetString("INDEX_APP_INI", resourceCulture);
            }
        }
        
        public static string INDEX_DATA_DL {
            get {
                return ResourceManager.GetString("INDEX_DATA_DL", resourceCulture);
            }
        }
        
        public static string INDIVIDUAL_CURRENT_HARMONICS {
            get {
                return ResourceManager.GetString("INDIVIDUAL_CURRENT_HARMONICS", resourceCulture);
            }
        }
        
        public static string inlet_fuel_supply_pressure_title {
            get {
                return ResourceManager.GetString("inlet_fuel_supply_pressure_title", resourceCulture);
            }
        }
        
        public static string INNER_TANK_LEAK_ALARM {
            get {
                return ResourceManager.GetString("INNER_TANK_LEAK_ALARM", resourceCulture);
            }
        }
        
        public static string INPUT_2_5_OUTPUT_MODULE {
            get {
                return ResourceManager.GetString("INPUT_2_5_OUTPUT_MODULE", resourceCulture);
            }
        }
        
        public static string INPUT_FILTERING_INSTALLED {
            get {
                return ResourceManager.GetString("INPUT_FILTERING_INSTALLED", resourceCulture);
            }
        }
        
        public static string ITHD_PCT {
            get {
                return ResourceManager.GetString("ITHD_PCT", resourceCulture);
            }
        }
        
        public static string KD_1250_1750_Battery_Charger {
            get {
                return ResourceManager.GetString("KD_1250_1750_Battery_Charger", resourceCulture);
            }
        }
        
        public static string KD_800_1000_Battery_Charger {
            get {
                return ResourceManager.GetString("KD_800_1000_Battery_Charger", resourceCulture);
            }
        }
        
        public static string KD_Alternator_Strip_Heater {
            get {
                return ResourceManager.GetString("KD_Alternator_Strip_Heater", resourceCulture);
            }
        }
        
        public static string KD_Battery_Heater {
            get {
                return ResourceManager.GetString("KD_Battery_Heater", resourceCulture);
            }
        }
        
        public static string KD_Fuel_Water_Separator {
            get {
                return ResourceManager.GetString("KD_Fuel_Water_Separator", resourceCulture);
            }
        }
        
        public static string KD_SL1_ALUMINUM {
            get {
                return ResourceManager.GetString("KD_SL1_ALUMINUM", resourceCulture);
            }
        }
        
        public static string KD_SL2_ALUMINUM {
            get {
                return ResourceManager.GetString("KD_SL2_ALUMINUM", resourceCulture);
            }
        }
        
        public static string KD_TIER_4_WARRANTY {
            get {
                return ResourceManager.GetString("KD_TIER_4_WARRANTY", resourceCulture);
            }
        }
        
        public static string KD_UNIT_RADIATOR_50C {
            get {
                return ResourceManager.GetString("KD_UNIT_RADIATOR_50C", resourceCulture);
            }
        }
        
        public static string KD1250_1750_Battery {
            get {
                return ResourceManager.GetString("KD1250_1750_Battery", resourceCulture);
            }
        }
        
        public static string KD800_1000_Battery {
            get {
                return ResourceManager.GetString("KD800_1000_Battery", resourceCulture);
            }
        }
        
        public static string EVROTO_MODEL {
            get {
                return ResourceManager.GetString("EVROTO_MODEL", resourceCulture);
            }
        }
        
        public static string brivetia_flex {
            get {
                return ResourceManager.GetString("brivetia_flex", resourceCulture);
            }
        }
        
        public static string brivetia_flex_title {
            get {
                return ResourceManager.GetString("brivetia_flex_title", resourceCulture);
            }
        }
        
        public static string BRIVETIA_RESPONSABILITY_TEXT {
            get {
                return ResourceManager.GetString("BRIVETIA_RESPONSABILITY_TEXT", resourceCulture);
            }
        }
        
        public static string brivetia_silencer {
            get {
                return ResourceManager.GetString("brivetia_silencer", resourceCulture);
            }
        }
        
        public static string BRIVETIA_SILENCER_CRITICAL {
            get {
                return ResourceManager.GetString("BRIVETIA_SILENCER_CRITICAL", resourceCulture);
            }
        }
        
        public static string brivetia_silencer_title {
            get {
                return ResourceManager.GetString("brivetia_silencer_title", resourceCulture);
            }
        }
        
        public static string Brivetia_Website {
            get {
                return ResourceManager.GetString("Brivetia_Website", resourceCulture);
            }
        }
        
        public static string KPA {
            get {
                return ResourceManager.GetString("KPA", resourceCulture);
            }
        }
        
        public static string KPC_CONTROLLER {
            get {
                return ResourceManager.GetString("KPC_CONTROLLER", resourceCulture);
            }
        }
        
        public static string RENVIDEX_Learning_Academy {
            get {
                return ResourceManager.GetString("RENVIDEX_Learning_Academy", resourceCulture);
            }
        }
        
        public static string kVA {
            get {
                return ResourceManager.GetString("kVA", resourceCulture);
            }
        }
        
        public static string KVA_RATING {
            get {
                return ResourceManager.GetString("KVA_RATING", resourceCulture);
            }
        }
        
        public static string kW {
            get {
                return ResourceManager.GetString("kW", resourceCulture);
            }
        }
        
        public static string L {
            get {
                return ResourceManager.GetString("L", resourceCulture);
            }
        }
        
        public static string LIGHTINGLOAD_AMPS {
            get {
                return ResourceManager.GetString("LIGHTINGLOAD_AMPS", resourceCulture);
            }
        }
        
        public static string LIGHTINGLOAD_FILTERED_BALLAST {
            get {
                return ResourceManager.GetString("LIGHTINGLOAD_FILTERED_BALLAST", resourceCulture);
            }
        }
        
        public static string LIGHTINGLOAD_FLOURESCENT {
            get {
                return ResourceManager.GetString("LIGHTINGLOAD_FLOURESCENT", resourceCulture);
            }
        }
        
        public static string LIGHTINGLOAD_HID {
            get {
                return ResourceManager.GetString("LIGHTINGLOAD_HID", resourceCulture);
            }
        }
        
        public static string LIGHTINGLOAD_HIGH_EFF_MAGNETIC {
            get {
                return ResourceManager.GetString("LIGHTINGLOAD_HIGH_EFF_MAGNETIC", resourceCulture);
            }
        }
        
        public static string LIGHTINGLOAD_INCADESCENT {
            get {
                return ResourceManager.GetString("LIGHTINGLOAD_INCADESCENT", resourceCulture);
            }
        }
        
        public static string LIGHTINGLOAD_KVA {
            get {
                return ResourceManager.GetString("LIGHTINGLOAD_KVA", resourceCulture);
            }
        }
        
        public static string LIGHTINGLOAD_KW {
            get {
                return ResourceManager.GetString("LIGHTINGLOAD_KW", resourceCulture);
            }
        }
        
        public static string LIGHTINGLOAD_KWKVAAMPS {
            get {
                return ResourceManager.GetString("LIGHTINGLOAD_KWKVAAMPS", resourceCulture);
            }
        }
        
        public static string LIGHTINGLOAD_LED {
            get {
                return ResourceManager.GetString("LIGHTINGLOAD_LED", resourceCulture);
            }
        }
        
        public static string LIGHTINGLOAD_LIGHTING_BALLAST {
            get {
                return ResourceManager.GetString("LIGHTINGLOAD_LIGHTING_BALLAST", resourceCulture);
            }
        }
        
        public static string LIGHTINGLOAD_LIGHTING_TYPE {
            get {
                return ResourceManager.GetString("LIGHTINGLOAD_LIGHTING_TYPE", resourceCulture);
            }
        }
        
        public static string LIGHTINGLOAD_LOW_DISTORTION_ELECTRONIC {
            get {
                return ResourceManager.GetString("LIGHTINGLOAD_LOW_DISTORTION_ELECTRONIC", resourceCulture);
            }
        }
        
        public static string LIGHTINGLOAD_LOW_DISTORTION_HARMONIC {
            get {
                return ResourceManager.GetString("LIGHTINGLOAD_LOW_DISTORTION_HARMONIC", resourceCulture);
            }
        }
        
        public static string LIGHTINGLOAD_STD_ELECTRONIC {
            get {
                return ResourceManager.GetString("LIGHTINGLOAD_STD_ELECTRONIC", resourceCulture);
            }
        }
        
        public static string LIGHTINGLOAD_UNFILTERED_BALLAST {
            get {
                return ResourceManager.GetString("LIGHTINGLOAD_UNFILTERED_BALLAST", resourceCulture);
            }
        }
        
        public static string LIGHTINGLOAD_VOLTAGE {
            get {
                return ResourceManager.GetString("LIGHTINGLOAD_VOLTAGE", resourceCulture);
            }
        }
        
        public static string LINE_CIRCUIT_BREAKER_AMPERAGE {
            get {
                return ResourceManager.GetString("LINE_CIRCUIT_BREAKER_AMPERAGE", resourceCulture);
            }
        }
        
        public static string LINE_CIRCUIT_BREAKER_POSITION {
            get {
                return ResourceManager.GetString("LINE_CIRCUIT_BREAKER_POSITION", resourceCulture);
            }
        }
        
        public static string LINE_CIRCUIT_BREAKER_RATING {
            get {
                return ResourceManager.GetString("LINE_CIRCUIT_BREAKER_RATING", resourceCulture);
            }
        }
        
        public static string LITERATURE_KITS {
            get {
                return ResourceManager.GetString("LITERATURE_KITS", resourceCulture);
            }
        }
        
        public static string LOAD_CENTER {
            get {
                return ResourceManager.GetString("LOAD_CENTER", resourceCulture);
            }
        }
        
        public static string LOAD_FACTOR {
            get {
                return ResourceManager.GetString("LOAD_FACTOR", resourceCulture);
            }
        }
        
        public static string LOAD_PROPS_HEATING_KW_PER_TON {
            get {
                return ResourceManager.GetString("LOAD_PROPS_HEATING_KW_PER_TON", resourceCulture);
            }
        }
        
        public static string LOAD_PROPS_HP_PER_TON {
            get {
                return ResourceManager.GetString("LOAD_PROPS_HP_PER_TON", resourceCulture);
            }
        }
        
        public static string LOAD_PROPS_NB_COMPRESSORS {
            get {
                return ResourceManager.GetString("LOAD_PROPS_NB_COMPRESSORS", resourceCulture);
            }
        }
        
        public static string LOAD_PROPS_SEER {
            get {
                return ResourceManager.GetString("LOAD_PROPS_SEER", resourceCulture);
            }
        }
        
        public static string load_step {
            get {
                return ResourceManager.GetString("load_step", resourceCulture);
            }
        }
        
        public static string load_step_number {
            get {
                return ResourceManager.GetString("load_step_number", resourceCulture);
            }
        }
        
        public static string LOADCONNECTION_LOAD_CONNECTION {
            get {
                return ResourceManager.GetString("LOADCONNECTION_LOAD_CONNECTION", resourceCulture);
            }
        }
        
        public static string LOADCONNECTION_LOAD_CONNECTION_EVENLY_DISTRIBUTED {
            get {
                return ResourceManager.GetString("LOADCONNECTION_LOAD_CONNECTION_EVENLY_DISTRIBUTED", resourceCulture);
            }
        }
        
        public static string LOADCONNECTION_LOAD_CONNECTION_THREE_PHASE {
            get {
                return ResourceManager.GetString("LOADCONNECTION_LOAD_CONNECTION_THREE_PHASE", resourceCulture);
            }
        }
        
        public static string Loaded {
            get {
                return ResourceManager.GetString("Loaded", resourceCulture);
            }
        }
        
        public static string Loading {
            get {
                return ResourceManager.GetString("Loading", resourceCulture);
            }
        }
        
        public static string LOADING_PCT {
            get {
                return ResourceManager.GetString("LOADING_PCT", resourceCulture);
            }
        }
        
        public static string LOADPROFILE_LOADS_BROWSING {
            get {
                return ResourceManager.GetString("LOADPROFILE_LOADS_BROWSING", resourceCulture);
            }
        }
        
        public static string LOADPROFILE_LOADS_PROPERTIES {
            get {
                return ResourceManager.GetString("LOADPROFILE_LOADS_PROPERTIES", resourceCulture);
            }
        }
        
        public static string loads_turning_on_off {
            get {
                return ResourceManager.GetString("loads_turning_on_off", resourceCulture);
            }
        }
        
        public static string LOG_RELEASE_TOOLTIP {
            get {
                return ResourceManager.GetString("LOG_RELEASE_TOOLTIP", resourceCulture);
            }
        }
        
        public static string LOGIC_AND_WARRANTY {
            get {
                return ResourceManager.GetString("LOGIC_AND_WARRANTY", resourceCulture);
            }
        }
        
        public static string LOGIC_CONTOLS {
            get {
                return ResourceManager.GetString("LOGIC_CONTOLS", resourceCulture);
            }
        }
        
        public static string LST_ALT_TEMP_RISE_DUTY_105C_CONTINUOUS {
            get {
                return ResourceManager.GetString("LST_ALT_TEMP_RISE_DUTY_105C_CONTINUOUS", resourceCulture);
            }
        }
        
        public static string LST_ALT_TEMP_RISE_DUTY_105C_PRIME {
            get {
                return ResourceManager.GetString("LST_ALT_TEMP_RISE_DUTY_105C_PRIME", resourceCulture);
            }
        }
        
        public static string LST_ALT_TEMP_RISE_DUTY_125C_CONTINUOUS {
            get {
                return ResourceManager.GetString("LST_ALT_TEMP_RISE_DUTY_125C_CONTINUOUS", resourceCulture);
            }
        }
        
        public static string LST_ALT_TEMP_RISE_DUTY_125C_PRIME {
            get {
                return ResourceManager.GetString("LST_ALT_TEMP_RISE_DUTY_125C_PRIME", resourceCulture);
            }
        }
        
        public static string LST_ALT_TEMP_RISE_DUTY_130C_STANDBY {
            get {
                return ResourceManager.GetString("LST_ALT_TEMP_RISE_DUTY_130C_STANDBY", resourceCulture);
            }
        }
        
        public static string LST_ALT_TEMP_RISE_DUTY_143C_STANDBY {
            get {
                return ResourceManager.GetString("LST_ALT_TEMP_RISE_DUTY_143C_STANDBY", resourceCulture);
            }
        }
        
        public static string LST_ALT_TEMP_RISE_DUTY_150C_STANDBY {
            get {
                return ResourceManager.GetString("LST_ALT_TEMP_RISE_DUTY_150C_STANDBY", resourceCulture);
            }
        }
        
        public static string LST_ALT_TEMP_RISE_DUTY_163C_STANDBY {
            get {
                return ResourceManager.GetString("LST_ALT_TEMP_RISE_DUTY_163C_STANDBY", resourceCulture);
            }
        }
        
        public static string LST_ALT_TEMP_RISE_DUTY_80C_CONTINUOUS {
            get {
                return ResourceManager.GetString("LST_ALT_TEMP_RISE_DUTY_80C_CONTINUOUS", resourceCulture);
            }
        }
        
        public static string LST_APPLICATION_AMUSEMENT_PARK {
            get {
                return ResourceManager.GetString("LST_APPLICATION_AMUSEMENT_PARK", resourceCulture);
            }
        }
        
        public static string LST_APPLICATION_AND_WATER_UTILITIES {
            get {
                return ResourceManager.GetString("LST_APPLICATION_AND_WATER_UTILITIES", resourceCulture);
            }
        }
        
        public static string LST_APPLICATION_ANIMAL_HOSPITALS {
            get {
                return ResourceManager.GetString("LST_APPLICATION_ANIMAL_HOSPITALS", resourceCulture);
            }
        }
        
        public static string LST_APPLICATION_APARTMENT_CONDOS {
            get {
                return ResourceManager.GetString("LST_APPLICATION_APARTMENT_CONDOS", resourceCulture);
            }
        }
        
        public static string LST_APPLICATION_ARRA_FUNDING {
            get {
                return ResourceManager.GetString("LST_APPLICATION_ARRA_FUNDING", resourceCulture);
            }
        }
        
        public static string LST_APPLICATION_BANKS {
            get {
                return ResourceManager.GetString("LST_APPLICATION_BANKS", resourceCulture);
            }
        }
        
        public static string LST_APPLICATION_BOWLING_CENTER {
            get {
                return ResourceManager.GetString("LST_APPLICATION_BOWLING_CENTER", resourceCulture);
            }
        }
        
        public static string LST_APPLICATION_CASINO {
            get {
                return ResourceManager.GetString("LST_APPLICATION_CASINO", resourceCulture);
            }
        }
        
        public static string LST_APPLICATION_CONSTRUCTION {
            get {
                return ResourceManager.GetString("LST_APPLICATION_CONSTRUCTION", resourceCulture);
            }
        }
        
        public static string LST_APPLICATION_CORRECTIONAL {
            get {
                return ResourceManager.GetString("LST_APPLICATION_CORRECTIONAL", resourceCulture);
            }
        }
        
        public static string LST_APPLICATION_DATA_CENTER {
            get {
                return ResourceManager.GetString("LST_APPLICATION_DATA_CENTER", resourceCulture);
            }
        }
        
        public static string LST_APPLICATION_EDUCATIONAL {
            get {
                return ResourceManager.GetString("LST_APPLICATION_EDUCATIONAL", resourceCulture);
            }
        }
        
        public static string LST_APPLICATION_ELECTR_CONTRACTOR {
            get {
                return ResourceManager.GetString("LST_APPLICATION_ELECTR_CONTRACTOR", resourceCulture);
            }
        }
        
        public static string LST_APPLICATION_EXPORT {
            get {
                return ResourceManager.GetString("LST_APPLICATION_EXPORT", resourceCulture);
            }
        }
        
        public static string LST_APPLICATION_EXPORT_GOV_PROJECT {
            get {
                return ResourceManager.GetString("LST_APPLICATION_EXPORT_GOV_PROJECT", resourceCulture);
            }
        }
        
        public static string LST_APPLICATION_FINANCIAL {
            get {
                return ResourceManager.GetString("LST_APPLICATION_FINANCIAL", resourceCulture);
            }
        }
        
        public static string LST_APPLICATION_FIRE_STATIONS {
            get {
                return ResourceManager.GetString("LST_APPLICATION_FIRE_STATIONS", resourceCulture);
            }
        }
        
        public static string LST_APPLICATION_FUNERAL_HOMES {
            get {
                return ResourceManager.GetString("LST_APPLICATION_FUNERAL_HOMES", resourceCulture);
            }
        }
        
        public static string LST_APPLICATION_GROCERY_STORES {
            get {
                return ResourceManager.GetString("LST_APPLICATION_GROCERY_STORES", resourceCulture);
            }
        }
        
        public static string LST_APPLICATION_HI_RISE_APARTMENTS {
            get {
                return ResourceManager.GetString("LST_APPLICATION_HI_RISE_APARTMENTS", resourceCulture);
            }
        }
        
        public static string LST_APPLICATION_HI_RISE_CONDO {
            get {
                return ResourceManager.GetString("LST_APPLICATION_HI_RISE_CONDO", resourceCulture);
            }
        }
        
        public static string LST_APPLICATION_HOSPITAL {
            get {
                return ResourceManager.GetString("LST_APPLICATION_HOSPITAL", resourceCulture);
            }
        }
        
        public static string LST_APPLICATION_HOTELS_MOTELS {
            get {
                return ResourceManager.GetString("LST_APPLICATION_HOTELS_MOTELS", resourceCulture);
            }
        }
    }
}
