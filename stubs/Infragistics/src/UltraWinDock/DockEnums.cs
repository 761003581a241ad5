// Stand-in for the Infragistics dock manager's setting enums (tab placement and style, layout, window style,
// docked state and location, pane buttons and double-click action): plain values the panes carry.
namespace Infragistics.Win.UltraWinDock
{
    public enum Location { Top, Bottom, Left, Right }
    public enum DockAreaLayoutStyle { Default, FillContainer }
    public enum WindowStyle { Default, VisualStudio2005 }
    public enum ChildPaneStyle { Default, TabGroup, HorizontalSplit, VerticalSplit, SlidingGroup }
    public enum PaneDoubleClickAction { Default, None, ToggleDockState, MaximizeOrRestore }
    public enum DockedState { Docked, Floating }
    public enum DockedLocation { Floating, DockedLeft, DockedRight, DockedTop, DockedBottom }
    public enum PaneButton { Close, Pin, Menu, Maximize }
}

namespace Infragistics.Win.UltraWinTabs
{
    public enum TabStyle { Default, VisualStudio2005 }
}
