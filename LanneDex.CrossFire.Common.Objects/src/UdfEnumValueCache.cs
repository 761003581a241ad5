using System.Collections.Generic;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.CrossFire.Common.Objects
{
    /// <summary>
    /// The values of each user-defined enumeration field, by field definition ID, read from the
    /// server once and dropped when one of the field's values changes.
    /// </summary>
    public static class UdfEnumValueCache
    {
        private static readonly Dictionary<int, IList<UdfEnumValue>> _valuesByField = new Dictionary<int, IList<UdfEnumValue>>();
        private static readonly object _lock = new object();

        public static IList<UdfEnumValue> GetValues(int fieldId)
        {
            lock (_lock)
            {
                IList<UdfEnumValue> values;
                if (!_valuesByField.TryGetValue(fieldId, out values))
                {
                    values = new List<UdfEnumValue>();
                    IDataServiceCollection collection = ClientServerConnection.Instance.FindCollection(typeof(UdfEnumValue), "FieldID = ?", new object[] { fieldId }) as IDataServiceCollection;
                    if (collection != null)
                    {
                        foreach (UdfEnumValue value in collection)
                        {
                            values.Add(value);
                        }
                        collection.Dispose();
                    }
                    _valuesByField[fieldId] = values;
                }
                return values;
            }
        }

        /// <summary>
        /// Starts the cache afresh, so that an editor being built reads the fields' current values.
        /// </summary>
        public static void InitializeCache()
        {
            lock (_lock)
            {
                _valuesByField.Clear();
            }
        }

        /// <summary>
        /// Forgets the values of the field the changed value belongs to.
        /// </summary>
        public static void ClearCache(UdfEnumValue changedValue)
        {
            lock (_lock)
            {
                _valuesByField.Remove(changedValue.FieldID);
            }
        }
    }
}
