/*
 * Lets the user pick a start and end date and time for recorded video, and returns them as
 * StartDateTime and EndDateTime once the dialog closes with DialogResult.OK. Load seeds both
 * values from the current time, moves the start 20 seconds back, and shows both in the four
 * pickers. Date pickers are range-checked as they lose focus. The Get Video click rechecks both
 * dates, rebuilds the two DateTime fields from the pickers, and rejects a start that is not before
 * the end. Any failed check only sets an error icon and keeps the form open.
 */
#region Using directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Client.Core;
#endregion

namespace LanneDex.CrossFire.Client.VideoClientComponents
{
	public class VideoRecordedForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Start of the requested range; it is seeded in Load and rebuilt field by field on the Get
		/// Video click, so a value set through StartDateTime before showing is overwritten.
		/// </summary>
		private DateTime _startDateTime;
		private DateTime _endDateTime;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private ClientComponentsFramework.ControlLibrary.DateTimePicker startDatePicker;
        private ClientComponentsFramework.ControlLibrary.DateTimePicker endDatePicker;
        private System.Windows.Forms.Button getVideoButton;
        private System.Windows.Forms.ToolTip VideoRecordedToolTip;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private ClientComponentsFramework.ControlLibrary.DateTimePicker startTimePicker;
        private ClientComponentsFramework.ControlLibrary.DateTimePicker endTimePicker;
        private System.Windows.Forms.HelpProvider videoRecordedHelpProvider;
        private System.Windows.Forms.ErrorProvider videoRecordedErrorProvider;
        /// <summary>
        /// Required designer variable.
        /// </summary>
		private System.ComponentModel.IContainer components;

		public VideoRecordedForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			
			// Mirroring is applied only at run time, and only when the form's RightToLeft is Yes.
			if (!this.DesignMode && RightToLeft == RightToLeft.Yes)
			{
				this.startDatePicker.RightToLeftLayout = true;
				this.endDatePicker.RightToLeftLayout = true;
				this.startTimePicker.RightToLeftLayout = true;
				this.endTimePicker.RightToLeftLayout = true;
			}
		}

		public DateTime StartDateTime
		{
			get{return _startDateTime;}
			set{_startDateTime = value;}
		}
		public DateTime EndDateTime
		{
			get{return _endDateTime;}
			set{_endDateTime = value;}
		}

		private void VideoRecordedForm_Load(object sender, System.EventArgs e)
		{
			// The milliseconds of these clock readings survive the later rebuild, which replaces
			// only year through second.
			_startDateTime = DateTime.Now;
			_endDateTime   = DateTime.Now;

			// Go back a few seconds to not start in living video
			_startDateTime = _startDateTime.AddSeconds(-20);

			// Set the date to current locale format
            this.startDatePicker.Text = _startDateTime.ToLongDateString();
			this.startTimePicker.Text = _startDateTime.ToLongTimeString();
			this.endDatePicker.Text   = _endDateTime.ToLongDateString();
			this.endTimePicker.Text   = _endDateTime.ToLongTimeString();
		}

		/// <summary>
		/// Runs when the start date picker loses focus; the old error is cleared first so that a
		/// corrected value removes the icon. Focus change is cancelled only when the picker's
		/// EnableCancel is set, which the designer turns on.
		/// </summary>
		private void startDatePicker_Validating(object sender, CancelEventArgs e)
		{
            this.startDatePicker.Update();
            this.startDatePicker.Invalidate();
			this.videoRecordedErrorProvider.SetError(this.startDatePicker, string.Empty);
			DateTime dt = ((System.Windows.Forms.DateTimePicker)sender).Value;

			// The earliest accepted day is the 2nd of January 1970; the 1st and any earlier day
			// set DateTooSmall.
			if (dt.Year < 1970 || 
				(dt.Year == 1970 && dt.Month == 1 && dt.Day < 2))
			{
                if (startDatePicker.EnableCancel)
                    e.Cancel = true;
				this.videoRecordedErrorProvider.SetError(this.startDatePicker, Properties.Resources.DateTooSmall);
				return;
			}

			// The latest accepted day is the 3rd of February 2036: any later year, any month after
			// February in 2036, or a February day after the 3rd sets DateTooBig.
			if (dt.Year > 2036 || 
				(dt.Year == 2036 && dt.Month > 2 || 
				(dt.Year == 2036 && dt.Month == 2 && dt.Day > 3)))
			{
                if (startDatePicker.EnableCancel)
                    e.Cancel = true;
				this.videoRecordedErrorProvider.SetError(this.startDatePicker, Properties.Resources.DateTooBig);
				return;
			}
		}

		/// <summary>
		/// Applies the same checks as the start picker, to the end date picker's value.
		/// </summary>
		private void endDatePicker_Validating(object sender, CancelEventArgs e)
		{
            this.endDatePicker.Update();
            this.startDatePicker.Invalidate();
			this.videoRecordedErrorProvider.SetError(this.endDatePicker, string.Empty);
			DateTime dt = ((System.Windows.Forms.DateTimePicker)sender).Value;

			if (dt.Year < 1970 || 
				(dt.Year == 1970 && dt.Month == 1 && dt.Day < 2))
			{
                if (endDatePicker.EnableCancel)
                    e.Cancel = true;
				this.videoRecordedErrorProvider.SetError(this.endDatePicker, Properties.Resources.DateTooSmall);
				return;
			}

			if (dt.Year > 2036 || 
				(dt.Year == 2036 && dt.Month > 2 || 
				(dt.Year == 2036 && dt.Month == 2 && dt.Day > 3)))
			{
                if (endDatePicker.EnableCancel)
                    e.Cancel = true;
				this.videoRecordedErrorProvider.SetError(this.endDatePicker, Properties.Resources.DateTooBig);
				return;
			}
		}

		/// <summary>
		/// All four error icons are cleared first, so only the problem found on this click is
		/// shown.
		/// </summary>
		private void getVideoButton_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.videoRecordedErrorProvider.SetError(this.startTimePicker, string.Empty);
			this.videoRecordedErrorProvider.SetError(this.startDatePicker, string.Empty);
			this.videoRecordedErrorProvider.SetError(this.endTimePicker, string.Empty);
			this.videoRecordedErrorProvider.SetError(this.endDatePicker, string.Empty);

			// The dates are rechecked here because a picker that never received focus never raised
			// Validating.
			if (this.startDatePicker.Value.Year < 1970 || 
				(this.startDatePicker.Value.Year == 1970 && this.startDatePicker.Value.Month < 1 ||
				(this.startDatePicker.Value.Year == 1970 && this.startDatePicker.Value.Month == 1 && this.startDatePicker.Value.Day < 2)))
			{
				this.videoRecordedErrorProvider.SetError(this.startDatePicker, Properties.Resources.DateTooSmall);
				return;
			}

			if (this.startDatePicker.Value.Year > 2036 || 
				(this.startDatePicker.Value.Year == 2036 && this.startDatePicker.Value.Month > 2 || 
				(this.startDatePicker.Value.Year == 2036 && this.startDatePicker.Value.Month == 2 && this.startDatePicker.Value.Day > 3)))
			{
				this.videoRecordedErrorProvider.SetError(this.startDatePicker, Properties.Resources.DateTooBig);
				return;
			}

			if (this.endDatePicker.Value.Year < 1970 || 
				(this.endDatePicker.Value.Year == 1970 && this.endDatePicker.Value.Month < 1 ||
				(this.endDatePicker.Value.Year == 1970 && this.endDatePicker.Value.Month == 1 && this.endDatePicker.Value.Day < 3)))
			{
				this.videoRecordedErrorProvider.SetError(this.endDatePicker, Properties.Resources.DateTooSmall);
				return;
			}

			if (this.endDatePicker.Value.Year > 2036 || 
				(this.endDatePicker.Value.Year == 2036 && this.endDatePicker.Value.Month > 2 || 
				(this.endDatePicker.Value.Year == 2036 && this.endDatePicker.Value.Month == 2 && this.endDatePicker.Value.Day > 4)))
			{
				this.videoRecordedErrorProvider.SetError(this.endDatePicker, Properties.Resources.DateTooBig);
				return;
			}

			// Each step moves one field of the seeded value to the picker's value by adding the
			// difference, year first, so the day is set after any clamping. For example, if the
			// seed's day is 31 and the picked month has 30 days, AddMonths clamps it to 30 and
			// AddDays then adds the picker's day minus 30. Date parts come from the date picker
			// and time parts from the time picker.
			this._startDateTime = this._startDateTime.AddYears(this.startDatePicker.Value.Year - this._startDateTime.Year);
			this._startDateTime = this._startDateTime.AddMonths(this.startDatePicker.Value.Month - this._startDateTime.Month);
			this._startDateTime = this._startDateTime.AddDays(this.startDatePicker.Value.Day - this._startDateTime.Day);
			this._startDateTime = this._startDateTime.AddHours(this.startTimePicker.Value.Hour - this._startDateTime.Hour);
			this._startDateTime = this._startDateTime.AddMinutes(this.startTimePicker.Value.Minute - this._startDateTime.Minute);
			this._startDateTime = this._startDateTime.AddSeconds(this.startTimePicker.Value.Second - this._startDateTime.Second);

			this._endDateTime = this._endDateTime.AddYears(this.endDatePicker.Value.Year - this._endDateTime.Year);
			this._endDateTime = this._endDateTime.AddMonths(this.endDatePicker.Value.Month - this._endDateTime.Month);
			this._endDateTime = this._endDateTime.AddDays(this.endDatePicker.Value.Day - this._endDateTime.Day);
			this._endDateTime = this._endDateTime.AddHours(this.endTimePicker.Value.Hour - this._endDateTime.Hour);
			this._endDateTime = this._endDateTime.AddMinutes(this.endTimePicker.Value.Minute - this._endDateTime.Minute);
			this._endDateTime = this._endDateTime.AddSeconds(this.endTimePicker.Value.Second - this._endDateTime.Second);

			// Equal start and end values are rejected as well; the error appears on both end
			// pickers while the start pickers stay clear.
			if (this._startDateTime >= this._endDateTime)
			{
				this.videoRecordedErrorProvider.SetError(this.endTimePicker, Properties.Resources.InvalidDateTimeRange);
				this.videoRecordedErrorProvider.SetError(this.endDatePicker, Properties.Resources.InvalidDateTimeRange);
				return;
			}
			// Setting DialogResult before Close lets a caller using ShowDialog read OK and then
			// the two properties.
			this.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.Close();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only a managed dispose releases the designer container, which owns the tool tip and
			// the error provider.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VideoRecordedForm));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.startDatePicker = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker();
            this.endDatePicker = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker();
            this.getVideoButton = new System.Windows.Forms.Button();
            this.VideoRecordedToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.startTimePicker = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker();
            this.endTimePicker = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.videoRecordedHelpProvider = new System.Windows.Forms.HelpProvider();
            this.videoRecordedErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.videoRecordedErrorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // startDatePicker
            // 
            this.startDatePicker.DateTimePickerControlType = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker.DateTimePickerType.Date;
            this.startDatePicker.EditingControlDataGridView = null;
            this.startDatePicker.EditingControlRowIndex = 0;
            this.startDatePicker.EditingControlValueChanged = false;
            this.startDatePicker.EnableCancel = true;
            this.startDatePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            resources.ApplyResources(this.startDatePicker, "startDatePicker");
            this.startDatePicker.Name = "startDatePicker";
            this.startDatePicker.ReturnFormat = "yyyy/MM/dd";
            this.VideoRecordedToolTip.SetToolTip(this.startDatePicker, resources.GetString("startDatePicker.ToolTip"));
            this.startDatePicker.Validating += new System.ComponentModel.CancelEventHandler(this.startDatePicker_Validating);
            // 
            // endDatePicker
            // 
            this.endDatePicker.DateTimePickerControlType = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker.DateTimePickerType.Date;
            this.endDatePicker.EditingControlDataGridView = null;
            this.endDatePicker.EditingControlRowIndex = 0;
            this.endDatePicker.EditingControlValueChanged = false;
            this.endDatePicker.EnableCancel = true;
            this.endDatePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            resources.ApplyResources(this.endDatePicker, "endDatePicker");
            this.endDatePicker.Name = "endDatePicker";
            this.endDatePicker.ReturnFormat = "yyyy/MM/dd";
            this.VideoRecordedToolTip.SetToolTip(this.endDatePicker, resources.GetString("endDatePicker.ToolTip"));
            this.endDatePicker.Validating += new System.ComponentModel.CancelEventHandler(this.endDatePicker_Validating);
            // 
            // getVideoButton
            // 
            resources.ApplyResources(this.getVideoButton, "getVideoButton");
            this.getVideoButton.Name = "getVideoButton";
            this.getVideoButton.UseVisualStyleBackColor = true;
            this.getVideoButton.MouseClick += new System.Windows.Forms.MouseEventHandler(this.getVideoButton_MouseClick);
            // 
            // startTimePicker
            // 
            this.startTimePicker.DateTimePickerControlType = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker.DateTimePickerType.Time;
            this.startTimePicker.EditingControlDataGridView = null;
            this.startTimePicker.EditingControlRowIndex = 0;
            this.startTimePicker.EditingControlValueChanged = false;
            this.startTimePicker.EnableCancel = true;
            this.startTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            resources.ApplyResources(this.startTimePicker, "startTimePicker");
            this.startTimePicker.Name = "startTimePicker";
            this.startTimePicker.ReturnFormat = "hh:mm:ss";
            this.startTimePicker.ShowUpDown = true;
            this.VideoRecordedToolTip.SetToolTip(this.startTimePicker, resources.GetString("startTimePicker.ToolTip"));
            this.startTimePicker.Value = new System.DateTime(2006, 3, 24, 0, 0, 0, 0);
            // 
            // endTimePicker
            // 
            this.endTimePicker.DateTimePickerControlType = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker.DateTimePickerType.Time;
            this.endTimePicker.EditingControlDataGridView = null;
            this.endTimePicker.EditingControlRowIndex = 0;
            this.endTimePicker.EditingControlValueChanged = false;
            this.endTimePicker.EnableCancel = true;
            this.endTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            resources.ApplyResources(this.endTimePicker, "endTimePicker");
            this.endTimePicker.Name = "endTimePicker";
            this.endTimePicker.ReturnFormat = "hh:mm:ss";
            this.endTimePicker.ShowUpDown = true;
            this.VideoRecordedToolTip.SetToolTip(this.endTimePicker, resources.GetString("endTimePicker.ToolTip"));
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // videoRecordedErrorProvider
            // 
            this.videoRecordedErrorProvider.ContainerControl = this;
            // 
            // VideoRecordedForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.endTimePicker);
            this.Controls.Add(this.startTimePicker);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.getVideoButton);
            this.Controls.Add(this.endDatePicker);
            this.Controls.Add(this.startDatePicker);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.MaximizeBox = false;
            this.Name = "VideoRecordedForm";
            this.Load += new System.EventHandler(this.VideoRecordedForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.videoRecordedErrorProvider)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion
	}
}
