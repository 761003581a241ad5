using System;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using System.Data;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Objects.OdbcImportConfig;
using ConfigInfo = LanneDex.CrossFire.Common.Objects.ImportODBCSource.ConfigInfo;

namespace LanneDex.CrossFire.Client.ClientComponents.OdbcImport
{
    /// <summary>
    /// Class that shows the preview sample of the imported table.
    /// </summary>
    public partial class OdbcImportPreviewRecordsForm : Form, IClientComponentControlBuilder
    {
        private ConfigInfo _configInfoClone;
        private DataTable _dtSample = new DataTable();
        private DataTable _dtClone = new DataTable();
        private ImportODBCConfigurationService _odbcService;

        #region Constructors
        /// <summary>
        /// Parameterless constructor.
        /// </summary>
        public OdbcImportPreviewRecordsForm()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Constructor with parameter.
        /// </summary>
        /// <param name="configInfo">Configuration Info data.</param>
        public OdbcImportPreviewRecordsForm(ConfigInfo configInfo)
        {
            this.InitializeComponent();
            // The preview works on this clone. The bound text box below shows the caller's own
            // connection object.
            this._configInfoClone = configInfo.Clone() as ConfigInfo;
            // The DSN text box reads DSNName from this object through the designer binding.
            this.bindingSourcePreviewRecords.DataSource = configInfo.ODBCConfig.Connection;
        }
        #endregion

        /// <summary>
        /// Gets the behavior.
        /// </summary>
        /// <value>The behavior.</value>
        public ClientComponentFormBehavior Behavior
        {
            get { return null; }
        }

        /// <summary>
        /// Gets the component binding source.
        /// </summary>
        /// <value>The component binding source.</value>
        public BindingSource ComponentBindingSource
        {
            get { return this.bindingSourcePreviewRecords; }
        }

        /// <summary>
        /// Gets the component error provider.
        /// </summary>
        /// <value>The component error provider.</value>
        public ErrorProvider ComponentErrorProvider
        {
            get { return null; }
        }

        /// <summary>
        /// Gets the component help provider.
        /// </summary>
        /// <value>The component help provider.</value>
        public HelpProvider ComponentHelpProvider
        {
            get { return this.helpProviderPreviewRecords; }
        }

        /// <summary>
        /// Gets the component tool tip.
        /// </summary>
        /// <value>The component tool tip.</value>
        public ToolTip ComponentToolTip
        {
            get { return this.toolTipPreviewRecords; }
        }

        /// <summary>
        /// Gets or sets the data object.
        /// </summary>
        /// <value>The data object.</value>
        public IDataServiceObject DataObject { get { return null; } set { } }


        /// <summary>
        /// Loads and shows the preview sample of the imported table.
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">The EventArgs.</param>
        private void OdbcImportPreviewRecordsForm_Load(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                this.SetToolTips();
                this.SetHelp();
                if (this._dtClone != null)
                {
                    this._dtClone.Rows.Clear();
                }
                if (this._dtSample != null)
                {
                    this._dtSample.Rows.Clear();
                }
                var padapter = new LanneDex.CrossFire.Common.Objects.ImportODBCSource();
                padapter.Configuration = this._configInfoClone;
                // The criteria are built once, then used both as the displayed filter and as the
                // preview query, so the text shown matches what is sent.
                string strQueryValue = padapter.BuildQueryCriteria(this._configInfoClone, false);
                this.textBoxOdbcSearchFilter.Text = strQueryValue;

                // The clone is null only when the parameterless constructor was used. In that case
                // no preview is fetched.
                if (this._configInfoClone != null)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    // Without a DSN the service is never called and the grid stays empty, but the
                    // filter text is still shown.
                    if (!string.IsNullOrEmpty(this._configInfoClone.ODBCConfig.Connection.DSNName))
                    {
                        this._odbcService = new ImportODBCConfigurationService();
                        //Adjust Table Name
                        ODBCParseSchema.AdjustTableName(this._configInfoClone.ODBCConfig.Connection.TableName, this._configInfoClone.ODBCConfig.Connection.Prefix, this._configInfoClone.ODBCConfig.Connection.Suffix);

                        // The preview request carries the same criteria shown in
                        // textBoxOdbcSearchFilter.
                        this._configInfoClone.ODBCConfig.Connection.Query = strQueryValue;
                        this._configInfoClone.ODBCConfig.Connection.ConnectionId = 0;
                        // This replaces _dtSample with the returned table, so the Rows.Clear above
                        // only affected the previous table instance.
                        this._dtSample = this._odbcService.GetPreviewData(System.Globalization.CultureInfo.CurrentCulture, this._configInfoClone);
                        this.gridviewSampleRecords.DataSource = this._dtSample;
                    }
                }
            }
            catch (Exception exc)
            {
                // Every failure in the handler, including building the criteria, is reported as a
                // connection error. The finally block still restores the cursor.
                this.OnException(exc);
            }
            finally { Cursor.Current = Cursors.Default; }
        }

        /// <summary>
        /// Handling DataError, even with an empty body, stops the DataGridView from showing its
        /// default error dialog for cell values it cannot format.
        /// </summary>
        private void gridviewSampleRecords_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            
        }
        /// <summary>
        /// Sets the help to all UI-controls.
        /// </summary>
        private void SetHelp()
        {
            // F1 on the form opens the main help file at the topic named by HelpKeyWord.
            this.helpProviderPreviewRecords.HelpNamespace = this.HelpNameSpace;
            this.helpProviderPreviewRecords.SetHelpKeyword(this, this.HelpKeyWord);
            this.helpProviderPreviewRecords.SetHelpNavigator(this, HelpNavigator.Topic);
            this.helpProviderPreviewRecords.SetShowHelp(this, true);
        }
        #region IClientComponentWinForm Members

        /// <summary>
        /// Gets the help key word.
        /// </summary>
        /// <value>The help key word.</value>
        public string HelpKeyWord
        {
            // This is a "file.chm::/page.htm" path, read as a topic because the navigator is
            // HelpNavigator.Topic.
            get { return "Import.chm::/Import-Odbc-PreviewSample.htm"; }
        }
        #endregion

        /// <summary>
        /// Gets the help name space.
        /// </summary>
        /// <value>The help name space.</value>
        public string HelpNameSpace
        {
            get { return LanneDex.CrossFire.Common.Misc.Utility.GetHelpNameSpace("help\\MainHelp.chm"); }
        }

        /// <summary>
        /// Sets the tool tips to all UI-controls.
        /// </summary>
        private void SetToolTips()
        {
            this.toolTipPreviewRecords.SetToolTip(this.textBoxDSN, Properties.Resources.cmbDSNToolTipText_ImportODBCConfiguration);
            this.toolTipPreviewRecords.SetToolTip(this.textBoxOdbcSearchFilter, Properties.Resources.txtQueryToolTipText_OdbcImportPreviewRecordsFormn);
            this.toolTipPreviewRecords.SetToolTip(this.gridviewSampleRecords, Properties.Resources.grdViewSampleRecordsToolTipText_OdbcImportPreviewRecordsForm);
        }

        /// <summary>
        /// Event handles a particular exception and presents it to user.
        /// </summary>
        /// <param name="except">The caught exception.</param>
        private void OnException(Exception except)
        {
            var exception = except as CrossFireException;
            // For a CrossFireException the Fault is shown. For any other exception the inner
            // exception's message is used when present, otherwise its own. For example, a wrapper
            // with an inner "timeout" shows "timeout".
            object comError = exception == null ? (except.InnerException ?? except).Message : exception.Fault;

            // The chosen value fills the placeholder in the ODBCConnectionException resource text.
            var strExceptionMessage = string.Format(Properties.Resources.ODBCConnectionException, comError);
            MessageBox.Show(this, strExceptionMessage, Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

    }
}
