/*
 * Event arguments announcing that an object was created under a transaction identifier, which is
 * the only data member added to the base. Its web-service notification carries the sender's
 * optimized object and this type's full name.
 */
namespace LanneDex.CrossFire.Common.Core
{
    using System;
    using System.Globalization;
    using System.Runtime.Serialization;
    using System.Windows;
    using System.Xml.Serialization;

    /// <summary>
    /// Event args that represent an object being created.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "LanneDex.CrossFire.Common.Core")]
    [XmlRoot(Namespace = "http://LanneDex.CrossFire.Common.Core/2007/04", IsNullable = false)]
    public class ObjectCreatedEventArgs : CrossFireEventArgs, IWSNotification
    {
        [DataMember]
        private string _transactionIdentifier;

        public string TransactionIdentifier
        {
            get { return _transactionIdentifier; }
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public ObjectCreatedEventArgs(Type objectType, Guid contextId, string transactionIdentifier)
            : base(contextId)
        {
            _transactionIdentifier = transactionIdentifier;
        }

        public WSNotification ExtractWSNotification(INotifier sender, CultureInfo culture)
        {
            // Unlike the deleted and high-activity notifications, which send NotificationKey, this
            // sends OptimizedObject.
            return new WSNotification(sender.OptimizedObject, this.GetType().FullName);
        }

    }
}
