/*
 * Edits a CommPort in a tabbed WinForms control with an IP address text box and a node address
 * combo box. Assigning DataObject binds the object, keeps it as the CommPort under edit and
 * rebuilds the combo list from the port's free addresses merged with its current address. The host
 * calls Saving before a save. For a template port the node address is reset to 0; otherwise the
 * node address is checked, then the IP address's format and uniqueness, and any failure selects
 * the General tab, shows an error and sets Cancel. DataObject must be assigned before Load and
 * Saving, since both read the CommPort it stores.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.NextGen.Common.LogMessageFormats;

namespace LanneDex.NextGen.Client.ClientComponents.CommPortComponent
{
    /// <summary>
    /// Hands its error, binding, help and tooltip components and its tab control to the host
    /// through properties, and receives Saving, Saved and Canceled calls from it.
    /// </summary>
    public class CommPortEditControl : UserControl, IClientComponentControlBuilder, IClientComponentControlEvents
    {
        ///<summary>Trace switch for this component.</summary>
        private static readonly TraceSwitch _traceSwitch = new TraceSwitch("CommPortComponent", "CommPortEdit Trace Switch");

        ///<summary>The CommPort data object being edited.</summary>
        private CommPort _commPort;

        ///<summary>The data object bound to this control.</summary>
        private IDataServiceObject _dataObject;

        /// <summary>
        /// contains the node addresses the port can be assigned to
        /// </summary>
        int[] availableAddresses;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Constructor
        /// </summary>
        public CommPortEditControl()
        {
            Utilities.XFTrace(_traceSwitch, TraceLevel.Verbose, "In CommPortEditControl constructor");

            // Child controls are built before the Load handler is attached; the handler reads
            // _commPort, so DataObject has to be assigned before the control is first loaded.
            InitializeComponent();    
            Load += CommPortEditControl_Load;
        }
        
        #region IClientComponentControlBuilder Members

        /// <summary>
        /// Gets the namespace within the help file.
        /// </summary>
        /// <value>The help name space.</value>
        public string HelpNameSpace
        {
            get
            {
                // Passes the relative help file path to Utility.GetHelpNameSpace and returns its
                // result on every read.
                return Utility.GetHelpNameSpace(@"help\MainHelp.chm");
            }
        }

        /// <summary>
        /// Gets the topic that is shown from the help file.
        /// </summary>
        /// <value>The help key word.</value>
        public string HelpKeyWord
        { 
            get
            {
                // Topic path inside Hardware.chm; it is a fixed string and does not depend on the
                // edited port.
                return ("Hardware.chm::/" + "Comm_Port_ISC.htm");
            } 
        }

        /// <summary>
        /// Get or set database server object for storing the comm port data.
        /// </summary>
        public IDataServiceObject DataObject
        {
            get
            {
                return _dataObject;
            }
            set
            {
                Utilities.XFTrace(_traceSwitch, TraceLevel.Verbose, "New CommPort DataObject Set");

                _dataObject = value;
                // The binding source gets the new object first, so the IP text box binding points
                // at it before ResetDataObject runs.
                CommPortBindingSource.DataSource = value;
                 // Kept as CommPort for the typed reads in ResetDataObject, Saving and Load;
                 // ResetDataObject reads it straight after.
                 _commPort = _dataObject as CommPort;

                ResetDataObject();
            }
        }
            
        /// <summary>
        /// Link the form error provider.
        /// </summary>
        public ErrorProvider ComponentErrorProvider
        {
           get
           {
                return CommPortErrorProvider;
            }
        }

        /// <summary>
        /// Link the form binding source.
        /// </summary>
        public BindingSource ComponentBindingSource
        {
            get {return CommPortBindingSource;}
        }

        public HelpProvider ComponentHelpProvider
        {
            get { return CommPortHelpProvider; }
        }

        public ToolTip ComponentToolTip
        {
            get { return CommPortToolTip; }
        }

        public ClientComponentFormBehavior Behavior
        {
            get
            {
                // A new behaviour object is created on each read, so changes a caller makes to it
                // are not kept by this control.
                ClientComponentFormBehavior b = new ClientComponentFormBehavior();
                b.EnabledCheckBoxEnabled = false;
                b.PartitionEnabled = true;
                return b;
            }
        }

        /// <summary>
        /// Received saved notification and propagated if necessary to controls on this representation.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="args">The <see cref="SaveObjectEventArgs"/> instance containing the event data.</param>
        public void Saved(object sender, SaveObjectEventArgs args)
        {
        }

        /// <summary>
        /// Received saving notification and propogated if necessary to controls on this representation.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="args">The <see cref="SaveObjectEventArgs"/> instance containing the event data.</param>
        public void Saving(object sender, SaveObjectEventArgs args)
        {
            if (sender == null)
            {
                // Rejects a missing sender or args before any error or object state is touched.
                throw new ArgumentNullException("sender");
            }
            if (args == null)
            {
                throw new ArgumentNullException("args");
            }

            // Clears any IP error left from an earlier save attempt, for template and non-template
            // ports alike.
            textBoxIPAddr.FormErrorProvider.SetError(textBoxIPAddr, null);

            //reset port address to default value for template
            if (_commPort.Template)
            {
                // A template keeps no real node address; 0 is stored and none of the checks below
                // run for it.
                _commPort.NodeAddress = 0;
            }

            if (!_commPort.Template)
            {
                // clear error provider
                if (textBoxIPAddr.FormErrorProvider != null)
                {
                    textBoxIPAddr.FormErrorProvider.SetError(textBoxIPAddr, String.Empty);
                }

                // The node check runs first and writes the parsed value into NodeAddress when it
                // is in range.
                ValidateISCNode(sender, args);

            // A failed node check stops here, so the IP checks do not add a second error in the
            // same pass.
            if (args.CancelArgs.Cancel)
            {
                return;
            }

                // IP should pass regex already, but check here again
            if (!Validation.VerifyIPAddress(_commPort.IPAddress))
            {
                // The check reads IPAddress from the object, not the text box; the text box
                // binding uses DataSourceUpdateMode.Never, so that binding does not write edits
                // back by itself.
                formTabControl.SelectedTab = tabPageGeneral;
                textBoxIPAddr.FormErrorProvider.SetError(textBoxIPAddr, Properties.Resources.BadIPAddress);
                textBoxIPAddr.Focus();
                args.CancelArgs.Cancel = true;
                return;
            }

            // check if duplicate ip
            if (!Validation.VerifyIPAddressUnique(_commPort.IPAddress, _commPort.ObjectID))
            {
                // Uniqueness is checked with the port's ObjectID alongside the address; failure
                // shows the duplicate message, moves focus and cancels, and this is the last
                // check.
                formTabControl.SelectedTab = tabPageGeneral;
                textBoxIPAddr.FormErrorProvider.SetError(textBoxIPAddr, Properties.Resources.DuplicateIPAddress);
                textBoxIPAddr.Focus();
                args.CancelArgs.Cancel = true;
            }
        }
        }

        /// <summary>
        /// Receives the Canceled notification
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="args">The arguments that contain the Canceled notification.</param>
        public void Canceled(object sender, EventArgs args)
        {
        }

        #endregion

        /// <summary>
        /// checks if ip address is valid and set errors appropriately
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void ValidateIPAddress(object sender, SaveObjectEventArgs args)
        {
            // clear error provider
            if (textBoxIPAddr.FormErrorProvider != null)
            {
                textBoxIPAddr.FormErrorProvider.SetError(textBoxIPAddr, String.Empty);
            }

            // Empty text, or text that fails VerifyIPAddress, cancels the save and moves focus to
            // the text box.
            if (String.IsNullOrEmpty(textBoxIPAddr.Text) || !Validation.VerifyIPAddress(textBoxIPAddr.Text))
            {
                formTabControl.SelectedTab = tabPageGeneral;
                textBoxIPAddr.FormErrorProvider.SetError(textBoxIPAddr, Properties.Resources.BadIPAddress);
                textBoxIPAddr.Focus();
                args.CancelArgs.Cancel = true;
            }
            else
            {
                textBoxIPAddr.FormErrorProvider.SetError(textBoxIPAddr, String.Empty);
                // Setting Cancel to false here also clears a cancel set by any earlier check on
                // the same args.
                args.CancelArgs.Cancel = false;
            }
        }

        /// <summary>
        /// Validates the ISC node.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="args">The <see cref="SaveObjectEventArgs"/> instance containing the event data.</param>
        private void ValidateISCNode(object sender, SaveObjectEventArgs args)
        {
            try
            {
                //  clear error provider
                comboBoxNodeId.FormErrorProvider.SetError(comboBoxNodeId, string.Empty);
                // Parses with the current culture; empty text gives FormatException, a value past
                // int range gives OverflowException and null gives ArgumentNullException, and all
                // three are handled below with the same error.
                int nodeID = int.Parse(comboBoxNodeId.Text, System.Globalization.CultureInfo.CurrentCulture);


                // The accepted range is 257 to 999 inclusive: "256" and "1000" are rejected, while
                // "257" is stored into NodeAddress.
                if ((nodeID < 257) || (nodeID > 999))
                {
                    // Unlike the IP checks, focus is not moved to the combo box; only the tab and
                    // the error change.
                    formTabControl.SelectedTab = tabPageGeneral;
                    comboBoxNodeId.FormErrorProvider.SetError(comboBoxNodeId, Properties.Resources.InvalidNodeAddress);
                    args.CancelArgs.Cancel = true;
                }
                else
                {
                    _commPort.NodeAddress = nodeID;
                }
            }
            catch (ArgumentException)
            {
                formTabControl.SelectedTab = tabPageGeneral;
                comboBoxNodeId.FormErrorProvider.SetError(comboBoxNodeId, Properties.Resources.InvalidNodeAddress);
                args.CancelArgs.Cancel = true;
            }
            catch (FormatException)
            {
                formTabControl.SelectedTab = tabPageGeneral;
                comboBoxNodeId.FormErrorProvider.SetError(comboBoxNodeId, Properties.Resources.InvalidNodeAddress);
                args.CancelArgs.Cancel = true;
            }
            catch (OverflowException)
            {
                formTabControl.SelectedTab = tabPageGeneral;
                comboBoxNodeId.FormErrorProvider.SetError(comboBoxNodeId, Properties.Resources.InvalidNodeAddress);
                args.CancelArgs.Cancel = true;
            }
        }

        /// <summary>
        /// Gets the tab control from this control in order to allow status tabs to be added if needs be by the calling app.
        /// </summary>
        /// <value></value>
        public TabControl CrossfireControlTabControl
        {
            get
            {
                // Returned as the live instance, so tabs a caller adds appear in this control.
                return formTabControl;
            }
        }

        #region Protected Methods

        /// <summary>
        /// invalidated method
        /// </summary>
        /// <param name="e"></param>
        protected override void OnInvalidated(InvalidateEventArgs e)
        {
        }

        #endregion

        #region Private Methods
        /// <summary>
        /// CommPort data object reset to cope with template choices.
        /// </summary>
        private void ResetDataObject()
        {
            Utilities.XFTrace(_traceSwitch, TraceLevel.Verbose, "In CommPort.ResetDataObject");
            // For a template port the combo list is left untouched; Load later disables the combo
            // for it.
            if (_commPort.Template)
            {
            }
            else
            {
                // getting port addresses
                availableAddresses = _commPort.AvailableAddresses;
                
                if (_commPort.State == ObjectState.New)
                {
                    // For a new port the free addresses are listed here first, then the list is
                    // rebuilt by the merge below, which runs for every non-template port.
                    for (int i = 0; i < availableAddresses.Length; ++i)
                    {
                        comboBoxNodeId.Items.Add(availableAddresses[i]);
                    }

                    // A new port takes the first free address as its default; being equal to an
                    // entry, it adds nothing extra in the merge below.
                    _commPort.NodeAddress = availableAddresses[0];
                    if (comboBoxNodeId != null)
                    {
                        comboBoxNodeId.Text = _commPort.NodeAddress.ToString();
                    }

                    // clear error provider
                    if (textBoxIPAddr != null && textBoxIPAddr.FormErrorProvider != null)
                    {
                        textBoxIPAddr.FormErrorProvider.Clear();
                    }
                }

                // Rebuilds the list as the free addresses plus the current NodeAddress in its
                // sorted place, assuming availableAddresses is ascending; a NodeAddress equal to a
                // free address is not listed twice.
                comboBoxNodeId.Items.Clear();
                bool node = false;
            
                 // An address below every free address goes first, and node records that it is
                 // already listed.
                 if (_commPort.NodeAddress < availableAddresses[0])
                 {
                      comboBoxNodeId.Items.Add(_commPort.NodeAddress);
                      node = true;
                 }

                int lastIndex = availableAddresses.Length - 1;

                for (int i = 0; i < availableAddresses.Length; ++i)
                {
                    comboBoxNodeId.Items.Add(availableAddresses[i]);

                    // Inserts the current address right after the free address it follows.
                    // Example: free {258, 260, 262} with NodeAddress 261 gives 258, 260, 261, 262.
                    if ((!node) && (i < lastIndex) && (availableAddresses[i] < _commPort.NodeAddress) && (availableAddresses[i + 1] > _commPort.NodeAddress))
                    {
                        comboBoxNodeId.Items.Add(_commPort.NodeAddress);
                        node = true;
                    }
                }

                // An address above every free address is appended; it cannot have been added
                // earlier because it is neither below the first entry nor between two entries.
                if (_commPort.NodeAddress > availableAddresses[availableAddresses.Length - 1])
                {
                     comboBoxNodeId.Items.Add(_commPort.NodeAddress);
                }

                // Set after the list is built, so this DropDownList combo has an item matching the
                // text.
                comboBoxNodeId.Text = _commPort.NodeAddress.ToString();
            }
        }


        /// <summary>
        /// The comm port edit control load.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void CommPortEditControl_Load(object sender, EventArgs e)
        {
            // Check for the RightToLeft LayoutMode.
            Control parent = this;
            // Walks up the parent chain to the first control whose RightToLeft is set explicitly
            // rather than inherited.
            while (parent.RightToLeft == RightToLeft.Inherit)
            {
                parent = parent.Parent;
            }

            // if a template clear the dataBinding and reset to a default value
            if (_commPort.Template)
            {
                // A template port has no node address: the combo is unbound, emptied and disabled,
                // and IP validation on the text box is switched off.
                comboBoxNodeId.DataBindings.Clear();
                comboBoxNodeId.Text = string.Empty;
                comboBoxNodeId.Enabled = false;

                textBoxIPAddr.ValidateIPAddress = false;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">Whether the object is disposing.</param>
        protected override void Dispose(bool disposing)
        {
            Utilities.XFTrace(_traceSwitch, TraceLevel.Verbose, "In CommPortEditControl Dispose");

            // components holds the binding source, error provider and tooltip created with it; the
            // help provider is not added to it.
            if (disposing && (components != null))
            {
                components.Dispose();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CommPortEditControl));
            this.leftToolStripPanel = new System.Windows.Forms.ToolStripPanel();
            this.rightToolStripPanel = new System.Windows.Forms.ToolStripPanel();
            this.topToolStripPanel = new System.Windows.Forms.ToolStripPanel();
            this.bottomToolStripPanel = new System.Windows.Forms.ToolStripPanel();
            this.formTabControl = new System.Windows.Forms.TabControl();
            this.tabPageGeneral = new System.Windows.Forms.TabPage();
            this.gbxIPAddress = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.textBoxIPAddr = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.CommPortBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.label3 = new System.Windows.Forms.Label();
            this.gbxISCNode = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.comboBoxNodeId = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox();
            this.CommPortErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.CommPortHelpProvider = new System.Windows.Forms.HelpProvider();
            this.CommPortToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.formTabControl.SuspendLayout();
            this.tabPageGeneral.SuspendLayout();
            this.gbxIPAddress.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CommPortBindingSource)).BeginInit();
            this.gbxISCNode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CommPortErrorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // leftToolStripPanel
            // 
            resources.ApplyResources(this.leftToolStripPanel, "leftToolStripPanel");
            this.leftToolStripPanel.Name = "leftToolStripPanel";
            this.leftToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.leftToolStripPanel.RowMargin = new System.Windows.Forms.Padding(0);
            // 
            // rightToolStripPanel
            // 
            resources.ApplyResources(this.rightToolStripPanel, "rightToolStripPanel");
            this.rightToolStripPanel.Name = "rightToolStripPanel";
            this.rightToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.rightToolStripPanel.RowMargin = new System.Windows.Forms.Padding(0);
            // 
            // topToolStripPanel
            // 
            resources.ApplyResources(this.topToolStripPanel, "topToolStripPanel");
            this.topToolStripPanel.Name = "topToolStripPanel";
            this.topToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.topToolStripPanel.RowMargin = new System.Windows.Forms.Padding(0);
            // 
            // bottomToolStripPanel
            // 
            resources.ApplyResources(this.bottomToolStripPanel, "bottomToolStripPanel");
            this.bottomToolStripPanel.Name = "bottomToolStripPanel";
            this.bottomToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.bottomToolStripPanel.RowMargin = new System.Windows.Forms.Padding(0);
            // 
            // formTabControl
            // 
            this.formTabControl.Controls.Add(this.tabPageGeneral);
            resources.ApplyResources(this.formTabControl, "formTabControl");
            this.formTabControl.Name = "formTabControl";
            this.formTabControl.SelectedIndex = 0;
            // 
            // tabPageGeneral
            // 
            this.tabPageGeneral.Controls.Add(this.gbxIPAddress);
            this.tabPageGeneral.Controls.Add(this.gbxISCNode);
            resources.ApplyResources(this.tabPageGeneral, "tabPageGeneral");
            this.tabPageGeneral.Name = "tabPageGeneral";
            this.CommPortHelpProvider.SetShowHelp(this.tabPageGeneral, ((bool)(resources.GetObject("tabPageGeneral.ShowHelp"))));
            this.tabPageGeneral.UseVisualStyleBackColor = true;
            // 
            // gbxIPAddress
            // 
            this.gbxIPAddress.Controls.Add(this.textBoxIPAddr);
            this.gbxIPAddress.Controls.Add(this.label3);
            this.gbxIPAddress.ExtValue = 0;
            resources.ApplyResources(this.gbxIPAddress, "gbxIPAddress");
            this.gbxIPAddress.Name = "gbxIPAddress";
            this.CommPortHelpProvider.SetShowHelp(this.gbxIPAddress, ((bool)(resources.GetObject("gbxIPAddress.ShowHelp"))));
            this.gbxIPAddress.TabStop = false;
            // 
            // textBoxIPAddr
            // 
            this.textBoxIPAddr.ControlChanged = true;
            this.textBoxIPAddr.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.CommPortBindingSource, "IPAddress", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            resources.ApplyResources(this.textBoxIPAddr, "textBoxIPAddr");
            this.textBoxIPAddr.Name = "textBoxIPAddr";
            this.CommPortToolTip.SetToolTip(this.textBoxIPAddr, resources.GetString("textBoxIPAddr.ToolTip"));
            // 
            // CommPortBindingSource
            // 
            this.CommPortBindingSource.DataSource = typeof(LanneDex.NextGen.Common.SecurityObjects.CommPort);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // gbxISCNode
            // 
            this.gbxISCNode.Controls.Add(this.label5);
            this.gbxISCNode.Controls.Add(this.comboBoxNodeId);
            resources.ApplyResources(this.gbxISCNode, "gbxISCNode");
            this.gbxISCNode.Name = "gbxISCNode";
            this.CommPortHelpProvider.SetShowHelp(this.gbxISCNode, ((bool)(resources.GetObject("gbxISCNode.ShowHelp"))));
            this.gbxISCNode.TabStop = false;
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // comboBoxNodeId
            // 
            this.comboBoxNodeId.AutoSetDropDownWidth = true;
            this.comboBoxNodeId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxNodeId.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxNodeId, "comboBoxNodeId");
            this.comboBoxNodeId.Name = "comboBoxNodeId";
            this.CommPortToolTip.SetToolTip(this.comboBoxNodeId, resources.GetString("comboBoxNodeId.ToolTip"));
            // 
            // CommPortErrorProvider
            // 
            this.CommPortErrorProvider.ContainerControl = this;
            // 
            // CommPortEditControl
            // 
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.formTabControl);
            this.Controls.Add(this.leftToolStripPanel);
            this.Controls.Add(this.rightToolStripPanel);
            this.Controls.Add(this.topToolStripPanel);
            this.Controls.Add(this.bottomToolStripPanel);
            this.Name = "CommPortEditControl";
            this.CommPortHelpProvider.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            resources.ApplyResources(this, "$this");
            this.formTabControl.ResumeLayout(false);
            this.tabPageGeneral.ResumeLayout(false);
            this.gbxIPAddress.ResumeLayout(false);
            this.gbxIPAddress.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CommPortBindingSource)).EndInit();
            this.gbxISCNode.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.CommPortErrorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.ToolStripPanel leftToolStripPanel;
        private System.Windows.Forms.ToolStripPanel rightToolStripPanel;
        private System.Windows.Forms.ToolStripPanel topToolStripPanel;
        private System.Windows.Forms.ToolStripPanel bottomToolStripPanel;
        private System.Windows.Forms.TabControl formTabControl;
        private System.Windows.Forms.TabPage tabPageGeneral;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox gbxIPAddress;
        /// <summary>
        /// Bound one way to IPAddress; Saving checks the object's value rather than this text.
        /// </summary>
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox textBoxIPAddr;
        /// <summary>
        /// Starts with the CommPort type as its design-time schema; the DataObject setter replaces
        /// it with the edited instance.
        /// </summary>
        private System.Windows.Forms.BindingSource CommPortBindingSource;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox gbxISCNode;
        private System.Windows.Forms.Label label5;
        /// <summary>
        /// DropDownList style limits the choice to listed items, which ResetDataObject fills for
        /// non-template ports.
        /// </summary>
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox comboBoxNodeId;
        private System.Windows.Forms.ErrorProvider CommPortErrorProvider;
        private System.Windows.Forms.HelpProvider CommPortHelpProvider;
        private System.Windows.Forms.ToolTip CommPortToolTip;
    }
}
