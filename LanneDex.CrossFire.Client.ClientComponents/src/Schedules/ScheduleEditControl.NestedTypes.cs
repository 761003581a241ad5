/*
 * Defines the nested helper types that the schedule edit control uses for its grids and its
 * holiday-group choices. The enums give column positions, which are cast to int to index
 * DataGridView cells, and comparison codes that add an extra value, 2, for null input.
 * HolidayGroupChoice holds a group's id, name, key and partition. It sorts by name and is matched
 * for equality by id through HolidayGroupChoiceComparer. SortDataGridViewColumnComparer orders
 * grid rows by one column whose cells may hold DateTime, TimeSpan or string values, and reverses
 * the result for descending order. LocalTimeInterval copies a TimeInterval's weekday flags,
 * holiday group and times, keeps start and end both as DateTime and as time of day, and validates
 * and compares intervals according to its type.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.CrossFire.Client.ClientComponents.Schedules
{
    public partial class ScheduleEditControl : UserControl,
                                              IClientComponentControlBuilder,
                                              IClientComponentControlEvents
    {
        #region Enums

        /// <summary>
        /// Member order gives the cell index: SortDataGridViewColumnComparer casts the selected
        /// member to int to pick the cell, so HolidayGroups is 0, ScheduleStartTime 2 and
        /// ScheduleDuration 4. Reordering these members changes which cell a sort reads.
        /// </summary>
        public enum DataGridViewColumns
        {
            HolidayGroups,
            Padding,
            ScheduleStartTime,
            ScheduleEndTime,
            ScheduleDuration,
        }

        public enum DataGridViewTypes
        {
            DaysOfWeek,
            NoActivateHolidayGroups,
            ActivateSchedOnlyHolidayGroups
        }

        /// <summary>
        /// The seven weekday columns come first, Monday at 0 through Sunday at 6, followed by
        /// Padding at 7, StartDateTime at 8, EndDateTime at 9 and Duration at 10.
        /// </summary>
        public enum DaysOfWeekDataGridViewColumns
        {
            Monday,
            Tuesday,
            Wednesday,
            Thursday,
            Friday,
            Saturday,
            Sunday,
            Padding,
            StartDateTime,
            EndDateTime,
            Duration            
        }

        /// <summary>
        /// The values -1, 0 and 1 follow the CompareTo sign convention. NullMatch (2) is what the
        /// comparison methods here return when the other operand, or a name they need, is missing,
        /// so a caller that only tests the sign will read it as "greater".
        /// </summary>
        public enum ObjectComparisonValues
        {
            SmallerThan = -1,
            EqualTo = 0,
            GreaterThan = 1,
            NullMatch = 2
        }

        #endregion



        #region Private Classes

        /// <summary>
        /// A selectable holiday group. Its natural order is by GroupName through CompareTo, while
        /// HolidayGroupChoiceComparer treats two choices as equal by GroupId.
        /// </summary>
        private class HolidayGroupChoice : IComparable
        {
            #region Private Members

            private int _groupId;
            private string _groupName;
            /// <summary>
            /// Unlike the other fields this one is public, so the enclosing control can assign it
            /// directly; the ObjectKey property returns this same field.
            /// </summary>
            public ObjectKey _objectKey;

            #endregion

            #region Constructors

            /// <summary>
            /// Leaves Partition at 0, not the -1 that the three-argument constructor and Reset set.
            /// </summary>
            public HolidayGroupChoice() { }

            public HolidayGroupChoice(int groupId, string groupName, ObjectKey objectKey)
            {
                _groupId = groupId;
                _groupName = groupName;
                _objectKey = objectKey;
                // Partition starts at -1, the same value Reset restores.
                Partition = -1;
            }

            #endregion

            #region Public Properties

            public int GroupId
            {
                get { return _groupId; }
            }



            public string GroupName
            {
                get { return _groupName; }
            }

            public ObjectKey ObjectKey
            {
                get { return _objectKey; }
            }

            public int Partition { get; set; }

            #endregion

            #region Public Methods

            /// <summary>
            /// Returns the instance to the state of an empty three-argument construction: id 0,
            /// name and key null, Partition -1.
            /// </summary>
            public void Reset()
            {
                _groupId = 0;
                _groupName = null;
                _objectKey = null;
                Partition = -1;
            }
            
            /// <returns>The cloned HolidayGroupChoice object; otherwise null.</returns>
            public static HolidayGroupChoice Clone(HolidayGroupChoice hgcToClone)
            {
                // Returns null for null input. Otherwise it builds the copy through the
                // constructor, which sets Partition to -1, so the source's Partition has to be
                // copied afterwards. The ObjectKey is passed across as is.
                HolidayGroupChoice hgcCloned = null;

                if (hgcToClone != null)
                {
                    hgcCloned = new HolidayGroupChoice(hgcToClone.GroupId, hgcToClone.GroupName, hgcToClone.ObjectKey);
                    hgcCloned.Partition = hgcToClone.Partition;
                }               
              
                return hgcCloned;
            }

            #endregion

            #region IComparable Members

            /// <summary>
            /// A null argument gives NullMatch (2) and a trace message. Any other argument is cast
            /// directly, so a non-HolidayGroupChoice throws InvalidCastException. Ordering is
            /// string.CompareTo on GroupName, which requires this instance's GroupName to be
            /// non-null.
            /// </summary>
            public int CompareTo(object obj)
            {
                if (obj == null)
                {
                    bool NullObject = true;
                    Trace.WriteLineIf(NullObject, "Schedule.EditControl:HolidayGroupChoice:CompareTo:  Null value.");
                    return (int)ObjectComparisonValues.NullMatch;
                }

                HolidayGroupChoice hgcToCompare = (HolidayGroupChoice)obj;

                return GroupName.CompareTo(hgcToCompare.GroupName);
            }

            #endregion
        }

        
        
        /// <summary>
        /// Row comparer in the form DataGridView.Sort(IComparer) expects; that sort passes
        /// DataGridViewRow objects. Set the column and the direction properties before sorting.
        /// </summary>
        private class SortDataGridViewColumnComparer : IComparer
        {
            #region Private Members
            
            /// <summary>
            /// These default to HolidayGroups (cell 0) and ListSortDirection.Ascending until they
            /// are assigned.
            /// </summary>
            private DataGridViewColumns _activateSchedOnlyGridSortedByColumn;
            private System.ComponentModel.ListSortDirection _activateSchedOnlyGridSortOrder;
            #endregion


            #region Public Properties

            public DataGridViewColumns ActivateSchedOnlyGridSortedByColumn
            {
                get { return _activateSchedOnlyGridSortedByColumn; }       
                set { _activateSchedOnlyGridSortedByColumn = value; }
            }

            public System.ComponentModel.ListSortDirection ActivateSchedOnlyGridSortOrder
            {
                get { return _activateSchedOnlyGridSortOrder; }
                set { _activateSchedOnlyGridSortOrder = value; }
            }

            #endregion

            #region Public Methods

            /// <summary>
            /// Compares the selected column's cell in both rows, dispatching first on X's value
            /// type and then on Y's. Text is parsed, and a DateTime compared with a TimeSpan uses
            /// only its time of day. The result is reversed for descending order.
            /// </summary>
            public int Compare(Object x, Object y)
            {
                // The -1 default is kept whenever the pair of cell types matches none of the
                // branches below, for example when a cell holds an int.
                int compareResult = (int)ObjectComparisonValues.SmallerThan;

                DataGridViewRow dgrx = x as DataGridViewRow;
                DataGridViewRow dgry = y as DataGridViewRow;

                // The enum is cast to int to index the cell, so ScheduleEndTime reads cell 3 of
                // each row.
                DataGridViewCell dgvCellX = dgrx.Cells[(int)ActivateSchedOnlyGridSortedByColumn];
                DataGridViewCell dgvCellY = dgry.Cells[(int)ActivateSchedOnlyGridSortedByColumn];

                // A null X cell counts as equal to anything, and in each branch below a null Y
                // cell does too.
                if (dgvCellX.Value == null)
                    compareResult = (int)ObjectComparisonValues.EqualTo;
                else if (dgvCellX.Value.GetType() == typeof(DateTime))
                {
                    if (dgvCellY.Value == null)
                        compareResult = (int)ObjectComparisonValues.EqualTo;
                    else if (dgvCellY.Value.GetType() == typeof(DateTime))
                    {
                        DateTime dtx = (DateTime)dgvCellX.Value;
                        DateTime dty = (DateTime)dgvCellY.Value;
                        compareResult = dtx.CompareTo(dty);
                    }
                    else if(dgvCellY.Value.GetType() == typeof(string))
                    {
                        DateTime dtx = (DateTime)dgvCellX.Value;
                        // DateTime.Parse uses the current culture and throws FormatException on
                        // text it cannot read.
                        DateTime dty = DateTime.Parse(dgvCellY.Value.ToString());
                        compareResult = dtx.CompareTo(dty);
                    }
                    else if (dgvCellY.Value.GetType() == typeof(TimeSpan))
                    {
                        DateTime dtx = (DateTime)dgvCellX.Value;
                        TimeSpan tsb = (TimeSpan)dgvCellY.Value;
                        // Only the time of day counts: a DateTime at 10:30 against a TimeSpan of
                        // 09:00 gives 1, whatever the date.
                        compareResult = dtx.TimeOfDay.CompareTo(tsb);
                    }
                }
                else if (dgvCellX.Value.GetType() == typeof(string))
                {
                    if (dgvCellY.Value == null)
                        compareResult = (int)ObjectComparisonValues.EqualTo;
                    else if (dgvCellY.Value.GetType() == typeof(DateTime))
                    {
                        DateTime dtax = DateTime.Parse(dgvCellX.Value.ToString());
                        DateTime dtby = (DateTime)dgvCellY.Value;
                        compareResult = dtax.CompareTo(dtby);
                    }
                    else if(dgvCellY.Value.GetType() == typeof(string))
                    {                  
                        string s = (string)dgvCellX.Value;
                        string sb = (string)dgvCellY.Value;
                        // Two strings compare with culture-sensitive string order, not by the time
                        // they may spell.
                        compareResult = s.CompareTo(sb);
                    }
                    else if(dgvCellY.Value.GetType() == typeof(TimeSpan))
                    {
                        // The string is read as a TimeSpan: "08:00" against a TimeSpan of 09:00
                        // parses to 8 hours and gives -1.
                        TimeSpan tst = TimeSpan.Parse(dgvCellX.Value.ToString());
                        TimeSpan tsd = (TimeSpan)dgvCellY.Value;
                        compareResult = tst.CompareTo(tsd);
                    }
                }
                else if (dgvCellX.Value.GetType() == typeof(TimeSpan))
                {
                    if (dgvCellY.Value == null)
                        compareResult = (int)ObjectComparisonValues.EqualTo;
                    else if (dgvCellY.Value.GetType() == typeof(DateTime))
                    {
                        TimeSpan ts = (TimeSpan)dgvCellX.Value;
                        DateTime dt = (DateTime)dgvCellY.Value;
                        // This is the mirror of the DateTime-against-TimeSpan branch: the
                        // DateTime's date is dropped and only its TimeOfDay is compared.
                        compareResult = ts.CompareTo(dt.TimeOfDay);
                    }
                    else if (dgvCellY.Value.GetType() == typeof(string))
                    {

                        TimeSpan tss = (TimeSpan)dgvCellX.Value;
                        TimeSpan tsg = TimeSpan.Parse(dgvCellY.Value.ToString());
                        compareResult = tss.CompareTo(tsg);
                    }
                     else if(dgvCellY.Value.GetType() == typeof(TimeSpan))
                    {
                        TimeSpan tss = (TimeSpan)dgvCellX.Value;
                        TimeSpan tsg = (TimeSpan)dgvCellY.Value;
                        compareResult = tss.CompareTo(tsg);
                    }
                }

                // Descending order swaps only the exact values -1 and 1; 0 and any other value are
                // returned unchanged.
                if (ActivateSchedOnlyGridSortOrder == System.ComponentModel.ListSortDirection.Descending)
                {
                    if (compareResult == (int)(ObjectComparisonValues.SmallerThan))
                        compareResult = (int)(ObjectComparisonValues.GreaterThan);
                    else if (compareResult == (int)(ObjectComparisonValues.GreaterThan))
                        compareResult = (int)(ObjectComparisonValues.SmallerThan);
                }

                return compareResult;
            }

            #endregion
        }
        
        /// <summary>
        /// An editable copy of a schedule time interval. It holds weekday flags, a holiday group,
        /// and start and end times, each kept both as a DateTime and as a time of day. Type decides
        /// the default times and which validation applies.
        /// </summary>
        private class LocalTimeInterval : IComparable
        {
            #region Public Enums

            public enum LocalTimeIntervalTypes
            {
                DaysOfWeekHolidayGroup,
                ActivateSchedOnlyHolidayGroup,
                DoNotActivateHolidayGroup
            }
            #endregion

            #region Public Members

            public LocalTimeIntervalTypes Type
            {
                get { return _type; }
                set { _type =  value; }
            }

            #endregion

            #region Private Members

            private LocalTimeIntervalTypes _type;
            /// <summary>
            /// The TimeInterval this copy was built from. Clone passes the same reference on.
            /// </summary>
            private TimeInterval _timeIntervalDSO;
            private bool _sunday;
            private bool _monday;
            private bool _tuesday;
            private bool _wednesday;
            private bool _thursday;
            private bool _friday;
            private bool _saturday;
            private int _holidayGroupId;
            private string _holidayGroupName;
            /// <summary>
            /// The DateTime and TimeSpan fields are kept in step only by the StartTimeAsDateTime
            /// and EndTimeAsDateTime setters, so assign times through those properties.
            /// </summary>
            private DateTime _startTimeAsDateTime;
            private DateTime _endTimeAsDateTime;
            private TimeSpan _startTime;
            private TimeSpan _endTime;
            #endregion

            #region Constructors



            /// <summary>
            /// Applies the defaults for the given type. A value outside the three defined members
            /// leaves every field at its default.
            /// </summary>
            public LocalTimeInterval(LocalTimeIntervalTypes type)
            {
                switch (type)
                {
                    case LocalTimeIntervalTypes.DaysOfWeekHolidayGroup:
                        InitializeForDaysOfWeekHolidayGroup();
                        break;
                    case LocalTimeIntervalTypes.ActivateSchedOnlyHolidayGroup:
                        InitializeForActivateSchedOnlyHolidayGroup();
                        break;
                    case LocalTimeIntervalTypes.DoNotActivateHolidayGroup:
                        InitializeForDoNotActivateHolidayGroup();
                        break;
                    default:
                        break;
                }
            }

            public void InitializeForDaysOfWeekHolidayGroup()
            {
                // Today at 00:00 to today at 00:00. Because an end at midnight becomes 24 hours,
                // Duration is a full day.
                StartTimeAsDateTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 0, 0, 0);
                EndTimeAsDateTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 0, 0, 0);
                _type = LocalTimeIntervalTypes.DaysOfWeekHolidayGroup;
            }

            public void InitializeForActivateSchedOnlyHolidayGroup()
            {
                // Today 09:00 to 17:00, giving an 8-hour Duration.
                StartTimeAsDateTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 9, 0, 0);
                EndTimeAsDateTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 17, 0, 0);
                _type = LocalTimeIntervalTypes.ActivateSchedOnlyHolidayGroup;
            }

            public void InitializeForDoNotActivateHolidayGroup()
            {
                // Start and end are both 00:01, so Duration is zero, which is the only value
                // ValidateNoActivateHolidayGroup accepts.
                StartTimeAsDateTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 0, 1, 0);
                EndTimeAsDateTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 0, 1, 0);
                _type = LocalTimeIntervalTypes.DoNotActivateHolidayGroup;
            }


            /// <summary>
            /// Copies the weekday flags, group id and times from the source interval.
            /// HolidayGroupName is not copied and stays null until it is set, so CompareTo returns
            /// NullMatch until then.
            /// </summary>
            public LocalTimeInterval(TimeInterval theTimeInterval, LocalTimeIntervalTypes localTimeIntervalTypes)
            {
                bool NullObject = (theTimeInterval == null);
                // On a null source the constructor returns early: Type stays at its first member
                // and the times at default(DateTime), with both time-of-day fields zero because
                // the setters never run.
                if (NullObject)
                {
                    Trace.WriteLineIf(NullObject, "Schedule.EditControl:LocalTimeInterval:  Null value.");
                    return;
                }


                _type = localTimeIntervalTypes;
                _sunday = theTimeInterval.Sunday;
                _monday = theTimeInterval.Monday;
                _tuesday = theTimeInterval.Tuesday;
                _wednesday = theTimeInterval.Wednesday;
                _thursday = theTimeInterval.Thursday;
                _friday = theTimeInterval.Friday;
                _saturday = theTimeInterval.Saturday;
                _holidayGroupId = theTimeInterval.HolidayGroupId;
                // Assigned through the properties so the time-of-day fields and the midnight-end
                // rule are applied.
                StartTimeAsDateTime = theTimeInterval.StartTimeAsDateTime;
                EndTimeAsDateTime = theTimeInterval.EndTimeAsDateTime;
                _timeIntervalDSO = theTimeInterval;
            }

            #endregion

            #region Internal Properties

            public TimeInterval TimeIntervalDSO
            {
                get { return _timeIntervalDSO; }
                set { _timeIntervalDSO = value; }
            }

            public bool Sunday
            {
                get { return _sunday; }
                set { _sunday = value; }
            }

            public bool Monday
            {
                get { return _monday; }
                set { _monday = value; }
            }

            public bool Tuesday
            {
                get { return _tuesday; }
                set { _tuesday = value; }
            }

            public bool Wednesday
            {
                get { return _wednesday; }
                set { _wednesday = value; }
            }

            public bool Thursday
            {
                get { return _thursday; }
                set { _thursday = value; }
            }

            public bool Friday
            {
                get { return _friday; }
                set { _friday = value; }
            }

            public bool Saturday
            {
                get { return _saturday; }
                set { _saturday = value; }
            }

            public int HolidayGroupId
            {
                get { return _holidayGroupId; }
                set { _holidayGroupId = value; }
            }

            public string HolidayGroupName
            {
                get { return _holidayGroupName; }
                set { _holidayGroupName = value; }
            }

            public DateTime StartTimeAsDateTime
            {
                get { return _startTimeAsDateTime; }
                set
                {
                    _startTimeAsDateTime = value;
                    // Only the time of day is stored for Duration, so the date part never affects
                    // it.
                    _startTime = value.TimeOfDay;
                }
            }

            public DateTime EndTimeAsDateTime
            {
                get { return _endTimeAsDateTime; }
                set 
                {
                    _endTimeAsDateTime = value;
                    _endTime = value.TimeOfDay;
                    // An end of exactly 00:00:00 means the end of the day, 24 hours. For example,
                    // 09:00 to 00:00 gives a Duration of 15 hours rather than -9.
                    if (_endTime.TotalSeconds == 0)
                        _endTime = new TimeSpan(1, 0, 0, 0);
                }
            }


            /// <summary>
            /// Text form of Duration used for display: a full day maps to the TwentyFourHours text,
            /// and anything else to hours and minutes.
            /// </summary>
            public string DurationAsString
            {
                get
                {
                    TimeSpan ts = Duration;
                    // Exactly one day is shown as TwentyFourHours rather than as TimeSpan text
                    // such as "1.00:00:00".
                    if (ts.Ticks == TimeSpan.TicksPerDay)
                    {
                        return TwentyFourHours;
                    }
                    else
                    {                      
                        try
                        {
                            string s = ts.ToString();
                            // Dropping the last three characters removes ":ss". For example, 8
                            // hours becomes "08:00:00" and then "08:00", and -2.5 hours becomes
                            // "-02:30". If formatting or trimming throws, ZeroHours is returned.
                            return s.Remove(s.Length - 3);                            
                        }
                        catch
                        {
                            return ZeroHours;
                        }
                    }
                }
            }

            /// <summary>
            /// Computed from time of day only. Start 17:00 with end 09:00 gives -8 hours, while end
            /// 00:00 counts as 24:00.
            /// </summary>
            public TimeSpan Duration
            {
                get { return _endTime - _startTime; }
            }

            #endregion

            #region Public Methods


            /// <summary>
            /// Clears only the holiday group id and name; the type, weekday flags and times are
            /// kept.
            /// </summary>
            public void Reset()
            {
                HolidayGroupId = 0;
                HolidayGroupName = null;
            }



            /// <returns>The cloned LocalTimeInterval object; otherwise null.</returns>
            public static LocalTimeInterval Clone( LocalTimeInterval ltiToClone )
            {
                // The copy is built through the type constructor, which applies that type's
                // default times first. The properties below then overwrite them, and the source
                // TimeIntervalDSO reference is shared rather than copied.
                LocalTimeInterval ltiCloned = null;
                
                if (ltiToClone != null)
                {
                    ltiCloned = new LocalTimeInterval(ltiToClone.Type);
                    ltiCloned.Monday = ltiToClone.Monday;
                    ltiCloned.Tuesday = ltiToClone.Tuesday;
                    ltiCloned.Wednesday = ltiToClone.Wednesday;
                    ltiCloned.Wednesday = ltiToClone.Wednesday;
                    ltiCloned.Thursday = ltiToClone.Thursday;
                    ltiCloned.Friday = ltiToClone.Friday;
                    ltiCloned.Saturday = ltiToClone.Saturday;
                    ltiCloned.Sunday = ltiToClone.Sunday;
                    ltiCloned.TimeIntervalDSO = ltiToClone.TimeIntervalDSO;
                    ltiCloned.StartTimeAsDateTime = ltiToClone.StartTimeAsDateTime;
                    ltiCloned.EndTimeAsDateTime = ltiToClone.EndTimeAsDateTime;
                    ltiCloned.HolidayGroupId = ltiToClone.HolidayGroupId;
                    ltiCloned.HolidayGroupName = ltiToClone.HolidayGroupName;
                }

                return ltiCloned;
            }

            /// <summary>
            /// Validation is chosen by Type. A Type outside the three defined members returns
            /// false.
            /// </summary>
            public bool ValidateStartAndEndTimes()
            {
                bool returnValue = false;
                if (Type == LocalTimeIntervalTypes.ActivateSchedOnlyHolidayGroup)
                {
                    returnValue = ValidateActivateSchedOnlyHolidayGroup();
                }
                else if (Type == LocalTimeIntervalTypes.DoNotActivateHolidayGroup)
                {
                    returnValue = ValidateNoActivateHolidayGroup();
                }
                else if (Type == LocalTimeIntervalTypes.DaysOfWeekHolidayGroup)
                {
                    returnValue = ValidateDaysOfWeekHolidayGroup();

                }

                return returnValue;

            }

            private bool ValidateActivateSchedOnlyHolidayGroup()
            {
                // Duration must be positive, and its Hours component, which runs 0 to 23 and is
                // not TotalHours, must not exceed TwentyFourHourDay.
                if(Duration.Ticks > 0)
                {
                    return Duration.Hours <= TwentyFourHourDay;
                }
                return false;
            }

            private bool ValidateNoActivateHolidayGroup()
            {
                // Accepts only a zero-length interval, such as 00:01 to 00:01.
                return Duration.Ticks == 0;
            }

            private bool ValidateDaysOfWeekHolidayGroup()
            {
                if (Duration.Ticks > 0 && Duration.Hours <= TwentyFourHourDay)
                {
                    return true;
                }
                // A full day, 00:00 to 00:00, gives a Duration of 1.00:00:00, which has Days 1 and
                // Hours 0.
                return Duration.Days == 1;
            }

            #endregion

            #region IComparable Members

            /// <summary>
            /// The argument is cast directly, so a non-LocalTimeInterval throws. A null other, an
            /// other whose id is int.MinValue, or a null name on this instance each give NullMatch
            /// (2). Otherwise the intervals are ordered by HolidayGroupName.
            /// </summary>
            public int CompareTo(object obj)
            {
                LocalTimeInterval cti = (LocalTimeInterval)obj;
                if (cti == null || cti.HolidayGroupId == int.MinValue || HolidayGroupName == null) 
                {
                    bool NullObject = true;
                    Trace.WriteLineIf(NullObject, "Schedule.EditControl:LocalTimeInterval:CompareTo:  Null value.");
                    return (int)ObjectComparisonValues.NullMatch;
                }
                return HolidayGroupName.CompareTo(cti.HolidayGroupName);                
            }

            /// <summary>
            /// Uses the full start DateTime, so the date counts here, unlike Duration. A
            /// non-LocalTimeInterval becomes null through "as" and gives NullMatch.
            /// </summary>
            public int CompareToStartTime(object obj)
            {
                LocalTimeInterval cti = obj as LocalTimeInterval;

                if (cti == null)
                {
                    bool NullObject = true;
                    Trace.WriteLineIf(NullObject, "Schedule.EditControl:LocalTimeInterval:CompareToStartTime:  Null value.");
                    return (int)ObjectComparisonValues.NullMatch;
                }
                return StartTimeAsDateTime.CompareTo(cti.StartTimeAsDateTime);                 
            }

            public int CompareToEndTime(object obj)
            {
                LocalTimeInterval cti = obj as LocalTimeInterval;

                if (cti == null)
                {
                    bool NullObject = true;
                    Trace.WriteLineIf(NullObject, "Schedule.EditControl:LocalTimeInterval:CompareToEndTime:  Null value.");
                    return (int)ObjectComparisonValues.NullMatch;
                }
            
                // Compares the stored end DateTime, not the 24-hour time of day, so an end at
                // midnight orders as the start of its date.
                return EndTimeAsDateTime.CompareTo(cti.EndTimeAsDateTime);  
             }

            public int CompareToDuration(object obj)
            {
                LocalTimeInterval cti = obj as LocalTimeInterval;
                if (cti == null)
                {
                    bool NullObject = true;
                    Trace.WriteLineIf(NullObject, "Schedule.EditControl:LocalTimeInterval:CompareToDuration:  Null value.");
                    return (int)ObjectComparisonValues.NullMatch;
                }
                // Compares time-of-day lengths, so a full-day interval at 24 hours sorts after any
                // shorter one.
                return Duration.CompareTo(cti.Duration);             
            }

            public bool AreStartEndTimePropertiesTheSame(object obj)
            {
                LocalTimeInterval cti = obj as LocalTimeInterval;
                if (cti == null)
                {
                    bool NullObject = true;
                    Trace.WriteLineIf(NullObject, "Schedule.EditControl:LocalTimeInterval:AreStartEndTimesTheSame:  Null value.");
                    return false;
                }
                // Both full DateTime values must match exactly, dates included.
                if (StartTimeAsDateTime.CompareTo(cti.StartTimeAsDateTime) == 0 && EndTimeAsDateTime.CompareTo(cti.EndTimeAsDateTime) == 0)
                    return true;

                return false;
            }

            /// <summary>
            /// Returns false only when this interval's start is strictly later than the other's
            /// end, so touching times count as conflicting. For example, a start of 09:00 against
            /// another's end of 09:00 gives true. Only this start against the other's end is
            /// tested.
            /// </summary>
            public bool AreStartEndTimePropertiesConflicting(object obj)
            {
                LocalTimeInterval cti = obj as LocalTimeInterval;
                if (cti == null)
                {
                    bool NullObject = true;
                    Trace.WriteLineIf(NullObject, "Schedule.EditControl:LocalTimeInterval:AreStartEndTimesTheSame:  Null value.");
                    return false;
                }
                if (StartTimeAsDateTime.CompareTo(cti.EndTimeAsDateTime) == 1)
                    return false;

                return true;
            }

            public bool AreHolidayGroupPropertiesTheSame(object obj)
            {
                LocalTimeInterval cti = obj as LocalTimeInterval;
                // A null other, a null name or an int.MinValue id on this instance gives false.
                // Otherwise both the name and the id must match.
                if (cti == null || HolidayGroupName == null || HolidayGroupId == int.MinValue)
                {
                    bool NullObject = true;
                    Trace.WriteLineIf(NullObject, "Schedule.EditControl:LocalTimeInterval:IsHolidayGroupInfoTheSame:  Null value.");
                    return false;
                }
                if (HolidayGroupName.CompareTo(cti.HolidayGroupName) == 0 && HolidayGroupId == cti.HolidayGroupId)
                    return true;

                return false;
            }

            #endregion
        }

        /// <summary>
        /// Equality comparer for HolidayGroupChoice: two choices are equal when their GroupIds
        /// match. A null on either side never equals anything, not even another null.
        /// </summary>
        private class HolidayGroupChoiceComparer : IEqualityComparer<HolidayGroupChoice>
        {
            #region IEqualityComparer<HolidayGroupChoice> Members

            public bool Equals(HolidayGroupChoice x, HolidayGroupChoice y)
            {
                if (x == null || y == null)
                {
                    bool NullObject = true;
                    Trace.WriteLineIf(NullObject, "Schedule.EditControl:LocalTimeInterval:HolidayGroupChoiceComparer:Equals:  Null value.");
                    return false;
                }
                return x.GroupId == y.GroupId;
            }

            public int GetHashCode(HolidayGroupChoice obj)
            {
                HolidayGroupChoice hgc = obj;
                if (hgc == null)
                {
                    bool NullObject = true;
                    Trace.WriteLineIf(NullObject, "Schedule.EditControl:LocalTimeInterval:HolidayGroupChoiceComparer:GetHashCode:  Null value.");
                    return (int)ObjectComparisonValues.NullMatch;
                }

                // The hash adds the GroupId and GroupName hashes, so GroupName must be non-null
                // here. A null choice hashes to NullMatch (2).
                return hgc.GroupId.GetHashCode() + hgc.GroupName.GetHashCode();
            }

            #endregion
        }



        
        #endregion
    }
}
