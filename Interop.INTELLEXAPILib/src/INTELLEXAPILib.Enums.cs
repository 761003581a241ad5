namespace INTELLEXAPILib
{
	using System;
	/// <summary>
	/// Enum eVELNERIORemoteError Constants
	/// </summary>
	public enum eVELNERIORemoteError
	{
		/// <summary>
		/// Values are HRESULTs with the failure bit set, so they arrive as COMException.ErrorCode;
		/// compare against these as signed Int32. The sequence skips -2147217404.
		/// </summary>
		NTLXREMOTE_E_NOCONNECTION = -2147217406,
		NTLXREMOTE_E_SENDFAILED = -2147217405,
		NTLXREMOTE_E_REQUESTFAILED = -2147217403,
		NTLXREMOTE_E_BEGINAFTEREND = -2147217402,
		NTLXREMOTE_E_OLDVERSION = -2147217401,
		NTLXREMOTE_E_INVALIDALARM = -2147217400,
		NTLXREMOTE_E_INVALIDTIME = -2147217399,
		NTLXREMOTE_E_MEDIASETINVALID = -2147217398,
		NTLXREMOTE_E_DIRINVALID = -2147217397,
		NTLXREMOTE_E_FILEINVALID = -2147217396,
		NTLXREMOTE_E_SESSIONINVALID = -2147217395,
	}

	/// <summary>
	/// Enum eAlarmReason Constants
	/// </summary>
	public enum eAlarmReason
	{
		/// <summary>
		/// Reason codes reported with each alarm event; Progress may repeat before a single
		/// Complete or Error ends the request.
		/// </summary>
		eAlarmProgress = 1,
		eAlarmComplete = 2,
		eAlarmError = 3,
	}

	/// <summary>
	/// Enum eCameraModeType Constants
	/// </summary>
	public enum eCameraModeType
	{
		/// <summary>
		/// Zero means the state could not be determined, not an active camera.
		/// </summary>
		eCameraUnknown = 0,
		eCameraActive = 1,
		eCameraAlarmed = 2,
		eCameraDisabled = 3,
	}

	/// <summary>
	/// Enum eQualityType Constants
	/// </summary>
	public enum eQualityType
	{
		/// <summary>
		/// Numbering starts at 1, and 1 means keep the current setting, so 0 is never a valid
		/// quality value.
		/// </summary>
		eQualityNoChange = 1,
		eQualityExtended = 2,
		eQualityNormal = 3,
		eQualitySuper = 4,
	}

	/// <summary>
	/// Enum eRecordMode Constants
	/// </summary>
	public enum eRecordMode
	{
		/// <summary>
		/// Zero is returned when the mode is unknown; do not treat it as linear.
		/// </summary>
		eRecordUnknown = 0,
		eRecordLinear = 1,
		eRecordCircular = 2,
	}

	/// <summary>
	/// Enum eRecordRateType Constants
	/// </summary>
	public enum eRecordRateType
	{
		/// <summary>
		/// Ordinal values 0 to 6, not frames per second; convert through this table, for example
		/// eRecRate15 is 3, not 15.
		/// </summary>
		eRecRate1 = 0,
		eRecRate2Dot5 = 1,
		eRecRate7Dot5 = 2,
		eRecRate15 = 3,
		eRecRate30 = 4,
		eRecRate60 = 5,
		eRecRate120 = 6,
	}

	/// <summary>
	/// Enum eRecordState Constants
	/// </summary>
	public enum eRecordState
	{
		/// <summary>
		/// Value 1 leaves the setting unchanged; the real states start at 2.
		/// </summary>
		eRecordNoChange = 1,
		eRecordNone = 2,
		eRecordAll = 3,
		eRecordAlarmed = 4,
	}

	/// <summary>
	/// Enum eResolutionType Constants
	/// </summary>
	public enum eResolutionType
	{
		/// <summary>
		/// Value 1 leaves resolution unchanged; the rest name width by height, for example
		/// eRes352x288 is 7.
		/// </summary>
		eResNoChange = 1,
		eRes640x240 = 2,
		eRes320x240 = 3,
		eRes640x480 = 4,
		eRes704x576 = 5,
		eRes704x288 = 6,
		eRes352x288 = 7,
		eRes704x480 = 8,
		eRes704x240 = 9,
		eRes352x240 = 10,
	}

	/// <summary>
	/// Enum eScheduleMode Constants
	/// </summary>
	public enum eScheduleMode
	{
		/// <summary>
		/// No zero member exists, so a default-initialised field holds an undefined value.
		/// </summary>
		eScheduleRegular = 1,
		eScheduleSingle = 2,
		eScheduleCustom = 3,
	}

	/// <summary>
	/// Enum eSecurityMode Constants
	/// </summary>
	public enum eSecurityMode
	{
		eSecurityNone = 0,
		eSecurityClassic = 1,
		eSecurityAdvanced = 2,
	}

	/// <summary>
	/// Enum eSensitivityType Constants
	/// </summary>
	public enum eSensitivityType
	{
		/// <summary>
		/// Value 1 leaves sensitivity unchanged.
		/// </summary>
		eSensNoChange = 1,
		eSensNormal = 2,
		eSensHigh = 3,
	}

	/// <summary>
	/// Enum eStatusReason Constants
	/// </summary>
	public enum eStatusReason
	{
		/// <summary>
		/// Status and unit info events carry only these two outcomes, with no progress value.
		/// </summary>
		eStatusComplete = 1,
		eStatusError = 2,
	}

	/// <summary>
	/// Enum eTimeSyncReason Constants
	/// </summary>
	public enum eTimeSyncReason
	{
		eTimeSyncProgress = 1,
		eTimeSyncComplete = 2,
		eTimeSyncError = 3,
	}

	/// <summary>
	/// Enum eVDBStreamType Constants
	/// </summary>
	public enum eVDBStreamType
	{
		/// <summary>
		/// Zero-based values passed as eStreamType to select which stream list an index refers to.
		/// </summary>
		eVDBVideoStream = 0,
		eVDBAudioStream = 1,
		eVDBTextStream = 2,
	}

	/// <summary>
	/// Enum eVideoReason Constants
	/// </summary>
	public enum eVideoReason
	{
		/// <summary>
		/// Progress may repeat; Segment is a fourth kind distinct from Complete and Error.
		/// </summary>
		eVideoProgress = 1,
		eVideoComplete = 2,
		eVideoError = 3,
		eVideoSegment = 4,
	}
}
