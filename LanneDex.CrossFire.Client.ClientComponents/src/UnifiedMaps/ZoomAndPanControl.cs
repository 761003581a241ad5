using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace LanneDex.CrossFire.Client.ClientComponents.UnifiedMaps
{
    /// <summary>
    /// Shows its content scaled by ContentScale and scrolled so that the content point
    /// (ContentOffsetX, ContentOffsetY) stands at the control's top left corner.
    /// </summary>
    [CLSCompliant(false)]
    public class ZoomAndPanControl : ContentControl
    {
        private readonly ScaleTransform _scale = new ScaleTransform(1.0, 1.0);
        private readonly TranslateTransform _translate = new TranslateTransform();
        private double _contentOffsetX;
        private double _contentOffsetY;

        public ZoomAndPanControl()
        {
            ClipToBounds = true;
            HorizontalContentAlignment = HorizontalAlignment.Left;
            VerticalContentAlignment = VerticalAlignment.Top;
        }

        protected override void OnContentChanged(object oldContent, object newContent)
        {
            base.OnContentChanged(oldContent, newContent);
            UIElement element = newContent as UIElement;
            if (element != null)
            {
                TransformGroup group = new TransformGroup();
                group.Children.Add(_scale);
                group.Children.Add(_translate);
                element.RenderTransform = group;
            }
        }

        /// <summary>
        /// The content is measured and arranged at its own size, however small the control, so that zooming and
        /// scrolling show every part of it; the control itself clips to its bounds.
        /// </summary>
        protected override Size MeasureOverride(Size constraint)
        {
            Size content = base.MeasureOverride(new Size(double.PositiveInfinity, double.PositiveInfinity));
            return new Size(double.IsInfinity(constraint.Width) ? content.Width : constraint.Width,
                double.IsInfinity(constraint.Height) ? content.Height : constraint.Height);
        }

        protected override Size ArrangeOverride(Size arrangeBounds)
        {
            if (VisualChildrenCount > 0)
            {
                UIElement child = GetVisualChild(0) as UIElement;
                if (child != null)
                {
                    child.Arrange(new Rect(new Size(Math.Max(arrangeBounds.Width, child.DesiredSize.Width), Math.Max(arrangeBounds.Height, child.DesiredSize.Height))));
                }
            }
            return arrangeBounds;
        }

        /// <summary>The scale the content is shown at (1 shows it at its own size).</summary>
        public double ContentScale
        {
            get { return _scale.ScaleX; }
            set
            {
                double scale = value > 0 && !double.IsInfinity(value) ? value : 1.0;
                _scale.ScaleX = scale;
                _scale.ScaleY = scale;
                UpdateTranslation();
            }
        }

        /// <summary>The content's X coordinate shown at the control's left edge.</summary>
        public double ContentOffsetX
        {
            get { return _contentOffsetX; }
            set { _contentOffsetX = value; UpdateTranslation(); }
        }

        /// <summary>The content's Y coordinate shown at the control's top edge.</summary>
        public double ContentOffsetY
        {
            get { return _contentOffsetY; }
            set { _contentOffsetY = value; UpdateTranslation(); }
        }

        /// <summary>
        /// Zooms to the new scale keeping the given content point where it is on the screen.
        /// </summary>
        public void ZoomAboutPoint(double newContentScale, Point contentZoomFocus)
        {
            double scale = ContentScale;
            double screenX = (contentZoomFocus.X - _contentOffsetX) * scale;
            double screenY = (contentZoomFocus.Y - _contentOffsetY) * scale;
            ContentScale = newContentScale;
            scale = ContentScale;
            _contentOffsetX = contentZoomFocus.X - screenX / scale;
            _contentOffsetY = contentZoomFocus.Y - screenY / scale;
            UpdateTranslation();
        }

        /// <summary>Scales the content to fit wholly into the control and shows it from its corner.</summary>
        public void ScaleToFit(double contentWidth, double contentHeight)
        {
            if (contentWidth <= 0 || contentHeight <= 0 || ActualWidth <= 0 || ActualHeight <= 0)
            {
                return;
            }
            _contentOffsetX = 0;
            _contentOffsetY = 0;
            ContentScale = Math.Min(ActualWidth / contentWidth, ActualHeight / contentHeight);
        }

        private void UpdateTranslation()
        {
            _translate.X = -_contentOffsetX * _scale.ScaleX;
            _translate.Y = -_contentOffsetY * _scale.ScaleY;
        }
    }
}
