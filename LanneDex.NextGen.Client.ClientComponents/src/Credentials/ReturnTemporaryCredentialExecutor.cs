/*
 * Returns temporary credentials from a context-menu action, one selected object per Execute call.
 * Execute resolves each key through a cache, either to a person or to a credential, and checks it.
 * It then calls ReturnTemporaryCredential on the owning person and persists that person as the
 * current operator. ShowOnContextMenu decides whether the item appears by querying the server,
 * ShowParametersDialog asks the operator nothing, and ExecutionCompleted clears the cache so each
 * run starts empty.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Client.ClientComponents.Properties;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.Core;
using System.Linq;
using LanneDex.NextGen.Client.ClientComponents.VisitorManagement;

namespace LanneDex.NextGen.Client.ClientComponents.Credentials
{
    using Personnel = LanneDex.NextGen.Common.SecurityObjects.Personnel;
    /// <summary>
    /// Context-menu action that returns temporary credentials; a selected person must hold exactly
    /// one non-deleted temporary credential, and a selected credential must be temporary and assigned.
    /// </summary>
    public class ReturnTemporaryCredentialExecutor : OptimizedMultiselectionProgressExecutor
    {
        public ReturnTemporaryCredentialExecutor() {}

        public override string DisplayName
        {
            get { return Resources.ReturnTemporaryVerb; }
        }

        public override Icon DisplayIcon
        {
            get { return null; }
        }

        /// <summary>
        /// Holds the objects looked up during one run; Execute and ProgressMessage both read from
        /// it, and ExecutionCompleted clears it.
        /// </summary>
        private QuickExecutorCache<IDataServiceObject> myCache = new QuickExecutorCache<IDataServiceObject>();

        /// <summary>
        /// Returns either a packaged error naming the object or the result of persisting the
        /// person; for example, a person key matching two credentials yields MultTempCredForPerson,
        /// and nothing is changed or saved.
        /// </summary>
        protected override ServerResult Execute(int objectIndex, ObjectKey objectKey)
        {
            List<ICredential> matchingCredentials = new List<ICredential>();
            IPersonnel personnel = null;

            if (objectKey.ClassType == typeof(Personnel))
            {
                personnel = myCache.GetObject(objectKey) as IPersonnel;
                if (personnel != null)
                {
                    // Only non-deleted temporary credentials are counted, so a person with a
                    // permanent card as well as a temporary one returns the temporary one.
                    using (var credentials = ClientServerConnection.Instance.FindCollection(typeof(Credential), "Status <> -1 and PersonnelID=?", new object[] { personnel.ObjectID }) as IDataServiceCollection)
                    {
                        // Only the credential objects are read, so their containers are not loaded
                        // while enumerating.
                        credentials.LoadContainerOnEnumeration = false;
                        foreach (var cred in credentials)
                        {
                            matchingCredentials.Add(cred as ICredential);
                        }
                    }
                    // Zero matches and several matches both fail with a message naming the person,
                    // so only a person with exactly one match goes on.
                    if (matchingCredentials.Count == 0)
                    {
                        return CredentialClientComponent.PackageError(Resources.NoTempCredForPerson, personnel.Name);
                    }
                    else if (1 != matchingCredentials.Count)
                    {
                        return CredentialClientComponent.PackageError(Resources.MultTempCredForPerson, personnel.Name);
                    }
                }
            }
            else
            {
                // The checks run in order (missing, not temporary, held by the hidden placeholder
                // person), and the first that fails decides the message.
                var credential = myCache.GetObject(objectKey) as ICredential;
                if (credential == null)
                {
                    return CredentialClientComponent.PackageError(Resources.NoCred, objectKey.ToString());
                }
                if (!credential.Temporary)
                {
                    return CredentialClientComponent.PackageError(Resources.NotTemporary, credential.Name);
                }
                // A credential owned by the hidden placeholder person counts as not assigned, so
                // there is nothing to return.
                if (credential.PersonnelID == HiddenPersonnel.HIDDEN_PERSONNEL_ID)
                {
                    return CredentialClientComponent.PackageError(Resources.ReturnNotAssigned, credential.Name);
                }
                matchingCredentials.Add(credential);
            }
            // For a selected credential the owner is looked up, because the return is recorded on
            // and persisted through the person.
            if( personnel == null )
            {
                personnel = matchingCredentials[0].Personnel;
            }
            if (personnel == null)
            {
                return CredentialClientComponent.PackageError(Resources.NoPersonForCred, matchingCredentials[0].Name);
            }
            // Both branches leave exactly one credential in the list, so this loop calls
            // ReturnTemporaryCredential once per object.
            foreach (var matchingCredential in matchingCredentials)
            {
                ((Personnel)personnel).ReturnTemporaryCredential(matchingCredential);
            }
            // The person is saved with the current operator's data service object, and the
            // framework reports this result as the object's success or failure.
            return ClientServerConnection.Instance.PersistObject(personnel, ClientComponentsManager.TheCurrentOperator.DataServiceObject);
        }

        /// <summary>
        /// Returning needs no parameters, so the run always goes ahead.
        /// </summary>
        protected override bool ShowParametersDialog(Form parentForm)
        {
            return true;
        }

        protected override string FailureNodeTitle
        {
            get { return Resources.ReturnTempFailed; }
        }

        protected override string SuccessNodeTitle
        {
            get { return Resources.ReturnTempSuccess; }
        }

        protected override string CompletionMessage
        {
            get { return Resources.ReturnTempCompleted; }
        }

        protected override string ProgressMessage(ObjectKey objectKey, bool afterCompletion)
        {
            // For a person key the cached object is the person, so the progress text shows the
            // person's name rather than a credential's.
            IDataServiceObject credential = myCache.GetObject(objectKey);
            if (!afterCompletion)
            {
                return string.Format(CultureInfo.CurrentUICulture, Resources.ReturningTempCred, credential.Property["Name"]);
            }
            return string.Format(CultureInfo.CurrentUICulture, Resources.TempCredReturned, credential.Property["Name"]);
        }

        protected override void ReportException(int objectIndex, Exception ex)
        {
            // Unwraps an inner exception carrying the credential marker so the operator sees its
            // message.
            if( ex.InnerException != null && ex.InnerException.Data.Contains(CredentialClientComponent.ExecptionMarker) )
            {
                // The operator sees the inner exception's message in place of the wrapper's.
                ex = ex.InnerException;
            }
            base.ReportException(objectIndex, ex);
        }

        protected override string ProgressTitle
        {
            get { return Resources.ReturnTempCredsTitle; }
        }

        public override bool Separator
        {
            // No separator is drawn with this item, whereas the activate action returns true here.
            get { return false; }
        }

        public override bool ShowOnContextMenu
        {
            get
            {
                // Unlike the activate action, the environment check runs before the
                // multi-selection shortcut, so it also applies when several objects are selected.
                if (!LanneDex.CrossFire.Common.Shared.MultiVersionEnvironmentHelper.ShowOnContextMenu(ClientComponent.DataObjectKeys))
                {
                    return false;
                }
                // With several objects selected the item shows without checking each one; Execute
                // applies the checks per object.
                if( ClientComponent.DataObjectKeys.Count > 1 )
                {
                    return true;
                }
                // A first selected key that is not an ObjectKey hides the item.
                ObjectKey key = ClientComponent.DataObjectKeys[0] as ObjectKey;
                if( key == null )
                {
                    return false;
                }
                if( key.ClassType == typeof(Personnel) )
                {
                    // Uses the same status-and-owner filter as Execute, so the menu and Execute
                    // agree on how many credentials the person has; caching and accepting
                    // conflicts keep this menu check to a plain read.
                    IDataServiceCollection creds = ClientServerConnection.Instance.FindCollection(typeof(Credential),
                        "Status<>-1 and PersonnelID=?", new object[] { key.Values[0] }, null,  CollectionOptions.Caching | CollectionOptions.AcceptConflicts) as IDataServiceCollection;
                    if( creds == null )
                    {
                        return false;
                    }
                    using (creds)
                    {
                        // The item shows only when the person has exactly one
                        // non-deleted credential.
                        if (creds.Count != 1)
                        {
                            return false;
                        }
                        return true;
                    }
                }
                // The credential must be temporary and held by someone other than the placeholder
                // person; unlike the activate action, a lost or stolen credential still shows the
                // item, matching Execute, which does not reject those either.
                ICredential credential = ClientServerConnection.Instance.FindObject(key, false) as ICredential;
                if( credential != null && credential.Temporary)
                {
                    return credential.PersonnelID != HiddenPersonnel.HIDDEN_PERSONNEL_ID;
                }
                return false;
            }
        }

        protected override void ExecutionCompleted(CompletionStatus status)
        {
            // Drops objects cached during the run so the next run loads them again.
            myCache.Clear();
            // The base completion handling runs after the cache is cleared.
            base.ExecutionCompleted(status);
        }
    }
}
