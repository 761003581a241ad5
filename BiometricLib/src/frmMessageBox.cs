using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace BiometricLib
{
	/// <summary>
	/// Summary description for frmMessageBox.
	/// </summary>
	public class frmMessageBox : System.Windows.Forms.Form
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Public so callers can set the message text directly. The form has no control box, so it
		/// cannot be closed from its title bar and the caller must close it.
		/// </summary>
		public System.Windows.Forms.TextBox msgText;

		public frmMessageBox()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMessageBox));
			this.msgText = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// msgText
			// 
			this.msgText.BackColor = System.Drawing.SystemColors.Control;
			this.msgText.BorderStyle = System.Windows.Forms.BorderStyle.None;
			resources.ApplyResources(this.msgText, "msgText");
			this.msgText.Name = "msgText";
			this.msgText.TabStop = false;
			// 
			// frmMessageBox
			// 
			resources.ApplyResources(this, "$this");
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ControlBox = false;
			this.Controls.Add(this.msgText);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Name = "frmMessageBox";
			this.ShowInTaskbar = false;
			this.TransparencyKey = System.Drawing.Color.Transparent;
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
