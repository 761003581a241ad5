namespace LanneDex.CrossFire.Client.VideoClientComponents.IPCamera
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    using LanneDex.CrossFire.Client.Core;
    using LanneDex.CrossFire.Common.VideoObjectDefinitions;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Client.VideoClientComponents.Properties;

    /// <summary>
    /// Base from which all IP pages are built.
    /// </summary>
    public class IPCameraViewControl : UserControl, IClientComponentControlBuilder, IClientComponentTabSupport
    {
        protected bool editMode;
        /// <summary>
        /// A derived page must set this to the name of a direct child control. Otherwise resizing
        /// never moves the video.
        /// </summary>
        protected string videoControlName;

        private System.ComponentModel.IContainer components;
        private HelpProvider helpProvider;
        private ErrorProvider errorProvider;
        private BindingSource bindingSource;
        private ToolTip toolTip;
        private IIPCamera dataObject;

        /// <summary>
        /// Initializes a new instance of the <see cref="IPCameraViewControl"/> class.
        /// </summary>
        public IPCameraViewControl()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="IPCameraViewControl"/> class.
        /// </summary>
        /// <param name="editMode">if set to <c>true</c> [edit mode].</param>
        public IPCameraViewControl(bool editMode)
        {
            this.InitializeComponent();

            // This is stored for derived pages; this class never reads it.
            this.editMode = editMode;

            // Only this constructor wires re-centring. The parameterless constructor leaves it
            // unset.
            this.SizeChanged += this.Cam_SizeChanged;
        }

        /// <summary>
        /// Load event.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void IPCameraViewControl_Load(object sender, EventArgs e)
        {
            // DisplayVideo runs on load, on each DataObject assignment and on each activation, so
            // overrides must cope with repeated calls.
            this.DisplayVideo();
        }

        /// <summary>
        /// When the form size change it will reposition the video component
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void Cam_SizeChanged(object sender, EventArgs e)
        {
            // This is to ensure the form will run correctly despite the implementing control
            // changing the name of its video component - kw IPCamera1 versus _ipCamera1
            if (this.Controls.ContainsKey(this.videoControlName))
            {
                Control videoControl = this.Controls[this.videoControlName];

                // Half the spare room on each axis centres the video. For example, an 800x600 page
                // around a 640x480 video gives (800-640)/2 = 80 and (600-480)/2 = 60.
                int realWidth = this.Width - videoControl.Width;
                // When the video is larger than the page, the offset is clamped to 0. The video is
                // then pinned to the top-left edge rather than given a negative position.
                if (realWidth < 0)
                {
                    realWidth = 0;
                }

                realWidth /= 2;

                int realHeight = this.Height - videoControl.Height;
                if (realHeight < 0)
                {
                    realHeight = 0;
                }

                realHeight /= 2;

                videoControl.Location = new Point(realWidth, realHeight);
            }
        }

        #region IClientComponentControlBuilder Members

        /// <summary>
        /// Gets the component error provider.
        /// </summary>
        /// <value>The component error provider.</value>
        public ErrorProvider ComponentErrorProvider
        {
            get
            {
                return this.errorProvider;
            }
        }

        /// <summary>
        /// Gets the component help provider.
        /// </summary>
        /// <value>The component help provider.</value>
        public HelpProvider ComponentHelpProvider
        {
            get
            {
                return this.helpProvider;
            }
        }

        /// <summary>
        /// Gets the component tool tip.
        /// </summary>
        /// <value>The component tool tip.</value>
        public ToolTip ComponentToolTip
        {
            get
            {
                return this.toolTip;
            }
        }

        /// <summary>
        /// Gets or sets the data object.
        /// </summary>
        /// <value>The data object.</value>
        public IDataServiceObject DataObject
        {
            get
            {
                return this.dataObject;
            }

            set
            {
                // A value that is not an IIPCamera leaves this field null while the binding source
                // still receives it. DataObject can then read back null after a non-null
                // assignment.
                this.dataObject = value as IIPCamera;
                this.bindingSource.DataSource = value;

                // This runs after binding, so the derived page connects using the new camera
                // record.
                this.DisplayVideo();
            }
        }

        /// <summary>
        /// Gets the component binding source.
        /// </summary>
        /// <value>The component binding source.</value>
        public BindingSource ComponentBindingSource
        {
            get
            {
                return this.bindingSource;
            }
        }

        /// <summary>
        /// Gets the behavior.
        /// </summary>
        /// <value>The behavior.</value>
        public ClientComponentFormBehavior Behavior
        {
            get
            {
                // A new object is built on every read, so changing it does not affect the page:
                // fixed size, no toolbar, no default controls.
                ClientComponentFormBehavior behaviour = new ClientComponentFormBehavior();

                behaviour.Sizable = false;
                behaviour.ShowToolBar = false;
                behaviour.ShowDefaultControls = false;

                return behaviour;
            }
        }
        #endregion

        #region IClientComponentTabSupport Members

        /// <summary>
        /// Gets the help name space.
        /// </summary>
        /// <value>The help name space.</value>
        public virtual string HelpNameSpace
        {
            get
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Gets the help key word.
        /// </summary>
        /// <value>The help key word.</value>
        public virtual string HelpKeyWord
        {
            get
            {
                return string.Empty;
            }
        }
        #endregion

        /// <summary>
        /// Displays the video.
        /// </summary>
        protected virtual void DisplayVideo()
        {
        }

        /// <summary>
        /// Disconnects the video.
        /// </summary>
        protected virtual void DisconnectVideo()
        {
        }

        /// <summary>
        /// Called when the control is displayed or hidden so we know when to connect/disconnect from the video server.
        /// </summary>
        /// <param name="activated">Indicates if the control has been activated or deactivated.</param>
        public void OnControlActivatedChanged(bool activated)
        {
            // Showing connects and hiding disconnects. The base versions do nothing, so a derived
            // page must override both.
            if (activated)
            {
                this.DisplayVideo();
            }
            else
            {
                this.DisconnectVideo();
            }
        }

        #region Windows Forms Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The container owns the error provider, binding source and tool tip, so this one call
            // disposes all three.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IPCameraViewControl));
            this.helpProvider = new System.Windows.Forms.HelpProvider();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.bindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // IPCameraViewControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Name = "IPCameraViewControl";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

    }
}
