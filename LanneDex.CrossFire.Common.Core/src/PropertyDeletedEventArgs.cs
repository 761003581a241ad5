/*
 * Records one deleted property's name and value, and compares equal to another on the name alone.
 * The constructor passes the value through ObjectDeletedEventArgs.ConvertArray, so any enumerable
 * value, strings included, is stored as an object array. The Value setter stores what it is given
 * unchanged.
 */
namespace LanneDex.CrossFire.Common.Core
{
    using System;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    /// <summary>
    /// Event args that represent a deletion of a property.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "LanneDex.CrossFire.Common.Core")]
    [XmlRoot(Namespace = "http://LanneDex.CrossFire.Common.Core/2007/04", IsNullable = false)]
    public class PropertyDeletedEventArgs : EventArgs
    {
        [DataMember]
        private string _property;
        [DataMember]
        private object _value;

        public string Property
        {
            get
            {
                return _property;
            }
            set
            {
                _property = value;
            }
        }

        public object Value
        {
            get
            {
                return _value;
            }
            set
            {
                _value = value;
            }
        }

        public override bool Equals(object obj)
        {
            if (((PropertyDeletedEventArgs)obj).Property == Property)
                return true;
            return false;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public PropertyDeletedEventArgs(string property, object value)
        {
            _property = property;
            // For example, a List<int> holding 1 and 2 is stored as an object array holding the
            // boxed 1 and 2.
            _value = ObjectDeletedEventArgs.ConvertArray(value);
        }
    }
}
