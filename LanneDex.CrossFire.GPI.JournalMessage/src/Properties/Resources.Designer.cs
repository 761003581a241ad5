namespace LanneDex.CrossFire.GPI.JournalMessage.Properties
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources()
        {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if ((resourceMan == null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("LanneDex.CrossFire.GPI.JournalMessage.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }
        
        internal static string GeneralPurposeDeviceCommunicationFailure {
            get {
                return ResourceManager.GetString("GeneralPurposeDeviceCommunicationFailure", resourceCulture);
            }
        }
        
        internal static string GeneralPurposeDeviceCommunicationRestored {
            get {
                return ResourceManager.GetString("GeneralPurposeDeviceCommunicationRestored", resourceCulture);
            }
        }
        
        internal static string GeneralPurposeDeviceOpenPortFailure {
            get {
                return ResourceManager.GetString("GeneralPurposeDeviceOpenPortFailure", resourceCulture);
            }
        }
        
        internal static string GeneralPurposeDeviceOpenPortOkay {
            get {
                return ResourceManager.GetString("GeneralPurposeDeviceOpenPortOkay", resourceCulture);
            }
        }
        
        internal static string GeneralPurposeDeviceUnkownMessage {
            get {
                return ResourceManager.GetString("GeneralPurposeDeviceUnkownMessage", resourceCulture);
            }
        }
        
        internal static string GeneralPurposeInterfaceActivity {
            get {
                return ResourceManager.GetString("GeneralPurposeInterfaceActivity", resourceCulture);
            }
        }
        
        internal static string GeneralPurposeInterfaceFormat {
            get {
                return ResourceManager.GetString("GeneralPurposeInterfaceFormat", resourceCulture);
            }
        }
        
        internal static string GeneralPurposeInterfaceFormatString_1 {
            get {
                return ResourceManager.GetString("GeneralPurposeInterfaceFormatString_1", resourceCulture);
            }
        }

        internal static string GeneralPurposeInterfaceFormatString_2 {
            get {
                return ResourceManager.GetString("GeneralPurposeInterfaceFormatString_2", resourceCulture);
            }
        }
        
        internal static string GeneralPurposeInterfaceFormatString_3 {
            get {
                return ResourceManager.GetString("GeneralPurposeInterfaceFormatString_3", resourceCulture);
            }
        }
        
        internal static string GeneralPurposeInterfaceStarted {
            get {
                return ResourceManager.GetString("GeneralPurposeInterfaceStarted", resourceCulture);
            }
        }
        
        internal static string GeneralPurposeInterfaceStopped {
            get {
                return ResourceManager.GetString("GeneralPurposeInterfaceStopped", resourceCulture);
            }
        }
        
        internal static string GeneralPurposeMonitoringPointStatus1Active {
            get {
                return ResourceManager.GetString("GeneralPurposeMonitoringPointStatus1Active", resourceCulture);
            }
        }
        
        internal static string GeneralPurposeMonitoringPointStatus1Inactive {
            get {
                return ResourceManager.GetString("GeneralPurposeMonitoringPointStatus1Inactive", resourceCulture);
            }
        }
        
        internal static string GeneralPurposeMonitoringPointStatus2Active {
            get {
                return ResourceManager.GetString("GeneralPurposeMonitoringPointStatus2Active", resourceCulture);
            }
        }
        
        internal static string GeneralPurposeMonitoringPointStatus2Inactive {
            get {
                return ResourceManager.GetString("GeneralPurposeMonitoringPointStatus2Inactive", resourceCulture);
            }
        }
        
        internal static string GeneralPurposeMonitoringPointStatus3Active {
            get {
                return ResourceManager.GetString("GeneralPurposeMonitoringPointStatus3Active", resourceCulture);
            }
        }
        
        internal static string GeneralPurposeMonitoringPointStatus3Inactive {
            get {
                return ResourceManager.GetString("GeneralPurposeMonitoringPointStatus3Inactive", resourceCulture);
            }
        }
        
        internal static string GeneralPurposeMonitoringPointStatus4Active {
            get {
                return ResourceManager.GetString("GeneralPurposeMonitoringPointStatus4Active", resourceCulture);
            }
        }
        
        internal static string GeneralPurposeMonitoringPointStatus4Inactive {
            get {
                return ResourceManager.GetString("GeneralPurposeMonitoringPointStatus4Inactive", resourceCulture);
            }
        }
        
        internal static string GeneralPurposeMonitoringPointStatus5Active {
            get {
                return ResourceManager.GetString("GeneralPurposeMonitoringPointStatus5Active", resourceCulture);
            }
        }
        
        internal static string GeneralPurposeMonitoringPointStatus5Inactive {
            get {
                return ResourceManager.GetString("GeneralPurposeMonitoringPointStatus5Inactive", resourceCulture);
            }
        }
    }
}
