/*
 * A WinForms edit control for license records, tagged for the AppLicense data source table, that
 * shows a single empty General tab. The host reaches the binding source, error provider, help
 * provider and tooltip through the builder properties, and assigning DataObject binds the record
 * into the binding source. The save and cancel callbacks take no action, so this control adds
 * nothing to the host's save or cancel flow.
 */
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Common.Objects;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Object = LanneDex.NextGen.Client.ClientComponents.ObjectDataSource;
namespace LanneDex.NextGen.Client.ClientComponents.License
{
	[ObjectDataSourceClientComponentType(Object.Table.AppLicense)]

    public partial class LicenseEditControl : System.Windows.Forms.UserControl, IClientComponentControlBuilder, IClientComponentControlEvents
    {
        public LicenseEditControl()
        {
            // Must run before any property is read, because it creates the binding source and
            // providers those getters return.
            InitializeComponent();
        }
        public string HelpNameSpace
        {
            // The help file is resolved from this relative path, and HelpKeyWord gives the topic
            // inside a compiled help file.
            get { return Utility.GetHelpNameSpace("help\\MainHelp.chm"); }
        }
        public string HelpKeyWord
        {
            get { return "License.chm::/License.htm"; }
        }

        public IDataServiceObject DataObject
        {
            get { return _dataObject; }
            set
            {
                _dataObject = value;
                // Replaces the design-time License type set in InitializeComponent. The getter
                // returns this same object unchanged.
                this.LicenseBindingSource.DataSource = value;
            }
        }
        public ErrorProvider ComponentErrorProvider
        {
            get { return this.LicenseErrorProvider; }
        }
        public BindingSource ComponentBindingSource
        {
            get { return this.LicenseBindingSource; }
        }
        public HelpProvider ComponentHelpProvider
        {
            // This provider is created outside the components container, so Dispose does not
            // release it.
            get { return this.LicenseHelpProvider; }
        }
        public ToolTip ComponentToolTip
        {
            get { return this.LicenseToolTip; }
        }
        public ClientComponentFormBehavior Behavior
        {
            get
            {
                // A fresh default behaviour object on every read.
                return new ClientComponentFormBehavior();
            }
        }

        public void Saved(object sender, SaveObjectEventArgs args)
        {
        }
        /// <summary>
        /// No checks here, so saving this record is never cancelled by this control.
        /// </summary>
        public void Saving(object sender, SaveObjectEventArgs args)
        {
        }
        public void Canceled(object sender, EventArgs args)
        {
        }

        /// <summary>
        /// Empty override without a base call, so handlers of this control's Invalidated event are
        /// never raised.
        /// </summary>
        protected override void OnInvalidated(System.Windows.Forms.InvalidateEventArgs args)
        {
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);

        }

        /// <summary>
        /// BeginInit and SuspendLayout come first and EndInit and ResumeLayout last, so binding and
        /// layout settings take effect together. ApplyResources reads sizes and captions from this
        /// control's resources, keyed by names such as "tabControl" and "$this".
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LicenseEditControl));
            LicenseBindingSource = new System.Windows.Forms.BindingSource(components);
            LicenseErrorProvider = new System.Windows.Forms.ErrorProvider(components);
            LicenseHelpProvider = new System.Windows.Forms.HelpProvider();
            LicenseToolTip = new System.Windows.Forms.ToolTip(components);
            tabControl = new System.Windows.Forms.TabControl();
            GeneralPage = new System.Windows.Forms.TabPage();
            ((System.ComponentModel.ISupportInitialize)(LicenseBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(LicenseErrorProvider)).BeginInit();
            tabControl.SuspendLayout();
            SuspendLayout();
            // 
            // LicenseBindingSource
            // 
            LicenseBindingSource.DataSource = typeof(LanneDex.CrossFire.Common.Objects.License);
            // 
            // LicenseErrorProvider
            // 
            LicenseErrorProvider.ContainerControl = this;
            // 
            // tabControl
            // 
            tabControl.Controls.Add(GeneralPage);
            resources.ApplyResources(tabControl, "tabControl");
            tabControl.Name = "tabControl";
            tabControl.SelectedIndex = 0;
            // 
            // GeneralPage
            // 
            resources.ApplyResources(GeneralPage, "GeneralPage");
            GeneralPage.Name = "GeneralPage";
            // 
            // LicenseEditControl
            // 
            resources.ApplyResources(this, "$this");

            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(tabControl);
            this.Name = "LicenseEditControl";
            ((System.ComponentModel.ISupportInitialize)(LicenseBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(LicenseErrorProvider)).EndInit();
            tabControl.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
