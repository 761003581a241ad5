using System;
using System.Windows.Forms;
using Diags = System.Diagnostics;
using System.ComponentModel;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using ControlLibrary = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;

namespace LanneDex.NextGen.Client.ClientComponents.Personnel
{
    using CHUIDFormat = LanneDex.NextGen.Common.SecurityObjects.CHUIDFormat;
    public partial class PersonnelEditControl : UserControl, LanneDex.CrossFire.Client.Core.IClientComponentControlBuilder, LanneDex.CrossFire.Client.Core.IClientComponentControlEvents, LanneDex.CrossFire.Common.Interfaces.ICrossfireUserControl
    {
        static PersonnelEditControl()
        {
            // Static state is shared by every instance of the control, so these values are set
            // once per process before any instance is built.
            InvalidCardNumber = -1m;
            _primaryPortraitIndexInComboBox = -1;
            _ProgramEnrollArg = "C ";
            // The license serial number is read once here and reused by all instances.
            _licenseSerialNumber = GetLicenseSerialNumber();
            _customLabelCache = null;
            _lockObject = new object();
            show_noPersonnelViewMessage = true;
            _thePersonnelViews = null;
            _bWiredForPersonnelViewChange = false;
            _nReferenceCount = 0;
            _forceGarbageCollectionCounter = 0;
            CustomDevice25 = "xxx";
            _captureExecutorString = "LanneDex.NextGen.Client.ClientComponents.Personnel.CaptureExecutor";
            _printExecutorString = "LanneDex.NextGen.Client.ClientComponents.Personnel.PrintExecutor";
            _previewExecutorString = "LanneDex.NextGen.Client.ClientComponents.Personnel.PreviewExecutor";
            _enrollExecutorString = "LanneDex.NextGen.Client.ClientComponents.Personnel.EnrollExecutor";
            _smartCardExecutorString = "LanneDex.NextGen.Client.ClientComponents.Personnel.SmartCardExecutor";
            _AssignClearanceExecutorString = "LanneDex.NextGen.Client.ClientComponents.Personnel.AddClearanceExecutor";
            _RemoveClearanceExecutorString = "LanneDex.NextGen.Client.ClientComponents.Personnel.RemoveClearanceExecutor";
            _AssignCustomClearanceExecutorString = "LanneDex.NextGen.Client.ClientComponents.Personnel.AddCustomClearanceExecutor";
            _RemoveCustomClearanceExecutorString = "LanneDex.NextGen.Client.ClientComponents.Personnel.RemoveCustomClearanceExecutor";
            _DeleteCustomClearanceExecutorString = "LanneDex.NextGen.Client.ClientComponents.CustomClearanceClientComponent.DeleteExecutor";
            _AttachDocumentsExecutorString = "LanneDex.NextGen.Client.ClientComponents.Personnel.AssignDocumentsExecutor";
            _ViewDocumentsExecutorString = "LanneDex.NextGen.Client.ClientComponents.Personnel.ViewDocumentsExecutor";
            _traceSwitch = new Diags.TraceSwitch("PersonnelEditor", "PersonnelEdit Trace Switch");
            FilterIndex = 1;
        }

        #region UDF Mapping Declarations
        partial struct UdfMap
        {
            public UdfMap(LanneDex.CrossFire.Common.Objects.FieldDescriptor Fd, Control UdfControl)
            { _fd = Fd; _udfControl = UdfControl; }

            public LanneDex.CrossFire.Common.Objects.FieldDescriptor Fd { get { return _fd; } }
            public Control UdfControl { get { return _udfControl; } }
        }

        private partial class NonUdfMap
        {
            public NonUdfMap(Control theControl, string Fn)
            { _fieldName = Fn; _nonUdfControl = theControl; }

            /// <summary>
            /// Field name of the field in a personnel or partition object
            /// </summary>
            public string Fn { get { return _fieldName; } }
            public Control TheControl { get { return _nonUdfControl; } }
        }

        /// <summary>
        /// Information needed to re-map the selected resource to the proper control
        /// </summary>
        partial struct MapOldResourceToNewResource
        {
            public MapOldResourceToNewResource(string oldControlName, Control newControl)
            { _oldControlName = oldControlName; _newControl = newControl; }

            public string OldControlName { get { return _oldControlName; } }
            public Control NewControl { get { return _newControl; } }
        }
        #endregion


        /// <summary>
        /// Encapsulates the details of how to save and load a control that does not interact normally with databinding
        /// </summary>
        private abstract partial class UnboundControl : NonUdfMap
        {
            #region Construction
            public UnboundControl(Control theControl, string Fn, Func<LanneDex.CrossFire.Common.DataServiceLayer.DataServiceObject, Control, bool> doSave, Func<LanneDex.CrossFire.Common.DataServiceLayer.DataServiceObject, Control, bool> doLoad)
                : base(theControl, Fn)
            {
                _doSave = doSave;
                _doLoad = doLoad;
            }
            #endregion
        }

        /// <summary>
        /// Classifies all checkbox controls that are not standard though CalcUpdateSettings
        /// </summary>
        private partial class UnboundCheckboxControl : UnboundControl
        {
            #region Construction
            public UnboundCheckboxControl(Control theControl, string Fn, Func<LanneDex.CrossFire.Common.DataServiceLayer.DataServiceObject, Control, bool> doSave = null, Func<LanneDex.CrossFire.Common.DataServiceLayer.DataServiceObject, Control, bool> doLoad = null)
                : base(theControl, Fn, doSave, doLoad)
            {
                // IsAssignableFrom is called on the runtime type of the control, so this passes
                // only when that type is ControlLibrary.CheckBox itself or one of its base types.
                // A subclass of CheckBox would be rejected. The cast below relies on this check
                // having passed.
                if (!(TheControl.GetType().IsAssignableFrom(typeof(ControlLibrary.CheckBox))))
                    throw new ArgumentException("Control must be a checkbox.");

                _checkBox = (ControlLibrary.CheckBox)TheControl;
            }
            #endregion

            #region Control specific
            /// <summary>
            /// A custom save delegate replaces the default behaviour completely, and its result is
            /// returned as it stands. The default path always reports success.
            /// </summary>
            public override bool Save(LanneDex.CrossFire.Common.DataServiceLayer.DataServiceObject dataObject)
            {
                // If custom load/save functionality is required for the control, just allow that to replace the
                // full functionality of this method.
                if (_doSave == null)
                    dataObject.Property[Fn] = _checkBox.Checked;
                else
                    return _doSave(dataObject, TheControl);
                return true;
            }

            /// <summary>
            /// The default load unboxes the property as bool, so a null or non-bool value throws an
            /// exception here. A custom load delegate avoids this.
            /// </summary>
            public override bool Load(LanneDex.CrossFire.Common.DataServiceLayer.DataServiceObject dataObject)
            {
                // If custom load/save functionality is required for the control, just allow that to replace the
                // full functionality of this method.
                if (_doLoad == null)
                    _checkBox.Checked = (bool)dataObject.Property[Fn];
                else
                    return _doLoad(dataObject, TheControl);

                return true;
            }
            #endregion
        }

        private void ExpirationDateTime_OnLocalValidation(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The error is cleared first, so an error from an earlier invalid value does not
            // remain once the value becomes valid.
            PersonnelErrorProvider.SetError(dateTimePickerExpirationDateTime, null);

            DateTime activationExpirationDate = dateTimePickerExpirationDateTime.Value;
            if (!ValidateActivationExpirationDate(activationExpirationDate))
            {
                string errorMsg = String.Format(System.Globalization.CultureInfo.CurrentCulture, LanneDex.NextGen.Client.ClientComponents.Properties.Resources.InvalidExpirationDate,
                    minActivationExpirationTimeValue.ToString(System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat),
                    maxActivationExpirationTimeValue.ToString(System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat));
                
                PersonnelErrorProvider.SetError(dateTimePickerExpirationDateTime, errorMsg);
            }
        }

        private void dateTimeActivationDate_ValueChanged(object sender, EventArgs e)
        {
            if (dgvCards.SelectedRows.Count == 1)
            {
                Credential credential = dgvCards.SelectedRows[0].Tag as Credential;
                // While the change comes from badge printing, the credential is left alone, so
                // that programmatic picker updates do not write back into the card.
                if (credential != null && !_changedFromBadgePrint)
                {
                    ControlLibrary.DateTimePicker dateTimePicker = sender as ControlLibrary.DateTimePicker;
                    // If the sender is not a ControlLibrary.DateTimePicker, the as-cast gives null
                    // and this line throws.
                    credential.ActivationDateTime = dateTimePicker.Value;
                    // The expired flag and the grid status depend on both dates, so they are
                    // recalculated on every change to either picker.
                    checkBoxExpired.Checked = credential.IsExp;
                    
                    //Update the credential cell in the grid
                    DataGridViewRow row = dgvCards.SelectedRows[0];
                    row.Cells[_colCardsStatus].Value = GetCardStatus(credential);
                }
            }
        }

        private void dateTimeExpirationDate_ValueChanged(object sender, EventArgs e)
        {
            if (dgvCards.SelectedRows.Count == 1)
            {
                Credential credential = dgvCards.SelectedRows[0].Tag as Credential;
                if (credential != null && !_changedFromBadgePrint)
                {
                    ControlLibrary.DateTimePicker dateTimePicker = sender as ControlLibrary.DateTimePicker;
                    credential.ExpirationDateTime = dateTimePicker.Value;
                    checkBoxExpired.Checked = credential.IsExp;

                    //Update the credential cell in the grid
                    DataGridViewRow row = dgvCards.SelectedRows[0];
                    row.Cells[_colCardsStatus].Value = GetCardStatus(credential);
                }
            }
        }

        private void updateCHUIDs()
        {
            foreach (DataGridViewRow row in dgvCards.SelectedRows)
            {
                Credential card = row.Tag as Credential;
                updateCHUID(card);
            }
            
        }

        /// <summary>
        /// Using a cached load for the chufformat table, get formats for the given id.
        /// </summary>
        /// <param name="id">Object id of the CHUID format.</param>
        /// <returns>The matching CHUID format, or null.</returns>
        private CHUIDFormat GetCHUIDFormat(int id)
        {
            // The CHUID format collection is loaded once, on first use, and then kept for the life
            // of the control. Only enabled, non-template formats are included, so a disabled or
            // template id gives null.
            if (_collectionCHUIDFormats == null)
            {
                // Create the metric filter expression for this control.
				string filter = "Enabled!=0 and Template = 0";

                _collectionCHUIDFormats = CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.FindCollection(typeof(CHUIDFormat),
                                                                                                                               filter) as
                    CrossFire.Common.DataServiceLayer.IDataServiceCollection;
            }

            // Each call is a linear scan of the cached collection. A missing id returns null,
            // which callers treat as no access or as a failed validation.
            if (_collectionCHUIDFormats != null && _collectionCHUIDFormats.DataView != null)
            {
                foreach (CHUIDFormat dataObject in _collectionCHUIDFormats)
                {
                    int rowId = dataObject.ObjectID;
                    if (rowId == id)
                        return dataObject;
                }
            }
            return null;
        }

        /// <summary>
        /// Updates and shows CHUID according to the format in the selected CHUID.
        /// </summary>
        private void updateCHUID(Credential card)
        {
            int chufId = card.CHUIDFormatID;
            string specifier = getFormatSpecifier(card.CHUIDFormatID);
            // An empty specifier means the format gives nothing to build a CHUID from, so the card
            // and the textbox are left unchanged.
            if (specifier.Length == 0)
                return;


            card.UpdateCHUID(_MinChuidLength, specifier);
            // PIN-only cards display nothing in the CHUID box or its tooltip, even though
            // UpdateCHUID has already run on the card.
            if (card.AccessType == LanneDex.NextGen.Common.SecurityObjectDefinitions.PersonnelAccessTypes.PINOnly)
            {
                if (textBoxCHUID.FormToolTip != null)
                    textBoxCHUID.FormToolTip.SetToolTip(textBoxCHUID, strEmpty);

                textBoxCHUID.Text = strEmpty;
            }
            else
            {
                textBoxCHUID.Text = card.DisplayableCHUID;

                if (textBoxCHUID.FormToolTip != null)
                    textBoxCHUID.FormToolTip.SetToolTip(textBoxCHUID, card.CHUID);
            }
        }

        /// <summary>
        /// Validates the contents of the CHUID against the current personnel's card number for the currently selected credential and the CHUID's uniqueness.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnValidateCHUID_Click(object sender, EventArgs e)
        {
            if (dgvCards.SelectedRows.Count == 0)
                return;

            // If not saved, then we need to validate. Validation is controled by the saving state.
            if (_bSaved)
                return;

            // Access type is implicit in the chuid format.
            int objectId = ((Credential)dgvCards.SelectedRows[0].Tag).ObjectID;
            int chuidFormatId = ((Credential)dgvCards.SelectedRows[0].Tag).CHUIDFormatID;

            // Get the id specific CHUID format from the cache
            CHUIDFormat chf = GetCHUIDFormat(chuidFormatId);
            if (chf == null)
            {
                string error = string.Format(System.Globalization.CultureInfo.CurrentCulture, LanneDex.NextGen.Client.ClientComponents.Properties.Resources.NoAccessToCHUIDFormat);
                MessageBox.Show(error, LanneDex.NextGen.Client.ClientComponents.Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            Credential card =  (Credential)dgvCards.SelectedRows[0].Tag;

            // Pending grid edits are committed and the controls are saved before the CHUID is
            // rebuilt, so that the check sees the values the user has entered.
            if(_countCredentials > 0 || _countTotalCredentials > 0)
                CredentialBindingSource.EndEdit();

            // save these models, and update the chuid based upon the current data.
            SaveControls(this.personnelTabControl);

            // Update current and compare.
            updateCHUID(card);

            // Validate card number
            bool chufValidated = validateField(CredentialFieldId.CardNumber, (ulong)card.CardNumber, chf, objectId);
            if (!chufValidated)
                return;

            // Validate duplicates
            chufValidated = ValidateCHUIDUniqueness(card.CHUID, objectId, card.AccessType);
            if (chufValidated)
            {
                string chuidRefForMsg = string.Empty;
                if (CrossFire.Common.Misc.Utility.IsPartitionedSystem())
				{
					// An empty textbox means a PIN-only card, whose CHUID is not displayed, so a
					// message is used that does not quote the CHUID.
					if (textBoxCHUID.Text.Length > 0)
						chuidRefForMsg = string.Format(System.Globalization.CultureInfo.CurrentCulture, LanneDex.NextGen.Client.ClientComponents.Properties.Resources.CHUIDNotDuplicatePartition, textBoxCHUID.Text);
					else
						chuidRefForMsg = string.Format(System.Globalization.CultureInfo.CurrentCulture, LanneDex.NextGen.Client.ClientComponents.Properties.Resources.CHUIDNotDuplicatePINOnlyPartition);
				}
				else
				{
					if (textBoxCHUID.Text.Length > 0)
						chuidRefForMsg = string.Format(System.Globalization.CultureInfo.CurrentCulture, LanneDex.NextGen.Client.ClientComponents.Properties.Resources.CHUIDNotDuplicate, textBoxCHUID.Text);
					else
						chuidRefForMsg = string.Format(System.Globalization.CultureInfo.CurrentCulture, LanneDex.NextGen.Client.ClientComponents.Properties.Resources.CHUIDNotDuplicatePINOnly);
				}

				MessageBox.Show(chuidRefForMsg, LanneDex.NextGen.Client.ClientComponents.Properties.Resources.CHUIDValidationCompletedWithoutErrors, MessageBoxButtons.OK, MessageBoxIcon.Information);
				PersonnelErrorProvider.SetError(textBoxCHUID, null);
			}
		}

		/// <summary>
		/// Checks to make sure the given CHUID is unique for the given objectId and access type
		/// </summary>
		/// <param name="chuid">The CHUID to check</param>
		/// <param name="objectId">The objectId of the personnel the CHUID will belong to</param>
		/// <param name="accessType">The access type of the CHUID object to check for for association with the ObjectId</param>
		/// <returns>True if the CHUID is unique; false if there is a duplicate.</returns>
		public bool ValidateCHUIDUniqueness(string chuid, int objectId, LanneDex.NextGen.Common.SecurityObjectDefinitions.PersonnelAccessTypes accessType)
		{
			int chuidCount = 0;

			// Check if the unassigned card that user is trying to save has the same CHUID as any other unassigned card and generate an error message if
			// there are multiple unassigned cards with the same CHUID.
			foreach (DataGridViewRow row in this.dgvCards.Rows)
			{
				Credential dataItems = (Credential)row.Tag;

				// check against unassigned cards in UI for duplicate CHUIDs only if the current selected card is unassigned
				if (dataItems.ObjectID == 0)
				{
					if (dataItems.CHUID == chuid)
					{
						chuidCount++;
						if (chuidCount > 1)
						{
							string error = string.Format(System.Globalization.CultureInfo.CurrentCulture, LanneDex.NextGen.Client.ClientComponents.Properties.Resources.DuplicateCHUID, objectId, chuid);
							MessageBox.Show(error, LanneDex.NextGen.Client.ClientComponents.Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
							return false;
						}
					}
				}
			}

			bool isUnique = false;
			string filter = "CHUID = ? and AccessType = ? and ObjectID != ?";
			// The parameters bind positionally to the three '?' placeholders in the filter, so
			// their order must match: CHUID, then AccessType, then ObjectID. Excluding the
			// record's own ObjectID stops a saved card from counting as its own duplicate.
			object[] parameters = new object[3] { chuid, accessType, objectId };

			bool checkForDuplicateCHUIDsInOtherPartitions = false;

			// if this is a multi-server environment and BackgroundParallelSynchronization is not configured at the master server
			if (TORLEVO.Enterprise.Common.Services.ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized &&
				 TORLEVO.Enterprise.Common.Services.ApplicationServerClient.Instance.ApplicationServer.IsMasterApplicationServer)
				checkForDuplicateCHUIDsInOtherPartitions = true;

			// check for duplicate CHUIDs in other partitions
			if (checkForDuplicateCHUIDsInOtherPartitions)
			{
				// The partition clause is appended after the parameterised part and opens a
				// parenthesis that is closed after the loops, so the partition terms are ORed
				// together and then ANDed with the CHUID match. For partition 5 whose server is
				// also responsible for 7, with global partition 1, the suffix reads " and
				// (PartitionID = 5 or PartitionID = 7 or PartitionID = 1 )".
				filter += String.Format(" and (PartitionID = {0}", _ourPersonnelObject.PartitionID);

				TORLEVO.Enterprise.Common.Services.CoreApplicationServer appServer = TORLEVO.Enterprise.Common.Services.ApplicationServerClient.Instance.FindResponsibleApplicationServer(_ourPersonnelObject.PartitionID);

				// include responsible partitions
				for (int i = 0; i < appServer.PartitionResponsibilities.Count; i++)
				{
					// The own partition is already the first term of the group, so it is skipped
					// here to avoid listing it twice.
					if (appServer.PartitionResponsibilities[i] != _ourPersonnelObject.PartitionID)
						filter += String.Format(" or PartitionID = {0}", appServer.PartitionResponsibilities[i]);
				}

				// include global partitions
				for (int i = 0; i < TORLEVO.Enterprise.Common.Services.CoreAppServerPartitions.GlobalPartitions.Length; i++)
				{
					filter += String.Format(" or PartitionID = {0} ", TORLEVO.Enterprise.Common.Services.CoreAppServerPartitions.GlobalPartitions[i].ToString());
				}

				filter += ")";
			}

			CrossFire.Common.DataServiceLayer.DataServiceCollection result = CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.FindCollection(typeof(Credential), filter, parameters, null, CrossFire.Common.Core.CollectionOptions.QueryTimeOut |
					CrossFire.Common.Core.CollectionOptions.SuppressUIErrorMessage) as CrossFire.Common.DataServiceLayer.DataServiceCollection;
			// If the query returns no collection, isUnique stays false, so a failed lookup is
			// reported as a duplicate rather than passed as unique.
			if (result != null)
			{
				if (result.Count == 0)
					isUnique = true;
				result.Dispose();
			}

			if (!isUnique)
			{
				if (accessType == LanneDex.NextGen.Common.SecurityObjectDefinitions.PersonnelAccessTypes.PINOnly)
				{
					// Show error message informing that PIN-Only is already being used.
					string error = string.Format(System.Globalization.CultureInfo.CurrentCulture, LanneDex.NextGen.Client.ClientComponents.Properties.Resources.DuplicatePINOnly);
					MessageBox.Show(error, LanneDex.NextGen.Client.ClientComponents.Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
					PersonnelErrorProvider.SetError(textBoxCHUID, error);
				}
				else
				{
					string error = string.Format(System.Globalization.CultureInfo.CurrentCulture, LanneDex.NextGen.Client.ClientComponents.Properties.Resources.DuplicateCHUID, objectId, chuid);
					MessageBox.Show(error, LanneDex.NextGen.Client.ClientComponents.Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
					PersonnelErrorProvider.SetError(textBoxCHUID, error);
				}
			}

			return isUnique;
		}

        /// <summary>
        /// Validates fields in the credential for use in a chuid, where the field is a textbox.
        /// </summary>
        /// <param name="card">The card </param>
        /// <returns></returns>
        private bool validateCHUIDFieldLengths(Credential card)
        {
            int chufIndex = card.CHUIDFormatID;

            // Are there any cards?
            if (chufIndex <= 0)
            {
                // Error.
                string error = string.Format(System.Globalization.CultureInfo.CurrentCulture, LanneDex.NextGen.Client.ClientComponents.Properties.Resources.InvalidCHUIDFormat);
                PersonnelErrorProvider.SetError(dgvCards, error);
                MessageBox.Show(error, LanneDex.NextGen.Client.ClientComponents.Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // Validate the fields based upon the CHUIDFormatID
            int result = card.ValidateCHUIDFieldLengths();
            // Return codes: -2 means the access type has no lengths to check, a value of zero or
            // more is the CredentialFieldId of the field that is too long, and any other negative
            // value means all fields fit.
            if (result == -2)
                return true;    // no field lengths to validate for current card access type

            if (result > -1)
            {
                // Error
                CredentialFieldId fieldId = (CredentialFieldId)result;
                string strTooLong = string.Format(System.Globalization.CultureInfo.CurrentCulture,
                                   LanneDex.NextGen.Client.ClientComponents.Properties.Resources.FieldTooLong2,
                                   card.ObjectID, fieldId);
                MessageBox.Show(strTooLong,
                                LanneDex.NextGen.Client.ClientComponents.Properties.Resources.Error,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // Update the textbox's contents with the new CHUID.
            updateCHUID(card);

            return true;
        }

        /// <summary>
        /// Validates a single field against the given chuid format.
        /// </summary>
        /// <param name="fieldId">Credential member as an id. Will convert to untranslated during validation.</param>
        /// <param name="fieldValue">current value in control about to be converted to string.</param>
        /// <param name="CHUIDFormatID">CHUIDFormatID.</param>
        /// <returns></returns>
        private bool validateField(CredentialFieldId fieldId, object fieldValue, int CHUIDFormatID)
        {
            // First some sanity checks, do not allow validate to run if we are in the middle of a save.
            // This check keeps the chufFormat calls minimized if multiple changes are happening at once.
            if (_bSaved)
                return true;

            // Only valid if this field is in the CHUID format.
            bool fieldInCHUID = IsFieldInCHUID(CHUIDFormatID, fieldId);

            // Default the value if no format
            bool validatedFormat = true;

            // If the field is in the CHUID, then perform the checks.
            if (fieldInCHUID)
            {
                CHUIDFormat chf = GetCHUIDFormat(CHUIDFormatID);
                // This overload expects fieldValue to already be a string. Any other type makes
                // the cast throw.
                string stringFieldValue = (string)fieldValue;
                validatedFormat = validateCHUIDFieldLengthX(fieldId, stringFieldValue, chf);
            }

            return validatedFormat;
        }

        /// <summary>
        /// Validates a numeric field against the given CHUID format and reports an error when it is too long.
        /// </summary>
        /// <param name="fieldId"></param>
        /// <param name="fieldValue"></param>
        /// <param name="chf"></param>
        /// <param name="objectId"></param>
        /// <returns></returns>
        private bool validateField(CredentialFieldId fieldId, ulong fieldValue, CHUIDFormat chf, int objectId)
        {
            // The value is formatted as plain decimal digits, so its length is its digit count.
            // For example, 12345 has 5 digits and fails a field whose length is 4.
            string fieldString = string.Format(System.Globalization.CultureInfo.CurrentCulture, "{0}", fieldValue);
            bool validatedFormat = validateCHUIDFieldLengthX(fieldId, fieldString, chf);
            if (!validatedFormat)
            {
                // Error
                string strTooLong = string.Format(System.Globalization.CultureInfo.CurrentCulture,
                    LanneDex.NextGen.Client.ClientComponents.Properties.Resources.FieldTooLong2,
                    objectId, fieldId);

                MessageBox.Show(strTooLong,
                                LanneDex.NextGen.Client.ClientComponents.Properties.Resources.Error,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return validatedFormat;
        }
        /// <summary>
        /// Validates the length of the given field value against the card's CHUID format and flags the control when it is too long.
        /// </summary>
        /// <param name="control"></param>
        /// <param name="fieldId"></param>
        /// <param name="fieldValue"></param>
        /// <param name="card"></param>
        /// <returns></returns>
        private bool validateCHUIDFieldLength(Control control, CredentialFieldId fieldId, string fieldValue, Credential card)
        {
            // First some sanity checks, do not allow validate to run if we are in the middle of a save.
            // This check keeps the chufFormat calls minimized if multiple changes are happening at once.
            if (_bSaved)
                return true;

            int chufIndex = card.CHUIDFormatID;
            CHUIDFormat chf = GetCHUIDFormat(chufIndex);

            try
            {
                bool validatedFormat = validateCHUIDFieldLengthX(fieldId, fieldValue, chf);

                if (!validatedFormat) // Error
                {
                    string strTooLong = string.Format(System.Globalization.CultureInfo.CurrentCulture,
                                                                LanneDex.NextGen.Client.ClientComponents.Properties.Resources.FieldTooLong);

                    PersonnelErrorProvider.SetError(control, strTooLong);
                }

                return validatedFormat;
            }
            finally
            {
                // The cached collection builds a new format object on each read, so the one
                // returned here is this call's own.
                if (chf != null)
                    chf.Dispose();
            }
        }

        bool validateCHUIDFieldLengthX(CredentialFieldId fieldId, string fieldValue, CHUIDFormat chf)
        {
            // A missing format counts as a failure, not as a pass.
            if (chf == null)
                return false;

            ChuidFormatsInMem chufFormat = getChuidFormatFromId(chf.ObjectID);
            foreach (ChuidFieldInfo fieldInfo in chufFormat._chuidFields)
            {
                CredentialFieldId crdFieldIdEnum = fieldInfo._fieldId;
                // Only the first entry for the field is checked. A field that does not appear in
                // the format passes for any length.
                if (crdFieldIdEnum == fieldId)
                {
                    int length = fieldInfo._fieldLength;
                    if (fieldValue.Length > length)
                        return false;
                    else
                        break;
                }
            }

            return true;
        }

        #region Local Functions

        /// <summary>
        /// Validates all textboxes for their validation to be completed. These textboxes
        /// don't have any indication of unvalidated data if the controls are clicked because
        /// there is no 'ValidateContents' virtual method to execute.
        /// </summary>
        /// <returns>True, when no unvalidated data.</returns>
        private bool checkUnvalidatedTextFields()
        {
            // Flag to indicate success of the entire method..
            bool bOk = true;
            // Nothing is checked when no card is selected or the grid is empty. Otherwise the
            // check stops at the first field that fails to parse, and that field is left flagged
            // by its check method.
            if (_CardSelected == false || dgvCards.Rows.Count == 0)
                return true;

            // VALIDATION: IssueCode
            string retString = checkInt32(textBoxIssueCode.Text, textBoxIssueCode);
            if (retString != null)
            {
                return false;
            }

            // VALIDATION: FacilityCode
            retString = checkInt64(textBoxFacilityCode.Text, textBoxFacilityCode);
            if (retString != null)
            {
                return false;
            }

            // VALIDATION: AgencyCode
            retString = checkInt64(textBoxAgencyCode.Text, textBoxAgencyCode);
            if (retString != null)
            {
                return false;
            }

            // VALIDATION: CredentialIssue
            retString = checkInt64(textBoxCredentialIssue.Text, textBoxCredentialIssue);
            if (retString != null)
            {
                return false;
            }

            // VALIDATION: SystemCode
            retString = checkInt64(textBoxSystemCode.Text, textBoxSystemCode);
            if (retString != null)
            {
                return false;
            }

            // VALIDATION: CredentialSeries
            retString = checkInt64(textBoxCredentialSeries.Text, textBoxCredentialSeries);
            if (retString != null)
            {
                return false;
            }

            // VALIDATION: CardInt1
            retString = checkInt64(textBoxCardInt1.Text, textBoxCardInt1);
            if (retString != null)
            {
                return false;
            }

            // VALIDATION: CardInt2
            retString = checkInt64(textBoxCardInt2.Text, textBoxCardInt2);
            if (retString != null)
            {
                return false;
            }

            // VALIDATION: CardInt3
            retString = checkInt64(textBoxCardInt3.Text, textBoxCardInt3);
            if (retString != null)
            {
                return false;
            }

            // VALIDATION: CardInt4
            retString = checkInt64(textBoxCardInt4.Text, textBoxCardInt4);
            if (retString != null)
            {
                return false;
            }

            // VALIDATION: HMAC
            retString = checkInt64(textBoxHMAC.Text, textBoxHMAC);
            if (retString != null)
            {
                return false;
            }

            // VALIDATION: AssociationCategory
            retString = checkInt64(textBoxAssociationCategory.Text, textBoxAssociationCategory);
            if (retString != null)
            {
                return false;
            }

            // VALIDATION: OrganizationalCategory
            retString = checkInt64(textBoxOrganizationalCategory.Text, textBoxOrganizationalCategory);
            if (retString != null)
            {
                return false;
            }

            // VALIDATION: OrganizationalIdentifier
            retString = checkInt64(textBoxOrganizationalIdentifier.Text, textBoxOrganizationalIdentifier);
            if (retString != null)
            {
                return false;
            }

            // VALIDATION: PersonnelIdentifier
            retString = checkInt64(textBoxPersonnelIdentifier.Text, textBoxPersonnelIdentifier);
            if (retString != null)
            {
                return false;
            }

            return bOk;
        }

        /// <summary>
        /// Generates a unique random PIN for the selected cards.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAutoGenPINOnly_Click(object sender, EventArgs e)
        {
            int len = CCureSystemVariables.GetSystemVariableInt("Personnel", "PINLength", 3, false);
            int objectId = 0;
            // When several rows are selected, the PIN is checked for uniqueness against the object
            // id of the last selected card only. With no selection, the id stays 0.
            foreach (DataGridViewRow row in dgvCards.SelectedRows)
            {
                Credential card = (Credential)row.Tag;
                objectId = card.ObjectID;
            }
            Cursor = System.Windows.Forms.Cursors.WaitCursor;

            int pin = ClientUtilities.CommonObjectUtilities.generateUniqueRandomPIN(len, objectId);

            Cursor = System.Windows.Forms.Cursors.Arrow;
            // A PIN of 0 means no unique PIN was found, and nothing is changed.
            if (pin != 0) // Found It!
            {
                PINConfirmationForm pinConfirm = new PINConfirmationForm(pin, false, true);
                pinConfirm.ShowDialog(this);

                string strPIN = pin.ToString(System.Globalization.CultureInfo.CurrentCulture);
                this.textBoxPINCredentialTab.Text = strPIN;
                // When the general PIN setting is on, the same PIN also replaces the person's
                // general PIN, after a warning.
                if (_useGeneralPinSysop)
                {
                    //Prompt to override personnel general PIN
                    string overwritePINWarning = string.Format(System.Globalization.CultureInfo.CurrentCulture, LanneDex.NextGen.Client.ClientComponents.Properties.Resources.OverwritePINWarning);
                    MessageBox.Show(overwritePINWarning, LanneDex.NextGen.Client.ClientComponents.Properties.Resources.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    this._ourPersonnelObject.DecodedPIN = pin;
                    this.textBoxPINGeneralTab.Text = strPIN;
                } // _useGeneralPinSysop
                // The user has already been shown the generated PIN, so it does not need to be
                // confirmed again.
                _needPINConfirmation = false;

                foreach (DataGridViewRow row in dgvCards.SelectedRows)
                {
                    // The card number column shows the PIN label instead of a number for cards
                    // that use a PIN.
                    row.Cells[_colCardsCardNumber].Value = string.Format(System.Globalization.CultureInfo.CurrentCulture, LanneDex.NextGen.Client.ClientComponents.Properties.Resources.PIN);
                    Credential card = (Credential)row.Tag;
                    card.DecodedPIN = pin;
                    updateCHUID(card);
                }
            }
        }

        /// <summary>
        /// Generates a unique random card number whose length is taken from the card's CHUID format.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnGenRndCardNum_Click(object sender, EventArgs e)
        {
            // Random card numbers are not generated for template personnel.
            if (_ourPersonnelObject.Template)
                return;

            // get card length from CHUID format selected
            int cardSize = MAX_IMAGES;

            if (dgvCards.SelectedRows.Count > 0)
            {
                DataGridViewRow rowSel = dgvCards.SelectedRows[0];
                if (rowSel == null) return;

                var card = rowSel.Tag as Credential;
                // The card number length is taken from the card's CHUID format. If the format has
                // no card number field, MAX_IMAGES is used as the length.
                foreach (ChuidFieldInfo theField in getChuidFormatFromId(card.CHUIDFormatID)._chuidFields)
                {
                    CredentialFieldId fieldId = theField._fieldId;
                    if (fieldId.ToString() == _CardNumberUntranslatedKeyString)
                    {
                        cardSize = theField._fieldLength;
                        break;
                    }
                }

                string cardNumber = Credential.generateUniqueRandomCardNumber(cardSize, card.ObjectID);
                // An empty result means no unique number was found, and the cell keeps its old
                // value.
                if (cardNumber != "")
                    rowSel.Cells[_colCardsCardNumber].Value = cardNumber;
            }
        }
        #endregion
    }
}
