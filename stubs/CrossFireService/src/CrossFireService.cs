// Stand-in for the application server's ICrossFireService (092 CrossFireWebServiceInterfaces.cs), which the
// server behind this build implements and nothing here does: 106's ClientFormHelper.CheckClientServerVersions
// asks it for the server's version through ServiceRequest. Found by ServiceRequestUtil as the one type that
// implements the interface, through its static Instance.
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Server.ClientInterfaceLayer;

namespace LanneDex.CrossFire.Server.CrossFireService
{
    public sealed class CrossFireService : ICrossFireService
    {
        private static readonly CrossFireService _instance = new CrossFireService();

        private CrossFireService()
        {
        }

        public static CrossFireService Instance
        {
            get { return _instance; }
        }

        /// <summary>
        /// The file version of the server's assembly: the one that holds the session the clients connect to.
        /// </summary>
        public string Version()
        {
            return AssemblyFileVersionInfo.FileVersion(typeof(ClientSession));
        }
    }
}
