using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using Group = LanneDex.CrossFire.Common.Objects.Group;

namespace LanneDex.CrossFire.Client.ClientComponents.Event
{
	/// <summary>
	/// Toggle event executor.
	/// </summary>
	public class ToggleEvent : ManualActionExecutor
	{
		/// <summary>
		/// Initializes a new instance of the ToggleEvent class.
		/// </summary>
		public ToggleEvent()
			: base(ClientResources.ResourceMgr.GetStringFromResourceId("Toggle"), null, new Common.Actions.ToggleEvent(), false)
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
						// Only group 1668 is excluded here; other groups still show Toggle unless
						// the armed status check below hides it.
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
}
