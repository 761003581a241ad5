// Stand-in for System.Web.Helpers.Json, DynamicJsonObject and DynamicJsonArray (ASP.NET Web Pages, not
// installable here): JSON text decoded into dynamic objects and arrays, with JavaScriptSerializer.
using System.Collections;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using System.Web.Script.Serialization;

namespace System.Web.Helpers
{
    /// <summary>
    /// Only the untyped Decode is here; System.Web.Helpers.Json also has Encode and a generic
    /// Decode&lt;T&gt;.
    /// </summary>
    public static class Json
    {
        /// <summary>
        /// Decodes JSON text: objects become DynamicJsonObject, arrays DynamicJsonArray, other values stay as they are.
        /// </summary>
        public static dynamic Decode(string value)
        {
            return Wrap(new JavaScriptSerializer().DeserializeObject(value));
        }

        internal static object Wrap(object value)
        {
            var dictionary = value as IDictionary<string, object>;
            if (dictionary != null)
            {
                return new DynamicJsonObject(dictionary);
            }
            var array = value as object[];
            if (array != null)
            {
                return new DynamicJsonArray(array);
            }
            return value;
        }
    }

    public sealed class DynamicJsonObject : DynamicObject
    {
        private readonly Dictionary<string, object> _values;

        public DynamicJsonObject(IDictionary<string, object> values)
        {
            _values = values.ToDictionary(v => v.Key, v => Json.Wrap(v.Value));
        }

        /// <summary>
        /// A member the JSON object does not hold reads as null.
        /// </summary>
        public override bool TryGetMember(GetMemberBinder binder, out object result)
        {
            _values.TryGetValue(binder.Name, out result);
            return true;
        }

        public override bool TrySetMember(SetMemberBinder binder, object value)
        {
            _values[binder.Name] = value;
            return true;
        }

        public override bool TryGetIndex(GetIndexBinder binder, object[] indexes, out object result)
        {
            result = null;
            if (indexes.Length == 1 && indexes[0] is string)
            {
                _values.TryGetValue((string)indexes[0], out result);
            }
            return true;
        }

        public override IEnumerable<string> GetDynamicMemberNames()
        {
            return _values.Keys;
        }
    }

    public sealed class DynamicJsonArray : DynamicObject, IEnumerable<object>
    {
        private readonly object[] _values;

        public DynamicJsonArray(object[] values)
        {
            _values = values.Select(Json.Wrap).ToArray();
        }

        public int Length
        {
            get { return _values.Length; }
        }

        public object this[int index]
        {
            get { return _values[index]; }
            set { _values[index] = value; }
        }

        public IEnumerator<object> GetEnumerator()
        {
            return ((IEnumerable<object>)_values).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return _values.GetEnumerator();
        }

        public static implicit operator object[](DynamicJsonArray array)
        {
            return array._values;
        }

        public static implicit operator Array(DynamicJsonArray array)
        {
            return array._values;
        }
    }
}
