/*
 * Bridges COM event callbacks to managed delegates. Each sink helper implements one event
 * interface, and its public delegate fields start null until other code assigns them. Each
 * callback method passes its arguments unchanged to the matching delegate, or does nothing when
 * none is set. The two helpers share no state, and each carries an m_dwCookie integer that is only
 * initialized to 0 here.
 */
namespace INTELLEXAPILib
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// No class interface is generated, so COM clients see only the implemented event interface,
    /// and FHidden keeps the class out of type library browsers.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _INTLXRemoteEvents_SinkHelper : _INTLXRemoteEvents
    {
        /// <summary>
        /// There is one delegate per event, and a null field means that event is silently dropped.
        /// The fields are public, so any code holding the helper can assign, combine or clear them
        /// directly.
        /// </summary>
        public _INTLXRemoteEvents_OnGetVideoEventEventHandler m_OnGetVideoEventDelegate;
        public _INTLXRemoteEvents_OnGetAlarmEventEventHandler m_OnGetAlarmEventDelegate;
        public _INTLXRemoteEvents_OnGetStatusEventEventHandler m_OnGetStatusEventDelegate;
        public _INTLXRemoteEvents_OnTimeSyncEventEventHandler m_OnTimeSyncEventDelegate;
        public _INTLXRemoteEvents_OnGetUnitInfoEventEventHandler m_OnGetUnitInfoEventDelegate;
        public _INTLXRemoteEvents_OnFileSegmentEventEventHandler m_OnFileSegmentEventDelegate;
        /// <summary>
        /// Set to 0 in the constructor and not read or written anywhere else in this class.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Internal, so only code in this assembly can create a sink.
        /// </summary>
        internal _INTLXRemoteEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_OnGetVideoEventDelegate = null;
            this.m_OnGetAlarmEventDelegate = null;
            this.m_OnGetStatusEventDelegate = null;
            this.m_OnTimeSyncEventDelegate = null;
            this.m_OnGetUnitInfoEventDelegate = null;
            this.m_OnFileSegmentEventDelegate = null;
        }

        public void OnFileSegmentEvent(int a, DateTime b, int c, string d)
        {
            // Reading the field into a local first means that a concurrent assignment of null
            // between the check and the call cannot cause a NullReferenceException. The call goes
            // to whichever delegate was read.
            _INTLXRemoteEvents_OnFileSegmentEventEventHandler handler = this.m_OnFileSegmentEventDelegate;
            if (handler != null)
            {
                handler(a, b, c, d);
            }
        }

        public void OnGetAlarmEvent(int a, eAlarmReason b, int c, int d)
        {
            _INTLXRemoteEvents_OnGetAlarmEventEventHandler handler = this.m_OnGetAlarmEventDelegate;
            if (handler != null)
            {
                handler(a, b, c, d);
            }
        }

        /// <summary>
        /// The COM-supplied status object is passed through as received, so the handler gets the
        /// same reference.
        /// </summary>
        public void OnGetStatusEvent(int a, eStatusReason b, INTLXUnitStatus c)
        {
            _INTLXRemoteEvents_OnGetStatusEventEventHandler handler = this.m_OnGetStatusEventDelegate;
            if (handler != null)
            {
                handler(a, b, c);
            }
        }

        public void OnGetUnitInfoEvent(int a, eStatusReason b, INTLXUnitInfo c)
        {
            _INTLXRemoteEvents_OnGetUnitInfoEventEventHandler handler = this.m_OnGetUnitInfoEventDelegate;
            if (handler != null)
            {
                handler(a, b, c);
            }
        }

        public void OnGetVideoEvent(int a, eVideoReason b, int c, int d)
        {
            _INTLXRemoteEvents_OnGetVideoEventEventHandler handler = this.m_OnGetVideoEventDelegate;
            if (handler != null)
            {
                handler(a, b, c, d);
            }
        }

        public void OnTimeSyncEvent(int a, eTimeSyncReason b, int c, int d)
        {
            _INTLXRemoteEvents_OnTimeSyncEventEventHandler handler = this.m_OnTimeSyncEventDelegate;
            if (handler != null)
            {
                handler(a, b, c, d);
            }
        }
    }

    /// <summary>
    /// Same pattern as the sink above, for three text-display events. Its fields are declared in a
    /// different order but are all set to null the same way.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _IVelnerioTextEvents_SinkHelper : _IVelnerioTextEvents
    {
        public _IVelnerioTextEvents_CameraSelChangedEventHandler m_CameraSelChangedDelegate;
        public int m_dwCookie;
        public _IVelnerioTextEvents_TextDisplayDblClkEventHandler m_TextDisplayDblClkDelegate;
        public _IVelnerioTextEvents_TextStreamSelChangedEventHandler m_TextStreamSelChangedDelegate;

        internal _IVelnerioTextEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_TextStreamSelChangedDelegate = null;
            this.m_CameraSelChangedDelegate = null;
            this.m_TextDisplayDblClkDelegate = null;
        }

        public void CameraSelChanged(short a, int b)
        {
            _IVelnerioTextEvents_CameraSelChangedEventHandler handler = this.m_CameraSelChangedDelegate;
            if (handler != null)
            {
                handler(a, b);
            }
        }

        /// <summary>
        /// Single-argument event; with no handler assigned, the call returns without effect.
        /// </summary>
        public void TextDisplayDblClk(int a)
        {
            _IVelnerioTextEvents_TextDisplayDblClkEventHandler handler = this.m_TextDisplayDblClkDelegate;
            if (handler != null)
            {
                handler(a);
            }
        }

        public void TextStreamSelChanged(short a, int b)
        {
            // Same local-copy rule as the other callbacks: the null check and the call use one
            // read of the field.
            _IVelnerioTextEvents_TextStreamSelChangedEventHandler handler = this.m_TextStreamSelChangedDelegate;
            if (handler != null)
            {
                handler(a, b);
            }
        }
    }
}
