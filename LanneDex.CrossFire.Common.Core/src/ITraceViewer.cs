using System.ServiceModel;

namespace LanneDex.CrossFire.Common.Core
{
	/// <summary>
	/// Defines service contract for writing to viewer.
	/// </summary>
	[ServiceContract(Namespace = "LanneDex.CrossFire.Common.Core")]
	public interface ITraceViewer
	{
		/// <summary>
		/// Writes the provided message to the TraceViewer.
		/// </summary>
		/// <param name="message"></param>
		[OperationContract(IsOneWay = true)]
		void WriteToViewer(string[] message);
	}
}
