using System.Collections.Generic;
using System.ServiceModel;
using System.Security.Cryptography;

using LanneDex.CrossFire.Common.Core;

namespace LanneDex.CrossFire.Common.ClientInterfaceLayer
{
    /// <summary>
    /// SessionMode.Required means the binding must support sessions. Otherwise the host fails to
    /// open.
    /// </summary>
    [ServiceContract(Namespace = "LanneDex.CrossFire.Common.ClientInterfaceLayer", CallbackContract = typeof(IClientCallback), SessionMode = SessionMode.Required)]
    [ServiceKnownType("GetKnownTypes", typeof(ServiceKnownTypesProvider))]
    public interface IClientSession
    {
        /// <summary>
        /// One-way, so registration errors never reach the caller.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void UnregisterTypeLevelNotification(string eventArgsType, string[] typesToRemove);

        [OperationContract(IsOneWay = true)]
        void RegisterTypeLevelNotification(string[] typesRequested, string eventArgsType, NotificationReturn notificationReturnOptions, List<string[]> filterNotificationBy, bool overwriteExistingRegistration);


        /// <summary>
        /// NetDataContractFormat carries CLR type names, so both ends need the same .NET types.
        /// </summary>
        [OperationContract()]
        [NetDataContractFormat]
        [FaultContract(typeof(CrossFireServiceFault))]
        ServerResult ServiceRequest(string serviceName, string request, object[] args);

        /// <summary>
        /// Uses the default serializer, unlike ServiceRequest, so it does not depend on shared CLR
        /// types.
        /// </summary>
        [OperationContract()]
        [FaultContract(typeof(CrossFireServiceFault))]
        ServerResult ServiceRequestInterop(string serviceName, string request, object[] args);

        [OperationContract()]
        [NetDataContractFormat()]
        [FaultContract(typeof(CrossFireServiceFault))]
        ServerResult Ping(ClientInfo clientInfo);

        [OperationContract()]
        List<ClientInfo> GetClientsInfo();

        [OperationContract()]
        IWorkstation GetWorkstation();

        [OperationContract()]
        [NetDataContractFormat()]
        [FaultContract(typeof(CrossFireServiceFault))]
        ServerResult NegotiateKeyExchange(RSAParameters clientParams);


        [OperationContract()]
        [FaultContract(typeof(CrossFireServiceFault))]
        ServerResult ServiceRequestBasic(byte[] requestData, bool isInterop);

        [OperationContract()]
        [FaultContract(typeof(CrossFireServiceFault))]
        ServerResult ValidateUser(byte[] encryptedUserName, byte[] encryptedPassword);

        /// <summary>
        /// Only the password is encrypted here; the username tag is sent as plain text.
        /// </summary>
        [OperationContract()]
        [FaultContract(typeof(CrossFireServiceFault))]
        ServerResult ValidateCustomUser(string usernameTag, byte[] encryptedPassword);



    }
}
