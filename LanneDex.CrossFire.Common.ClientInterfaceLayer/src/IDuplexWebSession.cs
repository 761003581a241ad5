using System.ServiceModel;
using System.ServiceModel.Channels;

namespace LanneDex.CrossFire.Common.ClientInterfaceLayer
{
    /// <summary>
    /// Every operation is one-way on a raw Message, so callers get no reply and the service must
    /// parse each body itself.
    /// </summary>
    [ServiceContract(Namespace = "LanneDex.CrossFire.Common.ClientInterfaceLayer", CallbackContract = typeof(IWebClientCallback))]
    public interface IDuplexWebSession
    {
        [OperationContract(IsOneWay = true)]
        void UnregisterTypeLevelNotification(Message message);


        [OperationContract(IsOneWay = true)]
        void RegisterTypeLevelNotification(Message message);

        [OperationContract(IsOneWay = true)]
        void RegisterSession(Message message);

        [OperationContract(IsOneWay = true)]
        void UnregisterSession(Message message);
    }
}
