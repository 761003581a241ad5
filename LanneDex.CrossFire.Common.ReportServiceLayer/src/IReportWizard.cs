/*
 * A named wizard, tied to one report factory type, that builds a report's layout from a data
 * descriptor.
 */
using System;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.CrossFire.Common.ReportServiceLayer
{
	public interface IReportWizard
	{
		Type ReportFactoryType { get; }
		string Name { get; }
		bool CreateReportLayout(IReportGenerator report, DataDescriptor dataDescriptor);
	}
}
