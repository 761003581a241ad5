using System.ServiceModel;

namespace LanneDex.CrossFire.Common.Core
{
	/// <summary>
	/// Interface that the calling client needs to implement for the ServerComponentList to be able to notify it
	/// </summary>
	public interface IServerComponentStatusNotification
	{
		/// <summary>
		/// Called when the ServerComponentList Starts or Stops a server component 
		/// </summary>
		/// <param name="serverComponent">ServerComponent that has changed status</param>
		/// <param name="status">Status of true indicates started and false indicates stopped</param>
		[OperationContract(IsOneWay = true)]
		void ServerComponentStatusCallback(ServerComponentDescription serverComponent, bool status);
	}
}
