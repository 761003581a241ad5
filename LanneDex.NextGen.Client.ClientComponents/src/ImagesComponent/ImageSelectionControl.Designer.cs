namespace LanneDex.NextGen.Client.ClientComponents.ImagesComponent
{
	partial class ImageSelectionControl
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
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImageSelectionControl));
			this.pictureBox = new System.Windows.Forms.PictureBox();
			this.menuSelection = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.menuItemView = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.menuItemImportPrivate = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemSelectShared = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.menuItemClear = new System.Windows.Forms.ToolStripMenuItem();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
			this.menuSelection.SuspendLayout();
			this.SuspendLayout();
			// 
			// pictureBox
			// 
			this.pictureBox.ContextMenuStrip = this.menuSelection;
			resources.ApplyResources(this.pictureBox, "pictureBox");
			this.pictureBox.Name = "pictureBox";
			this.pictureBox.TabStop = false;
			// 
			// menuSelection
			// 
			this.menuSelection.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemView,
            this.toolStripSeparator1,
            this.menuItemImportPrivate,
            this.menuItemSelectShared,
            this.toolStripSeparator2,
            this.menuItemClear});
			this.menuSelection.Name = "menuSelection";
			resources.ApplyResources(this.menuSelection, "menuSelection");
			// 
			// menuItemView
			// 
			this.menuItemView.Name = "menuItemView";
			resources.ApplyResources(this.menuItemView, "menuItemView");
			this.menuItemView.Click += new System.EventHandler(this.menuItemView_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
			// 
			// menuItemImportPrivate
			// 
			this.menuItemImportPrivate.Name = "menuItemImportPrivate";
			resources.ApplyResources(this.menuItemImportPrivate, "menuItemImportPrivate");
			this.menuItemImportPrivate.Click += new System.EventHandler(this.menuItemImportPrivate_Click);
			// 
			// menuItemSelectShared
			// 
			this.menuItemSelectShared.Name = "menuItemSelectShared";
			resources.ApplyResources(this.menuItemSelectShared, "menuItemSelectShared");
			this.menuItemSelectShared.Click += new System.EventHandler(this.menuItemSelectShared_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
			// 
			// menuItemClear
			// 
			this.menuItemClear.Name = "menuItemClear";
			resources.ApplyResources(this.menuItemClear, "menuItemClear");
			this.menuItemClear.Click += new System.EventHandler(this.menuItemClear_Click);
			// 
			// ImageSelectionControl
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Controls.Add(this.pictureBox);
			this.Name = "ImageSelectionControl";
			((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
			this.menuSelection.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.PictureBox pictureBox;
		private System.Windows.Forms.ContextMenuStrip menuSelection;
		private System.Windows.Forms.ToolStripMenuItem menuItemView;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem menuItemImportPrivate;
		private System.Windows.Forms.ToolStripMenuItem menuItemSelectShared;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripMenuItem menuItemClear;
	}
}
