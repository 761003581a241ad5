using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms.Integration;
using System.Windows.Media;
using CalraNia.Sdk.ControlsLib.Common;

namespace CalraNia.Sdk.ControlsLib.Interface
{
    public interface IOverlay2 : IOverlay
    {
        /// <summary>
        /// Adds Camera Number to the specified pane
        /// </summary>
        /// <param name="paneId"> Pane Id </param>
        /// <returns></returns>
        MediaResultCode SetPaneCameraNumber(int paneId,int cameraId);

        /// <summary>
        /// Removes Camera Number from the specified pane
        /// </summary>
        /// <param name="paneId"> Pane Id </param>
        /// <returns></returns>
        MediaResultCode ClearPaneCameraNumber(int paneId);
    }

    //------------------------------------------------------------------------------
    // Desc: Interface for overlay management.
    //

    public interface IOverlaySurface
    {
        /// <summary>
        /// Adds Overlay window content
        /// </summary>
        /// <param name="paneID">Pane ID if the content should be pertaining to Pane, null otherwise. Default is Pane 1.</param>
        /// <param name="parent">Panel type that would be parent of this overlay window. This is an optional parameter.</param>
        /// <param name="windowID">The unique ID for the overlay window.</param>
        /// <param name="overlayWindow">Returns back interface to Overlay window that is added, when call succeeds.</param>
        /// <returns>MediaResultCode</returns>
        MediaResultCode AddOverlayWindow(Panel parent, Guid windowID, int? paneID, out IOverlayWindow overlayWindow);

        /// <summary>
        /// Removes the specified overlay window
        /// </summary>
        /// <param name="overlayWindow">Overlay window element returned from call to AddOverlayWindow</param>
        /// <returns></returns>
        MediaResultCode RemoveOverlayWindow(IOverlayWindow overlayWindow);

        /// <summary>
        /// Gets the specific overlay window interface if an overlay window exists with the specifed ID.
        /// </summary>
        /// <param name="id">Overlay Window ID</param>
        /// <param name="overlayWindow">Returns overlay window interface</param>
        /// <returns>Result Code</returns>
        MediaResultCode GetOverlayWindow(Guid id, out IOverlayWindow overlayWindow);
    }

    //------------------------------------------------------------------------------
    // Desc: Interface for overlay window management.
    //

    public interface IOverlayWindow
    {
        /// <summary>
        /// Unique ID for this overlay window.
        /// </summary>
        Guid ID { get; }

        /// <summary>
        /// Pane ID if the content should be pertaining to Pane, null otherwise.
        /// </summary>
        int? PaneID { get; set; }

        /// <summary>
        /// Width property.
        /// </summary>
        double Width { get; set; }

        /// <summary>
        /// Height property.
        /// </summary>
        double Height { get; set; }

        /// <summary>
        /// Relative width to assign to overlay window, relative to parent control.
        /// </summary>
        double RelativeWidth { get; set; }

        /// <summary>
        /// Relative height to assign to overlay window, relative to parent control.
        /// </summary>
        double RelativeHeight { get; set; }

        /// <summary>
        /// Indicates if relative positioning should be used.
        /// true - Relative positioning will be used.
        /// false - Relative positioning will not be used.
        /// </summary>
        bool RelativePositioning { get; set; }

        /// <summary>
        /// X coordinate of the upper left corner of the overlay window.
        /// </summary>
        double HorizontalOffset { get; set; }

        /// <summary>
        /// Y coordinate of the upper left corner of the overlay window.
        /// </summary>
        double VerticalOffset { get; set; }

        /// <summary>
        /// Scale HorizontalOffset changes.
        /// This allows you to move the window horizontally at different speeds as you 
        /// decrease or increase the HorizontalOffset. The larger the value, the faster the
        /// Window will move horizontally.
        /// </summary>
        double HorizontalOffsetScale { get; set; }

        /// <summary>
        /// Scale VerticalOffset changes.
        /// This allows you to move the window vertically at different speeds as you 
        /// decrease or increase the VerticalOffset. The larger the value, the faster the
        /// Window will move vertically.
        /// </summary>
        double VerticalOffsetScale { get; set; }

        /// <summary>
        /// Collapse property.
        /// </summary>
        bool Collapsed { get; set; }

        /// <summary>
        /// Window Mode. If true, all events pass through so that key and mouse events can be 
        /// handled by the application.  If false it behave more like an independant window.
        /// </summary>
        bool WindowMode { get; set; }

        /// <summary>
        /// Pinable window. If true, the window can be moved anywhere in the bounds determined by the system (likely the underlying Pane)
        /// Otherwise definition is determined by the system based whether this window is drawn over a pane or another window.
        /// </summary>
        bool Pinable { get; set; }

        /// <summary>
        /// Scale contents to fit window.
        /// Scale the overlay contents to fit the width and/or height of the overlay
        /// window.
        /// </summary>
        bool ScaleToFit { get; set; }

        /// <summary>
        /// Stretch contents to fit window. Acts like scale but distorts contents.
        /// Stretches the overlay contents to fit the width and/or height of the overlay
        /// window irrespective of maintaining aspect ratio settings of the contents itself.
        /// </summary>
        Stretch StretchToFit { get; set; }

        /// <summary>
        /// Resize mode property. Enables or disables the ability to drag size handles that
        /// appear on the sides of the overlay window.
        /// </summary>
        ResizeMode ResizeMode { get; set; }

        /// <summary>
        /// Allows Non Persistent Over Lay Window Instance to be moved around anywhere in the Pane.
        /// </summary>
        bool CanMove { get; set; }

        /// <summary>
        /// WindowsFormHost parent control that this Overlay window belongs to.
        /// </summary>
        WindowsFormsHost ParentControl { get; set; }

        /// <summary>
        /// Custom content of the overlay window.
        /// </summary>
        object Content { get; set; }

        /// <summary>
        /// DataContext of the overlay window.
        /// </summary>
        object DataContext { get; set; }

        /// <summary>
        /// Commands of the overlay window.
        /// </summary>
        object Commands { get; set; }

        /// <summary>
        /// Show overlay window
        /// </summary>
        void Show();

        /// <summary>
        /// Hide overlay window
        /// </summary>
        void Hide();

        /// <summary>
        /// Move overlay window to a new relative position.
        /// </summary>
        /// <param name="position"></param>
        void Move(Point position);          
    }


    /// <summary>
    /// A face of the media renderer that MediaRendererV2 implements; its callers use the
    /// renderer itself, so it declares no member of its own.
    /// </summary>
    public interface IOverlay
    {
    }
}
