/*
 * Shows one grid row for each type implementing IMaintenanceMode that has objects whose
 * MaintenanceMode field is true, with the number of such objects. The constructor fills the grid
 * once, and the refresh button clears and refills it. Each row keeps its Type in Tag.
 * DisplayDynamicViewSelectedRow reads that Tag to open a separate form with a dynamic view
 * filtered by the same condition. The list of types is looked up once per process in a static
 * field shared by all instances.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.ClientComponents.Properties;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Objects;

namespace LanneDex.CrossFire.Client.ClientComponents.MaintenanceMode
{
    /// <summary>
    /// This class shows the details of all maintenance mode objects in the system when the ui is loaded.
    /// </summary>
    public class MaintenanceModeViewForm : System.Windows.Forms.Form
    {
        // Find all maintenance mode types in the system.
        private static readonly Type[] MaintenanceModeTypes = TypeManager.Instance.FindTypesByInterface(typeof(IMaintenanceMode));

        /// <summary>
        /// Column indexes must match the order of columns added in InitializeComponent:
        /// DetailsObjectType at 0 holds the translated type name, and Column1 at 1 holds the count.
        /// </summary>
        private const int TYPE_COLUMN = 0;
        private const int COUNT_COLUMN = 1;

        /// <summary>
        /// Constructor for the class.
        /// </summary>
        public MaintenanceModeViewForm()
        {
            // This must run first, because help setup and LoadDetailValues use helpProvider1 and
            // the grid it creates.
            InitializeComponent();

            // control to show the waiting cursor - while the detail are being collected
            Cursor.Current = Cursors.WaitCursor;

            // The finally block restores the default cursor even if help setup or a count query
            // throws.
            try
            {
                helpProvider1.HelpNamespace = Utility.GetHelpNameSpace("help\\MainHelp.chm");
                CrossFire.Common.Shared.Utilities.SetupHelpProvider(this, "Options.chm::/Maint-Mode.htm", ref helpProvider1);

                // Collect any maintenance mode values.
                LoadDetailValues();

                // The handler ignores the clicked cell, including header clicks, and acts on the
                // currently selected row.
                dataGridViewDetails.CellClick += new DataGridViewCellEventHandler(dataGridViewDetails_CellClick);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        ~MaintenanceModeViewForm()
        {

            dataGridViewDetails.CellClick -= new DataGridViewCellEventHandler(dataGridViewDetails_CellClick);
        }

        /// <summary>
        /// With FullRowSelect and MultiSelect off, the selected row is normally the row just
        /// clicked.
        /// </summary>
        void dataGridViewDetails_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            DisplayDynamicViewSelectedRow();
        }

        void toolStripButtonDisplayDynamicViewDetails_Click(object sender, EventArgs e)
        {
            DisplayDynamicViewSelectedRow();
        }

        private void DisplayDynamicViewSelectedRow()
        {
            // With an empty grid nothing is selected and nothing opens.
            if (dataGridViewDetails.SelectedRows.Count > 0)
            {
                // The Tag is set in LoadDetailValueIntoDataGridView, so a row without one is
                // skipped by the null check below.
                Type selectedType = (Type)dataGridViewDetails.SelectedRows[0].Tag;

                if(selectedType != null)
                {
                    string whereClause = string.Empty;
                    object[] whereArgs = null;

                    // This is the same filter LoadDetailValues counts with, so the view lists
                    // exactly the objects behind the row's count.
                    whereClause = "MaintenanceMode = ?";
                    whereArgs = new object[] {true};

                    DynamicView dynamicView = DynamicView.GetDefaultDynamicView("DynamicView",
                        selectedType.FullName);

                    
                    // The type and filter are applied only when a default view exists for the
                    // type.
                    if (dynamicView != null)
                    {
                        dynamicView.ViewObjectType = selectedType.FullName;
                        dynamicView.WhereClause = whereClause;
                        dynamicView.WhereArgs = whereArgs;
                    }

                    // the new control
                    LanneDex.CrossFire.Client.ClientComponents.DynamicViews.DynamicViewControl dynamicViewControl
                            = new ClientComponents.DynamicViews.DynamicViewControl();


                    // The view fills the form, and grouping, card view, recall and the filter
                    // editor are hidden.
                    dynamicViewControl.SubstituteDefaultView = false;
                    dynamicViewControl.Dock = System.Windows.Forms.DockStyle.Fill;
                    dynamicViewControl.AutoSize = true;
                    dynamicViewControl.EnablePrintButton = true;
                    dynamicViewControl.EnableRefreshButton = true;
                    dynamicViewControl.EnableFilterByButton = true;
                    dynamicViewControl.EnableViewButton = true;
                    dynamicViewControl.EnableGroupByButton = false;
                    dynamicViewControl.EnableCardViewButton = false;
                    dynamicViewControl.EnableRecallQueryButton = false;
                    dynamicViewControl.ShowFilterEditor = false;

                    dynamicViewControl.DataObject = dynamicView;

                    // Create a branded form for the view;
                    ContextForm viewForm = new ContextForm();
                    // The form opens at 800 by 600 and can be shrunk down to 50 by 50.
                    viewForm.Size = new System.Drawing.Size(800, 600);
                    viewForm.MinimumSize = new System.Drawing.Size(50, 50);

                    // Find type and translated name for selected object.
                    string translatedTypeName = CrossFire.Common.Core.CoreUtilities.GetTranslatedNameFromType(selectedType);
                    // The translated type name is formatted into the title text taken from
                    // resources.
                    viewForm.Text = String.Format(Resources.DisplayDynamicViewMaintenanceModeTitle,translatedTypeName);

                    // Add control to form
                    viewForm.Controls.Add(dynamicViewControl);

                    // The component is fetched only for its icon and is disposed right after the
                    // icon is read.
                    IClientComponent component = ClientComponentsManager.GetComponent(selectedType, false);

                    if (component != null)
                    {
                        System.Drawing.Icon icon = component.DisplayIcon;

                        // If we have an icon set the icon to the form
                        if (icon != null)
                        {
                            viewForm.Icon = icon;
                        }

                        component.Dispose();
                    }

                    Form parent = null;

                    // The first open application form becomes the owner; with no open forms, the
                    // view is shown without an owner.
                    if (Application.OpenForms.Count != 0)
                    {
                        parent = Application.OpenForms[0];
                    }

                    // Display the form
                    viewForm.Show(parent);
                }
            }
        }

        /// <summary>
        /// Clearing first is required, because LoadDetailValueIntoDataGridView skips any type whose
        /// name is already in the grid, so old counts would otherwise stay.
        /// </summary>
        private void toolStripButtonRefreshDetails_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            try
            {
                dataGridViewDetails.Rows.Clear();
                LoadDetailValues();
                dataGridViewDetails.ControlChanged = false; // reset the flag.
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// One count query runs per type, and types with a count of zero get no row. For example,
        /// counts of 0, 2 and 5 give two rows.
        /// </summary>
        private void LoadDetailValues()
        {
            foreach (Type type in MaintenanceModeTypes)
            {
                string whereClause = "MaintenanceMode = ?";
                object[] whereArgs = { true };

                int count = RetrieveObjectCount(whereClause, whereArgs, type);

                if (count > 0)
                {
                    LoadDetailValueIntoDataGridView(type, count);
                }
            }

            // After sorting by type name, row 0 is alphabetically first, and that row is the one
            // selected.
            if (dataGridViewDetails.Rows.Count > 0)
            {
                // Deselect the first row before changing the selection mode.
                dataGridViewDetails.Rows[0].Selected = false;								
                dataGridViewDetails.Sort(DetailsObjectType, System.ComponentModel.ListSortDirection.Ascending);
                dataGridViewDetails.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                dataGridViewDetails.Rows[0].Selected = true;


            }
 
        }

        /// <summary>
        /// Rows are matched by translated name, so if two types translate to the same name, only
        /// the first one gets a row.
        /// </summary>
        private void LoadDetailValueIntoDataGridView(Type type, int count)
        {

            string typeName = CrossFire.Common.Core.CoreUtilities.GetTranslatedNameFromType(type);

            bool row_found = false;
            foreach (DataGridViewRow row in dataGridViewDetails.Rows)
            {
                if ((string)row.Cells[TYPE_COLUMN].Value == typeName)
                {
                    row_found = true;
                    break;
                }
            }

            if (row_found == false)
            {
                // Add a row for the current selection
                int rowIndex = dataGridViewDetails.Rows.Add();
                DataGridViewRow row = dataGridViewDetails.Rows[rowIndex];
                row.Cells[TYPE_COLUMN].Value = typeName;
                row.Cells[COUNT_COLUMN].Value = count;
                row.Tag = type;

            }

            // Both buttons are set only when a row is added; with no rows they keep their designer
            // state.
            toolStripButtonDisplayDynamicViewDetails.Enabled = (dataGridViewDetails.Rows.Count >= 1);
            toolStripButtonRefreshDetails.Enabled = (dataGridViewDetails.Rows.Count >= 1);

        }

        /// <summary>
        /// One count query per call, with the filter and arguments passed unchanged.
        /// </summary>
        private int RetrieveObjectCount(string whereClause, object[] args, Type objectType)
        {
            return DataUtilities.CountObjects(objectType, whereClause, args);
        }

        /// <summary>
        /// Cleanup any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Handlers are detached before the components and base form are disposed.
            dataGridViewDetails.CellClick -= new DataGridViewCellEventHandler(dataGridViewDetails_CellClick);
            toolStripButtonDisplayDynamicViewDetails.Click -= new EventHandler(toolStripButtonDisplayDynamicViewDetails_Click);
            toolStripButtonRefreshDetails.Click -= new EventHandler(toolStripButtonRefreshDetails_Click);
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MaintenanceModeViewForm));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.miniToolStrip = new System.Windows.Forms.ToolStrip();
            this.groupBoxMaintenanceMode = new System.Windows.Forms.GroupBox();
            this.toolStripDetails = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonDisplayDynamicViewDetails = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonRefreshDetails = new System.Windows.Forms.ToolStripButton();
            this.dataGridViewDetails = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView();
            this.DetailsObjectType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.groupBoxMaintenanceMode.SuspendLayout();
            this.toolStripDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDetails)).BeginInit();
            this.SuspendLayout();
            // 
            // miniToolStrip
            // 
            this.miniToolStrip.CanOverflow = false;
            this.miniToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            resources.ApplyResources(this.miniToolStrip, "miniToolStrip");
            this.miniToolStrip.Name = "miniToolStrip";
            // 
            // groupBoxMaintenanceMode
            // 
            this.groupBoxMaintenanceMode.Controls.Add(this.toolStripDetails);
            this.groupBoxMaintenanceMode.Controls.Add(this.dataGridViewDetails);
            resources.ApplyResources(this.groupBoxMaintenanceMode, "groupBoxMaintenanceMode");
            this.groupBoxMaintenanceMode.Name = "groupBoxMaintenanceMode";
            this.groupBoxMaintenanceMode.TabStop = false;
            // 
            // toolStripDetails
            // 
            this.toolStripDetails.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripDetails.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonDisplayDynamicViewDetails,
            this.toolStripButtonRefreshDetails});
            resources.ApplyResources(this.toolStripDetails, "toolStripDetails");
            this.toolStripDetails.Name = "toolStripDetails";
            // 
            // toolStripButtonDisplayDynamicViewDetails
            // 
            this.toolStripButtonDisplayDynamicViewDetails.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.toolStripButtonDisplayDynamicViewDetails, "toolStripButtonDisplayDynamicViewDetails");
            this.toolStripButtonDisplayDynamicViewDetails.Name = "toolStripButtonDisplayDynamicViewDetails";
            this.toolStripButtonDisplayDynamicViewDetails.Click += new System.EventHandler(this.toolStripButtonDisplayDynamicViewDetails_Click);
            // 
            // toolStripButtonRefreshDetails
            // 
            this.toolStripButtonRefreshDetails.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.toolStripButtonRefreshDetails, "toolStripButtonRefreshDetails");
            this.toolStripButtonRefreshDetails.Name = "toolStripButtonRefreshDetails";
            this.toolStripButtonRefreshDetails.Click += new System.EventHandler(this.toolStripButtonRefreshDetails_Click);
            // 
            // dataGridViewDetails
            // 
            this.dataGridViewDetails.AllowUserToAddRows = false;
            this.dataGridViewDetails.AllowUserToCleanCell = false;
            this.dataGridViewDetails.AllowUserToDeleteRows = false;
            this.dataGridViewDetails.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewDetails.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewDetails.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewDetails.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.DetailsObjectType,
            this.Column1});
            this.dataGridViewDetails.ControlChanged = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewDetails.DefaultCellStyle = dataGridViewCellStyle3;
            resources.ApplyResources(this.dataGridViewDetails, "dataGridViewDetails");
            this.dataGridViewDetails.MultiSelect = false;
            this.dataGridViewDetails.Name = "dataGridViewDetails";
            this.dataGridViewDetails.ReadOnly = true;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewDetails.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewDetails.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // DetailsObjectType
            // 
            resources.ApplyResources(this.DetailsObjectType, "DetailsObjectType");
            this.DetailsObjectType.Name = "DetailsObjectType";
            this.DetailsObjectType.ReadOnly = true;
            // 
            // Column1
            // 
            resources.ApplyResources(this.Column1, "Column1");
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            // 
            // MaintenanceModeViewForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxMaintenanceMode);
            this.Name = "MaintenanceModeViewForm";
            this.groupBoxMaintenanceMode.ResumeLayout(false);
            this.groupBoxMaintenanceMode.PerformLayout();
            this.toolStripDetails.ResumeLayout(false);
            this.toolStripDetails.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDetails)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private System.ComponentModel.IContainer components;
  
        private ToolStrip miniToolStrip;
        private GroupBox groupBoxMaintenanceMode;
        private ToolStrip toolStripDetails;
        private ToolStripButton toolStripButtonDisplayDynamicViewDetails;
        private ToolStripButton toolStripButtonRefreshDetails;
        /// <summary>
        /// This is the framework's grid subclass, which adds ControlChanged and
        /// AllowUserToCleanCell to the standard grid.
        /// </summary>
        private ClientComponentsFramework.ControlLibrary.DataGridView dataGridViewDetails;
        private DataGridViewTextBoxColumn DetailsObjectType;
        private DataGridViewTextBoxColumn Column1;
        /// <summary>
        /// Passed by reference to SetupHelpProvider after its namespace is set in the constructor.
        /// </summary>
        private HelpProvider helpProvider1;
        
    }
}
