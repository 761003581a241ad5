using System.Runtime.InteropServices;

namespace CalraNia.Sdk
{
    // PTZ control request interface, with the members VideoPtzBeginControlRequestClass implements;
    // its interface ID is in none of the files, so none is given here.
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IVideoPtzBeginControlRequest
    {
        [DispId(2)]
        void SetFeatureList([In] bool IsAlarmEnable, [In] bool IsConfigMenuEnable, [In] bool IsFlipEnable, [In] bool IsFocusEnable, [In] bool IsIrisEnable, [In] bool IsPanEnable, [In] bool IsPatternEnable, [In] bool IsPresetEnable, [In] bool IsRailEnable, [In] bool IsRepeatPatternEnable, [In] bool IsSerialEnable, [In] bool IsSequenceEnable, [In] bool IsSpeedEnable, [In] bool IsTiltEnable, [In] bool IsZoomEnable, [In] bool DefineSequence, [In] bool DefinePattern, [In] bool DefinePreset, [In] bool IsNudgeEnable, [In] int MaxPattern, [In] int MaxSequence, [In] int MaxSpeed, [In] int MaxPreset);
    }
}
