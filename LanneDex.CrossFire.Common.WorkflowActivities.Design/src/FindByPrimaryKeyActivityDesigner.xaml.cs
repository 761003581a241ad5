/*
 * Code-behind for the designer of the generic find-by-primary-key activity. The constructor loads
 * the layout and icon, each newly bound model item gets GenericArgumentTypeUpdater attached, and
 * DataServiceObjectFilter accepts only types assignable to DataServiceObject. RegisterMetadata is
 * called by reflection from WorkflowActivitiesLibraryMetadata.RegisterAll with the shared builder.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Activities.Presentation;
using System.Diagnostics;
using System.Activities.Presentation.Model;

using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Workflow;
using LanneDex.CrossFire.Common.DataServiceLayer;
using System.Activities.Presentation.Metadata;

namespace LanneDex.CrossFire.Common.WorkflowActivities.Design
{
    /// <summary>
    /// Interaction logic for FindByPrimaryKeyTActivityDesigner.xaml
    /// </summary>
    [CrossFireActivityDesigner(typeof(FindByPrimaryKeyActivity<>), "FindByPrimaryKeyDescription", "FindByPK.png")]
    public partial class FindByPrimaryKeyActivityDesigner
    {
        public FindByPrimaryKeyActivityDesigner()
        {
            InitializeComponent();
            this.Icon = WorkflowActivitiesLibraryMetadata.CreateActivityIcon(this, "FindByPK.png");
        }

        protected override void OnModelItemChanged(object newItem)
        {
            base.OnModelItemChanged(newItem);
            // Runs after the base call, so ModelItem already holds the new item.
            GenericArgumentTypeUpdater.Attach(this.ModelItem);
        }
        public bool DataServiceObjectFilter(Type typeToValidate)
        {
            return WorkflowActivitiesLibraryMetadata.ObjectTypeFilter<DataServiceObject>(typeToValidate);
        }

        public static void RegisterMetadata(AttributeTableBuilder builder)
        {
            try
            {
                // The default type argument closes the open generic activity with
                // DataServiceObject when it is created from the toolbox; a failure is only traced,
                // so the other activities still register.
                builder.AddCustomAttributes(
                    typeof(FindByPrimaryKeyActivity<>),
                    new DefaultTypeArgumentAttribute(typeof(DataServiceObject)));
            }
            catch (Exception ex)
            {
                Trace.WriteLine(String.Format("Could not register FindByPrimaryKeyActivity's metadata:  {0}", ex.ToString()));
            }
        }
    }
}
