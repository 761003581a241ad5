/*
 * Small dialog with two radio buttons and OK and Cancel buttons whose DialogResult values close
 * it; Mode turns the checked button into a mode string and back.
 */
using System.Windows.Forms;

namespace LanneDex.CrossFire.Client.ClientComponents.ActivityViewer
{
    /// <summary>
    /// The settings dialog of an activity extension: whether its messages are shown for all
    /// objects ("ShowAll") or for the target object only ("TargetObjectOnly").
    /// </summary>
    public class ActivityViewerExtentionForm : Form
    {
        private readonly RadioButton _showAll = new RadioButton { Text = "Show all", AutoSize = true };
        /// <summary>
        /// Both radio buttons share the options panel as their parent, so checking one unchecks the
        /// other.
        /// </summary>
        private readonly RadioButton _targetObjectOnly = new RadioButton { Text = "Target object only", AutoSize = true };

        public ActivityViewerExtentionForm(string displayMessageName)
        {
            Text = displayMessageName;
            FlowLayoutPanel options = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, Padding = new Padding(8) };
            options.Controls.Add(_showAll);
            options.Controls.Add(_targetObjectOnly);
            // With right-to-left flow, the first button added, Cancel, sits at the right edge and
            // OK sits to its left.
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);
            // The fill panel is added before the bottom panel, so the bottom one docks first and
            // the fill panel takes only the space left above it.
            Controls.Add(options);
            Controls.Add(buttons);
            AcceptButton = ok;
            CancelButton = cancel;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = MaximizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(280, 120);
            // Show all is the default until Mode is set.
            _showAll.Checked = true;
        }

        /// <summary>
        /// Gets or sets the mode: "TargetObjectOnly", or "ShowAll" for any other value.
        /// </summary>
        public string Mode
        {
            get { return _targetObjectOnly.Checked ? "TargetObjectOnly" : "ShowAll"; }
            set
            {
                // The match ignores case, so "targetobjectonly" selects the target-only button,
                // while null, "ShowAll" or any other text selects show all.
                _targetObjectOnly.Checked = string.Equals(value, "TargetObjectOnly", System.StringComparison.OrdinalIgnoreCase);
                // Unchecking the target button does not check its sibling; without this line,
                // setting ShowAll on a form that shows target-only would leave neither button
                // checked.
                _showAll.Checked = !_targetObjectOnly.Checked;
            }
        }
    }
}
