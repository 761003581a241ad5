using System;
using System.Collections.Generic;
using LanneDex.CrossFire.Common.Core;

namespace LanneDex.CrossFire.Common.ClientInterfaceLayer
{
    /// <summary>
    /// A NotificationHandler object that listens for changes in a specific object given by an key.
    /// </summary>
    class ObjectKeyNotificationHandler : NotificationHandler
    {
        /// <summary>
        /// Here an empty property list means every change to that object passes. This differs from
        /// TypeNotificationHandler, where an empty list lets no filtered notification through.
        /// </summary>
        private Dictionary<ObjectIdentifier, List<string>> _keyPropertyList = new Dictionary<ObjectIdentifier, List<string>>();

        /// <summary>
        /// ObjectKeyNotificationHandler constructor
        /// </summary>
        /// <param name="eventHandler">Actual event handler, this is what is actually called when a notification
        /// is sent</param>
        /// <param name="key">Object key that will specify what object will invoke a notification</param>
        /// <param name="notificationReturn">Return method to user</param>
        /// <param name="properties">List of List of strings. Each list contains properties to filter on for a
        /// specific object type. Since only one object key can be given here, the list can only have one element.
        /// Can be null if no filtering should be done.</param>
        public ObjectKeyNotificationHandler(EventHandler eventHandler, ObjectIdentifier key, 
            NotificationReturn notificationReturn, List<string[]> properties) :
            base(eventHandler, notificationReturn)
        {
            List<string> propertyList = null;
            // Null or empty properties become an empty list, which SendNotification treats as no
            // filtering.
            if (properties != null && properties.Count != 0)
            {
                // Only one key is registered, so only one property list can apply to it.
                if (properties.Count > 1)
                {
                    throw new System.ArgumentException("Properties cannot have more than one item when registering for ObjectKey notification");
                }
                propertyList = new List<string>(properties[0]);
            }
            else
            {
                propertyList = new List<string>();
            }
            // Dictionary.Add throws ArgumentNullException for a null key.
            _keyPropertyList.Add(key, propertyList);
        }

        /// <summary>
        /// Returns the keys and properties that is specified for this object.
        /// </summary>
        public Dictionary<ObjectIdentifier, List<string>> KeyPropertyDictionary
        {
            get
            {
                return _keyPropertyList;
            }
        }

        /// <summary>
        /// Method that is executed when this handler receives a notification.
        /// </summary>
        /// <param name="sender">The object that sends the notification, can be casted to IDataObject</param>
        /// <param name="e">Event arguments</param>
        /// <returns>Returns true if the modified properties includes one of the properties that is in _propertyList, 
        /// otherwise returns false</returns>
        public override bool SendNotification(INotifier sender, EventArgs e)
        {
            Boolean result = false;
            // Senders whose NotificationObjectCheck is not an ObjectIdentifier never match. Lookup
            // uses ObjectIdentifier's own equality.
            ObjectIdentifier notifyingObject = sender.NotificationObjectCheck as ObjectIdentifier;
            if (notifyingObject != null && _keyPropertyList.ContainsKey(notifyingObject))
            {
                List<string> properties = _keyPropertyList[notifyingObject];
                INotificationFilter eventArgsFilter = e as INotificationFilter;

                if (eventArgsFilter == null)
                {
                    result = true;
                }
                else
                {
                    // The client should get all the events if properties for this object does not
                    // exist
                    //
                    if (properties == null || properties.Count == 0)
                    {
                        result = true;
                    }
                    else
                    {
                        foreach (PropertyChangedEventArgs pca in eventArgsFilter.ChangedProperties)
                        {
                            if (properties.Contains(pca.Property))
                            {
                                result = true;
                                break;
                            }
                        }
                    }
                }
            }
            else
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// List of object types that this notification object is interested in
        /// </summary>
        public override List<string> NotificationTypes
        {
            get
            {
                // There is one entry per key, so two keys of the same type list that type twice.
                List<string> keyList = new List<string>();
                foreach (ObjectIdentifier key in _keyPropertyList.Keys)
                {
                    keyList.Add(key.TypeFullName);
                }
                return keyList;
            }
        }

        /// <summary>
        /// Returns the list of filtered properties for all specified object keys with the same type
        /// </summary>
        /// <param name="type">Type to filter</param>
        /// <returns>A list of property forthe given type</returns>
        public override List<string> FilterProperties(string type)
        {
            if (type == null)
            {
                throw new System.ArgumentException("Type not registered");
            }

            // Merges the lists of every key with this type, so duplicates are possible. A key with
            // an empty list adds nothing, although for that key alone it means all properties.
            List<string> properties = new List<string>();
            bool found = false;
            foreach (ObjectIdentifier key in _keyPropertyList.Keys)
            {
                if (key.TypeFullName == type)
                {
                    found = true;
                    if(_keyPropertyList[key] != null)
                        properties.AddRange(_keyPropertyList[key]);
                }
            }
            if (found)
                return properties;
            else
                throw new System.ArgumentException("Type not registered");
        }

        /// <summary>
        /// Copies the filters of a NotificationHandler to this NotificationHandler
        /// </summary>
        /// <param name="notificationObject">Notification object to copy objects from</param>
        public override void AddNotifications(NotificationHandler notificationObject)
        {
            // The source is expected to be an ObjectKeyNotificationHandler.
            ObjectKeyNotificationHandler Onhd = notificationObject as ObjectKeyNotificationHandler;
            foreach (ObjectIdentifier key in Onhd.KeyPropertyDictionary.Keys)
            {
                // Keys already present are overwritten. The list object is shared with the source
                // handler.
                _keyPropertyList[key] = Onhd.KeyPropertyDictionary[key];
            }
        }
    }
}
