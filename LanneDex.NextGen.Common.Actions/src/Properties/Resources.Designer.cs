namespace LanneDex.NextGen.Common.Actions.Properties {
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("LanneDex.NextGen.Common.Actions.Properties.Resources", typeof(Resources).Assembly);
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
        ///   Looks up a localized string similar to The email address of {0} is not valid: {1}
        /// </summary>
        internal static string EmailReminderAddressError {
            get {
                return ResourceManager.GetString("EmailReminderAddressError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The reminder email to {0} could not be sent: {1}
        /// </summary>
        internal static string EmailReminderBlocked {
            get {
                return ResourceManager.GetString("EmailReminderBlocked", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The temporary credential issued to you on {0} has not been returned. Please return it.
        /// </summary>
        internal static string EmailReminderBody {
            get {
                return ResourceManager.GetString("EmailReminderBody", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} has no email address; no reminder was sent.
        /// </summary>
        internal static string EmailReminderNoEmailAddress {
            get {
                return ResourceManager.GetString("EmailReminderNoEmailAddress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Temporary credential {0} is not assigned to a person; no reminder was sent.
        /// </summary>
        internal static string EmailReminderNoPerson {
            get {
                return ResourceManager.GetString("EmailReminderNoPerson", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Temporary credential not returned
        /// </summary>
        internal static string EmailReminderSubject {
            get {
                return ResourceManager.GetString("EmailReminderSubject", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The guard tour is not {0}.
        /// </summary>
        internal static string GuardTour_Format1 {
            get {
                return ResourceManager.GetString("GuardTour_Format1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Guard: {0}
        /// </summary>
        internal static string GuardTour_Guard {
            get {
                return ResourceManager.GetString("GuardTour_Guard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No credential was given.
        /// </summary>
        internal static string NoCredential {
            get {
                return ResourceManager.GetString("NoCredential", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The query for the images to export timed out.
        /// </summary>
        internal static string QueryTimeoutForExportImages {
            get {
                return ResourceManager.GetString("QueryTimeoutForExportImages", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Temporary credential {0} is issued in the future; no reminder was sent.
        /// </summary>
        internal static string SkipFutureCred {
            get {
                return ResourceManager.GetString("SkipFutureCred", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Credential {0} is not temporary; no reminder was sent.
        /// </summary>
        internal static string SkipNonTempCred {
            get {
                return ResourceManager.GetString("SkipNonTempCred", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Temporary credential {0} is unassigned; no reminder was sent.
        /// </summary>
        internal static string SkipUnassigned {
            get {
                return ResourceManager.GetString("SkipUnassigned", resourceCulture);
            }
        }
    }
}
