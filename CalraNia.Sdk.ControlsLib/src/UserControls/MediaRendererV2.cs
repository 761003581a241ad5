using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using CalraNia.Sdk.ControlsLib.Common;
using CalraNia.Sdk;
using CalraNia.Sdk.ControlsLib.Interface;
using badl = CalraNia.Sdk.ControlsLib.Common.ADSDKControlsLibTrace;
using System.Windows.Interop;
using System.Runtime.InteropServices;

namespace CalraNia.Sdk.ControlsLib.UserControls {
    public partial class MediaRendererV2 : UserControl, IMediaManager4, IMediaManager3, IMediaManager2, IMediaManager, IPtz4, IPtz3, IPtz2, IPtz, Interface.IStreaming, IInvestigator, IVideoSuspension, IBandwidthLimiter, IStillImageCapture, Interface.IOverlay2, Interface.IOverlay, Interface.IPlayback2, Interface.IPlayback, Interface.IExternalInteraction, IWarp, Interface.IStreamingPlayback, IOverlaySurface, IDisposable {
        #region IMediaManager4 members
        public virtual MediaResultCode AudioStreamPause() {

            // Returns before touching the native control when it is not ready, so callers can tell
            // NotInitialized apart from a call that failed.
            if (!this.IsValidControl()) return MediaResultCode.NotInitialized;

            // This starting value is always replaced, either by the mapped native result or by the
            // exception code.
            MediaResultCode rc = MediaResultCode.Generic_Failure;
            try {
                // Audio play, pause and volume go through _axControl, while the overlay and PIP
                // members use _videoControlInstance.
                ResultCode code = _axControl.AudioStreamPause();
                rc = GetMediaResultCode(code);
            }
            catch (Exception ex) {
                // Exceptions from the interop call are logged and turned into a result code, so
                // none reach the caller.
                badl.WriteException(ex);
                rc = badl.GetExceptionResultCode(ex);
            }

            return rc;
        }
        /// <summary>  
        /// Plays audio stream.  
        /// </summary>  
        public virtual MediaResultCode AudioStreamPlay() {

            if (!this.IsValidControl()) return MediaResultCode.NotInitialized;

            MediaResultCode rc = MediaResultCode.Generic_Failure;
            try {
                ResultCode code = _axControl.AudioStreamPlay();
                rc = GetMediaResultCode(code);
            }
            catch (Exception ex) {
                badl.WriteException(ex);
                rc = badl.GetExceptionResultCode(ex);
            }

            return rc;
        }
        /// <summary>  
        /// Sets audio stream volume level.  
        /// </summary>  
        public virtual MediaResultCode AudioStreamVolume(int volume) {

            if (!this.IsValidControl()) return MediaResultCode.NotInitialized;

            MediaResultCode rc = MediaResultCode.Generic_Failure;
            try {
                // The volume is passed through without range checking, so the native control
                // decides which values are valid.
                ResultCode code = _axControl.AudioStreamVolume(volume);
                rc = GetMediaResultCode(code);
            }
            catch (Exception ex) {
                badl.WriteException(ex);
                rc = badl.GetExceptionResultCode(ex);
            }

            return rc;
        }
        /// <summary>  
        /// Sets a media stream file stored on the Supervisor server for playback as audio (if the specified file has audio content)  
        /// </summary>  
        /// <param name="paneId">The zero-based identifier of the pane.</param>  
        /// <param name="mediaUri">The media uri.</param>  
        /// <returns>MediaResultCode.</returns>  
        public virtual MediaResultCode SetPaneCustomAudio(int paneId, string mediaUri) {

            if (!this.IsValidControl()) return MediaResultCode.NotInitialized;

            MediaResultCode rc = MediaResultCode.Generic_Failure;
            try {
                // The paneId and mediaUri values are passed through unchecked, and any rejection
                // comes back as a mapped result code.
                ResultCode code = _axControl.SetPaneCustomAudio(paneId, mediaUri);
                rc = GetMediaResultCode(code);
            }
            catch (Exception ex) {
                badl.WriteException(ex);
                rc = badl.GetExceptionResultCode(ex);
            }

            return rc;
        }
        /// <summary>  
        /// Used to set the font for the overlay.  
        /// </summary>  
        /// <param name="fontId">[in] (0-n). Specifies the ID of the font (can be any freely assigned value).</param>  
        /// <param name="name">[in] (Aerial, Times New Roman, etc...)</param>  
        /// <param name="height">[in] The height.</param>  
        /// <param name="weight">[in] The weight.</param>  
        /// <returns>MediaResultCode.</returns>  
        public virtual MediaResultCode SetOverlayFont(int fontId, string name, int height, int weight) {

            if (!this.IsValidControl()) return MediaResultCode.NotInitialized;

            MediaResultCode rc = MediaResultCode.Generic_Failure;
            try {
                // The fontId and font name are not checked here, and the native result is mapped
                // and returned as is.
                ResultCode code = _videoControlInstance.SetOverlayFont(fontId, name, height, weight);
                rc = GetMediaResultCode(code);
            }
            catch (Exception ex) {
                badl.WriteException(ex);
                rc = badl.GetExceptionResultCode(ex);
            }

            return rc;
        }
        /// <summary>  
        /// Used to set the overlay bar/text layout properties override.  
        /// </summary>  
        /// <param name="overlayOptions">The overlay options.</param>  
        /// <returns>MediaResultCode.</returns>  
        public virtual MediaResultCode SetOverlayProperties(OverlayOptions overlayOptions) {
            if (!this.IsValidControl()) return MediaResultCode.NotInitialized;

            MediaResultCode rc = MediaResultCode.Generic_Failure;
            try {
                ResultCode code = _videoControlInstance.SetOverlayProperties((OverlayOptionsType)overlayOptions);
                rc = GetMediaResultCode(code);
            }
            catch (Exception ex) {
                badl.WriteException(ex);
                rc = badl.GetExceptionResultCode(ex);
            }

            return rc;
        }
        /// <summary>  
        /// Gets the overlay properties.  
        /// </summary>  
        /// <param name="overlayOptions">The overlay options.</param>  
        /// <returns>MediaResultCode.</returns>  
        public virtual MediaResultCode GetOverlayProperties(out OverlayOptions overlayOptions) {

            // Set before the validity check so a NotInitialized result still leaves the caller
            // with None.
            overlayOptions = OverlayOptions.None;

            if (!this.IsValidControl()) return MediaResultCode.NotInitialized;

            MediaResultCode rc = MediaResultCode.Generic_Failure;
            try {
                OverlayOptionsType type;
                ResultCode code = _videoControlInstance.GetOverlayProperties(out type);
                // This cast between enums keeps the numeric value, so OverlayOptionsType and
                // OverlayOptions must use the same values for each option.
                overlayOptions = (OverlayOptions)type;
                rc = GetMediaResultCode(code);
            }
            catch (Exception ex) {
                badl.WriteException(ex);
                rc = badl.GetExceptionResultCode(ex);
            }

            return rc;

        }
        /// <summary>  
        /// Gets the type of the overlay date time.  
        /// </summary>  
        /// <param name="overlayDateTimeType">Type of the overlay date time.</param>  
        /// <returns>MediaResultCode.</returns>  
        public virtual MediaResultCode GetOverlayDateTimeType(out Common.OverlayDateTimeType overlayDateTimeType) {

            // Set before the validity check so a NotInitialized result still leaves the caller
            // with None.
            overlayDateTimeType = Common.OverlayDateTimeType.None;

            if (!this.IsValidControl()) return MediaResultCode.NotInitialized;

            MediaResultCode rc = MediaResultCode.Generic_Failure;
            try {
                OverlayDateTimeType type;
                ResultCode code = _videoControlInstance.GetOverlayDateTimeType(out type);
                // This converts the native date-time type into Common.OverlayDateTimeType by
                // numeric value, so the two enums must keep matching values.
                overlayDateTimeType = (Common.OverlayDateTimeType)type;
                rc = GetMediaResultCode(code);
            }
            catch (Exception ex) {
                badl.WriteException(ex);
                rc = badl.GetExceptionResultCode(ex);
            }

            return rc;

        }
        /// <summary>  
        /// Sets the type of the overlay date time.  
        /// </summary>  
        /// <param name="overlayDateTimeType">Type of the overlay date time.</param>  
        /// <returns>MediaResultCode.</returns>  
        public virtual MediaResultCode SetOverlayDateTimeType(Common.OverlayDateTimeType overlayDateTimeType) {

            if (!this.IsValidControl()) return MediaResultCode.NotInitialized;

            MediaResultCode rc = MediaResultCode.Generic_Failure;
            try {
                // The Common enum goes to the native call converted by value, so both enums must
                // keep matching values.
                ResultCode code = _videoControlInstance.SetOverlayDateTimeType((OverlayDateTimeType)overlayDateTimeType);
                rc = GetMediaResultCode(code);
            }
            catch (Exception ex) {
                badl.WriteException(ex);
                rc = badl.GetExceptionResultCode(ex);
            }

            return rc;

        }
        #endregion

        #region IMediaManager3 members
        /// <summary>  
        /// Specifies the dwell time before switching from a preview to a primary stream or vice versa.  The default is 2 second.  
        /// </summary>  
        public MediaResultCode SetPipDwellTime(int dwellTime) {

            if (!this.IsValidControl()) return MediaResultCode.NotInitialized;

            MediaResultCode rc = MediaResultCode.Generic_Failure;
            try {
                // The dwell time goes through without range checking, so the native control
                // decides what is accepted.
                ResultCode code = _videoControlInstance.SetPipDwellTime(dwellTime);
                rc = GetMediaResultCode(code);
            }
            catch (Exception ex) {
                badl.WriteException(ex);
                rc = badl.GetExceptionResultCode(ex);
            }

            return rc;

        }
        /// <summary>  
        /// Toggle the picture-in-picture (show/hide PIP pane)  
        /// </summary>  
        public MediaResultCode ShowPIP(bool show) {

            if (!this.IsValidControl()) return MediaResultCode.NotInitialized;

            MediaResultCode rc = MediaResultCode.Generic_Failure;
            try {
                ResultCode code = _videoControlInstance.ShowPIP(show);
                rc = GetMediaResultCode(code);
            }
            catch (Exception ex) {
                badl.WriteException(ex);
                rc = badl.GetExceptionResultCode(ex);
            }

            return rc;

        }
        /// <summary>  
        /// Overlays a bitmap on the screen, the bitmap is passed in as a bit vector, in an unmanaged buffer, the struct passed in contains a pointer to the buffer  
        /// </summary>  
        /// <param name="paneId">The pane identifier.</param>  
        /// <param name="bitMask">The bitmask.</param>  
        /// <param name="width">The width.</param>  
        /// <param name="height">The height.</param>  
        /// <returns>A <see cref="MediaResultCode" /> indicating the success (or specific error) if the SetBitMask operation.</returns>  

        public MediaResultCode SetBitMask(int paneId, ref Byte[] bitMask, Int32 width, Int32 height) {

            if (!this.IsValidControl()) return MediaResultCode.NotInitialized;

            MediaResultCode rc = MediaResultCode.Generic_Failure;
            GCHandle handle = default(GCHandle);
            try {
                // The array is pinned so the garbage collector cannot move it while the native
                // side reads from its address. The pin lasts until Free after the call returns.
                handle = GCHandle.Alloc(bitMask, GCHandleType.Pinned);
                IntPtr bitmask = handle.AddrOfPinnedObject();

                // The pinned address is passed on as a 32-bit integer, so IntPtr.ToInt32 throws
                // OverflowException for an address that does not fit. That exception goes to the
                // catch below and becomes the exception result code.
                ResultCode code = _videoControlInstance.SetBitMask(paneId, bitmask.ToInt32(), width, height);
                rc = GetMediaResultCode(code);
            }
            catch (Exception ex) {
                badl.WriteException(ex);
                rc = badl.GetExceptionResultCode(ex);
            }
            finally {
                if (handle.IsAllocated) handle.Free();
            }

            return rc;

        }
        /// <summary>  
        /// Gets the current in process of being displayed in the control, optionally is rendered with overlays.  
        /// *Note:* the header identifies what formatting the image buffer is provided in and has information on the size.  
        /// </summary>  
        /// <param name="paneId">The pane identifier.</param>  
        /// <param name="overlayOptions">Options for the overlay.</param>  
        /// <param name="imageWidth">Width of the image.</param>  
        /// <param name="imageHeight">Height of the image.</param>  
        /// <param name="imageBuffer">The image buffer.</param>  
        /// <returns>A <see cref="MediaResultCode" /> indicating the success (or specific error) if the GetRenderedFrame operation.</returns>  
        public MediaResultCode GetRenderedFrame(int paneId, OverlayOptions overlayOptions, out Int32 imageWidth, out Int32 imageHeight, out Byte[] imageBuffer) {
            // The out values are set first so every early return hands back zero sizes and a null
            // buffer.
            imageWidth = 0;
            imageHeight = 0;
            imageBuffer = null;

            // Each successful CanForestallShutdown is paired with the PermitShutdown in the
            // finally below. It returns InvalidState without entering the try, so nothing has to
            // be released on that path.
            if (!this.CanForestallShutdown()) return MediaResultCode.InvalidState;

            MediaResultCode rc = MediaResultCode.Generic_Failure;
            try {
                // This check sits inside the try so that returning NotInitialized still runs the
                // finally and calls PermitShutdown.
                if (!this.IsValidControl()) return MediaResultCode.NotInitialized;

                Array originalData;
                ResultCode code = _videoControlInstance.GetRenderedFrame(paneId, (OverlayOptionsType)overlayOptions, out imageWidth, out imageHeight, out originalData);
                // The buffer is filled only when the call succeeds and returns data. On any other
                // result imageBuffer stays null, while the width and height are whatever the call
                // wrote.
                if (code == ResultCode.ResultCode_Success && originalData != null) {
                    int idx = 0;
                    // The native call returns an untyped Array, so each element is cast to byte
                    // during the copy. For example, a 4-element result gives a new 4-byte array
                    // with the same values in order.
                    byte[] data = new byte[originalData.Length];
                    foreach (byte b in originalData) data[idx++] = b;
                    imageBuffer = data;
                }

                rc = GetMediaResultCode(code);
            }
            catch (Exception ex) {
                badl.WriteException(ex);
                rc = badl.GetExceptionResultCode(ex);
            }
            finally {
                this.PermitShutdown();
            }

            return rc;

        }
        /// <summary>  
        /// Gets a value indicating how long frames obtained using GetRenderedFrame will be kept valid for.  
        /// </summary>  
        /// <param name="frameExpiryDuration">The frame expiry duration.</param>  
        /// <returns>A <see cref="MediaResultCode" /> indicating the success (or specific error) if the GetLiveFrameDuration operation.</returns>  
        public MediaResultCode GetLiveFrameDuration(out int frameExpiryDuration) {

            frameExpiryDuration = 0;

            if (!this.IsValidControl()) return MediaResultCode.NotInitialized;

            MediaResultCode returnValue = MediaResultCode.Generic_Failure;
            // An out parameter cannot be captured by a lambda, so the value is collected in this
            // local and copied out after the guard.
            int FrameExpires = 0;
            this.ShutdownGuard(() => {
                try {
                    ResultCode code = _videoControlInstance.GetLiveFrameDuration(out FrameExpires);
                    returnValue = GetMediaResultCode(code);
                }
                catch (Exception ex) {
                    badl.WriteException(ex);
                    returnValue = badl.GetExceptionResultCode(ex);
                }
            });

            // If the guarded action never runs or the call throws, this stays 0, the default
            // already set above.
            frameExpiryDuration = FrameExpires;

            return returnValue;

        }
        /// <summary>  
        /// Sets a value indicating how long frames obtained using GetRenderedFrame will be kept valid for.  
        /// </summary>  
        /// <param name="frameExpiryDuration">The frame expiry duration.</param>  
        public MediaResultCode SetLiveFrameDuration(int frameExpiryDuration) {

            if (!this.IsValidControl()) return MediaResultCode.NotInitialized;

            // If ShutdownGuard does not run the action, the method returns Generic_Failure.
            MediaResultCode returnValue = MediaResultCode.Generic_Failure;
            this.ShutdownGuard(() => {
                try {
                    ResultCode code = _videoControlInstance.SetLiveFrameDuration(frameExpiryDuration);
                    returnValue = GetMediaResultCode(code);
                }
                catch (Exception ex) {
                    badl.WriteException(ex);
                    returnValue = badl.GetExceptionResultCode(ex);
                }
            });

            return returnValue;

        }
        /// <summary>  
        /// only adds black mask if value is greater than 0.01....or display aspect ratio is wider than device aspect ratio  
        /// </summary>  
        public MediaResultCode SetMaxAspectError(float maxAspectError) {

            if (!this.IsValidControl()) return MediaResultCode.NotInitialized;

            // If ShutdownGuard does not run the action, the method returns Generic_Failure.
            MediaResultCode returnValue = MediaResultCode.Generic_Failure;
            this.ShutdownGuard(() => {
                try {
                    ResultCode code = _videoControlInstance.SetMaxAspectError(maxAspectError);
                    returnValue = GetMediaResultCode(code);
                }
                catch (Exception ex) {
                    badl.WriteException(ex);
                    returnValue = badl.GetExceptionResultCode(ex);
                }
            });

            return returnValue;
        }
        #endregion

        #region IMediaManager2 members
        /// <summary>  
        /// Initializes the shared surface allowing the video control to be used as a source for DirectX applications (for example).  
        /// </summary>  
        /// <param name="sharedSurface">A pointer to the existing shared surface.</param>  
        /// <param name="width">The width of the suer surface (specified as the video resolution)</param>  
        /// <param name="height">The height of the suer surface ((specified as the video resolution)</param>  
        /// <param name="adapterId">The windows display adapter id</param>  
        /// <param name="format">The 4 character code (FOURCC) video format in integer format.  An example would be 0x3231564e which is NV12.</param>  
        /// <returns>An integer return code, ResultCode.SUCCESS for successful completion</returns>  
        /// <remarks>Note: this call overrides the behavior of all zones and is typically called only when used as an input to a DirectX application.</remarks>  
        public MediaResultCode InitializeSharedSurface(IntPtr sharedSurface, int width, int height, int adapterId, int format) {

            if (!this.IsValidControl()) return MediaResultCode.NotInitialized;

            MediaResultCode rc = MediaResultCode.Generic_Failure;
            try {
                // IntPtr.ToInt32 throws OverflowException for a pointer value outside the 32-bit
                // range. The catch below turns that into the exception result code.
                ResultCode code = _videoControlInstance.InitializeSharedSurface(sharedSurface.ToInt32(), width, height, adapterId, format);
                rc = GetMediaResultCode(code);
            }
            catch (Exception ex) {
                badl.WriteException(ex);
                rc = badl.GetExceptionResultCode(ex);
            }

            return rc;
        }
        #endregion

        #region IMediaManager members
        /// <summary>  
        /// The media stream render video.  
        /// </summary>  
        /// <param name="paneId">The pane identifier.</param>  
        /// <param name="videoUri">The video URI.</param>  
        /// <returns>MediaResultCode.</returns>  
        public MediaResultCode MediaStreamRenderVideo(int paneId, string videoUri) {
            // Unlike the other methods, the validity check and the call both run inside
            // ShutdownGuardResult. Its return value is passed straight back.
            return this.ShutdownGuardResult(() => {
                if (!this.IsValidControl()) return MediaResultCode.NotInitialized;

                MediaResultCode rc = MediaResultCode.Generic_Failure;
                try {
                    ResultCode code = _axControl.MediaStreamRenderVideo(paneId, videoUri);
                    rc = GetMediaResultCode(code);
                }
                catch (Exception ex) {
                    badl.WriteException(ex);
                    rc = badl.GetExceptionResultCode(ex);
                }

                return rc;
            });
        }
        /// <summary>  
        /// The media stream render audio.  
        /// </summary>  
        /// <param name="paneId">The pane identifier.</param>  
        /// <param name="audioUri">The audio URI.</param>  
        /// <returns>MediaResultCode.</returns>  
        public MediaResultCode MediaStreamRenderAudio(int paneId, string audioUri) {
            return this.ShutdownGuardResult(() => {
                if (!this.IsValidControl()) return MediaResultCode.NotInitialized;

                MediaResultCode rc = MediaResultCode.Generic_Failure;
                try {
                    ResultCode code = _axControl.MediaStreamRenderAudio(paneId, audioUri);
                    rc = GetMediaResultCode(code);
                }
                catch (Exception ex) {
                    badl.WriteException(ex);
                    rc = badl.GetExceptionResultCode(ex);
                }

                return rc;
            });
        }

        /// <summary>  
        /// Closes the video stream  
        /// </summary>  
        /// <param name="paneId">The pane identifier.</param>  
        /// <returns>MediaResultCode.</returns>  
        public MediaResultCode MediaStreamStopVideo(int paneId) {
            return this.ShutdownGuardResult(() => {
                if (!this.IsValidControl()) return MediaResultCode.NotInitialized;

                MediaResultCode rc = MediaResultCode.Generic_Failure;
                try {
                    ResultCode code = _axControl.MediaStreamStopVideo(paneId);
                    rc = GetMediaResultCode(code);
                }
                catch (Exception ex) {
                    badl.WriteException(ex);
                    rc = badl.GetExceptionResultCode(ex);
                }

                return rc;
            });
        }
        /// <summary>  
        /// Closes the audio stream  
        /// </summary>  
        /// <param name="paneId">The pane identifier.</param>  
        /// <returns>MediaResultCode.</returns>  
        public MediaResultCode MediaStreamStopAudio(int paneId) {
            return this.ShutdownGuardResult(() => {
                if (!this.IsValidControl()) return MediaResultCode.NotInitialized;

                MediaResultCode rc = MediaResultCode.Generic_Failure;
                try {
                    ResultCode code = _axControl.MediaStreamStopAudio(paneId);
                    rc = GetMediaResultCode(code);
                }
                catch (Exception ex) {
                    badl.WriteException(ex);
                    rc = badl.GetExceptionResultCode(ex);
                }

                return rc;
            });
        }
        /// <summary>  
        /// The travel between the normal and preview view states.  Note that a preview must be visible, otherwise this method fails  
        /// </summary>  
        /// <param name="paneId">The pane identifier.</param>  
        /// <param name="controlId">The control identifier.</param>  
        /// <returns>MediaResultCode.</returns>  
        public MediaResultCode MovePIP(int paneId, int controlId) {
            return this.ShutdownGuardResult(() => {
                if (!this.IsValidControl()) return MediaResultCode.NotInitialized;

                MediaResultCode rc = MediaResultCode.Generic_Failure;
                try {
                    // Per the summary, this fails unless a preview is visible, and that failure
                    // comes back through the mapped result code.
                    ResultCode code = _videoControlInstance.MovePIP(paneId, controlId);
                    rc = GetMediaResultCode(code);
                }
                catch (Exception ex) {
                    badl.WriteException(ex);
                    rc = badl.GetExceptionResultCode(ex);
                }

                return rc;
            });
        }

        /// <summary>  
        /// Sets the type of the overlay text effect.  
        /// </summary>  
        /// <param name="overlayTextEffectType">Type of the overlay text effect.</param>  
        /// <returns>MediaResultCode.</returns>  
        public MediaResultCode SetOverlayTextEffectType(Common.OverlayTextEffectType overlayTextEffectType) {

            // Always returns Generic_Failure and never calls the video control, whatever the
            // argument or control state.
            return MediaResultCode.Generic_Failure;
        }
        /// <summary>  
        /// Sets color of camera recorder text.  
        /// </summary>  
        /// <param name="color">The color.</param>  
        /// <returns>MediaResultCode.</returns>  
        public MediaResultCode SetOverlayCameraRecorderColor(int color) {

            if (!this.IsValidControl()) return MediaResultCode.NotInitialized;

            MediaResultCode rc = MediaResultCode.Generic_Failure;
            try {
                ResultCode code = _videoControlInstance.SetOverlayCameraRecorderColor(color);
                rc = GetMediaResultCode(code);
            }
            catch (Exception ex) {
                badl.WriteException(ex);
                rc = badl.GetExceptionResultCode(ex);
            }

            return rc;
        }
        /// <summary>  
        /// Sets color for date time text.  
        /// </summary>  
        /// <param name="color">The color.</param>  
        /// <returns>MediaResultCode.</returns>  
        public MediaResultCode SetOverlayDateTimeColor(int color) {

            if (!this.IsValidControl()) return MediaResultCode.NotInitialized;

            MediaResultCode rc = MediaResultCode.Generic_Failure;
            try {
                ResultCode code = _videoControlInstance.SetOverlayDateTimeColor(color);
                rc = GetMediaResultCode(code);
            }
            catch (Exception ex) {
                badl.WriteException(ex);
                rc = badl.GetExceptionResultCode(ex);
            }

            return rc;
        }
        /// <summary>  
        /// Sets the color for the border.  
        /// </summary>  
        /// <param name="color">The color.</param>  
        /// <returns>MediaResultCode.</returns>  
        public MediaResultCode SetOverlayBorderColor(int color) {

            if (!this.IsValidControl()) return MediaResultCode.NotInitialized;

            MediaResultCode rc = MediaResultCode.Generic_Failure;
            try {
                ResultCode code = _videoControlInstance.SetOverlayBorderColor(color);
                rc = GetMediaResultCode(code);
            }
            catch (Exception ex) {
                badl.WriteException(ex);
                rc = badl.GetExceptionResultCode(ex);
            }

            return rc;
        }
        /// <summary>  
        /// Used to set the overlay camera name type.  
        /// </summary>  
        /// <param name="overlayCameraNameType">Type of the overlay camera name.</param>  
        /// <returns>MediaResultCode.</returns>  
        public MediaResultCode SetOverlayCameraNameType(Common.OverlayCameraNameType overlayCameraNameType) {
            if (!this.IsValidControl()) return MediaResultCode.NotInitialized;

            MediaResultCode rc = MediaResultCode.Generic_Failure;
            try {
                // The Common enum is passed through unchanged, so its values must match what the
                // native call accepts.
                ResultCode code = _videoControlInstance.SetOverlayCameraNameType((OverlayCameraNameType)overlayCameraNameType);
                rc = GetMediaResultCode(code);
            }
            catch (Exception ex) {
                badl.WriteException(ex);
                rc = badl.GetExceptionResultCode(ex);
            }

            return rc;
        }
        /// <summary>  
        /// Used to set the overlay bar/text layout properties override.  
        /// </summary>  
        /// <param name="paneId">The pane identifier.</param>  
        /// <param name="overlayOptions">The overlay options.</param>  
        /// <returns>MediaResultCode.</returns>  
        public virtual MediaResultCode SetPaneOverlayProperties(int paneId, OverlayOptions overlayOptions) {

            if (!this.IsValidControl()) return MediaResultCode.NotInitialized;

            MediaResultCode rc = MediaResultCode.Generic_Failure;
            try {
                // The paneId is not range-checked here, and an invalid pane shows up only in the
                // mapped result code.
                ResultCode code = _videoControlInstance.SetPaneOverlayProperties(paneId, (OverlayOptionsType)overlayOptions);
                rc = GetMediaResultCode(code);
            }
            catch (Exception ex) {
                badl.WriteException(ex);
                rc = badl.GetExceptionResultCode(ex);
            }

            return rc;
        }
        #endregion
    }
}
