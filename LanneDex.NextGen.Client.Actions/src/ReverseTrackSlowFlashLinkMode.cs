/*
 * Defines the client configuration for a ReverseTrackSlowFlashLinkMode action on outputs; the
 * class is marked with the Outputs action filter, and the constructor narrows the choices with a
 * where clause.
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
using CrossFireAction = LanneDex.NextGen.Common.Actions;
using LanneDex.NextGen.Common.SecurityObjects;



namespace LanneDex.NextGen.Client.Actions
{
  [ActionFilter(ActionFilterTypes.Outputs)] 
	public class ReverseTrackSlowFlashLinkMode : SetPropertyActionBase, IActionConfiguration
	{
		public ReverseTrackSlowFlashLinkMode() : base()
		{
			ActionObject = new CrossFireAction.ReverseTrackSlowFlashLinkMode() { TargetType = typeof(Output).FullName, ConfigurationType = typeof(ReverseTrackSlowFlashLinkMode).FullName };
			// The arguments bind in order: ControllerClassType must equal the ISCController full
			// name exactly, not match a LIKE pattern, and Template must be 0, so template outputs
			// are not listed.
			WhereClause = "ControllerClassType = ? and Template = ?";
			this.WhereClauseArgs = new object[]{ "LanneDex.NextGen.Common.SecurityObjects.ISCController", 0};
		}
	}
}
