/*
 * Declares the managed view of a COM dual interface for a video player control, so .NET code can
 * drive it. The interface covers playback and frame stepping, start, end and cut positions,
 * slider, overlay, audio, multi-camera panes, window layout and display options. Every member is a
 * runtime-supplied stub, and each call passes through the interop marshaler. The marshaler turns
 * strings into BSTRs, objects into IUnknown or interface pointers and DateTime into OLE dates, and
 * raises a failing HRESULT as an exception. Position arguments and results are opaque IUnknown
 * objects that managed code passes along without inspecting.
 */
namespace RalneZo
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
    
    
	/// <summary>
	/// ComImport with this Guid binds the interface to an existing COM interface identity, so the
	/// IID must match the component's or casting the COM object to this type fails. TypeLibType
	/// 0x1040 combines the dual (0x40) and dispatchable (0x1000) flags. With no InterfaceType
	/// attribute the interface is treated as dual, and the runtime calls members through vtable
	/// slots in declaration order. Inserting, removing or reordering any member or accessor shifts
	/// every later slot and sends calls to the wrong native method.
	/// </summary>
	[Guid("16E523EC-F597-11D1-9906-0080C8666E6D"), TypeLibType(0x1040), ComImport]
	public interface IVelnerioPlayerUI
	{
		/// <summary>
		/// -518 is the standard stock caption dispatch id, so late-bound clients reach this
		/// property by the same id other OLE controls use for their captions.
		/// </summary>
		[DispId(-518)]
		string Caption
		{
			// InternalCall with MethodCodeType.Runtime means the runtime supplies the body and
			// forwards the call to the COM object; the returned BSTR is converted to a string and
			// freed by the marshaler.
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[DispId(-518)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			// The setter copies the managed string into a new BSTR for the call, and a null string
			// is passed as a null BSTR.
			[DispId(-518)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[param: In, MarshalAs(UnmanagedType.BStr)]
			set;
		}
		/// <summary>
		/// Get and set share dispatch id 1 as one property; the getter is declared first, and that
		/// accessor order is part of the vtable layout.
		/// </summary>
		[DispId(1)]
		short Size
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[DispId(1)]
			get;
			[DispId(1)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[param: In]
			set;
		}
		/// <summary>
		/// Flags like this are plain 16-bit values passed unchanged in both directions; nothing
		/// here gives meaning to particular numbers, so callers must use the values the component
		/// defines.
		/// </summary>
		[DispId(3)]
		short EnableControls
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[DispId(3)]
			get;
			[DispId(3)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[param: In]
			set;
		}
		[DispId(4)]
		short EnableFullScreenControl
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[DispId(4)]
			get;
			[DispId(4)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[param: In]
			set;
		}
		[DispId(5)]
		short EnableToolControl
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[DispId(5)]
			get;
			[DispId(5)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[param: In]
			set;
		}
		/// <summary>
		/// Site name and path travel as BSTRs and the three positions as raw IUnknown pointers; a
		/// null object becomes a null pointer.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(6)]
		void SetVideoPosition([In, MarshalAs(UnmanagedType.BStr)] string bstrSite, [In, MarshalAs(UnmanagedType.BStr)] string bstrSitePath, [In, MarshalAs(UnmanagedType.IUnknown)] object pdbStart, [In, MarshalAs(UnmanagedType.IUnknown)] object pdbCurrent, [In, MarshalAs(UnmanagedType.IUnknown)] object pdbEnd);
		[DispId(7)]
		short UseDirectDraw
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[DispId(7)]
			get;
			[DispId(7)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[param: In]
			set;
		}
		[DispId(8)]
		short EnableFileDrop
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[DispId(8)]
			get;
			[DispId(8)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[param: In]
			set;
		}
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(9)]
		void Resize();
		/// <summary>
		/// Has only a getter, so it takes a single vtable slot; adding a setter here would shift
		/// every following member by one.
		/// </summary>
		[DispId(10)]
		short CurrentState { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(10)] get; }
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(11)]
		void Play();
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(12)]
		void Stop();
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(13)]
		void PlayFirstFrame();
		[DispId(14)]
		short ShowOverlay
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[DispId(14)]
			get;
			[DispId(14)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[param: In]
			set;
		}
		[DispId(15)]
		short OverlayPosition
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[DispId(15)]
			get;
			[DispId(15)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[param: In]
			set;
		}
		[DispId(16)]
		short EnableFirstLastControls
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[DispId(16)]
			get;
			[DispId(16)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[param: In]
			set;
		}
		/// <summary>
		/// 0x11 is 17, directly after EnableFirstLastControls' 16; hex and decimal ids are just
		/// notation, and each id must stay unique within the interface.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(0x11)]
		void PlayLastFrame();
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(0x12)]
		void ClearVideoDisplay();
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(0x13)]
		void SetEndPosition([In, MarshalAs(UnmanagedType.IUnknown)] object pdbEndPosition);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(20)]
		void Exit();
		[DispId(0x15)]
		string PrintTitleLine1
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[DispId(0x15)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(0x15)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[param: In, MarshalAs(UnmanagedType.BStr)]
			set;
		}
		[DispId(0x16)]
		string PrintTitleLine2
		{
			[DispId(0x16)]
			[return: MarshalAs(UnmanagedType.BStr)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[DispId(0x16)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[param: In, MarshalAs(UnmanagedType.BStr)]
			set;
		}
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(0x17)]
		void DecodeFrame([In] int pFrame, [In] short sShow);
		/// <summary>
		/// Setting passes the caller's object to the component as an IUnknown pointer, and reading
		/// wraps the returned pointer in a runtime callable wrapper, or yields null for a null
		/// pointer.
		/// </summary>
		[DispId(0x18)]
		object VideoDB
		{
			[return: MarshalAs(UnmanagedType.IUnknown)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[DispId(0x18)]
			get;
			[DispId(0x18)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[param: In, MarshalAs(UnmanagedType.IUnknown)]
			set;
		}
		/// <summary>
		/// Returns void, so any position this call yields can only reach the caller through the
		/// object passed as pPos.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(0x19)]
		void GetCurrentPosition([In, MarshalAs(UnmanagedType.IUnknown)] object pPos);
		[DispId(0x1a)]
		short InterfaceStyle
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[DispId(0x1a)]
			get;
			[DispId(0x1a)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[param: In]
			set;
		}
		[DispId(0x1b)]
		short Speed
		{
			[DispId(0x1b)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[DispId(0x1b)]
			[param: In]
			set;
		}
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(0x1c)]
		void ShowImageTools();
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(0x1d)]
		void ToggleFullScreen();
		[DispId(30)]
		short EnableCutControl
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[DispId(30)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[DispId(30)]
			[param: In]
			set;
		}
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(0x1f)]
		void Hide();
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(0x20)]
		void Show();
		/// <summary>
		/// Also void, so both cut positions can only come back through the two objects supplied as
		/// pInPos and pOutPos.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(0x21)]
		void GetCutList([In, MarshalAs(UnmanagedType.IUnknown)] object pInPos, [In, MarshalAs(UnmanagedType.IUnknown)] object pOutPos);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(0x22)]
		void PlayCurrentFrame();
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(0x23)]
		void SetStartPosition([In, MarshalAs(UnmanagedType.IUnknown)] object pdbStartPosition);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(0x24)]
		void UseToolTips([In] short Enable, [In] int lpStrArray, [In] int lStrArrayLen);
		/// <summary>
		/// Unlike the property accessors this is a method, but the mapping is the same: the HRESULT
		/// stays hidden and the short is the native signature's trailing retval.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(0x25)]
		short GetFullScreenMode();
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(0x26)]
		void ShowGoto([In] short Show, [In] int pWndTitles);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(0x27)]
		void EnableGoto([In] short Enable);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(40)]
		void DisplayNoVideo([In, MarshalAs(UnmanagedType.BStr)] string bstrNoVideo);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(0x29)]
		void SetNoVideoString([In, MarshalAs(UnmanagedType.BStr)] string bstrNoVideo);
		[DispId(0x2a)]
		short EnableZoom
		{
			[DispId(0x2a)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[DispId(0x2a)]
			[param: In]
			set;
		}
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(0x2b)]
		void DisplayLogo();
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(0x2c)]
		void SetLogo([In, MarshalAs(UnmanagedType.BStr)] string pstrPathFileName);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(0x2d)]
		void PlayNextFrame();
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(0x2e)]
		void PlayPreviousFrame();
		/// <summary>
		/// startDateTime crosses as an OLE automation DATE, a double counting days from 1899-12-30
		/// midnight; for example noon on 1899-12-31 becomes 1.5. The two shorts follow it
		/// unchanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(0x2f)]
		void PlayFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName, [In] DateTime startDateTime, [In] short sPlayHundreds, [In] short sSetEndPos);
		/// <summary>
		/// Takes the same DATE conversion as PlayFile, with the short appended after the date.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(0x30)]
		void PlayAt([In] DateTime playDateTime, [In] short sPlayHundredths);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(0x31)]
		void PlayImage([In] int lImageNumber);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(50)]
		void SetPositionCallbackRate([In] short sRate);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(0x33)]
		void SetSliderSize([In] int lSize);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(0x34)]
		void StartSliding();
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(0x35)]
		void StopSliding();
		/// <summary>
		/// The type is 32-bit, unlike the short flags above, so slider values beyond 32767 pass
		/// through intact.
		/// </summary>
		[DispId(0x36)]
		int SliderPosition
		{
			[DispId(0x36)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[DispId(0x36)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[param: In]
			set;
		}
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(0x37)]
		void VideoOverlay([In, MarshalAs(UnmanagedType.IUnknown)] object pVideoOverlayRegion, [In] short State);
		/// <summary>
		/// Read-only and typed as object: each read wraps whatever IUnknown the component returns,
		/// and a null pointer arrives as null.
		/// </summary>
		[DispId(0x38)]
		object CutInPos
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.IUnknown)]
			[DispId(0x38)]
			get;
		}
		[DispId(0x39)]
		object CutOutPos
		{
			[DispId(0x39)]
			[return: MarshalAs(UnmanagedType.IUnknown)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
		}
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(0x3a)]
		void PlayAtPosition([In, MarshalAs(UnmanagedType.IUnknown)] object pPos);
		[DispId(0x3b)]
		short ToolsWindow
		{
			[DispId(0x3b)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[DispId(0x3b)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[param: In]
			set;
		}
		[DispId(60)]
		short EnableAudioControl
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[DispId(60)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[DispId(60)]
			[param: In]
			set;
		}
		[DispId(0x3d)]
		short EnableTextControl
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[DispId(0x3d)]
			get;
			[DispId(0x3d)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[param: In]
			set;
		}
		[DispId(0x3e)]
		short TextButtonSelected
		{
			[DispId(0x3e)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[DispId(0x3e)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[param: In]
			set;
		}
		[DispId(0x3f)]
		short VolumeButtonSelected
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[DispId(0x3f)]
			get;
			[DispId(0x3f)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[param: In]
			set;
		}
		/// <summary>
		/// The parameter lacks an In attribute, but by-value parameters default to In, so it
		/// marshals the same way as the other position arguments.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(0x40)]
		void SetGotoEndPosition([MarshalAs(UnmanagedType.IUnknown)] object pPos);
		[DispId(0x41)]
		short Mute
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[DispId(0x41)]
			get;
			[DispId(0x41)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[param: In]
			set;
		}
		[DispId(0x42)]
		short VolumeLevel
		{
			[DispId(0x42)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[DispId(0x42)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[param: In]
			set;
		}
		[DispId(0x43)]
		short MaxVolumeLevel
		{
			[DispId(0x43)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[DispId(0x43)]
			[param: In]
			set;
		}
		/// <summary>
		/// All four coordinates are 16-bit, so each must lie within -32768 to 32767 before the
		/// call; a larger int must be narrowed by the caller.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(0x44)]
		void SetWindowPosition([In] short sX, [In] short sY, [In] short sWidth, [In] short sHeight);
		[DispId(0x45)]
		int NumVideoStreams { [DispId(0x45), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
		[DispId(70)]
		int CurrentVideoStream
		{
			[DispId(70)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[DispId(70)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[param: In]
			set;
		}
		/// <summary>
		/// The native retval becomes the int result; any failing HRESULT the component reports for
		/// an index surfaces as an exception instead of a return value.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(0x47)]
		int GetStreamNumberFromIndex([In] int lStreamIndex);
		/// <summary>
		/// IndexerName exposes this indexer to COM and other languages as the parameterized
		/// property DisplayMode, while C# reads it as player[bOveride, sFullScrCamera, sZoomMode].
		/// The getter sends the three arguments, and the setter sends them followed by the assigned
		/// short, so player[1, 2, 0] = 5 calls the put accessor with (1, 2, 0, 5).
		/// </summary>
		[IndexerName("DisplayMode")]
		[DispId(0x49)]
		short this[[In] int bOveride, [In] short sFullScrCamera, [In] short sZoomMode]
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[DispId(0x49)]
			get;
			[DispId(0x49)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[param: In]
			set;
		}
		[DispId(0x4a)]
		int CameraZoomState
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[DispId(0x4a)]
			get;
			[DispId(0x4a)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[param: In]
			set;
		}
		/// <summary>
		/// UnmanagedType.Interface marshals MultiCamSet as that type's interface pointer, not the
		/// bare IUnknown that SetVideoPosition uses for its positions.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(0x4b)]
		void MultiCamSetVideoPosition([In, MarshalAs(UnmanagedType.BStr)] string bstrSite, [MarshalAs(UnmanagedType.BStr), In] string bstrSitePath, [In, MarshalAs(UnmanagedType.Interface)] MultiCamSet pMultiCamSet);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(0x4c)]
		void MultiCamAddCamera([In] short sCamera, [In] short sPane);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(0x4d)]
		void MultiCamRemoveFromPane([In] short sPane);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(0x4e)]
		void MultiCamImageTools([In] short sCamera);
		/// <summary>
		/// Void again, so any camera information can only come back through the MultiCamSet object
		/// the caller supplies.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(0x4f)]
		void MultiCamGetCameras([In, MarshalAs(UnmanagedType.Interface)] MultiCamSet pMultiCamSet);
		[DispId(80)]
		int CameraTextAssociation
		{
			[DispId(80)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[DispId(80)]
			[param: In]
			set;
		}
		[DispId(0x51)]
		short EnableTextIcon
		{
			[DispId(0x51)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[DispId(0x51)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[param: In]
			set;
		}
		[DispId(0x52)]
		int GotoSliderPos { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x52)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x52)] [param: In] set; }
		/// <summary>
		/// Declared as int, unlike the short Enable flags, so its native slot takes a 32-bit value;
		/// changing it to short would no longer match the component's signature.
		/// </summary>
		[DispId(0x53)]
		int EnableHideAllTexts { [DispId(0x53), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(0x53), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(0x54)]
		void DisableDrop();
		/// <summary>
		/// Needs no argument; the native retval IUnknown is wrapped for managed use and returned as
		/// a plain object.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.IUnknown)]
		[DispId(0x55)]
		object CreatePosition();
		[DispId(0x56)]
		string FilePath { [DispId(0x56), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; }
		/// <summary>
		/// ComAliasName keeps the type library's alias for the enum, and the value crosses the
		/// boundary as the enum's integral value.
		/// </summary>
		[DispId(0x57)]
		[ComAliasName("RalneZo.eDisplayRole")]
		eDisplayRole DisplayRole { [DispId(0x57), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: ComAliasName("RalneZo.eDisplayRole")] get; [DispId(0x57), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In, ComAliasName("RalneZo.eDisplayRole")] set; }
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(0x58)]
		void GetCurrentImageInfo([In, MarshalAs(UnmanagedType.IUnknown)] object pImageInfo);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(0x59)]
		void BigFont([In] short sEnable);
		/// <summary>
		/// Last slot in the vtable; a new member can only go after it without moving existing
		/// slots, and it must also exist at that position in the component.
		/// </summary>
		[DispId(90)]
		[ComAliasName("RalneZo.eBaseImage")]
		eBaseImage BaseImageSize { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(90)] [return: ComAliasName("RalneZo.eBaseImage")] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(90)] [param: In, ComAliasName("RalneZo.eBaseImage")] set; }
	}
}
