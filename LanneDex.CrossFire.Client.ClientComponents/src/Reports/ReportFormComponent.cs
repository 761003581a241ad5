/*
 * Declares the report form client component through its attribute, with the edit executor as the
 * default verb. It hands out edit and view controls and adds partition-change and association
 * executors after the base ones.
 */
using LanneDex.CrossFire.Client.ClientComponents.Properties;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;
namespace LanneDex.CrossFire.Client.ClientComponents.Reports
{
    [ClientComponent(typeof(ReportForm),
      DefaultVerb = "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor",
      IconResourceName = "reportForm",
      ImageResourceName = "ReportforMapsDefault",
      CategoryLevel = "DataViews")]
    public class ReportFormComponent : PlatformClientComponent
    {
        protected override void BuildMenu(System.Windows.Forms.ToolStrip menu) { base.BuildMenu(menu); }

        public override bool LoadComponent()
        {
            base.LoadComponent();
            // Reports success whatever the base load returned.
            return true;
        }

        [ClientComponentEditUI]
        public System.Windows.Forms.Control ClientComponentEditUI { get { return new ReportFormControl(); } }

        public override void RegisterExecutors()
        {
            base.RegisterExecutors();
            Executors.Add("LanneDex.CrossFire.Client.ClientComponentsFramework.ChangePartitionExecutor", new ChangePartitionExecutor());
            Executors.Add(ShowAssociationExecutor.MenuID, new ShowAssociationExecutor());
        }

        [ClientComponentViewUI]
        public System.Windows.Forms.Control ClientComponentViewUI { get { return new ReportFormViewControl(); } }
    }
}
