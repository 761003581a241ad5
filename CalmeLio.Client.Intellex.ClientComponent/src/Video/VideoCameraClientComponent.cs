/*
 * Registers a client component for the VideoCamera security object and supplies the executors that
 * act on its recordings. The component adds email and record executors to its base set and picks a
 * view control based on whether its only data object is a RecordVideo. It returns a PlayExecutor
 * for run-time details. PlayExecutor reads a record GUID from the component's Tag, finds the
 * recording, then its video server by IP address, then that server's time zone. It shifts the
 * recording window into that zone and opens a modal VideoPlayerForm with connection, credential
 * and output-file settings.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Diagnostics;

using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Client.VideoClientComponents;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.VideoObjects;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer;
using CalmeLio.Client.Intellex.ClientComponent.Properties;

namespace LanneDex.NextGen.Client.ClientComponents.Video
{
    /// <summary>
    /// The attribute binds this component to the VideoCamera type, makes EditExecutor its default
    /// verb and files it under the Video|Intellex category.
    /// </summary>
    [CLSCompliant(false)]
    [ClientComponentAttribute(typeof(LanneDex.NextGen.Common.SecurityObjects.VideoCamera), DefaultVerb = "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor", CategoryLevel = "Video|Intellex")]
    public class VideoCameraClientComponent : VideoCameraClientComponentBase
    {
        #region Constructor
        public VideoCameraClientComponent()
        {
        }
        #endregion

        #region Overridden Methods
        public override void RegisterExecutors()
        {
            // Base executors are registered first, then the email and record executors, each keyed
            // by its type's full name. PlayExecutor is not registered here and is only reached
            // through GetRunTimeDetailsExecutor.
            base.RegisterExecutors();
            Executors.Add(typeof(EmailExecutor).FullName, new EmailExecutor());
            Executors.Add(typeof(RecordVideoExecutor).FullName, new RecordVideoExecutor());
        }
        #endregion

        #region Properties
        public override bool SupportGrid
        {
            get { return true; }
        }

        public override Type ServerType
        {
            // Servers hosting these cameras are of the VideoServer type, the same type
            // PlayExecutor queries by IP address.
            get { return typeof(LanneDex.NextGen.Common.SecurityObjects.VideoServer); }
        }
        #endregion

        #region Public Executors
        public override IExecutor GetRunTimeDetailsExecutor()
        {
            // Each call returns a new PlayExecutor with no component set, so its ClientComponent
            // must be assigned before Execute, which reads the component's Tag.
            return new PlayExecutor();
        }
        #endregion

        #region IClientComponent Members
        /// <summary> 
        /// Gets the state image.
        /// </summary>
        /// <param name="stateCode">The state code.</param>
        /// <returns>Returns the state image.</returns>
        public override Image StateImage(string stateCode)
        {
            // do not need a state image
            return null;
        }
        #endregion

        private Type _videoCameraType;
        public Type VideoCameraType
        {
            // Holds whatever type a caller assigns; the property adds no checks or defaults.
            get { return _videoCameraType; }
            set { _videoCameraType = value; }
        }

        /// <summary>
        /// Property for ClientComponentEditUIAttribute
        /// </summary>
        [ClientComponentEditUIAttribute(Max = 4)]
        protected Control ClientComponentEditUI => new VideoCameraEditControl();

        /// <summary>
        /// Property for ClientComponentViewUIAttribute
        /// </summary>
        [ClientComponentViewUIAttribute(Max = 8)]
        protected Control ClientComponentViewUI
        {
            get
            {
                // A recording viewer is chosen only when there is exactly one data object and it
                // is a RecordVideo; empty, multiple or non-recording selections get the camera
                // viewer.
                if(DataObjects.Count == 1 && DataObjects[0] is RecordVideo)
                    return new IntellexViewRecordingViewer();
                else
                    return new IntellexViewCameraViewer();
            }
        }
    }

    public class PlayExecutor : IExecutor
    {
        /// <summary>
        /// TraceSwitch takes its level from application configuration under this display name.
        /// </summary>
        private static TraceSwitch _trace = new TraceSwitch("Play executor", "Play executor Trace switch");
        #region Members

        /// <summary>
        /// Execute dereferences this component's Tag without a null check, so the component must be
        /// set first.
        /// </summary>
        private IClientComponent _component = null;
        #endregion

        #region IExecutor implementation

        #region Properties

        public string DisplayName
        {
            get { return string.Empty; }
        }

        public IClientComponent ClientComponent
        {
            get { return _component; }
            set { _component = value; }
        }

        public Icon DisplayIcon
        {
            get { return null; }
        }

        public bool Separator
        {
            get { return false; }
        }

        #endregion

        #region Public methods

        public void Execute(object sender, EventArgs args)
        {
            // The event-handler overload forwards only args and discards the returned object.
            Execute(args);
        }

        public object Execute(EventArgs e)
        {
            // A null Tag means there is nothing to play, and the method returns null at once.
            // Otherwise Tag[0] must hold a boxed Guid, or the cast throws out of the method.
            if (null != _component.Tag)
            {
                try
                {
                    // The wait cursor covers the lookups and the dialog; the finally block
                    // restores the default cursor on every exit, including early returns and
                    // exceptions.
                    Cursor.Current = Cursors.WaitCursor;

                    Guid videoRecordID = (Guid)_component.Tag[0];

                    string filterRecordVideo = "GUID = ?";
                    RecordVideo recordVideo;
                    try
                    {
                        // A DataServiceException from the lookup ends playback with a null result
                        // instead of propagating; a missing recording falls through the nested ifs
                        // to the same null.
                        recordVideo = ClientServerConnection.Instance.FindObject(typeof(RecordVideo), filterRecordVideo, new object[] { videoRecordID }, false) as RecordVideo;
                    }
                    catch (DataServiceException) {
                        return null;
                    }

                    if (!(recordVideo is null))
                    {
                        string ipAddress = recordVideo.IPAddress;

                        string filterVideoServer = "IPAddress = ? AND Template = ?";
                        LanneDex.NextGen.Common.SecurityObjects.VideoServer videoServer;
                        try
                        {
                            // The server is matched on the recording's IP address with Template
                            // set to false, so only rows whose Template is false qualify.
                            videoServer = ClientServerConnection.Instance.FindObject(typeof(LanneDex.NextGen.Common.SecurityObjects.VideoServer), filterVideoServer, new object[] { ipAddress, false }) as LanneDex.NextGen.Common.SecurityObjects.VideoServer;
                        }
                        catch (DataServiceException)
                        {
                            return null;
                        }

                        if (!(videoServer is null))
                        {
                            string domain = videoServer.Domain;
                            string username = videoServer.UserID;
                            // Domain, user ID and decoded password are combined into the auth
                            // string handed to the player form.
                            string userPassword = videoServer.DecodedPassword;
                            // TimeZoneKey includes Time Zone
                            int TimeZoneID = videoServer.TimeZoneID;
                            ObjectKey TimeZoneKey = videoServer.TimeZoneKey;

                            LanneDex.CrossFire.Common.Objects.TimeZone tz;
                            try
                            {
                                // The time zone object is fetched by the server's TimeZoneKey, and
                                // its StandardName must match a system time zone id for the shift
                                // below to succeed.
                                tz = ClientServerConnection.Instance.FindObject(videoServer.TimeZoneKey, false) as LanneDex.CrossFire.Common.Objects.TimeZone;
                            }
                            catch (DataServiceException)
                            {
                                return null;
                            }

                            if (!(tz is null))
                            {
                                string stimeZone = tz.StandardName;

                                // Calc Client Server Time Zone offset
                                TimeSpan time_diff = new TimeSpan(0, 0, 0);

                                // FindSystemTimeZoneById throws rather than returning null when
                                // the standard name is not a known system zone, so that case shows
                                // a message and ends the method.
                                TimeZoneInfo newTimeZone;
                                try
                                {
                                    newTimeZone = TimeZoneInfo.FindSystemTimeZoneById(tz.StandardName);
                                }
                                catch (Exception ex) when (ex is TimeZoneNotFoundException || ex is InvalidTimeZoneException)
                                {
                                    MessageBox.Show(string.Format(Resources.UnableToRetrieveRequestedVideo, ex.Message));
                                    return null;
                                }
                                if (newTimeZone != null)
                                {
                                    DateTime client_server_now = DateTime.Now;
                                    // Both offsets are taken at the same local moment, so daylight
                                    // saving in either zone changes the result. For example, a
                                    // server zone at UTC+1 and a client at UTC-5 give a difference
                                    // of 6 hours.
                                    TimeSpan newTimeZoneOffset = newTimeZone.GetUtcOffset(client_server_now);
                                    TimeSpan clientTimeZoneOffset = System.TimeZone.CurrentTimeZone.GetUtcOffset(client_server_now);
                                    time_diff = newTimeZoneOffset.Subtract(clientTimeZoneOffset);
                                }

                                DateTime startTime = new DateTime();
                                DateTime endTime = new DateTime();
                                // A zero difference keeps the stored times as they are. Otherwise
                                // ConvertTime treats an Unspecified or Local DateTime as
                                // machine-local time and restates it in the server's zone, so a
                                // 09:00 start with a 6-hour difference becomes 15:00.
                                if (time_diff.Ticks == 0)
                                {
                                    startTime = recordVideo.StartDateTime;
                                    endTime = recordVideo.EndDateTime;
                                }
                                else
                                {
                                    try
                                    {
                                        startTime = TimeZoneInfo.ConvertTime(recordVideo.StartDateTime, newTimeZone);
                                        endTime = TimeZoneInfo.ConvertTime(recordVideo.EndDateTime, newTimeZone);
                                    }
                                    catch (ArgumentException ex)
                                    {
                                        // ConvertTime throws ArgumentException for input it cannot
                                        // map, such as a local time inside a daylight-saving gap;
                                        // the user sees the message and nothing is played.
                                        MessageBox.Show(string.Format(Resources.UnableToRetrieveRequestedVideo, ex.Message));
                                        return null;
                                    }
                                }

                                int port = recordVideo.CommPort;

                                string vendorName;
                                // The vendor name is set only for the Intellex protocol; any other
                                // protocol passes an empty vendor to the form.
                                if (videoServer.VideoProtocol == (int)LanneDex.CrossFire.Common.VideoObjectDefinitions.VideoProtocolType.Intellex)
                                    vendorName = Resources.VideoVendorNameIntellex;
                                else
                                    vendorName = string.Empty;

                                DateTime startDate = startTime;
                                DateTime stopDate = endTime;

                                // get new timestamps to avoid overwriting existing file (when both clients connected to same 2 camera downloads timestamps are identical and the are the cameras are being dumped in each other's image files)
                                String localAddr = ipAddress.Replace('.', '_');


                                // The auth string puts a backslash before each part, so a domain
                                // D, user U and password P give \D\U\P.
                                String authString = @"\" + domain + @"\" + username + @"\" + userPassword;

                                //auto-gen timestamp 
                                string timeStamp = startDate.Year.ToString("0000")
                                                 + startDate.Month.ToString("00")
                                                 + startDate.Day.ToString("00")
                                                 + startDate.Hour.ToString("00")
                                                 + startDate.Minute.ToString("00")
                                                 + startDate.Second.ToString("00")
                                                 + "_" +
                                                 DateTime.Now.Hour.ToString("00")
                                                 + DateTime.Now.Minute.ToString("00")
                                                 + DateTime.Now.Second.ToString("00");


                                // The file name joins the underscored IP address, the camera
                                // number and a stamp made of the recording start (yyyyMMddHHmmss)
                                // and the current clock time (HHmmss). For example, camera 3
                                // starting at 09:05:07 and fetched at 14:30:00 ends in
                                // _3_<date>090507_143000.img.
                                String fileName = localAddr + "_" + Convert.ToString(recordVideo.CameraNumber) + "_" + timeStamp + ".img";
                                string tempPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                                tempPath += "\\Temp";
                                // Files go to a Temp folder beside the executing assembly when
                                // that folder exists; otherwise they go to the assembly's own
                                // folder. No folder is created.
                                if (!Directory.Exists(tempPath))
                                {
                                    tempPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                                }
                                String outFile = tempPath + @"\" + fileName;

                                short cam = recordVideo.CameraNumber;

                                // show video player form window
                                ObjectKey cameraKey = new ObjectKey(typeof(LanneDex.NextGen.Common.SecurityObjects.VideoCamera), int.MinValue);
                                string typeName = "LanneDex.NextGen.Client.ClientComponents.Video.EmailExecutor";
                                // Permission is checked against the VideoCamera type and the
                                // EmailExecutor name, using a key built from int.MinValue. The
                                // result reaches the form as OperatorCanDO.
                                bool canDo = ClientComponentsManager.TheCurrentOperator.CanDo(typeof(LanneDex.NextGen.Common.SecurityObjects.VideoCamera).ToString(), typeName, cameraKey);

                                // ShowDialog blocks until the player closes, and the using block
                                // disposes the form afterwards, while the cursor is still the wait
                                // cursor.
                                using (VideoPlayerForm f = new VideoPlayerForm())
                                {
                                    f.Vendor = vendorName;
                                    f.CurrentGUID = videoRecordID;
                                    f.Port = port;
                                    f.Mode = 1;
                                    f.IPAddress = ipAddress;
                                    f.CameraNo = cam;
                                    f.StartDataTime = startDate;
                                    f.StopDataTime = stopDate;
                                    f.VideoFileName = outFile;
                                    f.OperatorCanDO = canDo;
                                    f.AuthString = authString;

                                    f.ShowDialog();
                                } // using
                            } // if
                        } // if
                    } // if
                }
                finally
                {
                    Cursor.Current = Cursors.Default;
                }
            } // if
            
            // Every path that does not throw ends here or at an earlier return, so Execute always
            // yields null.
            return null;
        }

        #endregion;

        #endregion

        #region IExecutorValidator implementation

        public bool ShowOnContextMenu
        {
            // False keeps this executor off context menus.
            get { return false; }
        }

        #endregion

    }

    public class EmailExecutor : IExecutor
    {
        #region Members

        private IClientComponent _component = null;
        #endregion

        /// <summary>
        /// Unlike PlayExecutor, this executor shows a resource-based name.
        /// </summary>
        public string DisplayName => Resources.EmailSaveVideoPrivilege;
        public Icon DisplayIcon => null;
        public bool Separator => false;
        public IClientComponent ClientComponent
        {
            get { return _component; }
            set
            {
                // The field is assigned before the null check, so a null value is stored even
                // though the setter then throws ArgumentException.
                _component = value;
                // Detect whether client component is valid
                if (null == _component)
                {
                    throw new ArgumentException("ClientComponent");
                }
            }
        }

        public object Execute(EventArgs args)
        {
            // Execute performs no action and returns null.
            return null;
        }

        public void Execute(object sender, EventArgs args)
        {
            // The event-handler overload forwards to Execute(EventArgs) and ignores its result.
            Execute(args);
        }

        public bool ShowOnContextMenu => false;
    }
}
