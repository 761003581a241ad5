/*
 * A modal setup dialog that lets the user choose which rows of the startup_import_databases table
 * serve as the full, partial and activity import sources. It can also test a connection with those
 * choices and write one shared connection string into the chosen rows. Callers go through
 * ShowSQLImportDataSetup, which stores the options table and database handle before the Load
 * handler fills the three combos and restores saved selections. m_bLoadingForm keeps the shared
 * SelectedIndexChanged handler quiet while code changes selections, so only user picks pull a
 * row's connection string into the text box. OK and Test Connect both rebuild the options table
 * from the combos, and that table is handed back to the caller.
 */
using System.Data;

namespace SQLImportDataManagerPlugin
{
	using Microsoft.VisualBasic;
	using Microsoft.VisualBasic.CompilerServices;
	using System;
	using System.Collections;
	using System.Diagnostics;
	using System.Drawing;
	using System.Runtime.CompilerServices;
	using System.Windows.Forms;

	[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	public class frmSQLImportDataManager : Form
	{
		/// <summary>
		/// Load is hooked before InitializeComponent runs; each control property's setter wires its
		/// Click or SelectedIndexChanged handler as InitializeComponent assigns the control.
		/// </summary>
		public frmSQLImportDataManager()
		{
			Load += frmSQLImportDataManager_Load;
			InitializeComponent();
		}

		//Form overrides dispose to clean up the component list.
		[DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing && components != null)
				{
					components.Dispose();
				}
			}
			finally
			{
				// Runs in finally so the form's own resources are released even if disposing the
				// component container throws.
				base.Dispose(disposing);
			}
		}

		//Required by the Windows Form Designer
		private System.ComponentModel.IContainer components;

		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
            this.lblStatus = new System.Windows.Forms.Label();
            this.btnDefaults = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnTestConnect = new System.Windows.Forms.Button();
            this.Label1 = new System.Windows.Forms.Label();
            this.Label2 = new System.Windows.Forms.Label();
            this.Label3 = new System.Windows.Forms.Label();
            this.cboFullImport = new System.Windows.Forms.ComboBox();
            this.cboPartialImport = new System.Windows.Forms.ComboBox();
            this.cboActivityImport = new System.Windows.Forms.ComboBox();
            this.txtSharedConnectionString = new System.Windows.Forms.TextBox();
            this.btnSetAllConnectionStrings = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblStatus
            // 
            this.lblStatus.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblStatus.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblStatus.Location = new System.Drawing.Point(0, 221);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(484, 49);
            this.lblStatus.TabIndex = 44;
            this.lblStatus.Text = "Status";
            // 
            // btnDefaults
            // 
            this.btnDefaults.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.btnDefaults.Location = new System.Drawing.Point(102, 185);
            this.btnDefaults.Name = "btnDefaults";
            this.btnDefaults.Size = new System.Drawing.Size(63, 33);
            this.btnDefaults.TabIndex = 48;
            this.btnDefaults.Text = "Defaults";
            this.btnDefaults.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.btnOK.Location = new System.Drawing.Point(173, 185);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(103, 33);
            this.btnOK.TabIndex = 47;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnTestConnect
            // 
            this.btnTestConnect.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.btnTestConnect.Location = new System.Drawing.Point(9, 185);
            this.btnTestConnect.Name = "btnTestConnect";
            this.btnTestConnect.Size = new System.Drawing.Size(87, 33);
            this.btnTestConnect.TabIndex = 46;
            this.btnTestConnect.Text = "Test Connect";
            this.btnTestConnect.UseVisualStyleBackColor = true;
            // 
            // Label1
            // 
            this.Label1.AutoSize = true;
            this.Label1.Location = new System.Drawing.Point(12, 9);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(86, 13);
            this.Label1.TabIndex = 50;
            this.Label1.Text = "Full Import Name";
            // 
            // Label2
            // 
            this.Label2.AutoSize = true;
            this.Label2.Location = new System.Drawing.Point(12, 35);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(99, 13);
            this.Label2.TabIndex = 52;
            this.Label2.Text = "Partial Import Name";
            // 
            // Label3
            // 
            this.Label3.AutoSize = true;
            this.Label3.Location = new System.Drawing.Point(12, 61);
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size(104, 13);
            this.Label3.TabIndex = 54;
            this.Label3.Text = "Activity Import Name";
            // 
            // cboFullImport
            // 
            this.cboFullImport.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFullImport.FormattingEnabled = true;
            this.cboFullImport.Location = new System.Drawing.Point(146, 9);
            this.cboFullImport.Name = "cboFullImport";
            this.cboFullImport.Size = new System.Drawing.Size(237, 21);
            this.cboFullImport.TabIndex = 55;
            // 
            // cboPartialImport
            // 
            this.cboPartialImport.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPartialImport.FormattingEnabled = true;
            this.cboPartialImport.Location = new System.Drawing.Point(146, 32);
            this.cboPartialImport.Name = "cboPartialImport";
            this.cboPartialImport.Size = new System.Drawing.Size(237, 21);
            this.cboPartialImport.TabIndex = 56;
            // 
            // cboActivityImport
            // 
            this.cboActivityImport.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboActivityImport.FormattingEnabled = true;
            this.cboActivityImport.Location = new System.Drawing.Point(146, 56);
            this.cboActivityImport.Name = "cboActivityImport";
            this.cboActivityImport.Size = new System.Drawing.Size(237, 21);
            this.cboActivityImport.TabIndex = 57;
            // 
            // txtSharedConnectionString
            // 
            this.txtSharedConnectionString.Location = new System.Drawing.Point(15, 129);
            this.txtSharedConnectionString.Multiline = true;
            this.txtSharedConnectionString.Name = "txtSharedConnectionString";
            this.txtSharedConnectionString.Size = new System.Drawing.Size(363, 50);
            this.txtSharedConnectionString.TabIndex = 58;
            // 
            // btnSetAllConnectionStrings
            // 
            this.btnSetAllConnectionStrings.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.btnSetAllConnectionStrings.Location = new System.Drawing.Point(384, 129);
            this.btnSetAllConnectionStrings.Name = "btnSetAllConnectionStrings";
            this.btnSetAllConnectionStrings.Size = new System.Drawing.Size(100, 50);
            this.btnSetAllConnectionStrings.TabIndex = 59;
            this.btnSetAllConnectionStrings.Text = "Set All Connection Strings to this";
            this.btnSetAllConnectionStrings.UseVisualStyleBackColor = true;
            // 
            // frmSQLImportDataManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 270);
            this.Controls.Add(this.btnSetAllConnectionStrings);
            this.Controls.Add(this.txtSharedConnectionString);
            this.Controls.Add(this.cboActivityImport);
            this.Controls.Add(this.cboPartialImport);
            this.Controls.Add(this.cboFullImport);
            this.Controls.Add(this.Label3);
            this.Controls.Add(this.Label2);
            this.Controls.Add(this.Label1);
            this.Controls.Add(this.btnDefaults);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnTestConnect);
            this.Controls.Add(this.lblStatus);
            this.MinimumSize = new System.Drawing.Size(500, 308);
            this.Name = "frmSQLImportDataManager";
            this.Text = "SQL Import Data Manager Setup";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		internal virtual System.Windows.Forms.Label lblStatus
		{
			get
			{
				return _lblStatus;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblStatus = value;
			}
		}
		private System.Windows.Forms.Label _lblStatus;
		internal virtual System.Windows.Forms.Button btnDefaults
		{
			get
			{
				return _btnDefaults;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				// Detaches the handler from the previous button before replacing the field, then
				// attaches it to the new one, so reassigning the same button still leaves exactly
				// one subscription and assigning null only detaches.
				System.EventHandler handler = btnDefaults_Click;
				var withEventsField__btnDefaults = _btnDefaults;
				if (withEventsField__btnDefaults != null)
				{
					withEventsField__btnDefaults.Click -= handler;
				}
				_btnDefaults = value;
				withEventsField__btnDefaults = _btnDefaults;
				if (withEventsField__btnDefaults != null)
				{
					withEventsField__btnDefaults.Click += handler;
				}
			}
		}
		private System.Windows.Forms.Button _btnDefaults;

		internal virtual System.Windows.Forms.Button btnOK
		{
			get
			{
				return _btnOK;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				System.EventHandler handler = btnOK_Click;
				var withEventsField__btnOK = _btnOK;
				if (withEventsField__btnOK != null)
				{
					withEventsField__btnOK.Click -= handler;
				}
				_btnOK = value;
				withEventsField__btnOK = _btnOK;
				if (withEventsField__btnOK != null)
				{
					withEventsField__btnOK.Click += handler;
				}
			}
		}
		private System.Windows.Forms.Button _btnOK;

		internal virtual System.Windows.Forms.Button btnTestConnect
		{
			get
			{
				return _btnTestConnect;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				System.EventHandler handler = btnTestConnect_Click;
				var withEventsField__btnTestConnect = _btnTestConnect;
				if (withEventsField__btnTestConnect != null)
				{
					withEventsField__btnTestConnect.Click -= handler;
				}
				_btnTestConnect = value;
				withEventsField__btnTestConnect = _btnTestConnect;
				if (withEventsField__btnTestConnect != null)
				{
					withEventsField__btnTestConnect.Click += handler;
				}
			}
		}
		private System.Windows.Forms.Button _btnTestConnect;

		internal virtual System.Windows.Forms.Label Label1
		{
			get
			{
				return _Label1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_Label1 = value;
			}
		}
		private System.Windows.Forms.Label _Label1;

		internal virtual System.Windows.Forms.Label Label2
		{
			get
			{
				return _Label2;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_Label2 = value;
			}
		}
		private System.Windows.Forms.Label _Label2;

		internal virtual System.Windows.Forms.Label Label3
		{
			get
			{
				return _Label3;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_Label3 = value;
			}
		}
		private System.Windows.Forms.Label _Label3;

		internal virtual System.Windows.Forms.ComboBox cboFullImport
		{
			get
			{
				return _cboFullImport;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				// All three import combos share this handler, which tells them apart through its
				// sender argument.
				System.EventHandler handler = ComboImportSelectedIndexChanged;
				var withEventsField__cboFullImport = _cboFullImport;
				if (withEventsField__cboFullImport != null)
				{
					withEventsField__cboFullImport.SelectedIndexChanged -= handler;
				}
				_cboFullImport = value;
				withEventsField__cboFullImport = _cboFullImport;
				if (withEventsField__cboFullImport != null)
				{
					withEventsField__cboFullImport.SelectedIndexChanged += handler;
				}
			}
		}
		private System.Windows.Forms.ComboBox _cboFullImport;

		internal virtual System.Windows.Forms.ComboBox cboPartialImport
		{
			get
			{
				return _cboPartialImport;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				System.EventHandler handler = ComboImportSelectedIndexChanged;
				var withEventsField__cboPartialImport = _cboPartialImport;
				if (withEventsField__cboPartialImport != null)
				{
					withEventsField__cboPartialImport.SelectedIndexChanged -= handler;
				}
				_cboPartialImport = value;
				withEventsField__cboPartialImport = _cboPartialImport;
				if (withEventsField__cboPartialImport != null)
				{
					withEventsField__cboPartialImport.SelectedIndexChanged += handler;
				}
			}
		}
		private System.Windows.Forms.ComboBox _cboPartialImport;

		internal virtual System.Windows.Forms.ComboBox cboActivityImport
		{
			get
			{
				return _cboActivityImport;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				System.EventHandler handler = ComboImportSelectedIndexChanged;
				var withEventsField__cboActivityImport = _cboActivityImport;
				if (withEventsField__cboActivityImport != null)
				{
					withEventsField__cboActivityImport.SelectedIndexChanged -= handler;
				}
				_cboActivityImport = value;
				withEventsField__cboActivityImport = _cboActivityImport;
				if (withEventsField__cboActivityImport != null)
				{
					withEventsField__cboActivityImport.SelectedIndexChanged += handler;
				}
			}
		}
		private System.Windows.Forms.ComboBox _cboActivityImport;

		internal virtual System.Windows.Forms.TextBox txtSharedConnectionString
		{
			get
			{
				return _txtSharedConnectionString;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_txtSharedConnectionString = value;
			}
		}
		private System.Windows.Forms.TextBox _txtSharedConnectionString;

		internal virtual System.Windows.Forms.Button btnSetAllConnectionStrings
		{
			get
			{
				return _btnSetAllConnectionStrings;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				System.EventHandler handler = btnSetAllConnectionStrings_Click;
				var withEventsField__btnSetAllConnectionStrings = _btnSetAllConnectionStrings;
				if (withEventsField__btnSetAllConnectionStrings != null)
				{
					withEventsField__btnSetAllConnectionStrings.Click -= handler;
				}
				_btnSetAllConnectionStrings = value;
				withEventsField__btnSetAllConnectionStrings = _btnSetAllConnectionStrings;
				if (withEventsField__btnSetAllConnectionStrings != null)
				{
					withEventsField__btnSetAllConnectionStrings.Click += handler;
				}
			}
		}
		private System.Windows.Forms.Button _btnSetAllConnectionStrings;

		/// <summary>
		/// Keys full_import_name, partial_import_name and activity_import_name, each holding a
		/// startup_import_databases id or -1 for NONE; BuildOptionsHashTable replaces the whole
		/// table rather than editing the caller's one.
		/// </summary>
		private Hashtable m_htOptions;
		/// <summary>
		/// Database handle supplied by the caller; used to fill the combos, look up connection
		/// strings, run updates, and configure the test manager.
		/// </summary>
		private Ralvaria.Utilities.cDb m_dbConn = null;
		/// <summary>
		/// True until Load finishes and during Defaults; while set, ComboImportSelectedIndexChanged
		/// returns at once.
		/// </summary>
		private bool m_bLoadingForm = true;
		/// <summary>
		/// Created on the first Test Connect and reused for later tests.
		/// </summary>
		private SQLImportDataManager _testSQLDM = null;
		private string m_headerText = null;

		/// <summary>
		/// Must be used instead of a plain ShowDialog, because Load reads m_dbConn; with a null
		/// handle the query fails inside the try and only the NONE entries appear.
		/// </summary>
		public DialogResult ShowSQLImportDataSetup(ref Hashtable htOptions, Ralvaria.Utilities.cDb db, string headerText = null)
		{
			DialogResult ShowSQLImportDataSetupRet = default(DialogResult);
			m_headerText = headerText;

			m_htOptions = htOptions;
			m_dbConn = db;

			ShowSQLImportDataSetupRet = ShowDialog();

			// Copied back whatever the dialog result, and Test Connect also rebuilds m_htOptions,
			// so a cancelled dialog can still return the selections that were current at the last
			// test.
			htOptions = m_htOptions;
			return ShowSQLImportDataSetupRet;
		}

		private void frmSQLImportDataManager_Load(object sender, System.EventArgs e)
		{
			System.Data.Common.DbConnection cRSConn = null;
			System.Data.Common.DbDataReader cRSdr = null;
			System.Data.Common.DbCommand cCmd = null;
			// A name made only of these characters, such as "{ }" or "[?]", trims to empty and is
			// left out of the combos.
			char[] charsToTrim = {
				' ',
				'{',
				'}',
				'(',
				')',
				'[',
				']',
				'?',
			};

			if (m_headerText != null)
				this.Text = m_headerText;

			cboFullImport.Items.Clear();
			cboPartialImport.Items.Clear();
			cboActivityImport.Items.Clear();

			try
			{
				// NONE is added first with ID "-1", so index 0 is always NONE, and it exists even
				// if the query below fails.
				cboFullImport.Items.Add(new DataManagerBase.ItemWithID("NONE",
																															Conversions.ToString(-1)));
				cboPartialImport.Items.Add(new DataManagerBase.ItemWithID("NONE",
																															Conversions.ToString(-1)));
				cboActivityImport.Items.Add(new DataManagerBase.ItemWithID("NONE",
																																	 Conversions.ToString(-1)));

				string connectionstring = "";
				cRSConn = m_dbConn.CreateDbConnection(ref connectionstring);
				cRSConn.Open();

				cCmd = m_dbConn.NewDbCommand("SELECT name, id from startup_import_databases", cRSConn);
				cRSdr = cCmd.ExecuteReader();

				if (cRSdr.HasRows)
				{
					while (cRSdr.Read())
					{
						//Excludes entries with an empty Name
						if (cRSdr["name"].ToString().Trim(charsToTrim) != "")
						{
							cboFullImport.Items.Add(new DataManagerBase.ItemWithID(cRSdr["name"].ToString(),
																																		 Conversions.ToString(cRSdr["id"])));
							cboPartialImport.Items.Add(new DataManagerBase.ItemWithID(cRSdr["name"].ToString(),
																																				Conversions.ToString(cRSdr["id"])));
							cboActivityImport.Items.Add(new DataManagerBase.ItemWithID(cRSdr["name"].ToString(),
																																				 Conversions.ToString(cRSdr["id"])));
						}
					}
					cRSdr.Close();
				}

				// These selections raise SelectedIndexChanged, but m_bLoadingForm is still true,
				// so the handler returns without a lookup.
				cboFullImport.SelectedIndex = 0;
				cboPartialImport.SelectedIndex = 0;
				cboActivityImport.SelectedIndex = 0;
			}
			catch (System.Exception ex)
			{
				// The form still opens after a failure; the combos keep whatever entries were
				// added before the exception.
				string arrMsg = "Failed to Fill combo box: " + ex.Message;
				ReportStatus(arrMsg);
			}
			finally
			{
				// Disposes the command and closes the connection whether the query succeeded or
				// not.
				if (cCmd != null)
				{
					cCmd.Dispose();
					cCmd = null;
				}

				if (cRSConn != null)
				{
					if (cRSConn.State == ConnectionState.Open)
						cRSConn.Close();
					cRSConn.Dispose();
					cRSConn = null;
				}
			}

			// Conversions.ToInteger here is outside the try above, so a stored value that does not
			// convert to an integer raises from the Load handler.
			if (m_htOptions != null)
			{
				System.Windows.Forms.ComboBox cbo;
				if (m_htOptions.ContainsKey("full_import_name"))
				{
					cbo = cboFullImport;
					// SetComboEntry takes the combo by ref; assigning it back goes through the
					// property setter, which detaches and reattaches the handler, leaving one
					// subscription.
					DataManagerBase.ItemWithID.SetComboEntry(ref cbo,
																									Conversions.ToInteger(m_htOptions["full_import_name"]), false);
					cboFullImport = cbo;
				}
				else
				{
					cboFullImport.SelectedIndex = 0;
				}

				if (m_htOptions.ContainsKey("partial_import_name"))
				{
					cbo = cboPartialImport;
					DataManagerBase.ItemWithID.SetComboEntry(ref cbo,
																									Conversions.ToInteger(m_htOptions["partial_import_name"]), false);
					cboPartialImport = cbo;
				}
				else
				{
					cboPartialImport.SelectedIndex = 0;
				}

				if (m_htOptions.ContainsKey("activity_import_name"))
				{
					cbo = cboActivityImport;
					DataManagerBase.ItemWithID.SetComboEntry(ref cbo,
																									 Conversions.ToInteger(m_htOptions["activity_import_name"]), false);
					cboActivityImport = cbo;
				}
				else
				{
					cboActivityImport.SelectedIndex = 0;
				}
			}
			else
			{
				cboFullImport.SelectedIndex = 0;
				cboPartialImport.SelectedIndex = 0;
				cboActivityImport.SelectedIndex = 0;
			}

			// Cleared last so that only selections made by the user from now on trigger the
			// connection-string lookup.
			m_bLoadingForm = false;
		}
		/// <summary>
		/// The message is prefixed with the long time string; the label is set to cyan and bold,
		/// the UI thread sleeps 200 ms, and Update then paints the highlight before the saved back
		/// colour and regular font are restored for the next repaint.
		/// </summary>
		private void ReportStatus(string sStatus)
		{
			lblStatus.Text = DateAndTime.Now.ToLongTimeString() + " : " + sStatus;
			System.Drawing.Color clrFore = lblStatus.BackColor;
			lblStatus.BackColor = System.Drawing.Color.Cyan;
			lblStatus.Font = new System.Drawing.Font(lblStatus.Font.FontFamily, lblStatus.Font.Size, System.Drawing.FontStyle.Bold);
			System.Threading.Thread.Sleep(200);
			this.Update();
			lblStatus.BackColor = clrFore;
			lblStatus.Font = new System.Drawing.Font(lblStatus.Font.FontFamily, lblStatus.Font.Size, System.Drawing.FontStyle.Regular);
		}
		/// <summary>
		/// Rebuilds m_htOptions from the current combos each time, so a test uses unsaved
		/// selections rather than what was loaded.
		/// </summary>
		private void CreateOrLoadTestConnect()
		{
			if (_testSQLDM == null)
			{
				_testSQLDM = new SQLImportDataManager();
			}

			//Settings might have been updated since last time, so reload
			BuildOptionsHashTable();
			_testSQLDM.SetSettings(m_htOptions, m_dbConn);
		}

		/// <summary>
		/// A selected item gives its ID through late binding, a string such as "-1" for NONE, while
		/// no selection stores the integer -1; Load converts either form with
		/// Conversions.ToInteger.
		/// </summary>
		private void BuildOptionsHashTable()
		{
			m_htOptions = new Hashtable();
			//Full Import CBO
			if (cboFullImport.SelectedItem != null)
			{
				m_htOptions["full_import_name"] = NewLateBinding.LateGet(cboFullImport.SelectedItem, null, "ID", new object[] {
				}, null, null, null);
			}
			else
			{
				m_htOptions["full_import_name"] = -1;
			}

			//Partial ImportCBO
			if (cboPartialImport.SelectedItem != null)
			{
				m_htOptions["partial_import_name"] = NewLateBinding.LateGet(cboPartialImport.SelectedItem, null, "ID", new object[] {
				}, null, null, null);
			}
			else
			{
				m_htOptions["partial_import_name"] = -1;
			}

			//Activity Import CBO
			if (cboActivityImport.SelectedItem != null)
			{
				m_htOptions["activity_import_name"] = NewLateBinding.LateGet(cboActivityImport.SelectedItem, null, "ID", new object[] {
				}, null, null, null);
			}
			else
			{
				m_htOptions["activity_import_name"] = -1;
			}

		}
		/// <summary>
		/// GetStatus receives the manager itself plus an error string by ref; on false the returned
		/// message is shown on a second line of the status label.
		/// </summary>
		private void btnTestConnect_Click(object sender, System.EventArgs e)
		{
			CreateOrLoadTestConnect();

			string errMsg = "";
			if (_testSQLDM.GetStatus(_testSQLDM, ref errMsg))
			{
				ReportStatus("Connection Success!");
			}
			else
			{
				ReportStatus("Connection Failure! \r\n" + errMsg);
			}
		}

		/// <summary>
		/// The options table is built before DialogResult is set, because setting it closes the
		/// modal form and ShowSQLImportDataSetup then returns that table.
		/// </summary>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			BuildOptionsHashTable();
			this.DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// The flag stops the reset to NONE from triggering lookups; the shared connection string
		/// text box keeps its current contents.
		/// </summary>
		private void btnDefaults_Click(object sender, System.EventArgs e)
		{
			m_bLoadingForm = true;
			cboFullImport.SelectedIndex = 0;
			cboPartialImport.SelectedIndex = 0;
			cboActivityImport.SelectedIndex = 0;
			m_bLoadingForm = false;
		}

		private void ComboImportSelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (m_bLoadingForm)
				return;

			// The sender is read through late binding, so any of the three combos works; an empty
			// selection does nothing.
			if (NewLateBinding.LateGet(sender, null, "SelectedItem", new object[] {
			}, null, null, null) != null)
			{
				DataManagerBase.ItemWithID cboPlugin = (DataManagerBase.ItemWithID)(NewLateBinding.LateGet(sender, null,
																																																	 "SelectedItem", new object[] {
	}, null, null, null));

				// NONE (ID -1) has no table row, so no lookup is made for it.
				if (Conversions.ToDouble(cboPlugin.ID) != -1)
				{
					string sErr = "";
					// sErr is not examined; a null result or zero rows leaves the text box
					// unchanged.
					System.Data.DataRowCollection rows = m_dbConn.GetDataRowsBySQL("SELECT * FROM startup_import_databases where id=" + Conversions.ToInteger(cboPlugin.ID).ToString(), null, null, ref sErr);

					if (rows != null && rows.Count >= 1)
					{
						// A null column becomes "", and a blank or whitespace string does not
						// overwrite what the user already typed.
						string connstring = Ralvaria.Utilities.modGeneral.NullToString(rows[0]["connection_string"], "");
						if (!string.IsNullOrWhiteSpace(connstring))
						{
							txtSharedConnectionString.Text = connstring;
							ReportStatus("Connection String Updated");
						}
					}
				}
			}
		}

		/// <summary>
		/// Returns -1 when the combo has no selection or NONE is chosen; otherwise returns the
		/// UPDATE's affected-row count, 0 if the id no longer exists. Exceptions from opening or
		/// executing are not caught here, and sErr is never written.
		/// </summary>
		private int SetImportConnectionString(System.Windows.Forms.ComboBox cbo, string sConn, ref string sErr)
		{
			int SetImportConnectionStringRet = default(int);
			if (cbo.SelectedItem == null)
			{
				SetImportConnectionStringRet = -1;
			}
			else
			{
				DataManagerBase.ItemWithID item = (DataManagerBase.ItemWithID)cbo.SelectedItem;
				if (Conversions.ToDouble(item.ID) == -1)
				{
					SetImportConnectionStringRet = -1;
				}
				else
				{
					string connstring = "";
					System.Data.Common.DbConnection cnn = m_dbConn.CreateDbConnection(ref connstring);
					cnn.Open();

					System.Data.Common.DbCommand cmd = m_dbConn.NewDbCommand("UPDATE startup_import_databases set connection_string=@connection_string where id=@id", cnn);

					m_dbConn.AddNewDBParameter(ref cmd, "connection_string", sConn);
					m_dbConn.AddNewDBParameter(ref cmd, "id", Conversions.ToInteger(item.ID));

					int rowsAffected = cmd.ExecuteNonQuery();

					cnn.Close();
					cmd.Dispose();
					cnn.Dispose();

					SetImportConnectionStringRet = rowsAffected;
				}

			}
			return SetImportConnectionStringRet;
		}

		private void btnSetAllConnectionStrings_Click(object sender, System.EventArgs e)
		{

			// The confirmation box appears only when the text is empty; answering Yes proceeds to
			// write an empty string.
			if (txtSharedConnectionString.Text != "" || Interaction.MsgBox("Shared Connection String is Blank.  Are you sure?", MsgBoxStyle.YesNo, "Please Confirm") != MsgBoxResult.No)
			{
				int access = 0;
				int snapshot = 0;
				string access_err = "";
				string snapshot_err = "";
				string other_err = "";

				// The same string goes to each selected row; if two combos pick the same id, that
				// row is updated twice and both names are reported.
				access = SetImportConnectionString(cboFullImport, txtSharedConnectionString.Text, ref access_err);
				snapshot = SetImportConnectionString(cboPartialImport, txtSharedConnectionString.Text, ref snapshot_err);
				int other = SetImportConnectionString(cboActivityImport, txtSharedConnectionString.Text, ref other_err);

				string affected = "";

				// Example: Full on row 3, Partial on NONE, Activity on row 3 gives 1, -1, 1, so
				// affected becomes "Full, Activity, ".
				if (access > 0)
				{
					affected += "Full, ";
				}

				if (snapshot > 0)
				{
					affected += "Partial, ";
				}

				if (other > 0)
				{
					affected += "Activity, ";
				}
				// Trim must come first to drop the trailing space so TrimEnd can remove the comma,
				// turning "Full, Activity, " into "Full, Activity". With nothing updated the
				// message starts with a space.
				affected = affected.Trim();
				affected = affected.TrimEnd(',');
				ReportStatus(affected + " Connection Strings Set");
			}
		}
	}
}
