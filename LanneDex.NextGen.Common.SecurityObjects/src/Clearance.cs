/*
 * Defines a persistent clearance object. Its Container holds its clearance items (door, elevator,
 * floor or group entries paired with a schedule) and any loaded approval and review rule children,
 * and its scalar settings are stored through the base indexer. Saving runs Validate, which first
 * stops non-person operators from editing review fields. It then rejects duplicate items, rewrites
 * each modified item as a deletion plus a fresh copy with processing orders and a shared change
 * count, and checks elevators, review data, approval rules and expiring-per-person support.
 * Approval and review rules are loaded lazily into Container by owner GUID, and two serialized
 * flags record successful loads so later calls do not add the rules twice. Delete gathers
 * dependent records into Container, marked for deletion, before calling the base delete, and the
 * IReviewable members decide when review is due, create reviewer tasks, stamp the reviewer and
 * advance NextReviewDate along the review schedule.
 */
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Runtime.Serialization;
using LanneDex.CrossFire.Common.LogMessageFormats;
using Partition = LanneDex.CrossFire.Common.Objects.Partition;
using ClientInterfaceLayer = LanneDex.CrossFire.Common.ClientInterfaceLayer;

namespace LanneDex.NextGen.Common.SecurityObjects
{
    [ChildCollection("LanneDex.NextGen.Common.SecurityObjects.ClearanceItem", "ObjectID", "ClearanceID", 36, ChildOrder = 1)]
    [ChildCollection("LanneDex.NextGen.Common.SecurityObjects.ClearanceDoors", "ObjectID", "ClearanceID", ChildCollectionAccess.Read | ChildCollectionAccess.All, 37, ChildOrder = 2)]
    [ChildCollection("LanneDex.NextGen.Common.SecurityObjects.ClearanceApproverView", "ObjectID", "ClearanceID", ChildCollectionAccess.Read, 38,
        ChildOrder = 3)]
    [ChildCollection("LanneDex.NextGen.Common.SecurityObjects.ApprovalRule", "GUID", "OwnerGUID", ChildCollectionAccess.Read | ChildCollectionAccess.All, 39, ChildOrder = 4)]
    [DefaultSelectionColumns("Name,Description,PartitionKey")]
    [LookUpID(typeof(Partition), "PartitionKey", "PartitionID", "ObjectID", "Name")]
    [LookUpID(typeof(RecurringSchedule), "ReviewScheduleKey", "ReviewScheduleID", "ObjectID", "Name")]
    [LookUpID(typeof(Personnel), "LastReviewedByKey", "LastReviewedByID", "ObjectID", "Name")]
    [CLSCompliant(false)]
    [ConfigurableClass(LocalityType = ConfigurableClassLocalityType.LocalOnly)]
    [System.Runtime.InteropServices.Guid("76b7b772-e0d6-4ce9-9118-144ffde80565")]
    [ClassDescription(typeof(Clearance), "ClearanceDescription")]
    [UserSelectable(UserSelectableParams.False)]
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjects")]
    public partial class Clearance : ClearanceBase, IReviewable, IClearance
    {
        /// <summary>
        /// Set to true by LoadApprovalRule() once the approval-rule query succeeds, and checked
        /// before querying again. This matters because each load appends the results to Container
        /// without checking for duplicates. As a DataMember, the flag is carried with the object
        /// when it is serialized.
        /// </summary>
        [DataMember]
        private bool _isApprovalRuleLoaded;
        /// <summary>
        /// Counterpart of _isApprovalRuleLoaded for ReviewRule children, set by LoadReviewRule().
        /// It prevents a second query from adding the same review rules to Container again.
        /// </summary>
        [DataMember]
        private bool _isReviewRuleLoaded;
        /// <summary>
        /// Static, so one lock is shared by every Clearance instance in the process.
        /// CreateReviewableTaskRequest holds it while it looks for an open reviewer task and then
        /// creates one, so two calls in the same process cannot both find nothing and both create a
        /// task.
        /// </summary>
        private static object _taskRequestSync = new object();
        
        #region IClearance Members
        /// <summary>
        /// Returns the first Container entry whose runtime type is exactly ApprovalRule and which
        /// is not marked for deletion, or null if there is none. The exact type comparison keeps
        /// ReviewRule children out, even though ReviewRule is usable wherever an ApprovalRule is
        /// expected.
        /// </summary>
        public IApprovalRule ApprovalRule
        {
            get
            {
                // The lazy load is tried only when Container holds no live ApprovalRule.
                // LoadApprovalRule() itself skips the query once its flag is set, so a successful
                // load that returned zero rules is not repeated on later reads.
                if (HasLoadedApprovalRules() == false)
                    LoadApprovalRule();

                return Container.Where(o => o.GetType().Equals(typeof(ApprovalRule)) && o.MarkForDeletion == false).Cast<ApprovalRule>().FirstOrDefault();
            }
        }

        /// <summary>
        /// Same lookup as ApprovalRule, but for an exact ReviewRule match. It is used by
        /// DaysReviewIsOverdue and by IReviewable.ApprovalRule when approvers and reviewers differ.
        /// </summary>
        public IApprovalRule ReviewerRule
        {   
            get
            {
                if (HasLoadedReviewerRules() == false)
                    LoadReviewRule(); 

                return Container.Where(o => o.GetType().Equals(typeof(ReviewRule)) && o.MarkForDeletion == false).Cast<ReviewRule>().FirstOrDefault();
            }
        }

        /// <summary>
        /// Gets the days review is overdue.
        /// </summary>
        [UserSelectable(UserSelectableParams.IncludeInUserSelection)]
        [PropertyCacheEnabled("HasReviewRule")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.ObjectChangedMessageNoDetail | NoAuditDetailAttributeOptions.LogNoDetails)]
        [Configurable(ConfigurableParams.IncludeInConfigurableParameters | ConfigurableParams.IncludeModuleTags)]
        public string DaysReviewIsOverdue
        {
            get
            {
                string daysOverdue = String.Empty;
                // Three gates must all pass before a number is produced: a ReviewerRule must be
                // present in Container (reading it may trigger a load), the stored HasReviewerRule
                // flag must be true, and a fresh ReviewRule must be found on the server by
                // OwnerGUID. If any gate fails, the result is the empty string.
                if (ReviewerRule != null)
                {
                    if (HasReviewerRule == false)
                    {
                        daysOverdue = String.Empty;
                    }
                    else
                    {
                        // The rule fetched here is a separate server copy looked up by this
                        // clearance's GUID, not the Container instance returned by ReviewerRule.
                        // The using block disposes it once its ApprovalMethod has been read.
                        using (ReviewRule reviewRule = CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.FindObject(typeof(ReviewRule), "OwnerGUID = ?", new object[] { GUID }, false) as ReviewRule)
                        {
                            if (reviewRule != null)
                            {
                                // A review rule using the emergency-only method that turns into a
                                // variable count when approvers are added reports no overdue days,
                                // whatever NextReviewDate holds.
                                if (reviewRule.ApprovalMethod == ApprovalRuleMethod.ApprovalRuleForEmergencyUseOnlyButAddingApproversTurnsIntoVariableCount)
                                {
                                    daysOverdue = String.Empty;
                                }
                                else
                                {
                                    DateTime currentDateTime = DateTime.Now;
                                    currentDateTime.AddSeconds(-currentDateTime.Second);
                                    // Both instants are turned into TimeSpans from their tick
                                    // counts, so their difference is the elapsed time. For
                                    // example, if NextReviewDate lies two days and 23 hours before
                                    // now, Days truncates the difference to 2 and the property
                                    // returns "2".
                                    TimeSpan currentDateTimeSpan = new TimeSpan(currentDateTime.Ticks);
                                    TimeSpan nextReviewDateSpan = new TimeSpan(NextReviewDate.Ticks);

                                    // Only a NextReviewDate strictly earlier than now produces a
                                    // number. A date now or in the future leaves daysOverdue as
                                    // the empty string.
                                    if (NextReviewDate < currentDateTime)
                                    {
                                        daysOverdue = (currentDateTimeSpan - nextReviewDateSpan).Days.ToString();
                                    }
                                }
                            }
                        }
                    }

                    return daysOverdue;
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Property that gets or sets the next review date view.
        /// </summary>
        /// <returns>
        /// Returns the next review date view.
        /// </returns>
        [UserSelectable(UserSelectableParams.IncludeInUserSelection)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl", QuickSearch = false)]
        [PropertyCacheEnabled("ReviewScheduleID")]
        [ToolTipText(typeof(ClearanceItem), "ClearanceReviewScheduleNameToolTipText")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.ObjectChangedMessageNoDetail | NoAuditDetailAttributeOptions.LogNoDetails)]
        public virtual ObjectKey ReviewScheduleKey
        {
            get
            {
                // Wraps ReviewScheduleID in a RecurringSchedule key. Any value of zero or below is
                // turned into 0 first, so the key never carries a negative ID. The
                // ReviewScheduleID getter already maps a stored null to 0.
                return new ObjectKey(typeof(RecurringSchedule), new object[] { ReviewScheduleID <= 0 ? 0 : ReviewScheduleID });
            }
            set
            {
                // A null key clears the schedule to 0. Otherwise the first key value is unboxed as
                // an int, so a key whose first value holds another numeric type throws
                // InvalidCastException.
                ReviewScheduleID = value == null ? 0 : (int)value.Values[0];
            }
        }

        /// <summary>
        /// Gets or sets the last reviewed by key.
        /// </summary>
        /// <value>
        /// The last reviewed by key.
        /// </value>
        [UserSelectable(UserSelectableParams.IncludeInUserSelection)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl", QuickSearch = false)]
        [PropertyCacheEnabled("LastReviewedByID")]
        [Configurable(ConfigurableParams.IncludeInConfigurableParameters | ConfigurableParams.IncludeModuleTags)]
        [ToolTipText(typeof(ClearanceItem), "ClearanceLastReviewedByIDToolTipText")]
        public virtual ObjectKey LastReviewedByKey
        {
            get
            {
                // Reads the raw indexer rather than LastReviewedByID, so a stored null becomes 0
                // in the key instead of the int.MinValue sentinel that the LastReviewedByID getter
                // returns.
                return new ObjectKey(typeof(Personnel), new object[] { this["LastReviewedByID"] == null ? 0 : this["LastReviewedByID"] });
            }
            set
            {
                // Requires a non-null key whose first value is a boxed int. Passing a key with
                // int.MinValue stores null, through the LastReviewedByID setter.
                LastReviewedByID = (int)value.Values[0];
            }
        }

        /// <summary>
        /// Gets or sets the Next Review Date View.
        /// </summary>
        /// <value>
        /// The NextReviewDate viewable.
        /// </value>
        [Configurable(ConfigurableParams.IncludeInConfigurableParameters | ConfigurableParams.IncludeModuleTags)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.ObjectChangedMessageNoDetail | NoAuditDetailAttributeOptions.LogNoDetails)]
        [PropertyCacheEnabled("NextReviewDate")]
        [UserSelectable(UserSelectableParams.IncludeInUserSelection)]
        [ToolTipText(typeof(Clearance), "ClearanceNextReviewDateViewableToolTipText")]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        public string NextReviewDateViewable
        {
            get
            {
                // Only the day part is compared with PlatformValues.MinDate, so any time of day on
                // that minimum day still counts as "no date" and shows as empty.
                if (NextReviewDate.Date.Equals(PlatformValues.MinDate.Date))
                    return string.Empty;

                var oNextReviewDate = NextReviewDate.AddSeconds(-NextReviewDate.Second);

                // The "d" format is the short date pattern of the current UI culture, so the text
                // shows only the date, and its layout follows the user's regional settings.
                return oNextReviewDate.ToString("d", CultureInfo.CurrentCulture);
            }
        }

        /// <summary>
        /// Gets or sets the Last Review Date View.
        /// </summary>
        /// <value>
        /// The LastReviewDate viewable.
        /// </value>
        [Configurable(ConfigurableParams.IncludeInConfigurableParameters | ConfigurableParams.IncludeModuleTags)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.ObjectChangedMessageNoDetail | NoAuditDetailAttributeOptions.LogNoDetails)]
        [PropertyCacheEnabled("LastReviewDate")]
        [UserSelectable(UserSelectableParams.IncludeInUserSelection)]
        [ToolTipText(typeof(Clearance), "ClearanceLastReviewDateViewableToolTipText")]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        public string LastReviewDateViewable
        {
            get
            {
                // Empty when the last review date is on the platform minimum day, or when the
                // reviewer ID is exactly 0. A stored null reviewer reads back as int.MinValue
                // rather than 0.
                if (LastReviewDate.Date.Equals(PlatformValues.MinDate.Date) || LastReviewedByID == 0)
                    return string.Empty;

                var oLastReviewedByDate = LastReviewDate.AddSeconds(-LastReviewDate.Second);

                return oLastReviewedByDate.ToString("d", CultureInfo.CurrentCulture);
            }
        }
        #endregion

        #region Persistent Properties

        /// <summary>
        /// When set, ValidateApprovalRuleClearanceData rejects the save unless the application
        /// server passes the minimum schema-version check for the ACCESS schema.
        /// </summary>
        [PersistentProperty("AssignViaAccessMgmtPortalOnly", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(Clearance), "AssignViaAccessMgmtPortalOnlyToolTipText")]
        [UserSelectable(UserSelectableParams.False)]
        [Configurable(ConfigurableParams.IncludeInConfigurableParameters | ConfigurableParams.IncludeInUpdateParameters)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        public virtual bool AssignViaAccessMgmtPortalOnly
        {
            get
            {
                // Each indexer-backed property in this region follows the same pattern: a stored
                // null reads back as a fixed default (false, empty string, 0, int.MinValue or
                // PlatformValues.MinDate), and the setter writes straight to the indexer.
                object value = this["AssignViaAccessMgmtPortalOnly"];
                if (value == null)
                    return false;
                return (bool)value;
            }
            set
            {
                this["AssignViaAccessMgmtPortalOnly"] = value;
            }
        }

        [PersistentProperty("OneDoorPerClearance", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(Clearance), "OneDoorPerClearanceToolTipText")]
        [UserSelectable(UserSelectableParams.DynamicViewColumn)]
        [Configurable(ConfigurableParams.IncludeInConfigurableParameters | ConfigurableParams.IncludeModuleTags)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        public virtual bool OneDoorPerClearance
        {
            get
            {
                object value = this["OneDoorPerClearance"];
                if (value == null)
                    return false;
                return (bool)value;
            }
            set
            {
                this["OneDoorPerClearance"] = value;
            }
        }

        /// <summary>
        /// When true, ValidateExpiringPerPerson checks every pending clearance item. Switching an
        /// existing clearance from true to false is rejected in Validate, while switching it from
        /// false to true is allowed if the items pass that check.
        /// </summary>
        [PersistentProperty("ExpiringClearancePerPerson", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(Clearance), "ExpiringClearancePerPersonToolTipText")]
        [UserSelectable(UserSelectableParams.False)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = true)]
        public virtual bool ExpiringClearancePerPerson
        {
            get
            {
                object value = this["ExpiringClearancePerPerson"];
                if (value == null)
                    return false;
                return (bool)value;
            }
            set
            {
                this["ExpiringClearancePerPerson"] = value;
            }
        }

        /// <summary>
        /// Validation overwrites this with Name whenever it is blank or the clearance has no
        /// approval rule. Otherwise it must be at most 100 characters, and no other clearance in
        /// the same partition may share it.
        /// </summary>
        [PersistentProperty("FriendlyName", DbType.String, Nullable = true, Size = 100, IsIndex = false)]
        [ToolTipText(typeof(ClearanceBase), "FriendlyNameToolTipText")]
        [UserSelectable(UserSelectableParams.IncludeInUserSelection)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        public virtual string FriendlyName
        {
            get
            {
                object value = this["FriendlyName"];
                if (value == null)
                    return "";
                return (string)value;
            }
            set
            {
                this["FriendlyName"] = value;
            }
        }

        /// <summary>
        /// The 500-character limit is enforced only when the clearance has an approval rule and a
        /// non-blank FriendlyName, because that is the only branch where validation checks lengths.
        /// </summary>
        [PersistentProperty("FriendlyDescription", DbType.String, Size = 500, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(ClearanceBase), "FriendlyDescriptionToolTipText")]
        [UserSelectable(UserSelectableParams.False)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        public virtual string FriendlyDescription
        {
            get
            {
                object value = this["FriendlyDescription"];
                if (value == null)
                    return "";
                return (string)value;
            }
            set
            {
                this["FriendlyDescription"] = value;
            }
        }

        /// <summary>
        /// Recomputed during validation from the live ApprovalRule children in Container. A value
        /// set directly is replaced at save time by whether such a child exists.
        /// </summary>
        [PersistentProperty("HasApprovalRule", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(ApprovalRule), "ApprovalRuleIDToolTipText")]
        [ControlIntegerRangeValidation(1, int.MaxValue)]
        [UserSelectable(UserSelectableParams.IncludeInUserSelection)]
        [Configurable(ConfigurableParams.ExcludeFromConfigurableParameters)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = true)]
        public virtual bool HasApprovalRule
        {
            get
            {
                object value = this["HasApprovalRule"];
                if (value == null)
                    return false;
                return (bool)value;
            }
            set
            {
                this["HasApprovalRule"] = value;
            }
        }

        [PersistentProperty("ApprovalRuleID", DbType.Int32, IsIndex = false)]
        [ToolTipText(typeof(ApprovalRule), "ApprovalRuleIDToolTipText")]
        [Configurable(ConfigurableParams.IncludeInConfigurableParameters | ConfigurableParams.IncludeModuleTags)]
        [ControlIntegerRangeValidation(1, int.MaxValue)]
        public virtual int ApprovalRuleID
        {
            get
            {
                // A stored null reads as int.MinValue, and writing int.MinValue stores null. The
                // sentinel therefore round-trips to a database null instead of being saved as a
                // real ID.
                object value = this["ApprovalRuleID"];
                if (value == null)
                    return int.MinValue;
                return (int)value;
            }
            set
            {
                if (value == int.MinValue)
                {
                    this["ApprovalRuleID"] = null;
                    return;
                }
                this["ApprovalRuleID"] = value;
            }
        }

        /// <summary>
        /// Validation enforces the same 4000-character limit as the column size. On a modified
        /// clearance, only a person operator may change this value.
        /// </summary>
        [PersistentProperty("ReviewerComment", DbType.String, Size = 4000, Nullable = true, AutoGenerated = false, IsIndex = false, DefaultValue = "")]
        [ToolTipText(typeof(Clearance), "ClearanceReviewerCommentToolTipText")]
        [Configurable(ConfigurableParams.ExcludeFromConfigurableParameters)]
        [UserSelectable(UserSelectableParams.IncludeInUserSelection)]
        public virtual string ReviewerComment
        {
            get
            {
                object value = this["ReviewerComment"];
                if (value == null)
                    return string.Empty;
                return (string)value;
            }
            set
            {
                this["ReviewerComment"] = value;
            }
        }

        [PersistentProperty("NextReviewDate", DbType.DateTime, Nullable = true, IsIndex = false, DateTimeKind = DateTimeKind.Unspecified)]
        [ToolTipText(typeof(Clearance), "ClearanceNextReviewDateToolTipText")]
        [UserSelectable(UserSelectableParams.DynamicViewColumn)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker", QuickSearch = false)]
        [Configurable(ConfigurableParams.IncludeInConfigurableParameters | ConfigurableParams.IncludeInUpdateParameters)]
        [DynamicView(typeof(Clearance), DynamicViewColumnType.DateTime, DateTimeKind = DateTimeKind.Unspecified)]
        public virtual DateTime NextReviewDate
        {
            get
            {
                // A missing date reads as PlatformValues.MinDate, which the viewable and
                // review-due logic treat as "not set". Validation truncates seconds from any new
                // value, and clears the date when neither a review rule nor shared approvers
                // apply.
                object value = this["NextReviewDate"];
                if (value == null)
                    return PlatformValues.MinDate;
                return (DateTime)value;
            }
            set
            {
                this["NextReviewDate"] = value;
            }
        }

        [PersistentProperty("LastReviewedBy", DbType.Int32, IsIndex = false, Nullable = true)]
        [ToolTipText(typeof(Clearance), "ClearanceLastReviewedByIDToolTipText")]
        [Configurable(ConfigurableParams.IncludeInConfigurableParameters | ConfigurableParams.IncludeModuleTags)]
        [UserSelectable(UserSelectableParams.DynamicViewColumn)]
        [ControlIntegerRangeValidation(1, int.MaxValue)]
        public virtual int LastReviewedByID
        {
            get
            {
                // Uses the same int.MinValue-to-null sentinel as ApprovalRuleID.
                // IReviewable.OnReviewActionComplete sets this value, and on a modified clearance
                // Validate rejects the change unless the operator is a person.
                object value = this["LastReviewedByID"];
                if (value == null)
                    return int.MinValue;
                return (int)value;
            }
            set
            {
                if (value == int.MinValue)
                {
                    this["LastReviewedByID"] = null;
                    return;
                }
                this["LastReviewedByID"] = value;
            }
        }

        [PersistentProperty("LastReviewDate", DbType.DateTime, Nullable = true, IsIndex = false, DateTimeKind = DateTimeKind.Unspecified)]
        [ToolTipText(typeof(Clearance), "ClearanceLastReviewDateToolTipText")]
        [UserSelectable(UserSelectableParams.DynamicViewColumn)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker", QuickSearch = false)]
        [Configurable(ConfigurableParams.IncludeInConfigurableParameters | ConfigurableParams.IncludeModuleTags)]
        [DynamicView(typeof(Clearance), DynamicViewColumnType.DateTime, DateTimeKind = DateTimeKind.Unspecified)]
        public virtual DateTime LastReviewDate
        {
            get
            {
                // Defaults to PlatformValues.MinDate when null. New or changed values have their
                // seconds truncated during validation, and a non-null change by a non-person
                // operator is rejected.
                object value = this["LastReviewDate"];
                if (value == null)
                    return PlatformValues.MinDate;
                return (DateTime)value;
            }
            set
            {
                this["LastReviewDate"] = value;
            }
        }

        /// <summary>
        /// When true, the approval rule also serves as the review rule: IReviewable.ApprovalRule
        /// returns it, LoadApprovalRules skips loading review rules, and the review-rule locality
        /// and delete checks are skipped.
        /// </summary>
        [PersistentProperty("ApproversSameAsReviewers", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(Clearance), "ApproversSameAsReviewersToolTipText")]
        [UserSelectable(UserSelectableParams.IncludeInUserSelection)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = true)]
        public virtual bool ApproversSameAsReviewers
        {
            get
            {
                object value = this["ApproversSameAsReviewers"];
                if (value == null)
                    return false;
                return (bool)value;
            }
            set
            {
                this["ApproversSameAsReviewers"] = value;
            }
        }

        [PersistentProperty("ReviewSchedule", DbType.Int32, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(ClearanceBase), "ClearanceReviewScheduleIDToolTipText")]
        [Configurable(ConfigurableParams.ExcludeFromConfigurableParameters)]
        [ControlIntegerRangeValidation(0, int.MaxValue)]
        public virtual int ReviewScheduleID
        {
            get
            {
                // No sentinel is used here: a null reads back as 0, and 0 means no schedule is
                // chosen. ValidateReviewSchedule rejects 0 or less while HasReviewerRule is set.
                object value = this["ReviewScheduleID"];
                if (value == null)
                    return 0;
                return (int)value;
            }
            set
            {
                this["ReviewScheduleID"] = value;
            }
        }

        [PersistentProperty("HasReviewerRule", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(ApprovalRule), "ApprovalRuleIDToolTipText")]
        [ControlIntegerRangeValidation(1, int.MaxValue)]
        [UserSelectable(UserSelectableParams.IncludeInUserSelection)]
        [Configurable(ConfigurableParams.ExcludeFromConfigurableParameters)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = true)]
        public virtual bool HasReviewerRule
        {
            get
            {
                // Recomputed by ValidateReviewRule from the live ReviewRule children in Container,
                // so the value saved reflects the rules actually present rather than any value set
                // by hand.
                object value = this["HasReviewerRule"];
                if (value == null)
                    return false;
                return (bool)value;
            }
            set
            {
                this["HasReviewerRule"] = value;
            }
        }

        [PersistentProperty("ReviewRuleID", DbType.Int32, IsIndex = false, Nullable = true)]
        [ToolTipText(typeof(Clearance), "ClearanceReviewRuleIDToolTipText")]
        [Configurable(ConfigurableParams.IncludeInConfigurableParameters | ConfigurableParams.IncludeModuleTags)]
        [ControlIntegerRangeValidation(1, int.MaxValue)]
        public virtual int ReviewRuleID
        {
            get
            {
                // Same sentinel handling as ApprovalRuleID: int.MinValue maps to a stored null and
                // back again.
                object value = this["ReviewRuleID"];
                if (value == null)
                    return int.MinValue;
                return (int)value;
            }
            set
            {
                if (value == int.MinValue)
                {
                    this["ReviewRuleID"] = null;
                    return;
                }
                this["ReviewRuleID"] = value;
            }
        }

        #endregion

        protected override object[] ObjectAuditInfo(string messageType, PropertyChangedEventArgs[] args, Hashtable noAuditDetailList, Hashtable auditProperties, bool enableFieldAudit,
                                       bool enableNoDetailAudit, object reserved)
        {
            // Only field-level audits of ObjectChanged messages with both args and auditProperties
            // present are rewritten. LookupNameWithID.ConvertIdsToNames receives args by ref, so
            // whatever array it leaves behind is the one the base audit formatter gets.
            if (enableFieldAudit && messageType.Equals("ObjectChanged") && args != null && auditProperties != null)
            {
                LookupNameWithID.ConvertIdsToNames(this, ref args, enableFieldAudit, auditProperties);
            }

            return base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties, enableFieldAudit, enableNoDetailAudit, reserved);
        }

        public IClearanceItem NewClearanceItem(bool bDoNOTAddToContainer)
        {
            // The flag is a negative: false (the usual case) adds the new item to Container, while
            // true returns a detached item that the caller must add itself if it should be saved
            // with this clearance.
            IClearanceItem item = NewClearanceItem();
            if (!bDoNOTAddToContainer)
            {
                Container.Add(item);
            }
            return item;
        }

        public IClearanceItem NewClearanceItem()
        {
            try
            {
                // The item is created through the client-server connection and cast directly to
                // ClearanceItem, so any other returned type raises InvalidCastException rather
                // than producing null.
                return (ClearanceItem)CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.CreateObject(typeof(ClearanceItem));
            }
            catch (DataServiceException ex)
            {
                throw (ex);
            }
        }

        public override void CopyTo(IDataServiceObject newObject)
        {
            // Only a target implementing IClearance is accepted. Any other object raises
            // ArgumentException before a single field is written.
            IClearance clearance = newObject as IClearance;
            if (clearance == null)
            {
                throw new ArgumentException("CopyTo of Clearance Object did not get an IClearance Object passed in.");
            }
            // Copies the description, protection and activation/expiration settings, the expiring
            // flag and all review fields. Name, partition, friendly name and approval-rule
            // settings keep whatever values the target already has.
            clearance.Description = Description;
            clearance.Protected = Protected;
            clearance.ActivationDate = ActivationDate;
            clearance.ExpirationDate = ExpirationDate;
            clearance.UseActivationDate = UseActivationDate;
            clearance.UseExpirationDate = UseExpirationDate;
            clearance.ExpiringClearancePerPerson = ExpiringClearancePerPerson;

            clearance.ReviewScheduleID = ReviewScheduleID;
            clearance.ReviewerComment = ReviewerComment;
            clearance.NextReviewDate = NextReviewDate;
            clearance.HasReviewerRule = HasReviewerRule;
            clearance.LastReviewDate = LastReviewDate;
            clearance.LastReviewedByID = LastReviewedByID;
            clearance.ApproversSameAsReviewers = ApproversSameAsReviewers;

            // Each ClearanceItem becomes a new server-created item holding the copied values,
            // added to the target's Container. Approval and review rule children are not
            // ClearanceItems, so they are not carried over.
            foreach (ClearanceItem clearanceItem in Container.OfType<ClearanceItem>())
            {
                var item = CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.CreateObject(typeof(ClearanceItem)) as IClearanceItem;
                if (item != null)
                {
                    clearanceItem.CopyTo(item);
                    clearance.Container.Add(item);
                }
            }
        }

        // Check the DoorActionItem and request item if this clearance is used for Request Clearance Actions
        // If so, prevent the user deleting approval rules.
        public bool IsAccessRequestActionsFound()
        {
            // The query selects DoorActionItem records whose ActionType is the full type name of
            // RequestClearanceDoorActionItem and whose TargetID is this clearance's ObjectID. Any
            // match returns true. Validate uses this to refuse clearing HasApprovalRule while such
            // actions exist.
            bool isAccessRequestActionsFound = false;

            string whereClause = "ActionType = ? AND TargetID = ?";
            object[] args = new object[]
                                {
                                    typeof (RequestClearanceDoorActionItem).FullName.ToString(),
                                    ObjectID
                                };

            // The collection is requested as cacheable and disposed by the using block. Only its
            // Count is read, so a null result is treated the same as no actions.
            using (var actionCollection = CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.FindCollection(typeof(DoorActionItem), whereClause, args, null, CollectionOptions.Cacheable) as IDataServiceCollection)
            {
                if (actionCollection != null && actionCollection.Count > 0)
                    isAccessRequestActionsFound = true;
            }

            return isAccessRequestActionsFound;
        }

        protected override void Validate(IDataServiceObject currentOperator)
        {
            // bIsRequestOperator ends up true when either the operator passed in, or the request
            // operator stored in thread data under "RequestOp", is a PersonAsOperator. Only then
            // may a modified clearance change its review fields.
            var bIsRequestOperator = false;
            ObjectKey keyToCheckForSystemRequestInitiator = null;

            bool isSaasServerClient = TORLEVO.Enterprise.Common.Services.ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized;

            Operator requestOperator = null;

            // The thread-data value is read only in a multi-server environment and must be an
            // Operator or null, because the direct cast would throw InvalidCastException for any
            // other type.
            if (isSaasServerClient == true)
                requestOperator = (Operator)ThreadData.GetValue("RequestOp");

            if (currentOperator is PersonAsOperator || (requestOperator != null && requestOperator is PersonAsOperator))
            {
                bIsRequestOperator = true;
                keyToCheckForSystemRequestInitiator = requestOperator != null ? requestOperator.ObjectKey : currentOperator.ObjectKey;
            }

            // The check applies only to existing, modified clearances. Clearing LastReviewDate to
            // null passes, because only a non-null new value is rejected, but any change to
            // LastReviewedByID or ReviewerComment fails for a non-person operator.
            if (!bIsRequestOperator && State == ObjectState.Modified)
            {
                // Make sure no review data has been changed by client
                if ((ChangedPropertyDictionary.ContainsKey("LastReviewDate") && ChangedPropertyDictionary["LastReviewDate"].NewValue != null) ||
                    ChangedPropertyDictionary.ContainsKey("LastReviewedByID") ||
                    ChangedPropertyDictionary.ContainsKey("ReviewerComment"))
                {
                    var ex = new DataServiceException("ReviewableObjectIllegalActionByOperator",
                        typeof (Clearance),
                        new object[] {Properties.Resources.WebName, 50});
                    ex.ReasonCode = DataServiceLayerExceptionCode.ValidationFailure;
                    throw ex;
                }
            }

            // Call local validate method that does not using current operator parameter..
            Validate();
        }

        // ------------------------------------------------------------------------
        // Validate Clearance
        // ------------------------------------------------------------------------
        protected override void Validate()
        {
            // Base validation runs first, so its errors surface before any of the
            // clearance-specific checks or Container rewriting below.
            base.Validate();

            var nAllChanges = 0;
            var nOneBasedProcessingOrder = 0;

            // In a multi-server setup, the master application server refuses to save a clearance
            // whose partition it is responsible for, unless Personnel.IsGlobal reports that
            // partition as global.
            if (TORLEVO.Enterprise.Common.Services.ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized 
                && TORLEVO.Enterprise.Common.Services.ApplicationServerClient.Instance.ApplicationServer.IsMasterApplicationServer
                && !Personnel.IsGlobal(PartitionID)
                && TORLEVO.Enterprise.Common.Services.ApplicationServerClient.Instance.ApplicationServer.PartitionResponsibilities.Contains(PartitionID))
            {
                var ex = new DataServiceException("InvalidClearanceOnMaster", typeof(Clearance));
                ex.ReasonCode = DataServiceLayerExceptionCode.ValidationFailure;
                throw (ex);
            }
   
            // Duplicates check - set up a table for duplicate check
            var dupTable = new DataTable();
            // The scratch table has one int column for each target field of a clearance item. A
            // unique constraint across all seven columns makes DataTable throw ConstraintException
            // as soon as a second row repeats an earlier row's full combination.
            var cpid = new DataColumn("DoorID", typeof(int));
            dupTable.Columns.Add(cpid);

            var dgId = new DataColumn("DoorGroupID", typeof(int));
            dupTable.Columns.Add(dgId);

            var doid = new DataColumn("ElevatorID", typeof(int));
            dupTable.Columns.Add(doid);

            var dpid = new DataColumn("ElevatorGroupID", typeof(int));
            dupTable.Columns.Add(dpid);

            var dtid = new DataColumn("FloorID", typeof(int));
            dupTable.Columns.Add(dtid);

            var egid = new DataColumn("FloorGroupID", typeof(int));
            dupTable.Columns.Add(egid);

            var fgid = new DataColumn("ScheduleID", typeof(int));
            dupTable.Columns.Add(fgid);

            // The constraint covers the seven columns together. For example, two items for door 5
            // with schedule 2 clash, but door 5 with schedule 2 and door 5 with schedule 3 are
            // both accepted.
            dupTable.Constraints.Add(new UniqueConstraint(new [] { cpid, dgId, doid, dpid, dtid, egid, fgid }));

            if (Container.Count > 0)
            {
                // These bookkeeping property names are passed to the helper together with this
                // clearance. It runs before the counting loop, so that loop sees Container in
                // whatever state the helper leaves it.
                var containerIgnoreList = new List<string> { "MarkedForDeletion", "State", "GUID", "ObjectID", "LastModifiedTime", "ProcessingOrder", "NumberOfChangesThisTransaction", "LastModifiedByID", "ClearanceID" };
                Extensions.PruneContainerAddDeleteDuplicates(this, containerIgnoreList);
            }

            // The copies of modified items are collected here and added to Container only after
            // the loop, so the collection being enumerated is not changed while the loop runs.
            var modifiedClearItems = new List<ClearanceItem>();
            foreach (var item in Container)
            {
                var currentClearance = item as ClearanceItem;
                if (currentClearance != null)
                {
                    var doorID = currentClearance.DoorID;
                    var doorGroupID = currentClearance.DoorGroupID;
                    var elvID = currentClearance.ElevatorID;
                    var elvGroupID = currentClearance.ElevatorGroupID;
                    var floorID = currentClearance.FloorID;
                    var floorGroupID = currentClearance.FloorGroupID;
                    var schedID = currentClearance.ScheduleID;

                    try
                    {
                        // New ones directly added to container
                        if (currentClearance.MarkForDeletion == false)
                        {
                            // A modified item is replaced by a deletion plus a new copy: the
                            // original is marked for deletion and given the next processing order,
                            // and its copy waits in modifiedClearItems. Its target values still go
                            // into the duplicate table, because the deletion mark is set after
                            // this branch was chosen.
                            if (currentClearance.State == ObjectState.Modified)
                            {
                                var modifiedClearItem = CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.CreateObject(typeof(ClearanceItem)) as ClearanceItem;
                                currentClearance.CopyTo(modifiedClearItem);

                                currentClearance.MarkForDeletion = true;

                                nAllChanges++;
                                nOneBasedProcessingOrder++;
                                currentClearance.ProcessingOrder = nOneBasedProcessingOrder;
                                modifiedClearItems.Add(modifiedClearItem);
                            }
                            // Check for Duplicates
                            dupTable.Rows.Add(new object[] {doorID, doorGroupID, elvID, elvGroupID, floorID, floorGroupID, schedID});


                            // A new item adds to the change count here, but it receives no
                            // processing order yet. Orders for additions are handed out in the
                            // second loop, after every deletion already has one.
                            if (currentClearance.State == ObjectState.New)
                            {
                                nAllChanges++;
                            }
                        }
                        else if (currentClearance.MarkForDeletion)
                        {
                            // Items already marked for deletion are counted and ordered in
                            // sequence with the replaced items. They are left out of the duplicate
                            // table, so removing an item and adding the same target again in one
                            // save does not clash.
                            nAllChanges++;
                            nOneBasedProcessingOrder++;
                            currentClearance.ProcessingOrder = nOneBasedProcessingOrder;
                        }
                    }
                    catch
                    {
                        // Every exception thrown inside the try block, including ones from
                        // CreateObject or CopyTo, is reported as a duplicated-item
                        // ConstraintException carrying the resource message.
                        string msg = Properties.Resources.DuplicatedItem;
                        throw new ConstraintException(msg);
                    }
                }
            }
        
            // check to see if the container was changed
            if (nAllChanges > 0)
            {
                foreach (DataServiceObject clearItem in modifiedClearItems)
                {
                    // add the newly created ones to the main container
                    Container.Add(clearItem);
                    nAllChanges++;
                }

                // All ClearanceItems need to have the same number of changes this transaction
                foreach (var clearItem in Container)
                {
                    // Only deleted and new items receive the final count. New items also receive
                    // processing orders that continue after the deletions. Unchanged items keep
                    // their existing values.
                    var currentItem = clearItem as ClearanceItem;
                    if (currentItem != null)
                    {
                        if (currentItem.MarkForDeletion == true)
                        {
                            currentItem.NumberOfChangesThisTransaction = nAllChanges;
                        }
                        else if (currentItem.State == ObjectState.New)
                        {
                            currentItem.NumberOfChangesThisTransaction = nAllChanges;
                            nOneBasedProcessingOrder++;
                            currentItem.ProcessingOrder = nOneBasedProcessingOrder;
                        }
                    }
                }
            }

            // Check if editing the clearance is allowed with regards to a multiserver setting
            if (TORLEVO.Enterprise.Common.Services.ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized)
                AppServerValidationHelper.ValidatePartitionChange(this);

            // Elevator checks run before ValidateReviewData, which may rewrite HasReviewerRule,
            // NextReviewDate and LastReviewDate, and before the approval-rule validation that
            // recomputes HasApprovalRule.
            ValidateEelevators();
            ValidateReviewData();

            DataServiceException exception = null;
            if (State == ObjectState.Modified)
            {
                // This uses HasApprovalRule as it was changed by the caller, before
                // ValidateApprovalRuleClearanceData recomputes it from Container. Clearing the
                // flag fails while any request-clearance door actions point at this clearance.
                if (ChangedPropertyDictionary.ContainsKey("HasApprovalRule") && HasApprovalRule == false)
                {
                    if (IsAccessRequestActionsFound() == true)
                    {
                        exception = new DataServiceException("CannotRemoveApprovalRuleDoor", typeof(Clearance));
                        exception.ReasonCode = DataServiceLayerExceptionCode.ValidationFailure;
                        throw (exception);
                    }
                }

                // A partition change loads the approval and review rules into Container, so the
                // multi-server partition and locality checks that follow can see them.
                if (ChangedPropertyDictionary.ContainsKey("PartitionID"))
                {
                    LoadApprovalRules();
                }
            }

            ValidateApprovalRuleClearanceData();
            
            if (ExpiringClearancePerPerson)
                ValidateExpiringPerPerson();
            // Once ExpiringClearancePerPerson has been saved as true, a change that turns it off
            // on an existing clearance is refused. New clearances are not affected by this rule.
            if (!ExpiringClearancePerPerson)
            {
                if (State == ObjectState.Modified && ChangedPropertyDictionary.ContainsKey("ExpiringClearancePerPerson"))
                {
                    exception = new DataServiceException("CannotChangeExpiringClearanceFlag", typeof(Clearance));
                    exception.ReasonCode = DataServiceLayerExceptionCode.ValidationFailure;
                    throw (exception);
                }
            }
        }

        public DateTime SetDateTimeSecondsToZero(DateTime dateTime)
        {
            // Rebuilds the value with seconds set to zero. Because the constructor takes no
            // milliseconds, sub-second ticks are dropped too, while Kind is kept. For example,
            // 10:42:37.500 becomes 10:42:00.000.
            return new DateTime(dateTime.Year, dateTime.Month, dateTime.Day, dateTime.Hour, dateTime.Minute, 0, dateTime.Kind);
        }

        private void ValidateReviewerComment()
        {
            DataServiceException exception = null;

            // The 4000-character limit matches the column size declared on ReviewerComment, so
            // longer text is rejected with a validation error before it reaches storage.
            if (ReviewerComment.Length > 4000)
            {
                exception = new DataServiceException("ReviewCommentTooLong", typeof(Clearance));
                exception.ReasonCode = DataServiceLayerExceptionCode.ValidationFailure;
                throw (exception);
            }
        }

        private void ValidateNextReviewDate()
        {
            DataServiceException exception = null;

            // A schedule ID above 0 needs a real next review date. PlatformValues.MinDate is the
            // value the getter returns when no date is stored.
            if (ReviewScheduleID > 0 && NextReviewDate == PlatformValues.MinDate)
            {
                exception = new DataServiceException("NextReviewDateCannotBeEmptyIfReviewScheduleIDSpecified", typeof(Clearance));
                exception.ReasonCode = DataServiceLayerExceptionCode.ValidationFailure;
                throw (exception);
            }

            // Writing back through the property stores the seconds-free value. For a valid date
            // this step always runs, even when the date already had zero seconds.
            NextReviewDate = SetDateTimeSecondsToZero(NextReviewDate);
        }

        /// <summary>
        /// A reviewer rule needs a review schedule: a schedule ID of 0 means none was picked.
        /// </summary>
        public void ValidateReviewSchedule()
        {
            // Reads HasReviewerRule as stored. When called from ValidateReviewData, this happens
            // before ValidateReviewRule recomputes that flag from the rule children in Container.
            if (HasReviewerRule && ReviewScheduleID <= 0)
            {
                DataServiceException exception = new DataServiceException("InvalidReviewSchedule", typeof(Clearance));
                exception.ReasonCode = DataServiceLayerExceptionCode.ValidationFailure;
                throw (exception);
            }
        }

        private void ValidateReviewData()
        {
            // validate review and approval rule
            if (State == ObjectState.New)
            {
                ValidateReviewSchedule();
                ValidateReviewerComment();
                ValidateNextReviewDate();
                LastReviewDate = SetDateTimeSecondsToZero(LastReviewDate);
            }
            else if (State == ObjectState.Modified)
            {
                if (ChangedPropertyDictionary.ContainsKey("ReviewerComment"))
                {
                    ValidateReviewerComment();
                }

                if (ChangedPropertyDictionary.ContainsKey("NextReviewDate"))
                {
                    ValidateNextReviewDate();
                }

                if (ChangedPropertyDictionary.ContainsKey("LastReviewDate"))
                {
                    LastReviewDate = SetDateTimeSecondsToZero(LastReviewDate);
                }

                if (ChangedPropertyDictionary.ContainsKey("ReviewScheduleID"))
                {
                    ValidateReviewSchedule();
                }
            }

            ValidateReviewRule();
        }

        private void ValidateReviewRule()
        {
            // Exact-type match on ReviewRule, excluding entries marked for deletion. The count of
            // these entries decides HasReviewerRule and whether any clean-up is needed.
            var reviewRules = Container.Where(o => o.GetType() == typeof(ReviewRule) && !o.MarkForDeletion).ToList();

            HasReviewerRule = reviewRules.Any();

            // With no live review rule and no shared approvers, the next review date is cleared to
            // PlatformValues.MinDate and no further review-rule checks run.
            if (HasReviewerRule == false && ApproversSameAsReviewers == false)
            {
                // If clearance doesnt have a review rule but have a review schedule we'll just
                // ignore the review schedule.
                NextReviewDate = PlatformValues.MinDate;
                return;
            }

            // Exactly one rule needs no clean-up. With zero rules (only reachable when approvers
            // are shared) nothing happens. With several, at most one may be new. For example, an
            // existing private rule plus one new rule leaves the private rule marked for deletion
            // and keeps the new one.
            if (reviewRules.Count() != 1)
            {
                var newReviewRules = reviewRules.Where(o => o.State == ObjectState.New);
                if (newReviewRules.Count() > 1)
                {
                    var exception = new DataServiceException("ToManyApprovalRulesOfTheSameType", typeof (Clearance));
                    exception.ReasonCode = DataServiceLayerExceptionCode.ValidationFailure;
                    throw exception;
                }

                // Make sure all other review rules are deleted.
                var modifiedReviewRules = reviewRules.Where(o => o.State != ObjectState.New);
                
                // Setting MarkForDeletion to IsPrivate deletes only private existing rules.
                // Non-private ones stay live, so an existing shared rule and a new rule can both
                // remain.
                foreach (ReviewRule reviewRule in modifiedReviewRules)
                    reviewRule.MarkForDeletion = reviewRule.IsPrivate;
            }
        }

        private void ValidateApprovalRule()
        {
            // Same approach as ValidateReviewRule, applied to exact ApprovalRule children. Unlike
            // the review version, it does not clear any dates when no rule is present.
            var approvalRules = Container.Where(o => o.GetType() == typeof(ApprovalRule) && !o.MarkForDeletion).ToList();

            HasApprovalRule = approvalRules.Any();

            if (HasApprovalRule == true)
            {
                // With more than one live approval rule, a second new rule is an error. Any
                // existing private rules are marked for deletion, leaving the new rule and any
                // shared rules in place.
                if (approvalRules.Count() > 1)
                {
                    var newApprovalRules = approvalRules.Where(o => o.GetType() == typeof(ApprovalRule) 
                                                                    && !o.MarkForDeletion
                                                                    && o.State == ObjectState.New);
                    if (newApprovalRules.Count() > 1)
                    {
                        var exception = new DataServiceException("ToManyApprovalRulesOfTheSameType", typeof (Clearance));
                        exception.ReasonCode = DataServiceLayerExceptionCode.ValidationFailure;
                        throw exception;
                    }

                    // Make sure all other approval rules are deleted.
                    var modifiedApprovalRules = approvalRules.Where(o => o.GetType() == typeof(ApprovalRule)
                                                                         && !o.MarkForDeletion
                                                                         && o.State != ObjectState.New);
                    
                    foreach (ApprovalRule approvalRule in modifiedApprovalRules)
                        approvalRule.MarkForDeletion = approvalRule.IsPrivate;
                }
            }
        }

        private void ValidateApprovalRuleClearanceData()
        {
            // Runs first so that HasApprovalRule matches Container before the friendly-name,
            // uniqueness and multi-server checks below depend on it.
            ValidateApprovalRule();
            
            // Validate AssignViaAmpOnly
            if (AssignViaAccessMgmtPortalOnly && 
                !TORLEVO.Enterprise.Common.Services.ApplicationServerClient.Instance.CheckMinSchemaVersion("ACCESS", 2, 60, 0))
            {
                DataServiceException exception = new DataServiceException("MinVersionAssignViaAccessMgmtPortalOnly", typeof(Clearance));
                exception.ReasonCode = DataServiceLayerExceptionCode.ValidationFailure;
                throw (exception);
            }

            // Validate approval rule.    
            if (String.IsNullOrWhiteSpace(FriendlyName) || HasApprovalRule == false)
            {
                FriendlyName = Name;
            }
            else
            {
                // Validate length
                if (FriendlyName.Length > 100)
                {
                    DataServiceException exception = new DataServiceException("ApprovalRules_LengthFriendlyName", typeof (Clearance));
                    exception.ReasonCode = DataServiceLayerExceptionCode.ValidationFailure;
                    throw (exception);
                }

                if (FriendlyDescription.Length > 500)
                {
                    DataServiceException exception = new DataServiceException("ApprovalRules_LengthFriendlyDescription", typeof (Clearance));
                    exception.ReasonCode = DataServiceLayerExceptionCode.ValidationFailure;
                    throw (exception); 
                }
            }

            if (HasApprovalRule)
            {
                // Validate unique friendly names!
                var count = 0;
                var newErrorMessage = string.Empty;

                // Counts other clearances (ObjectID differs) in the same partition with the same
                // FriendlyName. If the count query itself reports failure, no uniqueness error is
                // raised.
                if (DataUtilities.DataServiceLayerHelper.FetchCountOnly<Clearance>("FriendlyName = ? and PartitionID = ? and ObjectID != ?",
                    new object[] { FriendlyName, PartitionID, ObjectID }, ref newErrorMessage, out count))
                {
                    if (count > 0)
                    {
                        DataServiceException exception = new DataServiceException("Clearance_FriendlyNameMustBeUnique", typeof (Clearance));
                        exception.ReasonCode = DataServiceLayerExceptionCode.ValidationFailure;
                        throw (exception);
                    }
                }
            }

            if (TORLEVO.Enterprise.Common.Services.ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized)
            {
                if (HasApprovalRule || HasReviewerRule || HasAnyLoadedApprovalRules())
                {
                    // A clearance with rules cannot be moved from a non-global partition into a
                    // global one. Old and new PartitionID values are unboxed as ints, so both must
                    // be stored as int.
                    if (ChangedPropertyDictionary.ContainsKey("PartitionID")
                        && !TORLEVO.Enterprise.Common.Services.CoreAppServerPartitions.GlobalPartitions.Contains((int)ChangedPropertyDictionary["PartitionID"].OldValue)
                        && TORLEVO.Enterprise.Common.Services.CoreAppServerPartitions.GlobalPartitions.Contains((int)ChangedPropertyDictionary["PartitionID"].NewValue))
                    {
                        DataServiceException exception = new DataServiceException("Clearance_CannotChangePartition", typeof(AccessRequestSite));
                        exception.ReasonCode = DataServiceLayerExceptionCode.ValidationFailure;
                        throw (exception);
                    }

                    // The server responsible for the clearance's partition decides whether the
                    // locality checks apply. They run only when that server is not the master.
                    TORLEVO.Enterprise.Common.Services.CoreApplicationServer responsibleAppServer = TORLEVO.Enterprise.Common.Services.ApplicationServerClient.Instance.FindResponsibleApplicationServer(PartitionID);

                    if (responsibleAppServer.IsMasterApplicationServer == false)
                    {
                        // Rules are loaded before the locality checks, because those checks scan
                        // only what Container holds.
                        LoadApprovalRules();

                        ValidateApprovalRuleLocality<ApprovalRule, ApprovalRuleMember>(responsibleAppServer,
                                                         ApprovalRuleMethod.ApprovalRuleForVariableCountUsePrivateContainer,
                                                         ApprovalRuleMethod.ApprovalRuleForEmergencyUsePrivateContainer);

                        if (!ApproversSameAsReviewers)
                        {
                            // Review and review-overdue members are checked separately against the
                            // same review method, and only when reviewers are kept apart from
                            // approvers.
                            ValidateApprovalRuleLocality<ReviewRule, ReviewRuleMember>(responsibleAppServer,
                                                        ApprovalRuleMethod.ApprovalRuleForReviewDefault);

                            ValidateApprovalRuleLocality<ReviewRule, ReviewOverdueRuleMember>(responsibleAppServer,
                                                        ApprovalRuleMethod.ApprovalRuleForReviewDefault);
                        }
                    }
                } // Check for HasAR
            } // Check if AS
        }

        private void ValidateApprovalRuleLocality<ApprovalRuleType, ApprovalRuleMemberType>(TORLEVO.Enterprise.Common.Services.CoreApplicationServer clearanceAppServer, params ApprovalRuleMethod[] approvalMethods)
           where ApprovalRuleType : ApprovalRule
           where ApprovalRuleMemberType : ApprovalRuleMember            
        {
            // OfType matches subclasses, so asking for ApprovalRule also yields ReviewRule
            // children. Rules marked for deletion are included as well. The approvalMethods filter
            // below is what narrows the set.
            IEnumerable<ApprovalRuleType> allApprovalRules = Container.OfType<ApprovalRuleType>();
            if (allApprovalRules != null)
            {
                foreach (ApprovalRuleType approvalRule in allApprovalRules)
                {
                    if (approvalMethods.Contains(approvalRule.ApprovalMethod))
                    {
                        // Only members of the requested member type that point at Personnel are
                        // checked. Members targeting other types pass without a lookup.
                        IEnumerable<ApprovalRuleMemberType> personnelMembers = approvalRule.Container.OfType<ApprovalRuleMemberType>().Where(ar => ar.TargetType == typeof(Personnel));

                        foreach (ApprovalRuleMemberType personnelMember in personnelMembers)
                        {
                            // The personnel record is found by type name and the member's
                            // TargetGUID. A lookup that returns nothing passes the check.
                            ObjectKey personnelKey = new ObjectKey() { TypeFullName = typeof(Personnel).FullName, Guid = personnelMember.TargetGUID };
                            object dataService = CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.FindObject(personnelKey, false);
                            Personnel currentPersonnel = dataService.Downcast<Personnel>();

                            // Example: if the responsible server handles partitions 3 and 4, a
                            // member in partition 7 that is not global fails the save, while a
                            // member in partition 4 or in a global partition passes.
                            if (currentPersonnel != null &&
                                !clearanceAppServer.PartitionResponsibilities.Contains(currentPersonnel.PartitionID) &&
                                !TORLEVO.Enterprise.Common.Services.CoreAppServerPartitions.GlobalPartitions.Contains(currentPersonnel.PartitionID))
                            {
                                DataServiceException exception = new DataServiceException("ClearanceApprovalRulePersonnelMustBeLocalToSASOrGlobal", typeof(AccessRequestSiteRequestorPair));
                                exception.ReasonCode = DataServiceLayerExceptionCode.ValidationFailure;
                                throw (exception);
                            } // Check for global or owning partition
                        } // Check for personnel
                    } // Check for right AR type
                }
            } // Check for container
        }

        /// <summary>
        /// Determines whether this instance has access requests.
        /// </summary>
        private bool HasAccessRequests()
        {
            int nCountAccessRequests = 0;

            // In a single-server environment the answer is false at once, without any query.
            if (TORLEVO.Enterprise.Common.Services.ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized == false)
                return false;

            // Counts AccessRequestInfoClearancePair records whose ClearanceID is this ObjectID.
            // The collection is disposed as soon as its Count has been read.
            CollectionCriteria cc = new CollectionCriteria
            {
                TypeFullName = typeof(AccessRequestInfoClearancePair).FullName,
                CollectionOptions = CollectionOptions.Cacheable,
                Arguments = new object[] { ObjectID },
                WhereClause = "ClearanceID = ?"
            };

            var oAccessClearancePairCollection = CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.FindCollection(cc) as IDataServiceCollection;

            if (oAccessClearancePairCollection != null)
            {
                nCountAccessRequests = oAccessClearancePairCollection.Count;
                oAccessClearancePairCollection.Dispose();
            }

            return nCountAccessRequests > 0;
        }

        /// <summary>
        /// Validates the expiring per person
        /// </summary>
        private void ValidateExpiringPerPerson()
        {
            // The schema-version gate is checked again here, because ValidateExpiringPerPerson can
            // also be reached without going through ValidateApprovalRuleClearanceData.
            if (ExpiringClearancePerPerson && !TORLEVO.Enterprise.Common.Services.ApplicationServerClient.Instance.CheckMinSchemaVersion("ACCESS", 2, 60, 0))
            {
                DataServiceException exception = new DataServiceException("MinVersionExpireClearancePerPerson", typeof(Clearance));
                exception.ReasonCode = DataServiceLayerExceptionCode.ValidationFailure;
                throw (exception);
            }

            bool validClearanceItems = true;
            foreach (var item in Container)
            {
                var currentClearance = item as ClearanceItem;
                if (currentClearance != null)
                {
                    // Pending or changed
                    if (item.State != ObjectState.MarkedForDeletion)
                    {
                        if (currentClearance.ElevatorID > 0)
                        {
                            var elevator =
                                CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.FindObject(typeof(Elevator), currentClearance.ElevatorID, false) as
                                Elevator;
                            // An elevator that cannot be found, or that does not support expiring
                            // clearances, fails at once. The first failing item stops validation,
                            // so validClearanceItems never carries over to a later item.
                            if (elevator == null || !elevator.IsExpiringClearanceSupported)
                            {
                                validClearanceItems = false;
                            }
                            if (!validClearanceItems)
                            {
                                DataServiceException exceptionEle = new DataServiceException("InvalidExpiringClearanceItem", typeof(Clearance), new object[] { elevator.ClassType.Name.ToString(), elevator.Name });
                                exceptionEle.ReasonCode = DataServiceLayerExceptionCode.ValidationFailure;
                                throw (exceptionEle);
                            }
                        }
                        if (currentClearance.DoorID > 0)
                        {
                            var door =
                                CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.FindObject(typeof(Door), currentClearance.DoorID, false) as
                                Door;
                            if (door == null || !door.IsExpiringClearanceSupported)
                            {
                                validClearanceItems = false;
                            }
                            if (!validClearanceItems)
                            {
                                DataServiceException exceptionDoor = new DataServiceException("InvalidExpiringClearanceItem", typeof(Clearance), new object[] { door.ClassType.Name.ToString(), door.Name });
                                exceptionDoor.ReasonCode = DataServiceLayerExceptionCode.ValidationFailure;
                                throw (exceptionDoor);
                            }
                        }

                        // When both group IDs are set, the elevator group replaces the door group,
                        // so only one group per item is checked. For example, door group 12 with
                        // elevator group 0 checks group 12.
                        int groupId = 0;
                        if (currentClearance.DoorGroupID > 0)
                        {
                            groupId = currentClearance.DoorGroupID;
                        }
                        if (currentClearance.ElevatorGroupID > 0)
                        {
                            groupId = currentClearance.ElevatorGroupID;
                        }

                        if (groupId > 0)
                        {
                            var group =
                                CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.FindObject(typeof(Group), groupId, false) as
                                Group;
                            // The group's rule must equal the full type name of
                            // GroupRuleSupportExpiringClearance, because Type.ToString() yields
                            // the namespace-qualified name.
                            if (group == null || group.GroupRule != typeof(GroupRuleSupportExpiringClearance).ToString())
                            {
                                validClearanceItems = false;
                            }
                            if (!validClearanceItems)
                            {
                                DataServiceException exceptionGr = new DataServiceException("InvalidExpiringClearanceItem", typeof(Clearance), new object[] { group.ClassType.Name.ToString(), group.Name });
                                exceptionGr.ReasonCode = DataServiceLayerExceptionCode.ValidationFailure;
                                throw (exceptionGr);
                            }
                        }
                    }
                }
            }
        }

        private void ValidateEelevators()
        {
            // Now validate the properties for each clearance entries..
            foreach (var item in Container)
            {
                var currentClearance = item as ClearanceItem;
                if (currentClearance != null)
                {
                    // Pending or changed
                    if (item.State != ObjectState.MarkedForDeletion)
                    {
                        if (currentClearance.ElevatorID > 0)
                        {
                            // Validate the floor id
                            ValidateSingleElevator(currentClearance);
                        }
                    }
                }
            }

        }

        private void ValidateSingleElevator(ClearanceItem clearItem)
        {
            // Read the database to see if the floor is valid
            var whereClause = "ObjectID = ?";
            var args = new object[] { clearItem.ElevatorID };
            // If the elevator cannot be found, no floor check is made and the item passes.
            var elevator = (Elevator)CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.FindObject(typeof(Elevator), whereClause, args);

            if (elevator != null)
            {
                ValidateFloors(clearItem.ElevatorID, elevator.Name, clearItem);
            }
        }

        private void ValidateFloors(int elevatorID, string elvName, ClearanceItem clearItem)
        {
            // Now validate the floor if the clearance is set to be floor specific
            if (clearItem.FloorID > 0)
            {
                // Read the database to see if the floor is valid

                // check based on the elevator..
                var whereClause = "ElevatorID = ? AND FloorID = ?";
                var args = new object[] { elevatorID, clearItem.FloorID };
                // A floor is valid for an elevator only when a Button record links the two. For
                // example, elevator 8 with floor 3 needs a Button with ElevatorID 8 and FloorID 3.
                var button = (Button)CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.FindObject(typeof(Button), whereClause, args);

                if (button == null)
                {
                    // The error names the floor and the elevator. If the floor cannot be found,
                    // its name is empty in the message.
                    var floorName = "";

                    var floor = (Floor)CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.FindObject(typeof(Floor), "ObjectID = ?", new object[] { clearItem.FloorID });
                    if (floor != null)
                    {
                        floorName = floor.Name;
                    }

                    var ex = new DataServiceException("InvalidFloorElevatorCombo", typeof(Elevator), new object[] { floorName, elvName });
                    ex.ReasonCode = DataServiceLayerExceptionCode.ValidationFailure;
                    throw (ex);
                }
            }
        }

        // ------------------------------------------------------------------------
        // Delete - override to mark all clearance items associated with clearance
        // for deletion when clearance gets delete
        // ------------------------------------------------------------------------
        protected override void Delete()
        {
            // Dependents are found first and added to Container marked for deletion, so they go
            // with this object when base.Delete runs at the end.
            string whereClause = "ClearanceID = ? ";
            object[] args = new object[] { ObjectID };
            IDataServiceCollection pcpPersonnelWithClearances = CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.FindCollection(typeof(PersonnelClearancePairTimed), whereClause, args, null, (CollectionOptions.ClassTypeMatchOnly | CollectionOptions.Cacheable)) as IDataServiceCollection;
            const int MAX_ALLOWED_JOINS_FOR_TIMED_CLEARANCES_FOR_DELETE = 5000;

            // Refuse the delete when too many timed personnel assignments exist.
            if (pcpPersonnelWithClearances != null && pcpPersonnelWithClearances.Count > MAX_ALLOWED_JOINS_FOR_TIMED_CLEARANCES_FOR_DELETE)
            {
                args = new object[] { Name, MAX_ALLOWED_JOINS_FOR_TIMED_CLEARANCES_FOR_DELETE };
                DataServiceException exTooManyClearances = new DataServiceException("CantDeleteClearance", ClassType, args);
                exTooManyClearances.ReasonCode = DataServiceLayerExceptionCode.ValidationFailure;
                // The counting collection is disposed before throwing, because the throw leaves
                // the method before the later Dispose call is reached.
                pcpPersonnelWithClearances.Dispose();
                throw exTooManyClearances;
            }

            // Delete Personnel-Clearance Pair Timed objects.. It is likely a big list.. since like doors..it's one clearance globally across the system..
            pcpPersonnelWithClearances = CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.FindCollection(typeof(PersonnelClearancePairTimed), whereClause, args) as IDataServiceCollection;
            if (pcpPersonnelWithClearances != null)
            {
                foreach (var pcp in pcpPersonnelWithClearances)
                {
                    pcp.MarkForDeletion = true;
                    Container.Add(pcp);
                }
                pcpPersonnelWithClearances.Dispose();
            }


            //delete approval sequences
            whereClause = "ApcObjectType = ? and ApcObjectID = ?";
            // Approval sequences are matched by this class's full type name and ObjectID. Only
            // objects that really are ApcSequence are marked and added.
            args = new object[] { typeof(Clearance).FullName, ObjectID };
            IDataServiceCollection apSequences = CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.FindCollection(typeof(ApcSequence), whereClause, args) as IDataServiceCollection;
            if (apSequences !=null)
            {
                foreach (var apc in apSequences)
                {
                    if (apc is ApcSequence)
                    {
                        ApcSequence seq = (ApcSequence) apc;
                        seq.MarkForDeletion = true;
                        Container.Add(seq);
                    }
                }
                apSequences.Dispose();
            }

            // Private rules owned by this clearance are marked for deletion, and shared rules are
            // kept. Review rules are handled separately only when they are not shared with
            // approvers.
            if (HasApprovalRule || HasReviewerRule)
            {
                LoadApprovalRules();
                CheckApprovalForDelete<ApprovalRule>(); 

                if (!ApproversSameAsReviewers && HasReviewerRule)
                {
                    CheckApprovalForDelete<ReviewRule>();
                }
            }

            // Check for action items.
            whereClause = "TargetType = ? and TargetID = ?";
            // Door action items that target this clearance by type name and ID are deleted along
            // with it. This query selects by target, unlike IsAccessRequestActionsFound, which
            // selects by action type.
            args = new object[] { typeof(Clearance).FullName, ObjectID };
            IDataServiceCollection coll = CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.FindCollection(typeof(DoorActionItem), whereClause, args) as IDataServiceCollection;
            if (coll != null)
            {
                foreach (DataServiceObject obj in coll)
                {
                    // if action exist, mark for deletion
                    obj.MarkForDeletion = true;
                    Container.Add(obj);
                }
                coll.Dispose();
            }

            // Check if there is any TaskRequest record for this clearance as a target, and update.
            whereClause = "TargetClass = ? and TargetID = ?";
            args = new object[] { typeof(Clearance).FullName, ObjectID };
            // Task requests that target this clearance are marked for deletion, have
            // ClearRelatedItems called with null, and are added to Container.
            var collection = CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.FindCollection(typeof(TaskRequest), whereClause, args) as IDataServiceCollection;
            if (collection!=null)
            {
                foreach (var obj in collection)
                {
                    var taskRequest = obj.Downcast<TaskRequest>();
                    
                    taskRequest.MarkForDeletion = true;
                    taskRequest.ClearRelatedItems(null);
                    Container.Add(taskRequest);
                }
                collection.Dispose();
            }
            // delete the actual object down below
            base.Delete();
        }

        private void CheckApprovalForDelete<ApprovalRuleType>() where ApprovalRuleType : ApprovalRule
        {
            // Exact type match, including rules already marked for deletion. Setting
            // MarkForDeletion to IsPrivate also clears an earlier deletion mark on any non-private
            // rule.
            var approvalRules = Container.Where(o => o.GetType() == typeof (ApprovalRuleType)).Cast<ApprovalRuleType>()
                .ToList();
            foreach (var approvalRule in approvalRules)
            {
                approvalRule.MarkForDeletion = approvalRule.IsPrivate;
            }
        }

        #region "Initialize/Approval Rule"

        protected override void Initialize(bool loadContainer)
        {
            // When the container is being loaded, approval and review rules are fetched before the
            // base initialization runs.
            if (loadContainer)
            {
                LoadApprovalRule();
                LoadReviewRule();
            }

            base.Initialize(loadContainer);
        }

        public bool LoadApprovalRules()
        {
            var approvalRuleLoaded = false;

            // The review rule is loaded only when the approval load succeeded and reviewers are
            // separate. With shared approvers, the result is just the approval load's result.
            approvalRuleLoaded = LoadApprovalRule();
            if (approvalRuleLoaded && !ApproversSameAsReviewers)
            {
                approvalRuleLoaded = LoadReviewRule();
            }

            return approvalRuleLoaded;
        }

        public bool LoadApprovalRule()
        {
            // Once a load has succeeded, later calls return true without querying. A failed
            // attempt leaves the flag false, so the next call tries again.
            if (_isApprovalRuleLoaded == false)
            {
                _isApprovalRuleLoaded = LoadApprovalRule(GUID, typeof (ApprovalRule));
            }

            return _isApprovalRuleLoaded;
        }

        public bool LoadReviewRule()
        {
            if (_isReviewRuleLoaded == false)
            {
                _isReviewRuleLoaded = LoadApprovalRule(GUID, typeof (ReviewRule));
            }

            return _isReviewRuleLoaded;
        }

        public bool HasAnyLoadedApprovalRules()
        {
            // Based on what Container holds right now, not on the load flags, so rules added by
            // hand also count.
            return HasLoadedApprovalRules() || HasLoadedReviewerRules();
        }

        private bool HasLoadedApprovalRules()
        {
            return Container.Any(o => o.GetType() == typeof (ApprovalRule) && !o.MarkForDeletion);
        }

        private bool HasLoadedReviewerRules()
        {
            return Container.Any(o => o.GetType() == typeof(ReviewRule) && !o.MarkForDeletion);
        }

        private bool LoadApprovalRule(Guid clearanceGUID, Type approvalRuleType)
        {
            // A default GUID skips the query and returns false, which leaves the caller's load
            // flag unset.
            if (clearanceGUID != default(Guid))
            {
                DataServiceCollection approvalCollection = null;
                string collectionLibraryName = string.Empty;
                string newErrorMessage = string.Empty;

                // Selects rules whose ClassType is the requested full type name and whose
                // OwnerGUID is this clearance. It returns true whenever the query succeeds, even
                // with zero rows, which sets the flag and prevents any reload.
                if (
                    DataUtilities.DataServiceLayerHelper.FindCollection(approvalRuleType.FullName,
                        "ClassType = ? AND OwnerGUID = ?",
                        new object[] {approvalRuleType.FullName, clearanceGUID}, ref collectionLibraryName,
                        ref newErrorMessage,
                        null, out approvalCollection))
                {
                    foreach (DataServiceObject approvalRule in approvalCollection)
                    {
                        if (approvalRule != null)
                        {
                            // Results are appended without checking for duplicates. The load flags
                            // are what keep repeated calls from adding the same rules twice.
                            Container.Add(approvalRule);
                        }
                    }
                    return true;
                }
            }

            return false;
        }


        public static void ValidateApprovalReviewMethodCombination(ApprovalRuleMethod approvalMethod, ApprovalRuleMethod reviewMethod)
        {
            // Only two combinations are rejected: an approval method of Everyone or EmergencyUse
            // together with a custom review method. Every other pairing passes.
            if ((approvalMethod == ApprovalRuleMethod.ApprovalRuleForEveryone ||
                approvalMethod == ApprovalRuleMethod.ApprovalRuleForEmergencyUse) && 
                reviewMethod == ApprovalRuleMethod.ApprovalRuleForReviewCustom)
            {
                var exception = new DataServiceException("ApprovalAndReviewMethodIncompatible", typeof (Clearance));
                exception.ReasonCode = DataServiceLayerExceptionCode.ValidationFailure;
                throw exception;
            }            
        }

        #endregion

        #region IReviewable

        bool IReviewable.OnReviewActionComplete(ObjectKey actionByKey, string comment)
        {
            // Records the reviewer from the first key value (it must be a boxed int), the local
            // current time and the comment. These are the fields that Validate lets only person
            // operators change.
            LastReviewDate = System.DateTime.Now;
            LastReviewedByID = (int)actionByKey.Values[0];
            ReviewerComment = comment;
            return true;
        }

        bool IReviewable.CreateReviewableTaskRequest(out ObjectKey taskRequestObjectKey)
        {
            lock (_taskRequestSync)
            {
                // Supress all out params
                taskRequestObjectKey = null;

                ReviewerApproverTask reviewTask = null;
                string errorMessage = string.Empty;
                string newErrorMessage = string.Empty;

                // A task is created only when the lookup for an uncompleted ReviewerApproverTask
                // with this TargetID finds nothing, reports no error message and returns no task.
                if (!DataUtilities.DataServiceLayerHelper.FindObject<ReviewerApproverTask>("TargetID = ? AND Status != ?", new object[] { ObjectID, TaskRequestStatus.Completed }, true, ref newErrorMessage, ref errorMessage, out reviewTask) 
                    && string.IsNullOrEmpty(errorMessage) 
                    && reviewTask == null)
                {
                    reviewTask = CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.CreateObject(typeof(ReviewerApproverTask)).Downcast<ReviewerApproverTask>();
                    ITaskRequestProcessor taskRequestProcessor = new ReviewableTaskRequestProcessor();
                    
                    // The task is added to this clearance's Container and targeted at it before
                    // initialization, so persisting the clearance below also saves the task.
                    Container.Add(reviewTask);
                    reviewTask.TargetKey = this.ObjectKey;

                    reviewTask = taskRequestProcessor.InitializeTask(reviewTask).Downcast<ReviewerApproverTask>();

                    // A task that initialization dismisses is marked for deletion straight away,
                    // so it is not kept when the clearance is persisted.
                    if (reviewTask.IsTaskDismissed())
                        reviewTask.MarkForDeletion = true;

                    // Send taks request to approver..
                    errorMessage = string.Empty;
                    // Persists this clearance together with the new task. taskRequestObjectKey
                    // receives the key that PersistObject reports. When an open task already
                    // existed, the key stays null.
                    DataUtilities.DataServiceLayerHelper.PersistObject<Clearance>(this, out taskRequestObjectKey, ref errorMessage);
                }

                // Returns true when the task found or just created is not dismissed. An existing
                // open task therefore yields true, but no new key.
                return !reviewTask.IsTaskDismissed();
            }
        }

        bool IReviewable.RequiresReviewingNow(int advancedNotice)
        {
            // Review is due only when a review rule exists, or when the approval rule also acts as
            // the review rule. A missing NextReviewDate means no review is due.
            if (HasReviewerRule || (HasApprovalRule && ApproversSameAsReviewers))
            {
                if (NextReviewDate != PlatformValues.MinDate)
                {
                    // A notice of zero or less falls back to the AccessManagement system variable
                    // ReviewEmailAdvancedNotice, which defaults to 14 days.
                    if (advancedNotice <= 0)
                       advancedNotice = SystemVariables.GetSystemVariableInt("AccessManagement", "ReviewEmailAdvancedNotice", 14);

                    TimeSpan nextReviewDateSpan = new TimeSpan(NextReviewDate.Ticks);
                    TimeSpan advancedNoticeSpan = new TimeSpan(advancedNotice, 0, 0, 0);
                    TimeSpan currentDateTime = new TimeSpan(DateTime.Now.Ticks);
                    
                    // Example: with NextReviewDate 20 days ahead and 14 days of notice, the result
                    // is false until 14 days or fewer remain, and true from then on.
                    return (currentDateTime >= (nextReviewDateSpan - advancedNoticeSpan));
                }
            }

            return false;
        }

        void IReviewable.OnReviewCompleted()
        {
            // A missing or past review date is first moved to now, so the schedule is advanced
            // from the present rather than from an old date.
            if (NextReviewDate == System.DateTime.MinValue || NextReviewDate < System.DateTime.Now)
                NextReviewDate = System.DateTime.Now;

            // Make sure that review schedule date is always in future.
            var recalculatedDate = GetNextReviewDate(NextReviewDate.AddDays(1));

            // The recalculated date, computed from one day after the current value, replaces
            // NextReviewDate only when it is later. For example, after an overdue review the date
            // moves to the schedule's next date after tomorrow.
            if (recalculatedDate > NextReviewDate)
                NextReviewDate = GetNextReviewDate(NextReviewDate.AddDays(1));
        }

        bool IReviewable.HasLoadedApprovalRule
        {
            // Reading IReviewable.ApprovalRule may trigger a lazy rule load, so this check can add
            // rules to Container.
            get { return ((IReviewable)this).ApprovalRule != null; }
        }

        IApprovalRule IReviewable.ApprovalRule
        {
            get
            {
                // With shared approvers the approval rule doubles as the review rule. Otherwise
                // the separate ReviewRule is returned, and it may be null.
                if (ApproversSameAsReviewers)
                    return this.ApprovalRule;

                return ReviewerRule;
            }
        }

        /// <summary>
        /// Gets the next review date.
        /// </summary>
        /// <param name="startDate">The start date.</param>
        public DateTime GetNextReviewDate(DateTime startDate)
        {
            // The date comes from Utility.GetNextRecurringScheduleDate for the current
            // ReviewScheduleID. OnReviewCompleted calls this with a start one day after
            // NextReviewDate.
            return Utility.GetNextRecurringScheduleDate(ReviewScheduleID, startDate);
        }

        #endregion
    }
}
