using System.Windows;

namespace CalraNia.Sdk.ControlsLib.UserControls
{
    /// <summary>
    /// Extensions class
    /// </summary>
    static class Extensions
    {
        /// <summary>
        /// GetAbsolutePlacement method
        /// </summary>
        /// <param name="element"></param>
        /// <param name="relativeToScreen"></param>
        internal static Rect GetAbsolutePlacement(this System.Windows.FrameworkElement element, bool relativeToScreen = false)
        {
            // PointToScreen returns device pixels. The screen-relative branch divides by DPIX and
            // DPIY to get back to logical units.
            var absolutePos = element.PointToScreen(new Point(0, 0));
            if (relativeToScreen)
            {
                // Only the position is scaled. Width and height are ActualWidth and ActualHeight,
                // which are already in logical units.
                return new Rect(absolutePos.X / Scaler.DPIX, absolutePos.Y / Scaler.DPIY, element.ActualWidth, element.ActualHeight);
            }
            // Otherwise the position is made relative to the main window's top-left corner, in
            // unscaled screen pixels.
            var posRelativeTo = System.Windows.Application.Current.MainWindow.PointToScreen(new Point(0, 0));
            absolutePos = new Point(absolutePos.X - posRelativeTo.X, absolutePos.Y - posRelativeTo.Y);
            return new Rect(absolutePos.X, absolutePos.Y, element.ActualWidth, element.ActualHeight);
        }
    }

    /// <summary>
    /// NormalizedRectCoordinates class
    /// </summary>
    class NormalizedRectCoordinates
    {
        /// <summary>
        /// Left property
        /// </summary>
        internal double Left { get; set; }

        /// <summary>
        /// Top property
        /// </summary>
        internal double Top { get; set; }

        /// <summary>
        /// Width property
        /// </summary>
        internal double Width { get; set; }

        /// <summary>
        /// Height property
        /// </summary>
        internal double Height { get; set; }

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="left"></param>
        /// <param name="top"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        internal NormalizedRectCoordinates(double left, double top, double width, double height)
        {
            // Values are fractions of the parent's size. For example, 0.5 as Left puts the edge
            // halfway across the parent.
            Left = left;
            Top = top;
            Width = width;
            Height = height;
        }
    }

    /// <summary>
    /// Scaler class
    /// </summary>
    class Scaler
    {
        private Rect _parentWindow;
        private NormalizedRectCoordinates _pane;
        private NormalizedRectCoordinates _childWindow;

        /// <summary>
        /// DPIX static property
        /// </summary>
        internal static double DPIX = 1;

        /// <summary>
        /// DPIY static property
        /// </summary>
        internal static double DPIY = 1;


        /// <summary>
        /// DisableLocationUpdates property
        /// </summary>
        internal bool DisableLocationUpdates { get; set; }

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="hostRect"></param>
        /// <param name="pane"></param>
        /// <param name="childWindow"></param>
        internal Scaler(Rect hostRect, NormalizedRectCoordinates pane, NormalizedRectCoordinates childWindow)
        {
            _parentWindow = hostRect;
            _pane = pane;
            _childWindow = childWindow;
        }


        /// <summary>
        /// Resize Method
        /// </summary>
        /// <param name="hostRect"></param>
        /// <returns></returns>
        internal Rect Resize(Rect hostRect)
        {
            // The pane is scaled within the host first, and the child is then scaled within the
            // pane. In both steps the result is relative to the parent's own origin, not offset by
            // it.
            return CalculateAbsoluteCoordinates(CalculateAbsoluteCoordinates(hostRect, _pane), _childWindow);
        }

        /// <summary>
        /// IsOutOfBounds method
        /// </summary>
        /// <param name="hostRect"></param>
        /// <param name="childPosition"></param>
        /// <returns></returns>
        internal bool IsOutOfBounds(Rect hostRect, Point childPosition)
        {
            Rect pane = CalculateAbsoluteCoordinates(hostRect, _pane);
            Rect absoluteChildPosition = CalculateAbsoluteCoordinates(pane, _childWindow);
            // The child is compared with the pane's own size, since CalculateAbsoluteCoordinates
            // produces coordinates that start from the pane's origin.
            if (absoluteChildPosition.Left < 0 || absoluteChildPosition.Top < 0 || absoluteChildPosition.Right > pane.Width || absoluteChildPosition.Bottom > pane.Height)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// CalculateAbsoluteCoordinates method
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="child"></param>
        /// <returns></returns>
        internal static Rect CalculateAbsoluteCoordinates(Rect parent, NormalizedRectCoordinates child)
        {
            // A null child gives an empty rect at the origin.
            if (child == null) return new Rect();
            // A host 1000 wide with child Left 0.1 and Width 0.5 gives X 100 and width 500.
            return new Rect(parent.Width * child.Left, parent.Height * child.Top, parent.Width * child.Width, parent.Height * child.Height);
        }

        /// <summary>
        /// ResizeChild method
        /// </summary>
        /// <param name="child"></param>
        /// <param name="parent"></param>
        internal void ResizeChild(Rect child, Rect parent)
        {
        }

        /// <summary>
        /// RepositionChild method
        /// </summary>
        /// <param name="hostRect"></param>
        /// <param name="childPosition"></param>
        /// <returns></returns>
        internal NormalizedRectCoordinates RepositionChild(Rect hostRect, Point childPosition)
        {
            Rect pane = CalculateAbsoluteCoordinates(hostRect, _pane);
            // This converts a screen point back into fractions of the pane. A pane width of zero
            // makes the result infinity or NaN.
            _childWindow.Left = (childPosition.X - pane.X) / pane.Width;
            _childWindow.Top = (childPosition.Y - pane.Y) / pane.Height;
            return _childWindow;
        }

        /// <summary>
        /// SetValidChildPosition method
        /// </summary>
        /// <param name="hostRect"></param>
        /// <param name="childPosition"></param>
        /// <returns></returns>
        internal NormalizedRectCoordinates SetValidChildPosition(Rect hostRect, Point childPosition)
        {
            Rect pane = CalculateAbsoluteCoordinates(hostRect, _pane);
            Rect absoluteChildPosition = CalculateAbsoluteCoordinates(pane, _childWindow);

            // Each edge is checked against the position before clamping. If the child overflows
            // both right and left, the right-edge rule wins because it runs later.
            if (absoluteChildPosition.Left < 0)
            {
                _childWindow.Left = 0;
            }
            if (absoluteChildPosition.Top < 0)
            {
                _childWindow.Top = 0;
            }
            if (absoluteChildPosition.Right > pane.Width)
            {
                // This pushes the child back so its right edge sits on the pane's edge. With Width
                // 0.3, Left becomes 0.7.
                _childWindow.Left = 1 - _childWindow.Width;
            }
            if (absoluteChildPosition.Bottom > pane.Height)
            {
                _childWindow.Top = 1 - _childWindow.Height;
            }

            return _childWindow;
        }
    }
}
