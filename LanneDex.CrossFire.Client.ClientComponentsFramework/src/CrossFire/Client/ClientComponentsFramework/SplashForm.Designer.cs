namespace LanneDex.CrossFire.Client.ClientComponentsFramework
{
	partial class SplashForm
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose ( bool disposing )
		{
			if ( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent ()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( SplashForm ) );
			this.statusLabel = new System.Windows.Forms.Label();
			this.labelCopyright = new System.Windows.Forms.Label();
			this.labelName = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// statusLabel
			// 
			this.statusLabel.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources( this.statusLabel, "statusLabel" );
			this.statusLabel.ForeColor = System.Drawing.Color.White;
			this.statusLabel.Name = "statusLabel";
			// 
			// labelCopyright
			// 
			this.labelCopyright.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources( this.labelCopyright, "labelCopyright" );
			this.labelCopyright.ForeColor = System.Drawing.Color.White;
			this.labelCopyright.Name = "labelCopyright";
			// 
			// labelName
			// 
			this.labelName.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources( this.labelName, "labelName" );
			this.labelName.ForeColor = System.Drawing.Color.White;
			this.labelName.Name = "labelName";
			// 
			// SplashForm
			// 
			resources.ApplyResources( this, "$this" );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add( this.labelName );
			this.Controls.Add( this.labelCopyright );
			this.Controls.Add( this.statusLabel );
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "SplashForm";
			this.ShowIcon = false;
			this.ResumeLayout( false );
		}

		#endregion

		private System.Windows.Forms.Label statusLabel;
		private System.Windows.Forms.Label labelCopyright;
		public System.Windows.Forms.Label labelName;
	}
}
