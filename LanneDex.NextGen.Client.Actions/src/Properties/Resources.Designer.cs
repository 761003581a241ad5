namespace LanneDex.NextGen.Client.Actions.Properties {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal Resources() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("LanneDex.NextGen.Client.Actions.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No query is selected.
        /// </summary>
        internal static string ConfigErrorNoQuery {
            get {
                return ResourceManager.GetString("ConfigErrorNoQuery", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Only the Activate Event and Activate Output actions can be triggered by an admit status.
        /// </summary>
        internal static string InvalidAction1 {
            get {
                return ResourceManager.GetString("InvalidAction1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to An Activate Output action can only be triggered on the Always schedule.
        /// </summary>
        internal static string InvalidAction2 {
            get {
                return ResourceManager.GetString("InvalidAction2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This action cannot be triggered by this property.
        /// </summary>
        internal static string InvalidAction3 {
            get {
                return ResourceManager.GetString("InvalidAction3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to An Activate Event action that targets a panel event can only be triggered on the Always schedule.
        /// </summary>
        internal static string InvalidAction4 {
            get {
                return ResourceManager.GetString("InvalidAction4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This admit status can only trigger an Activate Event action that targets a panel event.
        /// </summary>
        internal static string InvalidAction5 {
            get {
                return ResourceManager.GetString("InvalidAction5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The value is not valid.
        /// </summary>
        internal static string InvalidValueText {
            get {
                return ResourceManager.GetString("InvalidValueText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} ({1})
        /// </summary>
        internal static string NameAndPartition {
            get {
                return ResourceManager.GetString("NameAndPartition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No guard is specified.
        /// </summary>
        internal static string NoGuardSpecified {
            get {
                return ResourceManager.GetString("NoGuardSpecified", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Privilege
        /// </summary>
        internal static string NoPrivilege {
            get {
                return ResourceManager.GetString("NoPrivilege", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No guard tour is specified.
        /// </summary>
        internal static string NoTourSpecified {
            get {
                return ResourceManager.GetString("NoTourSpecified", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A partition must be selected.
        /// </summary>
        internal static string PartitionValueRequired {
            get {
                return ResourceManager.GetString("PartitionValueRequired", resourceCulture);
            }
        }
    }
}
