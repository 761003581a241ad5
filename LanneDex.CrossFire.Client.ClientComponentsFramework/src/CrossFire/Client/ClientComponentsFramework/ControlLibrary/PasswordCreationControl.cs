/*
 * Lets a user enter a new password twice, shows a live strength score while they type, and checks
 * length, match and strength when asked. Each edit of the first box rescores it through
 * PasswordBrawn and enables or resets the confirm box. IsValid runs the checks in a fixed order
 * and puts an error mark on the box that failed first. NewPassword hands out the text only after
 * IsValid passes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary
{
    public class PasswordCreationControl : UserControl
    {
        private System.ComponentModel.IContainer components;

        private TextBox textBoxPassword;
        private TextBox textBoxConfirmPassword;
        private Label labelPassword;
        private Label labelConfirmPW;
        private Label labelStrength;
        private ErrorProvider errorProviderPW;

        public PasswordCreationControl()
        {
            InitializeComponent();
            // With a minimum of zero, an empty password counts as valid in IsValid, so by default
            // the control can be left blank.
            MinimumLength = 0;
            MaximumLength = 100;
            RequiredStrength = 80;
        }

        public PasswordCreationControl(int minimumLength, int maximumLength, int passwordStrength)
        {
            InitializeComponent();
            MinimumLength = minimumLength;
            MaximumLength = maximumLength;
            RequiredStrength = passwordStrength;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The handler is attached only on load, so text set before the control loads does not
            // update the strength label or the confirm box.
            textBoxPassword.TextChanged += TextBoxPassword_TextChanged;
        }

        private void TextBoxPassword_TextChanged(object sender, EventArgs e)
        {
            // Error marks left by an earlier IsValid call are removed as soon as the password
            // changes, and only here.
            errorProviderPW.Clear();
            if (textBoxPassword.TextLength > 0)
            {
                labelStrength.Text = StrengthLabelText(PasswordBrawn.GetPasswordBrawniness(textBoxPassword.Text));
                textBoxConfirmPassword.Enabled = true;
                labelStrength.Visible = true;
            }
            else
            {
                // Clearing the password also empties and disables the confirm box, so an old
                // confirmation does not carry over to the next password.
                textBoxConfirmPassword.Enabled = false;
                textBoxConfirmPassword.Text = string.Empty;
                labelStrength.Visible = false;
                labelStrength.Text = string.Empty;
            }
        }

        /// <summary>
        /// Maps the score to one of five bands in steps of 20 and formats it together with the
        /// score. For example, 55 falls in 40–59 and gives the "Good" text. Anything under 20 is
        /// very weak and anything from 80 up is very strong.
        /// </summary>
        private string StrengthLabelText(int score)
        {
            string description = string.Empty;
            if (score < 20)
            {
                description = Properties.Resources.PasswordCreationVeryWeak;
            }
            else if (score >= 20 && score < 40)
            {
                description = Properties.Resources.PasswordCreationWeak;
            }
            else if (score >= 40 && score < 60)
            {
                description = Properties.Resources.PasswordCreationGood;
            }
            else if (score >= 60 && score < 80)
            {
                description = Properties.Resources.PasswordCreationStrong;
            }
            else if (score >= 80)
            {
                description = Properties.Resources.PasswordCreationVeryStrong;
            }
            return string.Format(Properties.Resources.PasswordCreationStrengthLabel, score.ToString(), description);
        }

        public int MinimumLength { get; set; }
        public int MaximumLength { get; set; }
        public int RequiredStrength { get; set; }

        /// <summary>
        /// Reading this has side effects. A failing check sets an error mark on the offending box,
        /// and checking stops at the first failure, in the order length, match, strength.
        /// </summary>
        public bool IsValid
        {
            get
            {
                // An empty password is accepted outright when no minimum is set, which skips the
                // match and strength checks.
                if (textBoxPassword.TextLength == 0 && MinimumLength == 0)
                {
                    return true;
                }

                if (textBoxPassword.TextLength < MinimumLength)
                {
                    this.errorProviderPW.SetError(textBoxPassword, string.Format(Properties.Resources.PasswordCreationLengthTooShort, MinimumLength));
                    return false;
                }

                if (textBoxPassword.TextLength > MaximumLength)
                {
                    this.errorProviderPW.SetError(textBoxPassword, string.Format(Properties.Resources.PasswordCreationLengthTooLong, MaximumLength));
                    return false;
                }

                // The comparison is exact and case-sensitive.
                if (!textBoxPassword.Text.Equals(textBoxConfirmPassword.Text))
                {
                    errorProviderPW.SetError(textBoxConfirmPassword, Properties.Resources.PasswordCreationDoNotMatch);
                    return false;
                }

                // Strength is recomputed from the text rather than read from the label. For
                // example, a score of 75 fails the default requirement of 80.
                if (PasswordBrawn.GetPasswordBrawniness(textBoxPassword.Text) < RequiredStrength)
                {
                    errorProviderPW.SetError(textBoxPassword, string.Format(Properties.Resources.PasswordCreationStrengthNotMet, RequiredStrength));
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Throws InvalidOperationException instead of returning an invalid password. Reading it
        /// sets the same error marks as IsValid.
        /// </summary>
        public string NewPassword
        {
            get
            {
                if (this.IsValid)
                {
                    return textBoxPassword.Text;
                }
                else
                {
                    throw new InvalidOperationException("Caller should catch and handle this exception");
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PasswordCreationControl));
            this.labelPassword = new System.Windows.Forms.Label();
            this.labelConfirmPW = new System.Windows.Forms.Label();
            this.labelStrength = new System.Windows.Forms.Label();
            this.errorProviderPW = new ErrorProvider(this.components);
            this.textBoxConfirmPassword = new TextBox();
            this.textBoxPassword = new TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderPW)).BeginInit();
            this.SuspendLayout();
            // 
            // labelPassword
            // 
            resources.ApplyResources(this.labelPassword, "labelPassword");
            this.labelPassword.Name = "labelPassword";
            // 
            // labelConfirmPW
            // 
            resources.ApplyResources(this.labelConfirmPW, "labelConfirmPW");
            this.labelConfirmPW.Name = "labelConfirmPW";
            // 
            // labelStrength
            // 
            resources.ApplyResources(this.labelStrength, "labelStrength");
            this.labelStrength.Name = "labelStrength";
            // 
            // errorProviderPW
            // 
            this.errorProviderPW.ContainerControl = this;
            // 
            // textBoxConfirmPassword
            // 
            resources.ApplyResources(this.textBoxConfirmPassword, "textBoxConfirmPassword");
            this.textBoxConfirmPassword.Name = "textBoxConfirmPassword";
            this.textBoxConfirmPassword.UseSystemPasswordChar = true;
            // 
            // textBoxPassword
            // 
            resources.ApplyResources(this.textBoxPassword, "textBoxPassword");
            this.textBoxPassword.Name = "textBoxPassword";
            this.textBoxPassword.UseSystemPasswordChar = true;
            // 
            // PasswordCreationControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelStrength);
            this.Controls.Add(this.labelConfirmPW);
            this.Controls.Add(this.labelPassword);
            this.Controls.Add(this.textBoxConfirmPassword);
            this.Controls.Add(this.textBoxPassword);
            this.Name = "PasswordCreationControl";
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderPW)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
