/*
 * Turns .NET event subscriptions into COM connection-point advisories on the object given to the
 * constructor, which must expose IConnectionPointContainer. The first subscription to any event
 * runs Init, which looks up one connection point by a fixed interface id and starts an empty list.
 * Each add_ accessor advises a new sink helper, records the returned cookie and the caller's
 * delegate on it, and appends it. Each remove_ accessor unadvises the first helper holding an
 * equal delegate for its event; when that was the last helper, it releases the connection point
 * and clears both fields so a later add starts over. All accessors lock on the instance because
 * they share that list and connection point.
 */
namespace IxnoDor {
    internal sealed partial class _ICameraUIEvents_EventProvider : _ICameraUIEvents_Event, System.IDisposable {
        /// <summary>
        /// The source object cast in the constructor. It is held for the provider's lifetime and
        /// queried by Init each time the connection point must be found again, which happens after
        /// the last handler of every event has been removed.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;

        /// <summary>
        /// Holds one entry per active subscription, of any event kind, each an
        /// _ICameraUIEvents_SinkHelper carrying its cookie and one delegate. It is null before the
        /// first add and again after the last remove; remove accessors test it for null, and add
        /// accessors rely on Init to create it.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;

        /// <summary>
        /// Connection point for the event interface. Null means not initialised, and add accessors
        /// use that test to decide whether to run Init. This field and the list are set together in
        /// Init and cleared together when the last subscription goes.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Looks up the connection point and prepares an empty subscription list. It is called only
        /// from add accessors, while they hold the instance lock and only when m_ConnectionPoint is
        /// null, so it runs at first use and again after each full teardown.
        /// </summary>
        private void Init() {
            // Filled by FindConnectionPoint through its out parameter. The field is assigned only
            // after the call returns, so a lookup that throws leaves m_ConnectionPoint null, and
            // the next add tries again.
            System.Runtime.InteropServices.ComTypes.IConnectionPoint connectionPoint = null;
            // Interface identifier of the outgoing event interface, built from a fixed 16-byte
            // array. It is passed by ref because the interop signature of FindConnectionPoint
            // declares it that way.
            System.Guid eventGuid = new System.Guid(new byte[]{226, 160, 198, 227, 49, 54, 245, 71, 186, 205, 101, 134, 229, 108, 101, 232});
            // Asks the container for the connection point matching that identifier. A failing
            // HRESULT surfaces as an exception here, before either field changes.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref eventGuid, out connectionPoint);
            this.m_ConnectionPoint = connectionPoint;
            // The list is created only after the lookup returns, so the list and the connection
            // point become non-null together.
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Subscribes value by giving it a sink helper of its own, which the connection point calls
        /// back. The code does not check for a null value, so null is advised and stored like any
        /// other delegate.
        /// </summary>
        public void add_AuxillaryEvent(IxnoDor._ICameraUIEvents_AuxillaryEventEventHandler value) {
            // The instance lock serializes this accessor with every other add_ and remove_
            // accessor, because all of them read and rewrite the same two fields.
            lock (this) {
                // This is true on the very first subscription, and again after the last
                // subscription of any event has been removed.
                if (this.m_ConnectionPoint == null) {
                    Init();
                }
                // A new helper is made for every subscription, even for a delegate that is already
                // subscribed, so duplicates are counted separately and removed one at a time.
                IxnoDor._ICameraUIEvents_SinkHelper sinkHelper = new IxnoDor._ICameraUIEvents_SinkHelper();
                int cookie = 0;
                // Registers the helper as a sink with the COM source; the returned cookie
                // identifies this one advisory. If Advise throws, the helper is never stored, so
                // the list holds only helpers whose Advise succeeded.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                // The cookie is kept on the helper so that remove_AuxillaryEvent can pass exactly
                // this cookie to Unadvise.
                sinkHelper.m_dwCookie = cookie;
                // Only this event's delegate field is set, and that field is what
                // remove_AuxillaryEvent matches on.
                sinkHelper.m_AuxillaryEventDelegate = value;
                // The helper is appended only after a successful Advise, which keeps each list
                // entry paired with one advisory; the removal path's count test relies on that
                // pairing.
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// Unsubscribes one occurrence of value. It scans helpers in insertion order, takes the
        /// first whose Auxillary delegate is non-null and equal to value, and stops. Delegate
        /// equality compares target and method, so a new delegate over the same instance method
        /// still matches. A value that matches nothing leaves everything untouched.
        /// </summary>
        public void remove_AuxillaryEvent(IxnoDor._ICameraUIEvents_AuxillaryEventEventHandler value) {
            lock (this) {
                // A null list means nothing is subscribed, either because the provider was never
                // initialised or because it was fully torn down, so removal does nothing instead
                // of failing.
                if (this.m_aEventSinkHelpers != null) {
                    // Count taken before any removal. It is compared with 1 below to detect that
                    // the match is the last subscription of any kind, not just of this event.
                    int curCount = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; index < curCount; index++) {
                        // The cast is needed because ArrayList stores object; only sink helpers
                        // are ever added to this list.
                        IxnoDor._ICameraUIEvents_SinkHelper sinkHelper = (IxnoDor._ICameraUIEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                        // The null test passes over helpers created by other add accessors, whose
                        // Auxillary slot this class never set, and also entries that were
                        // subscribed with a null value.
                        if (sinkHelper.m_AuxillaryEventDelegate != null && sinkHelper.m_AuxillaryEventDelegate.Equals(value)) {
                            // The helper is removed from the list before Unadvise runs, so if
                            // Unadvise throws, the exception leaves the list one entry shorter
                            // anyway.
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            // Ends the advisory made in add_AuxillaryEvent, using the cookie
                            // stored there.
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // Example: for list [A] with A holding value, curCount is 1, so after
                            // RemoveAt the list is empty and the connection point is released. For
                            // list [A, B], curCount is 2, and B keeps the connection point alive.
                            if (curCount == 1) {
                                // Drops this runtime wrapper's reference to the COM connection
                                // point. The field is nulled right after, so no later call reaches
                                // the released wrapper.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                // Nulling the list as well returns the provider to its initial
                                // state, so the next add of any event runs Init and builds a new
                                // list.
                                this.m_aEventSinkHelpers = null;
                            }
                            // Required: after RemoveAt the indices shift and curCount is stale,
                            // and after teardown the list is null, so continuing the loop would
                            // read wrong or missing entries. The break also limits each call to
                            // one removal.
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Follows the same subscription sequence as the Auxillary accessor but stores value in the
        /// helper's RunPattern slot. The helper goes into the single shared list, so it counts
        /// toward the teardown test of every remove accessor.
        /// </summary>
        public void add_RunPatternEvent(IxnoDor._ICameraUIEvents_RunPatternEventEventHandler value) {
            lock (this) {
                if (this.m_ConnectionPoint == null) {
                    Init();
                }
                IxnoDor._ICameraUIEvents_SinkHelper sinkHelper = new IxnoDor._ICameraUIEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // Setting the RunPattern field is the only thing that distinguishes this helper
                // from one made by another add accessor.
                sinkHelper.m_RunPatternEventDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// Removes the first helper whose RunPattern delegate equals value. Example: for list [P1,
        /// Z, P2], where P1 and P2 both hold value, the loop matches at index 0, removes and
        /// unadvises P1, and stops; P2 stays subscribed until a second call.
        /// </summary>
        public void remove_RunPatternEvent(IxnoDor._ICameraUIEvents_RunPatternEventEventHandler value) {
            lock (this) {
                if (this.m_aEventSinkHelpers != null) {
                    int curCount = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; index < curCount; index++) {
                        IxnoDor._ICameraUIEvents_SinkHelper sinkHelper = (IxnoDor._ICameraUIEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                        if (sinkHelper.m_RunPatternEventDelegate != null && sinkHelper.m_RunPatternEventDelegate.Equals(value)) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // curCount counts helpers of all events. With [P1, Z], removing P1
                            // keeps the connection point even though no RunPattern handler
                            // remains.
                            if (curCount == 1) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes a DomeMenu handler. If this is the first subscription on the provider, Init
        /// runs under the lock before Advise, so the connection point exists by the time it is
        /// used.
        /// </summary>
        public void add_DomeMenuEvent(IxnoDor._ICameraUIEvents_DomeMenuEventEventHandler value) {
            lock (this) {
                if (this.m_ConnectionPoint == null) {
                    Init();
                }
                IxnoDor._ICameraUIEvents_SinkHelper sinkHelper = new IxnoDor._ICameraUIEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_DomeMenuEventDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// Unsubscribes a DomeMenu handler. Calling it before any add, or after a full teardown,
        /// returns at once because the list is null.
        /// </summary>
        public void remove_DomeMenuEvent(IxnoDor._ICameraUIEvents_DomeMenuEventEventHandler value) {
            lock (this) {
                if (this.m_aEventSinkHelpers != null) {
                    int curCount = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; index < curCount; index++) {
                        IxnoDor._ICameraUIEvents_SinkHelper sinkHelper = (IxnoDor._ICameraUIEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                        if (sinkHelper.m_DomeMenuEventDelegate != null && sinkHelper.m_DomeMenuEventDelegate.Equals(value)) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            // Unadvise gets the cookie stored at add time. Under the
                            // connection-point contract each advisory has its own cookie, so only
                            // this subscription ends.
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (curCount == 1) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds a DefinePreset subscription. Adding the same delegate twice gives two helpers with
        /// separate cookies, so the handler is advised twice and needs two remove calls to be fully
        /// unsubscribed.
        /// </summary>
        public void add_DefinePresetEvent(IxnoDor._ICameraUIEvents_DefinePresetEventEventHandler value) {
            lock (this) {
                if (this.m_ConnectionPoint == null) {
                    Init();
                }
                IxnoDor._ICameraUIEvents_SinkHelper sinkHelper = new IxnoDor._ICameraUIEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_DefinePresetEventDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// Removes one DefinePreset subscription matched by delegate equality. If value was added
        /// twice, one call leaves the other advisory in place.
        /// </summary>
        public void remove_DefinePresetEvent(IxnoDor._ICameraUIEvents_DefinePresetEventEventHandler value) {
            lock (this) {
                if (this.m_aEventSinkHelpers != null) {
                    int curCount = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; index < curCount; index++) {
                        IxnoDor._ICameraUIEvents_SinkHelper sinkHelper = (IxnoDor._ICameraUIEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                        if (sinkHelper.m_DefinePresetEventDelegate != null && sinkHelper.m_DefinePresetEventDelegate.Equals(value)) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // Teardown runs only when the matched helper was the sole entry in the
                            // whole list, whatever event the other entries belonged to.
                            if (curCount == 1) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds a DefinePattern subscription: create the helper, call Advise, then record the
        /// cookie and the delegate. Both are written inside the lock before the helper is appended,
        /// so no other accessor sees a half-filled helper in the list.
        /// </summary>
        public void add_DefinePatternEvent(IxnoDor._ICameraUIEvents_DefinePatternEventEventHandler value) {
            lock (this) {
                if (this.m_ConnectionPoint == null) {
                    Init();
                }
                IxnoDor._ICameraUIEvents_SinkHelper sinkHelper = new IxnoDor._ICameraUIEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_DefinePatternEventDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// Removes a DefinePattern subscription. Only the DefinePattern slot is compared, so a
        /// handler subscribed to a different event is never removed here, even if it wraps the same
        /// method.
        /// </summary>
        public void remove_DefinePatternEvent(IxnoDor._ICameraUIEvents_DefinePatternEventEventHandler value) {
            lock (this) {
                if (this.m_aEventSinkHelpers != null) {
                    int curCount = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; index < curCount; index++) {
                        IxnoDor._ICameraUIEvents_SinkHelper sinkHelper = (IxnoDor._ICameraUIEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                        if (sinkHelper.m_DefinePatternEventDelegate != null && sinkHelper.m_DefinePatternEventDelegate.Equals(value)) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (curCount == 1) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes a ClearPattern handler. Init is skipped when m_ConnectionPoint is already
        /// set, so every event kind shares one connection point and one list.
        /// </summary>
        public void add_ClearPatternEvent(IxnoDor._ICameraUIEvents_ClearPatternEventEventHandler value) {
            lock (this) {
                if (this.m_ConnectionPoint == null) {
                    Init();
                }
                IxnoDor._ICameraUIEvents_SinkHelper sinkHelper = new IxnoDor._ICameraUIEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_ClearPatternEventDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// Removes a ClearPattern handler. When nothing matches, the loop visits each helper once,
        /// at most curCount iterations, and changes nothing.
        /// </summary>
        public void remove_ClearPatternEvent(IxnoDor._ICameraUIEvents_ClearPatternEventEventHandler value) {
            lock (this) {
                if (this.m_aEventSinkHelpers != null) {
                    int curCount = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; index < curCount; index++) {
                        IxnoDor._ICameraUIEvents_SinkHelper sinkHelper = (IxnoDor._ICameraUIEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                        if (sinkHelper.m_ClearPatternEventDelegate != null && sinkHelper.m_ClearPatternEventDelegate.Equals(value)) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // Example: two ClearPattern handlers were added and one has already
                            // been removed. The list now holds one entry, so curCount is 1 and
                            // this removal releases the connection point.
                            if (curCount == 1) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes an ArmAlarm handler. An exception from Init or Advise propagates out of the
        /// lock, and the list does not change.
        /// </summary>
        public void add_ArmAlarmEvent(IxnoDor._ICameraUIEvents_ArmAlarmEventEventHandler value) {
            lock (this) {
                if (this.m_ConnectionPoint == null) {
                    Init();
                }
                IxnoDor._ICameraUIEvents_SinkHelper sinkHelper = new IxnoDor._ICameraUIEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_ArmAlarmEventDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// Unsubscribes an ArmAlarm handler, ending its advisory. When it was the last helper of
        /// any event, it also releases the connection point.
        /// </summary>
        public void remove_ArmAlarmEvent(IxnoDor._ICameraUIEvents_ArmAlarmEventEventHandler value) {
            lock (this) {
                if (this.m_aEventSinkHelpers != null) {
                    int curCount = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; index < curCount; index++) {
                        IxnoDor._ICameraUIEvents_SinkHelper sinkHelper = (IxnoDor._ICameraUIEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                        if (sinkHelper.m_ArmAlarmEventDelegate != null && sinkHelper.m_ArmAlarmEventDelegate.Equals(value)) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (curCount == 1) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes a BeginSession handler. Every add accessor keeps one order: ensure the
        /// provider is initialised, advise, store the cookie, store the delegate, append. Appending
        /// earlier would let a helper whose Advise failed stay in the list.
        /// </summary>
        public void add_BeginSessionEvent(IxnoDor._ICameraUIEvents_BeginSessionEventEventHandler value) {
            lock (this) {
                if (this.m_ConnectionPoint == null) {
                    Init();
                }
                IxnoDor._ICameraUIEvents_SinkHelper sinkHelper = new IxnoDor._ICameraUIEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_BeginSessionEventDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// Removes a BeginSession handler. Matching uses Delegate.Equals, so an equal but
        /// separately created delegate removes a subscription made with another delegate instance.
        /// </summary>
        public void remove_BeginSessionEvent(IxnoDor._ICameraUIEvents_BeginSessionEventEventHandler value) {
            lock (this) {
                if (this.m_aEventSinkHelpers != null) {
                    int curCount = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; index < curCount; index++) {
                        IxnoDor._ICameraUIEvents_SinkHelper sinkHelper = (IxnoDor._ICameraUIEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                        if (sinkHelper.m_BeginSessionEventDelegate != null && sinkHelper.m_BeginSessionEventDelegate.Equals(value)) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (curCount == 1) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes an EndSession handler and appends it to the end of the list. Removal scans
        /// from index 0, so the earliest equal EndSession handler is removed first.
        /// </summary>
        public void add_EndSessionEvent(IxnoDor._ICameraUIEvents_EndSessionEventEventHandler value) {
            lock (this) {
                if (this.m_ConnectionPoint == null) {
                    Init();
                }
                IxnoDor._ICameraUIEvents_SinkHelper sinkHelper = new IxnoDor._ICameraUIEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_EndSessionEventDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// Removes an EndSession handler. Example: for list [E] and a value that is not equal, the
        /// loop checks index 0, finds no match, and the provider keeps its connection point.
        /// </summary>
        public void remove_EndSessionEvent(IxnoDor._ICameraUIEvents_EndSessionEventEventHandler value) {
            lock (this) {
                if (this.m_aEventSinkHelpers != null) {
                    int curCount = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; index < curCount; index++) {
                        IxnoDor._ICameraUIEvents_SinkHelper sinkHelper = (IxnoDor._ICameraUIEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                        if (sinkHelper.m_EndSessionEventDelegate != null && sinkHelper.m_EndSessionEventDelegate.Equals(value)) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (curCount == 1) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes a SetMaxSpeed handler. The list holds the helper and the helper holds value,
        /// so value stays reachable from the provider until it is removed.
        /// </summary>
        public void add_SetMaxSpeedEvent(IxnoDor._ICameraUIEvents_SetMaxSpeedEventEventHandler value) {
            lock (this) {
                if (this.m_ConnectionPoint == null) {
                    Init();
                }
                IxnoDor._ICameraUIEvents_SinkHelper sinkHelper = new IxnoDor._ICameraUIEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_SetMaxSpeedEventDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// Removes a SetMaxSpeed handler, ending at most one advisory per call.
        /// </summary>
        public void remove_SetMaxSpeedEvent(IxnoDor._ICameraUIEvents_SetMaxSpeedEventEventHandler value) {
            lock (this) {
                if (this.m_aEventSinkHelpers != null) {
                    int curCount = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; index < curCount; index++) {
                        IxnoDor._ICameraUIEvents_SinkHelper sinkHelper = (IxnoDor._ICameraUIEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                        if (sinkHelper.m_SetMaxSpeedEventDelegate != null && sinkHelper.m_SetMaxSpeedEventDelegate.Equals(value)) {
                            // The index is valid because the loop stops at curCount, which equals
                            // Count until this first and only RemoveAt.
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (curCount == 1) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes a ResetSpeed handler. The cookie local is assigned through Advise's out
        /// parameter before it is copied onto the helper.
        /// </summary>
        public void add_ResetSpeedEvent(IxnoDor._ICameraUIEvents_ResetSpeedEventEventHandler value) {
            lock (this) {
                if (this.m_ConnectionPoint == null) {
                    Init();
                }
                IxnoDor._ICameraUIEvents_SinkHelper sinkHelper = new IxnoDor._ICameraUIEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_ResetSpeedEventDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// Removes a ResetSpeed handler. Example: for list [R, T] with R matching, curCount is 2; R
        /// is removed and unadvised, and T keeps the connection point and list alive.
        /// </summary>
        public void remove_ResetSpeedEvent(IxnoDor._ICameraUIEvents_ResetSpeedEventEventHandler value) {
            lock (this) {
                if (this.m_aEventSinkHelpers != null) {
                    int curCount = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; index < curCount; index++) {
                        IxnoDor._ICameraUIEvents_SinkHelper sinkHelper = (IxnoDor._ICameraUIEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                        if (sinkHelper.m_ResetSpeedEventDelegate != null && sinkHelper.m_ResetSpeedEventDelegate.Equals(value)) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (curCount == 1) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes a MonitorActive handler. The lock is on the provider object itself, so it is
        /// shared with any other code that locks the same instance.
        /// </summary>
        public void add_MonitorActiveEvent(IxnoDor._ICameraUIEvents_MonitorActiveEventEventHandler value) {
            lock (this) {
                if (this.m_ConnectionPoint == null) {
                    Init();
                }
                IxnoDor._ICameraUIEvents_SinkHelper sinkHelper = new IxnoDor._ICameraUIEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_MonitorActiveEventDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// Removes a MonitorActive handler. Helpers created by other add accessors fail the null
        /// check on their MonitorActive slot and are passed over.
        /// </summary>
        public void remove_MonitorActiveEvent(IxnoDor._ICameraUIEvents_MonitorActiveEventEventHandler value) {
            lock (this) {
                if (this.m_aEventSinkHelpers != null) {
                    int curCount = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; index < curCount; index++) {
                        IxnoDor._ICameraUIEvents_SinkHelper sinkHelper = (IxnoDor._ICameraUIEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                        if (sinkHelper.m_MonitorActiveEventDelegate != null && sinkHelper.m_MonitorActiveEventDelegate.Equals(value)) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (curCount == 1) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes a CameraActive handler. After a full teardown this call alone rebuilds the
        /// state, because Init runs again whenever the connection point field is null.
        /// </summary>
        public void add_CameraActiveEvent(IxnoDor._ICameraUIEvents_CameraActiveEventEventHandler value) {
            lock (this) {
                if (this.m_ConnectionPoint == null) {
                    Init();
                }
                IxnoDor._ICameraUIEvents_SinkHelper sinkHelper = new IxnoDor._ICameraUIEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_CameraActiveEventDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// Removes a CameraActive handler. It never calls Init, so it does not create a connection
        /// point only to find nothing.
        /// </summary>
        public void remove_CameraActiveEvent(IxnoDor._ICameraUIEvents_CameraActiveEventEventHandler value) {
            lock (this) {
                if (this.m_aEventSinkHelpers != null) {
                    int curCount = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; index < curCount; index++) {
                        IxnoDor._ICameraUIEvents_SinkHelper sinkHelper = (IxnoDor._ICameraUIEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                        if (sinkHelper.m_CameraActiveEventDelegate != null && sinkHelper.m_CameraActiveEventDelegate.Equals(value)) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (curCount == 1) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes an EnterKey handler with its own helper and cookie, independent of any other
        /// EnterKey handler already in the list.
        /// </summary>
        public void add_EnterKeyEvent(IxnoDor._ICameraUIEvents_EnterKeyEventEventHandler value) {
            lock (this) {
                if (this.m_ConnectionPoint == null) {
                    Init();
                }
                IxnoDor._ICameraUIEvents_SinkHelper sinkHelper = new IxnoDor._ICameraUIEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_EnterKeyEventDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// Removes an EnterKey handler. ReleaseComObject runs only in the last-entry branch, so
        /// earlier removals leave the shared wrapper usable by the remaining helpers.
        /// </summary>
        public void remove_EnterKeyEvent(IxnoDor._ICameraUIEvents_EnterKeyEventEventHandler value) {
            lock (this) {
                if (this.m_aEventSinkHelpers != null) {
                    int curCount = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; index < curCount; index++) {
                        IxnoDor._ICameraUIEvents_SinkHelper sinkHelper = (IxnoDor._ICameraUIEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                        if (sinkHelper.m_EnterKeyEventDelegate != null && sinkHelper.m_EnterKeyEventDelegate.Equals(value)) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (curCount == 1) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes a SiteActive handler. Advise runs before the delegate is set on the helper,
        /// and both happen under the lock before the helper is put in the list.
        /// </summary>
        public void add_SiteActiveEvent(IxnoDor._ICameraUIEvents_SiteActiveEventEventHandler value) {
            lock (this) {
                if (this.m_ConnectionPoint == null) {
                    Init();
                }
                IxnoDor._ICameraUIEvents_SinkHelper sinkHelper = new IxnoDor._ICameraUIEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_SiteActiveEventDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// Removes a SiteActive handler. A null value never matches: the non-null check on the
        /// stored delegate comes first, and Equals on a non-null delegate returns false for null.
        /// </summary>
        public void remove_SiteActiveEvent(IxnoDor._ICameraUIEvents_SiteActiveEventEventHandler value) {
            lock (this) {
                if (this.m_aEventSinkHelpers != null) {
                    int curCount = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; index < curCount; index++) {
                        IxnoDor._ICameraUIEvents_SinkHelper sinkHelper = (IxnoDor._ICameraUIEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                        if (sinkHelper.m_SiteActiveEventDelegate != null && sinkHelper.m_SiteActiveEventDelegate.Equals(value)) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (curCount == 1) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes a PanLeft handler. A handler added here and also through add_PanRightEvent
        /// occupies two helpers, one per event slot.
        /// </summary>
        public void add_PanLeftEvent(IxnoDor._ICameraUIEvents_PanLeftEventEventHandler value) {
            lock (this) {
                if (this.m_ConnectionPoint == null) {
                    Init();
                }
                IxnoDor._ICameraUIEvents_SinkHelper sinkHelper = new IxnoDor._ICameraUIEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_PanLeftEventDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// Removes a PanLeft handler. Example: for list [L(a), R(b), L(c)] and value c, index 0
        /// holds a delegate that is not equal, index 1 is a PanRight helper whose PanLeft slot this
        /// class never set, and index 2 matches and is removed. curCount is 3, so there is no
        /// teardown.
        /// </summary>
        public void remove_PanLeftEvent(IxnoDor._ICameraUIEvents_PanLeftEventEventHandler value) {
            lock (this) {
                if (this.m_aEventSinkHelpers != null) {
                    int curCount = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; index < curCount; index++) {
                        IxnoDor._ICameraUIEvents_SinkHelper sinkHelper = (IxnoDor._ICameraUIEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                        if (sinkHelper.m_PanLeftEventDelegate != null && sinkHelper.m_PanLeftEventDelegate.Equals(value)) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (curCount == 1) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes a PanRight handler, sharing the connection point with PanLeft and every other
        /// event kind.
        /// </summary>
        public void add_PanRightEvent(IxnoDor._ICameraUIEvents_PanRightEventEventHandler value) {
            lock (this) {
                if (this.m_ConnectionPoint == null) {
                    Init();
                }
                IxnoDor._ICameraUIEvents_SinkHelper sinkHelper = new IxnoDor._ICameraUIEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_PanRightEventDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// Removes a PanRight handler. The loop bound is read once, before the list changes.
        /// </summary>
        public void remove_PanRightEvent(IxnoDor._ICameraUIEvents_PanRightEventEventHandler value) {
            lock (this) {
                if (this.m_aEventSinkHelpers != null) {
                    int curCount = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; index < curCount; index++) {
                        IxnoDor._ICameraUIEvents_SinkHelper sinkHelper = (IxnoDor._ICameraUIEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                        if (sinkHelper.m_PanRightEventDelegate != null && sinkHelper.m_PanRightEventDelegate.Equals(value)) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (curCount == 1) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes a TiltUp handler. Each successful call adds one advisory on the connection
        /// point and one entry in the list.
        /// </summary>
        public void add_TiltUpEvent(IxnoDor._ICameraUIEvents_TiltUpEventEventHandler value) {
            lock (this) {
                if (this.m_ConnectionPoint == null) {
                    Init();
                }
                IxnoDor._ICameraUIEvents_SinkHelper sinkHelper = new IxnoDor._ICameraUIEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_TiltUpEventDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// Removes a TiltUp handler, matching only the TiltUp slot of each helper.
        /// </summary>
        public void remove_TiltUpEvent(IxnoDor._ICameraUIEvents_TiltUpEventEventHandler value) {
            lock (this) {
                if (this.m_aEventSinkHelpers != null) {
                    int curCount = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; index < curCount; index++) {
                        IxnoDor._ICameraUIEvents_SinkHelper sinkHelper = (IxnoDor._ICameraUIEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                        if (sinkHelper.m_TiltUpEventDelegate != null && sinkHelper.m_TiltUpEventDelegate.Equals(value)) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (curCount == 1) {
                                // Releasing here means the connection point is held only while at
                                // least one subscription of some event exists.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes a TiltDown handler. All state is per instance, so a second provider over the
        /// same container would run its own Init and keep its own list.
        /// </summary>
        public void add_TiltDownEvent(IxnoDor._ICameraUIEvents_TiltDownEventEventHandler value) {
            lock (this) {
                if (this.m_ConnectionPoint == null) {
                    Init();
                }
                IxnoDor._ICameraUIEvents_SinkHelper sinkHelper = new IxnoDor._ICameraUIEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_TiltDownEventDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// Removes a TiltDown handler. It returns normally whether or not value was found, so the
        /// caller gets no indication of a miss.
        /// </summary>
        public void remove_TiltDownEvent(IxnoDor._ICameraUIEvents_TiltDownEventEventHandler value) {
            lock (this) {
                if (this.m_aEventSinkHelpers != null) {
                    int curCount = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; index < curCount; index++) {
                        IxnoDor._ICameraUIEvents_SinkHelper sinkHelper = (IxnoDor._ICameraUIEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                        if (sinkHelper.m_TiltDownEventDelegate != null && sinkHelper.m_TiltDownEventDelegate.Equals(value)) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (curCount == 1) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes a ZoomIn handler. Example: the first call on a new provider runs Init, Advise
        /// returns a cookie, the helper records it together with value, and the list grows from 0
        /// to 1 entry.
        /// </summary>
        public void add_ZoomInEvent(IxnoDor._ICameraUIEvents_ZoomInEventEventHandler value) {
            lock (this) {
                if (this.m_ConnectionPoint == null) {
                    Init();
                }
                IxnoDor._ICameraUIEvents_SinkHelper sinkHelper = new IxnoDor._ICameraUIEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_ZoomInEventDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// Removes a ZoomIn handler. Continuing that example, value is found at index 0 with
        /// curCount 1, so the advisory ends, the wrapper is released, and both fields return to
        /// null.
        /// </summary>
        public void remove_ZoomInEvent(IxnoDor._ICameraUIEvents_ZoomInEventEventHandler value) {
            lock (this) {
                if (this.m_aEventSinkHelpers != null) {
                    int curCount = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; index < curCount; index++) {
                        IxnoDor._ICameraUIEvents_SinkHelper sinkHelper = (IxnoDor._ICameraUIEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                        if (sinkHelper.m_ZoomInEventDelegate != null && sinkHelper.m_ZoomInEventDelegate.Equals(value)) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (curCount == 1) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes a ZoomOut handler into the ZoomOut slot, so remove_ZoomInEvent can never end
        /// this subscription.
        /// </summary>
        public void add_ZoomOutEvent(IxnoDor._ICameraUIEvents_ZoomOutEventEventHandler value) {
            lock (this) {
                if (this.m_ConnectionPoint == null) {
                    Init();
                }
                IxnoDor._ICameraUIEvents_SinkHelper sinkHelper = new IxnoDor._ICameraUIEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_ZoomOutEventDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// Removes a ZoomOut handler. Entries ahead of the match keep their positions, and only
        /// those after it shift down by one.
        /// </summary>
        public void remove_ZoomOutEvent(IxnoDor._ICameraUIEvents_ZoomOutEventEventHandler value) {
            lock (this) {
                if (this.m_aEventSinkHelpers != null) {
                    int curCount = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; index < curCount; index++) {
                        IxnoDor._ICameraUIEvents_SinkHelper sinkHelper = (IxnoDor._ICameraUIEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                        if (sinkHelper.m_ZoomOutEventDelegate != null && sinkHelper.m_ZoomOutEventDelegate.Equals(value)) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (curCount == 1) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes a FocusNear handler. The delegate is stored by reference on the helper, so
        /// the handler's target object stays reachable through the list.
        /// </summary>
        public void add_FocusNearEvent(IxnoDor._ICameraUIEvents_FocusNearEventEventHandler value) {
            lock (this) {
                if (this.m_ConnectionPoint == null) {
                    Init();
                }
                IxnoDor._ICameraUIEvents_SinkHelper sinkHelper = new IxnoDor._ICameraUIEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_FocusNearEventDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// Removes a FocusNear handler. A multicast delegate matches only an equal multicast
        /// delegate with the same invocation list, not one of its parts.
        /// </summary>
        public void remove_FocusNearEvent(IxnoDor._ICameraUIEvents_FocusNearEventEventHandler value) {
            lock (this) {
                if (this.m_aEventSinkHelpers != null) {
                    int curCount = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; index < curCount; index++) {
                        IxnoDor._ICameraUIEvents_SinkHelper sinkHelper = (IxnoDor._ICameraUIEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                        if (sinkHelper.m_FocusNearEventDelegate != null && sinkHelper.m_FocusNearEventDelegate.Equals(value)) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (curCount == 1) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes a FocusFar handler. If Advise throws on a first subscription, Init has
        /// already set the connection point and an empty list, and later adds reuse them.
        /// </summary>
        public void add_FocusFarEvent(IxnoDor._ICameraUIEvents_FocusFarEventEventHandler value) {
            lock (this) {
                if (this.m_ConnectionPoint == null) {
                    Init();
                }
                IxnoDor._ICameraUIEvents_SinkHelper sinkHelper = new IxnoDor._ICameraUIEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_FocusFarEventDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// Removes a FocusFar handler; at most one helper is touched per call.
        /// </summary>
        public void remove_FocusFarEvent(IxnoDor._ICameraUIEvents_FocusFarEventEventHandler value) {
            lock (this) {
                if (this.m_aEventSinkHelpers != null) {
                    int curCount = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; index < curCount; index++) {
                        IxnoDor._ICameraUIEvents_SinkHelper sinkHelper = (IxnoDor._ICameraUIEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                        if (sinkHelper.m_FocusFarEventDelegate != null && sinkHelper.m_FocusFarEventDelegate.Equals(value)) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (curCount == 1) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes an IrisOpen handler. Init does not run twice for one live connection point,
        /// because the null test and the call sit inside the same lock.
        /// </summary>
        public void add_IrisOpenEvent(IxnoDor._ICameraUIEvents_IrisOpenEventEventHandler value) {
            lock (this) {
                if (this.m_ConnectionPoint == null) {
                    Init();
                }
                IxnoDor._ICameraUIEvents_SinkHelper sinkHelper = new IxnoDor._ICameraUIEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_IrisOpenEventDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// Removes an IrisOpen handler. When other helpers remain, the connection point and the
        /// list are kept, and only this advisory ends.
        /// </summary>
        public void remove_IrisOpenEvent(IxnoDor._ICameraUIEvents_IrisOpenEventEventHandler value) {
            lock (this) {
                if (this.m_aEventSinkHelpers != null) {
                    int curCount = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; index < curCount; index++) {
                        IxnoDor._ICameraUIEvents_SinkHelper sinkHelper = (IxnoDor._ICameraUIEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                        if (sinkHelper.m_IrisOpenEventDelegate != null && sinkHelper.m_IrisOpenEventDelegate.Equals(value)) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (curCount == 1) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes an IrisClose handler, adding one more list entry and one more advisory.
        /// </summary>
        public void add_IrisCloseEvent(IxnoDor._ICameraUIEvents_IrisCloseEventEventHandler value) {
            lock (this) {
                if (this.m_ConnectionPoint == null) {
                    Init();
                }
                IxnoDor._ICameraUIEvents_SinkHelper sinkHelper = new IxnoDor._ICameraUIEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_IrisCloseEventDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// Removes an IrisClose handler. Example: with curCount 4 and a match at index 2, the list
        /// has 3 entries after RemoveAt, the advisory ends, and the loop exits.
        /// </summary>
        public void remove_IrisCloseEvent(IxnoDor._ICameraUIEvents_IrisCloseEventEventHandler value) {
            lock (this) {
                if (this.m_aEventSinkHelpers != null) {
                    int curCount = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; index < curCount; index++) {
                        IxnoDor._ICameraUIEvents_SinkHelper sinkHelper = (IxnoDor._ICameraUIEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                        if (sinkHelper.m_IrisCloseEventDelegate != null && sinkHelper.m_IrisCloseEventDelegate.Equals(value)) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (curCount == 1) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes an IrisAuto handler. Nothing is deduplicated, so repeated adds of the same
        /// value accumulate as separate entries.
        /// </summary>
        public void add_IrisAutoEvent(IxnoDor._ICameraUIEvents_IrisAutoEventEventHandler value) {
            lock (this) {
                if (this.m_ConnectionPoint == null) {
                    Init();
                }
                IxnoDor._ICameraUIEvents_SinkHelper sinkHelper = new IxnoDor._ICameraUIEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_IrisAutoEventDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// Removes an IrisAuto handler, ending only the earliest matching advisory.
        /// </summary>
        public void remove_IrisAutoEvent(IxnoDor._ICameraUIEvents_IrisAutoEventEventHandler value) {
            lock (this) {
                if (this.m_aEventSinkHelpers != null) {
                    int curCount = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; index < curCount; index++) {
                        IxnoDor._ICameraUIEvents_SinkHelper sinkHelper = (IxnoDor._ICameraUIEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                        if (sinkHelper.m_IrisAutoEventDelegate != null && sinkHelper.m_IrisAutoEventDelegate.Equals(value)) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (curCount == 1) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes a CameraLock handler. Each call adds exactly one entry and one advisory,
        /// whatever value is.
        /// </summary>
        public void add_CameraLockEvent(IxnoDor._ICameraUIEvents_CameraLockEventEventHandler value) {
            lock (this) {
                if (this.m_ConnectionPoint == null) {
                    Init();
                }
                IxnoDor._ICameraUIEvents_SinkHelper sinkHelper = new IxnoDor._ICameraUIEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_CameraLockEventDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// Removes a CameraLock handler. A miss costs one pass over the helpers of every event,
        /// because the list is not split by event.
        /// </summary>
        public void remove_CameraLockEvent(IxnoDor._ICameraUIEvents_CameraLockEventEventHandler value) {
            lock (this) {
                if (this.m_aEventSinkHelpers != null) {
                    int curCount = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; index < curCount; index++) {
                        IxnoDor._ICameraUIEvents_SinkHelper sinkHelper = (IxnoDor._ICameraUIEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                        if (sinkHelper.m_CameraLockEventDelegate != null && sinkHelper.m_CameraLockEventDelegate.Equals(value)) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (curCount == 1) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes a Flip handler, stored in the Flip slot of a new helper.
        /// </summary>
        public void add_FlipEvent(IxnoDor._ICameraUIEvents_FlipEventEventHandler value) {
            lock (this) {
                if (this.m_ConnectionPoint == null) {
                    Init();
                }
                IxnoDor._ICameraUIEvents_SinkHelper sinkHelper = new IxnoDor._ICameraUIEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_FlipEventDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// Removes a Flip handler. If another accessor's teardown has already set the list to null,
        /// the null test makes this call do nothing.
        /// </summary>
        public void remove_FlipEvent(IxnoDor._ICameraUIEvents_FlipEventEventHandler value) {
            lock (this) {
                if (this.m_aEventSinkHelpers != null) {
                    int curCount = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; index < curCount; index++) {
                        IxnoDor._ICameraUIEvents_SinkHelper sinkHelper = (IxnoDor._ICameraUIEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                        if (sinkHelper.m_FlipEventDelegate != null && sinkHelper.m_FlipEventDelegate.Equals(value)) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (curCount == 1) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes a Logoff handler. Because the lock serializes it with removals, it cannot
        /// append to a list that a teardown in progress is setting to null.
        /// </summary>
        public void add_LogoffEvent(IxnoDor._ICameraUIEvents_LogoffEventEventHandler value) {
            lock (this) {
                if (this.m_ConnectionPoint == null) {
                    Init();
                }
                IxnoDor._ICameraUIEvents_SinkHelper sinkHelper = new IxnoDor._ICameraUIEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_LogoffEventDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// Removes a Logoff handler. The teardown branch clears fields shared by all events, so the
        /// next add of any kind, not only Logoff, runs Init again.
        /// </summary>
        public void remove_LogoffEvent(IxnoDor._ICameraUIEvents_LogoffEventEventHandler value) {
            lock (this) {
                if (this.m_aEventSinkHelpers != null) {
                    int curCount = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; index < curCount; index++) {
                        IxnoDor._ICameraUIEvents_SinkHelper sinkHelper = (IxnoDor._ICameraUIEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                        if (sinkHelper.m_LogoffEventDelegate != null && sinkHelper.m_LogoffEventDelegate.Equals(value)) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (curCount == 1) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes a RunPreset handler. Init runs at most once per subscription cycle, from the
        /// first add until the last remove.
        /// </summary>
        public void add_RunPresetEvent(IxnoDor._ICameraUIEvents_RunPresetEventEventHandler value) {
            lock (this) {
                if (this.m_ConnectionPoint == null) {
                    Init();
                }
                IxnoDor._ICameraUIEvents_SinkHelper sinkHelper = new IxnoDor._ICameraUIEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_RunPresetEventDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// Removes a RunPreset handler. A handler subscribed only to another event is left
        /// untouched, and so is that other subscription.
        /// </summary>
        public void remove_RunPresetEvent(IxnoDor._ICameraUIEvents_RunPresetEventEventHandler value) {
            lock (this) {
                if (this.m_aEventSinkHelpers != null) {
                    int curCount = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; index < curCount; index++) {
                        IxnoDor._ICameraUIEvents_SinkHelper sinkHelper = (IxnoDor._ICameraUIEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                        if (sinkHelper.m_RunPresetEventDelegate != null && sinkHelper.m_RunPresetEventDelegate.Equals(value)) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (curCount == 1) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes a RunTour handler, advising before appending so that the list never holds a
        /// helper without a cookie.
        /// </summary>
        public void add_RunTourEvent(IxnoDor._ICameraUIEvents_RunTourEventEventHandler value) {
            lock (this) {
                if (this.m_ConnectionPoint == null) {
                    Init();
                }
                IxnoDor._ICameraUIEvents_SinkHelper sinkHelper = new IxnoDor._ICameraUIEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_RunTourEventDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// Removes a RunTour handler. The COM side identifies the advisory by the stored cookie,
        /// not by the delegate.
        /// </summary>
        public void remove_RunTourEvent(IxnoDor._ICameraUIEvents_RunTourEventEventHandler value) {
            lock (this) {
                if (this.m_aEventSinkHelpers != null) {
                    int curCount = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; index < curCount; index++) {
                        IxnoDor._ICameraUIEvents_SinkHelper sinkHelper = (IxnoDor._ICameraUIEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                        if (sinkHelper.m_RunTourEventDelegate != null && sinkHelper.m_RunTourEventDelegate.Equals(value)) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (curCount == 1) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes a HoldTour handler. The helper is the object the COM source calls, and the
        /// list entry is how this class finds it again later.
        /// </summary>
        public void add_HoldTourEvent(IxnoDor._ICameraUIEvents_HoldTourEventEventHandler value) {
            lock (this) {
                if (this.m_ConnectionPoint == null) {
                    Init();
                }
                IxnoDor._ICameraUIEvents_SinkHelper sinkHelper = new IxnoDor._ICameraUIEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_HoldTourEventDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// Removes a HoldTour handler. Unless Unadvise throws, both the list entry and the COM
        /// registration are gone before the method returns.
        /// </summary>
        public void remove_HoldTourEvent(IxnoDor._ICameraUIEvents_HoldTourEventEventHandler value) {
            lock (this) {
                if (this.m_aEventSinkHelpers != null) {
                    int curCount = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; index < curCount; index++) {
                        IxnoDor._ICameraUIEvents_SinkHelper sinkHelper = (IxnoDor._ICameraUIEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                        if (sinkHelper.m_HoldTourEventDelegate != null && sinkHelper.m_HoldTourEventDelegate.Equals(value)) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (curCount == 1) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes a RestartTour handler. The code allows the same handler to be registered for
        /// RestartTour any number of times.
        /// </summary>
        public void add_RestartTourEvent(IxnoDor._ICameraUIEvents_RestartTourEventEventHandler value) {
            lock (this) {
                if (this.m_ConnectionPoint == null) {
                    Init();
                }
                IxnoDor._ICameraUIEvents_SinkHelper sinkHelper = new IxnoDor._ICameraUIEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_RestartTourEventDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// Removes a RestartTour handler. Example: value added three times gives three helpers;
        /// three calls remove them in insertion order, and only a call that leaves the whole list
        /// empty releases the connection point.
        /// </summary>
        public void remove_RestartTourEvent(IxnoDor._ICameraUIEvents_RestartTourEventEventHandler value) {
            lock (this) {
                if (this.m_aEventSinkHelpers != null) {
                    int curCount = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; index < curCount; index++) {
                        IxnoDor._ICameraUIEvents_SinkHelper sinkHelper = (IxnoDor._ICameraUIEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                        if (sinkHelper.m_RestartTourEventDelegate != null && sinkHelper.m_RestartTourEventDelegate.Equals(value)) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (curCount == 1) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes a RunSalvo handler. When the list already holds helpers, Init is skipped and
        /// the existing connection point advises the new helper.
        /// </summary>
        public void add_RunSalvoEvent(IxnoDor._ICameraUIEvents_RunSalvoEventEventHandler value) {
            lock (this) {
                if (this.m_ConnectionPoint == null) {
                    Init();
                }
                IxnoDor._ICameraUIEvents_SinkHelper sinkHelper = new IxnoDor._ICameraUIEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_RunSalvoEventDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// Removes a RunSalvo handler. The helper taken out of the list is the same object whose
        /// cookie is passed to Unadvise.
        /// </summary>
        public void remove_RunSalvoEvent(IxnoDor._ICameraUIEvents_RunSalvoEventEventHandler value) {
            lock (this) {
                if (this.m_aEventSinkHelpers != null) {
                    int curCount = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; index < curCount; index++) {
                        IxnoDor._ICameraUIEvents_SinkHelper sinkHelper = (IxnoDor._ICameraUIEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                        if (sinkHelper.m_RunSalvoEventDelegate != null && sinkHelper.m_RunSalvoEventDelegate.Equals(value)) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (curCount == 1) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes a NextCamera handler. Every add accessor appends to the one list, so the list
        /// order records subscription order across all events.
        /// </summary>
        public void add_NextCameraEvent(IxnoDor._ICameraUIEvents_NextCameraEventEventHandler value) {
            lock (this) {
                if (this.m_ConnectionPoint == null) {
                    Init();
                }
                IxnoDor._ICameraUIEvents_SinkHelper sinkHelper = new IxnoDor._ICameraUIEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_NextCameraEventDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// Removes a NextCamera handler. Entries in the list belonging to other events are not
        /// removed, even when they come before the match.
        /// </summary>
        public void remove_NextCameraEvent(IxnoDor._ICameraUIEvents_NextCameraEventEventHandler value) {
            lock (this) {
                if (this.m_aEventSinkHelpers != null) {
                    int curCount = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; index < curCount; index++) {
                        IxnoDor._ICameraUIEvents_SinkHelper sinkHelper = (IxnoDor._ICameraUIEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                        if (sinkHelper.m_NextCameraEventDelegate != null && sinkHelper.m_NextCameraEventDelegate.Equals(value)) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (curCount == 1) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes a PriorCamera handler. Subscribing to PriorCamera and NextCamera with the
        /// same method needs two adds, because each event has its own delegate type.
        /// </summary>
        public void add_PriorCameraEvent(IxnoDor._ICameraUIEvents_PriorCameraEventEventHandler value) {
            lock (this) {
                if (this.m_ConnectionPoint == null) {
                    Init();
                }
                IxnoDor._ICameraUIEvents_SinkHelper sinkHelper = new IxnoDor._ICameraUIEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_PriorCameraEventDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// Removes a PriorCamera handler. It stops at the first match, so a value registered twice
        /// needs two calls.
        /// </summary>
        public void remove_PriorCameraEvent(IxnoDor._ICameraUIEvents_PriorCameraEventEventHandler value) {
            lock (this) {
                if (this.m_aEventSinkHelpers != null) {
                    int curCount = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; index < curCount; index++) {
                        IxnoDor._ICameraUIEvents_SinkHelper sinkHelper = (IxnoDor._ICameraUIEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                        if (sinkHelper.m_PriorCameraEventDelegate != null && sinkHelper.m_PriorCameraEventDelegate.Equals(value)) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (curCount == 1) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes a Play handler. If another thread is inside any accessor, this call waits on
        /// the instance lock before touching the connection point.
        /// </summary>
        public void add_PlayEvent(IxnoDor._ICameraUIEvents_PlayEventEventHandler value) {
            lock (this) {
                if (this.m_ConnectionPoint == null) {
                    Init();
                }
                IxnoDor._ICameraUIEvents_SinkHelper sinkHelper = new IxnoDor._ICameraUIEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_PlayEventDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// Removes a Play handler. Example: for list [S, P] where P holds value, index 0 fails the
        /// null check on its Play slot, index 1 matches, and curCount 2 means no teardown.
        /// </summary>
        public void remove_PlayEvent(IxnoDor._ICameraUIEvents_PlayEventEventHandler value) {
            lock (this) {
                if (this.m_aEventSinkHelpers != null) {
                    int curCount = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; index < curCount; index++) {
                        IxnoDor._ICameraUIEvents_SinkHelper sinkHelper = (IxnoDor._ICameraUIEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                        if (sinkHelper.m_PlayEventDelegate != null && sinkHelper.m_PlayEventDelegate.Equals(value)) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (curCount == 1) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes a Stop handler, creating its helper before any COM call so that Advise has a
        /// sink object to register.
        /// </summary>
        public void add_StopEvent(IxnoDor._ICameraUIEvents_StopEventEventHandler value) {
            lock (this) {
                if (this.m_ConnectionPoint == null) {
                    Init();
                }
                IxnoDor._ICameraUIEvents_SinkHelper sinkHelper = new IxnoDor._ICameraUIEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_StopEventDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// Removes a Stop handler. Once the teardown branch has run, the null list ends any further
        /// remove call at its first test.
        /// </summary>
        public void remove_StopEvent(IxnoDor._ICameraUIEvents_StopEventEventHandler value) {
            lock (this) {
                if (this.m_aEventSinkHelpers != null) {
                    int curCount = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; index < curCount; index++) {
                        IxnoDor._ICameraUIEvents_SinkHelper sinkHelper = (IxnoDor._ICameraUIEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                        if (sinkHelper.m_StopEventDelegate != null && sinkHelper.m_StopEventDelegate.Equals(value)) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (curCount == 1) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes a Rewind handler. Init is not called when m_ConnectionPoint is non-null, even
        /// if the list is empty.
        /// </summary>
        public void add_RewindEvent(IxnoDor._ICameraUIEvents_RewindEventEventHandler value) {
            lock (this) {
                if (this.m_ConnectionPoint == null) {
                    Init();
                }
                IxnoDor._ICameraUIEvents_SinkHelper sinkHelper = new IxnoDor._ICameraUIEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_RewindEventDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// Removes a Rewind handler. A handler that was removed earlier, or never added, is not
        /// found, and no COM call is made.
        /// </summary>
        public void remove_RewindEvent(IxnoDor._ICameraUIEvents_RewindEventEventHandler value) {
            lock (this) {
                if (this.m_aEventSinkHelpers != null) {
                    int curCount = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; index < curCount; index++) {
                        IxnoDor._ICameraUIEvents_SinkHelper sinkHelper = (IxnoDor._ICameraUIEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                        if (sinkHelper.m_RewindEventDelegate != null && sinkHelper.m_RewindEventDelegate.Equals(value)) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (curCount == 1) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes a FastForward handler. An exception from Advise leaves the cookie unrecorded
        /// and the helper discarded.
        /// </summary>
        public void add_FastForwardEvent(IxnoDor._ICameraUIEvents_FastForwardEventEventHandler value) {
            lock (this) {
                if (this.m_ConnectionPoint == null) {
                    Init();
                }
                IxnoDor._ICameraUIEvents_SinkHelper sinkHelper = new IxnoDor._ICameraUIEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_FastForwardEventDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// Removes a FastForward handler. The matched helper's cookie is read after RemoveAt, which
        /// is possible because the local variable still refers to it.
        /// </summary>
        public void remove_FastForwardEvent(IxnoDor._ICameraUIEvents_FastForwardEventEventHandler value) {
            lock (this) {
                if (this.m_aEventSinkHelpers != null) {
                    int curCount = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; index < curCount; index++) {
                        IxnoDor._ICameraUIEvents_SinkHelper sinkHelper = (IxnoDor._ICameraUIEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                        if (sinkHelper.m_FastForwardEventDelegate != null && sinkHelper.m_FastForwardEventDelegate.Equals(value)) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (curCount == 1) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes a Record handler, following the same lock, initialise, advise and append
        /// steps as every other add accessor.
        /// </summary>
        public void add_RecordEvent(IxnoDor._ICameraUIEvents_RecordEventEventHandler value) {
            lock (this) {
                if (this.m_ConnectionPoint == null) {
                    Init();
                }
                IxnoDor._ICameraUIEvents_SinkHelper sinkHelper = new IxnoDor._ICameraUIEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_RecordEventDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// Removes a Record handler. Example: with curCount 1 and a match, the list empties and
        /// both fields become null; a following remove of any event returns at once.
        /// </summary>
        public void remove_RecordEvent(IxnoDor._ICameraUIEvents_RecordEventEventHandler value) {
            lock (this) {
                if (this.m_aEventSinkHelpers != null) {
                    int curCount = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; index < curCount; index++) {
                        IxnoDor._ICameraUIEvents_SinkHelper sinkHelper = (IxnoDor._ICameraUIEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                        if (sinkHelper.m_RecordEventDelegate != null && sinkHelper.m_RecordEventDelegate.Equals(value)) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (curCount == 1) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes a Pause handler. A Pause handler added after a full teardown is advised on a
        /// connection point newly found by Init, not on the released one.
        /// </summary>
        public void add_PauseEvent(IxnoDor._ICameraUIEvents_PauseEventEventHandler value) {
            lock (this) {
                if (this.m_ConnectionPoint == null) {
                    Init();
                }
                IxnoDor._ICameraUIEvents_SinkHelper sinkHelper = new IxnoDor._ICameraUIEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_PauseEventDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// Removes a Pause handler. The loop index never passes curCount, and the break after the
        /// removal keeps it from reaching shifted positions.
        /// </summary>
        public void remove_PauseEvent(IxnoDor._ICameraUIEvents_PauseEventEventHandler value) {
            lock (this) {
                if (this.m_aEventSinkHelpers != null) {
                    int curCount = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; index < curCount; index++) {
                        IxnoDor._ICameraUIEvents_SinkHelper sinkHelper = (IxnoDor._ICameraUIEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                        if (sinkHelper.m_PauseEventDelegate != null && sinkHelper.m_PauseEventDelegate.Equals(value)) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (curCount == 1) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes an Eject handler, adding one helper whose Eject slot carries value.
        /// </summary>
        public void add_EjectEvent(IxnoDor._ICameraUIEvents_EjectEventEventHandler value) {
            lock (this) {
                if (this.m_ConnectionPoint == null) {
                    Init();
                }
                IxnoDor._ICameraUIEvents_SinkHelper sinkHelper = new IxnoDor._ICameraUIEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_EjectEventDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// Removes an Eject handler. As with every event, this call ends at most one advisory and
        /// tears down shared state only when the list held a single entry.
        /// </summary>
        public void remove_EjectEvent(IxnoDor._ICameraUIEvents_EjectEventEventHandler value) {
            lock (this) {
                if (this.m_aEventSinkHelpers != null) {
                    int curCount = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; index < curCount; index++) {
                        IxnoDor._ICameraUIEvents_SinkHelper sinkHelper = (IxnoDor._ICameraUIEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                        if (sinkHelper.m_EjectEventDelegate != null && sinkHelper.m_EjectEventDelegate.Equals(value)) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (curCount == 1) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Casts the source object to IConnectionPointContainer; for a COM object this cast queries
        /// for the interface and throws InvalidCastException if the interface is not supported.
        /// Nothing else happens here, so the connection point is looked up only on the first add.
        /// </summary>
        public _ICameraUIEvents_EventProvider(object container) {
            this.m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container;
        }

        /// <summary>
        /// Runs the instance's finalization logic now through reflection. Object.Finalize is looked
        /// up as a non-public instance method and invoked on this object, which dispatches to the
        /// type's Finalize override if one exists. SuppressFinalize then keeps the garbage
        /// collector from running it again.
        /// </summary>
        public void Dispose() {
            // Finalize is protected, so GetMethod needs the Instance and NonPublic flags to find
            // it; Invoke with null passes no arguments.
            typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            // Called after the cleanup has run, so the same work is not repeated on the finalizer
            // thread.
            System.GC.SuppressFinalize(this);
        }
    }
}
