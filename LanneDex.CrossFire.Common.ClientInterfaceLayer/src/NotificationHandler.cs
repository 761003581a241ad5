using System;
using System.Collections.Generic;
using System.Text;
using LanneDex.CrossFire.Common.Core;

namespace LanneDex.CrossFire.Common.ClientInterfaceLayer
{
    /// <summary>
    /// Base for filters that decide whether a notification reaches Handler. Subclasses hold the
    /// filter state and can absorb the filters of another handler through AddNotifications.
    /// </summary>
    internal abstract class NotificationHandler : IEquatable<NotificationHandler>
    {
        private EventHandler _handler;
        private NotificationReturn _returnMethod = NotificationReturn.CrossFireGetChangedProperties;

        public NotificationHandler(EventHandler eventHandler, NotificationReturn notificationReturn)
        {
            _handler = eventHandler;
            _returnMethod = notificationReturn;
        }

        /// <summary>
        /// Returns the event handler that this NotificationReceiver object is using
        /// </summary>
        public EventHandler Handler
        {
            get { return _handler; }
        }

        /// <summary>
        /// Returns the notification return method that is set for this NotificationReceiverObject
        /// </summary>
        public NotificationReturn ReturnMethod
        {
            get { return _returnMethod; }
        }

        /// <summary>
        /// Returns true if both event handler and notification method is equal to the ones in this object
        /// </summary>
        public bool Equals(NotificationHandler other)
        {
            // Only the other handler's return method is checked. When it is
            // CrossFireGetChangedProperties, only the delegates are compared, so a.Equals(b) and
            // b.Equals(a) can differ.
            if (other._returnMethod == NotificationReturn.CrossFireGetChangedProperties)
            {
                return _handler == other.Handler;
            }
            else
            {
                return (_handler == other.Handler) && (_returnMethod == other._returnMethod);
            }
        }

        /// <summary>
        /// Method that is executed when a notification is to be sent to any listeners
        /// </summary>
        /// <param name="sender">Notifier object that send the object</param>
        /// <param name="e">EventArgs containing information</param>
        /// <returns>Returns true if the event should be sent to the registered listeners.</returns>
        public abstract bool SendNotification(INotifier sender, EventArgs e);

        /// <summary>
        /// Return a list of the object types that this notification handler is listening for.
        /// </summary>
        public abstract List<string> NotificationTypes {get;}

        /// <summary>
        /// Returns a list of properties that this notification handler is listening for for the specified type.
        /// </summary>
        /// <param name="type">The full name of the type that we are filtering on</param>
        public abstract List<string> FilterProperties(string type);

        /// <summary>
        /// Method that copies the notification filters from another notification handler to this object
        /// </summary>
        /// <param name="notificationObject">NotificationHandler to copy from</param>
        public abstract void AddNotifications(NotificationHandler notificationObject);

        public override string ToString()
        {
            // NotificationTypes can be null for an unfiltered handler, which gives an empty
            // string. Types A and B give "A, B, " with a trailing separator.
            String[] typeNames = NotificationTypes?.ToArray();
            StringBuilder output = new StringBuilder();
            if (typeNames != null)
            { 
                for (int i = 0; i < typeNames.Length; i++)
                {
                    output.Append(typeNames[i]).Append(", ");
                }
            }
            return output.ToString();
        }
    }
}
