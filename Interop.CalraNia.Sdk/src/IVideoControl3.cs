/*
 * Gives .NET callers a managed view of a native COM dual interface that extends IVideoControl2, so
 * they can drive the video control either early-bound through its vtable or late-bound through
 * IDispatch. A ComImport interface's vtable is built only from the members declared in it, in
 * source order. That is why every member is redeclared here with the new modifier and its own
 * DispId, and why both the order and the ids must match the native type library. No member uses
 * PreserveSig, so a failing HRESULT is raised as an exception and the declared ResultCode is the
 * native out-retval value.
 */
using System;
using System.Runtime.InteropServices;
namespace CalraNia.Sdk
{
   
   
    /// <summary>
    /// The Guid is the interface identifier requested through QueryInterface. FNonExtensible tells
    /// late-bound callers that the dispatch interface adds no members at run time.
    /// </summary>
    [ComImport()]
    [Guid("3CC1A529-8100-4A0F-A60D-1D0B1FE95543")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IVideoControl3 : CalraNia.Sdk.IVideoControl2
    {
        
        
        /// <summary>
        /// String arguments here and elsewhere are marshaled as BSTR: the marshaler allocates a
        /// copy for the duration of the call and frees it when the call returns.
        /// </summary>
        [DispId(1)]
        new CalraNia.Sdk.ResultCode SetPaneLayout([In()] [MarshalAs(UnmanagedType.BStr)] string paneLayout);

        
        
        [DispId(2)]
        new CalraNia.Sdk.ResultCode MediaStreamRender([In()] int paneId, [In()] [MarshalAs(UnmanagedType.BStr)] string mediaURI);

        
        
        [DispId(3)]
        new CalraNia.Sdk.ResultCode MediaStreamRenderEx([In()] int paneId, [In()] [MarshalAs(UnmanagedType.BStr)] string mediaURI, [In()] int adminPort);

        
        
        [DispId(4)]
        new CalraNia.Sdk.ResultCode MediaStreamStop([In()] int paneId);

        
        
        [DispId(5)]
        new CalraNia.Sdk.ResultCode MediaStreamStopAll();

        
        
        [DispId(6)]
        new CalraNia.Sdk.ResultCode Resize();
        
        
        /// <summary>
        /// The point goes in as two separate integers, and the pane id comes back through an out
        /// parameter because the ResultCode already occupies the retval slot.
        /// </summary>
        [DispId(7)]
        new CalraNia.Sdk.ResultCode GetPaneIdFromPoint([In()] int xPos, [In()] int yPos, out int paneId);

        
        
        [DispId(8)]
        new CalraNia.Sdk.ResultCode SetPanePermissions([In()] int paneId, [In()] CalraNia.Sdk.PanePermissions PanePermissions);

        
        
        [DispId(9)]
        new CalraNia.Sdk.ResultCode SuspendVideo();

        
        
        [DispId(10)]
        new CalraNia.Sdk.ResultCode ResumeVideo();
        
        
        [DispId(11)]
        new CalraNia.Sdk.ResultCode SetBandwidthLimit([In()] int limit);

        
        
        /// <summary>
        /// The returned pane details object arrives as a COM interface pointer wrapped in a runtime
        /// callable wrapper, which keeps a native reference until the wrapper is released or
        /// collected.
        /// </summary>
        [DispId(12)]
        new CalraNia.Sdk.ResultCode GetPaneDetails([In()] int paneId, [MarshalAs(UnmanagedType.Interface)] out CalraNia.Sdk.IVideoPaneDetails videoPaneDetails);

        
        
        [DispId(13)]
        new CalraNia.Sdk.ResultCode AudioStreamStart([In()] int paneId);

        
        
        [DispId(14)]
        new CalraNia.Sdk.ResultCode AudioStreamStop();

        
        
        [DispId(15)]
        new CalraNia.Sdk.ResultCode AudioStreamPause();

        
        
        [DispId(16)]
        new CalraNia.Sdk.ResultCode AudioStreamPlay();
        
        
        [DispId(17)]
        new CalraNia.Sdk.ResultCode AudioStreamVolume([In()] int Volume);

        
        
        /// <summary>
        /// A getter-only property maps to a single propget entry with this DispId, so there is no
        /// put slot and assigning to it does not compile.
        /// </summary>
        [DispId(18)]
        new bool VideoDeviceStatus
        {
            
            
            [DispId(18)]
            get;
        }

        
        
        [DispId(19)]
        new bool AudioDeviceStatus
        {
            
            
            [DispId(19)]
            get;
        }

        
        
        /// <summary>
        /// The getter and setter share DispId 20. Late-bound calls tell them apart by invoke kind
        /// (property get or property put), while early-bound calls use their two separate vtable
        /// slots.
        /// </summary>
        [DispId(20)]
        new bool VideoSuspension
        {
            
            
            [DispId(20)]
            get;
            
            
            [DispId(20)]
            [param: In()]
            set;
        }
        
        
        [DispId(21)]
        new bool InvestigatorMode
        {
            
            
            [DispId(21)]
            get;
            
            
            [DispId(21)]
            [param: In()]
            set;
        }
        
        
        [DispId(22)]
        new CalraNia.Sdk.VideoMode VideoControlMode
        {
            
            
            [DispId(22)]
            get;
            
            
            [DispId(22)]
            [param: In()]
            set;
        }
        
        
        /// <summary>
        /// The image comes back as a SAFEARRAY of VT_UI1 exposed as a System.Array of bytes. The
        /// out order here is height then width, while GetRenderedFrame returns width then height,
        /// so positional arguments must be bound carefully.
        /// </summary>
        [DispId(23)]
        new CalraNia.Sdk.ResultCode GetCurrentImageFromPaneId([In()] int paneId, out int imageHeight, out int imageWidth, 
                [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_UI1)] out System.Array imageBuffer);

        
        
        /// <summary>
        /// The tooltips are marshaled as a SAFEARRAY of VT_DISPATCH, and the
        /// SafeArrayUserDefinedSubType declares ToolTipItem as the element type.
        /// </summary>
        [DispId(24)]
        new CalraNia.Sdk.ResultCode SetToolTipStrings([In()] int lingerTime, 
                        [In()] 
                        [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_DISPATCH, SafeArrayUserDefinedSubType=typeof(CalraNia.Sdk.ToolTipItem))] System.Array toolTips);

        
        
        [DispId(25)]
        new CalraNia.Sdk.ResultCode GetPaneAspectRatio([In()] int paneId, out int offsetX, out int offsetY, out float paneAspect, out float videoAspect);

        
        
        [DispId(26)]
        new CalraNia.Sdk.ResultCode SetWindowPosition([In()] int Left, [In()] int Top, [In()] int width, [In()] int height);

        
        
        /// <summary>
        /// The result is an IDispatch object chosen by the interface name string, so the caller
        /// must cast it or call it late-bound to reach its members.
        /// </summary>
        [DispId(27)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        new object GetInterface([In()] [MarshalAs(UnmanagedType.BStr)] string interfaceName);
        
        
        [DispId(28)]
        new CalraNia.Sdk.ResultCode InitializeSharedSurface([In()] int pSharedHandle, [In()] int width, [In()] int height, [In()] int adapterId, [In()] int Format);

        
        
        [DispId(29)]
        new CalraNia.Sdk.ResultCode RenderFrame();
        
        
        [DispId(30)]
        new CalraNia.Sdk.ResultCode IsDewarpFisheyeLens([In()] int paneId, out int result);

        
        
        [DispId(31)]
        new CalraNia.Sdk.ResultCode SetPreferredDeWarpSelection([In()] int paneId, [In()] CalraNia.Sdk.WarpType DeWarpOption);

        
        
        [DispId(32)]
        new CalraNia.Sdk.ResultCode SetPreferredMountType([In()] int paneId, [In()] CalraNia.Sdk.IDLMountType MountTypeSelected);

        
        
        [DispId(33)]
        new CalraNia.Sdk.ResultCode SetPaneCustomAudio([In()] int paneId, [In()] [MarshalAs(UnmanagedType.BStr)] string mediaURI);

        
        
        [DispId(34)]
        new CalraNia.Sdk.ResultCode IsEptzAvailableAndSelected([In()] int paneId, out int IsEptzAvailableAndSelected, out CalraNia.Sdk.WarpType WarpTypeAvailable);
        
        
        [DispId(35)]
        new CalraNia.Sdk.ResultCode MediaStreamRenderVideo([In()] int paneId, [In()] [MarshalAs(UnmanagedType.BStr)] string videoUri);

        
        
        [DispId(36)]
        new CalraNia.Sdk.ResultCode MediaStreamRenderAudio([In()] int paneId, [In()] [MarshalAs(UnmanagedType.BStr)] string audioUri);

        
        
        [DispId(37)]
        new CalraNia.Sdk.ResultCode MediaStreamStopVideo([In()] int paneId);

        
        
        [DispId(38)]
        new CalraNia.Sdk.ResultCode MediaStreamStopAudio([In()] int paneId);

        
        
        [DispId(39)]
        new CalraNia.Sdk.ResultCode SetBitMask([In()] int paneId, [In()] [ComAliasName("CalraNia.Sdk.INT_PTR")] int pBitMask, [In()] int width, [In()] int height);

        
        
        /// <summary>
        /// Besides the pane id, this takes an OverlayOptionsType argument. The frame bytes return
        /// as a VT_UI1 SAFEARRAY, like GetCurrentImageFromPaneId.
        /// </summary>
        [DispId(40)]
        new CalraNia.Sdk.ResultCode GetRenderedFrame([In()] int paneId, [In()] CalraNia.Sdk.OverlayOptionsType OverlayOptionsType, out int imageWidth, out int imageHeight, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_UI1)] out System.Array imageBuffer);

        
        
        [DispId(41)]
        new CalraNia.Sdk.ResultCode SetVideoControlMinimumSize([In()] int minimumWidth, [In()] int minimumHeight);

        
        
        [DispId(42)]
        new CalraNia.Sdk.ResultCode GetLiveFrameDuration(out int frameExpiryDuration);

        
        
        [DispId(43)]
        new CalraNia.Sdk.ResultCode SetLiveFrameDuration([In()] int frameExpiryDuration);

        
        
        /// <summary>
        /// Any member added after this one must go at the end with the next DispId, so that every
        /// earlier vtable slot keeps its position.
        /// </summary>
        [DispId(44)]
        new CalraNia.Sdk.ResultCode NotifyPendingConnections([In()] int connectionCount);
    }
}
