/*
 * Wraps a COM camera-image control for .NET code. Calls go out through CamImageClass, whose extern
 * methods and URL property the runtime forwards to the COM object, each matched by the dispatch
 * identifier it shares with IAxisCameraControl. Events come back through
 * _DCamImageEvents_SinkHelper, which passes each one to the delegate stored for it, or drops it
 * when that field is null. The sink's six delegate types are the same six CamImageClass declares
 * as events, so adding an event means adding it on both sides. Beyond the sink's delegates and
 * cookie, no state is kept in managed code here.
 */
namespace ATLCAMIMAGELib
{


/// <summary>
/// Receives calls on the _DCamImageEvents interface it implements and relays them to managed
/// delegates. FHidden keeps the type out of type-library browsing, and ClassInterfaceType.None
/// stops the runtime from generating a class interface, so COM reaches it only through
/// _DCamImageEvents. Every event method follows one rule: read the matching field, and invoke it
/// with the arguments unchanged only when it is not null.
/// </summary>
[System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
public sealed class _DCamImageEvents_SinkHelper : _DCamImageEvents
{
    
    /// <summary>
    /// The delegate fields are public so outside code can assign or combine handlers directly; a
    /// combined delegate runs each handler in turn on the thread that delivered the event, and an
    /// exception from one stops the rest and propagates back to the caller of the event method.
    /// </summary>
    public _DCamImageEvents_OnClickEventHandler m_OnClickDelegate;
    
    public _DCamImageEvents_OnNewImageEventHandler m_OnNewImageDelegate;
    
    public _DCamImageEvents_OnConnectionBrokenEventHandler m_OnConnectionBrokenDelegate;
    
    public _DCamImageEvents_OnConnectionFailedEventHandler m_OnConnectionFailedDelegate;
    
    /// <summary>
    /// The audio delegates take two object arguments, so a handler must test their runtime types
    /// before using them; the sink performs no conversion.
    /// </summary>
    public _DCamImageEvents_OnAudioReceiveEventHandler m_OnAudioReceiveDelegate;
    
    public _DCamImageEvents_OnAudioTransmitEventHandler m_OnAudioTransmitDelegate;
    
    /// <summary>
    /// Set to zero by the constructor and not read or changed anywhere else in this class, so its
    /// value depends entirely on code outside it.
    /// </summary>
    public int m_dwCookie;

    /// <summary>
    /// Passes both ints in the order received; with m_OnClickDelegate null, the click is discarded
    /// and the method returns normally.
    /// </summary>
    public void OnClick(int a, int b)
    {
        if ((this.m_OnClickDelegate != null))
        {
            this.m_OnClickDelegate(a, b);
        }
    }

    /// <summary>
    /// No data travels with this event; a handler learns only that it happened.
    /// </summary>
    public void OnNewImage()
    {
        if ((this.m_OnNewImageDelegate != null))
        {
            this.m_OnNewImageDelegate();
        }
    }

    /// <summary>
    /// Like OnConnectionFailed below, this carries no arguments, so handlers receive no detail
    /// beyond the call itself.
    /// </summary>
    public void OnConnectionBroken()
    {
        if ((this.m_OnConnectionBrokenDelegate != null))
        {
            this.m_OnConnectionBrokenDelegate();
        }
    }

    public void OnConnectionFailed()
    {
        if ((this.m_OnConnectionFailedDelegate != null))
        {
            this.m_OnConnectionFailedDelegate();
        }
    }

    /// <summary>
    /// The sink forwards the same two references it received, without copying or converting them,
    /// so the handler sees exactly what arrived here.
    /// </summary>
    public void OnAudioReceive(object a, object b)
    {
        if ((this.m_OnAudioReceiveDelegate != null))
        {
            this.m_OnAudioReceiveDelegate(a, b);
        }
    }

    /// <summary>
    /// Mirrors OnAudioReceive with its own delegate field; assigning only one of the two audio
    /// fields leaves the other event ignored.
    /// </summary>
    public void OnAudioTransmit(object a, object b)
    {
        if ((this.m_OnAudioTransmitDelegate != null))
        {
            this.m_OnAudioTransmitDelegate(a, b);
        }
    }

    /// <summary>
    /// Internal, so only code in this assembly can create a sink. The assignments equal the
    /// defaults a new object already has; the sink therefore starts with no handlers and a zero
    /// cookie, and every event it receives is ignored until a delegate field is set.
    /// </summary>
    internal _DCamImageEvents_SinkHelper()
    {
        this.m_dwCookie = 0;
        this.m_OnClickDelegate = null;
        this.m_OnNewImageDelegate = null;
        this.m_OnConnectionBrokenDelegate = null;
        this.m_OnConnectionFailedDelegate = null;
        this.m_OnAudioReceiveDelegate = null;
        this.m_OnAudioTransmitDelegate = null;
    }
}


/// <summary>
/// A ComImport class: creating it asks COM for the object identified by its GUID, and every extern
/// member is supplied by the runtime, which forwards the call to that object. ComSourceInterfaces
/// names _DCamImageEvents as the interface the object raises events on, the same interface the sink
/// helper implements. No member here runs managed logic, so argument checks come from the COM side,
/// and a failed call surfaces as an exception.
/// </summary>
[System.Runtime.InteropServices.ComImportAttribute()]
[System.Runtime.InteropServices.ClassInterfaceAttribute(((short)(0)))]
[System.Runtime.InteropServices.TypeLibType(2)]
[System.Runtime.InteropServices.ComSourceInterfacesAttribute("ATLCAMIMAGELib._DCamImageEvents\0\0")]
[System.Runtime.InteropServices.GuidAttribute("C79D3167-6133-4E7C-821C-5C114611022D")]
public class CamImageClass : IAxisCameraControl, CamImage, _DCamImageEvents_Event
{
    /// <summary>
    /// The six events use the same handler types as the sink helper's fields; adding or removing a
    /// handler goes through runtime-supplied accessors rather than managed code in this class.
    /// </summary>
    public virtual extern event _DCamImageEvents_OnClickEventHandler OnClick;
    public virtual extern event _DCamImageEvents_OnNewImageEventHandler OnNewImage;
    public virtual extern event _DCamImageEvents_OnConnectionBrokenEventHandler OnConnectionBroken;
    public virtual extern event _DCamImageEvents_OnConnectionFailedEventHandler OnConnectionFailed;
    public virtual extern event _DCamImageEvents_OnAudioReceiveEventHandler OnAudioReceive;
    public virtual extern event _DCamImageEvents_OnAudioTransmitEventHandler OnAudioTransmit;
    
    /// <summary>
    /// The string is marshaled as a BSTR and marked In, so it travels only to the COM side; nothing
    /// is returned.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(4)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern void MoveCamera([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.In()] string newVal);

    /// <summary>
    /// Takes two separate BSTR inputs, a command and a degrees value, both as text; any numeric
    /// meaning of the second is worked out by the COM object, not here.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(5)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern void PanTiltZoom([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.In()] string aCommand, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.In()] string aDegrees);

    [System.Runtime.InteropServices.DispIdAttribute(6)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern void SaveCameraPosition();

    [System.Runtime.InteropServices.DispIdAttribute(7)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern void StopDownload();

    [System.Runtime.InteropServices.DispIdAttribute(8)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern void Download();

    /// <summary>
    /// Unlike MoveCamera this parameter has no In attribute, but a string passed by value is still
    /// marshaled one way only, so the call behaves the same in direction.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(12)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern void SendPTZRequest([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string newVal);

    [System.Runtime.InteropServices.DispIdAttribute(13)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern void StartDownload();

    /// <summary>
    /// Both arguments are VARIANTs passed by reference (UnmanagedType.Struct on object), so the
    /// callee may replace either value and the caller sees the replacement after the call returns;
    /// C# requires them to be assignable variables, not constants.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(14)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern void GetCurrentImage([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object vImage, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object vSize);

    [System.Runtime.InteropServices.DispIdAttribute(15)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern void SaveImage([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string FileName);

    /// <summary>
    /// Same VARIANT-by-reference shape as GetCurrentImage, yet here the caller supplies the data;
    /// because the arguments are ref, the COM object may still overwrite them, so callers should
    /// not rely on them being unchanged afterwards.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(16)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern void SetImage([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object vImage, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object vSize);

    /// <summary>
    /// LoadImage, SaveImage, SaveBMP and SaveJPEG each take only a file name as a BSTR; path
    /// handling and file errors belong to the COM object and reach the caller as exceptions.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(17)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern void LoadImage([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string FileName);

    [System.Runtime.InteropServices.DispIdAttribute(18)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern void SaveBMP([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string FileName);

    [System.Runtime.InteropServices.DispIdAttribute(19)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern void GetBMP([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object vImage, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object vSize);

    /// <summary>
    /// Sends the sample and its size as two VARIANTs by reference, matching the shape of the image
    /// methods; no managed check ties vSize to the real length of vSound.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(24)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern void TransmitSoundSample([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object vSound, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object vSize);

    [System.Runtime.InteropServices.DispIdAttribute(25)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern void SoundSampleComplete();

    [System.Runtime.InteropServices.DispIdAttribute(26)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern void StartReceiveAudio();

    [System.Runtime.InteropServices.DispIdAttribute(27)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern void StopReceiveAudio();

    [System.Runtime.InteropServices.DispIdAttribute(28)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern void StartTransmitAudio();

    [System.Runtime.InteropServices.DispIdAttribute(29)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern void StopTransmitAudio();

    /// <summary>
    /// mSec is a 16-bit short, so the largest value it can carry is 32767; an int such as 60000
    /// must be narrowed by the caller, and an unchecked cast would turn it into -5536.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(34)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern void SetReconnectTime(short mSec);

    /// <summary>
    /// Play, Stop, Next and Previous take no arguments and return nothing, so any result is visible
    /// only through later calls or events.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(36)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern void Play();

    [System.Runtime.InteropServices.DispIdAttribute(43)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern void Stop();

    [System.Runtime.InteropServices.DispIdAttribute(50)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern void Next();

    [System.Runtime.InteropServices.DispIdAttribute(51)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern void Previous();

    /// <summary>
    /// Follows the GetCurrentImage shape; the results arrive through the two ref VARIANTs, not a
    /// return value.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(52)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern void GetJPEG([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object vImage, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object vSize);

    [System.Runtime.InteropServices.DispIdAttribute(53)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern void SaveJPEG([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string FileName);
    /// <summary>
    /// Both accessors marshal the value as a BSTR, and reading or writing it crosses into the COM
    /// object rather than touching a managed field.
    /// </summary>
    public virtual extern string URL { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get; [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] set; }
}


/// <summary>
/// Declares the same members as CamImageClass with identical DispIds, for example MoveCamera 4 and
/// SaveJPEG 53 in both, and those pairs must stay equal because a late-bound call locates a member
/// by this number. Being ComImport with its own GUID, the interface is reached by casting a COM
/// object to it, which asks the object whether it supports that GUID.
/// </summary>
[System.Runtime.InteropServices.ComImportAttribute()]
[System.Runtime.InteropServices.TypeLibType(4160)]
[System.Runtime.InteropServices.GuidAttribute("936D8542-B8D4-48EC-A995-4EEBA95C0977")]
public interface IAxisCameraControl
{
    
    /// <summary>
    /// Each member keeps the signature and marshaling of the same-named method in CamImageClass, so
    /// changing one without the other makes the two views of the object disagree.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(4)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void MoveCamera([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.In()] string newVal);
    
    [System.Runtime.InteropServices.DispIdAttribute(5)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void PanTiltZoom([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.In()] string aCommand, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.In()] string aDegrees);
    
    [System.Runtime.InteropServices.DispIdAttribute(6)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void SaveCameraPosition();
    
    [System.Runtime.InteropServices.DispIdAttribute(7)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void StopDownload();
    
    [System.Runtime.InteropServices.DispIdAttribute(8)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void Download();
    
    [System.Runtime.InteropServices.DispIdAttribute(12)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void SendPTZRequest([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string newVal);
    
    [System.Runtime.InteropServices.DispIdAttribute(13)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void StartDownload();
    
    [System.Runtime.InteropServices.DispIdAttribute(14)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void GetCurrentImage([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object vImage, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object vSize);
    
    [System.Runtime.InteropServices.DispIdAttribute(15)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void SaveImage([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string FileName);
    
    [System.Runtime.InteropServices.DispIdAttribute(16)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void SetImage([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object vImage, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object vSize);
    
    [System.Runtime.InteropServices.DispIdAttribute(17)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void LoadImage([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string FileName);
    
    [System.Runtime.InteropServices.DispIdAttribute(18)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void SaveBMP([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string FileName);
    
    [System.Runtime.InteropServices.DispIdAttribute(19)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void GetBMP([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object vImage, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object vSize);
    
    /// <summary>
    /// vSound and vSize are both ref VARIANTs here as on the class, so the call may change them
    /// even though they are inputs.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(24)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void TransmitSoundSample([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object vSound, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object vSize);
    
    [System.Runtime.InteropServices.DispIdAttribute(25)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void SoundSampleComplete();
    
    [System.Runtime.InteropServices.DispIdAttribute(26)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void StartReceiveAudio();
    
    [System.Runtime.InteropServices.DispIdAttribute(27)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void StopReceiveAudio();
    
    [System.Runtime.InteropServices.DispIdAttribute(28)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void StartTransmitAudio();
    
    [System.Runtime.InteropServices.DispIdAttribute(29)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void StopTransmitAudio();
    
    /// <summary>
    /// Same 16-bit limit as on the class: values above 32767 cannot be passed.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(34)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void SetReconnectTime(short mSec);
    
    [System.Runtime.InteropServices.DispIdAttribute(36)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void Play();
    
    [System.Runtime.InteropServices.DispIdAttribute(43)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void Stop();
    
    [System.Runtime.InteropServices.DispIdAttribute(50)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void Next();
    
    [System.Runtime.InteropServices.DispIdAttribute(51)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void Previous();
    
    /// <summary>
    /// vImage and vSize arrive by reference; callers read both after the call, as there is no
    /// return value.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(52)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void GetJPEG([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object vImage, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object vSize);
    
    [System.Runtime.InteropServices.DispIdAttribute(53)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void SaveJPEG([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string FileName);
    // The camera address the control wrapper sets; its DispId is in none of the files.
    string URL { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get; [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] set; }
}
}
