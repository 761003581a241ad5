using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using MapConversion.Properties;
namespace MapConversion
{
	/// <summary>
	/// ControlMover allows to move a control around, and also to change its size using GrabHandles
	/// </summary>
	public class GrabHandleBox : System.Windows.Forms.Control
	{
		
		// Width of the Grabhandle
		private int _grabwidth;
		// specifies if mouse was pressed on one of the grahandles
		private Boolean _grabmousepressed;
		// Are we moving the client around 
		private Boolean _inmovemode;
		// Specifies the point of last mouse-down
		private	Point PrevLocation;
		// List holding the 8 different handles
		private ArrayList ghList;
		/// <summary>
		/// Grab handle side length and frame thickness, in pixels.
		/// </summary>
		const int width=7;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

		public GrabHandleBox(Control clientpic)
		{
            // Icons under 24 pixels in either dimension are refused. Exactly 24 is accepted,
            // though a drag only keeps sizes above 24.
            if (clientpic.Size.Height < GrabHandle.MinimumIconPixelHeight || clientpic.Size.Width < GrabHandle.MinimumIconPixelWidth)
            {
                throw new Exception(Resources.MapsIconTooSmall);
            }
			InitializeComponent();
			Parent = clientpic;
			GrabWidth=width;
			GrabMousePressed=false;
			InMoveMode=false;

			// Install event handlers
			Parent.Paint += new PaintEventHandler(OnPaint);
			Parent.MouseMove += new MouseEventHandler(OnMouseMove);
			Parent.MouseUp += new MouseEventHandler(OnMouseUp);

			// create the grab handles
			ghList=new ArrayList();
			ghList.Add(new GrabHandle(this,clientpic,GrabDirection.NW));//NW
			ghList.Add(new GrabHandle(this,clientpic,GrabDirection.N));//N
			ghList.Add(new GrabHandle(this,clientpic,GrabDirection.NE));//NE
			ghList.Add(new GrabHandle(this,clientpic,GrabDirection.E));//E
			ghList.Add(new GrabHandle(this,clientpic,GrabDirection.SE));//SE
			ghList.Add(new GrabHandle(this,clientpic,GrabDirection.S));//S
			ghList.Add(new GrabHandle(this,clientpic,GrabDirection.SW));//SW
			ghList.Add(new GrabHandle(this,clientpic,GrabDirection.W));//W
		}

		public void CleanUp()
		{
			// Each handle detaches from the client before it is disposed, so no client event still
			// points to a disposed handle.
			foreach(GrabHandle g in ghList)
			{
				g.CleanUp();
				g.Dispose();
			}
			Parent.Paint -= new PaintEventHandler(OnPaint);
			Parent.MouseMove -= new MouseEventHandler(OnMouseMove);
			Parent.MouseUp -= new MouseEventHandler(OnMouseUp);
		}       

		// Draw selection frame surrounding control with appropriate edge width
		public void OnPaint(object sender, PaintEventArgs pe)
		{
			Point p = new Point(0,0);
			Size s = new Size(Parent.Width,Parent.Height);

			// The outer frame is the whole client and the inner one is inset by GrabWidth. For
			// example, 100x60 gives 7,7,86,46.
			Rectangle r1 = new Rectangle(p,s);
			p.X += GrabWidth;
			p.Y += GrabWidth;
			s.Height -= GrabWidth*2;
			s.Width	-= GrabWidth*2;
			Rectangle r2 = new Rectangle(p,s);

			ControlPaint.DrawSelectionFrame(pe.Graphics,true,r1,r2,Color.Black);
			base.OnPaint(pe);
		}


		// contextmenu handler
		private void tsmi_Cancel(object sender, System.EventArgs e)
		{
		}

		// handle mouse move
		protected void OnMouseMove(object sender, MouseEventArgs e)
		{
			// During a handle drag the box neither moves the client nor changes the cursor.
			if(GrabMousePressed==true) //if we are resizing the control return
			{
				return;
			}

			// occurs when mouse cursor is within the circle
			foreach(Object g in ghList)//loop through all grabhandles 
			{
				// Over a handle, the handle's own cursor stays and no move happens.
				if( ((GrabHandle)g).ContainsMouse(e)==true)
				{
					return;
				}
			}
			// change pointer to cross
			Parent.Cursor = Cursors.SizeAll;
			if(InMoveMode)
			{
				//compute total movement and set new location
				Point p = new Point(Parent.Location.X,Parent.Location.Y);
				Point q = new Point(PrevLocation.X,PrevLocation.Y);
				Point r = new Point(e.X,e.Y);
				// PrevLocation is not updated here. Moving the client shifts the pointer's client
				// coordinates back, so the same anchor stays valid for the next event.
				p.X += r.X-q.X;
				p.Y += r.Y-q.Y;
				Parent.Location = new Point(p.X,p.Y);
			}
		}

		// stop move mode
		protected void OnMouseUp(object sender, MouseEventArgs e)
		{
			// Only ends moving. A handle drag ends in that handle's own MouseUp.
			InMoveMode=false;
		}

		#region properties
		public int GrabWidth
		{
			get{return _grabwidth;}
			set{_grabwidth=value;}
		}
		public Boolean GrabMousePressed
		{
			get{return _grabmousepressed;}
			set{_grabmousepressed=value;}
		}
		public Boolean InMoveMode
		{
			get{return _inmovemode;}
			set{_inmovemode=value;}
		}
		#endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) 
		{
			if (disposing) 
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion
	}
}
