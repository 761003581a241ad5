/*
 * Defines the client configuration for a SlowFlashOutput action on outputs; the constructor builds
 * the action object and a where clause that limits which outputs are offered.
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
	public class SlowFlashOutput : SetPropertyActionBase, IActionConfiguration
	{
		public SlowFlashOutput() : base()
		{
			ActionObject = new NextGenAction.SlowFlashOutput() { TargetType = typeof(Output).FullName, ConfigurationType = typeof(SlowFlashOutput).FullName };
			// Placeholders take the arguments in order. With % on both sides, any
			// ControllerClassType that contains P2000 matches, and Template must equal 0, so
			// template outputs are excluded.
			WhereClause = "ControllerClassType like ? and Template = ?";
			this.WhereClauseArgs = new object[] { "%P2000%", 0 };
		}
	}
}
