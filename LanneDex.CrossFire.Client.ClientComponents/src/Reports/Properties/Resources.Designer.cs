namespace LanneDex.CrossFire.Client.ClientComponents.Reports.Properties {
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("LanneDex.CrossFire.Client.ClientComponents.Reports.Properties.Resources", typeof(Resources).Assembly);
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
        ///   Looks up a localized string similar to Form.
        /// </summary>
        internal static string Form {
            get {
                return ResourceManager.GetString("Form", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Report error.
        /// </summary>
        internal static string ReportErrTitle {
            get {
                return ResourceManager.GetString("ReportErrTitle", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Confirm.
        /// </summary>
        internal static string Confirm {
            get {
                return ResourceManager.GetString("Confirm", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Error.
        /// </summary>
        internal static string Error {
            get {
                return ResourceManager.GetString("Error", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The report layout will be created again and changes made to it will be lost. Continue?.
        /// </summary>
        internal static string ReportEditConfirmRecreateLayout {
            get {
                return ResourceManager.GetString("ReportEditConfirmRecreateLayout", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The report could not be run..
        /// </summary>
        internal static string ReportErrRunning {
            get {
                return ResourceManager.GetString("ReportErrRunning", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The report could not be saved..
        /// </summary>
        internal static string ReportErrSaving {
            get {
                return ResourceManager.GetString("ReportErrSaving", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to {0} of {1}.
        /// </summary>
        internal static string ReportResultPageCount {
            get {
                return ResourceManager.GetString("ReportResultPageCount", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to {0:N0} KB ({1:N0} bytes).
        /// </summary>
        internal static string ReportResultSizeKB {
            get {
                return ResourceManager.GetString("ReportResultSizeKB", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to {0:N1} MB ({1:N0} bytes).
        /// </summary>
        internal static string ReportResultSizeMB {
            get {
                return ResourceManager.GetString("ReportResultSizeMB", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to {0} ({1}%).
        /// </summary>
        internal static string ReportResultStatus {
            get {
                return ResourceManager.GetString("ReportResultStatus", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to {0} started on the server.
        /// </summary>
        internal static string ReportStartedOnServer {
            get {
                return ResourceManager.GetString("ReportStartedOnServer", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The report's data schema has changed. Check the selected fields..
        /// </summary>
        internal static string ReportsSchemaChanged {
            get {
                return ResourceManager.GetString("ReportsSchemaChanged", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Report result.
        /// </summary>
        internal static string ResultErrTitle {
            get {
                return ResourceManager.GetString("ResultErrTitle", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Select at least one field..
        /// </summary>
        internal static string SelectedFields {
            get {
                return ResourceManager.GetString("SelectedFields", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Updating.
        /// </summary>
        internal static string Updating {
            get {
                return ResourceManager.GetString("Updating", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Warning.
        /// </summary>
        internal static string Warning {
            get {
                return ResourceManager.GetString("Warning", resourceCulture);
            }
        }
    }
}
