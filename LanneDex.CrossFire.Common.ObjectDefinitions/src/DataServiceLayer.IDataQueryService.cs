namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
	using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.Shared;
    using System;
    using System.Runtime.InteropServices;

    /// <summary><para>Common Service Interface for the DataQuery</para></summary>
    [Guid("0C093335-ABA8-4DD8-88BE-015A0E657008")]
	[ComVisible(true)]
	public interface IDataQueryService : LanneDex.CrossFire.Common.Shared.IDataFetcher, LanneDex.CrossFire.Common.Shared.IDataDescriptorFactory, System.IDisposable, LanneDex.CrossFire.Common.Shared.IDataDescriptorSerializer
	{
        
        /// <summary><para>Enumerates query result with specified columns. If querying results in null dataset, empty DataSetDataService collection is returned to keep functionality consistant</para>
        /// <para>whether one queries results or uses fetch algorithm to enumerate records.</para></summary>
        LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceCollection FetchQueryData(LanneDex.CrossFire.Common.Shared.QueryExpression expression, string[] columns);
        
        /// <summary><para>Enumerates query result. If querying results in null dataset, empty DataSetDataService collection is returned to keep functionality consistant</para>
        /// <para>whether one queries results or uses fetch algorithm to enumerate records.</para></summary>
        LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceCollection FetchQueryData(LanneDex.CrossFire.Common.Shared.QueryExpression expression);
    }
}
