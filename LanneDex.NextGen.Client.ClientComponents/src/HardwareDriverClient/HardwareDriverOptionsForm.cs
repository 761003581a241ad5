/*
 * Shows and edits system variables for up to three driver areas: the apC clearance limit, either
 * the iSTAR keypad code lengths or the iSTAR global antipassback comm-failure mode, and the
 * personnel cleanup schedule and batch size. A constructor records which tabs are wanted and
 * whether editing is allowed, then InitializeForm reads each section's variables through
 * SystemVariables.GetSystemVariable and removes any tab whose variables cannot be read. Edit
 * handlers raise change flags, and leaving the iSTAR or personnel tab runs that page's validation.
 * Save and Close calls SaveInfoIfValid, which validates and persists the shown sections through
 * ClientServerConnection.Instance.PersistObject, and FormClosing offers to save when changes are
 * still unsaved.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using LanneDex.CrossFire.Client.Actions;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.NextGen.Client.ClientComponents.Properties;

namespace LanneDex.NextGen.Client.ClientComponents.HardwareDriverClient
{
    using Cluster = LanneDex.NextGen.Common.SecurityObjects.Cluster;	
	/// <summary>
	/// HardwareDriverOptionsForm.
	/// </summary>
	public class HardwareDriverOptionsForm : Form
	{
        /// <summary>
        /// Set by every edit handler. Together with _apCChangedOnLoad it decides whether
        /// FormClosing asks to save.
        /// </summary>
        private bool _changed = false;
        /// <summary>
        /// Raised only by the three keypad TextChanged handlers. When set, SaveInfoIfValid asks for
        /// confirmation before any iSTAR value is written.
        /// </summary>
        private bool _keypadCommandLengthsChanged = false;
        /// <summary>
        /// Set only by SaveInfoIfValid once every shown section has been saved. FormClosing skips
        /// its prompt while this is true.
        /// </summary>
        private bool _saved = false;
        /// <summary>
        /// These three flags start as the caller's request and are then overwritten with the load
        /// result. After InitializeForm they mean "tab is shown and its variables were read", and
        /// SaveInfoIfValid uses them to choose which sections to validate and save.
        /// </summary>
        private bool _showApcTab = false;
        private bool _showIStarTab = false;
        private bool _showHardwareDriverTab = false;
        /// <summary>
        /// Set when LoadApCVariables rounds the stored clearance limit in memory. It forces
        /// SaveApcInfo to persist the value even if the combo is unchanged.
        /// </summary>
        private bool _apCChangedOnLoad = false;
        /// <summary>
        /// Set only by the five-argument constructor. The iSTAR load, validate and save methods
        /// compare it with one literal variable name to pick the global antipassback mode; null or
        /// any other value selects the keypad-length mode.
        /// </summary>
        private string _objectName;

        /// <summary>
        /// The three iSTAR keypad length variables, filled by LoadKeypadSystemVariables.
        /// SaveIStarInfo changes their IntValue in place before persisting each one.
        /// </summary>
        private SystemVariables _sysVarcommandCodeLength;
        private SystemVariables _sysVarPromp1Length;
        private SystemVariables _sysVarPromp2Length;
        /// <summary>
        /// Personnel cleanup variables from the HardwareDriver group. They are loaded together, and
        /// both must exist for the hardware tab to stay.
        /// </summary>
        private SystemVariables _sysPersonnelCleanupSchedule;
        private SystemVariables _sysMaximumCleanupPersonnelNumber;
        /// <summary>
        /// The apC limit variable. Its IntValue may already hold the rounded value when the tab
        /// appears, before anything is persisted.
        /// </summary>
        private SystemVariables _sysMaxNumberOfApcClearances;
        /// <summary>
        /// Loaded only in global antipassback mode. Its IntValue holds the combo index that was
        /// last stored.
        /// </summary>
        private SystemVariables _sysSysVariSTARGlobalAntipassbackcomm;
        /// <summary>
        /// Set by the comm-failure combo's SelectedIndexChanged handler and cleared at the end of
        /// loading. ValidateIStarInfo runs the cluster query only while it is true.
        /// </summary>
        private bool _biSTARGlobalAntipassbackcommFormChanged;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TabPage HardwareOptionTabPage;
        private System.Windows.Forms.TabControl OptionsTabControl;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Help keywords on OptionsTabControl are set per page here by the Load and Selecting
        /// handlers.
        /// </summary>
        protected System.Windows.Forms.HelpProvider HelpProvider;
        private System.Windows.Forms.ToolTip ApcOptionsTip;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl CleanupSelectionCtrl;
        private System.Windows.Forms.TabPage iStarOptionPage;
        private System.Windows.Forms.GroupBox groupBoxPersonnel;
        private System.Windows.Forms.GroupBox groupBoxKeypadCommands;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox Prompt2CodeLenTextBox;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox Prompt1CodeLenTextBox;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox CommandCodeLenTextBox;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        /// <summary>
        /// Marks invalid controls. Several handlers call Clear on it, which removes every mark on
        /// the form at once.
        /// </summary>
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.ToolStrip toolStripSaveAndClose;
        private System.Windows.Forms.ToolStripButton btnSaveAndClose;
        private System.Windows.Forms.TabPage apCOptionTabPage;
        private System.Windows.Forms.GroupBox groupBox1;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox comboMaxNumberApcClearances;
        private System.Windows.Forms.Label label6;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox maxPersonnelTextBox;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.GroupBox groupBoxGAPBCommFail;
        private System.Windows.Forms.ComboBox comboBoxGAPBCommFail;
        private System.Windows.Forms.Label labelFailureMode;

        /// <summary>
        /// Shows only the apC tab. CanEdit keeps its default of false.
        /// </summary>
        public HardwareDriverOptionsForm()
        {
            // The apC tab is only requested here. It is still removed if its system variable
            // cannot be read.
            _showApcTab = true;
            _showHardwareDriverTab = false;
            _showIStarTab = false;
           
            InitializeForm();

        }

        /// <summary>
        /// No object name is given, so a shown iSTAR tab always uses keypad-length mode. CanEdit is
        /// set before InitializeForm because that method reads it to enable the controls.
        /// </summary>
        public HardwareDriverOptionsForm(bool showApc, bool showiStar, bool showHardware,bool canEdit)
        {
            _showApcTab = showApc;
            _showHardwareDriverTab = showHardware;
            _showIStarTab = showiStar;
            this.CanEdit = canEdit;
            
            InitializeForm();
        }

        /// <summary>
        /// The objectName argument picks the iSTAR tab's mode. Passing the global antipassback
        /// variable name swaps the keypad group for the comm-failure group.
        /// </summary>
        public HardwareDriverOptionsForm(bool showApc, bool showiStar, bool showHardware, string objectName, bool canEdit)
        {
            _showApcTab = showApc;
            _showHardwareDriverTab = showHardware;
            _showIStarTab = showiStar;
            _objectName = objectName;
            this.CanEdit = canEdit;
           
            InitializeForm();
          
        }
        /// <summary>
        /// InitializeForm
        /// </summary>
        private void InitializeForm()
        {
           
            // Must run first, because every load method below writes into controls created here
            // and the tab removals act on the tab control it builds.
            InitializeComponent();

            Type systemVariableType = typeof(SystemVariables);
            // The same message is shown for each section whose variables are missing, so one
            // failure can produce up to three identical boxes.
            string errorMessageText = "Error:  Some of the system variables for this feature don't yet exist";

            // CanEdit must be set before InitializeForm runs. The parameterless constructor never
            // sets it, so that form opens read-only.
            this.btnSaveAndClose.Enabled = this.CanEdit;
            this.comboMaxNumberApcClearances.Enabled = this.CanEdit;
            this.CommandCodeLenTextBox.Enabled = this.CanEdit;
            this.Prompt1CodeLenTextBox.Enabled = this.CanEdit;
            this.Prompt2CodeLenTextBox.Enabled = this.CanEdit;
            this.comboBoxGAPBCommFail.Enabled = this.CanEdit;
            this.maxPersonnelTextBox.Enabled = this.CanEdit;
            this.CleanupSelectionCtrl.Enabled = this.CanEdit;
            
            // Sections load in the order apC, hardware, iSTAR, and each shows its own message box
            // before the next one starts.
            if (_showApcTab)
            {
                // A tab whose system variables cannot be read is removed after a message, rather
                // than shown without values.
                _showApcTab = this.LoadApCTab();
                // show warning to user if apC system variables are not defined.
                if (!_showApcTab)
                {
                   
                    MessageBox.Show(errorMessageText);
                }
            }

            if (_showHardwareDriverTab)
            {
                _showHardwareDriverTab =  this.LoadHardwareDriverTab();
                if (!_showHardwareDriverTab)
                {
                    MessageBox.Show(errorMessageText);
                }
            }

            if (_showIStarTab)
            {
                _showIStarTab = this.LoadIStarDriverTab();
                if (!_showIStarTab)
                {
                    MessageBox.Show(errorMessageText);
                }
            }

            // Removal waits until all loads have run. A removed page keeps its controls and
            // whatever values were written into them, but the user can no longer reach them.
            if (!_showHardwareDriverTab)
            {
                OptionsTabControl.TabPages.Remove(HardwareOptionTabPage);

            }
            if (!_showIStarTab)
            {
                OptionsTabControl.TabPages.Remove(iStarOptionPage);

            }
            if (!_showApcTab)
            {
                OptionsTabControl.TabPages.Remove(apCOptionTabPage);
            }
            // The selection control shares the form's help provider, and its group button is
            // turned off.
            CleanupSelectionCtrl.FormHelpProvider = HelpProvider;
            CleanupSelectionCtrl.EnableGroupButton = false;
            // Points the help provider at the main help file through the HelpNameSpace property.
            this.HelpProvider. HelpNamespace = HelpNameSpace;
            // Filling the text boxes during load raises their TextChanged handlers, which set
            // these flags. Resetting them here keeps an untouched form from asking to save on
            // close.
            _changed = false;
            _keypadCommandLengthsChanged = false;
        }

        /// <summary>
        /// A private auto-property that defaults to false. Only the constructors set it, and
        /// InitializeForm copies it into each editable control's Enabled state.
        /// </summary>
        private bool CanEdit { get; set; }

        /// <summary>
        /// DefaultCommandCodeLength serves both as the value first written into the command box and
        /// as the upper bound in ValidateIStarInfo. With both prompt defaults at 0, the defaults
        /// add up to the required total of 9.
        /// </summary>
        public const int DefaultCommandCodeLength = 9;
        public const int DefaultPrompt1Length = 0;
        public const int DefaultPrompt2Length = 0;
        /// <summary>
        /// DefaultScheduleID is used when the selection control holds no key. AlwaysScheduleID is
        /// the one schedule that ValidatePersonnelCleanupInfo refuses outright.
        /// </summary>
        public const int DefaultScheduleID = 3;
        public const int AlwaysScheduleID = 2;
        /// <summary>
        /// Starting value for the cleanup count before the stored variable's value replaces it.
        /// </summary>
        public const int DefaultMaxPersonnelCleanupPerRun = 5000; 

    

        /// <summary>
        /// LogException.
        /// </summary>
        /// <param name="e"></param>
        private void LogException(Exception e)
        {
            // A null exception is ignored.
            if(e != null)
            {
                // Writes the message, source and stack trace to the Trace listeners. Nothing is
                // shown to the user.
                Trace.WriteLine(e.Message);
                Trace.WriteLine(e.Source);
                Trace.WriteLine(e.StackTrace);
            }
        }

        
 /*******************************************************************
  *                        apC tab page methods
  * ****************************************************************/
        private bool LoadApCTab()
        {
            // Returns false only when the apC variable is missing, and in that case the combo is
            // left untouched.
            bool retVal = LoadApCVariables();

            if (retVal)
            {
                // Read after LoadApCVariables has rounded it, so the combo shows the rounded
                // limit.
                int maxAPCClearances = _sysMaxNumberOfApcClearances.IntValue;
                comboMaxNumberApcClearances.Text = maxAPCClearances.ToString();
            }
            return retVal;
        }

        /// <summary>
        /// Fetches the apC variable and normalizes its value in memory. Returns false only when the
        /// variable is missing; otherwise it may round the value, set _apCChangedOnLoad and tell
        /// the user, and then returns true.
        /// </summary>
        private bool LoadApCVariables()
        {
            // A missing variable makes the apC tab unavailable.
            _sysMaxNumberOfApcClearances = SystemVariables.GetSystemVariable("apC", "MaxNumberOfApcClearances");

            if (_sysMaxNumberOfApcClearances == null)
            {
                return false;
            }
            // The value as stored, kept so it can be compared after rounding. For example, a
            // stored 5000 becomes 8192, the values differ and the flag is set; a stored 40000
            // stays 40000, so the flag stays false and no message is shown.
            int sysVarValue = _sysMaxNumberOfApcClearances.IntValue;
            // Rounds the stored limit up to the next power of two between 256 and 32768. For
            // example, 300 becomes 512, and 0 or a negative value becomes 256. Values above 32768
            // are left as they are.
            if (_sysMaxNumberOfApcClearances.IntValue <= 256)
            {
                _sysMaxNumberOfApcClearances.IntValue = 256;
            }
            else if (_sysMaxNumberOfApcClearances.IntValue <= 512)
            {
                
                _sysMaxNumberOfApcClearances.IntValue = 512;
            }
            else if (_sysMaxNumberOfApcClearances.IntValue <= 1024)
            {
                
                _sysMaxNumberOfApcClearances.IntValue = 1024;
            }
            else if (_sysMaxNumberOfApcClearances.IntValue <= 2048)
            {
                
                _sysMaxNumberOfApcClearances.IntValue = 2048;
            }
            else if (_sysMaxNumberOfApcClearances.IntValue <= 4096)
            {
                
                _sysMaxNumberOfApcClearances.IntValue = 4096;
            }
            else if (_sysMaxNumberOfApcClearances.IntValue <= 8192)
            {
                
                _sysMaxNumberOfApcClearances.IntValue = 8192;
            }
            else if (_sysMaxNumberOfApcClearances.IntValue <= 16384)
            {
                
                _sysMaxNumberOfApcClearances.IntValue = 16384;
            }
            else if (_sysMaxNumberOfApcClearances.IntValue <= 32768)
            {
                _sysMaxNumberOfApcClearances.IntValue = 32768;
            }
    
            // The rounded value lives only in memory until a save. This flag makes SaveApcInfo
            // persist it, and makes closing ask about unsaved changes even when the user edited
            // nothing.
            if (sysVarValue != _sysMaxNumberOfApcClearances.IntValue)
            {
                _apCChangedOnLoad = true;
            }
    
            if (_apCChangedOnLoad)
            {
                // The message carries the rounded value, so the user sees the limit the form will
                // save.
                string message = string.Format(Resources.InvalidNumberApcClearances, _sysMaxNumberOfApcClearances.IntValue);
                MessageBox.Show(message, "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            return true;
        }


        /// <summary>
        /// Returns null after a normal save or when the server reports a fault, which is shown in
        /// its own message box here. Returns the non-numeric message when the combo text cannot be
        /// parsed. For example, if load rounded 300 to 512 and the user keeps 512, newValue equals
        /// sysVarValue, but _apCChangedOnLoad is true, so 512 is still written.
        /// </summary>
        private string SaveApcInfo()
        {
            string retVal = null;
            int newValue = 0;

            int sysVarValue = _sysMaxNumberOfApcClearances.IntValue;
            try
            {
                // Convert.ToInt32 throws for empty or non-numeric text, and the catch below
                // handles it.
                newValue = Convert.ToInt32(comboMaxNumberApcClearances.Text);
            }
            catch
            {
                // Text that is not a number returns this message without writing anything.
                retVal = Resources.InvalidAlphaValues;
                return retVal;
            }
            // Persists when the user picked a different value or the stored one was rounded on
            // load. sysVarValue already holds the rounded value.
            if ((_apCChangedOnLoad)||(newValue != sysVarValue))
            {
                _sysMaxNumberOfApcClearances.IntValue = newValue;
                // PersistObject writes the variable with its new IntValue. A non-null Fault on the
                // result means the write failed.
                ServerResult result = ClientServerConnection.Instance.PersistObject(_sysMaxNumberOfApcClearances, null);
                if (result.Fault != null)
                {
                    // After a fault the in-memory IntValue already holds the new value, and retVal
                    // stays null.
                    MessageBox.Show(result.Fault.ToString(), Resources.SaveFailed);
                }
            }
            return retVal;
        }
/*******************************************************************
 *                        iSTAR tab page methods
 * ****************************************************************/
        private bool LoadIStarDriverTab()
        {
            bool retVal = false;
            
            // The object name picks one of two modes. The global antipassback mode shows only the
            // comm-failure group, moved into the keypad group's place. Every other name shows the
            // keypad lengths.
            if (this._objectName == "iSTARGlobalAntipassbackCommFailureMode")
            {
                this.groupBoxKeypadCommands.Visible = false;
                // Copies the keypad group's position so the comm-failure group fills the space
                // left by the hidden group.
                this.groupBoxGAPBCommFail.Location = new System.Drawing.Point(this.groupBoxKeypadCommands.Location.X, this.groupBoxKeypadCommands.Location.Y);
               
                this._sysSysVariSTARGlobalAntipassbackcomm = SystemVariables.GetSystemVariable("IStarDriver", "iSTARGlobalAntipassbackCommFailureMode");
                if (this._sysSysVariSTARGlobalAntipassbackcomm == null)
                {
                    return false;
                }

                // The display text for each enum member comes from GetEnumTranslatedValue. Only
                // the order of the two items matters to the save.
                this.comboBoxGAPBCommFail.Items.Add(CrossFire.Common.Shared.Utilities.GetEnumTranslatedValue(GlobalAPBCommFailureMode.OffLine));
                this.comboBoxGAPBCommFail.Items.Add(CrossFire.Common.Shared.Utilities.GetEnumTranslatedValue(GlobalAPBCommFailureMode.OnLine));
                  

                // Only a stored 1 selects OnLine; every other value shows OffLine at index 0. The
                // save writes SelectedIndex straight back as the value, so the items must stay in
                // this order: OffLine first, OnLine second.
                if (this._sysSysVariSTARGlobalAntipassbackcomm.IntValue == 1)
                {
                    this.comboBoxGAPBCommFail.SelectedIndex = 1;
                }
                else
                {
                    this.comboBoxGAPBCommFail.SelectedIndex = 0;
                }

                // Setting SelectedIndex above raises SelectedIndexChanged, which sets this flag.
                // Clearing it here means the cluster check in ValidateIStarInfo runs only after
                // the user changes the mode.
                this._biSTARGlobalAntipassbackcommFormChanged = false;
                retVal = true;

            }
            else
            {
                // In keypad mode the comm-failure group is hidden and its variable is never read.
                this.groupBoxGAPBCommFail.Visible = false;
                retVal = LoadKeypadSystemVariables();
                if (retVal)
                {
                    // CommandCodeLenTextBox is filled first, so a stored 9 zeroes the prompt boxes
                    // before their own stored values are written into them.
                    this.CommandCodeLenTextBox.Text = DefaultCommandCodeLength.ToString();
                    this.Prompt1CodeLenTextBox.Text = DefaultPrompt1Length.ToString();
                    this.Prompt2CodeLenTextBox.Text = DefaultPrompt2Length.ToString();
                    if(this._sysVarcommandCodeLength != null)
                    {
                        this.CommandCodeLenTextBox.Text = _sysVarcommandCodeLength.IntValue.ToString();
                    }
                    if(this._sysVarPromp1Length != null)
                    {
                        this.Prompt1CodeLenTextBox.Text = _sysVarPromp1Length.IntValue.ToString();
                    }
                    if(this._sysVarPromp2Length != null)
                    {
                        this.Prompt2CodeLenTextBox.Text = _sysVarPromp2Length.IntValue.ToString();
                    }
                }
            }
            return retVal;
        }

        /// <summary>
        /// Reads all three keypad length variables from the IStarDriver group. The fields are
        /// assigned even when the method returns false, so a partial result can remain in them.
        /// </summary>
        private bool LoadKeypadSystemVariables()
        {
            bool retVal = true;

            _sysVarcommandCodeLength = SystemVariables.GetSystemVariable("IStarDriver","CommandCodeLength")as SystemVariables;
            _sysVarPromp1Length = SystemVariables.GetSystemVariable("IStarDriver","Prompt1CodeLength")as SystemVariables;
            _sysVarPromp2Length = SystemVariables.GetSystemVariable("IStarDriver", "Prompt2CodeLength")as SystemVariables;
            // All three lengths must exist; if any is missing, the whole iSTAR keypad section is
            // dropped.
            if(_sysVarcommandCodeLength == null ||
                _sysVarPromp1Length == null ||
                _sysVarPromp2Length == null)
            {
                retVal = false;
            }
            return retVal;
        }

        /// <summary>
        /// Returns null when the iSTAR page is valid; otherwise it returns the message text, marks
        /// the offending box and focuses it. In keypad mode, 10+0+0 fails the command range, 3+2+2
        /// fails the sum of 7, and 4+3+2 passes. In antipassback mode it only checks clusters, and
        /// only after the user has changed the combo.
        /// </summary>
        private string ValidateIStarInfo()
        {
            string retVal = null;

            if (this._objectName != "iSTARGlobalAntipassbackCommFailureMode")
            {
                int cmdCodeLen = 0;
                int prompt1CodeLen = 0;
                int prompt2CodeLen = 0;

                try
                {
                    // If any of the three boxes is not numeric, the catch below marks the command
                    // box, whichever box held the bad text.
                    cmdCodeLen = Convert.ToInt32(this.CommandCodeLenTextBox.Text);
                    prompt1CodeLen = Convert.ToInt32(this.Prompt1CodeLenTextBox.Text);
                    prompt2CodeLen = Convert.ToInt32(this.Prompt2CodeLenTextBox.Text);
                }
                catch
                {
                    this.errorProvider1.SetError(this.CommandCodeLenTextBox, Resources.FieldMustBeNumeric); 
                    this.CommandCodeLenTextBox.Focus();
                    retVal = Resources.InvalidAlphaValues;
                    return retVal;
                }
                int total = cmdCodeLen + prompt1CodeLen + prompt2CodeLen;
                // The command length must be 1 to 9; DefaultCommandCodeLength doubles as that
                // upper bound.
                if (cmdCodeLen < 1 || cmdCodeLen > DefaultCommandCodeLength)
                {
                     this.errorProvider1.SetError(this.CommandCodeLenTextBox, Resources.InvalidCommandCodeLength);
                     this.CommandCodeLenTextBox.Focus();
                     retVal = Resources.InvalidCommandCodeLength;
                     return retVal;
                }
                // Prompt lengths are capped at 8, which leaves at least one digit for the command
                // within the total of 9.
                if (prompt1CodeLen > 8)
                {
                     this.errorProvider1.SetError(this.Prompt1CodeLenTextBox, Resources.InvalidPromptCodeLength);
                     this.Prompt1CodeLenTextBox.Focus();
                     retVal = Resources.InvalidPromptCodeLength;
                     return retVal;
                }
                if (prompt2CodeLen > 8)
                {
                     this.errorProvider1.SetError(this.Prompt2CodeLenTextBox, Resources.InvalidPromptCodeLength);
                     this.Prompt2CodeLenTextBox.Focus();
                     retVal = Resources.InvalidPromptCodeLength;
                     return retVal;
                }
                // The three lengths must add up to exactly 9, for example 5 + 2 + 2 or 9 + 0 + 0.
                // Each field's own range is checked first, so this message appears only when every
                // field is in range by itself.
                if (total != 9)
                {
                     // The mark on the command box uses the numeric-field text, while the message
                     // returned to the caller is the sum message.
                     this.errorProvider1.SetError(this.CommandCodeLenTextBox, Resources.FieldMustBeNumeric);
                     this.CommandCodeLenTextBox.Focus();
                     retVal = Resources.IncorrectKeypadCommandSum;
                     return retVal;
                }
            }
            else
            {
                if (this._biSTARGlobalAntipassbackcommFormChanged)
                {
                    // Only enabled, non-template clusters that enforce global antipassback count.
                    // If any exist, the warning text is returned as an error, which blocks both
                    // the tab change and the save.
                    string filterExpression = "Enabled = 1 and EnforceGlobalAntipassback = 1 and Template = 0";
                     
                    
                    // The filter selects the qualifying clusters and only key data is fetched. The
                    // using block disposes the collection, and the as-cast may yield null, which
                    // the next line checks.
                    using (IDataServiceCollection clusters = ClientServerConnection.Instance.FindCollection(typeof(Cluster), filterExpression, null, null, CollectionOptions.SelectKeyData | CollectionOptions.ComposeExpression) as DataServiceCollection)
                    {
                        if (clusters != null && clusters.Count > 0)
                        {
                            retVal = Resources.CLUSTER_ENFORCE_APB_WARNING_SYS_VARS;
                        }
                    }

                }
            }
            return retVal;
        }
        
        /// <summary>
        /// Returns null when everything was saved or nothing had changed. Otherwise it returns a
        /// server fault text or a resource message. It re-parses the form rather than relying on
        /// ValidateIStarInfo having run.
        /// </summary>
        private string SaveIStarInfo()
        {
            string retVal = null;
            if (this._objectName == "iSTARGlobalAntipassbackCommFailureMode")
            {
                int sysVarValue = this._sysSysVariSTARGlobalAntipassbackcomm.IntValue;
                // Load always sets index 0 or 1, and the combo is a drop-down list, so the index
                // is one of those two values.
                int commobo = this.comboBoxGAPBCommFail.SelectedIndex;
               
                // The stored value is the combo index: 0 for OffLine, 1 for OnLine.
                if (sysVarValue != commobo)
                {
                    this._sysSysVariSTARGlobalAntipassbackcomm.IntValue = commobo;
                    ServerResult result = ClientServerConnection.Instance.PersistObject(this._sysSysVariSTARGlobalAntipassbackcomm, null);
                    if (result.Fault != null)
                    {
                        retVal = result.Fault.ToString();
                    }
                }
            }
            else
            {
                int newValueForcmdCodeLen = 0;
                int newValueForPrompt1Len = 0;
                int newValueForPrompt2Len = 0;

                try
                {
                    newValueForcmdCodeLen = Convert.ToInt32(this.CommandCodeLenTextBox.Text);
                    newValueForPrompt1Len = Convert.ToInt32(this.Prompt1CodeLenTextBox.Text);
                    newValueForPrompt2Len = Convert.ToInt32(this.Prompt2CodeLenTextBox.Text);
                }
                catch
                {
                    retVal = Resources.InvalidAlphaValues;
                    return retVal;
                }
                int total = newValueForcmdCodeLen + newValueForPrompt1Len + newValueForPrompt2Len;
                // Repeats the sum rule from ValidateIStarInfo, so this method never writes a
                // combination that does not total 9.
                if (total != 9)
                {
                    retVal = Resources.IncorrectKeypadCommandSum;
                    return retVal;
                }
                // Each length is persisted separately and only when it differs from the stored
                // value. If a later write throws, the earlier ones stay saved.
                try
                {
                    // The order is command, then prompt 1, then prompt 2. A fault on one returns
                    // at once, so the later lengths are left as they are stored.
                    int sysVarValue = _sysVarcommandCodeLength.IntValue;
                    int newValue = newValueForcmdCodeLen;
                    if (newValue != sysVarValue)
                    {
                        _sysVarcommandCodeLength.IntValue = newValue;
                        ServerResult result = ClientServerConnection.Instance.PersistObject(_sysVarcommandCodeLength, null);
                        if (result.Fault != null)
                        {
                            return result.Fault.ToString();
                        }
                    }
                    sysVarValue = _sysVarPromp1Length.IntValue;
                    newValue = newValueForPrompt1Len;
                    if (newValue != sysVarValue)
                    {
                        _sysVarPromp1Length.IntValue = newValue;
                        ServerResult result = ClientServerConnection.Instance.PersistObject(_sysVarPromp1Length, null);
                        if (result.Fault != null)
                        {
                            return result.Fault.ToString();
                        }
                    }
                    sysVarValue = _sysVarPromp2Length.IntValue;
                    newValue = newValueForPrompt2Len;
                    if (newValueForPrompt2Len != sysVarValue)
                    {
                        _sysVarPromp2Length.IntValue = newValue;
                        ServerResult result = ClientServerConnection.Instance.PersistObject(_sysVarPromp2Length, null);
                        if (result.Fault != null)
                        {
                            return result.Fault.ToString();
                        }
                    }
                }
                catch
                {
                    // Any exception while comparing or persisting is turned into this message
                    // instead of being passed on.
                    retVal = Resources.InvalidDataOnIstarOptions;
                }
            }
            return retVal;
        }

/*******************************************************************
 *                 method for personnel tab page
 * ****************************************************************/
        private bool LoadPersonnelCleanupVariables()
        {
            bool retVal = true;

            _sysPersonnelCleanupSchedule = SystemVariables.GetSystemVariable("HardwareDriver", "PersonnelCleanupSchedule");
            _sysMaximumCleanupPersonnelNumber = SystemVariables.GetSystemVariable("HardwareDriver", "MaximumCleanupPersonnelNumber");
            if(_sysMaximumCleanupPersonnelNumber == null ||
                _sysPersonnelCleanupSchedule == null)
            {
                retVal = false;
            }
            return retVal;
        }

        /// <summary>
        /// Fills the schedule selector and the count box from the stored variables. Returns false
        /// without touching the controls when either variable is missing.
        /// </summary>
        private bool LoadHardwareDriverTab()
        {
            bool retVal = LoadPersonnelCleanupVariables();
            if (retVal)
            {
                int scheduleID = DefaultScheduleID;
                int maxCleanupNumber = DefaultMaxPersonnelCleanupPerRun;
                if(this._sysPersonnelCleanupSchedule != null)
                {
                    scheduleID = this._sysPersonnelCleanupSchedule.IntValue;
                }

                // The schedule is stored as a TimeSpec ID and handed to the selection control as
                // an ObjectKey on that ID.
                this.CleanupSelectionCtrl.Value = new ObjectKey(typeof(TimeSpec), scheduleID);
                if(this._sysMaximumCleanupPersonnelNumber != null)
                {
                    maxCleanupNumber = this._sysMaximumCleanupPersonnelNumber.IntValue;
                }
                this.maxPersonnelTextBox.Text = maxCleanupNumber.ToString();
            }
            return retVal;
        }

        /// <summary>
        /// Returns null when the schedule and count are acceptable, otherwise the message of the
        /// last failing check, after marking and focusing the control. For example, schedule 2
        /// fails the schedule check; schedule 3 with a count of 6000 against a MaximumValue of 5000
        /// fails the count check. Key values are cast straight to int.
        /// </summary>
        private string ValidatePersonnelCleanupInfo()
        {
            string retVal = null;

            ObjectKey key = this.CleanupSelectionCtrl.Value as ObjectKey;
            int scheduleId = 0;
            if (key != null)
            {
                scheduleId = (int)key.Values[0];
            }
            // 0 means no schedule was chosen; the Always schedule is refused as well. Both checks
            // below run, so when both fail the maximum-count message is the one returned.
            if (scheduleId == 0 || scheduleId == AlwaysScheduleID)
            {
                retVal = Resources.InvalidPersonnelCleanupSchedule;
                this.errorProvider1.SetError(this.CleanupSelectionCtrl, Resources.InvalidPersonnelCleanupSchedule);
                this.CleanupSelectionCtrl.Focus();
            }

            // The Validating handler on the count box keeps focus there until the text parses.
            // Inside SaveInfoIfValid, any exception from this line is caught and logged.
            int newMaximumValue = Convert.ToInt32(this.maxPersonnelTextBox.Text);
            // The upper bound is the system variable's own MaximumValue.
            if (newMaximumValue > _sysMaximumCleanupPersonnelNumber.MaximumValue)
            {
                retVal = Resources.InvalidMaximumCleanup;
                this.errorProvider1.SetError(this.maxPersonnelTextBox, retVal);
                this.maxPersonnelTextBox.Focus();
            }

            return retVal;
        }

        /// <summary>
        /// Returns true when both personnel values were written or were already equal to the stored
        /// ones. Returns false on a server fault, without showing the fault text, or on any
        /// exception, which is logged. The caller then shows the generic save-failed message.
        /// </summary>
        private bool SavePersonnelCleanupInfo()
        {
            bool retVal = false;
            // The stored values are captured before any change, so each comparison is against the
            // value as loaded.
            int sysVarValue = _sysPersonnelCleanupSchedule.IntValue;
            int newVarValue =  _sysMaximumCleanupPersonnelNumber.IntValue;
            try
            {
                ObjectKey key = this.CleanupSelectionCtrl.Value as ObjectKey;
                // If the control holds no key, the default schedule is written when it differs
                // from the stored one.
                int scheduleID = DefaultScheduleID;
                if (key != null)
                {
                    scheduleID = (int)key.Values[0];
                }
                if (scheduleID != sysVarValue)
                {
                    this._sysPersonnelCleanupSchedule.IntValue = scheduleID;
                    // Each write also sets the description key, application name, special-editing
                    // flag and a minimum of 0 on the variable.
                    this._sysPersonnelCleanupSchedule.SpecialEditingRequired = true;
                    this._sysPersonnelCleanupSchedule.Description = "SysVarDescPersonnelCleanupSchedule";
                    this._sysPersonnelCleanupSchedule.ApplicationName = "System Variables";
                    this._sysPersonnelCleanupSchedule.MinimumValue = 0;
                    ServerResult result = ClientServerConnection.Instance.PersistObject(this._sysPersonnelCleanupSchedule, null);
                    if (result.Fault != null)
                    {
                        return false;
                    }
                }
                // If this parse throws after the schedule was persisted, the schedule change stays
                // saved and the method returns false.
                int mCPN = Convert.ToInt32(this.maxPersonnelTextBox.Text);
                if (mCPN != newVarValue)
                {
                    _sysMaximumCleanupPersonnelNumber.SpecialEditingRequired = true;
                    this._sysMaximumCleanupPersonnelNumber.IntValue = mCPN;
                    _sysMaximumCleanupPersonnelNumber.Description = "SysVarDescMaximumCleanupPersonnelNumber";
                    _sysMaximumCleanupPersonnelNumber.ApplicationName = "System Variables";
                    _sysMaximumCleanupPersonnelNumber.MinimumValue = 0;
                    ServerResult result = ClientServerConnection.Instance.PersistObject(this._sysMaximumCleanupPersonnelNumber, null);
                    if (result.Fault != null)
                    {
                        return false;
                    }
                }
                // True only when both values were written or left unchanged; any exception leaves
                // the result false.
                retVal = true;
            }
            catch (Exception ex)
            {
                LogException(ex);
            }
            return retVal;
        }

/*******************************************************************
 *                 event handlers
 * ****************************************************************/
        private void HardwareDriverOptionsForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // _apCChangedOnLoad counts as a change, so a limit rounded during load triggers this
            // prompt even without an edit.
            if (_changed || _apCChangedOnLoad)
            {
                if (!(_saved))
                {
                    System.Windows.Forms.DialogResult result = MessageBox.Show(Resources.SaveChangesBeforeCancel, Resources.WarningChangesLost, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation);
                    if (result == DialogResult.Cancel)
                    {
                        e.Cancel = true;
                    }
                    if (result == DialogResult.Yes)
                    {
                        // SaveInfoIfValid sets _saved, so the Close call here re-enters this
                        // handler without prompting again. If the save fails, the form stays open.
                        if (this.SaveInfoIfValid() == true)
                        {
                            this.Close();
                        }
                        else
                        {
                            e.Cancel = true;
                        }
                    }
                }
            }
        }

        private void HardwareDriverOptionTabControl_Deselecting(object sender, System.Windows.Forms.TabControlCancelEventArgs e)
        {
            // Only the iSTAR and personnel pages are validated when they are left. Leaving the apC
            // page never blocks.
            TabControl tabCtrl = sender as TabControl;

            // The page being left is identified by the page itself, so removed pages do not matter.
            // Cancelling keeps the user on that page until the error is fixed.
            if (tabCtrl.SelectedTab == this.iStarOptionPage) // we were on the istar tab...
            {
                string error = this.ValidateIStarInfo();

                if (error != null)
                {
                    DialogResult result = MessageBox.Show(error, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Stop);

                    // The box has only an OK button, so an error always cancels the tab change.
                    if (result == DialogResult.OK)
                    {
                        e.Cancel = true;
                    }
                }
            }
            else if (tabCtrl.SelectedTab == this.HardwareOptionTabPage)
            {
                string Error = this.ValidatePersonnelCleanupInfo();
                if (Error != null)
                {
                    DialogResult result = MessageBox.Show(Error, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Stop);

                    if (result == DialogResult.OK)
                    {
                        e.Cancel = true;
                    }
                }
            }

        }

        private void OptionsTabControl_Selecting(object sender, System.Windows.Forms.TabControlCancelEventArgs e)
        {
            // Chooses the help topic according to the current SelectedIndex, matched against the
            // tabPage enum values. Each branch updates _helpString and then re-registers the
            // keyword on the tab control.
            TabControl tabCtrl = sender as TabControl;

            if (tabCtrl.SelectedIndex == (int)tabPage.iStarTab)
            {
                _helpString = "Options.chm::/Options.htm";
                this.HelpProvider.SetHelpKeyword(this.OptionsTabControl, this.HelpKeyWord);
                
            }
            else if (tabCtrl.SelectedIndex == (int)tabPage.apCTab)
            {
                _helpString = "Options.chm::/Options.htm";
                this.HelpProvider.SetHelpKeyword(this.OptionsTabControl, this.HelpKeyWord);
            }
            else if (tabCtrl.SelectedIndex == (int)tabPage.HardwareTab)
            {
                 _helpString = "Personnel.chm::/Personnel.htm";
                this.HelpProvider.SetHelpKeyword(this.OptionsTabControl, this.HelpKeyWord);
            }

        }
          
        /// <summary>
        /// Called by the Save and Close button and by the Yes answer in FormClosing. Returns true
        /// only when every shown section validated and saved. Each failure shows its message and
        /// returns false before the next section runs.
        /// </summary>
        private bool SaveInfoIfValid()
        {
            // Each section overwrites this with its own validation or save result, so the initial
            // value is never tested.
            string Error = "";
            try
            {
                // Sections are validated and saved in turn: personnel, then iSTAR, then apC. A
                // section already saved stays persisted even if a later one fails validation or
                // the user cancels the keypad warning.
                if (this._showHardwareDriverTab == true)
                {
                    Error = this.ValidatePersonnelCleanupInfo();
                    if (Error != null)
                    {
                        DialogResult result = MessageBox.Show(Error, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return false;
                    }
                    if (!this.SavePersonnelCleanupInfo())
                    {
                        MessageBox.Show(Resources.SaveFailed, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return false;
                    }
                }
                if(this._showIStarTab == true)
                {
                    Error =  this.ValidateIStarInfo();
                    if(Error != null)
                    {
                        DialogResult result = MessageBox.Show(Error, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return false;
                    }
                    // A change to the keypad lengths needs an explicit OK. Cancel stops before any
                    // iSTAR value is written.
                    if(this._keypadCommandLengthsChanged == true)
                    {
                        DialogResult result = MessageBox.Show(Resources.WarningKeypadCommandChange,
                            "", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
                        if(result == DialogResult.Cancel)
                        {
                            return false;
                        }
                    }
                    Error = this.SaveIStarInfo();
                    if (Error != null)
                    {
                        MessageBox.Show(Error, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return false;
                    }
                }
                if(this._showApcTab == true)
                {
                    // apC is handled last. SaveApcInfo reports server faults in its own message
                    // box.
                    this.SaveApcInfo();
                }
                // Set only after every shown section has gone through, so the closing prompt is
                // skipped only after a full save.
                _saved = true;
            }
            catch(Exception ex)
            {
                // Any exception from validation or persistence is logged, and the form stays open.
                LogException(ex);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Close runs only after a successful save. The resulting FormClosing finds _saved set and
        /// closes without asking.
        /// </summary>
        private void toolStripSaveAndClose_Click(object sender, System.EventArgs e)
        {
            if (SaveInfoIfValid() == true)
            {
                this.Close();
            }
        }
        
        /// <summary>
        /// Clears all error marks, then checks the command length. For example, "abc" leaves
        /// cmdCodeLen at 0, so the range message is what remains; "12" gets the range message; "5"
        /// leaves no mark.
        /// </summary>
        private void CommandCodeLenTextBox_Leave(object sender, System.EventArgs e)
        {
            int cmdCodeLen = 0;
            try
            {
                // Clear removes the error marks from every control on the form, not just this one.
                this.errorProvider1.Clear();
                cmdCodeLen = Convert.ToInt32(this.CommandCodeLenTextBox.Text);
            }
            catch
            {
                this.errorProvider1.SetError(this.CommandCodeLenTextBox, Resources.FieldMustBeNumeric); 
                this.CommandCodeLenTextBox.Focus();
            }
            // When parsing fails, cmdCodeLen stays 0, so this range error replaces the numeric
            // message set in the catch.
            if(cmdCodeLen < 1 || cmdCodeLen > 9)
            {
                this.errorProvider1.SetError(this.CommandCodeLenTextBox, Resources.InvalidCommandCodeLength);
                this.CommandCodeLenTextBox.Focus();
            }
        }

        /// <summary>
        /// Same pattern as the command box, but only an upper bound of 8 is checked, matching
        /// ValidateIStarInfo.
        /// </summary>
        private void Prompt1CodeLenTextBox_Leave(object sender, System.EventArgs e)
        {
            int code = 0;
            
            try
            {
                this.errorProvider1.Clear();
                code = Convert.ToInt32(this.Prompt1CodeLenTextBox.Text);
            }
            catch
            {
                this.errorProvider1.SetError(this.Prompt1CodeLenTextBox, Resources.FieldMustBeNumeric); 
                this.Prompt1CodeLenTextBox.Focus();
            }
            // A failed parse leaves code at 0, which passes this check, so the numeric message
            // stays. Negative values are not rejected here.
            if(code > 8)
            {
                this.errorProvider1.SetError(this.Prompt1CodeLenTextBox, Resources.InvalidPromptCodeLength);
                this.Prompt1CodeLenTextBox.Focus();
            }
        }
        /// <summary>
        /// Mirrors the prompt 1 handler for the second prompt box, with the same bound of 8.
        /// </summary>
        private void Prompt2CodeLenTextBox_Leave(object sender, System.EventArgs e)
        {
            int code = 0;
            
            try
            {
                this.errorProvider1.Clear();
                code = Convert.ToInt32(this.Prompt2CodeLenTextBox.Text);
            }
            catch
            {
                this.errorProvider1.SetError(this.Prompt2CodeLenTextBox, Resources.FieldMustBeNumeric); 
                this.Prompt2CodeLenTextBox.Focus();
            }
            if(code > 8)
            {
                this.errorProvider1.SetError(this.Prompt2CodeLenTextBox, Resources.InvalidPromptCodeLength);
                this.Prompt2CodeLenTextBox.Focus();
            }
        }

        /// <summary>
        /// The comparison is on the exact text, so only "9" triggers the reset; for example, "09"
        /// leaves the prompts as they are.
        /// </summary>
        private void CommandCodeLenTextBox_TextChanged(object sender, System.EventArgs e)
        {
            // A command length of 9 uses all the digits, so both prompts are forced to 0 to keep
            // the total at 9. Setting them also raises their own TextChanged handlers.
            if(this.CommandCodeLenTextBox.Text == "9")
            {
                this.Prompt1CodeLenTextBox.Text = "0";
                this.Prompt2CodeLenTextBox.Text = "0";
            }
            _changed = true;
            _keypadCommandLengthsChanged = true;
        }

        /// <summary>
        /// Any change to a prompt box, including one made in code, marks the keypad lengths as
        /// changed.
        /// </summary>
        private void Prompt1CodeLenTextBox_TextChanged(object sender, System.EventArgs e)
        {
            _changed = true;
            _keypadCommandLengthsChanged = true;
        }

        private void Prompt2CodeLenTextBox_TextChanged(object sender, System.EventArgs e)
        {
            _changed = true;
            _keypadCommandLengthsChanged = true;
        }

        private void MaxCleanupNumericUpDown_ValueChanged(object sender, System.EventArgs e)
        {
            _changed = true;
        }

        /// <summary>
        /// Raised when the user accepts a schedule in the selector. It clears every error mark on
        /// the form, including the schedule mark set by validation.
        /// </summary>
        private void CleanupSelectionCtrl_AcceptHandler(object sender, System.EventArgs e)
        {
            errorProvider1.Clear();
            _changed = true;
        }

        /// <summary>
        /// Cancelling keeps focus in the box until it holds a whole number.
        /// </summary>
        private void maxPersonnelTextBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                int code = Convert.ToInt32(this.maxPersonnelTextBox.Text);
            }
            catch
            {
                string error = Resources.InvalidAlphaValues;

                this.errorProvider1.SetError(this.maxPersonnelTextBox, error);
                e.Cancel = true;
            }
        }
        /// <summary>
        /// Resolves the main help file path through Utility on every read. It is used for the
        /// provider's namespace in InitializeForm and in the Load handler.
        /// </summary>
        public string HelpNameSpace
        {
            get
            {
                return Utility.GetHelpNameSpace("help\\MainHelp.chm");
            }
        }

        /// <summary>
        /// The starting topic belongs to the apC page. The Load and Selecting handlers replace it.
        /// </summary>
        private string _helpString = "Options.chm::/Options/apC_Driver_settings.htm ";
        /// <summary>
        /// Returns whichever topic was set last, read each time SetHelpKeyword is called.
        /// </summary>
        public string HelpKeyWord
        {
            get
            {
                return this._helpString;

            }
        }
        /// <summary>
        /// Runs after InitializeForm has removed tabs, so SelectedTab is the first page that
        /// remains. When that is the apC page, the else branch keeps the starting topic and only
        /// resets the namespace.
        /// </summary>
        private void HardwareDriverOptionsForm_Load(object sender, EventArgs e)
        {
            // Picks the help topic from the selected page's Name. These strings must match the
            // names assigned in InitializeComponent.
            if (this.OptionsTabControl.SelectedTab.Name == "iStarOptionPage")
            {
                _helpString = "Options.chm::/Options/iSTAR_Driver_Settings.htm";
                this.HelpProvider.SetHelpKeyword(this.OptionsTabControl, this.HelpKeyWord);
            }
            else if (this.OptionsTabControl.SelectedTab.Name == "HardwareOptionTabPage")
            {
                _helpString = "Options.chm::/Options/Hardware_Driver_Settings.htm";
                this.HelpProvider.SetHelpKeyword(this.OptionsTabControl, this.HelpKeyWord);
            }
            else
            {
               
                this.HelpProvider.HelpNamespace = HelpNameSpace;
                
            }
            // Registers the current keyword again unconditionally, which also covers the apC
            // branch above. The topic navigator and show-help flag are set here.
            this.HelpProvider.SetHelpKeyword(this.OptionsTabControl, this.HelpKeyWord);

            this.HelpProvider.SetHelpNavigator(this.OptionsTabControl, HelpNavigator.Topic);
            HelpProvider.SetShowHelp(OptionsTabControl, true);
        }

        /// <summary>
        /// Marks the form as changed. The flag set by LoadApCTab writing the combo is cleared at
        /// the end of InitializeForm.
        /// </summary>
        private void comboMaxNumberApcClearances_TextChanged(object sender, System.EventArgs e)
        {
            _changed = true;
        }

        /// <summary>
        /// Editing the count clears every error mark on the form, not only the one on this box.
        /// </summary>
        private void maxPersonnelTextBox_TextChanged(object sender, EventArgs e)
        {
            errorProvider1.Clear();
            _changed = true;
        }

        /// <summary>
        /// Also raised when load sets SelectedIndex; load clears the flag afterward so only user
        /// changes count.
        /// </summary>
        private void comboBoxGAPBCommFail_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            this._biSTARGlobalAntipassbackcommFormChanged = true;
        }

        /// <summary>
        /// The components container owns the tooltip and the error provider created with it in
        /// InitializeComponent.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds every control, applies text and layout from the form's resources, and wires each
        /// handler. It adds the tab pages in the order iStar, hardware, apC, and the tabPage enum
        /// follows that order. The apC combo is a drop-down list filled with eight resource
        /// strings.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HardwareDriverOptionsForm));
            this.HardwareOptionTabPage = new System.Windows.Forms.TabPage();
            this.groupBoxPersonnel = new System.Windows.Forms.GroupBox();
            this.maxPersonnelTextBox = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.CleanupSelectionCtrl = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.OptionsTabControl = new System.Windows.Forms.TabControl();
            this.iStarOptionPage = new System.Windows.Forms.TabPage();
            this.groupBoxGAPBCommFail = new System.Windows.Forms.GroupBox();
            this.comboBoxGAPBCommFail = new System.Windows.Forms.ComboBox();
            this.labelFailureMode = new System.Windows.Forms.Label();
            this.groupBoxKeypadCommands = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.Prompt2CodeLenTextBox = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.Prompt1CodeLenTextBox = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.CommandCodeLenTextBox = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.apCOptionTabPage = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.comboMaxNumberApcClearances = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox();
            this.HelpProvider = new System.Windows.Forms.HelpProvider();
            this.ApcOptionsTip = new System.Windows.Forms.ToolTip(this.components);
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.toolStripSaveAndClose = new System.Windows.Forms.ToolStrip();
            this.btnSaveAndClose = new System.Windows.Forms.ToolStripButton();
            this.HardwareOptionTabPage.SuspendLayout();
            this.groupBoxPersonnel.SuspendLayout();
            this.OptionsTabControl.SuspendLayout();
            this.iStarOptionPage.SuspendLayout();
            this.groupBoxGAPBCommFail.SuspendLayout();
            this.groupBoxKeypadCommands.SuspendLayout();
            this.apCOptionTabPage.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.toolStripSaveAndClose.SuspendLayout();
            this.SuspendLayout();
            // 
            // HardwareOptionTabPage
            // 
            this.HardwareOptionTabPage.Controls.Add(this.groupBoxPersonnel);
            resources.ApplyResources(this.HardwareOptionTabPage, "HardwareOptionTabPage");
            this.HardwareOptionTabPage.Name = "HardwareOptionTabPage";
            this.HardwareOptionTabPage.UseVisualStyleBackColor = true;
            // 
            // groupBoxPersonnel
            // 
            this.groupBoxPersonnel.Controls.Add(this.maxPersonnelTextBox);
            this.groupBoxPersonnel.Controls.Add(this.CleanupSelectionCtrl);
            this.groupBoxPersonnel.Controls.Add(this.label2);
            this.groupBoxPersonnel.Controls.Add(this.label1);
            resources.ApplyResources(this.groupBoxPersonnel, "groupBoxPersonnel");
            this.groupBoxPersonnel.Name = "groupBoxPersonnel";
            this.groupBoxPersonnel.TabStop = false;
            // 
            // maxPersonnelTextBox
            // 
            this.maxPersonnelTextBox.AcceptsReturn = true;
            resources.ApplyResources(this.maxPersonnelTextBox, "maxPersonnelTextBox");
            this.maxPersonnelTextBox.Name = "maxPersonnelTextBox";
            this.HelpProvider.SetShowHelp(this.maxPersonnelTextBox, ((bool)(resources.GetObject("maxPersonnelTextBox.ShowHelp"))));
            this.ApcOptionsTip.SetToolTip(this.maxPersonnelTextBox, resources.GetString("maxPersonnelTextBox.ToolTip"));
            this.maxPersonnelTextBox.TextChanged += new System.EventHandler(this.maxPersonnelTextBox_TextChanged);
            this.maxPersonnelTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.maxPersonnelTextBox_Validating);
            // 
            // CleanupSelectionCtrl
            // 
            this.CleanupSelectionCtrl.ClientComp = null;
            this.CleanupSelectionCtrl.GlobalOnlyOverride = false;
            resources.ApplyResources(this.CleanupSelectionCtrl, "CleanupSelectionCtrl");
            this.CleanupSelectionCtrl.Name = "CleanupSelectionCtrl";
            this.CleanupSelectionCtrl.ReadOnly = false;
            this.CleanupSelectionCtrl.SelectionColumns = null;
            this.ApcOptionsTip.SetToolTip(this.CleanupSelectionCtrl, resources.GetString("CleanupSelectionCtrl.ToolTip"));
            this.CleanupSelectionCtrl.ValidPropertyList = new string[0];
            this.CleanupSelectionCtrl.AcceptHandler += new System.EventHandler(this.CleanupSelectionCtrl_AcceptHandler);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // OptionsTabControl
            // 
            this.OptionsTabControl.Controls.Add(this.iStarOptionPage);
            this.OptionsTabControl.Controls.Add(this.HardwareOptionTabPage);
            this.OptionsTabControl.Controls.Add(this.apCOptionTabPage);
            resources.ApplyResources(this.OptionsTabControl, "OptionsTabControl");
            this.OptionsTabControl.Name = "OptionsTabControl";
            this.OptionsTabControl.SelectedIndex = 0;
            this.OptionsTabControl.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.OptionsTabControl_Selecting);
            this.OptionsTabControl.Deselecting += new System.Windows.Forms.TabControlCancelEventHandler(this.HardwareDriverOptionTabControl_Deselecting);
            // 
            // iStarOptionPage
            // 
            this.iStarOptionPage.Controls.Add(this.groupBoxGAPBCommFail);
            this.iStarOptionPage.Controls.Add(this.groupBoxKeypadCommands);
            resources.ApplyResources(this.iStarOptionPage, "iStarOptionPage");
            this.iStarOptionPage.Name = "iStarOptionPage";
            this.iStarOptionPage.UseVisualStyleBackColor = true;
            // 
            // groupBoxGAPBCommFail
            // 
            this.groupBoxGAPBCommFail.Controls.Add(this.comboBoxGAPBCommFail);
            this.groupBoxGAPBCommFail.Controls.Add(this.labelFailureMode);
            resources.ApplyResources(this.groupBoxGAPBCommFail, "groupBoxGAPBCommFail");
            this.groupBoxGAPBCommFail.Name = "groupBoxGAPBCommFail";
            this.groupBoxGAPBCommFail.TabStop = false;
            // 
            // comboBoxGAPBCommFail
            // 
            this.comboBoxGAPBCommFail.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxGAPBCommFail.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxGAPBCommFail, "comboBoxGAPBCommFail");
            this.comboBoxGAPBCommFail.Name = "comboBoxGAPBCommFail";
            this.comboBoxGAPBCommFail.SelectedIndexChanged += new System.EventHandler(this.comboBoxGAPBCommFail_SelectedIndexChanged);
            // 
            // labelFailureMode
            // 
            resources.ApplyResources(this.labelFailureMode, "labelFailureMode");
            this.labelFailureMode.Name = "labelFailureMode";
            // 
            // groupBoxKeypadCommands
            // 
            this.groupBoxKeypadCommands.Controls.Add(this.label8);
            this.groupBoxKeypadCommands.Controls.Add(this.label7);
            this.groupBoxKeypadCommands.Controls.Add(this.label5);
            this.groupBoxKeypadCommands.Controls.Add(this.label4);
            this.groupBoxKeypadCommands.Controls.Add(this.label3);
            this.groupBoxKeypadCommands.Controls.Add(this.Prompt2CodeLenTextBox);
            this.groupBoxKeypadCommands.Controls.Add(this.Prompt1CodeLenTextBox);
            this.groupBoxKeypadCommands.Controls.Add(this.CommandCodeLenTextBox);
            resources.ApplyResources(this.groupBoxKeypadCommands, "groupBoxKeypadCommands");
            this.groupBoxKeypadCommands.Name = "groupBoxKeypadCommands";
            this.groupBoxKeypadCommands.TabStop = false;
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // Prompt2CodeLenTextBox
            // 
            resources.ApplyResources(this.Prompt2CodeLenTextBox, "Prompt2CodeLenTextBox");
            this.Prompt2CodeLenTextBox.Name = "Prompt2CodeLenTextBox";
            this.HelpProvider.SetShowHelp(this.Prompt2CodeLenTextBox, ((bool)(resources.GetObject("Prompt2CodeLenTextBox.ShowHelp"))));
            this.ApcOptionsTip.SetToolTip(this.Prompt2CodeLenTextBox, resources.GetString("Prompt2CodeLenTextBox.ToolTip"));
            this.Prompt2CodeLenTextBox.TextChanged += new System.EventHandler(this.Prompt2CodeLenTextBox_TextChanged);
            this.Prompt2CodeLenTextBox.Leave += new System.EventHandler(this.Prompt2CodeLenTextBox_Leave);
            // 
            // Prompt1CodeLenTextBox
            // 
            resources.ApplyResources(this.Prompt1CodeLenTextBox, "Prompt1CodeLenTextBox");
            this.Prompt1CodeLenTextBox.Name = "Prompt1CodeLenTextBox";
            this.HelpProvider.SetShowHelp(this.Prompt1CodeLenTextBox, ((bool)(resources.GetObject("Prompt1CodeLenTextBox.ShowHelp"))));
            this.ApcOptionsTip.SetToolTip(this.Prompt1CodeLenTextBox, resources.GetString("Prompt1CodeLenTextBox.ToolTip"));
            this.Prompt1CodeLenTextBox.TextChanged += new System.EventHandler(this.Prompt1CodeLenTextBox_TextChanged);
            this.Prompt1CodeLenTextBox.Leave += new System.EventHandler(this.Prompt1CodeLenTextBox_Leave);
            // 
            // CommandCodeLenTextBox
            // 
            this.CommandCodeLenTextBox.AcceptsReturn = true;
            resources.ApplyResources(this.CommandCodeLenTextBox, "CommandCodeLenTextBox");
            this.CommandCodeLenTextBox.Name = "CommandCodeLenTextBox";
            this.HelpProvider.SetShowHelp(this.CommandCodeLenTextBox, ((bool)(resources.GetObject("CommandCodeLenTextBox.ShowHelp"))));
            this.ApcOptionsTip.SetToolTip(this.CommandCodeLenTextBox, resources.GetString("CommandCodeLenTextBox.ToolTip"));
            this.CommandCodeLenTextBox.TextChanged += new System.EventHandler(this.CommandCodeLenTextBox_TextChanged);
            this.CommandCodeLenTextBox.Leave += new System.EventHandler(this.CommandCodeLenTextBox_Leave);
            // 
            // apCOptionTabPage
            // 
            this.apCOptionTabPage.Controls.Add(this.groupBox1);
            resources.ApplyResources(this.apCOptionTabPage, "apCOptionTabPage");
            this.apCOptionTabPage.Name = "apCOptionTabPage";
            this.apCOptionTabPage.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.comboMaxNumberApcClearances);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // comboMaxNumberApcClearances
            // 
            this.comboMaxNumberApcClearances.AutoSetDropDownWidth = true;
            this.comboMaxNumberApcClearances.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboMaxNumberApcClearances.FormattingEnabled = true;
            this.comboMaxNumberApcClearances.Items.AddRange(new object[] {
            resources.GetString("comboMaxNumberApcClearances.Items"),
            resources.GetString("comboMaxNumberApcClearances.Items1"),
            resources.GetString("comboMaxNumberApcClearances.Items2"),
            resources.GetString("comboMaxNumberApcClearances.Items3"),
            resources.GetString("comboMaxNumberApcClearances.Items4"),
            resources.GetString("comboMaxNumberApcClearances.Items5"),
            resources.GetString("comboMaxNumberApcClearances.Items6"),
            resources.GetString("comboMaxNumberApcClearances.Items7")});
            resources.ApplyResources(this.comboMaxNumberApcClearances, "comboMaxNumberApcClearances");
            this.comboMaxNumberApcClearances.Name = "comboMaxNumberApcClearances";
            this.HelpProvider.SetShowHelp(this.comboMaxNumberApcClearances, ((bool)(resources.GetObject("comboMaxNumberApcClearances.ShowHelp"))));
            this.comboMaxNumberApcClearances.TextChanged += new System.EventHandler(this.comboMaxNumberApcClearances_TextChanged);
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // toolStripSaveAndClose
            // 
            this.toolStripSaveAndClose.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripSaveAndClose.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnSaveAndClose});
            resources.ApplyResources(this.toolStripSaveAndClose, "toolStripSaveAndClose");
            this.toolStripSaveAndClose.Name = "toolStripSaveAndClose";
            // 
            // btnSaveAndClose
            // 
            this.btnSaveAndClose.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.btnSaveAndClose, "btnSaveAndClose");
            this.btnSaveAndClose.Name = "btnSaveAndClose";
            this.btnSaveAndClose.Click += new System.EventHandler(this.toolStripSaveAndClose_Click);
            // 
            // HardwareDriverOptionsForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.toolStripSaveAndClose);
            this.Controls.Add(this.OptionsTabControl);
            this.MaximizeBox = false;
            this.Name = "HardwareDriverOptionsForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.HardwareDriverOptionsForm_FormClosing);
            this.Load += new System.EventHandler(this.HardwareDriverOptionsForm_Load);
            this.HardwareOptionTabPage.ResumeLayout(false);
            this.groupBoxPersonnel.ResumeLayout(false);
            this.groupBoxPersonnel.PerformLayout();
            this.OptionsTabControl.ResumeLayout(false);
            this.iStarOptionPage.ResumeLayout(false);
            this.groupBoxGAPBCommFail.ResumeLayout(false);
            this.groupBoxKeypadCommands.ResumeLayout(false);
            this.groupBoxKeypadCommands.PerformLayout();
            this.apCOptionTabPage.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.toolStripSaveAndClose.ResumeLayout(false);
            this.toolStripSaveAndClose.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// The values mirror the order in which InitializeComponent adds the pages to
        /// OptionsTabControl.
        /// </summary>
        private enum tabPage
        {
            /// <summary>
            /// These index values hold only while all three pages are present, since removing a
            /// page shifts the indices of the pages after it.
            /// </summary>
            iStarTab = 0,
            HardwareTab = 1,
            apCTab = 2,
        }

    }
    
}
