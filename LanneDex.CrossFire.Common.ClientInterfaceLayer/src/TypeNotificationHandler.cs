using System;
using System.Collections.Generic;
using LanneDex.CrossFire.Common.Core;

namespace LanneDex.CrossFire.Common.ClientInterfaceLayer
{
    /// <summary>
    /// A NotificationHandler object that accepts a list of types and sends a notification when
    /// one of the registered types is modified.
    /// </summary>
    class TypeNotificationHandler : NotificationHandler
    {
        /// <summary>
        /// List of types that this notification handler is interested in together with the
        /// properties for each type.
        /// </summary>
        private Dictionary<string, List<string>> _typesWithPropertyFilter;

        /// <summary>
        /// TypeNotificationHandler constructor
        /// </summary>
        /// <param name="eventHandler">Actual event handler, this is what is actually called when a notification
        /// is sent</param>
        /// <param name="types">List of types that the event handler is interested in</param>
        /// <param name="notificationReturn">Return method to user</param>
        /// <param name="properties">List of list of property names. If null is given no filtering is done.
        /// The indexes are same in both lists so <see cref="properties"/>[2] contains the properties to filter
        /// on for the object type on position 2 in <see cref="types"/>. If no property list should be given
        /// a null entry should be set in that position.</param>
        public TypeNotificationHandler(EventHandler eventHandler,  List<string> types, NotificationReturn notificationReturn, 
            List<string[]> properties) :
            base(eventHandler, notificationReturn)
        {
            // When types is null the dictionary stays null, which makes SendNotification pass
            // every notification and makes NotificationTypes return null.
            if (types != null)
            {
                _typesWithPropertyFilter = new Dictionary<string, List<string>>(types.Count);
                for (int i = 0; i < types.Count; i++)
                {
                    // properties is indexed in step with types, so a non-empty properties list
                    // must have at least as many entries as types. A null entry stores null,
                    // meaning every property of that type passes. An empty array stores an empty
                    // list, so no notification with changed properties passes for that type. A
                    // repeated type name keeps the last entry.
                    _typesWithPropertyFilter[types[i]] =  properties == null || properties.Count == 0 || 
                        properties[i] == null ? null : new List<string>(properties[i]);
                }
            }
        }

        /// <summary>
        /// Method that is executed when this handler receives a notification.
        /// </summary>
        /// <param name="sender">The object that sends the notification, can be casted to IDataObject</param>
        /// <param name="e">Event arguments</param>
        /// <returns>Returns true if the notification should be sent</returns>
        public override bool SendNotification(INotifier sender, EventArgs e)
        {
            bool result = false;
            
            // If we have not defined any filters above,
            // always send the notification
            //  
            if (_typesWithPropertyFilter == null)
            {
                result = true;
            }
            else
            {
                string type = (string)sender.NotificationKey;
                // Check if we are listening to this type
                //
                if (!_typesWithPropertyFilter.ContainsKey(type))
                {
                    result = false;
                }
                else
                {
                    // Check if modified properties are valid otherwise always send notification
                    //
                    INotificationFilter eventArgsFilter = e as INotificationFilter;
                    // Event args without a changed-property list pass as soon as the type matches.
                    if (eventArgsFilter == null)
                    {
                        result = true;
                    }
                    else
                    {
                        List<string> properties = _typesWithPropertyFilter[type];
                        
                        if (properties == null)
                        {
                            result = true;
                        }
                        else
                        {
                            // One listed property among the changed ones is enough to send.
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
            }
            return result;
        }

        /// <summary>
        /// List of types that this notification object is interested in
        /// </summary>
        public override List<string> NotificationTypes
        {
            get
            {
                string[] stringArray = null;
                // Null here means this handler accepts every type, and AddNotifications on another
                // handler then copies nothing.
                if (_typesWithPropertyFilter != null)
                {
                    stringArray = new string[_typesWithPropertyFilter.Count];
                    _typesWithPropertyFilter.Keys.CopyTo(stringArray, 0);
                }
                else
                {
                    return null;
                }
                return new List<string>(stringArray);
            }
        }

        /// <summary>
        /// Returns the list of filtered properties for a specified type
        /// </summary>
        /// <param name="type">Fullname of the type</param>
        /// <returns>List of property names</returns>
        public override List<string> FilterProperties(string type)
        {
            // Returns the stored list itself, so changes made by the caller alter this filter.
            // Null means the type has no property filter.
            if (_typesWithPropertyFilter.ContainsKey(type))
            {
                return _typesWithPropertyFilter[type];
            }
            throw new ArgumentException("Type not registered");
        }

        /// <summary>
        /// Copies the filters of a NotificationHandler to this NotificationHandler
        /// </summary>
        /// <param name="notificationObject">Notification object to copy objects from</param>
        public override void AddNotifications(NotificationHandler notificationObject)
        {
            List<string> types = notificationObject.NotificationTypes;
            // A source that accepts every type adds no entries here.
            if (types == null)
            {
                return;
            }

            for (int i = 0; i < types.Count; i++)
            {
                // An entry for a type that is already registered is replaced by the source's list,
                // not merged with it.
                _typesWithPropertyFilter[types[i]] = notificationObject.FilterProperties(types[i]);
            }
        }
    }
}
