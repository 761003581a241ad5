using System.Windows.Forms;

namespace LanneDex.NextGen.Client.ClientComponents.DoorComponent
{
    /// <summary>
    /// The window of a door's monitoring inputs: the inputs' live view in the upper panel and
    /// their cause lists below it, split by a movable bar.
    /// </summary>
    public class DisplayMonitoringInputsForm : Form
    {
        private readonly SplitContainer _splitContainer = new SplitContainer();

        public DisplayMonitoringInputsForm()
        {
            _splitContainer.Dock = DockStyle.Fill;
            _splitContainer.Orientation = Orientation.Horizontal;
            Controls.Add(_splitContainer);
            StartPosition = FormStartPosition.CenterParent;
        }

        public SplitContainer ControlSplitContainer
        {
            get { return _splitContainer; }
        }

        public SplitterPanel Panel1
        {
            get { return _splitContainer.Panel1; }
        }

        public SplitterPanel Panel2
        {
            get { return _splitContainer.Panel2; }
        }

        /// <summary>The ID of the door whose inputs are shown.</summary>
        public int DoorID { get; set; }
    }
}
