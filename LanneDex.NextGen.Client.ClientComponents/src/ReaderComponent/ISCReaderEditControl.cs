/*
 * Lets a user view and edit an ISC reader object in a tabbed Windows Forms editor built on
 * ReaderEditControl. The DataObject setter stores the reader, hands it to the base class and to
 * ReaderBindingSource; it must be set before Load fires, because the Load handler reads the reader
 * at once. On load the control removes tabs it does not use, copies reader properties into radio
 * buttons, check boxes, date pickers and the card format selector, binds three text boxes, and
 * wires grid and toolbar handlers. When a save is requested, Saving checks the card format count,
 * runs the ISC validators through SavingIscReader, writes control values back to the reader, and
 * flags trigger items still set to an Unknown value, cancelling the save on any error. Template
 * mode stops Load early and skips the controller, board and trigger wiring.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using LanneDex.CrossFire.Client.Core;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using System.Windows.Forms;
using LanneDex.CrossFire.Common.DataServiceLayer;
using System.Globalization;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using SecurityObjects = LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Core;
using LanneDex.NextGen.Client.ClientComponents.Properties;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Reflection;

namespace LanneDex.NextGen.Client.ClientComponents.ReaderComponent
{
    /// <summary>
    /// This control allows selection and editing of <see cref="ISCReader"/>
    /// </summary>
    public class ISCReaderEditControl : ReaderEditControl
    {
        /// <summary>
        /// Typed view of the object passed to DataObject; it is null when that object does not
        /// implement IISCReader, and almost every method here dereferences it without a check.
        /// </summary>
        IISCReader _thisISCReader;

        /// <summary>
        /// Container disposed in Dispose; nothing in this control adds components to it.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Gets or sets the data object associated with this control.
        /// </summary>
        /// <value>
        /// The data object.
        /// </value>
        public override IDataServiceObject DataObject
        {
            get
            {
                // Returns the typed field, so a value that was not an IISCReader reads back as
                // null even though the base class still holds it.
                return _thisISCReader; 
            }
            set
            {
                Trace.WriteLineIf(_trace.TraceInfo, "New ISCReader DataObject Set");

                // The as cast leaves the field null for any other object type instead of throwing.
                _thisISCReader = value as IISCReader;

                // The base class receives the untyped value, so its own logic sees the same object
                // this control edits.
                base.DataObject = value;

                // The text box bindings added in the Load handler read from and write to this
                // source, so they follow whichever reader was set last.
                ReaderBindingSource.DataSource = value;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ISCReaderEditControl"/> class.
        /// </summary>
        public ISCReaderEditControl()
        {
            // Replaces the base trace switch; the DataObject setter writes its info messages
            // through it.
            _trace = new System.Diagnostics.TraceSwitch(Name, "ISCReader Editor");

            // The Load handler is attached only at run time, so the forms designer never runs code
            // that dereferences the reader, which is unset at design time.
            if (LicenseManager.UsageMode != LicenseUsageMode.Designtime)
            {
                this.Load += new EventHandler(this.ISCReaderEditControl_Load);
            }
        }

        /// <summary>
        /// Gets the Behavior of the form
        /// </summary>
        /// <value>
        /// The behavior.
        /// </value>
        public override ClientComponentFormBehavior Behavior
        {
            get
            {
                // A new behavior object is built on every read, so changes made by a caller to the
                // returned instance do not persist.
                ClientComponentFormBehavior behavior = new ClientComponentFormBehavior();

                behavior.Sizable = true;
                behavior.ShowDefaultControls = true;
                behavior.ShowToolBar = true;
                // Save and New is hidden and the Enabled check box is disabled for this reader
                // editor, while partitioning stays available.
                behavior.ShowSaveAndNew = false;
                behavior.PartitionEnabled = true;
                behavior.EnabledCheckBoxEnabled = false;

                return behavior;
            }
        }
        /// <summary>
        /// Called when the object is about to be saved.
        /// </summary>
        /// <param name="sender">Standard Sender parameter.</param>
        /// <param name="args">Event arguments.</param>
        public override void Saving(object sender, SaveObjectEventArgs args)
        {
            // Both arguments are required; args is used below to cancel the save.
            if (sender == null)
            {
                throw new ArgumentNullException("sender");
            }

            if (args == null)
            {
                throw new ArgumentNullException("args");
            }

            // More than ten card format rows blocks the save, so eleven rows shows the
            // MaxCardFormats error on the General tab. The method does not return here, so the
            // later checks still run and can report their own errors in the same pass.
            if (dgvCardFormat.Rows.Count > 10)
            {
                tabControlReader.SelectedTab = tabPageGeneral;
                groupBoxCardFormats.FormErrorProvider.SetError(groupBoxCardFormats, string.Format(CultureInfo.CurrentCulture, Resources.MaxCardFormats, 10));
                args.CancelArgs.Cancel = true;
            }

            // The ISC checks run when the controller class type is ISCController, which
            // LoadTemplateEditor sets for templates, or when a non-template reader sits on an
            // IISCController.
            if (_thisISCReader.ControllerClassType == typeof(SecurityObjects.ISCController) ||
                ((_thisISCReader.Template == false) && (_thisISCReader.Controller is IISCController)))
            {
                // SavingIscReader both validates the inputs and copies control values into the
                // reader; a false result means nothing was copied and the save is cancelled.
                if (SavingIscReader() == false)
                {
                    args.CancelArgs.Cancel = true;
                }
            }

            // If UpdateMultipleObjects contains values, Write it in TriggersTab

            foreach (IDataServiceObject obj in _thisISCReader.Container)
            {
                // Null entries and objects already marked for deletion are skipped, since they
                // will not be saved.
                if ((obj == null) || (obj.MarkForDeletion == true))
                {
                    continue;
                }

                // This item was inserted via UpdateMultipleObjects
                if (obj is ActionItem)
                {
                    // The item's PropertyName is looked up by reflection on the concrete ISCReader
                    // type to learn the property's declared type.
                    ActionItem _ai = obj as ActionItem;
                    PropertyInfo _API = typeof(SecurityObjects.ISCReader).GetProperty(_ai.PropertyName);

                    // For non-bool properties, the Unknown member of that enum type, formatted
                    // with D, becomes its underlying integer as text and is compared with the
                    // stored string value. A match means the trigger still holds Unknown, so the
                    // Triggers tab is shown, the grid row is flagged and the save is cancelled.
                    if ((_API.PropertyType != typeof(bool)) && (_ai.PropertyValue.Equals(string.Format("{0:D}", Enum.Parse(_API.PropertyType, "Unknown")))))
                    {
                        tabControlReader.SelectedTab = tabPageTriggers;
                        _triggers.SetErrorInGrid(_ai, Properties.Resources.UnknownError);
                        args.CancelArgs.Cancel = true;
                    }
                }
            }
        }
        /// <summary>
        /// Occurs when [load].
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void ISCReaderEditControl_Load(object sender, EventArgs e)
        {
            // These four tabs are removed on every load, so they never appear for an ISC reader.
            this.tabControlReader.TabPages.Remove(this.tabPageStatus);
            this.tabControlReader.TabPages.Remove(this.tabPageTriggers);
            this.tabControlReader.TabPages.Remove(this.tabPageKeypadISTAR);
            this.tabControlReader.TabPages.Remove(this.tabPageIO); 

            // Keypad and reader pages are filled before the template check, so templates also show
            // those settings.
            InitIscKeyPadPage();
            InitReaderPage();

            // In template mode the controller class type is forced to ISCController, which later
            // makes Saving run the ISC validation.
            if (_thisISCReader.Template) // Autosetup/Template propagation mode
            {
                LoadTemplateEditor();
            }

            ReaderToolTip.SetToolTip(this.dateTimePickerDisableTimeOut, Resources.ISCDisableTimeoutTooltip);
            ReaderToolTip.SetToolTip(this.radioButtonUse, Resources.ISCReverseReadUseTooltip);
            ReaderToolTip.SetToolTip(this.radioButtonIgnore, Resources.ISCReverseReadIgnoreTooltip);
            ReaderToolTip.SetToolTip(this.radioButtonDuress, Resources.ISCReverseReadDuressTooltip);
            ReaderToolTip.SetToolTip(this.radioButtonBad, Resources.ISCReverseReadBadTooltip);
            ReaderToolTip.SetToolTip(this.checkBoxLine1, Resources.ISCLine1Tooltip);
            ReaderToolTip.SetToolTip(this.checkBoxLine2, Resources.ISCLine2Tooltip);
            ReaderToolTip.SetToolTip(this.radioButtonISCKeyPadNone, Resources.ISCKeyPadNoneTooltip);
            ReaderToolTip.SetToolTip(this.radioButtonISCKeyPadOnly, Resources.ISCKeyPadOnlyTooltip);
            ReaderToolTip.SetToolTip(this.radioButtonISCKeyPadBothIntegrated, Resources.ISCKeyPadBothIntegratedTooltip);
            ReaderToolTip.SetToolTip(this.radioButtonISCKeyPadBothSeparate, Resources.ISCKeyPadBothSeparateTooltip);
            ReaderToolTip.SetToolTip(this.selectionControlISCFormat, Resources.ISCFormatTooltip);
            ReaderToolTip.SetToolTip(this.dateTimePickerTimeoutWhenBothUsed, Resources.ISCTimeoutWhenBothUsedTooltip);
            ReaderToolTip.SetToolTip(this.checkBoxISCUseDuress, Resources.ISCUseDuressTooltip);
            ReaderToolTip.SetToolTip(this.textBoxBadReadLimit, Resources.ISCBadReadLimit);
            ReaderToolTip.SetToolTip(this.textBoxInvalidCardLimit, Resources.ISCInvalidCardLimit);

            this.labelReaderType.Hide();
            this.comboBoxReaderType.Hide();
            this.labelBadReadLimit.Show();
            this.textBoxBadReadLimit.Show();
            this.labelInvalidCardLimit.Show();
            this.textBoxInvalidCardLimit.Show();

            // Only hours, minutes and seconds are kept and placed on today's date for the picker,
            // so any whole days in the TimeSpan are dropped; 1:02:03 shows as today at 01:02:03.
            TimeSpan ts = _thisISCReader.DisableTimeOut;
            DateTime dTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, ts.Hours, ts.Minutes, ts.Seconds, DateTimeKind.Local);

            this.dateTimePickerDisableTimeOut.Value = dTime;

            // The keypad timeout keeps only minutes and seconds on a fixed date, so a stored
            // 1:05:30 shows as 00:05:30, and SavingIscReader later writes it back with zero hours.
            ts = _thisISCReader.TimeOut;
            dTime = new DateTime(2006, 1, 1, 0, ts.Minutes, ts.Seconds);
            this.dateTimePickerTimeoutWhenBothUsed.Value = dTime;
            // The ValueChanged handlers are attached only after the initial values are set, so
            // loading does not raise them.
            this.dateTimePickerDisableTimeOut.ValueChanged += new EventHandler(this.dateTimePickerDisableTimeOut_ValueChanged);
            this.dateTimePickerTimeoutWhenBothUsed.ValueChanged += new EventHandler(this.dateTimePickerTimeoutWhenBothUsed_ValueChanged);

            LoadGridView();

            // Bindings are added with formatting enabled, so the text boxes show the bound values
            // converted to text.
            this.textBoxDuressCode.DataBindings.Add("Text", this.ReaderBindingSource, "DuressCode", true);
            this.textBoxBadReadLimit.DataBindings.Add("Text", this.ReaderBindingSource, "BadReadLimit", true);
            this.textBoxInvalidCardLimit.DataBindings.Add("Text", this.ReaderBindingSource, "InvalidCardLimit", true);

            // A negative limit is raised to 0 on the reader, and the text box is rewritten so it
            // shows the corrected value.
            if (_thisISCReader.BadReadLimit < 0)
            {
                _thisISCReader.BadReadLimit = 0;
                this.textBoxBadReadLimit.Text = string.Format(CultureInfo.CurrentCulture.NumberFormat, "{0}", _thisISCReader.BadReadLimit);
            }

            if (_thisISCReader.InvalidCardLimit < 0)
            {
                _thisISCReader.InvalidCardLimit = 0;
                this.textBoxInvalidCardLimit.Text = string.Format(CultureInfo.CurrentCulture.NumberFormat, "{0}", _thisISCReader.InvalidCardLimit);
            }

            // Templates stop here, so controller, board, connection, trigger and grid wiring below
            // are skipped for them.
            if (_thisISCReader.Template)   // Autosetup/Template propagation mode
            {
                return;
            }

            this.textBoxController.Text = _thisISCReader.ControllerName;
            this.ReaderToolTip.SetToolTip(this.textBoxController, _thisISCReader.ControllerName);
            this.textBoxBoard.Text = _thisISCReader.BoardName;
            this.ReaderToolTip.SetToolTip(this.textBoxBoard, _thisISCReader.BoardName);
            this.textBoxLocation.Text = _thisISCReader.Location;
            // The connection text is set only for readers on an IISCController: slot 1 and slot 2
            // map to their reader labels and any other slot shows Unknown.
            if (_thisISCReader.Controller is IISCController)
            {
                switch (_thisISCReader.SlotIndex)
                {
                    case 1:
                        this.textBoxConnection.Text = Resources.Reader1;
                        break;
                    case 2:
                        this.textBoxConnection.Text = Resources.Reader2;
                        break;
                    default:
                        this.textBoxConnection.Text = Resources.Unknown;
                        break;
                }
            }

            // Trigger properties are initialised only for non-template readers, which reach this
            // point.
            InitializeTriggerProperties();

            // Inputs and outputs grids share the same cell handlers, and the paired toolbar
            // buttons share select all and deselect handlers.
            this.dataGridViewInputs.CellValueChanged += new DataGridViewCellEventHandler(dataGridView_CellValueChanged);
            this.dataGridViewInputs.CellContentClick += new DataGridViewCellEventHandler(dataGridView_CellContentClick);
            this.dataGridViewOutputs.CellValueChanged += new DataGridViewCellEventHandler(dataGridView_CellValueChanged);
            this.dataGridViewOutputs.CellContentClick += new DataGridViewCellEventHandler(dataGridView_CellContentClick);

            this.toolStripButtonAllInputs.Click += new EventHandler(toolStripButtonSelectAll_Click);
            this.toolStripButtonAllOutputs.Click += new EventHandler(toolStripButtonSelectAll_Click);
            this.toolStripButtonDeleteInputs.Click += new EventHandler(toolStripButtonDeselect_Click);
            this.toolStripButtonDeleteOutputs.Click += new EventHandler(toolStripButtonDeselect_Click);

            // A reader that has not been saved yet gets no Groups tab.
            if (_thisISCReader.State == ObjectState.New)
            {
                this.tabControlReader.TabPages.Remove(tabPageGroups);
            }
        }


        /// <summary>
        /// Initializes the trigger properties associated with this class.
        /// </summary>
        private void InitializeTriggerProperties()
        {
            // The list is left empty, so the triggers control is given no valid properties for
            // this reader type.
            _triggerPropertyList = new List<string>();

            _triggers.ValidProperties = _triggerPropertyList;
        }

        /// <summary>
        /// Initialize Reader Page Controls
        /// </summary>
        private void InitReaderPage()
        {
            // Set True (valid) only on expected Reverse Read values

            switch (_thisISCReader.ReverseRead)
            {
                // Any ReverseRead value outside the four handled cases is rewritten on the reader
                // as ReverseReadIgnored and shown as Ignore, so the object changes on load.
                default:
                    _thisISCReader.ReverseRead = ReverseReadType.ReverseReadIgnored;
                    this.radioButtonIgnore.Checked = true;
                    break;

                case ReverseReadType.ReverseReadGood:
                    this.radioButtonUse.Checked = true;
                    break;

                case ReverseReadType.ReverseReadIgnored:
                    this.radioButtonIgnore.Checked = true;
                    break;

                case ReverseReadType.ReverseReadDuress:
                    this.radioButtonDuress.Checked = true;
                    break;

                case ReverseReadType.ReverseReadBad:
                    this.radioButtonBad.Checked = true;
                    break;
            }

            // The LED setting maps onto two check boxes, one per line; SavingIscReader rebuilds
            // the enum from them using the inverse of this table.
            switch (_thisISCReader.LEDControllLine)
            {
                // An unhandled LED value is reset to Norm1Off2Off on the reader and both boxes are
                // cleared.
                default:
                    _thisISCReader.LEDControllLine = ReaderLEDConfigType.Norm1Off2Off;
                    this.checkBoxLine1.Checked = false;
                    this.checkBoxLine2.Checked = false;
                    break;
                case ReaderLEDConfigType.Norm1Off2Off:
                    this.checkBoxLine1.Checked = false;
                    this.checkBoxLine2.Checked = false;
                    break;
                case ReaderLEDConfigType.Norm1On2Off:
                    this.checkBoxLine1.Checked = true;
                    this.checkBoxLine2.Checked = false;
                    break;
                case ReaderLEDConfigType.Norm1Off2On:
                    this.checkBoxLine1.Checked = false;
                    this.checkBoxLine2.Checked = true;
                    break;
                case ReaderLEDConfigType.Norm1On2On:
                    this.checkBoxLine1.Checked = true;
                    this.checkBoxLine2.Checked = true;
                    break;
            }
        }

        /// <summary>
        /// Validates dateTimePickerDisableTimeOut
        /// </summary>
        /// <returns>returns bool</returns>
        private bool dateTimePickerDisableTimeOutValidation()
        {
            // The old error is cleared first, so a value that now passes loses the marker left by
            // an earlier failed save.
            this.dateTimePickerDisableTimeOut.FormErrorProvider.SetError(this.dateTimePickerDisableTimeOut, string.Empty);
            // Only the picker's hour, minute and second are checked; its date part is ignored.
            if (!SecurityObjects.ISCReader.ValidateISCDisableTimeout(this.dateTimePickerDisableTimeOut.Value.Hour, this.dateTimePickerDisableTimeOut.Value.Minute, this.dateTimePickerDisableTimeOut.Value.Second))
            {
                tabControlReader.SelectedTab = tabPageGeneral;
                this.dateTimePickerDisableTimeOut.FormErrorProvider.SetError(dateTimePickerDisableTimeOut, Resources.ReaderDisableTimeoutISC);
                return false;
            }

            return true;
        }
        /// <summary>
        /// Validates dateTimePickerTimeoutWhenBothUsed
        /// </summary>
        /// <returns>returns bool</returns>
        private bool dateTimePickerTimeoutWhenBothUsedValidation()
        {
            this.dateTimePickerTimeoutWhenBothUsed.FormErrorProvider.SetError(this.dateTimePickerTimeoutWhenBothUsed, string.Empty);
            // Only minutes and seconds are checked, matching how the value is loaded and saved.
            if (!SecurityObjects.ISCReader.ValidateISCKeyPadTimeout(this.dateTimePickerTimeoutWhenBothUsed.Value.Minute, this.dateTimePickerTimeoutWhenBothUsed.Value.Second))
            {
                this.dateTimePickerTimeoutWhenBothUsed.FormErrorProvider.SetError(dateTimePickerTimeoutWhenBothUsed, Resources.ReaderAndKeypadTimeoutISC);
                // A failure switches to the ISC keypad tab so the flagged picker is visible.
                tabControlReader.SelectedTab = tabPageKeypadISC;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Validates textBoxBadReadLimit
        /// </summary>
        /// <returns>returns bool</returns>
        private bool textBoxBadReadLimitValidation()
        {
            this.textBoxBadReadLimit.FormErrorProvider.SetError(this.textBoxBadReadLimit, string.Empty);
            // The raw text is validated, not the bound integer, so text that has not parsed can
            // still be rejected here.
            if (!SecurityObjects.ISCReader.ValidateISCBadReadLimit(this.textBoxBadReadLimit.Text))
            {
                tabControlReader.SelectedTab = tabPageGeneral;
                this.textBoxBadReadLimit.FormErrorProvider.SetError(this.textBoxBadReadLimit, Resources.BadReadLimit);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Validates textBoxInvalidCardLimit
        /// </summary>
        /// <returns>returns bool</returns>
        private bool textBoxInvalidCardLimitValidation()
        {
            this.textBoxInvalidCardLimit.FormErrorProvider.SetError(this.textBoxInvalidCardLimit, string.Empty);
            // Same clear-then-validate pattern as the bad read limit, using the invalid card limit
            // rule.
            if (!SecurityObjects.ISCReader.ValidateISCInvalidCardLimit(this.textBoxInvalidCardLimit.Text))
            {
                tabControlReader.SelectedTab = tabPageGeneral;
                this.textBoxInvalidCardLimit.FormErrorProvider.SetError(this.textBoxInvalidCardLimit, Resources.InvalidCardLimit);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Validates textBoxPadDigit
        /// </summary>
        /// <returns>returns bool</returns>
        private bool textBoxPadDigitValidation()
        {
            this.textBoxPadDigit.FormErrorProvider.SetError(this.textBoxPadDigit, string.Empty);
            // The pad digit is checked only from SavingIscReader, and only when duress is in use.
            if (!SecurityObjects.ISCReader.ValidateISCPadDigit(this.textBoxPadDigit.Text))
            {
                tabControlReader.SelectedTab = tabPageKeypadISC;
                this.textBoxPadDigit.FormErrorProvider.SetError(this.textBoxPadDigit, Resources.ReaderISCDuressPadDigitTooltip);
                return false;
            }

            return true;
        }

        /// <summary>
        /// SavingIscReader
        /// </summary>
        /// <returns>bool as savingStatus</returns>
        private bool SavingIscReader()
        {
            // Each validator is joined with &= rather than short-circuiting, so every check runs
            // and each failing control gets its own error marker; the tab left selected is that of
            // the last failure.
            bool savingStatus = true;

            savingStatus &= dateTimePickerDisableTimeOutValidation();
            savingStatus &= textBoxBadReadLimitValidation();
            savingStatus &= textBoxInvalidCardLimitValidation();
            // Duress code and pad digit are validated only when the use duress box is checked, so
            // a disabled duress setting with invalid text still saves.
            if (checkBoxISCUseDuress.Checked) // If UseDuress flag is false, no need to check for duress Value
            {
                savingStatus &= textBoxDuressCodeValidation();
                savingStatus &= textBoxPadDigitValidation();
            }

            savingStatus &= dateTimePickerTimeoutWhenBothUsedValidation();

            // Any failure returns before the write-back, so the reader keeps its previous values.
            if (savingStatus == false)
            {
                return false;
            }

            TimeSpan tsTimeOut;

            // If the picker text does not parse as a TimeSpan, DisableTimeOut keeps its old value
            // without an error.
            if (TimeSpan.TryParse(this.dateTimePickerDisableTimeOut.Text, out tsTimeOut))
            {
                _thisISCReader.DisableTimeOut = tsTimeOut;
            }

            // Hours are always written as zero; only the picker's minutes and seconds are kept.
            _thisISCReader.TimeOut = new TimeSpan(0, dateTimePickerTimeoutWhenBothUsed.Value.Minute, dateTimePickerTimeoutWhenBothUsed.Value.Second);

            // The first checked keypad radio button sets KeyPadUsed; if none is checked, the
            // existing value stays.
            if (this.radioButtonISCKeyPadNone.Checked)
            {
                _thisISCReader.KeyPadUsed = ReaderKeyPadUsed.None;
            }
            else if (this.radioButtonISCKeyPadOnly.Checked)
            {
                _thisISCReader.KeyPadUsed = ReaderKeyPadUsed.KeyPadOnly;
            }
            else if (this.radioButtonISCKeyPadBothIntegrated.Checked)
            {
                _thisISCReader.KeyPadUsed = ReaderKeyPadUsed.BothIntegrated;
            }
            else if (this.radioButtonISCKeyPadBothSeparate.Checked)
            {
                _thisISCReader.KeyPadUsed = ReaderKeyPadUsed.BothSeparate;
            }

            _thisISCReader.DuressCodeUsed = this.checkBoxISCUseDuress.Checked;

            // Reverse read is chosen in the order Bad, Duress, Ignore, Use; if none is checked,
            // the value stays unchanged.
            if (this.radioButtonBad.Checked)
            {
                _thisISCReader.ReverseRead = ReverseReadType.ReverseReadBad;
            }
            else if (this.radioButtonDuress.Checked)
            {
                _thisISCReader.ReverseRead = ReverseReadType.ReverseReadDuress;
            }
            else if (this.radioButtonIgnore.Checked)
            {
                _thisISCReader.ReverseRead = ReverseReadType.ReverseReadIgnored;
            }
            else if (this.radioButtonUse.Checked)
            {
                _thisISCReader.ReverseRead = ReverseReadType.ReverseReadGood;
            }

            if (this.checkBoxLine1.Checked)
            {
                if (this.checkBoxLine2.Checked)
                {
                    _thisISCReader.LEDControllLine = ReaderLEDConfigType.Norm1On2On;
                }
                else
                {
                    _thisISCReader.LEDControllLine = ReaderLEDConfigType.Norm1On2Off;
                }
            }
            else if (this.checkBoxLine2.Checked)
            {
                _thisISCReader.LEDControllLine = ReaderLEDConfigType.Norm1Off2On;
            }
            else
            {
                _thisISCReader.LEDControllLine = ReaderLEDConfigType.Norm1Off2Off;
            }

            return true;
        }

        /// <summary>
        /// LoadTemplateEditor
        /// </summary>
        private void LoadTemplateEditor()
        {
            // Setting ISCController here is what makes the first test in Saving true for
            // templates, so their inputs are validated too.
            _thisISCReader.ControllerClassType = typeof(SecurityObjects.ISCController);
        }

        /// <summary>
        /// Initialize ISCKeyPad Controls
        /// </summary>
        private void InitIscKeyPadPage()
        {
            // int.MinValue marks no keypad card format; the selector is then given key 0 instead.
            if (_thisISCReader.KeyPadCardFormatID == int.MinValue)
            {
                selectionControlISCFormat.Value = new ObjectKey(typeof(SecurityObjects.CardFormat), 0);
            }
            else
            {
                selectionControlISCFormat.Value = new ObjectKey(typeof(SecurityObjects.CardFormat), _thisISCReader.KeyPadCardFormatID);
            }
            // An unhandled KeyPadUsed value is reset to None on the reader, and the None button is
            // checked.
            switch (_thisISCReader.KeyPadUsed)
            {
                case ReaderKeyPadUsed.None:
                    this.radioButtonISCKeyPadNone.Checked = true;
                    break;

                case ReaderKeyPadUsed.KeyPadOnly:
                    this.radioButtonISCKeyPadOnly.Checked = true;
                    break;

                case ReaderKeyPadUsed.BothIntegrated:
                    this.radioButtonISCKeyPadBothIntegrated.Checked = true;
                    break;

                case ReaderKeyPadUsed.BothSeparate:
                    this.radioButtonISCKeyPadBothSeparate.Checked = true;
                    break;

                default:
                    _thisISCReader.KeyPadUsed = ReaderKeyPadUsed.None;
                    this.radioButtonISCKeyPadNone.Checked = true;
                    break;
            }

            // Set True/False due on Boolean property
            if (_thisISCReader.DuressCodeUsed)
            {
                checkBoxISCUseDuress.Checked = true;
            }
            else
            {
                checkBoxISCUseDuress.Checked = false;
            }

            // The handler is called directly so controls that depend on the duress box are
            // updated, since setting Checked to its current value raises no CheckedChanged event.
            checkBoxUseDuress_CheckedChanged(new Object(), new EventArgs());
        }


        /// <summary>
        /// Validates textBoxDuressCode
        /// </summary>
        /// <returns>returns bool</returns>
        private bool textBoxDuressCodeValidation()
        {
            this.textBoxDuressCode.FormErrorProvider.SetError(this.textBoxDuressCode, string.Empty);
            try
            {
                // Any exception from the validator is treated like a failed check and shows the
                // same invalid duress code error.
                if (!SecurityObjects.ISCReader.ValidateISCDuressCode(this.textBoxDuressCode.Text))
                {
                    tabControlReader.SelectedTab = tabPageKeypadISC;
                    this.textBoxDuressCode.FormErrorProvider.SetError(this.textBoxDuressCode, Resources.InvalidDuressCode);
                    return false;
                }
            }
            catch (Exception)
            {
                tabControlReader.SelectedTab = tabPageKeypadISC;
                this.textBoxDuressCode.FormErrorProvider.SetError(this.textBoxDuressCode, Resources.InvalidDuressCode);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Custom Selection Control Button, Method Handler Call
        /// </summary>
        /// <returns>bool as status</returns>
        protected override bool selectionControlISCFormat_SelectionPressedHandler()
        {
            // Before the picker opens, group selection is turned off and results are limited to
            // records whose Template is 0 and whose ControllerType is one of the two listed
            // values.
            selectionControlISCFormat.EnableGroupButton = false;
            selectionControlISCFormat.WhereClause = "Template = 0 AND (ControllerType = 15 OR ControllerType = 1)";

            // The current keypad format is preselected, falling back to key 0 when the reader
            // holds the int.MinValue marker.
            if (_thisISCReader.KeyPadCardFormatID != int.MinValue)
            {
                selectionControlISCFormat.Value = new ObjectKey(typeof(SecurityObjects.CardFormat), _thisISCReader.KeyPadCardFormatID);
            }
            else
            {
                selectionControlISCFormat.Value = new ObjectKey(typeof(SecurityObjects.CardFormat), 0); //NONE is default
            }
            return true;
        }

        /// <summary>
        /// Custom Selection Control Button, event handler
        /// </summary>
        /// <param name="sender">in the format of standard event handler</param>
        /// <param name="e">in the format of standard event handler</param>
        protected override void selectionControlISCFormat_AcceptHandler(object sender, EventArgs e)
        {
            // Nothing changes when the picker returns no selection, so cancelling keeps the
            // current format.
            if (selectionControlISCFormat.SelectedCount > 0)
            {
                ObjectKey key = selectionControlISCFormat.Value as ObjectKey;

                // A selection that is not an ObjectKey stores the int.MinValue marker; otherwise
                // the first key value becomes the format ID.
                if (key == null)
                {
                    _thisISCReader.KeyPadCardFormatID = int.MinValue;
                }
                else
                {
                    _thisISCReader.KeyPadCardFormatID = (int)key.Values[0];
                }
            }
        }
        /// <summary>
        /// Called when the selected tab changes.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected override void tabControlReader_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Templates skip the lazy page setup.
            if (_thisISCReader.Template)   // Autosetup/Template propagation mode
            {
                return;
            }

            // The selected index is cast straight to the tab enum. The first visit to each
            // matching tab re-runs its init method, which copies the reader's current values back
            // into that page's controls once.
            READER_CONTROL_TABS index = (READER_CONTROL_TABS)tabControlReader.SelectedIndex;
            switch (index)
            {
                case READER_CONTROL_TABS.IO_READER_CONTROL_TAB:
                    if (_visitedTab[1] == false)
                    {
                        _visitedTab[1] = true;
                        InitReaderPage();
                    }
                    break;
                case READER_CONTROL_TABS.KEYPAD_TAB:
                    if (_visitedTab[2] == false)
                    {
                        _visitedTab[2] = true;
                        InitIscKeyPadPage();
                    }
                    break;
            }
        }

        /// <summary>
        /// Cleans up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the base class handles the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ISCReaderEditControl));
            ((System.ComponentModel.ISupportInitialize)(this.ReaderErrorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReaderBindingSource)).BeginInit();
            this.tabControlReader.SuspendLayout();
            this.tabPageGeneral.SuspendLayout();
            this.groupBoxIdentification.SuspendLayout();
            this.groupBoxFalseRead.SuspendLayout();
            this.tabPageReaderControl.SuspendLayout();
            this.groupBoxLEDs.SuspendLayout();
            this.groupBoxReversibleRead.SuspendLayout();
            this.tabPageIO.SuspendLayout();
            this.tabPageKeypadISTAR.SuspendLayout();
            this.groupBoxKPOptions.SuspendLayout();
            this.groupBoxKeypadIstar.SuspendLayout();
            this.tabPageKeypadISC.SuspendLayout();
            this.groupBoxFormat.SuspendLayout();
            this.groupBoxDuress.SuspendLayout();
            this.groupBoxKeypadISC.SuspendLayout();
            this.tabPageTriggers.SuspendLayout();
            this.tabPageGroups.SuspendLayout();
            this.tabPageStatus.SuspendLayout();
            this.groupBoxStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.iStarReaderBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.iStarPIM485ReaderBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // selectionControlSchedule
            // 
            this.selectionControlSchedule.ValidPropertyList = new string[0];
            // 
            // selectionControlISCFormat
            // 
            this.selectionControlISCFormat.ValidPropertyList = new string[0];
            // 
            // groupBoxStatus
            // 
            resources.ApplyResources(this.groupBoxStatus, "groupBoxStatus");
            // 
            // selectionControlKeypadCommandSchedule
            // 
            this.selectionControlKeypadCommandSchedule.ValidPropertyList = new string[0];
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "ISCReaderEditControl";
            this.ReaderHelpProvider.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            ((System.ComponentModel.ISupportInitialize)(this.ReaderErrorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReaderBindingSource)).EndInit();
            this.tabControlReader.ResumeLayout(false);
            this.tabPageGeneral.ResumeLayout(false);
            this.groupBoxIdentification.ResumeLayout(false);
            this.groupBoxIdentification.PerformLayout();
            this.groupBoxFalseRead.ResumeLayout(false);
            this.groupBoxFalseRead.PerformLayout();
            this.tabPageReaderControl.ResumeLayout(false);
            this.groupBoxLEDs.ResumeLayout(false);
            this.groupBoxLEDs.PerformLayout();
            this.groupBoxReversibleRead.ResumeLayout(false);
            this.groupBoxReversibleRead.PerformLayout();
            this.tabPageIO.ResumeLayout(false);
            this.tabPageKeypadISTAR.ResumeLayout(false);
            this.groupBoxKPOptions.ResumeLayout(false);
            this.groupBoxKPOptions.PerformLayout();
            this.groupBoxKeypadIstar.ResumeLayout(false);
            this.groupBoxKeypadIstar.PerformLayout();
            this.tabPageKeypadISC.ResumeLayout(false);
            this.groupBoxFormat.ResumeLayout(false);
            this.groupBoxDuress.ResumeLayout(false);
            this.groupBoxDuress.PerformLayout();
            this.groupBoxKeypadISC.ResumeLayout(false);
            this.groupBoxKeypadISC.PerformLayout();
            this.tabPageTriggers.ResumeLayout(false);
            this.tabPageGroups.ResumeLayout(false);
            this.tabPageStatus.ResumeLayout(false);
            this.groupBoxStatus.ResumeLayout(false);
            this.groupBoxStatus.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.iStarReaderBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.iStarPIM485ReaderBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
