using System;
using Infragistics.Win.UltraWinGrid;
using System.Windows.Forms;

namespace LanneDex.CrossFire.Client.ClientComponents.DynamicViews
{
    /// <summary>
    /// When this derived from <see cref="UltraGrid"/> class is locked using the locker object,
    /// it allows painting only from the thread that lock it. This enables synchronization
    /// of updates coming from the server and paints from the regular message pump.
    /// </summary>
    class LockAbleGrid : UltraGrid
    {
        /// <summary>
        /// When set, OnPaint skips drawing entirely, so a paint request in that period is lost
        /// rather than deferred.
        /// </summary>
        private bool _supressPaint = false;
        /// <summary>
        /// Default lock object; the owner may replace it through LockObject so that server updates
        /// and painting share one monitor.
        /// </summary>
        private Object _lockObject = new Object();

        /// <summary> 
        /// Initialize the controls
        /// </summary>
        public LockAbleGrid()
        {
            //
            // Allow copying of multiple selected cells
            //
            base.DisplayLayout.Override.AllowMultiCellOperations = AllowMultiCellOperation.Copy;
        }

        /// <summary>
        /// Standard paint method that will not allow the drawings if supress flag is set
        /// </summary>
        /// <param name="pe"></param>
        protected override void OnPaint(PaintEventArgs pe)
        {
            // Do not allow painting 'out of context'
            if (!_supressPaint)
            {
                // Painting holds the same lock as the update thread, so it cannot observe a
                // half-updated row set.
                lock (_lockObject)
                {
                    try
                    {
                        base.OnPaint(pe);
                    }
                    catch (NullReferenceException)
                    {
                        //added it because of paint colisions on closing the app
                        return;
                    }

                }
            }
        }

        /// <summary>
        /// Accessor for the lock object
        /// </summary>
        public object LockObject
        {
            set
            {
                // Replacing this while a paint or mouse move holds the old object leaves the two
                // threads briefly on different locks.
                _lockObject = value;
            }
        }

        /// <summary>
        /// Override mouse move procedure in every grid that uses the ultra windows control
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            // Mouse move triggers hit testing against the rows, so it is serialized with updates
            // just as painting is.
            lock (_lockObject)
            {
                base.OnMouseMove(e);
            }
        }

        /// <summary>
        /// Sets the control so that it will not paint itself until updates are complete.
        /// </summary>
        public bool SuppressPaint
        {
            set { _supressPaint = value; }
        }
    }

}
