using System;
using Infragistics.Win;
using System.Windows.Forms;
using System.Drawing;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using System.CodeDom.Compiler;
using LanneDex.CrossFire.Common.Interfaces;
using System.Windows.Forms.Integration;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.Windows.Markup;
using LanneDex.CrossFire.Common.Shared;
using System.Windows;
using System.Windows.Controls;
using LanneDex.CrossFire.Client.ClientComponents.UnifiedMaps;

namespace LanneDex.CrossFire.Client.ClientComponents.UnifiedMaps
{
    /// <summary>
    /// Change state of a layer: None when unchanged, otherwise New, Deleted or Changed.
    /// </summary>
    public enum LayerMode
    {
        None,
        New,
        Deleted,
        Changed
    }

    /// <summary>
    /// Which mouse interaction is under way on the map; None when no drag, pan or zoom is active.
    /// </summary>
    public enum MouseHandlingMode
    {
        None,
        DraggingRectangles,
        DraggingMapObjects,
        Panning,
        Zooming,
        DragZooming
    }

    /// <summary>
    /// Marked not CLS-compliant because it holds a MapObjectType field.
    /// </summary>
    [System.CLSCompliant(false)]
    public struct MapsObjectStorage
    {
        /// <summary>
        /// Settings stored for one map object; like MapsIconStorage but with a single X, Y position
        /// and widget data added.
        /// </summary>
        public string DisplayProperty;
        public string ExecuteProperty;

        public bool HideWhenInactive;

        public bool UseFadeBlink;
        public int BlinkMilliseconds;

        public string ToolTip;

        public double X;
        public double Y;

        public bool ShowContextMenu;

        /// <summary>
        /// MapObjectType with WidgetClassType and WidgetSettings describe which widget the object
        /// shows and how it is set up, both held as strings.
        /// </summary>
        public MapObjectType MapObjectType;
        public string WidgetClassType;
        public string WidgetSettings;
    }

    /// <summary>
    /// Describes one property binding: Binded tells whether the property is bound, BindingTo names
    /// the target, and PropertyName and PropertyValue hold the property.
    /// </summary>
    public struct BindingProperty
    {
        public bool Binded;
        public string BindingTo;
        public string PropertyName;
        public string PropertyValue;    
    }

    /// <summary>
    /// Same names and values as GrabDirection in the Maps namespace, numbered clockwise from NW at
    /// 0 to W at 7.
    /// </summary>
    public enum GrabDirection
    {
        /// <summary>
        /// North west resize handle position.
        /// </summary>
        NW = 0,

        /// <summary>
        /// North resize handle position.
        /// </summary>
        N = 1,

        /// <summary>
        /// North east resize handle position.
        /// </summary>
        NE = 2,

        /// <summary>
        /// East resize handle position.
        /// </summary>
        E = 3,

        /// <summary>
        /// South east resize handle position.
        /// </summary>
        SE = 4,

        /// <summary>
        /// South resize handle position.
        /// </summary>
        S = 5,

        /// <summary>
        /// South west resize handle position.
        /// </summary>
        SW = 6,

        /// <summary>
        /// West resize handle position.
        /// </summary>
        W = 7
    }

    /// <summary>
    /// This enum is used to get result about clicked button on GrabHandle 
    /// </summary>
    public enum GrabHandleResults
    {
        /// <summary>
        /// Save button is clicked
        /// </summary>
        Save,

        /// <summary>
        /// Cancel button is clicked
        /// </summary>
        Cancel,

        /// <summary>
        /// Edit button is clicked, case together from returned Point - it points on current handle position
        /// </summary>
        Edit,

        /// <summary>
        /// Delete button is clicked
        /// </summary>
        Delete
    }

    /// <summary>
    /// Same members as SmartIconType in the Maps namespace.
    /// </summary>
    public enum SmartIconType
    {
        New,
        Selected,
        Put
    }

    public enum SmartIconBlinkState
    {
        /// <summary>
        /// Undefine is -1, so it stays apart from Off at 0 and On at 1.
        /// </summary>
        Undefine = -1,
        Off = 0,
        On = 1
    }

    /// <summary>
    /// VendorsMapForm flags
    /// </summary>
    public enum VectorUsage
    {
        /// <summary>
        /// Flag for setting by default values in LayoutMap
        /// </summary>
        New = 0,
        /// <summary>
        /// Flag for resolving vector map for using vector functionality
        /// </summary>
        Vector,
        /// <summary>
        /// Flag for resolving raster map for no vector functionality usage
        /// </summary>
        Raster
    }

    /// <summary>
    /// Zoom enumerator
    /// </summary>
    public enum Zoom
    {
        /// <summary>
        /// Zoom in flag for changing cursor
        /// </summary>
        ZoomIn = 0,
        /// <summary>
        /// Zoom out flag for changing cursor
        /// </summary>
        ZoomOut
    }

    /// <summary>
    /// Page orientation with Portrait as the default value 0.
    /// </summary>
    public enum Orientation
    {
        Portrait,
        Landscape
    }

    public enum UIStates
    {
        Unselected,
        Selected
    }

    /// <summary>
    /// Interface for use dialog window that slides into advanced widget adding/editing forms.
    /// </summary>
    public interface ISlidingControl
    {
        /// <summary>
        /// Title returns the caption shown for the sliding dialog.
        /// </summary>
        string Title();
        /// <summary>
        /// Called when OK is pressed; the returned bool reports the outcome to the caller.
        /// </summary>
        bool OKClicked();
        void CancelClicked();
    }

    /// <summary>
    /// How an icon is drawn: shown normally, blinking or hidden.
    /// </summary>
    public enum IconAppearance
    {
        Normal,
        Blink,
        Hide
    }
}
