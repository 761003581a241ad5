using System.Collections.Generic;
using System.Diagnostics;
using System.ServiceModel;

namespace LanneDex.CrossFire.Common.Core
{
	/// <summary>
	/// Interface define System Trace
	/// </summary>
	[ServiceContract(Namespace = "LanneDex.CrossFire.Common.Core", CallbackContract = typeof(ITraceLevelUpdate))]
	public interface ISystemTrace
	{
		/// <summary>
		/// Notifies SystemTrace that the calling client is registering for event callbacks.
		/// </summary>
		[OperationContract(IsOneWay = true)]
		void RegisterTraceLevelUpdates();

		/// <summary>
		/// SystemTrace is provided a number of Tracing switches each with a unique identifier. The provided switch
		/// names will be returned if SystemTrace.GetTraceSwitchNameList is called.
		/// </summary>
		/// <param name="switchNamesAndDescriptions"></param>
		/// <param name="levels"></param>
		[OperationContract(IsOneWay = true)]
		void AddTraceSwitches(Dictionary<string, string> switchNamesAndDescriptions, TraceLevel[] levels);

		/// <summary>
		/// The providing component will provide a single message without a category.
		/// </summary>
		/// <param name="message"></param>
		[OperationContract(IsOneWay = true, Name = "SystemTraceLine")]
		void SystemTraceLine(string[] message);

		/// <summary>
		/// The providing component will provide a single message with a category.
		/// </summary>
		/// <param name="message"></param>
		/// <param name="category"></param>
		[OperationContract(IsOneWay = true, Name = "SystemTraceLineWithCategory")]
		void SystemTraceLine(string[] message, string category);

		/// <summary>
		/// Returns the default trace level for the server.
		/// </summary>
		[OperationContract(IsOneWay = false)]
		TraceLevel DefaultServerTraceLevel();

		/// <summary>
		/// Returns the current trace level.
		/// </summary>
		/// <param name="traceSwitchName"></param>
		[OperationContract(IsOneWay = false)]
		TraceLevel GetCurrentTraceLevel(string traceSwitchName);
	}
}
