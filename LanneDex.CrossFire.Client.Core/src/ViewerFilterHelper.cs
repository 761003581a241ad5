using System;

using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.CrossFire.Client.Core
{
	/// <summary>
	/// Helper class to handle attaching of <see cref="IObjectFilter"/> to viewers derived from <see cref="BaseViewer"/>.
	/// </summary>
	public class ViewerFilterHelper
	{
		private EventHandler _handler;
		private IObjectFilter _filter;

		/// <summary>
		/// Initializes a new instance of the <see cref="ViewerFilterHelper"/> class.
		/// </summary>
		/// <param name="OnFilterUpdated">The <see cref="EventHandler"/> to be called when the <see cref="Filter"/> is updated.</param>
		public ViewerFilterHelper(EventHandler OnFilterUpdated)
		{
			this._handler = OnFilterUpdated;
		}

		/// <summary>
		/// Gets the currently attached <see cref="IObjectFilter"/>.
		/// </summary>
		public IObjectFilter Filter 
		{
			get { return _filter; }
		}

		/// <summary>
		/// Attaches a new <see cref="IObjectFilter"/> instance.
		/// </summary>
		/// <param name="filter">The new <see cref="IObjectFilter"/> instance.</param>
		public void AttachFilter(IObjectFilter filter)
		{
			// Reattaching the same instance does nothing, so the handler is never subscribed
			// twice.
			if (this._filter != filter)
			{
				// Unsubscribes from the old filter before replacing it, so it stops raising
				// updates here.
				DetachFilter();
                
				this._filter = filter;

				// A null filter leaves the helper with no filter; a null handler stores the filter
				// without subscribing.
				if (this._filter != null && this._handler != null)
				{
					this._filter.FilterUpdated += this._handler;
				}
			}
		}

		/// <summary>
		/// Detaches current filter.
		/// </summary>
		/// <returns>Current filter instance.</returns>
		public IObjectFilter DetachFilter()
		{
			// Returned so the caller can reuse or dispose the filter it removed.
			IObjectFilter oldFilter = this._filter;

			if (this._filter != null && this._handler != null)
			{
				this._filter.FilterUpdated -= this._handler;
			}

			this._filter = null;

			return oldFilter;
		}

		/// <summary>
		/// Applies the filter to the query expression.
		/// </summary>
		/// <param name="expression">The expression.</param>
		/// <returns>The new query expression.</returns>
		public QueryExpression ApplyFilter(QueryExpression expression)
		{
			QueryExpression newExpression = expression;

			// With no filter the caller's expression is returned unchanged.
			if (Filter != null)
			{
				newExpression = Filter.AdjustQueryExpression(expression);
			}

			return newExpression;
		}
	}
}
