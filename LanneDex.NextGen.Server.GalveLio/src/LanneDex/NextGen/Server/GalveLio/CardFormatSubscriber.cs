/*
 * Mirrors CardFormat create, change and delete events into the CacheManager.CardFormat cache.
 * Every event passes through ProcessChange with the cache operation to apply. Only change events
 * that touch Length or CardTechnology are also handed to the credential manager, keyed by the
 * format's ObjectID.
 */
using System;

using LanneDex.CrossFire.Common.Actions;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.EventServer;
using LanneDex.CrossFire.Common.LogMessageFormats;

using LanneDex.NextGen.Common.SecurityObjects;

namespace LanneDex.NextGen.Server.GalveLio
{
	public class CardFormatSubscriber : Subscriber
	{
		private readonly IChangeNotifier _changeNotifier;
		private readonly CredentialManager _credentialManager;

		public CardFormatSubscriber(IChangeNotifier changeNotifier, CredentialManager credentialManager)
		{
			this._changeNotifier = changeNotifier;
			this._credentialManager = credentialManager;
		}

		public override Type ObjectType
		{
			get { return typeof (CardFormat); }
		}

		public override void ObjectCreated(DataServiceObject dso, ObjectCreatedEventArgs e)
		{
			this.ProcessChange(dso, e, CacheManager.CardFormat.AddOrUpdate);
		}

		public override void ObjectDeleted(DataServiceObject dso, ObjectDeletedEventArgs e)
		{
			this.ProcessChange(dso, e, CacheManager.CardFormat.Remove);
		}

		public override void ObjectChanged(DataServiceObject dso, ObjectChangedEventArgs e)
		{
			this.ProcessChange(dso, e, CacheManager.CardFormat.AddOrUpdate);
		}

		private void ProcessChange(DataServiceObject dso, EventArgs e, Func<CardFormat, bool> cacheFunc)
		{
			var cardFormat = dso as CardFormat;
			// Objects of any other type leave both the cache and the credential manager untouched.
			if (cardFormat == null)
			{
				return;
			}

			cacheFunc(cardFormat);

			// Created and deleted events are not ObjectChangedEventArgs, so they stop after the
			// cache step.
			var objectChangedEventArgs = e as ObjectChangedEventArgs;
			if (objectChangedEventArgs != null)
			{
				// A change to any other property updates the cache but starts no bundling; a
				// change to both listed properties still calls it once.
				if (objectChangedEventArgs.Contains("Length") || objectChangedEventArgs.Contains("CardTechnology"))
				{
					this._credentialManager.BundleCardFormatAndCardFormatFieldChanges(cardFormat.ObjectID);
				}
			}
		}
	}
}
