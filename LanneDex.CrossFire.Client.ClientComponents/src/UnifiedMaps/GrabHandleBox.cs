/*
 * Attach swaps the target's context menu for a Save, Cancel, Edit... and Delete menu, tints a
 * Control's border blue, and hooks the left-button mouse events that drag the element on its
 * parent Canvas. Detach unhooks those events and restores the saved menu and border. Attach
 * detaches any earlier target first, so the handles hold one element at a time. Menu choices and
 * PerformAutomaticSave both go through Complete, which raises OnCompleteGrabHandleBox and leaves
 * detaching to the caller or to Dispose.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace LanneDex.CrossFire.Client.ClientComponents.UnifiedMaps
{
    /// <summary>
    /// The grab handles of a map object being placed or edited: the object's element (on the map's canvas) is
    /// moved by dragging it, and its right-click menu ends the edit with save, cancel, edit or delete.
    /// </summary>
    public class GrabHandleBox : IDisposable
    {
        /// <summary>
        /// Null while detached; the position and size properties then read 0.
        /// </summary>
        private FrameworkElement _target;
        private ContextMenu _previousMenu;
        /// <summary>
        /// Holds the border brush of a Control target, saved by Attach and restored by Detach.
        /// Other element types leave it unused.
        /// </summary>
        private Brush _previousBackground;
        /// <summary>
        /// The last mouse position in the parent canvas's coordinates while a drag is under way,
        /// and null otherwise.
        /// </summary>
        private Point? _dragFrom;

        /// <summary>Raised with the menu's choice, or with save by PerformAutomaticSave.</summary>
        public event EventHandler<GrabHandleBoxEventArgs> OnCompleteGrabHandleBox;

        /// <summary>Whether the handles hold an element on a canvas, whose placement they give.</summary>
        public bool HasPlacement
        {
            get { return _target != null && _target.Parent is Canvas; }
        }

        /// <summary>
        /// Canvas.GetLeft and Canvas.GetTop give NaN for an element whose position was never set;
        /// Value turns that into 0.
        /// </summary>
        public double Left { get { return HasPlacement ? Value(Canvas.GetLeft(_target)) : 0; } }
        public double Top { get { return HasPlacement ? Value(Canvas.GetTop(_target)) : 0; } }
        /// <summary>
        /// ActualWidth and ActualHeight stay 0 until the element has been laid out.
        /// </summary>
        public double Width { get { return _target == null ? 0 : _target.ActualWidth; } }
        public double Height { get { return _target == null ? 0 : _target.ActualHeight; } }

        internal void Attach(FrameworkElement target)
        {
            // Restores any earlier target before its fields are overwritten; otherwise its menu,
            // border and mouse handlers would be lost.
            Detach();
            _target = target;
            // Kept so that Detach can put the element's own menu back.
            _previousMenu = target.ContextMenu;
            ContextMenu menu = new ContextMenu();
            AddItem(menu, "Save", GrabHandleResults.Save);
            AddItem(menu, "Cancel", GrabHandleResults.Cancel);
            AddItem(menu, "Edit...", GrabHandleResults.Edit);
            AddItem(menu, "Delete", GrabHandleResults.Delete);
            target.ContextMenu = menu;
            Control control = target as Control;
            if (control != null)
            {
                _previousBackground = control.BorderBrush;
                // Only a Control has a BorderBrush, so other elements get no highlight.
                control.BorderBrush = Brushes.Blue;
            }
            target.MouseLeftButtonDown += Target_MouseLeftButtonDown;
            target.MouseMove += Target_MouseMove;
            target.MouseLeftButtonUp += Target_MouseLeftButtonUp;
        }

        internal void Detach()
        {
            if (_target == null)
            {
                return;
            }
            _target.MouseLeftButtonDown -= Target_MouseLeftButtonDown;
            _target.MouseMove -= Target_MouseMove;
            _target.MouseLeftButtonUp -= Target_MouseLeftButtonUp;
            _target.ContextMenu = _previousMenu;
            Control control = _target as Control;
            if (control != null)
            {
                control.BorderBrush = _previousBackground;
            }
            // Clearing the target makes a second Detach, or Dispose after Detach, return at once.
            _target = null;
        }

        internal void MoveTo(double left, double top)
        {
            if (HasPlacement)
            {
                Canvas.SetLeft(_target, left);
                Canvas.SetTop(_target, top);
            }
        }

        /// <summary>Ends the edit as saved (the map closes with the object still being edited).</summary>
        public void PerformAutomaticSave()
        {
            Complete(GrabHandleResults.Save);
        }

        public void Dispose()
        {
            Detach();
        }

        private void AddItem(ContextMenu menu, string header, GrabHandleResults result)
        {
            MenuItem item = new MenuItem { Header = header };
            // Each lambda captures its own result, so every menu item reports its own choice.
            item.Click += (sender, e) => Complete(result);
            menu.Items.Add(item);
        }

        private void Complete(GrabHandleResults result)
        {
            // With no handler attached, the choice is simply dropped.
            if (OnCompleteGrabHandleBox != null)
            {
                OnCompleteGrabHandleBox(this, new GrabHandleBoxEventArgs(result));
            }
        }

        private void Target_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (HasPlacement)
            {
                // Positions are taken relative to the canvas, not the moving element, so each step
                // measures real mouse travel. Capturing the mouse keeps move events coming when
                // the pointer outruns the element. Marking the event handled stops it from
                // reaching other handlers along the route.
                _dragFrom = e.GetPosition((IInputElement)_target.Parent);
                _target.CaptureMouse();
                e.Handled = true;
            }
        }

        private void Target_MouseMove(object sender, MouseEventArgs e)
        {
            if (_dragFrom == null || !HasPlacement)
            {
                return;
            }
            Point now = e.GetPosition((IInputElement)_target.Parent);
            // Moves by the distance since the last event, then makes the current point the new
            // base. For example, with Left at 100 and the mouse going from x 50 to x 58, Left
            // becomes 108, and the next step measures from 58.
            MoveTo(Left + now.X - _dragFrom.Value.X, Top + now.Y - _dragFrom.Value.Y);
            _dragFrom = now;
        }

        private void Target_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Only a drag started by this box releases the capture.
            if (_dragFrom != null)
            {
                _dragFrom = null;
                _target.ReleaseMouseCapture();
            }
        }

        private static double Value(double coordinate)
        {
            // Maps NaN to 0 and leaves every other coordinate as it is.
            return double.IsNaN(coordinate) ? 0 : coordinate;
        }
    }
}
