using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Xml;
using System.Xml.Xsl;
using System.Xml.XPath;
using System.Runtime.Serialization;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Objects.Properties;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.CrossFire.Common.Objects
{
  /// <summary>
  /// Defines a converter for ImportExport objects.
  /// </summary>
  /// 
  /// <endpointKind>
  ///   <applicationEndpoint/>
  ///   <reportingEndpoint/>
  /// </endpointKind>
  /// 
  [Guid("7344E260-5286-4d03-BC5B-8775D820159A")]
  [ClassDescription(typeof(ImportXsltConverter), "ImportXsltConverterDescription")]
  [DataContract(Namespace = "LanneDex.CrossFire.Common.Objects")]
  public class ImportXsltConverter : ImportConverter
  {
    #region ConverterOptions

    /// <summary>
    /// Defines the mode to perform the XSL conversion.
    /// </summary>
    public enum ConversionModeValue
    {
      /// <summary>
      /// Apply to all records. This option apply the XSL to all records (but not to the root element). For example, 
      /// (a) the input file contains: &lt;CrossFireData&gt;&lt;Card&gt;...&lt;/Card&gt;&lt;Card&gt;...&lt;/Card&gt;&lt;/CrossFireData&gt;
      /// (b) the stylesheet contains: &lt;xsl:template match="/CrossFireData"&gt; ... &lt;/xsl:template&gt; and 
      /// &lt;xsl:template match="/Card"&gt; ... &lt;/xsl:template&gt;
      /// (c) &lt;xsl:template match="/CrossFireData"&gt; is always applied to the entire input file, 
      /// (d) &lt;xsl:template match="/Card"&gt; is applied only once, to the entire input file.    
      /// </summary>
      ApplyToAllRecords = 1,
      /// <summary>
      /// Apply record by record. This converter also apply the XSL to the root element. For example, 
      /// (a) the input file contains: &lt;CrossFireData&gt;&lt;Card&gt;...&lt;/Card&gt;&lt;Card&gt;...&lt;/Card&gt;&lt;/CrossFireData&gt;
      /// (b) the stylesheet contains: &lt;xsl:template match="/CrossFireData"&gt; ... &lt;/xsl:template&gt; and 
      /// &lt;xsl:template match="/Card"&gt; ... &lt;/xsl:template&gt;
      /// (c) &lt;xsl:template match="/CrossFireData"&gt; is always applied to the entire input file, 
      /// (d) &lt;xsl:template match="/Card"&gt; is applied twice, once to each card element.    
      /// </summary>
      ApplyRecordByRecord = 0
    }

    /// <summary>
    /// Defines the configuration for this converter.
    /// </summary>
    [DataContract(Namespace = "LanneDex.CrossFire.Common.Objects")]
    public class ConfigInfo
    {
      /// <summary>
      /// Constructor for ConfigInfo.
      /// </summary>
      /// <param name="stylesheet">The XSLT</param>
      public ConfigInfo(string stylesheet)
      {
        this.Styleseet = stylesheet;
      }

      #region configuration properties

      /// <summary>
      /// The XSLT
      /// </summary>
      public string Styleseet
      {
        get
        {
          return _stylesheet;
        }

        set
        {
          _stylesheet = value;
        }
      }

      /// <summary>
      /// The conversion mode
      /// </summary>
      public ConversionModeValue ConversionMode
      {
        get
        {
          return _conversionMode;
        }

        set
        {
          _conversionMode = value;
        }
      }
      #endregion

      [DataMember]
      private ConversionModeValue _conversionMode;
      [DataMember]
      private string _stylesheet = "";
    }

    [DataMember]
    private ConfigInfo _configuration;

    #endregion

    /// <summary>
    /// This method applies the XSLT to the stream. The method will throw if the XSLT is invall.
    /// </summary>
    /// 
    ///<param name="inputStream">The stream that represents the input file.</param>
    /// 
    ///<return  >A stream that represents the converted file.</return> 
    ///
    public override Stream AppendConverter(Stream inputStream)
    {
      Stream ret = inputStream;
      // With no encoded configuration the input stream is returned unchanged, so an empty
      // converter passes data straight through.
      if (!String.IsNullOrEmpty(this.XmlEncodedConfig))
      {
        XsltArgumentList argsList = new XsltArgumentList();
        // One timestamp is read once so all three parameters describe the same instant; the
        // stylesheet sees them as paramCurrentTimestamp, paramCurrentDT and paramCurrentCulture.
        DateTime now = DateTime.Now;
        // Sortable compact form, for example 2:05:09 pm on 3 March of year 2024 becomes
        // "20240303140509".
        argsList.AddParam("paramCurrentTimestamp", "", now.ToString("yyyyMMddHHmmss"));
        // The "G" format follows the current culture, so the text differs between machines;
        // paramCurrentCulture lets the stylesheet tell which culture produced it.
        argsList.AddParam("paramCurrentDT", "", now.ToString("G"));
        argsList.AddParam("paramCurrentCulture", "", System.Globalization.CultureInfo.CurrentCulture.Name);

        switch (this.ConversionMode)
        {
          // Any unrecognised mode value falls through to record-by-record processing.
          default:
          case ConversionModeValue.ApplyRecordByRecord:
            ret = new XmlRecordTransformerStream(inputStream, this.Stylesheet, argsList);
            break;
          case ConversionModeValue.ApplyToAllRecords:
            ret = new XmlTransformerStream(inputStream, this.Stylesheet, argsList);
            break;
        }
      }

      return ret;
    }

    /// <summary>
    /// The configuration info for this converter. You can call this method to check if the XSL is valid.
    /// </summary>
    public override object Configuration
    {
      set
      {
        // Anything that is not a ConfigInfo, including null, clears the stored configuration.
        _configuration = value as ConfigInfo;
        if (_configuration == null)
        {
          this.XmlEncodedConfig = null;
        }
        else
        {
          // The configuration is kept as serialized XML in XmlEncodedConfig; the Stylesheet and
          // ConversionMode getters test that string, not the cached object, to decide whether a
          // configuration exists.
          TextWriter textWriter = new StringWriter();
          XmlWriter writer = XmlWriter.Create(textWriter, ImportExportConstant.DefaultXmlWriterSettings);

          DataContractSerializer serilizer = new DataContractSerializer(typeof(ConfigInfo));
          serilizer.WriteObject(writer, _configuration);

          writer.Flush();
          this.XmlEncodedConfig = textWriter.ToString();
        }
      }

      get
      {
        // Rebuilt lazily from XmlEncodedConfig when only the encoded form is present, for example
        // after the object itself was deserialized.
        if (_configuration == null && !String.IsNullOrEmpty(this.XmlEncodedConfig))
        {
          // try to rebuild the configuration
          TextReader textReader = new StringReader(this.XmlEncodedConfig);
          XmlReader reader = XmlReader.Create(textReader, ImportExportConstant.DefaultXmlReaderSettings);

          DataContractSerializer serilizer = new DataContractSerializer(typeof(ConfigInfo));
          _configuration = serilizer.ReadObject(reader) as ConfigInfo;

          //The XSLEditorControl converts the \r\n into \n
          //therefore the XML transform fails as the text is not valid XML. This code fixes that.
          _configuration.Styleseet = _configuration.Styleseet.Replace("\n", "\r\n");
        }//fi Configuration Null

        return _configuration;
      }
    }

    /// <summary>
    /// The XSLT
    /// </summary>
    public string Stylesheet
    {
      get
      {
        // Returns an empty string, never null, when no configuration is stored.
        if (!String.IsNullOrEmpty(this.XmlEncodedConfig))
          return (this.Configuration as ConfigInfo).Styleseet;
        else
          return "";
      }
      set
      {
        // A null stylesheet removes the whole configuration, including the conversion mode.
        ConfigInfo previous = this.Configuration as ConfigInfo;
        ConfigInfo info = (value == null) ? null : new ConfigInfo(value);
        if (info != null && previous != null)
          info.ConversionMode = previous.ConversionMode;
        this.Configuration = info;
      }
    }

    /// <summary>
    /// The conversion mode
    /// </summary>
    public ConversionModeValue ConversionMode
    {
      get
      {
        if (!String.IsNullOrEmpty(this.XmlEncodedConfig))
          return (this.Configuration as ConfigInfo).ConversionMode;
        else
          return ConversionModeValue.ApplyToAllRecords;
      }
      set
      {
        // as there are no properties defined for this import converter, 
        // the user will not see a configuration screen, therefore we need to
        // initialise configuration if it is empty because the user has attempted to set the conversion mode without viewing the configuration screen
        if (this.Configuration == null)
        {
          // Going through the Configuration setter writes XmlEncodedConfig, so the getters then
          // report a configuration.
          Configuration = new ConfigInfo("");
        }
        // The cached object is changed and then assigned back through Configuration, so
        // XmlEncodedConfig is rewritten.
        _configuration.ConversionMode = value;
        Configuration = _configuration;
      }
    }

    /// <summary>
    /// Checks the attributes of the object to ensure that the object is semantically valid.
    /// </summary>
    ///
    /// <param name="currentOperator">The operator performing the validation</param>
    /// 
    /// <exception cref="DataServiceObjectInvalidException">
    /// Thrown when the object state is invalid.
    /// </exception>
    protected override void Validate(IDataServiceObject currentOperator)
    {
      base.Validate(currentOperator);
      // An empty stylesheet fails validation, because it cannot be parsed as XML.
      ValidateStylesheet(this.Stylesheet);
    }

    /// <summary>
    /// Validates a stylesheet.
    /// </summary>
    /// <param name="stylesheet">Stylesheet to validate.</param>
    public static void ValidateStylesheet(string stylesheet)
    {
      TextReader textReader = new StringReader(stylesheet);
      XPathDocument document = new XPathDocument(textReader);
      // The argument true enables debugging support for the compiled stylesheet.
      XslCompiledTransform xslt = new XslCompiledTransform(true);
      // Load throws on malformed XML or an invalid stylesheet; that exception is how validation
      // reports failure.
      xslt.Load(document);
    }
  }
}
