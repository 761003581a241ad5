/*
 * Modal dialog that collects a typed key and exposes it through the password property once OK is
 * clicked. Enter and Escape map to OK and Cancel.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;

namespace BiometricLib
{
	/// <summary>
	/// Summary description for frmLogin.
	/// </summary>
	public class frmLogin : System.Windows.Forms.Form
	{
		private ResourceManager m_resources;
		/// <summary>
		/// Stays null unless okButton_Click runs, so a cancelled dialog yields a null password.
		/// </summary>
		private string m_password;
		private System.Windows.Forms.Button okButton;
		private System.Windows.Forms.Button cnclButton;
		private System.Windows.Forms.TextBox keyText;
		private System.Windows.Forms.Label infoLabel;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public frmLogin()
		{
			MiscRoutines misc = new MiscRoutines();
			string sourceName =
         		"BiometricLib.Strings";
		    m_resources = misc.GetLanguageResource(sourceName);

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLogin));
			this.okButton = new System.Windows.Forms.Button();
			this.cnclButton = new System.Windows.Forms.Button();
			this.infoLabel = new System.Windows.Forms.Label();
			this.keyText = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// okButton
			// 
			this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			resources.ApplyResources(this.okButton, "okButton");
			this.okButton.Name = "okButton";
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			// 
			// cnclButton
			// 
			this.cnclButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.cnclButton, "cnclButton");
			this.cnclButton.Name = "cnclButton";
			// 
			// infoLabel
			// 
			this.infoLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			resources.ApplyResources(this.infoLabel, "infoLabel");
			this.infoLabel.Name = "infoLabel";
			// 
			// keyText
			// 
			resources.ApplyResources(this.keyText, "keyText");
			this.keyText.Name = "keyText";
			// 
			// frmLogin
			// 
			this.AcceptButton = this.okButton;
			resources.ApplyResources(this, "$this");
			this.BackColor = System.Drawing.SystemColors.Control;
			this.CancelButton = this.cnclButton;
			this.Controls.Add(this.keyText);
			this.Controls.Add(this.infoLabel);
			this.Controls.Add(this.cnclButton);
			this.Controls.Add(this.okButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmLogin";
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.frmLogin_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private void okButton_Click(object sender, System.EventArgs e)
		{
			// Copied before Close; the button's DialogResult OK is what ShowDialog returns.
			m_password = keyText.Text;
			Close();	
		}

		private void frmLogin_Load(object sender, System.EventArgs e)
		{
			// Focuses the text box so typing can start without a click.
			this.keyText.Select();	
		}

		/// <summary>
		/// Read after ShowDialog returns; check the result first, since Cancel leaves it null.
		/// </summary>
		public string password
		{
			get
			{
				return m_password;
			}
		}
	}
}
