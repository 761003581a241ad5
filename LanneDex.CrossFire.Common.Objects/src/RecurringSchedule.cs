using System;
using System.Data;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.LogMessageFormats;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.DataServiceLayer.Import;

namespace LanneDex.CrossFire.Common.Objects
{
  /// <summary>
  ///   Summary description for RecurringSchedule.
  /// </summary>
#pragma warning disable 1574, 1587

#if !BUILDER

#pragma warning restore 1574, 1587
  [ClassDescription(typeof (RecurringSchedule), "RecurringScheduleDescription")]
  [DefaultSelectionColumns("Name,Description,Active")]
  [ShowAssociation("LanneDex.NextGen.Common.SecurityObjects.GuardTourScheduling", "ScheduleID", "ObjectID")]
  [ShowAssociation(typeof(XFEvent), "ActiveScheduleID", "ObjectID")]
  [ShowAssociation(typeof(XFEvent), "ArmScheduleID", "ObjectID")]
  [ChildCollection("LanneDex.CrossFire.Common.Objects.TimeInterval", "ObjectID", "ScheduleID", ChildCollectionAccess.All, 40)]
  [LookUpID(typeof (VictorRecurringSchedule), "ParentObjectKey", "ParentScheduleID", "ObjectID", "Name")]
  [LookUpID(typeof (Partition), "PartitionKey", "PartitionID", "ObjectID", "Name")]
#endif
  [UserSelectable]
  [Guid("3AE8737E-98D4-4090-BBDC-85385186412E")]
  [DataContract(Namespace = "LanneDex.CrossFire.Common.Objects")]
  public class RecurringSchedule : ScheduleBase, IRecurringSchedule
  {
    [DataMember] private ScheduleRecurrenceTypes _recurrenceType;
    [DataMember] private ITimeInterval _timeInterval;

    public RecurringSchedule()
    {
    }

    #region IRecurringSchedule Members

    public ITimeInterval CreateTimeInterval
    {
      get { return NewTimeInterval; }
    }

    public void DeleteTimeInterval(ITimeInterval timeInt)
    {
      RemoveTimeInterval(timeInt);
    }

    #endregion

    [UserSelectable(UserSelectableParams.Query)]
    [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker",
      QuickSearch = false)]
    [TimeSpanQueryValueAdapter(PersistentClassType = typeof (TimeInterval), PersistentPropertyName = "StartTime")]
    [DynamicView(typeof (ScheduleItem), DynamicViewColumnType.Time, "TimeFormatHHMMtt",
      DateTimeKind = DateTimeKind.Unspecified)]
    [ToolTipText(typeof (RecurringSchedule), "RecurringScheduleStartToolTipText")]
    [PropertyCacheEnabled("StartDateTime,StartTimeAsDateTime")]
    [Configurable(ConfigurableParams.ExportOnly)]
    public DateTime Start
    {
      get { return TimeInterval.StartTimeAsDateTime; }

      set
      {
        if (RecurrenceType == ScheduleRecurrenceTypes.Unknown)
        {
          // start is always to beggining of the day => do not trim date
          base.StartDateTime = value;
          TimeInterval.StartTimeAsDateTime = value;
        }
        else
        {
          TimeInterval.StartTimeAsDateTime = value;
        }

        this["Start"] = value;
      }
    }

    #region IiRecurringSchedule Members

    [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker",
      QuickSearch = false)]
    [ToolTipText(typeof (ScheduleItem), "ScheduleItemStartDateTimeToolTipText")]
    [PersistentProperty("StartDateTime", DbType.DateTime, Nullable = true, IsIndex = false,
      DateTimeKind = DateTimeKind.Unspecified)]
    [DynamicView(typeof (ScheduleItem), DynamicViewColumnType.DateTime,
      DateTimeKind = DateTimeKind.Unspecified)]
    [UserSelectable(UserSelectableParams.Query)]
    [Configurable(ConfigurableParams.ImportExport)]
    public override DateTime StartDateTime
    {
      get
      {
        object startDate = this["StartDateTime"];
        if (startDate == null)
          return PlatformValues.MinDate;
        return (DateTime) startDate;
      }

      set
      {
        this["StartDateTime"] = value;
      }
    }

    [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker",
      QuickSearch = false)]
    [ToolTipText(typeof (ScheduleItem), "ScheduleItemEndDateTimeToolTipText")]
    [PersistentProperty("EndDateTime", DbType.DateTime, Nullable = true, IsIndex = false,
      DateTimeKind = DateTimeKind.Unspecified)]
    [DynamicView(typeof (ScheduleItem), DynamicViewColumnType.DateTime,
      DateTimeKind = DateTimeKind.Unspecified)]
    [UserSelectable(UserSelectableParams.Query)]
    [Configurable(ConfigurableParams.ImportExport)]
    public override DateTime EndDateTime
    {
      get
      {
        object endDate = this["EndDateTime"];
        if (endDate == null)
          return PlatformValues.MinDate;
        return (DateTime) endDate;
      }

      set { this["EndDateTime"] = value; }
    }

    [UserSelectable(UserSelectableParams.Display)]
    [PropertyCacheEnabled("MonthsOfYear")]
    [Configurable(ConfigurableParams.ImportExport)]
    [ToolTipText(typeof (RecurringSchedule), "RecurringScheduleMonthToolTipText")]
    [NoAuditDetail(NoAuditDetailAttributeOptions.All)]
    public override bool January
    {
      get { return base.January; }
      set
      {
        base.January = value;
        this["January"] = value;
      }
    }

    [UserSelectable(UserSelectableParams.Display)]
    [PropertyCacheEnabled("MonthsOfYear")]
    [Configurable(ConfigurableParams.ImportExport)]
    [ToolTipText(typeof (RecurringSchedule), "RecurringScheduleMonthToolTipText")]
    [NoAuditDetail(NoAuditDetailAttributeOptions.All)]
    public override bool February
    {
      get { return base.February; }
      set
      {
        base.February = value;
        this["February"] = value;
      }
    }

    [UserSelectable(UserSelectableParams.Display)]
    [PropertyCacheEnabled("MonthsOfYear")]
    [Configurable(ConfigurableParams.ImportExport)]
    [ToolTipText(typeof (RecurringSchedule), "RecurringScheduleMonthToolTipText")]
    [NoAuditDetail(NoAuditDetailAttributeOptions.All)]
    public override bool March
    {
      get { return base.March; }
      set
      {
        base.March = value;
        this["March"] = value;
      }
    }

    [UserSelectable(UserSelectableParams.Display)]
    [PropertyCacheEnabled("MonthsOfYear")]
    [Configurable(ConfigurableParams.ImportExport)]
    [ToolTipText(typeof (RecurringSchedule), "RecurringScheduleMonthToolTipText")]
    [NoAuditDetail(NoAuditDetailAttributeOptions.All)]
    public override bool April
    {
      get { return base.April; }
      set
      {
        base.April = value;
        this["April"] = value;
      }
    }

    [UserSelectable(UserSelectableParams.Display)]
    [PropertyCacheEnabled("MonthsOfYear")]
    [Configurable(ConfigurableParams.ImportExport)]
    [ToolTipText(typeof (RecurringSchedule), "RecurringScheduleMonthToolTipText")]
    [NoAuditDetail(NoAuditDetailAttributeOptions.All)]
    public override bool May
    {
      get { return base.May; }
      set
      {
        base.May = value;
        this["May"] = value;
      }
    }

    [UserSelectable(UserSelectableParams.Display)]
    [PropertyCacheEnabled("MonthsOfYear")]
    [Configurable(ConfigurableParams.ImportExport)]
    [ToolTipText(typeof (RecurringSchedule), "RecurringScheduleMonthToolTipText")]
    [NoAuditDetail(NoAuditDetailAttributeOptions.All)]
    public override bool June
    {
      get { return base.June; }
      set
      {
        base.June = value;
        this["June"] = value;
      }
    }

    [UserSelectable(UserSelectableParams.Display)]
    [PropertyCacheEnabled("MonthsOfYear")]
    [Configurable(ConfigurableParams.ImportExport)]
    [ToolTipText(typeof (RecurringSchedule), "RecurringScheduleMonthToolTipText")]
    [NoAuditDetail(NoAuditDetailAttributeOptions.All)]
    public override bool July
    {
      get { return base.July; }
      set
      {
        base.July = value;
        this["July"] = value;
      }
    }

    [UserSelectable(UserSelectableParams.Display)]
    [PropertyCacheEnabled("MonthsOfYear")]
    [Configurable(ConfigurableParams.ImportExport)]
    [ToolTipText(typeof (RecurringSchedule), "RecurringScheduleMonthToolTipText")]
    [NoAuditDetail(NoAuditDetailAttributeOptions.All)]
    public override bool August
    {
      get { return base.August; }
      set
      {
        base.August = value;
        this["August"] = value;
      }
    }

    [UserSelectable(UserSelectableParams.Display)]
    [PropertyCacheEnabled("MonthsOfYear")]
    [Configurable(ConfigurableParams.ImportExport)]
    [ToolTipText(typeof (RecurringSchedule), "RecurringScheduleMonthToolTipText")]
    [NoAuditDetail(NoAuditDetailAttributeOptions.All)]
    public override bool September
    {
      get { return base.September; }
      set
      {
        base.September = value;
        this["September"] = value;
      }
    }

    [UserSelectable(UserSelectableParams.Display)]
    [PropertyCacheEnabled("MonthsOfYear")]
    [Configurable(ConfigurableParams.ImportExport)]
    [ToolTipText(typeof (RecurringSchedule), "RecurringScheduleMonthToolTipText")]
    [NoAuditDetail(NoAuditDetailAttributeOptions.All)]
    public override bool October
    {
      get { return base.October; }
      set
      {
        base.October = value;
        this["October"] = value;
      }
    }

    [UserSelectable(UserSelectableParams.Display)]
    [PropertyCacheEnabled("MonthsOfYear")]
    [Configurable(ConfigurableParams.ImportExport)]
    [ToolTipText(typeof (RecurringSchedule), "RecurringScheduleMonthToolTipText")]
    [NoAuditDetail(NoAuditDetailAttributeOptions.All)]
    public override bool November
    {
      get { return base.November; }
      set
      {
        base.November = value;
        this["November"] = value;
      }
    }

    [UserSelectable(UserSelectableParams.Display)]
    [PropertyCacheEnabled("MonthsOfYear")]
    [Configurable(ConfigurableParams.ImportExport)]
    [ToolTipText(typeof (RecurringSchedule), "RecurringScheduleMonthToolTipText")]
    [NoAuditDetail(NoAuditDetailAttributeOptions.All)]
    public override bool December
    {
      get { return base.December; }
      set
      {
        base.December = value;
        this["December"] = value;
      }
    }

    [UserSelectable(UserSelectableParams.Query)]
    [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker",
      QuickSearch = false)]
    [TimeSpanQueryValueAdapter(PersistentClassType = typeof (TimeInterval), PersistentPropertyName = "StartTime")]
    [DynamicView(typeof (ScheduleItem), DynamicViewColumnType.Time, "TimeFormatHHMMtt",
      DateTimeKind = DateTimeKind.Unspecified)]
    [ToolTipText(typeof (RecurringSchedule), "RecurringScheduleEndToolTipText")]
    [PropertyCacheEnabled("EndDateTime,EndTimeAsDateTime")]
    [Configurable(ConfigurableParams.ExportOnly)]
    public DateTime End
    {
      get { return TimeInterval.EndTimeAsDateTime; }

      set
      {
        if (RecurrenceType == ScheduleRecurrenceTypes.Unknown)
        {
          // end is always to beggining of the day => do not trim date
          base.EndDateTime = value;
          TimeInterval.EndTimeAsDateTime = value;
        }
        else
        {
          TimeInterval.EndTimeAsDateTime = value;
        }

        this["End"] = value;
      }
    }

    [TimeSpanQueryValueAdapter(PersistentClassType = typeof (TimeInterval), PersistentPropertyName = "DurationTime",
      PropertyType = typeof (int))]
    [ToolTipText(typeof (TimeInterval), "TimeIntervalDurationTimeToolTipText")]
    [Configurable(ConfigurableParams.ExportOnly)]
    [UserSelectable(UserSelectableParams.Display)]
    public TimeSpan Duration
    {
      get { return End.Subtract(Start); }
    }

    [UserSelectable(UserSelectableParams.Display)]
    [NoAuditDetail(NoAuditDetailAttributeOptions.All)]
    [PropertyCacheEnabled(null)]
    public DaysOfWeekTypes DayOfWeek
    {
      get
      {
        bool dayFlag = false;
        foreach (
          DaysOfWeekTypes dayEnum in Enum.GetValues(typeof (DaysOfWeekTypes)))
        {
          switch (dayEnum)
          {
            case DaysOfWeekTypes.Sunday:
              dayFlag = Sunday;
              break;
            case DaysOfWeekTypes.Monday:
              dayFlag = Monday;
              break;
            case DaysOfWeekTypes.Tuesday:
              dayFlag = Tuesday;
              break;
            case DaysOfWeekTypes.Wednesday:
              dayFlag = Wednesday;
              break;
            case DaysOfWeekTypes.Thursday:
              dayFlag = Thursday;
              break;
            case DaysOfWeekTypes.Friday:
              dayFlag = Friday;
              break;
            case DaysOfWeekTypes.Saturday:
              dayFlag = Saturday;
              break;
            case DaysOfWeekTypes.Unknown_:
              dayFlag = false;
              break;
          }
          if (dayFlag)
          {
            return dayEnum;
          }
        }
        return DaysOfWeekTypes.Unknown_;
      }

      set
      {
        Sunday = (value == DaysOfWeekTypes.Sunday) ? true : false;
        Monday = (value == DaysOfWeekTypes.Monday) ? true : false;
        Tuesday = (value == DaysOfWeekTypes.Tuesday) ? true : false;
        Wednesday = (value == DaysOfWeekTypes.Wednesday) ? true : false;
        Thursday = (value == DaysOfWeekTypes.Thursday) ? true : false;
        Friday = (value == DaysOfWeekTypes.Friday) ? true : false;
        Saturday = (value == DaysOfWeekTypes.Saturday) ? true : false;
      }
    }

    public bool DayIsSelected(DaysOfWeekTypes dayOfWeek)
    {
      switch (dayOfWeek)
      {
        case DaysOfWeekTypes.Sunday:
          return Sunday;
        case DaysOfWeekTypes.Monday:
          return Monday;
        case DaysOfWeekTypes.Tuesday:
          return Tuesday;
        case DaysOfWeekTypes.Wednesday:
          return Wednesday;
        case DaysOfWeekTypes.Thursday:
          return Thursday;
        case DaysOfWeekTypes.Friday:
          return Friday;
        case DaysOfWeekTypes.Saturday:
          return Saturday;
      }
      return false;
    }

    [UserSelectable(UserSelectableParams.Display)]
    [ToolTipText(typeof (RecurringSchedule), "RecurringScheduleDayToolTipText")]
    [PropertyCacheEnabled("TimeInterval,Occurrence")]
    public bool Monday
    {
      get { return TimeInterval.Monday; }
      set
      {
        TimeInterval.Monday = value;
        this["Monday"] = value;
      }
    }

    [UserSelectable(UserSelectableParams.Display)]
    [ToolTipText(typeof (RecurringSchedule), "RecurringScheduleDayToolTipText")]
    [PropertyCacheEnabled("TimeInterval,Occurrence")]
    public bool Tuesday
    {
      get { return TimeInterval.Tuesday; }
      set
      {
        TimeInterval.Tuesday = value;
        this["Tuesday"] = value;
      }
    }

    [UserSelectable(UserSelectableParams.Display)]
    [ToolTipText(typeof (RecurringSchedule), "RecurringScheduleDayToolTipText")]
    [PropertyCacheEnabled("TimeInterval,Occurrence")]
    public bool Wednesday
    {
      get { return TimeInterval.Wednesday; }
      set
      {
        TimeInterval.Wednesday = value;
        this["Wednesday"] = value;
      }
    }

    [UserSelectable(UserSelectableParams.Display)]
    [ToolTipText(typeof (RecurringSchedule), "RecurringScheduleDayToolTipText")]
    [PropertyCacheEnabled("TimeInterval,Occurrence")]
    public bool Thursday
    {
      get { return TimeInterval.Thursday; }
      set
      {
        TimeInterval.Thursday = value;
        this["Thursday"] = value;
      }
    }

    [UserSelectable(UserSelectableParams.Display)]
    [ToolTipText(typeof (RecurringSchedule), "RecurringScheduleDayToolTipText")]
    [PropertyCacheEnabled("TimeInterval,Occurrence")]
    public bool Friday
    {
      get { return TimeInterval.Friday; }
      set
      {
        TimeInterval.Friday = value;
        this["Friday"] = value;
      }
    }

    [UserSelectable(UserSelectableParams.Display)]
    [ToolTipText(typeof (RecurringSchedule), "RecurringScheduleDayToolTipText")]
    [PropertyCacheEnabled("TimeInterval,Occurrence")]
    public bool Saturday
    {
      get { return TimeInterval.Saturday; }
      set
      {
        TimeInterval.Saturday = value;
        this["Saturday"] = value;
      }
    }

    [UserSelectable(UserSelectableParams.Display)]
    [ToolTipText(typeof (RecurringSchedule), "RecurringScheduleDayToolTipText")]
    [PropertyCacheEnabled("TimeInterval,Occurrence")]
    public bool Sunday
    {
      get { return TimeInterval.Sunday; }
      set
      {
        TimeInterval.Sunday = value;
        this["Sunday"] = value;
      }
    }

    [UserSelectable(UserSelectableParams.Display)]
    [NoAuditDetail(NoAuditDetailAttributeOptions.All)]
    [Configurable(ConfigurableParams.ImportExport)]
    [ToolTipText(typeof (RecurringSchedule), "RecurringScheduleDayOfMonthToolTipText")]
    [PropertyCacheEnabled("DayOfMonth")]
    public short ScheduleDayOfMonth
    {
      get { return DayOfMonth; }
      set
      {
        DayOfMonth = value;
        this["ScheduleDayOfMonth"] = value;
      }
    }

    [UserSelectable(UserSelectableParams.Display)]
    [PropertyCacheEnabled("DayOccurrence")]
    [NoAuditDetail(NoAuditDetailAttributeOptions.All)]
    [ToolTipText(typeof (RecurringSchedule), "RecurringScheduleDayOccurenceToolTipText")]
    public DayOccurrenceTypes ScheduleDayOccurrence
    {
      get { return DayOccurrence; }
      set
      {
        DayOccurrence = value;
        this["ScheduleDayOccurrence"] = value;
      }
    }

    public void ReloadContainer()
    {
      try
      {
        if (Container.Count > 0)
          Container.Clear();

        string whereClause = "ScheduleID = ?";
        object[] values = new object[] {ObjectID};
        IDataServiceCollection timeIntervals =
          ClientServerConnection.Instance.FindCollection(typeof (TimeInterval), whereClause, values) as
            IDataServiceCollection;

        timeIntervals.LoadContainerOnEnumeration = false;

        foreach (TimeInterval timeInterval in timeIntervals)
        {
          _timeInterval = timeInterval;
          Container.Add(timeInterval);
        }
      }
      catch (DataServiceException dseException)
      {
        System.Diagnostics.Trace.WriteLine("Exception time interval for Weeky or MonthlyYearly Recurring Schedule, Id: " +
                                           ObjectID + dseException.Message);
      }
    }

    #endregion

    #region IObjectWithParent Members

    //Common Members
    [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DynamicSelectionControl")]
    [NoAuditDetail(NoAuditDetailAttributeOptions.All)]
    [ToolTipText(typeof (TimeInterval), "TimeIntervalScheduleObjectKeyToolTipText")]
    [PropertyCacheEnabled("ParentScheduleID")]
    [UserSelectable(UserSelectableParams.Display)]
    public ObjectKey ParentObjectKey
    {
      get
      {
        if (ParentScheduleID != 0 && ParentScheduleID != int.MinValue)
          return new ObjectKey(ParentClassType, ParentScheduleID);

        return new ObjectKey(ParentClassType, 0);
      }

      set
      {
        if (value.Values == null)
        {
          ParentScheduleID = 0;
          return;
        }
        ParentScheduleID = (int) value.Values[0];
      }
    }

    public int GetParentObjectID()
    {
      return ParentScheduleID;
    }

    public Type GetParentClassType()
    {
      return ParentClassType;
    }

    private Type ParentClassType
    {
      get { return typeof (VictorRecurringSchedule); }
    }

    #endregion

    [ToolTipText(typeof (RecurringSchedule), "RecurrenceTypeToolTipText")]
    [PropertyCacheEnabled("Occurrence")]
    [SimpleQueryValueAdapter(PersistentPropertyName = "Occurrence", PropertyTypeName = "LanneDex.CrossFire.Common.ObjectDefinitions.OccurrenceTypes")]
    [UserSelectable(UserSelectableParams.Query)]
    public ScheduleRecurrenceTypes RecurrenceType
    {
      get
      {
        switch (Occurrence)
        {
          case OccurrenceTypes.Once:
            _recurrenceType = ScheduleRecurrenceTypes.Once;
            break;
          case OccurrenceTypes.Daily:
            _recurrenceType = ScheduleRecurrenceTypes.Daily;
            break;
          case OccurrenceTypes.Days:
            _recurrenceType = ScheduleRecurrenceTypes.Weekly;
            break;
          case OccurrenceTypes.Absolute:
            _recurrenceType = ScheduleRecurrenceTypes.MonthlyYearly;
            break;
          case OccurrenceTypes.Relative:
            _recurrenceType = ScheduleRecurrenceTypes.MonthlyYearly;
            break;
          case OccurrenceTypes.TrueMonthly:
            _recurrenceType = ScheduleRecurrenceTypes.Monthly;
            break;
          case OccurrenceTypes.TrueRelative:
            _recurrenceType = ScheduleRecurrenceTypes.Monthly;
            break;
          case OccurrenceTypes.Hourly:
            _recurrenceType = ScheduleRecurrenceTypes.Hourly;
            break;
        }

        return _recurrenceType;
      }

      set
      {
        _recurrenceType = value;

        switch (_recurrenceType)
        {
          case ScheduleRecurrenceTypes.Unknown:
            Occurrence = OccurrenceTypes.Unknown;
            break;
          case ScheduleRecurrenceTypes.MonthlyYearly:
            Occurrence = (RecurrencePattern == HolidayRecurrencePattern.DayOfMonth ||
                          RecurrencePattern == HolidayRecurrencePattern.DayOfMonth)
                           ? OccurrenceTypes.Absolute
                           : OccurrenceTypes.Relative;
            break;
          case ScheduleRecurrenceTypes.Monthly:
            Occurrence = (RecurrencePattern == HolidayRecurrencePattern.DayOfMonth)
                           ? OccurrenceTypes.TrueMonthly
                           : OccurrenceTypes.TrueRelative;
            break;
          case ScheduleRecurrenceTypes.Once:
            Occurrence = OccurrenceTypes.Once;
            break;
          case ScheduleRecurrenceTypes.Daily:
            Occurrence = OccurrenceTypes.Daily;
            break;
          case ScheduleRecurrenceTypes.Weekly:
            Occurrence = OccurrenceTypes.Days;
            break;
          case ScheduleRecurrenceTypes.Hourly:
            Occurrence = OccurrenceTypes.Hourly;
            break;
        }
      }
    }

    public bool IsWeekDay
    {
      get { return (HourlyScheduleType == HourlyScheduleTypes.Weekday); }
    }

    [NoAuditDetail(NoAuditDetailAttributeOptions.All)]
    [Configurable(ConfigurableParams.ImportExport)]
    public HolidayRecurrencePattern RecurrencePattern
    {
      get { return RecurrencePatternType; }
      set
      {
        RecurrencePatternType = value;
        this["RecurrencePattern"] = value;
      }
    }

    /// <summary>
    ///   Will return the default time interval for schedules (without holiday link)
    /// </summary>
    private ITimeInterval TimeInterval
    {
      get
      {
        if (_timeInterval == null)
        {
          if (Container.Count > 0)
          {
            foreach (
              TimeInterval ti in Container)
              if (ti.HolidayGroupId == 0)
                _timeInterval = ti;
          }
          else
            _timeInterval = NewTimeInterval;
        }

        return _timeInterval;
      }
    }

    public override string ToString()
    {
      return Name;
    }

    #region INameableObject overridden methods

    protected override void Initialize(bool loadContainer)
    {
      //reload the contained objects every time		
      if (Container.Count > 0)
        Container.Clear();

      base.Initialize(true);

      if (State == ObjectState.Unchanged)
      {
        if (RecurrenceType == ScheduleRecurrenceTypes.Unknown)
          _recurrenceType = ScheduleRecurrenceTypes.Daily;

        if (Container.Count > 0)
          _timeInterval = Container[0] as TimeInterval;
      }
      else
      {
        //Set default for new scedule objects
        Schedule = ScheduleTypes.RecurringSchedule;
        StartDateTime = DateTime.Today;
        EndDateTime = DateTime.Today;
        DayOfMonth = 1;
        TimeInterval.StartTimeAsDateTime = DateTime.Today;
        TimeInterval.EndTimeAsDateTime = DateTime.Today;
        ScheduleEndDateOption = ScheduleEndDateOptions.NoEndDate;
        EndDateTime = MAX_END_DATE;
        ScheduleEndAfterOccurrence = 0;
        RecurrenceFrequency = 1;
        RecurrenceType = ScheduleRecurrenceTypes.Daily;
        DayOfWeek = DaysOfWeekTypes.Unknown_;
      }
    }

    #region IDataServiceObject Members

    public override void CopyTo(IDataServiceObject newObject)
    {
      if (newObject == null)
        throw new ArgumentException("CopyTo of RecurringSchedule Object did not get an IRecurringSchedule Object passed in.");

      IRecurringSchedule newRecurringSchedule = newObject as IRecurringSchedule;
      if (newRecurringSchedule == null)
        throw new ArgumentException("CopyTo of RecurringSchedule Object did not get an IRecurringSchedule Object passed in.");

      ITimeInterval newTimeInterval = null;

      if (newRecurringSchedule.Container.Count != 0)
        newTimeInterval = newRecurringSchedule.Container[0] as ITimeInterval;

      if (newTimeInterval == null)
      {
        newTimeInterval = (TimeInterval) ClientServerConnection.Instance.CreateObject(typeof (TimeInterval));
        newRecurringSchedule.Container.Add(newTimeInterval);
      }

      // must copy variables individually

      // Copy Time Interval
      if (_timeInterval != null && newTimeInterval != null)
      {
        _timeInterval.CopyTo(newTimeInterval);
      }

      newRecurringSchedule.Description = Description;
      newRecurringSchedule.Enabled = Enabled;
      newRecurringSchedule.RecurrencePattern = RecurrencePattern;
      newRecurringSchedule.RecurrenceType = RecurrenceType;
      newRecurringSchedule.Start = Start;
      newRecurringSchedule.End = End;
      newRecurringSchedule.RecurrenceFrequency = RecurrenceFrequency;
      newRecurringSchedule.ScheduleEndDateOption = ScheduleEndDateOption;

      switch (RecurrenceType)
      {
        case ScheduleRecurrenceTypes.MonthlyYearly:
          if (RecurrencePattern == HolidayRecurrencePattern.DayOccurrence)
          {
            newRecurringSchedule.MonthsOfYear = MonthsOfYear;
            newRecurringSchedule.DayOccurrence = DayOccurrence;
            newRecurringSchedule.DayOfWeek = DayOfWeek;
            newRecurringSchedule.Monday = Monday;
            newRecurringSchedule.Tuesday = Tuesday;
            newRecurringSchedule.Wednesday = Wednesday;
            newRecurringSchedule.Thursday = Thursday;
            newRecurringSchedule.Friday = Friday;
            newRecurringSchedule.Saturday = Saturday;
            newRecurringSchedule.Sunday = Sunday;
          }
          else if (RecurrencePattern == HolidayRecurrencePattern.DayOfMonth)
          {
            newRecurringSchedule.MonthsOfYear = MonthsOfYear;
            newRecurringSchedule.DayOfMonth = DayOfMonth;
          }
          // do not replicate start end date options
          break;
        case ScheduleRecurrenceTypes.Weekly:
          newRecurringSchedule.Monday = Monday;
          newRecurringSchedule.Tuesday = Tuesday;
          newRecurringSchedule.Wednesday = Wednesday;
          newRecurringSchedule.Thursday = Thursday;
          newRecurringSchedule.Friday = Friday;
          newRecurringSchedule.Saturday = Saturday;
          newRecurringSchedule.Sunday = Sunday;
          // do not replicate start end date options
          break;
        case ScheduleRecurrenceTypes.Daily:
          // do not replicate start end holiday options
          newRecurringSchedule.StartDateTime = StartDateTime;
          newRecurringSchedule.EndDateTime = EndDateTime;
          break;
        case ScheduleRecurrenceTypes.Once:
          // do not replicate start end holiday options
          newRecurringSchedule.StartDateTime = StartDateTime;
          newRecurringSchedule.EndDateTime = EndDateTime;
          break;
        default:
          base.CopyTo(newObject);
          break;
      }
    }

    #endregion

    protected override void Validate()
    {
      //if inserting - add in a dummy timezone pair to the container
      if (State == ObjectState.New)
      {
        ScheduleTimeZonePair dummyPair = ScheduleTimeZonePair.GetOrCreateLink(0, 0);
        dummyPair.Protected = true;
        dummyPair.Name = Name;
        Container.Add(dummyPair);

        if (Aggregate != null)
        {
          ParentScheduleID = (int) Aggregate.ObjectKey.Values[0];
        }
      }

      if (RecurrenceType == ScheduleRecurrenceTypes.Unknown)
        RecurrenceType = ScheduleRecurrenceTypes.Daily;

      // set End date to max if it is no longer enum object
      if (State == ObjectState.New
          || ChangedPropertyDictionary.ContainsKey("RecurrenceType"))
      {
        if (RecurrenceType == ScheduleRecurrenceTypes.Weekly ||
            RecurrenceType == ScheduleRecurrenceTypes.MonthlyYearly ||
            RecurrenceType == ScheduleRecurrenceTypes.Daily ||
            RecurrenceType == ScheduleRecurrenceTypes.Once)
        {
          if (ScheduleEndDateOption == ScheduleEndDateOptions.NoEndDate)
          {
            base.EndDateTime = MAX_END_DATE;
          }
        }
      }
      // validate the new day of month
      if (Occurrence == OccurrenceTypes.Absolute)
      {
        // check for day of month { 1 - 31 }
        if (DayOfMonth <= 0 || DayOfMonth > 31)
        {
          DataServiceException dse = new DataServiceException();
          dse.ReasonCode = DataServiceLayerExceptionCode.ValueOutOfRange;
          dse.SetExtendedErrorInfo(DataServiceExceptionExtensionCodes.MinimumValue, 1);
          dse.SetExtendedErrorInfo(DataServiceExceptionExtensionCodes.MaximumValue, 31);
          dse.SetExtendedErrorInfo(DataServiceExceptionExtensionCodes.ActualValue, DayOfMonth);
          dse.SetExtendedErrorInfo(DataServiceExceptionExtensionCodes.ObjectKey, ObjectKey);

          throw dse;
        }

        // check that at least one month of the year is selected
        if (!January && !February && !March && !April && !May && !June && !July
            && !August && !September && !October && !November && !December)
        {
          DataServiceException dse = new DataServiceException("MonthsOfYearInvalid", typeof (ScheduleItem));
          dse.ReasonCode = DataServiceLayerExceptionCode.InvalidValue;
          throw dse;
        }

        // check that at least one day of the week is selected
        if (Container.Count == 0)
        {
          DataServiceException dse = new DataServiceException("DaysOfWeekInvalid", typeof (ScheduleItem));
          dse.ReasonCode = DataServiceLayerExceptionCode.InvalidValue;
          throw dse;
        }
      }

      if (Occurrence == OccurrenceTypes.TrueMonthly)
      {
        // check for day of month { 1 - 31 }
        if (DayOfMonth <= 0 || DayOfMonth > 31)
        {
          DataServiceException dse = new DataServiceException();
          dse.ReasonCode = DataServiceLayerExceptionCode.ValueOutOfRange;
          dse.SetExtendedErrorInfo(DataServiceExceptionExtensionCodes.MinimumValue, 1);
          dse.SetExtendedErrorInfo(DataServiceExceptionExtensionCodes.MaximumValue, 31);
          dse.SetExtendedErrorInfo(DataServiceExceptionExtensionCodes.ActualValue, DayOfMonth);
          dse.SetExtendedErrorInfo(DataServiceExceptionExtensionCodes.ObjectKey, ObjectKey);

          throw dse;
        }

        // check that at least one day of the week is selected
        if (Container.Count == 0)
        {
          DataServiceException dse = new DataServiceException("DaysOfWeekInvalid", typeof (ScheduleItem));
          dse.ReasonCode = DataServiceLayerExceptionCode.InvalidValue;
          throw dse;
        }
      }
    }

    #endregion

    #region IAuditable Members

    protected override object[] ObjectAuditInfo(string messageType, PropertyChangedEventArgs[] args,
                                                System.Collections.Hashtable noAuditDetailList,
                                                System.Collections.Hashtable auditProperties, bool enableFieldAudit,
                                                bool enableNoDetailAudit, object reserved)
    {
      if (enableFieldAudit && messageType.Equals("ObjectChanged") && args != null &&
          auditProperties != null)
      {
        LookupNameWithID.ConvertIdsToNames(this, ref args, enableFieldAudit, auditProperties);
      }

      if (noAuditDetailList == null)
      {
        noAuditDetailList = new System.Collections.Hashtable
                              {
                                {"StartDateTime", NoAuditDetailAttributeOptions.All},
                                {"EndDateTime", NoAuditDetailAttributeOptions.All}
                              };
      }
      else
      {
        if (!noAuditDetailList.ContainsKey("StartDateTime"))
        {
          noAuditDetailList.Add("StartDateTime", NoAuditDetailAttributeOptions.All);
        }

        if (!noAuditDetailList.ContainsKey("EndDateTime"))
        {
          noAuditDetailList.Add("EndDateTime", NoAuditDetailAttributeOptions.All);
        }
      }

      return base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties, enableFieldAudit, enableNoDetailAudit, reserved);
    }

    #endregion
  }
}
