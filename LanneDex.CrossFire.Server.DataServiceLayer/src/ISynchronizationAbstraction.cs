namespace LanneDex.CrossFire.Server.DataServiceLayer
{
    /// <summary>
    /// Proxy interface around the synchronization framework abstraction
    /// </summary>
    internal interface ISynchronizationAbstraction
    {
        /// <summary>
        /// Should be called before any other method!
        /// </summary>
        /// <remarks>
        /// callable on both MAS and SAS
        /// </remarks>
        void InitializeSynchronizationEngine();

        /// <summary>
        /// Mutex to prevent changing scopes from under another thread
        /// </summary>
        /// <remarks>
        /// callable on both MAS and SAS
        /// </remarks>
        void SuspendScopeUpdates();

        /// <summary>
        /// Mutex to prevent changing scopes from under another thread
        /// </summary>
        /// <remarks>
        /// callable on both MAS and SAS
        /// </remarks>
        void ResumeScopeUpdates();

        /// <summary>
        /// Do NOT call this directly under normal circumstances, it is a delayed operation by 30sec!
        /// </summary>
        /// <param name="classInfoItems">The set of typeinfos to sync (ONLY TESTED WITH ONE!)</param>
        /// <param name="synchronous">true if this should be a sync operation, false if asynchronous</param>
        /// <remarks>
        /// callable on both MAS and SAS
        /// </remarks>
        void Synchronize(System.Collections.Generic.IEnumerable<ClassInfoHolder> classInfoItems, bool synchronous);

        /// <summary>
        /// Returns true if a given table is represented in the synchronization framework
        /// </summary>
        /// <param name="classInfoItem">The typeinfo to look for</param>
        /// <returns>true if the table appears somewhere in the synchronization framework (DBID+GlobalID or DBID+LocalID)</returns>
        /// <remarks>
        /// callable on both MAS and SAS
        /// </remarks>
        bool TypeRepresentedInScope(ClassInfoHolder classInfoItem);

        /// <summary>
        /// Creates a class in a scope
        /// </summary>
        /// <param name="classInfo">The table to create</param>
        /// <remarks>
        /// callable on both MAS and SAS
        /// </remarks>
        void CreateTypeRepresentation(ClassInfoHolder classInfo);

        /// <summary>
        /// This method should be called each time this AppServer has started but not during initial
        /// provisioning (note that SQL-version only)!
        /// </summary>
        /// <param name="currentStatus">The bitmap in AppServer.AppServerPrivateStates</param>
        /// <remarks>
        /// callable on both MAS and SAS
        /// </remarks>
        LanneDex.CrossFire.Common.DataServiceLayer.AppServerProvisioningStatus ProvisionDatabases(LanneDex.CrossFire.Common.DataServiceLayer.AppServerProvisioningStatus currentStatus);

        /// <summary>
        /// This method is used for reprovisioning database. It uses all the objects available in MSSqlSchema, if loaded into datamodel!
        /// DANGER - !!! This method will completely destroy the synchronization metadata. You must check that the databases are in sync (and probably
        /// shut down applications connected to the database) BEFORE you call this method
        /// </summary>
        /// <remarks>
        /// callable on both MAS and SAS
        /// </remarks>
        void RemoveAllMetaData();

        /// <summary>
        /// Queue an item for a synchronization that should run every 30s.
        /// </summary>
        /// <param name="queueItems">class infos that should be synced.</param>
        /// <remarks>
        /// callable on both MAS and SAS
        /// </remarks>
        void QueueSynchronization(SynchronizationItems queueItems);

        /// <summary>
        /// Destructor type call
        /// </summary>
        /// <remarks>
        /// callable on both MAS and SAS
        /// </remarks>
        void Dispose();

        /// <summary>
        /// Informs an informed caller what scope (name) some typeinfo is presented in
        /// </summary>
        /// <param name="cih">The typeinfo to look for</param>
        /// <returns>A scope if the typeinfo is mentioned anywhere in the syncframework</returns>
        /// <remarks>
        /// callable on both MAS and SAS
        /// </remarks>
        LanneDex.CrossFire.Common.DataServiceLayer.SynchronizationScope GetScopeForClass(ClassInfoHolder cih);

        /// <summary>
        /// Returns a scope object, given the server his schemaname and a scopename
        /// </summary>
        /// <param name="schemaName">The intiator server name (MAS or SAS)</param>
        /// <param name="scopeName">The name of the scope on that server</param>
        /// <returns>A populated scope object on success, null if the scope could not be found</returns>
        /// <remarks>
        /// callable on both MAS and SAS
        /// </remarks>
        LanneDex.CrossFire.Common.DataServiceLayer.SynchronizationScope GetScopeByScopeName(string schemaName, string scopeName);

        /// <summary>
        /// Creates a new scope from individual table definitions (not preferred)
        /// </summary>
        /// <param name="newScopeTableDescriptions">An array that describes tables to add to a new scope</param>
        /// <param name="scopeName">The name of a new scope</param>
        /// <returns>A string array of error messages for the method call</returns>
        /// <remarks>
        /// MAS ONLY!
        /// </remarks>
        string[] CreateNewScope(LanneDex.CrossFire.Common.DataServiceLayer.CreateNewScopeTableDescription[] newScopeTableDescriptions, string scopeName);

        /// <summary>
        /// Deletes a scope and its associated servers
        /// </summary>
        /// <param name="scope">The scope (name) you want to delete</param>
        /// <param name="removeTrackingData">It is not recommended that this parameter be true as the synchronization method used by sql2005 does not support not having a tracking database...sJust disconnect it all instead!</param>
        /// <remarks>
        /// MAS ONLY!
        /// </remarks>
        void DeleteScope(LanneDex.CrossFire.Common.DataServiceLayer.SynchronizationScope scope, bool removeTrackingData);

        /// <summary>
        /// Returns the servername of the database. This is NOT the identity of the appserver! Just its machine name/dns url or whatever, example Server_Mas12345.Server_Sat99999 would result in a returned string "SERVER_SAT99999.MYDOMAIN.MYCOMPANY.COM".
        /// </summary>
        /// <returns>The string</returns>
        /// <remarks>
        /// callable on both MAS and SAS
        /// </remarks>
        string GetDBServerName();

        /// <summary>
        /// Purges any meta data that should have been removed from client partners
        /// </summary>
        /// <param name="minutes">given wait time before generating first action event!</param>
        /// <returns>True if anything at all was cleaned-up</returns>
        /// <remarks>
        /// callable on both MAS and SAS
        /// </remarks>
        bool PerformMetaDataCleanup(int minutes);

        /// <summary>
        /// Given a class infodata, this routine wipes out all the metadata from a table
        /// and re-provisions it to be synchronizable again.
        /// </summary>
        /// <param name="cih">The table to "repair"</param>
        /// <remarks>
        /// callable on both MAS and SAS
        /// </remarks>
        void ReProvisionClass(ClassInfoHolder cih);

        /// <summary>
        /// Same as ReprovisionClass (plural) but for UDFs.
        /// </summary>
        /// <param name="cih"></param>
        void ReProvisionUDFClass(ClassInfoHolder cih);

        /// <summary>
        /// This method is obselete?
        /// </summary>
        /// <remarks>
        /// callable on both MAS and SAS
        /// </remarks>
        void StartSynchronizationThread();

        /// <summary>
        /// Given a class, set the modifieddate to current time to force a resync. Only works * in the DB not via CF *!
        /// </summary>
        /// <param name="tableName">The table name (e.g "A")</param>
        /// <param name="schemaName">The db (e.g. "dbo")</param>
        /// <param name="columnName">What column to "modify" (e.g. "revision_number")</param>
        /// <param name="connectionString">A connection string including database</param>
        /// <param name="value">the new value</param>
        /// <returns>true if success!</returns>
        /// <remarks>
        /// callable on both MAS and SAS
        /// </remarks>
        void TouchTable(string tableName, string schemaName, string columnName, string connectionString, object value);

        /// <summary>
        /// Insert value into a table
        /// </summary>
        /// <param name="tableName">the name of the table to update row in.</param>
        /// <param name="schemaName">schema name.</param>
        /// <param name="connectionString">the full connection string, including database on</param>
        /// <param name="value">The value to insert (cast will fail of not datetime.</param>
        /// <remarks>
        /// Only called from testpage, do not use.
        /// callable on both MAS and SAS
        /// </remarks>
        void TouchTableInsert(string tableName, string schemaName, string connectionString, object value);

        /// <summary>
        /// Reset the sync queue on a SAS for a given application server.
        /// </summary>
        /// <param name="sasAppServerName">the name of the SAS sync queue to reset</param>
        /// <remarks>
        /// MAS ONLY!
        /// </remarks>
        void ResetSASQueue(string sasAppServerName);

        /// <summary>
        /// Fixup peers that have become out-of-sync because a DB was restored from backup
        /// </summary>
        /// <remarks>
        /// callable on both MAS and SAS
        /// </remarks>
        void FixDBsAfterRestore();

        /// <summary>
        /// Database to fixup?
        /// </summary>
        /// <param name="dbRestored"></param>
        void FixDBsAfterRestore(LanneDex.CrossFire.Common.DataServiceLayer.RestoredDBSource dbRestored);

        /// <summary>
        /// This method checks to see if a given DB contains the figure31i metadata columns
        /// </summary>
        /// <param name="cih">The typeinfo to look for</param>
        /// <param name="connection">Connection object/</param>
        /// <returns>List of colnames used for ADO sync, if (null exists<==>"Synchronized, not null==>List is > 0"}, if bad parameters ("no one was synchronized","List is 0")</returns>
        System.Collections.Generic.List<string> GetSyncProperties(ClassInfoHolder cih, System.Data.Common.DbConnection connection);

        /// <summary>
        /// Macro - Calls IProvision.FetchObjectName({ typeof(a),"Always Fetch Something!"})
        /// </summary>
        /// <param name="typeName"></param>
        /// <param name="objectID"></param>
        /// <returns></returns>
        /// <remarks>
        /// MAS ONLY!
        /// </remarks>
        string FetchObjectName(string typeName, int objectID);

        /// <summary>
        /// Macro - Used by restart queue monitor at a sat to trigger the MAS queue
        /// to die and restart sending a SAS fixup sync
        /// </summary>
        /// <param name="sasURI">An empty string for default values; otherwise;
        /// The appserver name of the caller. The name is separated by <see cref="CrossFireConst.DefaultAppServerNameSeparator"/>.
        /// See <see cref="DatabaseAccessLayerHelper.ConstructAppServerName(ComparableUri, string, DatabaseType)"/>.
        /// It may also be the logicalMachineName of the caller (out-of-band; not in DB) OR
        /// It may also be an AppServer name (maybe out-of-band, maybe in DB)</param>
        /// <returns>true if sync queue is cleared and a SAS sync is started</returns>
        bool CheckMASForSASFixupSyncAfterRestore(string sasURI);

        /// <summary>
        /// fix-up db's after restore
        /// </summary>
        /// <remarks>
        /// callable on both MAS and SAS
        /// </remarks>
        void PerformDBFixup();

        /// <summary>
        /// Check if cleaning of internal MD is "ok"
        /// </summary>
        /// <param name="partnerUri">uri of the app server in question</param>
        /// <returns>false if something is wrong</returns>
        /// <remarks>
        /// MAS ONLY!
        /// </remarks>
        bool AppServerCanCleanMetadata(LanneDex.CrossFire.Common.ClientInterfaceLayer.ComparableUri partnerUri);

        /// <summary>
        /// Retrieves sync scopes that currently exist on MAS
        /// </summary>
        /// <returns>Pointer to the scope dictionary</returns>
        /// <remarks>
        /// callable on both MAS and SAS
        /// Used by provision to check if satellites are allowed to restart.
        /// </remarks>
        ScopeDictionary GetSyncScopes();

        /// <summary>
        /// Verifies this SAS's scopes against the MAS
        /// </summary>
        /// <param name="masScopes">Scope definitions from MAS</param>
        /// <param name="supportedPriorVersion">when true, indicates that a newer version is creating the scopes
        /// and this SAS needs to be able to interact with the newer version, without creating its scope</param>
        /// <returns>true if scopes match; false if not (i.e. this SAS needs to be re-provisioned)</returns>
        /// <remarks>
        /// callable on both MAS and SAS
        /// </remarks>
        bool VerifyMASScopes(ScopeDictionary masScopes, bool supportedPriorVersion=false);

        /// <summary>
        /// Delete vsCmd file if there is any.
        /// </summary>
        /// <remarks>
        /// MAS ONLY
        /// </remarks>
        void DeleteScriptFile();

        /// <summary>
        /// Sets appserver conflict status to Pending
        /// </summary>
        ///<remarks>
        /// MAS ONLY
        ///</remarks>
        void SetAppServerConflictStatus();

        /// <summary>
        /// Clear (stop) tracking information about a given class.
        /// </summary>
        /// <remarks>
        /// Exposed in testpage (sql version)
        /// callable on both MAS and SAS
        /// </remarks>
        void ClearSyncProperties(ClassInfoHolder cih);

        /// <summary>
        /// Calls IProvision.FetchObjectName({ typeof(a),"Always Fetch Something!"})
        /// </summary>
        /// <param name="typeName"></param>
        /// <param name="GUID"></param>
        /// <returns></returns>
        string FetchObjectName(string typeName, System.Guid GUID);
    }
}
