using System;
using System.Collections;
using System.ServiceModel;

using LanneDex.CrossFire.Common.Core;


namespace LanneDex.CrossFire.Common.ClientInterfaceLayer
{
    /// <summary>
    /// Callback contract for IClientSession. Only members marked OperationContract travel over the
    /// wire; the rest are local to the client.
    /// </summary>
    [ServiceContract()]
    public interface IClientCallback
    {
        /// <summary>
        /// Not part of the service contract. The server signals shutdown through
        /// ServerShutdownNotification instead.
        /// </summary>
        event EventHandler ServerShutdown;

        /// <summary>
        /// This overload has no OperationContract. Marking it would give two operations with the
        /// same name, which WCF rejects unless Name is set.
        /// </summary>
        [NetDataContractFormat()]
        CrossFireServiceFault SynchronousServerNotification(NotificationPackage notificationPackage);

        [NetDataContractFormat()]
        void AsynchronousServerNotification(NotificationPackage notificationPackage);

        [OperationContract()]
        [NetDataContractFormat()]
        [FaultContract(typeof(CrossFireServiceFault))]
        ServerResult ServiceRequest(string serviceName, string request, object[] args);

        /// <summary>
        /// One-way, so the server neither waits for the client nor sees its exceptions.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void ServerShutdownNotification(Uri remoteUriShuttingDown);

        [OperationContract(IsOneWay = false)]
        CrossFireServiceFault SynchronousServerNotification(byte[] notificationPackageArray, string uri);

        /// <summary>
        /// Despite the name, this is request-reply, so the server waits until the client returns.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        void AsynchronousServerNotification(byte[] notificationPackageArray, string uri);

        [OperationContract(IsOneWay = false)]
        void AsynchronousBulkServerNotification(byte[][] notificationPackageArray, BitArray serializerInfo, string uri);

        [OperationContract(IsOneWay = false)]
        bool Ping();

		[OperationContract (IsOneWay = false)]
		void OptimizedAsynchronousServerNotification (byte[] notificationPackageArray, string uri);

		[OperationContract (IsOneWay = false)]
		CrossFireServiceFault OptimizedSynchronousServerNotification (byte[] notificationPackageArray, string uri);

    }
}
