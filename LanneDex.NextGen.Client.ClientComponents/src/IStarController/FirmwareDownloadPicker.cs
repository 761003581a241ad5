/*
 * Shows a modal picker in which the user chooses a firmware file or firmware directory for one
 * controller, then returns the choice to the caller. The constructor fills the list from the
 * server in one of two ways. For Ultra1, Ultra2, ULRM, ACM and iStar boards reporting Ultra2, it
 * lists web-server directories, gated by a system variable and a service liveness check. For other
 * controllers it lists firmware files, filtered by controller type, board type, extension and
 * version. Any failure sets _initializationError, which OnLoad checks to cancel and close, and
 * OnLoad then sets up a download-type combo whose changes refill the list. After OK, callers read
 * SelectedFirmwareFile and DownloadType.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.NextGen.Client.ClientComponents.Properties;

using Button = System.Windows.Forms.Button;
namespace LanneDex.NextGen.Client.ClientComponents.IStarController
{
    public class FirmwareDownloadPicker : Form
    {
        /// <summary>
        /// Kept after construction because SetupDownloadTypeInfo and FillListViewForWebServer read
        /// its controller type, board type, ObjectID and ClassType.
        /// </summary>
        private iStarController controller;
        /// <summary>
        /// Set when web download is not configured or a server call faults; the constructor then
        /// returns before filling labels, and OnLoad closes the form with Cancel.
        /// </summary>
        private bool _initializationError;

        private IContainer components;
        private ListView listView1;
        private ColumnHeader columnHeader1;
        private Button butStartDownload;
        private Label controllerName;
        private Label currentVersion;
        private Label downloadStatus;
        private Button butClose;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox comboDownloadType;
        private Label labelDownloadType;

        /// <summary>
        /// Maps FirmwareDownloadType values (except 0) to their translated names; the combo is
        /// bound to it, so its items are KeyValuePair&lt;int, string&gt;.
        /// </summary>
        private Dictionary<int, string> downloadTypesDictionary = new Dictionary<int, string>();
        /// <summary>
        /// Defaults to Downloadable to match the constructor's first web-server fill; changed only
        /// by the combo handler and exposed through DownloadType.
        /// </summary>
        private FirmwareDownloadType downloadType = FirmwareDownloadType.Downloadable;

        [CLSCompliant(false)]
        public FirmwareDownloadPicker(iStarController dataObject)
        {
            //Set up the form
            InitializeComponent();

            //Store controller object in form
            controller = dataObject;

            //If an ultra controller, get folders from Web Server.
            if (dataObject.ControllerType == ControllerTypes.Ultra1 || dataObject.ControllerType == ControllerTypes.Ultra2 || (dataObject.ControllerType == ControllerTypes.iStar && dataObject.ActualBoardTypeStatus == iStarTypes.Ultra2) || dataObject.ControllerType == ControllerTypes.ULRM || dataObject.ControllerType == ControllerTypes.ACM)
            {
                //Check the system variable for allowing updates via the CCURE WebService
                if (CCureSystemVariables.GetSystemVariableBool("IStarDriver", "AllowWebServerforUltraFirmwareDownload"))
                {
                    // boolean "result" is set to true when Web Service responds, and it's not a fault.
                    var result = ClientServerConnection.Instance.ServiceRequest(typeof(FirmwareUpdateHelper).FullName, "IsWebServiceRunning", null);
                    // The || short-circuits, so OperationResult is cast to bool only when there is
                    // no fault.
                    if (result.Fault != null || !(bool)result.OperationResult)
                    {
                        MessageBox.Show(Resources.UltraFWUpdateServerNotFound, Resources.Warning, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                        _initializationError = true;
                        return;
                    }

                    //Populate the list with downloadable firmware from the Web Server
                    FillListViewForWebServer(FirmwareDownloadType.Downloadable);

                    // FillListViewForWebServer reports its own fault through _initializationError;
                    // returning here skips the label and status setup.
                    if (_initializationError)
                        return;
                }
                else
                {
                    //CCure system variable is not set.  Cannot download from Web Server
                    MessageBox.Show(Resources.UltraFirmwareUpdateNotConfigured, Resources.Warning, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    _initializationError = true;
                    return;
                }
            }
            else
            {
                //Retrieve list of updates from helper class
                bool isBootFile = false;
                // Guards against an empty version; for example "1.4.2" starts with "1." and any
                // version containing "BOOT" also marks isBootFile true.
                if (dataObject.FirmwareVersionStatus.Length > 0)
                {
                    if (dataObject.FirmwareVersionStatus.Contains("BOOT") || dataObject.FirmwareVersionStatus.Substring(0, 2) == "1.")
                    {
                        //Controller reports boot or legacy (1.x) firmware
                        isBootFile = true;
                    }
                }
                // Non-Ultra path: the server helper returns the available firmware files as a
                // FileInfo array.
                var firmwareResponse = ClientServerConnection.Instance.ServiceRequest(typeof(FirmwareUpdateHelper).FullName, "GetFirmwareUpgradeFiles", null);
                if (firmwareResponse.Fault == null)
                {
                    // A null result adds nothing, leaving the list empty but the form usable.
                    var firmwareList = (FileInfo[])firmwareResponse.OperationResult;
                    //Get list of possible firmware files based on controller type and firmware version number
                    if (firmwareList != null)
                    {
                        foreach (FileInfo file in firmwareList)
                        {
                            // A file is listed only if one of the branches below sets this; other
                            // extensions or controller types stay false.
                            bool validUpdate = false;

                            //iStar and CrossFire controllers need special handling
                            if (dataObject.ControllerType == ControllerTypes.iStar ||
                                dataObject.ControllerType == ControllerTypes.CrossFire)
                            {
                                //Check for extension
                                if (file.Extension.ToLower() == ".i2")
                                {
                                    // Every .i2 file starts valid; the board-type checks below can
                                    // only clear it, so board types other than Classic, Galactic
                                    // and Ultra1 keep every .i2 file.
                                    validUpdate = true;
                                    
                                    //Check iStar type
                                    if (dataObject.ActualBoardTypeStatus == iStarTypes.Classic)
                                    {
                                        //Classic "old" controllers don't support certain firmware update combinations
                                        //Set validUpdate = false if the conditions are met

                                        if ((string.Compare(file.Name, "7.") >= 0))
                                            validUpdate = false;
                                    }
                                    else if (dataObject.ActualBoardTypeStatus == iStarTypes.Galactic || dataObject.ActualBoardTypeStatus == iStarTypes.Ultra1)
                                    {
                                        //Galactic and Ultra1 "old" boards don't support certain firmware updates
                                        //Set validUpdate = false if the conditions are met

                                        if (string.Compare(dataObject.FirmwareVersionStatus, "5.0.1") < 0 && 
                                            (string.Compare(file.Name, "5.1.0") >= 0))
                                            validUpdate = false;
                                        // Rules compare version strings lexically. Example:
                                        // controller "5.0.2" and file "5.2.1.i2": "5.0.2" is below
                                        // "5.0.4" and the file is at or above "5.2.0", so it is
                                        // dropped; file "5.1.3.i2" passes.
                                        if (string.Compare(dataObject.FirmwareVersionStatus, "5.0.4") < 0 && 
                                            (string.Compare(file.Name, "5.2.0") >= 0))
                                            validUpdate = false;
                                        // This rule and the next stop downgrades: a controller at
                                        // 5.2.0 or above cannot take files below 5.0.4, and one at
                                        // 5.1.0 or above cannot take files below 5.0.1.
                                        if ((string.Compare(dataObject.FirmwareVersionStatus, "5.2.0") >= 0) &&
                                            (string.Compare(file.Name, "5.0.4") < 0))
                                            validUpdate = false;
                                        if ((string.Compare(dataObject.FirmwareVersionStatus, "5.1.0") >= 0) &&
                                            (string.Compare(file.Name, "5.0.1") < 0))
                                            validUpdate = false;
                                    }
                                }
                            }
                            else if (dataObject.ControllerType == ControllerTypes.IStarJr && file.Extension.ToLower() == ".i3")
                            {
                                // IStarJr accepts any .i3 file, with no version checks.
                                validUpdate = true;
                            }
                            else if (dataObject.ControllerType == ControllerTypes.IStarLE && file.Extension.ToLower() == ".i4")
                            {
                                // IStarLE accepts any .i4 file, with no version checks.
                                validUpdate = true;
                            }
                            // Names with BOOT are dropped only when isBootFile is set; names
                            // containing ".TXT" or "BOOT.BIN" are dropped in every case.
                            if (validUpdate)
                            {
                                //Skip boot updates when the controller reports boot or legacy firmware
                                if ((!isBootFile || !file.Name.ToUpper().Contains("BOOT")))
                                {
                                    //Don't add text or boot files
                                    if (!file.Name.ToUpper().Contains(".TXT") && !file.Name.ToUpper().Contains("BOOT.BIN"))
                                        listView1.Items.Add(file.Name);
                                }
                            }
                        }
                    }
                }
                else
                {
                    // The fault message is shown as-is and the form is marked for cancellation in
                    // OnLoad.
                    MessageBox.Show(firmwareResponse.Fault.Message);
                    _initializationError = true;
                    return;
                }
            }

            //Update Controller Name, version, and status
            butStartDownload.Enabled = false;
            // Both buttons start disabled; Start is enabled by listView1_SelectedIndexChanged, and
            // Close only when the list is disabled below.
            butClose.Enabled = false;
            controllerName.Text = Resources.ControllerName + ": " + dataObject.Name;
            currentVersion.Text = Resources.CurrentVersion + ": " + dataObject.FirmwareVersionStatus;

            //Check for a disabled controller or one without firmware (not ready)
            bool disableList = false;
            // Both checks run; when both apply, the not-ready text set second replaces the
            // disabled text.
            if (!dataObject.Enabled)
            {
                String myStatus = Resources.ControllerDisabled;
                downloadStatus.Text = string.Format(System.Globalization.CultureInfo.CurrentCulture, myStatus, dataObject.Name);
                disableList = true;
            }
            if (dataObject.FirmwareVersionStatus.Length <= 0)
            {
                String myStatus = Resources.ControllerNotReady;
                downloadStatus.Text = string.Format(System.Globalization.CultureInfo.CurrentCulture, myStatus, dataObject.Name);
                disableList = true;
            }
            // A disabled list allows no selection, so Start can never enable and Close becomes the
            // way out.
            if (disableList)
            {
                listView1.Enabled = false;
                butClose.Enabled = true;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Close() does not end this method, so SetupDownloadTypeInfo and the handler
            // registration below still run.
            if (_initializationError)
            {
                DialogResult = DialogResult.Cancel;
                Close();
            }

            //Event registration to update files shown based on source and allow downloading
            SetupDownloadTypeInfo();
            // Attached after SetupDownloadTypeInfo, so setting the DataSource and SelectedItem
            // there does not trigger a refill.
            comboDownloadType.SelectedValueChanged += ComboDownloadType_SelectedValueChanged;
        }

        /// <summary>
        /// Maps the chosen entry's Key to downloadType and refills the list; Start is disabled
        /// first because the refill discards the selection.
        /// </summary>
        private void ComboDownloadType_SelectedValueChanged(object sender, EventArgs e)
        {
            butStartDownload.Enabled = false;
            
            //Change download type and repopulate firmware list
            if ((comboDownloadType.SelectedItem as KeyValuePair<int, string>?).Value.Key == (int)FirmwareDownloadType.Downloadable)
            {
                // Keys other than Downloadable and ChannelPartner leave downloadType unchanged,
                // and the list refills with the previous type.
                downloadType = FirmwareDownloadType.Downloadable;
            }
            else if ((comboDownloadType.SelectedItem as KeyValuePair<int, string>?).Value.Key == (int)FirmwareDownloadType.ChannelPartner)
            {
                downloadType = FirmwareDownloadType.ChannelPartner;
            }

            // On a fault, _initializationError is set but is checked only in OnLoad, so the form
            // stays open with the previous list.
            FillListViewForWebServer(downloadType);
        }

        /// <summary>
        /// Shows the download-type controls for Ultra1, Ultra2, UltraSE, UltraLT, ULRM and ACM;
        /// other controllers keep them as the designer left them.
        /// </summary>
        private void SetupDownloadTypeInfo()
        {
            //No need to set up channel partner options for non - ultra panels.
            if (controller.ControllerType != ControllerTypes.Ultra1 && controller.ControllerType != ControllerTypes.Ultra2 && controller.ControllerType != ControllerTypes.UltraSE && controller.ControllerType != ControllerTypes.UltraLT && (controller.ControllerType != ControllerTypes.ULRM) && (controller.ControllerType != ControllerTypes.ACM))
            {
                return;
            }

            labelDownloadType.Visible = true;
            comboDownloadType.Visible = true;
            PopulateDownloadTypeComboBox();

            //Channel Partner ID is unique to an assigned reader. Searching readers for this ID. 
            //If No Reader is found, that means we dont have any assigned readers. 
            //Do not allow to search for channel partner in this case.
            string whereClause = "ReaderType = ? AND ControllerID = ? AND ControllerClassType = ?";
            // Parameters follow the placeholders in order: reader type, controller object ID,
            // controller class full name.
            object[] whereParameters = new object[] { (int)ReaderTypes.SignatureProReader,  controller.ObjectID, controller.ClassType.FullName };
            var readerCollection =
                    ClientServerConnection.Instance.FindCollection(typeof(iStarReader), whereClause, whereParameters, null,
                    CollectionOptions.NoCaching) as IDataServiceCollection;

            // With no Signature Pro reader on this controller, the combo stays visible but
            // disabled, so only Downloadable is used.
            if (readerCollection.Count == 0)
            {
                labelDownloadType.Enabled = false;
                comboDownloadType.Enabled = false;
            }

        }

        private void PopulateDownloadTypeComboBox()
        {
            // Enum value 0 is skipped, so it is never offered as a source.
            foreach (Utilities.EnumValues enumVal in Utilities.GetEnumValues(typeof(FirmwareDownloadType), typeof(iStarController), null))
            {
                if (enumVal.enumValue != 0)
                {
                    downloadTypesDictionary.Add(enumVal.enumValue, enumVal.translatedEnumName);
                }
            }
            // Binding through a BindingSource makes each item a dictionary entry, showing Value
            // and using Key as the value.
            comboDownloadType.DataSource = new BindingSource(downloadTypesDictionary, null);
            comboDownloadType.DisplayMember = "Value";
            comboDownloadType.ValueMember = "Key";

            // KeyValuePair is a struct, so a new pair with the same key and value matches the
            // bound entry and selects it.
            comboDownloadType.SelectedItem = new KeyValuePair<int, string>(
                    (int)FirmwareDownloadType.Downloadable, downloadTypesDictionary[(int)FirmwareDownloadType.Downloadable]);
        }

        /// <summary>
        /// Asks the server for firmware directories for this board type and source; the list is
        /// cleared only on success, so a fault leaves the old entries.
        /// </summary>
        private void FillListViewForWebServer(FirmwareDownloadType downloadType)
        {
            var response = ClientServerConnection.Instance.ServiceRequest(typeof(FirmwareUpdateHelper).FullName,
                "GetFirmwareUpgradeDirectories", controller.ActualBoardTypeStatus, downloadType);

            if (response.Fault == null)
            {
                listView1.Items.Clear();
                // Each directory name becomes one list item, replacing the file names used on the
                // non-Ultra path.
                var firmwareDirectories = (string[])response.OperationResult;
                foreach (var directory in firmwareDirectories)
                {
                    listView1.Items.Add(directory);
                }
            }
            else
            {
                MessageBox.Show(response.Fault.Message);
                _initializationError = true;
            }
        }

        /// <summary>
        /// MultiSelect is off, so at most one item is selected; returns its text, or an empty
        /// string when nothing is selected.
        /// </summary>
        public string SelectedFirmwareFile
        {
            get
            {
                if (listView1.SelectedItems.Count > 0)
                {
                    return listView1.SelectedItems[0].Text;
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Reports the last source chosen in the combo; stays Downloadable when the combo was never
        /// shown or changed.
        /// </summary>
        public FirmwareDownloadType DownloadType
        {
            get { return downloadType; }
        }

        /// <summary>
        /// Returns OK only with a selection, so SelectedFirmwareFile is non-empty after OK.
        /// </summary>
        private void butStartDownload_Click(object sender, EventArgs e)
        {
            if (listView1.SelectedItems.Count > 0)
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        /// <summary>
        /// Keeps Start in step with the selection, including after a refill clears it.
        /// </summary>
        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            butStartDownload.Enabled = (listView1.SelectedItems.Count > 0);
        }

        /// <summary>
        /// Cancels without a selection check; the caller should ignore SelectedFirmwareFile then.
        /// </summary>
        private void butClose_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// components is never assigned in InitializeComponent, so only base disposal does work
        /// here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: ApplyResources loads localized text and geometry from the form's
        /// resources; comboDownloadType's SelectedValueChanged is wired in OnLoad, not here.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FirmwareDownloadPicker));
            this.listView1 = new ListView();
            this.columnHeader1 = new ColumnHeader();
            this.butStartDownload = new Button();
            this.controllerName = new Label();
            this.currentVersion = new Label();
            this.downloadStatus = new Label();
            this.butClose = new Button();
            this.comboDownloadType = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox();
            this.labelDownloadType = new Label();
            this.SuspendLayout();
            // 
            // listView1
            // 
            resources.ApplyResources(this.listView1, "listView1");
            this.listView1.Columns.AddRange(new ColumnHeader[] { this.columnHeader1 });
            this.listView1.FullRowSelect = true;
            this.listView1.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            this.listView1.HideSelection = false;
            this.listView1.MultiSelect = false;
            this.listView1.Name = "listView1";
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = View.Details;
            this.listView1.SelectedIndexChanged += new EventHandler(this.listView1_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // butStartDownload
            // 
            resources.ApplyResources(this.butStartDownload, "butStartDownload");
            this.butStartDownload.Name = "butStartDownload";
            this.butStartDownload.UseVisualStyleBackColor = true;
            this.butStartDownload.Click += new EventHandler(this.butStartDownload_Click);
            // 
            // controllerName
            // 
            resources.ApplyResources(this.controllerName, "controllerName");
            this.controllerName.Name = "controllerName";
            // 
            // currentVersion
            // 
            resources.ApplyResources(this.currentVersion, "currentVersion");
            this.currentVersion.Name = "currentVersion";
            // 
            // downloadStatus
            // 
            resources.ApplyResources(this.downloadStatus, "downloadStatus");
            this.downloadStatus.BackColor = SystemColors.Window;
            this.downloadStatus.BorderStyle = BorderStyle.Fixed3D;
            this.downloadStatus.Name = "downloadStatus";
            // 
            // butClose
            // 
            resources.ApplyResources(this.butClose, "butClose");
            this.butClose.Name = "butClose";
            this.butClose.UseVisualStyleBackColor = true;
            this.butClose.Click += new EventHandler(this.butClose_Click);
            // 
            // comboDownloadType
            // 
            this.comboDownloadType.AutoSetDropDownWidth = true;
            this.comboDownloadType.DeferLoadofEnumeratedTypes = false;
            this.comboDownloadType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboDownloadType.FormattingEnabled = true;
            resources.ApplyResources(this.comboDownloadType, "comboDownloadType");
            this.comboDownloadType.Name = "comboDownloadType";
            this.comboDownloadType.ProgressiveType = false;
            // 
            // labelDownloadType
            // 
            resources.ApplyResources(this.labelDownloadType, "labelDownloadType");
            this.labelDownloadType.Name = "labelDownloadType";
            // 
            // FirmwareDownloadPicker
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.labelDownloadType);
            this.Controls.Add(this.comboDownloadType);
            this.Controls.Add(this.butClose);
            this.Controls.Add(this.downloadStatus);
            this.Controls.Add(this.currentVersion);
            this.Controls.Add(this.controllerName);
            this.Controls.Add(this.butStartDownload);
            this.Controls.Add(this.listView1);
            this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            this.Name = "FirmwareDownloadPicker";
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
