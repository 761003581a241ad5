/*
 * Returns a translated label for the "Active" resource id when asked about TimeSpec or Holiday,
 * and lists those two full type names as the ones it supports.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using LanneDex.CrossFire.Client.ClientComponents.Properties;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Objects;

namespace LanneDex.CrossFire.Client.ClientComponents.Schedules
{
	public class ScheduleResourceExtension : IResourceManagerExtension
	{
		public string GetTranslatedStringFromResourceId(Type type, string resourceId, CultureInfo cultureInfo)
		{
			if (type == typeof(TimeSpec) || type == typeof(Holiday))
			{
				if (resourceId == "Active")
				{
					return Resources.Schedules_ActiveOnServer;
				}
			}

			// Any other type or resource id gives null.
			return null;
		}

		/// <summary>
		/// Full type names, matching the two types checked above.
		/// </summary>
		private static string[] supportedTypes = new string[] { typeof(TimeSpec).FullName, typeof(Holiday).FullName };

		IEnumerable<string> IResourceManagerExtension.SupportedTypes
		{
			get { return supportedTypes; }
		}
	}
}
