/*
 * Holds configuration limits and static checks for access-control hardware and personnel records.
 * The checks cover text length and allowed characters, IP address format, MAC address range, OSDP
 * reader message settings, and reader counts on iStar controllers. Uniqueness checks query the
 * data service through ClientServerConnection.Instance.FindCollection and stop at the first table
 * that returns a match. The reader-limit path goes from ReadersMaxedOutOniStar to
 * ConfiguredReadersInController, which adds the controller's saved reader count to pending changes
 * found by walking the object's container tree. Some checks report failure by returning false;
 * others throw DataServiceException with ReasonCode set to ValidationError.
 */
namespace LanneDex.NextGen.Common.SecurityObjects
{
    using System;
    using System.Collections.Generic;
    using System.Net;
    using System.Net.Sockets;
    using System.Text.RegularExpressions;
    using LanneDex.CrossFire.Common.ClientInterfaceLayer;
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.Objects;
    using LanneDex.CrossFire.Common.VideoObjects;
    using LanneDex.NextGen.Common.SecurityObjectDefinitions;

    /// <summary>
    /// Stateless apart from the shared compiled IPv4 pattern and the public static tick fields, so
    /// every method can be called in any order. Callers must check the return value of the Boolean
    /// methods; the void methods throw instead.
    /// </summary>
    public static class Validation
    {
        #region Constants
        /// <summary>
        /// IPv4 address pattern
        /// </summary>
        private static Regex regEx =
		new Regex(@"^(25[0-5]|2[0-4]\d|1\d\d|[1-9]\d|[1-9])\.(25[0-5]|2[0-4][0-9]|[01]?\d\d?)\.(25[0-5]|2[0-4]\d|[01]?\d\d?)\.(25[0-5]|2[0-4]\d|[01]?\d\d?)$");

        /// <summary>
        /// Field Length for name fields
        /// </summary>
        public const int NAME_FIELD_LENGTH = 100;

        /// <summary>
        /// Field Length for descripition fields
        /// </summary>
        public const int DESCRIPTION_FIELD_LENGTH = 500;

        /// <summary>
        /// Min Node Address
        /// Since this is a common class, there can be no reference to iSTAR.
        /// </summary>
        public const int NODE_ADDRESS_MINIMUM = 257;

        /// <summary>
        /// Max Node address
        /// Since this is a common class, there can be no reference to iSTAR.
        /// </summary>
        public const int NODE_ADDRESS_MAXIMUM = 999;
        public const int MAX_ALT_SHUNT_TIME_ISTAR = 64800;
        public const int MAX_SHUNT_EXPIRE_TIME_ISTAR = 900;

        /// <summary>
        /// The maximum shunt expire time apc
        /// </summary>
        public const int MAX_SHUNT_EXPIRE_TIME_APC = 240;

        /// <summary>
        /// Max Unlock grace time
        /// </summary>
        public const int MAX_UNLOCK_GRACE_ISTAR = 1000;

        /// <summary>
        /// Max Open grace time
        /// </summary>
        public const int MAX_OPEN_GRACE_ISTAR = 255;

        /// <summary>
        /// The maximum close debounce istar
        /// </summary>
        public const int MAX_CLOSE_DEBOUNCE_ISTAR = 255;

        /// <summary>
        /// The maximum unlock time istar
        /// </summary>
        public const int MAX_UNLOCK_TIME_ISTAR = 255;

        /// <summary>
        /// The maximum delay relock time istar
        /// </summary>
        public const int MAX_DELAY_RELOCK_TIME_ISTAR = 999;

        /// <summary>
        /// The maximum shunt time istar
        /// </summary>
        public const int MAX_SHUNT_TIME_ISTAR = 9999;

        /// <summary>
        /// The maximum shunt time apc
        /// </summary>
        public const int MAX_SHUNT_TIME_APC = 999;

        /// <summary>
        /// Target length for MAC address
        /// </summary>
        public const int MAC_ADDRESS_LENGTH = 12;

        /// <summary>
        /// Min slot number for a reader connected to an ISC
        /// </summary>
        public const int MIN_ISC_READER_SLOT_NUMBER = 1;

        /// <summary>
        /// Max slot number for a reader connected to an ISC
        /// </summary>
        public const int MAX_ISC_READER_SLOT_NUMBER = 2;

        /// <summary>
        /// The minimum slot number for istar reader
        /// </summary>
        public const int MIN_ISTAR_READER_SLOT_NUMBER = 1;

        /// <summary>
        /// The maximum slot number for istar reader
        /// </summary>
        public const int MAX_ISTAR_READER_SLOT_NUMBER = 8;

        /// <summary>
        /// The minimum slot number of iSCBoard
        /// </summary>
        public const int MIN_ISCBOARD_SLOT_NUMBER = 1;

        /// <summary>
        /// The maximum slot number of iSCBoard
        /// </summary>
        public const int MAX_ISCBOARD_SLOT_NUMBER = 6;

        /// <summary>
        /// Max number of bad reads
        /// </summary>
        public const int MAX_ISC_BAD_READS = 7;

        /// <summary>
        /// Max number of invalid cards
        /// </summary>
        public const int MAX_ISC_INVALID_CARD = 7;

        /// <summary>
        /// Max disable timeout
        /// </summary>
        public const int ISC_MAX_DISABLE_TIMEOUT = 3600;

        /// <summary>
        /// Max combined timeout for a normal re-read in=in and normal re-read out 
        /// </summary>
        public const int ISC_MAX_TIMEOUT_BOTH_USED = 300;

        #region MinimumDebounce
        /// <summary>
        /// Minimum Debounce value
        /// </summary>
        public const int MINIMUM_DEBOUNCE_ISC = 0;

        #endregion MinimumDebounce

        #region MaximumDebounce
        /// <summary>
        /// Maximum Debounce value
        /// </summary>
        public const int MAXIMUM_DEBOUNCE_ISC = 60;

        #endregion MaximumDebounce

        #region StaticNobPulseDuration
        /// <summary>
        /// Minimum pulse duration value
        /// </summary>
        public static long MINIMUM_PULSE_DURATION_ISC = (new System.TimeSpan(0, 0, 0000)).Ticks;

        /// <summary>
        /// TimeSpan(0, 0, 060) is sixty seconds, because a leading zero does not mean octal in C#.
        /// The value is stored in ticks of 100 ns, giving 600,000,000, so compare it against tick
        /// values and not against seconds.
        /// </summary>
        public static long MAXIMUM_PULSE_DURATION_ISC = (new System.TimeSpan(0, 0, 060)).Ticks;
        #endregion StaticNobPulseDuration


        #region MinimumPulseDuration  static var
        /// <summary>
        /// Minimum pulse duration value
        /// </summary>
        public static long MINIMUM_PULSE_DURATION_ISTAR = (new System.TimeSpan(0, 0, 0000)).Ticks;
        #endregion MinimumPulseDuration static var


        #region MaximumPulseDuration static var
        /// <summary>
        /// Maximum pulse duration value
        /// </summary>
        public static long MAXIMUM_PULSE_DURATION_ISTAR = (new System.TimeSpan(0, 0, 0100)).Ticks;
        #endregion MaximumPulseDuration static var

        /// <summary>
        /// Minimum Debounce value istar
        /// </summary>
        public const int MINIMUM_DEBOUNCE_ISTAR = 0;

        /// <summary>
        /// Maximum door timers value istar
        /// </summary>
        public const int MAXIMUM_DOOR_TIMERS_ISTAR = 9999;

        /// <summary>
        /// Maximum Debounce value istar
        /// </summary>
        public const int MAXIMUM_DEBOUNCE_ISTAR = 1000;

        /// <summary>
        /// The maximum port cctvswitch
        /// </summary>
        public const int MAXIMUM_PORT_CCTVSWITCH = 65535;

        /// <summary>
        /// Maximum poll period limits
        /// </summary>
        public const int MAXIMUM_POLL_PERIOD = 100;

        /// <summary>
        /// Max Poll timeout delay
        /// </summary>
        public const int MAXIMUM_POLL_TIMEOUT_DELAY = 20;

        /// <summary>
        /// Max Comm Failure Delay
        /// </summary>
        public const int MAXIMUM_COMM_FAILURE_DELAY = 100;

        public const int MAXIMUM_DOUBLE_SWIPE_PRIORITY = 200;

        /// <summary>
        /// Max APC activate input duration
        /// </summary>
        public const int MAXIMUM_APC_ACTIVATE_INPUT_DURATION = 9999;

        /// <summary>
        /// Vendor prefix fill for MAC addresses
        /// </summary>
        public const string LORMEZA_MACADDRESS_FILL = "0050F9";

        /// <summary>
        /// Min OSI MAC address
        /// </summary>
        public const long OSI_MACADDRESS_MIN = 347784347648;

        /// <summary>
        /// Max OSI MAC address
        /// </summary>
        public const long OSI_MACADDRESS_MAX = 347787493375;

        /// <summary>
        /// Max Arming Delay
        /// </summary>
        public const int INTRUSION_ZONE_MAX_ARMING_DELAY = 180;

        /// <summary>
        /// Max Disarm Delay
        /// </summary>
        public const int INTRUSION_ZONE_MAX_DISARM_DELAY = 1230;

        public const int MAX_PRIORITY_VALUE = 200;

        /// <summary>
        /// ReadersMaxedOutOniStar uses these four limits as reached-limit thresholds. The 16-reader
        /// lite limit applies only when the controller's Ultra16Reader flag is set; otherwise lite
        /// controllers use the 8-reader limit.
        /// </summary>
        public const int MAX_ISTAR_ULTRA_READERS = 32;
        public const int MAX_ISTAR_VIDEO_READERS = 8;
        public const int MAX_ISTAR_ULTRA_LITE_READERS = 8;
        public const int MAX_ISTAR_ULTRA_LITE_READERS_16 = 16;
        public const int MAX_APERIO_READERS_PER_HUBBOARD = 8;
        public const int MAX_ULTRA_ACM_WIEGAND_AND_RM_READERS = 8;
        public const int MAX_SCHLAGE_PIM_READERS_ON_PORT = 16;
        public const int MAX_ULTRA_I8_BOARDS = 16;
        public const int MAX_ULTRA_R8_BOARDS = 16;

        public const int COMMMETHOD_MAX_DIAL_INTERVAL_DURING_SCHEDULE = 86400;
        public const int COMMMETHOD_MAX_REDIAL_INTERVAL_DURING_COMM_FAILURE = 90040;
        public const int MAX_READERS_ON_IP_ACM_BOARD = 4;
        public const int MAX_REGULAR_READERS_ON_IP_ACM_BOARD = 2;
        public const int MAX_BLE_READERS_ON_IP_ACM_BOARD = 2;
        public const int MAX_DOORS_PER_IPACM_BOARD = 2;

        public const int MAX_PERSONNEL_FIELDS_PER_SITE = 20;
        public const int MAX_UDF_FIELDS_PER_SITE = 10;
        #endregion

        #region ValidateMethods
        /// <summary>
        /// Returns true for any length up to and including 32768 characters; 32769 returns false. A
        /// null value throws NullReferenceException on the Length access.
        /// </summary>
        public static Boolean ValidatePersonnelUserDefined(string userDefinedValue)
        {
            if (userDefinedValue.Length > 32768)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// The 150-character limit is inclusive and separate from NAME_FIELD_LENGTH and
        /// DESCRIPTION_FIELD_LENGTH. An empty string passes.
        /// </summary>
        public static Boolean ValidateTextFieldLength(string textToValidate)
        {
            if (textToValidate.Length > 150)
            {
                return false;
            }
            return true;
        }
        #endregion ValidateMethods

        #region ServerSideValidation


        /// <summary>
        /// Verifies the IPAddress is correctly formatted
        /// This function will also accept IPv6 formated addresses.
        /// </summary>
        public static bool VerifyIPAddress(string ipAddress)
        {
            // Null is rejected up front by throwing, rather than returning false.
            if (ipAddress == null)
            {
                throw new ArgumentNullException("ipAddress");
            }

            // Perform very simple check for IP address format.
            if (!regEx.IsMatch(ipAddress))
            {
                bool fail = false;

                if (ipAddress.IndexOf(':') <= 0)
                    return false;

                try
                {
                    // IPAddress.Parse throws FormatException for text it cannot read as an
                    // address. Only that exception is caught; any other exception type propagates
                    // to the caller.
                    System.Net.IPAddress.Parse(ipAddress);
                }
                catch (FormatException)
                {
                    fail = true;
                }

                // A successful parse means the colon-bearing string is accepted as an IPv6
                // address.
                if (!fail)
                    return true;
                else
                    return false;
            }
            return true;
        }

        /// <summary>
        /// verifies that the node address is not already in use.
        /// </summary>
        /// <param name="nodeAddressValue">Used as the value to find iSTARULTRA boards configured for</param>
        /// <param name="objectId">Used as the ObjectID to exclude the ISC or iSTAR</param>
        public static bool VerifyNodeAddressUnique(int nodeAddressValue, int objectId)
        {
            // The values line up with the two placeholders in order: the node address, then the
            // object to exclude. The same array is reused for the ISCController query that
            // follows.
            object[] o = { nodeAddressValue, objectId };
            // Looks for any CommPort other than the object being edited that already uses this
            // node address. Passing an objectId that matches no record excludes nothing.
            IDataServiceCollection collection = ClientServerConnection.Instance.FindCollection(typeof(CommPort), "NodeAddress = ? and ObjectID != ?", o) as IDataServiceCollection;
            if (collection != null && collection.Count > 0)
            {
                // The collection is disposed before returning on every path that has a collection,
                // so query results are released after each check.
                collection.Dispose();
                collection = null;
                return false;
            }

            collection.Dispose();
            // The second lookup runs only if no CommPort matched. It repeats the same filter
            // against ISCController records.
            collection = ClientServerConnection.Instance.FindCollection(typeof(ISCController), "NodeAddress = ? and ObjectID != ?", o) as IDataServiceCollection;
            if (collection.Count > 0)
            {
                collection.Dispose();
                collection = null;
                return false;
            }
            collection.Dispose();
            return true;
        }

        /// <summary>
        /// Verifies that the given IP address and TCP port is not already in use.
        /// </summary>
        public static bool VerifyIPAddressUnique(string ipAddress, int objectId)
        {
            object[] o;
            string query;

            // A nonzero objectId adds an "ObjectId != ?" clause so the record being edited does
            // not conflict with itself. With 0, every record counts. Both variants pass false for
            // Template, so template records never cause a conflict.
            if (objectId != 0)
            {
                o = new object[] { ipAddress, objectId, false };
                query = "IPAddress = ? and ObjectId != ? and Template=?";
            }
            else
            {
                o = new object[] { ipAddress, false };
                query = "IPAddress = ? and Template= ?";
            }

            // Every lookup in this method uses paging and the consistent model. Each one returns
            // false at the first table that contains a matching record, so the tables after it are
            // not queried.
            DataServiceCollection collection = ClientServerConnection.Instance.FindCollection(typeof(CommPort), query, o, null, CollectionOptions.UsePaging | CollectionOptions.UseConsistentModel) as DataServiceCollection;

            if (collection != null && collection.Count > 0)
            {
                return false;
            }
            // The same IPAddress filter is applied in turn to ISCController and then to the
            // primary address of iStarController.
            collection = ClientServerConnection.Instance.FindCollection(typeof(ISCController), query, o, null, CollectionOptions.UsePaging | CollectionOptions.UseConsistentModel) as DataServiceCollection;
            if (collection != null && collection.Count > 0)
            {
                return false;
            }
            collection = ClientServerConnection.Instance.FindCollection(typeof(iStarController), query, o, null, CollectionOptions.UsePaging | CollectionOptions.UseConsistentModel) as DataServiceCollection;
            if (collection != null && collection.Count > 0)
            {
                return false;
            }
            string queryIPComms;
            object[] oIPComms;

            // check iSTAGRULTRA board's ip addresses
            if (objectId != 0)
            {
                // iStar controllers carry two more address fields. The address is passed twice so
                // that it is compared against both PCMCIAIPAddress and IPAddress2 in one query.
                queryIPComms = "(PCMCIAIPAddress = ? OR IPAddress2 = ?) and ObjectId != ? and Template = ?";
                oIPComms = new object[] { ipAddress, ipAddress, objectId, false };
            }
            else
            {
                queryIPComms = "(PCMCIAIPAddress = ? OR IPAddress2 = ?) and Template = ?";
                oIPComms = new object[] { ipAddress, ipAddress, false };
            }

            collection = ClientServerConnection.Instance.FindCollection(typeof(iStarController), queryIPComms, oIPComms, null, CollectionOptions.UsePaging | CollectionOptions.UseConsistentModel) as DataServiceCollection;
            if (collection != null && collection.Count > 0)
            {
                return false;
            }
            // check switch's ip addresses
            collection = ClientServerConnection.Instance.FindCollection(typeof(CCTVSwitch), query, o, null, CollectionOptions.UsePaging | CollectionOptions.UseConsistentModel) as DataServiceCollection;
            if (collection != null && collection.Count > 0)
            {
                return false;
            }
            if (objectId != 0)
            {
                // Rebuilds the same IPAddress, ObjectId and Template filter as the first query,
                // and pairs it with the original value array o. The placeholders therefore still
                // line up with the address, the optional id and false.
                queryIPComms = "IPAddress = ? and ObjectId != ? and Template=?";
            }
            else
            {
                queryIPComms = "IPAddress = ? and Template=?";
            }
            collection = ClientServerConnection.Instance.FindCollection(typeof(IPCamera), queryIPComms, o, null, CollectionOptions.UsePaging | CollectionOptions.UseConsistentModel) as DataServiceCollection;
            if (collection != null && collection.Count > 0)
            {
                return false;
            }
            // Video servers and then APC comm ports are checked with the unchanged query and
            // values.
            collection = ClientServerConnection.Instance.FindCollection(typeof(VideoServer), query, o, null, CollectionOptions.UsePaging | CollectionOptions.UseConsistentModel) as DataServiceCollection;
            if (collection != null && collection.Count > 0)
            {
                return false;
            }
            // check APC's ip addresses
            collection = ClientServerConnection.Instance.FindCollection(typeof(CommPortApc), query, o, null, CollectionOptions.UsePaging | CollectionOptions.UseConsistentModel) as DataServiceCollection;
            if (collection != null && collection.Count > 0)
            {
                return false;
            }

            // check iStar IpAcm boards //
            if (objectId != 0)
            {
                // For boards, the third value is the full type name of iStarUltraIPACMBoard
                // instead of the Template flag. Only IP ACM boards are compared, and no template
                // filter is applied to them.
                o = new object[] { ipAddress, objectId, typeof(iStarUltraIPACMBoard).FullName };
                query = "IPAddress = ? and ObjectID != ? and (ClassType = ?)";
            }
            else
            {
                o = new object[] { ipAddress, typeof(iStarUltraIPACMBoard).FullName };
                query = "IPAddress = ? and (ClassType = ?)";
            }

            // A true result means no checked table holds this address outside the object being
            // edited.
            collection = ClientServerConnection.Instance.FindCollection(typeof(iStarBoard), query, o, null, CollectionOptions.UsePaging | CollectionOptions.UseConsistentModel) as DataServiceCollection;
            if (collection != null && collection.Count > 0)
            {
                return false;
            }
            // ok
            return true;
        }

        /// <summary>
        /// Verifies that MAC address is in proper range
        /// </summary>
        /// <param name="MACAddress"></param>
        /// <returns></returns>
        public static bool IsMACAddressInRange(string MACAddress)
        {
            try
            {
                // An empty string returns false without parsing. Otherwise the text is parsed as
                // base 16 and must fall inclusively between OSI_MACADDRESS_MIN and
                // OSI_MACADDRESS_MAX.
                if ((MACAddress != String.Empty) && (Convert.ToInt64(MACAddress, 16) >= OSI_MACADDRESS_MIN) && (Convert.ToInt64(MACAddress, 16) <= OSI_MACADDRESS_MAX))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                // The bare catch turns any parse failure into a validation error, so the caller
                // does not see FormatException or OverflowException. Examples are a non-hex
                // character or a value too large for Int64.
                DataServiceException exception = new DataServiceException("MACAddressConvertToIntError", typeof(iStarController));
                exception.ReasonCode = DataServiceLayerExceptionCode.ValidationError;
                throw exception;
            }
        }
        #endregion ServerSideValidation

        /// <summary>
        /// Two rule sets apply, depending on ProtocolIndex. Each check throws on the first field
        /// that breaks its rule, and each field has its own resource key so the caller can report
        /// which field failed.
        /// </summary>
        public static void ValidateOSDPColumns(IRMReaderLCDMessage message)
        {
            // For the protocol indexes listed here, the message must be changeable and every
            // colour and pattern must lie inside its enum range.
            if (message.ProtocolIndex == 2 || message.ProtocolIndex == 3
                || message.ProtocolIndex == 9 || message.ProtocolIndex == 15
                || message.ProtocolIndex == 57 || message.ProtocolIndex == 69
                || message.ProtocolIndex == 70)
            {
                if (message.IsChangeable == false)
                {
                    DataServiceException exception = new DataServiceException("OSDPMessageIsChangeableInvalidValue", typeof(RMReaderLCDMessage));
                    exception.ReasonCode = DataServiceLayerExceptionCode.ValidationError;
                    throw exception;
                }

                // The range check compares enum values by their underlying numbers, so a value
                // cast from outside Unlit..SolidAmber is rejected even though the enum type can
                // hold it.
                if (message.LEDColor1 < LEDColor.Unlit || message.LEDColor1 > LEDColor.SolidAmber)
                {
                    DataServiceException exception = new DataServiceException("OSDPMessageLEDColor1InvalidValue", typeof(RMReaderLCDMessage));
                    exception.ReasonCode = DataServiceLayerExceptionCode.ValidationError;
                    throw exception;
                }

                if (message.LEDColor2 < LEDColor.Unlit || message.LEDColor2 > LEDColor.SolidAmber)
                {
                    DataServiceException exception = new DataServiceException("OSDPMessageLEDColor2InvalidValue", typeof(RMReaderLCDMessage));
                    exception.ReasonCode = DataServiceLayerExceptionCode.ValidationError;
                    throw exception;
                }

                // Beep and LED patterns share the TimingPattern range from Off to Flash12, with
                // both ends inclusive.
                if (message.BeepPattern < TimingPattern.Off || message.BeepPattern > TimingPattern.Flash12)
                {
                    DataServiceException exception = new DataServiceException("OSDPMessageBeepPatternInvalidValue", typeof(RMReaderLCDMessage));
                    exception.ReasonCode = DataServiceLayerExceptionCode.ValidationError;
                    throw exception;
                }

                if (message.LEDPattern < TimingPattern.Off || message.LEDPattern > TimingPattern.Flash12)
                {
                    DataServiceException exception = new DataServiceException("OSDPMessageLEDPatternInvalidValue", typeof(RMReaderLCDMessage));
                    exception.ReasonCode = DataServiceLayerExceptionCode.ValidationError;
                    throw exception;
                }
            }
            else
            {
                // For every other protocol index, the message must not be changeable and every
                // visual or audible setting must stay at its neutral value, Unlit or Off.
                if (message.IsChangeable == true)
                {
                    DataServiceException exception = new DataServiceException("OSDPMessageIsChangeableInvalidValueTrue", typeof(RMReaderLCDMessage));
                    exception.ReasonCode = DataServiceLayerExceptionCode.ValidationError;
                    throw exception;
                }
                if (message.LEDColor1 != LEDColor.Unlit)
                {
                    DataServiceException exception = new DataServiceException("NotChangeableOSDPMessageLEDColor1InvalidValue", typeof(RMReaderLCDMessage));
                    exception.ReasonCode = DataServiceLayerExceptionCode.ValidationError;
                    throw exception;
                }
                if (message.LEDColor2 != LEDColor.Unlit)
                {
                    DataServiceException exception = new DataServiceException("NotChangeableOSDPMessageLEDColor2InvalidValue", typeof(RMReaderLCDMessage));
                    exception.ReasonCode = DataServiceLayerExceptionCode.ValidationError;
                    throw exception;
                }
                if (message.BeepPattern != TimingPattern.Off)
                {
                    DataServiceException exception = new DataServiceException("NotChangeableOSDPMessageBeepPatternInvalidValue", typeof(RMReaderLCDMessage));
                    exception.ReasonCode = DataServiceLayerExceptionCode.ValidationError;
                    throw exception;
                }
                if (message.LEDPattern != TimingPattern.Off)
                {
                    DataServiceException exception = new DataServiceException("NotChangeableOSDPMessageLEDPatternInvalidValue", typeof(RMReaderLCDMessage));
                    exception.ReasonCode = DataServiceLayerExceptionCode.ValidationError;
                    throw exception;
                }
            }
        }

        /// <summary>
        /// Validation for the displaye name using readers transfering to Hardware.
        /// Valid values are only from decimal 32 to decimal 125.
        /// </summary>
        public static void ValidateDeviceDisplayName(String nameValue, Type objectType)
        {
            String dispName = nameValue;

            // A name of 16 characters passes and 17 fails. An empty string passes both checks, and
            // a null name throws NullReferenceException at this line.
            if (dispName.Length > 16)
            {
                DataServiceException exception = new DataServiceException("DisplayNameTooLong", objectType);
                exception.ReasonCode = DataServiceLayerExceptionCode.ValidationError;
                throw exception;
            }

            bool isValid = true;

            for (int i = 0; i < dispName.Length; i++)
            {
                char singleCharacter = dispName[i];
                // Allowed characters run from space (32) to '}' (125), inclusive. For example,
                // "Door-1" passes, while "Door~1" fails because '~' is 126, and so do tabs and any
                // non-ASCII letter.
                if (singleCharacter < ' ' || singleCharacter > '}')
                {
                    isValid = false;
                    break;
                }
            }

            if (!isValid)
            {
                DataServiceException exception = new DataServiceException("DisplayNameInvalid", objectType);
                exception.ReasonCode = DataServiceLayerExceptionCode.ValidationError;
                throw exception;
            }
        }

        /// <summary>
        /// Returns the number of readers the controller will have after the pending edit. The start
        /// is the controller's ConfiguredReaderCount, taken from the board's controller or from the
        /// controller itself. Any other object type starts at 0.
        /// </summary>
        public static Int32 ConfiguredReadersInController(IDataServiceObject modifiedObject)
        {
            Int32 readerCount = 0;

            if (modifiedObject is IiStarBoard)
            {
                readerCount = ((iStarController)((IiStarBoard)modifiedObject).Controller).ConfiguredReaderCount;
            }
            else if (modifiedObject is IiStarController)
            {
                readerCount = ((iStarController)modifiedObject).ConfiguredReaderCount;
            }

            IDataServiceObject controller = modifiedObject;
            // Climbs the Aggregate chain until it reaches a Controller or an object with no
            // aggregate, so that pending changes are counted across the whole controller tree and
            // not only under the edited object.
            while (controller.Aggregate != null && !(controller is Controller))
            {
                controller = controller.Aggregate;
            }

            // Example: a controller with 30 configured readers, two new readers and one saved
            // reader marked for deletion gives 30 + 2 - 1 = 31.
            readerCount += ModifiedConfiguredReadersInContainers(controller);

            return readerCount;
        }

        /// <summary>
        /// Method to determine if an iStar controller has reached its reader limit.
        /// </summary>
        /// <param name="modifiedObject">the current state of the modified object prior to DataServiceLayer objec.Save()</param>
        /// <returns>true if modifiedObject should have its save canceled</returns>
        public static Boolean ReadersMaxedOutOniStar(IDataServiceObject modifiedObject)
        {
            //See if the parameter is a controller or the board
            IiStarController iStarController = modifiedObject as IiStarController;

            // Accepts either a controller or a board. A board is resolved to its controller, and
            // any other input throws instead of returning a result.
            if (iStarController == null)
            {
                if (modifiedObject is IiStarBoard)
                {
                    iStarController = ((IiStarBoard)modifiedObject).Controller as IiStarController;
                }

                //If still null, this method was incorrectly called.
                if (iStarController == null)
                {
                    throw new DataServiceException("wrong type passed in to bool ReadersMaxedOutOniStar.");
                }
            }

            switch (iStarController.ControllerType)
            {
                case ControllerTypes.iStarUltra:
                case ControllerTypes.iStarUltraSE:
                    // The comparison uses >=, so true means the limit has already been reached. An
                    // Ultra with 32 readers reports true, which blocks adding one more; with 31 it
                    // reports false.
                    return ConfiguredReadersInController(modifiedObject) >= MAX_ISTAR_ULTRA_READERS;
                case ControllerTypes.iStarUltraVideo2:
                case ControllerTypes.iStarUltraVideo:
                    return ConfiguredReadersInController(modifiedObject) >= MAX_ISTAR_VIDEO_READERS;
                case ControllerTypes.iStarUltraLite8:
                case ControllerTypes.iStarUltraLite8Model2:
                    return ConfiguredReadersInController(modifiedObject) >= MAX_ISTAR_ULTRA_LITE_READERS;
                case ControllerTypes.iStarUltraLite16:
                case ControllerTypes.iStarUltraLite16Model3:
                    // Lite 16 models allow 16 readers only when Ultra16Reader is set. Otherwise
                    // the 8-reader lite limit applies.
                    if (iStarController.Ultra16Reader)
                    {
                        return ConfiguredReadersInController(modifiedObject) >= MAX_ISTAR_ULTRA_LITE_READERS_16;
                    }
                    else
                    {
                        return ConfiguredReadersInController(modifiedObject) >= MAX_ISTAR_ULTRA_LITE_READERS;
                    }
                default:
                    // Controller types that are not listed count as maxed out, so saves that
                    // depend on this check are cancelled for them.
                    return true;
            }
        }

        /// <summary>
        /// Walks the container tree recursively. It counts iStarReader objects that are not marked
        /// for deletion and whose ReaderType is in readerTypesCounted, or every such reader when
        /// the list is null. An empty list counts none.
        /// </summary>
        public static int TotalReadersOnModifiedObject(IDataServiceObject modifiedObject, List<ReaderTypes> readerTypesCounted = null)
        {
            int readerCount = 0;
            foreach (IDataServiceObject dso in modifiedObject.Container)
            {
                if (dso is iStarReader && !dso.MarkForDeletion)
                {
                    if (readerTypesCounted == null || readerTypesCounted.Contains(((iStarReader)dso).ReaderType))
                    {
                        readerCount++;
                    }
                }
                else
                {
                    // A reader marked for deletion fails the test above and lands here with every
                    // non-reader child. Its own container is then searched, so only objects nested
                    // under it can add to the count.
                    readerCount += TotalReadersOnModifiedObject(dso,readerTypesCounted);
                }
            }

            return readerCount;
        }

        /// <summary>
        /// Returns the net change in readers that is still pending, not a total. A new reader
        /// counts +1 and a saved reader marked for deletion counts -1. A new reader that is also
        /// marked for deletion counts 0, as does an unchanged saved reader.
        /// </summary>
        public static int ModifiedConfiguredReadersInContainers(IDataServiceObject dataServiceObject)
        {
            int readerCount = 0;

            foreach (IDataServiceObject dso in dataServiceObject.Container)
            {
                // Readers are not searched further; only objects that are not readers are recursed
                // into, so nested containers anywhere below the start object are included.
                if (dso is Reader)
                {
                    if (dso.State == ObjectState.New && !dso.MarkForDeletion)
                    {
                        readerCount++;
                    }
                    else if (dso.State != ObjectState.New && dso.MarkForDeletion)
                    {
                        readerCount--;
                    }
                }
                else
                {
                    readerCount += ModifiedConfiguredReadersInContainers(dso);
                }
            }

            return readerCount;
        }
    }
}
