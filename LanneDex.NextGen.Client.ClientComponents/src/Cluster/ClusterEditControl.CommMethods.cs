/*
 * Fills the cluster editor's communication-method controls from the chosen primary and secondary
 * controllers. Three reset helpers choose, by the kind of primary or secondary, which connection
 * option to add to comboMethod2nd and select there. They write the matching ConnectionType, and in
 * most paths the ControllerID, into _commMethod2. They share the fields _primaryController,
 * _secondaryController, _commMethod1, _commMethod2 and _dummyController and read comboPrimary and
 * comboSecondary; they add to comboMethod2nd but never clear it. Other helpers keep the enable
 * check box and the controller lists in step with the combos, copy stored timing values into the
 * numeric boxes, build the trigger property list and attach tooltips.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

using System.Windows.Forms;


using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.Objects;

using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;

using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Client.ClientComponentsFramework;

using LanneDex.CrossFire.Client.ClientResources;
using LanneDex.NextGen.Client.ClientComponents.Properties;

namespace LanneDex.NextGen.Client.ClientComponents.Cluster
{
    /// <summary>
    /// Cluster user control
    /// </summary>
    public partial class ClusterEditControl : UserControl, IClientComponentControlBuilder, IClientComponentControlEvents, LanneDex.CrossFire.Client.Core.ISupportedCommonTabs
    {
        #region Members
        //Helper Method
        /// <summary>
        /// Resets values in second comm method
        /// </summary>
        private void ResetSecondaryCommMethodForProPrimary()
        {
            // Primary with onboard Ethernet: this branch uses _secondaryController as it stands
            // and does not re-read it from comboSecondary, unlike the two branches below, so that
            // field must already hold a controller.
            if (_primaryController.PrimaryEthernet) // Onboard Ethernet
            {
                _commMethod2.ControllerID = _secondaryController.ObjectID;

                // When one controller is chosen for both roles, the second path runs over that
                // controller's onboard Ethernet.
                if (_secondaryController == _primaryController)
                {
                    // connected through Onboard Ethernet
                    comboMethod2nd.Items.Add(Resources.OnboardEthernet);
                    comboMethod2nd.SelectedItem = Resources.OnboardEthernet;
                    _commMethod2.ConnectionType = ConnectionTypes.Ethernet;
                }
                else
                {
                    // With a different secondary, the option is the opposite of the secondary's
                    // own onboard flag. Example: secondary.PrimaryEthernet true gives PCMCIA
                    // Ethernet; false gives onboard Ethernet.
                    if (_secondaryController.PrimaryEthernet)
                    {
                        // connected through PCMCIA Ethernet
                        comboMethod2nd.Items.Add(Resources.PCMCIAEthernet);
                        comboMethod2nd.SelectedItem = Resources.PCMCIAEthernet;
                        _commMethod2.ConnectionType = ConnectionTypes.PCMCIA;
                    }
                    else
                    {
                        // connected through Onboard Ethernet
                        comboMethod2nd.Items.Add(Resources.OnboardEthernet);
                        comboMethod2nd.SelectedItem = Resources.OnboardEthernet;
                        _commMethod2.ConnectionType = ConnectionTypes.Ethernet;
                    }
                }
            }
            else if (_primaryController.PCMCIAInstalled) // PCMCIA Ethernet or None
            {
                // With None shown as the secondary, _commMethod2 and comboMethod2nd are left as
                // they were, including ControllerID.
                if (Resources.None.Equals(comboSecondary.Text))
                {
                    // nothing to do
                }
                else
                {
                    // Re-reads the secondary from the combo. The as-cast yields null for an item
                    // that is not a controller, and the placeholder _dummyController is treated
                    // like no selection.
                    _secondaryController = comboSecondary.SelectedItem as iStarController;
                    if (_secondaryController != null && (!_secondaryController.Equals(_dummyController)))
                    {
                        // Same controller in both roles on a PCMCIA primary: the second path is
                        // PCMCIA Ethernet.
                        if (_secondaryController == _primaryController)
                        {
                            // connected through PCMCIA Ethernet
                            comboMethod2nd.Items.Add(Resources.PCMCIAEthernet);
                            comboMethod2nd.SelectedItem = Resources.PCMCIAEthernet;
                            _commMethod2.ConnectionType = ConnectionTypes.PCMCIA;
                        }
                        else if (_secondaryController.PrimaryEthernet)
                        {
                            // A different secondary with onboard Ethernet also goes over PCMCIA,
                            // which is the same result as the branch above.
                            comboMethod2nd.Items.Add(Resources.PCMCIAEthernet);
                            comboMethod2nd.SelectedItem = Resources.PCMCIAEthernet;
                            _commMethod2.ConnectionType = ConnectionTypes.PCMCIA;
                        }
                        else
                        {
                            // A secondary without onboard Ethernet is reached over onboard
                            // Ethernet.
                            comboMethod2nd.Items.Add(Resources.OnboardEthernet);
                            comboMethod2nd.SelectedItem = Resources.OnboardEthernet;
                            _commMethod2.ConnectionType = ConnectionTypes.Ethernet;
                        }
                    }
                    else
                    {
                        // nothing to do
                    }
                }
            }
            else
            {
                // Dialup or not Installed
                if (Resources.None.Equals(comboSecondary.Text))
                {
                    // nothing to do
                }
                else
                {
                    // This path sets _commMethod2.ControllerID only when a real controller is
                    // selected as secondary.
                    _secondaryController = comboSecondary.SelectedItem as iStarController;
                    if (_secondaryController != null && (!_secondaryController.Equals(_dummyController)))
                    {
                        _commMethod2.ControllerID = _secondaryController.ObjectID;
                        // Same controller in both roles on a primary with neither onboard Ethernet
                        // nor PCMCIA: only a ProReader is given a second method here.
                        if (_secondaryController == _primaryController)
                        {
                            // A ProReader whose second method is already Dialup keeps it. The
                            // Contains check stops Dialup from being listed twice on a repeat
                            // call.
                            if (_secondaryController.ControllerType == ControllerTypes.ProReader &&
                                _commMethod2.ConnectionType == ConnectionTypes.Dialup)
                            {
                                if (!(comboMethod2nd.Items.Contains(Resources.Dialup)))
                                    comboMethod2nd.Items.Add(Resources.Dialup);
                                comboMethod2nd.SelectedItem = Resources.Dialup;
                            }
                            else if (_commMethod1.ConnectionType == ConnectionTypes.Ethernet &&
                                            _secondaryController.ControllerType == ControllerTypes.ProReader)
                            {
                                // 2nd Communication Method for the Pro Primary should be None or Dialup
                                // only when connection type of 1st Communication Method is Onboard Ethernet
                                // and Cluster Type of Secondary Controller is Pro Primary

                                comboMethod2nd.Items.Add(Resources.None);
                                comboMethod2nd.Items.Add(Resources.Dialup);
                                // None is preselected and ConnectionType is not changed here, so
                                // Dialup takes effect only when the user picks it.
                                comboMethod2nd.SelectedItem = Resources.None;
                                comboMethod2nd.Enabled = true;
                            }
                            else
                            {
                                // Any other same-controller case is flagged on comboSecondary
                                // through its error provider, if one is attached, and the
                                // second-method combo is locked.
                                if (this.comboSecondary.FormErrorProvider != null)
                                {
                                    this.comboSecondary.FormErrorProvider.SetError(comboSecondary, Resources.InvalidSecondaryControllerPro);
                                }

                                comboMethod2nd.Enabled = false;
                            }
                        }
                        else if (_secondaryController.PrimaryEthernet)
                        {
                            // A different secondary follows the same onboard-flag rule as the
                            // other branches: onboard Ethernet on the secondary gives PCMCIA,
                            // otherwise onboard Ethernet.
                            comboMethod2nd.Items.Add(Resources.PCMCIAEthernet);
                            comboMethod2nd.SelectedItem = Resources.PCMCIAEthernet;
                            _commMethod2.ConnectionType = ConnectionTypes.PCMCIA;
                        }
                        else
                        {
                            comboMethod2nd.Items.Add(Resources.OnboardEthernet);
                            comboMethod2nd.SelectedItem = Resources.OnboardEthernet;
                            _commMethod2.ConnectionType = ConnectionTypes.Ethernet;
                        }
                    }
                    else
                    {
                        // nothing to do
                    }
                }
            }
        }

        /// <summary>
        /// Resets values in second comm method
        /// </summary>
        private void ResetSecondaryCommMethodForPrimaryEx()
        {
            // ControllerID is written first for every controller type, so _secondaryController
            // must be non-null on entry. The option is then picked by the secondary's
            // ControllerType. Example: an EliteEx1 that is also the primary gets Onboard Ethernet
            // 2, while a different EliteEx1 gets Onboard Ethernet 1.
            _commMethod2.ControllerID = _secondaryController.ObjectID;
            switch (_secondaryController.ControllerType)
            {
                case ControllerTypes.EliteEx1:
                    if (_secondaryController == _primaryController)
                    {
                        // Connection for Primary and Aux readers are done
                        // through Onboard Ethernet 2
                        comboMethod2nd.Items.Add(Resources.OnboardEthernet2);
                        comboMethod2nd.SelectedItem = Resources.OnboardEthernet2;
                        _commMethod2.ConnectionType = ConnectionTypes.Ethernet2;
                    }
                    else
                    {
                        // Connect primary reader to the controller via onboard ethernet 1
                        // and connect aux reader to the controller (via onboard ethernet 2)
                        comboMethod2nd.Items.Add(Resources.OnboardEthernet1);
                        comboMethod2nd.SelectedItem = Resources.OnboardEthernet1;
                        _commMethod2.ConnectionType = ConnectionTypes.Ethernet1;
                    }
                    break;
                // A ProPrimary secondary gets onboard Ethernet whether or not it is also the
                // primary.
                case ControllerTypes.ProPrimary:
                    comboMethod2nd.Items.Add(Resources.OnboardEthernet);
                    comboMethod2nd.SelectedItem = Resources.OnboardEthernet;
                    _commMethod2.ConnectionType = ConnectionTypes.Ethernet;
                    break;
                // A PCMCIA secondary with onboard Ethernet gets PCMCIA Ethernet; without it, the
                // secondary gets onboard Ethernet.
                case ControllerTypes.PCMCIA:
                    if (_secondaryController.PrimaryEthernet)
                    {
                        comboMethod2nd.Items.Add(Resources.PCMCIAEthernet);
                        comboMethod2nd.SelectedItem = Resources.PCMCIAEthernet;
                        _commMethod2.ConnectionType = ConnectionTypes.PCMCIA;
                    }
                    else
                    {
                        comboMethod2nd.Items.Add(Resources.OnboardEthernet);
                        comboMethod2nd.SelectedItem = Resources.OnboardEthernet;
                        _commMethod2.ConnectionType = ConnectionTypes.Ethernet;
                    }
                    break;
                // Any other type sets Unknown and adds no option, so whatever comboMethod2nd
                // already selected stays selected.
                default:
                    _commMethod2.ConnectionType = ConnectionTypes.Unknown;
                    break;
            }
        }

        /// <summary>
        /// Resets values in second comm method
        /// </summary>
        private void ResetSecondaryCommMethodForPrimaryEdge()
        {
            // This is the variant for an Edge primary. Unlike the Pro variant, it dereferences
            // _secondaryController without a null check.
            _commMethod2.ControllerID = _secondaryController.ObjectID;

            // The secondary's ControllerType decides the option, as in the Ex variant, but the
            // branches differ per type.
            switch (_secondaryController.ControllerType)
            {
                case ControllerTypes.ProPrimary:
                    // A ProPrimary that is also the primary is rejected as its own secondary: the
                    // error is shown and the combo locked. The shared lines after the if/else
                    // still select onboard Ethernet and set ConnectionType to Ethernet.
                    if (_secondaryController == _primaryController)
                    {
                        if (this.comboSecondary.FormErrorProvider != null)
                        {
                            this.comboSecondary.FormErrorProvider.SetError(comboSecondary, Resources.InvalidSecondaryControllerEdge);
                        }
                        comboMethod2nd.Enabled = false;
                    }
                    else
                    {
                        comboMethod2nd.Items.Add(Resources.OnboardEthernet);
                    }
                    // Runs for both ProPrimary paths. In the rejected path nothing was added just
                    // above, so this selection takes hold only if comboMethod2nd already lists
                    // onboard Ethernet.
                    comboMethod2nd.SelectedItem = Resources.OnboardEthernet;
                    _commMethod2.ConnectionType = ConnectionTypes.Ethernet;
                    break;
                // An EliteEx1 secondary on an Edge primary always gets Onboard Ethernet 1; unlike
                // the Ex variant, there is no same-controller check.
                case ControllerTypes.EliteEx1:
                    // Connect primary reader to the controller via onboard ethernet 1
                    // and connect aux reader to the controller (via onboard ethernet 2)
                    comboMethod2nd.Items.Add(Resources.OnboardEthernet1);
                    comboMethod2nd.SelectedItem = Resources.OnboardEthernet1;
                    _commMethod2.ConnectionType = ConnectionTypes.Ethernet1;
                    break;
                // Same PCMCIA rule as the Ex variant: the secondary's onboard flag chooses PCMCIA
                // Ethernet or onboard Ethernet.
                case ControllerTypes.PCMCIA:
                    if (_secondaryController.PrimaryEthernet)
                    {
                        comboMethod2nd.Items.Add(Resources.PCMCIAEthernet);
                        comboMethod2nd.SelectedItem = Resources.PCMCIAEthernet;
                        _commMethod2.ConnectionType = ConnectionTypes.PCMCIA;
                    }
                    else
                    {
                        comboMethod2nd.Items.Add(Resources.OnboardEthernet);
                        comboMethod2nd.SelectedItem = Resources.OnboardEthernet;
                        _commMethod2.ConnectionType = ConnectionTypes.Ethernet;
                    }
                    break;
                // Types not listed get Unknown, and no option is added to comboMethod2nd.
                default:
                    _commMethod2.ConnectionType = ConnectionTypes.Unknown;
                    break;
            }
        }

        /// <summary>
        /// Resets the enabled check box based on primary and secondary controllers
        /// </summary>
        void ResetEnableBox()
        {
            // The box is enabled when either combo names a controller, and its checked state is
            // kept. Example: primary None and secondary set leaves the box enabled.
            if (!Resources.None.Equals(comboPrimary.Text) || !Resources.None.Equals(comboSecondary.Text))
            {
                _enabledCheckBox.Enabled = true;
            }
            else
            {
                // Both combos show None here, so the box is unchecked as well as disabled and
                // cannot stay checked with no controllers.
                if (Resources.None.Equals(comboPrimary.Text))
                {
                    _enabledCheckBox.Checked = false;
                    _enabledCheckBox.Enabled = false;
                }
                else
                {
                    _enabledCheckBox.Enabled = false;
                }
            }
        }

        //Helper Method
        /// <summary>
        /// Updates the comboBoxes based on what controllers are available (installed on the system)
        /// </summary>
        /// <param name="controller"></param>
        /// <param name="add"></param>
        private void UpdateComboPrimaryAndSecondary(IDataServiceObject controller, bool add)
        {
            // Adding puts the controller only into comboPrimary; comboSecondary is not given it in
            // this method.
            if (add)
            {
                try
                {
                    // Items.Add throws ArgumentNullException for a null item. That exception is
                    // swallowed, so a null controller leaves the list unchanged.
                    comboPrimary.Items.Add(controller);

                }
                catch (ArgumentNullException)
                {
                }
            }
            else
            {
                // Before removal, any selection of this controller in either combo is moved to the
                // placeholder _dummyController, so neither combo keeps a removed item selected.
                if (comboPrimary.SelectedItem == controller)
                {
                    comboPrimary.SelectedItem = _dummyController;
                }

                if (comboSecondary.SelectedItem == controller)
                {
                    comboSecondary.SelectedItem = _dummyController;
                }

                try
                {
                    // Removes the controller from both lists; an ArgumentOutOfRangeException from
                    // either call is swallowed.
                    comboPrimary.Items.Remove(controller);
                    comboSecondary.Items.Remove(controller);
                }
                catch (ArgumentOutOfRangeException)
                {
                }
            }
        }

        /// <summary>
        /// Copies the four timing values of each stored comm method (0, 1st and 2nd) into that
        /// method's numeric boxes. A null method skips its whole group. Each value is copied only
        /// when it lies within the box's Minimum..Maximum, because NumericUpDown.Value throws
        /// ArgumentOutOfRangeException outside that range. Example: with Maximum 60, a stored
        /// interval of 90 leaves the box at its earlier value.
        /// </summary>
        private void InitializeCommMethodValues()
        {
            // Default Values of Comm method
            if (_commMethod0 != null)
            {
                if ((_commMethod0.FailedConnectAttemptInterval >= numericReconnect0.Minimum) &&
                    (_commMethod0.FailedConnectAttemptInterval <= numericReconnect0.Maximum))
                {
                    numericReconnect0.Value = _commMethod0.FailedConnectAttemptInterval;
                }

                if ((_commMethod0.ConnectFailAttempts >= numericFailAttempt0.Minimum) &&
                    (_commMethod0.ConnectFailAttempts <= numericFailAttempt0.Maximum))
                {
                    numericFailAttempt0.Value = _commMethod0.ConnectFailAttempts;
                }

                if ((_commMethod0.ConnectAttemptInterval >= numericConnectAttempt0.Minimum) &&
                    (_commMethod0.ConnectAttemptInterval <= numericConnectAttempt0.Maximum))
                {
                    numericConnectAttempt0.Value = _commMethod0.ConnectAttemptInterval;
                }

                if ((_commMethod0.SilenceEqualsCommFailInterval >= numericDeclareFail0.Minimum) &&
                    (_commMethod0.SilenceEqualsCommFailInterval <= numericDeclareFail0.Maximum))
                {
                    numericDeclareFail0.Value = _commMethod0.SilenceEqualsCommFailInterval;
                }
            }

            // Values of Comm method 1st
            if (_commMethod1 != null)
            {
                // The first method's values go to the 1st boxes under the same range rule.
                if ((_commMethod1.FailedConnectAttemptInterval >= numericReconnect1st.Minimum) &&
                    (_commMethod1.FailedConnectAttemptInterval <= numericReconnect1st.Maximum))
                {
                    numericReconnect1st.Value = _commMethod1.FailedConnectAttemptInterval;
                }

                if ((_commMethod1.ConnectFailAttempts >= numericFailAttempt1st.Minimum) &&
                    (_commMethod1.ConnectFailAttempts <= numericFailAttempt1st.Maximum))
                {
                    numericFailAttempt1st.Value = _commMethod1.ConnectFailAttempts;
                }

                if ((_commMethod1.ConnectAttemptInterval >= numericConnectAttempt1st.Minimum) &&
                    (_commMethod1.ConnectAttemptInterval <= numericConnectAttempt1st.Maximum))
                {
                    numericConnectAttempt1st.Value = _commMethod1.ConnectAttemptInterval;
                }

                if ((_commMethod1.SilenceEqualsCommFailInterval >= numericDeclareFail1st.Minimum) &&
                    (_commMethod1.SilenceEqualsCommFailInterval <= numericDeclareFail1st.Maximum))
                {
                    numericDeclareFail1st.Value = _commMethod1.SilenceEqualsCommFailInterval;
                }
            }

            // Values of Comm method 2nd
            if (_commMethod2 != null)
            {
                // The second method is the object the reset helpers above fill; its timing values
                // go to the 2nd boxes under the same range rule.
                if ((_commMethod2.FailedConnectAttemptInterval >= numericReconnect2nd.Minimum) &&
                    (_commMethod2.FailedConnectAttemptInterval <= numericReconnect2nd.Maximum))
                {
                    numericReconnect2nd.Value = _commMethod2.FailedConnectAttemptInterval;
                }

                if ((_commMethod2.ConnectFailAttempts >= numericFailAttempt2nd.Minimum) &&
                    (_commMethod2.ConnectFailAttempts <= numericFailAttempt2nd.Maximum))
                {
                    numericFailAttempt2nd.Value = _commMethod2.ConnectFailAttempts;
                }

                if ((_commMethod2.ConnectAttemptInterval >= numericConnectAttempt2nd.Minimum) &&
                    (_commMethod2.ConnectAttemptInterval <= numericConnectAttempt2nd.Maximum))
                {
                    numericConnectAttempt2nd.Value = _commMethod2.ConnectAttemptInterval;
                }

                if ((_commMethod2.SilenceEqualsCommFailInterval >= numericDeclareFail2nd.Minimum) &&
                    (_commMethod2.SilenceEqualsCommFailInterval <= numericDeclareFail2nd.Maximum))
                {
                    numericDeclareFail2nd.Value = _commMethod2.SilenceEqualsCommFailInterval;
                }
            }
        }

        //Helper Method
        private void InitializeTriggerPage()
        {
            // Logs entry at Verbose level through _traceSwitch.
            Utilities.XFTrace(_traceSwitch, TraceLevel.Verbose, "In Cluster.InitializeTriggerPage");

            // A fresh list is built on each call, so properties from an earlier combo choice do
            // not carry over.
            _triggerPropertyList = new List<string>();

            // check to see which combobox is None and show the appropriate properties.

            if (!Resources.None.Equals(comboPrimary.Text))
            {
                // Example: primary set and secondary None gives only PrimaryCommunicationStatus;
                // both None gives an empty list.
                _triggerPropertyList.Add("PrimaryCommunicationStatus");
            }

            if (!Resources.None.Equals(comboSecondary.Text))
            {
                _triggerPropertyList.Add("SecondaryCommunicationStatus");
            }

            // The list becomes the set of properties _triggers offers, so it must be built before
            // this assignment.
            _triggers.ValidProperties = _triggerPropertyList;
            // Adds an action constraint for ActivateEvent with the flags and empty argument array
            // shown.
            _triggers.AddActionConstraint(typeof(LanneDex.CrossFire.Client.Actions.ActivateEvent), true, null, new object[] { }, false);
            return;
        }
        /// <summary>
        /// Attaches tooltips to the combos, timing boxes and radio buttons. The 0 and 1st timing
        /// boxes share the same four tooltip texts, while the 2nd boxes have their own.
        /// </summary>
        private void AddUnboundToolTips()
        {
            ClusterToolTip.SetToolTip(comboPrimary, Resources.IStarPrimaryTooltip);
            ClusterToolTip.SetToolTip(comboSecondary, Resources.IStarSecondaryTooltip);
            ClusterToolTip.SetToolTip(comboMethod1st, Resources.IStarCommMethod1stTooltip);
            ClusterToolTip.SetToolTip(comboMethod2nd, Resources.IStarCommMethod2ndTooltip);
            ClusterToolTip.SetToolTip(numericConnectAttempt0, Resources.IStarConnectAttempt1stTooltip);
            ClusterToolTip.SetToolTip(numericFailAttempt0, Resources.IStarFailAttempt1stTooltip);
            ClusterToolTip.SetToolTip(numericReconnect0, Resources.IStarReconnect1stTooltip);
            ClusterToolTip.SetToolTip(numericDeclareFail0, Resources.IStarDeclareFail1stTooltip);
            ClusterToolTip.SetToolTip(numericConnectAttempt1st, Resources.IStarConnectAttempt1stTooltip);
            ClusterToolTip.SetToolTip(numericFailAttempt1st, Resources.IStarFailAttempt1stTooltip);
            ClusterToolTip.SetToolTip(numericReconnect1st, Resources.IStarReconnect1stTooltip);
            ClusterToolTip.SetToolTip(numericDeclareFail1st, Resources.IStarDeclareFail1stTooltip);
            ClusterToolTip.SetToolTip(numericConnectAttempt2nd, Resources.IStarConnectAttempt2ndTooltip);
            ClusterToolTip.SetToolTip(numericFailAttempt2nd, Resources.IStarFailAttempt2ndTooltip);
            ClusterToolTip.SetToolTip(numericReconnect2nd, Resources.IStarReconnect2ndTooltip);
            ClusterToolTip.SetToolTip(numericDeclareFail2nd, Resources.IStarDeclareFail2ndTooltip);
            ClusterToolTip.SetToolTip(numericMaxUnackMessage, Resources.IStarMaxUnackMsgTooltip);
            ClusterToolTip.SetToolTip(radioLocal, Resources.ClusterAPBFailureLocalToolTip);
            ClusterToolTip.SetToolTip(radioNoAccess, Resources.ClusterAPBFailureNoAccessToolTip);
        }

        #endregion
    }
}
