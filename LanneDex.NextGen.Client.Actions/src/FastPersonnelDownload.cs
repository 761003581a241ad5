/*
 * Builds the shared fast personnel download action for iStarController targets in its constructor.
 */
using LanneDex.CrossFire.Client.Actions;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.NextGen.Common.SecurityObjects;
using NextGenAction = LanneDex.NextGen.Common.Actions;

namespace LanneDex.NextGen.Client.Actions
{
    /// <summary>
    /// Starts a fast personnel download to an iStarController target.
    /// </summary>
    public class FastPersonnelDownload : SetPropertyActionBase, IActionConfiguration
    {
        public FastPersonnelDownload() : base()
        {
            // The alias picks the common action class, since the bare name here means this client
            // class; both type names are stored as full-name strings.
            ActionObject = new NextGenAction.FastPersonnelDownload() { TargetType = typeof(iStarController).FullName, ConfigurationType = typeof(FastPersonnelDownload).FullName };
        }
    }
}
