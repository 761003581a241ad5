namespace LanneDex.CrossFire.Common.Shared
{
    using System;
    using System.IO;
    using System.Xml;
    using System.Xml.Xsl;
    using System.Xml.XPath;

    /// <summary>
    /// Xml transformer stream.
    /// </summary>
    [Serializable]
    public class XmlTransformerStream : PumpingStream
    {

        #region Members

        private XsltArgumentList _arguments;
        private XslCompiledTransform _transformer = new XslCompiledTransform();

        /// <summary>
        /// These settings enable the XSLT document() function and embedded scripts for every
        /// stylesheet loaded by this class.
        /// </summary>
        private static XsltSettings _settings = new XsltSettings(true, true);

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="XmlTransformerStream"/> class.
        /// </summary>
        /// <param name="stream">
        /// Raw Xml stream.
        /// </param>
        /// <param name="stylesheet">
        /// Style sheet.
        /// </param>
        /// <param name="arguments">
        /// Arguments.
        /// </param>
        public XmlTransformerStream(Stream stream, TextReader stylesheet, XsltArgumentList arguments)
            : base(stream)
        {
            XPathDocument document = new XPathDocument(stylesheet);
            // A null resolver means xsl:import, xsl:include and document() cannot resolve external
            // resources while loading.
            _transformer.Load(document, _settings, null);
            // A null argument list is allowed and means the stylesheet gets no parameters.
            _arguments = arguments;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="XmlTransformerStream"/> class.
        /// </summary>
        /// <param name="stream">
        /// Raw Xml stream.
        /// </param>
        /// <param name="stylesheet">
        /// Style sheet.
        /// </param>
        public XmlTransformerStream(Stream stream, TextReader stylesheet)
            : this(stream, stylesheet, null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="XmlTransformerStream"/> class.
        /// </summary>
        /// <param name="stream">
        /// Raw Xml stream.
        /// </param>
        /// <param name="stylesheet">
        /// Style sheet.
        /// </param>
        /// <param name="arguments">
        /// Arguments.
        /// </param>
        public XmlTransformerStream(Stream stream, string stylesheet, XsltArgumentList arguments)
            : this(stream, new StringReader(stylesheet), arguments)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="XmlTransformerStream"/> class.
        /// </summary>
        /// <param name="stream">
        /// Raw Xml stream.
        /// </param>
        /// <param name="stylesheet">
        /// Style sheet.
        /// </param>
        public XmlTransformerStream(Stream stream, string stylesheet)
            : this(stream, new StringReader(stylesheet))
        {
        }

        #endregion Constructors

        #endregion Members

        /// <summary>
        /// Gets Transformer.
        /// </summary>
        protected XslCompiledTransform Transformer
        {
            get { return _transformer; }
        }

        /// <summary>
        /// Gets Arguments.
        /// </summary>
        protected XsltArgumentList Arguments
        {
            get { return _arguments; }
        }

        #region Overrides

        /// <summary>
        /// Processes Data.
        /// </summary>
        protected override void PumpData()
        {
            XmlReader inputReader = XmlReader.Create(OriginalStream);

            // The reader is not disposed here; its lifetime is bound to OriginalStream, which the
            // base class holds.
            _transformer.Transform(inputReader, _arguments, OutputStream);
        }

        /// <summary>
        /// Processes Dispose.
        /// </summary>
        /// <param name="disposing">
        /// Release.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // The base class is disposed first, then the transformer reference is dropped.
            // XslCompiledTransform is not IDisposable, so setting it to null is all that is
            // possible.
            base.Dispose(disposing);

            if (disposing)
            {
                if (_transformer != null)
                {
                    _transformer = null;
                }
            }
        }

        #endregion

    }
}
