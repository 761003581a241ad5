using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using CalraNia.Sdk.ControlsLib.Common;
using CalraNia.Sdk.ControlsLib.Interface;
using CalraNia.Sdk.ControlsLib.Schema;
using AxCalraNia.Sdk;

namespace CalraNia.Sdk.ControlsLib.UserControls
{
    /// <summary>
    ///     Interaction logic for MediaRendererV2.xaml
    /// </summary>
    public partial class MediaRendererV2 : UserControl, IMediaManager2, IMediaManager3, IMediaManager4, IMediaManager, IPtz4,
                                           Interface.IExternalInteraction, IWarp, IPtz3, IPtz2, IPtz, Interface.IStreaming, IInvestigator,
                                           IVideoSuspension, IBandwidthLimiter, IStillImageCapture, Interface.IOverlay2, Interface.IOverlay,
                                           Interface.IPlayback2, Interface.IPlayback, Interface.IStreamingPlayback, IOverlaySurface, IDisposable
    {
        private AxVideoControl _axControl;
        private VideoControlClass _videoControlInstance;

        internal Grid grid1;

        internal double WidthInDesignMode = 480;
        internal double HeightInDesignMode = 360;
        internal SolidColorBrush BackGroundInDesignMode = Brushes.Black;
        internal SolidColorBrush FontColorInDesignMode = Brushes.White;
        internal string MessageInDesignMode = "Video control in design mode";

        private bool _instanceSet;
        private bool _isAxControlInitialized;
        private System.Windows.Forms.Integration.WindowsFormsHost _hwndHost;

        /// Decouple the user interface from logic by allowing event handlers to run asynchronously.

        ///
        /// <remarks>
        /// We use a Cancellation Token source to enable us to cancel all currently pending tasks.  This is done when the 
        /// materials handler receives its final Destroy message and is in the process of guaranteed shutdown.
        /// This is to support the scenario where a client program executes a rapid succession of initialize-stream_video-destroy
        /// call patterns and also the usage scenario where the client program only creates one instance of the SDK but exits the
        /// process without ever globally tearing down internal SDK members.
        /// </remarks>
        private List<System.Threading.Tasks.Task> _eventTasks;
        private CancellationTokenSource _eventTokenSource;
        private object _taskListLock;
        internal readonly int TaskWaitTimeout = 60000;

        /// <summary>
        /// Guards against callers who would throw Shutdown() and then Initialize() in rapid succession.
        /// Callers who check this guard and find that the control is in the process of shutting down do nothing.
        /// </summary>
        private ManualResetEventSlim _shutdownGuard;
        private bool _shuttingDown;
        private int _refCount;

        // payload of current axControl media information
        VideoMode? _mode;

        private double _xScaleDPI;
        private double _yScaleDPI;

        private List<OverlayWindow> _overlayWindows = new List<OverlayWindow>();

        public MediaRendererV2()
        {
            // keep this first
            InitializeComponent();

            _eventTasks = new List<System.Threading.Tasks.Task>();
            _eventTokenSource = new CancellationTokenSource();
            _shutdownGuard = new ManualResetEventSlim(false);
            _taskListLock = new object();
            _xScaleDPI = 1;
            _yScaleDPI = 1;

            // In the designer, a placeholder of the design-mode size is shown and no ActiveX
            // control or event subscriptions are created. IsValidControl then stays false.
            if (DesignerProperties.GetIsInDesignMode(this))
            {
                //
                // Video control is presently in NOT supported in designer mode, so we will just add a text message
                // and a solid color that was exactly the same dimension as would the actual video control
                //
                grid1.Width = WidthInDesignMode;
                grid1.Height = HeightInDesignMode;
                grid1.Background = BackGroundInDesignMode;
                var textblock = new TextBlock
                {
                    HorizontalAlignment = System.Windows.HorizontalAlignment.Center,
                    VerticalAlignment = System.Windows.VerticalAlignment.Center,
                    Text = MessageInDesignMode,
                    Foreground = FontColorInDesignMode
                };

                grid1.Children.Add(textblock);
            }
            else
            {
                // Need to use the windows from host control.
                _hwndHost = new System.Windows.Forms.Integration.WindowsFormsHost();
                // This is necessary to avoid redraw issues with combo box in WinForms.
                _hwndHost.FlowDirection = FlowDirection.LeftToRight;
                _axControl = new AxVideoControl();
                _hwndHost.Child = _axControl;

                grid1.Children.Add(_hwndHost);

                _axControl.LeftMouseClick += axControl_LeftMouseClick;
                _axControl.RightMouseClick += axControl_RightMouseClick;
                _axControl.DoubleMouseClick += axControl_DoubleMouseClick;
                _axControl.OnCreated += axControl_OnCreated;
                _axControl.AudioNotificationEvent += _axControl_AudioNotificationEvent;
                _axControl.MediaStateChange += _axControl_MediaStateChange;
                _axControl.MediaPipelineError += _axControl_MediaPipelineError;
                _axControl.MediaConnectError += _axControl_MediaConnectError;
                _axControl.MediaConnectSuccess += _axControl_MediaConnectSuccess;
                _axControl.MediaConnectionLost += _axControl_MediaConnectionLost;
                _axControl.MouseWheelMove += _axControl_MouseWheelMove;
                _axControl.SetFocus += _axControl_SetFocus;

                // The instance may also be set later from axControl_OnCreated. The flag keeps it
                // from being set twice.
                if (!_instanceSet)
                    SetVideoControlInstance();
            }
        }

        #region IExternalInteraction
        public void SignalDragInitiated()
        {
            ShutdownGuard(() => {
                if (IsValidControl())
                {
                    this._videoControlInstance.SignalDragInitiated();
                }
            });
        }

        public void SetDragDropHighlighting(int paneId, DragDropHighlightType highlightingType)
        {
            ShutdownGuard(() => {
                if (IsValidControl())
                {
                    this._videoControlInstance.SetDragDropHighlighting(paneId, highlightingType);
                }
            });
        }

        public Point UnTranslatePoint(Point point)
        {
            // Subtracts the host's offset inside this control, so a point in control coordinates
            // becomes a point relative to the video host.
            Point topLeft = this.TranslatePoint(new Point(0,  0), this._hwndHost);
            return new Point(point.X - topLeft.X, point.Y - topLeft.Y);
        }

        #endregion IExternalInteraction

        /// <summary>
        /// Only the horizontal factor is reported. It stays 1 until ResizeAxControl has run with a
        /// presentation source.
        /// </summary>
        public double GetDpiScaling() // IWarp
        {
            return _xScaleDPI;
        }

        /// <summary>
        /// Holds the present known layout of the Video Control
        /// </summary>
        internal Layout CurrentLayout { get; private set; }

        #region properties

        /// <summary>
        /// Takes the text after the first underscore and parses it as a member name of T, so
        /// "ResultCode_Success" maps to the T member named "Success". An underscore at index 0 or
        /// no underscore at all gives enumDefault. A null or empty string also gives enumDefault. A
        /// parse failure is logged and gives enumDefault too.
        /// </summary>
        internal static T GetEnumCode<T>(string enumValue, T enumDefault)
        {
            try
            {
                if (!string.IsNullOrEmpty(enumValue))
                {
                    // Only the normal delimiter is the underscore
                    int indexer = enumValue.IndexOf("_", StringComparison.Ordinal);
                    if (indexer > 0)
                    {
                        return (T) Enum.Parse(typeof (T), enumValue.Substring((indexer + 1)).Trim());
                    }
                }
            }
            catch (Exception e)
            {
                ADSDKControlsLibTrace.WriteException(e);
            }
            return enumDefault;
        }

        /// <summary>
        /// Success is mapped directly. Any other code is mapped by name through the part after its
        /// prefix. A code with no counterpart of the same name in MediaResultCode becomes
        /// MaterialsExceptionError.
        /// </summary>
        private static MediaResultCode GetMediaResultCode(ResultCode resultCode)
        {
            if (resultCode == ResultCode.ResultCode_Success) return MediaResultCode.Success;

            return GetEnumCode(resultCode.ToString(), MediaResultCode.MediaResultCode_MaterialsExceptionError);
        }

        /// <summary>
        /// Expects at least 17 digits laid out as yyyyMMddHHmmss followed by three digits of
        /// milliseconds. Shorter input returns DateTime.MinValue. Characters after position 17 are
        /// ignored. Non-digit text or out-of-range fields throw from int.Parse or the DateTime
        /// constructor.
        /// </summary>
        internal static DateTime FormatMediaKitDateTime(string inputDate)
        {
            DateTime dateResult = DateTime.MinValue;
            if (inputDate.Length > 16)
            {
                dateResult = new DateTime(
                    int.Parse(inputDate.Substring(0, 4), CultureInfo.InvariantCulture),
                    int.Parse(inputDate.Substring(4, 2), CultureInfo.InvariantCulture),
                    int.Parse(inputDate.Substring(6, 2), CultureInfo.InvariantCulture),
                    int.Parse(inputDate.Substring(8, 2), CultureInfo.InvariantCulture),
                    int.Parse(inputDate.Substring(10, 2), CultureInfo.InvariantCulture),
                    int.Parse(inputDate.Substring(12, 2), CultureInfo.InvariantCulture),
                    int.Parse(inputDate.Substring(14, 3), CultureInfo.InvariantCulture));
            }
            return dateResult;
        }
        #endregion

        internal bool IsValidControl()
        {
            return (this._isAxControlInitialized
                    && this._videoControlInstance != null
                    && this._axControl != null);
        }

        /// <summary>
        /// Receives the antecedent task of a continuation. The wait is bounded by TaskWaitTimeout,
        /// which is 60000 ms, so a stuck handler delays this thread by at most one minute. Faults
        /// are unwrapped and logged rather than propagated.
        /// </summary>
        internal void RemoveCompletedTask(System.Threading.Tasks.Task task)
        {
            try
            {
                // Allow completion of forked tasks so that we won't block forever
                if (task != null)
                    task.Wait(TaskWaitTimeout);
            }
            catch (AggregateException aggEx)
            {
                foreach (var ex in aggEx.Flatten().InnerExceptions)
                    ADSDKControlsLibTrace.WriteException(ex);
            }
            catch (Exception e)
            {
                ADSDKControlsLibTrace.WriteException(e);
            }
            finally
            {
                // After disposing this task, it also sweeps every finished task out of
                // _eventTasks. The list therefore only grows by the tasks that are still running.
                if (task != null)
                {
                    // Explicit cleanup for working threads or else user mode
                    // will have a handle leak.  If the task has already been
                    // completed and we are here, then it is ready to be
                    // released.  The .Wait(timeout) above will effectively join
                    // and complete a safe call to task.Dispose().
                    task.Dispose();

                    try
                    {
                        // The sweep runs under the same lock that guards adding to _eventTasks, so
                        // it never races with an Add.
                        lock (_taskListLock)
                        {
                            List<System.Threading.Tasks.Task> completeTasks =
                                _eventTasks.FindAll(
                                    x => (x.Status == TaskStatus.RanToCompletion) || (x.Status == TaskStatus.Faulted) ||
                                         (x.Status == TaskStatus.Canceled));

                            if ((completeTasks != null) && (completeTasks.Count > 0))
                            {
                                completeTasks.ForEach(
                                    x =>
                                    {
                                        x.Dispose();
                                        if (_eventTasks.Contains(x))
                                        {
                                            _eventTasks.Remove(x);
                                        }
                                    });
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        ADSDKControlsLibTrace.WriteException(e);
                    }
                }
            }
        }

        #region ShutdownGuard

        /// <summary>
        /// Indicate that the video control is not shutting down and increment the guard counter if it is not.
        /// </summary>
        /// <returns>True if NOT shutting down, otherwise False.</returns>
        [MethodImpl(MethodImplOptions.Synchronized)]
        protected bool CanForestallShutdown()
        {
            bool goodToGo = false;
            if (!_shuttingDown)
            {
                _refCount++;
                _shutdownGuard.Reset();
                goodToGo = true;
            }
            return goodToGo;
        }

        /// <summary>
        /// Decrement the shutdown guard ref count but only if it is not already zero.
        /// If the ref count is already zero, the shutdown guard shall be signalled.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        protected void PermitShutdown()
        {
            if (_refCount > 0)
                _refCount--;

            if (_refCount == 0)
                _shutdownGuard.Set();
        }

        /// <summary>
        /// Stop any further guarded work and signal permission for Destroy to now continue shutting down.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        protected void SignalShutdown()
        {
            _shuttingDown = true;
        }

        /// <summary>
        /// Run an action method as a guarded method -- as long as we are guranteed that we are not shutting down.
        /// The guarded CanForestallShutdown() method returns true if the shutting down ref count and guard have
        /// been incremented, otherwise false if shutdown is in progress prior to the start of this method.
        /// </summary>
        protected void ShutdownGuard(Action action)
        {
            if (CanForestallShutdown())
            {
                try
                {
                    if (action != null)
                        action();
                }
                catch (Exception ex)
                {
                    ADSDKControlsLibTrace.WriteException(ex);
                }
                finally
                {
                    PermitShutdown();
                }
            }
        }

        /// <summary>
        /// Run an action method as a guarded method -- as long as we are guranteed that we are not shutting down.
        /// The guarded CanForestallShutdown() method returns true if the shutting down ref count and guard have
        /// been incremented, otherwise false if shutdown is in progress prior to the start of this method.
        /// </summary>
        protected MediaResultCode ShutdownGuardResult(Func<MediaResultCode> func)
        {
            MediaResultCode ret = MediaResultCode.MediaResultCode_SdkStateError;
            if (CanForestallShutdown())
            {
                try
                {
                    if (func != null)
                        ret = func();
                }
                catch (Exception ex)
                {
                    ADSDKControlsLibTrace.WriteException(ex);
                }
                finally
                {
                    PermitShutdown();
                }
            }
            return ret;
        }

        /// <summary>
        /// Run an action method as a guarded method -- as long as we are guranteed that we are not shutting down.
        /// The guarded CanForestallShutdown() method returns true if the shutting down ref count and guard have
        /// been incremented, otherwise false if shutdown is in progress prior to the start of this method.
        /// </summary>
        protected T ShutdownGuardResult<T>(Func<T> func)
        {
            T ret = default(T);
            if (CanForestallShutdown())
            {
                try
                {
                    if (func != null)
                        ret = func();
                }
                catch (Exception ex)
                {
                    ADSDKControlsLibTrace.WriteException(ex);
                }
                finally
                {
                    PermitShutdown();
                }
            }
            return ret;
        }

        /// <summary>
        /// Run an action method as a guarded method -- as long as we are guranteed that we are not shutting down.
        /// The guarded CanForestallShutdown() method returns true if the shutting down ref count and guard have
        /// been incremented, otherwise false if shutdown is in progress prior to the start of this method.
        /// </summary>
        protected T ShutdownGuardResult<T>(Func<T> func, T defaultValue)
        {
            T ret = defaultValue;
            if (CanForestallShutdown())
            {
                try
                {
                    if (func != null)
                        ret = func();
                }
                catch (Exception ex)
                {
                    ADSDKControlsLibTrace.WriteException(ex);
                }
                finally
                {
                    PermitShutdown();
                }
            }
            return ret;
        }
        #endregion

        /// <summary>
        /// WPF sizes are in device-independent units, but the hosted WinForms control needs
        /// physical pixels. At 150% scaling, a 400x300 grid becomes 600x450 pixels. Fractions are
        /// truncated by the int cast.
        /// </summary>
        private void ResizeAxControl()
        {
            var gridActualHeight = grid1.ActualHeight;
            var gridActualWidth = grid1.ActualWidth;

            // The presentation source is null before the control is connected to a window. In that
            // case the last known scale is kept, starting at 1.
            PresentationSource source = PresentationSource.FromVisual(this);
            if (source != null)
            {
                _xScaleDPI = source.CompositionTarget.TransformToDevice.M11;
                _yScaleDPI = source.CompositionTarget.TransformToDevice.M22;

                if ((_xScaleDPI != 1.0) || (_yScaleDPI != 1.0))
                {
                    gridActualWidth *= _xScaleDPI;
                    gridActualHeight *= _yScaleDPI;
                }
            }

            if (_axControl != null)
                _axControl.SetBounds(0, 0, (int)(gridActualWidth), (int)(gridActualHeight));
        }

        #region events

        public event EventHandler<MediaManagerEventArgs> MediaPaneRightClicked;

        public static event EventHandler<PreviewLayoutChangeEventArgs> PreviewLayoutChange;

        protected virtual void OnPreviewLayoutChange(PreviewLayoutChangeEventArgs e)
        {
            EventHandler<PreviewLayoutChangeEventArgs> handler = PreviewLayoutChange;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        protected virtual void OnMediaPaneRightClicked(MediaManagerEventArgs e)
        {
            EventHandler<MediaManagerEventArgs> handler = MediaPaneRightClicked;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        #region axControl Events

        /// <summary>
        /// Negative pane ids mean the click was not on a pane and are not reported. The event
        /// object is built only when there is a subscriber.
        /// </summary>
        private void axControl_LeftMouseClick(object sender, VideoControlEvents_LeftMouseClickEvent e)
        {
            if (e.lPaneId < 0)
                return;

            if (!MediaPaneClicked.IsEventSubscribed())
                return;

            OnMediaPaneClicked(new MediaManagerEventArgs(e.lPaneId, MediaResultCode.Success));
        }

        private void axControl_RightMouseClick(object sender, VideoControlEvents_RightMouseClickEvent e)
        {
            if (e.paneId < 0)
                return;

            if (!MediaPaneRightClicked.IsEventSubscribed())
                return;

            OnMediaPaneRightClicked(new MediaManagerEventArgs(e.paneId, MediaResultCode.Success));
        }

        private void axControl_DoubleMouseClick(object sender, VideoControlEvents_DoubleMouseClickEvent e)
        {
            if (e.paneId < 0)
                return;

            if (!MediaPaneDoubleClicked.IsEventSubscribed())
                return;

            OnMediaPaneDoubleClicked(new MediaManagerEventArgs(e.paneId, MediaResultCode.Success));
        }

        /// <summary>
        /// This runs synchronously under the shutdown guard. _shuttingDown is checked again between
        /// steps, so a shutdown signalled midway stops the remaining steps. The control counts as
        /// initialized only on a success result, but OnCreated is raised with the mapped code
        /// either way.
        /// </summary>
        private void axControl_OnCreated(object sender, VideoControlEvents_OnCreatedEvent e)
        {
            ShutdownGuard(() =>
            {
                try
                {
                    if (e.result == ResultCode.ResultCode_Success)
                    {
                        _isAxControlInitialized = true;
                    }

                    if (_shuttingDown)
                        return;

                    if (!_instanceSet)
                        SetVideoControlInstance();

                    if (_shuttingDown)
                        return;

                    // A pane id of -1 marks this as a control-wide notification rather than one
                    // for a single pane.
                    OnCreated(new MediaManagerEventArgs(-1, GetMediaResultCode(e.result)));

                    if (_shuttingDown)
                        return;

                    this.ResizeAxControl();
                }
                catch (Exception oddIceball)
                {
                    ADSDKControlsLibTrace.WriteException(oddIceball);
                }
            });
        }

        /// <summary>
        /// The event is raised on a thread-pool task so the native callback returns at once. Once
        /// the token is cancelled, the throw inside the guard is caught and logged there, and the
        /// event is not raised. Status names that do not parse map to AudioOff.
        /// </summary>
        private void _axControl_AudioNotificationEvent(object sender, VideoControlEvents_AudioNotificationEventEvent e)
        {
            if (!AudioNotificationEvent.IsEventSubscribed()) return;

            System.Threading.Tasks.Task task = System.Threading.Tasks.Task.Factory.StartNew(() =>
            {
                ShutdownGuard(() =>
                {
                    if (IsValidControl())
                    {
                        this._eventTokenSource.Token.ThrowIfCancellationRequested();
                        PipelineAudioNotification audioStatus = GetEnumCode(e.audioStatus.ToString(), PipelineAudioNotification.AudioOff);

                        AudioNotificationEventArgs args = new AudioNotificationEventArgs(audioStatus);
                        OnAudioNotificationEvent(args);
                    }               
                });
            });

            // These tasks are not added to _eventTasks. Their completion is handled only by
            // TaskComplete.
            task.ContinueWith(ADSDKControlsLibTrace.TaskComplete);
        }

        private void _axControl_MediaStateChange(object sender, VideoControlEvents_MediaStateChangeEvent e)
        {
            if (!MediaStateChangeEvent.IsEventSubscribed()) return;

            System.Threading.Tasks.Task task = System.Threading.Tasks.Task.Factory.StartNew(() =>
            {
                ShutdownGuard(() =>
                {
                    if (IsValidControl())
                    {
                        this._eventTokenSource.Token.ThrowIfCancellationRequested();
                        // Pane states that do not parse are reported as Loading.
                        MediaPaneState paneState = GetEnumCode(e.paneState.ToString(), MediaPaneState.MediaPaneState_Loading);
                        OnMediaStateChange(new MediaStateChangeEventArgs(e.paneId, GetMediaResultCode(e.result), paneState));
                    }
                });
            });

            task.ContinueWith(ADSDKControlsLibTrace.TaskComplete);
        }

        private void _axControl_MediaConnectionLost(object sender, VideoControlEvents_MediaConnectionLostEvent e)
        {
            if (!MediaConnectionLost.IsEventSubscribed()) return;

            System.Threading.Tasks.Task task = System.Threading.Tasks.Task.Factory.StartNew(() =>
            {
                ShutdownGuard(() =>
                {
                    if (IsValidControl())
                    {
                        this._eventTokenSource.Token.ThrowIfCancellationRequested();
                        OnMediaConnectionLost(new MediaManagerEventArgs(e.paneId, GetMediaResultCode(e.result)));
                    }               
                });
            });

            task.ContinueWith(ADSDKControlsLibTrace.TaskComplete);
        }

        private void _axControl_MediaConnectSuccess(object sender, VideoControlEvents_MediaConnectSuccessEvent e)
        {
            if (!MediaConnectSuccess.IsEventSubscribed()) return;

            System.Threading.Tasks.Task task = System.Threading.Tasks.Task.Factory.StartNew(() =>
            {
                ShutdownGuard(() =>
                {
                    if (IsValidControl())
                    {
                        this._eventTokenSource.Token.ThrowIfCancellationRequested();
                        OnMediaConnectSuccess(new MediaManagerEventArgs(e.paneId, GetMediaResultCode(e.result)));
                    }               
                });
            });

            task.ContinueWith(ADSDKControlsLibTrace.TaskComplete);
        }

        private void _axControl_MediaConnectError(object sender, VideoControlEvents_MediaConnectErrorEvent e)
        {
            if (!MediaConnectError.IsEventSubscribed()) return;

            System.Threading.Tasks.Task task = System.Threading.Tasks.Task.Factory.StartNew(() =>
            {
                ShutdownGuard(() =>
                {
                    if (IsValidControl())
                    {
                        this._eventTokenSource.Token.ThrowIfCancellationRequested();
                        OnMediaConnectError(new MediaManagerEventArgs(e.paneId, GetMediaResultCode(e.result)));
                    }               
                });
            });

            task.ContinueWith(ADSDKControlsLibTrace.TaskComplete);
        }

        private void _axControl_MediaPipelineError(object sender, VideoControlEvents_MediaPipelineErrorEvent e)
        {
            if (!MediaPipelineErrorEvent.IsEventSubscribed()) return;

            System.Threading.Tasks.Task task = System.Threading.Tasks.Task.Factory.StartNew(() =>
            {
                ShutdownGuard(() =>
                {
                    if (IsValidControl())
                    {
                        this._eventTokenSource.Token.ThrowIfCancellationRequested();
                        OnMediaPipelineError(new MediaManagerEventArgs(e.paneId, GetMediaResultCode(e.result)));
                    }               
                });
            });

            task.ContinueWith(ADSDKControlsLibTrace.TaskComplete);
        }
        #endregion

        #region VideoControl Events

        private void videoControl_MediaPaneFeatureInfo(IVideoPaneFeature args, ResultCode result)
        {
            if (!MediaPaneFeatureInfoEvent.IsEventSubscribed()) return;

            System.Threading.Tasks.Task task = System.Threading.Tasks.Task.Factory.StartNew(() =>
            {
                ShutdownGuard(() =>
                {
                    if (IsValidControl())
                    {
                        this._eventTokenSource.Token.ThrowIfCancellationRequested();
                        OnMediaPaneFeatureInfoEvent(new MediaPaneFeatureInfoEventArgs(args.paneId,
                            args.cameraName, args.recorderName, args.RecorderTimeZone,
                            args.IsAudio, args.IsPtz, args.IsStreaming));

                        // This is very important to cleanup the unmanaged object.
                        Marshal.FinalReleaseComObject(args);
                    }               
                });
            });

            task.ContinueWith(ADSDKControlsLibTrace.TaskComplete);
        }

        /// <summary>
        /// Unlike the other notifications, this one is raised synchronously on the calling thread.
        /// Subscriber exceptions are caught by the guard.
        /// </summary>
        private void videoControl_StreamingStarted(ResultCode result)
        {
            try
            {
                if ((StreamingStarted != null) && (StreamingStarted.GetInvocationList().Length < 1))
                    return;

                ShutdownGuard(() =>
                {
                    if ((StreamingStarted != null) && IsValidControl())
                        StreamingStarted(this, null);
                });
            }
            catch (Exception e)
            {
                ADSDKControlsLibTrace.WriteException(e);
            }
        }

        private void videoControl_StreamingStopped(ResultCode result)
        {
            if ((StreamingStopped != null) && (StreamingStopped.GetInvocationList().Length < 1))
                return;

            // The token is passed to StartNew, so a task cancelled before it starts never runs.
            // NotOnCanceled then skips RemoveCompletedTask for it. The task stored in _eventTasks
            // is the continuation, not the work task itself.
            System.Threading.Tasks.Task taskOp = System.Threading.Tasks.Task.Factory.StartNew(() =>
            {
                this._eventTokenSource.Token.ThrowIfCancellationRequested();

                ShutdownGuard(() =>
                {
                    if ((StreamingStopped != null) && IsValidControl())
                        StreamingStopped(this, null);
                });
            }, this._eventTokenSource.Token)
            .ContinueWith(this.RemoveCompletedTask, TaskContinuationOptions.NotOnCanceled);

            lock (_taskListLock)
            {
                _eventTasks.Add(taskOp);
            }
        }

        private void videoControl_StreamingStatus(int speed, bool isPaused, ResultCode result)
        {
            if (!StreamingStatusEvent.IsEventSubscribed()) return;

            System.Threading.Tasks.Task taskOp = System.Threading.Tasks.Task.Factory.StartNew(() =>
            {
                this._eventTokenSource.Token.ThrowIfCancellationRequested();

                ShutdownGuard(() =>
                {
                    if (IsValidControl())
                        OnStreamingStatusEvent(new StreamingEventArgs(speed, isPaused));
                });
            }, this._eventTokenSource.Token)
            .ContinueWith(this.RemoveCompletedTask, TaskContinuationOptions.NotOnCanceled);

            lock (_taskListLock)
            {
                _eventTasks.Add(taskOp);
            }
        }

        private void _videoControl_StreamingSelectionChange(bool isValidSelection, ResultCode result)
        {
            if (!StreamingSelectionChange.IsEventSubscribed()) return;

            System.Threading.Tasks.Task taskOp = System.Threading.Tasks.Task.Factory.StartNew(() =>
            {
                this._eventTokenSource.Token.ThrowIfCancellationRequested();

                ShutdownGuard(() =>
                {
                    if (IsValidControl())
                        OnStreamingSelectionChangeEvent(new StreamingSelectionChangeEventArgs(isValidSelection, GetMediaResultCode(result)));
                });
            }, this._eventTokenSource.Token)
            .ContinueWith(this.RemoveCompletedTask, TaskContinuationOptions.NotOnCanceled);

            lock (_taskListLock)
            {
                _eventTasks.Add(taskOp);
            }
        }

        /// <summary>
        /// This handler does not use the shutdown guard. A cancellation here faults the task, and
        /// the fault is passed to TaskComplete.
        /// </summary>
        private void videoControl_ToggleObjectTracking(int paneId, ResultCode result)
        {
            if (!ToggleObjectTrackingEvent.IsEventSubscribed()) return;

            System.Threading.Tasks.Task task = System.Threading.Tasks.Task.Factory.StartNew(() =>
            {
                if (IsValidControl())
                {
                    this._eventTokenSource.Token.ThrowIfCancellationRequested();

                    MediaResultCode mediaResultCode = GetMediaResultCode(result);
                    OnToggleObjectTrackingEvent(new MediaManagerEventArgs(paneId, mediaResultCode));
                }               
            });

            task.ContinueWith(ADSDKControlsLibTrace.TaskComplete);
        }
        #endregion
        #endregion
    }
}
