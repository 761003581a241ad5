/*
 * Exposes playback, clip extraction and stream or clip open and close operations on the renderer
 * by forwarding each call to _videoControlInstance and turning its ResultCode into a
 * MediaResultCode. Most methods share one shape: run inside ShutdownGuardResult, return SetupError
 * when IsValidControl fails, call the instance, map the result with GetMediaResultCode, and on an
 * exception log it and map it with ADSDKControlsLibTrace.GetExceptionResultCode. GetPlaybackStatus
 * and GetPaneSyncOffset have out parameters, so they pair CanForestallShutdown with PermitShutdown
 * themselves instead of using the delegate. FastForward and Reverse return a Tuple, which carries
 * the action the instance reports out of the delegate.
 */
using CalraNia.Sdk.ControlsLib.Common;
using CalraNia.Sdk.ControlsLib.Interface;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace CalraNia.Sdk.ControlsLib.UserControls
{
	public partial class MediaRendererV2 : UserControl, IMediaManager4, IPtz4, Interface.IStreaming, IInvestigator, IVideoSuspension, IBandwidthLimiter, IStillImageCapture, Interface.IPlayback2, Interface.IExternalInteraction, Interface.IOverlay2, IWarp, Interface.IStreamingPlayback, IOverlaySurface, IDisposable
	{
		#region V10 Changes

		/// <summary>
		/// Forwards fileStreamId, clipLocation and destinationLocation unchanged. The paths are not
		/// checked here, so any handling of empty or missing locations happens in
		/// _videoControlInstance.
		/// </summary>
		public MediaResultCode ExtractMediaFileItem(int fileStreamId, string clipLocation, string destinationLocation)
		{
			// The work runs as a delegate, so whatever ShutdownGuardResult returns for this call
			// is what the caller gets.
			return ShutdownGuardResult(() =>
			{
				// The validity check comes before any use of _videoControlInstance, so a control
				// that fails it reports SetupError without calling the instance.
				if (!IsValidControl()) return MediaResultCode.SetupError;
				MediaResultCode result = MediaResultCode.GeneralError;

				try
				{
					// The instance reports its own ResultCode type, and GetMediaResultCode
					// translates it so callers only ever see MediaResultCode values.
					ResultCode opResult = _videoControlInstance.ExtractMediaFileItem(fileStreamId, clipLocation, destinationLocation);
					result = GetMediaResultCode(opResult);
				}
				catch (Exception e)
				{
					// A thrown exception is logged and then converted to a result code, so a
					// failure inside the instance call reaches the caller as a code rather than an
					// exception.
					ADSDKControlsLibTrace.WriteException(e);
					result = ADSDKControlsLibTrace.GetExceptionResultCode(e);
				}

				return result;
			});

		}

		/// <summary>
		/// Forwards pane, stream type and playlist unchanged, with the same guard, validity check
		/// and error mapping as ExtractMediaFileItem.
		/// </summary>
		public MediaResultCode MediaPlaylistPlayback(int pane, StreamType type, PlaybackPlaylist playlist)
		{
			return ShutdownGuardResult(() =>
			{
				if (!IsValidControl()) return MediaResultCode.SetupError;
				MediaResultCode result = MediaResultCode.GeneralError;

				try
				{
					ResultCode opResult = _videoControlInstance.MediaPlaylistPlayback(pane, type, playlist);
					result = GetMediaResultCode(opResult);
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
		/// Stops playback through the instance, using the shared shape of guard, validity check,
		/// result mapping and exception mapping.
		/// </summary>
		public MediaResultCode PlaybackStop()
		{
			return ShutdownGuardResult(() =>
			{
				if (!IsValidControl()) return MediaResultCode.SetupError;
				MediaResultCode result = MediaResultCode.GeneralError;

				try
				{
					ResultCode opResult = _videoControlInstance.PlaybackStop();
					result = GetMediaResultCode(opResult);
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
		/// The explicit cast converts the caller's Common.StreamingAction to the StreamingAction
		/// type that the instance method takes.
		/// </summary>
		public MediaResultCode PlaybackExecute(Common.StreamingAction action)
		{
			return ShutdownGuardResult(() =>
			{
				if (!IsValidControl()) return MediaResultCode.SetupError;
				MediaResultCode mResult = MediaResultCode.GeneralError;

				try
				{
					ResultCode result = _videoControlInstance.PlaybackExecute((StreamingAction)action);
					mResult = GetMediaResultCode(result);
				}
				catch (Exception e)
				{
					ADSDKControlsLibTrace.WriteException(e);
					mResult = ADSDKControlsLibTrace.GetExceptionResultCode(e);
				}

				return mResult;
			});

		}

		/// <summary>
		/// The speed value is passed through unchanged. Any range check on it belongs to the
		/// instance.
		/// </summary>
		public MediaResultCode PlaybackFrameStep(int speed)
		{
			return ShutdownGuardResult(() =>
			{
				if (!IsValidControl()) return MediaResultCode.SetupError;
				MediaResultCode mResult = MediaResultCode.GeneralError;

				try
				{
					ResultCode result = _videoControlInstance.PlaybackFrameStep(speed);
					mResult = GetMediaResultCode(result);
				}
				catch (Exception e)
				{
					ADSDKControlsLibTrace.WriteException(e);
					mResult = ADSDKControlsLibTrace.GetExceptionResultCode(e);
				}

				return mResult;
			});

		}

		/// <summary>
		/// Unlike its neighbours, this delegate calls the instance without first calling
		/// IsValidControl.
		/// </summary>
		public MediaResultCode PlaybackStartFrom(DateTime startTime)
		{
			return ShutdownGuardResult(() =>
			{
				MediaResultCode mResult = MediaResultCode.GeneralError;

				try
				{
					// ToLocalTime converts a Utc or Unspecified value to local time and leaves a
					// Local value as is. For example, 12:00 Utc in a zone at UTC+2 reaches the
					// instance as 14:00.
					ResultCode result = _videoControlInstance.PlaybackStartFrom(startTime.ToLocalTime());
					mResult = GetMediaResultCode(result);
				}
				catch (Exception e)
				{
					ADSDKControlsLibTrace.WriteException(e);
					mResult = ADSDKControlsLibTrace.GetExceptionResultCode(e);
				}

				return mResult;
			});

		}

		/// <summary>
		/// offsetSeconds goes to the instance unchanged. Negative or out-of-range values are left
		/// to the instance to reject.
		/// </summary>
		public MediaResultCode PlaybackStartFromOffset(int offsetSeconds)
		{
			return ShutdownGuardResult(() =>
			{
				if (!IsValidControl()) return MediaResultCode.SetupError;
				MediaResultCode mResult = MediaResultCode.GeneralError;

				try
				{
					ResultCode result = _videoControlInstance.PlaybackStartFromOffset(offsetSeconds);
					mResult = GetMediaResultCode(result);
				}
				catch (Exception e)
				{
					ADSDKControlsLibTrace.WriteException(e);
					mResult = ADSDKControlsLibTrace.GetExceptionResultCode(e);
				}

				return mResult;
			});

		}

		/// <summary>
		/// Seeks by a whole-second offset using the same shape as PlaybackStartFromOffset. Only the
		/// instance method differs.
		/// </summary>
		public MediaResultCode PlaybackSeekToOffset(int offsetSeconds)
		{
			return ShutdownGuardResult(() =>
			{
				if (!IsValidControl()) return MediaResultCode.SetupError;
				MediaResultCode mResult = MediaResultCode.GeneralError;

				try
				{
					ResultCode result = _videoControlInstance.PlaybackSeekToOffset(offsetSeconds);
					mResult = GetMediaResultCode(result);
				}
				catch (Exception e)
				{
					ADSDKControlsLibTrace.WriteException(e);
					mResult = ADSDKControlsLibTrace.GetExceptionResultCode(e);
				}

				return mResult;
			});

		}

		/// <summary>
		/// The public name PlaybackSeekEnd maps to the instance method PlaybackSeekToEnd.
		/// </summary>
		public MediaResultCode PlaybackSeekEnd()
		{
			return ShutdownGuardResult(() =>
			{
				if (!IsValidControl()) return MediaResultCode.SetupError;
				MediaResultCode mResult = MediaResultCode.GeneralError;

				try
				{
					ResultCode result = _videoControlInstance.PlaybackSeekToEnd();
					mResult = GetMediaResultCode(result);
				}
				catch (Exception e)
				{
					ADSDKControlsLibTrace.WriteException(e);
					mResult = ADSDKControlsLibTrace.GetExceptionResultCode(e);
				}

				return mResult;
			});

		}

		/// <summary>
		/// Every out parameter gets a sentinel first: int.MinValue for the numbers,
		/// DateTime.MinValue for the times and false for isPaused. An early SetupError return then
		/// still hands back defined values that callers can tell apart from real readings.
		/// </summary>
		public MediaResultCode GetPlaybackStatus(out int speed, out int offsetSeconds, out DateTime dateTimeUTC, out DateTime dateTimeLocal, out bool isPaused)
		{
			speed = int.MinValue;
			offsetSeconds = int.MinValue;
			dateTimeUTC = DateTime.MinValue;
			dateTimeLocal = DateTime.MinValue;
			isPaused = false;

			// Out parameters cannot be assigned inside a lambda, so the guard is taken here
			// directly. The finally block releases it on every path that passed this check, early
			// returns included.
			if (CanForestallShutdown())
			{
				try
				{
					if (!IsValidControl()) return MediaResultCode.SetupError;
					MediaResultCode mResult = MediaResultCode.GeneralError;
					try
					{
						string timeStringUTC = string.Empty;
						string timeStringLocal = string.Empty;

						// A null instance yields SDK_NotInitialized instead of a
						// NullReferenceException, and that code then goes through the same
						// GetMediaResultCode mapping.
						ResultCode result = _videoControlInstance != null ? _videoControlInstance.GetPlaybackStatus(out speed, out offsetSeconds, out timeStringUTC, out timeStringLocal, out isPaused) : ResultCode.SDK_NotInitialized;

						mResult = GetMediaResultCode(result);
						// Times are parsed only after a successful status. Each one is parsed only
						// when its string is non-empty, so a missing time leaves its out value at
						// DateTime.MinValue. speed, offsetSeconds and isPaused hold whatever the
						// instance wrote, even on failure.
						if (mResult == MediaResultCode.Success)
						{
							if (!string.IsNullOrEmpty(timeStringUTC)) dateTimeUTC = FormatMediaKitDateTime(timeStringUTC);
							if (!string.IsNullOrEmpty(timeStringLocal)) dateTimeLocal = FormatMediaKitDateTime(timeStringLocal);
						}
					}
					catch (Exception e)
					{
						ADSDKControlsLibTrace.WriteException(e);
						mResult = ADSDKControlsLibTrace.GetExceptionResultCode(e);
					}

					return mResult;
				}
				finally
				{
					// Releasing here pairs with the successful CanForestallShutdown above, and it
					// also runs when the inner code returns SetupError early.
					PermitShutdown();
				}
			}
			// Reached only when CanForestallShutdown refuses. The out values keep their sentinels.
			return MediaResultCode.SetupError;
		}

		/// <summary>
		/// Uses the same direct guard pattern as GetPlaybackStatus, because offsetSeconds is an out
		/// parameter. Its sentinel is int.MinValue until the instance sets it.
		/// </summary>
		public MediaResultCode GetPaneSyncOffset(int paneId, out int offsetSeconds)
		{
			offsetSeconds = int.MinValue;

			if (CanForestallShutdown())
			{
				try
				{
					if (!IsValidControl()) return MediaResultCode.SetupError;
					MediaResultCode mResult = MediaResultCode.GeneralError;
					try
					{
						// The null check maps a missing instance to SDK_NotInitialized.
						// offsetSeconds stays int.MinValue in that case.
						ResultCode result = _videoControlInstance != null ? _videoControlInstance.GetPaneSyncOffset(paneId, out offsetSeconds) : ResultCode.SDK_NotInitialized;

						mResult = GetMediaResultCode(result);
					}
					catch (Exception e)
					{
						ADSDKControlsLibTrace.WriteException(e);
						mResult = ADSDKControlsLibTrace.GetExceptionResultCode(e);
					}

					return mResult;
				}
				finally
				{
					// Releases the guard taken by CanForestallShutdown on every path through the
					// try block.
					PermitShutdown();
				}
			}
			// Returned when the guard cannot be taken, with offsetSeconds still int.MinValue.
			return MediaResultCode.SetupError;
		}

		#endregion

		#region V11 Changes

		/// <summary>
		/// Plays the clip video.
		/// </summary>
		/// <param name="paneId">The pane identifier.</param>
		/// <param name="streamId">The stream identifier.</param>
		/// <param name="clipLocation">The clip location.</param>
		/// <returns></returns>
		public MediaResultCode MediaStreamPlaybackVideo(int paneId, int streamId, string clipLocation)
		{
			// paneId, streamId and clipLocation pass through unchanged to the video playback call
			// on the instance.
			return ShutdownGuardResult(() =>
			{
				if (!IsValidControl()) return MediaResultCode.SetupError;
				MediaResultCode mResult = MediaResultCode.GeneralError;

				try
				{
					ResultCode result = _videoControlInstance.MediaStreamPlaybackVideo(paneId, streamId, clipLocation);
					mResult = GetMediaResultCode(result);
				}
				catch (Exception e)
				{
					ADSDKControlsLibTrace.WriteException(e);
					mResult = ADSDKControlsLibTrace.GetExceptionResultCode(e);
				}

				return mResult;
			});

		}

		/// <summary>
		/// Plays the clip audio.
		/// </summary>
		/// <param name="paneId">The pane identifier.</param>
		/// <param name="streamId">The stream identifier.</param>
		/// <param name="clipLocation">The clip location.</param>
		/// <returns></returns>
		public MediaResultCode MediaStreamPlaybackAudio(int paneId, int streamId, string clipLocation)
		{
			// This mirrors MediaStreamPlaybackVideo but calls the instance's audio playback
			// method.
			return ShutdownGuardResult(() =>
			{
				if (!IsValidControl()) return MediaResultCode.SetupError;
				MediaResultCode mResult = MediaResultCode.GeneralError;

				try
				{
					ResultCode result = _videoControlInstance.MediaStreamPlaybackAudio(paneId, streamId, clipLocation);
					mResult = GetMediaResultCode(result);
				}
				catch (Exception e)
				{
					ADSDKControlsLibTrace.WriteException(e);
					mResult = ADSDKControlsLibTrace.GetExceptionResultCode(e);
				}

				return mResult;
			});

		}

		/// <summary>
		/// Opens the stream.
		/// </summary>
		/// <param name="paneId">The pane identifier.</param>
		/// <param name="mediaUri">The media URI.</param>
		/// <param name="timeout">The timeout.</param>
		/// <returns></returns>
		public MediaResultCode OpenStream(int paneId, string mediaUri, int timeout)
		{
			// mediaUri and timeout are forwarded as given. Their format and units are whatever
			// _videoControlInstance.OpenStream expects.
			return ShutdownGuardResult(() =>
			{
				if (!IsValidControl()) return MediaResultCode.SetupError;
				MediaResultCode result = MediaResultCode.GeneralError;

				try
				{
					ResultCode opResult = _videoControlInstance.OpenStream(paneId, mediaUri, timeout);
					result = GetMediaResultCode(opResult);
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
		/// Opens the clip.
		/// </summary>
		/// <param name="paneId">The pane identifier.</param>
		/// <param name="streamId">The stream identifier.</param>
		/// <param name="clipLocation">The clip location.</param>
		/// <returns></returns>
		public MediaResultCode OpenClip(int paneId, int streamId, string clipLocation)
		{
			// Forwards paneId, streamId and clipLocation to OpenClip on the instance, with the
			// same guard and error mapping as the other methods.
			return ShutdownGuardResult(() =>
			{
				if (!IsValidControl()) return MediaResultCode.SetupError;
				MediaResultCode result = MediaResultCode.GeneralError;

				try
				{
					ResultCode opResult = _videoControlInstance.OpenClip(paneId, streamId, clipLocation);
					result = GetMediaResultCode(opResult);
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
		/// Closes the specified pane identifier.
		/// </summary>
		/// <param name="paneId">The pane identifier.</param>
		/// <returns></returns>
		public MediaResultCode Close(int paneId)
		{
			// Closes the given pane through the instance. Any effect on other panes is up to the
			// instance.
			return ShutdownGuardResult(() =>
			{
				if (!IsValidControl()) return MediaResultCode.SetupError;
				MediaResultCode result = MediaResultCode.GeneralError;

				try
				{
					ResultCode opResult = _videoControlInstance.Close(paneId);
					result = GetMediaResultCode(opResult);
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
		/// Plays this instance.
		/// </summary>
		/// <returns></returns>
		public MediaResultCode Play()
		{
            // Play, Pause and Stop take no arguments and act on whatever the instance currently
            // has open.
            return ShutdownGuardResult(() =>
            {
                if (!IsValidControl()) return MediaResultCode.SetupError;
                MediaResultCode result = MediaResultCode.GeneralError;

                try
                {
                    ResultCode opResult = _videoControlInstance.Play();
                    result = GetMediaResultCode(opResult);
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
		/// Pauses this instance.
		/// </summary>
		/// <returns></returns>
		public MediaResultCode Pause()
		{
            // Pauses through the instance, with the same guard, validity check and result mapping
            // as Play.
            return ShutdownGuardResult(() =>
            {
                if (!IsValidControl()) return MediaResultCode.SetupError;
                MediaResultCode result = MediaResultCode.GeneralError;

                try
                {
                    ResultCode opResult = _videoControlInstance.Pause();
                    result = GetMediaResultCode(opResult);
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
		/// Stops this instance.
		/// </summary>
		/// <returns></returns>
		public MediaResultCode Stop()
		{
            // Stops through the instance, with the same guard, validity check and result mapping
            // as Play.
            return ShutdownGuardResult(() =>
            {
                if (!IsValidControl()) return MediaResultCode.SetupError;
                MediaResultCode result = MediaResultCode.GeneralError;

                try
                {
                    ResultCode opResult = _videoControlInstance.Stop();
                    result = GetMediaResultCode(opResult);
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
		/// Fast forwards this instance.
		/// </summary>
		/// <returns></returns>
		public Tuple<MediaResultCode, StreamingAction> FastForward()
		{
            // The Tuple carries the action the instance reports out of the delegate. On SetupError
            // the action is default(StreamingAction).
            return ShutdownGuardResult(() =>
            {
                if (!IsValidControl()) return new Tuple<MediaResultCode, StreamingAction>(MediaResultCode.SetupError, default(StreamingAction));
                MediaResultCode result = MediaResultCode.GeneralError;
                // This starts at default, so after an exception the tuple holds default unless the
                // instance assigned the out value before throwing.
                StreamingAction action = default(StreamingAction);

                try
                {
                    ResultCode opResult = _videoControlInstance.FastForward(out action);
                    result = GetMediaResultCode(opResult);
                }
                catch (Exception e)
                {
                    ADSDKControlsLibTrace.WriteException(e);
                    result = ADSDKControlsLibTrace.GetExceptionResultCode(e);
                }

                return new Tuple<MediaResultCode, StreamingAction>(result, action);
            });
		
		}

		/// <summary>
		/// Reverses this instance.
		/// </summary>
		/// <returns></returns>
		public Tuple<MediaResultCode, StreamingAction> Reverse()
		{
            // Uses the same Tuple pattern as FastForward. The instance's Reverse fills in the
            // action, which is returned beside the mapped result.
            return ShutdownGuardResult(() =>
            {
                if (!IsValidControl()) return new Tuple<MediaResultCode, StreamingAction>(MediaResultCode.SetupError, default(StreamingAction));
                MediaResultCode result = MediaResultCode.GeneralError;
                StreamingAction action = default(StreamingAction);

                try
                {
                    ResultCode opResult = _videoControlInstance.Reverse(out action);
                    result = GetMediaResultCode(opResult);
                }
                catch (Exception e)
                {
                    ADSDKControlsLibTrace.WriteException(e);
                    result = ADSDKControlsLibTrace.GetExceptionResultCode(e);
                }

                return new Tuple<MediaResultCode, StreamingAction>(result, action);
            });

		}

		/// <summary>
		/// Frames the step.
		/// </summary>
		/// <param name="steps">The steps.</param>
		/// <returns></returns>
		public MediaResultCode FrameStep(int steps)
		{
			// The steps count is forwarded unchanged. Its sign and range are left to the instance.
			return ShutdownGuardResult(() =>
			{
				if (!IsValidControl()) return MediaResultCode.SetupError;
				MediaResultCode result = MediaResultCode.GeneralError;

				try
				{
					ResultCode opResult = _videoControlInstance.FrameStep(steps);
					result = GetMediaResultCode(opResult);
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
		/// Opens the stream ex.
		/// </summary>
		/// <param name="paneId">The pane identifier.</param>
		/// <param name="mediaUri">The media URI.</param>
		/// <param name="startTime">The start time in UTC.</param>
		/// <param name="startPaused">if set to <c>true</c> [start paused].</param>
		/// <param name="startAudio">if set to <c>true</c> [start audio].</param>
		/// <param name="timeout">The timeout.</param>
		/// <returns></returns>
		public MediaResultCode OpenStreamEx(int paneId, string mediaUri, DateTime startTime, bool startPaused, bool startAudio, int timeout)
		{
			// Rejects startTime values that cannot be formatted as a meaningful start time. The
			// value is not run through ToLocalTime or ToUniversalTime, so it is formatted exactly
			// as passed.
			return ShutdownGuardResult(() =>
			{
				if (!IsValidControl()) return MediaResultCode.SetupError;
				// DateTime.MinValue and DateTime.MaxValue are treated as unset. Either one returns
				// InvalidParameter before the instance is called.
				if (startTime == DateTime.MinValue || startTime == DateTime.MaxValue) return MediaResultCode.InvalidParameter;
				MediaResultCode result = MediaResultCode.GeneralError;

				try
				{

					//Convert the DateTime to a V10 friendly date time format
					string MediaFormatDateTime = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:yyyyMMddHHmmssFFF}", startTime);

					// The format string writes a four-digit year followed by two-digit month, day,
					// 24-hour hour, minute and second. FFF then adds up to three fractional digits
					// with trailing zeros dropped, so 7.250 seconds gives "07" then "25", and a
					// whole second adds no fraction.
					ResultCode opResult = _videoControlInstance.OpenStreamEx(paneId, mediaUri, MediaFormatDateTime, startPaused, startAudio, timeout);
					result = GetMediaResultCode(opResult);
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
		/// Static and independent of any renderer state, this method returns null on every call.
		/// </summary>
		[Obsolete("Not supported in MediaRendererV2, will always return null")]
		public static LiveStreamingControl UnBindAndGetLiveStreamingControl()
		{
			return null;
		}

        #endregion
    }
}
