using System;

namespace LanneDex.Shared.LdapImport.Api
{
    /// <summary>
    ///     Holds information about an LDAP Server Connection
    /// </summary>
    [Serializable]
    public sealed class ConnectionConfiguration
    {
        #region Private Fields

        /// <summary>
        /// Every field is a string or a value type, so MemberwiseClone in Clone gives a copy whose
        /// fields are independent of the original's.
        /// </summary>
        private String _connectionName;
        private long _connectionId;
        private String _ldapServerName = "";
        private int _ldapServerPort;
        private String _ldapUserName;
        private String _ldapUserPassword;
        private AuthenticationMethod _ldapAuthentication;
        private Boolean _useSsl;
        private Boolean _followReferrals;
        private Boolean _searchSubtree;
        private String _searchFilter;
        private Int32 _maxRecordsPerPage;
        private String _baseDN = "";
       

        #endregion

       
        /// <summary>
        ///     clones this object and returns a copy that is unique 
        /// </summary>
        /// 
        /// <returns>
        ///     a clone
        /// </returns>
        public ConnectionConfiguration Clone()
        {
            // The copy includes the user name and password.
            return (ConnectionConfiguration)this.MemberwiseClone();
        }

        /// <summary>
        ///     Connection name (Account Ref)
        /// </summary>
        /// <value>
        ///  Connection name (Account Ref) <see cref="string" />
        /// </value>
        public string ConnectionName
        {
            get
            {
                return _connectionName;
            }
            set
            {
                _connectionName = value;
            }
        }

        /// <summary>
        ///     Connection id
        /// </summary>
        /// <value>
        ///  Connection id <see cref="long" />
        /// </value>
        public long ConnectionId
        {
            set
            {
                _connectionId = value;
            }
            get
            {
                return _connectionId;
            }
        }

        /// <summary>
        /// <para>
        /// Gets or sets the name of the LDAP server we are connecting to
        ///     in order to perform the LDAP transfer
        /// </para>
        /// 
        /// </summary>        
        /// 
        /// <value>URL of the LDAP server</value>
        public String LdapServerName
        {
            set
            {
                // Defaults to "" rather than null; the XML loader requires the attribute to be
                // present.
                _ldapServerName = value;
            }
            get
            {
                return _ldapServerName;
            }
        }

        /// <summary>
        /// <para>
        /// Gets or sets the Ldap server port we are connecting to
        ///     in order to perform the LDAP transfer using TCP.
        /// </para>
        /// 
        /// <para>
        /// In most cases YOU DO NOT NEED TO SPECIFY THIS PARAMETER
        /// if the active directory server supports the DCS.
        /// </para>
        /// 
        /// <para>
        /// If you nevertheless want to connect to the specific
        /// Domain Controller - specify one of the two LDAP server ports
        /// below.
        /// Standard LDAP service ("Directory Service") May not be 
        /// supported in ActiveDirectory in the future, 
        /// that's why it's nice to know about it LDAP Over SSL
        /// is the good option for security sake and perhaps to 
        /// receive all the lastest updates.
        /// 
        /// <ol>
        /// <li>Port 389 – LDAP (TCP used)</li>
        /// ActiveDirectory does support standard LDAP(port 389), but the access is considered “read-only”. Meaning, you cannot change any attributes at all. If you wish to make changes to Active Directory, you must connect to port 49152.
        /// Most Active Directory functions are implemented in RPC(org-designated ports 49152 or 2535), not LDAP, so it lacks most of the common LDAP functionality.
        /// <li>Port 636 – LDAP SSL (TCP used)</li>
        /// LDAP SSL (by default port 636) is the same as standard LDAP except that the connection is encrypted with SSL.
        ///
        /// </ol>
        /// </para>
        /// 
        /// <para>
        /// Using LDAP without SSL – passwords are sent in PLAINTEXT. This is a serious security risk.
        /// </para>
        /// 
        /// </summary>
        /// 
        /// <value>The LDAP Server port</value>
        public int LdapServerPort
        {
            set
            {
                // Zero unless set; this class does not check the range of the value.
                _ldapServerPort = value;
            }
            get
            {
                return _ldapServerPort;
            }
        }

        /// <summary>
        /// Gets or sets the user that is attributed to the operations
        /// sent to the LDAP server and on which the ACL list is based on.
        /// If null uses default user - that is found in the "key" variable
        /// that is supplied when LdapImportManager.Open is called or first time 
        /// connection is set up.
        /// <p align="left">
        /// See pre-condition for LdapImportManager.LdapServerCreateConnection.
        /// </p>
        /// </summary>
        /// 
        /// <value>Full username of user authorized to perform LDAP operations</value>
        public String LdapUserName
        {
            set
            {
                _ldapUserName = value;
            }
            get
            {
                return _ldapUserName;
            }
        }


        /// <summary>
        /// Gets or sets the user Active FDirectory password used to bind (logon) the user
        /// to the LDAP server. If null uses default password  - that is found in the "key" variable
        /// that is supplied when LdapImportManager.Open is called or first time
        /// connection is set up.
        /// Specify empty string for no-password.
        /// </summary>
        /// 
        /// <value> Password attributed to ldapUserName  </value>
        public String LdapUserPassword
        {
            set
            {
                _ldapUserPassword = value;
            }
            get
            {
                return _ldapUserPassword;
            }
        }

        /// <summary>
        /// <para>
        /// Gets or sets the authentication method that is to be used for the
        /// ldap user with the specified password.
        /// If null the present authentication method is used - if not available intially
        /// the Anonymous method is used.
        /// </para>
        /// 
        /// <para>   
        /// Generally for an Active Directory Server the Anonymous or the Basic authentication
        /// authentication method should be used, all other vendors domino may
        /// have limited support for this method.     
        /// </para>  
        /// </summary>
        /// 
        /// <value>Authentication method to be used on transfer</value>
        public AuthenticationMethod LdapAuthentication
        {
            set
            {
                _ldapAuthentication = value;
            }
            get
            {
                return _ldapAuthentication;
            }
        }


        /// <summary>
        /// <para>
        /// Gets or sets whether to use SSL when establishing the communication
        /// channel with the LDAP Server by defult the value is false if not
        /// specified in the constructor, note - port 636 corresponds to LDAPS (LDAP Over SSL)
        /// the specification is disabled if this feature is not avaialble
        /// </para>
        /// 
        /// <para>
        /// Instead of trying to enable SSL in your ldap client code using native ldap api, 
        /// legacy ldap libraries (ldap_connect) or the new System.DirectoryServices.Protocols Namespace, 
        /// and all of their mimics, System.DirectoryServices.Protocols.LdapConnection::SessionOptions
        /// </para>
        /// 
        /// <para>
        /// you can enable SSL with Windows credentials by calling the win32 function ldap_sslinit.
        /// For example:
        /// <code escaped="true">
        ///     // Import the function.
        ///     [DllImport("Wldap32", CharSet=CharSet.Auto)]
        ///     extern static Int32 ldap_sslinit(String hostName,
        ///                                        Int32 portNumber, 
        ///                                        Int32 secure);
        /// </code>     
        /// </para>
        /// </summary>
        /// 
        /// <value>Whether or not to use SSL when when establishing the channel to the LDAP Server</value>
        public Boolean UseSsl
        {
            set
            {
                _useSsl = value;
            }
            get
            {
                return _useSsl;
            }
        }

        /// <summary>
        /// <para>
        /// Gets or sets whether to perform referal lookup following the 
        /// primary search operation by default the value false if not
        /// specifified in the constructor
        /// the specification is disabled if this feature is not avaialble
        /// </para>
        /// 
        /// <para>
        /// Please note that if the LDAP referrals follow
        ///is turned on and if the User <ul>
        ///  <li> Provides bind credentials for a domain which gets issued referrals.
        ///  </li><li> Does not provide bind credentials for that domain.
        ///  </li><li> Attribute and search requests are made against that domain.
        /// Then I would expect automatic failover to anonymous binds </ul>
        /// </para>
        /// 
        /// <para>
        /// Please note, the LDAP API will not work with UPN bind format. I.e. 
        /// the one which looks like this: &quot;username@domain.com&quot;. It would have 
        /// to be in the format &quot;DOMAIN\username&quot;. Although Active Directory can 
        /// handle UPN binds, the LDAP API cannot.
        /// </para>
        /// </summary>
        /// 
        /// <value>Whether or not to perform referal lookup following the primary search operation</value>
        public Boolean FollowReferrals
        {
            set
            {
                _followReferrals = value;
            }
            get
            {
                return _followReferrals;
            }
        }

        /// <summary>
        /// <para>
        /// Gets or sets whether to search the entire subtree when performing the LDAP Search
        /// operation.
        ///    <ul>
        ///        <li>
        ///  if true-then the entire subtree is searched on the search base
        ///        </li><li>
        ///  if false-then a onelevel search of the immediate subordinates of the
        ///        tree is performed
        ///        </li>
        ///    </ul>
        /// </para>
        /// 
        /// </summary>
        /// 
        /// <value> True if search should always check subtree </value>
        /// <pre>
        /// only applies to WHEN-MODIFIED and INDEPENDENT DELETE SCANS
        /// </pre>
        public Boolean SearchSubtree
        {
            set
            {
                _searchSubtree = value;
            }
            get
            {
                return _searchSubtree;
            }
        }

        /// <summary>
        /// <para>
        /// Specifies the base used in the LDAP search operation first converting
        /// the string to escaped format.
        /// Depending on the method the search base will be filled in with the entire
        /// distinguished name of the object (one level) or the distinguished name
        /// of the naming context entry (entire subtree) of the starting search
        /// entry. Optionally can begin from any location by specifiying
        /// OU=object, OR contain the following format: <b>CN=someName,</b>
        /// 
        /// <ul>
        /// <li>C = Common Name</li>
        /// <li>OU = Organizational Unit</li>
        /// <li>DC = Domain Component</li>
        /// </ul>
        /// 
        /// Or IP Or URL path such as LDAP://ou=manufacturing,dc=fabrikam,dc=com
        /// </para>
        /// 
        /// </summary>
        /// 
        /// <value> String distinguished name </value>
        public String BaseDN
        {
            set
            {
                // Defaults to "". LdapImportServerConfig.FullScanCheck calls Equals on this value,
                // so setting it to null makes that call throw.
                _baseDN = value;
            }
            get
            {
                return _baseDN;
            }
        }

        /// <summary>
        /// <para>
        /// Specifies the ldap filter used to filter out LDAP query. Normally java will
        /// be used to build the filter but this member can be used to override their
        /// values.
        /// </para>
        /// 
        /// </summary>
        /// 
        /// <value> string ldap filter to use for scanning process </value>
        public String SearchFilter
        {
            set
            {
                // Null means no filter; it is also left out of the XML file.
                _searchFilter = value;
            }
            get
            {
                return _searchFilter;
            }
        }

        /// <summary>
        /// <para>
        /// Specifies the maximum number of records to return in any given paged
        /// query.
        /// </para>
        /// </summary>
        /// 
        /// <value>total maximum records per query (server maximum reached if 0)</value>
        /// <post>
        /// MaxRecordsPerPage &gt;= 0 and max &lt;= default server limit
        /// </post>
        /// <pre>No pre-conditions</pre>   
        public Int32 MaxRecordsPerPage
        {
            set
            {
                // The doc says 0 means the server maximum; no range is enforced here.
                _maxRecordsPerPage = value;
            }
            get
            {
                return _maxRecordsPerPage;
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

            ConnectionConfiguration other = (obj as ConnectionConfiguration);
            if (other == null)
            {
                return false;
            }

            if (this == other)
            {
                return true;
            }

            // The credentials take part in equality, so changing only the password makes two
            // connections unequal.
            return ((_baseDN == other._baseDN) &&
                    (_connectionId == other._connectionId) &&
                    (_connectionName == other._connectionName) &&
                    (_ldapAuthentication == other._ldapAuthentication) &&
                    (_ldapServerName == other._ldapServerName) &&
                    (_ldapServerPort == other._ldapServerPort) &&
                    (_ldapUserName == other._ldapUserName) &&
                    (_ldapUserPassword == other._ldapUserPassword) &&
                    (_maxRecordsPerPage == other._maxRecordsPerPage) &&
                    (_searchFilter == other._searchFilter) &&
                    (_useSsl == other._useSsl) &&
                    (_followReferrals == other._followReferrals) &&
                    (_searchSubtree == other._searchSubtree)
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
            // The fields are joined into one string before hashing; null strings join as empty.
            // Equal objects produce equal strings and therefore equal hashes.
            return (_baseDN +
                    _connectionId +
                    _connectionName +
                    _ldapAuthentication +
                    _ldapServerName +
                    _ldapServerPort +
                    _ldapUserName +
                    _ldapUserPassword +
                    _maxRecordsPerPage +
                    _searchFilter +
                    _useSsl +
                    _followReferrals +
                    _searchSubtree).GetHashCode();
        }

    }
}
