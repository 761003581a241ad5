/*
 * Abstract class-level attribute whose virtual hooks let a derived attribute turn down a fetcher
 * type, rewrite a query expression, change fetching options or supply fetching parameters. By
 * default it accepts every fetcher, passes its inputs back unchanged and returns null parameters.
 */
using System;

namespace LanneDex.CrossFire.Common.Shared
{
	[AttributeUsage(AttributeTargets.Class)]
	public abstract class DataFetcherOptionsAttribute: Attribute
	{
		#region IsFectcherSupported
		public virtual bool IsFectcherSupported(Type fetcherType,object fetcherTag)
		{
			return true;
		}
		#endregion
		#region AdjustQueryExpression
		public virtual QueryExpression AdjustQueryExpression(QueryExpression queryExpression)
		{
			return queryExpression;
		}
		#endregion
		#region AdjustFetchingOptions
		public virtual DataFetchingOptions AdjustFetchingOptions(DataDescriptor descriptor, DataFetchingOptions options)
		{
			return options;
		}

		public virtual string FetchingParameters(IDataFetcher fetcher) => null;
		#endregion
	}
}
