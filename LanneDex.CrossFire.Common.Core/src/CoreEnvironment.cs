/*
 * Holds process-wide environment facts as lazily computed, cached static values: deployment type,
 * whether the process is the server, host and machine names with their IP addresses, this
 * assembly's file version, and install directories. Application settings and connection strings
 * are each built once, under their own lock, by merging app.config, then a JSON environment
 * variable, then ServiceRegistry when the merged settings name a provider, with later sources
 * overriding earlier keys. Several setters accept only the first meaningful value, so whichever
 * caller sets them first wins. IPAddresses is filled only as a side effect of the first FQDNName
 * read.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Reflection;
using System.ServiceModel;
using Microsoft.Win32;
using Newtonsoft.Json;
using Debug = System.Diagnostics.Debug;

namespace LanneDex.CrossFire.Common.Core
{
    public static class CoreEnvironment
    {
        /// <summary>
        /// The level can come from a switch named EnhancedLogging in the configuration file;
        /// EnableEnhancedLogging below reads and overwrites this same level.
        /// </summary>
        internal static TraceSwitch EnableEnhancedLoggingSwitch = new TraceSwitch("EnhancedLogging", "Verbose to enabled enhanced logging in both the server and any connected client.");

        /// <summary>
        /// Stays Undefined until CrossfireDeployment is first set to some other value, after which
        /// it is fixed.
        /// </summary>
        private static DeploymentType _deploymentType = DeploymentType.Undefined;

        private static string _fqdnName = string.Empty;
        /// <summary>
        /// Null means not yet worked out; IsCrossFireServer fills it on first read unless a caller
        /// has already set it.
        /// </summary>
        private static bool? _isCrossFireServer;
        private static string _machineName;
        private static string _applicationVersion;
        /// <summary>
        /// Empty until FQDNName is read; that first read replaces it with the resolved host
        /// addresses plus localhost addresses.
        /// </summary>
        public static IPAddress[] IPAddresses { get; private set; } = new IPAddress[0];

        private static Dictionary<string, string> _applicationSettings;
        private static Dictionary<string, ConnectionStringSettings> _connectionStrings;

        private static string _currentExecutingDirectory = string.Empty;
        private static string _crossFireServiceLocation = string.Empty;

        public static bool EnableEnhancedLogging
        {
            // TraceVerbose is true only when the switch level is Verbose, so a level of Info or
            // Warning from config reads as false.
            get
            {
                return CoreEnvironment.EnableEnhancedLoggingSwitch.TraceVerbose;
            }

            set
            {
                // Turning it off drops to Error rather than Off, so error-level tracing through
                // this switch stays on.
                CoreEnvironment.EnableEnhancedLoggingSwitch.Level = value ? TraceLevel.Verbose : TraceLevel.Error;
            }
        }

        public static DeploymentType CrossfireDeployment
        {
            get
            {
                return _deploymentType;
            }

            // Write-once: assigning Undefined leaves the field open, but any other value locks it,
            // e.g. setting Hosted and then any other type keeps Hosted.
            set
            {
                if (_deploymentType != DeploymentType.Undefined)
                {
                    return;
                }

                _deploymentType = value;
            }
        }

        public static bool IsSingleTierDeployment
        {
            get
            {
                return CrossfireDeployment == DeploymentType.Hosted;
            }

            // Setting false does nothing, and setting true has no effect if another deployment
            // type was already set, because CrossfireDeployment ignores later writes.
            set
            {
                if (value)
                {
                    CrossfireDeployment = DeploymentType.Hosted;
                }
            }
        }

        public static bool IsCrossFireServer
        {
            get
            {
                // Computed at most once; a value given through the setter takes precedence and is
                // never recomputed.
                if (!_isCrossFireServer.HasValue)
                {
                    // GetEntryAssembly can return null; that case is treated as not the server.
                    Assembly assembly = Assembly.GetEntryAssembly();
                    if (assembly != null)
                    {
                        // Case-insensitive comparison of the entry assembly's simple name, so a
                        // differently cased executable name still matches.
                        _isCrossFireServer = string.Compare(assembly.GetName().Name, "LanneDex.CrossFire.Server", true, CultureInfo.InvariantCulture) == 0;
                    }
                    else
                    {
                        _isCrossFireServer = false;
                    }
                }

                return _isCrossFireServer.Value;
            }

            set
            {
                _isCrossFireServer = value;
            }
        }

        /// <summary>
        /// Gets a FQDN name for this machine. 
        /// </summary>
        /// <value>The FQDN name.</value>
        public static string FQDNName
        {
            get
            {
                // Once resolved the name is cached and returned at once, so the DNS lookups below
                // and the IPAddresses refresh happen only on the first read.
                if (!string.IsNullOrWhiteSpace(_fqdnName))
                {
                    return _fqdnName;
                }

                string domainName = IPGlobalProperties.GetIPGlobalProperties().DomainName;
                string hostName = Dns.GetHostName();

                // Example: host web01 and domain corp.local give WEB01.CORP.LOCAL; a host name
                // already containing corp.local is kept as is. An empty domain name is contained
                // in every string, so the bare host name is used.
                if (!hostName.Contains(domainName))
                {
                    _fqdnName = hostName + "." + domainName;
                }
                else
                {
                    _fqdnName = hostName;
                }

                _fqdnName = _fqdnName.ToUpperInvariant();

                IPHostEntry fqdnAddressEntry = null;
                try
                {
                    // Resolution may throw for an unregistered FQDN, so the plain host name is
                    // tried next; if both fail the address list is empty.
                    fqdnAddressEntry = Dns.GetHostEntry(_fqdnName);
                }
                catch
                {
                    try
                    {
                        fqdnAddressEntry = Dns.GetHostEntry(hostName);
                    }
                    catch
                    {
                        // ignored
                    }
                }

                IEnumerable<IPAddress> addressList = fqdnAddressEntry?.AddressList ?? Enumerable.Empty<IPAddress>();

                // Loopback addresses are added so IPAddresses also covers local connections; Union
                // already drops duplicates.
                if (!hostName.Equals("localhost", StringComparison.OrdinalIgnoreCase))
                {
                    try
                    {
                        IPHostEntry localhostEntry = Dns.GetHostEntry("localhost");
                        if (localhostEntry != null)
                        {
                            addressList = addressList.Union(localhostEntry.AddressList).Distinct();
                        }
                    }
                    catch
                    {
                        // ignored
                    }
                }

                // Ordering comes from the SortAddresses extension; the result becomes the public
                // IPAddresses array.
                IPAddresses = addressList.SortAddresses().ToArray();

                return _fqdnName;
            }
        }

        /// <summary>
        /// Gets the machine name.
        /// </summary>
        /// <value>The machine name.</value>
        public static string MachineName
        {
            get
            {
                // Cached after the first non-empty result. The server's session service type is
                // looked up by name; when it cannot be resolved the service path is skipped and
                // the fallback below applies.
                if (string.IsNullOrEmpty(_machineName))
                {
                    // Get the base address from the server.
                    Type sessionServiceType = TypeManager.Instance["LanneDex.CrossFire.Server.ClientInterfaceLayer.ClientSession"];
                    if (sessionServiceType != null)
                    {
                        try
                        {
                            // If this fails we don't want to throw an exception, the caller may just be some client, so we'll just try and catch any exception.
                            // Get a host instance for the service at its default address.
                            ServiceHost serviceHost = new ServiceHost(sessionServiceType);
                            IPAddress address = null;
                            if (serviceHost != null && serviceHost.BaseAddresses.Count > 0)
                            {
                                Uri serviceAddress = serviceHost.BaseAddresses[0];
                                // A configured host name or IP other than localhost becomes the
                                // machine name, uppercased; localhost is replaced by the DNS host
                                // name.
                                if (string.Compare(serviceAddress.Host, "localhost", true) != 0)
                                {
                                    IPAddress.TryParse(serviceAddress.Host, out address);
                                    _machineName = serviceAddress.Host.ToUpper(CultureInfo.InvariantCulture);
                                }
                                else
                                {
                                    _machineName = Dns.GetHostName().ToUpper(CultureInfo.InvariantCulture);
                                    // the hostname has to be this or less because the RPC used in the Virtual DTA
                                    // can only handle 15 chars
                                    if (_machineName.Length > 15)
                                    {
                                        // Only a machine with no domain name falls back to
                                        // Environment.MachineName, the NetBIOS name; a domain
                                        // member keeps the longer DNS host name.
                                        IPGlobalProperties iPGlobal = IPGlobalProperties.GetIPGlobalProperties();
                                        if (iPGlobal != null && string.IsNullOrEmpty(iPGlobal.DomainName))
                                        {
                                            _machineName = Environment.MachineName.ToUpper(CultureInfo.InvariantCulture);
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }

                    // Final fallback whenever the service path yielded nothing or threw.
                    if (string.IsNullOrEmpty(_machineName))
                    {
                        _machineName = Environment.MachineName.ToUpper(CultureInfo.InvariantCulture);
                    }
                }

                return _machineName;
            }
        }

        /// <summary>
        /// The current assembly version
        /// </summary>
        public static string ApplicationVersion
        {
            get
            {
                if (string.IsNullOrEmpty(_applicationVersion))
                {
                    // The declaring type is CoreEnvironment itself, so the version read is the
                    // file version of this core assembly, not of the entry executable.
                    Type currentAssemblyType = MethodInfo.GetCurrentMethod().DeclaringType;
                    if (currentAssemblyType != null)
                    {
                        // Cached only once non-empty; a null or empty Version makes the next read
                        // look it up again.
                        _applicationVersion =
                            currentAssemblyType.Assembly.GetCustomAttributes(true).OfType
                                <AssemblyFileVersionAttribute>().First()?.Version;
                    }
                }

                return _applicationVersion;
            }
        }

        /// <summary>
        /// Gets the directory the current executing assembly is located.
        /// </summary>
        /// <value>The directory the current executing assembly is located.</value>
        public static string CurrentExecutingDirectory
        {
            get
            {
                if (string.IsNullOrEmpty(_currentExecutingDirectory))
                {
                    // Uses the location of this core assembly, which need not be the entry
                    // executable's directory.
                    _currentExecutingDirectory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                }

                return _currentExecutingDirectory;
            }
        }

        /// <summary>
        /// Gets the directory that the CrossFire service and associated DLLs reside/execute from.
        /// </summary>
        public static string CrossFireServiceLocation
        {
            get
            {
                if (string.IsNullOrEmpty(_crossFireServiceLocation))
                {
                    try
                    {
                        // In the server process the answer is the executing directory, returned
                        // without being stored in _crossFireServiceLocation.
                        if (IsCrossFireServer)
                        {
                            return CurrentExecutingDirectory;
                        }

                        // Elsewhere the path comes from the ImagePath value of the Windows service
                        // named CrossFire, with surrounding quotes trimmed so
                        // Path.GetDirectoryName gets a plain path; e.g. a quoted path to
                        // CrossFire.exe under C:\Svc gives C:\Svc. Any registry or path error is
                        // swallowed and leaves the result empty, so a later read tries again.
                        RegistryKey root = Registry.LocalMachine;
                        string servicePath = string.Format(@"System\CurrentControlSet\Services\{0}", "CrossFire");
                        root = root.OpenSubKey(servicePath);
                        if (root != null)
                        {
                            string imagePath = ((string)root.GetValue("ImagePath")).Trim('\"');
                            if (imagePath != null)
                            {
                                _crossFireServiceLocation = Path.GetDirectoryName(imagePath);
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }
                }

                return _crossFireServiceLocation;
            }
        }

        /// <summary>
        /// Are we running in a Hybrid environment or not  ( default = false )
        /// </summary>
        public static bool IsHybrid { get; set; }

        /// <summary>
        /// Get app settings from
        /// 1) App config
        /// 2) Environment variables "RenvenorCrossFireApplicationSettings"
        /// 3) Service Registry key "RenvenorCrossFireApplicationSettings" - only if "ServiceRegistry.ProviderType" is found in 1) or 2)
        /// </summary>
        /// <param name="key">Key representing the setting</param>
        /// <returns>Returns setting for the given key if one is found otherwise null</returns>
        public static string GetApplicationSetting(string key)
        {
            if (_applicationSettings == null)
            {
                LoadApplicationSettings();
            }

            // Keys match case-sensitively, since the merged dictionaries use the default string
            // comparer; an absent key returns null rather than throwing.
            if (_applicationSettings.ContainsKey(key))
                return _applicationSettings[key];

            return null;
        }

        // ReSharper disable once UnusedMember.Global
        public static void RefreshApplicationSettings()
        {
        }

        private static bool _acceptExternalConnections = false;
        public static bool AcceptExternalConnections
        {
            get => _acceptExternalConnections;
            set
            {
                // Once true the value is fixed and later assignments are ignored, while false can
                // still be changed to true.
                if (_acceptExternalConnections)
                {
                    return;
                }
                _acceptExternalConnections = value;
            }
        }
        private static readonly object AppSettingsLock = new object();

        private static void LoadApplicationSettings()
        {
            // Callers check for null outside the lock; the second check inside stops two threads
            // from both loading.
            lock (AppSettingsLock)
            {
                if (_applicationSettings == null)
                {
                    // App.config always yields a dictionary, possibly empty, so
                    // _applicationSettings is non-null by the ContainsKey check below.
                    LoadApplicationSettingsFromAppConfig();

                    LoadApplicationSettingsFromEnvironmentVariables();

                    // The registry is read only when app.config or the environment variable
                    // supplies ServiceRegistry.ProviderType; its values then override both.
                    if (_applicationSettings.ContainsKey("ServiceRegistry.ProviderType"))
                    {
                        LoadApplicationSettingsFromServiceRegistry();
                    }
                }
            }
        }

        private static void LoadApplicationSettingsFromAppConfig()
        {
            Dictionary<string, string> applicationSettingsFromAppConfigDictionary = ConfigurationManager.AppSettings.Cast<string>().ToDictionary(appSetting => appSetting, appSetting => ConfigurationManager.AppSettings[appSetting]);
            // With _applicationSettings still null, MergeDictionaries simply returns this
            // dictionary.
            _applicationSettings = MergeDictionaries(_applicationSettings, applicationSettingsFromAppConfigDictionary);
        }

        private static void LoadApplicationSettingsFromEnvironmentVariables()
        {
            // check environment variables and load app settings from there as well
            string appSettingsFromEnvironment = Environment.GetEnvironmentVariable("RenvenorCrossFireApplicationSettings");
            if (appSettingsFromEnvironment != null)
            {
                // The variable holds a JSON object of string pairs, e.g. {"Key":"Value"}; its
                // entries override app.config entries with the same key, and malformed JSON throws
                // out of the first settings lookup.
                Dictionary<string, string> applicationSettingsFromEnvironmentDictionary = JsonConvert.DeserializeObject<Dictionary<string, string>>(appSettingsFromEnvironment);
                _applicationSettings = MergeDictionaries(_applicationSettings, applicationSettingsFromEnvironmentDictionary);
            }
        }

        private static void LoadApplicationSettingsFromServiceRegistry()
        {
            // Same JSON shape, read from ServiceRegistry under the same name; merged last, so it
            // wins on any clash.
            string appSettingsFromEnvironment = ServiceRegistry.Instance.GetValue("RenvenorCrossFireApplicationSettings");
            if (appSettingsFromEnvironment != null)
            {
                Dictionary<string, string> applicationSettingsFromEnvironmentDictionary = JsonConvert.DeserializeObject<Dictionary<string, string>>(appSettingsFromEnvironment);
                _applicationSettings = MergeDictionaries(_applicationSettings, applicationSettingsFromEnvironmentDictionary);
            }
        }

        /// <summary>
        /// Get connection string object from an environment variable
        /// </summary>
        /// <param name="key">Connection string key e.g. "PrimaryServerConnectionString"</param>
        /// <returns>ConnectionStringSettings object or null</returns>
        public static ConnectionStringSettings GetConnectionString(string key)
        {
            // Loading is deferred to the first lookup; names match case-sensitively and an unknown
            // name returns null.
            if (_connectionStrings == null)
            {
                LoadConnectionStrings();
            }

            if (_connectionStrings.ContainsKey(key))
                return _connectionStrings[key];

            return null;
        }

        private static readonly object ConnectionStringLock = new object();

        private static void LoadConnectionStrings()
        {
            lock (ConnectionStringLock)
            {
                if (_connectionStrings == null)
                {
                    LoadConnectionStringsFromAppConfig();

                    LoadConnectionStringsFromEnvironmentVariables();

                    // Application settings are loaded too, because their
                    // ServiceRegistry.ProviderType key decides whether the registry is read; this
                    // takes AppSettingsLock while ConnectionStringLock is held.
                    if (_applicationSettings == null)
                    {
                        LoadApplicationSettings();
                    }

                    if (_applicationSettings.ContainsKey("ServiceRegistry.ProviderType"))
                    {
                        LoadConnectionStringsFromServiceRegistry();
                    }
                }
            }
        }

        private static void LoadConnectionStringsFromAppConfig()
        {
            // Keyed by each entry's Name; entries inherited from machine-level configuration
            // appear here as well.
            Dictionary<string, ConnectionStringSettings> connectionStringSettingsFromAppConfigDictionary = ConfigurationManager.ConnectionStrings.Cast<ConnectionStringSettings>().ToDictionary(v => v.Name);
            _connectionStrings = MergeDictionaries(_connectionStrings, connectionStringSettingsFromAppConfigDictionary);
        }

        private static void LoadConnectionStringsFromEnvironmentVariables()
        {
            string connectionStringsFromEnvironment = Environment.GetEnvironmentVariable("RenvenorCrossFireConnectionStrings");
            if (connectionStringsFromEnvironment != null)
            {
                // Expects a JSON array of ConnectionStringSettings objects, e.g.
                // [{"Name":"Primary","ConnectionString":"..."}]; a Name repeated within the array
                // makes ToDictionary throw.
                Dictionary<string, ConnectionStringSettings> connectionStringSettingsFromEnvDictionary = JsonConvert.DeserializeObject<List<ConnectionStringSettings>>(connectionStringsFromEnvironment).ToDictionary(v => v.Name);
                _connectionStrings = MergeDictionaries(_connectionStrings, connectionStringSettingsFromEnvDictionary);
            }
        }

        private static void LoadConnectionStringsFromServiceRegistry()
        {
            string connectionStringsFromEnvironment = ServiceRegistry.Instance.GetValue("RenvenorCrossFireConnectionStrings");
            if (connectionStringsFromEnvironment != null)
            {
                // Same array format from ServiceRegistry, applied last so its entries replace
                // same-named ones from app.config or the environment.
                Dictionary<string, ConnectionStringSettings> connectionStringSettingsFromEnvDictionary = JsonConvert.DeserializeObject<List<ConnectionStringSettings>>(connectionStringsFromEnvironment).ToDictionary(v => v.Name);
                _connectionStrings = MergeDictionaries(_connectionStrings, connectionStringSettingsFromEnvDictionary);
            }
        }

        /// <summary>
        /// Returns one side unchanged when the other is null, otherwise a new dictionary. Example:
        /// original {A:1,B:2} and new {B:3,C:4} give {A:1,B:3,C:4} by default, since Last picks the
        /// newer value; with overRideExisting false, First keeps B:2.
        /// </summary>
        private static Dictionary<T, TK> MergeDictionaries<T, TK>(Dictionary<T, TK> originalSettings, Dictionary<T, TK> newSettings, bool overRideExisting = true)
        {
            if (originalSettings == null)
            {
                return newSettings;
            }

            if (newSettings == null)
            {
                return originalSettings;
            }

            return !overRideExisting
                ? originalSettings.Concat(newSettings).GroupBy(d => d.Key).ToDictionary(d => d.Key, d => d.First().Value)
                : originalSettings.Concat(newSettings).GroupBy(d => d.Key).ToDictionary(d => d.Key, d => d.Last().Value);
        }
    }
}
