/*
 * Turns journal insertion values into a small XML message and reads such messages back into a
 * format string plus ordered insertion items. The public BuildJournalMessage writes a LogMessage
 * root with one child per value, named after the matching tag. The integration overload adds
 * translation, order, casing and resource-override attributes to an existing document and appends
 * a _TO_ summary element. GetCustomJournalInsertions and GetDefaultFormatString parse the XML,
 * using the root's "ft" attribute to get a cached format instance from BuildFormatObject. Writers
 * and readers must agree on the short attribute names below.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml;

using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;

#endregion

namespace TORLEVO.Enterprise.Common.Journal
{
    ///<summary>
    /// Base class for Core and shared (if used by multiple ISO) journal message formats.
    ///</summary>
    public class CoreMessageFormatBase : MessageFormatBase
    {
        #region Constructors

        ///<summary>
        /// Default Constructor
        ///</summary>
        public CoreMessageFormatBase()
        {
        }

        ///<summary>
        /// Overloaded Constructor
        ///</summary>
        ///<param name="journalMessageObjects">The list of the Core DSO's.</param>
        ///<param name="insertionItems">The collection of the insertionItems.</param>
        public CoreMessageFormatBase(List<CoreDSO> journalMessageObjects, List<object> insertionItems)
        {
            // Builds XmlMessage at once, so it throws ArgumentException here when the value count
            // differs from the format's MessageItemTags count.
            BuildJournalMessage(journalMessageObjects, insertionItems);
        }

        #endregion Constructors

        #region Fields

        ///<summary>
        /// We cache off a reference to create one instance of each message format
        ///</summary>
        private static readonly Dictionary<string, CoreMessageFormatBase> _formats = new Dictionary<string, CoreMessageFormatBase>();

        #endregion Fields

        #region Data Members

        ///<summary>
        /// Gets or sets the message MessageActionType.
        ///</summary>
        ///<value>The MessageActionType.</value>
        [System.Runtime.Serialization.DataMember]
        public virtual JournalMessageActionType MessageActionType { get; set; }

        #endregion DataMembers

        #region Properties

        ///<summary>
        /// Additional data that the Journal Format can use to create a Journal Message.
        ///</summary>
        public string AdditionalInfo { get; set; }

        /// <summary>
        /// Gets the enum strings.
        /// </summary>
        /// <value>The enum strings.</value>
        public string[] EnumStrings { get; set; }

        /// <summary>
        /// Gets the headers.
        /// </summary>
        /// <value>The headers.</value>
        public List<CoreDSO> JournalMessageObjects
        {
            // Set only by the BuildJournalMessage overloads; the public one turns a null list into
            // an empty list, while the integration one stores its translation's list as it is.
            get;
            private set;
        }

        /// <summary>
        /// Gets the XML message.
        /// </summary>
        /// <value>The XML message.</value>
        public string XmlMessage { get; private set; }

        #endregion Properties

        #region Public Methods

        /// <summary>
        /// On the _TO_ element, holds the resource key, which GetCustomJournalInsertions returns as
        /// the format string; renaming any of these constants stops XML written with the old name
        /// from parsing.
        /// </summary>
        const string TRANSLATION_OPTION_ATTRIBUTE = "to";
        /// <summary>
        /// On the root element, holds the full name of the concrete format type that wrote the
        /// message.
        /// </summary>
        const string FORMAT_TYPE_ATTRIBUTE = "ft";
        /// <summary>
        /// Optional item-node attribute; its value becomes the insertion item's CustomStringKey.
        /// </summary>
        const string RESOURCE_OVERRIDE_OPTION_ATTRIBUTE = "ro";
        /// <summary>
        /// On the _TO_ element, holds the FormatType returned through the formatType out parameter.
        /// </summary>
        const string ORDER_OPTION_ATTRIBUTE = "or";
        /// <summary>
        /// Item-node attribute holding the JournalCasingChangeEnum value as an integer.
        /// </summary>
        const string CASING_OPTION_ATTRIBUTE = "co";
        /// <summary>
        /// Item-node attribute holding the LogFormatTranslationOptions value as an integer.
        /// </summary>
        const string TRANSLATION_ATTRIBUTE = "t";
        /// <summary>
        /// Item-node attribute holding the item's index in the insertion list; only nodes that have
        /// it are read back as items.
        /// </summary>
        const string NODE_ORDER_ATTRIBUTE = "o";

        ///<summary>
        /// JournalResult Tag for using in integration processing
        ///</summary>
        public const string TAG_JournalResult = "JournalResult";

        ///<summary>
        /// Translation Options Tag
        ///</summary>
        public const string TAG_TranslationOptions = "_TO_";

        /// <summary>
        /// Journal Format Resource Key Tag
        /// </summary>
        public const string TAG_ResourceKey = "_RK_";

        /// <summary>
        /// Journal Format Original Format Tag
        /// </summary>
        public const string TAG_OriginalFormat = "_FT_";
        /// <summary>
        /// Check if Tag item needs to be translated into Display Value
        /// </summary>
        /// <param name="tagData"></param>
        /// <returns></returns>
        public static bool TranslateItem(FormatTagData tagData)
        {
            // Only the three resource-based display options give true; every other DisplayOption
            // value, None included, gives false.
            bool translate = false;
            switch (tagData.DisplayOption)
            {
                case LogFormatTranslationOptions.ResourceDisplayValue:
                case LogFormatTranslationOptions.ResourceProfileStateSpecific:
                case LogFormatTranslationOptions.ResourceEventStateSpecific:
                    translate = true;
                    break;
            }
            return translate;
        }

        /// <summary>
        /// Check if Tag item needs to be translated into Display Value
        /// </summary>
        /// <param name="option"></param>
        /// <returns></returns>
        public static bool TranslateItem(LogFormatTranslationOptions option)
        {
            // Same rule as the FormatTagData overload, applied to a bare option value, as read
            // back from a node's "t" attribute.
            bool translate = false;
            switch (option)
            {
                case LogFormatTranslationOptions.ResourceDisplayValue:
                case LogFormatTranslationOptions.ResourceProfileStateSpecific:
                case LogFormatTranslationOptions.ResourceEventStateSpecific:
                    translate = true;
                    break;
            }
            return translate;
        }

        ///<summary>
        /// Builds the format object.
        ///</summary>
        ///<param name="formatTypeFullName">Full name of the format type.</param>
        ///<returns></returns>
        public static CoreMessageFormatBase BuildFormatObject(string formatTypeFullName)
        {
            // One shared instance per format type name; the instance is reused, so its state must
            // not be changed per message. Access to the dictionary is locked, so each name gets
            // one instance.
            lock (_formats)
            {
                if (!_formats.ContainsKey(formatTypeFullName))
                {
                    // Creates the type through reflection with no arguments, so the type needs a
                    // parameterless constructor, public or not; no BuildJournalMessage runs, and
                    // the cached instance has no XmlMessage. A type not derived from this class
                    // fails the cast.
                    var cmo =
                        (CoreMessageFormatBase)
                        TypeManager.Instance[formatTypeFullName].InvokeMember(null,

                            BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic |
                            BindingFlags.CreateInstance, null, null, null,
                            System.Globalization.CultureInfo.InvariantCulture);
                    _formats[formatTypeFullName] = cmo;
                }
                return _formats[formatTypeFullName];
            }
        }

        /// <summary>
        /// Gets the default format string from the Journal MessageXML
        /// </summary>
        /// <param name="xmlMessage">The XML message.</param>
        /// <returns></returns>
        public static string GetDefaultFormatString(string xmlMessage)
        {
            string defaultFormatString;
            var doc = new XmlDocument();
            doc.LoadXml(xmlMessage);
            // The root must carry an "ft" attribute, or reading its Value throws; the
            // null-conditional only covers a null format object.
            defaultFormatString = BuildFormatObject(doc.DocumentElement.Attributes[FORMAT_TYPE_ATTRIBUTE].Value)?.DefaultFormatString;

            // A format without a default format string yields an empty string, never null.
            return defaultFormatString ?? string.Empty;
        }

        /// <summary>
        /// Gets the custom journal insertions and returns the format string.
        /// </summary>
        /// <param name="xmlMessage">The XML message.</param>
        /// <param name="formatType"></param>
        /// <returns></returns>
        public static KeyValuePair<string, List<MessageFormatInsertionItem>> GetCustomJournalInsertions(string xmlMessage, out string formatType)
        {
            var doc = new XmlDocument();
            doc.LoadXml(xmlMessage);
            var insertionItems = new List<MessageFormatInsertionItem>();
            XmlElement docElement = doc.DocumentElement;
            // Needs the "ft" attribute on the root, as written by both BuildJournalMessage
            // overloads.
            var format = BuildFormatObject(docElement.Attributes[FORMAT_TYPE_ATTRIBUTE].Value);
            string formatString = string.Empty;
            formatType = string.Empty;
            // Exact type comparison: only IntegrationActivityFormat itself takes the integration
            // path, and its subclasses take the tag-based path.
            if (format.GetType().Equals(typeof (IntegrationActivityFormat)))
            {
                // First _TO_ element anywhere in the document; without one, the result is an empty
                // format string, an empty formatType and an empty list.
                XmlNode translationOptions = docElement.GetElementsByTagName(TAG_TranslationOptions)[0];
                if (translationOptions != null)
                {
                    formatType = translationOptions.Attributes[ORDER_OPTION_ATTRIBUTE].Value;
                    formatString = translationOptions.Attributes[TRANSLATION_OPTION_ATTRIBUTE].Value;
                    // The _TO_ text is the item count written by the integration writer; that many
                    // placeholders are added first so nodes can fill them by index in any order.
                    // For example, a count of 3 gives slots 0 to 2.
                    for (var i = 0; i < Convert.ToInt32(translationOptions.InnerText); i++)
                    {
                        insertionItems.Add(new MessageFormatInsertionItem(MessageFormatInsertionOption.Default,
                                                                string.Empty, LogFormatTranslationOptions.None));
                    }
                    // Only direct children of the root are scanned; children without an "o"
                    // attribute, the _TO_ element among them, are skipped.
                    foreach (XmlNode node in docElement.ChildNodes)
                    {
                        if (node.Attributes[NODE_ORDER_ATTRIBUTE] != null)
                        {
                            // A node with "o" must also have "t" and "co"; each is parsed as an
                            // integer and cast to its enum.
                            int order = Convert.ToInt32(node.Attributes[NODE_ORDER_ATTRIBUTE].Value);
                            var option = (LogFormatTranslationOptions)
                                               Convert.ToInt32(node.Attributes[TRANSLATION_ATTRIBUTE].Value);
                            var casingOption = (JournalCasingChangeEnum)
                                               Convert.ToInt32(node.Attributes[CASING_OPTION_ATTRIBUTE].Value);
                            var displayOption = MessageFormatInsertionOption.Default;
                            if (TranslateItem(option))
                            {
                                displayOption = MessageFormatInsertionOption.Translate;
                            }
                            string insert = string.Empty;
                            string[] compoundString = null;
                            if (node != null)
                            {
                                // Child elements mark a compound node. Each empty child adds a
                                // "[{i}]" placeholder, joined by spaces, and records its name at
                                // index i. For children A (empty), B with text x, C (empty):
                                // insert "[{0}] [{2}]", compoundString {"A", null, "C"}.
                                if (node.InnerXml.StartsWith("<"))
                                {
                                    XmlNodeList compoundNode = node.ChildNodes;
                                    object[] printData = new object[node.ChildNodes.Count];
                                    compoundString = new string[compoundNode.Count];
                                    for (int i = 0; i < compoundNode.Count; i++)
                                    {
                                        if (compoundNode[i].InnerText != null && compoundNode[i].InnerText.Length > 0)
                                        {
                                            printData[i] = new[] {compoundNode[i].Name, compoundNode[i].InnerText};
                                        }
                                        else
                                        {
                                            if (!string.IsNullOrEmpty(insert))
                                                insert += " ";
                                            insert += "[{" + i + "}]";
                                            compoundString[i] = compoundNode[i].Name;
                                        }
                                    }
                                }
                                else
                                {
                                    // A plain node's text becomes the insertion value as it is.
                                    insert = node.InnerText;
                                }
                            }
                            else
                            {
                                option = LogFormatTranslationOptions.None;
                            }
                            // Picks the placeholder at the node's "o" index; an index at or above
                            // the _TO_ count throws ArgumentOutOfRangeException.
                            MessageFormatInsertionItem mlmi = insertionItems[order];
                            mlmi.Option = displayOption;
                            mlmi.TranslationOption = option;
                            mlmi.Insert = insert;
                            // Compound names are set only for compound nodes, so plain nodes keep
                            // the item's existing CompoundString.
                            if (null != compoundString)
                            {
                                mlmi.CompoundString = compoundString;
                            }
                            mlmi.CasingChange = casingOption;
                            // The resource override is optional and is set only when the "ro"
                            // attribute exists.
                            XmlAttribute resourceOverrideOption = node.Attributes[RESOURCE_OVERRIDE_OPTION_ATTRIBUTE];
                            if (null != resourceOverrideOption)
                            {
                                mlmi.CustomStringKey = resourceOverrideOption.Value;
                            }
                        }
                    }
                }
            }
            else
            {
                // Tag-based path: the format string is the format's FormatKey and formatType is
                // its runtime type name.
                formatString = format.FormatKey;
                formatType = format.GetType().FullName;
                // One item per MessageItemTags entry, in tag order; each element is looked up by
                // the same name rule the writer uses, and a missing element throws when its text
                // is read.
                for (int i = 0; i < format.MessageItemTags.Length; i++)
                {
                    var displayOption = MessageFormatInsertionOption.Default;
                    if (TranslateItem(format.MessageItemTags[i]))
                    {
                        displayOption = MessageFormatInsertionOption.Translate;
                    }
                    string tagName = string.IsNullOrEmpty(format.MessageItemTags[i].DecorationResourceId)
                                         ? format.MessageItemTags[i].Tag
                                         : format.MessageItemTags[i].DecorationResourceId;
                    XmlNode objectNode = docElement.GetElementsByTagName(tagName)[0];
                    insertionItems.Add(new MessageFormatInsertionItem(displayOption, objectNode.InnerText,
                                                            format.MessageItemTags[i].DisplayOption));
                }
            }
            // The key is the format string, the value is the ordered insertion items.
            return new KeyValuePair<string, List<MessageFormatInsertionItem>>(formatString, insertionItems);
        }

        /// <summary>
        /// Builds the journal message.
        /// </summary>
        /// <param name="journalMessageObjects">The list of the Core DSO's.</param>
        /// <param name="insertionItems">The collection of the insertionItems.</param>
        public void BuildJournalMessage(List<CoreDSO> journalMessageObjects, List<object> insertionItems)
        {
            var doc = new XmlDocument();

            // A null list is replaced so JournalMessageObjects is never null on this path.
            if (journalMessageObjects == null)
            {
                journalMessageObjects = new List<CoreDSO>();
            }
            JournalMessageObjects = journalMessageObjects;

            List<string> enumTypes = null;
            try
            {
                var items = MessageItemTags;
                // Values must line up one to one with the tags; for example, 3 tags and 2 values
                // throws before any XML is built, leaving XmlMessage unchanged.
                if (items.Length != insertionItems.Count)
                {
                    throw new ArgumentException("Invalid number of insertionItems", "insertionItems");
                }
                // Every message has a LogMessage root, the element that carries the "ft"
                // attribute.
                doc.LoadXml("<LogMessage></LogMessage>");

                XmlAttribute formatTypeAttribute = doc.CreateAttribute(FORMAT_TYPE_ATTRIBUTE);
                // The runtime type name is stored, so a subclass records its own name and
                // BuildFormatObject can recreate it when the message is read.
                formatTypeAttribute.Value = GetType().FullName;
                doc.DocumentElement.Attributes.Append(formatTypeAttribute);

                for (int i = 0; i < insertionItems.Count; i++)
                {
                    object o = insertionItems[i];
                    FormatTagData tagData = items[i];
                    // The decoration resource id, when set, replaces the tag as the element name,
                    // matching the rule GetCustomJournalInsertions uses to find it.
                    string nodeName = string.IsNullOrEmpty(tagData.DecorationResourceId)
                                          ? tagData.Tag
                                          : tagData.DecorationResourceId;
                    XmlNode node = doc.CreateElement(nodeName);

                    Type type = null;
                    // A null value is handled as a string value.
                    if (o == null)
                    {
                        type = typeof (string);
                    }
                    else
                    {
                        type = o.GetType();
                    }
                    string nodeValue;
                    if (type.IsEnum)
                    {
                        // Enums are written as full type name, underscore, member name; for
                        // example, member Red of enum X.Y.Color gives "X.Y.Color_Red". An
                        // undefined value has no name, which gives "X.Y.Color_".
                        nodeValue = String.Format ("{0}_{1}",type.FullName ,Enum.GetName(type, o));
                        if (enumTypes == null)
                        { enumTypes = new List<string>(); }
                        enumTypes.Add(nodeValue);
                    }
                    else if (type == typeof (string))
                    {
                        nodeValue = (string) o;
                    }
                    else if (o is ObjectIdentifier)
                    {
                        // Object identifiers are stored in their encoded string form.
                        nodeValue = (o as ObjectIdentifier).ToEncodedString();
                    }
                    else
                    {
                        // Invariant culture keeps the text the same on every machine; for example,
                        // 1.5 is always written "1.5", never "1,5".
                        nodeValue = Convert.ToString(o, System.Globalization.CultureInfo.InvariantCulture);
                    }

                    node.InnerText = nodeValue;

                    doc.DocumentElement.AppendChild(node);
                }

                XmlMessage = doc.OuterXml;

                // EnumStrings is assigned only when an enum value occurred; otherwise it keeps any
                // earlier value.
                if (null != enumTypes && enumTypes.Count > 0)
                {
                    EnumStrings = enumTypes.ToArray();
                }
            }
            catch (XmlException)
            {
                // XML and invalid-operation errors reach the caller unchanged, with no cleanup;
                // JournalMessageObjects has already been assigned by then.
                throw;
            }
            catch (InvalidOperationException)
            {
                throw;
            }
        }

        /// <summary>
        /// Builds the journal message.
        /// </summary>
        /// <param name="journalIntegrationTranslation">The JournalIntegrationTranslation object.</param>
        internal void BuildJournalMessage(JournalIntegrationTranslation journalIntegrationTranslation)
        {
            try
            {
                // An already loaded document is reused and gets the new attributes in place;
                // otherwise XmlMessage is parsed.
                XmlDocument doc = journalIntegrationTranslation.XmlMessageAsDoc;
                if (doc == null)
                {
                    doc = new XmlDocument();
                    doc.LoadXml(journalIntegrationTranslation.XmlMessage);
                }

                // Taken as given, with no null replacement as on the other overload.
                JournalMessageObjects = journalIntegrationTranslation.MessageObjects;

                //Store Custom Journal Format Type
                XmlAttribute formatTypeAttribute = doc.CreateAttribute(FORMAT_TYPE_ATTRIBUTE);
                // Records this format's runtime type so the reader can detect
                // IntegrationActivityFormat by exact type.
                formatTypeAttribute.Value = GetType().FullName;
                doc.DocumentElement.Attributes.Append(formatTypeAttribute);

                // Each key is matched to the first element with that name anywhere in the
                // document; keys with no element get no attributes but still count toward the _TO_
                // item count.
                foreach (string nodeName in journalIntegrationTranslation.ItemList.Keys)
                {
                    JournalIntegrationTranslation.ItemTranslation it = journalIntegrationTranslation.ItemList[nodeName];
                    XmlNode node = doc.GetElementsByTagName(nodeName)[0];
                    if (node != null)
                    {
                        // StateCode and state-specific items add their text once, compared
                        // ordinally, to the enum list that becomes EnumStrings.
                        if (nodeName.Equals("StateCode") ||
                            it.Option == LogFormatTranslationOptions.ResourceEventStateSpecific ||
                            it.Option == LogFormatTranslationOptions.ResourceObjectStateSpecific)
                        {
                            if (!journalIntegrationTranslation.AdditionalIntegrationEnums.Contains(node.InnerText, StringComparer.Ordinal))
                            {
                                journalIntegrationTranslation.AdditionalIntegrationEnums.Add(node.InnerText);
                            }
                        }

                        // "ro" is written only when a custom resource is set, matching the
                        // optional read.
                        if (!string.IsNullOrEmpty(it.CustomResource))
                        {
                            XmlAttribute resourceOverrideOption = doc.CreateAttribute(RESOURCE_OVERRIDE_OPTION_ATTRIBUTE);
                            resourceOverrideOption.Value = it.CustomResource;
                            node.Attributes.Append(resourceOverrideOption);
                        }
                        XmlAttribute translationOption = doc.CreateAttribute(TRANSLATION_ATTRIBUTE);
                        // Options, index and casing are written as invariant integers, which the
                        // reader parses back with Convert.ToInt32.
                        translationOption.Value = Convert.ToString((int)it.Option, System.Globalization.CultureInfo.InvariantCulture);

                        node.Attributes.Append(translationOption);

                        XmlAttribute orderOption = doc.CreateAttribute(NODE_ORDER_ATTRIBUTE);
                        orderOption.Value = Convert.ToString(it.Index, System.Globalization.CultureInfo.InvariantCulture);

                        node.Attributes.Append(orderOption);

                        XmlAttribute casingOption = doc.CreateAttribute(CASING_OPTION_ATTRIBUTE);
                        casingOption.Value = Convert.ToString((int)it.CasingChange, System.Globalization.CultureInfo.InvariantCulture);

                        node.Attributes.Append(casingOption);
                    }
                }

                // Always replaces EnumStrings, including any entries the enum list held before
                // this call.
                EnumStrings = journalIntegrationTranslation.AdditionalIntegrationEnums.ToArray();

                // The _TO_ summary is appended last, after all item nodes; the reader finds it by
                // tag name.
                XmlElement translationOptions = doc.CreateElement(TAG_TranslationOptions);

                var translationOptionType = doc.CreateAttribute(TRANSLATION_OPTION_ATTRIBUTE);
                translationOptionType.Value = journalIntegrationTranslation.ResourceKey;
                var translationOrderType = doc.CreateAttribute(ORDER_OPTION_ATTRIBUTE);
                translationOrderType.Value = journalIntegrationTranslation.FormatType;
                translationOptions.Attributes.Append(translationOptionType);
                translationOptions.Attributes.Append(translationOrderType);

                // The item count sets how many placeholder slots the reader creates, so every item
                // Index must lie from 0 to count minus 1; for example, a count of 4 allows indexes
                // 0 to 3.
                translationOptions.InnerText = Convert.ToString(journalIntegrationTranslation.ItemList.Count, System.Globalization.CultureInfo.InvariantCulture);
                doc.DocumentElement.AppendChild(translationOptions);
                // Serialized only after all attributes and the summary element are in place.
                XmlMessage = doc.OuterXml;
            }
            catch (XmlException)
            {
                throw;
            }
            catch (InvalidOperationException)
            {
                throw;
            }
        }

        #endregion Public Methods
    }
}
