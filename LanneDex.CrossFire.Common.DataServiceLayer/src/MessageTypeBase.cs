/*
 * Discovers message types and their message formats by reflection, and then answers lookups by
 * name, type, object id and message id. MessageTypeBase builds its tables lazily: LoadTypes fills
 * the type tables on the first collection query, and InitFormatData fills the format tables on the
 * first id query. Each table keeps one constructed instance per key. MessageFormatBase supplies
 * default format metadata. JournalIntegrationTranslation parses a journal XML message into
 * translation hints and resolves its format type through one shared, unfiltered MessageTypeBase.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using LanneDex.CrossFire.Common.Core;

namespace LanneDex.CrossFire.Common.DataServiceLayer
{
    /// <summary>
    /// Acts both as a collection of the message types derived from the runtime type of this
    /// instance and as an item in such a collection. Type tables are built once under a lock shared
    /// by all instances. Format tables are built when an id is first looked up.
    /// </summary>
    public class MessageTypeBase : ITypeCollection, ICoreActivityMessageType, ITypeCollectionItem
    {
        // Constructor
        public MessageTypeBase() { _needInit = true; _inInit = false; _needTypeInit = true; }
        /// <summary>
        /// A display filter limits only the sorted display list (_messageTypes) to subclasses of
        /// that type. Lookups by name or type still see every loaded type.
        /// </summary>
        public MessageTypeBase(Type displayFilterBase) : this() { _displayFilterBase = displayFilterBase; }
        /// <summary>
        /// A base type limits all three type tables to its subclasses. The display filter then
        /// narrows the display list further.
        /// </summary>
        public MessageTypeBase(Type displayFilterBase,Type baseType) : this(displayFilterBase) { _baseType = baseType; }
        /// <summary>
        /// Empties whichever lookup tables have been built; tables that were never built are still
        /// null and are skipped.
        /// </summary>
        ~MessageTypeBase()
        {
            if (_formatTypeFromId != null) _formatTypeFromId.Clear();
            if (_formatTypeFromMessageId != null) _formatTypeFromMessageId.Clear();

            if (_messageTypes != null) _messageTypes.Clear();
            if (_messageTypesAll != null) _messageTypesAll.Clear();
            if (_messageTypesFromType != null) _messageTypesFromType.Clear();
        }
        public Type FilterBase { get { return _displayFilterBase; } }

        #region ITypeCollection Members

        /// <summary>
        /// Returns the concrete types of the display-filtered instances, in the order of the sorted
        /// display list.
        /// </summary>
        public Type[] DerivedTypes
        {
            get 
            {
                LoadTypes();
                List<Type> types = new List<Type>();
                foreach (ICoreActivityMessageType obj in _messageTypes.Values)
                {
                    if (obj != null) types.Add(obj.GetType());
                }
                return types.ToArray(); 
            }
        }

        /// <summary>
        /// Keys of the display list are the Name values of the instances, so these are the same
        /// names in the same sorted order as DerivedTypes.
        /// </summary>
        public string[] DerivedTypeNames
        {
            get 
            {
                LoadTypes();
                List<string> names = new List<string>();
                foreach (object obj in _messageTypes.Keys)
                {
                    if (obj != null) names.Add((string)obj);
                }
                return names.ToArray();
            }
        }

        /// <summary>
        /// Builds one entry per display-listed type, pairing its Name and concrete type with the
        /// display name for the given culture.
        /// </summary>
        public TypeCollectionData[] GetTypeCollectionData(System.Globalization.CultureInfo cul)
        {
            List<TypeCollectionData> types = new List<TypeCollectionData>();

            LoadTypes();
                foreach(ICoreActivityMessageType obj in _messageTypes.Values)
                {
                    if (obj != null)
                    {
                        TypeCollectionData data;
                        data.Name = obj.Name;
                        data.DisplayName = obj.DisplayName(cul);
                        data.DerivedType = obj.GetType();
                        types.Add(data);
                    }
                }
            return types.ToArray();
        }

        public string[] GetDisplayNames(System.Globalization.CultureInfo cul)
        {
            List<string> names = new List<string>();

            LoadTypes();
                foreach(ICoreActivityMessageType obj in _messageTypes.Values)
                {
                    if (obj != null)
                    {
                        names.Add(obj.DisplayName(cul));
                    }
                }
            return names.ToArray();
        }

        /// <summary>
        /// Searches the unfiltered-by-display table, so a name can resolve here even when
        /// DerivedTypeNames does not list it. An unknown name gives null.
        /// </summary>
        public Type GetTypeFromName(string typeName)
        {
            LoadTypes();
            if (_messageTypesAll.Contains(typeName))
            {
                return ((ICoreActivityMessageType)_messageTypesAll[typeName]).GetType();
            }
            return null;
        }

        /// <summary>
        /// Registered types are checked first. The full name of this collection's own type is
        /// accepted as a fallback, so the base collection can return itself.
        /// </summary>
        public ITypeCollectionItem GetInstanceFromName(string typeName)
        {
            LoadTypes();
            if (_messageTypesAll.Contains(typeName))
            {
                return (ITypeCollectionItem)_messageTypesAll[typeName];
            }
            if(typeName == this.GetType().FullName)
                return this;
            return null;
        }

        /// <summary>
        /// Keys on the full type name, so two types with the same full name from different
        /// assemblies share one entry, and the first one loaded wins.
        /// </summary>
        public ITypeCollectionItem GetInstanceFromType(Type type)
        {
            LoadTypes();
            if (_messageTypesFromType.Contains(type.FullName))
            {
                return (ITypeCollectionItem)_messageTypesFromType[type.FullName];
            }
            if (type == this.GetType())
                return this;
            return null;
        }

        /// <summary>
        /// Returns string.Empty rather than null for an unregistered type.
        /// </summary>
        public string GetNameFromType(Type type)
        {
            LoadTypes();
            if (_messageTypesFromType.Contains(type.FullName))
            {
                return ((ICoreActivityMessageType)_messageTypesFromType[type.FullName]).Name;
            }
            return string.Empty;
        }

        #endregion

        #region ITypeCollectionItem Members

        /// <summary>
        /// Defaults to the full type name, which is also the key used in _messageTypesAll and
        /// _messageTypes unless a subclass overrides it.
        /// </summary>
        public virtual string Name { get { return GetType().FullName; } }
        /// <summary>
        /// Tries the culture-specific name from MessageTypeNameDictionary and falls back to Name
        /// when that gives null or empty.
        /// </summary>
        public virtual string DisplayName(System.Globalization.CultureInfo cul) 
        {
            string name = MessageTypeNameDictionary.GetName(this.GetType(), cul);
            if (string.IsNullOrEmpty(name))
                name = Name;
            return name;
        }
        /// <summary>
        /// Derives the resource base name from the assembly's simple name, e.g. an assembly named
        /// A.B gives "A.B.Properties.Resources".
        /// </summary>
        public virtual string ResourceName { get { return this.GetType().Assembly.GetName().Name + ".Properties.Resources"; } }

        #endregion

        #region IActivityMessageType methods

        /// <summary>
        /// A null result excludes a type from LoadTypes, so only subclasses that override this with
        /// a format base type are collected.
        /// </summary>
        public virtual Type FormatBaseType { get { return null; } }

        /// <summary>
        /// The first call builds the format tables. If building fails, _needInit stays true and the
        /// next call retries.
        /// </summary>
        public bool Contains(int objectId)
        {
            if (_needInit == true) InitFormatData();
            return _formatTypeFromId.Contains(objectId);
        }

        /// <summary>
        /// Returns the concrete type of the format instance stored under this object id, or null
        /// when none is registered.
        /// </summary>
        public Type FormatTypeFromID(int objectId)
        {
            if (this.Contains(objectId))
            {
                return ((IActivityMessageFormat)_formatTypeFromId[objectId]).GetType();
            }
            else
                return null;
        }
        public Type FormatTypeFromMessageID(int messageId)
        {
            if (this.ContainsMessageId(messageId))
            {
                return ((IActivityMessageFormat)_formatTypeFromMessageId[messageId]).GetType();
            }
            else
                return null;
        }

        /// <summary>
        /// Returns the shared instance held in the table, not a new one, so callers that change it
        /// affect later lookups.
        /// </summary>
        public IActivityMessageFormat FormatDataFromID(int objectId)
        {
            if (Contains(objectId))
                return (IActivityMessageFormat)_formatTypeFromId[objectId];
            else
                return null;
        }
        public IActivityMessageFormat FormatDataFromMessageID(int messageId)
        {
            if (this.ContainsMessageId(messageId))
            {
                return (IActivityMessageFormat)_formatTypeFromMessageId[messageId];
            }
            return null;
        }


        #endregion

        #region internal initialisation
        /// <summary>
        /// Builds two tables from every type TypeManager finds under FormatBaseType: one keyed by
        /// ObjectID and one keyed by MessageId. When ids repeat, the first instance found keeps the
        /// key.
        /// </summary>
        internal virtual void InitFormatData()
        {
            // some form of loop to prevent collisions caused by iteration in another thread
            if (_inInit)
            {
                // Waits at most five times 200 ms, about one second, for an init running elsewhere
                // to clear _inInit, then carries on whether or not it finished.
                for (int timeOut = 0; timeOut < 5; timeOut++)
                {
                    if (!_inInit) break;
                    Thread.Sleep(200);
                }
            }
            if (_needInit)
            {
                try
                {
                    // The tables are replaced with new ones before filling, so lookups made during
                    // a rebuild see partly filled tables.
                    _inInit = true;
                    _formatTypeFromId = new Hashtable();
                    _formatTypeFromMessageId = new Hashtable();
                
                    // get a list of types
                    Type[] types = TypeManager.Instance.FindTypesByBase(this.FormatBaseType);
                    if (types != null)
                    {
                        foreach (Type type in types)
                        {
                            if (type != null)
                            {
                                IActivityMessageFormat formatInstance = null;
                                try
                                {
                                    // Creates an instance through a public or non-public
                                    // parameterless constructor. Types that cannot be built or do
                                    // not implement IActivityMessageFormat are skipped silently.
                                    formatInstance = type.InvokeMember(null, BindingFlags.CreateInstance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance, null, null, null) as IActivityMessageFormat;
                                }
                                catch (Exception)
                                {
                                	
                                }
                                if (formatInstance != null)
                                {
                                    // Both tables are locked separately, so each addition is
                                    // atomic on its own table only.
                                    lock (_formatTypeFromId.SyncRoot)
                                    {
                                        if (!_formatTypeFromId.Contains(formatInstance.ObjectID))
                                        {
                                            _formatTypeFromId.Add(formatInstance.ObjectID, formatInstance);
                                        }
                                    }
                                    lock (_formatTypeFromMessageId.SyncRoot)
                                    {
                                        if (!_formatTypeFromMessageId.Contains(formatInstance.MessageId))
                                        {
                                            _formatTypeFromMessageId.Add(formatInstance.MessageId, formatInstance);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Set only after the whole loop succeeds, so a failure part way leaves
                    // _needInit true and the next lookup rebuilds from scratch.
                    _needInit = false;
                    _inInit = false;
                }
                catch (Exception)
                {
                    // something wrong : this has to work to create a message
                    _needInit = true;
                }
                finally
                {
                    // Cleared in every outcome, so a failed build never leaves waiting callers
                    // blocked until their timeout.
                    _inInit = false;
                }
            }
        }
        #endregion

        #region private methods

        /// <summary>
        /// Builds the three type tables from every type TypeManager finds under the runtime type of
        /// this instance. It keeps only types that construct, implement ICoreActivityMessageType
        /// and return a non-null FormatBaseType.
        /// </summary>
        private void LoadTypes()
        {
            if (_needTypeInit)
            {
                // The lock object is static, so builds in all MessageTypeBase instances run one at
                // a time. The flag is cleared only after the lock is released.
                lock (_lock)
                {
                    // build the hashtables
                    _messageTypes = new SortedList();
                    _messageTypesAll = new Hashtable();
                    _messageTypesFromType = new Hashtable();

                    // get a list of types
                    Type[] types = TypeManager.Instance.FindTypesByBase(this.GetType());
                    if (types != null)
                    {
                        foreach (Type type in types)
                        {
                            if (type != null)
                            {
                                ICoreActivityMessageType messageType = null;
                                try
                                {
                                    messageType = type.InvokeMember(null, BindingFlags.CreateInstance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance, null, null, null) as ICoreActivityMessageType;
                                }
                                catch (Exception)
                                {
                                	
                                }
                                if (messageType != null)
                                {
                                    if (messageType.FormatBaseType != null)
                                    {
                                        // With no base type set, every candidate passes. Otherwise
                                        // only strict subclasses pass, so the base type itself is
                                        // excluded.
                                        if (_baseType == null || messageType.GetType().IsSubclassOf(_baseType))
                                        {
                                            // Duplicate keys keep the first instance found. The
                                            // by-type table keys on full type name, and the other
                                            // two tables key on Name.
                                            if (!_messageTypesFromType.Contains(messageType.GetType().FullName))
                                            {
                                                _messageTypesFromType.Add(messageType.GetType().FullName, messageType);
                                            }
                                            if (!_messageTypesAll.Contains(messageType.Name))
                                            {
                                                _messageTypesAll.Add(messageType.Name, messageType);
                                            }
                                            // Only types that also pass the display filter go into
                                            // the sorted display list, which feeds DerivedTypes,
                                            // DerivedTypeNames and the display-name methods.
                                            if (_displayFilterBase == null || messageType.GetType().IsSubclassOf(_displayFilterBase))
                                            {
                                                if (!_messageTypes.Contains(messageType.Name))
                                                {
                                                    _messageTypes.Add(messageType.Name, messageType);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                _needTypeInit = false;
            }
        }
        #endregion

        /// <summary>
        /// Shared by every instance, so the type builds of different collections run one at a time.
        /// </summary>
        static object _lock = new object();
        bool _inInit;
        bool _needInit;
        /// <summary>
        /// Keys are ObjectID values of format instances. Values are the instances themselves.
        /// </summary>
        Hashtable _formatTypeFromId;
        /// <summary>
        /// Keys are MessageId values. Because ObjectID defaults to MessageId, both tables hold the
        /// same keys unless a format overrides ObjectID.
        /// </summary>
        Hashtable _formatTypeFromMessageId;

        bool _needTypeInit;


        // Store all display types in this class
        SortedList _messageTypes;
        /// <summary>
        /// Keyed by Name with no display filter applied, and used for name lookups.
        /// </summary>
        Hashtable _messageTypesAll;
        /// <summary>
        /// Keyed by full type name, and used for type lookups.
        /// </summary>
        Hashtable _messageTypesFromType;

        Type _displayFilterBase;

        Type _baseType;

        /// <summary>
        /// Builds the format tables first if needed, like Contains, but checks the message-id
        /// table.
        /// </summary>
        private bool ContainsMessageId(int messageId)
        {
            if (_needInit == true) InitFormatData();
            return _formatTypeFromMessageId.Contains(messageId);
        }
    }

    /// <summary>
    /// Describes one tag in a format: its name, how it is translated, and an optional resource id
    /// for decoration.
    /// </summary>
    public struct FormatTagData
    {
        public readonly string Tag;
        public readonly LogFormatTranslationOptions DisplayOption;
        public readonly string DecorationResourceId;
        /// <summary>
        /// With only a tag, the option is LogFormatTranslationOptions.None and there is no
        /// decoration resource.
        /// </summary>
        public FormatTagData(string tag) : this(tag, LogFormatTranslationOptions.None)
        {
        }
        public FormatTagData(string tag, LogFormatTranslationOptions option)
        {
            Tag = tag;
            DisplayOption = option;
            DecorationResourceId = null;
        }
        public FormatTagData(string tag, LogFormatTranslationOptions option, string decorationResourceId)
        {
            Tag = tag;
            DisplayOption = option;
            // Trims the decoration id, e.g. " Res1 " becomes "Res1". A null id stays null.
            DecorationResourceId = decorationResourceId != null ? decorationResourceId.Trim() : null;
        }
    }

    /// <summary>
    /// Base for message formats. The defaults give a message id of 0, empty keys and strings, and
    /// no tags, so subclasses override what they need.
    /// </summary>
    public abstract class MessageFormatBase : IActivityMessageFormat
    {
        /// <summary>
        /// Resolves a format type by name through TypeManager, builds a temporary instance and
        /// translates its FormatKey for the culture. It returns null when the type is unknown, is
        /// not a MessageFormatBase, or has an empty key. Unlike the loaders, construction errors
        /// here are not caught.
        /// </summary>
        public static String GetResourceStringForFormat(string formatType, System.Globalization.CultureInfo culture)
        {
            string stringValue = null;
            Type type = TypeManager.Instance[formatType];
            if(type != null)
            {
                MessageFormatBase obj = type.InvokeMember(null, BindingFlags.CreateInstance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance, null, null, null, System.Globalization.CultureInfo.InvariantCulture) as MessageFormatBase;
                if (obj != null)
                {
                    string resId = obj.FormatKey;
                    if (!string.IsNullOrEmpty(resId))
                    {
                        bool found = false;
                        // Whether the resource was found is discarded, so callers see only the
                        // returned string.
                        stringValue = CoreUtilities.GetTranslatedStringFromResourceId(type, resId, culture, out found);
                    }
                }
            }
            return stringValue;
        }
        #region Core IActivityMessageFormat implementation

        public const string TAG_PrimaryObjectName = "PrimaryObjectName";
        public const string TAG_SecondaryObjectName = "SecondaryObjectName";
        public const string TAG_ThirdObjectName = "ThirdObjectName";
        public const string TAG_FourthObjectName = "FourthObjectName";

        public const string TAG_PrimaryObjectType = "PrimaryObjectType";
        public const string TAG_SecondaryObjectType = "SecondaryObjectType";
        public const string TAG_ThirdObjectType = "ThirdObjectType";
        public const string TAG_FourthObjectType = "FourthObjectType";

        public const string TAG_StateCode = "StateCode";

        public const string CoreLoggingDefaultOuterXml = "<LogMessage></LogMessage>";

        /// <summary>
        /// Defaults to MessageId, so a format that overrides only MessageId is filed under the same
        /// id in both MessageTypeBase tables.
        /// </summary>
        public virtual int ObjectID { get { return MessageId; } }

        /// <summary>
        /// Formats that keep this default all share id 0, and only the first one loaded keeps that
        /// key in each table.
        /// </summary>
        public virtual int MessageId { get { return 0; } }

        public virtual string FormatKey { get { return string.Empty; } }

        public virtual string DefaultFormatString { get { return string.Empty; } }

        public virtual FormatTagData[] MessageItemTags { get { return null; } }

        public virtual string MessageOptions { get { return string.Empty; } }

        public virtual string ConfigurationOptions { get { return string.Empty; } }

        public virtual int VersionNumber { get { return 0; } }

        public virtual string ResourceName { get { return this.GetType().Assembly.GetName().Name + ".Properties.Resources"; } }

        /// <summary>
        /// Exposes the tag constant under which state codes appear in the message XML, as read by
        /// JournalIntegrationTranslation.
        /// </summary>
        public string StateCodeTag { get { return TAG_StateCode; } }

        #endregion
    }

    // Helper class to assist the translation of all journal messages
    public class JournalIntegrationTranslation
    {
        // Class members - All private
        private string _messageType;
        private string _xmlMessage;
        private List<string> _additionalIntegrationEnums;
        private List<CoreDSO> _messageObjects;

        /// <summary>
        /// One lazily created collection with no filters, shared by all instances, used to resolve
        /// message type names.
        /// </summary>
        private static MessageTypeBase _mTB;

        // User visible properties
        public string ResourceKey { get; set; }
        public string FormatType { get; set; }

        /// <summary>
        /// Only the first assignment parses the XML and collects hints. Later assignments change
        /// the stored string but keep the first document and the collected values. Malformed XML
        /// throws from LoadXml after the string has been stored.
        /// </summary>
        public string XmlMessage
        {
            get
            {
                return _xmlMessage;
            }
            set
            {
                _xmlMessage = value;
                if (XmlMessageAsDoc == null)
                {
                    // Create the xml version of the message and initialise the other members
                    XmlMessageAsDoc = new System.Xml.XmlDocument();
                    XmlMessageAsDoc.LoadXml(_xmlMessage);

                    System.Xml.XmlNodeList typesList;
                    // Grab any objects with known enums in their values eg. State codes and Action codes
                    typesList = XmlMessageAsDoc.GetElementsByTagName(MessageFormatBase.TAG_StateCode);
                    if (typesList.Count != 0 && !ItemList.ContainsKey(MessageFormatBase.TAG_StateCode))
                    {
                        for(int count = 0; count < typesList.Count; count++)
                        {
                            AdditionalIntegrationEnums.Add(typesList[count].InnerText);
                        }
                    }

                    // The list decides which codes are collected next. Admit or Reject adds
                    // RejectCode texts, or AdmitCode texts when no RejectCode element exists, plus
                    // the names of Options child elements. None adds ActionCode texts. E.g.
                    // StateCode Reject, RejectCode R1 and Options with child Retry give Reject,
                    // R1, Retry.
                    if (AdditionalIntegrationEnums.Contains("Admit", StringComparer.Ordinal) ||
                        AdditionalIntegrationEnums.Contains("Reject", StringComparer.Ordinal))
                    {
                        typesList = XmlMessageAsDoc.GetElementsByTagName("RejectCode"); 
                        if (typesList.Count != 0)
                        {
                            for (int count = 0; count < typesList.Count; count++)
                            {
                                if(!AdditionalIntegrationEnums.Contains(typesList[count].InnerText,StringComparer.Ordinal))
                                {
                                    AdditionalIntegrationEnums.Add(typesList[count].InnerText);
                                }
                            }
                        }
                        else
                        {
                            typesList = XmlMessageAsDoc.GetElementsByTagName("AdmitCode");
                            if (typesList.Count != 0)
                            {
                                for (int count = 0; count < typesList.Count; count++)
                                {
                                    if (!AdditionalIntegrationEnums.Contains(typesList[count].InnerText, StringComparer.Ordinal))
                                    {
                                        AdditionalIntegrationEnums.Add(typesList[count].InnerText);
                                    }
                                }
                            }
                        }
                        typesList = XmlMessageAsDoc.GetElementsByTagName("Options");
                        if (typesList.Count != 0)
                        {
                            for (int count = 0; count < typesList.Count; count++)
                            {
                                if (typesList[count].HasChildNodes)
                                {
                                    foreach (System.Xml.XmlNode optionNode in typesList[count])
                                    {
                                        if (!AdditionalIntegrationEnums.Contains(optionNode.Name, StringComparer.Ordinal))
                                        {
                                            AdditionalIntegrationEnums.Add(optionNode.Name);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if (AdditionalIntegrationEnums.Contains("None", StringComparer.Ordinal))
                    {
                        typesList = XmlMessageAsDoc.GetElementsByTagName("ActionCode");
                        if (typesList.Count != 0)
                        {
                            for (int count = 0; count < typesList.Count; count++)
                            {
                                if (!AdditionalIntegrationEnums.Contains(typesList[count].InnerText, StringComparer.Ordinal))
                                {
                                    AdditionalIntegrationEnums.Add(typesList[count].InnerText);
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Created on first access, so callers always get a list, empty when the message held none
        /// of these elements.
        /// </summary>
        public List<string> AdditionalIntegrationEnums
        {
            get
            {
                if (_additionalIntegrationEnums == null)
                {
                    _additionalIntegrationEnums = new List<string>();
                }
                return _additionalIntegrationEnums;
            }
        }
        public System.Xml.XmlDocument XmlMessageAsDoc 
        { 
            get;
            set;
        }
        /// <summary>
        /// Setting this resolves the name through the shared collection. The value must be a
        /// registered message type name, since an unknown name gives a null type and reading
        /// FullName then throws.
        /// </summary>
        public string MessageType
        {
            get
            {
                return _messageType;
            }
            set
            {
                _messageType = value;
                FormatType = IntegrationMTB.GetTypeFromName(value).FullName;
            }
        }
        public List<CoreDSO> MessageObjects
        {
            get
            {
                if (_messageObjects == null)
                {
                    _messageObjects = new List<CoreDSO>();
                }
                return _messageObjects;
            }
        }
        /// <summary>
        /// A null object is ignored. Otherwise it is wrapped in a CoreDSO before being stored.
        /// </summary>
        public void AddMessageObject(DataServiceObject dso)
        {
            if (dso == null)
            {
                // Not a fatal error just entry, means object has been deleted i.e. trigger has been fired and message logged before it was deleted
                return;
            }

            MessageObjects.Add(new CoreDSO(dso, false));
        }
        /// <summary>
        /// Stores the wrapper as given. Null is ignored, as in the other overload.
        /// </summary>
        public void AddMessageObject(CoreDSO dso)
        {
            if (dso == null)
            {
                return;
            }
            MessageObjects.Add(dso);
        }
        /// <summary>
        /// An index of -1 means the current item count. An existing name is replaced, so the count
        /// does not grow. E.g. adding a and b with -1 gives 0 and 1, and re-adding a with -1 gives
        /// it 2.
        /// </summary>
        public void AddItem(string name,LogFormatTranslationOptions option, string customResource, int index, JournalCasingChangeEnum casingChange)
        {
            if (index == -1)
            {
                index = ItemList.Count;
            }
            ItemList[name] = new ItemTranslation(name, option, customResource, index, casingChange);
        }

        /// <summary>
        /// Holds how one named item is translated. When no casing is given, it is derived from the
        /// translation option.
        /// </summary>
        public class ItemTranslation
        {
            public ItemTranslation(string name, LogFormatTranslationOptions option, string customResource, int index, JournalCasingChangeEnum casingChange)
            {
                Name = name;
                Option = option;
                // An explicit casing always wins. With None, uResource maps to FirstUpperCase,
                // lResource to AllLowerCase and auResource to AllUpperCase, and other options keep
                // None.
                if (casingChange == JournalCasingChangeEnum.None)
                {
                    switch (option)
                    {
                        case LogFormatTranslationOptions.uResource:
                            casingChange = JournalCasingChangeEnum.FirstUpperCase; break;
                        case LogFormatTranslationOptions.lResource:
                            casingChange = JournalCasingChangeEnum.AllLowerCase; break;
                        case LogFormatTranslationOptions.auResource:
                            casingChange = JournalCasingChangeEnum.AllUpperCase; break;
                        default:
                            break;
                    }
                }
                CustomResource = customResource;
                Index = index;
                CasingChange = casingChange;
            }
            public string Name { get; set; }
            public LogFormatTranslationOptions Option { get; set; }
            public string CustomResource { get; set; }
            public int Index { get; set; }
            public JournalCasingChangeEnum CasingChange { get; set; }
        }

        /// <summary>
        /// Keyed by item name, with one entry per name. The XmlMessage setter checks it for the
        /// StateCode tag.
        /// </summary>
        public Dictionary<string, ItemTranslation> ItemList = new Dictionary<string, ItemTranslation>();

        /// <summary>
        /// Returns null rather than throwing when the name was never added.
        /// </summary>
        public ItemTranslation GetItem(string name)
        {
            ItemTranslation item = null;
            if (ItemList.ContainsKey(name))
            {
                item = ItemList[name];
            }
            return item;
        }
        /// <summary>
        /// Creates the shared collection on first use and reuses it afterwards. Its type tables
        /// load on the first name lookup.
        /// </summary>
        private static MessageTypeBase IntegrationMTB
        {
            get
            {
                if (_mTB == null)
                {
                    _mTB = new MessageTypeBase();
                }
                return _mTB;
            }
        }
    }
}
