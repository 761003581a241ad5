using System;
using System.Runtime.InteropServices;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer.Import;
using LanneDex.CrossFire.Common.Core;


namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
    /// <summary>
    /// Encapsulates a group of schedule time intervals that defines a schedule for a software
    /// event.
    /// </summary>

    [ComVisible(true)]
    [Guid("97B374B8-CDCE-47a3-8F64-D341C55570B4")]
    public interface IScheduleItem : IObject, IDataServiceObject, IImportableEntity
    {
        /// <summary>
        /// A value specifying if the schedule is active
        /// </summary> 
        bool Active { get; set; }

        /// <summary>
        /// A value indicating whether the schedule is active in April
        /// </summary>
        bool April { get; set; }
        bool August { get; set; }
        /// <summary>
        /// Whether the schedule fires on a given day of the month is set together with
        /// DayOccurrence and Occurrence.
        /// </summary>
        DayOccurrenceTypes DayOccurrence { get; set; }
        short DayOfMonth { get; set; }
        bool December { get; set; }
        string Description { get; set; }
        /// <summary>
        /// Length of each firing, measured from its start time.
        /// </summary>
        TimeSpan DurationTime { get; set; }
        bool Enabled { get; set; }
        DateTime EndDateTime { get; set; }
        /// <summary>
        /// Read-only, so callers can compare against it but never assign it.
        /// </summary>
        DateTime ErrorTime { get; }
        bool February { get; set; }
        Guid GUID { get; set; }
        /// <summary>
        /// Spacing between repeated firings within the schedule.
        /// </summary>
        TimeSpan IntervalTime { get; set; }

        /// <summary>
        /// Determines whether or not the specified date falls with the start and end times of the
        /// schedule.
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        bool IsDateTimeValid(DateTime dt);

        /// <summary>
        /// A value indicating whether the schedule is active in January
        /// </summary>       
        bool January { get; set; }
        bool July { get; set; }
        bool June { get; set; }
        int LastModifiedByID { get; set; }

        /// <summary>
        /// Date and time of last change to the schedule
        /// </summary>
        DateTime LastModifiedTime { get; set; }
        bool March { get; set; }
        bool May { get; set; }

        /// <summary>
        /// Takes one month and answers with a short rather than a bool, so callers must treat the
        /// result as a number, not a flag.
        /// </summary>
        short MonthIsActive(MonthsOfYearTypes month);

        /// <summary>
        /// Number of the month of the year that the schedule is based on
        /// </summary>
        short MonthsOfYear { get; set; }

        /// <summary>
        /// Name of the schedule
        /// </summary>
        string Name { get; set; }

        /// <summary>
        /// A value indicating whether the schedule is active in November
        /// </summary>
        bool November { get; set; }
        /// <summary>
        /// Selects which of the recurrence settings below apply to this schedule.
        /// </summary>
        OccurrenceTypes Occurrence { get; set; }
        bool October { get; set; }

        /// <summary>
        /// Indicates if the specific object instance has been "protected" as part of this version
        /// install.  Unprotected versions of the object may be modified by the user but protected
        /// objects will result in an error being thrown if any attempt is made to modify,
        /// decommission or delete them.
        /// </summary>
        bool Protected { get; set; }
        /// <summary>
        /// The kind of schedule, stored beside Occurrence and the recurrence fields.
        /// </summary>
        ScheduleTypes Schedule { get; set; }

        /// <summary>
        /// A value indicating whether the schedule is active in September
        /// </summary>
        bool September { get; set; }
        /// <summary>
        /// StartDateTime and EndDateTime bound the schedule; IsDateTimeValid checks a date against
        /// this range.
        /// </summary>
        DateTime StartDateTime { get; set; }
        /// <summary>
        /// Stored key of the time zone; TimeZone exposes the resolved object and has no setter, so
        /// change the zone through this ID.
        /// </summary>
        int TimeZoneID { get; set; }

        /// <summary>
        /// Kept apart from EndDateTime, so a schedule can carry an expiry different from its range
        /// end.
        /// </summary>
        DateTime ExpirationDateTime { get; set; }

        /// <summary>
        /// Read-only view of the zone named by TimeZoneID.
        /// </summary>
        ITimeZone TimeZone { get; }

        /// <summary>
        /// OwnerID and OwnerType together identify the owning object; the ID alone is ambiguous
        /// across types.
        /// </summary>
        int OwnerID { get; set; }

        Type OwnerType { get; set; }
       
         // Adding a property for Template
        /// <summary>
        /// A value indicating whether a particular object is a template.
        /// </summary>
        bool Template { get; set; }

        /// <summary>
        /// Whether the schedule stays active on holidays.
        /// </summary>
        bool HolidayActive { get; set; }

        /// <summary>
        /// Holds the Partition ID
        /// </summary>
        int PartitionID { get; set; }

        /// <summary>
        /// Key form of the partition, kept alongside the numeric PartitionID.
        /// </summary>
        ObjectKey PartitionKey { get; set; }
        
        /// <summary>
        /// Loads the container this schedule belongs to; call it before relying on
        /// container-dependent state.
        /// </summary>
        void LoadContainer();

        /// <summary>
        /// Flags schedules that need special editing.
        /// </summary>
        bool SpecialEditingRequired { get; set; }
       
        // Recurring Schedule Member Added ...
        
        int RecurrenceFrequency { get; set; }
        /// <summary>
        /// Chooses how the recurrence ends; ScheduleEndAfterOccurrence and EndDateTime each apply
        /// under their own option.
        /// </summary>
        ScheduleEndDateOptions ScheduleEndDateOption { get; set; }
        /// <summary>
        /// Number of occurrences after which the recurrence stops, for example 10 means it ends
        /// after the tenth firing.
        /// </summary>
        int ScheduleEndAfterOccurrence { get; set; }
        HourlyScheduleTypes HourlyScheduleType { get; set; }
        HolidayRecurrencePattern RecurrencePatternType { get; set; }
        /// <summary>
        /// ID of the schedule this one recurs under, linking a recurring child to its parent.
        /// </summary>
        int ParentScheduleID { get; set; }
        bool IsRandom { get; set; }
        bool YearlySchedule { get; set; }
    }
}
