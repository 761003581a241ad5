/*
 * Collects a start and end date and time for recorded video from the server whose IP address the
 * caller supplies, checks the range, and turns it into a file path. On load the range defaults to
 * the last 20 seconds, and the matching VideoServer record is looked up by IP address. The four
 * pickers' ValueChanged handlers keep _startDateTime and _endDateTime in step with the screen and
 * run a daylight saving check that enables or disables the button. The button click checks the
 * bounds again, rebuilds both values from the pickers, requires start before end and builds
 * _videoFileName. It closes the form only when every check passes, leaving the result in
 * VideoFileName, StartDateTime and EndDateTime.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.ComponentModel;
using System.Diagnostics;
using System.Threading;
using System.Collections;
using System.Text;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.CrossFire.Common.VideoObjects;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Common.DataServiceLayer;
using Properties = CalmeLio.Client.Intellex.ClientComponent.Properties;
using VideoServer = LanneDex.CrossFire.Common.VideoObjects.VideoServer;

namespace LanneDex.NextGen.Client.ClientComponents
{
	/// <summary>
	/// Summary description for VideoRecordedForm.
	/// </summary>
    public class VideoRecordedForm : LanneDex.CrossFire.Client.Core.ContextForm, LanneDex.CrossFire.Client.Core.IClientComponentControlBuilder
	{
		/// <summary>
		/// Set by the load handler from the database lookup; stays null when the lookup throws or
		/// when the result is not a VideoServer.
		/// </summary>
		private VideoServer _serverObject;
		private System.Windows.Forms.Form _parentForm;
		/// <summary>
		/// Static, so every instance of the form shares one switch; it decides which levels XFTrace
		/// and XFFormattedTrace write.
		/// </summary>
		private static TraceSwitch _traceSwitch = new System.Diagnostics.TraceSwitch("VideoRecordForm", "VideoRecordForm Trace Switch");
		/// <summary>
		/// Full path built by the button click handler: Temp folder or assembly folder, then IP,
		/// camera and time stamps, with an .img extension.
		/// </summary>
		private string _videoFileName;
		private string _ipAddress;
		private string _vendor;
		private int _commPort;
		private int _livePort;
		private string _domain;
		private string _user;
		private string _password;
		private int _mode;
		private int _cameraNo;
		private bool _canDo = false;
		/// <summary>
		/// Static, so it is shared across all instances of the form; the click handler refuses a
		/// path that is already a key here.
		/// </summary>
		private static Hashtable fileHashtable = new Hashtable();

		//For set and get date time
		private System.DateTime _startDateTime;
		/// <summary>
		/// Working copies of the chosen range: date handlers change only year, month and day, and
		/// time handlers change only hour, minute and second, so the two pickers of each end
		/// combine into one value.
		/// </summary>
		private System.DateTime _endDateTime;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker startDatePicker;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker endDatePicker;
		private System.Windows.Forms.Button getVideoButton;
		private System.Windows.Forms.ToolTip VideoRecordedToolTip;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker startTimePicker;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker endTimePicker;
		private System.Windows.Forms.Timer progressTimer;
		private System.Windows.Forms.HelpProvider videoRecordedHelpProvider;
		private System.Windows.Forms.ErrorProvider videoRecordedErrorProvider;

		private delegate void RemoteDisconnectCallback();
		private delegate void FormCloseCallback();
		private delegate void ValueUpdateCallback(int val1, int val2);

		/// <summary>
		/// Constructor
		/// </summary>
		public VideoRecordedForm()
		{
			// Must run before the block below, which reads the picker fields that
			// InitializeComponent creates.
			InitializeComponent();
			if(!DesignMode) 
			{
				// Only mirror this control's user interface for Arabic versions
				if(this.RightToLeft == RightToLeft.Yes)
				{
                    startDatePicker.RightToLeftLayout = true;
                    endDatePicker.RightToLeftLayout = true;
                    startTimePicker.RightToLeftLayout = true;
                    endTimePicker.RightToLeftLayout = true;
				}
			}
		}

		#region Help
		/// <summary>
		/// The help file path is resolved through Utility.GetHelpNameSpace, relative to the help
		/// folder.
		/// </summary>
		public string HelpNameSpace
		{
			get
			{
				return LanneDex.CrossFire.Common.Misc.Utility.GetHelpNameSpace(@"help\MainHelp.chm");
			}
		}

		public string HelpKeyWord
		{
			get
			{
				return "Video.chm::/Video_Recorded_Form.htm";
			}
		}
		#endregion
		#region Databinding Members
		/// <summary>
		/// The form has no bound data object: the setter ignores its value and the getter returns
		/// null.
		/// </summary>
		public LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceObject DataObject
		{
			set{/*in case of video recorded */}
			get{return null;}
		}

		/// <summary>
		/// An ErrorProvider Control to be used to show validation errors
		/// </summary>
		public System.Windows.Forms.ErrorProvider ComponentErrorProvider
		{
			// Returns null even though the form has its own error provider, which stays private to
			// the validation handlers.
			get {return null;}
		}

		/// <summary>
		/// A binding Source to be used by ADO.Net
		/// </summary>
		public System.Windows.Forms.BindingSource ComponentBindingSource
		{
			//return null to indicate that we don't want to have any visible binding sources in the IDE
			get{return null;}
		}

		/// <summary>
		/// A help provider to be used by the form - so we don't have multiple help 
		/// providers per form
		/// </summary>
		public System.Windows.Forms.HelpProvider ComponentHelpProvider
		{
			get {return videoRecordedHelpProvider;}
		}

		/// <summary>
		/// A tooltip provider to be used for adding tool tips to any form controls - again
		/// this should be the client that provides it as there should be only one of these
		/// per form
		/// </summary>
		public System.Windows.Forms.ToolTip ComponentToolTip
		{
			get {return VideoRecordedToolTip;}
		}

		public LanneDex.CrossFire.Client.Core.ClientComponentFormBehavior Behavior
		{
			get {return null;}
		}
		#endregion

		/// <summary>
		/// Must be set before the form loads: the load handler queries by it, and the click handler
		/// calls Replace on it, so a null value throws NullReferenceException there.
		/// </summary>
		public string IPAddress
		{
			set {_ipAddress = value;}
			get {return _ipAddress;}
		}

		public string VideoFileName
		{
			set {_videoFileName = value;}
			get {return _videoFileName;}
		}

		public int CommPort
		{
			set {_commPort = value;}
			get {return _commPort;}
		}

		public int LivePort
		{
			set {_livePort = value;}
			get {return _livePort;}
		}

		public string Domain
		{
			set {_domain = value;}
			get {return _domain;}
		}

		public int Mode
		{
			set {_mode = value;}
			get {return _mode;}
		}

		/// <summary>
		/// Written into the generated file name between the IP part and the time stamps.
		/// </summary>
		public int CameraNo
		{
			set {_cameraNo = value;}
			get {return _cameraNo;}
		}

		public string User
		{
			set {_user = value;}
			get {return _user;}
		}

		public string Vendor
		{
			set {_vendor = value;}
			get {return _vendor;}
		}

		public string Password
		{
			set {_password = value;}
			get {return _password;}
		}

		/// <summary>
		/// Overwritten by the load handler and the picker handlers, so a value set before the form
		/// loads is replaced by the defaults.
		/// </summary>
		public DateTime StartDateTime
		{
			set { _startDateTime = value; }
			get { return _startDateTime; }
		}

		public DateTime EndDateTime
		{
			set { _endDateTime = value; }
			get { return _endDateTime; }
		}

		public System.Windows.Forms.Form ParentsForm
		{
			set {_parentForm = value;}
			get {return _parentForm;}
		}

		public bool CanDo
		{
			set {_canDo = value;}
			get {return _canDo;}
		}

		/// <summary>
		/// Seeds both ends from one clock reading, start 20 seconds earlier: a reading of 14:30:10
		/// gives 14:29:50 to 14:30:10. Setting the picker Text raises ValueChanged, which copies
		/// the picker parts back into the fields.
		/// </summary>
		private void VideoRecordedForm_Load(object sender, System.EventArgs e)
		{
			_startDateTime = System.DateTime.Now;
			_endDateTime = System.DateTime.Now;
			_startDateTime = _startDateTime.AddSeconds(-20);
			startDatePicker.Text = _startDateTime.ToLongDateString();
			startTimePicker.Text = _startDateTime.ToLongTimeString();
			
			endDatePicker.Text = _endDateTime.ToLongDateString();
			endTimePicker.Text = _endDateTime.ToLongTimeString(); 
            
			// The "?" placeholder is filled from the object array passed with it, here the single
			// value _ipAddress.
			string where = "IPAddress = ?";

			//check the database to see if this server exists 
			try
			{
				_serverObject = LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.FindObject(typeof(VideoServer), where, new object[] {_ipAddress} ) as VideoServer;
			}
			catch(ArgumentException)
			{
			}
			catch(DataServiceException)
			{
				// DefaultDesktopOnly shows the box on the active desktop instead of owning it from
				// this form.
				MessageBox.Show(Properties.Resources.NoSuchRecord, Properties.Resources.DataBaseError, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1,
					MessageBoxOptions.DefaultDesktopOnly);
			}
		}

		/// <summary>
		/// Accepts dates from 2 January 1970 through 3 February 2036. Out of range it shows an
		/// error and, when EnableCancel is set, cancels the focus change so the user cannot leave
		/// the picker.
		/// </summary>
		private void startDatePicker_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
            this.startDatePicker.Update();
            this.startDatePicker.Invalidate();

			// Cleared first so that an error from an earlier invalid value disappears once the
			// value is valid.
			videoRecordedErrorProvider.SetError(startDatePicker,string.Empty);
            System.DateTime dt = startDatePicker.Value;

			// Example: year 1970, month 1, day 1 fails the third clause and is rejected; day 2
			// passes.
			if ( (dt.Year < 1970) || (dt.Year == 1970 && dt.Month == 1 && dt.Day < 2) )
			{	
                if (this.startDatePicker.EnableCancel == true)
                {
                    e.Cancel = true;
                }

                videoRecordedErrorProvider.SetError(startDatePicker, Properties.Resources.DateTooSmall);
				return;
			}

			// Example: 2036, month 2, day 4 fails the last clause; any month after February 2036
			// fails the second clause.
			if ( (dt.Year > 2036) || (dt.Year == 2036 && dt.Month > 2) || (dt.Year == 2036 && dt.Month == 2 && dt.Day > 3) )
			{
                if (this.startDatePicker.EnableCancel == true)
                {
                    e.Cancel = true;
                }             

                videoRecordedErrorProvider.SetError(startDatePicker, Properties.Resources.DateTooBig);
				return;
			}
		}

        /// <summary>
        /// Same range and cancel rules as the start date handler, with messages attached to the end
        /// picker.
        /// </summary>
        private void endDatePicker_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            this.endDatePicker.Update();
            this.startDatePicker.Invalidate();
            videoRecordedErrorProvider.SetError(endDatePicker, string.Empty);
            
            System.DateTime dt = endDatePicker.Value;
            if ((dt.Year < 1970) || (dt.Year == 1970 && dt.Month == 1 && dt.Day < 2))
            {
                if (this.endDatePicker.EnableCancel == true)
                {
                    e.Cancel = true;
                }

                videoRecordedErrorProvider.SetError(endDatePicker, Properties.Resources.DateTooSmall);
                return;
            }
            if ((dt.Year > 2036) || (dt.Year == 2036 && dt.Month > 2) || (dt.Year == 2036 && dt.Month == 2 && dt.Day > 3))
            {
                if (this.endDatePicker.EnableCancel == true)
                {
                    e.Cancel = true;
                }
                videoRecordedErrorProvider.SetError(endDatePicker, Properties.Resources.DateTooBig);
                return;
            }

        }

        /// <summary>
        /// Runs every check again at click time, because the Validating handlers only cancel when
        /// EnableCancel is set and do not stop the user from clicking.
        /// </summary>
        private void getVideoButton_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// All four errors are cleared so that only the first failure found below is shown;
			// each failing check returns at once.
			videoRecordedErrorProvider.SetError(startTimePicker,string.Empty);
			videoRecordedErrorProvider.SetError(startDatePicker,string.Empty);
			videoRecordedErrorProvider.SetError(endTimePicker,string.Empty);
			videoRecordedErrorProvider.SetError(endDatePicker,string.Empty);


			if ( (startDatePicker.Value.Year < 1970) || (startDatePicker.Value.Year == 1970 && startDatePicker.Value.Month < 1) || (startDatePicker.Value.Year == 1970 && startDatePicker.Value.Month == 1 && startDatePicker.Value.Day < 2) )
			{	
				videoRecordedErrorProvider.SetError(startDatePicker, Properties.Resources.DateTooSmall);
				return;
			}

			if ( (startDatePicker.Value.Year > 2036) || (startDatePicker.Value.Year == 2036 && startDatePicker.Value.Month > 2) || (startDatePicker.Value.Year == 2036 && startDatePicker.Value.Month == 2 && startDatePicker.Value.Day > 3) )
			{	
				videoRecordedErrorProvider.SetError(startDatePicker, Properties.Resources.DateTooBig);
				return;
			}


			// In this handler the end date must fall between 3 January 1970 and 4 February 2036,
			// one day later at each end than the start date bounds.
			if ( (endDatePicker.Value.Year < 1970) || (endDatePicker.Value.Year == 1970 && endDatePicker.Value.Month < 1) || (endDatePicker.Value.Year == 1970 && endDatePicker.Value.Month == 1 && endDatePicker.Value.Day < 3) )
			{	
				videoRecordedErrorProvider.SetError(endDatePicker, Properties.Resources.DateTooSmall);
				return;
			}

			if ( (endDatePicker.Value.Year > 2036) || (endDatePicker.Value.Year == 2036 && endDatePicker.Value.Month > 2) || (endDatePicker.Value.Year == 2036 && endDatePicker.Value.Month == 2 && endDatePicker.Value.Day > 4) )
			{	
				videoRecordedErrorProvider.SetError(endDatePicker, Properties.Resources.DateTooBig);
				return;
			}


            // Moves the field onto the picker values by adding differences, in order from years to
            // seconds. Days come after months, so a day-of-month clamped by AddMonths is corrected
            // by AddDays. Example: day 10 with picker day 8 adds -2 days. Milliseconds of the
            // field are kept.
            _startDateTime = _startDateTime.AddYears(startDatePicker.Value.Year - _startDateTime.Year);
            _startDateTime = _startDateTime.AddMonths(startDatePicker.Value.Month - _startDateTime.Month);
            _startDateTime = _startDateTime.AddDays(startDatePicker.Value.Day - _startDateTime.Day);
            _startDateTime = _startDateTime.AddHours(startTimePicker.Value.Hour - _startDateTime.Hour);
            _startDateTime = _startDateTime.AddMinutes(startTimePicker.Value.Minute - _startDateTime.Minute);
            _startDateTime = _startDateTime.AddSeconds(startTimePicker.Value.Second - _startDateTime.Second);

            _endDateTime = _endDateTime.AddYears(endDatePicker.Value.Year - _endDateTime.Year);
            _endDateTime = _endDateTime.AddMonths(endDatePicker.Value.Month - _endDateTime.Month);
            _endDateTime = _endDateTime.AddDays(endDatePicker.Value.Day - _endDateTime.Day);
            _endDateTime = _endDateTime.AddHours(endTimePicker.Value.Hour - _endDateTime.Hour);
            _endDateTime = _endDateTime.AddMinutes(endTimePicker.Value.Minute - _endDateTime.Minute);
            _endDateTime = _endDateTime.AddSeconds(endTimePicker.Value.Second - _endDateTime.Second);

			// Equal times are rejected as well as reversed ones; the error goes on both end
			// pickers.
			if (_startDateTime >= _endDateTime)
			{
				videoRecordedErrorProvider.SetError(endTimePicker, Properties.Resources.InvalidDateTimeRange);
				videoRecordedErrorProvider.SetError(endDatePicker, Properties.Resources.InvalidDateTimeRange);
				return;
			}
			// Dots in the IP address become underscores, giving a name of the form
			// ip_camera_yyyyMMddHHmmss_HHmmss.img. The last part is the current clock time, so two
			// requests for the same range made in different seconds get different names.
			string tempName = _ipAddress.Replace('.','_');
			string tempDateTimeString = null;	
			tempDateTimeString = _startDateTime.Year.ToString("0000") + _startDateTime.Month.ToString("00") + _startDateTime.Day.ToString("00") 
				+ _startDateTime.Hour.ToString("00") + _startDateTime.Minute.ToString("00") + _startDateTime.Second.ToString("00") 
				+ "_" + System.DateTime.Now.Hour.ToString("00") + System.DateTime.Now.Minute.ToString("00") 
				+ System.DateTime.Now.Second.ToString("00");
			string tempFileNameExt = tempName + "_" + Convert.ToString(_cameraNo) + "_" + tempDateTimeString + ".img";
			// A Temp folder beside the executing assembly is used when it exists; otherwise the
			// file goes straight into the assembly folder.
			string TempDirectory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
			TempDirectory += "\\Temp";
			if(!Directory.Exists(TempDirectory))
				TempDirectory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
			_videoFileName = TempDirectory + "\\" + tempFileNameExt;
			
			// A path already in the shared table produces an information message and the form
			// stays open with _videoFileName already overwritten.
			if(fileHashtable.Contains(_videoFileName))
			{
				System.Windows.Forms.MessageBox.Show(Properties.Resources.RetrieveVideoLater, Properties.Resources.RetrieveVideo, MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
			// Reached only when every check passed; the range and path stay in the fields for
			// reading after the form closes.
			Close();	
		}

        /// <summary>
        /// Maps the level to the matching switch flag and formats with the invariant culture.
        /// TraceLevel.Off and any other value leave doTrace false, so nothing is written.
        /// </summary>
        private static void XFFormattedTrace(System.Diagnostics.TraceLevel level, string format, params object[] args)
        {
            bool doTrace = false;
            switch (level)
            {
                case TraceLevel.Info:
                    doTrace = _traceSwitch.TraceInfo;
                    break;
                case TraceLevel.Warning:
                    doTrace = _traceSwitch.TraceWarning;
                    break;
                case TraceLevel.Error:
                    doTrace = _traceSwitch.TraceError;
                    break;
                case TraceLevel.Verbose:
                    doTrace = _traceSwitch.TraceVerbose;
                    break;
            }
            if (doTrace)
            {
                Trace.WriteLine(string.Format(System.Globalization.CultureInfo.InvariantCulture, format, args));
            }
        }

        /// <summary>
        /// Concatenates ToString of each argument with no separator. When the level is enabled, a
        /// null argument throws NullReferenceException.
        /// </summary>
        private static void XFTrace(System.Diagnostics.TraceLevel level, params object[] source)
        {
            bool doTrace = false;
            switch (level)
            {
                case TraceLevel.Info:
                    doTrace = _traceSwitch.TraceInfo;
                    break;
                case TraceLevel.Warning:
                    doTrace = _traceSwitch.TraceWarning;
                    break;
                case TraceLevel.Error:
                    doTrace = _traceSwitch.TraceError;
                    break;
                case TraceLevel.Verbose:
                    doTrace = _traceSwitch.TraceVerbose;
                    break;
            }
            if (doTrace)
            {
                StringBuilder combined = new StringBuilder();
                foreach (object obj in source) combined.Append(obj.ToString());
                Trace.WriteLine(combined.ToString());
            }
        }

		private void axVELNERIORemote_OnGetStatusEvent(object sender, AxINTELLEXAPILib._INTLXRemoteEvents_OnGetStatusEventEvent e)
		{
		}

		private void axVELNERIORemote_OnGetUnitInfoEvent(object sender, AxINTELLEXAPILib._INTLXRemoteEvents_OnGetUnitInfoEventEvent e)
		{
		}

		/// <summary>
		/// TimeZoneInfo.IsInvalidTime is true for local clock times skipped when clocks move
		/// forward. Either invalid end disables the button, and it is enabled again only when both
		/// are valid, so clearing one error never re-enables it while the other remains.
		/// </summary>
		private void DaylightSavingTimeValidation()
		{		
			videoRecordedErrorProvider.SetError(startTimePicker,string.Empty);
			videoRecordedErrorProvider.SetError(endTimePicker,string.Empty);
			bool isStartDateTimeValid = true;
			bool isEndDateTimeValid = true;

			if (TimeZoneInfo.Local.IsInvalidTime(_startDateTime))
			{
				videoRecordedErrorProvider.SetError(startTimePicker, Properties.Resources.InvalidDST);
				getVideoButton.Enabled = false;
				isStartDateTimeValid = false;
			}

			if (TimeZoneInfo.Local.IsInvalidTime(_endDateTime))
			{
				videoRecordedErrorProvider.SetError(endTimePicker, Properties.Resources.InvalidDST);
				getVideoButton.Enabled = false;
				isEndDateTimeValid = false;
			}


			if (isStartDateTimeValid && isEndDateTimeValid)
			{
				getVideoButton.Enabled = true;
			}
		}

		/// <summary>
		/// Only the time parts are copied, so the date chosen in startDatePicker is kept; the
		/// daylight saving check then runs on the combined value.
		/// </summary>
		private void startTimePicker_ValueChanged(object sender, System.EventArgs e)
		{
            _startDateTime = _startDateTime.AddHours(startTimePicker.Value.Hour - _startDateTime.Hour);
            _startDateTime = _startDateTime.AddMinutes(startTimePicker.Value.Minute - _startDateTime.Minute);
            _startDateTime = _startDateTime.AddSeconds(startTimePicker.Value.Second - _startDateTime.Second);
			DaylightSavingTimeValidation();
		}

		/// <summary>
		/// Only the date parts are copied, keeping the time from startTimePicker; a date change can
		/// also make the combined time invalid, so the check runs here too.
		/// </summary>
		private void startDatePicker_ValueChanged(object sender, System.EventArgs e)
		{
            _startDateTime = _startDateTime.AddYears(startDatePicker.Value.Year - _startDateTime.Year);
            _startDateTime = _startDateTime.AddMonths(startDatePicker.Value.Month - _startDateTime.Month);
            _startDateTime = _startDateTime.AddDays(startDatePicker.Value.Day - _startDateTime.Day);
			DaylightSavingTimeValidation();
		}

		/// <summary>
		/// Mirrors the start time handler for the end of the range.
		/// </summary>
		private void endTimePicker_ValueChanged(object sender, System.EventArgs e)
		{
            _endDateTime = _endDateTime.AddHours(endTimePicker.Value.Hour - _endDateTime.Hour);
            _endDateTime = _endDateTime.AddMinutes(endTimePicker.Value.Minute - _endDateTime.Minute);
            _endDateTime = _endDateTime.AddSeconds(endTimePicker.Value.Second - _endDateTime.Second);
			DaylightSavingTimeValidation();

		}

		/// <summary>
		/// Mirrors the start date handler for the end of the range.
		/// </summary>
		private void endDatePicker_ValueChanged(object sender, System.EventArgs e)
		{
            _endDateTime = _endDateTime.AddYears(endDatePicker.Value.Year - _endDateTime.Year);
            _endDateTime = _endDateTime.AddMonths(endDatePicker.Value.Month - _endDateTime.Month);
            _endDateTime = _endDateTime.AddDays(endDatePicker.Value.Day - _endDateTime.Day);
			DaylightSavingTimeValidation();
		}

		#region Components Clean up

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are released only on explicit disposal, not from a finalizer.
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
		#region Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VideoRecordedForm));
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
            this.startDatePicker = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker();
            this.endDatePicker = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker();
			this.getVideoButton = new System.Windows.Forms.Button();
			this.VideoRecordedToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.startTimePicker = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker();
            this.endTimePicker = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.progressTimer = new System.Windows.Forms.Timer(this.components);
			this.videoRecordedHelpProvider = new System.Windows.Forms.HelpProvider();
			this.videoRecordedErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			((System.ComponentModel.ISupportInitialize)(this.videoRecordedErrorProvider)).BeginInit();
			this.SuspendLayout();
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// startDatePicker
			// 
            this.startDatePicker.CustomFormatNonNullDate = null;
            this.startDatePicker.DateTimePickerControlType = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker.DateTimePickerType.DateOnly;
            this.startDatePicker.EditingControlDataGridView = null;
            this.startDatePicker.EditingControlRowIndex = 0;
            this.startDatePicker.EditingControlValueChanged = false;
            this.startDatePicker.EnableCancel = true;
            this.startDatePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			resources.ApplyResources(this.startDatePicker, "startDatePicker");
			this.startDatePicker.Name = "startDatePicker";
            this.startDatePicker.NullDate = new System.DateTime(1970, 1, 1, 0, 0, 0, 0);
            this.startDatePicker.ReturnFormat = "yyyy/MM/dd";
			this.VideoRecordedToolTip.SetToolTip(this.startDatePicker, resources.GetString("startDatePicker.ToolTip"));
			this.startDatePicker.ValueChanged += new System.EventHandler(this.startDatePicker_ValueChanged);
			this.startDatePicker.Validating += new System.ComponentModel.CancelEventHandler(this.startDatePicker_Validating);
			// 
			// endDatePicker
			// 
            this.endDatePicker.CustomFormatNonNullDate = null;
            this.endDatePicker.DateTimePickerControlType = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker.DateTimePickerType.DateOnly;
            this.endDatePicker.EditingControlDataGridView = null;
            this.endDatePicker.EditingControlRowIndex = 0;
            this.endDatePicker.EditingControlValueChanged = false;
            this.endDatePicker.EnableCancel = true;
            this.endDatePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			resources.ApplyResources(this.endDatePicker, "endDatePicker");
			this.endDatePicker.Name = "endDatePicker";
            this.endDatePicker.NullDate = new System.DateTime(1970, 1, 1, 0, 0, 0, 0);
            this.endDatePicker.ReturnFormat = "yyyy/MM/dd";
			this.VideoRecordedToolTip.SetToolTip(this.endDatePicker, resources.GetString("endDatePicker.ToolTip"));
			this.endDatePicker.ValueChanged += new System.EventHandler(this.endDatePicker_ValueChanged);
			this.endDatePicker.Validating += new System.ComponentModel.CancelEventHandler(this.endDatePicker_Validating);
			// 
			// getVideoButton
			// 
			resources.ApplyResources(this.getVideoButton, "getVideoButton");
			this.getVideoButton.Name = "getVideoButton";
			this.getVideoButton.UseVisualStyleBackColor = true;
			this.getVideoButton.MouseClick += new System.Windows.Forms.MouseEventHandler(this.getVideoButton_MouseClick);
			// 
			// startTimePicker
			// 
            this.startTimePicker.CustomFormatNonNullDate = null;
            this.startTimePicker.DateTimePickerControlType = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker.DateTimePickerType.TimeOnly;
            this.startTimePicker.EditingControlDataGridView = null;
            this.startTimePicker.EditingControlRowIndex = 0;
            this.startTimePicker.EditingControlValueChanged = false;
            this.startTimePicker.EnableCancel = true;
            this.startTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Time;
			resources.ApplyResources(this.startTimePicker, "startTimePicker");
			this.startTimePicker.Name = "startTimePicker";
            this.startTimePicker.NullDate = new System.DateTime(1970, 1, 1, 0, 0, 0, 0);
            this.startTimePicker.ReturnFormat = "hh:mm:ss";
			this.startTimePicker.ShowUpDown = true;
			this.VideoRecordedToolTip.SetToolTip(this.startTimePicker, resources.GetString("startTimePicker.ToolTip"));
			this.startTimePicker.Value = new System.DateTime(2006, 3, 24, 0, 0, 0, 0);
			this.startTimePicker.ValueChanged += new System.EventHandler(this.startTimePicker_ValueChanged);
			// 
			// endTimePicker
			// 
            this.endTimePicker.CustomFormatNonNullDate = null;
            this.endTimePicker.DateTimePickerControlType = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker.DateTimePickerType.TimeOnly;
            this.endTimePicker.EditingControlDataGridView = null;
            this.endTimePicker.EditingControlRowIndex = 0;
            this.endTimePicker.EditingControlValueChanged = false;
            this.endTimePicker.EnableCancel = true;
            this.endTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Time;
			resources.ApplyResources(this.endTimePicker, "endTimePicker");
			this.endTimePicker.Name = "endTimePicker";
            this.endTimePicker.NullDate = new System.DateTime(1970, 1, 1, 0, 0, 0, 0);
            this.endTimePicker.ReturnFormat = "hh:mm:ss";
			this.endTimePicker.ShowUpDown = true;
			this.VideoRecordedToolTip.SetToolTip(this.endTimePicker, resources.GetString("endTimePicker.ToolTip"));
			this.endTimePicker.ValueChanged += new System.EventHandler(this.endTimePicker_ValueChanged);
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			// 
			// videoRecordedErrorProvider
			// 
			this.videoRecordedErrorProvider.ContainerControl = this;
			// 
			// VideoRecordedForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.endTimePicker);
			this.Controls.Add(this.startTimePicker);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.getVideoButton);
			this.Controls.Add(this.endDatePicker);
			this.Controls.Add(this.startDatePicker);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.MaximizeBox = false;
			this.Name = "VideoRecordedForm";
			this.Load += new System.EventHandler(this.VideoRecordedForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.videoRecordedErrorProvider)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
