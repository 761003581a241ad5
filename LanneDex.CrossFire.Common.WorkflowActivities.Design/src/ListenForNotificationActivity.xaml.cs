/*
 * Design-time logic for the generic ListenForNotificationActivity, whose type argument defaults to
 * EventArgs through RegisterMetadata. It exposes the CrossFire class names and the model's
 * MonitorTypes collection to the view. It also provides a filter method that hands candidate types
 * to the shared type filter with EventArgs as its type parameter. A new model item only attaches
 * the generic-argument updater; no local lists are kept or rebuilt.
 */
using System;
using System.Activities.Presentation;
using System.Activities.Presentation.Metadata;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Controls;

using LanneDex.CrossFire.Common.Workflow;

namespace LanneDex.CrossFire.Common.WorkflowActivities.Design
{
    [CrossFireActivityDesigner(typeof(ListenForNotificationActivity<>), "ListenNotificationDescription", "Listen.png")]
    public partial class ListenForNotificationTActivityDesigner : ActivityDesigner, INotifyPropertyChanged
    {
        public ListenForNotificationTActivityDesigner()
        {
            InitializeComponent();

            this.Icon = WorkflowActivitiesLibraryMetadata.CreateActivityIcon(this, "Listen.png");

        }

        /// <summary>
        /// Returns the shared name array itself on each read, with no copy made here.
        /// </summary>
        public string[] CrossFireTypes
        {
            get { return WorkflowUtility.CrossFirePublicClassNames; }
        }

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises PropertyChanged only when a handler is subscribed; with none it does nothing.
        /// </summary>
        internal void NotifyChanged(String property)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(property));
            }
        }

        #endregion
        protected override void OnModelItemChanged(object newItem)
        {
            base.OnModelItemChanged(newItem);
            GenericArgumentTypeUpdater.Attach(this.ModelItem);
        }


        #region Public methods and properties
        public ObservableCollection<MonitorType> MonitorTypes
        {
            get
            {
                // Read from the model on every access and cast; a stored value of another type
                // throws InvalidCastException.
                return (ObservableCollection<MonitorType>)ModelItem.Properties["MonitorTypes"].ComputedValue;
            }
        }

        public bool NotificationObjectFilter(Type typeToValidate)
        {
            return WorkflowActivitiesLibraryMetadata.ObjectTypeFilter<EventArgs>(typeToValidate);
        }
        
        #endregion

        #region Metadata snippet

        public static void RegisterMetadata(AttributeTableBuilder builder)
        {
            try
            {
                // Adding DefaultTypeArgumentAttribute to ListenForNotificationActivity<T> type.
                builder.AddCustomAttributes(typeof(ListenForNotificationActivity<>), new DefaultTypeArgumentAttribute(typeof(EventArgs)));
            }
            catch (Exception e)
            {
                // The exception is written to Trace and swallowed, so RegisterMetadata does not
                // throw from here.
                Trace.WriteLine(String.Format("Could not register ListenForNotificationTActivityDesigner's metadata:  {0}", e.ToString()));
            }
        }
        #endregion

    }
}
