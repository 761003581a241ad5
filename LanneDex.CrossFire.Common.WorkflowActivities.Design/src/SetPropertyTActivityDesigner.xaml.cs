/*
 * Code-behind for the designer of the generic set-property activity. On each model item change it
 * attaches GenericArgumentTypeUpdater and refills ValidPropertyNames with the property names of
 * the activity's type argument. DataServiceObjectFilter accepts only types assignable to
 * DataServiceObject. The collection is created before InitializeComponent and afterwards only
 * cleared and refilled, so anything holding the instance sees the changes through its
 * notifications.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Activities.Presentation;
using System.Collections.ObjectModel;
using System.Windows.Markup;
using System.Activities.Presentation.Model;

using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Workflow;
using LanneDex.CrossFire.Common.DataServiceLayer;
using System.Activities.Presentation.Metadata;

namespace LanneDex.CrossFire.Common.WorkflowActivities.Design
{
    /// <summary>
    /// Interaction logic for SetPropertyTActivityDesigner.xaml
    /// </summary>
    [CrossFireActivityDesigner(typeof(SetPropertyActivity<>), "SetPropertyDescription", "SetProperty.png")]
    public partial class SetPropertyTActivityDesigner
    {
        public SetPropertyTActivityDesigner()
        {
            ValidPropertyNames = new ObservableCollection<string>();
            InitializeComponent();
            this.Icon = WorkflowActivitiesLibraryMetadata.CreateActivityIcon(this, "SetProperty.png");
        }

        public bool DataServiceObjectFilter(Type typeToValidate)
        {
            return WorkflowActivitiesLibraryMetadata.ObjectTypeFilter<DataServiceObject>(typeToValidate);
        }

        protected override void OnModelItemChanged(object newItem)
        {
            base.OnModelItemChanged(newItem);
            GenericArgumentTypeUpdater.Attach(this.ModelItem);
            this.UpdateValidPropertyNames();
        }

        public ObservableCollection<string> ValidPropertyNames { get; set; }

        /// <summary>
        /// Replaces the named property's value with a new InArgument&lt;string&gt; holding
        /// newValue; with no model item bound it does nothing.
        /// </summary>
        private void UpdateModelItem(string propertyName, string newValue)
        {
            if (null != this.ModelItem)
            {
                ModelProperty property = this.ModelItem.Properties[propertyName];

                if (null != property)
                {
                    property.SetValue(new System.Activities.InArgument<string>(newValue));
                }
            }
        }

        public void UpdateValidPropertyNames()
        {
            // Example: for SetPropertyActivity<Customer> this is Customer. Needs a bound model
            // item whose type is generic.
            Type dataServiceObjectType = this.ModelItem.ItemType.GetGenericArguments()[0];

            string[] propertyNames = WorkflowUtility.GetPropertyNamesForType(dataServiceObjectType);
            // Cleared and refilled in place rather than replaced, so the same instance stays in
            // use.
            ValidPropertyNames.Clear();
            foreach (var item in propertyNames)
            {
                ValidPropertyNames.Add(item);
            }
        }

    }
}
