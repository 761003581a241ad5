/*
 * Shows a live camera feed in an ActiveX image control and remembers where its host form sits on
 * screen. DisplayVideo builds a motion-JPEG URL from the bound camera's address and camera number,
 * except in edit mode. OnSetInitialLocation loads the saved position once, keyed by this control's
 * ToString, then moves and clamps the form onto the current screen and shows it.
 * OnSaveCurrentLocation writes the position back under the same key, but only after
 * OnSetInitialLocation has loaded the configuration.
 */
using System;
using System.Windows.Forms;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.VideoObjectDefinitions;
using LanneDex.CrossFire.Client.VideoClientComponents;
using LanneDex.CrossFire.Common.Misc;
using System.Globalization;
using LanneDex.CrossFire.Client.VideoClientComponents.IPCamera;
using LanneDex.CrossFire.Client.Core;

namespace LanneDex.NextGen.Client.ClientComponents.IPCamera
{
    [System.CLSCompliant(false)]
    public class Axis2400ViewControl : IPCameraViewControl, IClientComponentMoveable
    {
        /// <summary>
        /// Stays null until OnSetInitialLocation runs with a non-null form; while null,
        /// OnSaveCurrentLocation saves nothing and later initial-location calls reload the
        /// settings.
        /// </summary>
        private UserConfigurationData _configData = null;
        private System.ComponentModel.IContainer components = null;
        private AxATLCAMIMAGELib.AxCamImage axCamImage1;

        /// <summary>
        /// Initializes a new instance of the <see cref="Axis2400ViewControl"/> class.
        /// </summary>
        /// <param name="editmode">if set to <c>true</c> [editmode].</param>
        public Axis2400ViewControl(bool editmode) : base(editmode)
        {
            InitializeComponent();            
        }

        #region overrides
        /// <summary>
        /// Displays the video.
        /// </summary>
        protected override void DisplayVideo()
        {
            IIPCamera ipCamera = DataObject as IIPCamera;

            // In edit mode the URL is never set, so no stream is opened while the control is being
            // configured.
            if (DataObject != null && !editMode)
            {
                axCamImage1.URL = string.Format(CultureInfo.InvariantCulture, @"http://{0}/axis-cgi/mjpg/video.cgi?camera={1}", 
                                        ipCamera.IPAddress, ipCamera.CameraNumber);
            }
        }

        /// <summary>
        /// Gets the help name space.
        /// </summary>
        public override String HelpNameSpace
        {
            get
            {
                return Utility.GetHelpNameSpace("help\\MainHelp.chm");
            }
        }

        /// <summary>
        /// Gets the help key word.
        /// </summary>
        public override String HelpKeyWord
        {
            get
            {
                return "Video.chm::/IP_Camera_Viewer.htm";
            }
        }

        #endregion
        #region IClientComponentMoveable implementation
        /// <summary>
        /// Called when setting initial location.
        /// </summary>
        /// <param name="parentForm">The parent form.</param>
        /// <param name="xOffset">The X offset.</param>
        /// <param name="yOffset">The Y offset.</param>
        public void OnSetInitialLocation(FormTemplate parentForm, int xOffset, int yOffset)
        {
            if (parentForm != null)
            {
                // Only the first call loads and positions; later calls skip straight to making the
                // form visible.
                if (_configData == null)
                {
                    this._configData = new UserConfigurationData(this.ToString());

                    int newLeft = 0, newTop = 0;

                    // Missing or non-numeric saved values leave a coordinate at 0; if the left
                    // value fails to parse, the top value is not read at all.
                    try
                    {
                        newLeft = int.Parse(_configData.userData.elementOne.leftPosition);
                        newTop = int.Parse(_configData.userData.elementOne.topPosition);
                    }
                    catch (Exception)
                    {

                    }

                    // Moves the form only when a saved coordinate lies below or right of its
                    // current one, e.g. Top 100, saved top 200, yOffset 20 gives Top 220.
                    if (parentForm.Top < newTop || parentForm.Left < newLeft)
                    {
                        parentForm.Top = newTop + yOffset;
                        parentForm.Left = newLeft + xOffset;
                    }                    

                    Screen rightScreen = System.Windows.Forms.Screen.FromControl(this);

                    // A form whose top is above the screen or whose bottom runs past it is reset
                    // to 60 pixels below the screen top, e.g. Top 1000 and height 200 on a
                    // 1080-high screen starting at 0.
                    if (parentForm.Top < rightScreen.Bounds.Top || (parentForm.Top + parentForm.Height) > (rightScreen.Bounds.Top + rightScreen.Bounds.Height))
                        parentForm.Top = rightScreen.Bounds.Top + 60;

                    // Keeps at least about 60 pixels of the form horizontally on screen, using the
                    // width of the control's containing form for the right edge.
                    if ((parentForm.Left + (base.ParentForm.Width - 60) < rightScreen.Bounds.Left) 
                        || (parentForm.Left + 60 > rightScreen.Bounds.Left + rightScreen.Bounds.Width))
                        parentForm.Left = rightScreen.Bounds.Left + 60;

                }

                parentForm.Visible = true;
            }

        }
        /// <summary>
        /// Called to save the current location.
        /// </summary>
        /// <param name="parentForm">The parent form.</param>
        public void OnSaveCurrentLocation(FormTemplate parentForm)
        {
            // Writes back under the same ToString key so the next OnSetInitialLocation reads this
            // position.
            if (_configData != null)
            {
                _configData.userData.elementOne.topPosition = parentForm.Location.Y.ToString();
                _configData.userData.elementOne.leftPosition = parentForm.Location.X.ToString();
                _configData.SaveConfigFile(this.ToString());

            }

        }
        #endregion


        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Axis2400ViewControl));
            this.axCamImage1 = new AxATLCAMIMAGELib.AxCamImage();
            ((System.ComponentModel.ISupportInitialize)(this.axCamImage1)).BeginInit();
            this.SuspendLayout();
            // 
            // axCamImage1
            // 
            resources.ApplyResources(this.axCamImage1, "axCamImage1");
            this.axCamImage1.MaximumSize = new System.Drawing.Size(320, 240);
            this.axCamImage1.MinimumSize = new System.Drawing.Size(320, 240);
            this.axCamImage1.Name = "axCamImage1";
            this.axCamImage1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axCamImage1.OcxState")));
            // 
            // Axis2400ViewControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.axCamImage1);
            this.Name = "Axis2400ViewControl";
            ((System.ComponentModel.ISupportInitialize)(this.axCamImage1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
