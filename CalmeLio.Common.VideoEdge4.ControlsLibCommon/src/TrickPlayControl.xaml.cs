namespace CalmeLio.Common.VideoEdge4.ControlsLibCommon
{
    using System;
    using System.Globalization;
    using System.Windows;

    /// <summary>
    /// The playback toolbar's date and time picker: a popup over the button that opens it, showing the
    /// stream's current date (calendar), time (HH:mm:ss) and time zone. Its Set and Close buttons are
    /// handed on to the toolbar; DateDiff is how far the picked date and time lie from the shown one.
    /// </summary>
    public partial class TrickPlayControl
    {
        private const string TimeFormat = "HH:mm:ss";

        /// <summary>
        /// The date and time shown when the picker was opened, to whole seconds
        /// </summary>
        private DateTime _currentDateTime;

        public TrickPlayControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Raised when the Set button is clicked (sender: the button)
        /// </summary>
        public event RoutedEventHandler SetButtonClick;

        /// <summary>
        /// Raised when the Close button is clicked (sender: the button)
        /// </summary>
        public event RoutedEventHandler CloseButtonClick;

        /// <summary>
        /// Gets or sets the stream time that a picked difference is added to
        /// </summary>
        public DateTime UtcStartDateTime { get; set; }

        /// <summary>
        /// Gets or sets the time zone shown beside the time
        /// </summary>
        public string TimeZoneLocation
        {
            get { return time_zone.Text; }
            set { time_zone.Text = value; }
        }

        /// <summary>
        /// Gets the picked date and time less the shown one; the time keeps the shown one's while its
        /// text is no HH:mm:ss time
        /// </summary>
        public TimeSpan DateDiff
        {
            get
            {
                DateTime date = start_date.SelectedDate ?? _currentDateTime.Date;
                DateTime time;
                TimeSpan timeOfDay = DateTime.TryParseExact(start_time.Text.Trim(), TimeFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out time)
                    ? time.TimeOfDay
                    : _currentDateTime.TimeOfDay;
                return date.Date + timeOfDay - _currentDateTime;
            }
        }

        /// <summary>
        /// Shows the given date and time in the picker
        /// </summary>
        public void SetCurrentDateTime(DateTime dateTime)
        {
            _currentDateTime = new DateTime(dateTime.Ticks - dateTime.Ticks % TimeSpan.TicksPerSecond, dateTime.Kind);
            start_date.SelectedDate = _currentDateTime.Date;
            start_date.DisplayDate = _currentDateTime.Date;
            start_time.Text = _currentDateTime.ToString(TimeFormat, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Opens the picker over the given element
        /// </summary>
        public void Show(UIElement placementTarget)
        {
            popup.PlacementTarget = placementTarget;
            popup.IsOpen = true;
        }

        /// <summary>
        /// Closes the picker
        /// </summary>
        public void Hide()
        {
            popup.IsOpen = false;
        }

        /// <summary>
        /// Closes the picker and lets go of its target and listeners
        /// </summary>
        public void DestroyTrickPlay()
        {
            Hide();
            popup.PlacementTarget = null;
            SetButtonClick = null;
            CloseButtonClick = null;
        }

        private void btn_set_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventHandler handler = SetButtonClick;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        private void btn_close_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventHandler handler = CloseButtonClick;
            if (handler != null)
            {
                handler(sender, e);
            }
        }
    }
}
