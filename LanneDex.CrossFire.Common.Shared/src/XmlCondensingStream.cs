/*
 * Parses an XML stream into a tree in which sibling elements sharing a name collapse into one
 * node, then writes the tree back as indented UTF-8 XML. For repeated attributes and text, the
 * first value read is kept and later ones are dropped. ParseInputDocument builds the tree from the
 * base stream once and caches it in _rootElement; MergeStream and PumpData both call it first,
 * MergeStream folds another document into that tree, and OutputParsedDocument writes it out
 * recursively while tracking namespace declarations.
 */
namespace LanneDex.CrossFire.Common.Shared
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Text;
    using System.Xml;

    /// <summary>
    /// Xml condensing stream.
    /// </summary>
    [Serializable]
    public class XmlCondensingStream : PumpingStream
    {
        #region Variables

        /// <summary>
        /// Null until the first parse; once set, ParseInputDocument leaves OriginalStream unread,
        /// so a tree already extended by MergeStream is not rebuilt when PumpData runs.
        /// </summary>
        private XmlElement _rootElement;

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="XmlCondensingStream"/> class.
        /// </summary>
        /// <param name="stream">
        /// Raw xml stream
        /// </param>
        public XmlCondensingStream(Stream stream)
            : base(stream)
        {
        }

        /// <summary>
        /// Merges the stream.
        /// </summary>
        /// <param name="stream">Raw xml stream.</param>
        public void MergeStream(Stream stream)
        {
            ParseInputDocument();

            XmlReaderSettings xmlSettings = new XmlReaderSettings();
            xmlSettings.IgnoreComments = true;
            xmlSettings.IgnoreWhitespace = true;
            // CloseInput keeps its default of false, so disposing this reader leaves the caller's
            // stream open.
            using (XmlReader reader = XmlReader.Create(stream, xmlSettings))
            {
                while (reader.Read())
                {
                    if (reader.IsStartElement())
                    {
                        // The merged document's top element is folded into the existing root
                        // whatever its name: base <r><a x="1"/></r> plus <s><a y="2"/><b/></s>
                        // gives <r><a x="1" y="2"/><b/></r>.
                        ParseElement(reader, _rootElement);
                        //we assume there's only going to be one root element
                    }
                }
            }
        }

        /// <summary>
        /// See <see cref="PumpingStream.PumpData"/>.
        /// </summary>
        protected override void PumpData()
        {
            ParseInputDocument();

            OutputParsedDocument();
        }

        private void ParseInputDocument()
        {
            if (_rootElement == null)
            {
                XmlReaderSettings xmlSettings = new XmlReaderSettings();
                xmlSettings.IgnoreComments = true;
                xmlSettings.IgnoreWhitespace = true;
                XmlReader reader = XmlReader.Create(OriginalStream, xmlSettings);
                while (reader.Read())
                {
                    if (reader.IsStartElement())
                    {
                        // The root takes the first start element's name; ParseElement then
                        // consumes its whole subtree.
                        _rootElement = new XmlElement(reader.Name);
                        ParseElement(reader, _rootElement);
                        //we assume there's only going to be one root element
                    }
                }
            }
        }

        private void ParseElement(XmlReader reader, XmlElement xmlElement)
        {
            // Captured before the attribute loop, because MoveToAttribute leaves the reader on an
            // attribute node, where IsEmptyElement and Depth no longer describe the element.
            bool isEmptyElement = reader.IsEmptyElement;
            int startDepth = reader.Depth;

            // Parse Attributes.
            if (reader.HasAttributes)
            {
                int attributeCount = reader.AttributeCount;
                for (int attributeIndex = 0; attributeIndex < attributeCount; attributeIndex++)
                {
                    reader.MoveToAttribute(attributeIndex);
                    string name = reader.Name;
                    // When an element name recurs, only attributes not already present are added,
                    // so the first value of each wins.
                    if (!xmlElement.Attributes.ContainsKey(name))
                    {
                        xmlElement.Attributes.Add(name, new XmlAttribute(name, reader.Value));
                    }
                }
            }

            // Parse Child Elements.
            if (!isEmptyElement)
            {
                // Stops at the first node not deeper than this element, which is its end tag; that
                // tag is consumed here.
                while (reader.Read() && reader.Depth > startDepth)
                {
                    // Only the first value-bearing node becomes the text: in <a>one<b/>two</a> the
                    // value is "one" and "two" is dropped.
                    if (reader.HasValue && xmlElement.Value == null)
                    {
                        xmlElement.Value = reader.Value;
                    }
                    else if (reader.IsStartElement())
                    {
                        XmlElement childXmlElement = null;
                        string elementName = reader.Name;
                        // Children are keyed by name, so in <a><b/><b/></a> both b elements are
                        // parsed into one node.
                        if (!xmlElement.ChildElements.TryGetValue(elementName, out childXmlElement))
                        {
                            childXmlElement = new XmlElement(elementName);
                            xmlElement.ChildElements.Add(childXmlElement.Name, childXmlElement);
                        }

                        ParseElement(reader, childXmlElement);
                    }
                }
            }
        }

        private void OutputParsedDocument()
        {
            if (_rootElement != null)
            {
                XmlWriterSettings xmlSettings = new XmlWriterSettings();
                xmlSettings.Indent = true;
                xmlSettings.IndentChars = "  ";
                xmlSettings.Encoding = new UTF8Encoding();

                XmlWriter writer = XmlWriter.Create(OutputStream, xmlSettings);
                writer.WriteStartDocument(true);
                OutputElement(writer, _rootElement, new XmlNamespaceManager(new NameTable()));
                writer.WriteEndDocument();
                writer.Flush();
            }
        }

        private void OutputElement(XmlWriter writer, XmlElement xmlElement, XmlNamespaceManager namespaces)
        {
            // Each element opens its own scope so its xmlns declarations reach only its
            // descendants; PopScope below restores the parent's bindings.
            namespaces.PushScope();
            foreach (var attribute in xmlElement.Attributes.Values)
            {
                if (attribute.Name == "xmlns" || attribute.Name.StartsWith("xmlns:"))
                {
                    // "xmlns" (length 5) binds the empty prefix; for "xmlns:p" the prefix starts
                    // at index 6, after the colon.
                    namespaces.AddNamespace(attribute.Name.Length == 5 ? string.Empty : attribute.Name.Substring(6), attribute.Value);
                }
            }

            string elementPrefix = string.Empty;
            string elementLocalName = xmlElement.Name;
            // "p:item" splits into prefix p and local name item, and p is resolved through the
            // bindings of this element and its ancestors.
            int colonIndex = elementLocalName.IndexOf(':');
            if (colonIndex >= 0)
            {
                elementPrefix = elementLocalName.Substring(0, colonIndex);
                elementLocalName = elementLocalName.Substring(colonIndex + 1);
            }

            writer.WriteStartElement(elementPrefix, elementLocalName, namespaces.LookupNamespace(elementPrefix));

            // Write Attributes.
            foreach (var attribute in xmlElement.Attributes.Values)
            {
                if (attribute.Name.Contains(":"))
                {
                    string[] attributeNames = attribute.Name.Split(':');
                    // An attribute named "p:x" is written as local name x with prefix p, in the
                    // namespace that p is bound to.
                    writer.WriteAttributeString(attributeNames[0], attributeNames[1], namespaces.LookupNamespace(attributeNames[0]), attribute.Value);
                }
                else
                {
                    writer.WriteAttributeString(attribute.Name, attribute.Value);
                }
            }

            // Write value.
            if (xmlElement.Value != null)
            {
                // Written after every attribute, since XmlWriter accepts no attributes once
                // element content has begun.
                writer.WriteValue(xmlElement.Value);
            }

            // Write Child Elements.
            foreach (var childElement in xmlElement.ChildElements.Values)
            {
                OutputElement(writer, childElement, namespaces);
            }

            writer.WriteEndElement();
            namespaces.PopScope();
        }
    }

    /// <summary>
    /// Tree node reusing the inherited name and value and adding attributes and children keyed by
    /// name, which is what merges same-named siblings.
    /// </summary>
    internal class XmlElement : XmlAttribute
    {
        private Dictionary<string, XmlAttribute> _attributes = new Dictionary<string, XmlAttribute>();
        private Dictionary<string, XmlElement> _childElements = new Dictionary<string, XmlElement>();

        internal XmlElement(string name)
            : base(name)
        {
        }

        internal IDictionary<string, XmlAttribute> Attributes
        {
            get
            {
                return _attributes;
            }
        }

        internal IDictionary<string, XmlElement> ChildElements
        {
            get
            {
                return _childElements;
            }
        }
    }
}
