/*
 * Gives each iSTAR board input an int tag for the InputTag property of a board input object.
 * Board-level conditions such as power, battery, communication and lock states use negative tags
 * from -1 down to -44. Named inputs and slot indexes use non-negative tags 0 through 31. Every
 * member carries EnumMember, so the data contract exposes each one by name.
 */
namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
	using System.Runtime.Serialization;

	/// <summary>
	/// Contains values related to InputTag property of the IStarBoardInput object.
	/// </summary>
	[DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
	public enum IStarBoardInputs : int
	{
		/// <summary>
		/// Board input tags are negative so they cannot collide with non-negative input tags; new
		/// entries continue downward from -44.
		/// </summary>
		[EnumMember]
		Tamper = -1,
		[EnumMember]
		PowerFail = -2,
		[EnumMember]
		BatteryLow = -3,
		[EnumMember]
		CommunicationFail = -4,
		[EnumMember]
		PoEBoardInstalled = -5,
		[EnumMember]
		OnboardBatteryLow = -6,
		[EnumMember]
		FAISupervisionState = -7,
		[EnumMember]
		FAIRelayControl = -8,
		[EnumMember]
		FAIKeySupervisionState = -9,
		/// <summary>
		/// The Schlage wireless entries are one unbroken run from -10 to -17, and the Gateway lock
		/// entries are another from -28 to -36.
		/// </summary>
		[EnumMember]
		SchlageWirelessDSM = -10,
		[EnumMember]
		SchlageWirelessREX = -11,
		[EnumMember]
		SchlageWirelessTamper = -12,
		[EnumMember]
		SchlageWirelessCommFail = -13,
		[EnumMember]
		SchlageWirelessMotorStall = -14,
		[EnumMember]
		SchlageWirelessLowBattery = -15,
		[EnumMember]
		SchlageWirelessManualLockOverride = -16,
		[EnumMember]
		SchlageWirelessPushButton = -17,
		/// <summary>
		/// The UltraACM port entries number down by port: PortN is -19 - N, so Port1 is -20 and
		/// Port8 is -27.
		/// </summary>
		[EnumMember]
		UltraACMMCUaCommFail = -18,
		[EnumMember]
		UltraACMMCUbCommFail = -19,
		[EnumMember]
		UltraACMPort1PowerStatus = -20,
		[EnumMember]
		UltraACMPort2PowerStatus = -21,
		[EnumMember]
		UltraACMPort3PowerStatus = -22,
		[EnumMember]
		UltraACMPort4PowerStatus = -23,
		[EnumMember]
		UltraACMPort5PowerStatus = -24,
		[EnumMember]
		UltraACMPort6PowerStatus = -25,
		[EnumMember]
		UltraACMPort7PowerStatus = -26,
		[EnumMember]
		UltraACMPort8PowerStatus = -27,
		[EnumMember]
		GatewayLockReaderTamper = -28,
		[EnumMember]
		GatewayDoorPositionState = -29,
		[EnumMember]
		GatewayHandleStateREX = -30,
		[EnumMember]
		GatewayKeyCylinderOverride = -31,
		[EnumMember]
		GatewayLockStateLocked = -32,
		[EnumMember]
		GatewayLockStateSecured = -33,
		[EnumMember]
		GatewayLockLowBattery = -34,
		[EnumMember]
		GatewayLockCommFail = -35,
		[EnumMember]
		GatewayLockStateJammed = -36,
		/// <summary>
		/// The GCM and IPACM port and lock power entries follow the same descending numbering;
		/// never reuse a retired value.
		/// </summary>
		[EnumMember]
		PowerStatusGCMRS485Port1 = -37,
		[EnumMember]
		PowerStatusGCMRS485Port2 = -38,
		[EnumMember]
		GCMCPNIAlarm = -39,
		/// <summary>
		/// Entries ending in 1 and 2 pair up: PortPowerStatusIPACM1 is -40 and
		/// LockPowerStatusIPACM1 is -42.
		/// </summary>
		[EnumMember]
		PortPowerStatusIPACM1 = -40,
		[EnumMember]
		PortPowerStatusIPACM2 = -41,
		[EnumMember]
		LockPowerStatusIPACM1 = -42,
		[EnumMember]
		LockPowerStatusIPACM2 = -43,
		[EnumMember]
		PowerStatusGCMRS485PortOnly = -44,
		// names that callers use (107, 113)
		[EnumMember]
		Cipher = 0,
		/// <summary>
		/// Cipher is 0, the first non-negative tag. From here the tags rise by one with no gaps,
		/// roughly in alphabetical order of name.
		/// </summary>
		[EnumMember]
		DoorSwitch = 1,
		[EnumMember]
		ExitButton = 2,
		[EnumMember]
		HidOpenClose = 3,
		[EnumMember]
		PIMDoorSwitch = 4,
		/// <summary>
		/// The number in a PIMInput name is not its tag: PIMInputFive is 5 but PIMInputFour is 6
		/// and PIMInputThree is 9.
		/// </summary>
		[EnumMember]
		PIMInputFive = 5,
		[EnumMember]
		PIMInputFour = 6,
		[EnumMember]
		PIMInputSeven = 7,
		[EnumMember]
		PIMInputSix = 8,
		[EnumMember]
		PIMInputThree = 9,
		[EnumMember]
		PIMSupervisedInputOne = 10,
		[EnumMember]
		PIMSupervisedInputTwo = 11,
		[EnumMember]
		ReaderTamperOne = 12,
		[EnumMember]
		ReaderTamperTwo = 13,
		[EnumMember]
		SlotIndex_Alarm1 = 14,
		[EnumMember]
		SlotIndex_Alarm2 = 15,
		[EnumMember]
		SlotIndex_Alrm4FrCRdrFIKey = 16,
		[EnumMember]
		SlotIndex_Alrm5FrCRdrBu2 = 17,
		[EnumMember]
		SlotIndex_Alrm6FrCRdrReq2 = 18,
		[EnumMember]
		SlotIndex_Alrm8FrCRdrADA2 = 19,
		[EnumMember]
		SlotIndex_Alrm9FrCRdrError = 20,
		[EnumMember]
		SlotIndex_SasADA = 21,
		[EnumMember]
		SlotIndex_SasBuSw = 22,
		[EnumMember]
		SlotIndex_SasError = 23,
		[EnumMember]
		SlotIndex_SasFIKey = 24,
		[EnumMember]
		SlotIndex_SasReqToLv1 = 25,
		[EnumMember]
		SupervisoryLock = 26,
		[EnumMember]
		SupervisoryOpenClose = 27,
		/// <summary>
		/// TamperSwitch is 28 and is a different value from Tamper, which is -1.
		/// </summary>
		[EnumMember]
		TamperSwitch = 28,
		/// <summary>
		/// The RS485 power failure tags are the highest: FailureN is 28 + N, so Failure3 is 31.
		/// </summary>
		[EnumMember]
		iStarUltraHardwareRS485PowerFailure1 = 29,
		[EnumMember]
		iStarUltraHardwareRS485PowerFailure2 = 30,
		[EnumMember]
		iStarUltraHardwareRS485PowerFailure3 = 31,
	}
}
