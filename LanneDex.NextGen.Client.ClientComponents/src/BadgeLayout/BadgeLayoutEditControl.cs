/*
 * Edits a badge layout data object. The DataObject setter is the entry point: it stores the
 * layout, changes negative card format IDs to zero, rebinds the binding source, then reads
 * operator privileges and card format state. The three card format selectors are bound through
 * that binding source. Each selector is enabled only while its magnetic track has its encode flag
 * set and its contents string names that same track. The edit button checks the name, field access
 * and a badging-station license, then opens a modal design form on the live layout. Closing that
 * form, and each save, rechecks the card formats and marks images that no control still uses for
 * deletion.
 */
namespace LanneDex.NextGen.Client.ClientComponents.BadgeLayout
{
    using Personnel = LanneDex.NextGen.Common.SecurityObjects.Personnel;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Diagnostics;
    using System.Drawing;
    using System.Globalization;
    using System.Linq;
    using System.Reflection;
    using System.Text;
    using System.Threading;
    using System.Windows.Forms;

    using LanneDex.CrossFire.Client.Core;
    using LanneDex.CrossFire.Common.Actions;
    using LanneDex.CrossFire.Common.ClientInterfaceLayer;
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.Interfaces;
    using LanneDex.CrossFire.Common.Misc;
    using LanneDex.CrossFire.Common.Objects;
    using LanneDex.CrossFire.Common.ObjectDefinitions;
    using LanneDex.CrossFire.Common.Shared;

    using LanneDex.NextGen.Client.ClientComponents.License;
    using LanneDex.NextGen.Common.SecurityObjects;

    using CCUREIDBadgeData;
    using CCUREIDDesign;

    using IniFileLib;
    using LanneDex.NextGen.Client.ClientComponents.Properties;

    /// <summary>
    /// Edit control for the Badge Layout object type
    /// </summary>
    public partial class BadgeLayoutEditControl : UserControl, IClientComponentControlBuilder, IClientComponentControlEvents
    {
        /// <summary>
        /// Contructor: Initializes a new instance of the <see cref="BadgeLayoutEditControl"/> class
        /// </summary>
        public BadgeLayoutEditControl()
        {
            // Both privilege flags start true. They stay true until InitializePrivileges, which
            // the DataObject setter runs, finds a registered component and replaces them with the
            // operator's rights.
            this._hasPrivEditDesign = true;
            this._hasPrivImportDesign = true;

            // Tracing works this early because XFTrace reads the static _traceSwitch, and static
            // field initializers run before any instance constructor.
            XFTrace(TraceLevel.Verbose, "In BadgeLayoutEditControl constructor");

            ////
            // This call is required by the Windows Form Designer.
            ////
            this.InitializeComponent();

            // The subscribed handler has an empty body, so loading runs nothing beyond the base
            // control's own work.
            this.Load += new EventHandler(this.BadgeLayoutEditControl_Load);
        }

        /// <summary>
        /// Reset the object
        /// </summary>
        public void ResetDataObject()
        {
            // Both calls read _badgeLayoutObject, so this must only run after DataObject has been
            // assigned; with no layout set, the GetType call in InitializePrivileges throws.
            this.InitializePrivileges();
            // This can change the bound data object as well as the UI, because each disabled
            // track's card format ID is written back as 0.
            this.EnableCardFormatButtons();
        }

        /// <summary>
        /// Gets the id of the help file HTML Help namespace for the screen
        /// </summary>
        public string HelpNameSpace
        {
            get
            {
                return Utility.GetHelpNameSpace(@"help\MainHelp.chm");
            }
        }

        /// <summary>
        /// Gets the help file HTML Help keyword for the screen
        /// </summary>
        public string HelpKeyWord
        {
            get
            {
                // The keyword uses the file::/page form, which names a page inside a separate
                // compiled help file rather than in the namespace file.
                return "Personnel.chm::/Badge_Layout.htm";
            }
        }

        /// <summary>
        /// Gets or sets data object
        /// </summary>
        public IDataServiceObject DataObject
        {
            get
            {
                return this._dataObject;
            }

            set
            {
                XFTrace(TraceLevel.Verbose, "New BadgeLayout DataObject Set");
                this._dataObject = value;
                // The as-cast gives null for a value of any other type, and for null itself. The
                // ID checks below would then throw, so only a BadgeLayout can be assigned.
                this._badgeLayoutObject = this._dataObject as BadgeLayout;

                ////
                // Need to check for negative CardFormat ID's since a new
                // card format ID could now be -1.
                ////
                if (this._badgeLayoutObject.CardFormatID1 < 0)
                {
                    // Zero is also the value the track checks write for a track with no format, so
                    // a new layout that arrives with -1 is read as unassigned. For example,
                    // CardFormatID1 = -1 becomes 0.
                    this._badgeLayoutObject.CardFormatID1 = 0;
                }

                if (this._badgeLayoutObject.CardFormatID2 < 0)
                {
                    this._badgeLayoutObject.CardFormatID2 = 0;
                }

                if (this._badgeLayoutObject.CardFormatID3 < 0)
                {
                    this._badgeLayoutObject.CardFormatID3 = 0;
                }

                ////
                // Set DataSource for the composite format control...
                ////
                BadgeLayoutBindingSource.DataSource = value;

                ////
                // Initialize privileges
                ////
                this.ResetDataObject();
            }
        }

        #region IClientComponentControlBuilder Members

        public ErrorProvider ComponentErrorProvider
        {
            get
            {
                return this.BadgeLayoutErrorProvider;
            }
        }

        public BindingSource ComponentBindingSource
        {
            get
            {
                return this.BadgeLayoutBindingSource;
            }
        }

        public HelpProvider ComponentHelpProvider
        {
            get
            {
                return this.BadgeLayoutHelpProvider;
            }
        }

        public ToolTip ComponentToolTip
        {
            get
            {
                return this.BadgeLayoutToolTip;
            }
        }

        /// <summary>
        /// A new behavior object is built on every read, with partitions and the create-copy
        /// command turned on, so changing a returned instance does not affect later reads.
        /// </summary>
        public ClientComponentFormBehavior Behavior
        {
            get
            {
                ClientComponentFormBehavior formBehavior = new ClientComponentFormBehavior();
                formBehavior.PartitionEnabled = true;
                formBehavior.ShowCreateCopy = true;
                return formBehavior;
            }
        }

        #endregion

        #region IClientComponentControlEvents Members

        /// <summary>
        /// Event handler for TabControlView.OnPostSaveObject
        /// </summary>
        /// <param name="sender">Sending object reference.</param>
        /// <param name="args">Event parameters.</param>
        public void Saved(object sender, SaveObjectEventArgs args)
        {
        }

        /// <summary>
        /// Event handler for TabControlView.OnPreSaveObject
        /// </summary>
        /// <param name="sender">Send object reference.</param>
        /// <param name="args">Save object reference.</param>
        public void Saving(object sender, SaveObjectEventArgs args)
        {
            // Card format IDs are zeroed for tracks that no longer encode their own contents, so a
            // stale selection is cleared before the save. For example, track 2 with encode off and
            // ID 7 is saved with ID 0. Image cleanup then flags any layout-owned images that are
            // no longer referenced.
            this.UpdateCardFormatFields();

            ////
            // Clean up unused images before save if any...
            ////
            this.CleanUpImages();
        }

        /// <summary>
        /// Event handler for TabControlView.OnPostCancelObjectEdit
        /// </summary>
        /// <param name="sender">Send object reference.</param>
        /// <param name="args">Event parameters.</param>
        public void Canceled(object sender, EventArgs args)
        {
        }
        #endregion

        /// <summary>
        /// The override does not call the base method, so the control's Invalidated event is not
        /// raised to subscribers.
        /// </summary>
        protected override void OnInvalidated(InvalidateEventArgs e)
        {
        }

        #region PrivateMethods

        /// <summary>
        /// This method removes Image objects that are not in use from the badging design. This is done so we do not keep
        /// orphaned image objects in the database. The expectation is that the Image objects are only
        /// used in the context of a specific badge format. They may be shared between controls within a badge format.
        /// </summary>
        private void CleanUpImages()
        {
            // create filter string
            string filterString = "(ParentID = ? or ParentID = 0) and ParentClassType = ? and ImageType = 6";
            // The first placeholder takes this layout's ObjectID and the second takes the class
            // type string. Images whose ParentID is 0 also match, as well as those owned by this
            // layout.
            object[] filterParams = new object[] { this._badgeLayoutObject.ObjectID, "CCUREIDBadgeData.BadgeLayout" };

            // Any exception from the query or the cleanup is shown in a message box and swallowed,
            // so this method returns normally and its caller carries on.
            try
            {
                // get images in badge design from database
                IDataServiceCollection images = ClientServerConnection.Instance.FindCollection(typeof(LanneDex.NextGen.Common.SecurityObjects.Images), filterString, filterParams) as IDataServiceCollection;

                // With no matching images in the database, nothing is added and nothing is marked,
                // even if the container already holds images.
                if (images != null && images.Count > 0)
                {
                    // Check if there are newly added Images.
                    foreach (LanneDex.NextGen.Common.SecurityObjects.Images imgTemp in images)
                    {
                        // Images found in the database but missing from the container are added,
                        // so the deletion pass below sees them. Images already present are not
                        // added twice.
                        if (!this._badgeLayoutObject.Container.Contains(imgTemp))
                        {
                            this._badgeLayoutObject.Container.Add(imgTemp);
                        }
                    }

                    // update image list
                    this.UpdateImageList();

                    // iterate across images looking for unused ones.
                    foreach (IDataServiceObject memberImage in this._badgeLayoutObject.Container)
                    {
                        // The container holds several object types, and the as-cast skips
                        // everything that is not an image.
                        Images currentImage = memberImage as Images; 
                        
                        // An image is flagged only when its upper-cased Name is not a key in the
                        // in-use table and its ParentID equals this layout's ObjectID. Images with
                        // ParentID 0 are kept, unless the layout's own ObjectID is also 0. Because
                        // both sides are upper-cased, the match ignores case.
                        if (currentImage != null && !this._hashImageNames.ContainsKey(currentImage.Name.ToUpper()) && currentImage.ParentID == this._badgeLayoutObject.ObjectID)
                        {
                            // just delete it
                            currentImage.Protected = false;
                            // The image is only flagged here and is not removed from the
                            // container, which keeps this foreach over the container valid.
                            currentImage.MarkForDeletion = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// This method updates the hashtable containing all the Image names used in the 
        /// BadgeLayout. This table is used to keep track of images in a badge format. Images that
        /// are not in this list can be deleted.
        /// </summary>
        private void UpdateImageList()
        {
            // The table is rebuilt from scratch on every call, so a name dropped since the last
            // call is gone. Keys are the converted, upper-cased image names and values are the
            // original file name strings.
            this._hashImageNames = new Hashtable();
            foreach (IDataServiceObject item in this._badgeLayoutObject.Container)
            {
                BadgeObjectData badgeObject = item as BadgeObjectData;
                if (badgeObject != null)
                {
                    // Only picture, random and video controls supply image names; every other
                    // control type is ignored.
                    if (badgeObject.ControlType == CCureIDControlTypes.Picture || badgeObject.ControlType == CCureIDControlTypes.Random || badgeObject.ControlType == CCureIDControlTypes.Video)
                    {
                        // A null, empty or single-space filename is skipped, and so is a control
                        // already marked for deletion. A deleted control's image therefore becomes
                        // eligible for cleanup unless something else still names it.
                        if (badgeObject.FilenameStatic != null && !badgeObject.FilenameStatic.Equals(string.Empty) && !badgeObject.FilenameStatic.Equals(" ") && !badgeObject.MarkForDeletion)
                        {
                            string name = BitmapData.Create9000ImageName(badgeObject.FilenameStatic).ToUpper();

                            // When several controls share one image, only the first control's
                            // filename is stored. This is one entry per image, which matches
                            // images being shared within one badge format.
                            if (!this._hashImageNames.ContainsKey(name))
                            {
                                this._hashImageNames.Add(name, badgeObject.FilenameStatic);
                            }
                        }
                    }
                }
            }

            // Include Badge Background Image
            if (this._badgeLayoutObject.BadgeFrontImagePath != string.Empty && this._badgeLayoutObject.BadgeFrontImagePath != " ")
            {
                // The front and rear background images are added the same way, so an image used
                // only as a background is never treated as unused.
                string name = BitmapData.Create9000ImageName(this._badgeLayoutObject.BadgeFrontImagePath).ToUpper();
                if (!this._hashImageNames.ContainsKey(name))
                {
                    this._hashImageNames.Add(name, this._badgeLayoutObject.BadgeFrontImagePath);
                }
            }

            // Include Badge Background Image
            if (this._badgeLayoutObject.BadgeRearImagePath != string.Empty && this._badgeLayoutObject.BadgeRearImagePath != " ")
            {
                string name = BitmapData.Create9000ImageName(this._badgeLayoutObject.BadgeRearImagePath).ToUpper();
                if (!this._hashImageNames.ContainsKey(name))
                {
                    this._hashImageNames.Add(name, this._badgeLayoutObject.BadgeRearImagePath);
                }
            }
        }

        /// <summary>
        /// This method sends journalMessage about save valid activity.
        /// </summary>
        /// <param name="thisLicense">License object.</param>
        /// <param name="message">Message to be displayed in journal</param>
        private static void WriteJournalMessage(ILicense thisLicense, string message)
        {
            // Builds an error journal entry tied to the given license and sends it through the
            // server's Notify request. If the created object is not an IJournalLog, nothing is
            // sent. A server-side exception in the result is only traced, never thrown.
            IJournalLog journalMessage = ClientServerConnection.Instance.CreateObject(typeof(JournalLog)) as IJournalLog;

            if (journalMessage != null)
            {
                // Thread.Name is null for a thread that was never named, so AppName may be null.
                journalMessage.AppName = Thread.CurrentThread.Name;
                journalMessage.MessageType = JournalLogMessageTypes.Error.ToString();
                journalMessage.MessageTypeId = (int)JournalLogMessageTypes.Error;
                journalMessage.MessageUTC = DateTime.UtcNow;
                journalMessage.MessageDateTime = DateTime.Now;
                journalMessage.PrimaryObjectName = thisLicense.Name;
                journalMessage.PrimaryObjectKey = thisLicense.ObjectKey;
                journalMessage.Culture = CultureInfo.CurrentCulture;
                journalMessage.AddMessageItem(JournalXmlTagSystemActivity.Login.ToString(), Environment.MachineName);
                journalMessage.AddMessageItem(JournalXmlTagSystemError.Message.ToString(), message);
                journalMessage.SetMessageCode(JournalXmlTagObjectChangedState.Entry.ToString(), JournalLogSystemErrorCode.LicenseInvalid.ToString(), (int)JournalLogSystemErrorCode.LicenseInvalid);

                // Each notification gets a new Guid, so two entries never share a creation
                // identifier.
                ObjectCreatedEventArgs oCreate = new ObjectCreatedEventArgs(typeof(JournalLog), Guid.NewGuid(), string.Empty);
                ServerResult result = ClientServerConnection.Instance.ServiceRequest(typeof(IClientInterfaceEngine).FullName, "Notify", new object[] { journalMessage, oCreate, true });

                if (result != null && result.Exception != null)
                {
                    Utilities.XFTrace(_traceSwitch, TraceLevel.Error, result.Exception.Message);
                }
            }
        }

        /// <summary>
        /// Initialize privileges
        /// </summary>
        private void InitializePrivileges()
        {
            ////
            // get component
            ////
            IClientComponent component = ClientComponentsManager.GetComponent(this._badgeLayoutObject.GetType());

            // If no component is registered for the layout's runtime type, the privilege fields
            // and the edit button keep their earlier values (true from the constructor on first
            // use), and only an error is traced.
            if (component != null)
            {
                ////
                // Set privileges
                ////
                this.EditBadgeLayoutBtn.Enabled = this._hasPrivEditDesign = ClientComponentsManager.TheCurrentOperator.CanDo(component.GetType().ToString(), _EditDesignExecutorString, this._badgeLayoutObject.ObjectKey);
                // Both rights are checked for the current operator against the component's type
                // name, an executor string and this layout's key, so they can differ from one
                // layout to another. The edit right also sets the edit button's Enabled state
                // through the chained assignment just above.
                this._hasPrivImportDesign        = ClientComponentsManager.TheCurrentOperator.CanDo(component.GetType().ToString(), _ImportDesignExecutorString, this._badgeLayoutObject.ObjectKey);
            }
            else
            {
                Utilities.XFTrace(_traceSwitch, TraceLevel.Error, "Missing component: ", this._badgeLayoutObject.GetType().ToString());
            }
        }

        /// <summary>
        /// Set eneable/disable cardformats
        /// </summary>
        private void EnableCardFormatButtons()
        {
            //// track cardformat 1
            if (this._badgeLayoutObject.BadgeMag1Encode && this._badgeLayoutObject.BadgeMag1Contents.Equals("MagTrack1"))
            {
                this.selControlCardFormat1.Enabled = true;
            }
            else
            {
                // Disabling a selector also clears its text and zeroes the ID on the data object,
                // so the change travels with the object. For example, track 1 with encode on but
                // contents "MagTrack2" fails the test and ends with CardFormatID1 = 0.
                this.selControlCardFormat1.Enabled = false;
                this.selControlCardFormat1.Text = string.Empty;
                this._badgeLayoutObject.CardFormatID1 = 0;
            }

            //// track cardformat 2
            if (this._badgeLayoutObject.BadgeMag2Encode && this._badgeLayoutObject.BadgeMag2Contents.Equals("MagTrack2"))
            {
                this.selControlCardFormat2.Enabled = true;
            }
            else
            {
                this.selControlCardFormat2.Enabled = false;
                this.selControlCardFormat2.Text = string.Empty;
                this._badgeLayoutObject.CardFormatID2 = 0;
            }

            //// track cardformat 3
            if (this._badgeLayoutObject.BadgeMag3Encode && this._badgeLayoutObject.BadgeMag3Contents.Equals("MagTrack3"))
            {
                this.selControlCardFormat3.Enabled = true;
            }
            else
            {
                this.selControlCardFormat3.Enabled = false;
                this.selControlCardFormat3.Text = string.Empty;
                this._badgeLayoutObject.CardFormatID3 = 0;
            }
        }

        /// <summary>
        /// Update badge layout cardformat fields
        /// </summary>
        private void UpdateCardFormatFields()
        {
            // clear cardformat 1
            if (!this._badgeLayoutObject.BadgeMag1Encode || !this._badgeLayoutObject.BadgeMag1Contents.Equals("MagTrack1"))
            {
                // This uses the same test as EnableCardFormatButtons, negated. It touches only the
                // data object, not the selectors, and catches track changes made since the last
                // enable check.
                _badgeLayoutObject.CardFormatID1 = 0;
            }

            // clear cardformat 2
            if (!this._badgeLayoutObject.BadgeMag2Encode || !this._badgeLayoutObject.BadgeMag2Contents.Equals("MagTrack2"))
            {
                _badgeLayoutObject.CardFormatID2 = 0;
            }

            // clear cardformat 3
            if (!this._badgeLayoutObject.BadgeMag3Encode || !this._badgeLayoutObject.BadgeMag3Contents.Equals("MagTrack3"))
            {
                _badgeLayoutObject.CardFormatID3 = 0;
            }
        }

        /// <summary>
        /// Adds template BadgeObjectDatas from the template BadgeMagLayout
        /// to the BadgeMagLayout instance being created. This way newly created
        /// BadgeLayouts will contain copies of template BadgeDesignerObjects.
        /// </summary>
        private void PopulateTemplateObjectsInNewBadge()
        {
            // Without a parent form nothing happens. Otherwise the parent is cast directly to
            // FormTemplate, which throws InvalidCastException under any other form type. When a
            // template layout exists, its objects are fetched by ID, copied on the server and
            // appended to this layout.
            if (this.ParentForm != null)
            {
                BadgeLayout template = ((FormTemplate)this.ParentForm).TemplateDataObject as BadgeLayout;
                bool isBadgeLayoutFromTemplate = template != null;

                if (isBadgeLayoutFromTemplate)
                {
                    var templateObjects = this.GetTemplateBadgeObjects(template.ObjectID);
                    var badgeObjectsFromTemplate = this.CreateNewBadgeLayoutObjectsFromTemplate(templateObjects);
                    this.AddBadgeObjectDataToBadgeLayout(badgeObjectsFromTemplate);
                }
            }
        }

        /// <summary>
        /// Indicates if the template object is set in the ParentForm. True indicates
        /// that the BadgeLayout is being created from the Badge Wizard.
        /// </summary>
        private bool IsBadgeCreateNewFromTemplate()
        {
            // Returns false when the control has no parent form. Otherwise it returns true only if
            // that form carries a template data object.
            if (this.ParentForm == null)
            {
                return false;
            }

            FormTemplate parentForm = this.ParentForm as FormTemplate;

            return parentForm.TemplateDataObject != null;
        }

        /// <summary>
        /// Fetch designer objects from the template badge layout.
        /// </summary>
        /// <param name="badgeObjectId">Template badge layout object Id</param>
        /// <returns>Returns a list of BadgeObjectData in the template badge layout.</returns>
        private IEnumerable<BadgeObjectData> GetTemplateBadgeObjects(int badgeObjectId)
        {
            // The query matches on the parent ID and a class type string. The direct cast throws
            // if FindCollection returns a different collection type.
            object[] queryParams = new object[] { badgeObjectId, "CCUREIDBadgeData.BadgeObjectData" };

            DataServiceCollection templateObjects = (DataServiceCollection)ClientServerConnection.Instance.FindCollection(
                typeof(BadgeObjectData),
                "ParentId = ? and ClassType = ?",
                queryParams);

            // Cast is lazy: items are converted only when the caller enumerates them, and that
            // enumeration throws InvalidCastException for any item that is not a BadgeObjectData.
            return templateObjects.Cast<BadgeObjectData>();
        }

        /// <summary>
        /// Create copies of the BadgeDesignerObjects sent in.
        /// </summary>
        /// <param name="templateDesignerObjects">A list of template BadgeObjectDatas.</param>
        /// <returns>Returns a list of copies of the templateDesignerObjects.</returns>
        private IList<BadgeObjectData> CreateNewBadgeLayoutObjectsFromTemplate(IEnumerable<BadgeObjectData> templateDesignerObjects)
        {
            List<BadgeObjectData> newBadgeObjects = new List<BadgeObjectData>();

            foreach (BadgeObjectData objTemplateDesignerObject in templateDesignerObjects)
            {
                // Each template object costs one server call that builds a copy from its key, and
                // the copies keep the template's order.
                newBadgeObjects.Add(ClientServerConnection.Instance.CreateFromTemplate(objTemplateDesignerObject.ObjectKey) as BadgeObjectData);
            }

            return newBadgeObjects;
        }

        /// <summary>
        /// Adds the badge layout objects supplied to the BadgeMagLayout.
        /// </summary>
        /// <param name="badgeLayoutObjects">The objects to add to the BadgeMagLayout container.</param>
        private void AddBadgeObjectDataToBadgeLayout(IEnumerable<BadgeObjectData> badgeLayoutObjects)
        {
            foreach (BadgeObjectData badgeDesignerObjectData in badgeLayoutObjects)
            {
                // Each object goes into both BadgeList and Container. UpdateImageList and
                // CleanUpImages read only Container, so an object added to BadgeList alone would
                // not protect its image from cleanup.
                this._badgeLayoutObject.BadgeList.Add(badgeDesignerObjectData);
                this._badgeLayoutObject.Container.Add(badgeDesignerObjectData);
            }
        }

        #endregion

        #region PrivateEventHandlers

        /// <summary>
        /// Edit badge layout button eventhandler
        /// </summary>
        /// <param name="sender">Sender object refernce</param>
        /// <param name="e">Event parameters</param>
        private void EditBadgeLayoutBtn_Click(object sender, EventArgs e)
        {
            // The name starts as the layout's saved Name. It is replaced by the text of a sibling
            // control named "nameTextBox" that implements ICrossfireUserControl, so unsaved edits
            // to the name are used. If several siblings match, the last one wins.
            string name = this._badgeLayoutObject.Name;

            // trick to force litebind the design name for validation since we placed the command inside the control itself.
            // this is a bad thing as we cannot use Tag since we do not own the control but we have to parent it
            foreach (Control ctrl in this.Parent.Controls)
            {
                if (ctrl is ICrossfireUserControl && ctrl.Name == "nameTextBox")
                {
                    name = ctrl.Text;
                }
            }

            ////
            // Validate name of the badging design against invalid entry
            ////
            if (name == string.Empty)
            {
                // Only an exactly empty name is rejected. This happens before any license is
                // taken, so no decrement is needed.
                MessageBox.Show(Resources.BlankBadgeLayoutName, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // If the license is refused, the method returns before the try block, so the decrement
            // in finally does not run for a license never granted.
            bool hasLicense = ProductLicenseClient.Instance.IncrementLicenseFeature("Badging_Stations", Resources.LICENSE_SIMULTANEOUS_BADGING_STATIONS, Resources.LICENSE_SIMULTANEOUS_BADGING_STATIONS_CAPTION);
            
            if (!hasLicense)
            {
                return;
            }

            // Every path inside the try, including the privilege-check return and any exception,
            // ends in the finally that releases the badging-station license.
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                BadgeObjectData bObject = null;

                // A user-defined personnel field the operator cannot access blocks editing when
                // any layout object shows it as dynamic text. For example, a text control whose
                // dynamic tag equals that field's name stops the design form from opening. Each
                // such field is checked against all ObjectCount objects.
                foreach (FieldDescriptor field in DataTypeService.Instance.GetTypeDescription("LanneDex.NextGen.Common.SecurityObjects.Personnel"))
                {
                    if (field.IsUdf && field.IsNoAccess)
                    {
                        for (int i = 0; i < this._badgeLayoutObject.ObjectCount; i++)
                        {
                            bObject = this._badgeLayoutObject[i];
                            if (bObject.TextSource == TextSourceEnum.DynamicText && bObject.TextDynamicTag == field.FieldName)
                            {
                                // Right-to-left reading is added to the message box options only
                                // when the current culture writes right to left.
                                MessageBoxOptions options = 0;
                                if (System.Globalization.CultureInfo.CurrentCulture.TextInfo.IsRightToLeft)
                                {
                                    options |= MessageBoxOptions.RtlReading;
                                }

                                MessageBox.Show(Properties.Resources.BadgeViewPrivilegeError, Resources.UnableEditBadge, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, options);
                                return;
                            }
                        }
                    }
                }

                // New, unfilled credential and personnel objects go to the two FileData writers
                // before the design form opens. Both calls are inside the try, so a failure is
                // reported through the error message box.
                Credential acVarCredential = new Credential();
                Personnel acVarPersonnel = new Personnel();

                FileData.writeAllfieldsTxt(acVarPersonnel, acVarCredential);

                FileData.writeSampleDat(acVarPersonnel, acVarCredential);

                // The form receives the same layout reference held here, so changes it makes to
                // that object are seen later by CleanUpImages and Saving. The command line puts
                // the name in quotes and adds E; for example, name Visitor gives "Visitor" E.
                frmMain frmMainInstance = new frmMain();
                frmMainInstance.m_badgeLayout = this._badgeLayoutObject;
                frmMainInstance.m_isCcure9000 = true;
                frmMainInstance.m_ccure9000BadgeId = this._badgeLayoutObject.ObjectID;
                frmMainInstance.m_commandLine = "\"" + name + "\" E";
                // The handler is attached before ShowDialog, so it runs before ShowDialog returns.
                // Cleanup therefore finishes while the license is still held, and the license is
                // released afterwards.
                frmMainInstance.FormClosed += new FormClosedEventHandler(this.Design_FormClosed);
                frmMainInstance.ShowDialog(this);
            }
            catch (Exception ex)
            {
                // The exception text is placed into a localized resource format using the current
                // culture.
                string error = string.Format(CultureInfo.CurrentCulture, Properties.Resources.ErrorInCCUREID, ex.Message);
                MessageBox.Show(error);
            }
            finally
            {
                ProductLicenseClient.Instance.DecrementLicenseFeature("Badging_Stations");
            }
        }

        private void Design_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Restores the default cursor, replacing the wait cursor set before the form opened.
            Cursor.Current = Cursors.Default;

            frmMain frmMainInstance = (frmMain)sender;

            // The flag box's text is set and BadgeList sorted only when the design form reports
            // changes; an unchanged session leaves both as they were.
            if (frmMainInstance.DirtyFlag)
            {
                this.textBoxLayoutChangedFlag.Text = "changed";
                this._badgeLayoutObject.BadgeList.Sort();
            }

            // enable or disable card format buttons...
            this.EnableCardFormatButtons();

            // Clean up unused images before save if any...
            this.CleanUpImages();
        }

        /// <summary>
        /// Event handler for BadgeLayoutEditControl loading.
        /// </summary>
        /// <param name="sender">The Windows Form</param>
        /// <param name="e">The event arguments</param>
        private void BadgeLayoutEditControl_Load(object sender, EventArgs e)
        {
        }
        #endregion
        #region DebugHelpers
        /// <summary>
        /// Write a formatted trace message.
        /// </summary>
        /// <param name="level">The trace level.</param>
        /// <param name="format">The message format descriptor.</param>
        /// <param name="args">Formatting objects as per .Net formatting rules.</param>
        private void XFFormattedTrace(TraceLevel level, string format, params object[] args)
        {
            // The level is mapped to the matching switch flag. TraceLevel.Off matches no case and
            // leaves doTrace false. Formatting happens only when the message will be written, so
            // filtered calls do not pay for it.
            bool doTrace = false;

            switch (level)
            {
                case TraceLevel.Info:
                    doTrace = _traceSwitch.TraceInfo;
                    break;
                case TraceLevel.Warning:
                    doTrace = _traceSwitch.TraceWarning;
                    break;
                case TraceLevel.Error:
                    doTrace = _traceSwitch.TraceError;
                    break;
                case TraceLevel.Verbose:
                    doTrace = _traceSwitch.TraceVerbose;
                    break;
            }

            if (doTrace)
            {
                string message = string.Format(CultureInfo.CurrentCulture, format, args);
                Trace.WriteLine(message);
            }
        }


        /// <summary>
        /// Write a simple composite trace message
        /// </summary>
        /// <param name="level">The trace level.</param>
        /// <param name="source">An array of strings to be output(Will be output in the order provided).</param>
        private void XFTrace(TraceLevel level, params object[] source)
        {
            // Each argument's ToString result is appended with no separator, so "a" and "b"
            // produce "ab". The same level-to-flag mapping as XFFormattedTrace decides whether
            // anything is written.
            bool doTrace = false;

            switch (level)
            {
                case TraceLevel.Info:
                    doTrace = _traceSwitch.TraceInfo;
                    break;
                case TraceLevel.Warning:
                    doTrace = _traceSwitch.TraceWarning;
                    break;
                case TraceLevel.Error:
                    doTrace = _traceSwitch.TraceError;
                    break;
                case TraceLevel.Verbose:
                    doTrace = _traceSwitch.TraceVerbose;
                    break;
            }

            if (doTrace)
            {
                StringBuilder output = new StringBuilder();
                foreach (object txt in source)
                {
                    output.Append(txt.ToString());
                }

                Trace.WriteLine(output.ToString());
            }
        }

        #endregion

        #region IDisposable

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            this.XFTrace(TraceLevel.Verbose, "In BadgeLayoutEditControl Dispose");

            // The container disposes only the components created with it here: the error provider,
            // binding source and tooltip. Child controls are disposed by base.Dispose.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }
        #endregion
        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();

            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BadgeLayoutEditControl));
            this.BadgeLayoutErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.BadgeLayoutHelpProvider = new System.Windows.Forms.HelpProvider();
            this.selControlCardFormat1 = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl();
            this.BadgeLayoutBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.selControlCardFormat2 = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl();
            this.selControlCardFormat3 = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl();
            this.groupBox1 = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.textBoxLayoutChangedFlag = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.EditBadgeLayoutBtn = new System.Windows.Forms.Button();
            this.gBoxCardFormats = new System.Windows.Forms.GroupBox();
            this.labCardFormat3 = new System.Windows.Forms.Label();
            this.labCardFormat2 = new System.Windows.Forms.Label();
            this.labCardFormat1 = new System.Windows.Forms.Label();
            this.BadgeLayoutToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.tabControl = new System.Windows.Forms.TabControl();
            this.GeneralPage = new System.Windows.Forms.TabPage();


            ((System.ComponentModel.ISupportInitialize)(this.BadgeLayoutErrorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BadgeLayoutBindingSource)).BeginInit();


            this.groupBox1.SuspendLayout();
            this.gBoxCardFormats.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.GeneralPage.SuspendLayout();
            this.SuspendLayout();

            ////
            // BadgeLayoutErrorProvider
            ////
            this.BadgeLayoutErrorProvider.ContainerControl = this;

            ////
            // selControlCardFormat1
            ////
            this.selControlCardFormat1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.BadgeLayoutBindingSource, "CardFormatKey1", true));
            resources.ApplyResources(this.selControlCardFormat1, "selControlCardFormat1");
            this.selControlCardFormat1.InvalidValueText = null;
            this.selControlCardFormat1.Name = "selControlCardFormat1";
            this.selControlCardFormat1.OutOfRangeErrorText = null;
            this.selControlCardFormat1.ReadOnly = false;
            this.selControlCardFormat1.SelectionColumns = new SelectionColumn[0];
            this.BadgeLayoutHelpProvider.SetShowHelp(this.selControlCardFormat1, ((bool)(resources.GetObject("selControlCardFormat1.ShowHelp"))));
            this.selControlCardFormat1.ValidPropertyList = new string[0];
            this.selControlCardFormat1.WhereClause = "CardTechnology != 2 and Template =0";

            ////
            // BadgeLayoutBindingSource
            ////
            this.BadgeLayoutBindingSource.DataSource = typeof(BadgeLayout);

            ////
            // selControlCardFormat2
            ////
            this.selControlCardFormat2.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.BadgeLayoutBindingSource, "CardFormatKey2", true));
            resources.ApplyResources(this.selControlCardFormat2, "selControlCardFormat2");
            this.selControlCardFormat2.InvalidValueText = null;
            this.selControlCardFormat2.Name = "selControlCardFormat2";
            this.selControlCardFormat2.OutOfRangeErrorText = null;
            this.selControlCardFormat2.ReadOnly = false;
            this.selControlCardFormat2.SelectionColumns = new SelectionColumn[0];
            this.BadgeLayoutHelpProvider.SetShowHelp(this.selControlCardFormat2, ((bool)(resources.GetObject("selControlCardFormat2.ShowHelp"))));
            this.selControlCardFormat2.ValidPropertyList = new string[0];
            this.selControlCardFormat2.WhereClause = "CardTechnology != 2 and Template = 0";

            ////
            // selControlCardFormat3
            ////
            this.selControlCardFormat3.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.BadgeLayoutBindingSource, "CardFormatKey3", true));
            resources.ApplyResources(this.selControlCardFormat3, "selControlCardFormat3");
            this.selControlCardFormat3.InvalidValueText = null;
            this.selControlCardFormat3.Name = "selControlCardFormat3";
            this.selControlCardFormat3.OutOfRangeErrorText = null;
            this.selControlCardFormat3.ReadOnly = false;
            this.selControlCardFormat3.SelectionColumns = new SelectionColumn[0];
            this.BadgeLayoutHelpProvider.SetShowHelp(this.selControlCardFormat3, ((bool)(resources.GetObject("selControlCardFormat3.ShowHelp"))));
            this.selControlCardFormat3.ValidPropertyList = new string[0];
            this.selControlCardFormat3.WhereClause = "CardTechnology != 2 and Template = 0";

            ////
            // groupBox1
            ////
            this.groupBox1.Controls.Add(this.textBoxLayoutChangedFlag);
            this.groupBox1.Controls.Add(this.EditBadgeLayoutBtn);
            this.groupBox1.ExtValue = 0;
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.BadgeLayoutHelpProvider.SetShowHelp(this.groupBox1, ((bool)(resources.GetObject("groupBox1.ShowHelp"))));
            this.groupBox1.TabStop = false;

            ////
            // textBoxLayoutChangedFlag
            ////
            this.textBoxLayoutChangedFlag.ControlChanged = true;
            resources.ApplyResources(this.textBoxLayoutChangedFlag, "textBoxLayoutChangedFlag");
            this.textBoxLayoutChangedFlag.Name = "textBoxLayoutChangedFlag";
            this.BadgeLayoutHelpProvider.SetShowHelp(this.textBoxLayoutChangedFlag, ((bool)(resources.GetObject("textBoxLayoutChangedFlag.ShowHelp"))));

            ////
            // EditBadgeLayoutBtn
            ////
            resources.ApplyResources(this.EditBadgeLayoutBtn, "EditBadgeLayoutBtn");
            this.EditBadgeLayoutBtn.Name = "EditBadgeLayoutBtn";
            this.BadgeLayoutHelpProvider.SetShowHelp(this.EditBadgeLayoutBtn, ((bool)(resources.GetObject("EditBadgeLayoutBtn.ShowHelp"))));
            this.BadgeLayoutToolTip.SetToolTip(this.EditBadgeLayoutBtn, resources.GetString("EditBadgeLayoutBtn.ToolTip"));
            this.EditBadgeLayoutBtn.UseVisualStyleBackColor = true;
            this.EditBadgeLayoutBtn.Click += new System.EventHandler(this.EditBadgeLayoutBtn_Click);

            ////
            // gBoxCardFormats
            ////
            this.gBoxCardFormats.Controls.Add(this.selControlCardFormat3);
            this.gBoxCardFormats.Controls.Add(this.selControlCardFormat2);
            this.gBoxCardFormats.Controls.Add(this.selControlCardFormat1);
            this.gBoxCardFormats.Controls.Add(this.labCardFormat3);
            this.gBoxCardFormats.Controls.Add(this.labCardFormat2);
            this.gBoxCardFormats.Controls.Add(this.labCardFormat1);
            resources.ApplyResources(this.gBoxCardFormats, "gBoxCardFormats");
            this.gBoxCardFormats.Name = "gBoxCardFormats";
            this.BadgeLayoutHelpProvider.SetShowHelp(this.gBoxCardFormats, ((bool)(resources.GetObject("gBoxCardFormats.ShowHelp"))));
            this.gBoxCardFormats.TabStop = false;

            ////
            // labCardFormat3
            ////
            resources.ApplyResources(this.labCardFormat3, "labCardFormat3");
            this.labCardFormat3.Name = "labCardFormat3";
            this.BadgeLayoutHelpProvider.SetShowHelp(this.labCardFormat3, ((bool)(resources.GetObject("labCardFormat3.ShowHelp"))));

            ////
            // labCardFormat2
            ////
            resources.ApplyResources(this.labCardFormat2, "labCardFormat2");
            this.labCardFormat2.Name = "labCardFormat2";
            this.BadgeLayoutHelpProvider.SetShowHelp(this.labCardFormat2, ((bool)(resources.GetObject("labCardFormat2.ShowHelp"))));

            ////
            // labCardFormat1
            ////
            resources.ApplyResources(this.labCardFormat1, "labCardFormat1");
            this.labCardFormat1.Name = "labCardFormat1";
            this.BadgeLayoutHelpProvider.SetShowHelp(this.labCardFormat1, ((bool)(resources.GetObject("labCardFormat1.ShowHelp"))));

            ////
            // tabControl
            ////
            this.tabControl.Controls.Add(this.GeneralPage);
            resources.ApplyResources(this.tabControl, "tabControl");
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;

            ////
            // GeneralPage
            ////
            this.GeneralPage.Controls.Add(this.groupBox1);
            this.GeneralPage.Controls.Add(this.gBoxCardFormats);
            resources.ApplyResources(this.GeneralPage, "GeneralPage");
            this.GeneralPage.Name = "GeneralPage";
            this.GeneralPage.UseVisualStyleBackColor = true;

            ////
            // BadgeLayoutEditControl
            ////
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl);
            this.Name = "BadgeLayoutEditControl";
            ((System.ComponentModel.ISupportInitialize)(this.BadgeLayoutErrorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BadgeLayoutBindingSource)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.gBoxCardFormats.ResumeLayout(false);
            this.tabControl.ResumeLayout(false);
            this.GeneralPage.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
        #region PrivateData

        /// <summary>
        /// Edit design executor string
        /// </summary>
        private static string _EditDesignExecutorString =
            "LanneDex.NextGen.Client.ClientComponents.BadgeLayout.EditDesignExecutor";

        /// <summary>
        /// Import design executor string
        /// </summary>
        private static string _ImportDesignExecutorString =
            "LanneDex.NextGen.Client.ClientComponents.BadgeLayout.ImportDesignExecutor";

        #endregion

        /// <summary>
        /// A trace switch for the BadgeLayout Edit control
        /// </summary>
        static TraceSwitch _traceSwitch = new TraceSwitch("BadgeLayoutComponent", "BadgeLayoutEdit Trace Switch");
    }
}
