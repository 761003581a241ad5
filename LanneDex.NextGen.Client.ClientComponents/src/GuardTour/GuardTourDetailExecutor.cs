/*
 * Context-menu action that opens the details window for the selected guard tour. ShowOnContextMenu
 * offers it when exactly one key is selected and that key resolves to a GuardTour through the
 * private GetGuardTour lookup. Execute resolves the first key again, this time as an IGuardTour,
 * checks the current operator's permission for this executor on that tour, and shows a
 * GuardTourDetails form without blocking. Lookup failures end in a null return, with a routing
 * error box only for communication faults.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ServiceModel;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;

namespace LanneDex.NextGen.Client.ClientComponents.GuardTour
{
    public class GuardTourDetailExecutor : IExecutor
    {
        #region Public Properties

        public string DisplayName
        {
            get
            {
                string retval = Properties.Resources.ViewGuardTourDetail;

                return retval;
            }
        }

        public Icon DisplayIcon
        {
            get
            {
                return (Properties.Resources.GuardTourDetailsIcon);
            }
        }

        public bool Separator
        {
            get
            {
                return true;
            }
        }

        private IClientComponent _component;

        /// <summary>
        /// The setter stores the value before it tests it, so assigning null leaves the field null
        /// and then throws; Execute and GetGuardTour test the field and skip all work in that
        /// state.
        /// </summary>
        public IClientComponent ClientComponent
        {
            get
            {
                return _component;
            }
            set
            {
                _component = value;
                if (_component == null)
                {
                    throw new ArgumentException("ClientComponent");
                }
            }
        }

        #endregion

        #region IExecutor Members

        public object Execute(EventArgs args)
        {
            // Get the guard tour object using the ObjectKey and display the details form
            if (_component != null)
            {
                try
                {
                    // This uses the single-argument FindObject, unlike the two-argument call in
                    // GetGuardTour, and the null test below covers a lookup that produced no tour.
                    IGuardTour guardTour = DataUtilities.Downcast<IGuardTour>(ClientServerConnection.Instance.FindObject(_component.DataObjectKeys[0] as ObjectKey));
                    if (guardTour != null)
                    {
                        // Permission is checked per tour key, against the component type name and
                        // this executor's type name; an operator without permission gets a silent
                        // null and sees no message.
                        if (!ClientComponentsManager.TheCurrentOperator.CanDo(typeof(GuardTourClientComponent).FullName, typeof(GuardTourDetailExecutor).FullName, guardTour.ObjectKey))
                        {
                            return null;
                        }
                        GuardTourDetails gtd = new GuardTourDetails(guardTour);
                        Form mdiParentForm = null;  // We must set parent for using IFocusable, but not important for plugins.
                        if (System.Windows.Forms.Application.OpenForms.Count > 0)
                        {
                            mdiParentForm = System.Windows.Forms.Application.OpenForms[0];
                        }

                        // The window is shown modeless with the first open form as owner, so
                        // Execute returns while the details stay open.
                        gtd.Show(mdiParentForm);
                    }
                }
                catch (CommunicationException)
                {
                    MessageBox.Show(RouterUtilities.RoutingErrorMessage, Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                catch (ArgumentNullException)
                {
                    // Do Nothing
                }
                catch (ArgumentException)
                {
                    // Do Nothing
                }
            }

            // Every path, success included, returns null, so the result carries no status.
            return null;
        }

        public void Execute(object sender, EventArgs args)
        {
            // This overload matches the (sender, EventArgs) event-handler shape and ignores
            // sender.
            Execute(args);
        }

        public bool ShowOnContextMenu
        {
            get
            {

                // If there is a component, find the guard tour
                if (this.ClientComponent.DataObjectKeys.Count == 1)
                {
                    // A key that resolves to nothing, or to something other than a GuardTour,
                    // hides the entry.
                    LanneDex.NextGen.Common.SecurityObjects.GuardTour tour = GetGuardTour();
                    if (tour != null)
                    {
                        return true;
                    }

                    return false;
                }
                // No component, no guard tour
                return false;
            }
        }

        #endregion

        #region Private Members
        private LanneDex.NextGen.Common.SecurityObjects.GuardTour GetGuardTour()
        {
            if (_component != null)
            {
                try
                {
                    // Only the first key is read, and ShowOnContextMenu has already required
                    // exactly one.
                    ObjectKey key = this.ClientComponent.DataObjectKeys[0] as ObjectKey;
                    LanneDex.NextGen.Common.SecurityObjects.GuardTour tour = ClientServerConnection.Instance.FindObject(key, false) as LanneDex.NextGen.Common.SecurityObjects.GuardTour;

                    return tour;
                }
                catch (CommunicationException)
                {
                    // Routing errors are shown to the user, argument exceptions from a bad key are
                    // swallowed, and the method then returns null.
                    MessageBox.Show(RouterUtilities.RoutingErrorMessage, Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                catch (ArgumentNullException)
                {
                    // Do Nothing
                }
                catch (ArgumentException)
                {
                    // Do Nothing
                }
            }

            return null;
        }
        #endregion

    }
}
