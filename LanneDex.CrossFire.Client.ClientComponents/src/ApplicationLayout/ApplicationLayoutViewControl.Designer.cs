using System;
using System.ComponentModel;
using System.Windows.Forms;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;

namespace LanneDex.CrossFire.Client.ClientComponents.ApplicationLayout
{
    partial class ApplicationLayoutViewControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            ClientServerConnection.Instance.UnregisterClientCallback(typeof(ObjectChangedEventArgs), new System.EventHandler(this.ObjectChanged));
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ApplicationLayoutViewControl));
            dockPanes = new DockPanes();
            this.applicationLayoutBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.applicationLayoutToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.applicationLayoutHelpProvider = new System.Windows.Forms.HelpProvider();
            this.applicationLayoutErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.applicationLayoutBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.applicationLayoutErrorProvider)).BeginInit();
            this.SuspendLayout();
            //
            // dockPanes
            //
            resources.ApplyResources(this.dockPanes, "dockPanes");
            this.dockPanes.Name = "dockPanes";
            this.dockPanes.ContextActivated += new System.EventHandler(this.RaiseContextActivated);
            //
            // applicationLayoutErrorProvider
            //
            this.applicationLayoutErrorProvider.ContainerControl = this;
            //
            // ApplicationLayoutViewControl
            //
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dockPanes);
            this.Name = "ApplicationLayoutViewControl";
            ((System.ComponentModel.ISupportInitialize)(this.applicationLayoutBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.applicationLayoutErrorProvider)).EndInit();
            this.ResumeLayout(false);

        }


        #endregion


        private DockPanes dockPanes;
        private System.Windows.Forms.BindingSource applicationLayoutBindingSource;
        private System.Windows.Forms.ToolTip applicationLayoutToolTip;
        private System.Windows.Forms.HelpProvider applicationLayoutHelpProvider;
        private System.Windows.Forms.ErrorProvider applicationLayoutErrorProvider;
        private System.Threading.Mutex _objectChangedMutex = new System.Threading.Mutex();
        private DateTime _lastRefreshTime = DateTime.Now.ToUniversalTime();

        private delegate void UpdateLayoutDelegate(object sender, EventArgs args);

    }
}
