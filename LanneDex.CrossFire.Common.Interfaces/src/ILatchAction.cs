namespace LanneDex.CrossFire.Common.Interfaces
{
    /// <summary>
    /// A cause-list action that latches or unlatches its target event.
    /// </summary>
    public interface ILatchAction : ICauseListAction
    {
    }
}
