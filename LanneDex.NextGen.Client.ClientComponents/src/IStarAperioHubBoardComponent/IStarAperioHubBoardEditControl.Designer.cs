namespace LanneDex.NextGen.Client.ClientComponents.IStarAperioHubBoardComponent
{
	using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;

	/// <summary>
	/// iStar Hub Board Class User Control.
	/// </summary>
	partial class IStarAperioHubBoardEditControl
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IStarAperioHubBoardEditControl));
			this.TabControlGatewayRS485AperioHubBoard = new System.Windows.Forms.TabControl();
			this.tabPageGeneral = new System.Windows.Forms.TabPage();
			this.groupBoxHubInformation = new System.Windows.Forms.GroupBox();
			this.textBoxCommunicationStatus = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
			this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
			this.textBoxFirmwareVersion = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
			this.textBoxProductVersion = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
			this.textBoxHubAddress = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
			this.labelCommunicationStatus = new System.Windows.Forms.Label();
			this.labelFirmwareVersion = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.labelHUBAddress = new System.Windows.Forms.Label();
			this.labelHUBType = new System.Windows.Forms.Label();
			this.comboBoxHUBType = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox();
			this.textBoxController = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
			this.labelController = new System.Windows.Forms.Label();
			this.tabPageInputs = new System.Windows.Forms.TabPage();
			this.groupBoxInputs = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
			this.dataGridViewInputs = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView();
			this.toolStripInputs = new System.Windows.Forms.ToolStrip();
			this.toolStripButtonCreateAllInputs = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonDeleteAllInputs = new System.Windows.Forms.ToolStripButton();
			this.tabPageReader = new System.Windows.Forms.TabPage();
			this.groupBoxReaders = new System.Windows.Forms.GroupBox();
			this.toolStripReaders = new System.Windows.Forms.ToolStrip();
			this.toolStripButtonDeleteReaders = new System.Windows.Forms.ToolStripButton();
			this.dataGridViewReaders = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView();
			this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.toolStripButtonCreateReaders = new System.Windows.Forms.ToolStripButton();
			this.TabControlGatewayRS485AperioHubBoard.SuspendLayout();
			this.tabPageGeneral.SuspendLayout();
			this.groupBoxHubInformation.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
			this.tabPageInputs.SuspendLayout();
			this.groupBoxInputs.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewInputs)).BeginInit();
			this.toolStripInputs.SuspendLayout();
			this.tabPageReader.SuspendLayout();
			this.groupBoxReaders.SuspendLayout();
			this.toolStripReaders.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewReaders)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
			this.SuspendLayout();
			// 
			// TabControlGatewayRS485AperioHubBoard
			// 
			this.TabControlGatewayRS485AperioHubBoard.Controls.Add(this.tabPageGeneral);
			this.TabControlGatewayRS485AperioHubBoard.Controls.Add(this.tabPageInputs);
			this.TabControlGatewayRS485AperioHubBoard.Controls.Add(this.tabPageReader);
			resources.ApplyResources(this.TabControlGatewayRS485AperioHubBoard, "TabControlGatewayRS485AperioHubBoard");
			this.TabControlGatewayRS485AperioHubBoard.Name = "TabControlGatewayRS485AperioHubBoard";
			this.TabControlGatewayRS485AperioHubBoard.SelectedIndex = 0;
			// 
			// tabPageGeneral
			// 
			this.tabPageGeneral.Controls.Add(this.groupBoxHubInformation);
			resources.ApplyResources(this.tabPageGeneral, "tabPageGeneral");
			this.tabPageGeneral.Name = "tabPageGeneral";
			this.tabPageGeneral.UseVisualStyleBackColor = true;
			// 
			// groupBoxHubInformation
			// 
			this.groupBoxHubInformation.Controls.Add(this.textBoxCommunicationStatus);
			this.groupBoxHubInformation.Controls.Add(this.textBoxFirmwareVersion);
			this.groupBoxHubInformation.Controls.Add(this.textBoxProductVersion);
			this.groupBoxHubInformation.Controls.Add(this.textBoxHubAddress);
			this.groupBoxHubInformation.Controls.Add(this.labelCommunicationStatus);
			this.groupBoxHubInformation.Controls.Add(this.labelFirmwareVersion);
			this.groupBoxHubInformation.Controls.Add(this.label2);
			this.groupBoxHubInformation.Controls.Add(this.labelHUBAddress);
			this.groupBoxHubInformation.Controls.Add(this.labelHUBType);
			this.groupBoxHubInformation.Controls.Add(this.comboBoxHUBType);
			this.groupBoxHubInformation.Controls.Add(this.textBoxController);
			this.groupBoxHubInformation.Controls.Add(this.labelController);
			resources.ApplyResources(this.groupBoxHubInformation, "groupBoxHubInformation");
			this.groupBoxHubInformation.Name = "groupBoxHubInformation";
			this.groupBoxHubInformation.TabStop = false;
			// 
			// textBoxCommunicationStatus
			// 
			this.textBoxCommunicationStatus.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "CommunicationStatus", true));
			resources.ApplyResources(this.textBoxCommunicationStatus, "textBoxCommunicationStatus");
			this.textBoxCommunicationStatus.Name = "textBoxCommunicationStatus";
			this.textBoxCommunicationStatus.ReadOnly = true;
			// 
			// bindingSource1
			// 
			this.bindingSource1.DataSource = typeof(LanneDex.NextGen.Common.SecurityObjects.iStarAperioHubBoard);
			// 
			// textBoxFirmwareVersion
			// 
			this.textBoxFirmwareVersion.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "FirmwareVersion", true));
			resources.ApplyResources(this.textBoxFirmwareVersion, "textBoxFirmwareVersion");
			this.textBoxFirmwareVersion.Name = "textBoxFirmwareVersion";
			this.textBoxFirmwareVersion.ReadOnly = true;
			// 
			// textBoxProductVersion
			// 
			this.textBoxProductVersion.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "ProductVersion", true));
			resources.ApplyResources(this.textBoxProductVersion, "textBoxProductVersion");
			this.textBoxProductVersion.Name = "textBoxProductVersion";
			this.textBoxProductVersion.ReadOnly = true;
			// 
			// textBoxHubAddress
			// 
			resources.ApplyResources(this.textBoxHubAddress, "textBoxHubAddress");
			this.textBoxHubAddress.Name = "textBoxHubAddress";
			this.textBoxHubAddress.ReadOnly = true;
			// 
			// labelCommunicationStatus
			// 
			resources.ApplyResources(this.labelCommunicationStatus, "labelCommunicationStatus");
			this.labelCommunicationStatus.Name = "labelCommunicationStatus";
			// 
			// labelFirmwareVersion
			// 
			resources.ApplyResources(this.labelFirmwareVersion, "labelFirmwareVersion");
			this.labelFirmwareVersion.Name = "labelFirmwareVersion";
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// labelHUBAddress
			// 
			resources.ApplyResources(this.labelHUBAddress, "labelHUBAddress");
			this.labelHUBAddress.Name = "labelHUBAddress";
			// 
			// labelHUBType
			// 
			resources.ApplyResources(this.labelHUBType, "labelHUBType");
			this.labelHUBType.Name = "labelHUBType";
			// 
			// comboBoxHUBType
			// 
			this.comboBoxHUBType.AutoSetDropDownWidth = true;
			this.comboBoxHUBType.DeferLoadofEnumeratedTypes = false;
			this.comboBoxHUBType.FormattingEnabled = true;
			resources.ApplyResources(this.comboBoxHUBType, "comboBoxHUBType");
			this.comboBoxHUBType.Name = "comboBoxHUBType";
			this.comboBoxHUBType.ProgressiveType = false;
			// 
			// textBoxController
			// 
			resources.ApplyResources(this.textBoxController, "textBoxController");
			this.textBoxController.Name = "textBoxController";
			this.textBoxController.ReadOnly = true;
			// 
			// labelController
			// 
			resources.ApplyResources(this.labelController, "labelController");
			this.labelController.Name = "labelController";
			// 
			// tabPageInputs
			// 
			this.tabPageInputs.Controls.Add(this.groupBoxInputs);
			resources.ApplyResources(this.tabPageInputs, "tabPageInputs");
			this.tabPageInputs.Name = "tabPageInputs";
			this.tabPageInputs.UseVisualStyleBackColor = true;
			// 
			// groupBoxInputs
			// 
			this.groupBoxInputs.Controls.Add(this.dataGridViewInputs);
			this.groupBoxInputs.Controls.Add(this.toolStripInputs);
			this.groupBoxInputs.ExtValue = 0L;
			resources.ApplyResources(this.groupBoxInputs, "groupBoxInputs");
			this.groupBoxInputs.Name = "groupBoxInputs";
			this.helpProvider1.SetShowHelp(this.groupBoxInputs, ((bool)(resources.GetObject("groupBoxInputs.ShowHelp"))));
			this.groupBoxInputs.TabStop = false;
			// 
			// dataGridViewInputs
			// 
			this.dataGridViewInputs.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			resources.ApplyResources(this.dataGridViewInputs, "dataGridViewInputs");
			this.dataGridViewInputs.Name = "dataGridViewInputs";
			// 
			// toolStripInputs
			// 
			this.toolStripInputs.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStripInputs.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonCreateAllInputs,
            this.toolStripButtonDeleteAllInputs});
			resources.ApplyResources(this.toolStripInputs, "toolStripInputs");
			this.toolStripInputs.Name = "toolStripInputs";
			// 
			// toolStripButtonCreateAllInputs
			// 
			resources.ApplyResources(this.toolStripButtonCreateAllInputs, "toolStripButtonCreateAllInputs");
			this.toolStripButtonCreateAllInputs.Name = "toolStripButtonCreateAllInputs";
			// 
			// toolStripButtonDeleteAllInputs
			// 
			resources.ApplyResources(this.toolStripButtonDeleteAllInputs, "toolStripButtonDeleteAllInputs");
			this.toolStripButtonDeleteAllInputs.Name = "toolStripButtonDeleteAllInputs";
			// 
			// tabPageReader
			// 
			this.tabPageReader.Controls.Add(this.groupBoxReaders);
			resources.ApplyResources(this.tabPageReader, "tabPageReader");
			this.tabPageReader.Name = "tabPageReader";
			this.tabPageReader.UseVisualStyleBackColor = true;
			// 
			// groupBoxReaders
			// 
			this.groupBoxReaders.Controls.Add(this.toolStripReaders);
			this.groupBoxReaders.Controls.Add(this.dataGridViewReaders);
			resources.ApplyResources(this.groupBoxReaders, "groupBoxReaders");
			this.groupBoxReaders.Name = "groupBoxReaders";
			this.groupBoxReaders.TabStop = false;
			// 
			// toolStripReaders
			// 
			this.toolStripReaders.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStripReaders.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonCreateReaders,
            this.toolStripButtonDeleteReaders});
			resources.ApplyResources(this.toolStripReaders, "toolStripReaders");
			this.toolStripReaders.Name = "toolStripReaders";
			this.toolStripReaders.TabStop = true;
			// 
			// toolStripButtonDeleteReaders
			// 
			resources.ApplyResources(this.toolStripButtonDeleteReaders, "toolStripButtonDeleteReaders");
			this.toolStripButtonDeleteReaders.Name = "toolStripButtonDeleteReaders";
			// 
			// dataGridViewReaders
			// 
			this.dataGridViewReaders.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			resources.ApplyResources(this.dataGridViewReaders, "dataGridViewReaders");
			this.dataGridViewReaders.Name = "dataGridViewReaders";
			// 
			// errorProvider1
			// 
			this.errorProvider1.ContainerControl = this;
			// 
			// toolStripButtonCreateReaders
			// 
			resources.ApplyResources(this.toolStripButtonCreateReaders, "toolStripButtonCreateReaders");
			this.toolStripButtonCreateReaders.Name = "toolStripButtonCreateReaders";
			// 
			// IStarAperioHubBoardEditControl
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.TabControlGatewayRS485AperioHubBoard);
			this.Name = "IStarAperioHubBoardEditControl";
			this.TabControlGatewayRS485AperioHubBoard.ResumeLayout(false);
			this.tabPageGeneral.ResumeLayout(false);
			this.groupBoxHubInformation.ResumeLayout(false);
			this.groupBoxHubInformation.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
			this.tabPageInputs.ResumeLayout(false);
			this.groupBoxInputs.ResumeLayout(false);
			this.groupBoxInputs.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewInputs)).EndInit();
			this.toolStripInputs.ResumeLayout(false);
			this.toolStripInputs.PerformLayout();
			this.tabPageReader.ResumeLayout(false);
			this.groupBoxReaders.ResumeLayout(false);
			this.groupBoxReaders.PerformLayout();
			this.toolStripReaders.ResumeLayout(false);
			this.toolStripReaders.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewReaders)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
			this.ResumeLayout(false);

		}
	}
}
