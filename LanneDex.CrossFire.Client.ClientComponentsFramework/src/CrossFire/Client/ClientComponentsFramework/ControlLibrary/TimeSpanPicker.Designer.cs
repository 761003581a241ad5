namespace LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary
{
    partial class TimeSpanPicker
    {
        private global::System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.splitterInner = new System.Windows.Forms.SplitContainer();
            this.textBoxInterval = new System.Windows.Forms.NumericUpDown();
            this.comboBoxRange = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox();
            this.splitterMain = new System.Windows.Forms.SplitContainer();
            this.comboBoxDirection = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.splitterInner)).BeginInit();
            this.splitterInner.Panel1.SuspendLayout();
            this.splitterInner.Panel2.SuspendLayout();
            this.splitterInner.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterMain)).BeginInit();
            this.splitterMain.Panel1.SuspendLayout();
            this.splitterMain.Panel2.SuspendLayout();
            this.splitterMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitterInner
            // 
            this.splitterInner.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitterInner.Location = new System.Drawing.Point(0, 0);
            this.splitterInner.Name = "splitterInner";
            // 
            // splitterInner.Panel1
            // 
            this.splitterInner.Panel1.Controls.Add(this.textBoxInterval);
            // 
            // splitterInner.Panel2
            // 
            this.splitterInner.Panel2.Controls.Add(this.comboBoxRange);
            this.splitterInner.Size = new System.Drawing.Size(141, 22);
            this.splitterInner.SplitterDistance = 61;
            this.splitterInner.TabIndex = 0;
            // 
            // textBoxInterval
            // 
            this.textBoxInterval.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxInterval.Location = new System.Drawing.Point(0, 0);
            this.textBoxInterval.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.textBoxInterval.Name = "textBoxInterval";
            this.textBoxInterval.Size = new System.Drawing.Size(61, 20);
            this.textBoxInterval.TabIndex = 0;
            this.textBoxInterval.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxInterval.ValueChanged += new System.EventHandler(this.InternalValueChanged);
            this.textBoxInterval.KeyDown += new System.Windows.Forms.KeyEventHandler(this.InternalKeyDown);
            this.textBoxInterval.KeyUp += new System.Windows.Forms.KeyEventHandler(this.InternalKeyUp);
            // 
            // comboBoxRange
            // 
            this.comboBoxRange.AutoSetDropDownWidth = true;
            this.comboBoxRange.DeferLoadofEnumeratedTypes = false;
            this.comboBoxRange.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBoxRange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRange.FormattingEnabled = true;
            this.comboBoxRange.Location = new System.Drawing.Point(0, 0);
            this.comboBoxRange.Name = "comboBoxRange";
            this.comboBoxRange.ProgressiveType = false;
            this.comboBoxRange.Size = new System.Drawing.Size(76, 21);
            this.comboBoxRange.TabIndex = 0;
            this.comboBoxRange.SelectedIndexChanged += new System.EventHandler(this.InternalValueChanged);
            this.comboBoxRange.KeyDown += new System.Windows.Forms.KeyEventHandler(this.InternalKeyDown);
            this.comboBoxRange.KeyUp += new System.Windows.Forms.KeyEventHandler(this.InternalKeyUp);
            // 
            // splitterMain
            // 
            this.splitterMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitterMain.Location = new System.Drawing.Point(0, 0);
            this.splitterMain.Name = "splitterMain";
            // 
            // splitterMain.Panel1
            // 
            this.splitterMain.Panel1.Controls.Add(this.comboBoxDirection);
            // 
            // splitterMain.Panel2
            // 
            this.splitterMain.Panel2.Controls.Add(this.splitterInner);
            this.splitterMain.Size = new System.Drawing.Size(237, 22);
            this.splitterMain.SplitterDistance = 92;
            this.splitterMain.TabIndex = 1;
            // 
            // comboBoxDirection
            // 
            this.comboBoxDirection.AutoSetDropDownWidth = true;
            this.comboBoxDirection.DeferLoadofEnumeratedTypes = false;
            this.comboBoxDirection.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBoxDirection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDirection.FormattingEnabled = true;
            this.comboBoxDirection.Location = new System.Drawing.Point(0, 0);
            this.comboBoxDirection.Name = "comboBoxDirection";
            this.comboBoxDirection.ProgressiveType = false;
            this.comboBoxDirection.Size = new System.Drawing.Size(92, 21);
            this.comboBoxDirection.TabIndex = 0;
            this.comboBoxDirection.SelectedIndexChanged += new System.EventHandler(this.InternalValueChanged);
            this.comboBoxDirection.KeyDown += new System.Windows.Forms.KeyEventHandler(this.InternalKeyDown);
            this.comboBoxDirection.KeyUp += new System.Windows.Forms.KeyEventHandler(this.InternalKeyUp);
            // 
            // TimeSpanPicker
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitterMain);
            this.Name = "TimeSpanPicker";
            this.Size = new System.Drawing.Size(237, 22);
            this.splitterInner.Panel1.ResumeLayout(false);
            this.splitterInner.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitterInner)).EndInit();
            this.splitterInner.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textBoxInterval)).EndInit();
            this.splitterMain.Panel1.ResumeLayout(false);
            this.splitterMain.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitterMain)).EndInit();
            this.splitterMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.SplitContainer splitterInner;
        private System.Windows.Forms.NumericUpDown textBoxInterval;
        private ComboBox comboBoxRange;
        private System.Windows.Forms.SplitContainer splitterMain;
        private ComboBox comboBoxDirection;
    }
}
