/*
 * Shows a camera's number on one tab and a table of site-defined field editors on another. Both
 * tabs edit through a single BindingSource. The constructor builds the fixed controls, and the
 * Load event builds the field editor rows at run time. Setting DataObject rebinds every editor to
 * the new camera and keeps its SwitchID equal to the first switch captured. A host reaches the
 * error, help, tooltip and binding components through the IClientComponentControlBuilder
 * properties.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.VideoObjectDefinitions;
using LanneDex.CrossFire.Common.VideoObjects;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Client.ClientResources;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Client.ClientComponents.UdfFieldDefs;

namespace LanneDex.CrossFire.Client.VideoClientComponents
{
    /// <summary>
    /// Edit screen for a camera's number and site-defined fields. All editors bind through
    /// bindingSource, so nothing reaches a camera until DataObject is set.
    /// </summary>
    public class CCTVCameraEditControl : UserControl, IClientComponentControlBuilder
    {

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private System.Windows.Forms.HelpProvider helpProvider;
        /// <summary>
        /// Starts with the CCTVCamera type as its data source, which gives the bindings their
        /// property list before any camera exists. DataObject replaces it with the real instance.
        /// </summary>
        private System.Windows.Forms.BindingSource bindingSource;

        /// <summary>
        /// -1 means no switch captured yet. The first DataObject assignment copies the camera's
        /// SwitchID here; every later assignment writes this value into the new camera instead.
        /// </summary>
        private int _switchId = -1;

        private TabControl tabControl1;
        private TabPage tabPage2;
        private ClientComponentsFramework.ControlLibrary.NumericUpDown numericUpDown1;
        private Label label1;
        private TabPage udfTab;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.Panel panel1;
        private ClientComponentsFramework.ControlLibrary.TableLayoutControl tableUdfEditors;

        /// <summary>
        /// Holds the assigned value cast to ICCTVCamera, and the getter returns this cast copy, not
        /// the raw value.
        /// </summary>
        private ICCTVCamera _dataObject;


        public CCTVCameraEditControl()
        {
            InitializeComponent();
            // The handler runs when the control first loads, not during construction. By then
            // InitializeComponent has already created tableUdfEditors.
            this.Load += CCTVCameraEditControl_Load;
        }

        void CCTVCameraEditControl_Load(object sender, EventArgs e)
        {
            // Skipped in the designer, so the UDF cache and editor table are only built at run
            // time.
            if (!DesignMode)
            {
                InitializeUdfField();
            }
        }

        private void InitializeUdfField()
        {
            // The cache is filled before the editor rows are built; the rows bind through
            // bindingSource and so follow whichever camera is bound.
            UdfEnumValueCache.InitializeCache();
            ClientComponents.UdfFieldDefs.UdfFieldDefEditControl.PopulateControlTable(tableUdfEditors, typeof(CCTVCamera), bindingSource, this, null);
        }


        #region IClientComponentControlBuilder Members

        public string HelpNameSpace
        {
            get
            {
                return Utility.GetHelpNameSpace("help\\MainHelp.chm");
            }
        }

        public string HelpKeyWord
        {
            get
            {
                return "Video.chm::/CCTV_Camera.htm";
            }

        }

        public ErrorProvider ComponentErrorProvider
        {
            get
            {
                return this.errorProvider;
            }
        }

        public HelpProvider ComponentHelpProvider
        {
            get
            {
                return this.helpProvider;
            }
        }

        public ToolTip ComponentToolTip
        {
            get
            {
                return this.toolTip;
            }
        }

        public IDataServiceObject DataObject
        {
            get
            {
                return _dataObject;
            }
            set
            {
                // value must implement ICCTVCamera; otherwise _dataObject is null and the SwitchID
                // access below throws.
                _dataObject = value as ICCTVCamera;
                // The binding is switched before SwitchID is touched, so the write below goes to
                // the newly bound camera. For example, if the first camera has SwitchID 4,
                // _switchId becomes 4. A second camera with SwitchID 7 is then overwritten to 4.
                // If the first camera's SwitchID is itself -1, nothing is captured, and the next
                // camera is read again.
                bindingSource.DataSource = value;
                if (-1 != this._switchId)
                {
                    _dataObject.SwitchID = this._switchId;
                }
                else
                {
                    this._switchId = _dataObject.SwitchID;
                }
            }
        }

        public BindingSource ComponentBindingSource
        {
            get
            {
                return this.bindingSource;

            }
        }

        public ClientComponentFormBehavior Behavior
        {
            get
            {
                // Each read returns a new behaviour object with partitioning enabled, so changes
                // made to one instance do not carry over to the next read.
                return new ClientComponentFormBehavior { PartitionEnabled = true };
            }
        }
        #endregion

        /// <summary>
        /// The components container holds the tooltip, error provider and binding source. The help
        /// provider is created outside the container, so it is not part of components.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The camera number binds to CameraNumber and is limited to 1 through int.MaxValue
        /// (2147483647).
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CCTVCameraEditControl));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.numericUpDown1 = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.udfTab = new System.Windows.Forms.TabPage();
            this.panel1 = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.Panel();
            this.tableUdfEditors = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TableLayoutControl();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.helpProvider = new System.Windows.Forms.HelpProvider();
            this.bindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.tabControl1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
            this.udfTab.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.udfTab);
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.numericUpDown1);
            this.tabPage2.Controls.Add(this.label1);
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // numericUpDown1
            // 
            this.numericUpDown1.ControlChanged = true;
            this.numericUpDown1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource, "CameraNumber", true));
            resources.ApplyResources(this.numericUpDown1, "numericUpDown1");
            this.numericUpDown1.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.numericUpDown1.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // udfTab
            // 
            this.udfTab.Controls.Add(this.panel1);
            resources.ApplyResources(this.udfTab, "udfTab");
            this.udfTab.Name = "udfTab";
            this.udfTab.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.ControlChanged = false;
            this.panel1.Controls.Add(this.tableUdfEditors);
            this.panel1.DataObject = null;
            this.panel1.EnableCancel = false;
            this.panel1.ExtValue = 0;
            this.panel1.FormErrorProvider = null;
            this.panel1.FormHelpProvider = null;
            this.panel1.FormToolTip = null;
            this.panel1.Name = "panel1";
            // 
            // tableUdfEditors
            // 
            resources.ApplyResources(this.tableUdfEditors, "tableUdfEditors");
            this.tableUdfEditors.Name = "tableUdfEditors";
            this.helpProvider.SetShowHelp(this.tableUdfEditors, ((bool)(resources.GetObject("tableUdfEditors.ShowHelp"))));
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // bindingSource
            // 
            this.bindingSource.DataSource = typeof(LanneDex.CrossFire.Common.VideoObjects.CCTVCamera);
            // 
            // CCTVCameraEditControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl1);
            this.Name = "CCTVCameraEditControl";
            this.tabControl1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
            this.udfTab.ResumeLayout(false);
            this.udfTab.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
