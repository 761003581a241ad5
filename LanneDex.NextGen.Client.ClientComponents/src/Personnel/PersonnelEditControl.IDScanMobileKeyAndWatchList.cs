/*
 * Turns ID-scanner output and personnel-form actions into changes on the personnel being edited.
 * The scanner's reply code is checked first; a mapping XML is turned into an attribute list, and a
 * character buffer is turned into an image. A scanned image can be added to the portrait grid as
 * the new primary portrait. Mobile-key, BLE, mobile-alert and cloud-registration checkboxes are
 * kept consistent, and a door filter hides the mobile-key doors already chosen. A timer blinks the
 * watch-list checkbox. Dispose releases this control's resources and, once a shared reference
 * counter drops to zero, the personnel views and server callbacks.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace LanneDex.NextGen.Client.ClientComponents.Personnel
{
    public partial class PersonnelEditControl : UserControl, LanneDex.CrossFire.Client.Core.IClientComponentControlBuilder, LanneDex.CrossFire.Client.Core.IClientComponentControlEvents, LanneDex.CrossFire.Common.Interfaces.ICrossfireUserControl
    {
        #region Private Methods

        //--------
        // NGConnect
        // private List<IDScannerAttribute> getXmlData(int idScantype)
        // 
        // Parameter:
        // idScantype - Used to identify whether driving license or passport.
        // Visibility: Private
        // Returns: List of IDScannerAttribute.
        // Description: Method to take a xml string from idScan and convert it to a list of IDScannerAttribute.
        //--------
        private List<IDScannerAttribute> getXmlData(int idScantype)
        {
            // Starts with no flags; RtlReading is added only in a right-to-left culture, and the
            // same value is then passed to whichever message box is shown.
            MessageBoxOptions messageBoxOptions = 0;
            DialogResult retVal;
            List<IDScannerAttribute> idScannerDataList = new List<IDScannerAttribute>();
            // Mapping rule: idScantype 0 asks for reply 1 and reads "DriverLicenceMapping" nodes;
            // any other value, such as 1 or 5, asks for reply 2 and keeps "PassportMapping".
            int scanmapping = idScantype;
            int Check_retunedData = 0;
            string nodeName = "PassportMapping";

            if (scanmapping == 0)
            {
                Check_retunedData = 1;
                nodeName = "DriverLicenceMapping";
            }
            else
            {
                Check_retunedData = 2;
            }

            // When pCIDScanCommon is null nothing is requested, no message is shown and the empty
            // list is returned.
            if (pCIDScanCommon != null)
            {
                string tempvar = string.Empty;

                // The reply is matched by exact string: "0" returns the empty list silently, "1"
                // to "4" each show their own resource message and return the empty list, and any
                // other text is parsed as XML.
                tempvar = pCIDScanCommon.GetXMLString(Check_retunedData);
                if (tempvar.Equals("0")) return idScannerDataList;

                if (tempvar.Equals("1"))
                {
                    if (System.Globalization.CultureInfo.CurrentCulture.TextInfo.IsRightToLeft)
                    {
                        messageBoxOptions |= MessageBoxOptions.RtlReading;
                    }
                    retVal = MessageBox.Show(ClientComponents.Properties.Resources.IDSCAN_NODATA_ERRORMessage, ClientComponents.Properties.Resources.IDSCAN_NODATAFound_Caption, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, messageBoxOptions);
                    return idScannerDataList;
                }
                else if (tempvar.Equals("2"))
                {
                    if (System.Globalization.CultureInfo.CurrentCulture.TextInfo.IsRightToLeft)
                    {
                        messageBoxOptions |= MessageBoxOptions.RtlReading;
                    }
                    retVal = MessageBox.Show(ClientComponents.Properties.Resources.IDSCAN_FieldMapping_NODATAFound_ErrorMessage, ClientComponents.Properties.Resources.IDSCAN_FieldMapping_NODATAFound_Caption, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, messageBoxOptions);
                    return idScannerDataList;

                }
                else if (tempvar.Equals("3"))
                {
                    if (System.Globalization.CultureInfo.CurrentCulture.TextInfo.IsRightToLeft)
                    {
                        messageBoxOptions |= MessageBoxOptions.RtlReading;
                    }
                    retVal = MessageBox.Show(ClientComponents.Properties.Resources.IDScan_SDK_Error, ClientComponents.Properties.Resources.IDScan_SDK_Error_Caption, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, messageBoxOptions);
                    return idScannerDataList;

                }
                else if (tempvar.Equals("4"))
                {
                    if (System.Globalization.CultureInfo.CurrentCulture.TextInfo.IsRightToLeft)
                    {
                        messageBoxOptions |= MessageBoxOptions.RtlReading;
                    }
                    retVal = MessageBox.Show(ClientComponents.Properties.Resources.IDScan_Connection_Error, ClientComponents.Properties.Resources.IDScan_Connection_Error_Caption, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, messageBoxOptions);
                    return idScannerDataList;
                }

                
                else
                {
                    System.Xml.XmlDocument tempxmlDoc = new System.Xml.XmlDocument();
                    tempxmlDoc.LoadXml(tempvar);

                    // A plain element name is evaluated from the document node, so it can only
                    // match the root element; a reply whose root has another name gives an empty
                    // list.
                    System.Xml.XmlNodeList dataNodeList = tempxmlDoc.SelectNodes(nodeName);

                    foreach (System.Xml.XmlNode dataNode in dataNodeList)
                    {
                        foreach (System.Xml.XmlNode childNode in dataNode.ChildNodes)
                        {
                            // Each child of the mapping node becomes one attribute, e.g.
                            // <F1><T>abc</T><Q>x</Q></F1> gives FieldName F1, FieldType T,
                            // FieldValue abc and QuickSearchValue x; with a single inner child,
                            // value and quick-search text both come from it.
                            IDScannerAttribute data = new IDScannerAttribute();
                            data.FieldName = childNode.Name;
                            data.FieldType = childNode.FirstChild.Name;
                            data.FieldValue = childNode.FirstChild.InnerText;
                            data.QuickSearchValue = childNode.LastChild.InnerText;
                            idScannerDataList.Add(data);
                        }
                    }
                }

            }
            return idScannerDataList;
        }

        /// <summary>
        /// Rebuilds an image from a string that carries one byte per character. The image is
        /// decoded from an in-memory stream and then copied into a new Bitmap.
        /// </summary>
        public System.Drawing.Image GetImageFromBuffer(string imagebuffer)
        {

            if (imagebuffer != null)
            {
                byte[] btImg;
                char[] bufferChars = imagebuffer.ToCharArray();
                byte[] imageBytes = new byte[bufferChars.Length];
                for (int i = 0; i < bufferChars.Length; i++)
                {
                    imageBytes[i] = (byte)bufferChars[i];
                }
                btImg = imageBytes;
                System.IO.MemoryStream ms = new System.IO.MemoryStream(btImg);
                System.Drawing.Image rtnImg;
                using (System.Drawing.Image srcImg = System.Drawing.Image.FromStream(ms))
                {
                    rtnImg = new System.Drawing.Bitmap(srcImg);
                }
                // The returned image is a copy that no longer depends on the stream, so the stream
                // can be closed here.
                ms.Close();

                return rtnImg;
            }
            // A null buffer gives null rather than an exception.
            return null;
        }

        /// <summary>
        /// Adds the given image to the portrait grid as a new primary portrait of
        /// _ourPersonnelObject. With no rows it simply adds one; otherwise it first demotes the
        /// rows flagged primary.
        /// </summary>
        private void updatePrimaryImage(System.Drawing.Image image)
        {
            //Convert Image into byte array
            System.Drawing.ImageConverter imgconverter = new System.Drawing.ImageConverter();

            System.Drawing.Image img = image;
            System.IO.MemoryStream stream = new System.IO.MemoryStream();
            System.Drawing.Bitmap imageJustBeforeConvert = new System.Drawing.Bitmap(img.Width, img.Height);
            System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(imageJustBeforeConvert);
            g.DrawImage(img, 0, 0, img.Width, img.Height);
            // The stored bytes are the JPEG encoding of the image passed in; MemoryStream.ToArray
            // still returns the data after Close.
            img.Save(stream, System.Drawing.Imaging.ImageFormat.Jpeg);
            stream.Close();

            byte[] imgbt = stream.ToArray();

            // The grid row count, not the personnel object, decides whether existing primaries
            // must be demoted.
            int countImg = dgvPortraits.Rows.Count;

            if (countImg == 0)
            {
                //No images were found for personnel. Save the new image into the database.
                LanneDex.NextGen.Common.SecurityObjects.Images Images = (LanneDex.NextGen.Common.SecurityObjects.Images)_ourPersonnelObject.NewImage();
                Images.Primary = true;
                Images.ParentClassType = typeof(LanneDex.NextGen.Common.SecurityObjects.Personnel);
                Images.ImageType = LanneDex.NextGen.Common.SecurityObjectDefinitions.ImageType.Portrait;
                Images.ImageCaptureDate = DateTime.Now;
                Images.Image = imgbt;

                dgvPortraits.Rows.Clear();

                int index = dgvPortraits.Rows.Add();

               
                // The name is built from the default portrait format, the Portrait resource text,
                // the personnel ObjectID and a counter; the post-increment means the next call
                // uses the next number even if this name gets a suffix.
                string newImageName = string.Format(
                                                LanneDex.NextGen.Common.SecurityObjects.Personnel.ImageFormatPortaitDefault,
                                                LanneDex.NextGen.Client.ClientComponents.Properties.Resources.Portrait,
                                                _ourPersonnelObject.ObjectID, _numberInPortraitName++);

                bool finish = false;
                string query = "Name = ?";
                int nSuffix = 1;
                try
                {
                    // Each pass asks the server whether an Images object already has the candidate
                    // name. Suffixes accumulate: if "P" and "P-1" both exist, the candidate goes
                    // P, P-1, P-1-2.
                    while (!finish)
                    {
                        LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceCollection countCollection = null;
                        object[] filterParameters = new object[] { newImageName };
                      
                        countCollection = LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.FindCollection(typeof(LanneDex.NextGen.Common.SecurityObjects.Images), query, filterParameters, null, LanneDex.CrossFire.Common.Core.CollectionOptions.OperatorRightsEnforcementOn | LanneDex.CrossFire.Common.Core.CollectionOptions.AllowSubclasses) as LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceCollection;

                        if (countCollection == null || countCollection.Count == 0)
                        {
                            finish = true;
                        }
                        else
                        {
                            string sSuffix = "-" + nSuffix.ToString();
                            newImageName = newImageName + sSuffix;
                            nSuffix++;
                        }
                    }
                }
                catch (Exception)
                {
                }
                // If the lookup throws, the loop stops and the candidate built so far becomes the
                // name.
                Images.Name = newImageName;
                // The row Tag holds the Images object; the demotion branch reads it back from Tag,
                // so every portrait row added here must carry it.
                dgvPortraits.Rows[index].Tag = Images;
                dgvPortraits.Rows[index].Cells[_colName].Value = Images.Name;
                DateTime captureDateValue = Images.ImageCaptureDate;
                DateTime localCaptureDateValue = captureDateValue.ToLocalTime();
                dgvPortraits.Rows[index].Cells[_colCaptureDate].Value = localCaptureDateValue;
                dgvPortraits.Rows[index].Cells[_colPrimary].Value = true;
                // Column index 3 holds the primary flag that the other branch casts straight to
                // bool, so it must always hold a bool.
                dgvPortraits.Rows[index].Cells[3].Value = Images.Primary;

                // The image count and both image controls are refreshed only after the row is
                // complete, so they see the new name and primary flag.
                _countImages++;
                UpdateImageTabButtons();
                UpdateSelectImageComboBox();
            }
            else
            {
                // Every row whose column 3 is true is demoted: its image object loses Primary and
                // Protected, and its _colPrimary cell is set false, before the new primary row is
                // added.
                foreach (DataGridViewRow row in dgvPortraits.Rows)
                {

                    int tmpindex = row.Index;
                    bool thePrimary = (bool)row.Cells[3].Value;

                    if (thePrimary)
                    {
                        int index = tmpindex;
                        LanneDex.NextGen.Common.SecurityObjects.Images ourImage = dgvPortraits.Rows[index].Tag as LanneDex.NextGen.Common.SecurityObjects.Images;
                        ourImage.Primary = false;
                        ourImage.Protected = false;
                        dgvPortraits.Rows[index].Cells[_colPrimary].Value = false;
                        UpdateImageTabButtons();
                        UpdateSelectImageComboBox();
                    }
                }

                // Same setup as the empty-grid branch; only the demotion above differs.
                LanneDex.NextGen.Common.SecurityObjects.Images Images = (LanneDex.NextGen.Common.SecurityObjects.Images)_ourPersonnelObject.NewImage();
                Images.Primary = true;
                Images.ParentClassType = typeof(LanneDex.NextGen.Common.SecurityObjects.Personnel);
                Images.ImageType = LanneDex.NextGen.Common.SecurityObjectDefinitions.ImageType.Portrait;
                Images.ImageCaptureDate = DateTime.Now;
                Images.Image = imgbt;


                int imgindex = dgvPortraits.Rows.Add();
               
                string imageName = string.Format(
                                                LanneDex.NextGen.Common.SecurityObjects.Personnel.ImageFormatPortaitDefault,
                                                LanneDex.NextGen.Client.ClientComponents.Properties.Resources.Portrait,
                                                _ourPersonnelObject.ObjectID, _numberInPortraitName++);

                bool finish = false;
                string query = "Name = ?";
                int nSuffix = 1;
                try
                {
                    while (!finish)
                    {
                        LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceCollection countCollection = null;
                        object[] filterParameters = new object[] { imageName };
                        
                        countCollection = LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.FindCollection(typeof(LanneDex.NextGen.Common.SecurityObjects.Images), query, filterParameters, null, LanneDex.CrossFire.Common.Core.CollectionOptions.OperatorRightsEnforcementOn | LanneDex.CrossFire.Common.Core.CollectionOptions.AllowSubclasses) as LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceCollection;
                     
                        if (countCollection == null || countCollection.Count == 0)
                        {
                            finish = true;
                        }
                        else
                        {
                            string sSuffix = "-" + nSuffix.ToString();
                            imageName = imageName + sSuffix;
                            nSuffix++;
                        }
                    }
                }
                catch (Exception)
                {
                }

                Images.Name = imageName;

                dgvPortraits.Rows[imgindex].Tag = Images;
                dgvPortraits.Rows[imgindex].Cells[_colName].Value = Images.Name;
                DateTime captureDateValue = Images.ImageCaptureDate;
                DateTime localCaptureDateValue = captureDateValue.ToLocalTime();
                dgvPortraits.Rows[imgindex].Cells[_colCaptureDate].Value = localCaptureDateValue;
                dgvPortraits.Rows[imgindex].Cells[_colPrimary].Value = true;
                dgvPortraits.Rows[imgindex].Cells[3].Value = Images.Primary;

                // Only this branch also shows the new portrait in the preview box, using the image
                // object rather than the passed image.
                System.Drawing.Image portraitImage = GetImageFromObject(Images);
                pBoxImageTabPortrait.Image = portraitImage;
                _countImages++;
                UpdateImageTabButtons();
                UpdateSelectImageComboBox();
            }

        }
        #endregion // Private Methods

        #region Private Methods
        /// <summary>
        /// Unchecking the mobile-key box resets both mobile-key doors to an iStarDoor key with ID 0
        /// and disables both door selectors; checking it only re-enables the selectors.
        /// </summary>
        private void checkBoxEnableMobileKey_CheckedChanged(object sender, EventArgs e)
        {
            if (!checkBoxEnableMobileKey.Checked)
            {
                _ourPersonnelObject.MobileKeyDoor1 = new LanneDex.CrossFire.Common.Core.ObjectKey(typeof(LanneDex.NextGen.Common.SecurityObjects.iStarDoor), 0);
                _ourPersonnelObject.MobileKeyDoor2 = new LanneDex.CrossFire.Common.Core.ObjectKey(typeof(LanneDex.NextGen.Common.SecurityObjects.iStarDoor), 0);
                selectionControlDoor1.Enabled = selectionControlDoor2.Enabled = false;
            }
            else
            {
                selectionControlDoor1.Enabled = selectionControlDoor2.Enabled = true;
            }

            // Called on both check and uncheck, so cloud registration follows the mobile-key
            // state.
            CloudStatusChanged(sender, e);
        }

        /// <summary>
        /// Keeps cloud registration consistent with the features: unchecking cbRegisterWithCloud
        /// clears BLE, mobile alert and mobile key, and checking any of those three forces cloud
        /// registration on.
        /// </summary>
        private void CloudStatusChanged(object sender, EventArgs e)
        {
            // Setting Checked below raises CheckedChanged; this flag makes any nested call return
            // at once, so the boxes cannot keep switching each other.
            if (this._inStatusChanged)
                return;

            this._inStatusChanged = true;
            try
            {
                // Only an uncheck of cbRegisterWithCloud itself clears the feature boxes; any
                // other sender, or a check, falls through to the second test.
                if (sender == this.cbRegisterWithCloud && !this.cbRegisterWithCloud.Checked)
                {
                    this.checkBoxEnableBLE.Checked = false;
                    this.checkBoxEnableMobileAlert.Checked = false;
                    this.checkBoxEnableMobileKey.Checked = false;

                }
                else if (this.checkBoxEnableBLE.Checked || this.checkBoxEnableMobileAlert.Checked ||
                    this.checkBoxEnableMobileKey.Checked)
                {
                    this.cbRegisterWithCloud.Checked = true;
                }
            }
            finally
            {
                // Reset in finally so an exception in a nested handler does not leave later calls
                // ignored.
                this._inStatusChanged = false;
            }
        }

        /// <summary>
        /// Both door selectors are passed to SaveMobileDoorKeys before the filter is read, so the
        /// filter sees whatever that leaves in _mobileDoorDictionary; returning true lets the
        /// selector open.
        /// </summary>
        private bool selectionControlDoor1_SelectionPressedHandler()
        {
            SaveMobileDoorKeys(selectionControlDoor1, _ourPersonnelObject.MobileKeyDoor1);
            SaveMobileDoorKeys(selectionControlDoor2, _ourPersonnelObject.MobileKeyDoor2);
            selectionControlDoor1.WhereClause = PersonnelDoorLinkWhereClause;
            return true; // accept default behavior - open up the selection control
        }

        private bool selectionControlDoor2_SelectionPressedHandler()
        {
            SaveMobileDoorKeys(selectionControlDoor1, _ourPersonnelObject.MobileKeyDoor1);
            SaveMobileDoorKeys(selectionControlDoor2, _ourPersonnelObject.MobileKeyDoor2);
            selectionControlDoor2.WhereClause = PersonnelDoorLinkWhereClause;
            return true; // accept default behavior - open up the selection control
        }

        /// <summary>
        /// Builds a filter that hides the mobile-key doors already in _mobileDoorDictionary. Null
        /// or empty gives an empty string; one entry with DoorID 12 gives "ObjectID &lt;&gt; 12";
        /// two or more add a second test using only the last value, e.g. "ObjectID &lt;&gt; 12 and
        /// ObjectID &lt;&gt; 34".
        /// </summary>
        private string PersonnelDoorLinkWhereClause
        {
            get
            {
                // if dictionary exists, set the filter to exclude the doors
                string whereClause = string.Empty;
                if (_mobileDoorDictionary != null && _mobileDoorDictionary.Count > 0)
                {
                    whereClause = string.Format("ObjectID <> {0}", _mobileDoorDictionary.Values.First().DoorID.ToString());
                    if (_mobileDoorDictionary.Count > 1)
                    {
                        whereClause += string.Format(" and ObjectID <> {0}", _mobileDoorDictionary.Values.Last().DoorID.ToString());
                    }
                }
                return whereClause;
            }
        }

        /// <summary>
        /// Blink cycle: after a reset to 8 the blink colours show for that tick and the next seven
        /// (7 down to 1 return early), 0 shows the normal colours for one tick, and -1 resets to 8
        /// again.
        /// </summary>
        private void timerWatchListBlink_Tick(object sender, EventArgs e)
        {
            --_watchListBlinkCount;

            if (_watchListBlinkCount > 0)
                return;

            if (_watchListBlinkCount < 0)
                _watchListBlinkCount = 8;

            UpdateWatchListControl();
        }

        /// <summary>
        /// The timer runs only while the box is checked; the direct update applies the colours at
        /// once rather than on the next tick.
        /// </summary>
        private void checkBoxOnWatchList_CheckedChanged(object sender, System.EventArgs e)
        {
            timerWatchListBlink.Enabled = checkBoxOnWatchList.Checked;
            UpdateWatchListControl();
        }

        /// <summary>
        /// Wires the event server and journals an assistance request for the current operator and
        /// this personnel record. In a multi-server environment on the master application server,
        /// both calls run inside an unconditional router-switch context.
        /// </summary>
        private void buttonAssistanceRequest_Click(object sender, System.EventArgs e)
        {
            //is currently in a multi-router environment check the routing through the ApplicationServer service
            if (TORLEVO.Enterprise.Common.Services.ApplicationServerClient.Instance.IsMultiServerEnvironment &&
                TORLEVO.Enterprise.Common.Services.ApplicationServerClient.Instance.ApplicationServer.IsMasterApplicationServer)
            {
                // The context stays active only for the using block, so both calls run under it
                // and later calls do not.
                using (new LanneDex.CrossFire.Common.Shared.ContextActivator<LanneDex.CrossFire.Common.Objects.IRouterSwitchContext>(new LanneDex.CrossFire.Common.Objects.UnconditionalRouterSwitchContext(false)))
                {
                    //unconditionally ignore the routing
                    this.actionHandler.WireEventServer(null);
                    LanneDex.CrossFire.Common.LogMessageFormats.JournalLogger.LogOperatorActivity(LanneDex.CrossFire.Common.LogMessageFormats.JournalLogOperatorActivityCode.OperatorRequestedAssistance,
                                                                                                        LanneDex.CrossFire.Client.Core.ClientComponentsManager.TheCurrentOperator.DataServiceObject,
                                                                                                        _ourPersonnelObject,
                                                                                                        null);
                }
            }
            else
            {
                // The same two calls, with no router-switch context.
                this.actionHandler.WireEventServer(null);
                LanneDex.CrossFire.Common.LogMessageFormats.JournalLogger.LogOperatorActivity(LanneDex.CrossFire.Common.LogMessageFormats.JournalLogOperatorActivityCode.OperatorRequestedAssistance,
                                                                                                        LanneDex.CrossFire.Client.Core.ClientComponentsManager.TheCurrentOperator.DataServiceObject,
                                                                                                        _ourPersonnelObject,
                                                                                                        null);
            }
        }

        /// <summary>
        /// Colours the watch-list box against checkBoxLogical1's colours. While checked and the
        /// blink count is positive it uses the blink colours, otherwise the normal ones; when
        /// unchecked it also stops the timer.
        /// </summary>
        private void UpdateWatchListControl()
        {
            Color backColor = checkBoxLogical1.BackColor;
            Color foreColor = checkBoxLogical1.ForeColor;
            if (checkBoxOnWatchList.Checked)
            {
                // Keeps the back colour's red and zeroes green and blue, and inverts each
                // fore-colour channel: back (240,240,240) gives (240,0,0) and fore (0,0,0) gives
                // (255,255,255).
                Color blinkColor = Color.FromArgb(backColor.R, 0x00, 0x00);
                Color complimentClolor = Color.FromArgb(0xFF - foreColor.R, 0xFF - foreColor.G, 0xFF - foreColor.B);

                if (_watchListBlinkCount > 0)
                {
                    checkBoxOnWatchList.BackColor = blinkColor;
                    checkBoxOnWatchList.ForeColor = complimentClolor;
                }
                else
                {
                    checkBoxOnWatchList.BackColor = backColor;
                    checkBoxOnWatchList.ForeColor = foreColor;
                }
            }
            else
            {
                checkBoxOnWatchList.BackColor = backColor;
                checkBoxOnWatchList.ForeColor = foreColor;
                timerWatchListBlink.Enabled = false;
            }
        }
        #endregion

        #region Constructor/Destructor
        /// <summary>
        /// Releases this control's own resources only when disposing with a non-null components
        /// container, then calls the base Dispose. The shared reference counter is decremented on
        /// every call, whatever disposing is.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                XFTrace(TraceLevel.Verbose, "In PersonnelEditControl Dispose");

                // The CHUID formats are cleaned up before the _ourChuidFormats list is cleared.
                CleanupCHUIDFormats();

                if (_signatureImage != null)
                {
                    _signatureImage.Dispose();
                    _signatureImage = null;
                }

                if (_ourChuidFormats != null)
                {
                    _ourChuidFormats.Clear();
                }

                if (_dynamicView != null)
                {
                    _dynamicView.Dispose();
                    _dynamicView = null;
                }

                if (null != _resources)
                {
                    _resources.ReleaseAllResources();
                }
                components.Dispose();
                System.GC.Collect();  // This is neccesary
            }
            base.Dispose(disposing);

            // Dispose of personnel views only if master copy is diposed.
            if (--_nReferenceCount <= 0)
            {

                // Runs once the counter reaches zero or below; the counter is pinned at 0 so later
                // disposes cannot take it further negative, and the wiring flag is reset so it can
                // be wired again.
                _bWiredForPersonnelViewChange = false;
                _nReferenceCount = 0;

                if (_thePersonnelViews != null)
                {
                    foreach (var personnelView in _thePersonnelViews.Values)
                    {
                        personnelView.Dispose();
                    }
                    _thePersonnelViews.Clear();
                    _thePersonnelViews = null;
                }
                // Both the changed and deleted callbacks use PersonnelViewChanged, so both
                // registrations are removed with the views.
                LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.UnregisterClientCallback(typeof(LanneDex.CrossFire.Common.Core.ObjectChangedEventArgs), PersonnelViewChanged);
                LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.UnregisterClientCallback(typeof(LanneDex.CrossFire.Common.Core.ObjectDeletedEventArgs), PersonnelViewChanged);
            }

        }

        #endregion // Constructor/Destructor
    }
}
