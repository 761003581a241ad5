/*
 * Provides the client-side behaviour for Personnel records: it maps state codes to images, decides
 * which executors (menu verbs) exist for a person, and arranges them into menu groups. The same
 * keys join `RegisterExecutors` and `BuildCustomMenuInfo`: the second method looks executors up by
 * the keys the first one used, so it must run after registration.
 * `ExportSelectedPortraitsExecutor` exports the portraits of the selected people and shares state
 * between its overrides. `ShowParametersDialog` creates the command and the export result.
 * `Execute` runs once per object and updates the count and the last file name. `ProgressMessage`
 * reads that last outcome, and `ExecutionCompleted` saves the result and enables the open-folder
 * button wired up in `DefineCustomAction`.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Client.ClientComponents.Credentials;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.NextGen.Client.ClientComponents.AreaComponent;
using LanneDex.NextGen.Client.ClientComponents.Personnel;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;

namespace LanneDex.NextGen.Client.ClientComponents.Personnel
{
    /// <summary>
    /// Client component for Personnel product
    /// </summary>
    [ClientComponent(typeof(LanneDex.NextGen.Common.SecurityObjects.Personnel), DefaultVerb = "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor", IconResourceName = "Personnel", ImageResourceName = "Personnel256"
        , CategoryLevel = "PersonnelCategory|PersonnelRecord", OtherRelatedCategories = "LanneDex.CrossFire.Common.Objects.Documents,LanneDex.CrossFire.Common.Objects.Group"
        , UseThisComponentImageForCategory = true, NodePermissionExplanationResource = "Priv_PersonnelRecordPermissionString", CustomQuickSearchType = typeof(PersonnelCustomQuickSearch)
        )]
    public sealed class PersonnelClientComponent : ProductClientComponent
    {
        /// <summary>
        /// Constructor of Personnel Client Component
        /// </summary>
        public PersonnelClientComponent()
        {
            // Static field initializers finish before any instance constructor runs, so
            // `_traceSwitch` is already set when this line traces.
            XFTrace(TraceLevel.Verbose, "In PersonnelClientComponent constructor");
        }

        /// <summary>
        /// Method to get Image based on given StateCode or Integer value
        /// </summary>
        /// <param name="stateCode">stateCode or Integer value as AreaMonitorState</param>
        /// <returns>Image for the StateCode</returns>
        public override Image StateImage(string stateCode)
        {
            JournalLogStateCode jStateCode;
            // Parsing ignores case, so "admit" and "ADMIT" both match. A code that parses as
            // `JournalLogStateCode` but is neither Admit nor Reject skips the area branch and
            // falls through to the base image.
            bool success = Enum.TryParse<JournalLogStateCode>(stateCode, true, out jStateCode);
            if (success)
            {
                if (jStateCode == JournalLogStateCode.Admit)
                {
                    // The static `ImageHolder` fields are returned where an `Image` is expected,
                    // so this relies on `ImageHolder` converting to `Image`.
                    return _imageCardAdmit241;
                }
                if (jStateCode == JournalLogStateCode.Reject)
                {
                    return _imageCardReject241;
                }
            }
            else
            {
                AreaMonitorState monitorStateCode;
                // Only reached when the text is not a `JournalLogStateCode`; the area monitor
                // state is then tried as the second interpretation.
                success = Enum.TryParse<AreaMonitorState>(stateCode, true, out monitorStateCode);
                if (success)
                {
                    // A new area component is created on each call only to borrow its state-image
                    // lookup, which is keyed by the enum's integer value.
                    ClusterAreaClientComponent areaComponent = new ClusterAreaClientComponent();
                    Image areaMonitorStateImage = areaComponent.StateImage((int)monitorStateCode, true);
                    if (areaMonitorStateImage != null)
                    {
                        // A null image from the area component is not returned; that case falls
                        // through to the base lookup instead.
                        return areaMonitorStateImage;
                    }
                }
            }
            // Reached when neither enum matches, when a journal code has no image of its own, or
            // when the area component returns no image.
            return base.StateImage(stateCode);
        }

        /// <summary>
        /// Registers Executors of Personnel's Client Component
        /// </summary>
        public override void RegisterExecutors()
        {
            XFTrace(TraceLevel.Verbose, "In PersonnelClientComponent RegisterExecutors");
            // The base registers the standard executors first; the removals below only work
            // because they run after it, taking out the three view verbs the base added.
            base.RegisterExecutors();
            //remove the executors that aren't required
            Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.PopupViewExecutor");
            Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.ViewCurrentTabExecutor");
            Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.ViewExecutor");

            // Keys differ by executor: some are resource strings, some are type full names and
            // some are `MenuID` constants. `BuildCustomMenuInfo` must use exactly the same key for
            // each one.
            this.Executors.Add(LanneDex.NextGen.Client.ClientComponents.Properties.Resources.CaptureVerb, new LanneDex.NextGen.Client.ClientComponents.Personnel.CaptureExecutor());
            Executors.Add(LanneDex.NextGen.Client.ClientComponents.Properties.Resources.PrintVerb, new LanneDex.NextGen.Client.ClientComponents.Personnel.PrintExecutor());
            Executors.Add(LanneDex.NextGen.Client.ClientComponents.Properties.Resources.EnrollVerb, new LanneDex.NextGen.Client.ClientComponents.Personnel.EnrollExecutor());
            Executors.Add(Properties.Resources.PreviewVerb, new LanneDex.NextGen.Client.ClientComponents.Personnel.PreviewExecutor());
            Executors.Add(Properties.Resources.BatchPrintVerbDisplayName, new LanneDex.NextGen.Client.ClientComponents.Personnel.BatchPrintPrintExecutor());

            Executors.Add("LanneDex.CrossFire.Client.ClientComponentsFramework.ChangePartitionExecutor", new ChangePartitionExecutor());
            // The grace-person executor is only registered when the `Area` type is supported in
            // the connected version.
            if (LanneDex.CrossFire.Common.Shared.DataUtilities.IsSupportedInVersion(typeof(LanneDex.NextGen.Common.SecurityObjects.Area)))
            {
                // Keyed by the type's full name, which is the key `BuildCustomMenuInfo` uses to
                // find it.
                Executors.Add(typeof(GracePersonExecutor).FullName, new GracePersonExecutor());
            }
            Executors.Add(LanneDex.NextGen.Client.ClientComponents.Properties.Resources.SmartCardVerb, new SmartCardExecutor());
            Executors.Add(LanneDex.NextGen.Client.ClientComponents.Properties.Resources.AddClearance, new AddClearanceExecutor());
            Executors.Add(LanneDex.NextGen.Client.ClientComponents.Properties.Resources.RemoveClearances, new RemoveClearanceExecutor());
            Executors.Add(LanneDex.NextGen.Client.ClientComponents.Properties.Resources.AddCustomClearance, new AddCustomClearanceExecutor());
            Executors.Add(LanneDex.NextGen.Client.ClientComponents.Properties.Resources.RemoveCustomClearance, new RemoveCustomClearanceExecutor());
            Executors.Add(LanneDex.NextGen.Client.ClientComponents.Properties.Resources.AssignDocuments, new AssignDocumentsExecutor());
            Executors.Add(LanneDex.NextGen.Client.ClientComponents.Properties.Resources.ViewDocuments, new ViewDocumentsExecutor());
            Executors.Add(LanneDex.NextGen.Client.ClientComponents.Properties.Resources.RemovePersonFromAreaExecutor, new RemovePersonFromAreaExecutor());
            // From here on, most registrations are keyed by `typeof(...).FullName`, so renaming or
            // moving one of these types changes its key. The matching lookups below use the same
            // expression and follow the change.
            Executors.Add(typeof(AntipassbackResetCardExecutor).FullName, new AntipassbackResetCardExecutor());
            Executors.Add(typeof(AreaLockoutGraceExecutor).FullName, new AreaLockoutGraceExecutor());
            Executors.Add(typeof(GraceCarpoolGroup).FullName, new GraceCarpoolGroup());
            Executors.Add(typeof(LanneDex.NextGen.Client.ClientComponents.Credentials.ActivateTemporaryCredentialExecutor).FullName, new LanneDex.NextGen.Client.ClientComponents.Credentials.ActivateTemporaryCredentialExecutor());
            Executors.Add(typeof(AssignTemporaryCredential).FullName, new AssignTemporaryCredential());
            Executors.Add(typeof(ReturnTemporaryCredentialExecutor).FullName, new ReturnTemporaryCredentialExecutor());
            Executors.Add(ShowAssociationExecutor.MenuID, new ShowAssociationExecutor());
            Executors.Add(AdminMonitorExecutor.MenuID, new AdminMonitorExecutor());

            Executors.Add(typeof(CreateFromTemplate).FullName, new CreateFromTemplate());
            Executors.Add(typeof(EditPersonnelOnAllServersExecutor).FullName, new EditPersonnelOnAllServersExecutor());
            Executors.Add(typeof(AreaPassThroughGracePersonExecutor).FullName, new AreaPassThroughGracePersonExecutor());
            Executors.Add(typeof(CheckInVisitorExecutor).FullName, new CheckInVisitorExecutor());
            Executors.Add(typeof(CheckOutVisitorExecutor).FullName, new CheckOutVisitorExecutor());
            Executors.Add(typeof(FindVisitsExecutor).FullName, new FindVisitsExecutor());

        }
        /// <summary>
        /// Returns the executor grouping information for the custom executors. 
        /// </summary>        
        /// <returns></returns>
        protected override IEnumerable<ExecutorGroupingInfo> BuildCustomMenuInfo()
        {
            // `Union` appends these entries after the base entries and drops any entry equal to
            // one already present. Each lookup uses `as IExecutor`, so a stored value of another
            // type becomes null rather than throwing. Entries built from a resource string
            // (`GracePerson`, `Visit`) stand as headings above the executors that follow them. The
            // parameterless entries come before the visit and association blocks.
            return base.BuildCustomMenuInfo().Union(new ExecutorGroupingInfo[]{
                    new ExecutorGroupingInfo(Executors["LanneDex.CrossFire.Client.ClientComponentsFramework.ChangePartitionExecutor"] as IExecutor, null),
                    new ExecutorGroupingInfo(Executors[typeof(CreateFromTemplate).FullName] as IExecutor, false),
                    new ExecutorGroupingInfo(Executors[typeof(EditPersonnelOnAllServersExecutor).FullName] as IExecutor, false),
                    new ExecutorGroupingInfo(Executors[LanneDex.NextGen.Client.ClientComponents.Properties.Resources.AddClearance] as IExecutor, true), 
                    new ExecutorGroupingInfo(Executors[LanneDex.NextGen.Client.ClientComponents.Properties.Resources.RemoveClearances] as IExecutor, null), 
                    new ExecutorGroupingInfo(Executors[LanneDex.NextGen.Client.ClientComponents.Properties.Resources.BatchPrintVerbDisplayName] as IExecutor, true),
                    new ExecutorGroupingInfo(Executors[typeof(LanneDex.NextGen.Client.ClientComponents.Credentials.ActivateTemporaryCredentialExecutor).FullName] as IExecutor, false),
                    new ExecutorGroupingInfo(Executors[typeof(AssignTemporaryCredential).FullName] as IExecutor, null),
                    new ExecutorGroupingInfo(Executors[typeof(ReturnTemporaryCredentialExecutor).FullName] as IExecutor, null),
                    
                    //area executors
                    new ExecutorGroupingInfo(LanneDex.NextGen.Client.ClientComponents.Properties.Resources.GracePerson, true),
                    new ExecutorGroupingInfo(Executors[typeof(GracePersonExecutor).FullName] as IExecutor, null),
                    new ExecutorGroupingInfo(Executors[typeof(GraceCarpoolGroup).FullName] as IExecutor, null),
                    new ExecutorGroupingInfo(Executors[typeof(AntipassbackResetCardExecutor).FullName] as IExecutor, null),
                    new ExecutorGroupingInfo(Executors[typeof(AreaLockoutGraceExecutor).FullName] as IExecutor, null),
                    new ExecutorGroupingInfo(Executors[typeof(AreaPassThroughGracePersonExecutor).FullName] as IExecutor, false),
                    new ExecutorGroupingInfo(Executors[LanneDex.NextGen.Client.ClientComponents.Properties.Resources.RemovePersonFromAreaExecutor] as IExecutor, null),
                    //visits
                    new ExecutorGroupingInfo(),
                    new ExecutorGroupingInfo(LanneDex.NextGen.Client.ClientComponents.Properties.Resources.Visit, false),
                    new ExecutorGroupingInfo(Executors[typeof(CheckInVisitorExecutor).FullName] as IExecutor, null),
                    new ExecutorGroupingInfo(Executors[typeof(CheckOutVisitorExecutor).FullName] as IExecutor, null),
                    new ExecutorGroupingInfo(Executors[typeof(FindVisitsExecutor).FullName] as IExecutor, null),
                    //Associations
                    new ExecutorGroupingInfo(),
                    new ExecutorGroupingInfo(Executors[ShowAssociationExecutor.MenuID] as IExecutor, true),
                    new ExecutorGroupingInfo(Executors[AdminMonitorExecutor.MenuID] as IExecutor, null),
                        });
        }

        /// <summary>
        /// Adds the two export verbs before the base runs its own advanced registration. The
        /// `Contains` checks mean a repeated call never adds a second entry under the same key.
        /// </summary>
        protected override void RegisterAdvancedExecutors(bool separator)
        {
            if (!Executors.Contains(ExportSelectionExecutor.MenuID))
            {
                Executors.Add(ExportSelectionExecutor.MenuID, new ExportSelectionExecutor());
            }
            if (!Executors.Contains(LanneDex.NextGen.Client.ClientComponents.Properties.Resources.ExportSelectedPortraitsVerb))
            {
                Executors.Add(LanneDex.NextGen.Client.ClientComponents.Properties.Resources.ExportSelectedPortraitsVerb, new ExportSelectedPortraitsExecutor());
            }

            // Called last so that the base processes the advanced executors with the export
            // entries already present.
            base.RegisterAdvancedExecutors(separator);
        }

        /// <summary>
        /// Returns executor for viewing item's properties
        /// </summary>
        /// <returns></returns>
        public override LanneDex.CrossFire.Client.Core.IExecutor GetRunTimeDetailsExecutor()
        {
            // Returns a fresh `EditExecutor` on every call, the same executor type named as
            // `DefaultVerb` in the class attribute.
            return new LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor();
        }

        /// <summary>
        /// Gets the client component's user control for Edit window
        /// </summary>
        [ClientComponentEditUI]
        public System.Windows.Forms.Control ClientComponentEditUI
        {
            // Each read of the property builds a new `PersonnelEditControl`, so callers do not
            // share one control instance.
            get { return new PersonnelEditControl(); }
        }

        /// <summary>
        /// Writes a formatted trace line only when the switch allows the given level. For example,
        /// with the switch at Warning, an Info call stays silent while Warning and Error calls are
        /// written. `TraceLevel.Off` hits the default case and is never written.
        /// </summary>
        private static void XFFormattedTrace(TraceLevel level, string format, params object[] args)
        {
            bool trace = false;
            switch (level)
            {
                case TraceLevel.Info:
                    trace = _traceSwitch.TraceInfo;
                    break;
                case TraceLevel.Warning:
                    trace = _traceSwitch.TraceWarning;
                    break;
                case TraceLevel.Error:
                    trace = _traceSwitch.TraceError;
                    break;
                case TraceLevel.Verbose:
                    trace = _traceSwitch.TraceVerbose;
                    break;
                default:
                    break;
            }
            if (trace)
            {
                // Formats with the current culture, so numbers and dates in `args` follow the
                // user's regional settings.
                string message = String.Format(System.Globalization.CultureInfo.CurrentCulture, format, args);
                Trace.WriteLine(message);
            }
        }
        /// <summary>
        /// Same level check as `XFFormattedTrace`. The parts are joined with no separator, so
        /// `XFTrace(level, "count=", 5)` writes "count=5".
        /// </summary>
        private void XFTrace(TraceLevel level, params object[] source)
        {
            bool trace = false;
            switch (level)
            {
                case TraceLevel.Info:
                    trace = _traceSwitch.TraceInfo;
                    break;
                case TraceLevel.Warning:
                    trace = _traceSwitch.TraceWarning;
                    break;
                case TraceLevel.Error:
                    trace = _traceSwitch.TraceError;
                    break;
                case TraceLevel.Verbose:
                    trace = _traceSwitch.TraceVerbose;
                    break;
                default:
                    break;
            }
            if (trace)
            {
                System.Text.StringBuilder traceLine = new System.Text.StringBuilder();

                foreach (object obj in source)
                {
                    // Each part is converted with `ToString` on the object itself.
                    traceLine.Append(obj.ToString());
                }

                Trace.WriteLine(traceLine.ToString());
            }
        }

        /// <summary>
        /// Each holder is given a delegate that reads the resource, not the image itself, and is
        /// shared by every instance of the component.
        /// </summary>
        private static readonly ImageHolder _imageCardAdmit241 = new ImageHolder(() => LanneDex.NextGen.Client.ClientComponents.Properties.Resources.cardAdmit241);
        private static readonly ImageHolder _imageCardReject241 = new ImageHolder(() => LanneDex.NextGen.Client.ClientComponents.Properties.Resources.cardReject241);

        /// <summary>
        /// Both trace helpers read this single switch, which is looked up under the name
        /// "PersonnelComponent".
        /// </summary>
        private static TraceSwitch _traceSwitch = new TraceSwitch("PersonnelComponent", "PersonnelComponent Trace Switch");
    }

    /// <summary>
    /// Exports portraits for the selected personnel through the base selection-export flow:
    /// parameters dialog, one `Execute` per object, progress messages, then completion.
    /// </summary>
    public class ExportSelectedPortraitsExecutor : ExportSelectionExecutor
    {
        /// <summary>
        /// Null until `ShowParametersDialog` returns OK; while it is null, `Execute` does nothing.
        /// </summary>
        private LanneDex.NextGen.Common.Actions.PersonnelPortraitExportCommand _command = null;
        /// <summary>
        /// Created from the command together with `_command`; it accumulates the export count,
        /// status and description, and is persisted in `ExecutionCompleted`.
        /// </summary>
        private LanneDex.CrossFire.Common.ObjectDefinitions.IExportResult _exportResult = null;
        /// <summary>
        /// Outcome of the most recent successful export attempt; read by `ProgressMessage` to
        /// choose between the exported and empty messages.
        /// </summary>
        private bool _lastResult = false;
        /// <summary>
        /// Path of the last file actually written; used as the result's file name when exactly one
        /// record was exported.
        /// </summary>
        private string _lastFileName = null;

        /// <summary>
        /// Only used when menu item is displayed in menu as a top level entry
        /// </summary>
        public override Icon DisplayIcon
        {
            // No icon is supplied, so the entry shows without an image.
            get { return null; }
        }

        /// <summary>
        /// The text used when menu item is displayed in menu as a top level entry
        /// </summary>
        public override string DisplayName
        {
            get { return Properties.Resources.ExportSelectedPortraitsVerb; }
        }

        public override bool Separator
        {
            get { return false; }
        }

        /// <summary>
        /// Defines whether the popup should have this functionality
        /// </summary>
        public override bool ShowOnContextMenu
        {
            get
            {
                // With no keys selected, the loop and version check are skipped and the item is
                // shown.
                if (ClientComponent.DataObjectKeys != null)
                {
                    foreach (ObjectKey objectKey in ClientComponent.DataObjectKeys)
                    {
                        // One group anywhere in the selection hides the item. For example, two
                        // people and one group gives false.
                        if (objectKey.ClassType == typeof(Group))
                        {
                            return false;
                        }
                    }

                    // Not allow actions if all objects are NOT for the CROSS FIRE Server
                    if (!MultiVersionEnvironmentHelper.ShowOnContextMenu(ClientComponent.DataObjectKeys))
                    {
                        return false;
                    }
                }

                return true;
            }
        }

        /// <summary>
        /// Used to set extra settings on MessageForResults
        /// </summary>
        /// <param name="progressDialog">Reference to the MessgeForResult dialog</param>
        /// <returns>False if can't define Custom Action</returns>
        protected override bool DefineCustomAction(CrossFire.Client.ClientComponentsFramework.ControlLibrary.MultipleErrorDialog progressDialog)
        {
            // A null dialog simply skips the wiring, and the method still returns true.
            if (progressDialog != null)
            {
                progressDialog.CustomActionButtonText = Properties.Resources.ExportPortraitsOpenFolder;
                // Clicking the custom button opens the output path through
                // `progressDialog_CustomAction`. The button is only enabled once
                // `ExecutionCompleted` has run.
                progressDialog.CustomAction += new EventHandler(progressDialog_CustomAction);
            }
            return true;
        }

        /// <summary>
        /// After executing this emthod, MessageForResults will be showen
        /// </summary>
        /// <param name="objectKey">Data used during processing</param>
        /// <param name="objectIndex">How many times this mtehod was executed</param>
        /// <returns>Server result information</returns>
        protected override ServerResult Execute(int objectIndex, ObjectKey objectKey)
        {
            // `result` is never assigned, so every path returns null.
            ServerResult result = null;

            if (_command != null)
            {
                try
                {
                    LanneDex.NextGen.Common.SecurityObjectDefinitions.IPersonnel personnelObj
                        = ClientServerConnection.Instance.FindObject(objectKey) as LanneDex.NextGen.Common.SecurityObjectDefinitions.IPersonnel;

                    if (personnelObj != null)
                    {
                        // The name is taken before exporting so that `ProgressMessage` can show it
                        // after completion.
                        _currentFileName = _command.GetFileName(personnelObj);
                        
                        string exportedFileName = _command.ExportPortrait(personnelObj);
                        // An empty or null returned name counts as nothing exported for this
                        // person. It does not update `_lastFileName` or the count.
                        _lastResult = string.IsNullOrEmpty(exportedFileName) == false;
                        if (_lastResult)
                        {
                            _lastFileName = exportedFileName;
                            // This count decides in `ExecutionCompleted` whether the result names
                            // the single file or the folder pattern.
                            _exportResult.NoOfRecordsExported++;
                        }
                    }
                }
                catch (Exception exception)
                {
                    // The failure is recorded on the export result before rethrowing, so the base
                    // still sees the exception and handles the object as failed.
                    _exportResult.Description = exception.Message;
                    _exportResult.Status = LanneDex.CrossFire.Common.ObjectDefinitions.ExportResultStatus.Aborted;
                    throw;
                }
            }
            
            return result;
        }

        /// <summary>
        /// Called after all objects executed, progress bar closed
        /// </summary>
        /// <param name="status"></param>
        protected override void ExecutionCompleted(CompletionStatus status)
        {
            // Starts as Completed: aborted maps to Aborted, completed-with-errors maps to
            // `CompletedWithExceptions`, and every other status stays Completed.
            LanneDex.CrossFire.Common.ObjectDefinitions.ExportResultStatus exportStatus = LanneDex.CrossFire.Common.ObjectDefinitions.ExportResultStatus.Completed;
            switch (status)
            {
                case CompletionStatus.StatusAborted:
                    exportStatus = LanneDex.CrossFire.Common.ObjectDefinitions.ExportResultStatus.Aborted;
                    break;

                case CompletionStatus.StatusCompletedWithErrors:
                    exportStatus = LanneDex.CrossFire.Common.ObjectDefinitions.ExportResultStatus.CompletedWithExceptions;
                    break;

                default:
                    break;
            }

            // Setting file name
            if (_exportResult.NoOfRecordsExported == 1)
            {
                // With exactly one record, the result points at the actual file written, for
                // example the single path returned by `ExportPortrait`.
                _exportResult.ExportFileName = _lastFileName;
            }
            else
            {
                // With zero or several records, the result names the output folder combined with
                // the file-name pattern. For example, three exports give `OutputFolder` joined
                // with `FileNamePattern`.
                _exportResult.ExportFileName = System.IO.Path.Combine(_command.OutputFolder, _command.FileNamePattern);
            }

            // The result is saved through the current operator's data service with the mapped
            // status, after the file name above has been set.
            _command.PersistExportResult(
                                    ClientComponentsManager.TheCurrentOperator.DataServiceObject,
                                    _exportResult,
                                    exportStatus
                                    );
            // Allowing user opens a folder
            ProgressDialog.EnableCustomActionButton = true;
        }

        void progressDialog_CustomAction(object sender, EventArgs e)
        {
            try
            {
                // Starts a process whose file name is the command's absolute output path.
                System.Diagnostics.Process process = new System.Diagnostics.Process();
                process.EnableRaisingEvents = false;
                process.StartInfo.FileName = _command.AbsoluteOutputPath;
                process.Start();
            }
            catch (Exception exception)
            {
                // Any failure to start is shown to the user instead of propagating out of the
                // button handler.
                System.Windows.Forms.MessageBox.Show(exception.Message
                                        , Properties.Resources.Error
                                        , System.Windows.Forms.MessageBoxButtons.OK
                                        , System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        protected override string ProgressMessage(ObjectKey objectKey, bool afterCompletion)
        {
            // Before completion the exporting text is used. After completion the exported text is
            // used when the last export wrote a file, and the empty-portrait text otherwise.
            string baseMessage = afterCompletion ? (_lastResult ? Properties.Resources.PortraitExported : Properties.Resources.PortraitEmpty) : Properties.Resources.PortraitExporting;
            // After a successful export the message shows the file name taken in `Execute`; in
            // every other case it shows the object's display name.
            string objectName = afterCompletion && _lastResult ? _currentFileName : GetObjectName(objectKey);

            return String.Format(baseMessage, objectName);
        }

        protected override string ProgressTitle
        {
            get { return LanneDex.NextGen.Client.ClientComponents.Properties.Resources.ExportPortraitsTitle; }
        }

        protected override bool ShowParametersDialog(System.Windows.Forms.Form parentForm)
        {
            bool result = false;
            PersonnelPortraitExportForm mainForm = new PersonnelPortraitExportForm();
            // Only an OK result counts; any other dialog result returns false and leaves
            // `_command` and `_exportResult` as they were.
            result = mainForm.ShowDialog(parentForm) == System.Windows.Forms.DialogResult.OK;
            if (result)
            {
                _command = mainForm.ExportCommand;
                // A new export result is taken for each accepted dialog, so counts from an earlier
                // run are not carried over.
                _exportResult = _command.CreateExportResult();
            }
            return result;
        }

        /// <summary>
        /// Starts empty and is set by `Execute` for each person before the portrait is exported.
        /// </summary>
        private string _currentFileName = "";
    }
}
