using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;

namespace LanneDex.NextGen.Client.ClientComponents.Personnel
{
    // The editor's event handlers and helpers that its designer parts and methods wire and call,
    // written from the controls they are wired to and the methods beside them.
    public partial class PersonnelEditControl
    {
        // Personnel views changed or deleted on the server: the cached views are read afresh on next use.
        private static void PersonnelViewChanged(object sender, EventArgs e)
        {
            lock (_lockObject)
            {
                _thePersonnelViews = null;
            }
        }

        private void PersonnelEditControl_Leave(object sender, EventArgs e)
        {
            UpdateImagesFromGrid();
        }

        // The portrait grid is picked by whole rows (remove acts on the selected rows), and the
        // editor opens on its first tab.
        private void LayoutControl()
        {
            dgvPortraits.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            personnelTabControl.SelectedIndex = 0;
        }

        private void personnelTabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Opening the badging tab writes the portrait grid's edits back to the image objects,
            // so its portrait list shows them.
            if (personnelTabControl.SelectedTab == tabPageBadging)
            {
                UpdateImagesFromGrid();
                UpdateSelectImageComboBox();
            }
        }

        #region Portraits
        // Captures an image through the capture utility (as the image editor does); the JPEG
        // bytes, or null when the capture was cancelled.
        private byte[] CaptureImage(string imageTypeName)
        {
            CCUREIDCapture.CaptureUtility capture = new CCUREIDCapture.CaptureUtility();
            System.Drawing.Bitmap bitmap = null;
            CCUREIDCapture.ICaptureForm captureForm = capture.Capture(imageTypeName);
            captureForm.FormClosed += (s, e) => bitmap = capture.HandleCaptureForm_FormClosed(s, e);
            IniFileLib.ParamsDat paramDat = new IniFileLib.ParamsDat();
            paramDat.caption = imageTypeName;
            paramDat.imageTypeName = imageTypeName;
            paramDat.cardNum = "0";
            paramDat.fileName = "";
            paramDat.Write();
            captureForm.ShowDialog(this);
            (captureForm as IDisposable)?.Dispose();
            if (bitmap == null) return null;
            using (bitmap)
            using (var stream = new System.IO.MemoryStream())
            {
                bitmap.Save(stream, System.Drawing.Imaging.ImageFormat.Jpeg);
                return stream.ToArray();
            }
        }

        private void dgvPortraits_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // The primary check box commits at once, so CellValueChanged sees the new value.
            if (e.RowIndex >= 0 && e.ColumnIndex == _colPrimary)
            {
                dgvPortraits.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        private void dgvPortraits_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex != _colPrimary) return;
            // Only one portrait is primary: checking one clears the others.
            if ((dgvPortraits.Rows[e.RowIndex].Cells[_colPrimary].Value as bool?) == true)
            {
                foreach (DataGridViewRow row in dgvPortraits.Rows)
                {
                    if (row.Index != e.RowIndex && (row.Cells[_colPrimary].Value as bool?) == true)
                    {
                        row.Cells[_colPrimary].Value = false;
                    }
                }
            }
            UpdateImagesFromGrid();
            pBoxImageTabPortrait.Image = this.GetPrimaryImage(ImageType.Portrait);
        }

        private void dgvPortraits_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            Images imageObject = e.RowIndex >= 0 ? dgvPortraits.Rows[e.RowIndex].Tag as Images : null;
            if (imageObject != null && imageObject.Image != null)
            {
                using (var stream = new System.IO.MemoryStream(imageObject.Image))
                {
                    pBoxImageTabPortrait.Image = new System.Drawing.Bitmap(System.Drawing.Image.FromStream(stream));
                }
            }
        }

        private void BtnAddPortrait_Click(object sender, EventArgs e)
        {
            byte[] captured = CaptureImage("Portrait");
            if (captured == null) return;
            UpdateImagesFromGrid();
            {
                // NewImage adds the image to the person under the parent type and partition the
                // person's image loaders look for.
                Images imageObject = (Images)_ourPersonnelObject.NewImage();
                imageObject.ImageType = ImageType.Portrait;
                imageObject.Image = captured;
                imageObject.ImageCaptureDate = DateTime.UtcNow;
                imageObject.Name = string.Format("{0}(-{1})", Properties.Resources.Portrait, _numberInPortraitName);
                imageObject.Primary = _countImages == 0;
            }
            InitializeImages();
            UpdateSelectImageComboBox();
            UpdateImageTabButtons();
        }

        private void BtnRemovePortrait_Click(object sender, EventArgs e)
        {
            UpdateImagesFromGrid();
            foreach (DataGridViewRow row in dgvPortraits.SelectedRows.Cast<DataGridViewRow>().ToList())
            {
                Images imageObject = row.Tag as Images;
                if (imageObject != null) imageObject.MarkForDeletion = true;
            }
            InitializeImages();
            UpdateSelectImageComboBox();
            UpdateImageTabButtons();
        }

        // The badge tab shows the portrait picked for the badge.
        private void comboBoxSelectPortrait_SelectedIndexChanged(object sender, EventArgs e)
        {
            comboBoxSelectPortrait_SelectedValueChanged(sender, e);
        }

        private void comboBoxSelectPortrait_SelectedValueChanged(object sender, EventArgs e)
        {
            string imageName = comboBoxSelectPortrait.SelectedValue as string;
            if (imageName != null)
            {
                UpdateBadgingPortraitDisplay(imageName);
            }
        }
        #endregion

        #region Signature
        private void BtnCaptureSignature_Click(object sender, EventArgs e)
        {
            byte[] captured = CaptureImage("Signature");
            if (captured != null)
            {
                if (_signatureImage != null) _signatureImage.MarkForDeletion = true;
                _signatureImage = (Images)_ourPersonnelObject.NewImage();
                _signatureImage.ImageType = ImageType.Signature;
                _signatureImage.Image = captured;
                _signatureImage.ImageCaptureDate = DateTime.UtcNow;
                _signatureImage.Name = Properties.Resources.Signature;
                _signatureImage.Primary = true;
                pBoxImageTabSignature.Image = this.GetPrimaryImage(ImageType.Signature);
                pBoxBadgeTabSignature.Image = this.GetPrimaryImage(ImageType.Signature);
            }
            EnableControl(btnRemoveSignature, _signatureImage != null && _hasPrivDeleteImage);
        }

        private void BtnRemoveSignature_Click(object sender, EventArgs e)
        {
            if (_signatureImage != null)
            {
                _signatureImage.MarkForDeletion = true;
                _signatureImage = null;
            }
            pBoxImageTabSignature.Image = null;
            pBoxBadgeTabSignature.Image = null;
            EnableControl(btnRemoveSignature, false);
        }
        #endregion

        #region Clearances
        private void FillGridFromPersonnelClearances(int gridIndex, int clearanceID, string name, string partition, string description, string startDate, string endDate, string notes, bool loaded)
        {
            DataGridViewRow row = dgvClearances.Rows[gridIndex];
            row.Cells[_colClearName].Value = name;
            row.Cells[_colClearPartition].Value = partition;
            row.Cells[_colClearDescription].Value = description;
            row.Cells[_colClearStartDate].Value = startDate;
            row.Cells[_colClearEndDate].Value = endDate;
            row.Cells[_colClearNotes].Value = notes;
        }

        private void UpdateAddRemoveClearanceButtons()
        {
            BtnAddClearance.Enabled = true;
            // Remove is enabled only when there is a current row to act on.
            BtnRemoveClearance.Enabled = dgvClearances.RowCount > 0 && dgvClearances.CurrentRow != null;
        }

        private void dgvClearances_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            UpdateAddRemoveClearanceButtons();
        }

        private void BtnAddClearance_Click(object sender, EventArgs e)
        {
            using (ObjectSelectionControlForm form = new ObjectSelectionControlForm(typeof(Clearance), false))
            {
                if (form.ShowDialog() != DialogResult.OK || form.SelectedObject == null) return;
                Clearance clearance = ClientServerConnection.Instance.FindObject(form.SelectedObject) as Clearance;
                if (clearance == null) return;
                PersonnelClearancePairTimed pair = ClientServerConnection.Instance.CreateObject(typeof(PersonnelClearancePairTimed)) as PersonnelClearancePairTimed;
                pair.ClearanceID = clearance.ObjectID;
                _ourPersonnelObject.Container.Add(pair);
                int gridIndex = dgvClearances.Rows.Add();
                dgvClearances.Rows[gridIndex].Tag = pair;
                FillGridFromPersonnelClearances(gridIndex, clearance.ObjectID, clearance.Name, null, clearance.Description, "", "", "", false);
                _countClearances++;
            }
            UpdateAddRemoveClearanceButtons();
        }

        private void BtnRemoveClearance_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in dgvClearances.SelectedRows.Cast<DataGridViewRow>().ToList())
            {
                DataServiceObject pair = row.Tag as DataServiceObject;
                if (pair != null) pair.MarkForDeletion = true;
                dgvClearances.Rows.Remove(row);
                _countClearances--;
            }
            UpdateAddRemoveClearanceButtons();
        }

        // Marks in the grid's OnMAS column which of the person's clearances the master
        // application server holds, and keeps the missing ones, so the save sends their removal
        // there too.
        private void btnCheckMAS_Click(object sender, EventArgs e)
        {
            var missing = new System.Collections.Generic.List<int>();
            foreach (DataGridViewRow row in dgvClearances.Rows)
            {
                PersonnelClearancePairTimed pair = row.Tag as PersonnelClearancePairTimed;
                if (pair == null) continue;
                bool onMas = ClientServerConnection.Instance.FindObject(new ObjectKey(typeof(Clearance), pair.ClearanceID), false) != null;
                row.Cells[OnMAS.Index].Value = onMas;
                if (!onMas) missing.Add(pair.ClearanceID);
            }
            _clearancesMissingOnMAS = missing.ToArray();
        }

        // As the visit editor does: on a multi-server system the person's change is forced to
        // propagate (AddClearanceExecutor.ForceProxy) when the owner server can be reached.
        private void ForceProxyToMAS()
        {
            if (TORLEVO.Enterprise.Common.Services.ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized)
            {
                Cursor.Current = Cursors.WaitCursor;
                bool isConnected = LanneDex.CrossFire.Common.Objects.RouterUtilities.IsOwnerServerConnected();
                Cursor.Current = Cursors.Default;
                AddClearanceExecutor.ForceProxy(_ourPersonnelObject, isConnected);
            }
        }
        #endregion

        #region Badge print, preview, ID scan, fingerprint, smart card
        // The credential picked in the badging grid, or null (with a message) when none is.
        private Credential GetBadgingCredential()
        {
            Credential credential = dgvBadgingCards.SelectedRows.Count == 1 ? dgvBadgingCards.SelectedRows[0].Tag as Credential : null;
            if (credential == null)
            {
                MessageBox.Show(Properties.Resources.NoBadgeAssCredential, Properties.Resources.Warning, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            return credential;
        }

        // The badge designer program previews the badge from the person's data file, written for
        // the chosen credential; it is opened as the smart card enrollment opens it, in the
        // designer's preview start mode.
        private void buttonPreviewBadge_Click(object sender, EventArgs e)
        {
            Credential credential = GetBadgingCredential();
            if (credential == null) return;
            IniFileLib.FileData.writePersonDat(credential, credential.BadgeName, (string)comboBoxSelectPortrait.SelectedValue,
                _ourPersonnelObject.GetPrimaryImageName(ImageType.Signature), _ourPersonnelObject);
            using (CCUREIDDesign.frmMain preview = new CCUREIDDesign.frmMain())
            {
                preview.m_isCcure9000 = true;
                preview.m_commandLine = CCUREIDBadgeData.StartupMode.SM_PREVIEW + " " + _licenseSerialNumber;
                preview.ShowDialog(this);
            }
        }

        // Printing starts the print queue manager and queues the badge as a print request file
        // (as batch print does), and stamps the credential's print date, which the save then
        // keeps. The credential and badge grids are refilled to show it; only while they are,
        // the credential widgets that the refill sets write nothing back into the card.
        private void buttonPrintBadge_Click(object sender, EventArgs e)
        {
            Credential credential = GetBadgingCredential();
            if (credential == null) return;
            ClientUtilities.ProcessManager.ActivatePrintQueueManager();
            credential.BadgePrintDate = LanneDex.NextGen.Common.SecurityObjects.Personnel.UTCNowNoMilliseconds(true);
            IniFileLib.FileData.writeENQDat(_ourPersonnelObject.GenerateENQName() + "_" + credential.CardNumber + ".ENQ", credential, credential.BadgeName,
                (string)comboBoxSelectPortrait.SelectedValue, _ourPersonnelObject.GetPrimaryImageName(ImageType.Signature), _ourPersonnelObject);
            _changedFromBadgePrint = true;
            try
            {
                InitializeCredentials();
                InitializeBadgeGrid();
            }
            finally
            {
                _changedFromBadgePrint = false;
            }
        }

        // The fingerprint is enrolled by the enrollment program (as the smart card is), from the
        // person's data file; a completed enrollment stamps the credential's fingerprint date.
        private void btnEnrollFingerPrint_Click(object sender, EventArgs e)
        {
            Credential credential = GetBadgingCredential();
            if (credential == null) return;
            IniFileLib.FileData.writePersonDat(credential, credential.BadgeName, (string)comboBoxSelectPortrait.SelectedValue,
                _ourPersonnelObject.GetPrimaryImageName(ImageType.Signature), _ourPersonnelObject);
            using (CCUREIDDesign.frmMain enroll = new CCUREIDDesign.frmMain())
            {
                enroll.m_isCcure9000 = true;
                enroll.m_commandLine = _ProgramEnrollArg + _licenseSerialNumber;
                if (enroll.ShowDialog(this) != DialogResult.OK) return;
            }
            credential.FingerprintDateTime = DateTime.UtcNow;
            textBoxFingerPrintDate.Text = credential.FingerprintDateTime.ToLocalTime().ToString();
        }

        // Scans an ID of the chosen type (as the quick search does with the same data): each
        // mapped value goes to the person's field it is mapped to, the names to the name fields,
        // the scanned face to a new primary portrait. A scan that read nothing has said so.
        private void btnIDScan_Click(object sender, EventArgs e)
        {
            foreach (IDScannerAttribute idscan in getXmlData(cbIDType.SelectedIndex))
            {
                if (idscan.FieldName == "PORTRAIT")
                {
                    System.Drawing.Image portrait = GetImageFromBuffer(pCIDScanCommon.Portrait);
                    if (portrait != null) updatePrimaryImage(portrait);
                    continue;
                }
                string fieldName = idscan.FieldName == "FIRSTNAME" ? _FirstNameUntranslatedKeyString
                    : idscan.FieldName == "LASTNAME" ? _LastNameUntranslatedKeyString
                    : idscan.FieldName == "MIDDLENAME" ? _MiddleNameUntranslatedKeyString : idscan.FieldType;
                Control box = _nonUdfMapPerson.Where(map => map.Fn == fieldName).Select(map => map.TheControl)
                    .Concat(_udfMapPerson.Where(map => map.Fd.FieldName == fieldName).Select(map => map.UdfControl)).FirstOrDefault();
                if (box == null) continue;
                box.Text = idscan.FieldValue;
                foreach (System.Windows.Forms.Binding binding in box.DataBindings) binding.WriteValue();
            }
        }

        private void smartCard_formClosed(object sender, FormClosedEventArgs e)
        {
            InitializeCredentials();
        }

        private bool PersistChangedForm()
        {
            ServerResult result = ClientServerConnection.Instance.PersistObject(_ourPersonnelObject, ClientComponentsManager.TheCurrentOperator.DataServiceObject);
            if (result != null && result.Exception != null)
            {
                MessageBox.Show(result.Exception.Message, Properties.Resources.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }

        private void textBoxSmartID_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The smart ID takes letters and digits only.
            e.Handled = !char.IsControl(e.KeyChar) && !char.IsLetterOrDigit(e.KeyChar);
        }

        private void textBoxSmartID_Leave(object sender, EventArgs e)
        {
            textBoxSmartID.Text = textBoxSmartID.Text.Trim();
        }
        #endregion

        #region PIN
        private void textBoxPIN_OnLocalValidation(object sender, CancelEventArgs e)
        {
            // The PIN is checked (length, and confirmation when hidden) as it is left, as the save
            // checks it.
            PersonnelErrorProvider.SetError(textBoxPINGeneralTab, string.Empty);
            e.Cancel = !ValidatePIN();
        }

        private void textBoxPIN_TextChanged(object sender, EventArgs e)
        {
            // Only a PIN typed by the user needs confirming, not one loaded or generated.
            if (textBoxPINGeneralTab.Focused)
            {
                _needPINConfirmation = true;
            }
        }

        private void textBoxPIN_Enter(object sender, EventArgs e)
        {
            textBoxPINGeneralTab.SelectAll();
        }
        #endregion

        #region Email
        private void textBoxEmailAddress_Leave(object sender, EventArgs e)
        {
            string email = textBoxEmailAddress.Text.Trim();
            if (email.Length > 0 && !backgroundWorkerEmailUniqueness.IsBusy)
            {
                backgroundWorkerEmailUniqueness.RunWorkerAsync(new object[] { email, _ourPersonnelObject.ObjectID });
            }
        }

        // Looks for another person with the same email address (as the Windows principal's
        // uniqueness is checked), off the UI thread.
        private void backgroundWorkerEmailUniqueness_DoWork(object sender, DoWorkEventArgs e)
        {
            using (IDataServiceCollection collection = ClientServerConnection.Instance.FindCollection(typeof(LanneDex.NextGen.Common.SecurityObjects.Personnel),
                "EmailAddress=? and ObjectID!=?", (object[])e.Argument, null, CollectionOptions.FillFromMain | CollectionOptions.NoPaging) as IDataServiceCollection)
            {
                e.Result = collection != null && collection.Count > 0;
            }
        }

        private void backgroundWorkerEmailUniqueness_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error == null && (e.Result as bool?) == true)
            {
                MessageBox.Show(Properties.Resources.ValueNotUnique, Properties.Resources.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private bool ValidateEmail()
        {
            string email = textBoxEmailAddress.Text.Trim();
            if (email.Length == 0) return true;
            try
            {
                return new System.Net.Mail.MailAddress(email).Address == email;
            }
            catch (FormatException)
            {
                MessageBox.Show(Properties.Resources.InvalidEntry, Properties.Resources.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
        }
        #endregion

        #region Template, credential fields, system variables
        // A template is no real person: its PIN, credential fields and badge printing stay locked
        // (applied after the credential widgets' own states, which it overrides).
        private void DisableFieldsForTemplate()
        {
            if (_ourPersonnelObject == null || !_ourPersonnelObject.Template) return;
            EnableControl(textBoxPINGeneralTab, false);
            btnValidateCHUID.Enabled = false;
            EnableControl(btnPrintBadge, false);
            EnableControl(btnPreviewBadge, false);
            enableCredentialUDFs(false);
        }

        private void enableCredentialUDFs(bool enable)
        {
            foreach (UdfMap map in _udfMapCreden)
            {
                if (map.UdfControl != null) EnableControl(map.UdfControl, enable);
            }
        }

        // Rebinds a field's control to the binding source after the record under it changed,
        // through the property its designer binding used (Checked, Value or Text).
        private void ResetBinding(DataServiceObject dso, Control control, string fieldName, BindingSource bindingSource)
        {
            string propertyName = control.DataBindings.Count > 0 ? control.DataBindings[0].PropertyName
                : control is System.Windows.Forms.CheckBox ? "Checked"
                : control.GetType().GetProperty("Value") != null ? "Value" : "Text";
            control.DataBindings.Clear();
            if (dso == null || !dso.Property.Contains(fieldName)) return;
            control.DataBindings.Add(propertyName, bindingSource, fieldName, true, DataSourceUpdateMode.OnValidation);
        }

        private void LoadSysVars()
        {
            _extendMaxCardsPerPerson = CCureSystemVariables.GetSystemVariableBool("Personnel", "ExtendMaxCardsPerPerson", false, false);
            _displayPin = CCureSystemVariables.GetSystemVariableBool("Personnel", "DisplayPIN", false, false);
            _useGeneralPinSysop = CCureSystemVariables.GetSystemVariableBool("Personnel", "UseGeneralPINForPINOnly", false, false);
        }
        #endregion
    }
}
