/*
 * Shows a read-only view of a smart card template: the sectors with their AIDs, the CSN field and
 * value, and the blocks of the selected sector. The dialog then returns OK or Cancel. On Load it
 * reads four operation captions from the supplied ResourceManager, fills the sector grid, shows
 * the CSN and loads the first sector's blocks. Each sector row entered goes through DoGridClick,
 * which uses _currentEntry to skip reloading the same row. It then trims the block grid back to
 * its four fixed columns and rebuilds it with LoadBlockData. Sectors without a programmed AID take
 * theirs from the AIDS byte array, so that array has to be set before the form loads.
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
    public class frmMifareVerify : Form
    {
        /// <summary>
        /// Template shown by the dialog; InitializeSectorsToGrid and DoGridClick return early when
        /// it is null.
        /// </summary>
        private SmartCardTemplateData _templateData;
        private ResourceManager _resources;
        private DataGridView sectorDataGrid;
        private GroupBox groupBoxSectors;
        private GroupBox groupBoxCSN;
        private Button okButton;
        private Button cancelButton;
        private TextBox csnValueText;
        private ToolTip toolTip1;
        private GroupBox blockGroup;
        private DataGridViewTextBoxColumn SectorLabel;
        private DataGridViewTextBoxColumn SectorAID;
        private Label label3;
        private Label label5;
        private TextBox csnFieldText;
        private DataGridView blockDataGrid;
        private DataGridViewTextBoxColumn nameColumn;
        private DataGridViewTextBoxColumn dataColumn;
        private DataGridViewTextBoxColumn operationColumn;
        private DataGridViewTextBoxColumn fieldColumn;
        private HelpProvider helpProvider1;

        private IContainer components = null;

        /// <summary>
        /// Row index of the sector whose blocks are shown. It starts at -1 so that the first
        /// DoGridClick for row 0 does the load.
        /// </summary>
        private int _currentEntry = -1;

        /// <summary>
        /// Column indexes of sectorDataGrid, in the same order as SectorLabel and SectorAID are
        /// added in InitializeComponent.
        /// </summary>
        enum SECTOR_COLUMNS
        {
            Sector_Label = 0,
            Sector_AID
        }

        /// <summary>
        /// Block grid column indexes. Last_Column (4) is both the count of fixed columns and the
        /// first index used for format-field columns added at run time.
        /// </summary>
        enum BLOCK_COLUMNS
        {
            Name = 0,
            Data,
            Operation,
            Field,
            Last_Column,
        }

        List<string> _fieldFormatData = new List<string>();

        /// <summary>
        /// Localized operation captions, filled in frmMifareVerify_Load before any block row is
        /// built.
        /// </summary>
        private String _enrollAscii = "";
        private String _enrollHex = "";
        private String _programAscii = "";
        private String _programHex = "";

        public frmMifareVerify(SmartCardTemplateData tmplData, ResourceManager rm)
        {
            InitializeComponent();

            _templateData = tmplData;
            _resources = rm;
        }

        private void frmMifareVerify_Load(object sender, EventArgs e)
        {
            _enrollAscii = _resources.GetString("EnrollAscii.Text");
            _enrollHex = _resources.GetString("EnrollHex.Text");
            _programAscii = _resources.GetString("ProgramAscii.Text");
            _programHex = _resources.GetString("ProgramHex.Text");

            InitializeSectorsToGrid();

            csnFieldText.Text = _templateData.csn;
            csnValueText.Text = _templateData.csnData.ToUpper();

            // Loads row 0 directly. If RowEnter has already loaded it, the _currentEntry check in
            // DoGridClick makes this call do nothing.
            if (sectorDataGrid.Rows.Count > 0)
            {
                sectorDataGrid.Rows[0].Selected = true;
                DoGridClick(0);
            }

            TopMost = true;
        }

        /// <summary>
        /// Maps a format field name to its offset past Last_Column for the sector on display;
        /// LoadBlockData clears it on every load.
        /// </summary>
        Dictionary<string, int> _newColumns = new Dictionary<string, int>();

        private void sectorDataGrid_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (_currentEntry != e.RowIndex)
            {
                DoGridClick(e.RowIndex);
            }
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }
        
        /// <summary>
        /// Row s is filled from sectors[s], and DoGridClick depends on that when it indexes sectors
        /// by row. The header shows the sector number plus one. An AID that is not programmed comes
        /// from two bytes of _AIDS at (number+1)*2: sector number 0 reads bytes 2 and 3, and number
        /// 14 reads bytes 30 and 31.
        /// </summary>
        private void InitializeSectorsToGrid()
        {
            if (_templateData == null)
            {
                return;
            }

            SmartCardSectorData sector;
            String AID;
            for(int s=0; s<_templateData.sectors.Count; s++)
            {
                sector = _templateData.sectors[s];

                sectorDataGrid.Rows.Add();
                sectorDataGrid.Rows[s].HeaderCell.Value = "Sector " + (sector.number + 1).ToString();
                sectorDataGrid.Rows[s].Cells[(int) SECTOR_COLUMNS.Sector_Label].Value = sector.label; 
                
                if (sector.pgmAID)
                {
                    AID = sector.aid;
                }
                else
                {
                    Byte[] hiLo = new byte[2];
                    hiLo[0] = _AIDS[(sector.number + 1) * 2];
                    hiLo[1] = _AIDS[((sector.number + 1) * 2) + 1];
                    AID = SmartCard.HexToAscii(hiLo, 4);
                }
                
                sectorDataGrid.Rows[s].Cells[(int)SECTOR_COLUMNS.Sector_AID].Value = AID;
            }
        }

        /// <summary>
        /// Ignores a null template, row -1 and the row already shown. Otherwise it records the row
        /// and rebuilds the block grid for that sector.
        /// </summary>
        private void DoGridClick(int rowIndex)
        {
            if (_templateData == null)
            {
                return;
            }

            if (rowIndex == -1)
            {
                return;
            }

            if (_currentEntry == rowIndex) //we are in the right place already
            {
                return; //don't do the work again
            }
            _currentEntry = rowIndex;

            ClearBlockData();
            SmartCardSectorData sector = _templateData.sectors[_currentEntry];

            LoadBlockData(sector);
        }

        /// <summary>
        /// Empties every row, then removes the added format-field columns from the end. With 7
        /// columns, i runs 6, 5, 4 and stops at j = 3, so columns 0 to 3 remain.
        /// </summary>
        private void ClearBlockData()
        {
            for (int i = 0; i < blockDataGrid.Rows.Count; i++)
            {
                blockDataGrid.Rows.Clear();
            }

            //there are BLOCK_COLUMNS.Last_Column columns, don't remove them all!
            if (blockDataGrid.Columns.Count > (int) BLOCK_COLUMNS.Last_Column)
            {
                int iIndexEnd = blockDataGrid.Columns.Count - 1;
                for (int i = iIndexEnd, j = (int) BLOCK_COLUMNS.Last_Column - 1; i > j; i--)
                {
                    blockDataGrid.Columns.RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// Adds one row per block, skipping CSN-sourced blocks because the CSN box shows them.
        /// Because of that skip, iRowNum is counted apart from i. Format-field columns start at
        /// offset 0 (index 4) on each call, which matches the columns ClearBlockData leaves.
        /// </summary>
        private void LoadBlockData(SmartCardSectorData sector)
        {
            SmartCardBlockData block;
            SmartCardCardFormatBlockData formatBlock;

            DataGridViewTextBoxColumn col;
            String BlockOperation;
            String BlockData = "";

            int iRowNum = 0;
            int iColumnIndex = 0;
            int iColumnNum = 0;
            int iFieldType = 0;
            int iLength;
            int iMaxLength;

            _newColumns.Clear();

            for (int i = 0; i < sector.blocks.Count; i++)
            {
                block = sector.blocks[i];

                if (block.source == SmartCardTemplates.BlockSource.CSN)
                {
                    continue;
                }

                // Enroll/Program ASCII blocks show at most 16 characters and hex blocks at most
                // 32. Any operation that is not listed is shown as ProgramAscii.
                if (block.operation == SmartCardTemplates.OperationTypes.EnrollAscii)
                {
                    BlockOperation = _enrollAscii;
                    iMaxLength = 16;
                }
                else if (block.operation == SmartCardTemplates.OperationTypes.EnrollHex)
                {
                    BlockOperation = _enrollHex;
                    iMaxLength = 32;
                }
                else if (block.operation == SmartCardTemplates.OperationTypes.ProgramHex)
                {
                    BlockOperation = _programHex;
                    iMaxLength = 32;
                }
                else
                {
                    BlockOperation = _programAscii;
                    iMaxLength = 16;
                }

                blockDataGrid.Rows.Add();
                blockDataGrid.Rows[iRowNum].Cells[(int) BLOCK_COLUMNS.Name].Value = "Block " + block.number.ToString();

                BlockData = "";
                iLength = block.data.Length;
                if (iLength > iMaxLength)
                {
                    iLength = iMaxLength;
                }

                // Cuts off trailing '\0' characters: "AB\0\0" becomes "AB". Data that is empty or
                // all '\0' stays "".
                for (int k = iLength; k > 0; k--)
                {
                    if (block.data[k - 1] != 0)
                    {
                        BlockData = block.data.Substring(0, k);
                        break;
                    }
                }

                blockDataGrid.Rows[iRowNum].Cells[(int) BLOCK_COLUMNS.Data].Value = BlockData;
                blockDataGrid.Rows[iRowNum].Cells[(int) BLOCK_COLUMNS.Operation].Value = BlockOperation;
                blockDataGrid.Rows[iRowNum].Cells[(int) BLOCK_COLUMNS.Field].Value = block.field;

                // Each non-indexed format field goes in a column named after the field. The first
                // block in the sector to use a name creates the column, and later blocks reuse it.
                // For example, fields Name and ID in one block and ID in the next put Name at
                // column 4 and ID at column 5 for both rows.
                if (block.source == SmartCardTemplates.BlockSource.Format)
                {
                    if (block.formatFields != null)
                    {
                        for (int j = 0; j < block.formatFields.Count; j++)
                        {
                            formatBlock = block.formatFields[j];
                            iFieldType = formatBlock.type;
                            // Indexed field types get no column and no value in the grid.
                            if (iFieldType == (int) AttributeTypes.Indexed_Account_Number ||
                                iFieldType == (int) AttributeTypes.Indexed_AlphNum_Field ||
                                iFieldType == (int) AttributeTypes.Indexed_Numeric ||
                                iFieldType == (int) AttributeTypes.Indexed_Alpha_Field)
                            {
                                continue;
                            }

                            if (_newColumns.TryGetValue(formatBlock.field, out iColumnIndex) == false)
                            {
                                col = new DataGridViewTextBoxColumn();
                                blockDataGrid.Columns.Add(col);
                                col.Name = formatBlock.field;

                                iColumnIndex = iColumnNum;
                                iColumnNum++;

                                _newColumns.Add(formatBlock.field, iColumnIndex);
                            }

                            blockDataGrid.Rows[iRowNum].Cells[(int) BLOCK_COLUMNS.Last_Column + iColumnIndex].Value = formatBlock.data;
                        }
                    }
                }

                iRowNum++;
            }
        }

        /// <summary>
        /// Two bytes per sector, read by InitializeSectorsToGrid. The default is 32 zero bytes, and
        /// the setter replaces the array reference the form uses.
        /// </summary>
        private byte[] _AIDS = new byte[4 * 8];
        public byte[] AIDS
        {
            set { _AIDS = value; }
            get { return _AIDS; }
        }

        /// <summary>
        /// Disposes the designer container, and with it the ToolTip created on it, when disposing
        /// is true.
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
        /// Builds the layout. ApplyResources takes text, size and position from the form's
        /// resources, and the Load, RowEnter and button Click handlers are hooked up here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMifareVerify));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.sectorDataGrid = new System.Windows.Forms.DataGridView();
            this.SectorLabel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SectorAID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBoxSectors = new System.Windows.Forms.GroupBox();
            this.blockGroup = new System.Windows.Forms.GroupBox();
            this.blockDataGrid = new System.Windows.Forms.DataGridView();
            this.nameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.operationColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fieldColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBoxCSN = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.csnFieldText = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.csnValueText = new System.Windows.Forms.TextBox();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            ((System.ComponentModel.ISupportInitialize)(this.sectorDataGrid)).BeginInit();
            this.groupBoxSectors.SuspendLayout();
            this.blockGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.blockDataGrid)).BeginInit();
            this.groupBoxCSN.SuspendLayout();
            this.SuspendLayout();
            // 
            // sectorDataGrid
            // 
            this.sectorDataGrid.AllowUserToAddRows = false;
            this.sectorDataGrid.AllowUserToDeleteRows = false;
            this.sectorDataGrid.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.sectorDataGrid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.sectorDataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.sectorDataGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.SectorLabel,
            this.SectorAID});
            resources.ApplyResources(this.sectorDataGrid, "sectorDataGrid");
            this.sectorDataGrid.MultiSelect = false;
            this.sectorDataGrid.Name = "sectorDataGrid";
            this.sectorDataGrid.ReadOnly = true;
            this.sectorDataGrid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            this.sectorDataGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.sectorDataGrid.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.sectorDataGrid_RowEnter);
            // 
            // SectorLabel
            // 
            resources.ApplyResources(this.SectorLabel, "SectorLabel");
            this.SectorLabel.Name = "SectorLabel";
            this.SectorLabel.ReadOnly = true;
            this.SectorLabel.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // SectorAID
            // 
            resources.ApplyResources(this.SectorAID, "SectorAID");
            this.SectorAID.Name = "SectorAID";
            this.SectorAID.ReadOnly = true;
            this.SectorAID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // groupBoxSectors
            // 
            this.groupBoxSectors.Controls.Add(this.blockGroup);
            this.groupBoxSectors.Controls.Add(this.groupBoxCSN);
            this.groupBoxSectors.Controls.Add(this.sectorDataGrid);
            resources.ApplyResources(this.groupBoxSectors, "groupBoxSectors");
            this.groupBoxSectors.Name = "groupBoxSectors";
            this.groupBoxSectors.TabStop = false;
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
            this.blockDataGrid.AllowUserToAddRows = false;
            this.blockDataGrid.AllowUserToDeleteRows = false;
            this.blockDataGrid.AllowUserToResizeRows = false;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.blockDataGrid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle2;
            this.blockDataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.blockDataGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.nameColumn,
            this.dataColumn,
            this.operationColumn,
            this.fieldColumn});
            resources.ApplyResources(this.blockDataGrid, "blockDataGrid");
            this.blockDataGrid.MultiSelect = false;
            this.blockDataGrid.Name = "blockDataGrid";
            this.blockDataGrid.ReadOnly = true;
            this.blockDataGrid.RowHeadersVisible = false;
            this.blockDataGrid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            this.blockDataGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // nameColumn
            // 
            resources.ApplyResources(this.nameColumn, "nameColumn");
            this.nameColumn.Name = "nameColumn";
            this.nameColumn.ReadOnly = true;
            // 
            // dataColumn
            // 
            resources.ApplyResources(this.dataColumn, "dataColumn");
            this.dataColumn.Name = "dataColumn";
            this.dataColumn.ReadOnly = true;
            // 
            // operationColumn
            // 
            resources.ApplyResources(this.operationColumn, "operationColumn");
            this.operationColumn.Name = "operationColumn";
            this.operationColumn.ReadOnly = true;
            // 
            // fieldColumn
            // 
            resources.ApplyResources(this.fieldColumn, "fieldColumn");
            this.fieldColumn.Name = "fieldColumn";
            this.fieldColumn.ReadOnly = true;
            // 
            // groupBoxCSN
            // 
            this.groupBoxCSN.Controls.Add(this.label5);
            this.groupBoxCSN.Controls.Add(this.csnFieldText);
            this.groupBoxCSN.Controls.Add(this.label3);
            this.groupBoxCSN.Controls.Add(this.csnValueText);
            resources.ApplyResources(this.groupBoxCSN, "groupBoxCSN");
            this.groupBoxCSN.Name = "groupBoxCSN";
            this.groupBoxCSN.TabStop = false;
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // csnFieldText
            // 
            resources.ApplyResources(this.csnFieldText, "csnFieldText");
            this.csnFieldText.Name = "csnFieldText";
            this.csnFieldText.ReadOnly = true;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // csnValueText
            // 
            resources.ApplyResources(this.csnValueText, "csnValueText");
            this.csnValueText.Name = "csnValueText";
            this.csnValueText.ReadOnly = true;
            // 
            // okButton
            // 
            resources.ApplyResources(this.okButton, "okButton");
            this.okButton.Name = "okButton";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // helpProvider1
            // 
            resources.ApplyResources(this.helpProvider1, "helpProvider1");
            // 
            // frmMifareVerify
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.groupBoxSectors);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMifareVerify";
            this.ShowIcon = false;
            this.Load += new System.EventHandler(this.frmMifareVerify_Load);
            ((System.ComponentModel.ISupportInitialize)(this.sectorDataGrid)).EndInit();
            this.groupBoxSectors.ResumeLayout(false);
            this.blockGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.blockDataGrid)).EndInit();
            this.groupBoxCSN.ResumeLayout(false);
            this.groupBoxCSN.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
