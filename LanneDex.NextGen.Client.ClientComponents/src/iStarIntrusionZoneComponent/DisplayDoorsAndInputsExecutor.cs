/*
 * Opens a modeless window for one selected intrusion zone, with its doors in one pane and its
 * monitored and controlled inputs in the other. ShowOnContextMenu allows the item only when
 * exactly one non-template key is selected, and it caches that key in _objectKey. Execute reuses
 * the cached key, or falls back to the first key. It fetches the door and input collections by
 * zone ID, builds a DynamicViewControl for each, and places them in a DisplayDoorsAndInputsForm.
 * The Execute(sender, args) overload disposes and clears the component after showing the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.ClientComponents;
using LanneDex.CrossFire.Client.ClientComponents.DynamicViews;
using LanneDex.NextGen.Client.ClientComponents.Properties;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using CCUREIDCommons;

namespace LanneDex.NextGen.Client.ClientComponents.iStarIntrusionZoneComponent
{
	/// <summary>
	/// This class handles executing the Intrusion Zones "Display Doors and Inputs..." action
	/// </summary>
	public class DisplayDoorsAndInputsExecutor : IExecutor
	{
		private IClientComponent _component;
		/// <summary>
		/// Set as a side effect of reading ShowOnContextMenu, and read by Execute so both use the
		/// same key.
		/// </summary>
		private ObjectKey _objectKey;

		/// <summary>
		/// <see cref="IClientComponent"/>
		/// </summary>
		public IClientComponent ClientComponent
		{
			get
			{
				return this._component;
			}
			set
			{
				// The field is assigned before the null check, so a null value leaves _component
				// null and then throws.
				this._component = value;

				if (this._component == null)
					throw new ArgumentException("ClientComponent");
			}
		}

		/// <summary>
		/// <see cref="IExecutor"/>
		/// </summary>
		public Icon DisplayIcon
		{
			get 
			{
				return null;
			}
		}

		/// <summary>
		/// <see cref="IExecutor"/>
		/// </summary>
		public string DisplayName
		{
			get
			{
				return Resources.DisplayDoorsAndInputsExecutor;
			}
		}

		/// <summary>
		/// <see cref="IExecutor"/>
		/// </summary>
		public bool Separator
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// <see cref="IExecutor"/>
		/// </summary>
		public bool ShowOnContextMenu
		{
			get
			{
				// Null, empty and multi-item selections all hide the item: the view describes
				// exactly one zone.
				if (_component.DataObjectKeys == null || _component.DataObjectKeys.Count != 1)
					return false;

				_objectKey = (ObjectKey)ClientComponent.DataObjectKeys[0];
				// BaseType matches IntrusionZone and its direct subclasses only. A deeper subclass
				// falls through to the final true without the template check.
				if (_objectKey.ClassType == typeof(IntrusionZone) ||
						_objectKey.ClassType.BaseType == typeof(IntrusionZone))
				{
					// Template zones are hidden. Non-template zones and any type other than Group
					// reach the final true.
					if (_objectKey.GetTagProperty<bool>("Template"))
						return false;
				}
				else if (_objectKey.ClassType == typeof(Group))
					return false;

				return true;
			}
		}

		/// <summary>
		/// <see cref="IExecutor"/>
		/// </summary>
		public bool ShowElipsis
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// <see cref="IExecutor"/>
		/// </summary>
		public void Execute(object sender, EventArgs args)
		{
			// After the form is shown, the component is disposed and cleared, so a new
			// ClientComponent must be assigned before this executor is used again.
			this.Execute(args);
			if (this._component != null)
			{
				this._component.Dispose();
			}
			this._component = null;
		}

		/// <summary>
		/// <see cref="IExecutor"/>
		/// </summary>
		public object Execute(EventArgs args)
		{
			try
			{
				// Covers a call made without reading ShowOnContextMenu first.
				if (_objectKey == null)
					_objectKey = (ObjectKey)_component.DataObjectKeys[0];

				if (_objectKey != null)
				{

					// The first key value is cast straight to int and used as the zone ID for both
					// collection queries.
					int intrusionZoneID = (int)_objectKey.Values[0]; // currently selected intrusion zone
					string intrusionZoneName = _objectKey.GetTagProperty<string>("Name"); // name of that intrusion zone
					
					IDataServiceCollection doorCollection = IntrusionZoneUtilities.GetDoorCollection(intrusionZoneID);
					
					// Stays 0 when the zone object cannot be found, and is passed on that way to
					// the input query and the form.
					int controllerID = 0; //this value allows the display doors form to use appropriate input filter
                    IntrusionZone z = ClientServerConnection.Instance.FindObject(_objectKey) as IntrusionZone;
					if (z != null)
					    controllerID = z.ControllerID;
					IDataServiceCollection inputCollection = IntrusionZoneUtilities.GetMonitoredAndControlledInputCollection(intrusionZoneID, controllerID); // data service collection for inputs in intrusion zone
                    
					DynamicViewControl doorsAndInputsView = null;
                        // The input view goes into Panel2 and the door view goes into Panel1
                        // below.
                        doorsAndInputsView = SetUpInputDynamicView(inputCollection);    // Setup the dynamic view for inputs
					
					DynamicViewControl doorView = SetUpDoorDynamicView(doorCollection);	

					DisplayDoorsAndInputsForm displayDoorAndInputForm = new DisplayDoorsAndInputsForm();
					// The form opens at 800×600 and can shrink to 50×50.
					displayDoorAndInputForm.Size = new Size(800, 600);
					displayDoorAndInputForm.MinimumSize = new Size(50, 50);					
					displayDoorAndInputForm.Panel1.Controls.Add(doorView);
					displayDoorAndInputForm.Panel2.Controls.Add(doorsAndInputsView);
					// With FixedPanel.None, resizing the form scales both panes instead of keeping
					// one at a fixed size.
					displayDoorAndInputForm.ControlSplitContainer.FixedPanel = FixedPanel.None;					
					displayDoorAndInputForm.Text = string.Format(Resources.DoorsAndInputFormTitle, intrusionZoneName);

					displayDoorAndInputForm.IntrusionZoneID = intrusionZoneID;
					displayDoorAndInputForm.ControllerID = controllerID;

					// A component for iStarIntrusionZone is fetched only to borrow its icon, and
					// it is disposed right after. Without an icon, the form keeps its default.
					IClientComponent iconComponent = ClientComponentsManager.GetComponent(typeof(iStarIntrusionZone), false);
					if (iconComponent != null)
					{
						Icon icon = iconComponent.DisplayIcon;
						if (icon != null)
							displayDoorAndInputForm.Icon = icon;

						iconComponent.Dispose();
					}

					// The parameter for show is to ensure that the dialog box belongs to the main form
					Form mainForm = null;
					// The first open form becomes the owner. With no open forms, Show gets null
					// and the window has no owner.
					if (Application.OpenForms.Count > 0)
						mainForm = Application.OpenForms[0];
					// Show is modeless, so Execute returns null without waiting for the form to
					// close.
					displayDoorAndInputForm.Show(mainForm);
				}
			}
			catch (DataServiceException)
			{}

			// A DataServiceException from either query or the lookup is swallowed: no form appears
			// and null is returned.
			return null;
		}

		/// <summary>
		/// Sets up the dynamic view for inputs
		/// </summary>
		/// <returns>a DynamicViewControl object with filtered inputs in it based on intrusion zone</returns>
		private DynamicViewControl SetUpInputDynamicView(IDataServiceCollection collection)
		{
            // If CreateObject does not yield a DynamicView, the column setup is skipped and the
            // control is still built, with a null DataObject.
            DynamicView view = ClientServerConnection.Instance.CreateObject(typeof(DynamicView)) as DynamicView;

            if (view != null)
            {
                view.ViewObjectType = typeof(iStarInput).FullName;
                List<SelectionColumn> columns = new List<SelectionColumn>();
                SelectionColumn column;

                column = new SelectionColumn(typeof(iStarInput), "Name");
                // The widths are 330, 80 and 80, and the last column has no width set. The door
                // view uses 350 and 150 for its first two columns.
                column.Width = 330;
                columns.Add(column);

				column = new SelectionColumn(typeof(iStarInput), "ActiveStatus");
				column.Width = 80;
				columns.Add(column);

				column = new SelectionColumn(typeof(iStarInput), "SupervisionStatus");
				column.Width = 80;
				columns.Add(column);

				column = new SelectionColumn(typeof(iStarInput), "InputIntrusionZoneStatus");
				columns.Add(column);

                view.SelectionColumns = columns.ToArray();

            
            }

            // Toolbar: print, filter and view are on, while refresh, group-by, card view and
            // recalled queries are off. The door view below uses the same settings.
            DynamicViewControl dynamicViewControl = new DynamicViewControl();
            dynamicViewControl.SubstituteDefaultView = false; // don't bring in the default view

            dynamicViewControl.Dock = DockStyle.Fill;
            dynamicViewControl.AutoSize = true;
			dynamicViewControl.EnablePrintButton = true;
			dynamicViewControl.EnableRefreshButton = false;
            dynamicViewControl.EnableFilterByButton = true;
            dynamicViewControl.EnableViewButton = true;
            dynamicViewControl.EnableGroupByButton = false;
            dynamicViewControl.EnableCardViewButton = false;
            dynamicViewControl.EnableRecallQueryButton = false;
            dynamicViewControl.DataObject = view;
            dynamicViewControl.Name = "Intrusion Zone's Inputs";
            // Rows come from the collection passed in, which is already limited to the zone, so no
            // query is built here.
            dynamicViewControl.DataCollection = collection;

			return dynamicViewControl;
		}

		/// <summary>
		/// Sets up the dynamic view for doors
		/// </summary>
		/// <returns>a DynamicViewControl object with filtered doors in it based on intrusion zone</returns>
		private DynamicViewControl SetUpDoorDynamicView(IDataServiceCollection collection)
		{
            // Same pattern as the input view, but with iStarDoor as the row type and three
            // columns.
            DynamicView view = ClientServerConnection.Instance.CreateObject(typeof(DynamicView)) as DynamicView;

            if (view != null)
            {
                view.ViewObjectType = typeof(iStarDoor).FullName;
                List<SelectionColumn> columns = new List<SelectionColumn>();
                SelectionColumn column;

                column = new SelectionColumn(typeof(iStarDoor), "Name");
                column.Width = 350;
                columns.Add(column);

				column = new SelectionColumn(typeof(iStarDoor), "OpenStatus");
				column.Width = 150;
                columns.Add(column);

				column = new SelectionColumn(typeof(iStarDoor), "DoorIntrusionZoneStatus");
	            columns.Add(column);

                view.SelectionColumns = columns.ToArray();


            }
             DynamicViewControl dynamicViewControl = new DynamicViewControl();
            dynamicViewControl.SubstituteDefaultView = false; // don't bring in the default view

            dynamicViewControl.Dock = DockStyle.Fill;
            dynamicViewControl.AutoSize = true;
			dynamicViewControl.EnablePrintButton = true;
			dynamicViewControl.EnableRefreshButton = false;
            dynamicViewControl.EnableFilterByButton = true;
            dynamicViewControl.EnableViewButton = true;
            dynamicViewControl.EnableGroupByButton = false;
            dynamicViewControl.EnableCardViewButton = false;
            dynamicViewControl.EnableRecallQueryButton = false;
            dynamicViewControl.DataObject = view;
            dynamicViewControl.Name = "Intrusion Zone's Doors";
            dynamicViewControl.DataCollection = collection;

			return dynamicViewControl;
		}
	}
}
