/*
 * Shows a card template for confirmation in a one-row grid. The row holds the display text of the
 * first block of the first sector, and each non-indexed format field adds a column after the fixed
 * ones. The constructor builds the controls and stores the template. The grid is filled only when
 * Load calls LoadBlockData, which tracks the added columns in _newColumns. OK and Cancel set
 * DialogResult and close, whether or not a row was shown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using IniFileLib;
using TemplateValidation;

namespace SmartCardLib
{
    /// <summary>
    /// Confirmation dialog for a proximity card. It has one row holding the first block of the
    /// first sector, plus a column for each non-indexed format field.
    /// </summary>
    public class frmProxVerify : Form
    {
        private ResourceManager _resources;
        private SmartCardTemplateData _templateData;
        private GroupBox blockGroup;
        private DataGridView blockDataGrid;
        private DataGridViewTextBoxColumn dataColumn;
        private DataGridViewTextBoxColumn fieldColumn;
        private ToolTip toolTip1;
        /// <summary>
        /// The order must match the designer columns. Last_Column (2) is where format-field columns
        /// start.
        /// </summary>
        private enum BLOCK_COLUMNS
        {
            Data = 0,
            Field,
            Last_Column,
        }
        private HelpProvider helpProvider1;
        private Button okButton;
        private Button cancelButton;

        private IContainer components = null;

        /// <summary>
        /// InitializeComponent builds empty controls here. The template is not read until the Load
        /// event, so tmplData can be any template whose sectors are ready by the time the form is
        /// shown.
        /// </summary>
        public frmProxVerify(SmartCardTemplateData tmplData, ResourceManager rm)
        {
            InitializeComponent();

            _templateData = tmplData;
            _resources = rm;
        }

        /// <summary>
        /// Null or empty sectors leave the grid empty, while OK and Cancel still work. Focus starts
        /// on OK.
        /// </summary>
        private void frmProxVerify_Load(object sender, EventArgs e)
        {
            if (_templateData.sectors != null)
            {
                if (_templateData.sectors.Count > 0)
                {
                    LoadBlockData(_templateData.sectors[0]);
                }
            }

            okButton.Select();
            // This is set after the grid is filled, and it keeps the dialog above other windows
            // that are not topmost while it waits for OK or Cancel.
            TopMost = true;
        }

        /// <summary>
        /// Maps a format field name to its offset past Last_Column. For fields "Site" then "Card",
        /// this holds 0 and 1, so they land in grid columns 2 and 3.
        /// </summary>
        Dictionary<string, int> _newColumns = new Dictionary<string, int>();

        private void okButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// This runs once per Load, so it writes row 0 and column offsets from 0 without clearing
        /// first. Only blocks[0] is read. A CSN block, a source other than CardFormat, or null
        /// formatFields shows no row at all.
        /// </summary>
        private void LoadBlockData(SmartCardSectorData sector)
        {
            SmartCardBlockData block;
            SmartCardCardFormatBlockData formatBlock;

            DataGridViewTextBoxColumn col;
            // iColumnNum counts the columns added so far and gives the next offset. iColumnIndex
            // is the offset used for the current field.
            int iColumnIndex = 0;
            int iColumnNum = 0;

            int iFieldType = 0;

            // This stays empty when the data is empty or all NUL, so the Data cell then shows
            // nothing.
            String BlockOperation = "";

            _newColumns.Clear();

            int iLength = 0;

            // A sector with no blocks adds no row and no columns.
            if (sector.blocks.Count > 0)
            {
                block = sector.blocks[0];
                if (block.source == SmartCardTemplates.BlockSource.CSN)
                {
                    return;
                }

                if (block.source == SmartCardTemplates.BlockSource.Format)
                {
                    if (block.formatFields != null)
                    {
                        BlockOperation = "";
                        // Data is cut to 8 characters and trailing NULs are dropped, so
                        // "1234\0\0\0\0" shows as "1234". BlockOperation holds this display text.
                        iLength = block.data.Length;
                        if (iLength > 8)
                        {
                            iLength = 8;
                        }

                        for (int j = iLength; j > 0; j--)
                        {
                            if (block.data[j - 1] != 0)
                            {
                                BlockOperation = block.data.Substring(0, j);
                                break;
                            }
                        }

                        // Row 0 is created only here. Every later write uses Rows[0], so it has to
                        // exist before any cell is set.
                        blockDataGrid.Rows.Add();
                        blockDataGrid.Rows[0].Cells[(int)BLOCK_COLUMNS.Data].Value = BlockOperation;
                        blockDataGrid.Rows[0].Cells[(int) BLOCK_COLUMNS.Field].Value = block.field;

                        for (int j = 0; j < block.formatFields.Count; j++)
                        {
                            formatBlock = block.formatFields[j];
                            iFieldType = formatBlock.type;

                            // Indexed field types get no column.
                            if (iFieldType == (int)AttributeTypes.Indexed_Account_Number ||
                                iFieldType == (int)AttributeTypes.Indexed_AlphNum_Field ||
                                iFieldType == (int)AttributeTypes.Indexed_Numeric ||
                                iFieldType == (int)AttributeTypes.Indexed_Alpha_Field)
                            {
                                continue;
                            }

                            // A repeated field name reuses its column, so the later value replaces
                            // the earlier one in the same cell. The first new field goes to column
                            // 2.
                            if (_newColumns.TryGetValue(formatBlock.field, out iColumnIndex) == false)
                            {
                                col = new DataGridViewTextBoxColumn();
                                // The new column is appended after every existing one. Only the
                                // two designer columns exist before this loop, so its grid index
                                // equals Last_Column + iColumnIndex.
                                blockDataGrid.Columns.Add(col);
                                col.Name = formatBlock.field;

                                iColumnIndex = iColumnNum;
                                iColumnNum++;

                                _newColumns.Add(formatBlock.field, iColumnIndex);
                            }

                            // For the third distinct non-indexed field, iColumnIndex is 2, so the
                            // value goes to grid column 4.
                            blockDataGrid.Rows[0].Cells[(int) BLOCK_COLUMNS.Last_Column + iColumnIndex].Value = formatBlock.data;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// components holds toolTip1, which was created with this container in InitializeComponent.
        /// base.Dispose releases the form's child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The order in Columns.AddRange must match BLOCK_COLUMNS, with Data at 0 and Field at 1.
        /// The resources supply the layout and text, and the Load handler is attached here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmProxVerify));
            this.blockGroup = new System.Windows.Forms.GroupBox();
            this.blockDataGrid = new System.Windows.Forms.DataGridView();
            this.dataColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fieldColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.blockGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.blockDataGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // blockGroup
            // 
            this.blockGroup.Controls.Add(this.blockDataGrid);
            resources.ApplyResources(this.blockGroup, "blockGroup");
            this.blockGroup.Name = "blockGroup";
            this.blockGroup.TabStop = false;
            // 
            // blockDataGrid
            // 
            this.blockDataGrid.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.blockDataGrid.AllowUserToAddRows = false;
            this.blockDataGrid.AllowUserToDeleteRows = false;
            this.blockDataGrid.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.blockDataGrid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.blockDataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.blockDataGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataColumn,
            this.fieldColumn});
            resources.ApplyResources(this.blockDataGrid, "blockDataGrid");
            this.blockDataGrid.MultiSelect = false;
            this.blockDataGrid.Name = "blockDataGrid";
            this.blockDataGrid.RowHeadersVisible = false;
            this.blockDataGrid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            this.blockDataGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.helpProvider1.SetShowHelp(this.blockDataGrid, ((bool)(resources.GetObject("blockDataGrid.ShowHelp"))));
            // 
            // dataColumn
            // 
            resources.ApplyResources(this.dataColumn, "dataColumn");
            this.dataColumn.Name = "dataColumn";
            // 
            // fieldColumn
            // 
            resources.ApplyResources(this.fieldColumn, "fieldColumn");
            this.fieldColumn.Name = "fieldColumn";
            // 
            // helpProvider1
            // 
            resources.ApplyResources(this.helpProvider1, "helpProvider1");
            // 
            // okButton
            // 
            resources.ApplyResources(this.okButton, "okButton");
            this.okButton.Name = "okButton";
            this.helpProvider1.SetShowHelp(this.okButton, ((bool)(resources.GetObject("okButton.ShowHelp"))));
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.Name = "cancelButton";
            this.helpProvider1.SetShowHelp(this.cancelButton, ((bool)(resources.GetObject("cancelButton.ShowHelp"))));
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // frmProxVerify
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.blockGroup);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmProxVerify";
            this.Load += new System.EventHandler(this.frmProxVerify_Load);
            this.blockGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.blockDataGrid)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
