/*
 * Menu action that records in the journal that the selected guard tour's documents were viewed,
 * with a fixed resource text as the message. Execute resolves the tour from the component's first
 * key and calls SendToJournal only when it resolves. That method builds a Journaling3 entry from
 * the tour's monitor state, name, key and status, and names the tour's personnel as secondary
 * object if the Personnel lookup returns one. It then delivers the entry through a Notify service
 * request to the client interface engine. Because ShowOnContextMenu returns false, the action
 * never appears on the context menu and runs only through a direct Execute call.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;

namespace LanneDex.NextGen.Client.ClientComponents.GuardTour
{
    using Personnel = LanneDex.NextGen.Common.SecurityObjects.Personnel;
    public class GuardTourViewDocuments : IExecutor
    {
        #region Public Properties

        public string DisplayName
        {
            get
            {
                string retval = Properties.Resources.ViewGuardTourDocuments;

                return retval;
            }
        }

        public Icon DisplayIcon
        {
            get
            {
                return (Properties.Resources.BadgingOptionIcon);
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
        /// Null is rejected by throwing, but only after it has been stored, so the field is null
        /// afterwards.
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

        /// <summary>
        /// When GetGuardTour returns no tour, nothing is sent to the journal.
        /// </summary>
        public object Execute(EventArgs args)
        {
            // Get the guard tour object, log the view documents and send the message to the journal
            LanneDex.NextGen.Common.SecurityObjects.GuardTour tour = GetGuardTour();
            // The journaled text is the NoViewDocumentsContext resource, not anything the user
            // typed.
            if (tour != null)
                SendToJournal(tour, Properties.Resources.NoViewDocumentsContext);

            return null;
        }

        public void Execute(object sender, EventArgs args)
        {
            // Sender is ignored; this overload lets the executor serve as an event handler.
            Execute(args);
        }

        public bool ShowOnContextMenu
        {
            get
            {
                return false;
            }
        }

        #endregion

        #region Private Members

        private LanneDex.NextGen.Common.SecurityObjects.GuardTour GetGuardTour()
        {
            _component = ClientComponent;

            // A null component skips the lookup, and the method returns null.
            if (_component != null)
            {
                try
                {
                    // Only DataObjectKeys[0] is read; an entry that is not an ObjectKey becomes a
                    // null key, and a found object that is not a GuardTour casts to null.
                    ObjectKey key = this.ClientComponent.DataObjectKeys[0] as ObjectKey;
                    LanneDex.NextGen.Common.SecurityObjects.GuardTour tour = ClientServerConnection.Instance.FindObject(key, false) as LanneDex.NextGen.Common.SecurityObjects.GuardTour;

                    return tour;
                }
                catch (System.ServiceModel.CommunicationException)
                {
                    // Only communication faults reach the user; ArgumentNullException and
                    // ArgumentException are caught silently and null is returned.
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

        private void SendToJournal(LanneDex.NextGen.Common.SecurityObjects.GuardTour tour, string message)
        {
            Journaling3 clientJournal = new Journaling3();

            if (clientJournal != null)
            {
                // The tour's MonitorState is recorded as an int.
                clientJournal.MonitorState = (int)tour.MonitorState;

                // This takes the current thread's name, which is null when the thread has no name.
                clientJournal.AppName = System.Threading.Thread.CurrentThread.Name;
                // The entry is classified as a security mode change, stored both as enum text and
                // as its numeric id.
                clientJournal.MessageType = JournalLogMessageTypes.SecurityModeChange.ToString();
                clientJournal.MessageTypeId = (int)JournalLogMessageTypes.SecurityModeChange;
                clientJournal.MessageUTC = DateTime.UtcNow;
                clientJournal.MessageDateTime = DateTime.Now;
                clientJournal.PrimaryObjectName = tour.Name;
                clientJournal.PrimaryObjectKey = tour.ObjectKey;

                // SecondaryObjectname - Should be Personnel.Name
                Personnel personnel = null;
                try
                {
                    // Personnel is looked up by the tour's PersonnelID under the Personnel type;
                    // an ArgumentException or a miss leaves the secondary name and key unset.
                    personnel = ClientServerConnection.Instance.FindObject(new ObjectKey(typeof(Personnel), tour.PersonnelID), false) as Personnel;
                }
                catch (ArgumentException)
                {
                    // Do Nothing
                }

                if (personnel != null)
                {
                    clientJournal.SecondaryObjectName = personnel.Name;
                    clientJournal.SecondaryObjectKey = personnel.ObjectKey;


                }

                // GuardTour related items
                clientJournal.SetMessageCode(LanneDex.NextGen.Common.LogMessageFormats.JournalXmlTagTourStatus.SucceededStateCode.ToString(), tour.TourStatus.ToString(), JournalLogMessageFormats.SecurityAssessStatus);
                // Tour status is recorded under the succeeded-state code tag in the security
                // assess status format, and the fixed text is recorded under GeneralMessage.
                clientJournal.AddMessageItem("GeneralMessage", message);  // Our user message

                // Create a server response.
                ObjectCreatedEventArgs eventArgs = new ObjectCreatedEventArgs(typeof(JournalLog), Guid.NewGuid(), string.Empty);
                // The entry is delivered as Notify on the client interface engine, with the entry,
                // event arguments carrying a new Guid, and true as its parameters.
                ServerResult serverResult = ClientServerConnection.Instance.ServiceRequest(typeof(IClientInterfaceEngine).FullName,
                    "Notify", new object[] { clientJournal, eventArgs, true });
            }
        }

        #endregion
    }
}
