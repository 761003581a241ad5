using System;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Objects;

namespace LanneDex.CrossFire.Client.ClientComponents.Event
{
    /// <summary>
    /// The dialog in which the operator writes the log message of an event (when acknowledging or
    /// clearing it, or at any time). The event's predefined messages for that occasion can be
    /// picked into the text; they may be edited where the operator is allowed to. The messages are
    /// found through the event itself, so the event's partition is not needed to find them.
    /// </summary>
    public class LogMessageForm : Form
    {
        private readonly TextBox _message = new TextBox { Multiline = true, ScrollBars = ScrollBars.Vertical, Dock = DockStyle.Fill };
        private readonly ObjectKey _eventKey;
        private readonly EventUtilities.EventLogMessageReason _reason;

        public LogMessageForm(string eventName, ObjectKey eventKey, int partitionId, EventUtilities.EventLogMessageReason reason)
        {
            _eventKey = eventKey;
            _reason = reason;
            Text = eventName;
            Width = 480;
            Height = 300;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            ShowInTaskbar = false;

            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            Button predefined = new Button { Text = "...", Width = 30 };
            predefined.Click += (sender, e) => PickPredefinedMessages();
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);
            buttons.Controls.Add(predefined);
            Controls.Add(_message);
            Controls.Add(buttons);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        /// <summary>
        /// The message written.
        /// </summary>
        public string Message
        {
            get { return _message.Text; }
        }

        /// <summary>
        /// Offers the predefined messages linked to the event for this occasion (all of them for a
        /// plain message) and puts the message built from them into the text.
        /// </summary>
        private void PickPredefinedMessages()
        {
            if (_eventKey == null)
            {
                return;
            }
            string where = "EventID = ?";
            if (_reason == EventUtilities.EventLogMessageReason.Acknowledging)
            {
                where += " AND UseWhenAcknowledging = ?";
            }
            else if (_reason == EventUtilities.EventLogMessageReason.Clearing)
            {
                where += " AND UseWhenClearing = ?";
            }
            object eventId = _eventKey.Values[0];
            object[] args = _reason == EventUtilities.EventLogMessageReason.Normal ? new object[] { eventId } : new object[] { eventId, true };

            IClientComponent component = ClientComponentsManager.GetComponent(_eventKey.ClassType);
            bool canEdit = component != null && ClientComponentsManager.TheCurrentOperator.CanDo(component.GetType().FullName, AllowEditPredefindeLogMessageExecutor.MENU_ID, _eventKey);

            using (IDataServiceCollection messages = ClientServerConnection.Instance.FindCollection(typeof(PredefinedMessageView), where, args) as IDataServiceCollection)
            using (PreDefinedLogMessageSelectionForm selection = new PreDefinedLogMessageSelectionForm(messages, canEdit))
            {
                if (selection.ShowDialog(this) == DialogResult.OK)
                {
                    _message.Text = selection.BuiltLogMessage;
                }
            }
        }
    }
}
