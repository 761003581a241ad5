/*
 * Wraps a notification object with its type name and, optionally, arrays of property names and
 * values for transfer as a data contract. An ObjectKey passed to the constructor is replaced by
 * its ObjectIdentifier, while any other object, null included, is stored as is. Its data contract
 * namespace differs from that of the other types here, so its serialized name differs too.
 */
using System.Runtime.Serialization;

namespace LanneDex.CrossFire.Common.Core
{
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/LanneDex.WebClient.Core.CrossFireService")]
    public class WSNotification
    {
        [DataMember]
        private object _notificationObject;
        [DataMember]
        private string _notificationTypeFullName;
        [DataMember]
        private string[] _properties;
        [DataMember]
        private object[] _values;

        #region Constructor

        public WSNotification()
        { }

        public WSNotification(object notificationObject, string notificationTypeFullName)
        {
            ObjectKey objKey = notificationObject as ObjectKey;
            // not all object types are serializable
            // but ObjectKey is
            if (objKey != null)
            {
                _notificationObject = objKey.ObjectIdentifier;

            }
            else
            {
                _notificationObject = notificationObject;

            }

            _notificationTypeFullName = notificationTypeFullName;
        }

        /// <summary>
        /// Both arrays are stored as given, without comparing their lengths.
        /// </summary>
        public WSNotification(object notificationObject, string notificationTypeFullName, string[] properties, object[] values)
            : this(notificationObject, notificationTypeFullName)
        {
            _properties = properties;
            _values = values;
        }

        #endregion

        #region Accessors

        /// <summary>
        /// Setting this directly skips the ObjectKey conversion done by the constructor.
        /// </summary>
        public object NotificationObject
        {
            get { return _notificationObject; }
            set { _notificationObject = value; }
        }

        public string NotificationTypeFullName
        {
            get { return _notificationTypeFullName; }
            set { _notificationTypeFullName = value; }
        }

        public string[] Properties
        {
            get { return _properties; }
            set { _properties = value; }
        }

        public object[] Values
        {
            get { return _values; }
            set { _values = value; }
        }

        #endregion

        #region object

        /// <summary>
        /// We've overriden this to make the logging screen
        /// easier on the eyes
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Returns null when no type name was given.
            return _notificationTypeFullName;
        }

        #endregion 
    }
}
