using LanneDex.CrossFire.Client.ClientComponents.Properties;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using Group = LanneDex.CrossFire.Common.Objects.Group;

namespace LanneDex.CrossFire.Client.ClientComponents.Event
{
	/// <summary>
	/// Latch event.
	/// </summary>
	public class LatchEvent : ManualActionExecutor
	{
		/// <summary>
		/// Initializes a new instance of the LatchEvent class.
		/// </summary>
		public LatchEvent()
			: base(ClientResources.ResourceMgr.GetStringFromResourceId("Latch"), null, new Common.Actions.LatchEvent(), true)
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
						// Group 1668 is reserved and always hides latching.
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
	/// Unlatch event.
	/// </summary>
	public class UnlatchEvent : ManualActionExecutor
	{
		/// <summary>
		/// Initializes a new instance of the UnlatchEvent class.
		/// </summary>
		public UnlatchEvent()
			: base(ClientResources.ResourceMgr.GetStringFromResourceId("Unlatch"), null, new Common.Actions.UnlatchEvent(), false)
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
						// Checked first, so an event whose LatchEvent tag is false hides Unlatch
						// even when it is not in a group. Keys without the tag pass this check.
						if (itemKey.ContainsProperty<bool>("LatchEvent") && !(bool)itemKey.Tag["LatchEvent"])
						{
							show = false;
							break;
						}
						else if (itemKey.ClassType == typeof(Group) && (int)itemKey.Values[0] == 1668)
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

		public override object Execute(System.EventArgs args)
		{
			return base.Execute (args);
		}
	}
}
