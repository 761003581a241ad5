/*
 * Edits one door service router through a tabbed form. Assigning DataObject points
 * DSRBindingSource at the object, so the IP, port and poll-period fields and the two read-only
 * status boxes all read and write that object. The Load handler runs after that assignment and
 * either drops the Triggers tab for a template or builds the action grid, locking IP and port
 * while the router is enabled. Saving checks the triggers first and the port second, and cancels
 * through CancelArgs on the first failure. DataObject must be set before Load and before
 * HelpKeyWord is read.
 */
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Client.NavigationFramework;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.AssaAbloyObjects;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using TextBox = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox;
using NumericUpDown = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown;

namespace LanneDex.NextGen.Client.AssaAbloyClient
{
    public partial class DSREditControl : System.Windows.Forms.UserControl, IClientComponentControlBuilder, 
        IClientComponentControlEvents, ISupportedCommonTabs
    {
        /// <summary>
        /// Null until DataObject is set, and also null when the assigned value is not a
        /// DoorServiceRouter; Load and Saving both return early in that case.
        /// </summary>
        private DoorServiceRouter _doorServiceRouter;
        /// <summary>
        /// Built once by LoadDSRTriggers and never for a template, so it can still be null when
        /// ValidateTriggers passes it on.
        /// </summary>
        private ActionControl _triggers;
        /// <summary>
        /// Static, so every instance shares one switch; it gates the verbose trace written in the
        /// DataObject setter.
        /// </summary>
        private static TraceSwitch _traceSwitch =
            new TraceSwitch("AssaAbloyServerComponent", "DSR EditControl Trace Switch");

        #region UI Components

        private ErrorProvider DSRErrorProvider;
        private HelpProvider DSRHelpProvider;

        /// <summary>
        /// Relative path that HelpNameSpace hands to Utility.GetHelpNameSpace.
        /// </summary>
        private const string helpFile = @"help\AssaAbloyIntegration.chm";
        private ToolTip DSRToolTip;
        private TabControl tabControlDoorServiceRouter;
        private TabPage tabPageGeneral;
        private TabPage tabPageTriggers;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private TextBox textboxIP;
        private Label label7;
        private Label labelDSRStatus;
        private NumericUpDown numPollPeriod;
        private Label label3;
        private TextBox textBoxPort;
        private Label label8;
        private System.Windows.Forms.GroupBox groupBoxTriggers;
        private BindingSource DSRBindingSource;
        /// <summary>
        /// Uses DSRBindingSource as its data source in InitializeComponent; every text and numeric
        /// binding here goes to DSRBindingSource itself.
        /// </summary>
        private System.Windows.Forms.BindingSource doorServiceRouterBindingSource;
        private System.Windows.Forms.Label labelDSRDownloadStatus;
        private TextBox textBoxDownloadStatus;
        private TextBox textBoxStatus;
        private System.ComponentModel.IContainer components;

        #endregion

        /// <summary>
        /// The Load handler is not attached in design mode, so the designer never runs the trigger
        /// setup that needs a data object.
        /// </summary>
        public DSREditControl()
        {
            // This call is required by the Windows.Forms Designer.
            this.InitializeComponent();

            if (this.DesignMode)
                return;

            Load += DSREditControl_Load;
        }

        #region Control Interface

        public string HelpNameSpace
        {
            get
            {
                return Utility.GetHelpNameSpace(helpFile);
            }
        }

        public string HelpKeyWord
        {
            get
            {
                // Reads _doorServiceRouter without a null check, so it needs DataObject to have
                // been set.
                if (!_doorServiceRouter.Template)
                {
                    return "/BookElements/ConfigDSR.htm";
                }
                return "/BookElements/DSRTemplate.htm";
            }
        }

        public ErrorProvider ComponentErrorProvider
        {
            get
            {
                return DSRErrorProvider;
            }
        }

        public HelpProvider ComponentHelpProvider
        {
            get
            {
                return DSRHelpProvider;
            }
        }

        public BindingSource ComponentBindingSource
        {
            get
            {
                return this.DSRBindingSource;
            }
        }

        public ToolTip ComponentToolTip
        {
            get
            {
                return DSRToolTip;
            }
        }

        /// <summary>
        /// A new behaviour object is built on each read, with partitions enabled.
        /// </summary>
        public ClientComponentFormBehavior Behavior
        {
            get
            {
                ClientComponentFormBehavior behavior = new ClientComponentFormBehavior();
                behavior.PartitionEnabled = true;

                return behavior;
            }
        }

        public IDataServiceObject DataObject
        {
            get
            {
                return _doorServiceRouter;
            }
            set
            {
                Utilities.XFTrace(_traceSwitch, TraceLevel.Verbose, "New DSR DataObject Set");

                // On reassignment, FolderID is copied from the current router to the incoming
                // object so its folder placement is kept. The cast means the incoming value must
                // implement IDoorServiceRouter.
                if (_doorServiceRouter != null)
                {
                    ((IDoorServiceRouter)value).FolderID = ((IDoorServiceRouter)_doorServiceRouter).FolderID;
                }

                // The `as` cast leaves the field null for any other type, while the next line
                // still binds the controls to the value.
                _doorServiceRouter = value as DoorServiceRouter;
                // Replacing DataSource rebinds IPAddress, PortNumber, PollPeriod, Status and
                // DSRDownloadStatus to the new object in one step.
                this.DSRBindingSource.DataSource = value;

                // Templates cannot be edited here: the user is told, and the hosting parent is
                // disposed.
                if (_doorServiceRouter != null && _doorServiceRouter.Template)
                {
                    // A null resource string is shown as empty text.
                    MessageBox.Show(Properties.Resources.TemplateIsNotSupported ?? "", Properties.Resources.Information, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // Parent is used without a check, so the control must already be hosted when a
                    // template is assigned.
                    Parent.Dispose();
                }
            }
        }

        #endregion

        /// <summary>
        /// Marks the error on the control, moves to the tab that holds it, focuses it and cancels
        /// the pending operation. A null control leaves the operation uncancelled.
        /// </summary>
        private void SetUIErrorMessageForATextBoxControl(TextBox control, string errorMessage, CancelEventArgs args, TabPage tabPage)
        {
            if (control == null)
            {
                return;
            }

            // The error goes to the text box's own FormErrorProvider, not to DSRErrorProvider
            // directly.
            control.FormErrorProvider.SetError(control, errorMessage);

            if (tabControlDoorServiceRouter.SelectedTab != tabPage)
            {
                // IndexOf assumes the page is still in the tab collection; for a removed page it
                // returns -1.
                tabControlDoorServiceRouter.SelectedIndex = tabControlDoorServiceRouter.TabPages.IndexOf(tabPage);
            }

            control.Focus();
            // Cancelling here stops the save that raised Saving.
            args.Cancel = true;
        }

        #region IClientComponentControlEvents Implementation

        public void Saved(object sender, SaveObjectEventArgs args)
        {

        }

        /// <summary>
        /// The triggers are checked first so their tab is shown in preference to a port error. An
        /// empty port cancels the save with the out-of-range message.
        /// </summary>
        public void Saving(object sender, SaveObjectEventArgs args)
        {
            // With no router the save goes ahead without any validation.
            if (_doorServiceRouter == null)
            {
                return;
            }

            if (!ValidateTriggers())
            {
                // Only the tab is switched here; unlike a port error, no control is given focus.
                tabControlDoorServiceRouter.SelectedTab = tabPageTriggers;
                args.CancelArgs.Cancel = true;
                return;
            }

            // Only an empty port is caught; the text is not parsed or range-checked at this point.
            if (String.IsNullOrEmpty(textBoxPort.Text))
            {
                SetUIErrorMessageForATextBoxControl(textBoxPort, Properties.Resources.DSRPortOutOfRange, args.CancelArgs, tabPageGeneral);
            }
        }

        public void Canceled(object sender, EventArgs args)
        {
        }

        #endregion

        #region Implements ISupportedCommonTabs interface

        public ICommonTab[] CommonTabs
        {
            get
            {
                // Each read returns a new array holding one state-images page.
                return new ICommonTab[] { new StateImagesPage() };
            }
        }

        #endregion

        public System.Windows.Forms.TabControl CrossfireControlTabControl
        {
            get
            {
                // The same tab control whose pages SetUIErrorMessageForATextBoxControl selects and
                // LoadTemplateEditor removes.
                return tabControlDoorServiceRouter;
            }
        }

        private void DSREditControl_Load(object sender, EventArgs e)
        {
            // Without a router (DataObject not set yet, or not a router) the tabs are left as they
            // are and no triggers are built.
            if (_doorServiceRouter == null)
            {
                return;
            }
            // A template also leaves _triggers null and skips the IP and port lock below.
            if (_doorServiceRouter.Template)
            {
                LoadTemplateEditor();
                return;
            }
            LoadDSRTriggers();

            // IP and port can only be edited while the router is disabled.
            this.textboxIP.Enabled = !_doorServiceRouter.Enabled;
            // Re-evaluated only on Load, so a change to Enabled after loading does not update
            // these fields.
            this.textBoxPort.Enabled = !_doorServiceRouter.Enabled;
        }

        private void LoadDSRTriggers()
        {
            // Guards against adding a second action grid if Load runs again.
            if (this._triggers != null)
            {
                return;
            }

            // Fills the triggers group box, which sits on the Triggers tab.
            _triggers = new ActionControl { Dock = DockStyle.Fill };
            _triggers.ActionFilterType = LanneDex.CrossFire.Common.Actions.ActionFilterTypes.AllActions;
            _triggers.EnablePropertyValueColumns = true;
            _triggers.EnableScheduleColumn = false;
            _triggers.Resettable = false;
            // The getter returns _doorServiceRouter, so the grid works on the router that is being
            // edited.
            _triggers.DataObject = this.DataObject;
            // Triggers can react only to these three properties, which match the live-data status
            // fields on the General tab.
            _triggers.ValidProperties = new System.Collections.Generic.List<string> { "Status", "DSRDownloadStatus", "DiscoveryStatus" };
            // Registers a constraint for the ActivateEvent action type; the meaning of the
            // remaining arguments lies with ActionControl.
            _triggers.AddActionConstraint(typeof(LanneDex.CrossFire.Client.Actions.ActivateEvent), true, null, new object[0], false);

            this.groupBoxTriggers.Controls.Add(_triggers);
        }

        private void LoadTemplateEditor()
        {
            // Templates have no trigger grid, so their Triggers tab is removed rather than shown
            // empty.
            this.tabControlDoorServiceRouter.TabPages.Remove(tabPageTriggers);
        }


        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The Load handler is detached only when components exist, and that holds after
            // InitializeComponent.
            if (disposing && components != null)
            {
                // Detaches the handler that the constructor attached outside design mode.
                Load -= DSREditControl_Load;

                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region UI Generated Component Initialisation

        /// <summary>
        /// The poll period is limited to 30 to 999 with 60 as the designer value; binding to
        /// PollPeriod replaces that value once a data source is set. The status boxes are read-only
        /// and marked LiveData.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DSREditControl));
            this.DSRErrorProvider = new ErrorProvider(this.components);
            this.DSRHelpProvider = new HelpProvider();
            this.label7 = new Label();
            this.textboxIP = new TextBox();
            this.DSRBindingSource = new BindingSource(this.components);
            this.label8 = new Label();
            this.textBoxPort = new TextBox();
            this.label3 = new Label();
            this.numPollPeriod = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown();
            this.labelDSRStatus = new Label();
            this.labelDSRDownloadStatus = new Label();
            this.textBoxStatus = new TextBox();
            this.textBoxDownloadStatus = new TextBox();
            this.doorServiceRouterBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.DSRToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.tabControlDoorServiceRouter = new System.Windows.Forms.TabControl();
            this.tabPageGeneral = new System.Windows.Forms.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tabPageTriggers = new System.Windows.Forms.TabPage();
            this.groupBoxTriggers = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.DSRErrorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DSRBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPollPeriod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.doorServiceRouterBindingSource)).BeginInit();
            this.tabControlDoorServiceRouter.SuspendLayout();
            this.tabPageGeneral.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabPageTriggers.SuspendLayout();
            this.SuspendLayout();
            // 
            // DSRErrorProvider
            // 
            this.DSRErrorProvider.ContainerControl = this;
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            this.DSRHelpProvider.SetShowHelp(this.label7, ((bool)(resources.GetObject("label7.ShowHelp"))));
            // 
            // textboxIP
            // 
            this.textboxIP.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.DSRBindingSource, "IPAddress", true));
            resources.ApplyResources(this.textboxIP, "textboxIP");
            this.textboxIP.Name = "textboxIP";
            this.DSRHelpProvider.SetShowHelp(this.textboxIP, ((bool)(resources.GetObject("textboxIP.ShowHelp"))));
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            this.DSRHelpProvider.SetShowHelp(this.label8, ((bool)(resources.GetObject("label8.ShowHelp"))));
            // 
            // textBoxPort
            // 
            this.textBoxPort.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.DSRBindingSource, "PortNumber", true));
            resources.ApplyResources(this.textBoxPort, "textBoxPort");
            this.textBoxPort.Name = "textBoxPort";
            this.DSRHelpProvider.SetShowHelp(this.textBoxPort, ((bool)(resources.GetObject("textBoxPort.ShowHelp"))));
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            this.DSRHelpProvider.SetShowHelp(this.label3, ((bool)(resources.GetObject("label3.ShowHelp"))));
            // 
            // numPollPeriod
            // 
            this.numPollPeriod.ControlChanged = true;
            this.numPollPeriod.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.DSRBindingSource, "PollPeriod", true));
            resources.ApplyResources(this.numPollPeriod, "numPollPeriod");
            this.numPollPeriod.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.numPollPeriod.Minimum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.numPollPeriod.Name = "numPollPeriod";
            this.DSRHelpProvider.SetShowHelp(this.numPollPeriod, ((bool)(resources.GetObject("numPollPeriod.ShowHelp"))));
            this.numPollPeriod.Value = new decimal(new int[] {
            60,
            0,
            0,
            0});
            // 
            // labelDSRStatus
            // 
            resources.ApplyResources(this.labelDSRStatus, "labelDSRStatus");
            this.labelDSRStatus.Name = "labelDSRStatus";
            this.DSRHelpProvider.SetShowHelp(this.labelDSRStatus, ((bool)(resources.GetObject("labelDSRStatus.ShowHelp"))));
            // 
            // labelDSRDownloadStatus
            // 
            resources.ApplyResources(this.labelDSRDownloadStatus, "labelDSRDownloadStatus");
            this.labelDSRDownloadStatus.Name = "labelDSRDownloadStatus";
            this.DSRHelpProvider.SetShowHelp(this.labelDSRDownloadStatus, ((bool)(resources.GetObject("labelDSRDownloadStatus.ShowHelp"))));
            // 
            // textBoxStatus
            // 
            this.textBoxStatus.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.DSRBindingSource, "Status", true));
            resources.ApplyResources(this.textBoxStatus, "textBoxStatus");
            this.textBoxStatus.LiveData = true;
            this.textBoxStatus.Name = "textBoxStatus";
            this.textBoxStatus.ReadOnly = true;
            this.DSRHelpProvider.SetShowHelp(this.textBoxStatus, ((bool)(resources.GetObject("textBoxStatus.ShowHelp"))));
            // 
            // textBoxDownloadStatus
            // 
            this.textBoxDownloadStatus.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.DSRBindingSource, "DSRDownloadStatus", true));
            resources.ApplyResources(this.textBoxDownloadStatus, "textBoxDownloadStatus");
            this.textBoxDownloadStatus.LiveData = true;
            this.textBoxDownloadStatus.Name = "textBoxDownloadStatus";
            this.textBoxDownloadStatus.ReadOnly = true;
            this.DSRHelpProvider.SetShowHelp(this.textBoxDownloadStatus, ((bool)(resources.GetObject("textBoxDownloadStatus.ShowHelp"))));
            // 
            // doorServiceRouterBindingSource
            // 
            this.doorServiceRouterBindingSource.DataSource = this.DSRBindingSource;
            // 
            // tabControlDoorServiceRouter
            // 
            this.tabControlDoorServiceRouter.Controls.Add(this.tabPageGeneral);
            this.tabControlDoorServiceRouter.Controls.Add(this.tabPageTriggers);
            resources.ApplyResources(this.tabControlDoorServiceRouter, "tabControlDoorServiceRouter");
            this.tabControlDoorServiceRouter.Name = "tabControlDoorServiceRouter";
            this.tabControlDoorServiceRouter.SelectedIndex = 0;
            // 
            // tabPageGeneral
            // 
            this.tabPageGeneral.Controls.Add(this.groupBox2);
            this.tabPageGeneral.Controls.Add(this.groupBox1);
            resources.ApplyResources(this.tabPageGeneral, "tabPageGeneral");
            this.tabPageGeneral.Name = "tabPageGeneral";
            this.tabPageGeneral.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.textBoxDownloadStatus);
            this.groupBox2.Controls.Add(this.textBoxStatus);
            this.groupBox2.Controls.Add(this.labelDSRDownloadStatus);
            this.groupBox2.Controls.Add(this.labelDSRStatus);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.numPollPeriod);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.textBoxPort);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.textboxIP);
            this.groupBox1.Controls.Add(this.label7);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // tabPageTriggers
            // 
            this.tabPageTriggers.Controls.Add(this.groupBoxTriggers);
            resources.ApplyResources(this.tabPageTriggers, "tabPageTriggers");
            this.tabPageTriggers.Name = "tabPageTriggers";
            this.tabPageTriggers.UseVisualStyleBackColor = true;
            // 
            // groupBoxTriggers
            // 
            resources.ApplyResources(this.groupBoxTriggers, "groupBoxTriggers");
            this.groupBoxTriggers.Name = "groupBoxTriggers";
            this.groupBoxTriggers.TabStop = false;
            // 
            // DSREditControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControlDoorServiceRouter);
            this.Name = "DSREditControl";
            ((System.ComponentModel.ISupportInitialize)(this.DSRErrorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DSRBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPollPeriod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.doorServiceRouterBindingSource)).EndInit();
            this.tabControlDoorServiceRouter.ResumeLayout(false);
            this.tabPageGeneral.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabPageTriggers.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        /// <summary>
        /// Checks the triggers before a save (see TriggerValidation).
        /// </summary>
        private bool ValidateTriggers()
        {
            // Passes the router and the grid (possibly null) to TriggerValidation; a false result
            // makes Saving show the Triggers tab and cancel the save.
            return TriggerValidation.ValidateTriggers(_doorServiceRouter, _triggers);
        }

    }
}
