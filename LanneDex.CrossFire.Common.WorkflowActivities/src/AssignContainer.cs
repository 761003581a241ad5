using System;
using System.Collections.Generic;
using System.Activities;
using LanneDex.CrossFire.Common.Workflow;
using LanneDex.CrossFire.Common.DataServiceLayer;
using System.Collections.ObjectModel;
using System.Linq;
using System.ComponentModel;
using System.Activities.Presentation;

using System.Diagnostics;

namespace LanneDex.CrossFire.Common.WorkflowActivities
{
    /// <summary>
    /// Simple activity to assign the container of a data service object to a variable of type List<Object> or IList<Object>. The class constructor specifies the constraint of T to be derived from LanneDex.CrossFire.Common.DataServiceLayer.DataServiceObject.  While exposing T as type param, in argument Type is forced to be only of type DataServiceObject at design time so only the menu items representing objects that derived from DataserviceObject are available for assignment
    /// 
    /// Will return a specific list based on property name/order direction. In the event of the <see cref="OrderBy"/> having more than 1 item it will use the multiple order by properties when performing the container query.
    /// </summary>
    [CrossFireActivity("CrossFire DB")]
    [DefaultTypeArgument(typeof(DataServiceObject))]
    public sealed class AssignContainer<T> : CodeActivity<List<T>>, INotifyPropertyChanged where T : DataServiceObject
    {
        /// <summary>
        /// Implementation of the DSO property
        /// </summary>
        InArgument<DataServiceObject> _DSO = new InArgument<DataServiceObject>();

        /// <summary>
        /// Implementation of the OrderBy Property
        /// </summary>
        ObservableCollection<OrderByDefinition> _orderByDefinition = new ObservableCollection<OrderByDefinition>();

        /// <summary>
        /// The DataServiceObject used to retrieve the Container property to use it to asign into a List containig objects of type T
        /// </summary>
        [RequiredArgument]
        public InArgument<DataServiceObject> DSO
        {
            // Not a constant default: the RequiredArgument attribute makes workflow validation
            // reject an unbound DSO.
            get
            {
                return _DSO;
            }
            set
            {
                _DSO = value;
                // Notifies bound listeners that the argument object itself was replaced.
                NotifyChanged("DSO");
            }
        }

        /// <summary>
        /// Gets the collection of <see cref="OrderByDefinition"/>
        /// These are used to order the results of the container query
        /// </summary>
        public ObservableCollection<OrderByDefinition> OrderBy
        {
            get
            {
                // No setter, so callers edit this collection in place rather than replace it, and
                // it is never null.
                return _orderByDefinition;
            }
        }

        /// <summary>
        /// Gets the results of the container query based on the specified DataServiceObject Id
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        protected override List<T> Execute(CodeActivityContext context)
        {
            try
            {
                // Stays null when DSO evaluates to null, so the activity then returns null rather
                // than an empty list.
                List<T> results = null;

                //Get the DataServiceObject
                DataServiceObject dso = DSO.Get(context);

                if (dso != null)
                {
                    // Keeps only container entries of type T; entries of other types are dropped
                    // before any ordering. OfType is deferred, so the container is read when a
                    // list is built below.
                    IEnumerable<T> container = dso.Container.OfType<T>();
                    
                    // Becomes true once a primary sort key has been applied. Every later key then
                    // refines that order with ThenBy or ThenByDescending instead of starting a new
                    // sort.
                    bool first = false;
                   
                    IOrderedQueryable<T> orderedContainer = null;

                    foreach (OrderByDefinition orderBy in OrderBy)
                    {
                        // Definitions with a null or empty property name are skipped and never
                        // become the primary key.
                        if (!String.IsNullOrEmpty(orderBy.PropertyName))
                        {
                            if (first)
                            {
                                if (orderBy.Ascending)
                                {
                                    orderedContainer = orderedContainer.ThenBy(orderBy.PropertyName);
                                }
                                else
                                {
                                    orderedContainer = orderedContainer.ThenByDescending(orderBy.PropertyName);
                                }
                            }
                            else
                            {
                                if (orderBy.Ascending)
                                {
                                    orderedContainer = container.AsQueryable().OrderBy(orderBy.PropertyName);
                                }
                                else
                                {
                                    orderedContainer = container.AsQueryable().OrderByDescending(orderBy.PropertyName);
                                }
                            }
                            first = true;
                        }
                    }

                    if (orderedContainer != null)
                    {
                        results = orderedContainer.ToList();
                    }
                    else
                    {
                        results = container.ToList();
                    }
                }

                return results;

            }
            catch (Exception e)
            {
                // The error is traced only when the shared switch allows errors, then rethrown
                // with its original stack so the workflow still faults.
                if (WorkflowUtility.TraceSwitch.TraceError)
                {
                    Trace.WriteLine(string.Format("AssignContainer activity caught exception: {0}", e.ToString()));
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
        /// <param name="property"></param>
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
