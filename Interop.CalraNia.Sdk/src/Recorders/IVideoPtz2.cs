/*
 * Declares the pan-tilt-zoom commands sent to one pane of a video control, each taking the pane ID
 * first and reporting its outcome as a ResultCode the caller must check. Beyond the pane, the
 * members take a bool start flag (focus, iris and zoom), an int speed (pan and tilt), a preset ID,
 * a pattern ID or a sequence ID; StartSession and StopSession take only the pane.
 */
using System.Runtime.InteropServices;

namespace CalraNia.Sdk.Recorders
{
    // PTZ interface of the recorder type library, with the members VideoControlClass implements for it;
    // its interface ID is in none of the files, so none is given here.
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IVideoPtz2
    {
		ResultCode StartSession([In] int paneId);
		ResultCode StopSession([In] int paneId);
		ResultCode ConfigurationMenu([In] int paneId);
		ResultCode Flip([In] int paneId);
		ResultCode FocusOut([In] int paneId, [In] bool Start);
		ResultCode FocusIn([In] int paneId, [In] bool Start);
		ResultCode IrisAuto([In] int paneId);
		ResultCode IrisIn([In] int paneId, [In] bool Start);
		ResultCode IrisOut([In] int paneId, [In] bool Start);
		/// <summary>
		/// The speed is passed to the SDK as is, and the interface sets no range on it.
		/// </summary>
		ResultCode PanLeft([In] int paneId, [In] int speed);
		ResultCode PanRight([In] int paneId, [In] int speed);
		ResultCode TiltUp([In] int paneId, [In] int speed);
		ResultCode TiltDown([In] int paneId, [In] int speed);
		ResultCode ZoomIn([In] int paneId, [In] bool Start);
		ResultCode ZoomOut([In] int paneId, [In] bool Start);
		/// <summary>
		/// Unlike ClearPreset, RunPreset and SetPreset, AddPreset takes no preset ID and returns
		/// only a ResultCode. The new preset's ID is therefore not given back by this call.
		/// </summary>
		ResultCode AddPreset([In] int paneId);
		ResultCode ClearPreset([In] int paneId, [In] int presetId);
		ResultCode RunPreset([In] int paneId, [In] int presetId);
		ResultCode SetPreset([In] int paneId, [In] int presetId);
		ResultCode CancelDefinePattern([In] int paneId, [In] int patternId);
		ResultCode BeginDefinePattern([In] int paneId, [In] int patternId);
		ResultCode EndDefinePattern([In] int paneId, [In] int patternId);
		/// <summary>
		/// These calls take a pane ID, whereas RecorderClass.RunPattern takes a camera index in the
		/// same position. The two kinds of ID are not interchangeable.
		/// </summary>
		ResultCode RunPattern([In] int paneId, [In] bool repeat, [In] int patternId);
		ResultCode RunSequence([In] int paneId, [In] int sequenceId);
    }
}
