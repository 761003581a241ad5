/*
 * Edits an AssaAbloyScheduler inside a host form. The DataObject setter keeps the object, binds it
 * to SchedulerBindingSource (which the designer ties to the day checkboxes and the sleep period),
 * selects the combo position of its type and copies the four contact-time strings into the time
 * pickers. The combo position decides which panel shows: the sleep period for position 0, the
 * day-of-week group for position 1. Saving writes the selected type and contact times back into
 * that same object, and sets CancelArgs.Cancel when a value fails its check.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.AssaAbloyObjects;
using Control = System.Windows.Forms.Control;

namespace LanneDex.NextGen.Client.AssaAbloyClient
{
    public partial class AssaAbloySchedulerEditControl : UserControl, IClientComponentControlBuilder, IClientComponentControlEvents
    {
        /// <summary>
        /// Read by Utilities.XFTrace; only the DataObject setter traces through it here.
        /// </summary>
        private static TraceSwitch _traceSwitch = new TraceSwitch("AssaAbloyServerComponent", "DSR EditControl Trace Switch");

        /// <summary>
        /// Null until DataObject is set, and null again when the value set is not an
        /// AssaAbloyScheduler, because the as cast yields null.
        /// </summary>
        private AssaAbloyScheduler _assaAbloyScheduler = null;

        // The scheduler type that each combo position stands for, as the DSR driver reads it:
        // 0 a sleep period (AlwaysON, the only type whose sleep period the driver downloads),
        // 1 awake days and contact times (DayOfWeek), 2 the driver's minimum sleep time constant.
        private static readonly SchedulerType[] _schedulerTypes =
            { SchedulerType.AlwaysON, SchedulerType.DayOfWeek, SchedulerType.MINIMUMSLEEPTIMECONSTANT };

        /// <summary>
        /// The combo is filled from _schedulerTypes in array order, so a combo position indexes
        /// that array directly in both DataObject and Saving.
        /// </summary>
        public AssaAbloySchedulerEditControl()
        {
            InitializeComponent();

            // Don't wire up event handlers if this is in design mode.
            if (DesignMode)
            {
                return;
            }

            comboBoxSchType.Items.Clear();
           
            foreach (var schedulerType in _schedulerTypes)
                comboBoxSchType.Items.Add(schedulerType);

            // This runs before the handler is attached, so no change event fires and the panels
            // are hidden by hand; the sleep period stays hidden until the handler or DataObject
            // shows it.
            comboBoxSchType.SelectedIndex = 0;
            groupBoxDOW.Visible = false;
            lblSleepPeriod.Visible = false;
            numSleepPeriod.Visible = false;

            // Both handlers are detached again in Dispose.
            this.comboBoxSchType.SelectedIndexChanged += new EventHandler(this.comboBoxSchType_SelectedIndexChanged);
            this.Load += new EventHandler(AssaAbloySchedulerEditControl_Load);
        }

        /// <summary>
        /// Position 2 hides both panels. Showing the sleep period resets numSleepPeriod from the
        /// stored SleepPeriod; setting NumericUpDown.Value outside its 1..65535 range throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private void comboBoxSchType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxSchType.SelectedIndex == 0)
            {
                lblSleepPeriod.Visible = true;
                numSleepPeriod.Visible = true;
                //set sleep period controls to current value
                if (_assaAbloyScheduler != null)
                {
                    numSleepPeriod.Value = _assaAbloyScheduler.SleepPeriod;
                }
            } else
            {
                lblSleepPeriod.Visible = false;
                numSleepPeriod.Visible = false;
            }

            if (comboBoxSchType.SelectedIndex == 1)
            {
                groupBoxDOW.Visible = true;
            }
            else
            {
                groupBoxDOW.Visible = false;
            }
        }
        #region IClientComponentControlBuilder Members

        public string HelpNameSpace
        {
            get { return LanneDex.CrossFire.Common.Misc.Utility.GetHelpNameSpace(@"help\AssaAbloyIntegration.chm"); }
        }

        public string HelpKeyWord
        {
            get { return "/BookElements/ConfigScheduler.htm"; }
        }

        public ErrorProvider ComponentErrorProvider
        {
            get { return this.SchedulerErrorProvider; }
        }

        public System.Windows.Forms.HelpProvider ComponentHelpProvider
        {
            get { return this.SchedulerHelpProvider; }
        }

        public BindingSource ComponentBindingSource
        {
            get { return this.SchedulerBindingSource; }
        }

        public ToolTip ComponentToolTip
        {
            get { return this.SchedulerToolTip; }
        }

        public ClientComponentFormBehavior Behavior
        {
            get
            {
                // A new object on each read, with only PartitionEnabled set.
                return new ClientComponentFormBehavior() { 
                    PartitionEnabled = true
                };
            }
        }

        public LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceObject DataObject
        {
            get
            {
                return _assaAbloyScheduler;
            }
            set
            {
                Utilities.XFTrace(_traceSwitch, TraceLevel.Verbose, "New AssaAbloyScheduler DataObject Set");
                _assaAbloyScheduler = value as AssaAbloyScheduler;
                // The raw value is bound, so the designer bindings read from whatever object was
                // passed in.
                this.SchedulerBindingSource.DataSource = value;

                // The position of the stored type is selected; a type the combo does not offer
                // leaves the previous selection.
                int schedulerTypeIndex = Array.IndexOf(_schedulerTypes, _assaAbloyScheduler.SchedulerType);
                if (schedulerTypeIndex >= 0)
                {
                    comboBoxSchType.SelectedIndex = schedulerTypeIndex;
                }

                // Visibility is set here as well because assigning SelectedIndex the value it
                // already holds raises no SelectedIndexChanged, so the handler would not run.
                if (_assaAbloyScheduler.SchedulerType == SchedulerType.AlwaysON)
                {
                    lblSleepPeriod.Visible = true;
                    numSleepPeriod.Visible = true;
                } else
                {
                    lblSleepPeriod.Visible = false;
                    numSleepPeriod.Visible = false;
                }

                // This only shows the group; for other types it keeps the visibility the combo
                // handler left, e.g. moving from position 1 to an AlwaysON object fires the
                // handler, which hides it.
                if (_assaAbloyScheduler.SchedulerType == SchedulerType.DayOfWeek)
                {
                    groupBoxDOW.Visible = true;
                }

                // Contact times are stored as strings and reach the pickers through their Text.
                this.dateTimePicker1.Text = _assaAbloyScheduler.ContactTime1;
                this.dateTimePicker2.Text = _assaAbloyScheduler.ContactTime2;
                this.dateTimePicker3.Text = _assaAbloyScheduler.ContactTime3;
                this.dateTimePicker4.Text = _assaAbloyScheduler.ContactTime4;
            }
        }

        #endregion

        #region IClientComponentControlEvents Members

        public void Saved(object sender, SaveObjectEventArgs args)
        {
        }

        /// <summary>
        /// The steps run in a fixed order: store the type, check the sleep period, reset it for
        /// other types, then check and write each contact time in turn.
        /// </summary>
        public void Saving(object sender, SaveObjectEventArgs args)
        {
            try
            {
                if (sender == null)
                {
                    throw new ArgumentNullException("sender");
                }

                if (args == null)
                {
                    throw new ArgumentNullException("args");
                }

                // Maps the combo position back through the array, e.g. position 1 stores
                // SchedulerType.DayOfWeek.
                _assaAbloyScheduler.SchedulerType = _schedulerTypes[comboBoxSchType.SelectedIndex];

                // An out-of-range sleep period cancels the save but does not return, so the
                // contact times below are still checked and written.
                if (numSleepPeriod.Value < 1 || numSleepPeriod.Value > ushort.MaxValue)
                {
                    if (this.numSleepPeriod.FormErrorProvider != null)
                    {
                        this.numSleepPeriod.FormErrorProvider.SetError(this.numSleepPeriod, Properties.Resources.SleepPeriodInvalid);
                    }
                    args.CancelArgs.Cancel = true;
                }
                // Types other than AlwaysON get 60, the same value the designer gives
                // numSleepPeriod.
                if (_assaAbloyScheduler.SchedulerType != SchedulerType.AlwaysON)
                {
                    _assaAbloyScheduler.SleepPeriod = 60;
                }
                

                // A picker showing 00:00 (seconds ignored) cancels and returns at once, checked or
                // not; e.g. picker 2 at 00:00 leaves ContactTime1 written and ContactTime2 to 4
                // unchanged.
                if (dateTimePicker1.Value.Hour == 0 && dateTimePicker1.Value.Minute == 0)
                {
                    this.SchedulerErrorProvider.SetError(this.dateTimePicker1, Properties.Resources.InvalidSchedulerTime);
                    args.CancelArgs.Cancel = true;
                    return;
                } else
                {
                    // An unchecked picker stores an empty string; a checked one stores its
                    // formatted text.
                    _assaAbloyScheduler.ContactTime1 = (dateTimePicker1.Checked) ? dateTimePicker1.Text : "";
                }


                if (dateTimePicker2.Value.Hour == 0 && dateTimePicker2.Value.Minute == 0)
                {
                    this.SchedulerErrorProvider.SetError(this.dateTimePicker2, Properties.Resources.InvalidSchedulerTime);
                    args.CancelArgs.Cancel = true;
                    return;
                }
                else
                {
                    _assaAbloyScheduler.ContactTime2 = (dateTimePicker2.Checked) ? dateTimePicker2.Text : "";
                }


                if (dateTimePicker3.Value.Hour == 0 && dateTimePicker3.Value.Minute == 0)
                {
                    this.SchedulerErrorProvider.SetError(this.dateTimePicker3, Properties.Resources.InvalidSchedulerTime);
                    args.CancelArgs.Cancel = true;
                    return;
                }
                else
                {
                    _assaAbloyScheduler.ContactTime3 = (dateTimePicker3.Checked) ? dateTimePicker3.Text : "";
                }

                if (dateTimePicker4.Value.Hour == 0 && dateTimePicker4.Value.Minute == 0)
                {
                    this.SchedulerErrorProvider.SetError(this.dateTimePicker4, Properties.Resources.InvalidSchedulerTime);
                    args.CancelArgs.Cancel = true;
                    return;
                }
                else
                {
                    _assaAbloyScheduler.ContactTime4 = (dateTimePicker4.Checked) ? dateTimePicker4.Text : "";
                }
            }
            catch (Exception ex)
            {
                // Every exception, the two argument checks above included, ends here as a message
                // box and is not rethrown, so the host's save goes on unless Cancel was already
                // set.
                MessageBox.Show(ex.Message);
            }
        }

        public void Canceled(object sender, EventArgs args)
        {
        }

        private void AssaAbloySchedulerEditControl_Load(object sender, EventArgs e)
        {
            // get the reference to the enabled checkbox 
            // and disable it as it is not supported for this object
            ParentForm.Controls["enabledCheckBox"].Visible = false;
        }
        #endregion
    }
}
