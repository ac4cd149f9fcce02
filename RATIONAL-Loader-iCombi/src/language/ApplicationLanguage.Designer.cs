namespace com.rational.ag.loader.language {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class ApplicationLanguage {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ApplicationLanguage() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("com.rational.ag.loader.language.ApplicationLanguage", typeof(ApplicationLanguage).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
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
        
        /// <summary>
        ///   Looks up a localized string similar to File.
        /// </summary>
        public static string updateDecompressDelimiterFile {
            get {
                return ResourceManager.GetString("updateDecompressDelimiterFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to of.
        /// </summary>
        public static string updateDecompressDelimiterOf {
            get {
                return ResourceManager.GetString("updateDecompressDelimiterOf", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to unpacked.
        /// </summary>
        public static string updateDecompressDelimiterMode {
            get {
                return ResourceManager.GetString("updateDecompressDelimiterMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Load configuration.
        /// </summary>
        public static string buttonLoadConfiguration {
            get {
                return ResourceManager.GetString("buttonLoadConfiguration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Retry.
        /// </summary>
        public static string buttonRetry {
            get {
                return ResourceManager.GetString("buttonRetry", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save.
        /// </summary>
        public static string buttonSave {
            get {
                return ResourceManager.GetString("buttonSave", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Settings.
        /// </summary>
        public static string buttonSettings {
            get {
                return ResourceManager.GetString("buttonSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to General.
        /// </summary>
        public static string settingsNavigationGeneral {
            get {
                return ResourceManager.GetString("settingsNavigationGeneral", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Network.
        /// </summary>
        public static string settingsNavigationNetwork {
            get {
                return ResourceManager.GetString("settingsNavigationNetwork", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Service.
        /// </summary>
        public static string settingsNavigationService {
            get {
                return ResourceManager.GetString("settingsNavigationService", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Language of the loader, e.g. en-US, used from the next start:.
        /// </summary>
        public static string settingsGeneralMessage {
            get {
                return ResourceManager.GetString("settingsGeneralMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Address of the update service:.
        /// </summary>
        public static string settingsNetworkMessage {
            get {
                return ResourceManager.GetString("settingsNetworkMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Version of the loader and its log file:.
        /// </summary>
        public static string settingsServiceMessage {
            get {
                return ResourceManager.GetString("settingsServiceMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The address of the update service is missing or wrong. Load a configuration file..
        /// </summary>
        public static string errorConfigurationMessage {
            get {
                return ResourceManager.GetString("errorConfigurationMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The update service is under maintenance. Please try again later..
        /// </summary>
        public static string errorMaintenanceMessage {
            get {
                return ResourceManager.GetString("errorMaintenanceMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The update service cannot be reached. Check the network connection..
        /// </summary>
        public static string errorNetworkMessage {
            get {
                return ResourceManager.GetString("errorNetworkMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The update service has no update. Check its address in the settings..
        /// </summary>
        public static string errorNotFoundMessage {
            get {
                return ResourceManager.GetString("errorNotFoundMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The loader may not write to its folder:.
        /// </summary>
        public static string errorPermissionsMessage {
            get {
                return ResourceManager.GetString("errorPermissionsMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There is not enough free space on the drive for the update..
        /// </summary>
        public static string errorStorageMessage {
            get {
                return ResourceManager.GetString("errorStorageMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The update failed..
        /// </summary>
        public static string errorUpdateMessage {
            get {
                return ResourceManager.GetString("errorUpdateMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Checking for updates....
        /// </summary>
        public static string updateCheckMessage {
            get {
                return ResourceManager.GetString("updateCheckMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Downloading the update:.
        /// </summary>
        public static string updateClientMessage {
            get {
                return ResourceManager.GetString("updateClientMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The loader is up to date..
        /// </summary>
        public static string updateCompleteMessage {
            get {
                return ResourceManager.GetString("updateCompleteMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unpacking the update:.
        /// </summary>
        public static string updateDecompressMessage {
            get {
                return ResourceManager.GetString("updateDecompressMessage", resourceCulture);
            }
        }
    }
}
