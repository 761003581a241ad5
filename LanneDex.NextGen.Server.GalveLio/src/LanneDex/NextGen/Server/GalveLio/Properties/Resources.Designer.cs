namespace LanneDex.NextGen.Server.GalveLio.Properties {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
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
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("LanneDex.NextGen.Server.GalveLio.Properties.Resources", typeof(Resources).Assembly);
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
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Access point .
        /// </summary>
        internal static string AccessPointDescriptionPrefix {
            get {
                return ResourceManager.GetString("AccessPointDescriptionPrefix", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Discover readers failed.
        /// </summary>
        internal static string DSRDiscoverReaderFailed {
            get {
                return ResourceManager.GetString("DSRDiscoverReaderFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Discover readers in progress.
        /// </summary>
        internal static string DSRDiscoverReaderInProgress {
            get {
                return ResourceManager.GetString("DSRDiscoverReaderInProgress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Discover readers pending.
        /// </summary>
        internal static string DSRDiscoverReaderPending {
            get {
                return ResourceManager.GetString("DSRDiscoverReaderPending", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Discover readers succeeded.
        /// </summary>
        internal static string DSRDiscoverReaderSucceeded {
            get {
                return ResourceManager.GetString("DSRDiscoverReaderSucceeded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Door.
        /// </summary>
        internal static string Door {
            get {
                return ResourceManager.GetString("Door", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Biometrics.
        /// </summary>
        internal static string ReaderType_Biometrics {
            get {
                return ResourceManager.GetString("ReaderType_Biometrics", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Keypad.
        /// </summary>
        internal static string ReaderType_Keypad {
            get {
                return ResourceManager.GetString("ReaderType_Keypad", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mag Card.
        /// </summary>
        internal static string ReaderType_MagCard {
            get {
                return ResourceManager.GetString("ReaderType_MagCard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Prox.
        /// </summary>
        internal static string ReaderType_Prox {
            get {
                return ResourceManager.GetString("ReaderType_Prox", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to iClass.
        /// </summary>
        internal static string ReaderType_iClass {
            get {
                return ResourceManager.GetString("ReaderType_iClass", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unknown person with credential ID {0}.
        /// </summary>
        internal static string UnknownPersonWithCredentialId {
            get {
                return ResourceManager.GetString("UnknownPersonWithCredentialId", resourceCulture);
            }
        }
    }
}
