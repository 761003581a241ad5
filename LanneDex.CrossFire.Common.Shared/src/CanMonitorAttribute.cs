using System;

namespace LanneDex.CrossFire.Common.Shared
{
    /// <summary>
    /// CanMonitor attribute used by the CommandProcessor
    /// This attribute is used to mark a data service object that can be monitored or not.
    /// A mark with CanMonitor(false) will block any attempt to create a monitor for that object.
    /// If no attribute is specified, the true is assumed.
    /// Optionally this attribute can disable monitoring for child objects/events.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = true, AllowMultiple = false)]
    public sealed class CanMonitorAttribute : Attribute
    {
        /// <summary>
        /// Creates a new instance of the CanMonitorAttribute with both allow monitoring and allow child monitoring set to true.
        /// </summary>
        public CanMonitorAttribute()
        {
            // Same as CanMonitor(true): monitoring and child monitoring are both allowed.
            this.AllowMonitoring = true;
            this.AllowChildMonitoring = true;
        }

        /// <summary>
        /// Creates a new instance of the CanMonitorAttribute with both allow monitoring and allow child monitoring set to the specified value.
        /// </summary>
        /// <param name="allowMonitoring">The value to use for allow monitoring and allow child monitoring.</param>
        public CanMonitorAttribute(bool allowMonitoring)
        {
            // One flag sets both, so CanMonitor(false) also blocks child monitoring. Use the
            // two-argument form to set them separately.
            this.AllowMonitoring = allowMonitoring;
            this.AllowChildMonitoring = allowMonitoring;
        }

        /// <summary>
        /// Creates a new instance of the CanMonitorAttribute with allow monitoring and 
        /// allow child monitoring set to the specified values.
        /// </summary>
        /// <param name="allowMonitoring">Whether monitoring is allowed on the triggers or not.</param>
        /// <param name="allowChildMonitoring">Whether monitoring is allowed on child objects or not.</param>
        public CanMonitorAttribute(bool allowMonitoring, bool allowChildMonitoring)
        {
            // Example: CanMonitor(true, false) allows monitoring of the object but not of its
            // children.
            this.AllowMonitoring = allowMonitoring;
            this.AllowChildMonitoring = allowChildMonitoring;
        }

        /// <summary>
        /// Whether monitoring is allowed on the triggers or not.
        /// </summary>
        public bool AllowMonitoring { get; set; }

        /// <summary>
        /// Whether monitoring is allowed on child objects or not.
        /// </summary>
        public bool AllowChildMonitoring { get; set; }
    }
}
