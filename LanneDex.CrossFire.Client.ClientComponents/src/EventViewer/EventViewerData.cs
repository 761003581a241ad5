namespace LanneDex.CrossFire.Client.ClientComponents.EventViewer
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.Diagnostics;
    using System.Linq;
    using LanneDex.CrossFire.Common.ClientInterfaceLayer;
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.EventServer;
    using LanneDex.CrossFire.Common.Misc;
    using LanneDex.CrossFire.Common.ObjectDefinitions;
    using LanneDex.CrossFire.Common.Objects;
    using LanneDex.CrossFire.Common.Shared;
    using Common = TORLEVO.Enterprise.Common.Services;

    /// <summary>
    /// Cache of events for one viewer, keyed by ObjectKey. The ListDictionary is both the store and
    /// the lock for membership changes. Each XFEventInfo is also its own lock for field changes.
    /// When both are taken, the dictionary is locked first and then the entry, as RemoveFromCache
    /// and FilterActiveEvents do.
    /// </summary>
    internal class EventViewerData
    {
        /// <summary>
        /// Reused snapshot buffer for QueueServerOffline. Two threads calling that method at once
        /// would share and clear it.
        /// </summary>
        private ArrayList serverOfflineBuffer = new ArrayList(100);

        /// <summary>
        /// All the active events to display in the event viewer.
        /// </summary>
        private ListDictionary _activeEvents = new ListDictionary();

        /// <summary>
        /// Buffer of active events.
        /// </summary>
        private ArrayList _activeEventsCopy = new ArrayList(1000);

        /// <summary>
        /// Collection of event filters.
        /// </summary>
        private Dictionary<string, object[]> _displayedEventsFilter = new Dictionary<string, object[]>();

        /// <summary>
        /// Gets the object that synchronizes
        /// </summary>
        public object LockHandlingObject
        {
            // Callers that lock on this object exclude every Add and Remove done here, because it
            // is the same dictionary instance.
            get { return _activeEvents; }
        }

        /// <summary>
        /// Gets all of the Active Events.
        /// </summary>
        /// <param name="activeEventsBuffer"></param>
        public System.Collections.IEnumerable GetActiveEvents(ArrayList activeEventsBuffer)
        {
            // The values are copied under the lock so callers can enumerate without holding it.
            // The buffer passed in is cleared and returned, so each caller must own its buffer.
            lock (_activeEvents)
            {
                activeEventsBuffer.Clear();
                activeEventsBuffer.AddRange(_activeEvents.Values);
            }

            return activeEventsBuffer;
        }

        public XFEventInfo GetEventInfo(ObjectKey eventKey)
        {
            // This read takes no lock, so it can race with Add or Remove on another thread. A null
            // result means the key is not cached.
            return (XFEventInfo)_activeEvents[eventKey];
        }

        /// <summary>
        /// Either updates an existing entry in place or adds a new one. A missing entry is looked up
        /// again under the cache lock before the Add, so a key inserted meanwhile is updated instead.
        /// </summary>
        public void QueueModifiedEvent(XFEvent eventObj)
        {
            XFEventInfo data = GetEventInfo(eventObj.ObjectKey);
            if (data != null)
            {
                lock (data)
                {
                    data.CopyFromObject(eventObj);
                }
            }
            else
            {
                lock (_activeEvents)
                {
                    // Add throws if the key is already present, so the lookup is repeated under
                    // the lock.
                    data = GetEventInfo(eventObj.ObjectKey);
                    if (data != null)
                    {
                        lock (data)
                        {
                            data.CopyFromObject(eventObj);
                        }
                    }
                    else
                    {
                        _activeEvents.Add(eventObj.ObjectKey, new XFEventInfo(eventObj));
                    }
                }
            }
        }

        /// <summary>
        /// Same as the XFEvent overload, but a missing entry is built from the key and the
        /// notification fields alone.
        /// </summary>
        public void QueueModifiedEvent(ObjectKey eventKey, ObjectChangedEventArgs args)
        {
            XFEventInfo data = GetEventInfo(eventKey);
            if (data != null)
            {
                lock (data)
                {
                    data.CopyFromNotification(args);
                }
            }
            else
            {
                lock (_activeEvents)
                {
                    // Add throws if the key is already present, so the lookup is repeated under
                    // the lock.
                    data = GetEventInfo(eventKey);
                    if (data != null)
                    {
                        lock (data)
                        {
                            data.CopyFromNotification(args);
                        }
                    }
                    else
                    {
                        data = new XFEventInfo(eventKey);
                        data.CopyFromNotification(args);
                        _activeEvents.Add(eventKey, data);
                    }
                }
            }
        }

        public void QueueModifiedCause(ObjectKey eventKey, CauseListChangedEventArgs args)
        {
            // Only ActiveStatus changes on the cause list are applied. Any other property is
            // ignored.
            if (args.Property == XFEvent.PropertyNames.ActiveStatus)
            {
                XFEventInfo eventInfo = GetEventInfo(eventKey);
                
                if (eventInfo != null)
                {
                    lock (eventInfo)
                    {
                        if (args.Count > 0)
                        {
                            // The Event Server will also send an event modified which
                            // will check the database to get the count.  However, the
                            // cause list never changes its active to a un active state.
                            // So we can just use the number coming in because it is 
                            // accurate.
                            eventInfo.SetCauseListCount(args.Count - 1, args.Time, true);
                        }
                        else
                        {
                            // We want to keep the number of causes after the last ack.
                            eventInfo.SetCauseListCount(eventInfo.ActiveCauses.Value, args.Time, false);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The entry is only flagged here, never removed. The worker takes it out of the cache once
        /// it has been deleted longer than its cache time. Keys that are not cached are ignored.
        /// </summary>
        public void QueueDeletedEvent(ObjectKey eventKey, ObjectChangedEventArgs args = null)
        {
            XFEventInfo data = GetEventInfo(eventKey);
            if (data != null)
            {
                lock (data)
                {
                    // Load the properties because we need the AckAlwaysClears.
                    if (args != null)
                    {
                        data.CopyFromNotification(args);
                    }

                    // This is set after the copy, so a notification carrying Deleted=false cannot
                    // undo it.
                    data.Deleted.Value = true;
                }
            }
        }

        public void QueueDeletedEvent(XFEvent eventObj)
        {
            XFEventInfo data = GetEventInfo(eventObj.ObjectKey);
            if (data != null)
            {
                lock (data)
                {
                    data.CopyFromObject(eventObj);
                    data.Deleted.Value = true;
                }
            }
        }

        /// <summary>
        /// Queue needs to update state image.
        /// </summary>
        /// <param name="eventKey">Event key.</param>
        public void QueueStateImageChanged(ObjectKey eventKey)
        {
            XFEventInfo data = GetEventInfo(eventKey);
            if (data != null)
            {
                lock (data)
                {
                    // Clear cache and recalculate state.
                    data.ClearImageCache();
                }
            }
        }

        /// <summary>
        /// Sets EventState to -1 on every event from that machine to mark it offline. A null server
        /// does nothing.
        /// </summary>
        public void QueueServerOffline(Common.CoreApplicationServer offlineServer)
        {
            if (offlineServer != null)
            {
                foreach (XFEventInfo data in GetActiveEvents(serverOfflineBuffer))
                {
                    // Matches on MachineName. Servers with the same machine name are treated as
                    // one.
                    if (data.ApplicationServer.Equals(offlineServer.MachineName))
                    {
                        lock (data)
                        {
                            // -1 is distinct from 0, which PrepareForServerReconnection uses as
                            // the "not reloaded yet" marker, so offline events are not swept as
                            // deleted.
                            data.EventState.Value = -1;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Iterates all active events and sets the event as deleted if the events
        /// state is not one of the filter types. This feature is used when the 
        /// event viewer setting "Filter For Displayed States of Event" is set to 
        /// one of its values.  
        /// 
        /// Note that the Type property is special and is treated an inclusive 
        /// filter.  Example: if more than one type is selected the event will
        /// be displayed if it has any of the types in the list given.
        /// 
        /// </summary>
        public void FilterActiveEvents()
        {
            // An entry is kept only if some filter value matches one of its properties. With an
            // empty filter set, every non-deleted event is marked deleted.
            lock (_activeEvents)
            {
                foreach (XFEventInfo functionEventInfo in _activeEvents.Values)
                {
                    lock (functionEventInfo)
                    {
                        if (functionEventInfo.Deleted.Value)
                        {
                            continue;
                        }

                        // If the event does not match any one of the properties in 
                        // the list then the event will get set to deleted status.
                        bool deleteEvent = false;

                        foreach (KeyValuePair<string, object[]> filter in _displayedEventsFilter)
                        {
                            string filterFieldName = filter.Key;
                            object[] filterFieldValue = filter.Value;


                            // Filters on properties the event lacks are skipped, and they neither
                            // keep nor delete it.
                            if (functionEventInfo.Data.ContainsProperty(filterFieldName))
                            {
                                object value = null;

                                // If the value is an enumerated we have to display it with 
                                // its index because the filter works on indexes.
                                if (functionEventInfo[filterFieldName].Value.GetType().IsEnum)
                                {
                                    value = Convert.ToInt32(functionEventInfo[filterFieldName].Value);
                                }
                                else
                                {
                                    value = functionEventInfo[filterFieldName].Value;
                                }

                                foreach (object target in filterFieldValue)
                                {
                                    // object.Equals on boxed values compares type as well. A long
                                    // filter value of 2 does not match an int 2.
                                    if (value.Equals(target))
                                    {
                                        deleteEvent = true;
                                    }
                                }
                            }
                        }

                        if (!deleteEvent)
                        {
                            functionEventInfo.Deleted.Value = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Creates a filter that is an _inclusive_ OR filter for the values 
        /// associated with the propertyName.
        /// </summary>
        /// <param name="propertyName">
        /// Any valid property name for an Event that has a set of 
        /// AdditionalValue objects associated with it.
        /// </param>
        /// <param name="propertyValues">
        /// The value(s) associated with propertyName to use to filter the HMI.
        /// Note: that the value for an Enum has to be an integer index and is not 
        /// case sensitive.  The values returned will be empty if the propertyName
        /// does not exist in Event Objects.
        /// </param>
        public void AddEventFilterElement(String propertyName, Object[] propertyValues)
        {
            // Values for the same property are appended, duplicates included. This method takes no
            // lock, so it must not run while FilterActiveEvents is enumerating on another thread.
            Object[] currentPropertyFilters = null;

            if (_displayedEventsFilter.TryGetValue(propertyName, out currentPropertyFilters))
            {
                IEnumerable<Object> allPropertyFilters = currentPropertyFilters.Concat(propertyValues);

                // If we found the element update the dictionary with the new filters.
                _displayedEventsFilter[propertyName] = allPropertyFilters.ToArray();
            }
            else
            {
                _displayedEventsFilter.Add(propertyName, propertyValues);
            }
        }

        /// <summary>
        /// The entry is removed only if it is still flagged deleted and has no unsaved edits.
        /// Returns whether it was removed.
        /// </summary>
        internal Boolean RemoveFromCache(XFEventInfo eventInfo)
        {
            bool removed = false;

            lock (_activeEvents)
            {
                lock (eventInfo)
                {
                    // Just incase someone has xml editor open while this thread was backing up.
                    if (!eventInfo.Data.IsModified && eventInfo.Deleted.Value)
                    {
                        _activeEvents.Remove(eventInfo.ObjectKey.Value);
                        removed = true;

                        if (Trace9000.Switch.TraceVerbose)
                        {
                            Trace.WriteLine("RemoveFromCache: " + eventInfo.Name);
                        }
                    }
                }
            }

            return removed;
        }

        /// <summary>
        /// Gets the cause count from the database
        /// </summary>
        /// <param name="eventInfo">
        /// The event to get the cause count for.
        /// </param>
        /// <returns>
        /// The cause count in the db.
        /// </returns>
        public CauseListCountItem GetCauseListCount(XFEventInfo eventInfo)
        {
            // This is a synchronous server round trip. The worker calls it outside any lock.
            return Utility.GetCauseListCount(eventInfo.ObjectKey.Value);
        }

        /// <summary>
        /// Loads Event List on clients which are connected to an application server.
        /// In Stand Alone or Central Station it will load all the events.
        /// If a distributed site then it will load events of specified server/owner.
        /// If Central Station then it will load events from all the APP servers.
        /// NOTE: In central station only Master App server will able to load events from
        /// all available servers, Slave App servers will load only their own events.
        /// </summary>
        /// <param name="owner">The application server currently connected to. If in Stand alone then it will be null.</param>
        internal void LoadEventList(Common.CoreApplicationServer owner, Func<QueryExpression, QueryExpression> queryFilter)
        {
            // The whole load runs under the cache lock, so viewers and notification handlers block
            // until every server has been queried.
            lock (_activeEvents)
            {
                if (Utility.IsCentralStation())
                {
                    // In central-station mode owner must not be null, otherwise this throws
                    // NullReferenceException.
                    if (owner.IsMasterApplicationServer)
                    {
                        CollectionCriteria appServerCriteria = new CollectionCriteria();
                        appServerCriteria.TypeFullName = typeof(ApplicationServer).FullName;
                        using (IDataServiceCollection result = ClientServerConnection.Instance.FindCollection(appServerCriteria) as IDataServiceCollection)
                        {
                            foreach (Common.CoreApplicationServer appServer in result)
                            {
                                // Only servers in Connected or ConnectedWarning state are queried.
                                // Events from the other servers stay as they are.
                                if (appServer.ClientServerConnectedStatus == ClientServerConnectedStatus.Connected
                                    || appServer.ClientServerConnectedStatus == ClientServerConnectedStatus.ConnectedWarning)
                                {
                                    LoadEventsFromServer(appServer, queryFilter);
                                }
                            }
                        }
                    }
                    else
                    {
                        LoadEventsFromServer(owner, queryFilter);
                    }
                }
                else
                {
                    // Either standalone or distributed
                    LoadEventsFromServer(null, queryFilter);
                }
            }
        }

        private void LoadEventsFromServer(Common.CoreApplicationServer server, Func<QueryExpression, QueryExpression> queryFilter)
        {
            // This stays null when no server is given. A using block on null is legal and disposes
            // nothing.
            IDisposable selectedObjectContexActivator = null;

            if (server != null)
            {
                selectedObjectContexActivator = new ContextActivator<ISelectedObjectContext>(
                                new SelectedObjectContext(server.DefaultPartitionId, ObjectSelectionOperation.Connect));
            }

            using (new ContextActivator<IRouterSwitchContext>(new UnconditionalRouterSwitchContext()))
            {
                using (selectedObjectContexActivator)
                {
                    // Get all Active events.
                    QueryExpression whereClause = new QueryExpression(
                        typeof(XFEvent),
                        new[]
                        {
                            new CriteriaExpression(CriteriaOperator.Or, typeof(XFEvent), XFEvent.PropertyNames.ActiveStatus, QueryOperator.Equals, EventStateCode.Active),
                            new CriteriaExpression(CriteriaOperator.And, typeof(XFEvent), XFEvent.PropertyNames.Annunciate, QueryOperator.Equals, true)
                        });

                    if (queryFilter != null)
                    {
                        // The filter may rewrite or replace the where clause. Its result is used
                        // as is.
                        whereClause = queryFilter(whereClause);
                    }

                    // Retrieve all events that need to be displayed when first opened.
                    CollectionCriteria activeEventCriteria = new CollectionCriteria(typeof(XFEvent), whereClause.WhereClause, whereClause.WhereArgs.ToArray());

                    using (IDataServiceCollection activeEvents = ClientServerConnection.Instance.FindCollection(activeEventCriteria) as IDataServiceCollection)
                    {
                        // These steps must run in this order: zero the states, reload, set the
                        // counts, then mark still-zero entries deleted. Events the server no
                        // longer returns keep state 0 and get swept.
                        PrepareForServerReconnection(server);

                        LoadEvents(activeEvents);

                        LoadCauseListCounts();

                        CompleteServerRconnection(server);
                    }
                }
            }
        }

        private void PrepareForServerReconnection(Common.CoreApplicationServer server)
        {
            lock (_activeEvents)
            {
                foreach (XFEventInfo data in _activeEvents.Values)
                {
                    if (server == null || data.ApplicationServer.Equals(server.MachineName))
                    {
                        lock (data)
                        {
                            // 0 marks the event as unconfirmed until LoadEvents refreshes it.
                            data.EventState.Value = 0;
                            data.SetCauseListCount(0, false);
                        }
                    }
                }
            }
        }

        private void CompleteServerRconnection(Common.CoreApplicationServer server)
        {
            lock (_activeEvents)
            {
                foreach (XFEventInfo data in _activeEvents.Values)
                {
                    // Entries left at 0 were not returned by this load. They are flagged for the
                    // worker to drop and are not removed directly.
                    if (data.EventState.Value == 0)
                    {
                        if (server == null || data.ApplicationServer.Equals(server.MachineName))
                        {
                            lock (data)
                            {
                                data.Deleted.Value = true;
                            }
                        }
                    }
                }
            }
        }

        internal void RemoveEventsFromServer(Common.CoreApplicationServer server)
        {
            lock (_activeEvents)
            {
                foreach (XFEventInfo data in _activeEvents.Values)
                {
                    // When server is null we remove all events (which means in stand alone or in second server tab 
                    // inside central station).
                    // When server is not null we remove events of specific machine (in distributed or a normal app
                    // server tab inside central station)
                    lock (data)
                    {
                        // Events are only flagged deleted here. The worker removes them after the
                        // cache time.
                        if (server == null || data.ApplicationServer.Equals(server.MachineName))
                        {
                            data.Deleted.Value = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Loads the events from the server.
        /// </summary>
        private void LoadEvents(IDataServiceCollection activeEvents)
        {
            if (activeEvents != null)
            {
                // Disables container loading while enumerating.
                activeEvents.LoadContainerOnEnumeration = false;

                foreach (XFEvent eventObj in activeEvents)
                {
                    // Skips events that were acknowledged automatically and whose acknowledgement
                    // always clears. Every other event is added or updated.
                    if (eventObj.Acknowledged != AcknowledgedStatus.AutoAcked ||
                        eventObj.AckAlwaysClears == false)
                    {
                        QueueModifiedEvent(eventObj);
                    }
                }
            }
        }

        /// <summary>
        /// Updates the cause list count on the event from the server.  
        /// This action requires the server to update the count in the database
        /// before it can be displayed in the event viewer.
        /// </summary>
        private void LoadCauseListCounts()
        {
            // A single argument slot is passed as null. An exception or fault leaves the counts
            // unchanged, so they stay inaccurate and the worker retries them.
            ServerResult result = ClientServerConnection.Instance.ServiceRequest(typeof(IEventServer).FullName, "GetActiveCauseListCount", new object[1]);
            ICollection<CauseListCountItem> activeEventCounts = null;

            if (result.Exception == null && result.Fault == null)
            {
                activeEventCounts = result.OperationResult as ICollection<CauseListCountItem>;
            }

            if (activeEventCounts != null)
            {
                foreach (CauseListCountItem causeListCountItem in activeEventCounts)
                {
                    // Counts for events not in this cache are ignored.
                    ObjectKey eventKey = new ObjectKey(typeof(XFEvent), causeListCountItem.ObjectID);
                    XFEventInfo data = GetEventInfo(eventKey);
                    if (data != null)
                    {
                        lock (data)
                        {
                            data.SetCauseListCount(causeListCountItem);
                        }
                    }
                }
            }
        }
    } // class
}
