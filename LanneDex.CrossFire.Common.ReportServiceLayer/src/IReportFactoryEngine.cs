/*
 * Looks up report factories: the default one, all of them as a collection, or one by its factory
 * type name.
 */
using System;
using System.Collections.Generic;

namespace LanneDex.CrossFire.Common.ReportServiceLayer
{
    [CLSCompliant(false)]
	public interface IReportFactoryEngine
	{
		IReportFactory GetDefaultReportFactory();
		ICollection<IReportFactory> GetReportFactories();
		IReportFactory GetReportFactory(string factoryTypeName);

	}
}
