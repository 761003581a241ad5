/*
 * Sends reminder emails for temporary credentials, one selected credential at a time, through the
 * framework's multi-selection progress executor. Execute and ProgressMessage share a
 * QuickExecutorCache, so each credential is fetched from the server once per run, and
 * ExecutionCompleted empties that cache. Each send goes through
 * EmailRemindersForUnreturnedTempCredsCommand, with exceptions turned into failed ServerResults.
 * ShowOnContextMenu decides visibility from a fresh lookup of a single selected credential.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.NextGen.Client.ClientComponents.Properties;
using LanneDex.NextGen.Common.Actions;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;

namespace LanneDex.NextGen.Client.ClientComponents.Credentials
{
    /// <summary>
    /// Per-key memo of FindObject results. A lookup that does not yield a T is stored as null and
    /// returned as null on later calls, without asking the server again.
    /// </summary>
    public class QuickExecutorCache<T> where T : class, LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceObject
    {
        private Dictionary<ObjectKey, T> cachedObjects = new Dictionary<ObjectKey, T>();

        public T GetObject(ObjectKey key)
        {
            if (!cachedObjects.ContainsKey(key))
            {
                cachedObjects.Add(key, LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.FindObject(key) as T);
            }
            return cachedObjects[key];
        }

        internal void Clear()
        {
            cachedObjects.Clear();
        }
    }

    public class EmailRemindersForTempCredsExecutor : OptimizedMultiselectionProgressExecutor
    {
        QuickExecutorCache<ICredential> myCache = new QuickExecutorCache<ICredential>();

        #region Component implementation

        public override Icon DisplayIcon
        {
            get { return null; }
        }

        public override string DisplayName
        {
            get { return Resources.EmailReminderVerb; }
        }

        protected override ServerResult Execute(int objectIndex, ObjectKey objectKey)
        {
            ICredential credential = myCache.GetObject(objectKey);
            try
            {
                // Exceptions become a failed ServerResult, so the failure comes back as a result
                // rather than propagating out of Execute.
                return EmailRemindersForUnreturnedTempCredsCommand.EmailReminder(credential);
            }
            catch (Exception ex)
            {
                return new ServerResult(ex);
            }
        }

        protected override string FailureNodeTitle
        {
            get { return Resources.FailedReminders; }
        }

        protected override string SuccessNodeTitle
        {
            get { return Resources.SuccessfulReminders; }
        }

        /// <summary>
        /// Returns true without showing any dialog, since this verb takes no parameters.
        /// </summary>
        protected override bool ShowParametersDialog(Form parentForm)
        {
            return true;
        }

        protected override string CompletionMessage
        {
            get { return Resources.RemindersDone; }
        }

        protected override string ProgressMessage(ObjectKey objectKey, bool afterCompletion)
        {
            ICredential credential = myCache.GetObject(objectKey);
            if (!afterCompletion)
            {
                return String.Format(CultureInfo.CurrentUICulture, Resources.SendingReminder, credential.Name);
            }
            else
            {
                return String.Format(CultureInfo.CurrentUICulture, Resources.ReminderSent, credential.Name);
            }
        }

        protected override void ReportException(int objectIndex, Exception ex)
        {
            // When the inner exception carries the email command's marker, that inner exception is
            // the one reported, so the user sees the reminder error rather than its wrapper.
            if ((ex.InnerException != null) && ex.InnerException.Data.Contains(EmailRemindersForUnreturnedTempCredsCommand.EmailExceptionMarker))
            {
                ex = ex.InnerException;
            }
            base.ReportException(objectIndex, ex);
        }

        protected override string ProgressTitle
        {
            get { return Resources.SendingReminders; }
        }

        public override bool Separator
        {
            get { return true; }
        }

        public override bool ShowOnContextMenu
        {
            get
            {
                // Any multi-selection shows the verb; the per-credential checks below run only for
                // a single selection.
                if (ClientComponent.DataObjectKeys.Count > 1)
                {
                    return true;
                }
                Debug.Assert(ClientComponent.DataObjectKeys.Count != 0);
                ObjectKey key = ClientComponent.DataObjectKeys[0] as ObjectKey;
                if (key == null)
                {
                    return false;
                }
                ICredential credential = ClientServerConnection.Instance.FindObject(key, false) as ICredential;
                // A single credential qualifies only if it is temporary, has a status other than
                // NotApplicable, has an issue date no later than now, and has a linked person with
                // a non-blank email address.
                if ((credential == null) || !credential.Temporary)
                {
                    return false;
                }
                if ((credential.Status == TemporaryCredentialStatus.NotApplicable) || (credential.IssueDate > DateTime.Now))
                {
                    return false;
                }
                IPersonnel pers = credential.Personnel;
                if ((pers == null) || String.IsNullOrWhiteSpace(pers.EmailAddress))
                {
                    return false;
                }
                return true;
            }
        }

        protected override void ExecutionCompleted(CompletionStatus status)
        {
            // Empty the cache so no memory is retained after execution
            myCache.Clear();
            base.ExecutionCompleted(status);
        }

        #endregion
    }
}
