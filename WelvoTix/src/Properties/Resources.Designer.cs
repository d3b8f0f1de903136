namespace WelvoTix.Properties {
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal Resources() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("WelvoTix.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DataLink for BRADALIN.
        /// </summary>
        internal static string AppName {
            get { return ResourceManager.GetString("AppName"); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DataLinkForBRADALIN.
        /// </summary>
        internal static string AppNameCombined {
            get { return ResourceManager.GetString("AppNameCombined"); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to AllaLix: the data folder that the installer creates.
        /// </summary>
        internal static string CompanyNameCombined {
            get { return ResourceManager.GetString("CompanyNameCombined"); }
        }
        
        /// <summary>
        ///   Looks up the log4net configuration that is written on first run.
        /// </summary>
        internal static string ReleaseLogConfig {
            get { return ResourceManager.GetString("ReleaseLogConfig"); }
        }
    }
}
