/*
 * Defines the persistent Visit business object: a scheduled visit with start and end times, a
 * site, a partition, instructions and child collections of host, visitor, clearance and document
 * pairs, all kept in the shared Container. Property getters read the data-service field store and
 * turn missing values into sentinels such as int.MinValue, empty strings or
 * PlatformValues.MinDate. Initialize seeds new visits, and Validate enforces naming,
 * visitor-count, date, document and user-field rules before a save; CopyTo clones a visit or
 * template into another visit. Child pairs are loaded into Container lazily by flag-guarded
 * loaders. The email paths first check the configured email record, then build host check-in
 * notices or visit invitations with calendar attachments and, when the site asks for it,
 * per-visitor QR codes, while check-in and check-out events are journaled through the static
 * CreateCheckInOutJournalLog.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using System.Threading;
using DDay.iCal;
using DDay.iCal.Serialization.iCalendar;
using TORLEVO.Enterprise.Common.Services;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.LogMessageFormats;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using IEmail = LanneDex.CrossFire.Common.ObjectDefinitions.IEmail;
using PlatformValues = LanneDex.CrossFire.Common.ObjectDefinitions.PlatformValues;
using Utilities = LanneDex.CrossFire.Common.Shared.Utilities;

namespace LanneDex.NextGen.Common.SecurityObjects
{
    /// <summary>
    /// Class of objects of class Visit.
    /// </summary>
    [ConfigurableClass(LocalityType = ConfigurableClassLocalityType.Online, ExistOnMAS = false, IsGroupable = false, UseQNameInChildTables = true)]
    [PersistentClass("Visit", false)]
    [DefaultSelectionColumns("VisitID,Name,VisitSiteKey,Description,VisitStart,VisitEnd", "VisitSiteKey")]
    [ClassDescription(typeof(Visit), "VisitDescription")]
    [LookUpID(typeof(Personnel), "CreatedByKey", "CreatedByID", "ObjectID", "Name")]
    [LookUpID(typeof(Partition), "PartitionKey", "PartitionID", "ObjectID", "Name")]
    [LookUpID(typeof(Visit), "VisitTemplateKey", "TemplateID", "ObjectID", "Name")]
    [LookUpID(typeof(VisitSite), "VisitSiteKey", "VisitSiteID", "ObjectID", "Name")]
    [ChildCollection("LanneDex.NextGen.Common.SecurityObjects.VisitHostPair", "ObjectID", "VisitID", 34, ChildOrder = 1)]
    [ChildCollection("LanneDex.NextGen.Common.SecurityObjects.VisitVisitorPair", "ObjectID", "VisitID", 35, ChildOrder = 2)]
    [ChildCollection("LanneDex.NextGen.Common.SecurityObjects.VisitClearancePair", "ObjectID", "VisitID", 36, ChildOrder = 3)]
    [ChildCollection("LanneDex.NextGen.Common.SecurityObjects.VisitDocument", "ObjectID", "EventID", 37, ChildOrder = 4)]
    [System.Runtime.InteropServices.Guid("790D13FB-D82A-4530-B335-C634E3291BC7")]
    [UserSelectable]
    [CLSCompliant(false)]
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjects")]
    public class Visit : DataServiceObject, IVisit
    {
        /// <summary>
        /// Fixed GUID exposed as a public static so other code can refer to it by name; the
        /// companion field below works the same way.
        /// </summary>
        public static readonly Guid VisitorManagementLicense = new Guid("65EF13E6-66E6-46E6-9521-310D4CCC7580");
        public static readonly Guid VisitorManagementEnhancedLicense = new Guid("FEFD9E78-C389-4715-9020-DB1480872CFF");

        /// <summary>
        /// Key placed in Exception.Data by CreateException and by the email-configuration checks,
        /// so callers can tell email failures from other errors with Data.Contains; every add in
        /// this class stores null under it.
        /// </summary>
        public static readonly string EmailExceptionMarker = "EmailException";

        /// <summary>
        /// Gates the verbose, info and error tracing in this class; its level comes from the trace
        /// configuration under the name Visit.
        /// </summary>
        private static TraceSwitch _traceSwitch = new TraceSwitch("Visit", "Visit Trace Switch");

        /// <summary>
        /// Pending name set through CustomName and serialized with the object; null means no
        /// request. Validate turns it into Name and IsNameAutoGenerated, and CustomName returns it
        /// until then.
        /// </summary>
        [DataMember]
        private string _customName;

        /// <summary>
        /// Cache for the VisitSite getter and for Validate; once filled, later reads return it
        /// without consulting VisitSiteID again.
        /// </summary>
        private IVisitSite _visitSite;
        /// <summary>
        /// Each flag records that one child kind has been queried into Container, so the matching
        /// Load method adds the stored rows only once per instance and repeated Get calls don't
        /// duplicate entries.
        /// </summary>
        private bool _isDocumentsLoaded;
        private bool _isClearancePairsLoaded;
        private bool _isVisitorPairsLoaded;
        private bool _isHostPairsLoaded;
        /// <summary>
        /// Ceiling on documents not marked for deletion, checked at the end of Validate through
        /// GetDocuments.
        /// </summary>
        private const int _maxNumDocs = 5;

        /// <summary>
        /// Writes one journal entry for a visitor action. Check-in and check-out build a journal
        /// message here; the door and failed check-in actions are handed to VisitVisitorPair's
        /// helper. Any exception, including a failed send, is caught and only traced, so it is not
        /// passed to the caller.
        /// </summary>
        public static void CreateCheckInOutJournalLog(VisitVisitorPair visitorPair, VisitorAction visitorAction,
            DateTime? utcMessageTime = null, IDataServiceObject additionalInfo = null, string rejectionReason = null)
        {
            try
            {
                switch (visitorAction)
                {
                    case VisitorAction.VisitorCheckIn:
                    case VisitorAction.VisitorCheckOut:
                        {
                            // Both lookups use the pair's IDs, so the journal refers to the stored
                            // person and visit rather than to in-memory copies.
                            var novPersonnel = ClientServerConnection.Instance.FindObject(typeof(Personnel), visitorPair.PersonnelID, false) as Personnel;
                            var novVisit = ClientServerConnection.Instance.FindObject(typeof(IVisit), visitorPair.VisitID, false) as IVisit;

                            if (novPersonnel == null || novVisit == null)
                            {
                                // Thrown inside the try, so it ends up only in the trace output.
                                throw new Exception("Can't journal without a valid person and visit");
                            }

                            // AppName takes the current thread's name, which is null on threads
                            // that were never named.
                            IJournaling4 myJournalObject =
                                new Journaling4(typeof(VisitorManagementActivity)) { AppName = Thread.CurrentThread.Name };



                            // A supplied time is converted to UTC first; ToUniversalTime treats
                            // Local and Unspecified values as local time, so a caller passing a
                            // UTC value should mark its Kind as Utc. Without a time the current
                            // UTC instant is used, and MessageDateTime is derived from it so both
                            // fields describe the same moment.
                            myJournalObject.MessageUTC = utcMessageTime?.ToUniversalTime() ?? DateTime.UtcNow;
                            myJournalObject.MessageDateTime = myJournalObject.MessageUTC.ToLocalTime();

                            // Only the two actions reaching this case are possible, so anything
                            // other than check-in is recorded as checked out.
                            var actionCode = visitorAction == VisitorAction.VisitorCheckIn
                                ? VisitorManagementFormat.JournalLogActionCode.CheckedIn
                                : VisitorManagementFormat.JournalLogActionCode.CheckedOut;

                            // Stores the enum name of the code, such as CheckedIn, under the
                            // action-code tag.
                            myJournalObject.SetMessageCode(VisitorManagementFormat.TAG_ActionCode,
                                actionCode.ToString(), 1000);

                            // The four slots carry the person, the visit, the current workstation
                            // and the current operator, in that order.
                            myJournalObject.PrimaryObject = novPersonnel;
                            myJournalObject.SecondaryObject = novVisit as DataServiceObject;
                            myJournalObject.ThirdObject = AccessWorkstation.Current;
                            myJournalObject.FourthObject = CoreOperator.Current;

                            // Send the journal log event
                            var result = myJournalObject.Send();
                            // An exception and a fault reported by Send are both turned into
                            // throws so the outer catch traces them.
                            if (result.Exception != null)
                            {
                                throw result.Exception;
                            }
                            if (result.Fault != null)
                            {
                                throw new Exception(result.Fault.Message);
                            }

                            break;
                        }

                    // Door check-in, door check-out and failed check-in arrive here. The cast
                    // keeps the numeric value, so VisitorCheckedInAtDoor (3) is passed as action
                    // code 3 and VisitorCheckInFailed (5) as 5.
                    default:
                        {
                            // Unlike the path above, a null time becomes the current UTC time and
                            // a supplied time is passed on without conversion.
                            if (utcMessageTime == null)
                            {
                                utcMessageTime = DateTime.UtcNow;
                            }

                            // With a rejection reason the helper receives the pair's personnel
                            // object instead of the pair, plus the reason.
                            if (rejectionReason != null)
                            {
                                VisitVisitorPair.CheckInCheckOutAtDoorJournalingHelper(visitorPair.PersonnelObj,
                                    (VisitorManagementFormat.JournalLogActionCode)visitorAction, utcMessageTime.Value,
                                    additionalInfo, rejectionReason);
                            }
                            else
                            {
                                VisitVisitorPair.CheckInCheckOutAtDoorJournalingHelper(visitorPair,
                                    (VisitorManagementFormat.JournalLogActionCode)visitorAction, utcMessageTime.Value,
                                    additionalInfo);
                            }

                    }
                        break;
                }
            }
            catch (Exception e)
            {
                // Written straight to the trace listeners, not gated by the trace switch.
                Trace.WriteLine(string.Format("CreateCheckInOutJournalLog failed:  {0}", e.ToString()));
            }
        }

        #region Persistent Properties

        [PersistentProperty("ObjectID", DbType.Int32, PrimaryKey = true, AutoGenerated = true, IsIndex = true)]
        [ToolTipText(typeof(Visit), "VisitObjectIDToolTipText")]
        [Configurable(ConfigurableParams.MAS)]
        [ControlIntegerRangeValidation(1, int.MaxValue)]
        public virtual int ObjectID
        {
            get
            {
                // Persistent getters read the field store by column name; a missing value becomes
                // a sentinel rather than null, int.MinValue for integers such as this one.
                object value = this["ObjectID"];
                return value == null ? int.MinValue : (int)value;
            }
        }

        [PersistentProperty("TemplateID", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(Visit), "VisitTemplateIDToolTipText")]
        [Configurable(ConfigurableParams.MAS)]
        [ControlIntegerRangeValidation(0, int.MaxValue)]
        public virtual int TemplateID
        {
            get
            {
                // Unset TemplateID reads as int.MinValue; VisitTemplateKey clamps that to 0.
                object value = this["TemplateID"];
                return value == null ? int.MinValue : (int)value;
            }
            set { this["TemplateID"] = value; }
        }

        [PersistentProperty("Name", DbType.String, Nullable = false, Size = 100, IsIndex = true)]
        [ToolTipText(typeof(Visit), "VisitNameToolTipText")]
        [UserSelectable(UserSelectableParams.IsMandatory)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = true)]
        public virtual string Name
        {
            get
            {
                object value = this["Name"];
                // Strings read as empty rather than null, so Name.Length, Name.Contains and
                // Name.Split elsewhere work on unset names.
                return value == null ? string.Empty : (string)value;
            }
            set { this["Name"] = value; }
        }

        [PersistentProperty("Description", DbType.String, Size = 500, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(Visit), "VisitDescriptionToolTipText")]
        [UserSelectable]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        public virtual string Description
        {
            get
            {
                object value = this["Description"];
                return value == null ? string.Empty : (string)value;
            }
            set { this["Description"] = value; }
        }

        [PersistentProperty("GUID", DbType.Guid, AutoGenerated = true, IsIndex = true)]
        [ToolTipText(typeof(Visit), "VisitGUIDToolTipText")]
        public virtual Guid GUID
        {
            get
            {
                object value = this["GUID"];
                // Generated by the store and Guid.Empty until then; this value is the visit GUID
                // embedded in each visitor's QR code.
                return value == null ? Guid.Empty : (Guid)value;
            }
            set { this["GUID"] = value; }
        }

        [PersistentProperty("Protected", DbType.Boolean, Nullable = false, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(Visit), "VisitProtectedToolTipText")]
        [Configurable(ConfigurableParams.MAS)]
        public virtual bool Protected
        {
            get
            {
                object value = this["Protected"];
                // Booleans read as false when unset.
                return value != null && (bool)value;
            }
            set { this["Protected"] = value; }
        }

        [PersistentProperty("LastModifiedTime", DbType.DateTime, Nullable = true, IsIndex = false, DateTimeKind = DateTimeKind.Utc)]
        [ToolTipText(typeof(Visit), "VisitLastModifiedTimeToolTipText")]
        [Configurable(ConfigurableParams.MAS)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Add | NoAuditDetailAttributeOptions.Change)]
        [DynamicView(typeof(Visit), DynamicViewColumnType.DateTime, DateTimeKind = DateTimeKind.Local)]
        public virtual DateTime LastModifiedTime
        {
            get
            {
                object value = this["LastModifiedTime"];
                // Unset dates read as PlatformValues.MinDate, which ValidateStartEnd and
                // CreateAutoGeneratedName treat as not set.
                return value == null ? PlatformValues.MinDate : (DateTime)value;
            }
            // Values are stored as UTC; a Local or Unspecified value is shifted from local time
            // and a Utc value is kept as is.
            set { this["LastModifiedTime"] = value.ToUniversalTime(); }
        }

        [PersistentProperty("LastModifiedByID", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 1)]
        [ToolTipText(typeof(Visit), "VisitLastModifiedByIDToolTipText")]
        [Configurable(ConfigurableParams.MAS)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Add | NoAuditDetailAttributeOptions.Change)]
        [ControlIntegerRangeValidation(1, int.MaxValue)]
        public virtual int LastModifiedByID
        {
            get
            {
                object value = this["LastModifiedByID"];
                return value == null ? int.MinValue : (int)value;
            }
            set { this["LastModifiedByID"] = value; }
        }

        [PersistentProperty("PartitionID", DbType.Int32, Nullable = false, IsIndex = true, DefaultValue = 1)]
        [ToolTipText(typeof(Visit), "VisitPartitionIDToolTipText")]
        [Configurable(ConfigurableParams.MAS)]
        [ControlIntegerRangeValidation(1, int.MaxValue)]
        public virtual int PartitionID
        {
            get
            {
                object value = this["PartitionID"];
                // IDs below 1, including the sentinel, are mapped to key value 0 by PartitionKey.
                return value == null ? int.MinValue : (int)value;
            }
            set { this["PartitionID"] = value; }
        }

        [PersistentProperty("Template", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(Visit), "VisitTemplateToolTipText")]
        [UserSelectable(UserSelectableParams.IsMandatory)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = true)]
        public virtual bool Template
        {
            get
            {
                object value = this["Template"];
                // A template is a reusable visit: it skips the visitor-count and date checks in
                // Validate, and CopyTo derives new visits from it.
                return value != null && (bool)value;
            }
            set { this["Template"] = value; }
        }

        [PersistentProperty("VisitStart", DbType.DateTime, Nullable = true, IsIndex = false, DateTimeKind = DateTimeKind.Utc)]
        [ToolTipText(typeof(Visit), "VisitStartToolTipText")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Add | NoAuditDetailAttributeOptions.Change)]
        [UserSelectable(UserSelectableParams.IsMandatory)]
        [DynamicView(typeof(Visit), DynamicViewColumnType.DateTimeRange, DateTimeKind = DateTimeKind.Local)]
        public virtual DateTime VisitStart
        {
            get
            {
                object value = this["VisitStart"];
                // Same MinDate sentinel for an unset start.
                return value == null ? PlatformValues.MinDate : (DateTime)value;
            }
            // Initialize and CopyTo assign through this setter, so their values are converted to
            // UTC here as well.
            set { this["VisitStart"] = value.ToUniversalTime(); }
        }

        [PersistentProperty("VisitEnd", DbType.DateTime, Nullable = true, IsIndex = false, DateTimeKind = DateTimeKind.Utc)]
        [ToolTipText(typeof(Visit), "VisitEndToolTipText")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Add | NoAuditDetailAttributeOptions.Change)]
        [UserSelectable(UserSelectableParams.IsMandatory)]
        [DynamicView(typeof(Visit), DynamicViewColumnType.DateTimeRange, DateTimeKind = DateTimeKind.Local)]
        public virtual DateTime VisitEnd
        {
            get
            {
                object value = this["VisitEnd"];
                return value == null ? PlatformValues.MinDate : (DateTime)value;
            }
            // VisitEnd is only compared with VisitStart in ValidateStartEnd; equal values pass.
            set { this["VisitEnd"] = value.ToUniversalTime(); }
        }

        [PersistentProperty("Instructions", DbType.String, Nullable = true, Size = 32767, IsIndex = true)]
        [ToolTipText(typeof(Visit), "VisitInstructionsToolTipText")]
        [UserSelectable]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = true)]
        public virtual string Instructions
        {
            get
            {
                object value = this["Instructions"];
                // Up to 32767 characters, the limit ValidateInstructions enforces; this text
                // starts the body of every emailed invitation.
                return value == null ? string.Empty : (string)value;
            }
            set { this["Instructions"] = value; }
        }

        [PersistentProperty("HostInstructions", DbType.String, Nullable = true, Size = 32767, IsIndex = true)]
        [ToolTipText(typeof(Visit), "VisitHostInstructionsToolTipText")]
        [UserSelectable]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = true)]
        public virtual string HostInstructions
        {
            get
            {
                object value = this["HostInstructions"];
                // Appended to host check-in notices after its braces are escaped.
                return value == null ? string.Empty : (string)value;
            }
            set { this["HostInstructions"] = value; }
        }

        [PersistentProperty("VisitSiteID", DbType.Int32, IsIndex = false)]
        [ToolTipText(typeof(Visit), "VisitSiteIDToolTipText")]
        [ControlIntegerRangeValidation(int.MinValue, int.MaxValue)]
        [Configurable(ConfigurableParams.MAS)]
        public virtual int VisitSiteID
        {
            get
            {
                object value = this["VisitSiteID"];
                // Unset reads as int.MinValue, which the VisitSite getter treats as no site;
                // checks elsewhere such as VisitSiteID > 0 or < 1 also treat zero and negatives as
                // no site.
                return value == null ? int.MinValue : (int)value;
            }
            set { this["VisitSiteID"] = value; }
        }

        [PersistentProperty("CreatedByID", DbType.Int32, Nullable = true, IsIndex = false)]
        [Configurable(ConfigurableParams.MAS)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Add | NoAuditDetailAttributeOptions.Change)]
        [ControlIntegerRangeValidation(1, int.MaxValue)]
        [UserSelectable(UserSelectableParams.CanBeListed)]
        public virtual int CreatedByID
        {
            get
            {
                object value = this["CreatedByID"];
                // Set in Validate for new visits created by a person operator; any later change to
                // it on a saved visit fails validation.
                return value == null ? int.MinValue : (int)value;
            }
            set { this["CreatedByID"] = value; }
        }

        [PersistentProperty("IsNameAutoGenerated", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(Visit), "IsNameAutoGeneratedToolTipText")]
        [UserSelectable(UserSelectableParams.IsMandatory)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        public virtual bool IsNameAutoGenerated
        {
            get
            {
                object value = this["IsNameAutoGenerated"];
                // When true, Validate may replace Name with a generated one; CustomName hides such
                // a name from clients.
                return value != null && (bool)value;
            }
            set { this["IsNameAutoGenerated"] = value; }
        }

        #endregion

        #region Domain Properties
        /// <summary>
        /// Gets ID of the Visit object (default object's property for ID).
        /// </summary>
        /// <value>ID</value>
        [ConfigurableAttribute(ConfigurableParams.MAS)]
        [ControlIntegerRangeValidation(1, int.MaxValue)] // ID must be at least 1.
        [PropertyCacheEnabled("ObjectID")]
        [ToolTipText(typeof(Visit), "VisitIDToolTipText")] 
        [UserSelectableAttribute(UserSelectableParams.IsMandatory)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = true)]
        [SimpleQueryValueAdapter(PersistentPropertyName = "ObjectID")]
        public virtual int VisitID
        {
            // Alias of ObjectID used as the visible ID, for example in the invitation subject.
            get { return ObjectID; }
        }

        /// <summary>
        /// Gets or sets Name of the Visit object.
        /// </summary>
        /// <value>Name</value>
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        [UserSelectable(UserSelectableParams.CanBeListed)] 
        [PropertyCacheEnabled("Name,IsNameAutoGenerated")]
        [ToolTipText(typeof(Visit), "VisitCustomNameToolTipText")] 
        [Configurable(ConfigurableParams.CustomSetOnly)]
        public string CustomName
        {
            get
            {
                // A pending value wins so a client sees what it set before saving. Otherwise a
                // generated name is reported as null and only a user-chosen Name is shown, e.g.
                // IsNameAutoGenerated true with any Name gives null.
                if (_customName != null)
                    return _customName;

                return IsNameAutoGenerated ? null : Name;
            }
            // Only records the request; Name and IsNameAutoGenerated change when Validate runs.
            set => _customName = value;
        }

        /// <summary>
        /// Gets or sets PartitionKey of the Visit object.
        /// </summary>
        /// <value>Partition Key</value>
        [NoAuditDetail(NoAuditDetailAttributeOptions.Add | NoAuditDetailAttributeOptions.Change)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl", QuickSearch = false)]
        [UserSelectable(UserSelectableParams.IsMandatory)]
        [Configurable(ConfigurableParams.MAS | ConfigurableParams.ID)]
        [ToolTipText(typeof(Visit), "VisitPartitionKeyToolTipText")] 
        [PropertyCacheEnabled("PartitionID")]
        public ObjectKey PartitionKey
        {
            get
            {
                // Any ID below 1, including the int.MinValue sentinel, gives a key with value 0.
                return PartitionID < 1 ? new ObjectKey(typeof(Partition), 0) : new ObjectKey(typeof(Partition), PartitionID);
            }
            set
            {
                // A null key, null Values or null first value falls back to the application
                // server's default partition instead of clearing the field; any other first value
                // must be an int or the cast throws.
                if (value == null || value.Values == null || value.Values[0] == null)
                    PartitionID = ApplicationServerClient.Instance.ApplicationServer.DefaultPartitionId;
                else
                    PartitionID = (int)value.Values[0];
            }
        }

        /// <summary>
        /// Gets or sets VisitSiteKey of the Visit object.
        /// </summary>
        /// <value>Visit Site Key</value>
        [NoAuditDetail(NoAuditDetailAttributeOptions.Add | NoAuditDetailAttributeOptions.Change)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl", QuickSearch = false)]
        [UserSelectable]
        [ToolTipText(typeof(Visit), "VisitSiteKeyToolTipText")] 
        [PropertyCacheEnabled("VisitSiteID")]
        public ObjectKey VisitSiteKey
        {
            get
            {
                // Clamps the int.MinValue sentinel to 0, so an unset site yields a key whose value
                // is 0 rather than a null key.
                return new ObjectKey(typeof(VisitSite), Math.Max(VisitSiteID, 0));
            }
            set
            {
                // Zero, negative or missing values clear the column, which then reads back as
                // int.MinValue internally and as key value 0 through the getter.
                if (value == null || value.Values == null || value.Values[0] == null || (int)value.Values[0] <= 0)
                {
                    SetNull("VisitSiteID");
                }
                else
                {
                    VisitSiteID = (int) value.Values[0];
                }
            }
        }

        /// <summary>
        /// Gets or sets VisitTemplateKey of the Visit object.
        /// </summary>
        /// <value>Visit Template Key</value>
        [NoAuditDetail(NoAuditDetailAttributeOptions.Add | NoAuditDetailAttributeOptions.Change)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl", QuickSearch = false)]
        [UserSelectable(UserSelectableParams.IsMandatory)]
        [ToolTipText(typeof(Visit), "VisitTemplateKeyToolTipText")] 
        [PropertyCacheEnabled("TemplateID")]
        public ObjectKey VisitTemplateKey
        {
            get
            {
                // Same clamping as VisitSiteKey: an unset TemplateID gives key value 0.
                return new ObjectKey(typeof(Visit), Math.Max(TemplateID, 0));
            }
            set
            {
                // Non-positive or missing values clear TemplateID; CopyTo sets TemplateID directly
                // rather than through this key.
                if (value == null || value.Values == null || value.Values[0] == null || (int)value.Values[0] <= 0)
                {
                    SetNull("TemplateID");
                }
                else
                {
                    TemplateID = (int) value.Values[0];
                }
            }
        }

        /// <summary>
        /// Gets or sets CreatedByKey of the Visit object.
        /// </summary>
        /// <value>Created By Key</value>
        [NoAuditDetail(NoAuditDetailAttributeOptions.Add | NoAuditDetailAttributeOptions.Change)]
        [UserSelectable(UserSelectableParams.IsMandatory)]
        [ToolTipText(typeof(Visit), "CreatedByKeyToolTipText")] 
        [PropertyCacheEnabled("CreatedByID")]
        [Configurable(ConfigurableParams.MAS)]
        public ObjectKey CreatedByKey
        {
            get
            {
                // Read-only; CreatedByID is filled in Validate, and EmailVisit compares this key
                // with the host and visitor keys when choosing recipients. An unset creator gives
                // key value 0.
                return new ObjectKey(typeof(Personnel), Math.Max(CreatedByID, 0));
            }
        }

        /// <summary>
        /// Gets the PrintVisitorLabelRequired of the Visit object which is a conditional forwarding field in
        /// xfCoreVisit xfeTriggerVisitPrinting where on Insert, Update or Delete of Event ID or Visit Site ID then
        /// the data is forwarded to correct visit printing data.
        /// </summary>
        /// <value>Print Visitor Label Required</value>
        [NoAuditDetail(NoAuditDetailAttributeOptions.Add | NoAuditDetailAttributeOptions.Change)]
        [UserSelectable(UserSelectableParams.IsMandatory)]
        [ToolTipText(typeof(Visit), "CreatedByKeyToolTipText")] 
        [PropertyCacheEnabled("VisitSiteID")]
        public bool PrintVisitorLabelRequired
        {
            // True only when a site is set and its sticker layout ID is positive;
            // VisitorLabelLayoutID already returns 0 when the site is missing.
            get { return VisitSiteID < 1 ? false : VisitorLabelLayoutID > 0; }
        }

        /// <summary>
        /// This is the layout template ID associated with the guest.
        /// </summary>
        [NoAuditDetail(NoAuditDetailAttributeOptions.Add | NoAuditDetailAttributeOptions.Change)]
        [UserSelectable(UserSelectableParams.IsMandatory)]
        [PropertyCacheEnabled("VisitSiteID")]
        public int VisitorLabelLayoutID
        {
            // Goes through the VisitSite getter, so while the thread's Deleting flag is set this
            // returns 0 even when a site is configured.
            get { return VisitSiteID < 1 ? 0 : VisitSite != null ? VisitSite.StickerLayoutID : 0; }
        }

        /// <summary>
        /// Gets the VisitSite related to the Visit object.
        /// </summary>
        /// <value>Visit Site</value>
        [NoAuditDetail(NoAuditDetailAttributeOptions.Add | NoAuditDetailAttributeOptions.Change)]
        [UserSelectable(UserSelectableParams.CanBeListed)]
        [Configurable(ConfigurableParams.ID)]
        [PropertyCacheEnabled("VisitSiteID")]
        public IVisitSite VisitSite
        {
            get
            {
                // When present, the Deleting thread value must be a bool or the cast throws; while
                // it is true no lookup is made and the cache is left as it is.
                if ((ThreadData.GetValue("Deleting") != null) && ((bool)ThreadData.GetValue("Deleting")))
                {
                    // skip the reference validation when deleting from client!
                    return null;
                }
                else if (_visitSite == null)
                {
                    // Only the int.MinValue sentinel skips the lookup; any other value, zero
                    // included, is queried, and a miss leaves the cache null so the next read
                    // queries again.
                    if (VisitSiteID != int.MinValue)
                    {
                        ObjectKey key = new ObjectKey(typeof(VisitSite), VisitSiteID);
                        _visitSite = ClientServerConnection.Instance.FindObject(key, false) as VisitSite;
                    }
                    else
                    {
                        return null;
                    }
                }

                return _visitSite;
            }
        }

        #endregion

        #region Helper Methods

        /// <summary>
        /// Copy the object to the new object.
        /// </summary>
        /// <param name="newObject"></param>
        public override void CopyTo(IDataServiceObject newObject)
        {
            // newObject must implement IVisit. A New target receives fields, children and user
            // fields; a saved target only has its clearances synchronised with this source when
            // its TemplateID differs. Both paths end in base.CopyTo.
            IVisit newVisit = newObject as IVisit;

            if (newVisit.State == ObjectState.New)
            {
                // From a template, the target keeps its own start and gets the template's
                // duration: a 09:00 to 10:30 template (90 minutes) copied to a target starting
                // 14:00 ends 15:30. The target also records this template's ObjectID.
                if (Template)
                {
                    // Copying a template?
                    newVisit.TemplateID = ObjectID;
                    newVisit.VisitEnd = newVisit.VisitStart.Add(VisitEnd-VisitStart);
                }
                else
                {
                    // In this case we are copying a visit.
                    newVisit.TemplateID = TemplateID;
                    // A plain visit passes on its own template link and its exact start and end.
                    newVisit.VisitStart = VisitStart;
                    newVisit.VisitEnd = VisitEnd;
                }

                newVisit.Description = Description;
                newVisit.Instructions = Instructions;
                newVisit.HostInstructions = HostInstructions;
                // Only a real site ID is copied, so an unset source site leaves the target's site
                // untouched.
                if (VisitSiteID > 0)
                {
                    newVisit.VisitSiteID = VisitSiteID;
                }

                newVisit.IsNameAutoGenerated = IsNameAutoGenerated;
                // A generated name is rebuilt for the target from the current operator rather than
                // copied; a custom name is not copied here.
                if (IsNameAutoGenerated)
                {
                    newVisit.Name = CreateAutoGeneratedName(Operator.GetCurrentOperator());
                }

                // Now copy the Host and visitor admission pairs.
                if (Container.Count > 0)
                {
                    // Entries marked for deletion are skipped. Host, visitor and clearance pairs
                    // are recreated through NewVisitHost, NewVisitVisitor and NewVisitClearance,
                    // which unmark a matching entry already in the target instead of adding a
                    // second one; documents are cloned into new VisitDocument objects and
                    // appended.
                    foreach (DataServiceObject obj in Container)
                    {
                        if (obj != null && !obj.MarkForDeletion)
                        {
                            if (obj is VisitHostPair)
                            {
                                int personnelId = (obj as VisitHostPair).PersonnelID;
                                IVisitHostPair newVisitHost = newVisit.NewVisitHost(personnelId);
                            }
                            else if (obj is VisitVisitorPair)
                            {
                                int personnelId = (obj as VisitVisitorPair).PersonnelID;
                                IVisitVisitorPair newVisitVisitor = newVisit.NewVisitVisitor(personnelId);
                            }
                            else if (obj is VisitClearancePair)
                            {
                                int clearanceId = (obj as VisitClearancePair).ClearanceID;
                                IVisitClearancePair newVisitClearance = newVisit.NewVisitClearance(clearanceId);
                            }
                            else if (obj is VisitDocument)
                            {
                                IDataServiceObject newDoc = ClientServerConnection.Instance.CreateObject(typeof(VisitDocument)) as IDataServiceObject;
                                obj.CopyTo(newDoc);
                                newVisit.Container.Add(newDoc);
                            }
                        }
                    }
                }

                // User-defined fields are copied one at a time; a field that fails to read or
                // write is silently skipped so one bad field doesn't stop the rest.
                foreach (var fd in DataTypeService.Instance.GetTypeDescription(typeof(Visit).FullName))
                {
                    if (fd.IsUdf)
                    {
                        try
                        {
                            newVisit.Property[fd.FieldName] = this.Property[fd.FieldName];
                        }
                        catch (Exception) { };
                    }
                }
            }
            else
            {
                // For a saved target, clearances are synced only when it isn't already linked to
                // this source, and the link is then set, so a second call with the same pair does
                // nothing.
                if (newVisit.TemplateID != ObjectID)
                {
                    // Syncronie clearance pairs when template is changed
                    var clearanceOld = newVisit.Container.OfType<VisitClearancePair>().ToDictionary<VisitClearancePair, int>(item => item.ClearanceID);
                    // ToDictionary throws ArgumentException if either container holds two
                    // clearance pairs with the same ClearanceID.
                    var clearanceNew = Container.OfType<VisitClearancePair>().ToDictionary<VisitClearancePair, int>(item => item.ClearanceID);
                    var listForDeletion = clearanceOld.Except(clearanceNew);
                    var listForAdding = clearanceNew.Except(clearanceOld);

                    foreach (var obj in listForDeletion)
                    {
                        // Entries only in the target are marked for deletion rather than removed
                        // from its container.
                        obj.Value.MarkForDeletion = true;
                    }

                    foreach (var obj in listForAdding)
                    {
                        // NewVisitClearance unmarks an existing entry with the same ClearanceID
                        // rather than adding a duplicate.
                        newVisit.NewVisitClearance(obj.Key);
                    }

                    newVisit.TemplateID = ObjectID;
                }
            }

            base.CopyTo(newObject);
        }

        /// <summary>
        /// Refuses to delete while anyone is checked in to this visit, before changing anything.
        /// Otherwise it marks stored child pairs for deletion, clears CheckedInVisitID on each
        /// person still pointing here, and then lets the base class delete the visit.
        /// </summary>
        protected override void Delete()
        {
            if (CountCheckedInVisitors() > 0)
            {
                var e = new DataServiceException("VisitHasCheckedInVisitors", typeof(Visit));

                e.ReasonCode = DataServiceLayerExceptionCode.ValidationProcessFailed;

                throw e;
            }
            // Collect the object id's of all items on both lists

            List<int> hostList = new List<int>();
            // IDs come from the store rather than from Container, so only container entries whose
            // key matches a stored pair are marked below; each ID is kept once.
            object[] scopeHost = new object[] { ObjectID };
            using (var hostIDs = ClientServerConnection.Instance.FindCollection(typeof(VisitHostPair), "VisitID = ?", scopeHost) as IDataServiceCollection)
            {
                if (hostIDs != null)
                {
                    foreach (VisitHostPair host in hostIDs)
                    {
                        if (!hostList.Contains(host.ObjectID))
                        {
                            hostList.Add(host.ObjectID);
                        }
                    }
                }
            }

            List<int> visitorList = new List<int>();
            object[] scopeVisitor = new object[] { ObjectID };
            using (var visitorIDs = ClientServerConnection.Instance.FindCollection(typeof(VisitVisitorPair), "VisitID = ?", scopeVisitor) as IDataServiceCollection)
            {
                if (visitorIDs != null)
                {
                    foreach (VisitVisitorPair visitor in visitorIDs)
                    {
                        if (!visitorList.Contains(visitor.ObjectID))
                        {
                            visitorList.Add(visitor.ObjectID);
                        }
                    }
                }
            }

            List<int> clearanceList = new List<int>();
            object[] scopeClearance = new object[] { ObjectID };
            using (var clearanceIDs = ClientServerConnection.Instance.FindCollection(typeof(VisitClearancePair), "VisitID = ?", scopeVisitor) as IDataServiceCollection)
            {
                if (clearanceIDs != null)
                {
                    foreach (VisitClearancePair clearance in clearanceIDs)
                    {
                        if (!clearanceList.Contains(clearance.ObjectID))
                        {
                            clearanceList.Add(clearance.ObjectID);
                        }
                    }
                }
            }

            //Now step through the visit container list and mark it for deletion.
            foreach (IDataServiceObject obj in Container)
            {
                if (obj is VisitVisitorPair)
                {
                    // The first key value is taken as the pair's ObjectID; entries of other types,
                    // such as documents, are not marked here.
                    if (visitorList.Contains((int)obj.ObjectKey.Values[0]))
                    {
                        obj.MarkForDeletion = true;
                    }
                }
                else if (obj is VisitHostPair)
                {
                    if (hostList.Contains((int)obj.ObjectKey.Values[0]))
                    {
                        obj.MarkForDeletion = true;
                    }
                }
                else if (obj is VisitClearancePair)
                {
                    if (clearanceList.Contains((int)obj.ObjectKey.Values[0]))
                    {
                        obj.MarkForDeletion = true;
                    }
                }
            }

            // Also need to clear the personnel checked in VisitID
            string criteria = "CheckedInVisitID = ?";
            object[] values = new object[] { ObjectID };
            // Each person is saved separately and the ServerResult is not checked, so a failed
            // save does not stop the deletion.
            using (IDataServiceCollection col = ClientServerConnection.Instance.FindCollection(typeof(Personnel), criteria, values) as IDataServiceCollection)
            {
                foreach (Personnel indiv in col)
                {
                    indiv.SetNull("CheckedInVisitID");
                    ServerResult res = ClientServerConnection.Instance.PersistObject(indiv);
                }
            }
            visitorList.Clear();
            hostList.Clear();
            clearanceList.Clear();

            // base.Delete runs last, after the child marks and personnel updates.
            base.Delete();
        }
        #endregion

        #region Validation Methods
        /// <summary>
        /// Initializes the state of the object for a new or existing object.
        /// </summary>
        /// <param name="loadContainer">This will be set to true when loading an APX on the MAS,
        /// in all other cases it will typically be false.</param>
        protected override void Initialize(bool loadContainer)
        {
            // Logs the key's first value, or 0 when the object has no key yet.
            Utilities.XFFormattedTrace(_traceSwitch, TraceLevel.Verbose, "In Visit.Initialize; Id: {0}", ObjectKey == null ? 0 : ObjectKey.Values[0]);

            if (State == ObjectState.New)
            {
                DateTime now = DateTime.Now;
                // Rounds the current local time up to the next quarter hour: at 10:07, (7 + 15) /
                // 15 * 15 = 15 gives 10:15; at 10:50 it gives 60 minutes, i.e. 11:00; at exactly
                // 10:00 it still moves to 10:15. The result is converted to UTC and the end is set
                // one hour later.
                VisitStart = DateTime.Today.AddHours(now.Hour).AddMinutes(((now.Minute + 15) / 15) * 15).ToUniversalTime();
                VisitEnd = VisitStart.AddHours(1);


                // Auto-generation with an empty name makes Validate build the name on the first
                // save.
                IsNameAutoGenerated = true;
                Name = "";
            }
            else
            {
                // Saved visits load their children here only when asked; otherwise the Get methods
                // load them on first use.
                if (loadContainer)
                {
                    LoadVisitContainer();
                }
            }
        }
        
        /// <summary>
        /// API level validation.
        /// </summary>
        /// <param name="currentOperator">This is the operator currently logged on to the system.</param>
        protected override void Validate(IDataServiceObject currentOperator)
        {
            // Applies a pending CustomName first: blank or whitespace switches back to a generated
            // name, a different value becomes the fixed Name, and an equal value changes nothing.
            if (_customName != null)
            {
                if (string.IsNullOrWhiteSpace(_customName))
                {
                    IsNameAutoGenerated = true;
                    Name = "";
                }
                else if (_customName != Name)
                {
                    IsNameAutoGenerated = false;
                    Name = _customName;
                }
            }

            // A generated name is rebuilt when Name is blank, when a saved visit's start time
            // changed, or when the name's underscore pattern below calls for it.
            if (IsNameAutoGenerated)
            {
                if (string.IsNullOrWhiteSpace(Name))
                {
                    Name = CreateAutoGeneratedName(currentOperator as IOperator);
                }
                else
                {
                    // Experiment #2:  Need to not just change the name, but also mark the property as changed.  Otherwise, the client
                    //  will not recorgnize the change when it tries to save.  
                    if (State == ObjectState.Modified && ChangedProperties.Any(vp => vp.Property == "VisitStart"))
                    {
                        // Only saved visits whose VisitStart appears in ChangedProperties get
                        // here, so the date inside the name follows the new start.
                        Name = CreateAutoGeneratedName(currentOperator as IOperator);
                    }
                    //  if the customname is not provided but IsNameAutoGenerated is set, the name will not get changed
                    //  to the Autogenerated name 
                    else
                    {
                        // This logic is modified as part of workaround for the bug "Cannot modify the boolean UI Control of Visit Site in 
                        // the security mode from the Client"
                        //  Check to make sure that the name is of the format Username_AutoGeneratedDateTime and not Username_CustomName_AutoGeneratedDateTime
                        string[] split = Name.Split('_');
                        // Split on underscores: a name built by CreateAutoGeneratedName for an
                        // operator without underscores has three parts (operator, start, time
                        // stamp) and is kept, while exactly two parts, e.g. op1_Meeting, is
                        // regenerated.
                        if (split != null && split.Count() == 2)
                        {
                            Name = CreateAutoGeneratedName(currentOperator as IOperator);
                        }//When copying an exisitng object, in this case we already have a value in the container and state would be NEW
                        //In this case autogenerated NAME would show up like <USERNAME>_<EXISTING_CUSTOMNAME> and split cannot be greater than 1
                        //SO here we skip these counts of splitting when we are creating a name for a new object and state is NEW 
                        else if (split != null && split.Count() == 1 && this.State == ObjectState.New)
                        {
                            // A single-part name on a new object, such as one copied without
                            // underscores, is regenerated too.
                            Name = CreateAutoGeneratedName(currentOperator as IOperator);
                        }
                    }
                }
            }

            // New visits get the full set of checks; saved visits only re-check the properties
            // listed in ChangedProperties, plus the visitor and clearance rules.
            if (State == ObjectState.New)
            {
                ValidateName();
                int visitorCount = 0;

                foreach (DataServiceObject obj in Container)
                {
                    if (obj is VisitVisitorPair)
                    {
                        if (!obj.MarkForDeletion)
                        {
                            visitorCount++;
                        }
                    }
                }

                // A non-template visit needs at least one visitor pair in Container that isn't
                // marked for deletion.
                if (!Template && visitorCount == 0)
                {
                    var e = new DataServiceException("ValidVisitMustHaveAtLeast1Visitor", typeof(Visit));

                    e.ReasonCode = DataServiceLayerExceptionCode.ValidationProcessFailed;

                    throw e;
                }
       
                ValidateInstructions();
       
                ValidateHostInstructions();

                // Only a person operator is recorded as creator; Math.Abs makes a negative
                // ObjectID positive, e.g. -42 becomes 42.
                Operator op = currentOperator as Operator;
                if (op is PersonAsOperator)
                {
                    CreatedByID = Math.Abs(op.ObjectID);
                }

                ValidateStartEnd();
            }
            else
            {
                // Each changed property triggers only its own rule; a change to CreatedByType or
                // CreatedByID always fails through ValidateCreatedByFields, so the creator is
                // fixed after the first save.
                foreach (PropertyChangedEventArgs args in ChangedProperties)
                {
                    switch (args.Property)
                    {
                        case "Name":
                        case "IsNameAutoGenerated":
                            ValidateName();
                            break;
                        case "Instructions":
                            ValidateInstructions();
                            break;
                        case "HostInstructions":
                            ValidateHostInstructions();
                            break;
                        case "VisitStart":
                        case "VisitEnd":
                            ValidateStartEnd();
                            break;
                        case "CreatedByType":
                        case "CreatedByID":
                            ValidateCreatedByFields();
                            break;
                    }
                }

                // Should not be able to remove all visitors
                int visitorCountMarkedForDeletion = 0;
                int visitorCountStillActive = 0;

                foreach (DataServiceObject obj in Container)
                {
                    if (obj is VisitVisitorPair)
                    {
                        if (obj.MarkForDeletion)
                        {
                            visitorCountMarkedForDeletion++;
                        }
                        else
                        {
                            visitorCountStillActive++;
                        }
                    }
                }

                // Removing a visitor is blocked while anyone is checked in and a removed pair's
                // person is among them; that pair is unmarked before the throw so the container
                // keeps it.
                if (visitorCountMarkedForDeletion > 0)
                {
                    // We have some visitors marked for deletion, check if any are checking in the visit
                    if (CountCheckedInVisitors() > 0)
                    {
                        // We do have check in visitors
                        // CTT 74055: Only allow deletion of a checked in visitor, if all visitors are deleted

                        // Find visitors
                        var visitors = Container.OfType<VisitVisitorPair>().Where(vp => vp.MarkForDeletion);

                        foreach (var visit in visitors)
                        {
                            if (visit.IsVisitorCheckedIn(this))
                            {
                                //we should stop the deletion!
                                visit.MarkForDeletion = false;

                                var e = new DataServiceException("CannotRemoveCheckedInVisitor", typeof(Visit));

                                e.ReasonCode = DataServiceLayerExceptionCode.ValidationProcessFailed;

                                throw e;
                            }
                        }
                    }
                }

                if (!Template) // In case of template, the validation is done in HasCollectionChanged method.
                {
                    // Need to get the current number of visitors
                    // Use where clause on criteria as we don't want to change this objects container
                    string criteria = "VisitID = ?";
                    // The stored count comes from a static, unvalidated query so this object's
                    // Container is not touched. Example: 1 stored pair, 0 still active and 1
                    // marked gives 1 + 0 - 1 = 0, which fails; 2 stored and 1 marked gives 1 and
                    // passes.
                    object[] values = new object[] { ObjectID };
                    DataServiceCollection visitorsContainer =
                        ClientServerConnection.Instance.FindCollection(typeof (VisitVisitorPair), criteria, values,
                            null,
                            CollectionOptions.Static | CollectionOptions.NoValidate) as DataServiceCollection;
                    // A null collection skips both count checks.
                    if (visitorsContainer != null)
                    {
                        if (visitorsContainer.Count > 0)
                        {
                            if ((visitorsContainer.Count + visitorCountStillActive - visitorCountMarkedForDeletion) <= 0)
                            {
                                visitorsContainer.Dispose();

                                var e = new DataServiceException("ValidVisitMustHaveAtLeast1Visitor", typeof (Visit));

                                e.ReasonCode = DataServiceLayerExceptionCode.ValidationProcessFailed;

                                throw e;
                            }
                        }
                        else if ((visitorsContainer.Count == 0) &&
                                 ((visitorsContainer.Count + visitorCountStillActive) == 0))
                        {
                            // With no stored pairs, the visit must have at least one active pair
                            // in Container.
                            visitorsContainer.Dispose();

                            var e = new DataServiceException("ValidVisitMustHaveAtLeast1Visitor", typeof (Visit));

                            e.ReasonCode = DataServiceLayerExceptionCode.ValidationProcessFailed;

                            throw e;
                        }
                    }
                }
                bool clearanceChanged = false;

                // Did we have modified clearances - then we need to sync with visitors
                VisitClearancePair vcp = Container.OfType<VisitClearancePair>().FirstOrDefault(dataObj => dataObj.MarkForDeletion || dataObj.State == ObjectState.New);

                // A clearance pair that is new or marked for deletion counts as a change.
                if (vcp != null)
                {
                    clearanceChanged = true;
                }

                // Only when someone is checked in, each visitor pair not being removed resyncs its
                // clearances against this visit.
                if (clearanceChanged && (CountCheckedInVisitors() > 0))
                {
                    // Find visitors

                    var visitors = Container.OfType<VisitVisitorPair>().Where(vp => !vp.MarkForDeletion);

                    foreach (var visit in visitors)
                    {
                        visit.SyncClearances(this);
                    }
                }
            }

            // Runs for new and saved visits alike, after the state-specific checks.
            AppServerValidationHelper.ValidateLocalOnlyObject(this);

            // User-defined fields are checked only for visits with a site, against that site's
            // visit field list.
            if (VisitSiteID > 0)
            {
                if (_visitSite == null)
                {
                    _visitSite = ClientServerConnection.Instance.FindObject(VisitSiteKey, false) as VisitSite;
                }

                PropertyGroup udfFieldList = _visitSite.VisitUDFFieldList;
                // Fetches the non-template field definitions for the fixed supported-type value;
                // each is matched to the site list by its UDF__ column name, e.g. database field
                // Badge gives UDF__Badge.
                var udfFields = ClientServerConnection.Instance.FindCollection(typeof(LanneDex.CrossFire.Common.Objects.UdfFieldDef), "UdfSupportedTypeID = ? and Template = ?",
                     1016, 0) as IDataServiceCollection;
                if (udfFields != null && udfFields.Count > 0)
                {
                    foreach (var field in udfFields)
                    {
                        var dataServiceObject = (UdfFieldDef)field;
                        {
                            var fieldName = string.Format("UDF__{0}", dataServiceObject.DatabaseFieldName);
                            var i = udfFieldList.Properties.FirstOrDefault(p => p.FieldName == fieldName);

                            if (i != null)
                            {
                                var udf = Property[fieldName];
                                // The validator receives the current value by reference; a changed
                                // value is not written back to Property here.
                                FieldListUDFValidator.Validate(dataServiceObject, i, fieldName, dataServiceObject.DatabaseFieldName, ref udf);
                            }
                        }
                    }
                }
            }

            // _maxNumDocs is 5, while the message key says ten. The limit enforced is five, so six
            // documents not marked for deletion fail.
            if (GetDocuments().Count(doc => !doc.MarkForDeletion) > _maxNumDocs)
            {
                var e = new DataServiceException("OnlySupportTenDocs", typeof(Visit));

                e.ReasonCode = DataServiceLayerExceptionCode.ValidationProcessFailed;

                throw e;
            }
        }

        /// <summary>
        /// Lets AuditLogExtensions substitute the change args before the base class builds the
        /// audit record; args is passed by reference so the base receives the substituted array.
        /// </summary>
        protected override object[] ObjectAuditInfo(string messageType, PropertyChangedEventArgs[] args, Hashtable noAuditDetailList, Hashtable auditProperties, bool enableFieldAudit, bool enableNoDetailAudit, object reserved)
        {
            AuditLogExtensions.SubstituteLookupAuditInfo(this, messageType, ref args, noAuditDetailList, auditProperties, enableFieldAudit, enableNoDetailAudit, reserved);
            return base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties, enableFieldAudit, enableNoDetailAudit, reserved);
        }

        /// <summary>
        /// String returned to client when only an ObjectKey is available; used to identify
        /// the object, but does not have much meaning to users.
        /// </summary>
        /// <returns>String identifier</returns>
        public override string ToString()
        {
            // Returns Name, which is empty until Validate generates or sets it.
            return (Name);
        }

        #endregion


        /// <summary>
        /// Counts personnel whose CheckedInVisitID points at this visit, not visitor pairs; a
        /// missing collection counts as 0. Delete, Validate and the clearance sync rely on it.
        /// </summary>
        public int CountCheckedInVisitors()
        {
            int count = 0;

            string criteria = "CheckedInVisitID = ?";
            object[] values = new object[] { ObjectID };

            DataServiceCollection container =
                ClientServerConnection.Instance.FindCollection(typeof (Personnel), criteria, values, null, CollectionOptions.Static) as
                    DataServiceCollection;
            if (container != null)
            {
                count = container.Count();
            }

            return count;
        }

        /// <summary>
        /// Creates a new visit host pair object after the visit object has been saved to the database.
        /// </summary>
        /// <param name="personnelId">Personnel ObjectID.</param>
        /// <returns>An IVisitHostPair object.</returns>
        public IVisitHostPair NewVisitHost(int personnelId)
        {
            // A new pair is always created first. If Container already holds pairs for that
            // person, each is unmarked for deletion and the new pair is returned without being
            // added; otherwise the new pair is appended and returned.
            try
            {
                VisitHostPair hostPair = (VisitHostPair)ClientServerConnection.Instance.CreateObject(typeof(VisitHostPair));

                hostPair.PersonnelID = personnelId;

                // See if we previously deleted this host, and need to resurrect it
                bool found = false;

                foreach (object obj in Container)
                {
                    if (obj is VisitHostPair)
                    {
                        VisitHostPair vhp = (VisitHostPair)obj;

                        if (vhp.PersonnelID == hostPair.PersonnelID)
                        {
                            vhp.MarkForDeletion = false;

                            found = true;
                        }
                    }
                }

                // OK to add it!
                if (!found)
                {
                    Container.Add(hostPair);
                }

                return hostPair;
            }
            catch (DataServiceException ex)
            {
                // pass the exception to the caller
                throw ex;
            }
        }

        private static ApplicationException CreateException(string msg, params object[] args)
        {
            // Formats with the current UI culture and adds EmailExceptionMarker, so the email
            // overloads report readable failures that callers can recognise.
            var exception = new ApplicationException(String.Format(CultureInfo.CurrentUICulture, msg, args));
            exception.Data.Add(EmailExceptionMarker, null);
            return exception;
        }

        public bool CheckInVisitorsAndNotify(params int [] visitorIDs)
        {
            // Matches visitor pairs by PersonnelID; pairs marked for deletion are included here
            // but dropped later by SendCheckInEmailNotification.
            var checkedInGuests = Container.OfType<VisitVisitorPair>()
                .Where(pair => visitorIDs.Contains(pair.PersonnelID))
                .ToArray();
            
            // No match, including an empty ID list, throws before anyone is checked in.
            if (checkedInGuests.Count() == 0)
            {
                throw new DataServiceException("Operation does not reference any valid visitor");
            }

            foreach (VisitVisitorPair visitorPair in checkedInGuests)
            {
                // Guests are checked in and journaled in turn; an exception from CheckIn stops the
                // loop with earlier guests already checked in, while journal failures are only
                // traced.
                visitorPair.CheckIn(this);
                CreateCheckInOutJournalLog(visitorPair, VisitorAction.VisitorCheckIn);
            }

            // Only the matched IDs are passed on, with checkInCompleted true to choose the
            // check-in wording.
            return SendCheckInEmailNotification(true, checkedInGuests.Select(pair => pair.PersonnelID).ToArray());
        }

        /// <summary>
        /// Notifies each host with Notify set about the given visitors. Returns false without
        /// sending when there are no matching active visitors or no notifying hosts; otherwise it
        /// returns true, because each send's ServerResult is not inspected. Missing email settings
        /// throw.
        /// </summary>
        public bool SendCheckInEmailNotification(bool checkInCompleted, params int[] visitorIDs)
        {
            // get visitors
            VisitVisitorPair[] visitor = Container.OfType<VisitVisitorPair>()
                .Where(pair => !pair.MarkForDeletion && visitorIDs.Contains(pair.PersonnelID))
                .ToArray();
            VisitHostPair[] host = Container.OfType<VisitHostPair>()
                .Where(pair => !pair.MarkForDeletion && pair.Notify)
                .ToArray();

            var retVal = visitor.Count() > 0 && host.Count() > 0; //Return correct or not

            if (retVal)
            {
                //we've to create a set of embeded objects for each host
                var listembededObjectInfo = new List<EmbeddedObjectInfo>[host.Count()];
                // One list per host, in the host array's order, gets a fresh Bitmap of each
                // visitor's portrait thumbnail titled with the last name and 200 as the size
                // argument; visitors without a thumbnail add nothing, so a list can be empty.
                for (int i = 0; i < host.Count(); ++i)
                {
                    listembededObjectInfo[i] = new List<EmbeddedObjectInfo>();

                    foreach (VisitVisitorPair v in visitor)
                    {
                        if (v.PersonnelObj.PrimaryPortraitThumbnailImage != null)
                        {
                            // create an image stream from the byte array
                            var imageFromByte = new MemoryStream(v.PersonnelObj.PrimaryPortraitThumbnailImage);
                            var imageToAdd = new Bitmap(imageFromByte);
                            // set the title to the last name of the person
                            string personnelName = v.PersonnelObj.LastName;

                            if (imageFromByte != null)
                            {
                                // asign the embeded images that are used to send the emails
                                listembededObjectInfo[i].Add(new EmbeddedImageInfo(imageToAdd, personnelName, 200));
                            }
                        }
                    }
                }

                //List all visitor names
                var sb = new StringBuilder();
                //retrieve visitors for display names
                InStatementInfo inStatement = new InStatementInfo(typeof(Personnel).FullName, "ObjectID",
                    visitor.Select(pair => (object)pair.PersonnelID).ToArray());

                // Names come from one IN query over the visitors' IDs asking only for ID and
                // names, and are joined in the order the rows come back.
                CollectionCriteria visitCriteria = new CollectionCriteria(typeof(Personnel).FullName, null, null);
                visitCriteria.InStatementInfo = inStatement;
                visitCriteria.Properties = new string[] { "ObjectID", "LastName", "FirstName" };

                using (var dataCollection = ClientServerConnection.Instance.FindCollection(visitCriteria) as DataServiceCollection)
                {
                    if (dataCollection != null)
                    {
                        // The delimiter starts empty so the list reads A, B, C with no leading
                        // comma.
                        string delimiter = "";
                        foreach (DataRow row in dataCollection.DataTable.Rows)
                        {
                            if (row != null)
                            {
                                var visitorProperName = string.Format(Properties.Resources.PersonnelProperNameFormat,
                                    (string)row["FirstName"], (string)row["LastName"]);
                                sb.Append(delimiter).Append(visitorProperName);
                                delimiter = ", ";
                            }
                        }
                    }
                }

                //Create email
                var title = checkInCompleted ? Properties.Resources.VisitHostCheckInNotificationTitleOne : Properties.Resources.VisitHostArriveNotificationTitleOne;
                var body = checkInCompleted ? Properties.Resources.VisitHostCheckInNotificationBodyOne : Properties.Resources.VisitHostArriveNotificationBodyOne;
                // Plural title and body are chosen when more than one visitor is included.
                if (visitor.Count() > 1)
                {
                    title = checkInCompleted ? Properties.Resources.VisitHostCheckInNotificationTitleMany : Properties.Resources.VisitHostArriveNotificationTitleMany;
                    body = checkInCompleted ? Properties.Resources.VisitHostCheckInNotificationBodyMany : Properties.Resources.VisitHostArriveNotificationBodyMany;
                }

                //add the host instruction if there is any
                if (!string.IsNullOrEmpty(HostInstructions))
                {
                    var hostinstruction = Environment.NewLine + Properties.Resources.VistHostInstructions + Environment.NewLine;
                    // Braces are doubled because body is later used as a String.Format pattern; an
                    // instruction of {x} becomes {{x}} and formats back to {x}.
                    hostinstruction += HostInstructions.Replace("{", "{{").Replace("}", "}}");

                    body += hostinstruction;
                }

                //create the email if the mail server was set correctly
                //retrieve the email objects
                Type emailSettings = TypeManager.Instance["LanneDex.CrossFire.Common.Objects.Email"];
                DataServiceCollection emailObjects = ClientServerConnection.Instance.FindCollection(emailSettings, null, null, null,
                    CollectionOptions.Static | CollectionOptions.NoValidate) as DataServiceCollection;

                // Missing email settings throw a marked ApplicationException to the caller, unlike
                // send failures.
                if (emailObjects == null || emailObjects.Count == 0)
                {
                    ApplicationException ex = new ApplicationException(
                        String.Format(CultureInfo.CurrentUICulture, Properties.Resources.EmailInformationNotConfigured));
                    ex.Data.Add("EmailException", null);
                    Trace.WriteLineIf(_traceSwitch.TraceError, ex.Message);
                    throw ex;
                }

                //we only need the first entry as the system enforces there only be one per partitionID.
                IEmail emailItem = emailObjects[0] as IEmail;
                // Only the first email row is used; if it isn't an IEmail the method returns false
                // without sending.
                if (emailItem == null)
                {
                    return false;
                }

                // An empty SMTP server or sender counts as unconfigured as well.
                if (String.IsNullOrEmpty(emailItem.SMTPServer) ||
                    String.IsNullOrEmpty(emailItem.Sender))
                {
                    ApplicationException ex = new ApplicationException(
                        String.Format(CultureInfo.CurrentUICulture, Properties.Resources.EmailInformationNotConfigured));
                    ex.Data.Add("EmailException", null);
                    Trace.WriteLineIf(_traceSwitch.TraceError, ex.Message);
                    throw ex;
                }

                //Send email to host.
                int ind = 0;
                // TrimEnd removes trailing whitespace only.
                string guestNames = sb.ToString().TrimEnd();
                foreach (VisitHostPair hostPair in host)
                {
                    // Body placeholders: {0} the host's proper name, {1} the visit name, {2} the
                    // guest list.
                    var messageBody = String.Format(body, hostPair.PersonnelObj.ProperName, Name,
                        guestNames);

                    // now that the email has been created we can send it
                    using (var msgInfo = EmailMessageFactory.Instance.CreateMessage((int)CommunicationEndPoint.CrossFire))
                    {
                        msgInfo.From = emailItem.Sender;
                        msgInfo.To = hostPair.PersonnelObj.EmailAddress;
                        msgInfo.Subject = title;
                        msgInfo.Body = messageBody;
                        msgInfo.ToGroupKeys = null;
                        msgInfo.CCGroupKeys = null;
                        msgInfo.BCCGroupKeys = null;
                        msgInfo.DocumentKeys = null;
                        msgInfo.Attachments = null;
                        // ind advances with each host, so each message gets the image list built
                        // at the same index; an empty list leaves EmbeddedObjects unset.
                        if (listembededObjectInfo[ind].Count > 0)
                        {
                            msgInfo.EmbeddedObjects = listembededObjectInfo[ind].ToArray();
                        }
                        ++ind;

                        // The send's ServerResult is discarded, so one host's failure does not
                        // stop the others.
                        SendCheckInEmailNotification(msgInfo, hostPair.PersonnelObj.Name);
                    }
                }
            }

            return retVal;
        }

        /// <summary>
        /// Sends one prepared message through the email service. Every exception, including the
        /// marked ones built here for a missing address, a FormatException or an SmtpException, is
        /// returned inside a ServerResult, so callers must check its Exception; other service
        /// errors come back as reported.
        /// </summary>
        public ServerResult SendCheckInEmailNotification(EmailMessageInfo msgInfo, string hostProperName)
        {
            ServerResult ret;
            try
            {
                if ((string.IsNullOrWhiteSpace(msgInfo.To)))
                {
                    throw CreateException(Properties.Resources.EmailNotificationNoEmailAddress, hostProperName);
                }

                // Arguments are the message, two nulls and the normal priority, passed
                // positionally to the service's SendEmail.
                ret = ClientServerConnection.Instance.ServiceRequest(typeof(IEmailService).FullName, "SendEmail",
                    new object[]
                {
                    msgInfo, null, null, (int)EmailMessagePriority.Normal
                });
                if (ret.Exception != null)
                {
                    if (ret.Exception is FormatException)
                    {
                        throw CreateException(Properties.Resources.EmailNotificiationAddressError, hostProperName, ret.Exception.Message);
                    }
                    else if (ret.Exception is System.Net.Mail.SmtpException)
                    {
                        throw CreateException(Properties.Resources.EmailNotificationBlocked, hostProperName, ret.Exception.Message);
                    }
                }
                return ret;
            }
            catch (Exception ex)
            {
                ret = new ServerResult(ex);
                return ret;
            }
        }

        /// <summary>
        /// Same error handling as the message overload, but the service call is assembled from a
        /// separate address, title and body.
        /// </summary>
        public ServerResult SendCheckInEmailNotification(string visitorsWhoCheckedIn, string body, string title,
            string hostEmailAddress, string hostProperName)
        {
            ServerResult ret;
            try
            {

                if ((string.IsNullOrWhiteSpace(hostEmailAddress)))
                {
                    throw CreateException(Properties.Resources.EmailNotificationNoEmailAddress, hostProperName);
                }

                // Address, title and body fill the second to fourth of thirteen positional
                // arguments, with true in the tenth.
                ret = ClientServerConnection.Instance.ServiceRequest(typeof(IEmailService).FullName, "SendEmail",
                    new object[]
                {
                    null, hostEmailAddress, title, body, null, null, null, null, null, true, null, null, null
                });
                if (ret.Exception != null)
                {
                    if (ret.Exception is FormatException)
                    {
                        throw CreateException(Properties.Resources.EmailNotificiationAddressError, hostProperName, ret.Exception.Message);
                    }
                    else if (ret.Exception is System.Net.Mail.SmtpException)
                    {
                        throw CreateException(Properties.Resources.EmailNotificationBlocked, hostProperName, ret.Exception.Message);
                    }
                }

                return ret;
            }
            catch (Exception ex)
            {
                ret = new ServerResult(ex);
                return ret;
            }
        }

        /// <summary>
        /// Creates a new visit visitor pair object after the visit object has been saved to the database.
        /// </summary>
        /// <param name="personnelId">Personnel ObjectID.</param>
        /// <returns>An IVisitVisitorPair object.</returns>
        public IVisitVisitorPair NewVisitVisitor(int personnelId)
        {
            // Same unmark-or-add rule as NewVisitHost, matched on PersonnelID.
            try
            {
                VisitVisitorPair visitorPair = (VisitVisitorPair)ClientServerConnection.Instance.CreateObject(typeof(VisitVisitorPair));

                visitorPair.PersonnelID = personnelId;

                // See if we previously deleted this visitor, and need to resurrect it
                bool found = false;

                foreach (object obj in Container)
                {
                    if (obj is VisitVisitorPair)
                    {
                        VisitVisitorPair vvp = (VisitVisitorPair)obj;

                        if (vvp.PersonnelID == visitorPair.PersonnelID)
                        {
                            vvp.MarkForDeletion = false;

                            found = true;
                        }
                    }
                }

                // OK to add it!
                if (!found)
                {
                    Container.Add(visitorPair);
                }

                return visitorPair;
            }
            catch (DataServiceException ex)
            {
                // pass the exception to the caller
                throw ex;
            }
        }

        private void ValidateStartEnd()
        {
            // Templates skip the date rules. Otherwise neither end may equal either minimum-date
            // sentinel, compared in UTC.
            if (!Template)
            {
                if ((VisitStart.ToUniversalTime().Equals(PlatformValues.MicrosoftMinDate.ToUniversalTime())) ||
                    (VisitStart.ToUniversalTime().Equals(PlatformValues.MinDate.ToUniversalTime())) ||
                    (VisitEnd.ToUniversalTime().Equals(PlatformValues.MicrosoftMinDate.ToUniversalTime())) ||
                    (VisitEnd.ToUniversalTime().Equals(PlatformValues.MinDate.ToUniversalTime())))
                {
                    var e = new DataServiceException("VisitStartAndEndMustBeSet", typeof(Visit));
                    e.ReasonCode = DataServiceLayerExceptionCode.ValidationProcessFailed;

                    throw e;
                }

                // Equal start and end pass; 10:00 to 10:00 is accepted, 10:30 to 10:00 is not.
                if (VisitStart > VisitEnd)
                {
                    var e = new DataServiceException("VisitEndEarlyThanStart", typeof(Visit));
                    e.ReasonCode = DataServiceLayerExceptionCode.ValidationProcessFailed;

                    throw e;
                }
            }
        }

        private void ValidateInstructions()
        {
            // Matches the 32767 column size declared on Instructions.
            if (Instructions.Length > 32767)
            {
                var e = new DataServiceException("InvalidVisitInstructionLimit", typeof(Visit));

                e.ReasonCode = DataServiceLayerExceptionCode.ValidationProcessFailed;

                throw e;
            }
        }

        private void ValidateHostInstructions()
        {
            // Same limit for host instructions.
            if (HostInstructions.Length > 32767)
            {
                var e = new DataServiceException("InvalidHostInstructionLimit", typeof(Visit));

                e.ReasonCode = DataServiceLayerExceptionCode.ValidationProcessFailed;

                throw e;
            }
        }

        private void ValidateCreatedByFields()
        {
            // Always throws; Validate reaches it only when CreatedByType or CreatedByID changed on
            // a saved visit.
            var e = new DataServiceException("InvalidVisitCreatedByChange", typeof(Visit));

            e.ReasonCode = DataServiceLayerExceptionCode.ValidationProcessFailed;

            throw e;
        }

        private void ValidateName()
        {
            // Runs after the auto-name step in Validate, so it fails only when no name was set or
            // generation returned an empty string.
            if (string.IsNullOrEmpty(Name))
            {
                var e = new DataServiceException("NoVisitName", typeof(Visit));

                e.ReasonCode = DataServiceLayerExceptionCode.ValidationProcessFailed;

                throw e;
            }
        }

        private void LoadVisitContainer()
        {
            // When loaded here, Container holds hosts before visitors, clearances and documents;
            // EmailCalendarAppointment takes the first host it meets as organizer.
            LoadHostPairs();
            LoadVisitorPairs();
            LoadClearancePairs();
            LoadDocuments();
        }

        private void LoadDocuments()
        {
            if (!_isDocumentsLoaded)
            {
                object[] scope = new object[] { ObjectID };
                // Documents link to the visit through EventID, as the ChildCollection declaration
                // does.
                using (IDataServiceCollection coll = ClientServerConnection.Instance.FindCollection(typeof(VisitDocument), "EventID = ?", scope) as IDataServiceCollection)
                {
                    if (coll != null)
                    {
                        Container.AddRange(coll.ToArray());
                    }
                }
                // The flag is set even when the query returns nothing, so an empty result is not
                // queried again.
                _isDocumentsLoaded = true;
            }
        }

        private void LoadClearancePairs()
        {
            if (!_isClearancePairsLoaded)
            {
                object[] scopeClearance = new object[] { ObjectID };
                using (var coll = ClientServerConnection.Instance.FindCollection(typeof(VisitClearancePair), "VisitID = ?", scopeClearance) as IDataServiceCollection)
                {
                    if (coll != null)
                    {
                        foreach (VisitClearancePair cpair in coll)
                        {
                            Container.Add(cpair);
                        }
                    }
                }

                _isClearancePairsLoaded = true;
            }
        }

        private void LoadVisitorPairs()
        {
            if (!_isVisitorPairsLoaded)
            {
                object[] scopeVisitor = new object[] { ObjectID };
                // Rows are appended to whatever Container already holds; the flag, not a duplicate
                // check, keeps them from being added twice.
                using (var coll = ClientServerConnection.Instance.FindCollection(typeof(VisitVisitorPair), "VisitID = ?", scopeVisitor) as IDataServiceCollection)
                {
                    if (coll != null)
                    {
                        foreach (VisitVisitorPair cpair in coll)
                        {
                            Container.Add(cpair);
                        }
                    }
                }

                _isVisitorPairsLoaded = true;
            }
        }

        private void LoadHostPairs()
        {
            if (!_isHostPairsLoaded)
            {
                object[] scopeHost = new object[] { ObjectID };
                using (var coll = ClientServerConnection.Instance.FindCollection(typeof(VisitHostPair), "VisitID = ?", scopeHost) as IDataServiceCollection)
                {
                    if (coll != null)
                    {
                        foreach (VisitHostPair cpair in coll)
                        {
                            Container.Add(cpair);
                        }
                    }
                }

                _isHostPairsLoaded = true;
            }
        }

        /// <summary>
        /// Each Get method loads its kind on first use and then filters Container by interface, so
        /// entries marked for deletion and unsaved new ones are included.
        /// </summary>
        public IEnumerable<IVisitHostPair> GetHostPairs()
        {
            LoadHostPairs();

            return Container.OfType<IVisitHostPair>();
        }

        public IEnumerable<IVisitVisitorPair> GetVisitorPairs()
        {
            LoadVisitorPairs();

            return Container.OfType<IVisitVisitorPair>();
        }

        public IEnumerable<IVisitClearancePair> GetClearancePairs()
        {
            LoadClearancePairs();

            return Container.OfType<IVisitClearancePair>();
        }
        public IEnumerable<IDocumentOwnerPair> GetDocuments()
        {
            LoadDocuments();

            return Container.OfType<IDocumentOwnerPair>();
        }

        /// <summary>
        /// Creates a new visit clearance pair object after the visit object has been saved to the database.
        /// </summary>
        /// <param name="clearanceId">Clearance ObjectID.</param>
        /// <returns>An IVisitClearancePair object.</returns>
        public IVisitClearancePair NewVisitClearance(int clearanceId)
        {
            // Same unmark-or-add rule as NewVisitHost, matched on ClearanceID.
            try
            {
                VisitClearancePair clearancePair = (VisitClearancePair)ClientServerConnection.Instance.CreateObject(typeof(VisitClearancePair));
                clearancePair.ClearanceID = clearanceId;

                // See if we previously deleted this clearance, and need to resurrect it
                bool found = false;

                foreach (object obj in Container)
                {
                    if (obj is VisitClearancePair)
                    {
                        VisitClearancePair clp = (VisitClearancePair)obj;

                        if (clp.ClearanceID == clearancePair.ClearanceID)
                        {
                            clp.MarkForDeletion = false;

                            found = true;
                        }
                    }
                }

                // OK to add it!
                if (!found)
                {
                    Container.Add(clearancePair);
                }

                return clearancePair;
            }
            catch (DataServiceException ex)
            {
                // pass the exception to the caller
                throw ex;
            }
        }

        /// <summary>
        /// True when the ID is in the global partition list.
        /// </summary>
        public static bool IsGlobal(int partitionID)
        {
            if (CoreAppServerPartitions.GlobalPartitions.Contains(partitionID))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// A site with EmailQRCode set makes EmailVisit send one message per visitor with a QR
        /// code; a site that can't be found gives false.
        /// </summary>
        private bool IsEmailQRCodeRequired()
        {
            if (VisitSiteKey == null)
                return false;

            var visitSite = ClientServerConnection.Instance.FindObject(VisitSiteKey, false) as IVisitSite;
            if (visitSite == null)
                return false;

            return visitSite.EmailQRCode;
        }

        /// <summary>
        /// Builds a prefix, an underscore, the visit start as yyyy-MM-dd-HH:mm and a suffix of the
        /// current minute, second and ten-thousandths, so the date part is always 26 characters.
        /// currentOperator must not be null, since its Name is read before the try; any exception
        /// inside the try returns an empty string.
        /// </summary>
        public string CreateAutoGeneratedName(IOperator currentOperator)
        {
            string autogeneratedName = String.Empty;
            DateTime nowTime = DateTime.Now.ToLocalTime();
            // True when the current Name already contains the operator's name, e.g. a Name
            // starting op1_ for operator op1.
            bool containsCustomNamePortion = Name.IndexOf(currentOperator.Name) != -1;

            try
            {
                VisitVisitorPair visitorPairForDeletion = Container
                                .OfType<VisitVisitorPair>()
                                .FirstOrDefault(vp => vp.MarkForDeletion);

                // If the name contains the operator's name and some visitor pair is being removed,
                // that visitor's name is used in place of the operator's.
                string clientOperator = containsCustomNamePortion && visitorPairForDeletion != null ?
                            visitorPairForDeletion.VisitorPersonnelName : currentOperator.Name;

                // An unset start falls back to the current time.
                DateTime visitDate = !VisitStart.Equals(PlatformValues.MinDate) ? VisitStart : DateTime.Now;
                string date = visitDate.ToLocalTime().ToString("yyyy-MM-dd-HH:mm") +
                              nowTime.ToString("_mmss.ffff");

                autogeneratedName = clientOperator + "_" + date;
                // For a name with an underscore: if it holds the operator's name the prefix is
                // rebuilt, else the text before the first underscore is kept, e.g. Lobby_ followed
                // by the old date becomes Lobby_ followed by the new date.
                if ((Name.Length > 0) && (Name.Contains("_")))
                {
                    autogeneratedName = containsCustomNamePortion ? clientOperator + "_" + date : Name.Substring(0, Name.IndexOf('_')) + "_" + date;
                }

                // Experiment #1:  Impose a limit of 100 characters for the name of the visit.  The length is not arbitrary, it is a product of clients name 
                // field length and the date lengths I am adding, I cannot add more to the date so we need to either trunkate the operator name or the custom
                // name at this point.
                if (autogeneratedName.Length > 100)
                {
                    // Experiment #2:  Trunkate so that operator name is 65.  This way custom value will still be visible.                    
                   autogeneratedName = clientOperator.Substring(0, 65);
                   // 65 + 1 + 26 = 92 characters, under the 100-character Name column; the check
                   // below is a final guard.
                   autogeneratedName = autogeneratedName + "_" + date;
                   if (autogeneratedName.Length > 100)
                    {
                        autogeneratedName = autogeneratedName.Substring(0, 100); // Trunkate at 100 character limit.
                    }
                }

                return autogeneratedName;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Sends the visit invitation. After checking the email settings it gathers the site's and
        /// visit's document keys, builds the body from Instructions and URL links, and addresses
        /// hosts as CC and visitors as BCC. Without QR codes one message with an ICS attachment
        /// goes out; with them each visitor gets a separate message. Returns false when the
        /// settings row isn't an IEmail or a send fails.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage",
            "CA2202:DoNotDisposeObjectsMultipleTimes",
            MessageId ="LanneDex.NextGen.Common.SecurityObjects.SendIndividualEmailsToVisitors(LanneDex.CrossFire.Common.Interfaces.EmailMessageInfo,System.String,System.Boolean)")]
        public bool EmailVisit()
        {
            //retrieve the email objects
            Type emailSettings = TypeManager.Instance["LanneDex.CrossFire.Common.Objects.Email"];
            DataServiceCollection emailObjects = ClientServerConnection.Instance.FindCollection(emailSettings, null, null, null,
                CollectionOptions.Static | CollectionOptions.NoValidate) as DataServiceCollection;

            if (emailObjects == null || emailObjects.Count == 0)
            {
                ApplicationException ex = new ApplicationException(
                    String.Format(CultureInfo.CurrentUICulture, Properties.Resources.EmailInformationNotConfigured));
                ex.Data.Add("EmailException", null);
                Trace.WriteLineIf(_traceSwitch.TraceError, ex.Message);
                throw ex;
            }

            //we only need the first entry as the system enforces there only be one per partitionID.
            IEmail emailItem = emailObjects[0] as IEmail;

            if (emailItem == null)
            {
                return false;
            }

            if (String.IsNullOrEmpty(emailItem.SMTPServer) ||
                String.IsNullOrEmpty(emailItem.Sender))
            {
                ApplicationException ex = new ApplicationException(
                    String.Format(CultureInfo.CurrentUICulture, Properties.Resources.EmailInformationNotConfigured));
                ex.Data.Add("EmailException", null);
                Trace.WriteLineIf(_traceSwitch.TraceError, ex.Message);
                throw ex;
            }

            // Keys are collected in order from the site's document pairs, the site's stored
            // documents and the visit's own documents.
            List<ObjectKey> visitSiteDocumentKeys = new List<ObjectKey>();
            if (VisitSiteKey != null)
            {
                // Get the visit site associated with this visit
                IVisitSite visitSite = ClientServerConnection.Instance.FindObject(VisitSiteKey, true) as IVisitSite;

                //get document keys from visitsite
                if (visitSite != null)
                {
                    visitSiteDocumentKeys = visitSite.Container.Cast<DataServiceObject>().Where(dp => dp.GetType().Equals(typeof(VisitSiteDocumentPair))).Select(dp => ((VisitSiteDocumentPair)dp).DocumentKey).ToList();
                }

                // This is here then the email documents container will only by the docs in the visit site.
                using (var visitSiteDocuments = ClientServerConnection.Instance.FindCollection(typeof(DocumentBase), "ClassType='" +
                        typeof(VisitSiteDocument) + "' AND EventId=?", new object[] { VisitSiteID }, new string[] { "ObjectID" }
                        ) as DataServiceCollection)
                {
                    // The ClassType filter is built by concatenating the type name into the
                    // criteria text, and EventId is bound to VisitSiteID.
                    if (visitSiteDocuments != null && visitSiteDocuments.Count > 0)
                    {
                        foreach (DataRow visitSiteDoc in visitSiteDocuments.DataTable.Rows)
                        {
                            visitSiteDocumentKeys.Add(new ObjectKey(typeof(VisitSiteDocument), (int)visitSiteDoc["ObjectID"]));
                        }
                    }
                }
            }

            // Get the visit documents assocaited with Visit
            using (var visitDocuments = ClientServerConnection.Instance.FindCollection(typeof(DocumentBase), "ClassType='" +
                    typeof(VisitDocument) + "' AND EventId=?", new object[] { ObjectID }, new string[] { "ObjectID" }
                    ) as DataServiceCollection)
            {
                if (visitDocuments != null && visitDocuments.Count > 0)
                {
                    foreach (DataRow visitDoc in visitDocuments.DataTable.Rows)
                    {
                        visitSiteDocumentKeys.Add(new ObjectKey(typeof(VisitDocument), (int)visitDoc["ObjectID"]));
                    }
                }
            }

            string documentBodyString = string.Empty;
            // URL-type documents add link lines after the instructions; the same keys also go into
            // DocumentKeys and the calendar file.
            if (visitSiteDocumentKeys.Count > 0)
            {
                documentBodyString = Instructions + (AddMessageBodyLinksForURLs(visitSiteDocumentKeys));
            }
            else
            {
                documentBodyString = Instructions;
            }

            // add current instructions
            StringBuilder sb= new StringBuilder(documentBodyString);
            // Three line breaks follow the body text.
            sb.AppendLine("");
            sb.AppendLine("");
            sb.AppendLine();
            documentBodyString = sb.ToString();
            // Hosts become CC and visitors BCC by personnel key; the exact-type test skips
            // subclasses, and pairs marked for deletion are not filtered out.
            var ccGroupKeys = Container.OfType<VisitHostPair>().Where(vhp => vhp.GetType().Equals(typeof(VisitHostPair))).Select(vhp => vhp.PersonnelKey).ToList();

            //CTT : 73709 : We need to include Visitors in the Email Recipient List
            //- Person and Device (with or without PII)
            var toGroupKeys = Container.OfType<VisitVisitorPair>().Where(vhp => vhp.GetType().Equals(typeof(VisitVisitorPair))).Select(vhp => vhp.PersonnelKey).ToList();

            //CTT : Also need to ensure we include Host and Visitors in the Email Notification List
            if (ccGroupKeys != null && !ccGroupKeys.Contains(this.CreatedByKey) && toGroupKeys != null && !toGroupKeys.Contains(this.CreatedByKey))
            {
                // The creator is added to BCC only when neither list already holds their key.
                toGroupKeys.Add(this.CreatedByKey);
            }

            var messageSubjectFormat = Properties.Resources.VisitNotificationSubj;
            // The subject carries the local start time in the current culture's default format and
            // the visit ID.
            var messageSubject = String.Format(messageSubjectFormat, VisitStart.ToLocalTime().ToString(),
                VisitID);
                
            bool includeQRcode = false, addIndividualEmails=false;
            if (IsEmailQRCodeRequired())
            {
                includeQRcode = true;
                addIndividualEmails = true;
            }

            using (var msgInfo = EmailMessageFactory.Instance.CreateMessage((int)CommunicationEndPoint.CrossFire))
            {
                msgInfo.From = emailItem.Sender;
                // To is the sender itself; the real recipients travel in the CC and BCC group
                // keys.
                msgInfo.To = emailItem.Sender;
                msgInfo.Subject = messageSubject;
                msgInfo.Body = documentBodyString;
                msgInfo.ToGroupKeys = null;
                msgInfo.CCGroupKeys = ccGroupKeys.ToArray();
                msgInfo.BCCGroupKeys = toGroupKeys.ToArray();
                msgInfo.DocumentKeys = visitSiteDocumentKeys.ToArray();
                msgInfo.EmbeddedObjects = null;
                msgInfo.Attachments = null;

                if (addIndividualEmails == false)
                {
                    String[] appointmentFiles = new string[1];
                    // A failed ICS build still sends the message, just without attachments.
                    if (!EmailCalendarAppointment(this, ref appointmentFiles[0], visitSiteDocumentKeys, documentBodyString, null))
                    {
                        appointmentFiles = null;
                        Trace.WriteLineIf(_traceSwitch.TraceError, "Unable to create the ICS file for the visit.");
                    }
                    msgInfo.Attachments = appointmentFiles;

                    if (!EmailUtility.Instance.SendEmail(msgInfo, new int?((int)EmailMessagePriority.Normal)))
                    {
                        return false;
                    }
                }
                else if (!SendIndividualEmailsToVisitors(msgInfo, documentBodyString, includeQRcode))
                {
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Sends one copy per active visitor with an email address, reusing the shared message but
        /// clearing BCC. Returns false when there were no BCC keys or at the first failed send,
        /// after earlier copies have already gone out; visitors without an address are skipped.
        /// </summary>
        private bool SendIndividualEmailsToVisitors(EmailMessageInfo msgInfo, string documentString, bool includeQRcode)
        {
            if (msgInfo.BCCGroupKeys == null || msgInfo.BCCGroupKeys.Count() < 1)
            {
                return false;
            }

            List<ObjectKey> ccGroupKeys = new List<ObjectKey>();
            ccGroupKeys = msgInfo.BCCGroupKeys.ToList();
            foreach (var child in Container)
            {
                if (child is VisitVisitorPair && !child.MarkForDeletion)
                {
                    VisitVisitorPair visitor = child as VisitVisitorPair;
                    if (visitor.PersonnelObj != null && !string.IsNullOrWhiteSpace(visitor.PersonnelObj.EmailAddress))
                    {
                        using (var individiualMessage = EmailMessageFactory.Instance.CreateMessage((int)CommunicationEndPoint.CrossFire))
                        {
                            individiualMessage.From = msgInfo.From;
                            individiualMessage.To = visitor.PersonnelObj.EmailAddress;
                            individiualMessage.Subject = msgInfo.Subject;
                            individiualMessage.Body = msgInfo.Body;
                            individiualMessage.ToGroupKeys = msgInfo.ToGroupKeys;
                            individiualMessage.CCGroupKeys = msgInfo.CCGroupKeys;
                            individiualMessage.BCCGroupKeys = null; //we don't need this list anymore
                            individiualMessage.DocumentKeys = msgInfo.DocumentKeys;                            
                            individiualMessage.EmbeddedObjects = msgInfo.EmbeddedObjects;
                            individiualMessage.Attachments = msgInfo.Attachments;

                            //initialize the set if the message doesnt have anything
                            var embedded = new List<EmbeddedObjectInfo>();
                            if (individiualMessage.EmbeddedObjects != null &&
                                individiualMessage.EmbeddedObjects.Count() > 0)
                            {
                                embedded = individiualMessage.EmbeddedObjects.ToList();
                            }
                            //embed the save the entire set based on what was recieved as well as new images, unless its already there.
                            Bitmap qrCodeBmp = null;
                            if (includeQRcode)
                            {
                                // The QR payload is JSON with the class name, the visit GUID and
                                // the person's GUID, matching the fields of VisitQRCode; doubled
                                // braces in the format string produce literal braces.
                                qrCodeBmp = QRCoderService.GenerateQRCode(
                                    string.Format("{{\"ClassType\":\"{0}\", \"GUID\":\"{1}\", \"PersonnelGUID\":\"{2}\"}}",
                                                typeof(Visit).FullName,
                                                this.GUID.ToString(),
                                                visitor.PersonnelObj.GUID.ToString())
                                );
                                if (qrCodeBmp != null)
                                {
                                    // Added after any embedded objects copied from the shared
                                    // message, with 150 as the size argument.
                                    embedded.Add(new EmbeddedImageInfo(qrCodeBmp, "QRCode", 150));
                                    individiualMessage.EmbeddedObjects = embedded.ToArray();
                                }
                            }

                            String[] appointmentFiles = new string[1];
                            // DocumentKeys must not be null here; EmailVisit always sets it to an
                            // array. This visitor's calendar file also carries the QR image.
                            if (!EmailCalendarAppointment(this, ref appointmentFiles[0], individiualMessage.DocumentKeys.ToList(), documentString, qrCodeBmp))
                            {
                                appointmentFiles = null;
                                Trace.WriteLineIf(_traceSwitch.TraceError, "Unable to create the ICS file for the visit.");
                            }

                            individiualMessage.Attachments = appointmentFiles;

                            //send redundant emails for PII visitors
                            if (!EmailUtility.Instance.SendEmail(individiualMessage, new int?((int)EmailMessagePriority.Normal)))
                            {
                                return false;
                            }
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Returns one formatted link line per URL-type document among the keys, each preceded by
        /// two newlines, or an empty string when none match.
        /// </summary>
        string AddMessageBodyLinksForURLs(List<ObjectKey> documentKeys)
        {
            var retval = string.Empty;
            // The IN list uses each key's first value as the document ObjectID.
            InStatementInfo inStatement = new InStatementInfo(typeof(DocumentBase).ToString(),
                "ObjectID", documentKeys.Select(key => key.Values[0]).ToArray());

            CollectionCriteria documentCriteria = new CollectionCriteria(typeof(DocumentBase).ToString(), null, null);
            if (inStatement != null && documentCriteria != null)
            {
                documentCriteria.InStatementInfo = inStatement;
                documentCriteria.WhereClause = string.Format("DocumentType={0}", ((int)DocumentType.URL).ToString());
                documentCriteria.Properties = new string[] { "DocumentURL" };

                var dataCollection = ClientServerConnection.Instance.FindCollection(documentCriteria) as DataServiceCollection;
                foreach (DataRow row in dataCollection.DataTable.Rows)
                {
                    if (row != null && Instructions != null)
                    {
                        retval += "\n\n" + string.Format(Properties.Resources.VisitAdditionalURLLinks, row["DocumentURL"]);
                    }
                }
                dataCollection.Dispose();
            }
            return retval;
        }

        /// <summary>
        /// An ICS file (calendar) will be sent when a visit is emailed.
        /// </summary>
        /// <param name="visit">This will be the visit associated with the email.</param>
        /// <param name="appointmentFileName">This will be where the reservation is completly constructed,
        /// before being sent over email.</param>
        /// <param name="documentKeys">These are the document keys associaed with a visit site and/or visit.</param>
        /// <returns>If the information is properly sent return true.</returns>
        /// 
        bool EmailCalendarAppointment(Visit visit, ref string appointmentFileName, List<ObjectKey> documentKeys, string instructionsString, Bitmap qrCodeBmp)
        {
            // Builds a calendar with one event for the visit, writes it to a temp file and returns
            // that path through appointmentFileName. Returns false when building or writing the
            // file fails; a null visit throws.
            if (visit == null)
            {
                throw new ArgumentNullException("visit");
            }

            IICalendar iCal = new iCalendar();
            if (iCal == null)
            {
                Trace.WriteLineIf(_traceSwitch.TraceError, "iCal object is null");
                return false;
            }

            Event calEvent = iCal.Create<Event>();
            if (calEvent == null)
            {
                Trace.WriteLineIf(_traceSwitch.TraceError, "evt object is null");
                return false;
            }

            //feed in the staff date
            calEvent.Summary = Properties.Resources.VisitUpComingVisit;
            calEvent.Description = instructionsString;
            var tzi = iCal.AddLocalTimeZone();
            // The start is tagged with the local time-zone ID added to the calendar, and the
            // duration is end minus start, e.g. 10:15 to 11:15 gives one hour.
            calEvent.Start = new iCalDateTime(visit.VisitStart, tzi.ToString());
            calEvent.Duration = visit.VisitEnd - visit.VisitStart;
            // Location is the site name, or a resource text when no site is found.
            VisitSite visitSite = ClientServerConnection.Instance.FindObject(visit.VisitSiteKey, false) as VisitSite;
            if (visitSite != null)
            {
                calEvent.Location = visitSite.Name;
            }
            else
            {
                calEvent.Location = Properties.Resources.Visit;
            }

            // add the host
            int hostPersonnelID = 0;
            List<ObjectKey> personnelKeys = new List<ObjectKey>();
            // The first host pair in Container becomes organizer with a MAILTO address; its
            // PersonnelID is kept so that host isn't repeated among the attendees.
            foreach (var child in visit.Container)
            {
                if (child is VisitHostPair)
                {
                    VisitHostPair vhp = child as VisitHostPair;
                    if (vhp != null)
                    {
                        calEvent.Organizer = new Organizer()
                        {
                            CommonName = vhp.HostPersonnelName,
                            Value = new Uri("MAILTO:" + vhp.PersonnelObj.EmailAddress),
                            AssociatedObject = calEvent
                        };
                        hostPersonnelID = vhp.PersonnelID;
                        if (personnelKeys != null)
                        {
                            personnelKeys.Add(vhp.PersonnelKey);
                        }
                        break;
                    }
                }
            }

            List<IAttendee> attendees = new List<IAttendee>();
            // Each visitor and each other host becomes a required attendee; the organizer is
            // skipped by PersonnelID, so a second pair for the same person is skipped too.
            foreach (var child in visit.Container)
            {
                //create a list of the visitors to be added to the invitation as attendee                
                if (child is VisitVisitorPair)
                {
                    VisitVisitorPair visitor = child as VisitVisitorPair;
                    if (visitor != null)
                    {
                        IAttendee visitorAttendee = new Attendee("MAILTO:" + visitor.PersonnelObj.EmailAddress)
                        {
                            CommonName = visitor.VisitorPersonnelName,
                            //Role information is needed to ensure that the meeting is a required event and not a optional event
                            Role = "REQ-PARTICIPANT"
                        };
                        if (personnelKeys != null)
                        {
                            personnelKeys.Add(visitor.PersonnelKey);
                        }
                        if (visitorAttendee != null && attendees != null)
                        {
                            attendees.Add(visitorAttendee);
                        }
                    }
                }
                else if (child is VisitHostPair)
                {
                    VisitHostPair hostVisitor = child as VisitHostPair;
                    // add the guests to the guest list                
                    if (hostVisitor != null && hostVisitor.PersonnelID != hostPersonnelID)
                    {
                        IAttendee visitorAttendee = new Attendee("MAILTO:" + hostVisitor.PersonnelObj.EmailAddress)
                        {
                            CommonName = hostVisitor.HostPersonnelName,
                            //Role information is needed to ensure that the meeting is a required event and not a optional event
                            Role = "REQ-PARTICIPANT"
                        };
                        if (personnelKeys != null)
                        {
                            personnelKeys.Add(hostVisitor.PersonnelKey);
                        }
                        if (visitorAttendee != null && attendees != null)
                        {
                            attendees.Add(visitorAttendee);
                        }
                    }
                }
            }

            // only add the guests if there are any
            if (attendees != null && attendees.Count > 0)
            {
                // Attendees are set only when there is at least one.
                calEvent.Attendees = attendees;
            }

            // now that our data exists, check to see if we need to add attachments
            if (documentKeys != null && documentKeys.Count() > 0)
            {
                // Two queries: file-type documents give names and IDs, then their contents give
                // the blobs.
                List<string> calDocuments = new List<string>(documentKeys.Count());
                List<object> documentObjectId = new List<object>(documentKeys.Count());
                List<byte[]> calDocumentBlobs = new List<byte[]>(documentKeys.Count());

                InStatementInfo inStatement = new InStatementInfo(typeof(DocumentBase).ToString(), "ObjectID",
                    documentKeys.Select(key => key.Values[0]).ToArray());
                CollectionCriteria documentCriteria = new CollectionCriteria(typeof(DocumentBase).ToString(), null, null);
                if (inStatement != null && documentCriteria != null)
                {
                    documentCriteria.InStatementInfo = inStatement;
                    documentCriteria.WhereClause = string.Format("DocumentType={0}", ((int)DocumentType.File).ToString());
                    documentCriteria.Properties = new string[] { "ObjectID", "DocumentFile" };
                }

                var dataCollection = ClientServerConnection.Instance.FindCollection(documentCriteria) as DataServiceCollection;
                foreach (DataRow row in dataCollection.DataTable.Rows)
                {
                    if (row != null && calDocuments != null && documentObjectId != null)
                    {
                        calDocuments.Add((string)row["DocumentFile"]);
                        documentObjectId.Add(row["ObjectID"]);
                    }
                }
                dataCollection.Dispose();

                inStatement = new InStatementInfo(typeof(DocumentContents).ToString(),
                    "DocumentID", documentObjectId.ToArray());
                documentCriteria = new CollectionCriteria(typeof(DocumentContents).ToString(), null, null);
                if (inStatement != null && documentCriteria != null)
                {
                    documentCriteria.InStatementInfo = inStatement;
                    documentCriteria.Properties = new string[] { "DocumentBlob" };
                }

                dataCollection = ClientServerConnection.Instance.FindCollection(documentCriteria) as DataServiceCollection;
                foreach (DataRow row in dataCollection.DataTable.Rows)
                {
                    if (row != null && calDocumentBlobs != null)
                    {
                        calDocumentBlobs.Add((byte[])row["DocumentBlob"]);
                    }
                }
                dataCollection.Dispose();

                //go through the files and embed them in the reservation response email
                if (calDocuments != null && calDocuments.Count() > 0)
                {
                    List<IAttachment> iCalAttachments = new List<IAttachment>(calDocuments.Count());
                    if (iCalAttachments != null)
                    {
                        // Names and blobs are paired by position, so each content row must come
                        // back in the same order as its name row.
                        for (int i = 0; i < calDocuments.Count(); i++)
                        {
                            Attachment att = new Attachment(calDocumentBlobs[i]);
                            att.Parameters.Add(new CalendarParameter("X-FILENAME", calDocuments[i]));
                            iCalAttachments.Add(att);
                        }
                    }

                    //add the entire set of attachments once done
                    calEvent.Attachments = iCalAttachments;
                }
            }

            // if qrCodeBmp is not null add it to the attachments
            if (qrCodeBmp != null)
            {
                // add the image to the file as an attachment
                System.IO.MemoryStream memStream = new System.IO.MemoryStream();
                // The image is saved as JPEG; the Base64 encode and decode return the same bytes.
                qrCodeBmp.Save(memStream, ImageFormat.Jpeg);
                Byte[] imageBytes = memStream.ToArray();
                string base64 = Convert.ToBase64String(imageBytes);
                imageBytes = Convert.FromBase64String(base64);

                Attachment att = new Attachment(imageBytes);
                att.FormatType = "image/jpg";
                att.Parameters.Add(new CalendarParameter("X-FILENAME", "QRCode.jpg"));
                calEvent.Attachments.Add(att);
            }

            // now that the iCal is constructed we just need to save it to file and email it.
            appointmentFileName = string.Empty;
            try
            {
                var serializer = new iCalendarSerializer();

                // Save the file
                string path = Utilities.CreateTempFolder();
                // The file name comes from a resource and is placed in a fresh temp folder.
                appointmentFileName = Properties.Resources.VisitCalendarReminderName;
                appointmentFileName = Path.Combine(path, appointmentFileName);

                serializer.Serialize(iCal, appointmentFileName);

                // At Info level the written file is echoed to the trace output.
                if (_traceSwitch.TraceInfo)
                {
                    string fileContents = string.Empty;
                    using (TextReader tr = File.OpenText(appointmentFileName))
                    {
                        fileContents = tr.ReadToEnd();
                    }
                    Trace.WriteLine(fileContents);
                }
            }
            catch (Exception ex)
            {
                // Any failure while serializing or reading back returns false; callers then send
                // without the calendar file.
                Trace.WriteLineIf(_traceSwitch.TraceError, ex.Message);
                return false;
            }

            return true;
        }

        public class VisitQRCode
        {
            /// <summary>
            /// Fields match the keys of the JSON payload encoded in each visitor's QR code.
            /// </summary>
            public string ClassType;
            public Guid GUID;
            public Guid PersonnelGUID;
        }

        public enum VisitorAction
        {
            /// <summary>
            /// Check-in and check-out (1 and 2) are journaled by Visit itself; 3 to 5 are cast to
            /// journal action codes in CreateCheckInOutJournalLog.
            /// </summary>
            VisitorCheckIn = 1,
            VisitorCheckOut = 2,
            VisitorCheckedInAtDoor = 3,
            VisitorCheckedOutAtDoor = 4,
            VisitorCheckInFailed = 5
        }
    }
}
