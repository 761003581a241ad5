/*
 * Declares a dual COM interface with four void calls. Create takes a position and size as shorts,
 * Size takes two extents, and Reinitialize and CleanUp take no arguments.
 */
namespace INTELLEXAPILib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("427E31D8-FF81-4213-AB15-3E4C828954B9"), TypeLibType(0x1040), ComImport]
    public interface IVelnerioText
    {
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Create([In] short sX, [In] short sY, [In] short sWidth, [In] short sHeight);
        /// <summary>
        /// DispIds here are 1, 3, 4 and 5; no member uses 2.
        /// </summary>
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Size([In] short sCX, [In] short sCY);
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Reinitialize();
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void CleanUp();
    }
}
