/*
 * Provides display strings as static read-only properties of the internal Resources class, one
 * property per resource key. Every getter passes its own name, as a string literal, to
 * ResourceManager.GetString together with resourceCulture, so the text is looked up again on each
 * read and nothing is cached in these members. The keys form families: bare names for controller
 * and board kinds, suffix values after an underscore for connection and controller types, and
 * HelpKeyword, HelpText and ToolTipText triples for attributes of controllers, input boards and
 * output boards. Members are ordered by key with letter case ignored.
 */
namespace LanneDex.NextGen.Common.SecurityObjectDefinitions.Properties {
    internal partial class Resources {

        /// <summary>
        /// The three iStarConnType_ properties differ only in the suffix after the underscore
        /// (iStarConnDisconnected, iStarConnNormal, Unknown), and each suffix is part of the key
        /// itself. A new connection-type value therefore needs both a new property here and a
        /// matching entry in the resource data.
        /// </summary>
        internal static string iStarConnType_iStarConnDisconnected {
            get {
                return ResourceManager.GetString("iStarConnType_iStarConnDisconnected", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key literal must match the property name and the stored entry exactly. A mismatch in
        /// either one changes which text, if any, the lookup returns.
        /// </summary>
        internal static string iStarConnType_iStarConnNormal {
            get {
                return ResourceManager.GetString("iStarConnType_iStarConnNormal", resourceCulture);
            }
        }

        /// <summary>
        /// This key is distinct from iStarControllerType_Unknown further down. The two are separate
        /// entries, so editing the text of one leaves the other unchanged.
        /// </summary>
        internal static string iStarConnType_Unknown {
            get {
                return ResourceManager.GetString("iStarConnType_Unknown", resourceCulture);
            }
        }

        /// <summary>
        /// A bare key with no suffix. It is separate from the per-attribute keys that follow, which
        /// all start with the same iStarController prefix but carry an attribute name and a
        /// HelpKeyword, HelpText or ToolTipText ending.
        /// </summary>
        internal static string iStarController {
            get {
                return ResourceManager.GetString("iStarController", resourceCulture);
            }
        }

        /// <summary>
        /// From here, most controller attributes have three properties in the order HelpKeyword,
        /// HelpText, ToolTipText, because the endings sort that way. Adding an attribute means
        /// adding all three keys to the resource data. If a key has no entry,
        /// ResourceManager.GetString returns null, and so does the property.
        /// </summary>
        internal static string iStarControllerAutomaticDownloadFlagHelpKeyword {
            get {
                return ResourceManager.GetString("iStarControllerAutomaticDownloadFlagHelpKeyword", resourceCulture);
            }
        }
        
        /// <summary>
        /// The HelpText member of the AutomaticDownloadFlag triple. Its key differs from its
        /// neighbours only in the ending, so a copy-paste that keeps the wrong ending would
        /// silently show the keyword or tooltip text instead.
        /// </summary>
        internal static string iStarControllerAutomaticDownloadFlagHelpText {
            get {
                return ResourceManager.GetString("iStarControllerAutomaticDownloadFlagHelpText", resourceCulture);
            }
        }
        
        internal static string iStarControllerAutomaticDownloadFlagToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerAutomaticDownloadFlagToolTipText", resourceCulture);
            }
        }

        /// <summary>
        /// The RAM-size keys come in three Available families (Database, Program, and plain) and
        /// three matching non-Available families further down. Because of the ordering, the
        /// Available triples sit together here, well apart from their counterparts such as
        /// iStarControllerDatabaseRAMSizeStatus.
        /// </summary>
        internal static string iStarControllerAvailableDatabaseRAMSizeStatusHelpKeyword {
            get {
                return ResourceManager.GetString("iStarControllerAvailableDatabaseRAMSizeStatusHelpKeyword", resourceCulture);
            }
        }
        
        internal static string iStarControllerAvailableDatabaseRAMSizeStatusHelpText {
            get {
                return ResourceManager.GetString("iStarControllerAvailableDatabaseRAMSizeStatusHelpText", resourceCulture);
            }
        }

        internal static string iStarControllerAvailableDatabaseRAMSizeStatusToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerAvailableDatabaseRAMSizeStatusToolTipText", resourceCulture);
            }
        }

        internal static string iStarControllerAvailableProgramRAMSizeStatusHelpKeyword {
            get {
                return ResourceManager.GetString("iStarControllerAvailableProgramRAMSizeStatusHelpKeyword", resourceCulture);
            }
        }
        
        internal static string iStarControllerAvailableProgramRAMSizeStatusHelpText {
            get {
                return ResourceManager.GetString("iStarControllerAvailableProgramRAMSizeStatusHelpText", resourceCulture);
            }
        }

        internal static string iStarControllerAvailableProgramRAMSizeStatusToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerAvailableProgramRAMSizeStatusToolTipText", resourceCulture);
            }
        }

        /// <summary>
        /// The plain AvailableRAMSize triple sorts after AvailableProgramRAMSize because comparison
        /// reaches "R" of RAMSize against "P" of Program.
        /// </summary>
        internal static string iStarControllerAvailableRAMSizeStatusHelpKeyword {
            get {
                return ResourceManager.GetString("iStarControllerAvailableRAMSizeStatusHelpKeyword", resourceCulture);
            }
        }
        
        internal static string iStarControllerAvailableRAMSizeStatusHelpText {
            get {
                return ResourceManager.GetString("iStarControllerAvailableRAMSizeStatusHelpText", resourceCulture);
            }
        }

        internal static string iStarControllerAvailableRAMSizeStatusToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerAvailableRAMSizeStatusToolTipText", resourceCulture);
            }
        }

        /// <summary>
        /// The Baudrate triple has no Status in its key, unlike the BoardsState, CommunicationsPath
        /// and similar triples that follow. The Status part is a literal piece of each key and must
        /// be kept when referring to those entries.
        /// </summary>
        internal static string iStarControllerBaudrateHelpKeyword {
            get {
                return ResourceManager.GetString("iStarControllerBaudrateHelpKeyword", resourceCulture);
            }
        }
        
        internal static string iStarControllerBaudrateHelpText {
            get {
                return ResourceManager.GetString("iStarControllerBaudrateHelpText", resourceCulture);
            }
        }

        internal static string iStarControllerBaudrateToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerBaudrateToolTipText", resourceCulture);
            }
        }

        internal static string iStarControllerBoardsStateStatusHelpKeyword {
            get {
                return ResourceManager.GetString("iStarControllerBoardsStateStatusHelpKeyword", resourceCulture);
            }
        }
        
        internal static string iStarControllerBoardsStateStatusHelpText {
            get {
                return ResourceManager.GetString("iStarControllerBoardsStateStatusHelpText", resourceCulture);
            }
        }

        internal static string iStarControllerBoardsStateStatusToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerBoardsStateStatusToolTipText", resourceCulture);
            }
        }

        /// <summary>
        /// CommunicationsPathStatus and CommunicationStateStatus are separate triples whose keys
        /// differ by one letter and a word. They sort in this order because "s" of Communications
        /// comes before "S" of State once case is ignored.
        /// </summary>
        internal static string iStarControllerCommunicationsPathStatusHelpKeyword {
            get {
                return ResourceManager.GetString("iStarControllerCommunicationsPathStatusHelpKeyword", resourceCulture);
            }
        }
        
        internal static string iStarControllerCommunicationsPathStatusHelpText {
            get {
                return ResourceManager.GetString("iStarControllerCommunicationsPathStatusHelpText", resourceCulture);
            }
        }

        internal static string iStarControllerCommunicationsPathStatusToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerCommunicationsPathStatusToolTipText", resourceCulture);
            }
        }

        internal static string iStarControllerCommunicationStateStatusHelpKeyword {
            get {
                return ResourceManager.GetString("iStarControllerCommunicationStateStatusHelpKeyword", resourceCulture);
            }
        }
        
        internal static string iStarControllerCommunicationStateStatusHelpText {
            get {
                return ResourceManager.GetString("iStarControllerCommunicationStateStatusHelpText", resourceCulture);
            }
        }

        internal static string iStarControllerCommunicationStateStatusToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerCommunicationStateStatusToolTipText", resourceCulture);
            }
        }

        /// <summary>
        /// ConnectionPathStatus is a third, independent triple next to the two Communication ones.
        /// Each has its own three entries in the resource data.
        /// </summary>
        internal static string iStarControllerConnectionPathStatusHelpKeyword {
            get {
                return ResourceManager.GetString("iStarControllerConnectionPathStatusHelpKeyword", resourceCulture);
            }
        }
        
        internal static string iStarControllerConnectionPathStatusHelpText {
            get {
                return ResourceManager.GetString("iStarControllerConnectionPathStatusHelpText", resourceCulture);
            }
        }

        internal static string iStarControllerConnectionPathStatusToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerConnectionPathStatusToolTipText", resourceCulture);
            }
        }

        /// <summary>
        /// The key repeats Controller twice: once as the shared prefix and once as part of the
        /// attribute name ControllerDownloadTime. The lookup uses the literal as written.
        /// </summary>
        internal static string iStarControllerControllerDownloadTimeHelpKeyword {
            get {
                return ResourceManager.GetString("iStarControllerControllerDownloadTimeHelpKeyword", resourceCulture);
            }
        }
        
        internal static string iStarControllerControllerDownloadTimeHelpText {
            get {
                return ResourceManager.GetString("iStarControllerControllerDownloadTimeHelpText", resourceCulture);
            }
        }

        internal static string iStarControllerControllerDownloadTimeToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerControllerDownloadTimeToolTipText", resourceCulture);
            }
        }

        /// <summary>
        /// ControllerType and ControllerTypeStatus are two distinct triples. Their members
        /// interleave here: the two ControllerType help keys, then the three Status keys, then
        /// ControllerTypeToolTipText, because "H" sorts before "S" and "S" before "T".
        /// </summary>
        internal static string iStarControllerControllerTypeHelpKeyword {
            get {
                return ResourceManager.GetString("iStarControllerControllerTypeHelpKeyword", resourceCulture);
            }
        }
        
        internal static string iStarControllerControllerTypeHelpText {
            get {
                return ResourceManager.GetString("iStarControllerControllerTypeHelpText", resourceCulture);
            }
        }

        /// <summary>
        /// Uses the Status variant of the key. The non-Status ControllerType keys sit on either
        /// side of this triple.
        /// </summary>
        internal static string iStarControllerControllerTypeStatusHelpKeyword {
            get {
                return ResourceManager.GetString("iStarControllerControllerTypeStatusHelpKeyword", resourceCulture);
            }
        }
        
        internal static string iStarControllerControllerTypeStatusHelpText {
            get {
                return ResourceManager.GetString("iStarControllerControllerTypeStatusHelpText", resourceCulture);
            }
        }

        internal static string iStarControllerControllerTypeStatusToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerControllerTypeStatusToolTipText", resourceCulture);
            }
        }

        /// <summary>
        /// The ToolTipText for the non-Status ControllerType attribute appears here rather than
        /// next to its HelpKeyword and HelpText, because of the key ordering.
        /// </summary>
        internal static string iStarControllerControllerTypeToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerControllerTypeToolTipText", resourceCulture);
            }
        }

        internal static string iStarControllerCurrentPersonalRecordsStatusHelpKeyword {
            get {
                return ResourceManager.GetString("iStarControllerCurrentPersonalRecordsStatusHelpKeyword", resourceCulture);
            }
        }
        
        internal static string iStarControllerCurrentPersonalRecordsStatusHelpText {
            get {
                return ResourceManager.GetString("iStarControllerCurrentPersonalRecordsStatusHelpText", resourceCulture);
            }
        }

        internal static string iStarControllerCurrentPersonalRecordsStatusToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerCurrentPersonalRecordsStatusToolTipText", resourceCulture);
            }
        }

        /// <summary>
        /// The non-Available counterpart of the database RAM-size status keys above. It is a
        /// separate triple with its own entries.
        /// </summary>
        internal static string iStarControllerDatabaseRAMSizeStatusHelpKeyword {
            get {
                return ResourceManager.GetString("iStarControllerDatabaseRAMSizeStatusHelpKeyword", resourceCulture);
            }
        }
        
        internal static string iStarControllerDatabaseRAMSizeStatusHelpText {
            get {
                return ResourceManager.GetString("iStarControllerDatabaseRAMSizeStatusHelpText", resourceCulture);
            }
        }

        internal static string iStarControllerDatabaseRAMSizeStatusToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerDatabaseRAMSizeStatusToolTipText", resourceCulture);
            }
        }

        /// <summary>
        /// The Description, DeviceType and Enabled triples follow the same three-key pattern with
        /// no Status in the key.
        /// </summary>
        internal static string iStarControllerDescriptionHelpKeyword {
            get {
                return ResourceManager.GetString("iStarControllerDescriptionHelpKeyword", resourceCulture);
            }
        }
        
        internal static string iStarControllerDescriptionHelpText {
            get {
                return ResourceManager.GetString("iStarControllerDescriptionHelpText", resourceCulture);
            }
        }

        internal static string iStarControllerDescriptionToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerDescriptionToolTipText", resourceCulture);
            }
        }

        internal static string iStarControllerDeviceTypeHelpKeyword {
            get {
                return ResourceManager.GetString("iStarControllerDeviceTypeHelpKeyword", resourceCulture);
            }
        }
        
        internal static string iStarControllerDeviceTypeHelpText {
            get {
                return ResourceManager.GetString("iStarControllerDeviceTypeHelpText", resourceCulture);
            }
        }

        internal static string iStarControllerDeviceTypeToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerDeviceTypeToolTipText", resourceCulture);
            }
        }

        internal static string iStarControllerEnabledHelpKeyword {
            get {
                return ResourceManager.GetString("iStarControllerEnabledHelpKeyword", resourceCulture);
            }
        }
        
        internal static string iStarControllerEnabledHelpText {
            get {
                return ResourceManager.GetString("iStarControllerEnabledHelpText", resourceCulture);
            }
        }

        internal static string iStarControllerEnabledToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerEnabledToolTipText", resourceCulture);
            }
        }

        /// <summary>
        /// FirmwareVersionStatus carries Status in its key, like the other read-back style
        /// attributes in this class. The suffix is part of the lookup key.
        /// </summary>
        internal static string iStarControllerFirmwareVersionStatusHelpKeyword {
            get {
                return ResourceManager.GetString("iStarControllerFirmwareVersionStatusHelpKeyword", resourceCulture);
            }
        }
        
        internal static string iStarControllerFirmwareVersionStatusHelpText {
            get {
                return ResourceManager.GetString("iStarControllerFirmwareVersionStatusHelpText", resourceCulture);
            }
        }

        internal static string iStarControllerFirmwareVersionStatusToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerFirmwareVersionStatusToolTipText", resourceCulture);
            }
        }

        /// <summary>
        /// The IPAddress triple for the controller is separate from the PCMCIAIPAddress triple
        /// below. Changing one entry leaves the other's text unchanged.
        /// </summary>
        internal static string iStarControllerIPAddressHelpKeyword {
            get {
                return ResourceManager.GetString("iStarControllerIPAddressHelpKeyword", resourceCulture);
            }
        }
        
        internal static string iStarControllerIPAddressHelpText {
            get {
                return ResourceManager.GetString("iStarControllerIPAddressHelpText", resourceCulture);
            }
        }

        internal static string iStarControllerIPAddressToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerIPAddressToolTipText", resourceCulture);
            }
        }

        internal static string iStarControllerLastModifiedTimeHelpKeyword {
            get {
                return ResourceManager.GetString("iStarControllerLastModifiedTimeHelpKeyword", resourceCulture);
            }
        }
        
        internal static string iStarControllerLastModifiedTimeHelpText {
            get {
                return ResourceManager.GetString("iStarControllerLastModifiedTimeHelpText", resourceCulture);
            }
        }

        internal static string iStarControllerLastModifiedTimeToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerLastModifiedTimeToolTipText", resourceCulture);
            }
        }

        internal static string iStarControllerMACAddressHelpKeyword {
            get {
                return ResourceManager.GetString("iStarControllerMACAddressHelpKeyword", resourceCulture);
            }
        }
        
        internal static string iStarControllerMACAddressHelpText {
            get {
                return ResourceManager.GetString("iStarControllerMACAddressHelpText", resourceCulture);
            }
        }

        internal static string iStarControllerMACAddressToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerMACAddressToolTipText", resourceCulture);
            }
        }

        /// <summary>
        /// MaintenanceMode has only a ToolTipText property here; no HelpKeyword or HelpText member
        /// exists for it in this class.
        /// </summary>
        internal static string iStarControllerMaintenanceModeToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerMaintenanceModeToolTipText", resourceCulture);
            }
        }

        /// <summary>
        /// The Name, Online and PanelStateStatus triples continue the three-key pattern in sorted
        /// order.
        /// </summary>
        internal static string iStarControllerNameHelpKeyword {
            get {
                return ResourceManager.GetString("iStarControllerNameHelpKeyword", resourceCulture);
            }
        }
        
        internal static string iStarControllerNameHelpText {
            get {
                return ResourceManager.GetString("iStarControllerNameHelpText", resourceCulture);
            }
        }

        internal static string iStarControllerNameToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerNameToolTipText", resourceCulture);
            }
        }

        internal static string iStarControllerOnlineHelpKeyword {
            get {
                return ResourceManager.GetString("iStarControllerOnlineHelpKeyword", resourceCulture);
            }
        }
        
        internal static string iStarControllerOnlineHelpText {
            get {
                return ResourceManager.GetString("iStarControllerOnlineHelpText", resourceCulture);
            }
        }

        internal static string iStarControllerOnlineToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerOnlineToolTipText", resourceCulture);
            }
        }

        internal static string iStarControllerPanelStateStatusHelpKeyword {
            get {
                return ResourceManager.GetString("iStarControllerPanelStateStatusHelpKeyword", resourceCulture);
            }
        }
        
        internal static string iStarControllerPanelStateStatusHelpText {
            get {
                return ResourceManager.GetString("iStarControllerPanelStateStatusHelpText", resourceCulture);
            }
        }

        internal static string iStarControllerPanelStateStatusToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerPanelStateStatusToolTipText", resourceCulture);
            }
        }

        /// <summary>
        /// The PCMCIA triples (Installed, IPAddress, UseDHCP) use PCMCIA as part of the attribute
        /// name. They sort after PanelStateStatus because "c" follows "a" at the second letter once
        /// case is ignored.
        /// </summary>
        internal static string iStarControllerPCMCIAInstalledHelpKeyword {
            get {
                return ResourceManager.GetString("iStarControllerPCMCIAInstalledHelpKeyword", resourceCulture);
            }
        }
        
        internal static string iStarControllerPCMCIAInstalledHelpText {
            get {
                return ResourceManager.GetString("iStarControllerPCMCIAInstalledHelpText", resourceCulture);
            }
        }

        internal static string iStarControllerPCMCIAInstalledToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerPCMCIAInstalledToolTipText", resourceCulture);
            }
        }

        internal static string iStarControllerPCMCIAIPAddressHelpKeyword {
            get {
                return ResourceManager.GetString("iStarControllerPCMCIAIPAddressHelpKeyword", resourceCulture);
            }
        }
        
        internal static string iStarControllerPCMCIAIPAddressHelpText {
            get {
                return ResourceManager.GetString("iStarControllerPCMCIAIPAddressHelpText", resourceCulture);
            }
        }

        internal static string iStarControllerPCMCIAIPAddressToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerPCMCIAIPAddressToolTipText", resourceCulture);
            }
        }

        /// <summary>
        /// PCMCIAUseDHCP and the later UseDHCP are separate triples with independent keys and
        /// texts.
        /// </summary>
        internal static string iStarControllerPCMCIAUseDHCPHelpKeyword {
            get {
                return ResourceManager.GetString("iStarControllerPCMCIAUseDHCPHelpKeyword", resourceCulture);
            }
        }
        
        internal static string iStarControllerPCMCIAUseDHCPHelpText {
            get {
                return ResourceManager.GetString("iStarControllerPCMCIAUseDHCPHelpText", resourceCulture);
            }
        }

        internal static string iStarControllerPCMCIAUseDHCPToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerPCMCIAUseDHCPToolTipText", resourceCulture);
            }
        }

        internal static string iStarControllerPrimaryEthernetHelpKeyword {
            get {
                return ResourceManager.GetString("iStarControllerPrimaryEthernetHelpKeyword", resourceCulture);
            }
        }
        
        internal static string iStarControllerPrimaryEthernetHelpText {
            get {
                return ResourceManager.GetString("iStarControllerPrimaryEthernetHelpText", resourceCulture);
            }
        }

        internal static string iStarControllerPrimaryEthernetToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerPrimaryEthernetToolTipText", resourceCulture);
            }
        }

        /// <summary>
        /// ProgramRAMSizeStatus is the non-Available counterpart of AvailableProgramRAMSizeStatus.
        /// It sorts after PrimaryEthernet because "o" follows "i" at the third letter.
        /// </summary>
        internal static string iStarControllerProgramRAMSizeStatusHelpKeyword {
            get {
                return ResourceManager.GetString("iStarControllerProgramRAMSizeStatusHelpKeyword", resourceCulture);
            }
        }
        
        internal static string iStarControllerProgramRAMSizeStatusHelpText {
            get {
                return ResourceManager.GetString("iStarControllerProgramRAMSizeStatusHelpText", resourceCulture);
            }
        }

        internal static string iStarControllerProgramRAMSizeStatusToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerProgramRAMSizeStatusToolTipText", resourceCulture);
            }
        }

        /// <summary>
        /// The plain RAMSizeStatus triple completes the three non-Available RAM-size families.
        /// </summary>
        internal static string iStarControllerRAMSizeStatusHelpKeyword {
            get {
                return ResourceManager.GetString("iStarControllerRAMSizeStatusHelpKeyword", resourceCulture);
            }
        }
        
        internal static string iStarControllerRAMSizeStatusHelpText {
            get {
                return ResourceManager.GetString("iStarControllerRAMSizeStatusHelpText", resourceCulture);
            }
        }

        internal static string iStarControllerRAMSizeStatusToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerRAMSizeStatusToolTipText", resourceCulture);
            }
        }

        /// <summary>
        /// The TCPPort triple sorts before the iStarControllerType_ values because "C" comes before
        /// "y" at the second letter.
        /// </summary>
        internal static string iStarControllerTCPPortHelpKeyword {
            get {
                return ResourceManager.GetString("iStarControllerTCPPortHelpKeyword", resourceCulture);
            }
        }
        
        internal static string iStarControllerTCPPortHelpText {
            get {
                return ResourceManager.GetString("iStarControllerTCPPortHelpText", resourceCulture);
            }
        }

        internal static string iStarControllerTCPPortToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerTCPPortToolTipText", resourceCulture);
            }
        }

        /// <summary>
        /// Nine iStarControllerType_ properties hold one key each for a controller-type value, with
        /// the value after the underscore. The Unknown value sorts last.
        /// </summary>
        internal static string iStarControllerType_iStarAlternate {
            get {
                return ResourceManager.GetString("iStarControllerType_iStarAlternate", resourceCulture);
            }
        }

        internal static string iStarControllerType_iStarAltHost {
            get {
                return ResourceManager.GetString("iStarControllerType_iStarAltHost", resourceCulture);
            }
        }

        /// <summary>
        /// iStarControllerType_iStarHost and the bare iStarHost further down are different keys.
        /// Each reads its own entry, so their texts can differ.
        /// </summary>
        internal static string iStarControllerType_iStarHost {
            get {
                return ResourceManager.GetString("iStarControllerType_iStarHost", resourceCulture);
            }
        }

        internal static string iStarControllerType_iStarHostRelayAgent {
            get {
                return ResourceManager.GetString("iStarControllerType_iStarHostRelayAgent", resourceCulture);
            }
        }

        internal static string iStarControllerType_iStarMaster {
            get {
                return ResourceManager.GetString("iStarControllerType_iStarMaster", resourceCulture);
            }
        }

        internal static string iStarControllerType_iStarSlave {
            get {
                return ResourceManager.GetString("iStarControllerType_iStarSlave", resourceCulture);
            }
        }

        /// <summary>
        /// The suffix is used exactly as written in both the property name and the key literal. The
        /// bare iStarSubsytem key further down is spelled the same way.
        /// </summary>
        internal static string iStarControllerType_iStarSubsytem {
            get {
                return ResourceManager.GetString("iStarControllerType_iStarSubsytem", resourceCulture);
            }
        }

        internal static string iStarControllerType_iStarUtility {
            get {
                return ResourceManager.GetString("iStarControllerType_iStarUtility", resourceCulture);
            }
        }

        internal static string iStarControllerType_Unknown {
            get {
                return ResourceManager.GetString("iStarControllerType_Unknown", resourceCulture);
            }
        }

        /// <summary>
        /// Ultra16Reader has only a ToolTipText member, with no matching HelpKeyword or HelpText
        /// property in this class.
        /// </summary>
        internal static string iStarControllerUltra16ReaderToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerUltra16ReaderToolTipText", resourceCulture);
            }
        }

        /// <summary>
        /// The last controller-attribute triple. It sorts after the iStarControllerType_ values
        /// because "s" of Use comes after "t" of Type once case is ignored.
        /// </summary>
        internal static string iStarControllerUseDHCPHelpKeyword {
            get {
                return ResourceManager.GetString("iStarControllerUseDHCPHelpKeyword", resourceCulture);
            }
        }
        
        internal static string iStarControllerUseDHCPHelpText {
            get {
                return ResourceManager.GetString("iStarControllerUseDHCPHelpText", resourceCulture);
            }
        }

        internal static string iStarControllerUseDHCPToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerUseDHCPToolTipText", resourceCulture);
            }
        }

        /// <summary>
        /// The bare keys from here down (iStarEdge, iStarEx, iStarFirmwareDownload, iStarGCBoard,
        /// and others) each read one standalone entry, with no help or tooltip variants.
        /// </summary>
        internal static string iStarEdge {
            get {
                return ResourceManager.GetString("iStarEdge", resourceCulture);
            }
        }

        internal static string iStarEx {
            get {
                return ResourceManager.GetString("iStarEx", resourceCulture);
            }
        }

        internal static string iStarFirmwareDownload {
            get {
                return ResourceManager.GetString("iStarFirmwareDownload", resourceCulture);
            }
        }

        internal static string iStarGCBoard {
            get {
                return ResourceManager.GetString("iStarGCBoard", resourceCulture);
            }
        }

        /// <summary>
        /// Separate from iStarControllerType_iStarHost above. Editing the text behind either key
        /// affects only that property.
        /// </summary>
        internal static string iStarHost {
            get {
                return ResourceManager.GetString("iStarHost", resourceCulture);
            }
        }

        internal static string iStarHostRelayAgent {
            get {
                return ResourceManager.GetString("iStarHostRelayAgent", resourceCulture);
            }
        }

        /// <summary>
        /// The bare iStarInputBoard key is followed by six input-board attribute triples:
        /// BoardType, ControllerName, Description, LastModifiedTime, ParentName and SlotIndex.
        /// </summary>
        internal static string iStarInputBoard {
            get {
                return ResourceManager.GetString("iStarInputBoard", resourceCulture);
            }
        }

        /// <summary>
        /// The same six attribute names also appear under iStarOutputBoard, each with its own keys.
        /// An input-board entry never supplies text for an output-board property.
        /// </summary>
        internal static string iStarInputBoardBoardTypeHelpKeyword {
            get {
                return ResourceManager.GetString("iStarInputBoardBoardTypeHelpKeyword", resourceCulture);
            }
        }
        
        internal static string iStarInputBoardBoardTypeHelpText {
            get {
                return ResourceManager.GetString("iStarInputBoardBoardTypeHelpText", resourceCulture);
            }
        }

        internal static string iStarInputBoardBoardTypeToolTipText {
            get {
                return ResourceManager.GetString("iStarInputBoardBoardTypeToolTipText", resourceCulture);
            }
        }

        /// <summary>
        /// ControllerName here and ParentName below are distinct triples for the same board, read
        /// from different keys.
        /// </summary>
        internal static string iStarInputBoardControllerNameHelpKeyword {
            get {
                return ResourceManager.GetString("iStarInputBoardControllerNameHelpKeyword", resourceCulture);
            }
        }
        
        internal static string iStarInputBoardControllerNameHelpText {
            get {
                return ResourceManager.GetString("iStarInputBoardControllerNameHelpText", resourceCulture);
            }
        }

        internal static string iStarInputBoardControllerNameToolTipText {
            get {
                return ResourceManager.GetString("iStarInputBoardControllerNameToolTipText", resourceCulture);
            }
        }

        internal static string iStarInputBoardDescriptionHelpKeyword {
            get {
                return ResourceManager.GetString("iStarInputBoardDescriptionHelpKeyword", resourceCulture);
            }
        }
        
        internal static string iStarInputBoardDescriptionHelpText {
            get {
                return ResourceManager.GetString("iStarInputBoardDescriptionHelpText", resourceCulture);
            }
        }

        internal static string iStarInputBoardDescriptionToolTipText {
            get {
                return ResourceManager.GetString("iStarInputBoardDescriptionToolTipText", resourceCulture);
            }
        }

        internal static string iStarInputBoardLastModifiedTimeHelpKeyword {
            get {
                return ResourceManager.GetString("iStarInputBoardLastModifiedTimeHelpKeyword", resourceCulture);
            }
        }
        
        internal static string iStarInputBoardLastModifiedTimeHelpText {
            get {
                return ResourceManager.GetString("iStarInputBoardLastModifiedTimeHelpText", resourceCulture);
            }
        }

        internal static string iStarInputBoardLastModifiedTimeToolTipText {
            get {
                return ResourceManager.GetString("iStarInputBoardLastModifiedTimeToolTipText", resourceCulture);
            }
        }

        internal static string iStarInputBoardNameHelpKeyword {
            get {
                return ResourceManager.GetString("iStarInputBoardNameHelpKeyword", resourceCulture);
            }
        }
        
        internal static string iStarInputBoardNameHelpText {
            get {
                return ResourceManager.GetString("iStarInputBoardNameHelpText", resourceCulture);
            }
        }

        internal static string iStarInputBoardNameToolTipText {
            get {
                return ResourceManager.GetString("iStarInputBoardNameToolTipText", resourceCulture);
            }
        }

        internal static string iStarInputBoardParentNameHelpKeyword {
            get {
                return ResourceManager.GetString("iStarInputBoardParentNameHelpKeyword", resourceCulture);
            }
        }
        
        internal static string iStarInputBoardParentNameHelpText {
            get {
                return ResourceManager.GetString("iStarInputBoardParentNameHelpText", resourceCulture);
            }
        }

        internal static string iStarInputBoardParentNameToolTipText {
            get {
                return ResourceManager.GetString("iStarInputBoardParentNameToolTipText", resourceCulture);
            }
        }

        /// <summary>
        /// The last input-board triple. SlotIndex sorts after ParentName, so it closes the
        /// input-board group before iStarMaster.
        /// </summary>
        internal static string iStarInputBoardSlotIndexHelpKeyword {
            get {
                return ResourceManager.GetString("iStarInputBoardSlotIndexHelpKeyword", resourceCulture);
            }
        }
        
        internal static string iStarInputBoardSlotIndexHelpText {
            get {
                return ResourceManager.GetString("iStarInputBoardSlotIndexHelpText", resourceCulture);
            }
        }

        internal static string iStarInputBoardSlotIndexToolTipText {
            get {
                return ResourceManager.GetString("iStarInputBoardSlotIndexToolTipText", resourceCulture);
            }
        }

        internal static string iStarMaster {
            get {
                return ResourceManager.GetString("iStarMaster", resourceCulture);
            }
        }

        /// <summary>
        /// The output-board group mirrors the input-board group attribute for attribute, in the
        /// same sorted order.
        /// </summary>
        internal static string iStarOutputBoard {
            get {
                return ResourceManager.GetString("iStarOutputBoard", resourceCulture);
            }
        }

        internal static string iStarOutputBoardBoardTypeHelpKeyword {
            get {
                return ResourceManager.GetString("iStarOutputBoardBoardTypeHelpKeyword", resourceCulture);
            }
        }
        
        internal static string iStarOutputBoardBoardTypeHelpText {
            get {
                return ResourceManager.GetString("iStarOutputBoardBoardTypeHelpText", resourceCulture);
            }
        }

        internal static string iStarOutputBoardBoardTypeToolTipText {
            get {
                return ResourceManager.GetString("iStarOutputBoardBoardTypeToolTipText", resourceCulture);
            }
        }

        internal static string iStarOutputBoardControllerNameHelpKeyword {
            get {
                return ResourceManager.GetString("iStarOutputBoardControllerNameHelpKeyword", resourceCulture);
            }
        }
        
        internal static string iStarOutputBoardControllerNameHelpText {
            get {
                return ResourceManager.GetString("iStarOutputBoardControllerNameHelpText", resourceCulture);
            }
        }

        internal static string iStarOutputBoardControllerNameToolTipText {
            get {
                return ResourceManager.GetString("iStarOutputBoardControllerNameToolTipText", resourceCulture);
            }
        }

        internal static string iStarOutputBoardDescriptionHelpKeyword {
            get {
                return ResourceManager.GetString("iStarOutputBoardDescriptionHelpKeyword", resourceCulture);
            }
        }
        
        internal static string iStarOutputBoardDescriptionHelpText {
            get {
                return ResourceManager.GetString("iStarOutputBoardDescriptionHelpText", resourceCulture);
            }
        }

        internal static string iStarOutputBoardDescriptionToolTipText {
            get {
                return ResourceManager.GetString("iStarOutputBoardDescriptionToolTipText", resourceCulture);
            }
        }

        internal static string iStarOutputBoardLastModifiedTimeHelpKeyword {
            get {
                return ResourceManager.GetString("iStarOutputBoardLastModifiedTimeHelpKeyword", resourceCulture);
            }
        }
        
        internal static string iStarOutputBoardLastModifiedTimeHelpText {
            get {
                return ResourceManager.GetString("iStarOutputBoardLastModifiedTimeHelpText", resourceCulture);
            }
        }

        internal static string iStarOutputBoardLastModifiedTimeToolTipText {
            get {
                return ResourceManager.GetString("iStarOutputBoardLastModifiedTimeToolTipText", resourceCulture);
            }
        }

        internal static string iStarOutputBoardNameHelpKeyword {
            get {
                return ResourceManager.GetString("iStarOutputBoardNameHelpKeyword", resourceCulture);
            }
        }
        
        internal static string iStarOutputBoardNameHelpText {
            get {
                return ResourceManager.GetString("iStarOutputBoardNameHelpText", resourceCulture);
            }
        }

        internal static string iStarOutputBoardNameToolTipText {
            get {
                return ResourceManager.GetString("iStarOutputBoardNameToolTipText", resourceCulture);
            }
        }

        /// <summary>
        /// ParentName for output boards uses its own three keys, independent of the input-board
        /// ParentName entries.
        /// </summary>
        internal static string iStarOutputBoardParentNameHelpKeyword {
            get {
                return ResourceManager.GetString("iStarOutputBoardParentNameHelpKeyword", resourceCulture);
            }
        }
        
        internal static string iStarOutputBoardParentNameHelpText {
            get {
                return ResourceManager.GetString("iStarOutputBoardParentNameHelpText", resourceCulture);
            }
        }

        internal static string iStarOutputBoardParentNameToolTipText {
            get {
                return ResourceManager.GetString("iStarOutputBoardParentNameToolTipText", resourceCulture);
            }
        }

        internal static string iStarOutputBoardSlotIndexHelpKeyword {
            get {
                return ResourceManager.GetString("iStarOutputBoardSlotIndexHelpKeyword", resourceCulture);
            }
        }
        
        internal static string iStarOutputBoardSlotIndexHelpText {
            get {
                return ResourceManager.GetString("iStarOutputBoardSlotIndexHelpText", resourceCulture);
            }
        }

        internal static string iStarOutputBoardSlotIndexToolTipText {
            get {
                return ResourceManager.GetString("iStarOutputBoardSlotIndexToolTipText", resourceCulture);
            }
        }

        /// <summary>
        /// The PIM485 board and reader keys are two separate standalone entries that share the
        /// iStarPIM485 prefix.
        /// </summary>
        internal static string iStarPIM485Board {
            get {
                return ResourceManager.GetString("iStarPIM485Board", resourceCulture);
            }
        }

        internal static string iStarPIM485Reader {
            get {
                return ResourceManager.GetString("iStarPIM485Reader", resourceCulture);
            }
        }

        internal static string iStarPro {
            get {
                return ResourceManager.GetString("iStarPro", resourceCulture);
            }
        }

        /// <summary>
        /// iStarProEncrypted sorts directly after iStarPro because it extends that key.
        /// </summary>
        internal static string iStarProEncrypted {
            get {
                return ResourceManager.GetString("iStarProEncrypted", resourceCulture);
            }
        }

        internal static string iStarSlave {
            get {
                return ResourceManager.GetString("iStarSlave", resourceCulture);
            }
        }

        internal static string iStarSubsytem {
            get {
                return ResourceManager.GetString("iStarSubsytem", resourceCulture);
            }
        }

        /// <summary>
        /// Keys from here mix iStar and ISTAR prefixes. Because the order ignores case,
        /// ISTARUltraACMBoard sits between iStarUltra and iStarUltraEn, while each literal keeps
        /// its own exact case for the lookup.
        /// </summary>
        internal static string iStarUltra {
            get {
                return ResourceManager.GetString("iStarUltra", resourceCulture);
            }
        }

        /// <summary>
        /// The key is passed in upper case exactly as written. Writing it as iStarUltraACMBoard
        /// would look up a different key.
        /// </summary>
        internal static string ISTARUltraACMBoard {
            get {
                return ResourceManager.GetString("ISTARUltraACMBoard", resourceCulture);
            }
        }

        /// <summary>
        /// ACMBoard and ACMSerialCOMboard are separate keys. Their order follows comparison of "B"
        /// against "S" after the shared ACM part.
        /// </summary>
        internal static string ISTARUltraACMSerialCOMboard {
            get {
                return ResourceManager.GetString("ISTARUltraACMSerialCOMboard", resourceCulture);
            }
        }

        internal static string ISTARUltraBoard {
            get {
                return ResourceManager.GetString("ISTARUltraBoard", resourceCulture);
            }
        }

        /// <summary>
        /// The only lower-case iStarUltra key in the Ultra run besides iStarUltra itself. It sorts
        /// between ISTARUltraBoard and ISTARUltraSerialCOMboard because "E" falls between "B" and
        /// "S".
        /// </summary>
        internal static string iStarUltraEn {
            get {
                return ResourceManager.GetString("iStarUltraEn", resourceCulture);
            }
        }

        /// <summary>
        /// The last key in the class. It sorts after iStarUltraEn because "S" follows "E".
        /// </summary>
        internal static string ISTARUltraSerialCOMboard {
            get {
                return ResourceManager.GetString("ISTARUltraSerialCOMboard", resourceCulture);
            }
        }
    }
}
