/*
 * Imports rows from an ODBC data source into the CrossFire import pipeline, either on demand or
 * from a background watcher thread that polls at a configured interval. The settings are kept as
 * DataContract XML in MainConfig and cached as a ConfigInfo, which also stores the DSN password as
 * RSA-encoded bytes. GetNextData opens a reader over rows changed since a persisted last-seen
 * timestamp and wraps it in an ImportODBCDataReference. FetchData then hands that reference to an
 * ODBCToXmlStream, which writes the rows as import XML and leaves either a delete command or the
 * collected primary keys on the reference. ImportCompleted deletes the imported source rows when
 * the result completed, writes the optional logs and closes the reader. One cached OdbcConnection
 * is shared by all of these steps and is closed after each batch unless IsStayConnected holds.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.Runtime.Serialization;
using System.Data.Odbc;
using System.Xml;
using System.Data.OleDb;
using System.Xml.Serialization;
using System.IO;
using System.Text;
using System.Security.Cryptography;
using System.Threading;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.Objects.OdbcImportConfig;

namespace LanneDex.CrossFire.Common.Objects
{
    /// <summary>
    /// Object representing import from an ODBC Source Import source.
    /// </summary>
    [ClassDescription(typeof(ImportODBCSource), "ImportODBCSourceDescription")]
    [DataContract(Namespace = "LanneDex.CrossFire.Common.Objects")]
    public class ImportODBCSource : ImportSource
    {
        /// <summary>
        /// Sets import source configuration.
        /// </summary>
        [NoAuditDetail(NoAuditDetailAttributeOptions.HideValue)]
        public override string MainConfig
        {
            get { return base.MainConfig; }
            set
            {
                // Assigning new XML goes straight to the base storage.
                base.MainConfig = value;
                // Dropping the cached object makes the next Configuration read deserialize the new
                // XML. The Configuration setter depends on this order: it sets MainConfig first
                // and only then stores its own object in _configuration.
                _configuration = null;
            }
        }

        /// <summary>
        /// Import source configuration
        /// </summary>
        [DataMember]
        private ConfigInfo _configuration;

        /// <summary>
        /// Type of class used for import source configuration.
        /// </summary>
        protected virtual Type ConfigType
        {
            // Configuration uses this type both to deserialize MainConfig and to build a default
            // instance. A derived type must still derive from ConfigInfo, or the 'as ConfigInfo'
            // casts yield null and nothing is cached.
            get { return typeof(ConfigInfo); }
        }

        /// <summary>
        /// Trace object for logging/debuging
        /// </summary>
        private static readonly TraceSwitch _trace = new TraceSwitch("Import ODBC Source Object", "Import ODBC Source Trace Switch");

        #region ODBC Configuration

        /// <summary>
        /// ODBC source connection
        /// </summary>
        private OdbcConnection _connection;

        /// <summary>
        /// Import of the record currently being read
        /// </summary>
        private ImportHandler _currentImport;

        /// <summary>
        /// Gets the ODBC import configuration.
        /// </summary>
        /// <value>The configuration.</value>
        private ConfigInfo Config
        {
            // Null when Configuration holds no ConfigInfo. Members such as Connection, Validate
            // and CreateOdbcCommand dereference it without a null check.
            get { return Configuration as ConfigInfo; }
        }

        /// <summary>
        /// Gets the ODBC source connection.
        /// </summary>
        /// <value>The connection.</value>
        private OdbcConnection Connection
        {
            get
            {
                // Creates the connection lazily from the configured connection settings. It also
                // opens the connection on every read when it isn't open, so any access can throw
                // when the source is unreachable. CheckConnection turns such a throw into false.
                if (_connection == null)
                {
                    // Check if ODBC connection configuration is available
                    _connection = Config.ODBCConfig.Connection.CreateConnection();
                }
                // Reopens a closed connection in place instead of recreating the object. Only
                // Disconnect discards the object, so that the next access creates a new one.
                if (_connection.State != ConnectionState.Open)
                {
                    _connection.Open();
                    if (_trace.TraceVerbose) Trace.WriteLine(string.Format("Opening ODBC Connection '{0}' (SourceID: {1}).", _connection.Database, ObjectID), "ODBC Import Watcher");
                }
                return _connection;
            }
        }

        private bool IsStayConnected
        {
            get
            {
                // True only when the source has no owning import, or the owning import is in
                // ListeningOnData mode, and the configured connection asks to stay connected.
                // Every other case yields false, so callers disconnect after each batch.
                bool stayConnected = false;
                IImport owningImport = this.Aggregate as IImport;
                if (owningImport == null || owningImport.AutomationMode == ImportAutomationMode.ListeningOnData)
                {
                    if (Config != null && Config.ODBCConfig != null && Config.ODBCConfig.Connection != null)
                    {
                        stayConnected = Config.ODBCConfig.Connection.StayConnected;
                    }
                }
                return stayConnected;
            }
        }

        private void Disconnect()
        {
            // Closes the connection if it is open, then disposes it and clears the field, so the
            // next Connection access builds a fresh one. When no connection exists, it does
            // nothing.
            if (_connection != null)
            {
                if (_connection.State == ConnectionState.Open)
                {
                    if (_trace.TraceVerbose) Trace.WriteLine(string.Format("Closing ODBC Connection '{0}' (SourceID: {1}).", _connection.Database, ObjectID), "ODBC Import Watcher");
                    _connection.Close();
                }
                _connection.Dispose(); _connection = null;
            }
        }

        private bool CheckConnection()
        {
            bool val = false;
            try
            {
                // Reading Connection creates and opens the connection if needed, so this check is
                // also how GetNextData and the watcher loop reconnect. Any exception from creating
                // or opening the connection is swallowed and reported as false.
                val = (Connection.State == ConnectionState.Open);
            }
            catch { }
            return val;
        }

        #endregion

        #region UsersConfiguration
        /// <summary>
        /// ODBC import configuration service
        /// </summary>
        private ImportODBCConfigurationService _odbcService; 

        /// <summary>
        /// Gets the ODBC import configuration service object.
        /// </summary>
        private ImportODBCConfigurationService ConfigurationService
        {
            get
            {
                // Created on first use and kept for the lifetime of this source. It serves sample
                // data and connection checks.
                if (_odbcService == null) _odbcService = new ImportODBCConfigurationService();
                return _odbcService;
            }
        }

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="ImportODBCSource"/> class.
        /// </summary>
        public ImportODBCSource()
        { }

        /// <summary>
        /// Import object owning this source
        /// </summary>
        private IImport _ownerObject;

        /// <summary>
        /// Gets or sets the import object owning this source.
        /// </summary>
        public IImport OwnerObject
        {
            // ThreadImportProc fills this from the server when it is unset. StopListening uses it
            // to cancel a running import.
            get { return _ownerObject; }
            set { _ownerObject = value; }
        }


        /// <summary>
        /// Is the source capable of listening to and executing automated imports?
        /// </summary>
        public override bool CanListen
        {
            // Listening is done by the watcher thread that StartListening creates.
            get { return true; }
        }

        /// <summary>
        /// Whether or not the source is capable of fetching manual import data (e.g. from an ImportData object)
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance can fetch manual import data; otherwise, <c>false</c>.
        /// </value>
        public override bool CanFetchManualData
        {
            // Matches FetchManualData, which always throws.
            get { return false; }
        }

        /// <summary>
        /// Whether or not the source is capable of fetching data
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance can fetch data; otherwise, <c>false</c>.
        /// </value>
        public override bool CanFetchData
        {
            get { return true; }
        }

        /// <summary>
        /// Whether or not the source is capable of fetching sample data
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance can fetch sample data; otherwise, <c>false</c>.
        /// </value>
        public override bool CanFetchSampleData
        {
            // Sample rows come from the configuration service through FetchSampleData.
            get { return true; }
        }


        /// <summary>
        /// Return configuration of specific import source type 
        /// or type of configuration object which must be used for object configuration.
        /// </summary>
        /// <value>The configuration.</value>
        public override object Configuration
        {
            get
            {
                // Deserializes MainConfig once and caches the result. An empty MainConfig yields a
                // fresh default instance of ConfigType, which is cached but not written back to
                // MainConfig.
                if (_configuration == null)
                {
                    if (!string.IsNullOrEmpty(MainConfig))
                    {
                        XmlReader reader = XmlReader.Create(new StringReader(MainConfig));
                        DataContractSerializer serializer = new DataContractSerializer(ConfigType);
                        // 'as' yields null when the deserialized object isn't a ConfigInfo. The
                        // cache then stays empty, so the next read deserializes again.
                        _configuration = serializer.ReadObject(reader) as ConfigInfo;
                    }
                    else
                    {
                        _configuration = Activator.CreateInstance(ConfigType) as ConfigInfo;
                    }
                }
                return _configuration;
            }
            set
            {
                ConfigInfo config = value as ConfigInfo;
                // A null or non-ConfigInfo value clears MainConfig, and through the MainConfig
                // setter the cache as well.
                if (config == null) { MainConfig = ""; return; }

                // The connection's clear-text password is blanked while serializing so that it
                // never appears in MainConfig. The encoded _userPassword is still written as its
                // own DataMember. Reading ODBCConfig first refills DSNUserPassword from
                // UserPassword, so the saved value is the decoded password.
                string password = config.ODBCConfig.Connection.DSNUserPassword;
                config.ODBCConfig.Connection.DSNUserPassword = "";

                StringWriter backingStore = new StringWriter();
                XmlWriter writer = XmlWriter.Create(backingStore);
                DataContractSerializer serializer = new DataContractSerializer(ConfigType);
                serializer.WriteObject(writer, config);
                writer.Close();
                // Assigning MainConfig clears _configuration. The cache is therefore set again
                // only after this line; swapping the two assignments would leave the cache empty.
                MainConfig = backingStore.ToString();
                // Puts the password back on the live object so that callers keep a usable
                // connection setting.
                config.ODBCConfig.Connection.DSNUserPassword = password;
                _configuration = config;
            }
        }

        /// <summary>
        /// Configuration data used by the ODBC Source
        /// </summary>
        [DataContract(Namespace = "LanneDex.CrossFire.Common.Objects")]
        public class ConfigInfo : ICloneable
        {
            private const int DEF_TIMEOUT = 30000;

            #region Public Fields
            /// <summary>
            /// Serialized as ODBCConfig. Read it through the ODBCConfig property, which fills in
            /// the decoded password.
            /// </summary>
            [DataMember(Name = "ODBCConfig")]
            private ODBCImportConfig _odbcConfig;
      
            #endregion


            #region Constructors
            public ConfigInfo()
            {
                // Gives a directly constructed instance a non-null ODBC configuration.
                // DataContractSerializer does not run constructors, so a deserialized instance
                // gets this field only from the XML.
                _odbcConfig = new ODBCImportConfig();
            }


            #endregion

            //Decrypts the given data using the private key of the rsa class.
            public static byte[] RSADecrypt(byte[] DataToDecrypt, RSAParameters RSAKeyInfo, bool DoOAEPPadding)
            {
                // Returns null for null input and whenever decryption throws a
                // CryptographicException. The UserPassword getter relies on that null to fall back
                // to plain-text decoding.
                if (DataToDecrypt == null)
                {
                    return null;
                }
                try
                {
                    RSACryptoServiceProvider RSA = new RSACryptoServiceProvider();
                    RSA.ImportParameters(RSAKeyInfo);
                    // Passing false for DoOAEPPadding selects PKCS#1 v1.5 padding, which must
                    // match the padding used by RSAEncrypt.
                    return RSA.Decrypt(DataToDecrypt, DoOAEPPadding);
                }
                catch (CryptographicException)
                {
                    return null;
                }
            }
            //Encrypts the given data using the public key of the rsa class.
            public static byte[] RSAEncrypt(byte[] DataToEncrypt, RSAParameters RSAKeyInfo, bool DoOAEPPadding)
            {
                // Returns null for null input and whenever encryption throws a
                // CryptographicException. The UserPassword setter then stores the password
                // unencrypted.
                if (DataToEncrypt == null)
                {
                    return null;
                }
                try
                {
                    RSACryptoServiceProvider RSA = new RSACryptoServiceProvider();
                    RSA.ImportParameters(RSAKeyInfo);
                    // Only the public exponent and modulus need to be set in RSAKeyInfo for this
                    // call.
                    return (RSA.Encrypt(DataToEncrypt, DoOAEPPadding));
                }
                catch (CryptographicException)
                {
                    return null;
                }
            }

            /// <summary>
            /// These key parts are used only for passwords whose version bytes are 0 and 1. The
            /// setter encrypts with the exponent and modulus alone; the getter loads every part to
            /// decrypt.
            /// </summary>
            private static byte[] ngParsD1 = new byte[] { /* RSA key component placeholder */ };

            private static byte[] ngParsDP1 = new byte[] { /* RSA key component placeholder */ };

            private static byte[] ngParsDQ1 = new byte[] { /* RSA key component placeholder */ };

            private static byte[] ngParsExp1 = new byte[] {1,0,1};

            private static byte[] ngParsInvQ1 = new byte[] { /* RSA key component placeholder */ };

            private static byte[] ngParsMod1 = new byte[] { /* RSA key component placeholder */ };

            private static byte[] ngParsP1 = new byte[] { /* RSA key component placeholder */ };

            private static byte[] ngParsQ1 = new byte[] { /* RSA key component placeholder */ };

            /// <summary>
            /// Encoded password bytes. A leading 0 marks the versioned form: the second byte
            /// selects the key and the remaining bytes are the RSA cipher text. Any other content
            /// is the password as UTF-16 bytes.
            /// </summary>
            [DataMember(Name = "UserPassword")]
            private byte[] _userPassword;

            [DataMember(Name = "Prefix")]
            private string _prefix;

            [DataMember(Name = "Suffix")]
            private string _suffix;

            [DataMember(Name = "TableName")]
            private string _tableName;


            #region Public properties
            /// <summary>
            /// Configuration for ODBC Source.
            /// </summary>
            [Browsable(false)]
            public ODBCImportConfig ODBCConfig
            {
                // Every read copies the decoded UserPassword into the connection's
                // DSNUserPassword. The connection therefore always carries the clear text, and
                // changes made through UserPassword show up on the next read.
                get { return AdjustODBCConfig(_odbcConfig); }
                set { _odbcConfig = value; }
            }

            /// <summary>
            /// Password for the ODBC data source
            /// </summary>
            public string UserPassword
            {
                get
                {
                    // Null means no password was ever set, and it reads as an empty string.
                    if (_userPassword == null) return string.Empty;

                    // Decoded block size is 512 bits.
                    UnicodeEncoding uEncode = new UnicodeEncoding();
                    try
                    {
                        byte[] x = _userPassword;
                        string _tmpPassword;

                        // Arrays of length 0 or 1 cannot hold the two header bytes, so they are
                        // decoded as plain UTF-16 text.
                        if (1 < x.Length)
                        {
                            int majorVersion = x[0];
                            int minorVersion = x[1];
                            // A major version of 0 marks the encrypted form. A plain password such
                            // as "ab" is stored as 97,0,98,0; its first byte is not 0, so it takes
                            // the plain branch below.
                            if (0 == majorVersion) //a new password encoding
                            {
                                // Exactly the two header bytes is how the setter stores an empty
                                // password.
                                if (2 == x.Length)
                                    _tmpPassword = string.Empty;
                                else
                                {
                                    // Strips the two header bytes, leaving only the cipher text
                                    // for decryption.
                                    byte[] bpasswd = new byte[x.Length - 2];
                                    for (int uiCount = 0; uiCount < bpasswd.Length; uiCount++)
                                        bpasswd[uiCount] = x[uiCount + 2];
                                    RSAParameters _rsaParameters = new RSAParameters();
                                    // Only minor version 1 has key parts. For any other minor
                                    // version the parameters stay empty.
                                    if (1 == minorVersion)
                                    {
                                        _rsaParameters.D = ngParsD1;
                                        _rsaParameters.DP = ngParsDP1;
                                        _rsaParameters.DQ = ngParsDQ1;
                                        _rsaParameters.Exponent = ngParsExp1;
                                        _rsaParameters.InverseQ = ngParsInvQ1;
                                        _rsaParameters.Modulus = ngParsMod1;
                                        _rsaParameters.P = ngParsP1;
                                        _rsaParameters.Q = ngParsQ1;
                                    }
                                    // A failed decryption returns null, which makes GetString
                                    // throw an ArgumentNullException. The catch below then decodes
                                    // the whole stored array, header included, as UTF-16.
                                    byte[] bpassword = RSADecrypt(bpasswd, _rsaParameters, false);
                                    _tmpPassword = uEncode.GetString(bpassword);
                                }
                            }
                            else
                                _tmpPassword = uEncode.GetString(x);
                        }
                        else
                            _tmpPassword = uEncode.GetString(x);

                        return _tmpPassword;
                    }
                    catch (ArgumentNullException)
                    {
                        //Backward compatible (PRO-2202)
                        return uEncode.GetString(_userPassword);
                    }
                }
                set
                {
                    // Header bytes 0 and 1 mark the encrypted form with key version 1. A null or
                    // empty value is stored as this header alone, which the getter reads back as
                    // an empty string.
                    byte[] bMajorMinorVersion = new byte[2]; bMajorMinorVersion[0] = 0; bMajorMinorVersion[1] = 1;
                    if (string.IsNullOrEmpty(value))
                    {
                        _userPassword = bMajorMinorVersion;
                        return;
                    }

                    UnicodeEncoding uEncode = new UnicodeEncoding();
                    try
                    {
                        byte[] bpassword = uEncode.GetBytes(value);
                        // Encrypts with only the public exponent and modulus, so saving a password
                        // does not touch the private parts.
                        byte[] bencrypt = RSAEncrypt(bpassword, new RSAParameters() { Exponent = ngParsExp1, Modulus = ngParsMod1 }, false);
                        // If encryption fails, the password is kept as plain UTF-16 bytes without
                        // a header. The getter reads those back as plain text as long as the first
                        // byte isn't 0.
                        if (bencrypt == null)
                        {
                            _userPassword = uEncode.GetBytes(value);
                            return;
                        }

                        // Result layout: [0, 1, cipher text...]. A cipher text of n bytes gives a
                        // stored array of n + 2 bytes.
                        byte[] final = new byte[bencrypt.Length + 2];
                        final[0] = bMajorMinorVersion[0];
                        final[1] = bMajorMinorVersion[1];
                        bencrypt.CopyTo(final, 2);
                        _userPassword = final;
                    }
                    catch (ArgumentNullException)
                    {
                        //backward compatible (PRO-2202)
                        _userPassword = uEncode.GetBytes(value);
                    }
                   
                }
            }

            /// <summary>
            /// Gets or sets the prefix.
            /// </summary>
            /// <value>The prefix.</value>
            public string Prefix
            {
                get { return _prefix; }
                set { _prefix = value; }
            }

            /// <summary>
            /// Gets or sets the suffix.
            /// </summary>
            /// <value>The suffix.</value>
            public string Suffix
            {
                get { return _suffix; }
                set { _suffix = value; }
            }
            /// <summary>
            /// Gets or sets the name of the table.
            /// </summary>
            /// <value>The name of the table.</value>
            public string TableName
            {
                get { return _tableName; }
                set { _tableName = value; }
            }
            #endregion


            #region private Fields
            /// <summary>
            /// Gets or sets the polling interval in minutes.
            /// </summary>
            /// <value>The polling interval minutes.</value>
            [DataMember(Name="PollingIntervalMinutes")]
            private int _pollingIntervalMinutes;

            /// <summary>
            /// Gets or sets the polling interval in seconds.
            /// </summary>
            /// <value>The polling interval seconds.</value>
            [DataMember(Name="PollingIntervalSecondes")]
            private int _pollingIntervalSeconds;

            /// <summary>
            /// The timestamp when the most recent full-scan request was made
            /// </summary>
            [DataMember(Name = "FullScanRequestTimestamp")]
            private DateTime? _fullScanRequestTimestamp;

            public int PollingIntervalMinutes
            {
                get { return _pollingIntervalMinutes; }
                set { _pollingIntervalMinutes = value; }
            }

            public int PollingIntervalSecondes
            {
                get { return _pollingIntervalSeconds; }
                set { _pollingIntervalSeconds = value; }
            }

            public int PollingInterval
            {
                // Gives milliseconds for the watcher's wait. For example, 2 minutes and 30 seconds
                // give 1000 * (2 * 60 + 30) = 150000. With both parts at their default of 0, the
                // watcher polls again without waiting.
                get { return 1000 * (PollingIntervalMinutes * 60 + PollingIntervalSecondes); }
            }

            public DateTime? FullScanRequestTimestamp
            {
                get { return _fullScanRequestTimestamp; }
                // Stored in UTC so that GetNextData compares its ticks with the persisted
                // full-scan ticks on one time base. A local time is converted; null stays null.
                set { _fullScanRequestTimestamp = (value != null) ? value.Value.ToUniversalTime() : value; }
            }

            /// <summary>
            /// This field is not a DataMember, so its value is lost when the configuration is saved
            /// to MainConfig and read back.
            /// </summary>
            private string _Query;
            /// <summary>
            /// Gets the query.
            /// </summary>
            /// <value>The query.</value>
            public string Query
            {
                get { return _Query; }
                set { _Query = value; }
            }
            /// <summary>
            /// This field is not a DataMember either, so it does not survive a round trip through
            /// MainConfig. The query expression actually used by BuildQueryCriteria comes from the
            /// connection settings.
            /// </summary>
            private string _queryExpression;
            /// <summary>
            /// Gets or sets the query expression.
            /// </summary>
            /// <value>The expression.</value>
            public string queryExpression
            {
                get { return _queryExpression; }
                set { _queryExpression = value; }
            }
            #endregion

            private ODBCImportConfig AdjustODBCConfig(ODBCImportConfig odbcConfig)
            {
                // Changes the given object in place and returns that same object; no copy is made.
                odbcConfig.Connection.DSNUserPassword = this.UserPassword;
                return odbcConfig;
            }
            #region ICloneable Members

            public object Clone()
            {
                // MemberwiseClone is shallow: both copies share the same _userPassword array and
                // string fields.
                ConfigInfo clo = MemberwiseClone() as ConfigInfo;
                // Replaces the shared ODBC configuration with a clone, so that connection edits on
                // the copy don't reach this instance. Reading ODBCConfig here also copies in the
                // decoded password first.
                clo.ODBCConfig = this.ODBCConfig.Clone();                
                return clo;
            }
            #endregion


        }

        /// <summary>
        /// Validates the import object/source.
        /// </summary>
        protected override void Validate()
        {
            // Base rules run first. The ODBC-specific checks apply only when the owning import
            // allows importing.
            base.Validate();
            IImport _tmpOb = this.Aggregate as IImport;
            if ((_tmpOb != null) && (_tmpOb.IsImportAllowed()))
            {
                // Copies the import's first key value, cast to int, and its Name into the cached
                // connection settings. The change stays in the cached object and is not written
                // back to MainConfig here.
                Config.ODBCConfig.Connection.ConnectionId = (int)Aggregate.ObjectKey.Values[0];
                Config.ODBCConfig.Connection.ConnectionName = Aggregate.Property["Name"] as string;

                // Update is the only accepted default mode. Any other mode throws a
                // DataServiceException carrying the ImportValidationODBCRequiresUpdate resource.
                if (_tmpOb.DefaultImportMode != ImportMode.Update)
                {
                    throw new DataServiceException(new CrossFireServiceFault(GetType(), "ImportValidationODBCRequiresUpdate"));
                }
            }
        }

        #region IImportSource Members
        /// <summary>
        /// Check whether or not the source is ready to be used
        /// </summary>
        /// <returns>
        /// True if ready; otherwise, false.
        /// </returns>
        public override bool IsSourceReady(ImportAutomationMode mode)
        {
            // For manual imports, or the watcher service running, 
            // check if the ODBC configuration service is available.
            return this.ServerExists();
        }

        /// <summary>
        /// Fetches data from the source to stream which will be parsed during import.
        /// </summary>
        /// <param name="reference">Prepared specification of date to be returned from data source.</param>
        /// <returns>
        /// Stream to be programatically parsed by the standard CF import.
        /// </returns>
        public override Stream FetchData(IImportDataReference reference)
        {
            // The stream only captures this source and the reference. The rows are written later,
            // when PumpData runs, from the reader that GetNextData placed in the reference.
            ODBCToXmlStream odbcToXmlStream = new ODBCToXmlStream(this, reference, CultureInfo.CurrentCulture.ToString());
            // Replaces any previous handler, so later error records and completion calls apply to
            // the most recent fetch.
            _currentImport = new ImportHandler(reference);
            _currentImport.IsUsed = true;
            return odbcToXmlStream;
        }

        /// <summary>
        /// Counts how many objects FetchData will return.
        /// </summary>
        /// <param name="reference">The data reference.</param>
        /// <returns>Always 0.</returns>
        public override int CountRecords(IImportDataReference reference)
        {
            // FetchData does not count rows ahead of time, so this always reports 0.
            return 0;
        }

        /// <summary>
        /// Fetches data from source as a stream which can be parsed by CF import for import on a concrete object.
        /// </summary>
        /// <param name="reference">Prepared specification of basic data, parameters and results for concrete import.</param>
        /// <returns>Stream that will will be parsed by the CF import.</returns>
        /// <exception cref="DataServiceException">Force import error to abort.</exception>
        public override Stream FetchManualData(IImportDataReference reference)
        {
            // Manual imports are not supported by this source; CanFetchManualData reports false to
            // match.
            throw new DataServiceException("The method or operation is not supported.");
        }

        /// <summary>
        /// Fetches data from source as a stream which will be parsed by CF import for import pre-view.
        /// </summary>
        /// <param name="reference">Prepared specification of basic data, parameters.</param>
        /// <returns>
        /// Stream with no more than 5 samples (if that many objects are available from the source).
        /// </returns>
        /// <exception cref="DataServiceException">Abort sample creation.</exception>
        public override Stream FetchSampleData(IImportDataReference reference)
        {
            MemoryStream memStream = new MemoryStream();
            ConfigInfo config = Config;

            // A ConfigInfo passed in the reference parameters takes the place of the saved
            // configuration. This lets a preview run against settings that have not been saved
            // yet.
            if ((reference != null) && (reference.Parameters is ConfigInfo))
            {
                config = (ConfigInfo)reference.Parameters;
            }

            // The configuration service runs the query and returns the sample rows as a DataTable.
            DataTable dt = ConfigurationService.GetSampleData(CultureInfo.CurrentCulture, config);

            try
            {
                dt.WriteXml(memStream);
                // Rewinds the stream so the caller reads the XML from the start.
                memStream.Seek(0, SeekOrigin.Begin);
                return memStream;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message, "Import ODBC Source - FetchSampleData() Method");
                // Any write failure is traced and rethrown as a DataServiceException that carries
                // only the message text.
                throw new DataServiceException(ex.Message.ToString());
            }
            finally
            {
                // The table is disposed once its XML is in the memory stream; the stream itself
                // passes to the caller.
                dt.Dispose();
                config = null;
            }
        }

        /// <summary>
        /// Gets the next data in the items list (which should be populated during StartImport calls)
        /// </summary>
        /// <returns>
        /// The next item from the source's items list
        /// </returns>
        public override IImportDataReference GetNextData()
        {
            // Stays null when the source isn't listening or there are no new rows; the caller sees
            // that as no data.
            IImportDataReference nextdata = null; // assume we don't have any data
            IImport _tmpOb = this.Aggregate as IImport;
            // The source counts as listening when the owning import is in ListeningOnData mode or,
            // failing that, when EnableListening is set.
            bool isListening = (_tmpOb != null) && (_tmpOb.AutomationMode == ImportAutomationMode.ListeningOnData);

            if (!isListening)
            {
                isListening = EnableListening;
            }

            #region ODBC

            // Runs before the listening test, so even a non-listening call opens the connection.
            // When that fails, the call returns an ImportErrorReference.
            if(!CheckConnection()) 
            {
                nextdata = new ImportErrorReference();
                return nextdata;
            }

            if (isListening && Configuration != null)
            {
                try
                {
                    DateTime? fullScanRequestTs = Config.FullScanRequestTimestamp;
                    long requestFullScanTimestamp = InternalSystemVariableHelper.GetRequestFullScanSysVar(GUID.ToString());
                    // A full scan is due when a request timestamp is configured and either no
                    // request has been recorded yet or the recorded ticks are older. Example: a
                    // configured request at ticks 500 against a recorded 400 resets last-seen and
                    // records 500, so the same request doesn't trigger again.
                    if (fullScanRequestTs != null && (InternalSystemVariableHelper.IsTimestampUndefined(requestFullScanTimestamp) || requestFullScanTimestamp < fullScanRequestTs.Value.Ticks))
                    {
                        // We have a new request to have a full-scan. Set the timestamp appropriately.
                        InternalSystemVariableHelper.PersistLastSeenDateTime(long.MinValue + 1, GUID.ToString());
                        // Records the handled request's ticks so later polls compare against them.
                        InternalSystemVariableHelper.PersistRequestFullScanDateTime(fullScanRequestTs.Value.Ticks, GUID.ToString());
                    }
                    else if (InternalSystemVariableHelper.IsTimestampUndefined(requestFullScanTimestamp))
                    {
                        // With no request configured and none recorded, the current UTC ticks are
                        // recorded once. A request timestamp set later is compared against these
                        // ticks.
                        InternalSystemVariableHelper.PersistRequestFullScanDateTime(DateTime.UtcNow.Ticks, GUID.ToString());
                    }

                    //ODBC Command
                    OdbcCommand odbcCommand = CreateOdbcCommand(false);

                    //ODBC Reader
                    OdbcDataReader reader = Config.ODBCConfig.Connection.OpenReader(odbcCommand, InternalSystemVariableHelper.GetLastSeenSysVar(GUID.ToString()));

                    // When there are rows, the open reader is handed to the reference and stays
                    // open. The pump's using block or ImportCompleted's finally block closes it
                    // later.
                    if (reader != null && reader.HasRows)
                    {
                        nextdata = new ImportODBCDataReference(this, reader);
                    }
                    else
                    {
                        // With no rows, the reader is closed here. The connection is closed too,
                        // unless it should stay open between polls.
                        if (reader != null)
                            reader.Close();

                        if (!IsStayConnected)
                            Disconnect();
                    }
                }
                catch (Exception ex)
                {
                    // Any failure while querying becomes an ImportErrorReference instead of
                    // propagating; the trace keeps the exception.
                    nextdata = new ImportErrorReference();
                    Trace.WriteLine(ex, "Import ODBC Source - GetNextData()");
                }
            }
            #endregion
            return nextdata;
        }

        private string ConstructWhereClause(ConfigInfo configuration, out string[] keys)
        {
            // Builds a parameterized condition of the form k1=? and k2=? from the primary key
            // columns that also appear in ColumnNames, wrapping each in the connection's prefix
            // and suffix. Example: keys Id and Site with prefix [ and suffix ] give [Id]=? and
            // [Site]=?.
            string whereClause = string.Empty; 

            // The out array has one slot per primary key, including keys skipped below, and
            // skipped entries stay unwrapped. DeleteRecordbyRecord uses only the array's length.
            keys = new string[configuration.ODBCConfig.Connection.PrimaryKey.Count];
            for (int iterator = 0; iterator < configuration.ODBCConfig.Connection.PrimaryKey.Count; iterator++)
            {
                keys[iterator] = configuration.ODBCConfig.Connection.PrimaryKey[iterator];
            }

            bool AddPrefix = false;
            bool AddSuffix = false;
            if (!string.IsNullOrEmpty(configuration.ODBCConfig.Connection.Prefix))
            {
                AddPrefix = true;
            }

            if (!string.IsNullOrEmpty(configuration.ODBCConfig.Connection.Suffix))
            {
                AddSuffix = true;
            }

            // With no primary key configured, the result is an empty string.
            if (keys.Length != 0)
            {
                AliasColumns aliasColumn = new AliasColumns();

                for (int iterator = 0; iterator < keys.GetLength(0); iterator++)
                {
                    // The first matching key starts the clause; every later key is joined to it
                    // with " and ".
                    if(whereClause == string.Empty)
                    {
                        // A key missing from ColumnNames adds no condition. DeleteRecordbyRecord
                        // likewise adds no parameter for such a key, so markers and parameters
                        // stay in step.
                        if (configuration.ODBCConfig.Connection.ColumnNames.TryGetValue(keys[iterator], out aliasColumn))
                        {
                            if (AddPrefix)
                            {
                                keys[iterator] = configuration.ODBCConfig.Connection.Prefix + keys[iterator];
                            }
                            if (AddSuffix)
                            {
                                keys[iterator] = keys[iterator] + configuration.ODBCConfig.Connection.Suffix;
                            }
                            whereClause = keys[iterator] + "=" + "?";
                        }
                    }
                    else 
                    {
                        if (configuration.ODBCConfig.Connection.ColumnNames.TryGetValue(keys[iterator], out aliasColumn))
                        {
                            if (AddPrefix)
                            {
                                keys[iterator] = configuration.ODBCConfig.Connection.Prefix + keys[iterator];
                            }
                            if (AddSuffix)
                            {
                                keys[iterator] = keys[iterator] + configuration.ODBCConfig.Connection.Suffix;
                            }
                            whereClause = whereClause + " and " + keys[iterator] + "=" + "?";
                        }
                    }
                }
            }

            return whereClause;
        }

        /// <summary>
        /// Called when an error occurs importing an object (allows the source to record any additional failure data required)
        /// </summary>
        /// <param name="reference">The data reference.</param>
        /// <param name="rejectedRecord">The rejected record as it was supplied by the source.</param>
        /// <param name="errorMessage">A message describing what the problem was with the record.</param>
        public override void OnErrorRecord(IImportDataReference reference, string rejectedRecord, string errorMessage)
        {
            if (Configuration != null)
            {
                // Each rejected record is appended raw under the handler's lock. Flushing after
                // every write keeps the error file current even if the import stops before
                // OnCompleted closes it.
                lock (_currentImport)
                {
                    _currentImport.CheckReference(reference);

                    // Record error
                    _currentImport.ErrorLog.WriteRaw(rejectedRecord);
                    _currentImport.ErrorLog.Flush();
                }
            }
        }

        /// <summary>
        /// Called when an import object has completed its import
        /// </summary>
        /// <param name="reference">The object that was returned by GetNextObject</param>
        /// <param name="resultKey">The key of the import result.</param>
        public override void ImportCompleted(IImportDataReference reference, ObjectKey resultKey)
        {
            ImportODBCDataReference dataReference = reference as ImportODBCDataReference;
            // Only references produced by GetNextData are accepted. Anything else, including null,
            // throws an ArgumentNullException.
            if (dataReference == null)
            {
                throw new ArgumentNullException("reference", "Reference is not ImportODBCDataReference");
            }
            
            
            // A completion can arrive with no earlier FetchData on this instance. A handler is
            // created so the lock and OnCompleted have an object to work with.
            if (_currentImport == null)
            {
                _currentImport = new ImportHandler(reference);
            }

            try
            {
                lock (_currentImport)
                {
                    _currentImport.CheckReference(reference);
                    
                    //Read file full path and logging details from CF, close object stream and stop CF log
                    _currentImport.OnCompleted();

                    // Delete records after import, NOTE: This cannot be done after Transaction is completed because _tmpOb.ProcessData is not finished by the time ImportCompleted is called                 
                    if (!reference.IsManualImport)
                    {
                        #region EventLog

                        // ImportODBCDataReference always reports IsManualImport as false, so this
                        // block runs for every accepted reference.
                        try
                        {
                            bool success = false;
                            try
                            {

                                // Looks the result up by GUID to learn how the import ended. A
                                // failed lookup is swallowed below and counts as not successful.
                                IImportResult _tmpResult = ClientServerConnection.Instance.FindObject(resultKey.ClassType, "GUID=?", new object[] { resultKey.Guid }) as IImportResult;
                                // An aborted import with a timestamp field configured resets
                                // last-seen to the lowest value. The next poll then reads from the
                                // start instead of skipping the aborted rows.
                                if (_tmpResult != null && _tmpResult.Status == ImportResultStatus.Aborted)
                                {
                                    if (Config.ODBCConfig.Connection.TimeStampField != "" && Config.ODBCConfig.Connection.TimeStampField != null)
                                    {
                                        InternalSystemVariableHelper.PersistLastSeenDateTime(long.MinValue + 1, GUID.ToString());
                                    }
                                }

                                // Only a Completed status counts as success. Aborted or any other
                                // status leaves the source rows in place.
                                success = _tmpResult != null && _tmpResult.Status == ImportResultStatus.Completed;
                            }
                            catch
                            {
                                //checking for error on event log, swallow the exception
                            }

                            if (success)
                            {
                            
                                // Deletion happens only after a completed import.
                                // DeleteRecordsAfterImport takes precedence when both delete
                                // options are set.
                                if (this.Configuration != null && true == Config.ODBCConfig.Connection.DeleteRecordsAfterImport)
                                {
                                    Deletequery(dataReference);
                                }
                            
                                else if (this.Configuration != null && true == Config.ODBCConfig.Connection.DeleteRecordByRecord)
                                {
                                    DeleteRecordbyRecord(dataReference);
                                }
                            }

                        }
                        finally
                        {
                            //Full result is logged only if LogAll option is on in Configuration Wizard.
                            if (resultKey != null)
                            {
                                // Fetches the result again through the overload with a trailing
                                // false; the LogAll check below decides whether it is written.
                                IImportResult fullResult = ClientServerConnection.Instance.FindObject(resultKey.ClassType, "GUID=?", new object[] { resultKey.Guid }, false) as IImportResult;
                                if (this.Configuration != null && this.Config.ODBCConfig.Connection.LogAll && fullResult != null)
                                {
                                    // Writes a fixed set of result columns to a file named Results
                                    // relative to the current directory. FileMode.Create replaces
                                    // the file on each completion.
                                    using (FileStream fileStream = new FileStream("Results", FileMode.Create))
                                    {

                                        using (XmlWriter xmlWriter = XmlWriter.Create(fileStream, ImportExportConstant.DefaultXmlWriterSettings))
                                        {
                                            DataExportWriter dataWriter = new DataExportWriter(xmlWriter);
                                            DataDescriptor descriptor = new DataDescriptor(new DataQueryService().CreateDefaultDescriptor(typeof(ImportResult)));
                                            descriptor.CheckForColumns = false;
                                            descriptor.SelectTable(descriptor.MainTable);
                                            descriptor.SelectColumn(descriptor.MainTable, "Name");
                                            descriptor.SelectColumn(descriptor.MainTable, "ImportFileName");
                                            descriptor.SelectColumn(descriptor.MainTable, "CreatedAtTime");
                                            descriptor.SelectColumn(descriptor.MainTable, "ErrorLogFile");
                                            descriptor.SelectColumn(descriptor.MainTable, "NoOfRecordsRejected");
                                            descriptor.SelectColumn(descriptor.MainTable, "NoOfRecordsImported");
                                            descriptor.SelectColumn(descriptor.MainTable, "NoOfRecordsUpdated");
                                            descriptor.SelectColumn(descriptor.MainTable, "NoOfRecordsDeleted");

                                            dataWriter.WriteStartDocument(false);
                                            dataWriter.WriteObject(descriptor, fullResult);
                                            dataWriter.WriteEndDocument();
                                        }

                                    }
                                }
                            }
                        }
                        #endregion
                    }
                }
            }
            finally
            {
                // Runs even when deletion or logging throws, so the reader that GetNextData handed
                // out is closed here if it is still open.
                if (dataReference.Reader != null && !dataReference.Reader.IsClosed)
                {
                    dataReference.Reader.Close();
                }
            }
        }

        /// <summary>
        /// Called when an import object has been rejected
        /// </summary>
        /// <param name="reference">The rejected data reference.</param>
        public override void ImportRejected(IImportDataReference reference)
        {
            if (reference == null)
            {
                // A null reference throws before the handler is touched.
                throw new ArgumentNullException("reference");
            }

            // Closes the error log of the current handler. When no fetch has happened yet, there
            // is nothing to close.
            if (_currentImport != null)
            {
                lock (_currentImport)
                {
                    _currentImport.CheckReference(reference);
                    _currentImport.OnCompleted();
                }
            }
        }

        private void DeleteRecordbyRecord(ImportODBCDataReference dataReference)
        {
            // Reading Connection opens the connection if needed, and that can throw before any
            // deletion starts.
            OdbcConnection connection = this.Connection;
            OdbcCommand deleteCommand = null;
            OdbcTransaction transaction = null;
            
            string connectionString = string.Empty;
            string deleteQuery = string.Empty;
            string TableName = Config.ODBCConfig.Connection.TableName;
            // The table name gets the connection's prefix and suffix the same way the other
            // queries build it.
            TableName = ODBCParseSchema.AdjustTableName(TableName, Config.ODBCConfig.Connection.Prefix, Config.ODBCConfig.Connection.Suffix);

            deleteCommand = connection.CreateCommand();

            List<PKValues> PostImportDeleteKey = dataReference.PostImportDeleteKeys;
            // Nothing is deleted when the reference holds no key list.
            if (PostImportDeleteKey != null)
            {
                try
                {
                    string[] keys;
                    string whereClause = ConstructWhereClause(Config, out keys);
                    string whereClauseToAppend = whereClause;

                    int noOfRecordsToDelete = 0;
                    // Processes the collected keys in batches. Example: 1200 keys give batches of
                    // 500, 500 and 200 records, each with its own statement and transaction.
                    while (noOfRecordsToDelete < PostImportDeleteKey.Count)
                    {
                        //Guard to delete only 500 records at a time
                        int noOfparameters = 0;
                        deleteQuery = "Delete from " + TableName;
                        deleteCommand.Parameters.Clear();
                        // Advances the shared record counter, so the next batch resumes where this
                        // one stopped.
                        for (; noOfRecordsToDelete < PostImportDeleteKey.Count && noOfparameters < 500; noOfRecordsToDelete++, noOfparameters++)
                        {
                            OdbcParameter odbcParameter = null;

                            // Adds one parameter per primary key column for each record. A batch
                            // of 500 records with two key columns therefore carries 1000
                            // parameters.
                            for (int iterator = 0; iterator < keys.GetLength(0); iterator++)
                            {
                                AliasColumns aliasColumn = new AliasColumns();
                                // Looks up the original key name, because ConstructWhereClause
                                // replaced the entries in keys with their prefixed and suffixed
                                // forms.
                                if (Config.ODBCConfig.Connection.ColumnNames.TryGetValue(Config.ODBCConfig.Connection.PrimaryKey[iterator], out aliasColumn))
                                {
                                    if (aliasColumn != null)
                                    {
                                        // Parameter names combine the record index and the key
                                        // index, so they are distinct within a batch.
                                        odbcParameter = new OdbcParameter("@param" + noOfRecordsToDelete + "_" + iterator, ODBCParseSchema.GetOdbcTypes(aliasColumn.DataType));
                                        odbcParameter.Value = PostImportDeleteKey[noOfRecordsToDelete].KeyValue[iterator];
                                        if (ODBCParseSchema.GetOdbcTypes(aliasColumn.DataType) == OdbcType.DateTime)
                                        {
                                            // Gives DateTime parameters a scale of 3, so
                                            // fractional seconds are sent with three digits.
                                            odbcParameter.Scale = 3;
                                        }
                                        
                                        deleteCommand.Parameters.Add(odbcParameter);
                                    }
                                    else
                                    {
                                        // A null mapping entry stops the whole deletion at once.
                                        // Batches already committed stay deleted, and the rest is
                                        // left untouched.
                                        Trace.WriteLine("Primary key mismatch", "ImportODBCSource - DeleteRecordbyRecord() Failure");
                                        EventLog.WriteEntry("Primary key mismatch", "ImportODBCSource - DeleteRecordbyRecord() Failure", EventLogEntryType.Error);
                                        return;
                                    }
                                }
                            }

                            // The first record adds " where " before its clause; later records
                            // append directly after the previous " or ". Two records keyed on Id
                            // give: Delete from T where Id=? or Id=? or .
                            if (deleteQuery.ToLower().Contains("where"))
                                deleteQuery = deleteQuery + whereClauseToAppend + " or ";
                            else
                                deleteQuery = deleteQuery + " where " + whereClauseToAppend + " or ";

                        }
                       

                        //try for twice.
                        //0th iteration, If you find it in error, then close it and connect again

                        try
                        {
                            // Makes at most two attempts. A failure on attempt 1 rolls back and
                            // rebuilds the command; a failure on attempt 2 is rethrown to the
                            // outer catch.
                            for (int iterator = 1; iterator < 3; )
                            {
                                // A closed connection is reopened here. PWD is appended to the
                                // connection string when both a user name and a password are set.
                                if (connection != null && connection.State != ConnectionState.Open)
                                {
                                    connectionString = connection.ConnectionString;
                                    if (Config.ODBCConfig.Connection.DSNUserName != "" && Config.ODBCConfig.Connection.DSNUserPassword != "")
                                    {
                                        connectionString = connectionString + ";PWD=" + Config.ODBCConfig.Connection.DSNUserPassword;
                                    }
                                    connection.ConnectionString = connectionString;
                                    connection.Open();
                                }
                                // Removes "or" from the trailing " or ", leaving only spaces. For
                                // "...Id=? or " it drops the two characters at length-3 and
                                // length-2. This runs on the first attempt only, because the retry
                                // reuses the already trimmed text.
                                if (iterator == 1) deleteQuery = deleteQuery.Remove(deleteQuery.Length - 3, 2);
                                deleteCommand.CommandText = deleteQuery;
                                transaction = connection.BeginTransaction();
                                deleteCommand.Transaction = transaction;
                                // Allows each batch statement up to 300 seconds.
                                deleteCommand.CommandTimeout = 300;
                                try
                                {
                                    deleteCommand.ExecuteNonQuery();
                                    transaction.Commit();
                                    break;

                                }
                                catch (Exception ex3)
                                {
                                    if (iterator >= 2)
                                    {
                                        throw ex3;
                                    }
                                    else
                                    {
                                        iterator++;
                                        if (transaction != null)
                                        {
                                            transaction.Rollback();
                                        }
                                        // Reading Connection again reopens or recreates the
                                        // connection as needed. The parameters are then moved to a
                                        // new command, each removed from the failed command first,
                                        // because an OdbcParameter can belong to only one
                                        // collection.
                                        connection = this.Connection;
                                        OdbcCommand failedCommand = deleteCommand;
                                        deleteCommand = connection.CreateCommand();
                                        while (failedCommand.Parameters.Count > 0)
                                        {
                                            OdbcParameter parameter = failedCommand.Parameters[0];
                                            failedCommand.Parameters.Remove(parameter);
                                            deleteCommand.Parameters.Add(parameter);
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception ex2)
                        {
                            // After the second failure the batch is rolled back, the status
                            // becomes ConnectionError and the owning import is cancelled. The
                            // while loop still goes on to the next batch.
                            Trace.WriteLine(ex2.Message, "ImportODBCSource - DeleteRecordbyRecord() Failure");
                            if (transaction != null)
                            {
                                transaction.Rollback();
                            }
                            PersistStatus(ImportStatus.ConnectionError);
                            (this.Aggregate as IImport).CancelImport();
                        }

                        // Resets the statement text for the next batch; the where clause template
                        // is reused unchanged.
                        deleteQuery = string.Empty;
                        whereClauseToAppend = whereClause;
                    }
                  
                }
                catch (Exception ex5)
                {
                    // Failures outside a batch, such as building the where clause, are traced and
                    // end in PersistImportStatus, which also cancels the import.
                    Trace.WriteLine(ex5.Message, "Import ODBC Source - DeleteRecordbyRecord() failed");
                    this.PersistImportStatus();
                }

              
            }

        }

        /// <summary>
        /// Proc will start once for each import interval
        /// </summary>
        private void ThreadImportProc()
        {
            // _tmp starts as this instance and is later replaced by the owner's import source,
            // which may be a different object. Reconnect checks use _tmp's connection, and the
            // closing trace reports _tmp's ID.
            ImportODBCSource _tmp = this;
            if (_trace.TraceInfo) Trace.WriteLine(string.Format("Importing proc started on import source (ID: {0}).", _tmp.ObjectID), "ODBC Import Watcher");

            bool cancelJob = false;

            try
            {
                // The owner is looked up by OwnerID only when it isn't already set.
                if (OwnerObject == null)
                {
                    OwnerObject = ClientServerConnection.Instance.FindObject(typeof(Import), _tmp.OwnerID, true) as IImport;
                }

                if (OwnerObject == null)
                {
                    // Without an owner the loop never starts; the finally block still marks the
                    // source Available.
                    cancelJob = true;
                }
                else
                {
                    _tmp = OwnerObject.ImportSource as ImportODBCSource;
                }

                if (!cancelJob)
                {
                    ImportStatus currentStatus = ImportStatus.Importing;
                    // Marks the source as importing before the first poll.
                    PersistStatus(currentStatus);

                    // Runs until StopListening clears EnableListening or the thread is asked to
                    // stop.
                    while (this.EnableListening && Thread.CurrentThread.ThreadState != System.Threading.ThreadState.StopRequested)
                    {
                        if (cancelJob)
                        {
                            // After a failed import, the next pass first tests the connection;
                            // only a working connection resumes importing.
                            cancelJob = !_tmp.CheckConnection();
                        }

                        if (!cancelJob)
                        {
                            // The status is written only when it changes, so a steady state adds
                            // no writes per poll.
                            if (currentStatus != ImportStatus.Importing)
                            {
                                PersistStatus(currentStatus = ImportStatus.Importing);
                            }
                            // A false result from PerformImport marks the job as failed and
                            // switches the next pass to connection checking.
                            cancelJob = !OwnerObject.PerformImport(null);
                        }
                        else if (currentStatus != ImportStatus.ConnectionError)
                        {
                            PersistStatus(currentStatus = ImportStatus.ConnectionError);
                        }

                        if (this.EnableListening)
                        {
                            // Waits for the polling interval on the stop event. StopListening's
                            // Set ends the wait early instead of after a full interval.
                            _stopListening.WaitOne(Config.PollingInterval);
                        }
                    }
                }
            }
            finally
            {
                if (_connection != null)
                {
                    // Exceptions raised while closing the connection are ignored, so the final
                    // status below is still written.
                    try
                    {
                        Disconnect();
                        _connection.Dispose();
                    }
                    catch
                    {
                        //If Exeption Happen on Terminatin we catch exeption to allow CF to work properly
                        //PATCH: CF-2507
                    }
                    _connection = null;
                }

                // Whatever ended the loop, the source is left in Available status.
                PersistStatus(ImportStatus.Available);
                if (_trace.TraceInfo) Trace.WriteLine(string.Format("Importing proc completed on import source (ID: {0}).", _tmp.ObjectID), "ODBC Import Watcher");
            }
        }

        /// <summary>
        /// Creates the ODBC command reading (or deleting) the records changed since the last seen timestamp.
        /// </summary>
        /// <param name="deleteRecords">Whether the command deletes the records.</param>
        /// <returns>The ODBC command.</returns>
        private OdbcCommand CreateOdbcCommand(bool deleteRecords)
        {
            // A persisted last-seen value wins. The configured LastSeenTimeStamp seeds it only
            // when nothing has been persisted, and is then persisted itself.
            long lastSeenTimestamp = InternalSystemVariableHelper.GetLastSeenSysVar(GUID.ToString());
            if (Config.ODBCConfig.Connection.LastSeenTimeStamp != null && InternalSystemVariableHelper.IsTimestampUndefined(lastSeenTimestamp))
            {
                lastSeenTimestamp = Convert.ToInt64(Config.ODBCConfig.Connection.LastSeenTimeStamp);
                InternalSystemVariableHelper.PersistLastSeenDateTime(lastSeenTimestamp, GUID.ToString());
            }

            // If the value is still undefined, the lowest value is persisted for later calls; this
            // call passes the local value on unchanged.
            if (InternalSystemVariableHelper.IsTimestampUndefined(lastSeenTimestamp))
            {
                InternalSystemVariableHelper.PersistLastSeenDateTime(long.MinValue + 1, GUID.ToString());
            }

            // Uses the Connection property, so building the command also opens the connection.
            return Config.ODBCConfig.Connection.CreateCommand(Connection, lastSeenTimestamp, deleteRecords);
        }

        /// <summary>
        /// Flag indicating whether an error has been reported for the ODBC Source
        /// </summary>
        private bool _errorReported = false;

        /// <summary>
        /// thread which periodically checks the ODBC source for changes
        /// </summary>
        private Thread _watcherThread = null;

        /// <summary>
        /// The stop listening event.
        /// </summary>
        private ManualResetEvent _stopListening = null;

        /// <summary>
        /// Starts listening for import data
        /// </summary>
        public override void StartListening()
        {
            try
            {
                // Does nothing while a watcher thread exists or while EnableListening is false.
                if (this.EnableListening && _watcherThread == null)
                {
                    if (_stopListening == null)
                    {
                        _stopListening = new ManualResetEvent(false);
                    }
                    // Reset clears a Set left by an earlier StopListening, so the new thread waits
                    // the full polling interval.
                    this._stopListening.Reset();

                    // Start checking for deallocations times
                    _watcherThread = new Thread(new ThreadStart(this.ThreadImportProc));
                    _watcherThread.Name = "ImportWatcher-" + _watcherThread.ManagedThreadId;
                    // Below-normal priority keeps polling from competing with foreground work.
                    _watcherThread.Priority = ThreadPriority.BelowNormal;
                    _watcherThread.Start();
                }
            }
            catch (Exception ex)
            {
                // A failure to start the thread is written to the event log and, the first time
                // only, persisted as a ConnectionError status.
                this.OnODBCServerConnectionError(ex.ToString());
            }
        }

        /// <summary>
        /// Stops listening for import data
        /// </summary>
        public override void StopListening()
        {
            // Cleared first so that the watcher loop and the pump's read loop stop at their next
            // check.
            this.EnableListening = false;
            if (this._watcherThread != null)
            {
                if (this.OwnerObject != null)
                {
                    // Cancels an import that is running, so the watcher's PerformImport call can
                    // return.
                    this.OwnerObject.CancelImport();
                }
                //End polling
                if (this._stopListening != null)
                {
                    // Wakes the watcher from its polling wait.
                    this._stopListening.Set();
                }

                // Wait for thread to complete
                if (_watcherThread != null && _watcherThread.Join(30000) == false)
                {
                    // A thread still running after 30 seconds is interrupted. The field is cleared
                    // either way, so StartListening can start a new thread.
                    _watcherThread.Interrupt();
                }
                _watcherThread = null;
            }
        }



        public void PersistImportStatus()
        {
            IImport _tmpOb = this.Aggregate as IImport;
            // In ListeningOnData mode the status stays Importing because the watcher keeps
            // polling; otherwise it returns to Available. Either way the owning import is then
            // cancelled. The aggregate must be an IImport.
            if (_tmpOb.AutomationMode == ImportAutomationMode.ListeningOnData)
            {//Keep on listing, no need to persist the status
                PersistStatus(ImportStatus.Importing);
            }
            else
            {
                PersistStatus(ImportStatus.Available);
            }

            (this.Aggregate as IImport).CancelImport();
        }

      

        private int Deletequery(ImportODBCDataReference dataReference)
        {
            // Never changed below, so this method always returns 0.
            int deleteQueryExecuteCount = 0;
            OdbcConnection connection = this.Connection;
            OdbcCommand deleteCommand = null;
            OdbcTransaction transaction = null;
            
            #region UseQuerywithWhereClause
            // The pump prepared this command after writing the rows; without it nothing is
            // deleted.
            OdbcCommand deleteQuery = dataReference.PostImportDeleteCommand;

            if (deleteQuery != null)
            {
                // The stored command may belong to an earlier connection, so its text is copied to
                // a command on the current connection.
                deleteCommand = connection.CreateCommand();
                deleteCommand.CommandText = deleteQuery.CommandText;
                if (deleteQuery.Parameters.Count > 0)
                {
                    // The index stays 0, so each pass takes the current first parameter until the
                    // stored command has none left. Each parameter is removed before it is added,
                    // because a parameter can belong to only one collection.
                    for (int i = 0; i < deleteQuery.Parameters.Count; i = 0)
                    {
                        OdbcParameter parameter = deleteQuery.Parameters[i];
                        deleteQuery.Parameters.Remove(parameter);
                        deleteCommand.Parameters.Add(parameter);
                    }
                }

                // The whole delete runs in one transaction, so it either commits fully or is
                // rolled back.
                transaction = connection.BeginTransaction();
                deleteCommand.Transaction = transaction;

                try
                {
                    // A timeout of 0 lets the delete run without a time limit.
                    deleteCommand.CommandTimeout = 0;
                    deleteCommand.ExecuteNonQuery();
                    transaction.Commit();
                }
                catch (Exception ex)
                {
                    // A failure rolls back and hands over to PersistImportStatus, which also
                    // cancels the import; the exception is not rethrown.
                    Trace.WriteLine(ex.Message, "ODBCServer/ODBCParseSchema - DeleteImportedRecords() Failure");
                    if (transaction != null)
                    {
                        transaction.Rollback();
                    }
                    this.PersistImportStatus();
                }

            }
            #endregion
            return deleteQueryExecuteCount;
        }


        /// <summary>
        /// Determines if the ODBC source exists
        /// </summary>
        /// <returns>True if the ODBC configuration service is avaiable; otherwise, false.</returns>
        private bool ServerExists()
        {
            bool serverExists = false;
            try
            {
                // Without a configuration or connection settings, the source reports not ready
                // without contacting anything.
                if (Configuration != null && Config.ODBCConfig.Connection != null)
                {
                    // Readiness comes from the configuration service's own connection check, not
                    // from the cached Connection.
                    serverExists = ConfigurationService.CheckConnection(CultureInfo.CurrentCulture, Config);
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and, the first time only, persisted as a ConnectionError
                // status; the method then returns false.
                this.OnODBCServerConnectionError(ex.ToString());
            }
            return serverExists;
        }

        /// <summary>
        /// Writes the ODBC Source error to the event log and persists error status the first time the error is received for monitor queries.
        /// </summary>
        /// <param name="error">Error message to log to event log.</param>
        private void OnODBCServerConnectionError(string error)
        {
            // Every error goes to the event log. Only the first one persists the ConnectionError
            // status, because nothing in this class clears _errorReported.
            this.OnODBCServerError(error);
            if (!_errorReported)
            {
                this.PersistStatus(ImportStatus.ConnectionError);
                _errorReported = true;
            }
        }

        /// <summary>
        /// Writes the ODBC Server error to the event log.
        /// </summary>
        /// <param name="error">Error message to be logged in event log.</param>
        private void OnODBCServerError(string error)
        {
            try
            {
                // Writes under the ImportWatcher source; a failed write is ignored, so logging
                // never breaks the caller.
                EventLog.WriteEntry("ImportWatcher", error, EventLogEntryType.Error);
            }
            catch (Exception)
            {
                // Can fail due to internal OS limitations                
            }
        }
        #endregion
        #region -WhereClauseBuilding-
        public string BuildQueryCriteria(ConfigInfo configuration, bool includeTableNames)
        {
            // Turns the connection's stored query expression into SQL criteria text, with argument
            // values written inline as quoted literals in place of the ? markers.
            QueryExpression queryExpression = QueryExpression.XmlDecode(configuration.ODBCConfig.Connection.QueryExpression);
            string whereClause = string.Empty;
            WhereClauseBuilder builder = new WhereClauseBuilder(true, true);
            foreach (CriteriaExpression criteriaExpression in queryExpression.GetFinalExpression())
            {
                criteriaExpression.CriteriaType = null;
                //For Odbc query table names are required - Both main loop and subquery which has different table name than main loop
                if (includeTableNames)
                {
                    criteriaExpression.TableName = ODBCParseSchema.AdjustTableName(criteriaExpression.CriteriaType, Config.ODBCConfig.Connection.Prefix, Config.ODBCConfig.Connection.Suffix);
                }
                else
                {
                    criteriaExpression.TableName = "";
                }

                string fieldName = criteriaExpression.FieldName;
                if (!string.IsNullOrEmpty(Config.ODBCConfig.Connection.Prefix))
                {
                    fieldName = Config.ODBCConfig.Connection.Prefix + fieldName;
                }
                if (!string.IsNullOrEmpty(Config.ODBCConfig.Connection.Suffix))
                {
                    fieldName = fieldName + Config.ODBCConfig.Connection.Suffix;
                }

                // Wraps the field in the connection's prefix and suffix: Amount with prefix [ and
                // suffix ] becomes [Amount].
                criteriaExpression.FieldName = fieldName;
                // Gets where clause from CrossFire builder
                string clause = builder.BuildWhereClause(criteriaExpression).WhereClause;

                //If clause has any BETWEEN keyword, Replace BETWEEN by >= and <= to ensure correct handling for DATE FIELD.
                if (criteriaExpression.WhereClause.Contains("BETWEEN"))
                {
                    // A clause such as [D] BETWEEN ? AND ? becomes [D]  >=  ? AND [D] <= ?. Both
                    // bounds stay ? markers, and the loop below fills them.
                    clause = clause.Replace("BETWEEN", " >= ").Replace("AND ?", "AND " + fieldName + " <= ?");
                }
                // Ensure parameters are transplanted correctly
                int markerIndex = 0;

                // Replaces the ? markers from left to right, one argument each. Arguments left
                // over once no marker remains are ignored.
                foreach (object argument in builder.WhereClauseArgs)
                {
                    object argumentLiteral = argument;
                    if (argument is DateTime)
                    {
                        argumentLiteral = ((DateTime)argument).ToLocalTime();
                    }

                    // Empty values become ''. Any other value is quoted with embedded quotes
                    // doubled, so O'Brien becomes 'O''Brien'.
                    if (argument.ToString() == string.Empty)
                    {
                        argumentLiteral = "''";
                    }
                    else
                    {
                        argumentLiteral = (argument != null) ? argument.ToString() : "";
                        argumentLiteral = "'" + argument.ToString().Replace("'", "''") + "'";
                    }
                    // The search starts after the previous insertion, so a ? inside an inserted
                    // literal is never taken for a marker.
                    markerIndex = (markerIndex < clause.Length) ? clause.IndexOf('?', markerIndex) : -1;
                    if (markerIndex < 0)
                    {
                        break;
                    }


                    String parameterText;

                    parameterText = argumentLiteral.ToString();

                    // Example: Name=? with the argument ab yields Name='ab', and the next search
                    // starts 4 characters after the old marker position.
                    clause = clause.Remove(markerIndex, 1).Insert(markerIndex, parameterText);

                    markerIndex += parameterText.Length;
                }


                // Each criterion's clause is appended as it stands; the operators joining criteria
                // come from the builder's output.
                whereClause += clause;
            }

            return whereClause;
        }
        #endregion
        /// <summary>
        /// A PumpingStream whose PumpData writes the rows of the reference's reader as CrossFire
        /// import XML into OutputStream. Afterwards it leaves either a delete command or the
        /// collected primary keys on the reference for ImportCompleted.
        /// </summary>
        [Serializable]
        private class ODBCToXmlStream : PumpingStream
        {
            public ConfigInfo config
            {
                get { return _config; }
            }

            public CultureInfo DefaultCulture
            {
                get { return _defaultCulture; }
            }

            public IImportDataReference DataReference
            {
                get { return _dataReference; }
            }

            public ImportODBCSource ParentImportSource
            {
                get { return _parentImportSource; }
            }

            private ConfigInfo _config;
            private ImportODBCDataReference _dataReference;
            private ImportODBCSource _parentImportSource;
            private CultureInfo _defaultCulture = CultureInfo.CurrentCulture;

            public ODBCToXmlStream(ImportODBCSource importSource, IImportDataReference dataReference, string defaultCulture)
            {
                this._parentImportSource = importSource;
                // Keeps the ConfigInfo that was cached when the stream was built; assigning the
                // source a new MainConfig later does not affect this stream.
                this._config = importSource.Config;
                // An empty culture name falls back to the current culture; FetchData passes the
                // current culture's name.
                this._defaultCulture = (String.IsNullOrEmpty(defaultCulture)) ? (CultureInfo.CurrentCulture) : (CultureInfo.CreateSpecificCulture(defaultCulture));
                // Null when the reference did not come from GetNextData.
                this._dataReference = dataReference as ImportODBCDataReference;
            }

            #region PumpingStream Members
            private void PumpODBCToXml()
            {
                string[] fieldNames;
                object[] fieldValues;

                fieldNames = new string[0];
                fieldValues = new object[0];

                // The count starts at 1, so the test noOfRecords <= NoOfRecordsToImport admits
                // exactly NoOfRecordsToImport rows.
                int noOfRecords = 1;
                List<PKValues> keyvaluesArray = new List<PKValues>();

                XmlWriter outputXmlDoc = XmlWriter.Create(OutputStream, ImportExportConstant.DefaultXmlWriterSettings);
                using (DataExportWriter writer = new DataExportWriter(outputXmlDoc, DefaultCulture, true))
                {
                    // The matching end of the document is written in the finally block, whatever
                    // happens in between.
                    writer.WriteStartDocument(false);
                    try 
                    {
                        // Reading Connection reopens the connection if needed. Without an open
                        // connection the document holds only its start and end.
                        if ((_parentImportSource.Connection != null) && (_parentImportSource.Connection.State == ConnectionState.Open))
                        {
                            
                            // The using block closes the reader when the pump ends.
                            // ImportCompleted checks IsClosed before closing it again.
                            using (OdbcDataReader reader = _dataReference.Reader)
                            {
                                // The value array is sized for every column of the reader, so
                                // GetValues fills one slot per column.
                                if (fieldNames.Length == 0 && fieldValues.Length == 0)
                                {
                                    fieldNames = new string[reader.FieldCount];
                                    fieldValues = new object[fieldNames.Length];
                                }
                                List<string> fieldNameAliases = new List<string>();

                                if (reader.HasRows)
                                {
                                    for (int iterator = 0; iterator < reader.FieldCount; iterator++)
                                    {
                                        // Only columns listed in ColumnNames with a non-null entry
                                        // get a name, taken from the alias or else from the
                                        // reader's column name.
                                        if(_config.ODBCConfig.Connection.ColumnNames.ContainsKey(reader.GetName(iterator).ToString()))
                                            if (_config.ODBCConfig.Connection.ColumnNames[reader.GetName(iterator).ToString()] != null)
                                            {
                                                string fieldName = _config.ODBCConfig.Connection.ColumnNames[reader.GetName(iterator).ToString()].AliasColumnName;
                                                if (string.IsNullOrEmpty(fieldName))
                                                {
                                                    fieldName = reader.GetName(iterator);
                                                }
                                                fieldNameAliases.Add(fieldName);
                                            }
                                    }
                                }

                                fieldNames = fieldNameAliases.ToArray();
                                string tableName = string.Empty;
                                // A configured alias table name takes precedence over the real
                                // table name in the output.
                                if (!string.IsNullOrEmpty(_config.ODBCConfig.Connection.AliasTableName))
                                {
                                    tableName = _config.ODBCConfig.Connection.AliasTableName;
                                }
                                else
                                {
                                    tableName = _config.ODBCConfig.Connection.TableName;
                                }

                                bool checkTimeStamp = false;
                                bool dateToInclude = false;
                                // Last-seen timestamps are tracked only when neither delete option
                                // is on; with deletion, the processed rows are removed from the
                                // source instead.
                                if (!_config.ODBCConfig.Connection.DeleteRecordByRecord && !_config.ODBCConfig.Connection.DeleteRecordsAfterImport)
                                {
                                    checkTimeStamp = true;

                                    // The timestamp is read as DateTime ticks when its field type
                                    // is datetime, and as an integer otherwise.
                                    dateToInclude = (_config.ODBCConfig.Connection.GetTimeStampFieldType()== "datetime");
                                }

                                do
                                {
                                    // Values are read before the first Read call, so the reader
                                    // must already be on a row when the pump starts. The loop ends
                                    // when listening stops or the rows run out.
                                    reader.GetValues(fieldValues);

                                    #region ProcessByteData
                                    // Ideally we should have all these fixes in classes extended over "OdbcDataReader" class. 
                                    // Please see PRO-2702 for further details.
                                    for (int iterator = 0; iterator < fieldValues.Length; iterator++)
                                    {
                                        try
                                        {
                                            // if the return type for the current field is byte[] (which would signify blob)
                                            // then convert it into a string,
                                            if (fieldValues[iterator].GetType() == typeof(System.Byte[]))
                                            {
                                                // Binary columns are written as Base64 text so they
                                                // fit into the XML output.
                                                fieldValues[iterator] = System.Convert.ToBase64String((System.Byte[])fieldValues[iterator]);
                                            }
                                        }
                                        catch { }
                                    }
                                    #endregion


                                    ImportMode mode = ImportMode.Unknown;
                                    // Without an import mode field, every row keeps
                                    // ImportMode.Unknown.
                                    if (!string.IsNullOrEmpty(_config.ODBCConfig.Connection.ImportModeField))
                                    {
                                        try
                                        {
                                            
                                            if (reader[_config.ODBCConfig.Connection.GetImportModeFieldName()] != System.DBNull.Value)
                                            {
                                                string modeValue = reader[_config.ODBCConfig.Connection.GetImportModeFieldName()].ToString();
                                                // The fixed cases are matched in lowercase, so True
                                                // maps to Delete. Other text goes unchanged to
                                                // Enum.Parse, which is case-sensitive by default; a
                                                // wrongly cased or unknown name throws and falls
                                                // back to Unknown.
                                                switch (modeValue.ToLower())
                                                {
                                                    case "1":
                                                    case "true":
                                                        mode = ImportMode.Delete;
                                                        break;
                                                    case "0":
                                                    case "":
                                                    case "false":
                                                        mode = ImportMode.Unknown;
                                                        break;
                                                    default:
                                                        mode = (ImportMode)Enum.Parse(typeof(ImportMode), modeValue);
                                                        break;
                                                }
                                            }
                                        }
                                        catch
                                        {
                                            mode = ImportMode.Unknown;
                                        }
                                    }
                                    // With record-by-record deletion, at most NoOfRecordsToImport
                                    // rows are written, and the first row past the limit ends the
                                    // loop. A limit of 100 writes rows 1 to 100 and breaks on row
                                    // 101.
                                    if (_config.ODBCConfig.Connection.DeleteRecordByRecord && noOfRecords <= _config.ODBCConfig.Connection.NoOfRecordsToImport)
                                    {
                                        writer.WriteColumnValues(tableName, mode, fieldNames, fieldValues);
                                    }
                                    else
                                    {
                                        if (_config.ODBCConfig.Connection.DeleteRecordByRecord)
                                        {
                                            break;
                                        }
                                        writer.WriteColumnValues(tableName, mode, fieldNames, fieldValues);
                                    }
                                   

                                    if (_config.ODBCConfig.Connection.DeleteRecordByRecord)
                                    {
                                        if (noOfRecords <= _config.ODBCConfig.Connection.NoOfRecordsToImport)
                                        {
                                            if (keyvaluesArray == null)
                                            {
                                                keyvaluesArray = new List<PKValues>();
                                            }

                                            // Key values are collected for each written row only
                                            // when primary keys are configured. The row counter
                                            // still advances when there are none.
                                            PKValues keyValues = new PKValues();
                                            if (_config.ODBCConfig.Connection.PrimaryKey.Count != 0)
                                            {
                                                keyValues.KeyValue = new List<Object>();
                                                for (int keyIterator = 0; keyIterator < _config.ODBCConfig.Connection.PrimaryKey.Count; keyIterator++)
                                                {
                                                    keyValues.KeyValue.Add(reader[_config.ODBCConfig.Connection.PrimaryKey[keyIterator]]);
                                                }
                                                keyvaluesArray.Add(keyValues);
                                            }
                                            noOfRecords++;
                                        }
                                    }
                                    else if(_config.ODBCConfig.Connection.DeleteRecordsAfterImport == false 
                                        && string.IsNullOrEmpty(_config.ODBCConfig.Connection.TimeStampField))
                                    {
                                        break;
                                    }
                                    if(checkTimeStamp)
                                    {
                                        // -1 is persisted when a datetime-typed field yields a
                                        // value that is not a DateTime.
                                        long lastSeenTimeStamp = -1;
                                        
                                        object objLastSeenTimeStamp = reader[_config.ODBCConfig.Connection.GetTimeStampFieldName(false)];
                                        if (objLastSeenTimeStamp != null && !(objLastSeenTimeStamp is DBNull))
                                        {
                                            if (!dateToInclude)
                                            {
                                                lastSeenTimeStamp = Convert.ToInt64(objLastSeenTimeStamp);
                                            }
                                            else
                                            {
                                                if (objLastSeenTimeStamp is DateTime)
                                                {
                                                    lastSeenTimeStamp = ((DateTime)objLastSeenTimeStamp).Ticks;
                                                }
                                            }
                                            // Persisted after every row, so last-seen ends at the
                                            // value of the last row processed, even if the loop
                                            // stops part way.
                                            InternalSystemVariableHelper.PersistLastSeenDateTime(lastSeenTimeStamp, ParentImportSource.GUID.ToString());
                                        }
                                    }
                                }
                                while (ParentImportSource.EnableListening && reader.HasRows && reader.Read());
                            }

                            if (_config.ODBCConfig.Connection.DeleteRecordsAfterImport)
                            {
                                // Built after the rows are written, from the last-seen value as it
                                // stands now; the CreateOdbcCommand call also opens the
                                // connection.
                                this._dataReference.PostImportDeleteCommand = ParentImportSource.CreateOdbcCommand(true);
                            }
                            else if (_config.ODBCConfig.Connection.DeleteRecordByRecord)
                            {
                                // Keys are appended to the list that the reference created with
                                // itself, which DeleteRecordbyRecord later reads.
                                _dataReference.PostImportDeleteKeys.AddRange(keyvaluesArray);
                            }
                        }
                    }
                    catch (OdbcException Ex)
                    {
                        // Marks the reference as a connection error and sets the source's status
                        // to ConnectionError. The exception is logged, not rethrown.
                        DataReference.IsConnectionError = true;
                        // An exception occurred within pumping thread so close connection
                        ParentImportSource.PersistStatus(ImportStatus.ConnectionError);
                        System.Diagnostics.EventLog.WriteEntry("Import ODBC Source - FetchSampleData() Method - Import Source: " + _config.ODBCConfig.Connection.ConnectionName, Ex.ToString(), EventLogEntryType.Error);
                        System.Diagnostics.Trace.WriteLine(Ex.Message, "ConnectionError - PumpODBCToXML() failed");
                    }
                    catch (Exception ex)
                    {
                        // Any other failure is only logged; the rows written so far stay in the
                        // output.
                        System.Diagnostics.EventLog.WriteEntry("Import ODBC Source - FetchSampleData() Method - Import Source: " + _config.ODBCConfig.Connection.ConnectionName, ex.ToString(), EventLogEntryType.Error);
                        System.Diagnostics.Trace.WriteLine(ex.Message, "ODBCToXMLStream - PumpODBCToXML() failed");
                    }
                    finally
                    {
                        // Always ends the document, so the consumer of the stream gets a closed
                        // document even after a failure.
                        writer.WriteEndDocument();
                        keyvaluesArray = null;
                        // Closes the connection after each pump unless it should stay open between
                        // polls.
                        if (!_parentImportSource.IsStayConnected)
                            _parentImportSource.Disconnect();
                    }
                }

            }

            

            protected override void PumpData()
            {
                // The PumpingStream base calls this to produce the stream content.
                this.PumpODBCToXml();
            }

            public void CancelImport(IImport OwnerObject)
            {
                if (OwnerObject != null)
                {
                    // Forwards to the given import; a null import is ignored.
                    OwnerObject.CancelImport();
                }
            }

            #endregion
        }

        #region interalclass for reader

       
        #region IImportEventLogDataReference Members
        /// <summary>
        /// Carries the open reader from GetNextData through FetchData to ImportCompleted, together
        /// with whatever the pump leaves for post-import deletion.
        /// </summary>
        private class ImportODBCDataReference : IImportDataReference
        {
            internal OdbcDataReader Reader
            {
                get { return _reader; }
            }

            internal OdbcCommand PostImportDeleteCommand
            {
                get;
                set;
            }
            internal List<PKValues> PostImportDeleteKeys
            {
                get { return _pkValuesToDelete; }
            }

            private OdbcDataReader _reader;
            /// <summary>
            /// Created together with the reference, so PostImportDeleteKeys is never null and the
            /// pump can append to it directly.
            /// </summary>
            private List<PKValues> _pkValuesToDelete = new List<PKValues>();
            private Guid _importSourceGUID;

            internal ImportODBCDataReference(ObjectDefinitions.IImportSource importSource, OdbcDataReader reader)
            {
                _importSourceGUID = importSource.GUID;
                _reader = reader;
            }

            #region IImportDataReference Members

            bool IImportDataReference.IsManualImport
            {
                // Never manual, so ImportCompleted always runs its deletion and logging block for
                // these references.
                get { return false; }
            }

            Guid IImportDataReference.ImportSourceGUID
            {
                get { return _importSourceGUID; }
            }

            Guid IImportDataReference.DataGUID
            {
                // No data GUID or tag exists for ODBC rows, so ImportHandler.Query returns an
                // empty string for this reference.
                get { return (Guid.Empty); }
            }

            string IImportDataReference.DataTag
            {
                get { return ""; }
            }

            object IImportDataReference.Parameters
            {
                // Exposes the reader itself as the parameters object.
                get { return (_reader); }
            }

            bool IImportDataReference.IsConnectionError { get; set; }

            #endregion
        }
        #endregion

        /// <summary>
        /// Obtains information about the incoming import file and the associated results/log file
        /// </summary>
        protected class ImportHandler
        {


            internal ImportHandler(IImportDataReference dataReference)
            {
                // The handler is bound to the reference it was created for; CheckReference
                // compares against it.
                _dataReference = dataReference;
            }

            private IImportDataReference _dataReference;
            public IImportDataReference DataReference
            {
                get { return _dataReference; }
            }
            public string Query
            {
                get { return _dataReference.DataTag; }
            }

            private bool _isUsed = false;
            public bool IsUsed
            {
                get { return _isUsed; }
                set { _isUsed = value; }
            }

            private Stream _importFileStream;
            public Stream FileStream
            {
                get { return _importFileStream; }
            }

            private XmlWriter _errorLog;
            public XmlWriter ErrorLog
            {
                get
                {
                    // Created on first use as a file named Error relative to the current
                    // directory, with a CrossFire root element. OnCompleted closes it.
                    if (_errorLog == null)
                    {
                        // Create output XML (for ODBC imports, we'll always write out an XML file 
                        // and perform an import on that)                                            

                        XmlWriterSettings defaultSettings = new XmlWriterSettings();
                        defaultSettings.Indent = true;
                        defaultSettings.CloseOutput = true;

                        _errorLog = XmlWriter.Create("Error");
                        _errorLog.WriteStartDocument(true);
                        _errorLog.WriteStartElement("CrossFire");
                    }
                    return _errorLog;
                }
            }

            public bool CheckReference(IImportDataReference reference)
            {
                // Compares with Equals, which for ImportODBCDataReference means the same object,
                // because that class doesn't override Equals.
                return (_dataReference != null && _dataReference.Equals(reference));
            }

            public void OnCompleted()
            {
                // Closes the root element and the document, then drops the writer, so the next
                // ErrorLog access starts a new document. Does nothing if no error was written.
                if (_errorLog != null)
                {
                    _errorLog.WriteEndElement();  // CrossFire
                    _errorLog.WriteEndDocument();
                    _errorLog.Close();
                    _errorLog = null;
                }
            }

        }
        #endregion


    }
}
