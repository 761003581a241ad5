/*
 * A WinForms user control that edits a bi-directional command: a device and an action chosen
 * through two selection controls and, for the dynamic-action command, two text variables edited in
 * a virtual keyboard dialog. The constructor used decides the runtime type of _command. On Load,
 * that type decides whether the variable controls are shown, and the command's stored ids fill the
 * selection controls. The typed property getters write the current selections, and in dynamic mode
 * the formatted variables, back into that same _command object and return it. Saving checks that a
 * device and an action are chosen and that neither variable contains a character from
 * _illegalChars.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Forms;

using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.GeneralPurposeInterface.Client.Properties;
using LanneDex.NextGen.GeneralPurposeInterface.Objects;
using Keyboard = VirtualKeyboard.KeyboardView;
using ASCIIDisplay = LanneDex.NextGen.GeneralPurposeInterface.Objects.ASCIIDisplay;
using BiDirectionalDevice = LanneDex.NextGen.GeneralPurposeInterface.Objects.BiDirectionalDevice;
using KeyboardType = LanneDex.NextGen.GeneralPurposeInterface.Objects.KeyboardType;
using MessageFormat = LanneDex.NextGen.GeneralPurposeInterface.Objects.MessageFormat;

namespace LanneDex.NextGen.GeneralPurposeInterface.Client
{
    public partial class BiDirectionalActionControl : UserControl
        , IClientComponentControlBuilder
    {
        #region Private Member Data

        /// <summary>
        /// Replaced by the constructor argument when one is given. Each typed property getter casts
        /// this to its own command type, so read only the property that matches the constructor
        /// used.
        /// </summary>
        IServerAction _command = new BiDirectionalCommand();
        /// <summary>
        /// Created only in Load for a dynamic-action command; they stay null otherwise, which is
        /// why Saving and the hex buttons test them first.
        /// </summary>
        ASCIIDisplay _asciiDisplay1;
        ASCIIDisplay _asciiDisplay2;
        /// <summary>
        /// A new keyboard window is assigned here on every link or text-box click; the field only
        /// keeps the most recent one.
        /// </summary>
        VirtualKeyboard.KeyboardView _keyboardView;
        
        #endregion

        #region Constructor

        /// <summary>
        /// Only builds the designer layout: no Load handler is attached, so the selection controls
        /// are never filled and _command stays a fresh BiDirectionalCommand.
        /// </summary>
        public BiDirectionalActionControl()
        {
            InitializeComponent();
        }

        public BiDirectionalActionControl(BiDirectionalCommand biDiCommand):this()
        {
            if (biDiCommand == null)
            {
                // A null command is rejected before the Load handler is wired, so Load never runs
                // against a missing command.
                throw new ArgumentException("action");
            }

            _command = biDiCommand;
                        
            if (!DesignMode)
            {
                // Population is deferred to Load so it runs after the control and its child
                // controls exist.
                Load += new EventHandler(BiDirectionalActionControl_Load);
            }
        }

        public BiDirectionalActionControl(BiDirectionalDynamicActionCommand biDiCommand)
            : this()
        {
            if (biDiCommand == null)
            {
                throw new ArgumentException("action");
            }

            _command = biDiCommand;

            if (!DesignMode)
            {
                Load += new EventHandler(BiDirectionalActionControl_Load);
            }

            // Only this constructor creates the list; for a plain BiDirectionalCommand
            // _illegalChars stays null and Saving skips the character check entirely.
            _illegalChars = new List<char>();
            _illegalChars.Add('<');
            _illegalChars.Add('>');
        }

        #endregion

        #region IClientComponentControlBuilder Members

        /// <summary>
        /// Hides any inherited Behavior member with new and supplies no behavior object to the
        /// host.
        /// </summary>
        public new ClientComponentFormBehavior Behavior
        {
            get
            {
                return null; ;
            }
        }

        public System.Windows.Forms.BindingSource ComponentBindingSource
        {
            get { return null; }
        }

        public System.Windows.Forms.ErrorProvider ComponentErrorProvider
        {
            get
            {
                return actionerrorProvider;
            }
        }

        public System.Windows.Forms.HelpProvider ComponentHelpProvider
        {
            get
            {
                return actionhelpProvider;
            }
        }

        public ToolTip ComponentToolTip
        {
            get { return actiontoolTip; }
        }

        /// <summary>
        /// This control has no bound data object: the getter returns null and the setter discards
        /// the value.
        /// </summary>
        public IDataServiceObject DataObject
        {
            get
            {
                return null;
            }
            set
            {
                
            }
        }

        public string HelpNameSpace
        {
            get { return null; }
        }

        public string HelpKeyWord
        {
            get { return null; }
        }


        /// <summary>
        /// Returns true when all checks pass and otherwise throws; checks run in order device,
        /// action, variable characters, and the first failure stops the rest.
        /// </summary>
        public bool Saving()
        {
            MessageBoxOptions messageBoxOptions = 0;
            if (this.RightToLeft == RightToLeft.Yes)
            {
                // Message boxes follow the control's right-to-left setting; with RightToLeft.No
                // the options stay 0, meaning none.
                messageBoxOptions = MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading;
            }

            // Tests the displayed text of the selection control, not SelectedCount as the property
            // getters do.
            if (string.IsNullOrEmpty(this.DeviceSelectionControl.Text))
            {
                // The same exception is shown to the user and then thrown, so the caller also sees
                // the failure.
                Exception ex = new Exception(Resources.NoDeviceSelectedInAction);
                MessageBox.Show(ex.Message,
                                Resources.BiDiActionErrorTitle,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Hand,
                                MessageBoxDefaultButton.Button1,
                                messageBoxOptions);
                throw ex;
            }

            if (string.IsNullOrEmpty(this.ActionSelectionControl.Text))
            {
                Exception ex = new Exception(Resources.NoActionSelectedInAction);
                MessageBox.Show(ex.Message,
                                Resources.BiDiActionErrorTitle,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Hand,
                                MessageBoxDefaultButton.Button1,
                                messageBoxOptions);
                throw ex;
            }

            // dynamic illegal chars check
            string variable1 = null;
            // Rebuilds each variable's display string from its character collection; both fields
            // are non-null only in dynamic mode after Load, so otherwise the variables stay null
            // and are not checked.
            if (_collection1 != null && _asciiDisplay1 != null)
            {
                MessageFormat.FormatMessage(_collection1, _asciiDisplay1);
                variable1 = _asciiDisplay1.GetDisplayString();
            }

            string variable2 = null;
            if (_collection2 != null && _asciiDisplay2 != null)
            {
                MessageFormat.FormatMessage(_collection2, _asciiDisplay2);
                variable2 = _asciiDisplay2.GetDisplayString();
            }
            
            
            if(_illegalChars != null)
            {
                // The outer loop is over characters, so with '>' in variable 1 and '<' in variable
                // 2, the first pass ('<') already fails on variable 2 and marks textVariable2.
                foreach (char illegalChar in _illegalChars)
	            {
                    if (variable1 != null && variable1.Contains(illegalChar))
	                {
                        // Unlike the device and action checks, no message box is shown here; the
                        // error icon is set on the offending text box before throwing.
                        Exception ex = new Exception(Resources.BiDiActionVariableIllegalCharsError);
                        this.actionerrorProvider.SetError(this.textVariable1, ex.Message);
		                throw ex;
	                }

                    if (variable2 != null && variable2.Contains(illegalChar))
	                {
                        Exception ex = new Exception(Resources.BiDiActionVariableIllegalCharsError);
                        this.actionerrorProvider.SetError(this.textVariable2, ex.Message);
                        throw ex;
	                }
	            }
            }

            return true;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Copies the current selections into _command before returning it. A selection control
        /// with nothing selected leaves the stored id and type unchanged rather than clearing them.
        /// </summary>
        public BiDirectionalCommand BiDirectionalCommand
        {
            get
            {
                ObjectKey objKey;

                if (DeviceSelectionControl.SelectedCount != 0)
                {
                    // The key's first value becomes the numeric id and its class's full type name
                    // becomes the type string: the pair Load turns back into an ObjectKey through
                    // TypeManager.
                    objKey = (DeviceSelectionControl.Value as ObjectKey);

                    (_command as BiDirectionalCommand).DeviceId = Convert.ToInt32(objKey.Values[0]);
                    (_command as BiDirectionalCommand).DeviceType = objKey.ClassType.FullName;
                }

                if (ActionSelectionControl.SelectedCount != 0)
                {
                    objKey = (ActionSelectionControl.Value as ObjectKey);

                    (_command as BiDirectionalCommand).ActionId = Convert.ToInt32(objKey.Values[0]);
                    (_command as BiDirectionalCommand).ActionType = objKey.ClassType.FullName;
                }                

                return _command as BiDirectionalCommand;
            }
        }

        /// <summary>
        /// Same as BiDirectionalCommand, and also serializes both variables into the command.
        /// </summary>
        public BiDirectionalDynamicActionCommand BiDirectionalDynamicActionCommand
        {
            get
            {
                ObjectKey objKey;

                if (DeviceSelectionControl.SelectedCount != 0)
                {
                    objKey = (DeviceSelectionControl.Value as ObjectKey);

                    (_command as BiDirectionalDynamicActionCommand).DeviceId = Convert.ToInt32(objKey.Values[0]);
                    (_command as BiDirectionalDynamicActionCommand).DeviceType = objKey.ClassType.FullName;
                }

                if (ActionSelectionControl.SelectedCount != 0)
                {
                    objKey = (ActionSelectionControl.Value as ObjectKey);

                    (_command as BiDirectionalDynamicActionCommand).ActionId = Convert.ToInt32(objKey.Values[0]);
                    (_command as BiDirectionalDynamicActionCommand).ActionType = objKey.ClassType.FullName;
                }

                // Relies on Load having created both ASCII displays; the character collections are
                // formatted into each display and its display string is stored as the variable.
                MessageFormat.FormatMessage(_collection1, _asciiDisplay1);
                (_command as BiDirectionalDynamicActionCommand).Variable1 = _asciiDisplay1.GetDisplayString();

                MessageFormat.FormatMessage(_collection2, _asciiDisplay2);
                (_command as BiDirectionalDynamicActionCommand).Variable2 = _asciiDisplay2.GetDisplayString();
                              
                return _command as BiDirectionalDynamicActionCommand;
            }
        }
        #endregion 

        #region Form Callbacks

        private void BiDirectionalActionControl_Load(object sender, EventArgs e)
        {
            // Defaults of id 0 are used when the command has no stored device or action yet.
            ObjectKey device = new ObjectKey(typeof(BiDirectionalDevice), 0);
            ObjectKey action = new ObjectKey(typeof(BiDirectionalAction), 0); 

            if (_command is BiDirectionalCommand)
            {
                // Plain commands have no variables, so all eight variable controls are hidden.
                ShowDynamicControls(false);

                // Both a non-empty type name and a non-zero id are needed; either missing keeps
                // the id-0 default key.
                if ((_command as BiDirectionalCommand).DeviceType != string.Empty && (_command as BiDirectionalCommand).DeviceId != 0)
                {
                    // TypeManager resolves the stored full type name back to a Type, reversing
                    // what the property getter wrote.
                    device = new ObjectKey(TypeManager.Instance[(_command as BiDirectionalCommand).DeviceType], (_command as BiDirectionalCommand).DeviceId);
                }

                if ((_command as BiDirectionalCommand).ActionType != string.Empty && (_command as BiDirectionalCommand).ActionId != 0)
                {
                    action = new ObjectKey(TypeManager.Instance[(_command as BiDirectionalCommand).ActionType], (_command as BiDirectionalCommand).ActionId);
                }
            }
            else if (_command is BiDirectionalDynamicActionCommand)
            {
                ShowDynamicControls(true);

                if ((_command as BiDirectionalDynamicActionCommand).DeviceType != string.Empty && (_command as BiDirectionalDynamicActionCommand).DeviceId != 0)
                {
                    device = new ObjectKey(TypeManager.Instance[(_command as BiDirectionalDynamicActionCommand).DeviceType], (_command as BiDirectionalDynamicActionCommand).DeviceId);
                }

                if ((_command as BiDirectionalDynamicActionCommand).ActionType != string.Empty && (_command as BiDirectionalDynamicActionCommand).ActionId != 0)
                {
                    action = new ObjectKey(TypeManager.Instance[(_command as BiDirectionalDynamicActionCommand).ActionType], (_command as BiDirectionalDynamicActionCommand).ActionId);
                }

                // variable 1 ---               
                _asciiDisplay1 = new ASCIIDisplay(KeyboardType.Action);
                // The stored variable string is loaded into a fresh display; the text box shows
                // its display string, and GetCollection rebuilds the character collection that
                // Saving and the getter later format.
                _asciiDisplay1.Add((_command as BiDirectionalDynamicActionCommand).Variable1);
                textVariable1.Text = _asciiDisplay1.GetDisplayString();
                _collection1 = _asciiDisplay1.GetCollection((_command as BiDirectionalDynamicActionCommand).Variable1);

                // The hex button is only useful when there is text to convert, so it follows
                // whether the box is empty.
                if (textVariable1.Text != "")
                {
                    buttonVariable1.Enabled = true;
                }
                else
                {
                    buttonVariable1.Enabled = false;
                }

                // variable 2  ---               
                _asciiDisplay2 = new ASCIIDisplay(KeyboardType.Action);
                _asciiDisplay2.Add((_command as BiDirectionalDynamicActionCommand).Variable2);
                textVariable2.Text = _asciiDisplay2.GetDisplayString();
                _collection2 = _asciiDisplay2.GetCollection((_command as BiDirectionalDynamicActionCommand).Variable2);

                if (textVariable2.Text != "")
                {
                    buttonVariable2.Enabled = true;
                }
                else
                {
                    buttonVariable2.Enabled = false;
                }
            }
            
            // The same assignments run for both command types, so the plain and dynamic modes
            // share this step.
            this.DeviceSelectionControl.Value = device;
            // Limits the objects offered for selection to those whose Template equals 0.
            this.DeviceSelectionControl.WhereClause = "Template = 0";

            this.ActionSelectionControl.Value = action;
            this.ActionSelectionControl.WhereClause = "Template = 0";
        }
        #endregion

        #region Dynamic Properties

        /// <summary>
        /// Per-variable character items: replaced in Load and by the hex buttons, cleared and
        /// refilled by the keyboard dialogs, and read by Saving and the dynamic getter.
        /// </summary>
        Collection<string>  _collection1 = new Collection<string>();
        Collection<string> _collection2 = new Collection<string>();
        /// <summary>
        /// Characters rejected by Saving in either variable; null unless the dynamic-action
        /// constructor ran.
        /// </summary>
        List<Char>  _illegalChars;
        
        //Variable 1 ---

        private void textVariable1_Click(object sender, EventArgs e)
        {
            // The text box is read-only, so clicking it opens the same keyboard dialog as the
            // link.
            linkVariable1_Click(sender, e);
        } 

        private void textVariable1_MouseHover(object sender, EventArgs e)
        {
            // Sets the tooltip to the box's current text so a long value can be read in full.
            this.actiontoolTip.SetToolTip((System.Windows.Forms.TextBox)sender, ((System.Windows.Forms.TextBox)sender).Text);
        }

        private void linkVariable1_Click(object sender, EventArgs e)
        {
            // A fresh keyboard window is built for every edit, starting from the text box's
            // current text.
            _keyboardView = new Keyboard(KeyboardType.Action, 2000);
            _keyboardView.InitializeComponent();

            // The keyboard is a WPF window opened from WinForms; this interop call lets it receive
            // keyboard input.
            System.Windows.Forms.Integration.ElementHost.EnableModelessKeyboardInterop(_keyboardView);

            _keyboardView.Message = textVariable1.Text;
            _keyboardView.EnableDynamicActionButtons(false);
            _keyboardView.SetFocus();

            _keyboardView.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
            // ShowDialog blocks until the keyboard closes, so the Saving check below reads the
            // final state.
            _keyboardView.ShowDialog();
                      
            // Only a saving close replaces the text and the collection; cancelling keeps both and
            // only re-evaluates the hex button.
            if (_keyboardView.Saving)
            {
                // Cleared before refilling so items from the previous edit do not remain ahead of
                // the new ones.
                _collection1.Clear();
                
                textVariable1.Text = _keyboardView.Message;

                if (textVariable1.Text != "")
                {
                    buttonVariable1.Enabled = true;
                }
                else
                {
                    buttonVariable1.Enabled = false;
                }

                // The dialog's character items, not the text, become the collection that Saving
                // and the getter format.
                foreach (string item in _keyboardView.CharCollection)
                {
                    _collection1.Add(item);
                }
               
            }
            else
            {
                if (textVariable1.Text != "")
                {
                    buttonVariable1.Enabled = true;
                }
                else
                {
                    buttonVariable1.Enabled = false;
                }
            }
        } 

        private void buttonVariable1_Click(object sender, EventArgs e)
        {
            // Re-derives the collection from the text box, replacing what the keyboard produced,
            // then shows its ASCII form in hex through the display created by Load.
            _collection1 = MessageFormat.FormatCollection(textVariable1.Text, KeyboardType.Action);

            if (_asciiDisplay1 != null)
            {
                MessageBox.Show(string.Format(Resources.HexFormat, _asciiDisplay1.GetASCII(_collection1)), Resources.HexFormatTitle,
                    MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
            }
        }
        
        // Variable 2 ---

        private void textVariable2_MouseHover(object sender, EventArgs e)
        {
            // Same tooltip behaviour as variable 1, for the second text box.
            this.actiontoolTip.SetToolTip((System.Windows.Forms.TextBox)sender, ((System.Windows.Forms.TextBox)sender).Text);
        }

        private void textVariable2_Click(object sender, EventArgs e)
        {
            // Mirrors textVariable1_Click for the second variable.
            linkVariable2_Click(sender, e);
        }
                
        private void linkVariable2_Click(object sender, EventArgs e)
        {
            // Same flow as linkVariable1_Click, but reads and writes textVariable2, _collection2
            // and buttonVariable2.
            _keyboardView = new Keyboard(KeyboardType.Action,2000);
            _keyboardView.InitializeComponent();
               
            System.Windows.Forms.Integration.ElementHost.EnableModelessKeyboardInterop(_keyboardView);

            _keyboardView.Message = textVariable2.Text;
            _keyboardView.EnableDynamicActionButtons(false);
            _keyboardView.SetFocus();

            _keyboardView.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
            _keyboardView.ShowDialog();
                       
            // A cancelled dialog leaves the second variable's text and collection unchanged.
            if (_keyboardView.Saving)
            {
                _collection2.Clear();
                
                textVariable2.Text = _keyboardView.Message;

                if (textVariable2.Text != "")
                {
                    buttonVariable2.Enabled = true;
                }
                else
                {
                    buttonVariable2.Enabled = false;
                }
                
                foreach (string item in _keyboardView.CharCollection)
                {
                    _collection2.Add(item);
                }
            }
            else
            {
                if (textVariable2.Text != "")
                {
                    buttonVariable2.Enabled = true;
                }
                else
                {
                    buttonVariable2.Enabled = false;
                }
            }
        } 

        private void buttonVariable2_Click(object sender, EventArgs e)
        {
            // Mirrors buttonVariable1_Click: the collection is rebuilt from the text before the
            // hex dialog is shown.
            _collection2 = MessageFormat.FormatCollection(textVariable2.Text, KeyboardType.Action);

            if (_asciiDisplay2 != null)
            {
                MessageBox.Show(string.Format(Resources.HexFormat, _asciiDisplay2.GetASCII(_collection2)), Resources.HexFormatTitle,
                    MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
            }
        }
        #endregion
        /// <summary>
        /// Toggles the label, text box, link and hex button of both variables together; Load calls
        /// it with false for plain commands and true for dynamic-action commands.
        /// </summary>
        private void ShowDynamicControls(bool visible)
        {   
            labelVariable1.Visible      = visible;
            textVariable1.Visible       = visible;
            linkVariable1.Visible       = visible;
            buttonVariable1.Visible     = visible;
            
            labelVariable2.Visible      = visible;
            textVariable2.Visible       = visible;
            linkVariable2.Visible       = visible;
            buttonVariable2.Visible     = visible;            
        }
    }
}
