/*
 * Declares the client component for AssaAbloyMagCardFields objects, with the edit executor as its
 * default verb and its own icon resource. It takes the base executor registration and then removes
 * the popup, current-tab and plain view executors, which leaves editing as the way to open these
 * objects.
 */
namespace LanneDex.NextGen.Client.AssaAbloyClient;

using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.Core;
using LanneDex.NextGen.Common.AssaAbloyObjects;
using System.Windows.Forms;

[ClientComponent(typeof(AssaAbloyMagCardFields), DefaultVerb = "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor", IconResourceName = "AssaAbloyMagCardFields")]
public sealed class AssaAbloyMagCardFieldsClientComponent : PlatformClientComponent
{
	[ClientComponentEditUIAttribute]
	public Control ClientComponentEditUI => new AssaAbloyMagCardFieldsEditControl();

	public override void RegisterExecutors()
	{
		base.RegisterExecutors();
		base.Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.PopupViewExecutor");
		base.Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.ViewCurrentTabExecutor");
		base.Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.ViewExecutor");
	}
}
