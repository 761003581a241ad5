/*
 * Context-menu action that cancels a guard tour. The base ManualActionExecutor receives a display
 * verb and a new CancelGuardTourCommand, and this class adds the icon and the rule for when the
 * entry appears. ShowOnContextMenu asks GetGuardTour for the tour behind the single selected key
 * and offers the entry only while that tour reports itself active. GetGuardTour turns lookup
 * failures into null, and shows a routing error box only for communication faults.
 * CreateLogMessage collects an operator note in a modal dialog and, when one is entered, builds a
 * journal entry with the tour as primary object and the current operator as secondary object.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Client.ClientComponents.Event;
using TORLEVO.Enterprise.Common.Services;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.NextGen.Common.Actions;

namespace LanneDex.NextGen.Client.ClientComponents.GuardTour
{
    public class CancelGuardTourExecutor : ManualActionExecutor
    {
        #region Private Members

        private IClientComponent _component;                // The component this executor is operating on

        #endregion

        #region Constructor

        /// <summary>
        /// Both time arguments are read from the local clock at construction, so they hold nearly
        /// the same value.
        /// </summary>
        public CancelGuardTourExecutor()
            : base(Properties.Resources.CancelGuardTourVerb, new CancelGuardTourCommand(), DateTime.Now, DateTime.Now, true)
        {

        }

        #endregion

        #region IExecutor

        public override Icon DisplayIcon
        {
            get
            {
                return (Properties.Resources.GuardTourCancelIcon);
            }
        }

        public override bool ShowOnContextMenu
        {
            get
            {
                // If there is a component, find the guard tour
                if (this.ClientComponent.DataObjectKeys.Count == 1)
                {
                    // This is reached only when exactly one key is selected, and the entry is
                    // offered only if that key resolves to a tour that reports itself active, so
                    // an unknown key or an inactive tour hides it.
                    LanneDex.NextGen.Common.SecurityObjects.GuardTour tour = GetGuardTour();
                    if (tour != null && tour.TourIsActive())
                    {
                        return true;
                    }
                }

                return false;
            }
        }

        #endregion

        #region GuardTour

        private LanneDex.NextGen.Common.SecurityObjects.GuardTour GetGuardTour()
        {
            // The current component is stored in the field before the null test, but the lookup
            // below still reads ClientComponent.
            _component = ClientComponent;

            if (_component != null)
            {
                try
                {
                    // Only the first key is used, and an entry that is not an ObjectKey becomes a
                    // null key; the as cast on the result yields null for any object that is not a
                    // GuardTour.
                    ObjectKey key = this.ClientComponent.DataObjectKeys[0] as ObjectKey;
                    LanneDex.NextGen.Common.SecurityObjects.GuardTour tour = ClientServerConnection.Instance.FindObject(key, false) as LanneDex.NextGen.Common.SecurityObjects.GuardTour;

                    return tour;
                }
                catch (System.ServiceModel.CommunicationException)
                {
                    // Communication faults are reported to the user, while the argument exceptions
                    // fall through silently; either way the method returns null.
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

        #region JournalingLogMessages

        /// <summary>
        /// Create a log message to be sent to the journal
        /// </summary>
        /// <param name="tour">The guard tour presentation layer object</param>
        /// <returns>An IJournalLog object if a message was created, otherwise null.</returns>
        private IJournalLog CreateLogMessage(LanneDex.NextGen.Common.SecurityObjects.GuardTour tour)
        {
            IJournalLog logMessage = null;
            LogMessageForm logMessageForm = new LogMessageForm(tour.Name, tour.ObjectKey, tour.PartitionID, LanneDex.CrossFire.Client.ClientComponents.EventUtilities.EventLogMessageReason.Normal);
            Form mdiParentForm = null;  // We must set parent for using IFocusable, but not important for plugins.

            // The first open form, if there is one, becomes the dialog owner; with no open forms
            // the dialog is shown without an owner.
            if (Application.OpenForms.Count > 0)
            {
                mdiParentForm = Application.OpenForms[0];
            }

            // Show the log message form
            DialogResult result = logMessageForm.ShowDialog(mdiParentForm);

            // Any dialog result other than OK leaves logMessage null, so no entry is produced.
            if (result == DialogResult.OK)
            {
                string message = string.Empty;

                // Only one trailing newline is stripped: "Door left open\n" becomes "Door left
                // open", while "a\n\n" becomes "a\n".
                try
                {
                    // Remove our binding that fills in an empty message box the way we want
                    message = logMessageForm.Message.EndsWith("\n") ? logMessageForm.Message.Remove(logMessageForm.Message.Length - 1) : logMessageForm.Message;
                }
                catch
                {
                    message = logMessageForm.Message;
                }

                if (logMessageForm.Message.Length > 0)
                {
                    // Create the IJournalLog object 
                    logMessage = (IJournalLog)ClientServerConnection.Instance.CreateObject(typeof(JournalLog));
                    // AppName records this class's namespace, and the two type fields carry both
                    // the enum name and its numeric value.
                    logMessage.AppName = this.GetType().Namespace;
                    logMessage.MessageType = JournalLogMessageTypes.LogMessage.ToString();
                    logMessage.MessageTypeId = (int)JournalLogMessageTypes.LogMessage;
                    logMessage.MessageUTC = DateTime.UtcNow;
                    logMessage.MessageDateTime = DateTime.Now;
                    logMessage.PrimaryObjectName = tour.Name;
                    logMessage.PrimaryObjectKey = tour.ObjectKey;
                    // The current operator becomes the secondary object, which ties the note to
                    // the person who entered it.
                    logMessage.SecondaryObjectName = ClientComponentsManager.TheCurrentOperator.DataServiceObject.Name;
                    logMessage.SecondaryObjectKey = ClientComponentsManager.TheCurrentOperator.DataServiceObject.ObjectKey;
                    // The note text is stored under the numeric General tag, rendered as a string
                    // key.
                    logMessage.AddMessageItem(((int)JournalXmlTagLogMessage.General).ToString(), message);
                    logMessage.FormatType = JournalLogMessageFormats.LogMessage;
                }
            }

            return logMessage;
        }

        #endregion

    }
}
