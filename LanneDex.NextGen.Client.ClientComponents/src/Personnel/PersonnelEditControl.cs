using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Diagnostics;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Globalization;

using LanneDex.CrossFire;
using LanneDex.CrossFire.Client.Core;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.ObjectDefinitions;


namespace LanneDex.NextGen.Client.ClientComponents.Personnel
{
    public partial class PersonnelEditControl : UserControl, IClientComponentControlBuilder,
            IClientComponentControlEvents, ICrossfireUserControl
    {

		#region Image Methods

        /// <summary>
        /// Gets the primary image in the database based on the passed image type
        /// </summary>
        /// <param name="imType">enum of Primary, secondary or Portrait</param>
        /// <returns>primary image that could be null</returns>
        private Image GetPrimaryImage(ImageType imType)
        {
            // If more than one non-deleted primary image of this type exists, the loop does not
            // stop, so the last one in container order is returned. The result is null when there
            // is no personnel object or no match. Each call builds a new Image that the caller
            // owns.
            Image returnImage = null;

            // make sure we have something to work with
            if (_ourPersonnelObject != null)
            {
                // check each of the child objects
                foreach (object child in _ourPersonnelObject.Container)
                {
                    // is this one of the images
                    if (child is Images && ((DataServiceObject)child).MarkForDeletion == false)
                    {
                        // yes

                        Images image = (Images)child;

                        // is this one we are looking for
                        if ((image.ImageType == imType) && (image.Primary == true))
                        {
                            // If we are not marked as delete then convert the blob to an image
                            if (image.MarkForDeletion == false)
                            {
                                // yes then get the image
                                returnImage = GetImageFromObject(image);
                            }
                        }
                    }
                }
            }

            return returnImage;
        }

        /// <summary>
        /// Gets the primary image in the database based on the passed image type
        /// </summary>
        /// <param name="imType">enum of Primary, secondary or Portrait</param>
        /// <returns>name of the primary image that could be null</returns>
        private string GetPrimaryImageName(ImageType imType, out Image returnImage)
        {
            // Both the returned name and the out image come from the same child, and for several
            // primaries the last one wins. Both stay null when nothing matches.
            returnImage = null;
            string name = null;

            // make sure we have something to work with
            if (_ourPersonnelObject != null)
            {
                // check each of the child objects
                foreach (object child in _ourPersonnelObject.Container)
                {
                    // is this one of the images
                    if ((child is Images) && ((DataServiceObject)child).MarkForDeletion == false)
                    {
                        // yes

                        Images image = (Images)child;

                        // is this one we are looking for
                        if ((image.ImageType == imType) && (image.Primary == true))
                        {
                            // If we are not marked as delete then convert the blob to an image
                            if (image.MarkForDeletion == false)
                            {
                                // yes then get the image
                                returnImage = GetImageFromObject(image);
                                name = image.Name;
                            }
                        }
                    }
                }
            }

            return name;
        }

        /// <summary>
        /// Get an image from a byte stream
        /// </summary>
        /// <param name="imageObject">image DataServiceObject</param>
        /// <returns>Image, could be null</returns>
        private Image GetImageFromObject(Images imageObject)
        {
            Image imageToReturn = null;

            // An Images object without blob data gives null rather than an empty Image.
            if ((imageObject != null) && (imageObject.Image != null))
            {
                byte[] blobImage = imageObject.Image;
                MemoryStream streamImage = new MemoryStream(blobImage);

                // A new Image is decoded on every call, so callers must dispose what they receive.
                imageToReturn = Image.FromStream(streamImage);
                streamImage.Dispose();
                blobImage = null;
            }

            return imageToReturn;
        }

        /// <summary>
        /// Gets an image from a passed image object based on the passed image id
        /// </summary>
        /// <param name="imageId">image id to locate and get</param>
        /// <returns>null or found image</returns>
        private Image GetImageFromImageObject(int imageId)
        {
            // This requires a loaded personnel object. Deleted images are skipped, and if ids
            // repeat the last match wins.
            Image returnImage = null;

            // check each of the child objects
            foreach (object child in _ourPersonnelObject.Container)
            {
                // is this one of the images and it is the one we are looking for
                if ((child is Images) && ((child as Images).ObjectID == imageId) && ((child as DataServiceObject).MarkForDeletion == false))
                {
                    // yes

                    Images image = (Images)child;

                    // get the image out of the byte array
                    returnImage = GetImageFromObject(image);

                }
            }

            return returnImage;
        }

        /// <summary>
        /// gets the signature image or null if there isn't one 
        /// </summary>
        /// <returns>signature or null if the person doesn't have one</returns>
        private Images GetSignatureImage()
        {
            Images returnImageObject = null;

            // check each of the child objects
            foreach (object child in _ourPersonnelObject.Container)
            {
                // is this one of the images
                returnImageObject = child as Images;

                // The first non-deleted signature found is returned at once.
                if ((returnImageObject != null) && ((child as DataServiceObject).MarkForDeletion == false) &&
                    (returnImageObject.ImageType == ImageType.Signature))
                {
                    // yes then get the image

                    returnImageObject = (Images)child;

                    return returnImageObject;
                }
            }

            return null;
        }


        /// <summary>
        /// Get the name of the image whose id has been passed.
        /// If does not exist then get the portrait name
        /// </summary>
        private string GetImageNameFromId(int imageId)
        {
            // The first non-deleted image with this id supplies the name. An id that is not found,
            // such as 0, falls back to the person's primary portrait name.
            string name = null;

            foreach (object child in _ourPersonnelObject.Container)
            {
                // is this one of the images
                if ((child is Images) && ((child as DataServiceObject).MarkForDeletion == false))
                {
                    // yes

                    Images image = (Images)child;

                    if (image.ObjectID == imageId)
                    {
                        name = image.Name;
                        return name;
                    }
                }
            }

            // default case get the primary portrait
            if (name == null)
            {
                name = _ourPersonnelObject.GetPrimaryImageName(ImageType.Portrait);
            }

            return name;
        }

        /// <summary>
        /// Update button enablers in image tab
        /// </summary>
        private void UpdateImageTabButtons()
        {
            // There are three bands. At MAX_IMAGES adding is blocked. At zero there is nothing to
            // remove. In between both buttons follow privileges, and removing always needs both
            // the capture and the delete privilege.
            if (_countImages >= MAX_IMAGES)
            {
                BtnAddPortrait.Enabled = false;

                BtnRemovePortrait.Enabled = (_hasPrivCapture && _hasPrivDeleteImage);
            }
            else if (_countImages <= 0)
            {
                BtnRemovePortrait.Enabled = false;
                BtnAddPortrait.Enabled = _hasPrivCapture;
            }
            else
            {
                BtnAddPortrait.Enabled = _hasPrivCapture;
                BtnRemovePortrait.Enabled = (_hasPrivCapture && _hasPrivDeleteImage);
            }

            // With no signature loaded the remove button stays off whatever the privileges are.
            if (_signatureImage == null)
            {
                // No portraits, disable remove button
                this.EnableControl(btnRemoveSignature, false);
            }
            else
            {
                this.EnableControl(btnRemoveSignature, (_hasPrivSignatureCapture && _hasPrivDeleteImage) );
            }
        }


        #endregion


        #region methods copied from OCCUREID



        /// <summary>
        /// Get the Serial Number of the current License, the serial number is the computer/user that is logged in.
        /// </summary>
        /// <returns>string representation of the serial number</returns>
        private static string GetLicenseSerialNumber()
        {
            // An empty string is returned when no product license is available. The enrollment
            // handler then does nothing.
            string returnStr = String.Empty;

            CurrentProductLicense currentLicenseSet = ClientComponentsManager.TheCurrentLicense as CurrentProductLicense;

            if (currentLicenseSet != null)
            {
                ILicense licenseDataServiceObject = currentLicenseSet.LicenseDataServiceObject;

                if (licenseDataServiceObject != null)
                {
                    returnStr = licenseDataServiceObject.SerialNumber;
                    // The license objects are disposed once the serial number has been read.
                    licenseDataServiceObject.Dispose();
                    licenseDataServiceObject = null;
                }
                currentLicenseSet.Dispose();
                currentLicenseSet = null;
            }

            return returnStr;
        }




        /// <summary>
        /// Search the personnel to see if there are images that can be 
        /// displayed or signature.  If there are images then display them.
        /// </summary>
        private void InitializeImages()
        {
            // The signature state is reset before the rebuild, so a signature from an earlier load
            // does not linger when the person has none.
            _signatureImage = null;
            this.EnableControl(btnRemoveSignature, false);

            this.EnableControl(btnCaptureSignature, this._hasPrivSignatureCapture);

            // Each picture box is disposed before its image is replaced, which releases the GDI+
            // image.
            if (pBoxImageTabPortrait.Image != null)
            {
                pBoxImageTabPortrait.Image.Dispose();
            }
            pBoxImageTabPortrait.Image = this.GetPrimaryImage(ImageType.Portrait);

            if (pBoxImageTabSignature.Image != null)
            {
                pBoxImageTabSignature.Image.Dispose();
            }
            pBoxImageTabSignature.Image = null;

            if (pBoxBadgeTabPortrait.Image != null)
            {
                pBoxBadgeTabPortrait.Image.Dispose();
            }
            pBoxBadgeTabPortrait.Image = null;

            if (pBoxBadgeTabSignature.Image != null)
            {
                pBoxBadgeTabSignature.Image.Dispose();
            }
            pBoxBadgeTabSignature.Image = null;


            // The grid, the portrait count and the default-name counter are all rebuilt from
            // scratch on every call.
            dgvPortraits.Rows.Clear();

            _countImages = 0;

            _numberInPortraitName = 0;

            // check each of the child objects
            foreach (object child in _ourPersonnelObject.Container)
            {
                // is this one of the images
                if ((child is Images) && ((child as DataServiceObject).MarkForDeletion == false))
                {
                    // yes

                    Images imageObject = (Images)child;

					if (imageObject.ImageType == ImageType.Portrait)
                    {
                        // add the image to grid  
                        int rowIndex = dgvPortraits.Rows.Add();
                        dgvPortraits.Rows[rowIndex].Tag = imageObject;

                        dgvPortraits.Rows[rowIndex].Cells[_colName].Value = imageObject.Name;

                        // Capture dates are stored as UTC and shown in local time.
                        DateTime imageCaptureDateUtc = imageObject.ImageCaptureDate;
                        DateTime imageCaptureDate = imageCaptureDateUtc.ToLocalTime();

                        dgvPortraits.Rows[rowIndex].Cells[_colCaptureDate].Value = imageCaptureDate;

                        if (imageObject.Primary == true)
                        {
                            dgvPortraits.Rows[rowIndex].Cells[_colPrimary].Value = true;
                        }
                        else
                        {
                            dgvPortraits.Rows[rowIndex].Cells[_colPrimary].Value = false;
                        }

                        _countImages++;

                        // for making default names, each default portrait name should have a higher number in it.
                        // Parse old name to find number we can start with. For every 
                        // portrait that does not have default name, increase the number so that 
                        // later portaits will have a different name.

                        string currentImageName = imageObject.Name;
                        // Default names carry a number between '-' and ')'. For example,
                        // "Portrait(-4)" yields "4", and the counter becomes 5, so the next
                        // default name never reuses 4.
                        int index = currentImageName.IndexOf('-');
                        if (index > -1)      // if - is found at all
                        {
                            string numberStr = currentImageName.Substring(currentImageName.IndexOf('-') + 1);
                            int indexParentheses = numberStr.IndexOf(')');
                            // The check for a value above 0 needs ')' to come after at least one
                            // character that follows the '-'.
                            if (indexParentheses > 0)  // If the close parenthesis is found at all
                            {
                                try
                                {
                                    numberStr = numberStr.Substring(0, numberStr.IndexOf(')'));
                                    int number = int.Parse(numberStr);

                                    // Only a number at or above the counter moves it, so the
                                    // counter ends at the highest number found plus one.
                                    if (number >= _numberInPortraitName)
                                    {
                                        _numberInPortraitName = number + 1;
                                    }
                                }
                                catch
                                {
                                    // leave the number as is if any trouble arises
                                }
                            }
                        }

                        (dgvPortraits.Rows[rowIndex].Cells[_colCapture] as DataGridViewButtonCell).ReadOnly = (!_hasPrivCapture);
                    }
					else if (imageObject.ImageType == ImageType.Signature)
                    {
                        // The remove button is enabled here without checking privileges.
                        // UpdateImageTabButtons at the end recomputes it with privileges applied.
                        _signatureImage = imageObject;
                        this.EnableControl(btnRemoveSignature, true);

                        Image signatureImage = GetImageFromObject(imageObject);
                        if (pBoxImageTabSignature.Image != null)
                        {
                            pBoxImageTabSignature.Image.Dispose();
                        }
                        pBoxImageTabSignature.Image = signatureImage;


                        DateTime imageCaptureDateUtc = imageObject.ImageCaptureDate;
                        
                        this.textBoxSignatureCaptureDate.Text = imageCaptureDateUtc.ToLocalTime().ToString();

                        {
                            // The signature image is read only

                            if (pBoxBadgeTabSignature.Image != null)
                            {
                                pBoxBadgeTabSignature.Image.Dispose();
                            }
                            // One Image instance is shown in both signature picture boxes, so
                            // disposing one box's image affects the other.
                            pBoxBadgeTabSignature.Image = signatureImage;

                        }
                    }
                    else
                    {
                        switch (imageObject.ImageType)
                        {
                            case ImageType.AdministratorImage:
                                // let it go
                                break;
                            case ImageType.DepartmentImage:
                                // let it go
                                break;
                            case ImageType.LegacyImage:
                                // let it go
                                break;
                        }
                    }

                }

                // This runs for each child. It keeps the counter at 0 until the first portrait has
                // been counted.
                if (_countImages == 0)
                {
                    _numberInPortraitName = 0;
                }
            }

            // This must run after the loop, because it depends on _countImages and
            // _signatureImage.
            this.UpdateImageTabButtons();

        }

        /// <summary>
        /// Go through the dgvPortraits rows and update images in person object.
        /// </summary>
        private void UpdateImagesFromGrid()
        {
            // Go through rows and update image objects from grid rows.

            foreach (DataGridViewRow row in dgvPortraits.Rows)
            {
                // Every row's Tag is an Images object set in InitializeImages. Objects are only
                // written to when they are new or differ from the grid.
                Images imageObject = (Images)row.Tag;
                if (imageObject.State == ObjectState.New
                    || imageObject.Name != (String)row.Cells[_colName].Value
                    || imageObject.ImageType != ImageType.Portrait
                    || imageObject.Primary != (bool)row.Cells[_colPrimary].Value)
                {
                    // Grid values are copied back, and the type is forced to portrait, since only
                    // portraits are listed in this grid.
                    imageObject.Name = (String)row.Cells[_colName].Value;
                    imageObject.ImageType = ImageType.Portrait;
                    imageObject.Primary = (bool)row.Cells[_colPrimary].Value;
                    // A row whose object has no image data is dropped, and its object is marked
                    // for deletion.
                    if (imageObject.Image == null)    // if it has no image -- how?
                    {
                        // remove row, mark imageObject as delete

                        imageObject.MarkForDeletion = true;
                        dgvPortraits.Rows.Remove(row);
                    }
                }
            }

        }


        /// <summary>
        /// Initialize the badge grid and the badge portrait display.
        /// </summary>
        private void InitializeBadges()
        {
            // The grid comes first, and then the portrait selector, which is built from the
            // portrait grid.
            InitializeBadgeGrid();
            InitializeBadgeImage();
        }

        private void InitializeBadgeGrid()
        {
            dgvBadgingCards.Rows.Clear();

            // Populate badge tab's credential list

            if (_ourPersonnelObject != null)
            {
                // Add a row for each card
                Dictionary<int, string> badgeIdToName = new Dictionary<int, string>();

                foreach (object child in _ourPersonnelObject.Container)
                {
                    // is this a Credential
                    if ((child is Credential) && ((DataServiceObject)child).MarkForDeletion == false)
                    {
                        Credential credential = (Credential)child;

                        int rowIndex = dgvBadgingCards.Rows.Add();
                        dgvBadgingCards.Rows[rowIndex].Tag = credential;

                        dgvBadgingCards.Rows[rowIndex].Cells[_colBadgesCredentialId].Value = credential.ObjectID.ToString();

                        dgvBadgingCards.Rows[rowIndex].Cells[_colBadgesCardNumber].Value = credential.CardNumber.ToString();

                        // A layout id of 0 or less means no layout, and the cell is left empty.
                        if (credential.BadgeLayoutId > 0)
                        {
                            // Find BadgeLayout object corresponding to Id in Credential object.
                            // Store/cache results in dictionary.
                            string badgeLayoutName;
                            // Layout names are cached per id, so each layout is fetched from the
                            // server at most once per rebuild.
                            if (!badgeIdToName.TryGetValue(credential.BadgeLayoutId, out badgeLayoutName))
                            {
                                ObjectKey key = new ObjectKey(typeof(CCUREIDBadgeData.BadgeLayout), credential.BadgeLayoutId);
                                CCUREIDBadgeData.BadgeLayout bl = ClientServerConnection.Instance.FindObject(key, false) as CCUREIDBadgeData.BadgeLayout;
                                if (bl != null)
                                {
                                    badgeLayoutName = bl.Name;
                                    bl.Dispose();
                                }
                                else
                                {
                                    // A layout that cannot be found is shown with the no-privilege
                                    // text.
                                    badgeLayoutName = Properties.Resources.NoPrivilege;
                                }
                                badgeIdToName[credential.BadgeLayoutId] = badgeLayoutName;
                            }
                            dgvBadgingCards.Rows[rowIndex].Cells[_colBadgesBadgeName].Value = badgeLayoutName;
                        }

                        // MinDate marks a badge that has never been printed, and it is shown as
                        // blank.
                        if (credential.BadgePrintDate == PlatformValues.MinDate)
                        {
                            dgvBadgingCards.Rows[rowIndex].Cells[_colBadgePrintDate].Value = "";
                        }
                        else
                        {
                            DateTime printDate = credential.BadgePrintDate;
                            dgvBadgingCards.Rows[rowIndex].Cells[_colBadgePrintDate].Value = printDate.ToLocalTime().ToString();
                        }

                        // The enrollment date text is taken only from the first credential row.
                        if (rowIndex == 0)  // first card -- SmartCard Enrollment -- need time zone translation
                        {
                            if (credential.SmartCardDateTime == PlatformValues.MinDate)
                            {
                                textBoxSCEnrollmentDate.Text = string.Empty;
                            }
                            else
                            {
                                DateTime smDate = credential.SmartCardDateTime;
                                textBoxSCEnrollmentDate.Text = smDate.ToLocalTime().ToString();
                            }
                        }

                    }
                }
            }

            // Filling the grid is not a user edit, so the changed flag is cleared.
            dgvBadgingCards.ControlChanged = false;


            // With no credentials, preview, print and fingerprint are disabled. Signature capture
            // and smart card still follow privileges. Otherwise the first row is treated as
            // entered.
            if (dgvBadgingCards.Rows.Count == 0)
            {
                EnableControl(btnPreviewBadge, false);
                EnableControl(btnPrintBadge, false);
                EnableControl(btnEnrollFingerPrint, false);
                EnableControl(btnCaptureSignature, _hasPrivSignatureCapture);
                EnableControl(btnEnrollProgramSmartCard, _hasPrivSmartCard);
            }
            else
            {
                OnBadgingCardsRowEnter(0);
            }
        }



        /// <summary>
        /// Init photo tab's portrait display
        /// </summary>
        private void InitializeBadgeImage()
        {
            // The combo box has to be filled before its primary index is applied.
            UpdateSelectImageComboBox();

            displayBadgingTabSelectedImage(0);
            comboBoxSelectPortrait.ControlChanged = false;
        }

        private void UpdateSelectImageComboBox()
        {
            // Only rows whose objects have image data are added, so j counts combo box items, not
            // grid rows. With several primaries, the last one found sets the index.
            System.Collections.ArrayList imageList = new System.Collections.ArrayList();
            // The index stays at -1 when no primary portrait has image data.
            _primaryPortraitIndexInComboBox = -1;

            if (dgvPortraits.Rows.Count > 0)
            {
                int j = -1;
                foreach (DataGridViewRow currentRow in dgvPortraits.Rows)
                {
                    Images image = (Images)currentRow.Tag;

                    if (image.Image != null)
                    {
                        j++;
                        imageList.Add(new ComboSelectImage(image.ObjectID, image.Name));
                        Trace.WriteLineIf(_traceSwitch.TraceWarning, String.Format(" Update: image ObjectID: {0}  - imageName {1}", image.ObjectID, image.Name));
                        if (image.Primary == true)
                        {
                            _primaryPortraitIndexInComboBox = j;
                        }
                    }
                }
            }

            comboBoxSelectPortrait.DisplayMember = "Name";
            comboBoxSelectPortrait.ValueMember = "Value";

            comboBoxSelectPortrait.DataSource = imageList;

            if (comboBoxSelectPortrait.Items.Count > 0)
            {
                // The combo box value is the image name, which is why it is matched by name.
                UpdateBadgingPortraitDisplay((String)comboBoxSelectPortrait.SelectedValue);
            }
            else
            {
                if (pBoxBadgeTabPortrait.Image != null)
                {
                    pBoxBadgeTabPortrait.Image.Dispose();
                }
                pBoxBadgeTabPortrait.Image = null;
            }

            Trace.WriteLineIf(_traceSwitch.TraceWarning, String.Format(" UpdateSelectImage setting comboIndex: {0} - SelectedValue: {1}", comboBoxSelectPortrait.SelectedIndex, comboBoxSelectPortrait.SelectedValue));
            // Rebinding the combo box is not a user edit, so its changed flag is cleared.
            comboBoxSelectPortrait.ControlChanged = false;
        }

        private void UpdateBadgingPortraitDisplay(string imageName)
        {
            // Compare to each image name and find image to show. If names not found, leave.
            // Compare names because comboBox uses the name as the value, not the imageId.

            // Check each of the child objects

            foreach (object child in _ourPersonnelObject.Container)
            {
                // Is this an Images obj, which is wanted

                if (child is Images && (child as DataServiceObject).MarkForDeletion == false)
                {
                    Images image = (Images)child;   

                    // Every non-deleted image with this name is tried, and the last one with data
                    // stays on display. If there is no match, the current image is kept.
                    if (image.Name == imageName)
                    {
                        // Copy image from portrait tab

                        Image displayImage = GetImageFromObject(image);

                        if (displayImage != null)
                        {
                            if (pBoxBadgeTabPortrait.Image != null)
                            {
                                pBoxBadgeTabPortrait.Image.Dispose();
                            }
                            pBoxBadgeTabPortrait.Image = displayImage;
                        }
                    }
                }
            }

            comboBoxSelectPortrait.ControlChanged = false;
        }


        /// <summary>
        /// Update the portrait display on the badge tab, based on the passed image id number, which could be 0 if none.
        /// </summary>
        /// <param name="imageId"></param>
        private void UpdateBadgingPortraitDisplay(Int32 imageId)
        {
            // The old image is always disposed. An id of 0 or less, or an id that is not found,
            // leaves the box empty.
            if (pBoxBadgeTabPortrait.Image != null)
            {
                pBoxBadgeTabPortrait.Image.Dispose();
            }

            if (imageId > 0)
            {
                // Copy image from portrait tab

                Image displayImage = GetImageFromImageObject(imageId);

                if (displayImage != null)
                {
                    pBoxBadgeTabPortrait.Image = displayImage;
                    return;
                }
                else
                {
                    pBoxBadgeTabPortrait.Image = null;
                }
            }
            else
            {
                pBoxBadgeTabPortrait.Image = null;
            }
        }


        /// <summary>
        /// Display photo tab's portrait from capture image control
        /// </summary>
        private void displayBadgingTabSelectedImage(int imageId)
        {
            // This selects the primary portrait when one is listed. Otherwise the combo box keeps
            // its default selection.
            if (_primaryPortraitIndexInComboBox >= 0 &&
                comboBoxSelectPortrait.Items.Count > 0)
            {
                comboBoxSelectPortrait.SelectedIndex = _primaryPortraitIndexInComboBox;
            }
        }



        /// <summary>
        /// Enroll Program Smart Card button handler.
        /// </summary>
        private void btnEnrollProgramSmartCard_Click(object sender, EventArgs e)
        {
            try
            {
                // Without a license serial number the click does nothing.
                if (!String.IsNullOrEmpty(_licenseSerialNumber))
                {
                    if (LanneDex.CrossFire.Client.Core.ClientUtilities.IsFormChanged(this))
                    {
                        DialogResult saveAnswer = MessageBox.Show(Properties.Resources.DoYouWantToSaveChanges, Properties.Resources.Warning, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                        if (saveAnswer == DialogResult.OK)
                        {
                            // The selections are recorded before saving, because persisting the
                            // form rebuilds the grids. They are restored once the save succeeds.
                            int comboIndex = comboBoxSelectPortrait.SelectedIndex;
                            int dataGridCardStart = 0;
                            if (dgvBadgingCards.SelectedRows.Count > 0)
                            {
                                dataGridCardStart = dgvBadgingCards.SelectedRows[0].Index;
                            }
                            int dataGridRoleStart = 0;
                            if (dgvCards.SelectedRows.Count > 0)
                            {
                                dataGridRoleStart = dgvCards.SelectedRows[0].Index;
                            }

                            // A failed save, or a Cancel in the prompt, stops enrollment, so it
                            // never runs on unsaved changes.
                            bool success = PersistChangedForm();
                            if (!success)
                            {
                                return;
                            }

                            if (dgvBadgingCards.Rows.Count > dataGridCardStart)
                            {
                                dgvBadgingCards.CurrentCell = dgvBadgingCards.Rows[dataGridCardStart].Cells[0];
                            }
                            if (dgvCards.Rows.Count > dataGridRoleStart)
                            {
                                dgvCards.CurrentCell = dgvCards.Rows[dataGridRoleStart].Cells[0];
                            }
                            if (dgvBadgingCards.Rows.Count > dataGridCardStart)
                            {
                                dgvBadgingCards.Rows[dataGridCardStart].Selected = true;
                            }

                            comboBoxSelectPortrait.SelectedIndex = comboIndex;
                            // The badge portrait is reloaded for the restored selection, and the
                            // resulting change flag is cleared.
                            this.UpdateBadgingPortraitDisplay((String)comboBoxSelectPortrait.SelectedValue);
                            comboBoxSelectPortrait.ControlChanged = false;
                        }
                        else
                        {
                            return;
                        }
                    }

                    // Find string for the screen fields.

                    string badgeID;

                    // A selected layout id of 0 means there is no layout, and an empty badge id is
                    // passed.
                    if (_selectedBadgeLayoutId == 0)
                    {
                        badgeID = string.Empty;
                    }
                    else
                    {
                        ObjectKey key = new ObjectKey(typeof(CCUREIDBadgeData.BadgeLayout), _selectedBadgeLayoutId);
                        CCUREIDBadgeData.BadgeLayout bl = (CCUREIDBadgeData.BadgeLayout)ClientServerConnection.Instance.FindObject(key, true);
                        key = null;
                        if (bl == null)
                        {
                            // A layout id that cannot be fetched stops enrollment with a message.
                            MessageBox.Show(Properties.Resources.NoBadgeAssCredential, Properties.Resources.UnableEnrollSmartCard, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            return;
                        }
                        badgeID = bl.Name;
                    }

                    // The portrait is passed by the name selected in the combo box. The signature
                    // is passed by the name of the person's primary signature.
                    String imageName = (String)comboBoxSelectPortrait.SelectedValue;

                    String signName = _ourPersonnelObject.GetPrimaryImageName(ImageType.Signature);

                    // Find Credential object for writing. If none, prompt.

                    Credential credential = null;
                    // When no credential row is selected, the user confirms, and a new Credential
                    // object is used.
                    if (dgvBadgingCards.SelectedRows.Count == 0)
                    {
                        DialogResult result = MessageBox.Show(Properties.Resources.NoSmartcardCredentialSelected, "", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                        if (result == DialogResult.Cancel)
                        {
                            return;
                        }

                        credential = (Credential)ClientServerConnection.Instance.CreateObject(typeof(Credential));
                    }
                    else if (dgvBadgingCards.SelectedRows.Count == 1)
                    {
                        credential = (Credential)dgvBadgingCards.SelectedRows[0].Tag;
                    }

                    if (credential != null)
                    {
                        // The person's data is written out before the enrollment dialog opens.
                        IniFileLib.FileData.writePersonDat(credential, badgeID, imageName, signName, _ourPersonnelObject);

                        // Instantiate a Smart Card Enroll GUI here and start modal dialog.

                        CCUREIDDesign.frmMain smartCardEnrollControl = new CCUREIDDesign.frmMain();
                        if (smartCardEnrollControl != null)
                        {
                            String compName = System.Windows.Forms.SystemInformation.ComputerName;
                            // The enrollment data file for this computer is deleted before the
                            // dialog opens.
                            IniFileLib.EnrollDat.DeleteFile(compName);
                            smartCardEnrollControl.m_isCcure9000 = true;
                            smartCardEnrollControl.m_commandLine = _ProgramEnrollArg + _licenseSerialNumber;

                            bool showSmartCardConfirmation = CCureSystemVariables.GetSystemVariableBool("Badging", "ShowSmartCardConfirmation", false);

                            smartCardEnrollControl.ShowConfirmation = showSmartCardConfirmation;

                            // The closed handler is attached only for this modal session and
                            // removed afterwards.
                            smartCardEnrollControl.FormClosed += new FormClosedEventHandler(smartCard_formClosed);

                            smartCardEnrollControl.ShowDialog(this);

                            smartCardEnrollControl.FormClosed -= new FormClosedEventHandler(smartCard_formClosed);

                            // The system variable is written back only when the user changed the
                            // confirmation setting in the dialog.
                            if (smartCardEnrollControl.ShowConfirmation != showSmartCardConfirmation)
                            {
                                CCureSystemVariables.SetSystemVariable("Badging", "ShowSmartCardConfirmation", "System Variables", smartCardEnrollControl.ShowConfirmation, "SystemVariable");
                            }

                            smartCardEnrollControl.Dispose();
                            smartCardEnrollControl = null;
                        }
                    }
                }
            }
            catch (Exception except)
            {
                // The cursor is restored in case a failure left it busy. Every error is reported
                // here instead of propagating.
                Cursor.Current = Cursors.Default;
                string msg = string.Format(CultureInfo.CurrentCulture, Properties.Resources.ErrorInCCUREID, except.Message);
                MessageBox.Show(msg, Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        #endregion



    }
}
