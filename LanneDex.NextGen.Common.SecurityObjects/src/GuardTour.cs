using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using TORLEVO.Enterprise.Common.Services;
using LanneDex.CrossFire.Common.Actions;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer.Import;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using System.Security.Permissions;
using LanneDex.CrossFire.Server.DataServiceLayer;    

namespace LanneDex.NextGen.Common.SecurityObjects
{
    /// <summary>
    /// Represents Guard Tour
    /// </summary>
    [LookUpID(typeof(Partition), "PartitionKey", "PartitionID", "ObjectID", "Name")]
    [LookUpID(typeof(ScheduleBase), "Reader1ScheduleKey", "Reader1ScheduleID", "ObjectID", "Name")]
    [LookUpID(typeof(Personnel), "GuardKey", "PersonnelID", "ObjectID", "Name")]
    [LookUpID(typeof(Group), "NotifyKey", "DefaultNotifyGroupID", "ObjectID", "Name")]
    [LookUpID(typeof(GuardTourStop), "LastStopKey", "LastStopID", "ObjectID", "Name")]
    [ChildCollection("LanneDex.NextGen.Common.SecurityObjects.GuardTourStop", "ObjectID", "TourID", 44, ChildOrder = 1)]
    [ChildCollection("LanneDex.NextGen.Common.SecurityObjects.GuardTourDocumentPair", "ObjectID", "TourID", 45, ChildOrder = 2)]
    [ChildCollection("LanneDex.NextGen.Common.SecurityObjects.GuardTourMessageLink", "ObjectID", "TourID", 46, ChildOrder = 3)]
    [ChildCollection("LanneDex.NextGen.Common.SecurityObjects.GuardTourGuards", "ObjectID", "GuardTourID", 47, ChildOrder = 4)]
    [ChildCollection("LanneDex.NextGen.Common.SecurityObjects.GuardTourScheduling", "ObjectID", "GuardTourID", ChildCollectionAccess.All, 48, ChildOrder = 5)]
    [DefaultSelectionColumns("Name, GuardKey, Enabled, TourStatus, LastStopKey, PercentComplete, NumStopErrors")]
    [ConfigurableClassAttribute(LocalityType = ConfigurableClassLocalityType.Both, ExistOnMAS=false, IsGroupable = false)]
    [ShowAssociation(typeof(GuardTourScheduling), "GuardTourID", "ObjectID")]
    [PersistentClass("GuardTour", false)]
    [ClassDescription(typeof(GuardTour), "GuardTourDescription")]
    [UserSelectable(UserSelectableParams.False)]
    [CLSCompliant(false)]
    [Guid("1A01AC44-5463-4932-A670-547940A924BC")]    
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjects")]
    public class GuardTour : DataServiceObject, LanneDex.NextGen.Common.SecurityObjectDefinitions.IGuardTour
    {
        /// <summary>
        /// The maximum number of enabled guard tours that can be enabled
        /// </summary>
        public const int MAX_ALLOWED_ENABLED_GUARD_TOURS = 200;

        private ObjectKey _newStopFromExecutorKey;

        #region SyncConflict
        /// <summary>
        /// <para>This method is called when a sync failure occurs.</para>
        /// </summary>
        /// <param name="sender">The code that called this method.</param>
        /// <param name="args">Arguments for the event.</param>
        internal static void SyncApplyChangeFailed(object sender, EventArgs args)
        {
            // Any failure with no matching conflict object gets a generic message that includes
            // the error text.
            var eArgs = args as ApplyChangeFailedEnhancedEventArgs;
            eArgs.CustomSyncError = "";

            // Check for a SQL error
            var sqlEx = eArgs.SyncEvent.Error as System.Data.SqlClient.SqlException;
            var conflictDso = SyncConflictUtilities.returnConflictDso(eArgs);
            if(conflictDso == null)
            {
                eArgs.CustomSyncError = string.Format(Properties.Resources.SqlErrorWithNoDSO, eArgs.SyncEvent.Error != null ? eArgs.SyncEvent.Error.Message : string.Empty);
                return;
            }

            if (sqlEx != null)
            {
                // SQL error 547 is a constraint violation. Here it is matched to the document-pair
                // TourID foreign key by the constraint name in the message text.
                if (sqlEx.Number == 547 && sqlEx.Message.IndexOf(@"FK_GuardTourDocumentPair_TourID", StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    eArgs.CustomSyncError = string.Format(Properties.Resources.TourNotReplicateDeletePersonnel, conflictDso["Name"]);
                }

                // if still unknown
                if (eArgs.CustomSyncError == "")
                {
                    // may actually want to alert them to the fact we have an unknown sql error
                    eArgs.CustomSyncError = string.Format(Properties.Resources.UnknownSqlError, sqlEx.Message);
                }
            }
        }
        #endregion

        #region IsDeviceUsedInGuardTourStop
        /// <summary>
        /// <para>This method is used to determine whether a device is assigned as a stop to any guard tour or not.</para>
        /// </summary>
        /// <param name="deviceClassType">Type of the device to be tested about. ex- AD_ElvenorInput, AD_ElvenorOutput, etc.</param>
        /// <param name="deviceID">ID of the device</param>
        /// <returns>true if device is used in guard tour stop; false otherwise</returns>
        internal static bool IsDeviceUsedInGuardTourStop(string deviceClassType, int deviceID)
        {
            bool isInUse = false;
            string whereClause = "DeviceID = ? AND DeviceClassType = ?";
            Object[] arguments = new object[] { deviceID, deviceClassType };

            // For input devices the check also covers use as a duress device on any stop. Because
            // AND binds tighter than OR, the duress match does not depend on the class type.
            if (typeof(Input).IsAssignableFrom(TypeManager.Instance[deviceClassType]))
            {
                whereClause = "DeviceID = ? AND DeviceClassType = ? OR DuressDeviceID = ?";
                arguments = new object[] { deviceID, deviceClassType, deviceID };
            }

            using (IDataServiceCollection lwcGuardTours = ClientServerConnection.Instance.FindCollection(
                typeof(GuardTourStop),
                whereClause,
                arguments, null, CollectionOptions.UseNoContext) as IDataServiceCollection)
            {
                // Any matching stop on any tour counts as in use.
                if (lwcGuardTours != null && lwcGuardTours.Count > 0)
                {
                    isInUse = true;
                }
            }
            return isInUse;
        }
        #endregion

        #region Non-Persistent Properties
        /// <summary>
        /// Gets or sets the <see cref="ObjectKey"/> of the partition this guard tour belongs to.
        /// </summary>
        [PropertyCacheEnabled("PartitionID")]
        [ToolTipText(typeof(GuardTour), "GuardTourPartitionKeyToolTipText")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.AuditAdd | NoAuditDetailAttributeOptions.AuditDelete | NoAuditDetailAttributeOptions.AuditModify)]
        [Configurable((ConfigurableParams)0x06)]
        [UserSelectable(UserSelectableParams.UserSelectableOnConfig)]
        [UserInterfaceProperty(QuickSearch = false, ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl")]
        public ObjectKey PartitionKey
        {
            get
            {
                // Any ID below 1, including the int.MinValue default, gives a key with ID 0.
                if (this.PartitionID < 1)
                {
                    return new ObjectKey(typeof(Partition), 0);
                }

                return new ObjectKey(typeof(Partition), this.PartitionID);
            }
            set
            {
                // A null or empty key falls back to the server's default partition rather than 0.
                if(value == null || value.Values == null || value.Values[0] == null)
                {
                    this.PartitionID = ApplicationServerClient.Instance.ApplicationServer.DefaultPartitionId;
                    return;
                }
                this.PartitionID = (int)(value.Values[0]);
            }
        }

        /// <summary>
        /// Gets or sets the <see cref="ObjectKey"/> of the reader 1 schedule to be used for schedule-based tours.
        /// </summary>
        [PropertyCacheEnabled("Reader1ScheduleID")]
        [UserSelectable(UserSelectableParams.UserSelectableOnConfig)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl")]
        [ToolTipText(typeof(GuardTour), "GuardTourReader1ScheduleKeyToolTipText")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.AuditAdd | NoAuditDetailAttributeOptions.AuditDelete | NoAuditDetailAttributeOptions.AuditModify)]
        public ObjectKey Reader1ScheduleKey
        {
            get
            {
                // Both 0 and the int.MinValue default mean no schedule.
                if (this.Reader1ScheduleID == 0 || this.Reader1ScheduleID == Int32.MinValue)
                    return new ObjectKey(typeof(ScheduleBase), 0);

                return new ObjectKey(typeof(ScheduleBase), this.Reader1ScheduleID);
            }
            set
            {
                // A null key leaves the schedule unchanged. A key with no values clears it.
                if (value != null)
                {
                    if (value.Values == null)
                        this.Reader1ScheduleID = 0;
                    else
                        this.Reader1ScheduleID = (int)(value.Values[0]);
                }
            }
        }

        [PropertyCacheEnabled]
        [UserSelectable(UserSelectableParams.UserSelectableOnClientMMC)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.AuditAdd | NoAuditDetailAttributeOptions.AuditDelete | NoAuditDetailAttributeOptions.AuditModify)]
        [Configurable((ConfigurableParams)5)]
        public int TimeZoneID
        {
            get
            {
                // The time zone comes from the stop whose CheckInOrder is 1. Each read queries the
                // database, and the result is 0 when no such stop exists.
                string whereClause = "CheckInOrder = 1 and TourID = ?";
                Object[] arguments = new Object[] { this.ObjectID };
                GuardTourStop stop = ClientServerConnection.Instance.FindObject(typeof(GuardTourStop), whereClause, arguments, false) as GuardTourStop;
                if (stop == null)
                {
                    return 0;
                }
                return stop.GetTimeZoneID(); 
            }            
        }

        [PropertyCacheEnabled("TimeZoneID")]
        [UserSelectable(UserSelectableParams.UserSelectableOnClientMMC)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.AuditAdd | NoAuditDetailAttributeOptions.AuditDelete | NoAuditDetailAttributeOptions.AuditModify)]
        [Configurable((ConfigurableParams)5)]
        public ObjectKey TimeZoneObjectKey
        {
            get
            {
                // int.MinValue is mapped to key 0 so that the key always holds a real int.
                ObjectKey ok = new ObjectKey(typeof(LanneDex.CrossFire.Common.Objects.TimeZone), new object[] { int.MinValue == TimeZoneID ? 0 : TimeZoneID });                
                return ok;
            }
        }
        private string _timeZoneName = "";

        [PropertyCacheEnabled("TimeZoneID, TimeZoneObjectKey")]
        [UserSelectable(UserSelectableParams.UserSelectableOnConfig)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox")]
        [ToolTipText(typeof(GuardTour), "GuardTourTimeZoneToolTipText")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.AuditAdd | NoAuditDetailAttributeOptions.AuditDelete | NoAuditDetailAttributeOptions.AuditModify)]
        [Configurable((ConfigurableParams)5)]
        public string TimeZoneName
        {
            get
            {
                _timeZoneName = "";
                // A lookup happens only for a positive time zone ID, otherwise the name is empty.
                if (this.TimeZoneID > 0)
                {
                    ITimeZone tz = ClientServerConnection.Instance.FindObject(this.TimeZoneObjectKey, false) as ITimeZone;
                    _timeZoneName = tz.Name;
                }
                return _timeZoneName;
            }
        }

        [UserSelectable(UserSelectableParams.UserSelectableOnClientMMC)]
        public ObjectKey NewStopFromExecutorKey
        {
            get { return this._newStopFromExecutorKey; }
            set { this._newStopFromExecutorKey = value; }
        }

        /// <summary>
        /// Gets the logical state of the guard tour.
        /// </summary>
        [MonitorState]
        [PropertyCacheEnabled("Enabled,ErrorOccurred,InDuress,TourStatus")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.AuditAdd | NoAuditDetailAttributeOptions.AuditDelete | NoAuditDetailAttributeOptions.AuditModify)]
        public GuardTourMonitorState MonitorState
        {
            get
            {
                // A disabled tour always reports Disabled, whatever its status or duress flag.
                if (!this.Enabled)
                {
                    return GuardTourMonitorState.Disabled;
                }

                // Duress overrides every other state except Activated, and except the raw value
                // -1, which is the stored default for TourStatus.
                if (this.TourStatus != GuardTourStatus.Activated && (int)this.TourStatus != (-1) && this.InDuress)
                {
                    return GuardTourMonitorState.Duress;
                }

                switch (this.TourStatus)
                {
                    case (LanneDex.NextGen.Common.SecurityObjectDefinitions.GuardTourStatus.Activated):
                        {
                            return GuardTourMonitorState.Wait;
                        }
                    case (LanneDex.NextGen.Common.SecurityObjectDefinitions.GuardTourStatus.StartedOnTime):
                        {
                            if (this.ErrorOccurred)
                                return GuardTourMonitorState.ErrorOccurredWhileInProgress;
                            else
                                return GuardTourMonitorState.InProgress;
                        }
                    case (LanneDex.NextGen.Common.SecurityObjectDefinitions.GuardTourStatus.Suspended):
                        {
                            return GuardTourMonitorState.Suspended;
                        }
                    case (LanneDex.NextGen.Common.SecurityObjectDefinitions.GuardTourStatus.Resumed):
                        {
                            return GuardTourMonitorState.Resumed;
                        }
                    case (LanneDex.NextGen.Common.SecurityObjectDefinitions.GuardTourStatus.Completed):
                        {
                            if (this.ErrorOccurred)
                                return GuardTourMonitorState.Completed_Error;
                            else
                                return GuardTourMonitorState.Completed;
                        }
                    case (LanneDex.NextGen.Common.SecurityObjectDefinitions.GuardTourStatus.CompletedEarly):
                        {
                            return GuardTourMonitorState.CompletedEarly;
                        }
                    case (LanneDex.NextGen.Common.SecurityObjectDefinitions.GuardTourStatus.CompletedLate):
                        {
                            return GuardTourMonitorState.CompletedLate;
                        }
                    case (LanneDex.NextGen.Common.SecurityObjectDefinitions.GuardTourStatus.StartedLate):
                        {
                            if (this.ErrorOccurred)
                                return GuardTourMonitorState.ErrorOccurredWhileStartedLate;
                            else
                                return GuardTourMonitorState.StartedLate;
                        }
                    case (LanneDex.NextGen.Common.SecurityObjectDefinitions.GuardTourStatus.OutOfSequence):
                        {
                            return GuardTourMonitorState.OutOfSequence;
                        }
                    case (LanneDex.NextGen.Common.SecurityObjectDefinitions.GuardTourStatus.SuspendedTooLong):
                        {
                            return GuardTourMonitorState.SuspendedTooLong;
                        }
                    case (LanneDex.NextGen.Common.SecurityObjectDefinitions.GuardTourStatus.NotCompletedOnTime):
                        {
                            return GuardTourMonitorState.NotCompletedOnTime;
                        }
                    // Passed through by number: status 17 (FailedToStart) is monitor state 17.
                    // Statuses 7 (Resumed) and 15 (NotCompletedOnTime) are handled above.
                    case ((LanneDex.NextGen.Common.SecurityObjectDefinitions.GuardTourStatus)17):
                        {
                            return (GuardTourMonitorState)17;
                        }
                    // An error status maps to Canceled only when CancelOnError is set. Otherwise
                    // it is traced and falls through to Unknown.
                    case (LanneDex.NextGen.Common.SecurityObjectDefinitions.GuardTourStatus.Error):
                        {
                            if (this.CancelOnError)
                                return GuardTourMonitorState.Canceled;
                            else
                                Trace.WriteLine(string.Format("Unhandled status in GuardTour.MonitorState: {0}", Enum.GetName(typeof(GuardTourStatus), this.TourStatus)));
                            break;
                        }
                    default:
                        {
                            Trace.WriteLine(string.Format("Unhandled status in GuardTour.MonitorState: {0}", Enum.GetName(typeof(GuardTourStatus), this.TourStatus)));
                            break;
                        }
                }
                // This is reached for any status with no mapping above, including Inactive and -1.
                return GuardTourMonitorState.Unknown;
            }
        }

        /// <summary>
        /// Gets or sets the MinCompleteTime value as a DateTime for Client display purposes only.
        /// It does NOT get persisted in the database.
        /// </summary>
        [PropertyCacheEnabled("MinCompleteTime")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.AuditAdd | NoAuditDetailAttributeOptions.AuditDelete | NoAuditDetailAttributeOptions.AuditModify)]
        [ToolTipText(typeof(GuardTour), "GuardTourMinCompleteTimeToolTipText")]
        [UserSelectable(UserSelectableParams.UserSelectableOnClientMMC)]
        [DynamicView(typeof(GuardTour), DynamicViewColumnType.DisplayOnly, "TimeFormatHHMM", DateTimeKind = DateTimeKind.Local)]
        [UserInterfaceProperty(QuickSearch = false, ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker")]
        [Configurable((ConfigurableParams)5)]
        public DateTime MinCompleteTimeDisplay
        {
            get { return GetTime(this.MinCompleteTime); }
            // Seconds are dropped, so a set value is stored as whole minutes from midnight. For
            // example, 01:30:45 is stored as 5400.
            set { this.MinCompleteTime = ((value.Hour * 3600) + (value.Minute * 60)); }
        }

        /// <summary>
        /// Gets or sets the MinRandomTime value as a DateTime for Client display purposes only.
        /// It does NOT get persisted in the database.
        /// </summary>
        [PropertyCacheEnabled("MinRandomTime")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.AuditAdd | NoAuditDetailAttributeOptions.AuditDelete | NoAuditDetailAttributeOptions.AuditModify)]
        [ToolTipText(typeof(GuardTour), "GuardTourMinRandomTimeToolTipText")]
        [UserSelectable(UserSelectableParams.UserSelectableOnClientMMC)]
        [DynamicView(typeof(GuardTour), DynamicViewColumnType.DisplayOnly, "TimeFormatHHMM", DateTimeKind = DateTimeKind.Local)]
        [UserInterfaceProperty(QuickSearch = false, ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker")]
        [Configurable((ConfigurableParams)5)]
        public DateTime MinRandomTimeDisplay
        {
            get { return GetTime(this.MinRandomTime); }
            set { this.MinRandomTime = ((value.Hour * 3600) + (value.Minute * 60)); }
        }

        /// <summary>
        /// Gets or sets the MaxCompleteTime value as a DateTime for Client display purposes only.
        /// It does NOT get persisted in the database.
        /// </summary>
        [PropertyCacheEnabled("MaxCompleteTime")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.AuditAdd | NoAuditDetailAttributeOptions.AuditDelete | NoAuditDetailAttributeOptions.AuditModify)]
        [ToolTipText(typeof(GuardTour), "GuardTourMaxCompleteTimeToolTipText")]
        [UserSelectable(UserSelectableParams.UserSelectableOnClientMMC)]
        [DynamicView(typeof(GuardTour), DynamicViewColumnType.DisplayOnly, "TimeFormatHHMM", DateTimeKind = DateTimeKind.Local)]
        [UserInterfaceProperty(QuickSearch = false, ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker")]
        [Configurable((ConfigurableParams)5)]
        public DateTime MaxCompleteTimeDisplay
        {
            get { return GetTime(this.MaxCompleteTime); }
            set { this.MaxCompleteTime = ((value.Hour * 3600) + (value.Minute * 60)); }
        }

        /// <summary>
        /// Gets or sets the MaxRandomTime value as a DateTime for Client display purposes only.
        /// It does NOT get persisted in the database.
        /// </summary>
        [PropertyCacheEnabled("MaxRandomTime")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.AuditAdd | NoAuditDetailAttributeOptions.AuditDelete | NoAuditDetailAttributeOptions.AuditModify)]
        [ToolTipText(typeof(GuardTour), "GuardTourMaxRandomTimeToolTipText")]
        [UserSelectable(UserSelectableParams.UserSelectableOnClientMMC)]
        [DynamicView(typeof(GuardTour), DynamicViewColumnType.DisplayOnly, "TimeFormatHHMM", DateTimeKind = DateTimeKind.Local)]
        [UserInterfaceProperty(QuickSearch = false, ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker")]
        [Configurable((ConfigurableParams)5)]
        public DateTime MaxRandomTimeDisplay
        {
            get { return GetTime(this.MaxRandomTime); }
            set { this.MaxRandomTime = ((value.Hour * 3600) + (value.Minute * 60)); }
        }

        /// <summary>
        /// Gets a DateTime from a time value given in seconds.
        /// </summary>
        private DateTime GetTime(long timeInt)
        {
            // Seconds are split into hours and minutes, and the date part is fixed at 2000-01-01.
            // For example, 5430 gives 01:30. A value of 86400 or more, or a negative value, makes
            // the DateTime constructor throw.
            long time = timeInt;
            int hour = (int)(time / 3600);
            time -= (hour * 3600);
            int min = (int)(time / 60);
            return new DateTime(2000, 1, 1, hour, min, 0);
        }

        /// <summary>
        /// Gets or sets the MaxSuspendTime value as a DateTime for Client display purposes only.
        /// It does NOT get persisted in the database.
        /// </summary>
        [PropertyCacheEnabled("MaxSuspendTime")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.AuditAdd | NoAuditDetailAttributeOptions.AuditDelete | NoAuditDetailAttributeOptions.AuditModify)]
        [ToolTipText(typeof(GuardTour), "GuardTourMaxSuspendTimeToolTipText")]
        [UserSelectable(UserSelectableParams.UserSelectableOnClientMMC)]
        [DynamicView(typeof(GuardTour), DynamicViewColumnType.DisplayOnly, "TimeFormatHHMM", DateTimeKind = DateTimeKind.Local)]
        [UserInterfaceProperty(QuickSearch = false, ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker")]
        [Configurable((ConfigurableParams)5)]
        public DateTime MaxSuspendTimeDisplay
        {
            get { return GetTime(this.MaxSuspendTime); }
            set { this.MaxSuspendTime = ((value.Hour * 3600) + (value.Minute * 60)); }
        }

        /// <summary>
        /// Gets or sets the <see cref="ObjectKey"/> of the group to use for default alarm notification recipients.
        /// </summary>
        [PropertyCacheEnabled("DefaultNotifyGroupID")]
        [ToolTipText(typeof(GuardTour), "GuardTourNotifyKeyToolTipText")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.AuditAdd | NoAuditDetailAttributeOptions.AuditDelete | NoAuditDetailAttributeOptions.AuditModify)]
        [UserSelectable(UserSelectableParams.UserSelectableOnConfig)]
        [UserInterfaceProperty(QuickSearch = false, ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl")]
        public ObjectKey NotifyKey
        {
            get { return new ObjectKey(typeof(Group), this.DefaultNotifyGroupID); }
            set
            {
                if (value.Values == null)
                    this.DefaultNotifyGroupID = 0;
                else
                    this.DefaultNotifyGroupID = (int)(value.Values[0]);
            }
        }

        /// <summary>
        /// Gets or sets the <see cref="ObjectKey"/> of the guard personnel to selected for the guard tour.
        /// </summary>
        [PropertyCacheEnabled("PersonnelID")]
        [ToolTipText(typeof(GuardTour), "GuardTourGuardKeyToolTipText")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.AuditAdd | NoAuditDetailAttributeOptions.AuditDelete | NoAuditDetailAttributeOptions.AuditModify)]
        [UserSelectable(UserSelectableParams.UserSelectableOnConfig)]
        [UserInterfaceProperty(QuickSearch = false, ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl")]
        public ObjectKey GuardKey
        {
            get
            {
                if (this.PersonnelID < 1)
                {
                    return new ObjectKey(typeof(Personnel), 0);
                }

                return new ObjectKey(typeof(Personnel), this.PersonnelID);
            }
            set
            {
                if (value.Values == null)
                    this.PersonnelID = 0;
                else
                    this.PersonnelID = (int)(value.Values[0]);
            }
        }

        /// <summary>
        /// Gets or sets the <see cref="ObjectKey"/> of the last guard tour stop read to this guard tour.
        /// </summary>
        [PropertyCacheEnabled("LastStopID")]
        [ToolTipText(typeof(GuardTour), "GuardTourLastStopKeyToolTipText")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.AuditAdd | NoAuditDetailAttributeOptions.AuditDelete | NoAuditDetailAttributeOptions.AuditModify)]
        [Configurable((ConfigurableParams)5)]
        [UserSelectable(UserSelectableParams.UserSelectableOnConfig)]
        [UserInterfaceProperty(QuickSearch = false, ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl")]
        public ObjectKey LastStopKey
        {
            get
            {
                if (this.LastStopID < 1)
                {
                    return new ObjectKey(typeof(GuardTourStop), 0);
                }

                return new ObjectKey(typeof(GuardTourStop), this.LastStopID);
            }
            set
            {
                if (value.Values == null)
                    this.LastStopID = 0;
                else
                    this.LastStopID = (int)(value.Values[0]);
            }
        }

        /// <summary>
        /// Gets the MinCompleteTime value as a formatted string for Client display purposes only.
        /// It does NOT get persisted in the database.
        /// </summary>
        [PropertyCacheEnabled("MinCompleteTime")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.AuditAdd | NoAuditDetailAttributeOptions.AuditDelete | NoAuditDetailAttributeOptions.AuditModify)]
        [ToolTipText(typeof(GuardTourStop), "GuardTourMinCompleteTimeToolTipText")]
        [UserSelectable(UserSelectableParams.UserSelectableOnConfig)]
        [UserInterfaceProperty(QuickSearch = false, ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox")]
        [Configurable((ConfigurableParams)5)]
        public string MinCompleteTimeString
        {
            get { return getTimeString(this.MinCompleteTime); }
        }

        /// <summary>
        /// Gets the MaxCompleteTime value as a formatted string for Client display purposes only.
        /// It does NOT get persisted in the database.
        /// </summary>
        [PropertyCacheEnabled("MaxCompleteTime")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.AuditAdd | NoAuditDetailAttributeOptions.AuditDelete | NoAuditDetailAttributeOptions.AuditModify)]
        [ToolTipText(typeof(GuardTourStop), "GuardTourMaxCompleteTimeToolTipText")]
        [UserSelectable(UserSelectableParams.UserSelectableOnConfig)]
        [UserInterfaceProperty(QuickSearch = false, ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox")]
        [Configurable((ConfigurableParams)5)]
        public string MaxCompleteTimeString
        {
            get { return getTimeString(this.MaxCompleteTime); }
        }

        /// <summary>
        /// Gets the MinRandomTime value as a formatted string for Client display purposes only.
        /// It does NOT get persisted in the database.
        /// </summary>
        [PropertyCacheEnabled("MinRandomTime")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.AuditAdd | NoAuditDetailAttributeOptions.AuditDelete | NoAuditDetailAttributeOptions.AuditModify)]
        [ToolTipText(typeof(GuardTourStop), "GuardTourMinRandomTimeToolTipText")]
        [UserSelectable(UserSelectableParams.UserSelectableOnConfig)]
        [UserInterfaceProperty(QuickSearch = false, ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox")]
        [Configurable((ConfigurableParams)5)]
        public string MinRandomTimeString
        {
            get { return getTimeString(this.MinRandomTime); }
        }

        /// <summary>
        /// Gets the MaxRandomTime value as a formatted string for Client display purposes only.
        /// It does NOT get persisted in the database.
        /// </summary>
        [PropertyCacheEnabled("MaxRandomTime")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.AuditAdd | NoAuditDetailAttributeOptions.AuditDelete | NoAuditDetailAttributeOptions.AuditModify)]
        [ToolTipText(typeof(GuardTourStop), "GuardTourMaxRandomTimeToolTipText")]
        [UserSelectable(UserSelectableParams.UserSelectableOnConfig)]
        [UserInterfaceProperty(QuickSearch = false, ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox")]
        [Configurable((ConfigurableParams)5)]
        public string MaxRandomTimeString
        {
            get { return getTimeString(this.MaxRandomTime); }
        }

        /// <summary>
        /// Gets the MaxSuspendTime value as a formatted string for Client display purposes only.
        /// It does NOT get persisted in the database.
        /// </summary>
        [PropertyCacheEnabled("MaxSuspendTime")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.AuditAdd | NoAuditDetailAttributeOptions.AuditDelete | NoAuditDetailAttributeOptions.AuditModify)]
        [ToolTipText(typeof(GuardTourStop), "GuardTourMaxSuspendTimeToolTipText")]
        [UserSelectable(UserSelectableParams.UserSelectableOnConfig)]
        [UserInterfaceProperty(QuickSearch = false, ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox")]
        [Configurable((ConfigurableParams)5)]
        public string MaxSuspendTimeString
        {
            get { return getTimeString(this.MaxSuspendTime); }
        }

        /// <summary>
        /// Gets the string version of TourStatus for view purpose only.
        /// It does NOT get persisted in the database.
        /// </summary>
        [UserSelectable(UserSelectableParams.UserSelectableOnClientMMC)]
        public String TourStatusString
        {
            get
            {
                // The resource key is built from the enum name. For example, StartedLate looks up
                // "GuardTourStatus_StartedLate", and a missing key returns null.
                string tourStatus = "GuardTourStatus_" + TourStatus.ToString();
                return Properties.Resources.ResourceManager.GetString(tourStatus);
            }
        }

        /// <summary>
        /// Gets a formatted string from a time variable.
        /// </summary>
        /// <param name="timeInSeconds">Time value</param>
        /// <returns>Formatted string</returns>
        private string getTimeString(long timeInSeconds)
        {
            // Zero is handled directly and gives the same result as the general path. For example,
            // 3660 formats as "01:01".
            if (timeInSeconds == 0)
            {
                return "00:00";
            }

            long hours = timeInSeconds / 3600;
            long minutes = (timeInSeconds - (hours * 3600)) / 60;

            return String.Format("{0:D2}:{1:D2}", hours, minutes);
        }
        #endregion

        /// <summary>
        /// Checks the guard tour's internal container to see if the supplied object key is already a stop on the tour.
        /// </summary>
        /// <param name="key">The object key of the device being added to the tour as a stop.</param>
        /// <returns>True or False</returns>
        public bool CheckForDuplicateStop(ObjectKey key)
        {
            bool isDuplicate = false;

            // Only stops already in Container are checked, and keys are compared with ==. Stops
            // marked for deletion still count as duplicates.
            foreach(object o in this.Container)
            {
                var stop = o as GuardTourStop;
                if(stop != null && stop.DeviceKey == key)
                {
                    isDuplicate = true;
                    break;
                }
            }

            return isDuplicate;
        }

        public override void CopyTo(IDataServiceObject newObject)
        {
            var newGuardTour = newObject as GuardTour;

            // Copying happens only into an object that is still New. Any other target is left
            // unchanged.
            if (newGuardTour != null && newGuardTour.State == ObjectState.New)
            {
                newGuardTour.CancelOnError = CancelOnError;
                newGuardTour.DefaultNotifyGroupID = DefaultNotifyGroupID;
                newGuardTour.Description = Description;
                // The copy always starts disabled, which keeps it out of the enabled-tour limit
                // until someone enables it.
                newGuardTour.Enabled = false;
                newGuardTour.LogOnAction = LogOnAction;
                newGuardTour.MaxCompleteTime = MaxCompleteTime;
                newGuardTour.MaxRandomTime = MaxRandomTime;
                newGuardTour.MaxSuspendTime = MaxSuspendTime;
                newGuardTour.MinCompleteTime = MinCompleteTime;
                newGuardTour.MinRandomTime = MinRandomTime;
                newGuardTour.PartitionID = PartitionID;
                newGuardTour.Reader1Initiates = Reader1Initiates;
                newGuardTour.Reader1ScheduleID = Reader1ScheduleID;
                newGuardTour.TourType = TourType;
                // The copy gets a new GUID so that it does not share the source tour's identity.
                newGuardTour.GUID = Guid.NewGuid();

                // This copies whatever is loaded in Container. Children that were never loaded are
                // not copied.
                foreach(var container in this.Container)
                {
                    if(container is IGuardTourStop)
                    {
                        var guardId = container as IGuardTourStop;
                        // Children are created fresh through this tour's factory methods and
                        // copied field by field. The copy never shares child instances with the
                        // source.
                        var newGuardId = this.NewGuardTourStop();
                        guardId.CopyTo(newGuardId);
                        newGuardTour.Container.Add(newGuardId);
                    }
                    else if(container is IActionItem)
                    {
                        var actionId = container as IActionItem;
                        var newActionId = this.NewActionItem();
                        actionId.CopyTo(newActionId);
                        // Source fields are copied across by hand after CopyTo.
                        newActionId.SourceType = actionId.SourceType;
                        newActionId.SourceID = actionId.SourceID;
                        newGuardTour.Container.Add(newActionId);
                    }                    
                    else if(container is IGuardTourGuards)
                    {
                        var guardItem = container as IGuardTourGuards;
                        var newGuardItem = this.NewGuardItem();
                        guardItem.CopyTo(newGuardItem);
                        newGuardTour.Container.Add(newGuardItem);
                    }
                    else if(container is IGuardTourMessageLink)
                    {
                        var guardMessage = container as IGuardTourMessageLink;
                        var newGuardMessage = this.NewMessageLink();
                        guardMessage.CopyTo(newGuardMessage);
                        newGuardTour.Container.Add(newGuardMessage);
                    }
                    else if(container is IGuardTourDocumentPair)
                    {
                        var guardDocument = container as IGuardTourDocumentPair;
                        var newGuardDocument = this.NewDocumentPair();
                        guardDocument.CopyTo(newGuardDocument);
                        newGuardTour.Container.Add(newGuardDocument);
                    }
                }
            }
        }

        protected override void Initialize(bool loadContainer)
        {
            Utilities.XFFormattedTrace(_traceSwitch, TraceLevel.Verbose, "In GuardTour.Initialize; Id: {0}", this.ObjectKey == null ? 0 : this.ObjectKey.Values[0]);

            // New tours have no stored ID, so there are no children to load.
            if (this.State == ObjectState.New)
            {
                return;
            }

            if (loadContainer)
            {
                LoadContainer();
            }
        }

        protected override void Validate(IDataServiceObject currentOperator)
        {
            // Don't bother validating this object if it is being updated due to the background TourGuards worker running or actioning a guard tour action;
            // doing so could result in goofy behaviour (such as us finding this new tour where  Enabled = true) while the change is applied
            // when the define worker is trying to satisfy the user's request to disable this tour.
            if (base.ChangedPropertyDictionary.ContainsKey("TourState") ||
                base.ChangedPropertyDictionary.ContainsKey("TourStatus") ||
                base.ChangedPropertyDictionary.ContainsKey("PersonnelID") ||
                base.ChangedPropertyDictionary.ContainsKey("TourRunning") ||
                base.ChangedPropertyDictionary.ContainsKey("ErrorOccured") ||
                base.ChangedPropertyDictionary.ContainsKey("LastStopID") ||
                base.ChangedPropertyDictionary.ContainsKey("PercentComplete") ||
                base.ChangedPropertyDictionary.ContainsKey("NumStopErrors") ||
                base.ChangedPropertyDictionary.ContainsKey("InDuress"))
            {
                return;
            }

            // DE16934: Validate operator rights on recordset level. We check if operator can write to gurad tour only when we are updating tour,
            // not when we are just setting status.
            if (this.State == ObjectState.Modified)
            {
                // modification is allowed when the tour is disabled or when the user is changing 'Enabled' from false to true
                bool userEnablingTour = !this.Enabled || 
                    ChangedProperties.Any(pcea => (pcea.Property == "Enabled" && (bool)pcea.NewValue == true && (bool)pcea.OldValue == false));


                // If user is doing modification other than enabling the tour, then his modification should be restricted else,
                // if the user is only enabling the tour then his modification should be allowed
                bool isRestrictedModification = false;
                if (!userEnablingTour)
                {
                    // An enabled tour that stays enabled may change only properties in
                    // _alwaysAllowedProperties, compared case-insensitively.
                    isRestrictedModification = ChangedProperties.Any(pcea => (!_alwaysAllowedProperties.Contains(pcea.Property, StringComparer.OrdinalIgnoreCase)));
                }
                
                if (isRestrictedModification)
                {
                    DataServiceException ex = new DataServiceException("NoEnableWithoutDisable", typeof(GuardTour));
                    ex.ReasonCode = DataServiceLayerExceptionCode.OperationCausesInconsistencyInDatabase;
                    throw ex;
                }
            }

            // Name is never null here because the getter returns "" for a missing value.
            if (Name == string.Empty)
            {
                DataServiceException ex = new DataServiceException("NoGuardTourName", typeof(GuardTourStop));
                ex.ReasonCode = DataServiceLayerExceptionCode.OperationCausesInconsistencyInDatabase;
                throw ex;
            }
            ValidateTimes();

            // Container checks run only when children are loaded or added.
            if (Container.Count > 0)
            {
                ValidateContainer();
            }

            // A reader-1-started tour needs a schedule. The getter returns int.MinValue when no
            // schedule is stored, so that also fails.
            if(this.Reader1Initiates && this.Reader1ScheduleID <= 0)
            {
                var ex = new DataServiceException("GuardTourNoSchedule", typeof(GuardTourStop));
                ex.ReasonCode = DataServiceLayerExceptionCode.OperationCausesInconsistencyInDatabase;
                throw ex;
            }            

            // check to see if we should be allowed to modify the dso
            AppServerValidationHelper.ValidateLocalOnlyObject(this);

            // Should only count guard tour which are enabled other that the one which is to be updated, But as per current implementation this
            // should work, as in refresh function we refresh enabled info of guard tour afresh.
            if (this.ChangedPropertyDictionary.ContainsKey("Enabled") && this.Enabled)
            {
                // check if total enabled guard tour exceeds the limit
                string whereClause = "Enabled = ?";
                Object[] arguments2 = new object[] { 1 };
                IDataServiceCollection lwcGuardTours = ClientServerConnection.Instance.FindCollection(typeof(GuardTour), whereClause,
                                                        arguments2, null, CollectionOptions.UseNoContext) as DataServiceCollection;
                // With 200 tours already enabled, enabling one more is rejected.
                if (lwcGuardTours != null && lwcGuardTours.Count >= MAX_ALLOWED_ENABLED_GUARD_TOURS)
                {
                    DataServiceException ex = new DataServiceException("GuardTourMaxReached", typeof(GuardTourStop));
                    ex.ReasonCode = DataServiceLayerExceptionCode.OperationCausesInconsistencyInDatabase;
                    throw ex;
                }
            }
        }

        private void ValidateTimes()
        {
            // validate that the max time is greater than the min time.
            if (this.MinCompleteTime >= this.MaxCompleteTime)
            {
                DataServiceException ex = new DataServiceException("GuardTourMinMaxTimeError", typeof(GuardTourStop));
                ex.ReasonCode = DataServiceLayerExceptionCode.OperationCausesInconsistencyInDatabase;
                throw ex;
            }

            // Every time value is in seconds and must be at most 86340 (23:59), so that it fits
            // the HH:MM display.
            if (this.MinCompleteTime > (86400 - 60) || this.MinRandomTime > (86400 - 60) || this.MaxCompleteTime > (86400 - 60) || this.MaxSuspendTime > (86400 - 60) || this.MaxRandomTime > (86400 - 60))
            {
                DataServiceException ex = new DataServiceException("GuardTourInvalidMaxTime", typeof(GuardTourStop));
                ex.ReasonCode = DataServiceLayerExceptionCode.OperationCausesInconsistencyInDatabase;
                throw ex;
            }
            // A minimum of zero is allowed, and only negative values fail.
            if (this.MinCompleteTime < 0 || this.MinRandomTime < 0)
            {
                string min = Properties.Resources.Minimum;
                object[] arguments = { min, 0 };
                DataServiceException ex = new DataServiceException("GuardTourInvalidMinTime", typeof(GuardTourStop), arguments);
                ex.ReasonCode = DataServiceLayerExceptionCode.OperationCausesInconsistencyInDatabase;
                throw ex;
            }
            // Maximum values must be at least 60 seconds (one minute). The message argument 1 is
            // the minimum in minutes.
            if (this.MaxCompleteTime < (1 * 60) || this.MaxSuspendTime < (1 * 60) || this.MaxRandomTime < (1 * 60))
            {
                string max = Properties.Resources.Maximum;
                object[] arguments = { max, 1 };
                DataServiceException ex = new DataServiceException("GuardTourInvalidMinTime", typeof(GuardTourStop), arguments);
                ex.ReasonCode = DataServiceLayerExceptionCode.OperationCausesInconsistencyInDatabase;
                throw ex;
            }
            // The random window must have a positive width, with MaxRandomTime strictly above
            // MinRandomTime.
            if (this.MaxRandomTime <= this.MinRandomTime)
            {
                DataServiceException ex = new DataServiceException("GuardTourMinRandomTimeError", typeof(GuardTourStop));
                ex.ReasonCode = DataServiceLayerExceptionCode.OperationCausesInconsistencyInDatabase;
                throw ex;
            }
        }
        private void ValidateContainer()
        {
            int stopCount = 0;
            List<int> checkOrders = new List<int>();
            List<int> duressList = new List<int>();
            List<int> readerList = new List<int>();
            List<int> guardCheck = new List<int>();
            List<int> documentCheck = new List<int>();
            int documentCount = 0;
            int maxDocumentCount = 10;            

            foreach (var container in Container)
            {
                if (container is IGuardTourStop)
                {
                    var stop = container as GuardTourStop;
                    // Stops being deleted are ignored for order, reader, duress and count checks.
                    if (stop.State != ObjectState.MarkedForDeletion)
                    {
                        checkOrders.Add(stop.CheckInOrder);
                        if (stop.DeviceType == GuardTourStopDeviceType.Reader)
                        {
                            // add to Reader checker list
                            readerList.Add(stop.DeviceID);

                            // set duress list - default to zero if no duress reader is specified on the checkin reader
                            if (stop.DuressDeviceID > 0)
                            {
                                duressList.Add(stop.DuressDeviceID);
                            }
                            else
                            {
                                // Zero is added even when there is no duress device, to keep this
                                // list's indexes matched with the reader list.
                                duressList.Add(0);
                            }
                        }
                        // Each stop that is kept is checked against other tours here. This runs a
                        // database query for every stop.
                        ValidateFirstStop(stop);
                        stopCount++;

                        // At most 100 stops that are not being deleted are allowed. The 101st
                        // throws.
                        if (stopCount > 100)
                        {
                            object[] arguments = { this.Name };
                            DataServiceException ex = new DataServiceException("GuardTourStopMaxReached", typeof(GuardTourStop), arguments);
                            ex.ReasonCode = DataServiceLayerExceptionCode.OperationCausesInconsistencyInDatabase;
                            throw ex;
                        }
                    }
                }
                else if (container is GuardTourGuards)
                {
                    var guardItem = container as GuardTourGuards;
                    if (guardItem.State != ObjectState.MarkedForDeletion)
                    {
                        // The same personnel may appear only once among the guard rows that are
                        // kept. The error uses the guard's name if it can be found, and an empty
                        // name if not.
                        if (guardCheck.Contains(guardItem.PersonnelID))
                        {
                            // a duplicate guard was encountered
                            string personnelName = "";
                            ObjectKey personnelKey = new ObjectKey(typeof(Personnel), guardItem.PersonnelID);
                            if (personnelKey != null)
                            {
                                Personnel personnel = ClientServerConnection.Instance.FindObject(personnelKey, false) as Personnel;
                                if (personnel != null)
                                {
                                    personnelName = personnel.Name;
                                }
                            }
                            object[] arguments = { personnelName };
                            DataServiceException ex = new DataServiceException("DuplicateGuardTourGuardsEncountered", typeof(GuardTourGuards), arguments);
                            ex.ReasonCode = DataServiceLayerExceptionCode.OperationCausesInconsistencyInDatabase;
                            throw ex;
                        }
                        else
                        {
                            guardCheck.Add(guardItem.PersonnelID);
                        }
                    }
                }
                else if (container is IGuardTourDocumentPair)
                {
                    var pair = container as IGuardTourDocumentPair;
                    if (pair != null && pair.MarkForDeletion == false)
                    {
                        documentCount++;
                        // At most 10 document pairs that are not marked for deletion are allowed.
                        if (documentCount > maxDocumentCount)
                        {
                            object[] arguments = { this.Name };
                            DataServiceException ex = new DataServiceException("InvalidDocumentCount", typeof(Personnel), arguments);
                            ex.ReasonCode = DataServiceLayerExceptionCode.OperationCausesInconsistencyInDatabase;
                            throw ex;
                        }
                        // check to see if the document is already in the list
                        if (documentCheck.Contains(pair.DocumentID))
                        {
                            // duplicate found throw an exception
                            var ex = new DataServiceObjectValidationException("GuardTourDuplicateDocuments", typeof(GuardTourStop));
                            ex.ReasonCode = DataServiceLayerExceptionCode.OperationCausesInconsistencyInDatabase;
                            throw ex;
                        }
                        else
                        {
                            // not found so add it to the list
                            documentCheck.Add(pair.DocumentID);
                        }
                    }
                }
            }

            // check the order items check order should be 1, 2, 3 ....
            if (checkOrders.Count > 0)
            {
                // After sorting, the check-in orders must be exactly 1..n with no gaps or repeats.
                // For example, {1,2,2} fails at index 2 and {1,3} fails at index 1.
                checkOrders.Sort();
                for (int i = 0; i < checkOrders.Count; i++)
                {
                    if (checkOrders[i] != (i + 1))
                    {
                        object[] arguments = { this.Name };
                        DataServiceException ex = new DataServiceException("GuardTourInvalidStopOrder", typeof(GuardTourStop), arguments);
                        ex.ReasonCode = DataServiceLayerExceptionCode.OperationCausesInconsistencyInDatabase;
                        throw ex;
                    }
                }
            }

            // Each stop's duress ID sits at the same index as its reader ID, because both lists
            // are filled together and only for reader stops. This loop relies on that pairing, so
            // the two lists must never be filled separately.
            int duressID = 0;
            int inputID = 0;
            for (int i = 0; i < duressList.Count; i++)
            {
                duressID = duressList[i];
                // Zero marks a reader stop with no duress device, so that stop's reader is only
                // checked when another stop's duress ID matches it.
                if (duressID != 0)
                {
                    inputID = readerList[i];
                    for (int j = 0; j < readerList.Count; j++)
                    {
                        // A duress device must not also be used as a check-in reader anywhere on
                        // this tour.
                        if (duressID == readerList[j])
                        {
                            // this reader id used by duress list
                            DataServiceException ex = new DataServiceException("SameInputSameDuress", typeof(GuardTourStop));
                            ex.ReasonCode = DataServiceLayerExceptionCode.OperationCausesInconsistencyInDatabase;
                            throw ex;
                        }

                        // A reader that appears on more than one stop must use the same duress
                        // device each time. For example, reader 5 with duress 9 on one stop and
                        // duress 0 on another is rejected here.
                        if (inputID == readerList[j] && duressID != duressList[j])
                        {
                            DataServiceException ex = new DataServiceException("SameInputNotSameDuress", typeof(GuardTourStop));
                            ex.ReasonCode = DataServiceLayerExceptionCode.OperationCausesInconsistencyInDatabase;
                            throw ex;
                        }

                        // A duress device may pair with only one reader. Duress 9 on reader 5 and
                        // again on reader 6 fails here.
                        if (duressID == duressList[j] && inputID != readerList[j])
                        {
                            DataServiceException ex = new DataServiceException("SameDuressDifferentInput", typeof(GuardTourStop));
                            ex.ReasonCode = DataServiceLayerExceptionCode.OperationCausesInconsistencyInDatabase;
                            throw ex;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// This Method will validation the first stop, You can initiate a guard tour in following case
        /// 1) In case Reader is first stop of Guard Tour when tour has reader 1 initiates
        /// 2) In all other there should not be any other guard tour which is having guard tour first stop reader same as this
        ///    first stop
        /// </summary>
        /// <param name="stop"></param>
        private void ValidateFirstStop(GuardTourStop stop)
        {
            IDataServiceCollection lwc = null;
            GuardTour tour;      
            int currentGuardTourId = 0;
            CollectionCriteria criteria;

            // Initialize the variables            
            IDataServiceCollection lwcTour2 = null;
            criteria = new CollectionCriteria();
            criteria.TypeFullName = typeof(GuardTourStop).FullName;
            criteria.Properties = new string[] { "TourID", "Name" };
            CollectionCriteria tourCriteria = new CollectionCriteria();
            tourCriteria.TypeFullName = typeof(GuardTour).FullName;
            tourCriteria.Properties = new string[] { "Name" };
            tourCriteria.WhereClause = "Reader1Initiates = 1";            

            // If this tour uses reader 1 to initiate, the first stop must use reader 1
            if (stop.CheckInOrder == 1 && this.Reader1Initiates && (int)stop.DeviceType > (int)GuardTourStopDeviceType.FirstGuardTourStopReader)
            {
                object[] arguments = { this.Name };
                DataServiceException ex = new DataServiceException("GuardTourCantBeInput", typeof(GuardTourStop), arguments);
                ex.ReasonCode = DataServiceLayerExceptionCode.OperationCausesInconsistencyInDatabase;
                throw ex;
            }

            // Only check if the stop is on another tour if it is an actual guardTourStop, otherwise it could be a duress type device, i.e. GuardTourStopDeviceType.DuressReader || GuardTourStopDeviceType.InputDuress
            if ((int)stop.DeviceType > (int)GuardTourStopDeviceType.FirstGuardTourStopReader)
            {
                return;          
            }

            // First Stop Check
            currentGuardTourId = 0;
            // A tour that has not been saved yet has ObjectID int.MinValue. Zero is used instead
            // so that "TourID != ?" matches every saved tour.
            if (this.ObjectID > 0)
            {
                currentGuardTourId = this.ObjectID;
            }

            criteria.WhereClause = "TourID != ? AND DeviceID = ? AND ";
            // if reader 2,3 or 4 is used get guard tour stops with CheckInOrder of 1                
            if (!this.Reader1Initiates || stop.CheckInOrder != 1)
            {
                criteria.WhereClause += "CheckInOrder = 1 AND ";
            }

            // For reader 2,3,4; just check where device type = reader for that reader id to find the guard tour
            // For inputs; make sure to also check where deviceTpe = other inputs and for that input id
            if ((int)stop.DeviceType < (int)GuardTourStopDeviceType.Input1)
            {
                criteria.WhereClause += "DeviceType < ?";
                criteria.Arguments = new Object[] { currentGuardTourId, stop.DeviceID, (int)GuardTourStopDeviceType.Input1 };                
                lwc = ClientServerConnection.Instance.FindCollection(criteria) as IDataServiceCollection;
            }
            else
            {
                criteria.WhereClause += "(DeviceType = ? OR DeviceType = ?)";
                criteria.Arguments = new Object[] { currentGuardTourId, stop.DeviceID, (int)GuardTourStopDeviceType.Input1, (int)GuardTourStopDeviceType.Input2 };                
                lwc = ClientServerConnection.Instance.FindCollection(criteria) as IDataServiceCollection;
            }

            if (lwc != null && lwc.Count > 0)
            {
                // Stop 1 of a reader-1-started tour fails if its device is used on any other
                // tour's matching stop. The error names the first other tour found.
                if (this.Reader1Initiates && stop.CheckInOrder == 1)
                {
                    string tourName3 = "";
                    stop = lwc[0] as GuardTourStop;
                    if (stop != null)
                    {
                        ObjectKey okTour = new ObjectKey(typeof(GuardTour), stop.TourID);
                        if (okTour != null)
                        {
                            tour = ClientServerConnection.Instance.FindObject(okTour, false) as GuardTour;
                            if (tour != null)
                            {
                                tourName3 = tour.Name;
                            }
                        }
                    }
                    object[] arguments3 = { tourName3 };
                    DataServiceException ex = new DataServiceException("GuardTourMultipleReaders", typeof(GuardTourStop), arguments3);
                    ex.ReasonCode = DataServiceLayerExceptionCode.OperationCausesInconsistencyInDatabase;
                    throw ex;
                }
                else
                {
                    // In the other cases a clash counts only when the other tour is itself started
                    // by reader 1. tourCriteria limits the lookup to those tours.
                    object objectID;
                    List<int> ids = new List<int>();
                    InStatementInfo inInfo = null;
                    tourCriteria.InStatementInfo = null;
                    foreach (DataRow dr in lwc.DataTable.Rows)
                    {
                        objectID = dr["TourID"];
                        if (objectID is int)
                        {
                            ids.Add((int)objectID);
                        }
                    }

                    if (ids.Count > 0)
                    {
                        inInfo = new InStatementInfo(null, "ObjectID", Array.ConvertAll<int, object>(ids.ToArray(), c => c), InStatementInfo.InStatmentOperator.SimpleInStatment);
                        tourCriteria.InStatementInfo = inInfo;

                        lwcTour2 = ClientServerConnection.Instance.FindCollection(tourCriteria) as IDataServiceCollection;
                        if (lwcTour2 != null && lwcTour2.Count > 0)
                        {
                            string tourName = "";
                            tour = lwcTour2[0] as GuardTour;
                            if (tour != null)
                            {
                                tourName = tour.Name;
                            }
                            // By this point stop still holds the stop passed in, so the message
                            // names that stop.
                            object[] arguments = { tourName, stop.Name };
                            DataServiceException ex = new DataServiceException("GuardTourCanInitiateError", typeof(GuardTourStop), arguments);
                            ex.ReasonCode = DataServiceLayerExceptionCode.OperationCausesInconsistencyInDatabase;
                            throw ex;
                        }
                    }
                }
            }
        }

        private bool TourIsDone(GuardTourStatus guardTourStatus)
        {
            // Resumed is grouped with the completed statuses here.
            if(    (guardTourStatus == GuardTourStatus.Resumed)                          // "The guard tour has been resumed."
                || (guardTourStatus == GuardTourStatus.Completed)                        // "The guard tour has been completed."
                || (guardTourStatus == GuardTourStatus.CompletedEarly)                   // "The guard tour has been completed early."
                || (guardTourStatus == GuardTourStatus.CompletedLate))                   // "The guard tour has been completed late."
                return true;
            else
                return false;
        }

        // A tour counts as active when a guard is assigned and it is enabled. TourCanBeStarted is
        // the enabled case with no guard.
        public bool TourIsActive()
        {
            return (this.PersonnelID > 0) && Enabled;
        }

        public bool TourCanBeStarted()
        {
            return (this.PersonnelID <= 0) && Enabled;
        } 

        protected override void Delete()
        { 
            // Scheduling rows and action items that target this tour are marked for deletion and
            // added to Container. This way they are removed with the tour.
            string whereClause = "GuardTourID = ?";
            Object[] arguments = new Object[] { (int)this.ObjectKey.Values[0] };
            IDataServiceCollection tourSchedulingCollection = ClientServerConnection.Instance.FindCollection(typeof(GuardTourScheduling), whereClause, arguments) as IDataServiceCollection;

            if (tourSchedulingCollection != null)
            {
                tourSchedulingCollection.LoadContainerOnEnumeration = false;
                foreach (GuardTourScheduling schedStop in tourSchedulingCollection)
                {
                    schedStop.MarkForDeletion = true;
                    Container.Add(schedStop);
                }
                tourSchedulingCollection.Dispose();
            }

            // Action items are matched by the target type name and ID.
            whereClause = "TargetType = ? AND TargetID = ?";
            Object[] actionargs = new Object[] { TypeFullName, (int)this.ObjectKey.Values[0] };
            IDataServiceCollection doActionsCollection = ClientServerConnection.Instance.FindCollection(typeof(ActionItem), whereClause, actionargs) as IDataServiceCollection;

            if (doActionsCollection != null)
            {
                doActionsCollection.LoadContainerOnEnumeration = false;
                foreach (ActionItem action in doActionsCollection)
                {
                    action.MarkForDeletion = true;
                    Container.Add(action);
                }
                doActionsCollection.Dispose();
            }
        }

        /// <summary>
        /// Returns the string representation of the object instance.
        /// </summary>
        /// <remarks>
        /// Typically this is the "Name" value of this instance of this object.
        /// </remarks>
        /// <returns></returns>
        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// Load Guard Tour Stop ,ActionItem (DoAction), Message, Document and GuardItem objects
        /// to the container
        /// </summary>
        private void LoadContainer()
        {
            // Children are loaded in this order: stops, actions, messages, documents, guards. A
            // DataServiceException at any step stops the loading, so later child kinds stay
            // unloaded. An ArgumentException only skips that one kind.
            try
            {
                string whereClause = "TourID = ?";
                Object[] arguments = new Object[] { (int)this.ObjectKey.Values[0] };
                IDataServiceCollection lwc = ClientServerConnection.Instance.FindCollection(typeof(GuardTourStop), whereClause, arguments) as IDataServiceCollection;

                if (lwc != null)
                {                    
                    // Stop enumeration keeps the default container loading, while the other kinds
                    // turn it off.
                    foreach (GuardTourStop tourStop in lwc)
                    {
                        Container.Add(tourStop);
                    }
                    lwc.Dispose();
                }
            }
            catch(ArgumentException ae)
            {
                //this exception can occur if the user is using cross fire web 
            }
            catch (DataServiceException)
            {
                return;
            }

            try
            {
                // Action items link to the tour by source type and ID, not by a TourID column.
                string whereClause2 = "SourceID = ? and SourceType = ?";
                Object[] arguments2 = new Object[] { (int)this.ObjectKey.Values[0], this.ObjectKey.ClassType.FullName };
                IDataServiceCollection lwc = ClientServerConnection.Instance.FindCollection(typeof(ActionItem), whereClause2, arguments2) as IDataServiceCollection;

                if (lwc != null)
                {
                    lwc.LoadContainerOnEnumeration = false;
                    foreach (ActionItem doAction in lwc)
                    {
                        Container.Add(doAction);
                    }
                    lwc.Dispose();
                }
            }
            catch(ArgumentException ae)
            {
                //this exception can occur if the user is using cross fire web 
            }
            catch (DataServiceException)
            {
                return;
            }

            try
            {
                string whereClause3 = "TourID = ?";
                Object[] arguments3 = new Object[] { (int)this.ObjectKey.Values[0] };
                IDataServiceCollection lwc = ClientServerConnection.Instance.FindCollection(typeof(GuardTourMessageLink), whereClause3, arguments3) as IDataServiceCollection;

                if (lwc != null)
                {
                    lwc.LoadContainerOnEnumeration = false;
                    foreach (GuardTourMessageLink msgLink in lwc)
                    {
                        Container.Add(msgLink);
                    }
                    lwc.Dispose();
                }
            }
            catch(ArgumentException ae)
            {
                //this exception can occur if the user is using cross fire web 
            }
            catch (DataServiceException)
            {
                return;
            }

            try
            {
                string whereClause4 = "TourID = ?";
                Object[] arguments4 = new Object[] { (int)this.ObjectKey.Values[0] };
                IDataServiceCollection lwc = ClientServerConnection.Instance.FindCollection(typeof(GuardTourDocumentPair), whereClause4, arguments4) as IDataServiceCollection;

                if (lwc != null)
                {
                    lwc.LoadContainerOnEnumeration = false;
                    foreach (GuardTourDocumentPair docLink in lwc)
                    {
                        Container.Add(docLink);
                    }
                    lwc.Dispose();
                }
            }
            catch(ArgumentException ae)
            {
                //this exception can occur if the user is using cross fire web 
            }
            catch (DataServiceException)
            {
                return;
            }

            try
            {
                string whereClause5 = "GuardTourID = ?";
                Object[] arguments5 = new Object[] { (int)this.ObjectKey.Values[0] };
                IDataServiceCollection lwc = ClientServerConnection.Instance.FindCollection(typeof(GuardTourGuards), whereClause5, arguments5) as IDataServiceCollection;

                if (lwc != null)
                {
                    lwc.LoadContainerOnEnumeration = false;
                    foreach (GuardTourGuards item in lwc)
                    {
                        Container.Add(item);
                    }
                    lwc.Dispose();
                }
            }
            catch(ArgumentException ae)
            {
                //this exception can occur if the user is using cross fire web 
            }
            catch (DataServiceException)
            {

            }
        }
        public IGuardTourStop NewGuardTourStop()
        {
            try
            {
                return (GuardTourStop)(ClientServerConnection.Instance.CreateObject(typeof(GuardTourStop)));
            }
            catch (DataServiceException ex)
            {
                throw ex;
            }
        }

        public IActionItem NewActionItem()
        {
            try
            {
                return (ActionItem)(ClientServerConnection.Instance.CreateObject(typeof(ActionItem)));
            }
            catch (DataServiceException ex)
            {
                throw ex;
            }
        }

        public IGuardTourGuards NewGuardItem()
        {
            try
            {
                return (GuardTourGuards)(ClientServerConnection.Instance.CreateObject(typeof(GuardTourGuards)));
            }
            catch (DataServiceException ex)
            {
                throw ex;
            }
        }

        public IGuardTourMessageLink NewMessageLink()
        {
            try
            {
                return (GuardTourMessageLink)(ClientServerConnection.Instance.CreateObject(typeof(GuardTourMessageLink)));
            }
            catch (DataServiceException ex)
            {
                throw ex;
            }
        }

        public IGuardTourDocumentPair NewDocumentPair()
        {
            try
            {
                return (GuardTourDocumentPair)(ClientServerConnection.Instance.CreateObject(typeof(GuardTourDocumentPair)));
            }
            catch (DataServiceException ex)
            {
                throw ex;
            }
        }

        public string GuardTourUnknown { get { return Properties.Resources.GuardTourState_Unknown; } }
        public string GuardTourActivate { get { return Properties.Resources.GuardTourState_Activate; } }
        public string GuardTourSuspend { get { return Properties.Resources.GuardTourState_Suspend; } }
        public string GuardTourResume { get { return Properties.Resources.GuardTourState_Resume; } }
        public string GuardTourComplete { get { return Properties.Resources.GuardTourState_Complete; } }
        public string GuardTourCancel { get { return Properties.Resources.GuardTourState_Cancel; } }
        public string GuardTourActivateByStop { get { return Properties.Resources.GuardTourState_ActivateByStop; } }
        public string GuardTourEnabled { get { return Properties.Resources.GuardTourState_Enabled; } }
        public string GuardTourActivated{get { return Properties.Resources.GuardTourStatus_Activated; }}
        public string GuardTourStarteOnTime { get { return Properties.Resources.GuardTourStatus_StartedOnTime; } }
        public string GuardTourStartedLate { get { return Properties.Resources.GuardTourStatus_StartedLate; } }
        public string GuardTourSuspended { get { return Properties.Resources.GuardTourStatus_Suspended; } }
        public string GuardTourResumed { get { return Properties.Resources.GuardTourStatus_Resumed; } }
        public string GuardTourCanceled { get { return Properties.Resources.GuardTourStatus_Canceled; } }
        public string GuardTourCompleted { get { return Properties.Resources.GuardTourStatus_Completed; } }
        public string GuardTourCompletedEarly { get { return Properties.Resources.GuardTourStatus_CompletedEarly; } }
        public string GuardTourCompletedLate { get { return Properties.Resources.GuardTourStatus_CompletedLate; } }
        public string GuardTourOutOfSequence { get { return Properties.Resources.GuardTourStatus_OutOfSequence; } }
        public string GuardTourSuspendedTooLong { get { return Properties.Resources.GuardTourStatus_SuspendedTooLong; } }
        public string GuardTourDuress { get { return Properties.Resources.GuardTourStatus_Duress; } }
        public string GuardTourNone { get { return Properties.Resources.GuardTourStatus_Inactive; } }
        public string GuardTourInactive { get { return Properties.Resources.GuardTourStatus_Inactive; } }
        public string GuardTourCompletedWithErrors { get { return Properties.Resources.GuardTourStatus_CompletedWithErrors; } }
        public string GuardTourNotCompletedOnTime { get { return Properties.Resources.GuardTourStatus_NotCompletedOnTime; } }
        public string GuardTourError { get { return Properties.Resources.GuardTourStatus_Error; } }

        public bool CanDirectExecute
        {
            get { return true; }
        }
        public bool CauseListManagedByDevice
        {
            get { return false; }
        }
        public string GetDefaultCauseListValue(string listId)
        {
            // This always returns "0", whatever the list ID.
            return 0.ToString();
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="GuardTour"/> class.
        /// </summary>
        public GuardTour()
        {
        }

        /// <summary>
        /// Gets a special <see cref="System.Guid"/> representing a license for this type.
        /// </summary>
        public static readonly Guid GuardTourLicense = new Guid("4EF80A59-E1BE-4618-B1DF-1D96A0A3A14C");

        /// <summary>
        /// Gets the value of the ObjectID property as a signed 32 bit integer.
        /// The minimum value is int.MinValue.
        /// The default value if no value has been supplied is int.MinValue.
        /// This property is the primary key for the GuardTour entity; duplicates are not allowed.
        /// </summary>
        [PersistentProperty("ObjectID", DbType.Int32, PrimaryKey = true, AutoGenerated = true, IsIndex = true)]
        [ToolTipText(typeof(GuardTour), "GuardTourObjectIDToolTipText")]
        [Configurable((ConfigurableParams)2)]
        [ControlIntegerRangeValidationAttribute(1, int.MaxValue)]
        public virtual int ObjectID
        {
            get
            {
                object ob = this["ObjectID"];
                if (ob == null)
                {
                    return Int32.MinValue;
                }
                else
                {
                    return (int)ob;
                }
            }
        }

        /// <summary>
        /// Gets or sets the value of the Name property as a string.
        /// The minimum length is 0.
        /// The maximum length is 100.
        /// The default value if no value has been supplied is string.Empty.
        /// </summary>
        [PersistentProperty("Name", DbType.String, Nullable = false, Size = 100, IsIndex = true)]
        [ToolTipText(typeof(GuardTour), "GuardTourNameToolTipText")]
        [UserSelectable(UserSelectableParams.False)]
        [UserInterfaceProperty(QuickSearch = true, ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox")]
        public virtual string Name
        {
            get
            {
                object ob = this["Name"];
                if (ob == null)
                {
                    return "";
                }
                else
                {
                    return (string)ob;
                }
            }
            set
            {
                this["Name"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the value of the DefaultNotifyGroupID property as a signed 32 bit integer.
        /// The minimum value is int.MinValue.
        /// The maximum value is int.MaxValue.
        /// The default value if no value has been supplied is 0.
        /// </summary>
        [PersistentProperty("DefaultNotifyGroupID", DbType.Int32, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(GuardTour), "GuardTourDefaultNotifyGroupID")]
        [UserSelectable(UserSelectableParams.UserSelectableOnClientMMC)]
        [UserInterfaceProperty(QuickSearch = false, ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox")]
        [ControlIntegerRangeValidationAttribute(int.MinValue, int.MaxValue)]
        [Configurable((ConfigurableParams)2)]
        public virtual int DefaultNotifyGroupID
        {
            get
            {
                object ob = this["DefaultNotifyGroupID"];
                if (ob == null)
                {
                    return 0;
                }
                else
                {
                    return (int)ob;
                }
            }
            set
            {
                // Zero is stored as null, so the group getter returns 0 for both cases.
                if (value == 0)
                {
                    this["DefaultNotifyGroupID"] = null;
                }
                else
                {
                    this["DefaultNotifyGroupID"] = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets the value of the Description property as a string.
        /// The minimum length is 0.
        /// The maximum length is 500.
        /// The default value if no value has been supplied is string.Empty.
        /// </summary>
        [PersistentProperty("Description", DbType.String, Size = 500, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(GuardTour), "GuardTourDescriptionToolTipText")]
        [UserSelectable(UserSelectableParams.False)]
        [UserInterfaceProperty(QuickSearch = false, ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox")]
        public virtual string Description
        {
            get
            {
                object ob = this["Description"];
                if (ob == null)
                {
                    return "";
                }
                else
                {
                    return (string)ob;
                }
            }
            set
            {
                this["Description"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the value of the GUID property as a Guid.
        /// The default value if no value has been supplied is Guid.Empty.
        /// </summary>
        [PersistentProperty("GUID", DbType.Guid, AutoGenerated = true, IsIndex = true)]
        [ToolTipText(typeof(GuardTour), "GuardTourGUIDToolTipText")]
        public virtual Guid GUID
        {
            get
            {
                object ob = this["GUID"];
                if (ob == null)
                {
                    return Guid.Empty;
                }
                else
                {
                    return (System.Guid)ob;
                }
            }
            set
            {
                this["GUID"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the value of the Protected property as a bool.
        /// The default value if no value has been supplied is false.
        /// This property is used internally by PACS.
        /// </summary>
        [PersistentProperty("Protected", DbType.Boolean, Nullable = false, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(GuardTour), "GuardTourProtectedToolTipText")]
        [Configurable((ConfigurableParams)2)]
        public virtual bool Protected
        {
            get
            {
                object ob = this["Protected"];
                if (ob == null)
                {
                    return false;
                }
                else
                {
                    return (bool)ob;
                }
            }
            set
            {
                this["Protected"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the value of the LastModifiedTime property as a DateTime.
        /// The default value if no value has been supplied is DateTime.Min.
        /// </summary>
        [PersistentProperty("LastModifiedTime", DbType.DateTime, Nullable = true, IsIndex = false, DateTimeKind = DateTimeKind.Utc)]
        [ToolTipText(typeof(GuardTour), "GuardTourLastModifiedTimeToolTipText")]
        [Configurable((ConfigurableParams)2)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.AuditAdd | NoAuditDetailAttributeOptions.AuditDelete | NoAuditDetailAttributeOptions.AuditModify)]
        [DynamicView(typeof(GuardTour), DynamicViewColumnType.AuditTime, DateTimeKind = DateTimeKind.Local)]
        public virtual DateTime LastModifiedTime
        {
            get
            {
                object ob = this["LastModifiedTime"];
                if (ob == null)
                {
                    return PlatformValues.MinDate;
                }
                else
                {
                    return (DateTime)ob;
                }
            }
            set
            {
                // The value is stored in UTC, and the getter returns the stored UTC value.
                value = value.ToUniversalTime();
                this["LastModifiedTime"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the value of the LastModifiedByID property as a signed 32 bit integer.
        /// The minimum value is int.MinValue.
        /// The maximum value is int.MaxValue.
        /// The default value if no value has been supplied is int.MinValue.
        /// </summary>
        [PersistentProperty("LastModifiedByID", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 1)]
        [ToolTipText(typeof(GuardTour), "GuardTourLastModifiedByIDToolTipText")]
        [Configurable((ConfigurableParams)2)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.AuditAdd | NoAuditDetailAttributeOptions.AuditDelete | NoAuditDetailAttributeOptions.AuditModify)]
        [ControlIntegerRangeValidationAttribute(1, int.MaxValue)]
        public virtual int LastModifiedByID
        {
            get
            {
                object ob = this["LastModifiedByID"];
                if (ob == null)
                {
                    return int.MinValue;
                }
                else
                {
                    return (int)ob;
                }
            }
            set
            {
                this["LastModifiedByID"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the value of the PartitionID property as a signed 32 bit integer.
        /// The minimum value is int.MinValue.
        /// The maximum value is int.MaxValue.
        /// The default value if no value has been supplied is int.MinValue.
        /// This property is used internally by PACS.
        /// </summary>
        [PersistentProperty("PartitionID", DbType.Int32, Nullable = false, IsIndex = true, DefaultValue = 1)]
        [ToolTipText(typeof(GuardTour), "GuardTourPartitionIDToolTipText")]
        [Configurable((ConfigurableParams)2)]
        [ControlIntegerRangeValidationAttribute(1, int.MaxValue)]
        public virtual int PartitionID
        {
            get
            {
                object ob = this["PartitionID"];
                if (ob == null)
                {
                    return Int32.MinValue;
                }
                else
                {
                    return (int)ob;
                }
            }
            set
            {
                this["PartitionID"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the value of the TourType property as a signed 32 bit integer.
        /// The default value if no value has been supplied is 0.
        /// </summary>
        [PersistentProperty("TourType", DbType.Int32, Nullable = false, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(GuardTour), "GuardTourTourTypeToolTipText")]
        [UserSelectable(UserSelectableParams.False)]
        [UserInterfaceProperty(QuickSearch = true, ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox")]
        public virtual GuardTourType TourType
        {
            get
            {
                object ob = this["TourType"];
                if (ob == null)
                {
                    return 0;
                }
                else
                {
                    return (GuardTourType)ob;
                }
            }
            set
            {
                // An invalid value falls back to 0.
                int tourType = 0;
                try
                {
                    tourType = (int)value;
                }
                catch (Exception ex)
                {
                    string message = ex.Message;
                }
                this["TourType"] = tourType;
            }
        }

        /// <summary>
        /// Gets or sets the value of the Template property as a bool.
        /// The default value if no value has been supplied is false.
        /// </summary>
        [PersistentProperty("Template", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(GuardTour), "GuardTourTemplateToolTipText")]
        [UserSelectable(UserSelectableParams.UserSelectableOnConfig)]
        [UserInterfaceProperty(QuickSearch = true, ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox")]
        public virtual bool Template
        {
            get
            {
                object ob = this["Template"];
                if (ob == null)
                {
                    return false;
                }
                else
                {
                    return (bool)ob;
                }
            }
            set
            {
                this["Template"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the value of the Enabled property as a bool.
        /// The default value if no value has been supplied is false.
        /// </summary>
        [PersistentProperty("Enabled", DbType.Boolean, Nullable = false, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(GuardTour), "GuardTourEnabledToolTipText")]
        [UserSelectable(UserSelectableParams.False)]
        [UserInterfaceProperty(QuickSearch = false, ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox")]
        public virtual bool Enabled
        {
            get
            {
                object ob = this["Enabled"];
                if (ob == null)
                {
                    return false;
                }
                else
                {
                    return (bool)ob;
                }
            }
            set
            {
                this["Enabled"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the value of the ErrorOccurred property as a bool.
        /// The default value if no value has been supplied is false.
        /// </summary>
        [PersistentProperty("ErrorOccurred", DbType.Boolean, Nullable = false, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(GuardTour), "GuardTourErrorOccurredToolTipText")]
        [UserSelectable(UserSelectableParams.UserSelectableOnConfig)]
        [UserInterfaceProperty(QuickSearch = false, ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.AuditAdd | NoAuditDetailAttributeOptions.AuditDelete | NoAuditDetailAttributeOptions.AuditModify)]
        public virtual bool ErrorOccurred
        {
            get
            {
                object ob = this["ErrorOccurred"];
                if (ob == null)
                {
                    return false;
                }
                else
                {
                    return (bool)ob;
                }
            }
            set
            {
                this["ErrorOccurred"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the value of the InDuress property as a bool.
        /// The default value if no value has been supplied is false.
        /// </summary>
        [PersistentProperty("InDuress", DbType.Boolean, Nullable = false, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(GuardTour), "GuardTourInDuressToolTipText")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.AuditAdd | NoAuditDetailAttributeOptions.AuditDelete | NoAuditDetailAttributeOptions.AuditModify)]
        [UserSelectable(UserSelectableParams.UserSelectableOnConfig)]
        [UserInterfaceProperty(QuickSearch = false, ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox")]
        public virtual bool InDuress
        {
            get
            {
                object ob = this["InDuress"];
                if (ob == null)
                {
                    return false;
                }
                else
                {
                    return (bool)ob;
                }
            }
            set
            {
                this["InDuress"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the value of the MinCompleteTime property as a signed 64 bit integer.
        /// The minimum value is long.MinValue.
        /// The default value if no value has been supplied is long.MinValue.
        /// </summary>
        [PersistentProperty("MinCompleteTime", DbType.Int64, Nullable = false, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(GuardTour), "GuardTourMinCompleteTimeToolTipText")]
        [UserSelectable(UserSelectableParams.UserSelectableOnClientMMC)]
        [UserInterfaceProperty(QuickSearch = false, ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox")]
        public virtual long MinCompleteTime
        {
            get
            {
                object ob = this["MinCompleteTime"];
                if (ob == null)
                {
                    return Int64.MinValue;
                }
                else
                {
                    return (long)ob;
                }
            }
            set
            {
                this["MinCompleteTime"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the value of the MaxCompleteTime property as a signed 64 bit integer.
        /// The minimum value is long.MinValue.
        /// The default value if no value has been supplied is long.MinValue.
        /// </summary>
        [PersistentProperty("MaxCompleteTime", DbType.Int64, Nullable = false, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(GuardTour), "GuardTourMaxCompleteTimeToolTipText")]
        [UserSelectable(UserSelectableParams.UserSelectableOnClientMMC)]
        [UserInterfaceProperty(QuickSearch = false, ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox")]
        public virtual long MaxCompleteTime
        {
            get
            {
                object ob = this["MaxCompleteTime"];
                if (ob == null)
                {
                    return Int64.MinValue;
                }
                else
                {
                    return (long)ob;
                }
            }
            set
            {
                this["MaxCompleteTime"] = value;
            }
        } 

        /// <summary>
        /// Gets or sets the value of the MaxSuspendTime property as a signed 64 bit integer.
        /// The minimum value is long.MinValue.
        /// The default value if no value has been supplied is long.MinValue.
        /// </summary>
        [PersistentProperty("MaxSuspendTime", DbType.Int64, Nullable = false, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(GuardTour), "GuardTourMaxSuspendTimeToolTipText")]
        [UserSelectable(UserSelectableParams.UserSelectableOnClientMMC)]
        [UserInterfaceProperty(QuickSearch = false, ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox")]
        public virtual long MaxSuspendTime
        {
            get
            {
                object ob = this["MaxSuspendTime"];
                if (ob == null)
                {
                    return Int64.MinValue;
                }
                else
                {
                    return (long)ob;
                }
            }
            set
            {
                this["MaxSuspendTime"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the value of the CancelOnError property as a bool.
        /// The default value if no value has been supplied is false.
        /// </summary>
        [PersistentProperty("CancelOnError", DbType.Boolean, Nullable = false, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(GuardTour), "GuardTourCancelOnErrorToolTipText")]
        [UserSelectable(UserSelectableParams.False)]
        [UserInterfaceProperty(QuickSearch = false, ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox")]
        public virtual bool CancelOnError
        {
            get
            {
                object ob = this["CancelOnError"];
                if (ob == null)
                {
                    return false;
                }
                else
                {
                    return (bool)ob;
                }
            }
            set
            {
                this["CancelOnError"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the value of the LogOnAction property as a bool.
        /// The default value if no value has been supplied is false.
        /// </summary>
        [PersistentProperty("LogOnAction", DbType.Boolean, Nullable = false, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(GuardTour), "GuardTourLogOnActionToolTipText")]
        [UserSelectable(UserSelectableParams.False)]
        [UserInterfaceProperty(QuickSearch = false, ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox")]
        public virtual bool LogOnAction
        {
            get
            {
                object ob = this["LogOnAction"];
                if (ob == null)
                {
                    return false;
                }
                else
                {
                    return (bool)ob;
                }
            }
            set
            {
                this["LogOnAction"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the value of the PersonnelID property as a signed 32 bit integer.
        /// The minimum value is int.MinValue.
        /// The maximum value is int.MaxValue.
        /// The default value if no value has been supplied is int.MinValue.
        /// </summary>
        [PersistentProperty("PersonnelID", DbType.Int32, IsIndex = false)]
        [ToolTipText(typeof(GuardTour), "GuardTourPersonnelIDToolTipText")]
        [UserInterfaceProperty(QuickSearch = false, ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox")]
        [Configurable((ConfigurableParams)5)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.AuditAdd | NoAuditDetailAttributeOptions.AuditDelete | NoAuditDetailAttributeOptions.AuditModify)]
        [ControlIntegerRangeValidationAttribute(1, int.MaxValue)]
        public virtual int PersonnelID
        {
            get
            {
                object ob = this["PersonnelID"];
                if (ob == null)
                {
                    return Int32.MinValue;
                }
                else
                {
                    return (int)ob;
                }
            }
            set
            {
                // Zero is stored as null, which clears the guard. Reading it back gives
                // int.MinValue.
                if (value == 0)
                {
                    this["PersonnelID"] = null;
                }
                else
                {
                    this["PersonnelID"] = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets the value of the MinRandomTime property as a signed 64 bit integer.
        /// The minimum value is long.MinValue.
        /// The default value if no value has been supplied is long.MinValue.
        /// </summary>
        [PersistentProperty("MinRandomTime", DbType.Int64, Nullable = false, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(GuardTour), "GuardTourMinRandomTimeToolTipText")]
        [UserSelectable(UserSelectableParams.UserSelectableOnClientMMC)]
        [UserInterfaceProperty(QuickSearch = false, ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox")]
        public virtual long MinRandomTime
        {
            get
            {
                object ob = this["MinRandomTime"];
                if (ob == null)
                {
                    return Int64.MinValue;
                }
                else
                {
                    return (long)ob;
                }
            }
            set
            {
                this["MinRandomTime"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the value of the MaxRandomTime property as a signed 64 bit integer.
        /// The minimum value is long.MinValue.
        /// The default value if no value has been supplied is long.MinValue.
        /// </summary>
        [PersistentProperty("MaxRandomTime", DbType.Int64, Nullable = false, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(GuardTour), "GuardTourMaxRandomTimeToolTipText")]
        [UserSelectable(UserSelectableParams.UserSelectableOnClientMMC)]
        [UserInterfaceProperty(QuickSearch = false, ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox")]
        public virtual long MaxRandomTime
        {
            get
            {
                object ob = this["MaxRandomTime"];
                if (ob == null)
                {
                    return Int64.MinValue;
                }
                else
                {
                    return (long)ob;
                }
            }
            set
            {
                this["MaxRandomTime"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the value of the Reader1Initiates property as a bool.
        /// The default value if no value has been supplied is false.
        /// </summary>
        [PersistentProperty("Reader1Initiates", DbType.Boolean, Nullable = false, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(GuardTour), "GuardTourReader1InitiatesToolTipText")]
        [UserSelectable(UserSelectableParams.UserSelectableOnConfig)]
        [UserInterfaceProperty(QuickSearch = false, ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox")]
        public virtual bool Reader1Initiates
        {
            get
            {
                object ob = this["Reader1Initiates"];
                if (ob == null)
                {
                    return false;
                }
                else
                {
                    return (bool)ob;
                }
            }
            set
            {
                this["Reader1Initiates"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the value of the Reader1ScheduleID property as a signed 32 bit integer.
        /// The minimum value is int.MinValue.
        /// The maximum value is int.MaxValue.
        /// The default value if no value has been supplied is int.MinValue.
        /// </summary>
        [PersistentProperty("Reader1ScheduleID", DbType.Int32, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(GuardTour), "GuardTourReader1ScheduleIDToolTipText")]
        [UserInterfaceProperty(QuickSearch = false, ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox")]
        [ControlIntegerRangeValidationAttribute(int.MinValue, int.MaxValue)]
        [Configurable((ConfigurableParams)2)]
        public virtual int Reader1ScheduleID
        {
            get
            {
                object ob = this["Reader1ScheduleID"];
                if (ob == null)
                {
                    return int.MinValue;
                }
                else
                {
                    return (int)ob;
                }
            }
            set
            {
                // Zero is stored as null, so reading it back gives int.MinValue and not 0.
                if (value == 0)
                {
                    this["Reader1ScheduleID"] = null;
                }
                else
                {
                    this["Reader1ScheduleID"] = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets the value of the LastStopID property as a signed 32 bit integer.
        /// The minimum value is int.MinValue.
        /// The maximum value is int.MaxValue.
        /// The default value if no value has been supplied is int.MinValue.
        /// </summary>
        [PersistentProperty("LastStopID", DbType.Int32, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(GuardTour), "GuardTourLastStopIDToolTipText")]
        [Configurable((ConfigurableParams)2)]
        [UserInterfaceProperty(QuickSearch = false, ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox")]
        [Configurable((ConfigurableParams)5)]
        [ControlIntegerRangeValidationAttribute(0, int.MaxValue)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.AuditAdd | NoAuditDetailAttributeOptions.AuditDelete | NoAuditDetailAttributeOptions.AuditModify)]  
        public virtual int LastStopID
        {
            get
            {
                object ob = this["LastStopID"];
                if (ob == null)
                {
                    return int.MinValue;
                }
                else
                {
                    return (int)ob;
                }
            }
            set
            {
                this["LastStopID"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the value of the TourRunning property as a bool.
        /// The default value if no value has been supplied is false.
        /// This property is used internally by PACS.
        /// </summary>
        [PersistentProperty("TourRunning", DbType.Boolean, Nullable = false, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(GuardTour), "GuardTourTourRunningToolTipText")]
        [UserSelectable(UserSelectableParams.UserSelectableOnConfig)]
        [UserInterfaceProperty(QuickSearch = false, ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.AuditAdd | NoAuditDetailAttributeOptions.AuditDelete | NoAuditDetailAttributeOptions.AuditModify)]
        public virtual bool TourRunning
        {
            get
            {
                object ob = this["TourRunning"];
                if (ob == null)
                {
                    return false;
                }
                else
                {
                    return (bool)ob;
                }
            }
            set
            {
                this["TourRunning"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the value of the TourState property as a signed 32 bit integer.
        /// The minimum value is int.MinValue.
        /// The maximum value is int.MaxValue.
        /// The default value if no value has been supplied is -1.
        /// This property is used internally by PACS.
        /// </summary>
        [PersistentProperty("TourState", DbType.Int32, Nullable = false, IsIndex = false, DefaultValue = -1)]
        [ToolTipText(typeof(GuardTour), "GuardTourTourStateToolTipText")]
        [Configurable((ConfigurableParams)5)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.AuditAdd | NoAuditDetailAttributeOptions.AuditDelete | NoAuditDetailAttributeOptions.AuditModify)]
        [UserSelectable(UserSelectableParams.UserSelectableOnConfig)]
        [UserInterfaceProperty(QuickSearch = false, ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox")]
        public virtual GuardTourState TourState
        {
            get
            {
                object ob = this["TourState"];
                if (ob == null)
                {
                    return (LanneDex.NextGen.Common.SecurityObjectDefinitions.GuardTourState.None);
                }
                else
                {
                    return (GuardTourState)ob;
                }
            }
            set
            {
                this["TourState"] = ((int)value);
            }
        }

        /// <summary>
        /// Gets or sets the value of the TourStatus property as a signed 32 bit integer.
        /// The minimum value is int.MinValue.
        /// The maximum value is int.MaxValue.
        /// The default value if no value has been supplied is -1.
        /// This property is used internally by PACS.
        /// </summary>
        [PersistentProperty("TourStatus", DbType.Int32, Nullable = false, IsIndex = false, DefaultValue = -1)]
        [ToolTipText(typeof(GuardTour), "GuardTourTourStatusToolTipText")]
        [Configurable((ConfigurableParams)5)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.AuditAdd | NoAuditDetailAttributeOptions.AuditDelete | NoAuditDetailAttributeOptions.AuditModify)]
        [UserSelectable(UserSelectableParams.UserSelectableOnConfig)]
        [UserInterfaceProperty(QuickSearch = false, ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox")]
        public GuardTourStatus TourStatus
        {
            get
            {
                object ob = this["TourStatus"];
                if (ob == null)
                {
                    return (LanneDex.NextGen.Common.SecurityObjectDefinitions.GuardTourStatus.Inactive);
                }
                else
                {
                    return (GuardTourStatus)ob;
                }
            }
            set
            {
                // If the conversion fails, the status falls back to Inactive.
                int tourStatus = ((int)GuardTourStatus.Inactive);
                try
                {
                    tourStatus = (int)value;
                }
                catch (Exception ex)
                {
                    string message = ex.Message;
                }

                this["TourStatus"] = tourStatus;
            }
        }

        /// <summary>
        /// Gets or sets the value of the PercentComplete property as a signed 32 bit integer.
        /// The minimum value is int.MinValue.
        /// The maximum value is int.MaxValue.
        /// The default value if no value has been supplied is int.MinValue.
        /// This property is used internally by PACS.
        /// </summary>
        [PersistentProperty("PercentComplete", DbType.Int32, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(GuardTour), "GuardTourPercentCompleteToolTipText")]
        [Configurable((ConfigurableParams)5)]
        [UserSelectable(UserSelectableParams.UserSelectableOnConfig)]
        [UserInterfaceProperty(QuickSearch = false, ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.AuditAdd | NoAuditDetailAttributeOptions.AuditDelete | NoAuditDetailAttributeOptions.AuditModify)]
        public virtual int PercentComplete
        {
            get
            {
                object ob = this["PercentComplete"];
                if (ob == null)
                {
                    return int.MinValue;
                }
                else
                {
                    return (int)ob;
                }
            }
            set
            {
                this["PercentComplete"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the value of the NumStopErrors property as a signed 32 bit integer.
        /// The minimum value is int.MinValue.
        /// The maximum value is int.MaxValue.
        /// The default value if no value has been supplied is int.MinValue.
        /// This property is used internally by PACS.
        /// </summary>
        [PersistentProperty("NumStopErrors", DbType.Int32, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(GuardTour), "GuardTourNumStopErrorsToolTipText")]
        [Configurable((ConfigurableParams)5)]
        [UserSelectable(UserSelectableParams.UserSelectableOnConfig)]
        [UserInterfaceProperty(QuickSearch = false, ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.AuditAdd | NoAuditDetailAttributeOptions.AuditDelete | NoAuditDetailAttributeOptions.AuditModify)]
        public virtual int NumStopErrors
        {
            get
            {
                object ob = this["NumStopErrors"];
                if (ob == null)
                {
                    return int.MinValue;
                }
                else
                {
                    return (int)ob;
                }
            }
            set
            {
                this["NumStopErrors"] = value;
            }
        }

        /// <summary>
        /// properties that will always be allowed to change, regardless of the tour's Enabled state
        /// </summary>
        private static readonly string[] _alwaysAllowedProperties = new[] { "Enabled", "LastModifiedTime", "LastModifiedById", "MonitorState", "TourState", "TourStatus", "PersonnelID", "PercentComplete", "NumStopErrors", "LastStopID", "TourRunning", "ErrorOccurred", "InDuress" };

        private static TraceSwitch _traceSwitch = new TraceSwitch("GuardTour", "GuardTour Trace Switch");
    }
}
