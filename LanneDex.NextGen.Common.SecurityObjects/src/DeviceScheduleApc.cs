using System;
using System.Collections.Generic;
using System.Linq;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.NextGen.Common.SecurityObjects.Properties;
using System.Globalization;

namespace LanneDex.NextGen.Common.SecurityObjects
{
    [System.Runtime.Serialization.DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjects")]
    public class DeviceScheduleApc : DeviceSchedule
    {
        private IList<Int32> _controllerAssignedHolidayGroupIds;

        #region     ctor
        /// <summary>
        /// Initializes a new instance of the <see cref="DeviceScheduleApc"/> class.
        /// </summary>
        /// <param name="schedule">The schedule.</param>
        public DeviceScheduleApc(ScheduleBase schedule)
            : base(schedule)
        {
        }
        #endregion  //ctor
        #region     properties
        public override string DisplayDeviceSelectionControlText
        {
            get
            {
                return Resources.DeviceScheduleApcDisplayDeviceSelectionText;
            }
        }
        /// <summary>
        /// This tells us whether the calling tool should display the device (end device) selection control to the user.
        /// This selection control is used by a schedule to determine which device or controller will be evaluating the schedule.
        /// We don't want this displayed for APCs, if the system is not partitioned and APCs behave as expected (by respecting all Holiday Groups in the system).
        /// </summary>
        public override bool DisplayDeviceSelectionControl
        {
            get
            {
                // Device selection is hidden only when APCs respect all holiday groups and the
                // system is not partitioned. Every other combination shows it.
                if (DoApcsRespectAllHolidayGroups == false)
                {
                    return true;
                }
                else
                {
                    if (IsPartitionedSystem == false)
                    {
                        return false;
                    }

                    return true;
                }
            }
        }
        /// <summary>
        /// The fully qualified type name (without the assembly name) of the type of object that will be the end device for the schedule.
        /// This value is used to determine if we should display the list of end devices (for the user to choose from) on a tool
        /// that is using schedules.
        /// </summary>
        public override string DeviceClassImplementor
        {
            get
            {
                // This must equal the controller type's full name without assembly, because tools
                // compare it to decide whether to list end devices.
                return "LanneDex.NextGen.Common.SecurityObjects.ApcController";
            }
        }
        /// <summary>
        /// Display order of this type in a UI combobox or similar list
        /// </summary>
        public override int OrderInList
        {
            get
            {
                // Position 2 in the schedule type list.
                return 2;
            }
        }
        #endregion  //properties

        public override string ToString()
        {
            return Name;
        }

        public override string GetBehaviorMessageTitle()
        {
            // This condition matches the one in GetBehaviorMessage that returns no text, so the
            // first title goes with an empty message body.
            if (DeviceClassImplementorObjectKey == null)  //if not assigned to a controller
            {
                if (DoApcsRespectAllHolidayGroups == false || IsPartitionedSystem == true)  //if APCs don't behave as expected or the system is partitioned
                {
                    return Resources.DeviceScheduleApc_TitleUC1;
                }
            }

            return Resources.DeviceScheduleApc_TitleUC2;
        }
        //
        //        Type    Assigned State  Untrained State
        //
        //  A     Basic   Not-Assigned    Regular Schedule
        //  B     Basic   Assigned        Regular Schedule
        //  C     APC	    Not-Assigned    Regular Schedule
        //  D     APC	    Assigned APC    All Holiday Groups
        //  E     APC	    Assigned AHS    All Holiday Groups
        //  F     Basic   Not-Assigned    All Holiday Groups
        //  G     Basic   Assigned        All Holiday Groups
        //
        //
        //  Regular Schedule:            Only respect 'Regular' holiday groups that are assigned to this schedule.
        //  Only Assigned Holidays:      Only listen to holidays that have been assigned to this device, ignore all others.
        //      APC:                     Holiday Group Assignment is done through the assign holidays to APC dialog.
        //      AHS:                     Holiday Group Assignment is done through the AHS system's Holiday Group List.
        //      Basic:                   Holiday Group Assignment is done through the assign holidays to controller dialog.
        //  All Holiday Groups:          Respect all holiday groups (both regular and recognized).
        //  Not-Assigned:                APC not assigned to a controller or partitioned system
        //  Assigned APC:                Assigned to a controller and using APCs
        //  Assigned AHS:                Assigned to a controller and using AHS

        public override string GetBehaviorMessage()
        {
            // An unassigned schedule gets no explanation when APCs ignore some groups or the
            // system is partitioned.
            if (DeviceClassImplementorObjectKey == null)  //if not assigned to a controller
            {
                if (DoApcsRespectAllHolidayGroups == false || IsPartitionedSystem == true)  //if APCs don't behave as expected or the system is partitioned
                {
                    return "";
                }
            }
            // This builds the text naming the assigned groups the schedule has no intervals for,
            // plus the ignored groups, followed by a separator and the rule lines. Placeholders
            // {0}–{7} map in order to the arguments below.
            if (DoApcsRespectAllHolidayGroups == false && DoSchedulesRespectAllHolidayGroupsInPartition == false)
            {       //use case F
                string message = "{0}" + "\r\n\r\n" +
                                 "{1}" + "{2}" + "\r\n\r\n" +
                                 "{3}" + "\r\n" + "{4}";
                message += "\r\n\r\n" + "-----------------------------------------------------------------------------------------------------------------------------------------";
                message += "\r\n" + "{5}" + "\r\n\r\n" + "{6}" + "\r\n\r\n" + "{7}";
                return String.Format(CultureInfo.CurrentCulture,
                                        message,
                                        Resources.DeviceScheduleApc_UC1_Line1,
                                        Resources.DeviceScheduleApc_UC1_Line2,
                                        GetFormattedStringOfAssignedHolidayGroupNames(),
                                        Resources.DeviceScheduleApc_UC1_Line3,
                                        GetFormattedStringOfIgnoredHolidayGroupNames(),
                                        Resources.DeviceScheduleApc_UC1_Line4,
                                        Resources.DeviceScheduleApc_UC1_Rule1,
                                        Resources.DeviceScheduleApc_UC1_Rule2);
            }
            // This builds the text listing only the ignored groups. Placeholders {0}–{3} map to
            // the arguments below.
            if (DoApcsRespectAllHolidayGroups == false && DoSchedulesRespectAllHolidayGroupsInPartition == true)
            {     //use case C
                string message = "{0}" + "\r\n\r\n" +
                                 "{1}" + "\r\n" + "{2}";
                message += "\r\n\r\n" + "-----------------------------------------------------------------------------------------------------------------------------------------";
                message += "\r\n" + "{3}";
                return String.Format(CultureInfo.CurrentCulture,
                                        message,
                                        Resources.DeviceScheduleApc_UC2_Line1,
                                        Resources.DeviceScheduleApc_UC2_Line2,
                                        GetFormattedStringOfIgnoredHolidayGroupNames(),
                                        Resources.DeviceScheduleApc_UC2_Line3);
            }
            // The remaining combinations, where APCs respect all holiday groups, need no
            // explanation.
            return "";
        }

        public override string GetName()
        {
            return Resources.DeviceScheduleApc_Name1;
        }

        /// <summary>
        /// Indicate if this schedule is active at a specified point in time and given a list of active holidays and holiday groups.
        /// </summary>
        /// <param name="currentDT"></param>
        /// <param name="activeHolidayIDs"></param>
        /// <param name="activeHolidayGroupIDs"></param>
        /// <returns></returns>
        public override bool IsScheduleActive(DateTime currentDT, HashSet<int> activeHolidayIDs, HashSet<int> activeHolidayGroupIDs)
        {
            // A missing schedule or a template returns false before the argument checks, so null
            // sets do not throw in those cases.
            if (base.Schedule == null) { return false; }
            if (base.Schedule.Template) { return false; }
            if (activeHolidayIDs == null) { throw new ArgumentNullException("Parameter 'activeHolidayIDs' cannot be null."); }
            if (activeHolidayGroupIDs == null) { throw new ArgumentNullException("Parameter 'activeHolidayGroupIDs' cannot be null."); }

            // With APCs not respecting all holiday groups and no controller assigned, the schedule
            // is never active.
            if (DoApcsRespectAllHolidayGroups == false && DeviceClassImplementorObjectKey == null)
            {       //use case F
                return false;
            }

            // The controller's holiday group ids are fetched on the first evaluation and reused by
            // every later call on this instance.
            if (_controllerAssignedHolidayGroupIds == null)
            {
                _controllerAssignedHolidayGroupIds = GetControllerHolidaysInSystem(DeviceClassImplementorObjectKey);
            }
            DateTime now = DateTime.Now;
            // Only the hour and minute of currentDT take part in the time comparison, and seconds
            // are dropped. For example, 14:37:52 compares as 14:37 on today's date. The weekday
            // check below still uses currentDT's own day.
            DateTime currentTime = new DateTime(now.Year, now.Month, now.Day, currentDT.Hour, currentDT.Minute, 0);
            List<Int32> holidayGroupIdsAssignedToController = new List<Int32>();
            // Active holiday groups not assigned to this schedule's controller are ignored. If
            // active groups are {3, 7} and the controller has {7, 9}, only 7 counts as a holiday.
            foreach (Int32 holidayGroupId in activeHolidayGroupIDs)
            {
                if (_controllerAssignedHolidayGroupIds.Contains(holidayGroupId))
                {
                    holidayGroupIdsAssignedToController.Add(holidayGroupId);
                }
            }

            // When no assigned holiday group is active, only regular intervals decide the result.
            // Otherwise only the holiday intervals of the active assigned groups do, and regular
            // intervals are not consulted.
            if (holidayGroupIdsAssignedToController.Count() == 0)
            {             //Case 1 - we are outside of (technically holiday mode) So we want to respect
                          //the scheduleMode.All schedules that are Regular and belong to right units.
                foreach (TimeInterval schedTI in GetRegularTimeIntList())
                {
                    // Intervals are half-open: the start is inclusive and the end exclusive. An
                    // 08:00–17:00 interval is active at 08:00 and at 16:59, but not at 17:00. A
                    // regular interval must also be enabled for currentDT's weekday.
                    if (currentTime.CompareTo(schedTI.StartTimeAsDateTime) >= 0 && currentTime.CompareTo(schedTI.EndTimeAsDateTime) < 0 &&
                        schedTI.DayIsActive(TimeInterval.ConvertToOurDaysOfWeek(currentDT.DayOfWeek)))
                    {
                        return true;
                    }
                }
                return false;
            }
            else
            {                                                //Case 2 -We are in holiday mode.
                List<TimeInterval> schedHolidayTIsBelongingToRightUnits = new List<TimeInterval>(GetHolidayTimeIntList().Count);    //initial capacity to avoid resizing
                foreach (TimeInterval holidayTI in GetHolidayTimeIntList())
                {
                    if (holidayGroupIdsAssignedToController.Contains(holidayTI.HolidayGroupId))
                    {
                        schedHolidayTIsBelongingToRightUnits.Add(holidayTI);
                    }
                }
                foreach (TimeInterval holidayTI in schedHolidayTIsBelongingToRightUnits)
                {
                    // Holiday intervals are matched on time of day only, with no weekday test.
                    // Being in an active holiday group assigned to the controller is what selects
                    // them.
                    if (currentTime.CompareTo(holidayTI.StartTimeAsDateTime) >= 0 && currentTime.CompareTo(holidayTI.EndTimeAsDateTime) < 0)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary> return the names of the holiday groups assigned to the CurrentControllerKey that have no time interval in this schedule. </summary>
        /// <returns> formatted string of holiday group names</returns>
        private string GetFormattedStringOfAssignedHolidayGroupNames()
        {      //if not assigned to a controller, display a generic message
            if (DeviceClassImplementorObjectKey == null) { return ""; }
            string message = "";
            IList<HolidayGroup> holidayGroups = GetAssignedHolidayGroups(DeviceClassImplementorObjectKey);
            var timeIntList = Schedule.TimeIntervals.OfType<TimeInterval>();
            foreach (var holidayGroup in holidayGroups)
            {
                // A group counts as covered only by an interval that is not discarded or deleted
                // and has a duration above zero.
                var timeInt = timeIntList.Where(x => x.State != ObjectState.NewMarkedForDeletion && x.State != ObjectState.MarkedForDeletion && x.HolidayGroupId == holidayGroup.Id && x.DurationTime.Ticks > 0L);
                // Only assigned groups without such an interval are listed, each on its own new
                // line.
                if (timeInt.Count() <= 0)
                {
                    message += System.Environment.NewLine + holidayGroup.Name;
                }
            }
            // An empty result stays an empty string.
            return base.SetDefaultIfFormattedMessageIsEmptyNull(message, "");
        }
        /// <summary> return the names of all holiday groups that are not assigned to the CurrentControllerKey. </summary>
        /// <returns> formatted string of holiday group names</returns>
        private string GetFormattedStringOfIgnoredHolidayGroupNames()
        {
            string message = "";
            IList<HolidayGroup> allSystemHolidayGroups = GetAllHolidayGroupsInSystem();
            // With no controller assigned this list is empty, so every group in the system is
            // reported as ignored.
            IList<HolidayGroup> assignedHolidayGroups = GetAssignedHolidayGroups(DeviceClassImplementorObjectKey);
            if (allSystemHolidayGroups != null && allSystemHolidayGroups.Count > 0)
            {
                foreach (HolidayGroup currHolidayGroup in allSystemHolidayGroups)
                {
                    // Groups are matched with HolidayGroupComparer rather than by reference, since
                    // the two lists come from separate lookups.
                    if (!assignedHolidayGroups.Contains<HolidayGroup>(currHolidayGroup, new HolidayGroupComparer()))
                    {
                        message += System.Environment.NewLine + currHolidayGroup.Name;
                    }
                }
            }
            return base.SetDefaultIfFormattedMessageIsEmptyNull(message, "");
        }
        /// <summary>
        /// Returns a list of Holiday Groups that were assigned to the specified Controller (IDevice) object.
        /// </summary>
        /// <param name="controllerObjectKey"></param>
        /// <returns></returns>
        private IList<HolidayGroup> GetAssignedHolidayGroups(ObjectKey controllerObjectKey)
        {
            // An empty list, never null, is returned for a missing controller or missing
            // assignments, so callers can iterate without checks.
            IList<HolidayGroup> holidayGroups = new List<HolidayGroup>();
            if (controllerObjectKey == null)
            {
                return holidayGroups;
            }
            IList<HolidayGroup> allSystemHolidayGroups = GetAllHolidayGroupsInSystem();
            IList<Int32> assignedHolidayGroupIds = GetControllerHolidaysInSystem(controllerObjectKey);
            if (assignedHolidayGroupIds == null)
            {
                return holidayGroups;
            }
            foreach (Int32 currHolidayGroupId in assignedHolidayGroupIds)
            {
                // Assigned ids with no matching holiday group in the system are skipped silently.
                IEnumerable<HolidayGroup> results = allSystemHolidayGroups.Where(hgs => hgs.Id == currHolidayGroupId);
                if (results.Count() > 0)
                {
                    HolidayGroup holidayGroup = results.First<HolidayGroup>();
                    if (holidayGroup != null)
                    {
                        holidayGroups.Add(holidayGroup);
                    }
                }
            }
            return holidayGroups;
        }
    }
}
