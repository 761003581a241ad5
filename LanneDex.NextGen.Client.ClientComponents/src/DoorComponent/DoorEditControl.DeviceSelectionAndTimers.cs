/*
 * Handles the door editor's device pickers and timer fields. Accept handlers for the
 * request-to-exit (RTE), door lock and entrance and exit reader pickers store the first key value
 * of the picked object in private id fields, and reset the field to 0 when the picker text is
 * empty. They also enable or disable the checkboxes that depend on those devices. Validating
 * handlers parse each timer text box and cancel the focus change, with an error message, when the
 * value is not a number or is out of range. GetSubType attaches the picker events, using either
 * the APC reader pickers or the entrance and exit reader pickers depending on UseApcControls.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using System.Globalization;
using LanneDex.CrossFire.Client.ClientResources;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Client.VideoClientComponents;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.NextGen.Client.ClientComponents.Properties;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;


namespace LanneDex.NextGen.Client.ClientComponents.DoorComponent
{
    public partial class DoorEditControl : UserControl, IClientComponentControlBuilder
    {
        /// <summary>
        /// setting hte value for _rteInputId when the pickbutton is clicked
        /// </summary>
        protected void selectionControlRTE_AcceptHandler(object sender, EventArgs e)
        {
            // The two checks run one after the other and are not exclusive. If Value is set but
            // the text is empty, the second block runs last and resets the id to 0.
            if (this.selectionControlRTE.Value != null)
            {
                // Takes element 0 of the ObjectKey values and casts it to int. The cast throws if
                // Value is not an ObjectKey or that element is not a boxed int.
                _rteInputId = (int)((((ObjectKey)this.selectionControlRTE.Value).Values))[0];
                checkBoxUnlockOnRTE.Enabled = true;
                checkBoxShuntWhileActive.Enabled = true;
            }
            // Empty text means the selection was cleared. Both RTE options are unchecked before
            // they are disabled, so neither stays checked while no input is picked.
            if (string.IsNullOrEmpty(selectionControlRTE.Text))
            {
                _rteInputId = 0;
                checkBoxUnlockOnRTE.Checked = false;
                checkBoxShuntWhileActive.Checked = false;
                checkBoxUnlockOnRTE.Enabled = false;
                checkBoxShuntWhileActive.Enabled = false;
            }

        }

        /// <summary>
        /// setting the value for _doorLockId when the picked button is clicked
        /// </summary>
        protected void selectionControlDoorLock_AcceptHandler(object sender, EventArgs e)
        {
            if (this.selectionControlDoorLock.Value != null)
            {
                // Only the id changes here. No other control depends on the door lock picker.
                _doorLockId = (int)((((ObjectKey)this.selectionControlDoorLock.Value).Values))[0];
            }
            if (string.IsNullOrEmpty(selectionControlDoorLock.Text))
            {
                _doorLockId = 0;
            }
        }

        /// <summary>
        /// setting the value for _inReaderId when the pick button is clicked
        /// </summary>
        protected void selectionControlEntranceReader_AcceptHandler(object sender, EventArgs e)
        {
            if (this.selectionControlEntranceReader.Value != null)
            {
                _inReaderId = (int)((((ObjectKey)this.selectionControlEntranceReader.Value).Values))[0];
                // Selecting either reader is enough to offer the continuous-readers option.
                checkBoxReadersContinous.Enabled = true;
            }
            if (string.IsNullOrEmpty(selectionControlEntranceReader.Text))
            {
                _inReaderId = 0;
                // The option stays enabled while the other reader is still set. For example, if
                // the entrance reader is cleared while _outReaderId is 12, the box stays enabled;
                // it is disabled only when both ids are 0. It is disabled but never unchecked.
                if (_outReaderId == 0)
                {
                    checkBoxReadersContinous.Enabled = false;
                }
            }
        }

        /// <summary>
        /// setting the value for _outReaderId when the picked button is clicked
        /// </summary>
        protected void selectionControlExitReader_AcceptHandler(object sender, EventArgs e)
        {
            if (this.selectionControlExitReader.Value != null)
            {
                _outReaderId = (int)((((ObjectKey)this.selectionControlExitReader.Value).Values))[0];
                checkBoxReadersContinous.Enabled = true;
            }
            if (string.IsNullOrEmpty(selectionControlExitReader.Text))
            {
                _outReaderId = 0;
                if (_inReaderId == 0)
                {
                    // Mirrors the entrance handler. The checkbox is disabled only when both reader
                    // ids are 0.
                    checkBoxReadersContinous.Enabled = false;
                }
            }
        }
        /// <summary>
        /// Valdiate the value of textBoxUnlockGrace
        /// </summary>
        protected void textBoxUnlockGrace_Validating(object sender, CancelEventArgs e)
        {
            // Clears any earlier error first, so a corrected value removes the message. On success
            // nothing else is set and e.Cancel stays false.
            this.textBoxUnlockGrace.FormErrorProvider.Clear();
            string toolTipText = CoreUtilities.GetTranslatedStringFromResourceId(typeof(Door), "DoorUnlockGraceTimeToolTipText");

            try
            {
                // Parses with the current culture. Empty text throws FormatException and is
                // rejected, "-5" parses but fails the range test, and a value too large for int
                // throws OverflowException. The accepted range is 0 to MAX_UNLOCK_GRACE_ISTAR
                // inclusive.
                int graceTime = int.Parse(textBoxUnlockGrace.Text, CultureInfo.CurrentCulture);
                if (graceTime < 0 || graceTime > MAX_UNLOCK_GRACE_ISTAR)
                {
                    textBoxUnlockGrace.FormErrorProvider.SetError(textBoxUnlockGrace, toolTipText);
                    e.Cancel = true;
                    return;
                }
            }
            catch (OverflowException)
            {
                // Overflow and format failures show the same message and cancel the same way as an
                // out-of-range value.
                textBoxUnlockGrace.FormErrorProvider.SetError(textBoxUnlockGrace, toolTipText);
                e.Cancel = true;
            }
            catch (FormatException)
            {
                textBoxUnlockGrace.FormErrorProvider.SetError(textBoxUnlockGrace, toolTipText);
                e.Cancel = true;
            }
        }
        /// <summary>
        /// Valdiate the value of textBoxOpenGrace
        /// </summary>
        protected void textBoxOpenGrace_Validating(object sender, CancelEventArgs e)
        {
            this.textBoxOpenGrace.FormErrorProvider.Clear();
            // The message comes from the resource id DoorOpenGraceTimeToolTipText, looked up
            // against the Door type.
            string toolTipText = CoreUtilities.GetTranslatedStringFromResourceId(typeof(Door), "DoorOpenGraceTimeToolTipText");

            try
            {
                int graceTime = int.Parse(textBoxOpenGrace.Text, CultureInfo.CurrentCulture);
                // Inclusive bounds: 0 and 255 are accepted, while 256 or -1 sets the error and
                // cancels.
                if (graceTime < 0 || graceTime > 255)
                {
                    textBoxOpenGrace.FormErrorProvider.SetError(textBoxOpenGrace, toolTipText);
                    e.Cancel = true;
                    return;
                }
            }
            catch (OverflowException)
            {
                textBoxOpenGrace.FormErrorProvider.SetError(textBoxOpenGrace, toolTipText);
                e.Cancel = true;
            }
            catch (FormatException)
            {
                textBoxOpenGrace.FormErrorProvider.SetError(textBoxOpenGrace, toolTipText);
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Valdiate the value of textBoxCloseDebounce
        /// </summary>
        protected void textBoxCloseDebounce_Validating(object sender, CancelEventArgs e)
        {
            this.textBoxCloseDebounce.FormErrorProvider.Clear();
            // The close debounce time uses its own resource message but the same 0 to 255 check as
            // the open grace time.
            string toolTipText = CoreUtilities.GetTranslatedStringFromResourceId(typeof(Door), "DoorCloseDebounceTimeToolTipText");

            try
            {
                int graceTime = int.Parse(textBoxCloseDebounce.Text, CultureInfo.CurrentCulture);
                // Same inclusive 0 to 255 range. For example, 300 is rejected and the focus stays
                // on the box.
                if (graceTime < 0 || graceTime > 255)
                {
                    textBoxCloseDebounce.FormErrorProvider.SetError(textBoxCloseDebounce, toolTipText);
                    e.Cancel = true;
                    return;
                }
            }
            catch (OverflowException)
            {
                textBoxCloseDebounce.FormErrorProvider.SetError(textBoxCloseDebounce, toolTipText);
                e.Cancel = true;
            }
            catch (FormatException)
            {
                textBoxCloseDebounce.FormErrorProvider.SetError(textBoxCloseDebounce, toolTipText);
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Valdiate the value of texboxUnlockTime
        /// </summary>
        protected void textBoxUnlockTime_Validating(object sender, CancelEventArgs e)
        {
            this.textBoxUnlockTime.FormErrorProvider.Clear();
            // The message is built from the InvalidTimeWithRange format with 255 as its argument.
            // If the bound below changes, this argument must change with it or the message will
            // state the wrong limit.
            string toolTipText = string.Format(CultureInfo.CurrentCulture, Resources.InvalidTimeWithRange, 255);

            try
            {
                int unlockTime = int.Parse(textBoxUnlockTime.Text, CultureInfo.CurrentCulture);
                // Accepts 0 to 255 inclusive, matching the 255 passed into the message above.
                if (unlockTime < 0 || unlockTime > 255)
                {
                    textBoxUnlockTime.FormErrorProvider.SetError(textBoxUnlockTime, toolTipText);
                    e.Cancel = true;
                    return;
                }
            }
            catch (OverflowException)
            {
                textBoxUnlockTime.FormErrorProvider.SetError(textBoxUnlockTime, toolTipText);
                e.Cancel = true;
            }
            catch (FormatException)
            {
                textBoxUnlockTime.FormErrorProvider.SetError(textBoxUnlockTime, toolTipText);
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Valdiate the value of textboxDelayRelock
        /// </summary>
        protected void textBoxDelayRelock_Validating(object sender, CancelEventArgs e)
        {
            this.textBoxDelayRelock.FormErrorProvider.Clear();
            // The message argument 999 must stay equal to the upper bound checked below.
            string toolTipText = string.Format(CultureInfo.CurrentCulture, Resources.InvalidTimeWithRange, 999);

            try
            {
                int delayRelock = int.Parse(textBoxDelayRelock.Text, CultureInfo.CurrentCulture);
                // Delay relock allows a wider range than the other timers: 999 is accepted and
                // 1000 is rejected.
                if (delayRelock < 0 || delayRelock > 999)
                {
                    textBoxDelayRelock.FormErrorProvider.SetError(textBoxDelayRelock, toolTipText);
                    e.Cancel = true;
                    return;
                }
            }
            catch (OverflowException)
            {
                textBoxDelayRelock.FormErrorProvider.SetError(textBoxDelayRelock, toolTipText);
                e.Cancel = true;
            }
            catch (FormatException)
            {
                textBoxDelayRelock.FormErrorProvider.SetError(textBoxDelayRelock, toolTipText);
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Sets the where clause used for picking inputs. Overridden by derived controls.
        /// </summary>
        protected virtual void SetInputWhereClause()
        {
        }

        #region Properties

        #region IClientComponentControlBuilder Members

        /// <summary>
        /// User specified tab pages that will be used on SC/CFweb
        /// </summary>
        public ICommonTab[] CommonTabs
        {
            // Each read builds a new array holding a new StateImagesPage, so callers get a fresh
            // page instance every time.
            get { return new ICommonTab[] { new StateImagesPage()}; }
        }

        /// <summary>
        /// User-defined tab control that will be used on the SC client side
        /// </summary>
        public TabControl CrossfireControlTabControl
        {
            // Returns the control's own tabControlDoor instance rather than a copy.
            get { return tabControlDoor; }
        }

        #endregion
        #endregion

        /// <summary>
        /// Subscribes with +=, so this must run only once per control instance. Each extra call
        /// adds another subscription, and every handler would then run once per call.
        /// </summary>
        private void GetSubType()
        {
            this.selectionControlDoorLock.SelectionPressedHandler += new SelectionControl.SelectionControlPressed(selectionControlDoorLock_SelectionPressedHandler);
            this.selectionControlDSM.SelectionPressedHandler += new SelectionControl.SelectionControlPressed(selectionControlDSM_SelectionPressedHandler);
            this.selectionControlRTE.SelectionPressedHandler += new SelectionControl.SelectionControlPressed(selectionControlRTE_SelectionPressedHandler);

            // The DSM, door lock and RTE pickers are wired in every mode. Only the reader pickers
            // depend on UseApcControls.
            this.selectionControlDSM.AcceptHandler += new EventHandler(this.selectionControlDSM_AcceptHandler);
            this.selectionControlDoorLock.AcceptHandler += new EventHandler(this.selectionControlDoorLock_AcceptHandler);
            this.selectionControlRTE.AcceptHandler += new EventHandler(this.selectionControlRTE_AcceptHandler);

            // should this control be for APC readers
            if (UseApcControls)
            {
                // In APC mode the entrance and exit reader accept handlers are not attached, so
                // _inReaderId and _outReaderId are not updated by those pickers.
                this.selectionControlApcInboundAccessReader.SelectionPressedHandler +=
                    new SelectionControl.SelectionControlPressed(selectionControlApcInboundAccessReader_SelectionPressedHandler);
                this.selectionControlApcOutboundAccessReader.SelectionPressedHandler +=
                    new SelectionControl.SelectionControlPressed(selectionControlApcOutboundAccessReader_SelectionPressedHandler);
                this.selectionControlApcInboundAccessReader.AcceptHandler += new EventHandler(this.selectionControlApcInboundAccessReader_AcceptHandler);
                this.selectionControlApcOutboundAccessReader.AcceptHandler += new EventHandler(this.selectionControlApcOutboundAccessReader_AcceptHandler);
            }
            else
            {
                // show the entrance and exit reader controls
                this.selectionControlEntranceReader.SelectionPressedHandler +=
                    new SelectionControl.SelectionControlPressed(selectionControlEntranceReader_SelectionPressedHandler);
                this.selectionControlExitReader.SelectionPressedHandler +=
                    new SelectionControl.SelectionControlPressed(selectionControlExitReader_SelectionPressedHandler);
                // Attaching these is what keeps _inReaderId, _outReaderId and the
                // continuous-readers checkbox in step with the entrance and exit pickers.
                this.selectionControlEntranceReader.AcceptHandler += new EventHandler(this.selectionControlEntranceReader_AcceptHandler);
                this.selectionControlExitReader.AcceptHandler += new EventHandler(this.selectionControlExitReader_AcceptHandler);
            }
        }

        private void DoorBindingSource_CurrentChanged(object sender, EventArgs e)
        {

        }

        private void dgvDoorInputLink_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void textBoxAlarmState_TextChanged(object sender, EventArgs e)
        {

        }

        private void label12_Click(object sender, EventArgs e)
        {

        }

        private void selectionControlPersonnelGroup_OnValueChanged()
        {
            // Nothing changes while the personnel group box is disabled.
            if (this.groupBoxPersonnel.Enabled)
            {
                if (!string.IsNullOrEmpty(this.selectionControlPersonnelGroup.Text))
                {
                    // The second group is usable only when a first group is chosen and two-person
                    // mode is selected. Otherwise it stays disabled even though the first group
                    // has text.
                    this.personnelGroup2.Enabled = this.rbTwoPersonMode.Checked;
                    this.lblGrp2.Enabled = this.rbTwoPersonMode.Checked;
                }
                else
                {
                    // Clearing the first group also clears the second group's text, so a second
                    // group never remains without a first.
                    this.personnelGroup2.Text = string.Empty;
                    this.personnelGroup2.Enabled = false;
                    this.lblGrp2.Enabled = false;
                }
            }
        }

        private void randomScreeningControl1_Load(object sender, EventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            // Writes a verbose trace through _traceSwitch before any cleanup.
            Utilities.XFTrace(_traceSwitch, TraceLevel.Verbose, "In DoorEditControl Dispose");
            // Designer components are disposed only on an explicit Dispose call, not from the
            // finalizer path. The base class is called in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
