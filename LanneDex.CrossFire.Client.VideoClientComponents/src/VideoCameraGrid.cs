/*
 * Shows a grid of 1, 4, 9 or 16 panes and lets the user assign camera data objects to panes by
 * drag and drop or through the VideoPanes XML string. Each pane has a slot in two parallel
 * 16-entry arrays: one holds the assigned object and one holds the rectangle painted red to mark
 * the pane as occupied. The drag handlers accept only objects of the same runtime type as those
 * already placed. Mouse movement picks the tooltip text, and a right-click opens a menu whose
 * items read the chosen object from the menu's Tag. The assignment arrays are laid out using the
 * current grid count, so GridCount must be set before VideoPanes is loaded.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Xml;

using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Client.ClientComponentsFramework;

namespace LanneDex.CrossFire.Client.VideoClientComponents
{
	/// <summary>
	/// Quadrant indexes run row by row from the top-left pane, so in a 9-pane grid index 3 is the
	/// first pane of the second row.
	/// </summary>
	public class VideoCameraGrid : UserControl
	{
		#region Fields

		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Only 1, 4, 9 and 16 have layout branches; any other value draws no dividers, maps no
		/// point to a pane and places nothing.
		/// </summary>
		int _gridCount = 1;

		private ToolTip toolTip;

		/// <summary>
		/// Runtime type of the placed objects; while it is non-null, DragOver refuses objects of
		/// any other type.
		/// </summary>
		private Type _dsoType;
		/// <summary>
		/// Slot i pairs with _rects[i]; a null entry means the pane is unassigned.
		/// </summary>
		private IDataServiceObject[] _cameras = new IDataServiceObject[16];
		/// <summary>
		/// Rectangle.Empty marks a pane Paint leaves unfilled; a slot can be filled while its
		/// camera entry is null when a lookup in the VideoPanes setter fails.
		/// </summary>
		private Rectangle[] _rects = new Rectangle[16];

		/// <summary>
		/// Kept between mouse events so OnMouseHover can show the text chosen by the last
		/// OnMouseMove that hit a pane.
		/// </summary>
		private string _currentTooltip = string.Empty;

		#endregion

		#region Constructor(s)

		public VideoCameraGrid()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}
	
		#endregion

		#region Properties
		/// <summary>
		/// Changing the layout discards every assignment and the type lock, because pane rectangles
		/// and indexes computed for one grid size do not fit another.
		/// </summary>
		public int GridCount {
			get {return _gridCount;}
			set { 
                _gridCount = value;
                _rects = new Rectangle[16];
                _cameras = new IDataServiceObject[16];
                _dsoType = null;
                this.Refresh();
            }
		}

		/// <summary>
		/// Retrieves an xml string that represents the results set corrolating to each quadrant that has been set.
		/// Can be also used to set quadrant values.
		/// </summary>
		public string VideoPanes {
            // Always emits 16 VideoItem elements whatever the grid size; unassigned panes get an
            // empty element, and the Type attribute is empty when no type is locked.
            get {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml("<View></View>");

                doc.DocumentElement.Attributes.Append(doc.CreateAttribute("Type"));
                doc.DocumentElement.Attributes["Type"].Value = (_dsoType != null ? _dsoType.FullName : string.Empty);
                for (int i=0; i<16; i++) {
                    XmlNode node = doc.CreateNode(XmlNodeType.Element, "VideoItem", "");

                    if (_cameras != null) {
                        // object selected
                        if (_cameras[i] != null) {
                            node.InnerText = _cameras[i].ObjectKey.ToString();
                        }
                    
                    }
                    doc.DocumentElement.AppendChild(node);
                }
                return doc.OuterXml;
            }
            // Each non-empty item's text is itself parsed as an XML document: its document
            // element's first child text and last child text, the latter converted to an int,
            // build the ObjectKey. Only XmlException is swallowed, so a document with fewer than
            // 16 children or a non-numeric last child throws out of the setter.
            set {
                try {
                    // An empty string leaves every current assignment untouched and skips the
                    // repaint.
                    if (value != string.Empty) {
                        XmlDocument doc = new XmlDocument();
                        doc.LoadXml(value);
                        // Empty items are skipped rather than cleared, so panes already assigned
                        // keep their cameras unless the string names a replacement.
                        for (int i=0; i<16; i++) {
                            string cameraXML = doc.DocumentElement.ChildNodes[i].InnerText;
                            if (cameraXML != string.Empty) {
                                XmlDocument cameraDoc = new XmlDocument();
                                cameraDoc.LoadXml(cameraXML);
                                ObjectKey key = new ObjectKey(cameraDoc.DocumentElement.FirstChild.InnerText, Convert.ToInt32(cameraDoc.DocumentElement.LastChild.InnerText));

                                // When the lookup yields null the pane still gets its red
                                // rectangle, but its camera slot is null and _dsoType is not
                                // changed.
                                IDataServiceObject dso = DataUtilities.Downcast<IDataServiceObject>(ClientServerConnection.Instance.FindObject(key));
                                if (dso != null) {
                                    // The lock ends up as the type of the last object found, which
                                    // assumes all items share one type as DragOver enforces.
                                    _dsoType = dso.GetType();
                                }
                                // Indexes beyond the current grid size match no branch and are
                                // dropped; in a 1-pane grid every item writes slot 0, so the last
                                // non-empty item wins.
                                SetCameraToQuadrant(dso, i);
                            }

                        }
                        this.Refresh();
                    }
                } catch (XmlException) {
                    // Invalid XML exception, do nothing
                }
            }
        }

		#endregion

		#region Event Handlers

		/// <summary>
		/// Draws light-gray dividers at each 1/n of width and height, then fills each occupied
		/// pane. The dividers stay visible because pane rectangles are inset by one pixel on each
		/// side.
		/// </summary>
		private void VideoCameraGrid_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			Pen p = new Pen(Color.LightGray, 1);

			if (_gridCount == 4)
			{
				// With the default 231x197 size the vertical divider sits at x = 115 and the
				// horizontal one at y = 98.
				e.Graphics.DrawLine(p, new Point(Width/2, 0), new Point(Width/2, Width/2+Height));
				e.Graphics.DrawLine(p, new Point(0, Height/2), new Point(Width, Height/2));
			}
			else if (_gridCount == 9)
			{
				e.Graphics.DrawLine(p, new Point(Width/3, 0), new Point(Width/3, Width/3+Height));
				e.Graphics.DrawLine(p, new Point(0, Height/3), new Point(Width, Height/3));
				e.Graphics.DrawLine(p, new Point(2*Width/3, 0), new Point(2*Width/3, 2*Width/3+Height));
				e.Graphics.DrawLine(p, new Point(0, 2*Height/3), new Point(Width, 2*Height/3));
			}
			else if (_gridCount == 16)
			{
				e.Graphics.DrawLine(p, new Point(Width/4, 0), new Point(Width/4, Width/4+Height));
				e.Graphics.DrawLine(p, new Point(0, Height/4), new Point(Width, Height/4));
				e.Graphics.DrawLine(p, new Point(2*Width/4, 0), new Point(2*Width/4, 2*Width/4+Height));
				e.Graphics.DrawLine(p, new Point(0, 2*Height/4), new Point(Width, 2*Height/4));
				e.Graphics.DrawLine(p, new Point(3*Width/4, 0), new Point(3*Width/4, 3*Width/4+Height));
				e.Graphics.DrawLine(p, new Point(0, 3*Height/4), new Point(Width, 3*Height/4));
			}

			// Runs over all 16 slots, but after a GridCount change only slots set under the new
			// layout are non-empty.
			for (int i=0; i<16; i++)
			{
                if (_rects != null) {
                    if (_rects[i] != Rectangle.Empty) {
                        e.Graphics.FillRectangle(Brushes.Red, _rects[i]);
				    }
                }
			}

		}

		/// <summary>
		/// The test is equality, not a flag test, so a source offering Link together with Copy gets
		/// None here.
		/// </summary>
		private void VideoCameraGrid_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
		{
			if (e.AllowedEffect == DragDropEffects.Link) {
				e.Effect = DragDropEffects.Link;
			} else {
				e.Effect = DragDropEffects.None;
			}
		}

		/// <summary>
		/// Re-evaluated as the pointer moves, so the link cursor appears only for data-service
		/// objects that the type lock accepts.
		/// </summary>
		private void VideoCameraGrid_DragOver(object sender, System.Windows.Forms.DragEventArgs e)
		{
			if (e.Data != null) {
				// Reads only the first format offered, so the object must be stored under the drag
				// data's leading format.
				IDataServiceObject dso = e.Data.GetData(e.Data.GetFormats()[0]) as IDataServiceObject;
				if (dso == null) {
					e.Effect = DragDropEffects.None;
				} else {
					// The expression is true whenever the grid has no locked type or the dragged
					// object's runtime type equals the locked one; a subclass of the locked type
					// counts as a different type.
					e.Effect = (_dsoType == null || (_dsoType != null && _dsoType == dso.GetType()) ? DragDropEffects.Link : DragDropEffects.None);
				}
			}
		}

		/// <summary>
		/// Locks the type before placing the object, so the first drop on an empty grid decides
		/// which type later drops must match.
		/// </summary>
		private void VideoCameraGrid_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
		{
			if (e.Data != null) {
				IDataServiceObject dso = e.Data.GetData(e.Data.GetFormats()[0]) as IDataServiceObject;
				if (dso != null) {
					_dsoType = dso.GetType();
                    // DragEventArgs X and Y are screen coordinates; the overload converts them to
                    // client coordinates before it picks the pane.
                    SetCameraToQuadrant(dso, e.X, e.Y);
					Refresh();
				}
			}
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Retrieve the quadrant location of a point
		/// </summary>
		private int GetQuadrantFromCoordinate(Point point)
		{
			// Conditions are tested in row-major order with strict less-than, so a pane is the
			// first one whose right and bottom bounds both exceed the point. Example at 231x197 in
			// a 9-pane grid: (100, 70) fails the first row because 70 is not below 65, then
			// matches X < 154 and Y < 131 and returns 4.
			if (_gridCount == 1)
			{
				if ((point.X < Width) && (point.Y < Height))
				{
					return 0;
				}
			}
			else if (_gridCount == 4)
			{
				// The 4-pane branch compares both sides of the midpoint strictly, so a point
				// exactly on x = Width/2 or y = Height/2 falls through to -1.
				if ((point.X < Width/2) && (point.Y < Height/2))
				{
					return 0;
				}
				else if ((point.X < Width/2) && (point.Y > Height/2))
				{
					return 2;
				}
				else if ((point.X > Width/2) && (point.Y < Height/2))
				{
					return 1;
				}
				else if ((point.X > Width/2) && (point.Y > Height/2))
				{
					return 3;
				}
			}
			else if (_gridCount == 9)
			{
				if ((point.X < Width/3) && (point.Y < Height/3))
				{
					return 0;
				}
				else if ((point.X < (2*Width)/3) && (point.Y < Height/3))
				{
					return 1;
				}
				else if ((point.X < (3*Width)/3) && (point.Y < Height/3))
				{
					return 2;
				}
				else if ((point.X < (Width)/3) && (point.Y < (2*Height)/3))
				{
					return 3;
				}
				else if ((point.X < (2*Width)/3) && (point.Y < (2*Height)/3))
				{
					return 4;
				}
				else if ((point.X < (3*Width)/3) && (point.Y < (2*Height)/3))
				{
					return 5;
				}
				else if ((point.X < (Width)/3) && (point.Y < (3*Height)/3))
				{
					return 6;
				}
				else if ((point.X < (2*Width)/3) && (point.Y < (3*Height)/3))
				{
					return 7;
				}
				else if ((point.X < (3*Width)/3) && (point.Y < (3*Height)/3))
				{
					return 8;
				}
			}
			else if (_gridCount == 16)
			{
				if ((point.X < (Width)/4) && (point.Y < Height/4))
				{
					return 0;
				}
				else if ((point.X < (2*Width)/4) && (point.Y < Height/4))
				{
					return 1;
				}
				else if ((point.X < (3*Width)/4) && (point.Y < Height/4))
				{
					return 2;
				}
				else if ((point.X < (4*Width)/4) && (point.Y < Height/4))
				{
					return 3;
				}
				else if ((point.X < (Width)/4) && (point.Y < (2*Height)/4))
				{
					return 4;
				}
				else if ((point.X < (2*Width)/4) && (point.Y < (2*Height)/4))
				{
					return 5;
				}
				else if ((point.X < (3*Width)/4) && (point.Y < (2*Height)/4))
				{
					return 6;
				}
				else if ((point.X < (4*Width)/4) && (point.Y < (2*Height)/4))
				{
					return 7;
				}
				else if ((point.X < (Width)/4) && (point.Y < (3*Height)/4))
				{
					return 8;
				}
				else if ((point.X < (2*Width)/4) && (point.Y < (3*Height)/4))
				{
					return 9;
				}
				else if ((point.X < (3*Width)/4) && (point.Y < (3*Height)/4))
				{
					return 10;
				}
				else if ((point.X < (4*Width)/4) && (point.Y < (3*Height)/4))
				{
					return 11;
				}
				else if ((point.X < (Width)/4) && (point.Y < (4*Height)/4))
				{
					return 12;
				}
				else if ((point.X < (2*Width)/4) && (point.Y < (4*Height)/4))
				{
					return 13;
				}
				else if ((point.X < (3*Width)/4) && (point.Y < (4*Height)/4))
				{
					return 14;
				}
				else if ((point.X < (4*Width)/4) && (point.Y < (4*Height)/4))
				{
					return 15;
				}
			}
			// -1 means no pane; callers skip their work on it, which also covers unsupported grid
			// counts.
			return -1;
		}

		/// <summary>
		/// Set a camera in a quadrant
		/// </summary>
		private void SetCameraToQuadrant(IDataServiceObject camera, int quadrant)
		{
			// Pane size is one n-th of the control minus two pixels, and each origin is shifted
			// one pixel past its divider. Example at 231x197 with 4 panes: pane 3 is at (116, 99)
			// with size 113x96. Quadrants outside the grid's range change nothing.
			if (_gridCount == 1)
			{
				// The single-pane layout ignores the quadrant argument and always fills slot 0.
				Size size = new Size(Width-2, Height-2);
				_rects[0] = new Rectangle(1, 1, size.Width, size.Height);
				_cameras[0] = camera;
			}
			else if (_gridCount == 4)
			{
				Size size = new Size(Width/2-2, Height/2-2);
				if (quadrant == 0)
				{
					_rects[0] = new Rectangle(1, 1, size.Width, size.Height);
					_cameras[0] = camera;
				}
				else if (quadrant == 1)
				{
					_rects[1] = new Rectangle(Width/2+1, 1, size.Width, size.Height);
					_cameras[1] = camera;
				}
				else if (quadrant == 2)
				{
					_rects[2] = new Rectangle(1, Height/2+1, size.Width, size.Height);
					_cameras[2] = camera;
				}
				else if (quadrant == 3)
				{
					_rects[3] = new Rectangle(Width/2+1, Height/2+1, size.Width, size.Height);
					_cameras[3] = camera;
				}
			}
			else if (_gridCount == 9)
			{
				Size size = new Size(Width/3-2, Height/3-2);
				if (quadrant == 0)
				{
					_rects[0] = new Rectangle(1, 1, size.Width, size.Height);
					_cameras[0] = camera;
				}
				else if (quadrant == 1)
				{
					_rects[1] = new Rectangle(Width/3+1, 1, size.Width, size.Height);
					_cameras[1] = camera;
				}
				else if (quadrant == 2)
				{
					_rects[2] = new Rectangle(2*(Width/3)+1, 1, size.Width, size.Height);
					_cameras[2] = camera;
				}
				else if (quadrant == 3)
				{
					_rects[3] = new Rectangle(1, Height/3+1, size.Width, size.Height);
					_cameras[3] = camera;
				}
				else if (quadrant == 4)
				{
					_rects[4] = new Rectangle(Width/3+1, Height/3+1, size.Width, size.Height);
					_cameras[4] = camera;
				}
				else if (quadrant == 5)
				{
					_rects[5] = new Rectangle(2*(Width/3)+1, Height/3+1, size.Width, size.Height);
					_cameras[5] = camera;
				}
				else if (quadrant == 6)
				{
					_rects[6] = new Rectangle(1, 2*Height/3+1, size.Width, size.Height);
					_cameras[6] = camera;
				}
				else if (quadrant == 7)
				{
					_rects[7] = new Rectangle(Width/3+1, 2*Height/3+1, size.Width, size.Height);
					_cameras[7] = camera;
				}
				else if (quadrant == 8)
				{
					_rects[8] = new Rectangle(2*(Width/3)+1, 2*Height/3+1, size.Width, size.Height);
					_cameras[8] = camera;
				}
			}
			else if (_gridCount == 16)
			{
				Size size = new Size(Width/4-2, Height/4-2);
				if (quadrant == 0)
				{
					_rects[0] = new Rectangle(1, 1, size.Width, size.Height);
					_cameras[0] = camera;
				}
				else if (quadrant == 1)
				{
					_rects[1] = new Rectangle(Width/4+1, 1, size.Width, size.Height);
					_cameras[1] = camera;
				}
				else if (quadrant == 2)
				{
					_rects[2] = new Rectangle(2*(Width/4)+1, 1, size.Width, size.Height);
					_cameras[2] = camera;
				}
				else if (quadrant == 3)
				{
					_rects[3] = new Rectangle(3*(Width/4)+1, 1, size.Width, size.Height);
					_cameras[3] = camera;
				}
				else if (quadrant == 4)
				{
					_rects[4] = new Rectangle(1, Height/4+1, size.Width, size.Height);
					_cameras[4] = camera;
				}
				else if (quadrant == 5)
				{
					_rects[5] = new Rectangle(Width/4+1, Height/4+1, size.Width, size.Height);
					_cameras[5] = camera;
				}
				else if (quadrant == 6)
				{
					_rects[6] = new Rectangle(2*(Width/4)+1, Height/4+1, size.Width, size.Height);
					_cameras[6] = camera;
				}
				else if (quadrant == 7)
				{
					_rects[7] = new Rectangle(3*(Width/4)+1, Height/4+1, size.Width, size.Height);
					_cameras[7] = camera;
				}
				else if (quadrant == 8)
				{
					_rects[8] = new Rectangle(1, 2*(Height/4)+1, size.Width, size.Height);
					_cameras[8] = camera;
				}
				else if (quadrant == 9)
				{
					_rects[9] = new Rectangle(Width/4+1, 2*(Height/4)+1, size.Width, size.Height);
					_cameras[9] = camera;
				}
				else if (quadrant == 10)
				{
					_rects[10] = new Rectangle(2*(Width/4)+1, 2*(Height/4)+1, size.Width, size.Height);
					_cameras[10] = camera;
				}
				else if (quadrant == 11)
				{
					_rects[11] = new Rectangle(3*(Width/4)+1, 2*(Height/4)+1, size.Width, size.Height);
					_cameras[11] = camera;
				}
				else if (quadrant == 12)
				{
					_rects[12] = new Rectangle(1, 3*(Height/4)+1, size.Width, size.Height);
					_cameras[12] = camera;
				}
				else if (quadrant == 13)
				{
					_rects[13] = new Rectangle(Width/4+1, 3*(Height/4)+1, size.Width, size.Height);
					_cameras[13] = camera;
				}
				else if (quadrant == 14)
				{
					_rects[14] = new Rectangle(2*(Width/4)+1, 3*(Height/4)+1, size.Width, size.Height);
					_cameras[14] = camera;
				}
				else if (quadrant == 15)
				{
					_rects[15] = new Rectangle(3*(Width/4)+1, 3*(Height/4)+1, size.Width, size.Height);
					_cameras[15] = camera;
				}
			}
			
		}

		/// <summary>
		/// Uses the same pane geometry as the index overload, but chooses the pane from a screen
		/// point with the same row-major tests as GetQuadrantFromCoordinate.
		/// </summary>
		private void SetCameraToQuadrant(IDataServiceObject camera, int x, int y) {
            // After conversion, a drop on a 4-pane divider line matches no branch and the object
            // is not placed, although DragDrop has already locked its type.
            Point clientPoint = PointToClient(new Point(x,y));

            if (_gridCount == 1)
			{
				Size size = new Size(Width-2, Height-2);
				_rects[0] = new Rectangle(1, 1, size.Width, size.Height);
				_cameras[0] = camera;
			}
			else if (_gridCount == 4)
			{
				Size size = new Size(Width/2-2, Height/2-2);
				if (clientPoint.X < Width/2 && clientPoint.Y < Height/2)
				{
					_rects[0] = new Rectangle(1, 1, size.Width, size.Height);
					_cameras[0] = camera;
				}
				else if (clientPoint.X > Width/2 && clientPoint.Y < Height/2)
				{
					_rects[1] = new Rectangle(Width/2+1, 1, size.Width, size.Height);
					_cameras[1] = camera;
				}
				else if (clientPoint.X < Width/2 && clientPoint.Y > Height/2)
				{
					_rects[2] = new Rectangle(1, Height/2+1, size.Width, size.Height);
					_cameras[2] = camera;
				}
				else if (clientPoint.X > Width/2 && clientPoint.Y  > Height/2)
				{
					_rects[3] = new Rectangle(Width/2+1, Height/2+1, size.Width, size.Height);
					_cameras[3] = camera;
				}
			}
			else if (_gridCount == 9)
			{
				Size size = new Size(Width/3-2, Height/3-2);
				if (clientPoint.X < Width/3 && clientPoint.Y < Height/3)
				{
					_rects[0] = new Rectangle(1, 1, size.Width, size.Height);
					_cameras[0] = camera;
				}
				else if (clientPoint.X<2*Width/3 && clientPoint.Y < Height/3)
				{
					_rects[1] = new Rectangle(Width/3+1, 1, size.Width, size.Height);
					_cameras[1] = camera;
				}
				else if (clientPoint.X<3*Width/3 && clientPoint.Y < Height/3)
				{
					_rects[2] = new Rectangle(2*(Width/3)+1, 1, size.Width, size.Height);
					_cameras[2] = camera;
				}
				else if (clientPoint.X<Width/3 && clientPoint.Y < 2*Height/3)
				{
					_rects[3] = new Rectangle(1, Height/3+1, size.Width, size.Height);
					_cameras[3] = camera;
				}
				else if (clientPoint.X<2*Width/3 && clientPoint.Y < 2*Height/3)
				{
					_rects[4] = new Rectangle(Width/3+1, Height/3+1, size.Width, size.Height);
					_cameras[4] = camera;
				}
				else if (clientPoint.X<3*Width/3 && clientPoint.Y < 2*Height/3)
				{
					_rects[5] = new Rectangle(2*(Width/3)+1, Height/3+1, size.Width, size.Height);
					_cameras[5] = camera;
				}
				else if (clientPoint.X<Width/3 && clientPoint.Y < 3*Height/3)
				{
					_rects[6] = new Rectangle(1, 2*Height/3+1, size.Width, size.Height);
					_cameras[6] = camera;
				}
				else if (clientPoint.X<2*Width/3 && clientPoint.Y < 3*Height/3)
				{
					_rects[7] = new Rectangle(Width/3+1, 2*Height/3+1, size.Width, size.Height);
					_cameras[7] = camera;
				}
				else if (clientPoint.X<3*Width/3 && clientPoint.Y < 3*Height/3)
				{
					_rects[8] = new Rectangle(2*(Width/3)+1, 2*Height/3+1, size.Width, size.Height);
					_cameras[8] = camera;
				}
			}
			else if (_gridCount == 16)
			{
				Size size = new Size(Width/4-2, Height/4-2);
				if (clientPoint.X<Width/4 && clientPoint.Y < Height/4)
				{
					_rects[0] = new Rectangle(1, 1, size.Width, size.Height);
					_cameras[0] = camera;
				}
				else if (clientPoint.X<2*Width/4 && clientPoint.Y < Height/4)
				{
					_rects[1] = new Rectangle(Width/4+1, 1, size.Width, size.Height);
					_cameras[1] = camera;
				}
				else if (clientPoint.X<3*Width/4 && clientPoint.Y < Height/4)
				{
					_rects[2] = new Rectangle(2*(Width/4)+1, 1, size.Width, size.Height);
					_cameras[2] = camera;
				}
				else if (clientPoint.X<4*Width/4 && clientPoint.Y < Height/4)
				{
					_rects[3] = new Rectangle(3*(Width/4)+1, 1, size.Width, size.Height);
					_cameras[3] = camera;
				}

				else if (clientPoint.X<Width/4 && clientPoint.Y < 2*Height/4)
				{
					_rects[4] = new Rectangle(1, Height/4+1, size.Width, size.Height);
					_cameras[4] = camera;
				}
				else if (clientPoint.X<2*Width/4 && clientPoint.Y < 2*Height/4)
				{
					_rects[5] = new Rectangle(Width/4+1, Height/4+1, size.Width, size.Height);
					_cameras[5] = camera;
				}
				else if (clientPoint.X<3*Width/4 && clientPoint.Y < 2*Height/4)
				{
					_rects[6] = new Rectangle(2*(Width/4)+1, Height/4+1, size.Width, size.Height);
					_cameras[6] = camera;
				}
				else if (clientPoint.X<4*Width/4 && clientPoint.Y < 2*Height/4)
				{
					_rects[7] = new Rectangle(3*(Width/4)+1, Height/4+1, size.Width, size.Height);
					_cameras[7] = camera;
				}

				else if (clientPoint.X<Width/4 && clientPoint.Y < 3*Height/4)
				{
					_rects[8] = new Rectangle(1, 2*(Height/4)+1, size.Width, size.Height);
					_cameras[8] = camera;
				}
				else if (clientPoint.X<2*Width/4 && clientPoint.Y < 3*Height/4)
				{
					_rects[9] = new Rectangle(Width/4+1, 2*(Height/4)+1, size.Width, size.Height);
					_cameras[9] = camera;
				}
				else if (clientPoint.X<3*Width/4 && clientPoint.Y < 3*Height/4)
				{
					_rects[10] = new Rectangle(2*(Width/4)+1, 2*(Height/4)+1, size.Width, size.Height);
					_cameras[10] = camera;
				}
				else if (clientPoint.X<4*Width/4 && clientPoint.Y < 3*Height/4)
				{
					_rects[11] = new Rectangle(3*(Width/4)+1, 2*(Height/4)+1, size.Width, size.Height);
					_cameras[11] = camera;
				}

				else if (clientPoint.X<Width/4 && clientPoint.Y < 4*Height/4)
				{
					_rects[12] = new Rectangle(1, 3*(Height/4)+1, size.Width, size.Height);
					_cameras[12] = camera;
				}
				else if (clientPoint.X<2*Width/4 && clientPoint.Y < 4*Height/4)
				{
					_rects[13] = new Rectangle(Width/4+1, 3*(Height/4)+1, size.Width, size.Height);
					_cameras[13] = camera;
				}
				else if (clientPoint.X<3*Width/4 && clientPoint.Y < 4*Height/4)
				{
					_rects[14] = new Rectangle(2*(Width/4)+1, 3*(Height/4)+1, size.Width, size.Height);
					_cameras[14] = camera;
				}
				else if (clientPoint.X<4*Width/4 && clientPoint.Y < 4*Height/4)
				{
					_rects[15] = new Rectangle(3*(Width/4)+1, 3*(Height/4)+1, size.Width, size.Height);
					_cameras[15] = camera;
				}
			}
		}

		/// <summary>
		/// The quadrant must be 0 to 15; callers first reject -1 from GetQuadrantFromCoordinate.
		/// </summary>
		private IDataServiceObject GetCameraFromQuadrant(int quadrant)
		{
			return _cameras[quadrant];
		}

		/// <summary>
		/// Checks all 16 slots regardless of grid size, so it reports any object still held.
		/// </summary>
		private bool IsCameraPresent()
		{
			for (int i=0; i<16; i++)
			{
				if (_cameras[i] != null)
				{
					return true;
				}
			}
			return false;
		}

		#endregion

		#region overriden methods

		/// <summary>
		/// When the pointer is over no pane, the previous tooltip text is kept.
		/// </summary>
		protected override void OnMouseMove(MouseEventArgs e)
		{
			int quadrant = 0;
			quadrant = GetQuadrantFromCoordinate(e.Location);
			if (quadrant != -1) 
			{
				IDataServiceObject cameraDso = GetCameraFromQuadrant(quadrant);

				if (cameraDso != null && cameraDso.Property.Contains("Name"))
				{
					// The cast assumes the Name property holds a string; any other value type
					// throws here.
					_currentTooltip = (string)cameraDso.Property["Name"];
				}
				else
				{
					_currentTooltip = string.Empty;
				}
			}

			base.OnMouseMove (e);
		}

		/// <summary>
		/// Only a right-click on an assigned pane opens the menu; any other click goes straight to
		/// the base handler.
		/// </summary>
		protected override void OnMouseClick(MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right) 
			{
				int quadrant = 0;
				quadrant = GetQuadrantFromCoordinate(e.Location);
				if (quadrant != -1) 
				{
					IDataServiceObject cameraDso = GetCameraFromQuadrant(quadrant);

					if (cameraDso != null) {
                        // The component is created only to decide whether the View Camera item is
                        // enabled and is disposed right after; if none is found, the item keeps
                        // the enabled state from the last time the menu opened.
                        IClientComponent cameraComponent = ClientComponentsManager.GetComponent(cameraDso.ObjectKey.ClassType);
                        if (cameraComponent != null)
                        {
                            ViewCamera.Enabled = false;
                            // The item is enabled only if the component lists the popup view
                            // executor and the current operator can execute the entry stored under
                            // the view executor key.
                            ViewCamera.Enabled = cameraComponent.Executors.Contains("LanneDex.CrossFire.Client.ClientComponentsFramework.PopupViewExecutor");
                            if (ViewCamera.Enabled) 
                            {
                                ViewCamera.Enabled = ClientComponentsManager.TheCurrentOperator.CanExecute(cameraComponent.Executors["LanneDex.CrossFire.Client.ClientComponentsFramework.ViewExecutor"] as IExecutor);
                            }
                            cameraComponent.Dispose();
                        }
						// The menu handlers read the target object back from this Tag through the
						// clicked item's Owner.
						contextMenuStrip.Tag = cameraDso;
						contextMenuStrip.Show(this, e.Location);
					}
				}
			}

			base.OnMouseClick (e);
		}

		/// <summary>
		/// Shows whatever text the last pane-hitting mouse move chose, which may be empty.
		/// </summary>
		protected override void OnMouseHover(EventArgs e)
		{
			toolTip.Show(_currentTooltip, this);
			base.OnMouseHover (e);
		}

		/// <summary>
		/// Compares by reference and keeps looping after a match, so every slot that holds the same
		/// object is cleared.
		/// </summary>
		private void RemoveFromTour_Click(object sender, System.EventArgs e)
		{
			IDataServiceObject dso = (((sender as ToolStripItem).Owner).Tag as IDataServiceObject);
			if (dso != null) 
			{
				for (int i=0; i<_cameras.Length; i++)
				{
					if (_cameras[i] == dso) 
					{
						_rects[i] = Rectangle.Empty;
						_cameras[i] = null;

						// Once the last camera is gone the type lock is released, so objects of
						// any type can be dropped again.
						if (!IsCameraPresent())
						{
							_dsoType = null;
						}

						Refresh();
					}
				}
			}
		}

		/// <summary>
		/// Builds a new component for the object's class type, hands it the object and runs the
		/// popup view verb; nothing happens if no component exists for that type.
		/// </summary>
		private void ViewCamera_Click(object sender, System.EventArgs e)
		{
			IDataServiceObject dso = (((sender as ToolStripItem).Owner).Tag as IDataServiceObject);
			if (dso != null) 
			{
				IClientComponent cameraComponent = ClientComponentsManager.GetComponent(dso.ObjectKey.ClassType);
				if (cameraComponent != null) 
				{
					cameraComponent.DataObjects.Add(dso);
					cameraComponent.ExecuteVerb("LanneDex.CrossFire.Client.ClientComponentsFramework.PopupViewExecutor", new EventArgs());
				}
			}
		}
		#endregion

		#region Dispose

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Disposing the container also disposes the tooltip and context menu registered with
			// it in InitializeComponent.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion

		#region Windows Form Designer generated code

        /// <summary>
        /// Wires the drag and paint handlers and sets AllowDrop, without which the drag events
        /// never fire; the constructor must call it before any other member is used.
        /// </summary>
        private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.ViewCamera = new System.Windows.Forms.ToolStripMenuItem();
			this.RemoveFromTour = new System.Windows.Forms.ToolStripMenuItem();
			this.contextMenuStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// toolTip
			// 
			this.toolTip.AutoPopDelay = 5000;
			this.toolTip.InitialDelay = 500;
			this.toolTip.ReshowDelay = 100;
			this.toolTip.UseFading = false;
			// 
			// contextMenuStrip
			// 
			this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ViewCamera,
            this.RemoveFromTour});
			this.contextMenuStrip.Name = "contextMenuStrip";
			this.contextMenuStrip.Size = new System.Drawing.Size(166, 48);
			// 
			// ViewCamera
			// 
			this.ViewCamera.Name = "ViewCamera";
			this.ViewCamera.Size = new System.Drawing.Size(165, 22);
			this.ViewCamera.Text = "View Camera";
			this.ViewCamera.Click += new System.EventHandler(this.ViewCamera_Click);
			// 
			// RemoveFromTour
			// 
			this.RemoveFromTour.Name = "RemoveFromTour";
			this.RemoveFromTour.Size = new System.Drawing.Size(165, 22);
			this.RemoveFromTour.Text = "Remove From Tour";
			this.RemoveFromTour.Click += new System.EventHandler(this.RemoveFromTour_Click);
			// 
			// VideoCameraGrid
			// 
			this.AllowDrop = true;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Black;
			this.Name = "VideoCameraGrid";
			this.Size = new System.Drawing.Size(231, 197);
			this.DragOver += new System.Windows.Forms.DragEventHandler(this.VideoCameraGrid_DragOver);
			this.DragDrop += new System.Windows.Forms.DragEventHandler(this.VideoCameraGrid_DragDrop);
			this.DragEnter += new System.Windows.Forms.DragEventHandler(this.VideoCameraGrid_DragEnter);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.VideoCameraGrid_Paint);
			this.contextMenuStrip.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

        /// <summary>
        /// Created in InitializeComponent; its Tag carries the object for the pane that was
        /// right-clicked.
        /// </summary>
        private ContextMenuStrip contextMenuStrip;
        private ToolStripMenuItem ViewCamera;
        private ToolStripMenuItem RemoveFromTour;
    }

}
