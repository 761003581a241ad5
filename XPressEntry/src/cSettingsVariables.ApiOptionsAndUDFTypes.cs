namespace XPressEntry
{
    using Microsoft.VisualBasic.CompilerServices;
    using System.Reflection;
    using Ralvaria.Models;

    public partial class cSettingsVariables
    {
        /// <summary>
        /// No range check is applied; any int, including zero or a negative number, is stored.
        /// </summary>
        public int ApiV2HttpsPort
        {
            get
            {
                return this._ApiV2HttpsPort;
            }
            set
            {
                // Example: changing the port from 443 to 8443 calls SetChanged(name, 8443, 443)
                // and only then stores 8443; swapping these two lines would pass 8443 as both
                // values.
                SetChanged(Conversions.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name)), value, this._ApiV2HttpsPort);
                this._ApiV2HttpsPort = value;
            }
        }
        
        public int MaxActivitySize
        {
            get
            {
                return this._maxActivitySize;
            }
            set
            {
                // The name is taken at run time from MethodBase rather than written as a literal,
                // so renaming the property also changes the name given to SetChanged.
                SetChanged(Conversions.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name)), value, this._maxActivitySize);
                this._maxActivitySize = value;
            }
        }

        public bool IncludeGUIDINDataManagerLog
        {
            get
            {
                return this._IncludeGUIDINDataManagerLog;
            }
            set
            {
                SetChanged(Conversions.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name)), value, this._IncludeGUIDINDataManagerLog);
                this._IncludeGUIDINDataManagerLog = value;
            }
        }

        public bool AES256ZipPassword
        {
            get
            {
                return this._AES256ZipPassword;
            }
            set
            {
                SetChanged(Conversions.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name)), value, this._AES256ZipPassword);
                this._AES256ZipPassword = value;
            }
        }

        public int HTTPCacheAgeLimit
        {
            get
            {
                return this._HTTPCacheAgeLimit;
            }
            set
            {
                // An int with no bounds applied; zero or negative values are stored as given.
                SetChanged(Conversions.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name)), value, this._HTTPCacheAgeLimit);
                this._HTTPCacheAgeLimit = value;
            }
        }

        public bool ProcessBadgeActivityPairing
        {
            get
            {
                return this._ProcessBadgeActivityPairing;
            }
            set
            {
                SetChanged(Conversions.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name)), value, this._ProcessBadgeActivityPairing);
                this._ProcessBadgeActivityPairing = value;
            }
        }

        public bool RequireSHA256Credentials
        {
            get
            {
                return this._RequireSHA256Credentials;
            }
            set
            {
                SetChanged(Conversions.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name)), value, this._RequireSHA256Credentials);
                this._RequireSHA256Credentials = value;
            }
        }
        
        public bool ValidateData
        {
            get
            {
                return this._ValidateData;
            }
            set
            {
                // The setter itself does no equality check, so assigning the current value still
                // reaches SetChanged with equal new and old values.
                SetChanged(Conversions.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name)), value, this._ValidateData);
                this._ValidateData = value;
            }
        }
        
        public bool QueueReaderUpdatesForHandheldStatus
        {
            get
            {
                return this._QueueReaderUpdatesForHandheldStatus;
            }
            set
            {
                SetChanged(Conversions.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name)), value, this._QueueReaderUpdatesForHandheldStatus);
                this._QueueReaderUpdatesForHandheldStatus = value;
            }
        }

        public bool BShowDoorExternalData2
        {
            get
            {
                return this._BShowDoorExternalData2;
            }
            set
            {
                SetChanged(Conversions.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name)), value, this._BShowDoorExternalData2);
                this._BShowDoorExternalData2 = value;
            }
        }

        public bool BDisableUserOccupancy
        {
            get
            {
                return this._BDisableUserOccupancy;
            }
            set
            {
                SetChanged(Conversions.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name)), value, this._BDisableUserOccupancy);
                this._BDisableUserOccupancy = value;
            }
        }

        /// <summary>
        /// Read-only: callers get the wrapper LoadUDFs last built, and before the first LoadUDFs
        /// call the backing field holds only its default value.
        /// </summary>
        public UDFWithType UDFWithType1
        {
            get
            {
                return this.m_UDFWithType1;
            }
        }

        public UDFWithType UDFWithType2
        {
            get
            {
                return this.m_UDFWithType2;
            }
        }

        public UDFWithType UDFWithType3
        {
            get
            {
                return this.m_UDFWithType3;
            }
        }

        public UDFWithType UDFWithType4
        {
            get
            {
                return this.m_UDFWithType4;
            }
        }

        public UDFWithType UDFWithType5
        {
            get
            {
                return this.m_UDFWithType5;
            }
        }

        public UDFWithType UDFWithType6
        {
            get
            {
                return this.m_UDFWithType6;
            }
        }

        public UDFWithType UDFWithType7
        {
            get
            {
                return this.m_UDFWithType7;
            }
        }

        public UDFWithType UDFWithType8
        {
            get
            {
                return this.m_UDFWithType8;
            }
        }

        public UDFWithType UDFWithType9
        {
            get
            {
                return this.m_UDFWithType9;
            }
        }

        public UDFWithType UDFWithType10
        {
            get
            {
                return this.m_UDFWithType10;
            }
        }

        /// <summary>
        /// Each call builds ten new UDFWithType objects, pairing UDFn with m_UDFWithTypen, and
        /// replaces whatever the fields held before.
        /// </summary>
        public void LoadUDFs()
        {
            // UDF1 through UDF10 are read at the moment of the call, so LoadUDFs must run after
            // those values are set or deserialized; GetSettingsVariables does this by calling it
            // on every request.
            this.m_UDFWithType1 = new UDFWithType(this.UDF1);
            this.m_UDFWithType2 = new UDFWithType(this.UDF2);
            this.m_UDFWithType3 = new UDFWithType(this.UDF3);
            this.m_UDFWithType4 = new UDFWithType(this.UDF4);
            this.m_UDFWithType5 = new UDFWithType(this.UDF5);
            this.m_UDFWithType6 = new UDFWithType(this.UDF6);
            this.m_UDFWithType7 = new UDFWithType(this.UDF7);
            this.m_UDFWithType8 = new UDFWithType(this.UDF8);
            this.m_UDFWithType9 = new UDFWithType(this.UDF9);
            // The set of typed views stops at ten; there is no view for any UDF beyond UDF10.
            this.m_UDFWithType10 = new UDFWithType(this.UDF10);
        }
    }
}
