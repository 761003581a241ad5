/*
 * Carries a property name and a value, both serialised through the data contract on their private
 * fields. An enum value is stored as its underlying integral type, so the serialised form carries
 * a number instead of an enum.
 */
using System;
using System.Runtime.Serialization;

namespace LanneDex.NextGen.Server.GalveLio
{
    [DataContract]
    class PropertyValueItem
    {
        [DataMember]
        string _property;

        [DataMember]
        object _value;

        public string Property
        {
            get { return _property; }
            set { _property = value; }
        }

        public object Value
        {
            get { return _value; }
            set
            {
                // If value is an enum, convert to integer
                if (value!=null && value.GetType().IsEnum)
                {
                    // Example: an enum member backed by int with value 2 is stored as the int 2; a
                    // byte-backed enum is stored as a byte.
                    _value = Convert.ChangeType(value, Enum.GetUnderlyingType(value.GetType()));
                }
                else
                {
                    _value = value;
                }
            }
        }

        public PropertyValueItem(string property, object value)
        {
            Property = property;
            // Assigning through the setter gives constructor values the same enum conversion.
            Value = value;
        }
    }
}
