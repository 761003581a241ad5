/*
 * Holds the application's setting values with their defaults and records which settings have been
 * changed through their property setters, so that the changes can be carried as one string. Each
 * setter passes its own accessor name (taken by reflection and stripped of its prefix), the new
 * value and the current field value to SetChanged. SetChanged stores name → new value in a shared
 * Hashtable unless loading is flagged or the value is unchanged. SerializeHash turns that table
 * into the string read through AllChangedValue, DeserializeHash rebuilds the table from that
 * string, and ClearChanges empties it.
 */
using System;
using System.Runtime.CompilerServices;


namespace XPressEntry

{
    //This simply stores the setting varaibales used in the app.
    // The options are set in the properties.
    public partial class cSettingsVariables
    {
        /// <summary>
        /// Defaults are assigned straight to the backing fields rather than through the properties,
        /// so none of them pass through SetChanged and a new instance starts with an empty change
        /// table.
        /// </summary>
        public cSettingsVariables()
        {
            m_htAllChangedSettings = null;
            m_bloading = false;
            _iDefaultRole = 2;
            _sChangedSettings = "";
            _bAllowEditingExternalData = false;
            _wiegandFormatData = "a";
            _xPressEntryServerPort = 30000;
            _xPressEntryServerSSLPort = 30001;
            _webSocketPort = 30002;
            _WebSocketPushInterval = 5000;
            _SSLCertThumbprint = "";
            _WebSocketSSL = false;
            _sSLEnabled = false;
            _allowHTTPWhileSSL = false;
            _UseLegacyHTTPServer = true;
            _webOccupancyPort = 30006;
            _userFieldsNotToSync = "";
            _limit = 2500;
            _iPagination = 1000;
            _lastXPEActivity = "";
            _syncDataManagerActivities = false;
            _updateUserCurrentZoneOnVerify = true;
            _exitUserAfterTime = 0m;
            _autoExitWithoutBadgeActivity = false;
            _autoExitBadgeTypeIDs = "";
            _mainAppFunction = "Entry / Exit";
            _requireAdminToAddEdit = true;
            _oDSServer = "";
            _oDSServerPort = -1;
            _oDSUser = "";
            _oDSPass = "";
            _oDSHost = "";
            _nCDoor = "";
            _nCUser = "";
            _nCZone = "";
            _nCCompany = "Company";
            _nCPluralDoor = "";
            _nCPluralUser = "";
            _nCPluralZone = "";
            _nCPluralCompanies = "Companies";
            _nCFirstName = "";
            _nCLastName = "";
            _createEmergencyUserAtMuster = true;
            _employeesHash = "";
            _equipmentHash = "";
            _readersHash = "";
            _doorsHash = "";
            _highlightOccupants = false;
            _occupantHighlightDuration_1 = 4;
            _occupantHighlightDuration_2 = 8;
            _occupantHighlightDuration_3 = 12;
            _bTriggerDataManagerActivities = true;
            _bShowFacilityCodeInGrid = false;
            _bShowBadgeExternalIdInGrid = false;
            _bShowBadgePINInGrid = false;
            _bSyncUsersWithoutBadges = true;
            _bWatchLists = false;
            _sMifareKeyA = "00";
            _sMifareKeyB = "00";
            _sMifareSettings = "00;00;00;00;00;00;00";
            _sMusterEmails = "";
            _sMusterReportName = "Past Muster";
            _bPrintVisitorBadgesOnCheckin = false;
            _iBadgePrintResolution = 1;
            _bFillInBadBadgeScans = true;
            _bEnforceStrictPassword = true;
            _bShowDoorGPSCoordinates = false;
            _bShowGPSColumnsInActivityHistory = false;
            _timeBetweenEmailBatches = 60;
            _iMaxTimeToHoldEmail = 300;
            _iSendEmailIfNotSeen = 20;
            _dataManagerFolder = "";
            _updatedDefaultReportLocation = "";
            _updatedDefaultReportFilesLocation = "";
            _thumbnailQuality = 50;
            _thumbnailSize = 200;
            _handheldSetupNumberDevices = 0;
            _handheldSetupPrefixName = "Handheld ";
            _handheldSetupAutoCreateDoors = false;
            _handheldSetupReaderProfileID = -1;
            _serverHostName = "";
            _disableLessSecureRegistration = false;
            _showReaderMerging = false;
            _showIDScanOptions = false;
            _showReaderTimezones = false;
            _showRFID = true;
            _showTimezones = true;
            _showHolidays = true;
            _showPreRegistration = true;
            _showBadgeLayouts = true;
            _showMusterSites = true;
            _ShowAndSortByLastReaderScan = false;
            _AllowStartMuster = false;
            _MusterUserinMusterZonesOnStart = false;
            _TileImageSize = new System.Drawing.Size(100, 100);
            _MusterTileSize = new System.Drawing.Size(250, 150);
            _OccupancyTileSize = new System.Drawing.Size(250, 150);
            // .NET custom format: month/day, then a 12-hour clock with an AM/PM designator. For
            // example, 14:05:09 on March 7 renders as "03/07 02:05:09 PM".
            _timestampDisplayFormat = "MM/dd hh:mm:ss tt";
            _AutoExitCheckInSeconds = 60;
            _LetsEncryptToken = "";
            _LetsEncryptKey = "";
            _LetsEncryptDomains = "";
            _LetsEncryptEmail = "";
            _LetsEncryptAccountKey = "";
            _LetsEncryptCertRenewalPeriod = 0;
            _ApiV2HttpPort = 8989;
            _ApiV2HttpsPort = 8990;
            _maxActivitySize = 100000;
            _IncludeGUIDINDataManagerLog = false;
            _AES256ZipPassword = true;
            _HTTPCacheAgeLimit = 60;
            _ProcessBadgeActivityPairing = true;
            _RequireSHA256Credentials = false;
            _ValidateData = true;
            _QueueReaderUpdatesForHandheldStatus = true;
            _BShowDoorExternalData2 = false;
            _BDisableUserOccupancy = false;
            // The table is created last, replacing the null assigned at the start; setters need it
            // to exist before they can record anything.
            this.m_htAllChangedSettings = new System.Collections.Hashtable();
        }
        
        /// <summary>
        /// Returns the live table, the same object GetChangedSettings returns, so entries a caller
        /// adds or removes here also change what SerializeHash writes.
        /// </summary>
        public System.Collections.Hashtable AllChanged
        {
            get
            {
                return this.m_htAllChangedSettings;
            }
        }

        /// <summary>
        /// Only as current as the last SerializeHash or DeserializeHash input; it stays "" from the
        /// constructor until something sets it.
        /// </summary>
        public string AllChangedValue
        {
            get
            {
                return _sChangedSettings;
            }
        }

        /// <summary>
        /// Returns true and leaves sErr untouched on success. On an exception, the previous
        /// _sChangedSettings stays as it was, sErr gets the exception message and the result is
        /// false.
        /// </summary>
        public bool SerializeHash(ref string sErr)
        {
            bool bRet = true;
            try
            {
                _sChangedSettings = Ralvaria.Utilities.modGeneral.SerializeDatatoB64(m_htAllChangedSettings); 
            }
            catch (Exception ex)
            {
                sErr = ex.Message;
                bRet = false;
            }
            return bRet;
        }
        /// <summary>
        /// Inverse of SerializeHash. If the stored string is null or empty it returns false with
        /// "Settings do not exist" and keeps the current table, so changes already recorded are not
        /// lost.
        /// </summary>
        public bool DeserializeHash(ref string sErr)
        {
            bool bRet = true;
            try
            {
                if (!string.IsNullOrEmpty(_sChangedSettings))
                {
                    // If the decoded object is not a Hashtable, the cast throws and the catch
                    // reports the failure instead of swapping tables.
                    System.Collections.Hashtable htNew_var = (System.Collections.Hashtable)Ralvaria.Utilities.modGeneral.DeSerializeDataFromB64(_sChangedSettings);
                    m_htAllChangedSettings = htNew_var;
                }
                else
                {
                    sErr = "Settings do not exist";
                    bRet = false;
                }
            }
            catch (Exception ex)
            {
                bRet = false;
                sErr = ex.Message;
            }

            return bRet;
        }

        /// <summary>
        /// Replace strips every occurrence of "get_" or "set_" anywhere in the name, not just a
        /// leading one; e.g. "set_SSLEnabled" becomes "SSLEnabled". The object return type is why
        /// callers wrap it in Convert.ToString.
        /// </summary>
        private object FixMethodName(string sName)
        {
            return sName.Replace("get_", "").Replace("set_", "");
        }

        /// <summary>
        /// Records a setting only when loading is not flagged and the value actually differs. The
        /// key is the property name, so the table maps each changed property to its latest value.
        /// </summary>
        private void SetChanged(string sKey, object value, object previous_value)
        {
            if (!m_bloading)
            {
		// Object.Equals compares boxed values by content and accepts null on either side. For
		// example, setting XPressEntryServerPort to 30000 when it already holds 30000 records
		// nothing. Changing a value twice overwrites the entry, and changing it back to its
		// earlier value still leaves an entry, because the comparison is against the current value
		// rather than the original one.
		if (!Object.Equals(value,previous_value))
		{
                    this.m_htAllChangedSettings[sKey] = value;
		}
            }
        }

        /// <summary>
        /// Empties the table in place, so references obtained from AllChanged or GetChangedSettings
        /// see it empty too; the serialized string in AllChangedValue is not touched.
        /// </summary>
        public void ClearChanges()
        {
            this.m_htAllChangedSettings.Clear();
        }

        public System.Collections.Hashtable GetChangedSettings()
        {
            return this.m_htAllChangedSettings;
        }
        
        public bool BAllowEditingExternalData
        {
            get
            {
                return this._bAllowEditingExternalData;
            }
            set
            {
                // SetChanged must run before the assignment, since it compares against the field's
                // old value; assigning first would make every call look unchanged. Inside this
                // setter GetCurrentMethod reports "set_BAllowEditingExternalData", which becomes
                // the key "BAllowEditingExternalData". Because every setter derives its key this
                // way, renaming a property changes the key written into serialized changes.
                SetChanged(Convert.ToString(this.FixMethodName(System.Reflection.MethodBase.GetCurrentMethod().Name)), value, this._bAllowEditingExternalData);
                this._bAllowEditingExternalData = value;
            }
        }

	    public string SDatabaseName
        {
            get
            {
                return this._sDatabaseName;
            }
            set
            {
                SetChanged(Convert.ToString(this.FixMethodName(System.Reflection.MethodBase.GetCurrentMethod().Name)), value, this._sDatabaseName);
                this._sDatabaseName = value;
            }
        }

	    public int IDBVersion
        {
            get
            {
                return this._iDBVersion;
            }
            set
            {
                // The int values are boxed when passed as objects, and Object.Equals still
                // compares them by value, so 5 versus 5 records no change.
                SetChanged(Convert.ToString(this.FixMethodName(System.Reflection.MethodBase.GetCurrentMethod().Name)), value, this._iDBVersion);
                this._iDBVersion = value;
            }
        }

        public string WiegandFormatData
        {
            get
            {
                return this._wiegandFormatData;
            }
            set
            {
                // Starts as "a" from the constructor. A first assignment of any other text is
                // recorded; assigning "a" again is not.
                SetChanged(Convert.ToString(this.FixMethodName(System.Reflection.MethodBase.GetCurrentMethod().Name)), value, this._wiegandFormatData);
                this._wiegandFormatData = value;
            }
        }

	    public bool ProcessAlphaNumericalBadge
        {
            get
            {
                return this._processAlphaNumericalBadge;
            }
            set
            {
                SetChanged(Convert.ToString(this.FixMethodName(System.Reflection.MethodBase.GetCurrentMethod().Name)), value, this._processAlphaNumericalBadge);
                this._processAlphaNumericalBadge = value;
            }
        }

	    public bool AutoPrintOnEnroll
        {
            get
            {
                return this._autoPrintOnEnroll;
            }
            set
            {
                SetChanged(Convert.ToString(this.FixMethodName(System.Reflection.MethodBase.GetCurrentMethod().Name)), value, this._autoPrintOnEnroll);
                this._autoPrintOnEnroll = value;
            }
        }

	    public bool AutoGenerateOff
        {
            get
            {
                return this._autoGenerateOff;
            }
            set
            {
                SetChanged(Convert.ToString(this.FixMethodName(System.Reflection.MethodBase.GetCurrentMethod().Name)), value, this._autoGenerateOff);
                this._autoGenerateOff = value;
            }
        }

	    public bool AutoIncrementBadge
        {
            get
            {
                return this._autoIncrementBadge;
            }
            set
            {
                SetChanged(Convert.ToString(this.FixMethodName(System.Reflection.MethodBase.GetCurrentMethod().Name)), value, this._autoIncrementBadge);
                this._autoIncrementBadge = value;
            }
        }

	    public bool AutoGenerateDecimal
        {
            get
            {
                return this._autoGenerateDecimal;
            }
            set
            {
                SetChanged(Convert.ToString(this.FixMethodName(System.Reflection.MethodBase.GetCurrentMethod().Name)), value, this._autoGenerateDecimal);
                this._autoGenerateDecimal = value;
            }
        }

	    public bool AutoGenerateHex
        {
            get
            {
                return this._autoGenerateHex;
            }
            set
            {
                SetChanged(Convert.ToString(this.FixMethodName(System.Reflection.MethodBase.GetCurrentMethod().Name)), value, this._autoGenerateHex);
                this._autoGenerateHex = value;
            }
        }

	    public int AutoGenerateMin
        {
            get
            {
                return this._autoGenerateMin;
            }
            set
            {
                SetChanged(Convert.ToString(this.FixMethodName(System.Reflection.MethodBase.GetCurrentMethod().Name)), value, this._autoGenerateMin);
                this._autoGenerateMin = value;
            }
        }

	    public int AutoGenerateMax
        {
            get
            {
                return this._autoGenerateMax;
            }
            set
            {
                SetChanged(Convert.ToString(this.FixMethodName(System.Reflection.MethodBase.GetCurrentMethod().Name)), value, this._autoGenerateMax);
                this._autoGenerateMax = value;
            }
        }


        #region "XPressEntry Server Settings"

        /// <summary>
        /// Defaults set in the constructor place the server, SSL and web socket ports at 30000,
        /// 30001 and 30002, with web occupancy at 30006.
        /// </summary>
        public int XPressEntryServerPort
        {
            get
            {
                return this._xPressEntryServerPort;
            }
            set
            {
                SetChanged(Convert.ToString(this.FixMethodName(System.Reflection.MethodBase.GetCurrentMethod().Name)), value, this._xPressEntryServerPort);
                this._xPressEntryServerPort = value;
            }
        }

        public int XPressEntryServerSSLPort
        {
            get
            {
                return this._xPressEntryServerSSLPort;
            }
            set
            {
                SetChanged(Convert.ToString(this.FixMethodName(System.Reflection.MethodBase.GetCurrentMethod().Name)), value, this._xPressEntryServerSSLPort);
                this._xPressEntryServerSSLPort = value;
            }
        }

        public int WebSocketPushInterval
        {
            get
            {
                return this._WebSocketPushInterval;
            }
            set
            {
                SetChanged(Convert.ToString(this.FixMethodName(System.Reflection.MethodBase.GetCurrentMethod().Name)), value, this._WebSocketPushInterval);
                this._WebSocketPushInterval = value;
            }
        }

        public string SSLCertThumbprint
        {
            get
            {
                return this._SSLCertThumbprint;
            }
            set
            {
                // String equality here is ordinal and by content, so assigning the same thumbprint
                // text from a different string instance records nothing, while text differing only
                // in letter case is recorded as a change.
                SetChanged(Convert.ToString(this.FixMethodName(System.Reflection.MethodBase.GetCurrentMethod().Name)), value, this._SSLCertThumbprint);
                this._SSLCertThumbprint = value;
            }
        }

        public bool WebSocketSSL
        {
            get
            {
                return this._WebSocketSSL;
            }
            set
            {
                SetChanged(Convert.ToString(this.FixMethodName(System.Reflection.MethodBase.GetCurrentMethod().Name)), value, this._WebSocketSSL);
                this._WebSocketSSL = value;
            }
        }
        public bool SSLEnabled
        {
            get
            {
                return this._sSLEnabled;
            }
            set
            {
                // Recorded under the key "SSLEnabled"; a bool toggled true then false leaves the
                // entry holding false rather than removing it.
                SetChanged(Convert.ToString(this.FixMethodName(System.Reflection.MethodBase.GetCurrentMethod().Name)), value, this._sSLEnabled);
                this._sSLEnabled = value;
            }
        }
        public bool AllowHTTPWhileSSL
        {
            get
            {
                return this._allowHTTPWhileSSL;
            }
            set
            {
                SetChanged(Convert.ToString(this.FixMethodName(System.Reflection.MethodBase.GetCurrentMethod().Name)), value, this._allowHTTPWhileSSL);
                this._allowHTTPWhileSSL = value;
            }
        }
        public bool UseLegacyHTTPServer
        {
            get
            {
                return this._UseLegacyHTTPServer;
            }
            set
            {
                SetChanged(Convert.ToString(this.FixMethodName(System.Reflection.MethodBase.GetCurrentMethod().Name)), value, this._UseLegacyHTTPServer);
                this._UseLegacyHTTPServer = value;
            }
        }

        public int WebOccupancyPort
        {
            get
            {
                return this._webOccupancyPort;
            }
            set
            {
                // The key comes from this setter's name, giving "WebOccupancyPort". The old field
                // value is read before the assignment on the next line, as in every other setter.
                SetChanged(Convert.ToString(this.FixMethodName(System.Reflection.MethodBase.GetCurrentMethod().Name)), value, this._webOccupancyPort);
                this._webOccupancyPort = value;
            }

        }
        #endregion
    }
}
