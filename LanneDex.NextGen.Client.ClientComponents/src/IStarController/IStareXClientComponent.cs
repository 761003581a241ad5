using LanneDex.CrossFire.Client.Core;
using LanneDex.NextGen.Client.ClientComponents;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;
using System.Windows.Forms;

namespace LanneDex.NextGen.Client.ClientComponents.IStarController
{
    /// <summary>
    /// Main component which contains hardware related settings and validation methods for iStarReX and Edge(2500) boards.
    /// </summary>
    [ClientComponent(typeof(iStareXController), IconResourceName = "IStar", ImageResourceName = "panelMapsDefault", CategoryLevel = "Hardware|apCAndiStar|iStarCategory")]
    [PrivilegeClientComponent(false)]
    public class IStareXClientComponent : IStarClientComponent
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="IStareXClientComponent"/> class. 
        /// </summary>
        public IStareXClientComponent()
        {
            ObjectClass = typeof(iStarController);

            // The encrypted board type is the only value that differs from the edge component; the
            // non-encrypted type is the same in both.
            encryptedBoardType = ControllerTypes.iStarReXplus;

            nonEncryptedBoardType = ControllerTypes.iStar;
        }

        /// <summary>
        /// Gets the edit control for this client component.
        /// </summary>
        /// <value>The edit user interface.</value>
        [ClientComponentEditUI]
        public override Control ClientComponentEditUI
        {
            get
            {
                // The cluster check comes first, so a controller that cannot join its cluster gets
                // no edit control and its board type is never set.
                if (!CanAddControllerToCluster())
                {
                    return null;
                }
                // This runs only after the cluster check passes, and before the edit control is
                // built.
                SetNewControllerType();

                // The same edit control serves this component and the edge component.
                return new iSTAReXEdgeEditControl();
            }
        }
    }
}
