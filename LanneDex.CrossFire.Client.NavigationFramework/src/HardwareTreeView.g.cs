namespace LanneDex.CrossFire.Client.NavigationFramework
{
    using System;
    using System.Drawing;
    using System.ComponentModel;
    using LanneDex.CrossFire.Client.Core;
    using LanneDex.CrossFire.Common.Core;
    using Infragistics.Win.UltraWinTree;
    using System.Windows.Forms;
    
    
    /// <summary>
    ///<para> Provides the hardware tree functionality</para>
    /// </summary>
    public partial class HardwareTreeView : Infragistics.Win.UltraWinTree.UltraTree
    {
        
        private ImageList imageList;

        private ContextMenuStrip rootContextMenu;

        private ToolStripMenuItem resetHardwareTree;

        private System.ComponentModel.IContainer components;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HardwareTreeView));
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.rootContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.resetHardwareTree = new System.Windows.Forms.ToolStripMenuItem();
            this.rootContextMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "folder");
            // 
            // rootContextMenu
            // 
            this.rootContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.resetHardwareTree});
            this.rootContextMenu.Name = "rootContextMenu";
            resources.ApplyResources(this.rootContextMenu, "rootContextMenu");
            // 
            // resetHardwareTree
            // 
            this.resetHardwareTree.Name = "resetHardwareTree";
            resources.ApplyResources(this.resetHardwareTree, "resetHardwareTree");
            this.resetHardwareTree.Click += new System.EventHandler(this.resetHardwareTree_Click);
            // 
            // HardwareTreeView
            // 
            this.DisplayStyle = Infragistics.Win.UltraWinTree.UltraTreeDisplayStyle.Windows7;
            this.rootContextMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
