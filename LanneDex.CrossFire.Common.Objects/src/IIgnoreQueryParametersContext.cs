namespace LanneDex.CrossFire.Common.Objects
{
    using LanneDex.CrossFire.Common.Shared;

    /// <summary>
    /// Marker context: while it is active, a query runs without asking for its parameters and
    /// without checking them (the client activates it to suppress the query prompt).
    /// </summary>
    public interface IIgnoreQueryParametersContext : IContext
    {
    }
}
