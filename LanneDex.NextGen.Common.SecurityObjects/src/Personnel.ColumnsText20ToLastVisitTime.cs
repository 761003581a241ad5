/*
 * Declares part of the Personnel data object: free-text slots Text20 to Text25, admin and
 * capability flags, supervisor, escort and clearance options, credential counters, an email
 * address, the checked-in visit and the last visit time. Every property keeps its value in the
 * object's string-keyed indexer, with the column name as the key, so the field state lives there
 * and is shared with the other partial files of the class. Each getter maps a null entry to a
 * fixed fallback (empty string, false, 0, an enum member or a platform minimum date), so callers
 * never get null. Each setter writes straight back to the indexer. The attributes declare the
 * database column, type, size, nullability, default, tooltip resource and UI control hint; the
 * getters and setters never read them.
 */
using System;
using System.Data;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer.Import;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.LogMessageFormats;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;

namespace LanneDex.NextGen.Common.SecurityObjects
{
    /// <summary>
    /// Personnel object
    /// </summary>
    public partial class Personnel : DataServiceObject, IProcessActionable, IActionable, IImportableEntity, IImportable, LanneDex.NextGen.Common.SecurityObjectDefinitions.IPersonnel, IObject, IDataServiceObject
    {
        /// <summary>
        /// Text 20
        /// </summary>
        [PersistentProperty("Text20", DbType.String, Size = 150, Nullable = true, IsIndex = false, DefaultValue = "")]
        [ToolTipText(typeof(Personnel), "PersonnelText20ToolTipText")]
        [UserSelectable()]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        public virtual string Text20 {
            // Reads the stored entry and turns a null entry into String.Empty, so a column that
            // was never set and one that holds null both reach callers as an empty string.
            get {
                object dummyText20 = this["Text20"];
                if ((dummyText20 == null)) {
                    return String.Empty;
                }
                else {
                    // The reference cast throws InvalidCastException if anything other than a
                    // string was stored under this key; it does not convert other types.
                    return ((string)(dummyText20));
                }
            }
            // Stores the value unchanged, null included. The 150-character size in the attribute
            // is not checked here.
            set {
                this["Text20"] = value;
            }
        }

        /// <summary>
        /// Text 21
        /// </summary>
        [PersistentProperty("Text21", DbType.String, Size = 150, Nullable = true, IsIndex = false, DefaultValue = "")]
        [ToolTipText(typeof(Personnel), "PersonnelText21ToolTipText")]
        [UserSelectable()]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        public virtual string Text21 {
            get {
                // Reads and writes must use the same literal key; if either one changes, a written
                // value is no longer read back by the getter.
                object dummyText21 = this["Text21"];
                if ((dummyText21 == null)) {
                    // Same empty-string fallback as Text20.
                    return String.Empty;
                }
                else {
                    return ((string)(dummyText21));
                }
            }
            // A null assignment is stored as null and later reads back as an empty string, so
            // callers cannot tell null from "".
            set {
                this["Text21"] = value;
            }
        }

        /// <summary>
        /// Text 22
        /// </summary>
        [PersistentProperty("Text22", DbType.String, Size = 150, Nullable = true, IsIndex = false, DefaultValue = "")]
        [ToolTipText(typeof(Personnel), "PersonnelText22ToolTipText")]
        [UserSelectable()]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        public virtual string Text22 {
            get {
                // Same pattern as the other text slots: the indexer entry is read once, then
                // null-checked before the cast.
                object dummyText22 = this["Text22"];
                if ((dummyText22 == null)) {
                    // Null becomes String.Empty.
                    return String.Empty;
                }
                else {
                    return ((string)(dummyText22));
                }
            }
            set {
                // No length or content check before storing.
                this["Text22"] = value;
            }
        }

        /// <summary>
        /// Text 23
        /// </summary>
        [PersistentProperty("Text23", DbType.String, Size = 150, Nullable = true, IsIndex = false, DefaultValue = "")]
        [ToolTipText(typeof(Personnel), "PersonnelText23ToolTipText")]
        [UserSelectable()]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        public virtual string Text23 {
            get {
                // Indexer lookup under "Text23".
                object dummyText23 = this["Text23"];
                if ((dummyText23 == null)) {
                    // Null entry yields an empty string.
                    return String.Empty;
                }
                else {
                    return ((string)(dummyText23));
                }
            }
            set {
                // Stored as given.
                this["Text23"] = value;
            }
        }

        /// <summary>
        /// Text 24
        /// </summary>
        [PersistentProperty("Text24", DbType.String, Size = 150, Nullable = true, IsIndex = false, DefaultValue = "")]
        [ToolTipText(typeof(Personnel), "PersonnelText24ToolTipText")]
        [UserSelectable()]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        public virtual string Text24 {
            get {
                // Indexer lookup under "Text24".
                object dummyText24 = this["Text24"];
                if ((dummyText24 == null)) {
                    // Null entry yields an empty string.
                    return String.Empty;
                }
                else {
                    return ((string)(dummyText24));
                }
            }
            set {
                // Stored as given, null included.
                this["Text24"] = value;
            }
        }

        /// <summary>
        /// Text 25
        /// </summary>
        [PersistentProperty("Text25", DbType.String, Size = 150, Nullable = true, IsIndex = false, DefaultValue = "")]
        [ToolTipText(typeof(Personnel), "PersonnelText25ToolTipText")]
        [UserSelectable()]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        public virtual string Text25 {
            get {
                // Last of the free-text slots in this part; it behaves the same as Text20.
                object dummyText25 = this["Text25"];
                if ((dummyText25 == null)) {
                    return String.Empty;
                }
                else {
                    return ((string)(dummyText25));
                }
            }
            set {
                // Stored as given, null included.
                this["Text25"] = value;
            }
        }

        /// <summary>
        /// Intrusion Zone Admin
        /// </summary>
        [PersistentProperty("IntrusionZoneAdmin", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(Personnel), "PersonnelIntrusionZoneAdminToolTipText")]
        [UserSelectable()]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        public virtual bool IntrusionZoneAdmin {
            get {
                // The column is declared nullable, so a null entry is possible and is handled
                // below.
                object dummyIntrusionZoneAdmin = this["IntrusionZoneAdmin"];
                if ((dummyIntrusionZoneAdmin == null)) {
                    // Null reads as false, so an unset flag and an explicit false look the same to
                    // callers.
                    return false;
                }
                else {
                    // Unboxing requires the stored object to be a boxed bool; any other boxed type
                    // throws InvalidCastException.
                    return ((bool)(dummyIntrusionZoneAdmin));
                }
            }
            set {
                // Stores a boxed bool; the setter never writes null.
                this["IntrusionZoneAdmin"] = value;
            }
        }

        /// <summary>
        /// Keypad Command Admin
        /// </summary>
        [PersistentProperty("KeyPadCommandAdmin", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(Personnel), "PersonnelKeypadCommandAdminToolTipText")]
        [UserSelectable()]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        public virtual bool KeypadCommandAdmin {
            get {
                // Reads the entry stored under "KeypadCommandAdmin", the same key the setter
                // writes.
                object dummyKeypadCommandAdmin = this["KeypadCommandAdmin"];
                if ((dummyKeypadCommandAdmin == null)) {
                    // Null reads as false.
                    return false;
                }
                else {
                    return ((bool)(dummyKeypadCommandAdmin));
                }
            }
            set {
                this["KeypadCommandAdmin"] = value;
            }
        }

        /// <summary>
        /// Supervisor Option
        /// </summary>
        [PersistentProperty("SupervisorOption", DbType.Int32, Nullable = false, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(Personnel), "PersonnelSupervisorOptionToolTipText")]
        [UserSelectable()]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]
        public virtual LanneDex.NextGen.Common.SecurityObjectDefinitions.PersonnelSupervisionType SupervisorOption {
            get {
                // The value is held in the indexer as a plain int and turned into the enum on the
                // way out.
                object dummySupervisorOption = this["SupervisorOption"];
                if ((dummySupervisorOption == null)) {
                    // A null entry maps to PersonnelSupervisionType.None.
                    return LanneDex.NextGen.Common.SecurityObjectDefinitions.PersonnelSupervisionType.None;
                }
                else {
                    // There is no check that the stored number matches a declared member of the
                    // enum.
                    return ((LanneDex.NextGen.Common.SecurityObjectDefinitions.PersonnelSupervisionType)(dummySupervisorOption));
                }
            }
            set {
                // Converts the enum to int before storing, matching the Int32 column type, so the
                // indexer holds a number and not an enum object.
                this["SupervisorOption"] = ((int)(value));
            }
        }

        /// <summary>
        /// Escort Option
        /// </summary>
        [PersistentProperty("EscortOption", DbType.Int32, Nullable = false, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(Personnel), "PersonnelEscortOptionToolTipText")]
        [UserSelectable()]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]
        public virtual LanneDex.NextGen.Common.SecurityObjectDefinitions.EscortOptionType EscortOption {
            get {
                // Same int-backed enum pattern as SupervisorOption.
                object dummyEscortOption = this["EscortOption"];
                if ((dummyEscortOption == null)) {
                    // A null entry maps to EscortOptionType.None.
                    return LanneDex.NextGen.Common.SecurityObjectDefinitions.EscortOptionType.None;
                }
                else {
                    return ((LanneDex.NextGen.Common.SecurityObjectDefinitions.EscortOptionType)(dummyEscortOption));
                }
            }
            set {
                // Stored as int for the Int32 column.
                this["EscortOption"] = ((int)(value));
            }
        }

        /// <summary>
        /// ClearanceFilter
        /// </summary>
        [PersistentProperty("ClearanceFilter", DbType.Int32, Nullable = false, IsIndex = false, DefaultValue = 1)]
        [ToolTipText(typeof(Personnel), "PersonnelClearanceFilterToolTipText")]
        [UserSelectable()]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]
        public virtual LanneDex.NextGen.Common.SecurityObjectDefinitions.ClearanceFilterTypes ClearanceFilter {
            get {
                // Int-backed enum, like the two options above.
                object dummyClearanceFilter = this["ClearanceFilter"];
                if ((dummyClearanceFilter == null)) {
                    // A null entry falls back to ClearanceFilterTypes.Standard rather than to a
                    // None member.
                    return LanneDex.NextGen.Common.SecurityObjectDefinitions.ClearanceFilterTypes.Standard;
                }
                else {
                    return ((LanneDex.NextGen.Common.SecurityObjectDefinitions.ClearanceFilterTypes)(dummyClearanceFilter));
                }
            }
            set {
                // Stored as int, so the getter's cast reads back the same number that was written.
                this["ClearanceFilter"] = ((int)(value));
            }
        }

        /// <summary>
        /// Transaction Count
        /// </summary>
        /// <remarks>This is a credential item, we put it here so it could more easily be reported in the events.</remarks>
        [PersistentProperty("TransactionCount", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(Personnel), "CredentialPersonnelIdentifierToolTipText")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.ExcludeMapAndValue | NoAuditDetailAttributeOptions.ExcludeCreate)]
        [ControlIntegerRangeValidation(0, 9223372036854775807)]
        [Configurable(ConfigurableParams.ReadOnly | ConfigurableParams.LinkedControlMustBeReadOnly)]
        public int TransactionCount {
            get {
                // Unlike most properties in this part, this one is not virtual, so subclasses
                // cannot override it.
                object dummyCredentialNumber = this["TransactionCount"];
                if ((dummyCredentialNumber == null)) {
                    // Null reads as a count of 0.
                    return 0;
                }
                else {
                    return ((int)(dummyCredentialNumber));
                }
            }
            set {
                // The setter is public and does not check anything. The read-only marking in the
                // Configurable attribute is only metadata and does not stop assignment in code.
                this["TransactionCount"] = value;
            }
        }

        /// <summary>
        /// AppServerID which modified latest
        /// </summary>
        [PersistentProperty("LastModAppServerID", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.ExcludeMapAndValue | NoAuditDetailAttributeOptions.ExcludeCreate)]
        [ToolTipText(typeof(Personnel), "CredentialAssociationCategoryToolTipText")]
        [Configurable(ConfigurableParams.ReadOnly | ConfigurableParams.LinkedControlMustBeReadOnly)]
        [ControlIntegerRangeValidation(0, 9223372036854775807)]
        public int LastModAppServerID {
            get {
                // Also non-virtual. It holds the id of the app server that made the latest change.
                object dummyLastModAppServerID = this["LastModAppServerID"];
                if ((dummyLastModAppServerID == null)) {
                    // Null reads as 0, so a missing value and a stored 0 look alike.
                    return 0;
                }
                else {
                    return ((int)(dummyLastModAppServerID));
                }
            }
            set {
                // No range check here. The range validation attribute is separate metadata.
                this["LastModAppServerID"] = value;
            }
        }

        /// <summary>
        /// Inactivity Exempt
        /// </summary>
        [PersistentProperty("InactivityExempt", DbType.Boolean, Nullable = false, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(Personnel), "PersonnelInactivityExemptToolTipText")]
        [UserSelectable()]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        public virtual bool InactivityExempt {
            get {
                // The column is declared non-nullable, but the getter still guards against a null
                // entry.
                object dummyInactivityExempt = this["InactivityExempt"];
                if ((dummyInactivityExempt == null)) {
                    // Null reads as false.
                    return false;
                }
                else {
                    return ((bool)(dummyInactivityExempt));
                }
            }
            set {
                this["InactivityExempt"] = value;
            }
        }

        /// <summary>
        /// CanHost
        /// </summary>
        [PersistentProperty("CanHost", DbType.Boolean, Nullable = false, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(Personnel), "PersonnelCanHostToolTipText")]
        [UserSelectable()]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = true)]
        public virtual bool CanHost {
            get {
                // This is the only property in this part whose UI attribute sets QuickSearch to
                // true.
                object dummyCanHost = this["CanHost"];
                if ((dummyCanHost == null)) {
                    // Null reads as false.
                    return false;
                }
                else {
                    return ((bool)(dummyCanHost));
                }
            }
            set {
                this["CanHost"] = value;
            }
        }

        /// <summary>
        /// CanPerformGuardTour
        /// </summary>
        [PersistentProperty("CanPerformGuardTour", DbType.Boolean, Nullable = false, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(Personnel), "PersonnelCanPerfGuardTourToolTipText")]
        [UserSelectable()]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        public virtual bool CanPerformGuardTour {
            get {
                // Capability flag with the same null-to-false fallback as the other booleans.
                object dummyCanPerformGuardTour = this["CanPerformGuardTour"];
                if ((dummyCanPerformGuardTour == null)) {
                    return false;
                }
                else {
                    return ((bool)(dummyCanPerformGuardTour));
                }
            }
            set {
                // Stores a boxed bool.
                this["CanPerformGuardTour"] = value;
            }
        }

        /// <summary>
        /// Email Address
        /// </summary>
        [PersistentProperty("EmailAddress", DbType.String, Size = 100, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(Personnel), "PersonnelEmailAddressToolTipText")]
        [UserSelectable()]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        public virtual string EmailAddress {
            get {
                // The column allows 100 characters and has no declared default, so null is
                // possible here.
                object dummyEmailAddress = this["EmailAddress"];
                if ((dummyEmailAddress == null)) {
                    // Null becomes String.Empty for callers.
                    return String.Empty;
                }
                else {
                    return ((string)(dummyEmailAddress));
                }
            }
            set {
                // The value is stored without any format or length check.
                this["EmailAddress"] = value;
            }
        }

        /// <summary>
        /// Lost Credentials
        /// </summary>
        [PersistentProperty("LostCredentials", DbType.Int32, Nullable = false, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(Personnel), "PersonnelLostCredentialsToolTipText")]
        [Configurable(ConfigurableParams.ReadOnly | ConfigurableParams.NotRequirable)]
        [ControlIntegerRangeValidation(0, 9223372036854775807)]
        public virtual int LostCredentials {
            get {
                // A counter with no UI control attribute, unlike the selectable fields above.
                object dummyLostCredentials = this["LostCredentials"];
                if ((dummyLostCredentials == null)) {
                    // Null reads as a count of 0.
                    return 0;
                }
                else {
                    return ((int)(dummyLostCredentials));
                }
            }
            set {
                // Negative numbers are stored as given; only the attribute metadata declares a
                // lower bound of 0.
                this["LostCredentials"] = value;
            }
        }

        /// <summary>
        /// Stolen Credentials
        /// </summary>
        [PersistentProperty("StolenCredentials", DbType.Int32, Nullable = false, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(Personnel), "PersonnelStolenCredentialsToolTipText")]
        [Configurable(ConfigurableParams.ReadOnly | ConfigurableParams.NotRequirable)]
        [ControlIntegerRangeValidation(0, 9223372036854775807)]
        public virtual int StolenCredentials {
            get {
                // Same counter pattern as LostCredentials.
                object dummyStolenCredentials = this["StolenCredentials"];
                if ((dummyStolenCredentials == null)) {
                    // Null reads as 0.
                    return 0;
                }
                else {
                    return ((int)(dummyStolenCredentials));
                }
            }
            set {
                // Stored without a range check.
                this["StolenCredentials"] = value;
            }
        }

        /// <summary>
        /// CheckedInVisitID
        /// </summary>
        [PersistentProperty("CheckedInVisitID", DbType.Int32, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(Personnel), "PersonnelCheckedInToolTipText")]
        [UserSelectable(UserSelectableParams.All)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.ExcludeMapAndValue | NoAuditDetailAttributeOptions.ExcludeCreate)]
        [Configurable(ConfigurableParams.Hidden)]
        public virtual int CheckedInVisitID {
            get {
                // The column is nullable. A cleared visit is held as null in the indexer.
                object dummyCheckedInVisitID = this["CheckedInVisitID"];
                if ((dummyCheckedInVisitID == null)) {
                    // Null reads as 0, so callers see 0 both when no visit is recorded and when 0
                    // was stored.
                    return 0;
                }
                else {
                    return ((int)(dummyCheckedInVisitID));
                }
            }
            set {
                // Zero and positive ids are stored. For example, setting 0 stores 0, while setting
                // -1 takes the else branch; both later read back as 0.
                if ((value >= 0)) {
                    this["CheckedInVisitID"] = value;
                }
                else {
                    // Clears the entry through SetNull instead of storing a negative id, so a
                    // negative value acts as a clear request.
                    SetNull("CheckedInVisitID");
                }
            }
        }

        /// <summary>
        /// LastVisitTime
        /// </summary>
        [PersistentProperty("LastVisitTime", DbType.DateTime, Nullable = true, IsIndex = false, DateTimeKind = DateTimeKind.Utc)]
        [ToolTipText(typeof(Personnel), "PersonnelLastVisitTimeToolTipText")]
        [UserSelectable(UserSelectableParams.AllowDynamicView)]
        [DynamicView(typeof(Personnel), DynamicViewColumnType.BaseProperty, DateTimeKind = DateTimeKind.Unspecified)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker", QuickSearch = false)]
        public virtual System.DateTime LastVisitTime {
            get {
                // The column is declared UTC, while the dynamic-view attribute marks the column's
                // kind as Unspecified for that view.
                object dummyLastVisitTime = this["LastVisitTime"];
                if ((dummyLastVisitTime == null)) {
                    // A null entry returns PlatformValues.MicrosoftMinDate, which callers see in
                    // place of a missing visit time.
                    return LanneDex.CrossFire.Common.ObjectDefinitions.PlatformValues.MicrosoftMinDate;
                }
                else {
                    // Unboxes the stored DateTime; any other stored type throws
                    // InvalidCastException.
                    return ((System.DateTime)(dummyLastVisitTime));
                }
            }
            set {
                // Stores the value unchanged, with no conversion of its Kind. Assigning the
                // fallback minimum date stores it as a real value, not as null.
                this["LastVisitTime"] = value;
            }
        }
    }
}
