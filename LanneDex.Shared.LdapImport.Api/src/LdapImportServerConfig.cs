using System;
using System.Globalization;
using System.IO;
using System.Xml;

namespace LanneDex.Shared.LdapImport.Api
{
    /// <summary>
    /// holds the LDAP Configuration
    /// </summary>
    [Serializable]
    public sealed class LdapImportServerConfig
    {
        #region Private Member Fields

        /// <summary>
        ///     Holds the connection information
        /// </summary>
        private ConnectionConfiguration _connection = new ConnectionConfiguration();

        /// <summary>
        ///     Main LDAP Scan method used for selection the list of new or modified
        ///     data
        /// </summary>
        private ScanMethod _mainScanMethod;

        /// <summary>
        ///     Completely Independent Scan method to use to identify records that
        ///     have been deleted
        /// </summary>
        private DeletionScanMethod _deletionMethod;

        /// <summary>
        ///     field name of the timestamp field to use with the timestamp query
        /// </summary>
        private String _timeStampFieldName = "";

        /// <summary>
        ///     defines a complete LDAP Server schema and the mapping process to
        ///     the PACS Server
        /// </summary>
        private LdapSchema _ldapSchema = new LdapSchema();


        #endregion


        #region XML Tags

        /// <summary>
        /// These names are the XML file format used by SerializeToXmlFile and
        /// DeserializeFromXmlFile. Renaming one makes existing files unreadable.
        /// </summary>
        internal const String Xmltag_LdapServerConfig = "LdapServerConfig";
        internal const String Xmltag_Version = "Version";
        internal const String Xmltag_Server = "Server";
        internal const String Xmltag_MainScanMethod = "MainScanMethod";
        internal const String Xmltag_DeletionMethod = "DeletionMethod";
        internal const String Xmltag_TimeStampFieldName = "TimeStampFieldName";
        internal const String Xmltag_Connection = "Connection";
        internal const String Xmltag_BaseDN = "BaseDN";
        internal const String Xmltag_SearchFilter = "SearchFilter";
        internal const String Xmltag_SearchSubtree = "SearchSubtree";
        internal const String Xmltag_ServerName = "ServerName";
        internal const String Xmltag_ServerPort = "ServerPort";
        internal const String Xmltag_LdapSchema = "LdapSchema";
        internal const String Xmltag_LdapAttribute = "LdapAttribute";
        internal const String Xmltag_Name = "Name";
        internal const String Xmltag_DataType = "DataType";
        internal const String Xmltag_FieldToImport = "FieldToImport";
        internal const String Xmltag_XmlSectionName = "XmlSectionName";
        internal const String Xmltag_Matching = "Matching";

        #endregion


        public LdapImportServerConfig()
        {
        }

        /// <summary>
        ///     clones this object and returns a copy that is unique 
        /// </summary>
        /// 
        /// <returns>
        ///     a clone
        /// </returns>
        public LdapImportServerConfig Clone()
        {
            // The connection is copied member by member and the schema through its own Clone, so
            // the copy does not share them with this object. The scalar settings are copied by
            // value.
            return new LdapImportServerConfig
                {
                _connection = this._connection.Clone(),
                _deletionMethod = this._deletionMethod,
                _ldapSchema = (this._ldapSchema !=null) ? this._ldapSchema.Clone() : null,
                _loggingDebugInfo = this._loggingDebugInfo,
                _mainScanMethod = this._mainScanMethod,
                _maximumLogFiles = this._maximumLogFiles,
                _messageResponseTimeout = this._messageResponseTimeout,
                _queryDeletedRecords = this._queryDeletedRecords,
                _retryLockedRecordsInSeconds = this._retryLockedRecordsInSeconds,
                _timeStampFieldName = this._timeStampFieldName,
                _totalRetries = this._totalRetries
                };
        }

        /// <summary>
        ///     returns true if the data selection (connection search settings,
        ///     schema or full scan criteria) has changed
        /// </summary>
        /// 
        /// <param name="config">
        ///     a configuration to compare this object to
        /// </param>
        /// 
        /// <returns>
        ///     true if any selection configuration has changed, false otherwise
        /// </returns>
        public bool IsDataSelectionModified(LdapImportServerConfig config)
        {
            //
            // if this is true - we already know the selection has changed
            // so we can ignore the rest of the checks
            //
            bool modified = FullScanCheck(config);
            // Runs only when FullScanCheck found nothing. It compares base DN, filter, subtree
            // flag and schema, and treats two nulls as equal.
            if (!modified)
            {
                //
                // check the connection
                //
                modified = !((this.Connection != null || config.Connection == null) &&
                             ((this.Connection.BaseDN == null && config.Connection.BaseDN == null) ||
                              (this.Connection.BaseDN != null &&
                              (this.Connection.BaseDN.Equals(config.Connection.BaseDN)))) &&
                             ((this.Connection.SearchFilter == null && config.Connection.SearchFilter == null) ||
                              (this.Connection.SearchFilter != null &&
                              (this.Connection.SearchFilter.Equals(config.Connection.SearchFilter)))) &&
                             (this.Connection.SearchSubtree == config.Connection.SearchSubtree) &&
                              ((this.TheLdapSchema == null && config.TheLdapSchema == null) ||
                              ((this.TheLdapSchema != null) && (this.TheLdapSchema.Equals(config.TheLdapSchema)))));
            }
            return modified;
        }

        /// <summary>
        ///     returns true if the timestamp field or distinguished field changes
        ///     with respect to fields being imported
        /// </summary>
        /// 
        /// <param name="config">
        ///     a configuration to compare this object to
        /// </param>
        /// 
        /// <returns>
        ///     true if timestamp field or distinguished field changed with respect to
        ///     fields being imported, false otherwise
        /// </returns>
        public bool FullScanCheck(LdapImportServerConfig config)
        {
            //
            // check configuration main scan method
            //

            if (this.MainScanMethod != config.MainScanMethod)
            {
                // Any change of main scan method counts as a selection change on its own.
                return true;
            }

            //
            // check configuration deletion methods
            //
            if (((this.DeletionMethod == DeletionScanMethod.Tombstone) &&
                (config.DeletionMethod != DeletionScanMethod.Tombstone)) ||
                ((this.DeletionMethod != DeletionScanMethod.Tombstone) &&
                (config.DeletionMethod == DeletionScanMethod.Tombstone)))
            {
                // Only a move to or from Tombstone counts here. Switching between two
                // non-Tombstone deletion methods does not return true at this step.
                return true;
            }

            //
            // check selection fields and Timestamp mode query configuration (extra checks)
            //
            if (this.MainScanMethod == ScanMethod.ActiveDirectoryTimestamp)
            {
                // The schema and search settings are compared here only in timestamp mode. Other
                // modes rely on the FieldToImport loop below.
                if (!this._ldapSchema.Equals(config._ldapSchema))
                {
                    return true;
                }

                // BaseDN is dereferenced directly, so a null BaseDN on this object throws. The
                // field defaults to "" and the deserializer rejects a missing attribute.
                if (!this._connection.BaseDN.Equals(config._connection.BaseDN))
                {
                    return true;
                }

                // The static String.Equals accepts null, because SearchFilter is optional in the
                // XML.
                if (!String.Equals(this._connection.SearchFilter, config._connection.SearchFilter))
                {
                    return true;
                }
                Boolean searchSubtree = this._connection.SearchSubtree;
                if (!searchSubtree.Equals(config._connection.SearchSubtree))
                {
                    return true;
                }
            }

            // Only attributes present in both schemas are compared. An attribute that exists in
            // just one schema does not force a full scan here.
            foreach (String key in config.TheLdapSchema.Keys)
            {
                LdapAttribute attrNew = this.TheLdapSchema.FindAttribute(key);
                LdapAttribute attrOld = config.TheLdapSchema.FindAttribute(key);
                if ((attrNew != null) && (attrOld != null) && (attrNew.FieldToImport != attrOld.FieldToImport))
                {
                    //
                    // if an attribute that is imported have changed then perform a
                    // a full scan
                    //
                    return true;
                }
            }
            return false;
        }


        /// <summary>
        ///     Gets or sets the Connection Information.
        /// </summary>
        /// 
        /// 
        /// <value>
        ///     Connection Information.
        /// </value>
        public ConnectionConfiguration Connection
        {
            set
            {
                _connection = value;
            }
            get
            {
                return _connection;
            }
        }


        /// <summary>
        ///     Gets or sets the scanning method that is used to scan the
        ///     LDAP Server for newly updated or modified records
        /// </summary>
        /// 
        /// <value>
        ///     Scanning method used to scan the LDAP Server for newly updated or modified records
        /// </value>
        public ScanMethod MainScanMethod
        {
            set
            {
                _mainScanMethod = value;
            }
            get
            {
                return _mainScanMethod;
            }
        }

        /// <summary>
        /// <para>completely independent of the main scan method.</para>
        /// 
        /// <para>
        /// Deletion Method used to scan for Deleted Records,
        /// a TombStone Mode also exists since it is part of the main scan
        /// query - see programmers guide for more information
        /// </para>
        /// 
        /// <para>
        /// Select TimeStamp from the emum list to force the API not the
        /// check for deleted records
        /// </para>
        /// 
        /// </summary>
        /// 
        /// <value>
        ///     Deletion Method used to scan for Deleted Records,
        /// </value>
        public DeletionScanMethod DeletionMethod
        {
            set
            {
                _deletionMethod = value;
            }
            get
            {
                return _deletionMethod;
            }
        }

        /// <summary>
        ///     Gets or sets the LDAP Schema to use for the LDAP
        ///     Scanning process, the LDAP Schema defines the ldap
        ///     fields to select from Ldap server and also define how
        ///     and where to store the field information in the LDIF format
        ///     that will be transferred to the PACS Server
        /// </summary>
        /// 
        /// <value>
        ///     Ldap Schema definition containing all the LDAP Fields and mappings
        /// </value>
        public LdapSchema TheLdapSchema
        {
            set
            {
                _ldapSchema = value;
            }
            get
            {
                return _ldapSchema;
            }
        }

        /// <summary>
        ///     Gets or sets time stamp field name to be used for the timestamp
        ///     based scan
        /// </summary>
        /// 
        /// 
        /// <value>
        ///     name of timestamp field defined in LDAP schema for use with the timestamp
        ///     based scanning process
        /// </value>
        public String TimeStampFieldName
        {
            set
            {
                _timeStampFieldName = value;
            }
            get
            {
                return _timeStampFieldName;
            }
        }

        /// <summary>
        ///     Scanning process can provide pre-Server import duplicate record check for a number
        ///     of deleted record,<br />
        ///     WARNING - do not set this value greater than 100,000 as it might have
        ///           a negative performance impact depending on the LDAP database size.
        /// </summary>
        /// 
        /// <value>
        ///     Number of deleted records to be tested as part of the pre-server import process.<br />
        ///     Set to 0 to turn off this feature.
        /// </value>
        /// <pre>
        ///     QueryDeletedRecords &gt;=0 &amp; &lt;=100000 
        /// </pre>
        public int QueryDeletedRecords
        {
            set
            {
                _queryDeletedRecords = value;
            }
            get
            {
                return _queryDeletedRecords;
            }
        }


        /// <summary>
        ///     Gets or sets the the maximum number ms to wait for a 
        ///     messageResponse from the LDAP Server
        /// </summary>
        /// 
        /// <value>
        ///     MessageResponse timeout period
        /// </value>
        /// <pre>
        ///     MessageResponseTimeout &gt;=10000 &amp; &lt;= 600000
        /// </pre>
        public int MessageResponseTimeout
        {
            set
            {
                _messageResponseTimeout = value;
            }
            get
            {
                return _messageResponseTimeout;
            }
        }

        /// <summary>
        ///     Gets or sets the number of times the importer will retry
        ///     a transfer if a communication exception occurs while contacting
        ///     the PACS Server
        /// </summary>
        /// 
        /// <value>
        ///     Number of  retries performed after a communication exception
        ///     is experienced with contacting the PACS Server
        /// </value>
        /// <pre>
        ///     TotalRetries &gt;=0 &amp; &lt;= 300
        /// </pre>
        public int TotalRetries
        {
            set
            {
                _totalRetries = value;
            }
            get
            {
                return _totalRetries;
            }
        }

        /// <summary>
        ///     Gets or sets the number of seconds between retries when attempting to
        ///     write to the PACS Server that responds with a RecordLocked error.
        /// </summary>
        /// 
        /// <value>
        ///     Number of seconds to wait between retries due to record locked error
        /// </value>
        /// <pre>
        ///     RetryLockedRecordsInSeconds &gt;=10 &amp; &lt;= 600
        /// </pre>
        public int RetryLockedRecordsInSeconds
        {
            set
            {
                _retryLockedRecordsInSeconds = value;
            }
            get
            {
                return _retryLockedRecordsInSeconds;
            }
        }


        /// <summary>
        ///     Gets or sets whether or not to log debug info
        /// </summary>
        /// 
        /// <value>
        ///     Switch used to turn on debug logging
        /// </value>
        public bool LoggingDebugInfo
        {
            set
            {
                _loggingDebugInfo = value;
            }
            get
            {
                return _loggingDebugInfo;
            }
        }

        /// <summary> 
        ///     Gets or sets the maximum number of log files retained on the 
        ///     disk drive (files will be replaced starting with biggest 
        ///     arbitrary number) for example  10 --&gt;  Ldap998.log, 
        ///     Ldap999.log0, Ldap0.log1, Ldap1.log2. <br />
        ///     If set to 0 or less does not log any information <br />
        ///     Note. in 2003 files should only be saved for no more
        ///     than the amount of time required by company regulations
        ///     ie. 30 days in some companies.
        /// </summary>
        /// 
        /// <value>
        ///     The number of log files to retain on disk as part of 
        ///     a cyclic list (saves disk space).
        /// </value>
        /// <pre>No pre-conditions</pre>
        /// <post>    MaximumLogFiles &lt;= 999</post>
        public int MaximumLogFiles
        {
            set
            {
                // Values are clamped to at most 999. For example, 5000 is stored as 999, while 0
                // or a negative number is kept as given.
                _maximumLogFiles = Math.Min(999, value);
                if (_maximumLogFiles <= 0)
                {
                    // Zero or fewer log files turns debug logging off. A later LoggingDebugInfo =
                    // true turns it back on, so the order of the two setters matters.
                    _loggingDebugInfo = false;
                }
            }
            get
            {
                return _maximumLogFiles;
            }
        }

        /// <summary>
        ///     Tests this object for equality with the specified object
        /// </summary>
        /// 
        /// <param name="obj">
        ///     Object being passed in for comparison
        /// </param>
        /// 
        /// <returns>
        ///     True if this object is equal to the object specified in 
        ///     the arguments, false otherwise
        /// </returns>
        public override Boolean Equals(Object obj)
        {
            if (obj == null)
            {
                return false;
            }

            LdapImportServerConfig other = (obj as LdapImportServerConfig);
            if (other == null)
            {
                return false;
            }

            if (this == other)
            {
                return true;
            }

            // Every setting takes part, including the retry and logging values that the XML file
            // does not hold. A config loaded from a file therefore differs from the one saved if
            // those values were not at their defaults.
            return ((_connection.Equals(other._connection)) &&
                    (_deletionMethod == other._deletionMethod) &&
                    (_ldapSchema.Equals(other._ldapSchema)) &&
                    (_mainScanMethod == other._mainScanMethod) &&
                    (_timeStampFieldName == other._timeStampFieldName) &&
                    (_queryDeletedRecords == other._queryDeletedRecords) &&
                    (_messageResponseTimeout == other._messageResponseTimeout) &&
                    (_totalRetries == other._totalRetries) &&
                    (_retryLockedRecordsInSeconds == other._retryLockedRecordsInSeconds) &&
                    (_loggingDebugInfo == other._loggingDebugInfo) &&
                    (_maximumLogFiles == other._maximumLogFiles)

                   );
        }


        /// <summary>
        ///     returns hash code for this object
        /// </summary>
        /// 
        /// <returns>
        ///     hashcode of the object
        /// </returns>
        public override int GetHashCode()
        {
            // this isn't ever used - but we don't want
            // to save this class in a hash
            return base.GetHashCode();
        }

        /// <summary>
        ///    serializes this instance of the LDAP configuration to 
        ///    XML file specified by the file path.
        /// </summary>
        /// 
        /// <param name="strFilePath">
        ///     XML file path
        /// </param>
        public void SerializeToXmlFile(String strFilePath)
        {
            XmlWriterSettings xs = new XmlWriterSettings();
            xs.Indent = true;
            // CloseOutput lets disposing the XmlWriter close the StreamWriter as well; the outer
            // using then disposes it a second time, which has no effect.
            xs.CloseOutput = true;

            using (StreamWriter sw = new StreamWriter(strFilePath))
            {
                using (XmlWriter xw = XmlWriter.Create(sw, xs))
                {
                    xw.WriteStartElement(Xmltag_LdapServerConfig);
                    // Only the presence of the version attribute is checked when loading, not its
                    // value.
                    xw.WriteAttributeString(Xmltag_Version, "1");

                    //
                    // server scanning options
                    //
                    xw.WriteStartElement(Xmltag_Server);
                    xw.WriteAttributeString(Xmltag_MainScanMethod, this._mainScanMethod.ToString());
                    xw.WriteAttributeString(Xmltag_DeletionMethod, this._deletionMethod.ToString());
                    xw.WriteAttributeString(Xmltag_TimeStampFieldName, this._timeStampFieldName);
                    xw.WriteEndElement();

                    //
                    // search base
                    //
                    xw.WriteStartElement(Xmltag_Connection);
                    xw.WriteAttributeString(Xmltag_BaseDN, this._connection.BaseDN);

                    // A null filter is left out entirely, and loading reads a missing attribute
                    // back as null, so null survives a round trip.
                    if (_connection.SearchFilter != null)
                    {
                        xw.WriteAttributeString(Xmltag_SearchFilter, this._connection.SearchFilter);
                    }

                    // Boolean.ToString writes "True" or "False"; the loader compares against
                    // "true" ignoring case.
                    xw.WriteAttributeString(Xmltag_SearchSubtree, this._connection.SearchSubtree.ToString(CultureInfo.InvariantCulture));
                    xw.WriteAttributeString(Xmltag_ServerName, this._connection.LdapServerName);
                    xw.WriteAttributeString(Xmltag_ServerPort, this._connection.LdapServerPort.ToString(CultureInfo.InvariantCulture));
                    xw.WriteEndElement();


                    //
                    // ldapschema information
                    //
                    xw.WriteStartElement(Xmltag_LdapSchema);
                    // Schema attributes are written in the order of the schema's Keys. Only the
                    // retry and logging settings and the connection's credentials and paging
                    // settings are left out of the file.
                    foreach (String key in this._ldapSchema.Keys)
                    {
                        xw.WriteStartElement(Xmltag_LdapAttribute);
                        LdapAttribute ldapAttr = this._ldapSchema.FindAttribute(key);
                        xw.WriteAttributeString(Xmltag_Name, ldapAttr.LdapAttributeName);
                        xw.WriteAttributeString(Xmltag_DataType, ldapAttr.LdapDatatype.ToString());
                        // FieldToImport falls back to the attribute name, so it is non-null
                        // whenever the name is. After loading, an attribute whose field name was
                        // defaulted gets that name stored explicitly.
                        if (ldapAttr.FieldToImport != null)
                        {
                            xw.WriteAttributeString(Xmltag_FieldToImport, ldapAttr.FieldToImport);
                        }

                        xw.WriteAttributeString(Xmltag_Matching, ldapAttr.Matching.ToString(CultureInfo.InvariantCulture));
                        if (ldapAttr.XmlSectionName != null)
                        {
                            xw.WriteAttributeString(Xmltag_XmlSectionName, ldapAttr.XmlSectionName);
                        }
                        xw.WriteEndElement();

                    }
                    xw.WriteEndElement();

                    xw.WriteEndElement();

                    xw.Close();
                    return;
                }
            }
        }


        /// <summary>
        ///     reconstitutes an instance of this class from an xml file
        /// </summary>
        /// 
        /// <param name="strFile">
        ///     xml file to deserialize
        /// </param>
        /// 
        /// <returns>
        ///     an LDAP configuration with the contents of the file 
        /// </returns>
        public static LdapImportServerConfig DeserializeFromXmlFile(String strFile)
        {
            LdapImportServerConfig ldapServerConfig = new LdapImportServerConfig();
            XmlReaderSettings xmlRs = new XmlReaderSettings();
            // With CloseInput set, disposing the reader also closes the StreamReader.
            xmlRs.CloseInput = true;

            using (StreamReader sr = new StreamReader(strFile))
            {
                using (XmlReader xr = XmlReader.Create(sr, xmlRs))
                {
                    try
                    {
                        //
                        // need to find LdapServerConfig tag
                        //
                        if (!xr.IsStartElement(Xmltag_LdapServerConfig))
                        {
                            // Raised when the first element is not LdapServerConfig, whatever the
                            // wording of the message says.
                            throw new LdapApiException("DeserializeFromXmlFile: ldapServerConfig tag found, aborting.");
                        }

                        String version = xr.GetAttribute(Xmltag_Version);
                        if (version == null)
                        {
                            throw new LdapApiException("DeserializeFromXmlFile: No version attribute found, aborting.");
                        }

                        //
                        // need to find Server tag
                        //
                        if (!xr.ReadToFollowing(Xmltag_Server))
                        {
                            throw new LdapApiException("DeserializeFromXmlFile: Could not find server tag");
                        }

                        String mainScanMethod = xr.GetAttribute(Xmltag_MainScanMethod);

                        // A missing attribute passes null to Enum.Parse, which raises
                        // ArgumentNullException. That is an ArgumentException, so it is reported
                        // below as an invalid enum value.
                        ldapServerConfig.MainScanMethod = (ScanMethod)Enum.Parse(typeof(ScanMethod), mainScanMethod, true);

                        String deletionMethod = xr.GetAttribute(Xmltag_DeletionMethod);

                        ldapServerConfig.DeletionMethod = (DeletionScanMethod)Enum.Parse(typeof(DeletionScanMethod), deletionMethod, true);

                        String timeStampFldName = xr.GetAttribute(Xmltag_TimeStampFieldName);
                        // A missing attribute leaves TimeStampFieldName null instead of its
                        // default of "".
                        ldapServerConfig.TimeStampFieldName = timeStampFldName;


                        //
                        // Connection details
                        //
                        if (!xr.ReadToFollowing(Xmltag_Connection))
                        {
                            throw new LdapApiException("DeserializeFromXmlFile: Could not find connection tag");
                        }

                        String baseDN = xr.GetAttribute(Xmltag_BaseDN);
                        if (baseDN == null)
                        {
                            throw new LdapApiException("DeserializeFromXmlFile: Could not find baseDN attribute of connection");
                        }
                        ldapServerConfig.Connection.BaseDN = baseDN;

                        String searchFilter = xr.GetAttribute(Xmltag_SearchFilter);
                        ldapServerConfig.Connection.SearchFilter = searchFilter;

                        String searchSubtree = xr.GetAttribute(Xmltag_SearchSubtree);
                        if (String.IsNullOrEmpty(searchSubtree))
                        {
                            throw new LdapApiException("DeserializeFromXmlFile: Could not find searchSubtree attribute of connection");
                        }
                        // Any value other than "true" in any case, including "1" or "yes", loads
                        // as false.
                        ldapServerConfig.Connection.SearchSubtree = searchSubtree.Equals("true", StringComparison.OrdinalIgnoreCase);
                        String serverName = xr.GetAttribute(Xmltag_ServerName);
                        if (serverName == null)
                        {
                            throw new LdapApiException("DeserializeFromXmlFile: Could not find serverName attribute of connection");
                        }
                        ldapServerConfig.Connection.LdapServerName = serverName;

                        String serverPort = xr.GetAttribute(Xmltag_ServerPort);
                        // A missing or non-numeric port raises an exception from Int32.Parse that
                        // the handlers below do not wrap in LdapApiException.
                        ldapServerConfig.Connection.LdapServerPort = Int32.Parse(serverPort, CultureInfo.InvariantCulture);

                        //
                        // need to find Schema tag
                        //
                        if (!xr.ReadToFollowing(Xmltag_LdapSchema))
                        {
                            throw new LdapApiException("DeserializeFromXmlFile: Could not find ldapSchema tag");
                        }

                        // The schema must contain at least one LdapAttribute, so a config saved
                        // with an empty schema cannot be loaded back.
                        if (!xr.ReadToDescendant(Xmltag_LdapAttribute))
                        {
                            throw new LdapApiException("DeserializeFromXmlFile: Could not find ldapAttribute tag");
                        }
                        do
                        {
                            String ldapAttrName = xr.GetAttribute(Xmltag_Name);
                            if (String.IsNullOrEmpty(ldapAttrName))
                            {
                                throw new LdapApiException("DeserializeFromXmlFile: Could not find name attribute of ldapAttribute tag with name: " + ldapAttrName);
                            }

                            String fieldToImport = xr.GetAttribute(Xmltag_FieldToImport);

                            String dataType = xr.GetAttribute(Xmltag_DataType);
                            LdapDatatype datatype = (LdapDatatype)(Enum.Parse(typeof(LdapDatatype), dataType, true));

                            String matching = xr.GetAttribute(Xmltag_Matching);
                            if (String.IsNullOrEmpty(matching))
                            {
                                throw new LdapApiException("DeserializeFromXmlFile: Could not find matching attribute of ldapAttribute tag with name: " + ldapAttrName);
                            }
                            Boolean match = matching.Equals("true", StringComparison.OrdinalIgnoreCase);

                            String xmlSection = xr.GetAttribute(Xmltag_XmlSectionName);

                            LdapAttribute lAttr = new LdapAttribute(ldapAttrName, datatype, fieldToImport, xmlSection, match);
                            // Attributes are added to the schema instance created with this
                            // object. A repeated name behaves however AddAttribute handles
                            // duplicates.
                            ldapServerConfig.TheLdapSchema.AddAttribute(lAttr);

                        } while (xr.ReadToNextSibling(Xmltag_LdapAttribute));
                    }
                    catch (ArgumentException ae)
                    {
                        // Catches the enum parse failures, and also null arguments, since
                        // ArgumentNullException derives from ArgumentException.
                        throw new LdapApiException("DeserializeFromXmlFile: Invalid enum value, details follow: " + ae.Message, ae);
                    }
                    catch (IOException ioe)
                    {
                        throw new LdapApiException("DeserializeFromXmlFile: IO exception, details follow: " + ioe.Message, ioe);
                    }
                }
            }
            return ldapServerConfig;
        }

        #region Private Member Fields

        /// <summary>
        ///     the number of deleted records to check against when performing the
        ///     final dup check before doing the import
        /// </summary>
        /// <pre>
        ///     _queryDeletedRecords &gt;=0 &amp; &lt;=100000
        /// </pre>
        private Int32 _queryDeletedRecords;

        /// <summary>
        ///     the number of milleseconds to wait for a message response before 
        ///     disconnecting the connection with the LDAP Server.
        /// </summary>
        /// <pre>
        ///     _messageResponseTimeout &gt;=10000 &amp; &lt;= 600000
        /// </pre>
        private Int32 _messageResponseTimeout;

        /// <summary>
        ///     the total number of retries to perform for communication exceptions
        ///     when talking to the server
        /// </summary>
        /// <pre>
        ///     _totalRetries &gt;=0 &amp; &lt;= 300
        /// </pre>
        private Int32 _totalRetries;

        /// <summary>
        ///     retry peroid in seconds to wait on the PACS Server before
        ///     trying to import a record that is being locked by the Task or
        ///     the Event Log System
        /// </summary>
        /// <pre>
        ///     _retryLockedRecordsInSeconds &gt;=10 &amp; &lt;= 600
        /// </pre>
        private Int32 _retryLockedRecordsInSeconds;

        /// <summary>
        ///     if true - debugging information is written to the debug file (Logx.log)
        /// </summary>
        private Boolean _loggingDebugInfo;

        /// <summary>
        ///     number of logging files to use before overwriting old log.x.log with new log files
        /// </summary>
        /// <pre>
        ///     _maximumLogFiles &lt;= 999  
        /// </pre>
        private Int32 _maximumLogFiles = 1;

        #endregion
    }
}
