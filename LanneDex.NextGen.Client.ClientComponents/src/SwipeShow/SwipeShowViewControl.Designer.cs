namespace LanneDex.NextGen.Client.ClientComponents.SwipeShow
{
	partial class SwipeShowViewControl
	{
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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SwipeShowViewControl));
            this.SwipeShowHelpProvider = new System.Windows.Forms.HelpProvider();
            this.SwipeShowToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.SwipeShowErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.SwipeShowBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.swipeAndShowControl = new LanneDex.NextGen.Client.ClientComponents.SwipeShow.SwipeAndShowControl();
            ((System.ComponentModel.ISupportInitialize)(this.SwipeShowErrorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SwipeShowBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // SwipeShowErrorProvider
            // 
            this.SwipeShowErrorProvider.ContainerControl = this;
            // 
            // swipeAndShowControl
            // 
            this.swipeAndShowControl.DataObject = null;
            this.swipeAndShowControl.EditMode = false;
            resources.ApplyResources(this.swipeAndShowControl, "swipeAndShowControl");
            this.swipeAndShowControl.MinimumSize = new System.Drawing.Size(414, 501);
            this.swipeAndShowControl.Name = "swipeAndShowControl";
            this.SwipeShowHelpProvider.SetShowHelp(this.swipeAndShowControl, ((bool)(resources.GetObject("swipeAndShowControl.ShowHelp"))));
            // 
            // SwipeShowViewControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.swipeAndShowControl);
            this.MinimumSize = new System.Drawing.Size(414, 466);
            this.Name = "SwipeShowViewControl";
            this.SwipeShowHelpProvider.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            ((System.ComponentModel.ISupportInitialize)(this.SwipeShowErrorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SwipeShowBindingSource)).EndInit();
            this.ResumeLayout(false);

		}
	}
}
