namespace LanneDex.CrossFire.Client.Actions
{
	partial class PlaySoundControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PlaySoundControl));
            this.radioInterval = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.RadioButton();
            this.label6 = new System.Windows.Forms.Label();
            this.textSecs = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.textMins = new System.Windows.Forms.TextBox();
            this.radioBeep = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.RadioButton();
            this.radioPlayOnce = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.RadioButton();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.playBtn = new System.Windows.Forms.Button();
            this.selectionControl1 = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl();
            this.SuspendLayout();
            // 
            // radioInterval
            // 
            resources.ApplyResources(this.radioInterval, "radioInterval");
            this.radioInterval.Name = "radioInterval";
            this.radioInterval.CheckedChanged += new System.EventHandler(this.radioInterval_CheckedChanged);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // textSecs
            // 
            resources.ApplyResources(this.textSecs, "textSecs");
            this.textSecs.Name = "textSecs";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // textMins
            // 
            resources.ApplyResources(this.textMins, "textMins");
            this.textMins.Name = "textMins";
            // 
            // radioBeep
            // 
            resources.ApplyResources(this.radioBeep, "radioBeep");
            this.radioBeep.Name = "radioBeep";
            this.radioBeep.CheckedChanged += new System.EventHandler(this.radioBeep_CheckedChanged);
            // 
            // radioPlayOnce
            // 
            resources.ApplyResources(this.radioPlayOnce, "radioPlayOnce");
            this.radioPlayOnce.Checked = true;
            this.radioPlayOnce.Name = "radioPlayOnce";
            this.radioPlayOnce.TabStop = true;
            this.radioPlayOnce.CheckedChanged += new System.EventHandler(this.radioPlayOnce_CheckedChanged);
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // playBtn
            // 
            resources.ApplyResources(this.playBtn, "playBtn");
            this.playBtn.Name = "playBtn";
            this.playBtn.Click += new System.EventHandler(this.playBtn_Click);
            // 
            // selectionControl1
            // 
            resources.ApplyResources(this.selectionControl1, "selectionControl1");
            this.selectionControl1.ClientComp = null;
            this.selectionControl1.EnableGroupButton = false;
            this.selectionControl1.EnableToolbar = false;
            this.selectionControl1.GlobalOnlyOverride = false;
            this.selectionControl1.GroupWhereClause = null;
            this.selectionControl1.Name = "selectionControl1";
            this.selectionControl1.ReadOnly = false;
            this.selectionControl1.SelectionColumns = null;
            this.selectionControl1.ValidPropertyList = new string[0];
            // 
            // PlaySoundControl
            // 
            this.Controls.Add(this.playBtn);
            this.Controls.Add(this.selectionControl1);
            this.Controls.Add(this.radioInterval);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.textSecs);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.textMins);
            this.Controls.Add(this.radioBeep);
            this.Controls.Add(this.radioPlayOnce);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.label16);
            this.Name = "PlaySoundControl";
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TextBox textSecs;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.TextBox textMins;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Button playBtn;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl selectionControl1;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.RadioButton radioInterval;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.RadioButton radioBeep;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.RadioButton radioPlayOnce;
	}
}
