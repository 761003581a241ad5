/*
 * Defines the client configuration for a DoorEntranceReaderDisabled action aimed at the ISCDoor
 * type; the constructor only builds that action object.
 */
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.Actions;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer;
using System.Windows.Forms;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Common.Shared;

using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Client.Actions;
using NextGenAction = LanneDex.NextGen.Common.Actions; 
using LanneDex.NextGen.Common.SecurityObjects;



namespace LanneDex.NextGen.Client.Actions
{
  /// <summary>
  /// Carries the Outputs action filter attribute, although its TargetType is ISCDoor rather than
  /// Output.
  /// </summary>
  [ActionFilter(ActionFilterTypes.Outputs)]
  public class DoorEntranceReaderDisabled : SetPropertyActionBase, IActionConfiguration
	{
		public DoorEntranceReaderDisabled() : base()
		{
			// No WhereClause is set, so this class does not narrow the door list itself.
			ActionObject = new NextGenAction.DoorEntranceReaderDisabled() { TargetType = typeof(ISCDoor).FullName, ConfigurationType = typeof(DoorEntranceReaderDisabled).FullName };
		}
	}
}
