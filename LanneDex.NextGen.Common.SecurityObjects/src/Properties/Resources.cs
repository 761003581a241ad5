/*
 * Exposes localized text as static read-only string properties, each fetching one entry by calling
 * ResourceManager.GetString with a key and resourceCulture. No property stores its result: the
 * expression body runs the lookup again on every read, so a change to resourceCulture shows on the
 * next access without any reset step. Each property passes a string literal identical to its own
 * name, so the C# identifier and the resource key stay matched only while both are edited
 * together. The properties share no state besides ResourceManager and resourceCulture and may be
 * read in any order.
 */
namespace LanneDex.NextGen.Common.SecurityObjects.Properties
{
    internal partial class Resources
    {
        /// <summary>
        /// The getter runs on every read and keeps nothing, so code that reads this property
        /// repeatedly inside a loop repeats the lookup each time; copy it to a local if the same
        /// text is needed many times in one pass.
        /// </summary>
        internal static string iSTARSwitchAperioReaderCommFailToolTipText => ResourceManager.GetString("iSTARSwitchAperioReaderCommFailToolTipText", resourceCulture);

        /// <summary>
        /// The key literal is spelled exactly like the property, including the capitalized iSTAR
        /// prefix, so a rename that changes only the identifier still looks up the old key, while a
        /// change to the literal alone points the property at a different entry.
        /// </summary>
        internal static string iSTARSwitchAperioReaderDescription => ResourceManager.GetString("iSTARSwitchAperioReaderDescription", resourceCulture);

        internal static string iSTARSwitchAperioReaderDeviceIDToolTipText => ResourceManager.GetString("iSTARSwitchAperioReaderDeviceIDToolTipText", resourceCulture);

        internal static string iSTARSwitchAperioReaderKeyCylinderOverrideToolTipText => ResourceManager.GetString("iSTARSwitchAperioReaderKeyCylinderOverrideToolTipText", resourceCulture);

        /// <summary>
        /// The three LockState entries here are separate keys with separate lookups; nothing in
        /// this code picks one of them from a state value, so any choice between Jammed, Locked and
        /// Secured is made by whichever caller reads them.
        /// </summary>
        internal static string iSTARSwitchAperioReaderLockStateJammedToolTipText => ResourceManager.GetString("iSTARSwitchAperioReaderLockStateJammedToolTipText", resourceCulture);

        internal static string iSTARSwitchAperioReaderLockStateLockedToolTipText => ResourceManager.GetString("iSTARSwitchAperioReaderLockStateLockedToolTipText", resourceCulture);

        internal static string iSTARSwitchAperioReaderLockStateSecuredToolTipText => ResourceManager.GetString("iSTARSwitchAperioReaderLockStateSecuredToolTipText", resourceCulture);

        internal static string iSTARSwitchAperioReaderLowBatteryToolTipText => ResourceManager.GetString("iSTARSwitchAperioReaderLowBatteryToolTipText", resourceCulture);

        /// <summary>
        /// TamperTipText and the next property, TamperToolTipText, differ only by the word Tool;
        /// each fetches only its own entry, so editing the text for one leaves the other as it was.
        /// </summary>
        internal static string iSTARSwitchAperioReaderTamperTipText => ResourceManager.GetString("iSTARSwitchAperioReaderTamperTipText", resourceCulture);

        internal static string iSTARSwitchAperioReaderTamperToolTipText => ResourceManager.GetString("iSTARSwitchAperioReaderTamperToolTipText", resourceCulture);

        /// <summary>
        /// From here the prefix is spelled iStarSwitch, while the lines above use iSTARSwitch; each
        /// literal copies its own property's spelling, so the two casings are distinct keys and a
        /// rename must keep the literal unchanged to keep matching its entry.
        /// </summary>
        internal static string iStarSwitchDescription => ResourceManager.GetString("iStarSwitchDescription", resourceCulture);

        internal static string iStarSwitchMACAddressToolTipText => ResourceManager.GetString("iStarSwitchMACAddressToolTipText", resourceCulture);

        /// <summary>
        /// This key carries no ToolTipText or Description suffix, unlike its neighbours, yet it is
        /// read in exactly the same way, with resourceCulture choosing which localized entry comes
        /// back.
        /// </summary>
        internal static string iStarSwitchRS485AperioHubBoard => ResourceManager.GetString("iStarSwitchRS485AperioHubBoard", resourceCulture);

        internal static string iStarSwitchTimeZoneKeyToolTipText => ResourceManager.GetString("iStarSwitchTimeZoneKeyToolTipText", resourceCulture);

        /// <summary>
        /// The iStarTypes_ properties form a set of fifteen, named by a shared prefix and an
        /// underscore-joined member; the code ties them together only by name, with no table or
        /// switch here, so adding a member needs both a new property and a resource entry under the
        /// same key.
        /// </summary>
        internal static string iStarTypes_GatewayEn => ResourceManager.GetString("iStarTypes_GatewayEn", resourceCulture);

        internal static string iStarTypes_iStarBridge => ResourceManager.GetString("iStarTypes_iStarBridge", resourceCulture);

        internal static string iStarTypes_iStarClassic => ResourceManager.GetString("iStarTypes_iStarClassic", resourceCulture);

        internal static string iStarTypes_iStarEdge => ResourceManager.GetString("iStarTypes_iStarEdge", resourceCulture);

        internal static string iStarTypes_iStarEx => ResourceManager.GetString("iStarTypes_iStarEx", resourceCulture);

        internal static string iStarTypes_iStarPro => ResourceManager.GetString("iStarTypes_iStarPro", resourceCulture);

        /// <summary>
        /// ProEn, UltraEn, UltraLiteEn, UltraLite16En and VideoEn sit beside their versions without
        /// the En suffix; each pair is two separate keys, so text placed under one is never
        /// returned for the other.
        /// </summary>
        internal static string iStarTypes_iStarProEn => ResourceManager.GetString("iStarTypes_iStarProEn", resourceCulture);

        internal static string iStarTypes_iStarUltra => ResourceManager.GetString("iStarTypes_iStarUltra", resourceCulture);

        internal static string iStarTypes_iStarUltraEn => ResourceManager.GetString("iStarTypes_iStarUltraEn", resourceCulture);

        internal static string iStarTypes_iStarUltraLite => ResourceManager.GetString("iStarTypes_iStarUltraLite", resourceCulture);

        internal static string iStarTypes_iStarUltraLite16En => ResourceManager.GetString("iStarTypes_iStarUltraLite16En", resourceCulture);

        internal static string iStarTypes_iStarUltraLiteEn => ResourceManager.GetString("iStarTypes_iStarUltraLiteEn", resourceCulture);

        internal static string iStarTypes_iStarVideo => ResourceManager.GetString("iStarTypes_iStarVideo", resourceCulture);

        internal static string iStarTypes_iStarVideoEn => ResourceManager.GetString("iStarTypes_iStarVideoEn", resourceCulture);

        /// <summary>
        /// Unknown closes the iStarTypes_ set as an ordinary key like the rest; nothing in this
        /// code falls back to it when another lookup yields no text.
        /// </summary>
        internal static string iStarTypes_Unknown => ResourceManager.GetString("iStarTypes_Unknown", resourceCulture);

        internal static string iStarUltraACMBoard => ResourceManager.GetString("iStarUltraACMBoard", resourceCulture);

        internal static string iStarUltraACMBoardDescription => ResourceManager.GetString("iStarUltraACMBoardDescription", resourceCulture);

        /// <summary>
        /// The iStarUltraACMBoard tooltip entries that follow each hold the text for one status
        /// field; the properties hold no field values themselves and only return text for the
        /// current resourceCulture.
        /// </summary>
        internal static string iStarUltraACMBoardDuplicateIDCountStatusToolTipText => ResourceManager.GetString("iStarUltraACMBoardDuplicateIDCountStatusToolTipText", resourceCulture);

        internal static string iStarUltraACMBoardFAIRelaysDisplayStatusToolTipText => ResourceManager.GetString("iStarUltraACMBoardFAIRelaysDisplayStatusToolTipText", resourceCulture);

        internal static string iStarUltraACMBoardLock1PowerStatusToolTipText => ResourceManager.GetString("iStarUltraACMBoardLock1PowerStatusToolTipText", resourceCulture);

        internal static string iStarUltraACMBoardLock2PowerStatusToolTipText => ResourceManager.GetString("iStarUltraACMBoardLock2PowerStatusToolTipText", resourceCulture);

        /// <summary>
        /// Unlike the ToolTipText entries around it, this key names a condition rather than a
        /// field, but it is fetched in the same way and carries no argument, so any name or value
        /// to be shown with it has to be added by the caller.
        /// </summary>
        internal static string iStarUltraACMBoardNameIsBlank => ResourceManager.GetString("iStarUltraACMBoardNameIsBlank", resourceCulture);

        internal static string iStarUltraACMBoardNodeTypeStatusToolTipText => ResourceManager.GetString("iStarUltraACMBoardNodeTypeStatusToolTipText", resourceCulture);

        internal static string iStarUltraACMBoardProcessor1VersionStatusToolTipText => ResourceManager.GetString("iStarUltraACMBoardProcessor1VersionStatusToolTipText", resourceCulture);

        internal static string iStarUltraACMBoardProcessor2VersionStatusToolTipText => ResourceManager.GetString("iStarUltraACMBoardProcessor2VersionStatusToolTipText", resourceCulture);

        internal static string iStarUltraACMBoardReaderPowerStatusToolTipText => ResourceManager.GetString("iStarUltraACMBoardReaderPowerStatusToolTipText", resourceCulture);

        internal static string iStarUltraACMBoardRJ45StatusToolTipText => ResourceManager.GetString("iStarUltraACMBoardRJ45StatusToolTipText", resourceCulture);

        internal static string iStarUltraController => ResourceManager.GetString("iStarUltraController", resourceCulture);

        internal static string iStarUltraIPACMBoard => ResourceManager.GetString("iStarUltraIPACMBoard", resourceCulture);

        /// <summary>
        /// iStarUltraIPACMBoard2 and iStarUltraIPACMBoard differ only by the trailing digit, and
        /// their Description keys follow the same pattern; each of the four reads its own entry
        /// independently.
        /// </summary>
        internal static string iStarUltraIPACMBoard2 => ResourceManager.GetString("iStarUltraIPACMBoard2", resourceCulture);

        internal static string iStarUltraIPACMBoard2Description => ResourceManager.GetString("iStarUltraIPACMBoard2Description", resourceCulture);

        internal static string iStarUltraIPACMBoardDescription => ResourceManager.GetString("iStarUltraIPACMBoardDescription", resourceCulture);

        /// <summary>
        /// This blank-name key parallels iStarUltraACMBoardNameIsBlank above but is a different
        /// entry, so changing the text of one does not change the other.
        /// </summary>
        internal static string iStarUltraIPACMBoardNameIsBlank => ResourceManager.GetString("iStarUltraIPACMBoardNameIsBlank", resourceCulture);

        internal static string iStarUltraLite16Controller => ResourceManager.GetString("iStarUltraLite16Controller", resourceCulture);

        internal static string iStarUltraLiteController => ResourceManager.GetString("iStarUltraLiteController", resourceCulture);

        internal static string iStarVideoController => ResourceManager.GetString("iStarVideoController", resourceCulture);

        /// <summary>
        /// IsTime1224 is used as it stands, both as the property name and as the key; the property
        /// returns text and not a flag, despite the Is prefix.
        /// </summary>
        internal static string IsTime1224 => ResourceManager.GetString("IsTime1224", resourceCulture);

        /// <summary>
        /// IsUsingActivationDates, IsUsingDeactivationDates and IsValidated likewise return
        /// localized strings rather than boolean values; code that needs a true or false has to
        /// compute it elsewhere.
        /// </summary>
        internal static string IsUsingActivationDates => ResourceManager.GetString("IsUsingActivationDates", resourceCulture);

        internal static string IsUsingDeactivationDates => ResourceManager.GetString("IsUsingDeactivationDates", resourceCulture);

        internal static string IsValidated => ResourceManager.GetString("IsValidated", resourceCulture);

        /// <summary>
        /// Each Item field below has a plain key and a ToolTipText key; the two are fetched
        /// separately, so a label and its tooltip can come back in the same culture only because
        /// both calls pass the same resourceCulture.
        /// </summary>
        internal static string ItemID => ResourceManager.GetString("ItemID", resourceCulture);

        internal static string ItemIDToolTipText => ResourceManager.GetString("ItemIDToolTipText", resourceCulture);

        internal static string ItemKey => ResourceManager.GetString("ItemKey", resourceCulture);

        internal static string ItemKeyToolTipText => ResourceManager.GetString("ItemKeyToolTipText", resourceCulture);

        internal static string ItemType => ResourceManager.GetString("ItemType", resourceCulture);

        internal static string ItemTypeName => ResourceManager.GetString("ItemTypeName", resourceCulture);

        internal static string ItemTypeNameToolTipText => ResourceManager.GetString("ItemTypeNameToolTipText", resourceCulture);

        internal static string ItemTypeToolTipText => ResourceManager.GetString("ItemTypeToolTipText", resourceCulture);

        /// <summary>
        /// Journal heads a long run of keys sharing this prefix; the prefix is only part of each
        /// literal, and no lookup here is built from pieces at run time, so every entry is reached
        /// only through its own property.
        /// </summary>
        internal static string Journal => ResourceManager.GetString("Journal", resourceCulture);

        internal static string JournalAutoLogManagement => ResourceManager.GetString("JournalAutoLogManagement", resourceCulture);

        internal static string JournalDescription => ResourceManager.GetString("JournalDescription", resourceCulture);

        /// <summary>
        /// Several journal log fields come as a trio of HelpKeyword, HelpText and ToolTipText keys;
        /// the three are independent lookups, so one field may have localized text for some members
        /// of the trio and not others.
        /// </summary>
        internal static string JournalLogAppNameHelpKeyword => ResourceManager.GetString("JournalLogAppNameHelpKeyword", resourceCulture);

        internal static string JournalLogAppNameHelpText => ResourceManager.GetString("JournalLogAppNameHelpText", resourceCulture);

        internal static string JournalLogAppNameToolTipText => ResourceManager.GetString("JournalLogAppNameToolTipText", resourceCulture);

        internal static string JournalLogDescription => ResourceManager.GetString("JournalLogDescription", resourceCulture);

        internal static string JournalLogManagementBackupPath => ResourceManager.GetString("JournalLogManagementBackupPath", resourceCulture);

        internal static string JournalLogMessageType => ResourceManager.GetString("JournalLogMessageType", resourceCulture);

        internal static string JournalLogMessageTypeHelpKeyword => ResourceManager.GetString("JournalLogMessageTypeHelpKeyword", resourceCulture);

        internal static string JournalLogMessageTypeHelpText => ResourceManager.GetString("JournalLogMessageTypeHelpText", resourceCulture);

        /// <summary>
        /// The JournalLogMessageTypes_ properties are a set of thirteen members with a common
        /// prefix; as with the other underscore sets, nothing here maps a value to its member, so
        /// the caller picks the property to read.
        /// </summary>
        internal static string JournalLogMessageTypes_CardAdmitted => ResourceManager.GetString("JournalLogMessageTypes_CardAdmitted", resourceCulture);

        internal static string JournalLogMessageTypes_CardRejected => ResourceManager.GetString("JournalLogMessageTypes_CardRejected", resourceCulture);

        internal static string JournalLogMessageTypes_DeviceActivity => ResourceManager.GetString("JournalLogMessageTypes_DeviceActivity", resourceCulture);

        internal static string JournalLogMessageTypes_DeviceError => ResourceManager.GetString("JournalLogMessageTypes_DeviceError", resourceCulture);

        /// <summary>
        /// DoubleSwipe and the other members of this set are read one key per property, with no
        /// shared formatting step, so any value shown alongside this text is joined in by the
        /// caller.
        /// </summary>
        internal static string JournalLogMessageTypes_DoubleSwipe => ResourceManager.GetString("JournalLogMessageTypes_DoubleSwipe", resourceCulture);

        internal static string JournalLogMessageTypes_LogMessage => ResourceManager.GetString("JournalLogMessageTypes_LogMessage", resourceCulture);

        internal static string JournalLogMessageTypes_ManualAction => ResourceManager.GetString("JournalLogMessageTypes_ManualAction", resourceCulture);

        internal static string JournalLogMessageTypes_NetVideoActivity => ResourceManager.GetString("JournalLogMessageTypes_NetVideoActivity", resourceCulture);

        internal static string JournalLogMessageTypes_ObjectChangedState => ResourceManager.GetString("JournalLogMessageTypes_ObjectChangedState", resourceCulture);

        internal static string JournalLogMessageTypes_OperatorActivity => ResourceManager.GetString("JournalLogMessageTypes_OperatorActivity", resourceCulture);

        internal static string JournalLogMessageTypes_OperatorLogin => ResourceManager.GetString("JournalLogMessageTypes_OperatorLogin", resourceCulture);

        internal static string JournalLogMessageTypes_SystemActivity => ResourceManager.GetString("JournalLogMessageTypes_SystemActivity", resourceCulture);

        internal static string JournalLogMessageTypes_SystemError => ResourceManager.GetString("JournalLogMessageTypes_SystemError", resourceCulture);

        /// <summary>
        /// JournalLogMessageTypesToolTipText and the next property,
        /// JournalLogMessageTypeToolTipText, differ only by the letter s in Types; they are two
        /// keys and can hold different texts.
        /// </summary>
        internal static string JournalLogMessageTypesToolTipText => ResourceManager.GetString("JournalLogMessageTypesToolTipText", resourceCulture);

        internal static string JournalLogMessageTypeToolTipText => ResourceManager.GetString("JournalLogMessageTypeToolTipText", resourceCulture);

        /// <summary>
        /// The UTC entries for the message and, further down, for the server are separate trios;
        /// the properties return only text, and no time value or conversion is involved in reading
        /// them.
        /// </summary>
        internal static string JournalLogMessageUTCHelpKeyword => ResourceManager.GetString("JournalLogMessageUTCHelpKeyword", resourceCulture);

        internal static string JournalLogMessageUTCHelpText => ResourceManager.GetString("JournalLogMessageUTCHelpText", resourceCulture);

        internal static string JournalLogMessageUTCToolTipText => ResourceManager.GetString("JournalLogMessageUTCToolTipText", resourceCulture);

        internal static string JournalLogPrimaryObjectNameHelpKeyword => ResourceManager.GetString("JournalLogPrimaryObjectNameHelpKeyword", resourceCulture);

        internal static string JournalLogPrimaryObjectNameHelpText => ResourceManager.GetString("JournalLogPrimaryObjectNameHelpText", resourceCulture);

        internal static string JournalLogPrimaryObjectNameToolTipText => ResourceManager.GetString("JournalLogPrimaryObjectNameToolTipText", resourceCulture);

        internal static string JournalLogSecondaryObjectNameHelpKeyword => ResourceManager.GetString("JournalLogSecondaryObjectNameHelpKeyword", resourceCulture);

        internal static string JournalLogSecondaryObjectNameHelpText => ResourceManager.GetString("JournalLogSecondaryObjectNameHelpText", resourceCulture);

        internal static string JournalLogSecondaryObjectNameToolTipText => ResourceManager.GetString("JournalLogSecondaryObjectNameToolTipText", resourceCulture);

        internal static string JournalLogServerNameHelpKeyword => ResourceManager.GetString("JournalLogServerNameHelpKeyword", resourceCulture);

        internal static string JournalLogServerNameHelpText => ResourceManager.GetString("JournalLogServerNameHelpText", resourceCulture);

        internal static string JournalLogServerNameToolTipText => ResourceManager.GetString("JournalLogServerNameToolTipText", resourceCulture);

        internal static string JournalLogServerUTCHelpKeyword => ResourceManager.GetString("JournalLogServerUTCHelpKeyword", resourceCulture);

        internal static string JournalLogServerUTCHelpText => ResourceManager.GetString("JournalLogServerUTCHelpText", resourceCulture);

        internal static string JournalLogServerUTCToolTipText => ResourceManager.GetString("JournalLogServerUTCToolTipText", resourceCulture);

        /// <summary>
        /// JournalSignatureValidation_ is a set of four members, ending with Unknown; like the
        /// other sets, each member is a plain lookup and none is returned in place of another.
        /// </summary>
        internal static string JournalSignatureValidation_MessageNotSigned => ResourceManager.GetString("JournalSignatureValidation_MessageNotSigned", resourceCulture);

        internal static string JournalSignatureValidation_SignatureInvalid => ResourceManager.GetString("JournalSignatureValidation_SignatureInvalid", resourceCulture);

        internal static string JournalSignatureValidation_SignatureValid => ResourceManager.GetString("JournalSignatureValidation_SignatureValid", resourceCulture);

        internal static string JournalSignatureValidation_Unknown => ResourceManager.GetString("JournalSignatureValidation_Unknown", resourceCulture);

        /// <summary>
        /// JournalSQLDataFilePath and JournalSQLLogFilePath return the localized text stored under
        /// those keys; this code reads no file system paths and checks nothing.
        /// </summary>
        internal static string JournalSQLDataFilePath => ResourceManager.GetString("JournalSQLDataFilePath", resourceCulture);

        internal static string JournalSQLLogFilePath => ResourceManager.GetString("JournalSQLLogFilePath", resourceCulture);

        internal static string JournalSwitchTime => ResourceManager.GetString("JournalSwitchTime", resourceCulture);

        /// <summary>
        /// JournalVolumeSize, like JPEGQuality below, returns text only; any number or range for
        /// such a setting is held and checked outside this class.
        /// </summary>
        internal static string JournalVolumeSize => ResourceManager.GetString("JournalVolumeSize", resourceCulture);

        internal static string JPEGQuality => ResourceManager.GetString("JPEGQuality", resourceCulture);

        internal static string Justification => ResourceManager.GetString("Justification", resourceCulture);

        internal static string KeepDisarmedEventActive => ResourceManager.GetString("KeepDisarmedEventActive", resourceCulture);

        internal static string KeepResultTimeSpan => ResourceManager.GetString("KeepResultTimeSpan", resourceCulture);

        internal static string KeyData => ResourceManager.GetString("KeyData", resourceCulture);

        internal static string KeyFileName => ResourceManager.GetString("KeyFileName", resourceCulture);

        internal static string KeyID => ResourceManager.GetString("KeyID", resourceCulture);

        /// <summary>
        /// KeyPadCardFormatID uses the capital P spelling, while KeypadCommand below uses lower
        /// case; each literal matches its own property, so the two spellings must not be merged in
        /// a rename without moving the keys too.
        /// </summary>
        internal static string KeyPadCardFormatID => ResourceManager.GetString("KeyPadCardFormatID", resourceCulture);

        internal static string KeypadCommand => ResourceManager.GetString("KeypadCommand", resourceCulture);

        /// <summary>
        /// The KeypadCommand keys that follow cover the fields of a keypad command; most end in
        /// ToolTipText and each is its own lookup with no link to the others.
        /// </summary>
        internal static string KeypadCommandAdmin => ResourceManager.GetString("KeypadCommandAdmin", resourceCulture);

        internal static string KeypadCommandAllowStatus => ResourceManager.GetString("KeypadCommandAllowStatus", resourceCulture);

        internal static string KeypadCommandClusterIDToolTipText => ResourceManager.GetString("KeypadCommandClusterIDToolTipText", resourceCulture);

        internal static string KeypadCommandCodeToolTipText => ResourceManager.GetString("KeypadCommandCodeToolTipText", resourceCulture);

        internal static string KeypadCommandDescription => ResourceManager.GetString("KeypadCommandDescription", resourceCulture);

        internal static string KeypadCommandDescriptionToolTipText => ResourceManager.GetString("KeypadCommandDescriptionToolTipText", resourceCulture);

        /// <summary>
        /// KeypadCommandDoorGroupIDToolTipText and KeypadCommandDoorGroupToolTipText are two keys,
        /// one with ID and one without; the same split repeats for Partition and PersonnelGroup
        /// further down.
        /// </summary>
        internal static string KeypadCommandDoorGroupIDToolTipText => ResourceManager.GetString("KeypadCommandDoorGroupIDToolTipText", resourceCulture);

        internal static string KeypadCommandDoorGroupToolTipText => ResourceManager.GetString("KeypadCommandDoorGroupToolTipText", resourceCulture);

        internal static string KeypadCommandEnabledToolTipText => ResourceManager.GetString("KeypadCommandEnabledToolTipText", resourceCulture);

        internal static string KeypadCommandGUIDToolTipText => ResourceManager.GetString("KeypadCommandGUIDToolTipText", resourceCulture);

        internal static string KeypadCommandKeypadNumberToolTipText => ResourceManager.GetString("KeypadCommandKeypadNumberToolTipText", resourceCulture);

        internal static string KeypadCommandLastModifiedByIDToolTipText => ResourceManager.GetString("KeypadCommandLastModifiedByIDToolTipText", resourceCulture);

        internal static string KeypadCommandLastModifiedTimeToolTipText => ResourceManager.GetString("KeypadCommandLastModifiedTimeToolTipText", resourceCulture);

        /// <summary>
        /// KeypadCommandLineTooLong, like KeypadCommandTooManyLines and KeypadCommandNotUnique,
        /// names a condition but takes no argument; this code holds no limit or count, so any
        /// numbers shown with the text come from the caller.
        /// </summary>
        internal static string KeypadCommandLineTooLong => ResourceManager.GetString("KeypadCommandLineTooLong", resourceCulture);

        internal static string KeypadCommandMaintenanceModeToolTipText => ResourceManager.GetString("KeypadCommandMaintenanceModeToolTipText", resourceCulture);

        internal static string KeypadCommandNameToolTipText => ResourceManager.GetString("KeypadCommandNameToolTipText", resourceCulture);

        internal static string KeypadCommandNotUnique => ResourceManager.GetString("KeypadCommandNotUnique", resourceCulture);

        internal static string KeypadCommandObjectIDToolTipText => ResourceManager.GetString("KeypadCommandObjectIDToolTipText", resourceCulture);

        internal static string KeypadCommandOrderToolTipText => ResourceManager.GetString("KeypadCommandOrderToolTipText", resourceCulture);

        internal static string KeypadCommandPanelEventIDToolTipText => ResourceManager.GetString("KeypadCommandPanelEventIDToolTipText", resourceCulture);

        internal static string KeypadCommandPartitionIDToolTipText => ResourceManager.GetString("KeypadCommandPartitionIDToolTipText", resourceCulture);

        internal static string KeypadCommandPartitionToolTipText => ResourceManager.GetString("KeypadCommandPartitionToolTipText", resourceCulture);

        internal static string KeypadCommandPersonnelGroupIDToolTipText => ResourceManager.GetString("KeypadCommandPersonnelGroupIDToolTipText", resourceCulture);

        internal static string KeypadCommandPersonnelGroupToolTipText => ResourceManager.GetString("KeypadCommandPersonnelGroupToolTipText", resourceCulture);

        internal static string KeypadCommandPriorityToolTipText => ResourceManager.GetString("KeypadCommandPriorityToolTipText", resourceCulture);

        /// <summary>
        /// Prompt1 and Prompt2 are separate keys distinguished only by their digit; each property
        /// returns its own entry.
        /// </summary>
        internal static string KeypadCommandPrompt1ToolTipText => ResourceManager.GetString("KeypadCommandPrompt1ToolTipText", resourceCulture);

        internal static string KeypadCommandPrompt2ToolTipText => ResourceManager.GetString("KeypadCommandPrompt2ToolTipText", resourceCulture);

        internal static string KeypadCommandProtectedToolTipText => ResourceManager.GetString("KeypadCommandProtectedToolTipText", resourceCulture);

        internal static string KeypadCommandSelection => ResourceManager.GetString("KeypadCommandSelection", resourceCulture);

        internal static string KeypadCommandTemplateToolTipText => ResourceManager.GetString("KeypadCommandTemplateToolTipText", resourceCulture);

        internal static string KeypadCommandTooManyLines => ResourceManager.GetString("KeypadCommandTooManyLines", resourceCulture);

        internal static string KeypadCommandTouchscreenTextToolTipText => ResourceManager.GetString("KeypadCommandTouchscreenTextToolTipText", resourceCulture);

        /// <summary>
        /// KeypadCommandValidation_ is a set of six members ending in None and Unknown; each
        /// Clearance member is a distinct key, so adding a combination needs a new property and a
        /// matching entry.
        /// </summary>
        internal static string KeypadCommandValidation_ClearanceAndGroup => ResourceManager.GetString("KeypadCommandValidation_ClearanceAndGroup", resourceCulture);

        internal static string KeypadCommandValidation_ClearanceAndPIN => ResourceManager.GetString("KeypadCommandValidation_ClearanceAndPIN", resourceCulture);

        internal static string KeypadCommandValidation_ClearanceGroupAndPIN => ResourceManager.GetString("KeypadCommandValidation_ClearanceGroupAndPIN", resourceCulture);

        internal static string KeypadCommandValidation_ClearanceOnly => ResourceManager.GetString("KeypadCommandValidation_ClearanceOnly", resourceCulture);

        internal static string KeypadCommandValidation_None => ResourceManager.GetString("KeypadCommandValidation_None", resourceCulture);

        internal static string KeypadCommandValidation_Unknown => ResourceManager.GetString("KeypadCommandValidation_Unknown", resourceCulture);

        internal static string KeypadCommandValidationTypeToolTipText => ResourceManager.GetString("KeypadCommandValidationTypeToolTipText", resourceCulture);

        /// <summary>
        /// KeyPadFormatObjectKey and KeyPadUsed keep the capital P spelling like
        /// KeyPadCardFormatID, while KeypadNumber and KeypadStatus between them do not; each key
        /// follows its own property exactly.
        /// </summary>
        internal static string KeyPadFormatObjectKey => ResourceManager.GetString("KeyPadFormatObjectKey", resourceCulture);

        internal static string KeypadNumber => ResourceManager.GetString("KeypadNumber", resourceCulture);

        internal static string KeypadStatus => ResourceManager.GetString("KeypadStatus", resourceCulture);

        internal static string KeyPadUsed => ResourceManager.GetString("KeyPadUsed", resourceCulture);

        /// <summary>
        /// KeyTypeEnum_ is a set of five members including Unknown; as elsewhere, each member is
        /// looked up by its full literal name, and this code does not derive the member from any
        /// value.
        /// </summary>
        internal static string KeyTypeEnum_DH => ResourceManager.GetString("KeyTypeEnum_DH", resourceCulture);

        internal static string KeyTypeEnum_DSA => ResourceManager.GetString("KeyTypeEnum_DSA", resourceCulture);

        internal static string KeyTypeEnum_EC => ResourceManager.GetString("KeyTypeEnum_EC", resourceCulture);

        internal static string KeyTypeEnum_RSA => ResourceManager.GetString("KeyTypeEnum_RSA", resourceCulture);

        internal static string KeyTypeEnum_Unknown => ResourceManager.GetString("KeyTypeEnum_Unknown", resourceCulture);

        internal static string KioskFriendlyDescription => ResourceManager.GetString("KioskFriendlyDescription", resourceCulture);

        internal static string KioskFriendlyDescriptionToolTipText => ResourceManager.GetString("KioskFriendlyDescriptionToolTipText", resourceCulture);

        internal static string KioskFriendlyName => ResourceManager.GetString("KioskFriendlyName", resourceCulture);

        internal static string KioskFriendlyNameToolTipText => ResourceManager.GetString("KioskFriendlyNameToolTipText", resourceCulture);

        /// <summary>
        /// The KP prefix on these keys is used as it stands; KPSlotIndex and the KPCommand keys are
        /// ordinary lookups with no link to the Keypad keys above.
        /// </summary>
        internal static string KPCommandAllowed => ResourceManager.GetString("KPCommandAllowed", resourceCulture);

        internal static string KPCommandScheduleID => ResourceManager.GetString("KPCommandScheduleID", resourceCulture);

        internal static string KPCommandScheduleKey => ResourceManager.GetString("KPCommandScheduleKey", resourceCulture);

        internal static string KPSlotIndex => ResourceManager.GetString("KPSlotIndex", resourceCulture);

        /// <summary>
        /// Language and LanguageDisplayName are read through the same resourceCulture as every
        /// other key, so their text follows the current culture rather than describing it.
        /// </summary>
        internal static string Language => ResourceManager.GetString("Language", resourceCulture);

        internal static string LanguageDisplayName => ResourceManager.GetString("LanguageDisplayName", resourceCulture);

        /// <summary>
        /// LastActiveDate and LastActiveDateViewable are separate keys, as is LastActiveTime; none
        /// of them returns a date, only localized text.
        /// </summary>
        internal static string LastActiveDate => ResourceManager.GetString("LastActiveDate", resourceCulture);

        internal static string LastActiveDateViewable => ResourceManager.GetString("LastActiveDateViewable", resourceCulture);

        internal static string LastActiveTime => ResourceManager.GetString("LastActiveTime", resourceCulture);

        internal static string LastCAUpdate => ResourceManager.GetString("LastCAUpdate", resourceCulture);

        internal static string LastCAUpdateToolTipText => ResourceManager.GetString("LastCAUpdateToolTipText", resourceCulture);

        internal static string LastEgressDate => ResourceManager.GetString("LastEgressDate", resourceCulture);

        internal static string LastExceptionStatus => ResourceManager.GetString("LastExceptionStatus", resourceCulture);

        internal static string LastFastDownloadTime => ResourceManager.GetString("LastFastDownloadTime", resourceCulture);

        internal static string LastFastDownloadTimeHelpText => ResourceManager.GetString("LastFastDownloadTimeHelpText", resourceCulture);

        /// <summary>
        /// LastFirst and LastFirstMiddleName are two keys; this code does not arrange name parts,
        /// it only returns the text stored under each key.
        /// </summary>
        internal static string LastFirst => ResourceManager.GetString("LastFirst", resourceCulture);

        internal static string LastFirstMiddleName => ResourceManager.GetString("LastFirstMiddleName", resourceCulture);

        internal static string LastModifiedByID => ResourceManager.GetString("LastModifiedByID", resourceCulture);

        /// <summary>
        /// This ToolTipText key pairs with LastModifiedByID just above; both are fetched
        /// independently with resourceCulture, like every other property in this class.
        /// </summary>
        internal static string LastModifiedByIDToolTipText => ResourceManager.GetString("LastModifiedByIDToolTipText", resourceCulture);
    }
}
