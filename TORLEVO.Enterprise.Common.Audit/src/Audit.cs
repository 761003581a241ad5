using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace TORLEVO.Enterprise.Common.Audit
{
    #region PersistentClass19000 definition
    /// <summary>
    /// PersistentClass19000 of the Core server component
    /// </summary>
    [DataContract(Namespace="TORLEVO.Enterprise.Common.Audit")]
    [PersistentClass("AuditLog", true, false, false, "ServerUTC")]
    public class CoreAudit : DataServiceObject
    {

        public const string PrimaryObjectNameToken = "6B313135-12B7-4a7c-89A6-92B18BDFB893";

        public const string PrimaryObjectTypeToken = "F5DAD4DF-6CA9-4554-BC50-FD1BD5CF8FFB";

        public const string SecondaryObjectNameToken = "586C95EA-1803-4e3a-9289-C286A157E92D";

        public const string SecondaryObjectTypeToken = "C10A0F1F-AFD8-4774-B6F8-AEA23A8D3242";

        public const string OperatorNameToken = "BB512E7E-FD56-4c8a-8117-50BB660671C6";

        public const string CustomDisplayMessageHeader = "CustomDisplayMessage";

        public const string DefaultReferenceAddedResource = "AuditReferenceAddedFormatString_0";

        public const string DefaultReferenceRemovedResource = "AuditReferenceRemovedFormatString_0";

        public const string DefaultObjectChangedResource = "AuditObjectChangedFormatString_0";

        public const string DefaultObjectDeletedResource = "AuditObjectDeletedFormatString_0";

        public const string DefaultObjectCreatedResource = "AuditObjectCreatedFormatString_0";

        private const string XmlPrimaryObjectName = "PN";

        private const string XmlPrimaryObjectType = "PT";

        private const string XmlSecondaryObjectName = "SN";

        private const string XmlSecondaryObjectType = "ST";

        private const string XmlOperatorName = "O";


        /// <summary>
        /// Appends a CustomDisplayMessage element to the record's XmlMessage and writes the whole
        /// document back to the same record, which is also returned. XmlMessage must already hold
        /// well-formed XML with a root element, because the new element is added under
        /// DocumentElement. Each call adds another element; only the first one is read back.
        /// </summary>
        public static CoreDSO AddCustomAuditDisplayMessage(CoreDSO auditDSO, string resourceString, List<MessageFormatInsertionItem> stringInsertions)
        {
            // Load the message XML into a document so it can be easily manipulated and create/append the node that contains the string insertions and resource string.
            XmlDocument messageDocument = new XmlDocument();
            // Parsing into a document means the stored XML is always rewritten in full through
            // OuterXml, not edited as text.
            messageDocument.LoadXml((string)auditDSO["XmlMessage"]);
            XmlNode customMessageNode = messageDocument.CreateElement(CustomDisplayMessageHeader);
            // The "rs" attribute carries the resource key that GetCustomAuditDisplayMessage
            // returns as the pair's Key.
            XmlAttribute resourceAttribute = messageDocument.CreateAttribute("rs");
            resourceAttribute.Value = resourceString;
            customMessageNode.Attributes.Append(resourceAttribute);

            // Insertions are written in list order, so their order is kept when they are read
            // back.
            for (int i = 0; i < stringInsertions.Count; i++)
            {
                MessageFormatInsertionItem insertionItem = stringInsertions[i];
                // The element name carries the insertion option as a number after the letter I.
                // For example, option value 3 gives <I3>. The reader strips the first character to
                // get the number back, so this prefix must stay a single character.
                XmlNode insertNode = messageDocument.CreateElement(string.Format("I{0}", (int)insertionItem.Option));
                // The well-known tokens are stored as short codes and not as the names themselves.
                // This way the display text is built from the record's own name and operator
                // columns each time it is read.
                switch (insertionItem.Insert)
                {
                    case PrimaryObjectNameToken:
                        insertNode.InnerText = XmlPrimaryObjectName;
                        break;
                    case SecondaryObjectNameToken:
                        insertNode.InnerText = XmlSecondaryObjectName;
                        break;
                    case PrimaryObjectTypeToken:
                        insertNode.InnerText = XmlPrimaryObjectType;
                        break;
                    case SecondaryObjectTypeToken:
                        insertNode.InnerText = XmlSecondaryObjectType;
                        break;
                    case OperatorNameToken:
                        insertNode.InnerText = XmlOperatorName;
                        break;
                    default:
                        // Any other insert is stored as literal text. If a literal equals one of
                        // the short codes, it is read back as the matching column value.
                        insertNode.InnerText = insertionItem.Insert;
                        break;
                }
                // Two insertions with the same option produce sibling elements with the same name;
                // both are kept.
                customMessageNode.AppendChild(insertNode);
            }

            messageDocument.DocumentElement.AppendChild(customMessageNode);
            // The change only takes effect on this in-memory record; persisting it is up to the
            // caller.
            auditDSO["XmlMessage"] = messageDocument.OuterXml;

            return auditDSO;
        }

        /// <summary>
        /// Rebuilds the resource key and insertion list that AddCustomAuditDisplayMessage stored.
        /// Short codes are resolved against this record's columns. If there is no
        /// CustomDisplayMessage element, it returns a default pair whose Key and Value are both
        /// null, not an empty list.
        /// </summary>
        public static KeyValuePair<string,List<MessageFormatInsertionItem>> GetCustomAuditDisplayMessage(CoreDSO coreAudit)
        {
            XmlDocument messageDocument = new XmlDocument();
            messageDocument.LoadXml((string)coreAudit["XmlMessage"]);
            List<MessageFormatInsertionItem> insertions = new List<MessageFormatInsertionItem>();
            if (messageDocument.GetElementsByTagName(CustomDisplayMessageHeader).Count > 0)
            {
                // Only the first CustomDisplayMessage element in the document is used.
                XmlNode customMessageNode = messageDocument.GetElementsByTagName(CustomDisplayMessageHeader)[0];
                string resourceToken = customMessageNode.Attributes["rs"].Value;
                for (int i = 0; i < customMessageNode.ChildNodes.Count; i++)
                {
                    XmlNode insertNode = customMessageNode.ChildNodes[i];
                    // An element with empty text keeps the default option, and its name is not
                    // parsed.
                    MessageFormatInsertionOption option = default(MessageFormatInsertionOption);
                    if (!string.IsNullOrEmpty(insertNode.InnerText))
                    {
                        // Turns the element name back into the option, for example "I3" becomes
                        // "3" and then 3.
                        option = (MessageFormatInsertionOption)Convert.ToInt32(insertNode.Name.Remove(0, 1));
                    }

                    string insertValue = string.Empty;
                    // These codes must match the ones written by AddCustomAuditDisplayMessage.
                    // Renaming one breaks records that were already stored.
                    switch (insertNode.InnerText)
                    {
                        case XmlPrimaryObjectName:
                            insertValue = (string)coreAudit["PrimaryObjectName"];
                            break;
                        case XmlSecondaryObjectName:
                            insertValue = (string)coreAudit["SecondaryObjectName"];
                            break;
                        case XmlPrimaryObjectType:
                            insertValue = (string)coreAudit["PrimaryObjectType"];
                            break;
                        case XmlSecondaryObjectType:
                            insertValue = (string)coreAudit["SecondaryObjectType"];
                            break;
                        case XmlOperatorName:
                            insertValue = (string)coreAudit["OperatorName"];
                            break;
                        default:
                            insertValue = insertNode.InnerText;
                            break;
                    }
                    insertions.Add(new MessageFormatInsertionItem(option,insertValue));
                }

                return new KeyValuePair<string, List<MessageFormatInsertionItem>>(resourceToken,insertions);
            }
            // Callers should check Key for null before using Value.
            return new KeyValuePair<string, List<MessageFormatInsertionItem>>();
        }

        /// <summary>
        /// Returns the runtime type, so a subclass reports itself and not CoreAudit.
        /// </summary>
        public Type ClassType
        {
            get { return GetType(); }
        }

        /// <summary>
        /// Gets or sets the value of property 'GUID'
        /// </summary>
        [PersistentProperty("GUID", DbType.Guid, PrimaryKey=true, IsIndex=true)]
        public virtual Guid GUID
        {
            set {   this["GUID"] = value; }
            // An unset key reads as Guid.Empty and not as null.
            get {   object value = this["GUID"];       return(value == null ? Guid.Empty : (Guid)value);   }
        }

        /// <summary>
        /// Gets or sets the value of property 'ServerName'
        /// </summary>
        [PersistentProperty("ServerName", DbType.String, Size=100, Nullable=true, IsIndex=false)]
        public virtual string  ServerName
        {
            set {   this["ServerName"] = value; }
            get {   object value = this["ServerName"];       return(value == null ? "" : (string)value);   }
        }

        /// <summary>
        /// Gets or sets the value of property 'ServerUTC'
        /// </summary>
        /// <remarks>
        /// The time on server in universal time.
        /// </remarks>
        [PersistentProperty("ServerUTC", DbType.DateTime, IsIndex=false, DateTimeKind = DateTimeKind.Utc)]
        public virtual DateTime ServerUTC
        {
            set
            {
                // The value is always stored as UTC. A DateTime whose Kind is Unspecified is
                // treated as local time by ToUniversalTime and shifted.
                value = value.ToUniversalTime();
                this["ServerUTC"] = value;
            }
            get { object value = this["ServerUTC"]; return (value == null ? MinDate : (DateTime)value); }
        }

        /// <summary>
        /// Gets or sets the value of property 'ServerLocaleOffset'
        /// </summary>
        /// <remarks>
        /// The UTC offset of the server in minutes when the audit was recorded.
        /// </remarks>
        [PersistentProperty("ServerLocaleOffset", DbType.Int32, IsIndex=false)]
        public virtual Int32 ServerLocaleOffset  
        {
            set {   this["ServerLocaleOffset"] = value; }
            // int.MinValue marks a value that was never set, so it can be told apart from a real
            // offset of zero minutes.
            get {   object value = this["ServerLocaleOffset"];       return(value == null ? int.MinValue : (Int32)value);   }
        }

        /// <summary>
        /// Gets or sets the value of property 'XmlMessage'
        /// </summary>
        /// <remarks>
        /// The audit message as an Xml document with labelled insertion points where the named inserted objects or references to objects should be placed.
        /// </remarks>
        [PersistentProperty("XmlMessage", DbType.Xml, Nullable=true, IsIndex=false)]
        public virtual string  XmlMessage  
        {
            set {   this["XmlMessage"] = value; }
            get {   object value = this["XmlMessage"];       return(value == null ? "" : (string)value);   }
        }

        /// <summary>
        /// Gets or sets the value of property 'PrimaryObjectName'
        /// </summary>
        /// <remarks>
        /// The name of the primary object for filtering traits.
        /// </remarks>
        [PersistentProperty("PrimaryObjectName", DbType.String, Size=200, Nullable=true, IsIndex=false)]
        public virtual string  PrimaryObjectName  
        {
            set {   this["PrimaryObjectName"] = value; }
            get {   object value = this["PrimaryObjectName"];       return(value == null ? "" : (string)value);   }
        }

        /// <summary>
        /// Gets or sets the value of property 'PrimaryObjectType'
        /// </summary>
        /// <remarks>
        /// The type of the primary object for filtering traits.
        /// </remarks>
        [PersistentProperty("PrimaryObjectType", DbType.String, Size=300, Nullable=true, IsIndex=false)]
        public virtual string  PrimaryObjectType  
        {
            set {   this["PrimaryObjectType"] = value; }
            get {   object value = this["PrimaryObjectType"];       return(value == null ? "" : (string)value);   }
        }

        /// <summary>
        /// Gets or sets the value of property 'SecondaryObjectName'
        /// </summary>
        /// <remarks>
        /// The name of the secondary object for filtering traits.
        /// </remarks>
        [PersistentProperty("SecondaryObjectName", DbType.String, Size=200, Nullable=true, IsIndex=false)]
        public virtual string  SecondaryObjectName  
        {
            set {   this["SecondaryObjectName"] = value; }
            get {   object value = this["SecondaryObjectName"];       return(value == null ? "" : (string)value);   }
        }

        /// <summary>
        /// Gets or sets the value of property 'SecondaryObjectType'
        /// </summary>
        /// <remarks>
        /// The type of the secondary object for filtering traits.
        /// </remarks>
        [PersistentProperty("SecondaryObjectType", DbType.String, Size=300, Nullable=true, IsIndex=false)]
        public virtual string  SecondaryObjectType  
        {
            set {   this["SecondaryObjectType"] = value; }
            get {   object value = this["SecondaryObjectType"];       return(value == null ? "" : (string)value);   }
        }

        /// <summary>
        /// Gets or sets the value of property 'EditOperation'
        /// </summary>
        /// <remarks>
        /// The type of edit operation that was performed on the Primary target object.
        /// </remarks>
        [PersistentProperty("EditOperation", DbType.Int32, IsIndex=false)]
        public virtual ObjectEditOperation EditOperation  
        {
            // Stored as an int to match the Int32 column. The getter casts the stored value back
            // to the enum.
            set {   this["EditOperation"] = (int)value; }
            // An unset value reads as the enum's default member.
            get {   object value = this["EditOperation"];       return(value == null ? default(ObjectEditOperation) : (ObjectEditOperation)value);   }
        }

        /// <summary>
        /// Gets or sets the value of property 'TransactionSequence'
        /// </summary>
        /// <remarks>
        /// Defines where this audit entry occured in a sequence of other audit entries that all occurred as part of the same logical edit.  This value can be -1 to signify that this type of audit is not part of a sequence.
        /// </remarks>
        [PersistentProperty("TransactionSequence", DbType.Int32, Nullable=true, IsIndex=false, DefaultValue=0)]
        public virtual Int32   TransactionSequence  
        {
            set {   this["TransactionSequence"] = value; }
            // A null value reads as int.MinValue. This is different from -1, which the remarks
            // give as "not part of a sequence", and from the column default of 0.
            get {   object value = this["TransactionSequence"];       return(value == null ? int.MinValue : (Int32)value);   }
        }

        /// <summary>
        /// Gets or sets the value of property 'OperatorName'
        /// </summary>
        /// <remarks>
        /// The name of the operator that caused the audit to be generated.
        /// </remarks>
        [PersistentProperty("OperatorName", DbType.String, Size=300, Nullable=true, IsIndex=false)]
        public virtual string  OperatorName  
        {
            set {   this["OperatorName"] = value; }
            get {   object value = this["OperatorName"];       return(value == null ? "" : (string)value);   }
        }

        /// <summary>
        /// Gets or sets the value of property 'OperatorIdentity'
        /// </summary>
        /// <remarks>
        /// The GUID identifier of the operator causing the audit to be generated.
        /// </remarks>
        [PersistentProperty("OperatorIdentity", DbType.Guid, Nullable=true, IsIndex=false)]
        public virtual Guid    OperatorIdentity  
        {
            set {   this["OperatorIdentity"] = value; }
            get {   object value = this["OperatorIdentity"];       return(value == null ? Guid.Empty : (Guid)value);   }
        }

        /// <summary>
        /// Gets or sets the value of property 'PrimaryObjectIdentity'
        /// </summary>
        /// <remarks>
        /// The GUID identifier of the primary object in the audit.
        /// </remarks>
        [PersistentProperty("PrimaryObjectIdentity", DbType.Guid, Nullable=true, IsIndex=false)]
        public virtual Guid    PrimaryObjectIdentity  
        {
            set {   this["PrimaryObjectIdentity"] = value; }
            get {   object value = this["PrimaryObjectIdentity"];       return(value == null ? Guid.Empty : (Guid)value);   }
        }

        /// <summary>
        /// Gets or sets the value of property 'SecondaryObjectIdentity'
        /// </summary>
        /// <remarks>
        /// The GUID identifier of the secondary target object in the audit, if one exists.
        /// </remarks>
        [PersistentProperty("SecondaryObjectIdentity", DbType.Guid, Nullable=true, IsIndex=false)]
        public virtual Guid    SecondaryObjectIdentity  
        {
            set {   this["SecondaryObjectIdentity"] = value; }
            get {   object value = this["SecondaryObjectIdentity"];       return(value == null ? Guid.Empty : (Guid)value);   }
        }

        /// <summary>
        /// Gets or sets the value of property 'PrimaryPartitionID'
        /// </summary>
        /// <remarks>
        /// The partition that this primary object is assigned to.  UNUSED attribute at this time.
        /// </remarks>
        [PersistentProperty("PrimaryPartitionID", DbType.Int32, Nullable=true, IsIndex=false)]
        public virtual Int32   PrimaryPartitionID  
        {
            set {   this["PrimaryPartitionID"] = value; }
            // As with the other Int32 properties, int.MinValue stands for no stored value.
            get {   object value = this["PrimaryPartitionID"];       return(value == null ? int.MinValue : (Int32)value);   }
        }

        /// <summary>
        /// Gets or sets the value of property 'SecondaryPartitionID'
        /// </summary>
        /// <remarks>
        /// The partition that the secondary object (if there is one) is assigned to.  UNUSED attribute at this time.
        /// </remarks>
        [PersistentProperty("SecondaryPartitionID", DbType.Int32, Nullable=true, IsIndex=false)]
        public virtual Int32   SecondaryPartitionID  
        {
            set {   this["SecondaryPartitionID"] = value; }
            // As with the other Int32 properties, int.MinValue stands for no stored value.
            get {   object value = this["SecondaryPartitionID"];       return(value == null ? int.MinValue : (Int32)value);   }
        }
    } // End of PersistentClass19000
    #endregion // End of PersistentClass19000

    #region Message Types Definition

    /// <summary>
    /// Base class for Message Type definitions.
    /// </summary>
    public class AuditLogTypeBase : MessageTypeBase
    {
        /// <summary>
        /// Tag identifier for the name of the operator that caused the audit.
        /// </summary>
        public const string TAG_OperatorName = "Operator";
    }

    /// <summary>
    /// Type indicating an object was created.
    /// </summary>
    public class ObjectCreated : AuditLogTypeBase
    {
        #region implemented abstract members of MessageType

        /// <summary>
        /// The MessageFormat Derived type that formats this type.
        /// </summary>
        public override Type FormatBaseType
        {
            // Ties this message type to its format family. The concrete formats derive from
            // ObjectCreatedFormatBase.
            get { return typeof(ObjectCreatedFormatBase); }
        }

        /// <summary>
        /// The name of this object instance as defined in the message type configuration section.
        /// </summary>
        public override string Name
        {
            // The runtime type name is used, so renaming the class changes the name this type
            // reports.
            get { return GetType().Name; }
        }

        /// <summary>
        /// The resource file that this object instance should locate message formats from.
        /// </summary>
        public override string ResourceName
        {
            // Built from the assembly that declares the runtime type. If that assembly were named
            // TORLEVO.Enterprise.Common.Audit, this would give
            // "TORLEVO.Enterprise.Common.Audit.Properties.Resources". A subclass in another
            // assembly looks in that assembly's resources.
            get { return GetType().Assembly.GetName().Name + ".Properties.Resources"; }
        }
        #endregion
    }

    /// <summary>
    /// Type indicating an object was deleted.
    /// </summary>
    public class ObjectDeleted : AuditLogTypeBase
    {
        #region implemented abstract members of MessageType

        /// <summary>
        /// The MessageFormat Derived type that formats this type.
        /// </summary>
        public override Type FormatBaseType
        {
            // Ties this message type to its format family. The concrete formats derive from
            // ObjectDeletedFormatBase.
            get { return typeof(ObjectDeletedFormatBase); }
        }

        /// <summary>
        /// The name of this object instance as defined in the message type configuration section.
        /// </summary>
        public override string Name
        {
            get { return GetType().Name; }
        }

        /// <summary>
        /// The resource file that this object instance should locate message formats from.
        /// </summary>
        public override string ResourceName
        {
            get { return GetType().Assembly.GetName().Name + ".Properties.Resources"; }
        }
        #endregion
    }

    /// <summary>
    /// Type indicating an object was modified.
    /// </summary>
    public class ObjectChanged : AuditLogTypeBase
    {
        #region implemented abstract members of MessageType

        /// <summary>
        /// The MessageFormat Derived type that formats this type.
        /// </summary>
        public override Type FormatBaseType
        {
            // Ties this message type to its format family. The concrete formats derive from
            // ObjectChangedFormatBase.
            get { return typeof(ObjectChangedFormatBase); }
        }

        /// <summary>
        /// The name of this object instance as defined in the message type configuration section.
        /// </summary>
        public override string Name
        {
            get { return GetType().Name; }
        }

        /// <summary>
        /// The resource file that this object instance should locate message formats from.
        /// </summary>
        public override string ResourceName
        {
            get { return GetType().Assembly.GetName().Name + ".Properties.Resources"; }
        }
        #endregion
    }

    /// <summary>
    /// Type indicating a reference was added to an object.
    /// </summary>
    public class ReferenceAdded : AuditLogTypeBase
    {
        #region implemented abstract members of MessageType

        /// <summary>
        /// The MessageFormat Derived type that formats this type.
        /// </summary>
        public override Type FormatBaseType
        {
            // Ties this message type to its format family. The concrete formats derive from
            // ReferenceAddedFormatBase.
            get { return typeof(ReferenceAddedFormatBase); }
        }

        /// <summary>
        /// The name of this object instance as defined in the message type configuration section.
        /// </summary>
        public override string Name
        {
            get { return GetType().Name; }
        }

        /// <summary>
        /// The resource file that this object instance should locate message formats from.
        /// </summary>
        public override string ResourceName
        {
            get { return GetType().Assembly.GetName().Name + ".Properties.Resources"; }
        }
        #endregion
    }

    /// <summary>
    /// Type indicating a reference was removed from an object.
    /// </summary>
    public class ReferenceRemoved : AuditLogTypeBase
    {
        #region implemented abstract members of MessageType

        /// <summary>
        /// The MessageFormat Derived type that formats this type.
        /// </summary>
        public override Type FormatBaseType
        {
            // Ties this message type to its format family. The concrete formats derive from
            // ReferenceRemovedFormatBase.
            get { return typeof(ReferenceRemovedFormatBase); }
        }

        /// <summary>
        /// The name of this object instance as defined in the message type configuration section.
        /// </summary>
        public override string Name
        {
            get { return GetType().Name; }
        }

        /// <summary>
        /// The resource file that this object instance should locate message formats from.
        /// </summary>
        public override string ResourceName
        {
            get { return GetType().Assembly.GetName().Name + ".Properties.Resources"; }
        }
        #endregion
    }

    #endregion

    #region Message Format Definitions
    /// <summary>
    /// Format base type for object creation audit format messages.
    /// </summary>
    public class ObjectCreatedFormatBase : MessageFormatBase
    {
        /// <summary>
        /// The resource file that this format should obtain message format strings from.
        /// </summary>
        public override string ResourceName
        {
            // The resource set is taken from the runtime type's assembly, the same way as in the
            // message types.
            get { return GetType().Assembly.GetName().Name + ".Properties.Resources"; }
        }
    }

    /// <summary>
    /// Format base type for object deletion audit format messages.
    /// </summary>
    public class ObjectDeletedFormatBase : MessageFormatBase
    {
        /// <summary>
        /// The resource file that this format should obtain message format strings from.
        /// </summary>
        public override string ResourceName
        {
            get { return GetType().Assembly.GetName().Name + ".Properties.Resources"; }
        }
    }

    /// <summary>
    /// Format base type for object modification audit format messages.
    /// </summary>
    public class ObjectChangedFormatBase : MessageFormatBase
    {
        /// <summary>
        /// The resource file that this format should obtain message format strings from.
        /// </summary>
        public override string ResourceName
        {
            get { return GetType().Assembly.GetName().Name + ".Properties.Resources"; }
        }
    }

    /// <summary>
    /// Format base type for object addition of reference audit format messages.
    /// </summary>
    public class ReferenceAddedFormatBase : MessageFormatBase
    {
        /// <summary>
        /// The resource file that this format should obtain message format strings from.
        /// </summary>
        public override string ResourceName
        {
            get { return GetType().Assembly.GetName().Name + ".Properties.Resources"; }
        }
    }

    /// <summary>
    /// Format base type for object removal of reference audit format messages.
    /// </summary>
    public class ReferenceRemovedFormatBase : MessageFormatBase
    {
        /// <summary>
        /// The resource file that this format should obtain message format strings from.
        /// </summary>
        public override string ResourceName
        {
            get { return GetType().Assembly.GetName().Name + ".Properties.Resources"; }
        }
    }

    /// <summary>
    /// ObjectCreated message type format.
    /// </summary>
    public class ObjectCreatedFormat0 : ObjectCreatedFormatBase
    {
        #region implemented abstract members of MessageFormat

        public override int ObjectID
        {
            get { return 42; }
        }

        public override int MessageId
        {
            get { return 0; }
        }

        public override string FormatKey
        {
            // The same key that AddCustomAuditDisplayMessage callers can use, so default and
            // custom messages share one resource name.
            get { return CoreAudit.DefaultObjectCreatedResource; }
        }

        public override string DefaultFormatString
        {
            // Placeholders are positional: {0} is filled from the first entry of MessageItemTags,
            // {1} from the second, {2} from the third.
            get { return "{0} ('{1}') was created by '{2}'."; }
        }

        public override FormatTagData[] MessageItemTags
        {
            get
            {
                // The order of these tags must match the placeholders in DefaultFormatString and
                // in the resource string. Reordering them swaps the words in the message.
                return new List<FormatTagData>()
                {
                    new FormatTagData("PrimaryObjectType", LogFormatTranslationOptions.ReplaceObjectIdWithLocalizedString),
                    new FormatTagData("PrimaryObjectName", LogFormatTranslationOptions.ReplaceObjectIdWithObjectName),
                    new FormatTagData(AuditLogTypeBase.TAG_OperatorName, LogFormatTranslationOptions.ReplaceObjectIdWithObjectName)
                }.ToArray();
            }
        }
        #endregion
    }

    /// <summary>
    /// ObjectDeleted message type format.
    /// </summary>
    public class ObjectDeletedFormat0 : ObjectDeletedFormatBase
    {
        #region implemented abstract members of MessageFormat

        public override int ObjectID
        {
            get { return 44; }
        }
        
        public override int MessageId
        {
            get { return 0; }
        }
        
        public override string FormatKey
        {
            // The same key that AddCustomAuditDisplayMessage callers can use, so default and
            // custom messages share one resource name.
            get { return CoreAudit.DefaultObjectDeletedResource; }
        }
        
        public override string DefaultFormatString
        {
            // Placeholders {0} to {2} map in order to the three tags below.
            get { return "{0} ('{1}') was deleted by  '{2}'."; }
        }
        
        public override FormatTagData[] MessageItemTags
        {
            get
            {
                // The order of these tags must match the placeholders in DefaultFormatString and
                // in the resource string.
                return new List<FormatTagData>()
                {
                    new FormatTagData("PrimaryObjectType", LogFormatTranslationOptions.ReplaceObjectIdWithLocalizedString),
                    new FormatTagData("PrimaryObjectName", LogFormatTranslationOptions.ReplaceObjectIdWithObjectName),
                    new FormatTagData(AuditLogTypeBase.TAG_OperatorName, LogFormatTranslationOptions.ReplaceObjectIdWithObjectName)
                }.ToArray();
            }
        }
        #endregion
    }

    /// <summary>
    /// ObjectChanged message type format.
    /// </summary>
     public class ObjectChangedFormat0 : ObjectChangedFormatBase
    {
        #region implemented abstract members of MessageFormat

        public override int ObjectID
        {
            get { return 46; }
        }
        
        public override int MessageId
        {
            get { return 0; }
        }
        
        public override string FormatKey
        {
            // The same key that AddCustomAuditDisplayMessage callers can use, so default and
            // custom messages share one resource name.
            get { return CoreAudit.DefaultObjectChangedResource; }
        }
        
        public override string DefaultFormatString
        {
            // Placeholders {0} to {2} map in order to the three tags below.
            get { return "{0} ('{1}') was modified by '{2}'."; }
        }
        
        public override FormatTagData[] MessageItemTags
        {
            get
            {
                // The order of these tags must match the placeholders in DefaultFormatString and
                // in the resource string.
                return new List<FormatTagData>()
                {
                    new FormatTagData("PrimaryObjectType", LogFormatTranslationOptions.ReplaceObjectIdWithLocalizedString),
                    new FormatTagData("PrimaryObjectName", LogFormatTranslationOptions.ReplaceObjectIdWithObjectName),
                    new FormatTagData(AuditLogTypeBase.TAG_OperatorName, LogFormatTranslationOptions.ReplaceObjectIdWithObjectName)
                }.ToArray();
            }
        }
        #endregion
    }

    /// <summary>
    /// ReferenceAdded message type format.
    /// </summary>
    public class ReferenceAddedFormat0 : ReferenceAddedFormatBase
    {
        #region implemented abstract members of MessageFormat

        public override int ObjectID
        {
            get { return 76; }
        }
        
        public override int MessageId
        {
            get { return 0; }
        }
        
        public override string FormatKey
        {
            get { return CoreAudit.DefaultReferenceAddedResource; }
        }
        
        public override string DefaultFormatString
        {
            // Five placeholders: {0} and {1} are the primary type and name, {2} and {3} the
            // secondary type and name, and {4} the operator.
            get { return "{0} ('{1}') was added to {2} ('{3}') by '{4}'."; }
        }
        
        public override FormatTagData[] MessageItemTags
        {
            get
            {
                // The order of these tags must match the five placeholders. The type tags use
                // localized strings, while the name and operator tags use object names.
                return new List<FormatTagData>()
                {
                    new FormatTagData("PrimaryObjectType", LogFormatTranslationOptions.ReplaceObjectIdWithLocalizedString),
                    new FormatTagData("PrimaryObjectName", LogFormatTranslationOptions.ReplaceObjectIdWithObjectName),
                    new FormatTagData("SecondaryObjectType", LogFormatTranslationOptions.ReplaceObjectIdWithLocalizedString),
                    new FormatTagData("SecondaryObjectName", LogFormatTranslationOptions.ReplaceObjectIdWithObjectName),
                    new FormatTagData(AuditLogTypeBase.TAG_OperatorName, LogFormatTranslationOptions.ReplaceObjectIdWithObjectName)
                }.ToArray();
            }
        }
        #endregion
    }

    /// <summary>
    /// ReferenceRemoved message type format.
    /// </summary>
    public class ReferenceRemovedFormat0 : ReferenceRemovedFormatBase
    {
        #region implemented abstract members of MessageFormat

        public override int ObjectID
        {
            get { return 78; }
        }
        
        public override int MessageId
        {
            get { return 0; }
        }
        
        public override string FormatKey
        {
            get { return CoreAudit.DefaultReferenceRemovedResource; }
        }
        
        public override string DefaultFormatString
        {
            // Five placeholders: {0} and {1} are the primary type and name, {2} and {3} the
            // secondary type and name, and {4} the operator.
            get { return "{0} ('{1}') was removed from {2} ('{3}') by '{4}'."; }
        }
        
        public override FormatTagData[] MessageItemTags
        {
            get
            {
                // The order of these tags must match the five placeholders. The type tags use
                // localized strings, while the name and operator tags use object names.
                return new List<FormatTagData>()
                {
                    new FormatTagData("PrimaryObjectType", LogFormatTranslationOptions.ReplaceObjectIdWithLocalizedString),
                    new FormatTagData("PrimaryObjectName", LogFormatTranslationOptions.ReplaceObjectIdWithObjectName),
                    new FormatTagData("SecondaryObjectType", LogFormatTranslationOptions.ReplaceObjectIdWithLocalizedString),
                    new FormatTagData("SecondaryObjectName", LogFormatTranslationOptions.ReplaceObjectIdWithObjectName),
                    new FormatTagData(AuditLogTypeBase.TAG_OperatorName, LogFormatTranslationOptions.ReplaceObjectIdWithObjectName)
                }.ToArray();
            }
        }
        #endregion
    }

    #endregion
}
