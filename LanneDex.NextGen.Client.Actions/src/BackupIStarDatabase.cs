/*
 * Builds the shared backup action for iStarController targets, set up once in the constructor.
 */
using LanneDex.CrossFire.Client.Actions;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.NextGen.Common.SecurityObjects;
using NextGenAction = LanneDex.NextGen.Common.Actions;

namespace LanneDex.NextGen.Client.Actions
{
    /// <summary>
    /// Backs up the database of an iStarController target.
    /// </summary>
    public class BackupIStarDatabase : SetPropertyActionBase, IActionConfiguration
    {
        public BackupIStarDatabase() : base()
        {
            // The alias picks the common action class, since the bare name here means this client
            // class; both type names are stored as full-name strings.
            ActionObject = new NextGenAction.BackupIStarDatabase() { TargetType = typeof(iStarController).FullName, ConfigurationType = typeof(BackupIStarDatabase).FullName };
        }
    }
}
