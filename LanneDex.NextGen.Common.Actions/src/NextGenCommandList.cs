using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Xml.Serialization;
using LanneDex.CrossFire.Common.Actions;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using System.Runtime.Serialization;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Text.RegularExpressions;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using TORLEVO.Enterprise.Common.Services;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.LogMessageFormats;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;
using Visit = LanneDex.NextGen.Common.SecurityObjects.Visit;
using VisitVisitorPair = LanneDex.NextGen.Common.SecurityObjects.VisitVisitorPair;
using ModeStatus = LanneDex.NextGen.Common.SecurityObjectDefinitions.ModeStatus;
using TimeZone = System.TimeZone;

namespace LanneDex.NextGen.Common.Actions
{
    /// <summary>
    /// Used to toggle the mode of an OPI through global cause and effect
    /// </summary>
    [Serializable]
    public class ToggleIntrusionZoneModeCommand : SetProperty
    {
        /// <summary>
        /// sets property, value, and configuration type of the command
        /// </summary>
		public ToggleIntrusionZoneModeCommand()
        {
            Property = "ModeStatus";
            // The Parse round trip yields the enum's numeric value, written as an
            // invariant-culture string for the property.
            var propValue = Convert.ToInt32(Enum.Parse(typeof (ModeStatus), ModeStatus.OutAndOrAutoArmed.ToString()),
                    CultureInfo.InvariantCulture);
            Value = propValue.ToString(CultureInfo.InvariantCulture);

            ConfigurationType = "LanneDex.NextGen.Client.Actions.ToggleIntrusionZoneMode";
        }
    }
    /// <summary>
    /// Used to ShowIntrusionZone the mode of an OPI through global cause and effect
    /// </summary>
    [Serializable]
    public class ShowIntrusionZoneStatusCommand : SetProperty
    {
        /// <summary>
        /// sets property, value, and configuration type of the command
        /// </summary>
		public ShowIntrusionZoneStatusCommand()
        {
			// Same property and value as the toggle command; only ConfigurationType tells these
			// commands apart.
			Property = "ModeStatus";
            var propValue = Convert.ToInt32(Enum.Parse(typeof (ModeStatus), ModeStatus.OutAndOrAutoArmed.ToString()),
                    CultureInfo.InvariantCulture);
            Value = propValue.ToString(CultureInfo.InvariantCulture);
            ConfigurationType = "LanneDex.NextGen.Client.Actions.ShowIntrusionZoneStatus";
        }
    }
    /// <summary>
    /// Used to ShowIntrusionZone the mode of an OPI through global cause and effect
    /// </summary>
    [Serializable]
    public class ShowIntrusionZoneOffnormalPointsCommand : SetProperty
    {
        /// <summary>
        /// sets property, value, and configuration type of the command
        /// </summary>
		public ShowIntrusionZoneOffnormalPointsCommand()
        {
			Property = "ModeStatus";
            var propValue = Convert.ToInt32(Enum.Parse(typeof(ModeStatus), ModeStatus.OutAndOrAutoArmed.ToString()),
                    CultureInfo.InvariantCulture);
            Value = propValue.ToString(CultureInfo.InvariantCulture);
            ConfigurationType = "LanneDex.NextGen.Client.Actions.ShowIntrusionZoneOffnormalPoints";

        }
    }
    /// <summary>
    /// Used to toggle the triggger an event in Input points through global cause and effect
    /// </summary>
    [Serializable]
    public class ActivateEventUntilOverride : SetProperty
    {
        /// <summary>
        /// sets property, value, and configuration type of the command
        /// </summary>
		public ActivateEventUntilOverride()
        {
            Property = "ActiveStatus";
            Value = ((int)EventStateCode.ActivateEventUntilOverride).ToString();
            ConfigurationType = "LanneDex.NextGen.Client.Actions.ActivateEventUntilOverride";

        }
    }
    /// <summary>
    /// Used to enable the keypad on readers through global cause and effect
    /// </summary>
    [Serializable]
    public class EnableKeypadCommand : SetProperty
    {
        /// <summary>
        /// sets property, value, and configuration type of the command
        /// </summary>
		public EnableKeypadCommand()
        {
            Property = "KeypadCommandAllowStatus";
            // 1 allows keypad commands on the reader; DisableKeypadCommand writes 0.
            var propValue = 1;
            Value = propValue.ToString(CultureInfo.InvariantCulture);
            ConfigurationType = "LanneDex.NextGen.Client.Actions.EnableKeypadCommand";
        }
    }
    /// <summary>
    /// Used to disable the keypad on readers through global cause and effect
    /// </summary>
    [Serializable]
    public class DisableKeypadCommand : SetProperty
    {
        /// <summary>
        /// sets property, value, and configuration type of the command
        /// </summary>
		public DisableKeypadCommand()
        {
            Property = "KeypadCommandAllowStatus";
            var propValue = 0;
            Value = propValue.ToString(CultureInfo.InvariantCulture);
            ConfigurationType = "LanneDex.NextGen.Client.Actions.DisableKeypadCommand";

        }
    }
    /// <summary>
    /// Used to set the high assurance operation mode to normal on readers through global cause and effect
    /// </summary>
    [Serializable]
    public class SetHighAssuranceOperationModeNormal : SetProperty
    {

        /// <summary>
        /// sets property, value, and configuration type of the command
        /// </summary>
		public SetHighAssuranceOperationModeNormal()
        {
            Property = "HighAssuranceOperationModeStatus";
            // Stored as the numeric enum value in invariant culture.
            var propValue = Convert.ToInt32(Enum.Parse(typeof(HighAssuranceOperationModeType), HighAssuranceOperationModeType.Normal.ToString()),
                    CultureInfo.InvariantCulture);
            Value = propValue.ToString(CultureInfo.InvariantCulture);

            ConfigurationType = "LanneDex.NextGen.Client.Actions.SetHighAssuranceOperationModeNormal";

        }
    }
    /// <summary>
    /// Used to set the high assurance operation mode to elevated secure on readers through global cause and effect
    /// </summary>
    [Serializable]
    public class SetHighAssuranceOperationModeElevatedSecure : SetProperty
    {

        /// <summary>
        /// sets property, value, and configuration type of the command
        /// </summary>
		public SetHighAssuranceOperationModeElevatedSecure()
        {
            Property = "HighAssuranceOperationModeStatus";
            var propValue = Convert.ToInt32(Enum.Parse(typeof(HighAssuranceOperationModeType), HighAssuranceOperationModeType.ElevatedSecure.ToString()),
                    CultureInfo.InvariantCulture);
            Value = propValue.ToString(CultureInfo.InvariantCulture);
            ConfigurationType = "LanneDex.NextGen.Client.Actions.SetHighAssuranceOperationModeElevatedSecure";

        }
    }

    /// <summary>
    /// Command To export portrait photo of personnel
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "LanneDex.NextGen.Common.Actions")]
    public class PersonnelPortraitExportCommand : PrivilegedCommand, IServerTargetAction
    {
        /// <summary>
        /// Specifies backup options when existing file with same name is found
        /// </summary>
        public enum BackupOption
        {
            /// <summary>
            /// Overwrite
            /// </summary>
            [XmlEnum]
            Overwrite,

            /// <summary>
            /// Backup
            /// </summary>
            [XmlEnum]
            Backup
        }

        /// <summary>
        /// Id of the query
        /// </summary>
        [DataMember]
        private int _queryID;

        /// <summary>
        /// Output folder
        /// </summary>
        [DataMember]
        private string _outputFolder = "";

        /// <summary>
        /// File name pattern
        /// </summary>
        [DataMember]
        private string _fileNamePattern = "Personnel {Name} ({ObjectID}).jpg";

        /// <summary>
        /// Backup option
        /// </summary>
        [DataMember]
        private BackupOption _backupOption;

        /// <summary>
        /// System Variable Service
        /// </summary>
        SystemVariableService systemVariableService;

        /// <summary>
        /// Constructor
        /// </summary>
        public PersonnelPortraitExportCommand()
            : base()
        {
            ConfigurationType = "LanneDex.NextGen.Client.Actions.PersonnelPortraitExport";
        }

        /// <summary>
        /// Id of the query, also used by TargetDetails
        /// </summary>
        [XmlIgnore]
        public int TargetId
        {
            get
            {
                return _queryID;
            }
            set
            {
                _queryID = value;
                // Clearing the cached query makes TargetQuery fetch the query for the new id on
                // its next read.
                _query = null;
            }
        }

        /// <summary>
        /// Type of the query, also used by TargetDetails
        /// </summary>
        [XmlIgnore]
        public string TargetType
        {
            get
            {
                // Always the Query type; the setter ignores any value so the target type cannot be
                // changed.
                return typeof(LanneDex.CrossFire.Common.Objects.Query).FullName;
            }
            set
            { }
        }

        /// <summary>
        /// Execute the command
        /// </summary>
        public override void Execute()
        {
            base.Execute();

            int Timeout = 3000;
            if (TargetQuery != null)
            {
                if (TargetQuery.QueryTimeout > 0)
                {
                    // Timeout counts 100 ms polling rounds, not milliseconds, so the default 3000
                    // rounds is about 300 s and a QueryTimeout of 5 gives 3000 rounds, also about
                    // 300 s (60 s per unit).
                    Timeout = 600 * TargetQuery.QueryTimeout;
                }

                IDataQueryService dataQueryService = new DataQueryService();
                IExportResult exportResult = CreateExportResult();
                string lastExportedFileName = null;

                try
                {
                    using (LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceCollection searchResult = dataQueryService.FetchQueryData(TargetQuery.QueryExpression))
                    {
                        if (searchResult != null)
                        {
                            // ensure query has finished completely
                            int timeWait = 0;
                            // The collection may still be filling on the server; enumerating
                            // before CompleteCollection would export only part of the result.
                            while (!searchResult.CompleteCollection)
                            {
                                System.Threading.Thread.Sleep(100);
                                // On timeout a Failed result is persisted and the method returns
                                // without throwing, so callers see no exception for this case.
                                if (timeWait++ > Timeout)
                                {
                                    exportResult.Description = Properties.Resources.QueryTimeoutForExportImages;
                                    this.PersistExportResult(null, exportResult, ExportResultStatus.Aborted);
                                    return;
                                }
                            }

                            // Enumeration yields personnel without loading their containers; only
                            // the portrait bytes and pattern attributes are read below.
                            searchResult.LoadContainerOnEnumeration = false;

                            foreach (IPersonnel personnel in searchResult)
                            {
                                string fileName = ExportPortrait(personnel);

                                // A null or empty name means the person had no portrait, so that
                                // record is not counted.
                                if (!String.IsNullOrEmpty(fileName))
                                {
                                    lastExportedFileName = fileName;
                                    exportResult.NoOfRecordsExported++;
                                }
                            }
                        }

                        // With exactly one file the real file name is logged; with zero or
                        // several, the folder and the unfilled pattern stand for the whole export.
                        if (exportResult.NoOfRecordsExported == 1)
                        {
                            exportResult.ExportFileName = lastExportedFileName;
                        }
                        else
                        {
                            exportResult.ExportFileName = Path.Combine(this.OutputFolder, this.FileNamePattern);
                        }

                        PersistExportResult(null, exportResult, ExportResultStatus.Completed);
                    }
                }
                catch (Exception exception)
                {
                    exportResult.Description = exception.Message;
                    this.PersistExportResult(null, exportResult, ExportResultStatus.Aborted);
                    // The failure is logged first and then rethrown, so the result record exists
                    // even when the caller aborts.
                    throw;
                }
            }
        }

        /// <summary>
        /// Backup existing file
        /// </summary>
        [DefaultValue(BackupOption.Overwrite)]
        [XmlElement]
        public BackupOption HandlingExistingFileOption
        {
            get
            {
                return _backupOption;
            }
            set
            {
                _backupOption = value;
            }
        }

        /// <summary>
        /// Output folder
        /// </summary>
        [DefaultValue("")]
        [XmlElement]
        public string OutputFolder
        {
            get
            {
                return _outputFolder;
            }
            set
            {
                _outputFolder = value;
            }
        }

        /// <summary>
        /// File name pattern, attributes of the personnel object can be used to build output file name follow a pattern : {AttributeASCII7Name}
        /// </summary>
        [DefaultValue("Personnel {Name} ({ObjectID}).jpg")]
        [XmlElement]
        public string FileNamePattern
        {
            get
            {
                return _fileNamePattern;
            }
            set
            {
                _fileNamePattern = value;
            }
        }

        /// <summary>
        /// The absolute file path of the location where reports will be created.
        /// </summary>
        [XmlIgnore]
        public string AbsoluteOutputPath
        {
            get
            {
                String folderPath = this.OutputFolder;
                // Relative folders are resolved against a base directory; rooted folders are used
                // as given.
                if (!Path.IsPathRooted(folderPath))
                {
                    String baseDir = AppDomain.CurrentDomain.BaseDirectory;

                    // designer
                    // (the designer and administrator clients are both the admin console here)
                    if (ClientServerConnection.Instance.ClientInfo.ClientType == ClientType.AdminConsole)
                    {
                        // Designer and Administrator clients resolve against the configured
                        // default export directory instead of the application folder.
                        if (systemVariableService == null)
                        {
                            systemVariableService = new SystemVariableService();
                        }
                        baseDir = systemVariableService.GetSystemVariableString("ImportExport", "DefaultExportDirectory");
                    }
                    folderPath = System.IO.Path.Combine(baseDir, folderPath);
                }
                // GetFullPath normalises segments such as ".." so the folder check and the logged
                // path agree.
                return System.IO.Path.GetFullPath(folderPath);
            }
        }

        /// <summary>
        /// Gets or sets the query object's object key on the command
        /// </summary>
        [XmlIgnore]
        public ObjectKey TargetQueryKey
        {
            get
            {
                return new ObjectKey(typeof(LanneDex.CrossFire.Common.Objects.Query), TargetId);
            }
            set
            {
                // A null key maps to id 0; otherwise the first key value must be an int, or the
                // cast throws.
                TargetId = value == null ? 0 : (int)value.Values[0];
            }
        }

        /// <summary>
        /// Gets and sets a query object on the command
        /// </summary>
        [XmlIgnore]
        public IQuery TargetQuery
        {
            get
            {
                // The query is fetched once and cached until TargetId changes.
                if (_query == null)
                {
                    _query = ClientServerConnection.Instance.FindObject(TargetQueryKey) as IQuery;
                }
                return _query;
            }
        }
        
        /// <summary>
        /// The query that is being exported.
        /// </summary>
        IQuery _query;

        /// <summary>
        /// Get the export file name
        /// </summary>
        /// <param name="dso"></param>
        /// <returns></returns>
        public String GetFileName(LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceObject dso)
        {
            string sFileName = FillPattern(dso);
            return System.IO.Path.Combine(AbsoluteOutputPath, sFileName);
        }

        /// <summary>
        /// Export personnel portrait
        /// </summary>
        public string ExportPortrait(IPersonnel personnel)
        {
            string fileName = null;

            // Checked for every person, so a missing folder aborts the whole export on the first
            // portrait.
            if (!Directory.Exists(this.AbsoluteOutputPath))
            {
                throw new Exception(string.Format(@"Folder does not exist: {0}", this.AbsoluteOutputPath));
            }

            // Get the requested field
            byte[] bytes = personnel.PrimaryPortraitFullImage;

            // Make image and save to disk
            if (bytes != null && bytes.Length > 0)
            {
                // Disposing the stream ends the block, so the image is decoded and saved while the
                // stream is still open.
                using (Stream stream = new MemoryStream(personnel.PrimaryPortraitFullImage))
                {
                    fileName = this.GetFileName(personnel);
                    using (System.Drawing.Image image = System.Drawing.Image.FromStream(stream))
                    {
                        // The existing file is moved or deleted first so the save never writes over
                        // it.
                        this.BackupExistingFile(fileName);
                        // Always saved as JPEG, whatever format the stored bytes use and whatever
                        // extension the pattern gives.
                        image.Save(fileName, System.Drawing.Imaging.ImageFormat.Jpeg);
                    }
                }
            }
            return fileName;
        }

        /// <summary>
        /// Persists the results of a portrait export.
        /// </summary>
        /// <param name="user">The user that generated the export</param>
        /// <param name="exportResult">The container for result information</param>
        /// <param name="status">Success or failure of the export</param>
        public void PersistExportResult(IOperator user, IExportResult exportResult, ExportResultStatus status)
        {
            // A null user is logged with creator id 0.
            exportResult.CreatedByID = (user != null ? user.ObjectID : 0);
            exportResult.EndAtTime = DateTime.Now;
            exportResult.Status = status;

            ClientServerConnection.Instance.PersistObject(exportResult, user);
        }

        /// <summary>
        /// Creates a new export result container object for a user
        /// </summary>
        public IExportResult CreateExportResult()
        {
            IExportResult exportResult = (DataUtilities.Downcast<IExportResult>(ClientServerConnection.Instance.CreateObject(typeof(ExportResult))));
            exportResult.ExportID = 0;
            // Until the export finishes, the result carries the cleaned but unfilled pattern as
            // its file name.
            exportResult.ExportFileName = System.IO.Path.Combine(this.AbsoluteOutputPath,
                Utilities.ReplaceInvalidFileNameChars(FileNamePattern));
            exportResult.CreatedAtTime = DateTime.Now;
            exportResult.NoOfRecordsExported = 0;
            exportResult.Name = CoreUtilities.GetTranslatedStringFromResourceId(typeof(IPersonnel),
                "PersonnelPortraitExport");

            return exportResult;
        }

        /// <summary>
        /// Back up existing file
        /// </summary>
        private void BackupExistingFile(string fileName)
        {
            if (File.Exists(fileName))
            {
                if (HandlingExistingFileOption == BackupOption.Backup)
                {
                    // The first backup is "name.bak"; later ones add a millisecond timestamp, e.g.
                    // "photo.jpg.<yyyyMMddHHmmssfff>.bak".
                    string backupFileName = fileName + @".bak";
                    // Repeats until no file has that name, so an existing backup is never
                    // replaced.
                    while (File.Exists(backupFileName))
                    {
                        // make backup filename unique
                        backupFileName = fileName + @"." + DateTime.Now.ToString("yyyyMMddHHmmssfff") + @".bak";
                    }

                    File.Move(fileName, backupFileName);
                }
                else
                {
                    // With Overwrite the old file is removed outright and no copy is kept.
                    File.Delete(fileName);
                }
            }
        }

        /// <summary>
        /// Fill the file name pattern to generate the export file name
        /// </summary>
        private string FillPattern(LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceObject dso)
        {
            string fileName = FileNamePattern;
            // The capture group makes Regex.Split keep the "{...}" tokens, and the lazy ".*?"
            // stops at the first closing brace, so "{Name} ({ObjectID})" yields two tokens.
            string stringToFillRegExp = @"({.*?})";

            string[] patternPieces = Regex.Split(fileName, stringToFillRegExp);
            foreach (string piece in patternPieces)
            {
                if (piece.StartsWith(@"{") && piece.EndsWith(@"}"))
                {
                    string attributeName = piece.Substring(1, piece.Length - 2);

                    // get attributes value
                    Object attributeValue = dso.Property[attributeName];

                    // Reference attributes are replaced by the referenced object's text; if it
                    // cannot be found the key's own text is used.
                    if (attributeValue is ObjectKey)
                    {
                        LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceObject foundObject = ClientServerConnection.Instance.FindObject(attributeValue as ObjectKey) as LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceObject;

                        if (foundObject != null)
                        {
                            attributeValue = foundObject.ToString();
                        }
                    }

                    // A missing or null attribute becomes an empty string, leaving nothing in
                    // place of the token.
                    if (attributeValue == null)
                    {
                        attributeValue = "";
                    }

                    string attributeStringValue = attributeValue.ToString();
                    // Each filled value is cut to 200 characters to keep the file name length
                    // bounded.
                    if (attributeStringValue.Length > 200)
                    {
                        attributeStringValue = attributeStringValue.Substring(0, 200);
                    }

                    // Every occurrence of the token is replaced, so a repeated token is filled in
                    // one pass.
                    fileName = Regex.Replace(fileName, piece, attributeStringValue);
                }
            }

            // Invalid characters are replaced after filling, so attribute values are cleaned as
            // well as the literal pattern.
            fileName = Utilities.ReplaceInvalidFileNameChars(fileName);

            return fileName;
        }
    }

    /// <summary>
    /// Command to check out Visitors in a partition
    /// </summary>
    [Serializable]
    public class CheckVisitorsOutInPartitionCommand : IServerAction, IUsePartitionControl
    {
        /// <summary>
        /// Command to check out Visitors in a partition
        /// </summary>
        public CheckVisitorsOutInPartitionCommand()
        {
        }

        private string _configurationType = "LanneDex.NextGen.Client.Actions.CheckVisitorsOutInPartition";

        /// <inheritdoc/>
        public string ConfigurationType
        {
            get
            {
                return this._configurationType;
            }
            set
            {
                this._configurationType = value;
            }
        }

        /// <summary>
        /// Perform the command.
        /// </summary>
        public void Execute()
        {
            // With no partition set nothing is checked out; this command never falls back to all
            // visitors.
            if (!this.PartitionID.HasValue) return;
            CheckVisitorOutHelper.CheckVisitorsOut(this.PartitionID);
        }

        /// <inheritdoc />
        public int? PartitionID { get; set; }
    }

    /// <summary>
    /// Command to check out all visitors
    /// </summary>
    [Serializable]
    public class CheckVisitorsOutCommand : IServerAction
    {
        /// <summary>
        /// Command to check out all visitors
        /// </summary>
        public CheckVisitorsOutCommand()
        {
        }

        private string _configurationType = "LanneDex.NextGen.Client.Actions.CheckVisitorsOut";

        /// <inheritdoc/>
        public string ConfigurationType
        {
            get
            {
                return this._configurationType;
            }
            set
            {
                this._configurationType = value;
            }
        }

        /// <summary>
        /// Perform the command.
        /// </summary>
        public void Execute()
        {
            // Null means no partition filter, so every checked-in visitor is checked out.
            CheckVisitorOutHelper.CheckVisitorsOut(null);
        }
    }

    /// <summary>
    /// Helper class for checking visitors out (partitioned or not)
    /// </summary>
    internal class CheckVisitorOutHelper
    {
        /// <summary>
        /// Checks visitors out
        /// </summary>
        /// <param name="partitionID">Partition ID, if provided visitors will only be checked out for that partition</param>
        internal static void CheckVisitorsOut(int? partitionID = null)
        {
            // Build the query
            ComplexCollectionCriteria criteria = new ComplexCollectionCriteria();
            // Selects pairs that are checked in but not yet checked out; the partitioned form
            // needs exactly one argument for its "?".
            criteria.CollectionCriteria.WhereClause = partitionID.HasValue
                ? $"{typeof(Visit).FullName}.PartitionID=? and {typeof(VisitVisitorPair).FullName}.CheckInTime is not null and {typeof(VisitVisitorPair).FullName}.CheckOutTime is null"
                : $"{typeof(VisitVisitorPair).FullName}.CheckInTime is not null and {typeof(VisitVisitorPair).FullName}.CheckOutTime is null";
            criteria.CollectionCriteria.Arguments = partitionID.HasValue ? new object[] {partitionID.Value} : new object[] {};
            // Sorting by visit keeps pairs of one visit together, so the cached visit below is
            // reused instead of fetched per pair.
            criteria.CollectionCriteria.Sort = "VisitID";
            criteria.Types = new[] { typeof(VisitVisitorPair).FullName };
            criteria.Properties = new string[1][];
            criteria.PrimaryType = typeof(VisitVisitorPair).FullName;
            // Joins each pair's VisitID to the visit's ObjectID so the partition filter on the
            // visit applies.
            criteria.Mappings = new[] { new DataServiceCollectionMapping(typeof(VisitVisitorPair), typeof(Visit), new []{"VisitID"}, new []{"ObjectID"}) };

            // Create a data service collection
            criteria.Cleanup = ComplexCollectionCleanup.RegisterCollection;
            // Same object as criteria; the paging id stored here is reused by every later page
            // request.
            ComplexCollectionCriteria criteriaCleanup = criteria;
            // The first page is fetched with RegisterCollection so the server keeps the collection
            // for paging.
            ComplexDataServiceCollection dsc = GetPageFromCollection(criteriaCleanup);
            criteriaCleanup.PagingGuid = dsc.PagingGuid;

            try
            {
                int i = 0;
                Visit currentVisit = null;
                do
                {
                    // i counts pairs processed so far, so it is also the start row of the next
                    // page.
                    criteria.StartRow = i;
                    if (i != 0)
                    {
                        dsc = GetPageFromCollection(criteria);
                    }

                    foreach (VisitVisitorPair visitVisitorPair in dsc.GetCollection(typeof(VisitVisitorPair)).OfType<VisitVisitorPair>())
                    {
                        i++;

                        if (currentVisit == null || currentVisit.ObjectID != visitVisitorPair.VisitID)
                        {
                            currentVisit = GetVisit(visitVisitorPair.VisitID);
                        }
                        CheckVisitorOutAndSave(visitVisitorPair, currentVisit);
                    }
                } while (i < dsc.TotalPrimaryRows);
            }
            catch (Exception ex)
            {
                // Errors are only traced; pairs already checked out stay saved and the rest are
                // left unchanged.
                Trace.WriteLine($"An unexpected problem occurred while processing a CheckVisitorsOut command:  {ex}");
            }
            finally
            {
                dsc.Dispose();
                // The registered collection is released on the server even after a failure.
                criteria.Cleanup = ComplexCollectionCleanup.UnregisterCollection;
                ClientServerConnection.Instance.FindComplexCollection(criteria, null, new LocalizationInfo(CultureInfo.CurrentCulture, TimeZone.CurrentTimeZone));
            }
        }

        /// <summary>
        /// Check a visitor out and save the visit visitor pair
        /// </summary>
        /// <param name="visitVisitorPair">Visit visitor pair to check out</param>
        /// <param name="visit">Visit corresponding to the visit visitor pair</param>
        private static void CheckVisitorOutAndSave(VisitVisitorPair visitVisitorPair, Visit visit)
        {
            visitVisitorPair.CheckOut(visit);
            // No user is passed, so the change is saved without an operator.
            ServerResult result = ClientServerConnection.Instance.PersistObject(visitVisitorPair, null);
            if (result.Fault != null || result.Exception != null)
            {
                Trace.WriteLine($"Unabled to save VisitVisitorPair ({visitVisitorPair.ObjectID}) for CheckVisitorsOut command:  {result.Fault?.Message ?? result.Exception.ToString()}");
            }
            else
            {
                // The journal entry is written only after the pair was saved.
                CreateCheckOutJournalLog(visitVisitorPair);
            }
        }

        /// <summary>
        /// Get a page from the collection
        /// </summary>
        /// <param name="criteria">The collection criteria to use when finding the collection</param>
        /// <returns></returns>
        private static ComplexDataServiceCollection GetPageFromCollection(ComplexCollectionCriteria criteria)
        {
            object result = ClientServerConnection.Instance.FindComplexCollection(criteria, null, new LocalizationInfo(CultureInfo.CurrentCulture, TimeZone.CurrentTimeZone));
            ServerResult serverResult = result as ServerResult;
            // A ServerResult here means a failure, so it is turned into an exception instead of
            // being returned.
            if (serverResult != null)
            {
                if (serverResult.Exception != null)
                {
                    throw new Exception("CheckVisitorOutHelper.GetPageFromCollection encountered an exception", serverResult.Exception);
                }
                throw new Exception($"CheckVisitorOutHelper.GetPageFromCollection detected a fault:  {serverResult.Fault.Message}");
            }
            return result as ComplexDataServiceCollection;
        }

        /// <summary>
        /// Get a visit by id
        /// </summary>
        /// <param name="visitID">The visit id</param>
        /// <returns></returns>
        private static Visit GetVisit(int visitID)
        {
            object result = ClientServerConnection.Instance.FindObject(typeof(Visit), visitID);
            ServerResult serverResult = result as ServerResult;
            if (serverResult != null)
            {
                if (serverResult.Exception != null)
                {
                    throw new Exception("CheckVisitorOutHelper.GetVisit encountered an exception", serverResult.Exception);
                }
                throw new Exception($"CheckVisitorOutHelper.GetVisit detected a fault:  {serverResult.Fault.Message}");
            }
            Visit visit = result as Visit;
            // A missing visit aborts the whole run, because CheckOut needs the visit.
            if (visit == null)
            {
                throw new Exception($"CheckVisitorOutHelper.GetVisit failed to get the visit for {visitID}");
            }
            return visit;
        }

        /// <summary>
        /// Creates a check out journal entry
        /// </summary>
        /// <param name="visitorPair">The visit visitor pair used in the check in log</param>
        private static void CreateCheckOutJournalLog(VisitVisitorPair visitorPair)
        {
            var personnel = visitorPair.PersonnelObj;
            var visit = ClientServerConnection.Instance.FindObject(typeof(Visit), visitorPair.VisitID) as Visit;
            // With no person or visit the journal entry is skipped without a trace.
            if (personnel == null || visit == null) return;
            var journalLogHelper = new LanneDex.CrossFire.Common.Objects.Journaling3(typeof(VisitorManagementActivity));
            journalLogHelper.AppName = Thread.CurrentThread.Name;
            journalLogHelper.MessageUTC = DateTime.UtcNow;
            journalLogHelper.MessageDateTime = DateTime.Now;
            VisitorManagementFormat.JournalLogActionCode journalLogActionCode =
                    VisitorManagementFormat.JournalLogActionCode.CheckedOut;
            journalLogHelper.SetMessageCode(@"ActionCode", journalLogActionCode.ToString(), (int)journalLogActionCode);
            journalLogHelper.PrimaryObjectName = personnel.ProperName;
            journalLogHelper.PrimaryObjectKey = personnel.ObjectKey;
            journalLogHelper.SecondaryObjectName = visit.Name;
            journalLogHelper.SecondaryObjectKey = visit.ObjectKey;
            var result = journalLogHelper.Send();
            // A failed journal send is only traced; the check-out itself stays saved.
            if (result.Exception != null || result.Fault != null)
            {
                Trace.WriteLine($"CreateCheckOutJournalLog failed:  {result.Fault?.Message ?? result.Exception.ToString()}");
            }
        }
    }
}
