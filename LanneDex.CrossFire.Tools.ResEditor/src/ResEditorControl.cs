/*
 * Edits culture translations of .NET resources, either in a folder tree of .resx files or, in
 * runtime mode, inside .dll and .exe files under the application folder. Opening a neutral
 * resource fills a DataTable shown in a grid. Form-like resources are also rebuilt as FormItem
 * records and controls on a DesignSurface. Choosing a language reads the parent-culture file, then
 * the specific-culture file, into the translation column and the controls. Saving writes a culture
 * .resx or emits a satellite .resources.dll, keeping .sav backups and .tmp builds for locked
 * targets. The Load handler must run first, because it creates the shared table, language list and
 * undo object.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.IO;
using System.Diagnostics;
using System.Reflection;
using System.Reflection.Emit;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using System.Resources;
using System.Globalization;
using System.Threading;
using System.Xml;
using Microsoft.Build.Evaluation;
using Microsoft.Build.Execution;

using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.ResourceUtility;

namespace LanneDex.CrossFire.Tools.ResEditor
{
    /// <summary>
    /// Meant to be hosted in a Form. Load subscribes to the parent form's FormClosing to prompt for
    /// saving, and the Exit item closes the form found through the parent. The left pane holds the
    /// resource tree; the right pane holds the grid and, for forms, the designer.
    /// </summary>
    public class ResEditorControl : System.Windows.Forms.UserControl
    {

        #region Declared Variables

        /// <summary>
        /// Created here rather than in InitializeComponent, so its settings and handlers come from
        /// InitializeDataGridView at Load. SetupSplitContainer moves this one instance between
        /// outerSplitContainer.Panel2 for plain string tables and splitContainer2.Panel2 beside the
        /// form designer.
        /// </summary>
        private System.Windows.Forms.DataGridView _datagridView = new System.Windows.Forms.DataGridView();

        /// <summary>
        /// Holds one FormItem per component name found in the open form resource, in the order the
        /// entries were first seen. CreateForm fills it. The writers and culture readers look items
        /// up by name or by control object through FindFormItem's linear search, and opening
        /// another form clears the list.
        /// </summary>
        private List<FormItem> _formItemList = new List<FormItem>();
        /// <summary>
        /// Controls whether clicking the language combo asks to save pending edits. AskForSave
        /// clears it before prompting, so the same edits are not asked about twice. A Cancel answer
        /// sets it again, and SetSaveButton(true) re-arms it on every new edit.
        /// </summary>
        private bool _needVerify = true;
        /// <summary>
        /// Reset to DateTime.MinValue before each satellite is read, and set from that satellite's
        /// timestamp entry when one is present. After a read it holds the file's UTC save time, or
        /// MinValue when the file has no timestamp.
        /// </summary>
        private DateTime _modifiedDateTime = DateTime.MinValue;
        /// <summary>
        /// Manifest resource names for which the Visible and ReadOnly toolbar combos are shown.
        /// ReadSetVisibleList fills it once at Load in runtime mode, and
        /// CheckForTurnOnVisableAndReadOnly checks it each time a runtime resource is opened.
        /// </summary>
        private List<string> _setVisibleList = new List<string>();

        // Resource Image List:
        private const int _icoOpen = 1;
        /// <summary>
        /// Image indexes into treeImageList, matching the key order set in InitializeComponent:
        /// folder, open folder, strings, form, dll, exe. A node's ImageIndex also records what kind
        /// of node it is. treeView_BeforeExpand refuses to expand nodes with any of the last four
        /// indexes, and a double click opens only the strings and form kinds.
        /// </summary>
        private const int _icoClose = 0;
        private const int _icoFile = 2;
        private const int _icoForm = 3;
        private const int _icoDll = 4;
        private const int _icoExe = 5;

        // Column Index
        private const int _columnName = 0;
        /// <summary>
        /// Column positions in the DataTable built by InitializeDataSet. They must stay in the
        /// order the columns are added there, because rows and grid cells are addressed by these
        /// indexes rather than by column name.
        /// </summary>
        private const int _columnNative = 1;
        private const int _columnSelectedLanguage = 2;
        private const int _columnComment = 3;
        private const int _columnType = 4;
        /// <summary>
        /// Divisors used by _datagridView_SizeChanged to share the grid width between columns:
        /// three for forms and runtime resources, four for .resx string tables.
        /// </summary>
        private const int _threeColumns = 3;
        private const int _fourColumns = 4;

        /// <summary>
        /// File name that ReadStrongNameKeyPair looks up in the application base directory; the
        /// file holds serialized key pairs keyed by assembly file name.
        /// </summary>
        private const string _nextGenResXXml = "NextGenResX.xml";
        private const string _mruRegKey = @"SOFTWARE\LanneDex\ResXEditor";
        /// <summary>
        /// XML file in the application base directory. It maps each locked satellite path (Source
        /// attribute) to the .tmp build written in its place (Temp attribute).
        /// SaveTempDllToNGResetXml adds or updates entries, and FindExistingTempFile redirects
        /// later reads through them.
        /// </summary>
        private const string _ngResResetXml = "NGResReset.xml";
        /// <summary>
        /// Used both for case-insensitive extension checks and as the search text in Replace calls.
        /// Path rewrites such as .dll to .tmp therefore change every occurrence in the string, not
        /// only the extension.
        /// </summary>
        private const string _dllExtension = ".dll";
        /// <summary>
        /// Tag value marking a control whose Left has already been mirrored for a right-to-left
        /// layout. The mirroring code skips tagged controls, so a control is not flipped twice.
        /// Code that restores a native Location clears the tag, so the next mirroring pass flips
        /// that control again.
        /// </summary>
        private const string _strMirrored = "Mirrored";
        /// <summary>
        /// Key of the timestamp entry that WriteResDllFile adds to each emitted satellite resource.
        /// Both satellite readers match it with a case-sensitive compare and keep it out of the
        /// grid.
        /// </summary>
        private const string _lormezaModifiedTime = "_LORMEZA_ModifiedTime";
        /// <summary>
        /// When true, WriteFormResXToDll returns at once, so design-mode saves only write the
        /// .resx. It is loaded from the registry at Load, changed by the options dialog, and forced
        /// to false for the length of a Build All run.
        /// </summary>
        private bool _resXOnly = true;
        /// <summary>
        /// Overwrite answer shared by every recursive ImportCopyResX call. Yes copies the next
        /// file, No skips it, OK copies all remaining files without asking, and Cancel stops the
        /// whole import. ImportResxFiles resets it to Yes when an import ends.
        /// </summary>
        private DialogResult _overWriteAll = System.Windows.Forms.DialogResult.Yes;
        /// <summary>
        /// Help topic used by F1 help, the language dialog and the Help menu item, all in the help
        /// namespace set at Load.
        /// </summary>
        private string _helpKeyword = "Options.chm::/Multilingual_User_Interface_Editor.htm";

        /// <summary>
        /// Holds a single DataTable. Every reader and writer uses Tables[0], and the grid binds to
        /// that table's DefaultView.
        /// </summary>
        private DataSet _resXDataSet;
        /// <summary>
        /// True when the open resource was judged to describe a form. It decides whether culture
        /// data goes to controls or only to grid rows, whether the form or the string writer path
        /// runs on save, and which grid columns are visible and how wide they are.
        /// </summary>
        private bool _isForm;
        /// <summary>
        /// Set only through the bool constructor. True means the tree lists assemblies and their
        /// embedded resources and saves emit satellite DLLs; false means the tree lists .resx
        /// files. WriteResDllFile also forces it to true while it searches for other copies of the
        /// native assembly.
        /// </summary>
        private bool _isRuntime;
        /// <summary>
        /// Guards ResEditorControl_Load so its one-time setup runs only on the first Load.
        /// </summary>
        private bool _isLoaded;
        /// <summary>
        /// Instance created for the "$this" entry of the open form. SetControlProperties sizes the
        /// designer root from it, and IsTopLevel uses it to tell the form itself apart from its
        /// child controls.
        /// </summary>
        private System.Windows.Forms.Control _topMostControl;
        /// <summary>
        /// Set by grid edits, designer moves and resizes, undo and redo, the location and size
        /// boxes, and the Visible and ReadOnly combos. It is cleared when a file or culture is
        /// loaded and after saving. While it is set, opening another file, switching language or
        /// closing asks to save first.
        /// </summary>
        private bool _dirty;
        /// <summary>
        /// Set by UpdateForm once a culture file has been applied to the form. A later choice of a
        /// language with no culture file then puts the controls back to native values through
        /// ResetControlsToNative.
        /// </summary>
        private bool _reloadNeeded;

        // For .dll
        private Version _version;
        private string _fileVersion;
        private string _company;
        private string _product;
        private string _title;
        private string _copyright;
        private string _tradeMark;

        /// <summary>
        /// Created at Load. While its DoingUndo flag is set, the grid and designer change handlers
        /// record no history. This lets undo, redo and file loading apply values without adding new
        /// entries.
        /// </summary>
        private UndoObject _undoObject;
        /// <summary>
        /// True when the selected language is written right to left. SetupRightToLeft changes it.
        /// Mirroring, the extra entries the writers add and the message box options all follow it.
        /// </summary>
        private bool _isRightToLeft;

        /// <summary>
        /// Designer objects for the open form. InitializeDesigner creates a fresh set for each form
        /// that CreateForm builds, and ClearDisplayFormAndContainer disposes them. _displayForm is
        /// the root UserControl to which top-level controls are added.
        /// </summary>
        private DesignSurface _designerSurface;
        private HostSurfaceManager _hostSurfaceManager;
        private System.Windows.Forms.UserControl _displayForm;
        private HostControl _hostControl;
        private IComponentChangeService _changeService;

        /// <summary>
        /// Neutral resource being edited. In design mode this is the full .resx path. In runtime
        /// mode it is the assembly path followed by a backslash and the manifest resource name, for
        /// example C:\App\Foo.dll\Foo.Strings.resources. The runtime readers split this value at
        /// its last backslash.
        /// </summary>
        private string _currentFile;
        /// <summary>
        /// Set by OpenFile for the whole load, so that grid changes made while filling the table do
        /// not mark the file dirty or add undo history.
        /// </summary>
        private bool _isLoadingCultureFile;
        /// <summary>
        /// Index last handled by tsComboBoxLanguage_SelectedIndexChanged; a change event reporting
        /// the same index is ignored. It starts at 0, so a first selection of index 0 is not
        /// handled there.
        /// </summary>
        private int _oldLanguageIndex;

        /// <summary>
        /// Folder shown as the tree root in design mode. It is read from the registry at startup,
        /// falls back to the application base directory, and is updated by the Load menu item.
        /// </summary>
        private string _rootDirectory;
        /// <summary>
        /// Full name of the loaded control library assembly. GetControlLibraryType substitutes it
        /// into serialized type names.
        /// </summary>
        private string _controlLibraryFullName;

        /// <summary>
        /// Recent-files menu. Files are added on every open, and the list is written back to the
        /// registry when the parent form closes.
        /// </summary>
        private MruStripMenuInline _mruMenu;

        /// <summary>
        /// Set during Build All. It stops grid rows from being created or filled, skips the
        /// parent-culture read and right-to-left mirroring in OpenSelectedResXFile, and leaves the
        /// status label unchanged.
        /// </summary>
        private bool _skipUI;
        /// <summary>
        /// Set once a Build All save falls back to a .tmp file. While it is set, later restart
        /// messages in the same run are not shown, and Build All clears it at the end.
        /// </summary>
        private bool _showErrorOnce;

        #endregion   // Declared Variables

        #region Constructors

        /// <summary>
        /// Design-mode editor over .resx files, so _isRuntime stays false. When DesignMode is true
        /// no host manager is created and Load is not wired.
        /// </summary>
        public ResEditorControl()
        {
            InitializeComponent();

            if (!this.DesignMode)
            {
                _hostSurfaceManager = new HostSurfaceManager();
                this.Load += new EventHandler(ResEditorControl_Load);
            }
        }

        /// <summary>
        /// Same as the parameterless constructor, but it records runTime. A true value switches the
        /// tree, the readers and the writers to assemblies and satellite DLLs.
        /// </summary>
        public ResEditorControl(bool runTime)
        {
            InitializeComponent();

            if (!this.DesignMode)
            {
                _isRuntime = runTime;
                _hostSurfaceManager = new HostSurfaceManager();
                this.Load += new EventHandler(ResEditorControl_Load);
            }
        }

        /// <summary>
        /// Initializes the designer.
        /// </summary>
        void InitializeDesigner()
        {
            // Create a new form
            _hostControl = _hostSurfaceManager.GetNewHost(typeof(System.Windows.Forms.UserControl), false);

            // The root component of the new host is a plain UserControl. FindParent returns it for
            // "$this" and for top-level items, and AddControlToParent adds parentless controls to
            // it.
            _displayForm = _hostControl.DesignerHost.RootComponent as System.Windows.Forms.UserControl;
            // The host sits in the left pane of splitContainer2, which SetupSplitContainer shows
            // only for forms.
            _hostControl.Parent = splitContainer2.Panel1;

            // Get the designer
            _designerSurface = _hostSurfaceManager.ActiveDesignSurface;

            // Moves and resizes made in the designer raise ComponentChanged, which records undo
            // history and marks the file dirty.
            _changeService = (_designerSurface.GetService(typeof(IComponentChangeService)) as IComponentChangeService);

            if (_changeService != null)
            {
                _changeService.ComponentChanged += ComponentChanged;
            }

            // AutoScroll and AutoSize let the root grow to the form's size and scroll inside its
            // pane.
            _displayForm.AutoScroll = true;
            _displayForm.AutoSize = true;
            // OnSelectionChanged mirrors the designer selection to the grid and to the location,
            // size, Visible and ReadOnly toolbar items.
            _hostSurfaceManager.SelectionChanged += new EventHandler(OnSelectionChanged);
        }

        void InitializeTreeView()
        {
            // The root directory has to be read before SetupRootNode, which uses it as the root
            // text in design mode.
            _rootDirectory = GetRootDirectory();
            SetupRootNode();

            // Keeps the selected node highlighted when focus moves to the grid. OpenFile also
            // reads treeView.SelectedNode for the status text.
            treeView.HideSelection = false;
        }

        void InitializeDataGridView()
        {
            // Initialize DataGridView
            _datagridView.Dock = DockStyle.Fill;
            // Rows come only from the bound DataTable, so the user cannot add or delete rows in
            // the grid.
            _datagridView.AllowUserToAddRows = false;
            _datagridView.AllowUserToDeleteRows = false;
            _datagridView.BorderStyle = BorderStyle.None;
            // Turns the Input Method Editor on, so text in languages that need one can be typed
            // straight into translation cells.
            _datagridView.ImeMode = ImeMode.On;
            // EditOnEnter starts editing as soon as a cell is entered. CellBeginEdit then captures
            // the old value for undo before the user types.
            _datagridView.EditMode = DataGridViewEditMode.EditOnEnter;
            // SizeChanged recomputes column widths, DataBindingComplete hides and sizes columns
            // after each bind, CellValueChanged applies edits to the model and controls, and
            // CellBeginEdit keeps the old value for undo.
            _datagridView.SizeChanged += _datagridView_SizeChanged;
            _datagridView.DataBindingComplete += _datagridView_DataBindingComplete;
            _datagridView.CellValueChanged += _datagridView_CellValueChanged;
            _datagridView.CellBeginEdit += _datagridView_CellBeginEdit;
        }

        /// <summary>
        /// Initialize Language from the culture list
        /// </summary>
        void InitializeLanguage()
        {
            // get the language list

            foreach (CultureInfo culture in CultureInfo.GetCultures(CultureTypes.AllCultures))
            {
                // Lists every culture the platform knows, neutral and specific. The combo is
                // Sorted, so items are ordered by LanguageInfo's string form; IsSatelliteDirectory
                // and GetResXCulture skip only the first item of that sorted list.
                LanguageInfo languageInfo = new LanguageInfo(culture);
                tsComboBoxLanguage.ComboBox.Items.Add(languageInfo);
            }
        }

        void InitializeDataSet()
        {
            // The invariant locale keeps table comparisons and sorting independent of the user's
            // culture.
            _resXDataSet = new DataSet("ResXDataSet");
            _resXDataSet.Locale = CultureInfo.InvariantCulture;

            DataTable dataTable = new DataTable();
            dataTable.Locale = CultureInfo.InvariantCulture;

            // Columns are added in the order the _column constants expect: name, native value,
            // selected language, comment, type. The first four headers come from localized
            // resources.
            dataTable.Columns.Add(new DataColumn(Properties.Resources.Name, typeof(string)));
            dataTable.Columns.Add(new DataColumn(Properties.Resources.NativeValue, typeof(string)));
            dataTable.Columns.Add(new DataColumn(Properties.Resources.SelectLanguage, typeof(string)));
            dataTable.Columns.Add(new DataColumn(Properties.Resources.Comment, typeof(string)));
            dataTable.Columns.Add(new DataColumn("Type", typeof(string)));

            // Only the selected-language and type columns stay writable, so the translation column
            // is the one the user edits. The grid hides the name and type columns after binding.
            dataTable.Columns[_columnName].ReadOnly = true;
            dataTable.Columns[_columnNative].ReadOnly = true;
            dataTable.Columns[_columnComment].ReadOnly = true;

            _resXDataSet.Tables.Add(dataTable);
        }

        void InitializeControlLibrary()
        {
            // Get the assembly of the control library
            LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox textbox =
                new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            // A TextBox is created only to find the control library assembly. Its full name later
            // rewrites serialized control types so they bind to the library actually loaded.
            Assembly assembly = Assembly.GetAssembly(textbox.GetType());
            _controlLibraryFullName = assembly.FullName;
        }
        #endregion  // Constructors

        #region Methods

        /// <summary>
        /// Import ResX Files
        /// </summary>
        /// <param name="sourcePathName"></param>
        /// <param name="targetPathName"></param>
        void ImportResxFiles(string sourcePathName, string targetPathName)
        {
            // The wait cursor and Update repaint the control before the synchronous, possibly
            // long, recursive copy runs on the UI thread.
            Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            Update();

            this.toolStripProgressBar1.Visible = true;

            // Starts at the source root with an empty relative path. The answer from any overwrite
            // prompt then carries through all recursive calls via _overWriteAll.
            ImportCopyResX(sourcePathName, "", targetPathName);
            // Resets the shared answer, so the next import asks again even if this one ended with
            // Cancel or OK.
            _overWriteAll = System.Windows.Forms.DialogResult.Yes;

            this.toolStripProgressBar1.Visible = false;

            Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// Copy the culture ResX files from the source to the destination directory
        /// and add them to the project files.
        /// </summary>
        /// <param name="strSourceDirectory"></param>       
        /// <param name="strDestinationDirectory"></param>
        /// <returns></returns>
        bool ImportCopyResX(string strSourceDirectory, string strSourceDirectoryConstant, string strDestinationDirectory)
        {
            // A Cancel given earlier in this import, possibly in a sibling folder, makes every
            // later recursive call stop before touching the file system.
            if (_overWriteAll == System.Windows.Forms.DialogResult.Cancel)
            {
                return(false);
            }

            string strError = null;
            bool bShow = false;

            try
            {
                // Destination folder for this level: the target root, plus the relative path built
                // during recursion, plus a backslash. For target D:\Proj and relative path
                // \UI\Forms this gives D:\Proj\UI\Forms\. At the top level the relative path is
                // empty, giving D:\Proj\.
                string destDir = strDestinationDirectory + strSourceDirectoryConstant + "\\";

                string[] directories = Directory.GetDirectories(strSourceDirectory);
                string[] files = Directory.GetFiles(strSourceDirectory);
                
                // UpdateProjectFile loads projects through MSBuild, which needs these two targets
                // files beside the executable. Their presence is checked at every folder level,
                // before any copying. If either is missing, the import ends with two warnings and
                // returns false.
                string xfDir = AppDomain.CurrentDomain.BaseDirectory;
                string targetsFile = xfDir + "Microsoft.CSHARP.Targets";
                string commonTargets = xfDir + "Microsoft.Common.targets";

                if (!File.Exists(targetsFile) || !File.Exists(commonTargets))
                {
                    MessageBoxOptions options = new MessageBoxOptions();
                    if (_isRightToLeft)
                    {
                        options = System.Windows.Forms.MessageBoxOptions.RightAlign | System.Windows.Forms.MessageBoxOptions.RtlReading;
                    }

                    System.Windows.Forms.MessageBox.Show(Properties.Resources.MSFilesRequired, Properties.Resources.FilesNotFound,
                        MessageBoxButtons.OK, MessageBoxIcon.Warning,
                        MessageBoxDefaultButton.Button1, options);
                    System.Windows.Forms.MessageBox.Show("These .targets files have been removed because of Open Source issues, " +
                        "see ResEditorControl.cs for more information.", Properties.Resources.FilesNotFound,
                        MessageBoxButtons.OK, MessageBoxIcon.Warning,
                        MessageBoxDefaultButton.Button1, options);
                    return(false);
                }
                
                // The progress bar runs from 0 to 100 in steps of 2 (set at Load), so it wraps to
                // the start after every 50 files. It shows activity, not a fraction of the work
                // done.
                foreach (string fileName in files)
                {
                    toolStripProgressBar1.PerformStep();
                    if (toolStripProgressBar1.Value >= toolStripProgressBar1.Maximum)
                    {
                        toolStripProgressBar1.Value = toolStripProgressBar1.Minimum;
                    }

                    FileInfo file = new FileInfo(fileName);

                    // Only culture .resx files are imported. GetResXCulture returns an empty
                    // string for neutral files such as Main.resx, so those are left alone.
                    if (string.Compare(file.Extension.ToLower(), ".resx", true, CultureInfo.InvariantCulture) == 0)
                    {
                        string culture = GetResXCulture(fileName);
                        if (!string.IsNullOrEmpty(culture))
                        {
                            string destFile = destDir + file.Name;

                            // If the destination exists and no overwrite-all answer has been given
                            // yet, the user is asked. If the destination is missing after an
                            // earlier No, the answer resets to Yes so the new file is copied. With
                            // OK, every later existing file is overwritten without asking.
                            if (File.Exists(destFile) && _overWriteAll != DialogResult.OK)
                            {
                                _overWriteAll = CheckForOverwrite(destFile);
                            }
                            else if (_overWriteAll == DialogResult.No)
                            {
                                _overWriteAll = DialogResult.Yes;
                            }

                            // Cancel leaves this folder's file loop. The recursive calls below
                            // then return false at once, so the whole import stops.
                            if (_overWriteAll == DialogResult.Cancel) break;

                            if (_overWriteAll == DialogResult.Yes || _overWriteAll == DialogResult.OK)
                            {
                                string realDestFile = destDir + file.Name;

                                try
                                {
                                    // The read-only attribute is cleared first so that File.Copy
                                    // with overwrite can replace the file.
                                    RemoveReadOnly(realDestFile);

                                    File.Copy(fileName, realDestFile, true);
                                }
                                catch (UnauthorizedAccessException ex)
                                {
                                    MessageBoxOptions options = new MessageBoxOptions();
                                    if (_isRightToLeft)
                                    {
                                        options = MessageBoxOptions.RightAlign | System.Windows.Forms.MessageBoxOptions.RtlReading;
                                    }

                                    System.Windows.Forms.MessageBox.Show(ex.Message, Properties.Resources.OverwriteTitle,
                                        MessageBoxButtons.OK, MessageBoxIcon.Warning,
                                        MessageBoxDefaultButton.Button1, options);
                                    // Access denied on one file shows the message and returns
                                    // false, which unwinds every caller.
                                    return(false);
                                }
                            }

                            // Runs for every culture file that was not cancelled, including files
                            // the user chose not to overwrite, so the project is checked for the
                            // item either way.
                            UpdateProjectFile(destFile, culture);
                        }
                    }
                }

                // Subfolders are visited after the files, skipping the fixed list in
                // IsUnnecessaryDirectory. The relative path grows by one folder name per level.
                foreach (string directory in directories)
                {
                    DirectoryInfo Folder = new DirectoryInfo(directory);

                    if (!IsUnnecessaryDirectory(Folder.Name))
                    {
                        if (!ImportCopyResX(directory, strSourceDirectoryConstant + "\\" + Folder.Name, strDestinationDirectory))
                        {
                            return(false);
                        }
                    }
                }
            }
            catch (IOException ex)
            {
                // I/O, access and argument errors at this level are logged, shown once with the
                // Import title and reported as false. The caller then stops its own loop.
                strError = ex.Message;
                bShow = true;
                Utilities.XFTrace(_traceSwitch, TraceLevel.Error, "ImportCopyResX: ", strError);
            }
            catch (UnauthorizedAccessException ex)
            {
                strError = ex.Message;
                bShow = true;
                Utilities.XFTrace(_traceSwitch, TraceLevel.Error, "ImportCopyResX: ", strError);
            }
            catch (ArgumentException ex)
            {
                strError = ex.Message;
                bShow = true;
                Utilities.XFTrace(_traceSwitch, TraceLevel.Error, "ImportCopyResX: ", strError);
            }

            if (bShow)
            {
                MessageBoxOptions options = new MessageBoxOptions();
                if (_isRightToLeft)
                {
                    options = System.Windows.Forms.MessageBoxOptions.RightAlign | System.Windows.Forms.MessageBoxOptions.RtlReading;
                }

                System.Windows.Forms.MessageBox.Show(strError, Properties.Resources.Import,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning,
                    MessageBoxDefaultButton.Button1, options);
                return(false);
            }

            return(true);
        }

        /// <summary>
        /// Case-insensitive match against a fixed set of folder names that import, export and
        /// FindAssemblyFile do not descend into.
        /// </summary>
        private bool IsUnnecessaryDirectory(string directoryName)
        {
            string[] subForders = {"Unit Tests", "Automation", "Archive", "lost+found", "Installations", "Tmp"};
            foreach (string subF in subForders)
            {
                if (string.Compare(directoryName, subF, true) == 0)
                {
                    return (true);
                }
            }

            return(false);
        }

        /// <summary>
        /// Shows the overwrite dialog for one file and returns its result unchanged. ImportCopyResX
        /// interprets Yes, No, OK and Cancel as described on _overWriteAll.
        /// </summary>
        static DialogResult CheckForOverwrite(string destFile)
        {
            string message = string.Format(CultureInfo.CurrentCulture, Properties.Resources.OverwriteIt, destFile);
            OverwriteBox overwriteBox = new OverwriteBox();
            overwriteBox.Message = message;

            return(overwriteBox.ShowDialog());
        }

        /// <summary>
        /// Returns the first .csproj or .vbproj file (extension compared case-insensitively) among
        /// the files Directory.GetFiles reports, or null when the folder has none. When a folder
        /// holds several project files, the one returned depends on that enumeration order.
        /// </summary>
        static FileInfo FindProjectFile(string directoryName)
        {
            string[] files = System.IO.Directory.GetFiles(directoryName);
            FileInfo projectFile = null;
            
            foreach (string fileName in files)
            {
                projectFile = new FileInfo(fileName);

                if (string.Compare(projectFile.Extension, ".csproj", true, CultureInfo.InvariantCulture) == 0 ||
                    string.Compare(projectFile.Extension, ".vbproj", true, CultureInfo.InvariantCulture) == 0)
                {
                    return(projectFile);
                }
            }

            return(null);
        }

        static void UpdateProjectFile(string destFile, string culture)
        {
            // The project is searched for in the file's own folder, then its parent, then its
            // grandparent. The include path is built relative to the folder where the project is
            // found.
            FileInfo fileInfo = new FileInfo(destFile);
            FileInfo projectFile = FindProjectFile(fileInfo.DirectoryName);
            string resX;

            if (projectFile == null)
            {
                DirectoryInfo folderInfo = fileInfo.Directory;

                projectFile = ResEditorControl.FindProjectFile(folderInfo.Parent.FullName);

                if (projectFile == null)
                {
                    DirectoryInfo projectFolderInfo = folderInfo.Parent.Parent;

                    if (projectFolderInfo != null)
                    {
                        projectFile = ResEditorControl.FindProjectFile(projectFolderInfo.FullName);

                        if (projectFile == null)
                        {
                            // With no project within two levels up, the culture file stays copied
                            // but is added to no project.
                            return;
                        }

                        // Project two levels up. For D:\P\Forms\Sub\Main.fr.resx with a project in
                        // D:\P this gives Forms\Sub\Main.fr.resx.
                        resX = folderInfo.Parent.Name + "\\" + folderInfo.Name + "\\" + fileInfo.Name;
                    }
                    else
                    {
                        return;
                    }
                }
                else
                {
                    // Project one level up: folder name plus file name, for example
                    // Forms\Main.fr.resx.
                    resX = folderInfo.Name + "\\" + fileInfo.Name;
                }
            }
            else
            {
                // Project in the same folder: the include is just the file name.
                resX = fileInfo.Name;
            }

            string resXWithCulture = resX;
            // Builds the neutral include to look for by removing every ".culture" occurrence.
            // Forms\Main.fr.resx with culture fr becomes Forms\Main.resx.
            resXWithCulture = resXWithCulture.Replace("." + culture, string.Empty);

            string projectFileName = projectFile.FullName;
            // Loads the project through MSBuild's global collection so its evaluated items can be
            // inspected and edited.
            Project project = ProjectCollection.GlobalProjectCollection.LoadProject(projectFileName);

            bool resxExisted = false;
            ProjectItem embededResource = null;
            ProjectItem cultureResourcepair = null;

            // Walks the items once. An existing item whose include equals the culture file ends
            // the walk with nothing to save. An item equal to the neutral include is kept as the
            // pair whose metadata the new item copies.
            foreach (ProjectItem item in project.Items)
            {
                if (item.ItemType == "EmbeddedResource")
                {
                    if (embededResource != item)
                    {
                        embededResource = item;
                    }

                    if (item.EvaluatedInclude == resX)
                    {
                        resxExisted = true;
                        break;
                    }
                    else if (item.EvaluatedInclude == resXWithCulture)
                    {
                        cultureResourcepair = item;
                    }
                }

                if (resxExisted) break;

                // As soon as a neutral pair is known and the culture file is not yet included, a
                // new EmbeddedResource is added. Its metadata is copied from the neutral item,
                // except that the pair of Properties\Resources.resx only gets SubType Designer.
                if (!resxExisted && embededResource != null && cultureResourcepair != null)
                {
                    // This second check by evaluated include finds the culture file when it is
                    // already included by an item not yet reached in the walk or of another item
                    // type.
                    if (project.GetItemsByEvaluatedInclude(resX).Count > 0)
                    {
                        resxExisted = true;
                        break;
                    }

                    ProjectItem resxItem = project.AddItem("EmbeddedResource", resX)[0];

                    if (cultureResourcepair == null) break;

                    if (cultureResourcepair.EvaluatedInclude.IndexOf(@"Properties\Resources.resx") >= 0)
                    {
                        resxItem.SetMetadataValue("SubType", "Designer");

                        break;
                    }

                    foreach (ProjectMetadata metadataValue in cultureResourcepair.Metadata)
                    {
                        resxItem.SetMetadataValue(metadataValue.Name, metadataValue.UnevaluatedValue);
                    }


                    break;
                }
            }

            // The project file is rewritten, after clearing read-only, whenever the culture
            // include was not found already present.
            if (!resxExisted)
            {
                RemoveReadOnly(projectFileName);

                project.Save(projectFileName);
            }
        }

        /// <summary>
        /// Export ResX files
        /// </summary>
        /// <param name="sourcePathName"></param>
        /// <param name="targetPathName"></param>
        void ExportResxFiles(string sourcePathName, string targetPathName)
        {
            // Same wrapper as the import: a wait cursor and the progress bar around a synchronous
            // recursive copy. The export has no overwrite prompts.
            Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            Update();

            this.toolStripProgressBar1.Visible = true;

            DirectoryCopyResX(sourcePathName, "", targetPathName);

            this.toolStripProgressBar1.Visible = false;

            Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// Copy filtered files from the source to the destination directory.
        /// </summary>
        /// <param name="SourceDirectory"></param>
        /// <param name="TargetDirectory"></param>
        /// <returns></returns>
        public bool DirectoryCopyResX(string strSourceDirectory, string strSourceDirectoryConstant, string strDestinationDirectory)
        {
            string strError = null;
            bool bShow = false;

            try
            {
                // Destination folder for this level, built the same way as in ImportCopyResX:
                // target root, relative path, trailing backslash.
                string destDir = strDestinationDirectory + strSourceDirectoryConstant + "\\";
                string[] directories = Directory.GetDirectories(strSourceDirectory);
                string[] files = Directory.GetFiles(strSourceDirectory);

                foreach (string fileName in files)
                {
                    FileInfo file = new FileInfo(fileName);
                    string ext = file.Extension.ToLower();
                    // Only .resx, .ico, .bmp, .jpg, .png and .xsd files are copied, with
                    // extensions compared case-insensitively; every other file is ignored.
                    if (string.Compare(ext, ".resx", true, CultureInfo.InvariantCulture) == 0
                        || string.Compare(ext, ".ico", true, CultureInfo.InvariantCulture) == 0
                        || string.Compare(ext, ".bmp", true, CultureInfo.InvariantCulture) == 0
                        || string.Compare(ext, ".jpg", true, CultureInfo.InvariantCulture) == 0
                        || string.Compare(ext, ".png", true, CultureInfo.InvariantCulture) == 0
                        || string.Compare(ext, ".xsd", true, CultureInfo.InvariantCulture) == 0)
                    {
                        // The bar steps only for copied files and wraps as in ImportCopyResX.
                        toolStripProgressBar1.PerformStep();
                        if (toolStripProgressBar1.Value >= toolStripProgressBar1.Maximum)
                        {
                            toolStripProgressBar1.Value = toolStripProgressBar1.Minimum;
                        }

                        // Destination folders are created only when a matching file exists, so
                        // source folders without such files leave no empty folders behind.
                        if (!Directory.Exists(destDir))
                        {
                            Directory.CreateDirectory(destDir);
                        }

                        string realDestFile = destDir + file.Name;
                    
                        // Existing files are overwritten without asking, after their read-only
                        // attribute is cleared.
                        RemoveReadOnly(realDestFile);

                        File.Copy(fileName, realDestFile, true);
                    }
                }

                // Recurses into each subfolder not excluded by IsUnnecessaryDirectory. A false
                // result from any level stops the export.
                foreach (string directory in directories)
                {
                    DirectoryInfo Folder = new DirectoryInfo(directory);

                    if (!IsUnnecessaryDirectory(Folder.Name))
                    {
                        if (!DirectoryCopyResX(directory, strSourceDirectoryConstant + "\\" + Folder.Name, strDestinationDirectory))
                        {
                            return (false);
                        }
                    }
                }
            }
            catch (IOException ex)
            {
                // Errors are logged, shown once with the Export title and returned as false, which
                // stops every caller.
                strError = ex.Message;
                bShow = true;
                Utilities.XFTrace(_traceSwitch, TraceLevel.Error, "DirectoryCopyResX: ", strError);
            }
            catch (UnauthorizedAccessException ex)
            {
                strError = ex.Message;
                bShow = true;
                Utilities.XFTrace(_traceSwitch, TraceLevel.Error, "DirectoryCopyResX: ", strError);
            }
            catch (ArgumentException ex)
            {
                strError = ex.Message;
                bShow = true;
                Utilities.XFTrace(_traceSwitch, TraceLevel.Error, "DirectoryCopyResX: ", strError);
            }

            if (bShow)
            {
                MessageBoxOptions options = new MessageBoxOptions();
                if (_isRightToLeft)
                {
                    options = System.Windows.Forms.MessageBoxOptions.RightAlign | System.Windows.Forms.MessageBoxOptions.RtlReading;
                }

                System.Windows.Forms.MessageBox.Show(strError, Properties.Resources.Export,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning,
                    MessageBoxDefaultButton.Button1, options);
                return(false);
            }
            
            return (true);
        }

        /// <summary>
        /// Initialize the root node
        /// </summary>
        void SetupRootNode()
        {
            // Rebuilds the tree from scratch with a single root folder node.
            treeView.Nodes.Clear();
            TreeNode rootNode = new TreeNode();
            try
            {
                rootNode.ImageIndex = _icoClose;
                rootNode.SelectedImageIndex = _icoOpen;

                // Runtime mode roots the tree at the application base directory; design mode uses
                // the chosen or stored root folder.
                if (_isRuntime)
                {
                    StringBuilder strBuilder = new StringBuilder();
                    strBuilder.Append(AppDomain.CurrentDomain.BaseDirectory);
                    rootNode.Text = strBuilder.ToString();
                }
                else
                {
                    rootNode.Text = _rootDirectory;
                }
                
                treeView.Nodes.Add(rootNode);
                // An empty placeholder child makes the node expandable. treeView_BeforeExpand
                // replaces it with the real children when the node is expanded.
                rootNode.Nodes.Add(string.Empty);   // check leaf for oDirectory expansion
                treeView.SelectedNode = rootNode;
            }
            catch (ArgumentOutOfRangeException ex)
            {
                Utilities.XFTrace(_traceSwitch, TraceLevel.Error, "SetupRootNode: ", ex.Message);
            }
            catch (ArgumentException ex)
            {
                Utilities.XFTrace(_traceSwitch, TraceLevel.Error, "SetupRootNode: ", ex.Message);
            }

            // Sorting is turned on after the root is added, so children added later are kept in
            // alphabetical order.
            treeView.Sorted = true;
        }

        /// <summary>
        /// Drops the first two characters when the path starts with a backslash and is longer than
        /// one character; any other path is returned unchanged.
        /// </summary>
        static string stripExtraSlash(string str)
        {
            string strRet = string.Empty;
            if (str.Length > 1 && str.StartsWith(@"\"))
            {
                strRet = str.Substring(2, str.Length - 2);
            }
            else
            {
                strRet = str;
            }

            return(strRet);
        }

        /// <summary>
        /// Display all directories and ResX files in the source directory
        /// </summary>
        /// <param name="par= parent node"></param>
        void DisplayChildNodes(TreeNode parentNode)
        {
            // FullPath joins the node texts with backslashes, starting from the root folder text,
            // and serves directly as the folder to list.
            if (string.IsNullOrEmpty(parentNode.FullPath)) return;

            DirectoryInfo parent = new DirectoryInfo(stripExtraSlash(parentNode.FullPath));

            try
            {
                // Folders named exactly like a listed culture (satellite folders) are hidden, and
                // in runtime mode so are the fixed names in IsEmptyDirectory. Each shown folder
                // gets a placeholder child so it can be expanded later.
                foreach (DirectoryInfo directory in parent.GetDirectories())
                {
                    string name = directory.Name;
                    if (!IsSatelliteDirectory(name) && !IsEmptyDirectory(name))
                    {
                        TreeNode childNode = new TreeNode();
                        childNode.Text = name;
                        childNode.ImageIndex = _icoClose;
                        childNode.SelectedImageIndex = _icoOpen;

                        parentNode.Nodes.Add(childNode);
                        childNode.Nodes.Add(string.Empty);  // check leaf for directory expansion
                    }
                }
            }
            catch (ArgumentException ex)
            {
                Utilities.XFTrace(_traceSwitch, TraceLevel.Error, "Display directories: ", ex.Message);
            }

            try
            {
                // Runtime mode turns each .dll or .exe in the folder into a node, but only when
                // the file holds at least one resource that the Share filter accepts. Load
                // failures are caught per file.
                if (_isRuntime)
                {
                    FileInfo[] assemblies = parent.GetFiles();
                    foreach (FileInfo assembly in assemblies)
                    {
                        string fullName = assembly.FullName;
                        if (string.Compare(assembly.Extension, _dllExtension, true, CultureInfo.InvariantCulture) == 0 ||
                            string.Compare(assembly.Extension, ".exe", true, CultureInfo.InvariantCulture) == 0)
                        {
                            try
                            {
                                // Files whose path contains either of these substrings after its
                                // first character are skipped without being loaded.
                                if (fullName.IndexOf(".Interop") > 0) continue;
                                if (fullName.IndexOf("CrypKeyNET") > 0) continue;

                                Assembly assemblyFile;
                                try
                                {
                                    // Assembly.LoadFile loads the file into this process to read
                                    // its manifest resources. Files that cannot be loaded or are
                                    // not assemblies are skipped.
                                    assemblyFile = Assembly.LoadFile(fullName);
                                }
                                catch (System.IO.FileLoadException)
                                {
                                    continue;
                                }
                                catch (BadImageFormatException)
                                {
                                    continue;
                                }
                                catch (System.IO.FileNotFoundException)
                                {
                                    continue;
                                }

                                string[] resources = assemblyFile.GetManifestResourceNames();

                                TreeNode resNode = null;
                                bool fileNodeDisplayed = false;

                                foreach (string name in resources)
                                {
                                    if (Share.IsLanneDexFile(name))
                                    {
                                        // Position of the last ".resources" in the name, used
                                        // below to keep only names that end with it.
                                        int index = name.LastIndexOf(".resources");

                                        // The assembly node is created lazily on the first
                                        // accepted resource, so assemblies without one get no
                                        // node. Its Tag keeps the file name and its Text a
                                        // friendly name; the double-click handler turns the
                                        // friendly text back into the file name.
                                        if (!fileNodeDisplayed)
                                        {
                                            int iconIndex = _icoDll;
                                            resNode = new TreeNode();
                                            resNode.Tag = assembly.Name;  // assembly name
                                            resNode.Text = Share.GetUserFriendlyName(assembly.Name, null);

                                            if (string.Compare(assembly.Extension, ".exe", true, CultureInfo.InvariantCulture) == 0)
                                            {
                                                iconIndex = _icoExe;
                                            }

                                            resNode.ImageIndex = iconIndex;
                                            resNode.SelectedImageIndex = iconIndex;
                                            parentNode.Nodes.Add(resNode);
                                            fileNodeDisplayed = true;
                                        }

                                        if (resNode != null)
                                        {
                                            // ".resources" is 10 characters long, so this holds
                                            // only when the name ends with it. For A.B.resources
                                            // the index is 3, and 3 + 10 = 13, the length of the
                                            // name.
                                            if (name.Length == index + 10)
                                            {
                                                // The entries are read only to choose the form or
                                                // strings icon. IsFormResource reports whether any
                                                // key has a dot after its first character.
                                                ResourceReader resRead = new ResourceReader(assemblyFile.GetManifestResourceStream(name));
                                                IDictionaryEnumerator enumData = resRead.GetEnumerator();

                                                bool bForm = false;
                                                if (enumData.MoveNext())
                                                {
                                                    bForm = IsFormResource(enumData);
                                                }

                                                resRead.Close();

                                                TreeNode childNode = new TreeNode();
                                                childNode.Text = Share.GetUserFriendlyName(name, (string)resNode.Tag);
                                                // The child's Tag keeps the full manifest resource
                                                // name, which becomes the last part of _currentFile
                                                // when the node is opened.
                                                childNode.Tag = name;
                                                childNode.ImageIndex = bForm ? _icoForm : _icoFile;
                                                childNode.SelectedImageIndex = childNode.ImageIndex;
                                                resNode.Nodes.Add(childNode);
                                            }
                                        }
                                    }
                                }
                            }
                            catch (ArgumentException ex)
                            {
                                Utilities.XFTrace(_traceSwitch, TraceLevel.Error, "DisplayChildNodes: ", ex.Message);
                            }
                            catch (System.IO.FileLoadException ex)
                            {
                                Utilities.XFTrace(_traceSwitch, TraceLevel.Error, "DisplayChildNodes: ", ex.Message);
                            }
                        }
                    }
                }
                else
                {
                    // Design mode turns every neutral .resx in the folder into a node, with the
                    // form icon when CheckResourceFile finds metadata in the file.
                    FileInfo[] files = parent.GetFiles();
                    foreach (FileInfo fileInfo in files)
                    {
                        bool bIsForm = false;
                        if (CheckResourceFile(fileInfo, ref bIsForm))
                        {
                            TreeNode childNode = new TreeNode();
                            childNode.Text = fileInfo.Name;
                            childNode.ImageIndex = bIsForm ? _icoForm : _icoFile;
                            childNode.SelectedImageIndex = childNode.ImageIndex;
                            parentNode.Nodes.Add(childNode);
                        }
                    }
                }
            }
            catch (ArgumentException ex)
            {
                Utilities.XFTrace(_traceSwitch, TraceLevel.Error, "Display files: ", ex.Message);
            }
         }

        /// <summary>
        /// True when the folder name equals, case-sensitively, the Name of any culture in the
        /// language list except the first item. This matches the way satellite folders are named.
        /// </summary>
        bool IsSatelliteDirectory(string directory)
        {
            // skip the neutral culture directory
            for (int i = 1; i < this.tsComboBoxLanguage.ComboBox.Items.Count; ++i)
            {
                if ((this.tsComboBoxLanguage.ComboBox.Items[i] as LanguageInfo).Culture.Name == directory)
                {
                    return(true);
                }
            }
            return(false);
        }

        /// <summary>
        /// In runtime mode, true for a fixed list of folder names compared case-insensitively; in
        /// design mode, false. Callers use it to leave such folders out of the tree, Build All and
        /// the satellite copy search, and WriteResDllFile forces runtime mode during that search.
        /// </summary>
        bool IsEmptyDirectory(string directory)
        {
            string[] emptyList = new string[] {"AutoUpdate", "Backups", "Certificates",
                                               "Export", "Help", "Import", "Import Watcher",
                                               "istar", "License", "Logging", "Maps",
                                               "ReportResults", "Stunnel", "Temp", "Tools",
                                               "Web", "XML Schema" };
            if (_isRuntime)
            {
                foreach (string directory_name in emptyList)
                {
                    if (string.Compare(directory_name, directory, true) == 0)
                    {
                        return(true);
                    }
                }
            }
            return(false);
        }

        /// <summary>
        /// Check if the ResX is a form file or not.
        /// </summary>
        /// <param name="fileInfo"></param>
        /// <returns></returns>
        bool CheckResourceFile(FileInfo fileInfo, ref bool isForm)
        {
            // Returns true for neutral .resx files only; culture files such as Main.fr.resx return
            // false. isForm is set when the file has at least one metadata entry, and any read
            // error counts as not a form.
            string fileName = fileInfo.Name;

            if (string.Compare(fileInfo.Extension.ToLower(), ".resx", true, CultureInfo.InvariantCulture) == 0)
            {
                if (!string.IsNullOrEmpty(GetResXCulture(fileName)))
                {
                    return (false);
                }

                ResXResourceReader reader = new ResXResourceReader(fileInfo.FullName);

                try
                {
                    IDictionaryEnumerator enumData = reader.GetMetadataEnumerator();

                    isForm = enumData.MoveNext();
                }
                catch (InvalidOperationException)
                {
                    isForm = false;
                }
                catch (Exception)
                {
                    isForm = false;
                }

                reader.Close();

                return(true);
            }

            return(false);
        }

        string GetResXCulture(string fileName)
        {
            // Takes the second-to-last dot-separated part as the candidate culture and returns it
            // only if it equals a listed culture Name. Main.fr-FR.resx gives fr-FR. Main.resx has
            // too few parts and gives an empty string. In My.Main.resx the candidate Main matches
            // no culture, so the result is also empty.
            string[] resxName = fileName.Split('.');
            if (resxName.Length > 2)
            {
                // get the culture name, always the left most or the second from the left
                string culture = resxName[resxName.Length - 2];

                // find if the culture name is from the list
                for (int i = 1; i < this.tsComboBoxLanguage.ComboBox.Items.Count; ++i)
                {
                    if ((this.tsComboBoxLanguage.ComboBox.Items[i] as LanguageInfo).Culture.Name == culture)
                    {
                        return(culture);
                    }
                }
            }

            return(string.Empty);
        }

        /// <summary>
        /// Setup the grid and designer
        /// </summary>
        /// <param name="isForm"></param>
        void SetupSplitContainer(bool isForm)
        {
            // Moves the single grid instance: beside the designer in splitContainer2 for forms, or
            // straight into outerSplitContainer.Panel2, with splitContainer2 hidden, for
            // everything else.
            if (isForm)
            {
                if (splitContainer2.Visible == false)
                {
                    if (outerSplitContainer.Panel2.Controls.Contains(_datagridView))
                    {
                        outerSplitContainer.Panel2.Controls.Remove(_datagridView);
                    }

                    splitContainer2.Panel2.Controls.Add(_datagridView);
                    splitContainer2.Visible = true;
                }
            }
            else
            {
                if (splitContainer2.Visible == true)
                {
                    if (splitContainer2.Panel2.Controls.Contains(_datagridView))
                    {
                        splitContainer2.Panel2.Controls.Remove(_datagridView);
                    }

                    outerSplitContainer.Panel2.Controls.Add(_datagridView);
                    splitContainer2.Visible = false;
                }
                else if (outerSplitContainer.Panel2.Controls.Count <= 1) // designer+datagrid
                {
                    outerSplitContainer.Panel2.Controls.Add(_datagridView);
                }
            }

            // Column widths depend on _isForm, so they are recomputed for the new layout.
            _datagridView_SizeChanged(_datagridView, new EventArgs());
        }

        /// <summary>
        /// Open ResX file
        /// </summary>
        /// <param name="strResXFile">file path name</param>
        void OpenResXFile(string strResXFile)
        {
            // Clears all rows from the previous file before the new one is read.
            // OpenSelectedResXFile fills the translation column afterwards when a language is
            // selected.
            DataTable dataTable = _resXDataSet.Tables[0];
            dataTable.Clear();

            // Clean selected column
            ResetSelectedColumn();
 
            DataRow dataRow;
            ResXResourceReader reader = new ResXResourceReader(strResXFile);

            try
            {
                // A .resx with any metadata entry is treated as a form. Read errors fall back to a
                // plain string table.
                IDictionaryEnumerator enumData = reader.GetMetadataEnumerator();
                _isForm = enumData.MoveNext();
            }
            catch (InvalidOperationException)
            {
                _isForm = false;
            }
            catch (Exception)
            {
                _isForm = false;
            }

            if (_isForm)
            {
                // Create form
                IDictionaryEnumerator enumData = reader.GetEnumerator();
                // CreateForm expects an enumerator already positioned on the first entry. A form
                // file with no data entries only clears the designer.
                if (enumData.MoveNext())
                {
                    CreateForm(enumData);
                }
                else
                {
                    ClearDisplayFormAndContainer();
                }

                reader.Close();
            }
            else
            {
                reader.Close();

                // String tables are read as raw XML instead of through ResXResourceReader, so each
                // entry's comment and attributes can be shown too. A load error is shown and
                // leaves the document empty, so no rows are added.
                XmlDocument xmlDoc = new XmlDocument();

                try
                {
                    xmlDoc.Load(strResXFile);
                }
                catch (XmlException ex)
                {
                    ShowError(ex.Message);
                }
                catch (System.IO.FileNotFoundException ex)
                {
                    ShowError(ex.Message);
                }

                foreach (XmlNode xmlNode in xmlDoc.SelectNodes("descendant::data"))
                {
                    string type = "";
                    // The first attribute is taken as the entry name, and the second, when
                    // present, as its type.
                    string name = xmlNode.Attributes.Item(0).InnerText;
                    if (xmlNode.Attributes.Count > 1)
                    {
                        type = xmlNode.Attributes.Item(1).InnerText;
                    }

                    XmlNodeList childNodes = xmlNode.ChildNodes;
                    string comment = "";
                    XmlNode valueNode = null;
                    foreach (XmlNode childNode in childNodes)
                    {
                        switch (childNode.Name)
                        {
                            case ("value"):
                                valueNode = childNode;
                                break;
                            case ("comment"):
                                comment = childNode.InnerText;
                                break;
                            default:
                                break;
                        }
                    }
                    
                    // A row is added only when the entry has a non-empty value, its second
                    // attribute's value is "preserve" (case-insensitive) and its name contains no
                    // ">>". Entries whose second attribute holds something else, such as a type
                    // name, are left out, and so are designer bookkeeping keys.
                    if (valueNode != null && !string.IsNullOrEmpty(valueNode.InnerText) &&
                        string.Compare(type, "preserve", true) == 0 && 
                        name.IndexOf(">>") < 0)
                    {
                        dataRow = dataTable.NewRow();
                        dataRow[_columnName] = name;
                        dataRow[_columnComment] = comment;
                        dataRow[_columnType] = type;
                        if (valueNode != null)
                        {
                            dataRow[_columnNative] = valueNode.InnerText;
                        }
                        else
                        {
                            dataRow[_columnNative] = "";
                        }
                        dataTable.Rows.Add(dataRow);
                    }
                }
            }

            // Binding the view raises DataBindingComplete, which hides and sizes the columns for
            // this kind of file.
            _datagridView.DataSource = _resXDataSet.Tables[0].DefaultView;
            SetupSplitContainer(_isForm);

            _dirty = false;
        }

        void ShowError(string message)
        {
            // Logs under the OpenResXFile label, then shows a warning. The warning is
            // right-aligned with right-to-left reading when a right-to-left language is selected.
            Utilities.XFTrace(_traceSwitch, TraceLevel.Error, "OpenResXFile: ", message);
            MessageBoxOptions options = new MessageBoxOptions();
            if (_isRightToLeft)
            {
                options = System.Windows.Forms.MessageBoxOptions.RightAlign | System.Windows.Forms.MessageBoxOptions.RtlReading;
            }

            System.Windows.Forms.MessageBox.Show(message, Properties.Resources.XmlException,
                MessageBoxButtons.OK, MessageBoxIcon.Warning,
                MessageBoxDefaultButton.Button1, options);
        }

        void OpenSelectedCultureFile(string fileName)
        {
            // DoingUndo is raised around the read, so the grid changes it causes add no undo
            // history. Afterwards the file counts as clean and the undo stacks are emptied.
            _undoObject.DoingUndo = true;

            if (_isRuntime)
            {
                OpenSelectedResourceFile(fileName);
            }
            else
            {
                OpenSelectedResXFile();
            }

            _undoObject.DoingUndo = false;

            SetSaveButton(false);
            CleanUndoRedo();
        }

        void OpenSelectedResXFile()
        {
            // The target is null when no file is open or no language is selected. A form already
            // changed by a culture file then has its controls put back to native values.
            string targetFile = GetTargetResXFileName();
            if (targetFile == null)
            {
                if (_isForm && _reloadNeeded)
                {
                    ResetControlsToNative(false);
                }
                return;     // no culture specified
            }

            // Clean target language column
            ClearTranslationColumn();

            // Switching to a language without its own file would otherwise leave the previous
            // language's text and layout on the controls.
            if (!File.Exists(targetFile) && _isForm && _reloadNeeded)
            {
                ResetControlsToNative(false);
            }

            // The parent culture is read first so the specific culture overrides it. For fr-CA,
            // main.fr.resx is read and then main.fr-CA.resx. Build All skips the parent read.
            if (!_skipUI)
            {
                // read parent culture .ResX file if it exists
                ReadSelectedResXFile(GetTargetParentResXFileName());
            }

            // read selected culture .ResX file
            ReadSelectedResXFile(targetFile);

            // Controls are mirrored only after all culture values are applied, because UpdateForm
            // clears the mirrored tag on any control whose location it sets.
            if (!_skipUI && _isForm && _isRightToLeft)
            {
                HandleRightToLeft(_displayForm, true);
            }

            _dirty = false;
        }

        void ReadSelectedResXFile(string fileName)
        {
            // Missing or unnamed files are ignored, which is the normal case for a language that
            // has no file yet.
            if (string.IsNullOrEmpty(fileName)) return;

            if (!File.Exists(fileName)) return;
 
            // Forms go through UpdateForm, which updates both the controls and the grid rows.
            if (_isForm)
            {
                UpdateForm(fileName);
                return;
            }

            XmlDocument xmlDoc = new XmlDocument();

            // String tables: every data entry with a non-empty value whose name matches an
            // existing row fills that row's translation cell. Names without a row are ignored, and
            // a file read later overwrites values from one read earlier.
            xmlDoc.Load(fileName);

            foreach (XmlNode xmlNode in xmlDoc.SelectNodes("descendant::data"))
            {
                string name = xmlNode.Attributes.Item(0).InnerText;
                XmlNodeList childNodes = xmlNode.ChildNodes;
                XmlNode valueNode = null;

                foreach (XmlNode childNode in childNodes)
                {
                    string nodeName = childNode.Name;
                    switch (nodeName)
                    {
                        case ("value"):
                            valueNode = childNode;
                            break;
                        default:
                            break;
                    }
                }

                if (name != null && valueNode != null && !string.IsNullOrEmpty(valueNode.InnerText))
                {
                    DataRow dataRow = FindDataRow(name);
                    if (dataRow != null)
                    {
                        dataRow[_columnSelectedLanguage] = valueNode.InnerText;
                    }
                }
            }
        }

        void ResetControlsToNative(bool rtl)
        {
            // Puts every control back to the native Location, Size and Text captured by CreateForm
            // and makes those the new baseline, so the writers treat later edits as changes from
            // native. The mirrored tag is cleared so right-to-left mirroring can be applied again
            // afterwards.
            foreach (FormItem formItem in _formItemList)
            {
                System.Windows.Forms.Control control = formItem.Object as System.Windows.Forms.Control;
                if (control != null)
                {
                    control.Location = formItem.Location;
                    control.Size = formItem.Size;
                    control.Text = formItem.Text;
                    if (_isRightToLeft && string.Compare((string)control.Tag, _strMirrored) == 0)
                    {
                        control.Tag = null;
                    }
                    // With rtl set, each control's RightToLeft also follows the selected language.
                    if (rtl)
                    {
                        control.RightToLeft = (_isRightToLeft) ? RightToLeft.Yes : RightToLeft.No;
                    }
                    formItem.OldLocation = control.Location;
                    formItem.OldSize = control.Size;
                    formItem.OldText = control.Text;
                }
            }
            // Translation cells are emptied too, so the grid and the controls agree.
            ResetSelectedColumn();

            if (_isRightToLeft)
            {
                HandleRightToLeft(_displayForm, true);
            }
        }

        void ResetSelectedColumn()
        {
            DataTable dataTable = _resXDataSet.Tables[0];
            // Empties the translation cell in every row of the table, not only in the rows the
            // grid shows.
            for (int i = 0; i < dataTable.Rows.Count; ++i)
            {
                dataTable.Rows[i][_columnSelectedLanguage] = "";
            }
        }

        /// <summary>
        /// Save ResX file
        /// </summary>
        void WriteResXFile()
        {
            ResXResourceWriter writer = null;

            try
            {
                // The target is the culture file beside the neutral one. With no language
                // selected, nothing is written and no DLL is emitted.
                string targetFile = GetTargetResXFileName();
                if (targetFile == null)
                {
                    return;
                }

                // save the original file with .sav extension
                string saveFile = targetFile.ToLower().Replace(".resx", ".sav");
                // The backup path lowercases the whole target path before swapping .resx for .sav,
                // so C:\P\Main.fr.resx is backed up as c:\p\main.fr.sav. Read-only is cleared so
                // the file can be rewritten.
                RemoveReadOnly(targetFile);

                if (File.Exists(targetFile))
                {
                    File.Copy(targetFile, saveFile, true);
                }

                // The culture file is written from scratch and holds only the rows below that have
                // a translation. Rows with an empty translation produce no entry.
                writer = new ResXResourceWriter(targetFile);

                // write new data
                DataTable dataTable = _resXDataSet.Tables[0];
                for (int i = 0; i < dataTable.Rows.Count; ++i)
                {
                    DataRow dataRow = dataTable.Rows[i];
                    string data = dataRow[_columnSelectedLanguage].ToString();
                    string name = dataRow[_columnName].ToString();
                    if (!string.IsNullOrEmpty(data))
                    {
                        writer.AddResource(name, data);
                    }
                }

                SetSaveButton(false);
            }
            catch (IOException ex)
            {
                Utilities.XFTrace(_traceSwitch, TraceLevel.Error, "WriteResXFile: ", ex.Message);
            }
            finally
            {
                // Generate runs in the finally block, so entries added before an I/O error are
                // still written out.
                if (writer != null)
                {
                    writer.Generate();
                    writer.Close();
                }
            }

            // save the selected culture resource file to .dll
            WriteFormResXToDll();
        }

        /// <summary>
        /// Save form's ResX file
        /// </summary>
        void WriteFormResXFile()
        {
            ResXResourceWriter writer = null;

            try
            {
                string targetFile = GetTargetResXFileName();
                if (targetFile == null)
                {
                    return;
                }

                // save the original file with .sav extension
                string saveFile = targetFile.ToLower().Replace(".resx", ".sav");
                RemoveReadOnly(targetFile);

                if (File.Exists(targetFile))
                {
                    File.Copy(targetFile, saveFile, true);
                }

                writer = new ResXResourceWriter(targetFile);

                // Right-to-left languages get the root RightToLeft and RightToLeftLayout entries
                // on every save.
                if (_isRightToLeft)
                {
                    writer.AddResource("$this.RightToLeft", RightToLeft.Yes);
                    writer.AddResource("$this.RightToLeftLayout", true);
                }

                // write new data
                foreach (FormItem formItem in _formItemList)
                {
                    string name = string.Empty;
                    string data = string.Empty;
                    double doubleValue;
                    // Text that parses as a number is always written, even when unchanged, as the
                    // inline comments below note. Other text is written only when it differs from
                    // the baseline.
                    bool isDouble = double.TryParse(formItem.Text, out doubleValue);
                    System.Windows.Forms.Control control = formItem.Object as System.Windows.Forms.Control;

                    // Items without a control hold strings for non-control components. Each text
                    // property is written only when it is set and differs from the value loaded
                    // with the form.
                    if (control == null)
                    {
                        // plain strings, no control object such as menu strings
                        if (!string.IsNullOrEmpty(formItem.HeaderText) && formItem.HeaderText != formItem.OldHeaderText)
                        {
                            name = formItem.Name;
                            data = formItem.HeaderText;
                            writer.AddResource(name + ".HeaderText", data);
                        }
                        if (!string.IsNullOrEmpty(formItem.ToolTipText) && formItem.ToolTipText != formItem.OldToolTipText)
                        {
                            name = formItem.Name + ".ToolTipText";
                            data = formItem.ToolTipText;
                            writer.AddResource(name, data);
                        }
                        if (!string.IsNullOrEmpty(formItem.InvalidValueText) && formItem.InvalidValueText != formItem.OldInvalidValueText)
                        {
                            name = formItem.Name + ".InvalidValueText";
                            data = formItem.InvalidValueText;
                            writer.AddResource(name, data);
                        }
                        if (!string.IsNullOrEmpty(formItem.OutOfRangeErrorText) && formItem.OutOfRangeErrorText != formItem.OldOutOfRangeErrorText)
                        {
                            name = formItem.Name + ".OutOfRangeErrorText";
                            data = formItem.OutOfRangeErrorText;
                            writer.AddResource(name, data);
                        }
                        if (!string.IsNullOrEmpty(formItem.OldText))
                        {
                            if (isDouble || formItem.Text != formItem.OldText)     // Check if Text is from other control's Text property
                            {
                                // Single-part keys are stored under the bare name; all others get
                                // the .Text suffix.
                                if (formItem.StringOnly)
                                {
                                    name = formItem.Name;
                                }
                                else
                                {
                                    name = formItem.Name + ".Text";
                                }
                                data = formItem.Text;
                                writer.AddResource(name, data);
                            }
                        }

                        if (formItem.Items.Count > 0)
                        {
                            WriteItems(formItem, writer);
                        }
                    }
                    else
                    {
                        // Location is written only when it differs from the baseline. A mirrored
                        // control is unmirrored first: with parent width 400, X 300 and width 80,
                        // the stored X is 400 - (300 + 80) = 20, written only if that differs from
                        // native. In right-to-left mode, a control carrying any other tag writes
                        // no location.
                        if (formItem.OldLocation != control.Location)
                        {
                            if (_isRightToLeft && control.Tag != null)
                            {
                                if (string.Compare((string)control.Tag, _strMirrored) == 0)
                                {
                                    Point point = new Point(control.Location.X, control.Location.Y);
                                    point.X = control.Parent.Width - (control.Location.X + control.Width);
                                    if (formItem.OldLocation != point)
                                    {
                                        writer.AddResource(formItem.Name + ".Location", point);
                                    }
                               }
                            }
                            else
                            {
                                writer.AddResource(formItem.Name + ".Location", control.Location);
                            }
                        }
                        // The root control's size is not written.
                        if (formItem.OldSize != control.Size && control.Name != "$this")
                        {
                            writer.AddResource(formItem.Name + ".Size", control.Size);
                        }
                        if (!string.IsNullOrEmpty(formItem.OldText))
                        {
                            if (isDouble || formItem.OldText != control.Text)     // Check if Text is from other control's Text property
                            {
                                name = formItem.Name + ".Text";
                                data = control.Text;
                                writer.AddResource(name, data);
                            }
                        }

                        // In right-to-left mode, TabControls get RightToLeftLayout; other controls
                        // get it only when the neutral form set it.
                        if (_isRightToLeft && control is System.Windows.Forms.TabControl)
                        {
                            writer.AddResource(formItem.Name + ".RightToLeftLayout", true);
                        }
                        else
                        {
                            if (formItem.RightToLeftLayout)
                            {
                                writer.AddResource(formItem.Name + ".RightToLeftLayout", true);
                            }
                        }

                        if (!string.IsNullOrEmpty(formItem.ToolTip) && formItem.ToolTip != formItem.OldToolTip)
                        {
                            name = formItem.Name + ".ToolTip";
                            data = formItem.ToolTip;
                            writer.AddResource(name, data);
                        }
                        if (!string.IsNullOrEmpty(formItem.ToolTipText) && formItem.ToolTipText != formItem.OldToolTipText)
                        {
                            name = formItem.Name + ".ToolTipText";
                            data = formItem.ToolTipText;
                            writer.AddResource(name, data);
                        }

                        // WriteItems compares list items one by one with their loaded values.
                        if (formItem.Items.Count > 0)
                        {
                            WriteItems(formItem, writer);
                        }
                    }
                }

                SetSaveButton(false);
            }
            catch (IOException ex)
            {
                Utilities.XFTrace(_traceSwitch, TraceLevel.Error, "WriteFormResXFile: ", ex.Message);
            }
            finally
            {
                if (writer != null)
                {
                    writer.Generate();
                    writer.Close();
                }
            }

            // save the selected culture resource file to .dll
            WriteFormResXToDll();
        }

        void WriteItems(FormItem formItem, ResXResourceWriter writer)
        {
            // write new data
            foreach (ItemPair item in formItem.Items)
            {
                // Pairs each current item with the loaded pair of the same index and writes the
                // value only when it changed. Index 0 uses the key Name.Items and other indexes
                // Name.Items<n>, for example combo1.Items3, which are the forms GetItemIndex
                // parses.
                foreach (ItemPair oldItem  in formItem.OldItems)
                {
                    if (item.Index == oldItem.Index)
                    {
                        if (item.Value != oldItem.Value)
                        {
                            string name = formItem.Name + ".Items" + ((item.Index == 0) ? "" : item.Index.ToString());
                            string data = item.Value;
                            writer.AddResource(name, data);
                        }
                        break;
                    }
                }
            }
        }

        DataRow FindDataRow(string strName)
        {
            // Linear search for the first row whose name cell equals strName exactly
            // (case-sensitive); returns null when there is none.
            DataRowCollection dataRows = _resXDataSet.Tables[0].Rows;
            for (int i = 0; i < dataRows.Count; ++i)
            {
                if (dataRows[i][_columnName].ToString() == strName)
                {
                    return(dataRows[i]);
                }
            }
            return(null);
        }

        /// <summary>
        /// Create a new form of the ResX file
        /// </summary>
        /// <param name="item"></param>
        void CreateForm(IDictionaryEnumerator enumData)
        {
            DataTable dataTable = _resXDataSet.Tables[0];
            DataRow dataRow;
            
            // Any previous form is discarded and a fresh designer surface is created before the
            // entries are read.
            _formItemList.Clear();
            ClearDisplayFormAndContainer();
 
            InitializeDesigner();
           
            FormItem formItem = null;

            // The enumerator already sits on the first entry, so the loop body runs before the
            // first MoveNext.
            do
            {
                if (enumData.Value != null)
                {
                    Type type = enumData.Value.GetType();
                    string itemKey = enumData.Key.ToString();

                    // check if name exclude
                    int localizableIndex = itemKey.IndexOf(">>");
                    // Designer bookkeeping keys start with ">>", for example >>button1.Parent. The
                    // prefix is stripped so they parse like other properties, but localizableIndex
                    // stays 0, so they never become grid rows.
                    if (localizableIndex == 0)
                    {
                        // ignored subform
                        itemKey = itemKey.Remove(0, 2);
                    }

                    string[] components = itemKey.Split('.');

                    // Only string values from keys without ">>" become rows. Name, Tag, Mask and
                    // CustomFormat properties are excluded, and so are values that are empty or
                    // consist only of spaces.
                    if (!_skipUI && type.Name == "String" && localizableIndex < 0)
                    {
                        // preserve > comments > value
                        // we should have all the fields so we can add them to the datagrid
                        string name = enumData.Key.ToString();
                        if (components.Length == 1 || string.IsNullOrEmpty(components[1]) ||
                            (components[1] != "Name" && components[1] != "Tag" &&
                             components[1] != "Mask" && components[1] != "CustomFormat"))
                        {
                            string data = enumData.Value.ToString();

                            // not empty at all
                            if (!string.IsNullOrEmpty(data) && !string.IsNullOrEmpty(data.Replace(" ", string.Empty)))
                            {
                                dataRow = dataTable.NewRow();
                                dataRow[_columnName] = name;
                                dataRow[_columnNative] = data;
                                dataTable.Rows.Add(dataRow);
                            }
                        }
                    }

                    // A key with no dot is a standalone string and becomes a StringOnly item whose
                    // native text is its value. The cast assumes the value is a string.
                    if (components.Length == 1)
                    {
                        formItem = new FormItem();
                        formItem.Name = components[0];
                        formItem.StringOnly = true;
                        formItem.Text = (string)enumData.Value;
                        formItem.OldText = formItem.Text;
                        _formItemList.Add(formItem);
                        continue;
                    }

                    // Entries for one component usually arrive together, so the last item is
                    // reused while the name matches. Otherwise the list is searched, and a new
                    // item is created when nothing matches.
                    if (formItem != null)
                    {
                        if (formItem.Name != components[0])
                        {
                            // still work on other cases, not clean but still work
                            formItem = FindFormItem(components[0]);
                        }
                    }

                    if (formItem == null)
                    {
                        formItem = new FormItem();
                        formItem.Name = components[0];

                        _formItemList.Add(formItem);
                    }

                    // Any Point value is taken as the location, whatever its property name, and
                    // Size and ClientSize both set the size. Each native value is also copied into
                    // its Old counterpart, the baseline the writers compare against.
                    if (type == typeof(Point))
                    {
                        formItem.Location = (Point)enumData.Value;
                        formItem.OldLocation = formItem.Location;
                    }
                    else if (components[1] == "Size" || components[1] == "ClientSize")
                    {
                        formItem.Size = (Size)enumData.Value;
                        formItem.OldSize = formItem.Size;
                    }
                    else if (components[1] == "Text")
                    {
                        formItem.Text = (string)enumData.Value;
                        formItem.OldText = formItem.Text;
                    }
                    else if (components[1] == "HeaderText")
                    {
                        formItem.HeaderText = (string)enumData.Value;
                        formItem.OldHeaderText = formItem.HeaderText;
                    }
                    else if (components[1] == "ToolTip")
                    {
                        formItem.ToolTip = (string)enumData.Value;
                        formItem.OldToolTip = formItem.ToolTip;
                    }
                    else if (components[1] == "ToolTipText")
                    {
                        formItem.ToolTipText = (string)enumData.Value;
                        formItem.OldToolTipText = formItem.ToolTipText;
                    }
                    else if (components[1] == "OutOfRangeErrorText")
                    {
                        formItem.OutOfRangeErrorText = (string)enumData.Value;
                        formItem.OldOutOfRangeErrorText = formItem.OutOfRangeErrorText;
                    }
                    else if (components[1] == "InvalidValueText")
                    {
                        formItem.InvalidValueText = (string)enumData.Value;
                        formItem.OldInvalidValueText = formItem.InvalidValueText;
                    }
                    else if (components[1] == "Type")
                    {
                        // bFound becomes true when the type could not be resolved, that is, when
                        // GetType returned null or threw something other than TypeLoadException.
                        // The type is then looked up by searching for its assembly file.
                        bool bFound = false;
                        try
                        {
                            string newType = GetControlLibraryType(enumData.Value as string);
                            formItem.Type = System.Type.GetType(newType);
                            if (formItem.Type == null)
                            {
                                bFound = true;
                            }
                        }
                        catch (TypeLoadException ex)
                        {
                            Utilities.XFTrace(_traceSwitch, TraceLevel.Error, "CreateForm: ", ex.Message);
                        }
                        catch (Exception ex)
                        {
                            Utilities.XFTrace(_traceSwitch, TraceLevel.Error, "CreateForm: ", ex.Message);
                            bFound = true;
                        }

                        if (bFound)
                        {
                            // for AdvancedGrid namespace
                            try
                            {
                                formItem.Type = GetTypeFromOldType(enumData.Value as string);
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }
                    else if (components[1] == "CustomFormat")
                    {
                        // ignore
                    }
                    else
                    {
                        // Keys such as combo1.Items or combo1.Items2 add an item pair to both the
                        // current and the baseline lists. A suffix that does not parse as a number
                        // is dropped.
                        if (components[1].Contains("Items"))
                        {
                            int index = GetItemIndex(components[1]);
                            if (index >= 0)
                            {
                                ItemPair itemPair = new ItemPair();
                                itemPair.Index = index;
                                itemPair.Value = (string)enumData.Value;

                                ItemPair oldItemPair = new ItemPair();
                                oldItemPair.Index = index;
                                oldItemPair.Value = (string)enumData.Value;

                                formItem.Items.Add(itemPair);
                                formItem.OldItems.Add(oldItemPair);
                            }
                        }
                        else
                        {
                            SetFormItemProperties(components[1], enumData, formItem);
                        }
                    }
                }
            }
            while (enumData.MoveNext());

            // The order matters. Rows of hidden items are removed first, then control instances
            // are created from the collected properties, and only then are they parented, because
            // FindParent needs the parent's instance to exist.
            RemoveUnvisibleRows();
            SetControlProperties();
            AddControlToParent();
        }

        string GetControlLibraryType(string strType)
        {
            if (strType.LastIndexOf("ControlLibrary") < 0)
            {
                return(strType);
            }

            return(strType.Split(',')[0] + ", " + _controlLibraryFullName);
        }

        Type GetTypeFromOldType(string strType)
        {
            // Treats the second comma-separated part as the assembly's simple name, searches the
            // base directory tree for that name plus .dll, loads the file and asks it for the
            // class. For "A.Grid.View, A.Grid, Version=..." it looks for A.Grid.dll and type
            // A.Grid.View. It returns null when the file is not found or cannot be loaded.
            string[] fullName = strType.Split(',');
            string className = fullName[1].Replace(" ", string.Empty);

            // find the assembly file
            className = FindAssemblyFile(AppDomain.CurrentDomain.BaseDirectory, null, className + _dllExtension);

            if (className == null)
            {
                return null;
            }

            try
            {
                return(Assembly.LoadFile(className).GetType(fullName[0]));
            }
            catch (System.IO.FileLoadException)
            {
                return null;
            }
        }

        string FindAssemblyFile(string strSourceDirectory, string directoryConstant, string fileName)
        {
            // Depth-first search: it checks the folder itself, then the file directly inside each
            // subfolder, then recurses into subfolders not excluded by IsUnnecessaryDirectory.
            // strSourceDirectory must end with a backslash because the file name is appended
            // directly. directoryConstant is only passed along.
            string[] directories = Directory.GetDirectories(strSourceDirectory);
            
            string destFile = strSourceDirectory + fileName;

            if (File.Exists(destFile))
            {
                return destFile;
            }

            foreach (string directory in directories)
            {
                destFile = directory + "\\" + fileName;

                if (File.Exists(destFile))
                {
                    return destFile;
                }

                DirectoryInfo Folder = new DirectoryInfo(directory);

                if (!IsUnnecessaryDirectory(Folder.Name))
                {
                    string foundFile = FindAssemblyFile(directory + "\\", directoryConstant + "\\" + Folder.Name, fileName);
                    if (foundFile != null)
                    {
                        return foundFile;
                    }
                }
            }

            return null;
        }

        int GetItemIndex(string items)
        {
            // Strips the first five characters, the length of "Items", and parses the rest.
            // "Items" gives 0, "Items12" gives 12, and a non-numeric rest gives -1. The string
            // must be at least five characters long.
            string index = items.Remove(0, 5);
            int retIndex = -1;
            try
            {
                if (string.IsNullOrEmpty(index))
                {
                    retIndex = 0;   // default is 0
                }
                else
                {
                    retIndex = int.Parse(index);
                }
            }
            catch (FormatException)
            {
            }
            return(retIndex);
        }

        static void SetFormItemProperties(string item, IDictionaryEnumerator enumData, FormItem formItem)
        {
            // Copies one recognised property value into the item. The casts assume the resource
            // stored the matching type, so a value of another type throws InvalidCastException to
            // the caller. Unknown property names are ignored.
            if (item == "Parent")
            {
                formItem.Parent = (string)enumData.Value;
            }
            else if (item == "TabIndex")
            {
                formItem.TabIndex = (int)enumData.Value;
            }
            else if (item == "AutoSize")
            {
                formItem.AutoSize = (bool)enumData.Value;
            }
            else if (item == "Dock")
            {
                formItem.Dock = (DockStyle)enumData.Value;
            }
            else if (item == "ZOrder")
            {
                formItem.ZOrder = (string)enumData.Value;
            }
            else if (item == "Orientation")
            {
                formItem.Orientation = (Orientation)enumData.Value;
            }
            else if (item == "Visible")
            {
                formItem.Visible = (bool)enumData.Value;
            }
            else if (item == "Alignment")
            {
                formItem.Alignment = (TabAlignment)enumData.Value;
            }
            else if (item == "TextAlign")
            {
                formItem.TextAlign = (ContentAlignment)enumData.Value;
            }
            else if (item == "RightToLeft")
            {
                formItem.RightToLeft = (RightToLeft)enumData.Value;
            }
            else if (item == "RightToLeftLayout")
            {
                formItem.RightToLeftLayout = (bool)enumData.Value;
            }
            else if (item == "ReadOnly")
            {
                formItem.ReadOnly = (bool)enumData.Value;
            }
        }

        void RemoveUnvisibleRows()
        {
            // Removes the grid row of each item the form marks invisible: its HeaderText row when
            // it had a header text, otherwise its Text row. Other rows of that item, such as
            // tooltips, stay.
            foreach (FormItem formItem in _formItemList)
            {
                if (!formItem.Visible)
                {
                    string name = string.Empty;
                    if (string.IsNullOrEmpty(formItem.OldHeaderText))
                    {
                        name = formItem.Name + ".Text";
                    }
                    else
                    {
                        name = formItem.Name + ".HeaderText";
                    }

                    DataRow dataRow = FindDataRow(name);
                    if (dataRow != null)
                    {
                        _resXDataSet.Tables[0].Rows.Remove(dataRow);
                    }
                }
            }
        }

        /// <summary>
        /// Set initial properties to designer controls
        /// </summary>
        void SetControlProperties()
        {
            // Creates one instance per item with a resolved type and copies the collected
            // properties onto it. A ToolStrip with no Dock is docked Top, and a SplitContainer is
            // set to Vertical when DefaultOrientation is set.
            foreach (FormItem formItem in _formItemList)
            {
                Type type = formItem.Type;

                if (type != null)
                {
                    if (type.Equals(typeof(System.Windows.Forms.ToolStrip)))
                    {
                        if (formItem.Dock == DockStyle.None)    // default is None
                        {
                            formItem.Dock = DockStyle.Top;
                        }
                    }
                    else
                    {
                        if (type.Equals(typeof(System.Windows.Forms.SplitContainer)))
                        {
                            if (formItem.DefaultOrientation)
                            {
                                formItem.Orientation = Orientation.Vertical;
                            }
                        }
                    }

                    // Set properties
                    object instance = null;

                    try
                    {
                        // Needs a public parameterless constructor. An exception thrown inside
                        // that constructor leaves the item without an instance; other activation
                        // errors propagate.
                        instance = Activator.CreateInstance(type);
                    }
                    catch (TargetInvocationException)
                    {
                    }

                    if (instance != null)
                    {
                        // check if it's layout valid ("SplitContainer" cannot set Panel2.Location)
                        PropertyInfo propInfo = type.GetProperty("Location");
                        // Only types with a Location property get their properties set and an
                        // instance attached.
                        SetProperties(type, propInfo, instance, formItem);

                        // The root entry's instance sizes the designer root and is remembered for
                        // IsTopLevel.
                        if (formItem.Name == "$this")
                        {
                            _topMostControl = instance as System.Windows.Forms.Control;
                            _displayForm.Size = _topMostControl.Size;
                        }

                        // Types whose TopLevel property is true are marked, so AddControlToParent
                        // does not add them to the designer root.
                        propInfo = type.GetProperty("TopLevel");
                        if (propInfo != null)
                        {
                            if ((bool)propInfo.GetValue(instance, null))
                            {
                                formItem.TopLevel = true;
                            }
                        }
                    }
                }
            }
        }

        void SetProperties(Type type, PropertyInfo propInfo, object instance, FormItem item)
        {
            // Set properties
            if (propInfo != null)
            {
                 // Location, Size and Name are set on every instance. Text and Dock follow in a
                 // block where any error is ignored.
                 propInfo.SetValue(instance, item.Location, null);
 
                propInfo = type.GetProperty("Size");
                propInfo.SetValue(instance, item.Size, null);

                propInfo = type.GetProperty("Name");
                propInfo.SetValue(instance, item.Name, null);

                try
                {
                    propInfo = type.GetProperty("Text");
                    propInfo.SetValue(instance, item.Text, null);

                    propInfo = type.GetProperty("Dock");
                    if (propInfo != null)
                    {
                        if (propInfo.CanWrite)
                        {
                            propInfo.SetValue(instance, item.Dock, null);
                        }
                    }
                }
                catch (Exception)
                {
                }
 
                propInfo = type.GetProperty("HeaderText");
                if (propInfo != null)
                {
                    propInfo.SetValue(instance, item.HeaderText, null);
                }
 
                propInfo = type.GetProperty("ToolTip");
                if (propInfo != null)
                {
                    propInfo.SetValue(instance, item.ToolTip, null);
                }
 
                propInfo = type.GetProperty("ToolTipText");
                if (propInfo != null)
                {
                    propInfo.SetValue(instance, item.ToolTipText, null);
                }
 
                propInfo = type.GetProperty("InvalidValueText");
                if (propInfo != null)
                {
                    propInfo.SetValue(instance, item.InvalidValueText, null);
                }
 
                propInfo = type.GetProperty("OutOfRangeErrorText");
                if (propInfo != null)
                {
                    propInfo.SetValue(instance, item.OutOfRangeErrorText, null);
                }
 
                propInfo = type.GetProperty("Visible");
                if (propInfo != null)
                {
                    // Visible is only ever set to false and ReadOnly only to true, so instances
                    // keep their defaults unless the resource said otherwise.
                    if (!item.Visible)
                    {
                        propInfo.SetValue(instance, item.Visible, null);
                    }
                }

                propInfo = type.GetProperty("ReadOnly");
                if (propInfo != null)
                {
                    if (item.ReadOnly)
                    {
                        propInfo.SetValue(instance, item.ReadOnly, null);
                    }
                }

                propInfo = type.GetProperty("ZOrder");
                if (propInfo != null)
                {
                    propInfo.SetValue(instance, item.ZOrder, null);
                }
 
                propInfo = type.GetProperty("AutoSize");
                if (propInfo != null)
                {
                    propInfo.SetValue(instance, item.AutoSize, null);
                }
 
                propInfo = type.GetProperty("TabIndex");
                if (propInfo != null)
                {
                    propInfo.SetValue(instance, item.TabIndex, null);
                }

                propInfo = type.GetProperty("Orientation");
                if (propInfo != null)
                {
                    if (propInfo.CanWrite)
                    {
                        propInfo.SetValue(instance, item.Orientation, null);
                    }
                }
 
                propInfo = type.GetProperty("Alignment");
                if (propInfo != null)
                {
                    propInfo.SetValue(instance, item.Alignment, null);
                }
 
                propInfo = type.GetProperty("TextAlign");
                // TextAlign keeps the type's default when no value was read, since
                // ContentAlignment has no member equal to 0.
                if (propInfo != null && item.TextAlign != 0)
                {
                    propInfo.SetValue(instance, item.TextAlign, null);
                }

                propInfo = type.GetProperty("Windows.Forms.RightToLeft");
                if (propInfo != null)
                {
                    propInfo.SetValue(instance, (_isRightToLeft) ? RightToLeft.Yes : item.RightToLeft, null);
                }

                propInfo = type.GetProperty("RightToLeftLayout");
                // RightToLeftLayout is turned on for right-to-left languages, or when the form
                // itself set it.
                if (propInfo != null)
                {
                    propInfo.SetValue(instance, (_isRightToLeft || item.RightToLeftLayout), null);
                }
 
                // Assigned last, so an item whose type lacks Location keeps a null Object, and the
                // writers treat it as a plain string item.
                item.Object = instance;
            }
        }

        /// <summary>
        /// Add controls to designer Display form
        /// </summary>
        void AddControlToParent()
        {
            // Items with no recorded parent are collected here and handled after all parented
            // controls.
            List<FormItem> hiddenParents = new List<FormItem>();

            foreach (FormItem formItem in _formItemList)
            {
                if (formItem.Object != null)
                {
                    System.Windows.Forms.Control control = formItem.Object as System.Windows.Forms.Control;

                    if (formItem.Parent != null)
                    {
                        System.Windows.Forms.Control parentControl = FindParent(formItem.Parent);
                        if (parentControl != null)
                        {
                            try
                            {
                                // handle tabpage only for now, other group controls may have the same behavior
                                if (_isRightToLeft)
                                {
                                    // In right-to-left mode, a control inside a group box, tab
                                    // page, user control, library GroupBox or panel is mirrored at
                                    // once: parent width 300, Left 20 and width 100 give Left 180.
                                    // The tag stops HandleRightToLeft from flipping it again.
                                    System.Windows.Forms.GroupBox groupBox = parentControl as System.Windows.Forms.GroupBox;
                                    System.Windows.Forms.TabPage tabPage = parentControl as System.Windows.Forms.TabPage;
                                    System.Windows.Forms.UserControl usercControl = parentControl as System.Windows.Forms.UserControl;
                                    LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox newGroupPox =
                                        parentControl as LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox;
                                    System.Windows.Forms.Panel panel = parentControl as System.Windows.Forms.Panel;

                                    if (groupBox != null || tabPage != null || usercControl != null || newGroupPox != null || panel != null)
                                    {
                                        control.Left = parentControl.Width - (control.Left +  control.Width);
                                        control.Tag = _strMirrored;
                                    }
                                }

                                // The control is registered with the designer container before
                                // being added to its parent, then placed at the child index parsed
                                // from its ZOrder entry. A ZOrder that is not an integer is
                                // logged, but the control stays added.
                                _designerSurface.ComponentContainer.Add(control, control.Name);
                                parentControl.Controls.Add(control);
                                parentControl.Controls.SetChildIndex(control, int.Parse(formItem.ZOrder, CultureInfo.InvariantCulture));
                            }
                            catch (Exception ex)
                            {
                                Utilities.XFTrace(_traceSwitch, TraceLevel.Error, "AddControlToParent: ", ex.Message);
                            }
                        }
                    }
                    else
                    {
                        hiddenParents.Add(formItem);
                    }
                }
            }

            // else add the control to the Display form
            foreach (FormItem formItem in hiddenParents)
            {
                // Parentless controls go on the designer root unless they are top-level, tab
                // pages, or the root itself.
                if (!formItem.TopLevel && formItem.Type.Name != "TabPage")
                {
                    System.Windows.Forms.Control control = formItem.Object as System.Windows.Forms.Control;
                    if (control.Name != "$this")
                    {
                        _displayForm.Controls.Add(control);
                        _designerSurface.ComponentContainer.Add(control, control.Name);
                    }
                }
            }
        }

        void HandleRightToLeft(System.Windows.Forms.Control container, bool topMost)
        {
            // Mirrors controls horizontally inside their container, setting Left to the container
            // width minus the right edge, for example 500 - (10 + 100) = 390. At the top level
            // each direct child is mirrored once. Container-type children also get their own
            // children mirrored, and the method recurses with topMost false so deeper containers
            // are handled the same way.
            foreach (System.Windows.Forms.Control control in container.Controls)
            {
                if (topMost)
                {
                    if (string.Compare((string)control.Tag, _strMirrored) != 0)
                    {
                        control.Left = container.Width - (control.Left + control.Width);
                        control.Tag = _strMirrored;
                    }
                    // Control's location depends on its parent's individual control layout that raises RightToLeftChanged event
                    else if (IsAutoSize(control))
                    {
                        RightToLeftHandleAutoSize(control);
                    }
                    
                }

                if (   control is System.Windows.Forms.GroupBox
                    || control is System.Windows.Forms.TabPage
                    || control is System.Windows.Forms.UserControl
                    || control is LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox
                    || control is System.Windows.Forms.Panel)
                {
                    foreach (System.Windows.Forms.Control childControl in control.Controls)
                    {
                        if (string.Compare((string)childControl.Tag, _strMirrored) != 0)
                        {
                            childControl.Left = control.Width - (childControl.Left + childControl.Width);
                            childControl.Tag = _strMirrored;
                        }
                        // Control's location depends on its parent's individual control layout that raises RightToLeftChanged event
                        else if (IsAutoSize(childControl))
                        {
                            RightToLeftHandleAutoSize(childControl);
                        }
                    }
                }

                if (control.Controls.Count > 0)
                {
                    HandleRightToLeft(control, false);
                }
            }
        }

        void RightToLeftHandleAutoSize(System.Windows.Forms.Control control)
        {
            // Repositions an already mirrored AutoSize control from its native X and its current
            // width, because the width may have changed with the new text. Parent 400, native X 20
            // and width 120 give Left 260.
            FormItem formItem = FindFormItem(control.Name);
            if (formItem != null)
            {
                control.Left = control.Parent.Width - (formItem.Location.X + control.Width);
            }
        }

        /// <summary>
        /// Update form using new culture data
        /// </summary>
        /// <param name="strResXFile"></param>
        void UpdateForm(string strResXFile)
        {
            // Applies one culture .resx to the form. String entries also fill the matching grid
            // rows, and each entry updates the matching item or control; entries for unknown
            // components are skipped.
            ResXResourceReader reader = null;

            try
            {
                // Set before reading, so that a later language without a file restores the native
                // values.
                _reloadNeeded = true;

                reader = new ResXResourceReader(strResXFile);

                DataRow dataRow;
                FormItem formItem = null;
                IDictionaryEnumerator enumData = reader.GetEnumerator();

                if (!enumData.MoveNext())
                {
                    reader.Close();
                    return;
                }

                do
                {
                    if (enumData.Value != null)
                    {
                        Type type = enumData.Value.GetType();
                        
                        string itemKey = enumData.Key.ToString();

                        // check if name exclude
                        int localizableIndex = itemKey.IndexOf(">>");
                        if (localizableIndex == 0)
                        {
                            // ignored subform
                            itemKey = itemKey.Remove(0, 2);
                        }
                        
                        // Grid rows are looked up by the full original key, so bookkeeping keys
                        // never match a row.
                        if (!_skipUI && type.Name == "String" && localizableIndex < 0)
                        {
                            // preserve > comments > value
                            dataRow = FindDataRow(enumData.Key.ToString());
                            if (dataRow != null)
                            {
                                dataRow[_columnSelectedLanguage] = enumData.Value.ToString();
                            }
                        }

                        string[] components = itemKey.Split('.');

                        if (formItem != null)
                        {
                            if (formItem.Name != components[0])
                            {
                                formItem = FindFormItem(components[0]);
                            }
                        }
                        else
                        {
                            formItem = FindFormItem(components[0]);
                        }

                        if (formItem != null)
                        {
                            System.Windows.Forms.Control control = formItem.Object as System.Windows.Forms.Control;

                            // Items without a control only hold strings. Their current values are
                            // updated so the writers see them as changed.
                            if (control == null)
                            {
                                if (components.Length > 1)
                                {
                                    string data = enumData.Value.ToString();
                                    if (components[1] == "HeaderText")
                                    {
                                        formItem.HeaderText = data;
                                    }
                                    else if (components[1] == "Text")
                                    {
                                        formItem.Text = data;
                                    }
                                    else if (components[1] == "ToolTipText")
                                    {
                                        formItem.ToolTipText = data;
                                    }
                                    else if (components[1] == "InvalidValueText")
                                    {
                                        formItem.InvalidValueText = data;
                                    }
                                    else if (components[1] == "OutOfRangeErrorText")
                                    {
                                        formItem.OutOfRangeErrorText = data;
                                    }
                                    else if (components[1].Contains("Items"))
                                    {
                                        SetNewItemValue(formItem, components[1], enumData.Value.ToString());
                                    }
                                }
                            }
                            else
                            {
                                // A location from the file replaces the control's position and
                                // clears its mirrored tag, so the mirroring that follows in
                                // OpenSelectedResXFile flips it again.
                                if (type == typeof(Point))
                                {
                                    control.Location = (Point)enumData.Value;
                                    if (_isRightToLeft && string.Compare((string)control.Tag, _strMirrored) == 0)
                                    {
                                        control.Tag = null;
                                    }
                                }
                                else if (components[1] == "Size" || components[1] == "ClientSize")
                                {
                                    control.Size = (Size)enumData.Value;
                                }
                                else if (components[1] == "Text")
                                {
                                    control.Text = (string)enumData.Value;
                                }
                                else if (components[1] == "ToolTip")
                                {
                                    formItem.ToolTip = (string)enumData.Value;
                                }
                                else if (components[1] == "ToolTipText")
                                {
                                    formItem.ToolTipText = (string)enumData.Value;
                                }
                                else if (components[1].Contains("Items"))
                                {
                                    SetNewItemValue(formItem, components[1], enumData.Value.ToString());
                                }

                                // When a culture file leaves a control's text empty, the native
                                // text is put back, except on WebBrowser controls.
                                if (!(control is System.Windows.Forms.WebBrowser) && string.IsNullOrEmpty(control.Text))
                                {
                                    control.Text = formItem.Text;
                                }
                            }
                        }
                    }
                }
                while (enumData.MoveNext());

                if (reader != null)
                {
                    reader.Close();
                    reader = null;
                }
            }
            catch (ArgumentException ex)
            {
                // A malformed file raises ArgumentException from the reader. The message is logged
                // and shown, and the reader is closed.
                string message = ex.Message;
                Utilities.XFTrace(_traceSwitch, TraceLevel.Error, "UpdateForm: ", message);

                MessageBoxOptions options = new MessageBoxOptions();
                if (_isRightToLeft)
                {
                    options = System.Windows.Forms.MessageBoxOptions.RightAlign | System.Windows.Forms.MessageBoxOptions.RtlReading;
                }

                System.Windows.Forms.MessageBox.Show(message, Properties.Resources.XmlException,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning,
                    MessageBoxDefaultButton.Button1, options);

                if (reader != null)
                {
                    reader.Close();
                }
            }
        }

        System.Windows.Forms.Control FindParent(string strParent)
        {
            // Resolves a Parent value such as splitContainer1.Panel2 to the control that children
            // are added to: the designer root for the root or top-level items, a SplitContainer's
            // panel for Panel1 or Panel2, a ToolStripContainer's content panel, or otherwise the
            // item's own control. Unknown names and other panel names give null.
            string[] names = strParent.Split('.');
            foreach (FormItem formItem in _formItemList)
            {
                if (formItem.Name == names[0])
                {
                    if (formItem.TopLevel || formItem.Name == "$this")
                    {
                        return(_displayForm);
                    }

                    if (names.Length > 1 && formItem.Object is System.Windows.Forms.SplitContainer)
                    {
                        System.Windows.Forms.SplitContainer splitControl = formItem.Object as System.Windows.Forms.SplitContainer;
                        switch (names[1])
                        {
                            case ("Panel1"):
                            {
                                return (splitControl.Panel1);
                            }
                            case ("Panel2"):
                            {
                                return(splitControl.Panel2);
                            }
                            default:
                            {
                                return(null);
                            }
                        }
                    }

                    if (formItem.Object is System.Windows.Forms.ToolStripContainer)
                    {
                        return(((System.Windows.Forms.ToolStripContainer)formItem.Object).ContentPanel);
                    }

                    return(formItem.Object as System.Windows.Forms.Control);
                }
            }
            return(null);
        }

        bool IsTopLevel(System.Windows.Forms.Control control)
        {
            // True for the root instance, for any control with exactly the root's size, and for a
            // control whose TopLevel property is true. OnSelectionChanged ignores selections of
            // such controls.
            if (_topMostControl == control)
            {
                return(true);
            }

            if (_topMostControl != null && _topMostControl.Size == control.Size)
            {
                return(true);
            }

            PropertyInfo propInfo = control.GetType().GetProperty("TopLevel");

            if (propInfo != null && (bool)propInfo.GetValue(control, null))
            {
                return(true);
            }

            return(false);
        }

        FormItem FindFormItem(string name)
        {
            // Returns the first item with exactly this name, or null.
            for (int i = 0; i < _formItemList.Count; ++i)
            {
                if (_formItemList[i].Name == name)
                {
                    return(_formItemList[i]);
                }
            }
            return (null);
        }

        FormItem FindFormItem(object control)
        {
            // Returns the item whose instance is this exact object, or null for a null argument or
            // no match.
            if (control == null) return null;

            for (int i = 0; i < _formItemList.Count; ++i)
            {
                if (_formItemList[i].Object == control)
                {
                    return (_formItemList[i]);
                }
            }

            return (null);
        }

        void SetNewItemValue(FormItem formItem, string item, string newString)
        {
            // Updates the current value of the item pair with the parsed index and leaves the
            // baseline in OldItems untouched, so WriteItems sees the change. Unparseable suffixes
            // and unknown indexes change nothing.
            int itemIndex = GetItemIndex(item);
            if (itemIndex >= 0)
            {
                for (int i = 0; i < formItem.Items.Count; ++i)
                {
                    ItemPair pair = formItem.Items[i];
                    if (pair.Index == itemIndex)
                    {
                        pair.Value = newString;
                        break;
                    }
                }
            }
        }

        void ClearTranslationColumn()
        {
            // Clears the translation cells through the grid rows, then sets every control's text
            // back to its native text, ignoring errors from controls that reject it.
            DataGridViewRowCollection dataGridViewRows = _datagridView.Rows;
            for (int i = 0; i < dataGridViewRows.Count; ++i)
            {
                dataGridViewRows[i].Cells[_columnSelectedLanguage].Value = string.Empty;
            }

            foreach (FormItem formItem in _formItemList)
            {
                System.Windows.Forms.Control control = formItem.Object as System.Windows.Forms.Control;
                if (control != null && control.Text != formItem.OldText)
                {
                    try
                    {
                        control.Text = formItem.OldText;
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        void RemoveFormAndDataSet(bool isForm)
        {
            // Clears all table rows. For forms it also empties the item list, disposes the
            // designer and disables the location, size, Visible and ReadOnly toolbar items.
            _resXDataSet.Clear();

            if (isForm)
            {                
                // remove Control objects and Designer surface
                this._formItemList.Clear();
                ClearDisplayFormAndContainer();

                SetLocationSizeTextBoxes(false);
                EnableVisibleReadOnlyUI(false, null);
            }
        }

        void ClearDisplayFormAndContainer()
        {
            // Disposes the designer surface, its root control and its host when a surface exists;
            // any error is only logged.
            try
            {
                if (_designerSurface != null)
                {
                    _designerSurface.Dispose();

                    _displayForm.Dispose();
                    _hostControl.Dispose();
                }
            }
            catch (Exception ex)
            {
                Utilities.XFTrace(_traceSwitch, TraceLevel.Error, "ClearDisplayFormAndContainer: ", ex.Message);
            }
        }

        static bool IsAutoSize(System.Windows.Forms.Control control)
        {
            // Reads a boolean AutoSize property by reflection; types without one count as not
            // AutoSize.
            PropertyInfo propInfo = control.GetType().GetProperty("AutoSize");
            return (propInfo != null && (bool)propInfo.GetValue(control, null));
        }

        DialogResult AskForSave(bool bCancel)
        {
            // Prompts only when a language is selected; otherwise it returns No without asking.
            // bCancel adds a Cancel button. Yes saves at once, and Cancel re-arms _needVerify
            // because the edits are still pending.
            if (tsComboBoxLanguage.SelectedIndex >= 0)
            {
                _needVerify = false;
                MessageBoxOptions options = new MessageBoxOptions();
                if (_isRightToLeft)
                {
                    options = System.Windows.Forms.MessageBoxOptions.RightAlign | System.Windows.Forms.MessageBoxOptions.RtlReading;
                }

                MessageBoxButtons buttons = bCancel ? MessageBoxButtons.YesNoCancel : MessageBoxButtons.YesNo;
                DialogResult returnCode = System.Windows.Forms.MessageBox.Show(Properties.Resources.SaveIt, Properties.Resources.SaveChange,
                    buttons, MessageBoxIcon.Question,
                    MessageBoxDefaultButton.Button1, options);
                if (returnCode == DialogResult.Yes)
                {
                    DoSave();
                }
                else if (returnCode == DialogResult.Cancel)
                {
                    _needVerify = true;
                }
                return(returnCode);
            }

            return (DialogResult.No);
        }

        void DoSave()
        {
            // EndEdit commits a cell still being edited, so its change reaches the table and sets
            // _dirty before the check below.
            _datagridView.EndEdit();

            // There are four save paths. Runtime mode emits a satellite DLL for forms and string
            // tables alike. Design mode writes the form or the string .resx, which may also emit a
            // DLL through WriteFormResXToDll.
            if (_dirty && tsComboBoxLanguage.SelectedIndex >= 0)
            {
                if (_isForm)
                {
                    // save to to .dll
                    if (_isRuntime)
                    {
                        WriteResDllFile();
                    }
                    else
                    {
                        WriteFormResXFile();
                    }
                }
                else
                {
                    // save to to .dll
                    if (_isRuntime)
                    {
                        WriteResDllFile();
                    }
                    else
                    {
                        WriteResXFile();
                    }
                }
            }

            // Save is disabled and the file counts as clean even when nothing was written.
            SetSaveButton(false);
            _dirty = false;
        }

        /// <summary>
        /// Get the target ResX file name
        /// </summary>
        /// <returns></returns>
        string GetTargetResXFileName()
        {
            // Builds the culture file name from the neutral path: the path is lowercased, then
            // .resx is replaced by .<culture>.resx. C:\P\Main.resx with fr-FR gives
            // c:\p\main.fr-FR.resx. Returns null without an open file or a selected language.
            if (_currentFile == null) return null;

            string targetFile = _currentFile;

            // get the selected culture
            if (tsComboBoxLanguage.SelectedIndex >= 0)
            {
                string culture = (tsComboBoxLanguage.SelectedItem as LanguageInfo).Culture.ToString();

                return targetFile.ToLower().Replace(".resx", "." + culture + ".resx");
            }

            return null;
        }

        /// <summary>
        /// Get the parent culture's target ResX file name
        /// </summary>
        /// <returns></returns>
        string GetTargetParentResXFileName()
        {
            // Same construction with the parent culture, so fr-FR gives c:\p\main.fr.resx. A
            // culture name without a dash has no parent and gives null.
            if (_currentFile == null) return null;

            string targetFile = _currentFile;

            // get the selected culture
            if (tsComboBoxLanguage.SelectedIndex >= 0)
            {
                string culture = (tsComboBoxLanguage.SelectedItem as LanguageInfo).Culture.ToString();
                culture = GetParentCulture(culture);
                if (culture != null)
                {
                    return targetFile.ToLower().Replace(".resx", "." + culture + ".resx");
                }
            }

            return null;
        }

        /// <summary>
        /// When the file exists and is read-only, all of its attributes are reset to Normal; a
        /// missing file is ignored.
        /// </summary>
        static void RemoveReadOnly(string path)
        {
            // check if file is readonly
            if (File.Exists(path) && (File.GetAttributes(path) & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
            {
                // remove readonly flag
                File.SetAttributes(path, FileAttributes.Normal);
            }
        }

        void CleanUndoRedo()
        {
            // Empties both undo stacks, then disables the buttons to match.
            _undoObject.Reset();
            
            ResetUndoRedoButtons();
        }

        void ResetUndoRedoButtons()
        {
            // Enables undo and redo according to what the undo object can currently do.
            SetUndoButton(_undoObject.CanUndo);
            SetRedoButton(_undoObject.CanRedo);
        }

        void SetUndoButton(bool enable)
        {
            // Keeps the toolbar button and the menu item in step.
            tsButtonUndo.Enabled = enable;
            undoToolStripMenuItem.Enabled = enable;
        }

        void SetRedoButton(bool enable)
        {
            tsButtonRedo.Enabled = enable;
            redoToolStripMenuItem.Enabled = enable;
        }

        void SetSaveButton(bool enable)
        {
            // Enables or disables save in both the toolbar and the menu; enabling also re-arms the
            // language-combo prompt.
            tsButtonSave.Enabled = enable;
            saveToolStripMenuItem.Enabled = enable;

            if (enable)
            {
                _needVerify = true;
            }
        }

        void SetImportExportButton(bool enable)
        {
            // Set button visible
            tsButtonLoad.Visible = enable;
            tsButtonImport.Visible = enable;
            tsButtonExport.Visible = enable;
            importToolStripMenuItem.Visible = enable;
            exportToolStripMenuItem.Visible = enable;
            loadToolStripMenuItem.Visible = enable;
            optionToolStripMenuItem.Visible = enable;
            buildAllToolStripMenuItem.Visible = enable;
            toolStripSeparator8.Visible = enable;
        }

        void SetupRightToLeft(bool rtl)
        {
            // Acts only when the direction changes. The loaded form and rows are discarded first,
            // because the controls were built and mirrored for the old direction. Then the editor,
            // the designer pane and the tree switch direction.
            if (_isRightToLeft != rtl)
            {
                RemoveFormAndDataSet(_isForm);

                _isRightToLeft = rtl;
                RightToLeft = (_isRightToLeft) ? RightToLeft.Yes : RightToLeft.No;
                splitContainer2.RightToLeft = RightToLeft;
                splitContainer2.Panel1.RightToLeft = RightToLeft;
                treeView.RightToLeft = RightToLeft;
                treeView.RightToLeftLayout = rtl;
                
                // The status label is emptied because the file it named has been discarded. The
                // language combo, next, follows the running UI culture rather than the edited
                // language.
                toolStripStatusLabel1.Text = string.Empty;
                toolStripStatusLabel1.RightToLeft = RightToLeft;
                
                // Always use runtime's left-right setting
                tsComboBoxLanguage.RightToLeft = (CultureInfo.CurrentCulture.TextInfo.IsRightToLeft) ? RightToLeft.Yes : RightToLeft.No; // uses .NET language setting

                // A form view is switched back to the plain grid layout with the comment column
                // visible.
                if (_isForm)
                {
                    _isForm = false;
                    _datagridView.Columns[_columnComment].Visible = true;
                    SetupSplitContainer(_isForm);
                }
            }
        }

        #region Recent Files Menu
        void SetMenuRecentFiles()
        {
            // Mru menus
            _mruMenu = new MruStripMenuInline(fileToolStripMenuItem, recentFilesToolStripMenuItem, new MruStripMenu.ClickedHandler(mruMenuItem_Click), _isRuntime, @"SOFTWARE\LanneDex\ResXEditor\MRU");
        }

        void mruMenuItem_Click(int number, String fileName)
        {
            // Offers to save pending edits, where Cancel aborts, then opens the chosen entry. In
            // runtime mode the entry has the assembly\resource form of _currentFile.
            if (_dirty && AskForSave(true) == DialogResult.Cancel) return;

            _currentFile = fileName;

            OpenFile(fileName);
        }

        #endregion  // Recent Files Menu

        static string GetRootDirectory()
        {
            // Reads the stored root folder from the current-user registry. A missing key, a
            // missing value or a folder that no longer exists all fall back to the application
            // base directory.
            string rootDirectory = null;

            string subKey = @"SOFTWARE\LanneDex\ResXEditor\LoadDirectory";

            Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(subKey);
            if (key != null)
            {
                rootDirectory = (string)key.GetValue("Load");
                if (!Directory.Exists(rootDirectory))
                {
                    rootDirectory = AppDomain.CurrentDomain.BaseDirectory;
                }
            }
            else
            {
                rootDirectory = AppDomain.CurrentDomain.BaseDirectory;
            }

            return (rootDirectory);
        }

        static bool GetSaveResXOnly()
        {
            // Defaults to true. A stored value counts as true only when it reads "True", compared
            // case-insensitively, which is how the options handler's bool ends up once
            // RegistryKey.SetValue stores it as a string.
            bool resXOnly = true;

            string subKey = @"SOFTWARE\LanneDex\ResXEditor\ResXOnly";

            Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(subKey);
            if (key != null)
            {
                resXOnly = string.Compare((string)key.GetValue("ResXOnly"), "True", true) == 0;
            }

            return (resXOnly);
        }

        static void CreateXmlFile(string xmlFile)
        {
            // Writes a new document holding only an XML declaration and an empty Root element, the
            // shape SaveTempDllToNGResetXml appends data elements to.
            XmlDocument xmlDoc = new XmlDocument();

            try
            {
                // Write down the XML declaration
                XmlDeclaration xmlDeclaration = xmlDoc.CreateXmlDeclaration("1.0", null, null);

                // Create the Root element tag
                XmlElement xmlRoot = xmlDoc.CreateElement("Root");

                xmlDoc.InsertBefore(xmlDeclaration, xmlDoc.DocumentElement);
                xmlDoc.AppendChild(xmlRoot);

                xmlDoc.Save(xmlFile);
            }
            catch (XmlException ex)
            {
                Utilities.XFTrace(_traceSwitch, TraceLevel.Error, "CreateXmlFile: ", ex.Message);
            }
        }
        #endregion  // Methods

        #region Window Forms Desinger generated code

        System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            // Disposes the components registered in the designer container, then lets the base
            // class dispose the control and its children.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-generated layout. A ToolStripContainer holds the menu and toolbar at the top,
        /// the status strip with its progress bar at the bottom, and outerSplitContainer in the
        /// middle, with the tree on the left and splitContainer2 on the right. Image list keys are
        /// added in the order the _ico constants expect, and most sizes and texts come from this
        /// control's localized resources.
        /// </summary>
        void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ResEditorControl));
            this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.outerSplitContainer = new System.Windows.Forms.SplitContainer();
            this.treeView = new System.Windows.Forms.TreeView();
            this.treeImageList = new System.Windows.Forms.ImageList(this.components);
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsButtonLoad = new System.Windows.Forms.ToolStripButton();
            this.tsButtonSave = new System.Windows.Forms.ToolStripButton();
            this.tsButtonImport = new System.Windows.Forms.ToolStripButton();
            this.tsButtonExport = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.tsButtonUndo = new System.Windows.Forms.ToolStripButton();
            this.tsButtonRedo = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.tsLabelLanguage = new System.Windows.Forms.ToolStripLabel();
            this.tsComboBoxLanguage = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.tsButtonSearch = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabelLocation = new System.Windows.Forms.ToolStripLabel();
            this.toolStripTextBoxLocation = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripLabelSize = new System.Windows.Forms.ToolStripLabel();
            this.toolStripTextBoxSize = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabelVisible = new System.Windows.Forms.ToolStripLabel();
            this.toolStripComboBoxVisible = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripLabelReadOnly = new System.Windows.Forms.ToolStripLabel();
            this.toolStripComboReadOnly = new System.Windows.Forms.ToolStripComboBox();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.recentFilesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.undoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.redoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.languageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.searchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.optionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.buildAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nextGenResourceEditorHelpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.toolStripContainer1.BottomToolStripPanel.SuspendLayout();
            this.toolStripContainer1.ContentPanel.SuspendLayout();
            this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.outerSplitContainer.Panel1.SuspendLayout();
            this.outerSplitContainer.Panel2.SuspendLayout();
            this.outerSplitContainer.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripContainer1
            // 
            // 
            // toolStripContainer1.BottomToolStripPanel
            // 
            this.toolStripContainer1.BottomToolStripPanel.Controls.Add(this.statusStrip1);
            // 
            // toolStripContainer1.ContentPanel
            // 
            this.toolStripContainer1.ContentPanel.Controls.Add(this.outerSplitContainer);
            resources.ApplyResources(this.toolStripContainer1.ContentPanel, "toolStripContainer1.ContentPanel");
            resources.ApplyResources(this.toolStripContainer1, "toolStripContainer1");
            this.toolStripContainer1.Name = "toolStripContainer1";
            // 
            // toolStripContainer1.TopToolStripPanel
            // 
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.menuStrip1);
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.toolStrip1);
            // 
            // statusStrip1
            // 
            resources.ApplyResources(this.statusStrip1, "statusStrip1");
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripProgressBar1,
            this.toolStripStatusLabel1});
            this.statusStrip1.Name = "statusStrip1";
            // 
            // toolStripProgressBar1
            // 
            this.toolStripProgressBar1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripProgressBar1.Name = "toolStripProgressBar1";
            resources.ApplyResources(this.toolStripProgressBar1, "toolStripProgressBar1");
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            resources.ApplyResources(this.toolStripStatusLabel1, "toolStripStatusLabel1");
            // 
            // outerSplitContainer
            // 
            this.outerSplitContainer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.outerSplitContainer, "outerSplitContainer");
            this.outerSplitContainer.Name = "outerSplitContainer";
            // 
            // outerSplitContainer.Panel1
            // 
            this.outerSplitContainer.Panel1.Controls.Add(this.treeView);
            // 
            // outerSplitContainer.Panel2
            // 
            this.outerSplitContainer.Panel2.Controls.Add(this.splitContainer2);
            // 
            // treeView
            // 
            this.treeView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.treeView, "treeView");
            this.treeView.ImageList = this.treeImageList;
            this.treeView.Name = "treeView";
            this.treeView.StateImageList = this.treeImageList;
            this.treeView.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeView_NodeMouseDoubleClick);
            this.treeView.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeView_BeforeExpand);
            // 
            // treeImageList
            // 
            this.treeImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("treeImageList.ImageStream")));
            this.treeImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.treeImageList.Images.SetKeyName(0, "Folder.ico");
            this.treeImageList.Images.SetKeyName(1, "FolderOpen.ico");
            this.treeImageList.Images.SetKeyName(2, "Strings.ico");
            this.treeImageList.Images.SetKeyName(3, "Form.ico");
            this.treeImageList.Images.SetKeyName(4, "Dll.ico");
            this.treeImageList.Images.SetKeyName(5, "EXE16.ico");
            // 
            // splitContainer2
            // 
            this.splitContainer2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.splitContainer2, "splitContainer2");
            this.splitContainer2.Name = "splitContainer2";
            // 
            // toolStrip1
            // 
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsButtonLoad,
            this.tsButtonSave,
            this.tsButtonImport,
            this.tsButtonExport,
            this.toolStripSeparator5,
            this.tsButtonUndo,
            this.tsButtonRedo,
            this.toolStripSeparator6,
            this.tsLabelLanguage,
            this.tsComboBoxLanguage,
            this.toolStripSeparator7,
            this.tsButtonSearch,
            this.toolStripSeparator9,
            this.toolStripLabelLocation,
            this.toolStripTextBoxLocation,
            this.toolStripLabelSize,
            this.toolStripTextBoxSize,
            this.toolStripSeparator10,
            this.toolStripLabelVisible,
            this.toolStripComboBoxVisible,
            this.toolStripLabelReadOnly,
            this.toolStripComboReadOnly});
            this.toolStrip1.Name = "toolStrip1";
            this.helpProvider1.SetShowHelp(this.toolStrip1, ((bool)(resources.GetObject("toolStrip1.ShowHelp"))));
            // 
            // tsButtonLoad
            // 
            this.tsButtonLoad.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsButtonLoad.Image = global::LanneDex.CrossFire.Tools.ResEditor.Properties.Resources.Load;
            resources.ApplyResources(this.tsButtonLoad, "tsButtonLoad");
            this.tsButtonLoad.Name = "tsButtonLoad";
            this.tsButtonLoad.Click += new System.EventHandler(this.tsButtonLoad_Click);
            // 
            // tsButtonSave
            // 
            this.tsButtonSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsButtonSave.Image = global::LanneDex.CrossFire.Tools.ResEditor.Properties.Resources.Save;
            resources.ApplyResources(this.tsButtonSave, "tsButtonSave");
            this.tsButtonSave.Name = "tsButtonSave";
            this.tsButtonSave.Click += new System.EventHandler(this.tsButtonSave_Click);
            // 
            // tsButtonImport
            // 
            this.tsButtonImport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsButtonImport.Image = global::LanneDex.CrossFire.Tools.ResEditor.Properties.Resources.ImportResources;
            resources.ApplyResources(this.tsButtonImport, "tsButtonImport");
            this.tsButtonImport.Name = "tsButtonImport";
            this.tsButtonImport.Click += new System.EventHandler(this.tsButtonImport_Click);
            // 
            // tsButtonExport
            // 
            this.tsButtonExport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsButtonExport.Image = global::LanneDex.CrossFire.Tools.ResEditor.Properties.Resources.ExportResources;
            resources.ApplyResources(this.tsButtonExport, "tsButtonExport");
            this.tsButtonExport.Name = "tsButtonExport";
            this.tsButtonExport.Click += new System.EventHandler(this.tsButtonExport_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            // 
            // tsButtonUndo
            // 
            this.tsButtonUndo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsButtonUndo.Image = global::LanneDex.CrossFire.Tools.ResEditor.Properties.Resources.Undo;
            resources.ApplyResources(this.tsButtonUndo, "tsButtonUndo");
            this.tsButtonUndo.Name = "tsButtonUndo";
            this.tsButtonUndo.Click += new System.EventHandler(this.tsButtonUndo_Click);
            // 
            // tsButtonRedo
            // 
            this.tsButtonRedo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsButtonRedo.Image = global::LanneDex.CrossFire.Tools.ResEditor.Properties.Resources.Redo;
            this.tsButtonRedo.Name = "tsButtonRedo";
            resources.ApplyResources(this.tsButtonRedo, "tsButtonRedo");
            this.tsButtonRedo.Click += new System.EventHandler(this.tsButtonRedo_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
            // 
            // tsLabelLanguage
            // 
            this.tsLabelLanguage.Name = "tsLabelLanguage";
            resources.ApplyResources(this.tsLabelLanguage, "tsLabelLanguage");
            // 
            // tsComboBoxLanguage
            // 
            resources.ApplyResources(this.tsComboBoxLanguage, "tsComboBoxLanguage");
            this.tsComboBoxLanguage.AutoToolTip = true;
            this.tsComboBoxLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tsComboBoxLanguage.Name = "tsComboBoxLanguage";
            this.tsComboBoxLanguage.Sorted = true;
            this.tsComboBoxLanguage.SelectedIndexChanged += new System.EventHandler(this.tsComboBoxLanguage_SelectedIndexChanged);
            this.tsComboBoxLanguage.Click += new System.EventHandler(this.tsComboBoxLanguage_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            resources.ApplyResources(this.toolStripSeparator7, "toolStripSeparator7");
            // 
            // tsButtonSearch
            // 
            this.tsButtonSearch.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsButtonSearch.Image = global::LanneDex.CrossFire.Tools.ResEditor.Properties.Resources.Search;
            resources.ApplyResources(this.tsButtonSearch, "tsButtonSearch");
            this.tsButtonSearch.Name = "tsButtonSearch";
            this.tsButtonSearch.Click += new System.EventHandler(this.tsButtonSearch_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            resources.ApplyResources(this.toolStripSeparator9, "toolStripSeparator9");
            // 
            // toolStripLabelLocation
            // 
            this.toolStripLabelLocation.Name = "toolStripLabelLocation";
            resources.ApplyResources(this.toolStripLabelLocation, "toolStripLabelLocation");
            // 
            // toolStripTextBoxLocation
            // 
            resources.ApplyResources(this.toolStripTextBoxLocation, "toolStripTextBoxLocation");
            this.toolStripTextBoxLocation.Name = "toolStripTextBoxLocation";
            this.toolStripTextBoxLocation.Leave += new System.EventHandler(this.toolStripTextBoxLocation_Leave);
            // 
            // toolStripLabelSize
            // 
            this.toolStripLabelSize.Name = "toolStripLabelSize";
            resources.ApplyResources(this.toolStripLabelSize, "toolStripLabelSize");
            // 
            // toolStripTextBoxSize
            // 
            resources.ApplyResources(this.toolStripTextBoxSize, "toolStripTextBoxSize");
            this.toolStripTextBoxSize.Name = "toolStripTextBoxSize";
            this.toolStripTextBoxSize.Leave += new System.EventHandler(this.toolStripTextBoxSize_Leave);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            resources.ApplyResources(this.toolStripSeparator10, "toolStripSeparator10");
            // 
            // toolStripLabelVisible
            // 
            this.toolStripLabelVisible.Name = "toolStripLabelVisible";
            resources.ApplyResources(this.toolStripLabelVisible, "toolStripLabelVisible");
            // 
            // toolStripComboBoxVisible
            // 
            this.toolStripComboBoxVisible.Name = "toolStripComboBoxVisible";
            resources.ApplyResources(this.toolStripComboBoxVisible, "toolStripComboBoxVisible");
            // 
            // toolStripLabelReadOnly
            // 
            this.toolStripLabelReadOnly.Name = "toolStripLabelReadOnly";
            resources.ApplyResources(this.toolStripLabelReadOnly, "toolStripLabelReadOnly");
            // 
            // toolStripComboReadOnly
            // 
            this.toolStripComboReadOnly.Name = "toolStripComboReadOnly";
            resources.ApplyResources(this.toolStripComboReadOnly, "toolStripComboReadOnly");
            // 
            // menuStrip1
            // 
            resources.ApplyResources(this.menuStrip1, "menuStrip1");
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.editToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Name = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.loadToolStripMenuItem,
            this.saveToolStripMenuItem,
            this.importToolStripMenuItem,
            this.exportToolStripMenuItem,
            this.toolStripSeparator1,
            this.recentFilesToolStripMenuItem,
            this.toolStripSeparator2,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            resources.ApplyResources(this.fileToolStripMenuItem, "fileToolStripMenuItem");
            // 
            // loadToolStripMenuItem
            // 
            this.loadToolStripMenuItem.Image = global::LanneDex.CrossFire.Tools.ResEditor.Properties.Resources.Load;
            this.loadToolStripMenuItem.Name = "loadToolStripMenuItem";
            resources.ApplyResources(this.loadToolStripMenuItem, "loadToolStripMenuItem");
            this.loadToolStripMenuItem.Click += new System.EventHandler(this.loadToolStripMenuItem_Click);
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Image = global::LanneDex.CrossFire.Tools.ResEditor.Properties.Resources.Save;
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            resources.ApplyResources(this.saveToolStripMenuItem, "saveToolStripMenuItem");
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            // 
            // importToolStripMenuItem
            // 
            this.importToolStripMenuItem.Image = global::LanneDex.CrossFire.Tools.ResEditor.Properties.Resources.ImportResources;
            this.importToolStripMenuItem.Name = "importToolStripMenuItem";
            resources.ApplyResources(this.importToolStripMenuItem, "importToolStripMenuItem");
            this.importToolStripMenuItem.Click += new System.EventHandler(this.importToolStripMenuItem_Click);
            // 
            // exportToolStripMenuItem
            // 
            this.exportToolStripMenuItem.Image = global::LanneDex.CrossFire.Tools.ResEditor.Properties.Resources.ExportResources;
            this.exportToolStripMenuItem.Name = "exportToolStripMenuItem";
            resources.ApplyResources(this.exportToolStripMenuItem, "exportToolStripMenuItem");
            this.exportToolStripMenuItem.Click += new System.EventHandler(this.exportToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // recentFilesToolStripMenuItem
            // 
            this.recentFilesToolStripMenuItem.Name = "recentFilesToolStripMenuItem";
            resources.ApplyResources(this.recentFilesToolStripMenuItem, "recentFilesToolStripMenuItem");
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            resources.ApplyResources(this.exitToolStripMenuItem, "exitToolStripMenuItem");
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // editToolStripMenuItem
            // 
            this.editToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.undoToolStripMenuItem,
            this.redoToolStripMenuItem,
            this.toolStripSeparator3,
            this.languageToolStripMenuItem,
            this.toolStripSeparator4,
            this.searchToolStripMenuItem,
            this.toolStripSeparator8,
            this.optionToolStripMenuItem,
            this.buildAllToolStripMenuItem});
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            resources.ApplyResources(this.editToolStripMenuItem, "editToolStripMenuItem");
            // 
            // undoToolStripMenuItem
            // 
            this.undoToolStripMenuItem.Image = global::LanneDex.CrossFire.Tools.ResEditor.Properties.Resources.Undo;
            this.undoToolStripMenuItem.Name = "undoToolStripMenuItem";
            resources.ApplyResources(this.undoToolStripMenuItem, "undoToolStripMenuItem");
            this.undoToolStripMenuItem.Click += new System.EventHandler(this.undoToolStripMenuItem_Click);
            // 
            // redoToolStripMenuItem
            // 
            this.redoToolStripMenuItem.Image = global::LanneDex.CrossFire.Tools.ResEditor.Properties.Resources.Redo;
            this.redoToolStripMenuItem.Name = "redoToolStripMenuItem";
            resources.ApplyResources(this.redoToolStripMenuItem, "redoToolStripMenuItem");
            this.redoToolStripMenuItem.Click += new System.EventHandler(this.redoToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // languageToolStripMenuItem
            // 
            this.languageToolStripMenuItem.Name = "languageToolStripMenuItem";
            resources.ApplyResources(this.languageToolStripMenuItem, "languageToolStripMenuItem");
            this.languageToolStripMenuItem.Click += new System.EventHandler(this.languageToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // searchToolStripMenuItem
            // 
            this.searchToolStripMenuItem.Image = global::LanneDex.CrossFire.Tools.ResEditor.Properties.Resources.Search;
            this.searchToolStripMenuItem.Name = "searchToolStripMenuItem";
            resources.ApplyResources(this.searchToolStripMenuItem, "searchToolStripMenuItem");
            this.searchToolStripMenuItem.Click += new System.EventHandler(this.searchToolStripMenuItem_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            resources.ApplyResources(this.toolStripSeparator8, "toolStripSeparator8");
            // 
            // optionToolStripMenuItem
            // 
            this.optionToolStripMenuItem.Name = "optionToolStripMenuItem";
            resources.ApplyResources(this.optionToolStripMenuItem, "optionToolStripMenuItem");
            this.optionToolStripMenuItem.Click += new System.EventHandler(this.optionToolStripMenuItem_Click);
            // 
            // buildAllToolStripMenuItem
            // 
            this.buildAllToolStripMenuItem.Name = "buildAllToolStripMenuItem";
            resources.ApplyResources(this.buildAllToolStripMenuItem, "buildAllToolStripMenuItem");
            this.buildAllToolStripMenuItem.Click += new System.EventHandler(this.buildAllToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.nextGenResourceEditorHelpToolStripMenuItem,
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            resources.ApplyResources(this.helpToolStripMenuItem, "helpToolStripMenuItem");
            // 
            // nextGenResourceEditorHelpToolStripMenuItem
            // 
            this.nextGenResourceEditorHelpToolStripMenuItem.Image = global::LanneDex.CrossFire.Tools.ResEditor.Properties.Resources.Help;
            this.nextGenResourceEditorHelpToolStripMenuItem.Name = "nextGenResourceEditorHelpToolStripMenuItem";
            resources.ApplyResources(this.nextGenResourceEditorHelpToolStripMenuItem, "nextGenResourceEditorHelpToolStripMenuItem");
            this.nextGenResourceEditorHelpToolStripMenuItem.Click += new System.EventHandler(this.nextGenResourceEditorHelpToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            resources.ApplyResources(this.aboutToolStripMenuItem, "aboutToolStripMenuItem");
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // ResEditorControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.toolStripContainer1);
            this.Name = "ResEditorControl";
            this.toolStripContainer1.BottomToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.BottomToolStripPanel.PerformLayout();
            this.toolStripContainer1.ContentPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.PerformLayout();
            this.toolStripContainer1.ResumeLayout(false);
            this.toolStripContainer1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.outerSplitContainer.Panel1.ResumeLayout(false);
            this.outerSplitContainer.Panel2.ResumeLayout(false);
            this.outerSplitContainer.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.ToolStripContainer toolStripContainer1;
        /// <summary>
        /// Left pane holds the resource tree; the right pane holds either splitContainer2 or the
        /// grid directly.
        /// </summary>
        private System.Windows.Forms.SplitContainer outerSplitContainer;
        /// <summary>
        /// Right-hand container for forms, with the designer host in Panel1 and the grid in Panel2;
        /// it is hidden for plain string tables.
        /// </summary>
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem importToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem recentFilesToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripMenuItem undoToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem languageToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem searchToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem nextGenResourceEditorHelpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton tsButtonSave;
        private System.Windows.Forms.ToolStripButton tsButtonImport;
        private System.Windows.Forms.ToolStripButton tsButtonExport;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton tsButtonUndo;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripLabel tsLabelLanguage;
        private System.Windows.Forms.ToolStripComboBox tsComboBoxLanguage;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripButton tsButtonSearch;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.TreeView treeView;
        private System.Windows.Forms.ImageList treeImageList;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripButton tsButtonRedo;
        private System.Windows.Forms.ToolStripMenuItem redoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem loadToolStripMenuItem;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar1;
        private System.Windows.Forms.HelpProvider helpProvider1;
        private System.Windows.Forms.ToolStripButton tsButtonLoad;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripMenuItem optionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem buildAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripLabel toolStripLabelLocation;
        private System.Windows.Forms.ToolStripTextBox toolStripTextBoxLocation;
        private System.Windows.Forms.ToolStripLabel toolStripLabelSize;
        private System.Windows.Forms.ToolStripTextBox toolStripTextBoxSize;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripLabel toolStripLabelVisible;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBoxVisible;
        private System.Windows.Forms.ToolStripLabel toolStripLabelReadOnly;
        private System.Windows.Forms.ToolStripComboBox toolStripComboReadOnly;

        #endregion  // Window Forms Desinger generated code

        #region Event Handlers

        void ResEditorControl_Load(object sender, EventArgs e)
        {
            // Guards against a repeated Load redoing the setup.
            if (_isLoaded) return;

            _isLoaded = true;

            // For setting right to left culture, call this before loading from resource files
            NGResourceMgr rMgr = new NGResourceMgr();
            // The resource manager's direction follows this control's RightToLeft setting.
            rMgr.SetupRightToLeft(RightToLeft == RightToLeft.Yes);

            //to initialize all resource files at the application start-up
            rMgr.InitializeResourceFiles();

            // The help file and keyword come from the application's help folder and are wired to
            // the parent.
            helpProvider1.HelpNamespace = Utility.GetHelpNameSpace("help\\MainHelp.chm");
            Utilities.SetupHelpProvider(this.Parent, _helpKeyword, ref helpProvider1);
            
            // Global initializations
            CleanUpTempFiles();
            
            // Leftover shadow copies have just been removed. The setup steps run next, and the
            // table and language list must exist before any file is opened.
            InitializeTreeView();
            InitializeDataGridView();
            InitializeDataSet();
            InitializeLanguage();
            InitializeControlLibrary();

            // The .resx-only choice persisted by the options dialog.
            _resXOnly = GetSaveResXOnly();
   
            // Read MRU from registry
            SetMenuRecentFiles();

            // Set color
            splitContainer2.Panel1.BackColor = Color.LightGray;

            // Added delayed init
            splitContainer2.Visible = false;
            // The undo object is created before the language dialog below, because choosing a
            // language may open a file that uses it.
            _undoObject = new UndoObject();

            // Set default button status
            SetUndoButton(false);
            SetRedoButton(false);
            SetSaveButton(false);

            // Runtime mode hides the .resx folder commands and reads which resources may edit
            // Visible and ReadOnly.
            if (_isRuntime)
            {
                SetImportExportButton(false);
                ReadSetVisibleList();
            }

            // Setup language
            toolStripProgressBar1.Visible = false;
            // Progress runs from 0 to 100 in steps of 2; the copy and build loops wrap it back to
            // 0.
            toolStripProgressBar1.Minimum = 0;
            toolStripProgressBar1.Maximum = 100;
            toolStripProgressBar1.Step = 2;

            // A language is chosen at startup, and cancelling closes the host form.
            if (selectLanguage() == DialogResult.Cancel)
            {
                exitToolStripMenuItem_Click(sender, e);
            }

            // Closing the host form prompts to save and stores the recent-files list.
            if (this.Parent is System.Windows.Forms.Form)
            {
                (this.Parent as Form).FormClosing += new FormClosingEventHandler(ResEditorControl_FormClosing);
            }

            // Item 0 is True and item 1 is False in both combos, matching the index mapping used
            // by the selection and change handlers. Those handlers are attached only after the
            // items exist.
            this.toolStripComboBoxVisible.Items.Add(Properties.Resources.True);
            this.toolStripComboBoxVisible.Items.Add(Properties.Resources.False);

            this.toolStripComboReadOnly.Items.Add(Properties.Resources.True);
            this.toolStripComboReadOnly.Items.Add(Properties.Resources.False);
            this.toolStripComboBoxVisible.SelectedIndexChanged += new System.EventHandler(this.toolStripComboBoxVisible_SelectedIndexChanged);
            this.toolStripComboReadOnly.SelectedIndexChanged += new System.EventHandler(this.toolStripComboReadOnly_SelectedIndexChanged);
       }

        void ResEditorControl_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Commits any open cell edit, offers to save with Yes or No only, then writes the
            // recent-files list to the registry.
            _datagridView.EndEdit();

            if (_dirty)
            {
                if (AskForSave(false) == DialogResult.Cancel) return;
            }

            // Save MRU to registry
            _mruMenu.SaveToRegistry();
        }

        void loadToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Lets the user pick a new root folder and stores it in the registry key that
            // GetRootDirectory reads. The tree is then rebuilt and the open file's data discarded.
            FolderBrowserDialog openFolderDlg = new FolderBrowserDialog();
            openFolderDlg.SelectedPath = _rootDirectory;
            openFolderDlg.Description = Properties.Resources.LoadResX;

            if (openFolderDlg.ShowDialog() == DialogResult.OK)
            {
                string subKey = @"SOFTWARE\LanneDex\ResXEditor\LoadDirectory";

                Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(subKey, true);
                if (key == null)
                {
                    key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(subKey);
                }

                _rootDirectory = openFolderDlg.SelectedPath;
                key.SetValue("Load", _rootDirectory);
                
                SetupRootNode();
                RemoveFormAndDataSet(_isForm);
            }

            openFolderDlg.Dispose();
        }

        void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Closing the host form raises FormClosing, which handles the save prompt.
            this.Parent.FindForm().Close();
        }

        void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DoSave();
        }

        void importToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.tsButtonImport_Click(sender, e);
        }

        void exportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.tsButtonExport_Click(sender, e);
        }

        void undoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.tsButtonUndo_Click(sender, e);
        }

        void redoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.tsButtonRedo_Click(sender, e);
        }

        void optionToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // The options dialog edits only the .resx-only flag. On OK the flag is kept and stored
            // as a registry value.
            OptionDlg optionDlg = new OptionDlg();
            optionDlg.ResXOnly = _resXOnly;

            if (optionDlg.ShowDialog() == DialogResult.OK)
            {
                _resXOnly = optionDlg.ResXOnly;

                string subKey = @"SOFTWARE\LanneDex\ResXEditor\ResXOnly";

                Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(subKey, true);
                if (key == null)
                {
                    key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(subKey);
                }

                key.SetValue("ResXOnly", _resXOnly);
            }
            optionDlg.Dispose();
        }

        void languageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            selectLanguage();
        }

        DialogResult selectLanguage()
        {
            Form SelectLanguageForm = new SelectLanguageDlg();
            helpProvider1.SetHelpKeyword(SelectLanguageForm, _helpKeyword);
            helpProvider1.SetHelpNavigator(SelectLanguageForm, HelpNavigator.Topic);
            helpProvider1.SetShowHelp(SelectLanguageForm, true);
           
            // The form's Tag carries the current language into the dialog and the chosen one back
            // out.
            SelectLanguageForm.Tag = tsComboBoxLanguage.SelectedItem;
            SelectLanguageForm.ShowDialog();
            DialogResult returnCode = SelectLanguageForm.DialogResult;

            if (returnCode == DialogResult.OK)
            {
                // Pending edits are offered for saving first. Cancel aborts the change and is
                // returned to the caller.
                if (_dirty)
                {
                    returnCode = AskForSave(true);
                    if (returnCode == DialogResult.Cancel) return(returnCode);
                }

                LanguageInfo languageInfo = SelectLanguageForm.Tag as LanguageInfo;
                string language = string.Empty;

                if (languageInfo != null)
                {
                    language = languageInfo.ToString();
                }

                // The combo item is matched by display text. Setting SelectedIndex raises
                // tsComboBoxLanguage_SelectedIndexChanged, which already updates the direction and
                // reloads when the index changed; the calls below repeat those steps.
                for (int i = 0; i < tsComboBoxLanguage.Items.Count; ++i)
                {
                    if (tsComboBoxLanguage.Items[i].ToString() == language)
                    {
                        tsComboBoxLanguage.SelectedIndex = i;
                        break;
                    }
                }

                // Right-to-left setup depends on whether the chosen culture's script runs right to
                // left.
                if (languageInfo.Culture.TextInfo.IsRightToLeft)
                {
                    SetupRightToLeft(true);
                }
                else
                {
                    SetupRightToLeft(false);
                }

                if (_currentFile != null)
                {
                    OpenSelectedCultureFile(_currentFile);
                }
            }

            SelectLanguageForm.Dispose();

            return(returnCode);
        }

        void searchToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.tsButtonSearch_Click(sender, e);
        }

        void nextGenResourceEditorHelpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Help.ShowHelp(this, helpProvider1.HelpNamespace, _helpKeyword);
        }

        void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AboutBox aboutDlg = new AboutBox();
            aboutDlg.ShowDialog();
            aboutDlg.Dispose();
        }

        void tsComboBoxLanguage_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A change event reporting the same index as last time is ignored, including the
            // re-selection done by selectLanguage.
            if (tsComboBoxLanguage.SelectedIndex == _oldLanguageIndex)
            {
                return;
            }

            _oldLanguageIndex = tsComboBoxLanguage.SelectedIndex;

            LanguageInfo languageInfo = tsComboBoxLanguage.SelectedItem as LanguageInfo;
            if (languageInfo != null)
            {
                // The translation column header shows the chosen language, or the generic prompt
                // when the item is not a LanguageInfo.
                if (_datagridView.Columns.Count >= _columnSelectedLanguage)
                {
                    _datagridView.Columns[_columnSelectedLanguage].HeaderText = languageInfo.ToString();
                }
            }
            else
            {
                if (_datagridView.Columns.Count >= _columnSelectedLanguage)
                {
                    _datagridView.Columns[_columnSelectedLanguage].HeaderText = Properties.Resources.SelectLanguage;
                }
            }

            if (languageInfo != null)
            {
                if (languageInfo.Culture.TextInfo.IsRightToLeft)
                {
                    SetupRightToLeft(true);
                }
                else
                {
                    SetupRightToLeft(false);
                }
            }

            // re-open culture selected .ResX file
            if (_currentFile != null)
            {
                // The open file's culture data is re-read for the new language.
                OpenSelectedCultureFile(_currentFile);
            }
        }

        void tsTextBoxTranslation_Click(object sender, EventArgs e)
        {

        }

        void tsButtonLoad_Click(object sender, System.EventArgs e)
        {
            this.loadToolStripMenuItem_Click(sender, e);
        }

        void tsButtonSave_Click(object sender, EventArgs e)
        {
            DoSave();
        }

        void tsButtonImport_Click(object sender, EventArgs e)
        {
            SelectImportExportDirectoryDlg selectDirForm = new SelectImportExportDirectoryDlg(true);
            if (selectDirForm.ShowDialog() == DialogResult.OK)
            {
                ImportResxFiles(selectDirForm.SourceDirectory, selectDirForm.TargetDirectory);
            }
            selectDirForm.Dispose();
        }

        void tsButtonExport_Click(object sender, EventArgs e)
        {
            SelectImportExportDirectoryDlg selectDirForm = new SelectImportExportDirectoryDlg(false);
            if (selectDirForm.ShowDialog() == DialogResult.OK)
            {
                ExportResxFiles(selectDirForm.SourceDirectory, selectDirForm.TargetDirectory);
            }
            selectDirForm.Dispose();
        }

        void tsButtonUndo_Click(object sender, EventArgs e)
        {
            // DoingUndo keeps the grid and designer handlers from recording the restored value as
            // new history. When the undone item is a control, UpdateSelection notifies the change
            // service. Undo marks the file as changed.
            _undoObject.DoingUndo = true;

            object item = _undoObject.Undo();

            if (item is System.Windows.Forms.Control)
            {
                UpdateSelection(item as System.Windows.Forms.Control);
            }

            _undoObject.DoingUndo = false;
            ResetUndoRedoButtons();

            _dirty = true;
            SetSaveButton(true);
        }

        void tsButtonRedo_Click(object sender, EventArgs e)
        {
            // Mirror of undo, using the redo stack.
            _undoObject.DoingUndo = true;

            object item = _undoObject.Redo();

            if (item is System.Windows.Forms.Control)
            {
                UpdateSelection(item as System.Windows.Forms.Control);
            }

            _undoObject.DoingUndo = false;
            ResetUndoRedoButtons();

            _dirty = true;
            SetSaveButton(true);
        }

        void tsComboBoxLanguage_Click(object sender, EventArgs e)
        {
            // Clicking the language combo with unsaved edits asks once, with _needVerify tracking
            // whether the question was already asked.
            if (_needVerify && _dirty)
            {
                AskForSave(true);
            }
        }

        void tsButtonSearch_Click(object sender, EventArgs e)
        {
            Form searchResXDlg = new SearchDlg();

            // Design mode searches from the top visible node's text. Runtime mode uses that node's
            // full path cut before its first double backslash, which FullPath produces after a
            // root text ending in a backslash: C:\App\\Sub becomes C:\App.
            string targetDirectory = treeView.TopNode.Text;
            if (_isRuntime)
            {
                targetDirectory = treeView.TopNode.FullPath;
                if (targetDirectory.IndexOf(@"\\") > 0)
                {
                    targetDirectory = targetDirectory.Substring(0, targetDirectory.IndexOf(@"\\"));
                }
            }

            // The selected culture, the folder and the mode go to the dialog through Tag. On OK,
            // the Tag may carry a form to bring to the front.
            SearchParam searchParam = new SearchParam((tsComboBoxLanguage.SelectedItem as LanguageInfo).Culture, targetDirectory, _isRuntime);

            searchResXDlg.Tag = searchParam;
            searchResXDlg.ShowDialog();

            if (searchResXDlg.DialogResult == DialogResult.OK)
            {
                Form DisplayForm = searchResXDlg.Tag as Form;
                if (DisplayForm != null)
                {
                    DisplayForm.BringToFront();
                }
            }
            searchResXDlg.Dispose();
        }

        void buildAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Emits satellite DLLs for every culture .resx of the selected language under the root
            // folder. DLL output is forced on and grid filling off for the run, and both are
            // restored afterwards. The last file opened by the run is then discarded, since
            // _currentFile now points at it.
            bool oldResXOnly = _resXOnly;
            _resXOnly = false;
            _skipUI = true;
            Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            string culture = (tsComboBoxLanguage.SelectedItem as LanguageInfo).Culture.ToString();
            toolStripProgressBar1.Visible = true;
            toolStripStatusLabel1.Text = string.Empty;
            BuildAllResXs(_rootDirectory, string.Empty, culture);
            toolStripProgressBar1.Visible = false;
            _skipUI = false;
            _resXOnly = oldResXOnly;
            RemoveFormAndDataSet(_isForm);
            _showErrorOnce = false;
            Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// Set while OnSelectionChanged fills the Visible and ReadOnly combos, so their change
        /// handlers do not write the values back.
        /// </summary>
        private bool _selectionChanging = false;
        /// <summary>
        /// The control that the Visible and ReadOnly combos currently edit.
        /// </summary>
        private System.Windows.Forms.Control _currentSelectedItem = null;
        void toolStripComboBoxVisible_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 (True) makes the selected control's item visible, and index 1 hides it. The
            // value only reaches a file through AddFormResources, which writes Visible false.
            if (_selectionChanging == false)
            {
                if (_currentSelectedItem == null)
                {
                    return;
                }

                FormItem formItem = this.FindFormItem(_currentSelectedItem);

                formItem.Visible = (this.toolStripComboBoxVisible.SelectedIndex == 0);
                _dirty = true;
                SetSaveButton(true);
            }
        }

        void toolStripComboReadOnly_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same as the Visible combo, for ReadOnly; AddFormResources writes ReadOnly true.
            if (_selectionChanging == false)
            {
                if (_currentSelectedItem == null)
                {
                    return;
                }

                FormItem formItem = this.FindFormItem(_currentSelectedItem);

                formItem.ReadOnly = (this.toolStripComboReadOnly.SelectedIndex == 0);
                _dirty = true;
                SetSaveButton(true);
            }
        }

        void BuildAllResXs(string strSourceDirectory, string strSourceDirectoryConstant, string culture)
        {
            string[] directories = Directory.GetDirectories(strSourceDirectory);
            string[] files = Directory.GetFiles(strSourceDirectory);
            // Culture files are recognised by ".<culture>." appearing in the file name after its
            // first character, compared case-insensitively.
            string filter = "." + culture + ".";

            foreach (string fileName in files)
            {
                toolStripProgressBar1.PerformStep();
                if (toolStripProgressBar1.Value >= toolStripProgressBar1.Maximum)
                {
                    toolStripProgressBar1.Value = toolStripProgressBar1.Minimum;
                }

                FileInfo file = new FileInfo(fileName);
                
                if (string.Compare(file.Extension, ".resx", true, CultureInfo.InvariantCulture) == 0)
                {
                    if (file.Name.IndexOf(filter, StringComparison.InvariantCultureIgnoreCase) > 0)
                    {
                        // The neutral path replaces that marker with a single dot, so
                        // Main.fr-FR.resx becomes Main.resx. This replacement is case-sensitive,
                        // unlike the test above.
                        _currentFile = file.FullName.Replace(filter, ".");

                        // Opening loads the neutral file and the culture file into the model, and
                        // the DLL is then emitted from that state.
                        OpenFile(_currentFile);

                        // A result containing .tmp means the target was locked. Later locked
                        // targets in the same run then skip the restart message.
                        if (WriteFormResXToDll().LastIndexOf(".tmp", StringComparison.InvariantCultureIgnoreCase) > 0)
                        {
                            _showErrorOnce = true;
                        }
                    }
                }
            }
            
            foreach (string directory in directories)
            {
                string folderName = new DirectoryInfo(directory).Name;
                // Satellite and excluded folders are not searched. The relative path argument is
                // passed through unchanged.
                if (!IsSatelliteDirectory(folderName) && !IsEmptyDirectory(folderName))
                {
                    BuildAllResXs(directory, strSourceDirectoryConstant, culture);
                }
            }
        }
        
        void _datagridView_SizeChanged(object sender, EventArgs e)
        {
            // set column width == DataGridView's width / 3
            int columnsCount = (_isForm ? _threeColumns : (_isRuntime ? _threeColumns : _fourColumns));
            // The division is integer division, done before Floor. Client width 845, row headers
            // 43 and three columns give (845 - 43 - 2) / 3 = 266 pixels per column. Every column,
            // hidden ones included, is given this width.
            int columnWidth = (int)Math.Floor((decimal)((_datagridView.ClientSize.Width - _datagridView.RowHeadersWidth - 2) / columnsCount));

            foreach (DataGridViewColumn column in _datagridView.Columns)
            {
                column.Width = columnWidth;
            }
        }

        void _datagridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Only translation cells matter; changes reported for the header row (-1) are ignored.
            if (e.ColumnIndex == _columnSelectedLanguage && e.RowIndex >= 0)
            {
                // Edits made while a file loads neither mark it dirty nor record history.
                if (!_isLoadingCultureFile)
                {
                    _dirty = true;
                    if (!tsButtonSave.Enabled && tsComboBoxLanguage.ComboBox.SelectedIndex >= 0 && !_undoObject.DoingUndo)
                    {
                        SetSaveButton(true);
                    }

                    // The history entry pairs the cell with the value that CellBeginEdit captured.
                    if (!_undoObject.DoingUndo)
                    {
                        DataGridViewCell cell = _datagridView.Rows[e.RowIndex].Cells[e.ColumnIndex];
                        _undoObject.AddHistory(cell, _undoObject.OldValue);
                    }

                    ResetUndoRedoButtons();
               }

                // For forms, the first dot-separated part of the row name finds the item, and the
                // new text goes to the control or to the item property named by the second part.
                if (_isForm)
                {
                    DataGridViewRow row = _datagridView.Rows[e.RowIndex];                   
                    string[] itemType = row.Cells[_columnName].Value.ToString().Split('.');
                    FormItem formItem = FindFormItem(itemType[0]);
                    System.Windows.Forms.Control control = formItem.Object as System.Windows.Forms.Control;
                    string data = row.Cells[_columnSelectedLanguage].Value.ToString();
                    if (control != null)
                    {
                        try
                        {
                            // During undo and redo the control text is set from the cell, falling
                            // back to the native value when the cell was emptied.
                            if (_undoObject.DoingUndo)
                            {
                                if (string.IsNullOrEmpty(data))
                                {
                                    control.Text = row.Cells[_columnNative].Value.ToString();
                                }
                                else if (control.Text != data)
                                {
                                    control.Text = data;
                                }
                            }
                            else
                            {
                                // The new value goes to list items, or to tooltips that existed
                                // natively, or otherwise to the control's Text.
                                if (itemType[1].Contains("Items"))
                                {
                                    SetNewItemValue(formItem, itemType[1], data);
                                }
                                else if (itemType[1] == "ToolTip" && !string.IsNullOrEmpty(formItem.OldToolTip))
                                {
                                    formItem.ToolTip = data;
                                }
                                else if (itemType[1] == "ToolTipText" && !string.IsNullOrEmpty(formItem.OldToolTipText))
                                {
                                    formItem.ToolTipText = data;
                                }
                                else
                                {
                                    control.Text = data;
                                }
                            }
                        }
                        catch (FormatException)
                        {
                        }
                    }
                    else
                    {
                        // Items without a control take the new value into the matching string
                        // property when it existed natively; any other name sets the item's Text.
                        if (!string.IsNullOrEmpty(data) && !string.IsNullOrEmpty(itemType[1]))
                        {
                            // For subform controls
                            if (itemType[1] == "ToolTip" && !string.IsNullOrEmpty(formItem.OldToolTip))
                            {
                                formItem.ToolTip = data;
                            }
                            else if (itemType[1] == "ToolTipText" && !string.IsNullOrEmpty(formItem.OldToolTipText))
                            {
                                formItem.ToolTipText = data;
                            }
                            else if (itemType[1] == "HeaderText" && !string.IsNullOrEmpty(formItem.OldHeaderText))
                            {
                                formItem.HeaderText = data;
                            }
                            else if (itemType[1] == "InvalidValueText" && !string.IsNullOrEmpty(formItem.OldInvalidValueText))
                            {
                                formItem.InvalidValueText = data;
                            }
                            else if (itemType[1] == "OutOfRangeErrorText" && !string.IsNullOrEmpty(formItem.OldOutOfRangeErrorText))
                            {
                                formItem.OutOfRangeErrorText = data;
                            }
                            else if (itemType[1].Contains("Items"))
                            {
                                SetNewItemValue(formItem, itemType[1], data);
                            }
                            else
                            {
                                formItem.Text = data;
                            }
                        }
                    }
                }
            }
        }

        void _datagridView_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Stores the cell's value before editing as the undo value. A DBNull cell gives an
            // empty string.
            if (e.ColumnIndex == _columnSelectedLanguage && e.RowIndex >= 0)
            {
                DataGridViewCell cell = _datagridView.Rows[e.RowIndex].Cells[e.ColumnIndex];
                _undoObject.OldValue = cell.Value.ToString();
            }
        }

        void _datagridView_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // An empty table has nothing to lay out.
            if (_datagridView.Rows.Count == 0) return;

            // Forms and runtime resources have no comments, so the comment column is hidden and
            // the translation column fills the space. .resx string tables show comments, and the
            // comment column takes the remaining width.
            if (_isForm || _isRuntime)
            {
                _datagridView.Columns[_columnComment].Visible = false;
                _datagridView.Columns[_columnSelectedLanguage].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            }
            else
            {
                _datagridView.Columns[_columnComment].Visible = true;
                _datagridView.Columns[_columnSelectedLanguage].AutoSizeMode = DataGridViewAutoSizeColumnMode.NotSet;
                _datagridView.Columns[_columnComment].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            }

            // Name and type are internal lookup columns and are never shown.
            _datagridView.Columns[_columnName].Visible = false;
            _datagridView.Columns[_columnType].Visible = false;

            // Only the last row is examined; it is shaded gray when its type text contains
            // .ResXFileRef.
            DataGridViewRow row = _datagridView.Rows[_datagridView.Rows.Count - 1];
            DataGridViewTextBoxCell cell = row.Cells[_columnSelectedLanguage] as DataGridViewTextBoxCell;
            string type = row.Cells[_columnType].Value as string;
            Color cellBackColor = cell.OwningRow.DefaultCellStyle.BackColor;
            if (!string.IsNullOrEmpty(type) && type.IndexOf(".ResXFileRef") > 0)
            {
                cellBackColor = Color.LightGray;
            }

            cell.OwningRow.DefaultCellStyle.BackColor = cellBackColor;
        }
     
        void ComponentChanged(object sender, ComponentChangedEventArgs e)
        {
            // Old and new values are compared as object references, not by value. UpdateSelection
            // passes null for both, so its call is skipped here.
            if (e.OldValue != e.NewValue)
            {
                if (!_undoObject.DoingUndo)
                {
                    System.Windows.Forms.Control control = e.Component as System.Windows.Forms.Control;
                    // Point old values are stored directly. Any other old value is cast to int as
                    // a Width, Height, Left or Top change, and the previous size or location is
                    // rebuilt from the current one. A width change from 100 to 120 on a 120 x 30
                    // control records 100 x 30.
                    if (e.OldValue is Point)
                    {
                        _undoObject.AddHistory(control, e.OldValue);
                    }
                    else
                    {
                        int oldValue = (int)e.OldValue;
                        Size oldSize = control.Size;
                        Point oldPoint = control.Location;

                        if (string.Compare(e.Member.Name, "Width", true) == 0)
                        {
                            oldSize.Width = oldValue;
                            _undoObject.AddHistory(control, oldSize);
                        }
                        else if (string.Compare(e.Member.Name, "Height", true) == 0)
                        {
                            oldSize.Height = oldValue;
                            _undoObject.AddHistory(control, oldSize);
                        }
                        else if (string.Compare(e.Member.Name, "Left", true) == 0)
                        {
                            oldPoint.X = oldValue;
                            _undoObject.AddHistory(control, oldPoint);
                        }
                        else if (string.Compare(e.Member.Name, "Top", true) == 0)
                        {
                            oldPoint.Y = oldValue;
                            _undoObject.AddHistory(control, oldPoint);
                        }
                     }
                }

                // Any designer change that passes the check above marks the file dirty, whether or
                // not history was recorded.
                ResetUndoRedoButtons();

                _dirty = true;
                SetSaveButton(true);
             }
        }

        void treeView_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            // clear the folder node
            Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            // Resource nodes do not expand; only folder nodes are refilled.
            if (e.Node == null ||
                e.Node.ImageIndex == _icoFile ||
                e.Node.ImageIndex == _icoForm ||
                e.Node.ImageIndex == _icoDll ||
                e.Node.ImageIndex == _icoExe)
            {
                return;
            }

            // Children are rebuilt from disk on every expansion, replacing the placeholder or the
            // earlier contents.
            e.Node.Nodes.Clear();

            DisplayChildNodes(e.Node);

            if (e.Node.GetNodeCount(false) > 0)
            {
                e.Node.ImageIndex = _icoClose;
                e.Node.SelectedImageIndex = _icoOpen;
            }

            Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        void treeView_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // if node is file, open it
            if (e.Node.ImageIndex == _icoFile || e.Node.ImageIndex == _icoForm)
            {
                // Only string and form nodes open, and pending edits are offered for saving first.
                if (_dirty)
                {
                    if (AskForSave(true) == DialogResult.Cancel) return;
                }

                if (_isRuntime)
                {
                    // Runtime path: the assembly node's friendly text is replaced by its file
                    // name, and the resource node's text by its manifest name. For root C:\App\,
                    // node Foo (Tag Foo.dll) and child Strings (Tag Foo.Strings.resources),
                    // FullPath C:\App\\Foo\Strings becomes C:\App\\Foo.dll\Foo.Strings.resources.
                    string name = e.Node.FullPath;
                    name = name.Replace(@"\" + e.Node.Parent.Text, @"\" + e.Node.Parent.Tag);
                    _currentFile = name.Substring(0, name.LastIndexOf(@"\") + 1) + e.Node.Tag;
                }
                else
                {
                    // In design mode the node path is the .resx path.
                    _currentFile = e.Node.FullPath;
                }

                OpenFile(_currentFile);
            }
        }
        
        void OpenFile(string fullName)
        {
            string name = fullName.Substring(fullName.LastIndexOf('\\') + 1);

            // Marks the load, so grid changes are not taken as edits until the file and its
            // culture data are in.
            _isLoadingCultureFile = true;
            // Add to MRU List
            _mruMenu.AddFile(fullName);

            // The location, size, Visible and ReadOnly items are reset until something is selected
            // in the new form.
            SetLocationSizeTextBoxes(false);
            EnableVisibleReadOnlyUI(false, null);

            if (_isRuntime)
            {
                // Runtime: reads the embedded resource, then the selected culture's satellite,
                // then decides whether the Visible and ReadOnly combos apply to this resource.
                OpenResourceFile(fullName);
                if (tsComboBoxLanguage.ComboBox.SelectedIndex >= 0)
                {
                    OpenSelectedResourceFile(fullName);
                }

                CheckForTurnOnVisableAndReadOnly(fullName);
            }
            else
            {
                // Design mode: reads the neutral .resx, then the culture file when a language is
                // selected.
                OpenResXFile(fullName);
                if (tsComboBoxLanguage.ComboBox.SelectedIndex >= 0)
                {
                    OpenSelectedResXFile();
                }
            }

            _isLoadingCultureFile = false;

            if (!_skipUI)
            {
                // The status text shows the parent node's text and a friendly name of the file, or
                // a short name when the selected node has no parent.
                if (treeView.SelectedNode.Parent != null)
                {
                    toolStripStatusLabel1.Text = treeView.SelectedNode.Parent.Text + " : " + Share.GetUserFriendlyName(name, null);
                }
                else
                {
                    toolStripStatusLabel1.Text = Share.GetShortName(name, null);
                }
            }

            // A freshly opened file is clean and has an empty undo history.
            SetSaveButton(false);
            CleanUndoRedo();

            if (_datagridView.Columns.Count >= _columnSelectedLanguage)
            {
                LanguageInfo languageInfo = tsComboBoxLanguage.SelectedItem as LanguageInfo;
                if (languageInfo != null)
                {
                    _datagridView.Columns[_columnSelectedLanguage].HeaderText = languageInfo.ToString();
                }
            }

            // Must be called by last, or else the _form will be covered
            CleanSelection();
        }

        void CleanSelection()
        {
            // Clears the designer selection when a designer exists.
            if (this._designerSurface != null)
            {
                ISelectionService selectionService = (ISelectionService)this._designerSurface.GetService(typeof(ISelectionService));
                if (selectionService != null)
                {
                    selectionService.SetSelectedComponents(new IComponent[] { });
                }
            }
        }

        void OnSelectionChanged(object sender, EventArgs e)
        {
            ISelectionService selectionService = (ISelectionService)_designerSurface.GetService(typeof(ISelectionService));

            if (selectionService != null)
            {
                if (selectionService.SelectionCount != 0)
                {
                    Object[] components = new Object[selectionService.SelectionCount];
                    selectionService.GetSelectedComponents().CopyTo(components, 0);

                    // Only the first selected component is examined.
                    System.Windows.Forms.Control control = components[0] as System.Windows.Forms.Control;

                    // Selecting an ordinary control, not the root or a top-level one, moves the
                    // grid selection to that control's Text row.
                    if (control != null && !control.Equals(_displayForm) && !IsTopLevel(control))
                    {
                        foreach (DataGridViewCell cell in this._datagridView.SelectedCells)
                        {
                            cell.Selected = false;
                        }

                        if (control.Text != null)
                        {
                            foreach (DataGridViewRow row in _datagridView.Rows)
                            {
                                // A row matches when its name without ".Text" equals the control
                                // name, for example button1.Text for button1. The grid scrolls to
                                // a hidden match and selects its translation cell.
                                if (row.Cells[_columnName].Value.ToString().Replace(".Text", "") == control.Name)
                                {
                                    if (!row.Displayed)
                                    {
                                        this._datagridView.FirstDisplayedScrollingRowIndex = row.Index;
                                    }
                                    
                                    row.Cells[_columnSelectedLanguage].Selected = true;
                                    break;
                                }
                            }
                        }

                        // With exactly one control selected, the toolbar shows its location and
                        // size as "X,Y" and "W,H", the format ValidateLocationAndSize reads back.
                        if (selectionService.SelectionCount == 1)
                        {
                            SetLocationSizeTextBoxes(true);
                            this.toolStripTextBoxLocation.Text = control.Location.X.ToString() + "," + control.Location.Y.ToString();
                            this.toolStripTextBoxSize.Text = control.Size.Width.ToString() + "," + control.Size.Height.ToString();

                            // In runtime mode the Visible and ReadOnly combos show the item's
                            // values, and _selectionChanging stops their handlers from writing
                            // those values back.
                            if (_isRuntime)
                            {
                                this._currentSelectedItem = control;

                                this._selectionChanging = true;
                                EnableVisibleReadOnlyUI(true, control);
                                FormItem formItem = this.FindFormItem(control);

                                this.toolStripComboBoxVisible.SelectedIndex = (formItem.Visible == true) ? 0 : 1;
                                this.toolStripComboReadOnly.SelectedIndex = (formItem.ReadOnly == true) ? 0 : 1;

                                this._selectionChanging = false;
                            }
                        }
                        else
                        {
                            SetLocationSizeTextBoxes(false);
                            EnableVisibleReadOnlyUI(false, control);
                        }
                    }
                    else if (control != null && _isRuntime)
                    {
                        // Selecting the root or a top-level control in runtime mode resets the
                        // Visible combo to True and disables both combos.
                        this._selectionChanging = true;
                        this.toolStripComboBoxVisible.SelectedIndex = 0;
                        EnableVisibleReadOnlyUI(false, null);
                        this._selectionChanging = false;
                    }
                }
            }
        }

        void toolStripTextBoxSize_Leave(object sender, EventArgs e)
        {
            // Applies a typed size to the single selected control. The old size is pushed for
            // undo, the change service is notified and the file marked changed. Invalid text shows
            // a message and returns focus to the box.
            int[] newSize = this.ValidateLocationAndSize(this.toolStripTextBoxSize.Text);
            if (newSize != null)
            {
                System.Windows.Forms.Control control = this.FindSelectedControl();
                if (control != null)
                {
                    if (!_undoObject.DoingUndo)
                    {
                        Size oldSize = new Size(control.Size.Width, control.Size.Height);
                        _undoObject.AddHistory(control, oldSize);
                    }

                    control.Size = new Size(newSize[0], newSize[1]);
                    this.UpdateSelection(control);
                    ResetUndoRedoButtons();
                    _dirty = true;
                    this.SetSaveButton(true);
                }
            }
            else
            {
                ShowMessageBox(Properties.Resources.InvalidValue);
                this.toolStripTextBoxSize.Focus();
            }
        }

        void toolStripTextBoxLocation_Leave(object sender, EventArgs e)
        {
            // Works like the size box, for the location.
            int[] newPos = ValidateLocationAndSize(this.toolStripTextBoxLocation.Text);
            if (newPos != null)
            {
                System.Windows.Forms.Control control = FindSelectedControl();
                if (control != null)
                {
                    if (!_undoObject.DoingUndo)
                    {
                        Point oldPoint = new Point(control.Location.X, control.Location.Y);
                        _undoObject.AddHistory(control, oldPoint);
                    }

                    control.Location = new Point(newPos[0], newPos[1]);
                    this.UpdateSelection(control);
                    ResetUndoRedoButtons();
                    _dirty = true;
                    this.SetSaveButton(true);
                }
            }
            else
            {
                ShowMessageBox(Properties.Resources.InvalidValue);
                this.toolStripTextBoxLocation.Focus();
            }
        }

        int[] ValidateLocationAndSize(string data)
        {
            // Parses "X,Y" into two non-negative integers: "120,45" gives [120, 45]. Int32.Parse
            // allows surrounding spaces, but a missing or extra comma, a non-number or a negative
            // value gives null.
            string[] result = data.Split(',');
            int[] pos = new int[2];

            if (result.Length != 2)
            {
                return(null);
            }

            try
            {
                // try parsing both into ints
                pos[0] = Int32.Parse(result[0]);
                pos[1] = Int32.Parse(result[1]);

                if (pos[0] < 0 || pos[1] < 0)
                {
                    return(null);
                }
            }
            catch
            {
                return(null);
            }

            return(pos);
        }

        System.Windows.Forms.Control FindSelectedControl()
        {
            // Returns the selected control only when exactly one component is selected; otherwise
            // it returns null.
            ISelectionService selectionService = (ISelectionService)_designerSurface.GetService(typeof(ISelectionService));

            if (selectionService != null && selectionService.SelectionCount == 1)
            {
                Object[] components = new Object[selectionService.SelectionCount];
                selectionService.GetSelectedComponents().CopyTo(components, 0);
                return(components[0] as System.Windows.Forms.Control);
            }

            return (null);
        }

        void SetLocationSizeTextBoxes(bool enable)
        {
            // Disabling also clears both boxes, so stale values are not shown.
            this.toolStripTextBoxLocation.Enabled = enable;
            this.toolStripTextBoxSize.Enabled = enable;

            if (!enable)
            {
                this.toolStripTextBoxLocation.Clear();
                this.toolStripTextBoxSize.Clear();
            }
        }
        
        void UpdateSelection(System.Windows.Forms.Control control)
        {
            //Workaround for ExpireChanged issue so Save will work.
            _changeService.OnComponentChanged(control, null, null,null);
        }

        void ShowVisibleReadOnlyUI(bool show)
        {
            // Shows or hides the whole Visible and ReadOnly group in the toolbar.
            this.toolStripSeparator10.Visible = show;
            this.toolStripLabelVisible.Visible = show;
            this.toolStripComboBoxVisible.Visible = show;
            this.toolStripLabelReadOnly.Visible = show;
            this.toolStripComboReadOnly.Visible = show;
        }

        void EnableVisibleReadOnlyUI(bool enable, System.Windows.Forms.Control control)
        {
            // The Visible combo follows enable. The ReadOnly combo is enabled only when a control
            // is given and its type has a ReadOnly property.
            this.toolStripComboBoxVisible.Enabled = enable;
            if (enable && control != null)
            {
                PropertyInfo propInfo = control.GetType().GetProperty("ReadOnly");
                if (propInfo != null)
                {
                    this.toolStripComboReadOnly.Enabled = enable;
                }
                else
                {
                    this.toolStripComboReadOnly.Enabled = false;
                }
           }
            else
            {
                this.toolStripComboReadOnly.Enabled = false;
            }
        }

        void CheckForTurnOnVisableAndReadOnly(string fullName)
        {
            // The last path part is the manifest resource name, and the combos are shown only for
            // resources listed in _setVisibleList.
            string name = fullName.Substring(fullName.LastIndexOf('\\') + 1);
            if (_setVisibleList.Contains(name))
            {
                ShowVisibleReadOnlyUI(true);
            }
            else
            {
                ShowVisibleReadOnlyUI(false);
            }
        }

        void ReadSetVisibleList()
        {
            // Reads the name attribute of each Visible element in an XML file in the base
            // directory. When the file is absent, a single built-in resource name is used instead.
            // Malformed XML is logged and leaves the list as read so far.
            string data = AppDomain.CurrentDomain.BaseDirectory + "NextGenV.xml";
            if (File.Exists(data))
            {
                try
                {
                    XmlDocument xmlDoc = new XmlDocument();

                    xmlDoc.Load(data);
                    XmlNodeList resXFullPaths = xmlDoc.SelectNodes("descendant::Visible");

                    if (resXFullPaths != null)
                    {
                        for (int i = 0; i < resXFullPaths.Count; ++i)
                        {
                            XmlAttribute nameAttribute = resXFullPaths[i].Attributes["name"];
                            this._setVisibleList.Add(nameAttribute.Value);
                        }
                    }
                }
                catch (XmlException ex)
                {
                    Utilities.XFTrace(_traceSwitch, TraceLevel.Error, "ReadSetVisibleList: ", ex.Message);
                }
            }
            else
            {
                this._setVisibleList.Add("LanneDex.NextGen.Client.ClientComponents.Personnel.PersonnelEditControl.resources");
            }
        }
        #endregion  // Event Handlers

        #region Handle Reousrce File (.resources)

        void OpenResourceFile(string fileName)
        {
            // _currentFile in runtime form is split at its last backslash into the assembly path
            // and the manifest resource name.
            int pos = fileName.LastIndexOf('\\');
            string name = fileName.Substring(pos + 1);
            string strAssemblyFile = fileName.Substring(0, pos);

            DataTable dataTable = _resXDataSet.Tables[0];
            dataTable.Clear();

            // Clean selected column
            ResetSelectedColumn();

            DataRow dataRow;
            // The native assembly is loaded in place to read its version and descriptive
            // attributes for later satellite builds.
            Assembly assembly = Assembly.LoadFile(strAssemblyFile);
            
            AssemblyName assemblyName = assembly.GetName();
            _version = assemblyName.Version;
            GetAssemblyCustomAttributes(assembly);

            ResourceReader reader = new ResourceReader(assembly.GetManifestResourceStream(name));

            IDictionaryEnumerator enumData = reader.GetEnumerator();
            
            // An empty resource clears the designer and keeps the current layout.
            if (!enumData.MoveNext())
            {
                reader.Close();
                
                ClearDisplayFormAndContainer();
                SetupSplitContainer(_isForm);
                
                return;
            }

            // IsFormResource advances the enumerator to the first key that has a dot after its
            // first character, so CreateForm starts from that entry; entries before it are not
            // read into the form.
            _isForm = IsFormResource(enumData);
            if (_isForm)
            {
                // Create form
                CreateForm(enumData);
            }
            else
            {
                // String tables enumerate the reader afresh, skipping empty values, values shown
                // as "(Icon)", and values whose text names System.Drawing.Bitmap. The comment and
                // type cells stay empty.
                foreach (DictionaryEntry entryData in reader)
                {
                    if (entryData.Value != null)
                    {
                        string entryKey = entryData.Key.ToString();
                        string entryValue = entryData.Value.ToString();

                        if (!string.IsNullOrEmpty(entryValue) &&
                            !entryValue.Equals("(Icon)") &&
                            entryValue.IndexOf("System.Drawing.Bitmap") < 0)
                        {
                            dataRow = dataTable.NewRow();
                            dataRow[_columnName] = entryKey;
                            dataRow[_columnNative] = entryValue;
                            dataTable.Rows.Add(dataRow);
                        }
                    }
                }
            }

            // Binding happens after the rows are in, so a single DataBindingComplete sets up the
            // columns.
            _datagridView.DataSource = _resXDataSet.Tables[0].DefaultView;
            reader.Close();
            SetupSplitContainer(_isForm);

            _dirty = false;
        }

        void OpenSelectedResourceFile(string fileName)
        {
            int pos = fileName.LastIndexOf('\\');
            string name = fileName.Substring(pos + 1);
            string strAssemblyFile = fileName.Substring(0, pos);

            string culture;
            string parentAssemblyFile;

            if (tsComboBoxLanguage.SelectedIndex >= 0)
            {
                // The satellite path is derived from the native assembly path. For
                // C:\App\Foo.dll\Foo.Strings.resources and fr-FR, the culture folder is inserted
                // before the file name and the extension replaced, giving
                // C:\App\fr-FR\Foo.resources.dll.
                culture = (tsComboBoxLanguage.SelectedItem as LanguageInfo).Culture.ToString();

                int cPos = strAssemblyFile.LastIndexOf('\\');
                strAssemblyFile = strAssemblyFile.Insert(cPos, @"\" + culture);

                // Collapses doubled backslashes left by the insert.
                strAssemblyFile = strAssemblyFile.Replace(@"\\", @"\");

                string ext = ".exe";
                // Any name not ending in .exe is treated as a .dll.
                if (strAssemblyFile.Substring(strAssemblyFile.Length - 4) != ext)
                {
                    ext = _dllExtension;
                }

                strAssemblyFile = strAssemblyFile.Replace(ext, ".resources.dll");
                
                // Parent-culture satellite, for example C:\App\fr\Foo.resources.dll, or null when
                // there is no parent culture or no such file.
                parentAssemblyFile = FindParentCultureAssemblyFile(culture, strAssemblyFile);
            }
            else
            {
                return;
            }

            // Clean target language column
            ClearTranslationColumn();

            // Without a satellite for this language, the form returns to native values and only
            // the parent is read.
            if (!File.Exists(strAssemblyFile))
            {
                // Clean the form if file not existed
                if (_isForm)
                {
                    ResetControlsToNative(false);
                }

                strAssemblyFile = null;
            }

            // Read parent assembly file first
            ReadSelectedResourceFile(parentAssemblyFile, name, GetParentCulture(culture));
            // Values from the specific culture overwrite those read from the parent.
            ReadSelectedResourceFile(strAssemblyFile, name, culture);

            // Mirroring comes last, because applying locations clears the mirrored tags.
            if (_isForm && _isRightToLeft)
            {
                HandleRightToLeft(_displayForm, true);
            }

            _dirty = false;
        }

        void ReadSelectedResourceFile(string strAssemblyFile, string assemblyName, string culture)
        {
 
            // A null path means there is no satellite for this culture.
            if (strAssemblyFile == null) return;

            _modifiedDateTime = DateTime.MinValue;

            // Shadow copy the assembly file and use it in order to free the handle of assembly file
            // when user select the different resource folder while new assembly file is building.
            strAssemblyFile = GetShadowCopy(strAssemblyFile);
            Assembly assembly = Assembly.LoadFile(strAssemblyFile);

            DataRow dataRow;

            // use file name as the assembly resource name
            // exact assembly name, insert '.xx' before ".resources"
            string name = assemblyName;
            // The satellite's resource name inserts the culture before .resources:
            // Foo.Strings.resources with fr-FR gives Foo.Strings.fr-FR.resources. A satellite
            // without that resource is skipped.
            name = name.Insert(name.LastIndexOf(".resources"), "." + culture);

            System.IO.Stream file = assembly.GetManifestResourceStream(name);
            if (file == null)
            {
                return;
            }

            ResourceReader reader = new ResourceReader(file);
            IDictionaryEnumerator enumData = reader.GetEnumerator();
            if (!enumData.MoveNext())
            {
                reader.Close();
                return;
            }

            if (_isForm)
            {
                FormItem formItem = null;
                do
                {
                    if (enumData.Value != null)
                    {
                        Type objectType = enumData.Value.GetType();
                        string entryKey = enumData.Key.ToString();
                        
                        // check if name exclude
                        int localizableIndex = entryKey.IndexOf(">>");
                        if (localizableIndex == 0)
                        {
                            // ignore subform
                            entryKey = entryKey.Remove(0, 2);
                        }

                        // Only strings from keys without ">>" can fill grid rows. The timestamp
                        // entry is parsed with the invariant culture it was written in and then
                        // skipped.
                        if (objectType.Name == "String" && localizableIndex < 0)
                        {
                            if (string.Compare(_lormezaModifiedTime, entryKey, false, CultureInfo.InvariantCulture) == 0)
                            {
                                _modifiedDateTime = DateTime.Parse(enumData.Value.ToString(), CultureInfo.InvariantCulture);

                                continue;
                            }

                            dataRow = FindDataRow(entryKey);
                            if (dataRow != null)
                            {
                                dataRow[_columnSelectedLanguage] = enumData.Value.ToString();
                            }
                        }

                        // The component lookup reuses the last item while names repeat, as in
                        // CreateForm.
                        string[] itemType = entryKey.Split('.');

                        if (formItem != null)
                        {
                            if (formItem.Name != itemType[0])
                            {
                                formItem = FindFormItem(itemType[0]);
                            }
                        }
                        else
                        {
                            formItem = FindFormItem(itemType[0]);
                        }

                        if (formItem != null)
                        {
                            System.Windows.Forms.Control control = formItem.Object as System.Windows.Forms.Control;

                            if (control == null)
                            {
                                if (itemType.Length > 1)
                                {
                                    string data = enumData.Value.ToString();
                                    if (itemType[1] == "HeaderText")
                                    {
                                        formItem.HeaderText = data;
                                    }
                                    else if (itemType[1] == "Text")
                                    {
                                        formItem.Text = data;
                                    }
                                    else if (itemType[1] == "ToolTipText")
                                    {
                                        formItem.ToolTipText = data;
                                    }
                                    else if (itemType[1] == "InvalidValueText")
                                    {
                                        formItem.InvalidValueText = data;
                                    }
                                    else if (itemType[1] == "OutOfRangeErrorText")
                                    {
                                        formItem.OutOfRangeErrorText = data;
                                    }
                                    else if (itemType[1].Contains("Items"))
                                    {
                                        SetNewItemValue(formItem, itemType[1], enumData.Value.ToString());
                                    }
                                }
                            }
                            else
                            {
                                // Controls take location, size, text, Visible, ReadOnly, tooltips
                                // and list items from the satellite. A location clears the
                                // mirrored tag so mirroring can run again.
                                if (objectType == typeof(Point))
                                {
                                    control.Location = (Point)enumData.Value;
                                    if (_isRightToLeft && string.Compare((string)control.Tag, _strMirrored) == 0)
                                    {
                                        control.Tag = null;
                                    }
                                }
                                else if (itemType[1] == "Size" || itemType[1] == "ClientSize")
                                {
                                    control.Size = (Size)enumData.Value;
                                }
                                else if (itemType[1] == "Text")
                                {
                                    control.Text = (string)enumData.Value;
                                }
                                else if (itemType[1] == "Visible")
                                {
                                    formItem.Visible = (bool)enumData.Value;
                                }
                                else if (itemType[1] == "ReadOnly")
                                {
                                    formItem.ReadOnly = (bool)enumData.Value;
                                }
                                else if (itemType[1] == "ToolTip")
                                {
                                    formItem.ToolTip = (string)enumData.Value;
                                }
                                else if (itemType[1] == "ToolTipText")
                                {
                                    formItem.ToolTipText = (string)enumData.Value;
                                }
                                else if (itemType[1].Contains("Items"))
                                {
                                    SetNewItemValue(formItem, itemType[1], enumData.Value.ToString());
                                }

                                // Empty text falls back to the item's text.
                                if (string.IsNullOrEmpty(control.Text))
                                {
                                    control.Text = formItem.Text;
                                }
                            }
                        }
                    }
                }
                while (enumData.MoveNext());
            }
            else
            {
                // String tables: each entry fills the row with the same name, and the timestamp
                // entry is recorded rather than shown.
                foreach (DictionaryEntry data in reader)
                {
                    string entryKey = data.Key.ToString();
                    if (string.Compare(_lormezaModifiedTime, entryKey, false, CultureInfo.InvariantCulture) == 0)
                    {
                        _modifiedDateTime = DateTime.Parse(data.Value.ToString(), CultureInfo.InvariantCulture);

                        continue;
                    }

                    dataRow = FindDataRow(entryKey);
                    if (dataRow != null)
                    {
                        dataRow[_columnSelectedLanguage] = data.Value.ToString();
                    }
                }
            }
            
            reader.Close();
        }


        string FindParentCultureAssemblyFile(string culture, string strAssemblyFile)
        {
            // Replaces every occurrence of the culture in the path with its parent (fr-FR becomes
            // fr) and returns the result only if that file exists.
            string parentCulture = GetParentCulture(culture);
            if (parentCulture == null) return null;

            string parentAssemblyFile = strAssemblyFile.Replace(culture, parentCulture);
            if (File.Exists(parentAssemblyFile))
            {
                return parentAssemblyFile;
            }

            return null;
        }

        string GetParentCulture(string culture)
        {
            // Returns the text before the first dash: fr-FR gives fr, zh-Hans-CN gives zh, and a
            // name without a dash gives null.
            string[] parts = culture.Split('-');
            if (parts.Length <= 1) return null;

            return parts[0];
        }
        
        #endregion // Handle Reousrce File (.resources)

        #region Static Methods

        /// <summary>
        /// Create ShadowCopy Assebly For Namespace Conflict
        /// </summary>
        /// <param name="strAssemblyFile">formating file path</param>
        /// <returns>Shadow Copied Assembly Path</returns>
        public static string GetShadowCopy(string strAssemblyFile)
        {
            // Copies the assembly into a fixed subfolder of the user's temp path and returns the
            // copy's path, so loading the copy does not hold the original open. A null or empty
            // path returns null.
            if (string.IsNullOrEmpty(strAssemblyFile))
                return null;

            // A locked target that was replaced by a .tmp build is read from that build instead.
            strAssemblyFile = FindExistingTempFile(strAssemblyFile);

            // File Name
            string fileName = _dllExtension;
            string tempFileName = strAssemblyFile.Substring(strAssemblyFile.LastIndexOf('\\'));

            // File Path
            string DirectoryPath = System.IO.Path.GetTempPath();
            DirectoryPath += @"LanneDex";

            // Check Existance Directory
            if (!Directory.Exists(DirectoryPath))
                Directory.CreateDirectory(DirectoryPath);

            // Naming the copy: for Foo.resources.dll the path ends in \Foo.resources.dll, and
            // ".dll" becomes "0.dll", giving Foo.resources0.dll. For any name not ending in .dll,
            // ".tmp" is replaced instead.
            DirectoryPath += tempFileName;

            // For File Revision
            string p_Current = fileName;

            if (tempFileName.Substring(tempFileName.Length - 4) != _dllExtension)
            {
                p_Current = ".tmp";
            }
            DirectoryPath = DirectoryPath.Replace(p_Current, "0" + fileName);

            int copyNumber = 0;
            bool nameInUse = true;

            // An existing copy is deleted first. If that throws UnauthorizedAccessException, the
            // number is raised (0.dll to 1.dll, and so on) and the delete retried until a free or
            // deletable name is found.
            do
            {
                try
                {
                    if (File.Exists(DirectoryPath))
                    {
                        File.Delete(DirectoryPath);
                    }
                    nameInUse = false;
                }
                catch (UnauthorizedAccessException)
                {
                    string p_Name = copyNumber.ToString(CultureInfo.InvariantCulture) + fileName;

                    ++copyNumber;
                    DirectoryPath = DirectoryPath.Replace(p_Name, copyNumber.ToString(CultureInfo.InvariantCulture) + fileName);
                }
            }
            while (nameInUse);

            File.Copy(strAssemblyFile, DirectoryPath);

           return DirectoryPath;
        }

        static bool IsFormResource(IDictionaryEnumerator enumData)
        {
            // Advances the caller's enumerator until a key has a dot after its first character,
            // such as button1.Text or $this.Size, and returns true with the enumerator left on
            // that entry. False means the enumerator is exhausted.
            do
            {
                if (enumData.Key.ToString().IndexOf(".") > 0)
                {
                    return(true);
                }
            }
            while (enumData.MoveNext());

            return(false);
        }

        static void CleanUpTempFiles()
        {
            // File Path
            string DirectoryPath = System.IO.Path.GetTempPath();
            DirectoryPath += @"LanneDex";

            if (!Directory.Exists(DirectoryPath))
                return;

            DirectoryInfo Folder = new DirectoryInfo(DirectoryPath);

            foreach (FileInfo fileInfo in Folder.GetFiles())
            {
                string fileName = fileInfo.FullName;
                try
                {
                    if (File.Exists(fileName))
                    {
                        File.Delete(fileName);
                    }
                }
                catch (UnauthorizedAccessException)
                {
                }
            }
        }

        static StrongNameKeyPair ReadStrongNameKeyPair(string path, string assemblyFile)
        {
            // Looks for an element named after the assembly file name with spaces removed. Its
            // data child holds a key blob serialized by XmlSerializer as a byte array. No element
            // gives null, which leaves the satellite unsigned; a missing XML file throws to the
            // caller.
            string xmlFile = path + _nextGenResXXml;

            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(xmlFile);

            assemblyFile = assemblyFile.Replace(" ", "");
            XmlNode node = xmlDoc.SelectSingleNode("descendant::" + assemblyFile);
            if (node != null)
            {
                XmlNode dataNode = node.SelectSingleNode("data");

                System.Xml.Serialization.XmlSerializer s = new System.Xml.Serialization.XmlSerializer(typeof(byte[]));
                StringReader sr = new StringReader(dataNode.InnerText);

                return(new StrongNameKeyPair(s.Deserialize(sr) as byte[]));
            }
            return(null);
        }

        string WriteResDllFile()
        {
            string tempFile = string.Empty;
            string extResources = ".resources";
            string extDLL = string.Empty;
            string culture = (tsComboBoxLanguage.SelectedItem as LanguageInfo).Culture.ToString();
            string resFile = _currentFile;

            // Specify the path of the resource dll to where the form .resx file is
            string Path = resFile.Substring(0, resFile.LastIndexOf('\\'));
            // Worked example for _currentFile C:\App\Foo.dll\Foo.Strings.resources and fr-FR: Path
            // C:\App\Foo.dll, baseFolder C:\App\, cultureFolder C:\App\fr-FR, extDLL .dll,
            // fileName Foo.dll, Path Foo.resources.dll, resourceName Foo.Strings.fr-FR.resources,
            // destFile C:\App\fr-FR\Foo.resources.dll, and tempDestFile Foo.resources.tmp.
            string baseFolder = Path.Substring(0, Path.LastIndexOf('\\') + 1);
            baseFolder = baseFolder.Replace(@"\\", @"\");
            string cultureFolder = baseFolder + culture;
            extDLL = Path.Substring(Path.Length - 4, 4);
            Path = Path.Substring(Path.LastIndexOf('\\') + 1);
            string fileName = Path;
            Path = Path.Replace(extDLL, extResources + _dllExtension);
            string resourceName = _currentFile.Substring(_currentFile.LastIndexOf('\\') + 1).Replace(extResources, "." + culture + extResources);
            
            string destFile = cultureFolder + @"\" + Path;
            string tempDestFile = Path.Replace(_dllExtension, ".tmp");

            // Stays true only if both builds save without error; the temporary build is then
            // deleted.
            bool isTemp = true;

            try
            {
                // save the original file with .sav extension
                // remove readonly attribute
                string saveFile = destFile.Replace(_dllExtension, ".sav");
                // An existing satellite is backed up, in this example as Foo.resources.sav in the
                // culture folder, before anything is written.
                RemoveReadOnly(destFile);

                if (File.Exists(destFile))
                {
                    File.Copy(destFile, saveFile, true);
                }

                if (!Directory.Exists(cultureFolder))
                {
                    Directory.CreateDirectory(cultureFolder);
                }

                IResourceWriter objResWriter = null;
                IResourceWriter objResWriterTemp = null;

                AssemblyBuilder assemblyBuilder = null;
                AssemblyBuilder assemblyBuilderTemp = null;

                // Get the current foreground application domain
                AppDomain currentDomain = Thread.GetDomain();

                // Define a dynamic assembly
                AssemblyName assemblyName = new AssemblyName();

                // Assembly names do not include a file extension
                string newName = Path.Substring(0, Path.LastIndexOf('.'));
                // The assembly identity is the name without .dll, the target culture, and the
                // native assembly's version, matching what satellite lookup uses.
                assemblyName.Name = newName;
                assemblyName.CodeBase = cultureFolder;
                assemblyName.CultureInfo = new CultureInfo(culture);
                assemblyName.Version = _version;

                // Use key in Assembly location
                StrongNameKeyPair keyPair = ReadStrongNameKeyPair(AppDomain.CurrentDomain.BaseDirectory, fileName);
                // The satellite is signed only when a key pair is stored for this native file
                // name.
                if (keyPair != null)
                {
                    assemblyName.KeyPair = keyPair;
                }

                // Two identical builders are created. One saves under the real satellite name; the
                // other saves under the .tmp name, which is used when the real file cannot be
                // replaced.
                assemblyBuilder = currentDomain.DefineDynamicAssembly(assemblyName, AssemblyBuilderAccess.Save, cultureFolder);
                assemblyBuilderTemp = currentDomain.DefineDynamicAssembly(assemblyName, AssemblyBuilderAccess.Save, cultureFolder);

                SetAssemblyCustomAttribute(assemblyBuilder);
                SetAssemblyCustomAttribute(assemblyBuilderTemp);

                assemblyBuilder.DefineVersionInfoResource();
                assemblyBuilderTemp.DefineVersionInfoResource();

                // Create a C# dll file (use .resources.dll extension)
                ModuleBuilder modBuilder = assemblyBuilder.DefineDynamicModule(newName, Path);
                // Module file names match the output names, so Save writes them into the culture
                // folder.
                ModuleBuilder modBuilderTempl = assemblyBuilderTemp.DefineDynamicModule(newName, tempDestFile);

                // Create a resource writer to the file
                if (File.Exists(destFile))
                {
                    // Shadow copy the source assembly file and load it into memory
                    saveFile = GetShadowCopy(destFile);
                    // The other resources of the existing satellite are copied entry by entry into
                    // both builds, so replacing one resource keeps the rest; the edited resource
                    // itself is rebuilt from the model.
                    Assembly assemblyFile = Assembly.LoadFile(saveFile);
                    string[] resources = assemblyFile.GetManifestResourceNames();
                    foreach (string name in resources)
                    {
                        if (name != resourceName)
                        {
                            // Dynamically create a resource in the module
                            objResWriter = modBuilder.DefineResource(
                                name,    // Name of the rsrc
                                "Description",    // Description of the rsrc
                                ResourceAttributes.Public);    // Resource is public

                            // Dynamically create a resource in the temp module
                            objResWriterTemp = modBuilderTempl.DefineResource(
                                name,    // Name of the rsrc
                                "Description",    // Description of the rsrc
                                ResourceAttributes.Public);    // Resource is public

                            ResourceReader reader = new ResourceReader(assemblyFile.GetManifestResourceStream(name));
                            IDictionaryEnumerator idEnum = reader.GetEnumerator();

                            // Write resource to the file
                            while (idEnum.MoveNext())
                            {
                                // the .resources doesn't have resource reference, I don't add opertion to remove reference by myself.
                                objResWriter.AddResource(idEnum.Key.ToString(), idEnum.Value);
                                objResWriterTemp.AddResource(idEnum.Key.ToString(), idEnum.Value);
                            }

                            reader.Close();
                        }
                    }
                }

                // Dynamically create a resource in the module
                objResWriter = modBuilder.DefineResource(
                    resourceName,    // Name of the rsrc
                    "Description",    // Description of the rsrc
                    ResourceAttributes.Public);    // Resource is public

                // Dynamically create a resource in the temp module
                objResWriterTemp = modBuilderTempl.DefineResource(
                    resourceName,    // Name of the rsrc
                    "Description",    // Description of the rsrc
                    ResourceAttributes.Public);    // Resource is public

                // A UTC time stamp in invariant format goes into the edited resource under
                // _lormezaModifiedTime. ReadSelectedResourceFile parses it back with the same culture
                // and keeps it out of the grid.
                string tempDateTime = DateTime.UtcNow.ToString(CultureInfo.InvariantCulture);
                objResWriter.AddResource(_lormezaModifiedTime, tempDateTime);
                objResWriterTemp.AddResource(_lormezaModifiedTime, tempDateTime);


                // Form resources write only changed properties, while string tables write every
                // translated row.
                if (_isForm)
                {
                    AddFormResources(objResWriter, objResWriterTemp);
                }
                else
                {
                    AddStringResources(objResWriter, objResWriterTemp);
                }

                // The temporary build is saved first, so it already exists if saving over the real
                // satellite then fails.
                assemblyBuilderTemp.Save(tempDestFile);
                assemblyBuilder.Save(Path);
                tempFile = Path;
            }
            catch (Exception ex)
            {
                string message = ex.Message;
                // When the failure message contains this code, the .tmp build is kept and recorded
                // in the reset file for later reads, and a restart is requested, shown once per
                // Build All run. Other failures show their own message. In both cases the
                // temporary build is kept.
                if (ex.Message.IndexOf("80070020") > 0)
                {
                    SaveTempDllToNGResetXml(cultureFolder, tempDestFile, Path);
                    message = Properties.Resources.RestartApplication;

                    tempFile = tempDestFile;

                    if (!_showErrorOnce)
                    {
                        ShowMessageBox(message);
                    }
                }
                else
                {
                    ShowMessageBox(message);
                }

                Utilities.XFTrace(_traceSwitch, TraceLevel.Error, "WriteFormDllFile: ", ex.Message);
                isTemp = false;
            }

            if (isTemp)
            {
                // After a successful save the temporary build is no longer needed.
                File.Delete(cultureFolder + @"\" + tempDestFile);
            }

            if (!string.IsNullOrEmpty(tempFile))
            {
                // The new satellite is then copied next to every other copy of the native assembly
                // under the install folder. Runtime mode is forced during the search so that
                // IsEmptyDirectory excludes its fixed folder list.
                bool oldIsRuntime = _isRuntime;
                _isRuntime = true;
                string destPath = AppDomain.CurrentDomain.BaseDirectory;

                int count = 0;
                string compareString = string.Empty;
                compareString = @"\CCURE Client\";
                // The search root is the base directory without its trailing backslash. When the
                // base directory ends in the specific folder name compared here, that 12-character
                // folder name and its trailing backslash are removed instead, leaving the parent
                // path with its own trailing backslash.
                if (destPath.ToLower().EndsWith(compareString, StringComparison.InvariantCultureIgnoreCase))
                {
                    count = 12;
                }

                destPath = destPath.Substring(0, destPath.Length - 1 - count);
                // remove culture
                baseFolder = cultureFolder.Replace(@"\" + culture, string.Empty);

                // find the exsiting assemblies
                FindAndCopyExistingAssemblies(tempFile, destPath, baseFolder, fileName);

                _isRuntime = oldIsRuntime;
            }

            return tempFile;
        }

        void AddFormResources(IResourceWriter writer, IResourceWriter writerTemp)
        {
            // Uses the same change detection as WriteFormResXFile, but writes to both the real and
            // the temporary build. It also writes Visible false and ReadOnly true, as set from the
            // runtime combos.
            if (_isRightToLeft)
            {
                writer.AddResource("$this.RightToLeft", RightToLeft.Yes);
                writer.AddResource("$this.RightToLeftLayout", true);
                writerTemp.AddResource("$this.RightToLeft", RightToLeft.Yes);
                writerTemp.AddResource("$this.RightToLeftLayout", true);
            }

            // write new data
            foreach (FormItem formItem in _formItemList)
            {
                string name = string.Empty;
                string data = string.Empty;
                double doublevalue;
                bool isDouble = double.TryParse(formItem.Text, out doublevalue);
                System.Windows.Forms.Control control = formItem.Object as System.Windows.Forms.Control;

                if (control == null)
                {
                    // plain strings
                    if (!string.IsNullOrEmpty(formItem.HeaderText) && formItem.HeaderText != formItem.OldHeaderText)
                    {
                        name = formItem.Name + ".HeaderText";
                        data = formItem.HeaderText;
                        writer.AddResource(name, data);
                        writerTemp.AddResource(name, data);
                    }
                    if (!string.IsNullOrEmpty(formItem.ToolTipText) && formItem.ToolTipText != formItem.OldToolTipText)
                    {
                        name = formItem.Name + ".ToolTipText";
                        data = formItem.ToolTipText;
                        writer.AddResource(name, data);
                        writerTemp.AddResource(name, data);
                    }
                    if (!string.IsNullOrEmpty(formItem.InvalidValueText) && formItem.InvalidValueText != formItem.OldInvalidValueText)
                    {
                        name = formItem.Name + ".InvalidValueText";
                        data = formItem.InvalidValueText;
                        writer.AddResource(name, data);
                        writerTemp.AddResource(name, data);
                    }
                    if (!string.IsNullOrEmpty(formItem.OutOfRangeErrorText) && formItem.OutOfRangeErrorText != formItem.OldOutOfRangeErrorText)
                    {
                        name = formItem.Name + ".OutOfRangeErrorText";
                        data = formItem.OutOfRangeErrorText;
                        writer.AddResource(name, data);
                        writerTemp.AddResource(name, data);
                    }
                    if (!string.IsNullOrEmpty(formItem.OldText))
                    {
                        if (isDouble || formItem.Text != formItem.OldText)     // Check if Text is from other control's Text property
                        {
                            if (formItem.StringOnly)
                            {
                                name = formItem.Name;
                            }
                            else
                            {
                                name = formItem.Name + ".Text";
                            }
                            data = formItem.Text;
                            writer.AddResource(name, data);
                            writerTemp.AddResource(name, data);
                        }
                    }

                    if (formItem.Items.Count > 0)
                    {
                       WriteItems(formItem, writer, writerTemp);
                    }
                }
                else
                {
                    if (formItem.OldLocation != control.Location)
                    {
                        if (_isRightToLeft && control.Tag != null)
                        {
                            if (string.Compare((string)control.Tag, _strMirrored) == 0)
                            {
                                Point newPoint = new Point(control.Location.X, control.Location.Y);
                                // Mirrored locations are unmirrored before the comparison and the
                                // write, as in the .resx writer.
                                newPoint.X = control.Parent.Width - (control.Location.X + control.Width);
                                if (formItem.OldLocation != newPoint)
                                {
                                    writer.AddResource(formItem.Name + ".Location", newPoint);
                                    writerTemp.AddResource(formItem.Name + ".Location", newPoint);
                                }
                            }
                        }
                        else
                        {
                            writer.AddResource(formItem.Name + ".Location", control.Location);
                            writerTemp.AddResource(formItem.Name + ".Location", control.Location);
                        }
                    }
                    if (formItem.OldSize != control.Size && control.Name != "$this")
                    {
                        writer.AddResource(formItem.Name + ".Size", control.Size);
                        writerTemp.AddResource(formItem.Name + ".Size", control.Size);
                    }
                    if (!string.IsNullOrEmpty(formItem.OldText))
                    {
                        if (isDouble || formItem.OldText != control.Text)     // Check if Text is from other control's Text property
                        {
                            name = formItem.Name + ".Text";
                            data = control.Text;
                            writer.AddResource(name, data);
                            writerTemp.AddResource(name, data);
                        }
                    }

                    if (_isRightToLeft && control is System.Windows.Forms.TabControl)
                    {
                        writer.AddResource(formItem.Name + ".RightToLeftLayout", true);
                        writerTemp.AddResource(formItem.Name + ".RightToLeftLayout", true);
                    }
                    else
                    {
                        if (formItem.RightToLeftLayout)
                        {
                            writer.AddResource(formItem.Name + ".RightToLeftLayout", true);
                            writerTemp.AddResource(formItem.Name + ".RightToLeftLayout", true);
                        }
                    }

                    if (!formItem.Visible)
                    {
                        writer.AddResource(formItem.Name + ".Visible", false);
                        writerTemp.AddResource(formItem.Name + ".Visible", false);
                    }

                    if (formItem.ReadOnly)
                    {
                        writer.AddResource(formItem.Name + ".ReadOnly", true);
                        writerTemp.AddResource(formItem.Name + ".ReadOnly", true);
                    }

                    if (!string.IsNullOrEmpty(formItem.ToolTip) && formItem.ToolTip != formItem.OldToolTip)
                    {
                        name = formItem.Name + ".ToolTip";
                        data = formItem.ToolTip;
                        writer.AddResource(name, data);
                        writerTemp.AddResource(name, data);
                    }
                    if (!string.IsNullOrEmpty(formItem.ToolTipText) && formItem.ToolTipText != formItem.OldToolTipText)
                    {
                        name = formItem.Name + ".ToolTipText";
                        data = formItem.ToolTipText;
                        writer.AddResource(name, data);
                        writerTemp.AddResource(name, data);
                    }
                    if (formItem.Items.Count > 0)
                    {
                        WriteItems(formItem, writer, writerTemp);
                    }
                }
            }
        }

        void AddStringResources(IResourceWriter writer, IResourceWriter writerTemp)
        {
            // Writes every row that has a non-empty translation to both builds, using the row name
            // as the resource key.
            DataTable dataTable = _resXDataSet.Tables[0];
            // Write new data
            for (int i = 0; i < dataTable.Rows.Count; ++i)
            {
                DataRow dataRow = dataTable.Rows[i];
                string data = dataRow[_columnSelectedLanguage].ToString();
                string name = dataRow[_columnName].ToString();
                if (!string.IsNullOrEmpty(data))
                {
                    writer.AddResource(name, data);
                    writerTemp.AddResource(name, data);
                }
            }
        }

        void WriteItems(FormItem formItem, IResourceWriter writer, IResourceWriter writerTemp)
        {
            // write new data
            foreach (ItemPair item in formItem.Items)
            {
                // Two-writer form of WriteItems: changed list items go to both builds under the
                // same keys.
                foreach (ItemPair oldItem in formItem.OldItems)
                {
                    if (item.Index == oldItem.Index)
                    {
                        if (item.Value != oldItem.Value)
                        {
                            string name = formItem.Name + ".Items" + ((item.Index == 0) ? "" : item.Index.ToString());
                            string data = item.Value;
                            writer.AddResource(name, data);
                            writerTemp.AddResource(name, data);
                        }
                        break;
                    }
                }
            }
        }

        static void SaveTempDllToNGResetXml(string path, string tempFile, string realFile)
        {
            // Records that realFile in folder path was replaced by tempFile. The reset file is
            // created if missing; an unreadable one is logged and left unchanged.
            string NGResetFile = AppDomain.CurrentDomain.BaseDirectory + _ngResResetXml;

            if (!File.Exists(NGResetFile))
            {
                CreateXmlFile(NGResetFile);
            }

            tempFile = path + @"\" + tempFile;
            realFile = path + @"\" + realFile;

            XmlDocument xmlDoc = new XmlDocument();

            try
            {
                xmlDoc.Load(NGResetFile);
            }
            catch (XmlException ex)
            {
                Utilities.XFTrace(_traceSwitch, TraceLevel.Error, "SaveTempDllToNGResetXml: ", ex.Message);
                
                return;
            }
            
            XmlNode foundNode = null;
            // The last data element whose Source equals the full real path (case-sensitive) gets
            // its Temp attribute updated. Without a match, a new element is appended under Root.
            foreach (XmlNode xmlNode in xmlDoc.SelectNodes("descendant::data"))
            {
                if (xmlNode.Attributes["Source"].Value == realFile)
                {
                    foundNode = xmlNode;
                }
            }

            if (foundNode == null)
            {
                XmlNode rootNode = xmlDoc.SelectSingleNode("Root");
                XmlElement dataNode = xmlDoc.CreateElement("data");
                dataNode.SetAttribute("Source", realFile);
                dataNode.SetAttribute("Temp", tempFile);
                rootNode.AppendChild(dataNode);
            }
            else
            {
                foundNode.Attributes["Temp"].Value = tempFile;
            }

            xmlDoc.Save(NGResetFile);
        }

        public static string FindExistingTempFile(string fileName)
        {
            // Returns the Temp path recorded for fileName, matching Source case-insensitively. It
            // returns fileName itself when there is no reset file, the file cannot be parsed, or
            // no entry matches.
            string NGResetFile = AppDomain.CurrentDomain.BaseDirectory + _ngResResetXml;
            if (!File.Exists(NGResetFile))
            {
                return fileName;
            }

            XmlDocument xmlDoc = new XmlDocument();
            try
            {
                xmlDoc.Load(NGResetFile);
            }
            catch (XmlException ex)
            {
                Utilities.XFTrace(_traceSwitch, TraceLevel.Error, "FindExistingTempFile: ", ex.Message);
             
                return fileName;
            }

            XmlNode rootNode = xmlDoc.SelectSingleNode("Root");
            foreach (XmlNode childNode in rootNode.SelectNodes("data"))
            {
                string sourceFile = childNode.Attributes["Source"].Value;
                if (string.Compare(fileName, sourceFile, true, CultureInfo.InvariantCulture) == 0)
                {
                    return childNode.Attributes["Temp"].Value;
                }
            }
            
            return fileName;
        }

        string WriteFormResXToDll()
        {
            // Carries a saved design-mode .resx over to the deployed satellite. Returns an empty
            // string when DLL output is off or nothing is open.
            if (_resXOnly) return string.Empty;

            if (_currentFile == null) return string.Empty;

            // A mapping file in the base directory says which installed assembly each .resx
            // belongs to; without it, a message is shown and nothing is emitted.
            string assemblyXml = AppDomain.CurrentDomain.BaseDirectory + "NextGenAsm.xml";
            if (!File.Exists(assemblyXml))
            {
                ShowMessageBox(Properties.Resources.NoNextGenAsmXml);

                return string.Empty;
            }

            string installedDir = AppDomain.CurrentDomain.BaseDirectory;
            string filter = @"\Client\";
            // When the base directory ends in \Client\, the last seven characters (Client\) are
            // cut and the trailing backslash is kept, so C:\App\Client\ becomes C:\App\.
            if (installedDir.ToLower().EndsWith(filter, StringComparison.InvariantCultureIgnoreCase))
            {
                installedDir = installedDir.Substring(0, installedDir.Length - 7);
            }

            // The key starts at the last occurrence of either of two folder markers in the .resx
            // path. A path containing neither produces no DLL.
            int index = _currentFile.LastIndexOf("CCID\\", StringComparison.InvariantCultureIgnoreCase);
            if (index < 0)
            {
                index = _currentFile.LastIndexOf("NextGen\\", StringComparison.InvariantCultureIgnoreCase);
            }

            if (index < 0) return string.Empty;

            // Spaces are removed and backslashes become double underscores, so the path can serve
            // as an element name: X\UI\Main Form.resx becomes X__UI__MainForm.resx.
            string name = _currentFile.Substring(index);
            name = name.Replace(" ", "");
            name = name.Replace("\\", "__");
            string assemblyName = null;
            string resourceName = null;

            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(assemblyXml);
            XmlNode node = xmlDoc.SelectSingleNode("descendant::" + name);
            if (node != null)
            {
                // The element's data text is "assembly,resource,subfolder". An empty resource part
                // means the assembly name without its extension, so Foo.dll gives Foo. The
                // subfolder is appended to the install folder.
                string[] resources = node.SelectSingleNode("data").InnerText.Split(',');
                assemblyName = resources[0];

                if (string.IsNullOrEmpty(resources[1])) // Loc
                {
                    resourceName = assemblyName.Substring(0, assemblyName.LastIndexOf("."));
                }
                else
                {
                    resourceName = resources[1];
                }

                installedDir += resources[2];
            }
            else
            {
                return string.Empty;
            }

            string prevFileName = _currentFile;

            bool bFileNotFound = false;
            
            try
            {
                // The installed assembly is loaded for its version, which the new satellite takes.
                // If it cannot be found or loaded, a message names the path and nothing is
                // written.
                AssemblyName assemblyNameFile = Assembly.LoadFile(installedDir + assemblyName).GetName();
                _version = assemblyNameFile.Version;
            }
            catch (System.IO.FileNotFoundException)      // Keep old Version
            {
                bFileNotFound = true;
            }
            catch (System.IO.FileLoadException)      // Keep old Version
            {
                bFileNotFound = true;
            }
            if (bFileNotFound)
            {
                string message = string.Format(CultureInfo.CurrentCulture, Properties.Resources.AsmNotFound, installedDir + assemblyName);
                ShowMessageBox(message);
                return string.Empty;
            }

            // _currentFile temporarily takes the runtime form assembly\resource.resources, so
            // WriteResDllFile can derive the satellite paths; it is restored afterwards.
            _currentFile = installedDir + @"\" + assemblyName + "\\" + resourceName + ".resources";

            string tempFile = WriteResDllFile();
            _currentFile = prevFileName;
            
            return tempFile;
        }

        void FindAndCopyExistingAssemblies(string assemblyName, string rootDirectory, string currentDirectory, string nativeAssembly)
        {
            // Starts the recursive copy from the install root, with an empty relative path.
            FindAndCopySameAssembly(rootDirectory, string.Empty, currentDirectory, assemblyName, nativeAssembly);
        }

        void FindAndCopySameAssembly(string strSourceDirectory, string strSourceDirectoryConstant, string currentDirectory, string assemblyName, string nativeAssembly)
        {
            string[] directories = Directory.GetDirectories(strSourceDirectory);
            string[] files = Directory.GetFiles(strSourceDirectory);

            // The folder the satellite was just built for is skipped. The caller passes both paths
            // without a trailing backslash, so the case-insensitive text compare matches them.
            if (string.Compare(strSourceDirectory, currentDirectory, true) != 0)
            {
                foreach (string fileName in files)
                {
                    FileInfo file = new FileInfo(fileName);
                    // A folder that holds the native assembly (name compared case-insensitively)
                    // gets the new satellite in its culture subfolder, created when needed. Any
                    // existing satellite there is backed up as .sav first.
                    if (string.Compare(file.Name, nativeAssembly, true, CultureInfo.InvariantCulture) == 0)
                    {
                        string culture = (tsComboBoxLanguage.SelectedItem as LanguageInfo).Culture.ToString();

                        string destDir = strSourceDirectory + @"\" + culture;
                        string srcFile = currentDirectory + @"\" + culture + @"\" + assemblyName;

                        string destFile = destDir + @"\" + assemblyName;

                        try
                        {
                            if (!Directory.Exists(destDir))
                            {
                                Directory.CreateDirectory(destDir);
                            }

                            // save the original file with .sav extension
                            // remove readonly attribute
                            if (File.Exists(destFile))
                            {
                                string saveFile = destFile.Replace(_dllExtension, ".sav");
                                RemoveReadOnly(destFile);

                                File.Copy(destFile, saveFile, true);
                            }

                            File.Copy(srcFile, destFile, true);
                        }
                        catch (IOException ex)
                        {
                            // A locked target gets the build as a .tmp copy recorded in the reset
                            // file, plus a restart message unless that message is suppressed
                            // during Build All.
                            string tempFile = assemblyName.Replace(_dllExtension, ".tmp");
                            File.Copy(srcFile, destDir + @"\" + tempFile, true);
                            SaveTempDllToNGResetXml(destDir, tempFile, assemblyName);

                            if (!_showErrorOnce)
                            {
                                ShowMessageBox(Properties.Resources.RestartApplication);
                            }

                            Utilities.XFTrace(_traceSwitch, TraceLevel.Error, "FindAndCopySameAssembly: ", ex.Message);
                        }
                        catch (ArgumentException ex)
                        {
                            Utilities.XFTrace(_traceSwitch, TraceLevel.Error, "FindAndCopySameAssembly: ", ex.Message);
                        }
                    }
                }
            }

            foreach (string directory in directories)
            {
                DirectoryInfo Folder = new DirectoryInfo(directory);

                string folderName = Folder.Name;
                // Recursion skips satellite folders and, because runtime mode is forced, the fixed
                // folder list.
                if (!IsSatelliteDirectory(folderName) && !IsEmptyDirectory(folderName))
                {
                    FindAndCopySameAssembly(directory, strSourceDirectoryConstant + @"\" + Folder.Name, currentDirectory, assemblyName, nativeAssembly);
                }
            }
        }

        void ShowMessageBox(string message)
        {
            // Shows a warning box with the editor title, right-aligned and read right to left for
            // right-to-left languages.
            MessageBoxOptions options = new MessageBoxOptions();
            if (_isRightToLeft)
            {
                options = System.Windows.Forms.MessageBoxOptions.RightAlign | System.Windows.Forms.MessageBoxOptions.RtlReading;
            }

            System.Windows.Forms.MessageBox.Show(message, Properties.Resources.ResourceEditor,
                MessageBoxButtons.OK, MessageBoxIcon.Warning,
                MessageBoxDefaultButton.Button1, options);
        }

        #region Assembly Custom Attribute

        void GetAssemblyCustomAttributes(Assembly target)
        {
            try
            {
                // Resets the six descriptive strings to empty, then copies the first instance of
                // each assembly attribute found; attributes that are absent stay empty.
                _fileVersion = string.Empty;
                _title = string.Empty;
                _company = string.Empty;
                _product = string.Empty;
                _copyright = string.Empty;
                _tradeMark = string.Empty;

                object[] attributes = target.GetCustomAttributes(typeof(AssemblyFileVersionAttribute), false);
                if (attributes.Length > 0)
                {
                    AssemblyFileVersionAttribute fileVersionAttribute = (AssemblyFileVersionAttribute)attributes[0];
                    _fileVersion = fileVersionAttribute.Version;
                }

                attributes = target.GetCustomAttributes(typeof(AssemblyTitleAttribute), false);
                if (attributes.Length > 0)
                {
                    AssemblyTitleAttribute titleAttribute = (AssemblyTitleAttribute)attributes[0];
                    _title = titleAttribute.Title;
                }

                attributes = target.GetCustomAttributes(typeof(AssemblyCompanyAttribute), false);
                if (attributes.Length > 0)
                {
                    AssemblyCompanyAttribute companyAttribute = (AssemblyCompanyAttribute)attributes[0];
                    _company = companyAttribute.Company;
                }

                attributes = target.GetCustomAttributes(typeof(AssemblyProductAttribute), false);
                if (attributes.Length > 0)
                {
                    AssemblyProductAttribute productAttribute = (AssemblyProductAttribute)attributes[0];
                    _product = productAttribute.Product;
                }

                attributes = target.GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false);
                if (attributes.Length > 0)
                {
                    AssemblyCopyrightAttribute copyrightAttribute = (AssemblyCopyrightAttribute)attributes[0];
                    _copyright = copyrightAttribute.Copyright;
                }

                attributes = target.GetCustomAttributes(typeof(AssemblyTrademarkAttribute), false);
                if (attributes.Length > 0)
                {
                    AssemblyTrademarkAttribute tradeAttribute = (AssemblyTrademarkAttribute)attributes[0];
                    _tradeMark = tradeAttribute.Trademark;
                }
            }
            catch (System.IO.FileLoadException)      // Keep old Version
            {
            }
        }

        void SetAssemblyCustomAttribute(AssemblyBuilder assemblyBuilder)
        {
            Type type = typeof(AssemblyFileVersionAttribute);
            Type[] types = { typeof(string) };
            CustomAttributeBuilder customAttributeBuilder = new CustomAttributeBuilder
                (type.GetConstructor(types), new object[] { _fileVersion });
            assemblyBuilder.SetCustomAttribute(customAttributeBuilder);

            type = typeof(AssemblyTitleAttribute);
            customAttributeBuilder = new CustomAttributeBuilder
                (type.GetConstructor(types), new object[] { _title });
            assemblyBuilder.SetCustomAttribute(customAttributeBuilder);

            type = typeof(AssemblyCopyrightAttribute);
            customAttributeBuilder = new CustomAttributeBuilder
                (type.GetConstructor(types), new object[] { _copyright });
            assemblyBuilder.SetCustomAttribute(customAttributeBuilder);

            type = typeof(AssemblyCompanyAttribute);
            customAttributeBuilder = new CustomAttributeBuilder
                (type.GetConstructor(types), new object[] { _company });
            assemblyBuilder.SetCustomAttribute(customAttributeBuilder);

            type = typeof(AssemblyProductAttribute);
            customAttributeBuilder = new CustomAttributeBuilder
                (type.GetConstructor(types), new object[] { _product });
            assemblyBuilder.SetCustomAttribute(customAttributeBuilder);

        }

        #endregion // Assembly Custom Attribute

        #endregion  // Static Methods

        #region Private Fields

        // Trace switch for debug information
        static TraceSwitch _traceSwitch = new TraceSwitch("ResourceEditor", "Multilingual User Interface Editor Trace Switch");

        #endregion  // Private Fields
    }
}
