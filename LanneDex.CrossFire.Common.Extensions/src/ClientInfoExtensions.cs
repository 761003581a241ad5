/*
 * Tells whether a ClientInfo is remote by matching its ClientType against six remote WCF and SDK
 * client types.
 */
using LanneDex.CrossFire.Common.ClientInterfaceLayer;

namespace LanneDex.CrossFire.Common.Extensions
{
    public static class ClientInfoExtensions
    {
        public static bool IsRemoteClient(this ClientInfo clientInfo)
        {
            // Any other ClientType yields false, so a new remote type must be added here to count.
            return clientInfo.ClientType == ClientType.RemoteWCFClientUsingApiCore ||
                   clientInfo.ClientType == ClientType.RemoteWCFClientUsingApiDriver ||
                   clientInfo.ClientType == ClientType.RemoteWCFClientUsingController ||
                   clientInfo.ClientType == ClientType.RemoteSdkClient_Api ||
                   clientInfo.ClientType == ClientType.RemoteSdkClient_Controller ||
                   clientInfo.ClientType == ClientType.RemoteSdkClient_Driver;
        }
    }
}
