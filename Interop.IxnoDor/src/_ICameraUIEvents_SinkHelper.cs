/*
 * Implements the _ICameraUIEvents interface by forwarding each incoming event call to a matching
 * public delegate field. Every event method follows the same pattern: it reads its own field and,
 * if a handler is set, invokes it with the received arguments unchanged and in the same order.
 * Otherwise it returns without doing anything. The class keeps no other state than these fields
 * and the integer cookie. The internal constructor starts every field at null and the cookie at
 * zero, so a new helper ignores every event until code in the same assembly assigns handlers.
 */
using System.Security;
using System.Runtime.InteropServices;
namespace IxnoDor
{
	/// <summary>
	/// With ClassInterfaceType.None, COM sees no automatic class interface, so callers reach the
	/// object only through the interfaces it implements, here _ICameraUIEvents. The FHidden type
	/// library flag marks the type as hidden from browsing tools. Being sealed, the class cannot be
	/// subclassed to change how events are forwarded.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class _ICameraUIEvents_SinkHelper : _ICameraUIEvents
	{
		/// <summary>
		/// Each delegate field pairs with exactly one interface method of the same base name. A
		/// null field means that event is dropped. Because the fields are public rather than
		/// events, any holder of the helper can replace or combine handlers directly, for example
		/// with += to chain several.
		/// </summary>
		public _ICameraUIEvents_AuxillaryEventEventHandler m_AuxillaryEventDelegate;
		public _ICameraUIEvents_RunPatternEventEventHandler m_RunPatternEventDelegate;
		public _ICameraUIEvents_DomeMenuEventEventHandler m_DomeMenuEventDelegate;
		public _ICameraUIEvents_DefinePresetEventEventHandler m_DefinePresetEventDelegate;
		public _ICameraUIEvents_DefinePatternEventEventHandler m_DefinePatternEventDelegate;
		public _ICameraUIEvents_ClearPatternEventEventHandler m_ClearPatternEventDelegate;
		public _ICameraUIEvents_ArmAlarmEventEventHandler m_ArmAlarmEventDelegate;
		public _ICameraUIEvents_BeginSessionEventEventHandler m_BeginSessionEventDelegate;
		public _ICameraUIEvents_EndSessionEventEventHandler m_EndSessionEventDelegate;
		public _ICameraUIEvents_SetMaxSpeedEventEventHandler m_SetMaxSpeedEventDelegate;
		public _ICameraUIEvents_ResetSpeedEventEventHandler m_ResetSpeedEventDelegate;
		public _ICameraUIEvents_MonitorActiveEventEventHandler m_MonitorActiveEventDelegate;
		public _ICameraUIEvents_CameraActiveEventEventHandler m_CameraActiveEventDelegate;
		/// <summary>
		/// The EnterKey, MonitorActive, CameraActive and SiteActive handlers each take an integer
		/// id plus nButton, in that order, matching their interface methods.
		/// </summary>
		public _ICameraUIEvents_EnterKeyEventEventHandler m_EnterKeyEventDelegate;
		public _ICameraUIEvents_SiteActiveEventEventHandler m_SiteActiveEventDelegate;
		public _ICameraUIEvents_PanLeftEventEventHandler m_PanLeftEventDelegate;
		public _ICameraUIEvents_PanRightEventEventHandler m_PanRightEventDelegate;
		public _ICameraUIEvents_TiltUpEventEventHandler m_TiltUpEventDelegate;
		public _ICameraUIEvents_TiltDownEventEventHandler m_TiltDownEventDelegate;
		public _ICameraUIEvents_ZoomInEventEventHandler m_ZoomInEventDelegate;
		public _ICameraUIEvents_ZoomOutEventEventHandler m_ZoomOutEventDelegate;
		public _ICameraUIEvents_FocusNearEventEventHandler m_FocusNearEventDelegate;
		public _ICameraUIEvents_FocusFarEventEventHandler m_FocusFarEventDelegate;
		public _ICameraUIEvents_IrisOpenEventEventHandler m_IrisOpenEventDelegate;
		public _ICameraUIEvents_IrisCloseEventEventHandler m_IrisCloseEventDelegate;
		public _ICameraUIEvents_IrisAutoEventEventHandler m_IrisAutoEventDelegate;
		public _ICameraUIEvents_CameraLockEventEventHandler m_CameraLockEventDelegate;
		/// <summary>
		/// Flip, Logoff, HoldTour, RestartTour, NextCamera and PriorCamera handlers take only the
		/// short nButton.
		/// </summary>
		public _ICameraUIEvents_FlipEventEventHandler m_FlipEventDelegate;
		public _ICameraUIEvents_LogoffEventEventHandler m_LogoffEventDelegate;
		public _ICameraUIEvents_RunPresetEventEventHandler m_RunPresetEventDelegate;
		public _ICameraUIEvents_RunTourEventEventHandler m_RunTourEventDelegate;
		public _ICameraUIEvents_HoldTourEventEventHandler m_HoldTourEventDelegate;
		public _ICameraUIEvents_RestartTourEventEventHandler m_RestartTourEventDelegate;
		public _ICameraUIEvents_RunSalvoEventEventHandler m_RunSalvoEventDelegate;
		public _ICameraUIEvents_NextCameraEventEventHandler m_NextCameraEventDelegate;
		public _ICameraUIEvents_PriorCameraEventEventHandler m_PriorCameraEventDelegate;
		/// <summary>
		/// The seven handlers from Play through Eject share one shape, an integer VCR id followed
		/// by nButton.
		/// </summary>
		public _ICameraUIEvents_PlayEventEventHandler m_PlayEventDelegate;
		public _ICameraUIEvents_StopEventEventHandler m_StopEventDelegate;
		public _ICameraUIEvents_RewindEventEventHandler m_RewindEventDelegate;
		public _ICameraUIEvents_FastForwardEventEventHandler m_FastForwardEventDelegate;
		public _ICameraUIEvents_RecordEventEventHandler m_RecordEventDelegate;
		public _ICameraUIEvents_PauseEventEventHandler m_PauseEventDelegate;
		public _ICameraUIEvents_EjectEventEventHandler m_EjectEventDelegate;

		// Maintain cookie for connection point.
		public int m_dwCookie;
		// Implementation for interface _ICameraUIEvents

		#region _ICameraUIEvents_Members implementation
		public void AuxillaryEvent(int dwCameraID , bool bOn , bool bOption , short nButton)
		{
			// Forwards all four arguments unchanged. If the delegate combines several handlers,
			// they run in the order they were added. An exception from one skips the rest and
			// propagates back to whoever called this method.
			if (m_AuxillaryEventDelegate != null)
				m_AuxillaryEventDelegate(dwCameraID, bOn, bOption, nButton);
			else
				return;
		}

		/// <summary>
		/// Same forwarding as above with three arguments. The bOn flag is passed through as
		/// received; this method does not interpret it.
		/// </summary>
		public void RunPatternEvent(int dwCameraID , bool bOn , short nButton)
		{
			if (m_RunPatternEventDelegate != null)
				m_RunPatternEventDelegate(dwCameraID, bOn, nButton);
			else
				return;
		}

		/// <summary>
		/// Takes only nButton. A set handler receives exactly that value, so a call with 3 reaches
		/// the handler as 3.
		/// </summary>
		public void DomeMenuEvent(short nButton)
		{
			if (m_DomeMenuEventDelegate != null)
				m_DomeMenuEventDelegate(nButton);
			else
				return;
		}

		/// <summary>
		/// The first argument here is named dwDomeID, not a camera id, and is passed as is to the
		/// handler.
		/// </summary>
		public void DefinePresetEvent(int dwDomeID , short nButton)
		{
			if (m_DefinePresetEventDelegate != null)
				m_DefinePresetEventDelegate(dwDomeID, nButton);
			else
				return;
		}

		public void DefinePatternEvent(int dwCameraID , bool bOn , short nButton)
		{
			if (m_DefinePatternEventDelegate != null)
				m_DefinePatternEventDelegate(dwCameraID, bOn, nButton);
			else
				return;
		}

		/// <summary>
		/// Unlike DefinePatternEvent, this call carries no bOn flag, so its handler type takes just
		/// the id and button.
		/// </summary>
		public void ClearPatternEvent(int dwCameraID , short nButton)
		{
			if (m_ClearPatternEventDelegate != null)
				m_ClearPatternEventDelegate(dwCameraID, nButton);
			else
				return;
		}

		/// <summary>
		/// The first argument is an alarm id. It is forwarded with the flag and button in the same
		/// order.
		/// </summary>
		public void ArmAlarmEvent(int dwAlarmID , bool bOn , short nButton)
		{
			if (m_ArmAlarmEventDelegate != null)
				m_ArmAlarmEventDelegate(dwAlarmID, bOn, nButton);
			else
				return;
		}

		public void BeginSessionEvent(short nButton)
		{
			if (m_BeginSessionEventDelegate != null)
				m_BeginSessionEventDelegate(nButton);
			else
				return;
		}

		/// <summary>
		/// The only method with two short parameters. The handler receives nButton first and
		/// nEndIndex second, so swapping them in a handler signature would silently mix the values.
		/// </summary>
		public void EndSessionEvent(short nButton , short nEndIndex)
		{
			if (m_EndSessionEventDelegate != null)
				m_EndSessionEventDelegate(nButton, nEndIndex);
			else
				return;
		}

		public void SetMaxSpeedEvent(short nButton)
		{
			if (m_SetMaxSpeedEventDelegate != null)
				m_SetMaxSpeedEventDelegate(nButton);
			else
				return;
		}

		/// <summary>
		/// The only event with no arguments. The handler is invoked with none, and a missing
		/// handler makes the call a no-op.
		/// </summary>
		public void ResetSpeedEvent()
		{
			if (m_ResetSpeedEventDelegate != null)
				m_ResetSpeedEventDelegate();
			else
				return;
		}

		/// <summary>
		/// Monitor id and button pass straight through; no range check is made, so zero or negative
		/// ids reach the handler unchanged.
		/// </summary>
		public void MonitorActiveEvent(int dwMonitorID , short nButton)
		{
			if (m_MonitorActiveEventDelegate != null)
				m_MonitorActiveEventDelegate(dwMonitorID, nButton);
			else
				return;
		}

		public void CameraActiveEvent(int dwCameraID , short nButton)
		{
			if (m_CameraActiveEventDelegate != null)
				m_CameraActiveEventDelegate(dwCameraID, nButton);
			else
				return;
		}

		public void EnterKeyEvent(int dwMonitorID , short nButton)
		{
			if (m_EnterKeyEventDelegate != null)
				m_EnterKeyEventDelegate(dwMonitorID, nButton);
			else
				return;
		}

		public void SiteActiveEvent(int dwSiteID , short nButton)
		{
			if (m_SiteActiveEventDelegate != null)
				m_SiteActiveEventDelegate(dwSiteID, nButton);
			else
				return;
		}

		/// <summary>
		/// The four pan and tilt methods share this shape: a camera id plus button, forwarded as
		/// is.
		/// </summary>
		public void PanLeftEvent(int dwCameraID , short nButton)
		{
			if (m_PanLeftEventDelegate != null)
				m_PanLeftEventDelegate(dwCameraID, nButton);
			else
				return;
		}

		public void PanRightEvent(int dwCameraID , short nButton)
		{
			if (m_PanRightEventDelegate != null)
				m_PanRightEventDelegate(dwCameraID, nButton);
			else
				return;
		}

		public void TiltUpEvent(int dwCameraID , short nButton)
		{
			if (m_TiltUpEventDelegate != null)
				m_TiltUpEventDelegate(dwCameraID, nButton);
			else
				return;
		}

		public void TiltDownEvent(int dwCameraID , short nButton)
		{
			if (m_TiltDownEventDelegate != null)
				m_TiltDownEventDelegate(dwCameraID, nButton);
			else
				return;
		}

		/// <summary>
		/// Zoom, focus and iris open/close calls carry no camera id, only the bOn flag and the
		/// button.
		/// </summary>
		public void ZoomInEvent(bool bOn , short nButton)
		{
			if (m_ZoomInEventDelegate != null)
				m_ZoomInEventDelegate(bOn, nButton);
			else
				return;
		}

		public void ZoomOutEvent(bool bOn , short nButton)
		{
			if (m_ZoomOutEventDelegate != null)
				m_ZoomOutEventDelegate(bOn, nButton);
			else
				return;
		}

		public void FocusNearEvent(bool bOn , short nButton)
		{
			if (m_FocusNearEventDelegate != null)
				m_FocusNearEventDelegate(bOn, nButton);
			else
				return;
		}

		public void FocusFarEvent(bool bOn , short nButton)
		{
			if (m_FocusFarEventDelegate != null)
				m_FocusFarEventDelegate(bOn, nButton);
			else
				return;
		}

		public void IrisOpenEvent(bool bOn , short nButton)
		{
			if (m_IrisOpenEventDelegate != null)
				m_IrisOpenEventDelegate(bOn, nButton);
			else
				return;
		}

		public void IrisCloseEvent(bool bOn , short nButton)
		{
			if (m_IrisCloseEventDelegate != null)
				m_IrisCloseEventDelegate(bOn, nButton);
			else
				return;
		}

		/// <summary>
		/// IrisAutoEvent drops the flag that the other iris methods carry and forwards only
		/// nButton.
		/// </summary>
		public void IrisAutoEvent(short nButton)
		{
			if (m_IrisAutoEventDelegate != null)
				m_IrisAutoEventDelegate(nButton);
			else
				return;
		}

		/// <summary>
		/// Like the zoom and focus methods, takes a flag and button but no camera id.
		/// </summary>
		public void CameraLockEvent(bool bOn , short nButton)
		{
			if (m_CameraLockEventDelegate != null)
				m_CameraLockEventDelegate(bOn, nButton);
			else
				return;
		}

		public void FlipEvent(short nButton)
		{
			if (m_FlipEventDelegate != null)
				m_FlipEventDelegate(nButton);
			else
				return;
		}

		public void LogoffEvent(short nButton)
		{
			if (m_LogoffEventDelegate != null)
				m_LogoffEventDelegate(nButton);
			else
				return;
		}

		/// <summary>
		/// RunPresetEvent and RunTourEvent both forward a dome id and button. They match
		/// DefinePresetEvent's argument shape but go to separate handler fields.
		/// </summary>
		public void RunPresetEvent(int dwDomeID , short nButton)
		{
			if (m_RunPresetEventDelegate != null)
				m_RunPresetEventDelegate(dwDomeID, nButton);
			else
				return;
		}

		public void RunTourEvent(int dwDomeID , short nButton)
		{
			if (m_RunTourEventDelegate != null)
				m_RunTourEventDelegate(dwDomeID, nButton);
			else
				return;
		}

		public void HoldTourEvent(short nButton)
		{
			if (m_HoldTourEventDelegate != null)
				m_HoldTourEventDelegate(nButton);
			else
				return;
		}

		public void RestartTourEvent(short nButton)
		{
			if (m_RestartTourEventDelegate != null)
				m_RestartTourEventDelegate(nButton);
			else
				return;
		}

		/// <summary>
		/// The salvo id and button are forwarded together; an unset handler means the call returns
		/// immediately.
		/// </summary>
		public void RunSalvoEvent(int dwSalvoID , short nButton)
		{
			if (m_RunSalvoEventDelegate != null)
				m_RunSalvoEventDelegate(dwSalvoID, nButton);
			else
				return;
		}

		public void NextCameraEvent(short nButton)
		{
			if (m_NextCameraEventDelegate != null)
				m_NextCameraEventDelegate(nButton);
			else
				return;
		}

		public void PriorCameraEvent(short nButton)
		{
			if (m_PriorCameraEventDelegate != null)
				m_PriorCameraEventDelegate(nButton);
			else
				return;
		}

		/// <summary>
		/// Play, Stop, Rewind, FastForward, Record, Pause and Eject each forward a VCR id and
		/// button to their own field. Setting one does not affect the others.
		/// </summary>
		public void PlayEvent(int dwVcrID , short nButton)
		{
			if (m_PlayEventDelegate != null)
				m_PlayEventDelegate(dwVcrID, nButton);
			else
				return;
		}

		public void StopEvent(int dwVcrID , short nButton)
		{
			if (m_StopEventDelegate != null)
				m_StopEventDelegate(dwVcrID, nButton);
			else
				return;
		}

		public void RewindEvent(int dwVcrID , short nButton)
		{
			if (m_RewindEventDelegate != null)
				m_RewindEventDelegate(dwVcrID, nButton);
			else
				return;
		}

		public void FastForwardEvent(int dwVcrID , short nButton)
		{
			if (m_FastForwardEventDelegate != null)
				m_FastForwardEventDelegate(dwVcrID, nButton);
			else
				return;
		}

		public void RecordEvent(int dwVcrID , short nButton)
		{
			if (m_RecordEventDelegate != null)
				m_RecordEventDelegate(dwVcrID, nButton);
			else
				return;
		}

		public void PauseEvent(int dwVcrID , short nButton)
		{
			if (m_PauseEventDelegate != null)
				m_PauseEventDelegate(dwVcrID, nButton);
			else
				return;
		}

		/// <summary>
		/// Last event of the interface. It behaves like the other VCR methods, with no handler
		/// meaning nothing happens.
		/// </summary>
		public void EjectEvent(int dwVcrID , short nButton)
		{
			if (m_EjectEventDelegate != null)
				m_EjectEventDelegate(dwVcrID, nButton);
			else
				return;
		}
		#endregion

		/// <summary>
		/// Internal, so only code in this assembly can create a helper. Outside code can still
		/// receive an instance and set its public fields.
		/// </summary>
		internal _ICameraUIEvents_SinkHelper()
		{
			// These assignments repeat the runtime defaults of zero and null. A fresh instance
			// therefore has no handlers and a cookie of zero until fields are assigned.
			m_dwCookie = 0;
			m_AuxillaryEventDelegate = null;
			m_RunPatternEventDelegate = null;
			m_DomeMenuEventDelegate = null;
			m_DefinePresetEventDelegate = null;
			m_DefinePatternEventDelegate = null;
			m_ClearPatternEventDelegate = null;
			m_ArmAlarmEventDelegate = null;
			m_BeginSessionEventDelegate = null;
			m_EndSessionEventDelegate = null;
			m_SetMaxSpeedEventDelegate = null;
			m_ResetSpeedEventDelegate = null;
			m_MonitorActiveEventDelegate = null;
			m_CameraActiveEventDelegate = null;
			m_EnterKeyEventDelegate = null;
			m_SiteActiveEventDelegate = null;
			m_PanLeftEventDelegate = null;
			m_PanRightEventDelegate = null;
			m_TiltUpEventDelegate = null;
			m_TiltDownEventDelegate = null;
			m_ZoomInEventDelegate = null;
			m_ZoomOutEventDelegate = null;
			m_FocusNearEventDelegate = null;
			m_FocusFarEventDelegate = null;
			m_IrisOpenEventDelegate = null;
			m_IrisCloseEventDelegate = null;
			m_IrisAutoEventDelegate = null;
			m_CameraLockEventDelegate = null;
			m_FlipEventDelegate = null;
			m_LogoffEventDelegate = null;
			m_RunPresetEventDelegate = null;
			m_RunTourEventDelegate = null;
			m_HoldTourEventDelegate = null;
			m_RestartTourEventDelegate = null;
			m_RunSalvoEventDelegate = null;
			m_NextCameraEventDelegate = null;
			m_PriorCameraEventDelegate = null;
			m_PlayEventDelegate = null;
			m_StopEventDelegate = null;
			m_RewindEventDelegate = null;
			m_FastForwardEventDelegate = null;
			m_RecordEventDelegate = null;
			m_PauseEventDelegate = null;
			// Every delegate field is cleared here, so no handler survives into a new instance.
			m_EjectEventDelegate = null;
		}
	}
}
