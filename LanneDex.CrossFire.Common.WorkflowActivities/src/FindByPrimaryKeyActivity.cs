using System;
using System.ComponentModel;
using System.Activities;
using LanneDex.CrossFire.Common.Workflow;
using LanneDex.CrossFire.Common.DataServiceLayer;
using System.Diagnostics;
using System.Activities.Presentation;


namespace LanneDex.CrossFire.Common.WorkflowActivities
{
    /// <summary>
    /// Finds an existing <see cref="LanneDex.CrossFire.Common.DataServiceLayer.DataServiceObject"/>
    /// </summary>
    [CrossFireActivity("CrossFire DB")]
    [DefaultTypeArgument(typeof(DataServiceObject))]
    public sealed class FindByPrimaryKeyActivity<T> : CodeActivity<T>, INotifyPropertyChanged where T : DataServiceObject
    {
        /// <summary>
        /// No default expression; the RequiredArgument attribute makes validation reject an unbound
        /// id.
        /// </summary>
        InArgument<int> _objectID = new InArgument<int>();

        /// <summary>
        /// Defaults to a constant true, so dependent objects are loaded unless the workflow binds
        /// this to false.
        /// </summary>
        InArgument<bool> _loadContainer = new InArgument<bool>(true);

        /// <summary>
        /// Implementation of the ObjectId property.  This is the unique id of the object of type T to find and retrieve
        /// </summary>
        [RequiredArgument]
        public InArgument<int> ObjectID
        {
            get
            {
                return _objectID;
            }
            set
            {
                _objectID = value;
                NotifyChanged("ObjectID");
            }
        }

        /// <summary>
        /// Gets and sets the LoadContainer InArgument.  If set to true, the instance of T that is returned
        /// will contain all the DataServiceObjects it depends on
        /// </summary>
        public InArgument<bool> LoadContainer
        {
            get
            {
                return _loadContainer;
            }
            set
            {
                _loadContainer = value;
                NotifyChanged("LoadContainer");
            }
        }

        /// <summary>
        /// Implements the execution of this activity.
        /// </summary>
        /// <param name="context">CodeActivityContext</param>
        /// <returns>DataServiceObject</returns>
        protected override T Execute(CodeActivityContext context)
        {
            // Both arguments are evaluated here and passed on unchanged; what an id with no match
            // yields is up to the extension.
            try
            {
                // The call will fail on this line if DataServicesExtension is 
                // not installed in the same extensions collection that context uses.
                return context.GetExtension<DataServicesExtension>().FindByObjectID<T>(ObjectID.Get(context), LoadContainer.Get(context));
            }
            catch (Exception e)
            {
                // Failures are traced only when the shared switch allows errors, then rethrown
                // with their original stack so the workflow faults as usual.
                if (WorkflowUtility.TraceSwitch.TraceError)
                {
                    Trace.WriteLine(string.Format("FindByPrimaryKey caught an exception: {0}", e.ToString()));
                }
                throw;
            }

        }

        #region INotifyPropertyChanged Members

        /// <summary>
        /// Event fired when a property changes
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Notifies listeners when a property changes
        /// </summary>
        /// <param name="property">string specifying which property notification is for</param>
        internal void NotifyChanged(string property)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(property));
            }
        }
        #endregion
    }
}
