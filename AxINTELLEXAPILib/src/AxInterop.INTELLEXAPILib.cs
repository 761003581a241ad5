/*
 * Wraps a COM remote-access control in a Windows Forms AxHost so .NET code can call it like an
 * ordinary control and receive its callbacks as .NET events. Every public property and method of
 * AxVELNERIORemoteAx forwards to the INTLXRemoteAx2 interface held in ocx, which AttachInterfaces
 * fills once AxHost has created the COM instance; until then each member throws
 * InvalidActiveXStateException. CreateSink then subscribes a multicaster object to the COM
 * connection point for _INTLXRemoteEvents, and the internal RaiseOn methods turn those callbacks
 * into six public events. The remaining classes are field-only argument holders and the delegate
 * types those events use. Warning 1591, missing XML documentation on public members, is switched
 * off here and restored after the namespace.
 */
#pragma warning disable 1591

namespace AxINTELLEXAPILib {
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    
    
    /// <summary>
    /// The GUID in ClsidAttribute and the string passed to the base constructor name the same COM
    /// class and must stay identical, because AxHost creates the underlying object from the
    /// constructor's value. DefaultEventAttribute makes OnGetVideoEvent the event the designer
    /// wires on double-click, and DesignTimeVisible lets the control appear in the designer toolbox
    /// and surface.
    /// </summary>
    [DesignTimeVisibleAttribute(true)]
    [DefaultEventAttribute("OnGetVideoEvent")]
    [AxHost.ClsidAttribute("{53a4d836-38d8-418c-b679-52120ad83752}")]
    public class AxVELNERIORemoteAx : AxHost {
        
        /// <summary>
        /// Typed interface used by every forwarding call; it stays null until AttachInterfaces
        /// succeeds, which is why each member tests it before use.
        /// </summary>
        private INTELLEXAPILib.INTLXRemoteAx2 ocx;
        
        /// <summary>
        /// Sink object registered with the COM connection point in CreateSink; it is constructed
        /// with a reference to this control.
        /// </summary>
        private AxVELNERIORemoteAxEventMulticaster eventMulticaster;
        
        /// <summary>
        /// Handle to the connection-point subscription made in CreateSink, kept so DetachSink can
        /// end it; remains null if CreateSink failed.
        /// </summary>
        private AxHost.ConnectionPointCookie cookie;
        
        /// <summary>
        /// Only hands the CLSID string to AxHost; the COM object is not created here, so ocx is
        /// still null on return and any member called at this point throws.
        /// </summary>
        public AxVELNERIORemoteAx() : 
                base("53a4d836-38d8-418c-b679-52120ad83752") {
        }
        
        /// <summary>
        /// DispId ties the property to its dispatch id in the COM type. Hidden keeps the form
        /// designer from writing the value into its setup code, where reading it without a live ocx
        /// would throw. There is no setter, so the value is read-only from .NET.
        /// </summary>
        [DispId(17)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual string IntellexAPIVersion {
            get {
                // Guard used by every member in this class: with no ocx the call fails at once
                // with InvalidActiveXStateException naming the member and whether it was a get, a
                // set or a method call, rather than with a NullReferenceException.
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("IntellexAPIVersion", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.IntellexAPIVersion;
            }
        }
        
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [DispId(108)]
        public virtual int VideoTransferTimeout {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("VideoTransferTimeout", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.VideoTransferTimeout;
            }
            // The value goes straight to the COM object; no range check is made on this side, so
            // zero or negative values reach the control unchanged and any limits are applied
            // there.
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("VideoTransferTimeout", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.VideoTransferTimeout = value;
            }
        }
        
        /// <summary>
        /// Same read-write pass-through as VideoTransferTimeout, hidden from designer serialization
        /// for the same reason.
        /// </summary>
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [DispId(111)]
        public virtual int ConnectTimeout {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ConnectTimeout", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ConnectTimeout;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ConnectTimeout", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ConnectTimeout = value;
            }
        }
        
        /// <summary>
        /// Pass-through like the two timeouts; nothing on this side relates it to
        /// OnFileSegmentEvent.
        /// </summary>
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [DispId(112)]
        public virtual int FileSegmentSize {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("FileSegmentSize", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.FileSegmentSize;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("FileSegmentSize", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.FileSegmentSize = value;
            }
        }
        
        /// <summary>
        /// One public event per callback of _INTLXRemoteEvents; each is fired by its matching
        /// RaiseOn method below, and stays silent until CreateSink has subscribed the sink.
        /// </summary>
        public event _INTLXRemoteEvents_OnGetVideoEventEventHandler OnGetVideoEvent;
        
        public event _INTLXRemoteEvents_OnGetAlarmEventEventHandler OnGetAlarmEvent;
        
        public event _INTLXRemoteEvents_OnGetStatusEventEventHandler OnGetStatusEvent;
        
        public event _INTLXRemoteEvents_OnTimeSyncEventEventHandler OnTimeSyncEvent;
        
        public event _INTLXRemoteEvents_OnGetUnitInfoEventEventHandler OnGetUnitInfoEvent;
        
        public event _INTLXRemoteEvents_OnFileSegmentEventEventHandler OnFileSegmentEvent;
        
        /// <summary>
        /// Returns the COM method's int result unchanged, with no interpretation or error check on
        /// this side.
        /// </summary>
        public virtual int Connect(string bstrUnit, int lPort, string bstrAuthentication) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("Connect", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.Connect(bstrUnit, lPort, bstrAuthentication);
        }
        
        /// <summary>
        /// Takes only a session id; no record of open sessions is kept here, so any id is forwarded
        /// as given.
        /// </summary>
        public virtual void Disconnect(int lSessionID) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("Disconnect", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Disconnect(lSessionID);
        }
        
        /// <summary>
        /// Both DateTime values go to the COM call as they are; no check that beginTime precedes
        /// endTime is made here.
        /// </summary>
        public virtual void GetVideo(int lSessionID, short sCamera, System.DateTime beginTime, System.DateTime endTime, string bstrFile) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetVideo", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.GetVideo(lSessionID, sCamera, beginTime, endTime, bstrFile);
        }
        
        /// <summary>
        /// The alarm info object is passed through by reference type as received; a value obtained
        /// from GetAlarmInfo or get_AlarmInfo can be handed in here.
        /// </summary>
        public virtual void GetAlarmVideo(int lSessionID, INTELLEXAPILib.VELNERIOAlarmInfo pINTLXAlarmInfo, short sIncludePreAlarm, string bstrFile) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetAlarmVideo", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.GetAlarmVideo(lSessionID, pINTLXAlarmInfo, sIncludePreAlarm, bstrFile);
        }
        
        /// <summary>
        /// ref lets the COM call replace the caller's pINTLXVideoInfo in place; get_VideoInfo below
        /// returns the same type as a result instead.
        /// </summary>
        public virtual void GetVideoInfo(string bstrFile, ref INTELLEXAPILib.INTLXVideoInfo pINTLXVideoInfo) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetVideoInfo", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.GetVideoInfo(bstrFile, ref pINTLXVideoInfo);
        }
        
        public virtual void GetAlarmList(int lSessionID, int lCameraFlag, System.DateTime beginTime, System.DateTime endTime, string bstrFile) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetAlarmList", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.GetAlarmList(lSessionID, lCameraFlag, beginTime, endTime, bstrFile);
        }
        
        /// <summary>
        /// The count returned here is the natural bound for the lAlarmNumber passed to GetAlarmInfo
        /// and get_AlarmInfo with the same file name, though no bound is enforced on this side.
        /// </summary>
        public virtual int GetNumAlarms(string bstrFile) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetNumAlarms", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetNumAlarms(bstrFile);
        }
        
        /// <summary>
        /// Fills pINTLXAlarmInfo through ref; get_AlarmInfo returns the same type instead of
        /// filling one.
        /// </summary>
        public virtual void GetAlarmInfo(string bstrFile, int lAlarmNumber, ref INTELLEXAPILib.VELNERIOAlarmInfo pINTLXAlarmInfo) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetAlarmInfo", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.GetAlarmInfo(bstrFile, lAlarmNumber, ref pINTLXAlarmInfo);
        }
        
        /// <summary>
        /// Returns nothing here, so any status result reaches .NET code only by other means than
        /// this call's return value.
        /// </summary>
        public virtual void GetStatus(int lSessionID) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetStatus", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.GetStatus(lSessionID);
        }
        
        public virtual void CancelRetrieval(int lSessionID) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("CancelRetrieval", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.CancelRetrieval(lSessionID);
        }
        
        public virtual void TimeSync(int lSessionID, System.DateTime dateTime) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("TimeSync", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.TimeSync(lSessionID, dateTime);
        }
        
        /// <summary>
        /// Both short values are forwarded unchanged; StopAlarm takes the same session and camera
        /// pair.
        /// </summary>
        public virtual void GenerateAlarm(int lSessionID, short sCamera, short sDuration) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GenerateAlarm", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.GenerateAlarm(lSessionID, sCamera, sDuration);
        }
        
        public virtual void StopAlarm(int lSessionID, short sCamera) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("StopAlarm", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.StopAlarm(lSessionID, sCamera);
        }
        
        /// <summary>
        /// Forwards all seven arguments in order; the enum values are passed as their underlying
        /// numbers, so values outside the named members are not rejected here.
        /// </summary>
        public virtual void SetRecordState(int lSessionID, short sCamera, INTELLEXAPILib.eRecordState eState, short sPreAlarmTime, INTELLEXAPILib.eQualityType eQuality, INTELLEXAPILib.eSensitivityType eSensitivity, INTELLEXAPILib.eResolutionType eResolution) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("SetRecordState", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetRecordState(lSessionID, sCamera, eState, sPreAlarmTime, eQuality, eSensitivity, eResolution);
        }
        
        public virtual void SetRecordRate(int lSessionID, INTELLEXAPILib.eRecordRateType eRecRate, INTELLEXAPILib.eRecordRateType eAlarmRate) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("SetRecordRate", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetRecordRate(lSessionID, eRecRate, eAlarmRate);
        }
        
        public virtual void ResetRecordState(int lSessionID, short sCamera) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("ResetRecordState", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ResetRecordState(lSessionID, sCamera);
        }
        
        /// <summary>
        /// Exposes a COM property that takes arguments, which C# cannot declare by name, as a
        /// method; the read goes through the interface's two-string indexer. Example:
        /// get_Compatibility(a, b) evaluates ocx[a, b] and returns its short.
        /// </summary>
        public virtual short get_Compatibility(string bstrIntellexVersion, string bstrAPIVersion) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("get_Compatibility", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx[bstrIntellexVersion, bstrAPIVersion];
        }
        
        /// <summary>
        /// The three int masks are passed through untouched; no bit checks are made on this side.
        /// </summary>
        public virtual void GetMediaStreams(int lSessionID, int lVideoMask, int lAudioMask, int lTextMask, System.DateTime beginDateTime, System.DateTime endDateTime, string bstrFileName) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetMediaStreams", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.GetMediaStreams(lSessionID, lVideoMask, lAudioMask, lTextMask, beginDateTime, endDateTime, bstrFileName);
        }
        
        public virtual void GetAlarmMediaStreams(int lSessionID, int lVideoMask, int lAudioMask, int lTextMask, INTELLEXAPILib.VELNERIOAlarmInfo pINTLXAlarmInfo, short sIncludePreAlarm, string bstrFileName) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetAlarmMediaStreams", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.GetAlarmMediaStreams(lSessionID, lVideoMask, lAudioMask, lTextMask, pINTLXAlarmInfo, sIncludePreAlarm, bstrFileName);
        }
        
        public virtual void GetUnitInfo(int lSessionID) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetUnitInfo", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.GetUnitInfo(lSessionID);
        }
        
        public virtual void GetMediaInfo(string bstrFileName, ref INTELLEXAPILib.INTLXVideoInfo2 pMediaInfo) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetMediaInfo", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.GetMediaInfo(bstrFileName, ref pMediaInfo);
        }
        
        /// <summary>
        /// Like get_MediaInfo, get_AlarmInfo and get_SessionStatus, this reads a COM property that
        /// takes arguments and returns the value rather than filling a ref parameter.
        /// </summary>
        public virtual INTELLEXAPILib.INTLXVideoInfo get_VideoInfo(string bstrFileName) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("get_VideoInfo", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.get_VideoInfo(bstrFileName);
        }
        
        public virtual INTELLEXAPILib.INTLXVideoInfo2 get_MediaInfo(string bstrFileName) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("get_MediaInfo", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.get_MediaInfo(bstrFileName);
        }
        
        public virtual INTELLEXAPILib.VELNERIOAlarmInfo get_AlarmInfo(string bstrFileName, int lAlarmNumber) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("get_AlarmInfo", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.get_AlarmInfo(bstrFileName, lAlarmNumber);
        }
        
        public virtual string get_SessionStatus(int lSessionID) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("get_SessionStatus", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.get_SessionStatus(lSessionID);
        }
        
        /// <summary>
        /// File operations here take only names, no session id, so they need the ocx but not a
        /// connection.
        /// </summary>
        public virtual void DeleteTVSFile(string bstrFileName) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("DeleteTVSFile", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.DeleteTVSFile(bstrFileName);
        }
        
        public virtual void RenameTVSFile(string bstrOldName, string bstrNewName) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("RenameTVSFile", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.RenameTVSFile(bstrOldName, bstrNewName);
        }
        
        /// <summary>
        /// Needs no session id, only unit, type, port and timeout, so on this side it depends only
        /// on ocx being attached.
        /// </summary>
        public virtual int IsUnitPresent(string bstrUnit, short nType, int lPort, int lTimeOut) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("IsUnitPresent", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.IsUnitPresent(bstrUnit, nType, lPort, lTimeOut);
        }
        
        public virtual void CopyTVSFile(string bstrOldName, string bstrNewName) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("CopyTVSFile", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.CopyTVSFile(bstrOldName, bstrNewName);
        }
        
        /// <summary>
        /// pPlayPos is typed object, so whatever is passed is marshalled to COM as a VARIANT; no
        /// type check happens here.
        /// </summary>
        public virtual INTELLEXAPILib.NTLXVDBPosition CreateNTLXVDBPosition(object pPlayPos) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("CreateNTLXVDBPosition", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.CreateNTLXVDBPosition(pPlayPos);
        }
        
        /// <summary>
        /// AxHost calls this after the COM object exists. The multicaster is built first because
        /// the cookie needs it as the sink. If ocx is null or the object lacks the connection
        /// point, the exception is swallowed, cookie stays null, and no events arrive even though
        /// methods may still work.
        /// </summary>
        protected override void CreateSink() {
            try {
                this.eventMulticaster = new AxVELNERIORemoteAxEventMulticaster(this);
                this.cookie = new AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(INTELLEXAPILib._INTLXRemoteEvents));
            }
            catch (System.Exception e) {
            }
        }
        
        /// <summary>
        /// Counterpart of CreateSink during teardown. If CreateSink failed and cookie is null,
        /// Disconnect throws NullReferenceException, which the catch absorbs so teardown carries
        /// on.
        /// </summary>
        protected override void DetachSink() {
            try {
                this.cookie.Disconnect();
            }
            catch (System.Exception e) {
            }
        }
        
        /// <summary>
        /// Casts the object from GetOcx to INTLXRemoteAx2. If it does not support that interface
        /// the exception is swallowed and ocx stays null, so every member afterwards throws
        /// InvalidActiveXStateException. CreateSink reads ocx, so it relies on this having run
        /// first.
        /// </summary>
        protected override void AttachInterfaces() {
            try {
                this.ocx = ((INTELLEXAPILib.INTLXRemoteAx2)(this.GetOcx()));
            }
            catch (System.Exception e) {
            }
        }
        
        /// <summary>
        /// internal, so reachable only from this assembly. The null test drops a callback silently
        /// when no handler is attached, and sender is forwarded as given rather than replaced by
        /// this control.
        /// </summary>
        internal void RaiseOnOnGetVideoEvent(object sender, _INTLXRemoteEvents_OnGetVideoEventEvent e) {
            if ((this.OnGetVideoEvent != null)) {
                this.OnGetVideoEvent(sender, e);
            }
        }
        
        internal void RaiseOnOnGetAlarmEvent(object sender, _INTLXRemoteEvents_OnGetAlarmEventEvent e) {
            if ((this.OnGetAlarmEvent != null)) {
                this.OnGetAlarmEvent(sender, e);
            }
        }
        
        internal void RaiseOnOnGetStatusEvent(object sender, _INTLXRemoteEvents_OnGetStatusEventEvent e) {
            if ((this.OnGetStatusEvent != null)) {
                this.OnGetStatusEvent(sender, e);
            }
        }
        
        internal void RaiseOnOnTimeSyncEvent(object sender, _INTLXRemoteEvents_OnTimeSyncEventEvent e) {
            if ((this.OnTimeSyncEvent != null)) {
                this.OnTimeSyncEvent(sender, e);
            }
        }
        
        internal void RaiseOnOnGetUnitInfoEvent(object sender, _INTLXRemoteEvents_OnGetUnitInfoEventEvent e) {
            if ((this.OnGetUnitInfoEvent != null)) {
                this.OnGetUnitInfoEvent(sender, e);
            }
        }
        
        internal void RaiseOnOnFileSegmentEvent(object sender, _INTLXRemoteEvents_OnFileSegmentEventEvent e) {
            if ((this.OnFileSegmentEvent != null)) {
                this.OnFileSegmentEvent(sender, e);
            }
        }
    }
    
    /// <summary>
    /// Argument holder for OnGetVideoEvent: public fields set once by the constructor, no
    /// validation; lData1 and lData2 are carried through untouched.
    /// </summary>
    public class _INTLXRemoteEvents_OnGetVideoEventEvent {
        
        public int lSessionID;
        
        public INTELLEXAPILib.eVideoReason eReason;
        
        public int lData1;
        
        public int lData2;
        
        public _INTLXRemoteEvents_OnGetVideoEventEvent(int lSessionID, INTELLEXAPILib.eVideoReason eReason, int lData1, int lData2) {
            this.lSessionID = lSessionID;
            this.eReason = eReason;
            this.lData1 = lData1;
            this.lData2 = lData2;
        }
    }
    
    /// <summary>
    /// Same shape as the video event arguments, with eAlarmReason as the reason type.
    /// </summary>
    public class _INTLXRemoteEvents_OnGetAlarmEventEvent {
        
        public int lSessionID;
        
        public INTELLEXAPILib.eAlarmReason eReason;
        
        public int lData1;
        
        public int lData2;
        
        public _INTLXRemoteEvents_OnGetAlarmEventEvent(int lSessionID, INTELLEXAPILib.eAlarmReason eReason, int lData1, int lData2) {
            this.lSessionID = lSessionID;
            this.eReason = eReason;
            this.lData1 = lData1;
            this.lData2 = lData2;
        }
    }
    
    /// <summary>
    /// Status arguments carry an INTLXUnitStatus reference in place of the two data ints.
    /// </summary>
    public class _INTLXRemoteEvents_OnGetStatusEventEvent {
        
        public int lSessionID;
        
        public INTELLEXAPILib.eStatusReason eReason;
        
        public INTELLEXAPILib.INTLXUnitStatus pIUnitStatus;
        
        public _INTLXRemoteEvents_OnGetStatusEventEvent(int lSessionID, INTELLEXAPILib.eStatusReason eReason, INTELLEXAPILib.INTLXUnitStatus pIUnitStatus) {
            this.lSessionID = lSessionID;
            this.eReason = eReason;
            this.pIUnitStatus = pIUnitStatus;
        }
    }
    
    /// <summary>
    /// Handlers take an object sender and the specific argument class; these argument classes do
    /// not derive from EventArgs.
    /// </summary>
    public delegate void _INTLXRemoteEvents_OnGetStatusEventEventHandler(object sender, _INTLXRemoteEvents_OnGetStatusEventEvent e);
    
    public class _INTLXRemoteEvents_OnTimeSyncEventEvent {
        
        public int lSessionID;
        
        public INTELLEXAPILib.eTimeSyncReason eReason;
        
        public int lData1;
        
        public int lData2;
        
        public _INTLXRemoteEvents_OnTimeSyncEventEvent(int lSessionID, INTELLEXAPILib.eTimeSyncReason eReason, int lData1, int lData2) {
            this.lSessionID = lSessionID;
            this.eReason = eReason;
            this.lData1 = lData1;
            this.lData2 = lData2;
        }
    }
    
    /// <summary>
    /// Reuses eStatusReason, the same reason type as the status event, and carries an INTLXUnitInfo
    /// reference.
    /// </summary>
    public class _INTLXRemoteEvents_OnGetUnitInfoEventEvent {
        
        public int lSessionID;
        
        public INTELLEXAPILib.eStatusReason eReason;
        
        public INTELLEXAPILib.INTLXUnitInfo pIUnitInfo;
        
        public _INTLXRemoteEvents_OnGetUnitInfoEventEvent(int lSessionID, INTELLEXAPILib.eStatusReason eReason, INTELLEXAPILib.INTLXUnitInfo pIUnitInfo) {
            this.lSessionID = lSessionID;
            this.eReason = eReason;
            this.pIUnitInfo = pIUnitInfo;
        }
    }
    
    /// <summary>
    /// File segment arguments: a segment time, a duration and a file name, stored as received.
    /// </summary>
    public class _INTLXRemoteEvents_OnFileSegmentEventEvent {
        
        public int lSessionID;
        
        public System.DateTime dtSegment;
        
        public int lDuration;
        
        public string bstrFileName;
        
        public _INTLXRemoteEvents_OnFileSegmentEventEvent(int lSessionID, System.DateTime dtSegment, int lDuration, string bstrFileName) {
            this.lSessionID = lSessionID;
            this.dtSegment = dtSegment;
            this.lDuration = lDuration;
            this.bstrFileName = bstrFileName;
        }
    }
    
    /// <summary>
    /// Remaining delegates follow the same sender plus argument-class shape, one per event declared
    /// on the control.
    /// </summary>
    public delegate void _INTLXRemoteEvents_OnFileSegmentEventEventHandler(object sender, _INTLXRemoteEvents_OnFileSegmentEventEvent e);
    
    public delegate void _INTLXRemoteEvents_OnGetAlarmEventEventHandler(object sender, _INTLXRemoteEvents_OnGetAlarmEventEvent e);
    
    public delegate void _INTLXRemoteEvents_OnGetUnitInfoEventEventHandler(object sender, _INTLXRemoteEvents_OnGetUnitInfoEventEvent e);
    
    public delegate void _INTLXRemoteEvents_OnGetVideoEventEventHandler(object sender, _INTLXRemoteEvents_OnGetVideoEventEvent e);
    
    public delegate void _INTLXRemoteEvents_OnTimeSyncEventEventHandler(object sender, _INTLXRemoteEvents_OnTimeSyncEventEvent e);
}
#pragma warning restore 1591
