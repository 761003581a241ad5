namespace LanneDex.CrossFire.Common.Objects.Properties
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal partial class Resources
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
                if (resourceMan == null)
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("LanneDex.CrossFire.Common.Objects.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static string Aborted { get { return ResourceManager.GetString("Aborted", resourceCulture); } }
        internal static string AccessMethod { get { return ResourceManager.GetString("AccessMethod", resourceCulture); } }
        internal static string AccessRequestError_NoClearanceRule { get { return ResourceManager.GetString("AccessRequestError_NoClearanceRule", resourceCulture); } }
        internal static string AccessType { get { return ResourceManager.GetString("AccessType", resourceCulture); } }
        internal static string AccessWorkstation { get { return ResourceManager.GetString("AccessWorkstation", resourceCulture); } }
        internal static string AccessWorkstationDescription { get { return ResourceManager.GetString("AccessWorkstationDescription", resourceCulture); } }
        internal static string ACFailTroubleStatus { get { return ResourceManager.GetString("ACFailTroubleStatus", resourceCulture); } }
        internal static string AckAlwaysClears { get { return ResourceManager.GetString("AckAlwaysClears", resourceCulture); } }
        internal static string Acknowledged { get { return ResourceManager.GetString("Acknowledged", resourceCulture); } }
        internal static string AcknowledgedStatus_Acknowledged { get { return ResourceManager.GetString("AcknowledgedStatus_Acknowledged", resourceCulture); } }
        internal static string AcknowledgedStatus_AckPending { get { return ResourceManager.GetString("AcknowledgedStatus_AckPending", resourceCulture); } }
        internal static string AcknowledgedStatus_Cleared { get { return ResourceManager.GetString("AcknowledgedStatus_Cleared", resourceCulture); } }
        internal static string AcknowledgedStatus_ClearOverdue { get { return ResourceManager.GetString("AcknowledgedStatus_ClearOverdue", resourceCulture); } }
        internal static string AcknowledgedStatus_DelayedActivation { get { return ResourceManager.GetString("AcknowledgedStatus_DelayedActivation", resourceCulture); } }
        internal static string AcknowledgedStatus_MinActiveTime { get { return ResourceManager.GetString("AcknowledgedStatus_MinActiveTime", resourceCulture); } }
        internal static string AcknowledgedStatus_OverDue { get { return ResourceManager.GetString("AcknowledgedStatus_OverDue", resourceCulture); } }
        internal static string AcknowledgedStatus_RequiresAck { get { return ResourceManager.GetString("AcknowledgedStatus_RequiresAck", resourceCulture); } }
        internal static string AcknowledgedStatus_RequiresClear { get { return ResourceManager.GetString("AcknowledgedStatus_RequiresClear", resourceCulture); } }
        internal static string AcknowledgedStatus_Unknown { get { return ResourceManager.GetString("AcknowledgedStatus_Unknown", resourceCulture); } }
        internal static string AcknowledgedTime { get { return ResourceManager.GetString("AcknowledgedTime", resourceCulture); } }
        internal static string AcknowledgerID { get { return ResourceManager.GetString("AcknowledgerID", resourceCulture); } }
        internal static string AcknowledgerObjectKey { get { return ResourceManager.GetString("AcknowledgerObjectKey", resourceCulture); } }
        internal static string AckOperatorCannotClear { get { return ResourceManager.GetString("AckOperatorCannotClear", resourceCulture); } }
        internal static string AckRequiresLogMessage { get { return ResourceManager.GetString("AckRequiresLogMessage", resourceCulture); } }
        internal static string ActionConfig { get { return ResourceManager.GetString("ActionConfig", resourceCulture); } }
        internal static string ActionConfigDetails { get { return ResourceManager.GetString("ActionConfigDetails", resourceCulture); } }
        internal static string ActionID { get { return ResourceManager.GetString("ActionID", resourceCulture); } }
        internal static string ActionItem { get { return ResourceManager.GetString("ActionItem", resourceCulture); } }
        internal static string ActionItemActionConfigDetailsToolTipText { get { return ResourceManager.GetString("ActionItemActionConfigDetailsToolTipText", resourceCulture); } }
        internal static string ActionItemActionConfigToolTipText { get { return ResourceManager.GetString("ActionItemActionConfigToolTipText", resourceCulture); } }
        internal static string ActionItemActionTypeToolTipText { get { return ResourceManager.GetString("ActionItemActionTypeToolTipText", resourceCulture); } }
        internal static string ActionItemDefaultRecordToolTipText { get { return ResourceManager.GetString("ActionItemDefaultRecordToolTipText", resourceCulture); } }
        internal static string ActionItemDescription { get { return ResourceManager.GetString("ActionItemDescription", resourceCulture); } }
        internal static string ActionItemDescriptionToolTipText { get { return ResourceManager.GetString("ActionItemDescriptionToolTipText", resourceCulture); } }
        internal static string ActionItemEnabledToolTipText { get { return ResourceManager.GetString("ActionItemEnabledToolTipText", resourceCulture); } }
        internal static string ActionItemGUIDToolTipText { get { return ResourceManager.GetString("ActionItemGUIDToolTipText", resourceCulture); } }
        internal static string ActionItemLastModifiedByIDToolTipText { get { return ResourceManager.GetString("ActionItemLastModifiedByIDToolTipText", resourceCulture); } }
        internal static string ActionItemLastModifiedTimeToolTipText { get { return ResourceManager.GetString("ActionItemLastModifiedTimeToolTipText", resourceCulture); } }
        internal static string ActionItemNameToolTipText { get { return ResourceManager.GetString("ActionItemNameToolTipText", resourceCulture); } }
        internal static string ActionItemObjectIDToolTipText { get { return ResourceManager.GetString("ActionItemObjectIDToolTipText", resourceCulture); } }
        internal static string ActionItemOperatorIDToolTipText { get { return ResourceManager.GetString("ActionItemOperatorIDToolTipText", resourceCulture); } }
        internal static string ActionItemPropertyNameToolTipText { get { return ResourceManager.GetString("ActionItemPropertyNameToolTipText", resourceCulture); } }
        internal static string ActionItemPropertyValueToolTipText { get { return ResourceManager.GetString("ActionItemPropertyValueToolTipText", resourceCulture); } }
        internal static string ActionItemProtectedToolTipText { get { return ResourceManager.GetString("ActionItemProtectedToolTipText", resourceCulture); } }
        internal static string ActionItemResettableMaskTextBoxFormat { get { return ResourceManager.GetString("ActionItemResettableMaskTextBoxFormat", resourceCulture); } }
        internal static string ActionItemResettableToolTipText { get { return ResourceManager.GetString("ActionItemResettableToolTipText", resourceCulture); } }
        internal static string ActionItemScheduleIDToolTipText { get { return ResourceManager.GetString("ActionItemScheduleIDToolTipText", resourceCulture); } }
        internal static string ActionItemScheduleNameToolTipText { get { return ResourceManager.GetString("ActionItemScheduleNameToolTipText", resourceCulture); } }
        internal static string ActionItemSourceAsTypeToolTipText { get { return ResourceManager.GetString("ActionItemSourceAsTypeToolTipText", resourceCulture); } }
        internal static string ActionItemSourceIDToolTipText { get { return ResourceManager.GetString("ActionItemSourceIDToolTipText", resourceCulture); } }
        internal static string ActionItemSourceTypeToolTipText { get { return ResourceManager.GetString("ActionItemSourceTypeToolTipText", resourceCulture); } }
        internal static string ActionItemTargetIDToolTipText { get { return ResourceManager.GetString("ActionItemTargetIDToolTipText", resourceCulture); } }
        internal static string ActionItemTargetTypeToolTipText { get { return ResourceManager.GetString("ActionItemTargetTypeToolTipText", resourceCulture); } }
        internal static string ActionItemTemplateToolTipText { get { return ResourceManager.GetString("ActionItemTemplateToolTipText", resourceCulture); } }
        internal static string ActionItemTimeZoneSubType { get { return ResourceManager.GetString("ActionItemTimeZoneSubType", resourceCulture); } }
        internal static string ActionItemTimeZoneView { get { return ResourceManager.GetString("ActionItemTimeZoneView", resourceCulture); } }
        internal static string ActionItemTimeZoneViewActionTypeToolTipText { get { return ResourceManager.GetString("ActionItemTimeZoneViewActionTypeToolTipText", resourceCulture); } }
        internal static string ActionItemTimeZoneViewScheduleNameToolTipText { get { return ResourceManager.GetString("ActionItemTimeZoneViewScheduleNameToolTipText", resourceCulture); } }
        internal static string ActionItemTimeZoneViewSourceTimeZoneNameToolTipText { get { return ResourceManager.GetString("ActionItemTimeZoneViewSourceTimeZoneNameToolTipText", resourceCulture); } }
        internal static string ActionItemTimeZoneViewTargetTimeZoneNameToolTipText { get { return ResourceManager.GetString("ActionItemTimeZoneViewTargetTimeZoneNameToolTipText", resourceCulture); } }
        internal static string ActionItemTimeZoneViewTimeZoneKeyToolTipText { get { return ResourceManager.GetString("ActionItemTimeZoneViewTimeZoneKeyToolTipText", resourceCulture); } }
        internal static string ActionItemTimeZoneViewTimeZoneMismatchToolTipText { get { return ResourceManager.GetString("ActionItemTimeZoneViewTimeZoneMismatchToolTipText", resourceCulture); } }
        internal static string ActionObject { get { return ResourceManager.GetString("ActionObject", resourceCulture); } }
        internal static string ActionSourceType { get { return ResourceManager.GetString("ActionSourceType", resourceCulture); } }
        internal static string ActionSourceTypeToolTipText { get { return ResourceManager.GetString("ActionSourceTypeToolTipText", resourceCulture); } }
        internal static string ActionTargetType { get { return ResourceManager.GetString("ActionTargetType", resourceCulture); } }
        internal static string ActionTargetTypeToolTipText { get { return ResourceManager.GetString("ActionTargetTypeToolTipText", resourceCulture); } }
        internal static string ActionType { get { return ResourceManager.GetString("ActionType", resourceCulture); } }
        internal static string ActionTypeString { get { return ResourceManager.GetString("ActionTypeString", resourceCulture); } }
        internal static string ActivateEvent { get { return ResourceManager.GetString("ActivateEvent", resourceCulture); } }
        internal static string ActivateOnSupervision { get { return ResourceManager.GetString("ActivateOnSupervision", resourceCulture); } }
        internal static string ActivateScheduleKey { get { return ResourceManager.GetString("ActivateScheduleKey", resourceCulture); } }
        internal static string ActivateText { get { return ResourceManager.GetString("ActivateText", resourceCulture); } }
        internal static string ActivateUntilOverdue { get { return ResourceManager.GetString("ActivateUntilOverdue", resourceCulture); } }
        internal static string ActivationDate { get { return ResourceManager.GetString("ActivationDate", resourceCulture); } }
        internal static string ActivationDateTime { get { return ResourceManager.GetString("ActivationDateTime", resourceCulture); } }
        internal static string ActivationDelay { get { return ResourceManager.GetString("ActivationDelay", resourceCulture); } }
        internal static string Active { get { return ResourceManager.GetString("Active", resourceCulture); } }
        internal static string ActiveMode { get { return ResourceManager.GetString("ActiveMode", resourceCulture); } }
        internal static string ActivePrivilegeID { get { return ResourceManager.GetString("ActivePrivilegeID", resourceCulture); } }
        internal static string ActiveReasonStatus { get { return ResourceManager.GetString("ActiveReasonStatus", resourceCulture); } }
        internal static string ActiveScheduleID { get { return ResourceManager.GetString("ActiveScheduleID", resourceCulture); } }
        internal static string ActiveScheduleKey { get { return ResourceManager.GetString("ActiveScheduleKey", resourceCulture); } }
        internal static string ActiveStateStatus { get { return ResourceManager.GetString("ActiveStateStatus", resourceCulture); } }
        internal static string ActiveStatus { get { return ResourceManager.GetString("ActiveStatus", resourceCulture); } }
        internal static string ActiveStatusValueNotValidForBoardType { get { return ResourceManager.GetString("ActiveStatusValueNotValidForBoardType", resourceCulture); } }
        internal static string ActiveTemplate { get { return ResourceManager.GetString("ActiveTemplate", resourceCulture); } }
        internal static string ActiveTemplateID { get { return ResourceManager.GetString("ActiveTemplateID", resourceCulture); } }
        internal static string ActiveTemplateIDToolTipText { get { return ResourceManager.GetString("ActiveTemplateIDToolTipText", resourceCulture); } }
        internal static string ActiveTemplateObjectKey { get { return ResourceManager.GetString("ActiveTemplateObjectKey", resourceCulture); } }
        internal static string ActivityViewer { get { return ResourceManager.GetString("ActivityViewer", resourceCulture); } }
        internal static string ActivityViewerApplicationLayoutIDToolTipText { get { return ResourceManager.GetString("ActivityViewerApplicationLayoutIDToolTipText", resourceCulture); } }
        internal static string ActivityViewerDescription { get { return ResourceManager.GetString("ActivityViewerDescription", resourceCulture); } }
        internal static string ActivityViewerFilterToolTipText { get { return ResourceManager.GetString("ActivityViewerFilterToolTipText", resourceCulture); } }
        internal static string ActivityViewerFreezeTimeoutToolTipText { get { return ResourceManager.GetString("ActivityViewerFreezeTimeoutToolTipText", resourceCulture); } }
        internal static string ActivityViewerGUIDToolTipText { get { return ResourceManager.GetString("ActivityViewerGUIDToolTipText", resourceCulture); } }
        internal static string ActivityViewerIdentifierToolTipText { get { return ResourceManager.GetString("ActivityViewerIdentifierToolTipText", resourceCulture); } }
        internal static string ActivityViewerLastModifiedByIDToolTipText { get { return ResourceManager.GetString("ActivityViewerLastModifiedByIDToolTipText", resourceCulture); } }
        internal static string ActivityViewerLastModifiedTimeToolTipText { get { return ResourceManager.GetString("ActivityViewerLastModifiedTimeToolTipText", resourceCulture); } }
        internal static string ActivityViewerObjectIDToolTipText { get { return ResourceManager.GetString("ActivityViewerObjectIDToolTipText", resourceCulture); } }
        internal static string ActivityViewerPartitionIDToolTipText { get { return ResourceManager.GetString("ActivityViewerPartitionIDToolTipText", resourceCulture); } }
        internal static string ActivityViewerProtectedToolTipText { get { return ResourceManager.GetString("ActivityViewerProtectedToolTipText", resourceCulture); } }
        internal static string ActivityViewerShowToolBarToolTipText { get { return ResourceManager.GetString("ActivityViewerShowToolBarToolTipText", resourceCulture); } }
        internal static string AddDeleteHolidayGroupNoSystemAllPrivilege { get { return ResourceManager.GetString("AddDeleteHolidayGroupNoSystemAllPrivilege", resourceCulture); } }
        internal static string AddHolidayGroupNoFullPrivilege { get { return ResourceManager.GetString("AddHolidayGroupNoFullPrivilege", resourceCulture); } }
        internal static string AddScheduleNoPrivileges { get { return ResourceManager.GetString("AddScheduleNoPrivileges", resourceCulture); } }
        internal static string AddTimeStamp { get { return ResourceManager.GetString("AddTimeStamp", resourceCulture); } }
        internal static string AddTimeStampInRejectedAndLog { get { return ResourceManager.GetString("AddTimeStampInRejectedAndLog", resourceCulture); } }
        internal static string AdjustFrameRate { get { return ResourceManager.GetString("AdjustFrameRate", resourceCulture); } }
        internal static string AdmitStatus { get { return ResourceManager.GetString("AdmitStatus", resourceCulture); } }
        internal static string AgencyCode { get { return ResourceManager.GetString("AgencyCode", resourceCulture); } }
        internal static string Aggregate { get { return ResourceManager.GetString("Aggregate", resourceCulture); } }
        internal static string AlarmID { get { return ResourceManager.GetString("AlarmID", resourceCulture); } }
        internal static string AlarmPort { get { return ResourceManager.GetString("AlarmPort", resourceCulture); } }
        internal static string AlarmRecordRate { get { return ResourceManager.GetString("AlarmRecordRate", resourceCulture); } }
        internal static string AlarmStateStatus { get { return ResourceManager.GetString("AlarmStateStatus", resourceCulture); } }
        internal static string AlarmType { get { return ResourceManager.GetString("AlarmType", resourceCulture); } }
        internal static string AllowAckWhileActive { get { return ResourceManager.GetString("AllowAckWhileActive", resourceCulture); } }
        internal static string AllowAutoDelete { get { return ResourceManager.GetString("AllowAutoDelete", resourceCulture); } }
        internal static string AllowAutoDeleteResults { get { return ResourceManager.GetString("AllowAutoDeleteResults", resourceCulture); } }
        internal static string AllowClearWhileActive { get { return ResourceManager.GetString("AllowClearWhileActive", resourceCulture); } }
        internal static string AllowEditAtRuntime { get { return ResourceManager.GetString("AllowEditAtRuntime", resourceCulture); } }
        internal static string AllowFiltering { get { return ResourceManager.GetString("AllowFiltering", resourceCulture); } }
        internal static string AllowRuntimeEditing { get { return ResourceManager.GetString("AllowRuntimeEditing", resourceCulture); } }
        internal static string AllowSpaces { get { return ResourceManager.GetString("AllowSpaces", resourceCulture); } }
        internal static string AllowVersionCheck { get { return ResourceManager.GetString("AllowVersionCheck", resourceCulture); } }
        internal static string AllowWebPortalBasicAuthentication { get { return ResourceManager.GetString("AllowWebPortalBasicAuthentication", resourceCulture); } }
        internal static string AlternateShunt { get { return ResourceManager.GetString("AlternateShunt", resourceCulture); } }
        internal static string AlternateShuntTime { get { return ResourceManager.GetString("AlternateShuntTime", resourceCulture); } }
        internal static string AlwaysUseShuntExpire { get { return ResourceManager.GetString("AlwaysUseShuntExpire", resourceCulture); } }
        internal static string Angle { get { return ResourceManager.GetString("Angle", resourceCulture); } }
        internal static string Annunciate { get { return ResourceManager.GetString("Annunciate", resourceCulture); } }
        internal static string APBFailureMode { get { return ResourceManager.GetString("APBFailureMode", resourceCulture); } }
        internal static string Apc { get { return ResourceManager.GetString("Apc", resourceCulture); } }
        internal static string ApcPersonnelCacheMode { get { return ResourceManager.GetString("ApcPersonnelCacheMode", resourceCulture); } }
        internal static string AppInactivityTimeoutDuration { get { return ResourceManager.GetString("AppInactivityTimeoutDuration", resourceCulture); } }
        internal static string AppInactivityTimeoutEnabled { get { return ResourceManager.GetString("AppInactivityTimeoutEnabled", resourceCulture); } }
        internal static string AppLayoutKey { get { return ResourceManager.GetString("AppLayoutKey", resourceCulture); } }
        internal static string AppLayoutType { get { return ResourceManager.GetString("AppLayoutType", resourceCulture); } }
        internal static string AppLayoutTypeToolTipText { get { return ResourceManager.GetString("AppLayoutTypeToolTipText", resourceCulture); } }
        internal static string APPLICATION_SERVER_MUST_BE_SHUTDOWN { get { return ResourceManager.GetString("APPLICATION_SERVER_MUST_BE_SHUTDOWN", resourceCulture); } }
        internal static string ApplicationClientView { get { return ResourceManager.GetString("ApplicationClientView", resourceCulture); } }
        internal static string ApplicationLayout { get { return ResourceManager.GetString("ApplicationLayout", resourceCulture); } }
        internal static string ApplicationLayoutAllowFilteringToolTipText { get { return ResourceManager.GetString("ApplicationLayoutAllowFilteringToolTipText", resourceCulture); } }
        internal static string ApplicationLayoutAppLayoutTypeToolTipText { get { return ResourceManager.GetString("ApplicationLayoutAppLayoutTypeToolTipText", resourceCulture); } }
        internal static string ApplicationLayoutAutoCloseOnAckToolTipText { get { return ResourceManager.GetString("ApplicationLayoutAutoCloseOnAckToolTipText", resourceCulture); } }
        internal static string ApplicationLayoutAutoCloseOnClearToolTipText { get { return ResourceManager.GetString("ApplicationLayoutAutoCloseOnClearToolTipText", resourceCulture); } }
        internal static string ApplicationLayoutConfirmOnAutoCloseToolTipText { get { return ResourceManager.GetString("ApplicationLayoutConfirmOnAutoCloseToolTipText", resourceCulture); } }
        internal static string ApplicationLayoutConfirmOnClearAutoCloseToolTipText { get { return ResourceManager.GetString("ApplicationLayoutConfirmOnClearAutoCloseToolTipText", resourceCulture); } }
        internal static string ApplicationLayoutDescription { get { return ResourceManager.GetString("ApplicationLayoutDescription", resourceCulture); } }
        internal static string ApplicationLayoutDescriptionHelpKeyword { get { return ResourceManager.GetString("ApplicationLayoutDescriptionHelpKeyword", resourceCulture); } }
        internal static string ApplicationLayoutDescriptionHelpText { get { return ResourceManager.GetString("ApplicationLayoutDescriptionHelpText", resourceCulture); } }
        internal static string ApplicationLayoutDescriptionToolTipText { get { return ResourceManager.GetString("ApplicationLayoutDescriptionToolTipText", resourceCulture); } }
        internal static string ApplicationLayoutFilterEnabledToolTipText { get { return ResourceManager.GetString("ApplicationLayoutFilterEnabledToolTipText", resourceCulture); } }
        internal static string ApplicationLayoutFilterItem { get { return ResourceManager.GetString("ApplicationLayoutFilterItem", resourceCulture); } }
        internal static string ApplicationLayoutFilterItemDescription { get { return ResourceManager.GetString("ApplicationLayoutFilterItemDescription", resourceCulture); } }
        internal static string ApplicationLayoutFilterItemFileringPartitionGroupIDToolTipText { get { return ResourceManager.GetString("ApplicationLayoutFilterItemFileringPartitionGroupIDToolTipText", resourceCulture); } }
        internal static string ApplicationLayoutFilterItemFileringPartitionIDToolTipText { get { return ResourceManager.GetString("ApplicationLayoutFilterItemFileringPartitionIDToolTipText", resourceCulture); } }
        internal static string ApplicationLayoutFilterItemFilteringPartitionGroupKeyToolTipText { get { return ResourceManager.GetString("ApplicationLayoutFilterItemFilteringPartitionGroupKeyToolTipText", resourceCulture); } }
        internal static string ApplicationLayoutFilterItemFilteringPartitionKeyToolTipText { get { return ResourceManager.GetString("ApplicationLayoutFilterItemFilteringPartitionKeyToolTipText", resourceCulture); } }
        internal static string ApplicationLayoutFilterItemFilterItemIDToolTipText { get { return ResourceManager.GetString("ApplicationLayoutFilterItemFilterItemIDToolTipText", resourceCulture); } }
        internal static string ApplicationLayoutFilterItemFilterItemKeyToolTipText { get { return ResourceManager.GetString("ApplicationLayoutFilterItemFilterItemKeyToolTipText", resourceCulture); } }
        internal static string ApplicationLayoutFilterItemFilterItemTypeNameToolTipText { get { return ResourceManager.GetString("ApplicationLayoutFilterItemFilterItemTypeNameToolTipText", resourceCulture); } }
        internal static string ApplicationLayoutFilterItemFilterItemTypeToolTipText { get { return ResourceManager.GetString("ApplicationLayoutFilterItemFilterItemTypeToolTipText", resourceCulture); } }
        internal static string ApplicationLayoutFilterItemIsDedicatedToolTipText { get { return ResourceManager.GetString("ApplicationLayoutFilterItemIsDedicatedToolTipText", resourceCulture); } }
        internal static string ApplicationLayoutFilterItemKeyToolTipText { get { return ResourceManager.GetString("ApplicationLayoutFilterItemKeyToolTipText", resourceCulture); } }
        internal static string ApplicationLayoutGUIDToolTipText { get { return ResourceManager.GetString("ApplicationLayoutGUIDToolTipText", resourceCulture); } }
        internal static string ApplicationLayoutID { get { return ResourceManager.GetString("ApplicationLayoutID", resourceCulture); } }
        internal static string ApplicationLayoutKey { get { return ResourceManager.GetString("ApplicationLayoutKey", resourceCulture); } }
        internal static string ApplicationLayoutKeyToolTipText { get { return ResourceManager.GetString("ApplicationLayoutKeyToolTipText", resourceCulture); } }
        internal static string ApplicationLayoutLastModifiedByIDToolTipText { get { return ResourceManager.GetString("ApplicationLayoutLastModifiedByIDToolTipText", resourceCulture); } }
        internal static string ApplicationLayoutLastModifiedTimeToolTipText { get { return ResourceManager.GetString("ApplicationLayoutLastModifiedTimeToolTipText", resourceCulture); } }
        internal static string ApplicationLayoutLockedToolTipText { get { return ResourceManager.GetString("ApplicationLayoutLockedToolTipText", resourceCulture); } }
        internal static string ApplicationLayoutMaintenanceValues_HideMaintenance { get { return ResourceManager.GetString("ApplicationLayoutMaintenanceValues_HideMaintenance", resourceCulture); } }
        internal static string ApplicationLayoutMaintenanceValues_ShowAll { get { return ResourceManager.GetString("ApplicationLayoutMaintenanceValues_ShowAll", resourceCulture); } }
        internal static string ApplicationLayoutMaintenanceValues_ShowMaintenanceOnly { get { return ResourceManager.GetString("ApplicationLayoutMaintenanceValues_ShowMaintenanceOnly", resourceCulture); } }
        internal static string ApplicationLayoutName { get { return ResourceManager.GetString("ApplicationLayoutName", resourceCulture); } }
        internal static string ApplicationLayoutNameHelpKeyword { get { return ResourceManager.GetString("ApplicationLayoutNameHelpKeyword", resourceCulture); } }
        internal static string ApplicationLayoutNameHelpText { get { return ResourceManager.GetString("ApplicationLayoutNameHelpText", resourceCulture); } }
        internal static string ApplicationLayoutNameToolTipText { get { return ResourceManager.GetString("ApplicationLayoutNameToolTipText", resourceCulture); } }
        internal static string ApplicationLayoutNotReplicateOperator { get { return ResourceManager.GetString("ApplicationLayoutNotReplicateOperator", resourceCulture); } }
        internal static string ApplicationLayoutObjectIDToolTipText { get { return ResourceManager.GetString("ApplicationLayoutObjectIDToolTipText", resourceCulture); } }
        internal static string ApplicationLayoutOuterLayoutDefinitionToolTipText { get { return ResourceManager.GetString("ApplicationLayoutOuterLayoutDefinitionToolTipText", resourceCulture); } }
        internal static string ApplicationLayoutPartitionIDToolTipText { get { return ResourceManager.GetString("ApplicationLayoutPartitionIDToolTipText", resourceCulture); } }
        internal static string ApplicationLayoutProtectedToolTipText { get { return ResourceManager.GetString("ApplicationLayoutProtectedToolTipText", resourceCulture); } }
        internal static string ApplicationLayoutSeeMaintenanceObjectToolTipText { get { return ResourceManager.GetString("ApplicationLayoutSeeMaintenanceObjectToolTipText", resourceCulture); } }
        internal static string ApplicationLayoutShowMaintenanceObjectToolTipText { get { return ResourceManager.GetString("ApplicationLayoutShowMaintenanceObjectToolTipText", resourceCulture); } }
        // names callers use that the class lacked
        internal static string ColumnSettingsChanged { get { return ResourceManager.GetString("ColumnSettingsChanged", resourceCulture); } }
        internal static string SqlErrorWithNoDSO { get { return ResourceManager.GetString("SqlErrorWithNoDSO", resourceCulture); } }
        internal static string StartDateTimeInvalid { get { return ResourceManager.GetString("StartDateTimeInvalid", resourceCulture); } }
        internal static string UdfGenericTooltip { get { return ResourceManager.GetString("UdfGenericTooltip", resourceCulture); } }
        internal static string UdfMandatory_MandatoryInPartition { get { return ResourceManager.GetString("UdfMandatory_MandatoryInPartition", resourceCulture); } }
        internal static string UdfTooltipDate { get { return ResourceManager.GetString("UdfTooltipDate", resourceCulture); } }
        internal static string UdfTooltipEnum { get { return ResourceManager.GetString("UdfTooltipEnum", resourceCulture); } }
        internal static string UdfTooltipInt { get { return ResourceManager.GetString("UdfTooltipInt", resourceCulture); } }
        internal static string UdfTooltipLogical { get { return ResourceManager.GetString("UdfTooltipLogical", resourceCulture); } }
        internal static string UdfTooltipMultiLine { get { return ResourceManager.GetString("UdfTooltipMultiLine", resourceCulture); } }
        internal static string UdfTooltipString { get { return ResourceManager.GetString("UdfTooltipString", resourceCulture); } }
        internal static string UdfTooltipStringMask { get { return ResourceManager.GetString("UdfTooltipStringMask", resourceCulture); } }
        internal static string UdfTooltipTimeNoMinMax { get { return ResourceManager.GetString("UdfTooltipTimeNoMinMax", resourceCulture); } }
        internal static string UdfValidationMandatoryInSystem { get { return ResourceManager.GetString("UdfValidationMandatoryInSystem", resourceCulture); } }
        internal static string UnknownPartition { get { return ResourceManager.GetString("UnknownPartition", resourceCulture); } }
        internal static string UnknownSqlError { get { return ResourceManager.GetString("UnknownSqlError", resourceCulture); } }
        internal static string UnspecifiedType { get { return ResourceManager.GetString("UnspecifiedType", resourceCulture); } }
        internal static string UpdateExportResults { get { return ResourceManager.GetString("UpdateExportResults", resourceCulture); } }
        internal static string UpdateImportResults { get { return ResourceManager.GetString("UpdateImportResults", resourceCulture); } }
        internal static string UpdateReportResults { get { return ResourceManager.GetString("UpdateReportResults", resourceCulture); } }
        internal static string VerbNames { get { return ResourceManager.GetString("VerbNames", resourceCulture); } }
        internal static string SystemVariablesDescription { get { return ResourceManager.GetString("SystemVariablesDescription", resourceCulture); } }
        // read by 089 (the ODBC import source built into this assembly)
        internal static string ImportODBCSource { get { return ResourceManager.GetString("ImportODBCSource", resourceCulture); } }
        internal static string ImportODBCSourceDescription { get { return ResourceManager.GetString("ImportODBCSourceDescription", resourceCulture); } }
        internal static string ImportValidationODBCRequiresUpdate { get { return ResourceManager.GetString("ImportValidationODBCRequiresUpdate", resourceCulture); } }
        internal static string ODBC_CONNECT_EXIST { get { return ResourceManager.GetString("ODBC_CONNECT_EXIST", resourceCulture); } }
        internal static string DSN_IsTrustedConnection_No { get { return ResourceManager.GetString("DSN_IsTrustedConnection_No", resourceCulture); } }
    }
}
