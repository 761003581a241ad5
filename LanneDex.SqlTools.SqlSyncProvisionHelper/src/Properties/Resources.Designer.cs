namespace LanneDex.SqlTools.SqlSyncProvisionHelper.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("LanneDex.SqlTools.SqlSyncProvisionHelper.Properties.Resources", typeof(Resources).Assembly);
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
        
        internal static string BulkDelProc {
            get {
                return ResourceManager.GetString("BulkDelProc", resourceCulture);
            }
        }
        
        internal static string BulkInsProc {
            get {
                return ResourceManager.GetString("BulkInsProc", resourceCulture);
            }
        }
        
        internal static string BulkType {
            get {
                return ResourceManager.GetString("BulkType", resourceCulture);
            }
        }
        
        internal static string BulkUpdProc {
            get {
                return ResourceManager.GetString("BulkUpdProc", resourceCulture);
            }
        }
        
        internal static string DelMetaProc {
            get {
                return ResourceManager.GetString("DelMetaProc", resourceCulture);
            }
        }
        
        internal static string DelProc {
            get {
                return ResourceManager.GetString("DelProc", resourceCulture);
            }
        }
        
        internal static string DelTrig {
            get {
                return ResourceManager.GetString("DelTrig", resourceCulture);
            }
        }
        
        internal static string InsMetaProc {
            get {
                return ResourceManager.GetString("InsMetaProc", resourceCulture);
            }
        }
        
        internal static string InsProc {
            get {
                return ResourceManager.GetString("InsProc", resourceCulture);
            }
        }
        
        internal static string InsTrig {
            get {
                return ResourceManager.GetString("InsTrig", resourceCulture);
            }
        }
        
        internal static string SelChngProc {
            get {
                return ResourceManager.GetString("SelChngProc", resourceCulture);
            }
        }
        
        internal static string SelChngProcUdfTrackingPartitionID {
            get {
                return ResourceManager.GetString("SelChngProcUdfTrackingPartitionID", resourceCulture);
            }
        }
        
        internal static string SelectChanges {
            get {
                return ResourceManager.GetString("SelectChanges", resourceCulture);
            }
        }
        
        internal static string SelRowProc {
            get {
                return ResourceManager.GetString("SelRowProc", resourceCulture);
            }
        }
        
        internal static string UpdMetaProc {
            get {
                return ResourceManager.GetString("UpdMetaProc", resourceCulture);
            }
        }
        
        internal static string UpdProc {
            get {
                return ResourceManager.GetString("UpdProc", resourceCulture);
            }
        }
        
        internal static string UpdTrig {
            get {
                return ResourceManager.GetString("UpdTrig", resourceCulture);
            }
        }
    }
}
