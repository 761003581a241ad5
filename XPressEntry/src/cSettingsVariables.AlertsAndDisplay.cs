using System.Drawing;
using System.Reflection;
using Microsoft.VisualBasic.CompilerServices;

namespace XPressEntry
{
    public partial class cSettingsVariables
    {
        public int OccupantHighlightDuration_2
        {
            get { return _occupantHighlightDuration_2; }
            set
            {
                string propertyName = Conversions.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name));
                // SetChanged runs before the assignment below, so its third argument is still the
                // value held before this set; swapping these two lines would pass the new value
                // twice.
                SetChanged(propertyName, value, _occupantHighlightDuration_2);
                // Stored even when value equals the current field, since nothing here compares
                // them; any int, including zero or a negative number, is accepted.
                _occupantHighlightDuration_2 = value;
            }
        }

        public int OccupantHighlightDuration_3
        {
            get { return _occupantHighlightDuration_3; }
            set
            {
                // The name comes from the running accessor rather than a literal, so renaming the
                // property changes what SetChanged receives without editing any string.
                string propertyName = Conversions.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name));
                SetChanged(propertyName, value, _occupantHighlightDuration_3);
                _occupantHighlightDuration_3 = value;
            }
        }

        /// <summary>
        /// Color is a struct, so the getter hands out a copy and callers cannot alter the stored
        /// color through it; a change must go through this setter.
        /// </summary>
        public Color OccupantHighlightColor_1
        {
            get { return _occupantHighlightColor_1; }
            set
            {
                string propertyName = Conversions.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name));
                // Both Color arguments are passed by value, so SetChanged gets its own copy of the
                // old color, which stays intact after the field is overwritten on the next line.
                SetChanged(propertyName, value, _occupantHighlightColor_1);
                _occupantHighlightColor_1 = value;
            }
        }

        public Color OccupantHighlightColor_2
        {
            get { return _occupantHighlightColor_2; }
            set
            {
                string propertyName = Conversions.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name));
                SetChanged(propertyName, value, _occupantHighlightColor_2);
                _occupantHighlightColor_2 = value;
            }
        }

        public Color OccupantHighlightColor_3
        {
            get { return _occupantHighlightColor_3; }
            set
            {
                string propertyName = Conversions.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name));
                SetChanged(propertyName, value, _occupantHighlightColor_3);
                _occupantHighlightColor_3 = value;
            }
        }

        /// <summary>
        /// A null or empty string is accepted as is; whatever reaches SetChanged is exactly what
        /// the field will hold.
        /// </summary>
        public string SReaderDefaultDataFilename
        {
            get { return _sReaderDefaultDataFilename; }
            set
            {
                string propertyName = Conversions.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name));
                SetChanged(propertyName, value, _sReaderDefaultDataFilename);
                _sReaderDefaultDataFilename = value;
            }
        }

        public System.DateTime DtReaderDefaultDataTimestamp
        {
            get { return _dtReaderDefaultDataTimestamp; }
            set
            {
                string propertyName = Conversions.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name));
                // As with the other value-type settings, the old timestamp passed here is a copy
                // taken before the assignment that follows.
                SetChanged(propertyName, value, _dtReaderDefaultDataTimestamp);
                _dtReaderDefaultDataTimestamp = value;
            }
        }

        public int IHttpTimeout
        {
            get { return _iHttpTimeout; }
            set
            {
                string propertyName = Conversions.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name));
                // If SetChanged throws, the next line is never reached and the field keeps its
                // previous value, so a failed change call leaves the setting untouched.
                SetChanged(propertyName, value, _iHttpTimeout);
                _iHttpTimeout = value;
            }
        }

        public string SFreedomKey
        {
            get { return _sFreedomKey; }
            set
            {
                // The name reaching SetChanged is built from this accessor, set_SFreedomKey, not
                // from the backing field, so the field name _sFreedomKey plays no part in it.
                string propertyName = Conversions.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name));
                SetChanged(propertyName, value, _sFreedomKey);
                _sFreedomKey = value;
            }
        }

        public bool BUseRNExchange
        {
            get { return _bUseRNExchange; }
            set
            {
                string propertyName = Conversions.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name));
                // Assigning the value the flag already holds still calls SetChanged and re-stores
                // it, because the setter never compares old and new first.
                SetChanged(propertyName, value, _bUseRNExchange);
                _bUseRNExchange = value;
            }
        }

        public bool BEnqueueFreedomRequests
        {
            get { return _bEnqueueFreedomRequests; }
            set
            {
                string propertyName = Conversions.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name));
                SetChanged(propertyName, value, _bEnqueueFreedomRequests);
                _bEnqueueFreedomRequests = value;
            }
        }

        public string SAlertMessages
        {
            get { return _sAlertMessages; }
            set
            {
                // The four string settings from here on share the identical pattern; only the
                // field and the accessor name read through reflection differ between them.
                string propertyName = Conversions.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name));
                SetChanged(propertyName, value, _sAlertMessages);
                _sAlertMessages = value;
            }
        }

        public string SAlertPopups
        {
            get { return _sAlertPopups; }
            set
            {
                string propertyName = Conversions.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name));
                SetChanged(propertyName, value, _sAlertPopups);
                _sAlertPopups = value;
            }
        }

        public string SAlertEmail
        {
            get { return _sAlertEmail; }
            set
            {
                string propertyName = Conversions.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name));
                SetChanged(propertyName, value, _sAlertEmail);
                _sAlertEmail = value;
            }
        }

        public string SAlertTextMessage
        {
            get { return _sAlertTextMessage; }
            set
            {
                string propertyName = Conversions.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name));
                SetChanged(propertyName, value, _sAlertTextMessage);
                _sAlertTextMessage = value;
            }
        }

        public bool BShowDeletedRecords
        {
            get { return _bShowDeletedRecords; }
            set
            {
                string propertyName = Conversions.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name));
                SetChanged(propertyName, value, _bShowDeletedRecords);
                _bShowDeletedRecords = value;
            }
        }

        public bool BShowExternalFlag
        {
            get { return _bShowExternalFlag; }
            set
            {
                string propertyName = Conversions.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name));
                SetChanged(propertyName, value, _bShowExternalFlag);
                _bShowExternalFlag = value;
            }
        }

        public bool BShowExternalIDs
        {
            get { return _bShowExternalIDs; }
            set
            {
                string propertyName = Conversions.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name));
                SetChanged(propertyName, value, _bShowExternalIDs);
                _bShowExternalIDs = value;
            }
        }

        public bool BEmployeeNoUnique
        {
            get { return _bEmployeeNoUnique; }
            set
            {
                string propertyName = Conversions.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name));
                SetChanged(propertyName, value, _bEmployeeNoUnique);
                _bEmployeeNoUnique = value;
            }
        }

        public int IMaxLogAge
        {
            get { return _iMaxLogAge; }
            set
            {
                // Nothing here ties IMaxLogAge, IMaxLogSize and ILogPurgeMinutes together; each
                // setter reports and stores only its own value, so setting one never changes the
                // others.
                string propertyName = Conversions.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name));
                SetChanged(propertyName, value, _iMaxLogAge);
                _iMaxLogAge = value;
            }
        }

        public int IMaxLogSize
        {
            get { return _iMaxLogSize; }
            set
            {
                string propertyName = Conversions.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name));
                SetChanged(propertyName, value, _iMaxLogSize);
                _iMaxLogSize = value;
            }
        }

        public int ILogPurgeMinutes
        {
            get { return _iLogPurgeMinutes; }
            set
            {
                string propertyName = Conversions.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name));
                SetChanged(propertyName, value, _iLogPurgeMinutes);
                _iLogPurgeMinutes = value;
            }
        }

        public bool BAllowGUIDSwitching
        {
            get { return _bAllowGUIDSwitching; }
            set
            {
                string propertyName = Conversions.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name));
                SetChanged(propertyName, value, _bAllowGUIDSwitching);
                _bAllowGUIDSwitching = value;
            }
        }

        public bool BShowBadgeTypesCRUD
        {
            get { return _bShowBadgeTypesCRUD; }
            set
            {
                string propertyName = Conversions.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name));
                SetChanged(propertyName, value, _bShowBadgeTypesCRUD);
                _bShowBadgeTypesCRUD = value;
            }
        }

        public bool BShowBDF1
        {
            get { return _bShowBDF1; }
            set
            {
                // BShowBDF1 and BShowBDF2 have separate fields and setters; the reflected accessor
                // names set_BShowBDF1 and set_BShowBDF2 are the only inputs that tell them apart
                // when SetChanged is called.
                string propertyName = Conversions.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name));
                SetChanged(propertyName, value, _bShowBDF1);
                _bShowBDF1 = value;
            }
        }

        public bool BShowBDF2
        {
            get { return _bShowBDF2; }
            set
            {
                string propertyName = Conversions.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name));
                // The last setter keeps the same order as every property above: SetChanged first
                // with the old field value, then the assignment.
                SetChanged(propertyName, value, _bShowBDF2);
                _bShowBDF2 = value;
            }
        }
    }
}
