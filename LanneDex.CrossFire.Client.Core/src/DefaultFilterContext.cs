/*
 * Holds one object filter and counts as defined only while that filter is non-null; ApplyFilter is
 * virtual so subclasses can change how the filter reaches a viewer.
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

    /// <summary>
    /// Default filter context that applies a copy of its filter to a viewer
    /// </summary>
    public class DefaultFilterContext : IFilterContext, IContext
    {
        private IObjectFilter _filter;

        public DefaultFilterContext(IObjectFilter filter)
        {
            this._filter = filter;
        }

        #region IFilterContext Members

        public IObjectFilter Filter
        {
            get { return _filter; }
        }

        public virtual void ApplyFilter(IFilterable viewer)
        {
            // Skipped when either the viewer or the held filter is null, leaving the viewer's
            // existing filter in place.
            if (viewer != null && _filter != null)
            {
                viewer.ObjectFilter = _filter.Clone(true);
            }
        }

        #endregion

        #region IContext Members

        /// <summary>
        /// Matches the guard in ApplyFilter: a context built with a null filter reports undefined.
        /// </summary>
        bool IContext.IsDefined
        {
            get { return _filter != null; }
        }

        #endregion
    }
}
