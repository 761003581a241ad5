/*
 * Wraps one MapsIcons entry so it can be shown on an AxMineVia vector map. The constructor records
 * the controls and the key, and picks the map's last layer as the icon's layer. GenerateSmartIcon
 * (the overloads that take a data object or only a UserControl) builds the icon bytes through
 * ConversionHelper and drops any old raster object. EmbedIconInLayer then adds a raster object,
 * but only once that buffer exists. IconInLogicalViewportRegion tests whether the icon falls
 * inside the visible map. Teardown is RemoveThisIcon followed by ClearControlReference; the
 * reverse order leaves the raster object on the map, because RemoveThisIcon skips deletion once
 * the control reference is null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using System.Threading;
using System.Diagnostics;
using System.Drawing.Imaging;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Objects;
using AxTorsaTro;
using TorsaTro;
using MapConversion.Properties;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using AxLEADLib;

namespace MapConversion
{
    /// <summary>
    /// Class for the Smart Icon objects...
    /// </summary>
    public partial class SmartIcon
    {
        #region Private members

        private delegate void SetAnimatedIconCallback(byte[] stateImage, string stateType);
        private delegate void SetBlinkIconCallback(int timerstate);

        private const int DefaultIconHeight = 64;
        private const int DefaultIconWidth = 64;

        private Form _notificationForm;
        private TextBox _notificationText;

        /// <summary>
        /// Copied from the MapsIcons reference key at construction and replaceable through
        /// MapReferenceKey; while it is null, GenerateSmartIcon(UserControl) returns false.
        /// </summary>
        private ObjectKey _mapkey;
        private MapsIcons _mapsicon;
        private SmartIconType _smartIconType;
        private string _mapsiconobjectname;
        /// <summary>
        /// Null until GetDisplayIconMemoryImage runs, and ConvertPicBoxToRaster does nothing while
        /// it is null.
        /// </summary>
        private byte[] _iconfilebuffer;
        /// <summary>
        /// Upper-cased name of the map's last layer at construction, unless replaced through
        /// Layername.
        /// </summary>
        private string _layername;
        private UserControl _mapsControl;
        private ToolTip _smartTooltip;

        private AxLEAD _axLEAD1;
        private AxMineVia _axMineVia1;
        /// <summary>
        /// There is at most one per icon: ConvertPicBoxToRaster deletes any existing one before it
        /// adds another, and RemoveThisIcon deletes it too.
        /// </summary>
        private MineViaObject _rasterIconObject;

        private MapsIconStorage _backupmapsicon;
        private int _userTag;
        /// <summary>
        /// Static, so the lock taken on it in GetDisplayIconMemoryImage serializes icon building
        /// across every SmartIcon instance.
        /// </summary>
        private static Dictionary<string, byte[]> _imageCache = new Dictionary<string, byte[]>();
        private static byte[] _manActionIcon = new byte[0];
        /// <summary>
        /// The switch is looked up by the name "MapsComponent" in the application's diagnostics
        /// configuration.
        /// </summary>
        private static TraceSwitch _traceSwitch =
            new TraceSwitch("MapsComponent", "MapsEdit Trace Switch");
        /// <summary>
        /// The four mutexes are created by GenerateSmartIcon(UserControl, Control, Control), then
        /// closed and nulled by RemoveThisIcon.
        /// </summary>
        private Mutex _mutexChangedEventReceived;
        private Mutex _mutexActivityReceived;
        private Mutex _mutexObjectDeleting;
        private Mutex _mutexObjectChanging;
        private IDataServiceObject _dataObject;
        private bool _bVisible;

        #endregion

        #region Constructors
        /// <summary>
        /// Initializes a new Smart Icon
        /// </summary>
        /// <param name="mapsicon">Actual instance of the reference object MapsIcon</param>
        public SmartIcon(int UserTag, SmartIconType smarttype, MapsIcons mapsicon, Control leadmain, Control minevia, MapConversionHelper conversionHelper)
        {
            // leadmain and minevia must be an AxLEAD and an AxMineVia; the casts below throw
            // otherwise.
            _userTag = UserTag;
            // Assigned first, because the catch block below traces through this helper.
            ConversionHelper = conversionHelper;

            _mapsicon = mapsicon;
            _mapsiconobjectname = string.Empty;

            _axLEAD1 = (AxLEAD)leadmain;
            _axMineVia1 = (AxTorsaTro.AxMineVia)minevia;
            _mapkey = _mapsicon.ReferenceObjectKey;

            // Layer names are upper-cased, and the last one becomes the icon's layer. The map
            // needs at least one layer, since with none, index Count - 1 is -1 and the list
            // throws.
            List<string> layernames = new List<string>();
            for (int index = 0; index < _axMineVia1.LayerCount; ++index)
            {
                layernames.Add(_axMineVia1.GetLayerByIndex(index).Name.ToUpper());
            }
            _layername = layernames[layernames.Count - 1];

            MineViaLayer vectorlayer = null;
            try
            {
                vectorlayer = _axMineVia1.GetLayerByName(_layername);
            }
            catch (Exception exception)
            {
                // A failed lookup is only traced, so construction still completes with no active
                // layer change.
                string exceptionstring = String.Format(Resources.MAPS_EXCEPTION_LAYERICON, _layername);
                ConversionHelper.TraceErrorMessage(String.Format("SmartIcon Constructor: An exception occurred = {0}", exceptionstring));
            }
            finally
            {
                // The finally block makes the layer active only if it was found, and always
                // records the icon type, even after a traced failure.
                if (vectorlayer != null)
                {
                    vectorlayer.SetActive();
                }
                _smartIconType = smarttype;
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Rebinds the icon to new controls and marks it visible. It drops any existing raster
        /// object (if icon bytes were already built) and creates fresh, unowned mutexes. It does
        /// not build the icon bytes.
        /// </summary>
        public bool GenerateSmartIcon(UserControl mapsControl, Control leadmain, Control minevia)
        {
                this._mapsControl = mapsControl;
                this._axLEAD1 = (AxLEADLib.AxLEAD)leadmain;
                this._axMineVia1 = (AxTorsaTro.AxMineVia)minevia;
                this._bVisible = true;
                ConvertPicBoxToRaster(false);

                _mutexChangedEventReceived = new Mutex(false);
                _mutexActivityReceived = new Mutex(false);
                _mutexObjectDeleting = new Mutex(false);
                _mutexObjectChanging = new Mutex(false);
                return true;
        }

        /// <summary>
        /// When no data object is supplied, it is fetched by the map key; the "as" cast leaves it
        /// null if the lookup returns something that is not an IDataServiceObject.
        /// </summary>
        public bool GenerateSmartIcon(UserControl mapsControl, IDataServiceObject dso)
        {
            if (dso != null)
            {
                _dataObject = dso;
            }
            else
            {
                _dataObject = ClientServerConnection.Instance.FindObject(_mapkey, false) as IDataServiceObject;
            }
            return GenerateSmartIcon(mapsControl);
        }

        /// <summary>
        /// Clears the tooltip title if a tooltip exists, and returns false without building
        /// anything when there is no map key. Otherwise it builds the icon bytes and removes any
        /// raster object, so a later EmbedIconInLayer starts from a clean state.
        /// </summary>
        public bool GenerateSmartIcon(UserControl mapsControl)
        {
                
                this._mapsControl = mapsControl;
                if (_smartTooltip != null)
                {
                    _smartTooltip.ToolTipTitle = string.Empty;
                }

                if(_mapkey == null)
                {
                    return false;
                }

                //get the icon
                GetDisplayIconMemoryImage();
                ConvertPicBoxToRaster(false);
                return true;
        }

        /// <summary>
        /// Gets the Physical Icons h,w,x,y values
        /// </summary>
        private void GetIconsPhysicalAttributes(ref int h, ref int w, ref int x, ref int y)
        {
            //get the physical values and display the icon
            _axMineVia1.LogicalToPhysical(_mapsicon.X0, _mapsicon.Y0, _mapsicon.Z0);
            // The first corner's physical point becomes x and y, and the second corner's distance
            // from it becomes w and h. For example, corners mapped to (100,50) and (40,80) give
            // x=100, y=50, w=60, h=30, so x and y are not always the top-left.
            x = (int)_axMineVia1.PhysicalX;
            y = (int)_axMineVia1.PhysicalY;

            _axMineVia1.LogicalToPhysical(_mapsicon.X1, _mapsicon.Y1, _mapsicon.Z1);
            w = Math.Abs((int)_axMineVia1.PhysicalX - x);
            h = Math.Abs((int)_axMineVia1.PhysicalY - y);
        }

        public void EmbedIconInLayer(string layername)
        {
            // The third argument makes the comparison ignore case, so a lower-case name still
            // matches the upper-cased stored one. A match marks the icon as Put and adds a raster
            // object on its layer.
            if (String.Compare(layername, _layername, true) == 0)
            {
                _smartIconType = SmartIconType.Put;
                ConvertPicBoxToRaster(true);
            }
        }

        public string PlaceSmartTooltip(UserControl mapcontrol)
        {
            // Returns the tooltip text stored on the MapsIcons entry.
            return this._mapsicon.ToolTip;
        }

        /// <summary>
        /// Is the physical view attributes of the icon within the logical region
        /// </summary>
        public bool IconInLogicalViewportRegion()
        {
            if (_mapsicon != null)
            {
                // Both client-area corners are mapped to logical coordinates. The map may run
                // right to left or upside down, so the four branches below put the bounds in order
                // before the test.
                _axMineVia1.PhysicalToLogical(this._axMineVia1.ClientRectangle.Left, this._axMineVia1.ClientRectangle.Top);
                double lx1 = _axMineVia1.LogicalX;
                double ly1 = _axMineVia1.LogicalY;

                _axMineVia1.PhysicalToLogical(this._axMineVia1.ClientRectangle.Right, this._axMineVia1.ClientRectangle.Bottom);
                double lx2 = _axMineVia1.LogicalX;
                double ly2 = _axMineVia1.LogicalY;

                // The icon counts as in view if either of its two reference points lies strictly
                // inside the bounds; a point exactly on an edge is outside. For example, lx1=10,
                // lx2=0, ly1=0, ly2=5 takes the "R to L, normal view" branch, and X0 must then lie
                // in the open interval (0,10). If either pair of bounds is equal, no branch
                // matches and the result is false.
                if (lx1 < lx2 && ly1 < ly2) //normal situation
                {
                    if (_mapsicon.X0 > lx1 && _mapsicon.X0 < lx2 && _mapsicon.Y0 > ly1 && _mapsicon.Y0 < ly2)
                        return true; //icon control reference point

                    if (_mapsicon.X1 > lx1 && _mapsicon.X1 < lx2 && _mapsicon.Y1 > ly1 && _mapsicon.Y1 < ly2)
                        return true; //icon extended reference point

                    return false;
                }
                else if (lx1 < lx2 && ly1 > ly2) //L to R, upside-down view
                {
                    if (_mapsicon.X0 > lx1 && _mapsicon.X0 < lx2 && _mapsicon.Y0 > ly2 && _mapsicon.Y0 < ly1)
                        return true; //icon control reference point

                    if (_mapsicon.X1 > lx1 && _mapsicon.X1 < lx2 && _mapsicon.Y1 > ly2 && _mapsicon.Y1 < ly1)
                        return true; //icon extended reference point

                    return false;
                }
                else if (lx1 > lx2 && ly1 < ly2) //R to L, normal view
                {
                    if (_mapsicon.X0 > lx2 && _mapsicon.X0 < lx1 && _mapsicon.Y0 > ly1 && _mapsicon.Y0 < ly2)
                        return true; //icon control reference point

                    if (_mapsicon.X1 > lx2 && _mapsicon.X1 < lx1 && _mapsicon.Y1 > ly1 && _mapsicon.Y1 < ly2)
                        return true; //icon extended reference point

                    return false;
                }
                else if (lx1 > lx2 && ly1 > ly2) //R to L, upside-down view
                {
                    if (_mapsicon.X0 > lx2 && _mapsicon.X0 < lx1 && _mapsicon.Y0 > ly2 && _mapsicon.Y0 < ly1)
                        return true; //icon control reference point

                    if (_mapsicon.X1 > lx2 && _mapsicon.X1 < lx1 && _mapsicon.Y1 > ly2 && _mapsicon.Y1 < ly1)
                        return true; //icon extended reference point

                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Call to clean-up the work performed here - call when switching maps within ClientManagerFrame
        /// </summary>
        public void RemoveThisIcon()
        {
            // The raster object is deleted only while the map control still exists and is visible.
            // Any exception from the control is swallowed, so the cleanup below always runs.
            if ((_rasterIconObject != null) &&
                (_axMineVia1 != null) && _axMineVia1.Visible)
            {
                try
                {
                    MineViaLayer fgLayer = _axMineVia1.GetLayerByName(_layername);
                    if (fgLayer != null) fgLayer.SetActive();
                    if (_rasterIconObject != null)
                    {
                        _rasterIconObject.Delete();
                        _rasterIconObject = null;
                    }
                }
                catch
                {
                    //do nothing if the _axMineVia1 control has been touched too much
                }
            }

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
            // The mutexes are nulled after closing, so a second RemoveThisIcon call skips them.
            _mutexActivityReceived =_mutexChangedEventReceived =_mutexObjectChanging = _mutexObjectDeleting = null;

            if (_notificationText != null)
            {
                _notificationText.Dispose();
                _notificationText = null;
            }
            if (_notificationForm != null)
            {
                _notificationForm.Dispose();
                _notificationForm = null;
            }
            // The data object is disposed but the field is not cleared, so DataServiceObject still
            // returns it.
            if (_dataObject != null)
            {
                _dataObject.Dispose();
            }
            _bVisible = false;
        }

        /// <summary>
        /// Call to clean-up the work performed here - call when switching maps within ClientManagerFrame
        /// </summary>
        public void ClearControlReference()
        {
            // After this, ConvertPicBoxToRaster returns at once and RemoveThisIcon cannot delete
            // the raster object, so call RemoveThisIcon first.
            _mapsControl = null;
            _axLEAD1 = null;
            _axMineVia1 = null;
            _bVisible = false;
        }

        public bool Visible
        { 
            get
            {
                // This is only a flag. The control-taking GenerateSmartIcon sets it true, and
                // RemoveThisIcon and ClearControlReference set it false.
                return _bVisible;
            }
            set
            {
                _bVisible = value;
            }
        }
        
    
        /// <summary>
        /// The Tag for the very specific icon
        /// </summary>
        public int SmartIconUserTag
        {
            get { return this._userTag; }
        }

        /// <summary>
        /// The ObjectKey to the vectored map storage
        /// </summary>
        public ObjectKey MapReferenceKey
        {
            get { return this._mapkey; }
            set { this._mapkey = value; }
        }

        /// <summary>
        /// The action to be taken by this icon
        /// </summary>
        public SmartIconType SmarticonType
        {
            get { return this._smartIconType; }
            set { this._smartIconType = value; }
        }

        /// <summary>
        /// The unique key to the Casssette/MapsIcons object
        /// The "actual object" property. Method provided to return the MapsIcon instance.
        /// </summary>
        public int MapIconReferenceObjectID
        {
            // Reads straight through to the MapsIcons entry, so this throws NullReferenceException
            // if that entry is null.
            get { return _mapsicon.ReferenceObjectID; }
        }

        /// <summary>
        /// Gets a property value that is a reference the SmartIcon's MapsIcon object
        /// </summary>
        public MapsIcons MapIcon
        {
            get { return _mapsicon; }
        }

        /// <summary>
        /// Use current layer or another layer
        /// </summary>
        public string Layername
        {
            get { return _layername; }
            // Stored as given, without the upper-casing the constructor applies; EmbedIconInLayer
            // still matches without regard to case.
            set { _layername = value; }
        }

        #endregion

        /// <summary>
        /// Gets or sets the SmartIcon's data service object
        /// </summary>
        public IDataServiceObject DataServiceObject
        {
            get { return _dataObject; }
            set { _dataObject = value; }
        }

        public MapConversionHelper ConversionHelper { get;  set; }

        #region Private methods
        /// <summary>
        /// Closes the notification
        /// </summary>
        private void CloseIconsNotification()
        {
            if (this._notificationForm != null)
            {
                // This only closes the form; RemoveThisIcon disposes it and its text box.
                this._notificationForm.Close();
            }
        }
        /// <summary>
        /// Drops the icon's raster object from the vector map and, for an icon put into its
        /// layer, makes a new raster object on that layer.
        /// </summary>
        private void ConvertPicBoxToRaster(bool putInLayer)
        {
            // Without a map control or icon bytes, this returns before touching the existing
            // raster object, so nothing is removed either.
            if (_axMineVia1 == null || _iconfilebuffer == null)
            {
                return;
            }
            // Any existing raster object is removed before a new one is created, which keeps at
            // most one per icon.
            if (_rasterIconObject != null)
            {
                _rasterIconObject.Delete();
                _rasterIconObject = null;
            }
            if (!putInLayer)
            {
                return;
            }
            // The named layer is made active before the new raster object is added; if the layer
            // is not found, the active layer is left as it was.
            MineViaLayer layer = _axMineVia1.GetLayerByName(_layername);
            if (layer != null)
            {
                layer.SetActive();
            }
            _rasterIconObject = _axMineVia1.AddNewObject(tagVectorObjectType.VECTOR_RASTER);
        }

        /// <summary>
        /// Creates the tooltip control
        /// </summary>
        private void MakeTooltipControl()
        {
            this._smartTooltip = new ToolTip();
            // WinForms ToolTip delays are in milliseconds: 250 before showing, 1500 on screen, 250
            // between tips.
            this._smartTooltip.InitialDelay = 250;
            this._smartTooltip.AutoPopDelay = 1500;
            this._smartTooltip.ReshowDelay = 250;
            this._smartTooltip.ShowAlways = true;
            this._smartTooltip.UseFading = true;
            this._smartTooltip.IsBalloon = true;
            this._smartTooltip.ToolTipIcon = ToolTipIcon.None;
        }
        /// <summary>
        /// Gets the Display Icon from Memory
        /// </summary>
        private void GetDisplayIconMemoryImage()
        {
            lock (_imageCache)
            {
                byte[] iconfile = new byte[0];

                using (MemoryStream stream = new MemoryStream())
                {
                    // The bytes come from the system WinLogo icon at 48 by 48 pixels, saved in
                    // icon-file format.
                    Icon icon = new Icon(SystemIcons.WinLogo, 48, 48);
                    icon.Save(stream);
                    iconfile = stream.ToArray();
                }

                if (iconfile != null)
                {
                    // The icon's Tag must hold a boxed int under "ObjectID", or the unboxing cast
                    // throws. The helper's result is copied into a fresh array, so this icon's
                    // buffer does not share storage with what the helper returned.
                    byte[] icon = this.ConversionHelper.MarkIconForConversion(iconfile, (int)_mapsicon.Tag["ObjectID"]);
                    _iconfilebuffer = new byte[icon.Length];
                    icon.CopyTo(_iconfilebuffer, 0);
                }
            }
        }

        /// <summary>
        /// Get the key to the device image for Smart Object.
        /// Used to either create a new one or read one in memory
        /// Create with the full device exit/exec and display properties
        /// </summary>
        private static string ImageStateKey(ObjectKey key, string state)
        {
            // A null key gives an empty string.
            string stateKey = String.Empty;
            if (key != null)
            {
                try
                {
                    // The key is built as class type + first key value + optional state. For
                    // example, class type "Door", value 7 and state "Open" give "Door7Open". A
                    // null or empty state adds nothing.
                    stateKey = key.ClassType
                        + (key.Values)[0].ToString()
                        + (String.IsNullOrEmpty(state) ? String.Empty : state);
                }
                catch
                {
                    // If reading the first value throws, the object identifier is used instead; if
                    // that throws too, only the class type and state remain.
                    try
                    {
                        stateKey = key.ClassType
                            + key.ObjectIdentifier.ToString()
                            + (String.IsNullOrEmpty(state) ? String.Empty : state);
                    }
                    catch
                    {
                        stateKey = key.ClassType
                            + (String.IsNullOrEmpty(state) ? String.Empty : state);
                    }
                }
            }
            return stateKey;
        }

        /// <summary>
        /// Keep a copy of the MapsIcon... which could be replace by a device exec/exit change
        /// </summary>
        private void SaveMapsIcon()
        {
            if (_mapsicon == null)
            {
                return;
            }

            // This copies the same thirteen fields that RestoreMapsIcon copies back, so any field
            // added to one must be added to the other.
            this._backupmapsicon.ExecuteProperty = _mapsicon.ExecuteProperty;
            this._backupmapsicon.DisplayProperty = _mapsicon.DisplayProperty;
            this._backupmapsicon.ToolTip = _mapsicon.ToolTip;
            this._backupmapsicon.HideWhenInactive = _mapsicon.HideWhenInactive;
            this._backupmapsicon.UseFadeBlink = _mapsicon.UseFadeBlink;
            this._backupmapsicon.BlinkMilliseconds = _mapsicon.BlinkMilliseconds;
            this._backupmapsicon.ShowContextMenu = _mapsicon.ShowContextMenu;
            this._backupmapsicon.X0 = _mapsicon.X0;
            this._backupmapsicon.Y0 = _mapsicon.Y0;
            this._backupmapsicon.Z0 = _mapsicon.Z0;
            this._backupmapsicon.X1 = _mapsicon.X1;
            this._backupmapsicon.Y1 = _mapsicon.Y1;
            this._backupmapsicon.Z1 = _mapsicon.Z1;
        }

        /// <summary>
        /// Restore the saved MapIcon
        /// </summary>
        private void RestoreMapsIcon()
        {
            if (_mapsicon == null)
            {
                return;
            }
            // A null MapsIcons entry makes this a no-op, as in SaveMapsIcon.
            _mapsicon.ExecuteProperty = _backupmapsicon.ExecuteProperty;
            _mapsicon.DisplayProperty = _backupmapsicon.DisplayProperty;
            _mapsicon.ToolTip = _backupmapsicon.ToolTip;
            _mapsicon.HideWhenInactive = _backupmapsicon.HideWhenInactive;
            _mapsicon.UseFadeBlink = _backupmapsicon.UseFadeBlink;
            _mapsicon.BlinkMilliseconds = _backupmapsicon.BlinkMilliseconds;
            _mapsicon.ShowContextMenu = _backupmapsicon.ShowContextMenu;
            _mapsicon.X0 = _backupmapsicon.X0;
            _mapsicon.Y0 = _backupmapsicon.Y0;
            _mapsicon.Z0 = _backupmapsicon.Z0;
            _mapsicon.X1 = _backupmapsicon.X1;
            _mapsicon.Y1 = _backupmapsicon.Y1;
            _mapsicon.Z1 = _backupmapsicon.Z1;
        }
        #endregion
    }
}
