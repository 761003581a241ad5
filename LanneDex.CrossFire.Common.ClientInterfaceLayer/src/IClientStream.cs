using System.ServiceModel;
using System.IO;

using LanneDex.CrossFire.Common.Core;


namespace LanneDex.CrossFire.Common.ClientInterfaceLayer
{
	/// <summary>
	/// Sessions are not allowed, so each streamed call stands alone.
	/// </summary>
	[ServiceContract(Namespace = "LanneDex.CrossFire.Common.ClientInterfaceLayer", SessionMode = SessionMode.NotAllowed)]
	public interface IClientStream
	{
        [OperationContract()]
        [FaultContract(typeof(CrossFireServiceFault))]
        [NetDataContractFormat()]
        Stream ServiceRequestStream(StreamHolder streamHolder);

        /// <summary>
        /// A streamed body must be the only parameter, so extra data cannot be added here.
        /// </summary>
        [OperationContract()]
        [FaultContract(typeof(CrossFireServiceFault))]
        [NetDataContractFormat()]
        bool ServiceSendStream(Stream stream);
	}
}
