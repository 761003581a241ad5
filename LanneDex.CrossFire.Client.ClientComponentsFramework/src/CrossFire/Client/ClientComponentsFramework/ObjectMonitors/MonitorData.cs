/*
 * Keeps a bounded, ordered buffer of monitor messages and a keyed table of monitored objects, and
 * updates both from message, change and delete notifications. QueueMessage finds or creates the
 * object for an incoming message, attaches the message to it and appends it through InsertMessage,
 * which evicts the oldest message once BufferLimit is passed. GetMessage walks the linked list
 * from a remembered cursor, so reading in sequence costs one step per call. Readers poll
 * LastModifiedTick and copy out changes with the timestamp queries, and ClearObjectList prunes
 * objects. _objects and _messages each have their own lock, and per-object locks are taken inside
 * them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LanneDex.CrossFire.Common.EventServer;
using System.Drawing;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Core;

namespace LanneDex.CrossFire.Client.ClientComponentsFramework.ObjectMonitors
{
	public class MessageInfo
	{
		public int RoutingPartitionID { get; private set; }
		public DateTime DateTime { get; private set; }
		public string MessageText { get; private set; }
		public Guid IncidentGuid { get; private set; }
		public ObjectInfo RelatedObject { get; internal set; }
		public long Timestamp { get; internal set; }
		public Image StateImage { get; set; }

        private bool _isOffline = false;
        public bool IsOffline
        {
            get
            {
                return _isOffline;
            }
            set
            {
                // Setting true also marks RelatedObject offline, while setting false leaves the
                // related object untouched.
                _isOffline = value;
                if (_isOffline && RelatedObject != null)
                {
                    RelatedObject.SetOffline();
                }
            }
        }

        /// <summary>
        /// RelatedObject and StateImage start null and IsOffline starts false.
        /// </summary>
        public MessageInfo(int routingPartitionID, DateTime dateTime, string messageText, Guid incidentGuid, long timestamp)
		{
			RoutingPartitionID = routingPartitionID;
			DateTime = dateTime;
			MessageText = messageText;
			IncidentGuid = incidentGuid;
			Timestamp = timestamp;
		}
	}

	/// <summary>
	/// Caches one component per type full name and is shared by every ObjectInfo built by its
	/// MonitorData.
	/// </summary>
	internal class ClientComponentCache
	{
		Dictionary<String, IClientComponent> _clientComponents = new Dictionary<String, IClientComponent>();
		internal IClientComponent GetClientComponent(Type type)
		{
			IClientComponent clientComponent = null;

			// The unlocked lookup serves the common hit, and the second lookup under the lock
			// keeps two threads that miss together from both calling Add on the same key.
			if (!_clientComponents.TryGetValue(type.FullName, out clientComponent))
			{
				lock (_clientComponents)
				{
					if (!_clientComponents.TryGetValue(type.FullName, out clientComponent))
					{
						// A null result is cached too, so the manager is asked at most once per
						// type name.
						clientComponent = ClientComponentsManager.GetComponent(type.FullName);
						_clientComponents.Add(type.FullName, clientComponent);
					}
				}
			}
			return clientComponent;
		}
	}

	public class MonitorData
	{
		internal const int DEF_BUFFER_LIMIT = 1000;
		private int _bufferLimit = DEF_BUFFER_LIMIT;

		private bool _monitorActivity = true;

		ClientComponentCache _clientComponents = new ClientComponentCache();
		LinkedList<MessageInfo> _messages = new LinkedList<MessageInfo>();
		/// <summary>
		/// Cursor for GetMessage: the position of _currentMessage in _messages, or -1 while the
		/// list has never held a message.
		/// </summary>
		int _currentMessageIndex = -1;
		LinkedListNode<MessageInfo> _currentMessage = null;

		IDictionary<ObjectIdentifier, ObjectInfo> _objects = new Dictionary<ObjectIdentifier, ObjectInfo>();

		/// <summary>
		/// While false, InsertMessage appends every message at the tail. Being static, it applies
		/// to all instances.
		/// </summary>
		static bool _insertByTimestamp = false;

		public MonitorData(SimplePropertyBag extendedProperties = null)
		{
			BufferLimit = DEF_BUFFER_LIMIT;
			ExtendedProperties = extendedProperties;
		}

		public int BufferLimit
		{
			get { return _bufferLimit; }
			// A limit of zero or less also switches MonitorActivity off, so QueueMessage stops
			// buffering.
			set 
			{
				_bufferLimit = value;
				if (_bufferLimit <= 0)
				{
					MonitorActivity = false;
				}
			}
		}

		public bool MonitorActivity
		{
			get { return _monitorActivity; }
			// Turning activity on with a non-positive limit restores 1000. For example,
			// BufferLimit = 0 turns activity off, and MonitorActivity = true then makes the limit
			// 1000 again.
			set
			{
				_monitorActivity = value;
				if (_monitorActivity && _bufferLimit <= 0)
				{
					_bufferLimit = DEF_BUFFER_LIMIT;
				}
			}
		}

		public SimplePropertyBag ExtendedProperties { get; private set; }

		public bool MonitorState { get; set; }
		public bool FilterByMonitorList { get; private set; }

		public long LastModifiedTick { get; private set; }

		public int MessageCount 
		{ 
			get 
			{
				return _messages.Count;
			}
		}

		public void SetMonitorList(IEnumerable<IDataServiceObject> monitorList, bool filterByObjectList)
		{
			FilterByMonitorList = filterByObjectList;
			lock(_objects)
			{
				foreach(var monitoredObject in monitorList)
				{
					// Dictionary.Add throws on a duplicate key, including one added by an earlier
					// call. The filter flag has already changed by then.
					_objects.Add(monitoredObject.ObjectKey, new ObjectInfo(monitoredObject, _clientComponents, ExtendedProperties));
				}
			}
		}

		public void SetMonitorList(IEnumerable<CoreDSO> monitorList, bool filterByObjectList)
		{
			FilterByMonitorList = filterByObjectList;
			lock (_objects)
			{
				foreach (var monitoredObject in monitorList)
				{
					_objects.Add(monitoredObject.ObjectIdentifier, new ObjectInfo(monitoredObject, _clientComponents, ExtendedProperties));
				}
			}
		}

		/// <summary>
		/// Returns null for an empty buffer or an out-of-range index, and moves the cursor to the
		/// returned node.
		/// </summary>
		public MessageInfo GetMessage(int messageIndex)
		{
			MessageInfo messageInfo = null;

			lock(_messages)
			{
				if (_currentMessageIndex >= 0 && messageIndex >= 0 && messageIndex < _messages.Count)
				{
					if (messageIndex == 0)
					{
						_currentMessageIndex = 0;
						_currentMessage = _messages.First;
					}
					else if ((_messages.Count - messageIndex) < 100 && (messageIndex - _currentMessageIndex) > 100)
					{
						//Search from the last to first message
						_currentMessageIndex = _messages.Count - 1;
						_currentMessage = _messages.Last;

						while (messageIndex < _currentMessageIndex)
						{
							_currentMessage = _currentMessage.Previous;
							_currentMessageIndex--;
						}
					}
					else
					{
						//Search from the current message to the target message
						while (messageIndex < _currentMessageIndex)
						{
							_currentMessage = _currentMessage.Previous;
							_currentMessageIndex--;
						}
					}
					// Covers targets after the cursor in the else branch. For example, target 500
					// from cursor 10 takes 490 forward steps.
					while(messageIndex > _currentMessageIndex)
					{
						_currentMessage = _currentMessage.Next;
                        _currentMessageIndex++;
					}
					messageInfo = _currentMessage.Value;
				}
			}

			return messageInfo;
		}

		public IEnumerable<MessageInfo> GetMessagesByTimstamp(long timestamp, List<MessageInfo> buffer)
		{
			lock (_messages)
			{
				// The caller's list is cleared and refilled under the lock and then returned, so
				// it can be enumerated without holding the lock. Messages with an equal timestamp
				// are excluded.
				buffer.Clear();
				buffer.AddRange(_messages.Where(message => message.Timestamp > timestamp));
				return buffer;
			}
		}

		public IEnumerable<ObjectInfo> GetModifedObjects(long timestamp, List<ObjectInfo> buffer)
		{
			lock (_objects)
			{
				buffer.Clear();
				// The argument is compared with LastMessageTimestamp.Ticks, so it must be in
				// ticks.
				buffer.AddRange(_objects.Values.Where(dataObj => dataObj.LastMessageTimestamp.Ticks > timestamp));
				return buffer;
			}
		}

		public IEnumerable<ObjectInfo> GetAllObjects(List<ObjectInfo> buffer)
		{
			lock (_objects)
			{
				buffer.Clear();
				buffer.AddRange(_objects.Values.Select(dataObj => dataObj));
				return buffer;
			}
		}

		public void ClearObjectList(long timestamp)
		{
			// By default an object is obsolete once it has no buffered messages or is flagged
			// deleted.
			ClearObjectList(timestamp, objectInfo => objectInfo.MessageCount <= 0 || objectInfo.IsDeleted.Value );
		}

		public void ClearObjectList(long timestamp, Predicate<ObjectInfo> IsObjectObsolete)
		{
			lock(_objects)
			{
				// The ToArray snapshot lets entries be removed inside the loop. Only objects whose
				// last message is at or before timestamp can be removed. A null predicate removes
				// nothing and only clears IsNew.
				foreach(ObjectInfo objInfo in _objects.Values.ToArray())
				{
					lock(objInfo)
					{
						if (objInfo.LastMessageTimestamp.Ticks <= timestamp && IsObjectObsolete != null && IsObjectObsolete(objInfo))
						{
							_objects.Remove(objInfo.ObjectKey.Value);
						}
						else if(objInfo.IsNew)
						{
							// Kept objects created at or before timestamp lose their IsNew mark.
							if(objInfo.CreationTimestamp.Ticks <= timestamp)
							{
								objInfo.IsNew = false;
							}
						}
					}
				}
			}
		}

        public void QueryServerOffline(string applicationServer)
        {
            lock (_messages)
            {
                foreach (MessageInfo messageInfo in _messages)
                {
                    // A null or empty server marks every buffered message offline. Otherwise only
                    // messages whose related object's ApplicationServer matches case-insensitively
                    // are marked, and the IsOffline setter carries that to the object.
                    if (string.IsNullOrEmpty(applicationServer) || (messageInfo.RelatedObject != null && applicationServer.Equals(messageInfo.RelatedObject.ApplicationServer.Value, StringComparison.InvariantCultureIgnoreCase)))
                    {
                        messageInfo.IsOffline = true;
                    }
                }
                LastModifiedTick = DateTime.Now.Ticks;
            }
        }


		/// <summary>
		/// Objects are looked up and added under the lock on _objects.
		/// </summary>
		[CLSCompliant(false)]
		public void QueueMessage(CoreDSO dataObj, MessageInfo messageInfo, MessageProxyEventArgs args)
		{
			// The object is resolved under the _objects lock, the message is attached and buffered
			// under the _messages lock, and then the object of any evicted message may be dropped.
			ObjectInfo objectInfo = null;
			ObjectInfo secondaryObjectInfo = null;
			ObjectInfo objectToRemove = null;
			bool existingObject = true;
			CoreDSO secondaryDataObj = args.SecondaryObject as CoreDSO;

			// This lock covers only the following if statement.
			lock (_objects)
			if(!_objects.TryGetValue(dataObj.ObjectIdentifier, out objectInfo))
			{
				// With filtering on, an unknown object is skipped when its secondary object is
				// unknown too. With no secondary object, the message is still processed.
				if (FilterByMonitorList && secondaryDataObj != null && !_objects.TryGetValue(secondaryDataObj.ObjectIdentifier, out secondaryObjectInfo))
				{
					return;
				}

				// Built without ExtendedProperties. Under filtering it is never stored in
				// _objects, so only the message refers to it.
				objectInfo = new ObjectInfo(dataObj, _clientComponents);
				if (!FilterByMonitorList)
				{
					_objects.Add(dataObj.ObjectIdentifier, objectInfo);
				}
				existingObject = false;
			}
			lock(_messages)
			{
				if(objectInfo != null)
				{
					lock(objectInfo)
					{
						if (existingObject)
						{
							// A newly built object already holds dataObj, so only existing objects
							// are refreshed.
							objectInfo.CopyFromObject(dataObj);
						}
						objectInfo.AttachMessageInfo(messageInfo, args);
					}
				}

				if(secondaryObjectInfo != null)
				{
					lock(secondaryObjectInfo)
					{
						secondaryObjectInfo.CopyFromObject(secondaryDataObj);
					}
				}

				// With activity off, the message is still attached to its object but not buffered.
				if (MonitorActivity)
				{
					objectToRemove = InsertMessage(messageInfo);
				}
			}

			LastModifiedTick = DateTime.Now.Ticks;

			// The count is checked again under both locks because another message can attach to
			// the object in between.
			if (!MonitorState && !FilterByMonitorList && objectToRemove != null && objectToRemove.MessageCount == 0)
			{
				lock (_objects)
				{
					lock (objectToRemove)
					{
						if (objectToRemove.MessageCount == 0)
						{
							_objects.Remove(objectToRemove.ObjectKey.Value);
						}
					}
				}
			}
		}

		/// <summary>
		/// Callers hold the _messages lock. Returns the object of the evicted message, or null.
		/// </summary>
		ObjectInfo InsertMessage(MessageInfo messageInfo)
		{
			ObjectInfo objectToRemove = null;

			if (_messages.Count == 0)
			{
				_messages.AddFirst(messageInfo);
				_currentMessage = _messages.First;
				_currentMessageIndex = 0;
			}
			else
			{
				LinkedListNode<MessageInfo> last = _messages.Last;
				int count = _messages.Count;

				if (_insertByTimestamp)
				{
					while (last != null && last.Value.Timestamp > messageInfo.Timestamp)
					{
						last = last.Previous;
						count--;
					}
				}

				if(last == null)
				{
					_messages.AddFirst(messageInfo);
				}
				else
				{
					_messages.AddAfter(last, messageInfo);
				}

				// count is the new node's index. A node inserted at or before the cursor shifts
				// it. For example, with 5 messages, cursor 3 and a message older than the last
				// two, count becomes 3 and the cursor moves to 4.
				if (count <= _currentMessageIndex)
				{
					_currentMessageIndex++;
				}

				// At most one message is trimmed per insert, and it is detached from its object.
				if (_messages.Count > BufferLimit)
				{
					MessageInfo removeMessageInfo = _messages.First.Value;
					objectToRemove = removeMessageInfo.RelatedObject;
					_messages.RemoveFirst();

					if (objectToRemove != null)
					{
						objectToRemove.DetachMessageInfo(removeMessageInfo);
					}

					// If the cursor was on the evicted head, it drops to -1 and is reset to the
					// new first node.
					if ((--_currentMessageIndex) < 0)
					{
						_currentMessage = _messages.First;
						_currentMessageIndex = 0;
					}
				}
			}
			return objectToRemove;
		}

		ObjectInfo InsertObject(ObjectInfo objectInfo)
		{
			ObjectInfo insertedObject = null;
			//Attempt to add object info
			lock(_objects)
			{
				// If the key already exists, that object is returned and the new one is discarded.
				if(!_objects.TryGetValue(objectInfo.ObjectKey.Value, out insertedObject))
				{
					_objects.Add(objectInfo.ObjectKey.Value, objectInfo);
					insertedObject = objectInfo;
				}
			}
			return insertedObject;
		}

		public bool QueueObjectChanged(ObjectKey objectKey, ObjectChangedEventArgs args)
		{
			ObjectInfo objectInfo = null;
			lock (_objects)
			if (objectKey != null && args != null && _objects.TryGetValue(objectKey, out objectInfo))
			{
				lock (objectInfo)
				{
					objectInfo.CopyFromNotification(args);
					// Passing false clears any deleted flag on a changed object.
					CheckObjectState(objectInfo, false);
				}
			}
			return objectInfo != null;
		}

		public bool QueueObjectChanged(IDataServiceObject dataObj)
		{
			ObjectInfo objectInfo = null;
			lock (_objects)
			if (dataObj != null && dataObj.ObjectKey != null && _objects.TryGetValue(dataObj.ObjectKey, out objectInfo))
			{
				lock (objectInfo)
				{
					objectInfo.CopyFromObject(dataObj);
					CheckObjectState(objectInfo, false);
				}
			}
			// An unknown object is added only when state monitoring is on and filtering is off.
			if (!FilterByMonitorList && MonitorState && objectInfo == null)
			{
				objectInfo = InsertObject(new ObjectInfo(dataObj, _clientComponents, ExtendedProperties));
			}
			return objectInfo != null;
		}

		public bool QueueObjectChanged(CoreDSO dataObj)
		{
			ObjectInfo objectInfo = null;
			lock (_objects)
			if (dataObj != null && dataObj.ObjectIdentifier != null && _objects.TryGetValue(dataObj.ObjectIdentifier, out objectInfo))
			{
				lock (objectInfo)
				{
					objectInfo.CopyFromObject(dataObj);
					CheckObjectState(objectInfo, false);
				}
			}
			if (!FilterByMonitorList && MonitorState && objectInfo == null)
			{
				objectInfo = InsertObject(new ObjectInfo(dataObj, _clientComponents, ExtendedProperties));
			}
			return objectInfo != null;
		}

		public bool QueueObjectDeleted(ObjectIdentifier objectKey)
		{
			ObjectInfo objectInfo = null;
			lock (_objects)
			if (objectKey != null && _objects.TryGetValue(objectKey, out objectInfo))
			{
				lock (objectInfo)
				{
					// The delete is recorded as Enabled changing from true to false. The object
					// stays in the table until ClearObjectList removes it.
					ObjectChangedEventArgs args = new ObjectChangedEventArgs(objectInfo.ObjectKey.Value.ClassType, Guid.Empty, "", new PropertyChangedEventArgs[] { new PropertyChangedEventArgs("Enabled", true, false) });
					objectInfo.IsDeleted.Value = true;
					objectInfo.CopyFromNotification(args);
					CheckObjectState(objectInfo, true);
				}
			}
			return objectInfo != null;
		}

		public bool QueueObjectDeleted(CoreDSO dataObj)
		{
			bool deleted = false;
			if (dataObj != null)
			{
				deleted = QueueObjectDeleted(dataObj.ObjectIdentifier);
			}
			return deleted;
		}

		public bool QueueStateImageChanged(ObjectIdentifier objectKey)
		{
			ObjectInfo objectInfo = null;
			lock (_objects)
			if (objectKey != null && _objects.TryGetValue(objectKey, out objectInfo))
			{
				lock (objectInfo)
				{
					objectInfo.ClearImageCache();
					// Bumps LastModifiedTick so pollers see the image change.
					LastModifiedTick = DateTime.Now.Ticks;
				}
			}
			return objectInfo != null;
		}

		private void CheckObjectState(ObjectInfo objectInfo, bool isDeleted)
		{
			objectInfo.IsDeleted.Value = isDeleted;

			// LastModifiedTick advances only when the copied data reports a modification, and the
			// check runs before AcceptChanges.
			if (objectInfo.Data.IsModified)
			{
				LastModifiedTick = DateTime.Now.Ticks;
			}
			objectInfo.Data.AcceptChanges();
		}
	}
}
