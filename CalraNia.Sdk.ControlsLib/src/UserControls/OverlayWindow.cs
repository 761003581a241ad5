using System;
using System.Windows;
using System.Windows.Forms.Integration;
using System.Windows.Input;
using System.Windows.Media;
using CalraNia.Sdk.ControlsLib.Interface;

namespace CalraNia.Sdk.ControlsLib.UserControls
{
	/// <summary>
	/// A borderless window that floats over the renderer's video host, over the whole host or over
	/// one pane of it, showing the content its caller gives it. Its place follows the host: the
	/// pane's rectangle (or the host's) plus the offsets, which count in pixels or, with
	/// RelativePositioning, as fractions of that rectangle.
	/// </summary>
	public class OverlayWindow : Window, IOverlayWindow
	{
		private VideoControlClass _videoControl;
		private bool _collapsed;
		private bool _windowMode;

		public OverlayWindow(WindowsFormsHost parentControl, Guid windowID, int? paneID)
		{
			ID = windowID;
			PaneID = paneID;
			ParentControl = parentControl;
			WindowStyle = WindowStyle.None;
			AllowsTransparency = true;
			Background = Brushes.Transparent;
			ShowInTaskbar = false;
			ShowActivated = false;
			ResizeMode = ResizeMode.NoResize;
			if (parentControl != null)
			{
				Owner = GetWindow(parentControl);
				parentControl.LayoutUpdated += (s, e) => Reposition();
			}
			MouseLeftButtonDown += OnMouseLeftButtonDown;
		}

		public Guid ID { get; private set; }

		public int? PaneID { get; set; }

		public double RelativeWidth { get; set; }

		public double RelativeHeight { get; set; }

		public bool RelativePositioning { get; set; }

		public double HorizontalOffset { get; set; }

		public double VerticalOffset { get; set; }

		public double HorizontalOffsetScale { get; set; }

		public double VerticalOffsetScale { get; set; }

		public bool Collapsed
		{
			get { return _collapsed; }
			set
			{
				_collapsed = value;
				Visibility = value ? Visibility.Collapsed : Visibility.Visible;
			}
		}

		/// <summary>
		/// A window mode overlay has the frame of a tool window; otherwise it is borderless.
		/// </summary>
		public bool WindowMode
		{
			get { return _windowMode; }
			set
			{
				_windowMode = value;
				if (!IsLoaded) WindowStyle = value ? WindowStyle.ToolWindow : WindowStyle.None;
			}
		}

		public bool Pinable { get; set; }

		public bool ScaleToFit { get; set; }

		public Stretch StretchToFit { get; set; }

		public bool CanMove { get; set; }

		public WindowsFormsHost ParentControl { get; set; }

		public object Commands { get; set; }

		/// <summary>
		/// Ties the window to a pane of the video control, whose rectangle then places it.
		/// </summary>
		internal void InitAssociatedPane(VideoControlClass videoControl, int? paneID)
		{
			_videoControl = videoControl;
			PaneID = paneID;
			Reposition();
		}

		public new void Show()
		{
			base.Show();
			Reposition();
		}

		public void Move(Point position)
		{
			HorizontalOffset = position.X;
			VerticalOffset = position.Y;
			Reposition();
		}

		private void OnMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
		{
			if (CanMove && e.ButtonState == MouseButtonState.Pressed)
			{
				DragMove();
				Rect area = TargetArea();
				HorizontalOffset = RelativePositioning && area.Width > 0 ? (Left - area.Left) / area.Width : Left - area.Left;
				VerticalOffset = RelativePositioning && area.Height > 0 ? (Top - area.Top) / area.Height : Top - area.Top;
			}
		}

		/// <summary>
		/// The screen rectangle the window sits in: the associated pane's, else the host's.
		/// </summary>
		private Rect TargetArea()
		{
			if (ParentControl == null || PresentationSource.FromVisual(ParentControl) == null)
				return Rect.Empty;
			Point origin = ParentControl.PointToScreen(new Point(0, 0));
			Rect area = new Rect(origin.X, origin.Y, ParentControl.ActualWidth, ParentControl.ActualHeight);
			if (_videoControl != null && PaneID.HasValue)
			{
				try
				{
					IVideoPaneDetails3 details;
					if (_videoControl.GetPaneDetails(PaneID.Value, false, out details) == ResultCode.ResultCode_Success && details != null)
						area = new Rect(origin.X + details.Left, origin.Y + details.Top, Math.Max(0, details.Right - details.Left), Math.Max(0, details.Bottom - details.Top));
				}
				catch (Exception e)
				{
					Common.ADSDKControlsLibTrace.WriteException(e);
				}
			}
			return area;
		}

		private void Reposition()
		{
			Rect area = TargetArea();
			if (area.IsEmpty) return;
			if (ScaleToFit)
			{
				Width = area.Width;
				Height = area.Height;
			}
			else if (RelativePositioning)
			{
				if (RelativeWidth > 0) Width = area.Width * RelativeWidth;
				if (RelativeHeight > 0) Height = area.Height * RelativeHeight;
			}
			double x = RelativePositioning ? area.Width * HorizontalOffset : HorizontalOffset;
			double y = RelativePositioning ? area.Height * VerticalOffset : VerticalOffset;
			if (HorizontalOffsetScale > 0) x *= HorizontalOffsetScale;
			if (VerticalOffsetScale > 0) y *= VerticalOffsetScale;
			Left = area.Left + x;
			Top = area.Top + y;
		}
	}
}
