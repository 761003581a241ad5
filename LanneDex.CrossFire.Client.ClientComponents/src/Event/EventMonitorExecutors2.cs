using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.ClientResources;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.CrossFire.Client.ClientComponents.Event
{
    /// <summary>
    /// This Executor shows the Active Causes List
    /// </summary>
    public class EventActiveCauseListExecutor : CauseListExecutor
    {
        /// <summary>
        /// The dependent property names tell the list which property changes should refresh it.
        /// </summary>
        public EventActiveCauseListExecutor()
            : base(ResourceMgr.GetStringFromResourceId("ActiveCauses"),
                  null,  // no icon
                  true, // show on context menu
                  "ActiveStatus", // which property to query for Active/Inactive
                  new ManualActionExecutor[] { new ActivateEvent(), new DeactivateEvent(), new LatchEvent(), new UnlatchEvent(), new ToggleEvent(), new PulseEvent() }, // include verbs to activate/deactivate a cause
                  new string[] { "ActiveStatus", "ArmedStatus", "Acknowledged" } ) // pass a list of dependent property names
        {
}
        
        public override bool ShowOnContextMenu
        {
            get
            {
				// The base decision is only narrowed here, never widened.
				bool shouldShow = base.ShowOnContextMenu; 
                if (this.ClientComponent.DataObjectKeys != null)
                {
                    if (shouldShow)
                    {
                        // Only allow this menu item when the DataKeys does not contain an unallocated group
                        foreach(ObjectKey objKey in this.ClientComponent.DataObjectKeys)
                        {
                            if(objKey.ClassType == typeof(Common.Objects.Group))
                            {
                                // A group key whose first identifier value is 1668 hides the menu
                                // item; the cast assumes that value is a boxed int.
                                if ((int)objKey.Values[0] == 1668)
                                {
                                    shouldShow = false;
                                    break;
                                }
                            }
                        }                        
                    }
                }
                return shouldShow;
            }
        }
    }

    /// <summary>
    /// Holds two parallel cause lists, active and armed; every array below uses index 0 for active
    /// and index 1 for armed.
    /// </summary>
    public class EventCauseListAttributes
    {
        private ObjectKey _objectKey;
        private string[] _causeNames;
        private string[] _propertyNames;
        private ManualActionExecutor[][] _manualActionExecutors;
        private string[][] _statePropertyNames;
        private IXFEvent _event;
        private ObjectKey[] _objectKeys;

        /// <summary>
        /// Creates a new EventCauseListAttributes from an objectkey
        /// </summary>
        /// <param name="objKey">The objectkey associated with the event</param>
        public EventCauseListAttributes(ObjectKey objKey)
        {
            EventObjectKey = objKey;
            InitializeCauseListAttributes();
        }

        /// <summary>
        /// Gets/Sets the objectkey
        /// </summary>
        public ObjectKey EventObjectKey
        {
            set { _objectKey = value; }
            get { return _objectKey; }
        }

        /// <summary>
        /// The names of the causes for an Event
        /// </summary>
        public string[] EventCauseNames
        {
            get { return _causeNames; }
        }

        /// <summary>
        /// The names of the  properties
        /// </summary>
        public string[] EventPropertyNames
         {
            get { return _propertyNames; }
        }
        
        /// <summary>
        /// Gets the event
        /// </summary>
        public IXFEvent EventObject
        {
            get { return _event; }
        }

        /// <summary>
        /// Gets the the manual execution of causes
        /// </summary>
        public ManualActionExecutor[][] EventManualActionExecutors
        {
            get { return _manualActionExecutors; }
        }

        /// <summary>
        /// Gets the property names
        /// </summary>
        public string[][] EventStatePropertyNames
        {
            get { return _statePropertyNames; }
        }

        /// <summary>
        /// Gets the objectkeys
        /// </summary>
        public ObjectKey[] EventCauseListObjectKeys
        {
            get { return _objectKeys;}
        }
     
        /// <summary>
        /// All arrays must stay the same length and in the same order, because the cause lists are
        /// read by index across them.
        /// </summary>
        private void InitializeCauseListAttributes()
        {
            #region Causes
            _manualActionExecutors = new[] { 
                        new ManualActionExecutor[] { new ActivateEvent(), new DeactivateEvent(), new LatchEvent(), new UnlatchEvent(), new ToggleEvent(), new PulseEvent() },
                        new ManualActionExecutor[] { new ArmEvent(), new DisArmEvent() },
                    };
            _statePropertyNames = new[] { 
                        new [] { "ActiveStatus", "ArmedStatus", "Acknowledged" },
                        new [] { "ArmedStatus", "ActiveStatus" }
                    };
            #endregion

            // When the key cannot be resolved, _event is null and the line that fills _objectKeys
            // throws NullReferenceException.
            _event = DataUtilities.Downcast<IXFEvent>(Common.ClientInterfaceLayer.ClientServerConnection.Instance.FindObject(EventObjectKey));
            _propertyNames = new string[] { "ActiveStatus", "ArmedStatus" };
            _causeNames = new string[] { ResourceMgr.GetStringFromResourceId("ActiveCauses"), ResourceMgr.GetStringFromResourceId("ArmedCauses") };
            // Both cause lists point at the same event key; only the property they query differs.
            _objectKeys = new ObjectKey[] { _event.ObjectKey, _event.ObjectKey };
        }
    }
}
