/*
 * Client component for iStar GC board objects that opens them for editing by default and files
 * them under the iStar hardware category. After the product base class registers its executors, it
 * drops the popup, current-tab and plain view executors and leaves everything else from the base
 * unchanged.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.NextGen.Client.ClientComponents.IStarBoardComponent
{
    [ClientComponent(typeof(LanneDex.NextGen.Common.SecurityObjects.iStarGCBoard), DefaultVerb = "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor", IconResourceName = "IStarBoard",
        CategoryLevel = "Hardware|apCAndiStar|iStarCategory")]
    public sealed class IStarGCBoardClientComponent : LanneDex.NextGen.Client.ClientComponents.ProductClientComponent
    {
        public override void RegisterExecutors()
        {
            // The base must register first; the removals that follow only take effect on entries
            // it has already added.
            base.RegisterExecutors();

            Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.PopupViewExecutor");
            Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.ViewCurrentTabExecutor");
            Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.ViewExecutor");
        }
    }
}
