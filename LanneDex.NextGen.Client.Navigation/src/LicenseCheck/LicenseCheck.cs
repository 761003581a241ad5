/*
 * Handles the client's concurrent-login licence and warns about upcoming or passed licence dates.
 * Query asks the server to increment the "Concurrent_Clients" item and returns false if the server
 * refuses. In that case it also fetches the item to report the limit, writes a journal entry and
 * shows a message box. Otherwise it compares the support agreement and system expiration dates
 * with the current time, journals and shows any warning, and returns true. Dispose sends the
 * matching decrement. WriteJournalMessage builds a journal log object and passes it to the server
 * through a Notify request.
 */
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Client.Navigation.Properties;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.CrossFire.Common.Objects;
using System;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

namespace LanneDex.NextGen.Client.Navigation.LicenseCheck
{

    public class LicenseCheck
    {
        /// <summary>
        /// Log off because we are closing
        /// </summary>
        public static void Dispose()
        {
            // Counterpart to the "IncrementLicenseItem" call in Query for the same
            // "Concurrent_Clients" item; the returned result is not examined.
            ServerResult serverResult = ClientServerConnection.Instance.ServiceRequest(typeof(IConsentAuthority).FullName, "DecrementLicenseItem", new object[] { "Concurrent_Clients" });
        }

        /// <summary>
        /// This will query the server for licensing changes
        /// </summary>
        /// <returns>True if the client may log in, false if the simultaneous client limit is exceeded</returns>
        public static bool Query()
        {
            // Warning window in days, shared by the support agreement and system expiration
            // checks; both require the remaining whole days to fall in 1..30.
            int daysToWarnOn = 30;

            // license data
            ILicense thisLicense = ClientComponentsManager.TheCurrentLicense.GetLicenseDataServiceObject();

            // get simultaneous clients licensing
            ServerResult serverResult = ClientServerConnection.Instance.ServiceRequest(typeof(IConsentAuthority).FullName, "IncrementLicenseItem", new object[] { "Concurrent_Clients" });
            // Login is refused only when the call completed without exception or fault and the
            // server answered false. If the request itself fails, this block is skipped and the
            // date checks run. The unboxing cast needs OperationResult to hold a bool; a null
            // there throws.
            if (serverResult.Exception == null && serverResult.Fault == null && (bool)serverResult.OperationResult == false)
            {
                // Over limit, let logoff
                // show warning about simultaneous clients
                serverResult = ClientServerConnection.Instance.ServiceRequest(typeof(IConsentAuthority).FullName, "GetLicenseItem", new object[] { "Concurrent_Clients" });
                // Both outcomes of this second request return false; it only supplies the licensed
                // limit (LicenseValue) for the warning text.
                if (serverResult.Exception == null && serverResult.Fault == null)
                {
                    ILicenseItem licItem = serverResult.OperationResult as ILicenseItem;
                    
                    // Generate text for journal log and message box
                    string warningMessage = String.Format(Resources.LICENSE_CHECK_SIMULTANEOUS, licItem.LicenseValue.ToString());
                    
                    // write warning to journal log
                    WriteJournalMessage(thisLicense, warningMessage, LICENSE_MESSAGE_TYPE.SIMULTANEOUS_CLIENTS);

                    // determine the options to show for this message box
                    MessageBoxOptions options = new MessageBoxOptions();

                    // A new MessageBoxOptions has no flags set, so RtlReading is added only for
                    // right-to-left cultures, making the box lay out its text in reading order.
                    if (CultureInfo.CurrentCulture.TextInfo.IsRightToLeft)
                    {
                        options |= MessageBoxOptions.RtlReading;
                    }                    

                    // warn user that this request would exceed limit
                    MessageBox.Show(warningMessage, Resources.LICENSE_CHECK_SIMULTANEOUS_CLIENTS_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, options);

                    // Do not let them log in
                    return false;
                }
                else
                {
                    // could not get the license item

                    // do not let them log in
                    return false;
                }
            }

            // TimeSpan.Days is whole days truncated toward zero. For example, 30 days 23 hours
            // gives 30 and warns, 31 days 1 hour gives 31 and does not, and 0 days 12 hours gives
            // 0 and does not. A past date gives a negative value.
            TimeSpan ssaRemaining = thisLicense.SoftwareSupportAgreementDate - DateTime.Now;
            string messageText;

            // Only the "will expire" window is handled for the support agreement; a date already
            // passed (Days <= 0) produces no message or journal entry here.
            if (ssaRemaining.Days <= daysToWarnOn && ssaRemaining.Days > 0)
            {
                // show warning about SSA
                if (thisLicense.Model != LicenseStructure.LicenseType.Evaluation)
                {
                    // The date is shown in the current culture's short date pattern ("d"), with
                    // the time part dropped by .Date.
                    messageText = String.Format(Resources.LICENSE_CHECK_SSA_MESSAGE, thisLicense.SoftwareSupportAgreementDate.Date.ToString("d", CultureInfo.CurrentCulture));
                    WriteJournalMessage(thisLicense, messageText, LICENSE_MESSAGE_TYPE.SSA_WILL_EXPIRE);
           
                    MessageBoxOptions options = new MessageBoxOptions();

                    if (CultureInfo.CurrentCulture.TextInfo.IsRightToLeft)
                    {
                        options |= MessageBoxOptions.RtlReading;
                    }

                    MessageBox.Show(messageText, Resources.LICENSE_CHECK_SSA_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, options);
                }
                else
                {
                    // Evaluation licences get their own text and caption but are journaled with
                    // the same SSA_WILL_EXPIRE type as other licences.
                    messageText = String.Format(Resources.LICENSE_CHECK_SSA_EVALUATION_MESSAGE, thisLicense.SoftwareSupportAgreementDate.Date.ToString("d", CultureInfo.CurrentCulture));
                    WriteJournalMessage(thisLicense, messageText, LICENSE_MESSAGE_TYPE.SSA_WILL_EXPIRE);

                    MessageBoxOptions options = new MessageBoxOptions();

                    if (CultureInfo.CurrentCulture.TextInfo.IsRightToLeft)
                    {
                        options |= MessageBoxOptions.RtlReading;
                    }                    

                    MessageBox.Show(messageText, Resources.LICENSE_CHECK_SSA_EVALUATION_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, options);
                }
            }

            TimeSpan sedRemaining = thisLicense.SystemExpirationDate - DateTime.Now;
            // The upcoming-expiration warning needs all of these: the site key equals
            // TimeLimitedLicense, 1..30 whole days remain, and the licence is not an evaluation.
            if (thisLicense.SiteKey == LicenseStructure.TimeLimitedLicense && sedRemaining.Days <= daysToWarnOn && sedRemaining.Days > 0 && thisLicense.Model != LicenseStructure.LicenseType.Evaluation)
            {
                // show warning about system expiration date
                messageText = String.Format(Resources.LICENSE_CHECK_SED_MESSAGE, thisLicense.SystemExpirationDate.Date.ToString("d", CultureInfo.CurrentCulture));                
                WriteJournalMessage(thisLicense, messageText, LICENSE_MESSAGE_TYPE.SYSTEM_WILL_EXPIRE);

                MessageBoxOptions options = new MessageBoxOptions();

                if (CultureInfo.CurrentCulture.TextInfo.IsRightToLeft)
                {
                    options |= MessageBoxOptions.RtlReading;
                }                
                
                MessageBox.Show(messageText, Resources.LICENSE_CHECK_SED_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, options);
            }
            else if (sedRemaining.Days <= 0 && thisLicense.Model != LicenseStructure.LicenseType.Evaluation)
            {
                // show warning about system expiration date
                messageText = String.Format(Resources.LICENSE_CHECK_SED_MESSAGE_EXPIRED, thisLicense.SystemExpirationDate.Date.ToString("d", CultureInfo.CurrentCulture));
                // Reached through the else-if above, which does not test SiteKey. It fires for any
                // non-evaluation licence whose remaining whole days are 0 or less, including a
                // date still a few hours ahead (0 days 5 hours gives Days 0).
                WriteJournalMessage(thisLicense, messageText, LICENSE_MESSAGE_TYPE.SYSTEM_EXPIRED);
                
                MessageBoxOptions options = new MessageBoxOptions();

                if (CultureInfo.CurrentCulture.TextInfo.IsRightToLeft)
                {
                    options |= MessageBoxOptions.RtlReading;
                }                
                
                MessageBox.Show(messageText, Resources.LICENSE_CHECK_SED_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, options);
            }
            // The date checks only inform. Once the concurrent-client check has passed, login is
            // allowed even when the system expiration date has passed.
            return true;
        }

        /// <summary>
        /// Selects the journal error code that WriteJournalMessage records for each kind of licence
        /// message.
        /// </summary>
        private enum LICENSE_MESSAGE_TYPE
        {
            // Simultaneous Clients Exceeded
            SIMULTANEOUS_CLIENTS,
            // SSA Will Expire
            SSA_WILL_EXPIRE,
            // SSA Expired
            SSA_EXPIRED,
            // System Will Expire
            SYSTEM_WILL_EXPIRE,
            // System Has Expired
            SYSTEM_EXPIRED
        };

        /// <summary>
        /// Creates the journal object through the client-server connection and fills its fields. It
        /// then sends the object with new creation event args to the client interface engine's
        /// "Notify" request. If CreateObject does not yield an IJournalLog, nothing is logged and
        /// no error is raised.
        /// </summary>
        private static void WriteJournalMessage(ILicense thisLicense, string message, LICENSE_MESSAGE_TYPE t)
        {
            IJournalLog journalLog = ClientServerConnection.Instance.CreateObject(typeof(JournalLog)) as IJournalLog;
            if (journalLog != null)
            {
                // Thread.Name is null unless the thread was named, so AppName may be empty.
                journalLog.AppName = Thread.CurrentThread.Name;
                // Every licence message, including the "will expire" warnings, is filed under the
                // SystemError message type.
                journalLog.MessageType = JournalLogMessageTypes.SystemError.ToString();
                journalLog.MessageTypeId = (int)JournalLogMessageTypes.SystemError;
                journalLog.MessageUTC = DateTime.UtcNow;
                journalLog.MessageDateTime = DateTime.Now;
                journalLog.PrimaryObjectName = thisLicense.Name;
                journalLog.PrimaryObjectKey = thisLicense.ObjectKey;
                journalLog.Culture = CultureInfo.CurrentCulture;
                // The machine name is recorded as the activity description, so the entry
                // identifies which client raised it.
                journalLog.AddMessageItem(JournalXmlTagSystemActivity.ActivityDescription.ToString(), Environment.MachineName);

                // Each enum value maps to the error code of the same meaning, passed both as its
                // name and as its numeric value. A value outside the enum leaves no code set.
                switch (t)
                {
                    case LICENSE_MESSAGE_TYPE.SIMULTANEOUS_CLIENTS:
                        journalLog.SetMessageCode(JournalXmlTagSystemError.FailureReason.ToString(), JournalLogSystemErrorCode.ClientLicenseExceeded.ToString(), (int)JournalLogSystemErrorCode.ClientLicenseExceeded);
                        break;
                    case LICENSE_MESSAGE_TYPE.SSA_WILL_EXPIRE:
                        journalLog.SetMessageCode(JournalXmlTagSystemError.FailureReason.ToString(), JournalLogSystemErrorCode.SSAWillExpire.ToString(), (int)JournalLogSystemErrorCode.SSAWillExpire);
                        break;
                    case LICENSE_MESSAGE_TYPE.SSA_EXPIRED:
                        journalLog.SetMessageCode(JournalXmlTagSystemError.FailureReason.ToString(), JournalLogSystemErrorCode.SSAExpired.ToString(), (int)JournalLogSystemErrorCode.SSAExpired);
                        break;
                    case LICENSE_MESSAGE_TYPE.SYSTEM_WILL_EXPIRE:
                        journalLog.SetMessageCode(JournalXmlTagSystemError.FailureReason.ToString(), JournalLogSystemErrorCode.SystemWillExpire.ToString(), (int)JournalLogSystemErrorCode.SystemWillExpire);
                        break;
                    case LICENSE_MESSAGE_TYPE.SYSTEM_EXPIRED:
                        journalLog.SetMessageCode(JournalXmlTagSystemError.FailureReason.ToString(), JournalLogSystemErrorCode.SystemExpired.ToString(), (int)JournalLogSystemErrorCode.SystemExpired);
                        break;
                }
                
                // Create a new object created eventargs
                ObjectCreatedEventArgs newArgs = new ObjectCreatedEventArgs(typeof(JournalLog), Guid.NewGuid(), "");

                // Call notify so the DataSynchManager will know when and how to refresh the client
                ClientServerConnection.Instance.ServiceRequest(typeof(IClientInterfaceEngine).FullName, "Notify", new object[] { journalLog, newArgs, true });
            }
        }
    }
}
