/*
 * Exposes the pane-automation, external camera control and clear-pane operations by forwarding
 * them to `_videoControlInstance` inside `ShutdownGuardResult`. Each of these calls turns library
 * result codes into `MediaResultCode` values and traces exceptions. It also raises virtual-preset
 * and external-PTZ events and keeps a list of overlay windows hosted on `_hwndHost`. Disposal
 * signals shutdown first, then destroys the ActiveX control and its host on the dispatcher thread
 * from a background task.
 */
using CalraNia.Sdk.ControlsLib.Common;
using CalraNia.Sdk.ControlsLib.Interface;
using System;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Forms.Integration;
using VideoLib = CalraNia.Sdk;
using CalraNia.Sdk;
using System.Threading.Tasks;

namespace CalraNia.Sdk.ControlsLib.UserControls
{
	public partial class MediaRendererV2 :UserControl, IMediaManager4, IMediaManager3, IMediaManager2, IMediaManager, IPtz4, IPtz3, IPtz2, IPtz, Interface.IStreaming, IInvestigator, IVideoSuspension, IBandwidthLimiter, IStillImageCapture, Interface.IOverlay2, Interface.IOverlay, Interface.IPlayback2, Interface.IPlayback, Interface.IExternalInteraction, IWarp, Interface.IStreamingPlayback, IOverlaySurface, IDisposable
	{
		//These items are exposed thru the interface but not thru the SOLRINIX. 
		//They are emulated her because they are specifically required.
		internal MediaResultCode GetAutomationDetails(out List<int> streamingPanes, out bool isStreaming, out List<IVideoPaneDetails3> panes)
		{
			// The outputs are set to empty lists and false up front, so a failed call still
			// returns non-null lists.
			streamingPanes = new List<int>();
			isStreaming = false;
			panes = new List<IVideoPaneDetails3>();
			// C# does not allow out parameters inside a lambda, so the guarded call writes to
			// these locals, and their values are copied into the outputs afterwards.
			Array streamingPanesArray = null;
			Array panesArray = null;
			bool _isStreaming = false;
			
			//NO PANE ID

			var result = ShutdownGuardResult(() =>
			{
				if (!IsValidControl()) return MediaResultCode.ControlException;

                // The library returns untyped arrays, which are filtered element by element below.
                var rc = _videoControlInstance.GetAutomationDetails2(out streamingPanesArray, out _isStreaming, out panesArray);
				if (rc != VideoLib.ResultCode.ResultCode_Success) return GetMediaResultCode(rc);

				return MediaResultCode.Success;
			});

			// On failure the caller gets the empty lists and false set at the top.
			if (result != MediaResultCode.Success)
				return result;

			//Assign
			isStreaming = _isStreaming;

			//create pane ID list
			if (streamingPanesArray != null)
            {
				object x;
				for (int i = 0, le = streamingPanesArray.Length; i < le; i++)
				{
					// Elements that are not boxed ints are skipped; for example, {3, "x", 5}
					// yields [3, 5].
					if ((x = streamingPanesArray.GetValue(i)) is int)
						streamingPanes.Add((int)x);
				}
			}

			if (panesArray != null)
			{
                IVideoPaneDetails3 item;
				for (int i = 0, le = panesArray.Length; i < le; i++)
				{
					// The `as` cast gives null for elements that don't implement
					// `IVideoPaneDetails3`, so those elements are dropped.
					if ((item = panesArray.GetValue(i) as IVideoPaneDetails3) != null)
						panes.Add(item);
				}
			}

			return MediaResultCode.Success;
		}

		#region IExternalInteraction
		/// <summary>
		/// Each of these raisers is a no-op when the event has no subscribers, because of the
		/// null-conditional invoke.
		/// </summary>
		public event EventHandler<VirtualPresetEventArgs> AddVirtualPresetEvent;
		private void OnAddVirtualPresetEvent(VirtualPresetEventArgs args)
		{
			AddVirtualPresetEvent?.Invoke(this, args);
		}

		public event EventHandler<VirtualPresetEventArgs> RemoveVirtualPresetEvent;
		private void OnRemoveVirtualPresetEvent(VirtualPresetEventArgs args)
		{
			RemoveVirtualPresetEvent?.Invoke(this, args);
		}

		public event EventHandler<VirtualPresetEventArgs> UpdateVirtualPresetEvent;
		private void OnUpdateVirtualPresetEvent(VirtualPresetEventArgs args)
		{
			UpdateVirtualPresetEvent?.Invoke(this, args);
		}

		public event EventHandler<VirtualPresetEventArgs> SetVirtualPresetEvent;
		void OnSetVirtualPresetEvent(VirtualPresetEventArgs args)
		{
			SetVirtualPresetEvent?.Invoke(this, args);
		}

		public event EventHandler<ExternalCameraPtzBeginRequestEventArgs> ExternalCameraPtzBeginRequest;
		private void OnExternalCameraPtzBeginRequestEvent(ExternalCameraPtzBeginRequestEventArgs args)
		{
			// Only this raiser runs its handlers inside `ShutdownGuard`; the other raisers invoke
			// their handlers directly.
			ShutdownGuard(() =>
			{
				ExternalCameraPtzBeginRequest?.Invoke(this, args);
			});
		}

		public event EventHandler<ExternalCameraControlActionEventArgs> ExternalCameraControlAction;
		private void OnCameraControlActionEvent(ExternalCameraControlActionEventArgs args)
		{
			ExternalCameraControlAction?.Invoke(this, args);
		}

		public MediaResultCode SetPaneExternalControlState(int paneId, bool externallyControlled)
		{
			return ShutdownGuardResult(() =>
			{
				if (!IsValidControl()) return MediaResultCode.ControlException;

				MediaResultCode ret = MediaResultCode.ExternalCameraControlError;
				try
				{
					// A null instance maps to `ResultCode.Control` and then passes through
					// `GetMediaResultCode` like any other library code.
					VideoLib.ResultCode rc = _videoControlInstance != null ? _videoControlInstance.SetPaneExternalControlState(paneId, externallyControlled) : VideoLib.ResultCode.Control;
					ret = GetMediaResultCode(rc);
				}
				catch (Exception e)
				{
					ADSDKControlsLibTrace.WriteException(e);
					// Exceptions are traced and turned into a result code instead of being thrown
					// to the caller.
					ret = ADSDKControlsLibTrace.GetExceptionResultCode(e);
				}

				return ret;
			});
		}

		public bool GetPaneExternalControlState(int paneId)
		{
			return ShutdownGuardResult(() =>
			{
				// False is returned for an invalid control, a null instance, a thrown exception or
				// a real "not external" state, so callers can't tell these cases apart.
				if (!IsValidControl()) return false;

				bool ret = false;
				try
				{
					ret = _videoControlInstance != null ? _videoControlInstance.GetPaneExternalControlState(paneId) : false;
				}
				catch (Exception e)
				{
					ADSDKControlsLibTrace.WriteException(e);
					ret = false;
				}

				return ret;
			});
		}

		public MediaResultCode SetVirtualPresets(int paneId, Array virtualPresets)
		{
			return ShutdownGuardResult(() =>
			{
				if (!IsValidControl()) return MediaResultCode.ControlException;

				MediaResultCode ret = MediaResultCode.ExternalCameraControlError;
				try
				{
					// Unlike `SetPaneExternalControlState`, there is no null check here, so a null
					// instance ends up in the catch and becomes a result code.
					VideoLib.ResultCode rc = _videoControlInstance.SetVirtualPresets(paneId, virtualPresets);
					ret = GetMediaResultCode(rc);
				}
				catch (Exception e)
				{
					ADSDKControlsLibTrace.WriteException(e);
					ret = ADSDKControlsLibTrace.GetExceptionResultCode(e);
				}

				return ret;
			});
		}

		#endregion
		/// <summary>
		/// Holds the most recent peer that WPF asked this control to create.
		/// </summary>
		internal MediaRendererV2AutomationPeer Peer { get; private set; }
		protected override AutomationPeer OnCreateAutomationPeer()
		{
			return Peer = new MediaRendererV2AutomationPeer(this);
		}


		#region OverlayWindows

		public MediaResultCode AddOverlayWindow(System.Windows.Controls.Panel parent, Guid windowID, int? paneID, out IOverlayWindow overlayWindow)
		{
			overlayWindow = null;

			if (parent == null)
			{
				return MediaResultCode.NonNullArgumentValueNotProvided;
			}
			else
			{
				// The window is attached to the shared `_hwndHost`; a null `paneID` is passed
				// through unchanged.
				OverlayWindow overlayWindowInstance = new OverlayWindow(_hwndHost, windowID, paneID);
				if (overlayWindowInstance == null)
					return MediaResultCode.OverlayWindowNotFound;
				else
				{
					overlayWindow = overlayWindowInstance;
					if (overlayWindow != null)
					{
						// The window is bound to its pane before it is tracked, so
						// `_overlayWindows` holds only initialized windows.
						overlayWindowInstance.InitAssociatedPane(_videoControlInstance, paneID);
						_overlayWindows.Add(overlayWindowInstance);
						return MediaResultCode.Success;
					}
					else
						return MediaResultCode.OverlayWindowNotFound;
				}
			}
		}

		public MediaResultCode RemoveOverlayWindow(IOverlayWindow overlayWindow)
		{
			if (overlayWindow == null)
			{
				return MediaResultCode.NonNullArgumentValueNotProvided;
			}
			else
			{
				// Matching uses the window ID, not the reference; the first match is closed before
				// it is untracked.
				var overlayWindowInstance = _overlayWindows?.FirstOrDefault(x => x.ID == overlayWindow.ID);
				if (overlayWindowInstance != null)
				{
					overlayWindowInstance.Close();
					_overlayWindows.Remove(overlayWindowInstance);
					return MediaResultCode.Success;
				}
				else
					return MediaResultCode.OverlayWindowNotFound;
			}
		}

		public MediaResultCode GetOverlayWindow(Guid id, out IOverlayWindow overlayWindow)
		{
			// A null `_overlayWindows` or an unknown ID leaves the output null and yields
			// `OverlayWindowNotFound`.
			var overlayWindowInstance = _overlayWindows?.FirstOrDefault(x => x.ID == id);

			overlayWindow = overlayWindowInstance;

			if (overlayWindow != null)
			{
				return MediaResultCode.Success;
			}
			else
				return MediaResultCode.OverlayWindowNotFound;
		}
		#endregion




		#region CleanUp

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool cleanup)
		{
			// get design mode 
			bool designMode = false;
			// If the design-mode query throws, the control is treated as running outside the
			// designer, so teardown still happens.
			try { designMode = DesignerProperties.GetIsInDesignMode(this); }
			catch (Exception) { designMode = false; }

			//If not in design mode.
			if (cleanup && !designMode)
			{
				// `_shuttingDown` makes a second `Dispose` return early instead of tearing down
				// twice.
				if (_shuttingDown) return;

				// The initialized flag is cleared and shutdown is signalled before any destruction
				// is queued.
				_isAxControlInitialized = false;

				SignalShutdown();

				// Teardown runs on a pool task that blocks on `Dispatcher.Invoke`, so the ActiveX
				// control and host are destroyed on the UI thread. `Dispose` returns before this
				// finishes.
				Task.Factory.StartNew(() =>
				{
					Dispatcher.Invoke(new Action(() => DestroyActiveXControl(_axControl)));

					// The instance reference is cleared only after the dispatcher call returns.
					_videoControlInstance = null;
				}).ContinueWith(ADSDKControlsLibTrace.TaskComplete); //this catches weird failures in TPL Task.
			}
		}

		/// <summary>
		/// Each cleanup stage has its own try block, so a failure disposing the control does not
		/// skip the host cleanup.
		/// </summary>
		void DestroyActiveXControl(AxCalraNia.Sdk.AxVideoControl control)
		{
			try
			{
				if (control != null) control.Dispose();
			}
			catch (Exception e) { ADSDKControlsLibTrace.WriteException(e); }

			try
			{
				//clean up the host
				if (grid1 != null && grid1.Children.Count > 0)
				{
					// The host is removed explicitly before `Clear` empties any remaining
					// children.
					grid1.Children.Remove(_hwndHost);
				}
				grid1?.Children?.Clear();
				if (_hwndHost != null)
				{
					_hwndHost.Dispose();
					// Nulling the field means a repeated cleanup skips disposing the host again.
					_hwndHost = null;
				}
			}
			catch (Exception e) { ADSDKControlsLibTrace.WriteException(e); }
		}
		#endregion
		#region IMediaManager

		public MediaResultCode ClearPane(int paneId)
		{
			return ShutdownGuardResult(() =>
			{
				if (!IsValidControl()) return MediaResultCode.ControlException;

				// This default is always overwritten, either by the mapped library code or by the
				// exception's result code.
				MediaResultCode ret = MediaResultCode.ControlNotLicensed;
				try
				{
					VideoLib.ResultCode rc = _videoControlInstance.ClearPane(paneId);
					ret = GetMediaResultCode(rc);
				}
				catch (Exception e)
				{
					ADSDKControlsLibTrace.WriteException(e);
					ret = ADSDKControlsLibTrace.GetExceptionResultCode(e);
				}
				return ret;
			});
		}

		#endregion

		#region Layout

		/// <summary>
		/// `_contentLoaded` makes repeated calls no-ops, so `grid1` is created and set as `Content`
		/// once.
		/// </summary>
		public void InitializeComponent()
		{
			if (_contentLoaded) return;
			_contentLoaded = true;

			grid1 = new System.Windows.Controls.Grid();
			Content = grid1;
		}

		#endregion
	}
}
