// Stand-in for Infragistics' WPF carousel list box (Infragistics.Windows.Controls.XamCarouselListBox), which no
// registry serves: only the members 107's swipe-and-show view calls, on a plain WPF ListBox whose items run in one
// horizontal row, each sized by the view settings' ItemSize, the selected item brought into view.
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using System.Windows.Shapes;

namespace Infragistics.Windows.Controls
{
    public class XamCarouselListBox : ListBox
    {
        private readonly CarouselViewSettings _viewSettings;

        public XamCarouselListBox()
        {
            _viewSettings = new CarouselViewSettings(this);
            FrameworkElementFactory panel = new FrameworkElementFactory(typeof(VirtualizingStackPanel));
            panel.SetValue(VirtualizingStackPanel.OrientationProperty, Orientation.Horizontal);
            ItemsPanel = new ItemsPanelTemplate(panel);
            ScrollViewer.SetHorizontalScrollBarVisibility(this, ScrollBarVisibility.Auto);
            ScrollViewer.SetVerticalScrollBarVisibility(this, ScrollBarVisibility.Disabled);
        }

        public CarouselViewSettings ViewSettings
        {
            get { return _viewSettings; }
        }

        /// <summary>The scrolling panel that holds the items, once the list box has been laid out; else null.</summary>
        public IScrollInfo ScrollInfo
        {
            get { return FindScrollInfo(this); }
        }

        private static IScrollInfo FindScrollInfo(DependencyObject parent)
        {
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(parent); i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(parent, i);
                if (child is IScrollInfo && child is Panel) return (IScrollInfo)child;
                IScrollInfo found = FindScrollInfo(child);
                if (found != null) return found;
            }
            return null;
        }

        protected override void OnSelectionChanged(SelectionChangedEventArgs e)
        {
            base.OnSelectionChanged(e);
            if (SelectedItem != null) ScrollIntoView(SelectedItem);
        }

        internal void ApplyItemSize(Size size)
        {
            Style style = new Style(typeof(ListBoxItem));
            style.Setters.Add(new Setter(WidthProperty, size.Width));
            style.Setters.Add(new Setter(HeightProperty, size.Height));
            ItemContainerStyle = style;
        }
    }

    /// <summary>The carousel's look. ItemSize sizes the items; the effect settings are kept as set.</summary>
    public class CarouselViewSettings
    {
        private readonly XamCarouselListBox _owner;
        private Size _itemSize;

        internal CarouselViewSettings(XamCarouselListBox owner)
        {
            _owner = owner;
            ItemsPerPage = 5;
            ScalingEffectStops = new ScalingEffectStopCollection();
        }

        public int ItemsPerPage { get; set; }
        public HorizontalAlignment ItemPathHorizontalAlignment { get; set; }
        public bool ReserveSpaceForReflections { get; set; }
        public bool IsListContinuous { get; set; }
        public bool UseOpacity { get; set; }
        public bool AutoScaleItemContentsToFit { get; set; }
        public bool ShouldAnimateItemsOnListChange { get; set; }
        public bool ShouldScrollItemsIntoInitialPosition { get; set; }
        public bool IsNavigatorVisible { get; set; }
        public Shape ItemPath { get; set; }
        public ScalingEffectStopCollection ScalingEffectStops { get; set; }
        public EffectStopDirection ScalingEffectStopDirection { get; set; }
        public bool UseScaling { get; set; }

        public Size ItemSize
        {
            get { return _itemSize; }
            set
            {
                _itemSize = value;
                _owner.ApplyItemSize(value);
            }
        }
    }

    /// <summary>A scale factor at a point (0 to 1) along the carousel's item path.</summary>
    public class ScalingEffectStop
    {
        public ScalingEffectStop(double offset, double value)
        {
            Offset = offset;
            Value = value;
        }

        public double Offset { get; set; }
        public double Value { get; set; }
    }

    public class ScalingEffectStopCollection : Collection<ScalingEffectStop>
    {
    }

    public enum EffectStopDirection
    {
        Default,
        UseItemPath,
        Horizontal,
        Vertical,
        Both,
    }
}
