using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer.Import;


namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
    /// <summary>
    /// Each instances of this interface represents an start, end and repetition indicator which
    /// is used to generate schedules for software events.
    /// time on a certain day
    /// </summary>

    [ComVisible(true)]
    [Guid("313379D1-6B07-4472-9E07-F1E509BF40FA")]
    public interface ITimeInterval : IObject, IDataServiceObject, IImportable, IChildObject
    {
        /// <summary>
        /// Returns the Duration time as a string.
        /// </summary>
        string DurationAsString { get; }

        /// <summary>
        /// When this interval will end.  
        /// </summary>
        TimeSpan DurationTime { get; set; }

        /// <summary>
        /// A flag that indicates whether the time interval is enabled.
        /// </summary>
        bool Enabled { get; set; }

        /// <summary>
        /// Date the EndTime property if the time interval is applied to a specific date.
        /// </summary>
        DateTime EndTimeAsDateTime { get; set; }

        /// <summary>
        /// Property to store Hex Error Time value.
        /// </summary>
        DateTime ErrorTime { get; }

        /// <summary>
        /// Creates a series of time intervals based on this time interval's day flags, its start
        /// time and the specified start date.  A series of time intervals, one for each day
        /// specified by the day flags (ex: Thursday) will be created, starting with the specified
        /// start date.  Each subsequent interval will start on the specified start time for the
        /// next appearance of the day flag.  Time intervals for days not specified by the day
        /// flags will not be returned.
        /// </summary>
        /// <param name="dateTimeList"></param>
        /// <param name="startDateTime"></param>
        void FlattenByDaysOfWeek(SortedList dateTimeList, DateTime startDateTime);

        /// <summary>
        /// A flag that indicates whether the time interval is applicable on Friday of the week.
        /// </summary>
        bool Friday { get; set; }

        /// <summary>
        /// Links the interval to a holiday group.
        /// </summary>
        Guid GUID { get; set; }
        int HolidayGroupId { get; set; }

        int LastModifiedByID { get; set; }

        DateTime LastModifiedTime { get; set; }

        /// <summary>
        /// A flag that indicates whether the time interval is applicable on Monday of the week.
        /// </summary>
        bool Monday { get; set; }

        /// <summary>
        /// Indicates if the specific object instance has been "protected" as part of this version
        /// install.  Unprotected versions of the object may be modified by the user but protected
        /// objects will result in an error being thrown if any attempt is made to modify,
        /// decommission or delete them.
        /// </summary>
        bool Protected { get; set; }

        /// <summary>
        /// A flag that indicates whether the time interval is applicable on Saturday of the week.
        /// </summary>
        bool Saturday { get; set; }

        /// <summary>
        /// ID of the owning schedule, matching the read-only Parent.
        /// </summary>
        int ScheduleID { get; set; }

        /// <summary>
        /// Read-only view of the owning schedule.
        /// </summary>
        IScheduleItem Parent { get; }

        /// <summary>
        /// The type of object that the TimeInterval belongs to
        /// </summary>
        Type ParentClassType { get; set; }

        /// <summary>
        /// The time on the specified days that the interval begin
        /// </summary>
        TimeSpan StartTime { get; set; }

        /// <summary>
        /// Date the StartTime property if the time interval is applied to a specific date.
        /// </summary>
        DateTime StartTimeAsDateTime { get; set; }

        /// <summary>
        /// A flag that indicates whether the time interval is applicable on Sunday of the week.
        /// </summary>
        bool Sunday { get; set; }

        /// <summary>
        /// A flag that indicates whether the time interval is applicable on Thursday of the week.
        /// </summary>
        bool Thursday { get; set; }

        /// <summary>
        /// A flag that indicates whether the time interval is applicable on Tuesday of the week.
        /// </summary>
        bool Tuesday { get; set; }

        /// <summary>
        /// A flag that indicates whether the time interval is applicable on Wednesday of the week.
        /// </summary>
        bool Wednesday { get; set; }

        /// <summary>
        /// Marks the built-in default record.
        /// </summary>
        bool DefaultRecord { get; set; }

        // Adding a property for Template 
        /// <summary>
        /// A value indicating whether a particular object is a template.
        /// </summary>
        bool Template { get; set; }

        /// <summary>
        /// Tests one day against the weekday flags.
        /// </summary>
        bool DayIsActive(DaysOfWeekTypes day);
        /// <summary>
        /// Order in which intervals are handled.
        /// </summary>
        int ProcessingOrder { get; set; }

        /// <summary>
        /// Number of changes made to this interval within the current transaction.
        /// </summary>
        int NumberOfChangesThisTransaction { get; set; }

        string Description { get; set; }
    }
}
