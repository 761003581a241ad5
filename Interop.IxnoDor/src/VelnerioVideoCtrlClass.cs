/*
 * Wraps a COM control so managed code can create it with new and call it like an ordinary object.
 * Every event, method and property is extern, so the class holds no managed state. Each call goes
 * through the runtime to the one COM instance created with the object, and the runtime wires event
 * handlers to that instance's event sources. Most operations appear several times: once as public
 * members for the newest interface, and again as explicit implementations for each older
 * interface. Code typed against any of those interfaces therefore reaches the same object. Values
 * cross the boundary as shorts, ints, enums, BSTR strings and COM interface pointers, with no
 * checks on the managed side.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace IxnoDor
{
    /// <summary>
    /// A COM import class has no managed bodies. Creating it with new asks COM to create the object
    /// registered under this CLSID, and every member below forwards to that object. The
    /// ComSourceInterfaces string lists the event interfaces separated by a null character and ends
    /// with a double null. Each listed interface must stay in step with one of the _Event
    /// interfaces on the implements list, or hooking that event set fails at runtime.
    /// ClassInterfaceType.None means no class interface is generated, so callers reach the object
    /// only through the interfaces listed here.
    /// </summary>
    [ComImport, Guid("1B33918E-B218-11D3-BF35-00A0CC3DBDF9"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("IxnoDor._IVelnerioVideoCtrlEvents\0IxnoDor._IVelnerioVideoCtrlEvents2\0IxnoDor._IVelnerioVideoCtrlEvents3\0IxnoDor._ICameraUIEvents\0\0")]
    public class VelnerioVideoCtrlClass : IVelnerioVideoCtrl5, VelnerioVideoCtrl, _IVelnerioVideoCtrlEvents_Event, IVelnerioVideoCtrl, IVelnerioVideoCtrl2, IVelnerioVideoCtrl3, IVelnerioVideoCtrl4, _IVelnerioVideoCtrlEvents2_Event, _IVelnerioVideoCtrlEvents3_Event, _ICameraUIEvents_Event
    {
        /// <summary>
        /// The events are extern and virtual, with no managed delegate field behind them. Adding or
        /// removing a handler is done by the runtime against the event interfaces named in
        /// ComSourceInterfaces. The first thirteen events, through OnZoom, use delegate types from
        /// the _IVelnerioVideoCtrlEvents set.
        /// </summary>
        public virtual extern event _IVelnerioVideoCtrlEvents_OnPaneSelectEventHandler OnPaneSelect;
        /// <summary>
        /// The handler's signature is fixed by its delegate type. A handler with a different
        /// signature will not compile, so a change to the event interface must be matched in the
        /// delegate type too.
        /// </summary>
        public virtual extern event _IVelnerioVideoCtrlEvents_OnCameraDropEventHandler OnCameraDrop;
        /// <summary>
        /// Each subscription is a separate attach to the COM event source. Adding the same handler
        /// twice means it is called twice for each event.
        /// </summary>
        public virtual extern event _IVelnerioVideoCtrlEvents_OnRBClickEventHandler OnRBClick;
        /// <summary>
        /// Nothing in this class buffers or replays events. A handler attached after the control
        /// has raised this event never sees that occurrence.
        /// </summary>
        public virtual extern event _IVelnerioVideoCtrlEvents_OnCreatedEventHandler OnCreated;
        /// <summary>
        /// Removing a handler uses the same delegate instance that was added. A new delegate for
        /// the same method matches under normal delegate equality.
        /// </summary>
        public virtual extern event _IVelnerioVideoCtrlEvents_OnDestroyedEventHandler OnDestroyed;
        /// <summary>
        /// This is one of thirteen events on the first event interface. A handler here receives
        /// nothing from the other three event sets, which must be hooked separately.
        /// </summary>
        public virtual extern event _IVelnerioVideoCtrlEvents_OnUnexpectedDroppedConnectionEventHandler OnUnexpectedDroppedConnection;
        /// <summary>
        /// OnCameraControlSession and OnCameraControlSession2 are separate events on different
        /// event interfaces. A handler on one is not called for the other.
        /// </summary>
        public virtual extern event _IVelnerioVideoCtrlEvents_OnCameraControlSessionEventHandler OnCameraControlSession;
        /// <summary>
        /// The query events use their own delegate types. Any values passed to the handler are
        /// defined by that delegate, not by this class.
        /// </summary>
        public virtual extern event _IVelnerioVideoCtrlEvents_OnQueryFeatureListEventHandler OnQueryFeatureList;
        /// <summary>
        /// Like OnQueryFeatureList, this only forwards whatever the control raises. No list is
        /// built or stored in managed code.
        /// </summary>
        public virtual extern event _IVelnerioVideoCtrlEvents_OnQueryQuickViewListEventHandler OnQueryQuickViewList;
        /// <summary>
        /// This is the last of the three query events on the first event interface.
        /// </summary>
        public virtual extern event _IVelnerioVideoCtrlEvents_OnQueryPatternListEventHandler OnQueryPatternList;
        /// <summary>
        /// This event is separate from the ToggleFullScreen call. This class does not link the two,
        /// so a caller that wants both must call the method and handle the event itself.
        /// </summary>
        public virtual extern event _IVelnerioVideoCtrlEvents_OnFullScreenEventHandler OnFullScreen;
        /// <summary>
        /// OnIncidentDrop and OnCameraDrop are distinct events with distinct delegate types. A
        /// handler for one never receives the other.
        /// </summary>
        public virtual extern event _IVelnerioVideoCtrlEvents_OnIncidentDropEventHandler OnIncidentDrop;
        /// <summary>
        /// OnZoom closes the first event interface. The CameraZoomState property can be read at any
        /// time through the older interfaces without waiting for this event.
        /// </summary>
        public virtual extern event _IVelnerioVideoCtrlEvents_OnZoomEventHandler OnZoom;
        /// <summary>
        /// The next four events use delegate types from _IVelnerioVideoCtrlEvents2, the second
        /// entry in the ComSourceInterfaces list. Hooking them depends on that entry staying in
        /// step with the _IVelnerioVideoCtrlEvents2_Event interface on the implements list.
        /// </summary>
        public virtual extern event _IVelnerioVideoCtrlEvents2_OnCameraInfoEventHandler OnCameraInfo;
        /// <summary>
        /// This is a separate event source from the first interface. If the control does not offer
        /// the second event interface, attaching a handler here fails at runtime, while the first
        /// set still works.
        /// </summary>
        public virtual extern event _IVelnerioVideoCtrlEvents2_OnCameraRetryEventHandler OnCameraRetry;
        /// <summary>
        /// Mode itself is read-only on the older interfaces and is changed through SetMode. This
        /// event is only the notification side.
        /// </summary>
        public virtual extern event _IVelnerioVideoCtrlEvents2_OnModeChangeEventHandler OnModeChange;
        /// <summary>
        /// This is the session event from the second event interface, distinct from
        /// OnCameraControlSession above.
        /// </summary>
        public virtual extern event _IVelnerioVideoCtrlEvents2_OnCameraControlSession2EventHandler OnCameraControlSession2;
        /// <summary>
        /// The two events here use _IVelnerioVideoCtrlEvents3 delegate types, the third entry in
        /// ComSourceInterfaces.
        /// </summary>
        public virtual extern event _IVelnerioVideoCtrlEvents3_OnStreamingErrorEventHandler OnStreamingError;
        /// <summary>
        /// OnExportRequest is the last event from the third event interface.
        /// </summary>
        public virtual extern event _IVelnerioVideoCtrlEvents3_OnExportRequestEventHandler OnExportRequest;
        /// <summary>
        /// From here to the end of the list, 43 events use _ICameraUIEvents delegate types, the
        /// last entry in ComSourceInterfaces. Their names end in Event, so RunPatternEvent and its
        /// neighbours are clearly events. The public methods above keep their own names.
        /// </summary>
        public virtual extern event _ICameraUIEvents_AuxillaryEventEventHandler AuxillaryEvent;
        /// <summary>
        /// Each of these events is hooked through the same _ICameraUIEvents source. A failure to
        /// attach to that source affects this whole group, not just one event.
        /// </summary>
        public virtual extern event _ICameraUIEvents_RunPatternEventEventHandler RunPatternEvent;
        public virtual extern event _ICameraUIEvents_DomeMenuEventEventHandler DomeMenuEvent;
        public virtual extern event _ICameraUIEvents_DefinePresetEventEventHandler DefinePresetEvent;
        public virtual extern event _ICameraUIEvents_DefinePatternEventEventHandler DefinePatternEvent;
        public virtual extern event _ICameraUIEvents_ClearPatternEventEventHandler ClearPatternEvent;
        /// <summary>
        /// Like the other _ICameraUIEvents entries, this event has its own delegate type. Two
        /// events never share a delegate type here.
        /// </summary>
        public virtual extern event _ICameraUIEvents_ArmAlarmEventEventHandler ArmAlarmEvent;
        /// <summary>
        /// BeginSessionEvent and EndSessionEvent are separate events. A caller tracking a session
        /// must handle both.
        /// </summary>
        public virtual extern event _ICameraUIEvents_BeginSessionEventEventHandler BeginSessionEvent;
        public virtual extern event _ICameraUIEvents_EndSessionEventEventHandler EndSessionEvent;
        /// <summary>
        /// SetMaxSpeedEvent and ResetSpeedEvent come as a pair of separate events, each with its
        /// own handler list.
        /// </summary>
        public virtual extern event _ICameraUIEvents_SetMaxSpeedEventEventHandler SetMaxSpeedEvent;
        public virtual extern event _ICameraUIEvents_ResetSpeedEventEventHandler ResetSpeedEvent;
        public virtual extern event _ICameraUIEvents_MonitorActiveEventEventHandler MonitorActiveEvent;
        public virtual extern event _ICameraUIEvents_CameraActiveEventEventHandler CameraActiveEvent;
        public virtual extern event _ICameraUIEvents_EnterKeyEventEventHandler EnterKeyEvent;
        public virtual extern event _ICameraUIEvents_SiteActiveEventEventHandler SiteActiveEvent;
        /// <summary>
        /// The pan, tilt, zoom, focus and iris events that follow are each declared separately. A
        /// caller reacting to all of them attaches one handler per event.
        /// </summary>
        public virtual extern event _ICameraUIEvents_PanLeftEventEventHandler PanLeftEvent;
        public virtual extern event _ICameraUIEvents_PanRightEventEventHandler PanRightEvent;
        public virtual extern event _ICameraUIEvents_TiltUpEventEventHandler TiltUpEvent;
        public virtual extern event _ICameraUIEvents_TiltDownEventEventHandler TiltDownEvent;
        public virtual extern event _ICameraUIEvents_ZoomInEventEventHandler ZoomInEvent;
        public virtual extern event _ICameraUIEvents_ZoomOutEventEventHandler ZoomOutEvent;
        public virtual extern event _ICameraUIEvents_FocusNearEventEventHandler FocusNearEvent;
        public virtual extern event _ICameraUIEvents_FocusFarEventEventHandler FocusFarEvent;
        /// <summary>
        /// IrisOpenEvent, IrisCloseEvent and IrisAutoEvent are three independent events, not one
        /// event with a mode argument.
        /// </summary>
        public virtual extern event _ICameraUIEvents_IrisOpenEventEventHandler IrisOpenEvent;
        public virtual extern event _ICameraUIEvents_IrisCloseEventEventHandler IrisCloseEvent;
        public virtual extern event _ICameraUIEvents_IrisAutoEventEventHandler IrisAutoEvent;
        public virtual extern event _ICameraUIEvents_CameraLockEventEventHandler CameraLockEvent;
        public virtual extern event _ICameraUIEvents_FlipEventEventHandler FlipEvent;
        public virtual extern event _ICameraUIEvents_LogoffEventEventHandler LogoffEvent;
        /// <summary>
        /// RunPresetEvent and the tour events here are raised by the control. They are separate
        /// from any call a caller makes on this class.
        /// </summary>
        public virtual extern event _ICameraUIEvents_RunPresetEventEventHandler RunPresetEvent;
        public virtual extern event _ICameraUIEvents_RunTourEventEventHandler RunTourEvent;
        public virtual extern event _ICameraUIEvents_HoldTourEventEventHandler HoldTourEvent;
        public virtual extern event _ICameraUIEvents_RestartTourEventEventHandler RestartTourEvent;
        public virtual extern event _ICameraUIEvents_RunSalvoEventEventHandler RunSalvoEvent;
        public virtual extern event _ICameraUIEvents_NextCameraEventEventHandler NextCameraEvent;
        public virtual extern event _ICameraUIEvents_PriorCameraEventEventHandler PriorCameraEvent;
        /// <summary>
        /// The playback events from PlayEvent to EjectEvent close the _ICameraUIEvents list. They
        /// are separate from the streaming calls such as SetStreamingSpeed.
        /// </summary>
        public virtual extern event _ICameraUIEvents_PlayEventEventHandler PlayEvent;
        public virtual extern event _ICameraUIEvents_StopEventEventHandler StopEvent;
        public virtual extern event _ICameraUIEvents_RewindEventEventHandler RewindEvent;
        public virtual extern event _ICameraUIEvents_FastForwardEventEventHandler FastForwardEvent;
        public virtual extern event _ICameraUIEvents_RecordEventEventHandler RecordEvent;
        public virtual extern event _ICameraUIEvents_PauseEventEventHandler PauseEvent;
        /// <summary>
        /// EjectEvent is the last event declared. Adding an event means adding it to the matching
        /// _Event interface as well.
        /// </summary>
        public virtual extern event _ICameraUIEvents_EjectEventEventHandler EjectEvent;
        #region IVelnerioVideoCtrl5 Members

        /// <summary>
        /// InternalCall with MethodCodeType.Runtime tells the runtime to supply the body as a call
        /// into the COM object, so no managed code can be added here. The DispId is the number
        /// late-bound IDispatch callers use. It must match the control's type library, and the gaps
        /// between numbers are left as they are. A string argument is marshalled as a BSTR, so a
        /// null string arrives as a null BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(2)]
        public virtual extern void AddCamera([In, MarshalAs(UnmanagedType.BStr)] string bstrURL, [In] int lPort, [In] short sCamera, [In] short sPane, [In] short sWidth, [In] short sHeight, [In] short sQuality, [In] short sYThreshold, [In] short sUVThreshold);

        /// <summary>
        /// Identifies the target by the same address, port and camera triple that AddCamera and
        /// RemoveCamera take.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(3)]
        public virtual extern void RequestKey([In, MarshalAs(UnmanagedType.BStr)] string bstrURL, [In] int lPort, [In] short sCamera);

        /// <summary>
        /// Uses the same address, port and camera triple as AddCamera, not a pane number. A caller
        /// that only knows the pane has to keep its own mapping.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(4)]
        public virtual extern void RemoveCamera([In, MarshalAs(UnmanagedType.BStr)] string bstrURL, [In] int lPort, [In] short sCamera);

        /// <summary>
        /// SetMode takes the value as a short. The Mode property on the older interfaces is
        /// read-only, so this call is the only way shown to change it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(9)]
        public virtual extern void SetMode([In] short sMode);

        /// <summary>
        /// This takes only the target and the pane. Size, quality and thresholds are not passed,
        /// unlike AddCamera.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(10)]
        public virtual extern void AddDefaultCamera([In, MarshalAs(UnmanagedType.BStr)] string bstrURL, [In] int lPort, [In] short sCamera, [In] short sPane);

        /// <summary>
        /// No pane or target is given, unlike RemoveCamera, which needs the address, port and
        /// camera triple. Because of the attributes on every member, a failing HRESULT from the
        /// control is raised as a COM exception rather than returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(12)]
        public virtual extern void RemoveAllCameras();

        /// <summary>
        /// sSaveAll is a short flag rather than a bool. It goes to the control as a 16-bit integer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(14)]
        public virtual extern void SaveConfiguration([In, MarshalAs(UnmanagedType.BStr)] string bstrName, [In, MarshalAs(UnmanagedType.BStr)] string bstrLocation, [In] short sSaveAll);

        /// <summary>
        /// Takes the same name and location pair as SaveConfiguration, without the sSaveAll flag.
        /// Nothing here checks that a saved configuration exists. A failure comes back from the
        /// control as an exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(15)]
        public virtual extern void LoadConfiguration([In, MarshalAs(UnmanagedType.BStr)] string bstrName, [In, MarshalAs(UnmanagedType.BStr)] string bstrLocation);

        /// <summary>
        /// The XML comes back as an out BSTR. The interop layer turns it into a managed string and
        /// frees the native BSTR, so the caller has nothing to release.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(18)]
        public virtual extern void GetPaneSettings([In] short sPane, [MarshalAs(UnmanagedType.BStr)] out string pbstrXML);

        /// <summary>
        /// The URL list is passed as a single XML string, not as an array.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(22)]
        public virtual extern void SetUrlList([In, MarshalAs(UnmanagedType.BStr)] string bstrXMLURLs);

        /// <summary>
        /// The buffer is passed as a raw address in an int, not as an array. The marshaller neither
        /// copies nor pins it, so the memory at lpBuff must hold lNumBytes readable bytes for the
        /// whole call. FHidden only hides the member from type library browsers; it can still be
        /// called.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(24), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void ProcessDataBuffer([In] int lSessionID, [In] int lpBuff, [In] int lNumBytes);

        /// <summary>
        /// This passes its buffer the same way as ProcessDataBuffer. The caller keeps the memory
        /// alive and correctly sized for the duration of the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(25), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void ProcessCameraInfoBuffer([In] int lSessionID, [In] int lpBuff, [In] int lNumBytes);

        /// <summary>
        /// The bandwidth here is unsigned. Values above int.MaxValue can only be sent through this
        /// call, and negative values only through SetLimitBandwidth2.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(26)]
        public virtual extern void SetLimitBandwidth([In] uint dwBandwidth);

        /// <summary>
        /// Starts a session for one pane. IsCameraControlActive takes the same pane number and can
        /// be used to query the result.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(27)]
        public virtual extern void BeginCameraControlSession([In] short sPane);

        /// <summary>
        /// The result is a short, not a bool. Compare it against zero rather than casting it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(30)]
        public virtual extern short IsCameraControlActive([In] short sPane);

        /// <summary>
        /// The reference is marshalled both ways, so the control may replace the object the caller
        /// passed in. Read ppCCdirect after the call rather than keeping the earlier reference.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(31)]
        public virtual extern void InitDirectCameraControl([In, Out, MarshalAs(UnmanagedType.Interface)] ref VelnerioCamCtrl ppCCdirect);

        /// <summary>
        /// Takes no size or position. SetWindowPosition and SetOffsetPosition are the calls that
        /// pass explicit coordinates.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(32)]
        public virtual extern void Resize();

        /// <summary>
        /// All four values are 16-bit. Positions or sizes beyond the short range cannot be
        /// expressed through this call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(33)]
        public virtual extern void SetWindowPosition([In] short sX, [In] short sY, [In] short sWidth, [In] short sHeight);

        /// <summary>
        /// The target is named by the address, port and camera triple rather than by a pane number,
        /// in the same way as RemoveCamera.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(34)]
        public virtual extern void Set1x1Mode([In, MarshalAs(UnmanagedType.BStr)] string bstrURL, [In] int lPort, [In] short sCamera);

        /// <summary>
        /// The offset is 16-bit as well, so the same range limit as SetWindowPosition applies.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(36)]
        public virtual extern void SetOffsetPosition([In] short xPos, [In] short yPos);

        /// <summary>
        /// This takes an unsigned 16-bit value, unlike the signed shorts used elsewhere.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(37)]
        public virtual extern void ToggleFullScreen([In] ushort usValue);

        /// <summary>
        /// The user, password and domain are sent as separate BSTRs. sType is passed through as a
        /// short without being checked on the managed side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(38)]
        public virtual extern void SetUser([In] short sType, [In, MarshalAs(UnmanagedType.BStr)] string bstrUser, [In, MarshalAs(UnmanagedType.BStr)] string bstrPassword, [In, MarshalAs(UnmanagedType.BStr)] string bstrDomain);

        /// <summary>
        /// Both values are sent as BSTRs and are not kept anywhere in managed code. Each call
        /// passes them again.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(39)]
        public virtual extern void SetNCLicenseInfo([In, MarshalAs(UnmanagedType.BStr)] string bstrProductID, [In, MarshalAs(UnmanagedType.BStr)] string bstrLicenseKey);

        /// <summary>
        /// This is the signed counterpart of SetLimitBandwidth, with a different DispId. Both calls
        /// stay separate entry points on the control.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(41)]
        public virtual extern void SetLimitBandwidth2([In] int nBandwidth);

        /// <summary>
        /// The overlay is marshalled as IUnknown, so any COM object can be passed here. The State
        /// value is passed through unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(42)]
        public virtual extern void VideoOverlay([In, MarshalAs(UnmanagedType.IUnknown)] object pVideoOverlay, [In] short State);

        /// <summary>
        /// Takes no pane or target argument. It is declared on the public surface and on
        /// IVelnerioVideoCtrl2 and later, but not on IVelnerioVideoCtrl.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(45)]
        public virtual extern void RetryLostCameras();

        /// <summary>
        /// The RouterType value is sent as its underlying integer. The ComAliasName keeps the type
        /// library name for COM callers.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(47)]
        public virtual extern void SwitchCameraCommandRouter([In, ComAliasName("IxnoDor.RouterType")] RouterType RouterType, [In] short sPane);

        /// <summary>
        /// ShowUIControlOverlay and HideUIControlOverlay are separate calls, not one flag. The
        /// managed side does not record which one was called last.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(48)]
        public virtual extern void ShowUIControlOverlay([In] short sPane);

        /// <summary>
        /// This is the counterpart of ShowUIControlOverlay for the same pane number.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(49)]
        public virtual extern void HideUIControlOverlay([In] short sPane);

        /// <summary>
        /// The text is set per pane and sent as a BSTR, so it is passed through unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(50)]
        public virtual extern void SetVirtualMonitorText([In] short sPane, [In, MarshalAs(UnmanagedType.BStr)] string text);

        /// <summary>
        /// bstrStartFrame is a string, so the start position crosses the boundary as text. Its
        /// format is not converted on the managed side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(52)]
        public virtual extern void AddStreamingCamera([In, MarshalAs(UnmanagedType.BStr)] string bstrURL, [In] int lPort, [In] short sCamera, [In] short sPane, [In, MarshalAs(UnmanagedType.BStr)] string bstrStartFrame, [In] short sWidth, [In] short sHeight, [In] short sQuality, [In] short sYThreshold, [In] short sUVThreshold);

        /// <summary>
        /// This is the streaming form of AddDefaultCamera. It adds bstrStartFrame but, like
        /// AddDefaultCamera, omits the size, quality and threshold values that AddStreamingCamera
        /// takes.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(53)]
        public virtual extern void AddDefaultStreamingCamera([In, MarshalAs(UnmanagedType.BStr)] string bstrURL, [In] int lPort, [In] short sCamera, [In] short sPane, [In, MarshalAs(UnmanagedType.BStr)] string bstrStartFrame);

        /// <summary>
        /// The button mask is a short. Setting the top bit makes the value negative on the managed
        /// side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(54)]
        public virtual extern void EnableStreamingButtons([In] short sPane, [In] short sButtonMask);

        /// <summary>
        /// Takes the same button mask as EnableStreamingButtons but applies it without a pane
        /// number. The same sign rule applies when the top bit is set.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(55)]
        public virtual extern void EnableStreamingButtonsAllPanes([In] short sButtonMask);

        /// <summary>
        /// The speed is a 32-bit int here, while ChangeStreamingSpeed only takes a short direction
        /// flag.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(56)]
        public virtual extern void SetStreamingSpeed([In] short sPane, [In] int nSpeed);

        /// <summary>
        /// sForward is a 16-bit flag, not a speed value. SetStreamingSpeed and StepStream are the
        /// calls that take a 32-bit speed.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(57)]
        public virtual extern void ChangeStreamingSpeed([In] short sPane, [In] short sForward);

        /// <summary>
        /// nSpeed is a 32-bit int, the same width as in SetStreamingSpeed and the result of
        /// GetStreamingSpeed.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(58)]
        public virtual extern void StepStream([In] short sPane, [In] int nSpeed);

        /// <summary>
        /// The last frame comes back as an out BSTR in the same form bstrStartFrame accepts. It is
        /// converted and freed by the interop layer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(59)]
        public virtual extern void GetLastStreamingFrame([In] short sPane, [MarshalAs(UnmanagedType.BStr)] out string pbstrLastStreamingFrame);

        /// <summary>
        /// The speed comes back as the return value, not as an out parameter, unlike the string
        /// getters. It has the same 32-bit width that SetStreamingSpeed takes.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(60)]
        public virtual extern int GetStreamingSpeed([In] short sPane);

        /// <summary>
        /// The date and time are passed as text, so no DateTime conversion happens in managed code.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(61)]
        public virtual extern void SetStreamingDateTime([In] short sPane, [In, MarshalAs(UnmanagedType.BStr)] string bstrDateTime);

        /// <summary>
        /// The start time comes back as an out BSTR, text like the value SetStreamingDateTime
        /// accepts. The interop layer converts and frees it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(62)]
        public virtual extern void GetStreamStartTime([In] short sPane, [MarshalAs(UnmanagedType.BStr)] out string pbstrStreamStartTime);
        
        #endregion

        #region IVelnerioVideoCtrl Members

        /// <summary>
        /// Properties on a COM import class are extern as well. Each accessor carries its own
        /// InternalCall attribute, and a setter without one would have no body.
        /// </summary>
        extern int IVelnerioVideoCtrl.BorderStyle { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][param: In] set; }

        /// <summary>
        /// None of the properties has a public member on this class. Each one is reached only
        /// through a reference typed as one of the older interfaces. A bool in a COM signature is
        /// marshalled as a VARIANT_BOOL by default.
        /// </summary>
        extern bool IVelnerioVideoCtrl.BorderVisible { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][param: In] set; }

        /// <summary>
        /// An explicit implementation has no DispId attribute of its own. It is called only through
        /// an IVelnerioVideoCtrl reference, and the runtime routes it to that interface on the same
        /// COM object as the public AddCamera.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IVelnerioVideoCtrl.AddCamera([In, MarshalAs(UnmanagedType.BStr)] string bstrURL, [In] int lPort, [In] short sCamera, [In] short sPane, [In] short sWidth, [In] short sHeight, [In] short sQuality, [In] short sYThreshold, [In] short sUVThreshold);

        /// <summary>
        /// This is the IVelnerioVideoCtrl entry for RequestKey, with the same address, port and
        /// camera triple as the public member.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IVelnerioVideoCtrl.RequestKey([In, MarshalAs(UnmanagedType.BStr)] string bstrURL, [In] int lPort, [In] short sCamera);

        /// <summary>
        /// Through this interface, RemoveCamera still takes the triple, not a pane.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IVelnerioVideoCtrl.RemoveCamera([In, MarshalAs(UnmanagedType.BStr)] string bstrURL, [In] int lPort, [In] short sCamera);

        /// <summary>
        /// This is the only way to change Mode through an IVelnerioVideoCtrl reference, because
        /// that interface's Mode has only a getter.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IVelnerioVideoCtrl.SetMode([In] short sMode);

        /// <summary>
        /// Same arguments as the public AddDefaultCamera. The size, quality and thresholds are
        /// again left out.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IVelnerioVideoCtrl.AddDefaultCamera([In, MarshalAs(UnmanagedType.BStr)] string bstrURL, [In] int lPort, [In] short sCamera, [In] short sPane);
        
        /// <summary>
        /// Every get and every set is a separate call into the control. Nothing is cached, so
        /// reading the value twice makes two calls.
        /// </summary>
        extern short IVelnerioVideoCtrl.QualityDefault { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][param: In] set; }

        /// <summary>
        /// Reached through an IVelnerioVideoCtrl reference and forwarded to the same control as the
        /// public RemoveAllCameras.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IVelnerioVideoCtrl.RemoveAllCameras();

        /// <summary>
        /// Like most flags on this interface, DirectDraw is a short rather than a bool. Test it
        /// against zero.
        /// </summary>
        extern short IVelnerioVideoCtrl.DirectDraw { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][param: In] set; }

        /// <summary>
        /// sSaveAll is a 16-bit value here as well, matching the public SaveConfiguration.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IVelnerioVideoCtrl.SaveConfiguration([In, MarshalAs(UnmanagedType.BStr)] string bstrName, [In, MarshalAs(UnmanagedType.BStr)] string bstrLocation, [In] short sSaveAll);

        /// <summary>
        /// This takes the same name and location pair as SaveConfiguration on this interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IVelnerioVideoCtrl.LoadConfiguration([In, MarshalAs(UnmanagedType.BStr)] string bstrName, [In, MarshalAs(UnmanagedType.BStr)] string bstrLocation);

        /// <summary>
        /// ShowOverlay is a short, like the other display flags on this interface.
        /// </summary>
        extern short IVelnerioVideoCtrl.ShowOverlay { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][param: In] set; }

        /// <summary>
        /// This is a read-write short, with separate calls for get and set.
        /// </summary>
        extern short IVelnerioVideoCtrl.EnableRtClickMenu { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][param: In] set; }
        
        /// <summary>
        /// The XML is returned as an out BSTR and freed by the interop layer, as in the public
        /// GetPaneSettings.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IVelnerioVideoCtrl.GetPaneSettings([In] short sPane, [MarshalAs(UnmanagedType.BStr)] out string pbstrXML);

        /// <summary>
        /// LumaDefault and ChromaDefault are both 16-bit values, stored only in the control.
        /// </summary>
        extern short IVelnerioVideoCtrl.LumaDefault { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][param: In] set; }

        /// <summary>
        /// This is the counterpart of LumaDefault, another read-write short.
        /// </summary>
        extern short IVelnerioVideoCtrl.ChromaDefault { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][param: In] set; }

        /// <summary>
        /// Mode has only a getter. Changes go through SetMode.
        /// </summary>
        extern short IVelnerioVideoCtrl.Mode { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; }
        
        /// <summary>
        /// This has the same raw-address rules as the public ProcessDataBuffer: an int address that
        /// is neither copied nor pinned, and lNumBytes readable bytes for the whole call. FHidden
        /// only affects type library browsers.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        extern void IVelnerioVideoCtrl.ProcessDataBuffer([In] int lSessionID, [In] int lpBuff, [In] int lNumBytes);

        /// <summary>
        /// Passes its buffer the same way as ProcessDataBuffer on this interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        extern void IVelnerioVideoCtrl.ProcessCameraInfoBuffer([In] int lSessionID, [In] int lpBuff, [In] int lNumBytes);

        /// <summary>
        /// ShowMetrics is a short flag with separate get and set calls.
        /// </summary>
        extern short IVelnerioVideoCtrl.ShowMetrics { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][param: In] set; }
        
        /// <summary>
        /// The URL list is a single XML BSTR here as well.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IVelnerioVideoCtrl.SetUrlList([In, MarshalAs(UnmanagedType.BStr)] string bstrXMLURLs);

        /// <summary>
        /// This is the unsigned bandwidth entry. On this interface SetLimitBandwidth2 takes the
        /// signed value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IVelnerioVideoCtrl.SetLimitBandwidth([In] uint dwBandwidth);

        /// <summary>
        /// This is the same pane-based session start as the public member. IsCameraControlActive on
        /// this interface queries it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IVelnerioVideoCtrl.BeginCameraControlSession([In] short sPane);

        /// <summary>
        /// The getter is marshalled as IDispatch, so the result is an object to be used late-bound
        /// or cast to a known interface.
        /// </summary>
        extern object IVelnerioVideoCtrl.DirectCameraControl { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.IDispatch)] get; }

        /// <summary>
        /// ShowCameraControl is a short flag, separate from BeginCameraControlSession and
        /// IsCameraControlActive.
        /// </summary>
        extern short IVelnerioVideoCtrl.ShowCameraControl { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][param: In] set; }

        /// <summary>
        /// This returns a short rather than a bool, so compare it against zero.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern short IVelnerioVideoCtrl.IsCameraControlActive([In] short sPane);
        
        /// <summary>
        /// The reference is passed both ways, as in the public member. Use the value in ppCCdirect
        /// after the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IVelnerioVideoCtrl.InitDirectCameraControl([In, Out, MarshalAs(UnmanagedType.Interface)] ref VelnerioCamCtrl ppCCdirect);

        /// <summary>
        /// This takes no arguments, the same as the public Resize.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IVelnerioVideoCtrl.Resize();

        /// <summary>
        /// All four values are 16-bit shorts, so the same range limit applies.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IVelnerioVideoCtrl.SetWindowPosition([In] short sX, [In] short sY, [In] short sWidth, [In] short sHeight);

        /// <summary>
        /// The camera is named by address, port and camera, not by pane.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IVelnerioVideoCtrl.Set1x1Mode([In, MarshalAs(UnmanagedType.BStr)] string bstrURL, [In] int lPort, [In] short sCamera);
        
        /// <summary>
        /// CameraZoomState can be read or set through this interface. Both calls go to the control.
        /// </summary>
        extern short IVelnerioVideoCtrl.CameraZoomState { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][param: In] set; }

        /// <summary>
        /// The offset is two shorts with the same 16-bit range as SetWindowPosition.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IVelnerioVideoCtrl.SetOffsetPosition([In] short xPos, [In] short yPos);

        /// <summary>
        /// This takes an unsigned 16-bit value, unlike the signed shorts nearby.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IVelnerioVideoCtrl.ToggleFullScreen([In] ushort usValue);

        /// <summary>
        /// sType passes through unchecked, and the three strings are sent as separate BSTRs.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IVelnerioVideoCtrl.SetUser([In] short sType, [In, MarshalAs(UnmanagedType.BStr)] string bstrUser, [In, MarshalAs(UnmanagedType.BStr)] string bstrPassword, [In, MarshalAs(UnmanagedType.BStr)] string bstrDomain);

        /// <summary>
        /// The product ID and key are sent as two BSTRs with nothing kept on the managed side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IVelnerioVideoCtrl.SetNCLicenseInfo([In, MarshalAs(UnmanagedType.BStr)] string bstrProductID, [In, MarshalAs(UnmanagedType.BStr)] string bstrLicenseKey);

        /// <summary>
        /// AutoHideText is a short flag with separate get and set calls.
        /// </summary>
        extern short IVelnerioVideoCtrl.AutoHideText { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][param: In] set; }

        /// <summary>
        /// This is the signed bandwidth entry on this interface, separate from SetLimitBandwidth.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IVelnerioVideoCtrl.SetLimitBandwidth2([In] int nBandwidth);

        /// <summary>
        /// The overlay is marshalled as IUnknown, and State passes through unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IVelnerioVideoCtrl.VideoOverlay([In, MarshalAs(UnmanagedType.IUnknown)] object pVideoOverlay, [In] short State);
        
        /// <summary>
        /// The enum crosses the boundary as its underlying integer. ComAliasName only keeps the
        /// type library name.
        /// </summary>
        [ComAliasName("IxnoDor.eDisplayRole")] extern eDisplayRole IVelnerioVideoCtrl.DisplayRole { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [return: ComAliasName("IxnoDor.eDisplayRole")] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][param: In][param: ComAliasName("IxnoDor.eDisplayRole")] set; }

        #endregion

        #region IVelnerioVideoCtrl2 Members

        /// <summary>
        /// This block repeats IVelnerioVideoCtrl and adds KeepAlive, RetryLostCameras and
        /// Native1x1Video at the end.
        /// </summary>
        extern int IVelnerioVideoCtrl2.BorderStyle { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][param: In] set; }

        /// <summary>
        /// Like every explicit member from here on, this is reached only through an
        /// IVelnerioVideoCtrl2 reference and forwards to the same COM object as the
        /// IVelnerioVideoCtrl entries.
        /// </summary>
        extern bool IVelnerioVideoCtrl2.BorderVisible { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][param: In] set; }

        /// <summary>
        /// The signature is identical to IVelnerioVideoCtrl.AddCamera. Each interface needs its own
        /// explicit entry because a ComImport class must declare every member it implements.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IVelnerioVideoCtrl2.AddCamera([In, MarshalAs(UnmanagedType.BStr)] string bstrURL, [In] int lPort, [In] short sCamera, [In] short sPane, [In] short sWidth, [In] short sHeight, [In] short sQuality, [In] short sYThreshold, [In] short sUVThreshold);

        /// <summary>
        /// This is the IVelnerioVideoCtrl2 entry for RequestKey, with the same triple.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IVelnerioVideoCtrl2.RequestKey([In, MarshalAs(UnmanagedType.BStr)] string bstrURL, [In] int lPort, [In] short sCamera);

        /// <summary>
        /// RemoveCamera through IVelnerioVideoCtrl2 takes the same triple as the other entries.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IVelnerioVideoCtrl2.RemoveCamera([In, MarshalAs(UnmanagedType.BStr)] string bstrURL, [In] int lPort, [In] short sCamera);

        /// <summary>
        /// On IVelnerioVideoCtrl2, SetMode is still the only way to change Mode, since Mode is
        /// read-only here too.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IVelnerioVideoCtrl2.SetMode([In] short sMode);

        /// <summary>
        /// Same arguments as the other AddDefaultCamera entries.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IVelnerioVideoCtrl2.AddDefaultCamera([In, MarshalAs(UnmanagedType.BStr)] string bstrURL, [In] int lPort, [In] short sCamera, [In] short sPane);

        /// <summary>
        /// Each access is a separate call into the control.
        /// </summary>
        extern short IVelnerioVideoCtrl2.QualityDefault { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][param: In] set; }

        /// <summary>
        /// This takes no arguments, as on every interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IVelnerioVideoCtrl2.RemoveAllCameras();

        /// <summary>
        /// DirectDraw is a 16-bit flag here too.
        /// </summary>
        extern short IVelnerioVideoCtrl2.DirectDraw { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][param: In] set; }

        /// <summary>
        /// sSaveAll is a short, matching the other SaveConfiguration entries.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IVelnerioVideoCtrl2.SaveConfiguration([In, MarshalAs(UnmanagedType.BStr)] string bstrName, [In, MarshalAs(UnmanagedType.BStr)] string bstrLocation, [In] short sSaveAll);

        /// <summary>
        /// This takes the same name and location pair as SaveConfiguration.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IVelnerioVideoCtrl2.LoadConfiguration([In, MarshalAs(UnmanagedType.BStr)] string bstrName, [In, MarshalAs(UnmanagedType.BStr)] string bstrLocation);

        /// <summary>
        /// ShowOverlay is a short with separate get and set calls.
        /// </summary>
        extern short IVelnerioVideoCtrl2.ShowOverlay { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][param: In] set; }

        /// <summary>
        /// This read-write short goes straight to the control.
        /// </summary>
        extern short IVelnerioVideoCtrl2.EnableRtClickMenu { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][param: In] set; }

        /// <summary>
        /// The out BSTR is converted and freed by the interop layer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IVelnerioVideoCtrl2.GetPaneSettings([In] short sPane, [MarshalAs(UnmanagedType.BStr)] out string pbstrXML);

        /// <summary>
        /// LumaDefault is a 16-bit value on every interface that declares it.
        /// </summary>
        extern short IVelnerioVideoCtrl2.LumaDefault { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][param: In] set; }

        /// <summary>
        /// This is the counterpart of LumaDefault.
        /// </summary>
        extern short IVelnerioVideoCtrl2.ChromaDefault { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][param: In] set; }

        /// <summary>
        /// Getter only; changes go through SetMode on this interface.
        /// </summary>
        extern short IVelnerioVideoCtrl2.Mode { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; }

        /// <summary>
        /// The URL list is a single XML string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IVelnerioVideoCtrl2.SetUrlList([In, MarshalAs(UnmanagedType.BStr)] string bstrXMLURLs);

        /// <summary>
        /// ShowMetrics is a short flag.
        /// </summary>
        extern short IVelnerioVideoCtrl2.ShowMetrics { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][param: In] set; }

        /// <summary>
        /// This has the same raw-address buffer rules as the other ProcessDataBuffer entries.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        extern void IVelnerioVideoCtrl2.ProcessDataBuffer([In] int lSessionID, [In] int lpBuff, [In] int lNumBytes);

        /// <summary>
        /// The buffer is passed as an int address, as in ProcessDataBuffer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        extern void IVelnerioVideoCtrl2.ProcessCameraInfoBuffer([In] int lSessionID, [In] int lpBuff, [In] int lNumBytes);

        /// <summary>
        /// This is the unsigned bandwidth entry.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IVelnerioVideoCtrl2.SetLimitBandwidth([In] uint dwBandwidth);

        /// <summary>
        /// This starts a session for the given pane.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IVelnerioVideoCtrl2.BeginCameraControlSession([In] short sPane);

        /// <summary>
        /// The getter returns an IDispatch-marshalled object, to be used late-bound or cast to a
        /// known interface.
        /// </summary>
        extern object IVelnerioVideoCtrl2.DirectCameraControl { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.IDispatch)] get; }

        /// <summary>
        /// ShowCameraControl is a short flag.
        /// </summary>
        extern short IVelnerioVideoCtrl2.ShowCameraControl { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][param: In] set; }

        /// <summary>
        /// The result is a short, so compare it against zero.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern short IVelnerioVideoCtrl2.IsCameraControlActive([In] short sPane);

        /// <summary>
        /// The reference is passed both ways; read ppCCdirect after the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IVelnerioVideoCtrl2.InitDirectCameraControl([In, Out, MarshalAs(UnmanagedType.Interface)] ref VelnerioCamCtrl ppCCdirect);

        /// <summary>
        /// This takes no arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IVelnerioVideoCtrl2.Resize();

        /// <summary>
        /// These are four 16-bit values.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IVelnerioVideoCtrl2.SetWindowPosition([In] short sX, [In] short sY, [In] short sWidth, [In] short sHeight);

        /// <summary>
        /// The target is the address, port and camera triple.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IVelnerioVideoCtrl2.Set1x1Mode([In, MarshalAs(UnmanagedType.BStr)] string bstrURL, [In] int lPort, [In] short sCamera);

        /// <summary>
        /// This is a read-write short.
        /// </summary>
        extern short IVelnerioVideoCtrl2.CameraZoomState { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][param: In] set; }

        /// <summary>
        /// The offset uses two 16-bit values.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IVelnerioVideoCtrl2.SetOffsetPosition([In] short xPos, [In] short yPos);

        /// <summary>
        /// This takes an unsigned 16-bit value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IVelnerioVideoCtrl2.ToggleFullScreen([In] ushort usValue);

        /// <summary>
        /// sType passes through unchecked.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IVelnerioVideoCtrl2.SetUser([In] short sType, [In, MarshalAs(UnmanagedType.BStr)] string bstrUser, [In, MarshalAs(UnmanagedType.BStr)] string bstrPassword, [In, MarshalAs(UnmanagedType.BStr)] string bstrDomain);

        /// <summary>
        /// Two BSTRs are sent as given.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IVelnerioVideoCtrl2.SetNCLicenseInfo([In, MarshalAs(UnmanagedType.BStr)] string bstrProductID, [In, MarshalAs(UnmanagedType.BStr)] string bstrLicenseKey);

        /// <summary>
        /// AutoHideText is a short flag.
        /// </summary>
        extern short IVelnerioVideoCtrl2.AutoHideText { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][param: In] set; }

        /// <summary>
        /// This is the signed bandwidth entry.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IVelnerioVideoCtrl2.SetLimitBandwidth2([In] int nBandwidth);

        /// <summary>
        /// The overlay is marshalled as IUnknown.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IVelnerioVideoCtrl2.VideoOverlay([In, MarshalAs(UnmanagedType.IUnknown)] object pVideoOverlay, [In] short State);

        /// <summary>
        /// This crosses the boundary as the enum's underlying integer, as on IVelnerioVideoCtrl.
        /// </summary>
        [ComAliasName("IxnoDor.eDisplayRole")] extern eDisplayRole IVelnerioVideoCtrl2.DisplayRole { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [return: ComAliasName("IxnoDor.eDisplayRole")] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][param: In][param: ComAliasName("IxnoDor.eDisplayRole")] set; }

        /// <summary>
        /// KeepAlive is an int, while most other properties here are shorts.
        /// </summary>
        extern int IVelnerioVideoCtrl2.KeepAlive { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][param: In] set; }

        /// <summary>
        /// RetryLostCameras first appears among the explicit blocks on IVelnerioVideoCtrl2. A
        /// reference typed as IVelnerioVideoCtrl cannot reach it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IVelnerioVideoCtrl2.RetryLostCameras();

        /// <summary>
        /// Native1x1Video is a short flag that is declared only on IVelnerioVideoCtrl2 and later,
        /// so a reference to one of those interfaces is needed to use it.
        /// </summary>
        extern short IVelnerioVideoCtrl2.Native1x1Video { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][param: In] set; }

        #endregion

        #region IVelnerioVideoCtrl3 Members

        /// <summary>
        /// This block repeats IVelnerioVideoCtrl2 and adds the router and overlay calls at the end.
        /// </summary>
        extern int IVelnerioVideoCtrl3.BorderStyle { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][param: In] set; }

        /// <summary>
        /// Members from here on are reached only through an IVelnerioVideoCtrl3 reference, with the
        /// same signatures as the IVelnerioVideoCtrl2 entries.
        /// </summary>
        extern bool IVelnerioVideoCtrl3.BorderVisible { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][param: In] set; }

        /// <summary>
        /// This is the same nine-argument AddCamera, repeated for IVelnerioVideoCtrl3.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IVelnerioVideoCtrl3.AddCamera([In, MarshalAs(UnmanagedType.BStr)] string bstrURL, [In] int lPort, [In] short sCamera, [In] short sPane, [In] short sWidth, [In] short sHeight, [In] short sQuality, [In] short sYThreshold, [In] short sUVThreshold);

        /// <summary>
        /// This is the IVelnerioVideoCtrl3 entry for RequestKey.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IVelnerioVideoCtrl3.RequestKey([In, MarshalAs(UnmanagedType.BStr)] string bstrURL, [In] int lPort, [In] short sCamera);

        /// <summary>
        /// The target is the address, port and camera triple.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IVelnerioVideoCtrl3.RemoveCamera([In, MarshalAs(UnmanagedType.BStr)] string bstrURL, [In] int lPort, [In] short sCamera);

        /// <summary>
        /// SetMode is the only way to change Mode on this interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IVelnerioVideoCtrl3.SetMode([In] short sMode);

        /// <summary>
        /// This takes the target and pane only.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IVelnerioVideoCtrl3.AddDefaultCamera([In, MarshalAs(UnmanagedType.BStr)] string bstrURL, [In] int lPort, [In] short sCamera, [In] short sPane);

        /// <summary>
        /// Each access is a call into the control.
        /// </summary>
        extern short IVelnerioVideoCtrl3.QualityDefault { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][param: In] set; }

        /// <summary>
        /// This takes no arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IVelnerioVideoCtrl3.RemoveAllCameras();

        /// <summary>
        /// This is a 16-bit flag.
        /// </summary>
        extern short IVelnerioVideoCtrl3.DirectDraw { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][param: In] set; }

        /// <summary>
        /// sSaveAll is a short.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IVelnerioVideoCtrl3.SaveConfiguration([In, MarshalAs(UnmanagedType.BStr)] string bstrName, [In, MarshalAs(UnmanagedType.BStr)] string bstrLocation, [In] short sSaveAll);

        /// <summary>
        /// This takes the name and location pair.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IVelnerioVideoCtrl3.LoadConfiguration([In, MarshalAs(UnmanagedType.BStr)] string bstrName, [In, MarshalAs(UnmanagedType.BStr)] string bstrLocation);

        /// <summary>
        /// ShowOverlay is a short flag.
        /// </summary>
        extern short IVelnerioVideoCtrl3.ShowOverlay { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][param: In] set; }

        /// <summary>
        /// This is a read-write short.
        /// </summary>
        extern short IVelnerioVideoCtrl3.EnableRtClickMenu { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][param: In] set; }

        /// <summary>
        /// The out BSTR is converted and freed by the interop layer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IVelnerioVideoCtrl3.GetPaneSettings([In] short sPane, [MarshalAs(UnmanagedType.BStr)] out string pbstrXML);

        /// <summary>
        /// This is a 16-bit value.
        /// </summary>
        extern short IVelnerioVideoCtrl3.LumaDefault { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][param: In] set; }

        /// <summary>
        /// This is the counterpart of LumaDefault.
        /// </summary>
        extern short IVelnerioVideoCtrl3.ChromaDefault { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][param: In] set; }

        /// <summary>
        /// Getter only.
        /// </summary>
        extern short IVelnerioVideoCtrl3.Mode { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; }

        /// <summary>
        /// The URL list is one XML string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IVelnerioVideoCtrl3.SetUrlList([In, MarshalAs(UnmanagedType.BStr)] string bstrXMLURLs);

        /// <summary>
        /// This is a short flag.
        /// </summary>
        extern short IVelnerioVideoCtrl3.ShowMetrics { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][param: In] set; }

        /// <summary>
        /// This has the same raw-address buffer rules as the other entries.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        extern void IVelnerioVideoCtrl3.ProcessDataBuffer([In] int lSessionID, [In] int lpBuff, [In] int lNumBytes);

        /// <summary>
        /// The buffer is passed as an int address.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        extern void IVelnerioVideoCtrl3.ProcessCameraInfoBuffer([In] int lSessionID, [In] int lpBuff, [In] int lNumBytes);

        /// <summary>
        /// This is the unsigned bandwidth entry.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IVelnerioVideoCtrl3.SetLimitBandwidth([In] uint dwBandwidth);

        /// <summary>
        /// This starts a session for a pane.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IVelnerioVideoCtrl3.BeginCameraControlSession([In] short sPane);

        /// <summary>
        /// The getter returns an IDispatch-marshalled object.
        /// </summary>
        extern object IVelnerioVideoCtrl3.DirectCameraControl { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.IDispatch)] get; }

        /// <summary>
        /// This is a short flag.
        /// </summary>
        extern short IVelnerioVideoCtrl3.ShowCameraControl { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][param: In] set; }

        /// <summary>
        /// The result is a short; compare it against zero.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern short IVelnerioVideoCtrl3.IsCameraControlActive([In] short sPane);

        /// <summary>
        /// The reference is passed both ways.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IVelnerioVideoCtrl3.InitDirectCameraControl([In, Out, MarshalAs(UnmanagedType.Interface)] ref VelnerioCamCtrl ppCCdirect);

        /// <summary>
        /// This takes no arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IVelnerioVideoCtrl3.Resize();

        /// <summary>
        /// These are four 16-bit values.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IVelnerioVideoCtrl3.SetWindowPosition([In] short sX, [In] short sY, [In] short sWidth, [In] short sHeight);

        /// <summary>
        /// The target is the triple.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IVelnerioVideoCtrl3.Set1x1Mode([In, MarshalAs(UnmanagedType.BStr)] string bstrURL, [In] int lPort, [In] short sCamera);

        /// <summary>
        /// This is a read-write short.
        /// </summary>
        extern short IVelnerioVideoCtrl3.CameraZoomState { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][param: In] set; }

        /// <summary>
        /// These are two 16-bit values.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IVelnerioVideoCtrl3.SetOffsetPosition([In] short xPos, [In] short yPos);

        /// <summary>
        /// This takes an unsigned 16-bit value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IVelnerioVideoCtrl3.ToggleFullScreen([In] ushort usValue);

        /// <summary>
        /// sType passes through unchecked.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IVelnerioVideoCtrl3.SetUser([In] short sType, [In, MarshalAs(UnmanagedType.BStr)] string bstrUser, [In, MarshalAs(UnmanagedType.BStr)] string bstrPassword, [In, MarshalAs(UnmanagedType.BStr)] string bstrDomain);

        /// <summary>
        /// Two BSTRs are sent as given.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IVelnerioVideoCtrl3.SetNCLicenseInfo([In, MarshalAs(UnmanagedType.BStr)] string bstrProductID, [In, MarshalAs(UnmanagedType.BStr)] string bstrLicenseKey);

        /// <summary>
        /// This is a short flag.
        /// </summary>
        extern short IVelnerioVideoCtrl3.AutoHideText { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][param: In] set; }

        /// <summary>
        /// This is the signed bandwidth entry.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IVelnerioVideoCtrl3.SetLimitBandwidth2([In] int nBandwidth);

        /// <summary>
        /// The overlay is marshalled as IUnknown.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IVelnerioVideoCtrl3.VideoOverlay([In, MarshalAs(UnmanagedType.IUnknown)] object pVideoOverlay, [In] short State);

        /// <summary>
        /// The enum crosses the boundary as its underlying integer.
        /// </summary>
        [ComAliasName("IxnoDor.eDisplayRole")] extern eDisplayRole IVelnerioVideoCtrl3.DisplayRole { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [return: ComAliasName("IxnoDor.eDisplayRole")] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][param: In][param: ComAliasName("IxnoDor.eDisplayRole")] set; }

        /// <summary>
        /// KeepAlive is an int, as on IVelnerioVideoCtrl2.
        /// </summary>
        extern int IVelnerioVideoCtrl3.KeepAlive { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][param: In] set; }

        /// <summary>
        /// This takes no arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IVelnerioVideoCtrl3.RetryLostCameras();

        /// <summary>
        /// This is a short flag, the same as on IVelnerioVideoCtrl2.
        /// </summary>
        extern short IVelnerioVideoCtrl3.Native1x1Video { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][param: In] set; }

        /// <summary>
        /// SwitchCameraCommandRouter first appears among the explicit blocks on
        /// IVelnerioVideoCtrl3. The RouterType value is sent as its underlying integer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IVelnerioVideoCtrl3.SwitchCameraCommandRouter([In, ComAliasName("IxnoDor.RouterType")] RouterType RouterType, [In] short sPane);

        /// <summary>
        /// This and HideUIControlOverlay are separate calls per pane, first declared among the
        /// explicit blocks on this interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IVelnerioVideoCtrl3.ShowUIControlOverlay([In] short sPane);

        /// <summary>
        /// This is the counterpart of ShowUIControlOverlay for the same pane.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IVelnerioVideoCtrl3.HideUIControlOverlay([In] short sPane);

        /// <summary>
        /// The text is set per pane and sent as a BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IVelnerioVideoCtrl3.SetVirtualMonitorText([In] short sPane, [In, MarshalAs(UnmanagedType.BStr)] string text);

        #endregion

        #region IVelnerioVideoCtrl4 Members

        /// <summary>
        /// This block repeats IVelnerioVideoCtrl3 and adds BaseImageSize. BaseImageSize is reachable
        /// only through this interface, not through the public members above.
        /// </summary>
        extern int IVelnerioVideoCtrl4.BorderStyle { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][param: In] set; }

        /// <summary>
        /// Members from here on are reached only through an IVelnerioVideoCtrl4 reference. They
        /// forward to the same COM object as the other blocks.
        /// </summary>
        extern bool IVelnerioVideoCtrl4.BorderVisible { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][param: In] set; }

        /// <summary>
        /// This is the same AddCamera signature, repeated for IVelnerioVideoCtrl4.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IVelnerioVideoCtrl4.AddCamera([In, MarshalAs(UnmanagedType.BStr)] string bstrURL, [In] int lPort, [In] short sCamera, [In] short sPane, [In] short sWidth, [In] short sHeight, [In] short sQuality, [In] short sYThreshold, [In] short sUVThreshold);

        /// <summary>
        /// This is the IVelnerioVideoCtrl4 entry for RequestKey.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IVelnerioVideoCtrl4.RequestKey([In, MarshalAs(UnmanagedType.BStr)] string bstrURL, [In] int lPort, [In] short sCamera);

        /// <summary>
        /// The target is the triple.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IVelnerioVideoCtrl4.RemoveCamera([In, MarshalAs(UnmanagedType.BStr)] string bstrURL, [In] int lPort, [In] short sCamera);

        /// <summary>
        /// SetMode is the only way to change Mode here.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IVelnerioVideoCtrl4.SetMode([In] short sMode);

        /// <summary>
        /// This takes the target and pane only.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IVelnerioVideoCtrl4.AddDefaultCamera([In, MarshalAs(UnmanagedType.BStr)] string bstrURL, [In] int lPort, [In] short sCamera, [In] short sPane);

        /// <summary>
        /// Each access is a call into the control.
        /// </summary>
        extern short IVelnerioVideoCtrl4.QualityDefault { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][param: In] set; }

        /// <summary>
        /// This takes no arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IVelnerioVideoCtrl4.RemoveAllCameras();

        /// <summary>
        /// This is a 16-bit flag.
        /// </summary>
        extern short IVelnerioVideoCtrl4.DirectDraw { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][param: In] set; }

        /// <summary>
        /// sSaveAll is a short.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IVelnerioVideoCtrl4.SaveConfiguration([In, MarshalAs(UnmanagedType.BStr)] string bstrName, [In, MarshalAs(UnmanagedType.BStr)] string bstrLocation, [In] short sSaveAll);

        /// <summary>
        /// This takes the name and location pair.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IVelnerioVideoCtrl4.LoadConfiguration([In, MarshalAs(UnmanagedType.BStr)] string bstrName, [In, MarshalAs(UnmanagedType.BStr)] string bstrLocation);

        /// <summary>
        /// This is a short flag.
        /// </summary>
        extern short IVelnerioVideoCtrl4.ShowOverlay { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][param: In] set; }

        /// <summary>
        /// This is a read-write short.
        /// </summary>
        extern short IVelnerioVideoCtrl4.EnableRtClickMenu { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][param: In] set; }

        /// <summary>
        /// The out BSTR is converted and freed by the interop layer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IVelnerioVideoCtrl4.GetPaneSettings([In] short sPane, [MarshalAs(UnmanagedType.BStr)] out string pbstrXML);

        /// <summary>
        /// This is a 16-bit value.
        /// </summary>
        extern short IVelnerioVideoCtrl4.LumaDefault { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][param: In] set; }

        /// <summary>
        /// This is the counterpart of LumaDefault.
        /// </summary>
        extern short IVelnerioVideoCtrl4.ChromaDefault { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][param: In] set; }

        /// <summary>
        /// Getter only.
        /// </summary>
        extern short IVelnerioVideoCtrl4.Mode { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; }

        /// <summary>
        /// The URL list is one XML string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IVelnerioVideoCtrl4.SetUrlList([In, MarshalAs(UnmanagedType.BStr)] string bstrXMLURLs);

        /// <summary>
        /// This is a short flag.
        /// </summary>
        extern short IVelnerioVideoCtrl4.ShowMetrics { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][param: In] set; }

        /// <summary>
        /// This has the same raw-address buffer rules.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        extern void IVelnerioVideoCtrl4.ProcessDataBuffer([In] int lSessionID, [In] int lpBuff, [In] int lNumBytes);

        /// <summary>
        /// The buffer is passed as an int address.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        extern void IVelnerioVideoCtrl4.ProcessCameraInfoBuffer([In] int lSessionID, [In] int lpBuff, [In] int lNumBytes);

        /// <summary>
        /// This is the unsigned bandwidth entry.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IVelnerioVideoCtrl4.SetLimitBandwidth([In] uint dwBandwidth);

        /// <summary>
        /// This starts a session for a pane.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IVelnerioVideoCtrl4.BeginCameraControlSession([In] short sPane);

        /// <summary>
        /// The getter returns an IDispatch-marshalled object.
        /// </summary>
        extern object IVelnerioVideoCtrl4.DirectCameraControl { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.IDispatch)] get; }

        /// <summary>
        /// This is a short flag.
        /// </summary>
        extern short IVelnerioVideoCtrl4.ShowCameraControl { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][param: In] set; }

        /// <summary>
        /// The result is a short; compare it against zero.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern short IVelnerioVideoCtrl4.IsCameraControlActive([In] short sPane);

        /// <summary>
        /// The reference is passed both ways.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IVelnerioVideoCtrl4.InitDirectCameraControl([In, Out, MarshalAs(UnmanagedType.Interface)] ref VelnerioCamCtrl ppCCdirect);

        /// <summary>
        /// This takes no arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IVelnerioVideoCtrl4.Resize();

        /// <summary>
        /// These are four 16-bit values.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IVelnerioVideoCtrl4.SetWindowPosition([In] short sX, [In] short sY, [In] short sWidth, [In] short sHeight);

        /// <summary>
        /// The target is the triple.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IVelnerioVideoCtrl4.Set1x1Mode([In, MarshalAs(UnmanagedType.BStr)] string bstrURL, [In] int lPort, [In] short sCamera);

        /// <summary>
        /// This is a read-write short.
        /// </summary>
        extern short IVelnerioVideoCtrl4.CameraZoomState { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][param: In] set; }

        /// <summary>
        /// These are two 16-bit values.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IVelnerioVideoCtrl4.SetOffsetPosition([In] short xPos, [In] short yPos);

        /// <summary>
        /// This takes an unsigned 16-bit value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IVelnerioVideoCtrl4.ToggleFullScreen([In] ushort usValue);

        /// <summary>
        /// sType passes through unchecked.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IVelnerioVideoCtrl4.SetUser([In] short sType, [In, MarshalAs(UnmanagedType.BStr)] string bstrUser, [In, MarshalAs(UnmanagedType.BStr)] string bstrPassword, [In, MarshalAs(UnmanagedType.BStr)] string bstrDomain);

        /// <summary>
        /// Two BSTRs are sent as given.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IVelnerioVideoCtrl4.SetNCLicenseInfo([In, MarshalAs(UnmanagedType.BStr)] string bstrProductID, [In, MarshalAs(UnmanagedType.BStr)] string bstrLicenseKey);

        /// <summary>
        /// This is a short flag.
        /// </summary>
        extern short IVelnerioVideoCtrl4.AutoHideText { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][param: In] set; }

        /// <summary>
        /// This is the signed bandwidth entry.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IVelnerioVideoCtrl4.SetLimitBandwidth2([In] int nBandwidth);

        /// <summary>
        /// The overlay is marshalled as IUnknown.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IVelnerioVideoCtrl4.VideoOverlay([In, MarshalAs(UnmanagedType.IUnknown)] object pVideoOverlay, [In] short State);

        /// <summary>
        /// The enum crosses the boundary as its underlying integer.
        /// </summary>
        [ComAliasName("IxnoDor.eDisplayRole")] extern eDisplayRole IVelnerioVideoCtrl4.DisplayRole { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [return: ComAliasName("IxnoDor.eDisplayRole")] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][param: In][param: ComAliasName("IxnoDor.eDisplayRole")] set; }

        /// <summary>
        /// This is an int property.
        /// </summary>
        extern int IVelnerioVideoCtrl4.KeepAlive { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][param: In] set; }

        /// <summary>
        /// This takes no arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IVelnerioVideoCtrl4.RetryLostCameras();

        /// <summary>
        /// This is a short flag.
        /// </summary>
        extern short IVelnerioVideoCtrl4.Native1x1Video { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][param: In] set; }

        /// <summary>
        /// The RouterType value is sent as its underlying integer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IVelnerioVideoCtrl4.SwitchCameraCommandRouter([In, ComAliasName("IxnoDor.RouterType")] RouterType RouterType, [In] short sPane);

        /// <summary>
        /// This shows the overlay for one pane.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IVelnerioVideoCtrl4.ShowUIControlOverlay([In] short sPane);

        /// <summary>
        /// This hides the overlay for one pane.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IVelnerioVideoCtrl4.HideUIControlOverlay([In] short sPane);

        /// <summary>
        /// This is the last member shared with IVelnerioVideoCtrl3. Only BaseImageSize follows.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IVelnerioVideoCtrl4.SetVirtualMonitorText([In] short sPane, [In, MarshalAs(UnmanagedType.BStr)] string text);

        /// <summary>
        /// This is passed as the underlying integer of eBaseImage, like DisplayRole.
        /// </summary>
        [ComAliasName("IxnoDor.eBaseImage")] extern eBaseImage IVelnerioVideoCtrl4.BaseImageSize { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [return: ComAliasName("IxnoDor.eBaseImage")] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][param: In][param: ComAliasName("IxnoDor.eBaseImage")] set; }

        #endregion
    }
}
