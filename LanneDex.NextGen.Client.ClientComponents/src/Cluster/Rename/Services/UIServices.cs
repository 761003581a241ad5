/*
 * Shows modal message boxes and sets an application-wide mouse cursor. SetBusyState shows the wait
 * cursor and clears it on its own once the dispatcher reaches idle priority. SetBusyStateOn and
 * SetBusyStateOff set and clear the cursor directly and leave IsBusy unchanged.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;

namespace LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Services
{
    public class UIServices : IUIServices
    {
        /// <summary>
        /// Set while the automatic wait cursor is showing, so repeated SetBusyState calls do
        /// nothing until the idle tick clears it.
        /// </summary>
        private bool IsBusy;

        public void SetBusyState()
        {
            SetBusyState(true);
        }

        public void SetBusyStateOn()
        {
            Mouse.OverrideCursor = Cursors.Wait;
        }

        public void SetBusyStateOff()
        {
            Mouse.OverrideCursor = null;
        }

        public void DisplaySimpleMessageBox(string caption, string message)
        {
            MessageBox.Show(message, caption, MessageBoxButton.OK, MessageBoxImage.Asterisk);
        }

        public void DisplayErrorMessageBox(string caption, string message)
        {
            MessageBox.Show(message, caption, MessageBoxButton.OK, MessageBoxImage.Error);
        }

        private void SetBusyState(bool busy)
        {
            if (busy != IsBusy)
            {
                IsBusy = busy;
                Mouse.OverrideCursor = busy ? Cursors.Wait : null;

                if (IsBusy)
                {
                    // This constructor starts the timer at once, and ApplicationIdle priority
                    // delays the tick until pending higher-priority work has run.
                    new DispatcherTimer(TimeSpan.FromSeconds(0), DispatcherPriority.ApplicationIdle, dispatcherTimer_Tick, Application.Current.Dispatcher);
                }
            }
        }

        void dispatcherTimer_Tick(object sender, EventArgs e)
        {
            var dispatcherTimer = sender as DispatcherTimer;
            if (dispatcherTimer != null)
            {
                SetBusyState(false);
                dispatcherTimer.Stop();
            }
        }

    }
}
