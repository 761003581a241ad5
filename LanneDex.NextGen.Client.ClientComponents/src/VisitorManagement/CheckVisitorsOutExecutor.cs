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
    /// Executor for visitors check out.
    /// </summary>
    public class CheckVisitorsOutExecutor : IExecutor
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
        /// Get display icon of check out visitors verb object.
        /// </summary>
        public Icon DisplayIcon
        {
            get { return null; }
        }

        /// <summary>
        /// Get display name of check out visitors verb object.
        /// </summary>
        public string DisplayName
        {
            get
            {
                return Resources.CheckOutVisitorsVerb;
            }
        }

        /// <summary>
        /// Open process visitors check out form.
        /// </summary>
        /// <param name="args">Event arguments.</param>
        /// <returns>Return null.</returns>
        public object Execute(EventArgs args)
        {
            Cursor originalCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            // As for check in, this assumes a single ObjectKey selection checked by
            // ShowOnContextMenu.
            VisitCheckInOutForm frm = new VisitCheckInOutForm(
                (ObjectKey)ClientComponent.DataObjectKeys[0], CheckInOutType.CheckOut,
                Resources.CheckOutFormTitle,true);
            // The cursor is restored before the modeless Show, which returns at once.
            if (frm != null)
            {
                Cursor.Current = originalCursor;
                // The first open form owns the new form; if no form is open, this throws.
                frm.Show(Application.OpenForms[0]);
            }
            else
            {
                Cursor.Current = originalCursor;
            }

            return null;
        }

        /// <summary>
        /// Execute process visitors check out form.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="args">Event arguments.</param>
        public void Execute(System.Object sender, EventArgs args)
        {
            this.Execute(args);
        }

        /// <summary>
        /// Get exeutor's separator.
        /// </summary>
        public bool Separator
        {
            // False adds no separator; the check in verb supplies one.
            get { return false; }
        }

        /// <summary>
        /// Get value to show execut or not on context menu.
        /// </summary>
        public bool ShowOnContextMenu
        {
            get
            {
                // Shown only when exactly one visit is selected.
                if (1 != ClientComponent.DataObjectKeys.Count)
                    return false;

                ObjectKey key = ClientComponent.DataObjectKeys[0] as ObjectKey;
                if (null == key)
                    return false;

                // Matches visitors now on site: checked in and not checked out since. A null
                // CheckOutTime, or one before CheckInTime, means the visitor came back after
                // leaving.
                IDataServiceCollection col = ClientServerConnection.Instance.FindCollection(
                    typeof(VisitVisitorPair),
                    "VisitID = ? and CheckInTime is not null and (CheckOutTime is null or CheckOutTime < CheckInTime)",
                    new object[] { key.Values[0] }, null, CollectionOptions.ReadOnly) as IDataServiceCollection;
                if (null == col)
                    return false;

                // Disposed once counted; a non-empty result is all that decides whether the verb
                // shows.
                using (col)
                {
                    return 0 < col.Count;
                }
            }
        }
    }
}
