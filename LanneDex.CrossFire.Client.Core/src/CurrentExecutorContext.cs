/*
 * Wraps one executor as a context that always reports itself defined, exposing that executor only
 * through explicit ICurrentExecutorContext and IContext members.
 */
namespace LanneDex.CrossFire.Client.Core
{
    using LanneDex.CrossFire.Common.Shared;

    // Interfaces...
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.ObjectDefinitions;
    using LanneDex.CrossFire.Common.Core;

    // Objects...
    using LanneDex.CrossFire.Common.Objects;

    // Framework classes...
    using LanneDex.CrossFire.Client.Core;
    using System.Windows.Forms;

    internal class CurrentExecutorContext : ICurrentExecutorContext, IContext
    {
        private IExecutor _executor;

        public CurrentExecutorContext(IExecutor executor)
        {
            this._executor = executor;
        }

        #region ICurrentExecutorContext Members
        /// <summary>
        /// True even when the wrapped executor is null, since the constructor does not check it.
        /// </summary>
        bool IContext.IsDefined
        {
            get { return true; }
        }

        IExecutor ICurrentExecutorContext.CurrentExecutor
        {
            get { return _executor; }
        }

        #endregion
    }
}
