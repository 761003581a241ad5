/*
 * Creates the parts of one report implementation, named by FactoryTypeName: a generator, a
 * document, a designer, a viewer, and collections of wizards and exporters.
 */
using System.Collections.Generic;

namespace LanneDex.CrossFire.Common.ReportServiceLayer
{
	public interface IReportFactory
	{
		string FactoryTypeName {get;}

		IReportGenerator CreateReportGenerator();
		IReportDocument CreateReportDocument();

		IReportDesigner CreateReportDesigner();
		IReportViewer CreateReportViewer();
		ICollection<IReportWizard> CreateReportWizards();
		ICollection<IReportExporter> CreateReportExporters();
	}
}
