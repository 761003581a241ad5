namespace LanneDex.CrossFire.Common.Objects.Properties
{
    using System;
    
    
    internal partial class Resources {
        
        /// <summary>
        ///   Looks up a localized string similar to Version.
        /// </summary>
        internal static string AuditVersion {
            get {
                return ResourceManager.GetString("AuditVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to August.
        /// </summary>
        internal static string August {
            get {
                return ResourceManager.GetString("August", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Authentication type.
        /// </summary>
        internal static string AuthenticationType {
            get {
                return ResourceManager.GetString("AuthenticationType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Authentication type.
        /// </summary>
        internal static string AuthenticationTypeToolTipText {
            get {
                return ResourceManager.GetString("AuthenticationTypeToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Author.
        /// </summary>
        internal static string Author {
            get {
                return ResourceManager.GetString("Author", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Auto close on acknowledge.
        /// </summary>
        internal static string AutoCloseOnAck {
            get {
                return ResourceManager.GetString("AutoCloseOnAck", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Auto close on acknowledge.
        /// </summary>
        internal static string AutoCloseOnAckToolTipText {
            get {
                return ResourceManager.GetString("AutoCloseOnAckToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Auto close on clear.
        /// </summary>
        internal static string AutoCloseOnClear {
            get {
                return ResourceManager.GetString("AutoCloseOnClear", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enable auto download panel.
        /// </summary>
        internal static string AutoDownloadPanel {
            get {
                return ResourceManager.GetString("AutoDownloadPanel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Auto expiration days.
        /// </summary>
        internal static string AutoExpireDays {
            get {
                return ResourceManager.GetString("AutoExpireDays", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Auto Generate Person ID.
        /// </summary>
        internal static string AutoGenPersonID {
            get {
                return ResourceManager.GetString("AutoGenPersonID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Auto increment.
        /// </summary>
        internal static string AutoIncrement {
            get {
                return ResourceManager.GetString("AutoIncrement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Auto download flag.
        /// </summary>
        internal static string AutomaticDownloadFlag {
            get {
                return ResourceManager.GetString("AutomaticDownloadFlag", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Automation mode.
        /// </summary>
        internal static string AutomationMode {
            get {
                return ResourceManager.GetString("AutomationMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Auxiliary Comm failure ID.
        /// </summary>
        internal static string AuxCommFailureID {
            get {
                return ResourceManager.GetString("AuxCommFailureID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Auxiliary tamper ID.
        /// </summary>
        internal static string AuxTamperInputID {
            get {
                return ResourceManager.GetString("AuxTamperInputID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Available database RAM size.
        /// </summary>
        internal static string AvailableDatabaseRAMSizeStatus {
            get {
                return ResourceManager.GetString("AvailableDatabaseRAMSizeStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Available program RAM size.
        /// </summary>
        internal static string AvailableProgramRAMSizeStatus {
            get {
                return ResourceManager.GetString("AvailableProgramRAMSizeStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Available RAM size.
        /// </summary>
        internal static string AvailableRAMSizeStatus {
            get {
                return ResourceManager.GetString("AvailableRAMSizeStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Background color.
        /// </summary>
        internal static string BackgroundColor {
            get {
                return ResourceManager.GetString("BackgroundColor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Date and time of backup.
        /// </summary>
        internal static string BackupDateTime {
            get {
                return ResourceManager.GetString("BackupDateTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File name.
        /// </summary>
        internal static string BackupFileName {
            get {
                return ResourceManager.GetString("BackupFileName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Backup file full path name.
        /// </summary>
        internal static string BackupFullPathName {
            get {
                return ResourceManager.GetString("BackupFullPathName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Backup method.
        /// </summary>
        internal static string BackupMethod {
            get {
                return ResourceManager.GetString("BackupMethod", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Backup name.
        /// </summary>
        internal static string BackupName {
            get {
                return ResourceManager.GetString("BackupName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Backup system tool.
        /// </summary>
        internal static string BackupSystemTool {
            get {
                return ResourceManager.GetString("BackupSystemTool", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Backup system tool backup.
        /// </summary>
        internal static string BackupSystemToolBackup {
            get {
                return ResourceManager.GetString("BackupSystemToolBackup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Destination directory doesn&apos;t exist. Please specify another directory..
        /// </summary>
        internal static string BackupSystemToolBackupBadDirectory {
            get {
                return ResourceManager.GetString("BackupSystemToolBackupBadDirectory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Backup file name.
        /// </summary>
        internal static string BackupSystemToolBackupFileNameToolTipText {
            get {
                return ResourceManager.GetString("BackupSystemToolBackupFileNameToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Backup name.
        /// </summary>
        internal static string BackupSystemToolBackupNameToolTipText {
            get {
                return ResourceManager.GetString("BackupSystemToolBackupNameToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Backup timeout.
        /// </summary>
        internal static string BackupSystemToolBackupTimeout {
            get {
                return ResourceManager.GetString("BackupSystemToolBackupTimeout", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Backup system tool command line.
        /// </summary>
        internal static string BackupSystemToolCommandLineToolTipText {
            get {
                return ResourceManager.GetString("BackupSystemToolCommandLineToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default record.
        /// </summary>
        internal static string BackupSystemToolDefaultRecordToolTipText {
            get {
                return ResourceManager.GetString("BackupSystemToolDefaultRecordToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Backup system tool definition.
        /// </summary>
        internal static string BackupSystemToolDescription {
            get {
                return ResourceManager.GetString("BackupSystemToolDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to </param>&lt;param name=&quot;description&quot;&gt;.
        /// </summary>
        internal static string BackupSystemToolDescriptionHelpKeyword {
            get {
                return ResourceManager.GetString("BackupSystemToolDescriptionHelpKeyword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The description must be between 1 and 50 characters.
        /// </summary>
        internal static string BackupSystemToolDescriptionHelpText {
            get {
                return ResourceManager.GetString("BackupSystemToolDescriptionHelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Backup system tool definition.
        /// </summary>
        internal static string BackupSystemToolDescriptionToolTipText {
            get {
                return ResourceManager.GetString("BackupSystemToolDescriptionToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Destination folder.
        /// </summary>
        internal static string BackupSystemToolDestinationFolderToolTipText {
            get {
                return ResourceManager.GetString("BackupSystemToolDestinationFolderToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enabled.
        /// </summary>
        internal static string BackupSystemToolEnabledToolTipText {
            get {
                return ResourceManager.GetString("BackupSystemToolEnabledToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File name.
        /// </summary>
        internal static string BackupSystemToolFileNameToolTipText {
            get {
                return ResourceManager.GetString("BackupSystemToolFileNameToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unique identifier.
        /// </summary>
        internal static string BackupSystemToolGUIDToolTipText {
            get {
                return ResourceManager.GetString("BackupSystemToolGUIDToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invoking backup system tool...
        /// </summary>
        internal static string BackupSystemToolInvoking {
            get {
                return ResourceManager.GetString("BackupSystemToolInvoking", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Date and time of last backup performed.
        /// </summary>
        internal static string BackupSystemToolLastBackupDateTimeToolTipText {
            get {
                return ResourceManager.GetString("BackupSystemToolLastBackupDateTimeToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Last modified by.
        /// </summary>
        internal static string BackupSystemToolLastModifiedByIDToolTipText {
            get {
                return ResourceManager.GetString("BackupSystemToolLastModifiedByIDToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Last modified time.
        /// </summary>
        internal static string BackupSystemToolLastModifiedTimeToolTipText {
            get {
                return ResourceManager.GetString("BackupSystemToolLastModifiedTimeToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Date and time of last restore performed.
        /// </summary>
        internal static string BackupSystemToolLastRestoreDateTimeToolTipText {
            get {
                return ResourceManager.GetString("BackupSystemToolLastRestoreDateTimeToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Backup system tool name.
        /// </summary>
        internal static string BackupSystemToolNameToolTipText {
            get {
                return ResourceManager.GetString("BackupSystemToolNameToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Object counter.
        /// </summary>
        internal static string BackupSystemToolObjectIDToolTipText {
            get {
                return ResourceManager.GetString("BackupSystemToolObjectIDToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Protected.
        /// </summary>
        internal static string BackupSystemToolProtectedToolTipText {
            get {
                return ResourceManager.GetString("BackupSystemToolProtectedToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Is the record object template.
        /// </summary>
        internal static string BackupSystemToolTemplateToolTipText {
            get {
                return ResourceManager.GetString("BackupSystemToolTemplateToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Layout description.
        /// </summary>
        internal static string BadgeLayoutDescription {
            get {
                return ResourceManager.GetString("BadgeLayoutDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Layout ID.
        /// </summary>
        internal static string BadgeLayoutId {
            get {
                return ResourceManager.GetString("BadgeLayoutId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Last print date.
        /// </summary>
        internal static string BadgePrintDate {
            get {
                return ResourceManager.GetString("BadgePrintDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bad read limit enabled.
        /// </summary>
        internal static string BadReadLimit {
            get {
                return ResourceManager.GetString("BadReadLimit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Basic username.
        /// </summary>
        internal static string BasicUsername {
            get {
                return ResourceManager.GetString("BasicUsername", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Battery charger trouble.
        /// </summary>
        internal static string BatteryChargerTroubleStatus {
            get {
                return ResourceManager.GetString("BatteryChargerTroubleStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Battery trouble.
        /// </summary>
        internal static string BatteryTroubleStatus {
            get {
                return ResourceManager.GetString("BatteryTroubleStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Baud.
        /// </summary>
        internal static string Baud {
            get {
                return ResourceManager.GetString("Baud", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Baud rate.
        /// </summary>
        internal static string Baudrate {
            get {
                return ResourceManager.GetString("Baudrate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bias.
        /// </summary>
        internal static string Bias {
            get {
                return ResourceManager.GetString("Bias", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to BID Action.
        /// </summary>
        internal static string BIDAction {
            get {
                return ResourceManager.GetString("BIDAction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Report class.
        /// </summary>
        internal static string BlankFieldReportClassType {
            get {
                return ResourceManager.GetString("BlankFieldReportClassType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data schema.
        /// </summary>
        internal static string BlankFieldReportDataSchema {
            get {
                return ResourceManager.GetString("BlankFieldReportDataSchema", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Layout.
        /// </summary>
        internal static string BlankFieldReportLayout {
            get {
                return ResourceManager.GetString("BlankFieldReportLayout", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Warning! in order to be able to export the data grid record, you must populate its name field.
        /// </summary>
        internal static string BlankNameField {
            get {
                return ResourceManager.GetString("BlankNameField", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Blink milliseconds.
        /// </summary>
        internal static string BlinkMilliseconds {
            get {
                return ResourceManager.GetString("BlinkMilliseconds", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Board class.
        /// </summary>
        internal static string BoardClassType {
            get {
                return ResourceManager.GetString("BoardClassType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Board ID.
        /// </summary>
        internal static string BoardID {
            get {
                return ResourceManager.GetString("BoardID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Boards state.
        /// </summary>
        internal static string BoardsStateStatus {
            get {
                return ResourceManager.GetString("BoardsStateStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Board type.
        /// </summary>
        internal static string BoardType {
            get {
                return ResourceManager.GetString("BoardType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bond sensor ID.
        /// </summary>
        internal static string BondSensorID {
            get {
                return ResourceManager.GetString("BondSensorID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Boolean value.
        /// </summary>
        internal static string BoolValue {
            get {
                return ResourceManager.GetString("BoolValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Breakthrough.
        /// </summary>
        internal static string Breakthrough {
            get {
                return ResourceManager.GetString("Breakthrough", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Buffer limit.
        /// </summary>
        internal static string BufferLimit {
            get {
                return ResourceManager.GetString("BufferLimit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Button activation time.
        /// </summary>
        internal static string ButtonActivationTime {
            get {
                return ResourceManager.GetString("ButtonActivationTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Button definition.
        /// </summary>
        internal static string ButtonDescription {
            get {
                return ResourceManager.GetString("ButtonDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to </param>&lt;param name=&quot;buttonDescription&quot;&gt;.
        /// </summary>
        internal static string ButtonDescriptionHelpKeyword {
            get {
                return ResourceManager.GetString("ButtonDescriptionHelpKeyword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Button description must be between 1 and 50 characters..
        /// </summary>
        internal static string ButtonDescriptionHelpText {
            get {
                return ResourceManager.GetString("ButtonDescriptionHelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Button definition.
        /// </summary>
        internal static string ButtonDescriptionToolTipText {
            get {
                return ResourceManager.GetString("ButtonDescriptionToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to </param>&lt;param name=&quot;buttonName&quot;&gt;.
        /// </summary>
        internal static string ButtonNameHelpKeyword {
            get {
                return ResourceManager.GetString("ButtonNameHelpKeyword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Button name must be between 1 and 50 characters..
        /// </summary>
        internal static string ButtonNameHelpText {
            get {
                return ResourceManager.GetString("ButtonNameHelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Button name.
        /// </summary>
        internal static string ButtonNameToolTipText {
            get {
                return ResourceManager.GetString("ButtonNameToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Height.
        /// </summary>
        internal static string CADHeight {
            get {
                return ResourceManager.GetString("CADHeight", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Start x-coordinate.
        /// </summary>
        internal static string CADStartX {
            get {
                return ResourceManager.GetString("CADStartX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Start y-coordinate.
        /// </summary>
        internal static string CADStartY {
            get {
                return ResourceManager.GetString("CADStartY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Width.
        /// </summary>
        internal static string CADWidth {
            get {
                return ResourceManager.GetString("CADWidth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Camera.
        /// </summary>
        internal static string Camera {
            get {
                return ResourceManager.GetString("Camera", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Advanced Motion Alarm.
        /// </summary>
        internal static string CameraAlarmType_Advanced {
            get {
                return ResourceManager.GetString("CameraAlarmType_Advanced", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Alarm Input.
        /// </summary>
        internal static string CameraAlarmType_Alarmin {
            get {
                return ResourceManager.GetString("CameraAlarmType_Alarmin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Light Change.
        /// </summary>
        internal static string CameraAlarmType_Light {
            get {
                return ResourceManager.GetString("CameraAlarmType_Light", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Motion.
        /// </summary>
        internal static string CameraAlarmType_Motion {
            get {
                return ResourceManager.GetString("CameraAlarmType_Motion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Museume Mode.
        /// </summary>
        internal static string CameraAlarmType_Museum {
            get {
                return ResourceManager.GetString("CameraAlarmType_Museum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User-specified.
        /// </summary>
        internal static string CameraAlarmType_Override {
            get {
                return ResourceManager.GetString("CameraAlarmType_Override", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Perimeter Intrusion (only Bosch cameras).
        /// </summary>
        internal static string CameraAlarmType_Perimeter {
            get {
                return ResourceManager.GetString("CameraAlarmType_Perimeter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unknown.
        /// </summary>
        internal static string CameraAlarmType_Unknown {
            get {
                return ResourceManager.GetString("CameraAlarmType_Unknown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Video Loss.
        /// </summary>
        internal static string CameraAlarmType_Videoloss {
            get {
                return ResourceManager.GetString("CameraAlarmType_Videoloss", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Distance to programmed visitor.
        /// </summary>
        internal static string CameraDistance {
            get {
                return ResourceManager.GetString("CameraDistance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ID.
        /// </summary>
        internal static string CameraID {
            get {
                return ResourceManager.GetString("CameraID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Camera info.
        /// </summary>
        internal static string CameraInfo {
            get {
                return ResourceManager.GetString("CameraInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Camera Number.
        /// </summary>
        internal static string CameraNumber {
            get {
                return ResourceManager.GetString("CameraNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Floor plan perspective.
        /// </summary>
        internal static string CameraPerspective {
            get {
                return ResourceManager.GetString("CameraPerspective", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Angle.
        /// </summary>
        internal static string CameraPhi {
            get {
                return ResourceManager.GetString("CameraPhi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Field of View.
        /// </summary>
        internal static string CameraTheta {
            get {
                return ResourceManager.GetString("CameraTheta", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Camera type.
        /// </summary>
        internal static string CameraType {
            get {
                return ResourceManager.GetString("CameraType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cancel import.
        /// </summary>
        internal static string CancelImport {
            get {
                return ResourceManager.GetString("CancelImport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Changing actionItem object is not allowed.
        /// </summary>
        internal static string CannotChangeActionItem {
            get {
                return ResourceManager.GetString("CannotChangeActionItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Changing action item value is not allowed.
        /// </summary>
        internal static string CannotChangeActionValue {
            get {
                return ResourceManager.GetString("CannotChangeActionValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Changing property {0} of action item is not allowed.
        /// </summary>
        internal static string CannotChangePropertyOfActionItem {
            get {
                return ResourceManager.GetString("CannotChangePropertyOfActionItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This type of operator cannot be changed due to certain personnel data found in application layouts..
        /// </summary>
        internal static string CantChangeApplicationLayoutType {
            get {
                return ResourceManager.GetString("CantChangeApplicationLayoutType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This type of operator cannot be changed due to this layout being assigned to the operator..
        /// </summary>
        internal static string CantChangeApplicationLayoutTypeUsedByOperator {
            get {
                return ResourceManager.GetString("CantChangeApplicationLayoutTypeUsedByOperator", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Card data format.
        /// </summary>
        internal static string CardDataFormat {
            get {
                return ResourceManager.GetString("CardDataFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Card download time.
        /// </summary>
        internal static string CardDownloadTimeStatus {
            get {
                return ResourceManager.GetString("CardDownloadTimeStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Card format definition.
        /// </summary>
        internal static string CardFormatDescription {
            get {
                return ResourceManager.GetString("CardFormatDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to </param>&lt;param name=&quot;description&quot;&gt;.
        /// </summary>
        internal static string CardFormatDescriptionHelpKeyword {
            get {
                return ResourceManager.GetString("CardFormatDescriptionHelpKeyword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The description must be between 1 and 50 characters..
        /// </summary>
        internal static string CardFormatDescriptionHelpText {
            get {
                return ResourceManager.GetString("CardFormatDescriptionHelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Card format definition.
        /// </summary>
        internal static string CardFormatDescriptionToolTipText {
            get {
                return ResourceManager.GetString("CardFormatDescriptionToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to </param>&lt;param name=&quot;complement&quot;&gt;.
        /// </summary>
        internal static string CardFormatFieldComplementHelpKeyword {
            get {
                return ResourceManager.GetString("CardFormatFieldComplementHelpKeyword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Complement has to be 0 if length is over 64. It has to be 0 or 1 if length is 64..
        /// </summary>
        internal static string CardFormatFieldComplementHelpText {
            get {
                return ResourceManager.GetString("CardFormatFieldComplementHelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Whether or not to flip each bit in the given format field.
        /// </summary>
        internal static string CardFormatFieldComplementToolTipText {
            get {
                return ResourceManager.GetString("CardFormatFieldComplementToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Card format field definition.
        /// </summary>
        internal static string CardFormatFieldDescription {
            get {
                return ResourceManager.GetString("CardFormatFieldDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to </param>&lt;param name=&quot;fieldLength&quot;&gt;.
        /// </summary>
        internal static string CardFormatFieldFieldLengthHelpKeyword {
            get {
                return ResourceManager.GetString("CardFormatFieldFieldLengthHelpKeyword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to For Card Format Simplex, the length is specified in number of bits and must be greater then 0..
        /// </summary>
        internal static string CardFormatFieldFieldLengthHelpText {
            get {
                return ResourceManager.GetString("CardFormatFieldFieldLengthHelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The length in bits of the format field.
        /// </summary>
        internal static string CardFormatFieldFieldLengthToolTipText {
            get {
                return ResourceManager.GetString("CardFormatFieldFieldLengthToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to </param>&lt;param name=&quot;fieldType&quot;&gt;.
        /// </summary>
        internal static string CardFormatFieldFieldTypeHelpKeyword {
            get {
                return ResourceManager.GetString("CardFormatFieldFieldTypeHelpKeyword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unknown fields are not supported. Please use another supported field. They are: BCDKEypadData, BCDPhysicalCardData, BinaryKeypadData, BinaryPhysicalCardData (USE ONLY ONE OF KEYPAD/PHYSICALCARD FIELDS), CardNumber, CardStatus, CardStatusData, EscortID, EvenParity, ExpirationDate, FacilityCode, FixData, IssueCode, LockoutTime, LRC, MaskedParity, OddParity and SiteCode..
        /// </summary>
        internal static string CardFormatFieldFieldTypeHelpText {
            get {
                return ResourceManager.GetString("CardFormatFieldFieldTypeHelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The type of information that this format field represents.
        /// </summary>
        internal static string CardFormatFieldFieldTypeToolTipText {
            get {
                return ResourceManager.GetString("CardFormatFieldFieldTypeToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to </param>&lt;param name=&quot;startPos&quot;&gt;.
        /// </summary>
        internal static string CardFormatFieldStartPositionHelpKeyword {
            get {
                return ResourceManager.GetString("CardFormatFieldStartPositionHelpKeyword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to For a Card Format Simplex, the start position indicates where in the card number to start this particular Format field and is measured in bits. The start position has to be greater then or equal to 1. It can be a maximum of 255..
        /// </summary>
        internal static string CardFormatFieldStartPositionHelpText {
            get {
                return ResourceManager.GetString("CardFormatFieldStartPositionHelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Where in the card number to start this particular Format field.
        /// </summary>
        internal static string CardFormatFieldStartPositionToolTipText {
            get {
                return ResourceManager.GetString("CardFormatFieldStartPositionToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to BCD keypad data.
        /// </summary>
        internal static string CardFormatFieldType_BCDKeypadData {
            get {
                return ResourceManager.GetString("CardFormatFieldType_BCDKeypadData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to BCD physical card data.
        /// </summary>
        internal static string CardFormatFieldType_BCDPhysicalcarddata {
            get {
                return ResourceManager.GetString("CardFormatFieldType_BCDPhysicalcarddata", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Binary keypad data.
        /// </summary>
        internal static string CardFormatFieldType_BinaryKeypadData {
            get {
                return ResourceManager.GetString("CardFormatFieldType_BinaryKeypadData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Binary physical card data.
        /// </summary>
        internal static string CardFormatFieldType_BinaryPhysicalCardData {
            get {
                return ResourceManager.GetString("CardFormatFieldType_BinaryPhysicalCardData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Card number.
        /// </summary>
        internal static string CardFormatFieldType_CardNumber {
            get {
                return ResourceManager.GetString("CardFormatFieldType_CardNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Card status.
        /// </summary>
        internal static string CardFormatFieldType_CardStatus {
            get {
                return ResourceManager.GetString("CardFormatFieldType_CardStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Card status data.
        /// </summary>
        internal static string CardFormatFieldType_CardStatusData {
            get {
                return ResourceManager.GetString("CardFormatFieldType_CardStatusData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Escort ID.
        /// </summary>
        internal static string CardFormatFieldType_EscortID {
            get {
                return ResourceManager.GetString("CardFormatFieldType_EscortID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Even parity.
        /// </summary>
        internal static string CardFormatFieldType_EvenParity {
            get {
                return ResourceManager.GetString("CardFormatFieldType_EvenParity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Expiration date.
        /// </summary>
        internal static string CardFormatFieldType_ExpirationDate {
            get {
                return ResourceManager.GetString("CardFormatFieldType_ExpirationDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Facility code.
        /// </summary>
        internal static string CardFormatFieldType_FacilityCode {
            get {
                return ResourceManager.GetString("CardFormatFieldType_FacilityCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fix data.
        /// </summary>
        internal static string CardFormatFieldType_FixData {
            get {
                return ResourceManager.GetString("CardFormatFieldType_FixData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Issue code.
        /// </summary>
        internal static string CardFormatFieldType_IssueCode {
            get {
                return ResourceManager.GetString("CardFormatFieldType_IssueCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lockout time.
        /// </summary>
        internal static string CardFormatFieldType_LockoutTime {
            get {
                return ResourceManager.GetString("CardFormatFieldType_LockoutTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to LRC.
        /// </summary>
        internal static string CardFormatFieldType_LRC {
            get {
                return ResourceManager.GetString("CardFormatFieldType_LRC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Masked parity.
        /// </summary>
        internal static string CardFormatFieldType_MaskedParity {
            get {
                return ResourceManager.GetString("CardFormatFieldType_MaskedParity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Odd parity.
        /// </summary>
        internal static string CardFormatFieldType_OddParity {
            get {
                return ResourceManager.GetString("CardFormatFieldType_OddParity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Site code.
        /// </summary>
        internal static string CardFormatFieldType_SiteCode {
            get {
                return ResourceManager.GetString("CardFormatFieldType_SiteCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unknown.
        /// </summary>
        internal static string CardFormatFieldType_Unknown {
            get {
                return ResourceManager.GetString("CardFormatFieldType_Unknown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Card format.
        /// </summary>
        internal static string CardFormatID {
            get {
                return ResourceManager.GetString("CardFormatID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Card format 1.
        /// </summary>
        internal static string CardFormatID1 {
            get {
                return ResourceManager.GetString("CardFormatID1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Card format 2.
        /// </summary>
        internal static string CardFormatID2 {
            get {
                return ResourceManager.GetString("CardFormatID2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Card format 3.
        /// </summary>
        internal static string CardFormatID3 {
            get {
                return ResourceManager.GetString("CardFormatID3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to </param>&lt;param name=&quot;name&quot;&gt;.
        /// </summary>
        internal static string CardFormatNameHelpKeyword {
            get {
                return ResourceManager.GetString("CardFormatNameHelpKeyword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The name must be between 1 and 50 characters..
        /// </summary>
        internal static string CardFormatNameHelpText {
            get {
                return ResourceManager.GetString("CardFormatNameHelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Name of card format definition.
        /// </summary>
        internal static string CardFormatNameToolTipText {
            get {
                return ResourceManager.GetString("CardFormatNameToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to </param>&lt;param name=&quot;proprietary&quot;&gt;.
        /// </summary>
        internal static string CardFormatProprietaryHelpKeyword {
            get {
                return ResourceManager.GetString("CardFormatProprietaryHelpKeyword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Does this card format belong to a proprietary manufacturer&apos;s?.
        /// </summary>
        internal static string CardFormatProprietaryHelpText {
            get {
                return ResourceManager.GetString("CardFormatProprietaryHelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Does this card format belong to a proprietary manufacturer&apos;s?.
        /// </summary>
        internal static string CardFormatProprietaryToolTipText {
            get {
                return ResourceManager.GetString("CardFormatProprietaryToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Extended User.
        /// </summary>
        internal static string CardFormatType_ExtendedUser {
            get {
                return ResourceManager.GetString("CardFormatType_ExtendedUser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to HID.
        /// </summary>
        internal static string CardFormatType_HID {
            get {
                return ResourceManager.GetString("CardFormatType_HID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Simplex.
        /// </summary>
        internal static string CardFormatType_Simplex {
            get {
                return ResourceManager.GetString("CardFormatType_Simplex", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to LORMEZA MIFARE.
        /// </summary>
        internal static string CardFormatType_LORMEZA_MIFARE {
            get {
                return ResourceManager.GetString("CardFormatType_LORMEZA_MIFARE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unknown.
        /// </summary>
        internal static string CardFormatType_Unknown {
            get {
                return ResourceManager.GetString("CardFormatType_Unknown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User.
        /// </summary>
        internal static string CardFormatType_User {
            get {
                return ResourceManager.GetString("CardFormatType_User", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to </param>&lt;param name=&quot;userDigits&quot;&gt;.
        /// </summary>
        internal static string CardFormatUserDigitsHelpKeyword {
            get {
                return ResourceManager.GetString("CardFormatUserDigitsHelpKeyword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The User Digits has to be greater then or equal to 1. It can be a maximum of 19..
        /// </summary>
        internal static string CardFormatUserDigitsHelpText {
            get {
                return ResourceManager.GetString("CardFormatUserDigitsHelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number of digits in the full card number. For instance, if the card number is ABC123, where &quot;ABC&quot; is the card number, the User Digit is 3.
        /// </summary>
        internal static string CardFormatUserDigitsToolTipText {
            get {
                return ResourceManager.GetString("CardFormatUserDigitsToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Card int 1.
        /// </summary>
        internal static string CardInt1 {
            get {
                return ResourceManager.GetString("CardInt1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Card int 2.
        /// </summary>
        internal static string CardInt2 {
            get {
                return ResourceManager.GetString("CardInt2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Card int 3.
        /// </summary>
        internal static string CardInt3 {
            get {
                return ResourceManager.GetString("CardInt3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Card int 4.
        /// </summary>
        internal static string CardInt4 {
            get {
                return ResourceManager.GetString("CardInt4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Card number.
        /// </summary>
        internal static string CardNumber {
            get {
                return ResourceManager.GetString("CardNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Multi keypad card numbers.
        /// </summary>
        internal static string CardNumsViaKP {
            get {
                return ResourceManager.GetString("CardNumsViaKP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Card technology.
        /// </summary>
        internal static string CardTechnology {
            get {
                return ResourceManager.GetString("CardTechnology", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Encrypted mag stripe.
        /// </summary>
        internal static string CardTechnologyType_EncryptedMagnetic {
            get {
                return ResourceManager.GetString("CardTechnologyType_EncryptedMagnetic", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Magnetic stripe.
        /// </summary>
        internal static string CardTechnologyType_Magnetic {
            get {
                return ResourceManager.GetString("CardTechnologyType_Magnetic", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Proximity.
        /// </summary>
        internal static string CardTechnologyType_Proximity {
            get {
                return ResourceManager.GetString("CardTechnologyType_Proximity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to RF.
        /// </summary>
        internal static string CardTechnologyType_RF {
            get {
                return ResourceManager.GetString("CardTechnologyType_RF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unknown.
        /// </summary>
        internal static string CardTechnologyType_Unknown {
            get {
                return ResourceManager.GetString("CardTechnologyType_Unknown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wiegand.
        /// </summary>
        internal static string CardTechnologyType_Wiegand {
            get {
                return ResourceManager.GetString("CardTechnologyType_Wiegand", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Card troubles count.
        /// </summary>
        internal static string CardTroublesCountStatus {
            get {
                return ResourceManager.GetString("CardTroublesCountStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Card usage.
        /// </summary>
        internal static string CardUsage {
            get {
                return ResourceManager.GetString("CardUsage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Access.
        /// </summary>
        internal static string CardUsageType_Access {
            get {
                return ResourceManager.GetString("CardUsageType_Access", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Asset.
        /// </summary>
        internal static string CardUsageType_Asset {
            get {
                return ResourceManager.GetString("CardUsageType_Asset", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unknown.
        /// </summary>
        internal static string CardUsageType_Unknown {
            get {
                return ResourceManager.GetString("CardUsageType_Unknown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Card view.
        /// </summary>
        internal static string CardView {
            get {
                return ResourceManager.GetString("CardView", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Audit category ID.
        /// </summary>
        internal static string Category {
            get {
                return ResourceManager.GetString("Category", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CCTV camera definition.
        /// </summary>
        internal static string CCTVCameraDescription {
            get {
                return ResourceManager.GetString("CCTVCameraDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Protocol CCTV definition.
        /// </summary>
        internal static string CCTVProtocolDescription {
            get {
                return ResourceManager.GetString("CCTVProtocolDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CCTV switch definition.
        /// </summary>
        internal static string CCTVSwitchDescription {
            get {
                return ResourceManager.GetString("CCTVSwitchDescription", resourceCulture);
            }
        }
        
        internal static string CCUREIDBadgeSetup {
            get {
                return ResourceManager.GetString("CCUREIDBadgeSetup", resourceCulture);
            }
        }
        
        internal static string CCUREObjectID {
            get {
                return ResourceManager.GetString("CCUREObjectID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Certificate strength.
        /// </summary>
        internal static string CertificateStrength {
            get {
                return ResourceManager.GetString("CertificateStrength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You don&apos;t have full access privileges for the partition you have chosen..
        /// </summary>
        internal static string ChangePartitionHolidayGroupNoFullPrivilege {
            get {
                return ResourceManager.GetString("ChangePartitionHolidayGroupNoFullPrivilege", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You don&apos;t have enough privileges to access the partition you have chosen..
        /// </summary>
        internal static string ChangePartitionHolidayGroupNoPrivilege {
            get {
                return ResourceManager.GetString("ChangePartitionHolidayGroupNoPrivilege", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You don&apos;t have enough privileges to access the partition you have chosen.
        ///
        ///Note .
        ///Don&apos;t proceed further if you didn&apos;t intent to change the panel 
        ///holiday group you&apos;ve chosen..
        /// </summary>
        internal static string ChangePartitionScheduleNoPrivileges {
            get {
                return ResourceManager.GetString("ChangePartitionScheduleNoPrivileges", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Chroma.
        /// </summary>
        internal static string Chroma {
            get {
                return ResourceManager.GetString("Chroma", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CHUID.
        /// </summary>
        internal static string CHUID {
            get {
                return ResourceManager.GetString("CHUID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CHUID field definition.
        /// </summary>
        internal static string CHUIDFieldDescription {
            get {
                return ResourceManager.GetString("CHUIDFieldDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to </param>&lt;param name=&quot;chuidLength&quot;&gt;.
        /// </summary>
        internal static string CHUIDFormatCHUIDLengthHelpKeyword {
            get {
                return ResourceManager.GetString("CHUIDFormatCHUIDLengthHelpKeyword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The length has to be either 8, 16 or 32..
        /// </summary>
        internal static string CHUIDFormatCHUIDLengthHelpText {
            get {
                return ResourceManager.GetString("CHUIDFormatCHUIDLengthHelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Card&apos;s CHUID BCD length.
        /// </summary>
        internal static string CHUIDFormatCHUIDLengthToolTipText {
            get {
                return ResourceManager.GetString("CHUIDFormatCHUIDLengthToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CHUID format definition.
        /// </summary>
        internal static string CHUIDFormatDescription {
            get {
                return ResourceManager.GetString("CHUIDFormatDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to </param>&lt;param name=&quot;description&quot;&gt;.
        /// </summary>
        internal static string CHUIDFormatDescriptionHelpKeyword {
            get {
                return ResourceManager.GetString("CHUIDFormatDescriptionHelpKeyword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The description must be between 1 and 50 characters..
        /// </summary>
        internal static string CHUIDFormatDescriptionHelpText {
            get {
                return ResourceManager.GetString("CHUIDFormatDescriptionHelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CHUID format definition.
        /// </summary>
        internal static string CHUIDFormatDescriptionToolTipText {
            get {
                return ResourceManager.GetString("CHUIDFormatDescriptionToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to </param>&lt;param name=&quot;enabled&quot;&gt;.
        /// </summary>
        internal static string CHUIDFormatEnabledHelpKeyword {
            get {
                return ResourceManager.GetString("CHUIDFormatEnabledHelpKeyword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This field is used just for information.
        ///
        ///All validation types for CHUID format definitions MUST be in the enabled state.
        ///No validation iss performed for CHUID format definitions in the disabled state..
        /// </summary>
        internal static string CHUIDFormatEnabledHelpText {
            get {
                return ResourceManager.GetString("CHUIDFormatEnabledHelpText", resourceCulture);
            }
        }
    }
}
