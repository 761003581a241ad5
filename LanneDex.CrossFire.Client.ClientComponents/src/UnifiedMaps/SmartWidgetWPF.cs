/*
 * Shows a data-service object on the unified map as a WPF widget whose control type is named in
 * the map record and created by reflection. The record's WidgetSettings XML drives the widget:
 * entries marked unbound set fixed dependency-property values, and entries marked bound become
 * two-way bindings to indexer paths on the data object. GenerateSmartObject either places an
 * existing widget and subscribes it to server change, deletion and connection events, or runs the
 * property dialog, grab handle and fader for a new or selected one. Server callbacks run under
 * per-event mutexes and reach the WPF control by way of WinForms Invoke and then the WPF
 * Dispatcher. RemoveThisObject closes those mutexes, disposes owned objects and drops the
 * subscriptions.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using System.Windows.Controls;
using System.Threading;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.DataServiceLayer;
using System.ComponentModel;
using System.Windows;
using System.Windows.Data;
using System.Reflection;
using System.Xml.Linq;
using UserControl = System.Windows.Controls.UserControl;
using MessageBox = System.Windows.Forms.MessageBox;

namespace LanneDex.CrossFire.Client.ClientComponents.UnifiedMaps
{
    [CLSCompliant(false)]
    public class SmartWidgetWPF : SmartObject
    {
        /// <summary>
        /// Attribute names read from each child element of the WidgetSettings XML; Binded must be
        /// exactly "True" or "False" (case-sensitive), and an element lacking it is neither
        /// configured nor bound.
        /// </summary>
        public const string BINDED = "Binded";
        /// <summary>
        /// Names a dependency property of the widget type, looked up by
        /// GetDependencyPropertyByName.
        /// </summary>
        public const string PROPERTYNAME = "PropertyName";
        /// <summary>
        /// Names a property of the data object; it becomes the key of an indexer binding path, so
        /// "Status" yields "[Status]".
        /// </summary>
        public const string BINDINGTO = "BindingTo";
        /// <summary>
        /// Text converted to the dependency property's type through its TypeConverter before being
        /// set.
        /// </summary>
        public const string PROPERTYVALUE = "PropertyValue";
        public const string WIDGETPROPERTY = "WidgetProperty";

        /// <summary>
        /// The control currently shown for this object; SmartObjectDeleting replaces it with a
        /// placeholder image once the referenced object is gone.
        /// </summary>
        private UserControl _uc;

        #region Constructor

        /// <summary>
        /// Builds a widget for an already stored map record, taking key and layer from it; a
        /// LastModifiedByID of int.MinValue is treated as unset and stamped with the current
        /// operator's ID. SetDisplayProperty throws if DisplayProperty is not well-formed XML,
        /// which fails the constructor.
        /// </summary>
        public SmartWidgetWPF(int UserTag, SmartIconType smarttype, UnifiedMapsIcons mapsobject, UserControl zoomAndPan, ElementHost elementHost)
        {
            this.SmartObjectUserTag = UserTag;
            this._elementHost = elementHost;
            // The as-conversion yields null when zoomAndPan is not a WPFMapsUC, and every later
            // dispatcher or AddSmartWPFObject call then fails.
            this._zoomAndPan = (object)zoomAndPan as WPFMapsUC;

            this.MapUnifiedObject = mapsobject;
            this.SmarticonType = smarttype;
            this.MapReferenceKey = mapsobject.ReferenceObjectKey;
            this.Layername = mapsobject.Layer;
            if (this.MapUnifiedObject.LastModifiedByID == int.MinValue)
            {
                IOperator op = ClientComponentsManager.TheCurrentOperator.DataServiceObject;
                this.MapUnifiedObject.LastModifiedByID = op.ObjectID;
            }
            SetDisplayProperty();
        }

        /// <summary>
        /// Builds a widget for a newly placed object on the active layer, then creates its map
        /// record through CreateMapsUnifiedObject.
        /// </summary>
        public SmartWidgetWPF(int UserTag, SmartIconType smarttype, ObjectKey mapkey, UserControl zoomAndPan, ElementHost elementHost, UnifiedMapLayer activelayer)
        {
            this.SmartObjectUserTag = UserTag;
            this.SmarticonType = smarttype;
            this.MapReferenceKey = mapkey;
            this._elementHost = elementHost;
            this._zoomAndPan = (object)zoomAndPan as WPFMapsUC;
            this.Layername = activelayer.Name;
            this.LayerGuid = activelayer.GUID;
            CreateMapsUnifiedObject();
        }

        #endregion

        #region SmartObject members

        protected override void OnCompleteSmartObject(object obj, SmartObjectWPFEventArgs e)
        {
            base.OnCompleteSmartObject(obj, e);
        }

        protected override void OnPropertyChanged(string name)
        {
            base.OnPropertyChanged(name);
        }

        #endregion

        /// <summary>
        /// Reads the top-level child elements of DisplayProperty, matching names
        /// case-insensitively; other elements are ignored and a later duplicate overwrites an
        /// earlier one. Convert.ToBoolean accepts "True" or "false" and throws FormatException on
        /// other text, so a child such as ShowContextMenu with value "yes" fails the constructor.
        /// </summary>
        private void SetDisplayProperty()
        {
            XElement root = XElement.Parse(MapUnifiedObject.DisplayProperty);
            var res = from el in root.Elements()
                      select el;
            foreach (var item in res)
            {
                if (String.Compare(item.Name.LocalName, "ShowContextMenu", true) == 0)
                {
                    MapUnifiedObject.ShowContextMenu = Convert.ToBoolean(item.Value);
                }
                else if (String.Compare(item.Name.LocalName, "ToolTip", true) == 0)
                {
                    MapUnifiedObject.ToolTip = item.Value;
                }
            }
        }

        /// <summary>
        /// For a new widget the property dialog runs first, and cancelling it returns false before
        /// any control is built; a null reference key also stops here.
        /// </summary>
        public override bool GenerateSmartObject(System.Windows.Forms.UserControl mapsControl)
        {
            _mapsControl = mapsControl;
            if (this.SmarticonType == SmartIconType.New)
            {
                if (!GetObjectUserProperties())
                    return false;    
            }
            if (this.MapReferenceKey == null)
            {
                return false;
            }
            // How to display widget....
            GetDisplayWidget(this.DataServiceObject);
            // Put widgets return here, skipping the grab handle and fader; only inside a
            // MapsViewControl are the mutexes created and server events registered, so elsewhere
            // no server callback updates the widget.
            if (SmarticonType == SmartIconType.Put)
            {
                if (mapsControl is MapsViewControl)
                {
                    this.Visible = true;
                    // The mutexes must exist before RegisterEvent, because the deletion and change
                    // handlers wait on them as soon as callbacks arrive.
                    _mutexObjectDeleting = new System.Threading.Mutex(false);
                    _mutexObjectChanging = new System.Threading.Mutex(false);
                    // DisableRegistration skips the subscriptions but the mutexes are still
                    // created.
                    if (!this.DisableRegistration)
                    {
                        this.RegisterEvent();
                    }
                    ShowWidget(_uc);
                }
                else
                {
                    ShowWidget(_uc);
                }
                return true;
            }
            else if (SmarticonType == SmartIconType.Selected)
            {
                // A selected widget saves its map record before the grab handle box is built.
                this.SaveMapsObject();
            }
            //graber handle
            if (!SetHandleBox())
            {
                return false;
            }
            //add a new Icon
            _zoomAndPan.AddSmartWPFObject(_uc, this);
            _editFormUseCount = 0;
            // Completion of the grab handle box is reported through ghBox_OnCompleteGrabHandleBox.
            _ghBox.OnCompleteGrabHandleBox += new EventHandler<GrabHandleBoxEventArgs>(ghBox_OnCompleteGrabHandleBox);
            if (SmarticonType == SmartIconType.New)
            {
                ShowFaderForm(mapsControl);
            }
            return true;
        }


        /// <summary>
        /// Always creates the mutexes and registers events without checking DisableRegistration;
        /// the widget is shown only when the data object is already loaded, so no lookup is
        /// attempted here.
        /// </summary>
        public override bool GenerateSmartObject(System.Windows.Forms.UserControl mapsControl, UserControl zoomAndPan, System.Windows.Forms.Integration.ElementHost elementHost)
        {
            this._mapsControl = mapsControl;
            this._zoomAndPan = (object)zoomAndPan as WPFMapsUC;
            this._elementHost = elementHost;
            GetDisplayWidget(this.DataServiceObject);
            this.Visible = true;
            this._mutexObjectDeleting = new Mutex(false);
            this._mutexObjectChanging = new Mutex(false);
            RegisterEvent();
            if (this.DataServiceObject != null)
                ShowWidget(_uc);
            return true;
        }

        /// <summary>
        /// The deletion and change callbacks are keyed to MapReferenceKey, while the
        /// connection-lost and restored events are static and fire for every connection change.
        /// </summary>
        private void RegisterEvent()
        {
            ClientServerConnection.Instance.RegisterObjectKeyClientCallback(typeof(ObjectDeletingEventArgs), this.MapReferenceKey, ContextEventHandler.Attach(new EventHandler(SmartObjectDeleting)));
            ClientServerConnection.Instance.RegisterObjectKeyClientCallback(typeof(ObjectChangedEventArgs), this.MapReferenceKey, ContextEventHandler.Attach(new EventHandler(SmartObjectChanging)));
            ClientServerConnection.LostServerCommunication += new EventHandler(ClientServerConnection_LostServerCommunication);
            ClientServerConnection.ServerCommunicationRestored += new EventHandler(ClientServerConnection_ServerCommunicationRestored);
        }


        /// <summary>
        /// Marks the key readable, then replays the change handler with plain EventArgs:
        /// SmartObjectChanging sees non-null args but no ObjectChangedEventArgs, reloads the object
        /// and rebinds with null changed properties.
        /// </summary>
        void ClientServerConnection_ServerCommunicationRestored(object sender, EventArgs e)
        {
            this.MapReferenceKey.EnabledState = ObjectEnabledState.Read;
            SmartObjectChanging(this.MapReferenceKey, new EventArgs());
            // The widget disabled when the connection was lost is enabled again.
            try
            {
                // Enabled is resolved at run time; the empty catch absorbs the binder exception
                // when the widget has no settable Enabled member, or when _uc is null.
                dynamic widget = _uc;
                widget.Enabled = true;
            }
            catch { }
        }

        void ClientServerConnection_LostServerCommunication(object sender, EventArgs e)
        {
            // Only a fully Disconnected state disables the widget; other states leave it as it is.
            if (ClientServerConnection.Instance.CurrentConnectivityState == ClientConnectivityState.Disconnected)
            {
                try
                {
                    dynamic widget = _uc;
                    widget.Enabled = false;
                }
                catch { }
            }
        }

        /// <summary>
        /// The mutex serialises deletion callbacks. If the object can still be found nothing
        /// changes; otherwise the widget becomes an 80x80 DeletedIcon placeholder added on the WPF
        /// dispatcher thread. Lookup exceptions are not caught here and reach the caller after the
        /// mutex is released.
        /// </summary>
        private void SmartObjectDeleting(object sender, EventArgs e)
        {
            try
            {
                _mutexObjectDeleting.WaitOne();
                DataServiceObject = ClientServerConnection.Instance.FindObject(MapReferenceKey, false) as IDataServiceObject;
                if (DataServiceObject == null)
                {
                    System.Windows.Controls.UserControl deletedImage = new System.Windows.Controls.UserControl();
                    deletedImage.Content = Properties.Resources.DeletedIcon;
                    deletedImage.Height = 80;
                    deletedImage.Width = 80;
                    _uc = null;
                    _uc = deletedImage;
                    _zoomAndPan.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal, new System.Windows.Threading.DispatcherOperationCallback(delegate
                    {
                        try
                        {
                            _zoomAndPan.AddSmartWPFObject(deletedImage, this);
                        }
                        catch (Exception ex)
                        {
                            System.Windows.Forms.MessageBox.Show(ex.Message);
                        }
                        return null;
                    }), null);
                }
            }
            finally
            {
                _mutexObjectDeleting.ReleaseMutex();
            }
        }

        /// <summary>
        /// Reloads the object named by the sender key and refreshes the widget; when the object is
        /// not found DataServiceObject becomes null and the widget keeps its old data. Every
        /// exception is swallowed so a failed refresh never reaches the callback source.
        /// </summary>
        private void SmartObjectChanging(object sender, EventArgs args)
        {
            try
            {
                _mutexObjectChanging.WaitOne();
                ObjectChangedEventArgs changedArgs = args as ObjectChangedEventArgs;
                if (args != null)
                {
                    ObjectKey key = sender as ObjectKey;
                    DataServiceObject = ClientServerConnection.Instance.FindObject(key, false) as IDataServiceObject;
                    if (DataServiceObject != null)
                    {
                        UpdateWidget(_uc, changedArgs != null ? changedArgs.ChangedProperties : null);
                    }
                }
            }
            catch { }
            finally
            {
                _mutexObjectChanging.ReleaseMutex();
            }
        }

        /// <summary>
        /// Off the UI thread the call re-enters itself synchronously through the map control's
        /// Invoke, so the dispatcher work is always queued from the UI thread.
        /// </summary>
        private void UpdateWidget(UserControl uc, Common.Core.PropertyChangedEventArgs[] changedProperties)
        {
            if (_elementHost.InvokeRequired)
            {
                UpdateWidgetCallback d = new UpdateWidgetCallback(UpdateWidget);
                _mapsControl.Invoke(d, new object[] { uc, changedProperties });
            }
            else
            {
                _zoomAndPan.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal, new System.Windows.Threading.DispatcherOperationCallback(delegate
                {
                    try
                    {
                        // Clearing DataContext first forces WPF to re-evaluate every binding;
                        // assigning the same reference again would raise no change.
                        uc.DataContext = null;
                        uc.DataContext = DataServiceObject;
                    }
                    catch(Exception ex)
                    {
                        System.Windows.Forms.MessageBox.Show(ex.Message);
                    }
                    return null;
                }), null);
            }
        }

        /// <summary>
        /// Looks up the client component for the referenced object type and acts only on a right
        /// click; a routing CommunicationException is shown as an error box. The returned strip is
        /// null on every path, so this widget hands no context menu to the caller.
        /// </summary>
        public override ContextMenuStrip MouseClick(short buttonclicked, double dxloc, double dyloc)
        {
            ContextMenuStrip cmsNew = null;
            IClientComponent control = ClientComponentsManager.GetComponent(MapUnifiedObject.ReferenceObjectType);
            if (control != null)
            {
                try
                {
                    if (buttonclicked == (short)MapsMouseButtonType.Right)
                    {
                        RightMouseExecute(control, dxloc, dyloc);
                    }
                }
                catch (System.ServiceModel.CommunicationException)
                {
                    MessageBox.Show(RouterUtilities.RoutingErrorMessage, Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            return cmsNew;
        }

        /// <summary>
        /// The object lookup happens on the calling thread; when Invoke re-enters this method
        /// DataServiceObject is already set, so the lookup is not repeated. A missing object
        /// returns silently without showing anything.
        /// </summary>
        private void ShowWidget(UserControl uc)
        {
            if (DataServiceObject == null)
            {
                DataServiceObject = ClientServerConnection.Instance.FindObject(MapReferenceKey, false) as IDataServiceObject;
            }
            if (DataServiceObject == null)
            {
                return;
            }
            if (_elementHost.InvokeRequired)
            {
                SetWidgetCallback d = new SetWidgetCallback(ShowWidget);
                _mapsControl.Invoke(d, new object[] { uc });
            }
            else
            {
                _zoomAndPan.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal, new System.Windows.Threading.DispatcherOperationCallback(delegate
                {
                    try
                    {
                        _zoomAndPan.AddSmartWPFObject(uc, this);
                    }
                    catch(Exception ex)
                    {
                        System.Windows.Forms.MessageBox.Show(ex.Message);
                    }
                    return null;
                }), null);
            }
        }

        /// <summary>
        /// Resolves a dependency property registered under that name for the given owner type,
        /// returning null when none is found instead of throwing.
        /// </summary>
        protected internal static DependencyProperty GetDependencyPropertyByName(Type dependencyObjectType, string dpName)
        {
            DependencyProperty dp = null;
            DependencyPropertyDescriptor desc = DependencyPropertyDescriptor.FromName(dpName, dependencyObjectType, dependencyObjectType);
            if (desc != null)
                dp = desc.DependencyProperty;
            return dp;
        }

        /// <summary>
        /// Creates the widget through its parameterless constructor, applies fixed settings before
        /// bindings, and without a data object puts the control in design mode. DefaultWidth and
        /// DefaultHeight are read at run time and copied into the map record.
        /// </summary>
        private void GetDisplayWidget(IDataServiceObject dataObject)
        {
            try
            {
                Type type = Common.Core.TypeManager.Instance[MapUnifiedObject.WidgetClassType];
                object ctlObj = Activator.CreateInstance(type);
                // Passing the dynamic value to ConfigureWidget converts it to UserControl at run
                // time, so a widget type that is not a UserControl throws here.
                dynamic ctl = ctlObj;
                ConfigureWidget(type, ctl);
                if (dataObject != null)
                {
                    BindWidget(type, ctl);
                    SetEventHandler(ctl, type);
                }
                else
                {
                    ctl.DesignMode = true;
                }

                MapUnifiedObject.Width = ctl.DefaultWidth;
                MapUnifiedObject.Height = ctl.DefaultHeight;
                _uc = ctl;
            }
            catch { }

            return;
        }

        /// <summary>
        /// Each entry is tried on its own, so an element lacking PropertyValue or naming an unknown
        /// property is skipped without stopping the rest. For a double property, PropertyValue
        /// "12.5" is converted to 12.5 and set on the control.
        /// </summary>
        private void ConfigureWidget(Type bindingtype, UserControl ctl)
        {
            XElement root = XElement.Parse(MapUnifiedObject.WidgetSettings);
            var res = from el in root.Elements()
                      where (string)el.Attribute(BINDED) == "False"
                      select el;
            foreach (var item in res)
            {
                try
                {
                    if (item.Attribute(PROPERTYVALUE).Value != null)
                    {
                        string value = item.Attribute(PROPERTYVALUE).Value;
                        string name = item.Attribute(PROPERTYNAME).Value;
                        DependencyProperty dp = GetDependencyPropertyByName(bindingtype, name);
                        object dpValue = TypeDescriptor.GetConverter(dp.PropertyType).ConvertFrom(value);
                        ctl.SetValue(dp, dpValue);
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// DataContext is set before the bindings so their indexer paths resolve against the data
        /// object. The reflected property on the key's class type only chooses a converter; an
        /// entry whose property or dependency property is not found gets no binding. Exceptions
        /// here are not caught and make GetDisplayWidget drop the control.
        /// </summary>
        private void BindWidget(Type bindingtype, UserControl ctl)
        {
            XElement root = XElement.Parse(MapUnifiedObject.WidgetSettings);
            var res = from el in root.Elements()
                      where (string)el.Attribute(BINDED) == "True"
                      select el;
            ctl.DataContext = DataServiceObject;
            foreach (var item in res)
            {
                string propertyName = item.Attribute(PROPERTYNAME).Value;
                string bindingto = item.Attribute(BINDINGTO).Value;
                System.Windows.Data.Binding bd = new System.Windows.Data.Binding();
                DependencyProperty dp = GetDependencyPropertyByName(bindingtype, propertyName);
                bd.Path = new PropertyPath("[" + bindingto + "]");
                // TwoWay lets edits in the widget write back through the data object's indexer.
                bd.Mode = System.Windows.Data.BindingMode.TwoWay;
                PropertyInfo info = DataServiceObject.ObjectKey.ClassType.GetProperty(bindingto);
                if (info != null && dp != null)
                {
                    // A string target over an enum source uses TranslateEnumConverter, a bool
                    // target over an enum uses EnumToBooleanConverter, and any other type mismatch
                    // uses GenericValueConverter; matching types bind with no converter.
                    if ((dp.PropertyType == typeof(string)) && (info.PropertyType.IsEnum))
                    {
                        bd.Converter = new TranslateEnumConverter(info.PropertyType);
                    }
                    else if ((dp.PropertyType == typeof(bool)) && (info.PropertyType.IsEnum))
                    {
                        bd.Converter = new EnumToBooleanConverter(info.PropertyType);
                    }
                    else if (dp.PropertyType != info.PropertyType)
                    {
                        bd.Converter = new GenericValueConverter();
                    }
                    ctl.SetBinding(dp, bd);
                }
            }
        }

        /// <summary>
        /// Hooks Value_Saving to the widget type's Saving event when one exists; CreateDelegate
        /// throws if that event's handler type cannot take (object, RoutedEventArgs). Removal works
        /// with a fresh delegate because delegates with the same target and method compare equal.
        /// </summary>
        private void SetEventHandler(object ctl, Type bindingtype)
        {
            MethodInfo handler = typeof(SmartWidgetWPF).GetMethod("Value_Saving", BindingFlags.NonPublic | BindingFlags.Instance);
            EventInfo eventInfo = bindingtype.GetEvent("Saving");
            if (eventInfo != null)
            {
                Delegate method = Delegate.CreateDelegate(eventInfo.EventHandlerType, this, handler);
                // Make sure that if it has already been added we don't add it twice
                eventInfo.RemoveEventHandler(ctl, method);
                eventInfo.AddEventHandler(ctl, method);
            }
        }

        /// <summary>
        /// Persists the current widget's DataContext under the current operator rather than using
        /// the sender; nothing is saved when that context is not a DataServiceObject, as with the
        /// deletion placeholder.
        /// </summary>
        private void Value_Saving(object sender, RoutedEventArgs e)
        {
            try
            {
                DataServiceObject dso =_uc. DataContext as DataServiceObject;
                if (dso != null)
                    ClientServerConnection.Instance.PersistObject(dso, ClientComponentsManager.TheCurrentOperator);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Overwrite Tooltip from the base class
        /// </summary>
        public override string Tooltip
        {
            get
            {
                return MapUnifiedObject.ToolTip;
            }
        }

        /// <summary>
        /// Returns true only when the dialog closes with OK, after copying back the edited map
        /// record and key. Target fields are refreshed for new widgets or for keys with a non-empty
        /// Guid, and an existing control gets its fixed settings reapplied. The form is disposed
        /// once ShowDialog returns.
        /// </summary>
        protected override bool GetObjectUserProperties()
        {
            bool propertiesRegistered = false;

            MapsWidgetForm frmWidget = null;

            try
            {
                frmWidget = new MapsWidgetForm(this.MapReferenceKey, this.MapUnifiedObject);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

            // When constructing the form threw, the exception message is shown and no
            // properties are registered.
            if (frmWidget == null)
                return false;
            if (frmWidget.ShowDialog() == DialogResult.OK)
            {
                MapUnifiedObject = frmWidget.MapObject;
                MapReferenceKey = frmWidget.FormObjectkey;
                // Force Target fIelds to be updated
                if ((this.SmarticonType == SmartIconType.New) ||
                    (MapReferenceKey.Guid != Guid.Empty))
                {
                    MapUnifiedObject.TargetGUID = MapReferenceKey.Guid;
                    MapUnifiedObject.TargetType = MapReferenceKey.TypeFullName;
                }
                if (_uc != null)
                {
                    Type type = Common.Core.TypeManager.Instance[MapUnifiedObject.WidgetClassType];
                    ConfigureWidget(type, _uc);
                }
                propertiesRegistered = true;
            }
            frmWidget.Dispose();

            return propertiesRegistered;
        }

        /// <summary>
        /// Widgets never report their appearance as hidden.
        /// </summary>
        public override bool IsObjectAppearanceHide()
        {
            return false;
        }

        /// <summary>
        /// Widgets use a 256 by 256 default icon size.
        /// </summary>
        protected override int DefaultIconHeight
        {
            get { return 256; }
        }

        protected override int DefaultIconWidth
        {
            get { return 256; }
        }

        /// <summary>
        /// Closes and clears all four mutexes, disposes grab handles, data object and map record,
        /// drops server subscriptions, then hides the widget. A callback arriving after this finds
        /// null mutexes.
        /// </summary>
        public override void RemoveThisObject()
        {
            if (_mutexActivityReceived != null)
                _mutexActivityReceived.Close();
            if (_mutexChangedEventReceived != null)
                _mutexChangedEventReceived.Close();
            if (_mutexObjectChanging != null)
                _mutexObjectChanging.Close();
            if (_mutexObjectDeleting != null)
                _mutexObjectDeleting.Close();
            _mutexObjectDeleting = _mutexActivityReceived = _mutexChangedEventReceived = _mutexObjectChanging = null;
            if (_ghPbox != null)
                _ghPbox.Dispose();
            if (_ghBox != null)
                _ghBox.Dispose();
            if (DataServiceObject != null)
                DataServiceObject.Dispose();
            RemoveNotifications();
            this.DisplayObject = null;
            if (MapUnifiedObject!=null)
                MapUnifiedObject.Dispose();

            this.Visible = false;
        }

        /// <summary>
        /// remove object changing notification
        /// </summary>
        private void RemoveNotifications()
        {
            // Detaching is limited to Put widgets, matching the Put path of GenerateSmartObject
            // that registers them.
            if (SmarticonType == SmartIconType.Put)
            {
                ClientServerConnection.Instance.UnregisterClientCallback(typeof(ObjectDeletingEventArgs), ContextEventHandler.Detach(new EventHandler(this.SmartObjectDeleting)));
                ClientServerConnection.Instance.UnregisterClientCallback(typeof(ObjectChangedEventArgs), ContextEventHandler.Detach(new EventHandler(SmartObjectChanging)));
                ClientServerConnection.LostServerCommunication -= new EventHandler(ClientServerConnection_LostServerCommunication);
                ClientServerConnection.ServerCommunicationRestored -= new EventHandler(ClientServerConnection_ServerCommunicationRestored);
            }
        }

        /// <summary>
        /// Signatures match UpdateWidget and ShowWidget so Invoke can re-enter those methods with
        /// the same arguments.
        /// </summary>
        private delegate void UpdateWidgetCallback(UserControl uc, Common.Core.PropertyChangedEventArgs[] changedProperties);
        private delegate void SetWidgetCallback(UserControl uc);
    }
}
