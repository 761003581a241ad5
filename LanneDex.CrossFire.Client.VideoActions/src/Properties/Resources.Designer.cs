namespace LanneDex.CrossFire.Client.VideoActions.Properties
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("LanneDex.CrossFire.Client.VideoActions.Properties.Resources", typeof(Resources).Assembly);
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

        internal static string CameraActionErrorTitle
        {
            get
            {
                return ResourceManager.GetString("CameraActionErrorTitle", resourceCulture);
            }
        }

        internal static string CameraPatternCommand
        {
            get
            {
                return ResourceManager.GetString("CameraPatternCommand", resourceCulture);
            }
        }

        internal static string CameraPresetCommand
        {
            get
            {
                return ResourceManager.GetString("CameraPresetCommand", resourceCulture);
            }
        }

        internal static string InvalidPatternNumber
        {
            get
            {
                return ResourceManager.GetString("InvalidPatternNumber", resourceCulture);
            }
        }

        internal static string InvalidRecordTime
        {
            get
            {
                return ResourceManager.GetString("InvalidRecordTime", resourceCulture);
            }
        }

        internal static string InvallidPresetNumber
        {
            get
            {
                return ResourceManager.GetString("InvallidPresetNumber", resourceCulture);
            }
        }

        internal static string NoCameraSelectedInCameraAction
        {
            get
            {
                return ResourceManager.GetString("NoCameraSelectedInCameraAction", resourceCulture);
            }
        }

        internal static string NoServerSelectedInCameraAction
        {
            get
            {
                return ResourceManager.GetString("NoServerSelectedInCameraAction", resourceCulture);
            }
        }

        internal static string RecordCamera
        {
            get
            {
                return ResourceManager.GetString("RecordCamera", resourceCulture);
            }
        }

        internal static string SoftTrigger
        {
            get
            {
                return ResourceManager.GetString("SoftTrigger", resourceCulture);
            }
        }

        internal static string FrameRateLabel
        {
            get
            {
                return ResourceManager.GetString("FrameRateLabel", resourceCulture);
            }
        }

        internal static string ServerActionTypeLabel
        {
            get
            {
                return ResourceManager.GetString("ServerActionTypeLabel", resourceCulture);
            }
        }

        internal static string TimeSyncLabel
        {
            get
            {
                return ResourceManager.GetString("TimeSyncLabel", resourceCulture);
            }
        }

        internal static string VideoServerLabel
        {
            get
            {
                return ResourceManager.GetString("VideoServerLabel", resourceCulture);
            }
        }
    }
}
