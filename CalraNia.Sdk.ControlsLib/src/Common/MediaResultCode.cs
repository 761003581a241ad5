namespace CalraNia.Sdk.ControlsLib.Common
{
	/// <summary>
	/// The result of a media renderer call. The SDK's result codes map onto the members named
	/// after the part behind their prefix (GetEnumCode), so those names follow the SDK's; the
	/// others are the renderer's own outcomes. Success is zero, under each name the callers use.
	/// </summary>
	public enum MediaResultCode
	{
		Success = 0,
		GeneralError = 1,
		XmlParseError,
		ScriptNotFound,
		ScriptReadFail,
		ScriptInvalidArgument,
		ScriptExecuteFail,
		ThreadError,
		SocketCreateFail,
		SocketConnectFail,
		SocketSendFail,
		SocketRecvFail,
		SocketCloseFail,
		EncoderIndexInvalid,
		ResourceExhausted,
		PartialSuccess,
		InvalidArgument,
		InvalidData,
		CommandUnknown,
		NotImplemented,
		PropertyReadonly,
		AccessDenied,
		CommandParseFail,
		PropertyNotWritable,
		ResourceNotFound,
		ResourceNotConfigured,
		Failure,
		ExecuteConflict,
		Generic_Failure,
		NotInitialized,
		SetupError,
		AudioDeviceSetupFailed,
		MediaResultCodeUnknown,
		OverlayWindowNotFound,
		ControlException,
		NonNullArgumentValueNotProvided,
		ExternalCameraControlError,
		InvalidState,
		InvalidParameter,
		ControlNotLicensed,
		MediaResultCode_SdkStateError,
		MediaResultCode_MaterialsExceptionError,
	}
}
