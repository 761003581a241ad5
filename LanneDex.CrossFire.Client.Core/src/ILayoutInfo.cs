using System.Drawing;

namespace LanneDex.CrossFire.Client.Core
{
    /// <summary>
    /// Defines methods and properties for views that will be displayed in layout panes.
    /// </summary>
    public interface ILayoutInfo
    {
        /// <summary>
        /// The pane's title.
        /// </summary>
        string PaneTitle { get; }
        /// <summary>
        /// By reading this value the pane will determine what will be printed after pane title.
        /// </summary>
        string PaneTitleRuntimeSuffix { get; }
        /// <summary>
        /// Returns the pane image.
        /// </summary>
        Image PaneImage { get; }
        /// <summary>
        /// The pane's tooltip.
        /// </summary>
        string PaneTooltip { get; }
    }
}
