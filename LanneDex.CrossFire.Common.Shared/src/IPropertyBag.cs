/*
 * Declares value-tracking contracts. IPropertyValueTracker reports null, assigned and modified
 * state and offers AcceptChanges and Clear. The untyped and generic value interfaces add a Value.
 */
using System.Collections.Generic;

namespace LanneDex.CrossFire.Common.Shared
{
    public interface IPropertyValueTracker
    {
        bool IsNull { get; }
        bool IsAssigned { get; }
        bool IsModified { get; }
        void AcceptChanges();
        void Clear();
    }

    public interface IPropertyValue : IPropertyValueTracker
    {
        object Value { get; set; }
    }

    public interface IPropertyValue<TValue> : IPropertyValueTracker
    {
        TValue Value { get; set; }
    }

    /// <summary>
    /// A bag is itself a tracker. It can be enumerated as IPropertyValue items, indexed by property
    /// name, and copied to or from a name-to-object dictionary.
    /// </summary>
    public interface IPropertyBag : IEnumerable<IPropertyValue>, IPropertyValueTracker
    {
        IPropertyValue this[string propertyName] { get; set; }
        IEnumerable<string> AllProperties { get; }
        bool ContainsProperty(string propertyName);
        IDictionary<string, object> ToDictionary();
        void CopyFromDictionary(IDictionary<string, object> properties);
        string Dump();
    }
}
