/*
 * A schedule item that exposes the inherited interval count as read-only and publishes the
 * earliest start date and latest end date that schedules may use.
 */
using System;
using TORLEVO.Enterprise.Common.EventManagement;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Extensions;
using LanneDex.CrossFire.Common.ObjectDefinitions;

namespace LanneDex.CrossFire.Common.Objects
{
		#region ScheduleBase

		[Serializable()]
		public class ScheduleBase : ScheduleItem
		{
			#region Public properties

			/// <summary>
			/// The "new" modifier hides the base member, so only a getter is available through this
			/// type.
			/// </summary>
			public new int TimeIntervalCount
			{
				get { return base.TimeIntervalCount; }
			}

			#endregion

			public static DateTime MAX_END_DATE = new DateTime(9998, 12, 30, 0, 0, 0);
			public static DateTime MIN_START_DATE = new DateTime(1753, 1, 1, 0, 0, 0);
		}

		#endregion
}
