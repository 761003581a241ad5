/*
 * Shows a date range as two custom DateTimePicker children, "from" and "to". MinDate and MaxDate
 * read and write each picker's Value, not its limits, and Value wraps both in a CustomDateRange.
 * Format, CustomFormat and ShowUpDown are pushed to both pickers, while their getters read only
 * the "from" picker. Key and text events from either child are raised again as this control's own
 * events.
 */
using System;
using System.Windows.Forms;

using LanneDex.CrossFire.Common.Core;

namespace LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary
{
    /// <summary>
    /// The component enables the User to pick a range
    /// </summary>
    public class DateTimeRangePicker : UserControl
    {
        /// <summary>
        /// CTOR
        /// </summary>
        public DateTimeRangePicker()
        {
            InitializeComponent();

            // This runs after InitializeComponent, which sets both pickers to a fixed designer
            // date. It overrides that date, so the default range runs from midnight seven days
            // before today up to the current time.
            this.MaxDate = System.DateTime.Now;
            this.MinDate = System.DateTime.Today - new System.TimeSpan( 7, 0, 0, 0 );
        }
        /// <summary>
        /// Gets/Sets the Format
        /// </summary>
        public DateTimePickerFormat Format
        {
            get
            {
                return dateTimeFrom.Format;
            }
            set
            {
                dateTimeFrom.Format = dateTimeTo.Format = value;
            }
        }
        /// <summary>
        /// Gets/Sets the CustomFormat
        /// </summary>
        public string CustomFormat
        {
            get
            {
                return dateTimeFrom.CustomFormat;
            }
            set
            {
                // The chained assignment gives all four properties the same value, covering both
                // the normal and the non-null-date format on each picker. The getter reads back
                // only the "from" picker's CustomFormat.
                dateTimeFrom.CustomFormatNonNullDate = dateTimeTo.CustomFormatNonNullDate = dateTimeFrom.CustomFormat = dateTimeTo.CustomFormat = value;
            }
        }
        /// <summary>
        /// Gets/Sets ShowUpDown property
        /// </summary>
        public bool ShowUpDown
        {
            get
            {
                return dateTimeFrom.ShowUpDown;
            }
            set
            {
                dateTimeFrom.ShowUpDown = dateTimeTo.ShowUpDown = value;
            }
        }
        /// <summary>
        /// Gets/Sets the MinDate
        /// </summary>
        public DateTime MinDate
        {
            get
            {
                // This is the start picker's current value, not a lower limit. Nothing here keeps
                // MinDate at or before MaxDate.
                return dateTimeFrom.Value;
            }
            set
            {
                dateTimeFrom.Value = value;
            }
        }
        /// <summary>
        /// Gets/Sets the MaxDate
        /// </summary>
        public DateTime MaxDate
        {
            get
            {
                return dateTimeTo.Value;
            }
            set
            {
                dateTimeTo.Value = value;
            }
        }
        /// <summary>
        /// Gets/Sets the value in a CustomDateRange struct
        /// </summary>
        public LanneDex.CrossFire.Common.Shared.CustomDateRange Value
        {
            get
            {
                // A new range is built on each read from the two picker values. The setter writes
                // MinDate and then MaxDate, with no check between them.
                return new LanneDex.CrossFire.Common.Shared.CustomDateRange( this.MinDate, this.MaxDate );
            }
            set
            {
                this.MinDate = value.MinDate;
                this.MaxDate = value.MaxDate;
            }
        }
        #region Methods
        #region Event Handlers
        private void dateTime_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Raising the event through OnKeyUp means subscribers see the key with this control as
            // sender, whichever picker had focus.
            this.OnKeyUp( e );
        }

        private void dateTime_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            this.OnKeyDown( e );
        }

        private void dateTime_TextChanged(object sender, System.EventArgs e)
        {
            this.OnTextChanged( e );
        }
        #endregion
        #region Overrides

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose( bool disposing )
        {
            if ( disposing && components != null )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }
        #endregion

        #region Windows codes

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DateTimeRangePicker));
            this.dateTimeTo = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker();
            this.dateTimeFrom = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker();
            this.SuspendLayout();
            // 
            // dateTimeTo
            // 
            resources.ApplyResources(this.dateTimeTo, "dateTimeTo");
            this.dateTimeTo.DateTimePickerControlType = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker.DateTimePickerType.DateTime;
            this.dateTimeTo.EditingControlDataGridView = null;
            this.dateTimeTo.EditingControlRowIndex = 0;
            this.dateTimeTo.EditingControlValueChanged = false;
            this.dateTimeTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimeTo.Name = "dateTimeTo";
            this.dateTimeTo.NullDate = new System.DateTime(1970, 1, 1, 0, 0, 0, 0);
            this.dateTimeTo.ReturnFormat = "";
            this.dateTimeTo.Value = new System.DateTime(2009, 1, 1, 0, 0, 0, 0);
            this.dateTimeTo.TextChanged += new System.EventHandler(this.dateTime_TextChanged);
            this.dateTimeTo.KeyUp += new System.Windows.Forms.KeyEventHandler(this.dateTime_KeyUp);
            this.dateTimeTo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dateTime_KeyDown);
            // 
            // dateTimeFrom
            // 
            resources.ApplyResources(this.dateTimeFrom, "dateTimeFrom");
            this.dateTimeFrom.DateTimePickerControlType = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker.DateTimePickerType.DateTime;
            this.dateTimeFrom.EditingControlDataGridView = null;
            this.dateTimeFrom.EditingControlRowIndex = 0;
            this.dateTimeFrom.EditingControlValueChanged = false;
            this.dateTimeFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimeFrom.Name = "dateTimeFrom";
            this.dateTimeFrom.NullDate = new System.DateTime(1970, 1, 1, 0, 0, 0, 0);
            this.dateTimeFrom.ReturnFormat = "";
            this.dateTimeFrom.Value = new System.DateTime(2009, 1, 1, 0, 0, 0, 0);
            this.dateTimeFrom.TextChanged += new System.EventHandler(this.dateTime_TextChanged);
            this.dateTimeFrom.KeyUp += new System.Windows.Forms.KeyEventHandler(this.dateTime_KeyUp);
            this.dateTimeFrom.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dateTime_KeyDown);
            // 
            // DateTimeRangePicker
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dateTimeTo);
            this.Controls.Add(this.dateTimeFrom);
            this.MinimumSize = new System.Drawing.Size(0, 40);
            this.Name = "DateTimeRangePicker";
            this.ResumeLayout(false);
        }
        #endregion

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The start of the range. Its Value backs MinDate, and its format settings back the three
        /// format getters.
        /// </summary>
        private DateTimePicker dateTimeFrom;
        private DateTimePicker dateTimeTo;
        #endregion
    }
}
