/*
 * Holds one group of settings on cSettingsVariables: muster e-mail, Mifare, badge printing, GPS
 * display, e-mail timing, report and data folders, thumbnails and handheld setup. Each getter
 * returns its backing field unchanged. Each setter first makes sure a static key for that property
 * is cached, then calls SetChanged with the key, the new value and the old value, and only after
 * that overwrites the field. The static key caches are the only state shared between instances.
 * Each cache is filled lazily, the first time its own setter runs.
 */
namespace XPressEntry
{
    using System;
    using System.Reflection;
    using Microsoft.VisualBasic.CompilerServices;

    public partial class cSettingsVariables
    {
        /// <summary>
        /// Per-property caches of the key passed to SetChanged. Being static, one value serves
        /// every cSettingsVariables instance. Each stays null until its matching setter first runs,
        /// and the getters never read them.
        /// </summary>
        private static string _iInterpretRawBadgeSecondsName;
        private static string _sMifareKeyAName;
        private static string _sMifareKeyBName;
        private static string _sMifareSettingsName;
        private static string _sMusterEmailsName;
        private static string _bEnableMusterEmailsName;
        private static string _sMusterReportNameName;
        private static string _bPrintVisitorBadgesOnCheckinName;
        private static string _iBadgePrintResolutionName;
        private static string _bFillInBadBadgeScansName;
        private static string _bEnforceStrictPasswordName;
        private static string _bShowDoorGPSCoordinatesName;
        private static string _bShowGPSColumnsInActivityHistoryName;
        /// <summary>
        /// This field has no type prefix, unlike its neighbours, but it follows the same rule: it
        /// holds the key for TimeBetweenEmailBatches only, and only that setter fills it.
        /// </summary>
        private static string _timeBetweenEmailBatchesName;
        private static string _iMaxTimeToHoldEmailName;
        private static string _iSendEmailIfNotSeenName;
        private static string _dataManagerFolderName;
        private static string _updatedDefaultReportLocationName;
        private static string _updatedDefaultReportFilesLocationName;
        private static string _thumbnailQualityName;
        private static string _thumbnailSizeName;
        private static string _handheldSetupNumberDevicesName;
        private static string _handheldSetupPrefixNameName;
        private static string _handheldSetupAutoCreateDoorsName;
        private static string _handheldSetupRegistrationExpiresName;
        /// <summary>
        /// A new property in this group needs its own field here. If two setters shared one field,
        /// whichever setter ran first would fix the key for both.
        /// </summary>
        private static string _handheldSetupReaderProfileIDName;

        /// <summary>
        /// The getter has no side effects. All change reporting happens in the setter, so reading a
        /// setting never reaches SetChanged.
        /// </summary>
        public int IInterpretRawBadgeSeconds
        {
            get
            {
                return this._iInterpretRawBadgeSeconds;
            }
            set
            {
                // Reflection runs only while the cache is null, so GetCurrentMethod is called once
                // per property for the life of the static field, not on every assignment.
                if (_iInterpretRawBadgeSecondsName == null)
                {
                    _iInterpretRawBadgeSecondsName = Conversions.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name));
                }
                // SetChanged is called before the field is overwritten, so its third argument is
                // still the previous value. Swapping this line with the next would pass the new
                // value as both the new and the old value.
                this.SetChanged(_iInterpretRawBadgeSecondsName, value, this._iInterpretRawBadgeSeconds);
                this._iInterpretRawBadgeSeconds = value;
            }
        }

        /// <summary>
        /// The key string is stored and forwarded exactly as given. No length, format or null check
        /// is made here.
        /// </summary>
        public string SMifareKeyA
        {
            get
            {
                return this._sMifareKeyA;
            }
            set
            {
                // The null test is the only "not yet computed" marker, which is why none of these
                // caches gets a value where it is declared.
                if (_sMifareKeyAName == null)
                {
                    _sMifareKeyAName = Conversions.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name));
                }
                this.SetChanged(_sMifareKeyAName, value, this._sMifareKeyA);
                this._sMifareKeyA = value;
            }
        }

        public string SMifareKeyB
        {
            get
            {
                return this._sMifareKeyB;
            }
            set
            {
                if (_sMifareKeyBName == null)
                {
                    _sMifareKeyBName = Conversions.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name));
                }
                // The same order as every other setter: new value first, then the still-unchanged
                // old one, then the assignment.
                this.SetChanged(_sMifareKeyBName, value, this._sMifareKeyB);
                this._sMifareKeyB = value;
            }
        }

        public string SMifareSettings
        {
            get
            {
                return this._sMifareSettings;
            }
            set
            {
                if (_sMifareSettingsName == null)
                {
                    _sMifareSettingsName = Conversions.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name));
                }
                // SetChanged is reached on every assignment, even when value equals
                // _sMifareSettings, because this setter makes no comparison of its own.
                this.SetChanged(_sMifareSettingsName, value, this._sMifareSettings);
                this._sMifareSettings = value;
            }
        }

        public string SMusterEmails
        {
            get
            {
                return this._sMusterEmails;
            }
            set
            {
                if (_sMusterEmailsName == null)
                {
                    // The key comes from this accessor's own name, so it differs from the one
                    // cached for BEnableMusterEmails even though the two settings sit side by
                    // side.
                    _sMusterEmailsName = Conversions.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name));
                }
                this.SetChanged(_sMusterEmailsName, value, this._sMusterEmails);
                this._sMusterEmails = value;
            }
        }

        /// <summary>
        /// Bool settings use the same pattern. Here SetChanged gets bool arguments, just as the
        /// other setters pass it int, string and DateTime values.
        /// </summary>
        public bool BEnableMusterEmails
        {
            get
            {
                return this._bEnableMusterEmails;
            }
            set
            {
                if (_bEnableMusterEmailsName == null)
                {
                    _bEnableMusterEmailsName = Conversions.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name));
                }
                this.SetChanged(_bEnableMusterEmailsName, value, this._bEnableMusterEmails);
                this._bEnableMusterEmails = value;
            }
        }

        public string SMusterReportName
        {
            get
            {
                return this._sMusterReportName;
            }
            set
            {
                if (_sMusterReportNameName == null)
                {
                    // The doubled Name in this cache field's name is the property name
                    // SMusterReportName plus the suffix every cache field carries.
                    _sMusterReportNameName = Conversions.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name));
                }
                this.SetChanged(_sMusterReportNameName, value, this._sMusterReportName);
                this._sMusterReportName = value;
            }
        }

        public bool BPrintVisitorBadgesOnCheckin
        {
            get
            {
                return this._bPrintVisitorBadgesOnCheckin;
            }
            set
            {
                if (_bPrintVisitorBadgesOnCheckinName == null)
                {
                    _bPrintVisitorBadgesOnCheckinName = Conversions.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name));
                }
                this.SetChanged(_bPrintVisitorBadgesOnCheckinName, value, this._bPrintVisitorBadgesOnCheckin);
                this._bPrintVisitorBadgesOnCheckin = value;
            }
        }

        /// <summary>
        /// Any int is accepted, including zero and negatives. No range is enforced at this point.
        /// </summary>
        public int IBadgePrintResolution
        {
            get
            {
                return this._iBadgePrintResolution;
            }
            set
            {
                if (_iBadgePrintResolutionName == null)
                {
                    _iBadgePrintResolutionName = Conversions.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name));
                }
                this.SetChanged(_iBadgePrintResolutionName, value, this._iBadgePrintResolution);
                this._iBadgePrintResolution = value;
            }
        }

        public bool BFillInBadBadgeScans
        {
            get
            {
                return this._bFillInBadBadgeScans;
            }
            set
            {
                if (_bFillInBadBadgeScansName == null)
                {
                    _bFillInBadBadgeScansName = Conversions.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name));
                }
                this.SetChanged(_bFillInBadBadgeScansName, value, this._bFillInBadBadgeScans);
                this._bFillInBadBadgeScans = value;
            }
        }

        /// <summary>
        /// Assigning true only changes this field and reports the change. Nothing in this setter
        /// acts on existing passwords.
        /// </summary>
        public bool BEnforceStrictPassword
        {
            get
            {
                return this._bEnforceStrictPassword;
            }
            set
            {
                if (_bEnforceStrictPasswordName == null)
                {
                    _bEnforceStrictPasswordName = Conversions.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name));
                }
                this.SetChanged(_bEnforceStrictPasswordName, value, this._bEnforceStrictPassword);
                this._bEnforceStrictPassword = value;
            }
        }

        /// <summary>
        /// This flag and BShowGPSColumnsInActivityHistory are independent, with separate keys and
        /// fields, so setting one never changes the other.
        /// </summary>
        public bool BShowDoorGPSCoordinates
        {
            get
            {
                return this._bShowDoorGPSCoordinates;
            }
            set
            {
                if (_bShowDoorGPSCoordinatesName == null)
                {
                    _bShowDoorGPSCoordinatesName = Conversions.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name));
                }
                this.SetChanged(_bShowDoorGPSCoordinatesName, value, this._bShowDoorGPSCoordinates);
                this._bShowDoorGPSCoordinates = value;
            }
        }

        public bool BShowGPSColumnsInActivityHistory
        {
            get
            {
                return this._bShowGPSColumnsInActivityHistory;
            }
            set
            {
                if (_bShowGPSColumnsInActivityHistoryName == null)
                {
                    _bShowGPSColumnsInActivityHistoryName = Conversions.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name));
                }
                this.SetChanged(_bShowGPSColumnsInActivityHistoryName, value, this._bShowGPSColumnsInActivityHistory);
                this._bShowGPSColumnsInActivityHistory = value;
            }
        }

        /// <summary>
        /// A raw int is stored with no unit conversion, and the getter returns exactly what was
        /// last assigned.
        /// </summary>
        public int TimeBetweenEmailBatches
        {
            get
            {
                return this._timeBetweenEmailBatches;
            }
            set
            {
                if (_timeBetweenEmailBatchesName == null)
                {
                    _timeBetweenEmailBatchesName = Conversions.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name));
                }
                this.SetChanged(_timeBetweenEmailBatchesName, value, this._timeBetweenEmailBatches);
                this._timeBetweenEmailBatches = value;
            }
        }

        public int IMaxTimeToHoldEmail
        {
            get
            {
                return this._iMaxTimeToHoldEmail;
            }
            set
            {
                if (_iMaxTimeToHoldEmailName == null)
                {
                    _iMaxTimeToHoldEmailName = Conversions.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name));
                }
                this.SetChanged(_iMaxTimeToHoldEmailName, value, this._iMaxTimeToHoldEmail);
                this._iMaxTimeToHoldEmail = value;
            }
        }

        /// <summary>
        /// As with the other int settings, the value passes straight through to SetChanged and the
        /// field, unchecked.
        /// </summary>
        public int ISendEmailIfNotSeen
        {
            get
            {
                return this._iSendEmailIfNotSeen;
            }
            set
            {
                if (_iSendEmailIfNotSeenName == null)
                {
                    _iSendEmailIfNotSeenName = Conversions.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name));
                }
                this.SetChanged(_iSendEmailIfNotSeenName, value, this._iSendEmailIfNotSeen);
                this._iSendEmailIfNotSeen = value;
            }
        }

        /// <summary>
        /// Path strings are stored verbatim. The setter neither checks that the folder exists nor
        /// normalises separators or trailing slashes.
        /// </summary>
        public string DataManagerFolder
        {
            get
            {
                return this._dataManagerFolder;
            }
            set
            {
                if (_dataManagerFolderName == null)
                {
                    _dataManagerFolderName = Conversions.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name));
                }
                this.SetChanged(_dataManagerFolderName, value, this._dataManagerFolder);
                this._dataManagerFolder = value;
            }
        }

        /// <summary>
        /// This and UpdatedDefaultReportFilesLocation are separate settings, each with its own
        /// cache and its own SetChanged call, so one can change without the other.
        /// </summary>
        public string UpdatedDefaultReportLocation
        {
            get
            {
                return this._updatedDefaultReportLocation;
            }
            set
            {
                if (_updatedDefaultReportLocationName == null)
                {
                    _updatedDefaultReportLocationName = Conversions.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name));
                }
                this.SetChanged(_updatedDefaultReportLocationName, value, this._updatedDefaultReportLocation);
                this._updatedDefaultReportLocation = value;
            }
        }

        public string UpdatedDefaultReportFilesLocation
        {
            get
            {
                return this._updatedDefaultReportFilesLocation;
            }
            set
            {
                if (_updatedDefaultReportFilesLocationName == null)
                {
                    _updatedDefaultReportFilesLocationName = Conversions.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name));
                }
                this.SetChanged(_updatedDefaultReportFilesLocationName, value, this._updatedDefaultReportFilesLocation);
                this._updatedDefaultReportFilesLocation = value;
            }
        }

        /// <summary>
        /// Quality is not clamped here. Any bound has to come from the caller or from the code that
        /// reads the value.
        /// </summary>
        public int ThumbnailQuality
        {
            get
            {
                return this._thumbnailQuality;
            }
            set
            {
                if (_thumbnailQualityName == null)
                {
                    _thumbnailQualityName = Conversions.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name));
                }
                this.SetChanged(_thumbnailQualityName, value, this._thumbnailQuality);
                this._thumbnailQuality = value;
            }
        }

        /// <summary>
        /// Size is likewise stored unbounded. A zero or negative value reaches SetChanged and the
        /// field as given.
        /// </summary>
        public int ThumbnailSize
        {
            get
            {
                return this._thumbnailSize;
            }
            set
            {
                if (_thumbnailSizeName == null)
                {
                    _thumbnailSizeName = Conversions.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name));
                }
                this.SetChanged(_thumbnailSizeName, value, this._thumbnailSize);
                this._thumbnailSize = value;
            }
        }

        /// <summary>
        /// The device count is stored as given, with no check that it is positive.
        /// </summary>
        public int HandheldSetupNumberDevices
        {
            get
            {
                return this._handheldSetupNumberDevices;
            }
            set
            {
                if (_handheldSetupNumberDevicesName == null)
                {
                    _handheldSetupNumberDevicesName = Conversions.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name));
                }
                this.SetChanged(_handheldSetupNumberDevicesName, value, this._handheldSetupNumberDevices);
                this._handheldSetupNumberDevices = value;
            }
        }

        public string HandheldSetupPrefixName
        {
            get
            {
                return this._handheldSetupPrefixName;
            }
            set
            {
                if (_handheldSetupPrefixNameName == null)
                {
                    // The cached key comes from set_HandheldSetupPrefixName. Like the other
                    // setters, this one is the only writer of its cache field.
                    _handheldSetupPrefixNameName = Conversions.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name));
                }
                this.SetChanged(_handheldSetupPrefixNameName, value, this._handheldSetupPrefixName);
                this._handheldSetupPrefixName = value;
            }
        }

        public bool HandheldSetupAutoCreateDoors
        {
            get
            {
                return this._handheldSetupAutoCreateDoors;
            }
            set
            {
                if (_handheldSetupAutoCreateDoorsName == null)
                {
                    _handheldSetupAutoCreateDoorsName = Conversions.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name));
                }
                this.SetChanged(_handheldSetupAutoCreateDoorsName, value, this._handheldSetupAutoCreateDoors);
                this._handheldSetupAutoCreateDoors = value;
            }
        }

        /// <summary>
        /// DateTime is a value type passed here without ref, so the previous value handed to
        /// SetChanged is a copy. The assignment that follows cannot alter it.
        /// </summary>
        public DateTime HandheldSetupRegistrationExpires
        {
            get
            {
                return this._handheldSetupRegistrationExpires;
            }
            set
            {
                if (_handheldSetupRegistrationExpiresName == null)
                {
                    _handheldSetupRegistrationExpiresName = Conversions.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name));
                }
                this.SetChanged(_handheldSetupRegistrationExpiresName, value, this._handheldSetupRegistrationExpires);
                this._handheldSetupRegistrationExpires = value;
            }
        }

        /// <summary>
        /// The setting is stored as a plain int. Nothing here checks that it refers to an existing
        /// reader profile.
        /// </summary>
        public int HandheldSetupReaderProfileID
        {
            get
            {
                return this._handheldSetupReaderProfileID;
            }
            set
            {
                if (_handheldSetupReaderProfileIDName == null)
                {
                    _handheldSetupReaderProfileIDName = Conversions.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name));
                }
                // This last setter keeps the same order as all the others, so every property in
                // this group reports old and new values the same way.
                this.SetChanged(_handheldSetupReaderProfileIDName, value, this._handheldSetupReaderProfileID);
                this._handheldSetupReaderProfileID = value;
            }
        }
    }
}
