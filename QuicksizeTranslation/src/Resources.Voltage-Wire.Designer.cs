namespace QuicksizeTranslation {
    public partial class Resources {
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Voltage dip limit.
        /// </summary>
        public static string voltage_dip_limit_title {
            get {
                return ResourceManager.GetString("voltage_dip_limit_title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à FromThanto{0}%.
        /// </summary>
        public static string VOLTAGE_DIP_STEP {
            get {
                return ResourceManager.GetString("VOLTAGE_DIP_STEP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Voltage.
        /// </summary>
        public static string voltage_title {
            get {
                return ResourceManager.GetString("voltage_title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à VTHD(%).
        /// </summary>
        public static string VTHD {
            get {
                return ResourceManager.GetString("VTHD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à FromThanto{0}%.
        /// </summary>
        public static string VTHD_STEP {
            get {
                return ResourceManager.GetString("VTHD_STEP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à W.
        /// </summary>
        public static string W {
            get {
                return ResourceManager.GetString("W", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Warranty.
        /// </summary>
        public static string WARRANTY {
            get {
                return ResourceManager.GetString("WARRANTY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Closed Loud Housing 72dB(A).
        /// </summary>
        public static string WEATHER_ENCLOSURE {
            get {
                return ResourceManager.GetString("WEATHER_ENCLOSURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Closed Housing 62dB(A).
        /// </summary>
        public static string WEATHER_HOUSING {
            get {
                return ResourceManager.GetString("WEATHER_HOUSING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Weight.
        /// </summary>
        public static string weight_title {
            get {
                return ResourceManager.GetString("weight_title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à For battery charger, current and current limit (A).
        /// </summary>
        public static string WIRE_BATTERY_CHARGER {
            get {
                return ResourceManager.GetString("WIRE_BATTERY_CHARGER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à In block heater circuit, block heater current (A).
        /// </summary>
        public static string WIRE_BLOCK_HEATER {
            get {
                return ResourceManager.GetString("WIRE_BLOCK_HEATER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à In generator winding and ambient, temperature (°C).
        /// </summary>
        public static string WIRE_GEN_HEATER {
            get {
                return ResourceManager.GetString("WIRE_GEN_HEATER", resourceCulture);
            }
        }
    }
}
