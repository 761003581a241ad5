/*
 * Design-time logic for the generic AssignContainer activity. Each time a model item is bound, the
 * designer attaches the generic-argument updater and rebuilds the property names of the activity's
 * type argument, which the view can bind to. The OrderBy collection is read straight from the
 * model. Static RegisterMetadata sets DataServiceObject as the open type's default argument.
 */
using System;
using System.Activities.Presentation;
using System.Activities.Presentation.Metadata;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Controls;

using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Workflow;


namespace LanneDex.CrossFire.Common.WorkflowActivities.Design
{
    [CrossFireActivityDesigner(typeof(AssignContainer<>), "AssignContainerDescription", "AssignCollection.png")]
    public partial class AssignContainerTActivityDesigner : ActivityDesigner, INotifyPropertyChanged
    {
        /// <summary>
        /// Created once and afterwards only cleared and refilled, so bindings to PropertyNames keep
        /// the same collection instance.
        /// </summary>
        private ObservableCollection<string> _propertyNames = new ObservableCollection<string>();

        public AssignContainerTActivityDesigner()
        {
            InitializeComponent();

            this.Icon = WorkflowActivitiesLibraryMetadata.CreateActivityIcon(this, "AssignCollection.png");

        }

        /// <summary>
        /// The names are rebuilt on every new model item because each item carries its own type
        /// argument.
        /// </summary>
        protected override void OnModelItemChanged(object newItem)
        {
            base.OnModelItemChanged(newItem);
            GenericArgumentTypeUpdater.Attach(this.ModelItem);
            this.UpdatePropertyNames();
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


        #region Private Methods
        private void UpdatePropertyNames()
        {
            // Takes the first generic argument of the item's type; a non-generic item type makes
            // this index throw.
            var t = this.ModelItem.ItemType.GetGenericArguments()[0];
            string[] properties = WorkflowUtility.GetPropertyNamesForType(t);

            _propertyNames.Clear();

            foreach (var item in properties)
            {
                _propertyNames.Add(item);
            }

            // The Add calls already raise collection events; this also tells bindings to re-read
            // the property itself.
            this.NotifyChanged("PropertyNames");
        }
        #endregion

        #region Public properties
        public ObservableCollection<OrderByDefinition> OrderByProperties
        {
            // Not cached: each read fetches the OrderBy computed value from the model and casts
            // it, throwing if it holds another type.
            get { return (ObservableCollection<OrderByDefinition>)ModelItem.Properties["OrderBy"].ComputedValue; }
        }
      

        public ObservableCollection<string> PropertyNames
        {
            get { return _propertyNames; }
        }
        #endregion

        #region Public methods
        public bool DataServiceObjectFilter(Type typeToValidate)
        {
            return WorkflowActivitiesLibraryMetadata.ObjectTypeFilter<DataServiceObject>(typeToValidate);
        }
        #endregion

        #region Metadata snippet

        public static void RegisterMetadata(AttributeTableBuilder builder)
        {
            try
            {
                // Adding DefaultTypeArgumentAttribute to AssignContainer<T> type.
                builder.AddCustomAttributes(typeof(AssignContainer<>), new DefaultTypeArgumentAttribute(typeof(DataServiceObject)));
            }
            catch (Exception e)
            {
                // Failures are only traced, so no exception leaves RegisterMetadata.
                Trace.WriteLine(String.Format("Could not register AssignContainerActivity's metadata:  {0}", e.ToString()));
            }
        }
        #endregion
    }
}
