#region Using-Directives

using CalraNia.Sdk.ControlsLib.Common;
using CalraNia.Sdk.ControlsLib.Interface;
using CalraNia.Sdk.ControlsLib.UserControls.IntraRouteEvent;
using System;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Forms.Integration;

#endregion

namespace CalraNia.Sdk.ControlsLib.UserControls
{
    public partial class MediaRendererV2 : IPtz4
    {
        #region COM Control Events

        private void videoControl_ObjectTrackingPreviousCamera(int paneId, ResultCode result)
        {
            // Check subscribers, COULD do this inside the task, but we're on the UI thread here, so try to minimize
            // impact on the UI.
            if (!StaticHelper.IsEventSubscribed(ObjectTrackingPreviousCameraEvent))
                return;

            Action action = new Action(() =>
            {
                if (IsValidControl())
                {
                    // Cancellation is supported because we could have events stacked up in queue. (This was done in VideoControl, so renderer should benefit.)
                    _eventTokenSource.Token.ThrowIfCancellationRequested();

                    OnObjectTrackingPreviousCameraEvent(new MediaManagerEventArgs(paneId, GetMediaResultCode(result)));
                }
            });

            // The task is not tracked and no token is passed in, so cancellation only takes effect
            // through the check inside the action.
            System.Threading.Tasks.Task.Factory.StartNew(action).ContinueWith(ADSDKControlsLibTrace.TaskComplete);
        }

        private void videoControl_ObjectTrackingStartCamera(int paneId, ResultCode result)
        {
            // Check subscribers, COULD do this inside the task, but we're on the UI thread here, so try to minimize
            // impact on the UI.
            if (!StaticHelper.IsEventSubscribed(ObjectTrackingStartCameraEvent))
                return;

            Action action = new Action(() =>
            {
                if (IsValidControl())
                {
                    // Cancellation is supported because we could have events stacked up in queue. (This was done in VideoControl, so renderer should benefit.)
                    _eventTokenSource.Token.ThrowIfCancellationRequested();

                    OnObjectTrackingStartCameraEvent(new MediaManagerEventArgs(paneId, GetMediaResultCode(result)));
                }
            });

            System.Threading.Tasks.Task.Factory.StartNew(action).ContinueWith(ADSDKControlsLibTrace.TaskComplete);
        }

        private void videoControlInstance_CameraControlSessionEx(int paneId, bool isActive, ResultCode result)
        {
            // Check subscribers, COULD do this inside the task, but we're on the UI thread here, so try to minimize
            // impact on the UI.
            if ((CameraControlSessionExEvent == null || !StaticHelper.IsEventSubscribed(CameraControlSessionExEvent))
                && (CameraControlSessionEvent == null || !StaticHelper.IsEventSubscribed(CameraControlSessionEvent)))
                return;

            Action action = new Action(() =>
            {
                if (IsValidControl())
                {
                    // Cancellation is supported because we could have events stacked up in queue. (This was done in VideoControl, so renderer should benefit.)
                    _eventTokenSource.Token.ThrowIfCancellationRequested();

                    MediaResultCode resultCode = GetMediaResultCode(result);
                    // The result code is converted once and reused, so both events always carry
                    // the same value.
                    OnCameraControlSessionExEvent(new CameraControlSessionEventArgs(paneId, isActive, resultCode));
                    // Both events are raised from one native callback with the same result code,
                    // so a subscriber to both sees the change twice.
                    OnCameraControlSessionEvent(new MediaManagerEventArgs(paneId, resultCode)); // If isActive=false, VideoControl fires twice because its old event has no final param for isAcive
                }
            });

            System.Threading.Tasks.Task.Factory.StartNew(action).ContinueWith(ADSDKControlsLibTrace.TaskComplete);
        }

        private void videoControlInstance_DomePresetRun(int paneId, int preset)
        {
            // Check subscribers, COULD do this inside the task, but we're on the UI thread here, so try to minimize
            // impact on the UI.
            if (!StaticHelper.IsEventSubscribed(DomePresetRunEvent))
                return;

            Action action = new Action(() =>
            {
                if (IsValidControl())
                {
                    // Cancellation is supported because we could have events stacked up in queue. (This was done in VideoControl, so renderer should benefit.)
                    _eventTokenSource.Token.ThrowIfCancellationRequested();

                    OnDomePresetRunEvent(new DomePresetRunEventArgs(paneId, preset));
                }
            });

            System.Threading.Tasks.Task.Factory.StartNew(action).ContinueWith(ADSDKControlsLibTrace.TaskComplete);
        }

        private void _videoControl_PlaybackStatus(DateTime start, int currentOffset, int maxoffset, int speed, bool isPaused, ResultCode result)
        {
            // Check subscribers, COULD do this inside the task, but we're on the UI thread here, so try to minimize
            // impact on the UI.
            if (!StaticHelper.IsEventSubscribed(PlaybackStatusEventEx))
                return;

            // Unlike the other events, this task receives the token, so a queued status update
            // that is cancelled before it starts never runs. The continuation skips cancelled
            // tasks, so only tasks that ran reach RemoveCompletedTask.
            System.Threading.Tasks.Task task = System.Threading.Tasks.Task.Factory.StartNew
                (() =>
                {
                    // The token is checked before ShutdownGuard, so a cancelled update throws here
                    // without entering the guard.
                    _eventTokenSource.Token.ThrowIfCancellationRequested();

                    ShutdownGuard(() =>
                        {
                            if (IsValidControl())
                                OnPlaybackStatusEventEx(new PlaybackEventArgs(start, currentOffset, maxoffset, speed, isPaused));
                        }
                    );
                },
                _eventTokenSource.Token
                ).ContinueWith(RemoveCompletedTask, System.Threading.Tasks.TaskContinuationOptions.NotOnCanceled);

            // The task is added to the list after StartNew, so it may already have finished. The
            // lock keeps this add from overlapping other code that takes the same lock around the
            // list.
            lock (_taskListLock)
            {
                _eventTasks.Add(task);
            }
        }

        private void _axControl_MouseWheelMove(object sender, AxCalraNia.Sdk.VideoControlEvents_MouseWheelMoveEvent e)
        {
            // Check subscribers, COULD do this inside the task, but we're on the UI thread here, so try to minimize
            // impact on the UI.
            if (!StaticHelper.IsEventSubscribed(MouseWheelMoveEvent))
                return;

            Action action = new Action(() =>
            {
                // The guard wraps the token check as well, so cancellation raised here passes
                // through ShutdownGuard.
                ShutdownGuard(() =>
                {
                    _eventTokenSource.Token.ThrowIfCancellationRequested();
                    if (IsValidControl())
                        OnMouseWheelMoveEvent(new MouseWheelMoveEventArgs(e.fwKeys, e.zDelta, e.x, e.y));
                });
            });

            System.Threading.Tasks.Task.Factory.StartNew(action).ContinueWith(ADSDKControlsLibTrace.TaskComplete);
        }

        private void _axControl_SetFocus(object sender, EventArgs e)
        {
            // Check subscribers, COULD do this inside the task, but we're on the UI thread here, so try to minimize
            // impact on the UI.
            if (!StaticHelper.IsEventSubscribed(SetFocusEvent))
                return;

            Action action = new Action(() =>
            {
                ShutdownGuard(() =>
                {
                    _eventTokenSource.Token.ThrowIfCancellationRequested();
                    if (IsValidControl())
                        OnSetFocusEvent(new MediaManagerEventArgs());
                });
            });

            System.Threading.Tasks.Task.Factory.StartNew(action).ContinueWith(ADSDKControlsLibTrace.TaskComplete);
        }

        private void _videoControlInstance_OnControlRightMouseClick(OverlayControlClickRequest request)
        {
            // Check subscribers, COULD do this inside the task, but we're on the UI thread here, so try to minimize
            // impact on the UI.
            if (!StaticHelper.IsEventSubscribed(OverlayRightClickEvent))
                return;

            try
            {
                // This runs on the calling thread, not in a task, so handlers run before the
                // native callback returns. A slow handler delays the caller, and exceptions are
                // logged and not passed back to the native control.
                if (IsValidControl())
                    OnOverlayRightClickEvent(new OverlayControlClickRequestEventArgs(request));
            }
            catch (Exception ex)
            {
                ADSDKControlsLibTrace.WriteException(ex);
            }
        }



        private void videoControlInstance_MouseMove(int lx, int ly)
        {
            // The queued action checks the token inside the guard, so a cancelled move is dropped
            // before it is raised.
            if (!StaticHelper.IsEventSubscribed(VideoControlMouseMoveEvent))
                return;

            Action action = new Action(() =>
            {
                ShutdownGuard(() =>
                {
                    _eventTokenSource.Token.ThrowIfCancellationRequested();
                    if (IsValidControl())
                        OnMouseMoveEvent(new MouseMoveEventArgs(lx, ly));
                });
            });

            System.Threading.Tasks.Task.Factory.StartNew(action).ContinueWith(ADSDKControlsLibTrace.TaskComplete);
        }

        private void videoControlInstance_DragAction(int lx, int ly, bool firstDragEvent)
        {
            // The drag coordinates and first-drag flag are captured by value for the background
            // task.
            if (!StaticHelper.IsEventSubscribed(VideoControlDragActionEvent))
                return;

            Action action = new Action(() =>
            {
                ShutdownGuard(() =>
                {
                    _eventTokenSource.Token.ThrowIfCancellationRequested();
                    if (IsValidControl())
                        OnDragActionEvent(new DragActionEventArgs(lx, ly, firstDragEvent));
                });
            });

            System.Threading.Tasks.Task.Factory.StartNew(action).ContinueWith(ADSDKControlsLibTrace.TaskComplete);
        }

        private void _videoControlInstance_ExternalCameraControlAction(VideoPtzControlAction action)
        {
            // Check subscribers, COULD do this inside the task, but we're on the UI thread here, so try to minimize
            // impact on the UI.
            if (!StaticHelper.IsEventSubscribed(ExternalCameraControlAction))
                return;

            Action externalCameraControlAction = new Action(() =>
            {
                // The token is checked before validity, outside any ShutdownGuard.
                _eventTokenSource.Token.ThrowIfCancellationRequested();
                if (IsValidControl())
                    OnCameraControlActionEvent(new ExternalCameraControlActionEventArgs(action));
            });

            System.Threading.Tasks.Task.Factory.StartNew(externalCameraControlAction).ContinueWith(ADSDKControlsLibTrace.TaskComplete);
        }

        private void _videoControlInstance_ExternalCameraPtzBeginRequest(VideoPtzBeginControlRequest request)
        {
            // Check subscribers, COULD do this inside the task, but we're on the UI thread here, so try to minimize
            // impact on the UI.
            if (!StaticHelper.IsEventSubscribed(ExternalCameraPtzBeginRequest))
                return;

            try
            {
                // Raised on the calling thread for the same reason as the right click, with
                // exceptions logged and swallowed here.
                if (IsValidControl())
                    OnExternalCameraPtzBeginRequestEvent(new ExternalCameraPtzBeginRequestEventArgs(request));
            }
            catch (Exception ex)
            {
                ADSDKControlsLibTrace.WriteException(ex);
            }
        }

        private void _videoControlInstance_AddVirtualPreset(int paneId, VirtualPresetItem virtualPreset)
        {
            // Check subscribers, COULD do this inside the task, but we're on the UI thread here, so try to minimize
            // impact on the UI.
            if (!StaticHelper.IsEventSubscribed(AddVirtualPresetEvent))
                return;

            Action addVirtualPreset = new Action(() =>
            {
                _eventTokenSource.Token.ThrowIfCancellationRequested();
                if (IsValidControl())
                {
                    OnAddVirtualPresetEvent(new VirtualPresetEventArgs(paneId, virtualPreset));
                    // The preset object is released only after the handler returns, so subscribers
                    // must copy whatever they need from it during the call and must not keep the
                    // reference. If the control is not valid, the release is skipped along with
                    // the event.
                    System.Runtime.InteropServices.Marshal.FinalReleaseComObject(virtualPreset);
                }
            });

            System.Threading.Tasks.Task.Factory.StartNew(addVirtualPreset).ContinueWith(ADSDKControlsLibTrace.TaskComplete);
        }

        private void _videoControlInstance_RemoveVirtualPreset(int paneId, VirtualPresetItem virtualPreset)
        {
            // Check subscribers, COULD do this inside the task, but we're on the UI thread here, so try to minimize
            // impact on the UI.
            if (!StaticHelper.IsEventSubscribed(RemoveVirtualPresetEvent))
                return;

            Action removeVirtualPreset = new Action(() =>
            {
                _eventTokenSource.Token.ThrowIfCancellationRequested();
                if (IsValidControl())
                {
                    OnRemoveVirtualPresetEvent(new VirtualPresetEventArgs(paneId, virtualPreset));
                    // As with the add event, the preset is released after the handler returns.
                    // Handlers must not keep it, and nothing here touches it again afterwards.
                    System.Runtime.InteropServices.Marshal.FinalReleaseComObject(virtualPreset);
                }
            });

            System.Threading.Tasks.Task.Factory.StartNew(removeVirtualPreset).ContinueWith(ADSDKControlsLibTrace.TaskComplete);
        }

        private void _videoControlInstance_UpdateVirtualPreset(int paneId, VirtualPresetItem virtualPreset)
        {
            // Check subscribers, COULD do this inside the task, but we're on the UI thread here, so try to minimize
            // impact on the UI.
            if (!StaticHelper.IsEventSubscribed(UpdateVirtualPresetEvent))
                return;

            Action updateVirtualPreset = new Action(() =>
            {
                _eventTokenSource.Token.ThrowIfCancellationRequested();
                if (IsValidControl())
                {
                    OnUpdateVirtualPresetEvent(new VirtualPresetEventArgs(paneId, virtualPreset));
                    // Released after the handler returns, and only when the control is valid. A
                    // handler that stores the preset holds an object it can no longer use.
                    System.Runtime.InteropServices.Marshal.FinalReleaseComObject(virtualPreset);
                }
            });

            System.Threading.Tasks.Task.Factory.StartNew(updateVirtualPreset).ContinueWith(ADSDKControlsLibTrace.TaskComplete);
        }

        private void _videoControlInstance_SetVirtualPreset(int paneId, VirtualPresetItem virtualPreset)
        {
            // Check subscribers, COULD do this inside the task, but we're on the UI thread here, so try to minimize
            // impact on the UI.
            if (!StaticHelper.IsEventSubscribed(SetVirtualPresetEvent))
                return;

            Action setVirtualPreset = new Action(() =>
            {
                _eventTokenSource.Token.ThrowIfCancellationRequested();
                if (IsValidControl())
                {
                    OnSetVirtualPresetEvent(new VirtualPresetEventArgs(paneId, virtualPreset));
                    // Released after the handler returns. Keep this call after the raise, because
                    // moving it earlier would hand subscribers an object that has already been
                    // released.
                    System.Runtime.InteropServices.Marshal.FinalReleaseComObject(virtualPreset);
                }
            });

            System.Threading.Tasks.Task.Factory.StartNew(setVirtualPreset).ContinueWith(ADSDKControlsLibTrace.TaskComplete);
        }

        private void _videoControlInstance_PaneAudioStateChange(int paneId, ResultCode result, AudioStatus status)
        {
            if (!StaticHelper.IsEventSubscribed(AudioStateChangeEvent))
                return;

            Action func = () =>
            {
                ShutdownGuard(() =>
                    {
                        if (IsValidControl())
                        {
                            // Here the token is checked only after the control is confirmed valid,
                            // which is the reverse of the order used for mouse and drag events.
                            _eventTokenSource.Token.ThrowIfCancellationRequested();
                            // The native status is matched by its name. Any name that has no
                            // PaneAudioStatus counterpart becomes Unknown and does not throw.
                            PaneAudioStatus audioStatus = GetEnumCode(status.ToString(), PaneAudioStatus.Unknown);
                            OnAudioStateChange(new AudioStateChangeEventArgs(paneId, GetMediaResultCode(result), audioStatus));
                        }
                    }
                );
            };

            System.Threading.Tasks.Task.Factory.StartNew(func).ContinueWith(ADSDKControlsLibTrace.TaskComplete);
        }

        #endregion

        #region API Methods

        public virtual MediaResultCode SetPaneLayout(string paneLayout)
        {
            // Set preview layout
            OnPreviewLayoutChange(new PreviewLayoutChangeEventArgs(paneLayout));
            // The preview change event above is raised before the guard, even when the control is
            // not ready or shutdown is under way.
            return ShutdownGuardResult(() =>
                {          
                    // This checks the raw control and its initialization flag rather than
                    // IsValidControl, because the instance may not be set yet and is set lazily
                    // below.
                    if (_axControl == null || _isAxControlInitialized == false)
                        return MediaResultCode.AudioDeviceSetupFailed; // Bad code for this one, but should return a code.

                    MediaResultCode mrc = MediaResultCode.MediaResultCodeUnknown;
                    try
                    {
                        // The instance is set lazily on the first layout call, before the native
                        // layout request is made.
                        if (!_instanceSet)
                            SetVideoControlInstance();

                        ResultCode resultCode = _axControl.SetPaneLayout(paneLayout);
                        mrc = GetMediaResultCode(resultCode);

                        // CurrentLayout is updated and the control resized only after the native
                        // call succeeds. A failed call leaves the previous layout in place.
                        if (mrc == MediaResultCode.Success)
                        {
                            // The same string sent to the native control is parsed here as XML, so
                            // a caller must pass a layout string that both accept.
                            CurrentLayout = VideoLayout.GetLayoutFromXml(paneLayout);
                            ResizeAxControl();
                        }
                    }
                    catch (Exception ex)
                    {
                        ADSDKControlsLibTrace.WriteException(ex);
                        // An exception becomes a result code, so callers never see it thrown from
                        // this method.
                        mrc = ADSDKControlsLibTrace.GetExceptionResultCode(ex);
                    }

                    return mrc;
                }
            );
        }

        public virtual MediaResultCode SetPanePermissions(int paneId, PanePermissions panePermissions)
        {
            return ShutdownGuardResult(() =>
                {
                    if (!IsValidControl())
                        return MediaResultCode.AudioDeviceSetupFailed; // Bad code for this one, but should return a code.

                    MediaResultCode mrc = MediaResultCode.MediaResultCodeUnknown;
                    try
                    {
                        ResultCode resultCode = _axControl.SetPanePermissions(paneId, panePermissions);
                        mrc = GetMediaResultCode(resultCode);
                    }
                    catch (Exception ex)
                    {
                        ADSDKControlsLibTrace.WriteException(ex);
                        mrc = ADSDKControlsLibTrace.GetExceptionResultCode(ex);
                    }
                    return mrc;
                }
            );
        }

        public virtual MediaResultCode NotifyPendingConnections(int connectionCount)
        {
            return ShutdownGuardResult(() =>
                {
                    if (!IsValidControl())
                        return MediaResultCode.AudioDeviceSetupFailed; // Bad code for this one, but should return a code.

                    MediaResultCode mrc = MediaResultCode.MediaResultCodeUnknown;
                    try
                    {
                        ResultCode resultCode = _axControl.NotifyPendingConnections(connectionCount);
                        mrc = GetMediaResultCode(resultCode);
                    }
                    catch (Exception ex)
                    {
                        ADSDKControlsLibTrace.WriteException(ex);
                        mrc = ADSDKControlsLibTrace.GetExceptionResultCode(ex);
                    }
                    return mrc;
                }
            );
        }

        public virtual MediaResultCode MediaStreamRender(int paneId, string mediaUri)
        {
            return ShutdownGuardResult(() =>
                {
                    if (!IsValidControl()) return MediaResultCode.AudioDeviceSetupFailed; // Bad code for this one, but should return a code.

                    MediaResultCode mrc = MediaResultCode.MediaResultCodeUnknown;
                    try
                    {
                        ResultCode resultCode = _axControl.MediaStreamRender(paneId, mediaUri);
                        mrc = GetMediaResultCode(resultCode);
                    }
                    catch (Exception ex)
                    {
                        ADSDKControlsLibTrace.WriteException(ex);
                        mrc = ADSDKControlsLibTrace.GetExceptionResultCode(ex);
                    }

                    return mrc;
                }
            );
        }

        public virtual MediaResultCode MediaStreamRender(int paneId, string mediaUri, int adminPort)
        {
            return ShutdownGuardResult(() =>
                {
                    if (!IsValidControl()) return MediaResultCode.AudioDeviceSetupFailed; // Bad code for this one, but should return a code.

                        MediaResultCode mrc = MediaResultCode.MediaResultCodeUnknown;
                    try
                    {
                        // The adminPort parameter is not passed in this call; it behaves the same
                        // as the two-argument overload.
                        ResultCode resultCode = _axControl.MediaStreamRender(paneId, mediaUri);
                        mrc = GetMediaResultCode(resultCode);
                    }
                    catch (Exception ex)
                    {
                        ADSDKControlsLibTrace.WriteException(ex);
                        mrc = ADSDKControlsLibTrace.GetExceptionResultCode(ex);
                    }

                    return mrc;
                }
            );
        }

        public virtual MediaResultCode MediaStreamStop(int paneId)
        {
            return ShutdownGuardResult(() =>
                {
                    if (!IsValidControl()) return MediaResultCode.AudioDeviceSetupFailed; // Bad code for this one, but should return a code.

                    MediaResultCode mrc = MediaResultCode.MediaResultCodeUnknown;
                    try
                    {
                        ResultCode resultCode = _axControl.MediaStreamStop(paneId);
                        mrc = GetMediaResultCode(resultCode);
                    }
                    catch (Exception ex)
                    {
                        ADSDKControlsLibTrace.WriteException(ex);
                        mrc = ADSDKControlsLibTrace.GetExceptionResultCode(ex);
                    }

                    return mrc;
                }
            );
        }

        public virtual MediaResultCode SetVideoControlMinimumSize(int minumumWidth, int minimumHeight)
        {
            // This method and those below it run outside ShutdownGuardResult, so they are not held
            // back by shutdown handling.
            if (!IsValidControl()) return MediaResultCode.AudioDeviceSetupFailed; // Bad code for this one, but should return a code.

             MediaResultCode mrc = MediaResultCode.MediaResultCodeUnknown;
            try
            {
                // This goes through the instance object rather than the hosted control, so it
                // depends on the instance having been set.
                ResultCode resultCode = _videoControlInstance.SetVideoControlMinimumSize(minumumWidth, minimumHeight);
                mrc = GetMediaResultCode(resultCode);
            }
            catch (Exception ex)
            {
                ADSDKControlsLibTrace.WriteException(ex);
                mrc = ADSDKControlsLibTrace.GetExceptionResultCode(ex);
            }

            return mrc;
        }

        /// <summary>
        /// Starts a live stream for capture purpose with given configuration 
        /// For single player or multiplayer cases
        /// Relevant to downstream operations like GenerateThumbnail() & GenerateTimeUnitVideo()
        /// </summary>
        /// <param name="config"> If you didn't create LiveImageCaptureStreamConfig object, the SDK default timeunit will be used i.e. one minute </param>       
        public virtual MediaResultCode StartLiveStreamCapture(LiveImageCaptureStreamConfig config)
        {
            if (!IsValidControl()) return MediaResultCode.AudioDeviceSetupFailed; // Bad code for this one, but should return a code.

             MediaResultCode mrc = MediaResultCode.MediaResultCodeUnknown;
            try
            {
                ResultCode resultCode = _axControl.StartLiveStreamCapture(config);
                mrc = GetMediaResultCode(resultCode);
            }
            catch (Exception ex)
            {
                ADSDKControlsLibTrace.WriteException(ex);
                mrc = ADSDKControlsLibTrace.GetExceptionResultCode(ex);
            }

            return mrc;
        }

        /// <summary>
        /// Stop any live feeds of this type that are currently running.
        /// Subscribe to the OnStreamCaptureStateUpdate event to verify that the stop operation has successfully completed.
        /// </summary>           
        public virtual MediaResultCode StopLiveStreamCapture()
        {
            if (!IsValidControl()) return MediaResultCode.AudioDeviceSetupFailed; // Bad code for this one, but should return a code.

             MediaResultCode mrc = MediaResultCode.MediaResultCodeUnknown;
            try
            {
                ResultCode resultCode = _axControl.StopLiveStreamCapture();
                mrc = GetMediaResultCode(resultCode);
            }
            catch (Exception ex)
            {
                ADSDKControlsLibTrace.WriteException(ex);
                mrc = ADSDKControlsLibTrace.GetExceptionResultCode(ex);
            }

            return mrc;
        }

        /// <summary>
        /// Gets the audio device status.
        /// </summary>
        public PipelineAudioNotification AudioDeviceStatus
        {
            get 
            {
                // This always returns None regardless of device state.
                return PipelineAudioNotification.None;
            }
        }

        /// <summary>
        /// Request an active audio stream to a client for the given pane.
        /// This is only valid for client applications.
        /// Subscribe to the AudioStateChange event to verify that the audio stream is actively being streamed.
        /// </summary>  
        public virtual MediaResultCode AudioStreamStart(int paneId)
        {
            if (!IsValidControl()) return MediaResultCode.AudioDeviceSetupFailed; // Bad code for this one, but should return a code.

             MediaResultCode mrc = MediaResultCode.MediaResultCodeUnknown;
            try
            {
                ResultCode resultCode = _axControl.AudioStreamStart(paneId);
                mrc = GetMediaResultCode(resultCode);
            }
            catch (Exception ex)
            {
                ADSDKControlsLibTrace.WriteException(ex);
                mrc = ADSDKControlsLibTrace.GetExceptionResultCode(ex);
            }

            return mrc;
        }

        /// <summary>
        /// Request that the active audio stream be stopped to the client.
        /// This is only valid for client applications.   
        /// Subscribe to the AudioStateChange event to verify that the active audio stream has been stopped.
        /// </summary> 
        public virtual MediaResultCode AudioStreamStop()
        {
            if (!IsValidControl()) return MediaResultCode.AudioDeviceSetupFailed; // Bad code for this one, but should return a code.

             MediaResultCode mrc = MediaResultCode.MediaResultCodeUnknown;
            try
            {
                ResultCode resultCode = _axControl.AudioStreamStop();
                mrc = GetMediaResultCode(resultCode);
            }
            catch (Exception ex)
            {
                ADSDKControlsLibTrace.WriteException(ex);
                mrc = ADSDKControlsLibTrace.GetExceptionResultCode(ex);
            }

            return mrc;
        }

        /// <summary>
        /// Gets the current date time.
        /// </summary>
        public virtual MediaResultCode GetCurrentDateTime(int paneId, out DateTime dateTimeUTC, out DateTime dateTimeLocal, out string dateTimeZone)
        {
            // The out values are set first so every return path, including failure, yields
            // MinValue and an empty zone.
            dateTimeUTC = DateTime.MinValue;
            dateTimeLocal = DateTime.MinValue;
            dateTimeZone = string.Empty;

            // Shutdown is held off from here until the finally block permits it, and
            // PermitShutdown runs only when this check succeeded.
            if (CanForestallShutdown())
            {
                MediaResultCode mrc = MediaResultCode.MediaResultCodeUnknown;
                try
                {
                    // An early return inside the try still reaches the finally block, so the
                    // shutdown hold is always released.
                    if (!IsValidControl()) return MediaResultCode.AudioDeviceSetupFailed; // Bad code for this one, but should return a code.

                    string dateTimeUTCstr = string.Empty;
                    string dateTimeLocalstr = string.Empty;
                    string timezone = string.Empty;
                    ResultCode resultCode = _axControl.GetCurrentDateTime(paneId, out dateTimeUTCstr, out dateTimeLocalstr, out timezone);
                    mrc = GetMediaResultCode(resultCode);

                    if (mrc == MediaResultCode.Success)
                    {
                        // An empty string from the native call leaves MinValue in place instead of
                        // being parsed.
                        if (!string.IsNullOrEmpty(dateTimeUTCstr))
                            dateTimeUTC = FormatMediaKitDateTime(dateTimeUTCstr);

                        if (!string.IsNullOrEmpty(dateTimeLocalstr))
                            dateTimeLocal = FormatMediaKitDateTime(dateTimeLocalstr);

                        // The zone is copied only on success. On failure it stays empty even if
                        // the native call filled it.
                        dateTimeZone = timezone;
                    }
                }
                catch (Exception ex)
                {
                    ADSDKControlsLibTrace.WriteException(ex);
                    mrc = ADSDKControlsLibTrace.GetExceptionResultCode(ex);
                }
                finally
                {
                    PermitShutdown();
                }

                return mrc;
            }

            // Reached when shutdown cannot be held off. The out values keep their defaults.
            return MediaResultCode.AudioDeviceSetupFailed; // Bad code for this one, but should return a code.
        }
        #endregion
    }
}
