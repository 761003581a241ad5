/*
 * Client component for the iStarUltraACMBoard security object, with editing as its default verb
 * and the IStarBoard icon. RegisterExecutors takes the base command table, removes three view
 * commands and adds the maintenance-mode on and off commands. The edit property returns a new
 * IStarUltraACMBoardEditControl. There is no tracing.
 */
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.Core;
using LanneDex.NextGen.Common.SecurityObjects;
using System.Windows.Forms;

namespace LanneDex.NextGen.Client.ClientComponents.IStarUltraACMBoardComponent
{
    [ClientComponent(typeof(iStarUltraACMBoard), DefaultVerb = "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor", IconResourceName = "IStarBoard", CategoryLevel = "Hardware|apCAndiStar|iStarCategory")]
    public sealed class IStarUltraACMBoardClientComponent : ProductClientComponent
    {
        #region Constructor

        public IStarUltraACMBoardClientComponent()
        {
        }

        #endregion

        #region IClientComponent Members

        /// <summary>
        /// The base call has to come first, because it fills Executors before the removals and
        /// additions run.
        /// </summary>
        public override void RegisterExecutors()
        {
            base.RegisterExecutors();

            // Type.ToString() yields the same text as FullName for these types, so the two key
            // styles match.
            base.Executors.Remove(typeof(PopupViewExecutor).ToString());
            base.Executors.Remove(typeof(ViewCurrentTabExecutor).ToString());
            base.Executors.Remove(typeof(ViewExecutor).ToString());
            base.Executors.Add(typeof(MaintenanceModeOnExecutor).FullName, new MaintenanceModeOnExecutor());
            base.Executors.Add(typeof(MaintenanceModeOffExecutor).FullName, new MaintenanceModeOffExecutor());
        }

        #endregion

        #region ClientComponentUI
        /// <summary>
        /// Each read creates a fresh control.
        /// </summary>
        [ClientComponentEditUI]
        public Control ClientComponentEditUI
        {
            get { return new IStarUltraACMBoardEditControl(); }
        }
        #endregion
    }
}
