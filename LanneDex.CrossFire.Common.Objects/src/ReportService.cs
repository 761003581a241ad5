/*
 * Client-side wrappers that forward report operations to the server's IReportService over the
 * shared client-server connection. Each operation is named by string, and its arguments are passed
 * as an object array.
 */
using System;
using System.ServiceModel;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Extensions;

namespace LanneDex.CrossFire.Common.Objects
{
  public static class ReportService
  {
    public static bool Ping()
    {
      ServerResult result = ClientServerConnection.Instance.ServiceRequest(typeof(IReportService).FullName, "Ping", null);
      // Ping counts as successful only when a result comes back with neither a fault nor an
      // exception set.
      return (result != null) && (result.Fault == null) && (result.Exception == null);
    }

    public static ObjectKey RunReport(IReportResult reportResult)
		{
			ServerResult result = ClientServerConnection.Instance.ServiceRequest(typeof(IReportService).FullName, "RunReport", new object[] { reportResult });

			// A null result gives null. A result that carries a fault is not checked, and its
			// OperationResult is still cast, which gives null when that value is not an ObjectKey.
			if (result != null)
				return result.OperationResult as ObjectKey;

			return null;
		}

		public static void ExportReport(IReportResult reportResult, string fileName, string exportSettings)
		{
			ServerResult result = ClientServerConnection.Instance.ServiceRequest(typeof(IReportService).FullName, "ExportReport", new object[] { reportResult, fileName, exportSettings });

			// A null result is ignored silently. A carried exception is rethrown as it is and
			// takes precedence over a fault, which is wrapped in a CrossFireException.
			if (result != null)
			{
				if (result.Exception != null)
					throw result.Exception;
				else if (result.Fault != null)
					throw new CrossFireException(result.Fault);
			}
		}

    public static void CancelReport(ObjectKey reportResultKey)
    {
      ServerResult result = ClientServerConnection.Instance.ServiceRequest(typeof(IReportService).FullName, "CancelReport", new object[] { reportResultKey });
    }
  }
}
