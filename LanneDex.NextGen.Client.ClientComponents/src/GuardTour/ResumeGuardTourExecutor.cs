/*
 * Offers a resume verb for one selected guard tour, with execution left to the
 * ManualActionExecutor base, which is given the verb text and a ResumeGuardTourCommand at
 * construction. ShowOnContextMenu calls GetGuardTour each time it is read, fetching the tour from
 * the server. It shows the verb only for a suspended tour, or for a canceled tour that does not
 * cancel on error. CreateLogMessage asks the operator for a message in a modal form and returns a
 * filled IJournalLog for the tour without saving it.
 */
using System;
using LanneDex.CrossFire.Client.Core;
using System.Drawing;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Misc;
using System.Windows.Forms;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.NextGen.Common.Actions;
using LanneDex.CrossFire.Common.Actions;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Client.ClientComponents.Event;
using System.ServiceModel;



namespace LanneDex.NextGen.Client.ClientComponents.GuardTour
{
    using GuardTour = LanneDex.NextGen.Common.SecurityObjects.GuardTour;

    /// <summary>
    /// The base class carries the command; this class adds the icon, the visibility test and the
    /// tour lookup.
    /// </summary>
    public class ResumeGuardTourExecutor : ManualActionExecutor
    {
        /// <summary>
        /// Overwritten from ClientComponent on every GetGuardTour call, so it holds whatever
        /// component was last looked up.
        /// </summary>
        private IClientComponent _component;

        /// <summary>
        /// Gives the base the resume verb text and a fresh ResumeGuardTourCommand; both time
        /// arguments are taken when the executor is constructed.
        /// </summary>
        public ResumeGuardTourExecutor() : base(ClientComponents.Properties.Resources.ResumeGuardTourVerb, new ResumeGuardTourCommand(), DateTime.Now, DateTime.Now, true)
            {
            }


        /// <summary>
        /// Helper function that returns the Guard Tour object for this Executor.
        /// </summary>
        /// <returns>The Guard Tour object for this Executor, if available.</returns>
        private GuardTour GetGuardTour()
        {
            // With no component the method returns null without contacting the server.
            this._component = this.ClientComponent;
            if (this._component != null)
            {
                try
                {
                    // Only the first data key is used; ShowOnContextMenu checks that there is
                    // exactly one. An entry that is not an ObjectKey becomes null through the as
                    // cast.
                    ObjectKey objectKey = this.ClientComponent.DataObjectKeys[0] as ObjectKey;
                    // A found object that is not a GuardTour also comes back as null.
                    return (ClientServerConnection.Instance.FindObject(objectKey, false)) as GuardTour;
                }
                catch (CommunicationException)
                {
                    // A communication failure is shown to the operator and the method then falls
                    // through to return null. The argument exceptions are swallowed with the same
                    // result. C# requires ArgumentNullException to be caught before
                    // ArgumentException because it derives from it.
                    MessageBox.Show(RouterUtilities.RoutingErrorMessage,
                        LanneDex.NextGen.Client.ClientComponents.Properties.Resources.Error,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                }
                catch (ArgumentNullException)
                {
                }
                catch (ArgumentException)
                {
                }
            }
            return null;
        }

        /// <summary>
        /// Create the log message if required
        /// </summary>
        private IJournalLog CreateLogMessage(GuardTour gTour)
        {

            // Stays null when the operator cancels the dialog or enters no text, so a null return
            // means no entry is wanted.
            IJournalLog journalLog = null;

            LogMessageForm logMessageForm = new LogMessageForm(gTour.Name, ((IDataServiceObject)gTour).ObjectKey, gTour.PartitionID, LanneDex.CrossFire.Client.ClientComponents.EventUtilities.EventLogMessageReason.Normal);


            Form parentForm = null;
            if (Application.OpenForms.Count > 0)
            {
                // The first open form owns the dialog; with none open, ShowDialog gets null and
                // the dialog has no owner.
                parentForm = Application.OpenForms[0];
            }

            DialogResult answer = logMessageForm.ShowDialog(parentForm);

            if (answer == DialogResult.OK)
            {
                string message = string.Empty;

                // Example: "Door checked\n" becomes "Door checked". If trimming throws, the catch
                // keeps the raw text.
                try
                {
                    // Cuts a trailing newline only. Without one, the full text is kept.
                    message = logMessageForm.Message.EndsWith("\n") ? logMessageForm.Message.Remove(logMessageForm.Message.Length - 1) : logMessageForm.Message;
                }
                catch
                {
                    message = logMessageForm.Message;
                }


                // This length test reads the form's raw Message, not the trimmed message.
                if (logMessageForm.Message.Length != 0)
                {
                    // The server connection creates the entry. The fields below make the tour the
                    // primary object and the current operator the secondary object.
                    journalLog = ClientServerConnection.Instance.CreateObject(typeof(LanneDex.CrossFire.Common.Objects.JournalLog)) as IJournalLog;


                    journalLog.AppName = this.GetType().Namespace;
                    journalLog.MessageType = JournalLogMessageTypes.Event.ToString();
                    journalLog.MessageTypeId = (int)JournalLogMessageTypes.Event;
                    // UTC and local times are read separately, a moment apart.
                    journalLog.MessageUTC = DateTime.UtcNow;
                    journalLog.MessageDateTime = DateTime.Now;
                    journalLog.PrimaryObjectName = gTour.Name;
                    journalLog.PrimaryObjectKey = gTour.ObjectKey;
                    journalLog.SecondaryObjectName = ClientComponentsManager.TheCurrentOperator.DataServiceObject.Name;
                    journalLog.SecondaryObjectKey = ClientComponentsManager.TheCurrentOperator.DataServiceObject.ObjectKey;

                    // The trimmed text is stored as one NormalMessage item.
                    journalLog.AddMessageItem(JournalXmlTagLogMessage.NormalMessage.ToString(), message);

                    journalLog.FormatType = FormatType.TransactionalEvents;
                }
            }

            return journalLog;
        }

        public override Icon DisplayIcon
        {
            get
            {
                return ClientComponents.Properties.Resources.GuardTourResumeIcon;
            }
        }

        public override bool ShowOnContextMenu
        {
            get
            {
                // Zero or several selected keys give false without loading any tour.
                if (this.ClientComponent.DataObjectKeys.Count == 1)
                {
                    GuardTour theObject = this.GetGuardTour();

                    if (theObject != null)
                    {
                        // Example: a Suspended tour shows the verb whatever CancelOnError is. A
                        // Canceled tour shows it only when CancelOnError is false. Any other
                        // status hides it.
                        if (theObject.TourStatus == GuardTourStatus.Suspended
                            || (!theObject.CancelOnError
                                && theObject.TourStatus == GuardTourStatus.Canceled))
                        {
                            return true;
                        }
                    }
                }
                return false;
            }
           
        }
    }
}
