using LanneDex.CrossFire.Common.Core;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

namespace LanneDex.CrossFire.Common.DataServiceLayer
{
    /// <summary>
    /// DataServiceLayer Type Cache and Extensions.
    /// </summary> 
    public static class DataServiceLayerTypeExtensions
    {
        /// <summary>
        /// Persistent Types Cache.
        /// </summary>
        private static List<Type> _persistentTypes;

        /// <summary>
        /// Cache Exempt Types Cache.
        /// </summary>
        private static Dictionary<Type, CacheExempt> _exemptTypes;

        /// <summary>
        /// Object Key Tag Property Types Cache.
        /// </summary>
        private static Dictionary<Type, ObjectKeyTagPropertiesAttribute> _oKTPADSOs;

        /// <summary>
        /// Checks if the type has the PersistentClassAttribute.
        /// </summary>
        /// <param name="typeToCheck">Object to check.</param>
        /// <returns>True if the object supplied is a persistent type.</returns>
        [SuppressMessage("Microsoft.Performance", "CA1806", Justification = "Reviewed. Suppression is OK here.")]
        public static bool IsPersistentClass(this Type typeToCheck)
        {
            // The persistent type list is built once, on first call, from every type TypeManager
            // reports with PersistentClassAttribute, including inherited ones. Later calls only
            // look up this cached list, so a type must be known to TypeManager before the first
            // call here.
            if (_persistentTypes == null)
            {
                _persistentTypes = TypeManager.Instance.FindTypesByAttribute(typeof(PersistentClassAttribute), true).ToList();
            }

            // The match is on the exact Type. A type that is not in the cached list returns false,
            // even if a type derived from it or a base of it is listed.
            return _persistentTypes.Contains(typeToCheck);
        }

        /// <summary>
        /// Checks if the type has a CacheExempt attribute.
        /// </summary> 
        /// <param name="typeToCheck">Object to check.</param> 
        /// <returns>The CacheExempt attribute of the type if exempted from cache, otherwise null.</returns>
        internal static CacheExempt HasCacheExemptAttribute(this Type typeToCheck)
        {
            // The exemption table is built lazily on first use and then reused for every later
            // call. A type that TypeManager reports after that point is never added.
            if (_exemptTypes == null)
            {
                _exemptTypes = new Dictionary<Type, CacheExempt>();

                Type[] exemptTypes = TypeManager.Instance.FindTypesByAttribute(typeof(CacheExempt));
                foreach (Type exemptType in exemptTypes)
                {
                    // Only the first CacheExempt attribute on a type is used. The lookup includes
                    // inherited attributes, so an attribute declared on a base class also counts.
                    var cacheExempts = (CacheExempt[])exemptType.GetCustomAttributes(typeof(CacheExempt), true);

                    // The same type can be reached twice, once directly and once as a subclass of
                    // another exempt type. Whichever entry is added first wins, and the guard
                    // stops Add from throwing on the duplicate key.
                    if (!_exemptTypes.ContainsKey(exemptType))
                    {
                        _exemptTypes.Add(exemptType, cacheExempts[0]);
                    }

                    // Each subclass of an exempt type inherits the parent's attribute instance
                    // unless it was already added with its own. For example, if B derives from
                    // exempt A and B is processed first, B keeps its own attribute.
                    Type[] derivedExemptTypes = TypeManager.Instance.FindTypesByBase(exemptType);
                    foreach (Type derivedExemptType in derivedExemptTypes)
                    {
                        if (!_exemptTypes.ContainsKey(derivedExemptType))
                        {
                            _exemptTypes.Add(derivedExemptType, cacheExempts[0]);
                        }
                    }
                }
            }

            // A null result means the type is not exempt. A non-null result is the attribute
            // itself, so the caller can read its settings.
            return (_exemptTypes.ContainsKey(typeToCheck) == true) ? (_exemptTypes[typeToCheck]) : null;
        }

        /// <summary>
        /// Checks if the type has a ObjectKeyTagPropertiesAttribute attribute.
        /// </summary> 
        /// <param name="typeToCheck">Object to check.</param> 
        /// <returns>ObjectKeyTagPropertiesAttribute is yes otherwise null.</returns>
        internal static ObjectKeyTagPropertiesAttribute HasObjectKeyTagPropertiesAttribute(this Type typeToCheck)
        {
            // This cache is filled once, on first call. Unlike the exemption table, subclasses are
            // not added, so only types TypeManager reports as carrying the attribute are found.
            if (_oKTPADSOs == null)
            {
                _oKTPADSOs = new Dictionary<Type, ObjectKeyTagPropertiesAttribute>();

                Type[] oKTPADSOTypes = TypeManager.Instance.FindTypesByAttribute(typeof(ObjectKeyTagPropertiesAttribute));
                foreach (Type oKTPADSOType in oKTPADSOTypes)
                {
                    var oKTPADSOs = (ObjectKeyTagPropertiesAttribute[])oKTPADSOType.GetCustomAttributes(typeof(ObjectKeyTagPropertiesAttribute), true);
                    // Add throws if the same type is reported twice, and only the first attribute
                    // found on each type is stored.
                    _oKTPADSOs.Add(oKTPADSOType, oKTPADSOs[0]);
                }
            }

            // A null result means the type has no ObjectKeyTagPropertiesAttribute.
            return (_oKTPADSOs.ContainsKey(typeToCheck) == true) ? (_oKTPADSOs[typeToCheck]) : null;
        }
    }
}
