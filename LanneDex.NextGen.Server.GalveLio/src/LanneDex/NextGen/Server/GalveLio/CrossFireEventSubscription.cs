/*
 * Registers CrossFire client callbacks for created, changed, deleted and status-changed
 * notifications on behalf of subscribers, and routes each notification to the right subscriber.
 * Every callback lands in ReceiveCrossFireNotification, which only queues the matching handler on
 * a shared task chain, so the callback itself does no handling. Created, changed and deleted
 * events are looked up in a per-type subscriber map by the sender's runtime type, while status
 * changes go to every status subscriber. Change events first pass through IsChanged, which drops
 * those touching only properties the object type lists as ignorable. Subscribe must run before
 * notifications can arrive, and Unsubscribe removes the same registrations.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JALBERIO.CCURE9000.P2000.Integration.Driver.Shared;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.NextGen.Common.AssaAbloyObjects;

namespace LanneDex.NextGen.Server.GalveLio
{
    public class CrossFireEventSubscription
    {
        /// <summary>
        /// Filled lazily by IsChanged; a type whose ignore list comes back null is not stored, so
        /// it is asked again on each change event.
        /// </summary>
        private readonly Dictionary<Type, HashSet<string>> _typeDriverIgnoreChangeProperties = new Dictionary<Type, HashSet<string>>();
        /// <summary>
        /// Holds one subscriber per object type; subscribing a second one for the same type
        /// replaces the first in this map.
        /// </summary>
        private readonly Dictionary<Type, Subscriber> _crudSubscribers = new Dictionary<Type, Subscriber>();
        /// <summary>
        /// Every subscriber here receives every status notification, whatever the sender's type.
        /// </summary>
        private readonly List<Subscriber> _statusChangedSubscribers = new List<Subscriber>();
        /// <summary>
        /// Notifications are added here instead of being handled inside the callback.
        /// </summary>
        private readonly TaskChain _processNotificationTaskChain = new TaskChain();

        /// <summary>
        /// For each subscriber a callback is registered once per event type it asks for; a null
        /// array is ignored.
        /// </summary>
        public void Subscribe(params Subscriber[] subscribers)
        {
            if (subscribers == null)
            {
                return;
            }

            foreach (var subscriber in subscribers)
            {
                var crudSubscribed = false;

                if (subscriber.SubscribeToCreatedEvent)
                {
                    Subscribe(subscriber, typeof(ObjectCreatedEventArgs), ReceiveCrossFireNotification);
                    crudSubscribed = true;
                }

                if (subscriber.SubscribeToChangedEvent)
                {
                    Subscribe(subscriber, typeof(ObjectChangedEventArgs), ReceiveCrossFireNotification);
                    crudSubscribed = true;
                }

                if (subscriber.SubscribeToDeletedEvent)
                {
                    Subscribe(subscriber, typeof(ObjectDeletedEventArgs), ReceiveCrossFireNotification);
                    crudSubscribed = true;
                }

                if (subscriber.SubscribeToStatusChangedEvent)
                {
                    Subscribe(subscriber, typeof(StatusChangedEventArgs), ReceiveCrossFireNotification);
                    _statusChangedSubscribers.Add(subscriber);
                }

                // Only subscribers with at least one of created, changed or deleted go into the
                // map; status-only subscribers are reached through the status list alone.
                if (crudSubscribed)
                {
                    _crudSubscribers[subscriber.ObjectType] = subscriber;
                }
            }
        }

        /// <summary>
        /// Passes the object type's full name as a one-entry type list, or null when the subscriber
        /// has no type, and wraps FilterNotificationsBy as a single filter entry when it is set.
        /// </summary>
        private void Subscribe(Subscriber subscriber, Type eventType, EventHandler eventHandler)
        {
            ClientServerConnection.Instance.RegisterTypeClientCallback(eventType,
                subscriber.ObjectType == null ? null : new[] { subscriber.ObjectType.FullName },
                eventHandler,
                NotificationReturn.Synchronous,
                subscriber.FilterNotificationsBy == null ? null : new List<string[]> { subscriber.FilterNotificationsBy });
        }

        /// <summary>
        /// Unregisters the handler once for each event type flag of each mapped subscriber, then
        /// once per status subscriber.
        /// </summary>
        public void Unsubscribe()
        {
            foreach (var subscriber in _crudSubscribers.Values)
            {
                if (subscriber.SubscribeToCreatedEvent)
                {
                    ClientServerConnection.Instance.UnregisterClientCallback(typeof(ObjectCreatedEventArgs), ReceiveCrossFireNotification);
                }

                if (subscriber.SubscribeToChangedEvent)
                {
                    ClientServerConnection.Instance.UnregisterClientCallback(typeof(ObjectChangedEventArgs), ReceiveCrossFireNotification);
                }

                if (subscriber.SubscribeToDeletedEvent)
                {
                    ClientServerConnection.Instance.UnregisterClientCallback(typeof(ObjectDeletedEventArgs), ReceiveCrossFireNotification);
                }
            }

            foreach (var subscriber in _statusChangedSubscribers)
            {
                ClientServerConnection.Instance.UnregisterClientCallback(typeof(StatusChangedEventArgs), ReceiveCrossFireNotification);
            }
        }

        /// <summary>
        /// Dispatches on the runtime type of the event args and captures sender and args in the
        /// queued work; any other event type is dropped without logging beyond the debug line.
        /// </summary>
        private void ReceiveCrossFireNotification(object sender, EventArgs e)
        {
            if (Loggers.Driver.IsDebug)
            {
                Loggers.Driver.Debug(string.Format("Received {0} notification from CrossFire for '{1}'. Pending notification: {2}", e.GetType().Name, (sender as DataServiceObject)?.Property["Name"], _processNotificationTaskChain.PendingTasksCount));
            }

            if (e is ObjectCreatedEventArgs)
            {
                _processNotificationTaskChain.Add(t => ObjectCreated(sender, e));
            }
            else if (e is ObjectChangedEventArgs)
            {
                _processNotificationTaskChain.Add(t => ObjectChanged(sender, e));
            }
            else if (e is ObjectDeletedEventArgs)
            {
                _processNotificationTaskChain.Add(t => ObjectDeleted(sender, e));
            }
            else if (e is StatusChangedEventArgs)
            {
                _processNotificationTaskChain.Add(t => StatusChanged(sender, e));
            }
        }

        private void ObjectCreated(object sender, EventArgs e)
        {
            var dso = sender as DataServiceObject;

            // The type is null when the sender is not a DataServiceObject, and such notifications
            // are dropped.
            var type = dso?.GetType();
            if (type == null)
            {
                return;
            }

            Subscriber subscriber;
            if (_crudSubscribers.TryGetValue(type, out subscriber))
            {
                subscriber.ObjectCreated(dso, e as ObjectCreatedEventArgs);
            }
        }

        private void ObjectChanged(object sender, EventArgs e)
        {
            var dso = sender as DataServiceObject;
            var eventArgs = e as ObjectChangedEventArgs;

            var type = dso?.GetType();
            if (type == null)
            {
                return;
            }

            var message = string.Empty;
            if (Loggers.Driver.IsDebug)
            {
                // Built only when debug logging is on; a null eventArgs lists no properties
                // instead of throwing.
                message = $"Received Object Changed event for '{dso.Property["Name"]}' on property: {string.Join(", ", eventArgs?.ChangedProperties.Select(x => x.Property) ?? new string[] { })}.";
            }

            // IsChanged also returns false when the object or the args are null, so such events
            // stop here.
            if (!IsChanged(dso, eventArgs))
            {
                if (Loggers.Driver.IsDebug)
                {
                    Loggers.Driver.Debug(message + " But driver ignores it.");
                }

                return;
            }

            if (Loggers.Driver.IsDebug)
            {
                Loggers.Driver.Debug(message);
            }

            Subscriber subscriber;
            if (_crudSubscribers.TryGetValue(type, out subscriber))
            {
                subscriber.ObjectChanged(dso, eventArgs);
            }
        }

        private void ObjectDeleted(object sender, EventArgs e)
        {
            var dso = sender as DataServiceObject;

            var type = dso?.GetType();
            if (type == null)
            {
                return;
            }

            Subscriber subscriber;
            if (_crudSubscribers.TryGetValue(type, out subscriber))
            {
                subscriber.ObjectDeleted(dso, e as ObjectDeletedEventArgs);
            }
        }

        /// <summary>
        /// The sender is passed through unchecked and may be of any type.
        /// </summary>
        private void StatusChanged(object sender, EventArgs e)
        {
            var eventArgs = e as StatusChangedEventArgs;

            foreach (var subscriber in _statusChangedSubscribers)
            {
                subscriber.StatusChanged(sender, eventArgs);
            }
        }

        /// <summary>
        /// Evaluates if the object should be considered as changed for the driver to notify upstream.
        /// </summary>
        /// <param name="obj">Changed object.</param>
        /// <param name="e">Change details.</param>
        /// <returns></returns>
        private bool IsChanged(object obj, ObjectChangedEventArgs e)
        {
            // Returns true unless every real property change is one the object's type lists as
            // ignorable. Example: with an ignore set of {"LastModified"}, a change to LastModified
            // alone gives false, while changes to LastModified and Name give true on reaching
            // Name.
            if (obj == null || e == null)
            {
                return false;
            }

            // Objects that expose no ignore list are always treated as changed.
            var item = obj as IHaveDriverIgnoreChangeProperties;
            if (item == null)
            {
                return true;
            }

            HashSet<string> driverIgnoreChangeProperties;
            if (!_typeDriverIgnoreChangeProperties.TryGetValue(item.GetType(), out driverIgnoreChangeProperties))
            {
                var properties = item.GetDriverIgnoreChangeProperties();
                if (properties != null)
                {
                    driverIgnoreChangeProperties = new HashSet<string>(properties);
                    // Cached by the item's runtime type, so later events for the same type reuse
                    // this set without calling GetDriverIgnoreChangeProperties again.
                    _typeDriverIgnoreChangeProperties[item.GetType()] = driverIgnoreChangeProperties;
                }
            }
            
            // if the type does not return any property to be considered in the comparison,
            // then considering changed anyway just to be safe.
            if (driverIgnoreChangeProperties == null)
            {
                return true;
            }

            // Entries whose old and new values are the same object reference are skipped; equal
            // values held in different objects still count as changes.
            foreach (var propertyChange in e.ChangedProperties.Where(x => !ReferenceEquals(x.OldValue, x.NewValue)))
            {
                // Finds a change that should be consider to send to AAL.
                if (!driverIgnoreChangeProperties.Contains(propertyChange.Property))
                {
                    return true;
                }
            }
            
            // Also reached when ChangedProperties is empty, so an event reporting no changed
            // properties is ignored.
            return false;
        }
    }
}
