/*
 * Keeps the cached AssaAbloyClearanceMode objects current and reports each create, change or
 * delete against every Dsr entry. Each handler casts the object and applies its cache operation.
 * It then calls NotifyClearanceModeChanged, which loops over CacheManager.Dsr.GetAll() and raises
 * a download-required change through the injected notifier.
 */
using System;

using LanneDex.CrossFire.Common.Actions;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.EventServer;
using LanneDex.CrossFire.Common.ObjectDefinitions;

using LanneDex.NextGen.Common.AssaAbloyObjects;

namespace LanneDex.NextGen.Server.GalveLio
{
	public class ClearanceModeSubscriber : Subscriber
	{
		private readonly IChangeNotifier _changeNotifier;

		public ClearanceModeSubscriber(IChangeNotifier changeNotifier)
		{
			this._changeNotifier = changeNotifier;
		}

		public override Type ObjectType
		{
			get { return typeof (AssaAbloyClearanceMode); }
		}

		public override string[] FilterNotificationsBy
		{
			get { return new[] { nameof(AssaAbloyClearanceMode.ClearanceModeType), nameof(AssaAbloyClearanceMode.ClearanceID) }; }
		}

		public override void ObjectCreated(DataServiceObject dso, ObjectCreatedEventArgs e)
		{
			var clearanceMode = dso as AssaAbloyClearanceMode;
			// Objects of any other type are ignored, so neither the cache nor any Dsr entry is
			// touched.
			if (clearanceMode == null)
			{
				return;
			}

			CacheManager.ClearanceMode.AddOrUpdate(clearanceMode);

			this.NotifyClearanceModeChanged(clearanceMode, e);
		}

		public override void ObjectDeleted(DataServiceObject dso, ObjectDeletedEventArgs e)
		{
			var clearanceMode = dso as AssaAbloyClearanceMode;
			if (clearanceMode == null)
			{
				return;
			}

			CacheManager.ClearanceMode.Remove(clearanceMode);

			this.NotifyClearanceModeChanged(clearanceMode, e);
		}

		public override void ObjectChanged(DataServiceObject dso, ObjectChangedEventArgs e)
		{
			var clearanceMode = dso as AssaAbloyClearanceMode;
			if (clearanceMode == null)
			{
				return;
			}

			// Only the change path hands the event args to the cache along with the object.
			CacheManager.ClearanceMode.AddOrUpdate(clearanceMode, e);

			this.NotifyClearanceModeChanged(clearanceMode, e);
		}

		private void NotifyClearanceModeChanged(AssaAbloyClearanceMode clearanceMode, EventArgs e)
		{
			// With no Dsr entries cached, the cache is still updated but no notification is
			// raised; with three entries, three calls are made.
			foreach (var doorServiceRouter in CacheManager.Dsr.GetAll())
			{
				this._changeNotifier.OnDownloadRequiredChange(doorServiceRouter, clearanceMode, e);
			}
		}
	}
}
