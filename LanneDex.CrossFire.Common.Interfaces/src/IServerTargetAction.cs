namespace LanneDex.CrossFire.Common.Interfaces
{
    /// <summary>
    /// A server action aimed at one object.
    /// </summary>
    public interface IServerTargetAction : IServerAction, ITargetAction
    {
    }
}
