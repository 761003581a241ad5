/*
 * Wraps JournalLogMonitorOptions as a RuntimeEnum, which GuardTourActivity's monitor-state
 * criterion names by string.
 */
namespace LanneDex.NextGen.Common.LogMessageFormats
{
    using LanneDex.CrossFire.Common.Shared;

    public class MonitorOption : RuntimeEnum<JournalLogMonitorOptions>
    {
        public MonitorOption() : base() { }
        public MonitorOption(string name) : base(name) { }
    }
}
