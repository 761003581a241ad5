/*
 * Shows activity messages that arrive from the server in a read-only grid. Once the pane loads, a
 * callback formats each notification into text and queues it in the data container, without
 * touching the grid. A one-second timer then rebuilds the grid from the container, but only when
 * its modification tick has changed since the last redraw. Dispose stops the timer and removes the
 * callback.
 */
namespace LanneDex.CrossFire.Client.ClientComponents.ActivityViewer
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Windows.Forms;
    using LanneDex.CrossFire.Common.ClientInterfaceLayer;
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.EventServer;
    using LanneDex.CrossFire.Common.LogMessageFormats;

    /// <summary>
    /// The activity viewer pane: the activity messages that the server sends while it is shown
    /// (time, object, message), newest last, up to the data container's buffer limit; the grid
    /// follows the newest message while it is scrolled to the bottom.
    /// </summary>
    public class ActivityViewer : UserControl
    {
        private const int RefreshInterval = 1000;
        private readonly ActivityViewerData _data = new ActivityViewerData();
        private readonly List<MessageInfo> _buffer = new List<MessageInfo>();
        private readonly ViewerDataGridView _messageGrid = new ViewerDataGridView();
        private readonly Timer _refreshTimer = new Timer();
        /// <summary>
        /// Starts at -1, so the first timer tick redraws unless the container's tick is also -1.
        /// </summary>
        private long _shownTick = -1;
        /// <summary>
        /// Set only on Load, so Dispose unregisters just a callback that was actually registered.
        /// </summary>
        private bool _registered;

        /// <param name="isStatic">Whether the pane is the static view of the viewer.</param>
        public ActivityViewer(bool isStatic)
        {
            IsStatic = isStatic;
            _messageGrid.Dock = DockStyle.Fill;
            _messageGrid.ReadOnly = true;
            _messageGrid.AllowUserToAddRows = false;
            _messageGrid.AllowUserToDeleteRows = false;
            _messageGrid.RowHeadersVisible = false;
            _messageGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            _messageGrid.Columns.Add("State", string.Empty);
            _messageGrid.Columns.Add("DateTime", "Date/Time");
            _messageGrid.Columns.Add("Message", "Message");
            _messageGrid.Columns[0].Width = 24;
            _messageGrid.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            Controls.Add(_messageGrid);
            _refreshTimer.Interval = RefreshInterval;
            // A Windows Forms timer raises Tick on the UI thread, so the grid is changed only
            // there, while ActivityReceived only queues.
            _refreshTimer.Tick += delegate { ShowMessages(); };
            Load += delegate
            {
                // Registering on Load rather than in the constructor means no messages are queued
                // for a pane that is never shown.
                ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(MessageProxyEventArgs), null, ActivityReceived, NotificationReturn.Asynchronous);
                _registered = true;
                _refreshTimer.Start();
            };
        }

        public bool IsStatic { get; private set; }

        private void ActivityReceived(object sender, EventArgs e)
        {
            MessageProxyEventArgs args = e as MessageProxyEventArgs;
            CoreDSO dataObject = sender as CoreDSO;
            // Notifications with another argument type, or a sender that is not a CoreDSO, are
            // dropped.
            if (args == null || dataObject == null)
            {
                return;
            }

            string text = JournalMessageFormats.Format(args.MessageType, args.FormatId, args.messages);
            // DateTime.Now.Ticks stores the local receive time next to the message's own
            // MessageTime.
            MessageInfo message = new MessageInfo(0, args.MessageTime, text, args.IncidentGuid, DateTime.Now.Ticks);
            _data.QueueMessage(dataObject, message, args);
        }

        private void ShowMessages()
        {
            if (_data.LastModifiedTick == _shownTick)
            {
                return;
            }

            _shownTick = _data.LastModifiedTick;
            // This is measured before the rows are cleared, because clearing changes the
            // scrollbar. With no scrollbar, follow is true.
            bool follow = !_messageGrid.VerticalScrollbarVisible || _messageGrid.VerticalScrollbarIsCloseToBottom;
            _data.GetMessages(_buffer);
            // The grid is rebuilt from the whole buffer on each change rather than appended to.
            _messageGrid.Rows.Clear();
            foreach (MessageInfo message in _buffer)
            {
                _messageGrid.Rows.Add(message.StateImage, message.DateTime.ToLocalTime().ToString(CultureInfo.CurrentCulture), message.MessageText);
            }
            if (follow && _messageGrid.Rows.Count > 0)
            {
                // Makes the last row the first displayed row, which scrolls the grid to the
                // bottom.
                _messageGrid.FirstDisplayedScrollingRowIndex = _messageGrid.Rows.Count - 1;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Disposing the timer stops further redraws.
                _refreshTimer.Dispose();
                if (_registered)
                {
                    ClientServerConnection.Instance.UnregisterClientCallback(typeof(MessageProxyEventArgs), ActivityReceived);
                }
            }
            base.Dispose(disposing);
        }
    }
}
