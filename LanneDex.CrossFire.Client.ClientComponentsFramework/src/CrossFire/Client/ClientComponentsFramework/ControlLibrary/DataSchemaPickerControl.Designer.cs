namespace LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary
{
    partial class DataSchemaPickerControl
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
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataSchemaPickerControl));
            this.splitVertical = new System.Windows.Forms.SplitContainer();
            this.treeDescriptors = new System.Windows.Forms.TreeView();
            this.toolStripTree = new System.Windows.Forms.ToolStrip();
            this.buttonAdd = new System.Windows.Forms.ToolStripButton();
            this.buttonRemove = new System.Windows.Forms.ToolStripButton();
            this.splitHorizontal = new System.Windows.Forms.SplitContainer();
            this.listBoxColumns = new System.Windows.Forms.CheckedListBox();
            this.textBoxDescription = new System.Windows.Forms.TextBox();
            this.toolStripList = new System.Windows.Forms.ToolStrip();
            this.buttonMoveColumnUp = new System.Windows.Forms.ToolStripButton();
            this.buttonMoveColumnDown = new System.Windows.Forms.ToolStripButton();
            ((System.ComponentModel.ISupportInitialize)(this.splitVertical)).BeginInit();
            this.splitVertical.Panel1.SuspendLayout();
            this.splitVertical.Panel2.SuspendLayout();
            this.splitVertical.SuspendLayout();
            this.toolStripTree.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitHorizontal)).BeginInit();
            this.splitHorizontal.Panel1.SuspendLayout();
            this.splitHorizontal.Panel2.SuspendLayout();
            this.splitHorizontal.SuspendLayout();
            this.toolStripList.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitVertical
            // 
            resources.ApplyResources(this.splitVertical, "splitVertical");
            this.splitVertical.Name = "splitVertical";
            // 
            // splitVertical.Panel1
            // 
            this.splitVertical.Panel1.Controls.Add(this.treeDescriptors);
            this.splitVertical.Panel1.Controls.Add(this.toolStripTree);
            // 
            // splitVertical.Panel2
            // 
            this.splitVertical.Panel2.Controls.Add(this.splitHorizontal);
            this.splitVertical.Panel2.Controls.Add(this.toolStripList);
            // 
            // treeDescriptors
            // 
            this.treeDescriptors.CheckBoxes = true;
            resources.ApplyResources(this.treeDescriptors, "treeDescriptors");
            this.treeDescriptors.Name = "treeDescriptors";
            this.treeDescriptors.BeforeCheck += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeDescriptors_BeforeCheck);
            this.treeDescriptors.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeDescriptors_AfterCheck);
            this.treeDescriptors.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeDescriptors_AfterSelect);
            // 
            // toolStripTree
            // 
            this.toolStripTree.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripTree.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.buttonAdd,
            this.buttonRemove});
            resources.ApplyResources(this.toolStripTree, "toolStripTree");
            this.toolStripTree.Name = "toolStripTree";
            this.toolStripTree.TabStop = true;
            // 
            // buttonAdd
            // 
            this.buttonAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.buttonAdd, "buttonAdd");
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
            // 
            // buttonRemove
            // 
            this.buttonRemove.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.buttonRemove, "buttonRemove");
            this.buttonRemove.Name = "buttonRemove";
            this.buttonRemove.Click += new System.EventHandler(this.buttonRemove_Click);
            // 
            // splitHorizontal
            // 
            resources.ApplyResources(this.splitHorizontal, "splitHorizontal");
            this.splitHorizontal.Name = "splitHorizontal";
            // 
            // splitHorizontal.Panel1
            // 
            this.splitHorizontal.Panel1.Controls.Add(this.listBoxColumns);
            // 
            // splitHorizontal.Panel2
            // 
            this.splitHorizontal.Panel2.Controls.Add(this.textBoxDescription);
            // 
            // listBoxColumns
            // 
            resources.ApplyResources(this.listBoxColumns, "listBoxColumns");
            this.listBoxColumns.FormattingEnabled = true;
            this.listBoxColumns.Name = "listBoxColumns";
            this.listBoxColumns.ThreeDCheckBoxes = true;
            this.listBoxColumns.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.listBoxColumns_ItemCheck);
            this.listBoxColumns.MouseClick += new System.Windows.Forms.MouseEventHandler(this.listBoxColumns_MouseClick);
            this.listBoxColumns.SelectedIndexChanged += new System.EventHandler(this.listBoxColumns_SelectedIndexChanged);
            // 
            // textBoxDescription
            // 
            resources.ApplyResources(this.textBoxDescription, "textBoxDescription");
            this.textBoxDescription.Name = "textBoxDescription";
            this.textBoxDescription.ReadOnly = true;
            // 
            // toolStripList
            // 
            this.toolStripList.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.buttonMoveColumnUp,
            this.buttonMoveColumnDown});
            resources.ApplyResources(this.toolStripList, "toolStripList");
            this.toolStripList.Name = "toolStripList";
            this.toolStripList.TabStop = true;
            // 
            // buttonMoveColumnUp
            // 
            this.buttonMoveColumnUp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.buttonMoveColumnUp, "buttonMoveColumnUp");
            this.buttonMoveColumnUp.Name = "buttonMoveColumnUp";
            this.buttonMoveColumnUp.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.buttonMoveColumnUp.Click += new System.EventHandler(this.buttonMoveColumnUp_Click);
            // 
            // buttonMoveColumnDown
            // 
            this.buttonMoveColumnDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.buttonMoveColumnDown, "buttonMoveColumnDown");
            this.buttonMoveColumnDown.Name = "buttonMoveColumnDown";
            this.buttonMoveColumnDown.Click += new System.EventHandler(this.buttonMoveColumnDown_Click);
            // 
            // DataSchemaPickerControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitVertical);
            this.Name = "DataSchemaPickerControl";
            this.splitVertical.Panel1.ResumeLayout(false);
            this.splitVertical.Panel1.PerformLayout();
            this.splitVertical.Panel2.ResumeLayout(false);
            this.splitVertical.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitVertical)).EndInit();
            this.splitVertical.ResumeLayout(false);
            this.toolStripTree.ResumeLayout(false);
            this.toolStripTree.PerformLayout();
            this.splitHorizontal.Panel1.ResumeLayout(false);
            this.splitHorizontal.Panel2.ResumeLayout(false);
            this.splitHorizontal.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitHorizontal)).EndInit();
            this.splitHorizontal.ResumeLayout(false);
            this.toolStripList.ResumeLayout(false);
            this.toolStripList.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.SplitContainer splitVertical;
        private System.Windows.Forms.TreeView treeDescriptors;
        private System.Windows.Forms.ToolStrip toolStripTree;
        private System.Windows.Forms.ToolStrip toolStripList;
        private System.Windows.Forms.ToolStripButton buttonMoveColumnUp;
        private System.Windows.Forms.ToolStripButton buttonMoveColumnDown;
        private System.Windows.Forms.ToolStripButton buttonAdd;
        private System.Windows.Forms.ToolStripButton buttonRemove;
        private System.Windows.Forms.SplitContainer splitHorizontal;
        private System.Windows.Forms.CheckedListBox listBoxColumns;
        private System.Windows.Forms.TextBox textBoxDescription;
    }
}
