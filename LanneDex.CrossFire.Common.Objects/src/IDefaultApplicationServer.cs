namespace LanneDex.CrossFire.Common.Objects
{
    using LanneDex.CrossFire.Common.Shared;

    /// <summary>
    /// Defines functionality for services that rely on data to retrieve the default application server.
    /// </summary>
    public interface IDefaultApplicationServer : IContext
    {
        /// <summary>
        /// Gets the default partition identifier.
        /// </summary>
        int DefaultPartitionID
        {
            // No setter is declared, so callers only read the default partition and cannot change
            // it through this contract.
            get;
        }
    }
}
