/*
 * Declares the managed side of a COM library's events and date-time services. Each sink helper
 * class implements one event interface. When an event method is called on a helper, it passes the
 * arguments unchanged to the delegate stored in its public field, so that field must be assigned
 * before events arrive. Each helper also carries an integer cookie that starts at zero. AlarmType
 * is a COM-visible enumeration, and ADDateTimeClass is an imported COM class whose methods have no
 * managed bodies and are carried out by the runtime calling into the COM object.
 */
namespace CalraNia.Sdk
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ClassInterfaceType.None means COM clients see only the implemented event interface and no
    /// generated class interface, and FHidden keeps the type out of type-library browsers.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
    public sealed class VideoControlEvents2_SinkHelper : VideoControlEvents2
    {
        /// <summary>
        /// Events reach managed code only through these fields, and a null field means the matching
        /// event is dropped. C# delegates are multicast, so one field can hold several handlers,
        /// and all of them are invoked in order.
        /// </summary>
        public VideoControlEvents2_MouseMoveEventHandler m_MouseMoveDelegate;
        public VideoControlEvents2_PaneAudioStateChangeEventHandler m_PaneAudioStateChangeDelegate;
        /// <summary>
        /// This integer cookie sits beside the delegates and stays zero until something outside
        /// this class assigns it.
        /// </summary>
        public int m_dwCookie;

        public void MouseMove(int a, int b)
        {
            // The null check turns an event with no subscriber into a silent no-op instead of a
            // NullReferenceException.
            if (m_MouseMoveDelegate != null)
            {
                // The handler runs synchronously on the calling thread, and an exception thrown by
                // a handler propagates out of this method.
                m_MouseMoveDelegate(a, b);
                return;
            }
        }

        public void PaneAudioStateChange(int a, ResultCode b, AudioStatus c)
        {
            if (m_PaneAudioStateChangeDelegate != null)
            {
                m_PaneAudioStateChangeDelegate(a, b, c);
                return;
            }
        }

        /// <summary>
        /// The constructor is internal, so only code in this assembly can create a helper. Both
        /// delegates start null, so events are ignored until a handler is assigned.
        /// </summary>
        internal VideoControlEvents2_SinkHelper()
        {
            m_dwCookie = 0;
            m_MouseMoveDelegate = null;
            m_PaneAudioStateChangeDelegate = null;
        }
    }

    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class VideoControlEvents3_SinkHelper : VideoControlEvents3
    {
        public VideoControlEvents3_DragActionEventHandler m_DragActionDelegate;
        public int m_dwCookie;

        /// <summary>
        /// The forwarding rule is the same as in the other sinks: all three arguments pass through
        /// untouched, or nothing happens when no handler is set.
        /// </summary>
        public void DragAction(int a, int b, bool c)
        {
            if (m_DragActionDelegate != null)
            {
                m_DragActionDelegate(a, b, c);
                return;
            }
        }

        internal VideoControlEvents3_SinkHelper()
        {
            m_dwCookie = 0;
            m_DragActionDelegate = null;
        }
    }

    [TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
    public sealed class IMediaDecompressProgressEvents_SinkHelper : IMediaDecompressProgressEvents
    {
        public IMediaDecompressProgressEvents_MediaDecompressProgressEventHandler m_MediaDecompressProgressDelegate;
        public int m_dwCookie;

        /// <summary>
        /// The two strings, the int and the ResultCode are forwarded in the order they arrived.
        /// </summary>
        public void MediaDecompressProgress(string a, string b, int c, ResultCode d)
        {
            if (m_MediaDecompressProgressDelegate != null)
            {
                m_MediaDecompressProgressDelegate(a, b, c, d);
                return;
            }
        }

        internal IMediaDecompressProgressEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_MediaDecompressProgressDelegate = null;
        }
    }

    [TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
    public sealed class DeviceDiscoveryEvents_SinkHelper : DeviceDiscoveryEvents
    {
        public DeviceDiscoveryEvents_OnDeviceDiscoveredEventHandler m_OnDeviceDiscoveredDelegate;
        public int m_dwCookie;

        /// <summary>
        /// The handler receives the same IDiscoveredDeviceInfo reference that the caller passed in.
        /// </summary>
        public void OnDeviceDiscovered(int a, IDiscoveredDeviceInfo b)
        {
            if (m_OnDeviceDiscoveredDelegate != null)
            {
                m_OnDeviceDiscoveredDelegate(a, b);
                return;
            }
        }

        internal DeviceDiscoveryEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_OnDeviceDiscoveredDelegate = null;
        }
    }

    /// <summary>
    /// This helper declares no event methods and no delegate fields, and it holds only the cookie.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _IFrameProviderEvents_SinkHelper : _IFrameProviderEvents
    {
        public int m_dwCookie;

        internal _IFrameProviderEvents_SinkHelper()
        {
            m_dwCookie = 0;
        }
    }

    /// <summary>
    /// The values run from 0 (None) to 5 (Generic). COM code sees them as plain integers, so
    /// renumbering them would change their meaning across the boundary.
    /// </summary>
    [Guid("926C596C-114D-4A20-AA0D-7A8B0CD9E8C4")]
    public enum AlarmType
    {
        AlarmType_None = 0,
        AlarmType_AlarmIn = 1,
        AlarmType_VideoLoss = 2,
        AlarmType_Motion = 3,
        AlarmType_Custom = 4,
        AlarmType_Generic = 5
    }

    /// <summary>
    /// ComImport with FCanCreate lets managed code create the object with new, and the runtime then
    /// creates the COM class identified by this Guid.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), ComImport, Guid("7DFCDEEA-D483-4D88-BD08-3BFEA47E7F9E")]
    public class ADDateTimeClass : IADDateTime, ADDateTime
    {
        /// <summary>
        /// The runtime dispatches each extern method to the COM object. DispId gives the dispatch
        /// number that late-bound callers use, so the numbers must stay unique and match the COM
        /// interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)]
        public virtual extern bool GetTimeZoneNameFromIndex([In] int tzIndex, [MarshalAs(UnmanagedType.BStr)] out string timeZoneName);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
        public virtual extern bool GetTimeZoneIndexFromName([In, MarshalAs(UnmanagedType.BStr)] string timeZoneName, out int tzIndex);
        /// <summary>
        /// The two ConvertUTCToLocal overloads differ only in naming the zone by string or by
        /// index. Both give the converted time through the out DateTime alongside a bool result.
        /// </summary>
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool ConvertUTCToLocal([In, MarshalAs(UnmanagedType.BStr)] string timeZone, [In] DateTime utcTime, out DateTime localTime);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4)]
        public virtual extern bool ConvertUTCToLocal([In] int tzIndex, [In] DateTime utcTime, out DateTime localTime);
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool ConvertLocalToUTC([In, MarshalAs(UnmanagedType.BStr)] string timeZone, [In] DateTime localTime, out DateTime utcTime);
        /// <summary>
        /// The overloads with applyDaylightSavings take an extra flag that the shorter overloads
        /// (DispId 5 and 7) do not pass.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(6)]
        public virtual extern bool ConvertLocalToUTC([In, MarshalAs(UnmanagedType.BStr)] string timeZone, [In] DateTime localTime, out DateTime utcTime, [In] bool applyDaylightSavings);
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool ConvertLocalToUTC([In] int tzIndex, [In] DateTime localTime, out DateTime utcTime);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(8)]
        public virtual extern bool ConvertLocalToUTC([In] int tzIndex, [In] DateTime localTime, out DateTime utcTime, [In] bool applyDaylightSavings);
        /// <summary>
        /// This method returns the name directly, as a BSTR converted to a managed string, and it
        /// needs a UTC time as well as the zone index.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(9)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetShortTimeZoneName([In] int tzIndex, [In] DateTime utcTime);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(10)]
        public virtual extern bool GetTimeZoneIndexFromVelnerioName([In, MarshalAs(UnmanagedType.BStr)] string velnerioName, out int tzIndex);
        /// <summary>
        /// It takes the local time before the zone name, which is the reverse of the Convert
        /// methods' argument order, and it returns an enum instead of a bool.
        /// </summary>
        [DispId(11), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern DateTimeAmbiguityResult IsDateTimeAmbiguous([In] DateTime localTime, [In, MarshalAs(UnmanagedType.BStr)] string timeZone);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(12)]
        public virtual extern bool IsStandardTime([In] DateTime localTime, [MarshalAs(UnmanagedType.BStr), In] string timeZone);
    }
}
