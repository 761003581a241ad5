/*
 * Keys for looking up property/value pairs regardless of case. PropertyValueKey lowercases both
 * strings when built and compares them case-insensitively, so its hash and equality agree.
 * SourcePropertyValue adds the source object's key and an execute time, and its equality also
 * requires a matching source key, while ExecuteTime plays no part in equality or hashing.
 * CauseListCountItem is a separate record of an object's id, count and last activation time.
 */
using System;
using System.Diagnostics.CodeAnalysis;

using LanneDex.CrossFire.Common.Core;
using System.Runtime.Serialization;
namespace LanneDex.CrossFire.Common.EventServer
{
    [DataContractAttribute(Namespace = "LanneDex.CrossFire.Common.EventServer")]
    public class PropertyValueKey
    {
        [DataMemberAttribute]
        private string _value;
        [DataMemberAttribute]
        private string _property;

        public string Value
        {
            get 
            {
                return _value;
            }        
        }

        public string Property
        {
            get 
            {
                return _property;
            }
        }

        /// <summary>
        /// Both strings are lowercased with the invariant culture, so "Open" and "OPEN" produce the
        /// same stored text and hash. A null argument throws from ToLower.
        /// </summary>
        public PropertyValueKey(string sourceProperty, string sourceValue)
        {
            _property = sourceProperty.ToLower(System.Globalization.CultureInfo.InvariantCulture);
            _value = sourceValue.ToLower(System.Globalization.CultureInfo.InvariantCulture);
        }

        public override bool Equals(object obj)
        {
            if(obj == null)
            {
                return false;
            }

            if(ReferenceEquals(this, obj))
            {
                return true;
            }
            PropertyValueKey key = obj as PropertyValueKey;
            if(key == null)
            {
                return false;
            }

            // The comparison ignores case as well, although both sides were already lowercased
            // when built.
            if((String.Compare(key.Property, this._property, true, System.Globalization.CultureInfo.InvariantCulture) == 0) &&
                (String.Compare(key.Value, this._value, true, System.Globalization.CultureInfo.InvariantCulture) == 0) )
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Uses the lowercased fields, so keys that are equal under Equals also hash the same.
        /// Because of the XOR, a pair whose property and value are the same string hashes to 0.
        /// </summary>
        public override int GetHashCode()
        {
            return this._property.GetHashCode() ^ this._value.GetHashCode( );
        }

        public override string ToString()
        {
            return "PropertyValueKey, property=" + _property + ", value=" + _value;
        }
    }

    [DataContractAttribute(Namespace = "LanneDex.CrossFire.Common.EventServer")]
    public sealed class SourcePropertyValue : PropertyValueKey
    {
        [DataMemberAttribute]
        private ObjectKey _sourceKey;
        [DataMemberAttribute]
        private DateTime _executeTime;

        public SourcePropertyValue(ObjectKey source, string property, string value, DateTime executeTime) : base(property, value)
        {
            this._sourceKey = source;
            this._executeTime = executeTime;
        }

        [SuppressMessage("Microsoft.Naming", "CA1721:PropertyNamesShouldNotMatchGetMethods", Justification = "We want to follow our naming style.")]
        public ObjectKey ObjectKey
        {
            get 
            {
                return this._sourceKey;
            }
        }

        public DateTime ExecuteTime
        {
            get 
            {
                return this._executeTime;
            }        
        }

        /// <summary>
        /// The other object counts as equal only if it is also a SourcePropertyValue with the same
        /// source key and an equal property/value pair. The execute time is ignored.
        /// </summary>
        public override bool Equals(object obj)
        {
            if(obj == null)
            {
                return false;
            }

            if(ReferenceEquals(this, obj))
            {
                return true;
            }
            SourcePropertyValue key = obj as SourcePropertyValue;
            if(key == null)
            {
                return false;
            }

            // The source keys are compared with ==, and base.Equals then checks the property and
            // value on the same object.
            return key.ObjectKey == this._sourceKey && base.Equals(obj);
        }

        public override int GetHashCode()
        {
            // Folds the source key's hash into the pair's hash. ExecuteTime is left out, which
            // matches Equals.
            return this._sourceKey.GetHashCode() ^ base.GetHashCode();
        }

        public override string ToString()
        {
            return "SourcePropertyValueKey, source=" + _sourceKey.ToString() + ", property=" + this.Property + ", value=" + this.Value;
        }
    };

    /// <summary>
    /// A holder filled once by its constructor, which checks neither the id nor the count.
    /// </summary>
    [DataContractAttribute(Namespace = "LanneDex.CrossFire.Common.EventServer")]
    public sealed class CauseListCountItem
    {
        [DataMemberAttribute]
        private int _objectID;
        [DataMemberAttribute]
        private int _count;
        [DataMemberAttribute]
        private DateTime _lastActivated;

        public CauseListCountItem(int id, int Count, DateTime dt)
        {
            this._objectID = id;
            this._count = Count;
            this._lastActivated = dt;
        }

        public int ObjectID
        {
            get { return _objectID; }
        }

        public int Count
        {
            get { return _count; }
        }

        public DateTime LastActivated
        {
            get { return _lastActivated; }
        }
    }
}
