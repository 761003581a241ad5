/*
 * Shows one badge object (an image, portrait, credential picture, barcode or text) as an editable
 * element. The object is drawn on picCanvas, which is inset 7 pixels inside the control, and eight
 * grab handles sit around it. Refresh picks a repaint routine by the object's control type. That
 * routine has the badge object render itself into a bitmap, then sizes the canvas to the object
 * and the control to the object plus 14. Mouse handlers on the canvas, the margin and every handle
 * share m_mousePt1 and m_mouseDown: MouseDown records the press, MouseMove applies the deltas to
 * the object's Left, Top, Width and Height within limits tied to m_hostForm, and a handle's
 * MouseUp calls Refresh. Every change, and every context-menu or key request, reaches the host
 * only through the public delegate fields.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CCUREIDBadgeData;
using CCUREIDBadge;
using System.Drawing;
using System.Drawing.Text;
using System.ComponentModel;
using System.Drawing.Drawing2D;

namespace CCureImage
{	
	public partial class CCureImage : UserControl
    {
		#region "Events"

		//Control Events
		//===============================================================================
		public delegate void CCureImageClickEventEventHandler(object Sender, EventArgs e);
		/// <summary>
		/// Delegate field behind CCureImageClickEvent. It is public, so hosts may also assign or
		/// invoke it directly. It fires on mouse-down only while the control is not Selected.
		/// </summary>
		public CCureImageClickEventEventHandler CCureImageClickEventEvent;
		/// <summary>
		/// The accessors only combine into and remove from the public field above. Subscribing
		/// through the event and assigning the field therefore act on the same invocation list, and
		/// the same holds for each event below that has real accessors.
		/// </summary>
		public event CCureImageClickEventEventHandler CCureImageClickEvent
		{
			add { CCureImageClickEventEvent += value; }
			remove { CCureImageClickEventEvent -= value; }
		}

		//===============================================================================
		public delegate void CCureImagePosSizeChangeEventEventHandler(short Top, short Left, short Width, short Height);
		/// <summary>
		/// Delegate field for position and size reports, in badge-object coordinates (top, left,
		/// width, height). Each value goes through Convert.ToInt16, so a value outside
		/// -32768..32767 throws OverflowException in the handler that raises it.
		/// </summary>
		public CCureImagePosSizeChangeEventEventHandler CCureImagePosSizeChangeEventEvent;
		/// <summary>
		/// Raised on every mouse-down on the canvas or margin, after each accepted drag or resize
		/// step, and after every key that reaches ProcessDialogKey, even one that changed nothing.
		/// </summary>
		public event CCureImagePosSizeChangeEventEventHandler CCureImagePosSizeChangeEvent
		{
			add { CCureImagePosSizeChangeEventEvent += value; }
			remove { CCureImagePosSizeChangeEventEvent -= value; }
		}
				
		//===============================================================================
		public delegate void CCureImageColorSelectedEventEventHandler(Color cColor);
		/// <summary>
		/// Raised only from picCanvas_Click while the dropper is engaged. It carries the colour of
		/// the canvas pixel under the cursor.
		/// </summary>
		public CCureImageColorSelectedEventEventHandler CCureImageColorSelectedEventEvent;
		public event CCureImageColorSelectedEventEventHandler CCureImageColorSelectedEvent
		{
			add { CCureImageColorSelectedEventEvent += value; }
			remove { CCureImageColorSelectedEventEvent -= value; }
		}

		//===============================================================================
		public delegate void CCureImageCutEventEventHandler();
		/// <summary>
		/// Raised from the Cut menu item with no arguments. The control neither removes itself nor
		/// changes the shared clipboard flag, so the host must do both.
		/// </summary>
		public CCureImageCutEventEventHandler CCureImageCutEventEvent;
		public event CCureImageCutEventEventHandler CCureImageCutEvent
		{
			add { CCureImageCutEventEvent += value; }
			remove { CCureImageCutEventEvent -= value; }
		}

		//===============================================================================
		public delegate void CCureImageCopyEventEventHandler();
		/// <summary>
		/// Copy does not set m_hasSecondaryObject. Paste only becomes available once the host sets
		/// hasSecondaryObject on some instance.
		/// </summary>
		public CCureImageCopyEventEventHandler CCureImageCopyEventEvent;
		public event CCureImageCopyEventEventHandler CCureImageCopyEvent
		{
			add { CCureImageCopyEventEvent += value; }
			remove { CCureImageCopyEventEvent -= value; }
		}

		//===============================================================================
		public delegate void CCureImagePasteEventEventHandler();
		/// <summary>
		/// Raised only while the shared clipboard flag is set. The flag decides whether the menu
		/// item is enabled when the menu opens, and it is read again at click time.
		/// </summary>
		public CCureImagePasteEventEventHandler CCureImagePasteEventEvent;
		public event CCureImagePasteEventEventHandler CCureImagePasteEvent
		{
			add { CCureImagePasteEventEvent += value; }
			remove { CCureImagePasteEventEvent -= value; }
		}
				
		//===============================================================================
		public delegate void CCureImageDeleteEventEventHandler();
		/// <summary>
		/// Raised both from the Delete menu item and from releasing the Delete key, so a host
		/// handler can be reached by either path.
		/// </summary>
		public CCureImageDeleteEventEventHandler CCureImageDeleteEventEvent;
		public event CCureImageDeleteEventEventHandler CCureImageDeleteEvent
		{
			add { CCureImageDeleteEventEvent += value; }
			remove { CCureImageDeleteEventEvent -= value; }
		}

		//===============================================================================
		public delegate void CCureImageMouseMoveEventEventHandler(short nTag, int X, int Y);
		/// <summary>
		/// The X and Y passed with this event are relative to the whole control, including the
		/// 7-pixel margin, not to picCanvas.
		/// </summary>
		public CCureImageMouseMoveEventEventHandler CCureImageMouseMoveEventEvent;
		/// <summary>
		/// When a handle raises this event, the handle's Left and Top are added to the mouse
		/// position, so those coordinates are in control space as well.
		/// </summary>
		public event CCureImageMouseMoveEventEventHandler CCureImageMouseMoveEvent
		{
			add { CCureImageMouseMoveEventEvent += value; }
			remove { CCureImageMouseMoveEventEvent -= value; }
		}
		
		//===============================================================================
		private delegate void CCureImageMouseUpEventEventHandler();
		/// <summary>
		/// The accessors of CCureImageMouseUpEvent neither add nor remove, so this field stays null
		/// and the mouse-up raises below never call anything.
		/// </summary>
		private CCureImageMouseUpEventEventHandler CCureImageMouseUpEventEvent;
		private event CCureImageMouseUpEventEventHandler CCureImageMouseUpEvent
		{
			add { }
			remove { }
		}
				
		//===============================================================================
		public delegate void CCureImageFocusOffEventEventHandler(object Sender, EventArgs e);
		/// <summary>
		/// Raised after TurnGrabberOff has run, so handlers already see the control hidden,
		/// unselected and disabled.
		/// </summary>
		public CCureImageFocusOffEventEventHandler CCureImageFocusOffEventEvent;
		public event CCureImageFocusOffEventEventHandler CCureImageFocusOffEvent
		{
			add { CCureImageFocusOffEventEvent += value; }
			remove { CCureImageFocusOffEventEvent -= value; }
		}

		//===============================================================================
		public delegate void CCureImageSendToBackEventEventHandler(object Sender, EventArgs e);
		/// <summary>
		/// Raised by Move To Back after the grabber is turned off. The control does not change its
		/// own z-order, so the host must do the reordering.
		/// </summary>
		public CCureImageSendToBackEventEventHandler CCureImageSendToBackEventEvent;
		public event CCureImageSendToBackEventEventHandler CCureImageSendToBackEvent
		{
			add { CCureImageSendToBackEventEvent += value; }
			remove { CCureImageSendToBackEventEvent -= value; }
		}
		
		//===============================================================================
		public delegate void CCureImageSendToFrontEventEventHandler(object Sender, EventArgs e);
		/// <summary>
		/// Raised by Bring To Front after the grabber is turned off. As with Move To Back, the host
		/// does the reordering.
		/// </summary>
		public CCureImageSendToFrontEventEventHandler CCureImageSendToFrontEventEvent;
		public event CCureImageSendToFrontEventEventHandler CCureImageSendToFrontEvent
		{
			add { CCureImageSendToFrontEventEvent += value; }
			remove { CCureImageSendToFrontEventEvent -= value; }
		}
		#endregion

		#region "Accessors"
        /// <summary>
        /// Every render, mouse and key path reads and writes the object through this field. It has
        /// to be set before Refresh runs or before any input reaches the control.
        /// </summary>
        public BadgeObject BadgeObject
        {
            get
            {
                return m_badgeObject;
            }
            set
            {
                m_badgeObject = value;
            }
        }
				
		//===============================================================================
		public bool DropperEngaged
		{	
			// While this is true, a canvas click samples a colour and a canvas mouse-down returns
			// at once, so no drag starts from the picture. The hand cursor is also not applied on
			// moves.
			get
			{
				return m_dropperEngaged;
			}
			set
			{
				m_dropperEngaged = value;
			}
		}
		
		//===============================================================================
		public System.Drawing.Font Font
		{
			get
			{
				return m_fntFont;
			}
			set
			{
				m_fntFont = value;
			}
		}
		
		//=============================================================================== 	
		public bool GrabberIsOn
		{
			// OnPaint draws the hatched margin, and RecalcGrabHandles places the handles, only
			// while this is true. Setting it does not repaint or move anything by itself.
			get
			{
				return m_grabberIsOn;
			}
			set
			{
				m_grabberIsOn = value;
			}
		}
				
		//===============================================================================
		public Cursor MousePointer
		{
			get
			{
				return m_curPointer;
			}
			set
			{
				m_curPointer = value;
			}
		}
		
		//===============================================================================
		public bool Selected
		{
			// Selected picks the hatch in OnPaint. It also stops the click event on mouse-down and
			// gates the Focus Off and layering menu items.
			get
			{
				return m_isSelected;
			}
			set
			{
				m_isSelected = value;
			}
		}
				
		/// <summary>
		/// Write-only. The value goes into the static field, which is read only when the context
		/// menu opens and when Paste is clicked.
		/// </summary>
		public bool hasSecondaryObject
		{
			set
			{
				m_hasSecondaryObject = value;
			}
		}
		#endregion
		
		#region "Constants"
        private const int SMALLEST_SIZE_FONT_TO_FIT = 4;
		#endregion
		#region "Variables"
		private bool m_loading;
		/// <summary>
		/// Set as soon as a MouseMove arrives with a button held after a press. It is cleared by
		/// MouseUp and by any MouseMove with no button held.
		/// </summary>
		private bool m_beingMoved;
		/// <summary>
		/// Shared by the canvas, the margin and all eight handles. A MouseDown on any of them sets
		/// it, and deltas are applied only while it is true and a button is held.
		/// </summary>
		private bool m_mouseDown;
		private bool m_grabberIsOn;     //The grabbers are visible if this is TRUE
        /// <summary>
        /// Never updated during a drag. The child that took the press moves along with the edge or
        /// body it drags, so each MouseMove delta is effectively the step since the last accepted
        /// change. Example: press GrabE at X 3 and drag to X 9. Width grows by 6 and GrabE moves 6
        /// to the right, so the next event reports an X near 3 again.
        /// </summary>
        private Point m_mousePt1;        //Coordinates of a mouse pointer
        private BadgeObject m_badgeObject;
		/// <summary>
		/// Only its Width and Height are read, as the bounds for mouse drags and handle resizes.
		/// Arrow keys use Parent instead, which may be a different control.
		/// </summary>
		private Control m_hostForm;
		/// <summary>
		/// Static, so the clipboard flag is shared by every CCureImage instance. Setting it through
		/// any instance enables Paste on all of them.
		/// </summary>
		private static bool m_hasSecondaryObject;     //True if there is an object on the clipboard
		private bool m_dropperEngaged;
		private bool m_isSelected;
		private Font m_fntFont;
		private Cursor m_curPointer;
		#endregion    
		#region "Deconstructors - Constructors"
		//Class Constructor
		//==================================================================================
		public CCureImage(Control frm)
		{        
			// Stored before InitializeComponent so that the host is known before any
			// designer-wired handler can run.
			m_hostForm = frm;

			InitializeComponent();

			//======================================================================
			//The following values are passed to the SetStyle() to set the properties of the Control
			//ControlStyles.StandardClick 'The control implements the standard click behavior
			//ControlStyles.Selectable 'The control can receive focus. Setting the control style to True implicitly causes the TabStop property to be set to True. 
			//                           Setting the ControlStyles.Selectable style to False prevents the user from selecting this control even if the TabStop property is set to True. 
			//ControlStyles.UserMouse 'The control does its own mouse processing. (MouseDown, MouseMove, MouseUp). The default proccessing will not occur.
			//ControlStyles.SupportsTransparentBackColor 'The control accepts a value of TRANSPARENT for the BackColor property. 
			this.SetStyle(ControlStyles.StandardClick | ControlStyles.Selectable | ControlStyles.UserMouse | ControlStyles.SupportsTransparentBackColor, true);
			
			// Reapplies the style bits just set to the control.
			this.UpdateStyles();
		}
        #endregion

        #region "Win Form Paint Routines"
		//=============================================================================== 
		protected override void OnPaint(PaintEventArgs e)
		{			
			if(this.GrabberIsOn)
			{
				HatchBrush hbBrush;

				// Selected and unselected controls differ only in hatch density: Percent20 when
				// selected, Percent60 otherwise.
				if(this.Selected)
				{
					hbBrush = new HatchBrush(HatchStyle.Percent20, Color.WhiteSmoke);
				}
				else
				{
                    hbBrush = new HatchBrush(HatchStyle.Percent60, Color.WhiteSmoke);
				}
				
				// The 14-pixel pen is centred on the control's outline. About 7 pixels fall inside
				// the bounds, which is exactly the margin around picCanvas, and the outer half is
				// clipped.
				Pen penControl = new Pen(hbBrush, 14f);
				
				e.Graphics.DrawRectangle(penControl, 0, 0,this.Width,this.Height);
				
				penControl.Dispose();
				hbBrush.Dispose();
			}	
		}
		#endregion

		#region "Controlling Routines"
		//=============================================================================== 
		private void CCureImage_Load(object sender, System.EventArgs e)
		{
			// m_loading makes the repaint routines return early while the defaults below are set.
			m_loading = true;

            // StretchImage scales whatever bitmap the canvas holds to the canvas size.
            // RepaintBarcode may switch this to Normal, and only this load step sets it back.
            picCanvas.SizeMode = PictureBoxSizeMode.StretchImage;

			// A freshly loaded control stays hidden and disabled until TurnGrabberOn is called.
			this.DropperEngaged = false;
			this.Enabled = false;
			this.GrabberIsOn = false;
			this.MousePointer = m_curPointer;			
			this.Selected = false;
			this.Text = null;
			this.Visible = false;

			m_loading = false;
		}

		//=========================================================================
		public override void Refresh()
		{	
			// Replaces Control.Refresh and does not call the base method. The visible update comes
			// from the new canvas image and the sizes set by the repaint routine. Any control type
			// not listed here skips repainting and only repositions the handles.
			switch(m_badgeObject.ControlType)
			{				
				case CCureIDControlTypes.Barcode:
					this.RepaintBarcode();
					break;

				case CCureIDControlTypes.Image:
					this.RepaintControl();
					break;

                // Photo and credential pictures are drawn the same way as plain images.
                case CCureIDControlTypes.Portrait:
                case CCureIDControlTypes.IdentityCredentialPicture:
				    this.RepaintControl();
				    break;

				case CCureIDControlTypes.Text:
					this.RepaintText();
					break;
			}										

            // Passing true also resets picCanvas to the 7,7 inset at the object's size, but like
            // the handle placement this happens only while the grabber is on.
            RecalcGrabHandles(true);
		}

		//=============================================================================== 

        private static bool RenderImage_bAlreadyPainting = false;
        private Bitmap RenderImage(Graphics grMain, Rectangle rcCtrl)
		{
			// The guard is static and shared by all instances. While any CCureImage is inside this
			// method, a nested call from any instance returns null at once and does nothing.
			if(RenderImage_bAlreadyPainting == true) 
			{
				return null;
			}
			//===================================================================
			RenderImage_bAlreadyPainting = true;
			try
			{
		
            // The badge object draws itself into the graphics. The canvas and the control are then
            // sized to it, with 7 pixels of margin on each side (hence +14). Example: a 100x40
            // object gives a 114x54 control.
            m_badgeObject.Render(grMain, rcCtrl, 1, 1);
						
			//=============================================================
            picCanvas.Width = m_badgeObject.Width;
            picCanvas.Height = m_badgeObject.Height;

            this.Width = m_badgeObject.Width + 14;
            this.Height = m_badgeObject.Height + 14;
						
			}
			finally
			{
				// Runs even if Render throws, so the flag is always cleared.
				RenderImage_bAlreadyPainting = false;
			}
			// Always returns null. Callers use only the side effects.
			return null;

		}
		
		//===============================================================================   
		private void RenderText(Graphics grMain, ref RectangleF rec, int xOffset, int yOffset)
		{
            // Render may change rec. RepaintText compares rec with its original to detect that the
            // text was refitted.
            m_badgeObject.Render(grMain, ref rec, 1, 1);

            picCanvas.Width = m_badgeObject.Width;
            picCanvas.Height = m_badgeObject.Height;

            this.Width = m_badgeObject.Width + 14;
            this.Height = m_badgeObject.Height + 14;
        }
    
		//=============================================================================== 
		private Bitmap RenderBarcode(ref float width, ref float height)
		{
			// The barcode is rendered into the canvas's current size. width and height come back
			// as the size the barcode actually needs.
			Rectangle dRect = new Rectangle(0, 0, picCanvas.Width, picCanvas.Height);
		
			// RepaintBarcode clones the returned bitmap onto the canvas and disposes this
			// original.
			return m_badgeObject.Render(ref width, ref height, dRect, 1, 1);
		}

		//=============================================================================== 
		private static bool RepaintControl_bAlreadyPainting = false;
		private void RepaintControl()
		{	
			// Three guards run in order: loading, non-positive size, then the shared static flag.
			// The first two return before the flag is set, so they can never leave it stuck.
			if(m_loading == true) 
			{
				return;
			}

			// A zero or negative size cannot create a Bitmap, so nothing is drawn and the previous
			// canvas image stays.
			if(m_badgeObject.Width <= 0 | m_badgeObject.Height <= 0)
			{
				return;
			}
			
			//===================================================================
			if(RepaintControl_bAlreadyPainting == true) 
			{
				return;
			}
			//===================================================================
			RepaintControl_bAlreadyPainting = true;
			
			//=============================================================
			if(m_badgeObject.BGImagePath == "" & m_badgeObject.BorderType == BorderTypesEnum.None)
			{
				// The flag is already set at this point, so it is cleared by hand before
				// returning. With an empty background path and no border, nothing is drawn and the
				// canvas keeps its previous image.
				RepaintControl_bAlreadyPainting = false;
				return;
			}
			
			//=============================================================
			Bitmap oBitMap;
			Graphics grMain;
            // The rectangle starts at 0,0 because drawing targets the bitmap, not the control. The
            // 7-pixel inset comes only from where picCanvas sits.
            Rectangle rcRect = new Rectangle();
            rcRect.X = 0;
            rcRect.Y = 0;
            rcRect.Width = m_badgeObject.Width;
            rcRect.Height = m_badgeObject.Height;
			
			//=============================================================			
			oBitMap = new Bitmap(rcRect.Width, rcRect.Height);

			// The canvas gets its own clone, and drawing goes onto that clone, so oBitMap can be
			// disposed afterwards.
			picCanvas.Image = (Bitmap)(oBitMap.Clone());	
			
			grMain = Graphics.FromImage(picCanvas.Image);
			
			//-------------------------------------------------------------
			try
			{
				// If the static RenderImage guard happens to be set, this call draws nothing. The
				// canvas is then left holding a blank bitmap of the object's size.
				this.RenderImage(grMain, rcRect);
			}
			finally
			{
				// Runs even if the render throws, so the flag is always cleared.
				RepaintControl_bAlreadyPainting = false;
			}
						
			//=============================================================
            if (oBitMap != null)
                oBitMap.Dispose();
		}

		//=============================================================================== 
		private void RepaintText()
		{
			SolidBrush brsFontColor;
			FontFamily fntFontFamily;
			StringFormat oStrFmt;

            brsFontColor = new SolidBrush(m_badgeObject.FontColor);
			// new FontFamily throws ArgumentException when FontName is not an installed family,
			// and nothing in Refresh catches it.
			fntFontFamily = new FontFamily(m_badgeObject.FontName);
			oStrFmt = new StringFormat();

			// Returns while loading, before any bitmap is created.
			if(m_loading == true) 
			{
				return;
			}
			
			//=============================================================			
			Bitmap oBitMap = new Bitmap(m_badgeObject.Width, m_badgeObject.Height);
			
			Graphics grMain = System.Drawing.Graphics.FromImage(oBitMap);			
			
			//-------------------------------------------------------------
			RectangleF rec = new RectangleF();
			RectangleF dRectCalc = new RectangleF();
			
			rec.X = 0;
			rec.Y = 0;
            rec.Width = m_badgeObject.Width;
            rec.Height = m_badgeObject.Height;
			
			// RectangleF is a struct, so dRectCalc is a separate copy holding the original bounds
			// while rec is passed by ref and may be changed.
			dRectCalc = rec;
			
			//-------------------------------------------------------------
			this.RenderText(grMain, ref rec, 0, 0);
		
			//-------------------------------------------------------------
            if ((dRectCalc != rec) & (m_badgeObject.TextAutoFitStyle == TextAutoFitStyles.FitWidthHeight))
			{
                // When rendering changed the rectangle and the style fits both width and height,
                // the object's size may have changed, so a new bitmap of the current size is
                // rendered a second time. Example: if the first pass turns a 100x30 object into
                // 120x30, the second pass draws on a 120x30 bitmap.
                oBitMap = new Bitmap(m_badgeObject.Width, m_badgeObject.Height);
			
				grMain = System.Drawing.Graphics.FromImage(oBitMap);	
			
				//---------------------------------------------------------
                rec.X = 0;
                rec.Y = 0;
                rec.Width = m_badgeObject.Width;
                rec.Height = m_badgeObject.Height;

                RenderText(grMain, ref rec, 0, 0);
			}

			//=============================================================
            picCanvas.Image = null;
        
			// The canvas receives a clone, so oBitMap and its Graphics can be disposed right after
			// without affecting what is shown.
			picCanvas.Image = (Bitmap)(oBitMap.Clone());
			
			//=============================================================
			oBitMap.Dispose();
			grMain.Dispose();
		}
		
		//=============================================================================== 
		private static bool RepaintBarcode_bAlreadyPainting = false;

		private void RepaintBarcode()
		{
			try
			{
				// Static re-entrancy guard, shared with all instances. Any exception is swallowed
				// by the catch, which clears the guard.
				if(RepaintBarcode_bAlreadyPainting == true) 
				{
					return;
				}
				
				// The loading check comes after the guard test but before the guard is set, so
				// returning here leaves the guard clear.
				if(m_loading == true) 
				{
					return;
				}
				
				//=============================================================
				RepaintBarcode_bAlreadyPainting = true;
				
				//=============================================================
				if(m_badgeObject.BCData == "")
				{
					// With no barcode data the canvas is emptied, but the object and the control
					// keep their current sizes.
					picCanvas.Image = null;
					RepaintBarcode_bAlreadyPainting = false;
					return;
				}

				//-------------------------------------------------------------
				float width = 0f;
				float height = 0f;

                // The barcode is drawn at the canvas's current size. With MaintainRatio the object
                // is then resized to the reported size, so the next Refresh draws at that size.
                Bitmap oBitMap = RenderBarcode(ref width,ref height);
       
                //-------------------------------------------------------------
				if(m_badgeObject.Aspect == AspectType.MaintainRatio)
				{
                    // Convert.ToInt32 on a float rounds to the nearest integer, with halves going
                    // to the even value. A reported height of 40.5 becomes 40, and 41.5 becomes
                    // 42.
                    m_badgeObject.Height = Convert.ToInt32(height);
                    m_badgeObject.Width = Convert.ToInt32(width);
					
					//-------------------------------------
                    picCanvas.Width = m_badgeObject.Width;
                    picCanvas.Height = m_badgeObject.Height;

                    this.Width = m_badgeObject.Width + 14;
                    this.Height = m_badgeObject.Height + 14;
				}
				else
				{
					// Without MaintainRatio the object keeps its size and the control is not
					// resized. Normal mode shows the bitmap at actual size, clipped to the canvas
					// rather than stretched, and stays in effect for later repaints of any type.
					picCanvas.Width = m_badgeObject.Width;
                    picCanvas.Height = m_badgeObject.Height;
					picCanvas.SizeMode = PictureBoxSizeMode.Normal;
				}
				
				//=============================================================
                picCanvas.Image = (Bitmap)(oBitMap.Clone());
        
				//=============================================================
                if (oBitMap != null)
                    oBitMap.Dispose();
								
				//=============================================================
				RepaintBarcode_bAlreadyPainting = false;
		    }
		        
			catch
			{
				// Any failure in rendering, sizing or cloning ends here. The guard is cleared, and
				// the canvas keeps whatever image was last assigned to it.
				RepaintBarcode_bAlreadyPainting = false;
		    }		    
		}

		//=============================================================================== 
		public void picCanvas_Click(object sender, System.EventArgs e)
		{
			// A click that ends a drag must not sample a colour.
			if(m_beingMoved == true) 
			{
                return;
			}
			
			try
			{
			
				Bitmap SampleBitmap;
				Color curSelectedColor;
				Point mPt;
								
				// Focus comes first so that this control receives the arrow, Shift-arrow and
				// Delete keys handled below, whether or not a colour is sampled.
				this.Focus();

				mPt = new Point();
				
				if(m_dropperEngaged == true)
				{
                    // The copy made by new Bitmap(Image) gives GetPixel a Bitmap whatever image
                    // type the canvas holds. The copy is disposed right after sampling.
                    SampleBitmap = new Bitmap(picCanvas.Image);
					// The cursor position is in control coordinates, and picCanvas sits 7 pixels
					// in, so 7 is subtracted on each axis to get a canvas pixel. A point in the
					// margin or outside the image makes GetPixel throw, and the catch below
					// ignores it. picCanvas.Image must not be null.
					mPt = this.PointToClient(Cursor.Position);
					curSelectedColor = new Color();
                    // Example: a click at control point (27, 17) samples canvas pixel (20, 10).
                    // The pixel comes from the image's own coordinates, not from its stretched
                    // display.
                    curSelectedColor = SampleBitmap.GetPixel(mPt.X - 7, mPt.Y - 7);
					SampleBitmap.Dispose();

					//-------------------------------------                     
					if(CCureImageColorSelectedEventEvent!=null)
						CCureImageColorSelectedEventEvent(curSelectedColor);
				}
				
			}
			catch
			{
			
			}			
		}
		
		//=============================================================================== 
		private void picCanvas_MouseDown(System.Object sender, System.Windows.Forms.MouseEventArgs e)
		{			
			// With the dropper engaged, the press starts no drag and raises neither the click nor
			// the position event, leaving the click handler free to sample.
			if(DropperEngaged == true)
			{
				//if the dropper is on then simply exit the routine
				return;
			}
            
            // The first press on an unselected control notifies the host so it can select it. The
            // current bounds are then reported in every case.
            if (Selected==false)
            {
                //-------------------------------------
                if(CCureImageClickEventEvent != null)
                    CCureImageClickEventEvent(sender, e);
            }
			
			//-------------------------------------
			if(CCureImagePosSizeChangeEventEvent!=null)
                CCureImagePosSizeChangeEventEvent(Convert.ToInt16(m_badgeObject.Top), Convert.ToInt16(m_badgeObject.Left), Convert.ToInt16(m_badgeObject.Width), Convert.ToInt16(m_badgeObject.Height));


			// The press point is in picCanvas coordinates. Move deltas are measured against it on
			// every later MouseMove.
			m_mousePt1.X = e.X;
			m_mousePt1.Y = e.Y;
			m_mouseDown = true;
		}
		                
		//=============================================================================== 
		//When the left mouse button is pressed & you are moving the control we need to move all the grabbers with it.
		//=============================================================================== 
		private void picCanvas_MouseMove(System.Object sender, System.Windows.Forms.MouseEventArgs e)
		{	
			//=============================================================== 
			bool bMove = false;
			
			//-------------------------------------
			if(!m_dropperEngaged)
			{
				// The hand cursor is set on every move while the dropper is off. The move event
				// below passes Tag through Convert.ToInt16: null gives 0, a number or numeric
				// string in short range converts, and anything else throws.
				this.Cursor = Cursors.Hand;
			}
			
			//-------------------------------------
			if(CCureImageMouseMoveEventEvent!=null)
                CCureImageMouseMoveEventEvent(Convert.ToInt16(this.Tag), e.X + 7, e.Y + 7);

			// A button value of 0 is MouseButtons.None: with no button held, any drag is over.
			if(e.Button == 0)
			{
				m_mouseDown = false;
				m_beingMoved = false;
			}
			else
			{				
				if(m_mouseDown == true)
				{
					// Set as soon as a button is held during a move after a press, even when both
					// bound checks below fail and nothing moves.
					m_beingMoved = true;

					// A move is accepted per axis only while the left edge stays under host width
					// minus 19 and the right edge stays past 19. Some part of the object therefore
					// stays inside the host. Example: host width 300 means Left must remain below
					// 281.
					if(((m_badgeObject.Left + (e.X - m_mousePt1.X)) < (m_hostForm.Width - 19)) & (((m_badgeObject.Left + m_badgeObject.Width) + (e.X - m_mousePt1.X)) > 19))
					{
						// Example: Left 50, press X 10, current X 16 gives a new Left of 56, and
						// the control moves to 49. This happens only if the host is wider than 75
						// and the right edge stays past 19.
						m_badgeObject.Left = (m_badgeObject.Left + (e.X - m_mousePt1.X));
						bMove = true;
					}                	
					
					// Checked separately from the horizontal move, so a drag blocked on one axis
					// can still move along the other.
					if(((m_badgeObject.Top + (e.Y - m_mousePt1.Y)) < (m_hostForm.Height - 19)) & (((m_badgeObject.Top + m_badgeObject.Height) + (e.Y - m_mousePt1.Y)) > 19))
					{
						m_badgeObject.Top = (m_badgeObject.Top + (e.Y - m_mousePt1.Y));
						bMove = true;
					}
					
					if(bMove == true)
					{
						// The control sits 7 pixels up and left of the badge object, because the
						// object's coordinates are those of picCanvas inside the margin.
						this.Left = m_badgeObject.Left - 7;
						this.Top = m_badgeObject.Top - 7;
						
						//-------------------------------------
						if(CCureImagePosSizeChangeEventEvent!=null)
                            CCureImagePosSizeChangeEventEvent(Convert.ToInt16(m_badgeObject.Top), Convert.ToInt16(m_badgeObject.Left), Convert.ToInt16(m_badgeObject.Width), Convert.ToInt16(m_badgeObject.Height));
					}
				}
			}
		
		}
		
		//=============================================================================== 
		private void picCanvas_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{		
			if(CCureImageMouseUpEventEvent!=null)
                CCureImageMouseUpEventEvent();

			// Unlike the handle releases, no Refresh follows here. A move leaves the object's size
			// unchanged.
			m_beingMoved = false;
			m_mouseDown = false;
		}
		#endregion

		#region "GrabHandles"
		//=============================================================================== 
		private void GrabNW_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Every handle records the press in its own coordinates and sets the drag flag it
			// shares with the canvas and the margin.
			m_mouseDown = true;
			m_mousePt1.X = e.X;
			m_mousePt1.Y = e.Y;
		}

		//=============================================================================== 
		private void GrabNW_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{			
			bool bResize = false;
			
			//-------------------------------------------------
			if(CCureImageMouseMoveEventEvent!=null)
                CCureImageMouseMoveEventEvent(Convert.ToInt16(this.Tag), GrabNW.Left + e.X, GrabNW.Top + e.Y);

			// Handle moves neither set the hand cursor nor touch m_beingMoved, so a handle drag
			// never blocks a later colour sample.
			if(e.Button == 0)
			{
				m_mouseDown = false;
			}
			else
			{				
				if(m_mouseDown == true)
				{					
					// Dragging a west-side handle left (e.X < press X) grows Width and moves Left
					// by the same amount, so the right edge stays put. The width must stay
					// positive.
					if(((m_badgeObject.Width + (m_mousePt1.X - e.X))) > 0 & ((m_badgeObject.Left + (e.X - m_mousePt1.X)) < (m_hostForm.Width - 19)))
					{
						// Example: Width 100, Left 50, press X 3, current X 0. Width becomes 103
						// and Left becomes 47, so the right edge stays at 150.
						m_badgeObject.Width = (m_badgeObject.Width + (m_mousePt1.X - e.X));
						m_badgeObject.Left = (m_badgeObject.Left - (m_mousePt1.X - e.X));
						bResize = true;  
					}
					
					if(((m_badgeObject.Height + (m_mousePt1.Y - e.Y))) > 0 & ((m_badgeObject.Top + (e.Y - m_mousePt1.Y)) < (m_hostForm.Height - 19)))
					{
						// Example: Height 40, Top 30, press Y 3, current Y 8. Height becomes 35
						// and Top becomes 35, so the bottom edge stays at 70.
						m_badgeObject.Height = (m_badgeObject.Height + (m_mousePt1.Y - e.Y));
						m_badgeObject.Top = (m_badgeObject.Top - (m_mousePt1.Y - e.Y));
						bResize = true;
					}
					
					if(bResize == true)
					{
                        picCanvas.Width = m_badgeObject.Width ;
                        picCanvas.Height = m_badgeObject.Height ;

                        // The control is resized and moved to keep the 7-pixel margin, then the
                        // handles follow the new edges.
                        this.Width = (m_badgeObject.Width + 14) ;
                        this.Left = m_badgeObject.Left - 7;
                        this.Height = (m_badgeObject.Height + 14);
						this.Top = m_badgeObject.Top - 7;
						
						// The other seven handles move to the new edges. GrabNW itself is always
						// placed at 0,0.
						RecalcGrabHandles(true);
						
						//-------------------------------------------------
						if(CCureImagePosSizeChangeEventEvent!=null)
                            CCureImagePosSizeChangeEventEvent(Convert.ToInt16(m_badgeObject.Top), Convert.ToInt16(m_badgeObject.Left), Convert.ToInt16(m_badgeObject.Width), Convert.ToInt16(m_badgeObject.Height));
					}					
				}
			}

		}
		
		//=============================================================================== 
		private void GrabNW_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			m_mouseDown = false;
			// During the drag only picCanvas was resized, and its old image was shown stretched or
			// clipped. Refresh renders the object again at its final size. Every handle's MouseUp
			// ends the same way.
			Refresh();
		}

		//=============================================================================== 
		private void GrabW_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			m_mouseDown = true;
			m_mousePt1.X = e.X;
			m_mousePt1.Y = e.Y;
		}
		
		//=============================================================================== 
		private void GrabW_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{			
			//-------------------------------------------------
			if(CCureImageMouseMoveEventEvent!=null)
                CCureImageMouseMoveEventEvent(Convert.ToInt16(this.Tag), GrabW.Left + e.X, GrabW.Top + e.Y);

			if(e.Button == 0)
			{
				m_mouseDown = false;
			}
			else
			{								
				if(m_mouseDown == true)
				{
					if(((m_badgeObject.Width + (m_mousePt1.X - e.X))) > 0 & ((m_badgeObject.Left + (e.X - m_mousePt1.X)) < (m_hostForm.Width - 19)))
					{
						m_badgeObject.Width = (m_badgeObject.Width + (m_mousePt1.X - e.X));
						m_badgeObject.Left = (m_badgeObject.Left - (m_mousePt1.X - e.X));

                        // Only the width and left edge change here, so Top and Height are left as
                        // they are.
                        picCanvas.Width = m_badgeObject.Width ;
                        this.Width = (m_badgeObject.Width + 14) ;
                        this.Left = m_badgeObject.Left - 7;

                        RecalcGrabHandles(true);
						
						//-------------------------------------------------
						if(CCureImagePosSizeChangeEventEvent!=null)
                            CCureImagePosSizeChangeEventEvent(Convert.ToInt16(m_badgeObject.Top), Convert.ToInt16(m_badgeObject.Left), Convert.ToInt16(m_badgeObject.Width), Convert.ToInt16(m_badgeObject.Height));
					}
				}
			}
		}
		
		//=============================================================================== 
		private void GrabW_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			m_mouseDown = false;
			Refresh();
		}

		//=============================================================================== 
		private void GrabSW_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			m_mouseDown = true;
			m_mousePt1.X = e.X;
			m_mousePt1.Y = e.Y;
		}
		
		//=============================================================================== 
		private void GrabSW_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{			
			bool bResize = false;
			
			//-------------------------------------------------
			if(CCureImageMouseMoveEventEvent!=null)
                CCureImageMouseMoveEventEvent(Convert.ToInt16(this.Tag), GrabSW.Left + e.X, GrabSW.Top + e.Y);

			if(e.Button == 0)
			{
				m_mouseDown = false;
			}
			else
			{								
				if(m_mouseDown == true)
				{
					if(((m_badgeObject.Width + (m_mousePt1.X - e.X))) > 0 & ((m_badgeObject.Left + (e.X - m_mousePt1.X)) < (m_hostForm.Width - 19)))
					{
						m_badgeObject.Width = (m_badgeObject.Width + (m_mousePt1.X - e.X));
						m_badgeObject.Left = (m_badgeObject.Left - (m_mousePt1.X - e.X));
						bResize = true;
					}
					
					// A south-side handle changes only Height; Top stays fixed. The bottom edge
					// must stay more than 19 pixels below the host's top.
					if(((m_badgeObject.Height + (e.Y - m_mousePt1.Y))) > 0 & (((m_badgeObject.Top + m_badgeObject.Height) + (e.Y - m_mousePt1.Y)) > 19))
					{
						// Example: Height 40, press Y 3, current Y 10 gives a Height of 47, and
						// the Top stays where it was.
						m_badgeObject.Height = (m_badgeObject.Height + (e.Y - m_mousePt1.Y));
						bResize = true;
					}
					
					if(bResize == true)
					{
                        picCanvas.Width = m_badgeObject.Width ;
                        picCanvas.Height = m_badgeObject.Height ;
					
                        this.Width = (m_badgeObject.Width + 14) ;
                        this.Left = m_badgeObject.Left - 7;
                        // No Top assignment is needed, because a south-west drag moves only the
                        // left and bottom edges.
                        this.Height = (m_badgeObject.Height + 14) ;
						
						RecalcGrabHandles(true);
						
						//-------------------------------------------------
						if(CCureImagePosSizeChangeEventEvent!=null)
                            CCureImagePosSizeChangeEventEvent(Convert.ToInt16(m_badgeObject.Top), Convert.ToInt16(m_badgeObject.Left), Convert.ToInt16(m_badgeObject.Width), Convert.ToInt16(m_badgeObject.Height));
					}
				}
			}
		}
		
		//=============================================================================== 
		private void GrabSW_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			m_mouseDown = false;
			Refresh();
		}

		//=============================================================================== 
		private void GrabS_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			m_mouseDown = true;
			m_mousePt1.X = e.X;
			m_mousePt1.Y = e.Y;
		}
		
		//===============================================================================
		private void GrabS_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{			
			//-------------------------------------------------
			if(CCureImageMouseMoveEventEvent!=null)
                CCureImageMouseMoveEventEvent(Convert.ToInt16(this.Tag), GrabS.Left + e.X, GrabS.Top + e.Y);

			if(e.Button == 0)
			{
				m_mouseDown = false;
			}
			else
			{								
				if(m_mouseDown == true)
				{
					// The same south rule as GrabSW, applied on its own. The resize and the report
					// happen inside the check, since there is no second axis.
					if(((m_badgeObject.Height + (e.Y - m_mousePt1.Y))) > 0 & (((m_badgeObject.Top + m_badgeObject.Height) + (e.Y - m_mousePt1.Y)) > 19))
					{
						m_badgeObject.Height = (m_badgeObject.Height + (e.Y - m_mousePt1.Y));
						
                        picCanvas.Height = m_badgeObject.Height ;
                        this.Height = (m_badgeObject.Height + 14) ;
						
						RecalcGrabHandles(true);
						
						//-------------------------------------------------
						if(CCureImagePosSizeChangeEventEvent!=null)
							CCureImagePosSizeChangeEventEvent(Convert.ToInt16(m_badgeObject.Top), Convert.ToInt16(m_badgeObject.Left), Convert.ToInt16(m_badgeObject.Width), Convert.ToInt16(m_badgeObject.Height));
					}
				}
			}
		}
		
		//=============================================================================== 
		private void GrabS_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			m_mouseDown = false;
			Refresh();
		}

		
		//=============================================================================== 
		private void GrabSE_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			m_mouseDown = true;
			m_mousePt1.X = e.X;
			m_mousePt1.Y = e.Y;
		}
		
		//===============================================================================
		private void GrabSE_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{			
			bool bResize = false;
			
			//-------------------------------------------------
			if(CCureImageMouseMoveEventEvent!=null)
                CCureImageMouseMoveEventEvent(Convert.ToInt16(this.Tag), GrabSE.Left + e.X, GrabSE.Top + e.Y);

			if(e.Button == 0)
			{
				m_mouseDown = false;
			}
			else
			{								
				if(m_mouseDown == true)
				{
					// An east-side handle changes only Width. The right edge must stay more than
					// 19 pixels from the host's left side.
					if(((m_badgeObject.Width + (e.X - m_mousePt1.X))) > 0 & (((m_badgeObject.Left + m_badgeObject.Width) + (e.X - m_mousePt1.X)) > 19))
					{
						// Example: Width 100, press X 3, current X 9 makes the Width 106. GrabSE
						// then moves 6 to the right, so the next event's X starts near 3 again.
						m_badgeObject.Width = (m_badgeObject.Width + (e.X - m_mousePt1.X));
						bResize = true;      
					}
					
					if(((m_badgeObject.Height + (e.Y - m_mousePt1.Y))) > 0 & (((m_badgeObject.Top + m_badgeObject.Height) + (e.Y - m_mousePt1.Y)) > 19))
					{
						m_badgeObject.Height = (m_badgeObject.Height + (e.Y - m_mousePt1.Y));
						bResize = true;      
					}
					
					if(bResize == true)
					{
                        picCanvas.Width = m_badgeObject.Width ;
                        picCanvas.Height = m_badgeObject.Height ;
					
                        // The south-east drag moves neither Left nor Top, so only the two sizes
                        // are written.
                        this.Width = (m_badgeObject.Width + 14) ;
                        this.Height = (m_badgeObject.Height + 14) ;
						
						RecalcGrabHandles(true);
						
						//-------------------------------------------------
						if(CCureImagePosSizeChangeEventEvent!=null)
                            CCureImagePosSizeChangeEventEvent(Convert.ToInt16(m_badgeObject.Top), Convert.ToInt16(m_badgeObject.Left), Convert.ToInt16(m_badgeObject.Width), Convert.ToInt16(m_badgeObject.Height));
					}
				}
			}		
		}
		
		//=============================================================================== 
		private void GrabSE_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			m_mouseDown = false;
			Refresh();
		}

		//=============================================================================== 
		private void GrabE_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			m_mouseDown = true;
			m_mousePt1.X = e.X;
			m_mousePt1.Y = e.Y;
		}
		
		//=============================================================================== 
		private void GrabE_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{			
			//-------------------------------------------------
			if(CCureImageMouseMoveEventEvent!=null)
                CCureImageMouseMoveEventEvent(Convert.ToInt16(this.Tag), GrabE.Left + e.X, GrabE.Top + e.Y);

			if(e.Button == 0)
			{
				m_mouseDown = false;
			}
			else
			{								
				if(m_mouseDown == true)
				{
					if(((m_badgeObject.Width + (e.X - m_mousePt1.X))) > 0 & (((m_badgeObject.Left + m_badgeObject.Width) + (e.X - m_mousePt1.X)) > 19))
					{
						// Left stays where it is, so only the canvas width and the control width
						// follow the new Width.
						m_badgeObject.Width = (m_badgeObject.Width + (e.X - m_mousePt1.X));
                        picCanvas.Width = m_badgeObject.Width ;
                        this.Width = (m_badgeObject.Width + 14) ;
						
						RecalcGrabHandles(true);
						
						//-------------------------------------------------
						if(CCureImagePosSizeChangeEventEvent!=null)
                            CCureImagePosSizeChangeEventEvent(Convert.ToInt16(m_badgeObject.Top), Convert.ToInt16(m_badgeObject.Left), Convert.ToInt16(m_badgeObject.Width), Convert.ToInt16(m_badgeObject.Height));
					}
					
				}
			}
		}

		//=============================================================================== 
		private void GrabE_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			m_mouseDown = false;
			Refresh();
		}

		//=============================================================================== 
		private void GrabNE_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			m_mouseDown = true;
			m_mousePt1.X = e.X;
			m_mousePt1.Y = e.Y;
		}
		
		//=============================================================================== 
		private void GrabNE_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{			
			bool bResize = false;
			
			//-------------------------------------------------
			if(CCureImageMouseMoveEventEvent!=null)
                CCureImageMouseMoveEventEvent(Convert.ToInt16(this.Tag), GrabNE.Left + e.X, GrabNE.Top + e.Y);

			if(e.Button == 0)
			{
				m_mouseDown = false;
			}
			else
			{								
				if(m_mouseDown == true)
				{
					if(((m_badgeObject.Width + (e.X - m_mousePt1.X))) > 0 & (((m_badgeObject.Left + m_badgeObject.Width) + (e.X - m_mousePt1.X)) > 19))
					{
						m_badgeObject.Width = (m_badgeObject.Width + (e.X - m_mousePt1.X));
						bResize = true;
					}
					
					// A north-side handle grows Height by the upward drag and moves Top the same
					// amount, keeping the bottom edge fixed. Top must stay under host height minus
					// 19.
					if(((m_badgeObject.Height + (m_mousePt1.Y - e.Y))) > 0 & ((m_badgeObject.Top + (e.Y - m_mousePt1.Y)) < (m_hostForm.Height - 19)))
					{
						m_badgeObject.Height = (m_badgeObject.Height + (m_mousePt1.Y - e.Y));
						m_badgeObject.Top = (m_badgeObject.Top - (m_mousePt1.Y - e.Y));
						bResize = true;
					}
					
					if(bResize == true)
					{
                        picCanvas.Width = m_badgeObject.Width ;
                        picCanvas.Height = m_badgeObject.Height ;
					
                        this.Width = (m_badgeObject.Width + 14) ;
                        this.Height = (m_badgeObject.Height + 14) ;
						// Top is rewritten because the north edge moved. Left stays because the
						// east edge is the one that moves horizontally.
						this.Top = m_badgeObject.Top - 7;
												
						RecalcGrabHandles(true);
						
						//-------------------------------------------------
						if(CCureImagePosSizeChangeEventEvent!=null)
                            CCureImagePosSizeChangeEventEvent(Convert.ToInt16(m_badgeObject.Top), Convert.ToInt16(m_badgeObject.Left), Convert.ToInt16(m_badgeObject.Width), Convert.ToInt16(m_badgeObject.Height));
					}				
				}
			}
		}
		
		//=============================================================================== 
		private void GrabNE_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			m_mouseDown = false;
			Refresh();
		}

		//=============================================================================== 
		private void GrabN_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			m_mouseDown = true;
			m_mousePt1.X = e.X;
			m_mousePt1.Y = e.Y;
		}
		
		//===============================================================================
		private void GrabN_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{			
			//-------------------------------------------------
			if(CCureImageMouseMoveEventEvent!=null)
                CCureImageMouseMoveEventEvent(Convert.ToInt16(this.Tag), GrabN.Left + e.X, GrabN.Top + e.Y);

			if(e.Button == 0)
			{
				m_mouseDown = false;
			}
			else
			{								
				if(m_mouseDown == true)
				{
					// The same north rule as GrabNE. Example: Height 40, Top 30, press Y 3,
					// current Y 0 gives a Height of 43 and a Top of 27.
					if(((m_badgeObject.Height + (m_mousePt1.Y - e.Y))) > 0 & ((m_badgeObject.Top + (e.Y - m_mousePt1.Y)) < (m_hostForm.Height - 19)))
					{
						m_badgeObject.Height = (m_badgeObject.Height + (m_mousePt1.Y - e.Y));
						m_badgeObject.Top = (m_badgeObject.Top - (m_mousePt1.Y - e.Y));
						
                        picCanvas.Height = m_badgeObject.Height ;
                        this.Height = (m_badgeObject.Height + 14) ;
						this.Top = m_badgeObject.Top - 7;
						
						RecalcGrabHandles(true);
						
						//-------------------------------------------------
						if(CCureImagePosSizeChangeEventEvent!=null)
                            CCureImagePosSizeChangeEventEvent(Convert.ToInt16(m_badgeObject.Top), Convert.ToInt16(m_badgeObject.Left), Convert.ToInt16(m_badgeObject.Width), Convert.ToInt16(m_badgeObject.Height));
					}				
				}
			}
		}
		
		//=============================================================================== 
		private void GrabN_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			m_mouseDown = false;
			Refresh();
		}
		#endregion

		#region "Turn Grabber On/Off"
		//=============================================================================== 
		//This method turns On the grabber
		//=============================================================================== 	
		public void TurnGrabberOn(bool isSelected)
		{			
			// Handles keep their last positions until RecalcGrabHandles runs, for example from
			// Refresh. Call one of them after sizes change.
			this.Visible = true;
			this.Selected = isSelected;
			this.GrabberIsOn = true;

			//---------------------------
			this.GrabNW.Enabled = true;
			this.GrabN.Enabled = true;
			this.GrabNE.Enabled = true;
			this.GrabW.Enabled = true;
			this.GrabE.Enabled = true;
			this.GrabSW.Enabled = true;
			this.GrabS.Enabled = true;
			this.GrabSE.Enabled = true;
			
			//---------------------------
			this.GrabNW.Visible = true;
			this.GrabN.Visible = true;
			this.GrabNE.Visible = true;
			this.GrabW.Visible = true;
			this.GrabE.Visible = true;
			this.GrabSW.Visible = true;
			this.GrabS.Visible = true;
			this.GrabSE.Visible = true;
			
			//---------------------------
			this.Enabled = true;
		}

		//=============================================================================== 
		//This method turns Off the grabber
		//=============================================================================== 
		public void TurnGrabberOff()
		{	
			//---------------------------
			this.Visible = false;
			// Selection is cleared together with the grabber, so a later TurnGrabberOn must pass
			// the wanted selection again.
			this.Selected = false;
			this.GrabberIsOn = false;

			//---------------------------
			this.GrabNW.Visible = false;
			this.GrabN.Visible = false;
			this.GrabNE.Visible = false;
			this.GrabW.Visible = false;
			this.GrabE.Visible = false;
			this.GrabSW.Visible = false;
			this.GrabS.Visible = false;
			this.GrabSE.Visible = false;

			//---------------------------
			this.GrabNW.Enabled = false;
			this.GrabN.Enabled = false;
			this.GrabNE.Enabled = false;
			this.GrabW.Enabled = false;
			this.GrabE.Enabled = false;
			this.GrabSW.Enabled = false;
			this.GrabS.Enabled = false;
			this.GrabSE.Enabled = false;

			//---------------------------
			this.Enabled = false;
		}

		//=============================================================================== 
		public void RecalcGrabHandles(bool resizePic)
		{			
			//-------------------------------------
			if(GrabberIsOn == true)
			{		   
				// With false, only the handles move. With true, the canvas is also reset to the
				// 7,7 inset at the object's size.
				if(resizePic == true)
				{
					picCanvas.Left = 7;
					picCanvas.Top = 7;				
                    picCanvas.Width = m_badgeObject.Width ;
                    picCanvas.Height = m_badgeObject.Height ;
				}
			
				//-------------------------------------
				GrabNW.Top = 0;
				GrabNW.Left = 0;
				GrabN.Top = 0;
                // Integer division places the handle. Example: width 100 and a 7-pixel handle give
                // 100/2 + 7/2 = 50 + 3 = 53. The handle spans 53 to 60, centred within half a
                // pixel of the control's middle at 57.
                GrabN.Left = Convert.ToInt32(m_badgeObject.Width ) / 2 + Convert.ToInt32(GrabN.Width / 2);
				GrabNE.Top = 0;
                // East handles start at the object width plus 7, which is exactly where the canvas
                // ends, since the canvas runs from 7 to 7 plus the width.
                GrabNE.Left = (m_badgeObject.Width ) + 7;
                GrabW.Top = Convert.ToInt32(m_badgeObject.Height ) / 2 + Convert.ToInt32(GrabW.Width / 2);
			
                GrabW.Left = 0;
                // GrabW's width is used for both side handles; all handles are 7 by 7.
                GrabE.Top = Convert.ToInt32(m_badgeObject.Height ) / 2 + Convert.ToInt32(GrabW.Width / 2);
                GrabE.Left = (m_badgeObject.Width ) + 7;
                // South handles sit at the object height plus 7, just below the bottom of the
                // canvas.
                GrabSW.Top = (m_badgeObject.Height ) + 7;

                GrabSW.Left = 0;
                GrabS.Top = (m_badgeObject.Height ) + 7;
                GrabS.Left = Convert.ToInt32(m_badgeObject.Width ) / 2 + Convert.ToInt32(GrabN.Width / 2);

                GrabSE.Top = (m_badgeObject.Height ) + 7;
                GrabSE.Left = (m_badgeObject.Width ) + 7;
			}
		}
		#endregion

		//============================================================================== 
		//ContextMenu (right click) procedures
		//============================================================================== 
		private void CCImagePopup_Opening(Object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Paste is enabled only when the shared clipboard flag is set.
			if(m_hasSecondaryObject == true)
			{
				mnuPopupPaste.Enabled = true;
			}
			else
			{
				mnuPopupPaste.Enabled = false;
			}
		}
		
		//==============================================================================
		private void mnuPopupFocusOn_Click(System.Object sender, System.EventArgs e)
		{
			// Always marks the control as selected. Unlike the other menu items, it raises no
			// event.
			TurnGrabberOn(true);
		}
		
		//===============================================================================
		private void mnuPopupFocusOff_Click(System.Object sender, System.EventArgs e)
		{
			// Focus Off, layering, and their events happen only for the selected control.
			if(this.Selected == true)
			{
				TurnGrabberOff();
			
				//-------------------------------------
				if(CCureImageFocusOffEventEvent!=null)
					CCureImageFocusOffEventEvent(this, e);
			}
		}
		
		//==============================================================================
		private void mnuPopupBringToFront_Click(System.Object sender, System.EventArgs e)
		{
			if(this.Selected == true)
			{
				// The grabber is turned off before the host is told, so the host receives an
				// already hidden, unselected control to reorder.
				TurnGrabberOff();
				
				//-------------------------------------
				if(CCureImageSendToFrontEventEvent!=null)
					CCureImageSendToFrontEventEvent(this, e);
			}
		}
		
		//==============================================================================
		private void mnuPopupMoveToBack_Click(System.Object sender, System.EventArgs e)
		{
			if(this.Selected == true)
			{
				TurnGrabberOff();
				
				//-------------------------------------
				if(CCureImageSendToBackEventEvent!=null)
                    CCureImageSendToBackEventEvent(this, e);
			}
		}
		
		//==============================================================================
		private void mnuPopupCut_Click(System.Object sender, System.EventArgs e)
		{
			if(CCureImageCutEventEvent != null)
			{
				CCureImageCutEventEvent();
			}
		}
		
		//==============================================================================
		private void mnuPopupCopy_Click(System.Object sender, System.EventArgs e)
		{
			if(CCureImageCopyEventEvent != null)
			{
				CCureImageCopyEventEvent();
			}
		}
		
		//==============================================================================
		private void mnuPopupPaste_Click(System.Object sender, System.EventArgs e)
		{			
			// The flag is read again at click time as well as when the menu opened, and the event
			// is raised only if it is still set.
			if(m_hasSecondaryObject==true)
			{
				if(CCureImagePasteEventEvent != null)
				{
					CCureImagePasteEventEvent();
				}                
			}
		}

		//==============================================================================
		private void mnuPopupDelete_Click(System.Object sender, System.EventArgs e)
		{		   
			if(CCureImageDeleteEventEvent != null)
			{
				CCureImageDeleteEventEvent();
			}
		}
     
		//==============================================================================
		//Handles the keys that are being pressed. Arrows to move, and the other keys to change the size of the control.
		//==============================================================================
		protected override bool ProcessDialogKey(System.Windows.Forms.Keys keyData)
		{
			// Every key routed here, including keys that match no case, reaches the position
			// report, the Refresh and the base call. Each such key therefore re-renders the object
			// and repositions the handles.
			switch(keyData)
			{
				case Keys.Down:
					// Moves are limited to between -7 and the parent's size minus the object's
					// size plus 7. This needs a non-null Parent.
					if(m_badgeObject.Top < (this.Parent.Height - m_badgeObject.Height + 7))
					{
						// Example: a parent height of 200 and an object height of 50 let Top rise
						// to 157, after which Down stops.
						m_badgeObject.Top +=1;
						this.Top = m_badgeObject.Top - 7;
					}
					break;

				case Keys.Up:
					// Up stops once Top reaches -7, which puts the control's own Top at -14.
					if(m_badgeObject.Top > -7)
					{
						m_badgeObject.Top-=1;
						this.Top = m_badgeObject.Top - 7;
					}
					break;

				case Keys.Left:
					if(m_badgeObject.Left > -7)
					{
						m_badgeObject.Left -=1;
						this.Left = m_badgeObject.Left - 7;
					}
					break;

				case Keys.Right:
					// Example: a parent width of 300 and an object width of 80 let Left reach 227,
					// after which Right stops.
					if(m_badgeObject.Left < (this.Parent.Width - m_badgeObject.Width + 7))
					{
						m_badgeObject.Left +=1;
						this.Left = m_badgeObject.Left - 7;
					}
					break;

				case Keys.Shift | Keys.Space | Keys.Back:
						// Keys.Space | Keys.Back is 32 + 8 = 40, the value of Keys.Down, so this
						// case is Shift+Down. Height grows by one with no upper limit, and the
						// Refresh after the switch moves the handles.
						m_badgeObject.Height += 1;
						picCanvas.Height = m_badgeObject.Height;
						this.Height = m_badgeObject.Height+14;
					break;

				case Keys.Shift | Keys.Space | Keys.MButton | Keys.RButton:
					// Space | MButton | RButton is 32 + 4 + 2 = 38, the value of Keys.Up, so this
					// case is Shift+Up. Height shrinks by one but never below 1.
					if(m_badgeObject.Height > 1)
					{
						m_badgeObject.Height -= 1;
						picCanvas.Height = m_badgeObject.Height;
						this.Height = m_badgeObject.Height + 14;
					}
					break;

				case Keys.Shift | Keys.Space | Keys.MButton | Keys.LButton:
					// Space | MButton | LButton is 32 + 4 + 1 = 37, the value of Keys.Left, so
					// this case is Shift+Left. Width shrinks by one but never below 1.
					if(m_badgeObject.Width > 1)
					{
						m_badgeObject.Width -=1;
						picCanvas.Width = m_badgeObject.Width;
						this.Width = m_badgeObject.Width + 14;
					}
					break;

				case Keys.Shift | Keys.Space | Keys.MButton | Keys.RButton | Keys.LButton:
						// Space | MButton | RButton | LButton is 39, the value of Keys.Right, so
						// this case is Shift+Right. Width grows by one with no upper limit.
						m_badgeObject.Width+=1;
						picCanvas.Width = m_badgeObject.Width;
						this.Width = m_badgeObject.Width + 14;
					break;
			}
			
			//-------------------------------------
			if(CCureImagePosSizeChangeEventEvent!=null)
                CCureImagePosSizeChangeEventEvent(Convert.ToInt16(m_badgeObject.Top), Convert.ToInt16(m_badgeObject.Left), Convert.ToInt16(m_badgeObject.Width), Convert.ToInt16(m_badgeObject.Height));
		
			//-------------------------------------
			this.Refresh();

			//-------------------------------------			
			return base.ProcessDialogKey(keyData);
		}

		
        //==============================================================================
        //Handles the keys that are being pressed. When the user presses the delete key, the control is deleted.
        //==============================================================================
        protected override void OnKeyUp(System.Windows.Forms.KeyEventArgs e)
        {
            switch (e.KeyValue)
            {
                // 46 is the value of Keys.Delete, so releasing Delete asks the host to delete, in
                // the same way as the menu item.
                case 46:

                    if (CCureImageDeleteEventEvent != null)
                    {
                        CCureImageDeleteEventEvent();
                    }
                    break;
            }
        }
		
		//==============================================================================
		private void CCureImage_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(CCureImageMouseUpEventEvent!=null)
                CCureImageMouseUpEventEvent();

			m_beingMoved = false;
			m_mouseDown = false;
		}
		
		//=============================================================================== 
		private void CCureImage_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Unlike the canvas handler, this has no dropper check, so a press on the margin
			// starts a drag even while the dropper is engaged.
			if(Selected==false)
			{
				//-------------------------------------
				if(CCureImageClickEventEvent != null)
					CCureImageClickEventEvent(sender, e);
			}
						
			//-------------------------------------
			if(CCureImagePosSizeChangeEventEvent!=null)
                CCureImagePosSizeChangeEventEvent(Convert.ToInt16(m_badgeObject.Top), Convert.ToInt16(m_badgeObject.Left), Convert.ToInt16(m_badgeObject.Width), Convert.ToInt16(m_badgeObject.Height));
			
			// Pressing on the margin starts a drag from control coordinates, with the same move
			// rules as picCanvas_MouseMove.
			m_mousePt1.X = e.X;
			m_mousePt1.Y = e.Y;
			m_mouseDown = true;
		}
		
		//=============================================================================== 
		//When the left mouse button is pressed & you are moving the control we need to move all the grabbers with it.
		//==============================================================================
		private void CCureImage_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{	
			//=============================================================== 
			bool bMove = false;
						
			//-------------------------------------
			if(!m_dropperEngaged)
			{
				this.Cursor = Cursors.Hand;
			}
			
			//-------------------------------------
			if(CCureImageMouseMoveEventEvent!=null)
                CCureImageMouseMoveEventEvent(Convert.ToInt16(this.Tag), e.X + 7, e.Y + 7);

			if(e.Button == 0)
			{
				m_mouseDown = false;
				m_beingMoved = false;
			}
			else
			{				
				if(m_mouseDown == true)
				{
					m_beingMoved = true;

					// Same per-axis 19-pixel bounds as the canvas drag. The deltas here are
					// measured in control coordinates.
					if(((m_badgeObject.Left + (e.X - m_mousePt1.X)) < (m_hostForm.Width - 19)) & (((m_badgeObject.Left + m_badgeObject.Width) + (e.X - m_mousePt1.X)) > 19))
					{
						// Example: press X 3 on the margin and move to X 8. Left grows by 5 and
						// the control shifts 5 with it, so the pointer sits at X 3 again relative
						// to the control.
						m_badgeObject.Left = (m_badgeObject.Left + (e.X - m_mousePt1.X));
						bMove = true;
					}                	
					
					if(((m_badgeObject.Top + (e.Y - m_mousePt1.Y)) < (m_hostForm.Height - 19)) & (((m_badgeObject.Top + m_badgeObject.Height) + (e.Y - m_mousePt1.Y)) > 19))
					{
						m_badgeObject.Top = (m_badgeObject.Top + (e.Y - m_mousePt1.Y));
						bMove = true;
					}
					
					if(bMove == true)
					{
						this.Left = m_badgeObject.Left - 7;
						this.Top = m_badgeObject.Top - 7;
						
						//-------------------------------------
						if(CCureImagePosSizeChangeEventEvent!=null)
                            CCureImagePosSizeChangeEventEvent(Convert.ToInt16(m_badgeObject.Top), Convert.ToInt16(m_badgeObject.Left), Convert.ToInt16(m_badgeObject.Width), Convert.ToInt16(m_badgeObject.Height));
					}
				}
			}
		}
    }
}
