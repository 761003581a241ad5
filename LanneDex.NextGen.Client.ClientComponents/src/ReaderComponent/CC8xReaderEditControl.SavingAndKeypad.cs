/*
 * Part of the CC8xReaderEditControl class. It fills the reader type combo box according to the
 * board or controller, and builds the trigger properties and actions for the current reader type.
 * It also checks form input and copies it into the reader before a save, caps the distinct card
 * formats on an APC controller at eight, and loads the keypad tab from the stored reader. Most
 * methods read and write the shared _thisCC8xReader, and some also use _thisiStarReader. Because
 * trigger setup and keypad setup read ReaderType, they depend on the type having been set first.
 * SavingIstarReader runs its checks in a fixed order and returns false at the first failure.
 */
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Client.Actions;
using LanneDex.NextGen.Client.ClientComponents.Properties;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace LanneDex.NextGen.Client.ClientComponents.ReaderComponent
{
    public partial class CC8xReaderEditControl : ReaderEditControl, LanneDex.CrossFire.Client.Core.ISupportedCommonTabs
    {
        /// <summary>
        /// This method returns the Gateway index based on the Reader Type value.
        ///
        /// </summary>
        /// <param name="readerType">The type of the reader being configured</param>
        /// <returns>Gateway Index</returns>
        private int ConvertToGatewayIndex(ReaderTypes readerType)
        {
            // Every branch of the switch assigns gatewayIndex, so it is always set before it is
            // returned.
            int gatewayIndex;

            // Each listed type maps to a fixed position from 0 to 13. For example, IstarReaderMX
            // gives 8 and iSTARReaderEmbeddedRDR gives 13.
            switch (readerType)
            {
                case ReaderTypes.IstarGateway2xx:
                    gatewayIndex = 0;
                    break;
                case ReaderTypes.IstarGateway4xx:
                    gatewayIndex = 1;
                    break;
                case ReaderTypes.IstarGateway5xx:
                    gatewayIndex = 2;
                    break;
                case ReaderTypes.IstarReader6xx:
                    gatewayIndex = 3;
                    break;
                case ReaderTypes.IstarReader0xx:
                    gatewayIndex = 4;
                    break;
                case ReaderTypes.IstarReader1xx:
                    gatewayIndex = 5;
                    break;
                case ReaderTypes.UltraAccessControicModule:
                    gatewayIndex = 6;
                    break;
                case ReaderTypes.UltraBridge:
                    gatewayIndex = 7;
                    break;
                case ReaderTypes.IstarReaderMX:
                    gatewayIndex = 8;
                    break;
                case ReaderTypes.IstarReaderDX:
                    gatewayIndex = 9;
                    break;
                case ReaderTypes.IStarReaderUX:
                    gatewayIndex = 10;
                    break;
                case ReaderTypes.IStarReaderUXR:
                    gatewayIndex = 11;
                    break;
                case ReaderTypes.iSTARReaderLSRDR:
                    gatewayIndex = 12;
                    break;
                case ReaderTypes.iSTARReaderEmbeddedRDR:
                    gatewayIndex = 13;
                    break;
                // Any type not listed, including UnknownReaderType, also gives 0, so a caller
                // cannot tell it apart from IstarGateway2xx.
                default:
                    gatewayIndex = 0;
                    break;
            }

            return gatewayIndex;
        }

        /// <summary>
        /// This method set up the reader types for a STAR Ultra.
        /// </summary>
        private void SetupUltraReaderTypesList()
        {
            // The board's runtime type picks the list. A board that matches none of the three
            // checks leaves the combo box and the reader type as they were.
            if (this._thisCC8xReader.Board is iStarUltraACMBoard)
            {
                // An ACM board allows only the 5xx type, so the list is reduced to that one entry
                // and locked.
                ForceReaderToType(ReaderTypes.IstarReader5xx);
            }
            else if (this._thisCC8xReader.Board is iStarComBoard)
            {
                // A Com board gets its choices from SetIstarComBoardReaderTypes instead of a
                // single forced type.
                SetIstarComBoardReaderTypes();
            }
            else if (this._thisCC8xReader.Board is iStarPIM485Board)
            {
                // A PIM485 board allows only PIMReader.
                ForceReaderToType(ReaderTypes.PIMReader);
            }
        }

        /// <summary>
        /// This method forces the reader type to a specific value.
        /// </summary>
        /// <param name="readerType">Reader type</param>
        private void ForceReaderToType(ReaderTypes readerType)
        {
            // Clearing first leaves one item, so index 0 is always the forced type.
            this.comboBoxReaderType.Items.Clear();
            this.comboBoxReaderType.Items.Add(new ReaderTypeComboBoxItem(readerType.GetEnumTranslatedValue(), readerType));
            this.comboBoxReaderType.SelectedIndex = 0;
            // The combo box is disabled so the user cannot pick anything else. The next line
            // writes the type into the reader, so the saved value matches the display even if the
            // reader held another type before.
            this.comboBoxReaderType.Enabled = false;
            this._thisCC8xReader.ReaderType = readerType;
        }

        /// <summary>
        /// This method set up the reader types for an iStar controller, the 8xx and OSDP
        /// reader types are determined by the Controller type.
        /// </summary>
        private void SetupDefaultReaderType()
        {
            // The three base types always sit at indexes 0, 1 and 2, and the SelectedIndex values
            // set below rely on this order.
            this.comboBoxReaderType.Items.Clear();
            this.comboBoxReaderType.Items.Add(new ReaderTypeComboBoxItem(ReaderTypes.IstarReader2xx.GetEnumTranslatedValue(), ReaderTypes.IstarReader2xx));
            this.comboBoxReaderType.Items.Add(new ReaderTypeComboBoxItem(ReaderTypes.IstarReader4xx.GetEnumTranslatedValue(), ReaderTypes.IstarReader4xx));
            this.comboBoxReaderType.Items.Add(new ReaderTypeComboBoxItem(ReaderTypes.IstarReader5xx.GetEnumTranslatedValue(), ReaderTypes.IstarReader5xx));
            // Only the C3 controller family gets NoKeypadReader at index 3 and OSDPReader at index
            // 4.
            switch (IStarControllerType)
            {
                case ControllerTypes.IStarEnterpriseC3:
                case ControllerTypes.IStarC3:
                case ControllerTypes.IStarLiteC3:
                case ControllerTypes.IStarULC3:
                case ControllerTypes.IStarMicroC3:
                case ControllerTypes.IStarELC3:
                    this.comboBoxReaderType.Items.Add(new ReaderTypeComboBoxItem(ReaderTypes.NoKeypadReader.GetEnumTranslatedValue(), ReaderTypes.NoKeypadReader));
                    this.comboBoxReaderType.Items.Add(new ReaderTypeComboBoxItem(ReaderTypes.OSDPReader.GetEnumTranslatedValue(), ReaderTypes.OSDPReader));
                    // The stored reader type is mapped to its list position. For example,
                    // OSDPReader selects index 4 and NoKeypadReader selects 3.
                    switch (this._thisCC8xReader.ReaderType)
                    {
                        case ReaderTypes.IstarReader4xx:
                            this.comboBoxReaderType.SelectedIndex = 1;
                            break;
                        case ReaderTypes.IstarReader5xx:
                            this.comboBoxReaderType.SelectedIndex = 2;
                            break;
                        case ReaderTypes.OSDPReader:
                            this.comboBoxReaderType.SelectedIndex = 4;
                            break;
                        case ReaderTypes.NoKeypadReader:
                            this.comboBoxReaderType.SelectedIndex = 3;
                            break;
                        default:
                            // Any other stored type is rewritten to IstarReader2xx in the model as
                            // well as in the display. For example, a PIMReader on a C3 controller
                            // becomes IstarReader2xx when the form opens.
                            this._thisCC8xReader.ReaderType = ReaderTypes.IstarReader2xx;
                            this.comboBoxReaderType.SelectedIndex = 0;
                            break;
                    }
                    break;
                default:
                    // Other controllers get no NoKeypadReader or OSDPReader entries. A PIMReader
                    // entry is added only when the reader already is one.
                    switch (this._thisCC8xReader.ReaderType)
                    {
                        case ReaderTypes.IstarReader4xx:
                            this.comboBoxReaderType.SelectedIndex = 1;
                            break;
                        case ReaderTypes.IstarReader5xx:
                            this.comboBoxReaderType.SelectedIndex = 2;
                            break;
                        case ReaderTypes.PIMReader:
                            // The PIM entry is appended after the three base items, so it lands at
                            // index 3.
                            this.comboBoxReaderType.Items.Add(new ReaderTypeComboBoxItem(ReaderTypes.PIMReader.GetEnumTranslatedValue(), ReaderTypes.PIMReader));
                            this.comboBoxReaderType.SelectedIndex = 3;
                            break;
                        default:
                            // Here an OSDPReader or NoKeypadReader on a non-C3 controller is reset
                            // to IstarReader2xx, because those entries do not exist in this list.
                            this._thisCC8xReader.ReaderType = ReaderTypes.IstarReader2xx;
                            this.comboBoxReaderType.SelectedIndex = 0;
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// Builds the list of status property names that triggers can watch, then loads the trigger
        /// actions allowed for the controller class. Both depend on the current ReaderType.
        /// </summary>
        protected virtual void InitializeTriggerProperties()
        {
            // A new list is made on each call, so calling again does not duplicate names.
            this._triggerPropertyList = new List<string>();
            this._triggerPropertyList.Add("CommunicationOkStatus");
            // The tamper status property is left out for the 5xx and 2xx types and added for every
            // other type.
            if (this._thisCC8xReader.ReaderType != ReaderTypes.IstarReader5xx && this._thisCC8xReader.ReaderType != ReaderTypes.IstarReader2xx)
            {
                this._triggerPropertyList.Add(_tamperStatus);
            }
            this._triggerPropertyList.Add("PinRequiredStatus");
            // This check uses _thisiStarReader, not _thisCC8xReader. When _thisiStarReader is
            // null, PinRequiredStatus stays in the list.
            if (this._thisiStarReader != null && this._thisiStarReader.ReaderType == ReaderTypes.NoKeypadReader)
            {
                this._triggerPropertyList.Remove("PinRequiredStatus");
            }
            // PIM readers get five extra status properties on top of the common ones.
            if (this._thisCC8xReader.ReaderType == ReaderTypes.PIMReader)
            {
                this._triggerPropertyList.Add("PIMTamper");
                this._triggerPropertyList.Add("PIMMotorStall");
                this._triggerPropertyList.Add("PIMLowBattery");
                this._triggerPropertyList.Add("PIMManualLockOverride");
                this._triggerPropertyList.Add("PIMPushButton");
            }
            // The finished list is handed to _triggers as its set of valid properties.
            this._triggers.ValidProperties = _triggerPropertyList;

            // A null ControllerClassType is replaced by the default first, so the FullName read
            // below has an object to work on.
            if (this._thisCC8xReader.ControllerClassType == null)
            {
                this._thisCC8xReader.ControllerClassType = this._thisCC8xReader.ControllerClassTypeDefault;
            }

            string controllerClassTypeString = this._thisCC8xReader.ControllerClassType.FullName;
            // Base actions are loaded for every reader. Shared and iStar-specific actions are
            // loaded only when the class type is exactly iStarReader.
            TriggerUtilities.GetBaseTriggerActions(this._triggers, controllerClassTypeString, false);
            if (this._thisCC8xReader.ClassType == typeof(iStarReader))
            {
                TriggerUtilities.GetSharedTriggerActions(this._triggers, controllerClassTypeString, true);
                TriggerUtilities.GetIStarTriggerActions(this._triggers, controllerClassTypeString, true);
                // For the 5xx, 2xx and 4xx types, the existing constraints on the enable and
                // disable keypad commands are removed and then added again with a filter. The
                // filter limits them to the same controller class, Template = 0, and a class type
                // other than iSTARAperioReader.
                if (this._thisCC8xReader.ReaderType == ReaderTypes.IstarReader5xx || this._thisCC8xReader.ReaderType == ReaderTypes.IstarReader2xx
                    || this._thisCC8xReader.ReaderType == ReaderTypes.IstarReader4xx)
                {
                    this._triggers.RemoveActionConstraint(typeof(EnableKeypadCommand));
                    this._triggers.RemoveActionConstraint(typeof(DisableKeypadCommand));
                    this._triggers.AddActionConstraint(typeof(EnableKeypadCommand), true, string.Format("ControllerClassType = '{0}' AND Template = 0 and ClassType != '{1}'", controllerClassTypeString, typeof(iSTARAperioReader).FullName), new object[0], true, typeof(iStarReader).FullName);
                    this._triggers.AddActionConstraint(typeof(DisableKeypadCommand), true, string.Format("ControllerClassType = '{0}' AND Template = 0 and ClassType != '{1}'", controllerClassTypeString, typeof(iSTARAperioReader).FullName), new object[0], true, typeof(iStarReader).FullName);
                }
            }
        }

        /// <summary>
        /// This method checks validation logic for save reader.
        /// </summary>
        /// <returns>
        /// If method returns true, the SaveReader method proceeds all other validation logic.
        /// Otherwise this will prevent save functionality.
        /// </returns>
        private bool SavingIstarReader()
        {
            // Each failing check switches to the tab that holds the faulty control, sets an error
            // on that control and returns false. The checks run in order, so only the first
            // failure is reported.
            if (this._thisCC8xReader.ReaderType == ReaderTypes.UnknownReaderType)
            {
                this.tabControlReader.SelectedTab = tabPageGeneral;
                this.comboBoxReaderType.FormErrorProvider.SetError(comboBoxReaderType, Resources.NeedValidReader);
                return false;
            }
            // An OSDP reader must have an address, and it must lie between 0 and 126 inclusive.
            // For example, "126" passes while "127" and an empty box fail.
            if (this._thisCC8xReader.ReaderType == ReaderTypes.OSDPReader)
            {
                if (!string.IsNullOrEmpty(this.textBoxAddress.Text))
                {
                    int address = Convert.ToInt32(this.textBoxAddress.Text);
                    if (address < 0 || address > 126)
                    {
                        this.tabControlReader.SelectedTab = tabPageGeneral;
                        this.textBoxAddress.FormErrorProvider.SetError(textBoxAddress, Resources.InvalidAddressOSDP);
                        return false;
                    }
                }
                else
                {
                    this.tabControlReader.SelectedTab = tabPageGeneral;
                    this.textBoxAddress.FormErrorProvider.SetError(textBoxAddress, Resources.EmptyAddressOSDP);
                    return false;
                }
            }

            if (this._thisCC8xReader.ReaderType == ReaderTypes.Wiegand)
            {
                // Wiegand readers take their card type priority from the grid order, and rows
                // whose Tag is not a ReaderCardTypePair are skipped.
                foreach (System.Windows.Forms.DataGridViewRow row in this.dataGridViewCardTypes.Rows)
                {
                    var readerCardTypePair = row.Tag as ReaderCardTypePair;
                    if (readerCardTypePair == null)
                    {
                        continue;
                    }

                    // A value of 0 in cell 1 makes the priority negative. For example, the third
                    // row (Index 2) gets -3 when the cell is 0 and 3 otherwise.
                    if ((int)row.Cells[1].Value == 0)
                    {
                        readerCardTypePair.ProcessPriority = (row.Index + 1) * -1;
                    }
                    else
                    {
                        readerCardTypePair.ProcessPriority = row.Index + 1;
                    }
                }
            }

            // When nothing is selected, the enum name of the stored type is written into the combo
            // box's SelectedText.
            if (this.comboBoxReaderType.SelectedItem == null)
            {
                this.comboBoxReaderType.SelectedText = this._thisCC8xReader.ReaderType.ToString();
            }

            // The checkbox values are copied into the reader here. AllowPINExemptADA is copied
            // only when an iStar reader object exists.
            this._thisCC8xReader.DuressCodeUsed = this.checkBoxiStarUseDuress.Checked;
            this._thisCC8xReader.CardNumsViaKP = this.checkBoxEnterCardNumber.Checked;
            if (this._thisiStarReader != null)
            {
                this._thisiStarReader.AllowPINExemptADA = this.checkBoxAllowPINExemptADA.Checked;
            }

            // Keypad command options are written before the after-hours check. They therefore
            // reach the reader even when that check then fails and false is returned.
            SaveKeypadCommandOptions();

            if (!ValidateAfterHoursConfig())
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Acts only when no schedule ID is set (0 or below). A positive ID that already exists is
        /// left untouched.
        /// </summary>
        private void SaveKeypadCommandOptions()
        {
            if (this._thisCC8xReader.KPCommandScheduleID <= 0)
            {
                // PREDEFINED "Always" schedule
                if (this.comboBoxKeypadCommandsAllowed.SelectedIndex == 2)
                {
                    // Combo box index 2 sets both the selection control and the reader to TimeSpec
                    // object 2 so the two agree. Refresh updates what the control shows.
                    this.selectionControlKeypadCommandSchedule.Value = new ObjectKey(typeof(TimeSpec), 2);
                    this._thisCC8xReader.KPCommandScheduleID = 2;
                    this.selectionControlKeypadCommandSchedule.Refresh();
                }
                else
                {
                    // Any other choice stores null instead of leaving 0 or a negative number in
                    // the field.
                    this._thisCC8xReader.SetNull("KPCommandScheduleID");
                }
            }
        }

        private bool ValidateAfterHoursConfig()
        {
            // The checks run only for an enabling reader; any other reader passes at once. The two
            // reader validations run first, then the time zone check against the chosen
            // after-hours group.
            if (this._thisiStarReader != null && this._thisiStarReader.IsEnablingReader)
            {
                try
                {
                    ((iStarReader)this._thisiStarReader).ValidateIsEnablingReader();
                    ((iStarReader)this._thisiStarReader).ValidateAfterHoursGroupID();
                    // The time zone check is skipped when the selection control does not hold an
                    // ObjectKey.
                    if (this.selectionControlAfterHoursGroup.Value is ObjectKey)
                    {
                        var AfterHoursReaderGroup = ClientServerConnection.Instance.FindObject((ObjectKey)this.selectionControlAfterHoursGroup.Value) as AfterHoursReaderGroup;
                        AfterHoursReaderGroup.ValidateTimeZones(((iStarReader)this._thisiStarReader).TimeZoneID);
                    }
                }
                catch (DataServiceException ex)
                {
                    // A DataServiceException from any of the checks is shown on the
                    // enabling-reader checkbox on the after-hours tab. Exceptions of other types
                    // are not caught here.
                    this.tabControlReader.SelectedTab = tabPageAfterHours;
                    this.checkBoxEnablingReader.FormErrorProvider.SetError(checkBoxEnablingReader, ex.Message);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Check total count of unique card formats between ApcReaders and its Reader Format pair.
        /// </summary>
        /// <returns>True if the unique card formats between ApcReaders and its format pairs do not exceed eight.</returns>
        private bool VerifyTotalCardFormatsForApc()
        {
            // The list collects distinct CardFormatID values from the controller's other readers
            // and then from this reader. The Contains checks keep each ID only once.
            List<int> combineCardformatIdObjectIds = new List<int>();
            // A controller that is not an ApcController makes the method return false, which is
            // the same result as going over the limit.
            ApcController apcController = this._thisReader.Controller as ApcController;

            if (apcController == null)
            {
                return false;
            }

            // calculating total count for un-commited data

            if (apcController.State == ObjectState.New)
            {
                // A new controller has nothing stored yet, so the in-memory tree is walked
                // instead: controller, then main and add-on boards, then readers, then their
                // format pairs. Items marked for deletion are skipped at each level.
                foreach (IDataServiceObject eachOfObject in apcController.Container)
                {
                    if (eachOfObject.MarkForDeletion)
                    {
                        continue;
                    }

                    if (eachOfObject is ApcMainBoard || eachOfObject is ApcAddOnBoard)
                    {
                        foreach (IDataServiceObject reader in eachOfObject.Container)
                        {
                            if (reader.MarkForDeletion || !(reader is IApcReader))
                            {
                                continue;
                            }

                            // if existing object's name matches with newly created object, skip calculation on card formatid's.
                            if (string.Compare((reader as IApcReader).Name, this._thisReader.Name) == 0)
                            {
                                continue;
                            }

                            foreach (IDataServiceObject readerFormats in reader.Container)
                            {
                                if (readerFormats.MarkForDeletion)
                                {
                                    // skip calculation on markfordelted records.
                                    continue;
                                }
                                else if (readerFormats is IReaderFormatPair)
                                {
                                    var readerFormatPair = readerFormats as IReaderFormatPair;
                                    if (readerFormatPair == null)
                                    {
                                        continue;
                                    }
                                    else if (!combineCardformatIdObjectIds.Contains(readerFormatPair.CardFormatID))
                                    {
                                        // calculate 8 card format's for apc readers.
                                        combineCardformatIdObjectIds.Add(readerFormatPair.CardFormatID);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // Else Block performs calculation for exiting data.

                string whereClause = string.Format(CultureInfo.InvariantCulture, "ControllerID=?");
                // A saved controller is read from the data service. Its ApcReader rows are found
                // by ControllerID, and each reader's ReaderFormatPair rows by ReaderID.
                object[] parameters = new object[] { apcController.ObjectID };
                IDataServiceCollection apcReaders = ClientServerConnection.Instance.FindCollection(typeof(ApcReader), whereClause, parameters, null) as IDataServiceCollection;
                if (apcReaders != null)
                {
                    apcReaders.LoadContainerOnEnumeration = false;
                    foreach (ApcReader reader in apcReaders)
                    {
                        // The reader being edited is left out by ObjectID here, because its pairs,
                        // including unsaved ones, are counted from memory below.
                        if (reader.ObjectID != this._thisCC8xReader.ObjectID)
                        {
                            object[] readerParameters = { reader.ObjectID };
                            IDataServiceCollection readerformatpairs = ClientServerConnection.Instance.FindCollection(typeof(ReaderFormatPair), "ReaderID=?", readerParameters) as IDataServiceCollection;
                            if (readerformatpairs != null)
                            {
                                foreach (ReaderFormatPair readerFormatsRow in readerformatpairs)
                                {
                                    if (!combineCardformatIdObjectIds.Contains(readerFormatsRow.CardFormatID))
                                    {
                                        combineCardformatIdObjectIds.Add(readerFormatsRow.CardFormatID);
                                    }
                                }

                                readerformatpairs.Dispose();

                                // The limit is checked after each reader, so the loop can stop
                                // early once more than eight formats are found.
                                if (combineCardformatIdObjectIds.Count > 8)
                                {
                                    return false;
                                }
                            }
                        }
                    }

                    apcReaders.Dispose();
                }
            }

            // Calculate for newly created format pair count for current reader.
            foreach (IDataServiceObject readerFormatsRow in this._thisReader.Container)
            {
                // This reader's own pairs come from its in-memory container, so newly added pairs
                // count and pairs marked for deletion do not.
                if (readerFormatsRow is IReaderFormatPair)
                {
                    var readerFormatPair = readerFormatsRow as IReaderFormatPair;
                    if (readerFormatPair != null && !readerFormatPair.MarkForDeletion && !combineCardformatIdObjectIds.Contains(readerFormatPair.CardFormatID))
                    {
                        combineCardformatIdObjectIds.Add(readerFormatPair.CardFormatID);
                    }
                }
            }

            // Exactly eight distinct formats pass. For example, other readers using {1,2,3,4,5,6}
            // plus this reader's {6,7,8,9} give nine distinct IDs, so the method returns false.
            if (combineCardformatIdObjectIds.Count > 8)
            {
                return false;
            }

            return true;
        }

        private void InitiStarKeyPadPage()
        {
            // A NoKeypadReader loses the keypad tab, and the Contains check keeps a second call
            // from failing. The keypad controls are still filled in below.
            if (this._thisCC8xReader != null && this._thisCC8xReader.ReaderType == ReaderTypes.NoKeypadReader)
            {
                if (this.tabControlReader.TabPages.Contains(this.tabPageKeypadISTAR))
                {
                    this.tabControlReader.TabPages.Remove(this.tabPageKeypadISTAR);
                }
            }

            // The PIN schedule selector shows the reader's PINTimeSpecID and is filtered by
            // _tamperWhereClause.
            this.selectionControlSchedule.Value = new ObjectKey(typeof(TimeSpec), this._thisCC8xReader.PINTimeSpecID);
            this.selectionControlSchedule.WhereClause = _tamperWhereClause;
            // The radio button for the stored PIN rule is checked, and its handler is called
            // directly. In WinForms, setting Checked to the value it already has raises no
            // CheckedChanged, so the direct call makes the dependent controls update in every
            // case.
            switch (this._thisCC8xReader.PinRequirement)
            {
                case ReaderPinRequirement.PINOnly:
                    this.radioButtonPINOnly.Checked = true;
                    this.radioButtonPINOnly_CheckedChanged(new object(), new EventArgs());
                    break;
                case ReaderPinRequirement.CardAndPINRequired:
                    this.radioButtonCardandPinRequired.Checked = true;
                    this.radioButtonCardandPinRequired_CheckedChanged(new object(), new EventArgs());
                    break;
                case ReaderPinRequirement.NotRequired:
                    this.radioButtonPinNotRequired.Checked = true;
                    this.radioButtonPinNotRequired_CheckedChanged(new object(), new EventArgs());
                    break;
                default:
                    // An unrecognized PIN rule is rewritten to NotRequired on the reader itself,
                    // not only in the display.
                    this._thisCC8xReader.PinRequirement = ReaderPinRequirement.NotRequired;
                    this.radioButtonPinNotRequired.Checked = true;
                    this.radioButtonPinNotRequired_CheckedChanged(new object(), new EventArgs());
                    break;
            }

            // The ADA option is offered for every class type except ApcReader, and the stored
            // value is read from _thisiStarReader.
            bool showADACheckbox = ADAAllowedForReader() == true;
            if (showADACheckbox)
            {
                this.checkBoxAllowPINExemptADA.Checked = this._thisiStarReader.AllowPINExemptADA;
            }

            // The two keypad checkboxes simply mirror the stored booleans.
            if (this._thisCC8xReader.CardNumsViaKP)
            {
                this.checkBoxEnterCardNumber.Checked = true;
            }
            else
            {
                this.checkBoxEnterCardNumber.Checked = false;
            }

            if (this._thisCC8xReader.DuressCodeUsed)
            {
                this.checkBoxiStarUseDuress.Checked = true;
            }
            else
            {
                this.checkBoxiStarUseDuress.Checked = false;
            }

            if (showADACheckbox)
            {
                // The ADA exemption checkbox can be changed only when both card and PIN are
                // required.
                if (this._thisCC8xReader.PinRequirement == ReaderPinRequirement.CardAndPINRequired)
                {
                    this.checkBoxAllowPINExemptADA.Enabled = true;
                }
                else
                {
                    this.checkBoxAllowPINExemptADA.Enabled = false;
                }

                string whereClause = "ReaderID = ?";
                // A reader that already exists is looked up in Elevator by ReaderID. A new reader
                // has no saved ID yet, so the query is skipped.
                if (this._thisCC8xReader.State != ObjectState.New)
                {
                    IDataServiceCollection elevatorResult = ClientServerConnection.Instance.FindCollection(
                        typeof(Elevator), whereClause, new object[] { this._thisCC8xReader.ObjectID }, null,
                        CollectionOptions.DisableReplicationErrorChecking) as IDataServiceCollection;

                    if (elevatorResult != null)
                    {
                        // Exactly one matching elevator disables the ADA checkbox and sets
                        // _readerAssociatedWithElevator. Zero or several matches leave the enabled
                        // state set above.
                        if (elevatorResult.Count == 1)
                        {
                            // Disable ADA checkbox
                            this.checkBoxAllowPINExemptADA.Enabled = false;
                            elevatorResult.Dispose();
                            this._readerAssociatedWithElevator = true;
                        }
                    }
                }
            }
            else
            {
                this.checkBoxAllowPINExemptADA.Enabled = false;
            }

            // The keypad command schedule and scramble setup run after the PIN controls are filled
            // in.
            InitKeypadCommandSchedule();
            InitScrambleKeypad();

            // Entry 2 of _visitedTab is set to true once the keypad controls are filled in.
            this._visitedTab[2] = true;
        }

        private void InitScrambleKeypad()
        {
            // The scramble checkbox is shown only for a Wiegand reader. When _thisiStarReader is
            // null, its visibility is left unchanged.
            if (this._thisiStarReader != null)
            {
                if (this._thisiStarReader.ReaderType == ReaderTypes.Wiegand)
                {
                    this.checkBoxScramble.Visible = true;
                }
                else
                {
                    this.checkBoxScramble.Visible = false;
                }
            }
        }

        private bool ADAAllowedForReader()
        {
            bool ret = true;
            // The check compares full type names rather than Type objects, and returns false only
            // for ApcReader.
            if (this._thisCC8xReader.ClassType.FullName == typeof(ApcReader).FullName)
            {
                ret = false;
            }
            return ret;
        }
    }
}
