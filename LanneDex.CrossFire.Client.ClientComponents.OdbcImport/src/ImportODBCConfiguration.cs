/*
 * Edits the settings of an ODBC import source in a three-tab dialog: the data source and its
 * credentials, the source table and key, the record-selection query, the timestamp and delete
 * options, and the polling interval. The two-argument constructor clones the source's ConfigInfo
 * and binds the clone. Every handler reads and writes that clone, and only a successful
 * buttonSaveAndClose_Click assigns it back to the import source. Picking a DSN and testing the
 * connection lists tables, views and synonyms through ImportODBCConfigurationService; leaving the
 * table list loads the columns, maps their type names to .NET types, fills the key, timestamp and
 * import-mode lists and builds the query control's column set. Handlers call one another, and
 * setting SelectedIndex or Checked in code re-enters them, so the order of the resets matters.
 */
using TORLEVO.Enterprise.Common.Services;
using LanneDex.CrossFire.Client.ClientComponents.Query;
using System;	
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Odbc;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.ClientComponents.OdbcImport.Properties;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
	
namespace LanneDex.CrossFire.Client.ClientComponents.OdbcImport
{
	public partial class ImportODBCConfiguration : Form, IClientComponentControlBuilder
    {
        /// <summary>
        /// Maps each column name of the selected table to its AliasColumns entry.
        /// AddColumnsToCollection fills it, CleanUpAfterDSNChange and ClearControlsOnTableChange
        /// empty it, and the same dictionary object is assigned to the clone's ColumnNames, so what
        /// is added here is what gets saved.
        /// </summary>
        private Dictionary<string, LanneDex.CrossFire.Common.Objects.OdbcImportConfig.AliasColumns> _columnCollection = new Dictionary<string, LanneDex.CrossFire.Common.Objects.OdbcImportConfig.AliasColumns>();
        private Dictionary<string, LanneDex.CrossFire.Common.Objects.OdbcImportConfig.AliasColumns> _columnCollectionClone = new Dictionary<string, LanneDex.CrossFire.Common.Objects.OdbcImportConfig.AliasColumns>();
        private List<string> _tables = new List<string>();
        /// <summary>
        /// The configuration as the import source held it when the dialog opened; the shown code
        /// reads it only for the table-change warning in cmbExtTables_Leave.
        /// </summary>
        private LanneDex.CrossFire.Common.Objects.ImportODBCSource.ConfigInfo _configInfo;
        /// <summary>
        /// Working copy that every control and handler edits. The binding sources point at it, and
        /// buttonSaveAndClose_Click assigns it to the import source only after all checks and
        /// SaveConfiguration pass.
        /// </summary>
        private LanneDex.CrossFire.Common.Objects.ImportODBCSource.ConfigInfo _configInfoClone;
        private IImportSource _importSource;
        /// <summary>
        /// Name of the DSN whose tables were last listed; btnTestConnection_Click lists tables
        /// again only when the chosen DSN differs from it or the table list is empty.
        /// </summary>
        private string _DSN;
        private DataTable _dtColumns;
        /// <summary>
        /// One row per row of the last field query, holding the column name and the full .NET type
        /// name. Rows for duplicate column names stay null, which GetDataSet skips; the array is
        /// also handed to ClassOdbc.Fields.
        /// </summary>
        private string[,] _fields;
        /// <summary>
        /// Lower bound, in seconds, on minutes * 60 + seconds of the polling interval; the load
        /// also uses it as the minimum of the record limit.
        /// </summary>
        private const int _minPollingInterval = 10;
        private bool _validateQuery;
        private ImportODBCConfigurationService _configService = new ImportODBCConfigurationService();
        private ImportAutomationMode _autoMode;
        private DataTable _dtQueryControlTable = new DataTable();
        private QueryExpression _qryExpression;
        private string _queryFromQueryControl = string.Empty;
        /// <summary>
        /// Rows of key, prefix and suffix. ValidateTableNameForSpaces fills empty prefix and suffix
        /// boxes from the first row whose key occurs in the second entry of _isTrusted.
        /// </summary>
        private string[,] _prefixAndSuffix = new string[,] { { "sql", "[", "]" }, { "ms", "[", "]" }, { "800", "", "" } };
        private OdbcConnection _connection = new OdbcConnection();
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView _dataGridViewCriteria;
        /// <summary>
        /// Result of GetDSNAuthentication: entry 0 decides whether the credential boxes are
        /// enabled, and entry 1 is matched against the _prefixAndSuffix keys. Until
        /// UpdateControlStates runs it holds the No value and an empty string.
        /// </summary>
        private string[] _isTrusted = new string[2] { Resources.DSN_IsTrustedConnection_No, string.Empty };
        /// <summary>
        /// Columns of the unique index found on the current table. While the list is not empty,
        /// SaveConfiguration saves these columns as the key instead of the single picked column.
        /// </summary>
        private List<string> _primaryKeys = new List<string>();
        /// <summary>
        /// Timestamp list index kept when unchecking the timestamp box reset the list to the
        /// placeholder. chkTimeStamp_MouseClick restores it when it refuses the uncheck, then sets
        /// it back to -1.
        /// </summary>
        private int _previousSelectedTimeStampIdx = -1;
        /// <summary>
        /// True once the columns of a real table have been loaded; a DSN change sets it false, so
        /// saving first reloads the fields through cmbExtTables_Leave.
        /// </summary>
        private bool _isFieldsLoaded;
        /// <summary>
        /// Schema rows from the last ListExternalTables call. When that method returns, the field
        /// holds the views result, and CreateAliasForTableBadNames scans its Table_Name values for
        /// name clashes.
        /// </summary>
        private DataTable _schemaTable;
		public ImportODBCConfiguration()
		{
			this.InitializeComponent();	
			
			// Data sources are listed only when no ODBCSampleRecords form is open. This
			// constructor sets no configuration, so the clone stays null and the handlers that
			// check for it return early.
			if(Application.OpenForms.OfType<ODBCSampleRecords>().Count() == 0)
			{
			 	ShowDataSources(cmbDSN);
			}		
		}
		
		public ImportODBCConfiguration(IImportSource importSource, ImportAutomationMode autoMode)
		{
			this._importSource	= importSource;
			this._configInfo = importSource.Configuration as LanneDex.CrossFire.Common.Objects.ImportODBCSource.ConfigInfo;
			// The clone is made before InitializeComponent and ShowDataSources, because selecting
			// the DSN placeholder raises cmbDSN_SelectedIndexChanged, and that handler reads the
			// clone.
			_configInfoClone = _configInfo.Clone() as LanneDex.CrossFire.Common.Objects.ImportODBCSource.ConfigInfo;
			this.InitializeComponent();
			ShowDataSources(cmbDSN);
			_autoMode = autoMode;
			// Log file mode turns the polling controls and Stay connected off; any other mode
			// turns them on.
			DisablePollTab(autoMode);
			// The designer bound these sources to types. Pointing them at the clone's objects
			// makes the bound boxes edit the clone, and BindingSourceEndEdit later commits their
			// pending edits.
			connectionConfigurationBindingSource.DataSource = _configInfoClone.ODBCConfig.Connection;
			configBindingSource.DataSource = _configInfoClone;
			DSNConfigBindingSource.DataSource = _configInfoClone.ODBCConfig;
		}

		#region Events
		/// <summary>
		/// This function displays the dsn's on the data source combo box of the import configuration form
		/// </summary>
		/// <param name="cmbDSN"></param>
		public void ShowDataSources(System.Windows.Forms.ComboBox cmbDSN)
		{
			if (_configService == null)
			{
				_configService = new ImportODBCConfigurationService();
			}

			// The clone's ConnectionId is reset to 0 before the DSN list is requested, as the
			// table and field queries below also do.
			if (_configInfoClone != null)
			{
				_configInfoClone.ODBCConfig.Connection.ConnectionId = 0;
			}

			// Without a configuration (the parameterless constructor) an empty one carries the request.
			foreach (string i in _configService.GetServerDSNs(CultureInfo.CurrentCulture, _configInfoClone ?? new LanneDex.CrossFire.Common.Objects.ImportODBCSource.ConfigInfo()).Keys)
			{
				// The DSN names are the keys of the returned dictionary, added in its enumeration
				// order.
				cmbDSN.Items.Add(i);				
			}			
			
			// The placeholder goes first and is selected. ValidateCredentials and
			// ValidateConfigurationTab treat index 0 as no DSN chosen, and the
			// SelectedIndexChanged this raises is ignored for the placeholder.
			cmbDSN.Items.Insert(0, Resources.DefaultDSNName.ToString());
			cmbDSN.SelectedIndex = 0;
		}

		/// <summary>
		/// This function retrieves the tables on the data source of the selected dsn and shows them on the ExternalTables combo box of the Configuration tab
		/// </summary>
		/// <param name="cmbExtTables"></param>
		/// <param name="configInfoClone"></param>
		public void ListExternalTables(System.Windows.Forms.ComboBox cmbExtTables, LanneDex.CrossFire.Common.Objects.ImportODBCSource.ConfigInfo configInfoClone)
		{
			try
			{
				configInfoClone.ODBCConfig.Connection.ConnectionId = 0;
                // DoEvents lets the form repaint before the wait cursor covers the three service
                // calls.
                Application.DoEvents();
                Cursor.Current = Cursors.WaitCursor;
                IList<ExternalSchemaObj> tableNameList = new List<ExternalSchemaObj>();
				// The error and the list are cleared first, so an empty or failed listing leaves
				// no tables from an earlier DSN.
				connectConfigurationErrorProvider.SetError(cmbExtTables, string.Empty);
				cmbExtTables.Items.Clear();
				_schemaTable = _configService.GetExternalTables(CultureInfo.CurrentCulture, configInfoClone);

                if (_schemaTable != null && _schemaTable.Rows.Count > 0)
				{
					for (int index = 0; index < _schemaTable.Rows.Count; index++)
					{
					    DataRow dr = _schemaTable.Rows[index];
                        // Columns 1 and 2 of each schema row are read as schema and name. A row
                        // with a schema becomes "schema.name", otherwise just the name; for
                        // example schema dbo and name Orders give "dbo.Orders".
                        string tableSchema = dr.ItemArray[1] != null ? dr.ItemArray[1].ToString() : "";
                        string tableName = dr.ItemArray[2] != null ? dr.ItemArray[2].ToString() : "";
					    if (!String.IsNullOrEmpty(tableSchema))
					    {
					        tableNameList.Add(new ExternalSchemaObj(string.Format("{0}.{1}", tableSchema, tableName), false));		
					    }                        
                        else
                        {
                            tableNameList.Add(new ExternalSchemaObj(tableName, false));
                        }
					}   
				}

                // Views are read the same way but get true as the second constructor argument,
                // where tables get false. This call overwrites the tables result in _schemaTable.
                _schemaTable = _configService.GetExternalViews(CultureInfo.CurrentCulture, configInfoClone);
                if (_schemaTable != null && _schemaTable.Rows.Count > 0)
                {
                    for (int index = 0; index < _schemaTable.Rows.Count; index++)
                    {
                        DataRow dr = _schemaTable.Rows[index];
                        string tableSchema = dr.ItemArray[1] != null ? dr.ItemArray[1].ToString() : "";
                        string tableName = dr.ItemArray[2] != null ? dr.ItemArray[2].ToString() : "";
                        if (!String.IsNullOrEmpty(tableSchema))
                        {
                            tableNameList.Add(new ExternalSchemaObj(string.Format("{0}.{1}", tableSchema, tableName), true));                            
                        }
                        else
                        {
                            tableNameList.Add(new ExternalSchemaObj(tableName, true));
                        }
                    }
                }

                // Synonyms arrive as finished names and are flagged like views.
                IList<string> synonyms = _configService.GetExternalSynonyms(CultureInfo.CurrentCulture, configInfoClone);
                if (synonyms != null && synonyms.Count > 0)
                {
                    foreach (string synonym in synonyms)
                    {                        
                        tableNameList.Add(new ExternalSchemaObj(synonym, true));                        
                    }
                }

                // All entries are sorted by Name into one list, so tables, views and synonyms
                // appear mixed alphabetically.
                cmbExtTables.Items.AddRange(tableNameList.OrderBy(i => i.Name).ToArray());

			    // The no-tables error is set before the placeholder is added, because the
			    // placeholder alone would make the count 1.
			    if (cmbExtTables.Items.Count == 0)
			    {
                    connectConfigurationErrorProvider.SetError(cmbExtTables, Resources.NoTables);			        
			    }

				// Placeholder at index 0, selected; ListExternalFields and
				// ValidateConfigurationTab read it as no table chosen.
				cmbExtTables.Items.Insert(0, Resources.DefaultComboValue.ToString());
				cmbExtTables.SelectedIndex = 0;
                Cursor.Current = Cursors.Default;
			}
			catch (Exception err)
			{
				// Any error from the service calls is shown through OnException.
				OnException(err);
			}
		}

		/// <summary>
		/// This function adds the columns of the selected table to the columns collection, picks up the columns to the primary key combo box.
		/// </summary>
		/// <param name="dtColumns"></param>
		public Dictionary<string, LanneDex.CrossFire.Common.Objects.OdbcImportConfig.AliasColumns> AddColumnsToCollection(DataTable dtColumns)
		{
			// _fields gets one row for every row of the field query, including the duplicate names
			// that are skipped below.
			this._fields = new string[dtColumns.Rows.Count, 2];

			if (dtColumns != null && dtColumns.Rows.Count > 0)
			{
				// An empty key list marks a fresh load, so both column dictionaries are cleared.
				// cmbExtTables_Leave always empties cmbPK through CleanUpAfterTableChange before
				// the fields are loaded.
				if (cmbPK.Items.Count == 0)
				{
					_columnCollection.Clear();
                    _columnCollectionClone.Clear();
				}

				for (int index = 0; index < dtColumns.Rows.Count; index++)
				{
					LanneDex.CrossFire.Common.Objects.OdbcImportConfig.AliasColumns aliasColumn = new LanneDex.CrossFire.Common.Objects.OdbcImportConfig.AliasColumns();
					string dbColumnType = dtColumns.Rows[index]["TYPE_NAME"].ToString();
					string columnName = dtColumns.Rows[index]["Column_Name"].ToString();
					DbType columnType = DbType.Object;
					// A name already in the dictionary is skipped, so the first row for a column
					// wins and the _fields row of the duplicate stays null.
					if (!(_columnCollection.ContainsKey(columnName)))
					{
					    // Example: TYPE_NAME "int" gives System.Int32 and DbType.Int32. A type
					    // name the mapper does not know gives System.Object, and then, if the
					    // result has a SQL_DATA_TYPE column, its code is tried through
					    // SQLtoSystemType; that cell is unboxed as short, so it must hold an
					    // Int16.
					    string systemType = DBtoSystemType(dbColumnType, out columnType);
					    if (systemType == typeof(Object).FullName && dtColumns.Rows[index].Table.Columns.Contains("SQL_DATA_TYPE"))
					    {
					        systemType = SQLtoSystemType((short)dtColumns.Rows[index]["SQL_DATA_TYPE"], out columnType);
					    }
					    this._fields[index, 0] = columnName;
						this._fields[index, 1] = systemType;
                        // Type.GetType finds these names because both mappers return only core
                        // library types.
                        Type type = Type.GetType(systemType);
					    // Key candidates are the columns whose type name IsFieldIndexable accepts,
					    // plus every 16, 32 or 64-bit integer column even if it does not.
					    if(IsFieldIndexable(dbColumnType) || type == typeof(short) || type == typeof(int) || type == typeof(long))
					    {
					        cmbPK.Items.Add(new LabeledItem(columnName, columnName));
					    }

                        // Timestamp candidates are date and numeric columns. Items read "Name
                        // (Type)", for example "Modified (DateTime)", the same text
                        // SaveConfiguration stores and ListExternalFields selects again.
                        switch (type.ToString())
                        {
                            case "System.DateTime":
                            case "System.Int16":
                            case "System.Int32":
                            case "System.Int64":
                            case "System.Decimal":
                            case "System.Double":
                            case "System.Single":
                                cmbTimeStamp.Items.Add((columnName + " (" + type.Name + ")"));
                                break;
                        }

                        // Import-mode candidates are integer, string and boolean columns, with the
                        // same "Name (Type)" text. Example: an int column Id is offered as "Id" in
                        // the key list and as "Id (Int32)" in both other lists.
                        switch (type.FullName)
                        {
                            case "System.Int16":
                            case "System.Int32":
                            case "System.Int64":
                            case "System.String":
                            case "System.Boolean":
                                cmbIMField.Items.Add(columnName + " (" + type.Name + ")");
                                break;
                        }                        

                        // AliasColumnName starts empty; CreateAliasForColumnBadNames is what sets
                        // it.
                        aliasColumn.DataType = dbColumnType;
						aliasColumn.AliasColumnName = string.Empty;
                        aliasColumn.AliasColumnDbType = columnType;
						_columnCollection.Add(columnName, aliasColumn);						
					}
				}
			}

			// The clone receives the dictionary itself, so later changes to _columnCollection show
			// in the saved configuration.
			_configInfoClone.ODBCConfig.Connection.ColumnNames = _columnCollection;
			return _columnCollection;
		}

		/// <summary>
		/// Shows the exception occured in the form.
		/// </summary>
		/// <param name="except"></param>
		private void OnException(Exception except)
		{
			// A CrossFireException carries its text in Fault.Message; any other exception uses
			// Message. The text is then placed in the ImportErrorException format.
			string errorMsg = except is CrossFireException ? ((CrossFireException)except).Fault.Message : except.Message;
			string displayMsg = String.Format(Resources.ImportErrorException, errorMsg);
			MessageBox.Show(this, displayMsg, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		/// <summary>
		/// This is the OnLoad event for the import odbc configuration form. All the form level operations happen here.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public void ImportODBCConfiguration_Load(object sender, EventArgs e)
		{
		    try
		    {
                SetToolTips();
                SetHelp();
                //Shows the current user operator details
                ShowCurrentOperatorDetails();
                // The order of these three items is fixed: SaveDeleteOption and ShowDeleteOpion
                // read index 1 as record by record and index 2 as delete after import.
                cmbDelete.Items.Add(Resources.DoNotDelete);
                cmbDelete.Items.Add(Resources.RecordDelete);
                cmbDelete.Items.Add(Resources.BulkDelete);
                // The record limit's minimum comes from the polling constant, 10. The polling
                // minimums drop to 0, so minutes and seconds may each be zero as long as their
                // total passes the check below.
                numericUpDownMaximumRecords.Minimum = _minPollingInterval;
                numericUpDownPollingIntervalMinutes.Minimum = new Decimal(0);
                numericUpDownPollingIntervalSeconds.Minimum = new Decimal(0);
                // Example: 0 minutes and 5 seconds total 5, below 10, so the seconds become 10; 1
                // minute and 0 seconds total 60 and are kept.
                Decimal pollingInterval = numericUpDownPollingIntervalSeconds.Value + numericUpDownPollingIntervalMinutes.Value * 60;
                if (pollingInterval < _minPollingInterval)
                {
                    numericUpDownPollingIntervalSeconds.Value = _minPollingInterval;
                }
                cmbDelete.SelectedIndex = 0;

                //If the DSN data name is not empty then this condition will be executed
                if (!string.IsNullOrEmpty(_configInfoClone.ODBCConfig.Connection.DSNName))
                {
                    // Remembering the saved DSN keeps btnTestConnection_Click from listing the
                    // tables of the same DSN again.
                    _DSN = _configInfoClone.ODBCConfig.Connection.DSNName;
                    // The saved DSN must be in the list. Selecting it raises
                    // cmbDSN_SelectedIndexChanged, which does no cleanup because the name equals
                    // the one in the clone.
                    if (cmbDSN.FindString(_configInfoClone.ODBCConfig.Connection.DSNName) != -1)
                    {
                        cmbDSN.SelectedItem = _configInfoClone.ODBCConfig.Connection.DSNName;
                        // Restore order: list the tables, select the saved table, load its fields
                        // through the leave handler, build the query control, then put back the
                        // saved numbers, which those steps do not set.
                        ListExternalTables(cmbExtTables, _configInfoClone);
                        cmbExtTables.SelectedIndex = cmbExtTables.Items.IndexOf(_configInfoClone.ODBCConfig.Connection.TableName);
                        cmbExtTables_Leave(sender, e);
                        SetQueryControl();
                        numericUpDownMaximumRecords.Value = _configInfoClone.ODBCConfig.Connection.NoOfRecordsToImport;
                        numericUpDownPollingIntervalMinutes.Value = _configInfoClone.PollingIntervalMinutes;
                        numericUpDownPollingIntervalSeconds.Value = _configInfoClone.PollingIntervalSecondes;
                    }
                    else
                    {
                        // A saved DSN that is no longer listed becomes an exception that the catch
                        // below shows in a message box.
                        throw new Exception(string.Format(Resources.DSNNotFound, _configInfoClone.ODBCConfig.Connection.DSNName.ToString()));
                    }
                }

                // Runs last, so the credential boxes follow the authentication of the DSN now
                // stored in the clone.
                UpdateControlStates();
		    }
		    catch(Exception err)
		    {				
				MessageBox.Show(err.Message,"Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
		    }
		}

        /// <summary>
        /// This function tests the connection of odbc import and shows the result message.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnTestConnection_Click(object sender, EventArgs e)
        {
            try
            {
                if (!ValidateCredentials())
                {
                    return;
                }

                // ClassOdbc.DBName takes the chosen DSN; it is compared with _DSN further down.
                ClassOdbc.DBName = cmbDSN.SelectedItem.ToString();
                // The difference is taken before the clone's DSN name is overwritten on the next
                // line.
                bool isDifferentDSN = _configInfoClone.ODBCConfig.Connection.DSNName != cmbDSN.SelectedItem.ToString();
                _configInfoClone.ODBCConfig.Connection.DSNName = cmbDSN.SelectedItem.ToString();
                _configInfoClone.ODBCConfig.Connection.DSNUserName = txtUsername.Text.Trim();
                _configInfoClone.ODBCConfig.Connection.DSNUserPassword = txtPassword.Text.Trim();

                // A new DSN, or no saved table at all, clears the table and the key so they cannot
                // refer to the previous source.
                if (isDifferentDSN || _configInfoClone.ODBCConfig.Connection.TableName == null)
                {
                    _configInfoClone.ODBCConfig.Connection.TableName = string.Empty;
                    _configInfoClone.ODBCConfig.Connection.PrimaryKey = null;
                }

                // This check uses a local service object, not the field of the same name.
                ImportODBCConfigurationService _configService = new ImportODBCConfigurationService();
                Application.DoEvents();
                Cursor.Current = Cursors.WaitCursor;

                // Success and failure show different messages; in both cases the method goes on to
                // list tables below.
                if (_configService.CheckConnection(System.Globalization.CultureInfo.CurrentCulture, _configInfoClone))
                {
                    MessageBox.Show(Resources.ODBCConnectVerified, Resources.ImportConfig, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                else
                {
                    MessageBox.Show(Resources.ODBCConnectionException, Resources.ImportConfig, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                Cursor.Current = Cursors.Default;
                // Lets ValidateTableNameForSpaces fill a default prefix and suffix once after this
                // test.
                _configInfoClone.ODBCConfig.Connection.IsPersistPrefixAndSuffix = true;

                // Example: the first test of DSN A, with _DSN empty, lists the tables and sets
                // _DSN to A; a second test of A with a filled list skips the listing.
                if (_DSN != ClassOdbc.DBName || cmbExtTables.Items.Count == 0)
                {
                    _DSN = ClassOdbc.DBName;
                    // Bound edits are committed before listing, so the clone the service reads
                    // holds the typed values.
                    BindingSourceEndEdit();
                    ListExternalTables(cmbExtTables, _configInfoClone);
                    cmbPK.Enabled = true;
                }
            }
            catch (Exception err)
            {
                OnException(err);
            }
        }

        /// <summary>
        /// When the user selects the tbale from the combo box of the table and leaves the control, this event will occur and shows the columns of the table and data types of the columns in a grid,
        /// Uniqueindex of the tables will be shown in the primary key combo box of the import odbc configuration form.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbExtTables_Leave(object sender, EventArgs e)
        {
            // With no selection, for example right after the list was cleared, there is nothing to
            // load.
            if (cmbExtTables.SelectedItem == null)
            {
                return;
            }
            try
            {
                // Choosing a real table clears the errors on the DSN and table boxes.
                if (cmbExtTables.SelectedItem.ToString() != Resources.DefaultComboValue)
                {
                    connectConfigurationErrorProvider.SetError(cmbDSN, string.Empty);
                    connectConfigurationErrorProvider.SetError(cmbExtTables, string.Empty);
                }
                // Warns only when the dialog opened with a saved table and the new choice differs
                // from both that table and the clone's current one. Example: saved table A, clone
                // table A, choice B shows the warning; Cancel selects A again and stops.
                if (_configInfo != null && !string.IsNullOrEmpty(_configInfo.ODBCConfig.Connection.TableName)
                   && cmbExtTables.SelectedItem.ToString() != Resources.DefaultComboValue && cmbExtTables.SelectedItem.ToString() != _configInfo.ODBCConfig.Connection.TableName
                   && cmbExtTables.SelectedItem.ToString() != _configInfoClone.ODBCConfig.Connection.TableName)
                {
                    if (MessageBox.Show(this, Resources.WarnTableChange, Resources.ImportConfig, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.Cancel)
                    {
                        cmbExtTables.SelectedIndex = cmbExtTables.Items.IndexOf(_configInfo.ODBCConfig.Connection.TableName);
                        return;
                    }
                }

                // The lists and options are reset first, then the fields of the new table are
                // loaded into them.
                CleanUpAfterTableChange();
                ListExternalFields();
                
                // The placeholder at index 0 leaves _isFieldsLoaded as it was.
                if (cmbExtTables.SelectedIndex != 0)
                {
                    _isFieldsLoaded = true;
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(this, err.Message, Resources.ImportConfig, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
		}

        //Method to clean up after the table change
        private void CleanUpAfterTableChange()
        {
            // May fill the default prefix and suffix, and may show the table-name warning, before
            // the lists are emptied.
            ValidateTableNameForSpaces();
            QueryCriteria.QueryExpression = null;
            cmbPK.Items.Clear();
            cmbTimeStamp.Items.Clear();
            cmbIMField.Items.Clear();
            // Delete is offered only when the selected entry passes
            // CanEnableDeleteAfterImportOption; the placeholder never does.
            cmbDelete.Enabled = CanEnableDeleteAfterImportOption();
            cmbDelete.SelectedIndex = 0;
            // Unchecking raises chkTimeStamp_CheckedChanged, which applies its own enable rules.
            chkTimeStamp.Checked = false;
        }

        /// <summary>
        /// if the control on the check box has been chnaged either by checking or unchecking the check box
        /// this method will be fired.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkTimeStamp_MouseClick(object sender, MouseEventArgs e)
        {
            // When MouseClick runs, the click has already toggled Checked, so a checked box means
            // the user just turned it on and there is nothing to refuse.
            if (chkTimeStamp.Checked)
            {
                return;
            }

            //if deleting records after import is impossible disallow change
            if (cmbPK.Text != Resources.DefaultComboValue.ToString() && !CanEnableDeleteAfterImportOption())
            {
                // Refuses the uncheck when a key is chosen but the source entry allows no delete,
                // because ValidateRecordsTab needs either a timestamp or a delete option.
                MessageBox.Show(Resources.NoDeleteOption, Resources.ImportConfig, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                chkTimeStamp.Checked = true;
                // Puts back the timestamp field that the uncheck handler had replaced by the
                // placeholder.
                if (_previousSelectedTimeStampIdx != -1)
                {
                    cmbTimeStamp.SelectedIndex = _previousSelectedTimeStampIdx;
                    this._previousSelectedTimeStampIdx = -1;
                }
            }
        }
        /// <summary>
        /// Based on selection the timestamp field available in the import configuration form will be enabled or disabled.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkTimeStamp_CheckedChanged(object sender, EventArgs e)
        {			
			// Checked: the timestamp list is on, and delete is forced to Do not delete and
			// disabled, since the two options exclude each other on this form.
			if (chkTimeStamp.Checked == true)
			{
				cmbTimeStamp.Enabled = true;
				// Logic of disabing of delete option depends on selection of time timeStamp
				cmbDelete.SelectedIndex = 0;
				cmbDelete.Enabled = false;
				return;
			}
			else
			{
                // Unchecked with a key chosen: the timestamp list goes off and delete is offered
                // if the source entry allows it. Without a key: a warning, and the timestamp list
                // stays on.
                if (cmbPK.Text != Resources.DefaultComboValue.ToString())
                {
                    cmbTimeStamp.Enabled = false;
                    cmbDelete.Enabled = CanEnableDeleteAfterImportOption();

                }
                else
                {
                    MessageBox.Show(Resources.NoDeleteNoPK, Resources.ImportConfig, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    cmbTimeStamp.Enabled = true;
                }
			} 

            // when you uncheck timestamp and selected field is table name, we need to change selection to 'Please select'
            if ((cmbExtTables.SelectedItem != null) && cmbExtTables.SelectedItem.ToString() == _configInfoClone.ODBCConfig.Connection.TableName &&  cmbTimeStamp.Items.Count > 0)
            {
                // When the selected table is the one in the clone, the chosen index is kept in
                // _previousSelectedTimeStampIdx and the list goes to the placeholder, so
                // chkTimeStamp_MouseClick can restore it.
                _previousSelectedTimeStampIdx = cmbTimeStamp.SelectedIndex;
                cmbTimeStamp.SelectedIndex = 0;
            }
		}

		private void ImportODBCConfiguration_FormClosing(object sender, FormClosingEventArgs e)
		{
			
		}

        /// <summary>
        /// This event is fired when the OK button of save and close is clicked in the import configuration,this event triggers saving the 
        /// configuration tab, records tab and polling tab details in the data base.
        /// This method also invokes the validation methods for the mandatory fields mentioned in the import tool.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void buttonSaveAndClose_Click(object sender, EventArgs e)
		{
            // A table chosen but never left has no fields loaded yet; calling the leave handler
            // loads them before anything is validated.
            if (!_isFieldsLoaded)
            {
                cmbExtTables_Leave(sender, e);
            }

            // The checks run in this order and stop at the first failure, showing the tab that
            // holds the problem: configuration, table name, query syntax, criteria without
            // operand, query control, record options, numeric boxes, then the save itself.
            if (!ValidateConfigurationTab(true))
			{                
                tabControl.SelectedTab = tabControl.TabPages[0];
                return;
            }

            if (!ValidateTableNameForSpaces())
            {
                tabControl.SelectedTab = tabControl.TabPages[0];
                return;
            }

            if (!QueryCriteria.ValidateQuery())
            {
                tabControl.SelectedTab = tabControl.TabPages[1];
                return;
            }

            if (!validateIgnoredFieldsInQueryControl())
            {
                return;
            }

            this._validateQuery = this.QueryCriteria.Validate();
			if (!this._validateQuery)
			{				
				return;
			}
			if (!ValidateRecordsTab(true))
			{				
			    tabControl.SelectedTab = tabControl.TabPages[1];
                return;
            }

			if (!ValidateNumericUpDownControls(true))
			{				
				return;
			}

			if (!SaveConfiguration())
			{
				return;
			}

		    // Only here does the import source receive the clone; every earlier return leaves the
		    // source's configuration property unassigned by this dialog.
		    _importSource.Configuration = _configInfoClone;
		    Close();
		}
        /// <summary>
        /// This function is fired when the tab is changed from the tabs in import configuration form and method invokes based in the selected tab it will shows the query and save the deafult values.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // An invalid query stops the rest, but the tab switch itself has already happened.
            if (!QueryCriteria.ValidateQuery())
            {
                return;
            }

            // Every tab switch writes the delete option and the query into the clone and rebuilds
            // the query control; SetQueryControl validates the configuration tab and can switch
            // back to it.
            SaveDeleteOption();
            SaveQueryCriteria();
            SetQueryControl();
           
            if (tabControl.SelectedTab == tabControl.TabPages[2])
            {
                // Scan is allowed only with a timestamp field chosen and ClassOdbc.ObjectState not
                // New. Example: index 2 with state New leaves the button disabled.
                bool scanButtonEnabled = false;

                if (cmbTimeStamp.SelectedIndex != 0 && ClassOdbc.ObjectState != Common.DataServiceLayer.ObjectState.New)
                {
                    scanButtonEnabled = true;
                }
                else if (cmbTimeStamp.SelectedIndex == 0)
                {
                    scanButtonEnabled = false;
                }
                else if (cmbTimeStamp.SelectedIndex != 0 && ClassOdbc.ObjectState == Common.DataServiceLayer.ObjectState.New)
                {
                    scanButtonEnabled = false;
                }

                btnScan.Enabled = scanButtonEnabled;
            }
           
        }

        private void cmbDSN_SelectedIndexChanged(object sender, EventArgs e)
		{
		    string selectedDsnName = cmbDSN.SelectedItem.ToString().Trim();
			//if the user selects another dsn name when data name already exists. Ask the user will he/she change the dsn name.
			if ((selectedDsnName != null && (selectedDsnName != Resources.DefaultDSNName) && (!string.IsNullOrEmpty(_configInfoClone.ODBCConfig.Connection.DSNName)))
				&& _configInfoClone.ODBCConfig.Connection.DSNName != selectedDsnName
			    && MessageBox.Show(this, Resources.WarnDSNChange, Resources.ImportConfig, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.Cancel)
			{
				// Cancel restores the previous DSN. That selection raises this handler again,
				// which then finds no change and does nothing.
				cmbDSN.SelectedItem = _configInfoClone.ODBCConfig.Connection.DSNName;
				return;
			}

            // Without a clone, as after the parameterless constructor, there is nothing to update.
            if (_configInfoClone == null)
            {
                return;
            }

			if (_configService == null)
			{
				_configService = new ImportODBCConfigurationService();
			}

		    // The placeholder and the DSN already in the clone cause no reset. Example: switching
		    // from A to B clears lists and credentials, stores B with ConnectionId 0, and
		    // refreshes the credential boxes.
		    if(_configInfoClone.ODBCConfig.Connection.DSNName != selectedDsnName && selectedDsnName != Resources.DefaultDSNName)
			{
                CleanUpAfterDSNChange();
                txtUsername.Text = string.Empty;
                txtPassword.Text = string.Empty;
				_configInfoClone.ODBCConfig.Connection.DSNName = selectedDsnName;
				_configInfoClone.ODBCConfig.Connection.ConnectionId = 0;
                UpdateControlStates();
			}		
		}

		private void UpdateControlStates()
		{
			if (_configInfoClone != null)
			{
				// Asks the service how the clone's DSN authenticates; unless entry 0 equals the
				// Yes value, user name and password are enabled. The array is kept for
				// ValidateTableNameForSpaces.
				this._isTrusted = this._configService.GetDSNAuthentication(CultureInfo.CurrentCulture, _configInfoClone);
				if (this._isTrusted[0] != Resources.DSN_IsTrustedConnection_Yes)
				{
					this.lblUsername.Enabled = this.txtUsername.Enabled = true;
					this.lblPwd.Enabled = this.txtPassword.Enabled = true;
				}
				else
				{
					this.lblUsername.Enabled = this.txtPassword.Enabled = false;
					this.lblPwd.Enabled = this.txtUsername.Enabled = false;
				}				
			}
        }

        //cleanup method after DSN change
        private void CleanUpAfterDSNChange()
        {
            connectConfigurationErrorProvider.SetError(cmbTimeStamp, string.Empty);
            // Clears the columns, the lists and the clone's timestamp and delete settings, so
            // nothing chosen for the old source carries over.
            this._columnCollection.Clear();
            _fields = new string[0, 0];
            cmbExtTables.Items.Clear();
            cmbPK.Items.Clear();
            cmbTimeStamp.Items.Clear();
            cmbIMField.Items.Clear();
            _configInfoClone.ODBCConfig.Connection.DeleteRecordByRecord = false;
            _configInfoClone.ODBCConfig.Connection.DeleteRecordsAfterImport = false;
            _configInfoClone.ODBCConfig.Connection.TimeStampField = string.Empty;
            chkTimeStamp.Checked = false;
            QueryCriteria.ClearExpression();
            // A saved query is kept only if its text contains the clone's table name, ignoring
            // case; with no table name it is dropped. Example: an expression mentioning "orders"
            // with TableName "Orders" is kept.
            if(!string.IsNullOrEmpty(_configInfoClone.ODBCConfig.Connection.QueryExpression))
            {
                if (_configInfoClone.ODBCConfig.Connection.TableName == null || !_configInfoClone.ODBCConfig.Connection.QueryExpression.ToLower().Contains(_configInfoClone.ODBCConfig.Connection.TableName.ToLower()))
                {
                    _configInfoClone.ODBCConfig.Connection.QueryExpression = "";
                }
            }
            txtPrefix.Text = string.Empty;
            txtSuffix.Text = string.Empty;
            // Makes Save and Close reload the fields before validating.
            _isFieldsLoaded = false;
        }

		private void cmbTimeStamp_Leave(object sender, EventArgs e)
		{
			connectConfigurationErrorProvider.SetError(cmbTimeStamp, string.Empty);
			// Reruns the checkbox logic, so leaving the list applies the same enable rules and may
			// reset the list to the placeholder.
			chkTimeStamp_CheckedChanged(sender, e);
		}
		/// <summary>
		/// On the click of Scan button, a scan request timestamp will be recorded in the db and a message will be displayed 
		/// regarding the time when will the scan be performed.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnScan_Click(object sender, EventArgs e)
		{
			if (MessageBox.Show(this, Resources.ImportWarningRescan, Resources.ImportConfig, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
			{
				// The placeholder at index 0 stores an empty timestamp field.
				if (this.cmbTimeStamp.SelectedIndex != 0)
				{
					_configInfoClone.ODBCConfig.Connection.TimeStampField = this.cmbTimeStamp.SelectedItem.ToString();
				}
				else
				{
					_configInfoClone.ODBCConfig.Connection.TimeStampField = string.Empty;
				}
				// The request is written only to the clone and is kept when Save and Close
				// succeeds. The button stays off until the next visit to the tab enables it again.
				_configInfoClone.FullScanRequestTimestamp = DateTime.UtcNow;
			    btnScan.Enabled = false;
			}					
		}

		private void cmbDelete_SelectedIndexChanged(object sender, EventArgs e)
		{
            // Do not delete frees the timestamp checkbox; any delete option unchecks and locks it,
            // which raises chkTimeStamp_CheckedChanged.
            if (cmbDelete.SelectedIndex == 0)
            {
                chkTimeStamp.Enabled = true;
            }
            else
            {
                chkTimeStamp.Enabled = false;
                chkTimeStamp.Checked = false;
                // The warning appears only while the Records tab is shown.
                if (tabControl.SelectedTab == tabControl.TabPages[1])
                {
                    MessageBox.Show(this, Resources.ReadOnlyDelete, Resources.ImportConfig, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }                
            }									
		}
        /// <summary>
        /// On click of view, a dialog with the preview of the modified first 1000 records will be displayed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
		private void btnView_Click(object sender, EventArgs e)
		{
            // The same query checks as on saving, then the query text is written so the preview
            // uses it.
            if (!QueryCriteria.ValidateQuery())
            {
                tabControl.SelectedTab = tabControl.TabPages[1];
                return;
            }

            if (!validateIgnoredFieldsInQueryControl())
            {
                return;
            }

            SaveQueryCriteria();

            // An unchecked timestamp clears the field and requests a full scan; the branch below
            // then sets the field from the list in any case.
            if (!chkTimeStamp.Checked)
            {
                _configInfoClone.ODBCConfig.Connection.TimeStampField = null;
                _configInfoClone.FullScanRequestTimestamp = DateTime.UtcNow;
            }

            // A changed timestamp field, or the placeholder, also requests a full scan. Example:
            // with "Modified (DateTime)" saved and the same item selected, this branch makes no
            // new request.
            if (this.cmbTimeStamp.SelectedIndex != 0)
            {
                if (this.cmbTimeStamp.SelectedItem.ToString() != _configInfoClone.ODBCConfig.Connection.TimeStampField)
                {
                    _configInfoClone.FullScanRequestTimestamp = DateTime.UtcNow;
                }
                _configInfoClone.ODBCConfig.Connection.TimeStampField = this.cmbTimeStamp.SelectedItem.ToString();
			}
			else
			{
				_configInfoClone.ODBCConfig.Connection.TimeStampField = string.Empty;
                _configInfoClone.FullScanRequestTimestamp = DateTime.UtcNow;
			}

            // Prefix, suffix and record limit are copied because the preview reads them from the
            // clone.
            _configInfoClone.ODBCConfig.Connection.Prefix = txtPrefix.Text.Trim();
            _configInfoClone.ODBCConfig.Connection.Suffix = txtSuffix.Text.Trim();
            _configInfoClone.ODBCConfig.Connection.NoOfRecordsToImport = Convert.ToInt32(numericUpDownMaximumRecords.Value);
            // The preview receives the clone itself and is shown modally over this form.
            OdbcImportPreviewRecordsForm records = new OdbcImportPreviewRecordsForm(_configInfoClone);
			records.ShowDialog(this);
		}

		private void numericUpDownPollingIntervalMinutes_ValueChanged(object sender, EventArgs e)
		{
            // Example: minutes going from 1 to 0 with 0 seconds gives a total of 0, so the seconds
            // become 10. That raises the seconds handler, which finds 10 and stops.
            Decimal pollingInterval = numericUpDownPollingIntervalSeconds.Value + numericUpDownPollingIntervalMinutes.Value * 60;
		    if (pollingInterval < _minPollingInterval)
		    {
		        numericUpDownPollingIntervalSeconds.Value = _minPollingInterval;
		    }            
		}

		private void numericUpDownPollingIntervalSeconds_ValueChanged(object sender, EventArgs e)
		{
            // Same rule as the minutes handler. Setting the seconds here raises this handler once
            // more, and it stops because 10 is not below 10.
            Decimal pollingInterval = numericUpDownPollingIntervalSeconds.Value + numericUpDownPollingIntervalMinutes.Value * 60;
		    if (pollingInterval < _minPollingInterval)
		    {
		        numericUpDownPollingIntervalSeconds.Value = _minPollingInterval;
		    }            
		}

		public void SetHelp()
		{
			// The namespace is the help file from HelpNameSpace, and F1 on the form opens the
			// topic named by HelpKeyWord.
			this.ConnectConfigurationHelpProvider.HelpNamespace = this.HelpNameSpace;
			this.ConnectConfigurationHelpProvider.SetHelpKeyword(this, this.HelpKeyWord);
			this.ConnectConfigurationHelpProvider.SetHelpNavigator(this, HelpNavigator.Topic);
			this.ConnectConfigurationHelpProvider.SetShowHelp(this, true);
		}

        //Method for saving the query criteria of the query control into the db.
        private void SaveQueryCriteria()
	    {	        
			// The whole expression is stored XML-encoded, which SetQueryControl decodes later; the
			// flat text built below is stored separately in Query.
			_configInfoClone.ODBCConfig.Connection.QueryExpression = QueryExpression.XmlEncode(QueryCriteria.QueryExpression);	

			string queryText = QueryCriteria.QueryExpression.WhereClause;
			ArrayList args = QueryCriteria.QueryExpression.WhereArgs;
			int index = 0;
			int idx;
			// Each '?' in the where clause is replaced by the next argument in order; DateTime
			// arguments are turned into local time and null becomes empty. Example: "Qty > ? AND
			// Code = ?" with 5 and "A" becomes "Qty > 5 AND Code = A". Replacing stops when the
			// arguments run out.
			while ((idx = queryText.IndexOf('?')) > 0 && index < args.Count)
			{
				object paramObject = args[index++];
				if (paramObject is DateTime)
				{
					paramObject = ((DateTime)paramObject).ToLocalTime();
				}
				// remove '?'
				queryText = queryText.Remove(idx, 1);
				// insert real parameter value
				queryText = queryText.Insert(idx, paramObject != null ? paramObject.ToString() : "");
			}

            if (!string.IsNullOrEmpty(queryText))
            {
                _configInfoClone.ODBCConfig.Connection.Query = queryText;
            }
            else
            {
                _configInfoClone.ODBCConfig.Connection.Query = string.Empty;
            }
			
            queryText = string.Empty;
			
		}

        /// <summary>
        /// Shows the operator who is editing the import (the read-only user box).
        /// </summary>
        private void ShowCurrentOperatorDetails()
        {
            CurrentOperator currentOperator = ClientComponentsManager.TheCurrentOperator;
            // Empty when there is no current operator or it has no data service object.
            txtUser.Text = currentOperator != null && currentOperator.DataServiceObject != null ? currentOperator.DataServiceObject.Name : string.Empty;
        }

        /// <summary>
        /// Writes the form's settings into the edited clone, the fields that the load reads from it: the data
        /// source and its credentials, the table, prefix, suffix and record limit, the key, the timestamp and
        /// import mode fields, the polling interval, the delete option and the query. False, after showing
        /// why, when a value cannot be taken.
        /// </summary>
        private bool SaveConfiguration()
        {
            try
            {
                // A null selection keeps the DSN or table already in the clone.
                if (cmbDSN.SelectedItem != null)
                {
                    _configInfoClone.ODBCConfig.Connection.DSNName = cmbDSN.SelectedItem.ToString();
                }
                _configInfoClone.ODBCConfig.Connection.DSNUserName = txtUsername.Text.Trim();
                _configInfoClone.ODBCConfig.Connection.DSNUserPassword = txtPassword.Text.Trim();
                if (cmbExtTables.SelectedItem != null)
                {
                    _configInfoClone.ODBCConfig.Connection.TableName = cmbExtTables.SelectedItem.ToString();
                }
                _configInfoClone.ODBCConfig.Connection.Prefix = txtPrefix.Text.Trim();
                _configInfoClone.ODBCConfig.Connection.Suffix = txtSuffix.Text.Trim();
                _configInfoClone.ODBCConfig.Connection.NoOfRecordsToImport = Convert.ToInt32(numericUpDownMaximumRecords.Value);
                // The key: the columns of the unique index found on the table, else the column picked in
                // the list (the placeholder is no LabeledItem); none picked gives an empty key.
                LabeledItem key = cmbPK.SelectedItem as LabeledItem;
                // Example: a unique index over CustId and OrderNo stores both names; a picked
                // column Id with no index stores only Id; the placeholder stores an empty list.
                _configInfoClone.ODBCConfig.Connection.PrimaryKey = key == null ? new List<string>()
                    : _primaryKeys.Count != 0 ? new List<string>(_primaryKeys) : new List<string> { key.ItemData.ToString() };
                // Items read "Name (Type)", the form the load selects and the import splits.
                _configInfoClone.ODBCConfig.Connection.TimeStampField = chkTimeStamp.Checked && cmbTimeStamp.SelectedIndex > 0 ? cmbTimeStamp.SelectedItem.ToString() : string.Empty;
                // The placeholder at index 0 stores an empty import-mode field.
                _configInfoClone.ODBCConfig.Connection.ImportModeField = cmbIMField.SelectedIndex > 0 ? cmbIMField.SelectedItem.ToString() : string.Empty;
                _configInfoClone.PollingIntervalMinutes = Convert.ToInt32(numericUpDownPollingIntervalMinutes.Value);
                _configInfoClone.PollingIntervalSecondes = Convert.ToInt32(numericUpDownPollingIntervalSeconds.Value);
                // The delete option and the query are written last, through the same methods a tab
                // change uses.
                SaveDeleteOption();
                SaveQueryCriteria();
                return true;
            }
            catch (Exception err)
            {
                // The error is shown, and false keeps the dialog open.
                OnException(err);
                return false;
            }
        }

        //Method for saving the delete option selected in the import configuration form.
        private void SaveDeleteOption()
        {
            // The two flags never both end true: index 1 sets record by record, index 2 sets
            // delete after import, and index 0 or a disabled list clears both and disables the
            // list.
            if (this.cmbDelete.SelectedIndex != 0 && cmbDelete.Enabled)
            {
                if (this.cmbDelete.SelectedIndex == 1)
                {
                    _configInfoClone.ODBCConfig.Connection.DeleteRecordByRecord = true;
                    _configInfoClone.ODBCConfig.Connection.DeleteRecordsAfterImport = false;
                }

                else if (this.cmbDelete.SelectedIndex == 2)
                {
                    _configInfoClone.ODBCConfig.Connection.DeleteRecordByRecord = false;
                    _configInfoClone.ODBCConfig.Connection.DeleteRecordsAfterImport = true;
                }
            }
            else
            {
                cmbDelete.Enabled = false;
                _configInfoClone.ODBCConfig.Connection.DeleteRecordByRecord = false;
                _configInfoClone.ODBCConfig.Connection.DeleteRecordsAfterImport = false;
            }
        }

        //Method for converting the data types of SQL to system type.
        private string SQLtoSystemType(int SQLDataType, out DbType dbType)
        {
            // Maps a numeric type code to a .NET type name and a DbType. Example: 4 gives
            // System.Int32 with DbType.Int32; 9, 10 and 11 all give System.DateTime, with Date,
            // Time and DateTime. -6 and every code not listed give System.Object with
            // DbType.Object.
            Type value = typeof(Object);
            switch (SQLDataType)
            {
                case (-11):
                    value = typeof(Guid);
                    dbType = DbType.Guid;
                    break;
                case (-10):
                case (-9):
                case -8:
                    value = typeof(String);
                    dbType = DbType.String;
                    break;
                case (-7):
                    value = typeof(bool);
                    dbType = DbType.Boolean;
                    break;
                case (-6):
                    dbType = DbType.Object;
                    break;
                case (-5):
                    value = typeof(Int64);
                    dbType = DbType.Int64;
                    break;
                case (-4):
                case (-3):
                case (-2):
                    value = typeof(byte[]);
                    dbType = DbType.Binary;
                    break;
                case -1:
                case 1:
                    value = typeof(String);
                    dbType = DbType.String;
                    break;
                case 2:
                case 3:
                    value = typeof(float);
                    dbType = DbType.Decimal;
                    break;
                case 4:
                    value = typeof(int);
                    dbType = DbType.Int32;
                    break;
                case 5:
                    value = typeof(Int16);
                    dbType = DbType.Int16;
                    break;
                case (6):
                case (7):
                case (8):
                    value = typeof(Double);
                    dbType = DbType.Double;
                    break;
                case (9):
                    value = typeof(DateTime);
                    dbType = DbType.Date;
                    break;
                case (10):
                    value = typeof(DateTime);
                    dbType = DbType.Time;
                    break;
                case (11):
                    value = typeof(DateTime);
                    dbType = DbType.DateTime;
                    break;                
                case (12):
                    value = typeof(String);
                    dbType = DbType.String;
                    break;
                default:
                    value = typeof(object);
                    dbType = DbType.Object;
                    break;
            }
            return value.FullName;
        }

        //If the field is not of the type text, date, binary, varbinary and has datatype other than object, then those fields can only be indexed.
        private bool IsFieldIndexable(string dtype)
        {
            // Example: "varchar" maps to String and is indexable; "ntext" is refused by its name;
            // "sql_variant" maps to Object and is refused. The name checks need an exact match,
            // while the mapping matches substrings.
            string dataType = dtype.ToLower();
            DbType dbColumnType = DbType.Object;
            return !(dataType.Equals("date") || dataType.Equals("text") || dataType.Equals("ntext") || dataType.Equals("varbinary") || dataType.Equals("binary") || DBtoSystemType(dataType, out dbColumnType) == typeof(System.Object).FullName);
        }

        //Method to convert the name of a database column type to the matching system type.
        private string DBtoSystemType(string dtype, out DbType dbColumnType)
        {
            // The checks run top to bottom on substrings, so the first hit wins and the order
            // decides the result: "bigint" must come before "int", and "timestamp" before "time",
            // so "timestamp" gives Byte[] rather than DateTime. Example: "datetime2" hits the
            // datetime branch.
            string dataType = dtype.ToLower();
            dbColumnType = DbType.Object;
            //checking the string with the list of datatypes comparing the enum values and the datatype string, asigning the enum values to the out variable to get the 
            //converted dbtype out of the method
            if(dataType.Contains("bigint"))
            {
                dbColumnType = DbType.Int64;
                return typeof(System.Int64).FullName;
            }

            if (dataType.Contains("bit"))
            {
                dbColumnType = DbType.Boolean;
                return typeof(System.Boolean).FullName;
            }

            if (dataType.Contains("timestamp"))
            {
                dbColumnType = DbType.Object;
                return typeof(System.Byte[]).FullName;
            }

            if (dataType.Contains("smalldatetime"))
            {
                dbColumnType = DbType.DateTime;
                return typeof(System.DateTime).FullName;
            }

            if (dataType.Contains("datetime"))
            {
                dbColumnType = DbType.DateTime;
                return typeof(System.DateTime).FullName;
            }

            if (dataType.Contains("date"))
            {
                dbColumnType = DbType.Date;
                return typeof(System.DateTime).FullName;
            }

            if (dataType.Contains("time"))
            {
                dbColumnType = DbType.Time;
                return typeof(System.DateTime).FullName;
            }

            if (dataType.Contains("decimal"))
            {
                dbColumnType = DbType.Decimal;
                return typeof(System.Decimal).FullName;
            }

            if (dataType.Contains("float"))
            {
                dbColumnType = DbType.Double;
                return typeof(System.Double).FullName;
            }

            if (dataType.Contains("image"))
            {
                dbColumnType = DbType.Object;
                return typeof(System.Byte[]).FullName;
            }
            
            if (dataType.Contains("int"))
            {
                dbColumnType = DbType.Int32;
                return typeof(System.Int32).FullName;
            }

            if (dataType.Contains("ntext"))
            {
                dbColumnType = DbType.String;
                return typeof(System.String).FullName;
            }

            if (dataType.Contains("real"))
            {
                dbColumnType = DbType.Single;
                return typeof(System.Single).FullName;
            }

            if (dataType.Contains("smallint"))
            {
                dbColumnType = DbType.Int16;
                return typeof(System.Int16).FullName;
            }

            if (dataType.Contains("tinyint"))
            {
                dbColumnType = DbType.Byte;
                return typeof(System.Byte).FullName;
            }
            
            if (dataType.Contains("smallmoney"))
            {
                dbColumnType = DbType.Decimal;
                return typeof(System.Decimal).FullName;
            }

            if (dataType.Contains("text"))
            {
                dbColumnType = DbType.String;
                return typeof(System.String).FullName;
            }
            
            if (dataType.Contains("binary"))
            {
                dbColumnType = DbType.Object;
                return typeof(System.Byte[]).FullName;
            }
            
            if (dataType.Contains("uniqueidentifier"))
            {
                dbColumnType = DbType.Guid;
                return typeof(System.Guid).FullName;
            }

            if (dataType.Contains("varbinary"))
            {
                dbColumnType = DbType.Object;
                return typeof(System.Byte[]).FullName;
            }

            if (dataType.Contains("varchar"))
            {
                dbColumnType = DbType.String;
                return typeof(System.String).FullName;
            }

            if (dataType.Contains("sql_variant"))
            {
                dbColumnType = DbType.Object;
                return typeof(System.Object).FullName;
            }

            if (dataType.Contains("money"))
            {
                dbColumnType = DbType.Decimal;
                return typeof(System.Decimal).FullName;
            }
            
            if (dataType.Contains("nchar"))
            {
                dbColumnType = DbType.String;
                return typeof(System.String).FullName;
            }
            
            if (dataType.Contains("nvarchar"))
            {
                dbColumnType = DbType.String;
                return typeof(System.String).FullName;
            }
            
            if (dataType.Contains("char"))
            {
                dbColumnType = DbType.String;
                return typeof(System.String).FullName;
            }

            if (dataType.Contains("counter"))
            {
                dbColumnType = DbType.Int32;
                return typeof(System.Int32).FullName;
            }

            if (dataType.Contains("guid"))
            {
                dbColumnType = DbType.Guid;
                return typeof(System.Guid).FullName;
            }

            if (dataType.Contains("currency"))
            {
                dbColumnType = DbType.Decimal;
                return typeof(System.Decimal).FullName;
            }

            if (dataType.Contains("double"))
            {
                dbColumnType = DbType.Double;
                return typeof(System.Double).FullName;
            }

            if (dataType.Contains("byte"))
            {
                dbColumnType = DbType.Byte;
                return typeof(System.Byte).FullName;
            }

            if (dataType.Contains("numeric"))
            {
                dbColumnType = DbType.Decimal;
                return typeof(System.Decimal).FullName;
            }

            // An unmatched name gives System.Object, which makes AddColumnsToCollection try the
            // SQL_DATA_TYPE code instead.
            dbColumnType = DbType.Object;
            return typeof(System.Object).FullName;	        
	    }
        
        //Disables the polling tab for the odbc import, is the import mode is logfile mode disbale the polling options.
        private void DisablePollTab(ImportAutomationMode autoMode)
        {
            if (autoMode == ImportAutomationMode.LogFile)
            {
                numericUpDownPollingIntervalMinutes.Enabled = false;
                numericUpDownPollingIntervalSeconds.Enabled = false;
				chkStayConnected.Enabled = false;
            }
            else
            {
                numericUpDownPollingIntervalMinutes.Enabled = true;
                numericUpDownPollingIntervalSeconds.Enabled = true;
				chkStayConnected.Enabled = true;
            }
        }

        /// <summary>
        /// Sets the tool tips of the form controls
        /// </summary>
        private void SetToolTips()
        {
            //tooltips for the form controls
            this.ConnectConfigurationToolTip.SetToolTip(this.tabConfiguration, Resources.tabPageConfiguration_ImportODBCConfiguration);
			this.ConnectConfigurationToolTip.SetToolTip(this.tabRecords, Resources.tabPageRecords_ImportODBCConfiguration);
			this.ConnectConfigurationToolTip.SetToolTip(this.tabSchedule, Resources.tabPagePolling_ImportODBCConfiguration);
			this.ConnectConfigurationToolTip.SetToolTip(txtUsername, Resources.txtUsernameToolTipText_ImportODBCConfiguration);
            this.ConnectConfigurationToolTip.SetToolTip(txtPassword, Resources.txtPasswordToolTipText_ImportODBCConfiguration);
            this.ConnectConfigurationToolTip.SetToolTip(txtPrefix, Resources.txtPrefixToolTipText_ImportODBCConfiguration);
            this.ConnectConfigurationToolTip.SetToolTip(txtSuffix, Resources.txtSuffixToolTipText_ImportODBCConfiguration);
            this.ConnectConfigurationToolTip.SetToolTip(txtUser, Resources.txtUserToolTipText_ImportODBCConfiguration);
            this.ConnectConfigurationToolTip.SetToolTip(txtPartition, Resources.txtPartitionToolTipText_ImportODBCConfiguration);
            this.ConnectConfigurationToolTip.SetToolTip(cmbDSN, Resources.cmbDSNToolTipText_ImportODBCConfiguration);
            this.ConnectConfigurationToolTip.SetToolTip(cmbExtTables, Resources.cmbExtTablesToolTipText_ImportODBCConfiguration);
            this.ConnectConfigurationToolTip.SetToolTip(cmbPK, Resources.cmbPKToolTipText_ImportODBCConfiguration);
            this.ConnectConfigurationToolTip.SetToolTip(cmbTimeStamp, Resources.cmbTimeStamp_ImportODBCConfiguration);
            this.ConnectConfigurationToolTip.SetToolTip(cmbDelete, Resources.cmbDelete_ImportODBCConfiguration);
            this.ConnectConfigurationToolTip.SetToolTip(chkTimeStamp, Resources.chkTimeStamp_ImportODBCConfiguration);
            this.ConnectConfigurationToolTip.SetToolTip(this.chkStayConnected, Resources.ChkStayConnected_ImportODBCConfiguration);
            this.ConnectConfigurationToolTip.SetToolTip(numericUpDownPollingIntervalMinutes, Resources.numericUpDownPollingIntervalMinutes_ImportODBCConfiguration);
            this.ConnectConfigurationToolTip.SetToolTip(numericUpDownPollingIntervalSeconds, Resources.numericUpDownPollingIntervalSeconds_ImportODBCConfiguration);
            this.ConnectConfigurationToolTip.SetToolTip(numericUpDownMaximumRecords, Resources.numericUpDownMaximumRecordsToolTipText_ImportODBCConfiguration);
            this.ConnectConfigurationToolTip.SetToolTip(this.btnTestConnection, Resources.btnConnectToolTipText_ImportODBCConfiguration);
            this.ConnectConfigurationToolTip.SetToolTip(this.btnView, Resources.btnViewToolTipText_ImportODBCConfiguration);
            this.ConnectConfigurationToolTip.SetToolTip(this.btnScan, Resources.btnScanToolTipText_ImportODBCConfiguration);
        }

        /// <summary>
        /// Sets the delete option to do not delete and disables the radio buttons if the primary key is none, or empty
        /// SelectedIndex indicates the status of delete radio buttons 
        /// if Equals 0 - Do not Delete,
        /// if Equals 1 - Record By Record,
        /// if Equals 2 - After Import
        /// </summary>
        private void ShowDeleteOpion()
        {
            // Index 0 is not always the placeholder: when a unique index was found,
            // ListExternalFields fills the list with that entry alone, and this test lets it
            // through by its text. The saved delete flags then decide the index; with a timestamp
            // checked, delete stays disabled.
            if (cmbPK.SelectedIndex != 0 || cmbPK.SelectedItem.ToString() != Resources.DefaultComboValue.ToString())
            {
                if (!chkTimeStamp.Checked && cmbPK.SelectedText != Resources.DefaultComboValue.ToString())
                {
                    // When the source entry allows no delete, the list is left as it is.
                    if (CanEnableDeleteAfterImportOption())
                    {
                        cmbDelete.Enabled = true;

                        if (_configInfoClone.ODBCConfig.Connection.DeleteRecordByRecord)
                        {
                            cmbDelete.SelectedIndex = 1;
                        }
                        else if (_configInfoClone.ODBCConfig.Connection.DeleteRecordsAfterImport)
                        {
                            cmbDelete.SelectedIndex = 2;
                        }
                        else
                        {
                            cmbDelete.SelectedIndex = 0;
                        }
                    }
                }
                else
                {
                    cmbDelete.Enabled = false;
                }
            }
            else
            {
                // With the placeholder chosen as key, delete is forced to Do not delete and
                // disabled.
                cmbDelete.SelectedIndex = 0;
                cmbDelete.Enabled = false;
            }

           
        }
        /// <summary>
        /// Validates the configuration tab, if validation fails it will send a warning message.
        /// </summary>
        /// <param name="completeValidation"></param>
        /// <returns></returns>
        private bool ValidateConfigurationTab(bool completeValidation)
        {           
            // Bound edits are committed first, so the checks and any later save see the typed
            // values.
            BindingSourceEndEdit();

            if (!ValidateCredentials())
            {
                return false;
            }
           
            connectConfigurationErrorProvider.SetError(txtUsername, string.Empty);
            connectConfigurationErrorProvider.SetError(txtPassword, string.Empty);

            //dsn name should not be blank
            if (cmbDSN.SelectedItem == null || cmbDSN.SelectedIndex == 0)
            {
                // No selection or the placeholder fails; the first tab is shown so the error icon
                // can be seen.
                tabControl.SelectedTab = tabControl.TabPages[0];
                connectConfigurationErrorProvider.SetError(cmbDSN, Resources.DSNNameBlank);
                return false;
            }

            connectConfigurationErrorProvider.SetError(cmbDSN, string.Empty);

            //external table should not be blank
            if (cmbExtTables.SelectedIndex == -1 || cmbExtTables.Text == Resources.DefaultComboValue.ToString())
            {
                // No selection (-1) or the placeholder text fails.
                connectConfigurationErrorProvider.SetError(cmbExtTables, Resources.ExternalTableNull);
                tabControl.SelectedTab = tabControl.TabPages[0];
                return false;
            }
                       
            return true;
        }

        //comitting the control changes to the bingsource objects.
        private void BindingSourceEndEdit()
        {
            // Pushes the pending control edits of all three sources into the clone objects set in
            // the constructor.
            configBindingSource.EndEdit();
            DSNConfigBindingSource.EndEdit();
            connectionConfigurationBindingSource.EndEdit();

            
        }

        //Method to congigure the fields of a selected table, it adds the columns to the grid and column collection
        private void ListExternalFields()
        {
            try
            {
                // The placeholder at index 0 loads nothing and leaves the lists as they are.
                if (cmbExtTables.SelectedIndex != 0)
                {
                    // Runs before TableName is updated, because it compares the new choice with
                    // the old name.
                    ClearControlsOnTableChange();
                    CreateAliasForTableBadNames(_schemaTable);
                    
                    // Choosing a different table drops the saved query expression.
                    if (_configInfoClone.ODBCConfig.Connection.TableName != cmbExtTables.SelectedItem.ToString())
                    {
                        _configInfoClone.ODBCConfig.Connection.QueryExpression = "";
                    }

                    _configInfoClone.ODBCConfig.Connection.TableName = cmbExtTables.SelectedItem.ToString();
                    DataTable dtPrimaryKeys = new DataTable();
                    ClassOdbc.TableName = cmbExtTables.SelectedItem.ToString();            
                    // ConnectionId goes back to 0 before the field and index queries.
                    _configInfoClone.ODBCConfig.Connection.ConnectionId = 0; 
                    Cursor.Current = Cursors.WaitCursor;
                    this._dtColumns = _configService.GetExternalFields(CultureInfo.CurrentCulture, _configInfoClone);
                    dtPrimaryKeys = _configService.GetIndexes(CultureInfo.CurrentCulture, _configInfoClone);           
                    Cursor.Current = Cursors.Default;
                    // Order matters: the columns fill the lists, the placeholders go in at index
                    // 0, and ClassOdbc.Fields is set only after SetDefaultValuesForControls has
                    // cleared it.
                    this.AddColumnsToCollection(this._dtColumns);
                    this.SetDefaultValuesForControls();
                    ClassOdbc.Fields = this._fields;
                    string indexColumn = string.Empty;
                    int indexFound = 0;
                    // the key columns are those of the index found on this table only
                    _primaryKeys.Clear();

                    // For each index row, a view filtered on that row's value in column 5 gathers
                    // its sibling rows; those with Non_Unique "0" add their column 8 value, joined
                    // with dots. The first group yielding a column replaces the key list with one
                    // LabeledItem (joined text, INDEX_NAME as data) and ends the loop. Example:
                    // CustId and OrderNo give "CustId.OrderNo".
                    if (dtPrimaryKeys != null && dtPrimaryKeys.Rows.Count > 0)
                    {
                        foreach (DataRow drIndex in dtPrimaryKeys.Rows)
                        {
                            DataView dvIndex = dtPrimaryKeys.DefaultView;
                            dvIndex.RowFilter = dtPrimaryKeys.Columns[5].ColumnName.ToString() + "='" + drIndex[dtPrimaryKeys.Columns[5].ColumnName.ToString()] + "'";

                            foreach (DataRowView drFilterRowView in dvIndex)
                            {

                                if (drFilterRowView["Non_Unique"].ToString() == "0")
                                {
                                    if (indexColumn == string.Empty)
                                    {
                                        indexColumn = drFilterRowView.Row[8].ToString();
                                        _primaryKeys.Add(drFilterRowView.Row[8].ToString());
                                    }
                                    else
                                    {
                                        indexColumn = indexColumn + "." + drFilterRowView.Row[8];
                                        _primaryKeys.Add(drFilterRowView.Row[8].ToString());
                                    }
                                }
                               
                            }

                            if (indexColumn != string.Empty)
                            {
                                cmbPK.Items.Clear();
                                cmbPK.Items.Add(new LabeledItem(indexColumn, drIndex["INDEX_NAME"].ToString()));
                                cmbPK.SelectedIndex = 0;
                                indexFound = 1;
                                break;
                            }
                            else
                            {
                                indexFound = 0;
                            }
                        }
                    }

                    // With no unique index, the first column of the saved key is selected again if
                    // the list holds it.
                    if (indexFound == 0)
                    {
                        if (_configInfoClone.ODBCConfig.Connection.PrimaryKey != null && _configInfoClone.ODBCConfig.Connection.PrimaryKey.Count != 0)
                        {
                            cmbPK.SelectedItem = _configInfoClone.ODBCConfig.Connection.PrimaryKey[0];
                        }
                    }


                    // A saved timestamp checks the box, which raises chkTimeStamp_CheckedChanged,
                    // and selects the saved "Name (Type)" text; otherwise the box is unchecked and
                    // the list disabled.
                    if(!string.IsNullOrEmpty(_configInfoClone.ODBCConfig.Connection.TimeStampField)) 
                    {
                        chkTimeStamp.Checked = true;
                        cmbTimeStamp.SelectedItem = _configInfoClone.ODBCConfig.Connection.TimeStampField;
                        cmbTimeStamp.Enabled = true;
                    }
                    else
                    {
                        chkTimeStamp.Checked = false;
                        cmbTimeStamp.Enabled = false;
                    }

                    if (!string.IsNullOrEmpty(_configInfoClone.ODBCConfig.Connection.ImportModeField))
                    {
                        cmbIMField.SelectedItem = _configInfoClone.ODBCConfig.Connection.ImportModeField;
                    }
   
                    _isFieldsLoaded = true;
                }
            }
            catch (Exception err)
            {
                // Errors from the field or index queries are shown in a message box and the method
                // ends.
                MessageBox.Show(this, err.Message, Resources.ImportConfig, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                
            }
        }

        private bool ValidateCredentials()
        {
            //DSN name should not be blank, and username should not be blank if password is provided.
            connectConfigurationErrorProvider.SetError(cmbDSN, string.Empty);
            connectConfigurationErrorProvider.SetError(txtUsername, string.Empty);
            connectConfigurationErrorProvider.SetError(txtPassword, string.Empty);

            // The DSN placeholder fails.
            if (cmbDSN.SelectedIndex == 0)
            {
                tabControl.SelectedTab = tabControl.TabPages[0];
                connectConfigurationErrorProvider.SetError(cmbDSN, Resources.DSNNameBlank);
                return false;
            }
            // Example: a blank user name with password "x" fails; both blank passes, and so does a
            // user name alone.
            if (string.IsNullOrEmpty(txtUsername.Text.Trim()) && !string.IsNullOrEmpty(txtPassword.Text.Trim()))
            {
                connectConfigurationErrorProvider.SetError(txtUsername, Resources.UserNameNull);
                return false;
            }
   
            return true;

        }

        //It will create a empty table and adds the columns that are created while creating the columns for the table in the method "AddColumnsToCollection"
        //Data set is created.
        private DataSet GetDataSet()
        {
            DataSet dsMain = new DataSet();
            // A new table on each call, with one column per filled _fields row that still has an
            // entry in _columnCollection, typed from the stored type name, so skipped duplicates
            // and a cleared collection add nothing.
            _dtQueryControlTable = new DataTable();

            for (int i = 0; i < this._fields.GetLength(0); i++ )
            {
                LanneDex.CrossFire.Common.Objects.OdbcImportConfig.AliasColumns aliasColumn = null;
                
                if(this._fields[i, 0] != null && this._fields[i, 1] != null && _columnCollection.TryGetValue((this._fields[i, 0]), out aliasColumn) && aliasColumn != null)
                {               
                    DataColumn column = new DataColumn(this._fields[i, 0], Type.GetType(this._fields[i, 1]));
                    // The DbType is set on an ExtendedDataColumn built around the column; the
                    // plain column is what gets added to the table.
                    ExtendedDataColumn exComumn = new ExtendedDataColumn(column);
                    exComumn.DbType = aliasColumn.AliasColumnDbType;
                    _dtQueryControlTable.Columns.Add(column);
                }
                
            }
            dsMain.Tables.Clear();
            // The table is named after the selected table, the same name SetQueryControl passes to
            // the query control.
            _dtQueryControlTable.TableName = cmbExtTables.SelectedItem.ToString(); 
            dsMain.Tables.Add(_dtQueryControlTable);
            return dsMain;
        }

        //If the selected table is different from the db connection, then the QueryControl Fields collection and combobox items are cleared.
        private void ClearControlsOnTableChange()
        {
            // Resets happen only for a table different from the clone's TableName; the clone's
            // timestamp and delete settings are cleared along with the lists.
            if (cmbExtTables.SelectedItem.ToString() != _configInfoClone.ODBCConfig.Connection.TableName)
            {
                connectConfigurationErrorProvider.SetError(cmbTimeStamp, string.Empty);
                cmbPK.Items.Clear();
                cmbTimeStamp.Items.Clear();
                cmbIMField.Items.Clear();                
                cmbDelete.SelectedIndex = 0;
                _configInfoClone.ODBCConfig.Connection.DeleteRecordByRecord = false;
                _configInfoClone.ODBCConfig.Connection.DeleteRecordsAfterImport = false;
                _configInfoClone.ODBCConfig.Connection.TimeStampField = string.Empty;
                chkTimeStamp.Checked = false;
                QueryCriteria.ClearExpression();

                // A saved query is kept only when its text contains the previous table name,
                // ignoring case.
                if (!string.IsNullOrEmpty(_configInfoClone.ODBCConfig.Connection.QueryExpression)
                    && !_configInfoClone.ODBCConfig.Connection.QueryExpression.ToLower().Contains(_configInfoClone.ODBCConfig.Connection.TableName.ToLower()))
                {
                    _configInfoClone.ODBCConfig.Connection.QueryExpression = "";
                }

                _columnCollection.Clear();

                // _fields stays empty until AddColumnsToCollection sizes it again.
                _fields = new string[0, 0];
            }
        }

        //sets default values to the controls.
        private void SetDefaultValuesForControls()
        {
            // The placeholders go first, at index 0, in all three lists; the validators and
            // SaveConfiguration treat index 0 as no choice.
            cmbPK.Items.Insert(0, Resources.DefaultComboValue.ToString());
            cmbPK.SelectedIndex = 0;

            cmbTimeStamp.Items.Insert(0, Resources.DefaultComboValue.ToString());
            cmbTimeStamp.SelectedIndex = 0;

            cmbIMField.Items.Insert(0, Resources.DefaultComboValue.ToString());
            cmbIMField.SelectedIndex = 0;

            // Cleared here; ListExternalFields sets it again right after this call.
            ClassOdbc.Fields = null;
        }

        //method to validate records tab, if validation fails it will send a warning message.
        private bool ValidateRecordsTab(bool completeValidation)
        {
            connectConfigurationErrorProvider.SetError(cmbTimeStamp, string.Empty);
            connectConfigurationErrorProvider.SetError(numericUpDownMaximumRecords, string.Empty);

            // A checked timestamp box with the placeholder selected fails with an error on the
            // list.
            if (chkTimeStamp.Checked && cmbTimeStamp.SelectedIndex == 0 && cmbTimeStamp.Text == Resources.DefaultComboValue.ToString())
            {
                connectConfigurationErrorProvider.SetError(cmbTimeStamp, Resources.TimeStampNull);
                return false;
            }

            // At least one of the two is required: the timestamp placeholder together with Do not
            // delete shows a warning and fails.
            if (cmbTimeStamp.SelectedIndex == 0 && cmbDelete.SelectedIndex == 0)
            {
                MessageBox.Show(this, Resources.TimestampandDeleteNull, Resources.ImportConfig, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            return true;
        }

        //method to validate the numeric up down controls, if the validation fails the warning message will be shown.
        private bool ValidateNumericUpDownControls(bool completeValidation)
        {
            LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown[] arrayNumericUpDownControls = { numericUpDownPollingIntervalMinutes, numericUpDownPollingIntervalSeconds, numericUpDownMaximumRecords };

            // A blank text in any of the three boxes fails. The error goes through
            // ComponentErrorProvider onto that control and its tab is shown; controls that are not
            // ICrossfireUserControl are passed over.
            foreach (Control control in arrayNumericUpDownControls)
            {
                if (string.IsNullOrEmpty(control.Text))
                {
                    var crossFireControl = control as ICrossfireUserControl;
                    if (crossFireControl != null)
                    {
                        tabControl.SelectedTab = GetParentTabPage(control);
                        crossFireControl.FormErrorProvider = ComponentErrorProvider;
                        crossFireControl.FormErrorProvider.SetError(crossFireControl as Control, Resources.Int32Validation);
                        return false;
                    }
                }
            }

            return true;
        }

        //method to call query control, check for previous query for the table and invokes the QueryControl
        private void SetQueryControl()
        {
            // Needs a DSN and a table; otherwise it returns after the validator has flagged them.
            if (!this.ValidateConfigurationTab(true))
            {
                  return;              
            }

            // An empty saved expression starts a blank query; otherwise the XML written by
            // SaveQueryCriteria is decoded and loaded. Both use the column set built by
            // GetDataSet.
            if (_configInfoClone.ODBCConfig.Connection.QueryExpression == "")
            {
                QueryCriteria.InitializeExternalQuery(GetDataSet(), this.cmbExtTables.SelectedItem.ToString(), null);
            }
            else
            {
                _qryExpression = QueryExpression.XmlDecode(_configInfoClone.ODBCConfig.Connection.QueryExpression);
                QueryCriteria.InitializeExternalQuery(GetDataSet(), this.cmbExtTables.SelectedItem.ToString(), _qryExpression);
            }

            ShowDeleteOpion(); //To set the default delete options            
        }

        //Gets the parent tab page for the control.
        private TabPage GetParentTabPage(Control control)
        {
            // Walks up the parents to the nearest TabPage; a control outside any tab page gives
            // null.
            for (Control parent = control.Parent; parent != null; parent = parent.Parent)
            {
                if (parent is TabPage)
                {
                    return parent as TabPage;
                }
            }

            return null;
        }

        //Validates ignored fields in the query control.
        private bool validateIgnoredFieldsInQueryControl()
        {
            CriteriaExpression criteriaExpr = null;
            bool validationSucceeded = true;
            string errorText = "";
            _qryExpression = QueryCriteria.QueryExpression;
            CriteriaExpression[] criteriaList = _qryExpression.Criteria;
            // Stops at the first criterion that has a field but no operand, marks that row, shows
            // the Records tab and returns false; an empty criteria list passes.
            for (int rowIndex = 0; rowIndex < criteriaList.Length; rowIndex++)
            {
                criteriaExpr = criteriaList[rowIndex];

                if (!string.IsNullOrEmpty(criteriaExpr.FieldName) && criteriaExpr.Operand == null)
                {
                    validationSucceeded = false;
                    errorText = Resources.ValidateIgnore;
                }

                if (!validationSucceeded)
                {
                    tabControl.SelectedTab = tabControl.TabPages[1];
                    ShowError(rowIndex, errorText);
                    return validationSucceeded;
                }
            }

            return validationSucceeded;
        }

        //Clears the query control errors.
        private void ClearErrors()
        {
            // Clears the header and row errors on the cached grid; before the first ShowError
            // there is no grid, so nothing happens.
            if (_dataGridViewCriteria != null)
            {
                _dataGridViewCriteria.TopLeftHeaderCell.ErrorText = "";
                foreach (DataGridViewRow dr in _dataGridViewCriteria.Rows)
                {
                    dr.ErrorText = "";
                }
            }
        }

        //Shows the error in the query control.
        private void ShowError(int rowIndex, string message)
        {
            ClearErrors();
            //find the data grid view on query control to show the errors because the control name is dynamically generated
            Control[] controllist = QueryCriteria.Controls.Find("dataGridViewCriteria", true);

            // The last DataGridView among the matches is kept in _dataGridViewCriteria, which
            // ClearErrors uses next time.
            if (controllist.GetLength(0) > 0)
            {
                foreach (Control c in controllist)
                {
                    if (c is LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView)
                    {
                        _dataGridViewCriteria = c as LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView;
                    }
                }
            }

            if (_dataGridViewCriteria != null)
            {
                // rowIndex is the criterion index passed by validateIgnoredFieldsInQueryControl
                // and is used directly as the grid row.
                _dataGridViewCriteria.Rows[rowIndex].ErrorText = message;
                _dataGridViewCriteria.Focus();
            }
        }

        /// <summary>
        /// This function validates the prefix and suffix for the tables which contains space with in the tables
        /// </summary>
        private bool ValidateTableNameForSpaces()
        {
            //if it is the first time the user is connecting to the data source and table, fill the prefix and suffix with default value 
            //respective to the database connection.
            if (_configInfoClone.ODBCConfig.Connection.IsPersistPrefixAndSuffix)
            {
                // Defaults apply only when the prefix or suffix is empty: the prefix is
                // overwritten and the suffix filled only if empty. Example: entry 1 of _isTrusted
                // containing "sql" gives "[" and "]". The flag is cleared after a match, so this
                // happens once per connection test.
                if (string.IsNullOrEmpty(txtPrefix.Text) || string.IsNullOrEmpty(txtSuffix.Text))
                {
                    for (int prefSuff = 0; prefSuff < this._prefixAndSuffix.GetLength(0); prefSuff++)
                    {
                        if (this._isTrusted != null && this._isTrusted.Length != 0 && _isTrusted[1].ToString().ToLower().Contains(this._prefixAndSuffix[prefSuff, 0].ToString().ToLower()))
                        {
                            txtPrefix.Text = this._prefixAndSuffix[prefSuff, 1].ToString();

                            if (string.IsNullOrEmpty(txtSuffix.Text))
                            {
                                txtSuffix.Text = this._prefixAndSuffix[prefSuff, 2].ToString();
                            }

                            _configInfoClone.ODBCConfig.Connection.IsPersistPrefixAndSuffix = false;
                            break;
                        }
                    }
                }
            }
            
            //figures out whether the selected table is having space and prefix is empty and displays a warning message to the user.
            if (string.IsNullOrEmpty(txtPrefix.Text) && cmbExtTables.SelectedItem.ToString().Contains(" "))
            {
                // A table name with a space needs a prefix. The message appears only while a form
                // of this type is open, but the check fails either way.
                if (Application.OpenForms.OfType<ImportODBCConfiguration>().Count() > 0)
                {
                    MessageBox.Show(Resources.BadTableWarning, Resources.ImportConfig, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
             
                return false;
            }

            // A suffix without a prefix also fails.
            if (string.IsNullOrEmpty(txtPrefix.Text) && !string.IsNullOrEmpty(txtSuffix.Text))
            {
                MessageBox.Show(Resources.PrefixRequired, Resources.ImportConfig, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;            
            }

            return true;
        }

        /// <summary>
        /// This function uses bad table names for the table names which contains white spaces and in invalid format
        /// </summary>
        private void CreateAliasForTableBadNames(DataTable schemaTable)
        {
            // The alias defaults to the trimmed table name; only names containing a space get a
            // new one.
            _configInfoClone.ODBCConfig.Connection.AliasTableName = cmbExtTables.SelectedItem.ToString().Trim();
            //if table contains space, create a suggested name by replacing white space - accordingly
            if (cmbExtTables.SelectedItem.ToString().Trim().Contains(" "))
            {
                string tablename = string.Empty;
                if (cmbExtTables.SelectedItem.ToString() != Resources.DefaultComboValue)
                {
                    // ASCII encoding turns every non-ASCII character into '?', which the loop then
                    // replaces as well. Example: "Order Items" becomes "Order_Items", and "dbo.My
                    // Table" becomes "dbo_My_Table".
                    byte[] buffer = 
                        System.Text.Encoding.ASCII.GetBytes(cmbExtTables.SelectedItem.ToString().Trim());
                    for (int c = 0; c < buffer.GetLength(0); c++)
                    {
                        //65-90 A-Z
                        //97-122 a-z
                        //49-57 1-9 - dont replace
                        //else replace with '_'
                        if ((buffer[c] >= 65 && buffer[c] <= 90) || (buffer[c] >= 97 && buffer[c] <= 122) || (buffer[c] >= 49 && buffer[c] <= 57))
                        {
                        }
                        else
                        {
                            buffer[c] = 95;
                        }
                    }
                    // All bytes are ASCII at this point, so UTF-8 decoding gives back the same
                    // characters.
                    tablename = System.Text.Encoding.UTF8.GetString(buffer, 0, buffer.Length);
                }

                // "_" is prepended while the name equals a Table_Name value in the schema rows.
                if (!String.IsNullOrEmpty(tablename) && !String.IsNullOrEmpty(cmbExtTables.SelectedItem.ToString()) && schemaTable.Rows.Count > 0)
                {
                    for (int rowIndex = 0; rowIndex < schemaTable.Rows.Count; rowIndex++)
                    {
                        if (schemaTable.Rows[rowIndex]["Table_Name"].ToString() == tablename)
                        {
                            tablename = "_" + tablename;
                            rowIndex = 0;
                        }
                    }
                
                    _configInfoClone.ODBCConfig.Connection.AliasTableName = tablename;
                    
                }
            }
        }

        private bool CanEnableDeleteAfterImportOption()
        {
            // True only when the selected entry is an ExternalSchemaObj whose IsReadOnly is false;
            // the placeholder string or no selection gives false.
            bool result = false;
            ExternalSchemaObj obj = cmbExtTables.SelectedItem as ExternalSchemaObj;
            if (obj != null)
            {
                result = !obj.IsReadOnly;
            }
            return result;
        }

        /// <summary>
        /// This function creates alias names for the column names which contains white spaces and in invalid format
        /// </summary>
        /// <param name="columnCollection"></param>
        public void CreateAliasForColumnBadNames(Dictionary<string, LanneDex.CrossFire.Common.Objects.OdbcImportConfig.AliasColumns> columnCollection)
        {
            string columnname = string.Empty;

            if (columnCollection != null && columnCollection.Count > 0)
            {
                LanneDex.CrossFire.Common.Objects.OdbcImportConfig.AliasColumns columnAlias = null;
                bool replaced = false;
                // Each entry is replaced by a new AliasColumns carrying the old DataType and
                // DbType and a cleaned alias.
                for (int c = 0; c < columnCollection.Count; c++)
                {
                    columnAlias = new LanneDex.CrossFire.Common.Objects.OdbcImportConfig.AliasColumns();
                    KeyValuePair<string, LanneDex.CrossFire.Common.Objects.OdbcImportConfig.AliasColumns> pair = columnCollection.ElementAt(c);
                    columnname = pair.Key.ToString().Trim();
                    byte[] buffer =
                        System.Text.Encoding.ASCII.GetBytes(columnname);

                    //65-90 A-Z
                    //97-122 a-z
                    //49-57 1-9 and '_' - dont replace
                    //else replace with '_'
                    for (int index = 0; index < buffer.GetLength(0); index++)
                    {
                        if ((buffer[index] != 95))
                        {
                            if ((buffer[index] >= 65 && buffer[index] <= 90) || (buffer[index] >= 97 && buffer[index] <= 122) || (buffer[index] >= 49 && buffer[index] <= 57))
                            {
                            }
                            else
                            {
                                buffer[index] = 95;
                                replaced = true;
                            }
                        }
                    }
                    columnname = System.Text.Encoding.UTF8.GetString(buffer, 0, buffer.Length);

                    // A changed name gets "_" prepended until no column name equals it. Example:
                    // "Unit Price" becomes "Unit_Price", or "_Unit_Price" if a column "Unit_Price"
                    // exists. Unchanged names such as "Qty" keep their own text as the alias.
                    if (replaced)
                    {
                        while (columnCollection.ContainsKey(columnname.Trim()))
                        {
                            columnname = "_" + columnname;
                        }

                        replaced = false;
                    }
                    
                    columnAlias.DataType = pair.Value.DataType.ToString();
                    columnAlias.AliasColumnDbType = pair.Value.AliasColumnDbType;
                    columnAlias.AliasColumnName = columnname;
                    lock (columnCollection)
                    {
                        // Only the values change under the existing keys, so the count and order
                        // that ElementAt reads stay the same across the loop.
                        columnCollection[pair.Key] = columnAlias;
                    }
                    columnAlias = null;
                }

                // The dictionary passed in becomes both the form's collection and the clone's
                // ColumnNames.
                _columnCollection = columnCollection;
                _configInfoClone.ODBCConfig.Connection.ColumnNames = _columnCollection;
            }
        }

		#endregion

		
		#region Properties

		/// <summary>
		/// Always null.
		/// </summary>
		public LanneDex.CrossFire.Client.Core.ClientComponentFormBehavior Behavior
		{
			get { 
					return null;  
				}
		}

		/// <summary>
		/// Exposes the connection settings source, the one bound to the connection object of the
		/// clone.
		/// </summary>
		public BindingSource ComponentBindingSource
		{
			get { 
					return this.connectionConfigurationBindingSource;  
				}
		}

		public ErrorProvider ComponentErrorProvider
		{
			get { 
					return this.connectConfigurationErrorProvider;  
				}
		}

		public HelpProvider ComponentHelpProvider
		{
			get { 
					return this.ConnectConfigurationHelpProvider;  
				}
		}

		public ToolTip ComponentToolTip
		{
			get { 
					return this.ConnectConfigurationToolTip;  
				}
		}

		/// <summary>
		/// The getter always returns null and the setter ignores its value.
		/// </summary>
		public LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceObject DataObject
		{
			get { 
					return null;  
				}
			set { 
				}
		}

		public string HelpKeyWord
		{
			get { return "Configuration.chm::/ODBC-Import/ODBC_Source_Configuratio.htm"; }
		}

		public string HelpNameSpace
		{
			get {
                // MainHelp.chm in the help folder, resolved through Utility.GetHelpNameSpace.
                return Utility.GetHelpNameSpace(Path.Combine("help", "MainHelp.chm"));
            }
		}

        /// <summary>
        /// Only after some table's fields have loaded, so the key list is not empty, does a change
        /// of selection reload at once; before that, fields load when the list is left.
        /// </summary>
        private void cmbExtTables_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbPK != null && cmbPK.Items.Count > 0)
            {//Calling the method for changin the external table.
                cmbExtTables_Leave(sender, e);
            }
        }
        #endregion
    }
}
