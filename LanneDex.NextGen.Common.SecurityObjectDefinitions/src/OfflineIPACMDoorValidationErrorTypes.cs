/*
 * Result codes from validating a door whose components sit on an IPACM board running in offline
 * mode, sent as data contract values. Members serialize by name, so renaming one changes what the
 * other side reads; each integer value is distinct, running from -1 to 64 with no gaps.
 */
using System.Runtime.Serialization;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    /// <summary>
    /// The Namespace set here is part of the serialized contract name, so both ends must use the
    /// same string.
    /// </summary>
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum OfflineIPACMDoorValidationErrorTypes
    {
        /// <summary>
        /// The valid outcome is -1, below every error code; the enum's default value is 0,
        /// EmptyOfflineIPACMDoorComponents, so an uninitialized field reads as that error, not as
        /// valid.
        /// </summary>
        [EnumMember]
        ValidOfflineIPACMDoor = -1,

        /// <remarks/>
        [EnumMember]
        EmptyOfflineIPACMDoorComponents = 0,

        /// <remarks/>
        [EnumMember]
        HasSecondaryRelayConfigured,
        
        /// <summary>
        /// Implicit numbering continues from 0: HasSecondaryRelayConfigured is 1, so this member is
        /// 2.
        /// </summary>
        [EnumMember]
        HasAltShuntRelayConfigured,
        
        [EnumMember]
        InboundReaderConfiguredOnIPACMBoardConfiguredInOnlineMode,
        
        [EnumMember]
        InboundReaderConfiguredOnIPACMBoardWrongReaderType,

        [EnumMember]
        InboundReaderConfiguredWrongSlot,
        
        /// <summary>
        /// Value 6; counting goes on by one through OSDPReadersOnDifferentBoards, for example
        /// DSMWrongSlot is 15 and DLRWrongBoardType is 24.
        /// </summary>
        [EnumMember]
        OutboundReaderConfiguredOnIPACMBoardConfiguredInOnlineMode,

        /// <remarks/>
        [EnumMember]
        InboundReaderCouldNotFindParentBoard,
        
        /// <remarks/>
        [EnumMember]
        InboundReaderWrongBoardType,

        /// <remarks/>
        [EnumMember]
        OutboundReaderParentBoardNotFound,
        
        /// <remarks/>
        [EnumMember]
        OutboundReaderWrongReaderType,
        
        /// <remarks/>
        [EnumMember]
        OutboundReaderWrongSlot,
        
        /// <remarks/>
        [EnumMember]
        OutboundReaderWrongBoardType,
        
        /// <remarks/>
        [EnumMember]
        DSMConfiguredOnIPACMBoardConfiguredInOnlineMode,
        
        /// <remarks/>
        [EnumMember]
        DSMParentBoardNotFound,
        
        /// <remarks/>
        [EnumMember]
        DSMWrongSlot,
        
        /// <remarks/>
        [EnumMember]
        DSMWrongBoardType,
        
        /// <remarks/>
        [EnumMember]
        RTEParentBoardNotFound,
        
        /// <remarks/>
        [EnumMember]
        RTEWrongSlot,
        
        /// <remarks/>
        [EnumMember]
        RTEWrongBoardType,
        
        /// <remarks/>
        [EnumMember]
        RTEConfiguredOnIPACMBoardConfiguredInOnlineMode,
        
        /// <remarks/>
        [EnumMember]
        DLRConfiguredOnIPACMBoardConfiguredInOnlineMode,
        
        /// <remarks/>
        [EnumMember]
        DLRParentBoardNotFound,
        
        /// <remarks/>
        [EnumMember]
        DLRWrongSlot,
        
        /// <remarks/>
        [EnumMember]
        DLRWrongBoardType,
        
        /// <remarks/>
        [EnumMember]
        CannotUseMixedBoardsInOfflineModeDoor,

        /// <remarks/>
        [EnumMember]
        InboundReaderConfiguredOnPortWithWrongSlot,

        /// <remarks/>
        [EnumMember]
        OutboundReaderConfiguredOnPortWithWrongSlot,

        /// <remarks/>
        [EnumMember]
        OutboundReaderConfiguredOnIPACMBoardWrongReaderType,

        /// <remarks/>
        [EnumMember]
        InboundReaderConfiguredWrongAddress,

        /// <remarks/>
        [EnumMember]
        OutboundReaderConfiguredOnPortWithWrongAddress,

        /// <summary>
        /// Last implicit member, 31. Adding an unnumbered member above this line would shift it to
        /// 32 and give two names the value of BoardTypeNotSupported.
        /// </summary>
        [EnumMember]
        OSDPReadersOnDifferentBoards,
        // names that callers use (113)
        [EnumMember]
        BoardTypeNotSupported = 32,
        /// <summary>
        /// From 32 on, values are explicit and assigned in ordinal order of the member names, one
        /// apart; for example this member is 33.
        /// </summary>
        [EnumMember]
        CanNotVerifyIPACMComponent = 33,
        [EnumMember]
        DSWOnDevicePortBoardAttachedToIPACMBoard = 34,
        [EnumMember]
        DSWOnNonOfflineModeEnableIPACMBoard = 35,
        [EnumMember]
        DevicePortBoardAttachedToIPACMBoard = 36,
        [EnumMember]
        InReaderAddressCannotBeZero = 37,
        [EnumMember]
        InReaderBoardMustAssignedToDevicePortSlot1 = 38,
        [EnumMember]
        InboundReaderCanNotVerifyIPACMComponent = 39,
        /// <summary>
        /// Its outbound counterpart, OutboundReaderCannotBeTheComponentOfOtherController, is 55.
        /// </summary>
        [EnumMember]
        InboundReaderCannotBeTheComponentOfOtherController = 40,
        [EnumMember]
        InboundReaderMustBeInSlot1 = 41,
        [EnumMember]
        InboundReaderOnlyOneOfflineIPACMBoardIsRequiredForOfflineModel = 42,
        [EnumMember]
        InboundReaderTypeNotSupported = 43,
        [EnumMember]
        InconstistantIPACMBoardReaderTypes = 44,
        [EnumMember]
        InvalidDevicePortReaderSelected = 45,
        [EnumMember]
        MultipleIPACMBoardsOnDoor = 46,
        /// <summary>
        /// None is 47, separate from ValidOfflineIPACMDoor at -1 and from the default 0, so a test
        /// against one of these three does not match the others.
        /// </summary>
        [EnumMember]
        None = 47,
        [EnumMember]
        OfflineModeDSWOnWrongInput = 48,
        [EnumMember]
        OfflineModeDoorLockOnWrongRelay = 49,
        [EnumMember]
        OfflineModeRTEOnWrongInput = 50,
        [EnumMember]
        OnlyOneDevicePortIsAllowedForOfflineMode = 51,
        [EnumMember]
        OnlyOneOfflineIPACMBoardIsRequiredForOfflineModel = 52,
        [EnumMember]
        OtherNonOfflineModeEnableIPACMBoard = 53,
        [EnumMember]
        OutReaderBoardMustAssignedToDevicePortSlot2 = 54,
        [EnumMember]
        OutboundReaderCannotBeTheComponentOfOtherController = 55,
        [EnumMember]
        OutboundReaderMustBeInSlot2 = 56,
        [EnumMember]
        RTEOnDevicePortBoardAttachedToIPACMBoard = 57,
        [EnumMember]
        RTEOnNonOfflineModeEnableIPACMBoard = 58,
        /// <summary>
        /// ReaderAddressCannotBeZero (59) and InReaderAddressCannotBeZero (37) are separate codes.
        /// </summary>
        [EnumMember]
        ReaderAddressCannotBeZero = 59,
        [EnumMember]
        SecondaryOutput = 60,
        [EnumMember]
        ShuntExpirationOutput = 61,
        [EnumMember]
        UnableToFindIPACMBoard = 62,
        [EnumMember]
        UnableToFindIPACMBoardForDSW = 63,
        /// <summary>
        /// Highest value, 64; a new member needs its own explicit number above this to stay
        /// distinct.
        /// </summary>
        [EnumMember]
        UnableToFindIPACMBoardForRTE = 64,
    }
}
