namespace CalmeLio.Common.VideoEdge4.Objects.Properties
{
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute(), global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0"), global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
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
                if (object.ReferenceEquals(resourceMan, null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CalmeLio.Common.VideoEdge4.Objects.Properties.Resources", typeof(Resources).Assembly);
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

        internal static string Alarm
        {
            get
            {
                return ResourceManager.GetString("Alarm", resourceCulture);
            }
        }

        internal static string DryContact
        {
            get
            {
                return ResourceManager.GetString("DryContact", resourceCulture);
            }
        }

        internal static string FailoverOccurred
        {
            get
            {
                return ResourceManager.GetString("FailoverOccurred", resourceCulture);
            }
        }

        internal static string HardDriveFailure
        {
            get
            {
                return ResourceManager.GetString("HardDriveFailure", resourceCulture);
            }
        }

        internal static string IsSecureConnection
        {
            get
            {
                return ResourceManager.GetString("IsSecureConnection", resourceCulture);
            }
        }

        internal static string IsWanMode
        {
            get
            {
                return ResourceManager.GetString("IsWanMode", resourceCulture);
            }
        }

        internal static string Monitor
        {
            get
            {
                return ResourceManager.GetString("Monitor", resourceCulture);
            }
        }

        internal static string Offline
        {
            get
            {
                return ResourceManager.GetString("Offline", resourceCulture);
            }
        }

        internal static string Online
        {
            get
            {
                return ResourceManager.GetString("Online", resourceCulture);
            }
        }

        internal static string Overheating
        {
            get
            {
                return ResourceManager.GetString("Overheating", resourceCulture);
            }
        }

        internal static string RAIDDegrading
        {
            get
            {
                return ResourceManager.GetString("RAIDDegrading", resourceCulture);
            }
        }

        internal static string Rebooted
        {
            get
            {
                return ResourceManager.GetString("Rebooted", resourceCulture);
            }
        }

        internal static string SwitchedToBackupServer
        {
            get
            {
                return ResourceManager.GetString("SwitchedToBackupServer", resourceCulture);
            }
        }

        internal static string Unknown
        {
            get
            {
                return ResourceManager.GetString("Unknown", resourceCulture);
            }
        }

        internal static string UserAlarm
        {
            get
            {
                return ResourceManager.GetString("UserAlarm", resourceCulture);
            }
        }

        internal static string VideoEdge4VideoCamera
        {
            get
            {
                return ResourceManager.GetString("VideoEdge4VideoCamera", resourceCulture);
            }
        }

        internal static string VideoEdge4VideoCameraDescription
        {
            get
            {
                return ResourceManager.GetString("VideoEdge4VideoCameraDescription", resourceCulture);
            }
        }

        internal static string VideoEdge4VideoCameraDryContactToolTipText
        {
            get
            {
                return ResourceManager.GetString("VideoEdge4VideoCameraDryContactToolTipText", resourceCulture);
            }
        }

        internal static string VideoEdge4VideoCameraUserAlarmToolTipText
        {
            get
            {
                return ResourceManager.GetString("VideoEdge4VideoCameraUserAlarmToolTipText", resourceCulture);
            }
        }

        internal static string VideoEdge4VideoServer
        {
            get
            {
                return ResourceManager.GetString("VideoEdge4VideoServer", resourceCulture);
            }
        }

        internal static string VideoEdge4VideoServerAlarmPortToolTipText
        {
            get
            {
                return ResourceManager.GetString("VideoEdge4VideoServerAlarmPortToolTipText", resourceCulture);
            }
        }

        internal static string VideoEdge4VideoServerCommlossToolTipText
        {
            get
            {
                return ResourceManager.GetString("VideoEdge4VideoServerCommlossToolTipText", resourceCulture);
            }
        }

        internal static string VideoEdge4VideoServerCommRestoreToolTipText
        {
            get
            {
                return ResourceManager.GetString("VideoEdge4VideoServerCommRestoreToolTipText", resourceCulture);
            }
        }

        internal static string VideoEdge4VideoServerDescription
        {
            get
            {
                return ResourceManager.GetString("VideoEdge4VideoServerDescription", resourceCulture);
            }
        }

        internal static string VideoEdge4VideoServerFailoverOccurredToolTipText
        {
            get
            {
                return ResourceManager.GetString("VideoEdge4VideoServerFailoverOccurredToolTipText", resourceCulture);
            }
        }

        internal static string VideoEdge4VideoServerHarDriveFailureToolTipText
        {
            get
            {
                return ResourceManager.GetString("VideoEdge4VideoServerHarDriveFailureToolTipText", resourceCulture);
            }
        }

        internal static string VideoEdge4VideoServerIPAddressToolTipText
        {
            get
            {
                return ResourceManager.GetString("VideoEdge4VideoServerIPAddressToolTipText", resourceCulture);
            }
        }

        internal static string VideoEdge4VideoServerIsSecureConnectionToolTipText
        {
            get
            {
                return ResourceManager.GetString("VideoEdge4VideoServerIsSecureConnectionToolTipText", resourceCulture);
            }
        }

        internal static string VideoEdge4VideoServerIsWanModeToolTipText
        {
            get
            {
                return ResourceManager.GetString("VideoEdge4VideoServerIsWanModeToolTipText", resourceCulture);
            }
        }

        internal static string VideoEdge4VideoServerLivePortToolTipText
        {
            get
            {
                return ResourceManager.GetString("VideoEdge4VideoServerLivePortToolTipText", resourceCulture);
            }
        }

        internal static string VideoEdge4VideoServerMonitorToolTipText
        {
            get
            {
                return ResourceManager.GetString("VideoEdge4VideoServerMonitorToolTipText", resourceCulture);
            }
        }

        internal static string VideoEdge4VideoServerOverheatingToolTipText
        {
            get
            {
                return ResourceManager.GetString("VideoEdge4VideoServerOverheatingToolTipText", resourceCulture);
            }
        }

        internal static string VideoEdge4VideoServerPollPeriodToolTipText
        {
            get
            {
                return ResourceManager.GetString("VideoEdge4VideoServerPollPeriodToolTipText", resourceCulture);
            }
        }

        internal static string VideoEdge4VideoServerRAIDDegradingToolTipText
        {
            get
            {
                return ResourceManager.GetString("VideoEdge4VideoServerRAIDDegradingToolTipText", resourceCulture);
            }
        }

        internal static string VideoEdge4VideoServerRebootedToolTipText
        {
            get
            {
                return ResourceManager.GetString("VideoEdge4VideoServerRebootedToolTipText", resourceCulture);
            }
        }

        internal static string VideoEdge4VideoServerSwithedToBackupServerToolTipText
        {
            get
            {
                return ResourceManager.GetString("VideoEdge4VideoServerSwithedToBackupServerToolTipText", resourceCulture);
            }
        }

        internal static string VideoProtocol
        {
            get
            {
                return ResourceManager.GetString("VideoProtocol", resourceCulture);
            }
        }

        internal static string VideoProtocolEnum
        {
            get
            {
                return ResourceManager.GetString("VideoProtocolEnum", resourceCulture);
            }
        }
    }
}
