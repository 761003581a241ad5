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
    /// Finds a collection of existing <see cref="LanneDex.CrossFire.Common.DataServiceLayer.DataServiceObject"/>
    /// </summary>
    [CrossFireActivity("CrossFire DB")]
    [DefaultTypeArgument(typeof(DataServiceObject))]
    public sealed class FindCollectionActivity <T> : CodeActivity<WorkflowDSC<T>>, INotifyPropertyChanged where T : DataServiceObject
    {
        /// <summary>
        /// No default expression; the RequiredArgument attribute makes workflow validation reject
        /// an unbound clause.
        /// </summary>
        InArgument<string> _whereClause= new InArgument<string>();

        /// <summary>
        /// Implementation of the WhereClause property.  This specifies the conditions for matching objects
        /// </summary>
        [RequiredArgument]
        public InArgument<string> WhereClause
        {
            get
            {
                return _whereClause;
            }
            set
            {
                _whereClause = value;
                NotifyChanged("WhereClause");
            }
        }

        /// <param name="context">CodeActivityContext</param>
        /// <returns>WorkflowDSC{T}</returns>
        protected override WorkflowDSC<T> Execute(CodeActivityContext context)
        {
            // The clause text is passed on unchanged, so its syntax is whatever FindCollection
            // accepts. GetExtension returns null when no extension is installed, which surfaces
            // here as a null reference.
            try
            {
                // The call will fail on this line if DataServicesExtension is 
                // not installed in the same extensions collection that context uses.
                return context.GetExtension<DataServicesExtension>().FindCollection<T>(WhereClause.Get(context));
            }
            catch( Exception e)
            {
                // Traced only when the shared switch allows errors, then rethrown with the
                // original stack.
                if (WorkflowUtility.TraceSwitch.TraceError)
                {
                    Trace.WriteLine(string.Format("FindCollectionActivity caught an exception: {0}",e.ToString()));
                }
                throw;
            }

        }

        #region INotifyPropertyChanged Members

        /// <summary>
        /// Event fired when a property changes
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Notifies listeners when a property changes
        /// </summary>
        /// <param name="property">String specifying which property notify change for</param>
        internal void NotifyChanged(string property)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(property));
            }
        }
        #endregion 

    }
}
