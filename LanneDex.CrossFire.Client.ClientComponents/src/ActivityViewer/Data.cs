using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.EventServer;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using LanneDex.CrossFire.Client.ClientComponents.Properties;


namespace LanneDex.CrossFire.Client.ClientComponents.ActivityViewer
{
    /// <summary>
    /// ObjectInfo class represents the online/offline state of an object.
    /// </summary>
    /// <remarks>
    /// It holds latest state information about the object.
    /// </remarks>
    internal class ObjectInfo : SimplePropertyBag
    {
        /// <summary>
        /// Whether a human/embedded device object i.e. likes the state image.
        /// </summary>
        /// <param name="monitorState">It would be either normal/alarm for a Human object, whilst it is Online/Offline/OnAuxPower etc
        /// for an embedded device object.</param>
        internal void SetMonitorState(object monitorState)
        {
            if (monitorState != null)
            {
                // Only non-negative int or enum values are stored; a negative int or enum is
                // ignored, while any CommonImageState, including a negative one, is stored. The
                // (int) cast throws for an enum whose underlying type is not int.
                if ((((monitorState is int || monitorState.GetType().IsEnum) && ((int)monitorState) >= 0))
                    || (monitorState is CommonImageState))
                {
                    ObjectKey.Value.Tag[_objectTypeInfo.MonitorStateProperty] = (int)monitorState;
                }
            }
        }

        internal void SetOffline()
        {
            StateCode.Value = "";
            // Going through SetMonitorState with a CommonImageState of -1 stores -1 in the tag,
            // which the int branch would have rejected as negative.
            SetMonitorState(CommonImageState.Offline);
            ObjectState.Value = -1;
        }

        private ObjectInfo(ClientComponentCache clientComponents)
        {
            ObjectKey.Value = null;
            ApplicationServer.Value = null;
            RoutingPartitionID.Value = -1;
            Enabled.Value = true;
            Priority.Value = -1;
            StateCode.Value = "";
            ObjectState.Value = -1;

            _clientComponents = clientComponents;
        }

        internal ObjectInfo(CoreDSO dataObj, ClientComponentCache clientComponents)
            : this(clientComponents)
        {
            ObjectKey.Value = new ObjectKey(dataObj.ObjectIdentifier);

            _objectTypeInfo = ObjectTypeInfo.GetTypeInfo(dataObj.TypeFullName);
            _valueBuffer = _objectTypeInfo.CreateValueBuffer();
            CopyFromObject(dataObj);        
        }

        public IPropertyValue<ObjectKey> ObjectKey { get { return GetValue<ObjectKey>("ObjectKey"); } }
        public IPropertyValue<string> ApplicationServer { get { return GetValue<string>("ApplicationServer"); } }
        public IPropertyValue<int> RoutingPartitionID { get { return GetValue<int>("RoutingPartitionID"); } }
        public IPropertyValue<bool> Enabled { get { return GetValue<bool>("Enabled"); } }
        public IPropertyValue<int> Priority { get { return GetValue<int>("Priority"); } }
        /// <summary>
        /// Associated with embedded devices (such as reader, input and output).
        /// </summary>
        /// <value>
        /// This should be of type <see cref="EmbeddedDeviceStateCode"/>, however, to avoid object model
        /// dependency, it is defined as <see cref="string"/>.
        /// </value>
        public IPropertyValue<string> StateCode { get { return GetValue<string>("StateCode"); } }
        /// <summary>
        /// Associated with monitor state.
        /// </summary>
        /// <value>
        /// This will be the value defined in <see cref="ObjectTypeInfo.MonitorStateProperty"/>
        /// </value>
        public IPropertyValue<int> ObjectState { get { return GetValue<int>("ObjectState"); } }

        /// <summary>
        /// Gets the count of incomplete messages for this object.
        /// </summary>
        public int MessageCount { get; private set; }

        /// <summary>
        /// Gets the total count of messages for this object.
        /// </summary>
        public UInt64 TotalMessageCount { get; private set; }

        /// <summary>
        /// Gets an image that appropriately represents the actual state of the object.
        /// </summary>
        public Image StateImage
        {
            get
            {
                // Enabled objects prefer the state-code image and fall back to the monitor image;
                // disabled objects use only the monitor image, with the generic disabled image as
                // the last resort.
                Image image = Enabled.Value ? GetStateImage() : GetMonitorImage();
                if (image == null)
                    image = GetMonitorImage();
                if (image == null && !Enabled.Value)
                    image = Resources.disabledGeneric256;

                return image;
            }
        }

        public override void CopyFromObject(CoreDSO dataObj)
        {
            object monitorState = null;

            // Determine monitor state if object is a valid monitor object
            if (_objectTypeInfo.IsValid) monitorState = _objectTypeInfo.GetMonitorState(dataObj, _valueBuffer);

            // Set the monitor state and object state
            SetMonitorState(monitorState);

            // State code would be nulled-out for a monitor object, whilst it is an empty string for
            // an embedded device object.
            if (monitorState != null && !string.IsNullOrEmpty(monitorState.ToString())) StateCode.Value = string.Empty;

            // Some system objects (CommercialPackage, Floorplan, HardwareModule, etc), do not have
            // the Enabled property.
            if (!dataObj.ContainsKey("Enabled")) Enabled.Value = true;
            ApplicationServer.Value = dataObj.ApplicationServer;

            base.CopyFromObject(dataObj);
        }

        public override void CopyFromObject(IDataServiceObject dataObj)
        {
            // Some system objects (CommercialPackage, Floorplan, HardwareModule, etc), do not have
            // the Enabled property.
            if (!dataObj.Property.Contains("Enabled")) Enabled.Value = true;

            base.CopyFromObject(dataObj);
        }

        public override void CopyFromNotification(ObjectChangedEventArgs args)
        {
            object monitorState = _objectTypeInfo.GetMonitorState(args, _valueBuffer);
            SetMonitorState(monitorState);

            // State code would be nulled-out for a monitor object, whilst it is an empty string for
            // an embedded device object.
            if (monitorState != null && !string.IsNullOrEmpty(monitorState.ToString())) StateCode.Value = string.Empty;

            base.CopyFromNotification(args);
        }

        protected override void UpdateState()
        {
            string propName = _objectTypeInfo.MonitorStateProperty;

            // Object state is set to the value defined in property MonitorStateProperty
            int objectState = -1;
            if (ObjectKey.Value.ContainsProperty<int>(propName))
                objectState = ObjectKey.Value.GetTagProperty<int>(propName);

            // Update Enabled property, if object disabled, set to disabled state
            if (!Enabled.Value && objectState >= 0) ObjectState.Value = -2; // to match CommonImageState.Disabled
            else ObjectState.Value = objectState;
        }

        internal void ClearImageCache()
        {
            _monitorImages.Clear();
            _stateImages.Clear();
        }

        /// <summary>
        /// A message attaches to at most one object; a second call with the same message is
        /// ignored, so counts are never incremented twice.
        /// </summary>
        internal void AttachMessageInfo(MessageInfo messageInfo, MessageProxyEventArgs args)
        {
            // MessageInfo.RelatedObject is shared by other messages while
            // ObjectInfo.AttachMessage is shared with status busy images
            if (messageInfo.RelatedObject == null)
            {
                // ++ BufferManagement
                messageInfo.RelatedObject = this;
                MessageCount++;
                // TotalMessageCount only grows, so message numbers are unique per object even
                // after older messages are detached. For example, after five attaches and three
                // detaches, MessageCount is 2 and the next number is 6.
                messageInfo.MessageNumber = ++TotalMessageCount;
                // +- BufferManagement

                if (args != null)
                {
                    // StateCode = for embedded devices, such as Reader, Input, Output, etc
                    StateCode.Value = args.StateCode;

                    // MonitorState = for monitors such as Alarm, ForcedDoor, HeldDoor, Human, etc, all monitor objects must have monitor state
                    SetMonitorState(args.MonitorState);

                    // UpdateState must run after StateCode and the monitor state are set, so that
                    // StateImage below is resolved from the new ObjectState.
                    UpdateState();
                }

                // The image is captured at attach time, so a later state change does not alter how
                // an earlier message is drawn.
                messageInfo.StateImage = StateImage;
            }
        }

        internal void DetachMessageInfo(MessageInfo messageInfo)
        {
            // Only the owning object decrements, so a message attached elsewhere or never attached
            // leaves MessageCount unchanged.
            if (messageInfo.RelatedObject == this)
                MessageCount--;
        }

        private Image GetStateImage()
        {
            Image image = null;

            // A null image is also cached, so a missing component or a missing image is not looked
            // up again for the same state code.
            if (!string.IsNullOrEmpty(StateCode.Value) && !_stateImages.TryGetValue(StateCode.Value, out image))
            {
                IClientComponent clientComponent = _clientComponents.GetClientComponent(ObjectKey.Value.ClassType);
                if (clientComponent != null)
                    // To avoid the side-effect caused by the same component being used by multiple users in multiple
                    // threads, we have to skip the non-related processing in IClientComponent.StateImage(int)
                    // by setting the ObjectKey ourselve and reset it after StateImage() is done.
                    lock (clientComponent)
                    {
                        // DataObjectKeys must hold exactly this key during StateImage, and it is
                        // cleared afterwards so the next caller starts empty.
                        clientComponent.DataObjectKeys.Add(ObjectKey.Value);
                        image = clientComponent.StateImage(StateCode.Value);
                        clientComponent.DataObjectKeys.Clear();
                    }

                lock (_stateImages) // avoid multiple insert with the same string
                    _stateImages[StateCode.Value] = image;
            }

            return image;
        }

        private Image GetMonitorImage()
        {
            Image image;

            // Unlike the state-code cache, nothing is cached when there is no client component, so
            // the lookup is retried next time.
            if (!_monitorImages.TryGetValue(ObjectState.Value, out image))
            {
                IClientComponent clientComponent = _clientComponents.GetClientComponent(ObjectKey.Value.ClassType);
                if (clientComponent != null)
                {
                    // To avoid the side-effect caused by the same component being used by multiple users in multiple
                    // threads, we have to skip the non-related processing in IClientComponent.StateImage(int, bool)
                    // by setting the ObjectKey ourselve and reset it after StateImage() is done.
                    lock (clientComponent)
                    {
                        clientComponent.DataObjectKeys.Add(ObjectKey.Value);
                        image = clientComponent.StateImage(ObjectState.Value, false);
                        clientComponent.DataObjectKeys.Clear();

                        // Falls back to the component's generic display image when it has no image
                        // for this state.
                        if (image == null)
                            image = clientComponent.DisplayImage;
                    }

                    lock (_monitorImages) // avoid multiple insert with the same string
                        _monitorImages[ObjectState.Value] = image;
                }
            }

            return image;
        }

        private Dictionary<string, Image> _stateImages = new Dictionary<string, Image>();
        private Dictionary<int, Image> _monitorImages = new Dictionary<int, Image>();
        private ClientComponentCache _clientComponents;
        private object _valueBuffer;
        private ObjectTypeInfo _objectTypeInfo;
    }

    /// <summary>
    /// MessageInfo class represents a message in the message queue.
    /// </summary>
    internal class MessageInfo
    {
        public int RoutingPartitionID { get; private set; }
        public DateTime DateTime { get; private set; }
        public string MessageText { get; private set; }
        public Guid IncidentGuid { get; private set; }
        public ObjectInfo RelatedObject { get; internal set; }
        public long Timestamp { get; internal set; }
        public Image StateImage { get; set; }
        public UInt64 MessageNumber { get; set; }

        private bool _isOffline;
        public bool IsOffline
        {
            get { return _isOffline; }
            set
            {
                _isOffline = value;
                // Only setting true propagates; setting false does not bring the related object
                // back online.
                if (_isOffline && RelatedObject != null) RelatedObject.SetOffline();
            }
        }

        public MessageInfo(int routingPartitionID, DateTime dateTime, string messageText, Guid incidentGuid, long timestamp)
        {
            RoutingPartitionID = routingPartitionID;
            DateTime = dateTime;
            MessageText = WebUtility.HtmlDecode(messageText);
            IncidentGuid = incidentGuid;
            Timestamp = timestamp;
        }
    }

    /// <summary>
    /// Provides a cache for client components.
    /// </summary>
    internal class ClientComponentCache
    {
        internal IClientComponent GetClientComponent(Type type)
        {
            IClientComponent clientComponent = null;

            // Double-checked lookup. The third check, after GetComponent, keeps a single instance
            // per type name if another entry was added meanwhile.
            if (!_clientComponents.TryGetValue(type.FullName, out clientComponent))
                lock (_clientComponents)
                    if (!_clientComponents.TryGetValue(type.FullName, out clientComponent))
                    {
                        var newClientComponent = ClientComponentsManager.GetComponent(type.FullName);
                        if (!_clientComponents.TryGetValue(type.FullName, out clientComponent))
                            _clientComponents[type.FullName] = clientComponent = newClientComponent;
                    }

            return clientComponent;
        }

        private Dictionary<string, IClientComponent> _clientComponents = new Dictionary<string, IClientComponent>();
    }

    /// <summary>
    /// Provides a data container for the activity viewer.
    /// </summary>
    internal class ActivityViewerData
    {
        private const int DEF_BUFFER_LIMIT = 1000;

        private ClientComponentCache _clientComponents = new ClientComponentCache();
        private LinkedList<MessageInfo> _messages = new LinkedList<MessageInfo>();
        private LinkedListNode<MessageInfo> _currentMessage;
        private int _currentMessageIndex = -1;
        private IDictionary<ObjectIdentifier, ObjectInfo> _objects = new Dictionary<ObjectIdentifier, ObjectInfo>();
        private static bool _insertByTimestamp;

        public int BufferLimit
        {
            get { return DEF_BUFFER_LIMIT; }
        }

        public long LastModifiedTick { get; private set; }

        public int MessageCount
        {
            get { return _messages.Count; }
        }

        public MessageInfo GetMessage(int messageIndex)
        {
            MessageInfo messageInfo = null;

            // A negative _currentMessageIndex means the list has never been filled, and null is
            // returned. The cursor is cached, so sequential reads walk only one node.
            lock (_messages)
                if (_currentMessageIndex >= 0
                    && messageIndex >= 0 && messageIndex < _messages.Count)
                {
                    if (messageIndex == 0)
                    {
                        _currentMessageIndex = 0;
                        _currentMessage = _messages.First;
                    }
                    else
                    {
                        // When the target is within 100 of the tail but more than 100 ahead of the
                        // cursor, jumping to Last is shorter. For example, with 1000 messages, a
                        // cursor at 10 and a target at 950, this walks 49 steps instead of 940.
                        if (_messages.Count - messageIndex < 100
                            && messageIndex - _currentMessageIndex > 100)
                        {
                            _currentMessageIndex = _messages.Count - 1;
                            _currentMessage = _messages.Last;
                        }
                    }

                    while (messageIndex < _currentMessageIndex)
                    {
                        _currentMessage = _currentMessage.Previous;
                        _currentMessageIndex--;
                    }

                    while (messageIndex > _currentMessageIndex)
                    {
                        _currentMessage = _currentMessage.Next;
                        _currentMessageIndex++;
                    }

                    messageInfo = _currentMessage.Value;
                }

            return messageInfo;
        }

        public void ClearMessages()
        {
            // The cursor fields are not reset here, so _currentMessage may still point at a
            // removed node.
            lock (_messages) _messages.Clear();
        }

        public void GetMessages(List<MessageInfo> buffer)
        {
            if (buffer != null)
                lock (_messages)
                {
                    buffer.Clear();
                    buffer.AddRange(_messages);
                }
        }

        public void QueryServerOffline(string applicationServer)
        {
            lock (_messages)
            {
                foreach (var message in _messages)
                    if (string.IsNullOrEmpty(applicationServer)
                        || (message.RelatedObject != null && applicationServer.Equals(message.RelatedObject.ApplicationServer.Value, StringComparison.InvariantCultureIgnoreCase)))
                        message.IsOffline = true;

                LastModifiedTick = DateTime.Now.Ticks;
            }
        }

        public void QueueMessage(CoreDSO dataObj, MessageInfo messageInfo, MessageProxyEventArgs args)
        {
            ObjectInfo objectInfo = null;
            ObjectInfo removeObject = null;
            bool haveObject = true;

            // loads related object without locking messages
            lock (_objects)
                if (!_objects.TryGetValue(dataObj.ObjectIdentifier, out objectInfo))
                    {
                        // The object is created and registered before the message lock is taken,
                        // so a new object is not refreshed twice from the same data.
                        objectInfo = new ObjectInfo(dataObj, _clientComponents);
                        _objects.Add(dataObj.ObjectIdentifier, objectInfo);
                        haveObject = false;
                    }

            lock (_messages)
            {
                lock(objectInfo)
                {
                    // Update objectInfo with latest state from message queue just in case its stale
                    if (haveObject) objectInfo.CopyFromObject(dataObj);

                    // Attach this message to object for the further updating
                    objectInfo.AttachMessageInfo(messageInfo, args);

                    if (_messages.Count == 0)
                    {
                        _messages.AddFirst(messageInfo);
                        _currentMessage = _messages.First;
                        _currentMessageIndex = 0;
                    }
                    else
                    {
                        LinkedListNode<MessageInfo> node = _messages.Last;
                        int index = _messages.Count;
                        // Off by default, so messages append in arrival order. When set, the new
                        // message goes after the last one whose timestamp is not greater, which
                        // keeps equal timestamps in arrival order.
                        if (_insertByTimestamp)
                            while (node != null && node.Value.Timestamp > messageInfo.Timestamp)
                            {
                                node = node.Previous;
                                index--;
                            }

                        if (node == null) 
                            _messages.AddFirst(messageInfo);
                        else 
                            _messages.AddAfter(node, messageInfo);

                        // The insert position counts from the tail; an insert at or before the
                        // cursor shifts the cursor's index by one so it still names the same node.
                        if (index <= _currentMessageIndex)
                            _currentMessageIndex++;

                        // Handle the overflow of message queue
                        if (_messages.Count > BufferLimit)
                        {
                            MessageInfo removeMessage = _messages.First.Value;
                            removeObject = removeMessage.RelatedObject;

                            // first remove the message from the list
                            _messages.RemoveFirst();
                            // The message is detached after removal so the owner's MessageCount
                            // reflects the buffer; the owner is dropped below once that count
                            // reaches 0.
                            removeObject.DetachMessageInfo(removeMessage);
                            // then update _current related indexes
                            if (--_currentMessageIndex < 0)
                            {
                                _currentMessage = _messages.First;
                                _currentMessageIndex = 0;
                            }
                        }
                    }
                }
                // Accept the latest state of related object
                objectInfo.AcceptChanges();
            }

            LastModifiedTick = DateTime.Now.Ticks;

            // Removal is checked again under both locks because another message may have attached
            // to the object between the release of the message lock and this point.
            if (removeObject != null && removeObject.MessageCount == 0)
                lock(_objects)
                    lock(removeObject)
                        if (removeObject.MessageCount == 0) // remove the removed object if just its messages are removed
                            _objects.Remove(removeObject.ObjectKey.Value);
        }

        public void QueueObjectChanged(ObjectKey objectKey, ObjectChangedEventArgs args)
        {
            ObjectInfo objectInfo = null;

            if (args != null)
                lock (_objects)
                if (_objects.TryGetValue(objectKey, out objectInfo))
                    lock (objectInfo)
                    {
                        objectInfo.CopyFromNotification(args);
                        CheckObjectState(objectInfo);
                    }    
        }

        public void QueueObjectChanged(IDataServiceObject dataObj)
        {
            ObjectInfo objectInfo = null;

            lock (_objects)
            if (_objects.TryGetValue(dataObj.ObjectKey, out objectInfo))
                lock (objectInfo)
                {
                    objectInfo.CopyFromObject(dataObj);
                    CheckObjectState(objectInfo);
                }
        }

        public void QueueObjectDeleted(ObjectKey objectKey)
        {
            ObjectInfo objectInfo = null;

            lock (_objects)
            if (_objects.TryGetValue(objectKey, out objectInfo))
                lock (objectInfo)
                {
                    // A deletion is treated as Enabled changing from true to false, which shows
                    // the object as disabled.
                    var args = new ObjectChangedEventArgs(objectInfo.ObjectKey.Value.ClassType, Guid.Empty, "",
                                new[] { new PropertyChangedEventArgs("Enabled", true, false) });

                    objectInfo.CopyFromNotification(args);
                    CheckObjectState(objectInfo);
                }
        }

        public void QueueStateImageChanged(ObjectKey objectKey)
        {
            ObjectInfo objectInfo = null;

            lock (_objects)
            if (_objects.TryGetValue(objectKey, out objectInfo))
                lock (objectInfo)
                {
                    objectInfo.ClearImageCache();
                    LastModifiedTick = DateTime.Now.Ticks;
                }
        }

        private void CheckObjectState(ObjectInfo objectInfo)
        {
            // LastModifiedTick advances only when the notification actually changed data;
            // AcceptChanges then resets the modified flag for the next check.
            if (objectInfo.Data.IsModified) LastModifiedTick = DateTime.Now.Ticks;
            objectInfo.Data.AcceptChanges();
        }

    }
}
