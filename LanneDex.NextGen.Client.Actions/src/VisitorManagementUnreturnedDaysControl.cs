/*
 * A WinForms user control edits the number of unreturned days on an UnretTempCardBase action
 * through a single text box. Each text change and each Validating event runs the same check. The
 * check parses the text as an unsigned 16-bit number, shows or clears an error icon beside the
 * box, and writes the result straight into the action. The action must come through the
 * parameterized constructor, because validation writes to it.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Properties=LanneDex.NextGen.Client.Actions.Properties;
using LanneDex.NextGen.Common.Actions;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.NextGen.Client.Actions
{
	/// <summary>
	/// Defines a control for setting number of unreturned days parameter for a Unret temp card action
	/// </summary>
	public class VisitorManagementUnreturnedDaysControl : UserControl
	{
        private UnretTempCardBase _action;

		/// <summary>
		/// Constructs a new <see cref="VisitorManagementUnreturnedDaysControl"/> instance.
		/// </summary>
		public VisitorManagementUnreturnedDaysControl()
		{
			InitializeComponent();

			if (!DesignMode)
			{
				Utilities.HandleRightToLeftLayout(this);
			}
		}

        /// <summary>
        /// Constructs a new <see cref="VisitorManagementUnreturnedDaysControl"/> instance.
        /// </summary>
        /// <param name="action">The action to display</param>
        public VisitorManagementUnreturnedDaysControl(UnretTempCardBase action)
        {
            if (action == null)
                throw new ArgumentException("action");

            // Stored before InitializeComponent wires the TextChanged handler, so that handler
            // already has an action to write to.
            _action = action;

            InitializeComponent();

            // Setting Text raises TextChanged, so the initial value is validated and written back
            // at once.
            NumberOfUnReturnedDays.Text = _action.UnreturnedDays.ToString();
        }

        private void NumberOfUnReturnedDays_TextChanged(object sender, EventArgs e)
        {
            ValidateNumberOfUnreturnedDays();
        }

        private bool ValidateNumberOfUnreturnedDays()
        {
            ushort numberOfUnReturnedDays = 0;
            bool textValid = true;

            // Empty or whitespace text counts as invalid rather than as zero.
            if (string.IsNullOrWhiteSpace(NumberOfUnReturnedDays.Text))
            {
                errorProvider1.SetError(NumberOfUnReturnedDays, Properties.Resources.InvalidValueText);
                textValid = false;
            }
            else if (!ushort.TryParse(NumberOfUnReturnedDays.Text, out numberOfUnReturnedDays))
            {
                errorProvider1.SetError(NumberOfUnReturnedDays, Properties.Resources.InvalidValueText);
                textValid = false;
            }
            else
            {
                errorProvider1.SetError(NumberOfUnReturnedDays, string.Empty);
            }

            // Invalid input still overwrites the action with 0: "70000" exceeds the ushort maximum
            // of 65535, fails TryParse, shows the error and stores 0.
            _action.UnreturnedDays = textValid ? numberOfUnReturnedDays : 0;
            return textValid;
        }

        private void NumberOfUnReturnedDays_Validating(object sender, CancelEventArgs e)
        {
            // Cancelling keeps focus in the text box until it holds a valid number.
            e.Cancel = !(ValidateNumberOfUnreturnedDays());
        }

        #region Component Designer generated code
        private System.ComponentModel.IContainer components;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox NumberOfUnReturnedDays;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ErrorProvider errorProvider1;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container owns the error provider created in InitializeComponent, so disposing
            // it releases that provider too.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VisitorManagementUnreturnedDaysControl));
            this.NumberOfUnReturnedDays = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // NumberOfUnReturnedDays
            // 
            resources.ApplyResources(this.NumberOfUnReturnedDays, "NumberOfUnReturnedDays");
            this.NumberOfUnReturnedDays.Name = "NumberOfUnReturnedDays";
            this.NumberOfUnReturnedDays.TextChanged += new System.EventHandler(this.NumberOfUnReturnedDays_TextChanged);
            this.NumberOfUnReturnedDays.Validating += new System.ComponentModel.CancelEventHandler(this.NumberOfUnReturnedDays_Validating);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // errorProvider1
            // 
            this.errorProvider1.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.AlwaysBlink;
            this.errorProvider1.ContainerControl = this;
            // 
            // VisitorManagementUnreturnedDaysControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.NumberOfUnReturnedDays);
            this.Name = "VisitorManagementUnreturnedDaysControl";
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
	}
}
