/*
 * Edits one check-in site object: its flags reach the object through the designer's binding
 * source, while the document choice, the visit site pairs in the object's Container and four
 * custom messages are handled by hand. Setting DataObject to a non-template site rebuilds the
 * language list, the message captions, the visit site grid and the message boxes. The message
 * boxes write back when they lose focus, and Saving writes all of them again before checking the
 * visit site count. _excludedVisitSites is kept in step with the grid so the add dialog leaves out
 * sites already linked. The caption Tags must be set in the constructor before any
 * InitializeLabels call.
 */
#pragma warning disable 1591 // WinForms: Missing XML comment for publicly visible type or member

namespace LanneDex.NextGen.Client.ClientComponents.CheckInSite
{
	using System;
	using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Text;
	using System.Windows.Forms;
    using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
    using LanneDex.CrossFire.Client.Core;
    using LanneDex.CrossFire.Common.ClientInterfaceLayer;
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.Objects;
    using LanneDex.CrossFire.Common.ObjectDefinitions;
    using LanneDex.CrossFire.Common.Shared;
    using LanneDex.NextGen.Common.Actions;
    using LanneDex.NextGen.Common.SecurityObjects;
	using CheckInSiteObject = LanneDex.NextGen.Common.SecurityObjects.CheckInSite;
	using CustomMessage = LanneDex.NextGen.Common.SecurityObjects.CheckInSite.CustomMessage;

    /// <summary>
	/// Check in site editor
	/// </summary>
	public partial class CheckInSiteEditControl : UserControl, IClientComponentControlBuilder, 
		IClientComponentControlEvents, IFormTempalteCustomizaiton
    {
        /// <summary>
        /// Base filter for visit site lookups, used by the add dialog and by
        /// CreateVisitSiteWhereClause.
        /// </summary>
        private string _baseWhereClause;
        /// <summary>
        /// IDs of visit sites shown in the grid, held without duplicates by the Contains checks; it
        /// becomes the NotIn list so the add dialog skips sites already linked.
        /// </summary>
        private List<int> _excludedVisitSites;
        /// <summary>
        /// These four fields mirror the message text boxes for the language picked in cboLanguage,
        /// whether that is the object's own messages or one culture's translations.
        /// </summary>
        private string _welcomeMsg;
        private string _visitNotFoundMsg;
        private string _checkInCompletedMsg;
        private string _registrationCompletedMsg;
        /// <summary>
        /// Mirrors checkBoxUseLanguage for the current culture.
        /// </summary>
        private bool _isLanguageSelected;

        /// <summary>
        /// Initializes a new instance of the <see cref="CheckInSiteEditControl" /> class.
        /// </summary>
        public CheckInSiteEditControl()
		{			
			// Concatenation gives the string "Template = 0".
			_baseWhereClause = "Template = " + 0;
            _excludedVisitSites = new List<int>();

            // Start empty so the fields are never null before a data object arrives.
            _welcomeMsg = "";
            _visitNotFoundMsg = "";
            _checkInCompletedMsg = "";
            _registrationCompletedMsg = "";

			// Controls exist only after this call, so every handler below must be wired after it.
			InitializeComponent();
            
            this.Load +=CheckInSiteEditControl_Load;
            cboLanguage.SelectedIndexChanged += cboLanguage_SelectedIndexChanged;
            // Handlers named TextChanged are attached to Leave, so text is written back only when
            // focus leaves a box. Setting Text in code, as ResetMessages does, writes nothing
            // back.
            textBoxWelcomeMessage.Leave += textBoxWelcomeMessage_TextChanged;
            textBoxVisitNotFoundMessage.Leave += textBoxVisitNotFoundMessage_TextChanged;
            textBoxSelfCheckInCompletedMessage.Leave += textBoxSelfCheckInCompletedMessage_TextChanged;
            textBoxRegistrationCompletedMessage.Leave += textBoxRegistrationCompletedMessage_TextChanged;

            // Save the initial captions, which are format strings for the default messages.

            labelWelcomeMessage.Tag = labelWelcomeMessage.Text;
            // InitializeLabels formats from Tag each time. string.Format throws
            // ArgumentNullException on a null format, so these must stay ahead of the first
            // InitializeLabels call.
            labelVisitNotFoundMessage.Tag = labelVisitNotFoundMessage.Text;
            labelSelfCheckInCompletedMesssage.Tag = labelSelfCheckInCompletedMesssage.Text;
            labelRegistrationCompletedMessage.Tag = labelRegistrationCompletedMessage.Text;

            // A double click opens the linked visit site in its own editor.
            this.dataGridViewVisitSites.CellDoubleClick += dataGridViewVisitSites_CellDoubleClick;
		}

		/// <summary>
		/// Gets current component HelpNameSpace
		/// </summary>
		public string HelpNameSpace
		{
			get
			{
				// The help path is resolved by the shared utility, not kept here.
				return LanneDex.CrossFire.Common.Misc.Utility.GetHelpNameSpace("help\\MainHelp.chm");
			}
		}
	
		/// <summary>
		/// Gets Online Help keyword for Check In Site component
		/// </summary>
		public string HelpKeyWord
		{
			get
			{
                return "Visit.chm::/CheckinSite/CheckinSite.htm";
			}
		}

        /// <summary>
		/// Gets a reference to the data object.
		/// </summary>
		public IDataServiceObject DataObject
        {
            get { return this._checkInSite; }
            set
            {
                // As the visit site editor does: a non-template site is loaded into the lists,
                // labels and messages, then bound.
                _checkInSite = value as CheckInSiteObject;
                // A template site, or a value that is not a CheckInSiteObject and so casts to
                // null, skips the reset. The grid, language list and messages then keep their
                // previous contents.
                if (_checkInSite != null && !_checkInSite.Template)
                {
                    ResetDataObject();
                }
                // Binding comes after the reset, so the bound check boxes show the new object. A
                // failed cast binds null.
                this.checkInSiteBindingSource1.DataSource = _checkInSite;
            }
        }

        /// <summary>
        /// The check-in site being edited.
        /// </summary>
        private CheckInSiteObject _checkInSite;
        
        /// <summary>
		/// Gets a reference to the error provider.
		/// </summary>
		public ErrorProvider ComponentErrorProvider         
		{			
			get { return this.errorProvider1; }
		}

		/// <summary>
		/// Gets a Reference to the binding source.
		/// </summary>
		public BindingSource ComponentBindingSource		
		{			
			get { return this.checkInSiteBindingSource1; }
		}

		/// <summary>
		/// Gets a reference to the help provier.
		/// </summary>
		public HelpProvider ComponentHelpProvider		
		{
			get { return this.helpProvider1; }
		}

		/// <summary>
		/// Gets a Reference to the tool tip.
		/// </summary>
		public ToolTip ComponentToolTip
		{			
			get { return this.toolTip1; }
		}
		
		/// <summary>
		/// Gets control's behavior
		/// </summary>
		public ClientComponentFormBehavior Behavior 
		{
			get
			{
				// Each get builds a fresh behavior object, so callers cannot change shared
				// settings through it.
				ClientComponentFormBehavior formBehavior = new ClientComponentFormBehavior();
				formBehavior.Sizable = true;
				formBehavior.PartitionEnabled = true;
				formBehavior.ShowDefaultControls = true;
				formBehavior.ShowToolBar = true;
                formBehavior.ShowSaveAndNew = true;
                formBehavior.ShowCreateCopy = true;
                formBehavior.ShowSaveAndCheckIn = false; // Never show Save and Check-In button
                formBehavior.ShowImage = true;
				return formBehavior;
			}
		}

        /// <summary>
		/// Event handler for component save event
		/// </summary>
		/// <param name="sender">Event source</param>
		/// <param name="args">Event arguments</param>
		public void Saved(object sender, SaveObjectEventArgs args)
		{			
		}

        /// <summary>
		/// Event handler for component saving event
		/// </summary>
		/// <param name="sender">Event source</param>
		/// <param name="args">Event argumnets</param>
		public void Saving(object sender, SaveObjectEventArgs args)
		{
            // Guard first, because CancelArgs is dereferenced further down.
            if (args == null)
            {
                throw new ArgumentNullException("args");
            }

            // Clears any error from an earlier attempt, so a save that passes validation shows no
            // stale marker.
            groupBoxVisitSites.FormErrorProvider.SetError(groupBoxVisitSites, null);

            // The selection key's first value is taken as the int document ID.
            if (objectSelectionControlDocument.SelectedObjectKey != null)
            {
                _checkInSite.DocumentID = (int)objectSelectionControlDocument.SelectedObjectKey.Values[0];
            }

            // Runs after the key assignment, so an empty selected name wins and DocumentID is set
            // to null even if a key was present.
            if (String.IsNullOrEmpty(objectSelectionControlDocument.SelectedName))
            {
                _checkInSite.SetNull("DocumentID");
            }

            // Leave may not have fired for the box that still has focus, so all four messages and
            // the language flag are flushed here before saving.
            textBoxRegistrationCompletedMessageSaveChanges();
            textBoxSelfCheckInCompletedMessageSaveChanges();
            textBoxVisitNotFoundMessageSaveChanges();
            textBoxWelcomeMessageSaveChanges();
            checkBoxLanguageSelectedChanged();
             
			// Commits any pending cell edit before the row count is checked.
			this.dataGridViewVisitSites.EndEdit();

            // visit sites are not mandatory for templates
            // can be mandatory for non-template check-in sites
            if (!_checkInSite.Template)
            {
                if (dataGridViewVisitSites.Rows.Count == 0)
                {
                    // Switches to the General tab so the error icon on the visit sites group can
                    // be seen. The remaining steps still run after the cancel flag is set.
                    tabControlCheckInSite.SelectedTab = tabPageGeneral;
                    groupBoxVisitSites.FormErrorProvider.SetError(groupBoxVisitSites, LanneDex.NextGen.Client.ClientComponents.Properties.Resources.MustHave1VisitSiteForNonTemplateCheckinSite);
                    args.CancelArgs.Cancel = true;
                }
            }

            // check if neither identify by name nor identify by name emaill selected
            // force selection of the name identification
            if (checkBoxIdentifyByName.CheckState == CheckState.Unchecked && checkBoxIdentifyByEmail.CheckState == CheckState.Unchecked)
            {
                // Setting Checked raises CheckedChanged once Load has wired the handlers. Those
                // handlers find name checked and change nothing more.
                checkBoxIdentifyByName.Checked = true;
                checkBoxIdentifyByName.CheckState = CheckState.Checked;
            }
		}

        /// <summary>
		/// Event handler for component canceled event
		/// </summary>
		/// <param name="sender">Event source</param>
		/// <param name="args">Event arguments</param>
		public void Canceled(object sender, EventArgs args)
		{			
		}

        /// <summary>
        /// Handle Form Template customization
        /// </summary>
        /// <param name="parentForm">Parent form</param>
        public void CustomizeFormTemplate(FormTemplate parentForm)
        {
            // With no parent form, no image selector is added.
            if (parentForm != null)
            {
                NextGen.Client.ClientComponents.ImagesComponent.ImageSelectionControl imageSelectionControl = new NextGen.Client.ClientComponents.ImagesComponent.ImageSelectionControl();
                parentForm.Controls.Add(imageSelectionControl);
                // The image selector is placed relative to the form's main image box.
                imageSelectionControl.AdjustLocaiton(parentForm.MainImageBox);
            }
        }

        /// <summary>
        /// Reloads the four messages for the selected language. With no culture (the blank first
        /// item) they come from the object's properties. With a culture they come from translated
        /// strings keyed by each CustomMessage member's name. The text boxes, the language check
        /// box and the captions are then refreshed.
        /// </summary>
        private void ResetMessages()
        {
            _welcomeMsg = "";
            _visitNotFoundMsg = "";
            _checkInCompletedMsg = "";
            _registrationCompletedMsg = "";
            _isLanguageSelected = false;

            // The fields were cleared above, so a culture with no stored translation does not
            // carry over text from the previous culture.
            if (SelectedCulture == null)
            {
                _welcomeMsg = _checkInSite.WelcomeMessage;
                _visitNotFoundMsg = _checkInSite.VisitNotFoundMessage;
                _checkInCompletedMsg = _checkInSite.SelfCheckinCompletedMessage;
                _registrationCompletedMsg = _checkInSite.RegistrationCompletedMessage;
                _isLanguageSelected = false;
            }
            else
            {
                // CustomStrings is DataObject cast to ICustomerStringsOwner, so this branch needs
                // the data object to implement it.
                _isLanguageSelected = CustomStrings.IsLanguageSelected(SelectedCulture);
                _welcomeMsg = CustomStrings.GetTranslatedString(SelectedCulture, CustomMessage.WelcomeMessageDefaultValue.ToString(), "");
                _visitNotFoundMsg = CustomStrings.GetTranslatedString(SelectedCulture, CustomMessage.VisitNotFoundMessageDefaultValue.ToString(), "");
                _checkInCompletedMsg = CustomStrings.GetTranslatedString(SelectedCulture, CustomMessage.SelfCheckinCompletedMessageDefaultValue.ToString(), "");
                _registrationCompletedMsg = CustomStrings.GetTranslatedString(SelectedCulture, CustomMessage.RegistrationCompletedMessageDefaultValue.ToString(), "");
            }

            textBoxWelcomeMessage.Text = _welcomeMsg;
            textBoxVisitNotFoundMessage.Text = _visitNotFoundMsg;
            textBoxSelfCheckInCompletedMessage.Text = _checkInCompletedMsg;
            textBoxRegistrationCompletedMessage.Text = _registrationCompletedMsg;
            // Changing Checked raises CheckedChanged, which writes the same flag back through
            // SetLanguageSelected and refreshes the combo label.
            checkBoxUseLanguage.Checked = _isLanguageSelected;
            // The use-language box only applies to a real culture, so it is hidden for the blank
            // item.
            checkBoxUseLanguage.Visible = SelectedCulture != null;
            // Captions include the default message for the selected culture, so they change
            // whenever the culture does.
            InitializeLabels();
        }

        /// <summary>
        /// Rebuilds the language list. The first item has an empty label and null data and stands
        /// for "no language": SelectedCulture is then null and the object's own messages are
        /// edited.
        /// </summary>
        private void InitLanguageList()
        {
            // Populate the combobox with the default cultures.
            cboLanguage.Items.Clear();
            cboLanguage.Items.Add(new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.LabeledItem("", null));
            var cultures = LanneDex.CrossFire.Common.Shared.Utilities.GetDefaultCultures();
            foreach (var culture in cultures)
            {
                cboLanguage.Items.Add(new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.LabeledItem(MakeLanguageLabel(culture), culture));
            }
            // Selecting item 0 can raise SelectedIndexChanged and run ResetMessages. On this path
            // _checkInSite is already assigned by the DataObject setter.
            cboLanguage.SelectedItem = cboLanguage.Items[0];
        }

        /// <summary>
        /// Swaps the selected entry for a new LabeledItem, so its text shows the culture's selected
        /// or customized state after an edit.
        /// </summary>
        private void UpdateLanguageLabel()
        {
            if (SelectedCulture != null)
            {
                var index = cboLanguage.SelectedIndex;
                cboLanguage.Items[index] = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.LabeledItem(MakeLanguageLabel(SelectedCulture), SelectedCulture);
            }
        }

        /// <summary>
        /// Format precedence is selected first, then customized, then not selected. A culture
        /// marked both selected and customized gets ItemLabel_Selected filled with its DisplayName.
        /// A null culture gives "".
        /// </summary>
        private string MakeLanguageLabel(CultureInfo culture)
        {
            var result = "";
            if (culture != null)
            {
                string format = CustomStrings.IsLanguageSelected(culture) ? Properties.Resources.ItemLabel_Selected :
                                CustomStrings.IsLanguageCustomized(culture) ? Properties.Resources.ItemLabel_Customized :
                                Properties.Resources.ItemLabel_NotSelected;
                result = string.Format(format, culture.DisplayName);
            }
            return result;
        }

        /// <summary>
        /// Null when nothing is selected, when the item is not a LabeledItem, or when its ItemData
        /// is not a CultureInfo, as with the blank first entry.
        /// </summary>
        private CultureInfo SelectedCulture
        {
            get 
            {
                var item = cboLanguage.SelectedItem as LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.LabeledItem;
                return item == null ? null : item.ItemData as CultureInfo;
            }
        }

        private void cboLanguage_SelectedIndexChanged(object sender, EventArgs e)
        {
            ResetMessages();
        }

        private void checkBoxUseLanguage_CheckedChanged(object sender, EventArgs e)
        {
            checkBoxLanguageSelectedChanged();
        }

        /// <summary>
        /// Writes the check box state into the owner's per-culture flag, then relabels the combo
        /// entry. Saving also calls it to flush the flag.
        /// </summary>
        private void checkBoxLanguageSelectedChanged()
        {
            _isLanguageSelected = checkBoxUseLanguage.Checked;
            CustomStrings.SetLanguageSelected(SelectedCulture, _isLanguageSelected);
            UpdateLanguageLabel();
        }

        /// <summary>
        /// Runs on Leave: saves the text, then relabels the language entry, since editing may
        /// change its customized state.
        /// </summary>
        private void textBoxWelcomeMessage_TextChanged(object sender, EventArgs e)
        {
            textBoxWelcomeMessageSaveChanges();
            UpdateLanguageLabel();
        }

        /// <summary>
        /// Routes the text to the object's property when no culture is selected, otherwise to a
        /// translated string keyed by the enum member name. The key must match the one
        /// ResetMessages reads. The other three save methods follow the same pattern.
        /// </summary>
        private void textBoxWelcomeMessageSaveChanges()
        {
            _welcomeMsg = textBoxWelcomeMessage.Text;
            if (SelectedCulture == null)
            {
                _checkInSite.WelcomeMessage = _welcomeMsg;
            }
            else
            {
                CustomStrings.SetTranslatedString(SelectedCulture, CustomMessage.WelcomeMessageDefaultValue.ToString(), _welcomeMsg);
            }
        }

        private void textBoxVisitNotFoundMessage_TextChanged(object sender, EventArgs e)
        {
            textBoxVisitNotFoundMessageSaveChanges();
            UpdateLanguageLabel();
        }

        private void textBoxVisitNotFoundMessageSaveChanges()
        {
            _visitNotFoundMsg = textBoxVisitNotFoundMessage.Text;
            if (SelectedCulture == null)
            {
                _checkInSite.VisitNotFoundMessage = _visitNotFoundMsg;
            }
            else
            {
                CustomStrings.SetTranslatedString(SelectedCulture, CustomMessage.VisitNotFoundMessageDefaultValue.ToString(), _visitNotFoundMsg);
            }
        }

        private void textBoxSelfCheckInCompletedMessage_TextChanged(object sender, EventArgs e)
        {
            textBoxSelfCheckInCompletedMessageSaveChanges();
            UpdateLanguageLabel();
        }

        private void textBoxSelfCheckInCompletedMessageSaveChanges()
        {
            _checkInCompletedMsg = textBoxSelfCheckInCompletedMessage.Text;
            if (SelectedCulture == null)
            {
                _checkInSite.SelfCheckinCompletedMessage = _checkInCompletedMsg;
            }
            else
            {
                CustomStrings.SetTranslatedString(SelectedCulture, CustomMessage.SelfCheckinCompletedMessageDefaultValue.ToString(), _checkInCompletedMsg);
            }
        }

        private void textBoxRegistrationCompletedMessage_TextChanged(object sender, EventArgs e)
        {
            textBoxRegistrationCompletedMessageSaveChanges();
            UpdateLanguageLabel();
        }

        private void textBoxRegistrationCompletedMessageSaveChanges()
        {
            _registrationCompletedMsg = textBoxRegistrationCompletedMessage.Text;
            if (SelectedCulture == null)
            {
                _checkInSite.RegistrationCompletedMessage = _registrationCompletedMsg;
            }
            else
            {
                CustomStrings.SetTranslatedString(SelectedCulture, CustomMessage.RegistrationCompletedMessageDefaultValue.ToString(), _registrationCompletedMsg);
            }
        }

        /// <summary>
        /// Null if the data object does not implement ICustomerStringsOwner.
        /// </summary>
        private ICustomerStringsOwner CustomStrings
        {
            get { return DataObject as ICustomerStringsOwner; }
        }

        /// <summary>
        /// Order matters. The language list is built first so SelectedCulture is defined (the blank
        /// item) before the captions and messages use it. The grid is filled before the remove
        /// button state is worked out from its row count.
        /// </summary>
        private void ResetDataObject()
        {
            InitLanguageList();
            InitializeLabels();
            this.LoadVisitSiteGrid();
            this.UpdateRemoveButtonState();
            ResetMessages();
        }

        /// <summary>
        /// Needs _checkInSite set before the control first loads, because it reads State and
        /// DocumentID without a null check.
        /// </summary>
        private void CheckInSiteEditControl_Load(object sender, EventArgs e)
        {
            InitializeLabels();
            UpdateRemoveButtonState();

            this.objectSelectionControlDocument.AllowDeselection = true;
            // Limits document selection to Documents objects whose ClassType equals the type's
            // full name.
            this.objectSelectionControlDocument.SetValidTypes(new Type[] { typeof(Documents) });
            this.objectSelectionControlDocument.WhereClause = "ClassType = ?";
            this.objectSelectionControlDocument.WhereArgs = new object[] { typeof(Documents).FullName };

            // Wired here, after the designer has set the initial Checked value, so that value does
            // not raise them. Dispose removes them.
            this.checkBoxIdentifyByName.CheckedChanged += CheckBoxIdentifyByName_CheckedChanged;
            this.checkBoxIdentifyByEmail.CheckedChanged += CheckBoxIdentifyByEmail_CheckedChanged;

            //in case it is new object set default values for checkboxes
            //IdentifyByName default selection
            if (_checkInSite.State == LanneDex.CrossFire.Common.DataServiceLayer.ObjectState.New)
            {
                checkBoxIdentifyByName.Checked = true;
                checkBoxIdentifyByName.CheckState = CheckState.Checked;
            }

            // A stored document is restored only for saved objects with a positive ID. New objects
            // start with no document.
            if ((_checkInSite.State != LanneDex.CrossFire.Common.DataServiceLayer.ObjectState.New) && (_checkInSite.DocumentID > 0))
            {
                this.objectSelectionControlDocument.SelectedObjectKey = new ObjectKey(typeof(Documents), _checkInSite.DocumentID);
            }

        }

        /// <summary>
        /// Both handlers keep at least one identify mode on. Example: with only name checked,
        /// unchecking it re-checks it at once. With both checked, unchecking either one changes
        /// nothing.
        /// </summary>
        protected void CheckBoxIdentifyByEmail_CheckedChanged(object sender, EventArgs e)
        {
            // check if neither identify by name nor identify by name email selected
            // force selection of the name identification
            if (checkBoxIdentifyByName.CheckState == CheckState.Unchecked && checkBoxIdentifyByEmail.CheckState == CheckState.Unchecked)
            {
                checkBoxIdentifyByName.Checked = true;
                checkBoxIdentifyByName.CheckState = CheckState.Checked;
            }
        }

        protected void CheckBoxIdentifyByName_CheckedChanged(object sender, EventArgs e)
        {
            // check if neither identify by name nor identify by name email selected
            // force selection of the name identification
            if (checkBoxIdentifyByName.CheckState == CheckState.Unchecked && checkBoxIdentifyByEmail.CheckState == CheckState.Unchecked)
            {
                checkBoxIdentifyByName.Checked = true;
                checkBoxIdentifyByName.CheckState = CheckState.Checked;
            }
        }

        /// <summary>
        /// Sets the captions of the custom message labels.
        /// </summary>
        private void InitializeLabels()
        {
            // Each stored caption is filled with the default message for the selected culture; for
            // the blank item, the culture passed is null.
            labelWelcomeMessage.Text = string.Format(labelWelcomeMessage.Tag as string, CheckInSiteObject.GetDefaultMessage(CustomMessage.WelcomeMessageDefaultValue, SelectedCulture));
            labelVisitNotFoundMessage.Text = string.Format(labelVisitNotFoundMessage.Tag as string, CheckInSiteObject.GetDefaultMessage(CustomMessage.VisitNotFoundMessageDefaultValue, SelectedCulture));
            labelSelfCheckInCompletedMesssage.Text = string.Format(labelSelfCheckInCompletedMesssage.Tag as string, CheckInSiteObject.GetDefaultMessage(CustomMessage.SelfCheckinCompletedMessageDefaultValue, SelectedCulture));
            labelRegistrationCompletedMessage.Text = string.Format(labelRegistrationCompletedMessage.Tag as string, CheckInSiteObject.GetDefaultMessage(CustomMessage.RegistrationCompletedMessageDefaultValue, SelectedCulture));
        }

        /// <summary>
        /// Loads the visit sites to the grid.
        /// </summary>
        private void LoadVisitSiteGrid()
        {
            // Clears the grid and the exclusion list together so they stay in step.
            this.dataGridViewVisitSites.Rows.Clear();
            this._excludedVisitSites.Clear();
            // The pairs are copied to an array first, so the container is not enumerated while the
            // loop runs.
            var visitSitesList = this._checkInSite.Container.OfType<CheckInSiteVisitSitePair>().ToArray();

            // use the exclusion list to exclude already associated visit sites from selection
            if (visitSitesList.Count() > 0)
            {
                foreach (var item in visitSitesList)
                {
                    if (item != null)
                    {
                        // Each site is looked up to get its name and description, then disposed.
                        // Pairs whose site is not found get no row and no exclusion entry.
                        var visitSite = ClientServerConnection.Instance.FindObject(typeof(VisitSite), item.VisitSiteID, true) as VisitSite;
                        if (visitSite != null)
                        {
                            int rowIndex = this.dataGridViewVisitSites.Rows.Add();
                            // Cell 0's Tag holds the pair, which the remove and double-click
                            // handlers read back.
                            this.dataGridViewVisitSites.Rows[rowIndex].Cells[0].Tag = item;
                            this.dataGridViewVisitSites.Rows[rowIndex].Cells[0].Value = visitSite.Name;
                            this.dataGridViewVisitSites.Rows[rowIndex].Cells[1].Value = visitSite.Description;
                            visitSite.Dispose();

                            if (!this._excludedVisitSites.Contains(item.VisitSiteID))
                            {
                                this._excludedVisitSites.Add(item.VisitSiteID);
                            }
                        }
                    }
                }

                // Reset only when the container held at least one pair. With an empty container
                // the flag keeps its earlier value, which the designer sets to true.
                this.dataGridViewVisitSites.ControlChanged = false;
            }
        }

        /// <summary>
        /// Remove the selected visit site for use in use for this Check In Site
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButtonRemove_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in this.dataGridViewVisitSites.SelectedRows)
            {
                // Rows whose Tag is null are skipped and stay in the grid.
                var item = (CheckInSiteVisitSitePair)row.Cells[0].Tag;
                if (item != null)
                {
                    // Frees the site ID so the add dialog offers this site again.
                    if (this._excludedVisitSites.Contains(item.VisitSiteID))
                    {
                        this._excludedVisitSites.Remove(item.VisitSiteID);
                    }

                    // if new item (not yet saved on server) remove it from container, otherwise mark it for deletion
                    if (item.State == ObjectState.New)
                    {
                        this._checkInSite.Container.Remove(item);
                    }
                    else
                    {
                        item.MarkForDeletion = true;
                    }

                    // The grid row goes in both cases, whether the pair left the container or was
                    // only marked for deletion.
                    this.dataGridViewVisitSites.Rows.Remove(row);
                }
            }

            this.UpdateRemoveButtonState();
        }

        /// <summary>
        /// Make the remove button able to be used if the grid has rows
        /// </summary>
        private void UpdateRemoveButtonState()
        {
            // The remove button is enabled only while the grid has at least one row.
            if (this.dataGridViewVisitSites.Rows.Count > 0)
            {
                this.toolStripButtonRemove.Enabled = true;
            }
            else
            {
                this.toolStripButtonRemove.Enabled = false;
            }
        }

        /// <summary>
        /// Edit the VisitSite when we doubleclick a row in the grid
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewVisitSites_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            var rowIndex = e.RowIndex;
            // Header cells report row index -1, so they are ignored.
            if (rowIndex < 0)
            {
                return;
            }

            var item = this.dataGridViewVisitSites.Rows[rowIndex].Cells[0].Tag as CheckInSiteVisitSitePair;
            if (item != null && item.VisitSiteID > 0)
            {
                // Opens the visit site through its registered component and edit verb. Nothing
                // happens if no component is registered for VisitSite.
                IClientComponent component = ClientComponentsManager.GetComponent(typeof(VisitSite));
                if (component != null)
                {
                    component.DataObjectKeys.Add(item.VisitSiteKey);
                    component.ExecuteVerb("LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor", new EventArgs());
                }
            }
        }

        /// <summary>
        /// Add a VisitSite to the dataGrid
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButtonAdd_Click(object sender, EventArgs e)
        {
            var visitSiteSelectionControl = new ObjectSelectionControl();
            if (visitSiteSelectionControl != null)
            {
                visitSiteSelectionControl.AllowMultiSelect = true;
                visitSiteSelectionControl.GlobalOnlyOverride = true;
                visitSiteSelectionControl.SelectedType = typeof(VisitSite);
                visitSiteSelectionControl.SetValidTypes(new Type[] { typeof(VisitSite) });
                // The exclusion list is given both as Info and inside SelectionParam, together
                // with the base filter.
                visitSiteSelectionControl.WhereClause = this._baseWhereClause;
                var exclusionList = this.CreateInStatementInfoForVisitSites();

                visitSiteSelectionControl.Info = exclusionList;
                visitSiteSelectionControl.GroupsButtonEnabled = false;

                var selectionParam = new ObjectSelectionControl.SelectionParam(this._baseWhereClause, null, exclusionList);
                visitSiteSelectionControl.SetSelectionParam(typeof(VisitSite), selectionParam);

                // Returns the chosen keys, or null or an empty list, in which case nothing is
                // added.
                var selectedObjectKeys = visitSiteSelectionControl.ShowObjectSelectionForm(null);

                if (selectedObjectKeys != null && selectedObjectKeys.Count > 0)
                {
                    for (int counter = 0; counter < selectedObjectKeys.Count; counter++)
                    {
                        var selectedObjectKey = selectedObjectKeys[counter];

                        // One new pair per chosen key. The key's first value is cast to the int
                        // site ID.
                        var checkInSiteVisitSitePair = ClientServerConnection.Instance.CreateObject(typeof(CheckInSiteVisitSitePair)) as CheckInSiteVisitSitePair;

                        if (checkInSiteVisitSitePair != null)
                        {
                            checkInSiteVisitSitePair.VisitSiteID = (int)selectedObjectKey.Values[0];
                            checkInSiteVisitSitePair.VisitSiteKey = selectedObjectKey; 
           
                            // Check to see if container already has this checkInSiteVisitSite before add to the container
                            if (!this._checkInSite.Container.Contains(checkInSiteVisitSitePair))
                            {
                                this._checkInSite.Container.Add(checkInSiteVisitSitePair);
                            }

                            int index = this.dataGridViewVisitSites.Rows.Add();
                            this.dataGridViewVisitSites.Rows[index].Cells[0].Tag = checkInSiteVisitSitePair;

                            // The name comes from the key's Tag when present. The description
                            // needs a separate lookup, and the looked-up site is disposed
                            // afterwards.
                            if (selectedObjectKey.Tag.ContainsKey("Name"))
                            {
                                this.dataGridViewVisitSites.Rows[index].Cells[0].Value = (string)selectedObjectKey.Tag["Name"];
                            }

                            var visitSite = DataUtilities.Downcast<VisitSite>(ClientServerConnection.Instance.FindObject(selectedObjectKey, false));
                            if (visitSite != null)
                            {
                                this.dataGridViewVisitSites.Rows[index].Cells[1].Value = visitSite.Description;
                                visitSite.Dispose();
                            }

                            // Keeps this site out of the next add dialog.
                            if (!this._excludedVisitSites.Contains(checkInSiteVisitSitePair.VisitSiteID))
                            {
                                this._excludedVisitSites.Add(checkInSiteVisitSitePair.VisitSiteID);
                            }
                        }
                    }
                }
            }

            this.UpdateRemoveButtonState();
        }

        /// <summary>
        /// Create where clause for viziter site data.
        /// </summary>
        /// <returns>Where clause.</returns>
        private string CreateVisitSiteWhereClause()
        {
            // Example: base "Template = 0" and excluded IDs [3, 7] append " AND ( ObjectID Not in
            // (", then " 3," and " 7,". The trailing comma is then dropped and "))" closes it,
            // giving "Template = 0 AND ( ObjectID Not in ( 3, 7))". With no exclusions only the
            // base is returned.
            StringBuilder sb = new StringBuilder();
            sb.Append(this._baseWhereClause);

            if (this._excludedVisitSites.Count > 0)
            {
                sb.Append(" AND ( ObjectID Not in (");

                foreach (var id in this._excludedVisitSites)
                {
                    sb.AppendFormat(" {0},", id);
                }

                sb.Remove(sb.Length - 1, 1);
                sb.Append("))");
            }

            return sb.ToString();
        }

        /// <summary>
        /// Create exclusion where clause for viziter site data.
        /// </summary>
        /// <returns>Exclusiion array for the object selection.</returns>
        private InStatementInfo CreateInStatementInfoForVisitSites()
        {
            // Boxes each excluded ID into an object array. An empty list gives an empty array,
            // still with the NotIn operator on ObjectID.
            object[] tmpItemArray = new object[this._excludedVisitSites.Count];

            for (int i = 0; i < this._excludedVisitSites.Count; i++)
            {
                tmpItemArray[i] = this._excludedVisitSites[i];
            }

            var inStatementInfo = new InStatementInfo(
                                          typeof(VisitSite).FullName,
                                          "ObjectID",
                                          tmpItemArray,
                                          InStatementInfo.InStatmentOperator.NotIn);

            return inStatementInfo;
        }

        /// <summary>
        /// Dispose of managed resources.
        /// </summary>
        /// <param name="disposing">True for managed, otherwise false.</param>
        protected override void Dispose(bool disposing)
        {
            // Removes the handlers attached in Load. This runs on every Dispose call, whatever the
            // value of disposing.
            this.checkBoxIdentifyByName.CheckedChanged -= CheckBoxIdentifyByName_CheckedChanged;
            this.checkBoxIdentifyByEmail.CheckedChanged -= CheckBoxIdentifyByEmail_CheckedChanged;
            if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}

#pragma warning restore 1591
