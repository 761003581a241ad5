/*
 * Backs a WPF dialog for editing one controller's name, MAC address, enabled state and one or two
 * IP addresses, each address with its own DHCP switch. The constructor fills fixed label texts
 * from resources and registers for MVVM Light data messages. OnReceiveMessage takes the controller
 * from a message that carries this view model's instance ID and copies its values into the bound
 * properties. Most of those properties read and write the controller by property name through
 * DataHelper. Whether the second address applies, and which data property holds its DHCP flag,
 * depends on the controller's "ControllerType". The OK command checks the fields in order: on the
 * first failure it starts a timer with an action that flips that field's error visibility, and
 * only when every check passes does it send a close message.
 */
namespace LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.ViewModel
{
    using System;
    using System.Windows;
    using GalaSoft.MvvmLight;
    using LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Model;

  
    public class RenameControllerViewModel: RenameClusterViewModelBase<ClusterObject>{
        
        #region Constructor
        /// <summary>
        /// The service is stored before the event is hooked up, because the subscription on the
        /// following line goes through the ClusterService property.
        /// </summary>
        public RenameControllerViewModel(Services.IClusterService clusterService)
        {
            ClusterService = clusterService;
            ClusterObjectType = ClusterObjectTypes.Controller;
            ClusterService.OnClusterServiceDataChange += ClusterService_OnClusterServiceDataChange;
            // These texts are set once here. The numbered resources _1 and _2 label the main and
            // the second address and their DHCP check boxes.
            Title = Properties.Resources.TitleiSTARController;
            LabelName = Properties.Resources.RC_Name;
            LabelMACAddress = Properties.Resources.RC_MACAddress; 
            LabelIPAddress = Properties.Resources.RC_IPAddress_1;
            LabelPCMCIAIPAddress = Properties.Resources.RC_IPAddress_2;
            CheckBoxUseDHCP = Properties.Resources.RC_UseDHCP_1;
            CheckBoxUseDHCP2 = Properties.Resources.RC_UseDHCP_2;
            CheckBoxEnabled = Properties.Resources.RC_Enabled;
            ButtonOK = Properties.Resources.RenameCluster_ButtonOK;

            // Every DataMessage of this type reaches this method, but OnReceiveMessage ignores any
            // message whose instance ID differs from this view model's, or which carries no
            // controller.
            GalaSoft.MvvmLight.Messaging.Messenger.Default.Register<Messages.DataMessage<IClusterObject>>(this,
                (action) => OnReceiveMessage(action));
        }
        #endregion  

        /// <summary>
        /// The body is empty, so the data-change subscription made in the constructor and removed
        /// in Cleanup changes nothing in this view model.
        /// </summary>
        public void ClusterService_OnClusterServiceDataChange(object sender, Services.OnDataObjectChangeEventArgs e)
        {
        }

        #region Bindable Properties
        
        /// <summary>
        /// The <see cref="Title" /> property's name.
        /// </summary>
        public const string TitlePropertyName = "Title";

        /// <summary>
        /// Stays empty until the constructor assigns the resource title.
        /// </summary>
        private string _title = string.Empty;

        /// <summary>
        /// Sets and gets the Title property.
        /// Changes to that property's value raise the PropertyChanged event. 
        /// </summary>
        public string Title
        {
            get
            {
                return _title;
            }

            set
            {
                // All the field-backed label properties use this guard. An equal value returns at
                // once, so no event fires. Otherwise PropertyChanging is raised before the store
                // and PropertyChanged after it.
                if (_title == value)
                {
                    return;
                }

                RaisePropertyChanging(TitlePropertyName);
                _title = value;
                RaisePropertyChanged(TitlePropertyName);
            }
        }
        
        /// <summary>
        /// The <see cref="LabelName" /> property's name.
        /// </summary>
        public const string LabelNamePropertyName = "LabelName";

        private string _labelName = string.Empty;
        
        /// <summary>
        /// Sets and gets the LabelName property.
        /// Changes to that property's value raise the PropertyChanged event. 
        /// </summary>
        public string LabelName
        {
            get
            {
                return _labelName;
            }

            set
            {
                if (_labelName == value)
                {
                    return;
                }

                RaisePropertyChanging(LabelNamePropertyName);
                _labelName = value;
                RaisePropertyChanged(LabelNamePropertyName);
            }
        }

        /// <summary>
        /// The <see cref="LabelMACAddress" /> property's name.
        /// </summary>
        
        public const string LabelMACAddressPropertyName = "LabelMACAddress";

        private string _labelMACAddress = string.Empty;

        /// <summary>
        /// Sets and gets the LabelMACAddress property.
        /// Changes to that property's value raise the PropertyChanged event. 
        /// </summary>
        public string LabelMACAddress
        {
            get
            {
                return _labelMACAddress;
            }

            set
            {
                if (_labelMACAddress == value)
                {
                    return;
                }

                RaisePropertyChanging(LabelMACAddressPropertyName);
                _labelMACAddress = value;
                RaisePropertyChanged(LabelMACAddressPropertyName);
            }
        }

        /// <summary>
        /// The <see cref="CheckBoxEnabled" /> property's name.
        /// </summary>
        public const string CheckBoxEnabledPropertyName = "CheckBoxEnabled";

        private string _checkBoxEnabled = string.Empty;

        /// <summary>
        /// Sets and gets the CheckBoxEnabled property.
        /// Changes to that property's value raise the PropertyChanged event. 
        /// </summary>
        public string CheckBoxEnabled
        {
            get
            {
                return _checkBoxEnabled;
            }

            set
            {
                if (_checkBoxEnabled == value)
                {
                    return;
                }

                RaisePropertyChanging(CheckBoxEnabledPropertyName);
                _checkBoxEnabled = value;
                RaisePropertyChanged(CheckBoxEnabledPropertyName);
            }
        }

        /// <summary>
        /// The <see cref="LabelIPAddress" /> property's name.
        /// </summary>
        public const string LabelIPAddressPropertyName = "LabelIPAddress";

        private string _labelIPAddress = string.Empty;

        /// <summary>
        /// Sets and gets the LabelIPAddress property.
        /// Changes to that property's value raise the PropertyChanged event. 
        /// </summary>
        public string LabelIPAddress
        {
            get
            {
                return _labelIPAddress;
            }

            set
            {
                if (_labelIPAddress == value)
                {
                    return;
                }

                RaisePropertyChanging(LabelIPAddressPropertyName);
                _labelIPAddress = value;
                RaisePropertyChanged(LabelIPAddressPropertyName);
            }
        }

        /// <summary>
        /// The <see cref="CheckBoxUseDHCP" /> property's name.
        /// </summary>
        public const string CheckBoxUseDHCPPropertyName = "CheckBoxUseDHCP";

        private string _useDHCP = string.Empty;

        /// <summary>
        /// Sets and gets the CheckBoxUseDHCP property.
        /// Changes to that property's value raise the PropertyChanged event. 
        /// </summary>
        public string CheckBoxUseDHCP
        {
            get
            {
                return _useDHCP;
            }

            set
            {
                if (_useDHCP == value)
                {
                    return;
                }

                RaisePropertyChanging(CheckBoxUseDHCPPropertyName);
                _useDHCP = value;
                RaisePropertyChanged(CheckBoxUseDHCPPropertyName);
            }
        }

        /// <summary>
        /// The <see cref="LabelPCMCIAIPAddress" /> property's name.
        /// </summary>
        public const string LabelPCMCIAIPAddressPropertyName = "LabelPCMCIAIPAddress";

        private string _pcmciIPAddress = string.Empty;

        /// <summary>
        /// Sets and gets the LabelPCMCIAIPAddress property.
        /// Changes to that property's value raise the PropertyChanged event. 
        /// </summary>
        public string LabelPCMCIAIPAddress
        {
            get
            {
                return _pcmciIPAddress;
            }

            set
            {
                if (_pcmciIPAddress == value)
                {
                    return;
                }

                RaisePropertyChanging(LabelPCMCIAIPAddressPropertyName);
                _pcmciIPAddress = value;
                RaisePropertyChanged(LabelPCMCIAIPAddressPropertyName);
            }
        }

        /// <summary>
        /// The <see cref="CheckBoxUseDHCP2" /> property's name.
        /// </summary>
        public const string CheckBoxUseDHCP2PropertyName = "CheckBoxUseDHCP2";

        private string _checkBoxUseDHCP2 = string.Empty;

        /// <summary>
        /// Sets and gets the CheckBoxUseDHCP2 property.
        /// Changes to that property's value raise the PropertyChanged event. 
        /// </summary>
        public string CheckBoxUseDHCP2
        {
            get
            {
                return _checkBoxUseDHCP2;
            }

            set
            {
                if (_checkBoxUseDHCP2 == value)
                {
                    return;
                }

                RaisePropertyChanging(CheckBoxUseDHCP2PropertyName);
                _checkBoxUseDHCP2 = value;
                RaisePropertyChanged(CheckBoxUseDHCP2PropertyName);
            }
        }

        /// <summary>
        /// The <see cref="ButtonOK" /> property's name.
        /// </summary>
        public const string ButtonOKPropertyName = "ButtonOK";

        private string _buttonOK = string.Empty;

        /// <summary>
        /// Sets and gets the ButtonOK property.
        /// Changes to that property's value raise the PropertyChanged event. 
        /// </summary>
        public string ButtonOK
        {
            get
            {
                return _buttonOK;
            }

            set
            {
                if (_buttonOK == value)
                {
                    return;
                }

                RaisePropertyChanging(ButtonOKPropertyName);
                _buttonOK = value;
                RaisePropertyChanged(ButtonOKPropertyName);
            }
        }

        /// <summary>
        /// The <see cref="CanDisableController" /> property's name.
        /// </summary>
        public const string CanDisableControllerPropertyName = "CanDisableController";

        /// <summary>
        /// Stays false until OnReceiveMessage sets it from the controller's enabled state and the
        /// service's answer.
        /// </summary>
        private bool _canDisableController = false;

        /// <summary>
        /// Sets and gets the CanDisableController property.
        /// Changes to that property's value raise the PropertyChanged event. 
        /// </summary>
        public bool CanDisableController
        {
            get
            {
                return _canDisableController;
            }

            set
            {
                if (_canDisableController == value)
                {
                    return;
                }

                RaisePropertyChanging(CanDisableControllerPropertyName);
                _canDisableController = value;
                RaisePropertyChanged(CanDisableControllerPropertyName);
            }
        }

        /// <summary>
        /// The <see cref="IPAddress2IsValid" /> property's name.
        /// </summary>
        public const string IPAddress2IsValidPropertyName = "IPAddress2IsValid";

        /// <summary>
        /// Defaults to false, so before any message arrives GetUseDHCPPropertyName returns
        /// "UseDHCP2". OnReceiveMessage recomputes it from the controller type before it touches
        /// UseDHCP2.
        /// </summary>
        private bool _ipAddress2IsValid = false;

        /// <summary>
        /// Sets and gets the IPAddress2IsValid property.
        /// Changes to that property's value raise the PropertyChanged event. 
        /// </summary>
        public bool IPAddress2IsValid
        {
            get
            {
                return _ipAddress2IsValid;
            }

            set
            {
                if (_ipAddress2IsValid == value)
                {
                    return;
                }

                RaisePropertyChanging(IPAddress2IsValidPropertyName);
                _ipAddress2IsValid = value;
                RaisePropertyChanged(IPAddress2IsValidPropertyName);
            }
        }

        /// <summary>
        /// The <see cref="MACAddress" /> property's name.
        /// </summary>
        public const string MACAddressPropertyName = "MACAddress";

        /// <summary>
        /// Sets and gets the MACAddress property.
        /// Changes to that property's value raise the PropertyChanged event. 
        /// </summary>
        public string MACAddress
        {
            get
            {
                // No value is kept in this class: the getter reads the named property of
                // ControllerClusterObject through DataHelper.
                return DataHelper.GetValue<string>(ControllerClusterObject, MACAddressPropertyName);
            }

            set
            {
                // There is no equality guard, so every assignment writes through and raises
                // PropertyChanged, even with an unchanged value. The other DataHelper-backed
                // properties behave the same way.
                DataHelper.SetValue<string>(ControllerClusterObject, MACAddressPropertyName, value);
                RaisePropertyChanged(MACAddressPropertyName);
            }
        }

        /// <summary>
        /// The <see cref="IPAddress" /> property's name.
        /// </summary>
        public const string IPAddressPropertyName = "IPAddress";

        /// <summary>
        /// Sets and gets the IPAddress property.
        /// Changes to that property's value raise the PropertyChanged event. 
        /// </summary>
        public string IPAddress
        {
            get
            {
                return DataHelper.GetValue<string>(ControllerClusterObject, IPAddressPropertyName);
            }

            set
            {
                DataHelper.SetValue<string>(ControllerClusterObject, IPAddressPropertyName, value);
                RaisePropertyChanged(IPAddressPropertyName);
            }
        }

        /// <summary>
        /// The <see cref="UseDHCP" /> property's name.
        /// </summary>
        public const string UseDHCPPropertyName = "UseDHCP";

        /// <summary>
        /// Sets and gets the UseDHCP property.
        /// Changes to that property's value raise the PropertyChanged event. 
        /// </summary>
        public bool UseDHCP
        {
            get
            {
                // When true, ValidateIPAddress1 skips the main address. It also turns off the
                // check in ValidateIPAddress2 that the two addresses differ.
                return DataHelper.GetValue<bool>(ControllerClusterObject, UseDHCPPropertyName);
            }

            set
            {
                DataHelper.SetValue<bool>(ControllerClusterObject, UseDHCPPropertyName, value);
                RaisePropertyChanged(UseDHCPPropertyName);
            }
        }

        /// <summary>
        /// The <see cref="PCMCIAIPAddress" /> property's name.
        /// </summary>
        public const string PCMCIAIPAddressPropertyName = "PCMCIAIPAddress";

        /// <summary>
        /// Sets and gets the PCMCIAIPAddress property.
        /// Changes to that property's value raise the PropertyChanged event. 
        /// </summary>
        public string PCMCIAIPAddress
        {
            get
            {
                // Returns null while no controller has been received. This property uses the
                // object's own member rather than DataHelper.
                if (ControllerClusterObject != null)
                {
                    return ControllerClusterObject.PCMCIAIPAddress;
                }
                else
                {
                    return null;
                }

                
            }

            set
            {
                // The setter has no null check, unlike the getter, and writes the object's member
                // directly.
                ControllerClusterObject.PCMCIAIPAddress = value;
                
                RaisePropertyChanged(PCMCIAIPAddressPropertyName);
            }
        }

        /// <summary>
        /// The <see cref="UseDHCP2" /> property's name.
        /// </summary>
        public const string UseDHCP2PropertyName = "UseDHCP2";

        /// <summary>
        /// The name of the data property holding the DHCP setting of the PCMCIA address.
        /// </summary>
        public const string PCMCIAUseDHCPPropertyName = "PCMCIAUseDHCP";

        /// <summary>
        /// Sets and gets the UseDHCP2 property.
        /// Changes to that property's value raise the PropertyChanged event. 
        /// </summary>
        public bool UseDHCP2
        {
            get
            {
                // The data property name is chosen per call, so the same bound flag maps to
                // "UseDHCP2" or "PCMCIAUseDHCP" depending on the controller type.
                var useDHCPPropertyName = GetUseDHCPPropertyName();
                return DataHelper.GetValue<bool>(ControllerClusterObject, useDHCPPropertyName);
            }

            set
            {
                var useDHCPPropertyName = GetUseDHCPPropertyName();                
                DataHelper.SetValue<bool>(ControllerClusterObject, useDHCPPropertyName, value);
                // PropertyChanged is always raised under the name "UseDHCP2", whichever data
                // property was written, so bindings watch a single name.
                RaisePropertyChanged(UseDHCP2PropertyName);
            }
        }

        /// <summary>
        /// The <see cref="Enabled" /> property's name.
        /// </summary>
        public const string EnabledPropertyName = "Enabled";

        /// <summary>
        /// Sets and gets the Enabled property.
        /// Changes to that property's value raise the PropertyChanged event. 
        /// </summary>
        public bool Enabled
        {
            get
            {
                return DataHelper.GetValue<bool>(ControllerClusterObject, EnabledPropertyName);
            }

            set
            {
                // Besides storing the flag, every set, including the one made in OnReceiveMessage,
                // sends a ControllerStateChangedMessage tagged with this view model's instance ID.
                DataHelper.SetValue<bool>(ControllerClusterObject, EnabledPropertyName, value);
                RaisePropertyChanged(EnabledPropertyName);
                GalaSoft.MvvmLight.Messaging.Messenger.Default.Send<Messages.ControllerStateChangedMessage>(
                    new Messages.ControllerStateChangedMessage
                    {
                        MsgClusterServiceInstanceID = this.VMClusterServiceInstanceID
                    });
            }
        }

        /// <summary>
        /// The <see cref="Name" /> property's name.
        /// </summary>
        public const string NamePropertyName = "Name";

        /// <summary>
        /// Sets and gets the Name property.
        /// Changes to that property's value raise the PropertyChanged event. 
        /// </summary>
        public string Name
        {
            get
            {
                return DataHelper.GetValue<string>(ControllerClusterObject, NamePropertyName);
            }

            set
            {
                DataHelper.SetValue<string>(ControllerClusterObject, NamePropertyName, value);
                RaisePropertyChanged(NamePropertyName);
            }
        }

        private GalaSoft.MvvmLight.Command.RelayCommand _editedControllerCommand;

        public GalaSoft.MvvmLight.Command.RelayCommand EditedControllerCommand
        {
            get
            {
                // The command is created on first access and then reused for every later access.
                return _editedControllerCommand
                        ?? (_editedControllerCommand = new GalaSoft.MvvmLight.Command.RelayCommand(
                                              () =>
                                              {
                                                  // StartTimer is reached below only when a check
                                                  // fails. After a press where every check passes, the
                                                  // timer therefore stays stopped when the close
                                                  // message goes out.
                                                  StopTimer();

                                                  // This holds at most one action: the toggle for the
                                                  // first field that fails, in the order MAC address,
                                                  // main address, second address.
                                                  Func<object, EventArgs, object> action = null;

                                                  if (!this.ValidateMACAddress())
                                                  {
                                                      // Each call flips the error visibility and returns
                                                      // the new value. The validator has just set it to
                                                      // Visible, so the first call hides it and the next
                                                      // shows it again.
                                                      action = (object sender, EventArgs e) => { return this.ShowMACAddressError = this._showMACAddressError == Visibility.Visible ? Visibility.Hidden : Visibility.Visible; };
                                                  }
                                                  else
                                                  {
                                                      this.ShowMACAddressError = Visibility.Hidden;
                                                  }

                                                  // The else branch also runs when an earlier check
                                                  // failed. For example, if the MAC address fails,
                                                  // ValidateIPAddress1 and ValidateIPAddress2 are not
                                                  // called, both address errors are hidden, and
                                                  // ErrorMessage keeps the MAC text.
                                                  if (action == null && !this.ValidateIPAddress1())
                                                  {
                                                      action = (object sender, EventArgs e) => { return this.ShowIPAddress1Error = this._showIPAddress1Error == Visibility.Visible ? Visibility.Hidden : Visibility.Visible; };
                                                  }
                                                  else
                                                  {
                                                      this.ShowIPAddress1Error = Visibility.Hidden;
                                                  }

                                                  if (action == null && !this.ValidateIPAddress2())
                                                  {
                                                      action = (object sender, EventArgs e) => { return this.ShowIPAddress2Error = this._showIPAddress2Error == Visibility.Visible ? Visibility.Hidden : Visibility.Visible; };
                                                  }
                                                  else
                                                  {
                                                      this.ShowIPAddress2Error = Visibility.Hidden;
                                                  }

                                                  // On failure the method returns before the close
                                                  // message, so the dialog stays open.
                                                  if (action != null)
                                                  {
                                                      this.StartTimer(action);
                                                      return;
                                                  }

                                                  // Sent only when all three checks pass. The instance
                                                  // ID lets the dialog for this view model pick out
                                                  // the message.
                                                  GalaSoft.MvvmLight.Messaging.Messenger.Default.Send(new Messages.ManageDialogWindowMessage
                                                  {
                                                      State = Messages.ManageDialogWindowMessage.States.Close,
                                                      MsgClusterServiceInstanceID = this.VMClusterServiceInstanceID
                                                  });
                                              }));
            }
        }

        public const string ShowMACAddressErrorPropertyName = "ShowMACAddressError";

        /// <summary>
        /// Starts Hidden, so no error shows until a validation fails.
        /// </summary>
        private System.Windows.Visibility _showMACAddressError = System.Windows.Visibility.Hidden;

        public virtual System.Windows.Visibility ShowMACAddressError
        {
            get
            {
                return _showMACAddressError;
            }

            set
            {
                // Unlike the label properties, these error setters have no equality guard and
                // raise both events on every assignment.
                RaisePropertyChanging(ShowMACAddressErrorPropertyName);
                _showMACAddressError = value;
                RaisePropertyChanged(ShowMACAddressErrorPropertyName);
            }
        }

        public const string ShowIPAddress1ErrorPropertyName = "ShowIPAddress1Error";

        private System.Windows.Visibility _showIPAddress1Error = System.Windows.Visibility.Hidden;

        public virtual System.Windows.Visibility ShowIPAddress1Error
        {
            get
            {
                return _showIPAddress1Error;
            }

            set
            {
                RaisePropertyChanging(ShowIPAddress1ErrorPropertyName);
                _showIPAddress1Error = value;
                RaisePropertyChanged(ShowIPAddress1ErrorPropertyName);
            }
        }

        public const string ShowIPAddress2ErrorPropertyName = "ShowIPAddress2Error";

        private System.Windows.Visibility _showIPAddress2Error = System.Windows.Visibility.Hidden;

        public virtual System.Windows.Visibility ShowIPAddress2Error
        {
            get
            {
                return _showIPAddress2Error;
            }

            set
            {
                RaisePropertyChanging(ShowIPAddress2ErrorPropertyName);
                _showIPAddress2Error = value;
                RaisePropertyChanged(ShowIPAddress2ErrorPropertyName);
            }
        }

        /// <summary>
        /// The <see cref="ControllerClusterObject" /> property's name.
        /// </summary>
        public const string ControllerClusterObjectPropertyName = "ControllerClusterObject";

        /// <summary>
        /// Stays null until the first matching DataMessage. Every DataHelper-backed property and
        /// the type checks read this object.
        /// </summary>
        private Model.ControllerClusterObject _controllerClusterObject = null;

        /// <summary>
        /// Sets and gets the ControllerClusterObject property.
        /// Changes to that property's value raise the PropertyChanged event. 
        /// </summary>
        public Model.ControllerClusterObject ControllerClusterObject
        {
            get
            {
                return _controllerClusterObject;
            }

            set
            {
                if (_controllerClusterObject == value)
                {
                    return;
                }

                RaisePropertyChanging(ControllerClusterObjectPropertyName);
                _controllerClusterObject = value;
                RaisePropertyChanged(ControllerClusterObjectPropertyName);
            }
        }
        #endregion

        public override void Cleanup()
        {
            // The event is detached only when a service is present. The message registration is
            // removed next, before base.Cleanup runs.
            if (ClusterService != null)
                ClusterService.OnClusterServiceDataChange -= ClusterService_OnClusterServiceDataChange;

            GalaSoft.MvvmLight.Messaging.Messenger.Default.Unregister<Messages.DataMessage<IClusterObject>>(this,
                (action) => this.OnReceiveMessage(action));
            base.Cleanup();

        }

        #region Private

        private object OnReceiveMessage(object message)
        {
            // The message is accepted only when all of these hold: it casts to the expected type,
            // its Data is not null, its instance ID equals this view model's, and GetCO yields a
            // controller. Otherwise nothing changes.
            var DataMessage = message as Messages.DataMessage<IClusterObject>;
            if (DataMessage != null && DataMessage.Data != null && DataMessage.MsgClusterServiceInstanceID == this.VMClusterServiceInstanceID &&
                    DataMessage.Data.GetCO<ControllerClusterObject>() != null)
            {
                // ControllerClusterObject must be set first, because the property assignments
                // below write through it. ClusterObject then receives the same instance, which the
                // uniqueness checks read for its object key.
                ControllerClusterObject = DataMessage.Data.GetCO<ControllerClusterObject>();
                ClusterObject = ControllerClusterObject;
                Name = ControllerClusterObject.Name;
                MACAddress = ControllerClusterObject.MACAddress;

                // CanDisableController is false only for a controller that is enabled and that the
                // service reports cannot be disabled. For example, a disabled controller gets true
                // whatever the service returns.
                var canDisableController = this.ClusterService.CanDisableController(this.ControllerClusterObject);
                if (this.ControllerClusterObject.Enabled && !canDisableController)
                {
                    this.CanDisableController = false;
                }
                else
                {
                    this.CanDisableController = true;
                }

                // This assignment also sends ControllerStateChangedMessage, so loading a
                // controller announces its state.
                Enabled = ControllerClusterObject.Enabled;
                IPAddress = ControllerClusterObject.IPAddress;
                UseDHCP = ControllerClusterObject.UseDHCP;
                // The second address applies to every controller type except the low-level
                // interface type and the four SASOSchrackAXi300, 301, 302 and 3020 types.
                IPAddress2IsValid = ((LanneDex.NextGen.Common.SecurityObjectDefinitions.ControllerTypes)(ControllerClusterObject.dso.Property["ControllerType"])
                                        != LanneDex.NextGen.Common.SecurityObjectDefinitions.ControllerTypes.SecurityObjectLowLevelInterface) &&
                                    (((LanneDex.NextGen.Common.SecurityObjectDefinitions.ControllerTypes)ControllerClusterObject.dso.Property["ControllerType"])
                                        != LanneDex.NextGen.Common.SecurityObjectDefinitions.ControllerTypes.SASOSchrackAXi300) &&
                                    (((LanneDex.NextGen.Common.SecurityObjectDefinitions.ControllerTypes)ControllerClusterObject.dso.Property["ControllerType"])
                                        != LanneDex.NextGen.Common.SecurityObjectDefinitions.ControllerTypes.SASOSchrackAXi301) &&
                                    (((LanneDex.NextGen.Common.SecurityObjectDefinitions.ControllerTypes)ControllerClusterObject.dso.Property["ControllerType"])
                                        != LanneDex.NextGen.Common.SecurityObjectDefinitions.ControllerTypes.SASOSchrackAXi302) &&
                                    (((LanneDex.NextGen.Common.SecurityObjectDefinitions.ControllerTypes)ControllerClusterObject.dso.Property["ControllerType"])
                                        != LanneDex.NextGen.Common.SecurityObjectDefinitions.ControllerTypes.SASOSchrackAXi3020);

                // The second address and its DHCP flag are loaded only when the second address
                // applies. Otherwise both keep whatever values the object already has.
                if (IPAddress2IsValid)
                {
                    PCMCIAIPAddress = ControllerClusterObject.PCMCIAIPAddress;

                    // For AXi110, AXi120 and InFusion500 the flag comes from UseDHCP2, and for the
                    // other types from PCMCIAUseDHCP. The setter, through GetUseDHCPPropertyName,
                    // writes to the same data property, because IPAddress2IsValid was set above.
                    if ((LanneDex.NextGen.Common.SecurityObjectDefinitions.ControllerTypes)ControllerClusterObject.dso.Property["ControllerType"]
                        == LanneDex.NextGen.Common.SecurityObjectDefinitions.ControllerTypes.SASOSchrackAXi110 ||
                        (LanneDex.NextGen.Common.SecurityObjectDefinitions.ControllerTypes)ControllerClusterObject.dso.Property["ControllerType"]
                        == LanneDex.NextGen.Common.SecurityObjectDefinitions.ControllerTypes.SASOSchrackAXi120 ||
                        (LanneDex.NextGen.Common.SecurityObjectDefinitions.ControllerTypes)ControllerClusterObject.dso.Property["ControllerType"]
                        == LanneDex.NextGen.Common.SecurityObjectDefinitions.ControllerTypes.SASOInFusion500)
                    {
                        UseDHCP2 = ControllerClusterObject.UseDHCP2;
                    }
                    else
                    {
                        UseDHCP2 = ControllerClusterObject.PCMCIAUseDHCP;
                    }
                }
                
            }
           
            // Always returns null. The Messenger registration ignores the result.
            return null;
        }

        /// <summary>
        /// Returns true without touching the error state when the controller is disabled. Otherwise
        /// it checks the MAC format first and then uniqueness, and sets the error visibility and
        /// ErrorMessage to match.
        /// </summary>
        private bool ValidateMACAddress()
        {
            var isValid = true;
            if (this.Enabled)
            {
                if (this.ClusterService.ValidateMACAddress(this.MACAddress))
                {
                    // The first element of the ObjectKey's Values, cast to int, is passed with the
                    // address to the uniqueness check.
                    if (this.ClusterService.ValidateMACAddressUnique(
                                    (int)((object[])((LanneDex.CrossFire.Common.Core.ObjectIdentifier)this.ClusterObject.dso.ObjectKey).Values)[0], this.MACAddress))
                    {
                        this.ShowMACAddressError = Visibility.Hidden;
                        this.ErrorMessage = string.Empty;
                    }
                    else
                    {
                        this.ShowMACAddressError = Visibility.Visible;
                        this.ErrorMessage = Properties.Resources.MACAddressNotUnique;
                        isValid = false;
                    }
                }
                else
                {
                    this.ShowMACAddressError = Visibility.Visible;
                    this.ErrorMessage = Properties.Resources.WrongMACAddress;
                    isValid = false;
                }
            }

            return isValid;
        }

        /// <summary>
        /// Returns true when the controller is disabled or uses DHCP, without changing the
        /// visibility or ErrorMessage. Otherwise the result of ValidateIPAddress decides both.
        /// </summary>
        private bool ValidateIPAddress1()
        {
            var isValid = true;
            var errorMessage = string.Empty;
            if (this.Enabled)
            {
                if (!this.UseDHCP)
                {
                    if (this.ValidateIPAddress(this.IPAddress, out errorMessage))
                    {
                        this.ShowIPAddress1Error = Visibility.Hidden;
                        this.ErrorMessage = string.Empty;
                    }
                    else
                    {
                        this.ShowIPAddress1Error = Visibility.Visible;
                        this.ErrorMessage = errorMessage;
                        isValid = false;
                    }
                }
            }
            return isValid;
        }

        /// <summary>
        /// Checks the second address only when the controller is enabled, the type allows a second
        /// address and its DHCP flag is off. In every other case it returns true and leaves the
        /// display unchanged.
        /// </summary>
        private bool ValidateIPAddress2()
        {
            var isValid = true;
            var errorMessage = string.Empty;
            // The type rule is evaluated again from the object here, rather than read from the
            // IPAddress2IsValid property.
            var ipAddress2IsValid = ((LanneDex.NextGen.Common.SecurityObjectDefinitions.ControllerTypes)(ClusterObject.dso.Property["ControllerType"])
                                        != LanneDex.NextGen.Common.SecurityObjectDefinitions.ControllerTypes.SecurityObjectLowLevelInterface) &&
                                    (((LanneDex.NextGen.Common.SecurityObjectDefinitions.ControllerTypes)ControllerClusterObject.dso.Property["ControllerType"])
                                        != LanneDex.NextGen.Common.SecurityObjectDefinitions.ControllerTypes.SASOSchrackAXi300) &&
                                    (((LanneDex.NextGen.Common.SecurityObjectDefinitions.ControllerTypes)ControllerClusterObject.dso.Property["ControllerType"])
                                        != LanneDex.NextGen.Common.SecurityObjectDefinitions.ControllerTypes.SASOSchrackAXi301) &&
                                    (((LanneDex.NextGen.Common.SecurityObjectDefinitions.ControllerTypes)ControllerClusterObject.dso.Property["ControllerType"])
                                        != LanneDex.NextGen.Common.SecurityObjectDefinitions.ControllerTypes.SASOSchrackAXi302) &&
                                    (((LanneDex.NextGen.Common.SecurityObjectDefinitions.ControllerTypes)ControllerClusterObject.dso.Property["ControllerType"])
                                        != LanneDex.NextGen.Common.SecurityObjectDefinitions.ControllerTypes.SASOSchrackAXi3020);

            if (this.Enabled && ipAddress2IsValid && !this.UseDHCP2)
            {
                if (this.ValidateIPAddress(this.PCMCIAIPAddress, out errorMessage))
                {
                    if ((!this.UseDHCP && !this.UseDHCP2) && (string.Compare(this.IPAddress, this.PCMCIAIPAddress) == 0))
                    {
                        this.ShowIPAddress2Error = Visibility.Visible;
                        this.ErrorMessage = Properties.Resources.IPAddressesMustBeDifferent;
                        isValid = false;
                    }
                    else
                    {
                        this.ShowIPAddress2Error = Visibility.Hidden;
                        this.ErrorMessage = string.Empty;
                    }
                }
                else
                {
                    this.ShowIPAddress2Error = Visibility.Visible;
                    this.ErrorMessage = errorMessage;
                    isValid = false;
                }
            }
            return isValid;
        }

        /// <summary>
        /// Checks run in the order not empty, format, unique, and the first failure picks the
        /// message: EmptyIPAddress, WrongIPAddress or DuplicateIPAddress. A disabled controller
        /// returns false with an empty message, though both callers call this only when the
        /// controller is enabled.
        /// </summary>
        private bool ValidateIPAddress(string ipAddress, out string errorMessage)
        {
            errorMessage = string.Empty;
            if (this.Enabled)
            {
                if (this.ClusterService.ValidateIPAddressNotEmpty(ipAddress))
                {
                    if (this.ClusterService.ValidateIPAddressFormat(ipAddress))
                    {
                        if (this.ClusterService.ValidateIPAddressUnique(
                                        (int)((object[])((LanneDex.CrossFire.Common.Core.ObjectIdentifier)this.ClusterObject.dso.ObjectKey).Values)[0], ipAddress))
                        {
                            return true;
                        }
                        else
                        {
                            errorMessage = Properties.Resources.DuplicateIPAddress;
                        }
                    }
                    else
                    {
                        errorMessage = Properties.Resources.WrongIPAddress;
                    }
                }
                else
                {
                    errorMessage = Properties.Resources.EmptyIPAddress;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns "UseDHCP2" unless the second address applies and the type is not AXi110, AXi120
        /// or InFusion500, in which case it returns "PCMCIAUseDHCP". For example, an AXi120 gives
        /// "UseDHCP2", and before any message arrives IPAddress2IsValid is false, which also gives
        /// "UseDHCP2".
        /// </summary>
        private string GetUseDHCPPropertyName()
        {
            var useDHCPPropertyName = UseDHCP2PropertyName;
            if (IPAddress2IsValid)
            {
                if ((LanneDex.NextGen.Common.SecurityObjectDefinitions.ControllerTypes)ControllerClusterObject.dso.Property["ControllerType"]
                        != LanneDex.NextGen.Common.SecurityObjectDefinitions.ControllerTypes.SASOSchrackAXi110 &&
                    (LanneDex.NextGen.Common.SecurityObjectDefinitions.ControllerTypes)ControllerClusterObject.dso.Property["ControllerType"]
                        != LanneDex.NextGen.Common.SecurityObjectDefinitions.ControllerTypes.SASOSchrackAXi120 &&
                    (LanneDex.NextGen.Common.SecurityObjectDefinitions.ControllerTypes)ControllerClusterObject.dso.Property["ControllerType"]
                        != LanneDex.NextGen.Common.SecurityObjectDefinitions.ControllerTypes.SASOInFusion500)
                {
                    useDHCPPropertyName = PCMCIAUseDHCPPropertyName;
                }
            }

            return useDHCPPropertyName;
        }
        #endregion
    }
}
