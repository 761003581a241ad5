/*
 * Declares a dispatch-only callback interface for camera UI actions, with each method identified
 * by the DispId in the hex list below. All methods except SetMaxSpeedEvent and ResetSpeedEvent
 * take a short pane number as their last argument. Alongside the pane, most take a number
 * (monitor, camera, site, preset, tour, salvo, VCR, auxiliary, pattern or alarm), a speed, or a
 * bool flag. An object implementing this interface receives calls through IDispatch::Invoke, and
 * the runtime matches each call to the method carrying that DispId. That makes the ids, not the
 * declaration order, the contract, and the _ICameraUIEvents_*EventHandler delegates repeat these
 * parameter lists.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace IxnoDor
{
    /// <summary>
    /// InterfaceIsIDispatch means methods are reached only by DispId, not by vtable slot, so
    /// reordering them has no effect but renumbering a DispId breaks the link with the other side.
    /// </summary>
    [ComImport]
    [Guid("E3C6A0E2-3631-47F5-BACD-6586E56C65E8")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _ICameraUIEvents
    {
        // The _ICameraUIEvents interface has following DispIDs:
        //   MonitorActiveEvent    [dispid(0x00000001)]
        //   CameraActiveEvent    [dispid(0x00000002)]
        //   EnterKeyEvent    [dispid(0x00000003)]
        //   SiteActiveEvent    [dispid(0x00000004)]
        //   PanLeftEvent    [dispid(0x00000005)]
        //   PanRightEvent    [dispid(0x00000006)]
        //   TiltUpEvent    [dispid(0x00000007)]
        //   TiltDownEvent    [dispid(0x00000008)]
        //   ZoomInEvent    [dispid(0x00000009)]
        //   ZoomOutEvent    [dispid(0x0000000a)]
        //   FocusNearEvent    [dispid(0x0000000b)]
        //   FocusFarEvent    [dispid(0x0000000c)]
        //   IrisOpenEvent    [dispid(0x0000000d)]
        //   IrisCloseEvent    [dispid(0x0000000e)]
        //   IrisAutoEvent    [dispid(0x0000000f)]
        //   CameraLockEvent    [dispid(0x00000010)]
        //   FlipEvent    [dispid(0x00000011)]
        //   LogoffEvent    [dispid(0x00000012)]
        //   RunPresetEvent    [dispid(0x00000013)]
        //   RunTourEvent    [dispid(0x00000014)]
        //   HoldTourEvent    [dispid(0x00000015)]
        //   RestartTourEvent    [dispid(0x00000016)]
        //   RunSalvoEvent    [dispid(0x00000017)]
        //   NextCameraEvent    [dispid(0x00000018)]
        //   PriorCameraEvent    [dispid(0x00000019)]
        //   PlayEvent    [dispid(0x0000001a)]
        //   StopEvent    [dispid(0x0000001b)]
        //   RewindEvent    [dispid(0x0000001c)]
        //   FastForwardEvent    [dispid(0x0000001d)]
        //   RecordEvent    [dispid(0x0000001e)]
        //   PauseEvent    [dispid(0x0000001f)]
        //   EjectEvent    [dispid(0x00000020)]
        //   AuxillaryEvent    [dispid(0x00000021)]
        //   RunPatternEvent    [dispid(0x00000022)]
        //   DomeMenuEvent    [dispid(0x00000023)]
        //   DefinePresetEvent    [dispid(0x00000024)]
        //   DefinePatternEvent    [dispid(0x00000025)]
        //   ClearPatternEvent    [dispid(0x00000026)]
        //   ArmAlarmEvent    [dispid(0x00000027)]
        //   BeginSessionEvent    [dispid(0x00000028)]
        //   EndSessionEvent    [dispid(0x00000029)]
        //   SetMaxSpeedEvent    [dispid(0x0000002a)]
        //   ResetSpeedEvent    [dispid(0x0000002b)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        void MonitorActiveEvent([In] int monitorNum, [In] short sPane);
        /// <summary>
        /// cameraNum is a 32-bit int and sPane a 16-bit short, which travel as VT_I4 and VT_I2 in
        /// the dispatch call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        void CameraActiveEvent([In] int cameraNum, [In] short sPane);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        void EnterKeyEvent([In] int num, [In] short sPane);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        void SiteActiveEvent([In] int siteNum, [In] short sPane);
        /// <summary>
        /// speed is an int here, but RemCamControlClass.PanLeft takes a short, so values outside
        /// -32768 to 32767 need range handling before a narrowing cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        void PanLeftEvent([In] int speed, [In] short sPane);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        void PanRightEvent([In] int speed, [In] short sPane);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        void TiltUpEvent([In] int speed, [In] short sPane);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        void TiltDownEvent([In] int speed, [In] short sPane);
        /// <summary>
        /// bool travels as VARIANT_BOOL over IDispatch. RemCamControlClass has no start flag but a
        /// separate ZoomStop call, so a handler bridging the two must choose which call to make
        /// from start.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(9)]
        void ZoomInEvent([In] bool start, [In] short sPane);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        void ZoomOutEvent([In] bool start, [In] short sPane);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        void FocusNearEvent([In] bool start, [In] short sPane);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(12)]
        void FocusFarEvent([In] bool start, [In] short sPane);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(13)]
        void IrisOpenEvent([In] bool start, [In] short sPane);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(14)]
        void IrisCloseEvent([In] bool start, [In] short sPane);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(15)]
        void IrisAutoEvent([In] short sPane);
        /// <summary>
        /// The @ lets the C# keyword lock serve as the parameter name.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(16)]
        void CameraLockEvent([In] bool @lock, [In] short sPane);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(17)]
        void FlipEvent([In] short sPane);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(18)]
        void LogoffEvent([In] short sPane);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(19)]
        void RunPresetEvent([In] int presetNum, [In] short sPane);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(20)]
        void RunTourEvent([In] int tourNum, [In] short sPane);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(21)]
        void HoldTourEvent([In] short sPane);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(22)]
        void RestartTourEvent([In] short sPane);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(23)]
        void RunSalvoEvent([In] int salvoNum, [In] short sPane);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(24)]
        void NextCameraEvent([In] short sPane);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(25)]
        void PriorCameraEvent([In] short sPane);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(26)]
        void PlayEvent([In] int vcrNum, [In] short sPane);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(27)]
        void StopEvent([In] int vcrNum, [In] short sPane);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(28)]
        void RewindEvent([In] int vcrNum, [In] short sPane);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(29)]
        void FastForwardEvent([In] int vcrNum, [In] short sPane);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(30)]
        void RecordEvent([In] int vcrNum, [In] short sPane);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(31)]
        void PauseEvent([In] int vcrNum, [In] short sPane);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(32)]
        void EjectEvent([In] int vcrNum, [In] short sPane);
        /// <summary>
        /// With four arguments, this is the longest signature here, and both bools come before the
        /// pane.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(33)]
        void AuxillaryEvent([In] int auxNum, [In] bool on, [In] bool keyDown, [In] short sPane);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(34)]
        void RunPatternEvent([In] int patternNum, [In] bool repeat, [In] short sPane);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(35)]
        void DomeMenuEvent([In] short sPane);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(36)]
        void DefinePresetEvent([In] int presetNum, [In] short sPane);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(37)]
        void DefinePatternEvent([In] int patternNum, [In] bool start, [In] short sPane);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(38)]
        void ClearPatternEvent([In] int patternNum, [In] short sPane);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(39)]
        void ArmAlarmEvent([In] int alarmNum, [In] bool arm, [In] short sPane);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(40)]
        void BeginSessionEvent([In] short sPane);
        /// <summary>
        /// nSessionID is a short, while RemCamControlClass.RequestSession returns int IDs, so any
        /// ID above 32767 cannot be carried by this event.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(41)]
        void EndSessionEvent([In] short nSessionID, [In] short sPane);
        /// <summary>
        /// One of the two methods without a pane argument; the speed is a short.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(42)]
        void SetMaxSpeedEvent([In] short nSpeed);
        /// <summary>
        /// The only method in the interface with no arguments at all.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(43)]
        void ResetSpeedEvent();
    }
}
