/*
 * Runs the checks that must pass before a person record is saved, and copies grid and control data
 * into the shared personnel object (`_ourPersonnelObject`). `Saving` is a single chain of checks.
 * Each failing check sets `args.CancelArgs.Cancel` and returns at once, so later steps run only
 * after every earlier check has passed. Focus moves and `EndEdit` calls come before the checks
 * that read the data, so that pending cell and text edits are committed first. After the checks,
 * the timed clearances, custom clearances and triggers are written from their grids. Clearance
 * pairs marked for deletion may also be persisted through a second instance of the person found by
 * the same key. Mobile door key pairs are added last. The helpers below validate the PIN,
 * credentials, Windows principal and person fields, and each one sets the error provider or shows
 * a message box on failure.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;
using static LanneDex.NextGen.Common.Shared.NextGenUtilities;

namespace LanneDex.NextGen.Client.ClientComponents.Personnel
{
    /// <summary>
    /// Personnel edit control.
    /// </summary>
    public partial class PersonnelEditControl : System.Windows.Forms.UserControl, IClientComponentControlBuilder, IClientComponentControlEvents, ICrossfireUserControl
    {
        #region Saving

        /// <summary>
        /// Server side validation.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="args">Save object event arguments.</param>
        public void Saving(object sender, SaveObjectEventArgs args)
        {
            // Marks a save as started and not yet completed; this method changes neither flag
            // again on any later path.
            _bSaved = false;
            _bSaving = true;

            // Cleared here and read right after the credential binding source commits, so only a
            // value set during that commit can cancel this save.
            _credentialIntegerError = false;

            // Kick the focus out of objects that do some error checking
            // as they will misbehave if we exit here via the ctrl+S keys
            this.checkBoxADA.Focus();
            this.textBoxAgencyCode.Focus();

            // Commits any pending edit of the current credential row, but only when the person has
            // credentials.
            if (_countCredentials > 0)
            {
                this.CredentialBindingSource.EndEdit();
            }

            if (_credentialIntegerError)
            {
                args.CancelArgs.Cancel = true;
                return;
            }

            // Captures the state before any step below can change it; `personnelState` later makes
            // every masked UDF box get checked when the object is `New`.
            _ourPersonnelObject.PersonnelObjectState = _ourPersonnelObject.State;
            ObjectState personnelState = _ourPersonnelObject.State;

            if (args == null)
            {
                XFTrace(TraceLevel.Error, "Personnel.Saving had invalid args");
                throw new ArgumentNullException("args");
            }

            // Do not save while the credential grid still reports an error.
            if (PersonnelErrorProvider.GetError(this.dgvCards) != string.Empty)
            {
                args.CancelArgs.Cancel = true;
                return;
            }

            // Trimming runs before the unvalidated-field check and the email check, so both see
            // the stored form of the text.
            TrimNameFields();
            if (!checkUnvalidatedTextFields())
            {
                args.CancelArgs.Cancel = true;
                return;
            }

            // Check any additional fields after trimming and unformatting field data for storage
            if (!ValidateEmail())
            {
                args.CancelArgs.Cancel = true;
                return;
            }

            //ensure the dgvcards validation etc. is done
            dgvCards.EndEdit();
            // Moving focus through two controls makes whichever control had focus lose it, so its
            // own validation runs before `ValidatePerson` reads the fields.
            this.textBoxInt1.Focus();
            this.textBoxInt2.Focus();

            if (!ValidatePerson())
            {
                args.CancelArgs.Cancel = true;
                return;
            }

            // Now validate for the missing or invalid fields
            if (IsBlankPersonnelType())
            {
                args.CancelArgs.Cancel = true;
                return;
            }

            // Uniqueness is only queried for a non-empty principal; the property shows its own
            // message box when a duplicate exists.
            if (this.textBoxWindowsPrincipal.Text.Length > 0 && !IsWindowsPrincipalUnique)
            {
                args.CancelArgs.Cancel = true;
                return;
            }

            // Clears any earlier error on the principal box before it is checked again, so a
            // now-valid value does not keep a stale error.
            this.PersonnelErrorProvider.SetError(this.textBoxWindowsPrincipal, null);
            // check the windows principal  name has only one backslash (if there is one at all ..)
            char charSlash = '\\';
            int lastBackSlash = textBoxWindowsPrincipal.Text.LastIndexOf(charSlash);
            int firstBackSlash = textBoxWindowsPrincipal.Text.IndexOf(charSlash, 0);
            if (firstBackSlash != -1 && lastBackSlash != -1 && firstBackSlash != lastBackSlash)
            {
                this.PersonnelErrorProvider.SetError(this.textBoxWindowsPrincipal, Properties.Resources.WindowsPrincipalContainsDoubleBackslash);
                args.CancelArgs.Cancel = true;
                SetSelectedTabPage(this.textBoxWindowsPrincipal);
                return;
            }

            // Copies the values of the controls under the whole tab control into the object; a
            // false result cancels the save.
            if (!SaveControls(personnelTabControl))
            {
                args.CancelArgs.Cancel = true;
                return;
            }

            // The name is rebuilt after the controls are saved so it reflects edited name parts;
            // `ValidateCredentials` later copies this name onto non-temporary credentials, so this
            // must come first.
            _ourPersonnelObject.Name = _ourPersonnelObject.ConcatenateName();
            UpdateImagesFromGrid();

            // `ValidatePIN` may rewrite the PIN text into its formatted form, and blank text
            // becomes a formatted zero. `GetPINFromText` then parses that text, so `DecodedPIN` is
            // 0 for a blank PIN.
            bool fOkay = this.ValidatePIN();
            if (fOkay)
            {
                int decodedPIN = GetPINFromText();
                _ourPersonnelObject.DecodedPIN = decodedPIN;
            }
            else
            {
                args.CancelArgs.Cancel = true;
                return;
            }

            try
            {
                // A `DataServiceException` from operator validation is shown to the user and
                // attached to the operator selector, and the save is cancelled.
                _ourPersonnelObject.ValidateOperator(_ourPersonnelObject.OperatorID, _ourPersonnelObject.ObjectID);
            }
            catch (DataServiceException ex)
            {
                string message = ex.Message;
                MessageBox.Show(message, Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.PersonnelErrorProvider.SetError(this.selectionControlOperator, message);
                args.CancelArgs.Cancel = true;
                return;
            }

            fOkay = ValidateCredentials();
            if (!fOkay)
            {
                args.CancelArgs.Cancel = true;
                return;
            }

            //udf action

            if (dgvCards.SelectedRows.Count > 0 && dgvCards.SelectedRows[0].Tag is DataServiceObject credential) ProcessUnboundControls(credential, true);
            // Stamps the person with the object ID of the current application server.
            _ourPersonnelObject.LastModAppServerID = TORLEVO.Enterprise.Common.Services.ApplicationServerClient.Instance.ApplicationServer.ObjectID;

            // A negative `Int6` is stored as zero: -5 becomes 0, while 0 and positive values are
            // kept.
            if (_ourPersonnelObject.Int6 < 0)
            {
                _ourPersonnelObject.Int6 = 0;
            }

            // Only holds the per-box result; the real cancellation goes through `args.CancelArgs`.
            CancelEventArgs cancelArgs = new CancelEventArgs(false);

            // Each masked UDF box is checked when the person is new, when its text differs from
            // `TextCopy`, or when it has focus. An empty box passes. A box with some text that
            // does not complete its mask cancels the save at the first such box.
            foreach (UdfMap map in _udfMapAll)
            {
                UDFMaskedTextBox maskedTextBox = null;

                if (map.UdfControl is UDFMaskedTextBox)
                {
                    maskedTextBox = (UDFMaskedTextBox)map.UdfControl;
                }

                if (maskedTextBox != null)
                {
                    if (personnelState == ObjectState.New || maskedTextBox.Text != maskedTextBox.TextCopy || maskedTextBox.Focused)
                    {
                        // A masked box with text that does not fill its mask fails validation.
                        cancelArgs.Cancel = maskedTextBox.Text.Length > 0 && !maskedTextBox.MaskCompleted;
                        if (cancelArgs.Cancel)
                        {
                            args.CancelArgs.Cancel = true;
                            return;
                        }
                    }
                }
            }

            // Commits any pending document cell edit before the documents are copied from the
            // grid.
            this.dgvDocuments.EndEdit();
            UpdateDocumentsFromGrid();

            // Custom clearances, triggers and timed clearances are saved in this order. The first
            // failure cancels, and the later grids are not processed.
            bool success = SaveCustomClearancesFromGrid();
            if (!success)
            {
                args.CancelArgs.Cancel = true;
                return;
            }

            success = SavePersonnelTriggersFromGrid();
            if (!success)
            {
                args.CancelArgs.Cancel = true;
                return;
            }

            success = SaveTimedClearancesFromGrid();
            if (!success)
            {
                args.CancelArgs.Cancel = true;
                return;
            }

            // Runs only when either list of missing IDs is non-empty. Timed pairs are matched on
            // `ClearanceID` and custom clearances on `ObjectID`, and only pairs marked for
            // deletion are copied. The second instance is persisted only if it received at least
            // one item.
            if ((_clearancesMissingOnMAS != null && _clearancesMissingOnMAS.Length > 0) || (_customClearancesMissingOnMAS != null && _customClearancesMissingOnMAS.Length > 0))
            {
                // Looks up another instance of the same person by its key; if none is found,
                // nothing is copied or persisted.
                IPersonnel notScheduledInstance = ClientServerConnection.Instance.FindObject(_ourPersonnelObject.ObjectKey, false) as IPersonnel;
                if (notScheduledInstance != null)
                {
                    foreach (object o in _ourPersonnelObject.Container)
                    {
                        PersonnelClearancePairTimed clearPair = o as PersonnelClearancePairTimed;
                        if (clearPair != null)
                        {
                            if (_clearancesMissingOnMAS != null && _clearancesMissingOnMAS.Contains(clearPair.ClearanceID) && clearPair.MarkForDeletion)
                            {
                                notScheduledInstance.Container.Add(clearPair);
                            }
                        }
                        else
                        {
                            PersonnelCustomClearance customPair = o as PersonnelCustomClearance;
                            if (customPair != null && _customClearancesMissingOnMAS != null && _customClearancesMissingOnMAS.Contains(customPair.ObjectID) && customPair.MarkForDeletion)
                            {
                                notScheduledInstance.Container.Add(customPair);
                            }
                        }

                    }
                    if (notScheduledInstance.Container.Count > 0)
                    {
                        ClientServerConnection.Instance.PersistObject(notScheduledInstance, null);
                    }
                }
            }

            // Runs after all grid data has been copied into the object and before the mobile door
            // keys are added.
            ClearCache();

            // The two door selectors are handled in turn, each against its own mobile key on the
            // person.
            SaveMobileDoorKeys(selectionControlDoor1, _ourPersonnelObject.MobileKeyDoor1);
            SaveMobileDoorKeys(selectionControlDoor2, _ourPersonnelObject.MobileKeyDoor2);
        }

        /// <summary>
        /// Runs only when the selected key differs from the one stored in the control's `Tag` and
        /// has at least one value. Pairs for the previous door (`Tag`) are marked for deletion. A
        /// new pair is added for the new door unless its first value is 0 or the door ID is already
        /// in `_mobileDoorDictionary`. Example: `Tag` door 5, key door 8 marks pair 5 and adds pair
        /// 8; key door 0 only marks pair 5.
        /// </summary>
        private void SaveMobileDoorKeys(SelectionControl ctrl, ObjectKey key)
        {
            if (ctrl != null && key != null && (ObjectKey)ctrl.Tag != key && key.Values != null && key.Values.Length != 0)
            {
                IList<IPersonnelDoorMobileKeyPair> keyList = _ourPersonnelObject.DoorMobileKeyList;
                if (keyList != null)
                {
                    for (int index = 0; index < keyList.Count; ++index)
                    {
                        if ((ObjectKey)ctrl.Tag == keyList[index].DoorKey)
                        {
                            keyList[index].MarkForDeletion = true;
                        }
                    }
                }

                if (((int)key.Values[0]) != 0) //0 is none
                {
                    if (!_mobileDoorDictionary.ContainsKey((int)key.Values[0]))
                    {
                        var pair = (PersonnelDoorMobileKeyPair)ClientServerConnection.Instance.CreateObject(typeof(PersonnelDoorMobileKeyPair));
                        pair.DoorID = (int)key.Values[0];
                        _ourPersonnelObject.Container.Add(pair);
                        _mobileDoorDictionary.TryAdd(pair.DoorID, pair);
                    }
                }
            }
        }

        /// <summary>
        /// Commits the clearance grid, and passes at once when it has no rows. Otherwise the date
        /// rules must hold for every row, and then only pairs in the `New` state get their start
        /// and end copied from the cells. A blank cell is stored as `PlatformValues.MinDate`, and
        /// rows for existing pairs are not rewritten here.
        /// </summary>
        private bool SaveTimedClearancesFromGrid()
        {
            dgvClearances.EndEdit();
            if (dgvClearances.Rows.Count == 0)
            {
                return true;
            }

            bool success = ValidateTimedClearances();
            if (!success)
            {
                return false;
            }
            else
            {
                foreach (DataGridViewRow row in this.dgvClearances.Rows)
                {
                    PersonnelClearancePairTimed clearPair = (PersonnelClearancePairTimed)row.Tag;
                    if (clearPair.State == ObjectState.New)
                    {
                        string startSTr = string.Empty;
                        string endStr = string.Empty;

                        if (row.Cells[ClearStartDate.Index].Value != null)
                        {
                            startSTr = (string)row.Cells[ClearStartDate.Index].Value;
                        }
                        if (row.Cells[ClearEndDate.Index].Value != null)
                        {
                            endStr = (string)row.Cells[ClearEndDate.Index].Value;
                        }

                        if (startSTr != string.Empty)
                        {
                            clearPair.StartDateTime = Convert.ToDateTime(startSTr);
                        }
                        else
                        {
                            clearPair.StartDateTime = PlatformValues.MinDate;
                        }

                        if (endStr != string.Empty)
                        {
                            clearPair.EndDateTime = Convert.ToDateTime(endStr);
                        }
                        else
                        {
                            clearPair.EndDateTime = PlatformValues.MinDate;
                        }
                    }
                }
                return true;
            }
        }

        /// <summary>
        /// Every row must have both dates or neither, and the start must not be after the end.
        /// Unparseable text gives a format error. On the first bad row the clearance tab is
        /// selected, the grid is focused, that row's `ErrorText` is set and false is returned; rows
        /// after it are not checked.
        /// </summary>
        private bool ValidateTimedClearances()
        {
            foreach (DataGridViewRow row in this.dgvClearances.Rows)
            {
                if ((Convert.ToString(row.Cells[ClearStartDate.Index].Value) != string.Empty && Convert.ToString(row.Cells[ClearEndDate.Index].Value) == string.Empty)
                    || (Convert.ToString(row.Cells[ClearStartDate.Index].Value) == string.Empty && Convert.ToString(row.Cells[ClearEndDate.Index].Value) != string.Empty))
                {
                    this.personnelTabControl.SelectedTab = this.tabPageClearance;
                    this.dgvClearances.Focus();
                    row.ErrorText = Properties.Resources.ExpiringClearanceDatesNotSet;
                    return false;
                }

                if (Convert.ToString(row.Cells[ClearStartDate.Index].Value) != string.Empty && Convert.ToString(row.Cells[ClearEndDate.Index].Value) != string.Empty)
                {
                    try
                    {
                        if (Convert.ToDateTime(row.Cells[ClearStartDate.Index].Value) > Convert.ToDateTime(row.Cells[ClearEndDate.Index].Value))
                        {
                            this.personnelTabControl.SelectedTab = this.tabPageClearance;
                            this.dgvClearances.Focus();
                            row.ErrorText = Properties.Resources.ExpiringClearanceInvalidDates;
                            return false;
                        }
                    }
                    catch (FormatException)
                    {
                        this.personnelTabControl.SelectedTab = this.tabPageClearance;
                        this.dgvClearances.Focus();
                        row.ErrorText = Properties.Resources.ExpiringClearanceFormatError;
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Sets the trace switch to `Info`, which stays set after the method returns. It writes a
        /// begin line, one line per container item (clearance pair ID, card number or image name,
        /// or the fixed text "UFO" for any other type) and an end line.
        /// </summary>
        private void debugDisplayContainer()
        {
            _traceSwitch.Level = TraceLevel.Info;

            string personLine = string.Format(" Saving begin for person : {0}", _ourPersonnelObject.Name);
            XFTrace(TraceLevel.Info, personLine);

            foreach (object item in _ourPersonnelObject.Container)
            {
                string itemLine = "UFO";

                if (item is PersonnelClearancePairTimed)
                {
                    PersonnelClearancePairTimed clearancePair = (PersonnelClearancePairTimed)item;
                    itemLine = string.Format("  ---saving :: clearPair   ({0})",
                                        clearancePair.ClearanceID.ToString());
                }

                if (item is Credential)
                {
                    Credential card = (Credential)item;
                    itemLine = string.Format("  ---saving :: card   ({0})",
                                        card.CardNumber.ToString());
                }

                if (item is Images)
                {
                    Images image = (Images)item;
                    itemLine = string.Format("  ---saving :: image   ({0})",
                                        image.Name);
                }

                XFTrace(TraceLevel.Info, itemLine);
            }

            personLine = string.Format(" Saving END for person : {0}", _ourPersonnelObject.Name);
            XFTrace(TraceLevel.Info, personLine);
        }

        /// <summary>
        /// Simple test for uniqueness
        /// </summary>
        /// <returns>True if so.</returns>
        private bool IsWindowsPrincipalUnique
        {
            // Searches all personnel for another record (a different `ObjectID`) with the same
            // `WindowsPrincipal` text. Any match shows a message box and yields false, so reading
            // this property has a visible side effect.
            get
            {
                IDataServiceCollection collection = null;

                string filter = "WindowsPrincipal=? and ObjectID!=?";

                object[] filterParameters = new object[] {
                    this.textBoxWindowsPrincipal.Text,
                    _ourPersonnelObject.ObjectID};

                using (collection = ClientServerConnection.Instance.FindCollection(typeof(LanneDex.NextGen.Common.SecurityObjects.Personnel),
                    filter, filterParameters, null, CollectionOptions.FillFromMain | CollectionOptions.NoPaging) as IDataServiceCollection)
                {
                    if (collection != null && collection.Count > 0)
                    {
                        collection.Dispose(); collection = null;
                        string message = string.Format(CultureInfo.CurrentCulture, Properties.Resources.PersonnelWindowsPrincipalNeedsUnique);

                        MessageBox.Show(message, Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }

                    collection.Dispose();
                    collection = null;
                    return true;
                }
            }
        }

        /// <summary>
        /// Make sure we have a valid card for PIN only (this is in the definition for CHUID format in admin)
        /// </summary>
        /// <returns>True if okay.</returns>
        private bool ValidateCredentials()
        {
            // The row count is compared with `_maxCardsPerPerson` unless
            // `_extendMaxCardsPerPerson` is set. For example, a limit of 2 with 3 rows is rejected
            // before any row is inspected.
            bool fOkay = true;

            if (!_extendMaxCardsPerPerson && this.dgvCards.Rows.Count > _maxCardsPerPerson)
            {
                string message = string.Format(CultureInfo.CurrentCulture, Properties.Resources.TooManyCredentials, _maxCardsPerPerson);
                MessageBox.Show(message, Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            int countPINOnlyAccessTypes = 0;

            foreach (DataGridViewRow rowCards in this.dgvCards.Rows)
            {
                // Each row's `Tag` is read as a `Credential`; non-temporary credentials take the
                // person's current name, which `Saving` rebuilt just before.
                Credential cred = rowCards.Tag as Credential;

                if (cred.Temporary == false)
                {
                    // Keep the credential name in step with the person's name.
                    cred.Name = _ourPersonnelObject.Name;
                }

                //Accesstypes returned from the datagrid
                if (cred.AccessType == PersonnelAccessTypes.PINOnly)
                {
                    // PIN-only rules: a second PIN-only credential is refused, the format must be
                    // `HIDCorporate1000`, and the CHUID must parse to a non-zero number. Each
                    // failure shows a message and stops the loop.
                    ++countPINOnlyAccessTypes;

                    #region Make sure PIN only type credentials are allowed/valid
                    if (countPINOnlyAccessTypes > 1)
                    {
                        string message = string.Format(CultureInfo.CurrentCulture, Properties.Resources.OnlyOnePINAccessAllowed);
                        MessageBox.Show(message, Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        fOkay = false;
                        break;
                    }

                    LanneDex.NextGen.Common.SecurityObjects.CHUIDFormat format = this.GetCHUIDFormat(cred.CHUIDFormatID);

                    if (format.CHUIDFormatType != ChuidFormatType.HIDCorporate1000)
                    {
                        string message = string.Format(CultureInfo.CurrentCulture, Properties.Resources.PINAccessHasInvalidCHUID);
                        MessageBox.Show(message, Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        fOkay = false;
                        break;
                    }

                    // pinonly card number cant be zero cause then chuid is null and verify card does not work
                    if (Int64.Parse(cred.CHUID) == 0)
                    {
                        string message = string.Format(CultureInfo.CurrentCulture, Properties.Resources.PINOnlyMustAutoGenerate);
                        MessageBox.Show(message, Properties.Resources.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        fOkay = false;
                        break;
                    }

                    #endregion
                }

                if (fOkay == false)
                {
                    break;
                }
                // Field-length checks run for every credential, PIN-only or not, until the first
                // failure.
                fOkay = this.validateCHUIDFieldLengths(cred);
                if (fOkay == false)
                {
                    break;
                }
            }

            return fOkay;
        }

        /// <summary>
        /// Checks the general fields of the Person form.
        /// </summary>
        /// <returns>True if okay.</returns>
        private bool ValidatePerson()
        {
            //we are checking that the Last name field is not blank or only containing spaces
            string lastname = this.textBoxLastName.Text.TrimEnd(' ');
            // `TrimEnd(' ')` removes only trailing spaces, so a last name made only of spaces
            // counts as missing.
            if (lastname.Length == 0)
            {
                string message = string.Format(CultureInfo.CurrentCulture, Properties.Resources.LastNameMissing);
                this.PersonnelErrorProvider.SetError(this.textBoxLastName, message);
                SetSelectedTabPage(this.textBoxLastName);
                return false;
            }

            // The checks run in a fixed order and stop at the first failure, whose tab page is
            // then selected. `Int6` has its own check, separate from the Int64 boxes.
            if (!this.validateText12())
            {
                SetSelectedTabPage(this.textBoxText12);
                return false;
            }

            if (!this.validateInt6())
            {
                SetSelectedTabPage(this.textBoxInt6);
                return false;
            }

            if (!this.ValidateInt64TextBox(this.textBoxInt1))
            {
                SetSelectedTabPage(this.textBoxInt1);
                return false;
            }

            if (!this.ValidateInt64TextBox(this.textBoxInt2))
            {
                SetSelectedTabPage(this.textBoxInt2);
                return false;
            }

            if (!this.ValidateInt64TextBox(this.textBoxInt3))
            {
                SetSelectedTabPage(this.textBoxInt3);
                return false;
            }

            if (!this.ValidateInt64TextBox(this.textBoxInt4))
            {
                SetSelectedTabPage(this.textBoxInt4);
                return false;
            }

            if (!this.ValidateInt64TextBox(this.textBoxInt5))
            {
                SetSelectedTabPage(this.textBoxInt5);
                return false;
            }

            if (!this.ValidateInt64TextBox(this.textBoxInt7))
            {
                SetSelectedTabPage(this.textBoxInt7);
                return false;
            }

            if (!this.ValidateInt64TextBox(this.textBoxInt8))
            {
                SetSelectedTabPage(this.textBoxInt8);
                return false;
            }

            if (!this.ValidateInt64TextBox(this.textBoxInt9))
            {
                SetSelectedTabPage(this.textBoxInt9);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Set focus to the Tabpage on which the error(s) are
        /// </summary>
        /// <param name="control">The erroneous field</param>
        private void SetSelectedTabPage(Control control)
        {
            // If the control has a parent get the next level up
            while (control.Parent != null)
            {
                // Walks up through every ancestor and selects each `TabPage` found, so with nested
                // tab controls every level is brought into view. A `TabPage`'s parent is expected
                // to be a `TabControl`.
                control = control.Parent;
                // If the parent control is a tabpage then
                // select it in its tabcontrol
                if (control is TabPage)
                {
                    TabControl tc = (TabControl)control.Parent;
                    tc.SelectedTab = (TabPage)control;
                }
            }
        }

        /// <summary>
        /// get the parant tabPage.
        /// </summary>
        /// <param name="control">Control in question.</param>
        /// <returns>the parent tabPage if possible.</returns>
        private TabPage GetParentTabPage(Control control)
        {
            bool finished = false;
            TabPage tabPage = null;
            while (!finished)
            {
                // Starts from the parent, not the control itself, and returns the nearest
                // `TabPage` ancestor.
                control = control.Parent;
                tabPage = control as TabPage;
                if (tabPage != null)
                {
                    return tabPage;
                }
            }
            return tabPage;
        }
        /// <summary>
        /// Extract PIN from textbox to Int32.
        /// </summary>
        /// <returns>Value as Int32. Zero if no PIN and -1 if PIN exists but is invalid format.</returns>
        private int GetPINFromText()
        {
            // Blank text gives 0, and text that cannot be converted to an `Int32` gives -1. For
            // example, "0042" gives 42 and "12a" gives -1.
            int returnValue = 0;
            string textPin = this.textBoxPINGeneralTab.Text;
            if (textPin.Equals(strEmpty))
            {
                return 0;
            }

            try
            {
                returnValue = Convert.ToInt32(textPin, CultureInfo.CurrentCulture);
            }
            catch (Exception)
            {
                // the PIN is invalid, but command processing must continue.. handle this gracefully..
                return -1;
            }

            return returnValue;
        }

        /// <summary>
        /// Validate the length of PIN.
        /// Currently PIN is validated against <link>pinLength</link> and
        /// this is read from Card Access Format for credential form.
        /// This is done for all cases, even though PIN is not divided between two fields here.
        /// </summary>
        private int ValidatePINLength()
        {
            if (this.textBoxPINGeneralTab.Text.Length == 0)
            {
                // Empty text is first replaced with zero in the PIN format, so a blank PIN is
                // treated as 0 from here on.
                this.textBoxPINGeneralTab.Text = String.Format(_PINFormatString, 0);
            }

            string enteredPIN = this.textBoxPINGeneralTab.Text;
            if (enteredPIN.Equals(strEmpty))
            {
                return 0;
            }

            int maxValue = 999;
            int i = 3;
            int iCurrentValue = -1;  // -1 is an invalid PIN value (zero is valid)
            StringBuilder sb = new StringBuilder("999");    // first three digits MUST be numeric

            // The limit is "999" plus one 9 for each digit beyond three: `_pinLength` 4 gives
            // 9999, 6 gives 999999, and 3 or less stays 999.
            while (i++ < this._pinLength)
            {
                sb.Append("9");
            }

            maxValue = int.Parse(sb.ToString(), CultureInfo.CurrentCulture);
            iCurrentValue = this.GetPINFromText();
            string strInvalidPINLengthMessage;

            // A value above the limit sets the error and returns -1. The message box appears only
            // when the General tab, where the PIN box is, is not the selected tab.
            if (iCurrentValue > maxValue)
            {
                strInvalidPINLengthMessage = string.Format(CultureInfo.CurrentCulture, Properties.Resources.InvalidPINSize, this._pinLength);
                this.PersonnelErrorProvider.SetError(this.textBoxPINGeneralTab, strInvalidPINLengthMessage);

                if (this.personnelTabControl.SelectedTab != this.tabPageGeneral)
                {
                    MessageBox.Show(strInvalidPINLengthMessage, Properties.Resources.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                return -1;
            }
            // A negative value, either from a parse failure or a typed negative number, gets the
            // same error but is returned unchanged, so callers still see it as below zero.
            if (iCurrentValue < 0)
            {
                strInvalidPINLengthMessage = string.Format(CultureInfo.CurrentCulture, Properties.Resources.InvalidPINSize, this._pinLength);
                this.PersonnelErrorProvider.SetError(this.textBoxPINGeneralTab, strInvalidPINLengthMessage);

                if (this.personnelTabControl.SelectedTab != this.tabPageGeneral)
                {
                    MessageBox.Show(strInvalidPINLengthMessage, Properties.Resources.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            return iCurrentValue;
        }

        /// <summary>
        /// Shall validate if PIN is valid and matches required format.
        /// </summary>
        /// <returns>True if valid.</returns>
        private bool ValidatePIN()
        {
            bool fOkay = true;

            #region Check the length of PIN..

            // A result below zero fails, zero passes without confirmation, and a positive PIN may
            // need confirmation.
            int iCurrentValue = this.ValidatePINLength();

            if (iCurrentValue < 0)
            {
                fOkay = false;
            }
            else if (iCurrentValue == 0)
            {
                fOkay = true;
            }
            else if (iCurrentValue > 0)
            {
                // The confirmation dialog is shown only when the PIN is hidden and still needs
                // confirming; any result other than OK fails with an error on the PIN box.
                if ((this._displayPin == false) && (this._needPINConfirmation))
                {
                    PINConfirmationForm dlgConfirmOp = new PINConfirmationForm(iCurrentValue, this._displayPin == false, false);
                    dlgConfirmOp.ShowDialog(this);

                    if (dlgConfirmOp.DialogResult != DialogResult.OK)
                    {
                        string invalidConfirmationPin = string.Format(CultureInfo.CurrentCulture, Properties.Resources.InvalidPINConfirmation);
                        this.PersonnelErrorProvider.SetError(this.textBoxPINGeneralTab, invalidConfirmationPin);
                        fOkay = false;
                    }
                }

                // On success the text is reformatted and `DecodedPIN` is set.
                // `_needPINConfirmation` is cleared so a later save does not ask again.
                if (fOkay)
                {
                    this.textBoxPINGeneralTab.Text = String.Format(_PINFormatString, iCurrentValue);
                    _ourPersonnelObject.DecodedPIN = iCurrentValue;
                    this._needPINConfirmation = false;
                    fOkay = true;
                }
            }
            #endregion

            return fOkay;
        }

        /// <summary>
        /// Sets the error provider with template for int 64 value.
        /// </summary>
        /// <param name="result"> Result of validation. </param>
        /// <param name="textBox"> textBox to which validation is done. </param>
        private void SetErrorProviderResultIntegerValidation(IntegerValidation result, LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox textBox)
        {
            string message = strEmpty;
            // `InvalidHex`, `InvalidInteger` and `Overflow` share one message, and `Null` has its
            // own. Any other result leaves the error provider as it was and does not clear it.
            switch (result.ValidationResult)
            {
                case IntegerValidationResult.InvalidHex:
                case IntegerValidationResult.InvalidInteger:
                case IntegerValidationResult.Overflow:
                    message = Properties.Resources.InvalidInt64Value;
                    this.PersonnelErrorProvider.SetError(textBox, message);
                    break;
                case IntegerValidationResult.Null:
                    message = Properties.Resources.NullInt64Value;
                    this.PersonnelErrorProvider.SetError(textBox, message);
                    break;
                default:
                    break;
            }
        }
        #endregion Saving
    }
}
