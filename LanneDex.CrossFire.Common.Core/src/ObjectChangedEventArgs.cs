/*
 * Event arguments reporting property changes made under a transaction identifier. Each constructor
 * indexes its input by property name in a SortedList, so ChangedProperties returns the changes in
 * name order. The indexer and Contains look changes up by name. ExtractWSNotification flattens the
 * changes into parallel arrays of property names and new values for a web-service notification.
 */
namespace LanneDex.CrossFire.Common.Core
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Runtime.Serialization;
    using System.Windows;
    using System.Xml.Serialization;

    /// <summary>
    /// Event args that indicates that an object has been changed.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "LanneDex.CrossFire.Common.Core")]
    [XmlRoot(Namespace = "http://LanneDex.CrossFire.Common.Core/2007/04", IsNullable = false)]
    public class ObjectChangedEventArgs : CrossFireEventArgs, INotificationFilter, IWSNotification
    {
        /// <summary>
        /// Keyed by PropertyChangedEventArgs.Property; a SortedList rejects a null key, so every
        /// change passed in must name its property.
        /// </summary>
        [DataMember]
        private SortedList _changedProps = new SortedList();
        [DataMember]
        private string _transactionIdentifier;

        public string TransactionIdentifier
        {
            get
            {
                return _transactionIdentifier;
            }
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public ObjectChangedEventArgs(Type objectType, Guid contextId, string transactionIdentifier, PropertyChangedEventArgs[] changedProps)
            : base(contextId)
        {
            _transactionIdentifier = transactionIdentifier;
            // A later entry for the same property replaces an earlier one: changes to B, A and
            // then A again leave two entries, the second A and B.
            for (int x = 0; x < changedProps.Length; x++)
            {
                _changedProps[changedProps[x].Property] = changedProps[x];
            }
        }

        public ObjectChangedEventArgs(Guid contextId, string transactionIdentifier, PropertyChangedEventArgs[] changedProps)
            : base(contextId)
        {
            _transactionIdentifier = transactionIdentifier;
            for (int x = 0; x < changedProps.Length; x++)
            {
                _changedProps[changedProps[x].Property] = changedProps[x];
            }
        }

        /// <summary>
        /// An array of the properties that were changed.
        /// </summary>
        public PropertyChangedEventArgs[] ChangedProperties
        {
            get
            {
                // The array is new on each call, so resizing or reordering it leaves the stored
                // list untouched, though the elements are the same objects.
                PropertyChangedEventArgs[] returnValue = new PropertyChangedEventArgs[_changedProps.Count];

                _changedProps.Values.CopyTo(returnValue, 0);

                return returnValue;
            }
        }

        /// <summary>
        /// Determines if this event represents a change to the given property.
        /// </summary>
        public bool Contains(string propertyName)
        {
            // A missing key reads as null and gives false; a null propertyName throws instead.
            return (_changedProps[propertyName] == null) ? false : true;
        }

        /// <summary>
        /// Indexer. Gets the property change object for the given property.
        /// </summary>
        public PropertyChangedEventArgs this[string propertyName]
        {
            get
            {
                return (_changedProps[propertyName] as PropertyChangedEventArgs);
            }
        }

        public WSNotification ExtractWSNotification(INotifier sender, CultureInfo culture)
        {
            WSNotification updatedValues = new WSNotification(sender.NotificationObject, this.GetType().FullName);
            List<string> properties = new List<string>();
            List<object> values = new List<object>();
            if (_changedProps != null)
            {
                foreach (PropertyChangedEventArgs eventArg in _changedProps.Values)
                {
                    // Names and values are appended in the same loop, so index i of Properties
                    // always matches index i of Values.
                    properties.Add(eventArg.Property);
                    //Convert ValueTypes to their Underlying Type
                    if (eventArg.NewValue != null && eventArg.NewValue.GetType().IsEnum)
                        values.Add(Convert.ChangeType(eventArg.NewValue, Enum.GetUnderlyingType(eventArg.NewValue.GetType())));
                    else
                        values.Add(eventArg.NewValue);
                }
                updatedValues.Properties = properties.ToArray();
                updatedValues.Values = values.ToArray();
            }
            updatedValues.NotificationObject = sender.NotificationObject;
            return updatedValues;
        }
    }
}
