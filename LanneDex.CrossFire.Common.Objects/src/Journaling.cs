using TORLEVO.Enterprise.Common.Services;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.LogMessageFormats;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Objects.Properties;
using LanneDex.CrossFire.Common.Shared;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Xml;
namespace LanneDex.CrossFire.Common.Objects
{
    /// <summary>
    /// Class representing journal messages.
    /// </summary>
    [Guid("7BF6B202-5917-4dd3-8628-733B1CE1F105")]
    [ClassDescription(typeof(Journaling), "JournalLogDescription")]
    [DataContract(Namespace = "LanneDex.CrossFire.Common.Objects")]
    public class Journaling : DataServiceObject
    {
        /// <summary>
        /// Sets reference type of the journal message (mandatory for new message e.g. new JournalLog<JournalLogType>()).
        /// </summary>
        [DataMember]
        private string _messageType;

        /// <summary>
        /// OUT_parameter | UTC time stored in the JournalLog table - set by the server (SQL UTC_Timestamp data type)
        /// </summary>
        [DataMember]
        private DateTime _messageUTC;

        /// <summary>
        /// Offset between MessageTimestamp and MessageUTC in minutes - set by the server
        /// </summary>
        [DataMember]
        private int _messageLocaleOffset;

        /// <summary>
        /// Name of the Crossfire server machine that posted this event
        /// </summary>
        [DataMember]
        private string _serverName;

        /// <summary>
        /// The server local time with UTC format
        /// </summary>
        [DataMember]
        private DateTime _serverUTC;

        /// <summary>
        /// Offset between ServerUTC time and regional time in minutes
        /// </summary>
        [DataMember]
        private int _serverLocaleOffset;

        /// <summary>
        /// Message format code based on journal message type
        /// </summary>
        [DataMember]
        private int _formatterID;

        /// <summary>
        /// Two strings for primary object FullType and Guid
        /// </summary>
        [DataMember]
        private string _primaryObjectName;

        [DataMember]
        private string _primaryObjectType;

        [DataMember]
        private object _primaryObjectIdentity;

        /// <summary>
        /// Two strings for secondary object FullType & Guid
        /// </summary>
        [DataMember]
        private string _secondaryObjectName;

        [DataMember]
        private string _secondaryObjectType;

        [DataMember]
        private object _secondaryObjectIdentity;

        /// <summary>
        /// <MsgItem1>...</MsgItem1><MsgItem2>...</MsgItem2> ...
        /// </summary>
        [DataMember]
        private string _xmlMessage;

        /// <summary>
        /// ID to combine related messages during alarm processing
        /// </summary>
        [DataMember]
        private object _incidentGUID;

        /// <summary>
        /// Partition page id based on primary object
        /// </summary>
        [DataMember]
        private int _primaryPartitionID;

        /// <summary>
        /// Partition page id based on secondary object
        /// </summary>
        [DataMember]
        private int _secondaryPartitionID;

        /// <summary>
        /// Partition page name from partition table based on primary PartitionId
        /// </summary>
        [DataMember]
        private string _primaryPartitionName;

        /// <summary>
        /// Partition page name from partition table based on secondary PartitionId
        /// </summary>
        [DataMember]
        private string _secondaryPartitionName;

        /// <summary>
        /// Partition id of the journal message
        /// </summary>
        [DataMember]
        private int _partitionID;

        [DataMember]
        private CultureInfo _culture;

        [DataMember]
        internal LocalizationInfo _localizationInfo;

        /// <summary>
        /// Contains formatting options (bitwise enum of all options)
        /// </summary>
        [DataMember]
        private string _formatOptions;

        /// <summary>
        /// Message type Id that may be provided in lieu of, or in addition to, MessageType.  This
        /// can provide for a performance enhancement in some cases.
        /// </summary>
        [DataMember]
        private int _messageTypeId;

        [DataMember]
        private ObjectKey _primaryObjectKey;

        [DataMember]
        private ObjectKey _secondaryObjectKey;

        [DataMember]
        private DataServiceObject _primaryObject;

        [DataMember]
        private DataServiceObject _secondaryObject;

        [DataMember]
        private string _stateCode;

        /// <summary>
        /// List of tasks that should be applied on secondary journal server only if journal is processed before notification is send.
        /// </summary>
        [DataMember]
        private object[] _secondaryServerTasks;

        /// <summary>
        /// Option used for the PartitionID
        /// </summary>
        [DataMember]
        private int _partitionIdRule;

        [DataMember]
        private int _persistOption;

        [DataMember]
        private int _optionId;

        private XmlDocument _xmlDoc;

        /// <summary>
        /// Initializes a new JournalLog instance.
        /// </summary>
        public Journaling()
            : base()
        {
            Initialize();
        }

        /// <summary>
        /// Initializes a new JournalLog instance.
        /// </summary>
        public Journaling(string messageTypeName)
            : base()
        {
            Initialize();
            this._messageType = messageTypeName;
        }

        /// <summary>
        /// Initializes a new JournalLog instance.
        /// </summary>
        public Journaling(Type messageType)
            : base()
        {
            Initialize();
            this._messageType = JournalFormatObjects.LogTypeBases.GetNameFromType(messageType);
        }

        /// <summary>
        /// Gets or sets if journal should be saved to database only.
        /// </summary>
        [DataMember]
        public bool BypassJournalActions { get; set; }

        /// <summary>
        /// Supplementary reporting information
        /// </summary>
        [DataMember]
        public virtual string AdditionalInfo { get; set; }

        /// <summary>
        /// Does not forward the event to the Event Server
        /// </summary>
        [DataMember]
        public virtual bool NoForward { get; set; }

        /// <summary>
        /// Returns MessageUTC; setting a local time computes the message locale offset.
        /// </summary>
        public virtual DateTime MessageDateTime
        {
            // Reading returns UTC and never local time; only the setter uses the local value, and
            // only to derive the offset.
            get { return this.MessageUTC; }
            set
            {
                if (MessageUTC == PlatformValues.MinDate)
                {
                    this._messageLocaleOffset = 0;
                    return;
                }
                // The offset is UTC minus the given local time, in whole minutes, rounded away
                // from zero. For example, UTC 12:00 with local 14:00 gives -120. When MessageUTC
                // is still the minimum date the offset is forced to 0, so MessageUTC must be set
                // before this.
                this._messageLocaleOffset = (int)Math.Round((this.MessageUTC - value).TotalMinutes, 0, MidpointRounding.AwayFromZero);
            }
        }

        /// <summary>
        /// Returns ServerUTC; setting a local time computes the server locale offset.
        /// </summary>
        public virtual DateTime ServerDateTime
        {
            get { return this.ServerUTC; }
            set
            {
                if (ServerUTC == PlatformValues.MinDate)
                {
                    this._serverLocaleOffset = 0;
                    return;
                }
                // The rule is the same as for MessageDateTime. For example, UTC 12:00 with local
                // 07:30 gives 270. ServerUTC must be set first, or the offset becomes 0.
                this._serverLocaleOffset = (int)Math.Round((this.ServerUTC - value).TotalMinutes, 0, MidpointRounding.AwayFromZero);
            }
        }

        /// <summary>
        /// This property should be used for performance gains instead of MessageType in situations where MessageType is not required.
        /// </summary>
        public virtual int MessageTypeId
        {
            get
            {
                return _messageTypeId;
            }
            set
            {
                _messageTypeId = value;
            }
        }

        /// <summary>
        /// Returns the journal message text
        /// </summary>
        public virtual string MessageText
        {
            get
            {
                if (this._localizationInfo == null)
                {
                    this._localizationInfo = new LocalizationInfo();
                }

                // The text is always empty here. The getter only ensures that localization info
                // exists.
                return "";
            }
        }

        /// <summary>
        /// Message type code (ID) - default from database.
        /// Use prior to writing journal message if supplying an alternative MessageFormat.
        /// This property should not be used in conjunction with the MessageType property.
        /// example: message.FormatType =(int)<alternateformat>.
        /// </summary>
        public int FormatType
        {
            set
            {
                _optionId = value;
            }
        }

        /// <summary>
        /// store ObjectKey of PrimaryObject or return default
        /// </summary>
        public virtual ObjectKey PrimaryObjectKey
        {
            get
            {
                // A stored key is returned as is, but its Guid is first overwritten with
                // PrimaryObjectIdentity, which changes the stored key itself. Without a stored
                // key, a new key is built from the type name with identifier 0.
                ObjectKey objectKey = null;
                if (_primaryObjectKey != null)
                {
                    objectKey = _primaryObjectKey;
                    objectKey.Guid = this.PrimaryObjectIdentity;
                    return objectKey;
                }
                Type T = null;
                string fullTypeName = this.PrimaryObjectType;
                if (string.IsNullOrEmpty(fullTypeName))
                {
                    // This calls GetType() on a Type object, so the fallback class type is the
                    // runtime type of a Type object, not JournalLog itself.
                    T = typeof(JournalLog).GetType();
                }
                else
                {
                    T = TypeManager.Instance[fullTypeName];
                }
                //if name in list use it otherwise use JournalLog
                if (T == null)
                {
                    T = typeof(JournalLog).GetType();
                }

                if (T != null)
                {
                    objectKey = new ObjectKey(T, 0);
                    objectKey.Guid = PrimaryObjectIdentity;
                }
                return objectKey;
            }
            set
            {
                ObjectKey objectKey = value;
                if (objectKey != null)
                {
                    PrimaryObjectType = objectKey.ClassType.FullName;
                    // The cast to Guid throws if the key's Guid is null or holds another type. The
                    // type name and identity are copied before the key is stored, so the getter
                    // can rebuild from them.
                    PrimaryObjectIdentity = objectKey.Guid;
                }
                _primaryObjectKey = objectKey;
            }
        }

        /// <summary>
        /// store ObjectKey of SecondaryObject or return default
        /// </summary>
        public virtual ObjectKey SecondaryObjectKey
        {
            get
            {
                // This mirrors PrimaryObjectKey: a stored key has its Guid overwritten from
                // SecondaryObjectIdentity, and a missing one is rebuilt from SecondaryObjectType
                // with identifier 0.
                ObjectKey objectKey = null;
                if (_secondaryObjectKey != null)
                {
                    objectKey = _secondaryObjectKey;
                    objectKey.Guid = this.SecondaryObjectIdentity;
                    return objectKey;
                }
                Type T = null;
                string fullTypeName = this.SecondaryObjectType;
                if (string.IsNullOrEmpty(fullTypeName))
                {
                    T = typeof(JournalLog).GetType();
                }
                else
                {
                    T = TypeManager.Instance[fullTypeName];
                }
                //if name in list use it otherwise use JournalLog
                if (T == null)
                {
                    T = typeof(JournalLog).GetType();
                }

                if (T != null)
                {
                    objectKey = new ObjectKey(T, 0);
                    objectKey.Guid = SecondaryObjectIdentity;
                }
                return objectKey;
            }
            set
            {
                ObjectKey objectKey = value;
                if (objectKey != null)
                {
                    SecondaryObjectType = objectKey.ClassType.FullName;
                    SecondaryObjectIdentity = objectKey.Guid;
                }
                _secondaryObjectKey = objectKey;
            }
        }

        /// <summary>
        /// Formatting options
        /// </summary>
        public string MessageOptions
        {
            set
            {
                _formatOptions = value;
            }
        }

        public virtual DataServiceObject PrimaryObject
        {
            get
            {
                return _primaryObject;
            }
            set
            {
                _primaryObject = value;

                // Setting an object also sets the key. An object without its own key gets a new
                // key built from its runtime type. Setting null clears only the stored key and
                // leaves the type name and identity as they were.
                if (_primaryObject != null)
                {
                    if (_primaryObject.ObjectKey == null)
                    {
                        PrimaryObjectKey = new ObjectKey(_primaryObject.GetType());
                    }
                    else
                    {
                        PrimaryObjectKey = _primaryObject.ObjectKey;
                    }
                }
                else
                {
                    _primaryObjectKey = null;
                }
            }
        }

        public virtual DataServiceObject SecondaryObject
        {
            get
            {
                return _secondaryObject;
            }
            set
            {
                _secondaryObject = value;

                // The rule is the same as for PrimaryObject: the key comes from the object or from
                // its type, and null clears only the stored key.
                if (_secondaryObject != null)
                {
                    if (_secondaryObject.ObjectKey == null)
                    {
                        SecondaryObjectKey = new ObjectKey(_secondaryObject.GetType());
                    }
                    else
                    {
                        SecondaryObjectKey = _secondaryObject.ObjectKey;
                    }
                }
                else
                {
                    _secondaryObjectKey = null;
                }
            }
        }

        public virtual string StateCode
        {
            get
            {
                if (_stateCode == null)
                    return "";
                else
                    return _stateCode;
            }
        }
        private string _appName;

        public string AppName
        {
            get { return _appName; }
            set { _appName = value; }
        }


        public int MessageOptionID
        {
            get { return _optionId; }
        }


        /// <summary>
        /// Override format id to use for journal message. Use the value of one of the
        /// JournalFormatValues.xxx_Format constants for this value.
        /// </summary>
        public int FormatObjectID
        {
            set
            {
                _formatterID = value;
            }
        }

        /// <summary>
        /// List of tasks that should be applied on secondary journal server only if journal is processed before notification is send.
        /// </summary>
        public object[] SecondaryServerTasks
        {
            get
            {
                return _secondaryServerTasks;
            }
            set
            {
                _secondaryServerTasks = value;
            }
        }

        /// <summary>
        /// Selects the partition id rule to be applied on the journal class
        /// before it is sent to client notify or stored in the database.
        /// </summary>
        public JournalPartitionRule PartitionIDRule
        {
            get { return (JournalPartitionRule)_partitionIdRule; }
            set { _partitionIdRule = (int)value; }
        }



        /// <summary>
        /// stores a key for the journal partitionID or returns an appropriate object key for the partitionID
        /// </summary>
        public virtual ObjectKey PartitionKey
        {
            get
            {
                // Any PartitionID below 1 maps to a partition key with id 0.
                if (PartitionID < 1)
                    return new ObjectKey(typeof(Partition), 0);
                else
                    return new ObjectKey(typeof(Partition), PartitionID);
            }
            set
            {
                // A null key, a null value list or a null first value falls back to the server's
                // default partition id. This needs a live application server connection.
                if (value == null || value.Values == null || value.Values[0] == null)
                {
                    PartitionID = ApplicationServerClient.Instance.ApplicationServer.DefaultPartitionId;
                }
                else
                {
                    // Only the first identifier value is used, and it must be an int, or the cast
                    // throws.
                    PartitionID = (int)value.Values[0];
                }
            }
        }

        /// <summary>
        /// Specifies processing option for the journal message. Default value will be set from the
        /// journal log table.
        /// </summary>
        public virtual JournalLogProcessControlEnum PersistOption
        {
            get
            {
                return (JournalLogProcessControlEnum)this._persistOption;
            }

            set
            {
                this._persistOption = (int)value;
            }
        }

        /// <summary>
        /// Adds a message item and sets the message code.
        /// </summary>
        /// <param name="tag">Message tag.</param>
        /// <param name="messageText">Message text.</param>
        /// <param name="messageCode">Localization code for message.</param>
        public void SetMessageCode(string tag, string messageText, int messageCode)
        {
            // A null or empty tag adds no item, but the format code is still set.
            if (tag != null && tag.Length > 0)
            {
                this.AddMessageItem(tag, messageText);
            }
            // The code is cut to short, so values outside -32768..32767 wrap; for example 40000
            // becomes -25536. The assignment after it writes the same field FormatType already
            // wrote.
            short formatCode = (short)messageCode;
            this.FormatType = formatCode;
            _optionId = formatCode;

            // StateCode is also kept in its own field so the StateCode property can return it
            // without parsing the XML.
            if (tag != null && tag.Equals("StateCode"))
            {
                this._stateCode = messageText;
            }
        }
        /// <summary>
        /// Add a named item to the journal message XmlMessage - use to hold message text
        /// </summary>
        /// <param name="tag">Name of the message item (XML Tag name).</param>
        /// <param name="messageItem">String representation of message data.</param>
        public void AddMessageItem(string tag, string messageItem)
        {
            AddMessageItem(tag, messageItem, false);
        }

        /// <summary>
        /// Add a named item with an object() to the journal message XmlMessage - use to hold message text
        /// </summary>
        /// <param name="tag">Name of the message item (XML Tag name).</param>
        /// <param name="messageItem">String representation of message data.</param>
        public void AddMessageItem(string tag, object messageItem)
        {
            // A null tag or null item is ignored silently. An exact ObjectKey is added as inner
            // XML; any other non-string is converted with the invariant culture, so output does
            // not depend on the server locale.
            if (tag == null || messageItem == null)
            {
                return;
            }

            if (messageItem.GetType() == typeof(System.String))
            {
                AddMessageItem(tag, (string)messageItem, false);
            }
            else if (messageItem.GetType() == typeof(ObjectKey))
            {
                ObjectKey key = (ObjectKey)messageItem;
                AddMessageItem(tag, key.ToString(), true);
            }
            else
            {
                AddMessageItem(tag, Convert.ToString(messageItem, CultureInfo.InvariantCulture), false);
            }
        }

        /// <summary>
        /// Adds the messageItemXml to the LogMessage field.
        /// </summary>
        /// <param name="messageItemXml">The message item XML.</param>
        public void AddMessageItem(string messageItemXml)
        {
            // An unparseable fragment is reported as MessageLoggingException. Only the fragment's
            // root name and inner XML are copied, so attributes on its root are dropped. Unlike
            // the tag overload, a repeated name appends a second element.
            if (messageItemXml == null || this._xmlDoc == null)
            {
                return;
            }

            try
            {
                XmlDocument messageItemXmlDoc = new XmlDocument();
                messageItemXmlDoc.LoadXml(messageItemXml);

                XmlNode messageItemXmlNode = messageItemXmlDoc.DocumentElement;

                XmlNode xmlNode = _xmlDoc.CreateElement(messageItemXmlNode.Name);

                if (messageItemXmlNode.Name.Equals("StateCode"))
                {
                    this._stateCode = messageItemXmlNode.InnerText;
                }

                xmlNode.InnerXml = messageItemXmlNode.InnerXml;

                XmlNode messageElement = _xmlDoc.DocumentElement;

                messageElement.AppendChild(xmlNode);
            }
            catch (XmlException e)
            {
                if (trace.TraceError)
                {
                    Trace.WriteLine(String.Format(CultureInfo.CurrentCulture, "Exception on processing Audit XML Message - " + e, new object[0]), "AuditLog Persistent Object");
                }

                throw new MessageLoggingException(String.Format(Resources.AuditMessageException, "AuditLog.AddMessageItem"), e);
            }
            catch (InvalidOperationException e)
            {
                if (trace.TraceError)
                {
                    Trace.WriteLine(String.Format(CultureInfo.CurrentCulture, "Exception on processing Audit XML Message - " + e, new object[0]), "AuditLog Persistent Object");
                }

                throw new MessageLoggingException(String.Format(Resources.AuditMessageException, "AuditLog.AddMessageItem"), e);
            }
            finally
            {
                // XmlMessage is resynced from the document even when parsing failed, so it always
                // matches _xmlDoc.
                this.XmlMessage = this._xmlDoc.OuterXml;
            }
        }

        /// <summary>
        /// add an object type and full name to the message - protected because only derived classes know
        /// what the name of the 'type' XML node tag will be.
        /// </summary>
        /// <param name="tag">Message item tag.</param>
        /// <param name="objectType">Message type.</param>
        public void AddObjectType(string tag, Type objectType)
        {
            // A null type or empty tag throws here, while AddMessageItem would silently ignore a
            // null tag. Only the short type name is stored, not the full name.
            if (objectType == null || tag == null || tag.Length == 0)
            {
                throw new ArgumentException("Null type or empty string tag");
            }

            AddMessageItem(tag, objectType.Name);
        }

        /// <summary>
        /// Builds the array of values used to store the journal message. Any exceptions will be reported as
        /// a Trace.WriteLine().
        /// </summary>
        public virtual object[] GetMessageArray()
        {
            // Only an index error is caught. Other exceptions, such as an invalid cast on an
            // identifier value, still reach the caller.
            try
            {
                // The row has 24 slots. Slots 0, 21 and 22 are never filled and stay null. The
                // rest follow the storage column order shown in the trailing comments, so an index
                // must not move without the storage side changing too.
                object[] messageArray = new object[24];

                #region UPDATE MY TIMESTAMP INFO

                // The timestamps are normalised before the row is read, so every stored entry has
                // a server time, a local offset and a message time within a storable year range.
                if (this._serverUTC == PlatformValues.MinDate)
                {
                    this.ServerUTC = DateTime.UtcNow;
                }

                // A zero or negative offset is treated as not yet set and is recomputed from the
                // local clock. A server west of UTC has a negative offset and is recomputed on
                // every call.
                if (this._serverLocaleOffset <= 0)
                {
                    this.ServerDateTime = DateTime.Now;
                }

                // A MessageUTC still at the initial minimum date, or outside 1900 to 9990, is
                // replaced by the current UTC time.
                if (this.MessageUTC.Year < 1900 || this.MessageUTC.Year > 9990)
                {
                    this.MessageUTC = DateTime.UtcNow;
                }

                // ServerUTC is clamped rather than replaced: years before 1900 become 1 Jan 1900,
                // and years after 9990 become 1 Jan 9000.
                if (this.ServerUTC.Year < 1900)
                {
                    this.ServerUTC = new DateTime(1900, 1, 1);
                }
                else if (this.ServerUTC.Year > 9990)
                {
                    this.ServerUTC = new DateTime(9000, 1, 1);
                }

                // ServerName is always overwritten with the local machine name, so a value set
                // earlier never reaches the row.
                this.ServerName = CoreEnvironment.MachineName;

                #endregion UPDATE MY TIMESTAMP INFO

                messageArray[1] = this.MessageType; // MessageType
                messageArray[2] = this.MessageUTC; // MessageTimestamp
                messageArray[3] = this.MessageLocaleOffset; // Message ServerLocaleOffset in Minutes
                messageArray[4] = this.ServerName; // ServerName
                messageArray[5] = this.ServerUTC; // ServerTimestamp
                messageArray[6] = this.ServerLocaleOffset; // ServerUTCOffset in Minutes
                messageArray[7] = this.FormatterID; // FormatterID
                messageArray[8] = this.PrimaryObjectName; // PrimaryObjectName
                messageArray[9] = this.PrimaryObjectType; // PrimaryObjectType
                messageArray[10] = this.PrimaryObjectIdentity; // PrimaryObjectId
                messageArray[11] = this.SecondaryObjectName; // SecondaryObjectName
                messageArray[12] = this.SecondaryObjectType; // SecondaryObjectType
                messageArray[13] = this.SecondaryObjectIdentity; // SecondaryObjectId

                DataServiceObject primaryObj = null;
                DataServiceObject secondaryObj = null;

                // The maintenance check runs only for a primary key whose class implements
                // IMaintenanceMode and whose first identifier value is a positive int. ClassType
                // is read before the null checks that follow, so those checks do not guard it; the
                // getter never returns null, because it falls back to a default key.
                if (typeof(IMaintenanceMode).IsAssignableFrom(this.PrimaryObjectKey.ClassType) &&
                   null != this.PrimaryObjectKey &&
                   null != this.PrimaryObjectKey.ObjectIdentifier &&
                   null != this.PrimaryObjectKey.ObjectIdentifier.Values &&
                   this.PrimaryObjectKey.ObjectIdentifier.Values.Length > 0 &&
                   (int)this.PrimaryObjectKey.ObjectIdentifier.Values[0] > 0)
                {
                    if (this.PrimaryObject != null)
                    {
                        primaryObj = this.PrimaryObject;
                    }
                    else
                    {
                        // No primary object is attached, so it is fetched from the server by key
                        // only to read its maintenance flag.
                        primaryObj = ClientServerConnection.Instance.FindObject(this.PrimaryObjectKey, false) as DataServiceObject;
                    }
                }

                // This is the same rule as for the primary object: only a positive int identifier
                // on an IMaintenanceMode class triggers the lookup, and an object already attached
                // is used before the server is asked.
                if (typeof(IMaintenanceMode).IsAssignableFrom(this.SecondaryObjectKey.ClassType) &&
                    null != this.SecondaryObjectKey &&
                    null != this.SecondaryObjectKey.ObjectIdentifier &&
                    null != this.SecondaryObjectKey.ObjectIdentifier.Values &&
                    this.SecondaryObjectKey.ObjectIdentifier.Values.Length > 0 &&
                    (int)this.SecondaryObjectKey.ObjectIdentifier.Values[0] > 0)
                {
                    if (this.SecondaryObject != null)
                    {
                        secondaryObj = this.SecondaryObject;
                    }
                    else
                    {
                        secondaryObj = ClientServerConnection.Instance.FindObject(this.SecondaryObjectKey, false) as DataServiceObject;
                    }
                }

                // The marker item is spliced in just before the last '<', which is the closing
                // root tag. For example, "<LogMessage><A>x</A></LogMessage>" becomes
                // "<LogMessage><A>x</A><PrimaryObjectMaintenanceMode>On</PrimaryObjectMaintenanceMode></LogMessage>".
                // The Contains test stops a second marker when the row is built again.
                if (primaryObj != null && primaryObj is IMaintenanceMode && (primaryObj as IMaintenanceMode).MaintenanceMode && !this.XmlMessage.Contains("PrimaryObjectMaintenanceMode"))
                {
                    //this._xmlMessage already holds XmlMessage.LogItems, therefore we need to add PrimaryObjectMaintenanceMode item 
                    //inside <LogMessage> tags, at the end:
                    //<LogMessage><LogItemsFromXmlMessage…><PrimaryObjectMaintenanceMode> or
                    //<LogMessage><LogMessage2Items…><LogItemsFromXmlMessage…><PrimaryObjectMaintenanceMode>
                    this.XmlMessage = this.XmlMessage.Substring(0, this.XmlMessage.LastIndexOf("<")) +
                                    "<PrimaryObjectMaintenanceMode>On</PrimaryObjectMaintenanceMode>" +
                                    this.XmlMessage.Substring(this.XmlMessage.LastIndexOf("<"));
                }
                // This uses the same splice as the primary marker. It runs second, so when both
                // objects are in maintenance mode the secondary item lands after the primary one.
                if (secondaryObj != null && secondaryObj is IMaintenanceMode && (secondaryObj as IMaintenanceMode).MaintenanceMode && !this.XmlMessage.Contains("SecondaryObjectMaintenanceMode"))
                {
                    //this._xmlMessage already holds XmlMessage.LogItems, therefore we need to add SecondaryObjectMaintenanceMode item 
                    //inside <LogMessage> tags, at the end:
                    //<LogMessage><LogItemsFromXmlMessage…><SecondaryObjectMaintenanceMode> or
                    //<LogMessage><LogMessage2Items…><LogItemsFromXmlMessage…><SecondaryObjectMaintenanceMode>
                    this.XmlMessage = this.XmlMessage.Substring(0, this.XmlMessage.LastIndexOf("<")) +
                                    "<SecondaryObjectMaintenanceMode>On</SecondaryObjectMaintenanceMode>" +
                                    this.XmlMessage.Substring(this.XmlMessage.LastIndexOf("<"));
                }

                messageArray[14] = this.XmlMessage; // <MsgItem1>...</MsgItem1><MsgItem2>...</MsgItem2> ...
                messageArray[15] = this._incidentGUID; // IncidentGUID
                messageArray[23] = this.MessageTypeId; // Message type id
                messageArray[20] = this.PartitionID; //fixed maintenance partition, 0 = no partition set
                messageArray[16] = this.PrimaryPartitionID;
                messageArray[18] = this.PrimaryPartitionName;
                messageArray[17] = this.SecondaryPartitionID;
                messageArray[19] = this.SecondaryPartitionName;

                return messageArray;
            }
            catch (IndexOutOfRangeException e)
            {
                if (trace.TraceError)
                {
                    Trace.WriteLine(String.Format(CultureInfo.CurrentCulture, "Exception on save journal message - " + e, new object[0]), "JournalLog");
                }
            }

            return null;
        }

        /// <summary>
        /// Sends the journal message.
        /// </summary>
        /// <returns>ServerResult.Success if it succeeded, else error code.</returns>
        public virtual ServerResult Send()
        {
            return SendIt(typeof(Journaling));
        }

        /// <summary>
        /// Calls a concrete type's Send method (implied) with all of the mechanics of actually sending
        /// a journal message to an explicitly cast type of JournalMessage.
        /// </summary>
        /// <param name="Mtype">Type that contains Send method to use for this call.</param>
        /// <returns>ServerResult.Success if it succeeded, else returns error condition result.</returns>
        protected ServerResult SendIt(Type Mtype)
        {
            // A message type is required before sending. Object names are merged into the XML
            // first so the sent copy carries them.
            if (string.IsNullOrEmpty(this._messageType))
            {
                throw new MessageLoggingException(Resources.JournalMessageException);
            }
            UpdateMessage();
            this.XmlMessage = this._xmlDoc.OuterXml;
            // A thin client cannot write the journal, so it sends the entry as a creation
            // notification through the client interface engine. Every other deployment calls the
            // journal service directly.
            if (CoreEnvironment.CrossfireDeployment == DeploymentType.ThinClient)
            {
                var eArgs = new ObjectCreatedEventArgs(Mtype, Guid.NewGuid(), "");
                return ClientServerConnection.Instance.ServiceRequest(typeof(IClientInterfaceEngine).FullName, "Notify", new object[] { this, eArgs, true });
            }
            return ClientServerConnection.Instance.ServiceRequest(typeof(IJournalServiceProvider).FullName, "Journal", new object[] { this });
        }

        /// <summary>
        /// Allows derived classes to add to list of nodes being used
        /// for journal format id computation.
        /// </summary>
        /// <param name="nodeNames">List of all xml nodes found in this message (partial list).</param>
        protected virtual void addXmlNodeNames(List<string> nodeNames)
        {
            // The names of attached objects count toward the format id even when UpdateMessage has
            // not yet added them as XML items.
            if (this.PrimaryObject != null && !nodeNames.Contains("PrimaryObjectName"))
                nodeNames.Add("PrimaryObjectName");
            if (this.SecondaryObject != null && !nodeNames.Contains("SecondaryObjectName"))
                nodeNames.Add("SecondaryObjectName");
        }

        /// <summary>
        /// Gets the format id for this message.
        /// </summary>
        /// <param name="typeId">Message type id.</param>
        /// <returns>Message format id.</returns>
        public virtual int FormatId(int typeId)
        {
            try
            {
                // this catch essentially protects against a race
                // condition where a null _xmlDoc is being used in
                // this method and one of the addMessageItem() methods
                // has not finished instantiating the CustomLogMessage
                // or LogMessage
                if (this._xmlDoc == null && string.IsNullOrEmpty(this.XmlMessage))
                    return JournalFormatObjects.FormatId(this.MessageType, typeId, this.XmlMessage);
                else if (this._xmlDoc == null)
                    this.XmlMessage = this.XmlMessage;

                // Node names are de-duplicated, so repeated items count once when the format is
                // picked.
                XmlNodeList xmlNodes = this._xmlDoc.DocumentElement.ChildNodes;

                List<string> nameList = new List<string>();
                foreach (XmlNode node in xmlNodes)
                {
                    if (!nameList.Contains(node.Name))
                        nameList.Add(node.Name);
                }

                // allows this to be overridden so derived journal log types can
                // have a custom set of xml node names that represent this message
                addXmlNodeNames(nameList);

                return JournalFormatObjects.FormatId(this.MessageType, typeId, nameList.ToArray());
            }
            catch
            {
                return JournalFormatObjects.FormatId(this.MessageType, typeId, this.XmlMessage);
            }
        }

        public virtual string MessageType
        {
            get
            {
                if (this._messageType == null)
                    this._messageType = string.Empty;
                return this._messageType;
            }
            set
            {
                _messageType = value;
            }
        }

        /// <summary>
        /// OUT_parameter | UTC time stored in the JournalLog table - set by the server (SQL UTC_Timestamp data type)
        /// </summary>
        public virtual DateTime MessageUTC
        {
            get
            {
                return this._messageUTC;
            }
            set
            {
                // The time is stored as UTC. A value of unspecified kind is treated as local and
                // converted.
                value = value.ToUniversalTime();
                this._messageUTC = value;
            }
        }

        /// <summary>
        /// Offset between MessageTimestamp and MessageUTC in minutes - set by the server
        /// </summary>
        public virtual int MessageLocaleOffset
        {
            get
            {
                return this._messageLocaleOffset;
            }
            set
            {
                _messageLocaleOffset = value;
            }
        }

        public virtual string ServerName
        {
            get
            {
                if (this._serverName == null)
                    this._serverName = string.Empty;
                return this._serverName;
            }
            set
            {
                _serverName = value;
            }
        }

        public virtual DateTime ServerUTC
        {
            get
            {
                return this._serverUTC;
            }
            set
            {
                value = value.ToUniversalTime();
                this._serverUTC = value;
            }
        }

        public virtual int ServerLocaleOffset
        {
            get
            {
                return this._serverLocaleOffset;
            }
        }

        public virtual int FormatterID
        {
            get
            {
                return this._formatterID;
            }
        }

        public virtual string PrimaryObjectName
        {
            get
            {
                if (this._primaryObjectName == null)
                    this._primaryObjectName = string.Empty;
                return this._primaryObjectName;
            }
            set
            {
                _primaryObjectName = value;
            }
        }

        public virtual string PrimaryObjectType
        {
            get
            {
                if (this._primaryObjectType == null)
                    this._primaryObjectType = string.Empty;
                return this._primaryObjectType;
            }
            set
            {
                _primaryObjectType = value;
            }
        }

        public virtual Guid PrimaryObjectIdentity
        {
            get
            {
                if (this._primaryObjectIdentity == null)
                    return Guid.Empty;
                return (Guid)this._primaryObjectIdentity;
            }
            set
            {
                _primaryObjectIdentity = value;
            }
        }

        public virtual string SecondaryObjectName
        {
            get
            {
                if (this._secondaryObjectName == null)
                    this._secondaryObjectName = string.Empty;
                return this._secondaryObjectName;
            }
            set
            {
                _secondaryObjectName = value;
            }
        }

        public virtual string SecondaryObjectType
        {
            get
            {
                if (this._secondaryObjectType == null)
                    this._secondaryObjectType = string.Empty;
                return this._secondaryObjectType;
            }
            set
            {
                _secondaryObjectType = value;
            }
        }

        public virtual Guid SecondaryObjectIdentity
        {
            get
            {
                if (this._secondaryObjectIdentity == null)
                    return Guid.Empty;
                return (Guid)this._secondaryObjectIdentity;
            }
            set
            {
                _secondaryObjectIdentity = value;
            }
        }

        /// <summary>
        /// Format : <MsgItem1>...</MsgItem1><MsgItem2>...</MsgItem2> ...
        /// </summary>
        public virtual string XmlMessage
        {
            get
            {
                if (this._xmlMessage == null)
                    return string.Empty;
                return this._xmlMessage;
            }
            set
            {
                // Null is stored as an empty string. The document is rebuilt whenever the text
                // differs from it. Bad XML leaves _xmlDoc as it was; when it is null, item
                // additions are then ignored.
                this._xmlMessage = (value == null ? "" : value);
                if (!string.IsNullOrEmpty(this._xmlMessage) && (this._xmlDoc == null || this._xmlDoc.OuterXml != this._xmlMessage))
                {
                    try
                    {
                        XmlDocument doc = new XmlDocument();
                        doc.LoadXml(value);
                        this._xmlDoc = doc;
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        public virtual Guid IncidentGUID
        {
            get
            {
                if (this._incidentGUID == null)
                    return Guid.Empty;
                return (Guid)this._incidentGUID;
            }
            set
            {
                _incidentGUID = value;
            }
        }

        public virtual int PrimaryPartitionID
        {
            get
            {
                return this._primaryPartitionID;
            }
            set
            {
                _primaryPartitionID = value;
            }
        }

        public virtual int SecondaryPartitionID
        {
            get
            {
                return this._secondaryPartitionID;
            }
            set
            {
                _secondaryPartitionID = value;
            }
        }

        public virtual string PrimaryPartitionName
        {
            get
            {
                return this._primaryPartitionName;
            }
            set
            {
                this._primaryPartitionName = value;
            }
        }

        public virtual string SecondaryPartitionName
        {
            get
            {
                return this._secondaryPartitionName;
            }
            set
            {
                this._secondaryPartitionName = value;
            }
        }

        public virtual int PartitionID
        {
            get
            {
                return this._partitionID;
            }
            set
            {
                _partitionID = value;
            }
        }

        private void Initialize()
        {
            //sets default values in the journal log class.
            this._culture = CultureInfo.CurrentCulture;
            // Every new entry starts with empty root LogMessage XML. Items are added as its
            // children, and the maintenance-mode splice expects that closing root tag to come
            // last.
            _partitionIdRule = 1;
            _persistOption = 0;
            _messageUTC = PlatformValues.MinDate;
            _serverUTC = PlatformValues.MinDate;
            _xmlDoc = new XmlDocument();
            _xmlDoc.LoadXml("<LogMessage></LogMessage>");
            _messageType = string.Empty;
        }

        /// <summary>
        /// Add a named item to the journal message XmlMessage - use to hold message text
        /// </summary>
        /// <param name="tag">Name of the message item (XML Tag name).</param>
        /// <param name="messageItem">String representation of message data.</param>
        /// <param name="xmlNode">True if messageItem holds XML content.</param>
        private void AddMessageItem(string tag, string messageItem, bool xmlNode)
        {
            if (tag == null || messageItem == null || this._xmlDoc == null)
            {
                return;
            }

            try
            {
                // An empty tag throws an ArgumentException, which is not caught here. Only XML and
                // invalid-operation errors are wrapped.
                if (tag.Length == 0)
                {
                    throw new ArgumentException("Null type or empty string tag");
                }

                if (tag.Equals("StateCode"))
                {
                    this._stateCode = messageItem;
                }

                XmlNodeList nodeList = _xmlDoc.GetElementsByTagName(tag);

                // An existing tag is updated in place; only the first match is changed. An empty
                // value removes it; that removal assumes the node is a direct child of the root.
                if (nodeList.Count > 0)
                {
                    XmlNode n = nodeList.Item(0);

                    if (messageItem.Length > 0)
                    {
                        n.InnerText = messageItem;
                    }
                    else
                    {
                        XmlNode messageElement = _xmlDoc.DocumentElement;

                        messageElement.RemoveChild(n);
                    }
                }
                else if (messageItem.Length > 0)
                {
                    XmlNode n = _xmlDoc.CreateElement(tag);

                    if (xmlNode)
                    {
                        n.InnerXml = messageItem;
                    }
                    else
                    {
                        n.InnerText = messageItem;
                    }

                    XmlNode messageElement = _xmlDoc.DocumentElement;

                    messageElement.AppendChild(n);
                }
            }
            catch (XmlException e)
            {
                if (trace.TraceError)
                {
                    Trace.WriteLine(String.Format(CultureInfo.CurrentCulture, "Exception on processing Audit Xml Message - " + e, new object[0]), "AuditLog Persistent Object");
                }

                throw new MessageLoggingException(String.Format(Resources.AuditMessageException, "AuditLog.AddMessageItem"), e);
            }
            catch (InvalidOperationException e)
            {
                if (trace.TraceError)
                {
                    Trace.WriteLine(String.Format(CultureInfo.CurrentCulture, "Exception on processing Audit Xml Message - " + e, new object[0]), "AuditLog Persistent Object");
                }

                throw new MessageLoggingException(String.Format(Resources.AuditMessageException, "AuditLog.AddMessageItem"), e);
            }
            finally
            {
                // The text is resynced from the document whether or not the change succeeded.
                this.XmlMessage = this._xmlDoc.OuterXml;
            }
        }

        protected virtual void UpdateMessage()
        {
            // Object names are written as XML items at send time, replacing any earlier item with
            // the same tag.
            if (!string.IsNullOrEmpty(PrimaryObjectName))
            {
                AddMessageItem("PrimaryObjectName", PrimaryObjectName, false);
            }
            if (!string.IsNullOrEmpty(SecondaryObjectName))
            {
                AddMessageItem("SecondaryObjectName", SecondaryObjectName, false);
            }
        }

        /// <summary>	
        /// Switch to control program execution and tracing messages.	
        /// </summary>	
        protected static TraceSwitch trace = new TraceSwitch("Journaling trace switch", "Journaling Trace Switch");
    }
}
