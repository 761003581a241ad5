using System;
using System.IO;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using System.ComponentModel;
using System.Globalization;
using System.Threading;
using System.ComponentModel.Design;

using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;

using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.ResourceUtility;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.NextGen.Client.ClientComponents.Personnel
{
    /// <summary>
    /// Personnel Translated Text Editor to display and allow customization on all form labels.
    /// </summary>
    /// <remarks>
    /// The designer surface is built at run time from the personnel editor resources.
    /// 
    /// The filter will be Personnel
    /// The Filename: LanneDex.NextGen.Client.ClientComponents.resources.dll
    /// </remarks>
    public partial class PersonnelCustomerFieldEditor : UserControl
    {
        #region Fields

        /// <summary>
        /// Satellite resources are looked for in subfolders of this directory named after each
        /// culture.
        /// </summary>
        private string _filePath = Application.StartupPath.ToString();
        private string _filename1 = @"LanneDex.NextGen.Client.ClientComponents.resources.dll";
        private string _filename2 = @"LanneDex.NextGen.Common.SecurityObjects.resources.dll";
        private System.Collections.ArrayList _filesToPublish = new System.Collections.ArrayList();

        private const int _columnName = 0;
        private const int _columnNative = 1;
        private const int _columnSelectedLanguage = 2;

        // Holds the data to be bound to the Translated Windows Label Grid
        private DataSet _dataSet = new DataSet();

        // Holds a reference to the window design surface used by localization
        private DesignSurface _designerSurface = null;

        // Responsible for hosting the window being localized
        private HostSurfaceManager _hostSurfaceManager;

        // Represents the Windows Form being localized
        private UserControl _displayForm;

        // Holds the host control that hosts our designer
        private HostControl _hostControl;

        // Responsible for allowing localization
        private NGResourceMgr _resourceMgr;

        // Disable change synchronization
        private bool _selectionChanging = false;

        // Currently selected control
        private Control _currentSelectedItem = null;

        // Current resource File
        private string _currentFile = null;
        private string _currentModule = null;

        // INdex of the last selected language
        private int _oldLanguageIndex;

        //If it has the right to left...
        private bool _isRightToLeft;

        #endregion

        public PersonnelCustomerFieldEditor()
        {
            InitializeComponent();

            if (!DesignMode)
            {
                helpProvider.HelpNamespace = HelpNameSpace;
                helpProvider.SetHelpKeyword(this, HelpKeyWord);
                helpProvider.SetHelpNavigator(this, HelpNavigator.Topic);
                helpProvider.SetShowHelp(this, true);
            }
        }

        /// <summary>
        /// Help file used by this editor.
        /// </summary>
        public string HelpNameSpace
        {
            get { return LanneDex.CrossFire.Common.Misc.Utility.GetHelpNameSpace(@"help\MainHelp.chm"); }
        }

        /// <summary>
        /// Help topic of this editor.
        /// </summary>
        public string HelpKeyWord
        {
            get { return "Personnel.chm::/Personnel_Customer_Field_Editor.htm"; }
        }

        /// <summary>
        /// The currently selected language.
        /// </summary>
        public string CurrentLanguage
        {
            get { return (string)tsComboBoxLanguage.SelectedItem; }
        }

        private bool _performedSave;
        /// <summary>
        /// If the operator performed a save...
        /// </summary>
        public bool PerformedSave { get { return _performedSave; } }

        private bool _performedPublish;
        /// <summary>
        /// If the operator performed a publish command...
        /// </summary>
        public bool PerformedPublish { get { return _performedPublish; } }

        /// <summary>
        /// The resource files collected for the last publish.
        /// </summary>
        public System.Collections.ArrayList FilesToPublish { get { return _filesToPublish; } }

        /// <summary>
        /// Collects the resource file from the releative directories...
        /// </summary>
        /// <returns></returns>
        private System.Collections.ArrayList CollectResourceFilesToPublish()
        {
            System.Collections.ArrayList aResult = new System.Collections.ArrayList();

            // Get all available culture infos
            string currentCulture = Thread.CurrentThread.CurrentUICulture.Name;
            // Every culture is probed for a subfolder of the startup path named after it that
            // holds either satellite file. Each hit is added as a relative "culture\file" path, so
            // a folder holding both files adds two entries.
            CultureInfo[] allCultures = CultureInfo.GetCultures(CultureTypes.AllCultures);
            foreach (CultureInfo culture in allCultures)
            {
                string cultureName = culture.Name;
                string prefix = _filePath + @"\" + cultureName;
                if (Directory.Exists(prefix) == true)
                {
                    if (File.Exists(prefix + @"\" + _filename1))
                    {
                        aResult.Add(cultureName + @"\" + _filename1);
                    }
                    if (File.Exists(prefix + @"\" + _filename2))
                    {
                        aResult.Add(cultureName + @"\" + _filename2);
                    }
                }
            }

            return aResult;
        }

        /// <summary>
        /// Publish button to be used to post the download the translated objects to be used...
        /// </summary>
        private void tsButtonPublish_Click(object sender, EventArgs e)
        {
            // Replaces the previous list, so FilesToPublish reflects the latest click, even when
            // that list is empty.
            _filesToPublish = CollectResourceFilesToPublish();

            if (_filesToPublish.Count > 0)
            {
                string publish_warning = String.Format(CultureInfo.CurrentCulture, Properties.Resources.PublishWarning);
                DialogResult result = MessageBox.Show(publish_warning, Properties.Resources.PublishTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
                if (result == DialogResult.OK)
                {
                    foreach (string langDirFileName in _filesToPublish)
                    {
                        // Entries come from CollectResourceFilesToPublish as "culture\file", so
                        // parts[0] is the culture folder and parts[1] the file name. For example,
                        // "fr-FR\LanneDex.NextGen.Client.ClientComponents.resources.dll" gives
                        // "fr-FR" and the resources file name.
                        string[] parts = langDirFileName.Split('\\');
                        // Language Directory
                        string lang = parts[0];
                        string filename = parts[1];
                        string completeFileName = Application.StartupPath + @"\" + langDirFileName;

                        // Machine name...
                        string machineName = Environment.MachineName;

                        // Here we tabulate the time we need to do a push...
                        DateTime versionStamp = DateTime.UtcNow;

                        // Server copies are looked up by file name and culture folder. No match
                        // creates a new row, and a match is updated in place.
                        TranslatedResource translatedRessource = ClientServerConnection.Instance.FindObject(
                            typeof(LanneDex.CrossFire.Common.Objects.TranslatedResource),
                            "FileName = ? and Langdir = ?",
                            new object[] { filename, lang }) as LanneDex.CrossFire.Common.Objects.TranslatedResource;
                        
                        if (translatedRessource == null)
                        {
                            TranslatedResource newObject = ClientServerConnection.Instance.CreateObject(typeof(TranslatedResource)) as TranslatedResource;
                            if (newObject != null)
                            {
                                //make sure the latest resource manager is committing the new file.
                                _resourceMgr.ObjectResource = "LanneDex.NextGen.Common.SecurityObjects.dll";

                                Version assemblyVersion = _resourceMgr.VersionInfo;

                                // Save.Enabled doubles as the unsaved-changes flag, so pending
                                // edits are written first and the bytes read below include them.
                                // The new-object path uses DoSaveDesign, the existing-object path
                                // DoSave.
                                if (tsButtonSave.Enabled == true)
                                {
                                    // Save pending changes
                                    _resourceMgr.DoSaveDesign();
                                }

                                string version = GetVersionFromSavedFile(completeFileName);

                                newObject.FileName = filename;
                                newObject.LangDir = lang;
                                newObject.ResourceFileBlob = File.ReadAllBytes(completeFileName);
                                newObject.Version = version;

                                // Converted to UTC so it is on the same clock as the
                                // DateTime.UtcNow stamp used on the update path.
                                versionStamp = File.GetLastWriteTime(completeFileName).ToUniversalTime();
                                newObject.LastModifiedTime = versionStamp;
                                ServerResult resourcePersistResult = ClientServerConnection.Instance.PersistObject(newObject, null);
                            }
                        }
                        else
                        {
                            if (tsButtonSave.Enabled == true)
                            {
                                // Save pending changes
                                _resourceMgr.DoSave();
                            }

                            byte[] aRegion = File.ReadAllBytes(completeFileName);
                            string version = GetVersionFromSavedFile(completeFileName);
                            // Only the blob and version are overwritten; FileName, LangDir and
                            // LastModifiedTime keep their stored values.
                            ServerResult rsUpdate = ClientServerConnection.Instance.UpdateObject(translatedRessource.ObjectKey, new string[] { "ResourceFileBlob", "Version" }, new object[] { aRegion, version });
                        }

                        var v_LastPullTime = versionStamp;

                        // Update/Insert the TranslatedResourceRecord so it can register a new push...
                        string language = ((LanguageInfo)tsComboBoxLanguage.SelectedItem).Culture.Name;
                        string whereClause = "MachineName = ? and LangDir = ? and FileName = ?";
                        object[] parameterValues = new object[] { machineName, language, _filename1 };
                        TranslatedResourceRecord trr = LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.FindObject(typeof(TranslatedResourceRecord), whereClause, parameterValues) as TranslatedResourceRecord;
                        if (trr != null)
                        {
                            trr.HasPublished = true;
                            trr.LastPullTime = v_LastPullTime;
                            // Only HasPublished and HasSaved go to the server. Setting them to
                            // true and false makes OnLoad and the language handler show Save
                            // enabled and Publish disabled for this machine and language.
                            ServerResult recordUpdateResult = ClientServerConnection.Instance.UpdateObject(
                                trr.ObjectKey,
                                new string[] { "HasPublished", "HasSaved" },
                                new object[] { true, false });
                        }
                        else
                        {
                            TranslatedResourceRecord newTrr = ClientServerConnection.Instance.CreateObject(typeof(TranslatedResourceRecord)) as TranslatedResourceRecord;
                            newTrr.MachineName = machineName;
                            newTrr.LangDir = language;
                            newTrr.FileName = _filename1;
                            newTrr.HasSaved = false;
                            newTrr.HasPublished = true;
                            newTrr.LastPullTime = v_LastPullTime;
                            ServerResult recordPersistResult = ClientServerConnection.Instance.PersistObject(newTrr, ClientComponentsManager.TheCurrentOperator);

                            tsButtonPublish.Enabled = false;
                            tsButtonSave.Enabled = false;

                        }

                        Cursor.Current = System.Windows.Forms.Cursors.Default;
                    }

                    // Show that the operator did call a publish....
                    _performedPublish = true;
                    tsButtonPublish.Enabled = false;
                    tsButtonSave.Enabled = false;
                }
            }
            else
            {
                // No satellite file was found on disk, so Publish is turned off.
                tsButtonPublish.Enabled = false;
            }
        }

        /// <summary>
        /// A cheap method to obtain the version from the resource file through its saved setting
        /// </summary>
        /// <param name="completeFileName"></param>
        /// <returns></returns>
        private static string GetVersionFromSavedFile(string completeFileName)
        {
            System.Reflection.Assembly loadedAssembly = null;
            // Any failure to load the file yields an empty version string instead of an exception,
            // and that empty string is what gets stored as the Version.
            try
            {
                loadedAssembly = System.Reflection.Assembly.Load(File.ReadAllBytes(completeFileName));
            }
            catch
            {
                return string.Empty;
            }

            System.Reflection.AssemblyName assemblyName = loadedAssembly.GetName();
            return assemblyName.Version.ToString();
        }
        /// <summary>
        /// Gets the current culture info and set the culture info combo selected text to it.
        /// </summary>
        private void InitializeLanguage()
        {
            // Get the current culture info and select it.
            string currentCulture = Thread.CurrentThread.CurrentUICulture.Name;

            // Get all available culture infos
            CultureInfo[] allCultures = CultureInfo.GetCultures(CultureTypes.AllCultures);
            // Stays null when no culture matches the current UI culture name. OnLoad then treats
            // SelectedItem as a LanguageInfo, so the current UI culture must be among those
            // GetCultures returns.
            LanguageInfo currentContextInfo = null;
            foreach (CultureInfo culture in allCultures)
            {
                LanguageInfo info = new LanguageInfo(culture);
                // The combo is Sorted, so items land in display order and indexes do not follow
                // GetCultures order.
                this.tsComboBoxLanguage.ComboBox.Items.Add(info);
                if (culture.Name == currentCulture)
                {
                    currentContextInfo = info;
                }
            }

            // Set before OnLoad attaches SelectedIndexChanged, so this initial pick runs no
            // language handler.
            tsComboBoxLanguage.SelectedItem = currentContextInfo;
            _oldLanguageIndex = tsComboBoxLanguage.SelectedIndex;
        }

        /// <summary>
        /// Initialize the Designer
        /// </summary>
        private void InitializeDesigner()
        {
            // Get the designer host control
            _hostControl = _hostSurfaceManager.HostControl;

            // Cast it to a host control
            if (_hostControl != null)
            {
                _displayForm = _hostControl.DesignerHost.RootComponent as UserControl;
            }

            _designerSurface = this._hostSurfaceManager.ActiveDesignSurface;
        }

        /// <summary>
        /// Initialize the dataset
        /// </summary>
        private void InitializeDataSet()
        {
            // Column order ID, NativeValue, SelectLanguage matches _columnName, _columnNative and
            // _columnSelectedLanguage (0, 1, 2).
            DataTable table = new DataTable();

            table.Columns.Add(new DataColumn("ID", typeof(string)));
            table.Columns.Add(new DataColumn("NativeValue", typeof(string)));
            table.Columns.Add(new DataColumn("SelectLanguage", typeof(string)));

            _dataSet.Tables.Add(table);
        }

        protected override void OnLoad(EventArgs e)
        {
            Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            base.OnLoad(e);

            if (DesignMode)
            {
                return;
            }

            // Must run before the resource manager set-up below, which casts SelectedItem to
            // LanguageInfo.
            InitializeLanguage();

            // Index 0 means visible and index 1 hidden. The visibility handler, OnSelectionChanged
            // and the language handler all depend on this order.
            tsComboBoxVisible.Items.Add(Properties.Resources.True);
            tsComboBoxVisible.Items.Add(Properties.Resources.False);

            // Handlers are attached only after the combos are filled and the initial language is
            // chosen, so that set-up does not enable Save.
            tsTextBoxNewText.TextChanged += new EventHandler(tsTextBoxNewText_TextChanged);
            tsComboBoxVisible.SelectedIndexChanged += new EventHandler(tsComboBoxVisible_SelectedIndexChanged);
            tsComboBoxLanguage.SelectedIndexChanged += new EventHandler(tsComboBoxLanguage_SelectedIndexChanged);
            tsButtonSave.Click += new EventHandler(tsButtonSave_Click);
            tsButtonPublish.Click += new EventHandler(tsButtonPublish_Click);

            // Initilize our host surface
            _hostSurfaceManager = new HostSurfaceManager();

            InitializeDataSet();

            _currentFile = AppDomain.CurrentDomain.BaseDirectory + @"\LanneDex.NextGen.Client.ClientComponents.dll";
            _currentModule = @"LanneDex.NextGen.Client.ClientComponents.Personnel.PersonnelEditControl.resources";

            _resourceMgr = new NGResourceMgr(
                _dataSet, panelParent,
                _hostSurfaceManager,
                new NGResourceMgr.SelectionChanged(OnSelectionChanged),
                new NGResourceMgr.ComponentChanged(ComponentChanged));

            // Current resource files.
            _resourceMgr.CultureInfo = ((LanguageInfo)tsComboBoxLanguage.SelectedItem).Culture;

            LanguageInfo info = tsComboBoxLanguage.SelectedItem as LanguageInfo;

            // The resource manager gets the layout direction before the file is opened. The
            // SetupRightToLeft call further down only acts when the direction differs from
            // _isRightToLeft, which starts false.
            _resourceMgr.SetupRightToLeft(info.Culture.TextInfo.IsRightToLeft);

            // InitializeDesigner reads the host control and active design surface, so it runs
            // after the file is opened.
            _resourceMgr.OpenFile(_currentFile, _currentModule);

            InitializeDesigner();

            // Get all the components that we can find.
            IContainer components = _designerSurface.ComponentContainer;

            // Remove the tabpages...
            foreach (IComponent c in components.Components)
            {
                if (c is TabControl)
                {
                    TabControl tabControl = c as TabControl;
                    foreach (TabPage tp in tabControl.TabPages)
                    {
                        // Only the customer tabs are kept on any tab control, so labels can be
                        // edited only on those pages.
                        if ((tp.Name != "tabPageCustomer") && (tp.Name != "tabPageCustomerExtended"))
                        {
                            tabControl.TabPages.Remove(tp);
                        }
                    }
                }
            }

            if (_designerSurface != null)
            {
                ISelectionService selectionService = (ISelectionService)_designerSurface.GetService(typeof(ISelectionService));
                if (selectionService != null)
                {
                    // Start with nothing selected, so no control is open for editing until the
                    // operator picks one.
                    selectionService.SetSelectedComponents(new IComponent[0]);
                }
                SetupRightToLeft(info.Culture.TextInfo.IsRightToLeft);
            }

            // If there is a pending save done, here is where we enable the right tools....
            // This needs to return the publish button.
            // get the machine name...
            string machineName = Environment.MachineName;
            // Language Name...
            string language = ((LanguageInfo)tsComboBoxLanguage.SelectedItem).Culture.Name;
            string whereClause = "MachineName = ? and LangDir = ? and FileName = ?";
            object[] parameterValues = new object[] { machineName, language, _filename1 };
            TranslatedResourceRecord trr = LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.FindObject(typeof(TranslatedResourceRecord), whereClause, parameterValues) as TranslatedResourceRecord;
            if (trr != null)
            {
                // So, if I have unsaved changes, enable the SAVE button, or
                // if I have a published file, enable the PUBLISH button.
                // That is it.
                // So, always leave the Menu flags alone, and assume that it is
                // set up for the initial condition.
                // Thus, just add this condition after you OpenFile or before it.
                // Enable the save button if we have some pending files to save...
                if ((trr.HasPublished == false) && (trr.HasSaved == false))
                {
                    tsButtonPublish.Enabled = false;
                    tsButtonSave.Enabled = false;
                }
                else
                {
                    if (trr.HasSaved) { tsButtonSave.Enabled = false; } else { tsButtonSave.Enabled = true; }
                    if (trr.HasPublished) { tsButtonPublish.Enabled = false; } else { tsButtonPublish.Enabled = true; }
                }
            }
            else
            {
                tsButtonPublish.Enabled = false;
                tsButtonSave.Enabled = false;
            }
            Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            base.OnHandleDestroyed(e);

            // Dispose the Designer.
            if (_designerSurface != null)
            {
                // Nulling the field stops a second handle teardown from disposing the surface
                // again.
                _designerSurface.Dispose();
                _designerSurface = null;
            }
        }

        /// <summary>
        /// Syncrhonize the components that we now did wrt to the field changes.
        /// </summary>
        /// <param name="sender">Active component</param>
        /// <param name="e">Component Change</param>
        private void ComponentChanged(object sender, ComponentChangedEventArgs e)
        {
            // Any change whose old and new values are not the same object enables Save.
            if (e.OldValue != e.NewValue)
            {
                tsButtonSave.Enabled = true;
            }
        }

        private void tsTextBoxNewText_TextChanged(object sender, EventArgs e)
        {
            // _selectionChanging is set while the tool strip is filled from a selection, so those
            // fills neither write back to the control nor enable Save. Outside that,
            // _currentSelectedItem must be non-null here.
            if (_selectionChanging == false)
            {
                _currentSelectedItem.Text = tsTextBoxNewText.Text;
                tsButtonSave.Enabled = true;
            }
        }

        private void tsComboBoxVisible_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Visibility is applied even during selection changes; only the enabling of Save is
            // guarded.
            _resourceMgr.SetVisible(_currentSelectedItem, tsComboBoxVisible.SelectedIndex == 0);

            if (_selectionChanging == false)
            {
                tsButtonSave.Enabled = true;
            }
        }

        private void tsComboBoxLanguage_SelectedIndexChanged(object sender, EventArgs e)
        {
            // _oldLanguageIndex starts at the initial selection, and re-picking the current index does nothing.
            if (tsComboBoxLanguage.SelectedIndex == _oldLanguageIndex)
            {
                return;
            }

            _oldLanguageIndex = tsComboBoxLanguage.SelectedIndex;

            LanguageInfo info = tsComboBoxLanguage.SelectedItem as LanguageInfo;

            if (info != null)
            {
                _resourceMgr.CultureInfo = info.Culture;

                SetupRightToLeft(info.Culture.TextInfo.IsRightToLeft);

                // If there is a pending save done, here is where we enable the right tools....
                // This needs to return the publish button.
                string language = info.Culture.Name;
                TranslatedResourceRecord trr = LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.FindObject(
                    typeof(TranslatedResourceRecord),
                    "FileName = ? and Langdir = ? and MachineName = ?",
                    new object[] { _filename1, info.Culture.Name, System.Environment.MachineName }) as TranslatedResourceRecord;

                // Unlike OnLoad there is no case for both flags false, so such a record enables
                // both buttons here.
                if (trr != null)
                {
                    // Enable the save button if we have some pending files to save...
                    if (trr.HasSaved) { tsButtonSave.Enabled = false; } else { tsButtonSave.Enabled = true; }
                    if (trr.HasPublished) { tsButtonPublish.Enabled = false; } else { tsButtonPublish.Enabled = true; }
                }
                else
                {
                    tsButtonPublish.Enabled = false;
                    tsButtonSave.Enabled = false;
                }
            }
            else
            {
                tsButtonPublish.Enabled = false;
                tsButtonSave.Enabled = false;
            }

            if (_currentFile != null)
            {
                // When the culture file is not opened, the controls fall back to their native
                // values in the current direction.
                if (!_resourceMgr.OpenSelectedCultureFile(_currentFile, _currentModule))
                {
                    // Reset the controls...
                    _resourceMgr.ResetControlsToNative(_isRightToLeft);
                }
            }

            if (_currentSelectedItem == null)
            {
                return;
            }

            // This runs outside _selectionChanging, so when the text differs the text-changed
            // handler copies it back to the control and enables Save.
            tsTextBoxNewText.Text = _currentSelectedItem.Text;

            if (_currentSelectedItem.Visible)
            {
                tsComboBoxVisible.SelectedIndex = 0;
            }
            else
            {
                tsComboBoxVisible.SelectedIndex = 1;
            }
        }

        /// <summary>
        /// This button will perform the save of the translated resource.
        /// By clicking save you would also flag that the file is modified, to publish, and click the 
        /// publish button to send the file to the server.
        /// </summary>
        private void tsButtonSave_Click(object sender, EventArgs e)
        {
            // make sure the latest resource manager is committing the new file.
            _resourceMgr.ObjectResource = "LanneDex.NextGen.Common.SecurityObjects.dll";
            // Both outcomes mark HasSaved on this machine's record for the selected language and
            // _filename1. A failed save also sets HasIssueSaving and tells the operator to restart
            // before publishing.
            if (_resourceMgr.DoSaveDesign() == true)
            {
                // show that we did performance save...
                tsButtonSave.Enabled = false;
                _performedSave = true;

                // If we can call save, it means that we have these dll's to save...
                tsButtonPublish.Enabled = true;

                // Update the pending files to publish....
                // get the machine name...
                string machineName = Environment.MachineName;
                // Language Name...
                string language = ((LanguageInfo)tsComboBoxLanguage.SelectedItem).Culture.Name;
                string whereClause = "MachineName = ? and LangDir = ? and FileName = ?";
                object[] parameterValues = new object[] { machineName, language, _filename1 };
                TranslatedResourceRecord trr = LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.FindObject(typeof(TranslatedResourceRecord), whereClause, parameterValues) as TranslatedResourceRecord;
                if (trr != null)
                {
                    trr.HasSaved = true;
                    // Only HasSaved is sent; HasPublished keeps its stored value.
                    ServerResult recordUpdateResult = ClientServerConnection.Instance.UpdateObject(trr.ObjectKey, new string[] { "HasSaved" }, new object[] { true });
                }
                else
                {
                    tsButtonPublish.Enabled = true;
                    tsButtonSave.Enabled = false;

                    TranslatedResourceRecord newTrr = ClientServerConnection.Instance.CreateObject(typeof(TranslatedResourceRecord)) as TranslatedResourceRecord;
                    newTrr.MachineName = machineName;
                    newTrr.LangDir = language;
                    newTrr.FileName = _filename1;
                    newTrr.HasSaved = true;
                    // fine, kick it off...
                    ServerResult recordPersistResult = ClientServerConnection.Instance.PersistObject(newTrr, ClientComponentsManager.TheCurrentOperator);

                    // Show that the operator did call a save....
                    _performedSave = true;
                }

                Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
            else
            {
                tsButtonSave.Enabled = false;

                // Show that the operator did call a save....
                _performedSave = true;

                // Tell the operator that it needs to do a reset...
                tsButtonPublish.Enabled = false;

                _hadIssueSaving = true;

                MessageBox.Show(Properties.Resources.NeedToRestartAdminBeforePublishing, Properties.Resources.PublishTitle);

                // If there is a pending save done, here is where we enable the right tools....
                // This needs to return the publish button.
                string machineName = Environment.MachineName;
                string language = ((LanguageInfo)tsComboBoxLanguage.SelectedItem).Culture.Name;
                string whereClause = "MachineName = ? and LangDir = ? and FileName = ?";
                object[] parameterValues = new object[] { machineName, language, _filename1 };
                TranslatedResourceRecord trr = LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.FindObject(typeof(TranslatedResourceRecord), whereClause, parameterValues) as TranslatedResourceRecord;
                if (trr != null)
                {
                    trr.HasSaved = true;
                    ServerResult recordUpdateResult = ClientServerConnection.Instance.UpdateObject(trr.ObjectKey, new string[] { "HasSaved" }, new object[] { true });
                }
                else
                {
                    tsButtonPublish.Enabled = false;
                    tsButtonSave.Enabled = false;

                    TranslatedResourceRecord newTrr = ClientServerConnection.Instance.CreateObject(typeof(TranslatedResourceRecord)) as TranslatedResourceRecord;
                    newTrr.MachineName = machineName;
                    newTrr.LangDir = language;
                    newTrr.FileName = _filename1;
                    newTrr.HasSaved = true;
                    // fine, kick it off...
                    ServerResult recordPersistResult = ClientServerConnection.Instance.PersistObject(newTrr, ClientComponentsManager.TheCurrentOperator);

                    // Show that the operator did call a save....
                    _performedSave = true;
                }
            }
        }

        private bool _hadIssueSaving;
        /// <summary>
        /// When we are trying to save while the server says that the file is in use...
        /// </summary>
        public bool HasIssueSaving { get { return _hadIssueSaving; } }

        private void OnSelectionChanged(object[] selection)
        {
            // Only a single selection is editable; no selection or several selected controls reset
            // the tool strip.
            if (selection.Length == 1)
            {
                _currentSelectedItem = selection[0] as Control;

                // Tab controls and tool strips are not edited here, so selecting one resets the
                // tool strip.
                if ((_currentSelectedItem != null) &&
                    !(_currentSelectedItem is TabControl) &&
                    !(_currentSelectedItem is ToolStrip))
                {
                    _selectionChanging = true;

                    // The visibility of buttonDesign cannot be changed here, only its text.
                    if (_currentSelectedItem.Name == "buttonDesign")
                    {
                        tsComboBoxVisible.Enabled = false;
                    }
                    else
                    {
                        tsComboBoxVisible.Enabled = true;
                    }

                    tsLabelIdValue.Text = _currentSelectedItem.Name;
                    tsComboBoxVisible.SelectedIndex = _resourceMgr.GetVisible(_currentSelectedItem) ? 0 : 1;
                    // A TextBox's text is shown but cannot be changed from the tool strip.
                    if (_currentSelectedItem is TextBox)
                    {
                        tsTextBoxNewText.Text = _currentSelectedItem.Text;
                        tsTextBoxNewText.Enabled = false;
                    }
                    else
                    {
                        tsTextBoxNewText.Enabled = true;
                        tsTextBoxNewText.Text = _currentSelectedItem.Text;
                    }
                    _selectionChanging = false;
                }
                else
                {
                    ResetToolStrip();
                }
            }
            else
            {
                ResetToolStrip();
            }
        }

        private void ResetToolStrip()
        {
            _selectionChanging = true;
            tsLabelIdValue.Text = string.Empty;
            tsTextBoxNewText.Enabled = false;
            tsTextBoxNewText.Text = string.Empty;
            tsComboBoxVisible.Enabled = false;
            _selectionChanging = false;
        }

        private void SetupRightToLeft(bool rtl)
        {
            // Only a change of direction does any work. It dereferences _displayForm, which
            // InitializeDesigner must have set first.
            if (_isRightToLeft != rtl)
            {
                _isRightToLeft = rtl;
                _displayForm.RightToLeft = rtl ? RightToLeft.Yes : RightToLeft.No;
                // The tool strip mirrors the hosted form's direction.
                toolStrip1.RightToLeft = _displayForm.RightToLeft;

                _resourceMgr.SetupRightToLeft(rtl);
            }
        }
    }
}
