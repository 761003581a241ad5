// ReSharper disable once CheckNamespace
namespace LanneDex.CrossFire.Common.EventServer
{
    using System.Collections.Generic;

    /// <summary>
    /// Defines method to retrieve valid triggers.
    /// </summary>
    public interface IGetValidTriggerInfo
    {
        /// <summary>
        /// Gets valid triggers.
        /// </summary>
        /// <returns>List of property names which can be used as triggers</returns>
        List<string> GetValidTriggers();
    }
}
