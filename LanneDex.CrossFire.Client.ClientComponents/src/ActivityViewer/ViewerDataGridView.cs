using System.Windows.Forms;
using LanneDex.CrossFire.Client.ClientComponents;
using LanneDex.CrossFire.Client.Core;

namespace LanneDex.CrossFire.Client.ClientComponents.ActivityViewer
{
    /// <summary>
    /// Brings access to scrolling operations
    /// </summary>
    internal class ViewerDataGridView : DataGridView
    {
        /// <summary>
        /// Checks if vertical scroll bar is visible
        /// </summary>
        public bool VerticalScrollbarVisible
        {
            // Reads the protected VerticalScrollBar of DataGridView, which callers cannot reach
            // otherwise.
            get
            {
                return this.VerticalScrollBar.Visible;
            }
        }

        /// <summary>
        /// Checks if vertical scroll bar is at bottom position
        /// </summary>
        public bool VerticalScrollbarIsAtBottom
        {
            get
            {
                // Value plus LargeChange is the last visible position, so reaching Maximum means
                // the final rows are on screen.
                return this.VerticalScrollBar.Value + this.VerticalScrollBar.LargeChange >= this.VerticalScrollBar.Maximum;
            }
        }

        /// <summary>
        /// Checks if vertical scroll bar is near bottom position
        /// </summary>
        public bool VerticalScrollbarIsCloseToBottom
        {
            get
            {
                // Same test with 40 units of slack below Maximum, so a view a little short of the
                // end still counts as at the bottom.
                return this.VerticalScrollBar.Value + this.VerticalScrollBar.LargeChange >= this.VerticalScrollBar.Maximum - 40;
            }
        }
    }
}
