/*
 * Event arguments reporting that an object was deleted, with its parent key, a transaction
 * identifier and the deleted property values. Deleted properties are indexed by name in a
 * SortedList, so DeletedProperties returns them in name order. ConvertArray is also used by
 * PropertyDeletedEventArgs to store enumerable values as object arrays. The web-service
 * notification sends only the sender's NotificationKey and this type's full name.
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
    /// Event args that indicates that an object has been deleted.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "LanneDex.CrossFire.Common.Core")]
    [XmlRoot(Namespace = "http://LanneDex.CrossFire.Common.Core/2007/04", IsNullable = false)]
    public class ObjectDeletedEventArgs : CrossFireEventArgs, IWSNotification
    {
        [DataMember]
        private SortedList _deletedProps = new SortedList();
        /// <summary>
        /// Not a data member, so Parent is not carried by data-contract serialization.
        /// </summary>
        private ObjectKey _parent;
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
        public ObjectDeletedEventArgs(Type objectType, ObjectKey parent, Guid contextId, string transactionIdentifier, PropertyDeletedEventArgs[] deletedProps)
            : base(contextId)
        {
            _parent = parent;
            _transactionIdentifier = transactionIdentifier;
            for (int x = 0; x < deletedProps.Length; x++)
            {
                // PropertyDeletedEventArgs is not enumerable, so ConvertArray returns it unchanged
                // and the list holds the argument objects that DeletedProperties and the indexer
                // read back.
                _deletedProps[deletedProps[x].Property] = ConvertArray(deletedProps[x]);
            }
        }

        public static Object ConvertArray(Object o)
        {
            // A null value fails the is test and comes back unchanged. A string is enumerable, so
            // "ab" becomes an array holding 'a' and 'b'.
            if (!(o is IEnumerable))
                return o;

            List<Object> returnValue = new List<object>();
            foreach (Object obj in (IEnumerable)o)
            { returnValue.Add(obj); }

            return returnValue.ToArray(); ;
        }

        public ObjectKey Parent
        {
            get
            {
                return _parent;
            }
        }

        /// <summary>
        /// Array of properties and values that were deleted.
        /// </summary>
        public PropertyDeletedEventArgs[] DeletedProperties
        {
            get
            {
                // A new array in key order on each call.
                PropertyDeletedEventArgs[] returnValue = new PropertyDeletedEventArgs[_deletedProps.Count];

                _deletedProps.Values.CopyTo(returnValue, 0);

                return returnValue;
            }
        }

        /// <summary>
        /// Determines whether this event represent a deletion of the given property.
        /// </summary>
        public bool Contains(string propertyName)
        {
            // A missing key gives false; a null propertyName throws.
            return (_deletedProps[propertyName] == null) ? false : true;
        }

        /// <summary>
        /// Gets the deleted values for the given property.
        /// </summary>
        public PropertyDeletedEventArgs this[string propertyName]
        {
            get
            {
                return (_deletedProps[propertyName] as PropertyDeletedEventArgs);
            }
        }

        public WSNotification ExtractWSNotification(INotifier sender, CultureInfo culture)
        {
            return new WSNotification(sender.NotificationKey, this.GetType().FullName);
        }
    }
}
