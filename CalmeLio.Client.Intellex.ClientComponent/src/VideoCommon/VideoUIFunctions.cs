/*
 * Opens modal dialogs for recorded video playback and for snapshots, and changes alarm recording
 * times on stored cameras through the shared client-server connection. SetRecordVideo turns a
 * camera bit mask into one SetRecordCamera call per set bit, and each call loads a camera, changes
 * its alarm times, persists it and returns the combined code. RetrieveVideo shows the
 * recorded-video dialog, and that dialog's closing handler copies the chosen file and time range
 * into fields. Videofile, StartDateTime and EndDateTime return those fields, so they reflect a
 * dialog only after a RetrieveVideo call that the user closed.
 */
using System;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.VideoClientComponents;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Client.VideoActions;
using LanneDex.NextGen.Common.SecurityObjects;

namespace LanneDex.NextGen.Client.ClientComponents.VideoCommon
{
    public class VideoUIFunctions
    {
        /// <summary>
        /// Only videoRecorded_FormClosing writes this field and the two DateTime fields, so they
        /// keep their old values until a user-closed retrieval updates them; the other fields hold
        /// the latest RetrieveVideo arguments.
        /// </summary>
        private string _videofile = null;
        private DateTime _endDateTime;
        private string _ipAddress;
        private string _vendor;
        private int _remotePort;
        private int _cameraNo;
        private bool _canDo;
        private string _authString;
        private DateTime _startDateTime;

        public VideoUIFunctions()
        {
        }


        /// <summary>
        /// Sets the alarm recording times for the given Cameras
        /// </summary>
        /// <param name="serverID">
        /// The ID for the Video Recording system
        /// </param>
        /// <param name="cameraMask">
        /// A bit mask identifying the camera or cameras; bit n selects the camera with number n (up to 16 cameras).
        /// If isCamera is set then cameraMask is the camera's number.
        /// </param>
        /// <param name="isCamera">
        /// True if the cameraMask is the camera number, otherwise it is the bit mask
        /// </param>
        public int SetRecordVideo(int serverID, int cameraMask, bool isCamera)
        {
            // Keeps the largest code from any camera: results of -1 and 16 give 16, and a mask
            // whose cameras are all missing gives 0.
            int resultCode = 0;
            if (isCamera)
            {
                resultCode = SetRecordCamera(serverID, cameraMask);
            }
            else
            {
                // Bit n selects camera n, counting from 0. For mask 5 (binary 101), cameras 0 and
                // 2 are set, and the loop stops once the mask reaches 0. A negative mask selects
                // no camera, because % 2 then yields 0 or -1, never 1.
                for (int cnt = 0; cnt < 16; cnt++)
                {
                    if (cameraMask % 2 == 1)
                    {
                        int camResult = SetRecordCamera(serverID, cnt);
                        if (resultCode < camResult)
                        {
                            resultCode = camResult;
                        }
                    }
                    cameraMask = cameraMask / 2;
                    // Stops early once no higher bits remain; bits above 15 are never examined.
                    if (cameraMask == 0)
                    {
                        break;
                    }
                }
            }
            return resultCode;
        }

        /// <summary>
        /// Sets the alarm recording times of a Camera
        /// </summary>
        /// <param name="serverID">
        /// The ID for the Video Recording system that the camera is a part of 
        /// </param>
        /// <param name="cameraNum">
        /// The number of the camera. 
        /// </param>
        int SetRecordCamera(int serverID, int cameraNum)
        {
            String whereClause = "ServerID = ? AND Number = ?";
            Object[] whereClauseParameters = { serverID, cameraNum };
            VideoCamera camera;
            try
            {
                // The lookup matches both the server and the camera number. A DataServiceException
                // returns -1 and a missing match returns 0, which lets callers tell these cases
                // apart from a success.
                camera = ClientServerConnection.Instance.FindObject(typeof(VideoCamera), whereClause, whereClauseParameters, false) as VideoCamera;
            }
            catch (DataServiceException)
            {
                return -1;
            }

            //Not Found
            if (camera == null)
                return 0;

            //Set times
            camera.PreAlarmTime = 15;
            // PreAlarmTime is always set to 15. PostAlarmTime above 15 drops by one (20 becomes
            // 19), exactly 15 becomes 16, and anything lower becomes 15. A successful result is
            // therefore always at least 15.
            if (camera.PostAlarmTime > 15)
            {
                camera.PostAlarmTime -= 1;
            }
            else if (camera.PostAlarmTime == 15)
            {
                camera.PostAlarmTime += 1;
            }
            else
            {
                camera.PostAlarmTime = 15;
            }

            //Persist camera
            try
            {
                // Saves under the current operator's data service object. If this fails, the
                // in-memory camera keeps its changed times, but the method still returns -1.
                ClientServerConnection.Instance.PersistObject(camera, ClientComponentsManager.TheCurrentOperator.DataServiceObject);
            }
            catch (DataServiceException)
            {
                return -1;
            }

            //Return new Post Alarm Time
            return camera.PostAlarmTime;
        }

        ///<summary>
        ///Opens the retrieved video forms.
        ///</summary>
        public void RetrieveVideo(string vendor, string IPAddress, int remotePort, int livePort, string userID, string domain, string password, int mode, int cameraMask, bool canDo,Form parentForm)
        {
            // The using block disposes the form only after ShowDialog returns, and FormClosing has
            // already run by then. So the result fields are filled before disposal.
            using (VideoRecordedForm retrievedVideoForm = new VideoRecordedForm() )
            {
                _vendor = vendor;
                _canDo = canDo;
                _ipAddress = IPAddress;
                _remotePort = remotePort;
                _cameraNo = cameraMask;
                _authString = "\\" + domain + "\\" + userID + "\\" + password;
                retrievedVideoForm.Vendor = vendor;
                retrievedVideoForm.CanDo = canDo;
                retrievedVideoForm.IPAddress = IPAddress;
                retrievedVideoForm.CommPort = remotePort;
                retrievedVideoForm.LivePort = livePort;
                retrievedVideoForm.User = userID;
                retrievedVideoForm.Domain = domain;
                retrievedVideoForm.Password = password;
                retrievedVideoForm.Mode = mode;
                retrievedVideoForm.CameraNo = cameraMask;
                retrievedVideoForm.FormClosing += new FormClosingEventHandler(videoRecorded_FormClosing);
                retrievedVideoForm.ShowDialog(parentForm);

            }
        }

        private void videoRecorded_FormClosing(object sender, FormClosingEventArgs e)
        {

            // Closes not started by the user, such as a close from the owner or at application
            // exit, leave the previous results in place.
            if (e.CloseReason != CloseReason.UserClosing)
                return;
            _videofile = (sender as VideoRecordedForm).VideoFileName;
            _startDateTime = (sender as VideoRecordedForm).StartDateTime;
            _endDateTime = (sender as VideoRecordedForm).EndDateTime;

        }

        public string Videofile { get { return _videofile; } }
        public DateTime StartDateTime { get { return _startDateTime; } }
        public DateTime EndDateTime { get { return _endDateTime; } }

        ///<summary>
        ///Video snapshot.
        ///</summary>
        public void VideoSnapshot(string IPAddress, int livePort, string userID, string domain, string password, int cameraMask, bool canDo)
        {
            using (VideoSnapShotForm snapShotForm = new VideoSnapShotForm())
            {
                snapShotForm.IPAddress = IPAddress;
                // These short casts truncate values outside the short range, in the default
                // unchecked context.
                snapShotForm.LivePort = (short)livePort;
                snapShotForm.AuthString = "\\" + domain + "\\" + userID + "\\" + password;
                snapShotForm.CameraNumber = (short)cameraMask;
                snapShotForm.EResolution = 2;
                snapShotForm.UserName = userID;
                snapShotForm.Password = password;
                snapShotForm.Domain = domain;
                snapShotForm.OperatorCanDO = canDo;

                Form mainForm = null;
                // Uses the first open form as the owner. If no forms are open, mainForm stays null
                // and the dialog is shown without an explicit owner.
                if (Application.OpenForms.Count > 0)
                {
                    mainForm = Application.OpenForms[0];
                }
                snapShotForm.ShowDialog(mainForm);
                
            }
        }
    }
}
