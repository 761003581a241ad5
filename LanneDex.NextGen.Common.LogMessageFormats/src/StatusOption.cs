/*
 * Wraps JournalLogStatusOptions as a RuntimeEnum, which GuardTourActivity's status criterion names
 * by string.
 */
namespace LanneDex.NextGen.Common.LogMessageFormats
{
    using LanneDex.CrossFire.Common.Shared;

    public class StatusOption : RuntimeEnum<JournalLogStatusOptions>
    {
        public StatusOption() : base() { }
        public StatusOption(string name) : base(name) { }
    }
}
