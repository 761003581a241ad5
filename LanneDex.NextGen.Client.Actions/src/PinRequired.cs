/*
 * Defines the client configuration for a PinRequired action whose target is the Reader type; the
 * constructor only builds that action object.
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
	public class PinRequired : SetPropertyActionBase, IActionConfiguration
	{
		public PinRequired() : base()
		{
			// Type values are full-name strings. No WhereClause or arguments are set here, unlike
			// the output actions.
			ActionObject = new NextGenAction.PinRequired() { TargetType = typeof(Reader).FullName, ConfigurationType = typeof(EnablePin).FullName };
		}
	}
}
