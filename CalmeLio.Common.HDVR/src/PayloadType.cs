namespace CalmeLio.Common.HDVR
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The payload that evAPI hands to EVAPI_Callback: the address of a buffer of Length bytes,
    /// owned by the library and valid only during the callback. It marshals as a plain pointer.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct PayloadType
    {
        public IntPtr Address;
    }
}
