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
using CrossFireAction = LanneDex.NextGen.Common.Actions;
using LanneDex.NextGen.Common.SecurityObjects;



namespace LanneDex.NextGen.Client.Actions
{
  /// <summary>
  /// Reverse track-link output action, limited to non-template outputs on ISCController
  /// controllers that are not owned by a Button or an ISCDoor, as for the track-link action. It uses
  /// an exact type match, unlike the LIKE patterns used by the flash actions.
  /// </summary>
  [ActionFilter(ActionFilterTypes.Outputs)] 
	public class ReverseTrackLinkMode : SetPropertyActionBase, IActionConfiguration
	{
		public ReverseTrackLinkMode() : base()
		{
			ActionObject = new CrossFireAction.ReverseTrackLinkMode() { TargetType = typeof(Output).FullName, ConfigurationType = typeof(ReverseTrackLinkMode).FullName };
			WhereClause = "ControllerClassType = ? and Template = ? AND (NOT ((OwnerID > 0 AND OwnerClassType = ?) OR (OwnerID > 0 AND OwnerClassType = ?)))";
			// The 0 binds to Template, so only non-template outputs are listed; door and button outputs are left out.
			this.WhereClauseArgs = new object[]{ "LanneDex.NextGen.Common.SecurityObjects.ISCController", 0, "LanneDex.NextGen.Common.SecurityObjects.Button", "LanneDex.NextGen.Common.SecurityObjects.ISCDoor"};
		}
	}
}
