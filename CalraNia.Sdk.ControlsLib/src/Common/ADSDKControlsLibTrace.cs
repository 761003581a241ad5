using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Threading.Tasks;

namespace CalraNia.Sdk.ControlsLib.Common
{
	/// <summary>
	/// The renderer's trace: writes the exceptions it catches and turns them into the result codes
	/// its calls return.
	/// </summary>
	public static class ADSDKControlsLibTrace
	{
		public static void WriteException(Exception e)
		{
			Trace.WriteLine(e.ToString(), "CalraNia.Sdk.ControlsLib");
		}

		public static MediaResultCode GetExceptionResultCode(Exception e)
		{
			if (e is ArgumentNullException) return MediaResultCode.NonNullArgumentValueNotProvided;
			if (e is ArgumentException) return MediaResultCode.InvalidParameter;
			if (e is InvalidOperationException || e is ObjectDisposedException) return MediaResultCode.InvalidState;
			if (e is LicenseException) return MediaResultCode.ControlNotLicensed;
			if (e is COMException || e is InvalidComObjectException) return MediaResultCode.ControlException;
			return MediaResultCode.GeneralError;
		}

		/// <summary>
		/// Continuation of the renderer's background tasks: writes the exception a task ended with,
		/// so that none goes unobserved.
		/// </summary>
		public static void TaskComplete(Task task)
		{
			if (task.IsFaulted && task.Exception != null)
			{
				foreach (Exception e in task.Exception.Flatten().InnerExceptions)
				{
					WriteException(e);
				}
			}
		}
	}
}
