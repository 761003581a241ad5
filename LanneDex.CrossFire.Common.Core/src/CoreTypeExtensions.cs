using System;
using System.Collections.Generic;
using System.Reflection;

namespace LanneDex.CrossFire.Common.Core
{
    /// <summary>
    ///  Type Extensions
    /// </summary>
    public static class CoreTypeExtensions
    {
        #region Instance Variables 
        /// <summary>
        ///  Holds _factoryServiceTypes - Type,object pair. Where object contains the service instance, if it already had 
        ///  been looked up, null otherwise. 
        /// </summary>
        private static Dictionary<Type, object> _factoryServiceTypes;

        #endregion

        #region Key Methods

        /// <summary>
        ///  Returns whether the type is a factory service interface
        /// </summary>
        /// <param name="typeToCheck">Type to check.</param>
        /// <returns> true if the type is a factory service interface, otherwise false </returns>     
        public static bool IsFactoryService(this Type typeToCheck)
        {
            // Built once, on the first call; the set of service types is fixed from then on.
            if (_factoryServiceTypes == null)
            {
                _factoryServiceTypes = new Dictionary<Type, object>();
                foreach (Type t in TypeManager.Instance.FindTypesByAttribute(typeof(FactoryServiceInterface)))
                {
                    //  Add the new service type and set its store object to null, signifying that
                    //  the service instance has not been looked up yet
                    _factoryServiceTypes[t] = null;
                }
            }

            return _factoryServiceTypes.ContainsKey(typeToCheck);
        }

        /// <summary>
        /// Returns the service instance.
        /// </summary>
        /// <param name="factoryType">Type of factory.</param>
        /// <returns>Service instance, otherwise null</returns>
        public static object FactoryServiceInstance(this Type factoryType)
        {
            // Also builds the cache on first use, which the indexer below relies on.
            if (factoryType.IsFactoryService())
            {
                object result = _factoryServiceTypes[factoryType];
                // Null means not looked up yet, so a factory that returns null is invoked again on
                // every call.
                if (result == null)
                {
                    FactoryServiceInterface fxdAttribute =
                                 (FactoryServiceInterface)factoryType.GetCustomAttributes(typeof(FactoryServiceInterface), false)[0];

                    // Reads the static member named FactoryMethod, public or not, on the type
                    // registered under ServiceName.
                    result = TypeManager.Instance[fxdAttribute.ServiceName].InvokeMember(
                        fxdAttribute.FactoryMethod,
                        BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.GetProperty,
                        null,
                        null,
                        null);

                    _factoryServiceTypes[factoryType] = result;
                }

                return result;  // Service Type object instance 
            }

            return null;
        }
        #endregion

        #region Helper Methods

        /// <summary>
        /// Return true, if a passed in type is part of inheritance/derived tree (base class/derived class)
        /// </summary>
        public static bool IsInDerivationTree(this Type primaryType, Type compareType)
        {
            if (primaryType == null || compareType == null)
            {
                return false;
            }

            // Either direction counts. IsSubclassOf covers primaryType deriving from compareType,
            // and IsAssignableFrom covers the reverse, including interfaces. Stream with
            // MemoryStream is true, as is MemoryStream with Stream.
            return (primaryType.IsSubclassOf(compareType) || primaryType.IsAssignableFrom(compareType) || primaryType.Equals(compareType));
        }

        /// <summary>
        /// Return true, if a passed in type is part of inheritance/derived tree (base class/derived class). 
        /// </summary>
        public static bool IsInDerivationTree(this Type primaryType,
                                              Type compareType,
                                              bool limitToBaseClass,
                                              bool limitToDerivedClasses)
        {
            if (primaryType == null || compareType == null)
            {
                return false;
            }

            // limitToBaseClass wins when both flags are set and accepts equal types.
            // limitToDerivedClasses needs a strict subclass, so equal types give false.
            if (limitToBaseClass)
            {
                return primaryType.IsAssignableFrom(compareType);
            }
            else if (limitToDerivedClasses)
            {
                return primaryType.IsSubclassOf(compareType);
            }

            return (primaryType.IsSubclassOf(compareType) || primaryType.IsAssignableFrom(compareType) || primaryType.Equals(compareType));
        }
        #endregion

    }
}
