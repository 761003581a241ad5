/*
 * Turns callbacks arriving through the TorsaTro _MineViaEvents interface into calls on one
 * AxMineVia instance. Each callback bundles its arguments into an argument object and passes it,
 * with the stored AxMineVia as sender, to the matching RaiseOn method of that instance. The only
 * shared state is that reference, set at construction, so a multicaster serves a single AxMineVia.
 * The small class at the top carries the three coordinates of the vertex callback.
 */
namespace AxTorsaTro
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Holds a vertex position as public mutable fields, so handlers read x, y and z directly.
    /// </summary>
    public class _MineViaEvents_VectorVerticesEvent {
        public double x;
        public double y;
        public double z;
        public _MineViaEvents_VectorVerticesEvent(double x, double y, double z) { this.x = x; this.y = y; this.z = z; }
    }

    /// <summary>
    /// ClassInterfaceType.None stops COM interop from generating a class interface, so COM clients
    /// reach this object only through the _MineViaEvents interface it implements.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class AxMineViaEventMulticaster : TorsaTro._MineViaEvents
    {
        /// <summary>
        /// Every callback dereferences this field, so it must be non-null before the first event
        /// arrives; otherwise the callback throws NullReferenceException.
        /// </summary>
        AxMineVia parent;

        public AxMineViaEventMulticaster(AxMineVia parent)
        {
            this.parent = parent;
        }

        /// <summary>
        /// Example: a callback with (1.5, 2.0, -3.0) reaches handlers as an object whose x is 1.5,
        /// y 2.0 and z -3.0.
        /// </summary>
        public virtual void VectorVertices(double x, double y, double z) {
            _MineViaEvents_VectorVerticesEvent e = new _MineViaEvents_VectorVerticesEvent(
                x, y, z);
            // The parent is passed as sender so handlers see the control rather than this
            // multicaster.
            parent.RaiseOnVectorVertices(parent, e);
        }

        /// <summary>
        /// Callbacks without arguments pass a new empty EventArgs each time rather than a shared
        /// instance.
        /// </summary>
        public virtual void Resize() {
            System.EventArgs e = new System.EventArgs(
                );
            parent.RaiseOnResizeEvent(parent, e);
        }

        public virtual void Click() {
            System.EventArgs e = new System.EventArgs(
                );
            parent.RaiseOnClickEvent(parent, e);
        }

        public virtual void DblClick() {
            System.EventArgs e = new System.EventArgs(
                );
            parent.RaiseOnDblClick(parent, e);
        }

        /// <summary>
        /// Key code and shift state arrive as 16-bit shorts and are forwarded unchanged; no
        /// conversion to Windows Forms key types happens here.
        /// </summary>
        public virtual void KeyDown(short keyCode, short shift) {
            _MineViaEvents_KeyDownEvent e = new _MineViaEvents_KeyDownEvent(
                keyCode, shift);
            parent.RaiseOnKeyDownEvent(parent, e);
        }

        public virtual void KeyPress(short keyAscii) {
            _MineViaEvents_KeyPressEvent e = new _MineViaEvents_KeyPressEvent(
                keyAscii);
            parent.RaiseOnKeyPressEvent(parent, e);
        }

        public virtual void KeyUp(short keyCode, short shift) {
            _MineViaEvents_KeyUpEvent e = new _MineViaEvents_KeyUpEvent(
                keyCode, shift);
            parent.RaiseOnKeyUpEvent(parent, e);
        }

        /// <summary>
        /// Button, shift and pointer coordinates are forwarded as received; the coordinates stay
        /// doubles, so nothing is rounded.
        /// </summary>
        public virtual void MouseMove(short button, short shift, double x, double y) {
            _MineViaEvents_MouseMoveEvent e = new _MineViaEvents_MouseMoveEvent(
                button, shift, x, y);
            parent.RaiseOnMouseMoveEvent(parent, e);
        }

        public virtual void MouseDown(short button, short shift, double x, double y) {
            _MineViaEvents_MouseDownEvent e = new _MineViaEvents_MouseDownEvent(
                button, shift, x, y);
            parent.RaiseOnMouseDownEvent(parent, e);
        }

        public virtual void MouseUp(short button, short shift, double x, double y) {
            _MineViaEvents_MouseUpEvent e = new _MineViaEvents_MouseUpEvent(
                button, shift, x, y);
            parent.RaiseOnMouseUpEvent(parent, e);
        }

        /// <summary>
        /// The object reference is handed to the argument constructor with no null check here.
        /// </summary>
        public virtual void VectorObjects(TorsaTro.MineViaObject pObject) {
            _MineViaEvents_VectorObjectsEvent e = new _MineViaEvents_VectorObjectsEvent(
                pObject);
            parent.RaiseOnVectorObjects(parent, e);
        }

        public virtual void ReadyStateChange(int nReadyState) {
            _MineViaEvents_ReadyStateChangeEvent e = new _MineViaEvents_ReadyStateChangeEvent(
                nReadyState);
            parent.RaiseOnReadyStateChange(parent, e);
        }

        public virtual void VectorLayers(TorsaTro.MineViaLayer pLayer) {
            _MineViaEvents_VectorLayersEvent e = new _MineViaEvents_VectorLayersEvent(
                pLayer);
            parent.RaiseOnVectorLayers(parent, e);
        }

        public virtual void VectorContainer(short nEventType, short nObjectType, short nState, short nStatus) {
            _MineViaEvents_VectorContainerEvent e = new _MineViaEvents_VectorContainerEvent(
                nEventType, nObjectType, nState, nStatus);
            parent.RaiseOnVectorContainer(parent, e);
        }

        /// <summary>
        /// All thirteen callback arguments go into one argument object in the order they arrive, so
        /// handlers get both end points together with status, error code, flags, object and layer.
        /// </summary>
        public virtual void VectorEvent(short nEvent, short nStatus, int nLevel, short nErrorCode, TorsaTro.MineViaObject pObject, TorsaTro.MineViaLayer pLayer, double x1, double y1, double z1, double x2, double y2, double z2, int dwFlags) {
            _MineViaEvents_VectorEventEvent e = new _MineViaEvents_VectorEventEvent(
                nEvent, nStatus, nLevel, nErrorCode, pObject, pLayer, x1, y1, z1, x2, y2, z2, dwFlags);
            parent.RaiseOnVectorEventEvent(parent, e);
        }

        public virtual void VectorGroups(TorsaTro.MineViaGroup pGroup) {
            _MineViaEvents_VectorGroupsEvent e = new _MineViaEvents_VectorGroupsEvent(
                pGroup);
            parent.RaiseOnVectorGroups(parent, e);
        }

        public virtual void Help(int nDlgID, int hElement, int nCtlID) {
            _MineViaEvents_HelpEvent e = new _MineViaEvents_HelpEvent(
                nDlgID, hElement, nCtlID);
            parent.RaiseOnHelp(parent, e);
        }

        /// <summary>
        /// Like Resize, Click and DblClick, this callback carries no data beyond the sender.
        /// </summary>
        public virtual void FontMapper() {
            System.EventArgs e = new System.EventArgs(
                );
            parent.RaiseOnFontMapper(parent, e);
        }
    }
}
