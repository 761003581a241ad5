using System.Windows.Forms;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Client.Core;

namespace LanneDex.CrossFire.Client.ClientComponents.Reports
{
	/// <summary>
	/// Reporting client component.
	/// </summary>
	[ClientComponent(typeof(Report),
		DefaultVerb="LanneDex.CrossFire.Client.ClientComponentsFramework.ViewExecutor",
		IconResourceName="report",
		ImageResourceName="ReportforMapsDefault",
        CategoryLevel="DataViews")]
	public class ReportClientComponent : PlatformClientComponent
	{

		/// <summary>
		/// Builds the component menu.
		/// </summary>
		/// <param name="menu"></param>
		protected override void BuildMenu(ToolStrip menu)
		{
			base.BuildMenu(menu);
		}


		/// <summary>
		/// Initializes the component and always returns true
		/// </summary>
		/// <returns>Always true</returns>
		public override bool LoadComponent()
		{
			base.LoadComponent();
			return true;
		}


		/// <summary>
		/// Register executors
		/// </summary>
		public override void RegisterExecutors()
		{
			base.RegisterExecutors();

			// These keys must match the verb names used elsewhere to invoke the executors, such as
			// DefaultVerb. The base registrations run first, so a duplicate key here would throw.
			Executors.Add("LanneDex.CrossFire.Client.ClientComponents.Reports.RunReportExecutor", new RunReportExecutor());
			Executors.Add("LanneDex.CrossFire.Client.ClientComponents.Reports.FindReportResultsExecutor", new FindReportResultsExecutor());
			Executors.Add("LanneDex.CrossFire.Client.ClientComponentsFramework.ChangePartitionExecutor", new ChangePartitionExecutor());
			Executors.Add(ShowAssociationExecutor.MenuID, new ShowAssociationExecutor());
		}


		/// <summary>
		/// Return the edit control object
		/// </summary>
		[ClientComponentEditUIAttribute]
		public Control ClientComponentEditUI
		{
			// Each read builds a new control, so callers own the instance and must not expect the
			// same one back.
			get { return new ReportEditControl(); }
		}

		/// <summary>
		/// Return the view control object
		/// </summary>
		[ClientComponentViewUIAttribute]
		public Control ClientComponentViewUI
		{
			get { return new ReportViewerControl(); }
		}
	}
}
