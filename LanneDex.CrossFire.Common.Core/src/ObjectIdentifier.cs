/*
 * Identifies a core object by a type name plus an array of key values, along with a Guid, an
 * application server name and routing details. ToEncodedString writes a copy through
 * DataContractSerializer as a UTF-8 string, and the string constructor reads such a string back,
 * so the two form a round trip. Equals treats a shared non-empty Guid as identity and otherwise
 * compares type name and values element by element, while GetHashCode uses only type name and
 * values. Indexer builds a dictionary from the properties on first read.
 */
using System;
using System.IO;
using System.Text;
using System.Linq;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace LanneDex.CrossFire.Common.Core
{
    /// <summary>
    /// Implementation that provides /// INotifier
    /// abstraction of core objects exposed by the model webservice
    /// The job of this class is to create an indexer that identifies
    /// the unique key of this core object
    /// </summary>
    [DataContract(Namespace = "LanneDex.CrossFire.Common.Core")]
    [XmlRoot(Namespace = @"http://LanneDex.CrossFire.Common.Core/2007/04", IsNullable = false)]
    [Serializable]
    public class ObjectIdentifier : INotifier, ICoreObject
    {
        #region Fields

        [DataMember]
        private object[] _values;
        [DataMember]
        private string _objectTypeName;
        [DataMember]
        private string _appServer;

        /// <summary>
        /// Null until Indexer is first read; the Values setter writes into it only once it exists.
        /// </summary>
        protected Dictionary<string, object> InternalIndexer;

        #endregion
        #region Constructor

        /// <summary>
        /// _appServer is still null at this point, so every instance built through this constructor
        /// starts with CoreEnvironment.MachineName. DataContractSerializer runs no constructor when
        /// reading, so a deserialized instance keeps the server held in the data.
        /// </summary>
        public ObjectIdentifier()
        {
            _objectTypeName = null;
            _values = null;
            if (string.IsNullOrEmpty(_appServer))
            {
                ApplicationServer = CoreEnvironment.MachineName;
            }
        }

        /// <summary>
        /// Null and empty arrays both become null, so ("T", new object[0]) equals ("T", null).
        /// Going through the Values setter lets a single Guid element fill Guid.
        /// </summary>
        public ObjectIdentifier(string classType, object[] values)
            : this()
        {
            _objectTypeName = classType;

            if (values == null || values.Length == 0)
            {
                Values = null;
            }
            else
            {
                Values = values;
            }
        }

        public ObjectIdentifier(string classType, int value)
            : this()
        {
            _objectTypeName = classType;
            Values = new object[] { value };
        }

        /// <summary>
        /// The Values setter copies the lone Guid into Guid, so this identifier equals any other
        /// holding the same non-empty Guid, whatever its type name.
        /// </summary>
        public ObjectIdentifier(string classType, Guid value)
            : this()
        {
            _objectTypeName = classType;
            Values = new object[] { value };
        }

        /// <summary>
        /// Does not chain to the parameterless constructor, so ApplicationServer comes only from
        /// the decoded data. Malformed input makes ReadObject throw, and a null string throws from
        /// GetBytes; nothing here catches either, unlike ToEncodedString.
        /// </summary>
        public ObjectIdentifier(String encodedObjectIdentifier)
        {
            using (MemoryStream ms = new MemoryStream(new UTF8Encoding().GetBytes(encodedObjectIdentifier)))
            {
                ObjectIdentifier oinew = new DataContractSerializer(typeof(ObjectIdentifier)).ReadObject(ms) as ObjectIdentifier;
                _objectTypeName = oinew.TypeFullName;
                _values = oinew.Values;
                _appServer = oinew.ApplicationServer;
                this.Guid = oinew.Guid;
                this.RoutingInfo = oinew.RoutingInfo;
            }
        }

        /// <summary>
        /// The chained constructors set the machine name and may take Guid from a single Guid
        /// value; the assignments below then overwrite both with the key's server and Guid.
        /// </summary>
        public ObjectIdentifier(ObjectKey key)
            : this(key.TypeFullName, key.Values)
        {
            _appServer = key.ApplicationServer;
            this.Guid = key.Guid;
            this.RoutingInfo = key.RoutingInfo;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Keeps the array reference as given. Exactly one Guid element is copied into Guid: {g}
        /// sets Guid to g, while {g, 5} or {5} leave it unchanged. The Indexer's Values entry is
        /// refreshed here, but its GUID entry is not.
        /// </summary>
        public object[] Values
        {
            get { return _values; }
            set
            {
                _values = value;
                if ((value != null) && (value.Count() == 1))
                {
                    if ((value[0] != null) && value[0].GetType().Equals(typeof(Guid)))
                        Guid = (Guid)value[0];
                }
                if (this.InternalIndexer != null)
                    this.InternalIndexer["Values"] = this._values;
            }
        }
        [DataMember]
        public Guid Guid { get; set; }
        public string TypeFullName
        {
            get { return _objectTypeName; }
            set { _objectTypeName = value; }
        }

        public string ApplicationServer
        {
            get { return _appServer; }
            set { _appServer = value; }
        }

        [DataMember]
        public RoutingInfo RoutingInfo { get; set; }
        #endregion

        #region Methods

        /// <summary>
        /// Serializes a fresh copy built through the two-argument constructor, so an empty Values
        /// array is written as null; Guid, server and routing are copied after construction, so
        /// this instance's values win. ContextId is not copied and is written as Guid.Empty. Any
        /// exception, such as a value whose runtime type the serializer does not know, yields
        /// string.Empty.
        /// </summary>
        public string ToEncodedString()
        {
            StringBuilder strEncodedObjectIdentifier = new StringBuilder();
            try
            {
                using (var ms = new MemoryStream())
                {
                    DataContractSerializer s = new DataContractSerializer(typeof(ObjectIdentifier));
                    ObjectIdentifier tempOi = new ObjectIdentifier(this._objectTypeName, this.Values);
                    tempOi.ApplicationServer = this.ApplicationServer;
                    tempOi.Guid = this.Guid;
                    tempOi.RoutingInfo = this.RoutingInfo;
                    s.WriteObject(ms, tempOi);
                    return new UTF8Encoding().GetString(ms.ToArray());
                }
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }
        #endregion

        [DataMember]
        public Guid ContextId { get; set; }
        // INotifier methods
        public virtual object NotificationKey
        {
            get { return TypeFullName; }
        }
        public virtual INotifier NotificationObject
        {
            get { return this; }
        }
        public virtual INotifier NotificationObjectCheck
        {
            get { return this; }
        }
        public virtual INotifier OptimizedObject
        {
            get { return this; }
        }

        /// <summary>
        /// Two ObjectIdentifiers are equal when they share the same
        /// non-empty Guid, or otherwise when their type names and
        /// the values contained in the key are the same
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            // obj is typed object, so == here compares references.
            bool result = (this == obj);

            if (result == false)
            {
                ObjectIdentifier other = obj as ObjectIdentifier;

                if (other == null)
                {
                    result = false;
                }
                else
                {
                    // Two Guid.Empty values do not count as a match; such identifiers fall through
                    // to the type name and value comparison.
                    if (((other.Guid.Equals(this.Guid) == true) &&
                        (!other.Guid.Equals(Guid.Empty)))
                        )
                    {
                        result = true;
                    }
                    else
                    {
                        // An identifier whose Values is null matches only another whose Values
                        // is null.
                        if ((this.Values == null) != (other.Values == null) ||
                            (this.Values != null && this.Values.Length != other.Values.Length))
                        {
                            result = false;
                        }
                        else
                        {
                            // check the types
                            if (string.CompareOrdinal(other.TypeFullName, this.TypeFullName) == 0)
                            {
                                // Starts true and is cleared at the first mismatch; with both
                                // Values null the loop never runs. ("Door", {1, "a"}) equals
                                // ("Door", {1, "a"}), but ("Door", {1}) does not equal ("Door",
                                // {1L}), because int.Equals(long) is false.
                                result = true;
                                for (int i = 0; Values != null && i < Values.Length; i++)
                                {
                                    if ((Values[i] == null) ^ (other.Values[i] == null))
                                    {
                                        // only one is null therefore not equal
                                        result = false;
                                        break;
                                    }
                                    // Two null elements count as matching and the loop moves on.
                                    if (Values[i] != null && other.Values[i] != null)
                                    {
                                        if (!Values[i].Equals(other.Values[i]))
                                        {
                                            result = false;
                                            break;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Reached when the type names differ under ordinal, case-sensitive
                                // comparison; two null names compare equal and do not reach here.
                                result = false;
                            }
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// XORs the type name hash with each element hash, so order does not matter: ("T", {1, 2})
        /// and ("T", {2, 1}) hash alike although Equals rejects them. Guid is not included.
        /// </summary>
        public override int GetHashCode()
        {
            // A null TypeFullName or Values contributes nothing to the hash.
            int hashCode = TypeFullName == null ? 0 : TypeFullName.GetHashCode();
            for (int i = 0; Values != null && i < Values.Length; i++)
            {
                if (Values[i] != null)
                    hashCode ^= Values[i].GetHashCode();
            }
            return hashCode;
        }

        #region Laziness also known as "Indexer"

        /// <summary>
        /// Neither XmlSerializer nor DataContractSerializer writes it. The double null check skips
        /// the lock on later reads and lets only one thread build the dictionary. The result is a
        /// snapshot: later changes to RoutingInfo, ApplicationServer, TypeFullName or Guid leave
        /// the old entries, and only Values is refreshed.
        /// </summary>
        [XmlIgnore]
        public virtual Dictionary<string, object> Indexer
        {
            get
            {
                if (this.InternalIndexer == null)
                {
                    lock (this)
                    {
                        if (this.InternalIndexer == null)
                        {
                            this.InternalIndexer = new Dictionary<string, object>();
                            this.InternalIndexer["RoutingInfo"] = this.RoutingInfo;
                            this.InternalIndexer["ApplicationServer"] = this.ApplicationServer;
                            this.InternalIndexer["Values"] = this.Values;
                            this.InternalIndexer["TypeFullName"] = this.TypeFullName;
                            this.InternalIndexer["GUID"] = this.Guid;
                        }
                    }
                }
                return this.InternalIndexer;
            }
        }
        #endregion
    }
}
