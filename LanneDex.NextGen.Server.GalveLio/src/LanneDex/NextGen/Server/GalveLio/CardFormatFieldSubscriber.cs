/*
 * Turns every created, changed or deleted CardFormatField into one call that bundles changes for
 * the field's card format. The object itself is not cached here. ProcessChange ignores anything
 * that is not a CardFormatField and passes only its CardFormatID to the credential manager, so
 * field events on the same format reach the manager under one format id.
 */
using System;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.NextGen.Common.SecurityObjects;

namespace LanneDex.NextGen.Server.GalveLio
{
    public class CardFormatFieldSubscriber : Subscriber
    {
        private readonly IChangeNotifier _changeNotifier;
        private readonly CredentialManager _credentialManager;

        public CardFormatFieldSubscriber(IChangeNotifier changeNotifier, CredentialManager credentialManager)
        {
            _changeNotifier = changeNotifier;
            _credentialManager = credentialManager;
        }

        public override Type ObjectType => typeof(CardFormatField);

        public override void ObjectCreated(DataServiceObject dso, LanneDex.CrossFire.Common.Core.ObjectCreatedEventArgs e)
        {
            ProcessChange(dso, e, null);
        }

        public override void ObjectDeleted(DataServiceObject dso, LanneDex.CrossFire.Common.Core.ObjectDeletedEventArgs e)
        {
            ProcessChange(dso, e, null);
        }

        public override void ObjectChanged(DataServiceObject dso, LanneDex.CrossFire.Common.Core.ObjectChangedEventArgs e)
        {
            ProcessChange(dso, e, null);
        }

        /// <summary>
        /// All three event kinds share this path, so the manager cannot tell creation, change and
        /// deletion apart.
        /// </summary>
        private void ProcessChange(DataServiceObject dso, EventArgs e, Func<CardFormatField, bool> cacheFunc)
        {
            var cardFormatField = dso as CardFormatField;

            if (cardFormatField == null)
                return;

            _credentialManager.BundleCardFormatAndCardFormatFieldChanges(cardFormatField.CardFormatID);
        }
    }
}
