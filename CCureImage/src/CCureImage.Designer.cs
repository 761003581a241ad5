using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using CCUREIDBadgeData;
using CCUREIDBadge;

namespace CCureImage
{
	partial class CCureImage : System.Windows.Forms.UserControl
	{

        private int m_StartHeight;
        private int m_StartWidth;
		//UserControl overrides dispose to clean up the component list.
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
            m_mousePt1.X = 0;
            m_mousePt1.Y = 0;
			base.Dispose(disposing);
		}

		//Required by the Windows Form Designer
		private System.ComponentModel.IContainer components;

		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		[System.Diagnostics.DebuggerStepThrough()]private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CCureImage));
			this.GrabNW = new System.Windows.Forms.PictureBox();
			this.GrabW = new System.Windows.Forms.PictureBox();
			this.GrabN = new System.Windows.Forms.PictureBox();
			this.GrabE = new System.Windows.Forms.PictureBox();
			this.GrabNE = new System.Windows.Forms.PictureBox();
			this.GrabSW = new System.Windows.Forms.PictureBox();
			this.GrabS = new System.Windows.Forms.PictureBox();
			this.GrabSE = new System.Windows.Forms.PictureBox();
			this.picCanvas = new System.Windows.Forms.PictureBox();
			this.CCImagePopup = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuPopupFocusOn = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPopupFocusOff = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPopupBringToFront = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPopupSendToBack = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuPopupCut = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPopupCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPopupPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPopupDelete = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.GrabNW)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GrabW)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GrabN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GrabE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GrabNE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GrabSW)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GrabS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GrabSE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCanvas)).BeginInit();
            this.CCImagePopup.SuspendLayout();
            this.SuspendLayout();
            // 
            // GrabNW
            // 
            this.GrabNW.BackColor = System.Drawing.Color.Transparent;
            this.GrabNW.Cursor = System.Windows.Forms.Cursors.SizeNWSE;
            this.GrabNW.Enabled = false;
            this.GrabNW.Image = ((System.Drawing.Image)(resources.GetObject("GrabNW.Image")));
            this.GrabNW.Location = new System.Drawing.Point(0, 0);
            this.GrabNW.Name = "GrabNW";
            this.GrabNW.Size = new System.Drawing.Size(7, 7);
            this.GrabNW.TabIndex = 0;
            this.GrabNW.TabStop = false;
            this.GrabNW.Visible = false;
            this.GrabNW.MouseDown += new System.Windows.Forms.MouseEventHandler(this.GrabNW_MouseDown);
            this.GrabNW.MouseMove += new System.Windows.Forms.MouseEventHandler(this.GrabNW_MouseMove);
            this.GrabNW.MouseUp += new System.Windows.Forms.MouseEventHandler(this.GrabNW_MouseUp);
            // 
            // GrabW
            // 
            this.GrabW.Cursor = System.Windows.Forms.Cursors.SizeWE;
            this.GrabW.Enabled = false;
            this.GrabW.Image = ((System.Drawing.Image)(resources.GetObject("GrabW.Image")));
            this.GrabW.Location = new System.Drawing.Point(0, 32);
            this.GrabW.Name = "GrabW";
            this.GrabW.Size = new System.Drawing.Size(7, 7);
            this.GrabW.TabIndex = 1;
            this.GrabW.TabStop = false;
            this.GrabW.Visible = false;
            this.GrabW.MouseDown += new System.Windows.Forms.MouseEventHandler(this.GrabW_MouseDown);
            this.GrabW.MouseMove += new System.Windows.Forms.MouseEventHandler(this.GrabW_MouseMove);
            this.GrabW.MouseUp += new System.Windows.Forms.MouseEventHandler(this.GrabW_MouseUp);
            // 
            // GrabN
            // 
            this.GrabN.Cursor = System.Windows.Forms.Cursors.SizeNS;
            this.GrabN.Enabled = false;
            this.GrabN.Image = ((System.Drawing.Image)(resources.GetObject("GrabN.Image")));
            this.GrabN.Location = new System.Drawing.Point(36, 0);
            this.GrabN.Name = "GrabN";
            this.GrabN.Size = new System.Drawing.Size(7, 7);
            this.GrabN.TabIndex = 2;
            this.GrabN.TabStop = false;
            this.GrabN.Visible = false;
            this.GrabN.MouseDown += new System.Windows.Forms.MouseEventHandler(this.GrabN_MouseDown);
            this.GrabN.MouseMove += new System.Windows.Forms.MouseEventHandler(this.GrabN_MouseMove);
            this.GrabN.MouseUp += new System.Windows.Forms.MouseEventHandler(this.GrabN_MouseUp);
            // 
            // GrabE
            // 
            this.GrabE.Cursor = System.Windows.Forms.Cursors.SizeWE;
            this.GrabE.Enabled = false;
            this.GrabE.Image = ((System.Drawing.Image)(resources.GetObject("GrabE.Image")));
            this.GrabE.Location = new System.Drawing.Point(68, 34);
            this.GrabE.Name = "GrabE";
            this.GrabE.Size = new System.Drawing.Size(7, 7);
            this.GrabE.TabIndex = 3;
            this.GrabE.TabStop = false;
            this.GrabE.Visible = false;
            this.GrabE.MouseDown += new System.Windows.Forms.MouseEventHandler(this.GrabE_MouseDown);
            this.GrabE.MouseMove += new System.Windows.Forms.MouseEventHandler(this.GrabE_MouseMove);
            this.GrabE.MouseUp += new System.Windows.Forms.MouseEventHandler(this.GrabE_MouseUp);
            // 
            // GrabNE
            // 
            this.GrabNE.Cursor = System.Windows.Forms.Cursors.SizeNESW;
            this.GrabNE.Enabled = false;
            this.GrabNE.Image = ((System.Drawing.Image)(resources.GetObject("GrabNE.Image")));
            this.GrabNE.Location = new System.Drawing.Point(68, 0);
            this.GrabNE.Name = "GrabNE";
            this.GrabNE.Size = new System.Drawing.Size(7, 7);
            this.GrabNE.TabIndex = 5;
            this.GrabNE.TabStop = false;
            this.GrabNE.Visible = false;
            this.GrabNE.MouseDown += new System.Windows.Forms.MouseEventHandler(this.GrabNE_MouseDown);
            this.GrabNE.MouseMove += new System.Windows.Forms.MouseEventHandler(this.GrabNE_MouseMove);
            this.GrabNE.MouseUp += new System.Windows.Forms.MouseEventHandler(this.GrabNE_MouseUp);
            // 
            // GrabSW
            // 
            this.GrabSW.Cursor = System.Windows.Forms.Cursors.SizeNESW;
            this.GrabSW.Enabled = false;
            this.GrabSW.Image = ((System.Drawing.Image)(resources.GetObject("GrabSW.Image")));
            this.GrabSW.Location = new System.Drawing.Point(0, 68);
            this.GrabSW.Name = "GrabSW";
            this.GrabSW.Size = new System.Drawing.Size(7, 7);
            this.GrabSW.TabIndex = 6;
            this.GrabSW.TabStop = false;
            this.GrabSW.Visible = false;
            this.GrabSW.MouseDown += new System.Windows.Forms.MouseEventHandler(this.GrabSW_MouseDown);
            this.GrabSW.MouseMove += new System.Windows.Forms.MouseEventHandler(this.GrabSW_MouseMove);
            this.GrabSW.MouseUp += new System.Windows.Forms.MouseEventHandler(this.GrabSW_MouseUp);
            // 
            // GrabS
            // 
            this.GrabS.Cursor = System.Windows.Forms.Cursors.SizeNS;
            this.GrabS.Enabled = false;
            this.GrabS.Image = ((System.Drawing.Image)(resources.GetObject("GrabS.Image")));
            this.GrabS.Location = new System.Drawing.Point(36, 68);
            this.GrabS.Name = "GrabS";
            this.GrabS.Size = new System.Drawing.Size(7, 7);
            this.GrabS.TabIndex = 7;
            this.GrabS.TabStop = false;
            this.GrabS.Visible = false;
            this.GrabS.MouseDown += new System.Windows.Forms.MouseEventHandler(this.GrabS_MouseDown);
            this.GrabS.MouseMove += new System.Windows.Forms.MouseEventHandler(this.GrabS_MouseMove);
            this.GrabS.MouseUp += new System.Windows.Forms.MouseEventHandler(this.GrabS_MouseUp);
            // 
            // GrabSE
            // 
            this.GrabSE.BackColor = System.Drawing.Color.Black;
            this.GrabSE.Cursor = System.Windows.Forms.Cursors.SizeNWSE;
            this.GrabSE.Enabled = false;
            this.GrabSE.Image = ((System.Drawing.Image)(resources.GetObject("GrabSE.Image")));
            this.GrabSE.Location = new System.Drawing.Point(68, 68);
            this.GrabSE.Name = "GrabSE";
            this.GrabSE.Size = new System.Drawing.Size(7, 7);
            this.GrabSE.TabIndex = 8;
            this.GrabSE.TabStop = false;
            this.GrabSE.Visible = false;
            this.GrabSE.MouseDown += new System.Windows.Forms.MouseEventHandler(this.GrabSE_MouseDown);
            this.GrabSE.MouseMove += new System.Windows.Forms.MouseEventHandler(this.GrabSE_MouseMove);
            this.GrabSE.MouseUp += new System.Windows.Forms.MouseEventHandler(this.GrabSE_MouseUp);
            // 
            // picCanvas
            // 
            this.picCanvas.BackColor = System.Drawing.Color.Transparent;
            this.picCanvas.Location = new System.Drawing.Point(12, 14);
            this.picCanvas.Name = "picCanvas";
            this.picCanvas.Size = new System.Drawing.Size(46, 46);
            this.picCanvas.TabIndex = 9;
            this.picCanvas.TabStop = false;
            this.picCanvas.Click += new System.EventHandler(this.picCanvas_Click);
            this.picCanvas.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picCanvas_MouseDown);
            this.picCanvas.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picCanvas_MouseMove);
            this.picCanvas.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picCanvas_MouseUp);
            // 
            // CCImagePopup
            // 
            this.CCImagePopup.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuPopupFocusOn,
            this.mnuPopupFocusOff,
            this.mnuPopupBringToFront,
            this.mnuPopupSendToBack,
            this.ToolStripMenuItem1,
            this.mnuPopupCut,
            this.mnuPopupCopy,
            this.mnuPopupPaste,
            this.mnuPopupDelete});
            this.CCImagePopup.Name = "CCImagePopup";
            this.CCImagePopup.Size = new System.Drawing.Size(154, 186);
            this.CCImagePopup.Opening += new System.ComponentModel.CancelEventHandler(this.CCImagePopup_Opening);
            // 
            // mnuPopupFocusOn
            // 
            this.mnuPopupFocusOn.Name = "mnuPopupFocusOn";
            this.mnuPopupFocusOn.Size = new System.Drawing.Size(153, 22);
            this.mnuPopupFocusOn.Text = "Focus On";
            this.mnuPopupFocusOn.Visible = false;
            this.mnuPopupFocusOn.Click += new System.EventHandler(this.mnuPopupFocusOn_Click);
            // 
            // mnuPopupFocusOff
            // 
            this.mnuPopupFocusOff.Name = "mnuPopupFocusOff";
            this.mnuPopupFocusOff.Size = new System.Drawing.Size(153, 22);
            this.mnuPopupFocusOff.Text = "Focus Off";
            this.mnuPopupFocusOff.Click += new System.EventHandler(this.mnuPopupFocusOff_Click);
            // 
            // mnuPopupBringToFront
            // 
            this.mnuPopupBringToFront.Image = ((System.Drawing.Image)(resources.GetObject("mnuPopupBringToFront.Image")));
            this.mnuPopupBringToFront.Name = "mnuPopupBringToFront";
            this.mnuPopupBringToFront.Size = new System.Drawing.Size(153, 22);
            this.mnuPopupBringToFront.Text = "Bring To Front";
            this.mnuPopupBringToFront.Click += new System.EventHandler(this.mnuPopupBringToFront_Click);
            // 
            // mnuPopupSendToBack
            // 
            this.mnuPopupSendToBack.Image = ((System.Drawing.Image)(resources.GetObject("mnuPopupSendToBack.Image")));
            this.mnuPopupSendToBack.Name = "mnuPopupSendToBack";
            this.mnuPopupSendToBack.Size = new System.Drawing.Size(153, 22);
            this.mnuPopupSendToBack.Text = "Send To Back";
            this.mnuPopupSendToBack.Click += new System.EventHandler(this.mnuPopupMoveToBack_Click);
            // 
            // ToolStripMenuItem1
            // 
            this.ToolStripMenuItem1.Name = "ToolStripMenuItem1";
            this.ToolStripMenuItem1.Size = new System.Drawing.Size(150, 6);
            // 
            // mnuPopupCut
            // 
            this.mnuPopupCut.Image = ((System.Drawing.Image)(resources.GetObject("mnuPopupCut.Image")));
            this.mnuPopupCut.Name = "mnuPopupCut";
            this.mnuPopupCut.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.X)));
            this.mnuPopupCut.Size = new System.Drawing.Size(153, 22);
            this.mnuPopupCut.Text = "Cut";
            this.mnuPopupCut.Click += new System.EventHandler(this.mnuPopupCut_Click);
            // 
            // mnuPopupCopy
            // 
            this.mnuPopupCopy.Image = ((System.Drawing.Image)(resources.GetObject("mnuPopupCopy.Image")));
            this.mnuPopupCopy.Name = "mnuPopupCopy";
            this.mnuPopupCopy.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.mnuPopupCopy.Size = new System.Drawing.Size(153, 22);
            this.mnuPopupCopy.Text = "Copy";
            this.mnuPopupCopy.Click += new System.EventHandler(this.mnuPopupCopy_Click);
            // 
            // mnuPopupPaste
            // 
            this.mnuPopupPaste.Image = ((System.Drawing.Image)(resources.GetObject("mnuPopupPaste.Image")));
            this.mnuPopupPaste.Name = "mnuPopupPaste";
            this.mnuPopupPaste.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V)));
            this.mnuPopupPaste.Size = new System.Drawing.Size(153, 22);
            this.mnuPopupPaste.Text = "Paste";
            this.mnuPopupPaste.Click += new System.EventHandler(this.mnuPopupPaste_Click);
            // 
            // mnuPopupDelete
            // 
            this.mnuPopupDelete.Image = ((System.Drawing.Image)(resources.GetObject("mnuPopupDelete.Image")));
            this.mnuPopupDelete.Name = "mnuPopupDelete";
            this.mnuPopupDelete.ShortcutKeys = System.Windows.Forms.Keys.Delete;
            this.mnuPopupDelete.Size = new System.Drawing.Size(153, 22);
            this.mnuPopupDelete.Text = "Delete";
            this.mnuPopupDelete.Click += new System.EventHandler(this.mnuPopupDelete_Click);
            // 
            // CCureImage
            // 
            this.BackColor = System.Drawing.Color.Transparent;
            this.CausesValidation = false;
            this.ContextMenuStrip = this.CCImagePopup;
            this.Controls.Add(this.picCanvas);
            this.Controls.Add(this.GrabSE);
            this.Controls.Add(this.GrabS);
            this.Controls.Add(this.GrabSW);
            this.Controls.Add(this.GrabNE);
            this.Controls.Add(this.GrabE);
            this.Controls.Add(this.GrabN);
            this.Controls.Add(this.GrabW);
            this.Controls.Add(this.GrabNW);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.Name = "CCureImage";
            this.Size = new System.Drawing.Size(75, 104);
            this.Load += new System.EventHandler(this.CCureImage_Load);
            this.Click += new System.EventHandler(this.picCanvas_Click);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CCureImage_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.CCureImage_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.CCureImage_MouseUp);
            ((System.ComponentModel.ISupportInitialize)(this.GrabNW)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GrabW)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GrabN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GrabE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GrabNE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GrabSW)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GrabS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GrabSE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCanvas)).EndInit();
            this.CCImagePopup.ResumeLayout(false);
            this.ResumeLayout(false);

		}

		public System.Windows.Forms.PictureBox GrabNW;
		public System.Windows.Forms.PictureBox GrabN;
		public System.Windows.Forms.PictureBox GrabE;
		public System.Windows.Forms.PictureBox GrabNE;
		public System.Windows.Forms.PictureBox GrabSW;
		public System.Windows.Forms.PictureBox GrabS;
		public System.Windows.Forms.PictureBox GrabW;
		public System.Windows.Forms.PictureBox GrabSE;
		public System.Windows.Forms.PictureBox picCanvas;
		internal System.Windows.Forms.ContextMenuStrip CCImagePopup;
		internal System.Windows.Forms.ToolStripMenuItem mnuPopupFocusOn;
		internal System.Windows.Forms.ToolStripMenuItem mnuPopupFocusOff;
		internal System.Windows.Forms.ToolStripMenuItem mnuPopupBringToFront;
		internal System.Windows.Forms.ToolStripMenuItem mnuPopupSendToBack;
		internal System.Windows.Forms.ToolStripSeparator ToolStripMenuItem1;
		internal System.Windows.Forms.ToolStripMenuItem mnuPopupCut;
		internal System.Windows.Forms.ToolStripMenuItem mnuPopupCopy;
		internal System.Windows.Forms.ToolStripMenuItem mnuPopupPaste;
		internal System.Windows.Forms.ToolStripMenuItem mnuPopupDelete;

    }

}
