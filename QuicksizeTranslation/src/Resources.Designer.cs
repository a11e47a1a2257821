namespace QuicksizeTranslation {
    using System;
    
    
    /// <summary>
    ///   Une classe de ressource fortement typée destinée, entre autres, à la consultation des chaînes localisées.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder
    // à l'aide d'un outil, tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis réexécutez ResGen
    // avec l'option /str ou régénérez votre projet VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public partial class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Retourne l'instance ResourceManager mise en cache utilisée par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("QuicksizeTranslation.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Remplace la propriété CurrentUICulture du thread actuel pour toutes
        ///   les recherches de ressources à l'aide de cette classe de ressource fortement typée.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string OPTIMUM_GENERATOR {
            get {
                return ResourceManager.GetString("OPTIMUM_GENERATOR", resourceCulture);
            }
        }
        
        public static string REJECT_REASON_EXCEEDS_FREQ_DIP {
            get {
                return ResourceManager.GetString("REJECT_REASON_EXCEEDS_FREQ_DIP", resourceCulture);
            }
        }
        
        public static string REJECT_REASON_EXCEEDS_VOLTAGE_DIP {
            get {
                return ResourceManager.GetString("REJECT_REASON_EXCEEDS_VOLTAGE_DIP", resourceCulture);
            }
        }
        
        public static string REJECT_REASON_EXCEEDS_VTHD {
            get {
                return ResourceManager.GetString("REJECT_REASON_EXCEEDS_VTHD", resourceCulture);
            }
        }
        
        public static string REJECT_REASON_HIGHER_MAX_LOAD {
            get {
                return ResourceManager.GetString("REJECT_REASON_HIGHER_MAX_LOAD", resourceCulture);
            }
        }
        
        public static string REJECT_REASON_LOWER_MIN_LOAD {
            get {
                return ResourceManager.GetString("REJECT_REASON_LOWER_MIN_LOAD", resourceCulture);
            }
        }
        
        public static string REJECT_REASON_NOT_ENOUGH_REGEN_KW {
            get {
                return ResourceManager.GetString("REJECT_REASON_NOT_ENOUGH_REGEN_KW", resourceCulture);
            }
        }
        
        public static string REJECT_REASON_NOT_ENOUGH_SP {
            get {
                return ResourceManager.GetString("REJECT_REASON_NOT_ENOUGH_SP", resourceCulture);
            }
        }
        
        public static string REJECT_REASON_PHASE_OVERLOADED {
            get {
                return ResourceManager.GetString("REJECT_REASON_PHASE_OVERLOADED", resourceCulture);
            }
        }
    }
}
