using System;
using System.ServiceModel;
using System.Collections.Generic;

namespace LanneDex.CrossFire.Common.ClientInterfaceLayer
{
    public static class EventArgsExtensions
    {
        /// <summary>
        /// Caches, per runtime type, whether PriorityNotification is present. It is shared by all
        /// threads, hence the lock.
        /// </summary>
        private static Dictionary<Type, bool> _eventArgTypes = new Dictionary<Type, bool>();
        
        /// <summary>
        /// Gets if an event args is marked as a priority notification.
        /// </summary>
        /// <param name="eventArgs">EventArgs to examine that are sent when the notification is sent.</param>
        public static bool IsPriority(this EventArgs eventArgs)
        {
            Type type = eventArgs.GetType();
            bool res;

            lock (_eventArgTypes)
            {
                if (_eventArgTypes.ContainsKey(type))
                {
                    return _eventArgTypes[type];                 
                }

                // Passing true means the attribute on a base EventArgs class also counts.
                bool val = type.GetCustomAttributes(typeof(PriorityNotification), true).Length != 0;
                _eventArgTypes[type] = val;
                res = val;
            }

            return res;
        }
    }
}
