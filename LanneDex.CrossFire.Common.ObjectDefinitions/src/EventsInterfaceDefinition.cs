using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Interfaces;


namespace LanneDex.CrossFire.Common.ObjectDefinitions
{

    /// <summary>
    /// EventContext
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "LanneDex.CrossFire.Common.ObjectDefinitions")]
    public class EventContext : EventArgs, IEventContext
    {
        /// <summary>
        /// Serialized under an explicit name so the wire contract stays stable if the field is
        /// renamed.
        /// </summary>
        [DataMember(Name = "WorkstationObjectKey")]
        ObjectKey _workstationObjectKey;

        public EventContext()
        {
        }

        public ObjectKey WorkstationObjectKey
        {
            set { _workstationObjectKey = value; }
            get { return _workstationObjectKey; }
        }

    }

    /// <summary>
    /// Provides the data of a status change event.
    /// </summary>
    [DataContract(Namespace = "LanneDex.CrossFire.Common.ObjectDefinitions")]
    public class StatusChangedEventArgs : EventArgs
    {
        #region Fields

        [DataMember]
        private string _objectName;

        [DataMember]
        private string _property;

        [DataMember]
        private string _oldValue;

        // new value of _property is _oldValue of _oldProperty,
        // _oldPropertyValue is old value of _oldProperty.
        // for example:
        //            old       new
        // property1: not active -> active
        // state:      activated -> enrolled
        // Here: _oldProperty = property1, _oldPropertyValue = not active,
        // _oldValue = state, _newValue = enrolled
        [DataMember]
        private string _oldProperty;

        [DataMember]
        private string _oldPropertyValue;

        [DataMember]
        private string _newValue;

        [DataMember]
        private string _instructions;

        [DataMember]
        private int _state;

        [DataMember]
        private int _priority;

        [DataMember]
        private bool _objectCreated;

        [DataMember]
        private bool _redoAction;

        [DataMember]
        private int _objectChangedSessionId;

        [DataMember]
        private StatusChangeFlags _statusChangeFlags;

        /// <summary>
        /// Only the default constructor creates these lists. Data contract deserialization skips
        /// constructors, so the lists exist there only if they were present in the payload.
        /// </summary>
        [DataMember]
        private System.Collections.ArrayList _messages;

        [DataMember]
        private System.Collections.ArrayList _clientActions;

        /// <summary>
        /// Initializers run only on normal construction; deserialization does not run them.
        /// </summary>
        [DataMember]
        private Hashtable _panelActions = new Hashtable();

        [DataMember]
        private Hashtable _managedPanelActions = new Hashtable();

        [DataMember]
        private Hashtable _removedPanelActions = new Hashtable();

        [DataMember]
        private System.Collections.DictionaryEntry _manualActionPair;

        [DataMember]
        private Hashtable _createdPanelActions = new Hashtable();

        /// <summary>
        /// These fields carry no DataMember, so after a data contract round trip they are null or
        /// false on the receiving side.
        /// </summary>
        private ObjectKey _rescheduledItem;
        private ObjectKey _source;
        private bool _actualObject;
        private IXFEvent _eventobj;

        [DataMember]
        private bool _isTopCause;

        private ObjectKey _triggerAction;

        [DataMember]
        private bool _isNewCause = false;

        [DataMember]
        private DateTime _occurTime;

        /// <summary>
        /// Not serialized; after deserialization this list is null, so ChangedProperties and
        /// AddChangedProperty throw on such an instance.
        /// </summary>
        private List<StatusChangedProperty> _changedProperties;

        [DataMember]
        private bool _forceDelete = false;
        #endregion

        #region Ctor

        public StatusChangedEventArgs()
        {
            _messages = new System.Collections.ArrayList();
            _clientActions = new System.Collections.ArrayList();
            _changedProperties = new List<StatusChangedProperty>();
        }

        /// <summary>
        /// Copy constructor. 
        /// </summary>
        /// <param name="stChg"></param>
        public StatusChangedEventArgs(StatusChangedEventArgs stChg)
        {
            // The copy constructor copies most fields, but OccurTime, IsNewCause, the manual
            // action pair and ManagedStatusChangeFlags keep their defaults in the copy.
            _actualObject = stChg._actualObject;
            _instructions = stChg._instructions;
            _isTopCause = stChg._isTopCause;
            _forceDelete = stChg._forceDelete;
            _objectName = stChg._objectName;
            _property = stChg._property;
            _newValue = stChg._newValue;
            _oldValue = stChg._oldValue;
            _oldProperty = stChg._oldProperty;
            _oldPropertyValue = stChg._oldPropertyValue;
            _state = stChg._state;
            _statusChangeFlags = stChg._statusChangeFlags;
            _objectChangedSessionId = stChg._objectChangedSessionId;
            _objectCreated = stChg._objectCreated;
            _priority = stChg._priority;
            _redoAction = stChg._redoAction;
            // Object keys are copied into new instances, so changing a key on the copy does not
            // affect the source.
            if (stChg._rescheduledItem != null)
            {
                _rescheduledItem = new ObjectKey(stChg._rescheduledItem);
            }
            if (stChg._source != null)
            {
                _source = new ObjectKey(stChg._source);
            }

            // Collections are copied shallowly: the containers are new, but the items, actions and
            // messages are the same objects as in the source.
            _changedProperties = new List<StatusChangedProperty>(stChg._changedProperties);
            _messages = new System.Collections.ArrayList(stChg._messages);
            // This list is replaced further down by a copy of the source list; only that later
            // assignment matters.
            _clientActions = new System.Collections.ArrayList();
            if (stChg._triggerAction != null)
            {
                _triggerAction = new ObjectKey(stChg._triggerAction);
            }
            _panelActions = new Hashtable(stChg._panelActions);
            _managedPanelActions = new Hashtable(stChg._managedPanelActions);
            _removedPanelActions = new Hashtable(stChg._removedPanelActions);
            _clientActions = new System.Collections.ArrayList(stChg._clientActions);
            _createdPanelActions = new Hashtable(stChg._createdPanelActions);
            // The event object is shared by reference and is not cloned.
            _eventobj = stChg._eventobj;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Client actions.
        /// </summary>
        public Array GetClientActions()
        {
            // Returns a snapshot; adding to it does not change the stored actions.
            return _clientActions.ToArray();
        }

        public Hashtable GetPanelActions()
        {
            // These getters return the live table, so callers modify this instance through it.
            return _panelActions;
        }

        public Hashtable GetManagedPanelActions()
        {
            return _managedPanelActions;
        }

        /// <summary>
        /// Null actions are skipped silently.
        /// </summary>
        public void AddClientAction(IActionExecutor action)
        {
            if (action != null)
                _clientActions.Add(action);
        }

        /// <summary>
        /// Keys are boxed ints; adding an id that already exists replaces the earlier action rather
        /// than throwing.
        /// </summary>
        public void AddPanelAction(int id, object action)
        {
            _panelActions[id] = action;
        }

        public void AddManagedPanelActions(int id, object action)
        {
            _managedPanelActions[id] = action;
        }

        public void AddRemovedPanelAction(int id, object action)
        {
            _removedPanelActions[id] = action;
        }

        public Hashtable GetRemovedPanelActions()
        {
            return _removedPanelActions;
        }

        public void AddCreatedPanelAction(int id, object action)
        {
            _createdPanelActions[id] = action;
        }

        public Hashtable GetCreatedPanelActions()
        {
            return _createdPanelActions;
        }

        /// <summary>
        /// Adds a message to the list of messages.
        /// </summary>
        public void AddMessage(string message)
        {
            _messages.Add(message);
        }

        /// <summary>
        /// List of all messages.
        /// </summary>
        public System.Collections.ArrayList GetMessages()
        {
            // Returns the live list, not a copy.
            return _messages;
        }

        /// <summary>
        /// Provides a read/write property that contains StatusChangeFlag. This property is only for managed
        /// </summary>
        public StatusChangeFlags ManagedStatusChangeFlags
        {
            get;
            set;
        }
            
        /// <summary>
        /// Provides a read/write property that contains StatusChangeFlag.
        /// </summary>
        public StatusChangeFlags StatusChangeFlags
        {
            set { _statusChangeFlags = value; }
            get { return _statusChangeFlags; }
        }

        /// <summary>
        /// Provides a public read/write property that contains the value of the state for easy for manipulating array. 
        /// This value is used when array buildings are filled with new status changed data
        /// to which panel should be refreshed.
        /// </summary>
        public int State
        {
            set { _state = value; }
            get { return _state; }
        }

        /// <summary>
        /// Provides a public read/write property that contains the value of the priority for easy for manipulating array
        /// that is used when array buildings are filled with new status changed data in application client.
        /// </summary>
        public int Priority
        {
            set { _priority = value; }
            get { return _priority; }
        }

        /// <summary>
        /// Provides a public read/write property. In the management client it indicates whether the access control object
        /// linked to a panel was just create by user. This flag is also used to determine whether an event script containg
        /// will be executed at door set or cleared.
        /// </summary>
        public bool ObjectCreated
        {
            set { _objectCreated = value; }
            get { return _objectCreated; }
        }

        /// <summary>
        /// Provides a public read/write property. In the management client; set to true if operator
        /// can redo the operation that has changed activation status (with activate or deactivate menus).
        /// </summary>
        public bool RedoAction
        {
            set { _redoAction = value; }
            get { return _redoAction; }
        }

        /// <summary>
        /// Gets or sets a value that indicates the time at which the event occurred.
        /// </summary>
        public DateTime OccurTime
        {
            get { return _occurTime; }
            set { _occurTime = value; }
        }

        /// <summary>
        /// Provides a public read/write property that contains the name of the Data Service Object.
        /// </summary>
        public string ObjectName
        {
            set { _objectName = value; }
            get { return _objectName; }
        }

        /// <summary>
        /// Provides a public read/write property that contains the name of the old changing property.
        /// </summary>
        public string OldProperty
        {
            set { _oldProperty = value; }
            get { return _oldProperty; }
        }

        /// <summary>
        /// Provides a public read/write property that contains the value of the old changing property.
        /// </summary>
        public string OldPropertyValue
        {
            set { _oldPropertyValue = value; }
            get { return _oldPropertyValue; }
        }

        /// <summary>
        /// Provides a public read/write property that contains the name of the Data Service Object's property.
        /// </summary>
        public string Property
        {
            set { _property = value; }
            get { return _property; }
        }

        /// <summary>
        /// Provides a public read/write property that contains the value of the new property value.
        /// </summary>
        public string NewValue
        {
            set { _newValue = value; }
            get { return _newValue; }
        }

        /// <summary>
        /// Provides a public read/write property that contains the value of the old property value.
        /// </summary>
        public string OldValue
        {
            set { _oldValue = value; }
            get { return _oldValue; }
        }

        /// <summary>
        /// Provides a public read/write property that contains the message embedded from an Event script.
        /// </summary>
        public string Instructions
        {
            set { _instructions = value; }
            get { return _instructions; }
        }

        /// <summary>
        /// In the management client the property contain a session id of a transaction that
        /// caused the changes in the object.
        /// </summary>
        public int ObjectChangedSessionId
        {
            set { _objectChangedSessionId = value; }
            get { return _objectChangedSessionId; }
        }

        /// <summary>
        /// Gets or sets a value containing the data service object that originated the event.
        /// </summary>
        public ObjectKey Source
        {
            set { _source = value; }
            get { return _source; }
        }

        /// <summary>
        /// We can not determine if it is actual object
        /// </summary>
        public bool IsActualObject
        {
            set { _actualObject = value; }
            get { return _actualObject; }
        }

        /// <summary>
        /// Gets or sets a value containing the X-subscriber's event.
        /// </summary>
        public IXFEvent ObjectEvent
        {
            set { _eventobj = value; }
            get { return _eventobj; }
        }

        public ObjectKey RescheduledItem
        {
            get { return _rescheduledItem; }
            set { _rescheduledItem = value; }
        }

        public System.Collections.DictionaryEntry ManualActionActionItem
        {
            get { return _manualActionPair; }
        }

        /// <summary>
        /// Holds a single pair, so each call replaces the previous one.
        /// </summary>
        public void AddManualActionInfo(int id, object action)
        {
            _manualActionPair = new System.Collections.DictionaryEntry(id, action);
        }

        /// <summary>
        /// Gets or sets a value containing true if the state change Event is the top cause; false otherwise.
        /// </summary>
        public bool IsTopCause
        {
            set { _isTopCause = value; }
            get { return _isTopCause; }
        }

        /// <summary>
        /// Gets or sets a value containing true if the state which cause the event is a new cause, not cause update; false otherwise
        /// </summary>
        public bool IsNewCause
        {
            set { _isNewCause = value; }
            get { return _isNewCause; }
        }

        public bool ForceDelete
        {
            get { return _forceDelete; }

            set { _forceDelete = value; }
        }

        public ObjectKey TriggerAction
        {
            get
            {
                return _triggerAction;
            }
            set
            {
                _triggerAction = value;
            }
        }

        public StatusChangedProperty[] ChangedProperties
        {
            get
            {
                // Returns a copy, so changes to the array do not reach this instance.
                return _changedProperties.ToArray();
            }
        }
        #endregion

        #region Methods

        public void AddChangedProperty(StatusChangedProperty prop)
        {
            _changedProperties.Add(prop);
        }

        #region StatusChangedEventArgs Clone()
        /// <summary>
        /// Clone
        /// </summary>
        public StatusChangedEventArgs Clone()
        {
            return new StatusChangedEventArgs(this);
        }

        #endregion


        #endregion
    }

    /// <summary>
    /// A remote version of status changed event that does not contain interface pointers
    /// to avoid it from passing over network
    /// </summary>
    [DataContract(Namespace = "LanneDex.CrossFire.Common.ObjectDefinitions")]
    public class RemoteStatusChangedEventArgs : EventArgs
    {
        [DataMember]
        private string _objectName;

        [DataMember]
        private string _property;

        [DataMember]
        private string _oldValue;

        [DataMember]
        private string _newValue;

        [DataMember]
        private string _instructions;

        [DataMember]
        private int _state;

        [DataMember]
        private int _priority;

        [DataMember]
        private StatusChangeFlags _statusChangeFlags;

        [DataMember]
        private System.Collections.ArrayList _messages;

        [DataMember]
        private System.Collections.ArrayList _clientActions;

        [DataMember]
        private bool _actualObject;

        /// <summary>
        /// Client actions.
        /// </summary>
        public Array GetClientActions()
        {
            return _clientActions.ToArray();
        }

        /// <summary>
        /// List of all messages.
        /// </summary>
        public System.Collections.ArrayList GetMessages()
        {
            return _messages;
        }

        /// <summary>
        /// Provides a read-only property that contains StatusChangeFlag.
        /// </summary>
        public StatusChangeFlags StatusChangeFlags
        {
            get { return _statusChangeFlags; }
        }

        /// <summary>
        /// Provides a public read-only property that contains the value of the state for easy for manipulating array. 
        /// This value is used when array buildings are filled with new status changed data
        /// to which panel should be refreshed.
        /// </summary>
        public int State
        {
            get { return _state; }
        }

        /// <summary>
        /// Provides a public read-only property that contains the value of the priority for easy for manipulating array
        /// that is used when array buildings are filled with new status changed data in application client.
        /// </summary>
        public int Priority
        {
            get { return _priority; }
        }

        /// <summary>
        /// Provides a public read-only property that contains the name of the Data Service Object.
        /// </summary>
        public string ObjectName
        {
            get { return _objectName; }
        }

        /// <summary>
        /// Provides a public read-only property that contains the name of the Data Service Object's property.
        /// </summary>
        public string Property
        {
            get { return _property; }
        }

        /// <summary>
        /// Provides a public read-only property that contains the value of the new property value.
        /// </summary>
        public string NewValue
        {
            get { return _newValue; }
        }

        /// <summary>
        /// Provides a public read-only property that contains the value of the old property value.
        /// </summary>
        public string OldValue
        {
            get { return _oldValue; }
        }

        /// <summary>
        /// Provides a public read-only property that contains the message embedded from an Event script.
        /// </summary>
        public string Instructions
        {
            get { return _instructions; }
        }

        /// <summary>
        /// We can not determine if it is actual object
        /// </summary>
        public bool IsActualObject
        {
            get { return _actualObject; }
        }

        public RemoteStatusChangedEventArgs(StatusChangedEventArgs args)
        {
            // Message and client action items are shared with the source, not cloned, and they
            // must be serializable for this type to cross the wire.
            _messages = new System.Collections.ArrayList(args.GetMessages());
            _clientActions = new System.Collections.ArrayList(args.GetClientActions());
            _objectName = args.ObjectName;
            _property = args.Property;
            _oldValue = args.OldValue;
            _newValue = args.NewValue;
            _instructions = args.Instructions;
            _state = args.State;
            _priority = args.Priority;
            _statusChangeFlags = args.StatusChangeFlags;
            _actualObject = args.IsActualObject;
        }
    }

    /// <summary>
    /// One property change within a status change; it is collected through
    /// StatusChangedEventArgs.AddChangedProperty.
    /// </summary>
    [DataContract(Namespace = "LanneDex.CrossFire.Common.ObjectDefinitions")]
    public class StatusChangedProperty
    {
        [DataMember]
        private string _property;

        [DataMember]
        private string _oldValue;

        [DataMember]
        private string _newValue;

        [DataMember]
        private StatusChangeFlags _statusChangeFlags;

        public StatusChangeFlags StatusChangeFlags
        {
            set { _statusChangeFlags = value; }
            get { return _statusChangeFlags; }
        }
        /// <summary>
        /// Provides a public read/write property that contains the name of the Data Service Object's property.
        /// </summary>
        public string Property
        {
            set { _property = value; }
            get { return _property; }
        }

        /// <summary>
        /// Provides a public read/write property that contains the value of the new property value.
        /// </summary>
        public string NewValue
        {
            set { _newValue = value; }
            get { return _newValue; }
        }

        /// <summary>
        /// Provides a public read/write property that contains the value of the old property value.
        /// </summary>
        public string OldValue
        {
            set { _oldValue = value; }
            get { return _oldValue; }
        }
    }
}
