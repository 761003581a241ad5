/*
 * Resolves and caches process-wide providers for authorization and licensing, and hands out a
 * fixed data signature instance. Providers are found by asking TypeManager for types that
 * implement the provider interface, then picking one by client type and by how many candidates
 * exist. The provider instance is read from a public static property on the chosen type that
 * returns the provider itself. The authorization provider is initialized when first created and
 * registers its HasVerbForInstance check with PermissionCheck at that point. Cached values live in
 * static fields and are not reset here, so later reads return the first result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using TORLEVO.Enterprise.Common.Audit;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace TORLEVO.Enterprise.Common.Services
{
    public static class EnterpriseAuthorizationService
    {
        #region Fields and Constructor
        /// <summary>
        /// Set on the first read of CurrentProvider and reused afterwards.
        /// </summary>
        private static IAuthorizationProvider _authorizationProvider;
        /// <summary>
        /// Full type names of CoreOperator and its derived types, filled on the first
        /// IsOperatorType call.
        /// </summary>
        private static List<string> _operatorTypes = null;
        private static Guid _serviceOperatorGuid;
        private static ILicenseProvider _licenseProvider;
        private static LanneDex.CrossFire.Common.Shared.ISignature _signatureAuthority = new LanneDex.CrossFire.Common.Shared.QuickSignature();
        #endregion        

        #region Definition
        public static IAuthorizationProvider CurrentProvider
        {
            get
            {
                if (_authorizationProvider == null)
                {
                    // The admin console uses the hybrid provider and skips the type scan.
                    if (ClientServerConnection.Instance.ClientInfo.ClientType == ClientType.AdminConsole)
                    {
                        _authorizationProvider = new HybridAuthorizationProvider();
                    }
                    if (_authorizationProvider == null)
                    {
                        Type[] authorizationProviders = TypeManager.Instance.FindTypesByInterface(typeof(IAuthorizationProvider).FullName)
                            .Where(c => !c.Equals(typeof(HybridAuthorizationProvider))).ToArray();
                        Type providerType = null;
                        // With one candidate left after the hybrid type is excluded, the core
                        // provider is created directly rather than through reflection.
                        if (authorizationProviders.Length == 1)
                        {
                            _authorizationProvider = new CoreAuthorizationProvider();
                        }
                        else
                        {
                            // When the scan finds no candidates this branch is also reached, and
                            // First then throws InvalidOperationException.
                            providerType = authorizationProviders.Where(c => !c.Equals(typeof(CoreAuthorizationProvider))).First();
                            PropertyInfo[] propInfos = providerType.GetProperties(BindingFlags.Public | BindingFlags.Static);
                            // Looks for a public static property typed as the provider class or
                            // the interface and reads it with no arguments. The first match wins,
                            // and the core provider is the fallback when none yields a provider.
                            for (int pI = 0; pI < propInfos.Length; pI++)
                            {
                                if (propInfos[pI].PropertyType == providerType ||
                                    propInfos[pI].PropertyType == typeof(IAuthorizationProvider))
                                {
                                    _authorizationProvider = providerType.InvokeMember(propInfos[pI].Name,
                                        BindingFlags.Public | BindingFlags.Static | BindingFlags.GetProperty,
                                        null, null, null) as IAuthorizationProvider;
                                    break;
                                }
                            }
                            if (_authorizationProvider == null)
                            {
                                _authorizationProvider = new CoreAuthorizationProvider();
                            }
                        }
                    }
                    // Only runs inside the null check, so initialization and the PermissionCheck
                    // registration happen on the read that created the provider.
                    if (!_authorizationProvider.Initialized)
                    {
                        _authorizationProvider.Initialize();
                        PermissionCheck.RegisterHasAnyAccess(new PermissionCheck.HasAnyAccess(_authorizationProvider.HasVerbForInstance));
                    }
                }

                return _authorizationProvider;
            }
        }

        /// <summary>
        /// Write-once: a value is stored only while the field is still Guid.Empty, so later sets
        /// are ignored. Setting Guid.Empty leaves it open for the next set.
        /// </summary>
        public static Guid ServiceOperatorGUID
        {
            set
            {
                if (_serviceOperatorGuid.Equals(Guid.Empty))
                {
                    _serviceOperatorGuid = value;
                }
            }
            get { return _serviceOperatorGuid; }
        }

        /// <summary>
        /// Null returns false. Matching is by full type name string, so the object's TypeFullName
        /// must equal a name in the derivation tree.
        /// </summary>
        public static bool IsOperatorType(ICoreObject objectToCheck)
        {
            if (objectToCheck == null)
            {
                return false;
            }

            if (_operatorTypes == null)
            {
                _operatorTypes = TypeManager.Instance.FindDerivationTree(typeof(CoreOperator).FullName, false, true, true).ToList();
            }

            return _operatorTypes.Contains(objectToCheck.TypeFullName);
        }

        /// <summary>
        /// Unlike CurrentProvider, this getter returns the cached provider up front. It throws
        /// CrossFireException when no provider can be resolved.
        /// </summary>
        public static ILicenseProvider CurrentLicenseProvider
        {
            get
            {
                Type licenseProvider = null;
                if (_licenseProvider == null)
                {
                    TypeManager.Instance.FindTypesByInterface(typeof(ILicenseProvider).FullName);
                    // On the admin console the first hybrid license provider type is preferred; if
                    // none is found, the general search below runs.
                    if (ClientServerConnection.Instance.ClientInfo.ClientType == ClientType.AdminConsole)
                    {
                        licenseProvider = TypeManager.Instance.FindTypesByInterface(typeof(IHybridLicenseProvider)).FirstOrDefault();
                    }
                }
                else
                {
                    return _licenseProvider;
                }
                if (licenseProvider == null)
                {
                    // Hybrid license providers are excluded here. A single candidate is used as
                    // is, and with two, the one not implementing ISDKLicenseProvider is chosen.
                    // Zero or more than two candidates throw.
                    Type[] licenseProviders = TypeManager.Instance.FindTypesByInterface(typeof(ILicenseProvider).FullName).
                       Where(c => !c.GetInterfaces().Contains(typeof(IHybridLicenseProvider))).ToArray();
                    if (licenseProviders.Length == 1)
                    {
                        licenseProvider = licenseProviders[0];
                    }
                    else if (licenseProviders.Length == 2)
                    {
                        licenseProvider = licenseProviders.
                            Where(c => c.GetInterface(typeof(ISDKLicenseProvider).FullName, true) == null).
                            ToList().First();
                    }
                    else
                    {
                        throw new CrossFireException("No Core License Authority found.");
                    }
                }
                // The instance comes from a public static property whose type is the provider
                // class or ILicenseProvider. Without such a property nothing is assigned, and the
                // throw below fires.
                PropertyInfo[] propInfos = licenseProvider.GetProperties(BindingFlags.Public | BindingFlags.Static);
                for (int pI = 0; pI < propInfos.Length; pI++)
                {
                    if (propInfos[pI].PropertyType == licenseProvider ||
                        propInfos[pI].PropertyType == typeof(ILicenseProvider))
                    {
                        _licenseProvider = licenseProvider.InvokeMember(propInfos[pI].Name,
                            BindingFlags.Public | BindingFlags.Static | BindingFlags.GetProperty,
                            null, null, null) as ILicenseProvider;
                        break;
                    }
                }
                if (_licenseProvider == null)
                {
                    throw new CrossFireException("No Core License Authority found.");
                }
                // Initialize runs only when the provider reports it is not yet initialized.
                if (!_licenseProvider.Initialized)
                {
                    _licenseProvider.Initialize();
                }
                return _licenseProvider;
            }
        }

        public static LanneDex.CrossFire.Common.Shared.ISignature CurrentDataSignatureProvider
        {
            get
            {
                return _signatureAuthority;
            }
        }
        #endregion

        public static string CurrentProviderName()
        {
            return CurrentProvider.GetType().FullName;
        }

        #region Permissiveness
        /// <summary>
        /// Null means not yet read; after the first read it holds the result for the life of the
        /// process.
        /// </summary>
        private static bool? _isMostPermissiveMode = null;
        public static bool IsMostPermissiveMode
        {
            get
            {
                if (_isMostPermissiveMode != null)
                {
                    return (bool)_isMostPermissiveMode;
                }

                // The policy is the SystemValues row named RolePrivilege_Authorization_Evaluation
                // in the AUTHENTICATION context. A Value converting to 1 turns the mode on, e.g.
                // "1" gives true and "0" gives false.
                using (NPRContext npr = new NPRContext())
                {
                    SystemValues policy = ClientServerConnection.Instance.FindObject(typeof(SystemValues), "Name=? and Context=?", new object[] { "RolePrivilege_Authorization_Evaluation", "AUTHENTICATION" }, false) as SystemValues;
                    if (policy != null)
                    {
                        _isMostPermissiveMode = Convert.ToInt32(policy.Value) == 1;
                    }
                }
                // A missing policy row counts as false and is cached too, so a row added later is
                // not seen by this process.
                if (_isMostPermissiveMode == null) _isMostPermissiveMode = false;

                return (bool)_isMostPermissiveMode;
            }
        }
        #endregion
    }
}
