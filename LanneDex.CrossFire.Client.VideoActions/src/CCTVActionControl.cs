/*
 * Edits a CCTV command action. The user picks a switch, which resolves a protocol whose XML
 * command list supplies a command template, and each <name> placeholder in that template becomes a
 * grid row whose Value cell holds one argument. On Load the combo gets eleven fixed actions, the
 * saved switch and command are restored, and the grid is built; picking another switch or command
 * rebuilds it. _cctvProtocol and _selectedCommandText are set by InitiazializeProtocol and
 * InitializeActionControl, in that order, and read by the CCTVCommand getter, which writes the
 * choices back into the instance given to the constructor.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.VideoActions;
using LanneDex.CrossFire.Common.VideoObjects;
using LanneDex.CrossFire.Common.VideoObjectDefinitions;
using LanneDex.CrossFire.Client.ClientResources;

namespace LanneDex.CrossFire.Client.VideoActions
{
    public class CCTVActionControl : UserControl
    {
        private CCTVCommand _action;
        /// <summary>
        /// Null when no switch is chosen, which also disables the command combo.
        /// </summary>
        private ICCTVProtocol _cctvProtocol;
        /// <summary>
        /// Template text of the selected command, control characters included; null when there is
        /// no protocol, no matching command or an empty template.
        /// </summary>
        private string _selectedCommandText;

        public CCTVActionControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The Load handler that fills the controls is attached only here, so the parameterless
        /// constructor yields an unfilled control.
        /// </summary>
        public CCTVActionControl(CCTVCommand action) : this()
        {
            if (action == null)
            {
                throw new ArgumentException("action");
            }
            _action = action;
            
            if( !DesignMode )
            {
                Load += new EventHandler(CCTVAction_Load);
            }
        }

        /// <summary>
        /// Each read writes the current selections into _action and returns that same object; the
        /// combo must have a selected item.
        /// </summary>
        public CCTVCommand CCTVCommand
        {
            get 
            {
                _action.CommandId = (comboBox.SelectedItem as CCTVCommanComboItem).CommandId;
                // With no switch selected, the switch id and type already in _action are kept.
                if (switchSelectionControl.SelectedCount != 0)
                {
                    ObjectKey switchKey = switchSelectionControl.Value as ObjectKey;
                    _action.SwitchId = (int)switchKey.Values[0];
                    _action.SwitchType = switchKey.ClassType.FullName;
                }

                string arguments = string.Empty;
                if (_selectedCommandText != null)
                {
                    _action.CurrentCommand = _selectedCommandText;
					bool controlCharsFound = false;
					// Names are taken untranslated so they match the literal <name> tokens being
					// replaced below; the grid rows hold the same names in the same order.
					string strippedCommand = CCTVUtilities.StripControlChars(_selectedCommandText,out controlCharsFound);
					ArrayList fields = GetParamterFromCommand(strippedCommand, false);
                    foreach (DataGridViewRow dgRow in dataGridView.Rows)
                    {
                        // add current row of data grid view
                        string value = dgRow.Cells[1].Value as string;
                        arguments += value;
                        // Values are joined with commas and no trailing comma, e.g. rows "1" and
                        // "5" give "1,5".
                        if (dgRow.Index != (dataGridView.Rows.Count - 1))
                        {
                            arguments += ",";
                        }
                        // The placeholder is replaced in the full template, e.g. "PAN <speed>"
                        // with value "5" becomes "PAN 5"; a null cell adds nothing to the
                        // arguments and removes the token.
                        _action.CurrentCommand = _action.CurrentCommand.Replace(
                            "<" + fields[dgRow.Index] + ">", value);
                    }
                }
                _action.Arguments = arguments;
                return _action;
            }
        }

        private void CCTVAction_Load(object sender, EventArgs e)
        {
            // Load command list
            comboBox.Items.Add(new CCTVCommanComboItem(CCTVAction.PresetCameras));                        
            comboBox.Items.Add(new CCTVCommanComboItem(CCTVAction.PointCamera));
            comboBox.Items.Add(new CCTVCommanComboItem(CCTVAction.BroadcastMessage));
            comboBox.Items.Add(new CCTVCommanComboItem(CCTVAction.MultipleCameraSwitch));
            comboBox.Items.Add(new CCTVCommanComboItem(CCTVAction.PresetMonitors));
            comboBox.Items.Add(new CCTVCommanComboItem(CCTVAction.TiltCamera));
            comboBox.Items.Add(new CCTVCommanComboItem(CCTVAction.FocusCamera));
            comboBox.Items.Add(new CCTVCommanComboItem(CCTVAction.AutoLenzApperture));
            comboBox.Items.Add(new CCTVCommanComboItem(CCTVAction.ControlExternalDevice));            
            comboBox.Items.Add(new CCTVCommanComboItem(CCTVAction.PanTiltStop));
            comboBox.Items.Add(new CCTVCommanComboItem(CCTVAction.FocusLenzApperture));

            switchSelectionControl.AcceptHandler += new EventHandler(switchSelectionControl_AcceptHandler);
            // Initialize controls
            ObjectKey switchKey = new ObjectKey(typeof(CCTVSwitch), 0);
            // A key with id 0 stands for no switch unless a saved type and id are both present.
            if (_action.SwitchType != string.Empty && _action.SwitchId != 0)
            {
                switchKey = new ObjectKey(TypeManager.Instance[_action.SwitchType], _action.SwitchId);
            }
            switchSelectionControl.Value = switchKey;
            switchSelectionControl.WhereClause = "Template != 1";

            // The protocol has to be resolved before InitializeActionControl, which returns early
            // without one.
            InitiazializeProtocol(switchKey);

            if (_action.CommandId != 0)
            {
                // CommandId is 1-based into the combo order above, e.g. CommandId 2 selects the
                // PointCamera item.
                comboBox.SelectedItem = comboBox.Items[_action.CommandId - 1];
            }
            else
            {
                comboBox.SelectedIndex = 0;
            }
            // Hooked only after the initial selection, so restoring it does not clear the saved
            // arguments that InitializeActionControl then loads into the grid.
            comboBox.SelectedIndexChanged += new EventHandler(comboBox_SelectedIndexChanged);
            InitializeActionControl();
        }

        private void switchSelectionControl_AcceptHandler(object sender, EventArgs e)
        {
            ObjectKey switchKey = switchSelectionControl.Value as ObjectKey;
            InitiazializeProtocol(switchKey);
            dataGridView.Enabled = _cctvProtocol != null;
            comboBox.Enabled = _cctvProtocol != null;
            // Arguments are not cleared here, so the saved values fill the rows of the new
            // switch's template by position.
            InitializeActionControl();
        }

        private void InitializeActionControl()
        {
            if (_cctvProtocol == null)
            {
                // No protocol, so no commands
                return;
            }

            // Clearing first means a command that is missing or has an empty template leaves no
            // rows, and the getter then stores empty arguments.
            dataGridView.Rows.Clear();
            _selectedCommandText = null;
            CCTVCommanComboItem commandItem = comboBox.SelectedItem as CCTVCommanComboItem;
            // Parse commands
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            doc.LoadXml(_cctvProtocol.Commands);
            foreach (System.Xml.XmlNode commandNode in doc.DocumentElement.ChildNodes)
            {
                // Each command node keeps its id in its last child and its template in its second
                // child.
                if (commandNode.LastChild.InnerText == commandItem.CommandId.ToString())
                {
                    // Found command
                    if( commandNode.ChildNodes[1].InnerText.Length == 0 )
                    {
                        // Command has no value, ignore it
                        break;
                    }
                    _selectedCommandText = commandNode.ChildNodes[1].InnerText;
					bool controlCharsFound = false;
					string strippedCommand = CCTVUtilities.StripControlChars(_selectedCommandText, out controlCharsFound);
					ArrayList fields = GetParamterFromCommand(strippedCommand, true);
					// Starts as one null per field; saved arguments replace it by position, extra
					// values are ignored and missing ones leave empty cells.
					string[] valueList = new string[fields.Count];
                    if (_action.Arguments != null && _action.Arguments.Length > 0)
                    {
                        valueList = _action.Arguments.Split(',');
                    }
                    for (int i = 0; i < fields.Count; i++)
                    {
                        int newRowIndex = dataGridView.Rows.Add();
                        DataGridViewRow dgRow = dataGridView.Rows[newRowIndex];
                        // Cell 0 shows the translated name; the getter reads the value from cell
                        // 1.
                        dgRow.Tag = fields[i];
                        dgRow.Cells[0].Value = fields[i].ToString();
                        dgRow.Cells[1].Value = i < valueList.Length ? valueList[i] : null;
                    }
                    break;
                }
            }
        }

        private void comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A different command starts with blank values rather than the previous command's
            // arguments.
            _action.Arguments = string.Empty;            
            InitializeActionControl();
        }

        private void InitiazializeProtocol(ObjectKey switchKey)
        {
            // The first key value 0 means no switch was selected.
            if (switchKey == null || (int)switchKey.Values[0] == 0)
            {
                _cctvProtocol = null;
            }
            else
            {
                // The switch's Protocol reference is looked up in a second server call to obtain
                // the command list.
                ICCTVSwitch cctvSwitch = DataUtilities.Downcast<ICCTVSwitch>(ClientServerConnection.Instance.FindObject(switchKey));
                if (cctvSwitch != null)
                {
                    _cctvProtocol = ClientServerConnection.Instance.FindObject(cctvSwitch.Protocol) as ICCTVProtocol;
                }
            }
            comboBox.Enabled = (_cctvProtocol != null);
        }

        
        /// <summary>
        /// Returns placeholder names in template order, duplicates kept. "PAN
        /// &lt;speed&gt;,&lt;tilt&gt;" splits on '&lt;' into "PAN ", "speed&gt;," and "tilt&gt;";
        /// segments without '&gt;' are skipped, giving "speed" and "tilt". With translate set, each
        /// name is looked up as a resource id, and a result containing '*' counts as a failed
        /// lookup, so the raw name is kept.
        /// </summary>
        private ArrayList GetParamterFromCommand(string command, bool translate)
        {
            //Parse the command. Find the "<" keys and get their index in the command.
            //Then get the text between the <> chars and add them to the arraylist
            string [] fieldsFound = command.Split('<');
            ArrayList resultArray = new ArrayList(fieldsFound.Length);
            foreach (string data in fieldsFound)
            {
                if (data.IndexOf('>') != -1)
                {
                    string arg = data.Substring(0, data.IndexOf('>'));
                    string argTr = arg;
                    if (translate == true)
                    {
                        argTr = ResourceMgr.GetStringFromResourceId(arg);
                        // failed to translate
                        if (argTr.IndexOf('*') != -1)
                        {
                            argTr = arg;
                        }
                    }
                    resultArray.Add(argTr);
                }
            }
            return resultArray;
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer's component container before the base cleanup.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ComboBox comboBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridView dataGridView;
        private SelectionControl switchSelectionControl;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Read-only column holding parameter names; the editable Value column beside it is the one
        /// the getter reads.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn Parameter;
        private System.Windows.Forms.DataGridViewTextBoxColumn Value;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LanneDex.CrossFire.Client.VideoActions.CCTVActionControl));
			this.comboBox = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.dataGridView = new System.Windows.Forms.DataGridView();
			this.Parameter = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Value = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.label2 = new System.Windows.Forms.Label();
			this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.switchSelectionControl = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
			this.SuspendLayout();
			// 
			// comboBox
			// 
			resources.ApplyResources(this.comboBox, "comboBox");
			this.comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox.FormattingEnabled = true;
			this.comboBox.Name = "comboBox";
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// dataGridView
			// 
			this.dataGridView.AllowUserToAddRows = false;
			this.dataGridView.AllowUserToDeleteRows = false;
			this.dataGridView.AllowUserToResizeColumns = false;
			this.dataGridView.AllowUserToResizeRows = false;
			resources.ApplyResources(this.dataGridView, "dataGridView");
			this.dataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Parameter,
            this.Value});
			this.dataGridView.Name = "dataGridView";
			this.dataGridView.RowHeadersVisible = false;
			this.dataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			// 
			// Parameter
			// 
			resources.ApplyResources(this.Parameter, "Parameter");
			this.Parameter.Name = "Parameter";
			this.Parameter.ReadOnly = true;
			// 
			// Value
			// 
			resources.ApplyResources(this.Value, "Value");
			this.Value.Name = "Value";
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// dataGridViewTextBoxColumn1
			// 
			resources.ApplyResources(this.dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
			this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
			this.dataGridViewTextBoxColumn1.ReadOnly = true;
			// 
			// dataGridViewTextBoxColumn2
			// 
			resources.ApplyResources(this.dataGridViewTextBoxColumn2, "dataGridViewTextBoxColumn2");
			this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
			// 
			// switchSelectionControl
			// 
			resources.ApplyResources(this.switchSelectionControl, "switchSelectionControl");
			this.switchSelectionControl.MinimumSize = new System.Drawing.Size(0, 22);
			this.switchSelectionControl.Name = "switchSelectionControl";
			this.switchSelectionControl.ReadOnly = false;
			this.switchSelectionControl.SelectionColumns = null;
			this.switchSelectionControl.ValidPropertyList = new string[0];
			// 
			// CCTVActionControl
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.label2);
			this.Controls.Add(this.switchSelectionControl);
			this.Controls.Add(this.dataGridView);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.comboBox);
			this.Name = "CCTVActionControl";
			((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
			this.ResumeLayout(false);

        }
        #endregion
    }
}
