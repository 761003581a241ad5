using LanneDex.CrossFire.Common.Core;


namespace LanneDex.CrossFire.Common.DataServiceLayer
{
    /// <summary>
    /// Callable only from the IT layer; both methods are void, so errors come back through the
    /// object passed in, not as a return value.
    /// </summary>
    [ServiceRequestEnabled(AuthorizedCallers = CallerTypes.ITLayerOnly)]
    public interface IEnterpriseOperations
    {
        /// <summary>
        /// Removes the association between the specified MAS and its enterprise satellites; and reports any error information.
        /// </summary>
        /// <param name="sasToRemove"></param>
        void RemoveSASFromMAS(DataServiceObject sasToRemove);

        /// <summary>
        /// Removes the association between the specified SAS and its enterprise master; and reports any error information.
        /// </summary>
        /// <param name="sasToRemove"></param>
        void RemoveMASFromSAS(DataServiceObject sasToRemove);
    }
}
