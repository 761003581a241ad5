/*
 * Part of the controller class that answers questions about stored communication records, handles
 * password hashing and reversible storage encryption, and exposes the controller's persistent
 * columns. IsConfiguredForDialup, IsConfiguredAsMaster and HasUltraIPBoards each query
 * ClientServerConnection with a positional where clause and turn the size of the returned
 * collection into a bool. Password values flow between hidden system variables and callers through
 * Base64. GetDiagPW depends on DecryptStoredString, which shares the class-level encKey and encIV
 * fields with GetEncryptedStringToStore, so a stored value only decrypts while both fields stay
 * unchanged. Every column property reads and writes through the object's string indexer and maps a
 * missing value to a fixed sentinel.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Management;
using System.Security.Cryptography;
using System.Text;
using TORLEVO.Enterprise.Common.Services;
using LanneDex.CrossFire.Common.Actions;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.LogMessageFormats;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.NextGen.Common.LogMessageFormats;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.CrossFire.Common.DataServiceLayer.Import;
using CCUREIDBadgeData;

namespace LanneDex.NextGen.Common.SecurityObjects
{
    public partial class iStarController : Controller, IHardwareObject, IActionable,
        LanneDex.CrossFire.Common.DataServiceLayer.Import.IImportableEntity,
        LanneDex.CrossFire.Common.DataServiceLayer.Import.IImportable,
        IiStarController, IObject, IDataServiceObject, IController, IMaintenanceMode
    {
        /// <summary>
        /// Copys the CommMethod properties for both communication methods that are normalized.
        /// </summary>
        /// <param name="from"></param>
        /// <param name="to"></param>
        private void SetCopyToCommMethod(ICommMethod from, ICommMethod to)
        {
            // If either side is null the call does nothing and throws nothing, so callers may pass
            // comm methods that might not exist.
            if (from != null && to != null)
            {
                // These five settings are copied whatever the order qualifier of either side is.
                to.ConnectAttemptInterval = from.ConnectAttemptInterval;
                to.ConnectFailAttempts = from.ConnectFailAttempts;
                to.FailedConnectAttemptInterval = from.FailedConnectAttemptInterval;
                to.SilenceEqualsCommFailInterval = from.SilenceEqualsCommFailInterval;
                to.ConnectionType = from.ConnectionType;

                //These fields only apply to the secondary(last) communications method
                if (to.OrderQualifier == 2)
                {
                    to.TestAttemptInterval = from.TestAttemptInterval;
                    to.FailedTestAttemptInterval = from.FailedTestAttemptInterval;
                }
            }
        }

        /// <summary>
        /// determines if the supplied controller is configured for dialup
        /// </summary>
        /// <param name="controllerID"></param>
        /// <param name="clusterID"></param>
        /// <returns></returns>
        public static bool IsConfiguredForDialup(int controllerID, int clusterID)
        {
            bool isDialup = false;
            // Each '?' is bound by position, so the object array must stay in the order clusterID,
            // ConnectionTypes.Dialup, controllerID.
            string where = "ClusterID = ?  and ConnectionType = ? and ControllerID = ?";
            IDataServiceCollection children = ClientServerConnection.Instance.FindCollection(typeof(CommMethod), where, new object[] { clusterID, ConnectionTypes.Dialup, controllerID }) as IDataServiceCollection;

            // Only exactly one match counts as dialup; zero rows, two or more rows, or a result
            // that is not an IDataServiceCollection (the 'as' cast gives null) all return false.
            if (children != null && children.Count == 1)
            {
                isDialup = true;
            }

            return isDialup;
        }

        /// <summary>
        /// determines if the supplied controller is configured as master
        /// </summary>
        /// <param name="controllerID"></param>
        /// <param name="clusterID"></param>
        /// <returns></returns>
        public static bool IsConfiguredAsMaster(int controllerID, int clusterID)
        {
            bool isMaster = false;
            string where = "ClusterID = ?  and OrderQualifier = ? and ControllerID = ?";
            // Matches comm methods with OrderQualifier 1; SetCopyToCommMethod treats qualifier 2
            // as the secondary method.
            IDataServiceCollection children = ClientServerConnection.Instance.FindCollection(typeof(CommMethod), where, new object[] { clusterID, 1, controllerID }) as IDataServiceCollection;

            // As with the dialup check, exactly one matching row is required; duplicates make the
            // answer false.
            if (children != null && children.Count == 1)
            {
                isMaster = true;
            }

            return isMaster;
        }

        /// <summary>
        /// Determines if the supplied controller has attached iStarUltraIPACMBoards
        /// </summary>
        /// <param name="controllerID"></param>
        /// <returns></returns>
        public static bool HasUltraIPBoards(int controllerID)
        {
            bool hasUltraIPBoards = false;
            string where = "ClassType = ? and ControllerID = ?";
            // ClassType is compared with the type's full name as produced by ToString, so renaming
            // or moving iStarUltraIPACMBoard changes the string this query looks for.
            object[] parms = new object[] { typeof(iStarUltraIPACMBoard).ToString(), controllerID };
            IDataServiceCollection children = ClientServerConnection.Instance.FindCollection(typeof(iStarUltraIPACMBoard), where, parms) as IDataServiceCollection;

            // Unlike the two comm-method checks, any number of boards above zero gives true.
            if (children != null && children.Count > 0)
            {
                hasUltraIPBoards = true;
            }

            return hasUltraIPBoards;
        }

        #region IActionable

        /// <summary>
        /// Always true: the cause list for this object is reported as handled by the device itself.
        /// </summary>
        public bool CauseListManagedByDevice
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Returns an empty string for every listId, including null.
        /// </summary>
        public string GetDefaultCauseListValue(string listId)
        {
            return string.Empty;
        }

        /// <summary>
        /// Always false, so this object reports that it cannot be executed directly.
        /// </summary>
        public bool CanDirectExecute
        {
            get { return false; }
        }

        #endregion

        /// <summary>
        /// The hash bytes from SHA384PasswordHash.HashPassword, computed with the class-level salt
        /// field, are Base64-encoded so they can be stored as text; GetBLEHash undoes only that
        /// Base64 step for a value stored in this form.
        /// </summary>
        public static string HashAndEncodePassword(string rawPassword)
        {
            return Convert.ToBase64String(SHA384PasswordHash.HashPassword(rawPassword, salt));
        }

        /// <summary>
        /// Returns the hashed and encoded BLE password from the system variables
        /// </summary>
        /// <returns></returns>
        public static byte[] GetBLEHash()
        {
            // Reads the hidden BlueToothToolPassword variable of the IStarDriver group; there is
            // no try/catch here, so a lookup failure propagates to the caller.
            var bleSysVar = CCureSystemVariables.GetSystemVariable("IStarDriver", "BlueToothToolPassword", "SystemVariableHiddenValue");
            string storedPassword = bleSysVar.StringValue;
            // The string is already copied out, so the variable can be disposed before decoding.
            bleSysVar.Dispose();
            // The stored text must be valid Base64; otherwise FormatException reaches the caller,
            // and a null value gives ArgumentNullException.
            return Convert.FromBase64String(storedPassword);
        }

        #region Password Storage Encryption

        /// <summary>
        /// Encrypts the string with the AES key so that all future calls to encode a string will return the same encoded value
        /// </summary>
        /// <param name="rawString"></param>
        /// <returns></returns>
        public static string GetEncryptedStringToStore(string rawString)
        {
            try
            {
                // A null rawString throws here, inside the try, so it ends as an empty result
                // rather than an exception.
                byte[] data = UTF8Encoding.UTF8.GetBytes(rawString);

                using (Aes aesAlgorithm = Aes.Create())
                {
                    // Key and IV come from fixed class-level fields and are the same on every
                    // call, which is why one plaintext always produces the same ciphertext and
                    // stored values can be compared as strings.
                    aesAlgorithm.Key = encKey;
                    aesAlgorithm.IV = encIV;
                    ICryptoTransform encryptor = aesAlgorithm.CreateEncryptor(aesAlgorithm.Key, aesAlgorithm.IV);
                    // Aes.Create defaults to CBC with PKCS7 padding, so output is padded to whole
                    // 16-byte blocks: a 5-byte input gives 16 bytes (24 Base64 chars), and a
                    // 16-byte input gives 32 bytes (44 chars) because a full padding block is
                    // added.
                    var encdata = encryptor.TransformFinalBlock(data, 0, data.Length);
                    return Convert.ToBase64String(encdata);
                }
            }
            catch (Exception)
            {
                // Any failure returns an empty string. Encrypting "" still yields one padded
                // block, never empty, so an empty result here always means failure.
                return string.Empty;
            }
        }

        /// <summary>
        /// Decrypts the string passed in with the AES key
        /// </summary>
        /// <param name="encodedString"></param>
        /// <returns></returns>
        public static string DecryptStoredString(string encodedString)
        {
            try
            {
                // Input that is not Base64, or whose length or padding does not fit the key and
                // IV, throws inside the try and ends as an empty result.
                byte[] data = Convert.FromBase64String(encodedString);
                using (Aes aesAlgorithm = Aes.Create())
                {
                    aesAlgorithm.Key = encKey;
                    aesAlgorithm.IV = encIV;
                    ICryptoTransform decryptor = aesAlgorithm.CreateDecryptor(aesAlgorithm.Key, aesAlgorithm.IV);
                    // Bytes are decoded as UTF-8, matching GetEncryptedStringToStore, so the pair
                    // round-trips any string that method accepted.
                    return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(data, 0, data.Length));
                }
            }
            catch (Exception)
            {
                // An empty result is ambiguous: it can mean a decryption failure or the encrypted
                // form of an empty string.
                return string.Empty;
            }
        }

        /// <summary>
        /// Returns the iStar diagnostic API password
        /// </summary>
        /// <returns></returns>
        public static string GetDiagPW()
        {
            CCureSystemVariables sysVar = null;
            string iStarCreds = string.Empty;
            string diagPW = string.Empty;
            try
            {
                // The diagnostic password is kept encrypted in the hidden DiagnosticWebPassword
                // variable, in the format GetEncryptedStringToStore produces.
                sysVar = CCureSystemVariables.GetSystemVariable("IStarDriver", "DiagnosticWebPassword", "SystemVariableHiddenValue");
                iStarCreds = sysVar.StringValue;
                // An empty stored value skips decryption and is returned unchanged as an empty
                // string.
                if (iStarCreds.Length > 0)
                {
                    // Decryption failures do not throw; they come back as an empty password.
                    diagPW = DecryptStoredString(iStarCreds);
                }
                else
                {
                    diagPW = iStarCreds;
                }

            }
            catch (Exception ex)
            {
                // Only errors from the variable lookup reach this handler; the message is traced
                // at Error level and the method still returns whatever diagPW held, normally
                // empty.
                Utilities.XFFormattedTrace(_traceSwitch, TraceLevel.Error, "Error getting DiagnosticWebPassword: {0}", ex.Message);
            }

            return diagPW;
        }
        #endregion

        public iStarController()
        {
        }

        /// <summary>
        /// Runs the parameterless constructor first, then sets the key through the internal setter,
        /// so code outside the assembly can fix the ObjectID only here.
        /// </summary>
        public iStarController(int objectID) : this()
        {
            ObjectID = objectID;
        }

        /// <summary>
        /// Like every column below, the value lives in the object's indexer under the column name.
        /// The getter maps a missing value to a sentinel (int.MinValue here) and otherwise casts
        /// directly, so a stored value of another type throws InvalidCastException.
        /// </summary>
        [PersistentProperty("ObjectID", DbType.Int32, PrimaryKey = true, AutoGenerated = true, IsIndex = true)]
        [ToolTipText(typeof(iStarController), "iStarControllerObjectIDToolTipText")]
        [ControlIntegerRangeValidation(-2147483648L, 2147483647L)]
        public virtual int ObjectID
        {
            get
            {
                object value = this["ObjectID"];
                if (value == null)
                {
                    // int.MinValue stands for "not yet assigned", as before the key is generated
                    // on save.
                    return int.MinValue;
                }
                return (int)value;
            }
            internal set
            {
                this["ObjectID"] = value;
            }
        }

        /// <summary>
        /// Required column of up to 100 characters, offered in quick search.
        /// </summary>
        [PersistentProperty("Name", DbType.String, Nullable = false, Size = 100, IsIndex = true)]
        [ToolTipText(typeof(iStarController), "iStarControllerNameToolTipText")]
        [UserSelectable]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = true)]
        public virtual string Name
        {
            get
            {
                object value = this["Name"];
                if (value == null)
                {
                    // A missing name reads as "", so callers never get null from this getter even
                    // though the setter accepts null.
                    return "";
                }
                return (string)value;
            }
            set
            {
                this["Name"] = value;
            }
        }

        [PersistentProperty("Description", DbType.String, Size = 500, Nullable = true, IsIndex = false, DefaultValue = "")]
        [ToolTipText(typeof(iStarController), "iStarControllerDescriptionToolTipText")]
        [UserSelectable]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        public virtual string Description
        {
            get
            {
                object value = this["Description"];
                if (value == null)
                {
                    return "";
                }
                return (string)value;
            }
            set
            {
                this["Description"] = value;
            }
        }

        /// <summary>
        /// The GUID is generated on save; until then the getter returns Guid.Empty.
        /// </summary>
        [PersistentProperty("GUID", DbType.Guid, AutoGenerated = true, IsIndex = true)]
        [ToolTipText(typeof(iStarController), "iStarControllerGUIDToolTipText")]
        public virtual Guid GUID
        {
            get
            {
                object value = this["GUID"];
                if (value == null)
                {
                    return Guid.Empty;
                }
                return (Guid)value;
            }
            set
            {
                this["GUID"] = value;
            }
        }

        [PersistentProperty("Protected", DbType.Boolean, Nullable = false, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(iStarController), "iStarControllerProtectedToolTipText")]
        public virtual bool Protected
        {
            get
            {
                object value = this["Protected"];
                if (value == null)
                {
                    // A missing value reads as false, the same as the column default.
                    return false;
                }
                return (bool)value;
            }
            set
            {
                this["Protected"] = value;
            }
        }

        /// <summary>
        /// Validation allows values from 1 upward and the column default is 1, yet the getter
        /// returns int.MinValue when no value is set, which falls outside that range and can be
        /// used to detect the unset case.
        /// </summary>
        [PersistentProperty("PartitionID", DbType.Int32, Nullable = true, IsIndex = true, DefaultValue = 1)]
        [ToolTipText(typeof(iStarController), "iStarControllerPartitionIDToolTipText")]
        [Configurable(ConfigurableParams.NotConfigurable)]
        [ControlIntegerRangeValidation(1L, 2147483647L)]
        public virtual int PartitionID
        {
            get
            {
                object value = this["PartitionID"];
                if (value == null)
                {
                    return int.MinValue;
                }
                return (int)value;
            }
            set
            {
                this["PartitionID"] = value;
            }
        }

        /// <summary>
        /// Stored in UTC; the dynamic-view attribute asks for display in local time.
        /// </summary>
        [PersistentProperty("LastModifiedTime", DbType.DateTime, Nullable = true, IsIndex = false, DateTimeKind = DateTimeKind.Utc)]
        [ToolTipText(typeof(iStarController), "iStarControllerLastModifiedTimeToolTipText")]
        [Configurable(ConfigurableParams.NotConfigurable)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.All)]
        [DynamicView(typeof(iStarController), DynamicViewColumnType.DateTime, DateTimeKind = DateTimeKind.Local)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        public virtual DateTime LastModifiedTime
        {
            get
            {
                object value = this["LastModifiedTime"];
                if (value == null)
                {
                    // With no value the getter returns PlatformValues.MinDate rather than
                    // DateTime.MinValue.
                    return PlatformValues.MinDate;
                }
                return (DateTime)value;
            }
            set
            {
                // Converted before storing: Local and Unspecified values are shifted to UTC and
                // Utc values are kept, so 10:00 local at UTC+2 is stored as 08:00.
                this["LastModifiedTime"] = value.ToUniversalTime();
            }
        }

        /// <summary>
        /// Excluded from audit detail and not user-configurable; the getter gives int.MinValue when
        /// no value is set.
        /// </summary>
        [PersistentProperty("LastModifiedByID", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 1)]
        [ToolTipText(typeof(iStarController), "iStarControllerLastModifiedByIDToolTipText")]
        [Configurable(ConfigurableParams.NotConfigurable)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.All)]
        [ControlIntegerRangeValidation(1L, 2147483647L)]
        public virtual int LastModifiedByID
        {
            get
            {
                object value = this["LastModifiedByID"];
                if (value == null)
                {
                    return int.MinValue;
                }
                return (int)value;
            }
            set
            {
                this["LastModifiedByID"] = value;
            }
        }

        /// <summary>
        /// Not configurable and without a column default, so a new controller reads int.MinValue
        /// until a time zone is assigned.
        /// </summary>
        [PersistentProperty("TimeZone", DbType.Int32, Nullable = true, IsIndex = false)]
        [Configurable(ConfigurableParams.NotConfigurable)]
        [ToolTipText(typeof(iStarController), "iStarControllerTimeZoneToolTipText")]
        [ControlIntegerRangeValidation(-2147483648L, 2147483647L)]
        public virtual int TimeZone
        {
            get
            {
                object value = this["TimeZone"];
                if (value == null)
                {
                    return int.MinValue;
                }
                return (int)value;
            }
            set
            {
                this["TimeZone"] = value;
            }
        }

        /// <summary>
        /// Required boolean shown as a check box; a missing value reads as false.
        /// </summary>
        [PersistentProperty("Enabled", DbType.Boolean, Nullable = false, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(iStarController), "iStarControllerEnabledToolTipText")]
        [UserSelectable]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = true)]
        public virtual bool Enabled
        {
            get
            {
                object value = this["Enabled"];
                if (value == null)
                {
                    return false;
                }
                return (bool)value;
            }
            set
            {
                this["Enabled"] = value;
            }
        }

        /// <summary>
        /// Required text column with default ""; hidden from user selection but edited through a
        /// text box.
        /// </summary>
        [PersistentProperty("IPAddress", DbType.String, Nullable = false, Size = 100, IsIndex = false, DefaultValue = "")]
        [ToolTipText(typeof(iStarController), "iStarControllerIPAddressToolTipText")]
        [UserSelectable(UserSelectableParams.False)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        public virtual string IPAddress
        {
            get
            {
                object value = this["IPAddress"];
                if (value == null)
                {
                    return "";
                }
                return (string)value;
            }
            set
            {
                this["IPAddress"] = value;
            }
        }

        /// <summary>
        /// No column default; validation allows 0 and up, and a missing value reads as
        /// int.MinValue.
        /// </summary>
        [PersistentProperty("RMLCDMessageSetID", DbType.Int32, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(iStarController), "iStarControllerRMLCDMessageSetIDToolTipText")]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown", QuickSearch = false)]
        [ControlIntegerRangeValidation(0L, 2147483647L)]
        [Configurable(ConfigurableParams.NotConfigurable)]
        public virtual int RMLCDMessageSetID
        {
            get
            {
                object value = this["RMLCDMessageSetID"];
                if (value == null)
                {
                    return int.MinValue;
                }
                return (int)value;
            }
            set
            {
                this["RMLCDMessageSetID"] = value;
            }
        }

        /// <summary>
        /// Column default is 0, but the getter does not apply it; with nothing in the indexer it
        /// returns int.MinValue.
        /// </summary>
        [PersistentProperty("TCPPort", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(iStarController), "iStarControllerTCPPortToolTipText")]
        [ControlIntegerRangeValidation(0L, 2147483647L)]
        public virtual int TCPPort
        {
            get
            {
                object value = this["TCPPort"];
                if (value == null)
                {
                    return int.MinValue;
                }
                return (int)value;
            }
            set
            {
                this["TCPPort"] = value;
            }
        }

        /// <summary>
        /// Can be set only when the controller is created; the static comm-method queries above
        /// filter on a column of the same name.
        /// </summary>
        [PersistentProperty("ClusterID", DbType.Int32, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(iStarController), "iStarControllerClusterIDToolTipText")]
        [Configurable(ConfigurableParams.ConfigurableOnCreate)]
        [ControlIntegerRangeValidation(1L, 2147483647L)]
        public virtual int ClusterID
        {
            get
            {
                object value = this["ClusterID"];
                if (value == null)
                {
                    return int.MinValue;
                }
                return (int)value;
            }
            set
            {
                this["ClusterID"] = value;
            }
        }

        /// <summary>
        /// Optional column; a missing value reads as "".
        /// </summary>
        [PersistentProperty("MACAddress", DbType.String, Size = 100, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(iStarController), "iStarControllerMACAddressToolTipText")]
        [UserSelectable(UserSelectableParams.False)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        public virtual string MACAddress
        {
            get
            {
                object value = this["MACAddress"];
                if (value == null)
                {
                    return "";
                }
                return (string)value;
            }
            set
            {
                this["MACAddress"] = value;
            }
        }

        /// <summary>
        /// Column default 0; as with the other integers, an unset value reads as int.MinValue.
        /// </summary>
        [PersistentProperty("DeviceType", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(iStarController), "iStarControllerDeviceTypeToolTipText")]
        [ControlIntegerRangeValidation(0L, 2147483647L)]
        public virtual int DeviceType
        {
            get
            {
                object value = this["DeviceType"];
                if (value == null)
                {
                    return int.MinValue;
                }
                return (int)value;
            }
            set
            {
                this["DeviceType"] = value;
            }
        }

        /// <summary>
        /// The 9600 default belongs to the column attribute; the getter itself returns int.MinValue
        /// when the indexer holds nothing.
        /// </summary>
        [PersistentProperty("Baudrate", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 9600)]
        [ToolTipText(typeof(iStarController), "iStarControllerBaudrateToolTipText")]
        [ControlIntegerRangeValidation(0L, 2147483647L)]
        public virtual int Baudrate
        {
            get
            {
                object value = this["Baudrate"];
                if (value == null)
                {
                    return int.MinValue;
                }
                return (int)value;
            }
            set
            {
                this["Baudrate"] = value;
            }
        }

        /// <summary>
        /// Optional second address column, hidden from user selection; a missing value reads as "".
        /// </summary>
        [PersistentProperty("PCMCIAIPAddress", DbType.String, Size = 100, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(iStarController), "iStarControllerPCMCIAIPAddressToolTipText")]
        [UserSelectable(UserSelectableParams.False)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        public virtual string PCMCIAIPAddress
        {
            get
            {
                object value = this["PCMCIAIPAddress"];
                if (value == null)
                {
                    return "";
                }
                return (string)value;
            }
            set
            {
                this["PCMCIAIPAddress"] = value;
            }
        }

        /// <summary>
        /// Nullable in storage, but the getter maps null to false, so an unset value and false
        /// cannot be told apart here.
        /// </summary>
        [PersistentProperty("PrimaryEthernet", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(iStarController), "iStarControllerPrimaryEthernetToolTipText")]
        [UserSelectable(UserSelectableParams.False)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        public virtual bool PrimaryEthernet
        {
            get
            {
                object value = this["PrimaryEthernet"];
                if (value == null)
                {
                    return false;
                }
                return (bool)value;
            }
            set
            {
                this["PrimaryEthernet"] = value;
            }
        }
    }
}
