using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using Group = LanneDex.CrossFire.Common.Objects.Group;

namespace LanneDex.CrossFire.Client.ClientComponents.Event
{
	/// <summary>
	/// Pulse event executor.
	/// </summary>
	public class PulseEvent : ManualActionExecutor
	{
		/// <summary>
		/// Initializes a new instance of the PulseEvent class.
		/// </summary>
		public PulseEvent()
			: base(ClientResources.ResourceMgr.GetStringFromResourceId("Pulse"), new LanneDex.CrossFire.Common.Actions.PulseEvent(), System.DateTime.Now, System.DateTime.Now, false)
		{ }

		/// <summary>
		/// Gets whether cause list will be shown on the context menu.
		/// It will return false if any object key is a group.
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
						// Unlike the other commands, every group hides Pulse, not only group 1668.
						if (itemKey.ClassType == typeof(Group))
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
