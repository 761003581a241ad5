/*
 * Edits the translatable label and message text of a predefined message, one language at a time,
 * in a WinForms control hosted by the client component framework. The framework assigns
 * DataObject, which fills the boxes. The control's Load then builds the language list, records
 * which languages started with no label or text, and picks the starting language in the combo box.
 * Switching languages reloads both boxes from the data object. Leaving a box, or Saving, writes
 * the box back under the current language key and re-encodes the XML fields. Saving also checks
 * for invalid XML characters and empty labels and can cancel the save.
 */
namespace LanneDex.CrossFire.Client.ClientComponents.PredefinedMessage
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Globalization;
    using System.IO;
    using System.Windows.Forms;
    using LanneDex.CrossFire.Client.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.Misc;
    using LanneDex.CrossFire.Common.ObjectDefinitions;
    using LanneDex.CrossFire.Common.Objects;
    using LanneDex.CrossFire.Common.Shared;
    using Utilities = LanneDex.CrossFire.Common.Shared.Utilities;

    /// <summary>
    /// Represents the Predefined Message EditControl.
    /// </summary>
    public partial class PredefinedMessageEditControl : UserControl, IClientComponentControlBuilder, IClientComponentControlEvents
    {
        #region Constants and Fields
        /// <summary>
        /// Set only through the DataObject setter with an "as" cast, so a value that is not an
        /// IPredefinedMessage leaves it null; Load, Saving and the update methods all dereference
        /// it.
        /// </summary>
        private IPredefinedMessage _dataObject;
        /// <summary>
        /// Index into comboBoxLanguage of the starting language, or -1 while none matched; Saving
        /// compares the combo's current index with it to tell whether the user is still on that
        /// language.
        /// </summary>
        private int _cultureSelectedIx = -1; 
        /// <summary>
        /// Key of the language being edited; GetLanguageList sets it to the thread culture and each
        /// combo selection sets it to the chosen culture's name, which is the same string
        /// CultureInfo.ToString returns.
        /// </summary>
        private string _languageID = "en-US";
        /// <summary>
        /// Built by GetLanguageList in the same order as the combo items, so position i here
        /// matches item i there.
        /// </summary>
        private List<CultureInfo> _languageList;
        /// <summary>
        /// Only the keys are used: each key is a culture whose label was empty when the control
        /// loaded.
        /// </summary>
        private Dictionary<string, bool> _emptyLabels = new Dictionary<string, bool>();
        /// <summary>
        /// Keys are cultures whose message text was empty when the control loaded.
        /// </summary>
        private Dictionary<string, bool> _emptyMessageText = new Dictionary<string, bool>();
        #endregion Constants and Fields

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="PredefinedMessageEditControl"/> class.
        /// </summary>
        public PredefinedMessageEditControl()
        {
            InitializeComponent();
            // Load reads _dataObject, so DataObject has to be assigned before the control is
            // loaded.
            Load += this.PredefinedMessageEditControl_Load;
        }

        private void PredefinedMessageEditControl_Load(object sender, EventArgs e)
        {
            // The language list must exist first: InitDictionaries iterates it and the selection
            // below indexes the combo items it fills.
            InitLanguageList();
            InitDictionaries();

            // GetLanguageList already found the thread culture in the list; setting SelectedIndex
            // raises comboBoxLanguage_SelectedIndexChanged, which loads that language's label and
            // text.
            if (_cultureSelectedIx != -1)
            {
                comboBoxLanguage.SelectedIndex = _cultureSelectedIx;
            }
            else
            {
                //Try find if UI Language is available in the list
                for (int i = 0; i < comboBoxLanguage.Items.Count; i++)
                {
                    // Every item comes from GetLanguageList, which adds only LabeledItem objects
                    // holding a CultureInfo.
                    ClientComponentsFramework.ControlLibrary.LabeledItem item = comboBoxLanguage.Items[i] as ClientComponentsFramework.ControlLibrary.LabeledItem;
                    if (item.ItemData.ToString() == Application.CurrentCulture.ToString())
                    {
                        _cultureSelectedIx = i;
                        comboBoxLanguage.SelectedIndex = _cultureSelectedIx;
                        break;
                    }
                }

                // Falls back to the parent culture, for example an application culture de-AT that
                // is not listed but whose parent de is; if this also fails, nothing is selected.
                if (_cultureSelectedIx == -1)
                {
                    //Try find if UI "neutral" Language (parent) is available in the list
                    for (int i = 0; i < comboBoxLanguage.Items.Count; i++)
                    {
                        ClientComponentsFramework.ControlLibrary.LabeledItem item = comboBoxLanguage.Items[i] as ClientComponentsFramework.ControlLibrary.LabeledItem;
                        if (item.ItemData.ToString() == Application.CurrentCulture.Parent.ToString())
                        {
                            _cultureSelectedIx = i;
                            comboBoxLanguage.SelectedIndex = _cultureSelectedIx;
                            break;
                        }
                    }
                }
            }
            // A new object has no stored ObjectID to load groups for, so its Groups tab is
            // removed.
            if (_dataObject.State == ObjectState.New)
            {
                TabControl.TabPages.Remove(tabPageGroup);
            }
            
            AddUnboundToolTips();
        }

        private void tabPageGroup_Enter(object sender, EventArgs e)
        {
            // Groups are loaded lazily and again on each entry to the tab.
            if (groupBoxGroups != null && _dataObject.State != ObjectState.New)
            { 
                ClientComponents.GroupsUtilities.GroupsPage.InitializeGroups(_dataObject.ObjectID, groupBoxGroups, typeof(LanneDex.CrossFire.Common.Objects.PredefinedMessage).FullName);
            }
        }
        #endregion Constructors


        #region Properties

        #region IClientComponentControlBuilder Members

        /// <summary>
        /// Gets the help namespace for the ClientComponent's help file.
        /// </summary>
        public string HelpNameSpace
        {
            get { return Utility.GetHelpNameSpace(@"help\MainHelp.chm"); }
        }

        /// <summary>
        /// Gets the keyword used for help (by pressing F1).
        /// </summary>
        public string HelpKeyWord
        {
            get { return @"Configuration.chm::/PredefinedMessages.htm"; }
        }

        /// <summary>
        /// Gets or sets the IDataServiceObject that must be an DataObject.
        /// </summary>
        public IDataServiceObject DataObject
        {
            get { return _dataObject; }
            // The order matters: the cast, then binding, then ResetDataObject, which dereferences
            // the cast value.
            set
            {
                _dataObject = value as IPredefinedMessage;
                this.PredefinedMessageBindingSource.DataSource = value;
                ResetDataObject();
            }
        }

        /// <summary>
        /// Gets the ErrorProvider object to use.
        /// </summary>
        public ErrorProvider ComponentErrorProvider
        {
            get { return this.PredefinedMessageErrorProvider; }
        }

        /// <summary>
        /// Gets the BindingSource object used.
        /// </summary>
        public BindingSource ComponentBindingSource
        {
            get { return this.PredefinedMessageBindingSource; }
        }

        /// <summary>
        /// Gets the HelpProvider object.
        /// </summary>
        public HelpProvider ComponentHelpProvider
        {
            get { return this.PredefinedMessageHelpProvider; }
        }

        /// <summary>
        /// Gets the ToolTip object used.
        /// </summary>
        public ToolTip ComponentToolTip
        {
            get { return this.PredefinedMessageToolTip; }
        }

        /// <summary>
        /// Gets an object describing the properties of the dialog to be built.
        /// </summary>
        public ClientComponentFormBehavior Behavior
        {
            get
            {
                // A new behavior object is built on each read.
                ClientComponentFormBehavior behavior = new ClientComponentFormBehavior();
                behavior.Sizable = true;
                behavior.PartitionEnabled = true;
                return behavior;
            }
        }
        #endregion
        #endregion Properties


        #region Methods

        #region IClientComponentControlEvents Members

        /// <summary>
        /// Called when the Save was successful.
        /// </summary>
        /// <param name="sender">Source of the event.</param>
        /// <param name="args">Save event arguments.</param>
        public void Saved(object sender, SaveObjectEventArgs args)
        {
        }

        /// <summary>
        /// Called when save is attempted.
        /// </summary>
        /// <param name="sender">Source of the event.</param>
        /// <param name="args">Save event arguments.</param>
        public void Saving(object sender, SaveObjectEventArgs args)
        {
            if (args == null)
            {
                throw new ArgumentNullException("args");
            }
            // The culture name from here is the default for any base language not yet set, as in
            // ResetDataObject.
            CultureInfo culture = CultureInfo.GetCultureInfo(CultureInfo.CurrentCulture.Name);
            this.PredefinedMessageErrorProvider.Clear();

            if (string.IsNullOrEmpty(_dataObject.TransLateableLabels.BaseLanguage))
            {
                _dataObject.TransLateableLabels.BaseLanguage = culture.Name;
            }
            if (string.IsNullOrEmpty(_dataObject.TransLateableMessageText.BaseLanguage))
            {
                _dataObject.TransLateableMessageText.BaseLanguage = culture.Name;
            }

            // Message text is checked first; on failure the error is shown on the text box, the
            // save is cancelled and nothing is written to the data object.
            if (DataUtilities.ContainsInvalidXMLCharacters(richTextBoxMessageText.Text))
            {
                this.PredefinedMessageErrorProvider.SetError(this.richTextBoxMessageText, Properties.Resources.InvalidXMLCharactersInValue);
                args.CancelArgs.Cancel = true;
                return;
            }
            // Stores the edited text under the current language before the label checks, which may
            // return early.
            UpdateMessageText();

            // An empty label while still on the starting language takes the object's Name instead;
            // this branch returns before the empty-label check at the end.
            if (string.IsNullOrEmpty(this.textBoxCustomLabel.Text) && comboBoxLanguage.SelectedIndex == _cultureSelectedIx)
            {
                if (DataUtilities.ContainsInvalidXMLCharacters(_dataObject.Name))
                {
                    // The error goes on the hosting form's name box when the form is a
                    // FormTemplate that has one, otherwise on the label box.
                    FormTemplate form = this.textBoxCustomLabel.FindForm() as FormTemplate;
                    Control nameTextbox = null;
                    if (form != null)
                    {
                        nameTextbox = form.NameTextBox;
                    }

                    if (nameTextbox == null)
                    {
                        this.PredefinedMessageErrorProvider.SetError(this.textBoxCustomLabel, Properties.Resources.InvalidXMLCharactersInNameValue);
                    }
                    else
                    {
                        this.PredefinedMessageErrorProvider.SetError(nameTextbox, Properties.Resources.InvalidXMLCharactersInValue);
                    }
                    
                    args.CancelArgs.Cancel = true;
                    return;
                }

                // Copies Name into the box so UpdateLabel stores it under the current language
                // key.
                this.textBoxCustomLabel.Text = _dataObject.Name;
                UpdateLabel();
                return;
            }

            // Any other label is checked here, with the error shown on the label box.
            if (DataUtilities.ContainsInvalidXMLCharacters(this.textBoxCustomLabel.Text))
            {
                this.PredefinedMessageErrorProvider.SetError(this.textBoxCustomLabel, Properties.Resources.InvalidXMLCharactersInValue);
                args.CancelArgs.Cancel = true;
                return;
            }

            this.UpdateLabel();

            // This looks up the selected language. A label that was empty at
            // load and is still empty is allowed only if the message text is empty too.
            if (this._emptyLabels.ContainsKey(this._languageID) && string.IsNullOrEmpty(this.textBoxCustomLabel.Text))
            {
                // An empty label is accepted only with empty text; the ControlChanged flag is
                // reset, as the combo handler does for a language that had no label at load.
                if (string.IsNullOrEmpty(this.richTextBoxMessageText.Text))
                {
                    this.textBoxCustomLabel.ControlChanged = false;
                }
                else
                {
                    this.PredefinedMessageErrorProvider.SetError(this.textBoxCustomLabel, Properties.Resources.EmptyLabelWithMessageText);
                    args.CancelArgs.Cancel = true;
                    return;
                }
            }
        }

        /// <summary>
        /// Called when the operation was canceled.
        /// </summary>
        /// <param name="sender">Source of the event.</param>
        /// <param name="args">Event arguments.</param>
        public void Canceled(object sender, EventArgs args)
        {
        }
        #endregion

        /// <summary>
        /// Adds tooltips from the resources to the language list, label box and text box.
        /// </summary>
        private void AddUnboundToolTips()
        {
            this.PredefinedMessageToolTip.SetToolTip(this.comboBoxLanguage, Properties.Resources.PredefinedLogMessageLanguageToolTipText);
            this.PredefinedMessageToolTip.SetToolTip(this.textBoxCustomLabel, Properties.Resources.PredefinedLogMessageCustomLabelToolTipText);
            this.PredefinedMessageToolTip.SetToolTip(this.richTextBoxMessageText, Properties.Resources.PredefinedLogMessageMessageTextToolTipText);
        }
        
        /// <summary>
        /// Called from the DataObject setter: fills missing base languages, loads the translated
        /// text and label into the boxes, and stores the text under the current culture name.
        /// </summary>
        private void ResetDataObject()
        {
            CultureInfo culture = CultureInfo.GetCultureInfo(CultureInfo.CurrentCulture.Name);
            if (string.IsNullOrEmpty(_dataObject.TransLateableLabels.BaseLanguage))
            {
                _dataObject.TransLateableLabels.BaseLanguage = culture.Name;
            }
            if (string.IsNullOrEmpty(_dataObject.TransLateableMessageText.BaseLanguage))
            {
                _dataObject.TransLateableMessageText.BaseLanguage = culture.Name;
            }

            // Text without a trailing newline is padded: "Hello" shows as "Hello\n " and is stored
            // as "Hello\n \n"; text already ending in "\n" is shown and stored unchanged.
            if (!_dataObject.GetTranslatedMessageText().EndsWith("\n"))
            {
                this.richTextBoxMessageText.Text = _dataObject.GetTranslatedMessageText() + "\n ";
                _dataObject.TransLateableMessageText.SetMessageText(culture.Name, this.richTextBoxMessageText.Text + "\n");
            }
            else
            {
                this.richTextBoxMessageText.Text = _dataObject.GetTranslatedMessageText();
                _dataObject.TransLateableMessageText.SetMessageText(culture.Name, this.richTextBoxMessageText.Text);
            }
            this.textBoxCustomLabel.Text = _dataObject.GetTranslatedLabel();
         }

        /// <summary>
        /// The LinkClicked event is thrown if a hyperlink in the RicheTextBox
        /// is clicked. This will launch the associeted process with the hyperlink.
        /// </summary>
        /// <param name="sender">Source of the event.</param>
        /// <param name="e">Event argument.</param>
        private void richTextBoxMessageText_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            // Process.Start opens the link text with its associated program; only the three
            // exception types below are caught and reported, any other propagates.
            try
            {
                Process.Start(e.LinkText);
            }
            catch (FileLoadException oEx)
            {
                MessageBox.Show(string.Format(CultureInfo.InvariantCulture, Properties.Resources.UnableToOpenLink, oEx.Message), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Win32Exception oEx)
            {
                MessageBox.Show(string.Format(CultureInfo.InvariantCulture, Properties.Resources.UnableToOpenLink, oEx.Message), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (ObjectDisposedException oEx)
            {
                MessageBox.Show(string.Format(CultureInfo.InvariantCulture, Properties.Resources.UnableToOpenLink, oEx.Message), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The Leave event is thrown if a RichTextBox control loses its focus.
        /// This will store the latest message text to the data object.
        /// </summary>
        /// <param name="sender">Source of event.</param>
        /// <param name="e">Event argument.</param>
        private void richTextBoxMessageText_Leave(object sender, EventArgs e)
        {
            // Writes the edited text into the data object under the current language.
            UpdateMessageText();
        }

        /// <summary>
        /// The Leave event is thrown if a TextBox control loses its focus.
        /// This will store the latest label to the data object.
        /// </summary>
        /// <param name="sender">Source of event.</param>
        /// <param name="e">Event argument.</param>
        private void textBoxCustomLabel_Leave(object sender, EventArgs e)
        {
            // Clearing first removes an error left by a failed save once the user edits the label.
            this.PredefinedMessageErrorProvider.Clear();
            UpdateLabel();
        }

        /// <summary>
        /// Disposes unused compnent.
        /// </summary>
        /// <param name="disposing">Indicates resource already disposed or not</param>
        protected override void Dispose(bool disposing)
        {
            // The tracking dictionary is cleared before the base class disposes the designer
            // components.
            _emptyMessageText.Clear();
            _emptyMessageText.Clear();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Records which listed cultures have an empty label or text at load; the ContainsKey
        /// guards avoid a duplicate-key exception if this runs again.
        /// </summary>
        private void InitDictionaries()
        {
            foreach (CultureInfo culture in _languageList)
            {
                string label = _dataObject.TransLateableLabels.GetLabel(culture.ToString());
                string messageText = _dataObject.TransLateableMessageText.GetMessageText(culture.ToString());
                
                if (string.IsNullOrEmpty(label) && !_emptyLabels.ContainsKey(culture.ToString()))
                {
                    _emptyLabels.Add(culture.ToString(), true);
                }
                if (string.IsNullOrEmpty(messageText) && !_emptyMessageText.ContainsKey(culture.ToString()))
                {
                    _emptyMessageText.Add(culture.ToString(), true);
                }
            }
        }

        private void InitLanguageList()
        {
            _languageList = GetLanguageList();
        }

        /// <summary>
        /// Besides returning the list, this sets _languageID to the thread culture, refills the
        /// combo box and sets _cultureSelectedIx; for a thread culture fr-FR and defaults en-US,
        /// fr-FR, de-DE the index becomes 1, and if the culture is absent the index is left as it
        /// was.
        /// </summary>
        private List<CultureInfo> GetLanguageList()
        {
            _languageID = System.Threading.Thread.CurrentThread.CurrentCulture.ToString();
            List<CultureInfo> list = new List<CultureInfo>();

            comboBoxLanguage.Items.Clear();
            int i = 0;

            foreach (CultureInfo culture in Utilities.GetDefaultCultures())
            {
                list.Add(culture);
                this.comboBoxLanguage.Items.Add(new ClientComponentsFramework.ControlLibrary.LabeledItem(culture.DisplayName, culture));
                if (culture.ToString() == this._languageID)
                {
                    _cultureSelectedIx = i;
                }

                i++;
            }
            return list;
        }

        /// <summary>
        /// SelectedItem is null when nothing is selected, so the handler then does nothing.
        /// </summary>
        private void comboBoxLanguage_SelectedIndexChanged(object sender, EventArgs e)
        {
            ClientComponentsFramework.ControlLibrary.LabeledItem li = comboBoxLanguage.SelectedItem as ClientComponentsFramework.ControlLibrary.LabeledItem;
            if (li != null && li.ItemData is CultureInfo)
            {
                _languageID = (li.ItemData as CultureInfo).Name;

                // The boxes are overwritten with the stored values of the new language; edits
                // reach the data object only through the Leave handlers and Saving.
                UpdateTextBoxWithLanguageLabel(_languageID);
                if (this._emptyLabels.ContainsKey(_languageID))
                {
                    // Between loading the label and the text, the label box's ControlChanged flag
                    // is reset for a language that had no label at load.
                    textBoxCustomLabel.ControlChanged = false;
                }
                UpdateTextBoxWithLanguageMessageText(_languageID);
            }      
        }

        private void UpdateTextBoxWithLanguageMessageText(string languageId)
        {
            this.richTextBoxMessageText.Text = _dataObject.TransLateableMessageText.GetMessageText(languageId);
        }

        private void UpdateTextBoxWithLanguageLabel(string languageId)
        {
            this.textBoxCustomLabel.Text = _dataObject.TransLateableLabels.GetLabel(languageId);
        }

        /// <summary>
        /// Only the list entry whose key equals _languageID and whose stored label differs from the
        /// box is written, and that language becomes the base language with the XML field
        /// re-encoded; if _languageID is not in the list, nothing is written.
        /// </summary>
        private void UpdateLabel()
        {
            foreach (CultureInfo culture in _languageList)
            {
                string key = culture.ToString();
                if (0 == string.Compare(key, this._languageID) && 0 != string.Compare(this._dataObject.TransLateableLabels.GetLabel(key), this.textBoxCustomLabel.Text))
                {
                    this._dataObject.TransLateableLabels.SetLabel(key, this.textBoxCustomLabel.Text);
                    this._dataObject.TransLateableLabels.BaseLanguage = culture.Name;
                    _dataObject.XmlEncodedLabels = TranslateableLabel.XmlEncode(_dataObject.TransLateableLabels);
                }
            }
        }

        /// <summary>
        /// Works like UpdateLabel for the message text, changing only the current language's entry.
        /// </summary>
        private void UpdateMessageText()
        {
            foreach (CultureInfo culture in _languageList)
            {
                string key = culture.ToString();
                if (0 == string.Compare(key, this._languageID) && 0 != string.Compare(this._dataObject.TransLateableMessageText.GetMessageText(key), this.richTextBoxMessageText.Text))
                {
                    // Stored text always ends in a space: "Hello" is stored as "Hello ", while
                    // "Hello " is stored as is.
                    if (!richTextBoxMessageText.Text.EndsWith(" "))
                    {
                        this._dataObject.TransLateableMessageText.SetMessageText(key, this.richTextBoxMessageText.Text + " ");
                    }
                    else
                    {
                        this._dataObject.TransLateableMessageText.SetMessageText(key, this.richTextBoxMessageText.Text);
                    }

                    this._dataObject.TransLateableMessageText.BaseLanguage = culture.Name;
                    _dataObject.XmlEncodedMessageText = TranslateableMessageText.XmlEncode(_dataObject.TransLateableMessageText);
                }
            }
        }

        /// <summary>
        /// Runs on every change, including those made by ResetDataObject and by switching
        /// languages.
        /// </summary>
        private void richTextBoxMessageText_TextChanged(object sender, EventArgs e)
        {
            this.richTextBoxMessageText.ControlChanged = true;
        }
        #endregion

    }
}
