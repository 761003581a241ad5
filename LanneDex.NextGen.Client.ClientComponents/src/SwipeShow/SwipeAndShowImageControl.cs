using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.NextGen.Client.ClientComponents.SwipeShow
{
    /// <summary>
    /// One tile of the swipe-and-show view: the photo of the swipe it holds (its Activity), the
    /// person, portal, time, area and reason written over it when the overlay is on, and a frame
    /// that flashes green for an admittance and red for a rejection when flashing colours are on.
    /// A click shows the tile's details (unless its buttons are disabled, as in the carousel) and
    /// raises ControlsDisplayed so the view hides the other tiles' details.
    /// </summary>
    public class SwipeAndShowImageControl : UserControl, IDisposable
    {
        public delegate void SwipeAndShowEventHandler(object sender, EventArgs e);

        public event SwipeAndShowEventHandler ControlsDisplayed;

        private readonly SwipeAndShow _owner;
        private readonly string _uniqueInstance;
        private readonly bool _useFlashingColors;
        private readonly Border _frame = new Border { BorderThickness = new Thickness(4), Margin = new Thickness(2) };
        private readonly TextBlock _overlay = new TextBlock { VerticalAlignment = VerticalAlignment.Bottom, TextWrapping = TextWrapping.Wrap, Foreground = Brushes.White, Background = new SolidColorBrush(Color.FromArgb(160, 0, 0, 0)), Padding = new Thickness(4) };
        private readonly TextBlock _details = new TextBlock { VerticalAlignment = VerticalAlignment.Top, TextWrapping = TextWrapping.Wrap, Background = Brushes.WhiteSmoke, Padding = new Thickness(4), Visibility = Visibility.Collapsed };
        private readonly DispatcherTimer _flashTimer = new DispatcherTimer { Interval = TimeSpan.FromMilliseconds(500) };
        private SwipeAndShow.DoorActivityHolder _activity;
        private bool _displayOverlay;
        private int _flashes;

        public SwipeAndShowImageControl(string uniqueInstance, SwipeAndShow owner, bool useFlashingColors)
        {
            _uniqueInstance = uniqueInstance;
            _owner = owner;
            _useFlashingColors = useFlashingColors;
            MyImage = new Image { Stretch = Stretch.Uniform };
            Grid grid = new Grid();
            grid.Children.Add(MyImage);
            grid.Children.Add(_overlay);
            grid.Children.Add(_details);
            _frame.Child = grid;
            Content = _frame;
            _overlay.Visibility = Visibility.Collapsed;
            _flashTimer.Tick += FlashTimer_Tick;
            MouseLeftButtonUp += SwipeAndShowImageControl_MouseLeftButtonUp;
        }

        /// <summary>The photo shown; the view blanks its Source when the image timeout runs out.</summary>
        public Image MyImage { get; set; }

        /// <summary>When set, a click does not show the tile's details.</summary>
        public bool DisableButtons { get; set; }

        public bool DisplayOverlay
        {
            get { return _displayOverlay; }
            set
            {
                _displayOverlay = value;
                _overlay.Visibility = value && _activity != null ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        /// <summary>The swipe shown; null empties the tile.</summary>
        public SwipeAndShow.DoorActivityHolder Activity
        {
            get { return _activity; }
            set
            {
                _activity = value;
                _flashTimer.Stop();
                if (MyImage != null)
                    MyImage.Source = value == null ? null : value.Image;
                string text = value == null ? string.Empty : Describe(value);
                _overlay.Text = text;
                _details.Text = text;
                DisplayOverlay = _displayOverlay;
                _frame.BorderBrush = StateBrush();
                if (value != null && _useFlashingColors)
                {
                    _flashes = 0;
                    _flashTimer.Start();
                }
            }
        }

        /// <summary>Hides the details a click showed.</summary>
        public void HideControls()
        {
            _details.Visibility = Visibility.Collapsed;
        }

        private static string Describe(SwipeAndShow.DoorActivityHolder activity)
        {
            string person = activity.Person == null ? string.Empty : (activity.Person.LastName + ", " + activity.Person.FirstName);
            string portal = activity.Door != null ? activity.Door.Name : (activity.Elevator != null ? activity.Elevator.Name : string.Empty);
            string text = person + Environment.NewLine + portal + Environment.NewLine + activity.EventTime;
            if (!string.IsNullOrEmpty(activity.Area)) text += Environment.NewLine + activity.Area;
            if (!string.IsNullOrEmpty(activity.Reason)) text += Environment.NewLine + activity.Reason;
            return text;
        }

        private Brush StateBrush()
        {
            if (_activity == null) return Brushes.Transparent;
            if (_activity.stateCode == JournalLogStateCode.Admit) return Brushes.Green;
            if (_activity.stateCode == JournalLogStateCode.Reject) return Brushes.Red;
            return Brushes.Gray;
        }

        // Six half-second ticks: the frame's colour blinks three times, then stays.
        private void FlashTimer_Tick(object sender, EventArgs e)
        {
            _flashes++;
            _frame.BorderBrush = _flashes % 2 == 1 ? Brushes.Transparent : StateBrush();
            if (_flashes >= 6) _flashTimer.Stop();
        }

        private void SwipeAndShowImageControl_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (DisableButtons || _activity == null) return;
            _details.Visibility = Visibility.Visible;
            if (ControlsDisplayed != null) ControlsDisplayed(this, EventArgs.Empty);
        }

        public void Dispose()
        {
            _flashTimer.Stop();
            _flashTimer.Tick -= FlashTimer_Tick;
            MouseLeftButtonUp -= SwipeAndShowImageControl_MouseLeftButtonUp;
            _activity = null;
            if (MyImage != null) MyImage.Source = null;
        }
    }
}
