/*
 * Downloads one recorded clip from a remote recorder into a local file, plays it in an embedded
 * ActiveX player, and exports it to AVI so it can be saved or e-mailed. The caller sets the
 * request properties (address, port, authentication string, camera, time span, mode, file name,
 * GUID) before the form is shown. Load refuses a clip whose GUID is already in the static
 * retrieval table, and otherwise calls GetVideoInfo, which connects, records the GUID and starts
 * the download. OnGetVideoEvent then drives the progress bar and shows the player on completion,
 * and FormClosing disconnects and removes the table entry. Every instance shares that table
 * through its SyncRoot lock, and each ActiveX object is reached under its own lock object.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.Reflection;
using System.Globalization;
using System.Text;
using System.IO;
using System.Runtime.InteropServices;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Client.Core;


namespace LanneDex.NextGen.Client.ClientComponents
{
	public partial class VideoPlayerForm : LanneDex.CrossFire.Client.Core.ContextForm
	{
		/// <summary>
		/// The e-mail form receives cameraObject when it is set, and serverObject otherwise.
		/// </summary>
		private VideoCamera cameraObject;
		private VideoServer serverObject;

		#region Private Member Variables

		/// <summary>
		/// Exporter used by both the save and e-mail buttons; each of them returns early without
		/// exporting when this is null.
		/// </summary>
		private SyteTec.VelnerioAVIExport velnerioAVIExport;
		private INTELLEXAPILib.INTLXVideoInfo2 mediaInfo;
		private int numVid = 0;
		/// <summary>
		/// Frame count for the e-mail export: it sets the progress bar maximum (negative clamps to
		/// 0), and below 300 it lowers the exporter's callback rate.
		/// </summary>
		private int numFrame = 0;
		private bool _operatorCanDO;
		/// <summary>
		/// Local download target: it is deleted before each retrieval, stored as the value of this
		/// form's table entry, and read back as the export source.
		/// </summary>
		private string _videoFileName;
		private string _vendor;
		private string _viewMode;
		private string _ipAddress;
		private int _cameraNo;
		private int _port;
		private DateTime _startDateTime;
		private DateTime _stopDateTime;
		/// <summary>
		/// 1 selects GetVideo; any other value selects GetMediaStreams.
		/// </summary>
		private int _mode;
		/// <summary>
		/// Result of Connect; a positive value counts as a session, and FormClosing disconnects
		/// only in that case.
		/// </summary>
		private int _sessionID;
		/// <summary>
		/// Key of this clip in fileHashtable; if it is still Guid.Empty at load, a fresh GUID is
		/// generated and the Live button is disabled.
		/// </summary>
		private Guid _currentGUID;
		private string _authString;
		/// <summary>
		/// Shown only in the About box; the numeric _cameraNo is what the download and the AVI file
		/// name use.
		/// </summary>
		private string _cameraNoString = string.Empty;


		#endregion

		#region Designer Controls

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ToolStrip videoPlayerToolStrip;
		private System.Windows.Forms.ToolStripButton saveVideoButton;
		private System.Windows.Forms.ToolTip videoPlayerToolTip;
		private System.Windows.Forms.ToolStripButton emailVideoButton;
		private System.Windows.Forms.HelpProvider videoPlayerHelpProvider;
		private System.Windows.Forms.ToolStripButton toolStripButtonAbout;
		private System.Windows.Forms.ToolStripButton toolStripButtonLive;
		private System.Windows.Forms.ToolStripProgressBar exportProgressBar;
		private System.Windows.Forms.ToolStripLabel toolStripMessage;
		private System.IO.Ports.SerialPort serialPort1;
		private AxRalneZo.AxVelnerioPlayerUI axVelnerioPlayerUI;
		private AxINTELLEXAPILib.AxVELNERIORemoteAx axVELNERIORemoteAx;

		#endregion

		#region Private Static Member Variables

		private static TraceSwitch _traceSwitch = new TraceSwitch("VideoPlayerForm","VideoPlayerForm Trace Switch");
		/// <summary>
		/// Shared by every instance: it maps a clip GUID to its download file name while a form
		/// owns that retrieval; all changes are made under SyncRoot.
		/// </summary>
		private static Hashtable fileHashtable = new Hashtable();

		#endregion

		#region Thread Locks
		private System.Object axVELNERIORemoteLock = new System.Object();  //Make axVELNERIORemoteAx thread-safe
		private System.Object axVelnerioPlayerUILock = new System.Object();
		private System.Object velnerioAVIExportLock = new System.Object();
		private System.Object mediaInfoLock = new System.Object();
		private System.Object camsetLock = new System.Object();
		private System.Object vdbpositionLock = new System.Object();
		#endregion

		#region XFTrace
		/// <summary>
		/// Writes only when the switch enables the given level; TraceLevel.Off matches no case, so
		/// nothing is written for it. With the switch at Warning, Warning and Error are written,
		/// while Info and Verbose are not.
		/// </summary>
		private static void XFFormattedTrace(TraceLevel level, string format, params object[] args)
		{
			bool bTrace = false;
			switch(level)
			{
				case TraceLevel.Info:
					bTrace = _traceSwitch.TraceInfo;
					break;
				case TraceLevel.Warning:
					bTrace = _traceSwitch.TraceWarning;
					break;
				case TraceLevel.Error:
					bTrace = _traceSwitch.TraceError;
					break;
				case TraceLevel.Verbose:
					bTrace = _traceSwitch.TraceVerbose;
					break;
			}

			if (bTrace)
			{
				Trace.WriteLine(string.Format(CultureInfo.InvariantCulture, format, args));
			}
		}
		/// <summary>
		/// Joins each argument's ToString with no separator, so ("cam ", 3) gives "cam 3"; every
		/// element must be non-null.
		/// </summary>
		private static void XFTrace(TraceLevel level, params object[] source)
		{
			bool bTrace = false;
			switch(level)
			{
				case TraceLevel.Info:
					bTrace = _traceSwitch.TraceInfo;
					break;
				case TraceLevel.Warning:
					bTrace = _traceSwitch.TraceWarning;
					break;
				case TraceLevel.Error:
					bTrace = _traceSwitch.TraceError;
					break;
				case TraceLevel.Verbose:
					bTrace = _traceSwitch.TraceVerbose;
					break;
			}
			if (bTrace)
			{
				StringBuilder message = new StringBuilder();
				foreach(object o in source)
				{
					message.Append(o.ToString());
				}
				Trace.WriteLine(message.ToString());
			}
		}
		#endregion
		public VideoPlayerForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		/// <summary>
		/// An empty file name runs InitializeComponent too, so every control exists.
		/// </summary>
		public VideoPlayerForm(string fileName)
		{
			InitializeComponent();
			// The player's Resize call re-fits the ActiveX view whenever the form changes size.
			this.Resize += new EventHandler(VideoPlayerForm_Resize);
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// All the ActiveX teardown happens inside this check; each control is released
				// under its own lock, so it is not disposed while another call holds that lock.
				if (components != null) 
				{
					lock (axVELNERIORemoteLock) //Thread safe locks for ActiveX
					{
						if (axVELNERIORemoteAx != null)
						{
							axVELNERIORemoteAx.Dispose();
							axVELNERIORemoteAx = null;
						}
					}
					lock (axVelnerioPlayerUILock) //Thread safe locks for ActiveX
					{
						if (axVelnerioPlayerUI != null)
						{
							axVelnerioPlayerUI.Dispose();
							axVelnerioPlayerUI = null;
						}
					}
					lock (velnerioAVIExportLock) //Thread safe locks for ActiveX
					{
						if (velnerioAVIExport != null)
						{
							velnerioAVIExport = null;
						}
					}
					lock (mediaInfoLock) //Thread safe locks for ActiveX
					{
						if (mediaInfo != null)
						{
							mediaInfo = null;
						}
					}

					// The container goes last, after the ActiveX references have been cleared.
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VideoPlayerForm));
			this.videoPlayerToolStrip = new System.Windows.Forms.ToolStrip();
			this.saveVideoButton = new System.Windows.Forms.ToolStripButton();
			this.emailVideoButton = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonLive = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonAbout = new System.Windows.Forms.ToolStripButton();
			this.exportProgressBar = new System.Windows.Forms.ToolStripProgressBar();
			this.toolStripMessage = new System.Windows.Forms.ToolStripLabel();
			this.videoPlayerToolTip = new System.Windows.Forms.ToolTip(this.components);
			this.videoPlayerHelpProvider = new System.Windows.Forms.HelpProvider();
			this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
			this.axVelnerioPlayerUI = new AxRalneZo.AxVelnerioPlayerUI();
			this.axVELNERIORemoteAx = new AxINTELLEXAPILib.AxVELNERIORemoteAx();
			this.videoPlayerToolStrip.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.axVelnerioPlayerUI)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.axVELNERIORemoteAx)).BeginInit();
			this.SuspendLayout();
			// 
			// videoPlayerToolStrip
			// 
			this.videoPlayerToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.videoPlayerToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveVideoButton,
            this.emailVideoButton,
            this.toolStripButtonLive,
            this.toolStripButtonAbout,
            this.exportProgressBar,
            this.toolStripMessage});
			resources.ApplyResources(this.videoPlayerToolStrip, "videoPlayerToolStrip");
			this.videoPlayerToolStrip.Name = "videoPlayerToolStrip";
			this.videoPlayerHelpProvider.SetShowHelp(this.videoPlayerToolStrip, ((bool)(resources.GetObject("videoPlayerToolStrip.ShowHelp"))));
			// 
			// saveVideoButton
			// 
			this.saveVideoButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.saveVideoButton, "saveVideoButton");
			this.saveVideoButton.Name = "saveVideoButton";
			this.saveVideoButton.Click += new System.EventHandler(this.saveVideoButton_Click);
			// 
			// emailVideoButton
			// 
			this.emailVideoButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.emailVideoButton, "emailVideoButton");
			this.emailVideoButton.Name = "emailVideoButton";
			this.emailVideoButton.Click += new System.EventHandler(this.emailVideoButton_Click);
			// 
			// toolStripButtonLive
			// 
			this.toolStripButtonLive.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.toolStripButtonLive, "toolStripButtonLive");
			this.toolStripButtonLive.Name = "toolStripButtonLive";
			this.toolStripButtonLive.Click += new System.EventHandler(this.toolStripButtonLive_Click);
			// 
			// toolStripButtonAbout
			// 
			this.toolStripButtonAbout.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.toolStripButtonAbout, "toolStripButtonAbout");
			this.toolStripButtonAbout.Name = "toolStripButtonAbout";
			this.toolStripButtonAbout.Click += new System.EventHandler(this.toolStripButtonAbout_Click);
			// 
			// exportProgressBar
			// 
			resources.ApplyResources(this.exportProgressBar, "exportProgressBar");
			this.exportProgressBar.Margin = new System.Windows.Forms.Padding(4, 1, 0, 2);
			this.exportProgressBar.Name = "exportProgressBar";
			// 
			// toolStripMessage
			// 
			resources.ApplyResources(this.toolStripMessage, "toolStripMessage");
			this.toolStripMessage.ForeColor = System.Drawing.Color.Red;
			this.toolStripMessage.Margin = new System.Windows.Forms.Padding(5, 1, 0, 2);
			this.toolStripMessage.Name = "toolStripMessage";
			// 
			// axVelnerioPlayerUI
			// 
			resources.ApplyResources(this.axVelnerioPlayerUI, "axVelnerioPlayerUI");
			this.axVelnerioPlayerUI.Name = "axVelnerioPlayerUI";
			this.axVelnerioPlayerUI.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axVelnerioPlayerUI.OcxState")));
			// 
			// axVELNERIORemoteAx
			// 
			resources.ApplyResources(this.axVELNERIORemoteAx, "axVELNERIORemoteAx");
			this.axVELNERIORemoteAx.Name = "axVELNERIORemoteAx";
			this.axVELNERIORemoteAx.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axVELNERIORemoteAx.OcxState")));
			this.axVELNERIORemoteAx.OnGetVideoEvent += new AxINTELLEXAPILib._INTLXRemoteEvents_OnGetVideoEventEventHandler(this.axVELNERIORemoteAx_OnGetVideoEvent);
			// 
			// VideoPlayerForm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.axVELNERIORemoteAx);
			this.Controls.Add(this.axVelnerioPlayerUI);
			this.Controls.Add(this.videoPlayerToolStrip);
			this.Name = "VideoPlayerForm";
			this.videoPlayerHelpProvider.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
			this.Load += new System.EventHandler(this.VideoPlayerForm_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.VideoPlayerForm_FormClosing);
			this.videoPlayerToolStrip.ResumeLayout(false);
			this.videoPlayerToolStrip.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.axVelnerioPlayerUI)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.axVELNERIORemoteAx)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		#region Event Handlers
		private void VideoPlayerForm_Load(object sender, System.EventArgs e)
		{
			// The message and progress bar stay visible, and the player stays hidden, until
			// OnGetVideoEvent reports a completed download.
			toolStripMessage.Visible = true;
			exportProgressBar.Visible = true;

			lock(axVelnerioPlayerUILock) //Thread safe locks for ActiveX
			{
				axVelnerioPlayerUI.Visible = false;
				axVelnerioPlayerUI.EnableFullScreenControl = 0;
			}
			
			// A GUID supplied by the caller keeps Live enabled; a generated one disables it.
			if(Guid.Empty == _currentGUID)
			{
				_currentGUID = Guid.NewGuid();
				toolStripButtonLive.Enabled = false;
			}
			else
			{
				toolStripButtonLive.Enabled = true;
			}
			
			// Another open form is already retrieving this clip under the same GUID; its entry
			// remains until that form closes, so this form only informs the user and closes.
			if(fileHashtable.Contains(_currentGUID))
			{
				MessageBox.Show(CalmeLio.Client.Intellex.ClientComponent.Properties.Resources.RetrieveVideoLater,
					CalmeLio.Client.Intellex.ClientComponent.Properties.Resources.RetrieveVideo,
					MessageBoxButtons.OK,
					MessageBoxIcon.Information);
				Close();
				return;
			}

			GetVideoInfo();
		}
		private void VideoPlayerForm_Resize(object sender, System.EventArgs e)
		{
			axVelnerioPlayerUI.Resize();
		}
		#endregion

		#region Retrieve Video
		/// <summary>
		/// The retrieval itself only starts here; progress, completion and errors come back through
		/// axVELNERIORemoteAx_OnGetVideoEvent.
		/// </summary>
		private void GetVideoInfo()
		{
			try
			{
				Cursor.Current = Cursors.WaitCursor;
				// The delete, connect and table entry all happen under the table lock, so the
				// table stays consistent with other forms' FormClosing removals.
				lock(fileHashtable.SyncRoot)
				{
					try
					{
						// Clearing the old file lets the download start from nothing; if the
						// delete raises an IOException, the form closes without connecting.
						if (File.Exists(_videoFileName))
						{
							File.Delete(_videoFileName);
						}
					}
					catch(IOException)
					{
						MessageBox.Show(CalmeLio.Client.Intellex.ClientComponent.Properties.Resources.RetrieveVideoLater,
							CalmeLio.Client.Intellex.ClientComponent.Properties.Resources.RetrieveVideo,
							MessageBoxButtons.OK,
							MessageBoxIcon.Information);
						this.Close();
						return;
					}

					try
					{
						lock(axVELNERIORemoteLock) //Thread safe locks for ActiveX
						{
							_sessionID = axVELNERIORemoteAx.Connect(_ipAddress,_port,_authString);
						}

						// Zero or a negative value means no session; removing a key that is not in
						// a Hashtable does nothing, and the method returns before the buttons are
						// enabled.
						if(0 < _sessionID)
						{
							// The entry is added only after a successful connect, so FormClosing
							// later finds this form's file name under the GUID.
							fileHashtable.Add(_currentGUID,_videoFileName);
							lock(axVELNERIORemoteLock) //Thread safe locks for ActiveX
							{
								if(1 == _mode)
								{
									// GetVideo takes the camera number as a short; GetMediaStreams
									// takes an int plus two zero arguments.
									axVELNERIORemoteAx.GetVideo(_sessionID,(short)_cameraNo,_startDateTime,_stopDateTime,_videoFileName);
								}
								else
								{
									axVELNERIORemoteAx.GetMediaStreams(_sessionID,_cameraNo,0,0,_startDateTime,_stopDateTime,_videoFileName);
								}
							}

						}
						else
						{
							fileHashtable.Remove(_currentGUID);
							return;
						}
					}
					catch(COMException)
					{
						// After a COM failure the entry is dropped, and execution continues on to
						// enable the buttons.
						fileHashtable.Remove(_currentGUID);
					}
				}

				// The save button follows _operatorCanDO in every mode.
				this.saveVideoButton.Enabled = _operatorCanDO;
				this.emailVideoButton.Enabled = _operatorCanDO;
			}
			finally
			{
				// The cursor is restored even on the early returns above.
				Cursor.Current = Cursors.Default;
			}
		}
		/// <summary>
		/// Invoke carries each update to the thread that owns the form. Msg 1 is treated as the end
		/// of the export, so the bar is hidden and Save is re-enabled. Data1 goes to the bar on
		/// every message and is range-checked there.
		/// </summary>
		private void velnerioAVIExport_ProcessEvent(short Msg, int Data1, int Data2)
		{
			try
			{
				if(1 == Msg)
				{					

					SetStatusCallback hideProgressBar = new SetStatusCallback(SetProgressBarVisible);
					Invoke(hideProgressBar, new object[] {false});

					SetStatusCallback enableSaveButton = new SetStatusCallback(SetSaveVideoButtonEnabled);
					Invoke(enableSaveButton, new object[] {true});
				}
				SetValueCallback d = new SetValueCallback(SetProgressBarValue);
				Invoke(d, new object[] {Data1});
			}
			catch (System.ObjectDisposedException)
			{
				SetStatusCallback d = new SetStatusCallback(SetSaveVideoButtonEnabled);
				// Invoke needs a live handle, so this is checked first; the export is then
				// cancelled because the form can no longer show progress.
				if (!IsDisposed && IsHandleCreated)
				{
					Invoke(d, new object[] {true});
				}
				lock(axVelnerioPlayerUILock) //Thread safe locks for ActiveX
				{
					if (velnerioAVIExport != null)
					{
						velnerioAVIExport.Cancel();
					}
				}
				return;
			}
			catch (System.InvalidOperationException)
			{
				SetStatusCallback d = new SetStatusCallback(SetSaveVideoButtonEnabled);
				if (!IsDisposed && IsHandleCreated)
				{
					Invoke(d, new object[] {true});
				}
				lock(axVelnerioPlayerUILock) //Thread safe locks for ActiveX
				{
					if (velnerioAVIExport != null)
					{
						velnerioAVIExport.Cancel();
					}
				}
				return;
			}
		}

		//delegate and method to close the form
		delegate void VoidMethod();
		/// <summary>
		/// BeginInvoke posts this call, so Close runs after the ActiveX event handler has returned
		/// instead of inside it.
		/// </summary>
		private void CloseForm()
		{
			this.Close();
		}

		private void axVELNERIORemoteAx_OnGetVideoEvent(object sender, AxINTELLEXAPILib._INTLXRemoteEvents_OnGetVideoEventEvent e)
		{
			if(e.eReason == INTELLEXAPILib.eVideoReason.eVideoComplete)
			{
				// A completion event whose lData1 is 0 is treated as a failed download, so the
				// user is told and the form closes.
				if(0 != e.lData1)
				{
 					axVelnerioPlayerUIDisplay();
				}
				else //if the GetVideoResult contains 0, it means complete download error and window should close
				{
					MessageBox.Show(CalmeLio.Client.Intellex.ClientComponent.Properties.Resources.RetrieveVideoLater,
						CalmeLio.Client.Intellex.ClientComponent.Properties.Resources.RetrieveVideo,
						MessageBoxButtons.OK,
						MessageBoxIcon.Information);
					BeginInvoke(new VoidMethod(this.CloseForm));
				}
			}
			else if(e.eReason == INTELLEXAPILib.eVideoReason.eVideoProgress)
			{
				// The maximum is set first, so a value above the old maximum is accepted; for
				// example, lData1 40 with lData2 200 shows 40 of 200.
				exportProgressBar.Maximum = e.lData2;
				exportProgressBar.Value = e.lData1;
			}
			else if(e.eReason == INTELLEXAPILib.eVideoReason.eVideoError)
			{
				MessageBox.Show(CalmeLio.Client.Intellex.ClientComponent.Properties.Resources.RetrieveVideoLater,
				CalmeLio.Client.Intellex.ClientComponent.Properties.Resources.RetrieveVideo,
				MessageBoxButtons.OK,
				MessageBoxIcon.Information);
				BeginInvoke(new VoidMethod(this.CloseForm));
			}
		}
		#endregion

		#region Delegates
		private delegate void SetValueCallback(int value);
		private delegate void SetStatusCallback(bool value);
		private void SetProgressBarValue(int value)
		{
			// Only values from 1 to Maximum are applied; with Maximum 120, a value of 130 or 0
			// leaves the bar unchanged.
			if(0 < value && value <= exportProgressBar.Maximum)
			{
				exportProgressBar.Value = value;
			}
		}
		private void SetProgressBarVisible(bool value)
		{
			exportProgressBar.Visible = value;
		}

		private void SetSaveVideoButtonEnabled(bool value)
		{
			saveVideoButton.Enabled = value;
		}
		#endregion

		#region Context Menu
		/// <summary>
		/// Stops playback and exports the clip to a temporary AVI file with a progress bar. The
		/// e-mail form then gets that file and a data object, and playback resumes after the dialog
		/// closes. A COM error on Stop or during the export ends the method without opening the
		/// e-mail form.
		/// </summary>
		private void emailVideoButton_Click(object sender, System.EventArgs e)
		{
			try
			{
				lock(axVelnerioPlayerUILock) //Thread safe locks for ActiveX
				{
					axVelnerioPlayerUI.Stop();
				}
			}
			catch (COMException)
			{
				return;
			}

			LanneDex.CrossFire.Client.VideoClientComponents.VideoEmailForm form = new LanneDex.CrossFire.Client.VideoClientComponents.VideoEmailForm();
			String tempFilename = CreateAVIFilename();
			try
			{
			if (File.Exists(tempFilename))
				{
					File.Delete(tempFilename);
				}
			}
			catch(IOException)
			{
				// A failed delete only warns the user; the export still goes ahead with the same
				// name.
				MessageBox.Show(CalmeLio.Client.Intellex.ClientComponent.Properties.Resources.DeleteFileError, 
								CalmeLio.Client.Intellex.ClientComponent.Properties.Resources.FileIO , 
								MessageBoxButtons.OK, 
								MessageBoxIcon.Information);
			}

			if(numFrame < 0)
			{
				exportProgressBar.Maximum = 0;
			}
			else
			{
				exportProgressBar.Maximum = numFrame;
			}
			exportProgressBar.Value = 0;
			exportProgressBar.Visible = true;
			try
			{
				// Pending messages run here, so the reset bar is painted before the export starts.
				Application.DoEvents();
				// Clips of 300 frames or more keep the exporter's current callback rate.
				if(numFrame < 300)
				{
					if(!(null == velnerioAVIExport))
					{
						lock(axVelnerioPlayerUILock) //Thread safe locks for ActiveX
						{
							velnerioAVIExport.CallbackRate = 5;
						}
					}
				}
				if(!(null == velnerioAVIExport))
				{
					lock(axVelnerioPlayerUILock) //Thread safe locks for ActiveX
					{
						velnerioAVIExport.SetOverlayPos(0);
						velnerioAVIExport.ExportFile(_videoFileName,tempFilename);				
					}
				}
				else
				{
					return;
				}
			}
			catch(COMException)
			{
				return;
			}
			
			form.VideoFileName = tempFilename;
			// The camera object is preferred; the server object is used only when no camera is
			// set.
			if(null == cameraObject)
			{
				form.DataObject = serverObject;
			}
			else
			{
				form.DataObject = cameraObject;
			}
			// The dialog is modal, so playback resumes only after the user closes the e-mail form;
			// COM errors on resume are ignored.
			form.ShowDialog();
			try
			{
				lock(axVelnerioPlayerUILock) //Thread safe locks for ActiveX
				{
					axVelnerioPlayerUI.Play();
				}
			}
			catch(COMException)
			{}
		}

		/// <summary>
		/// Create an AVI file name
		/// </summary>
		/// <returns>the full path of the AVI file</returns>
		private String CreateAVIFilename()
		{
			// The name follows the pattern <address with dots as
			// underscores>_<camera>_<yyyyMMdd>_<HHmmss>.avi, built from the request start, so the
			// same request always produces the same name.
			String retVal = string.Empty;

			// AVI files for video export are saved to the temp directory so that it's cleaned up at startup
			String strIP = _ipAddress.Replace('.', '_');
			String strDT = _startDateTime.Year.ToString("0000")
				+ _startDateTime.Month.ToString("00")
				+ _startDateTime.Day.ToString("00")
				+ "_" + _startDateTime.Hour.ToString("00")
				+ _startDateTime.Minute.ToString("00")
				+ _startDateTime.Second.ToString("00");
			// The Temp folder beside the executing assembly is used when it exists; otherwise the
			// assembly's own folder is used.
			String sPath = System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
			sPath += "\\" + "Temp";
			if (!System.IO.Directory.Exists(sPath))
			{
				sPath = System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
			}
			retVal = sPath + "\\" + strIP + "_" + Convert.ToString(_cameraNo) + "_" + strDT + ".avi";
			return retVal;
		}

		/// <summary>
		/// Opens the live view of the same camera through the VideoCamera client component. The
		/// camera is looked up by address and number; if there is no component, no match or a data
		/// service error, the method returns with no message.
		/// </summary>
		private void toolStripButtonLive_Click(object sender, System.EventArgs e)
		{
			LanneDex.CrossFire.Client.Core.IClientComponent videoCameraComponent;
			videoCameraComponent = LanneDex.CrossFire.Client.Core.ClientComponentsManager.GetComponent(typeof(VideoCamera));
			if(null == videoCameraComponent)
			{
				return;
			}
			String qualifierParams = "IPAddress = ? AND Number = ?";
			LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceObject camera;
			try
			{
				camera = ClientServerConnection.Instance.FindObject(typeof(LanneDex.NextGen.Common.SecurityObjects.VideoCamera),qualifierParams,new object[] {_ipAddress,_cameraNo},false) as LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceObject;
			}
			catch(DataServiceException)
			{
				return;
			}
			if (null != camera)
			{
				EventArgs evtArgs = new EventArgs();
				try
				{
					videoCameraComponent.DataObjects.Add(camera);
					// The camera found above is added as the data object, and the popup view verb
					// opens it; an ArgumentException from either call is ignored.
					videoCameraComponent.ExecuteVerb("LanneDex.CrossFire.Client.ClientComponentsFramework.PopupViewExecutor", evtArgs);
				}
				catch(ArgumentException)
				{}
			}
		}
		#endregion

		private void toolStripButtonAbout_Click(object sender, System.EventArgs e)
		{
			// Playback is stopped while the About box is open.
			lock(axVelnerioPlayerUILock) //Thread safe locks for ActiveX
			{
				axVelnerioPlayerUI.Stop();
			}

			using (VideoCommon.RecordedVideoAboutBoxForm videoAbout = new VideoCommon.RecordedVideoAboutBoxForm())
			{
				videoAbout.Vendor = _vendor;
				videoAbout.IPAddress = _ipAddress;
				videoAbout.Camera = _cameraNoString;
				videoAbout.Port = Convert.ToString(_port);
				videoAbout.RequestedStart = _startDateTime.ToLongDateString() + " " + _startDateTime.ToLongTimeString();
				videoAbout.RequestedStop = _stopDateTime.ToLongDateString() + " " + _stopDateTime.ToLongTimeString();
				videoAbout.ShowDialog();
			}
		}

		/// <summary>
		/// These properties carry the request; Load starts the retrieval from them, so they must be
		/// set before the form is shown.
		/// </summary>
		public Guid CurrentGUID
		{
			get
			{
				return _currentGUID;
			}
			set
			{
				_currentGUID = value;
			}
		}

		public string VideoFileName
		{
			get
			{
				return _videoFileName;
			}
			set
			{
				_videoFileName = value;
			}
		}

		public string Vendor
		{
			get
			{
				return _vendor;
			}
			set
			{
				_vendor = value;
			}
		}
		public string ViewMode
		{
			get
			{
				return _viewMode;
			}
			set
			{
				_viewMode = value;
			}
		}
		public string IPAddress
		{
			get
			{
				return _ipAddress;
			}
			set
			{
				_ipAddress = value;
			}
		}
		public int CameraNo
		{
			get
			{
				return _cameraNo;
			}
			set
			{
				_cameraNo = value;
			}
		}
		public string AuthString
		{
			get
			{
				return _authString;
			}
			set
			{
				_authString = value;
			}
		}
		public int Port
		{
			get
			{
				return _port;
			}
			set
			{
				_port = value;
			}
		}
		/// <summary>
		/// Read as _mode by GetVideoInfo: 1 means GetVideo, and anything else means
		/// GetMediaStreams.
		/// </summary>
		public int Mode
		{
			get
			{
				return _mode;
			}
			set
			{
				_mode = value;
			}
		}
		/// <summary>
		/// Supplies both the request start and the timestamp part of the AVI file name.
		/// </summary>
		public DateTime StartDataTime
		{
			get
			{
				return _startDateTime;
			}
			set
			{
				_startDateTime = value;
			}
		}
		public DateTime StopDataTime
		{
			get
			{
				return _stopDateTime;
			}
			set
			{
				_stopDateTime = value;
			}
		}
		/// <summary>
		/// Decides whether Save and E-mail are enabled once a retrieval has been attempted.
		/// </summary>
		public bool OperatorCanDO
		{
			get
			{
				return _operatorCanDO;
			}
			set
			{
				_operatorCanDO = value;
			}
		}

		/// <summary>
		/// Shows the downloaded clip once the recorder reports it complete: the progress message and
		/// bar are hidden and the player made visible, with its controls and the overlay at the
		/// bottom, and started.
		/// </summary>
		private void axVelnerioPlayerUIDisplay()
		{
			// The only caller in this form is the completion branch of OnGetVideoEvent.
			exportProgressBar.Visible = false;
			toolStripMessage.Visible = false;
			lock(axVelnerioPlayerUILock) //Thread safe locks for ActiveX
			{
				axVelnerioPlayerUI.EnableControls = 1;
				axVelnerioPlayerUI.Visible = true;
				axVelnerioPlayerUI.ShowOverlay = 1;
				axVelnerioPlayerUI.OverlayPosition = 3;
				axVelnerioPlayerUI.Play();
			}
		}

		/// <summary>
		/// Saves the clip as an AVI file the operator names, exported from the downloaded clip as the
		/// e-mail button exports it; playback stops for the export and starts again after it.
		/// </summary>
		private void saveVideoButton_Click(object sender, System.EventArgs e)
		{
			using (SaveFileDialog dialog = new SaveFileDialog())
			{
				dialog.Filter = CalmeLio.Client.Intellex.ClientComponent.Properties.Resources.AviImageFiles + "|" + CalmeLio.Client.Intellex.ClientComponent.Properties.Resources.AllFiles;
				// Only the file name part is suggested, so the dialog opens in its own default
				// folder.
				dialog.FileName = Path.GetFileName(CreateAVIFilename());
				// Cancelling, or having no exporter, returns before playback is stopped.
				if (dialog.ShowDialog(this) != DialogResult.OK || velnerioAVIExport == null)
				{
					return;
				}

				try
				{
					lock(axVelnerioPlayerUILock) //Thread safe locks for ActiveX
					{
						axVelnerioPlayerUI.Stop();
					}
					lock(velnerioAVIExportLock) //Thread safe locks for ActiveX
					{
						// The same overlay setting and export call as the e-mail path, but this
						// one writes to the operator's chosen path.
						velnerioAVIExport.SetOverlayPos(0);
						velnerioAVIExport.ExportFile(_videoFileName, dialog.FileName);
					}
					lock(axVelnerioPlayerUILock) //Thread safe locks for ActiveX
					{
						axVelnerioPlayerUI.Play();
					}
				}
				catch(COMException)
				{
				}
			}
		}

		/// <summary>
		/// Ends this form's retrieval: the remote session is closed, and the clip's GUID leaves the
		/// table of retrievals in progress when this form is the one that entered it (a form closed
		/// as a duplicate leaves the other form's entry).
		/// </summary>
		private void VideoPlayerForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			try
			{
				// Disconnect runs only for a session that was opened, and COM errors are ignored
				// so the close goes ahead.
				lock(axVELNERIORemoteLock) //Thread safe locks for ActiveX
				{
					if (axVELNERIORemoteAx != null && 0 < _sessionID)
					{
						axVELNERIORemoteAx.Disconnect(_sessionID);
					}
				}
			}
			catch(COMException)
			{
			}

			lock(fileHashtable.SyncRoot)
			{
				// The Hashtable indexer returns null for a missing key, so a form whose GUID was
				// never entered removes nothing.
				if (Equals(fileHashtable[_currentGUID], _videoFileName))
				{
					fileHashtable.Remove(_currentGUID);
				}
			}
		}
	}
}
