using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MapConversion
{
	/// <summary>
	/// Grabhandle that can be attached to corners of a client for resizing purposes
	/// </summary>
	public class GrabHandle : System.Windows.Forms.Control
	{
		/// <summary>
		/// Which side or corner of the client this handle sits on. It fixes both the handle's
		/// rectangle and its resize rule.
		/// </summary>
		private GrabDirection gdir;
		private Rectangle r;
		/// <summary>
		/// Handle area in the client's own coordinates, rebuilt on every paint. It is empty until
		/// the first paint, so no hit test succeeds before then.
		/// </summary>
		private	Rectangle rHandle;
		private Cursor cur;

		GrabHandleBox ghb;
		public const int MinimumIconPixelWidth = 24;
		public const int MinimumIconPixelHeight = 24;
		// Specifies the point of last mouse-down on the client 
		private	Point PrevLocation;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;


		/// <summary>
		/// The handle never draws as a control of its own. It hooks the client's paint and mouse
		/// events and works in the client's coordinates.
		/// </summary>
		public GrabHandle(GrabHandleBox ctrl, Control clientpic, GrabDirection gd)
		{
		
			InitializeComponent();
			Parent=clientpic;
			ghb=ctrl;
			gdir=gd;
			
			// register event handlers
			Parent.Paint += new PaintEventHandler(OnPaint);
			Parent.MouseDown += new MouseEventHandler(OnMouseDown);
			Parent.MouseMove += new MouseEventHandler(OnMouseMove);


			// Forces a repaint so the handle shows at once instead of on the next unrelated
			// redraw.
			Parent.Invalidate();
		}

		public void CleanUp()
		{
			// Removal works with a fresh delegate because delegates with the same target and
			// method compare equal.
			Parent.Paint -= new PaintEventHandler(OnPaint);
			Parent.MouseDown -= new MouseEventHandler(OnMouseDown);
			Parent.MouseMove -= new MouseEventHandler(OnMouseMove);

		}

		// Create the rectagles depending on attached direction and size of Grabhandle
		private void MakeRectangle()
		{
			Point p = new Point(0,0);
			Size s = new Size(Parent.Width,Parent.Height);

			// Origin is 0,0 because drawing and hit tests use client coordinates, not the client's
			// position on its container.
			r = new Rectangle(p,s);
			switch(gdir)
			{
				case GrabDirection.NW:
					rHandle = new Rectangle(r.X,r.Y,ghb.GrabWidth,ghb.GrabWidth);
					cur = Cursors.SizeNWSE;
					break;
				case GrabDirection.N:
					// Centred on the edge with integer division. With Width 100 and GrabWidth 7
					// the handle starts at 50 - 3 = 47.
					rHandle = new Rectangle(r.X+((r.Width/2)-(ghb.GrabWidth/2)),r.Y,ghb.GrabWidth,ghb.GrabWidth);
					cur = Cursors.SizeNS;
					break;
				case GrabDirection.NE:
					rHandle = new Rectangle(r.X+r.Width-ghb.GrabWidth,r.Y,ghb.GrabWidth,ghb.GrabWidth);
					cur = Cursors.SizeNESW;
					break;
				case GrabDirection.E:
					rHandle = new Rectangle(r.X+r.Width-ghb.GrabWidth,r.Y+((r.Height/2)-(ghb.GrabWidth/2)),ghb.GrabWidth,ghb.GrabWidth);
					cur = Cursors.SizeWE;
					break;
				case GrabDirection.SE:
					rHandle = new Rectangle(r.X+r.Width-ghb.GrabWidth,r.Y+r.Height-ghb.GrabWidth,ghb.GrabWidth,ghb.GrabWidth);
					cur = Cursors.SizeNWSE;
					break;
				case GrabDirection.S:
					rHandle = new Rectangle(r.X+((r.Width/2)-(ghb.GrabWidth/2)),r.Y+r.Height-ghb.GrabWidth,ghb.GrabWidth,ghb.GrabWidth);
					cur = Cursors.SizeNS;
					break;
				case GrabDirection.SW:
					rHandle = new Rectangle(r.X,r.Y+r.Height-ghb.GrabWidth,ghb.GrabWidth,ghb.GrabWidth);
					cur = Cursors.SizeNESW;
					break;
				case GrabDirection.W:
					rHandle = new Rectangle(r.X,r.Y+((r.Height/2)-(ghb.GrabWidth/2)),ghb.GrabWidth,ghb.GrabWidth);
					cur = Cursors.SizeWE;
					break;
			}
		}

		// Do the drawing
		public void OnPaint(object sender, PaintEventArgs pe)
		{
			// Rebuilt before drawing so the handles follow the client's current size after a drag.
			MakeRectangle();
			ControlPaint.DrawGrabHandle(pe.Graphics,rHandle,true,true);
			base.OnPaint(pe);
		}

		// Determine wether the mouse is within the GrabHandle
		public bool ContainsMouse(MouseEventArgs e)
		{
			// Strict comparisons leave out the border pixels. A handle at X 0 with width 7 only
			// matches X 1 to 6.
			if( (rHandle.X < e.X) && (rHandle.X+rHandle.Width > e.X) && (rHandle.Y < e.Y) && (rHandle.Y+rHandle.Height>e.Y) )
			{
				return true;
			}
			return false;
		}


		// Change cursor whenever we are in GrabHandle rectangle
		protected void OnMouseMove(object sender, MouseEventArgs e)
		{			
			// While any handle is dragging, the cursor is left as it is.
			if(ContainsMouse(e) && (!ghb.GrabMousePressed) )
			{
				Parent.Cursor = cur;
			}
		}

		// Install event handlers
		protected void OnMouseDown(object sender, MouseEventArgs e)
		{
			if(ContainsMouse(e))
			{
				// Drag handlers are attached only while this handle is held, and are detached
				// again in HandleMouseUp.
				Parent.MouseMove += new MouseEventHandler(HandleMouseMove);
				Parent.MouseUp += new MouseEventHandler(HandleMouseUp);
				Parent.Paint += new PaintEventHandler(HandlePaint);
			
				//Since we are in GrabMode record the coordinates of the mouse
				PrevLocation = new Point(e.X,e.Y);
				// Shared flag on the box. It stops box moves and cursor changes from the other
				// handles during the drag.
				ghb.GrabMousePressed = true;
			}
			base.OnMouseDown(e);
		}

		//Handel the mouse move event according to GrabDirection
		private void HandleMouseMove(object sender, MouseEventArgs e)
		{
			Point NewLocation = new Point(e.X,e.Y);
			Point ClientLocation = new Point(Parent.Location.X,Parent.Location.Y);
			Size ClientNewSize = new Size(Parent.Size.Width,Parent.Size.Height);
			// Mouse coordinates are relative to the client. Left and top edges move the client
			// along with the pointer, so the pointer snaps back and PrevLocation can stay put.
			// Example: with PrevLocation.X 3 and the pointer at -2, width grows by 5 and X drops
			// by 5, after which the pointer reads 3 again.
			switch(gdir)
			{
				case GrabDirection.NW:
					// Sizes must stay strictly above 24 pixels. A step that would reach 24 or less
					// is dropped whole, so that axis keeps its size for this event.
					if ((ClientNewSize.Width+PrevLocation.X-NewLocation.X)>GrabHandle.MinimumIconPixelWidth)//if we want to shrink a little more
					{
						ClientNewSize.Width  = ClientNewSize.Width+PrevLocation.X-NewLocation.X;//increase size
						ClientLocation.X	+=	NewLocation.X-PrevLocation.X;//decrement location
					}
					if ((ClientNewSize.Height+PrevLocation.Y-NewLocation.Y)>GrabHandle.MinimumIconPixelHeight)//if we want to shrink a little more
					{
						ClientNewSize.Height  = ClientNewSize.Height+PrevLocation.Y-NewLocation.Y;//increase size
						ClientLocation.Y	-=	PrevLocation.Y-NewLocation.Y;//decrement location
					}
					break;
				case GrabDirection.N:
					if ((ClientNewSize.Height+PrevLocation.Y-NewLocation.Y)>GrabHandle.MinimumIconPixelHeight)//if we want to shrink a little more
					{
						ClientNewSize.Height  = ClientNewSize.Height+PrevLocation.Y-NewLocation.Y;//increase size
						ClientLocation.Y	+=	NewLocation.Y-PrevLocation.Y;//decrement location
					}
					break;
				case GrabDirection.NE:
					if ((ClientNewSize.Width+NewLocation.X-PrevLocation.X)>GrabHandle.MinimumIconPixelWidth)//if we want to shrink a little more
					{
						ClientNewSize.Width  = ClientNewSize.Width+NewLocation.X-PrevLocation.X;
						PrevLocation.X = NewLocation.X;
					}
					if ((ClientNewSize.Height+PrevLocation.Y-NewLocation.Y)>GrabHandle.MinimumIconPixelHeight)//if we want to shrink a little more
					{
						ClientNewSize.Height  = ClientNewSize.Height+PrevLocation.Y-NewLocation.Y;
						ClientLocation.Y	+=	NewLocation.Y-PrevLocation.Y;
					}
					break;
				case GrabDirection.E:
					if ((ClientNewSize.Width+NewLocation.X-PrevLocation.X)>GrabHandle.MinimumIconPixelWidth)//if we want to shrink a little more
					{
						ClientNewSize.Width  = ClientNewSize.Width+NewLocation.X-PrevLocation.X;
						// Right and bottom edges leave the origin in place, so the anchor must
						// follow the pointer. Otherwise each event would re-add the whole offset
						// since mouse down.
						PrevLocation = NewLocation;
					}
					break;
				case GrabDirection.SE:
					if ((ClientNewSize.Width+NewLocation.X-PrevLocation.X)>GrabHandle.MinimumIconPixelWidth)//if we want to shrink a little more
					{
						ClientNewSize.Width  = ClientNewSize.Width+NewLocation.X-PrevLocation.X;
					}
					if ((ClientNewSize.Height+NewLocation.Y-PrevLocation.Y)>GrabHandle.MinimumIconPixelHeight)//if we want to shrink a little more
					{
						ClientNewSize.Height  = ClientNewSize.Height+NewLocation.Y-PrevLocation.Y;
					}
					PrevLocation = NewLocation;
					break;
				case GrabDirection.S:
					if ((ClientNewSize.Height+NewLocation.Y-PrevLocation.Y)>GrabHandle.MinimumIconPixelHeight)//if we want to shrink a little more
					{
						ClientNewSize.Height  = ClientNewSize.Height+NewLocation.Y-PrevLocation.Y;
					}
					PrevLocation = NewLocation;
					break;
				case GrabDirection.SW:
					if ((ClientNewSize.Width+PrevLocation.X-NewLocation.X)>GrabHandle.MinimumIconPixelWidth)//if we want to shrink a little more
					{
						ClientNewSize.Width  = ClientNewSize.Width+PrevLocation.X-NewLocation.X;//increase size
						ClientLocation.X	+=	NewLocation.X-PrevLocation.X;//decrement location
					}
					if ((ClientNewSize.Height+NewLocation.Y-PrevLocation.Y)>GrabHandle.MinimumIconPixelHeight)//if we want to shrink a little more
					{
						ClientNewSize.Height  = ClientNewSize.Height+NewLocation.Y-PrevLocation.Y;
						PrevLocation.Y = NewLocation.Y;
					}
					break;
				case GrabDirection.W:
					if ((ClientNewSize.Width+PrevLocation.X-NewLocation.X)>GrabHandle.MinimumIconPixelWidth)
					{
						ClientNewSize.Width  = ClientNewSize.Width+PrevLocation.X-NewLocation.X;//increase the size
						ClientLocation.X	+=	NewLocation.X-PrevLocation.X;//decrement location
					}
					break;
			}
			// Size and location are written on every move, even when a limit rejected the step.
			Parent.Size = new Size(ClientNewSize.Width,ClientNewSize.Height );
			Parent.Location = new Point(ClientLocation.X,ClientLocation.Y);
		}
        
        
        // remove event hanlders
		private void HandleMouseUp(object sender, MouseEventArgs e)
		{
			// Clearing the flag lets the box and the other handles react to the mouse again.
			ghb.GrabMousePressed=false;
			Parent.MouseMove -= new MouseEventHandler(HandleMouseMove);
			Parent.MouseUp -= new MouseEventHandler(HandleMouseUp);
			Parent.Paint -= new PaintEventHandler(HandlePaint);
		}

		// do the painting 
		private void HandlePaint(object sender, PaintEventArgs e)
		{
			// Uses the rectangle from the last OnPaint without rebuilding it.
			ControlPaint.DrawGrabHandle(e.Graphics,rHandle,true,true);
		}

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
