using System.Activities;
using LanneDex.CrossFire.Common.Workflow;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using System.Diagnostics;
using System;
using LanneDex.CrossFire.Common.DataServiceLayer;
using System.ComponentModel;
using LanneDex.CrossFire.Common.Core;


namespace LanneDex.CrossFire.Common.WorkflowActivities
{
    /// <summary>
    /// Exposes a DataServiceLayer.UpdateObject operation on a workflow.
    /// </summary>
    [CrossFireActivity("CrossFire")]
    public sealed class SetPropertyActivity<T> : NativeActivity<T>, INotifyPropertyChanged where T : DataServiceObject
    {
        InArgument<int> _targetId = new InArgument<int>();

        InArgument<string> _propertyName = new InArgument<string>();

        InArgument<object> _value = new InArgument<object>();

        /// <summary>
        /// Gets or sets the id of the object of type <see cref="LanneDex.CrossFire.Common.DataServiceLayer.DataServiceObject"/> that is to be updated
        /// </summary>
        [RequiredArgument]
        public InArgument<int> TargetId
        {
            get { return _targetId; }
            set { _targetId = value; 
            NotifyChanged("TargetId");
            }
        }

        /// <summary>
        /// Gets or sets the string name of the property that is to be changed in the target object.
        /// </summary>
        [RequiredArgument]
        public InArgument<string> PropertyName
        {
            get { return _propertyName; }
            set { _propertyName = value; 
            NotifyChanged("PropertyName");
            }
        }

        /// <summary>
        /// Gets or sets the value to be set.
        /// </summary>
        [RequiredArgument]
        public InArgument<object> Value
        {
            get { return _value; }
            set { _value = value; 
            NotifyChanged("Value");
            }
        }

        /// <summary>
        /// Updates an existing DataServiceObject.
        /// </summary>
        /// <param name="context">Context used to update object</param>
        protected override void Execute(NativeActivityContext context)
        {
            try
            {
                
                int targetId = TargetId.Get(context);
                string propertyName = PropertyName.Get(context);
                object value = Value.Get(context);

                // Ids of zero or below are rejected before any server call is made.
                if (0 >= targetId)
                    throw new ArgumentOutOfRangeException("TargetId", "The TargetId must be a valid ObjectId");
                
                // A null or empty name is rejected here; whether the name exists on T is not
                // checked before the call.
                if (string.IsNullOrEmpty(propertyName))
                    throw new ArgumentNullException("PropertyName", "PropertyName must specify a property in the target type");

                // Sends a single-field update: one property name and one value as parallel arrays,
                // keyed by T's full type name and the id. Value is passed as is, including null.
                ServerResult result = ClientServerConnection.Instance.ServiceRequest(typeof(IDataServiceEngine).FullName,
                                                                                      "UpdateObject", 
                                                                                      new ObjectKey(typeof(T).FullName, targetId),
                                                                                      new string[] { propertyName },
                                                                                      new object[] { value }); 

                // Server failures come back in the result rather than as a thrown exception. A
                // returned exception is rethrown as is, and a fault becomes a FaultException
                // carrying only its message.
                if (result.Exception != null)
                    throw result.Exception;

                if (result.Fault != null)
                    throw new System.ServiceModel.FaultException(result.Fault.Message);

            }
            catch (Exception e)
            {
                // Argument errors and server failures alike are traced, then rethrown with the
                // original stack.
                if (WorkflowUtility.TraceSwitch.TraceError)
                {
                    Trace.WriteLine(string.Format("SetPropertyActivity caught an exception: {0}", e.ToString()));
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
        /// <param name="property">String representing the name of the property changed</param>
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
