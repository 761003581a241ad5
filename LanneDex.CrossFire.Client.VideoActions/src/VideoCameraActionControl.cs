/*
 * Provides a Windows Forms editor for a video camera command: the user picks a server, then a
 * camera on that server, then one of four actions (record, preset, pattern, soft trigger) with its
 * parameters. When built with an existing command, the Load handler turns the stored IDs back into
 * selections, trims the action list to what the camera supports and splits the stored pre- and
 * post-alarm seconds into minute and second fields. Choosing a server narrows the camera list to
 * that server's IP address, and choosing a camera rebuilds the action list and enables it. Saving
 * validates the input and zeroes the fields the chosen action does not use, so calling it before
 * reading VideoCameraCommand keeps those fields at zero in the freshly built command. The stored
 * command and the current IP address are the state these handlers share.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.VideoActions;
using LanneDex.CrossFire.Common.VideoObjectDefinitions;
using LanneDex.CrossFire.Common.VideoObjects;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;

namespace LanneDex.CrossFire.Client.VideoActions
{
    public class VideoCameraActionControl : System.Windows.Forms.UserControl, IClientComponentControlBuilder
    {
    #region Private Variables

        /// <summary>
        /// Full type name compared against both a command's TargetType and a camera's
        /// ClassType.FullName; only cameras of this type are offered the soft trigger action and
        /// get a SoftTriggerDetail string.
        /// </summary>
        private const string HdvrVideoCameraTypeName = "CalmeLio.Common.HDVR.Objects.HDVRVideoCamera";

        /// <summary>
        /// Command passed to the constructor or the setter; only the Load handler reads it, to
        /// prefill the controls.
        /// </summary>
        private VideoCameraCommand _videoCameraCommand = null;

        /// <summary>
        /// IP address of the server in use, taken from the loaded camera or from the accepted
        /// server, and passed as the filter argument when the camera list is opened.
        /// </summary>
        string _currentIPAddress;  

        private System.ComponentModel.IContainer components;
        #endregion

        /// <summary>
        /// Display texts whose order gives the case numbers used by Saving and
        /// actionTypeComboBox_SelectedIndexChanged: 0 record, 1 preset, 2 pattern, 3 soft trigger.
        /// </summary>
        private string[] _commandsText = {
                                         LanneDex.CrossFire.Client.VideoActions.Properties.Resources.RecordCamera, 
                                         LanneDex.CrossFire.Client.VideoActions.Properties.Resources.CameraPresetCommand,
                                         LanneDex.CrossFire.Client.VideoActions.Properties.Resources.CameraPatternCommand,
                                         LanneDex.CrossFire.Client.VideoActions.Properties.Resources.SoftTrigger
                                         };
	
	
    #region UserControl Events

        /// <summary>
        /// Fills the combo with all four actions in the same order as _commandsText; this
        /// constructor alone attaches no Load handler, so nothing is prefilled.
        /// </summary>
        public VideoCameraActionControl()
        {

            InitializeComponent();
            this.actionTypeComboBox.Items.Add(new VideoCameraCommandComboItem(CameraActionType.Record));
            this.actionTypeComboBox.Items.Add(new VideoCameraCommandComboItem(CameraActionType.Preset));
            this.actionTypeComboBox.Items.Add(new VideoCameraCommandComboItem(CameraActionType.Pattern));
            this.actionTypeComboBox.Items.Add(new VideoCameraCommandComboItem(CameraActionType.SoftTrigger));
        }

        /// <summary>
        /// Zeroes every numeric field before the Load handler copies the stored values in, so a
        /// command without data starts from zero.
        /// </summary>
        public VideoCameraActionControl(VideoCameraCommand videoCameraCommand) : this()
        {

            this.preAlarmMMNUpDown.Value = 0;
            this.preAlarmSSNUpDown.Value = 0;
            this.postAlarmMMNUpDown.Value = 0;
            this.postAlarmSSNUpDown.Value = 0;
            this.presetNUpDown.Value = 0;
            this.patternNUpDown.Value = 0;

            _videoCameraCommand = videoCameraCommand;
            // The Load handler, which queries the server connection, is attached only when not in
            // design mode.
            if (!DesignMode)
            {
                this.Load+=new EventHandler(VideoCameraAction_Load);
            }
        }

        /// <summary>
        /// Validates the current input and returns true on success; on any failure it shows a
        /// message box and then throws the same exception, so it never returns false.
        /// </summary>
        public bool Saving()
        {   
            // Mirrors the control's right-to-left setting in the message boxes; 0 means no extra
            // options.
            MessageBoxOptions rightToLeft = (RightToLeft == RightToLeft.Yes) ? (MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading) : 0;
            
            // A server and a camera must both be chosen, checked through the selection controls'
            // display text.
            if (string.IsNullOrEmpty(this.serverSelectionControl.Text))
            {
                System.Exception exception = new Exception(LanneDex.CrossFire.Client.VideoActions.Properties.Resources.NoServerSelectedInCameraAction);
                MessageBox.Show(exception.Message, LanneDex.CrossFire.Client.VideoActions.Properties.Resources.CameraActionErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, rightToLeft);
                throw exception;
            }

            if (string.IsNullOrEmpty(this.cameraSelectionControl.Text))
            {
                System.Exception exception = new Exception(LanneDex.CrossFire.Client.VideoActions.Properties.Resources.NoCameraSelectedInCameraAction);
                MessageBox.Show(exception.Message, LanneDex.CrossFire.Client.VideoActions.Properties.Resources.CameraActionErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, rightToLeft);
                throw exception;
            }

            int preAlarmMM = (int)this.preAlarmMMNUpDown.Value;
            int preAlarmSS = (int)this.preAlarmSSNUpDown.Value;
            int postAlarmMM = (int)this.postAlarmMMNUpDown.Value;
            int postAlarmSS = (int)this.postAlarmSSNUpDown.Value;
            int preset = (int)this.presetNUpDown.Value;
            int pattern = (int)this.patternNUpDown.Value;


            // Finds the action by comparing the selected item's text with _commandsText;
            // selectedIndex is the position of the first match, and if nothing matches it ends at
            // 4, no case runs and the method returns true without range checks.
            String selectedCommandText = this.actionTypeComboBox.SelectedItem.ToString();
            int selectedIndex = 0;

            foreach (String commandText in _commandsText)
            {
                if (selectedCommandText.Equals(commandText))
                    break;                
                selectedIndex++;
            }
            switch (selectedIndex)
            {
                case 0: //Record Camera
                        // Each minute and second part must lie in 0 to 59, so the longest accepted
                        // time is 59 minutes 59 seconds, which VideoCameraCommand stores as 3599
                        // seconds.
                        if (preAlarmMM < 0 || preAlarmMM > 59 || preAlarmSS < 0 || preAlarmSS > 59 ||
                            postAlarmMM < 0 || postAlarmMM > 59 || postAlarmSS < 0 || postAlarmSS > 59)
                        {
                            System.Exception exception = new Exception(LanneDex.CrossFire.Client.VideoActions.Properties.Resources.InvalidRecordTime);
                            MessageBox.Show(exception.Message, LanneDex.CrossFire.Client.VideoActions.Properties.Resources.CameraActionErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, rightToLeft);
                            throw exception;
                        }
                        // Fields that do not belong to the chosen action are reset to zero here
                        // and in the cases below, so the command built afterwards carries zeros
                        // for them.
                        presetNUpDown.Value = 0;
                        patternNUpDown.Value = 0;
                    break;

                case 1: //Camera Preset
                        // Preset numbers are accepted from 0 to 96, matching the spinner's
                        // designer maximum.
                        if (preset < 0 || preset > 96)
                        {
                            System.Exception exception = new Exception(LanneDex.CrossFire.Client.VideoActions.Properties.Resources.InvallidPresetNumber);
                            MessageBox.Show(exception.Message, LanneDex.CrossFire.Client.VideoActions.Properties.Resources.CameraActionErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, rightToLeft);
                            throw exception;
                        }
                        patternNUpDown.Value = 0;
                        preAlarmMMNUpDown.Value = 0;
                        preAlarmSSNUpDown.Value = 0;
                        postAlarmMMNUpDown.Value = 0;
                        postAlarmSSNUpDown.Value = 0;
                    break;
                

                case 2:// "Camera Pattern"
                        // Pattern numbers are accepted from 0 to 16, matching the spinner's
                        // designer maximum.
                        if (pattern < 0 || pattern > 16)
                        {
                            System.Exception exception = new Exception(LanneDex.CrossFire.Client.VideoActions.Properties.Resources.InvalidPatternNumber);
                            MessageBox.Show(exception.Message, LanneDex.CrossFire.Client.VideoActions.Properties.Resources.CameraActionErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, rightToLeft);
                            throw exception;
                        }
                        presetNUpDown.Value = 0;
                        preAlarmMMNUpDown.Value = 0;
                        preAlarmSSNUpDown.Value = 0;
                        postAlarmMMNUpDown.Value = 0;
                        postAlarmSSNUpDown.Value = 0;
                    break;

                // Soft trigger takes no parameters, so all numeric fields are cleared.
                case 3: //Soft Trigger
                        presetNUpDown.Value = 0;
                        patternNUpDown.Value = 0;
                        patternNUpDown.Value = 0;
                        preAlarmMMNUpDown.Value = 0;
                        preAlarmSSNUpDown.Value = 0;
                        postAlarmMMNUpDown.Value = 0;
                        postAlarmSSNUpDown.Value = 0;
                    break;

            }
            return true;
        }

        /// <summary>
        /// Each get builds a new command from the current controls and does not return the stored
        /// _videoCameraCommand; the setter only replaces the stored command that Load reads.
        /// </summary>
        public VideoCameraCommand VideoCameraCommand
        {
            get
            {
                VideoCameraCommand videoCameraCommand = new VideoCameraCommand();
                // With no action selected the new command is returned with its default field
                // values.
                if (videoCameraCommand != null && actionTypeComboBox != null && actionTypeComboBox.SelectedItem != null)
                {
                    videoCameraCommand.ActionType = ((VideoCameraCommandComboItem)actionTypeComboBox.SelectedItem).CommandId;
                    // Minutes and seconds are merged into total seconds, for example 2 minutes 30
                    // seconds gives 2 * 60 + 30 = 150.
                    int preAlarmTime = (int)preAlarmMMNUpDown.Value * 60 + (int)preAlarmSSNUpDown.Value;
                    int postAlarmTime = (int)postAlarmMMNUpDown.Value * 60 + (int)postAlarmSSNUpDown.Value;
                    videoCameraCommand.PreAlarmTime = preAlarmTime;
                    videoCameraCommand.PostAlarmTime = postAlarmTime;
                    videoCameraCommand.Preset = (int)presetNUpDown.Value;
                    videoCameraCommand.Pattern = (int)patternNUpDown.Value;
                    // Camera and server IDs are the first value of each selection's ObjectKey; the
                    // camera ID is written both as CameraObjectID and as TargetId.
                    videoCameraCommand.CameraObjectID = (Int32)(((ObjectKey)cameraSelectionControl.Value).Values)[0];
                    videoCameraCommand.ServerObjectID = (Int32)(((ObjectKey)serverSelectionControl.Value).Values)[0];
                    // TargetType records the camera's concrete class name, which Load later
                    // resolves through TypeManager and compares with HdvrVideoCameraTypeName.
                    videoCameraCommand.TargetType = ((ObjectKey)cameraSelectionControl.Value).ClassType.FullName;
                    videoCameraCommand.TargetId = (Int32)(((ObjectKey)cameraSelectionControl.Value).Values)[0];
                    videoCameraCommand.SoftTriggerDetail = string.Empty;

                    // Only a soft trigger aimed at a camera of the HdvrVideoCameraTypeName type
                    // gets a detail string, in the form "ServerDetail: <server text>:CameraDetail:
                    // <camera text>"; every other command keeps it empty.
                    if ((videoCameraCommand.TargetType == HdvrVideoCameraTypeName) && (videoCameraCommand.ActionType == CameraActionType.SoftTrigger))
                    {
                        videoCameraCommand.SoftTriggerDetail = "ServerDetail: " +  this.serverSelectionControl.Text + ":CameraDetail: " + this.cameraSelectionControl.Text;
                    }
                }
                return videoCameraCommand;
            }

            set
            {
                // Takes effect only if set before the Load event, since nothing else reads the
                // stored command.
                _videoCameraCommand = value;
            }
        }

        /// <summary>
        /// Prepares the controls once the control loads and, when a command was supplied, turns it
        /// back into selections and field values.
        /// </summary>
        private void VideoCameraAction_Load(object sender, EventArgs e)
        {
            // Raises every spinner's minimum to 0, replacing the minimum set in the designer code.
            this.presetNUpDown.Minimum = 0;
            this.patternNUpDown.Minimum = 0;
            this.preAlarmMMNUpDown.Minimum = 0;
            this.preAlarmSSNUpDown.Minimum = 0;
            this.postAlarmMMNUpDown.Minimum = 0;
            this.postAlarmSSNUpDown.Minimum = 0;
            // Puts the preset and pattern controls on the pre-alarm row;
            // actionTypeComboBox_SelectedIndexChanged shows only one group at a time, so they
            // never overlap on screen.
            presetLabel.Location = preAlarmLabel.Location;
            presetNUpDown.Location = preAlarmMMNUpDown.Location;
            patternLabel.Location = preAlarmLabel.Location;
            patternNUpDown.Location = preAlarmMMNUpDown.Location;

            // Lists only servers whose Template column equals false.
            this.serverSelectionControl.SetCollectionArgs(new object[] { false });
            this.serverSelectionControl.WhereClause = "Template = ?";
    		
            if ( _videoCameraCommand != null)
            {
                // An ID of 0 means no camera assigned: both selections are set to ID 0 and the
                // action combo stays disabled until cameraSelectionControl_AcceptHandler enables
                // it.
                if (_videoCameraCommand.CameraObjectID == 0)
                {
                    // none assigned
                    this.serverSelectionControl.Value = new ObjectKey(typeof(VideoServer), 0);
                    // Both selection controls always take an ObjectKey, even when empty, because
                    // VideoCameraCommand casts their Value to ObjectKey.
                    this.cameraSelectionControl.Value = new ObjectKey(typeof(VideoCamera), 0);
                    this.actionTypeComboBox.SelectedIndex = -1;
                    this.actionTypeComboBox.Enabled = false;
                }
                else
                {
                    // Grab camera object
                    ObjectKey key = new ObjectKey(TypeManager.Instance[_videoCameraCommand.TargetType], _videoCameraCommand.CameraObjectID);
                    // The key is built from the stored TargetType so that subclasses of
                    // VideoCamera are looked up under their own type.
                    this.cameraSelectionControl.Value = key;
                    //Downcast object for different target types.
                    VideoCamera vc = DataUtilities.Downcast<VideoCamera>(ClientServerConnection.Instance.FindObject(key));
                    // A lookup that yields no VideoCamera is handled the same way as an unassigned
                    // camera.
                    if (vc == null)
                    {
                        // stored camera no longer exists, treat as none assigned
                        this.serverSelectionControl.Value = new ObjectKey(typeof(VideoServer), 0);
                        this.cameraSelectionControl.Value = new ObjectKey(typeof(VideoCamera), 0);
                        this.actionTypeComboBox.SelectedIndex = -1;
                        this.actionTypeComboBox.Enabled = false;
                    }
                    else
                    {
                    // Keeps the camera's IP address so the camera list can be filtered before the
                    // user touches the server selection.
                    _currentIPAddress = vc.IPAddress;
                    this.serverSelectionControl.Value = new ObjectKey(typeof(VideoServer), vc.ServerID);
    					
                    // Counts the combo items removed below, used to shift the stored action value
                    // onto the shortened list.
                    int subtract = 0;
                    // Action Types hard-coded, easy to accidentially
                    // introduce a bug this way, though.
                    if (_videoCameraCommand.TargetType != HdvrVideoCameraTypeName)
                    {
                        // Cameras not of the HdvrVideoCameraTypeName type lose the soft trigger
                        // item, found by comparing item texts.
                        Object softTrigger = new VideoCameraCommandComboItem(CameraActionType.SoftTrigger);
                        int index = 0;
                        foreach (object item in this.actionTypeComboBox.Items)
                        {
                            if (softTrigger.ToString().Contains(item.ToString()))
                            {
                                this.actionTypeComboBox.Items.RemoveAt(index);
                                subtract += 1;
                                // Leaves the loop straight after removing the item, so enumeration
                                // stops as soon as the collection has changed.
                                break;
                            }
                            index++;
                        }
                       
                    }
                    // Fixed cameras lose preset and pattern; index 2 is removed before index 1 so
                    // that the second position still points at preset after the first removal.
                    if (vc.CameraType == VideoCameraType.Fixed)
                    {
                        // After the soft trigger removal above, a non-HDVR fixed camera is left
                        // with only record; an HDVR fixed camera keeps record and soft trigger.
                        this.actionTypeComboBox.Items.RemoveAt(2);
                        this.actionTypeComboBox.Items.RemoveAt(1);
                        subtract += 2;
                    }
                    // Record is always the first item, so it is selected at index 0 regardless of
                    // what was removed.
                    if (_videoCameraCommand.ActionType == CameraActionType.Record)
                    {
                        this.actionTypeComboBox.SelectedIndex = 0;
                    }
                    else
                    {
                        if (_videoCameraCommand.TargetType == HdvrVideoCameraTypeName)
                        {
                            // The stored action value is reduced by the number of removed items;
                            // for an HDVR fixed camera subtract is 2, so an action value of 3
                            // selects index 1.
                            this.actionTypeComboBox.SelectedIndex = (Int32)_videoCameraCommand.ActionType - subtract;
                        }
                        else
                        {
                            // For other camera types the action value is used directly as the
                            // combo index.
                            this.actionTypeComboBox.SelectedIndex = (Int32)_videoCameraCommand.ActionType;
                        }
                    }
                    }
                }

                // The camera list shows the Name and ServerName columns.
                SelectionColumn[] videoServerSelectionColumn;
                videoServerSelectionColumn = new SelectionColumn[2];
                videoServerSelectionColumn[0] = new SelectionColumn("Name", "Name", 2, 5);
                videoServerSelectionColumn[1] = new SelectionColumn("ServerName", "ServerName", 3, 5);
                                                 
                this.cameraSelectionControl.SelectionColumns = videoServerSelectionColumn;

                {
                    // Splits the stored totals back into minutes and seconds, for example 150
                    // seconds gives 150 / 60 = 2 and 150 % 60 = 30; this runs for assigned and
                    // unassigned cameras alike.
                    this.preAlarmMMNUpDown.Value = _videoCameraCommand.PreAlarmTime / 60;
                    this.preAlarmSSNUpDown.Value = _videoCameraCommand.PreAlarmTime % 60; ;
                    this.postAlarmMMNUpDown.Value = _videoCameraCommand.PostAlarmTime / 60;
                    this.postAlarmSSNUpDown.Value = _videoCameraCommand.PostAlarmTime % 60;
                    this.presetNUpDown.Value = _videoCameraCommand.Preset;
                    this.patternNUpDown.Value = _videoCameraCommand.Pattern;
                }
            }
        }

        /// <summary>
        /// Called when action type is changed from combo box
        /// </summary>
        private void actionTypeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // show only the labels and texts of the selected action to avoid overlap
            String selectedCommandText = this.actionTypeComboBox.SelectedItem.ToString();
            // Uses the same text lookup as Saving, so the layout follows the action itself even
            // after Load or cameraSelectionControl_AcceptHandler has removed items and shifted
            // indices.
            int selectedIndex = 0;

            foreach (String commandText in _commandsText)
            {
                if (selectedCommandText.Equals(commandText))
                    break;
                selectedIndex++;
            }
            
            switch(selectedIndex)
            {
                // Record shows the pre- and post-alarm rows with their labels and hides preset and
                // pattern; each control gets matching Visible and Enabled values.
                case 0: // "Record Camera"                
                    this.preAlarmLabel.Visible = true;
                    this.preAlarmLabel.Enabled = true;
                    this.preAlarmMMNUpDown.Visible = true;
                    this.preAlarmMMNUpDown.Enabled = true;
                    this.timeLabel1.Visible = true;
                    this.timeLabel1.Enabled = true;
                    this.preAlarmSSNUpDown.Visible = true;
                    this.preAlarmSSNUpDown.Enabled = true;
                    this.preMMSSLabel.Visible = true;
                    this.preMMSSLabel.Enabled = true;
                    this.postAlarmLabel.Visible = true;
                    this.postAlarmLabel.Enabled = true;
                    this.postAlarmMMNUpDown.Visible = true;
                    this.postAlarmMMNUpDown.Enabled = true;
                    this.timeLabel2.Visible = true;
                    this.timeLabel2.Enabled = true;
                    this.postAlarmSSNUpDown.Visible = true;
                    this.postAlarmSSNUpDown.Enabled = true;
                    this.postMMSSLabel.Visible = true;
                    this.postMMSSLabel.Enabled = true;
                    this.presetLabel.Visible = false;
                    this.presetLabel.Enabled = false;
                    this.presetNUpDown.Visible = false;
                    this.presetNUpDown.Enabled = false;
                    this.patternLabel.Visible = false;
                    this.patternLabel.Enabled = false;
                    this.patternNUpDown.Visible = false;
                    this.patternNUpDown.Enabled = false;
                    break;
                // Preset uses the same screen position as the pre-alarm row, so the record
                // controls must be hidden for it to be readable.
                case 1: // "Camera Preset"
                    // hide record times
                    this.preAlarmLabel.Visible = false;
                    this.preAlarmLabel.Enabled = false;
                    this.preAlarmMMNUpDown.Visible = false;
                    this.preAlarmMMNUpDown.Enabled = false;
                    this.timeLabel1.Visible = false;
                    this.timeLabel1.Enabled = false;
                    this.preAlarmSSNUpDown.Visible = false;
                    this.preAlarmSSNUpDown.Enabled = false;
                    this.preMMSSLabel.Visible = false;
                    this.preMMSSLabel.Enabled = false;
                    this.postAlarmLabel.Visible = false;
                    this.postAlarmLabel.Enabled = false;
                    this.postAlarmMMNUpDown.Visible = false;
                    this.postAlarmMMNUpDown.Enabled = false;
                    this.timeLabel2.Visible = false;
                    this.timeLabel2.Enabled = false;
                    this.postAlarmSSNUpDown.Visible = false;
                    this.postAlarmSSNUpDown.Enabled = false;
                    this.postMMSSLabel.Visible = false;
                    this.postMMSSLabel.Enabled = false;
                    // show preset
                    this.presetLabel.Visible = true;
                    this.presetLabel.Enabled = true;
                    this.presetNUpDown.Visible = true;
                    this.presetNUpDown.Enabled = true;
                    this.patternLabel.Visible = false;
                    this.patternLabel.Enabled = false;
                    this.patternNUpDown.Visible = false;
                    this.patternNUpDown.Enabled = false;

                    break;

                // Pattern also sits on the pre-alarm row, so both the record and preset controls
                // are hidden.
                case 2: // "Camera Pattern"
                    // hide record times and preset
                    this.preAlarmLabel.Visible = false;
                    this.preAlarmLabel.Enabled = false;
                    this.preAlarmMMNUpDown.Visible = false;
                    this.preAlarmMMNUpDown.Enabled = false;
                    this.timeLabel1.Visible = false;
                    this.timeLabel1.Enabled = false;
                    this.preAlarmSSNUpDown.Visible = false;
                    this.preAlarmSSNUpDown.Enabled = false;
                    this.preMMSSLabel.Visible = false;
                    this.preMMSSLabel.Enabled = false;
                    this.postAlarmLabel.Visible = false;
                    this.postAlarmLabel.Enabled = false;
                    this.postAlarmMMNUpDown.Visible = false;
                    this.postAlarmMMNUpDown.Enabled = false;
                    this.timeLabel2.Visible = false;
                    this.timeLabel2.Enabled = false;
                    this.postAlarmSSNUpDown.Visible = false;
                    this.postAlarmSSNUpDown.Enabled = false;
                    this.postMMSSLabel.Visible = false;
                    this.postMMSSLabel.Enabled = false;
                    this.presetLabel.Visible = false;
                    this.presetLabel.Enabled = false;
                    this.presetNUpDown.Visible = false;
                    this.presetNUpDown.Enabled = false;
                    // show pattern
                    this.patternLabel.Visible = true;
                    this.patternLabel.Enabled = true;
                    this.patternNUpDown.Visible = true;
                    this.patternNUpDown.Enabled = true;

                    break;    
                // Soft trigger has no parameters, so every parameter control is hidden and
                // disabled.
                case 3: //"Soft Trigger"
                    // hide all
                    this.preAlarmLabel.Visible = false;
                    this.preAlarmLabel.Enabled = false;
                    this.preAlarmMMNUpDown.Visible = false;
                    this.preAlarmMMNUpDown.Enabled = false;
                    this.timeLabel1.Visible = false;
                    this.timeLabel1.Enabled = false;
                    this.preAlarmSSNUpDown.Visible = false;
                    this.preAlarmSSNUpDown.Enabled = false;
                    this.preMMSSLabel.Visible = false;
                    this.preMMSSLabel.Enabled = false;
                    this.postAlarmLabel.Visible = false;
                    this.postAlarmLabel.Enabled = false;
                    this.postAlarmMMNUpDown.Visible = false;
                    this.postAlarmMMNUpDown.Enabled = false;
                    this.timeLabel2.Visible = false;
                    this.timeLabel2.Enabled = false;
                    this.postAlarmSSNUpDown.Visible = false;
                    this.postAlarmSSNUpDown.Enabled = false;
                    this.postMMSSLabel.Visible = false;
                    this.postMMSSLabel.Enabled = false;
                    this.presetLabel.Visible = false;
                    this.presetLabel.Enabled = false;
                    this.presetNUpDown.Visible = false;
                    this.presetNUpDown.Enabled = false;
                    this.patternLabel.Visible = false;
                    this.patternLabel.Enabled = false;
                    this.patternNUpDown.Visible = false;
                    this.patternNUpDown.Enabled = false;
  
                    break;
                    
            }
        }

        /// <summary>
        /// Handles changing of the selected server, so cameras can be filtered accordingly
        /// </summary>
        private void serverSelectionControl_AcceptHandler(object sender, System.EventArgs e)
        {
            // After a server is accepted, narrows the camera list to that server's IP address and
            // clears any camera chosen earlier.
            if ((ObjectKey)this.serverSelectionControl.Value != null)
            {
                // Looks the server up by the selected key; a result that is not a VideoServer
                // counts as not found.
                VideoServer videoServer = ClientServerConnection.Instance.FindObject((ObjectKey)this.serverSelectionControl.Value, false) as VideoServer;
                if (videoServer != null)
                {
                    _currentIPAddress = videoServer.IPAddress;

                    // Camera filter arguments follow the order of the placeholders: IP address
                    // first, then Template equal to false.
                    this.cameraSelectionControl.SetCollectionArgs(new object[] { videoServer.IPAddress, false });
                    this.cameraSelectionControl.WhereClause = "IPAddress = ? AND Template = ?";
                    // Resets the camera so a camera from the previously chosen server is not kept.
                    this.cameraSelectionControl.Value = new ObjectKey(typeof(VideoCamera), 0);
                    this.cameraSelectionControl.Text = string.Empty;
                }
                else
                {
                    // server not found, clear the selections
                    this.serverSelectionControl.Value = new ObjectKey(typeof(VideoServer), 0);
                    // When the server cannot be found, both selections and their texts are
                    // cleared.
                    this.cameraSelectionControl.Value = new ObjectKey(typeof(VideoCamera), 0);
                    this.serverSelectionControl.Text = string.Empty;
                    this.cameraSelectionControl.Text = string.Empty;
                    
                }
            }
        }

        /// <summary>
        /// Handles the current selection list for server
        /// </summary>
        private bool serverSelectionControl_SelectionPressedHandler()
        {
            // Reapplies the server filter each time the list is opened and allows only a single
            // server to be picked; always returns true.
            this.serverSelectionControl.SetCollectionArgs(new object[] { false });
            this.serverSelectionControl.WhereClause = "Template = ?";
            this.serverSelectionControl.MultiSelect = false;
            this.serverSelectionControl.EnableGroupButton = false;
            return true;
        }

        /// <summary>
        /// Handles changing of the selected camera, so we can fill action types accordingly
        /// </summary>
        private void cameraSelectionControl_AcceptHandler(object sender, System.EventArgs e)
        {
            // After a camera is accepted, fills in its server when none is chosen yet and rebuilds
            // the action list from the camera's capabilities.
            if ((ObjectKey)this.cameraSelectionControl.Value != null)
            {
                VideoCamera videoCamera = ClientServerConnection.Instance.FindObject((ObjectKey)this.cameraSelectionControl.Value, false) as VideoCamera;
                if (videoCamera != null)
                {
                    //Check if server already selected, if not, select server for this camera
                    if (string.IsNullOrEmpty(this.serverSelectionControl.Text))
                    {
                        // The server is found by matching its ObjectID with the camera's ServerID.
                        VideoServer videoServer = ClientServerConnection.Instance.FindObject(typeof(VideoServer), "ObjectID = ?", new Object[] { videoCamera.ServerID }) as VideoServer;
                        if (videoServer != null)
                        {
                            this.serverSelectionControl.Value = videoServer.ObjectKey;
                        }
                    }
                    //Refill action types
                    this.actionTypeComboBox.Items.Clear();
                    this.actionTypeComboBox.Items.Add(new VideoCameraCommandComboItem(CameraActionType.Record));
                    if (VideoCameraType.DomePTZ == videoCamera.CameraType)
                    {
                        this.actionTypeComboBox.Items.Add(new VideoCameraCommandComboItem(CameraActionType.Preset));
                        this.actionTypeComboBox.Items.Add(new VideoCameraCommandComboItem(CameraActionType.Pattern));
                    }

                    if (videoCamera.ClassType.FullName == HdvrVideoCameraTypeName)
                    {
                        this.actionTypeComboBox.Items.Add(new VideoCameraCommandComboItem(CameraActionType.SoftTrigger));
                    }


                    // Record is preselected, which raises SelectedIndexChanged and shows the
                    // record fields, and the combo is enabled.
                    this.actionTypeComboBox.SelectedIndex = 0;
                    this.actionTypeComboBox.Enabled = true;
                }
                else
                {
                    // A key that does not resolve to a VideoCamera clears the camera selection and
                    // its text.
                    this.cameraSelectionControl.Value = new ObjectKey(typeof(VideoCamera), 0);
                    this.cameraSelectionControl.Text = string.Empty;
                }
            }
        }

        /// <summary>
        /// Handles the current selection list for cameras
        /// </summary>
        private bool cameraSelectionControl_SelectionPressedHandler()
        {
            // Returns false while no server text is present; otherwise sets the camera filter from
            // _currentIPAddress and returns true.
            if (string.IsNullOrEmpty(this.serverSelectionControl.Text))
            {
                return false;
            }
            // Uses the IP stored by Load or by the server accept handler rather than reading the
            // server again.
            this.cameraSelectionControl.SetCollectionArgs(new object[] { _currentIPAddress, false });
            this.cameraSelectionControl.WhereClause = "IPAddress = ? AND Template = ?";
            this.cameraSelectionControl.MultiSelect = false;
            this.cameraSelectionControl.EnableGroupButton = false;
            return true;
        }
        #endregion

    #region IClientComponentControlBuilder Implementation

        #region Public Properties

        /// <summary>
        /// Behavior, ComponentBindingSource and DataObject return null; this control offers no
        /// binding or behavior object.
        /// </summary>
        public ClientComponentFormBehavior Behavior
        {
            get { return null; }
        }

        public BindingSource ComponentBindingSource
        {
            get { return null; }
        }

        public ErrorProvider ComponentErrorProvider
        {
            // Exposes the control's own error, help and tooltip providers to the host.
            get { return this.cameraActionErrorProvider; }
        }

        public HelpProvider ComponentHelpProvider
        {
            get { return this.cameraActionHelpProvider; }
        }

        public ToolTip ComponentToolTip
        {
            get { return this.cameraActionToolTip; }
        }

        public IDataServiceObject DataObject
        {
            // Assigned values are ignored.
            set
            {
            }
            get 
            {
                return null;
            }

        }

        public string HelpNameSpace
        {
            // Resolves the help file path through Utility.GetHelpNameSpace.
            get
            { return Utility.GetHelpNameSpace("help\\MainHelp.chm"); }
        }

        public string HelpKeyWord
        {
            // Topic within the help file that HelpNameSpace points to.
            get { return "Video.chm::/Video_Camera_Action.htm"; }
        }

        #endregion
    #endregion

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Managed components are released only when disposing explicitly, not from a
            // finalizer.
            if( disposing )
            {
				if (components != null) 
				{
					components.Dispose();
				}
            }
            base.Dispose( disposing );
        }

		#region Designer Created Code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VideoCameraActionControl));
            this.actionTypeComboBox = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cameraSelectionControl = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl();
            this.videoCameraBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.label3 = new System.Windows.Forms.Label();
            this.postAlarmSSNUpDown = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown();
            this.postAlarmMMNUpDown = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown();
            this.preAlarmSSNUpDown = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown();
            this.preAlarmMMNUpDown = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown();
            this.timeLabel2 = new System.Windows.Forms.Label();
            this.timeLabel1 = new System.Windows.Forms.Label();
            this.presetNUpDown = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown();
            this.patternNUpDown = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown();
            this.patternLabel = new System.Windows.Forms.Label();
            this.presetLabel = new System.Windows.Forms.Label();
            this.postMMSSLabel = new System.Windows.Forms.Label();
            this.preMMSSLabel = new System.Windows.Forms.Label();
            this.postAlarmLabel = new System.Windows.Forms.Label();
            this.preAlarmLabel = new System.Windows.Forms.Label();
            this.videoServerBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.label2 = new System.Windows.Forms.Label();
            this.serverSelectionControl = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl();
            this.cameraActionToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.actiontabControl = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.cameraActionHelpProvider = new System.Windows.Forms.HelpProvider();
            this.cameraActionErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.videoCameraBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.postAlarmSSNUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.postAlarmMMNUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.preAlarmSSNUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.preAlarmMMNUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.presetNUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.patternNUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.videoServerBindingSource)).BeginInit();
            this.actiontabControl.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cameraActionErrorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // actionTypeComboBox
            // 
            resources.ApplyResources(this.actionTypeComboBox, "actionTypeComboBox");
            this.actionTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.actionTypeComboBox.FormattingEnabled = true;
            this.actionTypeComboBox.Name = "actionTypeComboBox";
            this.cameraActionToolTip.SetToolTip(this.actionTypeComboBox, resources.GetString("actionTypeComboBox.ToolTip"));
            this.actionTypeComboBox.SelectedIndexChanged += new System.EventHandler(this.actionTypeComboBox_SelectedIndexChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // cameraSelectionControl
            // 
            resources.ApplyResources(this.cameraSelectionControl, "cameraSelectionControl");
            this.cameraSelectionControl.MaximumSize = new System.Drawing.Size(344, 22);
            this.cameraSelectionControl.MinimumSize = new System.Drawing.Size(0, 22);
            this.cameraSelectionControl.Name = "cameraSelectionControl";
            this.cameraSelectionControl.ReadOnly = false;
            this.cameraSelectionControl.SelectionColumns = null;
            this.cameraActionToolTip.SetToolTip(this.cameraSelectionControl, resources.GetString("cameraSelectionControl.ToolTip"));
            this.cameraSelectionControl.ValidPropertyList = new string[0];
            this.cameraSelectionControl.AcceptHandler += new System.EventHandler(this.cameraSelectionControl_AcceptHandler);
            this.cameraSelectionControl.SelectionPressedHandler += new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl.SelectionControlPressed(this.cameraSelectionControl_SelectionPressedHandler);
            // 
            // videoCameraBindingSource
            // 
            this.videoCameraBindingSource.DataSource = typeof(LanneDex.CrossFire.Common.VideoObjects.VideoCamera);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // postAlarmSSNUpDown
            // 
            this.postAlarmSSNUpDown.ControlChanged = true;
            resources.ApplyResources(this.postAlarmSSNUpDown, "postAlarmSSNUpDown");
            this.postAlarmSSNUpDown.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.postAlarmSSNUpDown.Minimum = new decimal(new int[] {
            -2147483648,
            0,
            0,
            -2147483648});
            this.postAlarmSSNUpDown.Name = "postAlarmSSNUpDown";
            this.cameraActionToolTip.SetToolTip(this.postAlarmSSNUpDown, resources.GetString("postAlarmSSNUpDown.ToolTip"));
            // 
            // postAlarmMMNUpDown
            // 
            this.postAlarmMMNUpDown.ControlChanged = true;
            resources.ApplyResources(this.postAlarmMMNUpDown, "postAlarmMMNUpDown");
            this.postAlarmMMNUpDown.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.postAlarmMMNUpDown.Minimum = new decimal(new int[] {
            -2147483648,
            0,
            0,
            -2147483648});
            this.postAlarmMMNUpDown.Name = "postAlarmMMNUpDown";
            this.cameraActionToolTip.SetToolTip(this.postAlarmMMNUpDown, resources.GetString("postAlarmMMNUpDown.ToolTip"));
            // 
            // preAlarmSSNUpDown
            // 
            this.preAlarmSSNUpDown.ControlChanged = true;
            resources.ApplyResources(this.preAlarmSSNUpDown, "preAlarmSSNUpDown");
            this.preAlarmSSNUpDown.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.preAlarmSSNUpDown.Minimum = new decimal(new int[] {
            -2147483648,
            0,
            0,
            -2147483648});
            this.preAlarmSSNUpDown.Name = "preAlarmSSNUpDown";
            this.cameraActionToolTip.SetToolTip(this.preAlarmSSNUpDown, resources.GetString("preAlarmSSNUpDown.ToolTip"));
            // 
            // preAlarmMMNUpDown
            // 
            this.preAlarmMMNUpDown.ControlChanged = true;
            resources.ApplyResources(this.preAlarmMMNUpDown, "preAlarmMMNUpDown");
            this.preAlarmMMNUpDown.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.preAlarmMMNUpDown.Minimum = new decimal(new int[] {
            -2147483648,
            0,
            0,
            -2147483648});
            this.preAlarmMMNUpDown.Name = "preAlarmMMNUpDown";
            this.cameraActionToolTip.SetToolTip(this.preAlarmMMNUpDown, resources.GetString("preAlarmMMNUpDown.ToolTip"));
            // 
            // timeLabel2
            // 
            resources.ApplyResources(this.timeLabel2, "timeLabel2");
            this.timeLabel2.Name = "timeLabel2";
            // 
            // timeLabel1
            // 
            resources.ApplyResources(this.timeLabel1, "timeLabel1");
            this.timeLabel1.Name = "timeLabel1";
            // 
            // presetNUpDown
            // 
            this.presetNUpDown.ControlChanged = true;
            resources.ApplyResources(this.presetNUpDown, "presetNUpDown");
            this.presetNUpDown.Maximum = new decimal(new int[] {
            96,
            0,
            0,
            0});
            this.presetNUpDown.Minimum = new decimal(new int[] {
            -2147483648,
            0,
            0,
            -2147483648});
            this.presetNUpDown.Name = "presetNUpDown";
            this.cameraActionToolTip.SetToolTip(this.presetNUpDown, resources.GetString("presetNUpDown.ToolTip"));
            // 
            // patternNUpDown
            // 
            this.patternNUpDown.ControlChanged = true;
            resources.ApplyResources(this.patternNUpDown, "patternNUpDown");
            this.patternNUpDown.Maximum = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.patternNUpDown.Minimum = new decimal(new int[] {
            -2147483648,
            0,
            0,
            -2147483648});
            this.patternNUpDown.Name = "patternNUpDown";
            this.cameraActionToolTip.SetToolTip(this.patternNUpDown, resources.GetString("patternNUpDown.ToolTip"));
            // 
            // patternLabel
            // 
            resources.ApplyResources(this.patternLabel, "patternLabel");
            this.patternLabel.Name = "patternLabel";
            // 
            // presetLabel
            // 
            resources.ApplyResources(this.presetLabel, "presetLabel");
            this.presetLabel.Name = "presetLabel";
            // 
            // postMMSSLabel
            // 
            resources.ApplyResources(this.postMMSSLabel, "postMMSSLabel");
            this.postMMSSLabel.Name = "postMMSSLabel";
            // 
            // preMMSSLabel
            // 
            resources.ApplyResources(this.preMMSSLabel, "preMMSSLabel");
            this.preMMSSLabel.Name = "preMMSSLabel";
            // 
            // postAlarmLabel
            // 
            resources.ApplyResources(this.postAlarmLabel, "postAlarmLabel");
            this.postAlarmLabel.Name = "postAlarmLabel";
            // 
            // preAlarmLabel
            // 
            resources.ApplyResources(this.preAlarmLabel, "preAlarmLabel");
            this.preAlarmLabel.Name = "preAlarmLabel";
            // 
            // videoServerBindingSource
            // 
            this.videoServerBindingSource.DataSource = typeof(LanneDex.CrossFire.Common.VideoObjects.VideoServer);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // serverSelectionControl
            // 
            resources.ApplyResources(this.serverSelectionControl, "serverSelectionControl");
            this.serverSelectionControl.MaximumSize = new System.Drawing.Size(344, 22);
            this.serverSelectionControl.MinimumSize = new System.Drawing.Size(0, 22);
            this.serverSelectionControl.Name = "serverSelectionControl";
            this.serverSelectionControl.ReadOnly = false;
            this.serverSelectionControl.SelectionColumns = null;
            this.cameraActionToolTip.SetToolTip(this.serverSelectionControl, resources.GetString("serverSelectionControl.ToolTip"));
            this.serverSelectionControl.ValidPropertyList = new string[0];
            this.serverSelectionControl.AcceptHandler += new System.EventHandler(this.serverSelectionControl_AcceptHandler);
            this.serverSelectionControl.SelectionPressedHandler += new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl.SelectionControlPressed(this.serverSelectionControl_SelectionPressedHandler);
            // 
            // actiontabControl
            // 
            this.actiontabControl.Controls.Add(this.tabPage1);
            this.actiontabControl.Controls.Add(this.tabPage2);
            resources.ApplyResources(this.actiontabControl, "actiontabControl");
            this.actiontabControl.Name = "actiontabControl";
            this.actiontabControl.SelectedIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.cameraSelectionControl);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Controls.Add(this.serverSelectionControl);
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.postAlarmSSNUpDown);
            this.tabPage2.Controls.Add(this.actionTypeComboBox);
            this.tabPage2.Controls.Add(this.postAlarmMMNUpDown);
            this.tabPage2.Controls.Add(this.label1);
            this.tabPage2.Controls.Add(this.preAlarmSSNUpDown);
            this.tabPage2.Controls.Add(this.preAlarmLabel);
            this.tabPage2.Controls.Add(this.preAlarmMMNUpDown);
            this.tabPage2.Controls.Add(this.postAlarmLabel);
            this.tabPage2.Controls.Add(this.timeLabel2);
            this.tabPage2.Controls.Add(this.preMMSSLabel);
            this.tabPage2.Controls.Add(this.timeLabel1);
            this.tabPage2.Controls.Add(this.postMMSSLabel);
            this.tabPage2.Controls.Add(this.presetNUpDown);
            this.tabPage2.Controls.Add(this.presetLabel);
            this.tabPage2.Controls.Add(this.patternNUpDown);
            this.tabPage2.Controls.Add(this.patternLabel);
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // cameraActionErrorProvider
            // 
            this.cameraActionErrorProvider.ContainerControl = this;
            // 
            // VideoCameraActionControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.actiontabControl);
            this.Name = "VideoCameraActionControl";
            ((System.ComponentModel.ISupportInitialize)(this.videoCameraBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.postAlarmSSNUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.postAlarmMMNUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.preAlarmSSNUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.preAlarmMMNUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.presetNUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.patternNUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.videoServerBindingSource)).EndInit();
            this.actiontabControl.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cameraActionErrorProvider)).EndInit();
            this.ResumeLayout(false);
        }   

        /// <summary>
        /// Holds VideoCameraCommandComboItem objects; its contents change in Load and in
        /// cameraSelectionControl_AcceptHandler, so item positions depend on the selected camera.
        /// </summary>
        private System.Windows.Forms.ComboBox actionTypeComboBox;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Its Value is read as an ObjectKey whose first value is the camera ID and whose ClassType
        /// gives TargetType.
        /// </summary>
        private SelectionControl cameraSelectionControl;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label postAlarmLabel;
        private System.Windows.Forms.Label preAlarmLabel;
        /// <summary>
        /// Preset and pattern spinners share the pre-alarm row's position after Load.
        /// </summary>
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown presetNUpDown;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown patternNUpDown;
        private System.Windows.Forms.Label patternLabel;
        private System.Windows.Forms.Label presetLabel;
        private System.Windows.Forms.Label postMMSSLabel;
        private System.Windows.Forms.Label preMMSSLabel;
        private System.Windows.Forms.Label timeLabel2;
        private System.Windows.Forms.Label timeLabel1;
        /// <summary>
        /// Minute and second spinners that VideoCameraCommand combines into one time in seconds.
        /// </summary>
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown preAlarmMMNUpDown;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown preAlarmSSNUpDown;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown postAlarmSSNUpDown;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown postAlarmMMNUpDown;
        private System.Windows.Forms.BindingSource videoServerBindingSource;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Its Value is read as an ObjectKey whose first value becomes ServerObjectID, and its Text
        /// feeds SoftTriggerDetail and the empty-selection checks.
        /// </summary>
        private SelectionControl serverSelectionControl;
        private System.Windows.Forms.BindingSource videoCameraBindingSource;
        /// <summary>
        /// Shared tooltip instance given to every input control in InitializeComponent and returned
        /// through ComponentToolTip.
        /// </summary>
        private System.Windows.Forms.ToolTip cameraActionToolTip;
        private System.Windows.Forms.TabControl actiontabControl;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private HelpProvider cameraActionHelpProvider;
        /// <summary>
        /// Bound to this control as its container and exposed through ComponentErrorProvider.
        /// </summary>
        private ErrorProvider cameraActionErrorProvider;
        #endregion
    }
}
