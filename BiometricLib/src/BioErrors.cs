/*
 * Maps numeric error codes to localized message text. Error2String gets a ResourceManager for the
 * BiometricLib.Strings resources from MiscRoutines. A switch then picks a resource key of the form
 * NAME.Text for the code and returns that resource's string; a code with no case gets the
 * default.Text entry. Biocentric.GetLastError sends its stored error codes here, except code 12,
 * whose text it reads from the driver's message buffer instead.
 */
namespace BiometricLib {
   using System.Resources;

   /// <summary>
   /// Holds no fields, so any instance behaves the same. Biocentric.GetLastError creates a fresh
   /// one for each lookup, and the resources are fetched again inside every Error2String call.
   /// </summary>
   public class BioErrors
   {
        // Translates error codes in strings
        public string Error2String(int errorCode)
        {
            // The resources are loaded on every call rather than cached. Text therefore follows
            // whatever language resource GetLanguageResource returns at the time of the call. The
            // same base name is passed by Biocentric's constructor, so prompt keys such as
            // placeFinger.Text and these error keys come from one resource set.
            MiscRoutines mr = new MiscRoutines();
            string assemblyName = "BiometricLib.Strings";
            ResourceManager r = mr.GetLanguageResource(assemblyName);
            
            // Every case and the default branch assign this variable before break. The compiler's
            // definite-assignment check for the return below therefore holds without an initial
            // value.
            string error;

            // Each case matches one exact integer and ends in break, so there is no fall-through
            // and no range matching. Case order has no effect on which branch runs. That is why
            // the positive codes listed out of order and -701 placed after -753 still resolve
            // correctly.
            switch (errorCode)
            {
                // The first block runs from -1 to -64 but has gaps. A value with no case, such as
                // Error2String(-30), -39, -48, -60 or -63, skips every case and returns the
                // default.Text string.
                case -1: //SENT_UNKNWN_COMMAND
                    // ResourceManager.GetString returns null when no resource with this key is
                    // found for the current culture or its fallbacks. In that case the method
                    // returns null rather than throwing, and every branch behaves the same way.
                    error = r.GetString("SENT_UNKNWN_COMMAND.Text");
                    break;
                case -2: //SENT_CKSUM
                    error = r.GetString("SENT_CKSUM.Text");
                    break;
                case -3: //SENT_LEN
                    error = r.GetString("SENT_LEN.Text");
                    break;
                case -4: //MV1100_BUSY
                    error = r.GetString("MV1100_BUSY.Text");
                    break;
                case -5: //SENT_UNKNOWN
                    error = r.GetString("SENT_UNKNOWN.Text");
                    break;
                case -6: //DOWNLOAD_TMO
                    error = r.GetString("DOWNLOAD_TMO.Text");
                    break;
                case -7: //INVAL_BAUD
                    error = r.GetString("INVAL_BAUD.Text");
                    break;
                case -8: //INVAL_STOP_BITS
                    error = r.GetString("INVAL_STOP_BITS.Text");
                    break;
                case -9: //INVAL_NETID
                    error = r.GetString("INVAL_NETID.Text");
                    break;
                case -10: //SENSOR_PARAM
                    error = r.GetString("SENSOR_PARAM.Text");
                    break;
                case -11: //INVAL_TEMP_ID
                    error = r.GetString("INVAL_TEMP_ID.Text");
                    break;
                case -12: //INVAL_TEMP_INDEX
                    error = r.GetString("INVAL_TEMP_INDEX.Text");
                    break;
                case -13: //WRITING_DATA
                    error = r.GetString("WRITING_DATA.Text");
                    break;
                case -14: //STORE_EXHAUST
                    error = r.GetString("STORE_EXHAUST.Text");
                    break;
                case -15: //INVAL_THRESH
                    error = r.GetString("INVAL_THRESH.Text");
                    break;
                case -16: //NO_FINGER_DETECT
                    error = r.GetString("NO_FINGER_DETECT.Text");
                    break;
                case -17: //READING_DATA
                    error = r.GetString("READING_DATA.Text");
                    break;
                case -18: //LIST_SIZE
                    error = r.GetString("LIST_SIZE.Text");
                    break;
                case -19: //WIEGAND_ID_EXIST
                    error = r.GetString("WIEGAND_ID_EXIST.Text");
                    break;
                case -20: //TABLE_FULL
                    error = r.GetString("TABLE_FULL.Text");
                    break;
                case -21: //MEM_ALLOC
                    error = r.GetString("MEM_ALLOC.Text");
                    break;
                case -22: //INVAL_TEMP_TYPE
                    error = r.GetString("INVAL_TEMP_TYPE.Text");
                    break;
                case -23: //TMO
                    error = r.GetString("TMO.Text");
                    break;
                case -24: //INVAL_OPTION
                    error = r.GetString("INVAL_OPTION.Text");
                    break;
                case -25: //MAX_INDEX
                    error = r.GetString("MAX_INDEX.Text");
                    break;
                case -26: //INVAL_DATA_SIZE
                    error = r.GetString("INVAL_DATA_SIZE.Text");
                    break;
                case -27: //UPDATING_TEMPLATES
                    error = r.GetString("UPDATING_TEMPLATES.Text");
                    break;
                case -28: //ADMIN_LEVEL_DIFFERS
                    error = r.GetString("ADMIN_LEVEL_DIFFERS.Text");
                    break;
                case -32: //INVAL_WIEGAND_FORMAT
                    error = r.GetString("INVAL_WIEGAND_FORMAT.Text");
                    break;
                case -33: //INVAL_SENSOR
                    error = r.GetString("INVAL_SENSOR.Text");
                    break;
                // Codes -34 and -35 both look up INVAL_KEY.Text. A caller that only sees the
                // returned string cannot tell these two codes apart.
                case -34: //INVAL_KEY
                    error = r.GetString("INVAL_KEY.Text");
                    break;
                case -35: //INVAL_KEY
                    error = r.GetString("INVAL_KEY.Text");
                    break;
                case -36: //OUTPUT_LOCKED
                    error = r.GetString("OUTPUT_LOCKED.Text");
                    break;
                case -37: //INVAL_WGND_FMT_COMBO
                    error = r.GetString("INVAL_WGND_FMT_COMBO.Text");
                    break;
                case -38: //INVAL_PROG
                    error = r.GetString("INVAL_PROG.Text");
                    break;
                case -40: //PORT_LOCKED
                    error = r.GetString("PORT_LOCKED.Text");
                    break;
                case -41: //PORT_LOCKED_PASSWORD
                    error = r.GetString("PORT_LOCKED_PASSWORD.Text");
                    break;
                case -42: //OPERATION_FAILED
                    error = r.GetString("OPERATION_FAILED.Text");
                    break;
                case -43: //FINGER_ON_SENSOR
                    error = r.GetString("FINGER_ON_SENSOR.Text");
                    break;
                case -44: //PIC_NOT_SUPPORT
                    error = r.GetString("PIC_NOT_SUPPORT.Text");
                    break;
                case -45: //TEMP_NOT_IDENTIFY
                    error = r.GetString("TEMP_NOT_IDENTIFY.Text");
                    break;
                case -46: //TEMP_NOT_ONE_TO_ONE
                    error = r.GetString("TEMP_NOT_ONE_TO_ONE.Text");
                    break;
                case -47: //INVALID_SECURITY
                    error = r.GetString("INVALID_SECURITY.Text");
                    break;
                case -49: //INVALID_ENROLL_TYPE
                    error = r.GetString("INVALID_ENROLL_TYPE.Text");
                    break;
                case -50: //INVALID_DELETE_TYPE
                    error = r.GetString("INVALID_DELETE_TYPE.Text");
                    break;
                case -51: //UNSUPPORTED_SENSOR_TYPE
                    error = r.GetString("UNSUPPORTED_SENSOR_TYPE.Text");
                    break;
                case -52: //MV1100_ESI_TIMEOUT
                    error = r.GetString("MV1100_ESI_TIMEOUT.Text");
                    break;
                case -53: //ESI_INVALID_RESPONSE
                    error = r.GetString("ESI_INVALID_RESPONSE.Text");
                    break;
                case -54: //INVALID_V_SERIES_PORT_MODE
                    error = r.GetString("INVALID_V_SERIES_PORT_MODE.Text");
                    break;
                case -55: //INVALID_V_SERIES_GPO_MODE
                    error = r.GetString("INVALID_V_SERIES_GPO_MODE.Text");
                    break;
                case -56: //INVALID_PRODUCT_NOT_V_SERIES
                    error = r.GetString("INVALID_PRODUCT_NOT_V_SERIES.Text");
                    break;
                case -57: //INVALID_V_SERIES_FUNCTION
                    error = r.GetString("INVALID_V_SERIES_FUNCTION.Text");
                    break;
                case -58: //ESI_BOOT_UP_DELAY
                    error = r.GetString("ESI_BOOT_UP_DELAY.Text");
                    break;
                case -59: //INVALID_V_SMART_PORT_MODE
                    error = r.GetString("INVALID_V_SMART_PORT_MODE.Text");
                    break;
                case -61: //ESI_INVALID_HOST_MODE
                    error = r.GetString("ESI_INVALID_HOST_MODE.Text");
                    break;
                case -62: //INVALID_WIEGAND_ACTION
                    error = r.GetString("INVALID_WIEGAND_ACTION.Text");
                    break;
                case -64: //FIRM_REVERT_NOT_ALLOWED
                    error = r.GetString("FIRM_REVERT_NOT_ALLOWED.Text");
                    break;
                // Codes -100 through -120 form an unbroken run, and each has its own key.
                case -100: //REC_UNIDENTIFIED
                    error = r.GetString("REC_UNIDENTIFIED.Text");
                    break;
                case -101: //ERROR
                    error = r.GetString("ERROR.Text");
                    break;
                case -102: //PORTACCESS
                    error = r.GetString("PORTACCESS.Text");
                    break;
                case -103: //REC_TIMEOUT
                    error = r.GetString("REC_TIMEOUT.Text");
                    break;
                case -104: //NO_DATA_RECEIVED
                    error = r.GetString("NO_DATA_RECEIVED.Text");
                    break;
                case -105: //ACK_REC_NO_REQ
                    error = r.GetString("ACK_REC_NO_REQ.Text");
                    break;
                case -106: //WRITEPORT
                    error = r.GetString("WRITEPORT.Text");
                    break;
                case -107: //READPORT
                    error = r.GetString("READPORT.Text");
                    break;
                case -108: //FLOWCONTROLCHANGE
                    error = r.GetString("FLOWCONTROLCHANGE.Text");
                    break;
                case -109: //GETCOMMSTATE
                    error = r.GetString("GETCOMMSTATE.Text");
                    break;
                case -110: //SETCOMMSTATE
                    error = r.GetString("SETCOMMSTATE.Text");
                    break;
                case -111: //PURGERX
                    error = r.GetString("PURGERX.Text");
                    break;
                case -112: //PURGETX
                    error = r.GetString("PURGETX.Text");
                    break;
                case -113: //CLOSECOMM
                    error = r.GetString("CLOSECOMM.Text");
                    break;
                case -114: //FRAMING
                    error = r.GetString("FRAMING.Text");
                    break;
                case -115://IO
                    error = r.GetString("IO.Text");
                    break;
                case -116: //PORTMODE
                    error = r.GetString("PORTMODE.Text");
                    break;
                case -117: //UARTOVERUN
                    error = r.GetString("UARTOVERUN.Text");
                    break;
                case -118: //PORTOVERUN
                    error = r.GetString("PORTOVERUN.Text");
                    break;
                case -119: //PARITY
                    error = r.GetString("PARITY.Text");
                    break;
                case -120: //TXFULL
                    error = r.GetString("TXFULL.Text");
                    break;
                // In this block -201 and -206 have no case, so they fall to the default text,
                // while -202 to -205 and -207 have their own keys.
                case -202: //REC_CKSUM
                    error = r.GetString("REC_CKSUM.Text");
                    break;
                case -203: //REC_ERRPACKET
                    error = r.GetString("REC_ERRPACKET.Text");
                    break;
                case -204: //ACK_LEN
                    error = r.GetString("ACK_LEN.Text");
                    break;
                case -205: //INVALID_SYNCWORD
                    error = r.GetString("INVALID_SYNCWORD.Text");
                    break;
                case -207: //COMMAND_MISMATCH
                    error = r.GetString("COMMAND_MISMATCH.Text");
                    break;
                // Only -302 and -303 are handled in the -300 range. For example, -301 returns
                // default.Text.
                case -302: //PCKT2LRG
                    error = r.GetString("PCKT2LRG.Text");
                    break;
                case -303: //PCKT2SML
                    error = r.GetString("PCKT2SML.Text");
                    break;
                // Codes -401 to -411 are covered except -409, which reaches the default branch.
                case -401: //INVALIDPORT
                    error = r.GetString("INVALIDPORT.Text");
                    break;
                case -402: //INVALIDPORTHANDLE
                    error = r.GetString("INVALIDPORTHANDLE.Text");
                    break;
                case -403: //FLOWCONTROLMODE
                    error = r.GetString("FLOWCONTROLMODE.Text");
                    break;
                case -404: //PARAMETER_ONE
                    error = r.GetString("PARAMETER_ONE.Text");
                    break;
                case -405: //PARAMETER_TWO
                    error = r.GetString("PARAMETER_TWO.Text");
                    break;
                case -406: //PARAMETER_THREE
                    error = r.GetString("PARAMETER_THREE.Text");
                    break;
                case -407: //PARAMETER_FOUR
                    error = r.GetString("PARAMETER_FOUR.Text");
                    break;
                case -408: //TEMPLATEDATA
                    error = r.GetString("TEMPLATEDATA.Text");
                    break;
                case -410: //BAUDRATE
                    error = r.GetString("BAUDRATE.Text");
                    break;
                case -411: //N_DATABYTES
                    error = r.GetString("N_DATABYTES.Text");
                    break;
                case -501: //DATA_MONITOR_RUN
                    error = r.GetString("DATA_MONITOR_RUN.Text");
                    break;
                // Codes -501 and -601 both return the DATA_MONITOR_RUN.Text string, so the two
                // codes give the same message.
                case -601: //DATA_MONITOR_RUN( ULONG nPort );
                    error = r.GetString("DATA_MONITOR_RUN.Text");
                    break;
                // The -700 block is sparse: only the listed values have keys, and others such as
                // -704 or -710 get the default text. -701 is matched further down, which works
                // because case position does not matter.
                case -702: //ESI_INVALID_CHECKSUM
                    error = r.GetString("ESI_INVALID_CHECKSUM.Text");
                    break;
                case -703: //ESI_INVALID_PACKETLENGTH
                    error = r.GetString("ESI_INVALID_PACKETLENGTH.Text");
                    break;
                case -705: //ESI_UNKNOWN
                    error = r.GetString("ESI_UNKNOWN.Text");
                    break;
                case -707: //ESI_INVALID_BAUD
                    error = r.GetString("ESI_INVALID_BAUD.Text");
                    break;

                case -711: //ESI_INVALID_TEMPLATE
                    error = r.GetString("ESI_INVALID_TEMPLATE.Text");
                    break;
                case -712: //ESI_INVALID_INDEX
                    error = r.GetString("ESI_INVALID_INDEX.Text");
                    break;
                case -713: //ESI_ERROR_WRITING
                    error = r.GetString("ESI_ERROR_WRITING.Text");
                    break;
                case -714: //ESI_ERROR_STORAGE_FULL
                    error = r.GetString("ESI_ERROR_STORAGE_FULL.Text");
                    break;
                case -717: //ESI_ERROR_READING
                    error = r.GetString("ESI_ERROR_READING.Text");
                    break;
                case -723: //ESI_TIMEOUT
                    error = r.GetString("ESI_TIMEOUT.Text");
                    break;
                case -724: //ESI_INVALID_OPTION
                    error = r.GetString("ESI_INVALID_OPTION.Text");
                    break;
                case -734: //ESI_INVALID_KEY
                    error = r.GetString("ESI_INVALID_KEY.Text");
                    break;
                case -738: //ESI_INVALID_PROGRAM
                    error = r.GetString("ESI_INVALID_PROGRAM.Text");
                    break;

                case -750: //ESI_DEFAULT_KEY_USED
                    error = r.GetString("ESI_DEFAULT_KEY_USED.Text");
                    break;

                case -751: //ESI_INVALID_SITE_KEY
                    error = r.GetString("ESI_INVALID_SITE_KEY.Text");
                    break;
                case -752: //ESI_INVALID_LAYOUT_PACKET
                    error = r.GetString("ESI_INVALID_LAYOUT_PACKET.Text");
                    break;
                // Codes -752 and -753 share ESI_INVALID_LAYOUT_PACKET.Text, so both produce one
                // message.
                case -753: //ESI_INVALID_LAYOUT_PACKET
                    error = r.GetString("ESI_INVALID_LAYOUT_PACKET.Text");
                    break;
                case -701: //ESI_UNKNOWN_COMMAND
                    error = r.GetString("ESI_UNKNOWN_COMMAND.Text");
                    break;

                case -755: //ESI_READER_ERROR
                    error = r.GetString("ESI_READER_ERROR.Text");
                    break;
                // Biocentric.Accept stores -754 when QC_WriteEnrollment returns -9. That driver
                // result therefore reaches this case and returns the ESI_CARDNOTPRESENT.Text
                // string. For example, a write returning -9 gives m_err -754, and then
                // GetLastError returns this text.
                case -754: //ESI_CARDNOTPRESENT
                    error = r.GetString("ESI_CARDNOTPRESENT.Text");
                    break;

                case -756: //ESI_ID_NOT_AVAILABLE
                    error = r.GetString("ESI_ID_NOT_AVAILABLE.Text");
                    break;
                case -757: //ESI_CARDCHECKSUM
                    error = r.GetString("ESI_CARDCHECKSUM.Text");
                    break;
                case -758: //ESI_WRITEDISABLED
                    error = r.GetString("ESI_WRITEDISABLED.Text");
                    break;
                case -759: //ESI_AUTO_KEY_UPDATE_DISABLED
                    error = r.GetString("ESI_AUTO_KEY_UPDATE_DISABLED.Text");
                    break;

                // The positive codes are set directly by Biocentric. Code 4 comes from the site
                // password check in Capture, 5 from calls made before InitComm succeeds, 6 from a
                // negative card number, 7 from a finger index outside 0 to 2, and 9 and 10 from
                // failed port or sensor setup in InitComm. Code 11 comes from a failed capture, 13
                // from a failed Login, and 14 from an exception while writing central storage.
                case 7: //INVALID_FINGER_INDEX
                    error = r.GetString("INVALID_FINGER_INDEX.Text");
                    break;
                case 6: //INVALID_CARD_NUMBER
                    error = r.GetString("INVALID_CARD_NUMBER.Text");
                    break;
                case 5: //DEVICE_NOT_INITIALIZED
                    error = r.GetString("DEVICE_NOT_INITIALIZED.Text");
                    break;
                case 15: //INVALID_PASSWORD
                    error = r.GetString("INVALID_PASSWORD.Text");
                    break;
                case 14: //FILE_IO_ERROR
                    error = r.GetString("FILE_IO_ERROR.Text");
                    break;
                case 13: //LOGIN_FAILED
                    error = r.GetString("LOGIN_FAILED.Text");
                    break;
                case 11: //CAPTURE_ERROR
                    error = r.GetString("CAPTURE_ERROR.Text");
                    break;
                case 10: //NO_DEVICE
                    error = r.GetString("NO_DEVICE.Text");
                    break;
                case 9: //BAD_PORT
                    error = r.GetString("BAD_PORT.Text");
                    break;
                case 8: //DLL_INI_ERROR
                    error = r.GetString("DLL_INI_ERROR.Text");
                    break;
                case 4: //INVALID_SITE_CODE
                    error = r.GetString("INVALID_SITE_CODE.Text");
                    break;
                // This branch handles 0, 12 and any code without a case above. Code 12 is not
                // listed because Biocentric.GetLastError returns its driver message buffer for
                // that code instead of calling this method. A direct Error2String(12) call still
                // gets default.Text.
                default:
                    error = r.GetString("default.Text");
                    break;
            }//switch

            // Returns the looked-up text as is. This can be null when the active resources lack
            // the chosen key, so callers that display it should allow for that.
            return error;
        }//Error2String()
    } // class BioErrors
}//namespace BiometricLib
