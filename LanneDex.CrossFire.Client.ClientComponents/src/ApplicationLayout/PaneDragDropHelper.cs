using System;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinTabControl;
using LanneDex.CrossFire.Client.ClientComponents.ObjectViewer;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Actions;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;

namespace LanneDex.CrossFire.Client.ClientComponents.ApplicationLayout
{
	/// <summary>
	/// Helpers for creating layout objects and placing client component UIs into docked tab panes.
	/// </summary>
	public static class PaneDragDropHelper
	{
		/// <summary>
		/// Requests a data object from the user.
		/// </summary>
		/// <param name="component">The component.</param>
		public static bool RequestDataObject(IClientComponent component)
		{
			if (component == null)
			{
				throw new ArgumentNullException("component");
			}

			// A missing verb or handler is reported as "not created" instead of failing the
			// caller.
			try
			{
				var executorEventArgs = new ExecutorEventArgs();
                // Modal and unsaved, so the dialog result is available when ExecuteVerb returns.
                executorEventArgs.ModelessForm = false;
				executorEventArgs.SaveObjectOnClose = false;
				var result = component.ExecuteVerb("LanneDex.CrossFire.Client.ClientComponentsFramework.NewExecutor", executorEventArgs);
				
				if (result == null)
				{
					return false;
				}

				// Any result other than Cancel counts as success. A non-DialogResult value throws
				// an InvalidCastException, which is not caught here.
				var dialogResult = (DialogResult)result;

				//If the object was created, and saved, continue
				if (dialogResult != DialogResult.Cancel)
				{
					return true;
				}
				else
				{
					return false;
				}
			}
			catch (NotSupportedException ex)
			{
				//If trace is on, log the error
				if (ApplicationLayoutClientComponent.Trace.TraceError)
				{
					Trace.WriteLine(ex.Message);
				}
				return false;
			}
			catch (NullReferenceException ex)
			{
				//If trace is on, log the error
				if (ApplicationLayoutClientComponent.Trace.TraceError)
				{
					Trace.WriteLine(ex.Message);
				}
				return false;
			}
		}

		/// <summary>
		/// Adds the tab to the target control and loads the UI from the source.
		/// </summary>
		/// <param name="dockControl">The target dockable control.</param>
		/// <param name="index">The index to insert the new tab at.</param>
		/// <param name="component">The source client component.</param>
		/// <param name="editMode">if set to <c>true</c> [edit mode].</param>
		public static Control AddNewTabToPane(DockableControlPane dockControl, int index, IClientComponent component, bool editMode)
		{
			// This logs component.ObjectClassName before the null check, so a null component fails
			// here and not with ArgumentNullException.
			if (ApplicationLayoutClientComponent.Trace.TraceVerbose)
			{
				Trace.WriteLine(string.Format(CultureInfo.InvariantCulture, "Adding tab for {0}", component.ObjectClassName));
			}

			if (dockControl == null)
			{
				throw new ArgumentNullException("dockControl");
			}

			if (component == null)
			{
				throw new ArgumentNullException("component");
			}

			// Assumes the pane hosts a PaneContainer. Any other control leaves tabContainer null.
			var tabContainer = dockControl.Control as PaneContainer;
			var layoutInfo = component as ILayoutInfo;
			Control control = null;

			// Throws when DataObjects is empty, since index 0 is read directly.
			if (layoutInfo != null && component.DataObjects[0] is ILayoutObject)
			{
				tabContainer.EditMode = editMode;
				tabContainer.SetDockableControlPane(dockControl);

				UltraTab newTab = new UltraTab();

				//Add tab to end, or to specified index
				if (index == -1)
				{
					tabContainer.TabControl.Tabs.Add(newTab);
				}
				else
				{
					// Insert creates its own tab, so the UltraTab created above is replaced in
					// this branch.
					newTab = tabContainer.TabControl.Tabs.Insert(index);
				}

				newTab.Tag = component;
				newTab.Appearance.Image = layoutInfo.PaneImage;
				newTab.ToolTipText = layoutInfo.PaneTooltip;

				//Exercise caution here!
				var dataServiceObject = component.DataObjects[0] as IDataServiceObject;

				try
				{
					//If we are running in edit mode, we need to use the static view control
					if (editMode)
					{
						((ILayoutObject)dataServiceObject).Identifier = dockControl.Key + "," + newTab.Index;

						if (component is ObjectViewerClientComponent || component.HasStaticViewUserInterface)
						{
							control = component.StaticViewUserInterface;
							if (control != null)
							{
								// The edit-mode preview is shown but cannot be used.
								control.Enabled = false;
							}
						}
					}
					else
					{
						control = component.ViewUserInterface;
					}

					if (dataServiceObject.Container.Count > 0)
					{
						foreach (IDataServiceObject item in dataServiceObject.Container)
						{
							var viewerLink = item as IViewerLink;
							if (viewerLink != null)
							{
								var text = viewerLink.Name;

								newTab.Text = text;

								// The pane title only follows the first tab's link name, with the
								// runtime suffix appended.
								if (tabContainer.TabControl.Tabs.Count == 1)
								{
									dockControl.Text = viewerLink.Name;
                                    dockControl.Text += ((ILayoutInfo)component).PaneTitleRuntimeSuffix;

								}
								// Only the first viewer link in the container names the tab.
								break;
							}
						}
					}

					// replace tree with appropriate user control based on passed component
					if( control != null )
					{
						control.Dock = DockStyle.Fill;
						newTab.TabPage.Controls.Add(control);
					}

				}
				catch (Exception ex)
				{
				    var error = string.Format(CultureInfo.InvariantCulture, "There was a problem adding the user interface for {0}. {1}", component.ObjectClassName, ex.Message);
				    EventLog.WriteEntry(Application.ProductName, error, EventLogEntryType.Error);
					if (ApplicationLayoutClientComponent.Trace.TraceError)
					{
						Trace.WriteLine(error);
					}
				}
			}
			else
			{
				if (ApplicationLayoutClientComponent.Trace.TraceError)
				{
					Trace.WriteLine("The object or client component does not support the required interfaces");
				}
			}

			// Null when the interfaces are unsupported, when no static view exists in edit mode,
			// or when loading failed before the control was obtained.
			return control;
		}
	}
}
