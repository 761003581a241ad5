/*
 * Shows a topmost dialog that either displays a message for the user or, when no message is set,
 * checks whether a video unit answers at the configured address and port and closes itself with OK
 * or Cancel. Callers must set the properties before showing the form, because the Load handler
 * reads them once. A private lock object keeps the ActiveX control from being disposed while a
 * check is running.
 */
namespace LanneDex.NextGen.Client.ClientComponents.Video {
    using AxINTELLEXAPILib;
    using System;
    using System.Windows.Forms;

    public partial class VideoServerMessageForm : Form {
        private string _ipAddress;
        private int _commPort;
        private int _timeOut;
        private bool _okbutton;
        private string _messageString = string.Empty;

        private Object VELNERIORemoteAxLock = new Object();

        public VideoServerMessageForm() {
            this.InitializeComponent();
        }

        public string MessageString {
            get { return this._messageString; }
            set { this._messageString = value; }
        }

        public string IPAddressString {
            get { return this._ipAddress; }
            set { this._ipAddress = value; }
        }

        public int CommPort {
            get { return this._commPort; }
            set { this._commPort = value; }
        }

        public bool OkButton {
            get { return this._okbutton; }
            set { this._okbutton = value; }
        }

        public int TimeOut {
            get { return this._timeOut; }
            set { this._timeOut = value; }
        }

        /// <summary>
        /// There are three paths. If OkButton is true, the message is shown and the form waits for
        /// the button. Otherwise, a non-empty message is shown with no button and the form stays
        /// open. Otherwise, the unit check runs and the form closes at once.
        /// </summary>
        private void VideoServerMessageForm_Load(object sender, EventArgs e) {
            if (this._okbutton) {
                this.messageLabel.Text = this._messageString;
                this.okButton.Enabled = true;
                this.okButton.Visible = true;
                return;
            }
            this.okButton.Enabled = false;
            this.okButton.Visible = false;

            int unitPresent = -1;

            if (this._messageString != null && this._messageString != string.Empty) {
                this.messageLabel.Text = this._messageString;
                return;
            } else {
                try {
                    lock (this.VELNERIORemoteAxLock) {
                        // TimeOut is in seconds and is converted to milliseconds here, so 5
                        // becomes 5000.
                        unitPresent = this.VELNERIORemoteAx.IsUnitPresent(this._ipAddress, 3, this._commPort, this._timeOut * 1000);
                    }
                } catch (System.Runtime.InteropServices.COMException) {
                    // A COM failure counts as no unit found, so the result is Cancel.
                    unitPresent = -1;
                }
            }
            // Only a positive result gives OK. Zero or any negative value gives Cancel.
            if (unitPresent <= 0) {
                this.DialogResult = DialogResult.Cancel;
            } else {
                this.DialogResult = DialogResult.OK;
            }
            this.Close();
        }

        private void messageLabel_TextChanged(object sender, EventArgs e) {
        }

        private void okButton_Click(object sender, EventArgs e) {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        protected override void Dispose(bool disposing) {
            if (disposing && this.components != null) {
                // Uses the same lock as the unit check, so the control is not disposed in the
                // middle of a call.
                lock (this.VELNERIORemoteAxLock) {
                    if (this.VELNERIORemoteAx != null) {
                        this.VELNERIORemoteAx.Dispose();
                        this.VELNERIORemoteAx = null;
                    }
                }
                this.components.Dispose();                
            }
            base.Dispose(disposing);
        }
    }
}
