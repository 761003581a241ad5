/*
 * Describes one property change: its name, old and new values, and two flags that default to true.
 * An enum value assigned to OldValue or NewValue, including through the constructor, is stored as
 * its underlying integral value, so readers get a number rather than the enum. Equality compares
 * property names only.
 */
namespace LanneDex.CrossFire.Common.Core
{
    using System;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    /// <summary>
    /// Event args that represent a property change.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "LanneDex.CrossFire.Common.Core")]
    [XmlRoot(Namespace = "http://LanneDex.CrossFire.Common.Core/2007/04", IsNullable = false)]
    public class PropertyChangedEventArgs : EventArgs
    {
        [DataMember]
        private string _property;
        [DataMember]
        private object _oldValue, _newValue;
        [DataMember]
        private bool _isHostEvent = true;
        [DataMember]
        private bool _needsJournal = true;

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

        public object OldValue
        {
            get
            {
                return _oldValue;
            }
            set
            {
                // For example, a byte-based enum member with value 3 is stored as the byte 3; null
                // and values that are not enums are stored unchanged.
                if (value != null && value.GetType().IsEnum)
                    _oldValue = Convert.ChangeType(value, Enum.GetUnderlyingType(value.GetType()));
                else
                    _oldValue = value;
            }
        }

        public object NewValue
        {
            get
            {
                return _newValue;
            }
            set
            {
                if (value != null && value.GetType().IsEnum)
                    _newValue = Convert.ChangeType(value, Enum.GetUnderlyingType(value.GetType()));
                else
                    _newValue = value;
            }
        }

        public override bool Equals(object obj)
        {
            // Values are ignored, so two changes to the same property with different old or new
            // values are equal.
            if (((PropertyChangedEventArgs)obj).Property == Property)
                return true;
            return false;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Only mark events in Property "Set" as IsHostEvent==true.
        /// </summary>
        public bool IsHostEvent
        {
            get
            {
                return _isHostEvent;
            }
            set
            {
                _isHostEvent = value;
            }
        }

        /// <summary>
        /// Only mark events in Property "Set" as NeedsJournal==true.
        /// </summary>
        public bool NeedsJournal
        {
            get
            {
                return _needsJournal;
            }
            set
            {
                _needsJournal = value;
            }
        }

        /// <summary>
        /// The short form marks the change as both a host event and needing a journal.
        /// </summary>
        public PropertyChangedEventArgs(string property, object oldValue, object newValue)
            : this(property, oldValue, newValue, true, true) { }
        public PropertyChangedEventArgs(string property, object oldValue, object newValue, bool isHostEvent, bool needsJournal)
        {
            // Values are assigned through the properties rather than the fields so that enum
            // conversion also applies during construction.
            Property = property;
            OldValue = oldValue;
            NewValue = newValue; 
            // The flags are plain booleans and are written straight to their fields.
            _isHostEvent = isHostEvent;
            _needsJournal = needsJournal;
        }
    }
}
