/*
 * Menu action that writes a journal entry about the selected guard tour, with a fixed resource
 * text as its message. Execute looks up the tour behind the component's first key and, when it is
 * found, hands it to SendToJournal. That method fills a Journaling3 record with the tour's monitor
 * state, name, key and tour status. It adds the tour's assigned personnel as secondary object when
 * that lookup succeeds, then submits the record as a Notify request to the client interface
 * engine. ShowOnContextMenu always returns false, so the action is never placed on the context
 * menu and runs only when Execute is called directly.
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
    public class GuardTourLogMessage : IExecutor
    {

        #region Public Properties

        public string DisplayName
        {
            get
            {
                string retval = Properties.Resources.LogMessageToGuardTour;

                return retval;
            }
        }

        public Icon DisplayIcon
        {
            get
            {
                return null;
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
        /// Setting null throws only after the field has been cleared, which leaves the executor
        /// without a component.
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
            // Get the guard tour object, log the LogMessage and send the message to the journal
            LanneDex.NextGen.Common.SecurityObjects.GuardTour tour = GetGuardTour();
            if (tour != null)
            {
                // The journaled text is the NoLogMessageContext resource string, not operator
                // input.
                SendToJournal(tour, Properties.Resources.NoLogMessageContext);
            }

            return null;
        }

        public void Execute(object sender, EventArgs args)
        {
            // Sender is ignored; this overload only gives Execute the event-handler signature.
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

            // Without a component, nothing is looked up and null is returned.
            if (_component != null)
            {
                try
                {
                    // The first key is used however many keys are selected, and a non-ObjectKey
                    // entry yields a null key.
                    ObjectKey key = this.ClientComponent.DataObjectKeys[0] as ObjectKey;
                    LanneDex.NextGen.Common.SecurityObjects.GuardTour tour = ClientServerConnection.Instance.FindObject(key, false) as LanneDex.NextGen.Common.SecurityObjects.GuardTour;

                    return tour;
                }
                catch (System.ServiceModel.CommunicationException)
                {
                    // Communication faults show the routing error text, argument exceptions are
                    // swallowed, and both paths fall through to return null.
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
                // MonitorState is stored as its integer value.
                clientJournal.MonitorState = (int)tour.MonitorState;

                // AppName is the calling thread's name, which is null for a thread that was never
                // named.
                clientJournal.AppName = System.Threading.Thread.CurrentThread.Name;
                // The entry is typed as a security mode change, and both the enum name and its
                // number are recorded.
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
                    // The tour's PersonnelID is wrapped in a Personnel key; if the lookup throws
                    // ArgumentException or returns no Personnel, the secondary name and key stay
                    // unset.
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
                // The tour status goes in under the succeeded-state code tag with the security
                // assess status format, and the fixed text goes in under GeneralMessage.
                clientJournal.AddMessageItem("GeneralMessage", message);  // Our user message

                // Create a server response.
                ObjectCreatedEventArgs eventArgs = new ObjectCreatedEventArgs(typeof(JournalLog), Guid.NewGuid(), string.Empty);
                // A fresh Guid identifies the created-event arguments, and the journal, those
                // arguments and true are passed as the three parameters of the engine's Notify
                // call.
                ServerResult serverResult = ClientServerConnection.Instance.ServiceRequest(typeof(IClientInterfaceEngine).FullName,
                    "Notify", new object[] { clientJournal, eventArgs, true });
            }
        }

        #endregion
    }
}
