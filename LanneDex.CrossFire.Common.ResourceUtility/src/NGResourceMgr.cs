/*
 * Loads a neutral resource set into table 0 of a DataSet and, for form resources, rebuilds the
 * described controls on a design surface. The resource set comes either from a .resx file or from
 * a resource embedded in an assembly. The values of a chosen culture are then laid over the grid
 * and the controls, and changes are written back as a culture .resx or as a satellite resource
 * assembly built with AssemblyBuilder. The same class also upgrades satellite assemblies across
 * folder trees. When a file is locked, it records temp/real file pairs in a reset list that
 * InitializeResourceFiles applies on a later start. Callers construct it with a DataSet, parent
 * and host manager, set CultureInfo, call OpenFile, and later DoSave; _currentFile, _isRuntime,
 * _isForm, _cultureInfo and _formItemList carry the state between these calls.
 */
namespace LanneDex.CrossFire.Common.ResourceUtility
{
    using System;
    using System.Windows.Forms;
    using System.ComponentModel;
    using System.Data;
    using System.Globalization;
    using System.Diagnostics;
    using System.Resources;
    using System.Xml;
    using System.Reflection;
    using System.Reflection.Emit;
    using System.IO;
    using System.ComponentModel.Design;
    using System.Drawing;
    using System.Threading;
    using Microsoft.Win32;
    using System.Collections;
    using System.Collections.Generic;
    using System.Xml.Serialization;
    using LanneDex.CrossFire.Common.Shared;


    /// <summary>
    /// Summary description for NGResourceMgr.
    /// </summary>
    public class NGResourceMgr
    {
        private const int   _icoOpen                = 1;
        private const int   _icoClose               = 0;
        private const int   _icoFile                = 2;
        private const int   _icoForm                = 3;
        private const int   _icoDll                 = 4;
        /// <summary>
        /// Column positions in table 0 of the DataSet: key name, native text, selected-language
        /// text, comment and resource type. Every read and write indexes rows with these, and
        /// FindDataRow matches on column 0, so the name column must stay first.
        /// </summary>
        private const int   _columnName             = 0;
        private const int   _columnNative           = 1;
        private const int   _columnSelectedLanguage = 2;
        private const int   _columnComment          = 3;
        private const int   _columnType             = 4;
        private const int   _threeColumns           = 3;
        private const int   _fourColumns            = 4;
        /// <summary>
        /// Key file looked for in the application base directory by ReadStrongNameKeyPair; it holds
        /// one element per assembly file name, each with a data child carrying a serialized key
        /// pair.
        /// </summary>
        private const string _nextGenResXXml        = "NextGenResX.xml";
        private const string _mruRegKey             = @"SOFTWARE\LanneDex\ResXEditor";
        /// <summary>
        /// Reset list holding a Root element with data children whose Source and Temp attributes
        /// pair a file with its pending replacement; SaveTempDllToNGResetXml adds entries when a
        /// file could not be replaced, and InitializeResourceFiles applies them on a later start.
        /// </summary>
        private const string _ngResResetXml         = "NGResReset.xml";
        private const string _dllExtension          = ".dll";
        private const string _exeExtension          = ".exe";
        /// <summary>
        /// Tag value put on a control once its Left has been mirrored for right-to-left layout, so
        /// HandleRightToLeft does not mirror it twice and the writers can turn the position back
        /// into left-to-right coordinates before saving.
        /// </summary>
        private const string _strMirrored           = "Mirrored";
        /// <summary>
        /// Resource key stamped with the UTC save time into every resource the assembly writers
        /// produce; IsFileModified uses its presence to tell an edited satellite from a shipped
        /// one, and the readers parse it into _modifiedDateTime instead of showing it as a row.
        /// </summary>
        private const string _lormezaModifiedTime       = "_LORMEZA_ModifiedTime";
        private const string _description           = "Description";
        /// <summary>
        /// Suffix of manifest resource names; culture names are inserted just before it to form
        /// satellite resource names, e.g. X.Form1.resources becomes X.Form1.fr-FR.resources.
        /// </summary>
        private const string _dotResources          = ".resources";
        /// <summary>
        /// Editor executable expected in the base directory; UpgradeResourceSnks loads it for its
        /// version, and InitializeResourceFiles registers it with a restart argument.
        /// </summary>
        private const string _ngResEditor           = "NGResEditor.exe";

        /// <summary>
        /// Event delegates
        /// </summary>
        /// <param name="sender">control</param>
        /// <param name="e">ComponentChanged event args</param>
        public delegate void ComponentChanged(object sender, ComponentChangedEventArgs e);

        /// <summary>
        /// Event delegate
        /// </summary>
        /// <param name="s">control array</param>
        public delegate void SelectionChanged(object[] s);

        /// <summary>
        /// Shared switch that gates every Utilities.XFTrace call made here, so error traces appear
        /// only when the switch is configured to show them.
        /// </summary>
        private static TraceSwitch _traceSwitch = new TraceSwitch("ResourceEditor", "Multilingual User Interface Editor Trace Switch");

        /// <summary>
        /// True when the current file is a resource inside an assembly, opened as an assembly path
        /// plus resource name; false for a .resx file. It picks both the reader and the writer
        /// paths.
        /// </summary>
        bool _isRuntime;
        /// <summary>
        /// True when the opened resource describes a form: the .resx has metadata entries, or an
        /// assembly resource has a dotted key. Then controls are rebuilt and saving writes changed
        /// control properties instead of table rows.
        /// </summary>
        bool _isForm;
        /// <summary>
        /// Grid source; every open clears table 0 and refills its rows, and the selected-language
        /// column is where culture values are read into and saved from.
        /// </summary>
        DataSet _resXDataSet;
        UserControl _displayForm;
        DesignSurface _designerSurface;
        /// <summary>
        /// Full path of the opened file; for an assembly resource it is the assembly path followed
        /// by a backslash and the resource name, and the writers cut both parts back out of it.
        /// </summary>
        string _currentFile;
        bool _isRightToLeft;
        /// <summary>
        /// Control built for the $this key when a form is rebuilt; IsTopLevel compares against it
        /// and the display form takes its size.
        /// </summary>
        Control _topMostControl;
        Control _parentControl;
        /// <summary>
        /// Version of the assembly last opened or found; the satellite writers give it to the built
        /// assembly, and UpdateNewSnkAndVersion compares an existing satellite against it.
        /// </summary>
        Version _version;
        /// <summary>
        /// One FormItem per component name of a form resource, holding both current values and the
        /// Old values recorded at load, so the writers can emit only properties that changed.
        /// </summary>
        List<FormItem> _formItemList = new List<FormItem>();
        HostSurfaceManager _hostSurfaceManager;
        HostControl _hostControl;
        IComponentChangeService _changeService;
        SelectionChanged _onSelectionChanged;
        ComponentChanged _onComponentChanged;
        /// <summary>
        /// Culture whose values fill the selected-language column and whose files are written; when
        /// null, the open paths skip the selected file and the .resx writers return without
        /// writing.
        /// </summary>
        CultureInfo _cultureInfo    = new CultureInfo("en-US");
        /// <summary>
        /// Set by OnComponentChanged when a designer edit happens, and cleared each time a selected
        /// culture file has been read, so it reflects edits since the last load.
        /// </summary>
        bool _dirty;
        /// <summary>
        /// Save time read back from the stamp key; reset to MinValue before each satellite read so
        /// a satellite without a stamp does not keep an earlier time.
        /// </summary>
        DateTime _modifiedDateTime  = DateTime.MinValue;
        /// <summary>
        /// Names of resources in an installed satellite that hold edits, as decided by
        /// IsFileModified; MergeTranslatedStringsIntoResourceDll keeps translated strings only for
        /// resources named here.
        /// </summary>
        List<String> _modifiedResourcesList = new List<String>();
        /// <summary>
        /// Name of a second assembly file whose Properties.Resources table receives label and check
        /// box text mappings when a form is saved as a satellite; null or empty turns that extra
        /// output off.
        /// </summary>
        String _objectResource;
        /// <summary>
        /// Set during UpgradeResourceDlls when a locked file had to be deferred to the reset list;
        /// the public upgrade methods then show a restart message.
        /// </summary>
        bool _showError;
        /// <summary>
        /// Root folder of the install being upgraded; SaveTempDllToNGResetXml writes the
        /// target-side reset list under it.
        /// </summary>
        String _targetDirectory;


/*************************************************************************************/
/***********************  Attribute for ComponentAttritube  **************************/
/*************************************************************************************/
        string _fileVersion;
        string _company;
        string _product;
        string _title;
        string _copyright;
        string _tradeMark;


        /// <summary>
        /// constructor
        /// </summary>
        public NGResourceMgr()
        {

        }

        /// <summary>
        /// Keeps the grid data, parent, host manager and callbacks, then builds the first design
        /// host right away; hostSurfaceManager must not be null because InitializeDesigner uses it
        /// at once.
        /// </summary>
        public NGResourceMgr(DataSet dataSet, Control parentControl, HostSurfaceManager hostSurfaceManager,
            SelectionChanged selectionChanged, ComponentChanged componentChanged)
        {
            _resXDataSet = dataSet;
            _hostSurfaceManager = hostSurfaceManager;
            _parentControl = parentControl;
            _onSelectionChanged = selectionChanged;
            _onComponentChanged = componentChanged;
            InitializeDesigner();
        }






/*************************************************************************************/
/******************************  interface  ******************************************/
/*************************************************************************************/

        /// <summary>
        /// data to be display in grid view
        /// </summary>
        public DataSet DataSet
        {
            get { return _resXDataSet; }
            set { _resXDataSet = value; }
        }

        /// <summary>
        /// cultureInfo for the compare language
        /// </summary>
        public CultureInfo CultureInfo
        {
            get { return _cultureInfo; }
            // Set before OpenFile or DoSave: its name picks the culture folder and file suffix,
            // e.g. fr-FR turns Form1.resx into form1.fr-FR.resx and places a satellite in the
            // fr-FR folder.
            set { _cultureInfo = value; }
        }

        /// <summary>
        /// form object
        /// </summary>
        public UserControl DisplayForm
        {
            get { return _displayForm; }
            set { _displayForm = value; }
        }

        /// <summary>
        /// design surface
        /// </summary>
        public DesignSurface DesignSurface
        {
            get { return _designerSurface; }
            set { _designerSurface = value; }
        }

        /// <summary>
        /// version information for auto upgrade or saving file
        /// </summary>
        public Version VersionInfo
        {
            // Read by the satellite writers when building an assembly name; opening an assembly
            // resource overwrites it with that assembly's version.
            get { return _version; }
            set { _version = value; }
        }

        /// <summary>
        /// open a single xml file or resource file witout culture info
        /// </summary>
        /// <param name="fullName">nativeFileName</param>
        public void OpenFile(string fullName)
        {
            // The full path is kept as the current file, so target names are built next to it.
            // The current _isRuntime mode decides how it is opened.
            string fileName = fullName.Substring(fullName.LastIndexOf('\\') + 1);
            _currentFile = fullName;
            if (_isRuntime)
            {
                // The native table and form must be loaded first, because the selected-culture
                // readers find rows and form items by name and only fill what already exists.
                OpenResourceFile(fullName);
                OpenSelectedResourceFile(fullName);
            }
            else
            {
                OpenResXFile(fullName);
                OpenSelectedResXFile();
            }
            // Clears the designer selection, so no component of the previous form stays selected
            // after the surface was rebuilt.
            CleanSelection();
        }

        /// <summary>
        /// open native file and selected file from file name and module name separately
        /// </summary>
        /// <param name="fileName">native file name</param>
        /// <param name="moduleName">module name</param>
        public void OpenFile(string fileName, string moduleName)
        {
            // With a module name the path joins an assembly path and a resource name, e.g.
            // C:\App\X.dll and X.Form1.resources give C:\App\X.dll\X.Form1.resources;
            // OpenResourceFile splits it again at the last backslash.
            string fullName = String.IsNullOrEmpty(moduleName) ? fileName : fileName + "\\" + moduleName;
            _currentFile  = fullName;
            
            // The mode follows the arguments: no module name means a .resx file, a module name
            // means an embedded resource. The result is kept for later saves.
            if (String.IsNullOrEmpty(moduleName))
            {
                _isRuntime = false;
            }
            else
            {
                _isRuntime = true;
            }

            if (_isRuntime)
            {
                OpenResourceFile(fullName);
                if (_cultureInfo != null)
                {
                    OpenSelectedResourceFile(fullName);
                }
            }
            else
            {
                OpenResXFile(fullName);
                if (_cultureInfo != null)
                {
                    OpenSelectedResXFile();
                }
                
            }
            CleanSelection();
        }

        /// <summary>
        /// open selected file and selected file from file name and module name separately
        /// </summary>
        /// <param name="fileName">native file name</param>
        /// <param name="moduleName">module name</param>
        public bool OpenSelectedCultureFile(string fileName, string moduleName)
        {
            string fullName;

            // Joined the same way as OpenFile; the mode left by the last OpenFile decides whether
            // an assembly or a .resx is read, so this must follow an OpenFile.
            fullName = fileName + "\\" + moduleName;
            return OpenSelectedCultureFile(fullName);
        }



        /// <summary>
        /// auto save all changed to target file
        /// </summary>
        /// <returns>true/false</returns>
        public bool DoSaveDesign()
        {
            bool retVal = true;

            // Nothing is written until a file has been opened. Only the assembly path reports
            // failure; the .resx writers trace IO errors and the method still returns true.
            if (_currentFile != null)
            {
                if (_isRuntime)
                {
                    // Differs from DoSave only in the assembly writer used, which traces a failure
                    // without showing a message box.
                    retVal = WriteResDllFileDesign();
                }
                else
                {
                    if (_isForm)
                    {
                        WriteFormResXFile();
                    }
                    else
                    {
                        WriteResXFile();
                    }
                }
            }

            return retVal;
        }

        /// <summary>
        /// save all changed to target file
        /// </summary>
        /// <returns>true/false</returns>
        public bool DoSave()
        {
            bool retVal = true;

            if (_currentFile != null)
            {
                if (_isRuntime)
                {
                    retVal = WriteResDllFile();
                }
                else
                {
                    if (_isForm)
                    {
                        WriteFormResXFile();
                    }
                    else
                    {
                        WriteResXFile();
                    }
                }
            }
            
            return retVal;
        }

        /// <summary>
        /// check whether it is parent control or not
        /// </summary>
        /// <param name="control">control</param>
        /// <returns></returns>
        public bool IsTopLevel(Control control)
        {
            // A control counts as top level when it is the $this control, has the same size as
            // that control, or exposes a TopLevel property that is true.
            if (_topMostControl == control)
            {
                return true;
            }

            if (_topMostControl != null &&
                _topMostControl.Size == control.Size)
            {
                return true;
            }

            // Read by reflection because only some control types declare TopLevel; a missing
            // property leaves the result false.
            PropertyInfo propInfo = control.GetType().GetProperty("TopLevel");

            if (propInfo != null &&
                (bool)propInfo.GetValue(control, null))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// check if content has changed
        /// </summary>
        /// <returns></returns>
        public bool IsDirty()
        {
            return _dirty;
        }


        /// <summary>
        /// return visibility property of control
        /// </summary>
        /// <param name="control"></param>
        /// <returns></returns>
        public bool GetVisible(Control control)
        {
            // A null control counts as visible. Otherwise the control must have a FormItem of the
            // same name, which holds for controls built by CreateForm.
            if (control == null)
            {
                return true;
            }

            FormItem formItem = FindFormItem(control.Name);
            return formItem.Visible;
        }

        /// <summary>
        /// set visibility property of control
        /// </summary>
        /// <param name="control"></param>
        /// <param name="visible"></param>
        public void SetVisible(Control control, bool visible)
        {
            if (control == null)
            {
                return;
            }

            // Only the FormItem changes here; the assembly writers later emit Name.Visible=false
            // for each hidden control.
            FormItem formItem = FindFormItem(control.Name);
            formItem.Visible = visible;
        }
/*************************************************************************************/
/***********************  verify for ui control file  ********************************/
/*************************************************************************************/

        /// <summary>
        /// Check the saved file whether they are available or not for used
        /// </summary>
        /// <returns></returns>
        public bool InitializeResourceFiles()
        {
            // Applies replacements that failed earlier. For each entry whose Temp file exists, the
            // Source is backed up, overwritten by Temp, and Temp is deleted; the return value says
            // whether nothing is left pending.
            string    ngResResetFile    = AppDomain.CurrentDomain.BaseDirectory + _ngResResetXml;
            XmlDocument tempDocument    = new XmlDocument();
            XmlNode    rootNode;

            string    source;
            string    temp;

            // No reset list means nothing is pending, so the method reports success.
            if (!File.Exists(ngResResetFile))
            {
                return true;
            }

            try
            {
                tempDocument.Load(ngResResetFile);
            }
            catch (XmlException xmlException)
            {
                Utilities.XFTrace(_traceSwitch, TraceLevel.Error, "InitializeResourceFiles: ", xmlException.Message);
                // An unreadable list is traced and treated as nothing pending.
                return true;
            }

            rootNode = tempDocument.SelectSingleNode("Root");
            List<XmlNode> handledNodes = new List<XmlNode>();
            // Each entry needs Source and Temp attributes. An entry whose Temp file no longer
            // exists is also counted as handled and dropped.
            foreach (XmlNode node in rootNode.SelectNodes("data"))
            {
                source      = node.Attributes["Source"].Value;
                temp        = node.Attributes["Temp"].Value;

                try
                {
                    if (File.Exists(temp))
                    {
                        // The backup name swaps .dll for .sav, e.g. X.resources.dll gives
                        // X.resources.sav; the backup is made only when the Source exists.
                        string   bak = source.Replace(_dllExtension, ".sav");

                        // Clears a read-only flag so the copy below can overwrite the Source.
                        RemoveReadOnly(source);

                        if (File.Exists(source))
                        {  
                            File.Copy(source, bak, true);
                        }

                        File.Copy(temp, source, true);
                        File.Delete(temp);
                    }
                    // Reached only when the copy and delete succeeded or there was nothing to
                    // copy. IO and path errors leave the entry in the list for a later try.
                    handledNodes.Add(node);

                }
                catch (IOException)
                { }
                catch (NotSupportedException)
                { }
            }

            // Entries are removed after the loop rather than inside it, so the node list being
            // walked is not changed under it.
            foreach (XmlNode handledNode in handledNodes)
            {
                rootNode.RemoveChild(handledNode);
            }

            // When every entry was applied the list file is deleted and true is returned.
            // Otherwise the remaining entries are saved, the editor is registered in the machine
            // RunOnce key with a restart argument, a reboot message is shown, and false is
            // returned.
            if (rootNode.SelectNodes("data").Count == 0)
            {
                File.Delete(ngResResetFile);            
            }
            else
            {
                tempDocument.Save(ngResResetFile);
                String command = AppDomain.CurrentDomain.BaseDirectory + _ngResEditor + " restart";
                try
                {
                    // Writing under HKLM needs rights the process may lack; such failures are only
                    // traced, and the message and false return still follow.
                    using (RegistryKey registryKey = Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\RunOnce", true))
                    {
                        if (registryKey != null)
                        {
                            registryKey.SetValue("MUI Editor", command);
                        }
                    }
                }
                catch (System.Security.SecurityException securityException)
                {
                    Utilities.XFTrace(_traceSwitch, TraceLevel.Error, "InitializeResourceFiles: ", securityException.Message);
                }
                catch (UnauthorizedAccessException unauthorizedException)
                {
                    Utilities.XFTrace(_traceSwitch, TraceLevel.Error, "InitializeResourceFiles: ", unauthorizedException.Message);
                }
                string strMsg = Properties.Resources.RebootSystem;
                ShowErrorMessage(strMsg, Properties.Resources.ResourceEditor);

                return false;
            }

            return true;
        }


/*************************************************************************************/
/************************  Client Initialization  ************************************/
/*************************************************************************************/

        /// <summary>
        /// reset the location, size and text to native file
        /// </summary>
        public void ResetControlsToNative(bool rtl)
        {
            // Puts every control back to the native Location, Size and Text that CreateForm
            // recorded. It then stores those as the Old values, so the writers treat them as the
            // unchanged baseline.
            foreach (FormItem formItem in _formItemList)
            {
                Control control = formItem.Object as Control;

                if (control != null)
                {
                    control.Location = formItem.Location;
                    control.Size = formItem.Size;

                    try
                    {
                        control.Text = formItem.Text;
                        // The native Location is unmirrored, so the Mirrored tag is cleared.
                        // HandleRightToLeft at the end mirrors such controls again when
                        // right-to-left is on.
                        if (_isRightToLeft &&
                            String.Compare((string)control.Tag, _strMirrored) == 0)
                        {
                            control.Tag = null;
                        }

                        // The RightToLeft property is touched only when asked; the open paths pass
                        // false and keep whatever RightToLeft the controls already have.
                        if (rtl)
                        {
                            control.RightToLeft = (_isRightToLeft) ? RightToLeft.Yes : RightToLeft.No;
                        }
                        // Old values are taken from the control after assignment, so any value the
                        // control adjusted is what later comparisons use.
                        formItem.OldLocation = control.Location;
                        formItem.OldSize = control.Size;
                        formItem.OldText = control.Text;
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            // Empties the selected-language column, so no values of a previous culture stay in the
            // grid.
            ResetSelectedColumn();
            if (_isRightToLeft)
            {
                HandleRightToLeft(_displayForm, true);
            }
        }

        /// <summary>
        /// objecct resource finel in program
        /// </summary>
        public String ObjectResource
        {
            set { _objectResource = value; }
        }

        /// <summary>
        /// right to left or left to right
        /// </summary>
        /// <param name="rtl"></param>
        public void SetupRightToLeft(bool rtl)
        {
            // Only the flag and the display form's RightToLeft change here. Existing child
            // controls are mirrored on the next open or reset through HandleRightToLeft.
            if (_isRightToLeft != rtl)
            {
                _isRightToLeft = rtl;
                if (_displayForm != null)
                {
                    _displayForm.RightToLeft = (rtl) ? RightToLeft.Yes : RightToLeft.No;
                }
            }
        }


/*************************************************************************************/
/***********************  Only CCURE Installation Used  ******************************/
/*************************************************************************************/

        /// <summary>
        /// Upgrade the resource assemblies
        /// </summary>
        /// <param name="targetDirectory">targetPath</param>
        public void UpgradeResourceSnks(string targetDirectory)
        {

            // Walks a folder tree and rebuilds each .dll found in a culture-named folder, giving
            // it a version and, when the key file lists one, a key pair.
            Cursor.Current = Cursors.WaitCursor;
            _showError = false;
            _targetDirectory = targetDirectory;

            string     ngEditor   = AppDomain.CurrentDomain.BaseDirectory + _ngResEditor;

            // The editor's version becomes the starting _version. It remains the stamp for a
            // satellite only when the main assembly is not found; otherwise
            // FindFileFromCurrentDirectory replaces it with that assembly's version. The editor
            // exe must exist in the base directory.
            AssemblyName    editorName  = Assembly.LoadFile(ngEditor).GetName();
            _version = editorName.Version;  

            DirectoryUpgradeResourceSnks(targetDirectory, "");

            Cursor.Current = Cursors.Default;

            if (_showError)
            {
                string  strMsg  = Properties.Resources.RestartApplication;
                ShowErrorMessage(strMsg, Properties.Resources.ResourceEditor);
            }

        }

        /// <summary>
        /// Recursive walk. directoryConstant collects the path below the root, e.g. \bin\fr-FR, and
        /// is passed down so UpdateNewSnkAndVersion can strip it from a file path to reach the main
        /// assembly. The first IO, access or argument error is shown and returns false, which stops
        /// every caller up the chain.
        /// </summary>
        private bool DirectoryUpgradeResourceSnks(string sourceDirectory, string directoryConstant)
        {
            string    message       = null;
            bool      isException   = false;

            try
            {
                string[]  sourceSubDirectories  = Directory.GetDirectories(sourceDirectory);
                string[]  sourceSubFiles        = Directory.GetFiles(sourceDirectory);

                int       nCount                = sourceSubFiles.Length;

                DirectoryInfo   sourceInfo        = new DirectoryInfo(sourceDirectory);

                // Only folders whose name equals a culture name, e.g. fr-FR, have their files
                // processed; subfolders of every folder are still walked.
                if (IsSatelliteDirectory(sourceInfo.Name))
                {
                    foreach (string sourceFile in sourceSubFiles)
                    {
                        FileInfo    fileInfo    = new FileInfo(sourceFile);
                        
                        // Extension compared without case, so both .DLL and .dll are taken.
                        if (String.Compare(fileInfo.Extension, _dllExtension, true, CultureInfo.InvariantCulture) == 0)
                        {
                            UpdateNewSnkAndVersion(sourceFile, directoryConstant);
                        }
                    }
                }


                foreach (string sourceSubDirectory in sourceSubDirectories)
                {
                    DirectoryInfo   directoryInfo = new DirectoryInfo(sourceSubDirectory);

                    // A false result from any subfolder is passed straight up, so later sibling
                    // folders are not visited.
                    if (!DirectoryUpgradeResourceSnks(sourceSubDirectory, directoryConstant + "\\" + directoryInfo.Name))
                    {
                        return false;
                    }
                }
            }
            catch (IOException ioException)
            {
                message = ioException.Message;
                isException = true;
                Utilities.XFTrace(_traceSwitch, TraceLevel.Error, "DirectoryCopyResX: ", message);
            }
            catch (UnauthorizedAccessException unauthorizedException)
            {
                message = unauthorizedException.Message;
                isException = true;
                Utilities.XFTrace(_traceSwitch, TraceLevel.Error, "DirectoryCopyResX: ", message);
            }
            catch (ArgumentException argumentException)
            {
                message = argumentException.Message;
                isException = true;
                Utilities.XFTrace(_traceSwitch, TraceLevel.Error, "DirectoryCopyResX: ", message);
            }

            if (isException)
            {
                ShowErrorMessage(message, Properties.Resources.ResourceEditor);

                return false;
            }

            return true;
        }

        /// <summary>
        /// Compares the folder name with every known culture name using ==, so the case must match:
        /// fr-FR is a satellite folder, FR-fr is not.
        /// </summary>
        private bool IsSatelliteDirectory(string directory)
        {
            CultureInfo[] cultureInfos = CultureInfo.GetCultures(CultureTypes.AllCultures);

            foreach (CultureInfo cultureInfo in cultureInfos)
            {
                if (cultureInfo.Name == directory)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Finds the main assembly for a satellite by file name only. It tries the base directory,
        /// then the same name with .exe, then a recursive search from the parent of the base
        /// directory. When found, its version goes into _version; when not, the input path is
        /// returned and _version is kept.
        /// </summary>
        private string FindFileFromCurrentDirectory(string fileName)
        {
            FileInfo fileInfo = new FileInfo(fileName);

            string   baseDirectory  = AppDomain.CurrentDomain.BaseDirectory + fileInfo.Name;
            string   targetDirectory = baseDirectory;

            bool     find = true;

            if (!File.Exists(baseDirectory))
            {
                string    exe     = baseDirectory.Replace(_dllExtension, _exeExtension);
                
                if (File.Exists(exe))
                {
                    targetDirectory = exe;
                }
                else
                {
                    DirectoryInfo   currentInfo     = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
                    // At a drive root there is no parent, so the search starts in the base
                    // directory itself, whose FullName already ends with a backslash.
                    string          parentDirectory = (currentInfo.Parent != null) ? currentInfo.Parent.FullName + "\\" : currentInfo.FullName;
                    baseDirectory = FindAssemblyFile(parentDirectory, "", fileInfo.Name);

                    if (String.IsNullOrEmpty(baseDirectory))
                    {
                        find = false;
                        targetDirectory = fileName;
                    }
                    else
                    {
                        targetDirectory = baseDirectory;
                    }
                }
            }

            if (find)
            {
                AssemblyName   targetName = Assembly.LoadFile(targetDirectory).GetName();
                _version = targetName.Version;
            }


            return targetDirectory;
        }

        /// <summary>
        /// Rebuilds one satellite. Every resource is read from a shadow copy, attributes are copied
        /// from the main assembly, and a new satellite with _version and an optional key pair is
        /// saved under the same name, with the stamp key refreshed. When saving fails, a temp build
        /// is saved instead, and a locked target is recorded in the reset list.
        /// </summary>
        private void UpdateNewSnkAndVersion(string fileName, string cultureName)
        {
            Assembly    tempAssembly;
            string      targetFile;

            Assembly    targetAssembly;

            try
            {
                // Loading from a copy in the temp folder keeps the original satellite free, so the
                // save below can overwrite it.
                tempAssembly = Assembly.LoadFile(GetShadowCopy(fileName));

                // Removing the relative culture path and the .resources part turns, e.g.,
                // C:\root\bin\fr-FR\X.resources.dll with \bin\fr-FR into C:\root\X.dll.
                targetFile = fileName.Replace(cultureName, string.Empty);
                targetFile = targetFile.Replace(".resources.dll", ".dll");

                targetFile = FindFileFromCurrentDirectory(targetFile);
                GetShadowCopy(targetFile);
                targetAssembly = Assembly.LoadFile(targetFile);
                GetAssemblyCustomAttributes(targetAssembly);

            }
            catch (System.IO.FileLoadException)
            {
                return;
            }
            catch (System.IO.IOException)
            {
                return;
            }




            bool        saveSucceeded = true;

            // For C:\root\bin\fr-FR\X.resources.dll this gives filePart X.resources.dll, shortName
            // X.dll, tempFile X.resources.tmp, path C:\root\bin\fr-FR and assemblyName
            // X.resources.
            string      filePart        = fileName.Substring(fileName.LastIndexOf('\\') + 1);
            string      shortName       = filePart.Replace(_dotResources, string.Empty);

            // When the main assembly found is an exe, the key file is searched under the exe name
            // instead.
            if (targetFile.LastIndexOf(_dllExtension) < 0)  // to handle resx.exe
            {
                shortName   = shortName.Replace(_dllExtension, _exeExtension);
            }
            string      tempFile        = filePart.Replace(_dllExtension, ".tmp");

            string      path            = fileName.Replace("\\" + filePart, string.Empty);
            string      assemblyName    = filePart.Substring(0, filePart.LastIndexOf('.'));

            AssemblyBuilder assemblyBuilder = null;
            AssemblyBuilder tempAssemblyBuilder = null;

            try
            {
                IResourceWriter writer;
                AppDomain       domain      = Thread.GetDomain();
                AssemblyName    assemName   = tempAssembly.GetName();

                // The key pair is looked up under the main assembly's file name, e.g. X.dll; the
                // key file must exist, because loading it inside this try throws otherwise.
                StrongNameKeyPair    nameKeyPair = ReadStrongNameKeyPair(AppDomain.CurrentDomain.BaseDirectory, shortName);

                // With a key listed the satellite is always rebuilt; without one, a satellite
                // already at _version is left as it is.
                if (nameKeyPair != null)
                {
                    assemName.KeyPair = nameKeyPair;
                }
                else if (assemName.Version == _version)
                {
                    return;
                }

                assemName.Version       = _version;

                // Two builders get the same name and content: the real one is saved as the
                // satellite, and the temp one is saved as .tmp only if that fails, so the reset
                // list has a replacement to apply later.
                assemblyBuilder         = domain.DefineDynamicAssembly(assemName, AssemblyBuilderAccess.Save, path);

                SetAssemblyCustomAttribute(assemblyBuilder);

                assemblyBuilder.DefineVersionInfoResource();

                ModuleBuilder   moduleBuilder   = assemblyBuilder.DefineDynamicModule(assemblyName, filePart);

                tempAssemblyBuilder     = domain.DefineDynamicAssembly(assemName, AssemblyBuilderAccess.Save, path);
                SetAssemblyCustomAttribute(tempAssemblyBuilder);
                tempAssemblyBuilder.DefineVersionInfoResource();
                ModuleBuilder   tempModuleBuilder   = tempAssemblyBuilder.DefineDynamicModule(assemblyName, tempFile);

                // Written as invariant-culture text of UTC now, which the readers parse back with
                // the invariant culture.
                string    modifiedTime    = System.DateTime.UtcNow.ToString(CultureInfo.InvariantCulture);

                foreach (string name in tempAssembly.GetManifestResourceNames())
                {
                    writer = moduleBuilder.DefineResource(name, _description, ResourceAttributes.Public);
                    IResourceWriter tempWriter = tempModuleBuilder.DefineResource(name, _description, ResourceAttributes.Public);

                    ResourceReader reader = new ResourceReader(tempAssembly.GetManifestResourceStream(name));
                    IDictionaryEnumerator itemsEnum = reader.GetEnumerator();
                    while (itemsEnum.MoveNext())
                    {
                        string key = itemsEnum.Key.ToString();
                        // Any earlier stamp is skipped here, and a fresh one is added after each
                        // resource's own entries, so every resource ends with exactly one stamp.
                        if (String.Compare(key, _lormezaModifiedTime) == 0)
                        {
                            continue;
                        }
                        writer.AddResource(key, itemsEnum.Value);
                        tempWriter.AddResource(key, itemsEnum.Value);
                    }

                    writer.AddResource(_lormezaModifiedTime, modifiedTime);
                    tempWriter.AddResource(_lormezaModifiedTime, modifiedTime);
                    reader.Close();
                }

                // Only the real assembly is saved here; the temp twin is kept in memory for the
                // failure path.
                assemblyBuilder.Save(filePart);
            }
            catch (Exception exception)
            {
                string errorMessage = exception.Message;
                Debug.WriteLine(exception.Message);

                // A message containing this code is treated as a locked target: the temp/real pair
                // is recorded in the base-directory reset list.
                if (exception.Message.IndexOf("80070020") > 0)
                {
                    SaveTempDllToNGResetXml(path, tempFile, filePart);

                    string      strMsg  = Properties.Resources.RestartApplication;

                }
                Utilities.XFTrace(_traceSwitch, TraceLevel.Error, "WriteFormDllFile: ", exception.Message);
                saveSucceeded = false;
            }

            try
            {
                // The temp build is written only when the real save failed, so a successful run
                // leaves no .tmp file behind.
                if (!saveSucceeded)
                {
                    tempAssemblyBuilder.Save(tempFile);
                }
            }
            catch (Exception exception)
            {
                Utilities.XFTrace(_traceSwitch, TraceLevel.Error, "UpdateNewSnkAndVersion: ", exception.Message);
            }
        }

/*************************************************************************************/
/**********************  Only Client Installation Used  ******************************/
/*************************************************************************************/

        /// <summary>
        /// Upgrade the resource assemblies
        /// </summary>
        /// <param name="sourceDirectory">sourcePath</param>
        /// <param name="targetDirectory">targetPath</param>
        public void UpgradeResourceDlls(string sourceDirectory, string targetDirectory, string culture)
        {
            // Copies the satellites of one culture from a source tree to a target tree and keeps
            // translations made on site. A target satellite stamped by the editor is merged with
            // the source; otherwise it is replaced, and a .old backup goes into a Save subfolder
            // first. Locked targets get a .tmp copy recorded in the target reset list, and a
            // restart message follows.
            Cursor.Current = Cursors.WaitCursor;
            _showError = false;
            // The culture text must be a valid culture name; the CultureInfo constructor throws
            // otherwise, before anything is copied.
            _cultureInfo = new CultureInfo(culture);
            _targetDirectory = targetDirectory;
            DirectoryUpgradeDlls(sourceDirectory, "", targetDirectory);

            Cursor.Current = Cursors.Default;

            if (_showError)
            {
                string  strMsg  = Properties.Resources.RestartApplication;
                ShowErrorMessage(strMsg, Properties.Resources.ResourceEditor);
            }
        }

        /// <summary>
        /// sourceDirectoryConstant is the relative path built on the way down, so each source
        /// folder maps to the target plus that path. For example, source\bin\fr-FR maps to
        /// target\bin\fr-FR\, and the root maps to target\.
        /// </summary>
        private bool DirectoryUpgradeDlls(string sourceDirectory, string sourceDirectoryConstant, string tragetDirectory)
        {
            string  message         = null;
            bool    isException     = false;

            try
            {
                string  tragetCopyDirectory     = tragetDirectory + sourceDirectoryConstant + "\\";
                
                string[] sourceSubDirectories   = Directory.GetDirectories(sourceDirectory);
                string[] sourceSubFiles         = Directory.GetFiles(sourceDirectory);

                bool    newCopy                 = false;

                string  traget                  = null;

                int        nCount               = sourceSubFiles.Length;

                // Every source folder gets a matching target folder. A freshly created one means
                // its satellites can be copied without backup or merging.
                if (!Directory.Exists(tragetCopyDirectory))
                {
                    Directory.CreateDirectory(tragetCopyDirectory);
                    newCopy = true;
                }

                DirectoryInfo   sourceInfo  = new DirectoryInfo(sourceDirectory);

                // Only the folder named like the chosen culture is processed, compared without
                // case, so fr-fr matches fr-FR.
                if (String.Compare(sourceInfo.Name, _cultureInfo.ToString(), true) == 0)
                {
                    foreach (string sourceFile in sourceSubFiles)
                    {
                        try
                        {
                            FileInfo    fileInfo    = new FileInfo(sourceFile);
                        
                            if (String.Compare(fileInfo.Extension, _dllExtension, true, CultureInfo.InvariantCulture) == 0)
                            {
                                traget = tragetCopyDirectory + fileInfo.Name;

                                // Three cases: a new folder gets a plain copy; an existing target
                                // is backed up and then merged or replaced; a target missing from
                                // an existing folder gets a plain copy.
                                if (newCopy)
                                {
                                    File.Copy(sourceFile, traget, true);
                                }
                                else if (File.Exists(traget))
                                { 
                                    String      bakDirectory    = tragetCopyDirectory + "Save\\";
                                    if (!Directory.Exists(bakDirectory))
                                    {
                                        Directory.CreateDirectory(bakDirectory);
                                    }
                                    // The backup path is the target folder's Save subfolder with
                                    // .old, e.g. target\bin\fr-FR\Save\X.resources.old,
                                    // overwritten on each run.
                                    string    bak = (bakDirectory + fileInfo.Name).Replace(_dllExtension, ".old");

                                    RemoveReadOnly(bak);
                                    File.Copy(traget, bak, true);

                                    // A target stamped by the editor, or lacking a file version,
                                    // holds edits, so its translated strings are merged into the
                                    // new satellite instead of being overwritten.
                                    if (IsFileModified(traget))
                                    {
                                        MergeTranslatedStringsIntoResourceDll(sourceFile, traget);
                                    }
                                    else
                                    {
                                        RemoveReadOnly(traget);
                                        File.Copy(sourceFile, traget, true);
                                    }

                                }
                                else
                                {
                                    File.Copy(sourceFile, traget, true);
                                }
                            }
                        }
                        catch (IOException)
                        {
                            // An IO error while backing up, copying or merging this file, such as
                            // a locked target, leads to a .tmp copy beside it recorded in the
                            // target reset list. The error flag makes UpgradeResourceDlls ask for
                            // a restart.
                            if (traget != null)
                            {
                                string      temp    = traget.Replace(_dllExtension, ".tmp");

                                File.Copy(sourceFile, temp, true);

                                SaveTempDllToNGResetXml(temp, traget, true);

                                _showError = true;
                            }
                        }
                    }
                }

                foreach (string sourceSubDirectory in sourceSubDirectories)
                {
                    DirectoryInfo   directoryInfo = new DirectoryInfo(sourceSubDirectory);

                    if (!DirectoryUpgradeDlls(sourceSubDirectory, sourceDirectoryConstant + "\\" + directoryInfo.Name, tragetDirectory))
                    {
                        return false;
                    }
                }
            }
            catch (IOException ioException)
            {
                message = ioException.Message;
                isException = true;
                Utilities.XFTrace(_traceSwitch, TraceLevel.Error, "DirectoryCopyResX: ", message);
            }
            catch (UnauthorizedAccessException unauthorizedException)
            {
                message = unauthorizedException.Message;
                isException = true;
                Utilities.XFTrace(_traceSwitch, TraceLevel.Error, "DirectoryCopyResX: ", message);
            }
            catch (ArgumentException argumentException)
            {
                message = argumentException.Message;
                isException = true;
                Utilities.XFTrace(_traceSwitch, TraceLevel.Error, "DirectoryCopyResX: ", message);
            }


            if (isException)
            {
                ShowErrorMessage(message, Properties.Resources.ResourceEditor);

                return false;
            }

            return true;
        }

        /// <summary>
        /// Uses right-aligned, right-to-left reading options when the editor is in right-to-left
        /// mode; otherwise no options.
        /// </summary>
        private void ShowErrorMessage(string strErrorMessage, string strTitle)
        {
            MessageBoxOptions    whichWay  = 0;
            if (_isRightToLeft)
            {
                whichWay = MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading;
            }
            MessageBox.Show(strErrorMessage, strTitle,
                                                MessageBoxButtons.OK,
                                                MessageBoxIcon.Warning,
                                                MessageBoxDefaultButton.Button1,
                                                whichWay);
        }

        /// <summary>
        /// Decides whether an installed satellite holds edits to keep. With no file version
        /// attribute every resource counts as edited; otherwise a resource counts only if it
        /// contains the stamp key. Edited names are added to _modifiedResourcesList, and the result
        /// says whether any was found.
        /// </summary>
        private bool IsFileModified(string fileName)
        {
            bool        bModified   = false;

            bool        anyResourceEdited = false;
            string      version     = null;

            // The satellite is loaded from a shadow copy, so the real file can still be copied
            // over or rewritten afterwards.
            string      assemblyFile    = GetShadowCopy(fileName);

            Assembly    targetAssembly  = Assembly.LoadFile(assemblyFile);

            try
            {
                object[]    objs    = targetAssembly.GetCustomAttributes(typeof(AssemblyFileVersionAttribute), false);
                if (objs.Length != 0)
                {
                    version     = ((AssemblyFileVersionAttribute)objs[0]).Version;
                }
            }
            catch (ArgumentException)
            { }


            // Without a file version every resource is listed as edited, without reading it.
            if (string.IsNullOrEmpty(version))
            {
                bModified = true;
                anyResourceEdited = true;
            }

            foreach (string name in targetAssembly.GetManifestResourceNames())
            {
                if (bModified)
                {
                    _modifiedResourcesList.Add(name);
                    continue;
                }

                ResourceReader reader   = new ResourceReader(targetAssembly.GetManifestResourceStream(name));
                IDictionaryEnumerator itemsEnum = reader.GetEnumerator();
                while (itemsEnum.MoveNext())
                {
                    if (String.Compare(_lormezaModifiedTime, itemsEnum.Key.ToString(), false, CultureInfo.InvariantCulture) == 0)
                    {
                        _modifiedResourcesList.Add(name);
                        anyResourceEdited       = true;
                        // One stamp is enough to list the resource, so the scan of its entries
                        // stops there.
                        break;
                    }

                }
                reader.Close();
            }

            return anyResourceEdited;
        }


        /// <summary>
        /// Builds a new satellite from the source satellite's resources. For resources listed as
        /// edited, string values whose key is a bare name or Name.Property with a translatable
        /// property come from the installed target. For example, target Label1.Text "Bonjour" wins
        /// over source "Hello", while Label1.Location still comes from the source.
        /// </summary>
        private bool MergeTranslatedStringsIntoResourceDll(string sourceFile, string targetFile)
        {
            bool        saveSucceeded = true;

            string      version = _cultureInfo.ToString();

            int         idx         = targetFile.LastIndexOf('\\');
            string      shortName   = targetFile.Substring(idx + 1);

            // For X.resources.dll, pureDllName is X.dll, the name the key file lists.
            string      pureDllName = shortName.Replace(".resources.dll", ".dll");
            string      path        = targetFile.Substring(0, idx);

            string      tempFile    = shortName.Replace(_dllExtension, ".tmp");

            try
            {
                // The target is read from a shadow copy, so the new satellite can be saved over
                // the real file while the old one is still loaded.
                string      assemblyFile    = GetShadowCopy(targetFile);

                Assembly    sourceAssembly  = Assembly.LoadFile(sourceFile);
                Assembly    targetAssembly  = Assembly.LoadFile(assemblyFile);

                Version     sourceVersion   = sourceAssembly.GetName().Version;

                // The new satellite carries the source's attributes and version, so an upgrade
                // takes the shipped version even when translations are kept.
                GetAssemblyCustomAttributes(sourceAssembly);

                
                
                string[]            resources       = sourceAssembly.GetManifestResourceNames();
                
                AppDomain           domain          = Thread.GetDomain();
                Type                type;
                ResourceReader      resourceReader;
                IDictionaryEnumerator   dicEnum;
            
                AssemblyName        assemName       = new AssemblyName();

                // The assembly name is the file name without its last extension, e.g. X.resources.
                string      assemblyName    = shortName.Substring(0, shortName.LastIndexOf('.'));

                assemName.Name      = assemblyName;        
                assemName.CodeBase  = path;
                assemName.CultureInfo   = _cultureInfo;
                assemName.Version       = sourceVersion;

                StrongNameKeyPair    nameKeyPair = ReadStrongNameKeyPair(AppDomain.CurrentDomain.BaseDirectory, pureDllName);

                if (nameKeyPair != null)
                {
                    assemName.KeyPair = nameKeyPair;
                }

                // The temp twin gets identical content and is saved first, so a .tmp replacement
                // exists whenever the real save fails.
                AssemblyBuilder     assemblyBuilder = domain.DefineDynamicAssembly(assemName, AssemblyBuilderAccess.Save, path);
                AssemblyBuilder     tempAssemblyBuilder = domain.DefineDynamicAssembly(assemName, AssemblyBuilderAccess.Save, path);

                SetAssemblyCustomAttribute(assemblyBuilder);
                SetAssemblyCustomAttribute(tempAssemblyBuilder);

                assemblyBuilder.DefineVersionInfoResource();
                tempAssemblyBuilder.DefineVersionInfoResource();

                ModuleBuilder       moduleBuilder       = assemblyBuilder.DefineDynamicModule(assemblyName, shortName);
                ModuleBuilder       tempModuleBuilder   = tempAssemblyBuilder.DefineDynamicModule(assemblyName, tempFile);

                         
                foreach (string resName in resources)
                {
                    IResourceWriter writer     = moduleBuilder.DefineResource(resName, _description, ResourceAttributes.Public);
                    IResourceWriter tempWriter = tempModuleBuilder.DefineResource(resName, _description, ResourceAttributes.Public);

                    ResourceReader sourceReader = new ResourceReader(sourceAssembly.GetManifestResourceStream(resName));
                    IDictionaryEnumerator sourceEnum = sourceReader.GetEnumerator();
                    
                    if (_modifiedResourcesList.Contains(resName))
                    {
                        Hashtable   temp    = new Hashtable();

                        resourceReader = new ResourceReader(targetAssembly.GetManifestResourceStream(resName));
                        dicEnum = resourceReader.GetEnumerator();
                        while (dicEnum.MoveNext())
                        {
                            // Null values cannot be kept as translations and are skipped.
                            if (dicEnum.Value == null)
                            {
                                continue;
                            }

                            string  itemName;
                            string  property;
                            string  equalsText;

                            itemName = dicEnum.Key.ToString();
                            type = dicEnum.Value.GetType();
                            if (type == typeof(String))
                            {
                                equalsText = dicEnum.Value.ToString();

                                // Keys split at dots: Label1.Text and Combo1.Items3 are kept as
                                // translations, Label1.Size is not a string, and a bare key like
                                // Title is always kept.
                                string[]    splits  = itemName.Split(new Char[] {'.'});

                                if (splits.Length > 1)
                                {
                                    if (IsTranslatableText(splits[1]))
                                    {
                                        temp.Add(itemName, equalsText);
                                    }
                                }
                                else
                                {
                                    temp.Add(itemName, equalsText);
                                }
                            }
                        }
                        resourceReader.Close();

                        while (sourceEnum.MoveNext())
                        {
                            type = sourceEnum.Value.GetType();
                            string  itemName    = sourceEnum.Key.ToString();
                            object  itemValue   = sourceEnum.Value;

                            // Only keys present in the source are written, so a translated key the
                            // source no longer has is dropped; non-string source values always
                            // come from the source.
                            if (type == typeof(String) && temp.Contains(itemName))
                            {
                                itemValue   = temp[itemName];
                            }

                            writer.AddResource(itemName, itemValue);
                            tempWriter.AddResource(itemName, itemValue);
                        }
                        temp.Clear();
                    }
                    else
                    {                   
                        while (sourceEnum.MoveNext())
                        {
                            string  itemName    = sourceEnum.Key.ToString();
                            object  itemValue   = sourceEnum.Value;

                            writer.AddResource(itemName, itemValue);
                            tempWriter.AddResource(itemName, itemValue);
                        }
                    }
                    
                    sourceReader.Close();
                }
               
                // Temp is saved before the real file, so a failure on the real save still leaves
                // the .tmp for the reset list.
                tempAssemblyBuilder.Save(tempFile);
                assemblyBuilder.Save(shortName);
            }
            catch (Exception exception)
            {
                string   message = exception.Message;
                // A message containing this code is treated as a locked target: the pair is
                // recorded and the shown text becomes the restart message.
                if (exception.Message.IndexOf("80070020") > 0)
                {
                    SaveTempDllToNGResetXml(path, tempFile, shortName);
                    message = Properties.Resources.RestartApplication;
                }
                ShowErrorMessage(message, Properties.Resources.ResourceEditor);
                Utilities.XFTrace(_traceSwitch, TraceLevel.Error, "MergeTranslatedStringsIntoResourceDll: ", exception.Message);
                saveSucceeded = false;
            }

            if (saveSucceeded)
            {
                // The .tmp file is removed only after both saves succeeded. The return value is
                // true on both paths; failure is only shown and traced.
                File.Delete(path + "\\" + tempFile);
            }
            return true;
        }

        /// <summary>
        /// Exact property names count as translatable, plus any name containing Items, such as
        /// Items or Items2.
        /// </summary>
        private bool IsTranslatableText(string item)
        {
            if (item == "Text" ||
                item == "HeaderText" ||
                item == "ToolTipText" ||
                item == "InvalidValueText" ||
                item == "OutOfRangeErrorText" ||
                item.Contains("Items"))
            {
                return true;
            }

            return false;
        }

/*************************************************************************************/
/**************************** Client Open File ***************************************/
/*************************************************************************************/
       
        private void CleanSelection()
        {
            // Selecting an empty array clears the selection service; it runs only when a surface
            // exists and offers that service.
            if (_designerSurface != null)
            {
                ISelectionService selectionSvc = (ISelectionService)_designerSurface.GetService(typeof(ISelectionService));
                if (selectionSvc != null)
                {
                    selectionSvc.SetSelectedComponents(new IComponent[] {});                  
                }
            }
        }

        /// <summary>
        /// Clears table 0, then treats the .resx as a form when it has any metadata entry, handing
        /// the first data entry to CreateForm. Otherwise the XML is parsed directly and data
        /// elements become rows.
        /// </summary>
        private void OpenResXFile(string strResXFile)
        {
            DataTable   dataTable   = _resXDataSet.Tables[0];
            dataTable.Clear();
            DataRow     dataRow;

            ResXResourceReader  reader  = new ResXResourceReader(strResXFile);

            IDictionaryEnumerator metaEnum;
            IDictionaryEnumerator enumData;

            try
            {
                metaEnum = reader.GetMetadataEnumerator();
                // Any metadata entry marks the file as a form; errors while reading metadata mean
                // a plain string table.
                _isForm = metaEnum.MoveNext();
            }
            catch (InvalidOperationException)
            {
                _isForm = false;

            }
            catch (Exception)
            {
                _isForm = false;
            }


            // CreateForm needs an enumerator already on its first entry, hence the MoveNext; an
            // empty form resource builds nothing.
            if (_isForm)
            {
                enumData = reader.GetEnumerator();
                if (enumData.MoveNext())
                {
                    CreateForm(enumData);
                }
                reader.Close();
                return;
            }


            reader.Close();

            // A malformed file is traced and leaves the document empty, so the table stays empty.
            XmlDocument doc = new XmlDocument();
            try
            {
                doc.Load(strResXFile);
            }
            catch (XmlException xmlException)
            {
                Utilities.XFTrace(_traceSwitch, TraceLevel.Error, "OpenResXFile: ", xmlException.Message);
            }
            //Get every 'data'
            foreach (XmlNode node in doc.SelectNodes("descendant::data"))
            {
                string      keyName         = "";
                string      keyValue        = "";
                string      property        = "";
                string      comments        = "";

                // The first attribute is taken as the key name and the second, if any, as the type
                // column value, so attribute order in the file matters.
                keyName = node.Attributes.Item(0).InnerText;
                if (node.Attributes.Count > 1)
                    property = node.Attributes.Item(1).InnerText;

                XmlNodeList childNodes = node.ChildNodes;

                XmlNode     valueNode       = null;

                foreach (XmlNode childNode in childNodes)
                {
                    string    name  = childNode.Name;

                    switch (name)
                    {
                        case "value":
                            valueNode = childNode;
                            break;

                        case "comment":
                            comments = childNode.InnerText;
                            break;
                    }
                }

                // A row is added only for a non-empty value whose second attribute equals
                // preserve, in any case, and whose name has no >>.
                if (valueNode != null &&
                    !String.IsNullOrEmpty(valueNode.InnerText) &&
                    string.Compare(property, "preserve", true) == 0 &&
                    keyName.IndexOf(">>") < 0)
                {
                    dataRow = dataTable.NewRow();
                    dataRow[_columnName] = keyName;
                    dataRow[_columnComment] = comments;
                    dataRow[_columnType] = property;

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

        /// <summary>
        /// Dispatches on the mode left by the last OpenFile; both paths return false when no
        /// culture file was applied.
        /// </summary>
        private bool OpenSelectedCultureFile(string fileName)
        {
            bool    result;

            if (_isRuntime)
            {
                result = OpenSelectedResourceFile(fileName);
            }
            else
            {
                result = OpenSelectedResXFile();
            }
            return result;
                
            
            
        }
        /// <summary>
        /// Reads the parent culture file first and then the exact culture file, so a value in fr-FR
        /// overrides one in fr. When the exact file is missing on a form, controls go back to
        /// native values first, so nothing of an earlier culture stays shown.
        /// </summary>
        private bool OpenSelectedResXFile()
        {
            //based on RFC 1766 Tags format
            // http://www.ietf.org/rfc/rfc1766.txt
            string  strTargetResXFile   = GetTargetResXFileName();
            bool    bSelectedResExist   = true;

            // No current file or no culture gives a null name, and nothing is read.
            if (strTargetResXFile == null)
            {
                return false;
            }

            if (!File.Exists(strTargetResXFile))
            {
                if (_isForm)
                {
                    ResetControlsToNative(false);
                }

                bSelectedResExist = false;
            }

            ReadSelectedResXFile(GetTargetParentResXFileName());
            ReadSelectedResXFile(strTargetResXFile);

            if (_isForm && _isRightToLeft)     //rightToLeft
            {
                HandleRightToLeft(_displayForm, true);
            }

            // Loaded values are not user edits, so the dirty flag is cleared after reading.
            _dirty = false;
            return bSelectedResExist;
        }

        /// <summary>
        /// Open the selected language for automation test
        /// </summary>
        /// <param name="fileName">XmlFile</param>
        private bool ReadSelectedResXFile(string fileName)
        {

            // Null, empty or missing names return false without touching anything, so callers can
            // pass the parent file name unchecked. Form resources go through UpdateForm; other
            // files only fill the selected-language column of rows found by name.
            if (String.IsNullOrEmpty(fileName))
            {
                return false;
            }

            if (!File.Exists(fileName))
            {
                return false;
            }

            if (_isForm)
            {
                UpdateForm(fileName);
            }
            else
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(fileName);

                DataRow dataRow;
                //Get every 'data'
                foreach (XmlNode node in doc.SelectNodes("descendant::data"))
                {
                    string keyName = node.Attributes.Item(0).InnerText;

                    XmlNodeList childNodes = node.ChildNodes;

                    XmlNode valueNode = null;

                    foreach (XmlNode childNode in childNodes)
                    {
                        string name = childNode.Name;

                        if (name == "value")
                        {
                            valueNode = childNode;
                        }
                    }

                    // Empty values are skipped, so a missing translation keeps whatever the parent
                    // culture put in the cell.
                    if (keyName != null &&
                        valueNode != null &&
                        !String.IsNullOrEmpty(valueNode.InnerText))
                    {                    
                        dataRow = FindDataRow(keyName);
                        if (dataRow != null)
                        {
                            dataRow[_columnSelectedLanguage] = valueNode.InnerText;
                        }
                    }
                }
            }

            return true;
        }


        /// <summary>
        /// fileName is an assembly path plus resource name: for C:\App\X.dll\X.Form1.resources,
        /// path is the assembly file and shortName the manifest resource name. The assembly's
        /// version and attributes are recorded, and table 0 is cleared before filling.
        /// </summary>
        private void OpenResourceFile(string fileName)
        {
            int         nIndex      = fileName.LastIndexOf('\\');
            string      shortName   = fileName.Substring(nIndex + 1);
            string      path        = fileName.Substring(0, nIndex);

            DataTable   dataTable   = _resXDataSet.Tables[0];
            dataTable.Clear();

            ResetSelectedColumn();
            DataRow     dataRow;
            Assembly    targetAssembly  = Assembly.LoadFile(path);
            AssemblyName    targetName   = targetAssembly.GetName();
            _version = targetName.Version;  

            GetAssemblyCustomAttributes(targetAssembly);

            ResourceReader reader = new ResourceReader(targetAssembly.GetManifestResourceStream(shortName));

            IDictionaryEnumerator itemsEnum = reader.GetEnumerator();
            // IsFormResource moves the enumerator to the first dotted key. When it finds one, that
            // same enumerator goes to CreateForm, which starts at the entry it is on.
            if (itemsEnum.MoveNext())
            {

                _isForm = IsFormResource(itemsEnum);
                if (_isForm)
                {
                    CreateForm(itemsEnum);
                    reader.Close();
                    return;
                }
            }



            // A plain table enumerates the reader again from its start. Empty values, (Icon) and
            // values whose text contains System.Drawing.Bitmap are left out, so only text-like
            // entries become rows.
            foreach (DictionaryEntry itemsEnumEntry in reader)
            {
                if (itemsEnumEntry.Value == null)
                {
                    continue;
                }

                string    keyName  = itemsEnumEntry.Key.ToString();
                string    keyValue = itemsEnumEntry.Value.ToString();

                if (string.IsNullOrEmpty(keyValue) ||
                    keyValue.Equals("(Icon)") ||
                    keyValue.IndexOf("System.Drawing.Bitmap") >= 0)
                {
                    continue;
                }

                dataRow = dataTable.NewRow();
                dataRow[_columnName] = keyName;
                dataRow[_columnNative] = keyValue;

                dataTable.Rows.Add(dataRow);
            }


            reader.Close();
        }

        /// <summary>
        /// put selected language...
        /// </summary>
        /// <param name="fileName">AssemblyFile</param>  
        private bool OpenSelectedResourceFile(string fileName)
        {
            // Derives the satellite path from the assembly path. For
            // C:\App\X.dll\X.Form1.resources and fr-FR: C:\App\X.dll becomes C:\App\fr-FR\X.dll
            // and then C:\App\fr-FR\X.resources.dll. The parent culture file is
            // C:\App\fr\X.resources.dll when it exists.
            int     nIndex      = fileName.LastIndexOf('\\');
            string assemblyName = fileName.Substring(nIndex + 1);

            string path     = fileName.Substring(0, nIndex);

            string  culture;
            string  parentAssemmblyFile;

            if (_cultureInfo != null)
            {
                culture = _cultureInfo.ToString();
                int    index   = path.LastIndexOf('\\');

                path    = path.Insert(index, "\\" + culture);
                // Collapses a doubled backslash that the insert can leave behind.
                path    = path.Replace("\\\\", "\\");

                string  ext     = _exeExtension;

                // The last four characters decide which extension is replaced: .exe stays .exe,
                // anything else is treated as .dll.
                if (path.Substring(path.Length - 4) != ext)
                {
                    ext = _dllExtension;
                }                  

                path = path.Replace(ext, ".resources.dll");

                parentAssemmblyFile  = FindParentCultureAssemblyFile(culture, path);
            }
            else
            {
                return false;
            }

            // When the exact satellite is missing, a form is reset to native values and only the
            // parent culture can supply values.
            if (!File.Exists(path))
            {
                if (_isForm)
                {
                    ResetControlsToNative(false);
                }
                path = null;
            }

            // The parent culture is read first so the exact culture, read second, overrides it;
            // the return value reflects only the exact culture.
            ReadSelectedResourceFile(parentAssemmblyFile, assemblyName, GetParentCulture(culture));
            bool    cultureApplied = ReadSelectedResourceFile(path, assemblyName, culture);

            if (_isForm && _isRightToLeft)
            {
                HandleRightToLeft(_displayForm, true);
            }

            _dirty = false;

            return cultureApplied;

        }

        /// <summary>
        /// Loads the satellite from a shadow copy and opens the manifest resource named with the
        /// culture before .resources, e.g. X.Form1.fr-FR.resources. Returns false for no file, no
        /// such resource or an empty resource.
        /// </summary>
        private bool ReadSelectedResourceFile(string strAssemblyFile, string assemblyName, string culture)
        {
            if (strAssemblyFile == null)
            {
                return false;
            }

            // Reset before reading, so a satellite without a stamp does not keep the time of an
            // earlier one.
            _modifiedDateTime = System.DateTime.MinValue;
            
            strAssemblyFile = GetShadowCopy(strAssemblyFile);

            Assembly targetAssembly = Assembly.LoadFile(strAssemblyFile);

            DataRow     dataRow;
            string      resName     = assemblyName;
            resName = resName.Insert(resName.LastIndexOf(_dotResources), "."+ culture);

            Stream stream = targetAssembly.GetManifestResourceStream(resName);
            if (stream == null)
            {
                return false;
            }

            ResourceReader reader       = new ResourceReader(stream);

            IDictionaryEnumerator itemsEnumSelectedCulture  = reader.GetEnumerator();
            if (!itemsEnumSelectedCulture.MoveNext())
            {
                reader.Close();
                return false;
            }

            FormItem    formItem    = null;
            if (_isForm)
            {
                // A do-while is used because the first MoveNext has already happened; continue
                // jumps to the MoveNext test, so null values are skipped too.
                do
                {
                    if (itemsEnumSelectedCulture.Value == null)
                    {
                        continue;
                    }

                    System.Type type        = itemsEnumSelectedCulture.Value.GetType();

                    string      fullName    = itemsEnumSelectedCulture.Key.ToString();

                    // A leading >> is removed for form item handling, while keys containing >>
                    // never fill grid rows.
                    int         indexOf     = fullName.IndexOf(">>");
                    if (indexOf == 0)
                    {
                        fullName = fullName.Remove(0, 2);
                    }
                    
                    
                    if (type.Name == "String" &&
                        indexOf < 0)
                    {

                        // The stamp becomes _modifiedDateTime and is skipped for the form, so it
                        // never shows as text.
                        if (String.Compare(_lormezaModifiedTime, fullName, false, CultureInfo.InvariantCulture) == 0)
                        {
                            _modifiedDateTime = DateTime.Parse(itemsEnumSelectedCulture.Value.ToString(), CultureInfo.InvariantCulture);
                            continue;
                        }

                        // The row lookup uses the original key, e.g. Label1.Text, which matches
                        // the name CreateForm stored.
                        dataRow = FindDataRow(itemsEnumSelectedCulture.Key.ToString());
                        if (dataRow != null)
                        {
                            dataRow[_columnSelectedLanguage] = itemsEnumSelectedCulture.Value.ToString();
                        }
                    }
                    // The part before the first dot names the form item; the last found item is
                    // reused while consecutive keys share it, saving a list search.
                    String[]    splitNames  = fullName.Split(new char[] {'.'});
                    if (formItem != null)
                    {
                        if (formItem.Name != splitNames[0])
                        {
                            formItem = FindFormItem(splitNames[0]);
                        }
                    }
                    else
                    {
                        formItem = FindFormItem(splitNames[0]);
                    }

                    if (formItem != null)
                    {
                        // Components that are not controls, such as grid columns, keep their texts
                        // only on the FormItem; controls get the values applied directly.
                        Control control  = formItem.Object as Control;
                        if (control == null)
                        {
                            if (splitNames.Length > 1)
                            {
                                string  newString   = itemsEnumSelectedCulture.Value.ToString();

                                if (splitNames[1] == "HeaderText")
                                {
                                    formItem.HeaderText = newString;
                                }
                                else if (splitNames[1] == "Text")
                                {
                                    formItem.Text = newString; 
                                }
                                else if (splitNames[1] == "ToolTipText")
                                {
                                    formItem.ToolTipText = newString;
                                }
                                else if (splitNames[1] == "InvalidValueText")
                                {
                                    formItem.InvalidValueText = newString;
                                }
                                else if (splitNames[1] == "OutOfRangeErrorText")
                                {
                                    formItem.OutOfRangeErrorText = newString;
                                }
                                else if (splitNames[1].Contains("Items"))
                                {
                                    SetNewItemValue(formItem, splitNames[1], newString);
                                }
                            }
                        }
                        else
                        {
                            // Any Point value is taken as the Location, whatever its property
                            // name; applying a native position clears the mirrored tag so it can
                            // be mirrored again.
                            if (type == typeof(System.Drawing.Point))
                            {
                                control.Location = (System.Drawing.Point)itemsEnumSelectedCulture.Value;

                                if (_isRightToLeft && 
                                    String.Compare((string)control.Tag, _strMirrored) == 0)
                                {
                                    control.Tag = null;
                                }
                            }
                            else if (splitNames[1] == "Size" ||
                                splitNames[1] == "ClientSize")
                            {
                                control.Size = (System.Drawing.Size)itemsEnumSelectedCulture.Value;
                            }
                            else if (splitNames[1] == "Text")
                            {
                                control.Text = (string)itemsEnumSelectedCulture.Value;
                            }
                            else if (splitNames[1] == "ToolTip")
                            {
                                formItem.ToolTip = (string)itemsEnumSelectedCulture.Value;
                            }
                            else if (splitNames[1] == "ToolTipText")
                            {
                                formItem.ToolTipText = (string)itemsEnumSelectedCulture.Value;
                            }
                            else if (splitNames[1] == "Visible")
                            {
                                formItem.Visible = (bool)itemsEnumSelectedCulture.Value;
                            }
                            else if (splitNames[1].Contains("Items"))
                            {
                                SetNewItemValue(formItem, splitNames[1], itemsEnumSelectedCulture.Value.ToString());   
                            } 
                            // Keeps control.Text and formItem.Text in step: an empty control text
                            // takes the item's text, otherwise the item takes the control's text.
                            if (String.IsNullOrEmpty(control.Text))
                            {
                                control.Text = formItem.Text;
                            }
                            else
                            {
                                formItem.Text = control.Text;
                            }
                        }                        
                    }
                } while (itemsEnumSelectedCulture.MoveNext());
            }
            else
            {
                // Plain tables only fill the selected-language column of rows already present;
                // keys not in the native table are ignored.
                foreach (DictionaryEntry entry in reader)
                {
                    string    key   = entry.Key.ToString();

                    if (String.Compare(_lormezaModifiedTime, key, false, CultureInfo.InvariantCulture) == 0)
                    {
                        _modifiedDateTime = DateTime.Parse(entry.Value.ToString(), CultureInfo.InvariantCulture);
                        continue;
                    }

                    dataRow = FindDataRow(key);

                    if (dataRow != null)
                    {
                        dataRow[_columnSelectedLanguage] = entry.Value.ToString();               
                    }
                }
            }
            reader.Close();
            return true;
        }

        /// <summary>
        /// find parent culture
        /// </summary>
        /// <param name="culture"></param>
        /// <param name="strAssemblyFile"></param>
        /// <returns></returns>
        private string FindParentCultureAssemblyFile(string culture, string strAssemblyFile)
        {
            // Replaces every occurrence of the culture name in the path with the parent culture,
            // e.g. C:\App\fr-FR\X.resources.dll becomes C:\App\fr\X.resources.dll, and returns it
            // only if that file exists.
            string    parentCulture  = GetParentCulture(culture);
            if (parentCulture == null)
            {
                return null;
            }

            string    path  = strAssemblyFile.Replace(culture, parentCulture);
            if (File.Exists(path))
            {
                return path;
            }

            return null;
        }

        /// <summary>
        /// Takes the part before the first dash: fr-FR gives fr and zh-Hant-TW gives zh, while a
        /// name without a dash, like fr, gives null.
        /// </summary>
        private string GetParentCulture(string culture)
        {
            string[]    cultureNames    = culture.Split(new char[] {'-'});
            if (cultureNames.Length <= 1)
            {
                return null;
            }
            return cultureNames[0];
        }


        /// <summary>
        /// Set Items value for comboBox or listBox
        /// </summary>
        /// <param name="formItem">control used type</param>
        /// <param name="item">item name and index value</param>
        /// <param name="newString">new value to be displayed</param>
        private void SetNewItemValue(FormItem formItem, string item, string newString)
        {
            // Only an existing pair with the same index is updated; an index not seen when the
            // form was built is ignored.
            int    itemIndex  = GetItemIndex(item);

            if (itemIndex >= 0)
            {
                for (int i = 0; i < formItem.Items.Count; i++)
                {
                    ItemPair    itemPair    = formItem.Items[i];
                    if (itemPair.Index == itemIndex)
                    {
                        itemPair.Value   = newString;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Applies a culture .resx to a built form with the same per-key rules as the form branch
        /// of ReadSelectedResourceFile, without the stamp key. It ends by mirroring; controls
        /// already tagged are not flipped again.
        /// </summary>
        private bool UpdateForm(string strResXFile)
        {
            DataRow dataRow;
            
            ResXResourceReader reader = new ResXResourceReader(strResXFile);

            FormItem    formItem    = null;

            IDictionaryEnumerator enumData = reader.GetEnumerator();

            // An empty file changes nothing and returns false.
            if (!enumData.MoveNext())
            {
                reader.Close();
                return false;
            }

            do
            {
                if (enumData.Value != null)
                {
                    System.Type type        = enumData.Value.GetType();
                    string      fullName    = enumData.Key.ToString();

                    int         indexOf     = fullName.IndexOf(">>");
                    if (indexOf == 0)
                    {
                        fullName = fullName.Remove(0, 2);
                    }
                    
                    if (type.Name == "String" &&
                        indexOf < 0)
                    {
                        dataRow = FindDataRow(enumData.Key.ToString());
                        if (dataRow != null)
                        {
                            dataRow[_columnSelectedLanguage] = enumData.Value.ToString();
                        }
                    }
                    String[]    splitNames  = fullName.Split(new char[] {'.'});
                    if (formItem != null)
                    {
                        if (formItem.Name != splitNames[0])
                        {
                            formItem = FindFormItem(splitNames[0]);
                        }
                    }
                    else
                    {
                        formItem = FindFormItem(splitNames[0]);
                    }

                    if (formItem != null)
                    {
                        Control control = formItem.Object as Control;
                        if (control == null)
                        {
                            if (splitNames.Length > 1)
                            {
                                string  newString   = enumData.Value.ToString();

                                if (splitNames[1] == "HeaderText")
                                {
                                    formItem.HeaderText = newString;
                                }
                                else if (splitNames[1] == "Text")
                                {
                                    formItem.Text = newString; 
                                }
                                else if (splitNames[1] == "ToolTipText")
                                {
                                    formItem.ToolTipText = newString;
                                }
                                else if (splitNames[1] == "InvalidValueText")
                                {
                                    formItem.InvalidValueText = newString;
                                }
                                else if (splitNames[1] == "OutOfRangeErrorText")
                                {
                                    formItem.OutOfRangeErrorText = newString;
                                }
                                else if (splitNames[1].Contains("Items"))
                                {
                                    SetNewItemValue(formItem, splitNames[1], enumData.Value.ToString());
                                }
                            }
                        }
                        else
                        {
                            if (type == typeof(System.Drawing.Point))
                            {
                                control.Location = (System.Drawing.Point)enumData.Value;
                                if (_isRightToLeft &&
                                    String.Compare((string)control.Tag, _strMirrored) == 0)
                                {
                                    control.Tag = null;
                                }
                            }
                            else if (splitNames[1] == "Size" ||
                                splitNames[1] == "ClientSize")
                            {
                                control.Size = (System.Drawing.Size)enumData.Value;
                            }
                            else if (splitNames[1] == "Text")
                            {
                                control.Text = (string)enumData.Value;
                            }
                            else if (splitNames[1] == "ToolTip")
                            {
                                formItem.ToolTip = (string)enumData.Value;
                            }
                            else if (splitNames[1] == "ToolTipText")
                            {
                                formItem.ToolTipText = (string)enumData.Value;
                            }
                            else if (splitNames[1] == "Visible")
                            {
                                formItem.Visible = (bool)enumData.Value;
                            }
                            else if(splitNames[1].Contains("Items"))
                            {
                                SetNewItemValue(formItem, splitNames[1], enumData.Value.ToString());
                            }

                            if (String.IsNullOrEmpty(control.Text))
                            {
                                control.Text = formItem.Text;
                            }
                            else
                            {
                                formItem.Text = control.Text;
                            }
                        }                        
                    }
                }
            } while (enumData.MoveNext());

            reader.Close();

            // HandleRightToLeft skips controls already tagged as mirrored and only re-places
            // tagged auto-size ones.
            if (_isRightToLeft)     //rightToLeft
            {
                HandleRightToLeft(_displayForm, true);
            }

            return true;
        }



        /// <summary>
        /// Empties only the selected-language column, keeping the names and native texts.
        /// </summary>
        private void ResetSelectedColumn()
        {
            DataTable   dataTable   = _resXDataSet.Tables[0];
            int         nRow        = dataTable.Rows.Count;

            for (int i = 0; i < nRow; i++)
            {
                dataTable.Rows[i][_columnSelectedLanguage] = "";
            }
        }

        /// <summary>
        /// Linear search returning the first item with that exact name, or null when none matches.
        /// </summary>
        private FormItem FindFormItem(string name)
        {
            for (int i = 0; i < _formItemList.Count; i++)
            {
                if (_formItemList[i].Name == name)
                {
                    return _formItemList[i];
                }
            }

            return null;
        }

        /// <summary>
        /// copy target file to tmp directory and return file name from copied target file
        /// </summary>
        /// <param name="strAssemblyFile">selection language assembiy file</param>
        /// <returns>copied full path</returns>
        public static String GetShadowCopy(string strAssemblyFile)
        {
            // Copies a file into a fixed folder under the user temp path with a counter before
            // .dll and returns the copy's path. For example, C:\App\fr-FR\X.resources.dll gives
            // ...\X.resources0.dll. Loading the copy leaves the original file writable.
            string      dll     = _dllExtension;
            string      shortName   = strAssemblyFile.Substring(strAssemblyFile.LastIndexOf('\\'));

            string      tempPath    = System.IO.Path.GetTempPath();
            tempPath    += @"LanneDex";
            if (!Directory.Exists(tempPath))
            {
                Directory.CreateDirectory(tempPath);
            }

            tempPath    += shortName;
            // The substring keeps its leading backslash, so it joins the temp folder correctly;
            // the 0 marks the first candidate name.
            tempPath    = tempPath.Replace(dll, "0" + dll);

            int         i       = 0;
            bool        nameInUse = true;

            do
            {
                try
                {
                    // A copy still loaded from an earlier call cannot be deleted and throws
                    // UnauthorizedAccessException, which moves on to the next counter.
                    if (File.Exists(tempPath))
                    {
                        File.Delete(tempPath);
                    }
                    nameInUse = false;
                }
                catch (System.UnauthorizedAccessException)
                {
                    // Swaps the current counter for the next one, e.g. X.resources0.dll becomes
                    // X.resources1.dll, and tries again.
                    string  strShortPath    = i.ToString(CultureInfo.InvariantCulture) + dll;
                    i++;
                    tempPath    = tempPath.Replace(strShortPath, i.ToString(CultureInfo.InvariantCulture) + dll);
                }
            } while (nameInUse);
 
            // Overwrites any leftover copy of the same name.
            File.Copy(strAssemblyFile, tempPath, true);

            return tempPath;
        }

        /// <summary>
        /// Starts at the entry the enumerator is on and moves it forward; it returns true at the
        /// first key with a dot after its first character, e.g. Label1.Text. Scanning leaves the
        /// enumerator on that key, or past the end when none exists.
        /// </summary>
        private static bool IsFormResource(IDictionaryEnumerator enumData)
        {
            do
            {
                if (enumData.Key.ToString().IndexOf(".") > 0)
                {
                    return true;
                }
            } while (enumData.MoveNext());

            return false;
        }

        /// <summary>
        /// Deletes every file in the shadow copy folder; files still in use throw
        /// UnauthorizedAccessException and are left in place.
        /// </summary>
        private static void CleanUpTempFiles()
        {
            string      tempPath    = Path.GetTempPath();
            tempPath                += @"LanneDex";


            if (!Directory.Exists(tempPath))
            {
                return;
            }

            //delete all files in the directory
            DirectoryInfo   tempDirectory   = new DirectoryInfo(tempPath);

            //file remove
            foreach (FileInfo file in tempDirectory.GetFiles())
            {
                string      source      = file.FullName;
                try
                {
                    if (File.Exists(source))
                    {
                        File.Delete(source);
                    }
                }
                catch (UnauthorizedAccessException)
                {
                }
            }
        }

        /// <summary>
        /// Looks anywhere in the key file for an element named after the assembly file with spaces
        /// removed, e.g. descendant::X.dll. Its data child holds a byte array in XmlSerializer
        /// form, which becomes the key pair. No such element gives null; a missing key file makes
        /// Load throw.
        /// </summary>
        private static StrongNameKeyPair ReadStrongNameKeyPair(string path, String assemblyFile)
        {
            string    filePath    = path + _nextGenResXXml;

            XmlDocument   doc     = new XmlDocument();
            doc.Load(filePath);

            assemblyFile                = assemblyFile.Replace(" ", string.Empty);
            string        xPath         = "descendant::"+assemblyFile;
            XmlNode       parentNode    = doc.SelectSingleNode(xPath);


            if (parentNode != null)
            {
                XmlNode      dataNode          = parentNode.SelectSingleNode("data");
                XmlSerializer xmlSerializer    = new XmlSerializer(typeof(byte[]));
                StringReader  stringReader     = new StringReader(dataNode.InnerText);

                byte[] keyPairArray			= xmlSerializer.Deserialize(stringReader) as byte[];
                return new StrongNameKeyPair(keyPairArray);
            }
            return null;
        }

        /// <summary>
        /// Writes the culture .resx for a form. It backs up the existing file as .sav, then adds
        /// only values that differ from the Old values recorded when the form was built, plus the
        /// $this right-to-left keys when needed. The finally block generates and closes the writer
        /// even after a traced IO error, so whatever was added is written.
        /// </summary>
        private void WriteFormResXFile()
        {
            ResXResourceWriter  writer = null;

            try
            {
                string  resxFile    = GetTargetResXFileName();
                if (resxFile == null)
                {
                    return;
                }

                // The backup is the lower-cased target name with .resx replaced by .sav, e.g.
                // c:\app\form1.fr-fr.sav.
                string  backup      = resxFile.ToLower().Replace(".resx", ".sav");

                RemoveReadOnly(resxFile);

                if (File.Exists(resxFile))
                {               
                    File.Copy(resxFile, backup, true);
                }

                writer = new ResXResourceWriter(resxFile);
                if (_isRightToLeft)
                {
                    writer.AddResource("$this.RightToLeft", RightToLeft.Yes);
                    writer.AddResource("$this.RightToLeftLayout", true);
                }

                foreach (FormItem formItem in _formItemList)
                {
                    String      keyName     = String.Empty;
                    String      keyText     = String.Empty;

                    Control control       = formItem.Object as Control;

                    // Components that are not controls write each changed text property
                    // separately; their Text keys use the bare name when the item came from a key
                    // without a dot.
                    if (control == null)
                    {
                        if (!String.IsNullOrEmpty(formItem.HeaderText) &&
                            formItem.HeaderText != formItem.OldHeaderText)
                        {
                            keyName = formItem.Name;
                            keyText = formItem.HeaderText;
                            writer.AddResource(keyName + ".HeaderText", keyText);
                        }
                        if (!String.IsNullOrEmpty(formItem.ToolTip) &&
                            formItem.ToolTip != formItem.OldToolTip)
                        {
                            keyName = formItem.Name + ".ToolTip";
                            keyText = formItem.ToolTip;
                            writer.AddResource(keyName, keyText);
                        }
                        if (!String.IsNullOrEmpty(formItem.ToolTipText) &&
                            formItem.ToolTipText != formItem.OldToolTipText)
                        {
                            keyName = formItem.Name + ".ToolTipText";
                            keyText = formItem.ToolTipText;
                            writer.AddResource(keyName, keyText);
                        }
                        if (!String.IsNullOrEmpty(formItem.InvalidValueText) &&
                            formItem.InvalidValueText != formItem.OldInvalidValueText)
                        {
                            keyName = formItem.Name + ".InvalidValueText";
                            keyText = formItem.InvalidValueText;
                            writer.AddResource(keyName, keyText);
                        }
                        if (!String.IsNullOrEmpty(formItem.OutOfRangeErrorText) &&
                            formItem.OutOfRangeErrorText != formItem.OldOutOfRangeErrorText)
                        {
                            keyName = formItem.Name + ".OutOfRangeErrorText";
                            keyText = formItem.OutOfRangeErrorText;
                            writer.AddResource(keyName, keyText);
                        }
                        // The Text check needs a non-empty OldText, so an item that had no native
                        // text never gets a Text entry.
                        if (!String.IsNullOrEmpty(formItem.OldText) &&
                            formItem.Text != formItem.OldText)
                        {
                            if (formItem.StringOnly)
                            {
                                keyName = formItem.Name;
                            }
                            else
                            {
                                keyName = formItem.Name + ".Text";
                            }
                            keyText = formItem.Text;
                            writer.AddResource(keyName, keyText);
                        }
                        // WriteItems compares each item with the Old item of the same index and
                        // writes only changed ones.
                        if (formItem.Items.Count > 0)
                        {
                            WriteItems(formItem, writer);
                        }
                    }
                    else
                    {
                        if (formItem.OldLocation != control.Location)
                        {
                            if (_isRightToLeft &&
                                control.Tag != null)
                            {
                                if (String.Compare((string)control.Tag, _strMirrored) == 0)
                                {
                                    // A mirrored control is saved in left-to-right coordinates: X
                                    // = parent width - (left + width), e.g. parent 300, left 200,
                                    // width 50 gives 50. It is written only when that differs from
                                    // the native position.
                                    Point   point   = new Point(control.Location.X, control.Location.Y);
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
                        // The $this size is never written, so the root keeps its native size in
                        // every culture.
                        if (formItem.OldSize != control.Size &&
                            control.Name != "$this")
                        {
                            writer.AddResource(formItem.Name + ".Size", control.Size);
                        }
                        if (!String.IsNullOrEmpty(formItem.OldText) &&
                            formItem.OldText != control.Text)
                        {
                            keyName = formItem.Name + ".Text";
                            keyText = control.Text;
                            writer.AddResource(keyName, keyText);
                        }

                        // Tab controls get RightToLeftLayout in right-to-left mode, as does any
                        // item that had it natively.
                        if (_isRightToLeft &&
                            control is TabControl)
                        {
                            writer.AddResource(formItem.Name + ".RightToLeftLayout", true);
                        }

                        if (formItem.RightToLeftLayout)
                        {
                            writer.AddResource(formItem.Name + ".RightToLeftLayout", true);
                        }

                        if (!String.IsNullOrEmpty(formItem.ToolTip) &&
                                formItem.ToolTip != formItem.OldToolTip)
                        {
                            keyName = formItem.Name + ".ToolTip";
                            keyText = formItem.ToolTip;
                            writer.AddResource(keyName, keyText);
                        }
                        if (!String.IsNullOrEmpty(formItem.ToolTipText) &&
                            formItem.ToolTipText != formItem.OldToolTipText)
                        {
                            keyName = formItem.Name + ".ToolTipText";
                            keyText = formItem.ToolTipText;
                            writer.AddResource(keyName, keyText);
                        }

                        if (formItem.Items.Count > 0)
                        {
                            WriteItems(formItem, writer);
                        }
                    }
                }
            }
            catch (IOException ioException)
            {
                Utilities.XFTrace(_traceSwitch, TraceLevel.Error, "WriteFormResXFile: ", ioException.Message);
            }
            finally
            {
                if (writer != null)
                {
                    writer.Generate();
                    writer.Close();
                }
            }
        }

        /// <summary>
        /// Writes one entry per table row with a non-empty selected value; rows left empty produce
        /// no key, so the culture then falls back to the parent or native value.
        /// </summary>
        private void WriteResXFile()
        {
            ResXResourceWriter  writer = null;

            try
            {
                string  resxFile    = GetTargetResXFileName();
                if (resxFile == null)
                {
                    return;
                }

                string  backup      = resxFile.ToLower().Replace(".resx", ".sav");

                RemoveReadOnly(resxFile);

                if (File.Exists(resxFile))
                {               
                    File.Copy(resxFile, backup, true);
                }

                writer = new ResXResourceWriter(resxFile);

                DataTable   dataTable   = _resXDataSet.Tables[0];
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    DataRow dataRow = dataTable.Rows[i];
                    String  val     = dataRow[_columnSelectedLanguage].ToString();
                    String  keyName = dataRow[_columnName].ToString();

                    if (!String.IsNullOrEmpty(val))
                    {                       
                        writer.AddResource(keyName, val);
                    }
                }
            }
            catch (IOException ioException)
            {
                Utilities.XFTrace(_traceSwitch, TraceLevel.Error, "WriteResXFile: ", ioException.Message);
            }
            finally
            {
                if (writer != null)
                {
                    writer.Generate();
                    writer.Close();
                }
            }
        }

        /// <summary>
        /// Builds the satellite assembly for the current resource in the base directory's culture
        /// folder and returns whether it was saved. Failures are traced only, without a message
        /// box. Other resources already in that satellite are copied unchanged; the current
        /// resource is rewritten in full with a fresh stamp.
        /// </summary>
        private bool WriteResDllFileDesign()
        {
            bool       saved     = false;
            string     version   = string.Empty;

            string      targetCulture   = _cultureInfo.ToString();
            
            string      currentDirectory    = _currentFile;
            string      filePath        = currentDirectory.Substring(0, currentDirectory.LastIndexOf('\\'));
            // The last four characters of the assembly path are taken as its extension, which is
            // then replaced: C:\App\X.dll\X.Form1.resources gives X.resources.dll in
            // basedir\fr-FR, a temp file X.resources.tmp and resource name
            // X.Form1.fr-FR.resources.
            version = filePath.Substring(filePath.Length - 4, 4);

            filePath = filePath.Substring(filePath.LastIndexOf('\\') + 1);

            string      assemblyName    = filePath;
            filePath    = filePath.Replace(version, ".resources.dll");

            string      targetName      = _currentFile.Substring(_currentFile.LastIndexOf('\\') + 1).Replace(_dotResources, "." + targetCulture + _dotResources); 

            string      folderPath      = AppDomain.CurrentDomain.BaseDirectory + targetCulture;
            string      path            = folderPath + "\\" + filePath;

            string      tempFile        = filePath.Replace(_dllExtension, ".tmp");

            bool        saveSucceeded   = true;

            string      objectDllPath   = null;
            string      objectTempPath  = null;
            string      objectDllFile   = null;
            string      objectTempFile  = null;    


            // The extra assembly gets its own satellite: for Y.dll this means Y.resources.dll, a
            // temp Y.resources.tmp and a resource named Y.Properties.Resources.fr-FR.resources.
            if (!String.IsNullOrEmpty(_objectResource))
            {
                objectDllFile       = _objectResource.Replace(version, ".resources.dll");

                objectDllPath   = folderPath + "\\" + objectDllFile;
                objectTempFile   = objectDllFile.Replace(_dllExtension, ".tmp");

                objectTempPath   = _objectResource.Replace(_dllExtension, ".Properties.Resources."+ targetCulture + _dotResources);
            }

            try
            {
                // The existing satellite is backed up as .sav before anything is rebuilt.
                string           backup      = path.Replace(_dllExtension, ".sav");

                RemoveReadOnly(path);

                if (File.Exists(path))
                {                 
                    File.Copy(path, backup, true);
                }
                if (!Directory.Exists(folderPath))
                {
                    Directory.CreateDirectory(folderPath);
                }               

                string[]    resNames    = null;

                IResourceWriter writerDll          = null;
                IResourceWriter writerTemp         = null;
                IResourceWriter writerRes          = null;
                IResourceWriter writerResTemp      = null;
                ResourceReader  reader             = null;

             
                AssemblyBuilder     dllBuilder  = null;
                AssemblyBuilder     tempBuilder = null;

                AssemblyBuilder     resDllBuilder   = null;
                AssemblyBuilder     resTempBuilder  = null;

                AssemblyName        assemName;    
            
                AppDomain domain = Thread.GetDomain();
                assemName   = new AssemblyName();

                string  tempName    = filePath.Substring(0, filePath.LastIndexOf('.'));

                assemName.Name     = tempName;        
                assemName.CodeBase = folderPath;
                assemName.CultureInfo   = new CultureInfo(targetCulture);

                int     revision    = _version.Revision;
                revision++;

                Version     newVersion  = new Version(_version.Major, _version.Minor, _version.Build, revision);
                // The satellite gets _version, which OpenResourceFile took from the assembly being
                // edited.
                assemName.Version       = _version;

                // The key pair is looked up under the main file name, e.g. X.dll.
                StrongNameKeyPair    nameKeyPair    = ReadStrongNameKeyPair(AppDomain.CurrentDomain.BaseDirectory, assemblyName);

                if (nameKeyPair != null)
                {
                    assemName.KeyPair  = nameKeyPair;
                }

                // The real and temp builders get identical content; the temp is saved first and is
                // kept only if the real save fails.
                dllBuilder = domain.DefineDynamicAssembly(assemName, AssemblyBuilderAccess.Save, folderPath);
                    
                tempBuilder = domain.DefineDynamicAssembly(assemName, AssemblyBuilderAccess.Save, folderPath);


                SetAssemblyCustomAttribute(dllBuilder);
                SetAssemblyCustomAttribute(tempBuilder);

                dllBuilder.DefineVersionInfoResource();
                tempBuilder.DefineVersionInfoResource();

                ModuleBuilder   dllModuleBuilder  = dllBuilder.DefineDynamicModule(tempName, filePath);
                ModuleBuilder   tempModuleBuilder = tempBuilder.DefineDynamicModule(tempName, tempFile);

                if (!String.IsNullOrEmpty(_objectResource))
                {
                    AssemblyName        resAssemName = new AssemblyName();
                    tempName = objectDllFile.Substring(0, objectDllFile.LastIndexOf('.'));
                    resAssemName.Name = tempName;
                    resAssemName.CodeBase = folderPath;
                    resAssemName.CultureInfo = new CultureInfo(targetCulture);
                    resAssemName.Version = _version;

                    nameKeyPair    = ReadStrongNameKeyPair(AppDomain.CurrentDomain.BaseDirectory, _objectResource);

                    if (nameKeyPair != null)
                    {
                        resAssemName.KeyPair  = nameKeyPair;
                    }

                    resDllBuilder = domain.DefineDynamicAssembly(resAssemName, AssemblyBuilderAccess.Save, folderPath);

                    ModuleBuilder resDllModuleBuilder = resDllBuilder.DefineDynamicModule(tempName, objectDllFile);
                    resTempBuilder = domain.DefineDynamicAssembly(resAssemName, AssemblyBuilderAccess.Save, folderPath);

                    ModuleBuilder resTempModuleBuilder = resTempBuilder.DefineDynamicModule(tempName, objectTempFile);

                    writerRes = resDllModuleBuilder.DefineResource(objectTempPath, _description, ResourceAttributes.Public);
                    writerResTemp = resTempModuleBuilder.DefineResource(objectTempPath, _description, ResourceAttributes.Public);
                }

                // Every other resource of the existing satellite is copied from a shadow copy, so
                // saving one form keeps the translations of the other forms.
                if (File.Exists(path))
                {
                    backup = GetShadowCopy(path);

                    Assembly    tempAssembly;
                
                    tempAssembly = Assembly.LoadFile(backup);

                    resNames    =   tempAssembly.GetManifestResourceNames();

                    foreach (string resName in resNames)
                    {
                        // The resource being edited is skipped here and written in full below, so
                        // its old entries do not reach the new assembly.
                        if (resName == targetName)
                        {
                            continue;
                        }

                        writerDll     = dllModuleBuilder.DefineResource(resName, _description, ResourceAttributes.Public);
                        writerTemp     = tempModuleBuilder.DefineResource(resName, _description, ResourceAttributes.Public);

                        reader = new ResourceReader(tempAssembly.GetManifestResourceStream(resName));
                        IDictionaryEnumerator itemsEnum = reader.GetEnumerator();
                        while (itemsEnum.MoveNext())
                        {
                            writerDll.AddResource(itemsEnum.Key.ToString(), itemsEnum.Value);
                            writerTemp.AddResource(itemsEnum.Key.ToString(), itemsEnum.Value);
                            
                        }
                        reader.Close();
                    }
                }

                writerDll     = dllModuleBuilder.DefineResource(targetName, _description, ResourceAttributes.Public);
                writerTemp     = tempModuleBuilder.DefineResource(targetName, _description, ResourceAttributes.Public);

                string  modifiedTime    = System.DateTime.UtcNow.ToString(CultureInfo.InvariantCulture);

                writerDll.AddResource(_lormezaModifiedTime, modifiedTime);
                writerTemp.AddResource(_lormezaModifiedTime, modifiedTime);

                // A form writes $this right-to-left keys when needed, then changed properties of
                // each item; a plain table writes every non-empty selected-language cell.
                if (_isForm)
                {
                    if (_isRightToLeft)
                    {
                        writerDll.AddResource("$this.RightToLeft", RightToLeft.Yes);
                        writerDll.AddResource("$this.RightToLeftLayout", true);

                        writerTemp.AddResource("$this.RightToLeft", RightToLeft.Yes);
                        writerTemp.AddResource("$this.RightToLeftLayout", true);
                    }

                    foreach (FormItem formItem in _formItemList)
                    {
                        String    keyName         = String.Empty;
                        String    keyText         = String.Empty;

                        Control control       = formItem.Object as Control;

                        if (control == null)
                        {
                            //non-visual component name
                            if (!String.IsNullOrEmpty(formItem.HeaderText) &&
                                formItem.HeaderText != formItem.OldHeaderText)
                            {
                                keyName = formItem.Name + ".HeaderText";
                                keyText = formItem.HeaderText;
                                writerDll.AddResource(keyName, keyText);
                                writerTemp.AddResource(keyName, keyText);
                            }
                            else if (!String.IsNullOrEmpty(formItem.ToolTipText) &&
                                formItem.ToolTipText != formItem.OldToolTipText)
                            {
                                keyName = formItem.Name + ".ToolTipText";
                                keyText = formItem.ToolTipText;
                                writerDll.AddResource(keyName, keyText);
                                writerTemp.AddResource(keyName, keyText);
                            }
                            else if (!String.IsNullOrEmpty(formItem.InvalidValueText) &&
                                formItem.InvalidValueText != formItem.OldInvalidValueText)
                            {
                                keyName = formItem.Name + ".InvalidValueText";
                                keyText = formItem.InvalidValueText;
                                writerDll.AddResource(keyName, keyText);
                                writerTemp.AddResource(keyName, keyText);
                            }
                            else if (!String.IsNullOrEmpty(formItem.OutOfRangeErrorText) &&
                                formItem.OutOfRangeErrorText != formItem.OldOutOfRangeErrorText)
                            {
                                keyName = formItem.Name + ".OutOfRangeErrorText";
                                keyText = formItem.OutOfRangeErrorText;
                                writerDll.AddResource(keyName, keyText);
                                writerTemp.AddResource(keyName, keyText);
                            }
                            else if (!String.IsNullOrEmpty(formItem.OldText) &&
                                formItem.Text != formItem.OldText)
                            {
                                if (formItem.StringOnly)
                                {
                                    keyName = formItem.Name;
                                }
                                else
                                {
                                    keyName = formItem.Name + ".Text";
                                }

                                keyText = formItem.Text;
                                writerDll.AddResource(keyName, keyText);
                                writerTemp.AddResource(keyName, keyText);
                            }
                        
                            if (formItem.Items.Count > 0)
                            {
                                WriteItems(formItem, writerDll, writerTemp);
                            }
                        }
                        else
                        {
                                // Tab control positions are not written, and mirrored positions
                                // are turned back into left-to-right coordinates the same way as
                                // in the .resx writer.
                                if (formItem.OldLocation != control.Location &&
                                    !(control is TabControl))
                                {
                                    if (_isRightToLeft &&
                                        control.Tag != null)
                                    {
                                        if (String.Compare((string)control.Tag, _strMirrored) == 0)
                                        {
                                            Point   point   = new Point(control.Location.X, control.Location.Y);
                                            point.X = control.Parent.Width - (control.Location.X + control.Width);
                                            if (formItem.OldLocation != point)
                                            {
                                                writerDll.AddResource(formItem.Name + ".Location", point);
                                                writerTemp.AddResource(formItem.Name + ".Location", point);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        writerDll.AddResource(formItem.Name + ".Location", control.Location);
                                        writerTemp.AddResource(formItem.Name + ".Location", control.Location);
                                    }
                                }
                            if (formItem.OldSize != control.Size &&
                                control.Name != "$this")
                            {
                                writerDll.AddResource(formItem.Name + ".Size", control.Size);
                                writerTemp.AddResource(formItem.Name + ".Size", control.Size);
                            }
                            // Text is written when either the shown text or the item text differs
                            // from the native text; the value written is always the shown text.
                            if (!String.IsNullOrEmpty(formItem.OldText))
                            {
                                if (formItem.OldText != control.Text ||
                                    formItem.OldText != formItem.Text)
                                {
                                    keyName = formItem.Name + ".Text";
                                    keyText = control.Text;
                                    writerDll.AddResource(keyName, keyText);
                                    writerTemp.AddResource(keyName, keyText);

                                    // For labels and check boxes, a mapping from the old text to
                                    // the new one goes into the extra table, with & and : removed
                                    // and " (Unique)" dropped from the key. For example, old
                                    // &Name: and new &Nom: give Name -> Nom. A second label with
                                    // the same cleaned key makes AddResource throw
                                    // ArgumentException, which is ignored.
                                    if (!String.IsNullOrEmpty(_objectResource))
                                    {
                                        if (control is System.Windows.Forms.Label || control is CheckBox)
                                        {
                                            string  objKey = formItem.OldText.Replace("&", "");
                                            objKey = objKey.Replace(":", "");
                                            objKey = objKey.Replace(" (Unique)", "");
                                            string  objText  = keyText.Replace(":", "");
                                            objText = objText.Replace("&", "");
                                            try
                                            {
                                                writerRes.AddResource(objKey, objText);
                                                writerResTemp.AddResource(objKey, objText);
                                            }
                                            catch (ArgumentException)
                                            { }
                                        }
                                    }
                                }
                            }
                            if (formItem.RightToLeftLayout)
                            {
                                writerDll.AddResource(formItem.Name + ".RightToLeftLayout", true);
                                writerTemp.AddResource(formItem.Name + ".RightToLeftLayout", true);
                            }

                            // Hidden items are always written with Visible false, even when they
                            // were hidden natively.
                            if (!formItem.Visible)
                            {
                                writerDll.AddResource(formItem.Name + ".Visible", false);
                                writerTemp.AddResource(formItem.Name + ".Visible", false);
                            }
                            if (!String.IsNullOrEmpty(formItem.ToolTip) &&
                                    formItem.ToolTip != formItem.OldToolTip)
                            {
                                keyName = formItem.Name + ".ToolTip";
                                keyText = formItem.ToolTip;
                                writerDll.AddResource(keyName, keyText);
                                writerTemp.AddResource(keyName, keyText);
                            }
                            if (!String.IsNullOrEmpty(formItem.ToolTipText) &&
                                formItem.ToolTipText != formItem.OldToolTipText)
                            {
                                keyName = formItem.Name + ".ToolTipText";
                                keyText = formItem.ToolTipText;
                                writerDll.AddResource(keyName, keyText);
                                writerTemp.AddResource(keyName, keyText);
                            }
                            if (formItem.Items.Count > 0)
                            {
                                WriteItems(formItem, writerDll, writerTemp);
                            }
                        }
                    }

                    // Entries of an existing extra satellite are added after the new mappings;
                    // keys already written throw and are skipped, so new mappings win. File.Exists
                    // is false for a null path, so this is skipped when no extra assembly is set.
                    if (File.Exists(objectDllPath))
                    {
                        backup = GetShadowCopy(objectDllPath);
                        Assembly    tempAssembly    = Assembly.LoadFile(backup);

                        reader = new ResourceReader(tempAssembly.GetManifestResourceStream(objectTempPath));
                        IDictionaryEnumerator itemsEnum = reader.GetEnumerator();
                        while (itemsEnum.MoveNext())
                        {
                            try
                            {
                                writerRes.AddResource(itemsEnum.Key.ToString(), itemsEnum.Value);
                                writerResTemp.AddResource(itemsEnum.Key.ToString(), itemsEnum.Value);
                            }
                            catch
                            {
                            }
                        }
                        reader.Close();
                    }
                                         
                }
                else
                {
                    // A plain table writes only cells with a value, so empty cells are dropped
                    // from the rebuilt resource.
                    DataTable   dataTable   = _resXDataSet.Tables[0];
                    for (int i = 0; i < dataTable.Rows.Count; i++)
                    {
                        DataRow dataRow = dataTable.Rows[i];
                        String  val     = dataRow[_columnSelectedLanguage].ToString();
                        String  keyName = dataRow[_columnName].ToString();

                        if (!String.IsNullOrEmpty(val))
                        {  
                            writerDll.AddResource(keyName, val);
                            writerTemp.AddResource(keyName, val);
                        }                        
                    }
                }

                // Temp builds are saved before the real ones, so every real file that fails to
                // save has a .tmp twin for the reset list.
                tempBuilder.Save(tempFile);
                if (!String.IsNullOrEmpty(_objectResource))
                {
                    resTempBuilder.Save(objectTempFile);
                    resDllBuilder.Save(objectDllFile);
                }
                dllBuilder.Save(filePath);
            }
            catch (Exception exception)
            {
                string      errorMessage    = exception.Message;
                // A message containing this code is treated as a locked satellite: both pairs are
                // recorded in the base-directory reset list for the next start.
                if (exception.Message.IndexOf("80070020") > 0)
                {
                    SaveTempDllToNGResetXml(folderPath, tempFile, filePath);

                    if (!String.IsNullOrEmpty(_objectResource))
                    {
                        SaveTempDllToNGResetXml(folderPath, objectTempFile, objectDllFile);
                    }
                }
                Utilities.XFTrace(_traceSwitch, TraceLevel.Error, "WriteFormDllFile: ", exception.Message);
                saveSucceeded = false;
                saved   = false;
            }

            // Temp files are removed only when every save succeeded.
            if (saveSucceeded)
            {
                File.Delete(folderPath + "\\" + tempFile);
                if (!String.IsNullOrEmpty(_objectResource))
                {
                    File.Delete(folderPath + "\\" + objectTempFile);
                }
                saved   = true;
            }

            return saved;
        }

        /// <summary>
        /// Builds the satellite the same way as WriteResDllFileDesign, but also shows a message box
        /// on failure.
        /// </summary>
        private bool WriteResDllFile()
        {
            bool       saved     = false;
            string     version   = string.Empty;

            string      targetCulture   = _cultureInfo.ToString();
            
            string      currentDirectory    = _currentFile;
            string      filePath        = currentDirectory.Substring(0, currentDirectory.LastIndexOf('\\'));
            version = filePath.Substring(filePath.Length - 4, 4);

            filePath = filePath.Substring(filePath.LastIndexOf('\\') + 1);

            string      assemblyName    = filePath;
            filePath    = filePath.Replace(version, ".resources.dll");

            string      targetName      = _currentFile.Substring(_currentFile.LastIndexOf('\\') + 1).Replace(_dotResources, "." + targetCulture + _dotResources); 

            string      folderPath      = AppDomain.CurrentDomain.BaseDirectory + targetCulture;
            string      path            = folderPath + "\\" + filePath;

            string      tempFile        = filePath.Replace(_dllExtension, ".tmp");

            bool        saveSucceeded   = true;

            string      objectDllPath   = null;
            string      objectTempPath  = null;
            string      objectDllFile   = null;
            string      objectTempFile  = null;    


            if (!String.IsNullOrEmpty(_objectResource))
            {
                objectDllFile       = _objectResource.Replace(version, ".resources.dll");

                objectDllPath   = folderPath + "\\" + objectDllFile;
                objectTempFile   = objectDllFile.Replace(_dllExtension, ".tmp");

                objectTempPath   = _objectResource.Replace(_dllExtension, ".Properties.Resources."+ targetCulture + _dotResources);
            }

            try
            {
                string           backup      = path.Replace(_dllExtension, ".sav");

                RemoveReadOnly(path);

                if (File.Exists(path))
                {                 
                    File.Copy(path, backup, true);
                }
                if (!Directory.Exists(folderPath))
                {
                    Directory.CreateDirectory(folderPath);
                }               

                string[]    resNames    = null;

                IResourceWriter writerDll          = null;
                IResourceWriter writerTemp         = null;
                IResourceWriter writerRes          = null;
                IResourceWriter writerResTemp      = null;
                ResourceReader  reader             = null;

             
                AssemblyBuilder     dllBuilder  = null;
                AssemblyBuilder     tempBuilder = null;

                AssemblyBuilder     resDllBuilder   = null;
                AssemblyBuilder     resTempBuilder  = null;

                AssemblyName        assemName;    
            
                AppDomain domain = Thread.GetDomain();
                assemName   = new AssemblyName();

                string  tempName    = filePath.Substring(0, filePath.LastIndexOf('.'));

                assemName.Name     = tempName;        
                assemName.CodeBase = folderPath;
                assemName.CultureInfo   = new CultureInfo(targetCulture);

                int     revision    = _version.Revision;
                revision++;

                Version     newVersion  = new Version(_version.Major, _version.Minor, _version.Build, revision);
                assemName.Version       = _version;

                StrongNameKeyPair    nameKeyPair    = ReadStrongNameKeyPair(AppDomain.CurrentDomain.BaseDirectory, assemblyName);

                if (nameKeyPair != null)
                {
                    assemName.KeyPair  = nameKeyPair;
                }

                dllBuilder = domain.DefineDynamicAssembly(assemName, AssemblyBuilderAccess.Save, folderPath);
                    
                tempBuilder = domain.DefineDynamicAssembly(assemName, AssemblyBuilderAccess.Save, folderPath);


                SetAssemblyCustomAttribute(dllBuilder);
                SetAssemblyCustomAttribute(tempBuilder);

                dllBuilder.DefineVersionInfoResource();
                tempBuilder.DefineVersionInfoResource();

                ModuleBuilder   dllModuleBuilder  = dllBuilder.DefineDynamicModule(tempName, filePath);
                ModuleBuilder   tempModuleBuilder = tempBuilder.DefineDynamicModule(tempName, tempFile);

                if (!String.IsNullOrEmpty(_objectResource))
                {
                    AssemblyName        resAssemName = new AssemblyName();
                    tempName = objectDllFile.Substring(0, objectDllFile.LastIndexOf('.'));
                    resAssemName.Name = tempName;
                    resAssemName.CodeBase = folderPath;
                    resAssemName.CultureInfo = new CultureInfo(targetCulture);
                    resAssemName.Version = _version;

                    nameKeyPair    = ReadStrongNameKeyPair(AppDomain.CurrentDomain.BaseDirectory, _objectResource);

                    if (nameKeyPair != null)
                    {
                        resAssemName.KeyPair  = nameKeyPair;
                    }

                    resDllBuilder = domain.DefineDynamicAssembly(resAssemName, AssemblyBuilderAccess.Save, folderPath);

                    ModuleBuilder resDllModuleBuilder = resDllBuilder.DefineDynamicModule(tempName, objectDllFile);
                    resTempBuilder = domain.DefineDynamicAssembly(resAssemName, AssemblyBuilderAccess.Save, folderPath);

                    ModuleBuilder resTempModuleBuilder = resTempBuilder.DefineDynamicModule(tempName, objectTempFile);

                    writerRes = resDllModuleBuilder.DefineResource(objectTempPath, _description, ResourceAttributes.Public);
                    writerResTemp = resTempModuleBuilder.DefineResource(objectTempPath, _description, ResourceAttributes.Public);
                }

                if (File.Exists(path))
                {
                    backup = GetShadowCopy(path);

                    Assembly    tempAssembly;
                
                    tempAssembly = Assembly.LoadFile(backup);

                    resNames    =   tempAssembly.GetManifestResourceNames();

                    foreach (string resName in resNames)
                    {
                        if (resName == targetName)
                        {
                            continue;
                        }

                        writerDll     = dllModuleBuilder.DefineResource(resName, _description, ResourceAttributes.Public);
                        writerTemp     = tempModuleBuilder.DefineResource(resName, _description, ResourceAttributes.Public);

                        reader = new ResourceReader(tempAssembly.GetManifestResourceStream(resName));
                        IDictionaryEnumerator itemsEnum = reader.GetEnumerator();
                        while (itemsEnum.MoveNext())
                        {
                            writerDll.AddResource(itemsEnum.Key.ToString(), itemsEnum.Value);
                            writerTemp.AddResource(itemsEnum.Key.ToString(), itemsEnum.Value);
                            
                        }
                        reader.Close();
                    }
                }

                writerDll     = dllModuleBuilder.DefineResource(targetName, _description, ResourceAttributes.Public);
                writerTemp     = tempModuleBuilder.DefineResource(targetName, _description, ResourceAttributes.Public);

                string  modifiedTime    = System.DateTime.UtcNow.ToString(CultureInfo.InvariantCulture);

                writerDll.AddResource(_lormezaModifiedTime, modifiedTime);
                writerTemp.AddResource(_lormezaModifiedTime, modifiedTime);

                if (_isForm)
                {
                    if (_isRightToLeft)
                    {
                        writerDll.AddResource("$this.RightToLeft", RightToLeft.Yes);
                        writerDll.AddResource("$this.RightToLeftLayout", true);

                        writerTemp.AddResource("$this.RightToLeft", RightToLeft.Yes);
                        writerTemp.AddResource("$this.RightToLeftLayout", true);
                    }

                    foreach (FormItem formItem in _formItemList)
                    {
                        String    keyName         = String.Empty;
                        String    keyText         = String.Empty;

                        Control control       = formItem.Object as Control;

                        if (control == null)
                        {
                            //non-visual component name
                            if (!String.IsNullOrEmpty(formItem.HeaderText) &&
                                formItem.HeaderText != formItem.OldHeaderText)
                            {
                                keyName = formItem.Name + ".HeaderText";
                                keyText = formItem.HeaderText;
                                writerDll.AddResource(keyName, keyText);
                                writerTemp.AddResource(keyName, keyText);
                            }
                            else if (!String.IsNullOrEmpty(formItem.ToolTipText) &&
                                formItem.ToolTipText != formItem.OldToolTipText)
                            {
                                keyName = formItem.Name + ".ToolTipText";
                                keyText = formItem.ToolTipText;
                                writerDll.AddResource(keyName, keyText);
                                writerTemp.AddResource(keyName, keyText);
                            }
                            else if (!String.IsNullOrEmpty(formItem.InvalidValueText) &&
                                formItem.InvalidValueText != formItem.OldInvalidValueText)
                            {
                                keyName = formItem.Name + ".InvalidValueText";
                                keyText = formItem.InvalidValueText;
                                writerDll.AddResource(keyName, keyText);
                                writerTemp.AddResource(keyName, keyText);
                            }
                            else if (!String.IsNullOrEmpty(formItem.OutOfRangeErrorText) &&
                                formItem.OutOfRangeErrorText != formItem.OldOutOfRangeErrorText)
                            {
                                keyName = formItem.Name + ".OutOfRangeErrorText";
                                keyText = formItem.OutOfRangeErrorText;
                                writerDll.AddResource(keyName, keyText);
                                writerTemp.AddResource(keyName, keyText);
                            }
                            else if (!String.IsNullOrEmpty(formItem.OldText) &&
                                formItem.Text != formItem.OldText)
                            {
                                if (formItem.StringOnly)
                                {
                                    keyName = formItem.Name;
                                }
                                else
                                {
                                    keyName = formItem.Name + ".Text";
                                }

                                keyText = formItem.Text;
                                writerDll.AddResource(keyName, keyText);
                                writerTemp.AddResource(keyName, keyText);
                            }
                        
                            if (formItem.Items.Count > 0)
                            {
                                WriteItems(formItem, writerDll, writerTemp);
                            }
                        }
                        else
                        {
                                if (formItem.OldLocation != control.Location &&
                                    !(control is TabControl))
                                {
                                    if (_isRightToLeft &&
                                        control.Tag != null)
                                    {
                                        if (String.Compare((string)control.Tag, _strMirrored) == 0)
                                        {
                                            Point   point   = new Point(control.Location.X, control.Location.Y);
                                            point.X = control.Parent.Width - (control.Location.X + control.Width);
                                            if (formItem.OldLocation != point)
                                            {
                                                writerDll.AddResource(formItem.Name + ".Location", point);
                                                writerTemp.AddResource(formItem.Name + ".Location", point);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        writerDll.AddResource(formItem.Name + ".Location", control.Location);
                                        writerTemp.AddResource(formItem.Name + ".Location", control.Location);
                                    }
                                }
                            if (formItem.OldSize != control.Size &&
                                control.Name != "$this")
                            {
                                writerDll.AddResource(formItem.Name + ".Size", control.Size);
                                writerTemp.AddResource(formItem.Name + ".Size", control.Size);
                            }
                            if (!String.IsNullOrEmpty(formItem.OldText))
                            {
                                if (formItem.OldText != control.Text ||
                                    formItem.OldText != formItem.Text)
                                {
                                    keyName = formItem.Name + ".Text";
                                    keyText = control.Text;
                                    writerDll.AddResource(keyName, keyText);
                                    writerTemp.AddResource(keyName, keyText);

                                    if (!String.IsNullOrEmpty(_objectResource))
                                    {
                                        if (control is System.Windows.Forms.Label || control is CheckBox)
                                        {
                                            string  objKey = formItem.OldText.Replace("&", "");
                                            objKey = objKey.Replace(":", "");
                                            objKey = objKey.Replace(" (Unique)", "");
                                            string  objText  = keyText.Replace(":", "");
                                            objText = objText.Replace("&", "");
                                            try
                                            {
                                                writerRes.AddResource(objKey, objText);
                                                writerResTemp.AddResource(objKey, objText);
                                            }
                                            catch (ArgumentException)
                                            { }
                                        }
                                    }
                                }
                            }
                            if (formItem.RightToLeftLayout)
                            {
                                writerDll.AddResource(formItem.Name + ".RightToLeftLayout", true);
                                writerTemp.AddResource(formItem.Name + ".RightToLeftLayout", true);
                            }

                            if (!formItem.Visible)
                            {
                                writerDll.AddResource(formItem.Name + ".Visible", false);
                                writerTemp.AddResource(formItem.Name + ".Visible", false);
                            }
                            if (!String.IsNullOrEmpty(formItem.ToolTip) &&
                                    formItem.ToolTip != formItem.OldToolTip)
                            {
                                keyName = formItem.Name + ".ToolTip";
                                keyText = formItem.ToolTip;
                                writerDll.AddResource(keyName, keyText);
                                writerTemp.AddResource(keyName, keyText);
                            }
                            if (!String.IsNullOrEmpty(formItem.ToolTipText) &&
                                formItem.ToolTipText != formItem.OldToolTipText)
                            {
                                keyName = formItem.Name + ".ToolTipText";
                                keyText = formItem.ToolTipText;
                                writerDll.AddResource(keyName, keyText);
                                writerTemp.AddResource(keyName, keyText);
                            }
                            if (formItem.Items.Count > 0)
                            {
                                WriteItems(formItem, writerDll, writerTemp);
                            }
                        }
                    }

                    if (File.Exists(objectDllPath))
                    {
                        backup = GetShadowCopy(objectDllPath);
                        Assembly    tempAssembly    = Assembly.LoadFile(backup);

                        reader = new ResourceReader(tempAssembly.GetManifestResourceStream(objectTempPath));
                        IDictionaryEnumerator itemsEnum = reader.GetEnumerator();
                        while (itemsEnum.MoveNext())
                        {
                            try
                            {
                                writerRes.AddResource(itemsEnum.Key.ToString(), itemsEnum.Value);
                                writerResTemp.AddResource(itemsEnum.Key.ToString(), itemsEnum.Value);
                            }
                            catch
                            {
                            }
                        }
                        reader.Close();
                    }
                                         
                }
                else
                {
                    DataTable   dataTable   = _resXDataSet.Tables[0];
                    for (int i = 0; i < dataTable.Rows.Count; i++)
                    {
                        DataRow dataRow = dataTable.Rows[i];
                        String  val     = dataRow[_columnSelectedLanguage].ToString();
                        String  keyName = dataRow[_columnName].ToString();

                        if (!String.IsNullOrEmpty(val))
                        {  
                            writerDll.AddResource(keyName, val);
                            writerTemp.AddResource(keyName, val);
                        }                        
                    }
                }

                tempBuilder.Save(tempFile);
                if (!String.IsNullOrEmpty(_objectResource))
                {
                    resTempBuilder.Save(objectTempFile);
                    resDllBuilder.Save(objectDllFile);
                }
                dllBuilder.Save(filePath);
            }
            catch (Exception exception)
            {
                string      errorMessage    = exception.Message;
                if (exception.Message.IndexOf("80070020") > 0)
                {
                    SaveTempDllToNGResetXml(folderPath, tempFile, filePath);

                    if (!String.IsNullOrEmpty(_objectResource))
                    {
                        SaveTempDllToNGResetXml(folderPath, objectTempFile, objectDllFile);
                    }
                    // A locked satellite shows the restart message instead of the raw exception
                    // text.
                    errorMessage    = Properties.Resources.RestartApplication;
                }
                ShowErrorMessage(errorMessage, Properties.Resources.SaveChange);
                Utilities.XFTrace(_traceSwitch, TraceLevel.Error, "WriteFormDllFile: ", exception.Message);
                saveSucceeded = false;
                saved   = false;
            }

            if (saveSucceeded)
            {
                File.Delete(folderPath + "\\" + tempFile);
                if (!String.IsNullOrEmpty(_objectResource))
                {
                    File.Delete(folderPath + "\\" + objectTempFile);
                }
                saved   = true;
            }

            return saved;
        }

        /// <summary>
        /// Setting Normal also clears any other attributes the file had, not only read-only; a
        /// missing file is left alone.
        /// </summary>
        private static void RemoveReadOnly(string path)
        {
            if (File.Exists(path))
            {
                FileAttributes  attr  = File.GetAttributes(path);
                if ((attr & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                {
                    File.SetAttributes(path, FileAttributes.Normal);
                }
            }
        }

        /// <summary>
        /// Pairs each current item with the Old item of the same index and writes only changed
        /// values. The key is Name.Items for index 0 and Name.ItemsN otherwise, e.g. combo1.Items2;
        /// items without an Old pair are not written.
        /// </summary>
        private void WriteItems(FormItem formItem, ResXResourceWriter writer)
        {
            foreach (ItemPair newItemPair in formItem.Items)
            {
                foreach (ItemPair oldItemPair in formItem.OldItems)
                {
                    if (newItemPair.Index == oldItemPair.Index)
                    {
                        if (newItemPair.Value == oldItemPair.Value)
                        {
                            break;
                        }

                        String  itemName    = formItem.Name + ".Items" + ((newItemPair.Index == 0) ? "" : newItemPair.Index.ToString());
                        String  itemText    = newItemPair.Value;
                        writer.AddResource(itemName, itemText);
                        break;
                    }
                }
            }
        }


        /// <summary>
        /// Same rule as the .resx overload, with each changed item added to both the real and the
        /// temp writer.
        /// </summary>
        private void WriteItems(FormItem formItem, IResourceWriter writer, IResourceWriter writerTemp)
        {
            foreach (ItemPair newItemPair in formItem.Items)
            {
                foreach (ItemPair oldItemPair in formItem.OldItems)
                {
                    if (newItemPair.Index == oldItemPair.Index)
                    {
                        if (newItemPair.Value == oldItemPair.Value)
                        {
                            break;
                        }
                        string  itemName    = formItem.Name + ".Items" + ((newItemPair.Index == 0) ? "" : newItemPair.Index.ToString());
                        string  itemText    = newItemPair.Value;
                        writer.AddResource(itemName, itemText);
                        writerTemp.AddResource(itemName, itemText);
                        break;
                    }
                }
            }
        }


        /// <summary>
        /// Joins both names with the folder and records the pair in the base-directory reset list.
        /// </summary>
        private void SaveTempDllToNGResetXml(string path, string tempFile, string realFile)
        {
            SaveTempDllToNGResetXml(path + "\\" + tempFile, path + "\\" + realFile, false);
        }

        /// <summary>
        /// Records or updates one Source/Temp pair. Target-side lists go into the target directory
        /// when its last segment is the fixed client folder name, otherwise into that subfolder of
        /// it. An existing entry with the same Source gets its Temp replaced, and if several match,
        /// the last one is used.
        /// </summary>
        private void SaveTempDllToNGResetXml(string tempFile, string realFile, bool isTarget)
        {
            string    xmlFile   = null;

            if (isTarget && _targetDirectory != null)
            {
                string[]    directory   = _targetDirectory.Split(new Char[]{'\\'});
                if (String.Compare(directory[directory.Length-1], "CCURE Client") == 0)
                {
                    xmlFile = _targetDirectory + "\\" + _ngResResetXml;
                }
                else
                {
                    xmlFile = _targetDirectory + "\\CCURE Client\\" + _ngResResetXml;
                }
            }
            else
            {
                xmlFile = AppDomain.CurrentDomain.BaseDirectory + _ngResResetXml;
            }

            // The list file is created with an empty Root first, so the load and Root lookup below
            // find it.
            if (!File.Exists(xmlFile))
            {
                CreateXmlFile(xmlFile);
            }

            XmlDocument     doc = new XmlDocument();
            XmlNode         rootNode;

            try
            {
                doc.Load(xmlFile);
            }
            catch (XmlException xmlException)
            {
                Utilities.XFTrace(_traceSwitch, TraceLevel.Error, "SaveTempDllToNGResetXml: ", xmlException.Message);
                return;
            }
            XmlNodeList nodeSet     = doc.SelectNodes("descendant::data");
            XmlNode     childNode   = null;

            foreach (XmlNode node in nodeSet)
            {
                if (node.Attributes["Source"].Value == realFile)
                {
                    childNode = node;
                }
            }
            if (childNode == null)
            {
                rootNode  = doc.SelectSingleNode("Root");

                XmlElement  element = doc.CreateElement("data");
                element.SetAttribute("Source", realFile);
                element.SetAttribute("Temp", tempFile);

                rootNode.AppendChild(element);
            }
            else
            {
                childNode.Attributes["Temp"].Value  = tempFile;
            }

            doc.Save(xmlFile);
        }

        /// <summary>
        /// Writes an XML declaration and an empty Root element; XML errors are traced and leave no
        /// file.
        /// </summary>
        private void CreateXmlFile(string xmlFile)
        {
            XmlDocument doc = new XmlDocument();
            try
            {
                //Set the root element
                XmlDeclaration  dec     = doc.CreateXmlDeclaration("1.0", null, null);
                XmlElement      root    = doc.CreateElement("Root");

                //Write to the doc
                doc.InsertBefore(dec, doc.DocumentElement);
                doc.AppendChild(root);

                doc.Save(xmlFile);
            }
            catch (XmlException xmlException)
            {
                Utilities.XFTrace(_traceSwitch, TraceLevel.Error, "CreateXmlFile: ", xmlException.Message);
            }
        }

/*************************************************************************************/
/*******************************  Design Setting   ***********************************/
/*************************************************************************************/
        private void InitializeDesigner()
        {
            //Create Client of userControl type
            _hostControl        = _hostSurfaceManager.GetNewHost(typeof(UserControl), false);
            // Builds a fresh designer host whose root UserControl becomes the display form. Its
            // change and selection events are wired to this object. CreateForm calls it again
            // after disposing the previous surface, and the active surface is assumed to be the
            // one just created.
            _displayForm        = _hostControl.DesignerHost.RootComponent as UserControl;
            
            _hostControl.Parent = _parentControl;
            
            _designerSurface    = _hostSurfaceManager.ActiveDesignSurface;
            _changeService      = _designerSurface.GetService(typeof(IComponentChangeService)) as IComponentChangeService;

            if (_changeService != null)
            {
                _changeService.ComponentChanged  += new ComponentChangedEventHandler(OnComponentChanged);
            }

            _displayForm.AutoScroll = true;
            _displayForm.AutoSize = true;
            _hostSurfaceManager.SelectionChanged += new EventHandler(OnSelectionChanged);

        }

        /// <summary>
        /// Rebuilds the form from an enumerator placed on its first entry. It throws away the old
        /// surface, starts a new one and groups entries into FormItems by the part before the first
        /// dot, so button1.Location and &gt;&gt;button1.Type both land on button1. Hidden items'
        /// rows are then removed, controls are created, and finally placed on their parents; each
        /// step reads what the previous one set.
        /// </summary>
        private void CreateForm(IDictionaryEnumerator enumData)
        {
            DataTable   dataTable   = _resXDataSet.Tables[0];
            _formItemList.Clear();

            ClearDisplayFormAndContainer();
            InitializeDesigner();

            DataRow     dataRow;

            FormItem    formItem    = null;

            do
            {
                if (enumData.Value != null)
                {
                    System.Type type        = enumData.Value.GetType();
                    string      fullName    = enumData.Key.ToString();
                    // A leading >> is cut off so such keys still fill the item, but they never
                    // become grid rows.
                    int         indexOf     = fullName.IndexOf(">>");

                    if (indexOf == 0)
                    {
                        fullName = fullName.Remove(0, 2);
                    }

                    String[]    splitNames  = fullName.Split(new char[] {'.'});

                    // String entries become rows unless their property is Name, Tag, Mask or
                    // CustomFormat; empty strings are also left out.
                    if (type.Name == "String" &&
                        indexOf < 0)
                    {
                        // pass here no culture
                        if (splitNames.Length == 1 ||
                            String.IsNullOrEmpty(splitNames[1]) ||
                            (splitNames[1] != "Name" && 
                            splitNames[1] != "Tag" &&
                            splitNames[1] != "Mask" &&
                            splitNames[1] != "CustomFormat"))
                        {
                           string  val = enumData.Value.ToString();                    
                            if (!string.IsNullOrEmpty(val))
                            {
                                dataRow = dataTable.NewRow();
                                dataRow[_columnName] = enumData.Key.ToString();
                                dataRow[_columnNative] = val; 
                                dataTable.Rows.Add(dataRow);
                            }
                        }
                    }

                    // A key without a dot becomes a text-only item whose Text and OldText start
                    // equal, so only a later change gets written.
                    if (splitNames.Length == 1)
                    {
                        //non-visual component
                        formItem            = new FormItem();
                        formItem.Name       = splitNames[0];
                        formItem.StringOnly = true;

                        formItem.Text       = (string) enumData.Value;
                        formItem.OldText    = formItem.Text;

                        _formItemList.Add(formItem);
                    }
                    else
                    {
                        // The last item is reused while consecutive keys share its name; otherwise
                        // the list is searched and a new item added when none exists.
                        if (formItem != null)
                        {
                            if (formItem.Name != splitNames[0])
                            {
                                formItem = FindFormItem(splitNames[0]);
                            }
                        }
                        else
                        {
                            formItem = FindFormItem(splitNames[0]);
                        }

                        if (formItem == null)
                        {
                            formItem = new FormItem();
                            formItem.Name = splitNames[0];
                            _formItemList.Add(formItem);
                        }

                        // Every value taken from the file also becomes the Old value, the baseline
                        // against which the writers detect changes.
                        if (type == typeof(System.Drawing.Point))
                        {
                            formItem.Location = (System.Drawing.Point)enumData.Value;
                            formItem.OldLocation = formItem.Location;
                        }
                        else if (splitNames[1] == "Size" ||
                            splitNames[1] == "ClientSize")
                        {
                            formItem.Size = (System.Drawing.Size)enumData.Value;
                            formItem.OldSize = formItem.Size;
                        }
                        else if (splitNames[1] == "Text")
                        {
                            formItem.Text = (string)enumData.Value;
                            formItem.OldText = formItem.Text;
                        }
                        else if (splitNames[1] == "HeaderText")
                        {
                            formItem.HeaderText = (string)enumData.Value;
                            formItem.OldHeaderText = formItem.HeaderText;
                        }
                        else if (splitNames[1] == "ToolTip")
                        {
                            formItem.ToolTip = (string)enumData.Value;
                            formItem.OldToolTip = formItem.ToolTip;
                        }
                        else if (splitNames[1] == "ToolTipText")
                        {
                            formItem.ToolTipText = (string)enumData.Value;
                            formItem.OldToolTipText = formItem.ToolTipText;
                        }
                        else if (splitNames[1] == "InvalidValueText")
                        {
                            formItem.InvalidValueText = (string)enumData.Value;
                            formItem.OldInvalidValueText = formItem.InvalidValueText;
                        }
                        else if (splitNames[1] == "OutOfRangeErrorText")
                        {
                            formItem.OutOfRangeErrorText = (string)enumData.Value;
                            formItem.OldOutOfRangeErrorText = formItem.OutOfRangeErrorText;
                        }
                        else if (splitNames[1] == "Type")
                        {
                            bool    bOldType    = false;
                            try
                            {
                                // Type.GetType needs an assembly-qualified name; a null result or
                                // a load error falls back to searching the base directory tree for
                                // the named assembly.
                                formItem.Type = System.Type.GetType(enumData.Value as string);
                                if (formItem.Type == null)
                                {
                                    bOldType    = true;
                                }
                            }
                            catch (TypeLoadException typeLoadException)
                            {
                                Utilities.XFTrace(_traceSwitch, TraceLevel.Error, "CreateForm: ", typeLoadException.Message);
                                bOldType    = true;
                            }
                            catch (Exception exception)
                            {
                                Utilities.XFTrace(_traceSwitch, TraceLevel.Error, "CreateForm: ", exception.Message);
                                bOldType    = true;
                            }
                            if (bOldType)
                            {
                                try
                                {
                                    formItem.Type = GetTypeFromOldType(enumData.Value as string);
                                }
                                catch (Exception)
                                {
                                }
                            }
                        }
                      
                        else if (splitNames[1].Contains("Items"))
                        {
                            // An item index that cannot be parsed is ignored; each kept item gets
                            // matching current and Old pairs.
                            int itemIndex = GetItemIndex(splitNames[1]);

                            if (itemIndex >= 0)
                            {
                                ItemPair    newItemPair = new ItemPair();
                                newItemPair.Index       = itemIndex;
                                newItemPair.Value       = (string)enumData.Value;

                                ItemPair    oldItemPair = new ItemPair();
                                oldItemPair.Index       = itemIndex;
                                oldItemPair.Value       = (string)enumData.Value;

                                formItem.Items.Add(newItemPair);       //Simulated Items
                                formItem.OldItems.Add(oldItemPair);    //Simulated Items
                            }
                        }
                        else if (splitNames[1] == "Parent")
                        {
                            formItem.Parent = (string)enumData.Value;
                        }
                        else if (splitNames[1] == "TabIndex")
                        {
                            formItem.TabIndex = (int)enumData.Value;
                        }
                        else if (splitNames[1] == "AutoSize")
                        {
                            formItem.AutoSize = (bool)enumData.Value;
                        }
                        else if (splitNames[1] == "Dock")
                        {
                            formItem.Dock = (DockStyle)enumData.Value;
                        }
                        else if (splitNames[1] == "ZOrder")
                        {
                            formItem.ZOrder = (string)enumData.Value;
                        }
                        else if (splitNames[1] == "Orientation")
                        {
                            formItem.Orientation = (Orientation)enumData.Value;
                        }
                        else if (splitNames[1] == "Visible")
                        {
                            formItem.Visible = (bool)enumData.Value;
                        }
                        else if (splitNames[1] == "Alignment")
                        {
                            formItem.Alignment = (TabAlignment)enumData.Value;
                        }
                        else if (splitNames[1] == "TextAlign")
                        {
                            formItem.TextAlign = (ContentAlignment)enumData.Value;
                        }
                        else if (splitNames[1] == "RightToLeft")
                        {
                            formItem.RightToLeft = (RightToLeft)enumData.Value;
                        }
                        else if (splitNames[1] == "RightToLeftLayout")
                        {
                            formItem.RightToLeftLayout   = (bool)enumData.Value;
                        }
                    }
                }
            }
            while (enumData.MoveNext());

            // Rows of hidden items are removed first, then controls are created from the items,
            // then placed on parents, since placing needs the created objects.
            RemoveUnvisibleRows();
            SetControlProperties();
            AddControlToParent();
        }

        private System.Type GetTypeFromOldType(string strType)
        {
            //e.g) OLD LORMEZA.CrossFire.UserInterface.Management.GroupsListView.ListItem,LORMEZA-ClientServices-UserInterface
            string[]    types       = strType.Split(new char[] {','});
            // The text after the first comma names the assembly file, spaces removed; the text
            // before it names the type.
            string      assemblyName    = types[1].Replace(" ", string.Empty);
            assemblyName = FindAssemblyFile(AppDomain.CurrentDomain.BaseDirectory, null, assemblyName +_dllExtension);

            try
            {
                Assembly    oldAssembly = Assembly.LoadFile(assemblyName);
                return oldAssembly.GetType(types[0]);
            }
            catch (FileLoadException)
            {   
                return null;
            }
        }

        /// <summary>
        /// Searches a folder, which must end with a backslash, for the name and then its .exe form.
        /// It then checks each subfolder's own files before descending into it; the names in
        /// IsUnnecessaryDirectory are not descended into. The first match wins, and null means not
        /// found.
        /// </summary>
        private string FindAssemblyFile(string strSourceDirectory, string directoryConstant, string fileName)
        {
            string[]        sourceSubDirectories    = Directory.GetDirectories(strSourceDirectory);
            string          fullName;

            fullName = strSourceDirectory + fileName;

            if (File.Exists(fullName))
            {
                return fullName;
            }

            string      dll     = fullName.Replace(_dllExtension, _exeExtension);

            if (File.Exists(dll))
            {
                return dll;
            }


            foreach (string sourceSubDirectory in sourceSubDirectories)
            {
                fullName = sourceSubDirectory + "\\" + fileName;

                if (File.Exists(fullName))
                {
                    return fullName;
                }

                dll     = fullName.Replace(_dllExtension, _exeExtension);
                if (File.Exists(dll))
                {
                    return dll;
                }

                DirectoryInfo   directoryInfo = new DirectoryInfo(sourceSubDirectory);

                if (IsUnnecessaryDirectory(directoryInfo.Name))
                {
                    continue;
                }

                string  found   = FindAssemblyFile(sourceSubDirectory + "\\", directoryConstant + "\\" + directoryInfo.Name, fileName);
                if (found != null)
                {
                    return found;
                }
            }

            return null;
        }

        private bool IsUnnecessaryDirectory(string directoryName)
        {
            // Names compared without case, so a folder named archive is skipped too.
            string[] unNecessaryDirectory = { "Unit Tests", "Automation", "Archive", "lost+found", "Installations", "Tmp" };

            foreach (string name in unNecessaryDirectory)
            {
                if (String.Compare(directoryName, name, true) == 0)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Drops the first five characters, taken to be Items: Items gives 0, Items3 gives 3, and
        /// DropDownItems leaves ownItems, which fails to parse and gives -1.
        /// </summary>
        private int GetItemIndex(string items)
        {
            string  index   = items.Remove(0, 5);

            int     itemIndex   = -1;
            try
            {
                if (string.IsNullOrEmpty(index))
                {
                    itemIndex = 0;
                }
                else
                {
                    itemIndex = Int32.Parse(index);
                }
            }
            catch (FormatException)
            { }

            return itemIndex;            
        }

        /// <summary>
        /// For each hidden item, removes its HeaderText row when it had header text and otherwise
        /// its Text row, so hidden controls do not show in the grid.
        /// </summary>
        private void RemoveUnvisibleRows()
        {
            foreach (FormItem formItem in _formItemList)
            {
                if (!formItem.Visible)
                {
                    string  keyName = string.Empty;
                    if (string.IsNullOrEmpty(formItem.OldHeaderText))
                    {
                        keyName = formItem.Name + ".Text";
                    }
                    else
                    {
                        keyName = formItem.Name + ".HeaderText";
                    }

                    DataRow     dataRow   = FindDataRow(keyName);

                    if (dataRow != null)
                    {
                        _resXDataSet.Tables[0].Rows.Remove(dataRow);
                    }
                }
            }
        }

        /// <summary>
        /// Linear search comparing the name column as text; the first match wins, and null means no
        /// row.
        /// </summary>
        private DataRow FindDataRow(string strName)
        {
            DataRowCollection   dataRowCollection   = _resXDataSet.Tables[0].Rows;
            for (int i = 0; i < dataRowCollection.Count; i++)
            {
                if (dataRowCollection[i][0].ToString() == strName)
                {
                   return dataRowCollection[i];
                }
            }

            return null;
        }

        /// <summary>
        /// Disposes the surface, form and host together; errors are only traced. The fields keep
        /// the disposed objects until InitializeDesigner replaces them.
        /// </summary>
        private void ClearDisplayFormAndContainer()
        {
            try
            {
                if (_designerSurface != null)
                {
                    _designerSurface.Dispose();
                    _displayForm.Dispose();
                    _hostControl.Dispose();
                }
            }
            catch (Exception exception)
            {
                Utilities.XFTrace(_traceSwitch, TraceLevel.Error, "ClearDisplayFormAndContainer: ", exception.Message);
            }
        }

        /// <summary>
        /// Creates one object per item type with its parameterless constructor and copies the
        /// recorded values onto it by reflection. ToolStrip items without a dock get Top, and
        /// SplitContainers with the default orientation get Vertical. Only types with a Location
        /// property have the object stored, so every stored object comes from a non-null Type.
        /// </summary>
        private void SetControlProperties()
        {
            foreach (FormItem formItem in _formItemList)
            {
                System.Type type = formItem.Type;
                if (type != null)
                {
                    if (type.Equals(typeof(ToolStrip)))
                    {
                        if (formItem.Dock == DockStyle.None)
                        {
                            formItem.Dock = DockStyle.Top;
                        }
                    }
                    else if (type.Equals(typeof(SplitContainer)))
                    {
                        if (formItem.DefaultOrientation)
                        {
                            formItem.Orientation = Orientation.Vertical;
                        }
                    }

                    //Just to create a component of specified type
                    object instance = null;      //Just to create a component of specified type
                    try
                    {
                        instance = System.Activator.CreateInstance(type);
                    }
                    catch (TargetInvocationException)
                    {
                    }
                    if (instance != null)
                    {
                        //Setting properties of created component (at runtime) to correct values.
                        PropertyInfo property = type.GetProperty("Location");
                        if (property != null)
                        {
                            property.SetValue(instance, formItem.Location, null);

                            property = type.GetProperty("Size");
                            // Size and Name are set without a check, so any type with Location is
                            // expected to have them too.
                            property.SetValue(instance, formItem.Size, null);

                            property = type.GetProperty("Name");
                            property.SetValue(instance, formItem.Name, null);

                            try
                            {
                                property = type.GetProperty("Text");
                                property.SetValue(instance, formItem.Text, null);
                                property = type.GetProperty("Dock");            //set again
                                if (property != null && property.CanWrite)
                                {
                                    property.SetValue(instance, formItem.Dock, null);
                                }
                            }
                            catch (Exception)
                            {
                            }
                            
                            property = type.GetProperty("HeaderText");
                            if (property != null)
                            {
                                property.SetValue(instance, formItem.HeaderText, null);
                            }
                            property = type.GetProperty("ToolTip");
                            if (property != null)
                            {
                                property.SetValue(instance, formItem.ToolTip, null);
                            }
                            property = type.GetProperty("ToolTipText");
                            if (property != null)
                            {
                                property.SetValue(instance, formItem.ToolTipText, null);
                            }
                            property = type.GetProperty("InvalidValueText");
                            if (property != null)
                            {
                                property.SetValue(instance, formItem.InvalidValueText, null);
                            }

                            property = type.GetProperty("OutOfRangeErrorText");
                            if (property != null)
                            {
                                property.SetValue(instance, formItem.OutOfRangeErrorText, null);
                            }
                            property = type.GetProperty("Visible");
                            // Visible is set only when it is false, leaving new controls visible
                            // otherwise.
                            if (property != null && !formItem.Visible)
                            {
                                property.SetValue(instance, formItem.Visible, null);
                            }
                            property = type.GetProperty("ZOrder");
                            if (property != null)
                            {
                                property.SetValue(instance, formItem.ZOrder, null);
                            }
                            property = type.GetProperty("AutoSize");
                            if (property != null)
                            {
                                property.SetValue(instance, formItem.AutoSize, null);
                            }
                            property = type.GetProperty("TabIndex");
                            if (property != null)
                            {
                                property.SetValue(instance, formItem.TabIndex, null);
                            }
                            property = type.GetProperty("Orientation");
                            if (property != null && property.CanWrite)
                            {
                                property.SetValue(instance, formItem.Orientation, null);
                            }
                            property = type.GetProperty("Alignment");
                            if (property != null)
                            {
                                property.SetValue(instance, formItem.Alignment, null);
                            }
                            property = type.GetProperty("TextAlign");
                            // TextAlign is copied only when the file gave one, since 0 is the
                            // unset value.
                            if (property != null && formItem.TextAlign != 0)
                            {
                                property.SetValue(instance, formItem.TextAlign, null);
                            }

                            property = type.GetProperty("Windows.Forms.RightToLeft");
                            if (property != null)
                            {
                                property.SetValue(instance, (_isRightToLeft) ? RightToLeft.Yes : formItem.RightToLeft, null);
                            }
                            property = type.GetProperty("RightToLeftLayout");
                            if (property != null)
                            {
                                property.SetValue(instance, (_isRightToLeft || formItem.RightToLeftLayout), null);
                            }
                            formItem.Object = instance;
                        }
                        // The root item sets the display form's size, and IsTopLevel compares
                        // other controls against it.
                        if (formItem.Name == "$this")
                        {
                            _topMostControl = instance as Control;
                            _displayForm.Size = _topMostControl.Size;
                        }
                        property = type.GetProperty("TopLevel");
                        if (property != null && (bool)property.GetValue(instance, null))
                        {
                            formItem.TopLevel = true;
                        }
                    }
                }
            }
        }



        /// <summary>
        /// Places each created object on its parent: controls with a recorded Parent are added
        /// there, mirrored first inside container parents in right-to-left mode. Items without a
        /// parent go onto the display form unless they are top level, TabPages or $this. Each
        /// control is also added to the surface container so the designer can select it.
        /// </summary>
        private void AddControlToParent()
        {
            List<FormItem>    removeFormItemList = new List<FormItem>();

            foreach (FormItem formItem in _formItemList)
            {
                if (formItem.Object != null)
                {
                    Control control = formItem.Object as Control;
                    if (formItem.Parent != null)
                    {
                        Control parent = FindParent(formItem.Parent);

                        if (parent != null)
                        {
                            try
                            {
                                if (_isRightToLeft)
                                {
                                    if (parent is GroupBox ||
                                        parent is TabPage ||
                                        parent is UserControl ||
                                        parent is Panel)
                                    {
                                        // Mirrors against the parent width: parent 300, left 20,
                                        // width 80 gives left 200, and the tag records that it is
                                        // done.
                                        control.Left = parent.Width - (control.Left + control.Width);
                                        control.Tag = _strMirrored;
                                    }
                                }
                                _designerSurface.ComponentContainer.Add(control, control.Name);
                                parent.Controls.Add(control);
                                // ZOrder must parse as an integer; any failure here is traced and
                                // the control is left wherever the earlier steps put it.
                                parent.Controls.SetChildIndex(control, Int32.Parse(formItem.ZOrder, CultureInfo.InvariantCulture));
                            }
                            catch (Exception exception)
                            {
                                Utilities.XFTrace(_traceSwitch, TraceLevel.Error, "AddControlToParent: ", exception.Message);
                            }
                        }
                    }
                    else
                    {
                        removeFormItemList.Add(formItem);
                    }
                }
            }

            foreach (FormItem formItem in removeFormItemList)
            {
                // Type is set here because only items with a Type ever got an object.
                if (!formItem.TopLevel &&
                    formItem.Type.Name != "TabPage")
                {
                    Control control = formItem.Object as Control;
                    if (control.Name != "$this")
                    {
                        _displayForm.Controls.Add(control);
                        _designerSurface.ComponentContainer.Add(control, control.Name);
                    }
                }
            }
        }

        /// <summary>
        /// With topMost, each direct child is mirrored inside the container once, tagged ones
        /// excepted, and children of GroupBox, TabPage, UserControl or Panel are mirrored inside
        /// them. The recursion passes false, so deeper levels only mirror children of such
        /// containers. Already tagged auto-size controls are placed again from their native
        /// position.
        /// </summary>
        private void HandleRightToLeft(Control container, bool topMost)
        {
            foreach (Control control in container.Controls)
            {
                if (topMost)
                {
                    if (String.Compare((string)control.Tag, _strMirrored) != 0)
                    {
                        control.Left = container.Width - (control.Left + control.Width);
                        control.Tag = _strMirrored;
                    }
                    else if (IsAutoSize(control))
                    {
                        RightToLeftHandleAutoSize(control);
                    }
                }

                if (control is GroupBox ||
                    control is TabPage ||
                    control is UserControl ||
                    control is Panel)
                {
                    foreach (Control childControl in control.Controls)
                    {
                        if (String.Compare((string)childControl.Tag, _strMirrored) != 0)
                        {
                            childControl.Left = control.Width - (childControl.Left + childControl.Width);
                            childControl.Tag = _strMirrored;
                        }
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
        
        /// <summary>
        /// Uses the native X and the current width, e.g. parent 300, native X 20, grown width 100
        /// gives left 180.
        /// </summary>
        private void RightToLeftHandleAutoSize(Control control)
        {
            FormItem    formItem   = FindFormItem(control.Name);
            if (formItem != null)
            {
                control.Left        = control.Parent.Width - (formItem.Location.X + control.Width);
            }
        }

        /// <summary>
        /// Read by reflection, since not all controls declare AutoSize; a missing property counts
        /// as false.
        /// </summary>
        private static bool IsAutoSize(Control control)
        {
            PropertyInfo propInfo = control.GetType().GetProperty("AutoSize");

            return (propInfo != null &&
                (bool)propInfo.GetValue(control, null));
        }

        /// <summary>
        /// Lower-cases the current path and inserts the culture name before .resx, e.g.
        /// C:\App\Form1.resx with fr-FR gives c:\app\form1.fr-FR.resx; null when no file or no
        /// culture.
        /// </summary>
        private string GetTargetResXFileName()
        {
            if (_currentFile == null)
            {
                return null;
            }

            string  strTargetResXFile     = _currentFile;

            if (_cultureInfo != null)
            {
                string  culture = _cultureInfo.ToString();
                return strTargetResXFile.ToLower().Replace(".resx", "." + culture + ".resx");
            }
            return null;
        }

        /// <summary>
        /// Like GetTargetResXFileName with the parent culture, e.g. c:\app\form1.fr.resx; null when
        /// the culture has no dash.
        /// </summary>
        private string GetTargetParentResXFileName()
        {
            if (_currentFile == null)
            {
                return null;
            }

            string  strTargetResXFile     = _currentFile;


            if (_cultureInfo != null)
            {
                string  culture = _cultureInfo.ToString();
                culture   = GetParentCulture(culture);
                if (culture != null)
                {
                    return strTargetResXFile.ToLower().Replace(".resx", "." + culture + ".resx");
                }
                return null;
            }
            return null;
        }

        /// <summary>
        /// Resolves a recorded parent name. $this and top-level items map to the display form,
        /// splitContainer1.Panel2 maps to that panel, and a ToolStripContainer maps to its content
        /// panel. An unknown panel name or an unknown item gives null.
        /// </summary>
        private Control FindParent(string strParent)
        {
            string[] splitNames = strParent.Split(new char[] { '.' });

            foreach (FormItem formItem in _formItemList)
            {
                if (formItem.Name == splitNames[0])
                {
                    if (formItem.TopLevel ||
                        formItem.Name == "$this")
                    {
                        return _displayForm;
                    }

                    if (splitNames.Length > 1 && formItem.Object is SplitContainer)
                    {
                        SplitContainer  sContainer = formItem.Object as SplitContainer;
                        switch (splitNames[1])
                        {
                            case "Panel1":
                                return sContainer.Panel1;

                            case "Panel2":
                                return sContainer.Panel2;

                            default:
                                return null;
                        }
                    }

                    if (formItem.Object is ToolStripContainer)
                    {
                        return (formItem.Object as ToolStripContainer).ContentPanel;
                    }

                    return formItem.Object as Control;
                }
            }

            return null;
        }






/*************************************************************************************/
/**************************** Attribute for CustomAttribute **************************/
/*************************************************************************************/
        private void GetAssemblyCustomAttributes(Assembly target)
        {
            // Every field is reset first, so an attribute missing from this assembly does not
            // carry over from the previous one.
            _fileVersion = string.Empty;
            _title   = string.Empty;
            _company = string.Empty;
            _product = string.Empty;
            _copyright = string.Empty;
            _tradeMark = string.Empty;

            try
            {
                object[]    objs;

                objs = target.GetCustomAttributes(typeof(AssemblyFileVersionAttribute), false);
                if (objs.Length != 0)
                {
                    AssemblyFileVersionAttribute versionAttribute = (AssemblyFileVersionAttribute)objs[0];
                    _fileVersion = versionAttribute.Version;
                }

                objs = target.GetCustomAttributes(typeof(AssemblyTitleAttribute), false);
                if (objs.Length != 0)
                {
                    AssemblyTitleAttribute titleAttribute = (AssemblyTitleAttribute)objs[0];
                    _title = titleAttribute.Title;
                }

                objs = target.GetCustomAttributes(typeof(AssemblyCompanyAttribute), false);
                if (objs.Length != 0)
                {
                    AssemblyCompanyAttribute companyAttribute = (AssemblyCompanyAttribute)objs[0];
                    _company = companyAttribute.Company;
                }

                objs = target.GetCustomAttributes(typeof(AssemblyProductAttribute), false);
                if (objs.Length != 0)
                {
                    AssemblyProductAttribute productAttribute = (AssemblyProductAttribute)objs[0];
                    _product = productAttribute.Product;
                }

                objs = target.GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false);
                if (objs.Length != 0)
                {
                    AssemblyCopyrightAttribute copyrightAttribute = (AssemblyCopyrightAttribute)objs[0];
                    _copyright = copyrightAttribute.Copyright;
                }

                objs = target.GetCustomAttributes(typeof(AssemblyTrademarkAttribute), false);
                if (objs.Length != 0)
                {
                    AssemblyTrademarkAttribute trademarkAttribute = (AssemblyTrademarkAttribute)objs[0];
                    _tradeMark = trademarkAttribute.Trademark;
                }
            }

            catch (ArgumentException)
            {
            }
            catch (TypeLoadException)
            {
            }
            catch (FileLoadException)
            {
            }
        }

        /// <summary>
        /// Each attribute is built through its single-string constructor, reusing one value array;
        /// all five are applied to every assembly the writers build.
        /// </summary>
        private void SetAssemblyCustomAttribute(AssemblyBuilder assemblyBuilder)
        {
            Type        type            = typeof(AssemblyFileVersionAttribute);
            Type[]      param           = { typeof(string) };
            Object[]    value           = { _fileVersion };

            CustomAttributeBuilder cab  = new CustomAttributeBuilder(type.GetConstructor(param), value);
            assemblyBuilder.SetCustomAttribute(cab);

            type                        = typeof(AssemblyTitleAttribute);
            value[0]                    = _title;
            cab = new CustomAttributeBuilder(type.GetConstructor(param), value);
            assemblyBuilder.SetCustomAttribute(cab);

            type                        = typeof(AssemblyCopyrightAttribute);
            value[0]                    = _copyright;
            cab = new CustomAttributeBuilder(type.GetConstructor(param), value);
            assemblyBuilder.SetCustomAttribute(cab);

            type                        = typeof(AssemblyCompanyAttribute);
            value[0]                    = _company;
            cab = new CustomAttributeBuilder(type.GetConstructor(param), value);
            assemblyBuilder.SetCustomAttribute(cab);

            type                        = typeof(AssemblyProductAttribute);
            value[0]                    = _product;
            cab = new CustomAttributeBuilder(type.GetConstructor(param), value);
            assemblyBuilder.SetCustomAttribute(cab);
        }

        /// <summary>
        /// Compares old and new values by reference, so any change event with distinct value
        /// objects marks the form dirty and is passed to the caller's callback.
        /// </summary>
        private void OnComponentChanged(object sender, ComponentChangedEventArgs e)
        {
            if (e.OldValue != e.NewValue)
            {
                _dirty = true;
                if (_onComponentChanged != null)
                {
                    _onComponentChanged(sender, e);
                }
            }
        }

        /// <summary>
        /// Passes the selected components to the callback unless the first one is the display form
        /// itself.
        /// </summary>
        private void OnSelectionChanged(object sender, EventArgs e)
        {
	        ISelectionService selSvc = (ISelectionService)_designerSurface.GetService(typeof(ISelectionService));

	        if (selSvc != null && selSvc.SelectionCount > 0)
	        {
                object[]    selectedComps   = new object[selSvc.SelectionCount];
                selSvc.GetSelectedComponents().CopyTo(selectedComps, 0);
                
                Control control = (selectedComps[0]) as Control;
		        if (!control.Equals(_displayForm) &&
                    _onSelectionChanged != null)
                {
                    _onSelectionChanged(selectedComps);
                }
	        }
        }
    }
}
