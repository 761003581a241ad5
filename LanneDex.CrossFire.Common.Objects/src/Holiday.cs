/*
 * Models a holiday schedule entry on top of ScheduleItem and keeps its dates in one of two places,
 * chosen by RecurrenceType. Specified-date holidays use the inherited StartDateTime and
 * EndDateTime. Recurring holidays keep their times and weekday flags in a child TimeInterval held
 * in the Container collection. RecurrenceType and RecurrencePattern are both derived from, and
 * written back to, the inherited Occurrence value, so most public properties ask RecurrenceType
 * first to find where their data lives. Initialize sets defaults or picks up the loaded child,
 * Validate adjusts dates and checks day-of-month rules, CopyTo clones one holiday into another,
 * and ObjectAuditInfo decides whether the base dates get audit detail.
 */
namespace LanneDex.CrossFire.Common.Objects
{
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.ObjectDefinitions;
    using LanneDex.CrossFire.Common.ClientInterfaceLayer;
    using LanneDex.CrossFire.Common.LogMessageFormats;
    using LanneDex.CrossFire.Common.Shared;
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.Serialization;
    using System.Diagnostics;
    using System.Collections;

    /// <summary>
    /// The ChildCollection attribute links TimeInterval rows to a holiday by matching their
    /// ScheduleID to this object's ObjectID. The same filter is used by hand in ReloadContainer.
    /// </summary>
    [ClassDescription(typeof(Holiday), "HolidayDescription"), UserSelectable, DataServiceLayer.ChildCollection("LanneDex.CrossFire.Common.Objects.TimeInterval", "ObjectID", "ScheduleID", DataServiceLayer.ChildCollectionAccess.Read, 37), Guid("341C791D-18C8-4C50-90AD-BA473A57EB86"), DataContract(Namespace = "LanneDex.CrossFire.Common.Objects"), ConfigurableClass(LocalityType=ConfigurableClassLocalityType.LocalOnly), LookUpID(typeof(Partition), "PartitionKey", "PartitionID", "ObjectID", "Name")]
    public class Holiday : ScheduleItem, IHoliday
    {
        /// <summary>
        /// Cached recurrence kind. While it holds NonRecurring, the RecurrenceType getter
        /// re-derives it from Occurrence on every read, so it can change during a read.
        /// </summary>
        [DataMember]
        private HolidayRecurrenceTypes _recurrenceType;
        /// <summary>
        /// Only meaningful for MonthlyYearly holidays. It chooses between a fixed day of the month
        /// (Occurrence Days) and a relative weekday occurrence (Occurrence Relative).
        /// </summary>
        [DataMember]
        private HolidayRecurrencePattern _recurrencePattern;
        /// <summary>
        /// Cached child interval, filled lazily by the TimeInterval property, by Initialize, or by
        /// ReloadContainer. It is never cleared here, so it can outlive a Container.Clear until
        /// something reassigns it.
        /// </summary>
        [DataMember]
        private ITimeInterval _timeInterval;

        public Holiday():base()
        { }

        [UserSelectable(UserSelectableParams.HasSpecialAccess), Configurable(ConfigurableParams.HasSpecialAccess | ConfigurableParams.NiceName), ToolTipText(typeof(Holiday), "HolidayStartToolTipText"), PropertyCacheEnabled("StartDateTime,StartTimeAsDateTime")]
        public DateTime Start
        {
            // Specified-date holidays read the inherited date. Every other kind reads the time
            // interval, which the TimeInterval property creates on demand if none exists yet.
            get
            {
                if (this.RecurrenceType == HolidayRecurrenceTypes.SpecifiedDates)
                    return base.StartDateTime;
                return this.TimeInterval.StartTimeAsDateTime;
            }
            set
            {
                // A non-recurring holiday writes both stores so that either read path sees the
                // same value. Once RecurrenceType is later derived as SpecifiedDates or another
                // kind, the getter stays consistent.
                if (this.RecurrenceType == HolidayRecurrenceTypes.NonRecurring)
                {
                    base.StartDateTime = value;
                    this.TimeInterval.StartTimeAsDateTime = value;
                }
                else if (this.RecurrenceType == HolidayRecurrenceTypes.SpecifiedDates)
                    base.StartDateTime = value;
                else
                    this.TimeInterval.StartTimeAsDateTime = value;

                // The indexer is updated under the name "Start" after the real store has been
                // written, whichever branch ran.
                this["Start"] = value;
            }
        }

        [Configurable(ConfigurableParams.HasSpecialAccess | ConfigurableParams.NiceName), ToolTipText(typeof(Holiday), "HolidayJanuaryToolTipText"), NoAuditDetail(NoAuditDetailAttributeOptions.Always), UserSelectable(UserSelectableParams.HasSpecialAccess), PropertyCacheEnabled("MonthsOfYear")]
        public override bool January
        {
            // The month flags are stored by ScheduleItem. These overrides only add attributes and
            // also push the new value through the indexer under the month's name.
            get { return base.January; }
            set
            {
                base.January = value;
                this["January"] = value;
            }
        }

        [Configurable(ConfigurableParams.HasSpecialAccess | ConfigurableParams.NiceName), ToolTipText(typeof(Holiday), "HolidayFebruaryToolTipText"), NoAuditDetail(NoAuditDetailAttributeOptions.Always), UserSelectable(UserSelectableParams.HasSpecialAccess), PropertyCacheEnabled("MonthsOfYear")]
        public override bool February { get { return base.February; } set { base.February = value; this["February"] = value; } }
        [Configurable(ConfigurableParams.HasSpecialAccess | ConfigurableParams.NiceName), ToolTipText(typeof(Holiday), "HolidayMarchToolTipText"), NoAuditDetail(NoAuditDetailAttributeOptions.Always), UserSelectable(UserSelectableParams.HasSpecialAccess), PropertyCacheEnabled("MonthsOfYear")]
        public override bool March { get { return base.March; } set { base.March = value; this["March"] = value; } }
        [Configurable(ConfigurableParams.HasSpecialAccess | ConfigurableParams.NiceName), ToolTipText(typeof(Holiday), "HolidayAprilToolTipText"), NoAuditDetail(NoAuditDetailAttributeOptions.Always), UserSelectable(UserSelectableParams.HasSpecialAccess), PropertyCacheEnabled("MonthsOfYear")]
        public override bool April { get { return base.April; } set { base.April = value; this["April"] = value; } }
        [Configurable(ConfigurableParams.HasSpecialAccess | ConfigurableParams.NiceName), ToolTipText(typeof(Holiday), "HolidayMayToolTipText"), NoAuditDetail(NoAuditDetailAttributeOptions.Always), UserSelectable(UserSelectableParams.HasSpecialAccess), PropertyCacheEnabled("MonthsOfYear")]
        public override bool May { get { return base.May; } set { base.May = value; this["May"] = value; } }
        [Configurable(ConfigurableParams.HasSpecialAccess | ConfigurableParams.NiceName), ToolTipText(typeof(Holiday), "HolidayJuneToolTipText"), NoAuditDetail(NoAuditDetailAttributeOptions.Always), UserSelectable(UserSelectableParams.HasSpecialAccess), PropertyCacheEnabled("MonthsOfYear")]
        public override bool June { get { return base.June; } set { base.June = value; this["June"] = value; } }
        [Configurable(ConfigurableParams.HasSpecialAccess | ConfigurableParams.NiceName), ToolTipText(typeof(Holiday), "HolidayJulyToolTipText"), NoAuditDetail(NoAuditDetailAttributeOptions.Always), UserSelectable(UserSelectableParams.HasSpecialAccess), PropertyCacheEnabled("MonthsOfYear")]
        public override bool July { get { return base.July; } set { base.July = value; this["July"] = value; } }
        [Configurable(ConfigurableParams.HasSpecialAccess | ConfigurableParams.NiceName), ToolTipText(typeof(Holiday), "HolidayAugustToolTipText"), NoAuditDetail(NoAuditDetailAttributeOptions.Always), UserSelectable(UserSelectableParams.HasSpecialAccess), PropertyCacheEnabled("MonthsOfYear")]
        public override bool August { get { return base.August; } set { base.August = value; this["August"] = value; } }
        [Configurable(ConfigurableParams.HasSpecialAccess | ConfigurableParams.NiceName), ToolTipText(typeof(Holiday), "HolidaySeptemberToolTipText"), NoAuditDetail(NoAuditDetailAttributeOptions.Always), UserSelectable(UserSelectableParams.HasSpecialAccess), PropertyCacheEnabled("MonthsOfYear")]
        public override bool September { get { return base.September; } set { base.September = value; this["September"] = value; } }
        [Configurable(ConfigurableParams.HasSpecialAccess | ConfigurableParams.NiceName), ToolTipText(typeof(Holiday), "HolidayOctoberToolTipText"), NoAuditDetail(NoAuditDetailAttributeOptions.Always), UserSelectable(UserSelectableParams.HasSpecialAccess), PropertyCacheEnabled("MonthsOfYear")]
        public override bool October { get { return base.October; } set { base.October = value; this["October"] = value; } }
        [Configurable(ConfigurableParams.HasSpecialAccess | ConfigurableParams.NiceName), ToolTipText(typeof(Holiday), "HolidayNovemberToolTipText"), NoAuditDetail(NoAuditDetailAttributeOptions.Always), UserSelectable(UserSelectableParams.HasSpecialAccess), PropertyCacheEnabled("MonthsOfYear")]
        public override bool November { get { return base.November; } set { base.November = value; this["November"] = value; } }
        [Configurable(ConfigurableParams.HasSpecialAccess | ConfigurableParams.NiceName), ToolTipText(typeof(Holiday), "HolidayDecemberToolTipText"), NoAuditDetail(NoAuditDetailAttributeOptions.Always), UserSelectable(UserSelectableParams.HasSpecialAccess), PropertyCacheEnabled("MonthsOfYear")]
        public override bool December { get { return base.December; } set { base.December = value; this["December"] = value; } }

        [Configurable(ConfigurableParams.HasSpecialAccess | ConfigurableParams.NiceName), ToolTipText(typeof(Holiday), "HolidayEndToolTipText"), UserSelectable(UserSelectableParams.HasSpecialAccess), PropertyCacheEnabled("EndDateTime,EndTimeAsDateTime")]
        public DateTime End
        {
            get
            {
                // Mirrors Start: specified dates come from the base class, and all other kinds
                // come from the time interval.
                if (this.RecurrenceType == HolidayRecurrenceTypes.SpecifiedDates)
                    return base.EndDateTime;
                return this.TimeInterval.EndTimeAsDateTime;
            }
            set
            {
                // Same branching as the Start setter. NonRecurring keeps both stores in step, and
                // the other kinds write only the store their getter reads.
                if (this.RecurrenceType == HolidayRecurrenceTypes.NonRecurring)
                {
                    base.EndDateTime = value;
                    this.TimeInterval.EndTimeAsDateTime = value;
                }
                else if (this.RecurrenceType == HolidayRecurrenceTypes.SpecifiedDates)
                    base.EndDateTime = value;
                else
                    this.TimeInterval.EndTimeAsDateTime = value;

                this["End"] = value;
            }
        }

        /// <summary>
        /// Start and End always come from the same store for a given RecurrenceType, so the
        /// difference is taken within one source. The result is negative when End is earlier than
        /// Start.
        /// </summary>
        public TimeSpan Duration
        {
            get
            {
                return (this.End.Subtract(this.Start));
            }
        }

        [UserSelectable(UserSelectableParams.CanEdit), NoAuditDetail(NoAuditDetailAttributeOptions.Always), PropertyCacheEnabled()]
        public DaysOfWeekTypes DayOfWeek
        {
            // Collapses the seven weekday flags into a single value. The first selected day met
            // while walking the enum in Enum.GetValues order (ascending underlying value) wins.
            get
            {
                bool selected = false;
                // Example: if Monday and Friday are both set, the getter returns whichever of the
                // two has the lower underlying enum value, and the other selection is not
                // reported.
                foreach (DaysOfWeekTypes dayOfWeek in Enum.GetValues(typeof(DaysOfWeekTypes)))
                {
                    switch (dayOfWeek)
                    {
                        case DaysOfWeekTypes.Sunday:
                            selected = this.Sunday;
                            break;
                        case DaysOfWeekTypes.Monday:
                            selected = this.Monday;
                            break;
                        case DaysOfWeekTypes.Tuesday:
                            selected = this.Tuesday;
                            break;
                        case DaysOfWeekTypes.Wednesday:
                            selected = this.Wednesday;
                            break;
                        case DaysOfWeekTypes.Thursday:
                            selected = this.Thursday;
                            break;
                        case DaysOfWeekTypes.Friday:
                            selected = this.Friday;
                            break;
                        case DaysOfWeekTypes.Saturday:
                            selected = this.Saturday;
                            break;
                        // Unknown_ is never treated as selected, so the loop passes over it even
                        // when it sorts first.
                        case DaysOfWeekTypes.Unknown_:
                            selected = false;
                            break;
                    }

                    if (selected)
                        return dayOfWeek;
                }
                // Reached when no weekday flag is true, which includes every specified-date
                // holiday, since each day getter returns false for that type.
                return DaysOfWeekTypes.Unknown_;
            }
            // Sets exactly one flag true and clears the other six. Passing Unknown_, or any value
            // outside the seven days, clears all seven.
            set
            {
                this.Sunday = (value == DaysOfWeekTypes.Sunday) ? true : false;
                this.Monday = (value == DaysOfWeekTypes.Monday) ? true : false;
                this.Tuesday = (value == DaysOfWeekTypes.Tuesday) ? true : false;
                this.Wednesday = (value == DaysOfWeekTypes.Wednesday) ? true : false;
                this.Thursday = (value == DaysOfWeekTypes.Thursday) ? true : false;
                this.Friday = (value == DaysOfWeekTypes.Friday) ? true : false;
                this.Saturday = (value == DaysOfWeekTypes.Saturday) ? true : false;
            }
        }

        /// <summary>
        /// Looks up a single day's flag without the first-match rule of DayOfWeek. Unknown_ and any
        /// unlisted value return false.
        /// </summary>
        public bool DayIsSelected(DaysOfWeekTypes dayOfWeek)
        {
            switch (dayOfWeek)
            {
                case DaysOfWeekTypes.Sunday:
                    return this.Sunday;
                case DaysOfWeekTypes.Monday:
                    return this.Monday;
                case DaysOfWeekTypes.Tuesday:
                    return this.Tuesday;
                case DaysOfWeekTypes.Wednesday:
                    return this.Wednesday;
                case DaysOfWeekTypes.Thursday:
                    return this.Thursday;
                case DaysOfWeekTypes.Friday:
                    return this.Friday;
                case DaysOfWeekTypes.Saturday:
                    return this.Saturday;
                default:
                    return false;
            }
        }

        /// <summary>
        /// The weekday flags live only on the time interval. For specified-date holidays the getter
        /// reports false and the interval is left untouched.
        /// </summary>
        [UserSelectable(UserSelectableParams.HasSpecialAccess), ToolTipText(typeof(Holiday), "HolidayMondayToolTipText"), PropertyCacheEnabled("TimeInterval,Occurrence")]
        public bool Monday
        {
            get
            {
                if (this.RecurrenceType == HolidayRecurrenceTypes.SpecifiedDates)
                    return false;
                return this.TimeInterval.Monday;
            }
            // Even when the interval is skipped for specified dates, the indexer still receives
            // the value. A later read still returns false because the getter does not consult the
            // indexer.
            set
            {
                if (this.RecurrenceType != HolidayRecurrenceTypes.SpecifiedDates)
                    this.TimeInterval.Monday = value;
                this["Monday"] = value;
            }
        }

        [UserSelectable(UserSelectableParams.HasSpecialAccess), ToolTipText(typeof(Holiday), "HolidayTuesdayToolTipText"), PropertyCacheEnabled("TimeInterval,Occurrence")]
        public bool Tuesday
        {
            get
            {
                if (this.RecurrenceType == HolidayRecurrenceTypes.SpecifiedDates)
                    return false;
                return this.TimeInterval.Tuesday;
            }
            set
            {
                if (this.RecurrenceType != HolidayRecurrenceTypes.SpecifiedDates)
                    this.TimeInterval.Tuesday = value;
                this["Tuesday"] = value;
            }
        }

        [UserSelectable(UserSelectableParams.HasSpecialAccess), ToolTipText(typeof(Holiday), "HolidayWednesdayToolTipText"), PropertyCacheEnabled("TimeInterval,Occurrence")]
        public bool Wednesday
        {
            get
            {
                if (this.RecurrenceType == HolidayRecurrenceTypes.SpecifiedDates)
                    return false;
                return this.TimeInterval.Wednesday;
            }
            set
            {
                if (this.RecurrenceType != HolidayRecurrenceTypes.SpecifiedDates)
                    this.TimeInterval.Wednesday = value;
                this["Wednesday"] = value;
            }
        }

        [UserSelectable(UserSelectableParams.HasSpecialAccess), ToolTipText(typeof(Holiday), "HolidayThursdayToolTipText"), PropertyCacheEnabled("TimeInterval,Occurrence")]
        public bool Thursday
        {
            get
            {
                if (this.RecurrenceType == HolidayRecurrenceTypes.SpecifiedDates)
                    return false;
                return this.TimeInterval.Thursday;
            }
            set
            {
                if (RecurrenceType != HolidayRecurrenceTypes.SpecifiedDates)
                    this.TimeInterval.Thursday = value;
                this["Thursday"] = value;
            }
        }

        [UserSelectable(UserSelectableParams.HasSpecialAccess), ToolTipText(typeof(Holiday), "HolidayFridayToolTipText"), PropertyCacheEnabled("TimeInterval,Occurrence")]
        public bool Friday
        {
            get
            {
                if (this.RecurrenceType == HolidayRecurrenceTypes.SpecifiedDates)
                    return false;
                return this.TimeInterval.Friday;
            }
            set
            {
                if (this.RecurrenceType != HolidayRecurrenceTypes.SpecifiedDates)
                    this.TimeInterval.Friday = value;
                this["Friday"] = value;
            }
        }

        [UserSelectable(UserSelectableParams.HasSpecialAccess), ToolTipText(typeof(Holiday), "HolidaySaturdayToolTipText"), PropertyCacheEnabled("TimeInterval,Occurrence")]
        public bool Saturday
        {
            get
            {
                if (this.RecurrenceType == HolidayRecurrenceTypes.SpecifiedDates)
                    return false;
                return this.TimeInterval.Saturday;
            }
            set
            {
                if (this.RecurrenceType != HolidayRecurrenceTypes.SpecifiedDates)
                    this.TimeInterval.Saturday = value;
                this["Saturday"] = value;
            }
        }

        [UserSelectable(UserSelectableParams.HasSpecialAccess), ToolTipText(typeof(Holiday), "HolidaySundayToolTipText"), PropertyCacheEnabled("TimeInterval,Occurrence")]
        public bool Sunday
        {
            get
            {
                if (this.RecurrenceType == HolidayRecurrenceTypes.SpecifiedDates)
                    return false;
                return this.TimeInterval.Sunday;
            }
            set
            {
                if (this.RecurrenceType != HolidayRecurrenceTypes.SpecifiedDates)
                    this.TimeInterval.Sunday = value;
                this["Sunday"] = value;
            }
        }

        /// <summary>
        /// A renamed wrapper over the inherited DayOfMonth that adds attributes and an indexer
        /// update. Validate enforces the 1 to 31 range only when Occurrence is Days.
        /// </summary>
        [Configurable(ConfigurableParams.HasSpecialAccess | ConfigurableParams.NiceName), ToolTipText(typeof(Holiday), "HolidayDayOfMonthToolTipText"), NoAuditDetail(NoAuditDetailAttributeOptions.Always), UserSelectable(UserSelectableParams.HasSpecialAccess), PropertyCacheEnabled("DayOfMonth")]
        public short HolidayDayOfMonth
        {
            get
            {
                return base.DayOfMonth;
            }
            set
            {
                base.DayOfMonth = value;
                this["HolidayDayOfMonth"] = value;
            }
        }

        /// <summary>
        /// A renamed wrapper over the inherited DayOccurrence, following the same pattern as
        /// HolidayDayOfMonth.
        /// </summary>
        [ToolTipText(typeof(Holiday), "HolidayDayOccurenceToolTipText"), NoAuditDetail(NoAuditDetailAttributeOptions.Always), UserSelectable(UserSelectableParams.HasSpecialAccess), PropertyCacheEnabled("DayOccurrence")]
        public DayOccurrenceTypes HolidayDayOccurrence
        {
            get
            {
                return base.DayOccurrence;
            }
            set
            {
                base.DayOccurrence = value;
                this["HolidayDayOccurrence"] = value;
            }
        }

        /// <summary>
        /// Rebuilds Container from the data service. It fetches every TimeInterval whose ScheduleID
        /// equals this holiday's ObjectID and adds each one in turn.
        /// </summary>
        public void ReloadContainer()
        {
            try
            {
                // The container is emptied before the query. If the query throws, the holiday is
                // left with an empty container.
                if (this.Container.Count > 0)
                    this.Container.Clear();

                string filter = "ScheduleID = ?";
                object[] args = new object[] {
                    this.ObjectID};
                IDataServiceCollection timeIntervalContainer = ClientServerConnection.Instance.FindCollection(typeof(TimeInterval), filter, args) as IDataServiceCollection;
                // Set before the foreach so that enumerating the collection does not trigger a
                // further container load for each item.
                timeIntervalContainer.LoadContainerOnEnumeration = false;

                // The cached interval ends up as the last item enumerated. With several matching
                // rows, that can differ from Container[0], which the TimeInterval property and
                // Initialize use. With no rows, the previous cached interval is kept.
                foreach (TimeInterval obj in timeIntervalContainer)
                {
                    this._timeInterval = obj;
                    this.Container.Add(obj);
                }
            }
            catch (DataServiceException e)
            {
                // Only DataServiceException is caught and written to trace output. Any other
                // exception reaches the caller.
                Trace.WriteLine("Exception time interval for Weeky or MonthlyYearly Holidays, Id: " + this.ObjectID + e.Message);
            }
        }

        [UserSelectable(UserSelectableParams.HasSpecialAccess), PropertyCacheEnabled("Occurrence")]
        public HolidayRecurrenceTypes RecurrenceType
        {
            get
            {
                // NonRecurring acts as "not yet resolved". The stored Occurrence is mapped to a
                // recurrence kind, and for the two MonthlyYearly variants the pattern is restored
                // too. Occurrence values without a case, such as Unknown, leave the type as
                // NonRecurring.
                if (this._recurrenceType == HolidayRecurrenceTypes.NonRecurring)
                {
                    switch (this.Occurrence)
                    {
                        case OccurrenceTypes.Daily:
                            this._recurrenceType = HolidayRecurrenceTypes.SpecifiedDates;
                            break;
                        case OccurrenceTypes.Monthly:
                            this._recurrenceType = HolidayRecurrenceTypes.MonthlyOccurrence;
                            break;
                        // Example: a holiday loaded with Occurrence Days reads back as
                        // MonthlyYearly with pattern DayOfMonth, which is the reverse of the
                        // setter's mapping.
                        case OccurrenceTypes.Days:
                            this._recurrenceType = HolidayRecurrenceTypes.MonthlyYearly;
                            this._recurrencePattern = HolidayRecurrencePattern.DayOfMonth;
                            break;
                        case OccurrenceTypes.Relative:
                            this._recurrenceType = HolidayRecurrenceTypes.MonthlyYearly;
                            this._recurrencePattern = HolidayRecurrencePattern.DayOccurrence;
                            break;
                    }
                }
                return this._recurrenceType;
            }
            set
            {
                // Each recurrence kind is written back to the inherited Occurrence, so the value
                // persists through ScheduleItem's own field.
                this._recurrenceType = value;

                switch (this._recurrenceType)
                {
                    // MonthlyYearly takes its Occurrence from the current pattern, so
                    // RecurrencePattern must be set before RecurrenceType. CopyTo follows that
                    // order.
                    case HolidayRecurrenceTypes.MonthlyYearly:
                        this.Occurrence = _recurrencePattern == HolidayRecurrencePattern.DayOfMonth ?
                            OccurrenceTypes.Days :
                            OccurrenceTypes.Relative;
                        break;

                    case HolidayRecurrenceTypes.SpecifiedDates:
                        this.Occurrence = OccurrenceTypes.Daily;
                        break;

                    case HolidayRecurrenceTypes.MonthlyOccurrence:
                        this.Occurrence = OccurrenceTypes.Monthly;
                        break;

                    // Occurrence Unknown has no case in the getter, so a holiday set to
                    // NonRecurring keeps reading back as NonRecurring until Occurrence changes.
                    case HolidayRecurrenceTypes.NonRecurring:
                        this.Occurrence = OccurrenceTypes.Unknown;
                        break;
                }
            }
        }

        [UserSelectable(UserSelectableParams.CanEdit), PropertyCacheEnabled("Occurrence")]
        public HolidayRecurrencePattern RecurrencePattern
        {
            get
            {
                return _recurrencePattern;
            }
            // Setting the same value returns early and leaves Occurrence alone. Otherwise
            // Occurrence is overwritten to Days or Relative whatever the current RecurrenceType
            // is. A RecurrenceType set afterwards restores the Occurrence that matches its own
            // kind.
            set
            {
                if (this._recurrencePattern == value)
                    return;
                this._recurrencePattern = value;

                if (this._recurrencePattern == HolidayRecurrencePattern.DayOfMonth)
                    this.Occurrence = OccurrenceTypes.Days;
                else
                    this.Occurrence = OccurrenceTypes.Relative;
            }
        }

        /// <summary>
        /// Resolution order is the cached field, then the first container element, then a fresh
        /// interval from NewTimeInterval. The result is cached, so later reads return the same
        /// instance.
        /// </summary>
        private ITimeInterval TimeInterval
        {
            get
            {
                if (this._timeInterval == null)
                {
                    // The cast uses as, so a first element that is not an ITimeInterval yields
                    // null. The next read then tries again.
                    if (this.Container.Count > 0)
                        this._timeInterval = this.Container[0] as ITimeInterval;
                    else
                        this._timeInterval = this.NewTimeInterval;
                }

                return this._timeInterval;
            }
        }

        public override string ToString()
        {
            return this.Name;
        }

        /// <summary>
        /// Clears the container only when the caller asks for a load. The base initializer is then
        /// always run with true.
        /// </summary>
        protected override void Initialize(bool loadContainer)
        {
            if (loadContainer && (this.Container.Count > 0))
                this.Container.Clear();
            
            base.Initialize(true);

            // Unchanged state means the object came from storage. Otherwise it is treated as newly
            // created and given defaults.
            if (this.State == ObjectState.Unchanged)
            {
                // A stored holiday whose Occurrence maps to no recurrence kind is treated as a
                // specified-date holiday, and only the cached field is changed.
                if (this.RecurrenceType == HolidayRecurrenceTypes.NonRecurring)
                    this._recurrenceType = HolidayRecurrenceTypes.SpecifiedDates;

                // Picks up the first loaded child as the active interval. If that element is not a
                // TimeInterval the field becomes null and the property will resolve it again
                // later.
                if (this.Container.Count > 0)
                    this._timeInterval = (this.Container[0] as TimeInterval);

            }
            else
            {
                // New holidays start today, with both dates equal, and day of month 1. That value
                // passes Validate's 1 to 31 check if the holiday later becomes a day-of-month
                // holiday.
                this.Schedule = ScheduleTypes.Holiday;
                this.StartDateTime = DateTime.Today;
                this.EndDateTime = DateTime.Today;
                this.DayOfMonth = 1;

                // Touching the TimeInterval property here creates the child interval through
                // NewTimeInterval when the container is empty, so new holidays always have an
                // interval with today's times.
                TimeInterval.StartTimeAsDateTime = DateTime.Today;
                TimeInterval.EndTimeAsDateTime = DateTime.Today;
            }
        }
        
        /// <summary>
        /// Copies this holiday's settings into another IHoliday. Both a null argument and a
        /// non-holiday argument raise the same ArgumentException.
        /// </summary>
        public override void CopyTo(IDataServiceObject newObject)
        {
            if (newObject == null)
                throw new ArgumentException("CopyTo of Holiday Object did not get an IHoliday Object passed in.");

            IHoliday newHoliday = newObject as IHoliday;

            if (newHoliday == null)
                throw new ArgumentException("CopyTo of Holiday Object did not get an IHoliday Object passed in.");

            ITimeInterval newTimeInterval = null;

            // Reuses the target's first child interval if it has one. Otherwise a new TimeInterval
            // is created through the client connection and added to the target's container.
            if (newHoliday.Container.Count != 0)
                newTimeInterval = newHoliday.Container[0] as ITimeInterval;

            if (newTimeInterval == null)
            {
                newTimeInterval = (TimeInterval)ClientServerConnection.Instance.CreateObject(typeof(TimeInterval));
                newHoliday.Container.Add(newTimeInterval);
            }

            // Uses the cached field rather than the lazy property, so the interval is copied only
            // if this holiday has already resolved or loaded one.
            if (this._timeInterval != null && newTimeInterval != null)
                this._timeInterval.CopyTo(newTimeInterval);
                    
            newHoliday.Description = Description;
            newHoliday.Enabled = Enabled;
            // The pattern is assigned before the type so that a MonthlyYearly target derives the
            // matching Occurrence (Days or Relative) in its RecurrenceType setter.
            newHoliday.RecurrencePattern = RecurrencePattern;
            newHoliday.RecurrenceType = RecurrenceType;
            // Start and End go through the target's own RecurrenceType branching, which has
            // already been set by the line above.
            newHoliday.Start = Start;
            newHoliday.End = End;

            switch (RecurrenceType)
            {
                case HolidayRecurrenceTypes.MonthlyYearly:
                    if (RecurrencePattern == HolidayRecurrencePattern.DayOccurrence)
                    {
                        newHoliday.MonthsOfYear = this.MonthsOfYear;
                        newHoliday.DayOccurrence = this.DayOccurrence;
                        // DayOfWeek first clears all days and sets one. The seven per-day
                        // assignments that follow then restore the exact set, so several selected
                        // days survive the copy.
                        newHoliday.DayOfWeek = this.DayOfWeek;
                        newHoliday.Monday = this.Monday;
                        newHoliday.Tuesday = this.Tuesday;
                        newHoliday.Wednesday = this.Wednesday;
                        newHoliday.Thursday = this.Thursday;
                        newHoliday.Friday = this.Friday;
                        newHoliday.Saturday = this.Saturday;
                        newHoliday.Sunday = this.Sunday;
                    }
                    else if (RecurrencePattern == HolidayRecurrencePattern.DayOfMonth)
                    {
                        newHoliday.MonthsOfYear = this.MonthsOfYear;
                        newHoliday.DayOfMonth = this.DayOfMonth;
                    }
                    break;
                // Specified dates are assigned again directly to the base date properties. For
                // this type the Start and End setters also write only those properties.
                case HolidayRecurrenceTypes.SpecifiedDates:
                    newHoliday.StartDateTime = StartDateTime;
                    newHoliday.EndDateTime = EndDateTime;
                    break;
                case HolidayRecurrenceTypes.MonthlyOccurrence:
                    newHoliday.Monday = this.Monday;
                    newHoliday.Tuesday = this.Tuesday;
                    newHoliday.Wednesday = this.Wednesday;
                    newHoliday.Thursday = this.Thursday;
                    newHoliday.Friday = this.Friday;
                    newHoliday.Saturday = this.Saturday;
                    newHoliday.Sunday = this.Sunday;
                    break;
                // NonRecurring and any other kind fall back to ScheduleItem's own copy logic.
                default:
                    base.CopyTo(newObject);
                    break;
            }
        }

        /// <summary>
        /// Adjusts dates for some recurrence kinds and then either runs the day-of-month checks or
        /// delegates to ScheduleItem's validation. The two paths never both run.
        /// </summary>
        protected override void Validate()
        {
            // A new specified-date holiday stores its dates on the base object, so any interval
            // cached while it was being edited is removed before the save.
            if (this.RecurrenceType == HolidayRecurrenceTypes.SpecifiedDates && base.State == ObjectState.New)
            {
                if (this._timeInterval != null)
                    this.RemoveTimeInterval(this._timeInterval);
            }
            else if (base.State == ObjectState.New || this.ChangedPropertyDictionary.ContainsKey("RecurrenceType"))
            {
                // For monthly kinds the base dates are not user-set: the start becomes the current
                // moment and the end one day below the largest DateTime. This happens only for new
                // objects or when RecurrenceType is among the changed properties.
                if (this.RecurrenceType == HolidayRecurrenceTypes.MonthlyOccurrence || this.RecurrenceType == HolidayRecurrenceTypes.MonthlyYearly)
                {
                    base.StartDateTime = DateTime.Now;
                    base.EndDateTime = DateTime.MaxValue - new TimeSpan(1, 0, 0, 0);
                }
            }

            if (this.Occurrence == OccurrenceTypes.Days)
            {
                // Example: a DayOfMonth of 0 or 32 is rejected with reason ParameterOutOfRange,
                // the bounds 1 and 31, the offending value, and the object key. The range does not
                // depend on which months are selected.
                if (this.DayOfMonth <= 0 || this.DayOfMonth > 31)
                {
                    DataServiceException canNotBeUpdated = new DataServiceException();
                    canNotBeUpdated.ReasonCode = DataServiceLayerExceptionCode.ParameterOutOfRange;
                    canNotBeUpdated.SetExtendedErrorInfo(DataServiceExceptionExtensionCodes.ExceptionIndex1, 1);
                    canNotBeUpdated.SetExtendedErrorInfo(DataServiceExceptionExtensionCodes.ExceptionIndex2, 31);
                    canNotBeUpdated.SetExtendedErrorInfo(DataServiceExceptionExtensionCodes.StringParameter, this.DayOfMonth);
                    canNotBeUpdated.SetExtendedErrorInfo(DataServiceExceptionExtensionCodes.ObjectKeyParameter, base.ObjectKey);
                    throw canNotBeUpdated;
                }

                // At least one of the twelve month flags must be set, or the save fails with
                // MonthsOfYearInvalid.
                if (!(this.January || this.February || this.March || this.April || this.May || this.June || this.July || this.August || this.September || this.October || this.November || this.December))
                {
                    DataServiceException canNotBeUpdated = new DataServiceException("MonthsOfYearInvalid", typeof(ScheduleItem));
                    canNotBeUpdated.ReasonCode = DataServiceLayerExceptionCode.ParameterInvalid;
                    throw canNotBeUpdated;
                }

                // A day-of-month holiday with no child interval is accepted only when the property
                // collection contains "Active". Otherwise the save fails with DaysOfWeekInvalid.
                if ((base.Container.Count == 0) && !base.Property.Contains("Active"))
                {
                    DataServiceException canNotBeUpdated = new DataServiceException("DaysOfWeekInvalid", typeof(ScheduleItem));
                    canNotBeUpdated.ReasonCode = DataServiceLayerExceptionCode.ParameterInvalid;
                    throw canNotBeUpdated;
                }
                
                ValidateRecurrenceFrequency();
            }
            else
            base.Validate();
        }

        /// <summary>
        /// Builds audit information after adjusting which base date properties are listed as having
        /// no audit detail.
        /// </summary>
        protected override object[] ObjectAuditInfo(string messageType, PropertyChangedEventArgs[] args, Hashtable noAuditDetailList, Hashtable auditProperties, bool enableFieldAudit, bool enableNoDetailAudit, object reserved)
        {
            // ID-to-name conversion runs only for ObjectChanged messages with field auditing
            // enabled and both argument arrays present. args is passed by ref so it can be
            // replaced.
            if (enableFieldAudit && (messageType.Equals("ObjectChanged")) && (args != null) && (auditProperties != null))
                LookupNameWithID.ConvertIdsToNames(this, ref args, enableFieldAudit, auditProperties);
            // For every kind other than specified dates, StartDateTime and EndDateTime are forced
            // to the no-detail list. Validate sets them itself for monthly kinds, and the
            // user-facing values live on the interval.
            if (RecurrenceType != HolidayRecurrenceTypes.SpecifiedDates)
            {
                if (noAuditDetailList == null)
                {
                    // A new table is created only when none was passed in. Otherwise the caller's
                    // table is changed in place, and keys already present are left with their
                    // existing option.
                    noAuditDetailList = new Hashtable()
                    {
                        { "StartDateTime", NoAuditDetailAttributeOptions.Always},
                        { "EndDateTime", NoAuditDetailAttributeOptions.Always }
                    };
                }
                else
                {
                    if (!noAuditDetailList.ContainsKey("StartDateTime"))
                        noAuditDetailList.Add("StartDateTime", NoAuditDetailAttributeOptions.Always);

                    if (!noAuditDetailList.ContainsKey("EndDateTime"))
                        noAuditDetailList.Add("EndDateTime", NoAuditDetailAttributeOptions.Always);
                }
            }
            else
            {
                // Specified-date holidays use the base dates as their real values, so any
                // no-detail entries for them are removed from the caller's table and their changes
                // are audited in detail.
                if (noAuditDetailList != null)
                {
                    if (noAuditDetailList.ContainsKey("StartDateTime"))
                        noAuditDetailList.Remove("StartDateTime");

                    if (noAuditDetailList.ContainsKey("EndDateTime"))
                        noAuditDetailList.Remove("EndDateTime");
                }
            }
            return base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties, enableFieldAudit, enableNoDetailAudit, reserved);
        }
    }
}
