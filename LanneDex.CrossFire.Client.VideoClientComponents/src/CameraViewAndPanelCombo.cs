/*
 * Keeps a camera view control and its Windows Forms panel together as one value, set once in the
 * constructor and exposed through get-only properties.
 */
using System.Windows.Forms;

namespace LanneDex.CrossFire.Client.VideoClientComponents
{
    /// <summary>
    /// Pairs a camera view control with the panel that hosts it.
    /// </summary>
    public class CameraViewAndPanelCombo
    {
        private Control _cameraViewControlObject;
        private Panel _panel;

        /// <summary>
        /// Neither argument is checked for null; both are stored as given and returned unchanged by
        /// the properties.
        /// </summary>
        public CameraViewAndPanelCombo(Control controlObj, Panel panel)
        {
            _cameraViewControlObject = controlObj;
            _panel = panel;
        }

        public Control CameraViewControlObject
        {
            get
            {
                return _cameraViewControlObject;
            }
        }

        public Panel Panel
        {
            get
            {
                return _panel;
            }
        }
    }
}
