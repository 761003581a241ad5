/*
 * Shows a borderless splash window on its own background STA thread, so the caller's thread stays
 * free during startup. Static fields hold the image, status text, title, location and close flag,
 * which the static entry points set and the form reads when it loads. Status updates cross threads
 * through a static event whose handler marshals with BeginInvoke. Closing is a flag that a timer
 * on the splash thread polls, so callers never touch the form directly.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using LanneDex.CrossFire.Client.ClientResources;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.CrossFire.Client.ClientComponentsFramework
{
	public partial class SplashForm : Form
	{
        private delegate void OnStatusChanged(string newStatus);
		private delegate void OnUpdateStatus ( string newStatus );

		/// <summary>
		/// Fade-in length in milliseconds: opacity is elapsed time divided by this, so at 850 ms
		/// the form is half opaque.
		/// </summary>
		private const double _opacityInterval        = 1700d;
		private const int	 _opacityMinBitsPerPixel = 24;
		private static Thread        _splashThread;
		private static Form          _splashForm;
		private static string        _defaultStatus;
		private static Image         _backgroundImage;
		private static bool          _closing = false;
		private static string        _title = string.Empty;

		private static Point _startLocation;
		private DateTime _startTime = DateTime.Now;
		private System.Windows.Forms.Timer _showTimer = new System.Windows.Forms.Timer();
		private System.Windows.Forms.Timer _closeTimer = new System.Windows.Forms.Timer();

		private SplashForm ()
		{
			InitializeComponent();
			if ( !DesignMode )
				LanneDex.CrossFire.Common.Shared.Utilities.HandleRightToLeftLayout( this );
			
			
			// Each constructed form adds its handler to the static event, which UpdateStatus
			// raises from any thread.
			StatusChanged += new OnStatusChanged(SplashForm_StatusChanged);
		}

		/// <summary>
		/// Raises the <see cref="E:System.Windows.Forms.Form.Load" /> event.
		/// </summary>
		/// <param name="e">An <see cref="T:System.EventArgs" /> that contains the event data.</param>
		protected override void OnLoad ( EventArgs e )
		{
			if ( DesignMode ) return;
			BackgroundImage = _backgroundImage;
			statusLabel.Text = _defaultStatus;
			labelName.Text = _title;
			if ( Screen.PrimaryScreen.BitsPerPixel >= _opacityMinBitsPerPixel ) // 16-bpp high-color will not support opacity
			{
				// Starts fully transparent and showTimer_Tick raises the opacity every 100 ms; at
				// lower colour depths the form appears fully opaque at once.
				Opacity      = 0;
				_showTimer.Tick += new EventHandler ( showTimer_Tick );
				_showTimer.Interval = 100;
				_showTimer.Start ();
			}
			// The close timer starts at every colour depth, because it is the only path by which
			// CloseSplashForm takes effect on the splash thread.
			_closeTimer.Tick += new EventHandler ( _closeTimer_Tick );
			_closeTimer.Interval = 51;
			_closeTimer.Start ();

			base.OnLoad ( e );
		}

		protected override void OnPaintBackground ( PaintEventArgs e )
		{
			if ( this.RightToLeftLayout )
				e.Graphics.DrawImage( _backgroundImage, new Rectangle( Point.Empty, this.ClientSize ) );
			else
				base.OnPaintBackground( e );
		}

		public static void ShowSplashScreen(Image backgroundImage, string defaultText, string titleText)
		{
			if (_splashForm != null || backgroundImage == null)
				return;
			_backgroundImage = backgroundImage;
			_defaultStatus   = defaultText;
			_title = titleText;
			// IsBackground lets the process exit without waiting for this thread; a Windows Forms
			// message loop needs STA.
			_splashThread = new Thread ( new ThreadStart ( ShowForm ) );
			_splashThread.IsBackground = true;
			_splashThread.SetApartmentState ( ApartmentState.STA );
			_splashThread.Start ();
		}

		public static void ShowSplashScreen ( Image backgroundImage, string defaultText, Point location, string titleText)
		{
			_startLocation = location;
			SplashForm.ShowSplashScreen ( backgroundImage, defaultText, titleText);
		}

		public static void ShowSplashScreen ( Image backgroundImage, string defaultText, Point location )
		{
			_startLocation = location;
			SplashForm.ShowSplashScreen ( backgroundImage, defaultText );
		}

		public static void ShowSplashScreen ( Image backgroundImage, string defaultText )
		{
			if ( _splashForm != null || backgroundImage == null )
				return;
			_backgroundImage = backgroundImage;
			_defaultStatus = defaultText;
			_splashThread = new Thread ( new ThreadStart ( ShowForm ) );
			_splashThread.IsBackground = true;
			_splashThread.SetApartmentState ( ApartmentState.STA );
			_splashThread.Start ();
		}

		public static void CloseSplashForm()
		{
			// Only sets the flag; the form closes on its own thread within about one 51 ms tick of
			// _closeTimer, so Close is never called across threads.
			_closing = true;
		}

		public static void UpdateStatus(string status)
		{
            // Until the form and its handle exist, or when status is null, the text is kept as the
            // default that OnLoad shows.
            if (StatusChanged != null && _splashForm != null && _splashForm.IsHandleCreated && status != null)
                StatusChanged(status);
            else
			    _defaultStatus = status;
		}

        private void UpdateStatusLabel(string newStatus)
        {
            statusLabel.Text = newStatus;
        }

		private static void ShowForm()
		{
			// ShowDialog blocks this thread in the form's message loop until the form closes;
			// Manual start position makes Location take effect, which is Point.Empty unless an
			// overload with a location set it.
			_splashForm = new SplashForm();
			_splashForm.StartPosition = FormStartPosition.Manual;
			_splashForm.Location = _startLocation;
			_splashForm.ShowDialog();
		}

		private void _closeTimer_Tick ( object sender, EventArgs e )
		{
			if ( !_closing )
				return;
			_closeTimer.Stop ();
			_splashForm.Close ();
		}

		private void showTimer_Tick(object sender, EventArgs e)
		{
			TimeSpan ElapsedTime = DateTime.Now - _startTime;
            // Stops once fully opaque or once closing is requested, so the fade does not go on
            // during shutdown.
            if (Opacity < 1 && !_closing)
            {
                Opacity = ElapsedTime.TotalMilliseconds / _opacityInterval;
            }
            else
            {
                _showTimer.Stop();
            }
		}

        private static event OnStatusChanged StatusChanged;

        private void SplashForm_StatusChanged(string newStatus)
        {
            // BeginInvoke posts the label update to the splash thread without waiting, since the
            // event may be raised on the caller's thread.
            BeginInvoke(new OnUpdateStatus(UpdateStatusLabel), new object[] { newStatus });
        }
	}
}
