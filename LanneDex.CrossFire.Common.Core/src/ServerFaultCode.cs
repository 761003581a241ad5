using LanneDex.CrossFire.Common.ClientInterfaceLayer;

namespace LanneDex.CrossFire.Common.Core
{
    /// <summary>
    /// The <see cref="CrossFireServiceFault.FaultCode"/> values that a client tells apart. A session's
    /// logon faults carry their <see cref="ClientSessionFaultCodes"/> value.
    /// </summary>
    public static class ServerFaultCode
    {
        public const int BadCredentials = (int)ClientSessionFaultCodes.BAD_CREDENTIALS;
        public const int CommunicationException = (int)ClientSessionFaultCodes.COMMUNICATION_ERROR_OCCURED;
        public const int UnauthorizedClient = 100;
        public const int ApplicationServerIPRestriction = 101;
    }
}
