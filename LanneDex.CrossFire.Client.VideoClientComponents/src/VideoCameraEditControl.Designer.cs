namespace LanneDex.CrossFire.Client.VideoClientComponents {
	partial class VideoCameraEditControl {
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose (bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose ();
			}
			base.Dispose (disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent () {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VideoCameraEditControl));
            this.videoCameraBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.cameraTypeCboBox = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox();
            this.numberLbl = new System.Windows.Forms.Label();
            this.cameraTypeLbl = new System.Windows.Forms.Label();
            this.videoCameraToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.generalTabPage = new System.Windows.Forms.TabPage();
            this.numberNUpDn = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown();
            this.videoCameraHelpProvider = new System.Windows.Forms.HelpProvider();
            this.tableUdfEditors = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TableLayoutControl();
            this.videoCameraErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.videoCameraTabControl = new System.Windows.Forms.TabControl();
            this.alarmsPage = new System.Windows.Forms.TabPage();
            this.udfPage = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.videoCameraBindingSource)).BeginInit();
            this.generalTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numberNUpDn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.videoCameraErrorProvider)).BeginInit();
            this.videoCameraTabControl.SuspendLayout();
            this.udfPage.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // videoCameraBindingSource
            // 
            this.videoCameraBindingSource.DataSource = typeof(LanneDex.CrossFire.Common.VideoObjects.VideoCamera);
            // 
            // cameraTypeCboBox
            // 
            this.cameraTypeCboBox.AutoSetDropDownWidth = true;
            this.cameraTypeCboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cameraTypeCboBox.FormattingEnabled = true;
            resources.ApplyResources(this.cameraTypeCboBox, "cameraTypeCboBox");
            this.cameraTypeCboBox.Name = "cameraTypeCboBox";
            this.cameraTypeCboBox.ProgressiveType = false;
            this.videoCameraToolTip.SetToolTip(this.cameraTypeCboBox, resources.GetString("cameraTypeCboBox.ToolTip"));
            // 
            // numberLbl
            // 
            this.numberLbl.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.numberLbl, "numberLbl");
            this.numberLbl.Name = "numberLbl";
            // 
            // cameraTypeLbl
            // 
            this.cameraTypeLbl.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.cameraTypeLbl, "cameraTypeLbl");
            this.cameraTypeLbl.Name = "cameraTypeLbl";
            // 
            // generalTabPage
            // 
            this.generalTabPage.BackColor = System.Drawing.Color.WhiteSmoke;
            this.generalTabPage.Controls.Add(this.numberNUpDn);
            this.generalTabPage.Controls.Add(this.cameraTypeCboBox);
            this.generalTabPage.Controls.Add(this.numberLbl);
            this.generalTabPage.Controls.Add(this.cameraTypeLbl);
            resources.ApplyResources(this.generalTabPage, "generalTabPage");
            this.generalTabPage.Name = "generalTabPage";
            this.videoCameraToolTip.SetToolTip(this.generalTabPage, resources.GetString("generalTabPage.ToolTip"));
            this.generalTabPage.UseVisualStyleBackColor = true;
            // 
            // numberNUpDn
            // 
            this.numberNUpDn.ControlChanged = true;
            this.numberNUpDn.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.videoCameraBindingSource, "Number", true));
            this.numberNUpDn.EnableCancel = true;
            resources.ApplyResources(this.numberNUpDn, "numberNUpDn");
            this.numberNUpDn.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.numberNUpDn.Minimum = new decimal(new int[] {
            -2147483648,
            0,
            0,
            -2147483648});
            this.numberNUpDn.Name = "numberNUpDn";
            this.videoCameraToolTip.SetToolTip(this.numberNUpDn, resources.GetString("numberNUpDn.ToolTip"));
            // 
            // tableUdfEditors
            // 
            resources.ApplyResources(this.tableUdfEditors, "tableUdfEditors");
            this.tableUdfEditors.Name = "tableUdfEditors";
            this.videoCameraHelpProvider.SetShowHelp(this.tableUdfEditors, ((bool)(resources.GetObject("tableUdfEditors.ShowHelp"))));
            // 
            // videoCameraErrorProvider
            // 
            this.videoCameraErrorProvider.ContainerControl = this;
            // 
            // videoCameraTabControl
            // 
            this.videoCameraTabControl.Controls.Add(this.generalTabPage);
            this.videoCameraTabControl.Controls.Add(this.alarmsPage);
            this.videoCameraTabControl.Controls.Add(this.udfPage);
            resources.ApplyResources(this.videoCameraTabControl, "videoCameraTabControl");
            this.videoCameraTabControl.Name = "videoCameraTabControl";
            this.videoCameraTabControl.SelectedIndex = 0;
            // 
            // alarmsPage
            // 
            resources.ApplyResources(this.alarmsPage, "alarmsPage");
            this.alarmsPage.Name = "alarmsPage";
            this.alarmsPage.UseVisualStyleBackColor = true;
            // 
            // udfPage
            // 
            this.udfPage.Controls.Add(this.panel1);
            resources.ApplyResources(this.udfPage, "udfPage");
            this.udfPage.Name = "udfPage";
            this.udfPage.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.tableUdfEditors);
            this.panel1.Name = "panel1";
            // 
            // VideoCameraEditControl
            // 
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.videoCameraTabControl);
            this.Name = "VideoCameraEditControl";
            this.videoCameraHelpProvider.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.videoCameraBindingSource)).EndInit();
            this.generalTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numberNUpDn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.videoCameraErrorProvider)).EndInit();
            this.videoCameraTabControl.ResumeLayout(false);
            this.udfPage.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

		#endregion

		protected System.Windows.Forms.Label numberLbl;
	    protected System.Windows.Forms.Label cameraTypeLbl;
	    protected System.Windows.Forms.ToolTip videoCameraToolTip;
	    protected System.Windows.Forms.HelpProvider videoCameraHelpProvider;
	    protected System.Windows.Forms.ErrorProvider videoCameraErrorProvider;
	    protected LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown numberNUpDn;
        private System.Windows.Forms.BindingSource videoCameraBindingSource;
        protected System.Windows.Forms.TabControl videoCameraTabControl;
	    protected System.Windows.Forms.TabPage generalTabPage;
	    protected LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox cameraTypeCboBox;
        private System.Windows.Forms.TabPage alarmsPage;
	    private System.Windows.Forms.TabPage udfPage;
	    private System.Windows.Forms.Panel panel1;
	    private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TableLayoutControl tableUdfEditors;
	}
}
