using System.Net.Sockets;
using System.ServiceModel;

namespace LanneDex.CrossFire.Common.Core
{
	/// <summary>
	/// Interface for ServerComponentList
	/// </summary>
	[ServiceContract(Namespace = "LanneDex.CrossFire.Common.Core", CallbackContract = typeof(IServerComponentStatusNotification))]
	public interface IRemoteServerComponentList
	{
		/// <summary>
		/// Event for ControlServerComponent requests being made through this interface.
		/// </summary>
		event ControlServerComponentDelegate ControlServerComponentEvent;

		/// <summary>
		/// Takes array with filter strings ands returns corresponding ServerComponentDescriptions
		/// </summary>
		/// <param name="categoryFilter">Gets descriptions from the categories defined in filter, defines all if null</param>
		/// <returns>An array of ServerComponentDescriptions defined by the filter</returns>
		[OperationContract(IsOneWay = false)]
		ServerComponentDescription[] ServerComponentDescriptions(string categoryFilter);

		/// <summary>
		/// Returns the categories of the server components
		/// </summary>
		[OperationContract(IsOneWay = false)]
		string[] ServerComponentCategories();

		/// <summary>
		/// Controls component defined by given description
		/// </summary>
		/// <param name="serverComponent">Server component</param>
		/// <param name="command">Command</param>
		[OperationContract(IsOneWay = true)]
		void ControlServerComponent(ServerComponentDescription serverComponent, ControlCommand command);

		/// <summary>
		/// Called to register component status events
		/// </summary>
		[OperationContract(IsOneWay = true)]
		void RegisterStatusEvents();

		/// <summary>
		/// Called to Un-Register all component status events
		/// </summary>
		[OperationContract(IsOneWay = true)]
		void UnSubscribeStatusEvents();
	}
}
