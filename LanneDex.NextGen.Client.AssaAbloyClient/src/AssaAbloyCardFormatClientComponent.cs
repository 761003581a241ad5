using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.NextGen.Common.AssaAbloyObjects;
using System.Collections.Generic;
using System.Windows.Forms;

namespace LanneDex.NextGen.Client.AssaAbloyClient
{
	/// <summary>
	/// Represents the AssaAbloyCardFormat client component
	/// </summary>
  [ClientComponentAttribute(typeof(AssaAbloyCardFormat),
		DefaultVerb = "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor",
		IconResourceName = "AssaAbloyCardFormat")]
  public sealed class AssaAbloyCardFormatClientComponent : PlatformClientComponent
	{
		/// <summary>
		/// Creates the edit UI.
		/// </summary>
		[ClientComponentEditUI()]
		public Control ClientComponentEditUI
		{
			// A new edit control is built on every read of this property, so no instance is shared
			// between editors.
			get
			{
				// Create and return a new edit control.
				return new AssaAbloyCardFormatEditControl();
			}
		}

    // Overwrite the default registration to remove custom Explorer "View" behaviour
    public override void RegisterExecutors()
    {
      // The base registration must run first so the view executors exist before they are removed.
      // Only the edit executor, which is the default verb, stays reachable from the explorer.
      base.RegisterExecutors();
      base.Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.PopupViewExecutor");
      base.Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.ViewCurrentTabExecutor");
      base.Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.ViewExecutor");
    }
  } 
}
