using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using LanneDex.CrossFire.Common.Core;

namespace LanneDex.CrossFire.Common.ClientInterfaceLayer
{
    /// <summary>
    /// WCF Service Host extensibility point, provides access point for custom DataContracts not statically known in the service contract.
    /// Implements an other extensibility mechanism accepting types of type IKnownTypes to add to the pool of known types.
    /// </summary>
    public static class ServiceKnownTypesProvider
    {
        #region Constructors
        /// <summary>
        /// Configures default (known) types of the CrossFire Application Server.
        /// </summary>
        static ServiceKnownTypesProvider()
        {
            // Assemblies are loaded before the interface search below, so IKnownTypes
            // implementations in assemblies not yet loaded are still found.
            TypeManager.Instance.LoadAllAssemblies();

            _knownTypes = new List<Type>();

            #region Add Permanent Known Types
            _knownTypes.Add(typeof(string[]));
            _knownTypes.Add(typeof(object[]));

            _knownTypes.Add(typeof(ObjectIdentifier));
            _knownTypes.Add(typeof(Common.Core.ObjectIdentifier[]));
            _knownTypes.Add(typeof(ObjectKey));


            _knownTypes.Add(typeof(NotificationPackage));
            _knownTypes.Add(typeof(RemoteProxyOption));
            _knownTypes.Add(typeof(RoutingInfo));
            _knownTypes.Add(typeof(Dictionary<string, object>));
            #endregion

            var extensionTypes = TypeManager.Instance.FindTypesByInterface(typeof(IKnownTypes));
            foreach (var sht in extensionTypes)
            {
                // Each implementation needs a parameterless constructor, which may be non-public.
                // Its GetKnownTypes result is merged into the pool when this class is first used.
                AddServiceKnownTypes((sht.InvokeMember(null, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.CreateInstance, null, null, null) as IKnownTypes).GetKnownTypes);
            }

        }

        #endregion
        #region Public Methods
        /// <summary>
        /// The target is ignored, so every contract gets the same pool.
        /// </summary>
        public static Type[] GetKnownTypes(ICustomAttributeProvider knownTypeAttributeTarget)
        {
            return ServiceKnownTypesProvider.GetKnownTypes();
        }
        public static Type[] GetKnownTypes()
        {
            // A copy is returned, so callers cannot change the pool.
            return _knownTypes.ToArray();
        }
        public static bool IsKnownType(Type t)
        {
            return _knownTypes.Contains(t);
        }
        #endregion
        #region Additional Methods
        private static List<Type> _knownTypes;

        public static void AddServiceKnownTypes(Type[] types)
        {
            // Only types not already in the pool are added, so repeated registrations do not
            // duplicate entries.
            _knownTypes.AddRange(types.Where(t => !_knownTypes.Contains(t)));
        }
        #endregion

    }
}
