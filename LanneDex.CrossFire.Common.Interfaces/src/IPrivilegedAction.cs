namespace LanneDex.CrossFire.Common.Interfaces
{
    /// <summary>
    /// An action that runs under the operator who owns it.
    /// </summary>
    public interface IPrivilegedAction
    {
        int OperatorId { get; set; }
    }
}
