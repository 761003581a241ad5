/*
 * A dialog where the user picks an ODBC data source and an external table for sampling import
 * records. It can also test the connection. The constructor clones the import source's ConfigInfo
 * and binds both binding sources to that clone, so edits never touch the original. On load, the
 * form reads the static ClassOdbc state: a known DBName gives a single fixed DSN entry with locked
 * credentials, and no DBName lists the available data sources instead. Saving validates both
 * selections, then sets DialogResult to OK and ClassOdbc.IsSampleRecords before closing.
 */
namespace LanneDex.CrossFire.Client.ClientComponents.OdbcImport
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Diagnostics;
	using System.Globalization;
	using System.Windows.Forms;

	using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
	using LanneDex.CrossFire.Client.Core;
	using LanneDex.CrossFire.Common.Core;
	using LanneDex.CrossFire.Common.DataServiceLayer;
	using LanneDex.CrossFire.Common.Objects;
	using static LanneDex.CrossFire.Common.Objects.ImportODBCSource;
	using LanneDex.CrossFire.Common.Misc;
	using LanneDex.CrossFire.Common.Objects.OdbcImportConfig;
	using LanneDex.CrossFire.Common.ObjectDefinitions;
	using Button = System.Windows.Forms.Button;
	using GroupBox = System.Windows.Forms.GroupBox;
	using TextBox = System.Windows.Forms.TextBox;

	public class ODBCSampleRecords : Form, IClientComponentControlBuilder
	{
		/// <summary>
		/// Original configuration from the import source; Load reads its stored DSN name and
		/// credentials but never writes to it.
		/// </summary>
		private ConfigInfo _configInfo;

		/// <summary>
		/// ConfigInfo
		/// </summary>
		private ConfigInfo _configInfoClone;

		/// <summary>
		/// ImportSource
		/// </summary>
		private IImportSource _importSource;

		/// <summary>
		/// OdbcConfig
		/// </summary>
		private ImportODBCConfiguration _ODBCConfig;

		/// <summary>
		/// Container that owns the binding sources, the tooltip and the error provider, and
		/// disposes them in Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private ToolStrip connectConfigurationToolstrip;
		private ToolStripButton buttonSaveAndClose;
		private BindingSource configBindingSource;
		private ToolTip toolTipRecords;
		private HelpProvider HelpProviderRecords;
		private BindingSource ODBCConfigBindingSource;
		private ErrorProvider SampleRecordsErrorProvider;
		private GroupBox grpBoxDS;
		private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox cmbExtTables;
		private Label lblExtTables;
		private TextBox txtUsername;
		private TextBox txtPassword;
		private Label lblPwd;
		private Label lblUsername;
		private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox cmbDSN;
		private Label lblDSN;
		private Button btnTestConnection;

		/// <summary>
		/// Setting this only replaces the field; the binding sources keep pointing at the earlier
		/// clone.
		/// </summary>
		public ConfigInfo ConfigInfoClone
		{
			get
			{
				return _configInfoClone;
			}

			set
			{
				_configInfoClone = value;
			}
		}

		// Constructor

		public ODBCSampleRecords()
		{
			// With this constructor both configuration fields stay null, and the binding sources
			// keep only their design-time types.
			InitializeComponent();
			SetHelp();
		}

		// Constructor
		public ODBCSampleRecords(IImportSource importSource)
		{
			// importSource.Configuration must be a ConfigInfo; otherwise the as cast yields null
			// and the Clone call throws NullReferenceException.
			_importSource = importSource;
			_configInfo = importSource.Configuration as ConfigInfo;
			_configInfoClone = _configInfo.Clone() as ConfigInfo;
			InitializeComponent();

			// Must run after InitializeComponent, which created this binding source with only a
			// type as its data source.
			ODBCConfigBindingSource.DataSource = _configInfoClone.ODBCConfig.Connection;
			configBindingSource.DataSource = _configInfoClone;

			SetHelp();
		}

		/// <summary>
		/// Returns null, like DataObject: the form has no behavior or data object of its own, and
		/// the DataObject setter ignores its value.
		/// </summary>
		public ClientComponentFormBehavior Behavior
		{
			get { return null; }
		}

		/// <summary>
		/// Exposes the connection-level binding, not configBindingSource, which is bound to the
		/// whole cloned ConfigInfo.
		/// </summary>
		public BindingSource ComponentBindingSource
		{
			get { return ODBCConfigBindingSource; }
		}

		public ErrorProvider ComponentErrorProvider
		{
			get { return SampleRecordsErrorProvider; }
		}

		public HelpProvider ComponentHelpProvider
		{
			get { return HelpProviderRecords; }
		}

		public ToolTip ComponentToolTip
		{
			get { return toolTipRecords; }
		}

		public IDataServiceObject DataObject
		{
			get { return null; }

			set { return; }
		}

		public string HelpKeyWord
		{
			get { return "Import.chm::/Import-Odbc-SelectSample.htm"; }
		}

		public string HelpNameSpace
		{
			get { return Utility.GetHelpNameSpace("help\\MainHelp.chm"); }
		}

		// Event which fires when the save and close button is clicked
		private void buttonSaveAndClose_Click(object sender, EventArgs e)
		{
			// On failure, the error provider marks the offending combo box and the dialog stays
			// open with no DialogResult set.
			if (!ValidateControls(true))
			{
				return;
			}

			DialogResult = DialogResult.OK;

            // Set the Boolean flag to determine whether ODBCMappingForm or ODBCSampleRecord
            // needs to be shown.
            ClassOdbc.IsSampleRecords = true;
			Close();
		}

		// Loads the data source and table selections
		private void ODBCSampleRecords_Load(object sender, EventArgs e)
		{
			// In the designer, the static ClassOdbc state and the data sources are not queried.
			if (DesignMode)
			{
				return;
			}

			SetToolTips();

            // Checking whether the dbName is NULL
			if (ClassOdbc.DBName != null)
			{
                // Checking whether the existing DataSource is same as that of the selected one
                if (ClassOdbc.DBName.ToString() == _configInfo.ODBCConfig.Connection.DSNName.ToString())
                {
                    // Credentials are copied only when the previously chosen DSN matches the
                    // stored one. For example, DBName "Sales" with DSNName "Sales" fills both
                    // boxes, while "Sales" with "HR" clears them.
                    txtUsername.Text = _configInfo.ODBCConfig.Connection.DSNUserName;
                    txtPassword.Text = _configInfo.ODBCConfig.Connection.DSNUserPassword;
                }
                else
                {
                    txtUsername.Text = string.Empty;
                    txtPassword.Text = string.Empty;
                }
			}

            // Adding the existing or new DSN to the combobox
			if (ClassOdbc.DBName != null)
            {
                // The combo box receives only this one entry, so the user cannot switch data
                // sources here.
                cmbDSN.Items.Add(ClassOdbc.DBName.ToString());
                cmbDSN.SelectedItem = ClassOdbc.DBName.ToString();
                txtUsername.ReadOnly = true;
                txtPassword.ReadOnly = true;
            }
            else
            {
                // A temporary instance used just to fill cmbDSN with the available data sources,
                // then dropped.
                _ODBCConfig = new ImportODBCConfiguration();

                _ODBCConfig.ShowDataSources(cmbDSN);
                btnTestConnection.Enabled = true;
                txtUsername.ReadOnly = false;
                txtPassword.ReadOnly = false;
                _ODBCConfig = null;
            }

            // Adding the Exisiting or new Table to the combobox
			if (ClassOdbc.TableName != null)
			{
				// Without a stored table name the table combo stays empty here, and
				// ValidateControls will then refuse to save.
				cmbExtTables.Items.Add(ClassOdbc.TableName.ToString());
				cmbExtTables.SelectedItem = ClassOdbc.TableName.ToString();
			}
		}

		// Test connection
		private void btnTestConnection_Click(object sender, EventArgs e)
		{
			try
			{
				// The check itself goes through the service using the cloned configuration, not
				// this instance.
				_ODBCConfig = new ImportODBCConfiguration();

				ImportODBCConfigurationService objImportODBCConfigService = new ImportODBCConfigurationService();

                // Pending window messages are processed before the wait cursor appears and the
                // blocking connection check starts.
                Application.DoEvents();
                Cursor.Current = Cursors.WaitCursor;

                //Check for ODBC Connection. 
				if (objImportODBCConfigService.CheckConnection(CultureInfo.CurrentCulture, _configInfoClone))
				{
					MessageBox.Show(Properties.Resources.ODBCConnectVerified, Properties.Resources.ImportConfig, MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
				else
				{
					MessageBox.Show(Properties.Resources.ODBCConnectionException, Properties.Resources.ImportConfig, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}

                Cursor.Current = Cursors.Default;
			}
			catch (Exception except)
			{
				OnException(except);
			}
		}

		/// <summary>
		/// Validates the controls.
		/// </summary>
		/// <param name="completeValidation">if set to <c>true</c> [complete validation].</param>
		/// <returns><c>true</c> if a data source and a table are selected.</returns>
		private bool ValidateControls(bool completeValidation)
		{
			// Both markers are cleared first so an error from an earlier attempt does not linger
			// after the user corrects it.
			SampleRecordsErrorProvider.SetError(cmbDSN, string.Empty);
			SampleRecordsErrorProvider.SetError(cmbExtTables, string.Empty);

			// Check whether the SelectedIndex of cmbDSN is -1 condition
			if (cmbDSN.SelectedIndex == -1 || cmbDSN.Text == Properties.Resources.DefaultDSNName.ToString())
			{
				// The checks stop at the first failure, so with no DSN only cmbDSN is flagged even
				// if the table is also missing. The placeholder text counts as no selection.
				SampleRecordsErrorProvider.SetError(cmbDSN, Properties.Resources.DSNNameBlank);
				return false;
			}
			else if (cmbExtTables.SelectedIndex == -1 || cmbExtTables.Text == Properties.Resources.DefaultComboValue.ToString())
			{
				SampleRecordsErrorProvider.SetError(cmbExtTables, Properties.Resources.ExternalTableNull);
				return false;
			}
			else
			{
				return true;
			}
		}

		/// <summary>
		/// Called on exception.
		/// </summary>
		/// <param name="except">The exception.</param>
		private void OnException(Exception except)
		{
			// A CrossFireException contributes its Fault object, and any other exception its
			// Message. Either value is formatted into the connection error text, written to the
			// Windows event log under the source "OdbcSampleRecords", and shown to the user.
			object exceptionFault = except is CrossFireException ? ((CrossFireException)except).Fault : except.Message;
			string errmsg = string.Format(Properties.Resources.ODBCConnectionException, exceptionFault);
			EventLog.WriteEntry("OdbcSampleRecords", errmsg, EventLogEntryType.Error);
			MessageBox.Show(this, errmsg, Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		/// <summary>
		/// Set the ToolTip Text
		/// </summary>
		private void SetToolTips()
		{
			// Tooltip texts come from the resources of the ODBC configuration screen and are
			// applied at load time rather than in the designer.
			toolTipRecords.SetToolTip(cmbDSN, Properties.Resources.cmbDSNToolTipText_ImportODBCConfiguration);
			toolTipRecords.SetToolTip(cmbExtTables, Properties.Resources.cmbExtTablesToolTipText_ImportODBCConfiguration);
			toolTipRecords.SetToolTip(txtUsername, Properties.Resources.txtUsernameToolTipText_ImportODBCConfiguration);
			toolTipRecords.SetToolTip(txtPassword, Properties.Resources.txtPasswordToolTipText_ImportODBCConfiguration);
			toolTipRecords.SetToolTip(btnTestConnection, Properties.Resources.btnConnectToolTipText_ImportODBCConfiguration);
		}

		/// <summary>
		/// Sets the help.
		/// </summary>
		private void SetHelp()
		{
			// Both constructors call this after InitializeComponent, because HelpProviderRecords
			// is created there. F1 then opens the HelpKeyWord topic in the namespace returned by
			// Utility.GetHelpNameSpace.
			HelpProviderRecords.HelpNamespace = HelpNameSpace;
			HelpProviderRecords.SetHelpKeyword(this, HelpKeyWord);
			HelpProviderRecords.SetHelpNavigator(this, HelpNavigator.Topic);
			HelpProviderRecords.SetShowHelp(this, true);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			// The container is disposed only when disposing is true, that is, on an explicit
			// Dispose rather than finalization.
			if (disposing && components != null)
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ODBCSampleRecords));
			connectConfigurationToolstrip = new ToolStrip();
			buttonSaveAndClose = new ToolStripButton();
			configBindingSource = new BindingSource(components);
			toolTipRecords = new ToolTip(components);
			HelpProviderRecords = new HelpProvider();
			ODBCConfigBindingSource = new BindingSource(components);
			SampleRecordsErrorProvider = new ErrorProvider(components);
			grpBoxDS = new GroupBox();
			btnTestConnection = new Button();
			cmbExtTables = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox();
			lblExtTables = new Label();
			txtUsername = new TextBox();
			txtPassword = new TextBox();
			lblPwd = new Label();
			lblUsername = new Label();
			cmbDSN = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox();
			lblDSN = new Label();
			connectConfigurationToolstrip.SuspendLayout();
			((ISupportInitialize)configBindingSource).BeginInit();
			((ISupportInitialize)ODBCConfigBindingSource).BeginInit();
			((ISupportInitialize)SampleRecordsErrorProvider).BeginInit();
			grpBoxDS.SuspendLayout();
			SuspendLayout();

			// connectConfigurationToolstrip
			connectConfigurationToolstrip.GripStyle = ToolStripGripStyle.Hidden;
			connectConfigurationToolstrip.Items.AddRange(new ToolStripItem[] { buttonSaveAndClose });
			resources.ApplyResources(connectConfigurationToolstrip, "connectConfigurationToolstrip");
			connectConfigurationToolstrip.Name = "connectConfigurationToolstrip";

			// buttonSaveAndClose
			buttonSaveAndClose.Image = Properties.Resources.SaveReportResult;
			buttonSaveAndClose.Name = "buttonSaveAndClose";
			resources.ApplyResources(buttonSaveAndClose, "buttonSaveAndClose");
			buttonSaveAndClose.Click += new EventHandler(buttonSaveAndClose_Click);

			// configBindingSource
			configBindingSource.DataSource = typeof(ConfigInfo);

			// ODBCConfigBindingSource
			ODBCConfigBindingSource.DataSource = typeof(ConnectionConfiguration);

			// SampleRecordsErrorProvider
			SampleRecordsErrorProvider.ContainerControl = this;

			// grpBoxDS
			resources.ApplyResources(grpBoxDS, "grpBoxDS");
			grpBoxDS.Controls.Add(btnTestConnection);
			grpBoxDS.Controls.Add(cmbExtTables);
			grpBoxDS.Controls.Add(lblExtTables);
			grpBoxDS.Controls.Add(txtUsername);
			grpBoxDS.Controls.Add(txtPassword);
			grpBoxDS.Controls.Add(lblPwd);
			grpBoxDS.Controls.Add(lblUsername);
			grpBoxDS.Controls.Add(cmbDSN);
			grpBoxDS.Controls.Add(lblDSN);
			grpBoxDS.Name = "grpBoxDS";
			grpBoxDS.TabStop = false;

			// btnTestConnection
			resources.ApplyResources(btnTestConnection, "btnTestConnection");
			btnTestConnection.Name = "btnTestConnection";
			btnTestConnection.UseVisualStyleBackColor = true;
			btnTestConnection.Click += new EventHandler(btnTestConnection_Click);

			// cmbExtTables
			resources.ApplyResources(cmbExtTables, "cmbExtTables");
			cmbExtTables.AutoSetDropDownWidth = true;
			cmbExtTables.DropDownStyle = ComboBoxStyle.DropDownList;
			cmbExtTables.Name = "cmbExtTables";

			// lblExtTables
			resources.ApplyResources(lblExtTables, "lblExtTables");
			lblExtTables.Name = "lblExtTables";

			// txtUsername
			resources.ApplyResources(txtUsername, "txtUsername");
			txtUsername.Name = "txtUsername";
			txtUsername.ReadOnly = true;

			// txtPassword
			resources.ApplyResources(txtPassword, "txtPassword");
			txtPassword.Name = "txtPassword";
			txtPassword.ReadOnly = true;
			txtPassword.UseSystemPasswordChar = true;

			// lblPwd
			resources.ApplyResources(lblPwd, "lblPwd");
			lblPwd.Name = "lblPwd";

			// lblUsername
			resources.ApplyResources(lblUsername, "lblUsername");
			lblUsername.Name = "lblUsername";

			// cmbDSN
			resources.ApplyResources(cmbDSN, "cmbDSN");
			cmbDSN.AutoSetDropDownWidth = true;
			cmbDSN.DropDownStyle = ComboBoxStyle.DropDownList;
			cmbDSN.Name = "cmbDSN";

			// lblDSN
			resources.ApplyResources(lblDSN, "lblDSN");
			lblDSN.Name = "lblDSN";

			// ODBCSampleRecords
			resources.ApplyResources(this, "$this");
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(grpBoxDS);
			Controls.Add(connectConfigurationToolstrip);
			Name = "ODBCSampleRecords";
			Load += new EventHandler(ODBCSampleRecords_Load);
			connectConfigurationToolstrip.ResumeLayout(false);
			connectConfigurationToolstrip.PerformLayout();
			((ISupportInitialize)configBindingSource).EndInit();
			((ISupportInitialize)ODBCConfigBindingSource).EndInit();
			((ISupportInitialize)SampleRecordsErrorProvider).EndInit();
			grpBoxDS.ResumeLayout(false);
			grpBoxDS.PerformLayout();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
