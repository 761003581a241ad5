/*
 * Edits one reader object in a Windows Forms control. The DataObject setter casts the object into
 * _assaReader and hands it to ReaderBindingSource, whose designer bindings fill the controls. The
 * Load handler then shapes the tabs and status area from the reader's state. Saving checks the PIN
 * settings, the triggers and the awake time, and cancels the save on the first failure. The groups
 * list is filled when its tab is entered, and the triggers grid is built once, on Load. The host
 * must set DataObject before Load fires, because the Load handler reads _assaReader without a null
 * check.
 */
using System;
using System.Windows.Forms;
using System.Linq;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using Resources = LanneDex.NextGen.Client.AssaAbloyClient.Properties.Resources;
using LanneDex.NextGen.Common.AssaAbloyObjects;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Client.ClientComponents.GroupsUtilities;
using LanneDex.CrossFire.Client.Actions;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Actions;
using LanneDex.NextGen.Common.SecurityObjects;

namespace LanneDex.NextGen.Client.AssaAbloyClient
{
    public partial class ReaderEditControl : UserControl, IClientComponentControlBuilder, IClientComponentControlEvents, ISupportedCommonTabs
    {
        /// <summary>
        /// Holds the bound object cast to AssaAbloyReader, or null when DataObject receives any
        /// other type; Load, tabPageGroups_Enter and Saving read it.
        /// </summary>
        private AssaAbloyReader _assaReader;
        /// <summary>
        /// Built by LoadTriggers on the first Load of a non-template reader; for templates it stays
        /// null and is passed to TriggerValidation as null.
        /// </summary>
        private ActionControl _triggers;

        public ReaderEditControl()
        {
            InitializeComponent();
            // The Load handler is attached only outside design mode; Dispose detaches it again.
            if (DesignMode) return;
            Load += ReaderEditControl_Load;
        }

        #region IClientComponentControlBuilder Members

        public string HelpNameSpace => Utility.GetHelpNameSpace(@"help\AssaAbloyIntegration.chm");
        public string HelpKeyWord => "/BookElements/ConfigReader.htm";

        public ErrorProvider ComponentErrorProvider => ReaderErrorProvider;

        public HelpProvider ComponentHelpProvider => ReaderErrorHelpProvider;

        public BindingSource ComponentBindingSource => ReaderBindingSource;

        public ToolTip ComponentToolTip => ReaderToolTip;

        /// <summary>
        /// A new behavior object is built on every read of this property.
        /// </summary>
        public ClientComponentFormBehavior Behavior =>
            new ClientComponentFormBehavior {PartitionEnabled = true, ShowSaveAndNew = false};

        public IDataServiceObject DataObject
        {
            get => _assaReader;
            set
            {
                // The binding source gets the original value even when this cast yields null, so
                // the two fields can disagree for other object types.
                _assaReader = value as AssaAbloyReader;
                ReaderBindingSource.DataSource = value;

                // Templates have no triggers tab; Load removes it again in the same case.
                if (_assaReader != null && _assaReader.Template)
                {
                    tabControlAAbReader.Controls.Remove(tabPageTriggers);
                }

                // Objects in the New state lose the groups tab, and tabPageGroups_Enter also skips
                // them.
                if (_assaReader != null && _assaReader.State == ObjectState.New)
                {
                    tabControlAAbReader.TabPages.Remove(tabPageGroups);
                }
            }
        }
        #endregion

        #region IClientComponentControlEvents Members

        public void Saved(object sender, SaveObjectEventArgs args)
        {
        }

        /// <summary>
        /// The checks run in a fixed order: the PIN conflict, then the triggers, then an empty
        /// awake time, then its range. The first failure sets an error or switches tabs, cancels
        /// the save and stops.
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

                // A save is refused when a PIN is always required and a PIN exempt schedule is
                // also chosen.
                if (checkBoxPinRequiredWhenDefined.Checked &&
                    !string.IsNullOrEmpty(selectionControlPinExemptSchedule.SelectedText.Text))
                {
                    selectionControlPinExemptSchedule.FormErrorProvider?.SetError(
                        selectionControlPinExemptSchedule, Resources.PinExemptScheduleNotAllowedWhenAlwaysRequired);
                    args.CancelArgs.Cancel = true;
                    return;
                }

                if (!ValidateTriggers())
                {
                    // The user is taken to the triggers tab so the failing entries are in view.
                    tabControlAAbReader.SelectedTab = tabPageTriggers;
                    args.CancelArgs.Cancel = true;
                    return;
                }

                if (string.IsNullOrEmpty(textboxAwakeTime.Text))
                {
                    textboxAwakeTime.FormErrorProvider?.SetError(textboxAwakeTime, Resources.AwakeTimeEmpty);
                    args.CancelArgs.Cancel = true;
                    return;
                }

                try
                {
                    // Non-numeric text such as "abc" throws a FormatException, and values beyond
                    // Int32 throw an OverflowException; the catch below turns both into the
                    // invalid-time error.
                    int value = Convert.ToInt32(textboxAwakeTime.Text);
                    // The valid range is 22 to 2550 inclusive: "21" and "2551" are rejected, "22"
                    // and "2550" pass.
                    if (value < 22 || value > 2550)
                    {
                        textboxAwakeTime.FormErrorProvider?.SetError(textboxAwakeTime, Resources.AwakeTimeInvalid);
                        args.CancelArgs.Cancel = true;
                    }
                }
                catch (Exception)
                {
                    textboxAwakeTime.FormErrorProvider?.SetError(textboxAwakeTime, Resources.AwakeTimeInvalid);
                    args.CancelArgs.Cancel = true;
                }
            }
            catch (Exception e)
            {
                // Exceptions caught here, including the null-argument checks above, only show a
                // message box; the save is not cancelled.
                MessageBox.Show(e.Message);
            }
        }

        #endregion

        #region ISupportedCommonTabs Interface

        /// <summary>
        /// A new StateImagesPage array is built on every read.
        /// </summary>
        public ICommonTab[] CommonTabs =>
            new ICommonTab[] {new StateImagesPage()};

        #endregion

        public TabControl CrossfireControlTabControl => tabControlAAbReader;

        #region IClientComponentControlEvents
 
        public void Canceled(object sender, EventArgs args)
        {
        }
        #endregion

        private void ReaderEditControl_Load(object sender, EventArgs e)
        {
            // Templates get no triggers tab and no triggers control, so _triggers stays null for
            // them.
            if (_assaReader.Template)
            {
                tabControlAAbReader.TabPages.Remove(tabPageTriggers);
            }
            else
            {
                // The scheduler group is editable only for readers on batteries.
                groupBoxScheduler.Enabled = _assaReader.IsBatteries;

                LoadTriggers();
            }

            if (_assaReader.State != ObjectState.New)
            {
                // The scheduler is looked up by SchedulerID; when no object is found, the ID is
                // reset to 0 so the form does not keep a dangling reference.
                var scheduler = ClientServerConnection.Instance.FindObject(new ObjectKey(typeof(AssaAbloyScheduler), _assaReader.SchedulerID), false) as AssaAbloyScheduler;
                if (scheduler == null)
                {
                    _assaReader.SchedulerID = 0;
                }

                // Powered readers hide every battery control and show the powered scheduler text.
                if (_assaReader.IsPowered)
                {
                    lblSchedulerInfo.Text = Resources.SchedulerLabelPoweredText;
                    imageBattery.Visible = false;
                    lblBatteryPercent.Visible = false;
                    lblBatteryLevel.Visible = false;
                    lblBatteryStatus.Visible = false;
                    txtBoxBatteryLevel.Visible = false;
                    txtBoxBatStatus.Visible = false;
                    checkBoxLowBattery.Visible = false;
                }
                else
                {
                    lblSchedulerInfo.Text = Resources.SchedulerLabelBatteryText;
                }

                // The match is case-sensitive, so only reader types containing "Mag" hide the
                // audible options and enable the mag-field group.
                if (_assaReader.AssaAbloyReaderType.Contains("Mag"))
                {
                    chkBoxAudFeedback.Visible = false;
                    chkBoxAudIndicators.Visible = false;
                    groupBoxMagFields.Enabled = true;

                    // Like the scheduler, a MagCardFieldsID whose object is not found is reset to
                    // 0.
                    var magCardFields = ClientServerConnection.Instance.FindObject(new ObjectKey(typeof(AssaAbloyMagCardFields), _assaReader.MagCardFieldsID), false) as AssaAbloyMagCardFields;
                    if (magCardFields == null)
                    {
                        _assaReader.MagCardFieldsID = 0;
                    }
                }

                // A percentage of 85 shows as "85%".
                lblBatteryPercent.Text = _assaReader.BatteryPercentage + @"%";

                // Each band is closed at its upper end: 85 falls in the 80 to 90 band and gets
                // Battery90, 90 gets Battery90, and 91 gets Battery100. Values above 100 also get
                // Battery100. Negative values match no branch and keep the designer's Battery100
                // image.
                if (_assaReader.BatteryPercentage > 90 || _assaReader.BatteryPercentage == 100)
                {
                    imageBattery.Image = Resources.Battery100;
                }
                else if (_assaReader.BatteryPercentage > 80 && _assaReader.BatteryPercentage <= 90)
                {
                    imageBattery.Image = Resources.Battery90;
                }
                else if (_assaReader.BatteryPercentage > 70 && _assaReader.BatteryPercentage <= 80)
                {
                    imageBattery.Image = Resources.Battery80;
                }
                else if (_assaReader.BatteryPercentage > 60 && _assaReader.BatteryPercentage <= 70)
                {
                    imageBattery.Image = Resources.Battery70;
                }
                else if (_assaReader.BatteryPercentage > 50 && _assaReader.BatteryPercentage <= 60)
                {
                    imageBattery.Image = Resources.Battery60;
                }
                else if (_assaReader.BatteryPercentage > 40 && _assaReader.BatteryPercentage <= 50)
                {
                    imageBattery.Image = Resources.Battery50;
                }
                else if (_assaReader.BatteryPercentage > 30 && _assaReader.BatteryPercentage <= 40)
                {
                    imageBattery.Image = Resources.Battery40;
                }
                else if (_assaReader.BatteryPercentage > 20 && _assaReader.BatteryPercentage <= 30)
                {
                    imageBattery.Image = Resources.Battery30;
                }
                else if (_assaReader.BatteryPercentage > 10 && _assaReader.BatteryPercentage <= 20)
                {
                    imageBattery.Image = Resources.Battery20;
                }
                else if (_assaReader.BatteryPercentage > 0 && _assaReader.BatteryPercentage <= 10)
                {
                    imageBattery.Image = Resources.Battery10;
                }
                else if (_assaReader.BatteryPercentage == 0)
                {
                    imageBattery.Image = Resources.Battery00;
                }
            }
        }

        /// <summary>
        /// This runs on every entry to the tab, so the groups are loaded again each time it is
        /// selected.
        /// </summary>
        private void tabPageGroups_Enter(object sender, EventArgs e)
        {
            if (groupBoxGroups == null)
            {
                return;
            }

            // New objects are skipped because their ObjectID is not yet set; the tab is also
            // removed for them.
            if (_assaReader.State != ObjectState.New)
            {
                GroupsPage.InitializeGroups(_assaReader.ObjectID, groupBoxGroups, typeof(AssaAbloyReader).FullName);
            }
        }

        /// <summary>
        /// This warning is shown every time the key box gains focus, including focus reached by
        /// tabbing.
        /// </summary>
        private void txtBoxAESEncryption_Enter(object sender, EventArgs e)
        {
         MessageBox.Show(this, LanneDex.NextGen.Client.AssaAbloyClient.Properties.Resources.AESEncryptionWarning,
            LanneDex.NextGen.Client.AssaAbloyClient.Properties.Resources.AESEncryption, MessageBoxButtons.OK);
        }

        /// <summary>
        /// The guard keeps a second call from adding a second triggers grid to groupBoxTriggers.
        /// </summary>
        private void LoadTriggers()
        {
            if (_triggers != null)
            {
                return;
            }

            // The grid is bound to the same reader object as the form, so trigger edits refer to
            // this reader.
            _triggers = new ActionControl
            {
                Dock = DockStyle.Fill,
                ActionFilterType = ActionFilterTypes.EventServerAction | ActionFilterTypes.EDEActionCategory |
                    ActionFilterTypes.ECPActionCategory | ActionFilterTypes.OperatorAlertActionCategory,
                EnablePropertyValueColumns = true,
                EnableScheduleColumn = true,
                Resettable = false,
                DataObject = DataObject
            };
            _triggers.AddActionConstraint(typeof(LanneDex.CrossFire.Client.Actions.ActivateEvent), true);

            groupBoxTriggers.Controls.Add(_triggers);

            // Readers on batteries may also trigger on BatteryStatus; all others may trigger only
            // on Online and FirmwareTampered.
            var list = ((AssaAbloyReader) DataObject).IsBatteries
                ? new[] {"BatteryStatus", "Online", "FirmwareTampered"}.ToList()
                : new[] {"Online", "FirmwareTampered"}.ToList();
            _triggers.ValidProperties = list;
        }
        /// <summary>
        /// Checks the triggers before a save (see TriggerValidation).
        /// </summary>
        private bool ValidateTriggers()
        {
            // A false result makes Saving switch to the triggers tab and cancel the save;
            // _triggers is null here for templates.
            return TriggerValidation.ValidateTriggers(_assaReader, _triggers);
        }

    }
}
