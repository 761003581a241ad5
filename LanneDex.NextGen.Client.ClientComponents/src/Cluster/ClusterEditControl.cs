/*
 * Validates and prepares the communication setup of a cluster being edited: its encryption level,
 * its primary and secondary controllers, the adapter each comm method uses, and whether its
 * controllers share one IP address family. Each validator first clears the error text it owns,
 * then checks _cluster, the _commMethod fields, the chosen controllers and the combo boxes. On
 * failure it sets an error text, usually switches TabControl to the page holding the field, and
 * returns false. The reset methods rebuild the comm-method dropdowns from the primary controller's
 * type and set each method's ConnectionType. The secondary reset reads comboMethod1st's selection,
 * which the primary reset sets, and SaveCommMethodValues copies the numeric timing boxes into the
 * three comm methods.
 */
namespace LanneDex.NextGen.Client.ClientComponents.Cluster
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;
    using System.Security;
    using System.Windows.Forms;
    using LanneDex.CrossFire.Client.ClientComponents;
    using LanneDex.CrossFire.Client.ClientComponentsFramework;
    using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
    using LanneDex.CrossFire.Client.Core;
    using LanneDex.CrossFire.Common.ClientInterfaceLayer;
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.EventServer;
    using LanneDex.CrossFire.Common.ObjectDefinitions;
    using LanneDex.CrossFire.Common.Objects;
    using LanneDex.NextGen.Common.SecurityObjectDefinitions;
    using LanneDex.NextGen.Common.SecurityObjects;
    using Resources = LanneDex.NextGen.Client.ClientComponents.Properties.Resources;

    /// <summary>
    /// Edit control for the Cluster user interface
    /// </summary>
    public partial class ClusterEditControl : UserControl, IClientComponentControlBuilder, IClientComponentControlEvents, ISupportedCommonTabs
    {
        /// <summary>
        /// Validates the FIPS Mode for the cluster.
        /// </summary>
        /// <returns>True if valid; false otherwise.</returns>
        private bool ValidateFipsMode()
        {                      
            // A NonFIPS cluster skips the FIPS radio checks entirely: the radio is forced to
            // non-FIPS and the level becomes NoneMode.
            if (this._cluster.EncryptionSetting == EncryptionSettingValue.NonFIPS)
            {
                radioNonFIPS.Checked = true;
                this._cluster.FipsMode = EncryptionLevel.NoneMode;
            }
            else
            {
                // The FIPS radio's CheckedChanged handler is called directly with null arguments,
                // and its outcome is read back from the error text that radioFIPS's error provider
                // holds afterwards.
                this.radioFIPS_CheckedChanged(null, null);
                // Any non-empty error text on radioFIPS fails validation at once, before FipsMode
                // is set by the steps below.
                if (radioFIPS.FormErrorProvider.GetError(radioFIPS) != string.Empty)
                {
                    return false;
                }
            }

            // For an enabled IstarEx cluster the encryption level follows the FIPS radio: checked
            // gives FipsMode, unchecked gives NonFipsMode.
            if (this._enabledCheckBox.Checked && this._cluster.ControllerType == ControllerTypes.IstarEx)
            {
                this._cluster.FipsMode = radioFIPS.Checked == true ? EncryptionLevel.FipsMode : EncryptionLevel.NonFipsMode;

                // The secondary controller's second address is reset only when both comm methods
                // name real, different controllers. For example, IDs 5 and 7 qualify, while 5 and
                // 5, or 5 and 0, do not.
                if (this._commMethod1.ControllerID > 0 && this._commMethod2.ControllerID > 0 &&
                    this._commMethod1.ControllerID != this._commMethod2.ControllerID)
                {
                    // Comm method 1's controller is looked up through the shared client
                    // connection. The as-cast leaves null when the found object is not an
                    // iStarController, and the update is then skipped.
                    iStarController controller = ClientServerConnection.Instance.FindObject(typeof(iStarController), this._commMethod1.ControllerID, false) as iStarController;

                    if (controller != null)
                    {
                        // UpdateFromCluster is raised only around the persist call and lowered
                        // right after it. DHCP on the second interface is turned off and
                        // IPAddress2 is emptied before the controller is saved.
                        controller.UpdateFromCluster = true;
                        controller.UseDHCP2 = false;
                        controller.IPAddress2 = string.Empty;
                        ClientServerConnection.Instance.PersistObject(controller, null);                        
                        controller.UpdateFromCluster = false;
                    }
                }
            }

            // In mixed mode the level follows the FIPS radio whatever the controller type or
            // enabled state. For an enabled IstarEx cluster this repeats the assignment above with
            // the same result.
            if (this._cluster.EncryptionSetting == EncryptionSettingValue.MixedMode)
            {
                this._cluster.FipsMode = radioFIPS.Checked == true ? EncryptionLevel.FipsMode : EncryptionLevel.NonFipsMode;
            }

            // Reaching this point means no FIPS error was found; a NonFIPS cluster always reaches
            // it.
            return true;
        }

        /// <summary>
        /// Validates if the comm method configuration is in proper state.
        /// </summary>
        /// <returns>Returns true if valid; false otherwise.</returns>
        private bool ValidateCommMethodConfiguration()
        {
            // Controller presence and online checks run only for an enabled cluster. A disabled
            // cluster goes straight to the duplicate-method check below.
            if (this._enabledCheckBox.Checked)
            {
                if (this.comboPrimary.FormErrorProvider != null)
                {
                    // The old error is cleared first, so a check that now passes leaves no stale
                    // message on comboPrimary.
                    this.comboPrimary.FormErrorProvider.SetError(comboPrimary, string.Empty);
                }

                // ControllerID 0 means no primary was chosen. This error is placed on the enabled
                // checkbox rather than on the combo, and the tab is not switched.
                if (this._commMethod1.ControllerID == 0)
                {
                    if (this.comboPrimary.FormErrorProvider != null)
                    {
                        this.comboPrimary.FormErrorProvider.SetError(this._enabledCheckBox, Properties.Resources.ClusterMissPrimaryController);
                    }

                    return false;
                }
                else if (!this.ValidateControllerOnline(this._commMethod1.ControllerID))
                {
                    this.TabControl.SelectedTab = this.CommunicationsPage;

                    if (this.comboPrimary.FormErrorProvider != null)
                    {
                        this.comboPrimary.FormErrorProvider.SetError(this.comboPrimary, Properties.Resources.ClusterPrimaryOffline);
                    }

                    return false;
                }

                if (this.comboSecondary.FormErrorProvider != null)
                {
                    this.comboSecondary.FormErrorProvider.SetError(comboSecondary, string.Empty);
                }

                // The secondary is optional: its online state is checked only when its ID is above
                // zero.
                if (this._commMethod2.ControllerID > 0 && !this.ValidateControllerOnline(this._commMethod2.ControllerID))
                {
                    this.TabControl.SelectedTab = this.CommunicationsPage;

                    if (this.comboSecondary.FormErrorProvider != null)
                    {
                        this.comboSecondary.FormErrorProvider.SetError(this.comboSecondary, Properties.Resources.ClusterSecondaryOffline);
                    }

                    return false;
                }
            }

            if (this.comboMethod1st.FormErrorProvider != null)
            {
                this.comboMethod1st.FormErrorProvider.SetError(comboMethod1st, string.Empty);
            }

            // Both methods on the same controller with the same method text are rejected unless
            // the primary is Ultra or UltraEx. For example, IDs 12 and 12 with "Onboard Ethernet"
            // twice fails on an IstarPro but passes on an Ultra.
            if (this._commMethod1.ControllerID > 0 && this._commMethod2.ControllerID > 0 &&
                this._commMethod1.ControllerID == this._commMethod2.ControllerID &&
                this.comboMethod1st.Text == this.comboMethod2nd.Text &&
                this._primaryController.ControllerType != ControllerTypes.Ultra &&
                this._primaryController.ControllerType != ControllerTypes.UltraEx)
            {
                this.TabControl.SelectedTab = this.CommunicationsPage;

                if (this.comboMethod1st.FormErrorProvider != null)
                {
                    this.comboMethod1st.FormErrorProvider.SetError(this.comboMethod1st, Properties.Resources.ClusterDifferentPro);
                }

                return false;
            }

            return true;
        }

        /// <summary>
        /// Validates the selections of the adapter configuration combo box.
        /// </summary>
        /// <returns>Returns true if valid; false otherwise.</returns>
        private bool ValidateAdapterSelectionComboBoxes()
        {
            // Both method combos are cleared first, because later branches may set an error on
            // either of them.
            if (this.comboMethod2nd.FormErrorProvider != null)
            {
                this.comboMethod2nd.FormErrorProvider.SetError(comboMethod2nd, string.Empty);
            }

            if (this.comboMethod1st.FormErrorProvider != null)
            {
                this.comboMethod1st.FormErrorProvider.SetError(comboMethod1st, string.Empty);
            }

            // Ultra types use their own check and return early. The secondary handling below is
            // skipped, so _commMethod2.ControllerID is not updated on that path.
            if (this._primaryController.ControllerType == ControllerTypes.Ultra || this._primaryController.ControllerType == ControllerTypes.UltraEx)
            {
                return this.ValidateAdapterSelectionForUltra();
            }
            else
            {
                // The None text means no secondary. Otherwise the selected item becomes the
                // secondary and its ObjectID is copied into comm method 2, unless it is the dummy
                // entry or not an iStarController; in that case ControllerID keeps its old value.
                if (Resources.None != comboSecondary.Text)
                {
                    _secondaryController = comboSecondary.SelectedItem as iStarController;
                    if (_secondaryController != null && !_secondaryController.Equals(_dummyController)) 
                    {
                        _commMethod2.ControllerID = _secondaryController.ObjectID;
                    }
                }
                else
                {
                    // With no secondary, comm method 2 loses its controller. Choosing PCMCIA
                    // Ethernet as the second method is then an error.
                    this._commMethod2.ControllerID = 0;
                    if (comboMethod2nd.Text == Resources.PCMCIAEthernet)
                    {
                        if (this.comboMethod2nd.FormErrorProvider != null)
                        {
                            this.comboMethod2nd.FormErrorProvider.SetError(comboMethod2nd, Resources.SecondaryPCMCIAEthernet);
                        }

                        this.TabControl.SelectedTab = this.CommunicationsPage;

                        return false;
                    }
                }

                // Adapter rules for the primary apply only when a real primary, not the dummy
                // placeholder, is selected.
                if (this._primaryController != null && !this._primaryController.Equals(this._dummyController))
                {
                    // A primary flagged PrimaryEthernet must use PCMCIA Ethernet as its first
                    // method; any other first method fails.
                    if (this._primaryController.PrimaryEthernet && comboMethod1st.Text.Equals(Resources.PCMCIAEthernet) == false)
                    {
                        if (this.comboMethod1st.FormErrorProvider != null)
                        {
                            this.comboMethod1st.FormErrorProvider.SetError(this.comboMethod1st, Resources.PCMICIAEthernetConfigured);
                        }

                        this.TabControl.SelectedTab = this.CommunicationsPage;
                        return false;
                    }

                    // Choosing PCMCIA Ethernet requires the primary to have both PCMCIAInstalled
                    // and PrimaryEthernet set. Missing either one fails.
                    if (this.comboMethod1st.Text.Equals(Resources.PCMCIAEthernet))
                    {
                        if (this._primaryController.PCMCIAInstalled == false || this._primaryController.PrimaryEthernet == false)
                        {
                            if (this.comboMethod1st.FormErrorProvider != null)
                            {
                                this.comboMethod1st.FormErrorProvider.SetError(this.comboMethod1st, Resources.PCMCIAEthernetSelected);
                            }

                            this.TabControl.SelectedTab = this.CommunicationsPage;

                            return false;
                        }
                    }
                }

                // _secondaryController is assigned only in the non-None branch above. When
                // comboSecondary shows None, it holds whatever an earlier assignment left.
                if (this._secondaryController != null && !this._secondaryController.Equals(this._dummyController))
                {
                    if (this._secondaryController.PCMCIAInstalled == false && this.comboMethod2nd.Text.Equals(Resources.PCMCIAEthernet))
                    {
                        if (this.comboMethod2nd.FormErrorProvider != null)
                        {
                            this.comboMethod2nd.FormErrorProvider.SetError(this.comboMethod2nd, Resources.PCMCIAEthernetSelected);
                        }

                        this.TabControl.SelectedTab = this.CommunicationsPage;

                        return false;
                    }

                    // A real secondary needs a second method. Empty text fails, and None fails
                    // unless the first method is Dialup. For example, first Dialup with second
                    // None passes, while first Onboard Ethernet with second None fails.
                    if (string.IsNullOrEmpty(this.comboMethod2nd.Text) ||
                        (string.Compare(Resources.None, this.comboMethod2nd.Text) == 0 && !this.comboMethod1st.Text.Equals(Resources.Dialup)))
                    {
                        this.comboMethod2nd.FormErrorProvider.SetError(this.comboMethod2nd, Resources.WrongMethodOfComm);

                        this.TabControl.SelectedTab = this.CommunicationsPage;

                        return false;
                    }
                }

                return true;
            }
        }

        /// <summary>
        /// Validates the ethernet adapter selection for ultra controller types.
        /// </summary>
        /// <returns>True if the ethernet adapter selection is valid; false otherwise.</returns>
        private bool ValidateAdapterSelectionForUltra()
        {
            // Both halves of this condition require the first method's text to differ from Onboard
            // Ethernet, so together they fail any first method other than Onboard Ethernet,
            // whatever PrimaryEthernet holds.
            if (!this._primaryController.PrimaryEthernet && !this.comboMethod1st.Text.Equals(Resources.OnboardEthernet) ||
                this._primaryController.PrimaryEthernet && !this.comboMethod1st.Text.Equals(Resources.OnboardEthernet))
            {
                if (this.comboMethod1st.FormErrorProvider != null)
                {
                    this.comboMethod1st.FormErrorProvider.SetError(this.comboMethod1st, Resources.WrongMethodOfComm);
                }

                this.TabControl.SelectedTab = this.CommunicationsPage;

                return false;
            }

            return true;
        }

        /// <summary>
        /// Saves the values of the comm methods when updating tabs.
        /// </summary>
        private void SaveCommMethodValues()
        {
            // For a new cluster, each comm method is first passed to SetCommMethodField with its
            // index 0, 1 or 2 and the current name text. The numeric values are copied after that.
            if (this._cluster.State == ObjectState.New)
            {
                SetCommMethodField(this._commMethod0, 0, this._nameTextBox.Text);
                SetCommMethodField(this._commMethod1, 1, this._nameTextBox.Text);
                SetCommMethodField(this._commMethod2, 2, this._nameTextBox.Text);
            }

            // Each comm method is null-checked before its fields are written, so a missing method
            // is skipped.
            if (this._commMethod0 != null)
            {
                // Comm method 0 always takes all four timing values from its own boxes. Casting
                // the decimal Value to long or int drops any fractional part.
                this._commMethod0.FailedConnectAttemptInterval = (long)this.numericReconnect0.Value;
                this._commMethod0.ConnectFailAttempts = (int)this.numericFailAttempt0.Value;
                this._commMethod0.ConnectAttemptInterval = (long)this.numericConnectAttempt0.Value;
                this._commMethod0.SilenceEqualsCommFailInterval = (long)this.numericDeclareFail0.Value;
            }

            if (this._commMethod1 != null)
            {
                // A non-dialup method takes four timing values from its own boxes. A dialup method
                // takes only its fail-attempt count, from the single dial-up box that methods 1
                // and 2 both read.
                if (this._commMethod1.ConnectionType != ConnectionTypes.Dialup)
                {
                    this._commMethod1.FailedConnectAttemptInterval = (long)this.numericReconnect1st.Value;
                    this._commMethod1.ConnectFailAttempts = (int)this.numericFailAttempt1st.Value;
                    this._commMethod1.ConnectAttemptInterval = (long)this.numericConnectAttempt1st.Value;
                    this._commMethod1.SilenceEqualsCommFailInterval = (long)this.numericDeclareFail1st.Value;
                }
                else if (this._commMethod1.ConnectionType == ConnectionTypes.Dialup)
                {
                    this._commMethod1.ConnectFailAttempts = (long)this.numericUpDownDialupConnectFailAttempts.Value;
                }
            }

            if (this._commMethod2 != null)
            {
                if (this._commMethod2.ConnectionType != ConnectionTypes.Dialup)
                {
                    this._commMethod2.FailedConnectAttemptInterval = (long)this.numericReconnect2nd.Value;
                    this._commMethod2.ConnectFailAttempts = (int)this.numericFailAttempt2nd.Value;
                    this._commMethod2.ConnectAttemptInterval = (long)this.numericConnectAttempt2nd.Value;
                    this._commMethod2.SilenceEqualsCommFailInterval = (long)this.numericDeclareFail2nd.Value;

                    // When neither method 1 nor method 2 is dialup, every Dialup object in the
                    // cluster's container is marked for deletion.
                    if (this._commMethod1.ConnectionType != ConnectionTypes.Dialup)
                    {
                        foreach (DataServiceObject dataServiceObject in this._cluster.Container) 
                        {
                            // Objects already marked are left alone, so running the save again
                            // changes nothing further.
                            if (dataServiceObject is Dialup && dataServiceObject.MarkForDeletion == false)
                            {
                                dataServiceObject.MarkForDeletion = true;
                            }
                        }
                    }
                }
                else if (this._commMethod2.ConnectionType == ConnectionTypes.Dialup)
                {
                    this._commMethod2.ConnectFailAttempts = (long)this.numericUpDownDialupConnectFailAttempts.Value;
                }
            }
        }

        /// <summary>
        /// Validates the cluster consistent IP address family i.e. Ipv4 VS Ipv6.
        /// </summary>
        /// <returns>Returns true if valid; false otherwise.</returns>
        private bool ValidateClusterConsistentIPAddressFamily()
        {      
            // With zero or one controller listed, the families cannot differ.
            if (listViewControllers.Items.Count <= 1)
            {
                return true;
            }

            IPAddressFamily controllerFamily = IPAddressFamily.Undefined;
            bool isFirstController = true;

            foreach (ListViewItem item in listViewControllers.Items)
            {
                // Items whose Tag is not an IiStarController are skipped and do not set the
                // reference family.
                IiStarController crtControl = item.Tag as IiStarController;

                if (crtControl != null)
                {
                    // Any mode other than IPV6 counts as IPV4, so Undefined groups with IPv4. For
                    // example, IPV6 and Undefined mismatch, while IPV4 and Undefined match.
                    IPAddressFamily currentFamily = (crtControl.CommunicationMode == IPAddressFamily.IPV6) ? 
                                                      IPAddressFamily.IPV6 : 
                                                      IPAddressFamily.IPV4;

                    // The first usable controller sets the family that every later controller must
                    // match.
                    if (isFirstController == true)
                    {
                        controllerFamily = currentFamily;
                        isFirstController = false;
                    }
                    else if (controllerFamily != currentFamily)
                    {
                        // This validator shows a modal error box instead of using an error
                        // provider, and it stops at the first mismatch.
                        string mismatchedFamiliesMessage = string.Format(CultureInfo.CurrentCulture, Properties.Resources.MismatchedClusterIPAddressFamilies);
                        MessageBox.Show(this, mismatchedFamiliesMessage, Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Validates the prospective cluster's controllers' encryption setting.
        /// </summary>
        /// <returns>Returns true if the prospective cluster has encryption setting; false otherwise.</returns>
        private bool ValidateEncryptionSetting()
        {
            // An Error encryption setting is flagged on the controller-type combo, and the General
            // page is brought to the front.
            if (this._cluster.EncryptionSetting == EncryptionSettingValue.Error)
            {
                comboBoxControllerType.FormErrorProvider.SetError(
                    comboBoxControllerType, Resources.ClusterInvalidEncryptionSetting);

                this.TabControl.SelectedTab = this.GeneralPage;
                return false;
            }

            return true;        
        }

        /// <summary>
        /// Raises when the user clicks cancel, before it's not used.
        /// </summary>
        /// <param name="sender">Sender objects</param>
        /// <param name="args">Event arguments</param>
        [SuppressMessage(
            "Microsoft.Design", 
            "CA1062:ValidateArgumentsOfPublicMethods",
            MessageId = "1", 
            Justification = "Doesn't make sense when overriding, since it hides the base method.")]
        [SuppressMessage(
            "Microsoft.Usage",
            "CA1801:ReviewUnusedParameters",
            MessageId = "sender",
            Justification = "Let the base class do its job.")]
        [SuppressMessage(
            "Microsoft.Usage",
            "CA1801:ReviewUnusedParameters", 
            MessageId = "args",
            Justification = "Let the base class do its job.")]
        public void Canceled(object sender, EventArgs args)
        {            
        }

        /// <inheritdoc />
        [SecuritySafeCritical]
        protected override void OnInvalidated(InvalidateEventArgs e)
        {

        }

        /// <summary>
        /// Clears and sets controller values for dropdowns
        /// </summary>        
        private void ResetPrimaryCommMethod()
        {
            // clear dropdown items
            this.comboMethod1st.Items.Clear();

            // clear error provider messages
            if (this.comboPrimary.FormErrorProvider != null)
            {
                this.comboPrimary.FormErrorProvider.SetError(this.comboPrimary, string.Empty);
            }

            if (this.comboMethod1st.FormErrorProvider != null)
            {
                this.comboMethod1st.FormErrorProvider.SetError(this.comboMethod1st, string.Empty);
            }

            // Without a real primary controller, both methods fall back to Unknown and the first
            // method list stays empty.
            if (this._primaryController == null || this._primaryController.Equals(this._dummyController))
            {
                // set controller connection types to default
                this._commMethod1.ConnectionType = ConnectionTypes.Unknown;
                this._commMethod2.ConnectionType = ConnectionTypes.Unknown;
                return;
            }

            if (this._primaryController != null && !this._primaryController.Equals(this._dummyController))
            {
                // Each listed controller type fills comboMethod1st with its allowed methods,
                // selects one, and sets comm method 1's ConnectionType to match. A type not listed
                // leaves the list empty and ConnectionType unchanged.
                switch (_primaryController.ControllerType)
                {
                    case ControllerTypes.IstarKT400V1:

                        // A KT400V1 with PrimaryEthernet is offered only PCMCIA Ethernet. Its type
                        // is forced to PCMCIA, whatever was set before.
                        if (this._primaryController.PrimaryEthernet)
                        {
                            // add controller dropdown items
                            if (!this.comboMethod1st.Items.Contains(Resources.PCMCIAEthernet))
                            {
                                this.comboMethod1st.Items.Add(Resources.PCMCIAEthernet);
                            }

                            // select a combox item from list
                            this.comboMethod1st.SelectedItem = Resources.PCMCIAEthernet;

                            // get controller connection type based on selection
                            this._commMethod1.ConnectionType = ConnectionTypes.PCMCIA;

                            // enable dropdown
                            this.comboMethod1st.Enabled = true;
                        }
                        else
                        {
                            // add controller dropdown items
                            this.comboMethod1st.Items.Add(Resources.OnboardEthernet);
                            // Without PrimaryEthernet the KT400V1 gets both Onboard Ethernet and
                            // Dial-up, and the existing ConnectionType decides which one stays
                            // selected.
                            this.comboMethod1st.Items.Add(Resources.Dialup);

                            // enable dropdown
                            this.comboMethod1st.Enabled = true;

                            // select a combox item from list
                            this.comboMethod1st.SelectedItem = Resources.OnboardEthernet;

                            // Unknown is treated as "not chosen yet". It becomes Ethernet,
                            // and the break keeps the default selection.
                            if (this._commMethod1.ConnectionType == ConnectionTypes.Unknown)
                            {
                                this._commMethod1.ConnectionType = ConnectionTypes.Ethernet;
                                break;
                            }

                            // An Ethernet or Dialup type restores the matching selection. Any
                            // other type, such as PCMCIA left over from earlier, keeps Onboard
                            // Ethernet selected without changing ConnectionType.
                            switch (this._commMethod1.ConnectionType)
                            {
                                case ConnectionTypes.Ethernet:
                                    this.comboMethod1st.SelectedItem = Resources.OnboardEthernet;
                                    break;
                                case ConnectionTypes.Dialup:
                                    this.comboMethod1st.SelectedItem = Resources.Dialup;
                                    break;
                            }
                        }

                        break;
                    // IstarPro gets a single entry chosen by PrimaryEthernet, and ConnectionType
                    // is overwritten every time. The dropdown's Enabled state is not touched in
                    // this branch.
                    case ControllerTypes.IstarPro:

                        if (this._primaryController.PrimaryEthernet)
                        {
                            // add controller dropdown items
                            this.comboMethod1st.Items.Add(Resources.PCMCIAEthernet);

                            // select a combox item from list
                            this.comboMethod1st.SelectedItem = Resources.PCMCIAEthernet;

                            // get controller connection type based on selection
                            this._commMethod1.ConnectionType = ConnectionTypes.PCMCIA;
                        }
                        else
                        {
                            // add controller dropdown items
                            this.comboMethod1st.Items.Add(Resources.OnboardEthernet);

                            // select a combox item from list
                            this.comboMethod1st.SelectedItem = Resources.OnboardEthernet;

                            // get controller connection type based on selection
                            this._commMethod1.ConnectionType = ConnectionTypes.Ethernet;
                        }

                        break;

                    // IstarEx is the only type that uses the Onboard Ethernet 1 entry and the
                    // Ethernet1 connection type.
                    case ControllerTypes.IstarEx: 

                        // add controller dropdown items
                        this.comboMethod1st.Items.Add(Resources.OnboardEthernet1);

                        // select a combox item from list
                        this.comboMethod1st.SelectedItem = Resources.OnboardEthernet1;

                        // get controller connection type based on selection
                        this._commMethod1.ConnectionType = ConnectionTypes.Ethernet1;

                        break;

                    // All of these types get the single Onboard Ethernet entry and the Ethernet
                    // connection type.
                    case ControllerTypes.iStarEdge:
                    case ControllerTypes.Ultra:
                    case ControllerTypes.UltraEx:
                    case ControllerTypes.IstarJrV2:
                    case ControllerTypes.IstarKT400:
                    case ControllerTypes.IstarEdgeV2:
                    case ControllerTypes.IstarJrV3:
                        // add controller dropdown items
                        this.comboMethod1st.Items.Add(Resources.OnboardEthernet);

                        // select a combox item from list
                        this.comboMethod1st.SelectedItem = Resources.OnboardEthernet;

                        // get controller connection type based on selection
                        this._commMethod1.ConnectionType = ConnectionTypes.Ethernet;
                        break;
                }
            }        
        }

        /// <summary>
        /// Sets all values for dropdowns for secondary controller
        /// </summary>
        private void ResetSecondaryCommMethod()        
        {
            // clear dropdown items
            this.comboMethod2nd.Items.Clear();

            // clear error provider messages
            if (this.comboSecondary.FormErrorProvider != null)
            {
                this.comboSecondary.FormErrorProvider.SetError(this.comboSecondary, string.Empty);
            }

            if (this.comboMethod2nd.FormErrorProvider != null)
            {
                this.comboMethod2nd.FormErrorProvider.SetError(this.comboMethod2nd, string.Empty);
            }

            // With no real secondary controller, the second method returns to Unknown and its
            // dropdown is disabled.
            if (this._secondaryController == null || this._secondaryController.Equals(this._dummyController))
            {
                // set controller connection types to default
                this._commMethod2.ConnectionType = ConnectionTypes.Unknown;
                this.comboMethod2nd.Enabled = false;
                return;
            }

            // The secondary's dropdown is chosen from the primary's controller type, not the
            // secondary's. A primary type not listed here leaves comboMethod2nd empty.
            switch (_primaryController.ControllerType)
            {
                case ControllerTypes.IstarKT400V1:
                    // A KT400V1 primary on Dial-up takes no secondary method. Comm method 2 loses
                    // its controller ID, its list is emptied, and its type returns to Unknown.
                    if ((this.comboMethod1st.SelectedItem as string) == Resources.Dialup)
                    {
                        this._commMethod2.ControllerID = 0;
                        this.comboMethod2nd.Items.Clear();
                        this._commMethod2.ConnectionType = ConnectionTypes.Unknown;
                        return;
                    }

                    // A KT400V1 primary that is not on Dial-up uses the same secondary handling as
                    // an IstarPro primary.
                    this.ResetSecondaryCommMethodForProPrimary();
                    break;

                case ControllerTypes.IstarPro:
                    this.ResetSecondaryCommMethodForProPrimary();
                    break;

                case ControllerTypes.IstarEx:
                    this.ResetSecondaryCommMethodForPrimaryEx();
                    break;

                case ControllerTypes.iStarEdge:
                    this.ResetSecondaryCommMethodForPrimaryEdge();
                    break;

                case ControllerTypes.Ultra:
                // Ultra primaries get a single Onboard Ethernet entry, selected by index 0. Unlike
                // the primary reset, comm method 2's ConnectionType is not set here.
                case ControllerTypes.UltraEx:
                    // add controller dropdown items
                    this.comboMethod2nd.Items.Add(Resources.OnboardEthernet);

                    // select a combox item from list
                    this.comboMethod2nd.SelectedIndex = 0;
                    break;
            }                           
        }
    }
}
