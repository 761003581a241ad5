namespace LanneDex.CrossFire.Common.Interfaces
{
    /// <summary>
    /// Marks the context that an event carries from the action that caused it.
    /// </summary>
    public interface IEventContext
    {
    }
}
