namespace LanneDex.CrossFire.Common.ClientInterfaceLayer
{
    using System;
    using System.Collections.Generic;
    using System.Reflection;
    using System.ServiceModel;
    using System.Threading;
    using System.Threading.Tasks;
    using LanneDex.CrossFire.Common.Core;

    /// <summary>
    /// Helper class used to manage a pool of connections to the CrossFire Server.
    /// </summary>
    public static class ClientConnectionPool
    {
        /// <summary>
        /// The number of seconds the resource timer polls all the ClientServerConnections for InactivityTimeout
        /// </summary>
        private const int RESOURCE_TIMER_POLL_SECONDS = 90;

        /// <summary>
        /// Inactivity timeout in seconds used by the resource cleanup timer.
        /// </summary>
        private static int _inactivityTimeout = int.MinValue;

        /// <summary>
        /// Flag indicator that all connections by the same user under one Operator
        /// can use one connection on the Server.  By default this is set to true;
        /// </summary>
        private static bool _shareConnectionsByOperator = true;

        /// <summary>
        /// Timer used to clean up resources
        /// </summary>
        private static Timer _resourceCleanupTimer = null;


        /// <summary>
        /// Holds the list of all connections this client instance has to the server
        /// </summary>
        private static Dictionary<string, CrossFireConnection> _connectionList = null;

        /// <summary>
        /// Lock object for method access
        /// </summary>
        private static object _accessLock = new object();

        /// <summary>
        /// Event is raised when a connection is closed due to inactivity
        /// </summary>
        public static event EventHandler ConnectionClosedDueToInactivity;

        /// <summary>
        /// Gets or sets a value indicating whether the pool has been initialized
        /// </summary>
        private static bool Initialized { get; set; }
        
        /// <summary>
        /// Performs initial set up of the object
        /// </summary>
        private static void Initialize()
        {
            lock (_accessLock)
            {
                if (Initialized)
                {
                    return;
                }

                Initialized = true;
                // Keys are compared case-insensitively, so "CORP\\JDoe" and "corp\\jdoe" share one
                // pooled connection.
                _connectionList = new Dictionary<string, CrossFireConnection>(StringComparer.InvariantCultureIgnoreCase);
                TypeManager.Instance.LoadAllAssemblies(AppDomain.CurrentDomain.BaseDirectory, false);
                // Only the first initialization applies the default, so a timeout set earlier is
                // not overwritten.
                if (_inactivityTimeout == int.MinValue)
                {
                    DefaultInactivityTimeoutInSeconds = RESOURCE_TIMER_POLL_SECONDS;
                }
            }
        }
        
        #region Public Methods

        /// <summary>
        /// Gets or sets the default inactivity timeout for each connection
        /// </summary>
        public static int DefaultInactivityTimeoutInSeconds
        {
            get { return _inactivityTimeout; }
            set
            {
                // A changed value disposes the old timer first, so two cleanup timers never run at
                // the same time.
                if (value != _inactivityTimeout && _resourceCleanupTimer != null)
                {
                    _resourceCleanupTimer.Dispose();
                    _resourceCleanupTimer = null;
                }

                if (value > 0)
                {
                    _inactivityTimeout = value;
                    // Both the first run and the interval equal the timeout. A value of 120 fires
                    // every 120000 ms. Idle age is still checked against the fixed poll constant,
                    // not against this value.
                    _resourceCleanupTimer = new Timer(ResourceCleanup, null, _inactivityTimeout * 1000, _inactivityTimeout * 1000);
                }
                else
                {
                    // Zero or a negative value turns off cleanup and leaves no timer running.
                    _inactivityTimeout = 0;
                }
            }
        }

        /// <summary>
        /// Gets/sets the flag indicator that all connections by the same user under one Operator
        /// can use one connection on the Server.  By default this is set to true;
        /// </summary>
        public static bool ShareConnectionsByOperator
        {
            get { return _shareConnectionsByOperator; }
            set { _shareConnectionsByOperator = value; }
        }

        /// <summary>
        /// Logs in the user using the currently logged in Windows account.
        /// </summary>
        /// <param name="connectionDetails">connection details for login</param>
        /// <returns>New ClientServerConnection instance if successful, exception if login not successful</returns>
        public static ServerResult LoginUser(IConnectionDetails connectionDetails)
        {
            return LoginUser(connectionDetails, ClientServerConnection.Instance.PrimaryServerUri, null);
        }

        /// <summary>
        /// Logs in the user using the currently logged in Windows account.
        /// </summary>
        /// <param name="connectionDetails">connection details for login</param>
        /// <param name="callingAssembly">Assembly to get version information from</param>
        /// <returns>New ClientServerConnection instance if successful, exception if login not successful</returns>
        public static ServerResult LoginUser(IConnectionDetails connectionDetails, Assembly callingAssembly)
        {
            return LoginUser(connectionDetails, ClientServerConnection.Instance.PrimaryServerUri, callingAssembly);
        }


        /// <summary>
        /// Logs in the user using the currently logged in Windows account.
        /// </summary>
        /// <param name="connectionDetails">connection details for login</param>
        /// <param name="remoteUri">URI of CrossFire Server</param>
        /// <param name="callingAssembly">Assembly to get version information from</param>
        /// <returns>New ClientServerConnection instance if successful, exception if login not successful</returns>
        public static ServerResult LoginUser(IConnectionDetails connectionDetails, Uri remoteUri, Assembly callingAssembly = null)
        {
            // Empty credentials return a faulted result instead of throwing, so callers always
            // check Fault.
            if (string.IsNullOrEmpty(connectionDetails.UserName) || string.IsNullOrEmpty(connectionDetails.Password))
            {
                return new ServerResult(new ArgumentException("connectionDetails are invalid"));
            }

            if (remoteUri == null)
            {
                remoteUri = ClientServerConnection.Instance.PrimaryServerUri;
            }

            if (_connectionList == null)
            {
                Initialize();
            }

            string user = connectionDetails.UserName;
            string connectionPoolID = string.Empty;

            // Determine the connection pool ID - if we use this and re-use connection
            // we have to change the user rights of the connection to ensure that we are
            // always up to date - could potentially break existing clients (though unlikely)
            // apps will have to update old PM applications to support the new login mechanism
            if (ShareConnectionsByOperator)
            {
                connectionPoolID = connectionDetails.GetConnectionKey();
            }
            else
            {
                // With sharing off, a fresh GUID gives every login its own pool entry, so no
                // connection is reused.
                connectionPoolID = Guid.NewGuid().ToString();
            }

            ComparableUri uri = ComparableUri.BuildComparableUri(remoteUri);
            ServerResult serverResult = null;

            bool createConnection = true;
            lock (_accessLock)
            {
                // see if there is an existing connection for this user already
                ClientServerConnection existingConn = GetClientServerConnectionForUser(connectionPoolID, remoteUri);

                if (existingConn != null)
                {
                    // A disposed entry is dropped, and a new connection is then built in place of
                    // the old one.
                    if (existingConn.Disposed)
                    {
                        _connectionList.Remove(existingConn.ConnectionPoolID);
                        existingConn = null;
                    }
                    else
                    {
                        // An existing connection is reused only if its primary server matches.
                        // Otherwise createConnection stays true and the same object is pointed at
                        // the new URI.
                        if (existingConn.PrimaryServerUri.Equals(uri))
                        {
                            createConnection = false;
                            if (connectionDetails.IsCustomAuthentication)
                            {
                                serverResult = existingConn.ValidateCustomUser(user, connectionDetails.Password);
                                if (serverResult.Fault == null)
                                {
                                    serverResult = new ServerResult(existingConn);
                                }
                            }
                            else
                            {
                                if (existingConn.ValidateUser(connectionDetails.UseWindowsAuthentication ? connectionDetails.Domain : string.Empty, user, connectionDetails.Password, true))
                                {
                                    serverResult = new ServerResult(existingConn);
                                }
                                else
                                {
                                    serverResult = new ServerResult(new CrossFireServiceFault(typeof(ClientServerConnection), "INVALID_BASIC_AUTHENTICATION"));
                                }
                            }
                        }
                    }
                }

                if (createConnection)
                {
                    // The stored key is host plus user key, for example "srv1CORP\\jdoe". This
                    // matches the format that GetClientServerConnectionForUser builds.
                    connectionPoolID = string.Format("{0}{1}", remoteUri.Host, connectionPoolID);
                    // need to create the connection
                    ClientServerConnection conn = existingConn;
                    CrossFireServiceFault fault = null;
                    if (connectionDetails.UseWindowsAuthentication)
                    {
                        // create the Server Connection Object and impersonate
                        try
                        {
                            Impersonation imp = new Impersonation();
                            if (conn == null)
                            {
                                // The connection must be created while impersonating, because it
                                // takes the current Windows identity. If impersonation fails, conn
                                // stays null and the login is reported as failed.
                                if (imp.ImpersonateUser(connectionDetails.Domain, user, connectionDetails.Password))
                                {
                                    // create the Server Connection Object and impersonate
                                    if (callingAssembly == null)
                                    {
                                        // GetCallingAssembly runs inside this method, so it
                                        // returns the assembly of whoever called LoginUser.
                                        callingAssembly = Assembly.GetCallingAssembly();
                                    }

                                    conn = new ClientServerConnection(System.Security.Principal.WindowsIdentity.GetCurrent(), true, callingAssembly);
                                    if (!string.IsNullOrEmpty(connectionDetails.ApplicationName))
                                    {
                                        conn.ClientInfo.ApplicationName = connectionDetails.ApplicationName;
                                    }

                                    if (!string.IsNullOrEmpty(connectionDetails.MobileMachineName))
                                    {
                                        conn.ClientInfo.MachineName = connectionDetails.MobileMachineName;
                                    }

                                    if (!connectionDetails.Guid.Equals(Guid.Empty))
                                    {
                                        conn.ClientInfo.GUID = connectionDetails.Guid;
                                    }

                                    conn.ClientInfo.Culture = connectionDetails.Culture;
                                    conn.ClientInfo.TimeZone = connectionDetails.Timezone;
                                }
                            }
                            else
                            {
                                // Heartbeat is turned off before the URI is switched and the
                                // connection reconnects.
                                conn.HeartBeat = false;
                                if (!string.IsNullOrEmpty(connectionDetails.ApplicationName))
                                {
                                    conn.ClientInfo.ApplicationName = connectionDetails.ApplicationName;
                                }

                                if (!connectionDetails.Guid.Equals(Guid.Empty))
                                {
                                    conn.ClientInfo.GUID = connectionDetails.Guid;
                                }

                                if (!string.IsNullOrEmpty(connectionDetails.MobileMachineName))
                                {
                                    conn.ClientInfo.MachineName = connectionDetails.MobileMachineName;
                                }

                                conn.ClientInfo.Culture = connectionDetails.Culture;
                                conn.ClientInfo.TimeZone = connectionDetails.Timezone;
                                conn.ChangeUriAndConnect(uri);
                            }

                            // A failed connect disposes the connection and does not add it to the
                            // pool.
                            if (conn == null || conn.ConnectToServer(out fault) == false)
                            {
                                serverResult = new ServerResult(fault ?? new CrossFireServiceFault(typeof(ClientServerConnection), "INVALID_BASIC_AUTHENTICATION"));

                                if (conn != null)
                                {
                                    conn.Dispose();
                                }
                            }
                            else
                            {
                                serverResult = new ServerResult(conn);
                                _connectionList[connectionPoolID] = new CrossFireConnection() { Connection = conn, LastAccess = DateTime.UtcNow };
                            }
                        }
                        finally
                        {
                            // Impersonation always ends, even if an exception is thrown, so the
                            // thread does not keep the user's identity.
                            Impersonation.FinishImpersonation();
                        }
                    }
                    else
                    {
                        if (conn == null)
                        {
                            // create the Server Connection Object
                            if (callingAssembly == null)
                            {
                                conn = new ClientServerConnection(uri, false);
                            }
                            else
                            {
                                conn = new ClientServerConnection(uri, callingAssembly);
                            }
                        }
                        else
                        {
                            conn.HeartBeat = false;
                            if (connectionDetails.UseWindowsAuthentication)
                            {
                                conn.ChangeUriAndConnect(uri);
                            }
                            else
                            {
                                conn.ChangeUriAndConnect(uri, connectionDetails.UserName, connectionDetails.Password);
                            }
                        }

                        conn.ClientInfo.TimeZone = connectionDetails.Timezone;

                        if (!connectionDetails.Guid.Equals(Guid.Empty))
                        {
                            conn.ClientInfo.GUID = connectionDetails.Guid;
                        }

                        conn.ClientInfo.Culture = connectionDetails.Culture;
                        if (!string.IsNullOrWhiteSpace(connectionDetails.ApplicationName))
                        {
                            conn.ClientInfo.ApplicationName = connectionDetails.ApplicationName;
                        }

                        if (!string.IsNullOrEmpty(connectionDetails.MobileMachineName))
                        {
                            conn.ClientInfo.MachineName = connectionDetails.MobileMachineName;
                        }

                        if (remoteUri != null)
                        {
                            conn.CurrentServerUri = new ComparableUri(remoteUri);
                        }

                        bool loginSuccessful = false;
                        // Custom credentials are recognised by the same marker prefix that
                        // ConnectionDetails uses. The packet is parsed, not sent as a plain name.
                        if (user.StartsWith(@"<AUTH_PACKET TAG=""\\[;:|=+*?"""))
                        {
                            ClientServerConnection.CustomAuthorizationXmlTag authorizationParameters = ClientServerConnection.CustomAuthorizationXmlTag.CreateFromXmlString(user);
                            loginSuccessful = conn.ConnectToServer(authorizationParameters, connectionDetails, out fault);
                        }
                        else
                        {
                            loginSuccessful = conn.ConnectToServer(user, connectionDetails, out fault);
                        }

                        if (!loginSuccessful)
                        {
                            serverResult = new ServerResult(fault ?? new CrossFireServiceFault(typeof(ClientServerConnection), "INVALID_BASIC_AUTHENTICATION"));
                            if (conn != null)
                            {
                                conn.Dispose();
                            }
                        }
                        else
                        {
                            serverResult = new ServerResult(conn);
                            _connectionList[connectionPoolID] = new CrossFireConnection() { Connection = conn, LastAccess = DateTime.UtcNow };
                        }
                    }

                    // The pool ID is set even when the login failed, so a disposed connection
                    // still carries its key.
                    if (conn != null)
                    {
                        conn.ConnectionPoolID = connectionPoolID;
                    }
                }
            }

            // An expired account is reported as an invalid login, so callers cannot tell the two
            // apart.
            if (serverResult.Fault != null && serverResult.Fault.FaultCode == (int)CrossFireExceptionCodes.AccountExpired)
            {
               serverResult = new ServerResult(new CrossFireServiceFault(typeof(ClientServerConnection), "INVALID_BASIC_AUTHENTICATION"));
            }

            return serverResult;
        }

        /// <summary>
        /// Logs in the user using the currently logged in Windows account.
        /// This overload should be called only by mobile applications or applications
        /// that wish to allow per machine connections.
        /// </summary>
        /// <param name="userName">User to connect to server with.</param>
        /// <param name="password">User's password.</param>
        /// <param name="remoteUri">URI of CrossFire Server</param>
        /// <param name="callingAssembly">Assembly to get version information from</param>
        /// <returns>New ClientServerConnection instance if successful, exception if login not successful</returns>
        public static ServerResult LoginUser(string userName, string password, Uri remoteUri, Assembly callingAssembly = null)
        {
            // FS 9.70.00.00
            return LoginUser(new ConnectionDetails { UserName = userName, Password = password }, remoteUri, callingAssembly);
        }

        /// <summary>
        /// Logs in the user using the currently logged in Windows account.
        /// This overload should be called only by mobile applications or applications
        /// that wish to allow per machine connections.
        /// </summary>
        /// <param name="userName">User to connect to server with.</param>
        /// <param name="password">User's password.</param>
        /// <param name="applicationName">Application name of the client</param>
        /// <param name="mobileMachineName">MobileMachine name.</param>
        /// <param name="applicationDescription">optional description of the application (cannot be null) </param>
        /// <returns>New ClientServerConnection instance if successful, exception if login not successful</returns>
        public static ServerResult LoginUser(string userName, string password, string applicationName, string mobileMachineName, string applicationDescription)
        {
            return ClientConnectionPool.LoginUser(userName, password, applicationName, mobileMachineName, applicationDescription, ClientServerConnection.Instance.PrimaryServerUri, null);
        }

        /// <summary>
        /// Logs in the user using the currently logged in Windows account.
        /// This overload should be called only by mobile applications or applications
        /// that wish to allow per machine connections.
        /// </summary>
        /// <param name="userName">User to connect to server with.</param>
        /// <param name="password">User's password.</param>
        /// <returns>New ClientServerConnection instance if successful, exception if login not successful</returns>
        public static ServerResult LoginUser(string userName, string password)
        {
            return ClientConnectionPool.LoginUser(userName, password, ClientServerConnection.Instance.PrimaryServerUri, null);
        }

        /// <summary>
        /// Logs in the user using the currently logged in Windows account.
        /// This overload should be called only by mobile applications or applications
        /// that wish to allow per machine connections.
        /// </summary>
        /// <param name="userName">User to connect to server with.</param>
        /// <param name="password">User's password.</param>
        /// <param name="callingAssembly">Assembly to get version information from</param>
        /// <remarks>Primary connection does not change.</remarks>
        /// <returns>New ClientServerConnection instance if successful, exception if login not successful</returns>
        public static ServerResult LoginUser(string userName, string password, Assembly callingAssembly)
        {
            return LoginUser(userName, password, ClientServerConnection.Instance.PrimaryServerUri, callingAssembly);
        }

        /// <summary>
        /// Logs in the user using the currently logged in Windows account.
        /// This overload should be called only by mobile applications or applications
        /// that wish to allow per machine connections.
        /// </summary>
        /// <param name="userName">User to connect to server with.</param>
        /// <param name="password">User's password.</param>
        /// <param name="applicationName">Application name of the client.</param>
        /// <param name="mobileMachineName">MobileMachine name.</param>
        /// <param name="applicationDescription">optional description of the application (cannot be null) </param>
        /// <param name="callingAssembly">Assembly to get version information from</param>
        /// <remarks>Primary connection does not change.</remarks>
        /// <returns>New ClientServerConnection instance if successful, exception if login not successful</returns>
        public static ServerResult LoginUser(string userName, string password, string applicationName, string mobileMachineName, string applicationDescription, Assembly callingAssembly)
        {
            return ClientConnectionPool.LoginUser(userName, password, applicationName, mobileMachineName, applicationDescription, ClientServerConnection.Instance.PrimaryServerUri, callingAssembly);
        }

        /// <summary>
        /// Logs in the user using the currently logged in Windows account.
        /// This overload should be called only by mobile applications or applications
        /// that wish to allow per machine connections.
        /// </summary>
        /// <param name="userName">User to connect to server with.</param>
        /// <param name="password">User's password.</param>
        /// <param name="applicationName">Application name of the client</param>
        /// <param name="mobileMachineName">MobileMachine name.</param>
        /// <param name="remoteUri">URI of CrossFire Server</param>
        /// <param name="applicationDescription">optional description of the application (cannot be null) </param>
        /// <param name="callingAssembly">Assembly to get version information from</param>
        /// <returns>New ClientServerConnection instance if successful, exception if login not successful</returns>
        public static ServerResult LoginUser(string userName, string password, string applicationName, string mobileMachineName, string applicationDescription, Uri remoteUri, Assembly callingAssembly = null)
        {
            // FS 9.70.00.00
            return LoginUser(new ConnectionDetails { UserName = userName, Password = password, ApplicationName = applicationName, MobileMachineName = mobileMachineName, Description = applicationDescription }, remoteUri, callingAssembly);
        }

        /// <summary>
        /// Gets an existing client server connection from the pool for the specified user
        /// </summary>
        /// <param name="cd">connection describing specific user</param>
        /// <param name="remoteUri">Server URI (can be null)</param>
        /// <returns>ClientServerConnection object if the user has a current connection; otherwise null</returns>
        public static ClientServerConnection GetClientServerConnectionForUser(IConnectionDetails cd, Uri remoteUri = null)
        {
            return GetClientServerConnectionForUser(cd.GetConnectionKey(), remoteUri);
        }

        /// <summary>
        /// Gets an existing client server connection from the pool for the specified user
        /// </summary>
        /// <param name="connectionPoolIDOrUserName">Connection pool ID, or username</param>
        /// <param name="remoteUri">Server URI (can be null)</param>
        /// <returns>ClientServerConnection object if the user has a current connection; otherwise null</returns>
        public static ClientServerConnection GetClientServerConnectionForUser(string connectionPoolIDOrUserName, Uri remoteUri = null)
        {
            if (string.IsNullOrEmpty(connectionPoolIDOrUserName))
            {
                return null;
            }

            string cpid;

            lock (_accessLock)
            {
                if (_connectionList == null)
                {
                    return null;
                }

                // Outside the server process, each lookup first closes pooled connections whose
                // Windows principal the server no longer lists.
                if (!CoreEnvironment.IsCrossFireServer)
                {
                    // FS 9.70.00.00
                    var connectionList = new List<CrossFireConnection>(_connectionList.Values);

                    var clientInfo = ClientServerConnection.Instance.GetClientsInfo();
                    if (clientInfo != null)
                    {
                        List<CrossFireConnection> disconnectedConnections = new List<CrossFireConnection>();
                        foreach (var cfConn in connectionList)
                        {
                            // Principals are compared case-insensitively by upper-casing both
                            // sides.
                            var u = clientInfo.FindAll(c => c.WindowsPrincipal.ToUpper() == cfConn.Connection.ClientInfo.WindowsPrincipal.ToUpper());
                            if (u == null || u.Count == 0)
                            {
                                disconnectedConnections.Add(cfConn);
                            }
                        }

                        foreach (CrossFireConnection disConn in disconnectedConnections)
                        {
                            CloseConnection(disConn.Connection.ConnectionPoolID);
                            if (ConnectionClosedDueToInactivity != null)
                            {
                                // The event runs on a worker task, so handlers do not run inside
                                // _accessLock. The pool ID is passed as the sender.
                                Task.Factory.StartNew(user => ConnectionClosedDueToInactivity(user, new EventArgs()), disConn.Connection.ConnectionPoolID);
                            }
                        }

                        connectionList.Clear();
                        clientInfo.Clear();
                        disconnectedConnections.Clear();
                    }
                    else
                    {
                        // If the server returns no client list, the lookup returns null and leaves
                        // the pool unchanged.
                        return null;
                    }
                }

                cpid = connectionPoolIDOrUserName;
                if (ShareConnectionsByOperator)
                {
                    if (remoteUri == null)
                    {
                        remoteUri = ClientServerConnection.Instance.PrimaryServerUri;
                    }

                    // FS 9.70.00.00
                    cpid = string.Format("{0}{1}", remoteUri.Host, connectionPoolIDOrUserName);
                }

                CrossFireConnection cfc = null;
                if (_connectionList.TryGetValue(cpid, out cfc))
                {
                    // A successful lookup refreshes LastAccess, which keeps the connection from
                    // being closed as idle.
                    cfc.LastAccess = DateTime.UtcNow;
                    return cfc.Connection;
                }
            }

            return null;
        }

        /// <summary>
        /// Close the connection for the specified user
        /// </summary>
        /// <param name="connectionPoolID">User ID used to login (could be connection pool ID as well)</param>
        public static void CloseConnection(string connectionPoolID)
        {
            lock (_accessLock)
            {
                CrossFireConnection conn = null;
                if (_connectionList != null && _connectionList.TryGetValue(connectionPoolID, out conn))
                {
                    // Logoff failures are ignored, so the entry is always removed from the pool.
                    try
                    {
                        conn.Connection.LogOffUser();
                    }
                    catch (Exception)
                    {
                    }

                    _connectionList.Remove(connectionPoolID);
                }
            }
        }

        #endregion Public Methods

        /// <summary>
        /// Clean up resources (old ConnecitonServers)
        /// </summary>
        /// <param name="state">unused state variable</param>
        private static void ResourceCleanup(object state)
        {
            lock (_accessLock)
            {
                if (_connectionList == null)
                {
                    return;
                }

                // The keys are copied first, because CloseConnection removes entries while this
                // loop is running.
                List<string> connectionPoolIDList = new List<string>(_connectionList.Keys);
                foreach (string id in connectionPoolIDList)
                {
                    CrossFireConnection conn = null;
                    if (_connectionList.TryGetValue(id, out conn))
                    {
                        // Idle age is measured against the fixed 90-second constant, not the
                        // configured timeout.
                        if ((DateTime.UtcNow - conn.LastAccess).TotalSeconds > RESOURCE_TIMER_POLL_SECONDS)
                        {
                            try
                            {
                                // remove old connections
                                CloseConnection(id);
                            }
                            finally
                            {
                                if (ConnectionClosedDueToInactivity != null)
                                {
                                    Task.Factory.StartNew(user => ConnectionClosedDueToInactivity(user, new EventArgs()), id);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Stores info on the different connections the Client might have at one time
        /// </summary>
        private class CrossFireConnection
        {
            /// <summary>
            /// Gets or sets the connection to the server
            /// </summary>
            public ClientServerConnection Connection { get; set; }

            /// <summary>
            /// Gets or sets the last time the connection was accessed
            /// </summary>
            public DateTime LastAccess { get; set; }
        }
    }
}
