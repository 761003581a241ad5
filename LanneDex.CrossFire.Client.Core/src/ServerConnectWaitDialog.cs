/*
 * Times a wait: WaitTimeReached reports each time the set minutes pass since the last report, and
 * ShowMessage asks a yes/no question showing time waited since construction.
 */
namespace LanneDex.CrossFire.Client.Core
{
    using System;
    using System.Windows.Forms;

    public class ServerConnectWaitDialog
    {
        int _minutesToWait;
        DateTime _startTime = DateTime.Now;
        DateTime _currentDiffTime = DateTime.Now;

        public ServerConnectWaitDialog(int minutesToWait)
        {
            _minutesToWait = minutesToWait;
        }

        public bool WaitTimeReached()
        {
            // TimeSpan.Minutes is only the minutes component (0–59), so 65 minutes reads as 5;
            // with zero minutes to wait every call returns true.
            if ((DateTime.Now - _currentDiffTime).Minutes >= _minutesToWait)
            {
                _currentDiffTime = DateTime.Now;
                return true;
            }
            return false;
        }

        public DialogResult ShowMessage()
        {
            TimeSpan diffTime = DateTime.Now - _startTime;
            string message;
            // Chooses the seconds-only, one-minute or several-minutes message by that same minutes
            // component.
            if (diffTime.Minutes == 0)
                message = string.Format(Properties.Resources.TimeWaitSeconds, diffTime.Seconds);
            else if(diffTime.Minutes == 1)
                message = String.Format(Properties.Resources.TimeWaitMinuteSeconds, diffTime.Minutes, diffTime.Seconds);
            else
                message = String.Format(Properties.Resources.TimeWaitMinutesSeconds, diffTime.Minutes, diffTime.Seconds);

            return MessageBox.Show(message, Properties.Resources.TimeWaitCaption,
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question,
                MessageBoxDefaultButton.Button1,
                MessageBoxOptions.DefaultDesktopOnly);
        }
    }
}
