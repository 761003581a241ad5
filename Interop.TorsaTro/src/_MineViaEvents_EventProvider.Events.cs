/*
 * Explicit implementations of MineVia's eighteen events; each add or remove accessor passes the
 * handler to the provider's method for the same event, so all connection work stays in those
 * methods and this part holds no state.
 */
namespace TorsaTro
{
    // The _Event interface's events, reached through the add_/remove_ methods the provider declares.
    internal sealed partial class _MineViaEvents_EventProvider
    {
        /// <summary>
        /// As explicit members, these events are reached only through a _MineViaEvents_Event or
        /// MineVia reference.
        /// </summary>
        event _MineViaEvents_VectorVerticesEventHandler _MineViaEvents_Event.VectorVertices { add => add_VectorVertices(value); remove => remove_VectorVertices(value); }
        event _MineViaEvents_ResizeEventHandler _MineViaEvents_Event.Resize { add => add_Resize(value); remove => remove_Resize(value); }
        event _MineViaEvents_ClickEventHandler _MineViaEvents_Event.Click { add => add_Click(value); remove => remove_Click(value); }
        event _MineViaEvents_DblClickEventHandler _MineViaEvents_Event.DblClick { add => add_DblClick(value); remove => remove_DblClick(value); }
        /// <summary>
        /// No accessor checks for null; a null handler passes to the add_ or remove_ method exactly
        /// as given.
        /// </summary>
        event _MineViaEvents_KeyDownEventHandler _MineViaEvents_Event.KeyDown { add => add_KeyDown(value); remove => remove_KeyDown(value); }
        event _MineViaEvents_KeyPressEventHandler _MineViaEvents_Event.KeyPress { add => add_KeyPress(value); remove => remove_KeyPress(value); }
        event _MineViaEvents_KeyUpEventHandler _MineViaEvents_Event.KeyUp { add => add_KeyUp(value); remove => remove_KeyUp(value); }
        event _MineViaEvents_MouseMoveEventHandler _MineViaEvents_Event.MouseMove { add => add_MouseMove(value); remove => remove_MouseMove(value); }
        event _MineViaEvents_MouseDownEventHandler _MineViaEvents_Event.MouseDown { add => add_MouseDown(value); remove => remove_MouseDown(value); }
        event _MineViaEvents_MouseUpEventHandler _MineViaEvents_Event.MouseUp { add => add_MouseUp(value); remove => remove_MouseUp(value); }
        event _MineViaEvents_VectorObjectsEventHandler _MineViaEvents_Event.VectorObjects { add => add_VectorObjects(value); remove => remove_VectorObjects(value); }
        event _MineViaEvents_ReadyStateChangeEventHandler _MineViaEvents_Event.ReadyStateChange { add => add_ReadyStateChange(value); remove => remove_ReadyStateChange(value); }
        event _MineViaEvents_VectorLayersEventHandler _MineViaEvents_Event.VectorLayers { add => add_VectorLayers(value); remove => remove_VectorLayers(value); }
        event _MineViaEvents_VectorContainerEventHandler _MineViaEvents_Event.VectorContainer { add => add_VectorContainer(value); remove => remove_VectorContainer(value); }
        /// <summary>
        /// The interface event is VectorEventEvent, but the provider methods keep the name
        /// VectorEvent; renaming the interface event means renaming it here too, while
        /// add_VectorEvent and remove_VectorEvent stay as the provider declares them.
        /// </summary>
        event _MineViaEvents_VectorEventEventHandler _MineViaEvents_Event.VectorEventEvent { add => add_VectorEvent(value); remove => remove_VectorEvent(value); }
        event _MineViaEvents_VectorGroupsEventHandler _MineViaEvents_Event.VectorGroups { add => add_VectorGroups(value); remove => remove_VectorGroups(value); }
        event _MineViaEvents_HelpEventHandler _MineViaEvents_Event.Help { add => add_Help(value); remove => remove_Help(value); }
        /// <summary>
        /// Each line must pair add_X with remove_X for the same event; a mismatched pair would
        /// attach a handler to one event and detach it from another.
        /// </summary>
        event _MineViaEvents_FontMapperEventHandler _MineViaEvents_Event.FontMapper { add => add_FontMapper(value); remove => remove_FontMapper(value); }
    }
}
