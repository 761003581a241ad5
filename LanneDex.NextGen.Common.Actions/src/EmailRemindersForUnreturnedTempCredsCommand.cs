/*
 * Sends one reminder email per credential row found by the base class's query, and overrides the
 * base ExecuteRow so that no field is updated. EmailReminder runs a chain of guards and then asks
 * the server-side IEmailService to send the message. Any exception raised inside its try block,
 * including its own guard failures, comes back inside the returned ServerResult instead of
 * propagating. ExecuteRow rethrows that exception, so the base Execute loop traces it and goes on
 * to the next row.
 */
using System;
using System.Globalization;
using System.Net.Mail;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;

namespace LanneDex.NextGen.Common.Actions
{
    [Serializable]
    public class EmailRemindersForUnreturnedTempCredsCommand : UnretTempCardBase
    {
        protected override string GetConfigurationType()
        {
            return "LanneDex.NextGen.Client.Actions.EmailRemindersForUnreturnedTempCreds";
        }

        /// <summary>
        /// Key placed in the Data dictionary of each exception built by CreateException. A caller
        /// can tell these skip and delivery messages apart from other failures by checking Data for
        /// this key.
        /// </summary>
        public static readonly string EmailExceptionMarker = "EmailException";

        public override void ExecuteRow(ObjectKey key)
        {
            // The as-cast yields null when the found object is null or is not an ICredential, and
            // EmailReminder then reports that as NoCredential.
            var result = EmailReminder(ClientServerConnection.Instance.FindObject(key) as ICredential);
            if (result.Exception != null)
            {
                throw result.Exception;
            }
        }

        /// <summary>
        /// Formats the resource message with the UI culture and stores the marker key with a null
        /// value, so only the key's presence carries meaning.
        /// </summary>
        private static ApplicationException CreateException(string msg, params object[] args)
        {
            return new ApplicationException(string.Format(CultureInfo.CurrentUICulture, msg, args))
            {
                Data = {{EmailExceptionMarker, null}}
            };
        }

        public static ServerResult EmailReminder(ICredential credential)
        {
            ServerResult result;
            try
            {
                // Guards run in this order, so a credential that fails several checks is reported
                // under the first one. For example, a non-temporary credential with no person
                // gives SkipNonTempCred, not EmailReminderNoPerson.
                if (credential == null)
                {
                    throw CreateException(Properties.Resources.NoCredential);
                }
                if (!credential.Temporary)
                {
                    throw CreateException(Properties.Resources.SkipNonTempCred, credential.Name);
                }
                if (credential.Status == TemporaryCredentialStatus.Unassigned)
                {
                    throw CreateException(Properties.Resources.SkipUnassigned, credential.Name);
                }
                if (credential.IssueDate > DateTime.UtcNow)
                {
                    throw CreateException(Properties.Resources.SkipFutureCred, credential.Name);
                }
                var person = credential.Personnel;
                if (person == null)
                {
                    throw CreateException(Properties.Resources.EmailReminderNoPerson, credential.Name);
                }
                if (String.IsNullOrWhiteSpace(person.EmailAddress))
                {
                    throw CreateException(Properties.Resources.EmailReminderNoEmailAddress, person.Name);
                }
                result = ClientServerConnection.Instance.ServiceRequest(typeof(IEmailService).FullName,
                                                                         "SendEmail",
                                                                         null,
                                                                         person.EmailAddress,
                                                                         Properties.Resources.EmailReminderSubject,
                                                                         String.Format(CultureInfo.CurrentCulture, Properties.Resources.EmailReminderBody, credential.IssueDate.ToLocalTime()),
                                                                         null);
                // Only a FormatException or an SmtpException is rewrapped with a person-specific
                // message. Any other exception stays in the service's result and is returned as
                // is, and a result with no exception is returned unchanged.
                if (result.Exception != null)
                {
                    if (result.Exception is FormatException)
                    {
                        throw CreateException(Properties.Resources.EmailReminderAddressError, person.Name, result.Exception.Message);
                    }
                    else if (result.Exception is SmtpException)
                    {
                        throw CreateException(Properties.Resources.EmailReminderBlocked, person.Name, result.Exception.Message);
                    }
                }
            }
            catch (Exception ex)
            {
                result = new ServerResult(ex);
            }
            return result;
        }
    }
}
