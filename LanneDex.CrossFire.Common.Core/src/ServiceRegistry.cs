/*
 * Builds one service registry client on first use, from the application settings, and hands that
 * same instance to every later caller. The provider setting must name Consul in any letter case,
 * and the address setting must be non-empty. If either check fails, a configuration error is
 * thrown and nothing is stored, so the next access reads the settings again.
 */
using System;
using System.Configuration;

namespace LanneDex.CrossFire.Common.Core
{
    /// <summary>
    /// The service registry that the application settings name: "ServiceRegistry.ProviderType"
    /// gives the provider ("Consul") and "ServiceRegistry.Uri" the registry's address.
    /// </summary>
    public static class ServiceRegistry
    {
        public const string ProviderTypeSetting = "ServiceRegistry.ProviderType";
        public const string UriSetting = "ServiceRegistry.Uri";

        private static readonly object _lock = new object();
        private static IServiceRegistry _instance;

        public static IServiceRegistry Instance
        {
            get
            {
                // Every read takes the lock, so concurrent first reads cannot build two clients.
                lock (_lock)
                {
                    if (_instance == null)
                    {
                        string provider = CoreEnvironment.GetApplicationSetting(ProviderTypeSetting);
                        if (!string.Equals(provider, "Consul", StringComparison.OrdinalIgnoreCase))
                        {
                            throw new ConfigurationErrorsException(string.Format("Unknown service registry provider '{0}' ({1}).", provider, ProviderTypeSetting));
                        }
                        string uri = CoreEnvironment.GetApplicationSetting(UriSetting);
                        if (string.IsNullOrEmpty(uri))
                        {
                            throw new ConfigurationErrorsException(string.Format("The service registry needs its address in {0}.", UriSetting));
                        }
                        // A malformed address makes the Uri constructor throw, which also leaves
                        // the instance unset.
                        _instance = new ConsulServiceRegistry(new Uri(uri));
                    }
                    return _instance;
                }
            }
        }
    }
}
