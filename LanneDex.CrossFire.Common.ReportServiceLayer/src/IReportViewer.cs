using System.IO;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.CrossFire.Common.ReportServiceLayer
{
	/// <summary>
	/// Interface providing support for viewing different representations of the report result.
	/// </summary>
	public interface IReportViewer
	{
		IReportDocument ViewedDocument { get; set; }
		void ViewResult(IReportGenerator report);
		/// <summary>
		/// Shows a result that was saved as a stream, such as one from IReportServiceEngine.
		/// </summary>
		void ViewResult(Stream remoteStream);
		void ClearViewer();
	}
}
