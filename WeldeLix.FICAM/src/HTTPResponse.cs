using System;
using System.Xml;
using System.Xml.Serialization;

#pragma warning disable 1591

namespace WeldeLix.FICAM
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class HTTPResponse
    {

        private byte[] dataField;

        private string error_messageField;

        private int error_numberField;

        private string key_field;

        [System.Xml.Serialization.XmlElementAttribute(DataType = "base64Binary")]
        public byte[] data
        {
            get
            {
                return this.dataField;
            }
            set
            {
                this.dataField = value;
            }
        }

        public string error_message
        {
            get
            {
                return this.error_messageField;
            }
            set
            {
                this.error_messageField = value;
            }
        }

        public int error_number
        {
            get
            {
                return this.error_numberField;
            }
            set
            {
                this.error_numberField = value;
            }
        }

        public string key
        {
            get
            {
                return this.key_field;
            }
            set
            {
                this.key_field = value;
            }
        }
    }
}
