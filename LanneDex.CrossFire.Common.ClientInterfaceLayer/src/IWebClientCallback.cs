using System;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace LanneDex.CrossFire.Common.ClientInterfaceLayer
{
    [ServiceContract]
    public interface IWebClientCallback
    {
        [OperationContract(IsOneWay = true, AsyncPattern = true)]
        IAsyncResult BeginAsynchronousServerNotification(Message message, AsyncCallback callback, object state);

        /// <summary>
        /// Carries no attribute. WCF pairs it with the Begin method by name, so both must be
        /// renamed together.
        /// </summary>
        void EndAsynchronousServerNotification(IAsyncResult result);

        [OperationContract(IsOneWay = true)]
        void AsynchronousServerNotification(Message message);

        [OperationContract(IsOneWay = true)]
        void Ping(Message message);
    }
}
