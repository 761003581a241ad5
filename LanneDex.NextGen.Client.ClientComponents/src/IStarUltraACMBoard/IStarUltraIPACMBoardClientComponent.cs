/*
 * Client component for the iStarUltraIPACMBoard security object, with editing as its default verb
 * and no tracing. After the base executors are registered, the three view commands are removed.
 * Four commands are added: maintenance mode on, maintenance mode off, resetting the IP-ACM board
 * and upgrading the board. The edit property returns a new IStarUltraIPACMBoardEditControl.
 */
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.Core;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.NextGen.Client.ClientComponents.IStarUltraACMBoardComponent;

namespace LanneDex.NextGen.Client.ClientComponents.IStarUltraACMBoard
{
    [ClientComponent(typeof(iStarUltraIPACMBoard), DefaultVerb = "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor", IconResourceName = "iStarUltraIP_ACMboard", CategoryLevel = "Hardware|apCAndiStar|iStarCategory")]
    public sealed class IStarUltraIPACMBoardClientComponent : ProductClientComponent
    {
        #region Constructor

        public IStarUltraIPACMBoardClientComponent()
        {
            
        }

        #endregion

        #region IClientComponent Members

        /// <summary>
        /// The base registration must run first, because the removals and additions below act on
        /// the table it fills.
        /// </summary>
        public override void RegisterExecutors()
        {
            base.RegisterExecutors();

            base.Executors.Remove(typeof(PopupViewExecutor).ToString());
            base.Executors.Remove(typeof(ViewCurrentTabExecutor).ToString());
            base.Executors.Remove(typeof(ViewExecutor).ToString());
            base.Executors.Add(typeof(MaintenanceModeOnExecutor).FullName, new MaintenanceModeOnExecutor());
            base.Executors.Add(typeof(MaintenanceModeOffExecutor).FullName, new MaintenanceModeOffExecutor());
            // ResetIPACMExecutor shows on the context menu only under the conditions in its own
            // property. UpgradeBoardExecutor is registered but never shows there.
            base.Executors.Add(typeof(ResetIPACMExecutor).FullName, new ResetIPACMExecutor());
            base.Executors.Add(typeof(UpgradeBoardExecutor).FullName, new UpgradeBoardExecutor());
        }

        #endregion

        #region ClientComponentUI
        /// <summary>
        /// Builds a new control on every read.
        /// </summary>
        [ClientComponentEditUI]
        public System.Windows.Forms.Control ClientComponentEditUI
        {
            get { return new IStarUltraIPACMBoardEditControl(); }
        }
        #endregion
    }
}
