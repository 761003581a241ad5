/*
 * A controller edit form for the video variant, built on the iSTAR edit control. On load it hides
 * serial, input, high-availability and onboard-Ethernet parts of the layout and moves the
 * remaining group boxes up to close the gaps. It also attaches a hover tooltip to the MAC address
 * box. For a new controller it clears the MAC address and reads the CertificateStrength system
 * variable. When that value is 1, it shows a stop message and disposes the hosting form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using LanneDex.NextGen.Client.ClientComponents.Properties;
using LanneDex.NextGen.Common.SecurityObjects;

using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Client.Core;

namespace LanneDex.NextGen.Client.ClientComponents.IStarController
{
    [System.CLSCompliant(false)]
    public class iSTARVideoEditControl : iSTARUltraEditControl
    {
        #region Constructors

        /// <summary>
        /// Instantiates the control
        /// </summary>
        public iSTARVideoEditControl()
        {
            InitializeComponent();
            // When DesignMode reports true, the Load handler is never attached, so none of the
            // layout changes or checks run in the designer.
            if (DesignMode)
            {
                return;
            }

            Load += new EventHandler(iSTARVideoEditControl_Load);
        }

        private void iSTARVideoEditControl_Load(object sender, EventArgs e)
        {
            _lblRMLCDMsg.Hide();
            _selectionControlReaderMessages.Hide();
            // The time zone label and selector take over the slot left by the hidden
            // reader-message controls, and the controller group shrinks by that selector's height.
            _labelTimeZone.Top = _lblRMLCDMsg.Top;
            _selectionTimeZone.Top = _selectionControlReaderMessages.Top;
            _groupBoxController.Height = _groupBoxController.Height - _selectionControlReaderMessages.Height;
            _groupBoxOnboardEthernet1.Hide();
            groupBoxSupportHA.Hide();
            // Each group box is placed 5 pixels below the Bottom of the one before it, so this
            // order matters; moving a line earlier would position a box against a stale Bottom.
            groupBoxSuppressPower.Top = _groupBoxController.Bottom + 5;
            _groupBoxClusterInfo.Top = groupBoxSuppressPower.Bottom + 5;
            _groupBoxConditionalAccess.Top = _groupBoxClusterInfo.Bottom + 5;
            _groupBoxFastDownload.Top = _groupBoxConditionalAccess.Bottom + 5;
            _textBoxMacAddress.MouseHover += new EventHandler(_textBoxMacAddress_MouseHover);
            _tabControl.Controls.Remove(_COM1Page);
            _tabControl.Controls.Remove(_COM2Page);
            _tabControl.Controls.Remove(_inputTabPage);
            _tabControl.Controls.Remove(tabPageHA);
            // Only new controllers are reset and checked; existing ones keep their stored MAC
            // address.
            if (_controller.State == ObjectState.New)
            {
                _controller.MACAddress = String.Empty;
                _textBoxMacAddress.Text = String.Empty;
                int certificateStrength = CCureSystemVariables.GetSystemVariableInt("IStarDriver", "CertificateStrength", "System Variables", 0, 
                    "EncryptionInfo");
                // Closing the form needs Parent to be a FormTemplate, because the explicit cast
                // throws for any other parent.
                if (certificateStrength == 1)
                {
                    MessageBox.Show(Resources.NoIstarVideoWithEcc, Resources.EncryptionOptionVideoInvalid, 
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
                    ((FormTemplate)this.Parent).Dispose();
                }
            }
        }

        /// <summary>
        /// The tooltip text is assigned on each hover of the MAC box.
        /// </summary>
        private void _textBoxMacAddress_MouseHover(object sender, EventArgs e)
        {
            this._IStarToolTip.SetToolTip(this._textBoxMacAddress, LanneDex.NextGen.Client.ClientComponents.Properties.Resources.iSTARVideoMacAddressToolTip);
        }

        #endregion

        protected override string BaseMacAddress
        {
            get { return ""; }
        }

        protected override String BadMacAddressErrorString
        {
            // Replaces the base class's message for a rejected MAC address with the non-iSTAR
            // wording.
            get { return LanneDex.NextGen.Client.ClientComponents.Properties.Resources.WrongMACAddressNoniSTAR; }
        }

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The components container is released only when disposing is true; base disposal always
        /// follows.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
