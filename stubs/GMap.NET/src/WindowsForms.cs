// Stand-in for GMap.NET.WindowsForms: the map control, its overlays and markers. The control draws the markers of
// its overlays in the Web Mercator projection around its position at its zoom, pans by dragging, zooms with the
// mouse wheel, fits its view to an overlay's markers and reports a click on a marker. It draws no map tiles.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace GMap.NET.WindowsForms
{
    using GMap.NET.MapProviders;

    /// <summary>
    /// Adding an overlay to a control's Overlays, or a marker to an overlay's Markers, links the
    /// new item back to its owner and repaints, so markers are drawn and hit-tested through
    /// ToLocal, which offsets each marker's Mercator pixel from the pixel of the current Position
    /// by half the control's width and height. A press of DragButton stores the press point and the
    /// centre pixel, and each move while it is held shifts Position by the mouse offset. A release
    /// no more than 2 pixels from the press, or with no drag under way, counts as a click on the
    /// marker under the mouse, checking the last added marker first. ZoomAndCenterMarkers steps
    /// down from MaxZoom until the markers' bounding box fits the control's width and height, going
    /// no lower than MinZoom.
    /// </summary>
    public delegate void MarkerClick(GMapMarker item, MouseEventArgs e);

    public abstract class GMapMarker
    {
        protected GMapMarker(PointLatLng pos)
        {
            Position = pos;
        }

        public PointLatLng Position { get; set; }
        public string ToolTipText { get; set; }
        public GMapOverlay Overlay { get; internal set; }

        /// <summary>Size of the marker's drawn shape; its point is at the bottom centre.</summary>
        public virtual Size Size
        {
            get { return new Size(16, 24); }
        }

        public abstract void OnRender(Graphics g, Point localPosition);
    }

    public class GMapOverlay
    {
        public GMapOverlay(string id)
        {
            Id = id;
            Markers = new ObservableCollection<GMapMarker>();
            Markers.CollectionChanged += (s, e) =>
            {
                if (e.NewItems != null)
                {
                    foreach (GMapMarker m in e.NewItems)
                    {
                        m.Overlay = this;
                    }
                }
                if (Control != null)
                {
                    Control.Invalidate();
                }
            };
        }

        public string Id { get; private set; }
        public ObservableCollection<GMapMarker> Markers { get; private set; }
        public GMapControl Control { get; internal set; }
    }

    public class GMapControl : UserControl
    {
        private double _zoom;
        private PointLatLng _position;
        private Point? _dragStart;
        private PointF _dragCenter;
        private readonly ToolTip _toolTip = new ToolTip();
        private GMapMarker _hovered;

        public GMapControl()
        {
            DoubleBuffered = true;
            BackColor = Color.FromArgb(232, 236, 240);
            MinZoom = 0;
            MaxZoom = 19;
            DragButton = MouseButtons.Right;
            MouseWheelZoomEnabled = true;
            CanDragMap = true;
            MarkersEnabled = true;
            Overlays = new ObservableCollection<GMapOverlay>();
            Overlays.CollectionChanged += (s, e) =>
            {
                if (e.NewItems != null)
                {
                    foreach (GMapOverlay o in e.NewItems)
                    {
                        o.Control = this;
                    }
                }
                Invalidate();
            };
        }

        public event MarkerClick OnMarkerClick;

        public bool MarkersEnabled { get; set; }
        public int MinZoom { get; set; }
        public int MaxZoom { get; set; }
        public MouseButtons DragButton { get; set; }
        public bool MouseWheelZoomEnabled { get; set; }
        public bool CanDragMap { get; set; }
        public bool ShowCenter { get; set; }
        public GMapProvider MapProvider { get; set; }
        public ObservableCollection<GMapOverlay> Overlays { get; private set; }

        public PointLatLng Position
        {
            get { return _position; }
            set { _position = value; Invalidate(); }
        }

        /// <summary>The zoom level, kept between MinZoom and MaxZoom.</summary>
        public double Zoom
        {
            get { return _zoom; }
            set { _zoom = Math.Max(MinZoom, Math.Min(MaxZoom, value)); Invalidate(); }
        }

        /// <summary>Centres the view on the markers of the overlay with the given id (all overlays when null) and
        /// takes the largest zoom at which they all fit. False when there are no markers.</summary>
        public bool ZoomAndCenterMarkers(string overlayId)
        {
            var markers = Overlays.Where(o => overlayId == null || o.Id == overlayId).SelectMany(o => o.Markers).ToList();
            if (markers.Count == 0)
            {
                return false;
            }
            double north = markers.Max(m => m.Position.Lat), south = markers.Min(m => m.Position.Lat);
            double east = markers.Max(m => m.Position.Lng), west = markers.Min(m => m.Position.Lng);
            int zoom = MaxZoom;
            for (; zoom > MinZoom; zoom--)
            {
                PointF nw = Mercator.ToPixel(new PointLatLng(north, west), zoom);
                PointF se = Mercator.ToPixel(new PointLatLng(south, east), zoom);
                if (se.X - nw.X <= Width && se.Y - nw.Y <= Height)
                {
                    break;
                }
            }
            PointF a = Mercator.ToPixel(new PointLatLng(north, west), zoom);
            PointF b = Mercator.ToPixel(new PointLatLng(south, east), zoom);
            _zoom = zoom;
            Position = Mercator.FromPixel((a.X + b.X) / 2, (a.Y + b.Y) / 2, zoom);
            return true;
        }

        private Point ToLocal(PointLatLng p)
        {
            PointF center = Mercator.ToPixel(_position, _zoom);
            PointF world = Mercator.ToPixel(p, _zoom);
            return new Point((int)Math.Round(world.X - center.X + Width / 2f), (int)Math.Round(world.Y - center.Y + Height / 2f));
        }

        private GMapMarker MarkerAt(Point location)
        {
            if (!MarkersEnabled)
            {
                return null;
            }
            foreach (GMapMarker m in Overlays.SelectMany(o => o.Markers).Reverse())
            {
                Point p = ToLocal(m.Position);
                Rectangle r = new Rectangle(p.X - m.Size.Width / 2, p.Y - m.Size.Height, m.Size.Width, m.Size.Height);
                if (r.Contains(location))
                {
                    return m;
                }
            }
            return null;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (MarkersEnabled)
            {
                foreach (GMapMarker m in Overlays.SelectMany(o => o.Markers))
                {
                    m.OnRender(e.Graphics, ToLocal(m.Position));
                }
            }
            if (ShowCenter)
            {
                e.Graphics.DrawLine(Pens.Red, Width / 2 - 5, Height / 2, Width / 2 + 5, Height / 2);
                e.Graphics.DrawLine(Pens.Red, Width / 2, Height / 2 - 5, Width / 2, Height / 2 + 5);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (CanDragMap && e.Button == DragButton)
            {
                _dragStart = e.Location;
                _dragCenter = Mercator.ToPixel(_position, _zoom);
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (_dragStart.HasValue)
            {
                Position = Mercator.FromPixel(_dragCenter.X - (e.X - _dragStart.Value.X), _dragCenter.Y - (e.Y - _dragStart.Value.Y), _zoom);
                return;
            }
            GMapMarker marker = MarkerAt(e.Location);
            if (marker != _hovered)
            {
                _hovered = marker;
                _toolTip.SetToolTip(this, marker != null ? marker.ToolTipText : null);
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            bool moved = _dragStart.HasValue && (Math.Abs(e.X - _dragStart.Value.X) > 2 || Math.Abs(e.Y - _dragStart.Value.Y) > 2);
            _dragStart = null;
            if (!moved)
            {
                GMapMarker marker = MarkerAt(e.Location);
                if (marker != null && OnMarkerClick != null)
                {
                    OnMarkerClick(marker, e);
                }
            }
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (MouseWheelZoomEnabled)
            {
                Zoom += e.Delta > 0 ? 1 : -1;
            }
        }
    }
}

namespace GMap.NET.WindowsForms.Markers
{
    public enum GMarkerGoogleType { none, arrow, blue, blue_small, blue_dot, brown_small, gray_small, green, green_small, green_dot, orange, orange_small, orange_dot, pink, pink_dot, purple, purple_small, purple_dot, red, red_small, red_dot, white_small, yellow, yellow_small, yellow_dot }

    /// <summary>A pin marker drawn in the colour that its type names.</summary>
    public class GMarkerGoogle : GMapMarker
    {
        private readonly GMarkerGoogleType _type;

        public GMarkerGoogle(PointLatLng p, GMarkerGoogleType type)
            : base(p)
        {
            _type = type;
        }

        /// <summary>
        /// Unlike GMap.NET, which draws each type from a bitmap, this stub paints every type as the
        /// same 16 by 24 pin, a circle over a triangle. Its colour comes from the part of the type
        /// name before the first underscore, so blue_small and blue_dot both give blue, and none
        /// and arrow give red.
        /// </summary>
        public override void OnRender(Graphics g, Point localPosition)
        {
            string name = _type.ToString().Split('_')[0];
            Color color = name == "none" || name == "arrow" ? Color.Red : Color.FromName(name);
            int w = Size.Width, h = Size.Height;
            Rectangle head = new Rectangle(localPosition.X - w / 2, localPosition.Y - h, w, w);
            using (Brush brush = new SolidBrush(color))
            {
                g.FillPolygon(brush, new[] { new Point(localPosition.X - w / 3, localPosition.Y - h + w * 3 / 4), new Point(localPosition.X + w / 3, localPosition.Y - h + w * 3 / 4), localPosition });
                g.FillEllipse(brush, head);
            }
            g.DrawEllipse(Pens.Black, head);
            g.FillEllipse(Brushes.Black, localPosition.X - 2, localPosition.Y - h + w / 2 - 2, 4, 4);
        }
    }
}
