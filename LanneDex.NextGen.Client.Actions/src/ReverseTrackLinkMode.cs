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
  /// controllers. It uses an exact type match, unlike the LIKE patterns used by the flash actions.
  /// </summary>
  [ActionFilter(ActionFilterTypes.Outputs)] 
	public class ReverseTrackLinkMode : SetPropertyActionBase, IActionConfiguration
	{
		public ReverseTrackLinkMode() : base()
		{
			ActionObject = new CrossFireAction.ReverseTrackLinkMode() { TargetType = typeof(Output).FullName, ConfigurationType = typeof(ReverseTrackLinkMode).FullName };
			WhereClause = "ControllerClassType = ? and Template = ?";
			// The 0 binds to Template, so only non-template outputs are listed.
			this.WhereClauseArgs = new object[]{ "LanneDex.NextGen.Common.SecurityObjects.ISCController", 0};
		}
	}
}
