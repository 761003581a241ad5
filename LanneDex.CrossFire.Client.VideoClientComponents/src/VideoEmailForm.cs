/*
 * Collects sender, recipient, subject and body for emailing a video file, with the file path taken
 * from VideoFileName and the subject prefilled from it when the form loads. The send button checks
 * that both addresses are filled and marks an empty one with the error provider. It then hands all
 * fields and a one-element attachment array to EmailUtility.Instance.SendEmail. Address-format
 * problems, SMTP failures and any other exception each show a warning and leave the form open;
 * otherwise the form closes. VideoFileName has to be set before the form is shown, because Load
 * copies it into the subject.
 */
#region Using directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Net.Mail;

using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.VideoObjects;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Client.ClientResources;
using LanneDex.CrossFire.Common.VideoObjectDefinitions;
#endregion

namespace LanneDex.CrossFire.Client.VideoClientComponents
{
	public class VideoEmailForm : System.Windows.Forms.Form
	{
		private string _videoFileName;
		private DataServiceObject _dataObject;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ToolStrip emailToolStrip;
        private System.Windows.Forms.ToolStripButton emailButton;
        private System.Windows.Forms.ToolTip emailToolTip;
        private ClientComponentsFramework.ControlLibrary.TextBox sendFromAddress;
        private ClientComponentsFramework.ControlLibrary.TextBox sendToEmailAddress;
        private ClientComponentsFramework.ControlLibrary.TextBox sendEmailSubject;
        private ClientComponentsFramework.ControlLibrary.RichTextBox sendEmailBody;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.HelpProvider videoEmailHelpProvider;
        private System.Windows.Forms.ErrorProvider emailErrorProvider;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// Required designer variable.
        /// </summary>
		private System.ComponentModel.IContainer components;

		public VideoEmailForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Points the help provider at the main help file, then SetupHelpProvider attaches the
			// video email topic to this form.
			this.videoEmailHelpProvider.HelpNamespace = Utility.GetHelpNameSpace("help\\MainHelp.chm");
            LanneDex.CrossFire.Common.Shared.Utilities.SetupHelpProvider(this, "Video.chm::/Video_Email.htm", ref this.videoEmailHelpProvider);
		}

		/// <summary>
		/// Path of the file sent as the only attachment; Load also copies it into the subject.
		/// </summary>
		public string VideoFileName
		{
			get{return _videoFileName;}
			set{_videoFileName = value;}
		}

		public DataServiceObject DataObject
		{
			get{return _dataObject;}
			set{_dataObject = value;}
		}

		private void VideoEMailForm_Load(object sender, System.EventArgs e)
		{
            this.FormBorderStyle = FormBorderStyle.FixedSingle;

			// The subject defaults to the attachment path, and the user can still edit it before
			// sending.
			this.sendEmailSubject.Text = _videoFileName;
		}

		private void emailButton_Click(object sender, System.EventArgs e)
		{
			string[] attachmentPath;
			attachmentPath = new string[1];

			// Checks run in order and stop at the first empty address, so at most one error icon
			// is set per click; a whitespace-only address passes this check.
			if (String.IsNullOrEmpty(this.sendFromAddress.Text))
			{
				this.emailErrorProvider.SetError(this.sendFromAddress, Properties.Resources.MissingEmailFromAddress);
				return;
			}

			// Once the sender address is present, this clears any icon left over from an earlier
			// failed click.
			this.emailErrorProvider.SetError(this.sendFromAddress, string.Empty);

			if (String.IsNullOrEmpty(this.sendToEmailAddress.Text))
			{
				this.emailErrorProvider.SetError(this.sendToEmailAddress, Properties.Resources.MissingEmailToAddress);
				return;
			}
			this.emailErrorProvider.SetError(this.sendToEmailAddress, string.Empty);

			// Send the video as an attachment
			attachmentPath[0] = VideoFileName;
			// Each catch block shows its warning and returns, keeping the form and the entered
			// text so the user can correct them and retry.
			try
			{
                // A false result shows the general warning without throwing, so execution then
                // continues to Close below.
                if (!EmailUtility.Instance.SendEmail(sendFromAddress.Text, sendToEmailAddress.Text,
                    sendEmailSubject.Text, sendEmailBody.Text, attachmentPath))
                {
                    MessageBox.Show(Properties.Resources.EmailSendingGeneralError,
                                Properties.Resources.FailuretoSendEmail, MessageBoxButtons.OK, 
								MessageBoxIcon.Warning);
                }
			}
			catch(FormatException)
			{
				MessageBox.Show(Properties.Resources.EmailAddressFormatError,
					            Properties.Resources.FailuretoSendEmail, MessageBoxButtons.OK, 
					             MessageBoxIcon.Warning);
				return;															 
			}
			catch(SmtpException)
			{
                 MessageBox.Show(Properties.Resources.EmailSMTPsendError,
					            Properties.Resources.FailuretoSendEmail, MessageBoxButtons.OK, 
					            MessageBoxIcon.Warning);
				return;															 
			}
			catch 
			{
				MessageBox.Show(Properties.Resources.EmailSendingGeneralError,
					            Properties.Resources.FailuretoSendEmail, MessageBoxButtons.OK, 
					            MessageBoxIcon.Warning);
				return;															 
			}

			Close();
		}  

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only a managed dispose releases the designer container, which owns the tool tip and
			// error provider created with it.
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VideoEmailForm));
            this.label1 = new System.Windows.Forms.Label();
            this.emailToolStrip = new System.Windows.Forms.ToolStrip();
            this.emailButton = new System.Windows.Forms.ToolStripButton();
            this.emailToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.sendFromAddress = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.sendToEmailAddress = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.sendEmailSubject = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.sendEmailBody = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.RichTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.videoEmailHelpProvider = new System.Windows.Forms.HelpProvider();
            this.emailErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.label4 = new System.Windows.Forms.Label();
            this.emailToolStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.emailErrorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // emailToolStrip
            // 
            this.emailToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.emailToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.emailButton});
            resources.ApplyResources(this.emailToolStrip, "emailToolStrip");
            this.emailToolStrip.Name = "emailToolStrip";
            // 
            // emailButton
            // 
            resources.ApplyResources(this.emailButton, "emailButton");
            this.emailButton.AutoToolTip = false;
            this.emailButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.emailButton.Image = global::LanneDex.CrossFire.Client.VideoClientComponents.Properties.Resources.emailSend24;
            this.emailButton.Margin = new System.Windows.Forms.Padding(0);
            this.emailButton.Name = "emailButton";
            this.emailButton.Click += new System.EventHandler(this.emailButton_Click);
            // 
            // sendFromAddress
            // 
            resources.ApplyResources(this.sendFromAddress, "sendFromAddress");
            this.sendFromAddress.Name = "sendFromAddress";
            // 
            // sendToEmailAddress
            // 
            resources.ApplyResources(this.sendToEmailAddress, "sendToEmailAddress");
            this.sendToEmailAddress.Name = "sendToEmailAddress";
            // 
            // sendEmailSubject
            // 
            resources.ApplyResources(this.sendEmailSubject, "sendEmailSubject");
            this.sendEmailSubject.Name = "sendEmailSubject";
            // 
            // sendEmailBody
            // 
            resources.ApplyResources(this.sendEmailBody, "sendEmailBody");
            this.sendEmailBody.Name = "sendEmailBody";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // emailErrorProvider
            // 
            this.emailErrorProvider.ContainerControl = this;
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // VideoEmailForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.sendEmailBody);
            this.Controls.Add(this.sendEmailSubject);
            this.Controls.Add(this.sendToEmailAddress);
            this.Controls.Add(this.sendFromAddress);
            this.Controls.Add(this.emailToolStrip);
            this.Controls.Add(this.label1);
            this.MaximizeBox = false;
            this.Name = "VideoEmailForm";
            this.Load += new System.EventHandler(this.VideoEMailForm_Load);
            this.emailToolStrip.ResumeLayout(false);
            this.emailToolStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.emailErrorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion
	}
}
