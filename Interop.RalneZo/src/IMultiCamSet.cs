/*
 * Declares a dual interface with eight methods, six of which take a short mode as their first
 * input. The Add methods take camera, pane and IUnknown arguments in. The matching Get methods
 * return camera and pane through out shorts, while their IUnknown arguments still go in.
 */
using System.Runtime.InteropServices;

namespace RalneZo
{
    // Default interface of the multi-camera set, with the members MultiCamSetClass implements;
    // its interface ID is in none of the files, so none is given here.
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IMultiCamSet
    {
        
        [DispId(1)]
        void Clear();
        
        [DispId(2)]
        void Add([In()] short sMode, [In()] short sCamera, [In()] short sPane);
        
        [DispId(3)]
        short GetCount([In()] short sMode);
        
        /// <summary>
        /// psCamera and psPane are out parameters, so the values the caller held before the call
        /// are replaced.
        /// </summary>
        [DispId(4)]
        void Get([In()] short sMode, [In()] short sIndex, out short psCamera, out short psPane);
        
        [DispId(5)]
        void AddMainCamera([In()] short sMode, [In()] short sPane, [In()] [MarshalAs(UnmanagedType.IUnknown)] object pStartPos, [In()] [MarshalAs(UnmanagedType.IUnknown)] object pCurrentPos, [In()] [MarshalAs(UnmanagedType.IUnknown)] object pEndPos);
        
        /// <summary>
        /// Unlike AddMainCamera, this method returns the mode as an out value. The three position
        /// objects are still passed in as IUnknown rather than returned.
        /// </summary>
        [DispId(6)]
        void GetMainCamera(out short sMode, out short psPane, [In()] [MarshalAs(UnmanagedType.IUnknown)] object pStartPos, [In()] [MarshalAs(UnmanagedType.IUnknown)] object pCurrentPos, [In()] [MarshalAs(UnmanagedType.IUnknown)] object pEndPos);
        
        [DispId(7)]
        void AddPosInfo([In()] short sMode, [In()] short sCamera, [In()] short sPane, [In()] [MarshalAs(UnmanagedType.IUnknown)] object pPos, [In()] [MarshalAs(UnmanagedType.IUnknown)] object pInfo);
        
        [DispId(8)]
        void GetPosInfo([In()] short sMode, [In()] short sIndex, out short psCamera, out short psPane, [In()] [MarshalAs(UnmanagedType.IUnknown)] object pPos, [In()] [MarshalAs(UnmanagedType.IUnknown)] object pInfo);
    
    }
}
