namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
	using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.Shared;
    using System;
    using System.Runtime.InteropServices;

    /// <summary><para>Interface for the DataQuery</para></summary>
    [Guid("90E39640-D3CA-45FF-847F-2B3DA9A54A5B")]
	[ComVisible(true)]
	public interface IDataQuery : LanneDex.CrossFire.Common.Shared.IDataFetcher, LanneDex.CrossFire.Common.Shared.IDataDescriptorFactory, System.IDisposable
	{
        
        /// <summary><para>Enumerates query result with specified columns. If querying results in null dataset, empty DataSetDataService collection is returned to keep functionality consistant</para>
        /// <para>whether one queries results or uses fetch algorithm to enumerate records.</para></summary>
        LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceCollection FetchQueryData(LanneDex.CrossFire.Common.Shared.QueryExpression expression, string[] columns);
        
        /// <summary><para>Enumerates query result. If querying results in null dataset, empty DataSetDataService collection is returned to keep functionality consistant</para>
        /// <para>whether one queries results or uses fetch algorithm to enumerate records.</para></summary>
        LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceCollection FetchQueryData(LanneDex.CrossFire.Common.Shared.QueryExpression expression);
    }
}
