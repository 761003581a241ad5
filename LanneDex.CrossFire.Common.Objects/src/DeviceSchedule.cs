namespace LanneDex.CrossFire.Common.Objects
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;
    using System.Linq;
    using System.Runtime.Serialization;
    using DataServiceLayer;
    using Shared;
    using LanneDex.CrossFire.Common.ClientInterfaceLayer;
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.ObjectDefinitions;

    /// <summary>Base class for Device Schedules used in Scheduling Reports</summary>
    [DataContract(Namespace = "LanneDex.CrossFire.Common.Objects")]
    public abstract class DeviceSchedule
    {
        /// <summary>
        /// Only these three fields are data contract members; the two cached interval lists below
        /// are not, so they start empty again after deserialization and are rebuilt on first use.
        /// </summary>
        [DataMember] private ScheduleHolidayGroupManager _scheduleHolidayGroupManager;
        [DataMember] private ScheduleBase _schedule;
        [DataMember] private ObjectKey _deviceObjectId;
        /// <summary>
        /// Lazily built by GetRegularTimeIntList and never reset, so intervals added to the
        /// schedule afterwards are not seen by this instance.
        /// </summary>
        private List<TimeInterval> _regularTimeInt;
        private List<TimeInterval> _allHolidayTimeInt;
        /// <summary>
        /// A public field rather than a property, filled once per instance from resources; it is
        /// appended by SetDefaultIfFormattedMessageIsEmptyNull.
        /// </summary>
        public string NoHolidayGroupsApply = LanneDex.CrossFire.Common.Objects.Properties.Resources.DeviceScheduleNoHolidayGroupsApply;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="schedule">Schedule containing device specific TimeInterval info</param>
        public DeviceSchedule(ScheduleBase schedule)
        {
            // Created here and never replaced, so every helper that reads it can assume it is not
            // null.
            _scheduleHolidayGroupManager = new ScheduleHolidayGroupManager();
            _schedule = schedule;
        }

        /// <summary>
        /// Gets the Behavior Message title used in printed Behavior Report.
        /// </summary>
        /// <returns>Behavior Message or TitleUC1</returns>
        public abstract string GetBehaviorMessageTitle();

        /// <summary>
        /// Gets the Behavior Message used in printed Behavior Report.
        /// </summary>
        /// <returns>Behavior Message</returns>
        public abstract string GetBehaviorMessage();

        /// <summary>
        /// Gets the name of the Device Schedule
        /// </summary>
        /// <returns>Name</returns>
        public abstract string GetName();

        /// <summary>
        /// Calculates if the Device is active at the DateTime specified and any active Holidays/HolidayGroups
        /// </summary>
        /// <param name="currentDT">DateTime to check</param>
        /// <param name="activeHolidayIDs">Set of active Holiday IDs</param>
        /// <param name="activeHolidayGroupIDs">Set of active HolidayGroup IDs</param>
        /// <returns>Bool indicating if active</returns>
        public abstract bool IsScheduleActive(DateTime currentDT, HashSet<int> activeHolidayIDs, HashSet<int> activeHolidayGroupIDs);

        /// <summary>
        /// Populates a list of regular (non holiday group) TimeIntervals
        /// </summary>
        /// <returns>A List of TimeInterval objects</returns>
        [CLSCompliant(false)]
        [SuppressMessage("Microsoft.Reliability", "CA2001:AvoidCallingProblematicMethods", MessageId = "System.Reflection.Assembly.LoadFrom", Justification = "ScheduledReports not used in a Web based application")]
        protected List<TimeInterval> GetRegularTimeIntList()
        {
            // Built once and cached; later calls return the same list instance, so callers must
            // not modify it.
            if (_regularTimeInt == null)
            {
                _regularTimeInt = new List<TimeInterval>();
                foreach (TimeInterval targetTInt in Schedule.Container)
                {
                    // Intervals that are deleted or pending deletion are left out, so behaviour
                    // reflects only live intervals.
                    if ((targetTInt.State != ObjectState.MarkedForDeletion) && (targetTInt.State != ObjectState.MarkedForDeletion))
                    {
                        // int.MinValue marks an interval with no holiday group; only those count
                        // as regular weekly intervals.
                        if (targetTInt.HolidayGroupId == int.MinValue)
                        {
                            _regularTimeInt.Add(targetTInt);
                        }
                    }
                }
            }
            return _regularTimeInt;
        }

        /// <summary>
        /// Populated a list of Holiday TimeIntervals
        /// </summary>
        /// <returns>A list of Holiday TimeInterval objects</returns>
        [CLSCompliant(false)]
        [SuppressMessage("Microsoft.Reliability", "CA2001:AvoidCallingProblematicMethods", MessageId = "System.Reflection.Assembly.LoadFrom", Justification = "ScheduledReports not used in a Web based application")]
        protected List<TimeInterval> GetHolidayTimeIntList()
        {
            // Cached the same way as the regular list; together the two lists split the live
            // intervals of Schedule.Container by whether HolidayGroupId is int.MinValue.
            if (_allHolidayTimeInt == null)
            {
                _allHolidayTimeInt = new List<TimeInterval>();
                foreach (TimeInterval targetTInt in Schedule.Container)
                {
                    if ((targetTInt.State != ObjectState.MarkedForDeletion) && (targetTInt.State != ObjectState.MarkedForDeletion))
                    {
                        if (targetTInt.HolidayGroupId != int.MinValue)
                        {
                            _allHolidayTimeInt.Add(targetTInt);
                        }
                    }
                }
            }
            return _allHolidayTimeInt;
        }

        /// <summary>
        /// Get the system's default appServer partition id based on the owner partition id on schedules. 
        /// </summary>
        /// <returns>-1 if not found or valid partition id</returns>
        protected int SchedulesAppServerDefaultPartitionID()
        {
            // Stays -1 when either lookup finds nothing, and callers put it straight into a where
            // clause as PartitionID=-1.
            int id = -1;

            // Two steps: first find the app server that owns the schedule's partition, then find
            // that app server's default partition.
            using (var appServerPartition =
                ClientServerConnection.Instance.FindObject(
                    typeof(TORLEVO.Enterprise.Common.Services.CoreAppServerPartitions),
                    "PartitionOwnedID=?",
                    new object[] { Schedule.PartitionID })
                    as TORLEVO.Enterprise.Common.Services.CoreAppServerPartitions)
            using (new ContextActivator<ISelectedObjectContext>(
                    new SelectedObjectContext(
                        Schedule.PartitionID,
                        ObjectSelectionOperation.ViewOperation)))
            {
                if (appServerPartition != null)
                {
                    using (var partition =
                        ClientServerConnection.Instance.FindObject(
                            typeof(TORLEVO.Enterprise.Common.Services.CoreAppServerPartitions),
                            "AppServerID=? AND IsDefaultPartition=1",
                            new object[] { appServerPartition.AppServerID })
                            as TORLEVO.Enterprise.Common.Services.CoreAppServerPartitions)
                    {
                        // Only a partition flagged IsDefaultPartition under the same app server
                        // can replace the -1.
                        if (partition != null)
                        {
                            id = partition.PartitionOwnedID;
                        }
                    }
                }
            }

            return id;
        }

        /// <summary>
        /// The Schedule referenced in this Device Schedule
        /// </summary>
        public ScheduleBase Schedule
        {
            get
            {
                return _schedule;
            }
        }

        /// <summary>
        /// Indicates whether or not the device schedule respects all holiday groups in its partition or explicitly
        /// indicates that it respects all holiday groups in non-partitioned systems, or holiday groups in the off partition (default)
        /// and settled partition (global) in a partitioned system. Typically used for determining editor messages.
        /// </summary>
        protected bool IsSchedRespectTrueAndHolidayGrpsRestrictedToDefAndGlobalPartition
        {
            get
            {
                // True when schedules respect all groups in their partition and either the system
                // is not partitioned or every holiday group sits in the default or global
                // partitions.
                return ((DoSchedulesRespectAllHolidayGroupsInPartition
                        && !IsPartitionedSystem)
                    || (DoSchedulesRespectAllHolidayGroupsInPartition
                        && DoHolidayGroupsExistOnlyInDefaultAndGlobalPartitions()));
            }
        }

        /// <summary>
        /// Determines whether or not holiday groups exist only in the default and global partitions for a partitioned system.
        /// If hold groups exist outside of these (default/off AND global/settled) partitions then this will return false.
        /// </summary>
        protected bool DoHolidayGroupsExistOnlyInDefaultAndGlobalPartitions()
        {
            // This compares two counts rather than sets, so it holds only when the default and
            // global count equals the whole system count.
            return (GetHolidayGroupObjectCountForDefaultAndGlobalPartitions()
                    == GetHolidayGroupObjectCountForSystem());
        }

        /// <summary>
        /// Returns the number of holiday group objects in the default and global partitions.
        /// Holiday groups in all partitions are obtained for a non-partitioned system.
        /// </summary>
        protected int GetHolidayGroupObjectCountForDefaultAndGlobalPartitions()
        {
            string whereClause = null;
            // With global partitions the clause becomes, for example, "... AND (PartitionID=5 OR
            // PartitionID=1 OR PartitionID=2)", with the parenthesis closed at the end.
            if (ScheduleHolidayGroupManager.HasGlobalPartitions)
            {
                whereClause = string.Format(
                    CultureInfo.CurrentUICulture,
                    "Protected=0 AND GroupType='{0}' AND (PartitionID={1}",
                    typeof(Holiday).FullName,
                    SchedulesAppServerDefaultPartitionID());

                int[] globalPartitionIds = ScheduleHolidayGroupManager.GlobalPartionIds;

                // This string starts out null, and += on null gives just the appended text, so an
                // empty id array leaves "(PartitionID=5)".
                string globalPartitionWhereClause = null;
                foreach (int id in globalPartitionIds)
                {
                    globalPartitionWhereClause += string.Format(
                        CultureInfo.CurrentUICulture,
                        " OR PartitionID={0}",
                        id);
                }

                // In this branch the clause is already fully formatted, and it has no placeholders
                // left, so the Format call below leaves it unchanged.
                whereClause = string.Format(
                    CultureInfo.CurrentUICulture,
                    "{0}{1})",
                    whereClause,
                    globalPartitionWhereClause);
            }
            else
            {
                // In this branch the placeholders are still unfilled; the shared Format call below
                // fills them with the holiday type name and the default partition id.
                whereClause = "Protected=0 AND GroupType='{0}' AND PartitionID={1}";
            }

            var criteria = new CollectionCriteria();
            criteria.WhereClause =
                    string.Format(
                        CultureInfo.CurrentUICulture,
                        whereClause,
                        typeof(Holiday).FullName,
                        SchedulesAppServerDefaultPartitionID());
            criteria.TypeFullName = typeof(Group).FullName;

            var result = ClientServerConnection.Instance.FindCollection(criteria);
            var holidayGroupCount = 0;
            if (result != null && result is DataServiceCollection)
            {
                var dataServiceCollection = result as DataServiceCollection;
                // Count() is the LINQ extension, which enumerates the whole collection to count
                // it.
                holidayGroupCount = dataServiceCollection.Count();
                dataServiceCollection.Dispose();
            }
            return holidayGroupCount;
        }

        /// <summary>
        /// Returns the number of holiday group objects in the system.
        /// </summary>
        protected int GetHolidayGroupObjectCountForSystem()
        {
            int holidayGroupCount = 0;
            var criteria = new CollectionCriteria();
            // AllowNonValid is set here but not in the default and global count, so the two counts
            // compared above can be built under different options.
            criteria.CollectionOptions = CollectionOptions.AllowNonValid | CollectionOptions.SortByName;
            criteria.WhereClause =
                    string.Format(
                        "Protected=0 AND GroupType='{0}'",
                        typeof(Holiday).FullName);
            criteria.TypeFullName = typeof(Group).FullName;

            // The query runs in a view context for the schedule's partition, so the rows returned
            // depend on that context.
            using (new ContextActivator<ISelectedObjectContext>(
                    new SelectedObjectContext(
                        Schedule.PartitionID,
                        ObjectSelectionOperation.ViewOperation)))
            {
                using (var dataServiceCollection = ClientServerConnection.Instance.FindCollection(criteria) as DataServiceCollection)
                {
                    if (dataServiceCollection != null)
                    {
                        holidayGroupCount = dataServiceCollection.Count();
                    }
                }
            }
            return holidayGroupCount;
        }

        /// <summary>
        /// Indicates whether or not the device schedule respects all holiday groups in its partition.
        /// </summary>
        protected bool DoSchedulesRespectAllHolidayGroupsInPartition
        {
            get
            {
                return _scheduleHolidayGroupManager.SchedulesRespectAllHolidayGroupsInPartition;
            }
        }

        /// <summary>
        /// Indicates whether or not the device schedule respects all holiday groups of its partition.
        /// </summary>
        protected bool DoApcsRespectAllHolidayGroups
        {
            get
            {
                return _scheduleHolidayGroupManager.ApcRespectAllHolidayGroups;
            }
        }

        /// <summary>
        /// Indicates whether or not the authenticated user has the correct privileges to return calculate
        /// behavior information, which is restricted to the partition of the schedule being reported on and possibly
        /// the global partition (settled).
        /// </summary>
        protected bool DoesUserHaveCorrectPrivileges()
        {
            bool hasPrivs = false;
            // When schedules respect all holiday groups in their partition, the manager's
            // partition list is replaced first, because the privilege check reads it.
            if (_scheduleHolidayGroupManager.SchedulesRespectAllHolidayGroupsInPartition)
            {
                _scheduleHolidayGroupManager.Partitions
                    = this._scheduleHolidayGroupManager.GetValidScheduleHolidayGroupPartitions(_schedule);

                // does the schedule have the appropriate partition holiday group view privileges?
                hasPrivs = _scheduleHolidayGroupManager.DoesUserHaveCorrectHolidayGroupPrivileges();
            }
            else
            {
                // does the user have privileges to see and modify/delete ALL holiday groups? 
                hasPrivs = DoesUserHavePrivilegesToViewAllHolidayGroups();
            }
            return hasPrivs;
        }

        /// <summary>
        /// Indicates whether or not this is a partitioned system or not.
        /// </summary>
        protected bool IsPartitionedSystem
        {
            get
            {
                return ScheduleHolidayGroupManager.IsAPartitionedSystem();
            }
        }

        /// <summary>
        /// Determines whether or not a schedule has at least one holiday group reference.
        /// </summary>
        protected bool DoesScheduleReferenceAtLeastOneHolidayGroup()
        {
            // Only live intervals that reference a holiday group are counted.
            return GetHolidayGroupsReferencedBySchedule().Count > 0;
        }

        /// <summary>
        /// Determines whether or not a schedule has at least one activate only holiday group reference.
        /// </summary>
        protected bool DoesScheduleReferenceAtLeastOneActivateOnlyHolidayGroup()
        {
            IList<TimeInterval> intervals = GetAllActivateOnlyTimeIntervals();
            return (intervals.Count > 0);
        }
        /// <summary>
        /// Gets the unreferenced holiday group names in the system for a schedule.
        /// </summary>
        protected IList<string> GetUnreferencedHolidayGroupNames()
        {
            IList<string> unreferencedHolidayGroupNames = new List<string>();
            IList<HolidayGroup> unreferencedHolidayGroups = GetUnReferencedHolidayGroups();
            if (unreferencedHolidayGroups != null && unreferencedHolidayGroups.Count > 0)
            {
                foreach (HolidayGroup group in unreferencedHolidayGroups)
                {
                    unreferencedHolidayGroupNames.Add(group.Name);
                }
            }

            return unreferencedHolidayGroupNames;
        }

        /// <summary>
        /// Gets the unreferenced holiday group ids in the system for a schedule.
        /// </summary>
        protected IList<HolidayGroup> GetUnReferencedHolidayGroups()
        {
            IList<HolidayGroup> allHolidayGroups = GetAllHolidayGroupsInSystem();
            IList<int> referencedHolidayGroups = GetHolidayGroupsReferencedBySchedule();
            IList<HolidayGroup> unReferencedHolidayGroups = new List<HolidayGroup>();

            foreach (HolidayGroup holidayGroup in allHolidayGroups)
            {
                // A linear Contains on the list makes this O(groups × intervals); duplicate ids in
                // the referenced list do no harm.
                if (!referencedHolidayGroups.Contains(holidayGroup.Id))
                {
                    unReferencedHolidayGroups.Add(holidayGroup);
                }
            }
            return unReferencedHolidayGroups;
        }

        /// <summary>
        /// Gets the holiday groups for a schedule.
        /// </summary>
        protected IList<int> GetHolidayGroupsReferencedBySchedule()
        {
            IList<int> referencedHolidayGroups = new List<int>();
            // This reads Schedule.TimeIntervals, while the cached lists above read
            // Schedule.Container.
            foreach (TimeInterval interval in Schedule.TimeIntervals)
            {
                if (interval.HolidayGroupId != int.MinValue)
                {
                    if (interval.State != ObjectState.MarkedForDeletion
                    && interval.State != ObjectState.MarkedForDeletion)
                    {
                        referencedHolidayGroups.Add(interval.HolidayGroupId);
                    }
                }
            }
            return referencedHolidayGroups;
        }

        /// <summary>
        /// Gets all of the holiday groups in the system.
        /// </summary>
        protected IList<HolidayGroup> GetAllHolidayGroupsInSystem()
        {
            var criteria = new CollectionCriteria();
            criteria.WhereClause =
                string.Format(
                    "Protected=0 AND GroupType='{0}'",
                    typeof(Holiday).FullName);
            criteria.TypeFullName = typeof(Group).FullName;
            IList<HolidayGroup> holidayGroups = new List<HolidayGroup>();
            using (new ContextActivator<ISelectedObjectContext>(
                    new SelectedObjectContext(
                        Schedule.PartitionID,
                        ObjectSelectionOperation.ViewOperation)))
            {
                using (DataServiceCollection groups = ClientServerConnection.Instance.FindCollection(criteria) as DataServiceCollection)
                {
                    if (groups != null)
                    {
                        foreach (Group group in groups)
                        {
                            holidayGroups.Add(new HolidayGroup(group.ObjectID, group.Name));
                        }
                    }
                }
            }
            return holidayGroups;
        }

        /// <summary>
        /// Gets all of the holidays in the system.
        /// </summary>
        protected IList<Holiday> GetAllHolidaysInSystem()
        {
            var criteria = new CollectionCriteria();
            criteria.WhereClause =
                string.Format(
                    "Protected=0 AND ClassType='{0}'",
                    typeof(Holiday).FullName);
            criteria.TypeFullName = typeof(Holiday).FullName;

            // Unlike the other queries, this one runs without a partition context and without a
            // using block.
            DataServiceCollection holidays = ClientServerConnection.Instance.FindCollection(criteria) as DataServiceCollection;
            IList<Holiday> appServerHolidays = new List<Holiday>();
            if (holidays != null)
            {
                foreach (Holiday holiday in holidays)
                {
                    appServerHolidays.Add(holiday);
                }
            }

            return appServerHolidays;
        }

        /// <summary>
        /// Get holidays for Control Holiday list (by controller Id)
        /// </summary>
        protected IList<int> GetControllerHolidaysInSystem(ObjectKey controllerKey)
        {
            var criteria = new CollectionCriteria();
            criteria.WhereClause =
                string.Format(
                    "ControllerID='{0}'",
                    Convert.ToString(controllerKey.Values[0], CultureInfo.CurrentCulture).Replace("'", "''"));
            criteria.TypeFullName = "LanneDex.NextGen.Common.SecurityObjects.ControllerHolidayList";

            DataServiceCollection result = ClientServerConnection.Instance.FindCollection(criteria) as DataServiceCollection;
            IList<int> controllerHolidays = new List<int>();
            if (result != null)
            {
                foreach (IDataServiceObject item in result)
                {
                    // Rows whose HolidayListID is missing or is not an int are skipped.
                    var controllerHoliday = item.Property["HolidayListID"] as int?;
                    if (controllerHoliday.HasValue) controllerHolidays.Add(controllerHoliday.Value);
                }
            }

            return controllerHolidays;
        }

        /// <summary>
        /// Gets all the activateOnly timeIntervals for the schedule
        /// </summary>
        /// <returns>Collection of intervals</returns>
        [CLSCompliant(false)]
        protected IList<TimeInterval> GetAllActivateOnlyTimeIntervals()
        {
            IList<TimeInterval> activeOnlyTimeIntervals = new List<TimeInterval>();

            foreach (TimeInterval interval in Schedule.TimeIntervals)
            {
                if (interval.HolidayGroupId != int.MinValue)
                {
                    // Holiday-group intervals with a positive duration count as activate-only;
                    // those with zero duration are do-not-activate (see
                    // GetAllDoNotActivateTimeIntervals). A negative duration falls in neither set.
                    if (interval.DurationTime.Ticks > 0)
                    {
                        if (interval.State != ObjectState.MarkedForDeletion
                        && interval.State != ObjectState.MarkedForDeletion)
                        {
                            activeOnlyTimeIntervals.Add(interval);
                        }
                    }
                }
            }
            return activeOnlyTimeIntervals;
        }


        /// <summary>
        /// Gets all the disable timeIntervals for the schedule
        /// </summary>
        /// <returns>Collection of intervals</returns>
        [CLSCompliant(false)]
        protected IList<TimeInterval> GetAllDoNotActivateTimeIntervals()
        {
            IList<TimeInterval> DoNotActivateTimeIntervals = new List<TimeInterval>();

            foreach (TimeInterval interval in Schedule.TimeIntervals)
            {
                if (interval.HolidayGroupId != int.MinValue)
                {
                    if (interval.DurationTime.Ticks == 0)
                    {
                        if (interval.State != ObjectState.MarkedForDeletion
                        && interval.State != ObjectState.MarkedForDeletion)
                        {
                            DoNotActivateTimeIntervals.Add(interval);
                        }
                    }
                }
            }
            return DoNotActivateTimeIntervals;
        }

        /// <summary>
        /// Checks the formatted message to be displayed. If it is empty or null then
        /// add the default string to it
        /// </summary>
        /// <param name="formattedMessage">Formatted String message to be displayed</param>
        /// <param name="defaultValue">To which the message needs to be compared</param>
        /// <returns>Formatted or Unformatted message</returns>
        protected string SetDefaultIfFormattedMessageIsEmptyNull(string formattedMessage, string defaultValue)
        {
            // A message equal to the default also gets the note: for example, "X" with default "X"
            // becomes "X", two newlines, then NoHolidayGroupsApply.
            if (string.IsNullOrEmpty(formattedMessage) || (formattedMessage == defaultValue))
            {
                formattedMessage =
                    string.Format(
                        CultureInfo.CurrentCulture,
                        "{0}{1}{2}{3}",
                        formattedMessage,
                        Environment.NewLine,
                        Environment.NewLine,
                        this.NoHolidayGroupsApply);
            }

            return formattedMessage;
        }

        /// <summary>
        /// Current user has privileges to view all holiday groups
        /// </summary>
        private bool DoesUserHavePrivilegesToViewAllHolidayGroups()
        {
            return _scheduleHolidayGroupManager.DoesUserHavePrivilegesToViewAllHolidayGroups;
        }

        /// <summary>
        /// Gets all the current partitions in the system.
        /// </summary>
        private IList<int> GetAllPartitions()
        {
            return _scheduleHolidayGroupManager.GetAllPartitions();
        }

        /// <summary>
        /// Gets list of non weekly Holiday IDs (i.e. monthly and yearly only recurring holidays).
        /// </summary>
        /// <returns>A list of non weekly Holiday IDs</returns>
        protected IList<Holiday> GetValidListOfNonWeeklyHolidayIDs()
        {
            IList<Holiday> filteredHolidayIDs = new List<Holiday>();
            IList<Holiday> allCurrentHolidays = GetAllHolidaysInSystem();

            foreach (Holiday holiday in allCurrentHolidays)
            {
                // Only WeeklyEvery holidays are excluded; every other recurrence type is kept.
                if (holiday.RecurrenceType != HolidayRecurrenceTypes.Weekly)
                {
                    filteredHolidayIDs.Add(holiday);
                }
            }

            return filteredHolidayIDs;
        }

        /// <summary>
        /// Gets the name of the Device Schedule.
        /// </summary>
        public virtual string Name
        {
            get
            {
                return GetName();
            }
        }

        /// <summary>
        /// Gets the Name displayed in the Scheduling Report UI
        /// </summary>
        public virtual string ShortName
        {
            get
            {
                return "";
            }
        }

        /// <summary>
        /// Controls whether or not a device selection control is dispalyed in the Schedulig Report UI
        /// </summary>
        public virtual bool DisplayDeviceSelectionControl
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Text displayed in the Device Selection Control
        /// </summary>
        public virtual string DisplayDeviceSelectionControlText
        {
            get
            {
                return "";
            }
        }

        /// <summary>
        /// Name of the Grouping (Category | Class | Zone) displayed in the Scheduling Report UI
        /// </summary>
        public virtual string DeviceClassImplementor
        {
            get
            {
                return null;
            }
        }
        /// <summary>
        /// Gets or sets the device object id
        /// </summary>
        public ObjectKey DeviceClassImplementorObjectKey
        {
            get
            {
                return _deviceObjectId;
            }
            set
            {
                _deviceObjectId = value;
            }
        }
        /// <summary>
        /// Controls whether or not this DeviceSchedule is displayed in the Scheduling Report UI
        /// </summary>
        public virtual bool DisplayMe
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Gets position of the item in the UI list (-1 indicates none)
        /// </summary>
        public virtual int OrderInList
        {
            get
            {
                return -1;
            }
        }

        /// <summary>
        /// Gets the holiday Group and controller behavior message.
        /// </summary>
        public virtual string BehaviorOnControllerMessage
        {
            get
            {
                return GetBehaviorMessage();
            }
        }

        /// <summary>
        /// Gets the holiday Group and controller behavior message title.
        /// </summary>
        public virtual string BehaviorOnControllerMessageTitle
        {
            get
            {
                return GetBehaviorMessageTitle();
            }
        }

        /// <summary>
        /// Gets a value indicating whether has all applicable privileges.
        /// </summary>
        public virtual bool HasAllApplicablePrivileges
        {
            get
            {
                return this.DoesUserHaveCorrectPrivileges();
            }
        }
    }
}
