using System;
using System.Diagnostics;
using System.Xml;
using System.Security.Cryptography;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlTypes;
using System.Data.Sql;
using System.Runtime.Serialization;
using Microsoft.SqlServer.Server;
using Microsoft.SqlServer.Types;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.LogMessageFormats;
using LanneDex.CrossFire.Common.Objects.Properties;
using LanneDex.CrossFire.Common.ReportServiceLayer;
using TORLEVO.Enterprise.Common.Journal;
using TORLEVO.Enterprise.Common.Services;
using JournalPartitionRule = LanneDex.CrossFire.Common.ObjectDefinitions.JournalPartitionRule;

namespace LanneDex.CrossFire.Common.Objects
{
    /// <summary>
    /// The six names listed in ObjectKeyTagProperties are the same primary and secondary type,
    /// identity and partition columns that both BuildPermissionKeys overloads read when they build
    /// keys.
    /// </summary>
    [
        DataContractAttribute(Namespace="LanneDex.CrossFire.Common.Objects"),
        PersistentClass("JournalLogView", true, false, false, "ServerUTC", AdditionalSortColumns="MessageUTC", GrammarName="SqlServerJournalGrammar"),
        JournalLogFetcherOptions,
        UserSelectable(UserSelectableParams.DenyGroupSelection),
        ObjectKeyTagProperties(new string[] { "PrimaryObjectIdentity", "PrimaryPartitionID", "SecondaryObjectIdentity","SecondaryPartitionID","PrimaryObjectType","SecondaryObjectType" }),
        Guid("68e4ba0d-d13f-417d-8187-d1333b1cbeae"),
        LookUpID(typeof(Partition), "PartitionKey", "PartitionID", "ObjectID", "Name"),
        ConfigurableClass(IsGroupable = false),
        DefaultSelectionColumns("JournalLogMessageType,ServerUTC,MessageText,MessageUTC",SelectedColumnsOnly=true),
        ClassDescription(typeof(JournalLogBase), "JournalLogBaseDescription")
    ]
    public class JournalLogBase: DataServiceObject, IValidateQuery, IJournalLogBase
    {
        // Culture used by JournalLogMessageType for display names and by MessageText for the
        // original-time label. Initialize sets it to the current culture, the LocalizationInfo
        // setter overwrites it, and the two readers refill it lazily when it is null.
        [DataMember]
        private CultureInfo _culture;

        // Culture and time zone handed to JournalMessageFormats.Format. MessageText creates one
        // from the current culture and time zone the first time it is needed, unless a caller has
        // already assigned one through the LocalizationInfo setter.
        [DataMember]
        internal LocalizationInfo _localizationInfo;

        [DataMember]
        private string _formatOptions;

        // Numeric message type carried only in memory and the serialized contract; GetMessageArray
        // writes it into slot 23 of the packed array.
        [DataMember]
        private int _messageTypeId;

        // Cached key for the primary object. When present, GetKey returns this instance with its
        // Guid overwritten from PrimaryObjectIdentity, so the persisted identity always wins over
        // whatever Guid the cached key had. PrimaryObject(null) and ResetMessage clear it.
        [DataMember]
        private ObjectKey _primaryObjectKey = null;

        [DataMember]
        private ObjectKey _secondaryObjectKey = null;

        // Cached key for the third object. Besides feeding GetKey, it is what the ThirdObject
        // getter uses to fetch the object lazily when _thirdObject is still null.
        [DataMember]
        private ObjectKey _thirdObjectKey = null;

        [DataMember]
        private ObjectKey _fourthObjectKey = null;

        // Set only through the PrimaryObject setter; unlike the third and fourth objects there is
        // no lazy fetch, so after deserialization or ResetMessage it stays null until assigned
        // again.
        [DataMember]
        private DataServiceObject _primaryObject;

        [DataMember]
        private DataServiceObject _secondaryObject;

        // Lazily filled by the ThirdObject getter from _thirdObjectKey, so a record that arrives
        // with only a key still resolves its object on first read.
        [DataMember]
        private DataServiceObject _thirdObject;

        [DataMember]
        private DataServiceObject _fourthObject;

        // Mirrors the text of the StateCode message item. Each AddMessageItem path and
        // SetMessageCode update it whenever the tag or element is named StateCode, and the
        // StateCode property maps null to an empty string.
        [DataMember]
        private string _stateCode = null;

        // Opaque task list passed through untouched by this class; ResetMessage clears it to null.
        [DataMember]
        private object[] _secondaryServerTasks = null;

        // Stored as an int so the data contract carries a plain number; PartitionIDRule casts to
        // and from JournalPartitionRule. Initialize and ResetMessage both set it to 1.
        [DataMember]
        private int _partitionIdRule;

        // Backing value for PersistOption, cast to and from JournalLogProcessControlEnum;
        // Initialize and ResetMessage both set it to 0.
        [DataMember]
        private int _persistOption = 0;

        // Message option code written by FormatType, FinalFormatType and SetMessageCode, and read
        // back through MessageOptionID.
        [DataMember]
        private int _optionId;

        // Unlike the fields above it carries no DataMember attribute, so data-contract
        // serialization does not transfer it with the record.
        private string _appName;

        // Compared against TimeSpan.Days, which truncates: a span of 366 days and 23 hours passes,
        // while one of 367 days raises JournalQueryLongDateRangeWarning.
        private const Int32 MAX_JOURNAL_RANGE_FOR_WARNING = 366; //maximum date range before we show a warning (value in DAYS)
        // Used by ValidateObjectType with the same truncating Days comparison: a 60-day span
        // passes, while a 61-day span raises JournalQueryWithObjectTypeTooLong.
        private const Int32 OBJECTTYPE_MAX_DAYS_FOR_WARNING = 60;  // max ddays given when determining query "optimization", only used with ObjectType

        // These two names serve both as keys into the value store and as the FieldName values that
        // the query validators look for in criteria.
        private const string SERVER_UTC = "ServerUTC";
        private const string MESSAGE_UTC = "MessageUTC";
        private const string OBJECT_TYPE = "ObjectType";
        // Names of the message types whose criteria, per the comment in ValidateObjectType, get
        // their time restriction elsewhere in the UI, so they do not count as narrowing the query.
        private const string CARD_ADMITTED = "CardAdmitted";
        private const string OBJECT_CHANGED_STATE = "ObjectChangedState";


        // Gates the Trace.WriteLine calls in the catch blocks; nothing is written unless the
        // switch level includes errors.
        private static TraceSwitch trace = new TraceSwitch( "JournalLog Data Service Object", "JournalLog Trace Switch" );

        // Returns the runtime type, so a derived class reports itself; GetKey compares related
        // types against this value to decide how to build keys.
        public override Type ClassType
        {
                get { return this.GetType(); }
        }

        public virtual DateTime MessageDateTime
        {
            get
            {
                // Despite the name, the getter returns the stored UTC value unchanged, the same as
                // MessageUTC; only the setter deals with a local time.
                object messageDateTime = this[MESSAGE_UTC];
                if (messageDateTime == null)
                {
                    return PlatformValues.MinDate;
                }
                return (DateTime)messageDateTime;
            }
            set
            {
                // The setter never changes MessageUTC; it derives and stores MessageLocaleOffset
                // in minutes from the difference between the stored UTC and the given local time,
                // so MessageUTC must be set first.
                object messageUtc = this.MessageUTC;
                if (messageUtc == null)
                {
                    // With no UTC value there is nothing to compare against, so the offset falls
                    // back to zero.
                    this["MessageLocaleOffset"] = 0; //Set to GMT
                    return;
                }
                System.DateTime currentLocalDateTime = (System.DateTime)messageUtc;
                System.DateTime stateLocalDateTime = value;
                // Offset is UTC minus local: a UTC value of 15:00 with a local value of 10:00
                // gives 5 hours, stored as 300, and MessageLocalDateTime later subtracts those 300
                // minutes to get back to 10:00.
                System.TimeSpan offSet = new System.TimeSpan(currentLocalDateTime.Ticks - stateLocalDateTime.Ticks);
                // Rounding to whole minutes absorbs sub-minute differences between the two clocks;
                // 299.5 minutes rounds away from zero to 300.
                this["MessageLocaleOffset"] = (int)System.Math.Round(offSet.TotalMinutes, 0, MidpointRounding.AwayFromZero);
            }
        }

        public virtual DateTime ServerDateTime
        {
            get
            {
                // Same pattern as MessageDateTime: the getter returns the raw ServerUTC value, and
                // the setter only derives ServerLocaleOffset, which has no setter of its own.
                object serverDateTime = this[SERVER_UTC];
                if (serverDateTime == null)
                {
                    return PlatformValues.MinDate;
                }
                return (DateTime)serverDateTime;
            }
            set
            {
                // GetMessageArray relies on this setter, passing DateTime.Now after ServerUTC is
                // filled, to record the server's offset from UTC in minutes.
                object serverUtc = this.ServerUTC;
                if (serverUtc == null)
                {
                    this["ServerLocaleOffset"] = 0; //Set to GMT
                    return;
                }
                System.DateTime currentLocalDateTime = (System.DateTime)serverUtc;
                System.DateTime stateLocalDateTime = value;
                System.TimeSpan offSet = new System.TimeSpan(currentLocalDateTime.Ticks - stateLocalDateTime.Ticks);
                this["ServerLocaleOffset"] = (int)System.Math.Round(offSet.TotalMinutes, 0, MidpointRounding.AwayFromZero);
            }
        }

        [
        UserSelectable(UserSelectableParams.ViewByDefault),
        ToolTipText(typeof(JournalLog), "JournalLogLogTypeToolTipText"),
        UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch=false),
        PropertyCacheEnabled("FormatterID,MessageType"),
        SimpleQueryValueAdapter(PersistentPropertyName="MessageType", PropertyTypeName="LanneDex.CrossFire.Common.Objects.MessageTypeRuntimeEnum")
        ]
        public string JournalLogMessageType
        {
            get
            {
                // On the server outside a client call there is no presentation culture to
                // translate for, so the stored message type name is returned as-is for persistence
                // and mapping.
                if (CoreEnvironment.IsCrossFireServer && System.ServiceModel.OperationContext.Current == null)
                {
                    // If this is the server and we are not handling an interaction with the client, then 
                    // return the Map name in the persistent object. 
                    return MessageType;
                }
                // Only formatter ids equal to -10 or between 1 and 199999999 are looked up for a
                // display name; every other id, including the int.MinValue that FormatterID
                // returns when unset, shows the raw message type.
                if ((this.FormatterID == -10) || (this.FormatterID > 0 && this.FormatterID < 200000000))
                {
                    // The message type string is the lookup key into the registered log types; an
                    // unknown name yields null and falls through to the raw type.
                    ITypeCollectionItem formatter = JournalFormatObjects.LogTypeBases.GetInstanceFromName(this.MessageType);
                    if (formatter != null)
                    {
                        // Lazily fills the culture so a record that was deserialized or built
                        // without Initialize still yields a translated name.
                        if (_culture == null)
                        {
                            _culture = CultureInfo.CurrentCulture;
                        }
                        return formatter.DisplayName(_culture);
                    }
                    return this.MessageType;
                }
                else
                {
                    return this.MessageType;
                }
            }
        }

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
         
        [
        ToolTipText(typeof(JournalLog), "JournalLogMessageTextToolTipText"),
        UserSelectable(UserSelectableParams.ViewByDefault),
        PropertyCacheEnabled("MessageType,FormatterID,XmlMessage,PrimaryObjectName,PrimaryPartitionName,SecondaryObjectName,SecondaryPartitionName,ThirdObjectName,ThirdObjectType,ThirdPartitionName,FourthObjectName,FourthObjectType,FourthPartitionName,MessageLocaleOffset,MessageUtcTooOld"),
        UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch=false)
        ]
        public virtual string MessageText
        {
            // Formatted string of all of the data in JournalLog using matching format string in XML.
            get
            {

                // Formatter id -10 bypasses the type-specific formatters: the text comes straight
                // from the shared journal library, built from the XML and the four related names,
                // and none of the checks below apply.
                if (FormatterID == -10)
                {
                    return TORLEVO.Enterprise.Common.Journal.JournalLogBase.FormatXmlMessage(
                        XmlMessage, PrimaryObjectName, SecondaryObjectName, ThirdObjectName, FourthObjectName);
                }

                // An unset FormatterID reads as int.MinValue, so records with no formatter, no
                // type or an empty XML body all give an empty string rather than a partial
                // message.
                if (FormatterID < 1 || MessageType.Length == 0 || XmlMessage.Length == 0)
                {
                    return String.Empty;
                }

                // Built once and kept on the instance, so later reads reuse the same culture and
                // time zone; assigning LocalizationInfo beforehand overrides both.
                if (_localizationInfo == null)
                {
                    _localizationInfo = new LocalizationInfo();
                    _localizationInfo.Culture = System.Globalization.CultureInfo.CurrentCulture;
                    _localizationInfo.TimeZone = System.TimeZone.CurrentTimeZone;
                    _culture = _localizationInfo.Culture;
                }

                try
                {
                    // Returns the ordered argument list for the type's format string, taken from
                    // the XML and the twelve name, type and partition values; null means no
                    // arguments could be produced and the text is empty.
                    object[] arguments = JournalMessageFormats.GetMessages(MessageType, FormatterID, XmlMessage, PrimaryObjectName, PrimaryObjectType, PrimaryPartitionName,
                        SecondaryObjectName, SecondaryObjectType, SecondaryPartitionName, ThirdObjectName, ThirdObjectType,ThirdPartitionName, FourthObjectName, FourthObjectType, FourthPartitionName);
 
                    if (arguments != null)
                    {

                        string originalLabel = "";
                        // Records flagged as having a too-old message time carry the original time
                        // inside the XML, and it is appended to the text as a localized label.
                        if (MessageUtcTooOld)
                        {
                            try
                            {
                                // Adding 15, the length of the opening tag text, moves the index
                                // past the tag to the start of the timestamp; the end-tag search
                                // then starts there, and a missing end tag gives -1, which skips
                                // the label.
                                int tagStart = XmlMessage.IndexOf("<OldMessageUTC>") + 15;
                                int tagEnd = XmlMessage.IndexOf("</OldMessageUTC>", tagStart);

                                if (tagStart > 0 && tagEnd > 0)
                                {
                                    // The round-trip "s" pattern expects the sortable form
                                    // year-month-day, a T, then hours:minutes:seconds; any other
                                    // text throws and is caught below, giving the unknown-time
                                    // label.
                                    System.DateTime originalTime = System.DateTime.ParseExact(XmlMessage.Substring(tagStart, tagEnd - tagStart), "s", null);

                                    System.DateTime localOriginalTime = originalTime;
                                    // The offset is trusted only within 840 minutes, that is 14
                                    // hours, either side; the int.MinValue sentinel for an unset
                                    // offset fails the test, and the label then shows the original
                                    // time as UTC.
                                    if (MessageLocaleOffset >= -840 && MessageLocaleOffset <= 840)
                                    {
                                        // Offsets are stored as UTC minus local, so subtracting
                                        // converts back: an offset of 300 moves the original time
                                        // 5 hours earlier.
                                        localOriginalTime = originalTime.AddMinutes(-MessageLocaleOffset);
                                    }

                                    // The leading space separates the label from the formatted
                                    // message it is appended to; the resource string receives the
                                    // local time rendered in the record's culture.
                                    originalLabel = " " + string.Format(CoreUtilities.GetTranslatedStringFromResourceId(this.GetType(), "OriginalMessageTime", Culture), localOriginalTime.ToString(Culture));
                                }
                            }
                            catch (Exception)
                            {
                                // Any failure while extracting, parsing or formatting the original
                                // time degrades to a fixed untranslated-time label instead of
                                // failing the whole message.
                                originalLabel = " " + CoreUtilities.GetTranslatedStringFromResourceId(this.GetType(), "OriginalMessageTimeUnknown");
                            }
                        }

                        // The formatter fills the type's format string with the arguments using
                        // the localization info, and the original-time label, empty unless the
                        // record is flagged, goes on the end.
                        String formattedMessage = JournalMessageFormats.Format(MessageType, FormatterID, arguments, _localizationInfo) + originalLabel;
                        // HTML entities left by the formatter are turned back into characters, so
                        // an encoded ampersand in the XML text shows as a plain ampersand.
                        return System.Net.WebUtility.HtmlDecode( formattedMessage);
                    }
                    else
                    {
                        return "";
                    }
                }
                catch (Exception)
                {
                    // Don't throw exception if cannot format, just return empty string
                }
                // Any exception from GetMessages or Format lands here, so a message that cannot be
                // formatted shows as empty text instead of breaking a grid or report.
                return "";
            }
        }

        [
        ToolTipText(typeof(JournalLog), "JournalLogLocationDataToolTipText"),
        UserSelectable(UserSelectableParams.ViewByDefault),
        PropertyCacheEnabled("Location"),
        UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch=false)
        ]
        public virtual string LocationData
        {
            get
            {
                // Returns null when no location is stored; otherwise the Location object's own
                // string form.
                return Location?.ToString();
            }
        }

        [
        UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch=false)
        ]
        public int FormatType
        {
            set
            {
                // An empty message type leaves both the option id and FormatterID untouched, so
                // the message type must be set before the format type.
                if (this.MessageType.Length == 0)
                {
                     return;
                }
                // A positive formatter id already chosen is kept; only the option id changes.
                if ((this["FormatterID"] != null) && ((int)(this["FormatterID"]) > 0))
                {
                    _optionId = value;
                    return;
                }
                // With no positive formatter id, FormatterID is forced to 0, so an unset (null) id
                // becomes 0 while the option id is recorded.
                this["FormatterID"] = 0;
                _optionId = value;
            }
        }

        public int FinalFormatType
        {
            set
            {
                // Unlike FormatType this never touches FormatterID; it only records the option id,
                // still guarded by a non-empty message type.
                if (this.MessageType.Length == 0)
                {
                     return;
                }
                _optionId = value;
            }
        }

        public virtual ObjectKey PrimaryObjectKey
        {
            get
            {
                // Rebuilt on each read from the cached key or, failing that, from the persisted
                // type, identity and name columns.
                return this.GetKey(_primaryObjectKey,this.PrimaryObjectIdentity,this.PrimaryObjectType,this.PrimaryObjectName);
            }
            set
            {
                // The value must not be null because its ClassType is read at once; the type's
                // full name and the Guid are written to the persisted columns before the key is
                // cached.
                ObjectKey k = value;
                this.PrimaryObjectType = k.ClassType.FullName;
                this.PrimaryObjectIdentity = k.Guid;
                _primaryObjectKey = k;
            }
        }

        public virtual ObjectKey SecondaryObjectKey
        {
            get
            {
                return this.GetKey(_secondaryObjectKey,this.SecondaryObjectIdentity,this.SecondaryObjectType,this.SecondaryObjectName);
            }
            set
            {
                ObjectKey k = value;
                this.SecondaryObjectType = k.ClassType.FullName;
                this.SecondaryObjectIdentity = k.Guid;
                _secondaryObjectKey = k;
            }
        }

        // Resolves a related key. A cached key wins, with its Guid refreshed from the persisted
        // identity; otherwise the type name is resolved through TypeManager, falling back to this
        // record's own class when the name is empty or unknown. Keys for this record's own class
        // carry the identity as their value, other types get 0 plus the Guid, and a non-empty name
        // is added as a Name tag.
        private ObjectKey GetKey(ObjectKey k, Guid identity, string type, string name)
        {
            ObjectKey relatedKey = null;
            if (k != null)
            {
                // The cached key object itself is modified, so every holder of that instance sees
                // the Guid taken from the persisted column.
                relatedKey = k;
                relatedKey.Guid = identity;
                return relatedKey;
            }
            Type classType = null;
            string typeName = type;
            if (string.IsNullOrEmpty(typeName))
            {
                classType = this.ClassType;
            }
            else
            {
                // An unregistered type name returns null here and is handled by the fallback
                // below.
                classType = TypeManager.Instance[typeName];
            }
            if (classType == null)
            {
                classType = this.ClassType;
            }
            if (classType != null)
            {
                // Example: a journal record pointing at itself gets new ObjectKey(ClassType,
                // identity), while a related object of another registered type gets new
                // ObjectKey(type, 0) with the identity supplied only through the Guid property.
                relatedKey = (classType == this.ClassType) ? new ObjectKey(classType, identity) : new ObjectKey(classType, 0);
                relatedKey.Guid = identity;
                if (!string.IsNullOrEmpty(name))
                {
                    // The name travels in the key's Tag dictionary under "Name", the same tag the
                    // ThirdObjectKey and FourthObjectKey setters read back.
                    relatedKey.Tag.Add("Name", name);
                }
            }
            return relatedKey;
        }

        public virtual ObjectKey ThirdObjectKey
        {
            get
            {
                return GetKey(this._thirdObjectKey, this.ThirdObjectIdentity, this.ThirdObjectType, this.ThirdObjectName);
            }
            set
            {
                ObjectKey key = value;
                // Unlike the primary and secondary setters, this one accepts null; the
                // null-conditional chain then stores a null type name.
                this.ThirdObjectType = (key?.ClassType?.FullName);
                if (key != null)
                {
                    this.ThirdObjectIdentity = key.Guid;
                    if (key.Tag.ContainsKey("Name"))
                    {
                        this.ThirdObjectName = key.Tag["Name"] as string;
                    }
                    if (key.Tag.ContainsKey("PartitionID"))
                    {
                        // The tag value must be a boxed int; the ThirdPartitionID setter then also
                        // fills ThirdPartitionName from the partition cache when the id is
                        // positive.
                        this.ThirdPartitionID = (int)key.Tag["PartitionID"];
                    }
                }
                else
                {
                    // Assigning null clears the identity, partition and name columns so no stale
                    // third-object data is persisted.
                    this.SetNull("ThirdObjectIdentity");
                    this.SetNull("ThirdPartitionID");
                    this.SetNull("ThirdObjectName");
                }
                // Cached last, after the columns are written, so GetKey returns this key, Guid
                // refreshed from the column just set.
                this._thirdObjectKey = key;
            }
        }

        public virtual ObjectKey FourthObjectKey
        {
            get
            {
                return GetKey(this._fourthObjectKey, this.FourthObjectIdentity, this.FourthObjectType, this.FourthObjectName);
            }
            set
            {
                ObjectKey key = value;
                // Same flow as ThirdObjectKey: type from the key, identity from its Guid, then
                // Name and PartitionID tags if present, or every column nulled when the key is
                // null.
                this.FourthObjectType = (key?.ClassType?.FullName);
                if (key != null)
                {
                    this.FourthObjectIdentity = key.Guid;
                    if (key.Tag.ContainsKey("Name"))
                    {
                        this.FourthObjectName = key.Tag["Name"] as string;
                    }
                    if (key.Tag.ContainsKey("PartitionID"))
                    {
                        this.FourthPartitionID = (int)key.Tag["PartitionID"];
                    }
                }
                else
                {
                    this.SetNull("FourthObjectIdentity");
                    this.SetNull("FourthPartitionID");
                    this.SetNull("FourthObjectName");
                }
                this._fourthObjectKey = key;
            }
        }

        public CultureInfo Culture
        {
            get
            {
                return this._culture;
            }
            set
            {
                this._culture = value;
            }
        }

        public LocalizationInfo LocalizationInfo
        {

            set
            {
                // The value must not be null because its Culture is read at once; assigning also
                // replaces _culture, so display names and message text follow the same culture.
                this._localizationInfo = value;
                this._culture = this._localizationInfo.Culture;
            }
        }

        public string MessageOptions
        {
            set
            {
                // Write-only: the options are stored in the serialized field, and this class reads
                // them nowhere else.
                this._formatOptions = value;
            }
        }

        [
        ToolTipText(typeof(JournalLog), "PartitionToolTipText"),
        NoAuditDetail,
        UserSelectable(UserSelectableParams.ViewByDefault),
        PropertyCacheEnabled("PartitionID"),
        UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl", QuickSearch=false)      
        ]
        public virtual ObjectKey PartitionKey
        {
            get {
            	// An unset PartitionID reads as int.MinValue, and any id below 1 becomes a key
            	// with value 0 rather than a negative id.
            	if (this.PartitionID < 1) {
                	return new ObjectKey(typeof(Partition), 0);
            	}
                return new ObjectKey(typeof(Partition), this.PartitionID);
            }
            set {
            	// A missing key, value array or first value falls back to the application server's
            	// default partition; otherwise the first key value must be a boxed int.
            	if (value == null || value.Values == null || value.Values[0] == null) {
            		this.PartitionID = ApplicationServerClient.Instance.ApplicationServer.DefaultPartitionId;
            	} else {
                	this.PartitionID = (int)value.Values[0];
            	}
            }
        }

        [JournalObjectQueryValueAdapter(PersistentPropertyName="ObjectIdentity", UseAllObjects=true)]
        public Guid  ObjectIdentity
        {
            get
            {
                // Query-facing alias for the primary identity; the attribute maps it onto the
                // persisted ObjectIdentity column for queries.
                return PrimaryObjectIdentity;
            }
        }

        // Provide simple wrapper for Query to get the object type
        [JournalObjectQueryValueAdapter(PersistentPropertyName="ObjectType", UseAllObjects=true)]
        public Type  ObjectType
        {
            get
            {
                // Resolves the stored primary type name through TypeManager; an empty name gives
                // null, and so does a name TypeManager does not know.
                if (!string.IsNullOrEmpty(PrimaryObjectType))
                {
                    return TypeManager.Instance[PrimaryObjectType];
                }
                return null;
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
                // Assigning an object routes through PrimaryObjectKey so the type and identity
                // columns are filled; an object with no key still records its type, with value 0.
                // Assigning null clears only the cached key, not the persisted columns.
                if ( _primaryObject!= null )
                    this.PrimaryObjectKey = _primaryObject.ObjectKey != null ? _primaryObject.ObjectKey : new ObjectKey(_primaryObject.GetType(), 0);
                else
                    _primaryObjectKey = null;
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
                // Same as PrimaryObject for the secondary slot: a non-null object fills the
                // secondary type and identity columns through SecondaryObjectKey.
                if ( _secondaryObject!= null )
                    this.SecondaryObjectKey = _secondaryObject.ObjectKey != null ? _secondaryObject.ObjectKey : new ObjectKey(_secondaryObject.GetType(), 0);
                else
                    _secondaryObjectKey = null;
            }
        }

        public virtual DataServiceObject ThirdObject
        {
            get
            {
                // Lazy fetch into the cached field only, so reading works on clients as well as
                // on the server.
                if (_thirdObject == null && _thirdObjectKey != null)
                    _thirdObject = ClientServerConnection.Instance.FindObject(_thirdObjectKey, false) as DataServiceObject;
                // Returns null when neither an object nor a key is present, or when FindObject
                // cannot find or cast the object.
                return _thirdObject;
            }
            set
            {
                // Only server code may assign the third object; a client attempt throws
                // MessageLoggingException before any state changes.
                if (!CoreEnvironment.IsCrossFireServer)
                    throw new MessageLoggingException("ThirdObjectSet for internal use only");
                _thirdObject = value;
                if (_thirdObject != null)
                {
                    // Setting the key first fills the type, identity and any tagged name or
                    // partition columns; the object's own Name value, read next, then overrides
                    // the name column when non-empty.
                    this.ThirdObjectKey = _thirdObject.ObjectKey != null ? _thirdObject.ObjectKey : new ObjectKey(_thirdObject.GetType(), 0);
                    try
                    {
                        // Reading "Name" from an object that has no such property may throw; the
                        // empty catch keeps the assignment and simply leaves the name from the
                        // key.
                        string objectName = _thirdObject["Name"] as string;
                        if (objectName != null && objectName.Length > 0)
                            this.ThirdObjectName = objectName;
                    }
                    catch { } // ignore failure to set name if this object has one, this just ensures we get the name inserted if we can
                }
                else
                {
                    // Only the cached key is dropped; assigning null to ThirdObjectKey is what
                    // nulls the persisted third-object columns.
                    _thirdObjectKey = null;
                }
            }
        }

        public virtual DataServiceObject FourthObject
        {
            get
            {
                // Same lazy fetch as ThirdObject, caching the result from the fourth key.
                if (_fourthObject == null && _fourthObjectKey != null)
                    _fourthObject = ClientServerConnection.Instance.FindObject(_fourthObjectKey, false) as DataServiceObject;
                return _fourthObject;
            }
            set
            {
                // Server-only, exactly as for the third object.
                if (!CoreEnvironment.IsCrossFireServer)
                    throw new MessageLoggingException("FourthObjectSet for internal use only");
                _fourthObject = value;
                if (_fourthObject != null)
                {
                    // Key first, then the object's Name if it has a non-empty one, as in the
                    // third-object setter.
                    this.FourthObjectKey = _fourthObject.ObjectKey != null ? _fourthObject.ObjectKey : new ObjectKey(_fourthObject.GetType(), 0);
                    try
                    {
                        string objectName = _fourthObject["Name"] as string;
                        if (objectName != null && objectName.Length > 0)
                            this.FourthObjectName = objectName;
                    }
                    catch { } // ignore failure to set name if this object has one, this just ensures we get the name inserted if we can
                }
                else
                {
                    // As with the third object, this clears only the cached key; the persisted
                    // fourth-object columns are untouched.
                    _fourthObjectKey = null;
                }
            }
        }

        public virtual string StateCode
        {
            get
            {
                // Reset stores an empty string and Initialize leaves the field null; both read as
                // "".
                if (_stateCode == null)
                        return "";
                return _stateCode;

            }       
        }

        public string AppName
        {
            get
            {
                return _appName;
            }
            set
            {
                _appName = value;
            }            
        }

        public int MessageOptionID
        {
            get
            {
                // Holds the last code written by FormatType, FinalFormatType or SetMessageCode; 0
                // until one of them runs on a non-empty message type.
                return _optionId;
            }
        }

        public int FormatObjectID
        {
            set
            {
                // FormatterID itself has no setter; this write-only property, FormatType and
                // ResetMessage are the only places in this class that store it.
                this["FormatterID"] = value;
            }
        }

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

        public JournalPartitionRule PartitionIDRule
        {
            set
            {
                // Any enum value is stored as its underlying int, and the getter casts back
                // without checking that the number is a defined member.
                _partitionIdRule = (int)value;
            }
            get
            {
                return (JournalPartitionRule)_partitionIdRule;
            }
        }

        public virtual JournalLogProcessControlEnum PersistOption
        {
            set
            {
                _persistOption = (int)value;
            }
            get
            {
                return (JournalLogProcessControlEnum)_persistOption;
            }
        }

        [
        ToolTipText(typeof(JournalLog), "JournalLogLogTypeToolTipText"),
        PropertyCacheEnabled("MessageType")
        ]
        public virtual string LogType
        {
            get
            {
                // Read-only alias of MessageType, with its own tooltip and cache dependency for
                // list views.
                return MessageType;
            }
        }


        [
        JournalMessageTypeQueryAdapter(),
        ]
        public string JournalQueryAssistant
        {
            get
            {
                // Exposes the formatted text under a property whose attribute adapts message-type
                // queries; reading it costs a full MessageText format.
                return MessageText;
            }
        }

        [
        ToolTipText(typeof(JournalLogBase), "JournalLogMessageDateTimeToolTipText"),
        DynamicView(typeof(JournalLogBase), DynamicViewColumnType.DateTime, "JournalLogDateTimeFormat"),
        UserSelectable(UserSelectableParams.ViewByDefault),
        UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker", QuickSearch=false),
        PropertyCacheEnabled("MessageLocaleOffset,MessageUTC", DataSetDateTime = DataSetDateTime.Unspecified),
        ]
        public virtual DateTime MessageLocalDateTime
        {
            get {
                // Converts the stored UTC message time to the sender's local time using the stored
                // offset; an unset time reads as PlatformValues.MinDate.
                object messageDateTime   = this[MESSAGE_UTC];
            	if (messageDateTime == null) {
            		return PlatformValues.MinDate;
            	}
                
            	// Offsets beyond 840 minutes either side, including the int.MinValue of an unset
            	// offset, are ignored. Example: UTC 15:00 with offset 300 gives 15:00 minus 5
            	// hours, which is 10:00.
            	if (this[MESSAGE_UTC] != null && MessageLocaleOffset <= 840 && MessageLocaleOffset >= -840)  {
					TimeSpan offSet = new TimeSpan(0, MessageLocaleOffset, 0);
					DateTime localDateTime = new DateTime(((DateTime)messageDateTime).Ticks - offSet.Ticks);

					return localDateTime;
            	}
            	// Out-of-range or missing offsets fall back to showing the UTC value itself.
            	return (DateTime)messageDateTime;
            }
        }

        /// <summary>
        /// This Method is used to validate a query when it is used in an EDIT
        /// </summary>
        /// <param name="criterias"></param>
        public void ValidateEditQuery(CriteriaExpression[] criterias)
        {
            // An edited journal query must name ServerUTC or MessageUTC in at least one criterion
            // of this class; unlike the run-time check, the operand is not inspected here, so a
            // criterion with a null value still passes.
            Boolean serverUtcCriteria = false;
            foreach (CriteriaExpression cE in criterias)
            {
                // Criteria are matched on the JournalLogBase name itself, so criteria recorded
                // under a derived class's name are not counted.
                if (cE.CriteriaType == typeof(JournalLogBase).FullName)
                {
                    if (cE.FieldName == SERVER_UTC || cE.FieldName == MESSAGE_UTC)
                    {
                        serverUtcCriteria = true;
                    }
                }
            }
            if (!serverUtcCriteria)
            {
                // Raised with the resource key JournalQueryMissingTimeCriteria when no time
                // criterion is present.
                throw new CrossFireException(this.GetType().FullName, "JournalQueryMissingTimeCriteria");
            }
        }


        public bool RequireAttachedQuery()
        {
            // Always true: journal queries must be attached, so their criteria can pass through
            // the validation methods here.
            return true;
        }

        public void ValidateRunQuery(QueryExpression queryExp)
        {
            // The date-range check runs first and may throw before the stricter object-type limit
            // is considered.
            ValidateDateTimeRange(queryExp);
            ValidateObjectType(queryExp);
        }

        // Applies the 60-day limit to queries that filter by object type and are not otherwise
        // narrowed. A non-empty object-type criterion marks the query; any other non-time
        // criterion with a value narrows it and lifts the check, unless that criterion is Not_In
        // or its value is one of the two exempt message types, and an object-type criterion using
        // Not_In forces the check and ends the scan.
        private void ValidateObjectType(QueryExpression queryExp)
        {
            Boolean objectTypeFound = false;
            // Starts true, so a query whose only non-time criteria are object types is treated as
            // large.
            Boolean largeQuery = true;
            foreach (CriteriaExpression c in queryExp.Criteria)
            {
                // EndsWith matches every field whose name ends in ObjectType, so
                // PrimaryObjectType, SecondaryObjectType and the query alias ObjectType all count.
                if (c.FieldName?.EndsWith(OBJECT_TYPE) == true)
                {
                    // A criterion counts only when it has a value: a non-empty string, a
                    // QueryObjectKey, or a list with at least one entry.
                    if (!string.IsNullOrEmpty(c.Operand as string) || c.Operand is QueryObjectKey
                        || (c.Operand as List<object>)?.Count > 0)
                    {
                        objectTypeFound = true;
                        // An exclusion list on object type narrows very little, so the query stays
                        // large, and break stops scanning, which means later criteria cannot
                        // narrow it.
                        if (c.CriteriaOperator == CriteriaOperator.Not_In)
                        {
                            largeQuery = true;
                            break;
                        }
                    }
                }
                else if (c.Operand != null && c.FieldName != SERVER_UTC && c.FieldName != MESSAGE_UTC)
                {
                    //for these object types the time restriction is applied else were in the UI
                    if (!((c.Operand as MessageTypeRuntimeEnum)?.Name == CARD_ADMITTED ||
                        (c.Operand as MessageTypeRuntimeEnum)?.Name == OBJECT_CHANGED_STATE) &&
                        c.CriteriaOperator != CriteriaOperator.Not_In)
                    {
                        // Example: ObjectType plus a criterion on PrimaryObjectName with a value
                        // sets this false, so no 60-day check runs; a criterion whose value is the
                        // CardAdmitted message type does not.
                        largeQuery = false;
                    }
                }
            }
            // Non-short-circuit &, but both operands are plain booleans, so the effect is the same
            // as &&.
            if (objectTypeFound & largeQuery)
            {
                TimeSpan messageTimeSpan = TimeSpan.MinValue;
                TimeSpan serverTimeSpan = TimeSpan.MinValue;

                // Same three cases as the date-range check but with the 60-day limit: one span
                // alone over 60, or both over 60, in which case the smaller is reported. Example:
                // MessageUTC covering 90 days with no ServerUTC bound throws with 90.
                GetQueryTimeSpan(queryExp, out messageTimeSpan, out serverTimeSpan);

                //ObjectType and no time span
                if (serverTimeSpan == TimeSpan.MinValue &&
                    messageTimeSpan.Days > OBJECTTYPE_MAX_DAYS_FOR_WARNING)
                {
                    //throw exception
                    throw new CrossFireException(this.GetType().FullName, "JournalQueryWithObjectTypeTooLong", new object[] { messageTimeSpan.Days });
                }
                //ObjectType and no time span
                else if (messageTimeSpan == TimeSpan.MinValue &&
                    serverTimeSpan.Days > OBJECTTYPE_MAX_DAYS_FOR_WARNING)
                {
                    //throw exception
                    throw new CrossFireException(this.GetType().FullName, "JournalQueryWithObjectTypeTooLong", new object[] { serverTimeSpan.Days });
                }
                //ObjectType and both time spans
                else if (messageTimeSpan.Days > OBJECTTYPE_MAX_DAYS_FOR_WARNING &&
                    serverTimeSpan.Days > OBJECTTYPE_MAX_DAYS_FOR_WARNING)
                {
                    //throw exception
                    //take the smallest timespan
                    throw new CrossFireException(this.GetType().FullName, "JournalQueryWithObjectTypeTooLong",
                        new object[] { (serverTimeSpan.Days < messageTimeSpan.Days) ? serverTimeSpan.Days : messageTimeSpan.Days });
                }
            }
        }

        // Runs before the object-type check. It fails when no ServerUTC or MessageUTC criterion of
        // this class carries a value, accepts at once any time criterion using Equals or Custom
        // under a Normal or None criteria operator, and otherwise computes both spans and enforces
        // the 366-day limit.
        private void ValidateDateTimeRange(QueryExpression queryExp)
        {
            // True means no time criterion with a value has been seen yet; the name reads the
            // opposite way.
            Boolean serverDateOperand = true;
            foreach (CriteriaExpression cE1 in queryExp.Criteria)
            {
                if (cE1.CriteriaType == typeof(JournalLogBase).FullName)
                {
                    if (cE1.FieldName == SERVER_UTC || cE1.FieldName == MESSAGE_UTC)
                    {
                        if (cE1.Operand != null)
                        {
                            serverDateOperand = false;
                        }
                    }
                }
            }
            if (serverDateOperand)
            {
                // Raised with JournalQueryNoDateRangeWarning when every time criterion is missing
                // or has a null value.
                throw new CrossFireException(this.GetType().FullName, "JournalQueryNoDateRangeWarning");
            }

            // A second pass looks for time criteria whose spans are not computed below, so they
            // are accepted without a range check.
            foreach (CriteriaExpression cE in queryExp.Criteria)
            {
                if (cE.CriteriaType == typeof(JournalLogBase).FullName)
                {
                    if (cE.FieldName == SERVER_UTC || cE.FieldName == MESSAGE_UTC)
                    {
                        //If they use custom dates it is ok...
                        if (cE.CriteriaOperator == CriteriaOperator.Normal || cE.CriteriaOperator == CriteriaOperator.None)
                        {
                            // Equals and Custom operands are not bounded ranges that
                            // GetQueryTimeSpan measures, so the method returns early and the
                            // long-range warnings below are never checked.
                            if (cE.Operator == QueryOperator.Equals || cE.Operator == QueryOperator.Custom)
                                return;
                        }
                    }
                }
            }
            // Check the range of server and message time
            TimeSpan messageTimeSpan = TimeSpan.MinValue;
            // Starts at MinValue, the out-parameter's marker for "this field has no span";
            // GetQueryTimeSpan overwrites both values anyway.
            TimeSpan serverTimeSpan = TimeSpan.MinValue;

            // Afterwards MinValue means no span could be derived for that field.
            GetQueryTimeSpan(queryExp, out messageTimeSpan, out serverTimeSpan);

            //If no time span, just show an error message
            if (serverTimeSpan == TimeSpan.MinValue && messageTimeSpan == TimeSpan.MinValue)
            {
                // Reached only when neither field produced a span, for example when every time
                // criterion uses an operator GetQueryTimeSpan ignores. In the two-span case that
                // follows, both must exceed 366 days and the smaller count is the one reported.
                throw new CrossFireException(this.GetType().FullName, "JournalQueryNoDateRangeWarning");
            }
            else if (serverTimeSpan == TimeSpan.MinValue && messageTimeSpan.Days > MAX_JOURNAL_RANGE_FOR_WARNING)
            {
                //throw exception
                throw new CrossFireException(this.GetType().FullName, "JournalQueryLongDateRangeWarning", new object[] { messageTimeSpan.Days });
            }
            else if (messageTimeSpan == TimeSpan.MinValue && serverTimeSpan.Days > MAX_JOURNAL_RANGE_FOR_WARNING)
            {
                //throw exception
                throw new CrossFireException(this.GetType().FullName, "JournalQueryLongDateRangeWarning", new object[] { serverTimeSpan.Days });
            }
            else if (messageTimeSpan.Days > MAX_JOURNAL_RANGE_FOR_WARNING && serverTimeSpan.Days > MAX_JOURNAL_RANGE_FOR_WARNING)
            {
                //throw exception
                throw new CrossFireException(this.GetType().FullName, "JournalQueryLongDateRangeWarning", new object[] { (serverTimeSpan.Days < messageTimeSpan.Days) ? serverTimeSpan.Days : messageTimeSpan.Days });
            }
        }

        // Derives a span for ServerUTC and for MessageUTC from this class's criteria. Each field
        // starts from the MinValue and MaxValue sentinels; greater-than and less-than criteria and
        // Between ranges tighten the bounds, or widen them under Not_In; the bounds become a span,
        // and LastTime criteria are applied last. A field with no bounds and no LastTime keeps
        // TimeSpan.MinValue.
        private void GetQueryTimeSpan(LanneDex.CrossFire.Common.Shared.QueryExpression queryExp, out System.TimeSpan messageTimeSpan, out System.TimeSpan serverTimeSpan)
        {
            // DateTime.MinValue and MaxValue mean "no lower bound" and "no upper bound"; a real
            // operand replaces them.
            DateTime minServerDateTime = DateTime.MinValue;
            DateTime maxServerDateTime = DateTime.MaxValue;
            DateTime minMessageDateTime = DateTime.MinValue;
            DateTime maxMessageDateTime = DateTime.MaxValue;

            foreach (CriteriaExpression cE in queryExp.Criteria)
            {
                if (cE.CriteriaType == typeof(JournalLogBase).FullName)
                {
                    if (cE.Operand != null)
                    {
                        if (cE.FieldName == SERVER_UTC)
                        {
                            if (cE.Operator == QueryOperator.GreaterThan || cE.Operator == QueryOperator.GreaterThanEqual)
                            {
                                if (cE.CriteriaOperator == CriteriaOperator.Not_In)
                                {
                                    // Under Not_In the lower bound is kept at the earlier of the
                                    // two values, widening the range; normal criteria keep the
                                    // later one, tightening it.
                                    minServerDateTime = (minServerDateTime < (DateTime)cE.Operand) ? minServerDateTime : (DateTime)cE.Operand;
                                }
                                else
                                {
                                    // Example: two criteria ServerUTC > day 10 and ServerUTC >=
                                    // day 20 leave the lower bound at day 20, the tighter of the
                                    // two.
                                    minServerDateTime = (minServerDateTime > (DateTime)cE.Operand) ? minServerDateTime : (DateTime)cE.Operand;
                                }
                            }
                            else if (cE.FieldName == SERVER_UTC)
                            {
                                // The enclosing check already matched ServerUTC, so this branch
                                // only tests for an upper-bound operator.
                                if (cE.Operator == QueryOperator.LessThan || cE.Operator == QueryOperator.LessThanEqual)
                                {
                                    if (cE.CriteriaOperator == CriteriaOperator.Not_In)
                                    {
                                        // Mirror of the lower bound: Not_In keeps the later upper
                                        // bound, while normal criteria keep the earlier one.
                                        maxServerDateTime = (maxServerDateTime > (DateTime)cE.Operand) ? maxServerDateTime : (DateTime)cE.Operand;
                                    }
                                    else
                                    {
                                        maxServerDateTime = (maxServerDateTime < (DateTime)cE.Operand) ? maxServerDateTime : (DateTime)cE.Operand;
                                    }
                                }
                            }
                        }
                        // Between operands must be CustomDateRange values; their MinDate and
                        // MaxDate feed both bounds using the same tighten-or-widen rule.
                        if (cE.FieldName == SERVER_UTC && cE.Operator == QueryOperator.Between)
                        {
                            if (cE.CriteriaOperator == CriteriaOperator.Not_In)
                            {
                                // Under Not_In both ends move outward: the earlier minimum and the
                                // later maximum are kept.
                                minServerDateTime = (minServerDateTime < ((CustomDateRange)cE.Operand).MinDate) ? minServerDateTime : ((CustomDateRange)cE.Operand).MinDate;
                                maxServerDateTime = (maxServerDateTime > ((CustomDateRange)cE.Operand).MaxDate) ? maxServerDateTime : ((CustomDateRange)cE.Operand).MaxDate;
                            }
                            else
                            {
                                // Normal Between intersects with existing bounds: a range from day
                                // 1 to day 30 combined with ServerUTC > day 10 gives day 10 to day
                                // 30.
                                minServerDateTime = (minServerDateTime > ((CustomDateRange)cE.Operand).MinDate) ? minServerDateTime : ((CustomDateRange)cE.Operand).MinDate;
                                maxServerDateTime = (maxServerDateTime < ((CustomDateRange)cE.Operand).MaxDate) ? maxServerDateTime : ((CustomDateRange)cE.Operand).MaxDate;
                            }
                        }
                        else if (cE.FieldName == MESSAGE_UTC)
                        {
                            // Same handling for MessageUTC lower bounds as for the server field
                            // above.
                            if (cE.Operator == QueryOperator.GreaterThan || cE.Operator == QueryOperator.GreaterThanEqual)
                            {
                                if (cE.CriteriaOperator == CriteriaOperator.Not_In)
                                {
                                    minMessageDateTime = (minMessageDateTime < (DateTime)cE.Operand) ? minMessageDateTime : (DateTime)cE.Operand;
                                }
                                else
                                {
                                    minMessageDateTime = (minMessageDateTime > (DateTime)cE.Operand) ? minMessageDateTime : (DateTime)cE.Operand;
                                }
                            }
                            else if (cE.FieldName == MESSAGE_UTC)
                            {
                                // The enclosing branch already matched MessageUTC, so only the
                                // operator is tested here.
                                if (cE.Operator == QueryOperator.LessThan || cE.Operator == QueryOperator.LessThanEqual)
                                {
                                    if (cE.CriteriaOperator == CriteriaOperator.Not_In)
                                    {
                                        maxMessageDateTime = (maxMessageDateTime > (DateTime)cE.Operand) ? maxMessageDateTime : (DateTime)cE.Operand;
                                    }
                                    else
                                    {
                                        maxMessageDateTime = (maxMessageDateTime < (DateTime)cE.Operand) ? maxMessageDateTime : (DateTime)cE.Operand;
                                    }
                                }
                            }
                        }
                        // MessageUTC Between ranges, combined with the same rules as ServerUTC
                        // ranges.
                        if (cE.FieldName == MESSAGE_UTC && cE.Operator == QueryOperator.Between)
                        {
                            if (cE.CriteriaOperator == CriteriaOperator.Not_In)
                            {
                                minMessageDateTime = (minMessageDateTime < ((CustomDateRange)cE.Operand).MinDate) ? minMessageDateTime : ((CustomDateRange)cE.Operand).MinDate;
                                maxMessageDateTime = (maxMessageDateTime > ((CustomDateRange)cE.Operand).MaxDate) ? maxMessageDateTime : ((CustomDateRange)cE.Operand).MaxDate;
                            }
                            else
                            {
                                // Intersects the message-time range with any bounds found so far.
                                minMessageDateTime = (minMessageDateTime > ((CustomDateRange)cE.Operand).MinDate) ? minMessageDateTime : ((CustomDateRange)cE.Operand).MinDate;
                                maxMessageDateTime = (maxMessageDateTime < ((CustomDateRange)cE.Operand).MaxDate) ? maxMessageDateTime : ((CustomDateRange)cE.Operand).MaxDate;
                            }
                        }
                    }
                }
            }
            // Both outputs are reset to the "no span" marker before the bounds are turned into
            // spans.
            serverTimeSpan = TimeSpan.MinValue;
            messageTimeSpan = TimeSpan.MinValue;

            // Both bounds known: the span is their difference, e.g. day 10 to day 40 gives 30
            // days.
            if (minServerDateTime != DateTime.MinValue && maxServerDateTime != DateTime.MaxValue)
            {
                serverTimeSpan = maxServerDateTime - minServerDateTime;
            }
            else if (minServerDateTime != DateTime.MinValue && maxServerDateTime == DateTime.MaxValue)
            {
                // Only a lower bound: the span runs up to the current time, so a lower bound 400
                // days back yields 400 days.
                serverTimeSpan = DateTime.Now - minServerDateTime;
            }
            else if (minServerDateTime == DateTime.MinValue && maxServerDateTime != DateTime.MaxValue)
            {
                // Only an upper bound: the span is measured from the start of the earliest usable
                // journal volume; when none exists the start is DateTime.MinValue and the span
                // becomes huge, which trips the range warnings.
                serverTimeSpan = maxServerDateTime - JournalStartServerUTC();
            }

            // Same three cases for MessageUTC, with the earliest volume's message start as the
            // open lower end.
            if (minMessageDateTime != DateTime.MinValue && maxMessageDateTime != DateTime.MaxValue)
            {
                messageTimeSpan = maxMessageDateTime - minMessageDateTime;
            }
            else if (minMessageDateTime != DateTime.MinValue && maxMessageDateTime == DateTime.MaxValue)
            {
                messageTimeSpan = DateTime.Now - minMessageDateTime;
            }
            else if (minMessageDateTime == DateTime.MinValue && maxMessageDateTime != DateTime.MaxValue)
            {
                messageTimeSpan = maxMessageDateTime - JournalStartMessageUTC();
            }

            // LastTime criteria are applied after the bound-based spans, so a relative window can
            // stand alone or compete with an explicit range.
            foreach (CriteriaExpression qC in queryExp.Criteria)
            {
                if (qC.Operand != null)
                {
                    if (qC.CriteriaType == typeof(JournalLogBase).FullName)
                    {
                        if (qC.Operator == QueryOperator.LastTime)
                        {
                            if (qC.FieldName == SERVER_UTC)
                            {
                                // The operand is a TimeSpan string, so "7.00:00:00" gives 7 days;
                                // with no span yet, its absolute value becomes the span, and
                                // otherwise the shorter of the two is kept.
                                if (serverTimeSpan == TimeSpan.MinValue)
                                    serverTimeSpan = TimeSpan.Parse((string)qC.Operand).Duration();
                                else
                                    serverTimeSpan = (serverTimeSpan.Duration() < TimeSpan.Parse((string)qC.Operand).Duration()) ? serverTimeSpan : TimeSpan.Parse((string)qC.Operand);

                            }
                            else if (qC.FieldName == MESSAGE_UTC)
                            {
                                // Same rule for MessageUTC relative windows.
                                if (messageTimeSpan == TimeSpan.MinValue)
                                    messageTimeSpan = TimeSpan.Parse((string)qC.Operand).Duration();
                                else
                                    messageTimeSpan = (messageTimeSpan.Duration() < TimeSpan.Parse((string)qC.Operand).Duration()) ? messageTimeSpan : TimeSpan.Parse((string)qC.Operand);
                            }
                        }
                    }
                }
            }
        }

        // Finds the earliest message time across journal volumes other than system volumes.
        // Volumes are sorted by StartMessageUTC ascending, and the first that is Active or
        // Uploading with a real start time wins; DateTime.MinValue comes back when none qualifies.
        private DateTime JournalStartMessageUTC()
        {
            string expr = "JournalType <> ?";   // exclude System Volumes
            // The ? placeholder is bound to JournalVolumeType.SystemVolume, so the collection
            // holds only non-system volumes.
            IDataServiceCollection ldscSystemVolumes = DataUtilities.Downcast<IDataServiceCollection>(ClientServerConnection.Instance.FindCollection(typeof(ACVSUJournalLogMessageVolume), expr, JournalVolumeType.SystemVolume));
            ldscSystemVolumes.Sort = "StartMessageUTC ASC"; //earliest volume first
            foreach (ACVSUJournalLogMessageVolume jlmv in ldscSystemVolumes)
            {
                // Volumes whose start is still the DataServiceObject.MinDate sentinel have no
                // messages to date and are skipped, as are volumes in any other status.
                if ((jlmv.DBStatus == LogVolumeDBStatus.Active || jlmv.DBStatus == LogVolumeDBStatus.Uploading) && (jlmv.StartMessageUTC != DataServiceObject.MinDate))
                {
                    return jlmv.StartMessageUTC;    // return as soon as we find first valid one.
                }
            }
            return DateTime.MinValue;
        }

        // Same search as JournalStartMessageUTC, but ordered by and returning StartServerUTC.
        private DateTime JournalStartServerUTC()
        {
            string expr = "JournalType <> ?";   // exclude System Volumes
            IDataServiceCollection ldscSystemVolumes = DataUtilities.Downcast<IDataServiceCollection>(ClientServerConnection.Instance.FindCollection(typeof(ACVSUJournalLogMessageVolume), expr, JournalVolumeType.SystemVolume));
            ldscSystemVolumes.Sort = "StartServerUTC ASC"; //earliest volume first
            foreach (ACVSUJournalLogMessageVolume jlmv in ldscSystemVolumes)
            {
                if ((jlmv.DBStatus == LogVolumeDBStatus.Active || jlmv.DBStatus == LogVolumeDBStatus.Uploading) && (jlmv.StartServerUTC != DataServiceObject.MinDate))
                {
                    return jlmv.StartServerUTC;    // return as soon as we find first valid one.
                }
            }
            return DateTime.MinValue;
        }
        /// <summary>
        /// Implement this method in your object if it is data validation is required at the server
        /// basic data validation of all the properties is done using the validation attributes
        /// </summary>
        protected override void Validate()
        {
        }


        // Sets the serialized defaults (current culture, partition rule 1, persist option 0)
        // before the base initialises; the base is always called with false whatever value the
        // caller passed.
        protected override void Initialize( bool loadAggregateCollection )
        {
            _culture = System.Globalization.CultureInfo.CurrentCulture;
            _partitionIdRule = 1;
            _persistOption = 0;
            base.Initialize( false );
        }

        // Prepares the record for saving and packs it into a 24-slot array. Missing or
        // out-of-range timestamps are filled or clamped, ServerName is set to this machine, the
        // object names are folded into the XML, and the columns go into fixed slots; slot 0 (the
        // Guid), 21 and 22 are left null.
        public object[] GetMessageArray()
        {
            try
            {
                object[] jlm = new object[24];
                // A record with no server time gets the current UTC time, which must happen before
                // the offset below is derived from it.
                if (this[SERVER_UTC] == null)
                {
                    this.ServerUTC = DateTime.UtcNow;
                }
                // Stores the server's local offset by passing the local clock to ServerDateTime,
                // whose setter subtracts it from ServerUTC.
                if (this["ServerLocaleOffset"] == null)
                {
                    this.ServerDateTime = DateTime.Now;
                }
                // An unset MessageUTC reads as PlatformValues.MinDate; years below 1900 or above
                // 9990 are replaced with the current UTC time rather than clamped.
                if (MessageUTC.Year < 1900 || MessageUTC.Year > 9990)
                {
                    MessageUTC = DateTime.UtcNow;
                }
                // Server times are clamped instead: years before 1900 become 1900-01-01 and years
                // after 9990 become 9000-01-01.
                if (ServerUTC.Year < 1900)
                {
                    ServerUTC = new DateTime(1900, 01, 01);
                }
                else if (ServerUTC.Year > 9990)
                {
                    ServerUTC = new DateTime(9000, 01, 01);
                }

                this.ServerName = CoreEnvironment.MachineName;

                // Must run before slot 14 is filled, so the XML includes the primary and secondary
                // names.
                UpdateMessage();
                // The first field is Guid and will automatically be assigned when object is saved			
                jlm[1] = this.MessageType;
                jlm[2] = this.MessageUTC;
                // A missing message offset is written as 0 instead of the int.MinValue that the
                // property would return.
                if (this["MessageLocaleOffset"] == null)
                {
                    jlm[3] = 0; //Set to GMT
                }
                else
                {
                    jlm[3] = this.MessageLocaleOffset;
                }

                jlm[4] = this["ServerName"];
                jlm[5] = this.ServerUTC;
                jlm[6] = this.ServerLocaleOffset;
                jlm[7] = this.FormatterID;
                // The ?? fallbacks give empty strings and Guid.Empty for unset name, type and
                // identity columns, while partition ids and IncidentGUID stay null when unset.
                jlm[8] = this["PrimaryObjectName"] ?? "";
                jlm[9] = this["PrimaryObjectType"] ?? "";
                jlm[10] = this["PrimaryObjectIdentity"] ?? Guid.Empty;
                jlm[11] = this["SecondaryObjectName"] ?? "";
                jlm[12] = this["SecondaryObjectType"] ?? "";
                jlm[13] = this["SecondaryObjectIdentity"] ?? Guid.Empty;
                jlm[14] = this.XmlMessage;
                jlm[15] = this["IncidentGUID"];
                jlm[23] = this.MessageTypeId;
                jlm[20] = this.PartitionID;
                jlm[16] = this["PrimaryPartitionID"];
                jlm[18] = this.PrimaryPartitionName;
                jlm[17] = this["SecondaryPartitionID"];
                jlm[19] = this.SecondaryPartitionName;

                return jlm;
            }
            catch (IndexOutOfRangeException rangeException)
            {
                // An IndexOutOfRangeException while packing is logged when tracing allows it and
                // rethrown as a generic DataServiceException keyed JournalLogSaveValidation.
                if (trace.TraceError)
                    Trace.WriteLine("Exception on save journal message - " + rangeException, "JournalLog");
                DataServiceException dataServiceException = new DataServiceException( "JournalLogSaveValidation", this.ClassType );
                dataServiceException.ReasonCode = DataServiceLayerExceptionCode.GENERIC_EXCEPTION;
                throw dataServiceException;
            }
        }

        // Clears every persisted column and cached relation of the primary and secondary slots so
        // the instance can carry a new message; PartitionID goes back to the server's default
        // partition and FormatterID to 0. The third and fourth object columns and fields are not
        // touched here.
        public void ResetMessage()
        {
            this[SERVER_UTC] = null;
            this[MESSAGE_UTC] = null;
            this["ServerLocaleOffset"] = null;
            this["MessageLocaleOffset"] = null;
            this["PrimaryObjectName"] = null;
            this["SecondaryObjectName"] = null;
            this["PrimaryObjectType"] = null;
            this["SecondaryObjectType"] = null;
            this["PrimaryObjectIdentity"] = null;
            this["SecondaryObjectIdentity"] = null;
            this["XmlMessage"] = null;
            this["IncidentGUID"] = null;
            this.PartitionID = ApplicationServerClient.Instance.ApplicationServer.DefaultPartitionId;
            this["PrimaryPartitionID"] = null;
            this["PrimaryPartitionName"] = null;
            this["SecondaryPartitionID"] = null;
            this["SecondaryPartitionName"] = null;
            // FormatterID is set to 0 rather than null, so after a reset FormatterID reads 0 and
            // MessageText returns empty.
            this["FormatterID"] = 0;
            this["MessageType"] = string.Empty;
            _primaryObjectKey = null;
            _secondaryObjectKey = null;
            _primaryObject = null;
            _secondaryObject = null;
            // Reset leaves an empty string here, whereas Initialize leaves null; StateCode reads
            // "" either way.
            _stateCode = "";
            _secondaryServerTasks = null;
            this._partitionIdRule = 1;
            _persistOption = 0;
        }

        // Builds up to two keys, primary first, from a row's object-type, identity and partition
        // columns. Each column is optional; a slot is skipped when its type is empty, unknown to
        // TypeManager or lacks an identity. A null row or no usable slot gives an empty array.
        public static ObjectKey[] BuildPermissionKeys( DataRow row, bool populateExtendedData )
        {
            int count = 0;
            int index = 0;
            object item = null;

            ObjectKey primaryKey = null;
            ObjectKey secondaryKey = null;

            if ( row == null )
                return new ObjectKey[ 0 ];
            // A missing column is treated as absent data, not an error.
            if ( row.Table.Columns.Contains( "PrimaryObjectType" ) )
            {
                item = row[ "PrimaryObjectType" ];
                if ( ( item != null ) && (!( item is DBNull )) && (((string) item).Length > 0) )
                {
                    // Type names that TypeManager cannot resolve yield null, so that slot produces
                    // no key.
                    Type primaryType = TypeManager.Instance[(string) item];
                    item = null;
                    if ( row.Table.Columns.Contains( "PrimaryObjectIdentity" ) )
                        item = row[ "PrimaryObjectIdentity" ];
                    if ( ( primaryType != null ) && ( item != null ) && (!( item is DBNull )) )
                    {
                        primaryKey = new ObjectKey( primaryType, 0 );
                        // Identity columns may come back as raw bytes or as Guid; any other type
                        // leaves the key with Guid.Empty.
                        if ( item is byte[] )
                            primaryKey.Guid = new Guid( (byte[]) item );
                        else if ( item is Guid )
                            primaryKey.Guid = (Guid) item;
                        else
                            primaryKey.Guid = Guid.Empty;
                        item = null;
                        if ( row.Table.Columns.Contains( "PrimaryPartitionID" ) )
                            item = row[ "PrimaryPartitionID" ];
                        // A missing or DBNull partition id defaults the tag to 1; a present value
                        // must be a boxed int.
                        if ( ( item != null ) && ( !( item is DBNull ) ) )
                            primaryKey.Tag.Add( "PartitionID" , (int)item);
                        else
                            primaryKey.Tag.Add( "PartitionID" , 1);
                        // Counting each key built sizes the result array exactly.
                        count++;
                    }
                }
            }
            if ( row.Table.Columns.Contains( "SecondaryObjectType" ) )
            {
                item = row[ "SecondaryObjectType" ];
                if ( ( item != null ) && ( !( item is DBNull ) ) && ( ( (string) item ).Length > 0 ) )
                {
                    Type secondaryType = TypeManager.Instance[(string) item];
                    item = null;
                    if ( row.Table.Columns.Contains( "SecondaryObjectIdentity" ) )
                        item = row[ "SecondaryObjectIdentity" ];
                    if ( ( secondaryType != null ) && ( item != null ) && ( !( item is DBNull ) ) )
                    {
                        secondaryKey = new ObjectKey( secondaryType , 0 );
                        if ( item is byte[] )
                            secondaryKey.Guid = new Guid( (byte[]) item );
                        else if ( item is Guid )
                            secondaryKey.Guid = (Guid) item;
                        else
                            secondaryKey.Guid = Guid.Empty;
                        item = null;
                        if ( row.Table.Columns.Contains( "SecondaryPartitionID" ) )
                            item = row[ "SecondaryPartitionID" ];
                        if ( ( item != null ) && ( !( item is DBNull ) ) )
                            secondaryKey.Tag.Add( "PartitionID" , (int)item);
                        else
                            secondaryKey.Tag.Add( "PartitionID" , 1);
                        count++;
                    }
                }
            }
            if ( count == 0 )
                return new ObjectKey[ 0 ];
            // Keys are packed without gaps: primary and secondary give two entries in that order,
            // and a secondary alone sits at index 0.
            ObjectKey[] keyArray = new ObjectKey[ count ];
            index = 0;
            if ( primaryKey != null )
                keyArray[ index++ ] = primaryKey;
            if ( secondaryKey != null )
                keyArray[ index ] = secondaryKey;
            return keyArray;
        }

        // Same key building as the row overload but reads the values by name from the object,
        // falling back to PartitionID1 and PartitionID2 for the partitions, and returns null
        // rather than an empty array when the object is null or yields no key.
        public static ObjectKey[] BuildPermissionKeys(CoreDSO cdso)
        {
            int count = 0;
            int index = 0;
            object item = null;

            ObjectKey primaryKey = null;
            ObjectKey secondaryKey = null;

            if (cdso == null)
                return null;
            item = cdso["PrimaryObjectType"];
            if ((item != null) && (!(item is DBNull)) && (((string)item).Length > 0))
            {
                Type primaryType = TypeManager.Instance[(string)item];
                item = cdso["PrimaryObjectIdentity"];
                if ((primaryType != null) && (item != null) && (!(item is DBNull)))
                {
                    primaryKey = new ObjectKey(primaryType, 0);
                    if (item is byte[])
                        primaryKey.Guid = new Guid((byte[])item);
                    else if (item is Guid)
                        primaryKey.Guid = (Guid)item;
                    else
                        primaryKey.Guid = Guid.Empty;
                    item = cdso["PrimaryPartitionID"];
                    // When PrimaryPartitionID is null or DBNull the PartitionID1 value is tried,
                    // and only if both are missing does the tag default to 1.
                    if ((item == null) || (item is DBNull))
                        item = cdso["PartitionID1"];
                    if ((item != null) && (!(item is DBNull)))
                        primaryKey.Tag.Add("PartitionID", (int)item);
                    else
                        primaryKey.Tag.Add("PartitionID", 1);
                    count++;
                }
            }

            item = cdso["SecondaryObjectType"];
            if ((item != null) && (!(item is DBNull)) && (((string)item).Length > 0))
            {
                Type secondaryType = TypeManager.Instance[(string)item];
                item = cdso["SecondaryObjectIdentity"];
                if ((secondaryType != null) && (item != null) && (!(item is DBNull)))
                {
                    secondaryKey = new ObjectKey(secondaryType, 0);
                    if (item is byte[])
                        secondaryKey.Guid = new Guid((byte[])item);
                    else if (item is Guid)
                        secondaryKey.Guid = (Guid)item;
                    else
                        secondaryKey.Guid = Guid.Empty;
                    item = cdso["SecondaryPartitionID"];
                    // The secondary slot falls back to PartitionID2 in the same way.
                    if ((item == null) || (item is DBNull))
                        item = cdso["PartitionID2"];
                    if ((item != null) && (!(item is DBNull)))
                        secondaryKey.Tag.Add("PartitionID", (int)item);
                    else
                        secondaryKey.Tag.Add("PartitionID", 1);
                    count++;
                }
            }
            
            if ( count == 0 )
                return null;
            
            ObjectKey[] keyArray = new ObjectKey[ count ];
            index = 0;
            if ( primaryKey != null )
                keyArray[ index++ ] = primaryKey;
            if ( secondaryKey != null )
                keyArray[ index ] = secondaryKey;

            return keyArray;
        }

        /// <summary>
        /// Sets the message code and, if a tag is given, adds the message text under that tag.
        /// </summary>
        /// <param name="tag">Message object tag</param>
        /// <param name="messageText">text to add to XML message</param>
        /// <param name="messageCode">message code</param>
        public void SetMessageCode(string tag, string messageText, int messageCode)
        {
            // A null or empty tag skips the XML item but still sets the codes; a non-empty tag
            // with null text is ignored by AddMessageItem.
            if (tag != null && tag.Length > 0)
            {
                this.AddMessageItem(tag, messageText);
            }
            // The code is narrowed to short before use, so both the option id and FormatType
            // receive the narrowed value.
            short code = (short)messageCode;
            // FormatType may set FormatterID to 0 when no positive formatter is set, and does
            // nothing when the message type is empty; the direct assignment below records the
            // option id in either case.
            this.FormatType = code;
            _optionId = code;
            // Sets the state code even when messageText is null, in which case StateCode then
            // reads "".
            if (tag != null && tag.Equals("StateCode"))
            {
                _stateCode = messageText;
            }
        }

        /// <summary>
        /// Adds an extra record to the JournalMessage XML. If tag exists, it modifies the
        /// existing record in the XML.
        /// </summary>
        /// <remarks>This method uses System.XML functionality to pack the extra data
        /// into the XmlMessage field.
        /// </remarks>
        /// <param name="tag ">Message object tag</param>
        /// <param name="messageItem">item to add to XML message</param>
        /// <returns>void</returns>
        private void AddMessageItem(string tag, string messageItem, bool xmlNode)
        {
            // Null tag or text is silently ignored, while an empty tag throws an ArgumentException
            // that the XML catch blocks below do not intercept. An existing element with the tag
            // gets the new text or is removed when the text is empty; otherwise a new child of the
            // root is added, as text or as parsed markup depending on xmlNode.
            try
            {
                if (tag == null || messageItem == null)
                {
                    return ;
                }
                if (tag.Length == 0)
                {
                    throw new ArgumentException("Null type or empty string tag");
                }
                // The state code is captured before the XML is touched, so it is updated even if
                // the XML update then fails.
                if (tag.Equals("StateCode"))
                {
                    _stateCode = messageItem;
                }

                XmlDocument xmlDoc = new XmlDocument();

                // An empty message starts from a bare LogMessage root so the load below succeeds.
                if (XmlMessage.Length == 0)
                {
                    XmlMessage = "<LogMessage></LogMessage>";
                }
                
                xmlDoc.LoadXml(XmlMessage);

                // GetElementsByTagName searches at any depth, so an element with this tag nested
                // inside another item is matched and its first occurrence is the one updated.
                XmlNodeList nodeList = xmlDoc.GetElementsByTagName(tag);

                if (nodeList.Count > 0)
                {
                    XmlNode node = nodeList.Item(0);
                    // Empty text means "remove the item": the matching element is removed from the
                    // root, so AddMessageItem("Tag", "") clears a previous value.
                    if (messageItem.Length > 0)
                    {
                        node.InnerText = messageItem;
                    }
                    else
                    {
                        XmlNode documentElement = xmlDoc.DocumentElement;
                        documentElement.RemoveChild(node);
                    }
                }
                else if (messageItem.Length > 0)
                {
                    //Create a child node
                    XmlNode xmlNode2 = xmlDoc.CreateElement(tag);
                    // Markup mode parses the text as XML inside the new element, which is how
                    // ObjectKey strings are stored; plain mode escapes it, so "<a>" is stored as
                    // the text &lt;a&gt;.
                    if (xmlNode)
                    {
                        xmlNode2.InnerXml = messageItem;
                    }
                    else
                    {
                        xmlNode2.InnerText = messageItem;
                    }
                    
                    XmlNode xmlNodeDocument = xmlDoc.DocumentElement;
                    xmlNodeDocument.AppendChild(xmlNode2);
                }

                // The whole document is serialised back, so each call reparses and rewrites the
                // full message.
                XmlMessage = xmlDoc.OuterXml;

            }
            catch (XmlException ex)
            {
                // Malformed XML in either the stored message or a markup item is logged when
                // tracing allows it and rethrown as MessageLoggingException wrapping the original.
                if ( trace.TraceError )
                    Trace.WriteLine( "Exception on processing Audit Xml Message - " + ex, "AuditLog Persistent Object" );
                throw new MessageLoggingException(String.Format(Properties.Resources.AuditMessageException, "AuditLog.AddMessageItem"),
                                                    ex);
            }
            catch (InvalidOperationException ex)
            {
                if ( trace.TraceError )
                    Trace.WriteLine( "Exception on processing Audit Xml Message - " + ex, "AuditLog Persistent Object" );
                throw new MessageLoggingException(String.Format(Properties.Resources.AuditMessageException, "AuditLog.AddMessageItem"),
                                                   ex);
            }
        }

        /// <summary>
        /// Adds an extra record to the JournalLogMessage XML. If tag exists, it modifies the
        /// existing record in the XML.
        /// </summary>
        /// <param name="tag ">Message object tag</param>
        /// <param name="messageItem">item to add to XML message</param>
        /// <returns>void</returns>
        public void AddMessageItem(string tag, string messageItem)
        {
            // Public entry point that always stores the text escaped, never as markup.
            this.AddMessageItem(tag, messageItem, false);
        }


        /// <summary>
        /// Adds an extra record to the JournalLogMessage XML. If tag exists, it modifies the
        /// existing record in the XML.
        /// </summary>
        /// <param name="tag ">Message object tag</param>
        /// <param name="messageItem">item to add to XML message</param>
        /// <returns>void</returns>
        public void AddMessageItem(string tag, object messageItem)
        {
            if (tag == null || messageItem == null)
            {
                return;
            }
            // Dispatch uses exact type checks: strings are stored as text, an exact ObjectKey as
            // markup, and anything else, including subclasses of ObjectKey, through
            // Convert.ToString with the invariant culture.
            if (messageItem.GetType() == typeof(string))
            {
                this.AddMessageItem(tag, (string)messageItem, false);
            }
            else if (messageItem.GetType() == typeof(ObjectKey))
            {
                ObjectKey objectKey = (ObjectKey)messageItem;
                // An ObjectKey's string form is inserted as XML markup, so it must be well formed
                // or the XmlException path is taken.
                this.AddMessageItem(tag, objectKey.ToString(), true);
            }
            else
            {
                // The invariant culture keeps numbers stable across locales: 1.5 is stored as
                // "1.5", never "1,5", and an int 5 as "5".
                this.AddMessageItem(tag, Convert.ToString(messageItem, CultureInfo.InvariantCulture), false);
            }
        }

        /// <summary>
        /// Adds a blob of XML to the message item
        /// </summary>
        /// <param name="messageItemXml">The XML attribute to add.</param>
        public void AddMessageItem(string messageItemXml)
        {
            // Don't add messages with empty text.
            if (messageItemXml == null) return;
            // Unlike the tag-based overloads this always appends a new element, even if one with
            // the same name already exists, and an empty string reaches LoadXml and fails there.
            try
            {
                XmlDocument xmlDoc = new XmlDocument();

                if (XmlMessage.Length == 0)
                {
                    // Current message is empty, so add root element.
                    XmlMessage = "<LogMessage></LogMessage>";
                }

                // Populate document from existing XmlMessage.
                xmlDoc.LoadXml(XmlMessage);

                // Create a document from the new XML
                XmlDocument xmlDoc2 = new XmlDocument();
                // The fragment must be a single well-formed element; anything else raises
                // XmlException and is wrapped below.
                xmlDoc2.LoadXml(messageItemXml);
                // Get pointer to the new element.
                XmlNode newElement = xmlDoc2.DocumentElement;

                // The element is recreated in the target document by name, so only its inner
                // markup is carried over and any attributes on the fragment's root are dropped.
                XmlNode xmlNode2 = xmlDoc.CreateElement(newElement.Name);

                if (newElement.Name.Equals("StateCode"))
                {
                    _stateCode = newElement.InnerText;
                }

                xmlNode2.InnerXml = newElement.InnerXml;

                XmlNode xmlNodeDocument = xmlDoc.DocumentElement;
                xmlNodeDocument.AppendChild(xmlNode2);

                XmlMessage = xmlDoc.OuterXml;

            }
            catch (XmlException ex)
            {
                if ( trace.TraceError )
                    Trace.WriteLine( "Exception on processing Audit Xml Message - " + ex, "AuditLog Persistent Object" );
                throw new MessageLoggingException(String.Format(Properties.Resources.AuditMessageException, "AuditLog.AddMessageItem"),
                                                    ex);
            }
            catch (InvalidOperationException ex)
            {
                if ( trace.TraceError )
                    Trace.WriteLine( "Exception on processing Audit Xml Message - " + ex, "AuditLog Persistent Object" );
                throw new MessageLoggingException(String.Format(Properties.Resources.AuditMessageException, "AuditLog.AddMessageItem"),
                                                   ex);
            }
        }

        /// <summary>
        /// Adds the AdminType to the AdminMessage XML. If tag exists, it modifies the
        /// existing record in the XML.
        /// </summary>
        /// <param name="tag ">Message object tag</param>
        /// <param name="objectType">object type</param>
        /// <returns>void</returns>
        public void AddObjectType(string tag, System.Type objectType)
        {
            // All three checks throw the same ArgumentException; only the type's short name is
            // stored, so typeof(System.String) becomes "String".
            if (objectType == null || tag == null || tag.Length == 0)
            {
                throw new ArgumentException("Null type or empty string tag");
            }
            this.AddMessageItem(tag, objectType.Name);
        }

        // Copies the primary and secondary object names into the XML under their own tags,
        // replacing any earlier copies, so the formatter can read them from the message;
        // GetMessageArray calls it before packing.
        void UpdateMessage()
        {
            object messageItem = null;

            messageItem = this["PrimaryObjectName"];
            // The null check comes before the cast, and IsNullOrEmpty then skips empty names, so
            // an empty name leaves any existing XML item untouched instead of removing it.
            if (messageItem != null && !string.IsNullOrEmpty((string)messageItem))
            {
                this.AddMessageItem("PrimaryObjectName", (string)messageItem, false);
            }
            messageItem = this["SecondaryObjectName"];
            if (messageItem != null && !string.IsNullOrEmpty((string)messageItem))
            {
                this.AddMessageItem("SecondaryObjectName", (string)messageItem, false);
            }
        }

        [
        PersistentProperty("GUID", DbType.Guid, PrimaryKey = true, IsIndex = false),
        ToolTipText(typeof(JournalLogBase), "JournalLogBaseObjectIDToolTipText")
        ]
        public virtual Guid GUID
        {
            get
            {
                // Unset until the record is saved; reads Guid.Empty until then.
                object guid = this["GUID"];
                if (guid == null)
                {
                    return Guid.Empty;
                }
                return (Guid)guid;
            }
        }

        [
        PersistentProperty("MessageType", DbType.String, Nullable = false, Size = 100, IsIndex = false),
        ToolTipText(typeof(JournalLogBase), "JournalLogBaseMessageTypeToolTipText")
        ]
        public virtual string MessageType
        {
            get
            {
                // Unset reads as "", which MessageText, FormatType and FinalFormatType treat as
                // "no message type".
                object messageType = this["MessageType"];
                if (messageType == null)
                {
                    return "";
                }
                return (string)messageType;
            }
            set
            {
                this["MessageType"] = value;
            }
        }

        [
        PersistentProperty("MessageUTC", DbType.DateTime, IsIndex = false, Nullable = false, DateTimeKind = DateTimeKind.Utc),
        ToolTipText(typeof(JournalLogBase), "JournalLogBaseMessageUTCToolTipText"),
        UserSelectable(UserSelectableParams.ViewByDefault),
        DynamicView(typeof(JournalLogBase), DynamicViewColumnType.ViewOnly, "JournalLogDateTimeFormat", DateTimeKind = DateTimeKind.Local),
        UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker", QuickSearch=false)
        ]
        public virtual DateTime MessageUTC
        {
            get
            {
                object messageUtc = this[MESSAGE_UTC];
                if (messageUtc == null)
                {
                    return PlatformValues.MinDate;
                }
                return (DateTime)messageUtc;
            }
            set
            {
                // ToUniversalTime converts Local and Unspecified values as local time and leaves
                // Utc values unchanged, so callers passing UTC must mark it as Utc or it is
                // shifted again.
                value = value.ToUniversalTime();
                this[MESSAGE_UTC] = value;
            }
        }

        [
        PersistentProperty("MessageLocaleOffset", DbType.Int32, Nullable = true, IsIndex = false),
        ToolTipText(typeof(JournalLogBase), "JournalLogBaseMessageLocaleOffsetToolTipText"),
        ControlIntegerRangeValidation(Int32.MinValue, Int32.MaxValue)
        ]
        public virtual int MessageLocaleOffset
        {
            get
            {
                object offset = this["MessageLocaleOffset"];
                if (offset == null)
                {
                    // The int.MinValue sentinel for "no offset" falls outside the 840-minute
                    // window checked by MessageText and MessageLocalDateTime, so those readers
                    // fall back to UTC.
                    return int.MinValue;
                }
                return (int)offset;
            }
            set
            {
                this["MessageLocaleOffset"] = value;
            }
        }

        [
        PersistentProperty("ServerName", DbType.String, Size = 100, Nullable = true, IsIndex = false),
        ToolTipText(typeof(JournalLogBase), "JournalLogBaseServerNameToolTipText"),
        UserSelectable(UserSelectableParams.ViewByDefault),
        UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch=false)
        ]
        public virtual string ServerName
        {
            get
            {
                object serverName = this["ServerName"];
                if (serverName == null)
                {
                    return "";
                }
                return (string)serverName;
            }
            set
            {
                this["ServerName"] = value;
            }
        }

        [
        PersistentProperty("ServerUTC", DbType.DateTime, Nullable = false, IsIndex = false, DateTimeKind = DateTimeKind.Utc),
        ToolTipText(typeof(JournalLogBase), "JournalLogBaseServerUTCToolTipText"),
        UserSelectable(UserSelectableParams.ViewByDefault),
        DynamicView(typeof(JournalLogBase), DynamicViewColumnType.ViewOnly, "JournalLogDateTimeFormat", DateTimeKind = DateTimeKind.Local),
        UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker", QuickSearch=false)
        ]
        public virtual DateTime ServerUTC
        {
            get
            {
                object serverUtc = this[SERVER_UTC];
                if (serverUtc == null)
                {
                    return PlatformValues.MinDate;
                }
                return (DateTime)serverUtc;
            }
            set
            {
                // Same conversion as MessageUTC: non-UTC kinds are treated as local and shifted.
                value = value.ToUniversalTime();
                this[SERVER_UTC] = value;
            }
        }

        [
        PersistentProperty("ServerLocaleOffset", DbType.Int32, Nullable = false, IsIndex = false),
        ToolTipText(typeof(JournalLogBase), "JournalLogBaseServerLocaleOffsetToolTipText"),
        ControlIntegerRangeValidation(Int32.MinValue, Int32.MaxValue)
        ]
        public virtual int ServerLocaleOffset
        {
            get
            {
                // Read-only here; the value is written through ServerDateTime's setter or
                // ResetMessage.
                object offset = this["ServerLocaleOffset"];
                if (offset == null)
                {
                    return int.MinValue;
                }
                return (int)offset;
            }
        }

        [
        PersistentProperty("FormatterID", DbType.Int32, Nullable = false, IsIndex = false),
        ToolTipText(typeof(JournalLogBase), "JournalLogBaseFormatterIDToolTipText"),
        Configurable(ConfigurableParams.NotConfigurable),
        ControlIntegerRangeValidation(0, Int32.MaxValue)
        ]
        public virtual int FormatterID
        {
            get
            {
                // int.MinValue when unset, which fails both the "> 0" and "< 1" formatter tests in
                // favour of empty or raw output.
                object formatterId = this["FormatterID"];
                if (formatterId == null)
                {
                    return int.MinValue;
                }
                return (int)formatterId;
            }
        }

        [
        PersistentProperty("PrimaryObjectName", DbType.String, Size = 200, Nullable = true, IsIndex = false),
        ToolTipText(typeof(JournalLogBase), "JournalLogBasePrimaryObjectNameToolTipText"),
        UserSelectable(UserSelectableParams.ViewByDefault),
        UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch=false),
        ObjectNameQueryValueAdapter
        ]
        public virtual string PrimaryObjectName
        {
            get
            {
                object name = this["PrimaryObjectName"];
                if (name == null)
                {
                    return "";
                }
                return (string)name;
            }
            set
            {
                this["PrimaryObjectName"] = value;
            }
        }

        [
        PersistentProperty("PrimaryObjectType", DbType.String, Size = 300, Nullable = true, IsIndex = false),
        ToolTipText(typeof(JournalLogBase), "JournalLogBasePrimaryObjectTypeToolTipText"),
        UserSelectable(UserSelectableParams.ViewByDefault),
        UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch=false),
        SimpleQueryValueAdapter(EditorAdapterTypeName="LanneDex.CrossFire.Client.ClientComponents.Query.TypeNameSelectionEditorAdapter")
        ]
        public virtual string PrimaryObjectType
        {
            get
            {
                object type = this["PrimaryObjectType"];
                if (type == null)
                {
                    return "";
                }
                return (string)type;
            }
            set
            {
                this["PrimaryObjectType"] = value;
            }
        }

        [
        PersistentProperty("PrimaryObjectIdentity", DbType.Guid, Nullable = true, IsIndex = false),
        ToolTipText(typeof(JournalLogBase), "JournalLogBasePrimaryObjectIdentityToolTipText"),
        UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch=false),
        ObjectIdentityQueryValueAdapter("PrimaryObject")
        ]
        public virtual Guid PrimaryObjectIdentity
        {
            get
            {
                object identity = this["PrimaryObjectIdentity"];
                if (identity == null)
                {
                    return Guid.Empty;
                }
                return (Guid)identity;
            }
            set
            {
                this["PrimaryObjectIdentity"] = value;
            }
        }

        [
        PersistentProperty("SecondaryObjectName", DbType.String, Size = 200, Nullable = true, IsIndex = false),
        ToolTipText(typeof(JournalLogBase), "JournalLogBaseSecondaryObjectNameToolTipText"),
        UserSelectable(UserSelectableParams.ViewByDefault),
        UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch=false),
        ObjectNameQueryValueAdapter
        ]
        public virtual string SecondaryObjectName
        {
            get
            {
                object name = this["SecondaryObjectName"];
                if (name == null)
                {
                    return "";
                }
                return (string)name;
            }
            set
            {
                this["SecondaryObjectName"] = value;
            }
        }

        [
        PersistentProperty("SecondaryObjectType", DbType.String, Size = 300, Nullable = true, IsIndex = false),
        ToolTipText(typeof(JournalLogBase), "JournalLogBaseSecondaryObjectTypeToolTipText"),
        UserSelectable(UserSelectableParams.ViewByDefault),
        UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch=false),
        SimpleQueryValueAdapter(EditorAdapterTypeName="LanneDex.CrossFire.Client.ClientComponents.Query.TypeNameSelectionEditorAdapter")
        ]
        public virtual string SecondaryObjectType
        {
            get
            {
                object type = this["SecondaryObjectType"];
                if (type == null)
                {
                    return "";
                }
                return (string)type;
            }
            set
            {
                this["SecondaryObjectType"] = value;
            }
        }

        [
        ObjectIdentityQueryValueAdapter("SecondaryObject"),
        PersistentProperty("SecondaryObjectIdentity", DbType.Guid, Nullable = true, IsIndex = false),
        ToolTipText(typeof(JournalLogBase), "JournalLogBaseSecondaryObjectIdentityToolTipText"),
        UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch=false)
        ]
        public virtual Guid SecondaryObjectIdentity
        {
            get
            {
                object identity = this["SecondaryObjectIdentity"];
                if (identity == null)
                {
                    return Guid.Empty;
                }
                return (Guid)identity;
            }
            set
            {
                this["SecondaryObjectIdentity"] = value;
            }
        }

        [
        PersistentProperty("XmlMessage", DbType.Xml, Nullable = true, IsIndex = false),
        ToolTipText(typeof(JournalLogBase), "JournalLogBaseXmlMessageToolTipText")
        ]
        public virtual string XmlMessage
        {
            get
            {
                object xmlMessage = this["XmlMessage"];
                if (xmlMessage == null)
                {
                    return "";
                }
                return (string)xmlMessage;
            }
            set
            {
                this["XmlMessage"] = value;
            }
        }

        [
        PersistentProperty("IncidentGUID", DbType.Guid, Nullable = true, IsIndex = false),
        ToolTipText(typeof(JournalLogBase), "JournalLogBaseIncidentGUIDToolTipText")
        ]
        public virtual Guid IncidentGUID
        {
            get
            {
                object incident = this["IncidentGUID"];
                if (incident == null)
                {
                    return Guid.Empty;
                }
                return (Guid)incident;
            }
            set
            {
                this["IncidentGUID"] = value;
            }
        }

        [
        PersistentProperty("LastModifiedTime", DbType.DateTime, Nullable = true, IsIndex = false, DateTimeKind = DateTimeKind.Utc),
        ToolTipText(typeof(JournalLogBase), "JournalLogBaseLastModifiedTimeToolTipText"),
        DynamicView(typeof(JournalLogBase), DynamicViewColumnType.ViewOnly, DateTimeKind = DateTimeKind.Local),
        UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker", QuickSearch=false)
        ]
        public virtual DateTime LastModifiedTime
        {
            get
            {
                object lastModified = this["LastModifiedTime"];
                if (lastModified == null)
                {
                    return PlatformValues.MinDate;
                }
                return (DateTime)lastModified;
            }
        }

        [
        PersistentProperty("PrimaryPartitionID", DbType.Int32, Nullable = true, IsIndex = false),
        ToolTipText(typeof(JournalLogBase), "JournalLogBasePrimaryPartitionIDToolTipText"),
        Configurable(ConfigurableParams.NotConfigurable),
        UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch=false),
        ControlIntegerRangeValidation(0, Int32.MaxValue)
        ]
        public virtual int PrimaryPartitionID
        {
            get
            {
                object partitionId = this["PrimaryPartitionID"];
                if (partitionId == null)
                {
                    return int.MinValue;
                }
                return (int)partitionId;
            }
            set
            {
                this["PrimaryPartitionID"] = value;
            }
        }

        [
        PersistentProperty("SecondaryPartitionID", DbType.Int32, Nullable = true, IsIndex = false),
        ToolTipText(typeof(JournalLogBase), "JournalLogBaseSecondaryPartitionIDToolTipText"),
        Configurable(ConfigurableParams.NotConfigurable),
        UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch=false),
        ControlIntegerRangeValidation(0, Int32.MaxValue)
        ]
        public virtual int SecondaryPartitionID
        {
            get
            {
                object partitionId = this["SecondaryPartitionID"];
                if (partitionId == null)
                {
                    return int.MinValue;
                }
                return (int)partitionId;
            }
            set
            {
                this["SecondaryPartitionID"] = value;
            }
        }

        [
        PersistentProperty("PrimaryPartitionName", DbType.String, Size = 100, Nullable = true, IsIndex = false),
        ToolTipText(typeof(JournalLogBase), "JournalLogBasePrimaryPartitionNameToolTipText"),
        UserSelectable(UserSelectableParams.ViewByDefault),
        UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch=false),
        ObjectNameQueryValueAdapter(TargetTypeName="LanneDex.CrossFire.Common.Objects.Partition")
        ]
        public virtual string PrimaryPartitionName
        {
            get
            {
                object name = this["PrimaryPartitionName"];
                if (name == null)
                {
                    return "";
                }
                return (string)name;
            }
            set
            {
                this["PrimaryPartitionName"] = value;
            }
        }

        [
        PersistentProperty("SecondaryPartitionName", DbType.String, Size = 100, Nullable = true, IsIndex = false),
        ToolTipText(typeof(JournalLogBase), "JournalLogBaseSecondaryPartitionNameToolTipText"),
        UserSelectable(UserSelectableParams.ViewByDefault),
        UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch=false),
        ObjectNameQueryValueAdapter(TargetTypeName="LanneDex.CrossFire.Common.Objects.Partition")
        ]
        public virtual string SecondaryPartitionName
        {
            get
            {
                object name = this["SecondaryPartitionName"];
                if (name == null)
                {
                    return "";
                }
                return (string)name;
            }
            set
            {
                this["SecondaryPartitionName"] = value;
            }
        }

        [
        PersistentProperty("PartitionID", DbType.Int32, Nullable = false, IsIndex = false),
        ToolTipText(typeof(JournalLogBase), "JournalLogBasePartitionIDToolTipText"),
        Configurable(ConfigurableParams.NotConfigurable),
        ControlIntegerRangeValidation(0, Int32.MaxValue)
        ]
        public virtual int PartitionID
        {
            get
            {
                object partitionId = this["PartitionID"];
                if (partitionId == null)
                {
                    return int.MinValue;
                }
                return (int)partitionId;
            }
            set
            {
                this["PartitionID"] = value;
            }
        }

        [
        PersistentProperty("ThirdObjectName", DbType.String, Size = 200, Nullable = true, IsIndex = false),
        ToolTipText(typeof(JournalLogBase), "JournalLogBaseThirdObjectNameToolTipText"),
        UserSelectable(UserSelectableParams.ViewByDefault),
        UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch=false),
        ObjectNameQueryValueAdapter
        ]
        public virtual string ThirdObjectName
        {
            get
            {
                object name = this["ThirdObjectName"];
                if (name == null)
                {
                    return "";
                }
                return (string)name;
            }
            set
            {
                this["ThirdObjectName"] = value;
            }
        }

        [
        PersistentProperty("ThirdObjectType", DbType.String, Size = 300, Nullable = true, IsIndex = false),
        ToolTipText(typeof(JournalLogBase), "JournalLogBaseThirdObjectTypeToolTipText"),
        UserSelectable(UserSelectableParams.ViewByDefault),
        UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch=false),
        SimpleQueryValueAdapter(EditorAdapterTypeName="LanneDex.CrossFire.Client.ClientComponents.Query.TypeNameSelectionEditorAdapter")
        ]
        public virtual string ThirdObjectType
        {
            get
            {
                object type = this["ThirdObjectType"];
                if (type == null)
                {
                    return "";
                }
                return (string)type;
            }
            set
            {
                this["ThirdObjectType"] = value;
            }
        }

        [
        PersistentProperty("ThirdObjectIdentity", DbType.Guid, Nullable = true, IsIndex = false),
        ToolTipText(typeof(JournalLogBase), "JournalLogBaseThirdObjectIdentityToolTipText"),
        UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch=false),
        ObjectIdentityQueryValueAdapter("ThirdObject")
        ]
        public virtual Guid ThirdObjectIdentity
        {
            get
            {
                object identity = this["ThirdObjectIdentity"];
                if (identity == null)
                {
                    return Guid.Empty;
                }
                return (Guid)identity;
            }
            private set
            {
                this["ThirdObjectIdentity"] = value;
            }
        }

        [
        PersistentProperty("ThirdPartitionID", DbType.Int32, Nullable = true, IsIndex = false),
        ToolTipText(typeof(JournalLogBase), "JournalLogBaseThirdPartitionIDToolTipText"),
        Configurable(ConfigurableParams.NotConfigurable),
        UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch=false),
        ControlIntegerRangeValidation(0, Int32.MaxValue)
        ]
        public virtual int ThirdPartitionID
        {
            get
            {
                object partitionId = this["ThirdPartitionID"];
                if (partitionId == null)
                {
                    return int.MinValue;
                }
                return (int)partitionId;
            }
            set
            {
                // A positive id also fills ThirdPartitionName from the partition cache; zero or
                // negative ids store the id but leave any existing name as it was.
                this["ThirdPartitionID"] = value;
                if (value > 0)
                {
                    this.ThirdPartitionName = CorePartitionCache.GetPartitionName(value);
                }
            }
        }

        [
        PersistentProperty("ThirdPartitionName", DbType.String, Size = 100, Nullable = true, IsIndex = false),
        ToolTipText(typeof(JournalLogBase), "JournalLogBaseThirdPartitionNameToolTipText"),
        UserSelectable(UserSelectableParams.ViewByDefault),
        UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch=false),
        ObjectNameQueryValueAdapter(TargetTypeName="LanneDex.CrossFire.Common.Objects.Partition")
        ]
        public virtual string ThirdPartitionName
        {
            get
            {
                object name = this["ThirdPartitionName"];
                if (name == null)
                {
                    return "";
                }
                return (string)name;
            }
            set
            {
                this["ThirdPartitionName"] = value;
            }
        }

        [
        PersistentProperty("FourthObjectName", DbType.String, Size = 200, Nullable = true, IsIndex = false),
        ToolTipText(typeof(JournalLogBase), "JournalLogBaseFourthObjectNameToolTipText"),
        UserSelectable(UserSelectableParams.ViewByDefault),
        UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch=false),
        ObjectNameQueryValueAdapter
        ]
        public virtual string FourthObjectName
        {
            get
            {
                object name = this["FourthObjectName"];
                if (name == null)
                {
                    return "";
                }
                return (string)name;
            }
            set
            {
                this["FourthObjectName"] = value;
            }
        }

        [
        PersistentProperty("FourthObjectType", DbType.String, Size = 300, Nullable = true, IsIndex = false),
        ToolTipText(typeof(JournalLogBase), "JournalLogBaseFourthObjectTypeToolTipText"),
        UserSelectable(UserSelectableParams.ViewByDefault),
        UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch=false),
        SimpleQueryValueAdapter(EditorAdapterTypeName="LanneDex.CrossFire.Client.ClientComponents.Query.TypeNameSelectionEditorAdapter")
        ]
        public virtual string FourthObjectType
        {
            get
            {
                object type = this["FourthObjectType"];
                if (type == null)
                {
                    return "";
                }
                return (string)type;
            }
            set
            {
                this["FourthObjectType"] = value;
            }
        }

        [
        PersistentProperty("FourthObjectIdentity", DbType.Guid, Nullable = true, IsIndex = false),
        ToolTipText(typeof(JournalLogBase), "JournalLogBaseFourthObjectIdentityToolTipText"),
        UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch=false),
        ObjectIdentityQueryValueAdapter("FourthObject")
        ]
        public virtual Guid FourthObjectIdentity
        {
            get
            {
                object identity = this["FourthObjectIdentity"];
                if (identity == null)
                {
                    return Guid.Empty;
                }
                return (Guid)identity;
            }
            private set
            {
                this["FourthObjectIdentity"] = value;
            }
        }

        [
        PersistentProperty("FourthPartitionID", DbType.Int32, Nullable = true, IsIndex = false),
        ToolTipText(typeof(JournalLogBase), "JournalLogBaseFourthPartitionIDToolTipText"),
        Configurable(ConfigurableParams.NotConfigurable),
        UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch=false),
        ControlIntegerRangeValidation(0, Int32.MaxValue)
        ]
        public virtual int FourthPartitionID
        {
            get
            {
                object partitionId = this["FourthPartitionID"];
                if (partitionId == null)
                {
                    return int.MinValue;
                }
                return (int)partitionId;
            }
            set
            {
                // Same as ThirdPartitionID: positive ids also look up and store
                // FourthPartitionName.
                this["FourthPartitionID"] = value;
                if (value > 0)
                {
                    this.FourthPartitionName = CorePartitionCache.GetPartitionName(value);
                }
            }
        }

        [
        PersistentProperty("FourthPartitionName", DbType.String, Size = 100, Nullable = true, IsIndex = false),
        ToolTipText(typeof(JournalLogBase), "JournalLogBaseFourthPartitionNameToolTipText"),
        UserSelectable(UserSelectableParams.ViewByDefault),
        UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch=false),
        ObjectNameQueryValueAdapter(TargetTypeName="LanneDex.CrossFire.Common.Objects.Partition")
        ]
        public virtual string FourthPartitionName
        {
            get
            {
                object name = this["FourthPartitionName"];
                if (name == null)
                {
                    return "";
                }
                return (string)name;
            }
            set
            {
                this["FourthPartitionName"] = value;
            }
        }

        [
        PersistentProperty("MessageUtcTooOld", DbType.Boolean, Nullable = false, IsIndex = false, DefaultValue = false),
        ToolTipText(typeof(JournalLogBase), "JournalLogBaseMessageUtcTooOldToolTipText"),
        UserSelectable(UserSelectableParams.ViewByDefault),
        UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch=true)
        ]
        public virtual bool MessageUtcTooOld
        {
            get
            {
                // Unset reads as false, so MessageText adds no original-time label.
                object tooOld = this["MessageUtcTooOld"];
                if (tooOld == null)
                {
                    return false;
                }
                return (bool)tooOld;
            }
            set
            {
                this["MessageUtcTooOld"] = value;
            }
        }

        [PersistentProperty("Location", DbType.String)]
        public virtual TORLEVO.Enterprise.Common.Journal.Location Location
        {
            get
            {
                // The column holds well-known text, parsed as a SQL Server geography point with
                // spatial reference 4326; the result is rebuilt on every read.
                if (this["Location"] != null)
                {
                    SqlGeography geography = SqlGeography.STGeomFromText(new SqlChars((SqlString)(string)this["Location"]), 4326);
                    // Latitude and longitude come from the point; a point without Z gets
                    // double.MinValue as its altitude.
                    return new TORLEVO.Enterprise.Common.Journal.Location((double)geography.Lat, (double)geography.Long, geography.HasZ ? (double)geography.Z : double.MinValue);
                }
                return null;
            }
        }
   }
}
