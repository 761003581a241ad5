#region PrecompiledHeader
using System;
using System.Drawing;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.CrossFire.Common.Core;
using LanneDex.NextGen.Client.ClientComponents.Properties;
#endregion

namespace LanneDex.NextGen.Client.ClientComponents.VisitorManagement
{
    /// <summary>
    /// Executor for visitors check in.
    /// </summary>
    public class CheckVisitorsInExecutor : IExecutor
    {
        private IClientComponent _component;

        /// <summary>
        /// Implementation of ClientComponent interface from IExecutor.
        /// </summary>
        public IClientComponent ClientComponent
        {
            get { return _component; }
            set { _component = value; }
        }

        /// <summary>
        /// Get display icon of check in visitors verb object.
        /// </summary>
        public Icon DisplayIcon
        {
            get { return null; }
        }

        /// <summary>
        /// Get display name of check in visitors verb object.
        /// </summary>
        public string DisplayName
        {
            get
            {
                return Resources.CheckInVisitorsVerb;
            }
        }

        /// <summary>
        /// Open process visitors check in form.
        /// </summary>
        /// <param name="args">Event arguments.</param>
        /// <returns>Return null.</returns>
        public object Execute(EventArgs args)
        {
            Cursor originalCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            // Assumes exactly one key that is an ObjectKey, which ShowOnContextMenu checks before
            // the verb is offered; a direct call with no selection throws.
            VisitCheckInOutForm frm = new VisitCheckInOutForm(
                (ObjectKey)ClientComponent.DataObjectKeys[0], CheckInOutType.CheckIn,
                Resources.CheckInFormTitle,true);
            // The cursor goes back to normal before Show, because Show returns at once and the
            // form loads without a wait cursor.
            if (frm != null)
            {
                Cursor.Current = originalCursor;
                // The first open form, taken as the main window, owns the form, so it stays above
                // that window; it is shown modeless.
                frm.Show(Application.OpenForms[0]);
            }
            else
            {
                Cursor.Current = originalCursor;
            }

            return null;
        }

        /// <summary>
        /// Execute process visitors check in form.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="args">Event arguments.</param>
        public void Execute(System.Object sender, EventArgs args)
        {
            this.Execute(args);
        }

        /// <summary>
        /// Get `check in visitor` executor's separator.
        /// </summary>
        public bool Separator
        {
            // True puts a separator by this verb in the context menu; the check out verb returns
            // false.
            get { return true; }
        }

        /// <summary>
        /// Get value to show execut or not on context menu.
        /// </summary>
        public bool ShowOnContextMenu
        {
            get
            {
                // The verb applies to one visit only, and is hidden when none or several are
                // selected.
                if (1 != ClientComponent.DataObjectKeys.Count)
                    return false;

                ObjectKey key = ClientComponent.DataObjectKeys[0] as ObjectKey;
                if (null == key)
                    return false;

                // Matches visitors still to arrive: never checked in, or last checked out after
                // their last check in. The check out query uses the opposite condition, so a
                // visitor satisfies at most one of the two.
                IDataServiceCollection col = ClientServerConnection.Instance.FindCollection(
                    typeof(VisitVisitorPair),
                    "VisitID = ? and (CheckInTime is null or (CheckOutTime is not null and CheckInTime < CheckOutTime))",
                    new object[] { key.Values[0] }, null, CollectionOptions.ReadOnly) as IDataServiceCollection;
                if (null == col)
                    return false;

                // The collection is disposed after counting so the read-only query does not keep
                // its resources.
                using (col)
                {
                    return 0 < col.Count;
                }
            }
        }
    }
}
