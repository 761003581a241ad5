namespace LanneDex.CrossFire.Client.ClientComponents.Properties {

    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public partial class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal Resources() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("LanneDex.CrossFire.Client.ClientComponents.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DynamicViewInvalidProperties.
        /// </summary>
        public static string DynamicViewInvalidProperties {
            get {
                return ResourceManager.GetString("DynamicViewInvalidProperties", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DynamicViewNoObjectsToExport.
        /// </summary>
        public static string DynamicViewNoObjectsToExport {
            get {
                return ResourceManager.GetString("DynamicViewNoObjectsToExport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ExcelRowLimitWarningMessage.
        /// </summary>
        public static string ExcelRowLimitWarningMessage {
            get {
                return ResourceManager.GetString("ExcelRowLimitWarningMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ExportToExcelExportedRowNumber.
        /// </summary>
        public static string ExportToExcelExportedRowNumber {
            get {
                return ResourceManager.GetString("ExportToExcelExportedRowNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ExportToExcelFileCompleted.
        /// </summary>
        public static string ExportToExcelFileCompleted {
            get {
                return ResourceManager.GetString("ExportToExcelFileCompleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Excel Workbook (*.xlsx)|*.xlsx.
        /// </summary>
        public static string ExportToExcelFileFilter {
            get {
                return ResourceManager.GetString("ExportToExcelFileFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ExportToExcelQuantity.
        /// </summary>
        public static string ExportToExcelQuantity {
            get {
                return ResourceManager.GetString("ExportToExcelQuantity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ExportToExcelViewInExcelCaption.
        /// </summary>
        public static string ExportToExcelViewInExcelCaption {
            get {
                return ResourceManager.GetString("ExportToExcelViewInExcelCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to IncidentbuttonToolTip.
        /// </summary>
        public static string IncidentbuttonToolTip {
            get {
                return ResourceManager.GetString("IncidentbuttonToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to InQueryWarning.
        /// </summary>
        public static string InQueryWarning {
            get {
                return ResourceManager.GetString("InQueryWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MultiVersion_IncompatibleObjectMsg.
        /// </summary>
        public static string MultiVersion_IncompatibleObjectMsg {
            get {
                return ResourceManager.GetString("MultiVersion_IncompatibleObjectMsg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ResumeLoading.
        /// </summary>
        public static string ResumeLoading {
            get {
                return ResourceManager.GetString("ResumeLoading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SubQueryWarning.
        /// </summary>
        public static string SubQueryWarning {
            get {
                return ResourceManager.GetString("SubQueryWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ActivityViewerToolTip.
        /// </summary>
        public static string ActivityViewerToolTip {
            get {
                return ResourceManager.GetString("ActivityViewerToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap Add {
            get {
                object obj = ResourceManager.GetObject("Add", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to AddApplicationLayoutDisplayName.
        /// </summary>
        public static string AddApplicationLayoutDisplayName {
            get {
                return ResourceManager.GetString("AddApplicationLayoutDisplayName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to AddApplicationLayoutTitle.
        /// </summary>
        public static string AddApplicationLayoutTitle {
            get {
                return ResourceManager.GetString("AddApplicationLayoutTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to AddBtnTooltip.
        /// </summary>
        public static string AddBtnTooltip {
            get {
                return ResourceManager.GetString("AddBtnTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to AddedAppLayout.
        /// </summary>
        public static string AddedAppLayout {
            get {
                return ResourceManager.GetString("AddedAppLayout", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to AddedAppLayoutToOperator.
        /// </summary>
        public static string AddedAppLayoutToOperator {
            get {
                return ResourceManager.GetString("AddedAppLayoutToOperator", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to AddPrivilegeDisplayName.
        /// </summary>
        public static string AddPrivilegeDisplayName {
            get {
                return ResourceManager.GetString("AddPrivilegeDisplayName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to AddPrivilegeForOperator.
        /// </summary>
        public static string AddPrivilegeForOperator {
            get {
                return ResourceManager.GetString("AddPrivilegeForOperator", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to AddRoleDisplayName.
        /// </summary>
        public static string AddRoleDisplayName {
            get {
                return ResourceManager.GetString("AddRoleDisplayName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to AddRoleForOperator.
        /// </summary>
        public static string AddRoleForOperator {
            get {
                return ResourceManager.GetString("AddRoleForOperator", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to AllowEditPredefinedLogMessages.
        /// </summary>
        public static string AllowEditPredefinedLogMessages {
            get {
                return ResourceManager.GetString("AllowEditPredefinedLogMessages", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to AlreadyHasPrivilege.
        /// </summary>
        public static string AlreadyHasPrivilege {
            get {
                return ResourceManager.GetString("AlreadyHasPrivilege", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to AlreadyHasPrivilegeGroup.
        /// </summary>
        public static string AlreadyHasPrivilegeGroup {
            get {
                return ResourceManager.GetString("AlreadyHasPrivilegeGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon.
        /// </summary>
        public static System.Drawing.Icon ApplicationLayout {
            get {
                object obj = ResourceManager.GetObject("ApplicationLayout", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ApplicationServerSychronizationConflicts.
        /// </summary>
        public static string ApplicationServerSychronizationConflicts {
            get {
                return ResourceManager.GetString("ApplicationServerSychronizationConflicts", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ApplicationServerSynchronizationConflict.
        /// </summary>
        public static string ApplicationServerSynchronizationConflict {
            get {
                return ResourceManager.GetString("ApplicationServerSynchronizationConflict", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to AppliedToClient.
        /// </summary>
        public static string AppliedToClient {
            get {
                return ResourceManager.GetString("AppliedToClient", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ApplyPrivilegeToClientsDisplayName.
        /// </summary>
        public static string ApplyPrivilegeToClientsDisplayName {
            get {
                return ResourceManager.GetString("ApplyPrivilegeToClientsDisplayName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ApplyPrivilegeToClientTitle.
        /// </summary>
        public static string ApplyPrivilegeToClientTitle {
            get {
                return ResourceManager.GetString("ApplyPrivilegeToClientTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap AppServerCommFail {
            get {
                object obj = ResourceManager.GetObject("AppServerCommFail", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap AppServerCommOnline {
            get {
                object obj = ResourceManager.GetObject("AppServerCommOnline", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to AppServerConnected.
        /// </summary>
        public static string AppServerConnected {
            get {
                return ResourceManager.GetString("AppServerConnected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to AppServerDisconnect.
        /// </summary>
        public static string AppServerDisconnect {
            get {
                return ResourceManager.GetString("AppServerDisconnect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap AppServerUnknown {
            get {
                object obj = ResourceManager.GetObject("AppServerUnknown", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ascending.
        /// </summary>
        public static string Ascending {
            get {
                return ResourceManager.GetString("Ascending", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to AssignedPLM.
        /// </summary>
        public static string AssignedPLM {
            get {
                return ResourceManager.GetString("AssignedPLM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to AssignedPLMtoEvent.
        /// </summary>
        public static string AssignedPLMtoEvent {
            get {
                return ResourceManager.GetString("AssignedPLMtoEvent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to AssignedPrivileges.
        /// </summary>
        public static string AssignedPrivileges {
            get {
                return ResourceManager.GetString("AssignedPrivileges", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to AssignedRoles.
        /// </summary>
        public static string AssignedRoles {
            get {
                return ResourceManager.GetString("AssignedRoles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to AssigningRolesTitle.
        /// </summary>
        public static string AssigningRolesTitle {
            get {
                return ResourceManager.GetString("AssigningRolesTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to AssignPredefinedLogMessage.
        /// </summary>
        public static string AssignPredefinedLogMessage {
            get {
                return ResourceManager.GetString("AssignPredefinedLogMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to AssignPredefinedLogMessageTitle.
        /// </summary>
        public static string AssignPredefinedLogMessageTitle {
            get {
                return ResourceManager.GetString("AssignPredefinedLogMessageTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to AssignPrivilegesTitle.
        /// </summary>
        public static string AssignPrivilegesTitle {
            get {
                return ResourceManager.GetString("AssignPrivilegesTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to AssociateActiveTemplateTitle.
        /// </summary>
        public static string AssociateActiveTemplateTitle {
            get {
                return ResourceManager.GetString("AssociateActiveTemplateTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to AssociateWithActiveTemplateDisplayName.
        /// </summary>
        public static string AssociateWithActiveTemplateDisplayName {
            get {
                return ResourceManager.GetString("AssociateWithActiveTemplateDisplayName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to AssociatingActiveTemplate.
        /// </summary>
        public static string AssociatingActiveTemplate {
            get {
                return ResourceManager.GetString("AssociatingActiveTemplate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to AuditTriggeEmptyEvent.
        /// </summary>
        public static string AuditTriggeEmptyEvent {
            get {
                return ResourceManager.GetString("AuditTriggeEmptyEvent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to AuditTriggerMinActivationZero.
        /// </summary>
        public static string AuditTriggerMinActivationZero {
            get {
                return ResourceManager.GetString("AuditTriggerMinActivationZero", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to BadDuration.
        /// </summary>
        public static string BadDuration {
            get {
                return ResourceManager.GetString("BadDuration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to BlankEntry.
        /// </summary>
        public static string BlankEntry {
            get {
                return ResourceManager.GetString("BlankEntry", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cancel.
        /// </summary>
        public static string Cancel {
            get {
                return ResourceManager.GetString("Cancel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CancelingGroupManualAction.
        /// </summary>
        public static string CancelingGroupManualAction {
            get {
                return ResourceManager.GetString("CancelingGroupManualAction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CancelingGroupManualActionTitle.
        /// </summary>
        public static string CancelingGroupManualActionTitle {
            get {
                return ResourceManager.GetString("CancelingGroupManualActionTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CancelManualAction.
        /// </summary>
        public static string CancelManualAction {
            get {
                return ResourceManager.GetString("CancelManualAction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CannotContinue.
        /// </summary>
        public static string CannotContinue {
            get {
                return ResourceManager.GetString("CannotContinue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CannotRemoveAllPrivilegesforOperator.
        /// </summary>
        public static string CannotRemoveAllPrivilegesforOperator {
            get {
                return ResourceManager.GetString("CannotRemoveAllPrivilegesforOperator", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CantSaveGroup.
        /// </summary>
        public static string CantSaveGroup {
            get {
                return ResourceManager.GetString("CantSaveGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Center.
        /// </summary>
        public static string Center {
            get {
                return ResourceManager.GetString("Center", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Centered.
        /// </summary>
        public static string Centered {
            get {
                return ResourceManager.GetString("Centered", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ChangeAllSelectedObjects.
        /// </summary>
        public static string ChangeAllSelectedObjects {
            get {
                return ResourceManager.GetString("ChangeAllSelectedObjects", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ChangePartitionFromLocalToGlobalWarningRolePair.
        /// </summary>
        public static string ChangePartitionFromLocalToGlobalWarningRolePair {
            get {
                return ResourceManager.GetString("ChangePartitionFromLocalToGlobalWarningRolePair", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ClearBtnToolTipNotDifferentOperator.
        /// </summary>
        public static string ClearBtnToolTipNotDifferentOperator {
            get {
                return ResourceManager.GetString("ClearBtnToolTipNotDifferentOperator", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ClientComponentTypeNotSupported.
        /// </summary>
        public static string ClientComponentTypeNotSupported {
            get {
                return ResourceManager.GetString("ClientComponentTypeNotSupported", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ConflictingTimeIntervals.
        /// </summary>
        public static string ConflictingTimeIntervals {
            get {
                return ResourceManager.GetString("ConflictingTimeIntervals", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ConnectDialupPanel.
        /// </summary>
        public static string ConnectDialupPanel {
            get {
                return ResourceManager.GetString("ConnectDialupPanel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Count.
        /// </summary>
        public static string Count {
            get {
                return ResourceManager.GetString("Count", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DataErrorOccurred.
        /// </summary>
        public static string DataErrorOccurred {
            get {
                return ResourceManager.GetString("DataErrorOccurred", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DefaultValue.
        /// </summary>
        public static string DefaultValue {
            get {
                return ResourceManager.GetString("DefaultValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap DeletedIcon {
            get {
                object obj = ResourceManager.GetObject("DeletedIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DeleteImportingConfirmation.
        /// </summary>
        public static string DeleteImportingConfirmation {
            get {
                return ResourceManager.GetString("DeleteImportingConfirmation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DeleteSingleImportingConfirmation.
        /// </summary>
        public static string DeleteSingleImportingConfirmation {
            get {
                return ResourceManager.GetString("DeleteSingleImportingConfirmation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Descending.
        /// </summary>
        public static string Descending {
            get {
                return ResourceManager.GetString("Descending", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Description.
        /// </summary>
        public static string Description {
            get {
                return ResourceManager.GetString("Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Details.
        /// </summary>
        public static string Details {
            get {
                return ResourceManager.GetString("Details", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap disabledGeneric256 {
            get {
                object obj = ResourceManager.GetObject("disabledGeneric256", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DisplayDynamicViewMaintenanceModeTitle.
        /// </summary>
        public static string DisplayDynamicViewMaintenanceModeTitle {
            get {
                return ResourceManager.GetString("DisplayDynamicViewMaintenanceModeTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DisplayDynamicViewTitle.
        /// </summary>
        public static string DisplayDynamicViewTitle {
            get {
                return ResourceManager.GetString("DisplayDynamicViewTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DisplayDynamicViewTitleTemplates.
        /// </summary>
        public static string DisplayDynamicViewTitleTemplates {
            get {
                return ResourceManager.GetString("DisplayDynamicViewTitleTemplates", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap Down {
            get {
                object obj = ResourceManager.GetObject("Down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DuplicateApplicationLayout.
        /// </summary>
        public static string DuplicateApplicationLayout {
            get {
                return ResourceManager.GetString("DuplicateApplicationLayout", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DuplicateApplicationLayoutForOperator.
        /// </summary>
        public static string DuplicateApplicationLayoutForOperator {
            get {
                return ResourceManager.GetString("DuplicateApplicationLayoutForOperator", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DuplicatePLM.
        /// </summary>
        public static string DuplicatePLM {
            get {
                return ResourceManager.GetString("DuplicatePLM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DuplicatePLMForEvent.
        /// </summary>
        public static string DuplicatePLMForEvent {
            get {
                return ResourceManager.GetString("DuplicatePLMForEvent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Duration.
        /// </summary>
        public static string Duration {
            get {
                return ResourceManager.GetString("Duration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DV_DVIsBad.
        /// </summary>
        public static string DV_DVIsBad {
            get {
                return ResourceManager.GetString("DV_DVIsBad", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DV_NoColumns.
        /// </summary>
        public static string DV_NoColumns {
            get {
                return ResourceManager.GetString("DV_NoColumns", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DV_NoType.
        /// </summary>
        public static string DV_NoType {
            get {
                return ResourceManager.GetString("DV_NoType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DVDuplicateProperty.
        /// </summary>
        public static string DVDuplicateProperty {
            get {
                return ResourceManager.GetString("DVDuplicateProperty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DVInvalidProperty.
        /// </summary>
        public static string DVInvalidProperty {
            get {
                return ResourceManager.GetString("DVInvalidProperty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DynamicViewCanceled.
        /// </summary>
        public static string DynamicViewCanceled {
            get {
                return ResourceManager.GetString("DynamicViewCanceled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DynamicViewError.
        /// </summary>
        public static string DynamicViewError {
            get {
                return ResourceManager.GetString("DynamicViewError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DynamicViewObjectInvalidTitle.
        /// </summary>
        public static string DynamicViewObjectInvalidTitle {
            get {
                return ResourceManager.GetString("DynamicViewObjectInvalidTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DynamicViewRequiresQuery.
        /// </summary>
        public static string DynamicViewRequiresQuery {
            get {
                return ResourceManager.GetString("DynamicViewRequiresQuery", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DynamicViewRowLimitReached.
        /// </summary>
        public static string DynamicViewRowLimitReached {
            get {
                return ResourceManager.GetString("DynamicViewRowLimitReached", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DynamicViews_ExportToExcel.
        /// </summary>
        public static string DynamicViews_ExportToExcel {
            get {
                return ResourceManager.GetString("DynamicViews_ExportToExcel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DynamicViews_SaveLayout.
        /// </summary>
        public static string DynamicViews_SaveLayout {
            get {
                return ResourceManager.GetString("DynamicViews_SaveLayout", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DynamicViewWillNotRun.
        /// </summary>
        public static string DynamicViewWillNotRun {
            get {
                return ResourceManager.GetString("DynamicViewWillNotRun", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Edit.
        /// </summary>
        public static string Edit {
            get {
                return ResourceManager.GetString("Edit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to EditInstructions.
        /// </summary>
        public static string EditInstructions {
            get {
                return ResourceManager.GetString("EditInstructions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to EditObject.
        /// </summary>
        public static string EditObject {
            get {
                return ResourceManager.GetString("EditObject", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to EditObjectInJournal.
        /// </summary>
        public static string EditObjectInJournal {
            get {
                return ResourceManager.GetString("EditObjectInJournal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to EditOnAllServer.
        /// </summary>
        public static string EditOnAllServer {
            get {
                return ResourceManager.GetString("EditOnAllServer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to EditWinPrincipalOnAllServers.
        /// </summary>
        public static string EditWinPrincipalOnAllServers {
            get {
                return ResourceManager.GetString("EditWinPrincipalOnAllServers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to EmptyLabelWithMessageText.
        /// </summary>
        public static string EmptyLabelWithMessageText {
            get {
                return ResourceManager.GetString("EmptyLabelWithMessageText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to EndTime.
        /// </summary>
        public static string EndTime {
            get {
                return ResourceManager.GetString("EndTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error.
        /// </summary>
        public static string Error {
            get {
                return ResourceManager.GetString("Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ErrorAddingClients.
        /// </summary>
        public static string ErrorAddingClients {
            get {
                return ResourceManager.GetString("ErrorAddingClients", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ErrorAssigningAppLayout.
        /// </summary>
        public static string ErrorAssigningAppLayout {
            get {
                return ResourceManager.GetString("ErrorAssigningAppLayout", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ErrorAssigningPLM.
        /// </summary>
        public static string ErrorAssigningPLM {
            get {
                return ResourceManager.GetString("ErrorAssigningPLM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ErrorAssigningPrivileges.
        /// </summary>
        public static string ErrorAssigningPrivileges {
            get {
                return ResourceManager.GetString("ErrorAssigningPrivileges", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ErrorAssigningRoles.
        /// </summary>
        public static string ErrorAssigningRoles {
            get {
                return ResourceManager.GetString("ErrorAssigningRoles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ErrorAssociatingActiveTemplate.
        /// </summary>
        public static string ErrorAssociatingActiveTemplate {
            get {
                return ResourceManager.GetString("ErrorAssociatingActiveTemplate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ErrorRemovingAppLayout.
        /// </summary>
        public static string ErrorRemovingAppLayout {
            get {
                return ResourceManager.GetString("ErrorRemovingAppLayout", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ErrorRemovingClients.
        /// </summary>
        public static string ErrorRemovingClients {
            get {
                return ResourceManager.GetString("ErrorRemovingClients", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ErrorRemovingPrivileges.
        /// </summary>
        public static string ErrorRemovingPrivileges {
            get {
                return ResourceManager.GetString("ErrorRemovingPrivileges", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ErrorRemovingRoles.
        /// </summary>
        public static string ErrorRemovingRoles {
            get {
                return ResourceManager.GetString("ErrorRemovingRoles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap eventAcknowlege24 {
            get {
                object obj = ResourceManager.GetObject("eventAcknowlege24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to EventAssessObjectNotSpecified.
        /// </summary>
        public static string EventAssessObjectNotSpecified {
            get {
                return ResourceManager.GetString("EventAssessObjectNotSpecified", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to EventAssessViewerToolTip.
        /// </summary>
        public static string EventAssessViewerToolTip {
            get {
                return ResourceManager.GetString("EventAssessViewerToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap EventClear {
            get {
                object obj = ResourceManager.GetObject("EventClear", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to EventIsNotSpecified.
        /// </summary>
        public static string EventIsNotSpecified {
            get {
                return ResourceManager.GetString("EventIsNotSpecified", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap eventLogMessage24 {
            get {
                object obj = ResourceManager.GetObject("eventLogMessage24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to EventMonitoringExecutor.
        /// </summary>
        public static string EventMonitoringExecutor {
            get {
                return ResourceManager.GetString("EventMonitoringExecutor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap eventResetAction24 {
            get {
                object obj = ResourceManager.GetObject("eventResetAction24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap eventSilence24 {
            get {
                object obj = ResourceManager.GetObject("eventSilence24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap EventStateActiveCleared {
            get {
                object obj = ResourceManager.GetObject("EventStateActiveCleared", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap EventStateActiveNoAcknowlegement1 {
            get {
                object obj = ResourceManager.GetObject("EventStateActiveNoAcknowlegement1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap EventStateActiveOverdue {
            get {
                object obj = ResourceManager.GetObject("EventStateActiveOverdue", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap EventStateAlert1 {
            get {
                object obj = ResourceManager.GetObject("EventStateAlert1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap EventStateClearOverdue {
            get {
                object obj = ResourceManager.GetObject("EventStateClearOverdue", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap EventStateDisarm1 {
            get {
                object obj = ResourceManager.GetObject("EventStateDisarm1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap EventStateInactive1 {
            get {
                object obj = ResourceManager.GetObject("EventStateInactive1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap EventStateOffline1 {
            get {
                object obj = ResourceManager.GetObject("EventStateOffline1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap EventStateRequireClear {
            get {
                object obj = ResourceManager.GetObject("EventStateRequireClear", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap eventUnknown {
            get {
                object obj = ResourceManager.GetObject("eventUnknown", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to EventViewerToolTip.
        /// </summary>
        public static string EventViewerToolTip {
            get {
                return ResourceManager.GetString("EventViewerToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ExceptionFormatString.
        /// </summary>
        public static string ExceptionFormatString {
            get {
                return ResourceManager.GetString("ExceptionFormatString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Executors_OperatorCacheUpdate.
        /// </summary>
        public static string Executors_OperatorCacheUpdate {
            get {
                return ResourceManager.GetString("Executors_OperatorCacheUpdate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Executors_OperatorCacheUpdateWarning.
        /// </summary>
        public static string Executors_OperatorCacheUpdateWarning {
            get {
                return ResourceManager.GetString("Executors_OperatorCacheUpdateWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Executors_UDFCacheUpdate.
        /// </summary>
        public static string Executors_UDFCacheUpdate {
            get {
                return ResourceManager.GetString("Executors_UDFCacheUpdate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Executors_UDFCacheUpdateWarning.
        /// </summary>
        public static string Executors_UDFCacheUpdateWarning {
            get {
                return ResourceManager.GetString("Executors_UDFCacheUpdateWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Executors_UDFCacheUpdateWarning_sync.
        /// </summary>
        public static string Executors_UDFCacheUpdateWarning_sync {
            get {
                return ResourceManager.GetString("Executors_UDFCacheUpdateWarning_sync", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon.
        /// </summary>
        public static System.Drawing.Icon Export {
            get {
                object obj = ResourceManager.GetObject("Export", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ExportAborted.
        /// </summary>
        public static string ExportAborted {
            get {
                return ResourceManager.GetString("ExportAborted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ExportCancelled.
        /// </summary>
        public static string ExportCancelled {
            get {
                return ResourceManager.GetString("ExportCancelled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ExportCompleted.
        /// </summary>
        public static string ExportCompleted {
            get {
                return ResourceManager.GetString("ExportCompleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ExportDocument.
        /// </summary>
        public static string ExportDocument {
            get {
                return ResourceManager.GetString("ExportDocument", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ExportError.
        /// </summary>
        public static string ExportError {
            get {
                return ResourceManager.GetString("ExportError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ExportingData.
        /// </summary>
        public static string ExportingData {
            get {
                return ResourceManager.GetString("ExportingData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ExportProgressAborted.
        /// </summary>
        public static string ExportProgressAborted {
            get {
                return ResourceManager.GetString("ExportProgressAborted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ExportProgressCanceled.
        /// </summary>
        public static string ExportProgressCanceled {
            get {
                return ResourceManager.GetString("ExportProgressCanceled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ExportProgressCompleted.
        /// </summary>
        public static string ExportProgressCompleted {
            get {
                return ResourceManager.GetString("ExportProgressCompleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ExportProgressPending.
        /// </summary>
        public static string ExportProgressPending {
            get {
                return ResourceManager.GetString("ExportProgressPending", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ExportProgressStarted.
        /// </summary>
        public static string ExportProgressStarted {
            get {
                return ResourceManager.GetString("ExportProgressStarted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ExportToExcelButtonText.
        /// </summary>
        public static string ExportToExcelButtonText {
            get {
                return ResourceManager.GetString("ExportToExcelButtonText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to field.
        /// </summary>
        public static string field {
            get {
                return ResourceManager.GetString("field", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to FileNameRequired.
        /// </summary>
        public static string FileNameRequired {
            get {
                return ResourceManager.GetString("FileNameRequired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap FilterView {
            get {
                object obj = ResourceManager.GetObject("FilterView", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to FindEventInJournalDisplayName.
        /// </summary>
        public static string FindEventInJournalDisplayName {
            get {
                return ResourceManager.GetString("FindEventInJournalDisplayName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to FindImportResults.
        /// </summary>
        public static string FindImportResults {
            get {
                return ResourceManager.GetString("FindImportResults", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to FindInJournalObjectInJournal.
        /// </summary>
        public static string FindInJournalObjectInJournal {
            get {
                return ResourceManager.GetString("FindInJournalObjectInJournal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to FindObjectInJournal.
        /// </summary>
        public static string FindObjectInJournal {
            get {
                return ResourceManager.GetString("FindObjectInJournal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to FindReportResults.
        /// </summary>
        public static string FindReportResults {
            get {
                return ResourceManager.GetString("FindReportResults", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon.
        /// </summary>
        public static System.Drawing.Icon folder {
            get {
                object obj = ResourceManager.GetObject("folder", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Form.
        /// </summary>
        public static string Form {
            get {
                return ResourceManager.GetString("Form", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to FourthObjectString.
        /// </summary>
        public static string FourthObjectString {
            get {
                return ResourceManager.GetString("FourthObjectString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to GraceAll.
        /// </summary>
        public static string GraceAll {
            get {
                return ResourceManager.GetString("GraceAll", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to GraceAllPartitions.
        /// </summary>
        public static string GraceAllPartitions {
            get {
                return ResourceManager.GetString("GraceAllPartitions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Groups.
        /// </summary>
        public static string Groups {
            get {
                return ResourceManager.GetString("Groups", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to GroupsWithHiddenGroups.
        /// </summary>
        public static string GroupsWithHiddenGroups {
            get {
                return ResourceManager.GetString("GroupsWithHiddenGroups", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to GroupValidationOutputError.
        /// </summary>
        public static string GroupValidationOutputError {
            get {
                return ResourceManager.GetString("GroupValidationOutputError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to GroupValidationOutputErrorElev.
        /// </summary>
        public static string GroupValidationOutputErrorElev {
            get {
                return ResourceManager.GetString("GroupValidationOutputErrorElev", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap HolidayActive {
            get {
                object obj = ResourceManager.GetObject("HolidayActive", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to HolidayGroupConflictMessageBoxTitle.
        /// </summary>
        public static string HolidayGroupConflictMessageBoxTitle {
            get {
                return ResourceManager.GetString("HolidayGroupConflictMessageBoxTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap HolidayInactive {
            get {
                object obj = ResourceManager.GetObject("HolidayInactive", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to HolidayInvalidDates.
        /// </summary>
        public static string HolidayInvalidDates {
            get {
                return ResourceManager.GetString("HolidayInvalidDates", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to HolidayMonthNone.
        /// </summary>
        public static string HolidayMonthNone {
            get {
                return ResourceManager.GetString("HolidayMonthNone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to HolidayNotEnabled.
        /// </summary>
        public static string HolidayNotEnabled {
            get {
                return ResourceManager.GetString("HolidayNotEnabled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to HolidayOccurrenceUnknown.
        /// </summary>
        public static string HolidayOccurrenceUnknown {
            get {
                return ResourceManager.GetString("HolidayOccurrenceUnknown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to HolidayTimeSpanNegtive.
        /// </summary>
        public static string HolidayTimeSpanNegtive {
            get {
                return ResourceManager.GetString("HolidayTimeSpanNegtive", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to HolidayTimeSpanOutRange.
        /// </summary>
        public static string HolidayTimeSpanOutRange {
            get {
                return ResourceManager.GetString("HolidayTimeSpanOutRange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to HolidayWeekNone.
        /// </summary>
        public static string HolidayWeekNone {
            get {
                return ResourceManager.GetString("HolidayWeekNone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ImportErrorException.
        /// </summary>
        public static string ImportErrorException {
            get {
                return ResourceManager.GetString("ImportErrorException", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ImportStarted.
        /// </summary>
        public static string ImportStarted {
            get {
                return ResourceManager.GetString("ImportStarted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ImportStartListening.
        /// </summary>
        public static string ImportStartListening {
            get {
                return ResourceManager.GetString("ImportStartListening", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ImportStopListening.
        /// </summary>
        public static string ImportStopListening {
            get {
                return ResourceManager.GetString("ImportStopListening", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ImportUI_ProcessingRequest.
        /// </summary>
        public static string ImportUI_ProcessingRequest {
            get {
                return ResourceManager.GetString("ImportUI_ProcessingRequest", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to InitialValue.
        /// </summary>
        public static string InitialValue {
            get {
                return ResourceManager.GetString("InitialValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to InPartition.
        /// </summary>
        public static string InPartition {
            get {
                return ResourceManager.GetString("InPartition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to IntrusionZoneActionsNotAlloweWithIZGroups.
        /// </summary>
        public static string IntrusionZoneActionsNotAlloweWithIZGroups {
            get {
                return ResourceManager.GetString("IntrusionZoneActionsNotAlloweWithIZGroups", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to InvalidAction.
        /// </summary>
        public static string InvalidAction {
            get {
                return ResourceManager.GetString("InvalidAction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to InvalidActionCaption.
        /// </summary>
        public static string InvalidActionCaption {
            get {
                return ResourceManager.GetString("InvalidActionCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to InvalidDialupValue.
        /// </summary>
        public static string InvalidDialupValue {
            get {
                return ResourceManager.GetString("InvalidDialupValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to InvalidDownloadGroupController.
        /// </summary>
        public static string InvalidDownloadGroupController {
            get {
                return ResourceManager.GetString("InvalidDownloadGroupController", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to InvalidFieldsInExport.
        /// </summary>
        public static string InvalidFieldsInExport {
            get {
                return ResourceManager.GetString("InvalidFieldsInExport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to InvalidFieldsInQuery.
        /// </summary>
        public static string InvalidFieldsInQuery {
            get {
                return ResourceManager.GetString("InvalidFieldsInQuery", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to InvalidFieldsInReport.
        /// </summary>
        public static string InvalidFieldsInReport {
            get {
                return ResourceManager.GetString("InvalidFieldsInReport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to InvalidFieldsInView.
        /// </summary>
        public static string InvalidFieldsInView {
            get {
                return ResourceManager.GetString("InvalidFieldsInView", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to InvalidMaskLength.
        /// </summary>
        public static string InvalidMaskLength {
            get {
                return ResourceManager.GetString("InvalidMaskLength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to InvalidMaskValueForDefault.
        /// </summary>
        public static string InvalidMaskValueForDefault {
            get {
                return ResourceManager.GetString("InvalidMaskValueForDefault", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to InvalidQueryTimeout.
        /// </summary>
        public static string InvalidQueryTimeout {
            get {
                return ResourceManager.GetString("InvalidQueryTimeout", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to InvalidReportDescriptor.
        /// </summary>
        public static string InvalidReportDescriptor {
            get {
                return ResourceManager.GetString("InvalidReportDescriptor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to InvalidXMLCharactersInNameValue.
        /// </summary>
        public static string InvalidXMLCharactersInNameValue {
            get {
                return ResourceManager.GetString("InvalidXMLCharactersInNameValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to InvalidXMLCharactersInValue.
        /// </summary>
        public static string InvalidXMLCharactersInValue {
            get {
                return ResourceManager.GetString("InvalidXMLCharactersInValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to IsAMessageGroup.
        /// </summary>
        public static string IsAMessageGroup {
            get {
                return ResourceManager.GetString("IsAMessageGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ItemMarkedForDeletion.
        /// </summary>
        public static string ItemMarkedForDeletion {
            get {
                return ResourceManager.GetString("ItemMarkedForDeletion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to JournalEditFourthObject.
        /// </summary>
        public static string JournalEditFourthObject {
            get {
                return ResourceManager.GetString("JournalEditFourthObject", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to JournalEditPrimaryObject.
        /// </summary>
        public static string JournalEditPrimaryObject {
            get {
                return ResourceManager.GetString("JournalEditPrimaryObject", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to JournalEditSecondaryObject.
        /// </summary>
        public static string JournalEditSecondaryObject {
            get {
                return ResourceManager.GetString("JournalEditSecondaryObject", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to JournalEditThirdObject.
        /// </summary>
        public static string JournalEditThirdObject {
            get {
                return ResourceManager.GetString("JournalEditThirdObject", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to JournalFindFourthObject.
        /// </summary>
        public static string JournalFindFourthObject {
            get {
                return ResourceManager.GetString("JournalFindFourthObject", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to JournalFindInJournalFourthObject.
        /// </summary>
        public static string JournalFindInJournalFourthObject {
            get {
                return ResourceManager.GetString("JournalFindInJournalFourthObject", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to JournalFindInJournalPrimaryObject.
        /// </summary>
        public static string JournalFindInJournalPrimaryObject {
            get {
                return ResourceManager.GetString("JournalFindInJournalPrimaryObject", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to JournalFindInJournalSecondaryObject.
        /// </summary>
        public static string JournalFindInJournalSecondaryObject {
            get {
                return ResourceManager.GetString("JournalFindInJournalSecondaryObject", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to JournalFindInJournalThirdObject.
        /// </summary>
        public static string JournalFindInJournalThirdObject {
            get {
                return ResourceManager.GetString("JournalFindInJournalThirdObject", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to JournalFindPrimaryObject.
        /// </summary>
        public static string JournalFindPrimaryObject {
            get {
                return ResourceManager.GetString("JournalFindPrimaryObject", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to JournalFindSecondaryObject.
        /// </summary>
        public static string JournalFindSecondaryObject {
            get {
                return ResourceManager.GetString("JournalFindSecondaryObject", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to JournalFindThirdObject.
        /// </summary>
        public static string JournalFindThirdObject {
            get {
                return ResourceManager.GetString("JournalFindThirdObject", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to JournalTriggeEmptyEvent.
        /// </summary>
        public static string JournalTriggeEmptyEvent {
            get {
                return ResourceManager.GetString("JournalTriggeEmptyEvent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap JournalTrigger256 {
            get {
                object obj = ResourceManager.GetObject("JournalTrigger256", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to JournalTriggerMinActivationZero.
        /// </summary>
        public static string JournalTriggerMinActivationZero {
            get {
                return ResourceManager.GetString("JournalTriggerMinActivationZero", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Left.
        /// </summary>
        public static string Left {
            get {
                return ResourceManager.GetString("Left", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to LogMessageRequired.
        /// </summary>
        public static string LogMessageRequired {
            get {
                return ResourceManager.GetString("LogMessageRequired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to LogMessageRequiredToClear.
        /// </summary>
        public static string LogMessageRequiredToClear {
            get {
                return ResourceManager.GetString("LogMessageRequiredToClear", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to LogMessageString.
        /// </summary>
        public static string LogMessageString {
            get {
                return ResourceManager.GetString("LogMessageString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mandatory.
        /// </summary>
        public static string Mandatory {
            get {
                return ResourceManager.GetString("Mandatory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MANUAL_ACTION_CANCEL_CANNOT_EXECUTE.
        /// </summary>
        public static string MANUAL_ACTION_CANCEL_CANNOT_EXECUTE {
            get {
                return ResourceManager.GetString("MANUAL_ACTION_CANCEL_CANNOT_EXECUTE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MANUAL_ACTION_CANCEL_CANNOT_EXECUTE_NO_OBJECTS.
        /// </summary>
        public static string MANUAL_ACTION_CANCEL_CANNOT_EXECUTE_NO_OBJECTS {
            get {
                return ResourceManager.GetString("MANUAL_ACTION_CANCEL_CANNOT_EXECUTE_NO_OBJECTS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ManualActionError.
        /// </summary>
        public static string ManualActionError {
            get {
                return ResourceManager.GetString("ManualActionError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ManualActionString.
        /// </summary>
        public static string ManualActionString {
            get {
                return ResourceManager.GetString("ManualActionString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap manualActive1 {
            get {
                object obj = ResourceManager.GetObject("manualActive1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap manualCancel {
            get {
                object obj = ResourceManager.GetObject("manualCancel", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap manualExpire {
            get {
                object obj = ResourceManager.GetObject("manualExpire", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap manualScheduled1 {
            get {
                object obj = ResourceManager.GetObject("manualScheduled1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MapFileTooLarge.
        /// </summary>
        public static string MapFileTooLarge {
            get {
                return ResourceManager.GetString("MapFileTooLarge", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap maps1 {
            get {
                object obj = ResourceManager.GetObject("maps1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MAPS_REQUEST_CONFIRMATION.
        /// </summary>
        public static string MAPS_REQUEST_CONFIRMATION {
            get {
                return ResourceManager.GetString("MAPS_REQUEST_CONFIRMATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MAPS_REQUEST_CONFIRMATION_FORMAT.
        /// </summary>
        public static string MAPS_REQUEST_CONFIRMATION_FORMAT {
            get {
                return ResourceManager.GetString("MAPS_REQUEST_CONFIRMATION_FORMAT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MapsAllFiles.
        /// </summary>
        public static string MapsAllFiles {
            get {
                return ResourceManager.GetString("MapsAllFiles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MapsLargeFile.
        /// </summary>
        public static string MapsLargeFile {
            get {
                return ResourceManager.GetString("MapsLargeFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MapsLoadingIcons.
        /// </summary>
        public static string MapsLoadingIcons {
            get {
                return ResourceManager.GetString("MapsLoadingIcons", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MapsMessageCaption.
        /// </summary>
        public static string MapsMessageCaption {
            get {
                return ResourceManager.GetString("MapsMessageCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MapsRasterFiles.
        /// </summary>
        public static string MapsRasterFiles {
            get {
                return ResourceManager.GetString("MapsRasterFiles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MapsVectorFiles.
        /// </summary>
        public static string MapsVectorFiles {
            get {
                return ResourceManager.GetString("MapsVectorFiles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MaskRejectAlphaNumeric.
        /// </summary>
        public static string MaskRejectAlphaNumeric {
            get {
                return ResourceManager.GetString("MaskRejectAlphaNumeric", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MaskRejectDigitExpected.
        /// </summary>
        public static string MaskRejectDigitExpected {
            get {
                return ResourceManager.GetString("MaskRejectDigitExpected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MaskRejectGeneral.
        /// </summary>
        public static string MaskRejectGeneral {
            get {
                return ResourceManager.GetString("MaskRejectGeneral", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MaskRejectTooMuchData.
        /// </summary>
        public static string MaskRejectTooMuchData {
            get {
                return ResourceManager.GetString("MaskRejectTooMuchData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MonthlyRecuringTooltip.
        /// </summary>
        public static string MonthlyRecuringTooltip {
            get {
                return ResourceManager.GetString("MonthlyRecuringTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MoreThan1EventAssessLayout.
        /// </summary>
        public static string MoreThan1EventAssessLayout {
            get {
                return ResourceManager.GetString("MoreThan1EventAssessLayout", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MoveDownTooltip.
        /// </summary>
        public static string MoveDownTooltip {
            get {
                return ResourceManager.GetString("MoveDownTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MoveUpTooltip.
        /// </summary>
        public static string MoveUpTooltip {
            get {
                return ResourceManager.GetString("MoveUpTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MustSendEventToMonitoringStationToAssess.
        /// </summary>
        public static string MustSendEventToMonitoringStationToAssess {
            get {
                return ResourceManager.GetString("MustSendEventToMonitoringStationToAssess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Name.
        /// </summary>
        public static string Name {
            get {
                return ResourceManager.GetString("Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to NameAndPartition.
        /// </summary>
        public static string NameAndPartition {
            get {
                return ResourceManager.GetString("NameAndPartition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to NeedAnEventAssessLayout.
        /// </summary>
        public static string NeedAnEventAssessLayout {
            get {
                return ResourceManager.GetString("NeedAnEventAssessLayout", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to NewScheduleIncorrectPrivileges.
        /// </summary>
        public static string NewScheduleIncorrectPrivileges {
            get {
                return ResourceManager.GetString("NewScheduleIncorrectPrivileges", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to NewScheduleIncorrectPrivilegesTitle.
        /// </summary>
        public static string NewScheduleIncorrectPrivilegesTitle {
            get {
                return ResourceManager.GetString("NewScheduleIncorrectPrivilegesTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to NoAccessFieldsInExport.
        /// </summary>
        public static string NoAccessFieldsInExport {
            get {
                return ResourceManager.GetString("NoAccessFieldsInExport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to NoAccessFieldsInReport.
        /// </summary>
        public static string NoAccessFieldsInReport {
            get {
                return ResourceManager.GetString("NoAccessFieldsInReport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to NoAccessUDFFields.
        /// </summary>
        public static string NoAccessUDFFields {
            get {
                return ResourceManager.GetString("NoAccessUDFFields", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to NoAppLayoutsRemoved.
        /// </summary>
        public static string NoAppLayoutsRemoved {
            get {
                return ResourceManager.GetString("NoAppLayoutsRemoved", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to NoClientsToDelete.
        /// </summary>
        public static string NoClientsToDelete {
            get {
                return ResourceManager.GetString("NoClientsToDelete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to NoExecutorDisplayRecordedVideo.
        /// </summary>
        public static string NoExecutorDisplayRecordedVideo {
            get {
                return ResourceManager.GetString("NoExecutorDisplayRecordedVideo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to NoGroupTypeSelected.
        /// </summary>
        public static string NoGroupTypeSelected {
            get {
                return ResourceManager.GetString("NoGroupTypeSelected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to NoGroupTypeSelectedTitle.
        /// </summary>
        public static string NoGroupTypeSelectedTitle {
            get {
                return ResourceManager.GetString("NoGroupTypeSelectedTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to NoInternetWarning.
        /// </summary>
        public static string NoInternetWarning {
            get {
                return ResourceManager.GetString("NoInternetWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to NoMapsWarningOnViewMaps.
        /// </summary>
        public static string NoMapsWarningOnViewMaps {
            get {
                return ResourceManager.GetString("NoMapsWarningOnViewMaps", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to None.
        /// </summary>
        public static string None {
            get {
                return ResourceManager.GetString("None", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to NoNewLegacyMapsWarningOnNewLegacyMaps.
        /// </summary>
        public static string NoNewLegacyMapsWarningOnNewLegacyMaps {
            get {
                return ResourceManager.GetString("NoNewLegacyMapsWarningOnNewLegacyMaps", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to NonRecuringTooltip.
        /// </summary>
        public static string NonRecuringTooltip {
            get {
                return ResourceManager.GetString("NonRecuringTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to NoPrivilege.
        /// </summary>
        public static string NoPrivilege {
            get {
                return ResourceManager.GetString("NoPrivilege", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to NoRecordedVideoClipsForThisCamera.
        /// </summary>
        public static string NoRecordedVideoClipsForThisCamera {
            get {
                return ResourceManager.GetString("NoRecordedVideoClipsForThisCamera", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to NoReportName.
        /// </summary>
        public static string NoReportName {
            get {
                return ResourceManager.GetString("NoReportName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to NoRoomForNewPLM.
        /// </summary>
        public static string NoRoomForNewPLM {
            get {
                return ResourceManager.GetString("NoRoomForNewPLM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to NoRoomForNewPLMForEvent.
        /// </summary>
        public static string NoRoomForNewPLMForEvent {
            get {
                return ResourceManager.GetString("NoRoomForNewPLMForEvent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to NoRowSelected.
        /// </summary>
        public static string NoRowSelected {
            get {
                return ResourceManager.GetString("NoRowSelected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to NotAssigned.
        /// </summary>
        public static string NotAssigned {
            get {
                return ResourceManager.GetString("NotAssigned", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to NotDefined.
        /// </summary>
        public static string NotDefined {
            get {
                return ResourceManager.GetString("NotDefined", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to NotFound.
        /// </summary>
        public static string NotFound {
            get {
                return ResourceManager.GetString("NotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to NothingToDelete.
        /// </summary>
        public static string NothingToDelete {
            get {
                return ResourceManager.GetString("NothingToDelete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to NotUniqueSchedule.
        /// </summary>
        public static string NotUniqueSchedule {
            get {
                return ResourceManager.GetString("NotUniqueSchedule", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ObjectChangedStateString.
        /// </summary>
        public static string ObjectChangedStateString {
            get {
                return ResourceManager.GetString("ObjectChangedStateString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ObjectDeleted.
        /// </summary>
        public static string ObjectDeleted {
            get {
                return ResourceManager.GetString("ObjectDeleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ObjectNotFound.
        /// </summary>
        public static string ObjectNotFound {
            get {
                return ResourceManager.GetString("ObjectNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ObjectTreeInUse.
        /// </summary>
        public static string ObjectTreeInUse {
            get {
                return ResourceManager.GetString("ObjectTreeInUse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ObjectTreeInUseTitle.
        /// </summary>
        public static string ObjectTreeInUseTitle {
            get {
                return ResourceManager.GetString("ObjectTreeInUseTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OperatorAlreadyHasRole.
        /// </summary>
        public static string OperatorAlreadyHasRole {
            get {
                return ResourceManager.GetString("OperatorAlreadyHasRole", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OperatorDeletedNoPrivAdded.
        /// </summary>
        public static string OperatorDeletedNoPrivAdded {
            get {
                return ResourceManager.GetString("OperatorDeletedNoPrivAdded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OperatorDeletedNoRoleAdded.
        /// </summary>
        public static string OperatorDeletedNoRoleAdded {
            get {
                return ResourceManager.GetString("OperatorDeletedNoRoleAdded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OperatorDeletedNoRoleRemoved.
        /// </summary>
        public static string OperatorDeletedNoRoleRemoved {
            get {
                return ResourceManager.GetString("OperatorDeletedNoRoleRemoved", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OperatorImportMapping.
        /// </summary>
        public static string OperatorImportMapping {
            get {
                return ResourceManager.GetString("OperatorImportMapping", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap operatorLogin256 {
            get {
                object obj = ResourceManager.GetObject("operatorLogin256", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap operatorLoginDenied256 {
            get {
                object obj = ResourceManager.GetObject("operatorLoginDenied256", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap operatorLogout256 {
            get {
                object obj = ResourceManager.GetObject("operatorLogout256", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OperatorRemovedRoles.
        /// </summary>
        public static string OperatorRemovedRoles {
            get {
                return ResourceManager.GetString("OperatorRemovedRoles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon.
        /// </summary>
        public static System.Drawing.Icon Operators {
            get {
                object obj = ResourceManager.GetObject("Operators", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OppositeEvent.
        /// </summary>
        public static string OppositeEvent {
            get {
                return ResourceManager.GetString("OppositeEvent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OverdueAckLabel.
        /// </summary>
        public static string OverdueAckLabel {
            get {
                return ResourceManager.GetString("OverdueAckLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OverdueAcknowledgementEvent.
        /// </summary>
        public static string OverdueAcknowledgementEvent {
            get {
                return ResourceManager.GetString("OverdueAcknowledgementEvent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OverdueAckOrClearEvent.
        /// </summary>
        public static string OverdueAckOrClearEvent {
            get {
                return ResourceManager.GetString("OverdueAckOrClearEvent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OverdueAckOrClearLabel.
        /// </summary>
        public static string OverdueAckOrClearLabel {
            get {
                return ResourceManager.GetString("OverdueAckOrClearLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OverdueEventRequiresTime.
        /// </summary>
        public static string OverdueEventRequiresTime {
            get {
                return ResourceManager.GetString("OverdueEventRequiresTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PanelEventOverdueTooltip.
        /// </summary>
        public static string PanelEventOverdueTooltip {
            get {
                return ResourceManager.GetString("PanelEventOverdueTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PanelEventTargetClassMismatch.
        /// </summary>
        public static string PanelEventTargetClassMismatch {
            get {
                return ResourceManager.GetString("PanelEventTargetClassMismatch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PanelOverdueAckRequiresTimeAndEvent.
        /// </summary>
        public static string PanelOverdueAckRequiresTimeAndEvent {
            get {
                return ResourceManager.GetString("PanelOverdueAckRequiresTimeAndEvent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ParameterType.
        /// </summary>
        public static string ParameterType {
            get {
                return ResourceManager.GetString("ParameterType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ParameterValue.
        /// </summary>
        public static string ParameterValue {
            get {
                return ResourceManager.GetString("ParameterValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PauseLoading.
        /// </summary>
        public static string PauseLoading {
            get {
                return ResourceManager.GetString("PauseLoading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PendingAck.
        /// </summary>
        public static string PendingAck {
            get {
                return ResourceManager.GetString("PendingAck", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PendingClear.
        /// </summary>
        public static string PendingClear {
            get {
                return ResourceManager.GetString("PendingClear", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Permissions.
        /// </summary>
        public static string Permissions {
            get {
                return ResourceManager.GetString("Permissions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PlaySoundFileErrorTitle.
        /// </summary>
        public static string PlaySoundFileErrorTitle {
            get {
                return ResourceManager.GetString("PlaySoundFileErrorTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PlaySoundFileTooLarge.
        /// </summary>
        public static string PlaySoundFileTooLarge {
            get {
                return ResourceManager.GetString("PlaySoundFileTooLarge", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PredefinedLogMessageCustomLabelToolTipText.
        /// </summary>
        public static string PredefinedLogMessageCustomLabelToolTipText {
            get {
                return ResourceManager.GetString("PredefinedLogMessageCustomLabelToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PredefinedLogMessageLanguageToolTipText.
        /// </summary>
        public static string PredefinedLogMessageLanguageToolTipText {
            get {
                return ResourceManager.GetString("PredefinedLogMessageLanguageToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PredefinedLogMessageMessageTextToolTipText.
        /// </summary>
        public static string PredefinedLogMessageMessageTextToolTipText {
            get {
                return ResourceManager.GetString("PredefinedLogMessageMessageTextToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PreviewActivationTimes.
        /// </summary>
        public static string PreviewActivationTimes {
            get {
                return ResourceManager.GetString("PreviewActivationTimes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PrimaryObjectString.
        /// </summary>
        public static string PrimaryObjectString {
            get {
                return ResourceManager.GetString("PrimaryObjectString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PrivDeletedNoPrivAdded.
        /// </summary>
        public static string PrivDeletedNoPrivAdded {
            get {
                return ResourceManager.GetString("PrivDeletedNoPrivAdded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PRIVILEGE_DEFAULT_MUST_BE_ONE_LESS.
        /// </summary>
        public static string PRIVILEGE_DEFAULT_MUST_BE_ONE_LESS {
            get {
                return ResourceManager.GetString("PRIVILEGE_DEFAULT_MUST_BE_ONE_LESS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PrivilegeAddedClients.
        /// </summary>
        public static string PrivilegeAddedClients {
            get {
                return ResourceManager.GetString("PrivilegeAddedClients", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PrivilegeAtLeastReadAccess.
        /// </summary>
        public static string PrivilegeAtLeastReadAccess {
            get {
                return ResourceManager.GetString("PrivilegeAtLeastReadAccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PrivilegeDeletedNoClientsAdded.
        /// </summary>
        public static string PrivilegeDeletedNoClientsAdded {
            get {
                return ResourceManager.GetString("PrivilegeDeletedNoClientsAdded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PrivilegeDeletedNoClientsRemoved.
        /// </summary>
        public static string PrivilegeDeletedNoClientsRemoved {
            get {
                return ResourceManager.GetString("PrivilegeDeletedNoClientsRemoved", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PrivilegeExceptionGroupMembersExceeded.
        /// </summary>
        public static string PrivilegeExceptionGroupMembersExceeded {
            get {
                return ResourceManager.GetString("PrivilegeExceptionGroupMembersExceeded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PrivilegeFullAccess.
        /// </summary>
        public static string PrivilegeFullAccess {
            get {
                return ResourceManager.GetString("PrivilegeFullAccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PrivilegeNoAccess.
        /// </summary>
        public static string PrivilegeNoAccess {
            get {
                return ResourceManager.GetString("PrivilegeNoAccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PrivilegeReadOnlyAccess.
        /// </summary>
        public static string PrivilegeReadOnlyAccess {
            get {
                return ResourceManager.GetString("PrivilegeReadOnlyAccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PrivilegeRemovedClients.
        /// </summary>
        public static string PrivilegeRemovedClients {
            get {
                return ResourceManager.GetString("PrivilegeRemovedClients", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PrivilegeRemovedFromClient.
        /// </summary>
        public static string PrivilegeRemovedFromClient {
            get {
                return ResourceManager.GetString("PrivilegeRemovedFromClient", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon.
        /// </summary>
        public static System.Drawing.Icon Privilegesadd {
            get {
                object obj = ResourceManager.GetObject("Privilegesadd", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon.
        /// </summary>
        public static System.Drawing.Icon Privilegesremove {
            get {
                object obj = ResourceManager.GetObject("Privilegesremove", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PropertyListInUse.
        /// </summary>
        public static string PropertyListInUse {
            get {
                return ResourceManager.GetString("PropertyListInUse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PropertyListInUseTitle.
        /// </summary>
        public static string PropertyListInUseTitle {
            get {
                return ResourceManager.GetString("PropertyListInUseTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to QryDateRangeError.
        /// </summary>
        public static string QryDateRangeError {
            get {
                return ResourceManager.GetString("QryDateRangeError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to QryRemoveCriteria.
        /// </summary>
        public static string QryRemoveCriteria {
            get {
                return ResourceManager.GetString("QryRemoveCriteria", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to QryValueRangeError.
        /// </summary>
        public static string QryValueRangeError {
            get {
                return ResourceManager.GetString("QryValueRangeError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon.
        /// </summary>
        public static System.Drawing.Icon Query {
            get {
                object obj = ResourceManager.GetObject("Query", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap QueryRecall {
            get {
                object obj = ResourceManager.GetObject("QueryRecall", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to radioButtonActivationAndDeactivationToolTip.
        /// </summary>
        public static string radioButtonActivationAndDeactivationToolTip {
            get {
                return ResourceManager.GetString("radioButtonActivationAndDeactivationToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to radioButtonActivationOnlyToolTip.
        /// </summary>
        public static string radioButtonActivationOnlyToolTip {
            get {
                return ResourceManager.GetString("radioButtonActivationOnlyToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to radioButtonNeverToolTip.
        /// </summary>
        public static string radioButtonNeverToolTip {
            get {
                return ResourceManager.GetString("radioButtonNeverToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to RecursiveEvent.
        /// </summary>
        public static string RecursiveEvent {
            get {
                return ResourceManager.GetString("RecursiveEvent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ReferencedObjects.
        /// </summary>
        public static string ReferencedObjects {
            get {
                return ResourceManager.GetString("ReferencedObjects", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap Remove {
            get {
                object obj = ResourceManager.GetObject("Remove", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to RemoveApplicationLayoutDisplayName.
        /// </summary>
        public static string RemoveApplicationLayoutDisplayName {
            get {
                return ResourceManager.GetString("RemoveApplicationLayoutDisplayName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to RemoveApplicationLayoutTitle.
        /// </summary>
        public static string RemoveApplicationLayoutTitle {
            get {
                return ResourceManager.GetString("RemoveApplicationLayoutTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to RemoveBtnTooltip.
        /// </summary>
        public static string RemoveBtnTooltip {
            get {
                return ResourceManager.GetString("RemoveBtnTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to RemovedAppLayout.
        /// </summary>
        public static string RemovedAppLayout {
            get {
                return ResourceManager.GetString("RemovedAppLayout", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to RemovedAppLayoutFromOperator.
        /// </summary>
        public static string RemovedAppLayoutFromOperator {
            get {
                return ResourceManager.GetString("RemovedAppLayoutFromOperator", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to RemovedPrivilege.
        /// </summary>
        public static string RemovedPrivilege {
            get {
                return ResourceManager.GetString("RemovedPrivilege", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to RemovedPrivileges.
        /// </summary>
        public static string RemovedPrivileges {
            get {
                return ResourceManager.GetString("RemovedPrivileges", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to RemovePrivilegeDisplayName.
        /// </summary>
        public static string RemovePrivilegeDisplayName {
            get {
                return ResourceManager.GetString("RemovePrivilegeDisplayName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to RemovePrivilegeFromClientsDisplayName.
        /// </summary>
        public static string RemovePrivilegeFromClientsDisplayName {
            get {
                return ResourceManager.GetString("RemovePrivilegeFromClientsDisplayName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to RemoveRoleDisplayName.
        /// </summary>
        public static string RemoveRoleDisplayName {
            get {
                return ResourceManager.GetString("RemoveRoleDisplayName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to RemoveRoleFromOperator.
        /// </summary>
        public static string RemoveRoleFromOperator {
            get {
                return ResourceManager.GetString("RemoveRoleFromOperator", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to RemovingClientsTitle.
        /// </summary>
        public static string RemovingClientsTitle {
            get {
                return ResourceManager.GetString("RemovingClientsTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to RemovingPrivilegesTitle.
        /// </summary>
        public static string RemovingPrivilegesTitle {
            get {
                return ResourceManager.GetString("RemovingPrivilegesTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to RemovingRolesTitle.
        /// </summary>
        public static string RemovingRolesTitle {
            get {
                return ResourceManager.GetString("RemovingRolesTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ReportFindResults.
        /// </summary>
        public static string ReportFindResults {
            get {
                return ResourceManager.GetString("ReportFindResults", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ReportRequiresQuery.
        /// </summary>
        public static string ReportRequiresQuery {
            get {
                return ResourceManager.GetString("ReportRequiresQuery", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ReportServerNotAvailable.
        /// </summary>
        public static string ReportServerNotAvailable {
            get {
                return ResourceManager.GetString("ReportServerNotAvailable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ReportSubTypeRequiresQuery.
        /// </summary>
        public static string ReportSubTypeRequiresQuery {
            get {
                return ResourceManager.GetString("ReportSubTypeRequiresQuery", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to RequireNoAction.
        /// </summary>
        public static string RequireNoAction {
            get {
                return ResourceManager.GetString("RequireNoAction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to RescaleMapExecutor.
        /// </summary>
        public static string RescaleMapExecutor {
            get {
                return ResourceManager.GetString("RescaleMapExecutor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ResetActions.
        /// </summary>
        public static string ResetActions {
            get {
                return ResourceManager.GetString("ResetActions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Right.
        /// </summary>
        public static string Right {
            get {
                return ResourceManager.GetString("Right", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Run.
        /// </summary>
        public static string Run {
            get {
                return ResourceManager.GetString("Run", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to RunOnServer.
        /// </summary>
        public static string RunOnServer {
            get {
                return ResourceManager.GetString("RunOnServer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save.
        /// </summary>
        public static string Save {
            get {
                return ResourceManager.GetString("Save", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SaveInstructionsProblem.
        /// </summary>
        public static string SaveInstructionsProblem {
            get {
                return ResourceManager.GetString("SaveInstructionsProblem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SaveInstructionsUserQuery.
        /// </summary>
        public static string SaveInstructionsUserQuery {
            get {
                return ResourceManager.GetString("SaveInstructionsUserQuery", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SchedDeletedNoPrivAdded.
        /// </summary>
        public static string SchedDeletedNoPrivAdded {
            get {
                return ResourceManager.GetString("SchedDeletedNoPrivAdded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon.
        /// </summary>
        public static System.Drawing.Icon Schedule {
            get {
                object obj = ResourceManager.GetObject("Schedule", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Schedule_TZPair_New.
        /// </summary>
        public static string Schedule_TZPair_New {
            get {
                return ResourceManager.GetString("Schedule_TZPair_New", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Schedule_TZPair_NewCaption.
        /// </summary>
        public static string Schedule_TZPair_NewCaption {
            get {
                return ResourceManager.GetString("Schedule_TZPair_NewCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ScheduleActive {
            get {
                object obj = ResourceManager.GetObject("ScheduleActive", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ScheduleAlwaysIsNotAllowed.
        /// </summary>
        public static string ScheduleAlwaysIsNotAllowed {
            get {
                return ResourceManager.GetString("ScheduleAlwaysIsNotAllowed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ScheduleEditControlBlankHolidayGroup.
        /// </summary>
        public static string ScheduleEditControlBlankHolidayGroup {
            get {
                return ResourceManager.GetString("ScheduleEditControlBlankHolidayGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ScheduleEndTime.
        /// </summary>
        public static string ScheduleEndTime {
            get {
                return ResourceManager.GetString("ScheduleEndTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ScheduleInactive {
            get {
                object obj = ResourceManager.GetObject("ScheduleInactive", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Schedules_ActiveOnServer.
        /// </summary>
        public static string Schedules_ActiveOnServer {
            get {
                return ResourceManager.GetString("Schedules_ActiveOnServer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ScheduleStartTime.
        /// </summary>
        public static string ScheduleStartTime {
            get {
                return ResourceManager.GetString("ScheduleStartTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SecondaryObjectString.
        /// </summary>
        public static string SecondaryObjectString {
            get {
                return ResourceManager.GetString("SecondaryObjectString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SelectedObjectDeleted.
        /// </summary>
        public static string SelectedObjectDeleted {
            get {
                return ResourceManager.GetString("SelectedObjectDeleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SelectedReportNotCompleted.
        /// </summary>
        public static string SelectedReportNotCompleted {
            get {
                return ResourceManager.GetString("SelectedReportNotCompleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SelectExportFields.
        /// </summary>
        public static string SelectExportFields {
            get {
                return ResourceManager.GetString("SelectExportFields", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SelectReportName.
        /// </summary>
        public static string SelectReportName {
            get {
                return ResourceManager.GetString("SelectReportName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ShowLocationOnMap.
        /// </summary>
        public static string ShowLocationOnMap {
            get {
                return ResourceManager.GetString("ShowLocationOnMap", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Silence.
        /// </summary>
        public static string Silence {
            get {
                return ResourceManager.GetString("Silence", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon.
        /// </summary>
        public static System.Drawing.Icon Sound {
            get {
                object obj = ResourceManager.GetObject("Sound", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SoundRecordMustHaveSound.
        /// </summary>
        public static string SoundRecordMustHaveSound {
            get {
                return ResourceManager.GetString("SoundRecordMustHaveSound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to StartTime.
        /// </summary>
        public static string StartTime {
            get {
                return ResourceManager.GetString("StartTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stop.
        /// </summary>
        public static string Stop {
            get {
                return ResourceManager.GetString("Stop", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to StopLoading.
        /// </summary>
        public static string StopLoading {
            get {
                return ResourceManager.GetString("StopLoading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to StopReportResult.
        /// </summary>
        public static string StopReportResult {
            get {
                return ResourceManager.GetString("StopReportResult", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap StopRunningReport {
            get {
                object obj = ResourceManager.GetObject("StopRunningReport", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string SubReportWillNotRun {
            get {
                return ResourceManager.GetString("SubReportWillNotRun", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Conflict is rectified.
        /// </summary>
        public static string SyncConflictSuccessResolved {
            get {
                return ResourceManager.GetString("SyncConflictSuccessResolved", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to retrieve remote server record.
        /// </summary>
        public static string SyncConflictUnableToRetrieveRecord {
            get {
                return ResourceManager.GetString("SyncConflictUnableToRetrieveRecord", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Conflict is partially rectified.
        /// </summary>
        public static string SyncConflictUnsuccessfullyResolved {
            get {
                return ResourceManager.GetString("SyncConflictUnsuccessfullyResolved", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Conflict is not rectified.
        ///Exception type : {0}
        ///Message: {1}.
        /// </summary>
        public static string SyncConflictUnsuccessfullyResolvedDueToExceptionOrFault {
            get {
                return ResourceManager.GetString("SyncConflictUnsuccessfullyResolvedDueToExceptionOrFault", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Conflict is not rectified. Please verify local record again to check the status.
        /// </summary>
        public static string SyncConflictVerifyConflictResolved {
            get {
                return ResourceManager.GetString("SyncConflictVerifyConflictResolved", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;No Remote Server&gt;.
        /// </summary>
        public static string SyncConflictViewConflictedRecord {
            get {
                return ResourceManager.GetString("SyncConflictViewConflictedRecord", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No remote server available for connection.
        /// </summary>
        public static string SyncConflictViewRemoteServerNotAvailableForConnection {
            get {
                return ResourceManager.GetString("SyncConflictViewRemoteServerNotAvailableForConnection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;View Errorneous Records&gt;.
        /// </summary>
        public static string SyncConflictViewVerifiedConflictedRecords {
            get {
                return ResourceManager.GetString("SyncConflictViewVerifiedConflictedRecords", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Synchronization Queue Size is in the valid range.
        /// </summary>
        public static string SynchronizationQueueSizeValidRange {
            get {
                return ResourceManager.GetString("SynchronizationQueueSizeValidRange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} is system defined operator.
        /// </summary>
        public static string SYSTEM_OPERATOR {
            get {
                return ResourceManager.GetString("SYSTEM_OPERATOR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap SystemActivity256 {
            get {
                object obj = ResourceManager.GetObject("SystemActivity256", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap SystemError256 {
            get {
                object obj = ResourceManager.GetObject("SystemError256", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Target cannot be null.
        /// </summary>
        public static string TargetCanNotBeNULL {
            get {
                return ResourceManager.GetString("TargetCanNotBeNULL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cancelled.
        /// </summary>
        public static string TaskCancelled {
            get {
                return ResourceManager.GetString("TaskCancelled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failure.
        /// </summary>
        public static string TaskFailure {
            get {
                return ResourceManager.GetString("TaskFailure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Idle.
        /// </summary>
        public static string TaskIdle {
            get {
                return ResourceManager.GetString("TaskIdle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pending.
        /// </summary>
        public static string TaskPending {
            get {
                return ResourceManager.GetString("TaskPending", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Running.
        /// </summary>
        public static string TaskRunning {
            get {
                return ResourceManager.GetString("TaskRunning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Success.
        /// </summary>
        public static string TaskSuccess {
            get {
                return ResourceManager.GetString("TaskSuccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enter a value between 1 and 90.
        /// </summary>
        public static string TbRecurEveryWeekOnTooltip {
            get {
                return ResourceManager.GetString("TbRecurEveryWeekOnTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;System.Xml.XmlElement&gt;.
        /// </summary>
        public static string Test {
            get {
                return ResourceManager.GetString("Test", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Test the entire week.
        /// </summary>
        public static string TestEntireWeek {
            get {
                return ResourceManager.GetString("TestEntireWeek", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;test/&gt;.
        /// </summary>
        public static string TestNext90Days {
            get {
                return ResourceManager.GetString("TestNext90Days", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap textBackground {
            get {
                object obj = ResourceManager.GetObject("textBackground", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap textTool {
            get {
                object obj = ResourceManager.GetObject("textTool", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to third.
        /// </summary>
        public static string ThirdObjectString {
            get {
                return ResourceManager.GetString("ThirdObjectString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Threat Level.
        /// </summary>
        public static string ThreatLevelDisplayName {
            get {
                return ResourceManager.GetString("ThreatLevelDisplayName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to What is the next day of the weeks within each interval? (1-7).
        /// </summary>
        public static string TimeIntervalDaysDuration {
            get {
                return ResourceManager.GetString("TimeIntervalDaysDuration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Specify range end date:.
        /// </summary>
        public static string TimeIntervalDaysEnd {
            get {
                return ResourceManager.GetString("TimeIntervalDaysEnd", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Specify range start date:.
        /// </summary>
        public static string TimeIntervalDaysStart {
            get {
                return ResourceManager.GetString("TimeIntervalDaysStart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to What is the next day of the weeks within each interval? (1-7).
        /// </summary>
        public static string TimeIntervalHolidaysDuration {
            get {
                return ResourceManager.GetString("TimeIntervalHolidaysDuration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Specify range end date:.
        /// </summary>
        public static string TimeIntervalHolidaysEnd {
            get {
                return ResourceManager.GetString("TimeIntervalHolidaysEnd", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Specify range start date:.
        /// </summary>
        public static string TimeIntervalHolidaysStart {
            get {
                return ResourceManager.GetString("TimeIntervalHolidaysStart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon.
        /// </summary>
        public static System.Drawing.Icon TimeZoneClientComponent {
            get {
                object obj = ResourceManager.GetObject("TimeZoneClientComponent", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Executor.
        /// </summary>
        public static string TimeZoneExecutor {
            get {
                return ResourceManager.GetString("TimeZoneExecutor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Filler.
        /// </summary>
        public static string TimeZoneFiller {
            get {
                return ResourceManager.GetString("TimeZoneFiller", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The selected time zone is different from your workstation&apos;s current time zone. If you schedule events to be performed at a specific day and time, be aware that these schedules will be calculated based on the selected time zone.
        /// </summary>
        public static string TimeZoneMismatchWarning {
            get {
                return ResourceManager.GetString("TimeZoneMismatchWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data will not be saved yet..
        /// </summary>
        public static string TitleContinueSavingOrReturnToEditing {
            get {
                return ResourceManager.GetString("TitleContinueSavingOrReturnToEditing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Toggle Event.
        /// </summary>
        public static string ToggleEvent {
            get {
                return ResourceManager.GetString("ToggleEvent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tombstoned.
        /// </summary>
        public static string Tombstone {
            get {
                return ResourceManager.GetString("Tombstone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tools &amp; Options.
        /// </summary>
        public static string ToolsAndOptions {
            get {
                return ResourceManager.GetString("ToolsAndOptions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Too many volumes are active for Journal Volume Manager. The amount of active volumes must be at most {0}.
        /// </summary>
        public static string TooManyActiveVolumesForExpressErrorMessage {
            get {
                return ResourceManager.GetString("TooManyActiveVolumesForExpressErrorMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} is not among the default message, number of predefined messages per event is fixed to {1}..
        /// </summary>
        public static string TooManyPredefinedMessagePerEvent {
            get {
                return ResourceManager.GetString("TooManyPredefinedMessagePerEvent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Too many volumes are active. The amount of active volumes must be at most {0}.
        ///Do you want to continue and add the volume?.
        /// </summary>
        public static string TooManyVolumesErrorMessage {
            get {
                return ResourceManager.GetString("TooManyVolumesErrorMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Information.
        /// </summary>
        public static string TooManyVolumesErrorTitle {
            get {
                return ResourceManager.GetString("TooManyVolumesErrorTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number of records exported by workstation {0} is {1}.
        /// </summary>
        public static string TotalNoOfRecordsExported {
            get {
                return ResourceManager.GetString("TotalNoOfRecordsExported", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total number of records exported are {0}.
        /// </summary>
        public static string TotalRecordsExported {
            get {
                return ResourceManager.GetString("TotalRecordsExported", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The data is truncated when saving.
        /// </summary>
        public static string TrueToTruncate {
            get {
                return ResourceManager.GetString("TrueToTruncate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Truncate error..
        /// </summary>
        public static string TruncateError {
            get {
                return ResourceManager.GetString("TruncateError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Truncation error.
        /// </summary>
        public static string TruncateMessageTitle {
            get {
                return ResourceManager.GetString("TruncateMessageTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon.
        /// </summary>
        public static System.Drawing.Icon UdfFieldDef {
            get {
                object obj = ResourceManager.GetObject("UdfFieldDef", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Determine whether the value should be permitted to contain spaces or start with a capital letter.
        /// </summary>
        public static string UdfFieldDefAllowSpacesToolTip {
            get {
                return ResourceManager.GetString("UdfFieldDefAllowSpacesToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The label shown for the UDF anywhere in the user interface.
        /// </summary>
        public static string UdfFieldDefCustomerLabelToolTip {
            get {
                return ResourceManager.GetString("UdfFieldDefCustomerLabelToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Specify a number (0 - 15) to determine how many digits are allowed after the decimal point.
        /// </summary>
        public static string UdfFieldDefDecimalDigitsToolTip {
            get {
                return ResourceManager.GetString("UdfFieldDefDecimalDigitsToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The default value that will be shown for this UDF.
        /// </summary>
        public static string UdfFieldDefDefaultDateTimeToolTip {
            get {
                return ResourceManager.GetString("UdfFieldDefDefaultDateTimeToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The default value that will be shown for this UDF.
        /// </summary>
        public static string UdfFieldDefDefaultDateToolTip {
            get {
                return ResourceManager.GetString("UdfFieldDefDefaultDateToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The default value that will be shown for this UDF. The default value must be a decimal number containing values from the feeding systems.
        /// </summary>
        public static string UdfFieldDefDefaultDecimalToolTip {
            get {
                return ResourceManager.GetString("UdfFieldDefDefaultDecimalToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The default time that will be shown for this UDF.
        /// </summary>
        public static string UdfFieldDefDefaultTimeToolTip {
            get {
                return ResourceManager.GetString("UdfFieldDefDefaultTimeToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The default value that will be shown for this UDF.
        /// </summary>
        public static string UdfFieldDefDefaultValueCharToolTip {
            get {
                return ResourceManager.GetString("UdfFieldDefDefaultValueCharToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The default value that will be shown for this UDF.
        /// </summary>
        public static string UdfFieldDefDefaultValueEnumToolTip {
            get {
                return ResourceManager.GetString("UdfFieldDefDefaultValueEnumToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The default value that will be shown for this UDF.
        /// </summary>
        public static string UdfFieldDefDefaultValueMultiToolTip {
            get {
                return ResourceManager.GetString("UdfFieldDefDefaultValueMultiToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create new and/or select existing values for this UDF. The default value must be explicitly selected or left empty even for mandatory UDFs.
        /// </summary>
        public static string UdfFieldDefEnumValueToolTip {
            get {
                return ResourceManager.GetString("UdfFieldDefEnumValueToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The default value that will be shown for this UDF. The default value must be whole number containing values from the feeding systems.
        /// </summary>
        public static string UdfFieldDefIntegerDefaultValueToolTip {
            get {
                return ResourceManager.GetString("UdfFieldDefIntegerDefaultValueToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The maximum value that can be entered for this UDF. The maximum value must be whole number containing values from the feeding systems.
        /// </summary>
        public static string UdfFieldDefIntegerMaxValueToolTip {
            get {
                return ResourceManager.GetString("UdfFieldDefIntegerMaxValueToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The minimum value that can be entered for this UDF. The minimum value must be whole number containing values from the feeding systems.
        /// </summary>
        public static string UdfFieldDefIntegerMinValueToolTip {
            get {
                return ResourceManager.GetString("UdfFieldDefIntegerMinValueToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to If required, a UDF can be localized in order to overwrite the value shown on controls label and in reports.
        /// </summary>
        public static string UdfFieldDefLanguageToolTip {
            get {
                return ResourceManager.GetString("UdfFieldDefLanguageToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Display the localized label text to the operator to describe that when the control is checked.
        /// </summary>
        public static string UdfFieldDefLogicalCheckedToolTip {
            get {
                return ResourceManager.GetString("UdfFieldDefLogicalCheckedToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Display the localized label text to the operator to describe that when the control is cleared.
        /// </summary>
        public static string UdfFieldDefLogicalUncheckedToolTip {
            get {
                return ResourceManager.GetString("UdfFieldDefLogicalUncheckedToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Determine whether the operator must enter a value for the UDF. Mandatory UDFs displays the value (*) next to it.
        /// </summary>
        public static string UdfFieldDefMandatoryPartitionToolTip {
            get {
                return ResourceManager.GetString("UdfFieldDefMandatoryPartitionToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Determine whether the operator must enter a value for the UDF. Mandatory UDFs displays the value (*) next to it. As a system level UDF, it is mandatory for every partition.
        /// </summary>
        public static string UdfFieldDefMandatorySystemToolTip {
            get {
                return ResourceManager.GetString("UdfFieldDefMandatorySystemToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The maximum value for this UDF.
        /// </summary>
        public static string UdfFieldDefMaxDateTimeToolTip {
            get {
                return ResourceManager.GetString("UdfFieldDefMaxDateTimeToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The maximum value for this UDF.
        /// </summary>
        public static string UdfFieldDefMaxDateToolTip {
            get {
                return ResourceManager.GetString("UdfFieldDefMaxDateToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The maximum value that can be entered for this UDF. The maximum value must be a decimal number containing values from the feeding systems.
        /// </summary>
        public static string UdfFieldDefMaxDecimalToolTip {
            get {
                return ResourceManager.GetString("UdfFieldDefMaxDecimalToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enter any number between 1 to 15 (both inclusive) to determine how many items of this UDF are allowed.
        /// </summary>
        public static string UDfFieldDefMaxLengthMultiToolTip {
            get {
                return ResourceManager.GetString("UDfFieldDefMaxLengthMultiToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Specify a number (1 - 80) to determine the maximum allowed lenght for the UDFs value.This length will be visable in the control in the user interface.
        /// </summary>
        public static string UdfFieldDefMaxLengthToolTip {
            get {
                return ResourceManager.GetString("UdfFieldDefMaxLengthToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The maximum value for this UDF.
        /// </summary>
        public static string UdfFieldDefMaxTimeToolTip {
            get {
                return ResourceManager.GetString("UdfFieldDefMaxTimeToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The minimum value for this UDF.
        /// </summary>
        public static string UdfFieldDefMinDateTimeToolTip {
            get {
                return ResourceManager.GetString("UdfFieldDefMinDateTimeToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The minimum value for this UDF.
        /// </summary>
        public static string UdfFieldDefMinDateToolTip {
            get {
                return ResourceManager.GetString("UdfFieldDefMinDateToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The minimum value that can be entered for this UDF. The minimum value must be a decimal number containing values from the feeding systems.
        /// </summary>
        public static string UdfFieldDefMinDecimalToolTip {
            get {
                return ResourceManager.GetString("UdfFieldDefMinDecimalToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Specify a number (1 - 80) to determine the minimum allowed lenght for the UDFs value. This length can be set for visable or hidden control in the user interface.
        /// </summary>
        public static string UdfFieldDefMinLengthToolTip {
            get {
                return ResourceManager.GetString("UdfFieldDefMinLengthToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The minimum value for this UDF.
        /// </summary>
        public static string UdfFieldDefMinTimeToolTip {
            get {
                return ResourceManager.GetString("UdfFieldDefMinTimeToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Determines whether the UDF equals mandatory or optional on the operator interface.
        /// </summary>
        public static string UdfFieldDefNotMandatoryToolTip {
            get {
                return ResourceManager.GetString("UdfFieldDefNotMandatoryToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Determine whether this UDF should be treated was a non-unique value or an error should be generated when adding this value.
        /// </summary>
        public static string UdfFieldDefNotUniqueToolTip {
            get {
                return ResourceManager.GetString("UdfFieldDefNotUniqueToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Determines whether this UDF adds the current time as default value . Only available if there is no default date or time selected .
        /// </summary>
        public static string UdfFieldDefNowDateTimeToolTip {
            get {
                return ResourceManager.GetString("UdfFieldDefNowDateTimeToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Determines whether this UDF adds the current date as default value . Only available if there is no defult date or time selected.
        /// </summary>
        public static string UdfFieldDefNowDateToolTip {
            get {
                return ResourceManager.GetString("UdfFieldDefNowDateToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The Related Table dropdown list item as Alarm IOLinkState and a multi UDF properties. It determines whether this UDF IO does a lookup against a specific CrossFire IO object (Input, Output or IO Link State).
        /// </summary>
        public static string UdfFieldDefRelatedTableToolTip {
            get {
                return ResourceManager.GetString("UdfFieldDefRelatedTableToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Provide a numeric mask to validate input. For example, 999 will allow a maximum input value of 999.
        /// </summary>
        public static string UdfFieldDefTestMaskToolTip {
            get {
                return ResourceManager.GetString("UdfFieldDefTestMaskToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Determine whether this UDF should be treated was a non-unique value or an error should be generated when adding this value. 
        ///As a Partition level UDF, it is unique only for a specific partition.
        /// </summary>
        public static string UdfFieldDefUniquePartitionToolTip {
            get {
                return ResourceManager.GetString("UdfFieldDefUniquePartitionToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Determine whether this UDF should be treated was a non-unique value or an error should be generated when adding this value.
        ///As a System level UDF, it is unique for every operator across all partitions.
        /// </summary>
        public static string UdfFieldDefUniqueSystemToolTip {
            get {
                return ResourceManager.GetString("UdfFieldDefUniqueSystemToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enter your chosen value.
        /// </summary>
        public static string UdfGenericToolTip {
            get {
                return ResourceManager.GetString("UdfGenericToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid Decimal Value.
        /// </summary>
        public static string UdfInvalidDecimalValue {
            get {
                return ResourceManager.GetString("UdfInvalidDecimalValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid Enum Value.
        /// </summary>
        public static string UdfInvalidEnumValue {
            get {
                return ResourceManager.GetString("UdfInvalidEnumValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Duplicate value in Enum.
        /// </summary>
        public static string UdfInvalidEnumValueDup {
            get {
                return ResourceManager.GetString("UdfInvalidEnumValueDup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid UDF name. Please check that the name does not contain spaces atthe beginning and at the end. 
        ///It should not be empty string as well..
        /// </summary>
        public static string UdfInvalidNameForUDF {
            get {
                return ResourceManager.GetString("UdfInvalidNameForUDF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to sync because UDF Data Design Model database table structure is out of sync with UDFs definition..
        /// </summary>
        public static string UDFsOutOfSync {
            get {
                return ResourceManager.GetString("UDFsOutOfSync", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The length of default value is greater than specified max length..
        /// </summary>
        public static string UDFValidationError_DefaultValueInvalidLength {
            get {
                return ResourceManager.GetString("UDFValidationError_DefaultValueInvalidLength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default value is smaller or greater than specified min or max value range..
        /// </summary>
        public static string UDFValidationError_DefaultValueTooBigOrSmall {
            get {
                return ResourceManager.GetString("UDFValidationError_DefaultValueTooBigOrSmall", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid control type found.
        /// </summary>
        public static string UDFValidationError_InvalidCustomControl {
            get {
                return ResourceManager.GetString("UDFValidationError_InvalidCustomControl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Maximum value must be less or equal to 999999999999.999.
        /// </summary>
        public static string UDFValidationError_InvalidDecimalMax {
            get {
                return ResourceManager.GetString("UDFValidationError_InvalidDecimalMax", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Minimum value must be less or equal to maximum value..
        /// </summary>
        public static string UDFValidationError_InvalidMinMax {
            get {
                return ResourceManager.GetString("UDFValidationError_InvalidMinMax", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mandatory Decimal field with initial value zero found. Please change initial value to greater than zero.
        /// </summary>
        public static string UDFValidationError_MandatoryDecimalInitialValueMustBeGreaterThanZero {
            get {
                return ResourceManager.GetString("UDFValidationError_MandatoryDecimalInitialValueMustBeGreaterThanZero", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mandatory Decimal field with min value as zero found. Please change min value to greater than zero.
        /// </summary>
        public static string UDFValidationError_MandatoryDecimalMinValueMustBeGreaterThanZero {
            get {
                return ResourceManager.GetString("UDFValidationError_MandatoryDecimalMinValueMustBeGreaterThanZero", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mandatory Integer field with initial value zero found. Please change initial value to greater than zero.
        /// </summary>
        public static string UDFValidationError_MandatoryIntegerDefaultValueMustBeGreaterThanZero {
            get {
                return ResourceManager.GetString("UDFValidationError_MandatoryIntegerDefaultValueMustBeGreaterThanZero", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mandatory Integer field with min value as zero found. Please change min value to greater than zero.
        /// </summary>
        public static string UDFValidationError_MandatoryIntegerMinValueMustBeGreaterThanZero {
            get {
                return ResourceManager.GetString("UDFValidationError_MandatoryIntegerMinValueMustBeGreaterThanZero", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to execute post process function..
        /// </summary>
        public static string UnableExecutePostProcess {
            get {
                return ResourceManager.GetString("UnableExecutePostProcess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to create a stream to export CSV file..
        /// </summary>
        public static string UnableToCreateExportFileStream {
            get {
                return ResourceManager.GetString("UnableToCreateExportFileStream", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to create writer instance for export XML file..
        /// </summary>
        public static string UnableToCreateExportXMLWriter {
            get {
                return ResourceManager.GetString("UnableToCreateExportXMLWriter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to fill dataset by CSV..
        /// </summary>
        public static string UnableToFillDataSetFromCSV {
            get {
                return ResourceManager.GetString("UnableToFillDataSetFromCSV", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to find any recorded video clips for this camera.
        /// </summary>
        public static string UnableToFindRecordedVideoClipsForThisCamera {
            get {
                return ResourceManager.GetString("UnableToFindRecordedVideoClipsForThisCamera", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to initialize query field on workstation..
        /// </summary>
        public static string UnableToInitReportFieldClass {
            get {
                return ResourceManager.GetString("UnableToInitReportFieldClass", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to connect to CrossFire Server to download Manual. 
        ///Please try again when the connection is restored..
        /// </summary>
        public static string UnableToOpenLink {
            get {
                return ResourceManager.GetString("UnableToOpenLink", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to store the result of the Journal Export workflow step into variable..
        /// </summary>
        public static string UnableToPersistExportResult {
            get {
                return ResourceManager.GetString("UnableToPersistExportResult", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to play sound for alarm..
        /// </summary>
        public static string UnableToPlaySound {
            get {
                return ResourceManager.GetString("UnableToPlaySound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to assign a log file to the filler, check the persistent datastore. A new file will be created with the default name..
        /// </summary>
        public static string UnableToSetDefaultLogFile {
            get {
                return ResourceManager.GetString("UnableToSetDefaultLogFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to assign a rejected file to the filler, check the persistent datastore. A new file will be created with the default name..
        /// </summary>
        public static string UnableToSetDefaultRejectedFile {
            get {
                return ResourceManager.GetString("UnableToSetDefaultRejectedFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Undefined.
        /// </summary>
        public static string Undefined {
            get {
                return ResourceManager.GetString("Undefined", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap Ungroup {
            get {
                object obj = ResourceManager.GetObject("Ungroup", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Journal Volume Manager [{0}].
        /// </summary>
        public static string UnifiedJournalVolumeManager {
            get {
                return ResourceManager.GetString("UnifiedJournalVolumeManager", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon.
        /// </summary>
        public static System.Drawing.Icon UnifiedMaps {
            get {
                object obj = ResourceManager.GetObject("UnifiedMaps", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unique.
        /// </summary>
        public static string Unique {
            get {
                return ResourceManager.GetString("Unique", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unique privilege objects.
        /// </summary>
        public static string UniquePrivilegeObjects {
            get {
                return ResourceManager.GetString("UniquePrivilegeObjects", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unique schedule objects.
        /// </summary>
        public static string UniqueScheduleObjects {
            get {
                return ResourceManager.GetString("UniqueScheduleObjects", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unknown.
        /// </summary>
        public static string Unknown {
            get {
                return ResourceManager.GetString("Unknown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unlatch Event.
        /// </summary>
        public static string UnlatchEvent {
            get {
                return ResourceManager.GetString("UnlatchEvent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error occured during undo operation..
        /// </summary>
        public static string UnrestoreError {
            get {
                return ResourceManager.GetString("UnrestoreError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap Up {
            get {
                object obj = ResourceManager.GetObject("Up", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon.
        /// </summary>
        public static System.Drawing.Icon Up1 {
            get {
                object obj = ResourceManager.GetObject("Up1", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to One or more of the query arguments are invalid or unspecified..
        /// </summary>
        public static string ValidateQueryArguments {
            get {
                return ResourceManager.GetString("ValidateQueryArguments", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to One or more of the query arguments are invalid or unspecified..
        /// </summary>
        public static string ValidateQueryEmptyValue {
            get {
                return ResourceManager.GetString("ValidateQueryEmptyValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to One or more of the query arguments are invalid or unspecified..
        /// </summary>
        public static string ValidateQueryEmptyValueNoPrompt {
            get {
                return ResourceManager.GetString("ValidateQueryEmptyValueNoPrompt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error..
        /// </summary>
        public static string ValidateQueryError {
            get {
                return ResourceManager.GetString("ValidateQueryError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A bug has been detected in the CrossFire system..
        /// </summary>
        public static string ValidateQueryException {
            get {
                return ResourceManager.GetString("ValidateQueryException", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A query argument with operator "{0}" can not contain more than {1} values..
        /// </summary>
        public static string ValidateQueryInListCount {
            get {
                return ResourceManager.GetString("ValidateQueryInListCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The specified backup directory is invalid..
        /// </summary>
        public static string VerifyBackupEmptyPath {
            get {
                return ResourceManager.GetString("VerifyBackupEmptyPath", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Backup verification error: Backup file is not valid. The file name contains special character which is not supported (&gt;, &lt;, ', ").
        /// </summary>
        public static string VerifyBackupInvalid {
            get {
                return ResourceManager.GetString("VerifyBackupInvalid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Backup verification error: Backup file is not matching.
        /// </summary>
        public static string VerifyBackupMismatch {
            get {
                return ResourceManager.GetString("VerifyBackupMismatch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Backup verification error: One or more backup files are missing.
        /// </summary>
        public static string VerifyBackupNotExisting {
            get {
                return ResourceManager.GetString("VerifyBackupNotExisting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Backup Verification Status.
        /// </summary>
        public static string VerifyBackupStatus {
            get {
                return ResourceManager.GetString("VerifyBackupStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Backup verification status: General error..
        /// </summary>
        public static string VerifyBackupStatusGeneralError {
            get {
                return ResourceManager.GetString("VerifyBackupStatusGeneralError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Journal Volume Verification Status.
        /// </summary>
        public static string VerifyBackupStatusToolTip {
            get {
                return ResourceManager.GetString("VerifyBackupStatusToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Backup verification status: Unexpected error..
        /// </summary>
        public static string VerifyBackupStatusUnexpectedError {
            get {
                return ResourceManager.GetString("VerifyBackupStatusUnexpectedError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Verify Backups.
        /// </summary>
        public static string VerifyBackupsTooltip {
            get {
                return ResourceManager.GetString("VerifyBackupsTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The selected volume has not been backed up. Do you wish to remove it?.
        /// </summary>
        public static string VerifyRemoveBackupedVolume {
            get {
                return ResourceManager.GetString("VerifyRemoveBackupedVolume", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Very high.
        /// </summary>
        public static string VeryHigh {
            get {
                return ResourceManager.GetString("VeryHigh", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Very low.
        /// </summary>
        public static string VeryLow {
            get {
                return ResourceManager.GetString("VeryLow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CrossFire Server (needed for VICTOR, IMPRO and Global Connectivity) .
        /// </summary>
        public static string VictorWebServiceDisplayNameFormat {
            get {
                return ResourceManager.GetString("VictorWebServiceDisplayNameFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Video Views.
        /// </summary>
        public static string VideoViews {
            get {
                return ResourceManager.GetString("VideoViews", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to View.
        /// </summary>
        public static string View {
            get {
                return ResourceManager.GetString("View", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap viewdocument {
            get {
                object obj = ResourceManager.GetObject("viewdocument", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Viewers.
        /// </summary>
        public static string Viewers {
            get {
                return ResourceManager.GetString("Viewers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to View Query Arguments &amp;&amp; Preview.
        /// </summary>
        public static string ViewQuery {
            get {
                return ResourceManager.GetString("ViewQuery", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Updating...
        ///The query is being applied to the list and query arguments details will be updated after the refresh is complete. 
        ///Please click OK at the bottom of the workspace to apply the query changes..
        /// </summary>
        public static string ViewUpdating {
            get {
                return ResourceManager.GetString("ViewUpdating", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Visible.
        /// </summary>
        public static string Visible {
            get {
                return ResourceManager.GetString("Visible", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Journal Volume Compression.
        /// </summary>
        public static string VolumeCompression {
            get {
                return ResourceManager.GetString("VolumeCompression", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Journal Volume Compression Status: General error.
        /// </summary>
        public static string VolumeCompressionGeneralError {
            get {
                return ResourceManager.GetString("VolumeCompressionGeneralError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Journal Volume Compression Status.
        /// </summary>
        public static string VolumeCompressionToolTip {
            get {
                return ResourceManager.GetString("VolumeCompressionToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Journal Volume Compression Status: Unexpected error.
        /// </summary>
        public static string VolumeCompressionUnexpectedError {
            get {
                return ResourceManager.GetString("VolumeCompressionUnexpectedError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A volume management opreation is already running.
        ///Please wait for a while and then try again..
        /// </summary>
        public static string VolumeManagementOperationRunning {
            get {
                return ResourceManager.GetString("VolumeManagementOperationRunning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Warning.
        /// </summary>
        public static string Warning {
            get {
                return ResourceManager.GetString("Warning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Some objects have conflict with their activation end date. Do you want to continue?.
        /// </summary>
        public static string WarningPermissionChange {
            get {
                return ResourceManager.GetString("WarningPermissionChange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enter a value between 1 and 90.
        /// </summary>
        public static string WeeklyRecuringTooltip {
            get {
                return ResourceManager.GetString("WeeklyRecuringTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Width.
        /// </summary>
        public static string Width {
            get {
                return ResourceManager.GetString("Width", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Window.
        /// </summary>
        public static string Window {
            get {
                return ResourceManager.GetString("Window", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to An entry for the principal already exists..
        /// </summary>
        public static string WindowsPrincipalDuplicate {
            get {
                return ResourceManager.GetString("WindowsPrincipalDuplicate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Logging out user in workstation &lt;{0}&gt; because a new authentication key is generated and synchronized automatically..
        /// </summary>
        public static string WorkstationUserCannotBeBlank {
            get {
                return ResourceManager.GetString("WorkstationUserCannotBeBlank", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Writing confirm file..
        /// </summary>
        public static string WritingConfirmFile {
            get {
                return ResourceManager.GetString("WritingConfirmFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Leave the Event Class field empty to use the default class, or use the following syntax to define your own class: PacsWebApi.Types.WebServices.EventCode, PacsWebApi.Types.WebServices,Version=10.0.0.0,Culture=neutral,PublicKeyToken=a5f4add8e864a2b5.
        /// </summary>
        public static string WrongBlankField {
            get {
                return ResourceManager.GetString("WrongBlankField", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to To populate the list of available services, make sure that the CrossFire RemoteWebServer component is installed and configured properly on a CrossFire Workstation computer.
        ///If your CrossFire item is configured as a client of another CrossFire item, then ensure that the associated device or feature is defined on the currently selected workstation (&quot;What the operator sees&quot;).
        ///If your CrossFire item is configured as a server of another item, the Associated Service list is populated with the Event Classes used by any clients configured for this item..
        /// </summary>
        public static string WrongRanges {
            get {
                return ResourceManager.GetString("WrongRanges", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot edit property during maintenance mode..
        /// </summary>
        public static string XFEventMaintenanceModeToolTipText {
            get {
                return ResourceManager.GetString("XFEventMaintenanceModeToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Xml Files|*.xml|All Files|*.*.
        /// </summary>
        public static string XMLFileFilter {
            get {
                return ResourceManager.GetString("XMLFileFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No validation errors found..
        /// </summary>
        public static string XsltNoErrors {
            get {
                return ResourceManager.GetString("XsltNoErrors", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to XSLT Stylesheet {0}.
        /// </summary>
        public static string XsltStylesheet {
            get {
                return ResourceManager.GetString("XsltStylesheet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Warning.
        /// </summary>
        public static string XSLTWarning {
            get {
                return ResourceManager.GetString("XSLTWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zoom In.
        /// </summary>
        public static string ZoomIn {
            get {
                return ResourceManager.GetString("ZoomIn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zoom Out.
        /// </summary>
        public static string ZoomOut {
            get {
                return ResourceManager.GetString("ZoomOut", resourceCulture);
            }
        }
    }
}
