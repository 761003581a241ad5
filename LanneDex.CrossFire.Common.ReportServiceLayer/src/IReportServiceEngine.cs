/*
 * Runs a report from a descriptor under a given culture and returns a string token, which is later
 * used to fetch the result stream or delete it.
 */
using System;
using System.IO;
using System.Globalization;

namespace LanneDex.CrossFire.Common.ReportServiceLayer
{
    [CLSCompliant(false)]
	public interface IReportServiceEngine
	{
		string InstanceName { get; }
 
		#region Report processing
		string RunReport ( IReportDescriptor reportDescriptor, CultureInfo culture, bool waitCompletion); 
		#endregion

		#region Report Result
		Stream GetReportResultData(string resultToken);
		bool DeleteReportResultData(string resultToken);

		#endregion
	}
}
