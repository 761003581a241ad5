using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using System;
using WeifenLuo.WinFormsUI.Docking;
using DockContent = WeifenLuo.WinFormsUI.Docking.DockContent;

namespace LanneDex.CrossFire.Client.ClientComponentsFramework.ViewDesigner
{
    internal class LabelListForm : DockContent
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DataGridView gridLabelList;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnParent;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnName;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnDefaultLabel;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnLabel;
        private string COLUMN_PARENT = "columnParent";
        private string COLUMN_NAME = "columnName";
        private string COLUMN_DEF_LABEL = "columnDefaultLabel";
        private string COLUMN_LABEL = "columnLabel";
        private Dictionary<string, DataGridViewRow> _rows = new Dictionary<string, DataGridViewRow>();
        private bool _handleSelection = true;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripLabel labelLanguage;
        private System.Windows.Forms.ToolStripComboBox toolLanguage;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolRestoreLabels;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;

        public LabelListForm()
        {
            this.InitializeComponent();
        }

        internal LabelListForm(System.ComponentModel.ISite site) : this()
        {
            this.Site = site;
            this.InitializeServices();
        }

        private void InitializeServices()
        {
            this.ComponentChangedService.ComponentAdded += new ComponentEventHandler(this.ComponentChangedService_ComponentAdded);
            this.ComponentChangedService.ComponentRemoved += new ComponentEventHandler(this.ComponentChangedService_ComponentRemoved);
            this.ComponentChangedService.ComponentRename += new ComponentRenameEventHandler(this.ComponentChangedService_ComponentRename);
            this.ComponentChangedService.ComponentChanged += new ComponentChangedEventHandler(this.ComponentChangedService_ComponentChanged);
            this.SelectionService.SelectionChanged += new EventHandler(this.SelectionService_SelectionChanged);
            Utils.LoadCultureInfo(toolLanguage);
        }

        private ISelectionService SelectionService
        {
            get { return Service<ISelectionService>.Get(this.Site); }
        }

        private IComponentChangeService ComponentChangedService
        {
            get { return Service<IComponentChangeService>.Get(this.Site); }
        }

        private void ApplyData(DataGridViewRow row, LabeledControlInfo label)
        {
            if (label != null)
            {
                row.Cells[COLUMN_PARENT].Value = FindParentTab(label.AttachedComponent as Control);
                row.Cells[COLUMN_NAME].Value = label.Name;
                row.Cells[COLUMN_DEF_LABEL].Value = label.DefaultLabel;
                row.Cells[COLUMN_LABEL].Value = label.Label;
            }
        }

        private string FindParentTab(Control control)
        {
            string tab = null;
            while (control != null && tab == null)
            {
                if (control is TabPage)
                {
                    tab = ((TabPage)control).Text;
                }
                control = control.Parent;
            }
            return (tab ?? "");
        }

        private DataGridViewRow FindRow(string labelName)
        {
            DataGridViewRow row = null;
            _rows.TryGetValue(labelName, out row);
            return row;
        }

        private void SelectionService_SelectionChanged(object sender, EventArgs e)
        {
            if (_handleSelection)
            {
                _handleSelection = false;
                Control selectedControl = this.SelectionService.PrimarySelection as Control;
                if (selectedControl != null)
                {
                    DataGridViewRow row = FindRow(selectedControl.Name);
                    if (row != null)
                    {
                        gridLabelList.CurrentCell = row.Cells[COLUMN_NAME];
                    }
                    else
                    {
                        gridLabelList.ClearSelection();
                    }
                }
                else
                {
                    gridLabelList.ClearSelection();
                }
                _handleSelection = true;
            }
        }

        private void ComponentChangedService_ComponentRename(object sender, ComponentRenameEventArgs e)
        {
            DataGridViewRow row = FindRow(e.OldName);
            if (row != null)
            {
                row.Cells[COLUMN_NAME].Value = e.NewName;
                _rows.Remove(e.OldName);
                _rows[e.NewName] = row;
            }
        }

        private void ComponentChangedService_ComponentAdded(object sender, ComponentEventArgs e)
        {
            LabeledControlInfo info = Utils.BuildComponentInfo(e.Component) as LabeledControlInfo;
            if (info != null)
            {
                int item = gridLabelList.Rows.Add();
                ApplyData(gridLabelList.Rows[item], info);
                _rows[info.Name] = gridLabelList.Rows[item];
            }
        }

        private void ComponentChangedService_ComponentChanged(object sender, ComponentChangedEventArgs e)
        {
            Control control = (e.Component as Control);
            if (control != null)
            {
                DataGridViewRow row = FindRow(((Control)e.Component).Name);
                if (row != null)
                {
                    if (e.Member != null && e.Member.Name == "Text")
                    {
                        row.Cells[COLUMN_LABEL].Value = e.NewValue;

                        if (control is TabPage && ((TabPage)control).Text != (string)row.Cells[COLUMN_PARENT].Value)
                        {
                            string oldTab = (string)row.Cells[COLUMN_PARENT].Value;
                            foreach (DataGridViewRow r in gridLabelList.Rows)
                            {
                                if (oldTab == (string)r.Cells[COLUMN_PARENT].Value)
                                {
                                    r.Cells[COLUMN_PARENT].Value = e.NewValue;
                                }
                            }
                        }
                    }
                    else if (e.Member != null && e.Member.Name == "Parent")
                    {
                        row.Cells[COLUMN_PARENT].Value = FindParentTab(e.Component as Control);
                    }
                }
            }
            else if (e.Component is System.Globalization.CultureInfo)
            {
                this.toolLanguage.SelectedItem = new LabeledItem(Utils.CurrentCulture.Name, Utils.CurrentCulture);
            }
        }

        private void ComponentChangedService_ComponentRemoved(object sender, ComponentEventArgs e)
        {
            string name = e.Component.Site.Name;
            DataGridViewRow row = FindRow(name);
            if (row != null)
            {
                gridLabelList.Rows.Remove(row);
                _rows.Remove(name);
            }
        }

        private void gridLabelList_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (_handleSelection && gridLabelList.SelectedRows.Count > 0)
            {
                _handleSelection = false;
                string name = gridLabelList.Rows[e.RowIndex].Cells[COLUMN_NAME].Value as string;
                if (!String.IsNullOrEmpty(name))
                {
                    ComponentInfo info = Service<IComponentDictionaryService>.Get(this.Site).GetInfo(name);
                    if (info != null && info.AttachedComponent != null)
                    {
                        SelectionService.SetSelectedComponents(new object[] { info.AttachedComponent });
                    }
                }
                _handleSelection = true;
            }
        }

        private void gridLabelList_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            string newValue = this.gridLabelList[e.ColumnIndex, e.RowIndex].Value as string;
            string labelName = this.gridLabelList[COLUMN_NAME, e.RowIndex].Value as string;
            LabeledControlInfo info = Service<IComponentDictionaryService>.Get(this.Site).GetInfo(labelName) as LabeledControlInfo;
            if (info != null)
            {
                info.Label = newValue;
            }
        }

        private void toolRestoreLabels_Click(object sender, EventArgs e)
        {
            IMenuCommandService service = Service<IMenuCommandService>.Get(this.Site);
            service.GlobalInvoke(DesignerCommand.RestoreDefaultLabels);
        }

        private void toolLanguage_SelectedIndexChanged(object sender, EventArgs e)
        {
            LabeledItem selectedItem = toolLanguage.SelectedItem as LabeledItem;
            if (selectedItem != null && selectedItem.ItemData is CultureInfo && selectedItem.ItemData != System.Threading.Thread.CurrentThread.CurrentUICulture)
            {
                Utils.CurrentCulture = (selectedItem.ItemData as CultureInfo);
                IMenuCommandService service = Service<IMenuCommandService>.Get(this.Site);
                service.GlobalInvoke(DesignerCommand.LanguageChanged);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LabelListForm));
            this.gridLabelList = new System.Windows.Forms.DataGridView();
            this.columnParent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnDefaultLabel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnLabel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.labelLanguage = new System.Windows.Forms.ToolStripLabel();
            this.toolLanguage = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolRestoreLabels = new System.Windows.Forms.ToolStripButton();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.gridLabelList)).BeginInit();
            this.toolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridLabelList
            // 
            this.gridLabelList.AllowUserToAddRows = false;
            this.gridLabelList.AllowUserToDeleteRows = false;
            this.gridLabelList.AllowUserToResizeRows = false;
            this.gridLabelList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridLabelList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.columnParent,
            this.columnName,
            this.columnDefaultLabel,
            this.columnLabel});
            resources.ApplyResources(this.gridLabelList, "gridLabelList");
            this.gridLabelList.MultiSelect = false;
            this.gridLabelList.Name = "gridLabelList";
            this.gridLabelList.RowHeadersVisible = false;
            this.gridLabelList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridLabelList.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridLabelList_CellEndEdit);
            this.gridLabelList.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridLabelList_RowEnter);
            // 
            // columnParent
            // 
            this.columnParent.Frozen = true;
            resources.ApplyResources(this.columnParent, "columnParent");
            this.columnParent.Name = "columnParent";
            this.columnParent.ReadOnly = true;
            // 
            // columnName
            // 
            this.columnName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.columnName.Frozen = true;
            resources.ApplyResources(this.columnName, "columnName");
            this.columnName.Name = "columnName";
            this.columnName.ReadOnly = true;
            // 
            // columnDefaultLabel
            // 
            this.columnDefaultLabel.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            resources.ApplyResources(this.columnDefaultLabel, "columnDefaultLabel");
            this.columnDefaultLabel.Name = "columnDefaultLabel";
            this.columnDefaultLabel.ReadOnly = true;
            // 
            // columnLabel
            // 
            this.columnLabel.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.columnLabel, "columnLabel");
            this.columnLabel.Name = "columnLabel";
            // 
            // toolStrip
            // 
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.labelLanguage,
            this.toolLanguage,
            this.toolStripSeparator1,
            this.toolRestoreLabels});
            resources.ApplyResources(this.toolStrip, "toolStrip");
            this.toolStrip.Name = "toolStrip";
            // 
            // labelLanguage
            // 
            this.labelLanguage.Name = "labelLanguage";
            resources.ApplyResources(this.labelLanguage, "labelLanguage");
            // 
            // toolLanguage
            // 
            this.toolLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolLanguage.Name = "toolLanguage";
            resources.ApplyResources(this.toolLanguage, "toolLanguage");
            this.toolLanguage.SelectedIndexChanged += new System.EventHandler(this.toolLanguage_SelectedIndexChanged);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // toolRestoreLabels
            // 
            resources.ApplyResources(this.toolRestoreLabels, "toolRestoreLabels");
            this.toolRestoreLabels.Name = "toolRestoreLabels";
            this.toolRestoreLabels.Click += new System.EventHandler(this.toolRestoreLabels_Click);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.Frozen = true;
            resources.ApplyResources(this.dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dataGridViewTextBoxColumn2.Frozen = true;
            resources.ApplyResources(this.dataGridViewTextBoxColumn2, "dataGridViewTextBoxColumn2");
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            resources.ApplyResources(this.dataGridViewTextBoxColumn3, "dataGridViewTextBoxColumn3");
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.dataGridViewTextBoxColumn4, "dataGridViewTextBoxColumn4");
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CloseButton = false;
            this.CloseButtonVisible = false;
            this.Controls.Add(this.gridLabelList);
            this.Controls.Add(this.toolStrip);
            this.DockAreas = ((WeifenLuo.WinFormsUI.Docking.DockAreas)((WeifenLuo.WinFormsUI.Docking.DockAreas.Float | WeifenLuo.WinFormsUI.Docking.DockAreas.Document)));
            this.Name = "LabelListForm";
            ((System.ComponentModel.ISupportInitialize)(this.gridLabelList)).EndInit();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
