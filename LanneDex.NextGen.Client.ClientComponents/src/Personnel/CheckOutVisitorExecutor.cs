/*
 * Adds a check-out command for one selected person who is currently checked in. The menu entry
 * appears only when the operator passes the visit permission check and the person's record has a
 * CheckedInVisitID above zero. Running it opens a modeless check-out form for that visit with the
 * person preselected. ClientComponent must be set first, because both Execute and
 * ShowOnContextMenu read its selected keys.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Client.ClientComponents.VisitorManagement;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.NextGen.Client.ClientComponents.Personnel
{
    using Personnel = LanneDex.NextGen.Common.SecurityObjects.Personnel;
    public class CheckOutVisitorExecutor : IExecutor, IPromptExecutor
    {
        private IClientComponent _component;

        public string DisplayName
        {
            get { return Properties.Resources.CheckOutVerb; }
        }

        public Icon DisplayIcon
        {
            get { return null; }
        }

        public bool Separator
        {
            get { return false; }
        }

        public IClientComponent ClientComponent
        {
            get
            {
                return _component;
            }
            set
            {
                // The field is assigned before the null test, so a null assignment is stored and
                // then rejected with ArgumentException.
                _component = value;
                if (_component == null)
                {
                    throw new ArgumentException("ClientComponent");
                }
            }
        }

        /// <summary>
        /// Always returns null; when the person is not checked in, or the first key is not an
        /// ObjectKey, nothing is shown.
        /// </summary>
        public object Execute(EventArgs args)
        {
            if (ClientComponentsManager.TheCurrentOperator.CanExecute(this))
            {
                Cursor currentCursor = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;

                try
                {
                    var visitorKey = ClientComponent.DataObjectKeys[0] as ObjectKey;
                    if (null != visitorKey)
                    {
                        var personnel = DataUtilities.Downcast<IPersonnel>(ClientServerConnection.Instance.FindObject(visitorKey, false));
                        if (null != personnel && personnel.CheckedInVisitID > 0)
                        {
                            // The visit key is built straight from the person's CheckedInVisitID,
                            // with no extra query for visits.
                            ObjectKey visitKey = new ObjectKey(typeof(Visit), personnel.CheckedInVisitID);

                            VisitCheckInOutForm visitCheckInOutForm = new VisitCheckInOutForm(visitKey, CheckInOutType.CheckOut, Properties.Resources.CheckOutFormTitle, false);
                            // Owned by the first open application form; the visitor is selected
                            // only after the form is shown.
                            visitCheckInOutForm.Show(Application.OpenForms[0]);
                            visitCheckInOutForm.SelectVisitor(visitorKey, true);
                            Cursor.Current = currentCursor;
                        }
                    }
                }
                finally
                {
                    // Runs on every exit and leaves the default cursor, not the one saved before
                    // the wait cursor.
                    Cursor.Current = Cursors.Default;
                }
            }
            return null;
        }

        public void Execute(object sender, EventArgs args)
        {
            Execute(args);
        }

        public bool ShowOnContextMenu
        {
            get
            {
                // The entry is only offered when exactly one item is selected.
                if (ClientComponent.DataObjectKeys.Count != 1)
                {
                    return false;
                }

                var visitorKey = ClientComponent.DataObjectKeys[0] as ObjectKey;
                if (null == visitorKey)
                {
                    return false;
                }

                var component = ClientComponentsManager.GetComponent(typeof(Visit));
                // The permission is checked against the visit component's type name, or null when
                // no visit component is registered.
                if (!ClientComponentsManager.TheCurrentOperator.CanDo(component?.GetType().ToString(), "LanneDex.CrossFire.Client.ClientComponentsFramework.NoAccess", (ObjectKey)null))
                {
                    return false;
                }

                // Personnel here is the alias declared inside the namespace, so it names the
                // security object type and not the enclosing Personnel namespace. The entry shows
                // only when the person's own record has a CheckedInVisitID above zero, and the
                // collection is disposed after counting.
                using (IDataServiceCollection personnel = ClientServerConnection.Instance.FindCollection(typeof(Personnel), "ObjectID = ? and CheckedInVisitID > ?", new Object[] { visitorKey.Values[0], 0 }, null, CollectionOptions.Lazy) as IDataServiceCollection)
                {
                    return personnel != null && personnel.Count > 0;
                }
            }

        }

        public bool ShowElipsis
        {
            get
            {
                return true;
            }
        }
    }
}
