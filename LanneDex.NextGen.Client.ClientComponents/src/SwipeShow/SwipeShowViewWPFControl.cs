/*
 * Hosts a WPF swipe-and-show panel inside a Windows Forms user control so it can act as a client
 * component. The constructor builds the designer components, hooks size changes and wires up help.
 * The size handler recentres the panel through its WPF margin. The DataObject and ObjectFilter
 * setters copy the host's state into the panel, and the panel gets the constructor's edit mode
 * only when DataObject is assigned. The provider properties return the designer-created instances,
 * so callers share them with this control.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Client.ClientComponents.Properties;

namespace LanneDex.NextGen.Client.ClientComponents.SwipeShow
{
    /// <summary>
    /// Windows Forms host for the WPF swipe-and-show panel; it supplies help, tooltip, error and
    /// binding providers and forwards edit mode, data object and filter to the embedded panel.
    /// </summary>
    public class SwipeShowViewWPFControl : UserControl, IClientComponentControlBuilder, IFilterable
    {
        #region Private Fields

        /// <summary>
        /// Set only by the constructor and never changed; it is sent to the panel again on every
        /// DataObject assignment.
        /// </summary>
        private bool _editMode;
        private ISwipeAndShow _dataObject;
        private IObjectFilter _objectFilter;

        /// <summary>
        /// Owns the tooltip, error provider and binding source and disposes them in Dispose; the
        /// help provider and element host are not added to it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.HelpProvider SwipeShowHelpProvider;
        private System.Windows.Forms.ToolTip SwipeShowToolTip;
        private System.Windows.Forms.ErrorProvider SwipeShowErrorProvider;
        private System.Windows.Forms.BindingSource SwipeShowBindingSource;
        private System.Windows.Forms.Integration.ElementHost elementHost1;
        private SwipeAndShow swipeAndShowControl;

        #endregion

        public SwipeShowViewWPFControl(bool editMode)
        {
            // Must run first, because the lines below and the size handler use swipeAndShowControl
            // and SwipeShowHelpProvider, which are null until it has run.
            InitializeComponent();
            SizeChanged += SwipeShowViewControl_SizeChanged;
            // The mode is only stored here; the panel receives it when DataObject is set.
            _editMode = editMode;

            // The namespace is set before SetupHelpProvider runs; the provider is passed by ref,
            // so that call can replace the field.
            SwipeShowHelpProvider.HelpNamespace = HelpNameSpace;
            Utilities.SetupHelpProvider(this, HelpKeyWord, ref SwipeShowHelpProvider);
        }

        void SwipeShowViewControl_SizeChanged(object sender, EventArgs e)
        {
            // Centring offset is half the spare space, clamped at zero when the panel is larger,
            // e.g. width 500 and panel 300 give 100; width 250 gives 0.
            int horizontalOffset = this.Width - (int)swipeAndShowControl.Width;
            if (horizontalOffset < 0)
                horizontalOffset = 0;
            // Integer division drops the remainder, so 101 spare pixels give an offset of 50.
            horizontalOffset = horizontalOffset / 2;

            int verticalOffset = this.Height - (int)swipeAndShowControl.Height;
            if (verticalOffset < 0)
                verticalOffset = 0;
            verticalOffset = verticalOffset / 2;

            // Only the left and top margins are set, so the panel is placed by its top-left
            // corner; the casts above drop the fractional part of the WPF sizes.
            swipeAndShowControl.Margin = new System.Windows.Thickness(horizontalOffset, verticalOffset, 0, 0);
        }

        #region Public Properties

        public string HelpNameSpace
        {
            // The help path is worked out again on every read rather than cached.
            get { return LanneDex.CrossFire.Common.Misc.Utility.GetHelpNameSpace("help\\MainHelp.chm"); }
        }

        public string HelpKeyWord
        {
            get { return "MonitoringStation.chm::/Default_Views_SwipeShow.htm"; }
        }

        public ClientComponentFormBehavior Behavior
        {
            get
            {
                // A new behaviour object is built on every read, so callers' changes to it are not
                // kept.
                ClientComponentFormBehavior behavior = new ClientComponentFormBehavior();
                behavior.ShowDefaultControls = false;
                behavior.Title = Resources.SwipeShowDisplayName;
                behavior.ShowSaveAndNew = false;

                return behavior;
            }
        }

        public System.Windows.Forms.BindingSource ComponentBindingSource
        {
            get
            {
                return SwipeShowBindingSource;
            }
        }

        public System.Windows.Forms.ErrorProvider ComponentErrorProvider
        {
            get
            {
                return SwipeShowErrorProvider;
            }
        }

        public System.Windows.Forms.HelpProvider ComponentHelpProvider
        {
            get
            {
                return (SwipeShowHelpProvider);
            }
        }

        public System.Windows.Forms.ToolTip ComponentToolTip
        {
            get
            {
                return SwipeShowToolTip;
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
                // Anything that is not ISwipeAndShow becomes null here, while the binding source
                // still receives the original value.
                _dataObject = value as ISwipeAndShow;
                SwipeShowBindingSource.DataSource = value;
                // Edit mode is pushed before the data object so the panel already has the mode
                // when the object arrives.
                swipeAndShowControl.EditMode = _editMode;
                swipeAndShowControl.DataObject = _dataObject;
            }
        }
        #endregion

        #region IFilterable Members

        /// <summary>
        /// This view has no filter editor of its own; the value is only kept.
        /// </summary>
        public bool ShowFilterEditor { get; set; }

        public IObjectFilter ObjectFilter
        {
            get
            {
                return _objectFilter;
            }
            set
            {
                _objectFilter = value;
                // Each assignment, including null, is passed straight to the panel.
                swipeAndShowControl.ObjectFilter = _objectFilter;
            }
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// The components container is released only on an explicit dispose; base.Dispose also
        /// disposes child controls such as the element host.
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
        /// Designer-generated: BeginInit/EndInit and SuspendLayout/ResumeLayout bracket the setup,
        /// and layout values such as size and position are applied from the resource file under the
        /// keys "elementHost1" and "$this".
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SwipeShowViewWPFControl));
            this.SwipeShowHelpProvider = new System.Windows.Forms.HelpProvider();
            this.SwipeShowToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.SwipeShowErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.SwipeShowBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.elementHost1 = new System.Windows.Forms.Integration.ElementHost();
            this.swipeAndShowControl = new SwipeAndShow();
            ((System.ComponentModel.ISupportInitialize)(this.SwipeShowErrorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SwipeShowBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // SwipeShowErrorProvider
            // 
            this.SwipeShowErrorProvider.ContainerControl = this;
            // 
            // elementHost1
            // 
            resources.ApplyResources(this.elementHost1, "elementHost1");
            this.SwipeShowErrorProvider.SetIconAlignment(this.elementHost1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("elementHost1.IconAlignment"))));
            this.elementHost1.Name = "elementHost1";
            this.SwipeShowHelpProvider.SetShowHelp(this.elementHost1, ((bool)(resources.GetObject("elementHost1.ShowHelp"))));
            this.elementHost1.Child = this.swipeAndShowControl;
            // 
            // SwipeShowViewWPFControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.elementHost1);
            this.Name = "SwipeShowViewWPFControl";
            this.SwipeShowHelpProvider.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            ((System.ComponentModel.ISupportInitialize)(this.SwipeShowErrorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SwipeShowBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
