/*
 * Declares a struct that pairs a name and a display name with a Type, and two interfaces. The
 * first is a collection of derived types that maps among names, types and instances, and it
 * bundles the struct data for each culture. The second describes the items it yields, each with a
 * name, a resource name and a display name that depends on the culture.
 */
using LanneDex.CrossFire.Common.Core;
using System;
using System.Globalization;

namespace LanneDex.CrossFire.Common.DataServiceLayer
{
    public struct TypeCollectionData
    {
        public String Name;
        public String DisplayName;
        public System.Type DerivedType;
    }

    public interface ITypeCollection
    {

        System.Type[] DerivedTypes { get; }
        string[] DerivedTypeNames { get; }

        // the input is the culture for the display names    
        TypeCollectionData[] GetTypeCollectionData(CultureInfo cul);

        string[] GetDisplayNames(CultureInfo cul);
        System.Type GetTypeFromName(string typeName);
        ITypeCollectionItem GetInstanceFromName(string typeName);
        ITypeCollectionItem GetInstanceFromType(System.Type type);
        string GetNameFromType(System.Type type);
    }

    public interface ITypeCollectionItem
    {
        string Name { get; }
        string DisplayName(CultureInfo cul);
        string ResourceName { get; }
    }
}
