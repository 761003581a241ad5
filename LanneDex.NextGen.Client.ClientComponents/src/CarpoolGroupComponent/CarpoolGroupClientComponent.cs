using System;
using LanneDex.CrossFire.Client.ClientComponents.Groups;
using LanneDex.CrossFire.Client.Core;
using NGC = LanneDex.NextGen.Common.SecurityObjects;
using NGCObjDef = LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.Actions;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.Actions;
using LanneDex.CrossFire.Common.Core;

namespace LanneDex.NextGen.Client.ClientComponents.CarpoolGroupComponent
{
	[ClientComponent(typeof(NGC.CarpoolGroup), DefaultVerb = EditExecutor.MenuID, IconResourceName = @"Group", CategoryLevel = "AreasAndZones")]
	public class CarpoolGroupClientComponent : ProductClientComponent
	{
		/// <summary>
		/// The groups component supplies all of the standard group menu actions for carpool groups.
		/// </summary>
		private GroupsClientComponent _groupsClientComponent;

		public CarpoolGroupClientComponent()
			{
			_groupsClientComponent = new GroupsClientComponent();
		}
		/// <summary>
		/// Register the executors to the client component. 
		/// 
		/// This method is called by the client component creator to
		/// ensure that the executors will be available to the verb creator.
		/// 
		/// The executor creator enables the verbs with executors to
		/// create the verbs automatically.
		/// 
		/// The executors of the groups client component are reused here.
		/// 
		/// </summary>
		public override void RegisterExecutors()
		{
			// The groups component must register its executors before its table is copied,
			// otherwise nothing is copied.
			_groupsClientComponent.RegisterExecutors();
			foreach (object key in _groupsClientComponent.Executors.Keys)
				{
				// Add throws if this table already holds any of the copied keys.
				this.Executors.Add(key, _groupsClientComponent.Executors[key]);
			}

			// The Grace action is keyed by its type's full name, so it cannot collide with the
			// copied menu IDs.
			this.Executors.Add(typeof(GraceCarpoolGroup).FullName, new GraceCarpoolGroup());
			}				
		[ClientComponentEditUI]public System.Windows.Forms.Control ClientComponentEditUI
		{
			get { return new CarpoolGroupEditControl(); }
		}
	}

	public class GraceCarpoolGroup : ManualActionExecutor
	{
		/// <summary>
		/// A manual action that runs the GraceCarpoolGroup common action on the selected carpool
		/// groups.
		/// </summary>
		public GraceCarpoolGroup():base(Properties.Resources.GraceCarpoolGroup, null, new LanneDex.NextGen.Common.Actions.GraceCarpoolGroup(), true)
			{
			}

		public override bool ShowOnContextMenu
		{
			get
			{
				// The action appears only for a selection of 1 to 100 groups, so an empty
				// selection or a selection of 101 or more hides it.
				if (ClientComponent.DataObjectKeys != null && ClientComponent.DataObjectKeys.Count > 0 && ClientComponent.DataObjectKeys.Count <= 100)
				{
					return true;
				}
				else
				{
					return false;
				}
			}
		}
	}
}
