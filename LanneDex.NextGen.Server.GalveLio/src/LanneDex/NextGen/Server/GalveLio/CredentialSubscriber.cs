/*
 * Forwards Credential create, change and delete events straight to the credential manager, which
 * does all the work. FilterNotificationsBy supplies the list of Credential property names used to
 * filter change notifications.
 */
using System;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.NextGen.Common.SecurityObjects;

namespace LanneDex.NextGen.Server.GalveLio
{
    public class CredentialSubscriber : Subscriber
    {
        private readonly IChangeNotifier _changeNotifier;
        private readonly ICredentialManager _credentialManager;

        public CredentialSubscriber(IChangeNotifier changeNotifier, ICredentialManager credentialManager)
        {
            _changeNotifier = changeNotifier;
            _credentialManager = credentialManager;
        }

        public override Type ObjectType => typeof(Credential);
        public override string[] FilterNotificationsBy => new[] { "ActivationDateTime", "AgencyCode", "BadgeLayoutKey", "CardNumber", "CHUID", "CHUIDFormatID", "CHUIDFormatKey", "Disabled", "ExpirationDateTime", "FacilityCode", "IssueCode", "Lost", "PersonnelID", "Stolen" };

        public override void ObjectCreated(DataServiceObject dso, LanneDex.CrossFire.Common.Core.ObjectCreatedEventArgs e)
        {
            // The cast yields null for an object that is not a Credential, and that null is passed
            // to the manager unchanged; none of these handlers checks it.
            _credentialManager.ProcessCredentialCreated(dso as Credential, e);
        }

        public override void ObjectDeleted(DataServiceObject dso, LanneDex.CrossFire.Common.Core.ObjectDeletedEventArgs e)
        {
            _credentialManager.ProcessCredentialDeleted(dso as Credential, e);
        }

        public override void ObjectChanged(DataServiceObject dso, LanneDex.CrossFire.Common.Core.ObjectChangedEventArgs e)
        {
            _credentialManager.ProcessCredentialChanged(dso as Credential, e);
        }
    }
}
