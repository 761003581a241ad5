/*
 * Defines the client configuration for a MomentaryFastFlashOutput action on outputs; the
 * constructor builds the action object and a where clause that narrows the output list.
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
	public class MomentaryFastFlashOutput : SetPropertyActionBase, IActionConfiguration
	{
		public MomentaryFastFlashOutput() : base()
		{
			ActionObject = new NextGenAction.MomentaryFastFlashOutput() { TargetType = typeof(Output).FullName, ConfigurationType = typeof(MomentaryFastFlashOutput).FullName };
			// The two ? placeholders take the arguments in order. The LIKE pattern matches any
			// ControllerClassType containing P2000 anywhere, and Template = 0 keeps only
			// non-template outputs.
			WhereClause = "ControllerClassType like ? and Template = ?";
			this.WhereClauseArgs = new object[] { "%P2000%", 0 };
		}
	}
}
