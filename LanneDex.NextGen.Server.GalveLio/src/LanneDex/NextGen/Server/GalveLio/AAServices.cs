/*
 * Keeps one pair of management and access control clients per DSR GUID in a static dictionary
 * guarded by a single lock. The four-argument getters create or refresh the pair through
 * GetDsrService and return one of its clients. The GUID-only getters only read what an earlier
 * four-argument call cached. Endpoint URLs, encryption and timeout come from DriverSettings at the
 * moment a pair is built, so a settings change affects only pairs built afterwards.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using LanneDex.NextGen.Server.GalveLio.AccessControlService;
using LanneDex.NextGen.Server.GalveLio.ManagementService;

namespace LanneDex.NextGen.Server.GalveLio;

public static class AAServices
{
    /// <summary>
    /// Guards every read and write of DsrServices, including the recursive rebuild in
    /// GetDsrService. The recursion works because a C# lock can be re-entered by the thread that
    /// already holds it.
    /// </summary>
    private static readonly object Locker = new object();
    private static readonly Dictionary<Guid, DsrService> DsrServices = new Dictionary<Guid, DsrService>();

    /// <summary>
    /// Records the IP address and port a client pair was built for, so a later call with a
    /// different address can be detected and the pair rebuilt.
    /// </summary>
    private class DsrService
    {
        public string IPAddress { get; }
        public int PortNumber { get; }
        public AccessControlInterfaceClient AccessControl { get; set; }
        public ManagementInterfaceClient Management { get; set; }

        public DsrService(string ipAddress, int portNumber)
        {
            IPAddress = ipAddress;
            PortNumber = portNumber;
        }
    }

    /// <summary>
    /// Returns null when the GUID is empty or the name or IP address is null or empty. A cached
    /// entry is reused only while its IP and port match the arguments and neither client is faulted,
    /// and otherwise the clients are rebuilt.
    /// </summary>
    private static DsrService GetDsrService(Guid dsrGuid, string dsrName, string dsrIPAddress, int dsrPortNumber)
    {
        if ((dsrGuid == Guid.Empty) || string.IsNullOrEmpty(dsrIPAddress) || string.IsNullOrEmpty(dsrName))
        {
            return null;
        }

        lock (Locker)
        {
            DsrServices.TryGetValue(dsrGuid, out var dsrService);

            if (dsrService == null)
            {
                // With encryption on, the URL uses the DSR name as host over https; otherwise it
                // uses the IP address over http. Both forms continue with the port and the service
                // path, /dsr/Management here and /dsr/AccessControl below.
                var endpoint = DriverSettings.ClientEncryption ? $"https://{dsrName}:{dsrPortNumber}/dsr/Management" : $"http://{dsrIPAddress}:{dsrPortNumber}/dsr/Management";
                var managementClient = AAServiceFactory.CreateManagementClient(endpoint,
                    DriverSettings.ClientEncryption, DriverSettings.ClientTimeout);

                endpoint = DriverSettings.ClientEncryption ? $"https://{dsrName}:{dsrPortNumber}/dsr/AccessControl" : $"http://{dsrIPAddress}:{dsrPortNumber}/dsr/AccessControl";
                var accessControlClient = AAServiceFactory.CreateAccessControlClient(endpoint,
                    DriverSettings.ClientEncryption, DriverSettings.ClientTimeout);

                dsrService = new DsrService(dsrIPAddress, dsrPortNumber)
                {
                    Management = managementClient,
                    AccessControl = accessControlClient
                };

                // The new pair is stored under the GUID, so later calls with the same address and
                // healthy clients get these same instances back.
                DsrServices[dsrGuid] = dsrService;
            }
            else if (dsrService.IPAddress != dsrIPAddress || dsrService.PortNumber != dsrPortNumber
                     || dsrService.Management?.State == CommunicationState.Faulted
                     || dsrService.AccessControl?.State == CommunicationState.Faulted)
            {
                // The stale entry is removed first, so the recursive call below finds nothing and
                // builds a fresh pair. Faulted clients are aborted, because closing a faulted
                // channel throws; other clients are closed normally. Exceptions from either are
                // swallowed, so one client's failure stops neither the cleanup of the other nor
                // the rebuild.
                DsrServices.Remove(dsrGuid);
                try
                {
                    if (dsrService.Management?.State == CommunicationState.Faulted)
                        dsrService.Management.Abort();
                    else
                        dsrService.Management?.Close();
                }
                catch
                {
                    //ignore
                }
                try
                {
                    if (dsrService.AccessControl?.State == CommunicationState.Faulted)
                        dsrService.AccessControl.Abort();
                    else
                        dsrService.AccessControl?.Close();
                }
                catch
                {
                    //ignore
                }
                // Re-enters the lock on the same thread. With the entry gone, this call takes the
                // creation branch and returns the new pair.
                return GetDsrService(dsrGuid, dsrName, dsrIPAddress, dsrPortNumber);
            }

            return dsrService;
        }
    }

    /// <summary>
    /// Returns null when the arguments fail GetDsrService's checks; otherwise returns the cached or
    /// freshly built management client.
    /// </summary>
    public static ManagementInterfaceClient GetManagementClient(Guid dsrGuid, string dsrName, string dsrIPAddress, int dsrPortNumber)
    {
        var serivce = GetDsrService(dsrGuid, dsrName, dsrIPAddress, dsrPortNumber);
        return serivce?.Management;
    }

    /// <summary>
    /// Reads the cache only and never builds or refreshes a client. A faulted client is returned as
    /// it is, and a GUID with no cached entry gives null.
    /// </summary>
    public static ManagementInterfaceClient GetManagementClient(Guid dsrGuid)
    {
        lock (Locker)
        {
            DsrServices.TryGetValue(dsrGuid, out var dsrService);

            return dsrService?.Management;
        }
    }

    public static AccessControlInterfaceClient GetAccessControlClient(Guid dsrGuid, string dsrName, string dsrIPAddress, int dsrPortNumber)
    {
        var serivce = GetDsrService(dsrGuid, dsrName, dsrIPAddress, dsrPortNumber);
        return serivce?.AccessControl;
    }

    /// <summary>
    /// Performs the same cache-only lookup as the GUID-only management getter, returning the access
    /// control client instead.
    /// </summary>
    public static AccessControlInterfaceClient GetAccessControlClient(Guid dsrGuid)
    {
        lock (Locker)
        {
            DsrServices.TryGetValue(dsrGuid, out var dsrService);
            return dsrService?.AccessControl;
        }
    } 
}
