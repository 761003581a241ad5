/*
 * Edits an ISC input. It wraps the object assigned through DataObject, lays out the shared input
 * form on Load for either a template or a live input, and checks the debounce text and the trigger
 * rows before a save. The Load handler fills the trigger grid's allowed properties and action
 * lists and subscribes to grid and text box events, which Dispose later unhooks. Changing the
 * selected trigger property in the grid reloads the action lists. Saving runs the debounce checks,
 * the output-target and schedule check, the hardware status check and then the Unknown-value scan,
 * cancelling and switching tabs at the first failing check, except that the last scan flags every
 * offending row.
 */
namespace LanneDex.NextGen.Client.ClientComponents.InputComponent
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Reflection;
    using System.Windows.Forms;
    using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
    using LanneDex.CrossFire.Client.Core;
    using LanneDex.CrossFire.Common.Actions;
    using LanneDex.CrossFire.Common.ClientInterfaceLayer;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.EventServer;
    using LanneDex.CrossFire.Common.ObjectDefinitions;
    using LanneDex.CrossFire.Common.Objects;
    using LanneDex.NextGen.Client.ClientComponents.Properties;
    using LanneDex.NextGen.Common.SecurityObjectDefinitions;

    /// <summary>
    /// Provides the client representation for an ISC Input object.
    /// </summary>
    public class ISCInputEditControl : InputEditControl, IClientComponentControlBuilder, IClientComponentControlEvents, ISupportedCommonTabs
    {
        /// <summary>
        /// The ISC Input itself.
        /// </summary>
        private IISCInput _ISCInput; // This is assigned to _input.

        /// <summary>
        /// Initializes a new instance of the <see cref="ISCInputEditControl"/> class.
        /// </summary>
        public ISCInputEditControl()
        {
            // Load is wired only outside design mode, so the designer never runs the handler,
            // which reads the data object and the trigger grid.
            if (LicenseManager.UsageMode != LicenseUsageMode.Designtime)
            {
                this.Load += this.ISCInputEditControl_Load;
            }
        }

        /// <inheritdoc />
        public new IDataServiceObject DataObject
        {
            get
            {
                // Returns the ISC view of the object, so this is null if the last value set was
                // not an IISCInput.
                return this._ISCInput;
            }

            set
            {
                InputEditControl.XFTrace(TraceLevel.Verbose, "New ISCInput DataObject Set");
                // The direct cast throws InvalidCastException for a value that is not an IInput.
                // The as-cast on the next line leaves _ISCInput null, rather than throwing, for an
                // IInput that is not ISC.
                this._input = (IInput)value;
                this._ISCInput = this._input as IISCInput;
                // The binding source feeds the hardware status and shunted status text box
                // bindings that the Load handler adds.
                InputBindingSource.DataSource = value;
            }
        }

        /// <inheritdoc />
        public override ClientComponentFormBehavior Behavior
        {
            get
            {
                // A new behavior is built on every read, so the result follows the input type at
                // that moment.
                ClientComponentFormBehavior behavior = new ClientComponentFormBehavior();
                behavior.Sizable = false;
                behavior.ShowDefaultControls = true;
                behavior.ShowToolBar = true;
                behavior.ShowSaveAndNew = false;
                behavior.PartitionEnabled = true;

                // Interlock-single and blank inputs get a disabled Enabled check box; every other
                // type leaves that property at the value ClientComponentFormBehavior starts with.
                if (_ISCInput.InputType == InputTypes.InterlockSingle ||
                    _ISCInput.InputType == InputTypes.Blank)
                {
                    behavior.EnabledCheckBoxEnabled = false;
                }

                return behavior;
            }
        }

        /// <inheritdoc />
        public override void Saving(object sender, SaveObjectEventArgs args)
        {
            if (args == null)
            {
                throw new ArgumentNullException("args");
            }

                // Runs the inherited debounce check first; when it fails, Saving returns at once
                // without setting Cancel itself.
                if (!ValidateDebounce(args))
                {
                    return;
                }

            try
            {
                // ValidateISCDebounce either returns a result or throws DataServiceException. A
                // true result clears any earlier error on the box, while a false one leaves the
                // error provider as it was and the save continues.
                if (Common.SecurityObjects.ISCInput.ValidateISCDebounce(this.textBoxDebounce.Text))
                {
                this.textBoxDebounce.FormErrorProvider.SetError(this.textBoxDebounce, null);
                }
            }
            catch (DataServiceException)
            {
                string textError = Resources.InvalidDebounceValueISC;
                this.textBoxDebounce.FormErrorProvider.SetError(this.textBoxDebounce, textError);

                // An invalid debounce value cancels the save and brings the General tab forward so
                // the flagged box is visible.
                args.CancelArgs.Cancel = true;
                tabControl1.SelectedTab = tabPageGeneral;
                return;
            }

            SetNormalMode();
            // Each of these trigger checks returns at its first failure, so at most one of their
            // errors is flagged per save attempt.
            if (!this.ValidateActivateOutputTriggers())
            {
                args.CancelArgs.Cancel = true;
                tabControl1.SelectedTab = tabPageTriggers;
                return;
            }

            // T-1267 - Validate sane ISC input hw status triggers
            if (!this.ValidateControllerTriggers())
            {
                args.CancelArgs.Cancel = true;
                this.tabControl1.SelectedTab = this.tabPageTriggers;
                return;
            }

            // Validate all triggers to see if any of them are the Unknown state
            foreach (IDataServiceObject obj in this._ISCInput.Container)
            {
                // Only live action items are checked. Unlike the earlier checks this loop does not
                // return, so every row holding Unknown is flagged and the save is cancelled for
                // all of them together.
                if (obj != null && !obj.MarkForDeletion && obj is ActionItem)
                {
                    ActionItem actionItem = obj as ActionItem;
                    // Looks up the watched property on ISCInput by the trigger's property name, so
                    // Unknown is parsed from that property's own enum type.
                    PropertyInfo propertyInfo = typeof(Common.SecurityObjects.ISCInput).GetProperty(actionItem.PropertyName);
                    // Trigger values are stored as the enum's numeric text: the D format turns a
                    // member whose underlying value is 4 into "4", which is then compared with the
                    // stored string.
                    if (actionItem.PropertyValue.Equals(string.Format("{0:D}", Enum.Parse(propertyInfo.PropertyType, "Unknown"))))
                    {
                        this.tabControl1.SelectedTab = this.tabPageTriggers;
                        this._triggers.SetErrorInGrid(actionItem, Resources.UnknownError);
                        args.CancelArgs.Cancel = true;
                    }
                }
            }
        }

        /// <inheritdoc />
        protected override void Dispose(bool disposing)
        {
            // Removes the handlers added at the end of the Load handler. Removing a delegate that
            // was never added, as for a template where Load returns early, has no effect.
            this.textBoxDebounce.Leave -= this.textBoxDebounceISC_Leave;

            if (this._triggers != null)
            {
                this._triggers.SelectedPropertyValueChanging -= this._triggers_SelectedPropertyValueChanging;
                this._triggers.SelectedActionChanging -= this._triggers_SelectedActionChanging;
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Validates that if any triggers activate a <see cref="Common.SecurityObjects.ISCDoor"/> or
        /// <see cref="Common.SecurityObjects.Output"/>, the trigger is not set to <see cref="ISCInputHWStatusValue.Normal"/>.
        /// </summary>
        /// <returns>True if the trigger is valid, false otherwise.</returns>
        private bool ValidateControllerTriggers()
        {
            // Scans every item in the input's container and stops at the first active trigger that
            // targets a door or output with the hardware status value Normal, after flagging that
            // row in the grid.
            foreach (IDataServiceObject obj in this._input.Container)
            {
                if (obj is IActionItem actionItem && !actionItem.MarkForDeletion)
                {
                    if (actionItem.TargetID > 0 && actionItem.TargetType == typeof(Common.SecurityObjects.ISCDoor) || actionItem.TargetType == typeof(Common.SecurityObjects.Output))
                    {
                        // Compares against the numeric text of ISCInputHWStatusValue.Normal,
                        // matching the way trigger values are stored.
                        if (actionItem.PropertyName.Equals("ISCInputHWStatus") && actionItem.PropertyValue.Equals(string.Format("{0:D}", Enum.Parse(typeof(ISCInputHWStatusValue), "Normal"))))
                        {
                            this._triggers.SetErrorInGrid(actionItem, Resources.NormalNotAllowed);
                            return false;
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Validates there is no output action trigger for outputs that are not on an ISC controller,
        /// and that non-abnormal hardware status triggers use the active schedule.
        /// </summary>
        /// <returns>True if the triggers are valid, false otherwise.</returns>
        private bool ValidateActivateOutputTriggers()
        {
            // Walks the container's action items and returns false at the first row that breaks
            // either rule, after marking that row in the trigger grid.
            foreach (var obj in this._input.Container)
            {
                if (obj is IActionItem actionItem && !actionItem.MarkForDeletion)
                {
                    // Only items with a positive target ID are looked up on the server; a target
                    // ID of zero or less skips the output check but still goes through the
                    // hardware status rule below.
                    if (actionItem.TargetID > 0)
                    {
                        // Each listed action type is matched exactly with GetType, so a subclass
                        // of one of these actions does not enter the output lookup.
                        if (actionItem.ActionObject.GetType() == typeof(Common.Actions.ActivateOutput)
                            || actionItem.ActionObject.GetType() == typeof(Common.Actions.TrackLinkMode)
                            || actionItem.ActionObject.GetType() == typeof(Common.Actions.SlowFlashOutput)
                            || actionItem.ActionObject.GetType() == typeof(Common.Actions.TrackFastFlashLinkMode)
                            || actionItem.ActionObject.GetType() == typeof(Common.Actions.TrackSlowFlashLinkMode)
                            || actionItem.ActionObject.GetType() == typeof(Common.Actions.ReverseTrackFastFlashLinkMode)
                            || actionItem.ActionObject.GetType() == typeof(Common.Actions.ReverseTrackLinkMode)
                            || actionItem.ActionObject.GetType() == typeof(Common.Actions.ReverseTrackSlowFlashLinkMode)
                            || actionItem.ActionObject.GetType() == typeof(Common.Actions.MomentaryFastFlashOutput)
                            || actionItem.ActionObject.GetType() == typeof(Common.Actions.MomentarySlowFlashOutput)
                            || actionItem.ActionObject.GetType() == typeof(Common.Actions.PulseOutput))
                        {
                            try
                            {
                                // Fetches the target output from the server; a missing output, or
                                // one whose controller class is not ISCController, is rejected
                                // with the cross-controller message.
                                IOutput output = ClientServerConnection.Instance.FindObject(typeof(Common.SecurityObjects.Output), actionItem.TargetID) as IOutput;
                                if (output == null || output.ControllerClassType != typeof(Common.SecurityObjects.ISCController))
                                {
                                    this._triggers.SetErrorInGrid(actionItem, Resources.CrossControllerActivateOutput);
                                    return false;
                                }
                            }
                            catch (DataServiceException ex)
                            {
                                // A failed lookup also fails validation, and the server's message
                                // is shown on the row.
                                this._triggers.SetErrorInGrid(actionItem, ex.Message);
                                return false;
                            }
                        }
                    }

                    // A hardware status trigger whose value is anything but Abnormal passes only
                    // if its action is ActivateEvent or ActivateEventOutsideTimespec, or if its
                    // schedule ID is 2; any other combination fails.
                    if (actionItem.PropertyName.Equals("ISCInputHWStatus") && !actionItem.PropertyValue.Equals(string.Format("{0:D}", Enum.Parse(typeof(ISCInputHWStatusValue), "Abnormal"))))
                    {
                        if (actionItem.ActionObject.GetType() != typeof(ActivateEvent) && actionItem.ActionObject.GetType() != typeof(ActivateEventOutsideTimespec) && actionItem.ScheduleID != 2)
                        {
                            this._triggers.SetErrorInGrid(actionItem, Resources.InvalidScheduleAbnormal);
                            return false;
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Loads the form.
        /// </summary>
        /// <param name="sender">Source of the event.</param>
        /// <param name="e">Event information.</param>
        private void ISCInputEditControl_Load(object sender, EventArgs e)
        {
            XFTrace(TraceLevel.Verbose, "In ISCInput.LoadData");

            // Templates get a reduced form and return early, so none of the bindings, trigger
            // setup or event handlers below are added for them.
            if (_input.Template)
            {
                LoadTemplateEditor();
                return;
            }

            this.labelDebounceISC.Visible = true;
            this.labelDebounceIStar.Visible = false;
            this.groupBoxNormalMode.Visible = true;
            // Any mode other than Open selects Closed.
            if (_ISCInput.NormalMode == InputModes.Open)
            {
                this.radioButtonOpen.Checked = true;
                this.radioButtonClosed.Checked = false;
            }
            else
            {
                this.radioButtonOpen.Checked = false;
                this.radioButtonClosed.Checked = true;
            }

            this.groupBoxDefaultState.Visible = false;
            this.checkBoxArmedByDefault.Visible = false;
            this.checkBoxReverseSense.Visible = false;
            this.checkBoxActivateOnSupervisionError.Visible = false;

            // Slot indexes -3 through 0 map in order to the fixed connection names DoorSwitch1,
            // DoorSwitch2, RTE1 and RTE2. Any other index goes through the InputN format, so slot
            // 5 appears as that resource text with 5 filled in.
            switch (_ISCInput.SlotIndex)
            {
                case -3:
                    this.textBoxConnection.Text = Resources.DoorSwitch1;
                    break;

                case -2:
                    this.textBoxConnection.Text = Resources.DoorSwitch2;
                    break;

                case -1:
                    this.textBoxConnection.Text = Resources.RTE1;
                    break;

                case 0:
                    this.textBoxConnection.Text = Resources.RTE2;
                    break;

                default:
                    this.textBoxConnection.Text = string.Format(
                        System.Globalization.CultureInfo.CurrentCulture,
                        Resources.InputN,
                        this._input.SlotIndex);
                    break;
            }

            // Moves the shunted status row into the position of the armed status row, which is
            // hidden next along with the supervision and active rows.
            this.labelShunted.Location = this.labelArmed.Location;
            this.textBoxShuntedStatus.Location = this.textBoxArmedStatus.Location;
            this.labelArmed.Hide();
            this.textBoxArmedStatus.Hide();
            this.labelSupervision.Hide();
            this.textBoxSupervisionStatus.Hide();
            this.textBoxActive.Hide();
            this.labelActive.Hide();
            // Both status boxes bind through InputBindingSource with formatting enabled, so they
            // follow the object set through DataObject.
            textBoxHardwareStatus.DataBindings.Add(new Binding(@"Text", InputBindingSource, @"ISCInputHWStatus", true));
            textBoxShuntedStatus.DataBindings.Add(new Binding(@"Text", InputBindingSource, @"ShuntedStatus", true));
            this.InputToolTip.SetToolTip(this.radioButtonClosed, Resources.ISCModeClosedTooltip);
            this.InputToolTip.SetToolTip(this.radioButtonOpen, Resources.ISCModeOpenTooltip);
            // Adds the two properties that the grid change handlers and the save checks test by
            // name, then hands the list to the grid as its valid properties.
            this._triggerPropertyList.Add("ShuntedStatus");
            this._triggerPropertyList.Add("ISCInputHWStatus");
            this._triggers.ValidProperties = this._triggerPropertyList;
            string controllerType = typeof(Common.SecurityObjects.ISCController).ToString();
            // Loads the action lists with the ISC controller type name: the base list with its
            // flag true, the shared list with false, and the ISC-specific list with no flag.
            LanneDex.NextGen.Client.Actions.TriggerUtilities.GetBaseISCInputTriggerActions(this._triggers, controllerType, true);
            LanneDex.NextGen.Client.Actions.TriggerUtilities.GetSharedTriggerActions(this._triggers, controllerType, false);
            LanneDex.NextGen.Client.Actions.TriggerUtilities.GetISCInputTriggerActions(this._triggers, controllerType);
            // Handlers are attached last and only for non-template inputs; Dispose removes them.
            this.textBoxDebounce.Leave += this.textBoxDebounceISC_Leave;
            this._triggers.SelectedPropertyValueChanging += this._triggers_SelectedPropertyValueChanging;
            this._triggers.SelectedActionChanging += this._triggers_SelectedActionChanging;
        }

        /// <summary>
        /// Changes the layout of the form for use as a template.
        /// </summary>
        private void LoadTemplateEditor()
        {
            // A new template, or one already in Open mode, starts with Open selected; anything
            // else shows Closed.
            if (_input.State == ObjectState.New || _input.NormalMode == InputModes.Open)
            {
                this.radioButtonOpen.Checked = true;
                this.radioButtonClosed.Checked = false;
            }
            else
            {
                this.radioButtonOpen.Checked = false;
                this.radioButtonClosed.Checked = true;
            }

            this.groupBoxNormalMode.Visible = true;
            this.groupBoxDefaultState.Visible = false;
            this.checkBoxArmedByDefault.Visible = false;
            this.checkBoxReverseSense.Visible = false;
            this.checkBoxActivateOnSupervisionError.Visible = false;
            // Sets the template's controller class to the ISC controller type.
            this._ISCInput.ControllerClassType = typeof(Common.SecurityObjects.ISCController);

            this.labelDebounceISC.Visible = true;
            this.labelDebounceIStar.Visible = false;

            // The Groups, Status and Triggers tabs are removed for templates, which also never get
            // the trigger grid setup from the Load handler.
            this.tabControl1.TabPages.Remove(this.tabPageGroups);
            this.tabControl1.TabPages.Remove(this.tabPageStatus);
            this.tabControl1.TabPages.Remove(this.tabPageTriggers);
        }

        /// <summary>
        /// Validates the debounce text when the user leaves the input.
        /// </summary>
        /// <param name="sender">Source of the event.</param>
        /// <param name="e">Event information.</param>
        private void textBoxDebounceISC_Leave(object sender, EventArgs e)
        {
            // Runs the same ISC debounce check as Saving when focus leaves the box, but it only
            // shows the error and moves focus; it does not cancel anything.
            try
            {
                if (Common.SecurityObjects.ISCInput.ValidateISCDebounce(this.textBoxDebounce.Text))
                {
                    this.textBoxDebounce.FormErrorProvider.SetError(this.textBoxDebounce, null);
                }
            }
            catch (DataServiceException)
            {
                string textError = Resources.InvalidDebounceValueISC;
                this.textBoxDebounce.FormErrorProvider.SetError(this.textBoxDebounce, textError);
                // On a bad value, the General tab is selected and focus is put back in the box.
                this.tabControl1.SelectedTab = this.tabPageGeneral;
                this.textBoxDebounce.Focus();
            }
        }

        /// <summary>
        /// Reloads the available trigger actions when the selected action is about to change.
        /// </summary>
        /// <param name="sender">Object that raised the event.</param>
        /// <param name="e">Additional event arguments.</param>
        private void _triggers_SelectedActionChanging(object sender, ActionControlEventArgs e)
        {
            // Each branch removes both the base ISC and shared action lists before reloading them
            // with the input's controller class type name.
            if (e.PropertyName.Equals("ShuntedStatus"))
            {
                LanneDex.NextGen.Client.Actions.TriggerUtilities.RemoveBaseISCInputTriggerActions(this._triggers);
                LanneDex.NextGen.Client.Actions.TriggerUtilities.GetBaseISCInputTriggerActions(this._triggers, this._ISCInput.ControllerClassType.ToString(), false);

                LanneDex.NextGen.Client.Actions.TriggerUtilities.RemoveSharedTriggerActions(this._triggers);
                LanneDex.NextGen.Client.Actions.TriggerUtilities.GetSharedTriggerActions(this._triggers, this._ISCInput.ControllerClassType.ToString(), false);
            }
            else if (e.PropertyName.Equals("ISCInputHWStatus"))
            {
                // Hardware status values arrive as numeric text, so Abnormal is matched by its
                // integer value written with ToString; only that value loads both lists with true.
                if (e.PropertyValue.Equals(((int)ISCInputHWStatusValue.Abnormal).ToString()))
                {
                    LanneDex.NextGen.Client.Actions.TriggerUtilities.RemoveBaseISCInputTriggerActions(this._triggers);
                    LanneDex.NextGen.Client.Actions.TriggerUtilities.GetBaseISCInputTriggerActions(this._triggers, this._ISCInput.ControllerClassType.ToString(), true);

                    LanneDex.NextGen.Client.Actions.TriggerUtilities.RemoveSharedTriggerActions(this._triggers);
                    LanneDex.NextGen.Client.Actions.TriggerUtilities.GetSharedTriggerActions(this._triggers, this._ISCInput.ControllerClassType.ToString(), true);
                }
                else
                {
                    // Any other hardware status value reloads both lists with false, as a shunted
                    // status trigger does.
                    LanneDex.NextGen.Client.Actions.TriggerUtilities.RemoveBaseISCInputTriggerActions(this._triggers);
                    LanneDex.NextGen.Client.Actions.TriggerUtilities.GetBaseISCInputTriggerActions(this._triggers, this._ISCInput.ControllerClassType.ToString(), false);

                    LanneDex.NextGen.Client.Actions.TriggerUtilities.RemoveSharedTriggerActions(this._triggers);
                    LanneDex.NextGen.Client.Actions.TriggerUtilities.GetSharedTriggerActions(this._triggers, this._ISCInput.ControllerClassType.ToString(), false);
                }
            }
        }

        /// <summary>
        /// Adds Unknown to the grid's enum filter whenever a hardware status value is about to
        /// change; other properties are left alone.
        /// </summary>
        private void _triggers_SelectedPropertyValueChanging(object sender, ActionControlEventArgs e)
        {
            if (e.PropertyName.Equals("ISCInputHWStatus"))
            {
                this._triggers.AddEnumFilterValue(ISCInputHWStatusValue.Unknown);
            }
        }
    }
}
