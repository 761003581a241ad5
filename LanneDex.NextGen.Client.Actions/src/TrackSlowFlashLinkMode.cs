/*
 * Defines the client configuration for a TrackSlowFlashLinkMode action on outputs; it carries the
 * Outputs action filter, and the constructor narrows the offered outputs with a where clause.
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
	[ActionFilter(ActionFilterTypes.Outputs)] 
	public class TrackSlowFlashLinkMode : SetPropertyActionBase, IActionConfiguration
	{
		public TrackSlowFlashLinkMode(): base()
		{
			ActionObject = new NextGenAction.TrackSlowFlashLinkMode() { TargetType = typeof(Output).FullName, ConfigurationType = typeof(TrackSlowFlashLinkMode).FullName };
			// The arguments fill the two placeholders in order: ControllerClassType must equal the
			// ISCController full name exactly, and Template must be 0, so template outputs are
			// never offered.
			WhereClause = "ControllerClassType = ? and Template = ?";
			this.WhereClauseArgs = new object[] { "LanneDex.NextGen.Common.SecurityObjects.ISCController", 0 };
		}
	}
}
