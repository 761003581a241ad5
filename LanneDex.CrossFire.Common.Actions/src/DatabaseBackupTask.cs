/*
 * Starts database backups. Execute splits the stored name list on the delimiter and looks up a
 * backup tool by each name. For each tool found, it works out which databases the tool should back
 * up and marks the tool for a wizard backup run, then persists it. The journal tool's list is
 * built from journal volumes according to JournalVolumeBackupType. The DatabaseName setter can
 * instead collect every tool's name. The serialization hooks set a volume-selection default and
 * map stored names to current tool names.
 */
using TORLEVO.Enterprise.Common.Services;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace LanneDex.CrossFire.Common.Actions
{
    [Serializable]
    public class DatabaseBackupTask : IDatabaseBackupTask, IServerAction, IActionExecutor
    {
        public DatabaseBackupTask()
        {

        }

        public void Execute()
        {
            try
            {
                if (string.IsNullOrEmpty(_dbName))
                    return;

                Type tool = TypeManager.Instance["LanneDex.CrossFire.Common.Objects.BackupSystemTool"];

                // With the default '-' delimiter, "A-B" looks up tools "A" and "B"; a tool name
                // containing '-' would split into two lookups.
                foreach (var toolName in new List<string>(_dbName.Split(_delimiter)))
                {
                    // Names that match no tool are skipped.
                    IBackupSystemTool theTool = ClientServerConnection.Instance.FindObject(tool, "Name=?", new object[] { toolName }) as IBackupSystemTool;
                    if (theTool != null)
                    {
                        theTool.DatabaseToBackup = FindDatabasesToBackup(theTool);
                        theTool.Method = DatabaseBackupMethod.Wizard;
                        theTool.LastBackupDateTime = DateTime.Now;
                        theTool.Operation = 1;
                        ClientServerConnection.Instance.PersistObject(theTool);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        private string FindDatabasesToBackup(IBackupSystemTool tool)
        {
            if (tool == null)
            {
                return string.Empty;
            }
            // Every tool except the journal tool backs up the database of its own name.
            if (tool.Name != ACVSU_JOURNAL)
            {
                return tool.Name;
            }
            IDataServiceCollection collection = ClientServerConnection.Instance.FindCollection(typeof(ACVSUJournalLogMessageVolume), null, null) as IDataServiceCollection;
            string databases = string.Empty;
            // Collects every existing volume that is not in current use, leaves out the two named
            // system journals, and joins the names with the tool's delimiter. For example, V1 and
            // V2 with delimiter d give "V1dV2d", and the trim makes that "V1dV2".
            if (_journalVolumeBackupType == JournalBackupType.AllUnifiedJournalVolumes)
            {
                foreach (var obj in collection)
                {
                    ACVSUJournalLogMessageVolume vol = (ACVSUJournalLogMessageVolume)obj;
                    if (vol.DBStatus != LogVolumeDBStatus.NotExisting &&
                        vol.DBStatus != LogVolumeDBStatus.CurrentInUse &&
                            vol.DBName != LORMEZA_SYSTEM_JOURNAL &&
                                vol.DBName != TORLEVO_JOURNAL)
                    {
                        databases += vol.DBName + tool.Delimiter;
                    }
                }

                databases = databases.TrimEnd(tool.Delimiter);
            }
            else if (_journalVolumeBackupType == JournalBackupType.CurrentVolume)
            {
                foreach (var obj in collection)
                {
                    ACVSUJournalLogMessageVolume vol = (ACVSUJournalLogMessageVolume)obj;
                    if (vol.DBStatus != LogVolumeDBStatus.NotExisting &&
                        vol.DBStatus != LogVolumeDBStatus.CurrentInUse &&
                        vol.DBStatus == LogVolumeDBStatus.Active)
                    {
                        databases = vol.DBName;
                    }
                }
            }
            else if (_journalVolumeBackupType == JournalBackupType.AllVolumesNotBackedUp)
            {
                foreach (var obj in collection)
                {
                    ACVSUJournalLogMessageVolume vol = (ACVSUJournalLogMessageVolume)obj;
                    if (vol.DBStatus != LogVolumeDBStatus.NotExisting &&
                        vol.DBStatus != LogVolumeDBStatus.CurrentInUse &&
                        vol.SystemBackupDone == false)
                    {
                        databases += vol.DBName + tool.Delimiter;
                    }
                }

                databases = databases.TrimEnd(tool.Delimiter);
            }

            return databases;
        }

        public string ConfigurationType
        {
            get
            {
                return _configurationType;
            }
            set
            {
                _configurationType = value;
            }
        }

        public string DatabaseName
        {
            get
            {
                return _dbName;
            }
            set
            {
                // When BackupAllDatabases is true, the incoming value is ignored and the list is
                // rebuilt from all tool names. For example, tools A and B give "A-B-", which is
                // trimmed to "A-B". If no tools are found, the stored name is left unchanged.
                // BackupAllDatabases must therefore be set before this property for it to apply.
                if (BackupAllDatabases)
                {
                    IDataServiceCollection col = ClientServerConnection.Instance.FindCollection(typeof(IBackupSystemTool), null, null) as IDataServiceCollection;
                    if (col != null && col.Count > 0)
                    {
                        _dbName = string.Empty;
                        foreach (DataServiceObject dso in col)
                        {
                            IBackupSystemTool tool = (IBackupSystemTool)dso;
                            _dbName += tool.Name + _delimiter;
                        }
                        _dbName = _dbName.TrimEnd(_delimiter);
                        return;
                    }
                }
                else
                {
                    _dbName = value;
                }
            }
        }

        public enum JournalBackupType
        {
            [EnumMember]
            CurrentVolume = 0,
            [EnumMember]
            AllVolumesNotBackedUp,
            [EnumMember]
            AllUnifiedJournalVolumes,
        }
        /// <summary>
        /// New instances start at CurrentVolume (0); objects read from streams without this field
        /// get the OnDeserializing default instead.
        /// </summary>
        [OptionalField(VersionAdded = 2)]
        private JournalBackupType _journalVolumeBackupType;

        /// <summary>
        /// Runs before stored values are assigned, so a stream that holds this field keeps its own
        /// choice.
        /// </summary>
        [OnDeserializing]
        void OnDeserializing(StreamingContext context)
        {
            //Set to AllVolumesNotBackedUp by default
            _journalVolumeBackupType = JournalBackupType.AllVolumesNotBackedUp;
        }

        /// <summary>
        /// Maps stored names onto the current tool names, for example
        /// "TORLEVOJournal,LORMEZASystemJournal" to "ACVSUJournal".
        /// </summary>
        [OnDeserialized]
        void OnDeserialized(StreamingContext context)
        {
            if (_dbName == TORLEVO_JOURNAL_LORMEZA_SYSTEM_JOURNAL || _dbName == LORMEZA_SYSTEM_JOURNAL)
            {
                _dbName = ACVSU_JOURNAL;
            }

            // The single audit name is widened to the combined audit pair.
            if (_dbName == LORMEZA_SYSTEM_AUDIT)
            {
                _dbName = TORLEVO_AUDIT_LORMEZA_SYSTEM_AUDIT;
            }
        }

        public JournalBackupType JournalVolumeBackupType
        {
            get
            {
                return _journalVolumeBackupType;
            }
            set
            {
                _journalVolumeBackupType = value;
            }
        }

        public bool BackupAllDatabases
        {
            get
            {
                return _backupAllDatabases;
            }
            set
            {
                _backupAllDatabases = value;
            }
        }
        [OptionalField(VersionAdded = 2)]
        private bool _backupAllDatabases = false;

        /// <summary>
        /// Separates tool names in _dbName, both when the setter builds the list and when Execute
        /// splits it.
        /// </summary>
        [OptionalField(VersionAdded = 2)]
        private char _delimiter = '-';


        [DataMember]
        private string _configurationType;
        [DataMember]
        private string _dbName;

        private const string ACVSU_JOURNAL = "ACVSUJournal";
        private const string TORLEVO_JOURNAL = "TORLEVOJournal";
        private const string TORLEVO_AUDIT = "TORLEVOAudit";
        private const string LORMEZA_SYSTEM_AUDIT = "LORMEZASystemAudit";
        private const string LORMEZA_SYSTEM_JOURNAL = "LORMEZASystemJournal";
        private const string TORLEVO_JOURNAL_LORMEZA_SYSTEM_JOURNAL = "TORLEVOJournal,LORMEZASystemJournal";
        private const string TORLEVO_AUDIT_LORMEZA_SYSTEM_AUDIT = "TORLEVOAudit,LORMEZASystemAudit";
    }
}
