using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using LanneDex.CrossFire.Client.ClientComponents.Properties;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Actions;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.ObjectDefinitions;

using Group = LanneDex.CrossFire.Common.Objects.Group;

namespace LanneDex.CrossFire.Client.ClientComponents.Event
{
	/// <summary>
	/// Event monitoring executor.
	/// </summary>
	public class EventMonitoringExecutor : ICauseListExecutor
	{
		/// <summary>
		/// Set by the ClientComponent setter; every member below dereferences it, so the setter
		/// must run before ShowOnContextMenu, Execute or CauseDescriptors.
		/// </summary>
		private IClientComponent _component;
		/// <summary>
		/// Cached by ShowOnContextMenu and reused by Execute, so Execute acts on the key that was
		/// checked when the menu was built.
		/// </summary>
		private ObjectKey _objectKey;

		/// <summary>
		/// Null until InitializeCauseListAttributes runs; this field alone marks whether the cause
		/// arrays below have been loaded.
		/// </summary>
		private string[] _causeNames;
		private string[] _propertyNames;
		private ManualActionExecutor[][] _manualActionExecutors;
		private string[][] _statePropertyNames;
		private IXFEvent _event;
		private ObjectKey[] _objectKeys;

		/// <summary>
		/// Gets all descriptors for all causes of this event.
		/// </summary>
		public virtual System.Collections.Generic.IEnumerable<CauseListDescriptor> CauseDescriptors
		{
			get
			{
				if (_causeNames == null)
				{
					InitializeCauseListAttributes();
				}

				// Every cause is reported as unavailable, because a new bool array holds only
				// false values.
				bool[] availableCauseList = new bool[this._causeNames.Length];

				// The cause arrays are read by the same index, so they must all be at least as
				// long as _causeNames or this throws IndexOutOfRangeException.
				return this._causeNames.Select((name, index) => new CauseListDescriptor(name, this._propertyNames[index], this._objectKeys[index],
					this._manualActionExecutors[index], availableCauseList[index])).ToArray();
			}
		}

		/// <summary>
		/// Gets and sets the client component.
		/// </summary>
		public IClientComponent ClientComponent
		{
			get
			{
				return this._component;
			}
			set
			{
				// The value is stored before the null check, so a rejected null still clears the
				// component and later reads return null.
				this._component = value;

				if (this._component == null)
				{
					throw new ArgumentException("ClientComponent");
				}
			}
		}
		/// <summary>
		/// Gets a display icon for a event monitoring that is displayed on a context menu. Always returns null.
		/// </summary>
		public Icon DisplayIcon
		{
			get
			{
				return null;
			}
		}
		/// <summary>
		/// Gets a display name for a common data.
		/// </summary>
		public string DisplayName
		{
			get
			{
				return (Resources.EventMonitoringExecutor);
			}
		}
		/// <summary>
		/// Gets a separator for a common data.
		/// </summary>
		public bool Separator
		{
			get
			{
				return true;
			}
		}
		/// <summary>
		/// Gets a information whether an event monitoring will be displayed on a contents menu.
		/// </summary>
		public bool ShowOnContextMenu
		{
			get
			{
				// Shown only for exactly one selected object; an empty, null or multiple selection
				// hides the command.
				if (this._component.DataObjectKeys == null || this._component.DataObjectKeys.Count != 1)
				{
					return false;
				}

				// Caching the key here lets Execute skip reading DataObjectKeys again.
				this._objectKey = (ObjectKey)ClientComponent.DataObjectKeys[0];
				// Only XFEvent itself or a direct subclass counts as an event; a deeper subclass
				// takes the final return true without the template or lookup checks.
				if (this._objectKey.ClassType == typeof(XFEvent) || this._objectKey.ClassType.BaseType == typeof(XFEvent))
				{
					// Templates cannot be monitored, so the command is hidden for them.
					if (this._objectKey.GetTagProperty<bool>("Template"))
					{
						return false;
					}


					// Hidden when the server connection cannot resolve the key to a live IXFEvent.
					IXFEvent efEvent = ClientServerConnection.Instance.FindObject(this._objectKey) as IXFEvent;
					if (efEvent == null)
					{
						return false;
					}
				}
				else if (this._objectKey.ClassType == typeof(LanneDex.CrossFire.Common.Objects.Group))
				{
					return false;
				}

				return true;
			}
		}
		/// <summary>
		/// Gets information whether an event monitoring could accept parameters.
		/// </summary>
		public bool ShowElipsis
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// Executes event monitoring.
		/// </summary>
		/// <param name="sender">Object of an sender.</param>
		/// <param name="args">Arguments including click event.</param>
		public void Execute(object sender, EventArgs args)
		{
			// The component is disposed and released after a single run, so this executor cannot
			// run again until a new ClientComponent is set.
			this.Execute(args);
			if (this._component != null)
			{
				this._component.Dispose();
			}
			this._component = null;
		}
		/// <summary>
		/// Executes the object-specific functionality. In case of event, the event monitoring is opened.
		/// </summary>
		/// <param name="args">Arguments including click event.</param>
		/// <returns>Null object.</returns>
		public object Execute(EventArgs args)
		{
			try
			{
				// Loading the cause arrays fills _event, which the fallback below needs when the
				// selected item is not an ObjectKey.
				if (this._causeNames == null)
				{
					InitializeCauseListAttributes();
				}

				if (this._objectKey == null)
				{
					this._objectKey = this.ClientComponent.DataObjectKeys[0] as ObjectKey;
				}

				// Reached only when the selected item is not an ObjectKey; the key then comes from
				// the event that InitializeCauseListAttributes loaded.
				if (this._objectKey == null)
				{
					this._objectKey = this._event.ObjectKey;
				}

				// The cast requires the first key value to be a boxed int; any other type throws
				// InvalidCastException, which the catch below does not handle.
				int id = (int)this._objectKey.Values[0];
				string name = this._objectKey.GetTagProperty<string>("Name");

				EventMonitoringForm monitoring = new EventMonitoringForm(this._causeNames, this._propertyNames, this._manualActionExecutors, this._statePropertyNames, this._objectKeys);
				monitoring.Text = name;

				// The form is owned by the first open form when one exists, so it stays above the
				// main window; with no open forms it is shown without an owner.
				Form parent = null;
				if (Application.OpenForms.Count > 0)
				{
					parent = Application.OpenForms[0];
				}

				monitoring.Show(parent);
			}
			catch (DataServiceException)
			{ }

			return null;
		}

		/// <summary>
		/// Initializes cause list attributes. Separates object key of event on array of object keys, event monitor requires it.
		/// </summary>
		private void InitializeCauseListAttributes()
		{
			// Only the first selected key is used; a selected item that is not an ObjectKey passes
			// null here.
			EventCauseListAttributes attributes = new EventCauseListAttributes(this._component.DataObjectKeys[0] as ObjectKey);
			this._manualActionExecutors = attributes.EventManualActionExecutors;
			this._statePropertyNames = attributes.EventStatePropertyNames;
			this._event = attributes.EventObject;
			this._propertyNames = attributes.EventPropertyNames;
			this._causeNames = attributes.EventCauseNames;
			this._objectKeys = attributes.EventCauseListObjectKeys;
		}
	}

	/// <summary>
	/// Event arm cause list executor.
	/// </summary>
	public class EventArmedCauseListExecutor : CauseListExecutor
	{
		/// <summary>
		/// Initializes a new instance of the EventArmedCauseListExecute class.
		/// </summary>
		public EventArmedCauseListExecutor()
			: base(ClientResources.ResourceMgr.GetStringFromResourceId("ArmedCauses"), null, false, "ArmedStatus",
			new ManualActionExecutor[] { new ArmEvent(), new DisArmEvent() }, new string[] { "ArmedStatus", "ActiveStatus" })
		{
		}

		/// <summary>
		/// Gets whether cause list will be shown on the context menu.
		/// It will return false if object key group id is 1668.
		/// </summary>
		public override bool ShowOnContextMenu
		{
			get
			{
				bool show = base.ShowOnContextMenu;
				// Only narrows the base decision, never widens it; a single reserved group
				// anywhere in the selection hides the command.
				if (base.ClientComponent.DataObjectKeys != null && show == true)
				{

					foreach (ObjectKey itemKey in base.ClientComponent.DataObjectKeys)
					{
						// Group 1668 is reserved and never offers these commands; the cast
						// requires the group's first key value to be an int.
						if (itemKey.ClassType == typeof(Group) &&
							(int)itemKey.Values[0] == 1668
							)
						{
							show = false;
							break;
						}
					}
				}

				return show;
			}
		}
	}
	/// <summary>
	/// Activate event.
	/// </summary>
	public class ActivateEvent : ManualActionExecutor
	{
		/// <summary>
		/// Initializes a new instance of the ActivateEvent class.
		/// </summary>
		public ActivateEvent()
			: base(ClientResources.ResourceMgr.GetStringFromResourceId("Activate"), null, new Common.Actions.ActivateEvent(), true)
		{
		}

		/// <summary>
		/// Gets whether cause list will be shown on the context menu.
		/// It will return false if object key group id is 1668.
		/// </summary>
		public override bool ShowOnContextMenu
		{
			get
			{
				bool show = base.ShowOnContextMenu;
				if (base.ClientComponent.DataObjectKeys != null && show == true)
				{

					foreach (ObjectKey itemKey in base.ClientComponent.DataObjectKeys)
					{
						if (itemKey.ClassType == typeof(Group) &&
							(int)itemKey.Values[0] == 1668
							)
						{
							show = false;
							break;
						}
						else if (itemKey.ContainsProperty<EventStateCode>("ArmedStatus")
								&& (EventStateCode)itemKey.Tag["ArmedStatus"] != EventStateCode.Armed)
						{
							show = false;
							break;
						}
					}
				}

				return show;
			}
		}
	}

	/// <summary>
	/// Deactivate event.
	/// </summary>
	public class DeactivateEvent : ManualActionExecutor
	{
		/// <summary>
		/// Initializes a new instance of the DeactivateEvent class.
		/// </summary>
		public DeactivateEvent()
			: base(ClientResources.ResourceMgr.GetStringFromResourceId("Deactivate"), null, new Common.Actions.DeactivateEvent(), false)
		{ }

		/// <summary>
		/// Gets whether cause list will be shown on the context menu.
		/// It will return false if object key group id is 1668.
		/// </summary>
		public override bool ShowOnContextMenu
		{
			get
			{
				bool show = base.ShowOnContextMenu;
				if (base.ClientComponent.DataObjectKeys != null && show == true)
				{
					foreach (ObjectKey itemKey in base.ClientComponent.DataObjectKeys)
					{
						if (itemKey.ClassType == typeof(Group) &&
							(int)itemKey.Values[0] == 1668
							)
						{
							show = false;
							break;
						}
						else if (itemKey.ContainsProperty<EventStateCode>("ArmedStatus")
								&& (EventStateCode)itemKey.Tag["ArmedStatus"] != EventStateCode.Armed)
						{
							show = false;
							break;
						}
					}
				}

				return show;
			}
		}
	}

	/// <summary>
	/// Arm event.
	/// </summary>
	public class ArmEvent : ManualActionExecutor
	{
		/// <summary>
		/// Initializes a new instance of the ArmEvent class.
		/// </summary>
		public ArmEvent()
			: base(ClientResources.ResourceMgr.GetStringFromResourceId("Arm"), null, new Common.Actions.ArmEvent(), true)
		{
		}

		/// <summary>
		/// Gets whether cause list will be shown on the context menu.
		/// It will return false if object key group id is 1668.
		/// </summary>
		public override bool ShowOnContextMenu
		{
			get
			{
				bool show = base.ShowOnContextMenu;
				if (base.ClientComponent.DataObjectKeys != null && show == true)
				{

					foreach (ObjectKey itemKey in base.ClientComponent.DataObjectKeys)
					{
						if (itemKey.ClassType == typeof(Group) &&
							(int)itemKey.Values[0] == 1668
							)
						{
							show = false;
							break;
						}
					}
				}

				return show;
			}
		}
	}

	/// <summary>
	/// Disarm event.
	/// </summary>
	public class DisArmEvent : ManualActionExecutor
	{
		/// <summary>
		/// Initializes a new instance of the DisArmEvent class.
		/// </summary>
		public DisArmEvent()
			: base(ClientResources.ResourceMgr.GetStringFromResourceId("Disarm"), null, new Common.Actions.DisarmEvent(), false)
		{
		}

		/// <summary>
		/// Gets whether cause list will be shown on the context menu.
		/// It will return false if object key group id is 1668.
		/// </summary>
		public override bool ShowOnContextMenu
		{
			get
			{
				bool show = base.ShowOnContextMenu;
				if (base.ClientComponent.DataObjectKeys != null && show == true)
				{

					foreach (ObjectKey itemKey in base.ClientComponent.DataObjectKeys)
					{
						if (itemKey.ClassType == typeof(Group) &&
							(int)itemKey.Values[0] == 1668
							)
						{
							show = false;
							break;
						}
					}
				}

				return show;
			}
		}
	}

	/// <summary>
	/// Ack event.
	/// </summary>
	public class AckEvent : ManualActionExecutor
	{
		/// <summary>
		/// Initializes a new instance of the AckEvent class.
		/// </summary>
		public AckEvent()
			: base(ClientResources.ResourceMgr.GetStringFromResourceId("Acknowledge"), new Common.Actions.AckEvent(), DateTime.Now, DateTime.Now, true)
		{ }

		/// <summary>
		/// Gets whether cause list will be shown on the context menu.
		/// It returns false because ack is called from object context menu.
		/// </summary>
		public override bool ShowOnContextMenu
		{
			get
			{
				return false;
			}
		}
	}

	/// <summary>
	/// Clear event.
	/// </summary>
	public class ClearEvent : ManualActionExecutor
	{
		/// <summary>
		/// Initializes a new instance of the ClearEvent class.
		/// </summary>
		public ClearEvent()
			: base(ClientResources.ResourceMgr.GetStringFromResourceId("Clear"), new Common.Actions.ClearEvent(), DateTime.Now, DateTime.Now, true)
		{ }

		/// <summary>
		/// Gets whether cause list will be shown on the context menu.
		/// It returns false because ack is called from object context menu.
		/// </summary>
		public override bool ShowOnContextMenu
		{
			get
			{
				return false;
			}
		}
	}

	/// <summary>
	/// Ack and cler event.
	/// </summary>
	public class AckAndClearEvent : ManualActionExecutor
	{
		/// <summary>
		/// Initializes a new instance of the AckAndClearEvent class.
		/// </summary>
		public AckAndClearEvent()
			: base(ClientResources.ResourceMgr.GetStringFromResourceId("AckAndClear"), new Common.Actions.AckAndClearEvent(), DateTime.Now, DateTime.Now, false)
		{ }

		/// <summary>
		/// Gets whether cause list will be shown on the context menu.
		/// It returns false because ack is called from object context menu.
		/// </summary>
		public override bool ShowOnContextMenu
		{
			get
			{
				return false;
			}
		}
	}

	/// <summary>
	/// EditPredefindeLogMessages event.
	/// </summary>
	public class AllowEditPredefindeLogMessageExecutor : IExecutor
	{
		IClientComponent _component;

		/// <summary>
		/// Gets a display name for a common data.
		/// </summary>
		public string DisplayName
		{
			get { return Resources.AllowEditPredefinedLogMessages; }
		}
		/// <summary>
		/// Gets a display icon for a event monitoring that is displayed on a context menu. Always returns null.
		/// </summary>
		public Icon DisplayIcon
		{
			get { return null; }
		}
		/// <summary>
		/// Gets a information whether an event monitoring will be displayed on a contents menu.
		/// </summary>
		public bool ShowOnContextMenu
		{
			// Never shown on the context menu, and Execute does nothing, so this type only
			// supplies the MENU_ID identifier and the display name.
			get { return false; }
		}
		/// <summary>
		/// Gets a separator for a common data.
		/// </summary>
		public bool Separator
		{
			get { return false; }
		}

		/// <summary>
		/// Gets and sets the client component.
		/// </summary>
		public IClientComponent ClientComponent
		{
			get
			{
				return this._component;
			}
			set
			{
				this._component = value;
			}
		}

		/// <summary>
		/// Executes the executor.
		/// </summary>
		/// <param name="sender">Object of an sender.</param>
		/// <param name="args">Arguments including click event.</param>
		public void Execute(object sender, EventArgs args)
		{
			Execute(args);
		}
		/// <summary>
		/// Executes the object-specific functionality. In this case nothing is done.
		/// </summary>
		/// <param name="args">Arguments including click event.</param>
		/// <returns>Null object.</returns>
		public object Execute(EventArgs args)
		{
			return null;
		}

		/// <summary>
		/// Menu Id.
		/// </summary>
		public static readonly string MENU_ID = typeof(AllowEditPredefindeLogMessageExecutor).FullName;
	}
}
