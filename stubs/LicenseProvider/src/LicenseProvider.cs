// Stand-in for the application server's licence provider, ILicenseProvider (004 ILicenseProvider.cs), which the
// server behind this build implements and nothing here does. EnterpriseAuthorizationService.CurrentLicenseProvider
// (004) finds it as the one implementing type, through its static Instance; the client reaches it through
// ServiceRequest (031 ClientHelper, 051, 092 DataUtilities, 113 Personnel) and 100's ClientSession asks it whether
// a remote client is licensed. It is a licence server that holds no licence: every feature, client, device and
// system question is refused, metered values are 0, and no licence value is given out.
using System;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using TORLEVO.Enterprise.Common.Services;

namespace LanneDex.CrossFire.Server.LicenseProvider
{
    public sealed class LicenseProvider : ILicenseProvider
    {
        private static readonly LicenseProvider _instance = new LicenseProvider();

        private LicenseProvider()
        {
        }

        public static LicenseProvider Instance
        {
            get { return _instance; }
        }

        /// <summary>
        /// The provider is in force: its refusals apply.
        /// </summary>
        public bool Enabled
        {
            get { return true; }
        }

        public bool Initialized { get; private set; }

        public void Initialize()
        {
            Initialized = true;
        }

        public void Shutdown()
        {
            Initialized = false;
        }

        /// <summary>
        /// The machine that runs the licensing: this server.
        /// </summary>
        public string GetServerID()
        {
            return CoreEnvironment.MachineName;
        }

        #region No licence is held: every question is refused

        public bool IsFeatureLicensed(string featureName, string version)
        {
            return false;
        }

        public bool IsFeatureLicensed(ServerComponentDescription description)
        {
            return false;
        }

        public bool IsClientLicensed(ClientInfo clientInfo)
        {
            return false;
        }

        public bool IsSystemLicensed()
        {
            return false;
        }

        /// <summary>
        /// Every capability is metered at 0.
        /// </summary>
        public bool GetMeteredValue(string featureName, string version, out int MeteredValue)
        {
            MeteredValue = 0;
            return true;
        }

        public int GetMeteredValue(string featureName, string version)
        {
            return 0;
        }

        public int GetMeteredValue(Guid guid, string version)
        {
            return 0;
        }

        /// <summary>
        /// No licence counts are held, so none is available.
        /// </summary>
        public bool CheckLicenseCountsForTamper()
        {
            return false;
        }

        public bool GetUserInfo(string featureName, string version, out string UserInfo)
        {
            UserInfo = string.Empty;
            return false;
        }

        /// <summary>
        /// A feature that is not licensed has nothing to expire.
        /// </summary>
        public bool WillFeatureExpire(string featureName, string version)
        {
            return false;
        }

        public object GetLicenseValue(string function, object[] args)
        {
            throw new InvalidOperationException(string.Format("No licence is held: '{0}' has no licence value.", function));
        }

        public bool CanAddDevice(string featureName, string version, string type)
        {
            return false;
        }

        public bool CanAddClient(Guid guid, Version version)
        {
            return false;
        }

        /// <summary>
        /// No client is ever metered, so there is none to remove.
        /// </summary>
        public void RemoveClient(Guid guid)
        {
        }

        public void ResetClientCounts(Guid[] guids)
        {
        }

        #endregion
    }
}
