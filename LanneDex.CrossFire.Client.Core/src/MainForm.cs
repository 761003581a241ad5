using System;
using System.ServiceModel;
using System.Windows.Forms;
using System.Diagnostics;
using System.Threading;

using LanneDex.CrossFire.Client.Core.Properties;
using LanneDex.CrossFire.Common.Core;

namespace LanneDex.CrossFire.Client.Core
{
	/// <summary>
	/// Main form for all client applications
	/// </summary>
	public class MainForm : Form
	{
		/// <summary>
		/// Raises the thread exeption event
		/// </summary>
		/// <param name="sender">event sender</param>
		/// <param name="e">event args</param>
		protected virtual void OnThreadException(object sender, ThreadExceptionEventArgs e)
		{
			// marshal call to make it work in case if event has been raised on non-UI thread
			if (InvokeRequired)
			{
				// Re-enters this method on the UI thread so the message box is owned by the form's
				// thread.
				BeginInvoke(new ThreadExceptionEventHandler(OnThreadException), sender, e);
				return;
			}

			string title = Resources.Error;
			string message = e.Exception.Message;

			// Communication errors show their own message with the plain error title and are not
			// logged.
			if (!(e.Exception is CommunicationException))
			{
				if (e.Exception is CrossFireException)
				{
					CrossFireException ex = (CrossFireException)e.Exception;

					if (ex.Fault != null)
					{
						// A service fault takes precedence over the exception and inner message.
						message = ex.Fault.ToString();
					}
					else
					{
						message = ex.InnerException == null ? ex.Message : ex.InnerException.Message;
					}
				}
				else
				{
					// Only exceptions of other types count as unexpected and are written to the
					// event log.
					title = Resources.UnexpectedError;
					message = string.Format(Resources.UnexpectedErrorMessage, message);

					try
					{
						if (e.Exception.InnerException != null)
						{
							// The inner exception is logged first, then the outer one.
							EventLog.WriteEntry("CrossFire", string.Format(Resources.InnerExceptionStack, e.Exception.InnerException.Message, e.Exception.InnerException.StackTrace), EventLogEntryType.Error);
						}

						EventLog.WriteEntry("CrossFire", string.Format(Resources.ExceptionStack, e.Exception.Message, e.Exception.StackTrace), EventLogEntryType.Error);
					}
                    catch
					{
						// don't fail if eventlog write failed
					}
				}
			}

			MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		/// <summary>
		/// Raises the <see cref="E:System.Windows.Forms.Form.Load"/> event.
		/// </summary>
		/// <param name="e">An <see cref="T:System.EventArgs"/> that contains the event data.</param>
		protected override void OnLoad(EventArgs e)
		{
			// Hooked on load, so exceptions raised before this point do not reach the handler.
			Application.ThreadException += new ThreadExceptionEventHandler(OnThreadException);

			AdjustLocation();

			base.OnLoad(e);
		}

		private void AdjustLocation()
		{
			// The form is off-screen unless some screen contains its restored top-left corner.
			bool screenOut = true;

			foreach (Screen screen in System.Windows.Forms.Screen.AllScreens)
			{
				if (screen.Bounds.Contains(RestoreBounds.Location))
				{
					screenOut = false;
					break;
				}
			}

			if (screenOut)
			{
				// Moves only the location; the -1 size values are ignored because only the
				// location is specified.
				SetBounds(Screen.PrimaryScreen.Bounds.Left, Screen.PrimaryScreen.Bounds.Top, -1, -1, BoundsSpecified.Location);
			}
		}
	}
}
