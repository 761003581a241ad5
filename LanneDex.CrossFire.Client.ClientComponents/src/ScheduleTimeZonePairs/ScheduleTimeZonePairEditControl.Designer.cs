using System.Drawing;
using System.Windows.Forms;

namespace LanneDex.CrossFire.Client.ClientComponents.ScheduleTimeZonePairs
{    
    partial class ScheduleTimeZonePairEditControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code


        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScheduleTimeZonePairEditControl));
            this.leftToolStripPanel = new System.Windows.Forms.ToolStripPanel();
            this.rightToolStripPanel = new System.Windows.Forms.ToolStripPanel();
            this.topToolStripPanel = new System.Windows.Forms.ToolStripPanel();
            this.bottomToolStripPanel = new System.Windows.Forms.ToolStripPanel();
            this.TabControl = new System.Windows.Forms.TabControl();
            this.GeneralPage = new System.Windows.Forms.TabPage();
            this.ScheduleTimeZonePairClientComponentBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.ScheduleTimeZonePairClientComponentErrorProvider = new System.Windows.Forms.ErrorProvider();
            this.ScheduleTimeZonePairClientComponentHelpProvider = new System.Windows.Forms.HelpProvider();
            this.ScheduleTimeZonePairClientComponentToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.leftToolStripPanel.BeginInit();
            this.rightToolStripPanel.BeginInit();
            this.topToolStripPanel.BeginInit();
            this.bottomToolStripPanel.BeginInit();
            this.TabControl.SuspendLayout();
            this.GeneralPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ScheduleTimeZonePairClientComponentBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ScheduleTimeZonePairClientComponentErrorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // leftToolStripPanel
            // 
            resources.ApplyResources(this.leftToolStripPanel, "leftToolStripPanel");
            this.leftToolStripPanel.Name = "leftToolStripPanel";
            // 
            // rightToolStripPanel
            // 
            resources.ApplyResources(this.rightToolStripPanel, "rightToolStripPanel");
            this.rightToolStripPanel.Name = "rightToolStripPanel";
            // 
            // topToolStripPanel
            // 
            resources.ApplyResources(this.topToolStripPanel, "topToolStripPanel");
            this.topToolStripPanel.Name = "topToolStripPanel";
            // 
            // bottomToolStripPanel
            // 
            resources.ApplyResources(this.bottomToolStripPanel, "bottomToolStripPanel");
            this.bottomToolStripPanel.Name = "bottomToolStripPanel";
            // 
            // TabControl
            // 
            this.TabControl.Controls.Add(this.GeneralPage);
            resources.ApplyResources(this.TabControl, "TabControl");
            this.TabControl.Name = "TabControl";
            this.TabControl.SelectedIndex = 0;
            // 
            // GeneralPage
            // 
            resources.ApplyResources(this.GeneralPage, "GeneralPage");
            this.GeneralPage.Name = "GeneralPage";
            this.GeneralPage.UseVisualStyleBackColor = true;
            // 
            // ScheduleTimeZonePairClientComponentBindingSource
            // 
            this.ScheduleTimeZonePairClientComponentBindingSource.DataSource = typeof(LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceObject);
            // 
            // ScheduleTimeZonePairClientComponentErrorProvider
            // 
            this.ScheduleTimeZonePairClientComponentErrorProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.ScheduleTimeZonePairClientComponentErrorProvider.ContainerControl = this;
            // 
            // ScheduleTimeZonePairEditControl
            // 
            this.Controls.Add(this.leftToolStripPanel);
            this.Controls.Add(this.rightToolStripPanel);
            this.Controls.Add(this.topToolStripPanel);
            this.Controls.Add(this.bottomToolStripPanel);
            this.Controls.Add(this.TabControl);
            resources.ApplyResources(this, "$this");
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ScheduleTimeZonePairEditControl";
            this.leftToolStripPanel.EndInit();
            this.leftToolStripPanel.PerformLayout();
            this.rightToolStripPanel.EndInit();
            this.rightToolStripPanel.PerformLayout();
            this.topToolStripPanel.EndInit();
            this.topToolStripPanel.PerformLayout();
            this.bottomToolStripPanel.EndInit();
            this.bottomToolStripPanel.PerformLayout();
            this.TabControl.ResumeLayout(false);
            this.GeneralPage.ResumeLayout(false);
            this.GeneralPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ScheduleTimeZonePairClientComponentBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ScheduleTimeZonePairClientComponentErrorProvider)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ErrorProvider ScheduleTimeZonePairClientComponentErrorProvider;
        private System.Windows.Forms.HelpProvider ScheduleTimeZonePairClientComponentHelpProvider;
        private System.Windows.Forms.ToolStripPanel leftToolStripPanel;
        private System.Windows.Forms.ToolStripPanel rightToolStripPanel;
        private System.Windows.Forms.ToolStripPanel topToolStripPanel;
        private System.Windows.Forms.ToolStripPanel bottomToolStripPanel;
        private System.Windows.Forms.ToolTip ScheduleTimeZonePairClientComponentToolTip;
        private TabControl TabControl;
        private TabPage GeneralPage;
        private BindingSource ScheduleTimeZonePairClientComponentBindingSource;
        

    }
}
