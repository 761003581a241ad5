// Stand-in for the application server's licence authority, IConsentAuthority (092 CrossFireWebServiceInterfaces.cs),
// which the server behind this build implements and nothing here does. The client asks it through ServiceRequest
// (070 ClientComponentsManager, 072 PaneContainer/HardwareTreeView/QuerySearch, 066, 075, 108 LicenseCheck, ...).
// It is a licence server that holds no licence: every licence question is refused (nothing licensed, a tally of 0,
// no options, no automated import, increments refused, no licence item). The operator questions that share the
// contract (CanDo, CanDoType, GetOperator, IsSystemOperator) are no licensing: they are answered by the program's
// own authorization provider, EnterpriseAuthorizationService.CurrentProvider (004). Found by ServiceRequestUtil as
// the one type that implements the interface, through its static Instance.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Shared;
using TORLEVO.Enterprise.Common.Services;

namespace LanneDex.CrossFire.Server.ConsentAuthority
{
    public sealed class ConsentAuthority : IConsentAuthority
    {
        private static readonly ConsentAuthority _instance = new ConsentAuthority();

        private ConsentAuthority()
        {
        }

        public static ConsentAuthority Instance
        {
            get { return _instance; }
        }

        #region Operator permissions

        public bool CanDo(string windowsPrincipal, string verb, object permissionCheckItem)
        {
            ICoreObject instance = permissionCheckItem as ICoreObject;
            return instance != null && EnterpriseAuthorizationService.CurrentProvider.HasVerbForInstance(windowsPrincipal, verb, instance);
        }

        public bool CanDoType(string windowsPrincipal, string verb, Type objectType, int partitionID)
        {
            return objectType != null && EnterpriseAuthorizationService.CurrentProvider.HasVerbForType(windowsPrincipal, verb, objectType.FullName, partitionID);
        }

        public object GetOperator(string currentPrincipal)
        {
            return EnterpriseAuthorizationService.CurrentProvider.RetrieveOperator(currentPrincipal);
        }

        public object GetOperator(int objectID)
        {
            return EnterpriseAuthorizationService.CurrentProvider.RetrieveOperator(objectID);
        }

        public bool IsSystemOperator(string windowsPrincipal)
        {
            return EnterpriseAuthorizationService.CurrentProvider.OperatorCanBeSystem(windowsPrincipal);
        }

        public bool IsRunningHybrid()
        {
            return EnterpriseAuthorizationService.CurrentProvider is HybridAuthorizationProvider;
        }

        /// <summary>
        /// The object types that the client's components edit become the authorization provider's object types
        /// (those that roles grant verbs on).
        /// </summary>
        public void UpdateComponents(string[] onames, string[] cnames)
        {
            ICoreAuthorizationProvider provider = EnterpriseAuthorizationService.CurrentProvider as ICoreAuthorizationProvider;
            if (provider != null)
            {
                provider.UpdateObjectTypes(onames);
            }
        }

        /// <summary>
        /// The IPv4 address of this server, or an empty string.
        /// </summary>
        public string GetServerIPAddress()
        {
            IPAddress address = ApplicationServerClient.FindIPAddressEntriesForHost(Dns.GetHostName())
                .FirstOrDefault(ip => ip.AddressFamily == AddressFamily.InterNetwork);
            return address == null ? string.Empty : address.ToString();
        }

        #endregion

        #region Licensing: no licence is held, every question is refused

        public bool IsOptionLicensed(Guid guid)
        {
            return false;
        }

        public bool IsOptionLicensed(ServerComponentDescription desc)
        {
            return false;
        }

        public bool IsOptionLicensed(Type type)
        {
            return false;
        }

        public bool IsTypeLicensed(Type t)
        {
            return false;
        }

        public bool IsTypeLicensed(string typeName)
        {
            return false;
        }

        public bool CanDoAutomatedImport()
        {
            return false;
        }

        public int LicensedOptionTally(int loc)
        {
            return 0;
        }

        public IList<object> LicenseOptions()
        {
            return new List<object>();
        }

        /// <summary>
        /// No licence holds any item: the request fails, as the callers expect of an item that cannot be had.
        /// </summary>
        public object GetLicenseItem(string name)
        {
            throw new InvalidOperationException(string.Format("No licence is held: the licence item '{0}' is not licensed.", name));
        }

        public bool IncrementLicenseItem(string name)
        {
            return false;
        }

        public bool IncrementLicenseItem(string name, bool incVal, int capacity)
        {
            return false;
        }

        public bool DecrementLicenseItem(string name)
        {
            return false;
        }

        public bool DecrementLicenseItem(string name, int capacity)
        {
            return false;
        }

        /// <summary>
        /// No licence counts are held, so none is available.
        /// </summary>
        public bool CheckLicenseCountsForTamper()
        {
            return false;
        }

        public bool LicenseFileUpdate()
        {
            return false;
        }

        #endregion
    }
}
