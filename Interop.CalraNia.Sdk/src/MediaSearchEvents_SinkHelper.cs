/*
 * Receives the four media search callbacks and passes each one to the single delegate in its
 * matching public field, doing nothing when that field is null. The constructor is internal, so
 * only code in this assembly creates a sink. The fields are public, so any holder of a sink can
 * set or replace its delegates and cookie.
 */
namespace CalraNia.Sdk
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Sink for the media search events: each call goes to the one delegate its provider set.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class MediaSearchEvents_SinkHelper : MediaSearchEvents
    {
        /// <summary>
        /// Each field holds one delegate, not a list, so assigning a new one replaces the old.
        /// Several handlers reach this sink only as one combined multicast delegate.
        /// </summary>
        public MediaSearchEvents_MediaSearchClipFoundEventEventHandler m_MediaSearchClipFoundEventDelegate;
        public MediaSearchEvents_MediaSearchCompleteEventEventHandler m_MediaSearchCompleteEventDelegate;
        public MediaSearchEvents_MediaSearchErrorEventEventHandler m_MediaSearchErrorEventDelegate;
        public MediaSearchEvents_MediaSearchProgressEventEventHandler m_MediaSearchProgressEventDelegate;
        /// <summary>
        /// Starts at 0 and is never read by this class, so its value means only what the code that
        /// sets it gives it.
        /// </summary>
        public int m_dwCookie;

        internal MediaSearchEvents_SinkHelper()
        {
            // These assignments repeat the field defaults, so a new sink forwards nothing until a
            // delegate is set.
            this.m_dwCookie = 0;
            this.m_MediaSearchClipFoundEventDelegate = null;
            this.m_MediaSearchCompleteEventDelegate = null;
            this.m_MediaSearchErrorEventDelegate = null;
            this.m_MediaSearchProgressEventDelegate = null;
        }

        public void MediaSearchClipFoundEvent(Recorders.Recorder recorder, IMediaSearchClipFoundEventArgs args)
        {
            // Without this check, a callback arriving before any delegate is set would throw a
            // NullReferenceException back into the native caller.
            if (this.m_MediaSearchClipFoundEventDelegate != null)
            {
                this.m_MediaSearchClipFoundEventDelegate(recorder, args);
            }
        }

        public void MediaSearchCompleteEvent(Recorders.Recorder recorder, IMediaSearchCompleteEventArgs args)
        {
            if (this.m_MediaSearchCompleteEventDelegate != null)
            {
                this.m_MediaSearchCompleteEventDelegate(recorder, args);
            }
        }

        public void MediaSearchErrorEvent(Recorders.Recorder recorder, IMediaSearchErrorEventArgs args)
        {
            if (this.m_MediaSearchErrorEventDelegate != null)
            {
                this.m_MediaSearchErrorEventDelegate(recorder, args);
            }
        }

        public void MediaSearchProgressEvent(Recorders.Recorder recorder, IMediaSearchProgressEventArgs args)
        {
            if (this.m_MediaSearchProgressEventDelegate != null)
            {
                this.m_MediaSearchProgressEventDelegate(recorder, args);
            }
        }
    }
}
