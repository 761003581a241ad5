/*
 * Provides a data descriptor under an id, then fetches data sets for a subset of that schema,
 * either as sample data or for a query.
 */
using System;
using System.Data;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.CrossFire.Common.ReportServiceLayer
{
	public interface IReportDataFetcher 
	{
		string DescriptorId { get; }
		DataDescriptor GetDescriptor();
		DataSet FetchSampleData(DataDescriptor dataSchemaSubset);
		DataSet FetchData(DataDescriptor dataSchemaSubset, Object query);
	}

}
