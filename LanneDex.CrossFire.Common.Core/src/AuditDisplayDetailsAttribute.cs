namespace LanneDex.CrossFire.Common.Core
{
    using System;

    /// <summary>
    /// Attribute indicating which properties should be displayed along with the Name of the audit record.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = true)]
    public sealed class AuditDisplayDetailsAttribute : Attribute
    {
        /// <summary>
        /// These are parallel lists: translator i belongs to property i. Both stay null when no
        /// property text is given.
        /// </summary>
        private System.Collections.ArrayList _propertysToDisplay;
        private System.Collections.ArrayList _translationAttribute;
        
        /// <summary>
        /// Default constructor for AuditDisplayDetailsAttribute
        /// </summary>
        public AuditDisplayDetailsAttribute()
        {
            // With no property list, Contains is always false and TranslationMethod always returns
            // "None".
            _propertysToDisplay = null;
            _translationAttribute = null;
        }

        /// <summary>
        /// Parameter containing the name of the properties to display along with the ToString method of the object required to be audited.
        /// </summary>
        /// <param name="properties">
        /// Format: [Property1 As Translator1, Property2, Property3 As Translator3, ...]
        /// PropertyN: Property Path Name as defined in the audited object.
        /// 
        /// Translator: Methods used to convert the property to a readable audit entry.
        /// Existing:
        ///     None - No translation needed (Default Value)
        ///     MapPointToKm - Converts a double (Map Point) to Kilometers
        ///     MapPointToMiles - Converts a double (Map Points) to Miles
        ///     ConvertToKm - Converts a double (miles) to Kilometers
        ///     ConvertToMiles - Converts a double (kilometers) to Miles
        ///     ToLocalTime - Converts a DateTime object from GMT to Local Time
        ///     
        /// If there is no translation required for the column, Translator can be omitted, resulting in the "As None".
        /// </param>
        /// <remarks>All Properties after the first must contain a Comma separating them. Separate translators with "As".
        /// e.g.: AuditDisplayDetailsAttribute("Property1 As ConvertToMiles, Property2 As MapPointToKm".</remarks>
        public AuditDisplayDetailsAttribute(string properties)
        {
            if (!string.IsNullOrEmpty(properties))
            {
                int asI = 0;
                string sProp = "";
                string sTransl = "None";

                // The text is split on commas only, and empty entries are kept, so "A,,B" yields
                // an empty property name.
                _propertysToDisplay = new System.Collections.ArrayList(properties.Split(new[] { ',' }));
                _translationAttribute = new System.Collections.ArrayList(_propertysToDisplay.Count);
                
                for (int i = 0; i < _propertysToDisplay.Count; i++)
                {
                    sTransl = "None";
                    sProp = (string)_propertysToDisplay[i];
                    sProp = sProp.Trim();
                    
                    // The match is case-insensitive and needs a space on each side. For "Speed As
                    // ConvertToKm", asI is 5, the translator is "ConvertToKm" and the property is
                    // "Speed".
                    asI = sProp.IndexOf(" as ", StringComparison.OrdinalIgnoreCase);
                    // The second test requires at least one character after " as ". Without a
                    // translator, the whole trimmed entry stays the property name.
                    if (asI > 0 && asI + 4 < sProp.Length)
                    {
                        sTransl = sProp.Substring(asI + 4, sProp.Length - asI - 4);
                        sProp = sProp.Substring(0, asI);
                    }
                    
                    // The trimmed name replaces the raw entry in place, so lookups must match it
                    // exactly.
                    _propertysToDisplay[i] = sProp.Trim();

                    if (string.IsNullOrEmpty(sTransl))
                        sTransl = "None";
                    else
                        sTransl = sTransl.Trim();
                    
                    // Translators are added in the same order as the properties, which keeps the
                    // indexes aligned.
                    _translationAttribute.Add(sTransl);
                }
            }
        }
        
        /// <summary>
        /// Properties to display in the audit
        /// </summary>
        public System.Collections.ArrayList PropertyArrayList
        {
            get
            {
                return _propertysToDisplay;
            }
        }

        /// <summary>
        /// Translator methods to convert properties in a readable format
        /// </summary>
        public System.Collections.ArrayList TranslationArrayList
        {
            get
            {
                return _translationAttribute;
            }
        }

        /// <summary>
        /// Verifies if the specified property needs to be displayed
        /// </summary>
        /// <param name="propName">Property Name to search for</param>
        /// <returns>
        /// True: Property is listed as needing to be displayed
        /// False: Property needs no to be displayed
        /// </returns>
        public bool Contains(string propName)
        {
            // ArrayList.Contains compares strings by value with a case-sensitive match.
            if (_propertysToDisplay != null && _propertysToDisplay.Contains(propName))
                return true;

            return false;
        }
        
        /// <summary>
        /// Verifies if the specified property needs to be translated and get the translator type.
        /// </summary>
        /// <param name="propName">Property name to search for</param>
        /// <returns>the translation method for the property</returns>
        public string TranslationMethod(string propName)
        {
            string tt = "None"; // Default value

            if (_propertysToDisplay != null && _propertysToDisplay.Contains(propName))
                tt = (string)_translationAttribute[_propertysToDisplay.IndexOf(propName)];

            if (string.IsNullOrEmpty(tt))
                tt = "None";

            return tt;
        }
    }
}
