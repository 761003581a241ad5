namespace LanneDex.CrossFire.Common.Objects
{
    using System;
    using System.Collections.Generic;
    using LanneDex.CrossFire.Common.Core;

    /// <summary>
    /// Service request interface for computing schedule activation times
    /// </summary>
    [ServiceRequestEnabled(AuthorizedCallers = CallerTypes.Clients)]
    public interface IComputeScheduleActivationTimes
    {
        /// <summary>
        /// Compute between dates times
        /// </summary>
        /// <param name="startTime">Start date</param>
        /// <param name="endTime">End date</param>
        /// <param name="devicesToTest">Devices</param>
        /// <returns>Result of computed schedules</returns>
        List<DeviceScheduleInfo> ComputeScheduleActivationTimes(DateTime startTime, DateTime endTime, List<DeviceSchedule> devicesToTest);

        /// <summary>
        /// Computing reccuring schedules between dates
        /// </summary>
        /// <param name="startTime">Start date</param>
        /// <param name="endTime">End date</param>
        /// <param name="devicesToTest">Devices</param>
        /// <returns>Result of computed schedules</returns>
        List<DeviceScheduleInfo> ComputeRecurringScheduleActivationTimes(DateTime startTime, DateTime endTime, List<DeviceSchedule> devicesToTest);
    }
}
