/*
 * Two COM event sinks receive callbacks from two controls' event interfaces and pass each one to a
 * wrapper object. Each callback packs its arguments into an event-args object and calls the
 * matching RaiseOn method on the parent stored at construction. The parent is passed as the
 * sender, so handlers see the wrapper rather than the sink. The parent reference is the only
 * state, and it is set once in the constructor. The sinks do no filtering or validation of their
 * own.
 */
namespace AxIxnoDor
{


/// <summary>
/// ClassInterfaceType.None stops COM interop from generating a class interface, so COM sees only
/// the _IVelnerioVideoCtrlEvents methods this sink implements.
/// </summary>
[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
public class AxVelnerioVideoCtrlEventMulticaster : IxnoDor._IVelnerioVideoCtrlEvents
{
    
    /// <summary>
    /// The sink's only state, never reassigned after construction; every callback dereferences it,
    /// so a sink built with null throws NullReferenceException on its first callback.
    /// </summary>
    private AxVelnerioVideoCtrl parent;
    
    /// <summary>
    /// The sink must be built with its owning wrapper before it is connected to the control,
    /// because callbacks go nowhere else.
    /// </summary>
    public AxVelnerioVideoCtrlEventMulticaster(AxVelnerioVideoCtrl parent)
    {
        this.parent = parent;
    }
    
    /// <summary>
    /// Members are virtual, so a subclass can override a callback to change or suppress how it
    /// reaches the parent.
    /// </summary>
    public virtual void OnPaneSelect(short sPane, short sCamera)
    {
        // The arguments go into the event-args constructor in the order the callback received
        // them, pane then camera.
        _IVelnerioVideoCtrlEvents_OnPaneSelectEvent e = new _IVelnerioVideoCtrlEvents_OnPaneSelectEvent(sPane, sCamera);
        parent.RaiseOnOnPaneSelect(parent, e);
    }
    
    public virtual void OnCameraDrop(short sPane, short sCamera)
    {
        _IVelnerioVideoCtrlEvents_OnCameraDropEvent e = new _IVelnerioVideoCtrlEvents_OnCameraDropEvent(sPane, sCamera);
        parent.RaiseOnOnCameraDrop(parent, e);
    }
    
    public virtual void OnRBClick(short sPane, short sPointX, short sPointY)
    {
        _IVelnerioVideoCtrlEvents_OnRBClickEvent e = new _IVelnerioVideoCtrlEvents_OnRBClickEvent(sPane, sPointX, sPointY);
        parent.RaiseOnOnRBClick(parent, e);
    }
    
    /// <summary>
    /// Created and destroyed carry no data, so a fresh empty EventArgs is built instead of a typed
    /// args class.
    /// </summary>
    public virtual void OnCreated()
    {
        System.EventArgs e = new System.EventArgs();
        parent.RaiseOnOnCreated(parent, e);
    }
    
    public virtual void OnDestroyed()
    {
        System.EventArgs e = new System.EventArgs();
        parent.RaiseOnOnDestroyed(parent, e);
    }
    
    /// <summary>
    /// The dropped connection is reported only by its URL string, which is passed through as
    /// received.
    /// </summary>
    public virtual void OnUnexpectedDroppedConnection(string bstrURL)
    {
        _IVelnerioVideoCtrlEvents_OnUnexpectedDroppedConnectionEvent e = new _IVelnerioVideoCtrlEvents_OnUnexpectedDroppedConnectionEvent(bstrURL);
        parent.RaiseOnOnUnexpectedDroppedConnection(parent, e);
    }

    public virtual void OnCameraControlSession(short sReason, string bstrSite, short sCamera, string bstrCamera, string bstrReason)
    {
        _IVelnerioVideoCtrlEvents_OnCameraControlSessionEvent e = new _IVelnerioVideoCtrlEvents_OnCameraControlSessionEvent(sReason, bstrSite, sCamera, bstrCamera, bstrReason);
        parent.RaiseOnOnCameraControlSession(parent, e);
    }

    /// <summary>
    /// The list object supplied by the control travels to handlers inside the event args, next to
    /// pane and camera; this method does nothing more with it after raising.
    /// </summary>
    public virtual void OnQueryFeatureList(short sPane, short sCamera, IxnoDor.VelnerioCCFeatureList pCamCtrlFeatureList)
    {
        _IVelnerioVideoCtrlEvents_OnQueryFeatureListEvent e = new _IVelnerioVideoCtrlEvents_OnQueryFeatureListEvent(sPane, sCamera, pCamCtrlFeatureList);
        parent.RaiseOnOnQueryFeatureList(parent, e);
    }
    
    public virtual void OnQueryQuickViewList(short sPane, short sCamera, IxnoDor.VelnerioCCQuickViewList pCamCtrlQuickViewList)
    {
        _IVelnerioVideoCtrlEvents_OnQueryQuickViewListEvent e = new _IVelnerioVideoCtrlEvents_OnQueryQuickViewListEvent(sPane, sCamera, pCamCtrlQuickViewList);
        parent.RaiseOnOnQueryQuickViewList(parent, e);
    }
    
    public virtual void OnQueryPatternList(short sPane, short sCamera, IxnoDor.VelnerioCCPatternList pCamCtrlPatternList)
    {
        _IVelnerioVideoCtrlEvents_OnQueryPatternListEvent e = new _IVelnerioVideoCtrlEvents_OnQueryPatternListEvent(sPane, sCamera, pCamCtrlPatternList);
        parent.RaiseOnOnQueryPatternList(parent, e);
    }
    /// <summary>
    /// Full screen and zoom carry a single short value, which is forwarded without any range check
    /// here.
    /// </summary>
    public virtual void OnFullScreen(short nValue)
    {
        _IVelnerioVideoCtrlEvents_OnFullScreenEvent e = new _IVelnerioVideoCtrlEvents_OnFullScreenEvent(nValue);
        parent.RaiseOnOnFullScreen(parent, e);
    }
    
    public virtual void OnIncidentDrop(string bstrDrop, short sPane, short sCamera)
    {
        _IVelnerioVideoCtrlEvents_OnIncidentDropEvent e = new _IVelnerioVideoCtrlEvents_OnIncidentDropEvent(bstrDrop, sPane, sCamera);
        parent.RaiseOnOnIncidentDrop(parent, e);
    }

    public virtual void OnZoom(short nValue)
    {
        _IVelnerioVideoCtrlEvents_OnZoomEvent e = new _IVelnerioVideoCtrlEvents_OnZoomEvent(nValue);
        parent.RaiseOnOnZoom(parent, e);
    }

}

/// <summary>
/// Same sink pattern and same class-interface setting as above, applied to the remote camera
/// control's event interface.
/// </summary>
[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
public class AxRemCamControlEventMulticaster : IxnoDor._IRemCamControlEvents
{
    
    /// <summary>
    /// As in the first sink, this parent receives every forwarded event and must not be null when a
    /// callback arrives.
    /// </summary>
    private AxRemCamControl parent;
    
    public AxRemCamControlEventMulticaster(AxRemCamControl parent)
    {
        this.parent = parent;
    }

    /// <summary>
    /// Unlike the video control's version, the session here is identified by server, port, string
    /// camera ID and int session ID. All six values go into the args in the order received.
    /// </summary>
    public virtual void OnCameraControlSession(short sReason, string server, int port, string cameraID, int sessionID, string bstrReason)
    {
        _IRemCamControlEvents_OnCameraControlSessionEvent e = new _IRemCamControlEvents_OnCameraControlSessionEvent(sReason, server, port, cameraID, sessionID, bstrReason);
        parent.RaiseOnOnCameraControlSession(parent, e);
    }
    
    /// <summary>
    /// The remote query callbacks key on session ID and camera ID instead of pane and camera
    /// numbers.
    /// </summary>
    public virtual void OnQueryFeatureList(int sessionID, string cameraID, IxnoDor.VelnerioCCFeatureList pCamCtrlFeatureList)
    {
        _IRemCamControlEvents_OnQueryFeatureListEvent e = new _IRemCamControlEvents_OnQueryFeatureListEvent(sessionID, cameraID, pCamCtrlFeatureList);
        parent.RaiseOnOnQueryFeatureList(parent, e);
    }
    
    public virtual void OnQueryQuickViewList(int sessionID, string cameraID, IxnoDor.VelnerioCCQuickViewList pCamCtrlQuickViewList)
    {
        _IRemCamControlEvents_OnQueryQuickViewListEvent e = new _IRemCamControlEvents_OnQueryQuickViewListEvent(sessionID, cameraID, pCamCtrlQuickViewList);
        parent.RaiseOnOnQueryQuickViewList(parent, e);
    }
    
    public virtual void OnQueryPatternList(int sessionID, string cameraID, IxnoDor.VelnerioCCPatternList pCamCtrlPatternList)
    {
        _IRemCamControlEvents_OnQueryPatternListEvent e = new _IRemCamControlEvents_OnQueryPatternListEvent(sessionID, cameraID, pCamCtrlPatternList);
        parent.RaiseOnOnQueryPatternList(parent, e);
    }
}
}
