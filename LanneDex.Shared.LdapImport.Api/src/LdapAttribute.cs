using System;

namespace LanneDex.Shared.LdapImport.Api
{
    /// <summary>
    ///     Holds information about a single LDAP Attribute, and the conversion
    /// </summary>
    [Serializable]
    public sealed class LdapAttribute : IComparable<LdapAttribute>
    {
        /// <summary>
        ///     this prefix is prepended to all virtual Active Directory
        ///     Filters that are started and then appended to the LDAP Query and
        ///     attribute name as it appears in the LDIF file that is passed
        ///     to the HUB Sub-system
        /// </summary>
        public const String VirtualActiveDirPrefix = "_AD.";

        /// <summary>
        /// <para>
        ///     Required LDAP attribute name.
        /// </para>
        /// 
        /// <para>
        ///     For example, the name associated with the Active Directory user account attribute
        ///     TelephoneNumber is "telephoneNumber".
        /// </para>
        /// 
        /// </summary>
        /// <value> The name of the attribute </value>
        private readonly String _ldapAttributeName = "";

        /// <summary>
        ///     Required name of the Field to store this data in the LDIF file
        /// </summary>
        /// <value>
        ///     Name of the schema field that goes with this LDAP attribute
        /// </value>
        private readonly String _fieldToImport;

        /// <summary>
        ///     Optional name is the section in the ldif file where this Ldap attribute
        ///     is to be stored
        /// </summary>
        /// <value>
        ///     name of the xml section that is associated with this attribute
        /// </value>
        private readonly String _xmlSectionName;

        /// <summary>
        /// Required type of Ldap data being supplied, ie. the transformation needed to return the necessary
        /// information to the LDIF LdifRecord - defaults to unicode if none found
        /// </summary>
        /// <value>
        /// datatype of data that is returned from the LDAP Server
        /// </value>
        private readonly LdapDatatype _ldapDatatype;

        private readonly Boolean _matching;

        public int CompareTo(LdapAttribute other)
        {
            // The comparison uses the current culture, so sort order can vary between machines. A
            // null argument throws NullReferenceException.
            return String.Compare(this._ldapAttributeName, other._ldapAttributeName, StringComparison.CurrentCulture);
        }


        /// <summary>
        ///     creates an attribute without a field to import or xml section
        ///     that is not a matching field
        /// </summary>
        /// <param name="ldapAttributeName">
        ///     name of the LDAP attribute
        /// </param>
        /// <param name="ldapDatatype">
        ///     datatype of the LDAP attribute
        /// </param>
        public LdapAttribute(String ldapAttributeName, LdapDatatype ldapDatatype)
            : this(ldapAttributeName, ldapDatatype, null, null, false)
        {
        }

        /// <param name="fieldToImport">
        ///     name of the field to place this attribute in the LDIF file, default
        ///     to match the ldap name.
        /// </param>
        /// <param name="xmlSectionName">
        ///     optional XML section which specifities the XML section where
        ///     this ldap field is to be stored, to place in the root <pre> LdifRecord,
        ///     LdifRecord["XmlSection"], LdifField[fieldToImport]</pre>
        /// </param>
        /// <param name="matching">
        /// true if this is a matching field
        /// </param>
        public LdapAttribute(String ldapAttributeName, LdapDatatype ldapDatatype, String fieldToImport, String xmlSectionName, Boolean matching)
        {
            //
            // no default constructor logic
            //
            this._ldapAttributeName = ldapAttributeName;
            // Stored unchanged. A null fieldToImport is resolved to the attribute name by the
            // FieldToImport getter.
            this._ldapDatatype = ldapDatatype;
            this._fieldToImport = fieldToImport;
            this._xmlSectionName = xmlSectionName;
            this._matching = matching;
        }

        /// <summary>
        ///     Gets the required LDAP attribute name.
        /// </summary>
        /// 
        /// <value>
        ///     The name of the attribute
        /// </value>
        public String LdapAttributeName
        {
            get
            {
                return _ldapAttributeName;
            }
        }

        /// <summary>
        ///     gets the name of the LDIF field that this 
        ///     attribute is to be stored into
        /// </summary>
        /// 
        /// <value>
        ///     field name from this attribute to be stored into the LDIF file
        /// </value>
        public String FieldToImport
        {
            get
            {
                // When no field name was given, the LDAP attribute name is used, so the LDIF field
                // defaults to the attribute's own name.
                if (_fieldToImport != null)
                {
                    return _fieldToImport;
                }
                return _ldapAttributeName;
            }
        }

        /// <summary>
        ///     gets the XML section where the value of this ldap attribute is
        ///     to reside -or null - if it should not
        /// </summary>
        /// 
        /// <value>
        ///     name of the XML section where this field is to reside in the LDIF record
        /// </value>
        public String XmlSectionName
        {
            get
            {
                return _xmlSectionName;
            }
        }

        /// <summary>
        ///     gets the type of Ldap data being supplied, ie. the transformation needed to return the necessary
        ///     information to the LDIF LdifRecord - defaults to unicode if none found
        /// </summary>
        /// 
        /// <value>
        ///     LDAP datatype of data returned from the LDAP Server
        /// </value>
        public LdapDatatype LdapDatatype
        {
            get
            {
                return _ldapDatatype;
            }
        }

        /// <summary>
        ///     True is this is a virtual attribute which starts with _AD.
        /// </summary>
        /// 
        /// <value>
        ///     True is this attribute is a virtual active directory attribute
        /// </value>
        public Boolean VirtualAttribute
        {
            get
            {
                // An ordinal, case-sensitive match of the "_AD." prefix. A null attribute name
                // throws.
                return _ldapAttributeName.StartsWith(VirtualActiveDirPrefix, StringComparison.Ordinal);
            }
        }

        /// <summary>
        /// Returns true if this is a matching field (imported as LDIF:matching field)
        /// </summary>
        public Boolean Matching
        {
            get
            {
                return _matching;
            }
        }

        public override String ToString()
        {
            return "LAttrName: " + _ldapAttributeName + " type: " + _ldapDatatype + " section: " + _xmlSectionName;
        }

        /// <summary>
        ///     tests the attributes
        /// </summary>
        /// 
        /// <param name="obj">
        ///     Object being passed in for comparison
        /// </param>
        /// 
        /// <returns>
        ///     True if this object is equal to the object specified in 
        ///     the arguments, false otherwise
        /// </returns>
        public override Boolean Equals(Object obj)
        {
            if (obj == null)
            {
                return false;
            }

            LdapAttribute other = (obj as LdapAttribute);
            if (other == null)
            {
                return false;
            }

            if (this == other)
            {
                return true;
            }
            Boolean dataTypeEqual = (this.LdapDatatype == other.LdapDatatype);

            if (!dataTypeEqual)
            {
                // String and UnknownAsString count as the same type here, so either one matches
                // the other.
                dataTypeEqual = ((this.LdapDatatype == LdapDatatype.String || this.LdapDatatype == LdapDatatype.UnknownAsString) &&
                                (other.LdapDatatype == LdapDatatype.String || other.LdapDatatype == LdapDatatype.UnknownAsString));
            }

            // FieldToImport is compared after its fallback, so an attribute with a null field name
            // equals one whose field name is spelled out as the attribute name.
            return ((FieldToImport == other.FieldToImport) &&
                     (LdapAttributeName == other.LdapAttributeName) &&
                     (dataTypeEqual) &&
                     (XmlSectionName == other.XmlSectionName) &&
                     (Matching == other.Matching)
                 );
        }

        /// <summary>
        /// uses a better hash algorithm algrithm for this object
        /// </summary>
        public override int GetHashCode()
        {
            // This is a standard 17/37 multiply-and-add combination. Overflow wraps silently
            // because arithmetic is unchecked by default.
            int hash = 17;
            int hash1 = 0;
            if (FieldToImport != null)
            {
                hash1 = FieldToImport.GetHashCode();
            }

            hash = 37 * hash + hash1;
            hash1 = 0;
            if (_ldapAttributeName != null)
            {
                hash1 = _ldapAttributeName.GetHashCode();
            }

            hash = 37 * hash + hash1;
            hash1 = 0;
            if (_xmlSectionName != null)
            {
                hash1 = _xmlSectionName.GetHashCode();
            }

            hash = 37 * hash + hash1;

            hash = 37 * hash + (int)(_ldapDatatype == LdapDatatype.UnknownAsString ? LdapDatatype.String : _ldapDatatype);

            // Matching adds 1 after the final multiply, so the hashes of matching and non-matching
            // attributes otherwise alike differ by exactly 1.
            hash = 37 * hash;
            if (_matching)
            {
                hash = hash + 1;
            }

            return hash;
        }
    }
}
