using System;
using System.Globalization;
using CalraNia.Sdk.ControlsLib.Common;

namespace CalraNia.Sdk.ControlsLib.UserControls
{
	/// <summary>
	/// Synchronized streaming of the renderer's panes (the IStreaming face), as the playback toolbar drives
	/// it: start from a time, stop, speed actions, frame steps and the streaming status.
	/// </summary>
	public partial class MediaRendererV2
	{
		/// <summary>
		/// Starts synchronized streaming from the given time (the clock of GetStreamingStatus's first time).
		/// </summary>
		public MediaResultCode StreamingStartFrom(DateTime startTime)
		{
			return ShutdownGuardResult(() =>
			{
				if (!IsValidControl()) return MediaResultCode.SetupError;
				if (startTime == DateTime.MinValue || startTime == DateTime.MaxValue) return MediaResultCode.InvalidParameter;
				MediaResultCode result = MediaResultCode.GeneralError;
				try
				{
					// the media kit's yyyyMMddHHmmss + milliseconds form, as FormatMediaKitDateTime reads it
					string mediaFormatDateTime = startTime.ToString("yyyyMMddHHmmssfff", CultureInfo.InvariantCulture);
					result = GetMediaResultCode(_videoControlInstance.StreamingStartFrom(mediaFormatDateTime));
				}
				catch (Exception e)
				{
					ADSDKControlsLibTrace.WriteException(e);
					result = ADSDKControlsLibTrace.GetExceptionResultCode(e);
				}
				return result;
			});
		}

		/// <summary>
		/// Stops synchronized streaming.
		/// </summary>
		public MediaResultCode StreamingStop()
		{
			return ShutdownGuardResult(() =>
			{
				if (!IsValidControl()) return MediaResultCode.SetupError;
				MediaResultCode result = MediaResultCode.GeneralError;
				try
				{
					result = GetMediaResultCode(_videoControlInstance.StreamingStop());
				}
				catch (Exception e)
				{
					ADSDKControlsLibTrace.WriteException(e);
					result = ADSDKControlsLibTrace.GetExceptionResultCode(e);
				}
				return result;
			});
		}

		/// <summary>
		/// Runs a streaming action (play, pause, a forward or reverse speed).
		/// </summary>
		public MediaResultCode StreamingExecute(Common.StreamingAction action)
		{
			return ShutdownGuardResult(() =>
			{
				if (!IsValidControl()) return MediaResultCode.SetupError;
				MediaResultCode result = MediaResultCode.GeneralError;
				try
				{
					result = GetMediaResultCode(_videoControlInstance.StreamingExecute((StreamingAction)action));
				}
				catch (Exception e)
				{
					ADSDKControlsLibTrace.WriteException(e);
					result = ADSDKControlsLibTrace.GetExceptionResultCode(e);
				}
				return result;
			});
		}

		/// <summary>
		/// Steps the paused stream by the given number of frames, back when negative.
		/// </summary>
		public MediaResultCode StreamingFrameStep(int steps)
		{
			return ShutdownGuardResult(() =>
			{
				if (!IsValidControl()) return MediaResultCode.SetupError;
				MediaResultCode result = MediaResultCode.GeneralError;
				try
				{
					result = GetMediaResultCode(_videoControlInstance.StreamingFrameStep(steps));
				}
				catch (Exception e)
				{
					ADSDKControlsLibTrace.WriteException(e);
					result = ADSDKControlsLibTrace.GetExceptionResultCode(e);
				}
				return result;
			});
		}

		/// <summary>
		/// Gets the streaming speed, the UTC and local times of the stream and whether it is paused.
		/// The times stay DateTime.MinValue unless the result is Success.
		/// </summary>
		public MediaResultCode GetStreamingStatus(out int speed, out DateTime dateTimeUTC, out DateTime dateTimeLocal, out bool isPaused)
		{
			speed = int.MinValue;
			dateTimeUTC = DateTime.MinValue;
			dateTimeLocal = DateTime.MinValue;
			isPaused = false;

			if (!CanForestallShutdown()) return MediaResultCode.SetupError;
			try
			{
				if (!IsValidControl()) return MediaResultCode.SetupError;
				MediaResultCode result = MediaResultCode.GeneralError;
				try
				{
					string timeStringUTC = string.Empty;
					string timeStringLocal = string.Empty;
					result = GetMediaResultCode(_videoControlInstance.GetStreamingStatus(out speed, out timeStringUTC, out timeStringLocal, out isPaused));
					if (result == MediaResultCode.Success)
					{
						if (!string.IsNullOrEmpty(timeStringUTC)) dateTimeUTC = FormatMediaKitDateTime(timeStringUTC);
						if (!string.IsNullOrEmpty(timeStringLocal)) dateTimeLocal = FormatMediaKitDateTime(timeStringLocal);
					}
				}
				catch (Exception e)
				{
					ADSDKControlsLibTrace.WriteException(e);
					result = ADSDKControlsLibTrace.GetExceptionResultCode(e);
				}
				return result;
			}
			finally
			{
				PermitShutdown();
			}
		}

		/// <summary>
		/// Gets the time zone of the streaming master pane; empty unless the result is Success.
		/// </summary>
		public MediaResultCode GetMasterPaneTimezone(out string timeZone)
		{
			timeZone = string.Empty;

			if (!CanForestallShutdown()) return MediaResultCode.SetupError;
			try
			{
				if (!IsValidControl()) return MediaResultCode.SetupError;
				MediaResultCode result = MediaResultCode.GeneralError;
				try
				{
					Array paneList;
					int masterPane;
					bool isStreaming;
					string zone;
					result = GetMediaResultCode(_videoControlInstance.GetStreamingPaneDetails(out paneList, out masterPane, out isStreaming, out zone));
					if (result == MediaResultCode.Success && zone != null) timeZone = zone;
				}
				catch (Exception e)
				{
					ADSDKControlsLibTrace.WriteException(e);
					result = ADSDKControlsLibTrace.GetExceptionResultCode(e);
				}
				return result;
			}
			finally
			{
				PermitShutdown();
			}
		}

		/// <summary>
		/// Takes every pane out of synchronized streaming.
		/// </summary>
		public MediaResultCode StreamingRemoveAllPanes()
		{
			return ShutdownGuardResult(() =>
			{
				if (!IsValidControl()) return MediaResultCode.SetupError;
				MediaResultCode result = MediaResultCode.GeneralError;
				try
				{
					result = GetMediaResultCode(_videoControlInstance.StreamingRemoveAllPanes());
				}
				catch (Exception e)
				{
					ADSDKControlsLibTrace.WriteException(e);
					result = ADSDKControlsLibTrace.GetExceptionResultCode(e);
				}
				return result;
			});
		}
	}
}
