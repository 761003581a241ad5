using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;

using LanneDex.CrossFire.Common.Core;


namespace LanneDex.CrossFire.Common.ClientInterfaceLayer
{
    /// <summary>
    /// <para>
    /// Custom Hashtable for notifications.
    /// NotificationHandlers are added on a per-type basis, so this
    /// class allows them to be added with a "*" key that represents
    /// "all notification types"
    /// </para>
    /// </summary>
    /// 
    class NotificationHandlerHashtable : Hashtable
    {
        private Dictionary<string, List<NotificationReturn>> _typesAndReturnOption = new Dictionary<string,List<NotificationReturn>>();
        private Dictionary<string, List<string>> _typesPropertyFilters = new Dictionary<string, List<string>>();

        public NotificationHandlerHashtable() : base()
        {
        }

        /// <summary>
        /// This method should not be called directly as it is called internally
        /// by any method something is added. Do not use it.
        /// </summary>
        /// 
        /// <exception cref="ArgumentNullException">
        /// <para>
        /// If <em>key</em> is <see langword="null"/>.
        /// </para>
        /// </exception>
        /// 
        /// <exception cref="ArgumentException">
        /// <para>
        /// <em>key</em> has the same hash code as an object already in the hash table or <em>value</em> not of type
        /// <see cref="LanneDex.CrossFire.Common.ClientInterfaceLayer.NotificationHandler"/>.
        /// </para>
        /// </exception>
        ///  
        /// <param name="key">Type as defined by <em>NotificationHandler.NotificationTypes</em> for which notifications are to be processed.</param>
        /// <param name="value"><see cref="LanneDex.CrossFire.Common.ClientInterfaceLayer.NotificationHandler"/> that processes the notification.</param>
        public override void Add(object key, object value)
        {
            // The value must be a NotificationHandler; any other type leaves notificationHandler
            // null and the next line throws NullReferenceException rather than the documented
            // ArgumentException.
            NotificationHandler notificationHandler = value as NotificationHandler;
            List<string> notificationTypes = notificationHandler.NotificationTypes;

            NotificationReturn returnMethod = notificationHandler.ReturnMethod;
            // A null type list means the handler registered for every type, so its options and
            // filters are kept under the full name of the private ALL_NOTIFICATION_TYPES class
            // instead of a real type name.
            if (notificationTypes == null)
            {
                if (!_typesAndReturnOption.ContainsKey(typeof(ALL_NOTIFICATION_TYPES).FullName))
                {
                    _typesAndReturnOption.Add(typeof(ALL_NOTIFICATION_TYPES).FullName, new List<NotificationReturn>());     
                }

                // Update is always put at the front so that index 0, which ReturnOptionForType
                // reads, prefers Update over any other option registered for the same key.
                if(returnMethod == NotificationReturn.Actual)
                {
                    _typesAndReturnOption[typeof(ALL_NOTIFICATION_TYPES).FullName].Insert(0, returnMethod);
                }
                else
                {
                    _typesAndReturnOption[typeof(ALL_NOTIFICATION_TYPES).FullName].Add(returnMethod);
                }

                if (!_typesPropertyFilters.ContainsKey(typeof(ALL_NOTIFICATION_TYPES).FullName))
                {
                    _typesPropertyFilters[typeof(ALL_NOTIFICATION_TYPES).FullName] = new List<string>();     
                }

                // An empty string at index 0 marks the key as unfiltered;
                // FilteredPropertiesForType returns null when it sees this, meaning all properties
                // are wanted.
                _typesPropertyFilters[typeof(ALL_NOTIFICATION_TYPES).FullName].Insert(0, string.Empty);
            }
            else
            {
                for (int i = 0; i < notificationTypes.Count; i++)
                {
                    if (!_typesAndReturnOption.ContainsKey(notificationTypes[i]))
                    {
                        _typesAndReturnOption.Add(notificationTypes[i], new List<NotificationReturn>());     
                    }

                    // The list per type is kept ordered: Update entries first, then Tx entries
                    // ahead of the first None, then None and anything else at the end. Remove
                    // relies on index 0 to detect a change of the winning option.
                    if(returnMethod == NotificationReturn.Actual)
                    {
                        _typesAndReturnOption[notificationTypes[i]].Insert(0, returnMethod);
                    }
                    else if(returnMethod == NotificationReturn.Tx)
                    {
                        // This NotificationHandler has requested a tx, 
                        // check to see if None has already been requested. 
                        if(_typesAndReturnOption[notificationTypes[i]].Contains(NotificationReturn.None))
                        {
                            // Add after updates
                            _typesAndReturnOption[notificationTypes[i]].Insert(
                                _typesAndReturnOption[notificationTypes[i]].IndexOf(NotificationReturn.None), returnMethod);
                        }
                        else
                        {
                            _typesAndReturnOption[notificationTypes[i]].Add(returnMethod);
                        }
                    }
                    else
                    {
                        _typesAndReturnOption[notificationTypes[i]].Add(returnMethod);
                    }

                    if (!_typesPropertyFilters.ContainsKey(notificationTypes[i]))
                    {
                        _typesPropertyFilters[notificationTypes[i]] = new List<string>();     
                    }

                    // An ArgumentException from FilterProperties is ignored, so the return option
                    // has already been recorded for this type even when no filter entry is added.
                    try
                    {
                        List<string> properties = notificationHandler.FilterProperties(notificationTypes[i]);

                        // A handler with no filters for the type makes the whole type unfiltered,
                        // so the empty marker goes to the front where FilteredPropertiesForType
                        // checks for it.
                        if (properties == null || properties.Count == 0)
                        {
                            _typesPropertyFilters[notificationTypes[i]].Insert(0, string.Empty);
                        }
                        else
                        {
                            // Filters from several handlers are appended without removing
                            // duplicates, so one handler's Remove takes out only one copy of each
                            // name and the other handler's copy stays.
                            _typesPropertyFilters[notificationTypes[i]].AddRange(properties);
                        }
                    }
                    catch (ArgumentException)
                    {
                        // just in case the type is registered for 'All'                        
                    }
                }
            }

            // A second handler under the same key is merged into the stored one through
            // AddNotifications, and the merged handler is stored again. The option and filter
            // lists above were still updated with the new handler's data.
            if (this.ContainsKey(key) == true)
            {
                NotificationHandler oldNotificationHandler = this[key] as NotificationHandler;
                oldNotificationHandler.AddNotifications(notificationHandler);

                base.Remove(key);

                value = oldNotificationHandler;
            }

            base.Add(key, value);
        }

        public override object this[object key]
        {
            get
            {
                return base[key];
            }
            set
            {
                // Assigning through the indexer goes through Add, so an existing handler is merged
                // rather than replaced, and the lists keep entries from both handlers.
                this.Add(key, value);
            }
        }

        /// <summary>
        /// Returns the types whose subscription must be renewed. It hides Hashtable.Remove instead
        /// of overriding it, so a call through a Hashtable reference skips this bookkeeping.
        /// </summary>
        public List<string> Remove(object key)
        {
            List<string> listOfMessageTypesWithChangedFilters = new List<string>();
            try
            {
                NotificationHandler handler = base[key] as NotificationHandler;
                if (handler != null)
                {
                    List<string> types = handler.NotificationTypes;

                    if (types == null) // All was registered
                    {
                        // Remove
                        NotificationReturn currentRetOption = _typesAndReturnOption[typeof(ALL_NOTIFICATION_TYPES).FullName][0];
                        _typesAndReturnOption[typeof(ALL_NOTIFICATION_TYPES).FullName].Remove(handler.ReturnMethod);
                        _typesPropertyFilters[typeof(ALL_NOTIFICATION_TYPES).FullName].Remove(string.Empty);

                        // if no-one is registered for this type - remove it
                        if (_typesAndReturnOption[typeof(ALL_NOTIFICATION_TYPES).FullName].Count == 0)                        
                        {
                            _typesAndReturnOption.Remove(typeof(ALL_NOTIFICATION_TYPES).FullName);
                            _typesPropertyFilters.Remove(typeof(ALL_NOTIFICATION_TYPES).FullName);

                            // Removing All affects every type, so all remaining registered types
                            // are reported. RegisteredTypes returns null when none remain.
                            return RegisteredTypes;
                        }

                        if (_typesAndReturnOption[typeof(ALL_NOTIFICATION_TYPES).FullName][0] != currentRetOption)
                        {
                            return RegisteredTypes; // first element has changed
                        }
                    }
                    else // Types known
                    {
                        for (int i = 0; i < types.Count; ++i)
                        {
                            string type = types[i];
                            NotificationReturn currentRetOption = _typesAndReturnOption[type][0];
                            // List.Remove takes out the first matching option only, so with
                            // several handlers holding the same option one entry per handler is
                            // removed.
                            _typesAndReturnOption[type].Remove(handler.ReturnMethod);

                            // if no-one is registered for this type - remove it
                            if (_typesAndReturnOption[type].Count == 0)
                            {
                                if (!listOfMessageTypesWithChangedFilters.Contains(type))
                                {
                                    listOfMessageTypesWithChangedFilters.Add(type);
                                }

                                _typesAndReturnOption.Remove(type);
                                _typesPropertyFilters.Remove(type);
                            }
                            else
                            {
                                if (currentRetOption != _typesAndReturnOption[type][0] && !listOfMessageTypesWithChangedFilters.Contains(type))
                                {
                                    // first element has changed, but there is other handlers left
                                    listOfMessageTypesWithChangedFilters.Add(type);
                                }

                                try
                                {
                                    List<string> properties = handler.FilterProperties(type);

                                    // A null filter list means the handler was unfiltered, so its
                                    // empty marker is removed. The type is reported if the front
                                    // entry is then a real property name. This indexes [0] and
                                    // would throw on an empty list.
                                    if (properties == null || properties.Count == 0)
                                    {
                                        _typesPropertyFilters[type].Remove(string.Empty);

                                        if (!string.IsNullOrEmpty(_typesPropertyFilters[type][0]))
                                        {
                                            if (!listOfMessageTypesWithChangedFilters.Contains(type))
                                            {
                                                listOfMessageTypesWithChangedFilters.Add(type);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // The count of filters for the type alone is taken before
                                        // removal and compared with the count after removal with
                                        // All filters included, to decide whether the subscription
                                        // changes.
                                        List<string> oldFilters = FilteredPropertiesForType(type, false);

                                        for (int j = 0; j < properties.Count; j++)
                                        {
                                            _typesPropertyFilters[type].Remove(properties[j]);
                                        }

                                        if (oldFilters != null)
                                        {
                                            int oldCount = oldFilters.Count;

                                            List<string> newFilters = FilteredPropertiesForType(type, true);
                                            // Equal counts mean that other handlers still hold the
                                            // same property names, so the subscription stays as it
                                            // is. Any other result, including null from an
                                            // unfiltered All, marks the type as changed.
                                            if (newFilters != null && newFilters.Count == oldCount)
                                            {
                                                // We removed only some of the filters, but there are other handlers
                                                // registered for the same message type. We will not remove that message type
                                                // from the list of message types with changed filters. Hurray!
                                            }
                                            else
                                            {
                                                // Either we have removed ALL the filters from this type
                                                // or there were some filters for 'All' type left.
                                                // Both cases require a new subscription for the given message type.
                                                if (!listOfMessageTypesWithChangedFilters.Contains(type))
                                                {
                                                    listOfMessageTypesWithChangedFilters.Add(type);
                                                }
                                            }
                                        }
                                    }
                                }
                                catch (ArgumentException)
                                {
                                    // just in case the type is registered for 'All'
                                    // that shouldn't get here since we check for this above. 
                                }
                            }
                        }
                    }
                }
            }
            finally
            {
                // The key is removed from the hashtable even when the lookups above throw, so the
                // handler is never kept after Remove.
                base.Remove(key);
            }            

            return listOfMessageTypesWithChangedFilters;
        }

        public bool RegisteredForAll
        {
            get { return _typesAndReturnOption.ContainsKey(typeof(ALL_NOTIFICATION_TYPES).FullName); }
        }

        public NotificationReturn ReturnOptionForType(string type)
        {
            if (type == null)
            {
                // A null type asks for the option of the All registration.
                type = typeof(ALL_NOTIFICATION_TYPES).FullName;
            }

            if (_typesAndReturnOption.ContainsKey(type))
            {
                // order in the List is important
                // if the list contains both None and Update then Update should be executed
                return _typesAndReturnOption[type][0]; 
            }
            else
            {
                // No one is registered for this type return a default of None
                return NotificationReturn.None; 
            }
        }

        public List<string> RegisteredTypeNames
        {
            get
            {
                string[] additionalTypes = new string[_typesAndReturnOption.Count];

                // An empty table gives null rather than an empty list, and callers must check for
                // it.
                if (additionalTypes.Length == 0)
                {
                    return null;
                }

                _typesAndReturnOption.Keys.CopyTo(additionalTypes, 0);

                List<string> additionalTypesList = new List<string>(additionalTypes.Length);

                for (int i = 0; i < additionalTypes.Length; i++)
                {
                    string additionalType = additionalTypes[i];
                    additionalTypesList.Add(additionalType);              
                }

                return additionalTypesList;
            }
        }

        public List<string> RegisteredTypes
        {
            get
            {
                string[] additionalTypes = new string[_typesAndReturnOption.Count];

                if (additionalTypes.Length == 0)
                {
                    return null;
                }

                _typesAndReturnOption.Keys.CopyTo(additionalTypes, 0);

                return new List<string>(additionalTypes);
            }
        }

        /// <summary>
        /// Check if any <see cref="LanneDex.CrossFire.Common.ClientInterfaceLayer.NotificationHandler"/> has
        /// been registered for <paramref name="type"/>.
        /// NOTE: This method will now return true if it has been registered for all.
        /// </summary>
        /// <param name="type">Notification type to test for.</param>
        /// <see cref="LanneDex.CrossFire.Common.Core.NotificationTypes"/>
        /// <returns><see langword="true"/> if <paramref name="type"/> has been registered for notification.</returns>
        public bool RegisteredForType(string type)
        {
            // This is true for every type once any handler has registered for All.
            return _typesAndReturnOption.ContainsKey(typeof(ALL_NOTIFICATION_TYPES).FullName) || _typesAndReturnOption.ContainsKey(type);
        }

        /// <summary>
        /// <para>
        /// Check if any property filters have been added for <paramref name="type"/>.
        /// </para>
        /// </summary>
        /// <param name="type">Notification type to test for.</param>
        /// <see cref="LanneDex.CrossFire.Common.Core.NotificationTypes"/>
        /// <returns>
        /// <para>
        /// List of strings that are filtered for <paramref name="type"/>.
        /// </para>
        /// </returns>
        public List<string> FilteredPropertiesForType(string type, bool includeAllType)
        {
            List<string> filtersForType = null;
            List<string> filtersForAll = null;

            if (_typesPropertyFilters.ContainsKey(type))
            {
               filtersForType = _typesPropertyFilters[type];
               if (filtersForType.Count == 0 || string.IsNullOrEmpty(filtersForType[0]))
               {
                   return null;
               }
            }

            // A type with no filter entry and no All filters gives an empty list, not null.
            List<string> filters = new List<string>();

            if (includeAllType)
            {
                if (_typesPropertyFilters.ContainsKey(typeof(ALL_NOTIFICATION_TYPES).FullName))
                {
                    filtersForAll = _typesPropertyFilters[typeof(ALL_NOTIFICATION_TYPES).FullName];
                    if (filtersForAll.Count == 0 || string.IsNullOrEmpty(filtersForAll[0]))
                    {
                        return null;
                    }
                }
            }

            if (filtersForAll != null)
            {
                // Copy
                for (int i = 0; i < filtersForAll.Count; i++)
                {
                    if (!filters.Contains(filtersForAll[i]))
                    {
                        filters.Add(filtersForAll[i]);
                    }
                }
            }

            if (filtersForType != null)
            {
                // Copy
                for (int i = 0; i < filtersForType.Count; i++)
                {
                    if (!filters.Contains(filtersForType[i]))
                    {
                        filters.Add(filtersForType[i]);
                    }
                }
            }

            return filters;
        }

        public override string ToString()
        {
            List<string> registeredTypes = this.RegisteredTypes;
            string[] types = registeredTypes != null ? registeredTypes.ToArray() : null;
            StringBuilder sb = new StringBuilder();

            if (types != null)
            {
                for (int i = 0; i < types.Length; i++)
                {
                    sb.Append(types[i]).Append(", ");
                } 
            }

            return sb.ToString();
        }

        /// <summary>
        /// This class exists only so that its full name can serve as a key that no real
        /// notification type name will match.
        /// </summary>
        private class ALL_NOTIFICATION_TYPES
        {
        }
    }
}
