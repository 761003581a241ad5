namespace LanneDex.CrossFire.Common.Objects
{
    using LanneDex.CrossFire.Common.Shared;

    /// <summary>
    /// Marker context: while it is active, an IsOfTypes query on a journal message type takes in
    /// the types derived from it (see JournalTriggerContext).
    /// </summary>
    public interface IJournalTriggerContext : IContext
    {
    }
}
