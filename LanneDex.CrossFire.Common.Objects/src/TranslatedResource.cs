/*
 * Keeps translated language resource files in the database and copies them into the local
 * application folder when needed. PullResourcesFromDB walks the rows of a supplied collection and
 * holds a machine-wide named mutex while it handles each row. For each file it decides, from the
 * local disk and this machine's TranslatedResourceRecord, whether to rewrite the file.
 * WriteResourceFileToDisk fetches the stored bytes by GUID, and the record helpers then create the
 * record or stamp its LastPullTime. Progress and failures go to the AutoUpdate event log through
 * WriteAutoUpdateLog, which swallows its own errors, while Validate limits modification in a
 * multi-server setup to the master server and to global partitions.
 */
#region

using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Threading;
using TORLEVO.Enterprise.Common.Services;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;

#endregion

namespace LanneDex.CrossFire.Common.Objects
{
    /// <summary>
    ///     A translated language resource file stored in the database.
    /// </summary>

    [ConfigurableClass(IsGroupable = false, IsExportable = false, LocalityType = default(ConfigurableClassLocalityType))]
    [Guid("87F90EFC-FA68-43eb-B10E-84D8EB54D598")]
    [PersistentClass("TranslatedResource", false)]
    [ClassDescription(typeof (TranslatedResource), "TranslatedResourceDescription")]
    [UserSelectable(UserSelectableParams.AttributedProperties)]
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjects")]
    public class TranslatedResource : DataServiceObject, ITranslatedResource
    {
        #region Constructors and Destructors

        /// <summary>
        /// Parameterless constructor; the pull code in this class gets its instances through
        /// ClientServerConnection.Instance.CreateObject rather than calling it directly.
        /// </summary>
        public TranslatedResource()
        {
        }

        #endregion
        #region Overriden Methods


        /// <summary>
        /// Checks run only for objects in the Modified state when the multi-server environment is
        /// authorized; new or unchanged objects, and single-server setups, pass through. The server
        /// check comes first, so a modification on a non-master server reports
        /// TranslatedResourceOnMASOnly even when the partition is also invalid.
        /// </summary>
        protected override void Validate()
        {
            // If this translated resource file is being updated on a MultiServer environment,
            // make sure that it comes from the MAS (and that it doesn't come from an EAS).
            if (State == ObjectState.Modified && ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized)
            {
                // Make sure this a valid partition
                if (!ApplicationServerClient.Instance.ApplicationServer.IsMasterApplicationServer)
                {
                    DataServiceException de = new DataServiceException("TranslatedResourceOnMASOnly",
                        typeof (TranslatedResource));
                    // Both failures carry InvalidObjectOperation as their reason code and differ
                    // only in their message key.
                    de.ReasonCode = DataServiceLayerExceptionCode.InvalidObjectOperation;
                    throw de;

                }

                // PartitionID must be one of the global partitions; a missing partition reads as
                // int.MinValue and fails here unless that value is in the list.
                if (!CoreAppServerPartitions.GlobalPartitions.Contains(PartitionID))
                {
                    DataServiceException de = new DataServiceException("InvalidTranslatedResourcePartition",
                        typeof (TranslatedResource));
                    de.ReasonCode = DataServiceLayerExceptionCode.InvalidObjectOperation;
                    throw de;
                }
            }
        }

        #endregion


        /// <summary>
        /// Overload that logs at Information level.
        /// </summary>
        public static void WriteAutoUpdateLog(string logMsg)
        {
            WriteAutoUpdateLog(logMsg, EventLogEntryType.Information);
        }

        /// <summary>
        /// Writes one entry to the AutoUpdate log under the AutoUpdate source. Every exception, for
        /// example when the source is not registered or the process may not write to the log, is
        /// swallowed, so logging cannot interrupt the resource pull that calls it.
        /// </summary>
        public static void WriteAutoUpdateLog(string logMsg, EventLogEntryType errorType)
        {
            try
            {
                // Write to local aut-update event log
                var autoUpdateELog = new EventLog();
                autoUpdateELog.Source = "AutoUpdate";
                autoUpdateELog.Log = "AutoUpdate";
                autoUpdateELog.WriteEntry(logMsg, errorType);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Brings the resource files listed in collection up to date under appPath and reports
        /// whether files were written. Each row runs in its own try block with its own mutex wait.
        /// A failed directory, write or record step stops the loop with break. An exception or a
        /// path outside appPath skips only that row. A null collection returns false at once;
        /// otherwise the collection is disposed before returning, so the caller must not use it
        /// afterwards.
        /// </summary>
        public static bool PullResourcesFromDB(string appPath, IDataServiceCollection collection)
        {
            // Set once any file is written; only the exception handler below sets it back to
            // false.
            var nChanges = false;
            // The local machine name keys the per-machine TranslatedResourceRecord lookups and
            // inserts.
            var machineName = Environment.MachineName;


            if (collection != null)
            {
                foreach (DataRow row in collection.DataTable.Rows)
                {
                    if (row != null)
                    {
                        try
                        {
                            // The Global\ prefix puts the named mutex in the machine-wide
                            // namespace, so separate processes in different sessions take turns
                            // row by row. A new Mutex object is assigned to the shared static
                            // field for every row, and the finally block releases it.
                            _checkResourcesMutex = new Mutex(false,
                                @"Global\" + "WinshellPullDownResources");

                            // Waits up to 120 * 1000 = 120000 milliseconds. On timeout the whole
                            // pull stops instead of skipping the row; the finally block still
                            // runs, and its release attempt fails because the mutex is not held,
                            // which is ignored.
                            if (!_checkResourcesMutex.WaitOne(WaitMutexTimeoutSeconds * 1000, false))
                            {
                                WriteAutoUpdateLog(
                                    @"Error: timed out after " + WaitMutexTimeoutSeconds +
                                    @" seconds waiting for mutex, no language resource update",
                                    EventLogEntryType.Error);
                                break;
                            }
                            //Create a new translated resource object from the object we are 
                            //currently iterating over and then pull down all other required data 
                            var liveFileTranslation = ClientServerConnection.Instance.CreateObject(
                                typeof (TranslatedResource)) as TranslatedResource;
                            // Only metadata columns are copied from the row. A missing column, or
                            // a DBNull value in one, makes the cast throw, and the catch below
                            // then skips the row.
                            liveFileTranslation.GUID = (Guid) row["GUID"];
                            liveFileTranslation.FileName = (string) row["FileName"];
                            liveFileTranslation.LangDir = (string) row["LangDir"];
                            liveFileTranslation.Version = (string) row["Version"];
                            // Goes through the setter, which converts to UTC before the value is
                            // compared with the record's LastPullTime.
                            liveFileTranslation.LastModifiedTime = (DateTime) row["LastModifiedTime"];

                            //Build path to language dir & file on client
                            var langPath = appPath + @"\" + liveFileTranslation.LangDir;
                            // Example: appPath C:\App, LangDir en-us and FileName
                            // Foo.resources.dll give langPath C:\App\en-us and fileName
                            // C:\App\en-us\Foo.resources.dll.
                            var fileName = langPath + @"\" + liveFileTranslation.FileName;
                            // Both checks are needed. The first stops a LangDir such as ..\Other
                            // from leaving appPath, and the second stops a FileName such as
                            // ..\..\x.dll from leaving the language folder. A rejected row is
                            // logged and skipped with continue, and the finally block still
                            // releases the mutex.
                            if (!IsWithinFolder(appPath, langPath) || !IsWithinFolder(langPath, fileName))
                            {
                                WriteAutoUpdateLog(string.Format("Resource path {0} is outside of {1}, skipped",
                                    fileName, appPath), EventLogEntryType.Error);
                                continue;
                            }
                            // Cuts the path at the first .dll anywhere in it to get the backup
                            // name, so C:\App\en-us\Foo.resources.dll gives
                            // C:\App\en-us\Foo.resources. A path with no .dll makes IndexOf return
                            // -1, Substring then throws, and the row ends in the catch below.
                            var origFile = fileName.Substring(0, fileName.IndexOf(".dll"));
                            // *** First make sure lang directory exists
                            if (!Directory.Exists(langPath))
                            {
                                try
                                {
                                    // CreateDirectory also creates any missing parent folders.
                                    Directory.CreateDirectory(langPath);
                                }
                                catch 
                                {
                                    WriteAutoUpdateLog(string.Format("Unable to create directory {0}", langPath));
                                    // A language folder that cannot be created stops the whole
                                    // pull, and later rows are not tried.
                                    break;
                                }
                            }
                            // *** Make sure file exists.   If not, create it. 
                            if (!File.Exists(fileName))
                            {
                                // File is missing on this machine
                                TranslatedResourceRecord resourceRecord =
                                    GetRecordForThisFileOnCurrentMachineandLanguage(liveFileTranslation,
                                        machineName);
                                // No record! Try to create a new one!
                                if (resourceRecord == null)
                                {
                                    //Write the file out on this machine
                                    if (WriteResourceFileToDisk(liveFileTranslation, fileName))
                                    {
                                        // The flag is set as soon as the file is written, before
                                        // the record is created, so a later record failure still
                                        // reports a change.
                                        if (!nChanges)
                                            nChanges = true;
                                        // **** CREATE THE NEW MACHINE SPECIFIC RESOURCE RECORD ****
                                        if (!CreateNewResourceRecord(machineName, liveFileTranslation, fileName))
                                        {
                                            // The file is already on disk at this point; without a
                                            // record, the next pull treats it as a first pull and
                                            // writes it again.
                                            WriteAutoUpdateLog(string.Format("Unable to write new resource record to db "));
                                            break;
                                        }
                                    }
                                    else
                                    {
                                        // Writing fails when the stored object or its bytes cannot
                                        // be loaded or the file cannot be written; either way the
                                        // pull stops.
                                        WriteAutoUpdateLog(string.Format("Unable to write the resource file to disk"));
                                        break;
                                    }
                                }
                                else
                                    // Record exists but file doesn't -- write the file and update the record
                                {
                                    // Record present but file absent: the file is rewritten
                                    // whatever the publish time, and only the existing record's
                                    // LastPullTime is stamped.
                                    if (WriteResourceFileToDisk(liveFileTranslation, fileName))
                                    {
                                        if (!nChanges)
                                            nChanges = true;
                                        if (!UpdateExistingResourceRecord(resourceRecord))
                                        {
                                            WriteAutoUpdateLog(
                                                "Unable to update existing Resource record for existing file");
                                            break;
                                        }
                                    }
                                    else
                                    {
                                        WriteAutoUpdateLog(
                                            "Unable to write the resource file to disk on existing resource file");
                                        break;
                                    }
                                }
                            }
                            else
                                // file on disk exists
                            {
                                // Logged at Information level, so each pull leaves one entry for
                                // every file that is already present.
                                WriteAutoUpdateLog(string.Format(@"File on disk for {0} language {1}", fileName,
                                    liveFileTranslation.LangDir));
                                // Only a read-only file is backed up. The installed file is copied
                                // to origFile, overwriting any earlier backup, and then made
                                // writable so WriteAllBytes can replace it. This happens before
                                // the record check, so it also happens when the file turns out to
                                // be current.
                                if ((File.GetAttributes(fileName) & (FileAttributes.ReadOnly)) ==
                                    (FileAttributes.ReadOnly))
                                {
                                    // Keep a backup copy of the installed file (name without .dll).
                                    // Used for rolling back in case resource dll fails to load during external component 
                                    // load. 
                                    File.Copy(fileName, origFile,
                                        true);
                                    // FileAttributes.Normal replaces every attribute on the file,
                                    // not only ReadOnly.
                                    File.SetAttributes(fileName, FileAttributes.Normal);
                                }

                                // Get the machine language record, if it exists
                                TranslatedResourceRecord machineLangrecord =
                                    GetRecordForThisFileOnCurrentMachineandLanguage(liveFileTranslation,
                                        machineName);

                                // Record does not exist, try to create one
                                if (machineLangrecord == null)
                                {
                                    //First time pulling the file.
                                    if (WriteResourceFileToDisk(liveFileTranslation, fileName))
                                    {
                                        // The file exists but this machine has no record, so it is
                                        // overwritten with the stored copy before the record is
                                        // created.
                                        if (!nChanges)
                                            nChanges = true;
                                        if (!CreateNewResourceRecord(machineName, liveFileTranslation, fileName))
                                        {
                                            WriteAutoUpdateLog(
                                                "Unable to write new resource record to db, first pull");
                                            break;
                                        }
                                    }
                                    else
                                    {
                                        WriteAutoUpdateLog("Unable to write the resource file to disk on first pull");
                                        break;
                                    }
                                }
                                else
                                {
                                    WriteAutoUpdateLog(
                                        string.Format("File {0} Publish Time {1}, Last Pull time {2}",
                                            liveFileTranslation.FileName,
                                            liveFileTranslation.LastModifiedTime,
                                            machineLangrecord.LastPullTime));
                                    // Only a publish time later than the last pull causes a
                                    // rewrite, and equal times skip the file. Example: when
                                    // LastModifiedTime is one hour after LastPullTime, the file is
                                    // written and LastPullTime becomes the current UTC time, so
                                    // later pulls skip the file until LastModifiedTime moves past
                                    // that stamp.
                                    if (liveFileTranslation.LastModifiedTime >
                                        machineLangrecord.LastPullTime)
                                    {
                                        WriteAutoUpdateLog(string.Format("Need to pull new file for old file"));
                                        if (WriteResourceFileToDisk(liveFileTranslation, fileName))
                                        {
                                            if (!nChanges)
                                                nChanges = true;
                                            if (!UpdateExistingResourceRecord(machineLangrecord))
                                            {
                                                WriteAutoUpdateLog(
                                                    "Unable to update existing resource record for old file");
                                                break;
                                            }
                                        }
                                        else
                                        {
                                            WriteAutoUpdateLog(
                                                "Unable to write resource file to disk, already pulled once");
                                            break;
                                        }
                                    }
                                }
                            }
                            // Reached when the row finishes without a break; the finally block
                            // releases the mutex before the next row.
                            continue;
                        }
                        catch (Exception ex)
                        {
                            // An exception in any row clears the flag. A true result therefore
                            // reflects only files written after the last failing row, and the loop
                            // moves on to the next row.
                            nChanges = false;
                            WriteAutoUpdateLog(
                                @"Exception thrown during language resource updating:  " + ex.ToString(),
                                EventLogEntryType.Error);
                            continue;
                        }
                        finally
                        {
                            // The release sits in its own try because ReleaseMutex throws when the
                            // calling thread does not own the mutex, as after a timed-out wait.
                            try
                            {
                                if (_checkResourcesMutex != null)
                                    _checkResourcesMutex.ReleaseMutex();
                            }
                            catch
                            // don't worry about it if the mutex couldn't be released
                            {
                            }
                        }
                    }
                }
            }
            // Disposed here whether the loop ended normally or through break.
            if (collection != null)
                collection.Dispose();
            return nChanges;
        }


        /// <summary>
        /// Returns true when path resolves to folder itself or to something below it. Both sides
        /// are made absolute and given a trailing separator before a case-insensitive prefix test.
        /// Example: folder C:\App with path C:\App\..\Other gives C:\App\ and C:\Other\, so false.
        /// Path C:\App2 becomes C:\App2\, which does not start with C:\App\, so a sibling folder
        /// with a longer name is rejected.
        /// </summary>
        private static bool IsWithinFolder(string folder, string path)
        {
            // GetFullPath resolves . and .. segments and resolves relative paths against the
            // current directory.
            var root = Path.GetFullPath(folder + @"\");
            if (!root.EndsWith(Path.DirectorySeparatorChar.ToString()))
                root += Path.DirectorySeparatorChar;
            var full = Path.GetFullPath(path);
            if (!full.EndsWith(Path.DirectorySeparatorChar.ToString()))
                full += Path.DirectorySeparatorChar;
            // Ordinal comparison that ignores case, so C:\app\x\ is within C:\App\.
            return full.StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }

        private static string GetVersion(string filePath)
        {
            Assembly assembly = null;
            try
            {
                assembly = Assembly.LoadFile(filePath);
            }
            catch
            {
                // Assembly error
                return string.Empty;
            }

            var assemblyName = assembly.GetName();
            var version = assemblyName.Version.ToString();

            return version;
        }

        #region MachineSpecific Resource Methods

        /// <summary>
        /// Sets only LastPullTime, to the current UTC time, through the record's ObjectKey, without
        /// saving the rest of the record. A null result or a result with a Fault counts as failure,
        /// and the Fault itself is not logged here.
        /// </summary>
        private static bool UpdateExistingResourceRecord(TranslatedResourceRecord machineLangrecord)
        {
            // update existing record
            var sr = ClientServerConnection.Instance.UpdateObject(machineLangrecord.ObjectKey,
                new[] {"LastPullTime"}, new object[] {DateTime.UtcNow});
            if (sr == null)
                return false;
            if (sr.Fault != null)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Deletes any records that already match this machine, language folder and file name, then
        /// persists a new one. Its LastPullTime is the file's last write time in UTC, which right
        /// after WriteResourceFileToDisk is about the time of the write.
        /// </summary>
        private static bool CreateNewResourceRecord(string machineName, TranslatedResource resourceTranslation,
            string filePath)
        {
            object sr = null;
            var ret = true;
            // Create a new translated resource Record
            string whereClause = "MachineName = ? and LangDir = ? and FileName = ?";
            // Values bind in order to the three ? placeholders in whereClause.
            object[] p = {machineName, resourceTranslation.LangDir, resourceTranslation.FileName};
            var nCount = DataUtilities.CountObjects(typeof (TranslatedResourceRecord), whereClause, p);
            // Callers get here only after the lookup by the same three keys found nothing, so any
            // match is logged as an error and removed.
            if (nCount >= 1)
            {
                // should never happen
                WriteAutoUpdateLog(@"Record already exists for lang: " + resourceTranslation.LangDir + @" File: " +
                                   resourceTranslation.FileName + @" Correcting by deleting extras",
                    EventLogEntryType.Error);
                var col = ClientServerConnection.Instance.FindCollection(typeof (TranslatedResourceRecord), whereClause,
                    p) as IDataServiceCollection;
                col.LoadContainerOnEnumeration = false;
                foreach (TranslatedResourceRecord dso in col)
                {
                    // Each match is deleted by marking it and persisting it on its own; the
                    // persist results are not checked.
                    dso.MarkForDeletion = true;
                    ClientServerConnection.Instance.PersistObject(dso);
                }
                col.Dispose();
            }
            var rr =
                ClientServerConnection.Instance.CreateObject(typeof (TranslatedResourceRecord)) as
                    TranslatedResourceRecord;
            if (rr != null)
            {
                rr.MachineName = machineName;
                rr.LangDir = resourceTranslation.LangDir;
                rr.FileName = resourceTranslation.FileName;
                // Uses the file's write time rather than DateTime.UtcNow; both are UTC, so the
                // later comparison with LastModifiedTime uses the same time base.
                rr.LastPullTime = File.GetLastWriteTimeUtc(filePath);
                sr = ClientServerConnection.Instance.PersistObject(rr);
                // A null result or a Fault returns false, and the caller then stops the whole
                // pull.
                if (sr == null)
                    ret = false;
                else if (((ServerResult) sr).Fault != null)
                    ret = false;
                else
                    ret = true;
            }
            return ret;
        }

        /// <summary>
        /// Finds this machine's record for the resource's LangDir and FileName, or returns null
        /// when there is none.
        /// </summary>
        private static TranslatedResourceRecord GetRecordForThisFileOnCurrentMachineandLanguage(
            TranslatedResource resourceTranslation, string machineName)
        {
            // The machineName argument is replaced by Environment.MachineName, so the lookup uses
            // the local name whatever the caller passed.
            machineName = Environment.MachineName;
            var whereClause = "MachineName = ? and LangDir = ? and FileName = ?";
            object[] p = {machineName, resourceTranslation.LangDir, resourceTranslation.FileName};
            var retObj =
                ClientServerConnection.Instance.FindObject(typeof (TranslatedResourceRecord), whereClause, p, false) as
                    TranslatedResourceRecord;
            if (retObj != null)
            {
                return retObj;
            }
            return null;
        }

        /// <summary>
        /// Loads the full TranslatedResource again by GUID and writes its ResourceFileBlob to
        /// filePath, replacing any existing file. Any failure returns false instead of throwing,
        /// for example no object found, a null blob, or a file that is read-only or locked.
        /// </summary>
        private static bool WriteResourceFileToDisk(TranslatedResource resourceTranslation, string filePath)
        {
            var ret = true;
            try
            {
                // pull the blob and write it to disk
                object[] p = {resourceTranslation.GUID};
                var whereClause = "GUID = ?";
                // The object built from the row has only the copied metadata set, so the bytes
                // come from this fresh load.
                var liveResource =
                    ClientServerConnection.Instance.FindObject(typeof (TranslatedResource), whereClause, p, false) as
                        TranslatedResource;
                File.WriteAllBytes(filePath, liveResource.ResourceFileBlob);
            }
            catch
            {
                ret = false;
            }
            return ret;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Database-generated key with no setter; it reads as int.MinValue until the object has
        /// one.
        /// </summary>
        [PersistentProperty("ObjectID", DbType.Int32, PrimaryKey = true, AutoGenerated = true,
            IsIndex = true)]
        [ToolTipText(typeof (TranslatedResource), "TranslatedResourceObjectIDToolTipText")]
        [ControlIntegerRangeValidation(int.MinValue, int.MaxValue)]
        public virtual int ObjectID
        {
            get
            {
                var o = this["ObjectID"];

                if (o == null)
                {
                    return int.MinValue;
                }
                return (int) o;
            }
        }

        /// <summary>
        /// PullResourcesFromDB copies this from each row, and WriteResourceFileToDisk finds the
        /// stored bytes by it. A missing value reads as Guid.Empty.
        /// </summary>
        [PersistentProperty("GUID", DbType.Guid, AutoGenerated = true,
            IsIndex = true)]
        [ToolTipText(typeof (TranslatedResource), "TranslatedResourceGUIDToolTipText")]
        public virtual Guid GUID
        {
            get
            {
                var o = this["GUID"];

                if (o == null)
                {
                    return Guid.Empty;
                }
                return (Guid) o;
            }
            set { this["GUID"] = value; }
        }

        /// <summary>
        /// The getter's fallback, int.MinValue, lies below the validated range that starts at 1, so
        /// it marks an unset value.
        /// </summary>
        [PersistentProperty("LastModifiedByID", DbType.Int32, Nullable = false,
            IsIndex = false, DefaultValue = 1)]
        [ToolTipText(typeof (TranslatedResource), "TranslatedResourceLastModifiedByIDToolTipText")]
        [Configurable(ConfigurableParams.NotBrowsable | ConfigurableParams.NotDefaultValueConfigurable)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.AllAuditDetails)]
        [ControlIntegerRangeValidation(1, int.MaxValue)]
        public virtual int LastModifiedByID
        {
            get
            {
                var o = this["LastModifiedByID"];

                if (o == null)
                {
                    return int.MinValue;
                }
                return (int) o;
            }
            set { this["LastModifiedByID"] = value; }
        }

        /// <summary>
        /// Publish time compared against each machine's LastPullTime to decide whether a file is
        /// rewritten; a missing value reads as PlatformValues.MinDate.
        /// </summary>
        [PersistentProperty("LastModifiedTime", DbType.DateTime, Nullable = false,
            IsIndex = false, DateTimeKind = DateTimeKind.Utc)]
        [ToolTipText(typeof (TranslatedResource), "TranslatedResourceLastModifiedTimeToolTipText")]
        [UserSelectable(UserSelectableParams.ForceToUIIfPropertyReadOnly)]
        [Configurable(ConfigurableParams.ReadOnly)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.AllAuditDetails)]
        [DynamicView(typeof (TranslatedResource), DynamicViewColumnType.DateTime, DateTimeKind = DateTimeKind.Local)]
        [UserInterfaceProperty(
            ControlType = UIControlType.DateTimePicker,
            QuickSearch = false)]
        public virtual DateTime LastModifiedTime
        {
            get
            {
                var o = this["LastModifiedTime"];

                if (o == null)
                {
                    return PlatformValues.MinDate;
                }
                return (DateTime) o;
            }
            // ToUniversalTime leaves a Utc value unchanged and treats Local or Unspecified values
            // as local time, so a value with Kind Unspecified is shifted by the local offset
            // before it is stored.
            set
            {
                // store as UTC time
                value = value.ToUniversalTime();
                this["LastModifiedTime"] = value;
            }
        }

        /// <summary>
        /// Display text in the form FileName:LangDir, for example Foo.resources.dll:en-us.
        /// </summary>
        public string Name
        {
            get { return string.Format(@"{0}:{1}", FileName, LangDir); }
        }

        /// <summary>
        /// File name joined under the language folder during a pull and part of the per-machine
        /// record key; a missing value reads as empty.
        /// </summary>
        [PersistentProperty("FileName", DbType.String, Size = 500,
            DefaultValue = "")]
        [ToolTipText(typeof (TranslatedResource), "TranslatedResourceFileNameToolTipText")]
        [UserSelectable(UserSelectableParams.ForceToUIIfPropertyReadOnly)]
        [UserInterfaceProperty(
            ControlType = UIControlType.TextBox,
            QuickSearch = true)]
        public virtual string FileName
        {
            get
            {
                var o = this["FileName"];

                if (o == null)
                {
                    return "";
                }
                return (string) o;
            }
            set { this["FileName"] = value; }
        }
        
        /// <summary>
        /// lang of the dir.  Eg en-us
        /// </summary>
        [PersistentProperty("LangDir", DbType.String, Size = 100,
            IsIndex = true,
            DefaultValue = "")]
        [ToolTipText(typeof (TranslatedResource), "TranslatedResourceLangDirToolTipText")]
        [UserSelectable(UserSelectableParams.ForceToUIIfPropertyReadOnly)]
        [UserInterfaceProperty(
            ControlType = UIControlType.TextBox,
            QuickSearch = true)]
        public virtual string LangDir
        {
            // Used as the subfolder under the application path and as part of the per-machine
            // record key; a missing value reads as empty.
            get
            {
                var o = this["LangDir"];

                if (o == null)
                {
                    return "";
                }
                return (string) o;
            }
            set { this["LangDir"] = value; }
        }

        /// <summary>
        /// Copied from the row during a pull but not consulted when deciding whether to rewrite a
        /// file; that decision uses LastModifiedTime alone.
        /// </summary>
        [PersistentProperty("Version", DbType.String, Size = 500,
            DefaultValue = "")]
        [ToolTipText(typeof (TranslatedResource), "TranslatedResourceFileNameToolTipText")]
        [UserSelectable(UserSelectableParams.ForceToUIIfPropertyReadOnly)]
        [UserInterfaceProperty(
            ControlType = UIControlType.TextBox,
            QuickSearch = false)]
        public virtual string Version
        {
            get
            {
                var o = this["Version"];

                if (o == null)
                {
                    return "";
                }
                return (string) o;
            }
            set { this["Version"] = value; }
        }

        /// <summary>
        /// Raw bytes of the resource file; the getter returns null when the stored value is null,
        /// and WriteResourceFileToDisk then fails.
        /// </summary>
        [PersistentProperty("ResourceFileBlob", DbType.Binary,
            IsIndex = false)]
        [ToolTipText(typeof (TranslatedResource), "TranslatedResourceResourceFileBlobToolTipText")]
        [UserSelectable(UserSelectableParams.ForceToUIIfPropertyReadOnly)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.AllAuditDetails)]
        [DynamicView(typeof (TranslatedResource), DynamicViewColumnType.Image)]
        public virtual byte[] ResourceFileBlob
        {
            get
            {
                object o = this["ResourceFileBlob"];
                return (byte[]) o;
            }
            set { this["ResourceFileBlob"] = value; }
        }

        /// <summary>
        /// Validate checks this against the global partitions; a missing value reads as
        /// int.MinValue.
        /// </summary>
        [PersistentProperty("PartitionID", DbType.Int32, Nullable = true,
            IsIndex =true,
            DefaultValue = 1)]
        [ToolTipText(typeof (TranslatedResource), "TranslatedResourcePartitionIDToolTipText")]
        [Configurable(ConfigurableParams.ReadOnly)]
        [ControlIntegerRangeValidation(1,
            int.MaxValue)]
        public virtual int PartitionID
        {
            get
            {
                var o = this["PartitionID"];
                if (o == null)
                {
                    return int.MinValue;
                }
                return (int) o;
            }
            set { this["PartitionID"] = value; }
        }
        /// <summary>
        /// Mutex wait limit in seconds, multiplied by 1000 for WaitOne.
        /// </summary>
        private const int WaitMutexTimeoutSeconds = 120;
        /// <summary>
        /// Static field that holds the named mutex of the current row between the wait in the try
        /// block and the release in the finally block.
        /// </summary>
        private static Mutex _checkResourcesMutex;
        #endregion
    }
}
