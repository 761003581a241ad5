/*
 * Renames imported XML objects and fields by building an XSLT stylesheet from a list of
 * DataMapInfo mappings. It wraps the input stream in an XmlRecordTransformerStream that applies
 * that stylesheet. The configuration is kept as XML text in XmlEncodedConfig: the setter
 * serializes it with DataContractSerializer, and the getter deserializes it once and caches it. In
 * the stylesheet, the document root becomes a CrossFire element. Each mapped source tag becomes an
 * element named after its target type, and each mapped field becomes an element named after its
 * destination field. Text nodes that no mapping template catches produce nothing.
 */
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Xml;
using LanneDex.CrossFire.Common.Objects.Properties;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using System.Collections.Generic;

namespace LanneDex.CrossFire.Common.Objects
{
    [ClassDescription(typeof(ImportFieldConverter), "ImportFieldConverterDescription")]
    [Guid("8EF6EE99-FC4D-4a98-B00D-761748410873")]
    [DataContract(Namespace = "LanneDex.CrossFire.Common.Objects")]
    public class ImportFieldConverter : ImportConverter
    {
        /// <summary>
        /// The configuration is simply the ordered list of mappings, serialized as a collection.
        /// </summary>
        public class ConfigInfo : List<DataMapInfo>
        {
            public ConfigInfo()
            { 
            }
        }
        
        /// <summary>
        /// Cache of the deserialized configuration; null until it is set or first read.
        /// </summary>
        private ConfigInfo _configuration;

        #region ImportConverter Members

        public override System.IO.Stream AppendConverter(System.IO.Stream inputStream)
        {
            System.IO.Stream outputStream = inputStream;

            // With no stored configuration, the input stream is returned as it is and nothing is
            // transformed.
            if (!string.IsNullOrEmpty(XmlEncodedConfig))
            {
                // The stylesheet is built again on every call from the current configuration.
                outputStream = new XmlRecordTransformerStream(inputStream, GenerateStylesheet());
            }

            return outputStream;
        }

        public override object Configuration
        {
            get
            {
                // Deserializes only while nothing is cached. Once cached, later changes to
                // XmlEncodedConfig made outside this setter are not picked up.
                if (_configuration == null && !string.IsNullOrEmpty(XmlEncodedConfig))
                {
                    //deserialize configuration
                    System.IO.TextReader textReader = new System.IO.StringReader(XmlEncodedConfig);
                    System.Xml.XmlReader xmlReader = System.Xml.XmlReader.Create(textReader, ImportExportConstant.DefaultXmlReaderSettings);
                    DataContractSerializer serializer = new DataContractSerializer(typeof(ConfigInfo));
                    _configuration = serializer.ReadObject(xmlReader) as ConfigInfo;
                }
                return _configuration;
            }
            set
            {
                // Any value that is not a ConfigInfo becomes null and clears XmlEncodedConfig.
                _configuration = value as ConfigInfo;
                if (_configuration != null)
                {
                    System.IO.TextWriter textWriter = new System.IO.StringWriter();
                    XmlWriter xmlWriter = XmlWriter.Create(textWriter);
                    DataContractSerializer serializer = new DataContractSerializer(typeof(ConfigInfo));
                    serializer.WriteObject(xmlWriter, _configuration);
                    // Flushing pushes the buffered XML into the StringWriter before its text is
                    // read.
                    xmlWriter.Flush();
                    XmlEncodedConfig = textWriter.ToString();
                }
                else
                    XmlEncodedConfig = null;
            }
        }

        #endregion

        public string GenerateStylesheet()
        {
            // May be null. In that case only the fixed templates below are written.
            ConfigInfo mappingInformationCollection = this.Configuration as ConfigInfo;

            System.IO.StringWriter output = new System.IO.StringWriter();
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            XmlWriter writer = XmlWriter.Create(output, settings);
            writer.WriteStartDocument();
            writer.WriteStartElement("xsl", "stylesheet", "http://www.w3.org/1999/XSL/Transform");
            writer.WriteAttributeString("version", "1.0");

            /* xsl:output */
            writer.WriteStartElement("output", "xsl");
            writer.WriteAttributeString("method", "xml");
            writer.WriteAttributeString("encoding", "UTF-8");
            writer.WriteAttributeString("indent", "yes");
            writer.WriteEndElement();

            /* xsl:template match="/" */
            writer.WriteStartElement("template", "http://www.w3.org/1999/XSL/Transform");
            writer.WriteAttributeString("match", "/");

            /* xsl:element name="CrossFire" */
            writer.WriteStartElement("element", "http://www.w3.org/1999/XSL/Transform");
            writer.WriteAttributeString("name", "CrossFire");

            /* xsl:apply-templates select="/*\@*" (when found) */
            writer.WriteStartElement("apply-templates", "http://www.w3.org/1999/XSL/Transform");
            writer.WriteAttributeString("select", "/*/@*");
            writer.WriteEndElement();

            /* xsl:apply-templates select="*" (when found) */
            writer.WriteStartElement("apply-templates", "http://www.w3.org/1999/XSL/Transform");
            writer.WriteAttributeString("select", "*");
            writer.WriteEndElement();

            writer.WriteEndElement(); // element
            writer.WriteEndElement(); // template / /

            /* xsl:template match="@*" */
            writer.WriteStartElement("template", "http://www.w3.org/1999/XSL/Transform");
            writer.WriteAttributeString("match", "@*");

            /* xsl:copy */
            writer.WriteStartElement("copy", "http://www.w3.org/1999/XSL/Transform");
            writer.WriteEndElement(); 
            writer.WriteEndElement(); //</xsl:template>
            // This empty text() template stops the built-in rules from copying the text of
            // unmapped elements into the output.
            writer.WriteStartElement("template", "http://www.w3.org/1999/XSL/Transform");
            writer.WriteAttributeString("match", "text()");
            writer.WriteEndElement(); //</xsl:template>

            /* xsl:template name="tplMappedObject" */
            writer.WriteStartElement("template", "http://www.w3.org/1999/XSL/Transform");
            writer.WriteAttributeString("name", "tplMappedObject");

            /* xsl:param name="paramTag">Tag</xsl:param> */
            writer.WriteStartElement("param", "http://www.w3.org/1999/XSL/Transform");
            writer.WriteAttributeString("name", "paramTag");
            writer.WriteString("Tag");
            writer.WriteEndElement();

            /* xsl:element name="{$paramTag}" */
            writer.WriteStartElement("element", "http://www.w3.org/1999/XSL/Transform");
            writer.WriteAttributeString("name", "{$paramTag}");

            /* xsl:if test="not(@ImportMode)" */
            writer.WriteStartElement("if", "http://www.w3.org/1999/XSL/Transform");
            writer.WriteAttributeString("test", "not(@ImportMode)");

            /* xsl:attribute name="ImportMode"></xsl:attribute> */
            writer.WriteStartElement("attribute", "http://www.w3.org/1999/XSL/Transform");
            writer.WriteAttributeString("name", "ImportMode");
            writer.WriteValue(ImportExportConstant.VAL_DEF_IMPORT_MODE);
            writer.WriteEndElement();

            writer.WriteEndElement();//end-Of-if

            /* xsl:apply-templates select="@*" (when found) */
            writer.WriteStartElement("apply-templates", "http://www.w3.org/1999/XSL/Transform");
            writer.WriteAttributeString("select", "@*");
            writer.WriteEndElement();

            /* xsl:apply-templates select="*" (when found) */
            writer.WriteStartElement("apply-templates", "http://www.w3.org/1999/XSL/Transform");
            writer.WriteAttributeString("select", "./*");
            writer.WriteEndElement();

            writer.WriteEndElement(); // element
            writer.WriteEndElement(); // template

            /* xsl:template name="tplMappedField" */
            writer.WriteStartElement("template", "http://www.w3.org/1999/XSL/Transform");
            writer.WriteAttributeString("name", "tplMappedField");

            /* xsl:param name="paramTag">Tag</xsl:param> */
            writer.WriteStartElement("param", "http://www.w3.org/1999/XSL/Transform");
            writer.WriteAttributeString("name", "paramTag");
            writer.WriteString("Tag");
            writer.WriteEndElement();

            /* xsl:param name="paramValue"></xsl:param> */
            writer.WriteStartElement("param", "http://www.w3.org/1999/XSL/Transform");
            writer.WriteAttributeString("name", "paramValue");
            writer.WriteEndElement();
        
            /* xsl:element name="{$paramTag}" */
            writer.WriteStartElement("element", "http://www.w3.org/1999/XSL/Transform");
            writer.WriteAttributeString("name", "{$paramTag}");
            
            writer.WriteStartElement("value-of", "http://www.w3.org/1999/XSL/Transform");
            writer.WriteAttributeString("select", "$paramValue");
            writer.WriteEndElement();
         
            writer.WriteEndElement(); // element
            writer.WriteEndElement(); // template
            

            if (mappingInformationCollection != null)
            {
                // First pass: one template for each source tag, calling tplMappedObject with the
                // target type as the new element name.
                foreach (DataMapInfo dataMapInfo in mappingInformationCollection)
                {
                    if (dataMapInfo == null) continue;

                    /* xsl:template match="{$sourceTag}" */
                    writer.WriteStartElement("template", "http://www.w3.org/1999/XSL/Transform");
                    // Encodes the tag so that names holding characters not allowed in XML match
                    // their encoded element names, for example a space becomes _x0020_.
                    writer.WriteAttributeString("match", XmlConvert.EncodeLocalName(dataMapInfo.SourceTag));

                    /* xsl:call-template tplMappedObject */
                    writer.WriteStartElement("call-template", "http://www.w3.org/1999/XSL/Transform");
                    writer.WriteAttributeString("name", "tplMappedObject");

                    /* xsl:with-param name="paramTag">{$destinationTag}</xsl:with-param> */
                    writer.WriteStartElement("with-param", "http://www.w3.org/1999/XSL/Transform");
                    writer.WriteAttributeString("name", "paramTag");
                    writer.WriteString(XmlConvert.EncodeLocalName(dataMapInfo.TargetType));
                    writer.WriteEndElement();

                    writer.WriteEndElement();//</xsl:call-template>
                    writer.WriteEndElement();//</xsl:template>
                }

                // Second pass: one template for each mapped field, matching the field element
                // under its source tag.
                foreach (DataMapInfo dataMapInfo in mappingInformationCollection)
                {
                    if (dataMapInfo == null) continue;

                    // Copies the mappings to an array so entries can be marked as used without
                    // touching dataMapInfo.FieldMapping.
                    KeyValuePair<string, string>[] mapArray = new List<KeyValuePair<string, string>>(dataMapInfo.FieldMapping).ToArray();
                    for (int mapIndex = 0; mapIndex < mapArray.Length; ++mapIndex)
                    {
                        KeyValuePair<string, string> mappingInformation = mapArray[mapIndex];
                        // The key is decoded and then encoded again for the match pattern, so an
                        // already-encoded key such as "Unit_x0020_Price" keeps the same form.
                        string sourceField = XmlConvert.DecodeName(mappingInformation.Key);
                        string destinationField = mappingInformation.Value;

                        // Skips unmapped fields, and also entries already merged into an earlier
                        // field's template.
                        if (string.Compare(destinationField, "<NoMapping>") == 0)
                        {
                            continue;
                        }

                        /* xsl:template match="{$sourceTag}/{$sourceField}" */
                        writer.WriteStartElement("template", "http://www.w3.org/1999/XSL/Transform");
                        writer.WriteAttributeString("match", XmlConvert.EncodeLocalName(dataMapInfo.SourceTag) + "/" + XmlConvert.EncodeLocalName(sourceField));

                        /* xsl:call-template tplMappedField */
                        writer.WriteStartElement("call-template", "http://www.w3.org/1999/XSL/Transform");
                        writer.WriteAttributeString("name", "tplMappedField");

                        /* xsl:with-param name="paramTag">{$destinationField}</xsl:with-param> */
                        writer.WriteStartElement("with-param", "http://www.w3.org/1999/XSL/Transform");
                        writer.WriteAttributeString("name", "paramTag");
                        // The quotes make the select a string literal rather than a path.
                        writer.WriteAttributeString("select", "'" + XmlConvert.EncodeLocalName(destinationField) + "'");
                        writer.WriteEndElement();

                        /* xsl:with-param name="paramValue"> */
                        writer.WriteStartElement("with-param", "http://www.w3.org/1999/XSL/Transform");
                        writer.WriteAttributeString("name", "paramValue");
                        bool first = true;

                        // Joins every later source field that maps to the same destination into
                        // one value. Example: First→Name and Last→Name give a single template on
                        // First with value-of ../First, the delimiter, then value-of ../Last.
                        for (int j = mapIndex; j < mapArray.Length;j++)
                        {
                            if (mappingInformation.Value == mapArray[j].Value)
                            {
                                if (!first)
                                {
                                    writer.WriteString(ImportExportConstant.VALUE_DELIMITER);
                                }
 
                                writer.WriteStartElement("value-of", "http://www.w3.org/1999/XSL/Transform");
                                // Uses the raw key, read relative to the matched field's parent,
                                // that is the object element.
                                writer.WriteAttributeString("select", "../" + mapArray[j].Key);
                                writer.WriteEndElement();
                                // Marks the entry as used so the outer loop writes no separate
                                // template for it. The current entry is marked too, since j starts
                                // at mapIndex.
                                mapArray[j] = new KeyValuePair<string,string>(mapArray[j].Key, "<NoMapping>");
                                first = false;
                            }
                        }

                        writer.WriteEndElement();//</xsl:with-param>

                        writer.WriteEndElement();//</xsl:call-template>
                        writer.WriteEndElement();//</xsl:template>
                    }
                }
            }

            writer.WriteEndDocument();
            // Closing the writer flushes it, so the returned string holds the complete stylesheet.
            writer.Close();

            return output.ToString();
        }
    }
}
