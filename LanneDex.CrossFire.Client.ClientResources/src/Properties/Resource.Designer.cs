namespace LanneDex.CrossFire.Client.ClientResources.Properties
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resource
    {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resource()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if ((resourceMan == null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("LanneDex.CrossFire.Client.ClientResources.Properties.Resource", typeof(Resource).Assembly);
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

        internal static string AckAndClear
        {
            get
            {
                return ResourceManager.GetString("AckAndClear", resourceCulture);
            }
        }

        internal static string Acknowledge
        {
            get
            {
                return ResourceManager.GetString("Acknowledge", resourceCulture);
            }
        }

        internal static string Activate
        {
            get
            {
                return ResourceManager.GetString("Activate", resourceCulture);
            }
        }

        internal static string ActivateAlarm
        {
            get
            {
                return ResourceManager.GetString("ActivateAlarm", resourceCulture);
            }
        }

        internal static string ActiveCauses
        {
            get
            {
                return ResourceManager.GetString("ActiveCauses", resourceCulture);
            }
        }

        internal static string AdjustFrameRate
        {
            get
            {
                return ResourceManager.GetString("AdjustFrameRate", resourceCulture);
            }
        }

        internal static string AlarmNumber
        {
            get
            {
                return ResourceManager.GetString("AlarmNumber", resourceCulture);
            }
        }

        internal static string AllRowsFilteredOut
        {
            get
            {
                return ResourceManager.GetString("AllRowsFilteredOut", resourceCulture);
            }
        }

        internal static string AreaActivity
        {
            get
            {
                return ResourceManager.GetString("AreaActivity", resourceCulture);
            }
        }

        internal static string Arm
        {
            get
            {
                return ResourceManager.GetString("Arm", resourceCulture);
            }
        }

        internal static string ArmedCauses
        {
            get
            {
                return ResourceManager.GetString("ArmedCauses", resourceCulture);
            }
        }

        internal static string CallCameraPattern
        {
            get
            {
                return ResourceManager.GetString("CallCameraPattern", resourceCulture);
            }
        }

        internal static string CallCameraPreset
        {
            get
            {
                return ResourceManager.GetString("CallCameraPreset", resourceCulture);
            }
        }

        internal static string CallUpCamera
        {
            get
            {
                return ResourceManager.GetString("CallUpCamera", resourceCulture);
            }
        }

        internal static string CallUpSalvo
        {
            get
            {
                return ResourceManager.GetString("CallUpSalvo", resourceCulture);
            }
        }

        internal static string CallUpSequence
        {
            get
            {
                return ResourceManager.GetString("CallUpSequence", resourceCulture);
            }
        }

        internal static string CameraNumber
        {
            get
            {
                return ResourceManager.GetString("CameraNumber", resourceCulture);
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

        internal static string CardAdmitted
        {
            get
            {
                return ResourceManager.GetString("CardAdmitted", resourceCulture);
            }
        }

        internal static string CardRejected
        {
            get
            {
                return ResourceManager.GetString("CardRejected", resourceCulture);
            }
        }

        internal static string Clear
        {
            get
            {
                return ResourceManager.GetString("Clear", resourceCulture);
            }
        }

        internal static string ColumnChooserButtonToolTip
        {
            get
            {
                return ResourceManager.GetString("ColumnChooserButtonToolTip", resourceCulture);
            }
        }

        internal static string ColumnChooserButtonToolTip1
        {
            get
            {
                return ResourceManager.GetString("ColumnChooserButtonToolTip1", resourceCulture);
            }
        }

        internal static string Deactivate
        {
            get
            {
                return ResourceManager.GetString("Deactivate", resourceCulture);
            }
        }

        internal static string DeactivateAlarm
        {
            get
            {
                return ResourceManager.GetString("DeactivateAlarm", resourceCulture);
            }
        }

        internal static string DeviceActivity
        {
            get
            {
                return ResourceManager.GetString("DeviceActivity", resourceCulture);
            }
        }

        internal static string DeviceError
        {
            get
            {
                return ResourceManager.GetString("DeviceError", resourceCulture);
            }
        }

        internal static string Disabled
        {
            get
            {
                return ResourceManager.GetString("Disabled", resourceCulture);
            }
        }

        internal static string Disarm
        {
            get
            {
                return ResourceManager.GetString("Disarm", resourceCulture);
            }
        }

        internal static string DoubleSwipe
        {
            get
            {
                return ResourceManager.GetString("DoubleSwipe", resourceCulture);
            }
        }

        internal static string Enabled
        {
            get
            {
                return ResourceManager.GetString("Enabled", resourceCulture);
            }
        }

        internal static string Error
        {
            get
            {
                return ResourceManager.GetString("Error", resourceCulture);
            }
        }

        internal static string FastFlash
        {
            get
            {
                return ResourceManager.GetString("FastFlash", resourceCulture);
            }
        }

        internal static string FilterClearButtonToolTip_FilterCell
        {
            get
            {
                return ResourceManager.GetString("FilterClearButtonToolTip_FilterCell", resourceCulture);
            }
        }

        internal static string FilterClearButtonToolTip_RowSelector
        {
            get
            {
                return ResourceManager.GetString("FilterClearButtonToolTip_RowSelector", resourceCulture);
            }
        }

        internal static string ForceArm
        {
            get
            {
                return ResourceManager.GetString("ForceArm", resourceCulture);
            }
        }

        internal static string GroupByButtonToolTip
        {
            get
            {
                return ResourceManager.GetString("GroupByButtonToolTip", resourceCulture);
            }
        }

        internal static string HideOption
        {
            get
            {
                return ResourceManager.GetString("HideOption", resourceCulture);
            }
        }

        internal static string Initialize
        {
            get
            {
                return ResourceManager.GetString("Initialize", resourceCulture);
            }
        }

        internal static string Latch
        {
            get
            {
                return ResourceManager.GetString("Latch", resourceCulture);
            }
        }

        internal static string LDR_Layout_mask
        {
            get
            {
                return ResourceManager.GetString("LDR_Layout_mask", resourceCulture);
            }
        }

        internal static string LogMessage
        {
            get
            {
                return ResourceManager.GetString("LogMessage", resourceCulture);
            }
        }

        internal static string ManualAction
        {
            get
            {
                return ResourceManager.GetString("ManualAction", resourceCulture);
            }
        }

        internal static string MomentaryFastFlash
        {
            get
            {
                return ResourceManager.GetString("MomentaryFastFlash", resourceCulture);
            }
        }

        internal static string MomentarySlowFlash
        {
            get
            {
                return ResourceManager.GetString("MomentarySlowFlash", resourceCulture);
            }
        }

        internal static string MonitorNumber
        {
            get
            {
                return ResourceManager.GetString("MonitorNumber", resourceCulture);
            }
        }

        internal static string NetVideoActivity
        {
            get
            {
                return ResourceManager.GetString("NetVideoActivity", resourceCulture);
            }
        }

        internal static string NewTemplateVerbDisplayName
        {
            get
            {
                return ResourceManager.GetString("NewTemplateVerbDisplayName", resourceCulture);
            }
        }

        internal static string NewVerbDisplayName
        {
            get
            {
                return ResourceManager.GetString("NewVerbDisplayName", resourceCulture);
            }
        }

        internal static string NoAccess
        {
            get
            {
                return ResourceManager.GetString("NoAccess", resourceCulture);
            }
        }

        internal static string NoDefaultView
        {
            get
            {
                return ResourceManager.GetString("NoDefaultView", resourceCulture);
            }
        }

        internal static string ObjectChangedState
        {
            get
            {
                return ResourceManager.GetString("ObjectChangedState", resourceCulture);
            }
        }

        internal static string ObjectCreationError
        {
            get
            {
                return ResourceManager.GetString("ObjectCreationError", resourceCulture);
            }
        }

        internal static string ObjectNotFound
        {
            get
            {
                return ResourceManager.GetString("ObjectNotFound", resourceCulture);
            }
        }

        internal static string OperatorActivity
        {
            get
            {
                return ResourceManager.GetString("OperatorActivity", resourceCulture);
            }
        }

        internal static string OperatorLogin
        {
            get
            {
                return ResourceManager.GetString("OperatorLogin", resourceCulture);
            }
        }

        internal static string Poll
        {
            get
            {
                return ResourceManager.GetString("Poll", resourceCulture);
            }
        }

        internal static string PresetNumber
        {
            get
            {
                return ResourceManager.GetString("PresetNumber", resourceCulture);
            }
        }

        internal static string Pulse
        {
            get
            {
                return ResourceManager.GetString("Pulse", resourceCulture);
            }
        }

        internal static string PulseEvent
        {
            get
            {
                return ResourceManager.GetString("PulseEvent", resourceCulture);
            }
        }

        internal static string ReadOnly
        {
            get
            {
                return ResourceManager.GetString("ReadOnly", resourceCulture);
            }
        }

        internal static string RecordCamera
        {
            get
            {
                return ResourceManager.GetString("RecordCamera", resourceCulture);
            }
        }

        internal static string RowFilterDialogBlanksItem
        {
            get
            {
                return ResourceManager.GetString("RowFilterDialogBlanksItem", resourceCulture);
            }
        }

        internal static string RowFilterDialogDBNullItem
        {
            get
            {
                return ResourceManager.GetString("RowFilterDialogDBNullItem", resourceCulture);
            }
        }

        internal static string RowFilterDialogEmptyTextItem
        {
            get
            {
                return ResourceManager.GetString("RowFilterDialogEmptyTextItem", resourceCulture);
            }
        }

        internal static string RowFilterDialogOperandHeaderCaption
        {
            get
            {
                return ResourceManager.GetString("RowFilterDialogOperandHeaderCaption", resourceCulture);
            }
        }

        internal static string RowFilterDialogOperatorHeaderCaption
        {
            get
            {
                return ResourceManager.GetString("RowFilterDialogOperatorHeaderCaption", resourceCulture);
            }
        }

        internal static string RowFilterDialogTitlePrefix
        {
            get
            {
                return ResourceManager.GetString("RowFilterDialogTitlePrefix", resourceCulture);
            }
        }

        internal static string RowFilterDropDown_Operator_Contains
        {
            get
            {
                return ResourceManager.GetString("RowFilterDropDown_Operator_Contains", resourceCulture);
            }
        }

        internal static string RowFilterDropDown_Operator_DoesNotContain
        {
            get
            {
                return ResourceManager.GetString("RowFilterDropDown_Operator_DoesNotContain", resourceCulture);
            }
        }

        internal static string RowFilterDropDown_Operator_DoesNotEndWith
        {
            get
            {
                return ResourceManager.GetString("RowFilterDropDown_Operator_DoesNotEndWith", resourceCulture);
            }
        }

        internal static string RowFilterDropDown_Operator_DoesNotMatch
        {
            get
            {
                return ResourceManager.GetString("RowFilterDropDown_Operator_DoesNotMatch", resourceCulture);
            }
        }

        internal static string RowFilterDropDown_Operator_DoesNotStartWith
        {
            get
            {
                return ResourceManager.GetString("RowFilterDropDown_Operator_DoesNotStartWith", resourceCulture);
            }
        }

        internal static string RowFilterDropDown_Operator_EndsWith
        {
            get
            {
                return ResourceManager.GetString("RowFilterDropDown_Operator_EndsWith", resourceCulture);
            }
        }

        internal static string RowFilterDropDown_Operator_Equals
        {
            get
            {
                return ResourceManager.GetString("RowFilterDropDown_Operator_Equals", resourceCulture);
            }
        }

        internal static string RowFilterDropDown_Operator_GreaterThan
        {
            get
            {
                return ResourceManager.GetString("RowFilterDropDown_Operator_GreaterThan", resourceCulture);
            }
        }

        internal static string RowFilterDropDown_Operator_GreaterThanOrEqualTo
        {
            get
            {
                return ResourceManager.GetString("RowFilterDropDown_Operator_GreaterThanOrEqualTo", resourceCulture);
            }
        }

        internal static string RowFilterDropDown_Operator_LessThan
        {
            get
            {
                return ResourceManager.GetString("RowFilterDropDown_Operator_LessThan", resourceCulture);
            }
        }

        internal static string RowFilterDropDown_Operator_LessThanOrEqualTo
        {
            get
            {
                return ResourceManager.GetString("RowFilterDropDown_Operator_LessThanOrEqualTo", resourceCulture);
            }
        }

        internal static string RowFilterDropDown_Operator_Like
        {
            get
            {
                return ResourceManager.GetString("RowFilterDropDown_Operator_Like", resourceCulture);
            }
        }

        internal static string RowFilterDropDown_Operator_Match
        {
            get
            {
                return ResourceManager.GetString("RowFilterDropDown_Operator_Match", resourceCulture);
            }
        }

        internal static string RowFilterDropDown_Operator_NotEquals
        {
            get
            {
                return ResourceManager.GetString("RowFilterDropDown_Operator_NotEquals", resourceCulture);
            }
        }

        internal static string RowFilterDropDown_Operator_NotLike
        {
            get
            {
                return ResourceManager.GetString("RowFilterDropDown_Operator_NotLike", resourceCulture);
            }
        }

        internal static string RowFilterDropDown_Operator_StartsWith
        {
            get
            {
                return ResourceManager.GetString("RowFilterDropDown_Operator_StartsWith", resourceCulture);
            }
        }

        internal static string RowFilterDropDownAllItem
        {
            get
            {
                return ResourceManager.GetString("RowFilterDropDownAllItem", resourceCulture);
            }
        }

        internal static string RowFilterDropDownBlanksItem
        {
            get
            {
                return ResourceManager.GetString("RowFilterDropDownBlanksItem", resourceCulture);
            }
        }

        internal static string RowFilterDropDownCustomItem
        {
            get
            {
                return ResourceManager.GetString("RowFilterDropDownCustomItem", resourceCulture);
            }
        }

        internal static string RowFilterDropDownEquals
        {
            get
            {
                return ResourceManager.GetString("RowFilterDropDownEquals", resourceCulture);
            }
        }

        internal static string RowFilterDropDownGreaterThan
        {
            get
            {
                return ResourceManager.GetString("RowFilterDropDownGreaterThan", resourceCulture);
            }
        }

        internal static string RowFilterDropDownGreaterThanOrEqualTo
        {
            get
            {
                return ResourceManager.GetString("RowFilterDropDownGreaterThanOrEqualTo", resourceCulture);
            }
        }

        internal static string RowFilterDropDownLessThan
        {
            get
            {
                return ResourceManager.GetString("RowFilterDropDownLessThan", resourceCulture);
            }
        }

        internal static string RowFilterDropDownLessThanOrEqualTo
        {
            get
            {
                return ResourceManager.GetString("RowFilterDropDownLessThanOrEqualTo", resourceCulture);
            }
        }

        internal static string RowFilterDropDownLike
        {
            get
            {
                return ResourceManager.GetString("RowFilterDropDownLike", resourceCulture);
            }
        }

        internal static string RowFilterDropDownMatch
        {
            get
            {
                return ResourceManager.GetString("RowFilterDropDownMatch", resourceCulture);
            }
        }

        internal static string RowFilterDropDownNonBlanksItem
        {
            get
            {
                return ResourceManager.GetString("RowFilterDropDownNonBlanksItem", resourceCulture);
            }
        }

        internal static string RowFilterDropDownNotEquals
        {
            get
            {
                return ResourceManager.GetString("RowFilterDropDownNotEquals", resourceCulture);
            }
        }

        internal static string RowFilterLogicalOperator_And
        {
            get
            {
                return ResourceManager.GetString("RowFilterLogicalOperator_And", resourceCulture);
            }
        }

        internal static string RowFilterLogicalOperator_Or
        {
            get
            {
                return ResourceManager.GetString("RowFilterLogicalOperator_Or", resourceCulture);
            }
        }

        internal static string RowFilterPatternCaption
        {
            get
            {
                return ResourceManager.GetString("RowFilterPatternCaption", resourceCulture);
            }
        }

        internal static string RowFilterPatternError
        {
            get
            {
                return ResourceManager.GetString("RowFilterPatternError", resourceCulture);
            }
        }

        internal static string RowFilterPatternException
        {
            get
            {
                return ResourceManager.GetString("RowFilterPatternException", resourceCulture);
            }
        }

        internal static string RowFilterRegexError
        {
            get
            {
                return ResourceManager.GetString("RowFilterRegexError", resourceCulture);
            }
        }

        internal static string RowFilterRegexErrorCaption
        {
            get
            {
                return ResourceManager.GetString("RowFilterRegexErrorCaption", resourceCulture);
            }
        }

        internal static string RowFilterRegexException
        {
            get
            {
                return ResourceManager.GetString("RowFilterRegexException", resourceCulture);
            }
        }

        internal static string SalvoNumber
        {
            get
            {
                return ResourceManager.GetString("SalvoNumber", resourceCulture);
            }
        }

        internal static string SetAlarmTitle
        {
            get
            {
                return ResourceManager.GetString("SetAlarmTitle", resourceCulture);
            }
        }

        internal static string SetDateTime
        {
            get
            {
                return ResourceManager.GetString("SetDateTime", resourceCulture);
            }
        }

        internal static string ShowOption
        {
            get
            {
                return ResourceManager.GetString("ShowOption", resourceCulture);
            }
        }

        internal static string SlowFlash
        {
            get
            {
                return ResourceManager.GetString("SlowFlash", resourceCulture);
            }
        }

        internal static string SystemActivity
        {
            get
            {
                return ResourceManager.GetString("SystemActivity", resourceCulture);
            }
        }

        internal static string SystemError
        {
            get
            {
                return ResourceManager.GetString("SystemError", resourceCulture);
            }
        }

        internal static string Toggle
        {
            get
            {
                return ResourceManager.GetString("Toggle", resourceCulture);
            }
        }

        internal static string ToggleEvent
        {
            get
            {
                return ResourceManager.GetString("ToggleEvent", resourceCulture);
            }
        }

        internal static string Unlatch
        {
            get
            {
                return ResourceManager.GetString("Unlatch", resourceCulture);
            }
        }

        internal static string UnloadSequence
        {
            get
            {
                return ResourceManager.GetString("UnloadSequence", resourceCulture);
            }
        }

        internal static string VideoServerNotExist
        {
            get
            {
                return ResourceManager.GetString("VideoServerNotExist", resourceCulture);
            }
        }
    }
}
