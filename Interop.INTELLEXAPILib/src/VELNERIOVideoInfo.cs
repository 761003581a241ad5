/*
 * Lets new VELNERIOVideoInfo() create a VELNERIOVideoInfoClass exposing the INTLXVideoInfo3
 * members.
 */
using System.Runtime.InteropServices;

namespace INTELLEXAPILib
{
    [ComImport]
    [Guid("BF67C309-2D3A-49C5-83D5-ADAC9FC8B785")]
    [CoClass(typeof(VELNERIOVideoInfoClass))]
    public interface VELNERIOVideoInfo : INTLXVideoInfo3
    {
    }
}
