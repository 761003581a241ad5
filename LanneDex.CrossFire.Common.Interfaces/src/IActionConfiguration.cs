namespace LanneDex.CrossFire.Common.Interfaces
{
    using System.Windows.Forms;

    /// <summary>
    /// The client side of an action: builds and edits the action object, and describes it.
    /// </summary>
    public interface IActionConfiguration
    {
        IActionExecutor ActionObject { get; set; }

        Control Editor { get; }

        string Details { get; }

        /// <summary>
        /// Called before the action is saved; false when the edited values are not ready.
        /// </summary>
        bool Saving();
    }
}
