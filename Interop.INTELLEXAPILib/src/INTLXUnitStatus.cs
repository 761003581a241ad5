/*
 * Reports a unit's status as dispatch properties with consecutive IDs 170 to 184. All of them are
 * read-only except XmlString, which also has a hidden setter.
 */
using System.Runtime.InteropServices;

namespace INTELLEXAPILib
{
    // Unit status interface, with the members VELNERIOUnitStatusClass implements for it;
    // its interface ID is in none of the files, so none is given here.
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface INTLXUnitStatus
    {
		[DispId(170)]
		System.Int32 EstimatedRemainingImages
		{
			get;
		}
		[DispId(171)]
		System.Int16 NTSC
		{
			get;
		}
		[DispId(172)]
		System.Int16 NumCameras
		{
			get;
		}
		/// <summary>
		/// ComAliasName keeps the type-library enum name, so COM tools see eRecordRateType rather
		/// than a bare int.
		/// </summary>
		[DispId(173)]
		[ComAliasName("INTELLEXAPILib.eRecordRateType")]
		eRecordRateType RecordRate
		{
			get;
		}
		[ComAliasName("INTELLEXAPILib.eRecordMode")]
		[DispId(174)]
		eRecordMode RecordMode
		{
			get;
		}
		[DispId(175)]
		[ComAliasName("INTELLEXAPILib.eScheduleMode")]
		eScheduleMode ScheduleMode
		{
			get;
		}
		[DispId(176)]
		System.Int32 TimeSpan
		{
			get;
		}
		[DispId(177)]
		System.Int32 TotalImages
		{
			get;
		}
		[DispId(178)]
		System.String Version
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}
		[DispId(179)]
		System.Int16 IsRecording
		{
			get;
		}
		[DispId(180)]
		[ComAliasName("INTELLEXAPILib.eQualityType")]
		eQualityType this[[In] System.Int16 iCameraNum]
		{
			get;
		}
		[DispId(181)]
		System.String XmlString
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			// FHidden only hides the setter from type-library browsers, and .NET code can still
			// assign XmlString.
			[TypeLibFunc(TypeLibFuncFlags.FHidden)]
			[DispId(181)]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}
		[DispId(182)]
		System.String RecordRateString
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}
		[DispId(183)]
		System.Int32 LiveVideoPermissions
		{
			get;
		}
		[DispId(184)]
		System.Int32 TimeZoneDelta
		{
			get;
		}
    }
}
