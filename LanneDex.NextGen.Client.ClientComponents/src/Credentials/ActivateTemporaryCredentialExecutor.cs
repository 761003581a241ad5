/*
 * Activates temporary credentials for each selected person or credential as one step of a
 * multiselection progress run. ShowParametersDialog runs first: it stamps the issue date as now
 * and takes the expiration date from a dialog, and returning false there cancels the run. Execute
 * relies on both dates having been set. It resolves each key through a shared cache into a list of
 * credentials and their owner, calls the owner's activation for each credential, and persists the
 * owner. ProgressMessage reads the same cache, and ExecutionCompleted clears it once the run
 * finishes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Client.ClientComponents.Properties;
using LanneDex.NextGen.Client.ClientComponents.VisitorManagement;
using LanneDex.CrossFire.Client.Core;

namespace LanneDex.NextGen.Client.ClientComponents.Credentials
{
    using Personnel = LanneDex.NextGen.Common.SecurityObjects.Personnel;
    public class ActivateTemporaryCredentialExecutor : OptimizedMultiselectionProgressExecutor
    {
        public ActivateTemporaryCredentialExecutor() {}

        public override string DisplayName
        {
            get { return Resources.ActivateTemporaryVerb; }
        }

        public override Icon DisplayIcon
        {
            get { return null; }
        }

        /// <summary>
        /// Holds the objects looked up by key during one run and is shared by Execute,
        /// ProgressMessage and ShowOnContextMenu's callers; emptied when the run completes so a
        /// later run fetches fresh data.
        /// </summary>
        private QuickExecutorCache<IDataServiceObject> myCache = new QuickExecutorCache<IDataServiceObject>();

        /// <summary>
        /// Both dates are set by ShowParametersDialog and read with .Value in Execute, so Execute
        /// must only run after that dialog returned true.
        /// </summary>
        private DateTime? _expirationDate;
        private DateTime? _issueDate;

        /// <summary>
        /// Each reject case returns a packaged error result instead of throwing, so the base class
        /// can report that one item and go on to the next; otherwise the result of persisting the
        /// person is returned.
        /// </summary>
        protected override ServerResult Execute(int objectIndex, ObjectKey objectKey)
        {
            List<ICredential> matchingCredentials = new List<ICredential>();
            IPersonnel personnel = null;

            // A selected person activates every temporary credential of theirs that is not deleted,
            // lost, stolen or disabled; a selected credential must itself be temporary and assigned.
            if (objectKey.ClassType == typeof(Personnel))
            {
                personnel = myCache.GetObject(objectKey) as IPersonnel;
                if (personnel != null)
                {
                    using (var credentials = ClientServerConnection.Instance.FindCollection(typeof(Credential), "Status <> -1 and Lost = 0 and Stolen = 0 and Disabled = 0 and PersonnelID=?", new object[] { personnel.ObjectID }) as IDataServiceCollection)
                    {
                        credentials.LoadContainerOnEnumeration = false;
                        foreach (var cred in credentials)
                        {
                            matchingCredentials.Add(cred as ICredential);
                        }
                    }
                    // The search found nothing for this person, so the person's name is reported
                    // rather than the key-based error further down.
                    if (matchingCredentials.Count == 0)
                    {
                        return CredentialClientComponent.PackageError(Resources.NoTempCredForPerson, personnel.Name);
                    }
                }
            }
            else
            {
                var credential = myCache.GetObject(objectKey) as ICredential;
                if (credential == null || !credential.Temporary)
                {
                    return CredentialClientComponent.PackageError(Resources.NotTemporary, credential == null ? objectKey.ToString() : credential.Name);
                }
                if (credential.Lost || credential.Stolen)
                {
                    return CredentialClientComponent.PackageError(Resources.CantActLostStolen, credential.Name);
                }
                if (credential.PersonnelID == HiddenPersonnel.HIDDEN_PERSONNEL_ID)
                {
                    return CredentialClientComponent.PackageError(Resources.CantActivateNoPerson, credential.Name);
                }
                matchingCredentials.Add(credential);
            }
            // Reached with an empty list only when the key named a Personnel that the cache could
            // not resolve to an IPersonnel, so the raw key is reported.
            if (matchingCredentials.Count == 0)
            {
                return CredentialClientComponent.PackageError(Resources.NoCred, objectKey.ToString());
            }
            // For a selected credential the owner comes from the single credential in the list.
            if (personnel == null)
            {
                personnel = matchingCredentials[0].Personnel;
            }
            if (personnel == null)
            {
                return CredentialClientComponent.PackageError(Resources.NoPersonForCred, matchingCredentials[0].Name);
            }
            // All credentials are activated in memory on the one person object, then saved with a
            // single persist attributed to the current operator.
            foreach (var matchingCredential in matchingCredentials)
            {
                ((Personnel)personnel).ActivateTemporaryCredential(matchingCredential, _issueDate.Value, _expirationDate.Value);
            }
            return ClientServerConnection.Instance.PersistObject(personnel, ClientComponentsManager.TheCurrentOperator.DataServiceObject);
        }

        protected override string FailureNodeTitle
        {
            get { return Resources.TempCredsActFailed; }
        }

        protected override string SuccessNodeTitle
        {
            get { return Resources.TempCredsActSuccess; }
        }

        /// <summary>
        /// Returning false when the expiration dialog yields no date cancels the operation; the
        /// issue date is the moment the dialog was opened, not when it closed.
        /// </summary>
        protected override bool ShowParametersDialog(Form parentForm)
        {
            _issueDate = DateTime.Now;
            _expirationDate = ActivateTemporaryCredentialForm.DisplayForm(parentForm);
            if (! _expirationDate.HasValue)
            {
                return false;
            }
            _expirationDate = _expirationDate.Value;
            return true;
        }

        protected override string CompletionMessage
        {
            get { return Resources.TempCredsActivated; }
        }

        /// <summary>
        /// Reads the Name property of whatever object the key maps to, which may be a person or a
        /// credential.
        /// </summary>
        protected override string ProgressMessage(ObjectKey objectKey, bool afterCompletion)
        {
            IDataServiceObject credential = myCache.GetObject(objectKey);
            if (!afterCompletion)
            {
                return string.Format(CultureInfo.CurrentUICulture, Resources.ActivateTemporaryCredential, credential.Property["Name"]);
            }
            return string.Format(CultureInfo.CurrentUICulture, Resources.TemporaryCredentialActivated, credential.Property["Name"]);
        }

        /// <summary>
        /// When the inner exception carries the credential component's marker in its Data, that
        /// inner exception is reported in place of its wrapper, so the user sees the marked
        /// message.
        /// </summary>
        protected override void ReportException(int objectIndex, Exception ex)
        {
            if( ex.InnerException != null && ex.InnerException.Data.Contains(CredentialClientComponent.ExecptionMarker) )
            {
                ex = ex.InnerException;
            }
            base.ReportException(objectIndex, ex);
        }

        protected override string ProgressTitle
        {
            get { return Resources.ActivateTemporaryTitle; }
        }

        public override bool Separator
        {
            get { return true; }
        }

        public override bool ShowOnContextMenu
        {
            // Any multi-selection shows the verb without checks. For a single key, a person
            // qualifies when they own at least one credential that is not deleted, lost or stolen.
            // A credential qualifies when it is temporary, not lost or stolen, and assigned to a
            // real person, the same checks Execute applies.
            get
            {
                if( ClientComponent.DataObjectKeys.Count > 1 )
                {
                    return true;
                }
                ObjectKey key = ClientComponent.DataObjectKeys[0] as ObjectKey;
                if( key == null )
                {
                    return false;
                }
                if (!LanneDex.CrossFire.Common.Shared.MultiVersionEnvironmentHelper.ShowOnContextMenu(ClientComponent.DataObjectKeys))
                {
                    return false;
                }
                if( key.ClassType == typeof(Personnel) )
                {
                    IDataServiceCollection creds = ClientServerConnection.Instance.FindCollection(typeof(Credential),
                        "Status<>-1 and Lost=0 and Stolen=0 and PersonnelID=?",
                        new object[] { key.Values[0] }, null, CollectionOptions.Caching | CollectionOptions.AcceptConflicts) as IDataServiceCollection;
                    // A null collection is treated as no candidates, so the verb is hidden.
                    if( creds == null )
                    {
                        return false;
                    }
                    using (creds)
                    {
                        if( creds.Count == 0 )
                        {
                            return false;
                        }
                        return true;
                    }
                }
                ICredential credential = ClientServerConnection.Instance.FindObject(key, false) as ICredential;
                if( credential != null && credential.Temporary && ! credential.Lost && !credential.Stolen)
                {
                    return credential.PersonnelID != HiddenPersonnel.HIDDEN_PERSONNEL_ID;
                }
                return false;
            }
        }

        /// <summary>
        /// The cache is emptied before the base completion handling runs.
        /// </summary>
        protected override void ExecutionCompleted(CompletionStatus status)
        {
            myCache.Clear();
            base.ExecutionCompleted(status);
        }
    }
}
