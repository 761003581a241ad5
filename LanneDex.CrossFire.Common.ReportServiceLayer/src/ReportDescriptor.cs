/*
 * Plain holder for a report definition: its name, the type name of the report factory that builds
 * it, and the XML-encoded form layout, layout, data schema and parameters. The copy constructor
 * copies another IReportDescriptor field by field. Because the properties only assign strings,
 * later changes to either object do not affect the other.
 */
using System;


namespace LanneDex.CrossFire.Common.ReportServiceLayer
{
    public class ReportDescriptor : IReportDescriptor
    {
        #region Fields

        private string _name;
        private string _reportFactoryType;
        private string _encodedFormLayout;
        private string _encodedLayout;
        private string _encodedDataSchema;
        private string _encodedParameters;

        #endregion //Fields

        #region Properties

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public string ReportFactoryType
        {
            get { return _reportFactoryType; }
            set { _reportFactoryType = value; }
        }

        public string XmlEncodedFormLayout
        {
            get { return _encodedFormLayout; }
            set { _encodedFormLayout = value; }
        }

        public string XmlEncodedLayout
        {
            get { return _encodedLayout; }
            set { _encodedLayout = value; }
        }

        public string XmlEncodedDataSchema
        {
            get { return _encodedDataSchema; }
            set { _encodedDataSchema = value; }
        }

        public string XmlEncodedParameters
        {
            get { return _encodedParameters; }
            set { _encodedParameters = value; }
        }
        #endregion //Properties

        #region Construction && Initialisation
        /// <summary>
        /// Do not allow to create Report Descriptor without Report Factory Type.
        /// </summary>
        protected ReportDescriptor()
        {
            // Name and factory type start as empty strings while the encoded parts start as null,
            // so readers have to treat null as "not present".
            _name = "";
            _reportFactoryType = "";
            _encodedFormLayout = null;
            _encodedLayout = null;
            _encodedDataSchema = null;
            _encodedParameters = null;
        }

        public ReportDescriptor(IReportDescriptor descriptor)
        {
            // A null source leaves every field null, including Name and ReportFactoryType, unlike
            // the protected constructor, which sets those two to empty strings.
            if (descriptor != null)
            {
                _name = descriptor.Name;
                _reportFactoryType = descriptor.ReportFactoryType;

                _encodedFormLayout = descriptor.XmlEncodedFormLayout;
                _encodedLayout = descriptor.XmlEncodedLayout;
                _encodedDataSchema = descriptor.XmlEncodedDataSchema;
                _encodedParameters = descriptor.XmlEncodedParameters;
            }
        }

        #endregion //Construction && Initialisation
    }
}
