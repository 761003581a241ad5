/*
 * Keeps the cached AssaAbloyCardFormat objects in step with data-service events and forwards each
 * event to the credential manager. Create, change and delete handlers all go through
 * ProcessChange, each supplying its cache operation and the matching CredentialManager handler.
 * The cache is updated first, then the handler runs with the original event args.
 */
using System;
using System.Collections.Generic;

using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.EventServer;
using LanneDex.CrossFire.Common.ObjectDefinitions;

using LanneDex.NextGen.Common.AssaAbloyObjects;

namespace LanneDex.NextGen.Server.GalveLio
{
	public class AssaAbloyCardFormatSubscriber : Subscriber
	{
		private readonly IChangeNotifier _changeNotifier;
		private readonly CredentialManager _credentialManager;

		public AssaAbloyCardFormatSubscriber(IChangeNotifier changeNotifier, CredentialManager credentialManager)
		{
			this._changeNotifier = changeNotifier;
			this._credentialManager = credentialManager;
		}

		public override Type ObjectType
		{
			get { return typeof (AssaAbloyCardFormat); }
		}

		public override string[] FilterNotificationsBy
		{
			// These two property names are what this subscriber reports for filtering its
			// notifications.
			get { return new[] { nameof(AssaAbloyCardFormat.CHUIDFormatID), nameof(AssaAbloyCardFormat.CardFormatID) }; }
		}

		public override void ObjectCreated(DataServiceObject dso, ObjectCreatedEventArgs e)
		{
			this.ProcessChange(dso, e, CacheManager.AssaAbloyCardFormat.AddOrUpdate, this._credentialManager.UpdateAssaAbloyCardFormatObjectCreatedEvent);
		}

		public override void ObjectDeleted(DataServiceObject dso, ObjectDeletedEventArgs e)
		{
			this.ProcessChange(dso, e, CacheManager.AssaAbloyCardFormat.Remove, this._credentialManager.UpdateAssaAbloyCardFormatObjectDeletedEvent);
		}

		public override void ObjectChanged(DataServiceObject dso, ObjectChangedEventArgs e)
		{
			this.ProcessChange(dso, e, CacheManager.AssaAbloyCardFormat.AddOrUpdate, this._credentialManager.UpdateAssaAbloyCardFormatObjectChangedEvent);
		}

		private void ProcessChange(DataServiceObject dso, EventArgs e, Func<AssaAbloyCardFormat, bool> cacheFunc, Action<AssaAbloyCardFormat, EventArgs> credentialManagerFunc)
		{
			var assaAbloyCardFormat = dso as AssaAbloyCardFormat;
			// Objects of any other type are dropped without touching the cache or the credential
			// manager.
			if (assaAbloyCardFormat == null)
			{
				return;
			}

			// The bool from the cache operation is ignored, so the credential manager handler runs
			// whether or not the cache changed.
			cacheFunc(assaAbloyCardFormat);

			credentialManagerFunc(assaAbloyCardFormat, e);
		}
	}
}
