/*
 * Shows the setup dialog for a CCURE 9000 data manager and turns its controls into a Hashtable of
 * named options. A caller passes the current options and a cDb to ShowCCURE9000DataSetup. On Load,
 * each saved key fills its control, or a default is used when the key is missing, and the role and
 * import combo boxes are filled from database queries. The form then builds a fresh options table
 * from the controls, passes it to a CCURE9000DataManager, and combines that manager's cardholder
 * fields with the UDF rows to fill the custom-field control. OK rebuilds the table from the
 * controls, and the show method hands it back by ref. The Load handler queries m_dbConn without a
 * null check, so the database must be supplied before the form is shown.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using static DataManagerBase.modDataManagerEnums;
using DataManagerBase;
using Ralvaria.Utilities;
using static Ralvaria.Utilities.modGeneral;

namespace CCURE9000DataManagerPlugin
{
    [Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class frmCCURE9000DataManager : Form
    {
        /// <summary>
        /// Load is hooked before InitializeComponent, but it only fires once ShowDialog makes the
        /// form visible, so the options and database set by ShowCCURE9000DataSetup are already in
        /// place by then.
        /// </summary>
        public frmCCURE9000DataManager()
        {
            Load += frmCCURE9000DataManager_Load;
            m_dbConn = null;
            m_bLoadingForm = true;
            _testSampleDM = null;

            // This call is required by the Windows Form Designer.
            InitializeComponent();
        }

        /// <summary>
        /// Holds the caller's table (possibly null) until the first BuildOptionsHashTable call,
        /// which replaces it with a new Hashtable; the caller gets back that new object, not its
        /// own table changed in place.
        /// </summary>
        private Hashtable m_htOptions;
        private cDb m_dbConn;
        private bool m_bLoadingForm;
        /// <summary>
        /// Created on first use by CreateOrLoadTestConnect and reused after that; each call only
        /// refreshes its settings.
        /// </summary>
        private CCURE9000DataManager _testSampleDM;
        private const string DEFAULT_SERVER_IP = "localhost";

        private void frmCCURE9000DataManager_Load(object sender, EventArgs e)
        {
            // Stays an empty table unless a saved "customFields" entry is itself a Hashtable; any
            // other value under that key is ignored.
            Hashtable pelvevelCustomFields = new Hashtable();
            if (m_htOptions != null)
            {                
                if (m_htOptions.ContainsKey("server_ip")) // Check if an existing option has been saved
                {
                    txtServerIP.Text = Conversions.ToString(m_htOptions["server_ip"]);
                }
                else
                {
                    txtServerIP.Text = DEFAULT_SERVER_IP;
                }

                if (m_htOptions.ContainsKey("ccure_client_path"))
                {
                    txtCCUREPath.Text = Conversions.ToString(m_htOptions["ccure_client_path"]);
                }
                else
                {
                    txtCCUREPath.Text = @"c:\Program Files (x86)\Renvenor\CCURE Client\";
                }

                // NumericUpDown throws ArgumentOutOfRangeException when Value falls outside its
                // range, so a saved value must lie within 1 to 1000 here, within 0 to 24 for the
                // minimum hours, and within 1 to 10000 for the page size.
                if (m_htOptions.ContainsKey("journal_hours"))
                {
                    nudJournalHours.Value = Conversions.ToDecimal(m_htOptions["journal_hours"]);
                }
                else
                {
                    nudJournalHours.Value = 24;
                }

                if (m_htOptions.ContainsKey("min_journal_hours"))
                {
                    nudMinJournalHours.Value = Conversions.ToDecimal(m_htOptions["min_journal_hours"]);
                }
                else
                {
                    nudMinJournalHours.Value = 0;
                }

                if (m_htOptions.ContainsKey("use_chuid_badge"))
                {
                    chkUseCHUID.Checked = Conversions.ToBoolean(m_htOptions["use_chuid_badge"]);
                }
                else
                {
                    chkUseCHUID.Checked = true;
                }

                if (m_htOptions.ContainsKey("trigger_admit_status_changes"))
                {
                    chkTriggerDoorAdmitStatusChanges.Checked = Conversions.ToBoolean(m_htOptions["trigger_admit_status_changes"]);
                }
                else
                {
                    chkTriggerDoorAdmitStatusChanges.Checked = false;
                }

                if (m_htOptions.ContainsKey("additional_udf_for_badge"))
                {
                    txtAdditionalUDFForBadge.Text = Conversions.ToString(m_htOptions["additional_udf_for_badge"]);
                }
                else
                {
                    txtAdditionalUDFForBadge.Text = "";
                }

                if (m_htOptions.ContainsKey("map_visitor_fields"))
                {
                    chkMapVisitorFields.Checked = Conversions.ToBoolean(m_htOptions["map_visitor_fields"]);
                }
                else
                {
                    chkMapVisitorFields.Checked = false;
                }

                if (m_htOptions.ContainsKey("use_personnel_type_for_company"))
                {
                    chkUsePersonnelTypeForCompany.Checked = Conversions.ToBoolean(m_htOptions["use_personnel_type_for_company"]);
                }
                else
                {
                    chkUsePersonnelTypeForCompany.Checked = true;
                }

                if (m_htOptions.ContainsKey("set_clearance_group"))
                {
                    txtClearanceGroup.Text = Conversions.ToString(m_htOptions["set_clearance_group"]);
                }
                else
                {
                    txtClearanceGroup.Text = "";
                }

                if (m_htOptions.ContainsKey("reader_filter"))
                {
                    txtReaderfilter.Text = Conversions.ToString(m_htOptions["reader_filter"]);
                }
                else
                {
                    txtReaderfilter.Text = "";
                }

                if (m_htOptions.ContainsKey("door_filter"))
                {
                    txtDoorFilter.Text = Conversions.ToString(m_htOptions["door_filter"]);
                }
                else
                {
                    txtDoorFilter.Text = "";
                }

                // The role and import lists are filled before the saved ids are applied, so the
                // matching entries exist to be selected.
                LoadRoleAndImportLists();

                if (m_htOptions.ContainsKey("default_clearance_role"))
                {
                    // SetComboEntry takes the combo by ref, so the property is copied to a local
                    // and then assigned back; the assignment goes through the property setter.
                    // Example: a saved 7 selects the entry whose ID is 7.
                    int iID = Conversions.ToInteger(m_htOptions["default_clearance_role"]);
                    var cboRole = cboDefaultClearanceRole;
                    ItemWithID.SetComboEntry(ref cboRole, iID, false);
                    cboDefaultClearanceRole = cboRole;
                }
                else
                {
                    cboDefaultClearanceRole.SelectedIndex = -1;
                }

                if (m_htOptions.ContainsKey("partial_sync_import"))
                {
                    var cboPartial = cboPartialSyncImport;
                    ItemWithID.SetComboEntry(ref cboPartial, Conversions.ToInteger(m_htOptions["partial_sync_import"]), false);
                    cboPartialSyncImport = cboPartial;
                }
                else
                {
                    cboPartialSyncImport.SelectedIndex = -1;
                }

                if (m_htOptions.ContainsKey("full_sync_import"))
                {
                    var cboFull = cboFullSyncImport;
                    ItemWithID.SetComboEntry(ref cboFull, Conversions.ToInteger(m_htOptions["full_sync_import"]), false);
                    cboFullSyncImport = cboFull;
                }
                else
                {
                    cboFullSyncImport.SelectedIndex = -1;
                }

                if (m_htOptions.ContainsKey("ignore_disabled_personnel"))
                {
                    chkIgnoreDisabledPersonnel.Checked = Conversions.ToBoolean(m_htOptions["ignore_disabled_personnel"]);
                }
                else
                {
                    chkIgnoreDisabledPersonnel.Checked = false;
                }

                if (m_htOptions.ContainsKey("no_images"))
                {
                    chkNoImages.Checked = Conversions.ToBoolean(m_htOptions["no_images"]);
                }
                else
                {
                    chkNoImages.Checked = false;
                }

                // CheckedChanged fires only when this assignment changes the current state, so the
                // handler that enables the import combos runs only if the value differs from the
                // designer's unchecked default.
                if (m_htOptions.ContainsKey("enable_sql_imports"))
                {
                    chkEnableSQLImport.Checked = Conversions.ToBoolean(m_htOptions["enable_sql_imports"]);
                }
                else
                {
                    chkEnableSQLImport.Checked = false;
                }
                if (m_htOptions.ContainsKey("pelvevel_field"))
                {
                    txtPelvevelFieldToMap.Text = Conversions.ToString(m_htOptions["pelvevel_field"]);
                }
                else
                {
                    txtPelvevelFieldToMap.Text = "Text5";  // Default to Text5
                }

                if (m_htOptions.ContainsKey("customFields"))
                {
                    if (m_htOptions["customFields"] is Hashtable)
                    {
                        pelvevelCustomFields = (Hashtable)m_htOptions["customFields"];
                    }
                }
                else
                {
                    pelvevelCustomFields = new Hashtable();
                }
                if (m_htOptions.ContainsKey("loop_through_groups"))
                {
                    chkLoopGroupsForReaders.Checked = Conversions.ToBoolean(m_htOptions["loop_through_groups"]);
                }
                else
                {
                    chkLoopGroupsForReaders.Checked = false;
                }

                if (m_htOptions.ContainsKey("enable_pagination"))
                {
                    // As with the import checkbox, the page-size box is enabled or disabled only
                    // if this assignment actually changes Checked.
                    chkEnablePagination.Checked = Conversions.ToBoolean(m_htOptions["enable_pagination"]);
                }
                else
                {
                    chkEnablePagination.Checked = false;
                }

                if (m_htOptions.ContainsKey("pagination_size"))
                {
                    nudPaginationSize.Value = Conversions.ToDecimal(m_htOptions["pagination_size"]);
                }
                else
                {
                    nudPaginationSize.Value = 1000;
                }

                if (m_htOptions.ContainsKey("subscribe_journal"))
                {
                    chkSubscribeJournalEvents.Checked = Conversions.ToBoolean(m_htOptions["subscribe_journal"]);
                }
                else
                {
                    chkSubscribeJournalEvents.Checked = false;
                }

                if (m_htOptions.ContainsKey("verbose_journal_log"))
                {
                    chkVerboseJournalLog.Checked = Conversions.ToBoolean(m_htOptions["verbose_journal_log"]);
                }
                else
                {
                    chkVerboseJournalLog.Checked = false;
                }
            }
            else
            {
                // With no saved options the controls start from the defaults, and the role and
                // import lists are filled with nothing selected.
                btnDefaults_Click(null, null);
                LoadRoleAndImportLists();
                cboDefaultClearanceRole.SelectedIndex = -1;
                cboPartialSyncImport.SelectedIndex = -1;
                cboFullSyncImport.SelectedIndex = -1;
            }
            // Marks the end of loading; m_bLoadingForm is true only while Load or Defaults is
            // writing control values.
            m_bLoadingForm = false;
            // Rebuilds m_htOptions from the controls just filled, so the data manager gets the
            // on-screen values. The saved table passed in is replaced at this point, even if the
            // dialog is later cancelled.
            CreateOrLoadTestConnect();
            // The returned fields are discarded here; the same call is made again when the
            // custom-field control is filled below.
            _testSampleDM.GetTableDataFields(LISTS.CARDHOLDERS);
            var udfs = new List<Ralvaria.Models.UDFData>();
            string sql = "SELECT * FROM udfs WHERE deleted_at IS NULL";
            string sUdfError = "";
            // On a failed query the error text lands in sUdfError and is not shown; a null table
            // leaves the UDF list empty.
            var dtUdfs = m_dbConn.GetDataTableBySQL(sql, null, null, ref sUdfError);
            if (dtUdfs is object)
            {
                foreach (DataRow row in dtUdfs.Rows)
                {
                    udfs.Add(new Ralvaria.Models.UDFData(row));
                }
            }

            // Gives the control the saved mappings, the cardholder field list from the data
            // manager, and the active UDFs; the third argument is passed as null.
            CtlCustomFields1.LoadDictionaryOfCustomFields(pelvevelCustomFields, _testSampleDM.GetTableDataFields(LISTS.CARDHOLDERS), null, udfs);
        }

        /// <summary>
        /// Each combo is cleared before it is refilled, so repeated calls do not duplicate entries.
        /// Each row becomes an ItemWithID whose text is the name (NullToString handles a null name)
        /// and whose ID is the id as a string. A null result table leaves the combo empty, and the
        /// error text is not reported.
        /// </summary>
        private void LoadRoleAndImportLists()
        {
            cboDefaultClearanceRole.Items.Clear();
            string sqlRole = "SELECT * FROM roles WHERE deleted_at IS NULL ORDER BY name ASC";
            string sError = "";
            var dtRole = m_dbConn.GetDataTableBySQL(sqlRole, null, null, ref sError);
            if (dtRole is object)
            {
                foreach (DataRow row in dtRole.Rows)
                {
                    cboDefaultClearanceRole.Items.Add(new ItemWithID(NullToString(row["name"]), Conversions.ToString(row["id"])));
                }
            }

            // Load Import Databases
            cboPartialSyncImport.Items.Clear();
            // Both import combos are filled from the same rows, so they always list the same
            // databases in the same order.
            cboFullSyncImport.Items.Clear();
            var sqlImp = "SELECT id, name FROM startup_import_databases WHERE deleted_at IS NULL ORDER BY name ASC";
            sError = "";
            var dtImp = m_dbConn.GetDataTableBySQL(sqlImp, null, null, ref sError);
            if (dtImp is object)
            {
                foreach (DataRow row in dtImp.Rows)
                {
                    cboPartialSyncImport.Items.Add(new ItemWithID(NullToString(row["name"]), Conversions.ToString(row["id"])));
                    cboFullSyncImport.Items.Add(new ItemWithID(NullToString(row["name"]), Conversions.ToString(row["id"])));
                }
            }
        }

        /// <summary>
        /// Writes the status with a long-time prefix, for example "10:15:02 AM : message", and
        /// briefly highlights it in cyan bold.
        /// </summary>
        private void ReportStatus(string sStatus)
        {
            lblStatus.Text = DateAndTime.Now.ToLongTimeString() + " : " + sStatus;
            var colBack = lblStatus.BackColor;
            lblStatus.BackColor = Color.Cyan;
            lblStatus.Font = new Font(lblStatus.Font.FontFamily, lblStatus.Font.Size, FontStyle.Bold);
            // Sleep blocks the UI thread for 200 ms. Update then paints the highlighted state at
            // once. The restored colour and regular font are painted later, on the next repaint
            // from the message loop.
            Thread.Sleep(200);
            this.Update();
            lblStatus.BackColor = colBack;
            lblStatus.Font = new Font(lblStatus.Font.FontFamily, lblStatus.Font.Size, FontStyle.Regular);
        }

        /// <summary>
        /// The options are rebuilt from the controls on every call, so the manager always gets the
        /// current screen state rather than the table that was passed in.
        /// </summary>
        private void CreateOrLoadTestConnect()
        {
            if (_testSampleDM is null)
                _testSampleDM = new CCURE9000DataManager();
            BuildOptionsHashTable();
            _testSampleDM.SetSettings(m_htOptions, m_dbConn);
        }

        private void BuildOptionsHashTable()
        {
            // A new table is made on each call, so removed or stale keys never carry over. The key
            // names must match the ones the Load handler reads, or saved values fall back to
            // defaults.
            m_htOptions = new Hashtable();
            m_htOptions["server_ip"] = txtServerIP.Text;
            m_htOptions["ccure_client_path"] = txtCCUREPath.Text;
            // NumericUpDown values are stored as decimal, and Load reads them back with ToDecimal.
            m_htOptions["journal_hours"] = nudJournalHours.Value;
            m_htOptions["min_journal_hours"] = nudMinJournalHours.Value;
            m_htOptions["trigger_admit_status_changes"] = chkTriggerDoorAdmitStatusChanges.Checked;
            m_htOptions["additional_udf_for_badge"] = txtAdditionalUDFForBadge.Text;
            m_htOptions["use_chuid_badge"] = chkUseCHUID.Checked;
            m_htOptions["map_visitor_fields"] = chkMapVisitorFields.Checked;
            m_htOptions["use_personnel_type_for_company"] = chkUsePersonnelTypeForCompany.Checked;
            m_htOptions["set_clearance_group"] = txtClearanceGroup.Text;
            m_htOptions["door_filter"] = txtDoorFilter.Text;
            m_htOptions["reader_filter"] = txtReaderfilter.Text;
            m_htOptions["ignore_disabled_personnel"] = chkIgnoreDisabledPersonnel.Checked;
            if (cboDefaultClearanceRole.SelectedIndex >= 0)
            {
                var itm = (ItemWithID)cboDefaultClearanceRole.Items[cboDefaultClearanceRole.SelectedIndex];
                // The selected item's ID is stored; with no selection, -1 is stored instead.
                m_htOptions["default_clearance_role"] = itm.ID;
            }
            else
            {
                m_htOptions["default_clearance_role"] = -1;
            }
            m_htOptions["no_images"] = chkNoImages.Checked;
            m_htOptions["enable_sql_imports"] = chkEnableSQLImport.Checked;
            // GetComboIDValue receives -1 as its fallback value, so the import entries follow the
            // same -1 pattern as the clearance role.
            m_htOptions["partial_sync_import"] = ItemWithID.GetComboIDValue(cboPartialSyncImport, -1);
            m_htOptions["full_sync_import"] = ItemWithID.GetComboIDValue(cboFullSyncImport, -1);
            m_htOptions["pelvevel_field"] = txtPelvevelFieldToMap.Text;
            m_htOptions["customFields"] = GetDictionaryOfCustomFields();
            m_htOptions["loop_through_groups"] = chkLoopGroupsForReaders.Checked;
            m_htOptions["enable_pagination"] = chkEnablePagination.Checked;
            m_htOptions["pagination_size"] = nudPaginationSize.Value;
            m_htOptions["subscribe_journal"] = chkSubscribeJournalEvents.Checked;
            m_htOptions["verbose_journal_log"] = chkVerboseJournalLog.Checked;
        }

        private Hashtable GetDictionaryOfCustomFields()
        {
            // A null set is passed by ref to meet the control's signature; whatever the control
            // puts in it is discarded.
            HashSet<string> Blah = null;
            return CtlCustomFields1.GetDictionaryOfCustomFields(ref Blah);
        }

        private void btnTestConnect_Click(object sender, EventArgs e)
        {
            // Only shows a status message; no connection is attempted from this form.
            ReportStatus("Only XPressEntryService can connect to CCURE9000");
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The options are built before DialogResult is set, because setting DialogResult on a
            // modal form closes it and ShowCCURE9000DataSetup then returns m_htOptions.
            BuildOptionsHashTable();
            DialogResult = DialogResult.OK;
        }

        private void btnDefaults_Click(object sender, EventArgs e)
        {
            // Resets only some settings. Clearance group, door and reader filters, role and import
            // selections, SQL import, journal subscription and minimum hours keep their current
            // values.
            m_bLoadingForm = true;
            txtServerIP.Text = DEFAULT_SERVER_IP;
            txtCCUREPath.Text = @"c:\Program Files (x86)\Renvenor\CCURE Client\";
            txtAdditionalUDFForBadge.Text = "";
            chkTriggerDoorAdmitStatusChanges.Checked = false;
            chkUseCHUID.Checked = true;
            chkMapVisitorFields.Checked = false;
            chkUsePersonnelTypeForCompany.Checked = true;
            nudJournalHours.Value = 24;
            chkIgnoreDisabledPersonnel.Checked = false;
            chkNoImages.Checked = false;
            txtPelvevelFieldToMap.Text = "Text5";
            chkLoopGroupsForReaders.Checked = false;
            chkEnablePagination.Checked = false;
            nudPaginationSize.Value = 1000;
            chkVerboseJournalLog.Checked = false;
            m_bLoadingForm = false;
        }

        /// <summary>
        /// Stores the options and database before ShowDialog, because the Load handler needs both.
        /// htOptions is overwritten with m_htOptions on every exit, including cancel, and the
        /// dialog result is returned.
        /// </summary>
        public DialogResult ShowCCURE9000DataSetup(ref Hashtable htOptions, cDb db)
        {
            m_htOptions = htOptions;
            m_dbConn = db;
            var result = this.ShowDialog();
            // On cancel this is the table built from the controls during Load, not the object the
            // caller passed in.
            htOptions = m_htOptions;
            return result;
        }

        private void dgvData_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void chkEnableInnometricsImport_CheckedChanged(object sender, EventArgs e)
        {
            // The import combos can be used only while SQL import is checked.
            cboPartialSyncImport.Enabled = chkEnableSQLImport.Checked;
            cboFullSyncImport.Enabled = chkEnableSQLImport.Checked;
        }

        private void chkEnablePagination_CheckedChanged(object sender, EventArgs e)
        {
            // The page size can be edited only while pagination is checked.
            nudPaginationSize.Enabled = chkEnablePagination.Checked;
        }
    }
}
