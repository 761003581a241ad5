/*
 * Eighteen events of the MineVia control, covering input, resizing, ready state, help, font
 * mapping and vector notifications; handlers are connected by the event provider named on the
 * interface.
 */
using System.Runtime.InteropServices;

namespace TorsaTro
{
    /// <summary>
    /// The runtime uses the provider type named here when code subscribes through this interface,
    /// so that type must implement every event below.
    /// </summary>
    [ComEventInterface(typeof(_MineViaEvents), typeof(_MineViaEvents_EventProvider))]
    [ComVisible(false)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _MineViaEvents_Event
    {
        event _MineViaEvents_VectorVerticesEventHandler VectorVertices;
        event _MineViaEvents_ResizeEventHandler Resize;
        event _MineViaEvents_ClickEventHandler Click;
        event _MineViaEvents_DblClickEventHandler DblClick;
        /// <summary>
        /// KeyDown, KeyPress and KeyUp are separate subscriptions; adding a handler to one does not
        /// connect the others.
        /// </summary>
        event _MineViaEvents_KeyDownEventHandler KeyDown;
        event _MineViaEvents_KeyPressEventHandler KeyPress;
        event _MineViaEvents_KeyUpEventHandler KeyUp;
        event _MineViaEvents_MouseMoveEventHandler MouseMove;
        event _MineViaEvents_MouseDownEventHandler MouseDown;
        event _MineViaEvents_MouseUpEventHandler MouseUp;
        event _MineViaEvents_VectorObjectsEventHandler VectorObjects;
        event _MineViaEvents_ReadyStateChangeEventHandler ReadyStateChange;
        event _MineViaEvents_VectorLayersEventHandler VectorLayers;
        event _MineViaEvents_VectorContainerEventHandler VectorContainer;
        // Named VectorEventEvent, as the control wrapper names it, since the class has a VectorEvent method.
        event _MineViaEvents_VectorEventEventHandler VectorEventEvent;
        event _MineViaEvents_VectorGroupsEventHandler VectorGroups;
        event _MineViaEvents_HelpEventHandler Help;
        event _MineViaEvents_FontMapperEventHandler FontMapper;
    }
}
