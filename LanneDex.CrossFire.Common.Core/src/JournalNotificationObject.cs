/*
 * Journal message record whose public properties read and write private fields one to one, with no
 * validation or conversion. The DataMember attributes sit on the fields, so data contract
 * serialization names members after the fields, such as _messageType. XmlSerializer works from the
 * public read-write properties instead, so the two formats name the same data differently. The
 * type is also marked Serializable, which covers all of these fields.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace LanneDex.CrossFire.Common.Core
{
    [DataContract(Namespace = "LanneDex.CrossFire.Common.Core")]
    [XmlRoot(Namespace = @"http://LanneDex.CrossFire.Common.Core/2007/04", IsNullable = false)]
    [Serializable()]
    public class JournalNotificationObject
    {
        [DataMember]
        string _messageType;
        [DataMember]
        int _messageTypeId;
        [DataMember]
        DateTime _messageTime;
        /// <summary>
        /// Stored independently of _messageTime; setting one never converts or updates the other,
        /// so callers must fill both.
        /// </summary>
        [DataMember]
        DateTime _messageTimeUtc;
        [DataMember]
        ObjectIdentifier _primaryObject;
        [DataMember]
        ObjectIdentifier _secondaryObject;
        /// <summary>
        /// MessageItems hands out this same array reference, so changes made through it show up
        /// here.
        /// </summary>
        [DataMember]
        string[] _messageItems;
        [DataMember]
        string _messageCodeTag;
        [DataMember]
        string _messageCodeText;
        [DataMember]
        int _messageCode;
        [DataMember]
        string _appName;

        public string MessageType
        {
            get { return _messageType; }
            set { _messageType = value; }
        }

        public int MessageTypeId
        {
            get { return _messageTypeId; }
            set { _messageTypeId = value; }
        }

        public DateTime MessageTime
        {
            get { return _messageTime; }
            set { _messageTime = value; }
        }

        public DateTime MessageTimeUtc
        {
            get { return _messageTimeUtc; }
            set { _messageTimeUtc = value; }
        }

        public ObjectIdentifier PrimaryObject
        {
            get { return _primaryObject; }
            set { _primaryObject = value; }
        }

        public ObjectIdentifier SecondaryObject
        {
            get { return _secondaryObject; }
            set { _secondaryObject = value; }
        }

        public string[] MessageItems
        {
            get { return _messageItems; }
            set { _messageItems = value; }
        }

        public string MessageCodeTag
        {
            get { return _messageCodeTag; }
            set { _messageCodeTag = value; }
        }

        public string MessageCodeText
        {
            get { return _messageCodeText; }
            set { _messageCodeText = value; }
        }

        public int MessageCode
        {
            get { return _messageCode; }
            set { _messageCode = value; }
        }

        /// <summary>
        /// Backed by _appName, so the data contract member is named _appName while the XML element
        /// is named ApplicationName.
        /// </summary>
        public string ApplicationName
        {
            get { return _appName; }
            set { _appName = value; }
        }
    }
}
