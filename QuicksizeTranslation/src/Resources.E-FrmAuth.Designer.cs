namespace QuicksizeTranslation {
    using System;
    
    
    public partial class Resources {
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 480 VAU (Fuel tanks).
        /// </summary>
        public static string ENCLOSURES_FUEL_TANKS {
            get {
                return ResourceManager.GetString("ENCLOSURES_FUEL_TANKS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ENGINE HP.
        /// </summary>
        public static string ENGINE_BHP {
            get {
                return ResourceManager.GetString("ENGINE_BHP", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Engine BHP.
        /// </summary>
        public static string engine_bhp_title {
            get {
                return ResourceManager.GetString("engine_bhp_title", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Engine displacement (L).
        /// </summary>
        public static string engine_disp_title {
            get {
                return ResourceManager.GetString("engine_disp_title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 1390 VAU (Engine fluid contaiment).
        /// </summary>
        public static string ENGINE_FLUID_CONTAINMENT {
            get {
                return ResourceManager.GetString("ENGINE_FLUID_CONTAINMENT", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Engine.
        /// </summary>
        public static string engine_title {
            get {
                return ResourceManager.GetString("engine_title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 603 VAU (Engineering Special Only).
        /// </summary>
        public static string ENGINEERING_SPECIAL_ONLY {
            get {
                return ResourceManager.GetString("ENGINEERING_SPECIAL_ONLY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Enter in distance (ft/m).
        /// </summary>
        public static string ENTER_IN_DISTANCE {
            get {
                return ResourceManager.GetString("ENTER_IN_DISTANCE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à entered Distance (ft/m).
        /// </summary>
        public static string ENTERED_DISTANCE {
            get {
                return ResourceManager.GetString("ENTERED_DISTANCE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 672 VAU (EPA certified engine).
        /// </summary>
        public static string EPA_CERTIFIED_ENGINE {
            get {
                return ResourceManager.GetString("EPA_CERTIFIED_ENGINE", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à EPA Tier level.
        /// </summary>
        public static string epa_tier_level_title {
            get {
                return ResourceManager.GetString("epa_tier_level_title", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Excitation system.
        /// </summary>
        public static string excitation_system_title {
            get {
                return ResourceManager.GetString("excitation_system_title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 50 VAU (Exhaust Blanket).
        /// </summary>
        public static string EXHAUST_BLANKET {
            get {
                return ResourceManager.GetString("EXHAUST_BLANKET", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Exhaust flow rated kW.
        /// </summary>
        public static string exhaust_flow_rated_kw_title {
            get {
                return ResourceManager.GetString("exhaust_flow_rated_kw_title", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à QUICK-SIZE EXHAUST PIPE SIZING REPORT.
        /// </summary>
        public static string exhaust_pipe_sizing_report {
            get {
                return ResourceManager.GetString("exhaust_pipe_sizing_report", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Exhaust temperature rated kW.
        /// </summary>
        public static string exhaust_temperature_rated_kw_title {
            get {
                return ResourceManager.GetString("exhaust_temperature_rated_kw_title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à EXHAUST.
        /// </summary>
        public static string EXHAUST_TYPE_EXHAUST {
            get {
                return ResourceManager.GetString("EXHAUST_TYPE_EXHAUST", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à SINGLE.
        /// </summary>
        public static string EXHAUST_TYPE_SINGLE {
            get {
                return ResourceManager.GetString("EXHAUST_TYPE_SINGLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à EXIT.
        /// </summary>
        public static string EXIT {
            get {
                return ResourceManager.GetString("EXIT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ext. Emergency Stop Switch.
        /// </summary>
        public static string EXT_EMERGENCY_STOP_SW {
            get {
                return ResourceManager.GetString("EXT_EMERGENCY_STOP_SW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Extended Comprehensive Stationary Standby 10 Year.
        /// </summary>
        public static string EXTENDED_COMP_STATIONARY_STANDBY_TEN_YEAR {
            get {
                return ResourceManager.GetString("EXTENDED_COMP_STATIONARY_STANDBY_TEN_YEAR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Extended Comprehensive Stationary Standby 5 Year.
        /// </summary>
        public static string EXTENDED_COMPREHENSIVE_STATIONARY_STANDBY_FIVE_YEAR {
            get {
                return ResourceManager.GetString("EXTENDED_COMPREHENSIVE_STATIONARY_STANDBY_FIVE_YEAR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Extended Prime Stationary 2 Year.
        /// </summary>
        public static string EXTENDED_PRIME_STATIONARY_STANDBY_TWO_YEAR {
            get {
                return ResourceManager.GetString("EXTENDED_PRIME_STATIONARY_STANDBY_TWO_YEAR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Extended Stationary Standby 5 Year.
        /// </summary>
        public static string EXTENDED_STATIONARY_STANDBY_FIVE_YEAR {
            get {
                return ResourceManager.GetString("EXTENDED_STATIONARY_STANDBY_FIVE_YEAR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Extended Stationary Standby 2 Year.
        /// </summary>
        public static string EXTENDED_STATIONARY_STANDBY_TWO_YEAR {
            get {
                return ResourceManager.GetString("EXTENDED_STATIONARY_STANDBY_TWO_YEAR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fahrenheit.
        /// </summary>
        public static string FAHRENHEIT {
            get {
                return ResourceManager.GetString("FAHRENHEIT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 383 VAU (Fail / Alarms relay).
        /// </summary>
        public static string FAILURE_RELAY {
            get {
                return ResourceManager.GetString("FAILURE_RELAY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à feet.
        /// </summary>
        public static string FEET {
            get {
                return ResourceManager.GetString("FEET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 877 VAU (Fuel Fill Pipe Extension to 6&quot; of Bottom).
        /// </summary>
        public static string FILL_PIPE_EXT_6_OF_BOTTOM {
            get {
                return ResourceManager.GetString("FILL_PIPE_EXT_6_OF_BOTTOM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 476 VAU (Fire Safety Valve (1.5&quot; Night Latch)).
        /// </summary>
        public static string FIRE_SAFETY_VALVE {
            get {
                return ResourceManager.GetString("FIRE_SAFETY_VALVE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Five Year Basic Extended.
        /// </summary>
        public static string FIVE_YEAR_BASIC_EXTENDED {
            get {
                return ResourceManager.GetString("FIVE_YEAR_BASIC_EXTENDED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Five Year Comprehensive.
        /// </summary>
        public static string FIVE_YEAR_COMPREHENSIVE {
            get {
                return ResourceManager.GetString("FIVE_YEAR_COMPREHENSIVE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 72 VAU (Additionnal flexible exhaust lenght).
        /// </summary>
        public static string FLEX_EXHAUST {
            get {
                return ResourceManager.GetString("FLEX_EXHAUST", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Flex Exhaust Length.
        /// </summary>
        public static string flexible_exhaust_length_title {
            get {
                return ResourceManager.GetString("flexible_exhaust_length_title", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à 467 VAU (Flexible Fuel Lines).
        /// </summary>
        public static string FLEXIBLE_FUEL_LINES {
            get {
                return ResourceManager.GetString("FLEXIBLE_FUEL_LINES", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Frequency Dip.
        /// </summary>
        public static string freq_dip {
            get {
                return ResourceManager.GetString("freq_dip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 5.6 VAU (Frequency Dip).
        /// </summary>
        public static string FREQUENCY_DIP {
            get {
                return ResourceManager.GetString("FREQUENCY_DIP", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Frequency Dip Limit (%).
        /// </summary>
        public static string frequency_dip_limit_title {
            get {
                return ResourceManager.GetString("frequency_dip_limit_title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 5.9 VAU (Frequency Dip
        ///   Step Frequency Load).
        /// </summary>
        public static string FREQUENCY_DIP_STEP {
            get {
                return ResourceManager.GetString("FREQUENCY_DIP_STEP", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Frequency.
        /// </summary>
        public static string frequency_title {
            get {
                return ResourceManager.GetString("frequency_title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Diameter (in):.
        /// </summary>
        public static string FRM_ADDITIONAL_TOOLS_DIAMETER_IN {
            get {
                return ResourceManager.GetString("FRM_ADDITIONAL_TOOLS_DIAMETER_IN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Engine Exhaust Outlet.
        /// </summary>
        public static string FRM_ADDITIONAL_TOOLS_ENGINE_EXHAUST_OUTLET {
            get {
                return ResourceManager.GetString("FRM_ADDITIONAL_TOOLS_ENGINE_EXHAUST_OUTLET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Exhaust Flow (CFM):.
        /// </summary>
        public static string FRM_ADDITIONAL_TOOLS_EXHAUST_FLOW {
            get {
                return ResourceManager.GetString("FRM_ADDITIONAL_TOOLS_EXHAUST_FLOW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Exhaust Height (ft/in):.
        /// </summary>
        public static string FRM_ADDITIONAL_TOOLS_EXHAUST_HEIGHT {
            get {
                return ResourceManager.GetString("FRM_ADDITIONAL_TOOLS_EXHAUST_HEIGHT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à The exhaust height corresponds to the height of the center line of the exhaust pipe from the bottom of
        /// </summary>
        public static string FRM_ADDITIONAL_TOOLS_EXHAUST_INFO_1 {
            get {
                return ResourceManager.GetString("FRM_ADDITIONAL_TOOLS_EXHAUST_INFO_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à The exhaust offset corresponds to the distance between the center line of the exhaust outlet and the 
        ///center line of t [le reste de la chaîne a été tronqué]&quot;;.
        /// </summary>
        public static string FRM_ADDITIONAL_TOOLS_EXHAUST_INFO_2 {
            get {
                return ResourceManager.GetString("FRM_ADDITIONAL_TOOLS_EXHAUST_INFO_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Measure the distance (linear - straight) between the exhaust outlet of the generator engine and the
        ///distance between the genset .
        /// </summary>
        public static string FRM_ADDITIONAL_TOOLS_EXHAUST_INFO_3 {
            get {
                return ResourceManager.GetString("FRM_ADDITIONAL_TOOLS_EXHAUST_INFO_3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Exhaust Offset Left Right (ft/in):.
        /// </summary>
        public static string FRM_ADDITIONAL_TOOLS_EXHAUST_OFFSET {
            get {
                return ResourceManager.GetString("FRM_ADDITIONAL_TOOLS_EXHAUST_OFFSET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Exhaust Temperature (°F):.
        /// </summary>
        public static string FRM_ADDITIONAL_TOOLS_EXHAUST_TEMP {
            get {
                return ResourceManager.GetString("FRM_ADDITIONAL_TOOLS_EXHAUST_TEMP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Exhaust Layout.
        /// </summary>
        public static string FRM_ADDITIONAL_TOOLS_EXHAUST_TITLE {
            get {
                return ResourceManager.GetString("FRM_ADDITIONAL_TOOLS_EXHAUST_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Flex Length (ft/in):.
        /// </summary>
        public static string FRM_ADDITIONAL_TOOLS_FLEX_LENGHT {
            get {
                return ResourceManager.GetString("FRM_ADDITIONAL_TOOLS_FLEX_LENGHT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Flush Against the Wall (in):.
        /// </summary>
        public static string FRM_ADDITIONAL_TOOLS_FLUSH_AGAINST_THE_WALL {
            get {
                return ResourceManager.GetString("FRM_ADDITIONAL_TOOLS_FLUSH_AGAINST_THE_WALL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fuel Consumption.
        /// </summary>
        public static string FRM_ADDITIONAL_TOOLS_FUEL_CONSUMPTION {
            get {
                return ResourceManager.GetString("FRM_ADDITIONAL_TOOLS_FUEL_CONSUMPTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fuel Line Inlet Diameter (in):.
        /// </summary>
        public static string FRM_ADDITIONAL_TOOLS_FUEL_INLET_DIAMETER {
            get {
                return ResourceManager.GetString("FRM_ADDITIONAL_TOOLS_FUEL_INLET_DIAMETER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sizing is based on a typical 3 psi (20.7 kPa) total pressure drop from the utility
        ///primary pressure regulator to the m [le reste de la chaîne a été tronqué]&quot;;.
        /// </summary>
        public static string FRM_ADDITIONAL_TOOLS_FUEL_SIZING_INFO_1 {
            get {
                return ResourceManager.GetString("FRM_ADDITIONAL_TOOLS_FUEL_SIZING_INFO_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à This sizing assumes all conditions, along with the fuel line to be horizontal. The user should assess the even [le reste de la chaîne a été tronqué]&quot;;.
        /// </summary>
        public static string FRM_ADDITIONAL_TOOLS_FUEL_SIZING_INFO_2 {
            get {
                return ResourceManager.GetString("FRM_ADDITIONAL_TOOLS_FUEL_SIZING_INFO_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fuel Supply Inlet Pressure (psi):.
        /// </summary>
        public static string FRM_ADDITIONAL_TOOLS_FUEL_SUPPLY_INLET_PRESSURE {
            get {
                return ResourceManager.GetString("FRM_ADDITIONAL_TOOLS_FUEL_SUPPLY_INLET_PRESSURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Gas Type.
        /// </summary>
        public static string FRM_ADDITIONAL_TOOLS_GAS_TYPE {
            get {
                return ResourceManager.GetString("FRM_ADDITIONAL_TOOLS_GAS_TYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Generator Setback (ft/in):.
        /// </summary>
        public static string FRM_ADDITIONAL_TOOLS_GENERATOR_SETBACK_FROM_WALL {
            get {
                return ResourceManager.GetString("FRM_ADDITIONAL_TOOLS_GENERATOR_SETBACK_FROM_WALL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Genset Defaults.
        /// </summary>
        public static string FRM_ADDITIONAL_TOOLS_GENSET_DEFAULTS {
            get {
                return ResourceManager.GetString("FRM_ADDITIONAL_TOOLS_GENSET_DEFAULTS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Gereneratore Set Exhaust Outlet Height (in):.
        /// </summary>
        public static string FRM_ADDITIONAL_TOOLS_GENSET_EXHAUST_HEIGHT {
            get {
                return ResourceManager.GetString("FRM_ADDITIONAL_TOOLS_GENSET_EXHAUST_HEIGHT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Genset Exhaust Outlet Offset Left Right (in):.
        /// </summary>
        public static string FRM_ADDITIONAL_TOOLS_GENSET_EXHAUST_OFFSET_LEFT_RIGHT {
            get {
                return ResourceManager.GetString("FRM_ADDITIONAL_TOOLS_GENSET_EXHAUST_OFFSET_LEFT_RIGHT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Genset Inlet Duct Area Max (in2):.
        /// </summary>
        public static string FRM_ADDITIONAL_TOOLS_GENSET_INLET_DUCT_AREA_MAX {
            get {
                return ResourceManager.GetString("FRM_ADDITIONAL_TOOLS_GENSET_INLET_DUCT_AREA_MAX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Genset Inlet Duct Area Min (in2):.
        /// </summary>
        public static string FRM_ADDITIONAL_TOOLS_GENSET_INLET_DUCT_AREA_MIN {
            get {
                return ResourceManager.GetString("FRM_ADDITIONAL_TOOLS_GENSET_INLET_DUCT_AREA_MIN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Genset Lenght (ft/in):.
        /// </summary>
        public static string FRM_ADDITIONAL_TOOLS_GENSET_LENGHT {
            get {
                return ResourceManager.GetString("FRM_ADDITIONAL_TOOLS_GENSET_LENGHT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Genset Model:.
        /// </summary>
        public static string FRM_ADDITIONAL_TOOLS_GENSET_MODEL {
            get {
                return ResourceManager.GetString("FRM_ADDITIONAL_TOOLS_GENSET_MODEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Genset Outlet Duct Area (in2):.
        /// </summary>
        public static string FRM_ADDITIONAL_TOOLS_GENSET_OUTLET_DUCT_AREA {
            get {
                return ResourceManager.GetString("FRM_ADDITIONAL_TOOLS_GENSET_OUTLET_DUCT_AREA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Genset Radiator Duct Height (in):.
        /// </summary>
        public static string FRM_ADDITIONAL_TOOLS_GENSET_RAD_DUCT_HEIGHT {
            get {
                return ResourceManager.GetString("FRM_ADDITIONAL_TOOLS_GENSET_RAD_DUCT_HEIGHT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Genset Radiator Duct Width (in):.
        /// </summary>
        public static string FRM_ADDITIONAL_TOOLS_GENSET_RAD_DUCT_WIDTH {
            get {
                return ResourceManager.GetString("FRM_ADDITIONAL_TOOLS_GENSET_RAD_DUCT_WIDTH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Genset Radiator to Skid (in):.
        /// </summary>
        public static string FRM_ADDITIONAL_TOOLS_GENSET_RADIATOR_TO_SKID {
            get {
                return ResourceManager.GetString("FRM_ADDITIONAL_TOOLS_GENSET_RADIATOR_TO_SKID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Genset Skid to Duct Flange Height (in):.
        /// </summary>
        public static string FRM_ADDITIONAL_TOOLS_GENSET_SKID_TO_DUCT_FLANGE_HEIGHT {
            get {
                return ResourceManager.GetString("FRM_ADDITIONAL_TOOLS_GENSET_SKID_TO_DUCT_FLANGE_HEIGHT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Total height with 3&apos; long flex:.
        /// </summary>
        public static string FRM_ADDITIONAL_TOOLS_GENSET_TOTAL_HEIGHT_WITH_FLEX {
            get {
                return ResourceManager.GetString("FRM_ADDITIONAL_TOOLS_GENSET_TOTAL_HEIGHT_WITH_FLEX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Genset Width (ft/in):.
        /// </summary>
        public static string FRM_ADDITIONAL_TOOLS_GENSET_WIDTH {
            get {
                return ResourceManager.GetString("FRM_ADDITIONAL_TOOLS_GENSET_WIDTH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Inlet Fuel Pressure (psi):.
        /// </summary>
        public static string FRM_ADDITIONAL_TOOLS_INLET_FUEL_PRESSURE {
            get {
                return ResourceManager.GetString("FRM_ADDITIONAL_TOOLS_INLET_FUEL_PRESSURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Inlet Louver Height (ft/in):.
        /// </summary>
        public static string FRM_ADDITIONAL_TOOLS_INLET_LOUVER_HEIGHT {
            get {
                return ResourceManager.GetString("FRM_ADDITIONAL_TOOLS_INLET_LOUVER_HEIGHT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Inlet Louver Width (ft/in):.
        /// </summary>
        public static string FRM_ADDITIONAL_TOOLS_INLET_LOUVER_WIDTH {
            get {
                return ResourceManager.GetString("FRM_ADDITIONAL_TOOLS_INLET_LOUVER_WIDTH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Left Centerline (in):.
        /// </summary>
        public static string FRM_ADDITIONAL_TOOLS_LEFT_CENTERLINE {
            get {
                return ResourceManager.GetString("FRM_ADDITIONAL_TOOLS_LEFT_CENTERLINE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mail the documents in PDF format.
        /// </summary>
        public static string FRM_ADDITIONAL_TOOLS_MAILED_DOCUMENT {
            get {
                return ResourceManager.GetString("FRM_ADDITIONAL_TOOLS_MAILED_DOCUMENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Maximum Allowable Backpressure (in w.c.):.
        /// </summary>
        public static string FRM_ADDITIONAL_TOOLS_MAX_ALLOWABLE_BACKPRESSURE {
            get {
                return ResourceManager.GetString("FRM_ADDITIONAL_TOOLS_MAX_ALLOWABLE_BACKPRESSURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Applications other than stationary emergency.
        /// </summary>
        public static string FRM_ADDITIONAL_TOOLS_NONROAD {
            get {
                return ResourceManager.GetString("FRM_ADDITIONAL_TOOLS_NONROAD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Outlet Louver Above Grade (ft/in):.
        /// </summary>
        public static string FRM_ADDITIONAL_TOOLS_OUTLET_LOUVER_ABOVE_GRADE {
            get {
                return ResourceManager.GetString("FRM_ADDITIONAL_TOOLS_OUTLET_LOUVER_ABOVE_GRADE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Outlet Louver Height (ft/in):.
        /// </summary>
        public static string FRM_ADDITIONAL_TOOLS_OUTLET_LOUVER_HEIGHT {
            get {
                return ResourceManager.GetString("FRM_ADDITIONAL_TOOLS_OUTLET_LOUVER_HEIGHT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Outlet Louver Width (ft/in):.
        /// </summary>
        public static string FRM_ADDITIONAL_TOOLS_OUTLET_LOUVER_WIDTH {
            get {
                return ResourceManager.GetString("FRM_ADDITIONAL_TOOLS_OUTLET_LOUVER_WIDTH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Pipe Lenght (ft/in):.
        /// </summary>
        public static string FRM_ADDITIONAL_TOOLS_PIPE_LENGHT {
            get {
                return ResourceManager.GetString("FRM_ADDITIONAL_TOOLS_PIPE_LENGHT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Pipes.
        /// </summary>
        public static string FRM_ADDITIONAL_TOOLS_PIPE_TITLE {
            get {
                return ResourceManager.GetString("FRM_ADDITIONAL_TOOLS_PIPE_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à QTE 180° Normal Bends:.
        /// </summary>
        public static string FRM_ADDITIONAL_TOOLS_QTE_180_NORMAL_BENDS {
            get {
                return ResourceManager.GetString("FRM_ADDITIONAL_TOOLS_QTE_180_NORMAL_BENDS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à QTE 45° Long Bends:.
        /// </summary>
        public static string FRM_ADDITIONAL_TOOLS_QTE_45_LONG_BENDS {
            get {
                return ResourceManager.GetString("FRM_ADDITIONAL_TOOLS_QTE_45_LONG_BENDS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à QTE 45° Mitered Bends:.
        /// </summary>
        public static string FRM_ADDITIONAL_TOOLS_QTE_45_MITERED_BENDS {
            get {
                return ResourceManager.GetString("FRM_ADDITIONAL_TOOLS_QTE_45_MITERED_BENDS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à QTE 45° Normal Bends:.
        /// </summary>
        public static string FRM_ADDITIONAL_TOOLS_QTE_45_NORMAL_BENDS {
            get {
                return ResourceManager.GetString("FRM_ADDITIONAL_TOOLS_QTE_45_NORMAL_BENDS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à QTE 90° Long Bends:.
        /// </summary>
        public static string FRM_ADDITIONAL_TOOLS_QTE_90_LONG_BENDS {
            get {
                return ResourceManager.GetString("FRM_ADDITIONAL_TOOLS_QTE_90_LONG_BENDS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à QTE 90° Mitered Bends:.
        /// </summary>
        public static string FRM_ADDITIONAL_TOOLS_QTE_90_MITERED_BENDS {
            get {
                return ResourceManager.GetString("FRM_ADDITIONAL_TOOLS_QTE_90_MITERED_BENDS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à QTE 90° Normal Bends:.
        /// </summary>
        public static string FRM_ADDITIONAL_TOOLS_QTE_90_NORMAL_BENDS {
            get {
                return ResourceManager.GetString("FRM_ADDITIONAL_TOOLS_QTE_90_NORMAL_BENDS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Qty Angle Valves. Fully Open:.
        /// </summary>
        public static string FRM_ADDITIONAL_TOOLS_QTY_ANGLE_VALVES_FULLY_OPEN {
            get {
                return ResourceManager.GetString("FRM_ADDITIONAL_TOOLS_QTY_ANGLE_VALVES_FULLY_OPEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Qty Ball Valves. Fully Open:.
        /// </summary>
        public static string FRM_ADDITIONAL_TOOLS_QTY_BALL_VALVES_FULLY_OPEN {
            get {
                return ResourceManager.GetString("FRM_ADDITIONAL_TOOLS_QTY_BALL_VALVES_FULLY_OPEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Qty Gate Valves. Fully Open:.
        /// </summary>
        public static string FRM_ADDITIONAL_TOOLS_QTY_GATE_VALVES_FULLY_OPEN {
            get {
                return ResourceManager.GetString("FRM_ADDITIONAL_TOOLS_QTY_GATE_VALVES_FULLY_OPEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Qty Globe Valves. Fully Open:.
        /// </summary>
        public static string FRM_ADDITIONAL_TOOLS_QTY_GLOBE_VALVES_FULLY_OPEN {
            get {
                return ResourceManager.GetString("FRM_ADDITIONAL_TOOLS_QTY_GLOBE_VALVES_FULLY_OPEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Qty Tees. Branch to Flow:.
        /// </summary>
        public static string FRM_ADDITIONAL_TOOLS_QTY_TEES_BRANCH_FLOW {
            get {
                return ResourceManager.GetString("FRM_ADDITIONAL_TOOLS_QTY_TEES_BRANCH_FLOW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Qty Tees. Along Line Flow:.
        /// </summary>
        public static string FRM_ADDITIONAL_TOOLS_QTY_TEES_LINE_FLOW {
            get {
                return ResourceManager.GetString("FRM_ADDITIONAL_TOOLS_QTY_TEES_LINE_FLOW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Qty Union:.
        /// </summary>
        public static string FRM_ADDITIONAL_TOOLS_QTY_UNION {
            get {
                return ResourceManager.GetString("FRM_ADDITIONAL_TOOLS_QTY_UNION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Recommended size pipe for fuel supply line:.
        /// </summary>
        public static string FRM_ADDITIONAL_TOOLS_RECOMMENDED_SIZE_PIPE {
            get {
                return ResourceManager.GetString("FRM_ADDITIONAL_TOOLS_RECOMMENDED_SIZE_PIPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Right Centerline (in):.
        /// </summary>
        public static string FRM_ADDITIONAL_TOOLS_RIGHT_CENTERLINE {
            get {
                return ResourceManager.GetString("FRM_ADDITIONAL_TOOLS_RIGHT_CENTERLINE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Room Dimension.
        /// </summary>
        public static string FRM_ADDITIONAL_TOOLS_ROOM_DIMENSION {
            get {
                return ResourceManager.GetString("FRM_ADDITIONAL_TOOLS_ROOM_DIMENSION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Room Height (ft/in):.
        /// </summary>
        public static string FRM_ADDITIONAL_TOOLS_ROOM_HEIGHT {
            get {
                return ResourceManager.GetString("FRM_ADDITIONAL_TOOLS_ROOM_HEIGHT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à The Maximum Allowable Backpressure is the maximum allowable static pressure in the exhaust pipe.
        /// </summary>
        public static string FRM_ADDITIONAL_TOOLS_ROOM_INFO_1 {
            get {
                return ResourceManager.GetString("FRM_ADDITIONAL_TOOLS_ROOM_INFO_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à All room dimensions must be taken from the inside the room.
        /// </summary>
        public static string FRM_ADDITIONAL_TOOLS_ROOM_INFO_2 {
            get {
                return ResourceManager.GetString("FRM_ADDITIONAL_TOOLS_ROOM_INFO_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Room Lenght (ft/in):.
        /// </summary>
        public static string FRM_ADDITIONAL_TOOLS_ROOM_LENGHT {
            get {
                return ResourceManager.GetString("FRM_ADDITIONAL_TOOLS_ROOM_LENGHT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Room Design.
        /// </summary>
        public static string FRM_ADDITIONAL_TOOLS_ROOM_TITLE {
            get {
                return ResourceManager.GetString("FRM_ADDITIONAL_TOOLS_ROOM_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Room Width (ft/in):.
        /// </summary>
        public static string FRM_ADDITIONAL_TOOLS_ROOM_WIDTH {
            get {
                return ResourceManager.GetString("FRM_ADDITIONAL_TOOLS_ROOM_WIDTH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Settings.
        /// </summary>
        public static string FRM_ADDITIONAL_TOOLS_SETTINGS {
            get {
                return ResourceManager.GetString("FRM_ADDITIONAL_TOOLS_SETTINGS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Silencer.
        /// </summary>
        public static string FRM_ADDITIONAL_TOOLS_SILENCER {
            get {
                return ResourceManager.GetString("FRM_ADDITIONAL_TOOLS_SILENCER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Silencer Backpressure (in w.c.):.
        /// </summary>
        public static string FRM_ADDITIONAL_TOOLS_SILENCER_BACKPRESSURE {
            get {
                return ResourceManager.GetString("FRM_ADDITIONAL_TOOLS_SILENCER_BACKPRESSURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Silencer Inlet Diameter (in):.
        /// </summary>
        public static string FRM_ADDITIONAL_TOOLS_SILENCER_INLET {
            get {
                return ResourceManager.GetString("FRM_ADDITIONAL_TOOLS_SILENCER_INLET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Stationary Emergency.
        /// </summary>
        public static string FRM_ADDITIONAL_TOOLS_STATIONARY_EMERGENCY {
            get {
                return ResourceManager.GetString("FRM_ADDITIONAL_TOOLS_STATIONARY_EMERGENCY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Stationary Emergency (Tier 4).
        /// </summary>
        public static string FRM_ADDITIONAL_TOOLS_STATIONARY_EMERGENCY_T4 {
            get {
                return ResourceManager.GetString("FRM_ADDITIONAL_TOOLS_STATIONARY_EMERGENCY_T4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Stationary Non-emergency.
        /// </summary>
        public static string FRM_ADDITIONAL_TOOLS_STATIONARY_NON_EMERGENCY {
            get {
                return ResourceManager.GetString("FRM_ADDITIONAL_TOOLS_STATIONARY_NON_EMERGENCY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Additionnal Tools.
        /// </summary>
        public static string FRM_ADDITIONAL_TOOLS_TITLE {
            get {
                return ResourceManager.GetString("FRM_ADDITIONAL_TOOLS_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Total System Pressure Drop (in w.c.):.
        /// </summary>
        public static string FRM_ADDITIONAL_TOOLS_TOTAL_SYSTEM_PRESSURE_DROP {
            get {
                return ResourceManager.GetString("FRM_ADDITIONAL_TOOLS_TOTAL_SYSTEM_PRESSURE_DROP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à User inputs:.
        /// </summary>
        public static string FRM_ADDITIONAL_TOOLS_USER_INPUT {
            get {
                return ResourceManager.GetString("FRM_ADDITIONAL_TOOLS_USER_INPUT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Utility Primary Pressure (psi):.
        /// </summary>
        public static string FRM_ADDITIONAL_TOOLS_UTILITY_PRIMARY_PRESSURE {
            get {
                return ResourceManager.GetString("FRM_ADDITIONAL_TOOLS_UTILITY_PRIMARY_PRESSURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Bad TOKEN (internal error).
        /// </summary>
        public static string FRM_AUTH_BAD_TOKEN {
            get {
                return ResourceManager.GetString("FRM_AUTH_BAD_TOKEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Account creation issue, please contact your administrator.
        /// </summary>
        public static string FRM_AUTH_CREATE_ACCOUNT_CREATE_PROBLEM {
            get {
                return ResourceManager.GetString("FRM_AUTH_CREATE_ACCOUNT_CREATE_PROBLEM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Cancel.
        /// </summary>
        public static string FRM_AUTH_CREATE_CANCEL {
            get {
                return ResourceManager.GetString("FRM_AUTH_CREATE_CANCEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à The e-mail already exists in database.
        /// </summary>
        public static string FRM_AUTH_CREATE_EMAIL_ALREADY_EXISTS {
            get {
                return ResourceManager.GetString("FRM_AUTH_CREATE_EMAIL_ALREADY_EXISTS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Existing account ?.
        /// </summary>
        public static string FRM_AUTH_CREATE_EXISTING_ACCOUNT {
            get {
                return ResourceManager.GetString("FRM_AUTH_CREATE_EXISTING_ACCOUNT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à First name :.
        /// </summary>
        public static string FRM_AUTH_CREATE_FIRST_NAME {
            get {
                return ResourceManager.GetString("FRM_AUTH_CREATE_FIRST_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Forgotten password ?.
        /// </summary>
        public static string FRM_AUTH_CREATE_FORGOTTEN_PASSWORD {
            get {
                return ResourceManager.GetString("FRM_AUTH_CREATE_FORGOTTEN_PASSWORD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à The passwords does not match !.
        /// </summary>
        public static string FRM_AUTH_CREATE_INCORRECT_CONFIRM_PASSWORD {
            get {
                return ResourceManager.GetString("FRM_AUTH_CREATE_INCORRECT_CONFIRM_PASSWORD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Missing login informations, mail or phone number.
        /// </summary>
        public static string FRM_AUTH_CREATE_INCORRECT_CONTACT_INFORMATION {
            get {
                return ResourceManager.GetString("FRM_AUTH_CREATE_INCORRECT_CONTACT_INFORMATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à The entered mail adress is incorrect.
        /// </summary>
        public static string FRM_AUTH_CREATE_INCORRECT_MAIL_FORMAT {
            get {
                return ResourceManager.GetString("FRM_AUTH_CREATE_INCORRECT_MAIL_FORMAT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Language :.
        /// </summary>
        public static string FRM_AUTH_CREATE_LANGUAGE {
            get {
                return ResourceManager.GetString("FRM_AUTH_CREATE_LANGUAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Last name :.
        /// </summary>
        public static string FRM_AUTH_CREATE_LAST_NAME {
            get {
                return ResourceManager.GetString("FRM_AUTH_CREATE_LAST_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Login :.
        /// </summary>
        public static string FRM_AUTH_CREATE_LOGIN {
            get {
                return ResourceManager.GetString("FRM_AUTH_CREATE_LOGIN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à The login or the password already exists, please contact your adminstrator or your IT manager.
        /// </summary>
        public static string FRM_AUTH_CREATE_LOGIN_PASSWORD_ALREADY_EXISTS {
            get {
                return ResourceManager.GetString("FRM_AUTH_CREATE_LOGIN_PASSWORD_ALREADY_EXISTS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à E-mail :.
        /// </summary>
        public static string FRM_AUTH_CREATE_MAIL {
            get {
                return ResourceManager.GetString("FRM_AUTH_CREATE_MAIL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à No internet connection ?.
        /// </summary>
        public static string FRM_AUTH_CREATE_NO_INTERNET {
            get {
                return ResourceManager.GetString("FRM_AUTH_CREATE_NO_INTERNET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Offline mode.
        /// </summary>
        public static string FRM_AUTH_CREATE_OFFLINE {
            get {
                return ResourceManager.GetString("FRM_AUTH_CREATE_OFFLINE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Password :.
        /// </summary>
        public static string FRM_AUTH_CREATE_PASSWORD {
            get {
                return ResourceManager.GetString("FRM_AUTH_CREATE_PASSWORD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Confirm password :.
        /// </summary>
        public static string FRM_AUTH_CREATE_PASSWORD_CONFIRM {
            get {
                return ResourceManager.GetString("FRM_AUTH_CREATE_PASSWORD_CONFIRM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Submit.
        /// </summary>
        public static string FRM_AUTH_CREATE_SUBMIT {
            get {
                return ResourceManager.GetString("FRM_AUTH_CREATE_SUBMIT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Create an account.
        /// </summary>
        public static string FRM_AUTH_CREATE_TITLE {
            get {
                return ResourceManager.GetString("FRM_AUTH_CREATE_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à The login or the password is incorrect.
        /// </summary>
        public static string FRM_AUTH_CREATE_UNKNOWN_LOGIN {
            get {
                return ResourceManager.GetString("FRM_AUTH_CREATE_UNKNOWN_LOGIN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à The login and/or the e-mail is incorrect.
        /// </summary>
        public static string FRM_AUTH_CREATE_UNKNOWN_LOGIN_MAIL {
            get {
                return ResourceManager.GetString("FRM_AUTH_CREATE_UNKNOWN_LOGIN_MAIL", resourceCulture);
            }
        }
    }
}
