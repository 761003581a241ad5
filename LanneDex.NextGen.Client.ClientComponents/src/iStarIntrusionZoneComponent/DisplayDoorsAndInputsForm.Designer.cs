#pragma warning disable 1591
using LanneDex.NextGen.Client.Actions;
namespace LanneDex.NextGen.Client.ClientComponents.iStarIntrusionZoneComponent
{
    public class DisplayDoorsAndInputsForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.ToolStripMenuItem refreshAllToolStripMenuItem;

        /// <summary>
        /// Initializes a new instance of the <see cref="DisplayDoorsAndInputsForm"/> class.
        /// </summary>
        public DisplayDoorsAndInputsForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DisplayDoorsAndInputsForm));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.refreshAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.refreshAllToolStripMenuItem});
            resources.ApplyResources(this.menuStrip1, "menuStrip1");
            this.menuStrip1.Name = "menuStrip1";
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            // 
            // refreshAllToolStripMenuItem
            // 
            this.refreshAllToolStripMenuItem.Image = LanneDex.NextGen.Client.ClientComponents.Properties.Resources.refresh16;
            this.refreshAllToolStripMenuItem.Name = "refreshAllToolStripMenuItem";
            resources.ApplyResources(this.refreshAllToolStripMenuItem, "refreshAllToolStripMenuItem");
            this.refreshAllToolStripMenuItem.Click += new System.EventHandler(this.refreshAllToolStripMenuItem_Click);
            // 
            // DisplayDoorsAndInputsForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.menuStrip1);
            this.Name = "DisplayDoorsAndInputsForm";
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Gets the panel1.
        /// </summary>
        public System.Windows.Forms.Panel Panel1
        {
            get { return splitContainer1.Panel1; }
        }

        /// <summary>
        /// Gets the panel2.
        /// </summary>
        public System.Windows.Forms.Panel Panel2
        {
            get { return splitContainer1.Panel2; }
        }

        /// <summary>
        /// Gets the control split container.
        /// </summary>
        public System.Windows.Forms.SplitContainer ControlSplitContainer
        {
            get { return splitContainer1; }
        } 

        #region Properties

        /// <summary>
        /// Gets or sets the intrusion zone ID.
        /// </summary>
        public int IntrusionZoneID
        {
            set { _intrusionZoneID = value; }
            get { return _intrusionZoneID; }
        }



        /// <summary>
        /// Gets or sets the controller ID.
        /// </summary>
        public int ControllerID
        {
            set { _controllerID = value; }
            get { return _controllerID; }
        }

        #endregion

        #region Handling Events

        /// <summary>
        /// Handles the Click event of the refreshAllToolStripMenuItem control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void refreshAllToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            //Better create a new datacollection before passing down to control
            LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceCollection dataServiceCollection = IntrusionZoneUtilities.GetDoorCollection(_intrusionZoneID);
            CrossFire.Client.ClientComponents.DynamicViews.DynamicViewControl dynamicViewControl = Panel1.Controls[0] as CrossFire.Client.ClientComponents.DynamicViews.DynamicViewControl;
            if (dynamicViewControl != null)
            {
                dynamicViewControl.DataCollection = dataServiceCollection;
            }

            dataServiceCollection = IntrusionZoneUtilities.GetMonitoredAndControlledInputCollection(_intrusionZoneID, _controllerID);
            dynamicViewControl = Panel2.Controls[0] as CrossFire.Client.ClientComponents.DynamicViews.DynamicViewControl;
            if (dynamicViewControl != null)
            {
                dynamicViewControl.DataCollection = dataServiceCollection;
            }

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }


        #endregion

        #region Field Member

        private int _intrusionZoneID;

        private int _controllerID;

        #endregion
    }
}
#pragma warning restore 1591
