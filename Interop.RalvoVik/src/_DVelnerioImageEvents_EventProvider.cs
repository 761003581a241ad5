/*
 * Lazily connects .NET delegates to a COM object's outgoing event interface through the standard
 * connection-point protocol. The constructor stores the object as an IConnectionPointContainer,
 * and the first add_ call runs Init to look up the connection point for one fixed interface id.
 * Each add_ call creates its own sink helper holding a single delegate, advises it, and records it
 * with its cookie in a shared list. Each remove_ call finds the first helper whose delegate of
 * that kind equals the handler, unadvises it, and releases the connection point once the list
 * empties. Every add_, remove_ and Dispose call locks on this instance, so they are serialized
 * against each other.
 */
namespace RalvoVik {
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Collections;
    using System.Threading;
    
    internal sealed partial class _DVelnerioImageEvents_EventProvider : _DVelnerioImageEvents_Event, IDisposable {
        /// <summary>
        /// Set once by the constructor and reused each time Init runs; the cast there throws
        /// InvalidCastException if the wrapped object does not implement the interface.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// One entry per successful add_ call, in registration order, each holding its own cookie
        /// and exactly one non-null delegate field; it is null before the first add_ and again
        /// after the last sink is removed or Dispose runs.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// A null value means no sinks are advised; add_ methods test it to decide whether Init
        /// must run before advising.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Runs under the caller's lock, only when no connection point is held, and needs the
        /// container from the constructor; it builds the interface id, asks the container for the
        /// matching connection point, and starts an empty sink list.
        /// </summary>
        private void Init() {
            IConnectionPoint pCP = null;
            // The sixteen bytes are taken as-is by the Guid byte-array constructor; they identify
            // the outgoing interface asked for below and must stay unchanged, since another id
            // yields a different connection point or none.
            Guid CLSID_IConnectionPoint = new System.Guid(new byte[] {
                        143,
                        231,
                        252,
                        236,
                        53,
                        217,
                        69,
                        77,
                        160,
                        197,
                        56,
                        28,
                        94,
                        46,
                        20,
                        57});
            // Through the ComTypes interop declaration a failing HRESULT surfaces as an exception,
            // so if no connection point exists for the id, Init throws before either field is
            // assigned.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref CLSID_IConnectionPoint, out pCP);
            this.m_ConnectionPoint = pCP;
            // Replaces the list so it starts empty whenever a fresh connection point is obtained,
            // matching the null both fields return to together on the last removal.
            this.m_aEventSinkHelpers = new ArrayList();
        }
        
        /// <summary>
        /// Adding the same handler twice advises two separate sinks with two cookies, so it is
        /// raised twice per event and must be removed twice.
        /// </summary>
        public void add_ReadyStateChange(_DVelnerioImageEvents_ReadyStateChangeEventHandler handler) {
            // Monitor.Enter on this is the same lock that lock(this) takes in Dispose, so adds,
            // removes and disposal never overlap on one provider.
            Monitor.Enter(this);
            try {
                // The first add_ after construction, after the last removal or after Dispose
                // re-runs Init, so the provider can reconnect after a full teardown.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                // A fresh helper per registration keeps each handler tied to its own cookie, which
                // is what allows one handler to be unadvised without touching the others.
                _DVelnerioImageEvents_SinkHelper _DVelnerioImageEvents_SinkHelper = new _DVelnerioImageEvents_SinkHelper();
                int cookie = 0;
                // Advise hands the helper to the COM source and returns the cookie needed later
                // for Unadvise; if Advise throws, nothing is added to the list and the finally
                // block still releases the lock.
                this.m_ConnectionPoint.Advise(_DVelnerioImageEvents_SinkHelper, out cookie);
                // The cookie is stored on the helper because remove_ and Dispose read it back from
                // the list entry, not from any separate table.
                _DVelnerioImageEvents_SinkHelper.m_dwCookie = cookie;
                _DVelnerioImageEvents_SinkHelper.m_ReadyStateChangeDelegate = handler;
                // The helper is recorded only after Advise succeeded, so every list entry
                // corresponds to a live advise that removal or Dispose can undo.
                this.m_aEventSinkHelpers.Add(_DVelnerioImageEvents_SinkHelper);
            }
            finally {
                Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Calling it with a handler that was never added, or after every sink is gone, returns
        /// without effect because no entry matches or the list is null.
        /// </summary>
        public void remove_ReadyStateChange(_DVelnerioImageEvents_ReadyStateChangeEventHandler handler) {
            _DVelnerioImageEvents_SinkHelper _DVelnerioImageEvents_SinkHelper;
            Monitor.Enter(this);
            try {
                // The list is null both before the first add_ and after full teardown, so this
                // check makes removal a no-op in both states.
                if ((this.m_aEventSinkHelpers != null)) {
                    int cnt = this.m_aEventSinkHelpers.Count;
                    // Removal stops at the first match, so after RemoveAt the shifted indices are
                    // never read and the count captured beforehand stays usable.
                    for (int i = 0; (i < cnt); i = (i + 1)) {
                        _DVelnerioImageEvents_SinkHelper = ((_DVelnerioImageEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        // Helpers registered for other events have this delegate field null and
                        // are skipped; Equals matches a delegate with the same target and method,
                        // so an equal handler added through a different delegate instance still
                        // matches.
                        if (((_DVelnerioImageEvents_SinkHelper.m_ReadyStateChangeDelegate != null) 
                                    && _DVelnerioImageEvents_SinkHelper.m_ReadyStateChangeDelegate.Equals(handler))) {
                            // Taking the entry out before calling Unadvise means that if Unadvise
                            // throws, the entry is already gone and Dispose will not try that
                            // cookie again.
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(_DVelnerioImageEvents_SinkHelper.m_dwCookie);
                            // cnt is the count before removal, so a value above one means at least
                            // one sink remains and the connection point must stay; for example
                            // with two sinks, removing one leaves one advised and the connection
                            // point kept.
                            if ((cnt > 1)) {
                                break;
                            }
                            // Reached only when the removed sink was the last one (cnt was 1): the
                            // connection point is released and both fields are reset to null, so
                            // the next add_ calls Init again.
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Same registration path as add_ReadyStateChange, except the handler is stored in the
        /// helper's Click delegate field.
        /// </summary>
        public void add_Click(_DVelnerioImageEvents_ClickEventHandler handler) {
            Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _DVelnerioImageEvents_SinkHelper _DVelnerioImageEvents_SinkHelper = new _DVelnerioImageEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(_DVelnerioImageEvents_SinkHelper, out cookie);
                _DVelnerioImageEvents_SinkHelper.m_dwCookie = cookie;
                _DVelnerioImageEvents_SinkHelper.m_ClickDelegate = handler;
                this.m_aEventSinkHelpers.Add(_DVelnerioImageEvents_SinkHelper);
            }
            finally {
                Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Same removal path as remove_ReadyStateChange, matching only helpers whose Click delegate
        /// equals the handler; with three sinks registered, removing one Click handler sees cnt 3
        /// and keeps the connection point.
        /// </summary>
        public void remove_Click(_DVelnerioImageEvents_ClickEventHandler handler) {
            _DVelnerioImageEvents_SinkHelper _DVelnerioImageEvents_SinkHelper;
            Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int cnt = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < cnt); i = (i + 1)) {
                        _DVelnerioImageEvents_SinkHelper = ((_DVelnerioImageEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        if (((_DVelnerioImageEvents_SinkHelper.m_ClickDelegate != null) 
                                    && _DVelnerioImageEvents_SinkHelper.m_ClickDelegate.Equals(handler))) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(_DVelnerioImageEvents_SinkHelper.m_dwCookie);
                            if ((cnt > 1)) {
                                break;
                            }
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Same registration path as the other add_ methods, storing the handler in the Error
        /// delegate field of a new helper with its own cookie.
        /// </summary>
        public void add_Error(_DVelnerioImageEvents_ErrorEventHandler handler) {
            Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _DVelnerioImageEvents_SinkHelper _DVelnerioImageEvents_SinkHelper = new _DVelnerioImageEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(_DVelnerioImageEvents_SinkHelper, out cookie);
                _DVelnerioImageEvents_SinkHelper.m_dwCookie = cookie;
                _DVelnerioImageEvents_SinkHelper.m_ErrorDelegate = handler;
                this.m_aEventSinkHelpers.Add(_DVelnerioImageEvents_SinkHelper);
            }
            finally {
                Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Matches on the Error delegate field; when the matched sink was the only one left, the
        /// connection point is released and the list cleared.
        /// </summary>
        public void remove_Error(_DVelnerioImageEvents_ErrorEventHandler handler) {
            _DVelnerioImageEvents_SinkHelper _DVelnerioImageEvents_SinkHelper;
            Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int cnt = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < cnt); i = (i + 1)) {
                        _DVelnerioImageEvents_SinkHelper = ((_DVelnerioImageEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        if (((_DVelnerioImageEvents_SinkHelper.m_ErrorDelegate != null) 
                                    && _DVelnerioImageEvents_SinkHelper.m_ErrorDelegate.Equals(handler))) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(_DVelnerioImageEvents_SinkHelper.m_dwCookie);
                            if ((cnt > 1)) {
                                break;
                            }
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Same registration path, storing the handler in the Connecting delegate field; the first
        /// such call on a fresh provider triggers Init.
        /// </summary>
        public void add_Connecting(_DVelnerioImageEvents_ConnectingEventHandler handler) {
            Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _DVelnerioImageEvents_SinkHelper _DVelnerioImageEvents_SinkHelper = new _DVelnerioImageEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(_DVelnerioImageEvents_SinkHelper, out cookie);
                _DVelnerioImageEvents_SinkHelper.m_dwCookie = cookie;
                _DVelnerioImageEvents_SinkHelper.m_ConnectingDelegate = handler;
                this.m_aEventSinkHelpers.Add(_DVelnerioImageEvents_SinkHelper);
            }
            finally {
                Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Matches on the Connecting delegate field and removes only the first equal entry, so a
        /// handler added twice needs two calls.
        /// </summary>
        public void remove_Connecting(_DVelnerioImageEvents_ConnectingEventHandler handler) {
            _DVelnerioImageEvents_SinkHelper _DVelnerioImageEvents_SinkHelper;
            Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int cnt = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < cnt); i = (i + 1)) {
                        _DVelnerioImageEvents_SinkHelper = ((_DVelnerioImageEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        if (((_DVelnerioImageEvents_SinkHelper.m_ConnectingDelegate != null) 
                                    && _DVelnerioImageEvents_SinkHelper.m_ConnectingDelegate.Equals(handler))) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(_DVelnerioImageEvents_SinkHelper.m_dwCookie);
                            if ((cnt > 1)) {
                                break;
                            }
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Same registration path, storing the handler in the Connected delegate field of its own
        /// advised helper.
        /// </summary>
        public void add_Connected(_DVelnerioImageEvents_ConnectedEventHandler handler) {
            Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _DVelnerioImageEvents_SinkHelper _DVelnerioImageEvents_SinkHelper = new _DVelnerioImageEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(_DVelnerioImageEvents_SinkHelper, out cookie);
                _DVelnerioImageEvents_SinkHelper.m_dwCookie = cookie;
                _DVelnerioImageEvents_SinkHelper.m_ConnectedDelegate = handler;
                this.m_aEventSinkHelpers.Add(_DVelnerioImageEvents_SinkHelper);
            }
            finally {
                Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Matches on the Connected delegate field; the count check decides between keeping and
        /// releasing the connection point, as in the other remove_ methods.
        /// </summary>
        public void remove_Connected(_DVelnerioImageEvents_ConnectedEventHandler handler) {
            _DVelnerioImageEvents_SinkHelper _DVelnerioImageEvents_SinkHelper;
            Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int cnt = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < cnt); i = (i + 1)) {
                        _DVelnerioImageEvents_SinkHelper = ((_DVelnerioImageEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        if (((_DVelnerioImageEvents_SinkHelper.m_ConnectedDelegate != null) 
                                    && _DVelnerioImageEvents_SinkHelper.m_ConnectedDelegate.Equals(handler))) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(_DVelnerioImageEvents_SinkHelper.m_dwCookie);
                            if ((cnt > 1)) {
                                break;
                            }
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Same registration path, storing the handler in the ImageReceived delegate field of its
        /// own advised helper.
        /// </summary>
        public void add_ImageReceived(_DVelnerioImageEvents_ImageReceivedEventHandler handler) {
            Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _DVelnerioImageEvents_SinkHelper _DVelnerioImageEvents_SinkHelper = new _DVelnerioImageEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(_DVelnerioImageEvents_SinkHelper, out cookie);
                _DVelnerioImageEvents_SinkHelper.m_dwCookie = cookie;
                _DVelnerioImageEvents_SinkHelper.m_ImageReceivedDelegate = handler;
                this.m_aEventSinkHelpers.Add(_DVelnerioImageEvents_SinkHelper);
            }
            finally {
                Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Matches on the ImageReceived delegate field; if it is not found, the loop finishes with
        /// the list and connection point untouched.
        /// </summary>
        public void remove_ImageReceived(_DVelnerioImageEvents_ImageReceivedEventHandler handler) {
            _DVelnerioImageEvents_SinkHelper _DVelnerioImageEvents_SinkHelper;
            Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int cnt = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < cnt); i = (i + 1)) {
                        _DVelnerioImageEvents_SinkHelper = ((_DVelnerioImageEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        if (((_DVelnerioImageEvents_SinkHelper.m_ImageReceivedDelegate != null) 
                                    && _DVelnerioImageEvents_SinkHelper.m_ImageReceivedDelegate.Equals(handler))) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(_DVelnerioImageEvents_SinkHelper.m_dwCookie);
                            if ((cnt > 1)) {
                                break;
                            }
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Same registration path, storing the handler in the Disconnected delegate field of its
        /// own advised helper.
        /// </summary>
        public void add_Disconnected(_DVelnerioImageEvents_DisconnectedEventHandler handler) {
            Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _DVelnerioImageEvents_SinkHelper _DVelnerioImageEvents_SinkHelper = new _DVelnerioImageEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(_DVelnerioImageEvents_SinkHelper, out cookie);
                _DVelnerioImageEvents_SinkHelper.m_dwCookie = cookie;
                _DVelnerioImageEvents_SinkHelper.m_DisconnectedDelegate = handler;
                this.m_aEventSinkHelpers.Add(_DVelnerioImageEvents_SinkHelper);
            }
            finally {
                Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Matches on the Disconnected delegate field and unadvises the matched helper's own
        /// cookie.
        /// </summary>
        public void remove_Disconnected(_DVelnerioImageEvents_DisconnectedEventHandler handler) {
            _DVelnerioImageEvents_SinkHelper _DVelnerioImageEvents_SinkHelper;
            Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int cnt = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < cnt); i = (i + 1)) {
                        _DVelnerioImageEvents_SinkHelper = ((_DVelnerioImageEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        if (((_DVelnerioImageEvents_SinkHelper.m_DisconnectedDelegate != null) 
                                    && _DVelnerioImageEvents_SinkHelper.m_DisconnectedDelegate.Equals(handler))) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(_DVelnerioImageEvents_SinkHelper.m_dwCookie);
                            if ((cnt > 1)) {
                                break;
                            }
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Same registration path, storing the handler in the Reason delegate field of its own
        /// advised helper.
        /// </summary>
        public void add_Reason(_DVelnerioImageEvents_ReasonEventHandler handler) {
            Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _DVelnerioImageEvents_SinkHelper _DVelnerioImageEvents_SinkHelper = new _DVelnerioImageEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(_DVelnerioImageEvents_SinkHelper, out cookie);
                _DVelnerioImageEvents_SinkHelper.m_dwCookie = cookie;
                _DVelnerioImageEvents_SinkHelper.m_ReasonDelegate = handler;
                this.m_aEventSinkHelpers.Add(_DVelnerioImageEvents_SinkHelper);
            }
            finally {
                Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Matches on the Reason delegate field; removing the last remaining sink of any event kind
        /// tears down the shared connection point.
        /// </summary>
        public void remove_Reason(_DVelnerioImageEvents_ReasonEventHandler handler) {
            _DVelnerioImageEvents_SinkHelper _DVelnerioImageEvents_SinkHelper;
            Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int cnt = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < cnt); i = (i + 1)) {
                        _DVelnerioImageEvents_SinkHelper = ((_DVelnerioImageEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        if (((_DVelnerioImageEvents_SinkHelper.m_ReasonDelegate != null) 
                                    && _DVelnerioImageEvents_SinkHelper.m_ReasonDelegate.Equals(handler))) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(_DVelnerioImageEvents_SinkHelper.m_dwCookie);
                            if ((cnt > 1)) {
                                break;
                            }
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Only stores the container; no COM call happens until the first add_, so constructing a
        /// provider does not touch the event source.
        /// </summary>
        public _DVelnerioImageEvents_EventProvider(object container) {
            this.m_ConnectionPointContainer = ((IConnectionPointContainer)(container));
        }
        
        /// <summary>
        /// Unadvises the remaining sinks and releases the connection point, then suppresses
        /// finalization of this object.
        /// </summary>
        public void Dispose() {
            // Unadvises the sinks still connected and releases the connection point: the provider's finalization.
            lock (this) if (m_ConnectionPoint != null)
            {
                // Unadvises each remaining sink by its stored cookie, whatever event kind it was
                // registered for, so no helper is left advised with the source.
                foreach (_DVelnerioImageEvents_SinkHelper sinkHelper in m_aEventSinkHelpers) m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                // Resetting both fields returns the provider to its unconnected state, so a later
                // remove_ does nothing and a later add_ runs Init again through the stored
                // container.
                m_ConnectionPoint = null; m_aEventSinkHelpers = null;
            }
            // Runs whether or not any sinks remained, outside the lock, so Dispose can be called
            // more than once without a second release.
            GC.SuppressFinalize(this);
        }
    }
}
