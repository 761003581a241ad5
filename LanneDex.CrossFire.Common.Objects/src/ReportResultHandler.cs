using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Core;
using System.IO;

namespace LanneDex.CrossFire.Common.Objects
{
  /// <summary>
	/// Used for instantiating ReportResult objects.
	/// All objects regarding report results should be instantiated
	/// through this class.
	/// </summary>
	public class ReportResultHandler
	{
		/// <summary>
		/// Chooses the storage for a report result: the directory named by the system variable when
		/// it is usable, otherwise the default ReportResultData location.
		/// </summary>
		public static RemoteFile GetTheRemoteFileObject(string reportResultFileName)
		{
			RemoteFile reportResult = new ReportResultDataBySystemVariable(reportResultFileName);
			string tmpPath = reportResult.GetSystemVariable() as string;

			// Fall back to the default storage when the system variable is empty,
			// or when this client can check the directory and it doesn't exist.
			if (null == tmpPath || tmpPath.Length == 0 ||
				ClientServerConnection.Instance.ClientInfo.ClientType == ClientType.Standard && !Directory.Exists(tmpPath))
			{
				// Only Standard clients check the directory, so other client types keep a
				// non-empty configured path even if it is not visible from here.
				reportResult = new ReportResultData(reportResultFileName);
			}

			return reportResult;
		}
	}
}
