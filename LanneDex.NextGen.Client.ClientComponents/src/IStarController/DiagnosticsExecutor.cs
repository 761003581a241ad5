using System;
using System.Drawing;
using System.Globalization;
using System.Net;
using System.Web;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.Core;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using System.Net.NetworkInformation;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Interfaces;
using System.Net.Sockets;
using System.Linq;

namespace LanneDex.NextGen.Client.ClientComponents.IStarController
{
	/// <summary>
	/// Executor for viewing iView diagnostics.
	/// </summary>
	public class DiagnosticsExecutor : IPromptExecutor
	{
		private IClientComponent _component = null;

		/// <summary>
		/// Gets a value indicating whether the caption is followed by an ellipsis "...".
		/// </summary>
		public bool ShowElipsis
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// Gets or sets the client component associated with this ClientExecutor.
		/// </summary>
		/// <value>The client component associated with this ClientExecutor.</value>
		public IClientComponent ClientComponent
		{
			get
			{
				return _component;
			}
			set
			{
				_component = value;
			}
		}

		/// <summary>
		/// Gets the icon to display for this ClientExecutor.
		/// </summary>
		/// <value>
		/// The icon to display for this ClientExecutor.
		/// </value>
		public Icon DisplayIcon
		{
			get
			{
				return null;
			}
		}

		/// <summary>
		/// Gets the display name for this ClientExecutor.
		/// </summary>
		/// <value>
		/// The display name.
		/// </value>
		public string DisplayName
		{
			get
			{
				return Properties.Resources.Diagnostics;
			}
		}

		/// <summary>
		/// Execute the ClientExecutor.
		/// </summary>
		/// <param name="args">An EventArgs containing extra informations.</param>
		/// <returns>The result of the ClientExecutor execution.</returns>
		public object Execute(EventArgs args)
		{
			// Runs only when the current operator may execute this command, and then resolves the
			// single selected key to a panel; any other object does nothing.
			if (ClientComponentsManager.TheCurrentOperator.CanExecute(this))
			{
				iStarController tempController = ClientServerConnection.Instance.FindObject
					(ClientComponent.DataObjectKeys[0] as ObjectKey, false) as iStarController;
				if (tempController != null)
				{
					// The wait cursor covers the pings below, which run synchronously on the UI
					// thread.
					Cursor.Current = Cursors.WaitCursor;

					String ipString = String.Empty;
					IPAddress addr = null;
					Ping pingSender = new Ping();

					// The first address wins when it answers a ping; the second is tried only when
					// the first is empty, unparsable or unreachable.
					if(tempController.IPAddress1Status.Length > 0 && IPAddress.TryParse(tempController.IPAddress1Status, out addr))
					{
						PingReply reply = pingSender.Send(addr);
						if(reply.Status == IPStatus.Success)
						{
							ipString = tempController.IPAddress1Status;
						}
					}

					if(String.IsNullOrEmpty(ipString) && tempController.IPAddress2Status.Length > 0 && IPAddress.TryParse(tempController.IPAddress2Status, out addr))
					{
						PingReply reply = pingSender.Send(addr);
						if(reply.Status == IPStatus.Success)
						{
							ipString = tempController.IPAddress2Status;
						}
					}

					// An empty string here means neither address answered, so the user gets an
					// error box instead of a page.
					if(!String.IsNullOrEmpty(ipString))
					{
						try {
							string httpsport = string.Empty;
							// These four board types show diagnostics in an embedded browser over
							// plain http; every other type opens the default browser over https.
							if (tempController.ActualBoardTypeStatus == iStarTypes.IStar ||
								tempController.ActualBoardTypeStatus == iStarTypes.IStarAtlas ||
								tempController.ActualBoardTypeStatus == iStarTypes.iStarGalaxy ||
								tempController.ActualBoardTypeStatus == iStarTypes.iStarFrancium)
							{
								var browser = new WebBrowser();
								browser.Dock = DockStyle.Fill;
								if (addr.AddressFamily == AddressFamily.InterNetworkV6  && !ipString.Contains('[')) // IpAddress doesnt contain "[]" that leads to Hyperlink to launch iStarController diagnostics browsing != working.
								{
									browser.Url = new Uri(string.Format(CultureInfo.InvariantCulture, "http://[{0}]{1}", ipString, httpsport));
								}
								else
								{
									browser.Url = new Uri(string.Format(CultureInfo.InvariantCulture, "http://{0}{1}", ipString, httpsport));
								}

								var browserForm = new Form();

								browserForm.Height = 800;
								browserForm.Width = 600;
								browserForm.Text = tempController.Name;
								browserForm.Controls.Add(browser);
								browserForm.Icon = _component.DisplayIcon;
								Form parentForm = null;
								// The first open form, when there is one, owns the browser window
								// so it stays in front of the application.
								if(Application.OpenForms.Count > 0)
								{
									parentForm = Application.OpenForms[0];
								}
								browserForm.Show(parentForm);
							}
							else
							{
								string url = "";
								if (addr.AddressFamily == AddressFamily.InterNetworkV6  && !ipString.Contains('[')) // IpAddress doesnt contain "[]" that leads to Hyperlink to launch iStarController diagnostics browsing != working.
								{
									url = string.Format(CultureInfo.InvariantCulture, "https://[{0}]{1}", ipString, httpsport);
								}
								else
								{
									url = string.Format(CultureInfo.InvariantCulture, "https://{0}{1}", ipString, httpsport);
								}
								System.Diagnostics.Process.Start(url);
							}
						}
						catch (Exception ex)
						{
							System.Diagnostics.Trace.WriteLine("DiagnosticsExecutor " + ex.Message);
						}
					}
					else
					{
						MessageBox.Show(Properties.Resources.PanelNotReachable, Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
					}

					// The component is disposed on every path once a panel was found, whether or
					// not the page opened.
					ClientComponent.Dispose();
					Cursor.Current = Cursors.Default;
				}
			}
			return null;
		}

		/// <summary>
		/// Execute the ClientExecutor.
		/// </summary>
		/// <param name="sender">The UI control firing the event.</param>
		/// <param name="args">An EventArgs containing extra informations.</param>
		public void Execute(object sender, EventArgs args)
		{
			Execute(args);
		}

		/// <summary>
		/// Indicates if the command corresponding with this client executor needs to be preceded by a separator in a menu.
		/// </summary>
		public bool Separator
		{
			get
			{
				return (true);
			}
		}

		/// <summary>
		/// Indicates if the client executor must be shown on the context menu.
		/// </summary>
		public bool ShowOnContextMenu
		{
			get
			{
				// Shown only for exactly one selected key that is not a group.
				return ClientComponent.DataObjectKeys != null && ClientComponent.DataObjectKeys.Count == 1 && (ClientComponent.DataObjectKeys[0] as ObjectKey).ClassType != typeof(Group);
			}
		}
	}

}
