/*
 * Builds an ordered, multi-part key from arbitrary objects and keeps a cached hash code that is
 * recomputed after every change to the parts. Equals and the == operator both compare the hash,
 * the part count and then each part in order with its own Equals. The key can also carry a Guid
 * that plays no role in hashing or equality.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Data.SqlClient;

namespace LanneDex.CrossFire.Server.DataServiceLayer
{
    internal class DBFixupKey
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public DBFixupKey()
        {

        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public DBFixupKey(Object[] keyParts)
        {
            // Recomputing here keeps the cached hash in step with the parts; changing a key
            // already stored in a hash-based collection alters its hash.
            _keyParts.AddRange(keyParts);

            ComputeHash();
        }

        public Guid FKguid
        {
            get { return _guid; }
            set { _guid = value; }
        }
        /// <summary>
        /// Not included in ComputeHash, Equals or ==.
        /// </summary>
        private Guid _guid = Guid.Empty;

        /// <summary>
        /// Constructor.
        /// </summary>
        public DBFixupKey(int keyPart)
        {
            _keyParts.Add(keyPart);

            ComputeHash();
        }

        public void Add(Object[] keyParts)
        {
            _keyParts.AddRange(keyParts);

            ComputeHash();
        }

        public void Add(Object keyPart)
        {
            _keyParts.Add(keyPart);

            ComputeHash();
        }

        public Object this[int index]
        {
            get { return _keyParts[index]; }
        }

        public Object[] KeyParts
        {
            // ToArray gives a new array, so editing it does not alter the key.
            get { return _keyParts.ToArray(); }
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            foreach (object obj in _keyParts)
            {
                sb.AppendFormat("-{0}", obj.ToString());
            }

            if (sb.Length > 0)
            {
                // Drops the leading dash, so parts 5 and "A" give "5-A".
                sb.Remove(0, 1);
            }

            return sb.ToString();
        }

        private void ComputeHash()
        {
            _hashCode = -1;

            foreach (object objPart in _keyParts)
            {
                // Example for int parts 1 then 2: -1 becomes (-65536)^1 = -65535, then (-65535 <<
                // 16)^2 = 65536^2 = 65538.
                _hashCode = (_hashCode << 16) ^ objPart.GetHashCode();
            }
        }
       
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                throw new NullReferenceException();
            }

            var otherKey = (DBFixupKey)obj;

            // Count and hash are cheap checks made before the part-by-part comparison.
            if (_keyParts.Count != otherKey._keyParts.Count)
            {
                return false;
            }

            if (_hashCode != otherKey._hashCode)
            {
                return false;
            }

            // True if any position holds a part not equal to the other key's part at that index.
            var res = _keyParts.Where((t, index) => !t.Equals(otherKey._keyParts[index])).Any();

            return !res;
        }

        public override int GetHashCode()
        {
            return _hashCode;
        }

        public int KeyPartCount
        {
            get { return _keyParts.Count; }
        }
        
        public static bool operator ==(DBFixupKey a, DBFixupKey b)
        {
            // Two null references are equal; exactly one null is not.
            if (((object)a == null) && ((object)b == null))
            {
                return true;
            }
            if (((object)a == null) || ((object)b == null))
            {
                return false;
            }

            if (a._hashCode != b._hashCode)
            {
                return false;
            }

            if (a.KeyPartCount != b.KeyPartCount)
            {
                return false;
            }

            for (int i = 0; i < a.KeyPartCount; i++)
            {
                if (!a._keyParts[i].Equals(b._keyParts[i]))
                {
                    return false;
                }
            }

            return true;
        }

        public static bool operator !=(DBFixupKey a, DBFixupKey b)
        {
            return !(a == b);
        }

        private int _hashCode;
        /// <summary>
        /// Order matters: the same parts in another order give a different key.
        /// </summary>
        private readonly List<object> _keyParts = new List<object>();

    }
}
