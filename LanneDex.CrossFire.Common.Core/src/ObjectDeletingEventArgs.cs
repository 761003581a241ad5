namespace LanneDex.CrossFire.Common.Core
{
    using System;
    using System.Runtime.Serialization;
    using System.Windows;
    using System.Xml.Serialization;

    /// <summary>
    /// Event args that represent an object is deleting (within the associated transaction scope).
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "LanneDex.CrossFire.Common.Core")]
    [XmlRoot(Namespace = "http://LanneDex.CrossFire.Common.Core/2007/04", IsNullable = false)]
    public class ObjectDeletingEventArgs : CrossFireEventArgs
    {
        /// <summary>
        /// _parent is not a data member, so only ContextId and Fault survive data contract
        /// serialization.
        /// </summary>
        private ObjectKey _parent;

        /// <summary>
        /// Constructor.
        /// </summary>
        public ObjectDeletingEventArgs(Type objectType, Guid contextId, ObjectKey parent)
            : base(contextId)
        {
            _parent = parent;
        }

        public ObjectKey Parent
        {
            get
            {
                return _parent;
            }
        }
    }
}
