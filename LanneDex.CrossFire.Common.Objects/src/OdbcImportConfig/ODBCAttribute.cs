/*
 * Describes one external column mapping as an immutable value: the source attribute name, its ODBC
 * datatype, an optional field to import that falls back to the name, an XML section name and a
 * flag marking it as a match key. Ordering compares only the name, while equality and hashing
 * cover all five values, with the import field taken after its fallback.
 */
using System;


namespace LanneDex.CrossFire.Common.Objects.OdbcImportConfig
{
    /// <summary>
    /// Represent an ODBC Attribute configuration.
    /// </summary>
    [Serializable]
    public sealed class ODBCAttribute : IComparable<ODBCAttribute>
    {
        #region Private Fields

        /// <summary>
        /// Both constructors end in the five-argument one, which overwrites this initializer, so
        /// the stored name is exactly what the caller passed, null included.
        /// </summary>
        readonly String _ODBCAttributeName = "";
        /// <summary>
        /// Null here means FieldToImport returns the attribute name instead.
        /// </summary>
        readonly String _fieldToImport;
        readonly String _xmlSectionName;
        readonly ODBCDatatype _odbcDatatype;
        readonly bool _matching;

        #endregion

        #region IComparable<ODBCAttribute> Members

        /// <summary>
        /// Orders by name alone with the current culture, so two attributes with the same name but
        /// different types compare as 0; other must not be null because its field is read directly.
        /// </summary>
        public int CompareTo(ODBCAttribute other)
        {
            return String.Compare(_ODBCAttributeName, other._ODBCAttributeName, StringComparison.CurrentCulture);
        }

        #endregion

        #region Constructor
        /// <summary>
        /// Builds a plain attribute with no import field, so FieldToImport returns the name, no XML
        /// section, and not a match key.
        /// </summary>
        public ODBCAttribute(String odbcAttributeName, ODBCDatatype odbcDatatype)
            : this(odbcAttributeName, odbcDatatype, null, null, false)
        { }

        public ODBCAttribute(String odbcAttributeName, ODBCDatatype odbcDatatype, String fieldToImport, String xmlSectionName, Boolean matching)
        {

            _ODBCAttributeName = odbcAttributeName;
            _odbcDatatype = odbcDatatype;
            _fieldToImport = fieldToImport;
            _xmlSectionName = xmlSectionName;
            _matching = matching;
        }
        #endregion

        #region Public Properties

        public string OdbcAttributeName
        {
            get { return _ODBCAttributeName; }
        }

        public string FieldToImport
        {
            // Only null falls back: new ODBCAttribute("Badge", t).FieldToImport is "Badge", while
            // an explicit empty string is returned as it is.
            get {return _fieldToImport == null ? OdbcAttributeName : _fieldToImport; }
        }

        public string XmlSectionName
        {
            get { return _xmlSectionName; }
        }

        public ODBCDatatype ODBCDatatype
        {
            get { return _odbcDatatype; }
        }

        public bool Matching
        {
            get { return _matching; }
        }

        #endregion

        #region Public Overrides
        public override String ToString()
        {
            return "LAttrName: " + _ODBCAttributeName + " type: " + _odbcDatatype
                + " section: " + _xmlSectionName;

        }

        /// <summary>
        /// Equals override.
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override Boolean Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            ODBCAttribute odbcAttribute = obj as ODBCAttribute;

            if (odbcAttribute == null)
            {
                return false;
            }

            if (Object.ReferenceEquals(this, odbcAttribute))
            {
                return true;
            }

            // String == is an ordinal comparison here, unlike CompareTo; comparing FieldToImport
            // rather than the raw field makes an attribute built with a null field equal one built
            // with the field set to its own name.
            return (this.FieldToImport == odbcAttribute.FieldToImport) &&
                   (OdbcAttributeName == odbcAttribute.OdbcAttributeName) &&
                   (this.ODBCDatatype == odbcAttribute.ODBCDatatype) &&
                   (this.XmlSectionName == odbcAttribute.XmlSectionName) &&
                   (this.Matching == odbcAttribute.Matching);
        }

        /// <summary>
        /// Hashes the import field after its fallback, so two attributes that are Equal through
        /// the fallback produce the same hash.
        /// </summary>
        public override int GetHashCode()
        {
            int result = 17;

            result = 37 * result + (FieldToImport == null ? 0 : FieldToImport.GetHashCode());
            result = 37 * result + (_ODBCAttributeName == null ? 0 : _ODBCAttributeName.GetHashCode());
            result = 37 * result + (_xmlSectionName == null ? 0 : _xmlSectionName.GetHashCode());
            result = 37 * result + (int)_odbcDatatype;
            result = 37 * result + (_matching ? 1 : 0);

            return result;
        }

        #endregion Public Overrides
    }
}
