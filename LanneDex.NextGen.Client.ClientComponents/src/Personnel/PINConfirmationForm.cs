/*
 * Asks the user to retype a PIN and ends the dialog with OK when the typed number equals the
 * expected one, otherwise with Cancel. The three-argument constructor stores the expected PIN and
 * the display flags before building the controls. It can then prefill the box read-only and
 * chooses whether the characters are masked, and the button handler does the comparison and closes
 * the form.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

namespace LanneDex.NextGen.Client.ClientComponents.Personnel
{
    public class PINConfirmationForm : Form
    {
        private int _confirmedPIN;
        private int _PIN;
        private bool _hidePIN;
        private bool _readOnly;
        private System.ComponentModel.IContainer components = null;
        private Label label1;
        private TextBox confirmedPIN;
        private Button button1;

        /// <summary>
        /// Leaves the expected PIN at 0 and read-only off, so only text that parses to 0 confirms.
        /// </summary>
        public PINConfirmationForm()
        {
            InitializeComponent();
        }

        public PINConfirmationForm(int pin, bool hidePIN, bool ReadOnly)
        {
            _PIN = pin;
            _hidePIN = hidePIN;
            _readOnly = ReadOnly;

            InitializeComponent();

            if (ReadOnly)
            {
                confirmedPIN.Text = this._PIN.ToString(CultureInfo.CurrentCulture);
                confirmedPIN.ReadOnly = true;
            }

            // Runs after InitializeComponent, so it overrides the designer's default of masked
            // input.
            if (hidePIN)
            {
                confirmedPIN.UseSystemPasswordChar = true;
            }
            else
            {
                confirmedPIN.UseSystemPasswordChar = false;
            }
        }

        /// <summary>
        /// The comparison is numeric, so "0123" parses to 123 and matches an expected PIN of 123.
        /// Empty, non-numeric or out-of-range text throws inside the try and ends as Cancel.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (_readOnly)
            {
                DialogResult = DialogResult.OK;
            }
            try
            {
                _confirmedPIN = Convert.ToInt32(this.confirmedPIN.Text, CultureInfo.CurrentCulture);
                if (_confirmedPIN == _PIN)
                {
                    DialogResult = DialogResult.OK;
                }
                else
                {
                    DialogResult = DialogResult.Cancel;
                }
            }
            catch (Exception)
            {
                DialogResult = DialogResult.Cancel;
            }
            Close();
        }

        /// <summary>
        /// cleanup
        /// </summary>
        /// <param name="disposing">disposing</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PINConfirmationForm));
            this.label1 = new Label();
            this.confirmedPIN = new TextBox();
            this.button1 = new Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // confirmedPIN
            // 
            resources.ApplyResources(this.confirmedPIN, "confirmedPIN");
            this.confirmedPIN.Name = "confirmedPIN";
            this.confirmedPIN.UseSystemPasswordChar = true;
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // PINConfirmationForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.button1);
            this.Controls.Add(this.confirmedPIN);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "PINConfirmationForm";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
