/*
 * Declares the managed forms of the events that a COM video control and its camera UI raise: two
 * IDispatch event interfaces identified by GUID, delegate types for camera UI and video control
 * events, and the enums that go with them. Because the interfaces are IDispatch only, each method
 * is reached by its DispId, so the numbers 1 to 13 and 1 to 4 must stay fixed, while the order of
 * methods in the source does not matter. A handler binds by matching a delegate's parameter list
 * exactly. Panes, cameras and coordinates are all short, so a swapped pair still compiles. Several
 * enums appear twice under different names with the same members and values.
 */
namespace IxnoDor
{
    /// <summary>
    /// Takes no arguments, so a handler can't tell from the call which pane the reset applies to.
    /// ComVisible false keeps this delegate and the ones below out of the COM-visible surface, so
    /// only managed subscribers use them.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _ICameraUIEvents_ResetSpeedEventEventHandler();
    
    /// <summary>
    /// The pane is the only argument. As a short it holds -32768 to 32767, so an int pane number
    /// must be narrowed before it is passed.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _ICameraUIEvents_RestartTourEventEventHandler([System.Runtime.InteropServices.InAttribute()] short sPane);
    
    /// <summary>
    /// vcrNum comes first and sPane last. This is the reverse of the _IVelnerioVideoCtrlEvents
    /// handlers, which take the pane first, so check the order when wiring a handler.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _ICameraUIEvents_RewindEventEventHandler([System.Runtime.InteropServices.InAttribute()] int vcrNum, [System.Runtime.InteropServices.InAttribute()] short sPane);
    
    /// <summary>
    /// The bool repeat sits between the pattern number and the pane, so positional calls must keep
    /// that order.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _ICameraUIEvents_RunPatternEventEventHandler([System.Runtime.InteropServices.InAttribute()] int patternNum, [System.Runtime.InteropServices.InAttribute()] bool repeat, [System.Runtime.InteropServices.InAttribute()] short sPane);
    
    /// <summary>
    /// Has the same shape as RunSalvo, RunTour, SiteActive and Stop: an int item number, then the
    /// short pane. One method can be attached to any of these distinct delegate types, but an
    /// instance of one type can't be assigned to another without wrapping.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _ICameraUIEvents_RunPresetEventEventHandler([System.Runtime.InteropServices.InAttribute()] int presetNum, [System.Runtime.InteropServices.InAttribute()] short sPane);
    
    /// <summary>
    /// A call written as (pane, salvoNum) still compiles when salvoNum is an int constant within
    /// short range, because the short widens to int and the constant narrows implicitly. With a
    /// non-constant int it fails to compile.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _ICameraUIEvents_RunSalvoEventEventHandler([System.Runtime.InteropServices.InAttribute()] int salvoNum, [System.Runtime.InteropServices.InAttribute()] short sPane);
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _ICameraUIEvents_RunTourEventEventHandler([System.Runtime.InteropServices.InAttribute()] int tourNum, [System.Runtime.InteropServices.InAttribute()] short sPane);
    
    /// <summary>
    /// nSpeed is a short, but TiltUp and TiltDown pass an int speed. In an unchecked cast to short,
    /// a tilt speed of 40000 becomes 40000 - 65536 = -25536.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _ICameraUIEvents_SetMaxSpeedEventEventHandler([System.Runtime.InteropServices.InAttribute()] short nSpeed);
    
    /// <summary>
    /// siteNum is an int, while the video control events carry the site as a BSTR string, so the
    /// two event families can't be matched on site without a conversion.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _ICameraUIEvents_SiteActiveEventEventHandler([System.Runtime.InteropServices.InAttribute()] int siteNum, [System.Runtime.InteropServices.InAttribute()] short sPane);
    
    /// <summary>
    /// Uses the same vcrNum-then-pane order as Rewind, so one method fits both, and it knows which
    /// it handled only by where it was attached.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _ICameraUIEvents_StopEventEventHandler([System.Runtime.InteropServices.InAttribute()] int vcrNum, [System.Runtime.InteropServices.InAttribute()] short sPane);
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _ICameraUIEvents_TiltDownEventEventHandler([System.Runtime.InteropServices.InAttribute()] int speed, [System.Runtime.InteropServices.InAttribute()] short sPane);
    
    /// <summary>
    /// Mirrors TiltDown exactly, so a shared handler gets the direction only from the event it is
    /// attached to, not from any argument.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _ICameraUIEvents_TiltUpEventEventHandler([System.Runtime.InteropServices.InAttribute()] int speed, [System.Runtime.InteropServices.InAttribute()] short sPane);
    
    /// <summary>
    /// Unlike the tilt handlers, zoom passes a bool rather than a speed, so no magnitude reaches
    /// the handler.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _ICameraUIEvents_ZoomInEventEventHandler([System.Runtime.InteropServices.InAttribute()] bool start, [System.Runtime.InteropServices.InAttribute()] short sPane);
    
    /// <summary>
    /// Ends with the short pane, as every camera UI delegate here does except ResetSpeed and
    /// SetMaxSpeed.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _ICameraUIEvents_ZoomOutEventEventHandler([System.Runtime.InteropServices.InAttribute()] bool start, [System.Runtime.InteropServices.InAttribute()] short sPane);
    
    // Defines set of methods and properties that are visible through IDispatch.
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("B6C216C0-7663-11D4-BF39-00010273B81D")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface _IVelnerioVideoCtrlEvents
    {
        
        // Defines dispatchable method OnPaneSelect. 
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnPaneSelect([System.Runtime.InteropServices.InAttribute()] short sPane, [System.Runtime.InteropServices.InAttribute()] short sCamera);
        
        // Defines dispatchable method OnCameraDrop. 
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnCameraDrop([System.Runtime.InteropServices.InAttribute()] short sPane, [System.Runtime.InteropServices.InAttribute()] short sCamera);
        
        // Defines dispatchable method OnRBClick. 
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnRBClick([System.Runtime.InteropServices.InAttribute()] short sPane, [System.Runtime.InteropServices.InAttribute()] short sPointX, [System.Runtime.InteropServices.InAttribute()] short sPointY);
        
        // Defines dispatchable method OnCreated. 
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnCreated();
        
        // Defines dispatchable method OnDestroyed. 
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnDestroyed();
        
        // Defines dispatchable method OnUnexpectedDroppedConnection. 
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnUnexpectedDroppedConnection([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrURL);
        
        // Defines dispatchable method OnCameraControlSession. 
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnCameraControlSession([System.Runtime.InteropServices.InAttribute()] short sReason, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrSite, [System.Runtime.InteropServices.InAttribute()] short sCamera, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrCamera, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrReason);
        
        // Defines dispatchable method OnQueryFeatureList. 
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnQueryFeatureList([System.Runtime.InteropServices.InAttribute()] short sPane, [System.Runtime.InteropServices.InAttribute()] short sCamera, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] VelnerioCCFeatureList pCamCtrlFeatureList);
        
        // Defines dispatchable method OnQueryQuickViewList. 
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnQueryQuickViewList([System.Runtime.InteropServices.InAttribute()] short sPane, [System.Runtime.InteropServices.InAttribute()] short sCamera, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] VelnerioCCQuickViewList pCamCtrlQuickViewList);
        
        // Defines dispatchable method OnQueryPatternList. 
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnQueryPatternList([System.Runtime.InteropServices.InAttribute()] short sPane, [System.Runtime.InteropServices.InAttribute()] short sCamera, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] VelnerioCCPatternList pCamCtrlPatternList);
        
        // Defines dispatchable method OnFullScreen. 
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnFullScreen([System.Runtime.InteropServices.InAttribute()] short nValue);
        
        // Defines dispatchable method OnIncidentDrop. 
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnIncidentDrop([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrDrop, [System.Runtime.InteropServices.InAttribute()] short sPane, [System.Runtime.InteropServices.InAttribute()] short sCamera);
        
        // Defines dispatchable method OnZoom. 
        [System.Runtime.InteropServices.DispIdAttribute(13)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnZoom([System.Runtime.InteropServices.InAttribute()] short nValue);
    }
    
    // Defines set of methods and properties that are visible through IDispatch.
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("50821323-B607-4BDE-87FC-CDA39DCC20A6")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface _IVelnerioVideoCtrlEvents2
    {
        
        // Defines dispatchable method OnCameraInfo. 
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnCameraInfo([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXml, [System.Runtime.InteropServices.InAttribute()] short sPane, [System.Runtime.InteropServices.InAttribute()] short sCamera);
        
        // Defines dispatchable method OnCameraRetry. 
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnCameraRetry([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrURL, [System.Runtime.InteropServices.InAttribute()] int lPort, [System.Runtime.InteropServices.InAttribute()] short sCamera, [System.Runtime.InteropServices.InAttribute()] short sPane);
        
        // Defines dispatchable method OnModeChange. 
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnModeChange([System.Runtime.InteropServices.InAttribute()] short sOldMode, [System.Runtime.InteropServices.InAttribute()] short sNewMode);
        
        // Defines dispatchable method OnCameraControlSession2. 
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnCameraControlSession2([System.Runtime.InteropServices.InAttribute()] short sReason, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrSite, [System.Runtime.InteropServices.InAttribute()] short sCamera, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrCamera, [System.Runtime.InteropServices.InAttribute()] short sPane, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrReason);
    }
    
    /// <summary>
    /// Matches OnModeChange, DispId 3 of _IVelnerioVideoCtrlEvents2, parameter for parameter. Both
    /// modes are plain shorts with no enum, so old and new are easy to swap.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _IVelnerioVideoCtrlEvents2_OnModeChangeEventHandler([System.Runtime.InteropServices.InAttribute()] short sOldMode, [System.Runtime.InteropServices.InAttribute()] short sNewMode);
    
    /// <summary>
    /// sPane comes before sCamera here, matching OnCameraDrop in _IVelnerioVideoCtrlEvents. Both are
    /// shorts and so are easy to swap without a compile error.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _IVelnerioVideoCtrlEvents_OnCameraDropEventHandler([System.Runtime.InteropServices.InAttribute()] short sPane, [System.Runtime.InteropServices.InAttribute()] short sCamera);
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _IVelnerioVideoCtrlEvents_OnCreatedEventHandler();
    
    /// <summary>
    /// Pairs with OnCreated. With no sender argument, a handler shared across several controls
    /// can't tell from the call which control was destroyed.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _IVelnerioVideoCtrlEvents_OnDestroyedEventHandler();
    
    /// <summary>
    /// Matches OnFullScreen at DispId 11. OnZoom at DispId 13 has the same single-short signature,
    /// so a method meant for one binds to the other without a compile error.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _IVelnerioVideoCtrlEvents_OnFullScreenEventHandler([System.Runtime.InteropServices.InAttribute()] short nValue);
    
    /// <summary>
    /// Pane first, camera second, as in OnPaneSelect at DispId 1. OnCameraRetry in
    /// _IVelnerioVideoCtrlEvents2 lists sCamera before sPane, so logic copied between those
    /// handlers must swap the two.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _IVelnerioVideoCtrlEvents_OnPaneSelectEventHandler([System.Runtime.InteropServices.InAttribute()] short sPane, [System.Runtime.InteropServices.InAttribute()] short sCamera);
    
    /// <summary>
    /// X comes before Y, and both follow the pane. As shorts, each coordinate fits -32768 to 32767.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _IVelnerioVideoCtrlEvents_OnRBClickEventHandler([System.Runtime.InteropServices.InAttribute()] short sPane, [System.Runtime.InteropServices.InAttribute()] short sPointX, [System.Runtime.InteropServices.InAttribute()] short sPointY);
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _IVelnerioVideoCtrlEvents_OnZoomEventHandler([System.Runtime.InteropServices.InAttribute()] short nValue);
    
    /// <summary>
    /// The nonzero roles 1, 2 and 4 are single distinct bits, so they can be combined. For example,
    /// eRoleFocusPane | eRoleFocusDialog is 3. That value names no member, and with no
    /// FlagsAttribute, ToString prints it as 3.
    /// </summary>
    public enum eDisplayRole
    {
        
        /// <summary>
        /// Zero is also default(eDisplayRole), so an unset field reads as eRoleDefault. ANDing it
        /// with any role gives zero, so it can't be tested as a bit.
        /// </summary>
        eRoleDefault = 0,
        
        eRoleFocusPane = 1,
        
        eRoleFocusDialog = 2,
        
        /// <summary>
        /// The value 3 is skipped, so 4 stays a single bit apart from 1 and 2.
        /// </summary>
        eRoleFocusPanePlayback = 4,
        
        /// <summary>
        /// In two's complement, -1 has all 32 bits set, so (eRoleAll &amp; r) == r holds for every
        /// role r, named or not.
        /// </summary>
        eRoleAll = -1,
    }
    
    /// <summary>
    /// Four sequential values, 0 to 3. default(eDirection) is eMoveUp, so an unset field reads as a
    /// move up rather than as no direction.
    /// </summary>
    public enum eDirection
    {
        
        eMoveUp = 0,
        
        eMoveDown = 1,
        
        eMoveLeft = 2,
        
        /// <summary>
        /// 3 is the highest member. A cast from the int 4 still compiles and gives an unnamed
        /// value, for which Enum.IsDefined returns false.
        /// </summary>
        eMoveRight = 3,
    }
    
    /// <summary>
    /// Has the same names and values as eDirection, so a cast between the two keeps the meaning.
    /// For example, eMoveLeft is 2 in both.
    /// </summary>
    public enum __MIDL___MIDL_itf_VelnerioVideo_0000_0005_0001
    {
        
        eMoveUp = 0,
        
        eMoveDown = 1,
        
        eMoveLeft = 2,
        
        eMoveRight = 3,
    }
    
    /// <summary>
    /// None of the three values is zero, so default(eBaseImage) names no member and ToString prints
    /// it as 0. The values aren't sequential, so they can't be stepped through by incrementing.
    /// </summary>
    public enum eBaseImage
    {
        
        eImageClassic = 31457920,
        
        eImageNTSC = 31457984,
        
        eImagePal = 37749440,
    }
    
    /// <summary>
    /// Has the same names and values as eDisplayRole, including eRoleAll at -1, so a cast between
    /// the two keeps each role and each bit test.
    /// </summary>
    public enum __MIDL___MIDL_itf_VelnerioVideo_0000_0000_0001
    {
        
        eRoleDefault = 0,
        
        eRoleFocusPane = 1,
        
        eRoleFocusDialog = 2,
        
        eRoleFocusPanePlayback = 4,
        
        eRoleAll = -1,
    }
    
    /// <summary>
    /// Mirrors eBaseImage member for member with the same three numbers, so a cast from one to the
    /// other keeps each image.
    /// </summary>
    public enum __MIDL___MIDL_itf_VelnerioVideo_0000_0000_0007
    {
        
        eImageClassic = 31457920,
        
        eImageNTSC = 31457984,
        
        eImagePal = 37749440,
    }
    
    /// <summary>
    /// Three sequential values from 0. default is CommandRouter_Local, so an unset field selects
    /// Local.
    /// </summary>
    public enum __MIDL___MIDL_itf_VelnerioVideo_0000_0002_0001
    {
        
        CommandRouter_Local = 0,
        
        CommandRouter_Remote = 1,
        
        /// <summary>
        /// Remote | Publish is 3, which names no member, so these values don't combine as bits the
        /// way eDisplayRole's 1, 2 and 4 do.
        /// </summary>
        CommandRouter_Publish = 2,
    }
}
