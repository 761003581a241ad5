namespace LanneDex.NextGen.Client.ClientComponents.VisitorManagement
{
    partial class VisitorManagementQuickSearch
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VisitorManagementQuickSearch));
            this.labelVisitName = new System.Windows.Forms.Label();
            this.tbVisitName = new System.Windows.Forms.TextBox();
            this.tbVisitorName = new System.Windows.Forms.TextBox();
            this.labelVisitorName = new System.Windows.Forms.Label();
            this.tbHostName = new System.Windows.Forms.TextBox();
            this.labelHostName = new System.Windows.Forms.Label();
            this.lblStartDate = new System.Windows.Forms.Label();
            this.lblEndDate = new System.Windows.Forms.Label();
            this.dtVisitEnding = new System.Windows.Forms.DateTimePicker();
            this.dtVisitStarting = new System.Windows.Forms.DateTimePicker();
            this.groupBoxDates = new System.Windows.Forms.GroupBox();
            this.labelVisitOccurring = new System.Windows.Forms.Label();
            this.cbDateSelectionType = new System.Windows.Forms.ComboBox();
            this.cbTemplate = new System.Windows.Forms.CheckBox();
            this.labelVisitID = new System.Windows.Forms.Label();
            this.tbVisitID = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.MaskedTextBox();
            this.cbIDType = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnIDScan = new System.Windows.Forms.Button();
            this.groupBoxDates.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelVisitName
            // 
            resources.ApplyResources(this.labelVisitName, "labelVisitName");
            this.labelVisitName.Name = "labelVisitName";
            // 
            // tbVisitName
            // 
            resources.ApplyResources(this.tbVisitName, "tbVisitName");
            this.tbVisitName.Name = "tbVisitName";
            // 
            // tbVisitorName
            // 
            resources.ApplyResources(this.tbVisitorName, "tbVisitorName");
            this.tbVisitorName.Name = "tbVisitorName";
            // 
            // labelVisitorName
            // 
            resources.ApplyResources(this.labelVisitorName, "labelVisitorName");
            this.labelVisitorName.Name = "labelVisitorName";
            // 
            // tbHostName
            // 
            resources.ApplyResources(this.tbHostName, "tbHostName");
            this.tbHostName.Name = "tbHostName";
            // 
            // labelHostName
            // 
            resources.ApplyResources(this.labelHostName, "labelHostName");
            this.labelHostName.Name = "labelHostName";
            // 
            // lblStartDate
            // 
            resources.ApplyResources(this.lblStartDate, "lblStartDate");
            this.lblStartDate.Name = "lblStartDate";
            // 
            // lblEndDate
            // 
            resources.ApplyResources(this.lblEndDate, "lblEndDate");
            this.lblEndDate.Name = "lblEndDate";
            // 
            // dtVisitEnding
            // 
            resources.ApplyResources(this.dtVisitEnding, "dtVisitEnding");
            this.dtVisitEnding.Checked = false;
            this.dtVisitEnding.Name = "dtVisitEnding";
            // 
            // dtVisitStarting
            // 
            resources.ApplyResources(this.dtVisitStarting, "dtVisitStarting");
            this.dtVisitStarting.Checked = false;
            this.dtVisitStarting.Name = "dtVisitStarting";
            // 
            // groupBoxDates
            // 
            resources.ApplyResources(this.groupBoxDates, "groupBoxDates");
            this.groupBoxDates.Controls.Add(this.labelVisitOccurring);
            this.groupBoxDates.Controls.Add(this.cbDateSelectionType);
            this.groupBoxDates.Controls.Add(this.dtVisitStarting);
            this.groupBoxDates.Controls.Add(this.lblStartDate);
            this.groupBoxDates.Controls.Add(this.lblEndDate);
            this.groupBoxDates.Controls.Add(this.dtVisitEnding);
            this.groupBoxDates.Name = "groupBoxDates";
            this.groupBoxDates.TabStop = false;
            // 
            // labelVisitOccurring
            // 
            resources.ApplyResources(this.labelVisitOccurring, "labelVisitOccurring");
            this.labelVisitOccurring.Name = "labelVisitOccurring";
            // 
            // cbDateSelectionType
            // 
            resources.ApplyResources(this.cbDateSelectionType, "cbDateSelectionType");
            this.cbDateSelectionType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDateSelectionType.FormattingEnabled = true;
            this.cbDateSelectionType.Name = "cbDateSelectionType";
            this.cbDateSelectionType.SelectionChangeCommitted += new System.EventHandler(this.cbDateSelection_SelectionChangeCommitted);

            // 
            // cbTemplate
            // 
            resources.ApplyResources(this.cbTemplate, "cbTemplate");
            this.cbTemplate.Name = "cbTemplate";
            this.cbTemplate.ThreeState = true;
            this.cbTemplate.UseVisualStyleBackColor = true;
            // 
            // labelVisitID
            // 
            resources.ApplyResources(this.labelVisitID, "labelVisitID");
            this.labelVisitID.Name = "labelVisitID";
            // 
            // tbVisitID
            // 
            resources.ApplyResources(this.tbVisitID, "tbVisitID");
            this.tbVisitID.BlankDefaultValue = "";
            this.tbVisitID.ControlChanged = true;
            this.tbVisitID.Culture = new System.Globalization.CultureInfo("ru-RU");
            this.tbVisitID.DisplayMask = "9999999999";
            this.tbVisitID.Name = "tbVisitID";
            // 
            // cbIDType
            // 
            this.cbIDType.FormattingEnabled = true;
            this.cbIDType.Items.AddRange(new object[] {
            resources.GetString("cbIDType.Items"),
            resources.GetString("cbIDType.Items1")});
            resources.ApplyResources(this.cbIDType, "cbIDType");
            this.cbIDType.Name = "cbIDType";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnIDScan);
            this.groupBox1.Controls.Add(this.cbIDType);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // btnIDScan
            // 
            resources.ApplyResources(this.btnIDScan, "btnIDScan");
            this.btnIDScan.Name = "btnIDScan";
            this.btnIDScan.UseVisualStyleBackColor = true;
            this.btnIDScan.Click += new System.EventHandler(this.btnIDScan_Click);
            // 
            // VisitorManagementQuickSearch
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.tbVisitID);
            this.Controls.Add(this.labelVisitID);
            this.Controls.Add(this.cbTemplate);
            this.Controls.Add(this.groupBoxDates);
            this.Controls.Add(this.tbHostName);
            this.Controls.Add(this.labelHostName);
            this.Controls.Add(this.tbVisitorName);
            this.Controls.Add(this.labelVisitorName);
            this.Controls.Add(this.tbVisitName);
            this.Controls.Add(this.labelVisitName);
            this.Name = "VisitorManagementQuickSearch";
            this.groupBoxDates.ResumeLayout(false);
            this.groupBoxDates.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelVisitName;
        private System.Windows.Forms.TextBox tbVisitName;
        private System.Windows.Forms.TextBox tbVisitorName;
        private System.Windows.Forms.Label labelVisitorName;
        private System.Windows.Forms.TextBox tbHostName;
        private System.Windows.Forms.Label labelHostName;
        private System.Windows.Forms.Label lblEndDate;
        private System.Windows.Forms.DateTimePicker dtVisitEnding;
        private System.Windows.Forms.DateTimePicker dtVisitStarting;
        private System.Windows.Forms.Label lblStartDate;
        private System.Windows.Forms.GroupBox groupBoxDates;
        private System.Windows.Forms.Label labelVisitOccurring;
        private System.Windows.Forms.ComboBox cbDateSelectionType;

        private System.Windows.Forms.CheckBox cbTemplate;
        private System.Windows.Forms.Label labelVisitID;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.MaskedTextBox tbVisitID;
        private System.Windows.Forms.ComboBox cbIDType;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnIDScan;
    }
}
