using System.Windows.Forms;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.CrossFire.Client.Core
{
    /// <summary>
    /// Defines behaviour for objects implementing custom quick searching.
    /// </summary>
    public interface ICustomQuickSearch
    {
        /// <summary>
        /// Gets the query expression that represents the filter describing the desired results.
        /// </summary>
        /// <returns></returns>
        QueryExpression GetQueryExpression();
        /// <summary>
        /// Binds the key up handler.
        /// </summary>
        /// <param name="keyUpHandler">The key up handler.</param>
        void BindKeyUp(KeyEventHandler keyUpHandler);
    }
}
