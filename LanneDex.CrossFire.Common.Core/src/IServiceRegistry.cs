using System.Linq;

namespace LanneDex.CrossFire.Common.Core
{
    /// <summary>
    /// Service Registry interface
    /// </summary>
    public interface IServiceRegistry
    {
        /// <summary>
        /// Gets the value from the given key
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        string GetValue(string key);
    }
}
