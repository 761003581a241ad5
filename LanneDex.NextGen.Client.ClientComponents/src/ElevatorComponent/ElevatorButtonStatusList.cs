/*
 * Opens a live status list of the buttons that belong to the selected elevator. ShowOnContextMenu
 * offers the command only when exactly one elevator key is selected. Execute resolves that
 * elevator, queries its non-template buttons and hands the built view to StatusListHelper for
 * display. ClientComponent must be set before either member is used.
 */
using System;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Objects;
using System.Drawing;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using ClientInterfaceLayer = LanneDex.CrossFire.Common.ClientInterfaceLayer;

namespace LanneDex.NextGen.Client.ClientComponents.ElevatorComponent
{
    public class ElevatorButtonStatusList : LanneDex.CrossFire.Client.Core.IPromptExecutor
    {
		private LanneDex.CrossFire.Client.Core.IClientComponent _component;

		#region IPromptExecutor Members

		public LanneDex.CrossFire.Client.Core.IClientComponent ClientComponent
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

		public System.Drawing.Icon DisplayIcon
		{
			get
			{
				return null;
			}
		}

		public string DisplayName
		{
			get
			{
                return Properties.Resources.ElevatorButtonList;
			}
		}

		public object Execute(EventArgs args)
		{
			// Only the first selected key is used. An empty selection, or a key that does not
			// resolve to an elevator, ends with null.
			if (_component.DataObjectKeys.Count == 0)
			{
				return null;
			}
            IElevator obj = ClientInterfaceLayer.ClientServerConnection.Instance.FindObject(_component.DataObjectKeys[0] as ObjectKey, false) as IElevator;

            if (obj == null)
            {
                return null;
            }

            SelectionColumn[] columns = new SelectionColumn[3];
            columns[0] = new SelectionColumn(typeof(Elevator), "Name");
            // The two status columns are marked live so their values follow state changes while
            // the list is open.
            columns[1] = new SelectionColumn(typeof(Elevator), "ControlledAccessStatus");
            columns[1].LiveValue = true;
            columns[2] = new SelectionColumn(typeof(Elevator), "OnlineStatus");
            columns[2].LiveValue = true;
            QueryExpression query = new QueryExpression(typeof(Button), null);
            // The query selects buttons whose Template flag is false and whose ElevatorID matches
            // the elevator's ObjectID, with the two criteria joined by And.
            query.AppendCriteria(new CriteriaExpression(CriteriaOperator.None, typeof(Button), "Template", QueryOperator.Equals, false), false);
            query.AppendCriteria(new CriteriaExpression(CriteriaOperator.And, typeof(Button), "ElevatorID", QueryOperator.Equals, obj.ObjectID), false);

            LanneDex.CrossFire.Client.ClientComponents.DynamicViews.StatusListHelper helper = new LanneDex.CrossFire.Client.ClientComponents.DynamicViews.StatusListHelper(false);
            LanneDex.CrossFire.Client.ClientComponents.DynamicViews.DynamicViewControl control = helper.BuildStatusList(typeof(Button), columns, query, false);
            // If no view is built, nothing is displayed; the method returns null in every case.
            if (control != null)
            {
                helper.DisplayStatusForm(control, typeof(LanneDex.NextGen.Common.SecurityObjects.Button).FullName);
            }
			return null;
		}

		/// <summary>
		/// This event-handler form forwards to Execute(EventArgs) and discards its result.
		/// </summary>
		public void Execute(object sender, EventArgs args)
		{
			this.Execute(args);
		}

		public bool Separator
		{
			get
			{
				return true;
			}
		}

		public bool ShowOnContextMenu
		{
			get
			{
                return (this._component.DataObjectKeys != null) && (this._component.DataObjectKeys.Count == 1) && (((ObjectKey)_component.DataObjectKeys[0]).ClassType == typeof(Elevator));
			}
		}

		public bool ShowElipsis
		{
			get
			{
				return true;
			}
		}
		#endregion
    }
}
