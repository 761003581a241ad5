/*
 * Declares the lookups used during import, keyed by object type and property name: whether
 * something can be imported, which lookup, helper or class attribute applies, and a reverse lookup
 * that resolves a value for a data service object or a property bag.
 */
using LanneDex.CrossFire.Common.Core;
using System;

namespace LanneDex.CrossFire.Common.DataServiceLayer.Import
{
    public interface IImportContext
    {
        /// <summary>
        /// Find the objectID for the given object
        /// </summary>
        object ReverseLookup(LookUpIDAttribute lookup, IDataServiceObject currentObject, object value);
        object ReverseLookup(LookUpIDAttribute lookup, IImportPropertyBag currentObject, object value);
        /// <summary>
        /// Gives two answers: the return value and, through the out parameter, whether the type
        /// counts as an importable entity.
        /// </summary>
        bool IsImportableType(Type objectType, out bool isImportableEntity);
        bool IsImportableProperty(Type objectType, string propertyName);
        LookUpIDAttribute FindLookupIDAttribute(Type objectType, string propertyName);
        ImportHelperPropertyAttribute FindHelperPropertyAttribute(Type objectType, string propertyName);
        Attribute FindClassAttribute(Type attributeType, Type objectType);
    }
}
