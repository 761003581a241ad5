/*
 * A WinForms user control for editing an ODBC import source: it shows the chosen data source name,
 * table and a one-line summary of filter and delete options, and it opens the configuration
 * wizard. When an import source is assigned, the control clones its configuration, binds the
 * connection settings to read-only text boxes and, for a new source, opens the wizard straight
 * away. Later, the Test button and automation-mode changes compare the live table's columns with
 * the saved column list. When a sample is requested, the control rebuilds the column collection
 * before showing the sample-record dialog. On saving, it validates the input, builds the select
 * schema from the field mappings and may ask whether to rescan the database.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.ClientComponents.Import;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Client.Core;
using System.ComponentModel;
using ControlLibrary = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using OdbcImportConfig = LanneDex.CrossFire.Common.Objects.OdbcImportConfig;

namespace LanneDex.CrossFire.Client.ClientComponents.OdbcImport
{
    /// <summary>
    /// Tags the control with typeof(ImportODBCSource) through ImportSourceReference.
    /// </summary>
    [ImportSourceReference(typeof(ImportODBCSource))]
    public class ImportODBCSourceControl : UserControl, IImportSourceControl, IClientComponentControlEvents
    {
        #region Fields

        /// <summary>
        /// Column collection that AddColumnsToCollection builds in GetSampleData; it is then stored
        /// as the column names of _originalConfig.
        /// </summary>
        private Dictionary<string, OdbcImportConfig.AliasColumns> _columnCollection = new Dictionary<string, OdbcImportConfig.AliasColumns>();
        private ImportODBCConfigurationService _configService = new ImportODBCConfigurationService();
        /// <summary>
        /// Set to a resource text that names the operation starting next: reading sample input,
        /// saving, or processing a request.
        /// </summary>
        private string _currentOperation;
        /// <summary>
        /// Stored by OnAutomationModeChanged and passed to every ImportODBCConfiguration this
        /// control creates.
        /// </summary>
        private ImportAutomationMode _automationMode;

        /// <summary>
        /// Created on the first automation-mode change, or by CheckMetaDataConsistency when it is
        /// still null.
        /// </summary>
        private ImportODBCConfigurationService _odbcService;
        /// <summary>
        /// Live column list returned by GetExternalFields, with Column_Name and TYPE_NAME columns.
        /// Null means it has not been fetched yet, so CheckMetaDataConsistency queries again.
        /// btnConfig_Click sets it back to null.
        /// </summary>
        private DataTable _dtFields;
        private IImportSource _importSource;
        /// <summary>
        /// For an existing source, this starts as a clone taken when the source is first assigned;
        /// btnConfig_Click later points it at the source's configuration object. GetSampleData
        /// writes column names into it and hands it to the sample dialog.
        /// </summary>
        private ImportODBCSource.ConfigInfo _originalConfig;
        /// <summary>
        /// Clone taken once, at first assignment of a source that is not new. ValidateControls
        /// compares against it to decide whether to ask for a database rescan.
        /// </summary>
        private ImportODBCSource.ConfigInfo _loadedConfig;

        private IContainer components;
        private BindingSource ODBCBindingSource;
        private ErrorProvider ODBCErrorProvider;
        private ControlLibrary.Button btnConfig;
        private ControlLibrary.TextBox txtServerName;
        private Label lblServerName;
        private ControlLibrary.Button btnTest;
        private Label label4;
        private ControlLibrary.TextBox textSearchFilter;
        private BindingSource recordsClassBindingSource;
        private ControlLibrary.TextBox txtExtTable;
        private Label lblExtTable;
        private ToolTip ImportODBCSourceControlToolTip;

        #endregion

        #region Constructors

        /// <summary>
        /// Tool tips are set after InitializeComponent because the tool tip component and the
        /// controls it targets are created there.
        /// </summary>
        public ImportODBCSourceControl()
        {
            InitializeComponent();
            SetToolTips();
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Assigning a source is the entry point that wires the control to a configuration.
        /// </summary>
        public IImportSource ImportSource
        {
            get { return _importSource; }

            set
            {
                _importSource = value;

                // The clones are taken only once per control, and only for sources that already
                // exist, so assigning the same source again keeps the first snapshot.
                if ((_originalConfig == null) && (_importSource.State != ObjectState.New))
                {
                    // Two separate clones are taken so that edits made through one cannot show up
                    // in the snapshot held by the other.
                    _originalConfig = (_importSource.Configuration as ICloneable).Clone() as ImportODBCSource.ConfigInfo;
                    _loadedConfig = (_importSource.Configuration as ICloneable).Clone() as ImportODBCSource.ConfigInfo;
                    // Fills the filter and delete summary text from the configuration before the
                    // shared ClassOdbc values are set.
                    SetValuesOnLoad();

                    // We need to populate these so existing importsource connection records pull up in preview list
                    ClassOdbc.DBName = ((ImportODBCSource.ConfigInfo)_importSource.Configuration).ODBCConfig.Connection.DSNName;
                    ClassOdbc.TableName = ((ImportODBCSource.ConfigInfo)_importSource.Configuration).ODBCConfig.Connection.TableName;
                    ClassOdbc.ObjectState = ObjectState.Unchanged;
                    ClassOdbc.IsSampleRecords = false;
                }
                // The binding source feeds txtServerName and txtExtTable through their DSNName and
                // TableName bindings.
                ODBCBindingSource.DataSource = ((ImportODBCSource.ConfigInfo)_importSource.Configuration).ODBCConfig.Connection;

                if (_importSource.State == ObjectState.New)
                {
                    // If this is just a "new" object, kill any remnants that may have been populated from a previous
                    // ODBC import configuration
                    ClassOdbc.DBName = null;
                    ClassOdbc.Constraints = null;
                    ClassOdbc.Driver = null;
                    ClassOdbc.TableName = null;
                    ClassOdbc.ObjectState = ObjectState.New;
                    ClassOdbc.Fields = null;

                    // Launch the wizard immediately upon first start
                    BeginInvoke(new EventHandler<EventArgs>(this.btnConfig_Click), this, EventArgs.Empty);
                }
            }
        }

        public Control EditControl
        {
            get { return this; }
        }

        /// <summary>
        /// Only the first call creates the service and queues the column check. Later calls just
        /// record the new mode.
        /// </summary>
        public void OnAutomationModeChanged(ImportAutomationMode autoMode)
        {
            _automationMode = autoMode;
            if (_odbcService == null)
            {
                _odbcService = new ImportODBCConfigurationService();

                // The check is queued with BeginInvoke, so any message box it shows appears after
                // the current call has returned.
                BeginInvoke(new Func<bool>(CheckMetaDataConsistency));
            }
        }

        /// <summary>
        /// Returns true without querying when ClassOdbc is new or _dtFields is already loaded. Once
        /// the live columns have been fetched, later calls (such as from the Test button) report
        /// success without comparing again, until the wizard is run again.
        /// </summary>
        private bool CheckMetaDataConsistency()
        {
            bool success = true;
            OdbcImportConfig.AliasColumns dataType = null;
            try
            {
                // New ClassOdbc state skips the check, and success stays true.
                if (ClassOdbc.ObjectState != ObjectState.New)
                {
                    if (_odbcService == null)
                    {
                        _odbcService = new ImportODBCConfigurationService();
                    }

                    if (_dtFields == null)
                    {
                        // The wait cursor covers the blocking column query. The finally block
                        // restores the default cursor on every path.
                        Cursor.Current = Cursors.WaitCursor;
                        // From here success starts out false, so an empty or missing field list
                        // counts as a failure unless the loop below proves that the columns match.
                        success = false;
                        // The configuration's ConnectionId is cleared before fetching, and only
                        // when the configuration has the ODBC ConfigInfo type.
                        if (_importSource.Configuration as ImportODBCSource.ConfigInfo != null)
                        {
                            (_importSource.Configuration as ImportODBCSource.ConfigInfo).ODBCConfig.Connection.ConnectionId = 0;
                            try
                            {
                                // If this query throws, _dtFields stays null. The code below then
                                // reports the connection as unavailable instead of as a mismatch.
                                _dtFields = _odbcService.GetExternalFields(CultureInfo.CurrentCulture, _importSource.Configuration as ImportODBCSource.ConfigInfo);
                            }
                            catch
                            {
                                success = false;
                            }

                            if (_dtFields != null && _dtFields.Rows.Count > 0)
                            {
                                for (var i = 0; i < _dtFields.Rows.Count; i++)
                                {

                                    dataType = new OdbcImportConfig.AliasColumns();

                                    // A different column count fails on the first pass. For
                                    // example, 5 live columns against 4 saved names breaks out
                                    // before any name is compared.
                                    if (_dtFields.Rows.Count != ((ImportODBCSource.ConfigInfo)_importSource.Configuration).ODBCConfig.Connection.ColumnNames.Count)
                                    {
                                        success = false;
                                        break;
                                    }

                                    // Each live column name must be present in the saved
                                    // ColumnNames, and its saved DataType must equal the live
                                    // TYPE_NAME. The first miss breaks out of the loop with
                                    // success false.
                                    if (((ImportODBCSource.ConfigInfo)_importSource.Configuration).ODBCConfig.Connection.ColumnNames.ContainsKey(_dtFields.Rows[i]["Column_Name"].ToString()))
                                    {
                                        if (!((ImportODBCSource.ConfigInfo)_importSource.Configuration).ODBCConfig.Connection.ColumnNames.TryGetValue(_dtFields.Rows[i]["Column_Name"].ToString(), out dataType))
                                        {
                                            continue;
                                        }

                                        if (dataType.DataType == _dtFields.Rows[i]["TYPE_NAME"].ToString())
                                        {
                                            // success can end true only if every row matched,
                                            // because any mismatch breaks out of the loop at once.
                                            success = true;
                                        }
                                        else
                                        {
                                            success = false;
                                            break;
                                        }
                                    }
                                    else
                                    {
                                        success = false;
                                        break;
                                    }
                                }
                            }

                            // A null list gives the "connection not available" warning. A non-null
                            // list that failed, including one with zero rows, gives the "columns
                            // mismatch" warning.
                            if (_dtFields == null)
                            {
                                MessageBox.Show(Properties.Resources.ODBCConnectionNotAvailable, Properties.Resources.ImportODBCSource, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                            else if (!success)
                            {
                                MessageBox.Show(Properties.Resources.ColumnsMismatch, Properties.Resources.ImportODBCSource, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                OnException(e);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
            return success;
        }

        /// <summary>
        /// Returns null when validation fails or when the sample dialog is not closed with OK.
        /// </summary>
        public Stream GetSampleData(IImportSource importSource)
        {
            Stream sample = null;
            _currentOperation = Properties.Resources.ImportUI_ReadingSampleInput;
            // With saving false, validation only checks that a server name is present and does no
            // mapping work.
            if (ValidateControls(false))
            {
                if (_dtFields != null && _dtFields.Rows.Count > 0)
                {

                    ImportODBCConfiguration odbcService = new ImportODBCConfiguration(importSource, _automationMode);
                    // When the live column count differs from the saved ColumnNames count, the
                    // live rows are replaced by the saved names and types. For example, 4 live
                    // columns against 3 saved entries leaves _dtFields holding exactly those 3
                    // saved entries.
                    if (_dtFields.Rows.Count != (_importSource.Configuration as ImportODBCSource.ConfigInfo).ODBCConfig.Connection.ColumnNames.Count)
                    {
                        _dtFields.Rows.Clear();
                        foreach (KeyValuePair<string, OdbcImportConfig.AliasColumns> kvp in (_importSource.Configuration as ImportODBCSource.ConfigInfo).ODBCConfig.Connection.ColumnNames)
                        {
                            DataRow row = _dtFields.NewRow();
                            row["Column_Name"] = kvp.Key;
                            row["TYPE_NAME"] = kvp.Value.DataType;
                            _dtFields.Rows.Add(row);
                        }
                    }

                    // The collection is rebuilt from _dtFields, and then
                    // CreateAliasForColumnBadNames runs on it before it becomes the column set of
                    // _originalConfig.
                    _columnCollection = odbcService.AddColumnsToCollection(_dtFields);

                    odbcService.CreateAliasForColumnBadNames(_columnCollection);

                    _originalConfig.ODBCConfig.Connection.ColumnNames = _columnCollection;

                }

                ODBCSampleRecords sampleRecords = new ODBCSampleRecords(importSource);
                // The sample dialog gets _originalConfig when there is one; otherwise it uses the
                // source's own configuration object directly.
                if (_originalConfig != null)
                {
                    sampleRecords.ConfigInfoClone = _originalConfig;
                }
                else
                {
                    sampleRecords.ConfigInfoClone = importSource.Configuration as ImportODBCSource.ConfigInfo;
                }

                if (sampleRecords.ShowDialog(this) == DialogResult.OK)
                {
                    ImportDataReference dref = new ImportDataReference(importSource, null);
                    // The dialog's possibly edited configuration becomes the fetch parameters, and
                    // FetchSampleData on the import source produces the returned stream.
                    dref.Parameters = sampleRecords.ConfigInfoClone;

                    sample = importSource.FetchSampleData(dref);
                }
            }
            return sample;
        }

        /// <summary>
        /// Always returns null.
        /// </summary>
        public IImportDataReference GetManualData(IImportSource importSource)
        {
            return null;
        }

        public void Canceled(object sender, EventArgs args)
        {
            // Discards edits pending in the binding source.
            ODBCBindingSource.CancelEdit();
        }

        public void Saved(object sender, SaveObjectEventArgs args)
        {
        }

        /// <summary>
        /// The steps run in this order: clear old errors, replay the wizard's save when
        /// ClassOdbc.IsSampleRecords is set, validate with mapping collection, then commit the
        /// bindings.
        /// </summary>
        public void Saving(object sender, SaveObjectEventArgs args)
        {
            ODBCErrorProvider.Clear();

            if (ClassOdbc.IsSampleRecords)
            {
                // The wizard's load and save-and-close handlers are called directly on a new
                // instance without showing it, so its save logic runs without any user input.
                ImportODBCConfiguration sampleRecords = new ImportODBCConfiguration(_importSource, _automationMode);
                sampleRecords.ImportODBCConfiguration_Load(sender, args);
                sampleRecords.buttonSaveAndClose_Click(sender, args);
            }
            _currentOperation = Properties.Resources.ImportUI_SavingData;
            // The save is cancelled only when args is present. With null args, a failed validation
            // returns false here and EndEdit still runs.
            if (!ValidateControls(true) && args != null)
            {
                args.CancelArgs.Cancel = true;
                return;
            }
            ODBCBindingSource.EndEdit();
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Launch the main configuration wizard for Import ODBC
        /// </summary>
        private void btnConfig_Click(object sender, EventArgs e)
        {
            // Pending binding edits are committed first, so the wizard works on the current
            // connection values.
            ODBCBindingSource.EndEdit();
            ImportODBCConfiguration configuration = new ImportODBCConfiguration(ImportSource, _automationMode);

            // The result of the dialog is not checked, so every step below runs whether the wizard
            // was confirmed or cancelled.
            configuration.ShowDialog(this);

            (ImportSource.Configuration as ImportODBCSource.ConfigInfo).ODBCConfig.Connection.ConnectionId = 0;
            // The wizard may have chosen another source or table, so live fields are fetched again.
            _dtFields = null;
            // From here on, _originalConfig is the same object as the source's configuration, so
            // the sample reads what the wizard chose; _loadedConfig keeps the snapshot.
            _originalConfig = ImportSource.Configuration as ImportODBCSource.ConfigInfo;

            // The data source and bindings are reset, and the text boxes are set directly, so the
            // fields show the wizard's new DSN and table at once.
            ODBCBindingSource.DataSource = (ImportSource.Configuration as ImportODBCSource.ConfigInfo).ODBCConfig.Connection;
            ODBCBindingSource.ResetBindings(false);
            txtServerName.Text = (ImportSource.Configuration as ImportODBCSource.ConfigInfo).ODBCConfig.Connection.DSNName;
            txtExtTable.Text = (ImportSource.Configuration as ImportODBCSource.ConfigInfo).ODBCConfig.Connection.TableName;
            // Rebuilds the filter and delete summary for the new settings, then repaints.
            SetValuesOnLoad();
            this.Invalidate();
        }

        /// <summary>
        /// Reports success only when CheckConnection returns true and the column check also passes.
        /// </summary>
        private void btnTest_Click(object sender, EventArgs e)
        {
            try
            {
                _currentOperation = Properties.Resources.ImportUI_ProcessingRequest;
                // Only the server name is checked before the test runs. The configuration's
                // ConnectionId is then cleared, as CheckMetaDataConsistency does too.
                if (ValidateControls(false))
                {
                    var configManager = new ImportODBCConfigurationService();

                    (_importSource.Configuration as ImportODBCSource.ConfigInfo).ODBCConfig.Connection.ConnectionId = 0;
                    // DoEvents handles pending window messages before the UI thread blocks on the
                    // connection check.
                    Application.DoEvents();
                    Cursor.Current = Cursors.WaitCursor;
                    string message = null;
                    bool connectionSucceeded = false;
                    try
                    {
                        // When CheckConnection returns false without throwing, message stays null
                        // and neither message box below is shown.
                        if (configManager.CheckConnection(CultureInfo.CurrentCulture, _importSource.Configuration as ImportODBCSource.ConfigInfo))
                        {
                            connectionSucceeded = CheckMetaDataConsistency();
                        }
                    }
                    catch (Exception ex)
                    {
                        // A CrossFireException contributes its Fault; any other exception
                        // contributes its Message. Appending to a null string gives the fault text
                        // alone.
                        object fault = ex is CrossFireException ? ((CrossFireException)ex).Fault : ex.Message;
                        message += fault;
                    }

                    if (connectionSucceeded)
                    {
                        MessageBox.Show(Properties.Resources.ODBCConnectVerified, Properties.Resources.ImportConfig,
                                   MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else if (message != null)
                    {
                        message = string.Format(Properties.Resources.ODBCConnectionException, message);
                        MessageBox.Show(message, Properties.Resources.ImportConfig,
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    Cursor.Current = Cursors.Default;
                }
            }
            catch (Exception exception)
            {
                OnException(exception);
            }
        }

        private void SetToolTips()
        {
            this.ImportODBCSourceControlToolTip.SetToolTip(this.txtServerName, Properties.Resources.txtServerNameToolTipText_ImportODBCSourceControl);
            this.ImportODBCSourceControlToolTip.SetToolTip(this.txtExtTable, Properties.Resources.txtExtTableToolTipText_ImportODBCSourceControl);
            this.ImportODBCSourceControlToolTip.SetToolTip(this.textSearchFilter, Properties.Resources.textSearchFilterToolTipText_ImportODBCSourceControl);
            this.ImportODBCSourceControlToolTip.SetToolTip(this.btnConfig, Properties.Resources.btnConfigurationTooTipText_ImportODBCSourceControl);
            this.ImportODBCSourceControlToolTip.SetToolTip(this.btnTest, Properties.Resources.btnTestConnectionToolTipText_ImportODBCSourceControl);
        }

        /// <summary>
        /// With saving false, only the server name is checked. With saving true, and when the
        /// import is not a template, the mapping schema is rebuilt and a rescan may be requested.
        /// Any exception is shown and turns the result into false.
        /// </summary>
        private bool ValidateControls(bool saving)
        {
            bool success = true;

            try
            {
                // Validate TextBoxes are not empty
                Control ctrl = null;
                // txtServerName is the only control checked for an empty value. The error icon is
                // set on it, and the mapping and rescan steps are skipped.
                if (string.IsNullOrEmpty(txtServerName.Text)) { ctrl = txtServerName; }

                if (ctrl != null)
                {
                    success = false;
                    ODBCErrorProvider.SetError(ctrl, Properties.Resources.ImportErrorEmptyValue);
                }
                else if (saving && !GetImportObject().Template)
                {
                    ImportODBCSource.ConfigInfo configInfo = (ImportODBCSource.ConfigInfo)_importSource.Configuration;
                    // CollectMappingInfo writes the select schema into this same configInfo object
                    // and throws when a mapping is missing. The catch below turns that throw into
                    // a failed validation.
                    CollectMappingInfo();
                    _importSource.Configuration = configInfo;
                    // A rescan prompt appears only for a ClassOdbc that is not new and has a
                    // loaded snapshot. It also needs one of two things: the data selection differs
                    // from that snapshot, or the configuration has a full-scan timestamp while the
                    // snapshot has none or an older one. For example, a null snapshot timestamp
                    // together with a set current timestamp triggers the prompt.
                    if (ClassOdbc.ObjectState != ObjectState.New)
                        if (_loadedConfig != null)
                            if (_loadedConfig.ODBCConfig.IsDataSelectionModified(configInfo.ODBCConfig) ||
                                (configInfo.FullScanRequestTimestamp.HasValue &&
                                 (_loadedConfig.FullScanRequestTimestamp.HasValue
                                  == false
                                  || configInfo.FullScanRequestTimestamp.Value >
                                     _loadedConfig.FullScanRequestTimestamp.Value)))
                            {
                                // Cancel is the default button. Choosing it fails validation,
                                // which makes Saving cancel the save.
                                success = DialogResult.OK ==
                                          MessageBox.Show(this,
                                                          Properties.Resources.ImportWarningRescanDatabase,
                                                          Properties.Resources.ImportConfig,
                                                          MessageBoxButtons.OKCancel, MessageBoxIcon.Warning,
                                                          MessageBoxDefaultButton.Button2);
                                if (success)
                                {
                                    // Confirming records the current UTC time as the full-scan
                                    // request, so this save counts as a newer rescan request.
                                    configInfo.FullScanRequestTimestamp = DateTime.UtcNow;
                                }
                            }
                }
            }
            catch (Exception ex)
            {
                OnException(ex);
                success = false;
            }
            return success;
        }

        private void OnException(Exception except)
        {
            // The same fault selection as in btnTest_Click: a CrossFireException's Fault, or else
            // the exception message, formatted into the generic import error text.
            object fault = except is CrossFireException ? ((CrossFireException)except).Fault : except.Message;
            string innerMessage = string.Format(Properties.Resources.ImportErrorException, fault);
            MessageBox.Show(this, innerMessage, Properties.Resources.Error,
                MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// The import source's Aggregate cast to IImport. Mapping and template checks depend on
        /// this aggregate.
        /// </summary>
        private IImport GetImportObject()
        {
            return _importSource.Aggregate as IImport;
        }


        /// <summary>
        /// Builds the read-only summary in textSearchFilter as an optional filter label, then "; ",
        /// then the delete option text. When there is no filter label, only the delete text is
        /// shown.
        /// </summary>
        private void SetValuesOnLoad()
        {
            if (((ImportODBCSource.ConfigInfo)_importSource.Configuration).ODBCConfig.Connection.ToString() != "")
            {
                textSearchFilter.Text = "";

                string deleteValue = string.Empty;
                // The filter label depends on whether the decoded query has a where clause and
                // whether a timestamp field is set: both gives TimeStampAndRecord, only the where
                // clause gives RecordCriteria, only the timestamp gives TimeStampCriteria. With
                // neither, the label stays empty.
                if (!string.IsNullOrEmpty(((ImportODBCSource.ConfigInfo)_importSource.Configuration).ODBCConfig.Connection.QueryExpression))
                {
                    if (!string.IsNullOrEmpty(QueryExpression.XmlDecode(((ImportODBCSource.ConfigInfo)_importSource.Configuration).ODBCConfig.Connection.QueryExpression).WhereClause) && !string.IsNullOrEmpty(((ImportODBCSource.ConfigInfo)_importSource.Configuration).ODBCConfig.Connection.TimeStampField))
                    {
                        textSearchFilter.Text = Properties.Resources.TimeStampAndRecord;
                    }
                    else if (!string.IsNullOrEmpty(QueryExpression.XmlDecode(((ImportODBCSource.ConfigInfo)_importSource.Configuration).ODBCConfig.Connection.QueryExpression).WhereClause) && string.IsNullOrEmpty(((ImportODBCSource.ConfigInfo)_importSource.Configuration).ODBCConfig.Connection.TimeStampField))
                    {
                        textSearchFilter.Text = Properties.Resources.RecordCriteria;
                    }
                    else if (string.IsNullOrEmpty(QueryExpression.XmlDecode(((ImportODBCSource.ConfigInfo)_importSource.Configuration).ODBCConfig.Connection.QueryExpression).WhereClause) && !string.IsNullOrEmpty(((ImportODBCSource.ConfigInfo)_importSource.Configuration).ODBCConfig.Connection.TimeStampField))
                    {
                        textSearchFilter.Text = Properties.Resources.TimeStampCriteria;
                    }
                }
                // Neither delete flag gives DoNotDelete. DeleteRecordByRecord is checked before
                // DeleteRecordsAfterImport, so it wins when both are true.
                if (((ImportODBCSource.ConfigInfo)_importSource.Configuration).ODBCConfig.Connection.DeleteRecordByRecord == false && ((ImportODBCSource.ConfigInfo)_importSource.Configuration).ODBCConfig.Connection.DeleteRecordsAfterImport == false)
                {
                    deleteValue = string.Format(Properties.Resources.DeleteOptionText, Properties.Resources.DoNotDelete);
                }
                else if (((ImportODBCSource.ConfigInfo)_importSource.Configuration).ODBCConfig.Connection.DeleteRecordByRecord == true)
                {
                    deleteValue = string.Format(Properties.Resources.DeleteOptionText, Properties.Resources.RecordDelete);
                }
                else if (((ImportODBCSource.ConfigInfo)_importSource.Configuration).ODBCConfig.Connection.DeleteRecordsAfterImport == true)
                {
                    deleteValue = string.Format(Properties.Resources.DeleteOptionText, Properties.Resources.BulkDelete);
                }
                if (textSearchFilter.Text != "")
                {
                    // For example, a where clause with no timestamp field plus bulk delete gives
                    // the RecordCriteria text, then "; ", then DeleteOptionText filled with
                    // BulkDelete.
                    textSearchFilter.Text = textSearchFilter.Text + "; " + deleteValue;
                }
                else
                {
                    textSearchFilter.Text = deleteValue;
                }
            }
        }

        /// <summary>
        /// The ODBC select schema is built from the field mappings. Every matching column of the
        /// import's data schema must be covered by a mapping; otherwise an exception names the
        /// first uncovered column.
        /// </summary>
        private void CollectMappingInfo()
        {
            var importObject = GetImportObject();
            var matchingColumns = GetMatchingColumns();

            var configInfo = (ImportODBCSource.ConfigInfo)_importSource.Configuration;

            //collect _all_ columns in new schema
            OdbcImportConfig.ODBCSchema completeSchema = new OdbcImportConfig.ODBCSchema();
            // The complete schema has one String attribute per saved column. It is keyed by the
            // alias when one is set and by the raw column name otherwise, so mapping source names
            // must use the same form.
            if (configInfo.ODBCConfig.Connection.ColumnNames.Count != 0)
            {
                foreach (KeyValuePair<string, OdbcImportConfig.AliasColumns> kvp in configInfo.ODBCConfig.Connection.ColumnNames)
                {
                    if (!string.IsNullOrEmpty(kvp.Value.AliasColumnName))
                    {
                        completeSchema.AddAttribute(new OdbcImportConfig.ODBCAttribute(kvp.Value.AliasColumnName, OdbcImportConfig.ODBCDatatype.String, kvp.Value.AliasColumnName, string.Empty, false));
                    }
                    else
                    {
                        completeSchema.AddAttribute(new OdbcImportConfig.ODBCAttribute(kvp.Key, OdbcImportConfig.ODBCDatatype.String, kvp.Key, string.Empty, false));
                    }
                }
            }

            //collect that part of new schema that matter for select
            OdbcImportConfig.ODBCSchema selectSchema = new OdbcImportConfig.ODBCSchema();

            if (completeSchema == null)
            {
                throw new Exception(string.Format(Properties.Resources.ODBCCannotGetSchema, configInfo.ODBCConfig.Connection.DSNName));
            }

            //map them to fields in Import
            foreach (var dataMap in GetMapping())
            {
                foreach (var kvp in dataMap.FieldMapping)
                {
                    // One source field can map to several targets, so each target is handled
                    // separately, and for a matching target the source attribute is marked as
                    // matching.
                    foreach (var fieldName in dataMap.FieldMapping.GetTargets(kvp.Key))
                    {
                        var attributeName = DataMapInfo.GetSourceFieldName(kvp.Key);

                        var mappedFieldName = DataMapInfo.GetTargetFieldName(fieldName);

                        var isMatching = matchingColumns.ContainsKey(mappedFieldName);
                        // A matching column is removed from the list once its source attribute is
                        // found in the complete schema. Whatever is left at the end has no usable
                        // mapping.
                        if (AppendAttribute(selectSchema, completeSchema, attributeName, mappedFieldName, isMatching))
                            matchingColumns.Remove(mappedFieldName);
                    }
                }
            }

            // The select schema is stored before the check for leftover columns, so it stays on
            // the configuration even when the exception below is thrown.
            configInfo.ODBCConfig.TheOdbcSchema = selectSchema;

            foreach (var key in matchingColumns.Keys)
            {
                // Throws on the first remaining key. For example, with matching columns Id and
                // Name and mappings only for Id, the exception names Name.
                throw new Exception(string.Format(Properties.Resources.ODBCMissingMapping, key));
            }
        }

        /// <summary>
        /// Returns true whenever the attribute exists in the complete schema, even when nothing new
        /// is added. It returns false, and changes nothing, for names the complete schema lacks.
        /// </summary>
        private bool AppendAttribute(OdbcImportConfig.ODBCSchema schemaSelected, OdbcImportConfig.ODBCSchema schemaAll, string attributeName, string fieldName, bool matching)
        {
            bool result = false;

            OdbcImportConfig.ODBCAttribute attributeFromSelectedSchema = schemaSelected.FindAttribute(attributeName);
            OdbcImportConfig.ODBCAttribute attributeFromAllSchema = schemaAll.FindAttribute(attributeName);
            if (attributeFromAllSchema != null)
            {
                // An existing non-matching entry is replaced when the same attribute is now needed
                // as matching. Otherwise the first entry added for a name is kept, so the select
                // schema never holds a name twice.
                if (matching && attributeFromSelectedSchema != null)
                {
                    if (!attributeFromSelectedSchema.Matching)
                    {
                        schemaSelected.DeleteAttribute(attributeFromSelectedSchema);
                        attributeFromSelectedSchema = null;
                    }
                }
                if (attributeFromSelectedSchema == null)
                    schemaSelected.AddAttribute(new OdbcImportConfig.ODBCAttribute(attributeName, attributeFromAllSchema.ODBCDatatype, fieldName, string.Empty, matching));

                result = true;
            }

            return result;
        }

        private IEnumerable<DataMapInfo> GetMapping()
        {
            // Only converters of type ImportFieldConverter are used. If there are none, the method
            // throws before any mapping is read.
            var fieldConv = from converter in GetImportObject().ImportConverters
                            where converter is ImportFieldConverter select converter as ImportFieldConverter;

            if (fieldConv == null || fieldConv.Count() <= 0)
            {
                throw new Exception(Properties.Resources.ImportErrorNoMapping);
            }

            // Each converter's configuration is enumerated as DataMapInfo entries, and the entries
            // of all converters are flattened into one sequence.
            return fieldConv.SelectMany(m => (ImportFieldConverter.ConfigInfo)m.Configuration);
        }

        /// <summary>
        /// Returns the selected main-table column names of every data descriptor. Throws when the
        /// import has no data schema, or when a descriptor has no selected columns.
        /// </summary>
        private Dictionary<string, object> GetMatchingColumns()
        {
            var fields = new Dictionary<string, object>();
            var importObject = GetImportObject();
            if (importObject.DataSchema == null || importObject.DataSchema.Count == 0)
            {
                throw new Exception(Properties.Resources.ImportErrorNoMatching);
            }

            foreach (var dataDescriptor in importObject.DataSchema)
            {
                bool isFound = false;
                foreach (DataColumn column in dataDescriptor.GetSelectedColumns(dataDescriptor.MainTable))
                {
                    // Columns are keyed by name, so a name that appears under several descriptors
                    // ends up as a single entry.
                    fields[column.ColumnName] = column;
                    isFound = true;
                }
                if (!isFound)
                {
                    throw new Exception(string.Format(Properties.Resources.ImportErrorNoMatchingForType, dataDescriptor.GetMainTable().ClassType.Name));
                }
            }

            return fields;
        }
        #endregion

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            // Disposes the container that owns the error provider, binding sources and tool tip.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Designer setup: txtServerName and txtExtTable are read-only and bound to DSNName and
        /// TableName through ODBCBindingSource. Both buttons are wired to their click handlers
        /// here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ImportODBCSourceControl));
            this.ODBCErrorProvider = new ErrorProvider(this.components);
            this.lblServerName = new Label();
            this.txtServerName = new ControlLibrary.TextBox();
            this.ODBCBindingSource = new BindingSource(this.components);
            this.btnConfig = new ControlLibrary.Button();
            this.btnTest = new ControlLibrary.Button();
            this.label4 = new Label();
            this.textSearchFilter = new ControlLibrary.TextBox();
            this.recordsClassBindingSource = new BindingSource(this.components);
            this.lblExtTable = new Label();
            this.txtExtTable = new ControlLibrary.TextBox();
            this.ImportODBCSourceControlToolTip = new ToolTip(this.components);
            ((ISupportInitialize)(this.ODBCErrorProvider)).BeginInit();
            ((ISupportInitialize)(this.ODBCBindingSource)).BeginInit();
            ((ISupportInitialize)(this.recordsClassBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // ODBCErrorProvider
            // 
            this.ODBCErrorProvider.ContainerControl = this;
            // 
            // lblServerName
            // 
            resources.ApplyResources(this.lblServerName, "lblServerName");
            this.lblServerName.Name = "lblServerName";
            // 
            // txtServerName
            // 
            resources.ApplyResources(this.txtServerName, "txtServerName");
            this.txtServerName.BackColor = SystemColors.Window;
            this.txtServerName.DataBindings.Add(new Binding("Text", this.ODBCBindingSource, "DSNName", true));
            this.txtServerName.Name = "txtServerName";
            this.txtServerName.ReadOnly = true;
            // 
            // ODBCBindingSource
            // 
            this.ODBCBindingSource.DataSource = typeof(OdbcImportConfig.ConnectionConfiguration);
            // 
            // btnConfig
            // 
            resources.ApplyResources(this.btnConfig, "btnConfig");
            this.btnConfig.BackColor = Color.Transparent;
            this.btnConfig.Name = "btnConfig";
            this.btnConfig.UseVisualStyleBackColor = true;
            this.btnConfig.Click += new EventHandler(this.btnConfig_Click);
            // 
            // btnTest
            // 
            resources.ApplyResources(this.btnTest, "btnTest");
            this.btnTest.BackColor = Color.Transparent;
            this.btnTest.Name = "btnTest";
            this.btnTest.UseVisualStyleBackColor = true;
            this.btnTest.Click += new EventHandler(this.btnTest_Click);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // textSearchFilter
            // 
            resources.ApplyResources(this.textSearchFilter, "textSearchFilter");
            this.textSearchFilter.Name = "textSearchFilter";
            this.textSearchFilter.ReadOnly = true;
            // 
            // lblExtTable
            // 
            resources.ApplyResources(this.lblExtTable, "lblExtTable");
            this.lblExtTable.Name = "lblExtTable";
            // 
            // txtExtTable
            // 
            resources.ApplyResources(this.txtExtTable, "txtExtTable");
            this.txtExtTable.BackColor = SystemColors.Window;
            this.txtExtTable.DataBindings.Add(new Binding("Text", this.ODBCBindingSource, "TableName", true));
            this.txtExtTable.Name = "txtExtTable";
            this.txtExtTable.ReadOnly = true;
            // 
            // ImportODBCSourceControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.txtExtTable);
            this.Controls.Add(this.lblExtTable);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.textSearchFilter);
            this.Controls.Add(this.btnTest);
            this.Controls.Add(this.btnConfig);
            this.Controls.Add(this.txtServerName);
            this.Controls.Add(this.lblServerName);
            this.Name = "ImportODBCSourceControl";
            ((ISupportInitialize)(this.ODBCErrorProvider)).EndInit();
            ((ISupportInitialize)(this.ODBCBindingSource)).EndInit();
            ((ISupportInitialize)(this.recordsClassBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
