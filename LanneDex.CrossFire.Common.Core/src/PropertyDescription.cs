/*
 * Builds a serializable record of a reflected property: its name, a name looked up for a given
 * culture, and the public property values of the supplied attributes, flattened into parallel name
 * and value arrays. The constructor reads each attribute's public instance properties through
 * reflection. It turns enums into ints and types into their full names, and gathers the results in
 * a sorted list keyed by property name, so both arrays come out in key order. Instances order by
 * the looked-up name, both as a compared item and as a comparer.
 */
namespace LanneDex.CrossFire.Common.Core
{
    using System;
    using System.Collections;
    using System.Globalization;
    using System.Reflection;
    using System.Xml.Serialization;

    [Serializable]
    [XmlRootAttribute(Namespace = "http://LanneDex.CrossFire.Common.Core/2007/04", IsNullable = false)]
    [System.Runtime.Serialization.DataContract(Namespace = "LanneDex.CrossFire.Common.Core")]
    public class PropertyDescription : System.IComparable, System.Collections.IComparer
    {
        [System.Runtime.Serialization.DataMember]
        private string _propertyName;
        [System.Runtime.Serialization.DataMember]
        private string _translatedName;
        [System.Runtime.Serialization.DataMember]
        private string[] _attributeParams;
        [System.Runtime.Serialization.DataMember]
        private object[] _attributeValues;
        public PropertyDescription()
        {
        }

        public PropertyDescription(PropertyInfo property, object[] attributes, CultureInfo culture)
        {
            // When attributes is null this stays null and both arrays stay null; an empty
            // attributes array also leaves them null because Count is zero.
            SortedList parameters = null;
            
            if (attributes != null)
            {
                parameters = new System.Collections.SortedList();
                foreach (object attribute in attributes)
                {
                    foreach (PropertyInfo param_property in attribute.GetType().GetProperties())
                    {
                        
                        object val= attribute.GetType().InvokeMember(param_property.Name, BindingFlags.GetProperty | BindingFlags.Instance | BindingFlags.Public, null, attribute, null);
                        if (val!=null)
                        {
                            if (val.GetType().IsEnum)
                            {
                                // Convert.ToInt32 stores the enum's underlying number, for example
                                // a member with value 2 becomes the int 2; an enum value outside
                                // int range throws OverflowException.
                                val = Convert.ToInt32(val);
                            }
                            else if (val as System.Type != null)
                            {
                                // A Type is kept as its FullName string, for example
                                // typeof(string) becomes "System.String".
                                val = ((System.Type) val).FullName;
                            }
                        }
                        // Two attributes exposing a property of the same name (for example TypeId,
                        // which every Attribute has) share one key; the later attribute's value
                        // is kept.
                        parameters[param_property.Name] = val;
                       
                    }
                }
            }
            _propertyName = property.Name;
            _translatedName = CoreUtilities.GetTranslatedStringFromResourceId(property.DeclaringType, property.Name,culture);
            if (parameters != null && parameters.Count > 0)
            {
                _attributeParams = new string[parameters.Count];
                _attributeValues = new object[parameters.Count];
                // SortedList yields keys in ascending order with values in the matching order, so
                // index i of ParamNames pairs with index i of ParamValues; keys Name and Length
                // come out as Length, Name.
                parameters.Keys.CopyTo(_attributeParams, 0);
                parameters.Values.CopyTo(_attributeValues, 0);
            }   

        }
        public string PropertyName
        {
            get
            {
                return _propertyName;

            }
            set
            {
                _propertyName = value;
            }
        }
        public string TranslatedName 
        {
            get
            {
                return _translatedName;

            }
            set
            {
                _translatedName = value;
            }  
        }
        /// <summary>
        /// ParamNames and ParamValues are parallel arrays, so setting one without the other breaks
        /// the pairing by index.
        /// </summary>
        public string[] ParamNames 
        {
            get
            {
                return _attributeParams;

            }
            set
            {
                _attributeParams=value;
            }
        }
        public object[] ParamValues 
        {
            get
            {
                return _attributeValues;

            }
            set
            {
               _attributeValues=value;
            }
        }
        public int Compare(object x, object y)
        {
            // Both arguments must be PropertyDescription instances, otherwise the cast yields null
            // and reading TranslatedName throws; String.Compare sorts a null name before any
            // non-null name.
            return String.Compare((x as PropertyDescription).TranslatedName, (y as PropertyDescription).TranslatedName);
        }
         #region IComparable Members
        public int CompareTo(object obj)
        {
            PropertyDescription description = obj as PropertyDescription;
           // Gives the same ordering as Compare, and obj must likewise be a PropertyDescription.
           return  string.Compare(this.TranslatedName, description.TranslatedName);
        }

        #endregion
    }
}
