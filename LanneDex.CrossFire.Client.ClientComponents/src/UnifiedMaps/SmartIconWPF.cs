/*
 * Shows the live state of one referenced server object as an icon on a WPF map hosted inside
 * Windows Forms, and lets the operator act on that object by clicking the icon. The constructors
 * record the referenced object key and the stored icon record, and GenerateSmartObject registers
 * per-object server callbacks. Each callback, and the connection-lost and connection-restored
 * events, reads the object's MonitorState by reflection, fetches the matching image through
 * GetImageFromState and passes it to SetAnimatedIcon. GetImageFromState caches images in
 * MapsCommon.MapIconStateCache, keyed by map instance, icon ObjectID and an ImageStateKey string.
 * SetAnimatedIcon marshals to the UI thread, picks Normal, Blink or Hide from the icon's
 * DisplayProperty XML, and hands the image to the map view. A static handler removes cached images
 * in every map whenever a StateImage record changes, and RemoveThisObject undoes the registrations
 * and clears the caches.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Runtime.InteropServices;
using System.Timers;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Windows.Threading;
using System.Xml;
using System.Xml.Linq;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.EventServer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;
using Image = System.Windows.Controls.Image;

namespace LanneDex.CrossFire.Client.ClientComponents.UnifiedMaps
{
    /// <summary>
    /// Each instance is tied to one map instance id and one referenced ObjectKey, and it caches per
    /// map instance and icon so that several maps can show the same object.
    /// </summary>
    [System.CLSCompliant(false)]
    public class SmartIconWPF : SmartObject
    {
        public int DisplayIndex = -1;

        /// <summary>
        /// Key of the referenced object. It selects which server callbacks are registered, which
        /// client component draws the icon and the class and id parts of every image cache key.
        /// </summary>
        private ObjectKey _mapkey;
        /// <summary>
        /// Stored icon record. Its ObjectID is the second key of the per-map image cache, and its
        /// DisplayProperty XML decides the appearance for each state name.
        /// </summary>
        private UnifiedMapsIcons _mapsicon;
        /// <summary>
        /// Filled from the data object's "Name" property in ShowIconStateImage when that property
        /// exists.
        /// </summary>
        private string _mapsiconobjectname;
        /// <summary>
        /// WPF image that is passed to the map view in AddSmartWPFObject; it is replaced by every
        /// SetAnimatedIcon and GetDisplayIconMemoryImage call.
        /// </summary>
        private Image _iconfilebuffer;
        /// <summary>
        /// Per-instance copy of the shared manual-action JPEG bytes. It is filled just before
        /// ShowIconStateImage during Put generation and set back to null right after.
        /// </summary>
        private byte[] _manualActionImageBuffer;
        /// <summary>
        /// Appearance chosen by SetAnimatedIcon from the DisplayProperty XML. BlinkState,
        /// SetIconBlinkState and IsObjectAppearanceHide all branch on it.
        /// </summary>
        private IconAppearance _currentIconAppearance;
        private System.Timers.Timer _timerBlink;
        /// <summary>
        /// Current blink phase: 0 means the raster image is shown and 1 means it is hidden, toggled
        /// by 1 - _timerState.
        /// </summary>
        private int _timerState;
        /// <summary>
        /// Number of toggles done so far in a finite blink; BlinkMapsIcon resets it to 0.
        /// </summary>
        private int _timerCount;
        /// <summary>
        /// Blink mode read by timerBlink_Elapsed: -2 stops on the first tick with the icon shown, a
        /// positive value gives that many toggles, and any other value toggles until the timer is
        /// stopped.
        /// </summary>
        private int _timerCountMax;
        /// <summary>
        /// Referenced object, filled lazily by ShowIconStateImage, by the change callbacks or
        /// through the DataServiceObject setter. A null value makes GetImageFromState return null.
        /// </summary>
        private IDataServiceObject _dataObject;
        /// <summary>
        /// True while the raster image is hidden; exposed through IconHiddenState and BlinkState
        /// and written by the blink and appearance code.
        /// </summary>
        private bool _isRasterImageHidden;

        /// <summary>
        /// Shared by all instances; RemoveThisObject on any instance empties it.
        /// </summary>
        private static readonly Dictionary<string, Image> _imageCache = new Dictionary<string, Image>();
        /// <summary>
        /// JPEG bytes of the manualActive1 resource, loaded once on first use; a length of 0 means
        /// not loaded yet.
        /// </summary>
        private static byte[] _manActionIcon = new byte[0];
        /// <summary>
        /// Client components shared across all icons, keyed by the referenced class type's short
        /// Name and guarded by a lock in GetDisplayIconMemoryImage. Any RemoveThisObject clears it,
        /// so the next lookup fetches the component again.
        /// </summary>
        private static readonly Dictionary<string, IClientComponent> _staticClientComponentCache = new Dictionary<string, IClientComponent>();
        /// <summary>
        /// Backing field for IsLayerDisplayed; SetAnimatedIcon copies it into Visible.
        /// </summary>
        private bool Displayed;

        /// <summary>
        /// First key of MapsCommon.MapIconStateCache, so each map instance keeps its own image
        /// cache even for the same icon record.
        /// </summary>
        private string _mapInstanceId;

        /// <summary>
        /// Runs once per AppDomain before the first use of the class. The same handler is
        /// registered for create, change and delete of StateImage records, so any edit to a state
        /// image evicts the stale cached images in every open map.
        /// </summary>
        static SmartIconWPF()
        {
            ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ObjectCreatedEventArgs), new string[] { typeof(StateImage).FullName }, new EventHandler(StateImageChange));
            ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ObjectChangedEventArgs), new string[] { typeof(StateImage).FullName }, new EventHandler(StateImageChange));
            ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ObjectDeletedEventArgs), new string[] { typeof(StateImage).FullName }, new EventHandler(StateImageChange));
        }

        /// <summary>
        /// Builds an icon from a bare object key and a target layer. The layer's name, GUID and
        /// display flag are copied first, and CreateMapsUnifiedObject is called only after every
        /// field above has been assigned.
        /// </summary>
        public SmartIconWPF(string mapInstanceID, int UserTag, SmartIconType smarttype, ObjectKey mapkey, System.Windows.Controls.UserControl zoomAndPan, System.Windows.Forms.Integration.ElementHost elementHost, UnifiedMapLayer activelayer)
        {
            SmartObjectUserTag = UserTag;

            _mapsicon = null;
            _mapsiconobjectname = string.Empty;
            _mapkey = mapkey;
            _mapInstanceId = mapInstanceID;
            _zoomAndPan = zoomAndPan as WPFMapsUC;
            _elementHost = elementHost;
            Layername = activelayer.Name;
            LayerGuid = activelayer.GUID;
            IsLayerDisplayed = activelayer.Displayed;
            SmarticonType = smarttype;
            CreateMapsUnifiedObject();
        }

        /// <summary>
        /// Builds an icon from an existing stored record. The record must be non-null and its
        /// DisplayProperty must be well-formed XML, because StateAppearance parses it here and
        /// XmlDocument.LoadXml throws on bad input.
        /// </summary>
        public SmartIconWPF(string mapInstanceId, int UserTag, SmartIconType smarttype, UnifiedMapsIcons mapsicon, System.Windows.Controls.UserControl zoomAndPan, System.Windows.Forms.Integration.ElementHost elementHost)
        {
            SmartObjectUserTag = UserTag;

            _mapsicon = mapsicon;
            _mapsiconobjectname = string.Empty;
            _mapInstanceId = mapInstanceId;
            // int.MinValue marks an unset modifier, so the record is stamped with the current
            // operator's object id.
            if (_mapsicon.LastModifiedByID == int.MinValue)
            {
                _mapsicon.LastModifiedByID = ClientComponentsManager.TheCurrentOperator.DataServiceObject.ObjectID;
            }
            _mapkey = _mapsicon.ReferenceObjectKey;
            Layername = _mapsicon.Layer;
            // The returned appearance is thrown away. The call is made for its side effect:
            // attribute-less ShowContextMenu, RequestConfirmation and ToolTip elements in the XML
            // are copied into the record, unless a matching "State" element makes it return early.
            StateAppearance("State");
            _zoomAndPan = zoomAndPan as WPFMapsUC;
            _elementHost = elementHost;            
            SmarticonType = smarttype;
        }

        /// <summary>
        /// Stores the host controls, creates the four mutexes the callbacks lock on, registers the
        /// server callbacks for _mapkey, and, if a data object is already known, draws its current
        /// state image. It returns true on every path that completes.
        /// </summary>
        public override bool GenerateSmartObject(System.Windows.Forms.UserControl mapsControl, System.Windows.Controls.UserControl zoomAndPan, System.Windows.Forms.Integration.ElementHost elementHost)
        {
            _mapsControl = mapsControl;
            _zoomAndPan = zoomAndPan as WPFMapsUC;
            _elementHost = elementHost;

            Visible = true;
            // The mutexes must exist before the callbacks are registered, because each handler
            // calls WaitOne on its mutex as soon as it runs.
            _mutexChangedEventReceived = new System.Threading.Mutex();
            _mutexActivityReceived = new System.Threading.Mutex();
            _mutexObjectDeleting = new System.Threading.Mutex();
            _mutexObjectChanging = new System.Threading.Mutex();

            // XFEvent objects are watched through ObjectChanged notifications handled by
            // SmartIconStatusChangedEventReceived. Every other class is watched through
            // MessageProxy activity messages handled by SmartIconActivityReceived.
            if (_mapkey.ClassType == typeof(XFEvent))
            {
                ClientServerConnection.Instance.RegisterObjectKeyClientCallback(typeof(ObjectChangedEventArgs), _mapkey, ContextEventHandler.Attach(SmartIconStatusChangedEventReceived), NotificationReturn.Customer);
            }
            else
            {
                ClientServerConnection.Instance.RegisterObjectKeyClientCallback(typeof(MessageProxyEventArgs), _mapkey, ContextEventHandler.Attach(SmartIconActivityReceived), NotificationReturn.Message);
            }

            // Register for server object change notifications related to the object type this icon references.
            // The appearance and icon will be updated appropriately based upon the new state of the referenced object.

            // Register for object delete notifications. This way, if the user attempts to show the map on the UI
            // and the referenced object has been deleted, we can display this fact instead of showing the old
            // icon. Conversely, if the referenced object is later recreated we will update the map icon with the
            // current appearance for the new object.
            ClientServerConnection.Instance.RegisterObjectKeyClientCallback(typeof(ObjectDeletingEventArgs), _mapkey, ContextEventHandler.Attach(SmartIconObjectDeleting));
            // This second ObjectChanged registration drives SmartIconObjectChanging, which reloads
            // the object itself instead of trusting the sender as the status handler does.
            ClientServerConnection.Instance.RegisterObjectKeyClientCallback(typeof(ObjectChangedEventArgs), _mapkey, ContextEventHandler.Attach(SmartIconObjectChanging));

            if (_dataObject != null)
            {
                Image _tempIconFile = null;
                string _stateImageName = string.Empty;

                System.Type type = _dataObject.GetType();
                // Monitor state is read by reflection. For example, a MonitorState enum property
                // whose current value is named "Active" gives the state name "Active", which both
                // picks the cached image and is matched against the DisplayProperty XML.
                PropertyInfo pinfo = type.GetProperty("MonitorState");

                if (pinfo != null)
                {
                    MethodInfo minfo = pinfo.GetGetMethod();
                    _stateImageName = System.Enum.GetName(pinfo.PropertyType, minfo.Invoke(_dataObject, null));
                    _tempIconFile = GetImageFromState(_dataObject, _stateImageName);
                }
                else
                {
                    _tempIconFile = GetImageFromState(_dataObject, "");
                }
                // Both of the first two branches make the same call. An enabled object is shown
                // even when no image was found, because SetAnimatedIcon then falls back to the
                // generic class icon, while a disabled object with no image gets the disabled
                // placeholder.
                if (_dataObject.ObjectKey.EnabledState == ObjectEnabledState.Enabled)
                {
                    SetAnimatedIcon(_tempIconFile, _stateImageName);
                }
                else if (_tempIconFile != null)
                {
                    SetAnimatedIcon(_tempIconFile, _stateImageName);
                }
                else
                {
                    // We must retrieve the image of the referenced object. If it yields an appropriate value we will use it, otherwise we will just assume it will be shown some other way.
                    if (Utilities.ConvertImageToWpfImage(LanneDex.CrossFire.Client.ClientComponents.Properties.Resources.disabledGeneric256, out _tempIconFile))
                    {
                        SetAnimatedIcon(_tempIconFile, "");
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Method to allow icon changes to be passed instead of collection.
        /// </summary>
        /// <param name="mapsControl"></param>
        public override bool GenerateSmartObject(System.Windows.Forms.UserControl mapsControl)
        {
            int _mapsControlheight = mapsControl.Height;
            int _mapsControlWidth = mapsControl.Width;

            _mapsControl = mapsControl;

            // On this refresh pass we must retrieve any update that might be appropriate.
            if ((SmarticonType == SmartIconType.New) && (!GetObjectUserProperties()))
            {
                return false;
            }

            // The dialog can leave the key null, so this check comes after it and before any use
            // of the key.
            if (_mapkey == null)
            {
                return false;
            }

            // Display this icon. We will determine the appearance and icon to use based upon the class type
            // of the object this icon refers to.
            GetDisplayIconMemoryImage();

            // A Put icon is a placed icon that is only displayed. It returns true without building
            // grab handles, so the selection and editing steps below apply only to other icon
            // types.
            if (SmarticonType == SmartIconType.Put)
            {
                if (_mapsControl is MapsViewControl)
                {
                    Visible = true;
                    // This is a normal icon being displayed in the maps object. 
                    if (SmartIconWPF._manActionIcon.Length == 0)
                    {
                        SmartIconWPF._manActionIcon = ConvertImageToByte(LanneDex.CrossFire.Client.ClientComponents.Properties.Resources.manualActive1);
                    }
                    _manualActionImageBuffer = new byte[_manActionIcon.Length];
                    _manActionIcon.CopyTo(_manualActionImageBuffer, 0);
                    _currentIconAppearance = IconAppearance.Normal;

                    // Fresh mutexes for this generation pass; RemoveThisObject closes them.
                    _mutexChangedEventReceived = new System.Threading.Mutex();
                    _mutexActivityReceived = new System.Threading.Mutex();
                    _mutexObjectDeleting = new System.Threading.Mutex();
                    _mutexObjectChanging = new System.Threading.Mutex();

                    // With DisableRegistration set, the icon is drawn once and never follows later
                    // server changes.
                    if (!DisableRegistration)
                    {
                        if (_mapkey.ClassType == typeof(XFEvent))
                        {
                            ClientServerConnection.Instance.RegisterObjectKeyClientCallback(typeof(ObjectChangedEventArgs), _mapkey, ContextEventHandler.Attach(SmartIconStatusChangedEventReceived), NotificationReturn.Customer);
                        }
                        else
                        {
                            ClientServerConnection.Instance.RegisterObjectKeyClientCallback(typeof(MessageProxyEventArgs), _mapkey, ContextEventHandler.Attach(SmartIconActivityReceived), NotificationReturn.Message);
                        }
                        ClientServerConnection.Instance.RegisterObjectKeyClientCallback(typeof(ObjectDeletingEventArgs), _mapkey, ContextEventHandler.Attach(SmartIconObjectDeleting));
                        ClientServerConnection.Instance.RegisterObjectKeyClientCallback(typeof(ObjectChangedEventArgs), _mapkey, ContextEventHandler.Attach(SmartIconObjectChanging));
                        // These are static events, so each registered icon stays referenced until
                        // RemoveNotifications unsubscribes it.
                        ClientServerConnection.LostServerCommunication += new EventHandler(ClientServerConnection_LostServerCommunication);
                        ClientServerConnection.ServerCommunicationRestored += new EventHandler(ClientServerConnection_ServerCommunicationRestored);
                    }

                    // Draws the current state image now instead of waiting for the first server
                    // notification.
                    ShowIconStateImage();

                    _manualActionImageBuffer = null;
                }
                else
                {
                    // This is large icon being display in the editor. Here we simply want to show the state image.
                    ShowIconStateImage();
                }
                return true;
            }
            else if (SmarticonType == SmartIconType.Selected)
            {
                //Save the initial value of the object, to make sure that an undo will restore these values.
                //On execution of undo, the object will be repositioned to these co-ordinates.
                SaveMapsObject();
            }

            // Without a grab-handle box the icon cannot be edited, so generation reports failure.
            if (!SetHandleBox())
            {
                return false;
            }

            // Adds the image to the map, resets the edit-form counter and subscribes to completion
            // of the grab-handle edit so that ghBox_OnCompleteGrabHandleBox runs when the operator
            // finishes.
            _zoomAndPan.AddSmartWPFObject(_iconfilebuffer, this);
            _editFormUseCount = 0;
            _ghBox.OnCompleteGrabHandleBox += new EventHandler<GrabHandleBoxEventArgs>(ghBox_OnCompleteGrabHandleBox);

            // Only a newly created icon shows the fader form.
            if (SmarticonType == SmartIconType.New)
            {
                ShowFaderForm(mapsControl);
            }

            return true;
        }

        protected override void OnCompleteSmartObject(object obj, SmartObjectWPFEventArgs e)
        {
            base.OnCompleteSmartObject(obj, e);
        }

        protected override void OnPropertyChanged(string name)
        { 
            base.OnPropertyChanged(name);
        }
 
        /// <summary>
        /// This method attempts to locate the the specific image(s) within the behaviour framework
        /// for the component using this icon through its own data key.
        /// </summary>
        private void ShowIconStateImage()
        {
            // If we don't have a reference to the data object that this icon refers to, try and retrieve it.
            if (_dataObject == null)
            {
                _dataObject = ClientServerConnection.Instance.FindObject(_mapkey, false) as IDataServiceObject;
            }

            if (_dataObject != null)
            {
                // Keeps the referenced object's display name when its property bag has one.
                if (_dataObject.Property.Contains("Name"))
                {
                    _mapsiconobjectname = (string)_dataObject.Property["Name"];
                }

                Image _tempIconFile = null;
                string _stateImageName = string.Empty;

                System.Type ctype = _dataObject.GetType();
                PropertyInfo pinfo = ctype.GetProperty("MonitorState");
          
                if (pinfo != null)
                {
                    MethodInfo minfo = pinfo.GetGetMethod();
                    _stateImageName = System.Enum.GetName(pinfo.PropertyType, minfo.Invoke(_dataObject, null));
                    _tempIconFile = GetImageFromState(_dataObject, _stateImageName);
                }
                else
                {
                    _tempIconFile = GetImageFromState(_dataObject, "");
                }
                // Same selection rule as GenerateSmartObject: an enabled object or a found image
                // is passed through, otherwise the disabled placeholder is used.
                if (_dataObject.ObjectKey.EnabledState == ObjectEnabledState.Enabled)
                {
                    SetAnimatedIcon(_tempIconFile, _stateImageName);
                }
                else if (_tempIconFile != null)
                {
                    SetAnimatedIcon(_tempIconFile, _stateImageName);
                }
                else
                {
                    // We must retrieve the image of the referenced object. If it yields an appropriate value we will use it, otherwise we will just assume it will be shown some other way.
                    if (Utilities.ConvertImageToWpfImage(LanneDex.CrossFire.Client.ClientComponents.Properties.Resources.disabledGeneric256, out _tempIconFile))
                    {
                        SetAnimatedIcon(_tempIconFile, "");
                    }
                }
            }
        }

        /// <summary>
        /// When the connection comes back, the key is forced to Enabled and the change handler is
        /// run by hand with _mapkey as the sender. A plain EventArgs passes its non-null check, so
        /// the object is reloaded and redrawn with its current state.
        /// </summary>
        void ClientServerConnection_ServerCommunicationRestored(object sender, EventArgs e)
        {
            _mapkey.EnabledState = ObjectEnabledState.Enabled;
            SmartIconObjectChanging(_mapkey, new EventArgs());
        }

        void ClientServerConnection_LostServerCommunication(object sender, EventArgs e)
        {
            // The outage image is shown only when the connection state is Disconnected; other
            // communication losses leave the icon unchanged.
            if (ClientServerConnection.Instance.CurrentConnectivityState == ClientConnectivityState.Disconnected)
            {
                // The component's image for state -1 with the flag set is shown as state
                // "Offline". StateAppearance then matches "Offline" against the DisplayProperty
                // XML, so the outage can be drawn hidden or blinking.
                IClientComponent component = ClientComponentsManager.GetComponent(_mapkey.ClassType);
           
                if (component != null)
                {
                    System.Drawing.Image _icondisablenotcommunicating = component.StateImage(-1, true);
          
                    if (_icondisablenotcommunicating != null)
                    {
                        Image _wpfIcon = null;
                        if (Utilities.ConvertImageToWpfImage(_icondisablenotcommunicating, out _wpfIcon))
                        {
                            SetAnimatedIcon(_wpfIcon, "Offline");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// This method allows an object reference to be provided for this icon.
        /// </summary>
        /// <param name="mapIconTemplate"></param>
        public void MapTemplateIcon(UnifiedMapsIcons mapIconTemplate)
        {
            _mapsicon.ExecuteProperty = mapIconTemplate.ExecuteProperty;
            _mapsicon.DisplayProperty = mapIconTemplate.DisplayProperty;
            _mapsicon.ToolTip = mapIconTemplate.ToolTip;
            _mapsicon.ShowContextMenu = mapIconTemplate.ShowContextMenu;
            _mapsicon.ReferenceObjectType = mapIconTemplate.ReferenceObjectType;
            _mapkey = new ObjectKey(_mapsicon.ReferenceObjectType, 0);
        }

        /// <summary>
        /// Button 1 runs the configured verb and button 2 shows the right-click handling. A
        /// CommunicationException from either one is reported as a routing error. Nothing happens
        /// when no component exists for the reference type.
        /// </summary>
        public override System.Windows.Forms.ContextMenuStrip MouseClick(short buttonclicked, double dxloc, double dyloc)
        {

            ContextMenuStrip _rightClickMenu = null;

            IClientComponent component = ClientComponentsManager.GetComponent(_mapsicon.ReferenceObjectType);

            if (component != null)
            {
                try
                {
                    switch (buttonclicked)
                    {
                        case 1:
                            LeftMouseExecute(component);
                            break;
                        case 2:
                            RightMouseExecute(component, dxloc, dyloc);
                            break;
                    }
                }
                catch (System.ServiceModel.CommunicationException)
                {
                    MessageBox.Show(RouterUtilities.RoutingErrorMessage, Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            return _rightClickMenu;
        }

        /// <summary>
        /// Starts or restarts blinking with blinkInterval in milliseconds. For example, 6
        /// iterations at 500 ms toggle six times (hidden, shown, and so on, ending shown) and on
        /// the seventh tick stop the timer and raise OnCompleteSmartIconBlink. The 100 ms in the
        /// constructor is replaced at once.
        /// </summary>
        public void BlinkMapsIcon(int blinkIterations, int blinkInterval)
        {
            if (_timerBlink == null)
            {
                _timerBlink = new System.Timers.Timer(100);
                _timerBlink.Enabled = false;
                _timerBlink.AutoReset = true;
                _timerBlink.Elapsed += new ElapsedEventHandler(timerBlink_Elapsed);
            }

            _timerBlink.Interval = blinkInterval;
            _timerCountMax = blinkIterations;

            // With no synchronizing object, Elapsed runs on a thread-pool thread, so
            // SetIconBlinkState has to marshal to the UI itself.
            _timerBlink.SynchronizingObject = null;

            _timerState = _timerCount = 0;
            _timerBlink.Enabled = true;
        }
        
        /// <summary>
        /// Same as the two-value overload, but Elapsed is then raised on the calling form's thread.
        /// </summary>
        public void BlinkMapsIcon(Form callingForm, int blinkIterations, int blinkInterval)
        {
            BlinkMapsIcon(blinkIterations, blinkInterval);
            _timerBlink.SynchronizingObject = callingForm;
        }

        /// <summary>
        /// Sets the blink phase directly: 0 shows the raster image and 1 hides it while the
        /// appearance is Blink.
        /// </summary>
        public void BlinkMapsIcon(int timerstate)
        {
            SetIconBlinkState(timerstate);
        }

        /// <summary>
        /// True only for a left click on an icon that references a UnifiedMap through the
        /// ViewCurrentTabExecutor, the one case where LeftMouseExecute switches maps inside the
        /// current view instead of running a verb.
        /// </summary>
        public bool StayingInSameMapVector(short buttonclicked, int originalMapsVectorID)
        {
            if (buttonclicked == 1)
            {
                if (_mapsicon.ReferenceObjectType == typeof(UnifiedMap))
                {
                    if (_mapsicon.ExecuteProperty == "LanneDex.CrossFire.Client.ClientComponentsFramework.ViewCurrentTabExecutor")
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Used to erase the icon completely, including its relocation outline. Does not alter the object data.
        /// </summary>
        public override void RemoveThisObject()
        {
            StopTimerThread();

            if (_mutexActivityReceived != null)
            {
                _mutexActivityReceived.Close();
            }

            if (_mutexChangedEventReceived != null)
            {
                _mutexChangedEventReceived.Close();
            }

            if (_mutexObjectChanging != null)
            {
                _mutexObjectChanging.Close();
            }

            if (_mutexObjectDeleting != null)
            {
                _mutexObjectDeleting.Close();
            }

            // Nulling the fields makes a second call skip the Close calls.
            _mutexActivityReceived = _mutexChangedEventReceived = _mutexObjectChanging = _mutexObjectDeleting = null;
            if (_ghPbox != null)
            {
                _ghPbox.Dispose();
            }
            if (_ghBox != null)
            {
                _ghBox.Dispose();
            }
            if (_dataObject != null)
            {
                _dataObject.Dispose();
            }
            RemoveNotifications();
            _iconfilebuffer = null;
            // Drops this icon's per-map state-image dictionary, so a later icon with the same
            // ObjectID starts with an empty cache.
            MapsCommon.MapIconStateCache.RemoveItem(_mapInstanceId, _mapsicon.ObjectID);
            DisplayObject = null;
            if (_imageCache != null && _imageCache.Count > 0)
            {
                // Keys are copied to a list first because a Dictionary cannot be changed while it
                // is being enumerated.
                List<string> keyCache = new List<string>();
                foreach (string key in _imageCache.Keys)
                {
                    keyCache.Add(key);
                }  
                foreach(string key in keyCache)
                {
                    _imageCache.Remove(key);
                }
                keyCache.Clear();
                _imageCache.Clear();
            }

            // ensure that the cached component cache is cleared;
            if (SmartIconWPF._staticClientComponentCache != null)
            {
                SmartIconWPF._staticClientComponentCache.Clear();
            }
           
            if (_mapsicon != null)
            {
                _mapsicon.Dispose();
            }
            // Hide this icon but do not mark it as removed from the maps. This allows us to continue to use the details
            // of this icon to draw the relocation outline.
            Visible = false;
        }

        public void StopTimerThread()
        {
            // Only a running timer is disposed. The field is then cleared, so after a stop,
            // BlinkMapsIcon creates a new timer.
            if ((_timerBlink != null) && (_timerBlink.Enabled == true))
            {
                _timerBlink.Stop();
                // Removing with a new delegate works because delegate equality compares target and
                // method.
                _timerBlink.Elapsed -= new System.Timers.ElapsedEventHandler(timerBlink_Elapsed);
                _timerBlink.Close();
                _timerBlink.Dispose();
                _timerBlink = null;
            }
        }

        /// <summary>
        /// Causes this smart icon object to cease accepting changes in the state of its associated object.
        /// </summary>
        public void RemoveNotifications()
        {
            StopTimerThread();

            // Mirrors the registrations made in GenerateSmartObject(mapsControl) for Put icons.
            // The XFEvent test picks the same handler that was registered, so the right callback
            // is detached.
            if (SmarticonType == SmartIconType.Put) // Only bound on the maps control instance of this icon.
            {
                if (_mapkey.ClassType == typeof(XFEvent))
                {
                    ClientServerConnection.Instance.UnregisterClientCallback(typeof(ObjectChangedEventArgs), ContextEventHandler.Detach(SmartIconStatusChangedEventReceived));
                }
                else
                {
                    ClientServerConnection.Instance.UnregisterClientCallback(typeof(MessageProxyEventArgs), ContextEventHandler.Detach(SmartIconActivityReceived));
                }
                ClientServerConnection.Instance.UnregisterClientCallback(typeof(ObjectDeletingEventArgs), ContextEventHandler.Detach(SmartIconObjectDeleting));
                ClientServerConnection.Instance.UnregisterClientCallback(typeof(ObjectChangedEventArgs), ContextEventHandler.Detach(SmartIconObjectChanging));
                ClientServerConnection.LostServerCommunication -= new EventHandler(ClientServerConnection_LostServerCommunication);
                ClientServerConnection.ServerCommunicationRestored -= new EventHandler(ClientServerConnection_ServerCommunicationRestored);
            }
        }

        /// <summary>
        /// Properly stops the grab handle box if it is currently being edited.
        /// </summary>
        public void SaveIconIfEditing()
        {
            if (_ghBox == null) // If the grab handle box is null, it is not open.
            {
                return;
            }
            _ghBox.PerformAutomaticSave();
        }

        /// <summary>
        /// Changing this key does not move existing callback registrations, which were made with
        /// the old key.
        /// </summary>
        public override ObjectKey MapReferenceKey
        {
            get { return _mapkey; }
            set { _mapkey = value; }
        }

        /// <summary>
        /// Returns the reference object id being pointed at by the smart icon
        /// </summary>
        public int MapIconReferenceObjectID
        {
            // Reads straight from the record, so it throws if the record is null.
            get
            {
                return _mapsicon.ReferenceObjectID;
            }
        }

        public override UnifiedMapsIcons MapUnifiedObject
        {
            get
            {
                return _mapsicon;
            }

            protected set
            {
                _mapsicon = value;
            }
        }

        public override bool IsObjectAppearanceHide()
        {
            return (_currentIconAppearance == IconAppearance.Hide);
        }

        /// <summary>
        /// Only switches between Normal and Hide. The hidden flag and the map's blink list stay as
        /// they are until SetAnimatedIcon or SetIconBlinkState runs again.
        /// </summary>
        public void SetObjectAppearance(bool bVisible)
        {
            this._currentIconAppearance = bVisible ? IconAppearance.Normal : IconAppearance.Hide;
        }

        /// <summary>
        /// Has meaning only while the appearance is Blink; otherwise the getter returns Undefine
        /// and the setter ignores the value. On shows the icon, Off hides it and makes it
        /// invisible, and any other value hides the raster but leaves Visible as it is.
        /// </summary>
        public override SmartIconBlinkState BlinkState
        {
            get
            {
                if (_currentIconAppearance == IconAppearance.Blink)
                {
                    return _isRasterImageHidden ? SmartIconBlinkState.Off : SmartIconBlinkState.On;
                }
                else
                {
                    return SmartIconBlinkState.Undefine;
                }
            }

            set
            {
                if (_currentIconAppearance == IconAppearance.Blink)
                {
                    if (value == SmartIconBlinkState.On)
                    {
                        _isRasterImageHidden = false;
                        Visible = true;
                    }
                    else if (value == SmartIconBlinkState.Off)
                    {
                        _isRasterImageHidden = true;
                        Visible = false;
                    }
                    else // make invisible 
                    {
                        _isRasterImageHidden = true;
                    }
                }
            }
        }

        public override IDataServiceObject DataServiceObject
        {
            get
            {
                return _dataObject;
            }
            set
            {
                _dataObject = value;
            }
        }

        /// <summary>
        /// Raised from the timer thread when a finite blink reaches its count, with a Cancel
        /// result.
        /// </summary>
        public event EventHandler<SmartObjectWPFEventArgs> OnCompleteSmartIconBlink;

  
        /// <summary>
        /// Evicts one cached state image from every map. The sender's Tag must carry
        /// ReferenceObjectID, ReferenceObjectType and MonitorStatePropertyValue. The int state is
        /// turned into its enum name through the type's first MonitorStateAttribute enum property
        /// and then rebuilt into the same key GetImageFromState uses. Any exception is only traced.
        /// </summary>
        private static void StateImageChange(object sender, EventArgs e)
        {
            try
            {
                ObjectKey _refObjectKeyNobbled = sender as ObjectKey;

                if (_refObjectKeyNobbled != null)
                {
                    if (_refObjectKeyNobbled.Tag.ContainsKey("ReferenceObjectID") && _refObjectKeyNobbled.Tag.ContainsKey("ReferenceObjectType") && _refObjectKeyNobbled.Tag.ContainsKey("MonitorStatePropertyValue"))
                    {                       
                        int _referenceObjectID = (int)_refObjectKeyNobbled.Tag["ReferenceObjectID"];
                        string _referenceObjectType = (string)_refObjectKeyNobbled.Tag["ReferenceObjectType"];
                        int _monitorState = (int)_refObjectKeyNobbled.Tag["MonitorStatePropertyValue"];
                       
                        // collect the reference object key to look up in our caches. Through this we can then remove the matching state image from the cache.
                        ObjectKey _referenceObjectKey = new ObjectKey(_referenceObjectType, new object[] { _referenceObjectID });
                        string monitorState = string.Empty;
                        Type _type = TypeManager.Instance[_referenceObjectType];
                        if (_type != null)
                        {
                            PropertyInfo[] info = _type.GetProperties(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                            foreach (PropertyInfo pinfo in info)
                            {
                                Attribute[] attributes = pinfo.GetCustomAttributes(typeof(MonitorStateAttribute), true) as Attribute[];
                                if (attributes != null && attributes.Length > 0)
                                {
                                    if (pinfo.PropertyType.BaseType == typeof(Enum))
                                    {
                                        // This should/must always resolve to what Enum is being used for the monitor state of this class.
                                        // Get the monitor state enum value out of the value
                                        monitorState = Enum.ToObject(pinfo.PropertyType, _monitorState).ToString(); ;
                                        string _imageKey = SmartIconWPF.ImageStateKey(_referenceObjectKey, monitorState);
                                        // An empty key would not identify any single state image,
                                        // so nothing is removed.
                                        if (_imageKey != null && _imageKey != string.Empty)
                                        {
                                            foreach (string mapId in MapsCommon.MapIconStateCache.GetObjectsKeys())
                                            {
                                                foreach (int icondId in MapsCommon.MapIconStateCache.GetItems(mapId).Keys)
                                                {
                                                    IDictionary<string, Image> iconCache = MapsCommon.MapIconStateCache.GetItem(mapId, icondId);
                                                    if (iconCache != null && iconCache.ContainsKey(_imageKey))
                                                    {
                                                        iconCache.Remove(_imageKey);
                                                    }
                                                }
                                            }
                                        }
                                        // Only the first enum property marked with
                                        // MonitorStateAttribute is used, the same rule
                                        // GetImageFromState follows.
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception x)
            {
                Trace.WriteLine(x.Message);
            }
        }

        /// <summary>
        /// Runs on each timer tick. The mode comes from _timerCountMax, as set by BlinkMapsIcon.
        /// The finite mode writes the hidden flag directly, while the endless mode goes through
        /// SetIconBlinkState, which takes the current appearance into account and marshals to the
        /// UI.
        /// </summary>
        private void timerBlink_Elapsed(object source, ElapsedEventArgs e)
        {
            if (_timerCountMax == -2)
            {
                // User has said the icons are to be stuck in blink mode. The only way to stop is the three minute time
                // out
                _timerBlink.Enabled = false;
                try
                {
                    _isRasterImageHidden = false;
                }
                catch (COMException ce)
                {
                    if (_traceSwitch.TraceError)
                    {
                        Trace.WriteLine(ce.Message);
                    }
                }
                return;
            }
            else if (_timerCountMax > 0)
            {
                if (_timerCount < _timerCountMax)
                {
                    _timerCount++;
                    // Alternates 0 and 1: from 0 the first tick gives 1 (hidden) and the next
                    // gives 0 (shown).
                    _timerState = 1 - _timerState;
                    try
                    {
                        _isRasterImageHidden = _timerState == 0 ? false : true;
                    }
                    catch (COMException ce)
                    {
                        if (_traceSwitch.TraceError)
                        {
                            Trace.WriteLine(ce.Message);
                        }
                    }
                }
                else
                {
                    _timerBlink.Enabled = false;
                    if (OnCompleteSmartIconBlink != null)
                    {
                        OnCompleteSmartIconBlink(this, new SmartObjectWPFEventArgs(this, GrabHandleResults.Cancel));
                    }
                }
            }
            else
            {
                // Endless mode: keeps toggling until StopTimerThread or a new BlinkMapsIcon call
                // changes the timer.
                _timerState = 1 - _timerState;

                    try
                    {
                        SetIconBlinkState(_timerState);
                    }
                    catch(COMException ce)
                    {
                        if (_traceSwitch.TraceError)
                        {
                            Trace.WriteLine(ce.Message);
                        }
                    }
            }
        }

        /// <summary>
        /// Handles activity messages for non-event objects, one at a time under its mutex. The
        /// mutex is released in finally even on the early returns. Messages the operator may not
        /// view, and objects the operator may not see, leave the icon unchanged.
        /// </summary>
        private void SmartIconActivityReceived(object sender, EventArgs e)
        {
            try
            {
                _mutexActivityReceived.WaitOne();

                MessageProxyEventArgs msgprxyevntargs = e as MessageProxyEventArgs;

                if (!ClientComponentsManager.TheCurrentOperator.CanViewMessageType(msgprxyevntargs.MessageType))
                {
                    return;
                }

                // The object can come as the sender or as the message's SecondaryObject; if
                // neither is a CoreDSO the message is ignored.
                CoreDSO _msgprxydataobject = sender as CoreDSO;

                if (_msgprxydataobject == null)
                {
                    _msgprxydataobject = msgprxyevntargs.SecondaryObject as CoreDSO;
                }
                if (_msgprxydataobject == null)
                {
                    return;
                }

                // This local shadows the field, so an activity message redraws the icon without
                // replacing the cached _dataObject.
                DataServiceObject _dataObject = _msgprxydataobject.ToDataServiceObject();
                if (_dataObject != null)
                {
                    if (ClientComponentsManager.TheCurrentOperator.CanShowObject(_dataObject, null))
                    {
                        // Retrieve the monitor state for this object. If it changes we need to show a different image.
                        System.Type type = _dataObject.GetType();
                        PropertyInfo pinfo = type.GetProperty("MonitorState");

                        if (pinfo != null)
                        {
                            object _monitorState = msgprxyevntargs.MonitorState;
                            // -1 means the message carries no monitor state, so the value is read
                            // from the object itself.
                            if (msgprxyevntargs.MonitorState == -1)
                            {
                                // Overriding MonitorState !!!
                                MethodInfo minfo = pinfo.GetGetMethod();
                                _monitorState = minfo.Invoke(_dataObject, null);
                            }
                            string _stateImageName = System.Enum.GetName(pinfo.PropertyType, _monitorState);

                            SetAnimatedIcon(GetImageFromState(_dataObject, _stateImageName), _stateImageName);
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                if (_traceSwitch.TraceError)
                {
                    Trace.WriteLine(exception.Message);
                }
            }
            finally
            {
                _mutexActivityReceived.ReleaseMutex();
            }
        }

        /// <summary>
        /// Handles status changes of XFEvent objects under its own mutex. Unlike the activity
        /// handler, it replaces the _dataObject field with the sender, which becomes null when the
        /// sender is not an IDataServiceObject.
        /// </summary>
        private void SmartIconStatusChangedEventReceived(object sender, EventArgs e)
        {
            try
            {
                _mutexChangedEventReceived.WaitOne();

                ObjectChangedEventArgs _objeventargs = e as ObjectChangedEventArgs;

                if (!ClientComponentsManager.TheCurrentOperator.CanViewMessageType("ObjectChangedState"))
                {
                    return;
                }

                // Determine if the object changed is the object this icon is providing a 
                // graphic for ... by retrieving the data object from the 
                _dataObject = sender as IDataServiceObject;
                if (_dataObject != null)
                {
                    if (ClientComponentsManager.TheCurrentOperator.CanShowObject(_dataObject, null))
                    {
                        // Get the high level status information for the event
                        string _monitorStateName = string.Empty;
                        // This check should already have been made when the callback was registered.
                        XFEvent _xfEvent = _dataObject as XFEvent;
                        if (_xfEvent != null)
                        {
                            // Only XFEvent objects get a state name, taken from EventMonitorState;
                            // otherwise the empty name lets GetImageFromState work out the state
                            // itself.
                            _monitorStateName = System.Enum.GetName(typeof(EventMonitorState), _xfEvent.MonitorState);
                        }
                        SetAnimatedIcon(GetImageFromState(_dataObject, _monitorStateName), _monitorStateName);
                    }
                }
            }
            catch (Exception exception)
            {
                if (_traceSwitch.TraceError)
                {
                    Trace.WriteLine(exception.Message);
                }
            }
            finally
            {
                _mutexChangedEventReceived.ReleaseMutex();
            }
        }

        /// <summary>
        /// Refresh watch: Setting the icon to the default missing object icon.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SmartIconObjectDeleting(object sender, EventArgs e)
        {
            try
            {
                _mutexObjectDeleting.WaitOne();

                // With a null cached object GetImageFromState returns null, and SetAnimatedIcon
                // then shows the generic class icon. Otherwise the state is still read from the
                // object, because GetImageFromState replaces the passed state when the class has a
                // monitor-state property.
                SetAnimatedIcon(GetImageFromState(_dataObject, ""), "");
            }
            finally
            {
                _mutexObjectDeleting.ReleaseMutex();
            }
        }

        /// <summary>
        /// Reloads the object named by the sender key and redraws it under its own mutex. The
        /// sender must be an ObjectKey. The key is added to the component's DataObjectKeys and the
        /// object is fetched through the first entry of that list. The sender's EnabledState, not
        /// the object's, decides the disabled fallback.
        /// </summary>
        private void SmartIconObjectChanging(object sender, EventArgs args)
        {
            try
            {
                _mutexObjectChanging.WaitOne();

                ObjectChangedEventArgs _objeventargs = args as ObjectChangedEventArgs;

                if (args != null)
                {
                    ObjectKey dataSender = sender as ObjectKey;
                    IClientComponent component = ClientComponentsManager.GetComponent(dataSender.ClassType);

                    if (component != null)
                    {
                        component.DataObjectKeys.Add(dataSender);
                        _dataObject = ClientServerConnection.Instance.FindObject(component.DataObjectKeys[0] as ObjectKey, false) as IDataServiceObject;
                    }

                    if (_dataObject != null)
                    {
                        Image _tempIconFile = null;
                        string _stateImageName = string.Empty;

                        System.Type ctype = _dataObject.GetType();
                        PropertyInfo pinfo = ctype.GetProperty("MonitorState");
              
                        if (pinfo != null)
                        {
                            MethodInfo minfo = pinfo.GetGetMethod();
                            _stateImageName = System.Enum.GetName(pinfo.PropertyType, minfo.Invoke(_dataObject, null));
                            _tempIconFile = GetImageFromState(_dataObject, _stateImageName);
                        }
                        else
                        {
                            _tempIconFile = GetImageFromState(_dataObject, "");
                        }
                        if (dataSender.EnabledState == ObjectEnabledState.Enabled)
                        {
                            SetAnimatedIcon(_tempIconFile, _stateImageName);
                        }
                        else if (_tempIconFile != null)
                        {
                            SetAnimatedIcon(_tempIconFile, _stateImageName);
                        }
                        else
                        {
                            // We must retrieve the image of the referenced object. If it yields an appropriate value we will use it, otherwise we will just assume it will be shown some other way.
                            if (Utilities.ConvertImageToWpfImage(LanneDex.CrossFire.Client.ClientComponents.Properties.Resources.disabledGeneric256, out _tempIconFile))
                            {
                                SetAnimatedIcon(_tempIconFile, "");
                            }
                        }
                    }                    
                }
            }
            finally
            {
                _mutexObjectChanging.ReleaseMutex();
            }
        }

        private void LeftMouseExecute(IClientComponent component)
        {
            // Left clicks do nothing without a key, when left clicks are disabled, or outside the
            // live MapsViewControl such as in the editor, and also when the referenced object
            // cannot be found.
            if ((_mapkey == null) || (DisableLeftClick == true) || (_mapsControl as MapsViewControl) == null)
            {
                return;
            }

            IDataServiceObject dataObject = DataUtilities.Downcast<IDataServiceObject>(ClientServerConnection.Instance.FindObject(_mapkey, false));
            if (dataObject == null)
            {
                return;
            }

            if (StayingInSameMapVector(1, 0))
            {

                (_mapsControl as MapsViewControl).EnableMapSwitching(_mapsicon.TargetObjectID);
            }
            else
            {
                // The component acts on the keys in DataObjectKeys, so the clicked object's key is
                // added before the verb runs.
                component.DataObjectKeys.Add(dataObject.ObjectKey);
                if (_mapsicon.ExecuteProperty != string.Empty)
                {
                    try
                    {
                        IExecutor executor = component.Executors[_mapsicon.ExecuteProperty] as IExecutor;
                        if (executor != null)
                        {
                            // Acknowledge is special-cased: it checks the event through
                            // EvaluateAckState and acknowledges directly, with no confirmation
                            // dialog. It tests the _dataObject field, not the object just looked
                            // up.
                            if ((_dataObject as XFEvent) != null && executor.GetType().Equals(typeof(LanneDex.CrossFire.Client.ClientComponents.Event.AckEvent)))
                            {
                                if (EvaluateAckState(_dataObject as XFEvent))
                                {
                                    EventUtilities.ProcessAckEvent(_dataObject as IXFEvent);
                                }
                            }
                            else if (_mapsicon.RequestConfirmation)
                            {
                                string objectName = "";
                                IDataServiceObject data = ClientServerConnection.Instance.FindObject(_mapsicon.ReferenceObjectKey) as IDataServiceObject;
                                if (data != null)
                                {
                                    objectName = data.ToString();
                                }
                                // The confirmation text is built from the executor's display name
                                // and the referenced object's ToString, which is empty when that
                                // object is not found.
                                string message = String.Format(LanneDex.CrossFire.Client.ClientComponents.Properties.Resources.MAPS_REQUEST_CONFIRMATION_FORMAT, executor.DisplayName, objectName);


                                if (MessageBox.Show(message, LanneDex.CrossFire.Client.ClientComponents.Properties.Resources.MAPS_REQUEST_CONFIRMATION, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                {
                                    component.ExecuteVerb(_mapsicon.ExecuteProperty, new ExecutorEventArgs());
                                }
                            }
                            else
                            {
                                component.ExecuteVerb(_mapsicon.ExecuteProperty, new ExecutorEventArgs());
                            }
                        }
                        else
                        {
                            // The configured ExecuteProperty names no executor of this component.
                            MessageBox.Show(Properties.Resources.InvalidAction, Properties.Resources.InvalidActionCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                    }
                    catch
                    {
                    }
                }
            }
            _mapkey.Tag.Remove("Name");  // This is an attempt to regenerate the name according to the referenced object instead of old information in the map when this object does not exist.
        }

        /// <summary>
        /// Decides whether an event can be acknowledged from the map. The cause count is the
        /// server's cause list length minus one for an enabled event and 0 otherwise. For example,
        /// 1 cause gives 0, so an active, unacknowledged event that requires ack qualifies; 3
        /// causes give 2, so it qualifies only if AllowAckWhileActive is set.
        /// </summary>
        private bool EvaluateAckState(IXFEvent eventObject)
        {

            bool _state = false;
            ServerResult serverresult = ClientServerConnection.Instance.ServiceRequest(typeof(IEventServer).FullName, "GetCauseList", new object[] { eventObject.ObjectKey, "ActiveStatus" });
            int _causelistcount = 0;

            ICollection<CauseListItem> causeList = serverresult.OperationResult as ICollection<CauseListItem>;
            // A result that is not a cause collection leaves the count at 0.
            if (causeList != null)
            {
                _causelistcount = eventObject.Enabled ? causeList.Count - 1 : 0;
            }

            if (eventObject.RequireAck == true && eventObject.Acknowledged != AcknowledgedStatus.Acknowledged && eventObject.Acknowledged != AcknowledgedStatus.OperatorInitiatedAcknowledged && eventObject.ActiveStatus == EventStateCode.Active && ((!eventObject.AllowAckWhileActive && _causelistcount == 0) || eventObject.AllowAckWhileActive))
            {
                _state = true;
            }
            return _state;
        }

        /// <summary>
        /// Returns the image for the object's state, or null. The result is cached per map instance
        /// and icon ObjectID. The state argument is only a first guess: when the class has an enum
        /// property with MonitorStateAttribute, its current value replaces it before the image is
        /// built. Components that return no image still get a null entry cached, so later calls
        /// return null without asking again.
        /// </summary>
        protected Image GetImageFromState(IDataServiceObject dataObject, string state)
        {
            Image returnImage = null;
            // Callers treat a null result as "use the generic display icon".
            if (dataObject == null) // A state could be "Offline" for instance, which does not provide an object key.
            {
                return returnImage;
            }
            
            // Check if the image is already cached
            Type objectType = dataObject.ObjectKey.ClassType;
            string imageStateName = ImageStateKey(dataObject.ObjectKey, state);
            var stateImageCache = MapsCommon.MapIconStateCache.GetItem(this._mapInstanceId, this._mapsicon.ObjectID);
            if (stateImageCache != null)
            {
                if (stateImageCache.ContainsKey(imageStateName))
                {
                    return stateImageCache[imageStateName];
                }
            }
            else
            {
                // A concurrent dictionary is used because the callbacks that fill it run on
                // different threads.
                stateImageCache = new ConcurrentDictionary<string, Image>();
                MapsCommon.MapIconStateCache.AddItem(this._mapInstanceId, this._mapsicon.ObjectID, stateImageCache);
            }

            IClientComponent component = ClientComponentsManager.GetComponent(objectType, false);
            if (component != null && dataObject != null)
            {
                try
                {
                    string monitorStateProperty = string.Empty;
                    // If we got an image state from a previous step then we don't need to retrieve it now.
                    if (returnImage == null)
                    {
                        // The component draws from its DataObjects, so the object is added before
                        // StateImage is asked.
                        component.DataObjects.Add(dataObject);

                        PropertyInfo[] info = objectType.GetProperties(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                        foreach (PropertyInfo pinfo in info)
                        {
                            Attribute[] attributes = pinfo.GetCustomAttributes(typeof(MonitorStateAttribute), true) as Attribute[];
                            if (attributes != null && attributes.Length > 0)
                            {
                                if (pinfo.PropertyType.BaseType == typeof(Enum))
                                {
                                    monitorStateProperty = pinfo.Name;
                                    state = Enum.ToObject(pinfo.PropertyType, (int)dataObject.Property[monitorStateProperty]).ToString();
                                    break;
                                }
                            }
                        }

                        // The key is rebuilt with the resolved state name, so a caller passing ""
                        // and an object in state "Alarm" stores under the same key
                        // StateImageChange later evicts.
                        imageStateName = ImageStateKey(dataObject.ObjectKey, state);
                        if (!stateImageCache.ContainsKey(imageStateName))
                        {
                            // StateImage is called on the WinForms UI thread; Invoke blocks until
                            // it finishes, so returnImage is set before the TryAdd below.
                            if (this._elementHost.InvokeRequired)
                            {
                                this._mapsControl.Invoke(new MethodInvoker(() => 
                                    { 
                                        if (monitorStateProperty.Length != 0) 
                                        { 
                                            component.StateImage((int)dataObject.Property[monitorStateProperty], false, out returnImage); 
                                        } 
                                        else 
                                        { 
                                            // Classes without a monitor-state property are drawn
                                            // with state -1.
                                            component.StateImage(-1, false, out returnImage); 
                                        } 
                                    }));
                            }
                            else
                            {
                                if (monitorStateProperty.Length != 0)
                                {
                                    component.StateImage((int)dataObject.Property[monitorStateProperty], false, out returnImage);
                                }
                                else
                                {
                                    component.StateImage(-1, false, out returnImage);
                                }
                            }

                            MapsCommon.MapIconStateCache.GetItem(_mapInstanceId, _mapsicon.ObjectID).TryAdd(imageStateName, returnImage);
                        }
                    }
                }
                catch (Exception iconException)
                {
                    if (_traceSwitch.TraceError)
                    {
                        Trace.WriteLine(string.Format(System.Globalization.CultureInfo.CurrentCulture, "Could not retrieve an icon for this state or the details executor threw an exception. {0}", iconException.Message));
                    }
                }
                finally
                {
                    // The component is disposed after every lookup, whether or not it succeeded.
                    component.Dispose();
                    component = null;
                }
            }

            return returnImage;
        }

        /// <summary>
        /// This method provides a means of transforming the displayed icon into a non-temporal format.
        /// At present it provides a solution for the saving to an Acrobat PDF component which does not
        /// like drawing the temporary file from the Save As... filename mechanism.
        /// </summary>
        /// <param name="image"></param>
        /// <returns></returns>
        private byte[] ConvertImageToByte(System.Drawing.Image image)
        {
            byte[] returnBytes;
            if (image == null)
            {
                return null;
            }

            using (MemoryStream mstream = new MemoryStream())
            {
                image.Save(mstream, System.Drawing.Imaging.ImageFormat.Jpeg);
                returnBytes = mstream.ToArray();
            }
            return returnBytes;
        }

        /// <summary>
        /// Updates the information about the map icon the 
        /// </summary>
        /// <param name="icon"></param>
        public void UpdateMapIcon(UnifiedMapsIcons icon)
        {
            this._mapsicon.X = icon.X;
            this._mapsicon.Y = icon.Y;
            this._mapsicon.Width = icon.Width;
            this._mapsicon.Height = icon.Height;
            this._mapsicon.ScaleX = icon.ScaleX;
            this._mapsicon.ScaleY = icon.ScaleY;
            this._mapsicon.Angle = 0; // rotation is no longer supported.
        }


        /// <summary>
        /// Sets the hidden flag for a blink phase on the UI thread. If called off the WinForms
        /// thread, it calls itself again through Invoke on the maps control, then queues the update
        /// on the WPF dispatcher without waiting. Blink uses the phase, Hide always hides and
        /// Normal always shows.
        /// </summary>
        private void SetIconBlinkState(int timerstate)
        {
            if (_elementHost.InvokeRequired)
            {
                SetBlinkIconCallback _blink = new SetBlinkIconCallback(this.SetIconBlinkState);
                _mapsControl.Invoke(_blink, new object[] { timerstate });
            }
            else
            {
                _zoomAndPan.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new DispatcherOperationCallback(delegate(object arg)
                    {

                        if (_currentIconAppearance == IconAppearance.Blink)
                        {
                            _isRasterImageHidden = timerstate == 0 ? false : true;
                        }
                        else if (_currentIconAppearance == IconAppearance.Hide)
                        {
                            _isRasterImageHidden = true;
                        }
                        else
                        {
                            _isRasterImageHidden = false;
                        }
                        return null;
                    }), null);
            }
        }

        /// <summary>
        /// Shows the icon property dialog and returns true only when it is confirmed with OK. On OK
        /// the dialog's key and record replace this icon's. A new icon also gets a fresh GUID and a
        /// target GUID and type taken from the key. A failure to build the form is shown in a
        /// message box.
        /// </summary>
        protected override bool GetObjectUserProperties()
        {
            bool returnvalue = false;
            MapsIconPropertyForm newmapsiconform = null;
            try
            {
                newmapsiconform = new MapsIconPropertyForm(_mapkey, false);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            newmapsiconform.DialogInitialize(_mapsicon);

            if (newmapsiconform.ShowDialog() == DialogResult.OK)
            {
                _mapkey = newmapsiconform.IconObjectKey;
                // Populate the icon with the new information
                if (_mapkey != null) // anyway. This probable never happens.
                {
                    _mapsicon = newmapsiconform.FormMapsIcon;
                    if (SmarticonType == SmartIconType.New) // If this is a new icon, initialize some special fields.
                    {
                        _mapsicon.GUID = Guid.NewGuid();
                        _mapsicon.TargetGUID = _mapkey.Guid;
                        _mapsicon.TargetType = _mapkey.TypeFullName;
                    }
                }
                returnvalue = true;
            }

            newmapsiconform.Dispose();
            return returnvalue;
        }

        /// <summary>
        /// Sets _iconfilebuffer to the class's generic picture, cached under a fixed state text in
        /// this icon's per-map cache. The image comes from the component's DisplayImage, then its
        /// DisplayIcon, then a 48 by 48 WinLogo system icon. When no component exists, the icon's
        /// whole per-map cache is cleared, state images included, and the buffer becomes null.
        /// </summary>
        private void GetDisplayIconMemoryImage()
        {
            const string stateKeyText = "_DISPLAY_ICON_MEMORY_IMAGE_";
            string key = ImageStateKey(_mapkey, stateKeyText);;

            // If we have already cached the icon then don't bother looking it up again.
            var iconStates = MapsCommon.MapIconStateCache.GetItem(_mapInstanceId, _mapsicon.ObjectID);
            if (iconStates == null)
            {
                iconStates = new ConcurrentDictionary<string, Image>();
                MapsCommon.MapIconStateCache.AddItem(_mapInstanceId, _mapsicon.ObjectID, iconStates);
            }
            if (!iconStates.ContainsKey(key))
            {
                // Create the object to show on the map. This will be the actual file to show. The maps object will have that
                // file object updated with image content.
                // Now see if we can recover the file in question. This will contain the image data we need to update the
                // map icon with. Clear the icons memory the first time.
                IClientComponent clientComponent = null;
                // Components are shared by every icon of the same class, keyed by the type's short
                // Name rather than its full name; the lock lets icons on different threads fill it
                // safely.
                lock (_staticClientComponentCache)
                {
                    if (!_staticClientComponentCache.ContainsKey(_mapkey.ClassType.Name))
                    {
                        clientComponent = ClientComponentsManager.GetComponent(_mapkey.ClassType);
                        if (clientComponent != null)
                        {
                            _staticClientComponentCache.Add(_mapkey.ClassType.Name, clientComponent);
                        }
                    }
                    else
                    {
                        clientComponent = _staticClientComponentCache[_mapkey.ClassType.Name];
                    }
                }
                if (clientComponent != null)
                {
                    Image iconImage = null;
                    if (clientComponent.DisplayImage != null)
                    {
                        Utilities.ConvertImageToWpfImage(clientComponent.DisplayImage, out iconImage);
                    }
                    else if (clientComponent.DisplayIcon != null)
                    {
                        Utilities.ConvertImageToWpfImage(clientComponent.DisplayIcon.ToBitmap(), out iconImage);
                    }
                    else
                    {
                        Utilities.ConvertImageToWpfImage(new System.Drawing.Icon(SystemIcons.WinLogo, 48, 48).ToBitmap(), out iconImage);
                    }
                    if (iconImage != null)
                    {
                        iconStates.TryAdd(key, iconImage);
                    }
                }
                else
                {
                    iconStates.Clear();
                }
            }
            this._iconfilebuffer = iconStates.ContainsKey(key) ? iconStates[key] : null;
        }

        /// <summary>
        /// Builds a cache key from the class type, the key's first value and the state name, with
        /// no separators. For example, Ns.Sensor with Values[0] 12 gives "Ns.Sensor12Alarm" for
        /// state "Alarm" and "Ns.Sensor12" for an empty state. If Values[0] fails, ObjectIdentifier
        /// is used, and if that also fails only the type and state are used. A null key gives the
        /// empty string.
        /// </summary>
        private static string ImageStateKey(ObjectKey key, string state)
        {
            string returnValue = string.Empty;
            if (key != null)
            {
                try
                {
                    returnValue = key.ClassType + key.Values[0].ToString() + (string.IsNullOrEmpty(state) ? string.Empty : state);
                }
                catch
                {
                    try
                    {
                        returnValue = key.ClassType + key.ObjectIdentifier.ToString() + (string.IsNullOrEmpty(state) ? string.Empty : state);
                    }
                    catch
                    {
                        returnValue = key.ClassType + (string.IsNullOrEmpty(state) ? string.Empty : state);
                    }
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Parses the record's DisplayProperty XML on every call and looks at each element named
        /// State, ShowContextMenu, RequestConfirmation or ToolTip. For an element with attributes,
        /// a first attribute value equal to stateType, ignoring case, makes the element's text pick
        /// the IconAppearance. For example, an element with attribute value "Offline" and text
        /// "Blink" gives Blink for stateType "Offline". The first match wins, and Normal is the
        /// default.
        /// </summary>
        private IconAppearance StateAppearance(string stateType)
        {
            string[] stateTypes = new string[] { "State", "ShowContextMenu", "RequestConfirmation", "ToolTip" };

            XmlDocument xmldocobj = new XmlDocument();
            xmldocobj.LoadXml(_mapsicon.DisplayProperty);

            foreach (string statetype in stateTypes)
            {
                XmlNodeList elementstate = xmldocobj.GetElementsByTagName(statetype);

                foreach (XmlNode node in elementstate)
                {
                    XmlAttributeCollection collectionofattribute = node.Attributes;

                    if (collectionofattribute.Count > 0)
                    {
                        // Only the first attribute's value is compared, whatever the attribute is
                        // called. If the element's text names no IconAppearance value, the search
                        // goes on.
                        if (collectionofattribute[0].Value.ToLower() == stateType.ToLower())
                        {
                            int index = 0;
                            string[] statetypeName = System.Enum.GetNames(typeof(IconAppearance));
                            Array statetypeValue = System.Enum.GetValues(typeof(IconAppearance));

                            for (index = 0; index < statetypeName.Length; index++)
                            {
                                if (statetypeName[index].ToLower() == node.InnerText.ToLower())
                                {
                                    return (IconAppearance)statetypeValue.GetValue(index);
                                }
                            }
                        }
                    }
                    else
                    {
                        // Elements without attributes are settings rather than state rules, so
                        // their text is copied into the record. Convert.ToBoolean throws on text
                        // other than true or false.
                        if (node.Name == stateTypes[1])
                        {
                            _mapsicon.ShowContextMenu = Convert.ToBoolean(node.InnerText);
                        }
                        else if (node.Name == stateTypes[2])
                        {
                            _mapsicon.RequestConfirmation = Convert.ToBoolean(node.InnerText);
                        }
                        else if (node.Name == stateTypes[3])
                        {
                            _mapsicon.ToolTip = node.InnerText;
                        }
                    }
                }
            }
            return IconAppearance.Normal;
        }

        private delegate void SetBlinkIconCallback(int timerstate);

        private delegate void SetAnimatedIconCallback(Image stateImage, string stateType);
        /// <summary>
        /// Shows a state image and applies the appearance for stateType. If called off the WinForms
        /// thread, it calls itself again through Invoke and then queues the work on the WPF
        /// dispatcher without waiting. A null image falls back to the generic display icon. Errors,
        /// including out-of-memory while the image is built, are only traced.
        /// </summary>
        private void SetAnimatedIcon(Image stateImage, string stateType)
        {
            // Set the icon image being used, and the appearance of this icon as indicated by the
            // report expression in the maps icon record in the database.
            if (_elementHost.InvokeRequired)
            {
                SetAnimatedIconCallback setAnimatedIcon = new SetAnimatedIconCallback(SetAnimatedIcon);
                _mapsControl.Invoke(setAnimatedIcon, new object[] { stateImage, stateType });
            }
            else
            {
                _zoomAndPan.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new DispatcherOperationCallback(delegate(object arg)
                    {
                        try
                        {
                            if (stateImage == null)
                            {
                                GetDisplayIconMemoryImage();
                            }
                            else
                            {
                                _iconfilebuffer = stateImage;
                            }

                            MapsViewControl maps = _mapsControl as MapsViewControl;
                            IconAppearance newAppearance = this.StateAppearance(stateType);
                            if (newAppearance == IconAppearance.Blink)
                            {
                                _currentIconAppearance = IconAppearance.Blink;
                                if (maps != null)
                                {
                                    // Blinking is driven by the map control, so the icon registers
                                    // its user tag there; the Hide and Normal branches remove it
                                    // again.
                                    maps.AddIconBlinkState(SmartObjectUserTag);
                                }
                            }
                            else if (newAppearance == IconAppearance.Hide)
                            {
                                _currentIconAppearance = IconAppearance.Hide;
                                if (maps != null)
                                {
                                    maps.RemoveIconBlinkState(SmartObjectUserTag);
                                    // Hide hides the raster only on the live map; in the editor,
                                    // where no MapsViewControl is present, the icon stays visible
                                    // so it can be edited.
                                    _isRasterImageHidden = true;
                                }
                                else
                                {
                                    _isRasterImageHidden = false;
                                }
                            }
                            else
                            {
                                _currentIconAppearance = IconAppearance.Normal;
                                if (maps != null)
                                {
                                    maps.RemoveIconBlinkState(SmartObjectUserTag);
                                }
                                _isRasterImageHidden = false;
                            }
                            // Visibility follows the layer's display flag, so hidden layers stay
                            // hidden whatever the state, and the image is handed to the map again
                            // so the new picture shows.
                            Visible = IsLayerDisplayed;
                            _zoomAndPan.AddSmartWPFObject(_iconfilebuffer, this);
                        }
                        catch (OutOfMemoryException omex)
                        {
                            if (_traceSwitch.TraceError)
                            {
                                Trace.WriteLine(omex.Message);
                            }
                        }
                        catch (Exception ex)
                        {
                            if (_traceSwitch.TraceError)
                            {
                                Trace.WriteLine(ex.Message);
                            }
                        }
                        return null;
                    }), null); 
            }
        }


        /// <summary>
        /// Read-only view of the hidden flag written by the blink and appearance code.
        /// </summary>
        public override bool IconHiddenState
        {
            get 
            {
                return _isRasterImageHidden;
            }
        }

        /// <summary>
        /// Set from the layer in the key-based constructor; it only takes effect on the next
        /// SetAnimatedIcon.
        /// </summary>
        public override bool IsLayerDisplayed
        {
            get { return Displayed; }
            set { Displayed = value; }
        }
    }
}
