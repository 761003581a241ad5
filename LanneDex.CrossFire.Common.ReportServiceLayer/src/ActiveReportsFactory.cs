/*
 * Builds the ActiveReports-backed report objects. Generators and documents are created directly.
 * Designer and viewer controls, wizards and exporters are found by type through TypeManager and
 * created with their parameterless constructors, so those types only need to be present at run
 * time.
 */
using System;
using System.Collections.Generic;
using LanneDex.CrossFire.Common.Core;

namespace LanneDex.CrossFire.Common.ReportServiceLayer
{
	[Serializable]
	public class ActiveReportsFactory : IReportFactory
	{
		#region IReportFactory Members
		public string FactoryTypeName
		{
			get { return GetType().FullName; }
		}

		public IReportGenerator CreateReportGenerator()
		{
			return new ActiveReportsGenerator(new ReportIdentification());
		}

		public IReportDocument CreateReportDocument()
		{
			return new ActiveReportsDocument(new DataDynamics.ActiveReports.Document.Document());
		}

		[CLSCompliant(false)]
		public IReportDesigner CreateReportDesigner()
		{
			// Stays null when TypeManager has no type under this name or the created object is not
			// an IReportDesigner, so callers must handle a null designer.
			IReportDesigner designerControl = null;
			Type type = TypeManager.Instance["LanneDex.CrossFire.Client.ClientComponents.Reports.ActiveReportsDesignerControl"];

			if (type != null)
				designerControl = Activator.CreateInstance(type) as IReportDesigner;

			return designerControl;
		}

		public IReportViewer CreateReportViewer()
		{
			// Uses the same lookup as CreateReportDesigner, and a null result likewise means no
			// viewer is available.
			IReportViewer viewerControl = null;
			Type type = TypeManager.Instance["LanneDex.CrossFire.Client.ClientComponents.Reports.ActiveReportsViewerControl"];

			if (type != null)
				viewerControl = Activator.CreateInstance(type) as IReportViewer;

			return viewerControl;
		} 

		public ICollection<IReportWizard> CreateReportWizards()
		{
			List<IReportWizard> wizardList = new List<IReportWizard>();
			
			foreach (Type wizardType in TypeManager.Instance.FindTypesByInterface(typeof(IReportWizard)))
			{
				IReportWizard wizard = Activator.CreateInstance(wizardType) as IReportWizard;
				// A wizard with a null ReportFactoryType is accepted by any factory; otherwise its
				// type must equal this factory's exact runtime type.
				if ((wizard.ReportFactoryType == null) || GetType().Equals(wizard.ReportFactoryType))
				{
					wizardList.Add(wizard);
				}
			}

			return wizardList;
		}

		public ICollection<IReportExporter> CreateReportExporters()
		{
			List<IReportExporter> exporterList = new List<IReportExporter>();

			foreach (Type exporterType in TypeManager.Instance.FindTypesByInterface(typeof(IReportExporter)))
			{
				IReportExporter exporter = Activator.CreateInstance(exporterType) as IReportExporter;
				// Unlike wizards, exporters with a null ReportFactoryType are dropped, and only an
				// exact type match is accepted.
				if (GetType().Equals(exporter.ReportFactoryType))
				{
					exporterList.Add(exporter);
				}
			}

			return exporterList;
		}

		#endregion
	}
}
