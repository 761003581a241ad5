/*
 * Identifies an object by a type name plus an array of key values, adding an optional Guid, an
 * enabled state, template and ownership flags, and a tag dictionary of extra properties on top of
 * ObjectIdentifier. Every constructor funnels into the base (type name, values) constructor. The
 * ones taking a Type also cache it, and the Guid ones also set Guid. ClassType resolves the type
 * lazily through TypeManager when only a name is known. Equality tries a Guid match first, then
 * compares value count, type compatibility (including subclasses), each value, and finally a
 * PartitionID rule. Indexer merges the base index with the tag entries, and like ToString it is
 * computed once and then cached.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using System.ServiceModel;

namespace LanneDex.CrossFire.Common.Core
{
    [Serializable]
    [DataContract(Namespace = "LanneDex.CrossFire.Common.Core")]
    public class ObjectKey : ObjectIdentifier, INotifier
    {
        /// <summary>
        /// Holds the enabled state as a plain int that EnabledState casts back and forth. Because
        /// it is not required, a payload without it leaves 0.
        /// </summary>
        [DataMember(IsRequired = false)]
        private int _enabledStateInt;

        [DataMember]
        private bool _isTemplate;

        /// <summary>
        /// Starts as true. Only the Type-only constructor clears it, and the clone constructor
        /// copies it.
        /// </summary>
        [DataMember]
        private bool _isOwned = true;

        private object _tagLock = new object();

        /// <summary>
        /// Cached ToString text. It is built on first call and never cleared here, so later changes
        /// to Values do not show in it.
        /// </summary>
        private string _toString;

        [DataMember]
        private IDictionary<string, object> _tag;

        /// <summary>
        /// Element name for holding the type in an ObjectKey's XML representation.
        /// </summary>
        private const string CLASSTYPE_ELEMENT = "ClassType";

        /// <summary>
        /// Element for the ObjectKey value.
        /// </summary>
        private const string VALUE_ELEMENT = "Value";

        /// <summary>
        /// Type attribute on the value element
        /// </summary>
        private const string VALUE_ATTRIBUTE = "type";

        public ObjectKey(string xmlObjectIdentifier) : base(xmlObjectIdentifier)
        {
            this.EnabledState = ObjectEnabledState.Unknown;
        }

        /// <summary>
        /// Converting ObjectIdentifier into ObjectKey
        /// </summary>
        public ObjectKey(ObjectIdentifier objectIdentifier) : this(objectIdentifier.TypeFullName, objectIdentifier.Values)
        {
        }

        /// <summary>
        /// Copies the flags, routing info, context and server from the source key. The tag
        /// dictionary is snapshotted under the source's lock, so the clone gets its own dictionary
        /// while still sharing the value objects.
        /// </summary>
        public ObjectKey(ObjectKey cloneKey) : this(cloneKey.ObjectIdentifier)
        {
            this.IsOwnedByObject = cloneKey.IsOwnedByObject;
            this.Template = cloneKey.Template;
            this.EnabledState = cloneKey.EnabledState;
            var tagClone = new Dictionary<string, object>();

            lock(cloneKey.TagLock)
            {
                tagClone = new Dictionary<string, object>(cloneKey.Tag);
            }

            this.Tag = tagClone;
            this.RoutingInfo = cloneKey.RoutingInfo;
            this.ContextId = cloneKey.ContextId;
            this.ApplicationServer = cloneKey.ApplicationServer;
        }

        /// <summary>
        /// A key with no values, marked as not owned by an object.
        /// </summary>
        public ObjectKey(Type classType) : this(classType, new object[0])
        {
            this._isOwned = false;
        }

        /// <summary>
        /// Caches the Type directly so ClassType never needs a TypeManager lookup for this key.
        /// </summary>
        public ObjectKey(Type classType, object[] values) : this(classType.FullName, values)
        {
            this._classType = classType;
        }

        public ObjectKey(string classTypeName, object[] values) : base(classTypeName, values)
        {
            this.EnabledState = ObjectEnabledState.Unknown;
        }

        /// <summary>
        /// Setting Guid as well as the value lets Equals take its Guid shortcut.
        /// </summary>
        public ObjectKey(Type classType, Guid guid) : this(classType, new object[] {
            guid
        })
        {
            this.Guid = guid;
        }

        /// <summary>
        /// Each scalar overload wraps the id in a one-element array, so new ObjectKey(typeof(X),
        /// 42) gets Values {42}.
        /// </summary>
        public ObjectKey(Type classType, byte id) : this(classType, new object[] {
            id
        })
        {
        }

        public ObjectKey(Type classType, char id) : this(classType, new object[] {
            id
        })
        {
        }

        public ObjectKey(Type classType, decimal id) : this(classType, new object[] {
            id
        })
        {
        }

        public ObjectKey(Type classType, double id) : this(classType, new object[] {
            id
        })
        {
        }

        public ObjectKey(Type classType, float id) : this(classType, new object[] {
            id
        })
        {
        }

        public ObjectKey(Type classType, int id) : this(classType, new object[] {
            id
        })
        {
        }

        public ObjectKey(Type classType, long id) : this(classType, new object[] {
            id
        })
        {
        }

        public ObjectKey(Type classType, short id) : this(classType, new object[] {
            id
        })
        {
        }

        public ObjectKey(Type classType, string id) : this(classType, new object[] {
            id
        })
        {
        }

        public ObjectKey(string classTypeName, int id) : this(classTypeName, new object[] {
            id
        })
        {
        }

        public ObjectKey(string classTypeName, Guid guid) : this(classTypeName, new object[] {
            guid
        })
        {
            this.Guid = guid;
        }

        /// <summary>
        /// Default constructor
        /// </summary>
        public ObjectKey() : base(null, null)
        {
            this._toString = null;
            this.EnabledState = ObjectEnabledState.Unknown;
        }

        /// <summary>
        /// Builds a new base-class identifier from this key on every read. The clone constructor
        /// uses it to get the type name and values.
        /// </summary>
        public ObjectIdentifier ObjectIdentifier => new ObjectIdentifier(this);

        /// <summary>
        /// Class type
        /// </summary>
        public Type ClassType
        {
            get
            {
                // When TypeFullName is empty it returns null and caches nothing, so the lookup is
                // tried again on the next read.
                if (this._classType == null)
                {
                    if (string.IsNullOrEmpty(this.TypeFullName))
                    {
                        return null;
                    }

                    this._classType = TypeManager.Instance[this.TypeFullName];
                }

                return this._classType;
            }
        }

        public ObjectEnabledState EnabledState
        {
            get => (ObjectEnabledState)this._enabledStateInt;

            set
            {
                // Converts the enum to its underlying integer type before casting to int, so the
                // stored number is the enum's numeric value.
                Type enumType = Enum.GetUnderlyingType(value.GetType());
                this._enabledStateInt = (int)Convert.ChangeType(value, enumType, CultureInfo.CurrentCulture);
            }
        }

        public bool Template
        {
            get => this._isTemplate;

            set
            {
                this._isTemplate = value;
            }
        }

        public IDictionary<string, object> Tag
        {
            get
            {
                // Creates an empty dictionary on first read, so the getter never returns null. The
                // returned reference is then used outside the lock.
                lock (this.TagLock)
                {
                    if (this._tag == null)
                    {
                        this._tag = new Dictionary<string, object>();
                    }

                    return this._tag;
                }
            }

            set
            {
                lock (this.TagLock)
                {
                    this._tag = value;
                }
            }
        }

        public bool IsOwnedByObject
        {
            get => this._isOwned;

            // Only the clone constructor sets this after construction.
            private set
            {
                this._isOwned = value;
            }
        }

        [OnSerializing]
        private void OnSerializing(StreamingContext c)
        {
            // Before serialization, if any tag value is an enum, Tag is replaced by the result of
            // ConvertEnums on the current dictionary. This block locks the dictionary object
            // itself, not TagLock.
            lock (this.Tag)
            {
                if (this.Tag != null)
                {
                    if (this.Tag.Values.Where(t => t != null && t.GetType().IsEnum).Count() > 0)
                    {
                        this.Tag = (this.Tag as Dictionary<string, object>).ConvertEnums();
                    }
                }
            }
        }

        internal object TagLock
        {
            get
            {
                // Recreates the lock object when the field initializer did not run, as happens for
                // instances the DataContract serializer creates without calling a constructor.
                if (this._tagLock == null)
                {
                    this._tagLock = new object();
                }

                return this._tagLock;
            }
        }

        Type _classType; //We'll wait until someone wants the ClassType to actually create the type

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            //make sure we always have an ObjectKey.
            if (!(obj is ObjectKey objectKey))
            {
                //Might be an object identifier
                return (obj is ObjectIdentifier) && base.Equals(obj);
            }

            // A matching non-empty Guid makes two keys equal regardless of their types or values.
            if (!objectKey.Guid.Equals(Guid.Empty) && objectKey.Guid.Equals(this.Guid))
            {
                return true;
            }

            // With no Guid match, a key whose Values is null equals only itself by reference.
            if (this.Values == null || objectKey.Values == null)
            {
                return false;
            }

            if (this.Values.Length != objectKey.Values.Length)
            {
                return false;
            }

            Type classType1 = this.ClassType;
            Type classType2 = objectKey.ClassType;

            // When neither type resolves, the type names must match ordinally. If both names
            // match, the check falls through to the value comparison.
            if (classType1 == null && classType2 == null && string.CompareOrdinal(this.TypeFullName, objectKey.TypeFullName) != 0)
            {
                return false;
            }

            // Types are compatible when they are identical or one derives from the other, so a key
            // for a base type can equal a key for a subtype. If only one type resolves, the keys
            // differ.
            if (classType1 != classType2)
            {
                if (classType1 == null || classType2 == null
                    || (!classType1.Equals(classType2) && !classType1.IsSubclassOf(classType2) && !classType2.IsSubclassOf(classType1)))
                {
                    return false;
                }
            }

            for (var i = 0; i < this.Values.Length; ++i)
            {
                // Null matches only null. Otherwise each value's own Equals decides, so a boxed
                // int 5 does not equal a boxed long 5.
                if (this.Values[i] == null ^ objectKey.Values[i] == null)
                {
                    return false;
                }

                if (this.Values[i] != null && !this.Values[i].Equals(objectKey.Values[i]))
                {
                    return false;
                }
            }

            // For a single int value below 5000, when both indexers carry PartitionID, the
            // partitions must also match: Values {12} with PartitionID 1 versus 2 is unequal,
            // while Values {7000} skips this check. Any exception here is swallowed and the keys
            // count as equal.
            if (this.Values.Length == 1 && typeof(int).IsInstanceOfType(this.Values[0]) && (int)this.Values[0] < 5000 && this.Indexer.ContainsKey("PartitionID") && objectKey.Indexer.ContainsKey("PartitionID"))
            {
                try
                {
                    if (!object.Equals(this.Indexer["PartitionID"], objectKey.Indexer["PartitionID"]))
                    {
                        return false;
                    }
                }
                catch
                {
                }
            }

            return true;
        }

        /// <summary>
        /// True when both are null, and false when objA is null or not an ObjectIdentifier.
        /// Otherwise the instance Equals of objA decides.
        /// </summary>
        public static bool Equals(object objA, object objB)
        {
            if (objA == null && objB == null)
            {
                return true;
            }

            var idA = objA as ObjectIdentifier;
            return idA != null && idA.Equals(objB);
        }

        public override int GetHashCode() => base.GetHashCode();

        public override string ToString()
        {
            // For type "A.B" and Values {1, "x"} this yields
            // <ObjectKey><ClassType>A.B</ClassType><ObjectID>1</ObjectID><ObjectID>x</ObjectID></ObjectKey>.
            // Values are appended without escaping.
            if (this._toString == null)
            {
                var buffer = new StringBuilder();
                buffer.Append("<ObjectKey><ClassType>").Append(this.TypeFullName).Append("</ClassType>");
                if (this.Values != null)
                {
                    foreach (object value in this.Values)
                    {
                        buffer.Append("<ObjectID>").Append(value).Append("</ObjectID>");
                    }
                }
                else
                {
                    buffer.Append("<ObjectID>").Append("NULL").Append("</ObjectID>");
                }

                buffer.Append("</ObjectKey>");
                this._toString = buffer.ToString();
            }

            return this._toString;
        }           

        public static bool operator ==(ObjectKey lhs, ObjectKey rhs)
        {
            // The casts to object keep these null checks from calling this operator recursively.
            if ((object)lhs != null)
            {
                return lhs.Equals(rhs);
            }
            else
            {
                return (object)rhs == null;
            }
        }

        public static bool operator !=(ObjectKey lhs, ObjectKey rhs) => !(lhs == rhs);

        public override object NotificationKey => this.ClassType.FullName;

        /// <summary>
        /// Both properties hand out a fresh clone, so receivers get their own tag dictionary.
        /// </summary>
        public override INotifier NotificationObject => new ObjectKey(this);

        public override INotifier OptimizedObject => new ObjectKey(this);

        private Dictionary<string, object> _indexer;
        public override Dictionary<string, object> Indexer
        {
            get
            {
                // Base entries win over tag entries with the same key: base {"Id":1} plus Tag
                // {"Id":2,"PartitionID":3} gives {"Id":1,"PartitionID":3}. The result is cached,
                // so tag changes after the first read are not reflected.
                if (this._indexer == null)
                {
                    this.InternalIndexer = base.Indexer;
                    this._indexer =
                                    this.InternalIndexer.Concat(this.Tag.Where(c => !this.InternalIndexer.ContainsKey(c.Key))).ToDictionary(
                                        c => c.Key, c => c.Value);
                }

                return this._indexer;
            }
        }

        public bool ContainsProperty<TValue>(string propertyName)
        {
            var containsProperty = false;
            // Requires the key to be present and its value non-null.
            containsProperty = this.Tag != null && this.Tag.ContainsKey(propertyName) && this.Tag[propertyName] != null;
            if (containsProperty)
            {
                if (typeof(TValue).IsEnum)
                {
                    // For an enum TValue the stored value must be a defined member, given either
                    // as a member name or as a value of the enum's underlying type.
                    containsProperty = Enum.IsDefined(typeof(TValue), this.Tag[propertyName]);
                }
                else
                {
                    // For any other TValue only a runtime type check decides, so a long stored
                    // under a key does not satisfy int.
                    containsProperty = this.Tag[propertyName] is TValue;
                }
            }

            return containsProperty;
        }

        public TValue GetTagProperty<TValue>(string propertyName)
        {
            if (this.ContainsProperty<TValue>(propertyName))
            {
                // A string stored for an enum TValue is parsed by name, so Tag["State"] =
                // "Unknown" read as ObjectEnabledState returns ObjectEnabledState.Unknown.
                // Anything else is cast directly.
                if (typeof(TValue).IsEnum && this.Tag[propertyName] is string enumName)
                {
                    return (TValue)Enum.Parse(typeof(TValue), enumName);
                }

                return (TValue)this.Tag[propertyName];
            }
            else
            {
                // Missing, null or mismatched entries return the default value rather than
                // throwing.
                return default(TValue);
            }
        }
    }
}
