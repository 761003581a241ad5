/*
 * Holds a group of user settings (RFID scan evaluation values, grid display flags, sync and watch
 * list flags, and service certificate lookup values) as private fields with initial defaults, each
 * exposed through a public property. Every getter returns its field unchanged. Every setter first
 * calls SetChanged with a name derived from the accessor, the incoming value and the current field
 * value, and only then stores the new value. Because of that order, SetChanged sees the old and
 * new values side by side for each assignment.
 */
using System;
using System.Reflection;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Ralvaria.Utilities;

namespace XPressEntry
{
    /// <summary>
    /// Object Class to store user settings
    /// </summary>
    public partial class cSettingsVariables
    {

        /// <summary>
        /// Starts at 3. The setter does no range check, so zero or negative values are stored as
        /// given.
        /// </summary>
        private int _iRFIDDownloadInterval = 3;
        public int IRFIDDownloadInterval
        {
            get
            {
                return _iRFIDDownloadInterval;
            }

            // The setter does not compare the incoming and stored values itself, so SetChanged is
            // called on every assignment, including one that repeats the current value.
            set
            {
                SetChanged(Conversions.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name)), value, _iRFIDDownloadInterval);
                // The field is written only after SetChanged, so the old value is still in the
                // field when it is passed as the third argument. Swapping these two lines would
                // pass the new value twice.
                _iRFIDDownloadInterval = value;
            }
        }

        /// <summary>
        /// Starts at 16. Like every int setting here, it is stored without validation.
        /// </summary>
        private int _iRFIDTrendIntervalms = 16;
        public int IRFIDTrendIntervalms
        {
            get
            {
                return _iRFIDTrendIntervalms;
            }

            set
            {
                SetChanged(Conversions.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name)), value, _iRFIDTrendIntervalms);
                _iRFIDTrendIntervalms = value;
            }
        }

        /// <summary>
        /// Starts at 50. The setter does not clamp it, so a value above 100 or below 0 is stored as
        /// given.
        /// </summary>
        private int _iRFIDTrendPercentageThreshold = 50;
        public int IRFIDTrendPercentageThreshold
        {
            get
            {
                return _iRFIDTrendPercentageThreshold;
            }

            set
            {
                SetChanged(Conversions.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name)), value, _iRFIDTrendPercentageThreshold);
                _iRFIDTrendPercentageThreshold = value;
            }
        }

        /// <summary>
        /// Starts at 3. Nothing here ties it to the other RFID trend values.
        /// </summary>
        private int _iRFIDTrendThresholdMinScans = 3;
        public int IRFIDTrendThresholdMinScans
        {
            get
            {
                return _iRFIDTrendThresholdMinScans;
            }

            set
            {
                SetChanged(Conversions.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name)), value, _iRFIDTrendThresholdMinScans);
                _iRFIDTrendThresholdMinScans = value;
            }
        }

        private int _iRFIDEvaluationInterval = 16;

        public int IRFIDEvaluationInterval
        {
            get
            {
                return _iRFIDEvaluationInterval;
            }

            set
            {
                SetChanged(Conversions.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name)), value, _iRFIDEvaluationInterval);
                _iRFIDEvaluationInterval = value;
            }
        }

        /// <summary>
        /// The default is an eRFIDEvaluationMethod member cast to int. Because the property exposes
        /// an int, any integer can be assigned, including one that matches no enum member.
        /// </summary>
        private int _iRFIDEvaluationMethod = (int)eRFIDEvaluationMethod.xLastScanQuantityPerPersonaWithMinimum;
        public int IRFIDEvaluationMethod
        {
            get
            {
                return _iRFIDEvaluationMethod;
            }

            set
            {
                SetChanged(Conversions.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name)), value, _iRFIDEvaluationMethod);
                _iRFIDEvaluationMethod = value;
            }
        }

        /// <summary>
        /// new decimal(0.25d) converts a double. 0.25 is exactly representable in binary, so the
        /// stored value is exactly 0.25.
        /// </summary>
        private decimal _dRFIDSmoothingCoefficient = new decimal(0.25d);
        public decimal DRFIDSmoothingCoefficient
        {
            get
            {
                return _dRFIDSmoothingCoefficient;
            }

            set
            {
                SetChanged(Conversions.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name)), value, _dRFIDSmoothingCoefficient);
                _dRFIDSmoothingCoefficient = value;
            }
        }

        /// <summary>
        /// Starts at 10 and is set independently of IRFIDNullValuesToTrim.
        /// </summary>
        private int _iRFIDNullValuesToAverageScans = 10;
        public int IRFIDNullValuesToAverageScans
        {
            get
            {
                return _iRFIDNullValuesToAverageScans;
            }

            set
            {
                SetChanged(Conversions.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name)), value, _iRFIDNullValuesToAverageScans);
                _iRFIDNullValuesToAverageScans = value;
            }
        }

        /// <summary>
        /// Starts at 5. No check keeps it below IRFIDNullValuesToAverageScans, so a larger value
        /// can be stored.
        /// </summary>
        private int _iRFIDNullValuesToTrim = 5;
        public int IRFIDNullValuesToTrim
        {
            get
            {
                return _iRFIDNullValuesToTrim;
            }

            set
            {
                SetChanged(Conversions.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name)), value, _iRFIDNullValuesToTrim);
                _iRFIDNullValuesToTrim = value;
            }
        }

        /// <summary>
        /// Starts at 0. The setter accepts negative values as well.
        /// </summary>
        private int _iRFIDMinimumSecondsBetweenActivities = 0;
        public int IRFIDMinimumSecondsBetweenActivities
        {
            get
            {
                return _iRFIDMinimumSecondsBetweenActivities;
            }

            set
            {
                SetChanged(Conversions.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name)), value, _iRFIDMinimumSecondsBetweenActivities);
                _iRFIDMinimumSecondsBetweenActivities = value;
            }
        }

        /// <summary>
        /// Has no initializer, so it starts at false. That matches the fields below that write "=
        /// false" explicitly.
        /// </summary>
        private bool _bRFIDRequireActivityFromEntryAndExit;
        public bool BRFIDRequireActivityFromEntryAndExit
        {
            get
            {
                return _bRFIDRequireActivityFromEntryAndExit;
            }

            set
            {
                SetChanged(Conversions.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name)), value, _bRFIDRequireActivityFromEntryAndExit);
                _bRFIDRequireActivityFromEntryAndExit = value;
            }
        }

        private bool _bRFIDDebug = false;
        public bool BRFIDDebug
        {
            get
            {
                return _bRFIDDebug;
            }

            set
            {
                SetChanged(Conversions.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name)), value, _bRFIDDebug);
                _bRFIDDebug = value;
            }
        }

        private bool _bRFIDEnableWiegandBadgeConversion = false;
        public bool BRFIDEnableWiegandBadgeConversion
        {
            get
            {
                return _bRFIDEnableWiegandBadgeConversion;
            }

            set
            {
                SetChanged(Conversions.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name)), value, _bRFIDEnableWiegandBadgeConversion);
                _bRFIDEnableWiegandBadgeConversion = value;
            }
        }

        /// <summary>
        /// Has no initializer, so it starts at false. The grid and sync flags that follow do the
        /// same.
        /// </summary>
        private bool _bDisplayTimeSinceLastSeenTimeStamp;

        public bool BDisplayTimeSinceLastSeenTimeStamp
        {
            get
            {
                return _bDisplayTimeSinceLastSeenTimeStamp;
            }

            set
            {
                SetChanged(Conversions.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name)), value, _bDisplayTimeSinceLastSeenTimeStamp);
                _bDisplayTimeSinceLastSeenTimeStamp = value;
            }
        }
        /// <summary>
        /// Starts at false. Its setter follows the same notify-then-store order as the rest.
        /// </summary>
        private bool _bEnableServerVersionCache = false;
        public bool BEnableServerVersionCache
        {
            get
            {
                return _bEnableServerVersionCache;
            }

            set
            {
                SetChanged(Conversions.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name)), value, _bEnableServerVersionCache);
                _bEnableServerVersionCache = value;
            }
        }

        /// <summary>
        /// Starts at false until set.
        /// </summary>
        private bool _bShowFacilityCodeInGrid;

        public bool BShowFacilityCodeInGrid
        {
            get
            {
                return _bShowFacilityCodeInGrid;
            }

            set
            {
                SetChanged(Conversions.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name)), value, _bShowFacilityCodeInGrid);
                _bShowFacilityCodeInGrid = value;
            }
        }

        private bool _bShowBadgeExternalIdInGrid;

        public bool BShowBadgeExternalIdInGrid
        {
            get
            {
                return _bShowBadgeExternalIdInGrid;
            }

            set
            {
                SetChanged(Conversions.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name)), value, _bShowBadgeExternalIdInGrid);
                _bShowBadgeExternalIdInGrid = value;
            }
        }

        private bool _bShowBadgePINInGrid;

        public bool BShowBadgePINInGrid
        {
            get
            {
                return _bShowBadgePINInGrid;
            }

            set
            {
                SetChanged(Conversions.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name)), value, _bShowBadgePINInGrid);
                _bShowBadgePINInGrid = value;
            }
        }

        /// <summary>
        /// Starts at false until assigned.
        /// </summary>
        private bool _bSyncUsersWithoutBadges;

        public bool BSyncUsersWithoutBadges
        {
            get
            {
                return _bSyncUsersWithoutBadges;
            }

            set
            {
                SetChanged(Conversions.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name)), value, _bSyncUsersWithoutBadges);
                _bSyncUsersWithoutBadges = value;
            }
        }

        private bool _bWatchLists;

        public bool BWatchLists
        {
            get
            {
                return _bWatchLists;
            }

            set
            {
                SetChanged(Conversions.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name)), value, _bWatchLists);
                _bWatchLists = value;
            }
        }

        /// <summary>
        /// This field and the two after it are plain ints that start at 0. No conversion or range
        /// check happens here, so whatever integer is assigned is stored and reported.
        /// </summary>
        private int _serviceCertStoreName;
        public int ServiceCertStoreName
        {
            get { return _serviceCertStoreName; }
            set
            {
                SetChanged(Conversions.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name)), value, _serviceCertStoreName);
                _serviceCertStoreName = value;
            }
        }

        private int _serviceCertStoreLocation;
        public int ServiceCertStoreLocation
        {
            get { return _serviceCertStoreLocation; }
            set
            {
                SetChanged(Conversions.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name)), value, _serviceCertStoreLocation);
                _serviceCertStoreLocation = value;
            }
        }

        /// <summary>
        /// Starts at 0 like the other certificate ints and is stored without checking that it names
        /// a valid option.
        /// </summary>
        private int _serviceCertX509FindType;
        public int ServiceCertX509FindType
        {
            get { return _serviceCertX509FindType; }
            set
            {
                SetChanged(Conversions.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name)), value, _serviceCertX509FindType);
                _serviceCertX509FindType = value;
            }
        }

        /// <summary>
        /// A string field with no initializer, so it is null until first set. The first assignment
        /// therefore passes null to SetChanged as the old value.
        /// </summary>
        private string _serviceCertFindValue;
        public string ServiceCertFindValue
        {
            get { return _serviceCertFindValue; }
            set
            {
                // A null or empty value is accepted here and passed to SetChanged without any
                // check.
                SetChanged(Conversions.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name)), value, _serviceCertFindValue);
                _serviceCertFindValue = value;
            }
        }

        /// <summary>
        /// Starts at false until assigned.
        /// </summary>
        private bool _bInterpretRawBadgeEnabled;
        public bool BInterpretRawBadgeEnabled
        {
            get
            {
                return _bInterpretRawBadgeEnabled;
            }

            set
            {
                // Uses the same pattern as every setter above: the name comes from this accessor,
                // and the old value is captured before the write on the next line.
                SetChanged(Conversions.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name)), value, _bInterpretRawBadgeEnabled);
                _bInterpretRawBadgeEnabled = value;
            }
        }
    }
}
