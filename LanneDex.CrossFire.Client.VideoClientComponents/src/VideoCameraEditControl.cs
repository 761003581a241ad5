/*
 * Edits one video camera record in a WinForms tabbed control. Assigning DataObject binds the
 * camera, finds its server, stores the starting number and builds a trigger filter. The Load
 * handler then adds the alarms action grid using that filter and fills the user-defined field
 * table, so DataObject must be set before Load fires. Saving writes the chosen camera type back to
 * the object, copies the server's IP address and cancels the save when another camera on the same
 * server already uses the entered number.
 */
using System;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.ClientComponents.UdfFieldDefs;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.Actions;
using LanneDex.CrossFire.Client.VideoActions;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.VideoObjectDefinitions;
using LanneDex.CrossFire.Common.VideoObjects;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Client.Core;

namespace LanneDex.CrossFire.Client.VideoClientComponents {
	public partial class VideoCameraEditControl : UserControl, IClientComponentControlBuilder, IClientComponentControlEvents, Client.Core.ISupportedCommonTabs {
		protected IVideoServer VideoServer;
		protected IVideoCamera VideoCamera;
		/// <summary>
		/// Number the camera had when it was bound, or -1 before binding. Saving compares against
		/// it so that an existing camera whose number is unchanged skips the duplicate lookup.
		/// </summary>
		private int _cameraNum = -1;
		private string _triggerwhereClause;

		public VideoCameraEditControl () {
			InitializeComponent ();

			cameraTypeCboBox.Items.Clear ();
            cameraTypeCboBox.Items.Add(LanneDex.CrossFire.Client.VideoClientComponents.Properties.Resources.Fixed);
            cameraTypeCboBox.Items.Add(LanneDex.CrossFire.Client.VideoClientComponents.Properties.Resources.Dome);
			// Item order must match VideoCameraType: index 0 is Fixed and 1 is Dome, because the
			// DataObject setter and Saving cast between the selected index and the enum.
			cameraTypeCboBox.SelectedIndex = 0;

			Load += new EventHandler (VideoCameraEditControl_Load);
		}

		private void VideoCameraEditControl_Load (object sender, EventArgs e) {
			// Actions and user-defined fields need live server data, so they are only built at run
			// time.
			if (!DesignMode) {
				ClientComponentsFramework.ControlLibrary.ActionControl actionControl = new ClientComponentsFramework.ControlLibrary.ActionControl ();
				actionControl.Dock = DockStyle.Fill;
				actionControl.EnablePropertyValueColumns = true;
				actionControl.EnableScheduleColumn = true;
				actionControl.Resettable = false;


				actionControl.ValidProperties = ValidAlarms;
				actionControl.AddActionConstraint (typeof (ActivateEvent), true, null, new object[0], true);
				// _triggerwhereClause is only assigned in the DataObject setter, so if Load runs
				// first this constraint gets null.
				actionControl.AddActionConstraint (typeof (VideoCameraAction), true, _triggerwhereClause, new object[0], true);

				alarmsPage.Controls.Add (actionControl);

				InitializeUdfField ();
			}
		}

		/// <summary>
		/// Does not call the base method, so the Invalidated event is never raised for this
		/// control.
		/// </summary>
		protected override void OnInvalidated (InvalidateEventArgs e) {
		}

		/// <summary>
		/// Builds a new list on every read and hands it to the action grid as its allowed
		/// properties. Subclasses can override it to offer other alarms.
		/// </summary>
		protected virtual System.Collections.Generic.List<string> ValidAlarms {
			get {
				return new System.Collections.Generic.List<string> (new string[] { "VideoCameraAlarm", "Videoloss" });
			}
		}

		protected void InitializeUdfField () {
			// The enum value cache is filled before the editor table is built from the VideoCamera
			// type and bound to the same binding source.
			LanneDex.CrossFire.Common.Objects.UdfEnumValueCache.InitializeCache ();
			UdfFieldDefEditControl.PopulateControlTable (tableUdfEditors, typeof (VideoCamera), videoCameraBindingSource, this, null);
		}

		private void FindServerInfo () {
			string whereClause = "ObjectID = ?";
			// The 'as' cast leaves VideoServer null if no object is found or the result is not an
			// IVideoServer.
			VideoServer = ClientServerConnection.Instance.FindObject (typeof (VideoServer), whereClause, new object[] { VideoCamera.ServerID }) as IVideoServer;
		}
		#region IClientComponentControlBuilder Members

		public virtual string HelpNameSpace {
			get {
				return Utility.GetHelpNameSpace ("help\\MainHelp.chm");
			}
		}

		public virtual string HelpKeyWord {
			get {
				return "Video.chm::/Video_Camera.htm";
			}
		}

		public IDataServiceObject DataObject {
			get {
				return VideoCamera;
			}
			// When a camera is already bound, the incoming object first takes that camera's
			// ServerID, so a replacement stays on the same server.
			set {
				if (VideoCamera != null) {
					((IVideoCamera)value).ServerID = VideoCamera.ServerID;
				}
				VideoCamera = value as IVideoCamera;
				videoCameraBindingSource.DataSource = value;
				FindServerInfo ();
				_cameraNum = VideoCamera.Number;
				// Only 0 and 1 are valid indices. Any other CameraType leaves the previous
				// selection, which is Fixed after construction.
				if (((int)VideoCamera.CameraType >= 0) && ((int)VideoCamera.CameraType < cameraTypeCboBox.Items.Count)) {
					cameraTypeCboBox.SelectedIndex = (int)VideoCamera.CameraType;
				}
				// Templates get no number and no alarms tab.
				if (VideoCamera.Template) {
					numberNUpDn.Enabled = false;
					videoCameraTabControl.Controls.Remove (alarmsPage);
				}

				//i'm doing this to exclude the videoloss triggers for cameras that are assigned to another camera
				if (VideoCamera.State != ObjectState.New) {
					// For example, ObjectID 42 gives "Template = 0 AND (ObjectID = 42 OR ObjectID
					// IS NULL OR ObjectID = 0)".
					_triggerwhereClause = string.Format ("Template = 0 AND (ObjectID = {0} OR ObjectID IS NULL OR ObjectID = 0)", VideoCamera.ObjectID);
				}
				else {
					_triggerwhereClause = "Template = 0 AND (ObjectID = 0 OR ObjectID IS NULL)";
				}
				// This replaces the designer's full int range, so a camera number can run from 0
				// to the camera's TotalCameras.
				numberNUpDn.Minimum = 0;
				numberNUpDn.Maximum = VideoCamera.TotalCameras;
			}
		}

		public ErrorProvider ComponentErrorProvider {
			get { return videoCameraErrorProvider; }
		}

		public BindingSource ComponentBindingSource {
			get { return videoCameraBindingSource; }
		}

		public HelpProvider ComponentHelpProvider {
			get { return videoCameraHelpProvider; }
		}

		public ToolTip ComponentToolTip {
			get { return videoCameraToolTip; }
		}

		public Client.Core.ClientComponentFormBehavior Behavior {
			get {
				return new Client.Core.ClientComponentFormBehavior () {
					PartitionEnabled = true,
					Sizable = false
				};
			}
		}
	#endregion

		#region IClientComponentControlEvents Members

		void IClientComponentControlEvents.Saved (object sender, SaveObjectEventArgs args) {
		}

		void IClientComponentControlEvents.Saving (object sender, SaveObjectEventArgs args) {
			// Reverses the index-to-enum mapping used when binding, so Fixed is saved as 0 and
			// Dome as 1.
			VideoCamera.CameraType = (VideoCameraType)Enum.ToObject (typeof (VideoCameraType), cameraTypeCboBox.SelectedIndex);
			// Templates keep their IP address and skip the duplicate-number checks.
			if (!VideoCamera.Template) {
				VideoCamera.IPAddress = VideoServer.IPAddress;
				int cameraNumber = (int)numberNUpDn.Value;
				string cameraWhereClause = "ServerID = ? AND Number = ? AND Template = ?";
				if (VideoCamera.State == ObjectState.New) {
					// For a new camera, any non-template camera on the same server that already
					// has this number cancels the save.
					if ((ClientServerConnection.Instance.FindObject (typeof (VideoCamera), cameraWhereClause, new object[] { VideoServer.ObjectID, cameraNumber, false }, false)) is IDataServiceObject) {
						MessageBox.Show (this, Client.VideoClientComponents.Properties.Resources.DuplicateCameraNumber, Client.VideoClientComponents.Properties.Resources.DuplicateCameraNumber, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
						args.CancelArgs.Cancel = true;
					}
				}
				else if (cameraNumber != _cameraNum) {
					// For example, a camera bound as number 3 and changed to 5 is checked for
					// other cameras numbered 5. Leaving it at 3 skips the query.
					IDataServiceCollection coll = ClientServerConnection.Instance.FindCollection (typeof (VideoCamera), cameraWhereClause, new object[] { VideoServer.ObjectID, cameraNumber, false }) as IDataServiceCollection;
					if ((coll != null) && (coll.Count > 0)) {
						MessageBox.Show (this, Client.VideoClientComponents.Properties.Resources.DuplicateCameraNumber, Client.VideoClientComponents.Properties.Resources.DuplicateCameraNumber, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
						args.CancelArgs.Cancel = true;
					}
				}
			}
		}
		#endregion
		
		#region IClientComponentControlEvents Members
		public void Canceled (object sender, EventArgs args) {
		}
		#endregion
		 
		/// <summary>
		/// Creates a new state images page on each read.
		/// </summary>
		public ICommonTab[] CommonTabs {
			get {
				return new ICommonTab[] { new ClientComponentsFramework.StateImagesPage () };
			}
		}
		public TabControl CrossfireControlTabControl {
			get { return videoCameraTabControl; }
		} 
	}
}
