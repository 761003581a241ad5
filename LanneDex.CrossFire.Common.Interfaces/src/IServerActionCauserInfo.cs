namespace LanneDex.CrossFire.Common.Interfaces
{
    /// <summary>
    /// A server action that is told which object (usually an event) caused it.
    /// </summary>
    public interface IServerActionCauserInfo
    {
        int CauserId { get; set; }

        string CauserName { get; set; }

        string CauserType { get; set; }
    }
}
