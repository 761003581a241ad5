namespace LanneDex.CrossFire.Client.ClientComponentsFramework.Properties
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public partial class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("LanneDex.CrossFire.Client.ClientComponentsFramework.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        public static string Action { get { return ResourceManager.GetString("Action", resourceCulture); } }
        public static string ConnectionDelayControlWaiting { get { return ResourceManager.GetString("ConnectionDelayControlWaiting", resourceCulture); } }
        public static string ActionControlBadAction { get { return ResourceManager.GetString("ActionControlBadAction", resourceCulture); } }
        public static string ActionControlDuplicateActions { get { return ResourceManager.GetString("ActionControlDuplicateActions", resourceCulture); } }
        public static string ActionControlInvalidPropertyName { get { return ResourceManager.GetString("ActionControlInvalidPropertyName", resourceCulture); } }
        public static string ActionControlInvalidPropertyValue { get { return ResourceManager.GetString("ActionControlInvalidPropertyValue", resourceCulture); } }
        public static string ActionControlInvalidTriggersTitle { get { return ResourceManager.GetString("ActionControlInvalidTriggersTitle", resourceCulture); } }
        public static string ActionControlMissingValue { get { return ResourceManager.GetString("ActionControlMissingValue", resourceCulture); } }
        public static string ActionControlOwnerChanging { get { return ResourceManager.GetString("ActionControlOwnerChanging", resourceCulture); } }
        public static string ActionControlScheduleRequired { get { return ResourceManager.GetString("ActionControlScheduleRequired", resourceCulture); } }
        public static global::System.Drawing.Bitmap Add { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Add", resourceCulture); } }
        public static global::System.Drawing.Icon AddToGroupIcon { get { return (global::System.Drawing.Icon)ResourceManager.GetObject("AddToGroupIcon", resourceCulture); } }
        public static string AddToGroupTitle { get { return ResourceManager.GetString("AddToGroupTitle", resourceCulture); } }
        public static string AddToGroupVerbDisplayName { get { return ResourceManager.GetString("AddToGroupVerbDisplayName", resourceCulture); } }
        public static string AdminMonitorDisplayName { get { return ResourceManager.GetString("AdminMonitorDisplayName", resourceCulture); } }
        public static string AssessEventDisplayName { get { return ResourceManager.GetString("AssessEventDisplayName", resourceCulture); } }
        public static string AUTO_GENERATED_GROUP { get { return ResourceManager.GetString("AUTO_GENERATED_GROUP", resourceCulture); } }
        public static string BLINK { get { return ResourceManager.GetString("BLINK", resourceCulture); } }
        public static string CancelButton { get { return ResourceManager.GetString("CancelButton", resourceCulture); } }
        public static string CauseList { get { return ResourceManager.GetString("CauseList", resourceCulture); } }
        public static string CCTVAction { get { return ResourceManager.GetString("CCTVAction", resourceCulture); } }
        public static string ChangePartitionFromLocalToGlobalWarning { get { return ResourceManager.GetString("ChangePartitionFromLocalToGlobalWarning", resourceCulture); } }
        public static string ChangePartitionFromLocalToGlobalWarningTitle { get { return ResourceManager.GetString("ChangePartitionFromLocalToGlobalWarningTitle", resourceCulture); } }
        public static string ChangePartitionVerb { get { return ResourceManager.GetString("ChangePartitionVerb", resourceCulture); } }
        public static global::System.Drawing.Bitmap CmdAlignBottom { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("CmdAlignBottom", resourceCulture); } }
        public static global::System.Drawing.Bitmap CmdAlignLeft { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("CmdAlignLeft", resourceCulture); } }
        public static global::System.Drawing.Bitmap CmdAlignRight { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("CmdAlignRight", resourceCulture); } }
        public static global::System.Drawing.Bitmap CmdAlignTop { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("CmdAlignTop", resourceCulture); } }
        public static global::System.Drawing.Bitmap CmdBringToFront { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("CmdBringToFront", resourceCulture); } }
        public static global::System.Drawing.Bitmap CmdDelete { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("CmdDelete", resourceCulture); } }
        public static string CmdNameAlignBottom { get { return ResourceManager.GetString("CmdNameAlignBottom", resourceCulture); } }
        public static string CmdNameAlignLeft { get { return ResourceManager.GetString("CmdNameAlignLeft", resourceCulture); } }
        public static string CmdNameAlignRight { get { return ResourceManager.GetString("CmdNameAlignRight", resourceCulture); } }
        public static string CmdNameAlignTop { get { return ResourceManager.GetString("CmdNameAlignTop", resourceCulture); } }
        public static string CmdNameBringToFront { get { return ResourceManager.GetString("CmdNameBringToFront", resourceCulture); } }
        public static string CmdNameDelete { get { return ResourceManager.GetString("CmdNameDelete", resourceCulture); } }
        public static string CmdNameProperties { get { return ResourceManager.GetString("CmdNameProperties", resourceCulture); } }
        public static string CmdNameSelect { get { return ResourceManager.GetString("CmdNameSelect", resourceCulture); } }
        public static string CmdNameSendToBack { get { return ResourceManager.GetString("CmdNameSendToBack", resourceCulture); } }
        public static global::System.Drawing.Bitmap CmdProperties { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("CmdProperties", resourceCulture); } }
        public static global::System.Drawing.Bitmap CmdSendToBack { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("CmdSendToBack", resourceCulture); } }
        public static string ConfirmAutoCloseCaption { get { return ResourceManager.GetString("ConfirmAutoCloseCaption", resourceCulture); } }
        public static string ConfirmOnAutoCloseNow { get { return ResourceManager.GetString("ConfirmOnAutoCloseNow", resourceCulture); } }
        public static string ControlInvalidRange { get { return ResourceManager.GetString("ControlInvalidRange", resourceCulture); } }
        public static string ControlInvalidValue { get { return ResourceManager.GetString("ControlInvalidValue", resourceCulture); } }
        public static string CopyAndPasteAborted { get { return ResourceManager.GetString("CopyAndPasteAborted", resourceCulture); } }
        public static string CopyAndPasteCopyAndPaste { get { return ResourceManager.GetString("CopyAndPasteCopyAndPaste", resourceCulture); } }
        public static string CopyAndPasteCopyTo { get { return ResourceManager.GetString("CopyAndPasteCopyTo", resourceCulture); } }
        public static string CopyAndPasteErrorCopyingXMLFile { get { return ResourceManager.GetString("CopyAndPasteErrorCopyingXMLFile", resourceCulture); } }
        public static string CopyAndPasteErrorPastingXMLFile { get { return ResourceManager.GetString("CopyAndPasteErrorPastingXMLFile", resourceCulture); } }
        public static string CopyAndPasteErrorProcessingXMLFile { get { return ResourceManager.GetString("CopyAndPasteErrorProcessingXMLFile", resourceCulture); } }
        public static string CopyAndPasteErrorTitle { get { return ResourceManager.GetString("CopyAndPasteErrorTitle", resourceCulture); } }
        public static string CopyAndPastePasteFrom { get { return ResourceManager.GetString("CopyAndPastePasteFrom", resourceCulture); } }
        public static string CopyProgressTitle { get { return ResourceManager.GetString("CopyProgressTitle", resourceCulture); } }
        public static string CorruptedActionData { get { return ResourceManager.GetString("CorruptedActionData", resourceCulture); } }
        public static string CP_Error { get { return ResourceManager.GetString("CP_Error", resourceCulture); } }
        public static string CP_FailedToProcess { get { return ResourceManager.GetString("CP_FailedToProcess", resourceCulture); } }
        public static string CP_ObjectBeingCopied { get { return ResourceManager.GetString("CP_ObjectBeingCopied", resourceCulture); } }
        public static string CP_Processed { get { return ResourceManager.GetString("CP_Processed", resourceCulture); } }
        public static string CP_Replacewith { get { return ResourceManager.GetString("CP_Replacewith", resourceCulture); } }
        public static string CP_SearchFor { get { return ResourceManager.GetString("CP_SearchFor", resourceCulture); } }
        public static string CreateObjectToolTip { get { return ResourceManager.GetString("CreateObjectToolTip", resourceCulture); } }
        public static string CurrentOperator { get { return ResourceManager.GetString("CurrentOperator", resourceCulture); } }
        public static string DefaultState { get { return ResourceManager.GetString("DefaultState", resourceCulture); } }
        public static global::System.Drawing.Icon Delete { get { return (global::System.Drawing.Icon)ResourceManager.GetObject("Delete", resourceCulture); } }
        public static string DeleteConfirmationObjectName { get { return ResourceManager.GetString("DeleteConfirmationObjectName", resourceCulture); } }
        public static string DeleteConfirmationObjects { get { return ResourceManager.GetString("DeleteConfirmationObjects", resourceCulture); } }
        public static string DeletedObject { get { return ResourceManager.GetString("DeletedObject", resourceCulture); } }
        public static string DeleteExecutorUnableToDelete { get { return ResourceManager.GetString("DeleteExecutorUnableToDelete", resourceCulture); } }
        public static string DeleteProgressTitle { get { return ResourceManager.GetString("DeleteProgressTitle", resourceCulture); } }
        public static string DeleteVerbDisplayName { get { return ResourceManager.GetString("DeleteVerbDisplayName", resourceCulture); } }
        public static string Details { get { return ResourceManager.GetString("Details", resourceCulture); } }
        public static string DocumentImportFile { get { return ResourceManager.GetString("DocumentImportFile", resourceCulture); } }
        public static string DocumentNotImported { get { return ResourceManager.GetString("DocumentNotImported", resourceCulture); } }
        public static string DocumentSelect { get { return ResourceManager.GetString("DocumentSelect", resourceCulture); } }
        public static string DocumentTooBig { get { return ResourceManager.GetString("DocumentTooBig", resourceCulture); } }
        public static global::System.Drawing.Bitmap Down { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Down", resourceCulture); } }
        public static global::System.Drawing.Bitmap drpdown2 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("drpdown2", resourceCulture); } }
        public static global::System.Drawing.Bitmap drpdown2_disabled { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("drpdown2_disabled", resourceCulture); } }
        public static string DynamicSelectionAnyType { get { return ResourceManager.GetString("DynamicSelectionAnyType", resourceCulture); } }
        public static string DynamicSelectionTitle { get { return ResourceManager.GetString("DynamicSelectionTitle", resourceCulture); } }
        public static global::System.Drawing.Icon Edit { get { return (global::System.Drawing.Icon)ResourceManager.GetObject("Edit", resourceCulture); } }
        public static string EditVerbDisplayName { get { return ResourceManager.GetString("EditVerbDisplayName", resourceCulture); } }
        public static string EmailConfigurationAddressInvalid { get { return ResourceManager.GetString("EmailConfigurationAddressInvalid", resourceCulture); } }
        public static string EmailError { get { return ResourceManager.GetString("EmailError", resourceCulture); } }
        public static string Error { get { return ResourceManager.GetString("Error", resourceCulture); } }
        public static string EventAssessGroupTitle { get { return ResourceManager.GetString("EventAssessGroupTitle", resourceCulture); } }
        public static string Executors_CacheRemove { get { return ResourceManager.GetString("Executors_CacheRemove", resourceCulture); } }
        public static string Executors_CacheTrace { get { return ResourceManager.GetString("Executors_CacheTrace", resourceCulture); } }
        public static string Executors_CopyandPaste { get { return ResourceManager.GetString("Executors_CopyandPaste", resourceCulture); } }
        public static string Executors_Print { get { return ResourceManager.GetString("Executors_Print", resourceCulture); } }
        public static global::System.Drawing.Icon Export { get { return (global::System.Drawing.Icon)ResourceManager.GetObject("Export", resourceCulture); } }
        public static string ExportAborted { get { return ResourceManager.GetString("ExportAborted", resourceCulture); } }
        public static string ExportErrAccessObject { get { return ResourceManager.GetString("ExportErrAccessObject", resourceCulture); } }
        public static string ExportErrorGlobalPartition { get { return ResourceManager.GetString("ExportErrorGlobalPartition", resourceCulture); } }
        public static string ExportErrViewFile { get { return ResourceManager.GetString("ExportErrViewFile", resourceCulture); } }
        public static string ExportFileFilter { get { return ResourceManager.GetString("ExportFileFilter", resourceCulture); } }
        public static string ExportObjects { get { return ResourceManager.GetString("ExportObjects", resourceCulture); } }
        public static string ExportObjectSaveFileTitle { get { return ResourceManager.GetString("ExportObjectSaveFileTitle", resourceCulture); } }
        public static string ExportProgressTitle { get { return ResourceManager.GetString("ExportProgressTitle", resourceCulture); } }
        public static string ExportSaveFilePattern { get { return ResourceManager.GetString("ExportSaveFilePattern", resourceCulture); } }
        public static string ExportSelectionVerbDisplayName { get { return ResourceManager.GetString("ExportSelectionVerbDisplayName", resourceCulture); } }
        public static string ExportViewFile { get { return ResourceManager.GetString("ExportViewFile", resourceCulture); } }
        public static string FailureNodeTitleFormat { get { return ResourceManager.GetString("FailureNodeTitleFormat", resourceCulture); } }
        public static global::System.Drawing.Bitmap filter16 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("filter16", resourceCulture); } }
        public static string FindInJournalQueryName { get { return ResourceManager.GetString("FindInJournalQueryName", resourceCulture); } }
        public static string FindInJournalVerbDisplayName { get { return ResourceManager.GetString("FindInJournalVerbDisplayName", resourceCulture); } }
        public static string Format_ComponentDisplayName { get { return ResourceManager.GetString("Format_ComponentDisplayName", resourceCulture); } }
        public static string Format_FieldName { get { return ResourceManager.GetString("Format_FieldName", resourceCulture); } }
        public static string GeneralError { get { return ResourceManager.GetString("GeneralError", resourceCulture); } }
        public static global::System.Drawing.Bitmap groupby16 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("groupby16", resourceCulture); } }
        public static global::System.Drawing.Bitmap groups16 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("groups16", resourceCulture); } }
        public static string GroupTypeName { get { return ResourceManager.GetString("GroupTypeName", resourceCulture); } }
        public static string HIDE { get { return ResourceManager.GetString("HIDE", resourceCulture); } }
        public static string Instructions { get { return ResourceManager.GetString("Instructions", resourceCulture); } }
        public static string IntrinsicObjectFilter { get { return ResourceManager.GetString("IntrinsicObjectFilter", resourceCulture); } }
        public static string InvalidActionType { get { return ResourceManager.GetString("InvalidActionType", resourceCulture); } }
        public static string InvalidActionType2 { get { return ResourceManager.GetString("InvalidActionType2", resourceCulture); } }
        public static string ISCControllerActionsMustHaveAlwaysScheduleWarning { get { return ResourceManager.GetString("ISCControllerActionsMustHaveAlwaysScheduleWarning", resourceCulture); } }
        public static string ISCInputISCInputHWStatusArbnormalActionswithCertainActionTypesMustHaveAlwaysScheduleWarning { get { return ResourceManager.GetString("ISCInputISCInputHWStatusArbnormalActionswithCertainActionTypesMustHaveAlwaysScheduleWarning", resourceCulture); } }
        public static string ISCInputISCInputHWStatusNotArbnormalActionsMustHaveAlwaysScheduleWarning { get { return ResourceManager.GetString("ISCInputISCInputHWStatusNotArbnormalActionsMustHaveAlwaysScheduleWarning", resourceCulture); } }
        public static string ISCInputShuntedStatusActionsMustHaveAlwaysScheduleWarning { get { return ResourceManager.GetString("ISCInputShuntedStatusActionsMustHaveAlwaysScheduleWarning", resourceCulture); } }
        public static string ItemAlreadyInGroup { get { return ResourceManager.GetString("ItemAlreadyInGroup", resourceCulture); } }
        public static string ItemCannotBeAddedToGroup { get { return ResourceManager.GetString("ItemCannotBeAddedToGroup", resourceCulture); } }
        public static string ItemsRemovedFromTree { get { return ResourceManager.GetString("ItemsRemovedFromTree", resourceCulture); } }
        public static string JPEG_FILE_LOOKUP { get { return ResourceManager.GetString("JPEG_FILE_LOOKUP", resourceCulture); } }
        public static string LabelCaption { get { return ResourceManager.GetString("LabelCaption", resourceCulture); } }
        public static string LooseMappingInfoSrc { get { return ResourceManager.GetString("LooseMappingInfoSrc", resourceCulture); } }
        public static string LooseMappingInfoTarget { get { return ResourceManager.GetString("LooseMappingInfoTarget", resourceCulture); } }
        public static string LostCommunication { get { return ResourceManager.GetString("LostCommunication", resourceCulture); } }
        public static string MaintenanceMode { get { return ResourceManager.GetString("MaintenanceMode", resourceCulture); } }
        public static string MaintenanceModeOffDisplayName { get { return ResourceManager.GetString("MaintenanceModeOffDisplayName", resourceCulture); } }
        public static string MaintenanceModeOnDisplayName { get { return ResourceManager.GetString("MaintenanceModeOnDisplayName", resourceCulture); } }
        public static string MANUAL_ACTION_CANNOT_EXECUTE { get { return ResourceManager.GetString("MANUAL_ACTION_CANNOT_EXECUTE", resourceCulture); } }
        public static string MANUAL_ACTION_CANNOT_EXECUTE_NO_OBJECTS { get { return ResourceManager.GetString("MANUAL_ACTION_CANNOT_EXECUTE_NO_OBJECTS", resourceCulture); } }
        public static string ManualActionChallengeDomain { get { return ResourceManager.GetString("ManualActionChallengeDomain", resourceCulture); } }
        public static string ManualActionChallengePassword { get { return ResourceManager.GetString("ManualActionChallengePassword", resourceCulture); } }
        public static string ManualActionChallengeTitle { get { return ResourceManager.GetString("ManualActionChallengeTitle", resourceCulture); } }
        public static string ManualActionChallengeUserName { get { return ResourceManager.GetString("ManualActionChallengeUserName", resourceCulture); } }
        public static string ManualActionError { get { return ResourceManager.GetString("ManualActionError", resourceCulture); } }
        public static string ManualActionNameUnknown { get { return ResourceManager.GetString("ManualActionNameUnknown", resourceCulture); } }
        public static string ManualActionProgress { get { return ResourceManager.GetString("ManualActionProgress", resourceCulture); } }
        public static string MultiErrorPaused { get { return ResourceManager.GetString("MultiErrorPaused", resourceCulture); } }
        public static string MultipleError_ProgressTooltip { get { return ResourceManager.GetString("MultipleError_ProgressTooltip", resourceCulture); } }
        public static string MultipleErrorEmailSubject { get { return ResourceManager.GetString("MultipleErrorEmailSubject", resourceCulture); } }
        public static string NameNotThere { get { return ResourceManager.GetString("NameNotThere", resourceCulture); } }
        public static global::System.Drawing.Icon New { get { return (global::System.Drawing.Icon)ResourceManager.GetObject("New", resourceCulture); } }
        public static string NewFromActiveTemplateVerbDisplayName { get { return ResourceManager.GetString("NewFromActiveTemplateVerbDisplayName", resourceCulture); } }
        public static string NewFromTemplateVerbDisplayName { get { return ResourceManager.GetString("NewFromTemplateVerbDisplayName", resourceCulture); } }
        public static string NewGroupSaved { get { return ResourceManager.GetString("NewGroupSaved", resourceCulture); } }
        public static string NewGroupSaving { get { return ResourceManager.GetString("NewGroupSaving", resourceCulture); } }
        public static string NewVerbDisplayName { get { return ResourceManager.GetString("NewVerbDisplayName", resourceCulture); } }
        public static string NewVerbError { get { return ResourceManager.GetString("NewVerbError", resourceCulture); } }
        public static string NoneField { get { return ResourceManager.GetString("NoneField", resourceCulture); } }
        public static string NoPrivilege { get { return ResourceManager.GetString("NoPrivilege", resourceCulture); } }
        public static string NoPropertiesToSet { get { return ResourceManager.GetString("NoPropertiesToSet", resourceCulture); } }
        public static string NORMAL { get { return ResourceManager.GetString("NORMAL", resourceCulture); } }
        public static string NoScheduleAssigned { get { return ResourceManager.GetString("NoScheduleAssigned", resourceCulture); } }
        public static string ObjectAddedToGroup { get { return ResourceManager.GetString("ObjectAddedToGroup", resourceCulture); } }
        public static string ObjectCopied { get { return ResourceManager.GetString("ObjectCopied", resourceCulture); } }
        public static string ObjectCopying { get { return ResourceManager.GetString("ObjectCopying", resourceCulture); } }
        public static string ObjectDeleted { get { return ResourceManager.GetString("ObjectDeleted", resourceCulture); } }
        public static string ObjectDeleting { get { return ResourceManager.GetString("ObjectDeleting", resourceCulture); } }
        public static string ObjectDisabled { get { return ResourceManager.GetString("ObjectDisabled", resourceCulture); } }
        public static string ObjectExported { get { return ResourceManager.GetString("ObjectExported", resourceCulture); } }
        public static string ObjectExporting { get { return ResourceManager.GetString("ObjectExporting", resourceCulture); } }
        public static string ObjectNotFound { get { return ResourceManager.GetString("ObjectNotFound", resourceCulture); } }
        public static string ObjectPasted { get { return ResourceManager.GetString("ObjectPasted", resourceCulture); } }
        public static string ObjectPasting { get { return ResourceManager.GetString("ObjectPasting", resourceCulture); } }
        public static string ObjectSelectionNameColumn { get { return ResourceManager.GetString("ObjectSelectionNameColumn", resourceCulture); } }
        public static string ObjectSelectionTitle { get { return ResourceManager.GetString("ObjectSelectionTitle", resourceCulture); } }
        public static global::System.Drawing.Bitmap ObjectSingle16 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("ObjectSingle16", resourceCulture); } }
        public static string Off { get { return ResourceManager.GetString("Off", resourceCulture); } }
        public static string OKButton { get { return ResourceManager.GetString("OKButton", resourceCulture); } }
        public static string On { get { return ResourceManager.GetString("On", resourceCulture); } }
        public static string OperationFailure { get { return ResourceManager.GetString("OperationFailure", resourceCulture); } }
        public static string OperationStopped { get { return ResourceManager.GetString("OperationStopped", resourceCulture); } }
        public static string Partition { get { return ResourceManager.GetString("Partition", resourceCulture); } }
        public static string PasswordCreationDoNotMatch { get { return ResourceManager.GetString("PasswordCreationDoNotMatch", resourceCulture); } }
        public static string PasswordCreationGood { get { return ResourceManager.GetString("PasswordCreationGood", resourceCulture); } }
        public static string PasswordCreationLengthTooLong { get { return ResourceManager.GetString("PasswordCreationLengthTooLong", resourceCulture); } }
        public static string PasswordCreationLengthTooShort { get { return ResourceManager.GetString("PasswordCreationLengthTooShort", resourceCulture); } }
        public static string PasswordCreationStrengthLabel { get { return ResourceManager.GetString("PasswordCreationStrengthLabel", resourceCulture); } }
        public static string PasswordCreationStrengthNotMet { get { return ResourceManager.GetString("PasswordCreationStrengthNotMet", resourceCulture); } }
        public static string PasswordCreationStrong { get { return ResourceManager.GetString("PasswordCreationStrong", resourceCulture); } }
        public static string PasswordCreationVeryStrong { get { return ResourceManager.GetString("PasswordCreationVeryStrong", resourceCulture); } }
        public static string PasswordCreationVeryWeak { get { return ResourceManager.GetString("PasswordCreationVeryWeak", resourceCulture); } }
        public static string PasswordCreationWeak { get { return ResourceManager.GetString("PasswordCreationWeak", resourceCulture); } }
        public static string PasteFromFileFilter { get { return ResourceManager.GetString("PasteFromFileFilter", resourceCulture); } }
        public static string PasteFromFileTitle { get { return ResourceManager.GetString("PasteFromFileTitle", resourceCulture); } }
        public static string PasteProgressTitle { get { return ResourceManager.GetString("PasteProgressTitle", resourceCulture); } }
        public static string PopupViewVerbDisplayName { get { return ResourceManager.GetString("PopupViewVerbDisplayName", resourceCulture); } }
        public static string Proceed { get { return ResourceManager.GetString("Proceed", resourceCulture); } }
        public static string Property { get { return ResourceManager.GetString("Property", resourceCulture); } }
        public static string PropertySetFailed { get { return ResourceManager.GetString("PropertySetFailed", resourceCulture); } }
        public static string PropertySetFailedFormat { get { return ResourceManager.GetString("PropertySetFailedFormat", resourceCulture); } }
        public static string PropertySetFor { get { return ResourceManager.GetString("PropertySetFor", resourceCulture); } }
        public static global::System.Drawing.Icon PropertySetIcon { get { return (global::System.Drawing.Icon)ResourceManager.GetObject("PropertySetIcon", resourceCulture); } }
        public static string PropertySetProgressTitle { get { return ResourceManager.GetString("PropertySetProgressTitle", resourceCulture); } }
        public static string PropertySetProtected { get { return ResourceManager.GetString("PropertySetProtected", resourceCulture); } }
        public static string PropertySettingFor { get { return ResourceManager.GetString("PropertySettingFor", resourceCulture); } }
        public static string PropertySetVerbDisplayName { get { return ResourceManager.GetString("PropertySetVerbDisplayName", resourceCulture); } }
        public static string PropertyValueSelectorTitle { get { return ResourceManager.GetString("PropertyValueSelectorTitle", resourceCulture); } }
        public static string RC_PasteFrom_Cluster { get { return ResourceManager.GetString("RC_PasteFrom_Cluster", resourceCulture); } }
        public static string RC_PasteFrom_HardwareFolderMsg { get { return ResourceManager.GetString("RC_PasteFrom_HardwareFolderMsg", resourceCulture); } }
        public static global::System.Drawing.Bitmap refresh16 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("refresh16", resourceCulture); } }
        public static string RemotingError { get { return ResourceManager.GetString("RemotingError", resourceCulture); } }
        public static global::System.Drawing.Bitmap Remove { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Remove", resourceCulture); } }
        public static string RenameDisplayName { get { return ResourceManager.GetString("RenameDisplayName", resourceCulture); } }
        public static string Resettable { get { return ResourceManager.GetString("Resettable", resourceCulture); } }
        public static string RestoreLabelsWarning { get { return ResourceManager.GetString("RestoreLabelsWarning", resourceCulture); } }
        public static string RestoreLayoutWarning { get { return ResourceManager.GetString("RestoreLayoutWarning", resourceCulture); } }
        public static global::System.Drawing.Icon SaveAndClose { get { return (global::System.Drawing.Icon)ResourceManager.GetObject("SaveAndClose", resourceCulture); } }
        public static string Schedule { get { return ResourceManager.GetString("Schedule", resourceCulture); } }
        public static string ScheduleShouldBeAlways { get { return ResourceManager.GetString("ScheduleShouldBeAlways", resourceCulture); } }
        public static string SchemaError_NoDescription { get { return ResourceManager.GetString("SchemaError_NoDescription", resourceCulture); } }
        public static string SearchAndReplaceFieldsBlankMsg { get { return ResourceManager.GetString("SearchAndReplaceFieldsBlankMsg", resourceCulture); } }
        public static string SearchAndReplaceFieldsBlankTitle { get { return ResourceManager.GetString("SearchAndReplaceFieldsBlankTitle", resourceCulture); } }
        public static string SelectedSchema { get { return ResourceManager.GetString("SelectedSchema", resourceCulture); } }
        public static string SelectionControlFilterPropmpt { get { return ResourceManager.GetString("SelectionControlFilterPropmpt", resourceCulture); } }
        public static string SelectionControlGroupPrompt { get { return ResourceManager.GetString("SelectionControlGroupPrompt", resourceCulture); } }
        public static string SelectionControlLoading { get { return ResourceManager.GetString("SelectionControlLoading", resourceCulture); } }
        public static string SendEmail { get { return ResourceManager.GetString("SendEmail", resourceCulture); } }
        public static string SetPropertyCompleteDebug { get { return ResourceManager.GetString("SetPropertyCompleteDebug", resourceCulture); } }
        public static string ShowAssociations { get { return ResourceManager.GetString("ShowAssociations", resourceCulture); } }
        public static global::System.Drawing.Bitmap State_GenericDisabled_256 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("State_GenericDisabled_256", resourceCulture); } }
        public static string StateImagesPageTitle { get { return ResourceManager.GetString("StateImagesPageTitle", resourceCulture); } }
        public static string Stop { get { return ResourceManager.GetString("Stop", resourceCulture); } }
        public static string SuccessNodeTitleFormat { get { return ResourceManager.GetString("SuccessNodeTitleFormat", resourceCulture); } }
        public static string Template { get { return ResourceManager.GetString("Template", resourceCulture); } }
        public static string TimeZone { get { return ResourceManager.GetString("TimeZone", resourceCulture); } }
        public static string TooManyDisplayViewerActions { get { return ResourceManager.GetString("TooManyDisplayViewerActions", resourceCulture); } }
        public static string TooManyEventAssessmentLayouts { get { return ResourceManager.GetString("TooManyEventAssessmentLayouts", resourceCulture); } }
        public static string UDFMaskedTextInvalid { get { return ResourceManager.GetString("UDFMaskedTextInvalid", resourceCulture); } }
        public static string UDFMaskedTextWarning { get { return ResourceManager.GetString("UDFMaskedTextWarning", resourceCulture); } }
        public static string UnableOpenNewGroupForEdit { get { return ResourceManager.GetString("UnableOpenNewGroupForEdit", resourceCulture); } }
        public static string UnableToDoAutomaticMapping { get { return ResourceManager.GetString("UnableToDoAutomaticMapping", resourceCulture); } }
        public static global::System.Drawing.Bitmap Up { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Up", resourceCulture); } }
        public static string Value { get { return ResourceManager.GetString("Value", resourceCulture); } }
        public static string ValueIgnored { get { return ResourceManager.GetString("ValueIgnored", resourceCulture); } }
        public static string VideoCameraAction { get { return ResourceManager.GetString("VideoCameraAction", resourceCulture); } }
        public static global::System.Drawing.Icon View { get { return (global::System.Drawing.Icon)ResourceManager.GetObject("View", resourceCulture); } }
        public static string ViewCurrentTabVerbDisplayName { get { return ResourceManager.GetString("ViewCurrentTabVerbDisplayName", resourceCulture); } }
        public static string ViewVerbDisplayName { get { return ResourceManager.GetString("ViewVerbDisplayName", resourceCulture); } }
        public static string Warning { get { return ResourceManager.GetString("Warning", resourceCulture); } }
    }
}
