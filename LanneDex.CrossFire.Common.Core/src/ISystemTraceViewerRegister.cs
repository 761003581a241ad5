using System.Collections.Generic;
using System.Diagnostics;
using System.ServiceModel;

namespace LanneDex.CrossFire.Common.Core
{
	/// <summary>
	/// Service Model interface for registering CrossFire System trace viewer
	/// </summary>
	[ServiceContract(Namespace = "LanneDex.CrossFire.Common.Core", CallbackContract = typeof(ITraceViewer))]
	public interface ISystemTraceViewerRegister
	{
		/// <summary>
		/// Registers the TraceViewer with the Applications Server. If running is true,
		/// the TraceViewer will Diagnostics.Trace.Switches.
		/// </summary>
		[OperationContract(IsOneWay = true)]
		void TraceViewerRegister(bool running);

		/// <summary>
		/// Obtains a list of TraceViewerSwitches stored on the Trace. This list should
		/// be used to populate the drop down list for TraceViewerSwitch selection.
		/// </summary>
		[OperationContract(IsOneWay = false)]
		object[] GetTraceSwitchNameList();

		/// <summary>
		/// Obtains a list of TraceViewerSwitches with descriptions stored in the trace. 
		/// </summary>
		[OperationContract(IsOneWay = false)]
		Dictionary<string, string> GetTraceSwitchNameListWithDescription();

		/// <summary>
		/// Returns the TraceLevel of the provided TraceViewerSwitch.
		/// </summary>
		/// <param name="traceSwitchName"></param>
		[OperationContract(IsOneWay = false)]
		TraceLevel GetCurrentTraceLevel(string traceSwitchName);

		/// <summary>
		/// Sets the TraceViewerSwitch identified to the provided TraceLevel.
		/// </summary>
		/// <param name="traceSwitchName"></param>
		/// <param name="traceLevel"></param>
		[OperationContract(IsOneWay = true)]
		void UpdateTraceSwitchLevel(string traceSwitchName, TraceLevel traceLevel);
	}
}
