/*
 * Edits one holiday object through a tabbed form control. Setting DataObject binds the holiday,
 * checks the radio button that matches its recurrence type, and then calls
 * InitFormControlsBasedOnRecurrenceType. That method writes the chosen type back to the object and
 * shows or hides the date, time and pattern child controls to match. The three radio click
 * handlers reset the other patterns and run the same method again. Saving first pushes the child
 * controls' values, then runs a fixed chain of checks that stops at the first failure, shows the
 * error and cancels the save.
 */
using System;
using System.Diagnostics;
using System.Text;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;


namespace LanneDex.CrossFire.Client.ClientComponents.Holidays
{
    /// <summary>
    /// Edit Control class for creaing and editing Holidays
    /// </summary>
    public class HolidaysEditControl : UserControl, IClientComponentControlBuilder, IClientComponentControlEvents
    {
        /// <summary>
        /// Holds whatever object was assigned through DataObject, even if it is not a holiday.
        /// </summary>
        private IDataServiceObject _dataObject;
        /// <summary>
        /// The same reference cast to IHoliday. It stays null when the assigned object does not
        /// implement it, and then the binding and the radio buttons are left alone.
        /// </summary>
        private IHoliday _holidayObject;
        /// <summary>
        /// Set to true when the bound object's recurrence type was Unknown and to false for
        /// NonRecurring. Monthly and weekly objects keep the previous value, which is false unless
        /// set earlier. It is passed on to startEndDateTime.InitializeControl and
        /// recurrencePatternMonthly.InitMonthly.
        /// </summary>
        private bool _initAsNewObject;

        /// <summary>
        /// The error provider, tooltip and binding source are created with this container, so
        /// disposing it in Dispose frees all three.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private ErrorProvider HolidaysErrorProvider;
        private HelpProvider HolidaysHelpProvider;
        private ToolTip HolidaysToolTip;
        private TabControl tabControl;
        private TabPage pageHoliday;
        private StartEndTime startEndTime;
        private ClientComponentsFramework.ControlLibrary.GroupBox gpbDateTime;
        private StartEndDateTime startEndDateTime;
        private ClientComponentsFramework.ControlLibrary.GroupBox gpbRecurrencePattern;
        private RecurrencePatternWeekly recurrencePatternWeekly;
        private RecurrencePatternMonthly recurrencePatternMonthly;
        private ClientComponentsFramework.ControlLibrary.GroupBox gpbRecurrence;
        private System.Windows.Forms.RadioButton rdbWeekly;
        private System.Windows.Forms.RadioButton rdbMonthly;
        private System.Windows.Forms.RadioButton rdbNonRecurring;
        private BindingSource HolidaysBindingSource;
        private TabPage tabPageGroups;
        private ClientComponentsFramework.ControlLibrary.GroupBox groupBoxGroups;

        #region constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public HolidaysEditControl()
        {
            // Traced before InitializeComponent, so the message appears even if building the child
            // controls fails.
            XFTrace(TraceLevel.Verbose, new object[] { "In HolidaysEditControl constructor" });
            InitializeComponent();
			// Hooked after InitializeComponent because the Load handler needs the radio buttons
			// and the tooltip to exist already.
			Load += new EventHandler(HolidaysEditControl_Load);
        }

		#endregion

		#region properties

        /// <summary>
        /// HelpNameSpace
        /// </summary>
        public string HelpNameSpace
        {
            // The relative help file path is resolved through Utility on every read.
            get { return Utility.GetHelpNameSpace("help\\MainHelp.chm"); }
        }

        /// <summary>
        /// HelpKeyWord
        /// </summary>
        public string HelpKeyWord
        {
            // Points at one topic inside a compiled help file.
            get { return "Configuration.chm::/Holiday.htm"; }
        }

        /// <summary>
        /// DataObject that this UserControl handles
        /// </summary>
        public IDataServiceObject DataObject
        {
            get
            {
                return _dataObject;
            }
            set
            {
                XFTrace(TraceLevel.Verbose, new object[] { "New Holidays DataObject Set" });

                _dataObject = value;
                // A plain cast with "as" gives null instead of throwing when the object is not a
                // holiday.
                _holidayObject = value as IHoliday;

                // Tell the data binding where the binding should retrieve its data.
                if (_holidayObject != null)
                // If we don't have a valid Holiday object then
                // we must be connected to a Filter builder so
                // we won't have any property objects passed to us.
                {
                    // Replaces the designer's type-only data source with the live instance, so
                    // bound controls read and write this object.
                    HolidaysBindingSource.DataSource = value;

                    // An Unknown type is treated as a new holiday and shown as non-recurring. For
                    // example, a fresh object with Unknown sets _initAsNewObject to true, checks
                    // rdbNonRecurring, and the call below then stores NonRecurring on the object.
                    switch (_holidayObject.RecurrenceType)
                    {
                        case HolidayRecurrenceTypes.NonRecurring:
                            _initAsNewObject = false;
                            rdbNonRecurring.Checked = true;
                            break;
                        case HolidayRecurrenceTypes.Unknown:
                            _initAsNewObject = true;
                            rdbNonRecurring.Checked = true;
                            break;
                        case HolidayRecurrenceTypes.MonthlyYearly:
                            rdbMonthly.Checked = true;
                            break;
                        case HolidayRecurrenceTypes.Weekly:
                            rdbWeekly.Checked = true;
                            break;
                    }
                    // Must run after the radio button is checked, because it branches on which
                    // button is Checked.
                    InitFormControlsBasedOnRecurrenceType();
                }
            }
        }

        /// <summary>
        /// Error provider for this control.
        /// </summary>
        public ErrorProvider ComponentErrorProvider
        {
            get
            {
                return HolidaysErrorProvider;
            }
        }

        /// <summary>
        /// Binding source of the Holidays.
        /// </summary>
        public BindingSource ComponentBindingSource
        {
            get
            {
                return HolidaysBindingSource;
            }
        }

        /// <summary>
        /// Help provider
        /// </summary>
        public HelpProvider ComponentHelpProvider
        {
            get
            {
                return HolidaysHelpProvider;
            }
        }

        /// <summary>
        /// ToolTip of the control.
        /// </summary>
        public ToolTip ComponentToolTip
        {
            get
            {
                return HolidaysToolTip;
            }
        }

        /// <summary>
        /// Gets the form commands indicating if the control has "Enable", "Sizable" options.
        /// </summary>
        public ClientComponentFormBehavior Behavior
        {
            get
            {
                // A new behavior object is built on every read, so a caller's changes to it do not
                // stick.
                var behavior = new ClientComponentFormBehavior();
                behavior.Sizable = true;
                behavior.EnabledCheckBoxEnabled = false;
                behavior.PartitionEnabled = true;
                return behavior;
            }
        }

        #endregion

        #region interface methods
        /// <summary>
        /// See Core.IClientComponentControlEvents
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        public void Saved(object sender, SaveObjectEventArgs args)
        {
        }

        /// <summary>
        /// Walks the tree depth first: each child's own children get Saving before the child
        /// itself. The parent passed in is never called itself.
        /// </summary>
        private void SaveControls(Control parent)
        {
            foreach (Control control in parent.Controls)
            {
                if (control.Controls.Count > 0)
                {
                    SaveControls(control);
                }

                if (control is ICrossfireUserControl)
                {
                    ((ICrossfireUserControl)control).Saving();
                }
            }
        }

        /// <summary>
        /// See Core.IClientComponentControlEvents
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        public void Saving(object sender, SaveObjectEventArgs args)
        {
            // Both pattern controls push their values before validation, whether they are visible
            // or not.
            SaveControls(recurrencePatternMonthly);
            SaveControls(recurrencePatternWeekly);

            // The checks run in a fixed order. Each failure sets one error, cancels the save and
            // returns. Each passing check clears its error and resets Cancel to false.
            if (recurrencePatternMonthly.Visible && !recurrencePatternMonthly.IsMonthSelected())
            {
                // Month is not selected. Show an error.
                ComponentErrorProvider.SetError(recurrencePatternMonthly, Properties.Resources.HolidayMonthNone);
                args.CancelArgs.Cancel = true;
                return;
            }

            ComponentErrorProvider.SetError(recurrencePatternMonthly, null);
            args.CancelArgs.Cancel = false;

            // This error is attached to the monthly pattern control as well.
            if (!Enabled)
            {
                // Not enabled
                ComponentErrorProvider.SetError(recurrencePatternMonthly, Properties.Resources.HolidayNotEnabled);

                args.CancelArgs.Cancel = true;
                return;
            }

            ComponentErrorProvider.SetError(recurrencePatternMonthly, null);
            args.CancelArgs.Cancel = false;

            // An occurrence-based monthly pattern is rejected when its occurrence is unknown or is
            // week-based.
            if (recurrencePatternMonthly.Visible && recurrencePatternMonthly.IsOccurenceChecked())
            {
                if (recurrencePatternMonthly.IsUnknownOccurrence() || recurrencePatternMonthly.IsWeekOccurence())
                {
                    // Occurence is unknown or WeekOccurence
                    ComponentErrorProvider.SetError(recurrencePatternMonthly, Properties.Resources.HolidayOccurrenceUnknown);
                    args.CancelArgs.Cancel = true;
                    return;
                }
            }

            ComponentErrorProvider.SetError(recurrencePatternMonthly, null);
            args.CancelArgs.Cancel = false;

            if (recurrencePatternWeekly.Visible && !recurrencePatternWeekly.IsWeekSelected())
            {
                // Week not selected. Show an error.
                ComponentErrorProvider.SetError(recurrencePatternWeekly, Properties.Resources.HolidayWeekNone);
                args.CancelArgs.Cancel = true;
                return;
            }

            ComponentErrorProvider.SetError(recurrencePatternWeekly, null);
            args.CancelArgs.Cancel = false;

            // Applies only to the non-recurring layout, where startEndDateTime is set visible.
            if (startEndDateTime.Visible && startEndDateTime.IsDurationOutRange())
            {
                ComponentErrorProvider.SetError(startEndDateTime, Properties.Resources.HolidayTimeSpanOutRange);
                args.CancelArgs.Cancel = true;
                return;
            }

            ComponentErrorProvider.SetError(startEndDateTime, null);
            args.CancelArgs.Cancel = false;


            // Not gated on visibility, so this runs for every recurrence type.
            if (!recurrencePatternMonthly.ValidDates())
            {
                ComponentErrorProvider.SetError(recurrencePatternMonthly, Properties.Resources.HolidayInvalidDates);
                args.CancelArgs.Cancel = true;
                return;
            }

            ComponentErrorProvider.SetError(recurrencePatternMonthly, null);
            args.CancelArgs.Cancel = false;

            // Applies to the monthly and weekly layouts. It requires the end time to come after
            // the start time.
            if (startEndTime.Visible && !startEndTime.IsPositiveDuration())
            {
                ComponentErrorProvider.SetError(startEndTime, Properties.Resources.HolidayTimeSpanNegtive);
                args.CancelArgs.Cancel = true;
                return;
            }

            ComponentErrorProvider.SetError(startEndTime, null);
            args.CancelArgs.Cancel = false;

            // Only one time control saves. startEndTime is tested first, and startEndDateTime
            // saves only when startEndTime does not report visible.
            if(startEndTime.Visible)
            {
                startEndTime.Saving();
            }
            else if (startEndDateTime.Visible)
            {
                startEndDateTime.Saving();
            }
        }

        /// <summary>
        /// See Core.IClientComponentControlEvents
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        public void Canceled(object sender, EventArgs args)
        {
        }

        #endregion

        #region miscellaneous methods
        /// <summary>
        ///  Enables the maximize and minimize boxes of the parent form.
        /// </summary>
        /// <param name="args"></param>
        protected override void OnInvalidated(InvalidateEventArgs args)
        {
            // Runs on every invalidation and sets both boxes each time.
            ParentForm.MaximizeBox = true;
            ParentForm.MinimizeBox = true;
        }


        /// <summary>
        /// It inits form controls based on recurrence type
        /// </summary>
        private void InitFormControlsBasedOnRecurrenceType()
        {
            // The first checked button in this order wins. If none is checked, nothing changes,
            // not even the object's recurrence type.
            if (rdbNonRecurring.Checked)
            {
                _holidayObject.RecurrenceType = HolidayRecurrenceTypes.NonRecurring;
                // _initAsNewObject tells the date-time control whether to start as a new holiday.
                startEndDateTime.InitializeControl(_initAsNewObject);
                recurrencePatternMonthly.Visible = false;
                recurrencePatternWeekly.Visible = false;
                gpbRecurrencePattern.Visible= false;
                startEndDateTime.Visible = true;
                // Only this branch sets all three radio buttons enabled.
                rdbNonRecurring.Enabled = true;
                startEndTime.Visible = false;
                gpbDateTime.Visible = true;
                rdbMonthly.Enabled = true;
                rdbWeekly.Enabled = true;
            }
            else if (rdbMonthly.Checked)
            {
                _holidayObject.RecurrenceType = HolidayRecurrenceTypes.MonthlyYearly;
                // The base control is initialized before the monthly mode is applied.
                recurrencePatternMonthly.InitializeControl();
                recurrencePatternMonthly.InitMonthly(_initAsNewObject);
                recurrencePatternMonthly.Visible = true;
                recurrencePatternWeekly.Visible = false;
                gpbRecurrencePattern.Visible = true;
                startEndTime.InitializeControl();
                startEndDateTime.Visible = false;
                startEndTime.Visible = true;
                gpbDateTime.Visible = false;
                // Clears the other recurring option explicitly.
                rdbWeekly.Checked = false;
            }
            else if (rdbWeekly.Checked)
            {
                _holidayObject.RecurrenceType = HolidayRecurrenceTypes.Weekly;
                recurrencePatternWeekly.InitializeControl();
                recurrencePatternMonthly.Visible = false;
                recurrencePatternWeekly.Visible = true;
                gpbRecurrencePattern.Visible = true;
                startEndDateTime.Visible = false;
                startEndTime.InitializeControl();
                startEndTime.Visible = true;
                gpbDateTime.Visible = false;
                // Clears the other recurring option explicitly.
                rdbMonthly.Checked = false;
            }
        }

        /// <summary>
        /// It handles rdbNonRecurring click event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdbNonRecurring_Click(object sender, EventArgs e)
        {
            // Resets both recurrence patterns, with monthly reset as new, before the layout
            // switches to non-recurring.
            recurrencePatternMonthly.InitMonthly(true);
            recurrencePatternWeekly.InitWeekly();
            InitFormControlsBasedOnRecurrenceType();
        }

        /// <summary>
        /// It handles rdbMonthly click event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdbMonthly_Click(object sender, EventArgs e)
        {
            // Clears the non-recurring date range and the weekly pattern before the monthly layout
            // is shown.
            startEndDateTime.InitNonRecurrance();
            recurrencePatternWeekly.InitWeekly();
            InitFormControlsBasedOnRecurrenceType();
        }

        /// <summary>
        /// It handles rdbWeekly click event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdbWeekly_Click(object sender, EventArgs e)
        {
            // Clears the non-recurring date range and resets the monthly pattern as new before the
            // weekly layout is shown.
            startEndDateTime.InitNonRecurrance();
            recurrencePatternMonthly.InitMonthly(true);
            InitFormControlsBasedOnRecurrenceType();
        }

        /// <summary>
        /// It handles Holidays component load event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HolidaysEditControl_Load(object sender, EventArgs e)
        {
            // Tooltip texts come from resources, so they follow the UI culture.
            HolidaysToolTip.SetToolTip(rdbNonRecurring, Properties.Resources.NonRecuringTooltip);
            HolidaysToolTip.SetToolTip(rdbMonthly, Properties.Resources.MonthlyRecuringTooltip);
            HolidaysToolTip.SetToolTip(rdbWeekly, Properties.Resources.WeeklyRecuringTooltip);
        }

        /// <summary>
        ///  It handles Groups Tab Entering.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tabPageGroups_Enter(object sender, EventArgs e)
        {
            // Returns early when nothing is bound or the holiday is still New. Groups load only
            // for an existing holiday, keyed by its ObjectID, and reload each time the tab is
            // entered.
            if (groupBoxGroups == null || _holidayObject == null || _holidayObject.State == ObjectState.New)
            {
                return;
            }

            GroupsUtilities.GroupsPage.InitializeGroups(_holidayObject.ObjectID, groupBoxGroups, typeof(Holiday).FullName);
        }

        #endregion

        #region Trace
        /// <summary>
        /// The view control creates a switch with the same display name, so one configuration
        /// setting governs tracing in both.
        /// </summary>
        private static TraceSwitch _traceSwitch = new TraceSwitch("HolidaysComponent", "HolidaysEdit Trace Switch");

        /// <summary>
        /// Maps the level to the switch's flag. TraceLevel.Off matches no case and emits nothing.
        /// The format string is applied only when the level is enabled.
        /// </summary>
        private void XFFormattedTrace(TraceLevel level, string format, params object[] args)
        {
            bool emitMsg = false;
            switch (level)
            {
                case TraceLevel.Info:
                    emitMsg = _traceSwitch.TraceInfo;
                    break;
                case TraceLevel.Warning:
                    emitMsg = _traceSwitch.TraceWarning;
                    break;
                case TraceLevel.Error:
                    emitMsg = _traceSwitch.TraceError;
                    break;
                case TraceLevel.Verbose:
                    emitMsg = _traceSwitch.TraceVerbose;
                    break;
            }

            if (emitMsg)
            {
                string output = string.Format(format, args);
                Trace.WriteLine(output);
            }
        }


        /// <summary>
        /// Joins the ToString of each element with no separator. Every element must be non-null,
        /// since ToString is called on each one.
        /// </summary>
        private void XFTrace(TraceLevel level, params object[] source)
        {
            bool emitMsg = false;
            switch (level)
            {
                case TraceLevel.Info:
                    emitMsg = _traceSwitch.TraceInfo;
                    break;
                case TraceLevel.Warning:
                    emitMsg = _traceSwitch.TraceWarning;
                    break;
                case TraceLevel.Error:
                    emitMsg = _traceSwitch.TraceError;
                    break;
                case TraceLevel.Verbose:
                    emitMsg = _traceSwitch.TraceVerbose;
                    break;
            }

            if (emitMsg)
            {
                StringBuilder output = new StringBuilder();
                foreach (object src in source)
                {
                    output.Append(src.ToString());
                }
                Trace.WriteLine(output.ToString());
            }
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The components container goes first, which frees the error provider, tooltip and
            // binding source. The base call then disposes the child controls.
            XFTrace(TraceLevel.Verbose, new object[] { "In HolidaysEditControl Dispose" });
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HolidaysEditControl));
            this.HolidaysErrorProvider = new ErrorProvider(this.components);
            this.HolidaysHelpProvider = new HelpProvider();
            this.tabControl = new TabControl();
            this.pageHoliday = new TabPage();
            this.gpbDateTime = new ClientComponentsFramework.ControlLibrary.GroupBox();
            this.startEndDateTime = new StartEndDateTime();
            this.startEndTime = new StartEndTime();
            this.gpbRecurrencePattern = new ClientComponentsFramework.ControlLibrary.GroupBox();
            this.recurrencePatternWeekly = new RecurrencePatternWeekly();
            this.recurrencePatternMonthly = new RecurrencePatternMonthly();
            this.gpbRecurrence = new ClientComponentsFramework.ControlLibrary.GroupBox();
            this.rdbWeekly = new ClientComponentsFramework.ControlLibrary.RadioButton();
            this.rdbMonthly = new ClientComponentsFramework.ControlLibrary.RadioButton();
            this.rdbNonRecurring = new ClientComponentsFramework.ControlLibrary.RadioButton();
            this.tabPageGroups = new TabPage();
            this.groupBoxGroups = new ClientComponentsFramework.ControlLibrary.GroupBox();
            this.HolidaysToolTip = new ToolTip(this.components);
            this.HolidaysBindingSource = new BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.HolidaysErrorProvider)).BeginInit();
            this.tabControl.SuspendLayout();
            this.pageHoliday.SuspendLayout();
            this.gpbDateTime.SuspendLayout();
            this.gpbRecurrencePattern.SuspendLayout();
            this.gpbRecurrence.SuspendLayout();
            this.tabPageGroups.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.HolidaysBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // HolidaysErrorProvider
            // 
            this.HolidaysErrorProvider.ContainerControl = this;
            // 
            // tabControl
            // 
            resources.ApplyResources(this.tabControl, "tabControl");
            this.tabControl.Controls.Add(this.pageHoliday);
            this.tabControl.Controls.Add(this.tabPageGroups);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.HolidaysHelpProvider.SetShowHelp(this.tabControl, ((bool)(resources.GetObject("tabControl.ShowHelp"))));
            // 
            // pageHoliday
            // 
            this.pageHoliday.BackColor = System.Drawing.Color.Transparent;
            this.pageHoliday.Controls.Add(this.gpbDateTime);
            this.pageHoliday.Controls.Add(this.gpbRecurrencePattern);
            this.pageHoliday.Controls.Add(this.gpbRecurrence);
            resources.ApplyResources(this.pageHoliday, "pageHoliday");
            this.pageHoliday.Name = "pageHoliday";
            this.HolidaysHelpProvider.SetShowHelp(this.pageHoliday, ((bool)(resources.GetObject("pageHoliday.ShowHelp"))));
            this.pageHoliday.UseVisualStyleBackColor = true;
            // 
            // gpbDateTime
            // 
            resources.ApplyResources(this.gpbDateTime, "gpbDateTime");
            this.gpbDateTime.Controls.Add(this.startEndDateTime);
            this.gpbDateTime.Controls.Add(this.startEndTime);
            this.gpbDateTime.ExtValue = 0L;
            this.gpbDateTime.Name = "gpbDateTime";
            this.HolidaysHelpProvider.SetShowHelp(this.gpbDateTime, ((bool)(resources.GetObject("gpbDateTime.ShowHelp"))));
            this.gpbDateTime.TabStop = false;
            // 
            // startEndDateTime
            // 
            resources.ApplyResources(this.startEndDateTime, "startEndDateTime");
            this.startEndDateTime.Name = "startEndDateTime";
            this.HolidaysHelpProvider.SetShowHelp(this.startEndDateTime, ((bool)(resources.GetObject("startEndDateTime.ShowHelp"))));
            // 
            // startEndTime
            // 
            resources.ApplyResources(this.startEndTime, "startEndTime");
            this.startEndTime.Name = "startEndTime";
            this.HolidaysHelpProvider.SetShowHelp(this.startEndTime, ((bool)(resources.GetObject("startEndTime.ShowHelp"))));
            // 
            // gpbRecurrencePattern
            // 
            resources.ApplyResources(this.gpbRecurrencePattern, "gpbRecurrencePattern");
            this.gpbRecurrencePattern.Controls.Add(this.recurrencePatternWeekly);
            this.gpbRecurrencePattern.Controls.Add(this.recurrencePatternMonthly);
            this.gpbRecurrencePattern.ExtValue = 0L;
            this.gpbRecurrencePattern.Name = "gpbRecurrencePattern";
            this.HolidaysHelpProvider.SetShowHelp(this.gpbRecurrencePattern, ((bool)(resources.GetObject("gpbRecurrencePattern.ShowHelp"))));
            this.gpbRecurrencePattern.TabStop = false;
            // 
            // recurrencePatternWeekly
            // 
            resources.ApplyResources(this.recurrencePatternWeekly, "recurrencePatternWeekly");
            this.recurrencePatternWeekly.Name = "recurrencePatternWeekly";
            this.HolidaysHelpProvider.SetShowHelp(this.recurrencePatternWeekly, ((bool)(resources.GetObject("recurrencePatternWeekly.ShowHelp"))));
            // 
            // recurrencePatternMonthly
            // 
            this.recurrencePatternMonthly.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.recurrencePatternMonthly, "recurrencePatternMonthly");
            this.recurrencePatternMonthly.Name = "recurrencePatternMonthly";
            this.HolidaysHelpProvider.SetShowHelp(this.recurrencePatternMonthly, ((bool)(resources.GetObject("recurrencePatternMonthly.ShowHelp"))));
            // 
            // gpbRecurrence
            // 
            resources.ApplyResources(this.gpbRecurrence, "gpbRecurrence");
            this.gpbRecurrence.Controls.Add(this.rdbWeekly);
            this.gpbRecurrence.Controls.Add(this.rdbMonthly);
            this.gpbRecurrence.Controls.Add(this.rdbNonRecurring);
            this.gpbRecurrence.ExtValue = 0L;
            this.gpbRecurrence.Name = "gpbRecurrence";
            this.HolidaysHelpProvider.SetShowHelp(this.gpbRecurrence, ((bool)(resources.GetObject("gpbRecurrence.ShowHelp"))));
            this.gpbRecurrence.TabStop = false;
            // 
            // rdbWeekly
            // 
            resources.ApplyResources(this.rdbWeekly, "rdbWeekly");
            this.rdbWeekly.Name = "rdbWeekly";
            this.HolidaysHelpProvider.SetShowHelp(this.rdbWeekly, ((bool)(resources.GetObject("rdbWeekly.ShowHelp"))));
            this.rdbWeekly.Click += new EventHandler(this.rdbWeekly_Click);
            // 
            // rdbMonthly
            // 
            resources.ApplyResources(this.rdbMonthly, "rdbMonthly");
            this.rdbMonthly.Name = "rdbMonthly";
            this.HolidaysHelpProvider.SetShowHelp(this.rdbMonthly, ((bool)(resources.GetObject("rdbMonthly.ShowHelp"))));
            this.rdbMonthly.Click += new EventHandler(this.rdbMonthly_Click);
            // 
            // rdbNonRecurring
            // 
            resources.ApplyResources(this.rdbNonRecurring, "rdbNonRecurring");
            this.rdbNonRecurring.Checked = true;
            this.rdbNonRecurring.Name = "rdbNonRecurring";
            this.HolidaysHelpProvider.SetShowHelp(this.rdbNonRecurring, ((bool)(resources.GetObject("rdbNonRecurring.ShowHelp"))));
            this.rdbNonRecurring.TabStop = true;
            this.rdbNonRecurring.Click += new EventHandler(this.rdbNonRecurring_Click);
            // 
            // tabPageGroups
            // 
            this.tabPageGroups.Controls.Add(this.groupBoxGroups);
            resources.ApplyResources(this.tabPageGroups, "tabPageGroups");
            this.tabPageGroups.Name = "tabPageGroups";
            this.tabPageGroups.UseVisualStyleBackColor = true;
            this.tabPageGroups.Enter += new EventHandler(this.tabPageGroups_Enter);
            // 
            // groupBoxGroups
            // 
            resources.ApplyResources(this.groupBoxGroups, "groupBoxGroups");
            this.groupBoxGroups.ExtValue = 0L;
            this.groupBoxGroups.Name = "groupBoxGroups";
            this.HolidaysHelpProvider.SetShowHelp(this.groupBoxGroups, ((bool)(resources.GetObject("groupBoxGroups.ShowHelp"))));
            this.groupBoxGroups.TabStop = false;
            // 
            // HolidaysBindingSource
            // 
            this.HolidaysBindingSource.DataSource = typeof(Holiday);
            // 
            // HolidaysEditControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tabControl);
            this.Name = "HolidaysEditControl";
            this.HolidaysHelpProvider.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            ((System.ComponentModel.ISupportInitialize)(this.HolidaysErrorProvider)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.pageHoliday.ResumeLayout(false);
            this.pageHoliday.PerformLayout();
            this.gpbDateTime.ResumeLayout(false);
            this.gpbDateTime.PerformLayout();
            this.gpbRecurrencePattern.ResumeLayout(false);
            this.gpbRecurrence.ResumeLayout(false);
            this.gpbRecurrence.PerformLayout();
            this.tabPageGroups.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.HolidaysBindingSource)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
