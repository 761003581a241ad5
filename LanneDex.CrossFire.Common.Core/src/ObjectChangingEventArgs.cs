namespace LanneDex.CrossFire.Common.Core
{
    using System;
    using System.Collections;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    /// <summary>
    /// Event args that indicates that an object is changing within the associated transaction scope.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "LanneDex.CrossFire.Common.Core")]
    [XmlRoot(Namespace = "http://LanneDex.CrossFire.Common.Core/2007/04", IsNullable = false)]
    public class ObjectChangingEventArgs : CrossFireEventArgs, INotificationFilter
    {
        [DataMember]
        private SortedList _changedProps = new SortedList();

        /// <summary>
        /// Constructor.
        /// </summary>
        public ObjectChangingEventArgs(Type objectType, Guid contextId, PropertyChangedEventArgs[] changedProps)
            : base(contextId)
        {
            for (int x = 0; x < changedProps.Length; x++)
            {
                // A null Property throws ArgumentNullException from SortedList.
                _changedProps[changedProps[x].Property] = changedProps[x];
            }
        }

        /// <summary>
        /// An array of the properties that are changing.
        /// </summary>
        public PropertyChangedEventArgs[] ChangedProperties
        {
            get
            {
                // Returns a fresh array each time; the elements are shared with the event.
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
            // A missing name gives null from the SortedList indexer, which this reads as false.
            return (_changedProps[propertyName] == null) ? false : true;
        }

        /// <summary>
        /// Indexer. Gets the property change object for the given property.
        /// </summary>
        public PropertyChangedEventArgs this[string propertyName]
        {
            get
            {
                // Returns null when the property is not in this event.
                return (_changedProps[propertyName] as PropertyChangedEventArgs);
            }
        }
    }
}
