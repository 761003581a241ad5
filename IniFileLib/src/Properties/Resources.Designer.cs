namespace IniFileLib.Properties {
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("IniFileLib.Properties.Resources", typeof(Resources).Assembly);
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
        ///   Looks up a localized string similar to Creating the card format data may take a long time.
        /// </summary>
        internal static string CardFormatTakeLongTime {
            get {
                return ResourceManager.GetString("CardFormatTakeLongTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ID Setup
        /// </summary>
        internal static string CCUREIDSetup {
            get {
                return ResourceManager.GetString("CCUREIDSetup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Copying card formats...
        /// </summary>
        internal static string CopyingCardFormatsMessage {
            get {
                return ResourceManager.GetString("CopyingCardFormatsMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Created records: {0}
        /// </summary>
        internal static string CreatedRecords {
            get {
                return ResourceManager.GetString("CreatedRecords", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Deleted records: {0}
        /// </summary>
        internal static string DeletedRecords {
            get {
                return ResourceManager.GetString("DeletedRecords", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Templates cannot be added to a global partition.
        /// </summary>
        internal static string GlobalTemplateNotAllowed {
            get {
                return ResourceManager.GetString("GlobalTemplateNotAllowed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The image is too big.
        /// </summary>
        internal static string ImageTooBig {
            get {
                return ResourceManager.GetString("ImageTooBig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Processing records: {0}
        /// </summary>
        internal static string ProcessingRecords {
            get {
                return ResourceManager.GetString("ProcessingRecords", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Warning
        /// </summary>
        internal static string Warning {
            get {
                return ResourceManager.GetString("Warning", resourceCulture);
            }
        }
    }
}
