using System;
using System.Collections.Generic;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.NextGen.Client.ClientComponents.CardFormatComponent
{
    public partial class CardFormatEditControl
    {
        #region VS Generated Code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            Utilities.XFTrace(_traceSwitch, System.Diagnostics.TraceLevel.Verbose,
                "In CardFormatEditControl Dispose");
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CardFormatEditControl));
            this.CardFormatErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.CardFormatHelpProvider = new System.Windows.Forms.HelpProvider();
            this.tabControlCardFormat = new System.Windows.Forms.TabControl();
            this.tabPageGeneral = new System.Windows.Forms.TabPage();
            this.groupBoxFormatInfo = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.chkShowPositionOffsets = new System.Windows.Forms.CheckBox();
            this.labelChuid = new System.Windows.Forms.Label();
            this.radioButtonBinary = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.RadioButton();
            this.radioButtonMagnetic = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.RadioButton();
            this.selectionControlChuid = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl();
            this.textBoxLength = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.CardFormatBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.labelLength = new System.Windows.Forms.Label();
            this.groupBoxReverse = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.radioButtonMustUse = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.RadioButton();
            this.radioButtonNotAllowed = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.RadioButton();
            this.radioButtonIgnore = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.RadioButton();
            this.radioButtonDuress = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.RadioButton();
            this.radioButtonNormal = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.RadioButton();
            this.tabPageFields = new System.Windows.Forms.TabPage();
            this.groupBoxParity = new System.Windows.Forms.GroupBox();
            this.dataGridViewParity = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView();
            this.columnParityType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.toolStripParity = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonParityAdd = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonParityRemove = new System.Windows.Forms.ToolStripButton();
            this.groupBoxFields = new System.Windows.Forms.GroupBox();
            this.dataGridViewFields = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView();
            this.columnFieldType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.columnStart = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnLength = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnEndPosition = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnComplement = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.columnEncoding = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.selectionColumnValues = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridViewSelectionColumn();
            this.positionOffset = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolStripFields = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonFieldAdd = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonFieldRemove = new System.Windows.Forms.ToolStripButton();
            this.CardFormatToolTip = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.CardFormatErrorProvider)).BeginInit();
            this.tabControlCardFormat.SuspendLayout();
            this.tabPageGeneral.SuspendLayout();
            this.groupBoxFormatInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CardFormatBindingSource)).BeginInit();
            this.groupBoxReverse.SuspendLayout();
            this.tabPageFields.SuspendLayout();
            this.groupBoxParity.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewParity)).BeginInit();
            this.toolStripParity.SuspendLayout();
            this.groupBoxFields.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewFields)).BeginInit();
            this.toolStripFields.SuspendLayout();
            this.SuspendLayout();

            // 
            // CardFormatErrorProvider
            // 
            this.CardFormatErrorProvider.ContainerControl = this;

            // 
            // tabControlCardFormat
            // 
            this.tabControlCardFormat.Controls.Add(this.tabPageGeneral);
            this.tabControlCardFormat.Controls.Add(this.tabPageFields);
            resources.ApplyResources(this.tabControlCardFormat, "tabControlCardFormat");
            this.tabControlCardFormat.Name = "tabControlCardFormat";
            this.tabControlCardFormat.SelectedIndex = 0;
            this.CardFormatHelpProvider.SetShowHelp(this.tabControlCardFormat, ((bool)(resources.GetObject("tabControlCardFormat.ShowHelp"))));

            // 
            // tabPageGeneral
            // 
            this.tabPageGeneral.Controls.Add(this.groupBoxFormatInfo);
            this.tabPageGeneral.Controls.Add(this.groupBoxReverse);
            resources.ApplyResources(this.tabPageGeneral, "tabPageGeneral");
            this.tabPageGeneral.Name = "tabPageGeneral";
            this.tabPageGeneral.UseVisualStyleBackColor = true;

            // 
            // groupBoxFormatInfo
            // 
            this.groupBoxFormatInfo.Controls.Add(this.chkShowPositionOffsets);
            this.groupBoxFormatInfo.Controls.Add(this.labelChuid);
            this.groupBoxFormatInfo.Controls.Add(this.radioButtonBinary);
            this.groupBoxFormatInfo.Controls.Add(this.radioButtonMagnetic);
            this.groupBoxFormatInfo.Controls.Add(this.selectionControlChuid);
            this.groupBoxFormatInfo.Controls.Add(this.textBoxLength);
            this.groupBoxFormatInfo.Controls.Add(this.labelLength);


            this.groupBoxFormatInfo.ExtValue = 0;

            resources.ApplyResources(this.groupBoxFormatInfo, "groupBoxFormatInfo");
            this.groupBoxFormatInfo.Name = "groupBoxFormatInfo";
            this.groupBoxFormatInfo.TabStop = false;

            // 
            // chkShowPositionOffsets
            //
            resources.ApplyResources(this.chkShowPositionOffsets, "chkShowPositionOffsets");
            this.chkShowPositionOffsets.Name = "chkShowPositionOffsets";
            this.chkShowPositionOffsets.UseVisualStyleBackColor = true;
            this.chkShowPositionOffsets.CheckedChanged += new System.EventHandler(chkShowPositionOffsets_CheckedChanged);


            // 
            // labelChuid
            // 
            resources.ApplyResources(this.labelChuid, "labelChuid");
            this.labelChuid.Name = "labelChuid";

            // 
            // radioButtonBinary
            // 
            resources.ApplyResources(this.radioButtonBinary, "radioButtonBinary");
            this.radioButtonBinary.Name = "radioButtonBinary";
            this.radioButtonBinary.TabStop = true;
            this.radioButtonBinary.UseVisualStyleBackColor = true;
            this.radioButtonBinary.CheckedChanged += new EventHandler(radioButtonBinary_CheckedChanged);

            // 
            // radioButtonMagnetic
            // 
            resources.ApplyResources(this.radioButtonMagnetic, "radioButtonMagnetic");
            this.radioButtonMagnetic.Name = "radioButtonMagnetic";
            this.radioButtonMagnetic.TabStop = true;
            this.radioButtonMagnetic.UseVisualStyleBackColor = true;
            this.radioButtonMagnetic.CheckedChanged += new EventHandler(radioButtonMagnetic_CheckedChanged);

            // 
            // selectionControlChuid
            //
			this.selectionControlChuid.ClientComp = null;
			this.selectionControlChuid.GlobalOnlyOverride = false;
            resources.ApplyResources(this.selectionControlChuid, "selectionControlChuid");
            this.selectionControlChuid.Name = "selectionControlChuid";
			this.selectionControlChuid.ReadOnly = false;
			this.selectionControlChuid.SelectionColumns = null;
            this.selectionControlChuid.ValidPropertyList = new string[0];

            // 
            // textBoxLength
            // 
            this.textBoxLength.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.CardFormatBindingSource, "Length", true));
            resources.ApplyResources(this.textBoxLength, "textBoxLength");
            this.textBoxLength.Name = "textBoxLength";

            // 
            // CardFormatBindingSource
            // 
            this.CardFormatBindingSource.DataSource = typeof(LanneDex.NextGen.Common.SecurityObjects.CardFormat);

            // 
            // labelLength
            // 
            resources.ApplyResources(this.labelLength, "labelLength");
            this.labelLength.Name = "labelLength";

            // 
            // groupBoxReverse
            // 
            this.groupBoxReverse.Controls.Add(this.radioButtonMustUse);
            this.groupBoxReverse.Controls.Add(this.radioButtonNotAllowed);
            this.groupBoxReverse.Controls.Add(this.radioButtonIgnore);
            this.groupBoxReverse.Controls.Add(this.radioButtonDuress);
            this.groupBoxReverse.Controls.Add(this.radioButtonNormal);


            this.groupBoxReverse.ExtValue = 0;

            resources.ApplyResources(this.groupBoxReverse, "groupBoxReverse");
            this.groupBoxReverse.Name = "groupBoxReverse";
            this.groupBoxReverse.TabStop = false;

            // 
            // radioButtonMustUse
            // 
            resources.ApplyResources(this.radioButtonMustUse, "radioButtonMustUse");
            this.radioButtonMustUse.Name = "radioButtonMustUse";
            this.radioButtonMustUse.TabStop = true;
            this.radioButtonMustUse.UseVisualStyleBackColor = true;
            this.radioButtonMustUse.CheckedChanged += new EventHandler(radioButtonMustUse_CheckedChanged);

            // 
            // radioButtonNotAllowed
            // 
            resources.ApplyResources(this.radioButtonNotAllowed, "radioButtonNotAllowed");
            this.radioButtonNotAllowed.Name = "radioButtonNotAllowed";
            this.radioButtonNotAllowed.TabStop = true;
            this.radioButtonNotAllowed.UseVisualStyleBackColor = true;

            // 
            // radioButtonIgnore
            // 
            resources.ApplyResources(this.radioButtonIgnore, "radioButtonIgnore");
            this.radioButtonIgnore.Name = "radioButtonIgnore";
            this.radioButtonIgnore.TabStop = true;
            this.radioButtonIgnore.UseVisualStyleBackColor = true;

            // 
            // radioButtonDuress
            // 
            resources.ApplyResources(this.radioButtonDuress, "radioButtonDuress");
            this.radioButtonDuress.Name = "radioButtonDuress";
            this.radioButtonDuress.TabStop = true;
            this.radioButtonDuress.UseVisualStyleBackColor = true;

            // 
            // radioButtonNormal
            // 
            resources.ApplyResources(this.radioButtonNormal, "radioButtonNormal");
            this.radioButtonNormal.Name = "radioButtonNormal";
            this.radioButtonNormal.TabStop = true;
            this.radioButtonNormal.UseVisualStyleBackColor = true;

            // 
            // tabPageFields
            // 
            this.tabPageFields.Controls.Add(this.groupBoxParity);
            this.tabPageFields.Controls.Add(this.groupBoxFields);
            resources.ApplyResources(this.tabPageFields, "tabPageFields");
            this.tabPageFields.Name = "tabPageFields";
            this.tabPageFields.UseVisualStyleBackColor = true;

            // 
            // groupBoxParity
            // 
            this.groupBoxParity.Controls.Add(this.dataGridViewParity);
            this.groupBoxParity.Controls.Add(this.toolStripParity);


            resources.ApplyResources(this.groupBoxParity, "groupBoxParity");
            this.groupBoxParity.Name = "groupBoxParity";
            this.groupBoxParity.TabStop = false;

            // 
            // dataGridViewParity
            // 
            this.dataGridViewParity.AllowUserToAddRows = false;
            this.dataGridViewParity.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewParity.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.columnParityType});
            resources.ApplyResources(this.dataGridViewParity, "dataGridViewParity");
            this.dataGridViewParity.Name = "dataGridViewParity";

            // 
            // columnParityType
            // 
            this.columnParityType.Frozen = true;
            resources.ApplyResources(this.columnParityType, "columnParityType");
            this.columnParityType.Name = "columnParityType";

            // 
            // toolStripParity
            // 
            this.toolStripParity.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripParity.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonParityAdd,
            this.toolStripButtonParityRemove});
            resources.ApplyResources(this.toolStripParity, "toolStripParity");
            this.toolStripParity.Name = "toolStripParity";

            // 
            // toolStripButtonParityAdd
            // 
            resources.ApplyResources(this.toolStripButtonParityAdd, "toolStripButtonParityAdd");
            this.toolStripButtonParityAdd.Name = "toolStripButtonParityAdd";
            this.toolStripButtonParityAdd.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);

            // 
            // toolStripButtonParityRemove
            // 
            resources.ApplyResources(this.toolStripButtonParityRemove, "toolStripButtonParityRemove");
            this.toolStripButtonParityRemove.Name = "toolStripButtonParityRemove";

            // 
            // groupBoxFields
            // 
            this.groupBoxFields.Controls.Add(this.dataGridViewFields);
            this.groupBoxFields.Controls.Add(this.toolStripFields);


            resources.ApplyResources(this.groupBoxFields, "groupBoxFields");
            this.groupBoxFields.Name = "groupBoxFields";
            this.groupBoxFields.TabStop = false;

            // 
            // dataGridViewFields
            // 
            this.dataGridViewFields.AllowUserToAddRows = false;
            this.dataGridViewFields.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewFields.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewFields.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewFields.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.columnFieldType,
            this.columnStart,
            this.columnLength,
            this.columnEndPosition,
            this.columnComplement,
            this.columnEncoding,
            this.selectionColumnValues,
            this.positionOffset});
            resources.ApplyResources(this.dataGridViewFields, "dataGridViewFields");
            this.dataGridViewFields.Name = "dataGridViewFields";
            this.dataGridViewFields.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dataGridViewFields_CellBeginEdit);

            // 
            // columnFieldType
            // 
            this.columnFieldType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.columnFieldType.Frozen = true;
            resources.ApplyResources(this.columnFieldType, "columnFieldType");
            this.columnFieldType.Name = "columnFieldType";

            // 
            // columnStart
            // 
            resources.ApplyResources(this.columnStart, "columnStart");
            this.columnStart.Name = "columnStart";
            this.columnStart.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;

            // 
            // columnLength
            // 
            resources.ApplyResources(this.columnLength, "columnLength");
            this.columnLength.Name = "columnLength";
            this.columnLength.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;

            // 
            // columnEndPosition
            // 
            resources.ApplyResources(this.columnEndPosition, "columnEndPosition");
            this.columnEndPosition.Name = "columnEndPosition";
            this.columnEndPosition.ReadOnly = true;
            this.columnEndPosition.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;

            // 
            // columnComplement
            // 
            resources.ApplyResources(this.columnComplement, "columnComplement");
            this.columnComplement.Name = "columnComplement";
            this.columnComplement.Resizable = System.Windows.Forms.DataGridViewTriState.True;

            // 
            // columnEncoding
            // 
            resources.ApplyResources(this.columnEncoding, "columnEncoding");
            this.columnEncoding.Name = "columnEncoding";

            // 
            // selectionColumnValues
            // 
            this.selectionColumnValues.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.selectionColumnValues.DialogType = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControlType.Filter;
            this.selectionColumnValues.EnableGroupButton = true;
            this.selectionColumnValues.EnableNewButton = false;
            this.selectionColumnValues.GlobalOnlyOverride = false;
            resources.ApplyResources(this.selectionColumnValues, "selectionColumnValues");
            this.selectionColumnValues.IsTemplate = false;
            this.selectionColumnValues.LocalOnly = false;
            this.selectionColumnValues.Name = "selectionColumnValues";
            this.selectionColumnValues.NoFilter = false;
            this.selectionColumnValues.ObjectType = null;
            this.selectionColumnValues.SelectionColumns = null;
            this.selectionColumnValues.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.selectionColumnValues.WhereArgs = null;
            this.selectionColumnValues.WhereClause = "";

            // 
            // positionOffset
            //

            resources.ApplyResources(this.positionOffset, "positionOffset");
            this.positionOffset.MaxInputLength = 2;
            this.positionOffset.Name = "positionOffset";
            this.positionOffset.SortMode = DataGridViewColumnSortMode.NotSortable;

            // 
            // toolStripFields
            // 
            this.toolStripFields.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripFields.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonFieldAdd,
            this.toolStripButtonFieldRemove});
            resources.ApplyResources(this.toolStripFields, "toolStripFields");
            this.toolStripFields.Name = "toolStripFields";

            // 
            // toolStripButtonFieldAdd
            // 
            resources.ApplyResources(this.toolStripButtonFieldAdd, "toolStripButtonFieldAdd");
            this.toolStripButtonFieldAdd.Name = "toolStripButtonFieldAdd";
            this.toolStripButtonFieldAdd.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);

            // 
            // toolStripButtonFieldRemove
            // 
            resources.ApplyResources(this.toolStripButtonFieldRemove, "toolStripButtonFieldRemove");
            this.toolStripButtonFieldRemove.Name = "toolStripButtonFieldRemove";

            // 
            // CardFormatEditControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tabControlCardFormat);
            this.Name = "CardFormatEditControl";

            ((System.ComponentModel.ISupportInitialize)(this.CardFormatErrorProvider)).EndInit();
            this.tabControlCardFormat.ResumeLayout(false);
            this.tabPageGeneral.ResumeLayout(false);
            this.groupBoxFormatInfo.ResumeLayout(false);
            this.groupBoxFormatInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CardFormatBindingSource)).EndInit();
            this.groupBoxReverse.ResumeLayout(false);
            this.groupBoxReverse.PerformLayout();
            this.tabPageFields.ResumeLayout(false);
            this.groupBoxParity.ResumeLayout(false);
            this.groupBoxParity.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewParity)).EndInit();
            this.toolStripParity.ResumeLayout(false);
            this.toolStripParity.PerformLayout();
            this.groupBoxFields.ResumeLayout(false);
            this.groupBoxFields.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewFields)).EndInit();
            this.toolStripFields.ResumeLayout(false);
            this.toolStripFields.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
        #endregion

        private System.Windows.Forms.ErrorProvider CardFormatErrorProvider;
        private System.Windows.Forms.HelpProvider CardFormatHelpProvider;
        private System.Windows.Forms.TabControl tabControlCardFormat;
        private System.Windows.Forms.TabPage tabPageGeneral;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox groupBoxFormatInfo;
        private System.Windows.Forms.Label labelChuid;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.RadioButton radioButtonBinary;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.RadioButton radioButtonMagnetic;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl selectionControlChuid;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox textBoxLength;
        private System.Windows.Forms.BindingSource CardFormatBindingSource;
        private System.Windows.Forms.Label labelLength;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox groupBoxReverse;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.RadioButton radioButtonMustUse;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.RadioButton radioButtonNotAllowed;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.RadioButton radioButtonIgnore;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.RadioButton radioButtonDuress;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.RadioButton radioButtonNormal;
        private System.Windows.Forms.TabPage tabPageFields;
        private System.Windows.Forms.GroupBox groupBoxFields;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView dataGridViewFields;
        private System.Windows.Forms.DataGridViewComboBoxColumn columnFieldType;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnStart;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnLength;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnEndPosition;
        private System.Windows.Forms.DataGridViewCheckBoxColumn columnComplement;
        private System.Windows.Forms.DataGridViewComboBoxColumn columnEncoding;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridViewSelectionColumn selectionColumnValues;
        private System.Windows.Forms.ToolStrip toolStripFields;
        private System.Windows.Forms.ToolStripButton toolStripButtonFieldAdd;
        private System.Windows.Forms.ToolStripButton toolStripButtonFieldRemove;
        private System.Windows.Forms.ToolTip CardFormatToolTip;
        private System.Windows.Forms.GroupBox groupBoxParity;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView dataGridViewParity;
        private System.Windows.Forms.DataGridViewComboBoxColumn columnParityType;
        private System.Windows.Forms.ToolStrip toolStripParity;
        private System.Windows.Forms.ToolStripButton toolStripButtonParityAdd;
        private System.Windows.Forms.ToolStripButton toolStripButtonParityRemove;
        private System.Windows.Forms.DataGridViewTextBoxColumn positionOffset;
        private CheckBox chkShowPositionOffsets;
    }
}
