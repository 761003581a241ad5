using System.Windows.Forms;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Objects;

namespace LanneDex.CrossFire.Client.ClientComponents.Event
{
    /// <summary>
    /// The dialog that asks whether the predefined messages being assigned to events are used when
    /// an event is acknowledged and when it is cleared. Each check box is labelled with the
    /// translated name of the event message link's property that it sets.
    /// </summary>
    public class LoggingOptionsForm : Form
    {
        private readonly CheckBox _useOnAck = new CheckBox();
        private readonly CheckBox _useOnClr = new CheckBox();

        public LoggingOptionsForm()
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;

            _useOnAck.Text = CoreUtilities.GetTranslatedPropertyName(typeof(EventMessageLink), "UseWhenAcknowledging");
            _useOnClr.Text = CoreUtilities.GetTranslatedPropertyName(typeof(EventMessageLink), "UseWhenClearing");
            _useOnAck.AutoSize = true;
            _useOnClr.AutoSize = true;

            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            AcceptButton = ok;

            FlowLayoutPanel layout = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, AutoSize = true, Padding = new Padding(8) };
            layout.Controls.Add(_useOnAck);
            layout.Controls.Add(_useOnClr);
            layout.Controls.Add(ok);
            Controls.Add(layout);
        }

        /// <summary>
        /// Whether the messages are used when an event is acknowledged.
        /// </summary>
        public bool UseOnAck
        {
            get { return _useOnAck.Checked; }
        }

        /// <summary>
        /// Whether the messages are used when an event is cleared.
        /// </summary>
        public bool UseOnClr
        {
            get { return _useOnClr.Checked; }
        }
    }
}
