namespace LanneDex.NextGen.Common.SecurityObjects.Properties {
    using System;
    
    
    internal partial class Resources {
        
        /// <summary>
        /// Looks up a localized string similar to The number of ACMs currently seen by the controller. A value of 0 indicates no connection..
        /// </summary>
        internal static string iStarControllerNumberOfACMStatusToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerNumberOfACMStatusToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Unique identifier that is automatically generated when the controller is initially stored on the database. The Object ID field is used for referential integrity within the database..
        /// </summary>
        internal static string iStarControllerObjectIDToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerObjectIDToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to The number of days that cardholder credentials are to be stored when the controller is operating in off-line mode..
        /// </summary>
        internal static string iStarControllerOfflineModeDaysToKeepCredentialToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerOfflineModeDaysToKeepCredentialToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to The last card number admitted by the controller when communications was lost..
        /// </summary>
        internal static string iStarControllerOfflineModeLastAdmittedCardNumberToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerOfflineModeLastAdmittedCardNumberToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to The number of cards admitted by the controller when operating in off-line mode..
        /// </summary>
        internal static string iStarControllerOfflineModeNumberOfAdmittedCardsToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerOfflineModeNumberOfAdmittedCardsToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Unique identifier for referential integrity within the database..
        /// </summary>
        internal static string iStarControllerOfflineModePersonnelGroupKeyToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerOfflineModePersonnelGroupKeyToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to The personnel group ID that the controller will use when operating in Offline Mode..
        /// </summary>
        internal static string iStarControllerOfflineModePersonnelGroupToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerOfflineModePersonnelGroupToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to The amount of time to wait after losing communications with the controller before switching to off-line mode..
        /// </summary>
        internal static string iStarControllerOfflineModeWaitTimeToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerOfflineModeWaitTimeToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to A Yes indicates that this controller is configured to provide LED control signals for readers controlled by this iStar..
        /// </summary>
        internal static string iStarControllerOnBoardReaderLEDControlToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerOnBoardReaderLEDControlToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to ICVS040.
        /// </summary>
        internal static string iStarControllerOnlineStatusHelpKeyword {
            get {
                return ResourceManager.GetString("iStarControllerOnlineStatusHelpKeyword", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Provides a visual indication of the controller&apos;s current status.
        ///Green solid bar: Controller is online and communicating properly.
        ///Red slash: Controller has not been secured yet.
        ///Flashing red bar: Controller is offline.
        /// </summary>
        internal static string iStarControllerOnlineStatusHelpText {
            get {
                return ResourceManager.GetString("iStarControllerOnlineStatusHelpText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Current status of the controller.
        ///Green solid bar: Controller is online and communicating properly.
        ///Red slash: Controller has not been secured yet.
        ///Flashing red bar: Controller is offline.
        /// </summary>
        internal static string iStarControllerOnlineStatusToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerOnlineStatusToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to ICVS043.
        /// </summary>
        internal static string iStarControllerPanelStateStatusHelpKeyword {
            get {
                return ResourceManager.GetString("iStarControllerPanelStateStatusHelpKeyword", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Provides the operational status for the controller.
        ///Offline: Communication error between server and controller..
        ///Fail Resync Needed: Communication from the server is disabled..
        ///Manual Resync Req: Communication from the server is disabled. When the state is set to Online the server will attempt to update the controller on its next scan cycle..
        ///Reset: The controller is rebooting..
        ///Battery Fault: The controller has reported a low battery alert..
        ///Downloading Firmware: The controller is downloading its firmware..
        ///Rejecting Cards: The controller is not allowing admittance..
        ///Supervising: The controller is not allowing admit [rest of string was truncated]&quot;;.
        /// </summary>
        internal static string iStarControllerPanelStateStatusHelpText {
            get {
                return ResourceManager.GetString("iStarControllerPanelStateStatusHelpText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Provides the operational status for the controller.
        ///Offline: Communication error between server and controller..
        ///Fail Resync Needed: Communication from the server is disabled..
        ///Manual Resync Req: Communication from the server is disabled. When the state is set to Online the server will attempt to update the controller on its next scan cycle..
        ///Reset: The controller is rebooting..
        ///Battery Fault: The controller has reported a low battery alert..
        ///Downloading Firmware: The controller is downloading its firmware..
        ///Rejecting Cards: The controller is not allowing admittance..
        ///Supervising: The controller is not allowing admit [rest of string was truncated]&quot;;.
        /// </summary>
        internal static string iStarControllerPanelStateStatusToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerPanelStateStatusToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to In a partitioned system, determines which partition this controller belongs to. This setting is not used unless partitioning is being used..
        /// </summary>
        internal static string iStarControllerPartitionIDToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerPartitionIDToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to ICVR046.
        /// </summary>
        internal static string iStarControllerPCMCIAInstalledHelpKeyword {
            get {
                return ResourceManager.GetString("iStarControllerPCMCIAInstalledHelpKeyword", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Indicates whether or not there is a Network Interface Card (NIC) currently installed in the iStar Controller. If the NIC is missing then the controller will not communicate to the server.
        ///Red X: No NIC installed.
        ///Green check: NIC is installed.
        /// </summary>
        internal static string iStarControllerPCMCIAInstalledHelpText {
            get {
                return ResourceManager.GetString("iStarControllerPCMCIAInstalledHelpText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to If Yes, Network Interface Card is currently installed in the controller..
        /// </summary>
        internal static string iStarControllerPCMCIAInstalledToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerPCMCIAInstalledToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to ICVS041.
        /// </summary>
        internal static string iStarControllerPCMCIAIPAddressHelpKeyword {
            get {
                return ResourceManager.GetString("iStarControllerPCMCIAIPAddressHelpKeyword", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Provides the iStar Controller IP Address used to receive communications from the server.
        /// </summary>
        internal static string iStarControllerPCMCIAIPAddressHelpText {
            get {
                return ResourceManager.GetString("iStarControllerPCMCIAIPAddressHelpText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to The Network Interface Card (NIC) IP address..
        /// </summary>
        internal static string iStarControllerPCMCIAIPAddressToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerPCMCIAIPAddressToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to ICVS042.
        /// </summary>
        internal static string iStarControllerPCMCIAUseDHCPHelpKeyword {
            get {
                return ResourceManager.GetString("iStarControllerPCMCIAUseDHCPHelpKeyword", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Indicates whether or not the iStar Controller uses Dynamic Host Configuration Protocol (DHCP) if installed to receive communications from the server.
        ///Yes: Uses DHCP.
        ///No: Does not use DHCP..
        /// </summary>
        internal static string iStarControllerPCMCIAUseDHCPHelpText {
            get {
                return ResourceManager.GetString("iStarControllerPCMCIAUseDHCPHelpText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to A Yes indicates that the Network Interface Card (NIC) uses Dynamic Host Configuration Protocol (DHCP) to obtain an IP address. If set to Yes the IP address for the NIC will be changed when DHCP provides a new address. Confirm with the technical staff whether DHCP is used before setting this field to Yes..
        /// </summary>
        internal static string iStarControllerPCMCIAUseDHCPToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerPCMCIAUseDHCPToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Specifies how the personnel record in the iSTAR Controller is accessing the system (2-person, etc.).
        /// </summary>
        internal static string iStarControllerPersonnelViewAccessTypeToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerPersonnelViewAccessTypeToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to The date and time when the badge begins working with CCURE 9000. Note that the badge cannot be used before this date and time..
        /// </summary>
        internal static string iStarControllerPersonnelViewActivationDateTimeToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerPersonnelViewActivationDateTimeToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Determines whether or not the Alternate Locking Schedule overrides the primary or lock schedule..
        /// </summary>
        internal static string iStarControllerPersonnelViewAlternateShuntToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerPersonnelViewAlternateShuntToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to A unique number used to identify the person who is allowed access at the access point, or door..
        /// </summary>
        internal static string iStarControllerPersonnelViewCardNumberToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerPersonnelViewCardNumberToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to The Card Holder Unique Identification incremental format number assigned to this code..
        /// </summary>
        internal static string iStarControllerPersonnelViewCHUIDFormatIDToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerPersonnelViewCHUIDFormatIDToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to A unique number assigned to the access card from the U.S Government. This number consists of five parts: issuer identification number [6 bytes], Agency Code [4 bytes], System Code [4 bytes], Credential Number [6 bytes] and an odd parity bit. If the CHUID data is not provided by government, there is an option to manually add the information..
        /// </summary>
        internal static string iStarControllerPersonnelViewCHUIDToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerPersonnelViewCHUIDToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Identifies the clearance assigned to the badge..
        /// </summary>
        internal static string iStarControllerPersonnelViewClearanceObjectIDToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerPersonnelViewClearanceObjectIDToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Identifies the parent controller that the personnel record is assigned to..
        /// </summary>
        internal static string iStarControllerPersonnelViewControllerObjectIDToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerPersonnelViewControllerObjectIDToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Determines whether or not the credential is currently active..
        /// </summary>
        internal static string iStarControllerPersonnelViewCredentialDisabledToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerPersonnelViewCredentialDisabledToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Identifies the credential assigned to the badge..
        /// </summary>
        internal static string iStarControllerPersonnelViewCredentialObjectIDToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerPersonnelViewCredentialObjectIDToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to This text represents a string that is meaningful to the user..
        /// </summary>
        internal static string iStarControllerPersonnelViewDescription {
            get {
                return ResourceManager.GetString("iStarControllerPersonnelViewDescription", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to The date and time when the card is expired..
        /// </summary>
        internal static string iStarControllerPersonnelViewExpirationDateTimeToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerPersonnelViewExpirationDateTimeToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Determines whether or not the credential has expired..
        /// </summary>
        internal static string iStarControllerPersonnelViewExpiredToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerPersonnelViewExpiredToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to A number typically programmed on all the cards that a particular company or institution issues as a security measure..
        /// </summary>
        internal static string iStarControllerPersonnelViewFacilityCodeToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerPersonnelViewFacilityCodeToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to An optional number that functions as a second facility code: An examples of uses include Jobsite Code, IssueLevel, and CardStatus codes..
        /// </summary>
        internal static string iStarControllerPersonnelViewIssueCodeToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerPersonnelViewIssueCodeToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Determines whether or not the credential was lost by the personnel. Implementations may call for turning off an access card in the system immediately on a theft or loss..
        /// </summary>
        internal static string iStarControllerPersonnelViewLostToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerPersonnelViewLostToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Deprecated..
        /// </summary>
        internal static string iStarControllerPersonnelViewNoticedToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerPersonnelViewNoticedToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to If the system is partitioned, allocates the personnel record to the appropriate partition..
        /// </summary>
        internal static string iStarControllerPersonnelViewPartitionIDToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerPersonnelViewPartitionIDToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Determines whether or not the personnel is currently active..
        /// </summary>
        internal static string iStarControllerPersonnelViewPersonnelDisabledToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerPersonnelViewPersonnelDisabledToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Identifies the personnel record..
        /// </summary>
        internal static string iStarControllerPersonnelViewPersonnelNameToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerPersonnelViewPersonnelNameToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Identifies the personnel name..
        /// </summary>
        internal static string iStarControllerPersonnelViewPersonnelObjectIDToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerPersonnelViewPersonnelObjectIDToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Personal Identification Number. This setting is not vital unless “Short PIN” capability is enabled on the controller. This code not only stores Normal PIN codes, but when “Short PIN” capability is used withthe iSTAR M2 Firmware package, the Short PIN code is stored here, too. Format of this code is variable and can be designated by site policy..
        /// </summary>
        internal static string iStarControllerPersonnelViewPINToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerPersonnelViewPINToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Determines whether or not the personnel has experienced Theft..
        /// </summary>
        internal static string iStarControllerPersonnelViewStolenToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerPersonnelViewStolenToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Shows that the PoE board has been attached to the controllerVersion 3.25 AND HIGHER.
        /// </summary>
        internal static string iStarControllerPoEBoardInstalledToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerPoEBoardInstalledToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Provides the current status of the Primary communication system. If the status is Powered Down and network restoration is desired, power up the appropriate component..
        /// </summary>
        internal static string iStarControllerPrimaryCommunicationStatusToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerPrimaryCommunicationStatusToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Provides the current status of the Primary Domain Name System (DNS) 1. If the status is Not Operating or disabled, check that the network is operating or enable the DNS..
        /// </summary>
        internal static string iStarControllerPrimaryDNSServer1StatusToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerPrimaryDNSServer1StatusToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Provides the current status of the Primary Domain Name System (DNS) 1. If the status is Not Operating or disabled, check that the network is operating or enable the DNS..
        /// </summary>
        internal static string iStarControllerPrimaryDNSServer2StatusToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerPrimaryDNSServer2StatusToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to ICVR033.
        /// </summary>
        internal static string iStarControllerPrimaryEthernetHelpKeyword {
            get {
                return ResourceManager.GetString("iStarControllerPrimaryEthernetHelpKeyword", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Indicates whether or not, from the last report by the Master iSTAR Controller, the Primary communication system (primary Ethernet or a dial-up/other modem, depending upon configuration) is communicating to the server.
        ///Red X: Primary communication system is powered down.
        ///Green check: Primary communication system has power..
        /// </summary>
        internal static string iStarControllerPrimaryEthernetHelpText {
            get {
                return ResourceManager.GetString("iStarControllerPrimaryEthernetHelpText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Indicates whether or not there is power to the primary Ethernet (connected to the ethernet network connector on the back of the controller) or a primary dial-up/other modem..
        /// </summary>
        internal static string iStarControllerPrimaryEthernetToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerPrimaryEthernetToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Provides the current status of Processor 1 communication.
        ///If status is Unexpected Code, the personnel label is of an unknown type..
        /// </summary>
        internal static string iStarControllerProcessor1CommOkStatusToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerProcessor1CommOkStatusToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Provides the current status of Processor 2 communication.
        ///If status is Unexpected Code, the personnel label is of an unknown type..
        /// </summary>
        internal static string iStarControllerProcessor2CommOkStatusToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerProcessor2CommOkStatusToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to ICVR034.
        /// </summary>
        internal static string iStarControllerProgramRAMSizeStatusHelpKeyword {
            get {
                return ResourceManager.GetString("iStarControllerProgramRAMSizeStatusHelpKeyword", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Specifies the Program RAM memory size. Used for Upgrade considerations.
        ///512: 512 KB Program RAM memory.
        ///2048: 2 MB Program RAM memory..
        /// </summary>
        internal static string iStarControllerProgramRAMSizeStatusHelpText {
            get {
                return ResourceManager.GetString("iStarControllerProgramRAMSizeStatusHelpText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to The program RAM memory size on the controller. Program RAM is used by the firmware constants that hold information about the iStar's specifications..
        /// </summary>
        internal static string iStarControllerProgramRAMSizeStatusToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerProgramRAMSizeStatusToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Disables modifications to iSTAR Controller data fields from the CCURE 9000 Controller Configuration tool..
        /// </summary>
        internal static string iStarControllerProtectedToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerProtectedToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to ICVR035.
        /// </summary>
        internal static string iStarControllerRAMSizeStatusHelpKeyword {
            get {
                return ResourceManager.GetString("iStarControllerRAMSizeStatusHelpKeyword", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Specifies the Program RAM memory size. Used for Upgrade considerations.
        ///512: 512 KB Program RAM memory.
        ///2048: 2 MB Program RAM memory..
        /// </summary>
        internal static string iStarControllerRAMSizeStatusHelpText {
            get {
                return ResourceManager.GetString("iStarControllerRAMSizeStatusHelpText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Specifies the Program RAM memory size..
        /// </summary>
        internal static string iStarControllerRAMSizeStatusToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerRAMSizeStatusToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Indicates whether or not a security key, also known as a Hardware Key, is in operation on the controller..
        /// </summary>
        internal static string iStarControllerReaderSecurityKeyStatusToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerReaderSecurityKeyStatusToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Indicates the authentication mode used by readers that are hardwired..
        /// </summary>
        internal static string iStarControllerReaderUSBKeyToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerReaderUSBKeyToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Configures the supervision feature if more than three dry contacts are wired at the terminals of the Model 3321 main circuit board. It can be set to None, Dual Contact-Zone, Triple Contact-Zone, or All Dry Contacts..
        /// </summary>
        internal static string iStarControllerResistorConfigToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerResistorConfigToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to ReaderManager message set associated with this controller..
        /// </summary>
        internal static string iStarControllerRMLCDMessageSetIDToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerRMLCDMessageSetIDToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Shows that an SD card has been inserted..
        /// </summary>
        internal static string iStarControllerSDCardInstalledStatusToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerSDCardInstalledStatusToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Provides the current status of the Secondary communication system. If the status is Powered Down and network restoration is desired, power up the appropriate component..
        /// </summary>
        internal static string iStarControllerSecondaryCommunicationStatusToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerSecondaryCommunicationStatusToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Provides the current status of the Secondary Domain Name System (DNS) 1. If the status is Not Operating or disabled, check that the network is operating or enable the DNS..
        /// </summary>
        internal static string iStarControllerSecondaryDNSServer1StatusToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerSecondaryDNSServer1StatusToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Provides the current status of the Secondary Domain Name System (DNS) 2. If the status is Not Operating or disabled, check that the network is operating or enable the DNS..
        /// </summary>
        internal static string iStarControllerSecondaryDNSServer2StatusToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerSecondaryDNSServer2StatusToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to No description available..
        /// </summary>
        internal static string iStarControllerSNMPEnabledToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerSNMPEnabledToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Provides the current status of the Primary Subnet Mask (Subnet Mask 1). If the status is Not Operating or disabled, check that the network is operating or enable the Subnet Mask..
        /// </summary>
        internal static string iStarControllerSubNetMask1StatusToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerSubNetMask1StatusToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Provides the current status of the Secondary Subnet Mask (Subnet Mask 2). If the status is Not Operating or disabled, check that the network is operating or enable the Subnet Mask..
        /// </summary>
        internal static string iStarControllerSubNetMask2StatusToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerSubNetMask2StatusToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to ICVR036.
        /// </summary>
        internal static string iStarControllerTCPPortHelpKeyword {
            get {
                return ResourceManager.GetString("iStarControllerTCPPortHelpKeyword", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Indicates the fixed TCP/IP port used to send and receive communications from the iStar Controller.
        ///Default is 3001.
        ///The controller transmits information using the User Datagram Protocol (UDP) from the iStar Controller Port 3001 or user-defined port specified in the iStar Controller and the host port 1026. Communications Server software also receives the data from the iStar Controller using the UDP format from iStar port 3001 or user-defined port specified in the iStar Controller and the server port is 1025.
        ///.
        /// </summary>
        internal static string iStarControllerTCPPortHelpText {
            get {
                return ResourceManager.GetString("iStarControllerTCPPortHelpText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Specifies the fixed port number for communication to and from the iStar Controller. Default value set on Server = 1025.  Value defined on Controller must match the Server configured value..
        /// </summary>
        internal static string iStarControllerTCPPortToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerTCPPortToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Provides a name for a set of properties that will be assigned to a controller to configure default or common values..
        /// </summary>
        internal static string iStarControllerTemplateToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerTemplateToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to A unique numeric binding key value to associate this controller with an existing time zone..
        /// </summary>
        internal static string iStarControllerTimeZoneKeyToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerTimeZoneKeyToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Assigns a time zone (for example Eastern Time, Pacific Time) to the controller. A time zone needs to be configured on the system before it can be assigned @ the controller..
        /// </summary>
        internal static string iStarControllerTimeZoneToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerTimeZoneToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to iStar Alternate.
        /// </summary>
        internal static string iStarControllerType_iStarAlternate {
            get {
                return ResourceManager.GetString("iStarControllerType_iStarAlternate", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to iStar - Alternate Partition Host.
        /// </summary>
        internal static string iStarControllerType_iStarAltHost {
            get {
                return ResourceManager.GetString("iStarControllerType_iStarAltHost", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to iStar Partition Host.
        /// </summary>
        internal static string iStarControllerType_iStarHost {
            get {
                return ResourceManager.GetString("iStarControllerType_iStarHost", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to iStar Partition Host Relay Agent.
        /// </summary>
        internal static string iStarControllerType_iStarHostRelayAgent {
            get {
                return ResourceManager.GetString("iStarControllerType_iStarHostRelayAgent", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to iStar - Master.
        /// </summary>
        internal static string iStarControllerType_iStarMaster {
            get {
                return ResourceManager.GetString("iStarControllerType_iStarMaster", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to iStar - Slave.
        /// </summary>
        internal static string iStarControllerType_iStarSlave {
            get {
                return ResourceManager.GetString("iStarControllerType_iStarSlave", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to iStar - Subsystem.
        /// </summary>
        internal static string iStarControllerType_iStarSubsytem {
            get {
                return ResourceManager.GetString("iStarControllerType_iStarSubsytem", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to iStar - Utility.
        /// </summary>
        internal static string iStarControllerType_iStarUtility {
            get {
                return ResourceManager.GetString("iStarControllerType_iStarUtility", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Unknown.
        /// </summary>
        internal static string iStarControllerType_Unknown {
            get {
                return ResourceManager.GetString("iStarControllerType_Unknown", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Indicates whether Ultra-16 readers are connected  or not..
        /// </summary>
        internal static string iStarControllerUltra16ReaderToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerUltra16ReaderToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Provides the current status of the Ultra-16 reader board..
        /// </summary>
        internal static string iStarControllerUltraReaderStatusToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerUltraReaderStatusToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Indicates whether or not the iStar Controller uses Dynamic Host Configuration Protocol, also known as DHCP, for its primary IP address..
        /// </summary>
        internal static string iStarControllerUseDHCP2ToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerUseDHCP2ToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to ICVS044.
        /// </summary>
        internal static string iStarControllerUseDHCPHelpKeyword {
            get {
                return ResourceManager.GetString("iStarControllerUseDHCPHelpKeyword", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Indicates whether or not the iStar Controller uses Dynamic Host Configuration Protocol (DHCP) (if installed) to receive communications from the server.
        ///Yes: Uses DHCP.
        ///No: Does not use DHCP..
        /// </summary>
        internal static string iStarControllerUseDHCPHelpText {
            get {
                return ResourceManager.GetString("iStarControllerUseDHCPHelpText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to When Yes, the IP address of the controller is assigned by the DHCP server. In this, case the address assigned by the DHCP cannot be predicted by the integrator..
        /// </summary>
        internal static string iStarControllerUseDHCPToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerUseDHCPToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Indicates whether the CCURE 9000 embedded web server is enabled or disabled. It is enabled by default and the ICVM 506 Embedded Web Server Requires Firmware 3.27.00 License item must be enabled in the Customization Tool. If the CCURE 9000 server is shut down, the embedded server will no longer service requests. Please contact LORMEZA technical support for more information about using the embedded web server..
        /// </summary>
        internal static string iStarControllerWebDiagnosticsEnabledToolTipText {
            get {
                return ResourceManager.GetString("iStarControllerWebDiagnosticsEnabledToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to You should not set the iSTAR Dial-out Domain value without the assistance of someone with advanced knowledge about network security, the Microsoft Active Directory feature, Microsoft RAS dial-out, and the iSTAR Dial-out feature..
        /// </summary>
        internal static string iSTARDialupDomain {
            get {
                return ResourceManager.GetString("iSTARDialupDomain", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to You should not set the iSTAR Dial-out Password value without the assistance of someone with advanced knowledge about network security, the Microsoft Active Directory feature, Microsoft RAS dial-out, and the iSTAR Dial-out feature..
        /// </summary>
        internal static string iSTARDialupPassword {
            get {
                return ResourceManager.GetString("iSTARDialupPassword", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to You should not set the iSTAR Dial-out User Name value without the assistance of someone with advanced knowledge about network security, the Microsoft Active Directory feature, Microsoft RAS dial-out, and the iSTAR Dial-out feature..
        /// </summary>
        internal static string iSTARDialupUserName {
            get {
                return ResourceManager.GetString("iSTARDialupUserName", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Door.
        /// </summary>
        internal static string iStarDoor {
            get {
                return ResourceManager.GetString("iStarDoor", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Selects the action a iSTAR Controller takes on a configuration check-in failure for DoorLockPIM485 type controls for the Request-to-Exit reader.
        /// </summary>
        internal static string iStarDOOR_DLR_PIM485 {
            get {
                return ResourceManager.GetString("iStarDOOR_DLR_PIM485", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Door Locking Mode.
        /// </summary>
        internal static string iStarDOOR_DLR_PIM485_SLOT_INDEX {
            get {
                return ResourceManager.GetString("iStarDOOR_DLR_PIM485_SLOT_INDEX", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Selects the action a iSTAR Controller takes on a configuration check-in failure for DoorStatusPIM485 type controls..
        /// </summary>
        internal static string iStarDOOR_DSM_PIM485 {
            get {
                return ResourceManager.GetString("iStarDOOR_DSM_PIM485", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Door Status Monitoring.
        /// </summary>
        internal static string iStarDOOR_DSM_PIM485_SLOT_INDEX {
            get {
                return ResourceManager.GetString("iStarDOOR_DSM_PIM485_SLOT_INDEX", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Selects the action a iSTAR Controller takes on a configuration check-in failure for DoorLockPIM485 type controls for the Door Monitor..
        /// </summary>
        internal static string iStarDOOR_RTE_PIM485 {
            get {
                return ResourceManager.GetString("iStarDOOR_RTE_PIM485", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Door Switch.
        /// </summary>
        internal static string iStarDOOR_RTE_PIM485_SLOT_INDEX {
            get {
                return ResourceManager.GetString("iStarDOOR_RTE_PIM485_SLOT_INDEX", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Indicates whether or not the door is physically admitting access or not..
        /// </summary>
        internal static string iStarDoorAdmitStatusToolTipText {
            get {
                return ResourceManager.GetString("iStarDoorAdmitStatusToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Indicates whether or not an alarm condition exists with the controller, including low battery alarms..
        /// </summary>
        internal static string iStarDoorAlarmStateStatusToolTipText {
            get {
                return ResourceManager.GetString("iStarDoorAlarmStateStatusToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to When “Use Alternate Shunt Time” is set in the personnel record, this setting defines the additional time that the door is sensed opened before that fact is treated as an alarm condition. The controller verifies that the time exceeds the value specified in the above field. If so, the lock will remain in shunted mode until a valid card is admitted through the panel again or Forced/Held at Normal-Secure status is commanded..
        /// </summary>
        internal static string iStarDoorAlternateShuntTimeToolTipText {
            get {
                return ResourceManager.GetString("iStarDoorAlternateShuntTimeToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to 99:99, this field should be left as 00:00..
        /// </summary>
        internal static string iStarDoorAlwaysUseShuntExpireMaskTextBoxFormat {
            get {
                return ResourceManager.GetString("iStarDoorAlwaysUseShuntExpireMaskTextBoxFormat", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Indicates whether or not the door is configured to use the Alternate Shunt Time unconditionally..
        /// </summary>
        internal static string iStarDoorAlwaysUseShuntExpireToolTipText {
            get {
                return ResourceManager.GetString("iStarDoorAlwaysUseShuntExpireToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to BoardID contains values from 1 to 8.
        ///For the Dip switches for siting the DRM485 ports for readers and doors refer section 3.4.1 and 3.4.2 of the iSTAR User Guide..
        /// </summary>
        internal static string iStarDoorBoardIDToolTipText {
            get {
                return ResourceManager.GetString("iStarDoorBoardIDToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to This is the maximum number of seconds that the Bond sensor signal will wait before changing state. Sometimes a signal from the Bond sensor might fluctuate when the door remains in the closed position for a period of time. This “debounce” or “filter” time- value simply ignores the brief fluctuations and reports the signal as an alarm only if the debounce time is exceeded. The range is from 0.0 (seconds) to 99.9 (seconds). The default value is 0.2 seconds..
        /// </summary>
        internal static string iStarDoorBondSensorChangeTimeToolTipText {
            get {
                return ResourceManager.GetString("iStarDoorBondSensorChangeTimeToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Cam Lock relays the cluster number that contains the Camera Lock..
        /// </summary>
        internal static string iStarDoorCamSensorChangeTimeToolTipText {
            get {
                return ResourceManager.GetString("iStarDoorCamSensorChangeTimeToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Allows user to decide how long the door status must remain closed before re-arming, which applies to the locking cycle. This ensures the door to be closed for the time configured to prevent the Premature rearm from occurring. The Premature Rearm alarm will not occur until after the Closed Alarm Debounce time configured has expired once the door is closed.
        ///Xpress13 - Door Lock connected to the XR type resistor.
        ///ESC - Escutcheon/Free Access reader or Integrated Locking Card Readers type readers. Doors configured with these readers use a 2 second older firmware debouncetimer, rather than a lock debounce configured in the field..
        /// </summary>
        internal static string iStarDoorCloseDebounceTimeToolTipText {
            get {
                return ResourceManager.GetString("iStarDoorCloseDebounceTimeToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to A cluster contains thirty-two I/O points. When cluster users are concerned with a fewer number of I/O points, the cluster must contain the 16-point device (group B points, for example). This field is equal to “1” when the device is wired to the first set of thirty-two I/O points, or is equal to “2” when the device is wired to the second set of thirty-two I/O points. Values of the field are ranging from 1 to 8. In a system configuration (example: iSTAR pro/iSTAR Edge) that includes iSTARs that each contain 16 I/O points, or another I/O device that contains fewer than 32 points, the user may configure the unit as either a “single 32-point cluster” or “two 16-point clusters”..
        /// </summary>
        internal static string iStarDoorClusterIDToolTipText {
            get {
                return ResourceManager.GetString("iStarDoorClusterIDToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to The Cluster Location field relays the slot number containing the Lock..
        /// </summary>
        internal static string iSTARDoorClusterToolTipText {
            get {
                return ResourceManager.GetString("iSTARDoorClusterToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to The value you enter determines how long (KEEP PRESSED FOR SECONDS) the person needs to press the Request-to-Exit button to gain access..
        /// </summary>
        internal static string iStarDoorConditionalAccessDelayToolTipText {
            get {
                return ResourceManager.GetString("iStarDoorConditionalAccessDelayToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Link Status of Conditional Access..
        /// </summary>
        internal static string iStarDoorConditionalAccessRequestEventToolTipText {
            get {
                return ResourceManager.GetString("iStarDoorConditionalAccessRequestEventToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Determines in which time zone Conditional Access should run..
        /// </summary>
        internal static string iStarDoorConditionalAccessScheduleToolTipText {
            get {
                return ResourceManager.GetString("iStarDoorConditionalAccessScheduleToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Indicates whether or not the Conditional Access feature is on..
        /// </summary>
        internal static string iStarDoorConditionalAccessStatusToolTipText {
            get {
                return ResourceManager.GetString("iStarDoorConditionalAccessStatusToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Lets user decide whether or not the door state output should remain active while the Bond Open state or the door switch is open for the door. This applies to the doors with sensors, but aren&apos;t latched open. “Forced Open” or “Held Open” alarms will not occur after “Unlock Time Long” expires when this option is active for the current door..
        /// </summary>
        internal static string iStarDoorContinuouslyActiveToolTipText {
            get {
                return ResourceManager.GetString("iStarDoorContinuouslyActiveToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Controller Class Type shows the controller type like Master, slave etc..
        /// </summary>
        internal static string iStarDoorControllerClassTypeToolTipText {
            get {
                return ResourceManager.GetString("iStarDoorControllerClassTypeToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to controller ID..
        /// </summary>
        internal static string iStarDoorControllerIDToolTipText {
            get {
                return ResourceManager.GetString("iStarDoorControllerIDToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Controller name..
        /// </summary>
        internal static string iStarDoorControllerNameToolTipText {
            get {
                return ResourceManager.GetString("iStarDoorControllerNameToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Allows user to decide when to delay the time once the access is granted. The range is from 1 second to 255 seconds. If this value is set to a high number, there might be a chance that the door can remain unlocked..
        /// </summary>
        internal static string iStarDoorDelayRelockTimeToolTipText {
            get {
                return ResourceManager.GetString("iStarDoorDelayRelockTimeToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to This text presents a variable that is associated with a specific door controller. This number is automatically generated when a Door Controller is configured. This field may be edited by the user. The range is from 0 to 65535 and the Hardware type field can only accept the value of EAC..
        /// </summary>
        internal static string iStarDoorDescription {
            get {
                return ResourceManager.GetString("iStarDoorDescription", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to When user enters a number (from 1 to 65535 range) it is associated with a door. This number is automatically generated when a door is configured. This field may be edited by the user. Note that the iSTAR can only handle hardware type EAC..
        /// </summary>
        internal static string iStarDoorDescriptionToolTipText {
            get {
                return ResourceManager.GetString("iStarDoorDescriptionToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Indicates whether the DSM Alarm is currently set..
        /// </summary>
        internal static string iStarDoorDoorIntrusionZoneStatusToolTipText {
            get {
                return ResourceManager.GetString("iStarDoorDoorIntrusionZoneStatusToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to value ranges from 1 to 8. This is the Lock Cluster Number to which the door reader is wired.
        /// </summary>
        internal static string iStarDoorDoorLockIDToolTipText {
            get {
                return ResourceManager.GetString("iStarDoorDoorLockIDToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to This is the Driver Cluster Number to which Lock’s Bond basis general purpose switch is wired. Contains values ranging from 1 to 8..
        /// </summary>
        internal static string iStarDoorDoorSwitchIDToolTipText {
            get {
                return ResourceManager.GetString("iStarDoorDoorSwitchIDToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Activates or deactivates the 2_person controls..
        /// </summary>
        internal static string iStarDoorDoubleSwipePermissionToolTipText {
            get {
                return ResourceManager.GetString("iStarDoorDoubleSwipePermissionToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to To use 2-person control, a second cardholder must be present with the first cardholder that has the proper permissions and the proper authentication methods. The two-person feature invited this card presentation scenario when something must be already done inside the secured area, such as authentication between 2-cardholders to work together, frequently-modified rosters, or observation of practices by outside personnel. The first cardholder with credentials and the other person with proper authentication must gain the door before the first cardholder credentials will grant access..
        /// </summary>
        internal static string iStarDoorDoubleSwipePersonnelGroupIDToolTipText {
            get {
                return ResourceManager.GetString("iStarDoorDoubleSwipePersonnelGroupIDToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Defines the priority of the 2-person control..
        /// </summary>
        internal static string iStarDoorDoubleSwipePriorityToolTipText {
            get {
                return ResourceManager.GetString("iStarDoorDoubleSwipePriorityToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Allows user to select either Alternate or Regular Schedule Time for the Relock time. They are selected from the Schedules Tool..
        /// </summary>
        internal static string iStarDoorDoubleSwipeRelockScheduleIDToolTipText {
            get {
                return ResourceManager.GetString("iStarDoorDoubleSwipeRelockScheduleIDToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Indicates whether or not this door requires the “two-person” door control (a user tries by presenting credentials for person A and then for person B)..
        /// </summary>
        internal static string iStarDoorDoubleSwipeStatusToolTipText {
            get {
                return ResourceManager.GetString("iStarDoorDoubleSwipeStatusToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to An adjustable value in  seconds indicating the amount of time from the time the sensor on side A of the door signals “change of state” until the system detects that the door is left open. This is a normally open sensor which detects opening of the Hinge Side of the door..
        /// </summary>
        internal static string iStarDoorDSMSideAChangeTimeToolTipText {
            get {
                return ResourceManager.GetString("iStarDoorDSMSideAChangeTimeToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to An adjustable value in seconds indicating the amount of time from the time the sensor on side B of the door signals “change of state” until the system detects that the door is left open. This is a normally closed sensor indicating opening of the Hinge Side of the door..
        /// </summary>
        internal static string iStarDoorDSMSideBChangeTimeToolTipText {
            get {
                return ResourceManager.GetString("iStarDoorDSMSideBChangeTimeToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to The state of the Tamper Alarm when DSM switch has exceeded time and is enabled for Tamper..
        /// </summary>
        internal static string iStarDoorDSMTamperAlarmsEnableStatusToolTipText {
            get {
                return ResourceManager.GetString("iStarDoorDSMTamperAlarmsEnableStatusToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to The state of the Tamper Alarm as this relates to the DSM switch and the criteria for when Tamper alarm is tripped. DSM switch shows Tamper when the contact has exceeded the amount of time allowed (tm1/tm2) for each side..
        /// </summary>
        internal static string iStarDoorDSMTamperStatusToolTipText {
            get {
                return ResourceManager.GetString("iStarDoorDSMTamperStatusToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to The Dual Authentication Option requires a paid for license feature. With this licensing enabled the protract door can be configured so that a personnel with access may be required to present a card and PIN number in order to be able to exit out through the door..
        /// </summary>
        internal static string iStarDoorDualAuthenticationLicenseOverage {
            get {
                return ResourceManager.GetString("iStarDoorDualAuthenticationLicenseOverage", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to An unique numeric value meant to indicate Entry Area number..
        /// </summary>
        internal static string iStarDoorEntryAreaIDToolTipText {
            get {
                return ResourceManager.GetString("iStarDoorEntryAreaIDToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to A unique numeric value meant to indicate Exit Area number..
        /// </summary>
        internal static string iStarDoorExitAreaIDToolTipText {
            get {
                return ResourceManager.GetString("iStarDoorExitAreaIDToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to If user enables this feature, Bond sensor will alert the assigned operator when the door frame forced/held state is active..
        /// </summary>
        internal static string iStarDoorForcedAlarmsEnableStatusToolTipText {
            get {
                return ResourceManager.GetString("iStarDoorForcedAlarmsEnableStatusToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to GUID provides security of rewritable storage and ensures uniqueness across all the systems. This is system generated ID..
        /// </summary>
        internal static string iStarDoorGUIDToolTipText {
            get {
                return ResourceManager.GetString("iStarDoorGUIDToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to If enabled, the Bond sensor will alert the assigned operator of how long the door remains open since the beginning of the maximum door open time in seconds..
        /// </summary>
        internal static string iStarDoorHeldAlarmsEnableStatusToolTipText {
            get {
                return ResourceManager.GetString("iStarDoorHeldAlarmsEnableStatusToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to The Input Directional Link does not drive an actual device on the iSTAR Controller, however it may be used in conjunction with conditional access and link actions in order to identify true entry and exit areas..
        /// </summary>
        internal static string iStarDoorInDirectionalLinkTimeToolTipText {
            get {
                return ResourceManager.GetString("iStarDoorInDirectionalLinkTimeToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Input Links associate system inputs that have a direct relationship with the iSTAR Controller door that they are being associated with..
        /// </summary>
        internal static string iStarDoorInputLink {
            get {
                return ResourceManager.GetString("iStarDoorInputLink", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Description of the input link to identify its usage..
        /// </summary>
        internal static string iStarDoorInputLinkDescription {
            get {
                return ResourceManager.GetString("iStarDoorInputLinkDescription", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Database Door identifier that this input link object is associated with..
        /// </summary>
        internal static string iStarDoorInputLinkDoorIDToolTipText {
            get {
                return ResourceManager.GetString("iStarDoorInputLinkDoorIDToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Globally Unique Identifier that identifies this input link..
        /// </summary>
        internal static string iStarDoorInputLinkGUIDToolTipText {
            get {
                return ResourceManager.GetString("iStarDoorInputLinkGUIDToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Database Input identifier that this door input link object is associated with..
        /// </summary>
        internal static string iStarDoorInputLinkInputIDToolTipText {
            get {
                return ResourceManager.GetString("iStarDoorInputLinkInputIDToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Type of input link that is assigned..
        /// </summary>
        internal static string iStarDoorInputLinkLinkTypeToolTipText {
            get {
                return ResourceManager.GetString("iStarDoorInputLinkLinkTypeToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Database Door Input Link unique identifier that is automatically generated when this object is saved..
        /// </summary>
        internal static string iStarDoorInputLinkObjectIDToolTipText {
            get {
                return ResourceManager.GetString("iStarDoorInputLinkObjectIDToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to unique numeric ID that identifies this reader..
        /// </summary>
        internal static string iStarDoorInReaderIDToolTipText {
            get {
                return ResourceManager.GetString("iStarDoorInReaderIDToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to A unique numeric value meant to indicate Entry and Exit locations..
        /// </summary>
        internal static string iStarDoorInstrusionZoneDisplayNameToolTipText {
            get {
                return ResourceManager.GetString("iStarDoorInstrusionZoneDisplayNameToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Assigns an intrusion zone to a given door..
        /// </summary>
        internal static string iStarDoorInstrusionZoneDisplayToolTipText {
            get {
                return ResourceManager.GetString("iStarDoorInstrusionZoneDisplayToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to DSM output relay state when intrusion zone is armed. Options are Energized or De-Energized..
        /// </summary>
        internal static string iStarDoorIntrusionZoneArmStateToolTipText {
            get {
                return ResourceManager.GetString("iStarDoorIntrusionZoneArmStateToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Met when Arm/Disarm with credentials option is selected for the zone, If enabled allow users to arm and/or disarm intrusion zones by presenting a credential. “Arm/Disarm” means whether or not the DSM alarms are monitored.
        ///0 = Disable.
        ///1 = Arm using the status one to alert..
        /// </summary>
        internal static string iStarDoorIntrusionZoneCardControlToolTipText {
            get {
                return ResourceManager.GetString("iStarDoorIntrusionZoneCardControlToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Indicates whether the zone is to arm when entering or exiting..
        /// </summary>
        internal static string iStarDoorIntrusionZoneDirectionToolTipText {
            get {
                return ResourceManager.GetString("iStarDoorIntrusionZoneDirectionToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to DSM output relay state when intrusion zone is disarmed. Options are Energized or De-Energized..
        /// </summary>
        internal static string iStarDoorIntrusionZoneDisarmStateToolTipText {
            get {
                return ResourceManager.GetString("iStarDoorIntrusionZoneDisarmStateToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to This setting allows editing of door controller objects from the Administrator, however changes from Administrator are downloaded to the SCMP if and only if the Controller are set to Enable the Door on SCMP value=KeepNextGenDoorInSCMop(0)..
        /// </summary>
        internal static string iStarDoorLastModifiedByIDToolTipText {
            get {
                return ResourceManager.GetString("iStarDoorLastModifiedByIDToolTipText", resourceCulture);
            }
        }
    }
}
