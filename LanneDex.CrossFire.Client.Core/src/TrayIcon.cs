using System.Drawing;
using System.Windows.Forms;

namespace LanneDex.CrossFire.Client.Core
{
    /// <summary>
    /// The client's icon in the notification area, through which short notices are shown as balloons.
    /// </summary>
    public static class TrayIcon
    {
        private static NotifyIcon _icon;

        /// <summary>
        /// Shows the text in a balloon over the client's notification icon for the timeout (in milliseconds).
        /// </summary>
        public static void ShowBalloon(string title, string text, int timeout)
        {
            if (_icon == null)
            {
                _icon = new NotifyIcon();
                _icon.Icon = SystemIcons.Application;
                _icon.Text = Application.ProductName;
            }
            _icon.Visible = true;
            _icon.ShowBalloonTip(timeout, title, text, ToolTipIcon.Info);
        }
    }
}
