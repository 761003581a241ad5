using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Threading;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.CrossFire.Common.Objects
{
	/// <summary>
	/// Supplies captions, tooltips and enumeration labels for UDF fields, cached per type full name
	/// and rebuilt when the requested culture or the type descriptions change.
	/// </summary>
	public class UdfResourceExtension : IResourceManagerExtension
	{
		private const string EnumPrefix = "_";

		/// <summary>
		/// Keyed by type full name; each inner map goes from resource ID (field name, tooltip ID,
		/// or field name + "_" + enum item) to translated text. Also used as the lock object.
		/// </summary>
		private Dictionary<string, Dictionary<string, string>> _typeMap = new Dictionary<string, Dictionary<string, string>>();

		private CultureInfo _lastCulture;

		public UdfResourceExtension()
		{
			TypeDescriptor.Refreshed += OnTypeRefreshed;
		}

		private void OnTypeRefreshed(RefreshEventArgs e)
		{
			// It's better to listen for refresh events from the TypeDescriptor because the
			// UDF values are bound once - when the client logs in. They will not refresh if
			// a UDF value changes, but TypeDescriptor refreshes will cause the values to be reloaded.
			_typeMap.Clear();
		}

		string IResourceManagerExtension.GetTranslatedStringFromResourceId(Type type, string resourceId, CultureInfo cultureInfo)
		{
			string result = null;

			// ID48257 - it's possible that we want to load custom resources in a non-standard culture - like for Alert Message Format's "Device Type". 
			// Before we fetch a resource, remember the culture in the app domain, and switch to the requested culture if necessary.
			CultureInfo threadCulture = null;
			Dictionary<string, string> customResources = null;
			lock (_typeMap)
			{
				threadCulture = Thread.CurrentThread.CurrentUICulture;
				// A culture change drops every cached type, because the cached strings were
				// translated for the previous culture.
				if (_lastCulture == null
					|| !cultureInfo.ToString().Equals(_lastCulture.ToString()))
				{
					// Switching the thread UI culture here lets the type descriptions load in the
					// requested culture; it is put back only after a cache miss.
					Thread.CurrentThread.CurrentUICulture = cultureInfo;
					_typeMap.Clear();
				}
				// See if we've already loaded resources for this type
				if (!_typeMap.TryGetValue(type.FullName, out customResources))
				{
					customResources = new Dictionary<string, string>();
					Thread.CurrentThread.CurrentUICulture = cultureInfo;
					// No resources, so find any UDFs for this type and load all of the related resources.
					foreach (FieldDescriptor fieldDescriptor in DataTypeService.Instance.GetTypeDescription(type.FullName).Where(field => field.IsUdf))
					{
						// Fields without a caption contribute no caption or tooltip entry, so
						// lookups for them fall through to null.
						if (!string.IsNullOrEmpty(fieldDescriptor.FieldCaption))
						{
							customResources.Add(Utilities.GetToolTipResourceId(fieldDescriptor.FieldName), fieldDescriptor.FieldDescription);
							customResources.Add(fieldDescriptor.FieldName, fieldDescriptor.FieldCaption);
						}
						// If this is an enumeration
						if (!fieldDescriptor.IsNoAccess && fieldDescriptor.FieldType.FullName.Contains("UdfRuntimeEnum")
							&& fieldDescriptor.FieldDefID > 0)
						{
							IDataServiceCollection collection = ClientServerConnection.Instance.FindCollection(typeof(UdfFieldDef), "ObjectID = ?", new object[] { fieldDescriptor.FieldDefID }, null) as IDataServiceCollection;

							// ID48246 - FindCollection may not return a collection
							if (collection != null)
							{
								foreach (UdfFieldDef udfation in collection)
								{
									if (udfation != null)
									{
										foreach (string enumItem in udfation.Enumerations)
										{
											// Dictionary.Add throws on a duplicate key, so two
											// fields or enum items producing the same name fail
											// the whole load for this type.
											customResources.Add(fieldDescriptor.FieldName + EnumPrefix + enumItem,
																udfation.TranslateEnum(enumItem, cultureInfo));
										}
									}
									
								}
							}
						}
					}
					_typeMap.Add(type.FullName, customResources);
					// Switch the app domain's culture back
					Thread.CurrentThread.CurrentUICulture = threadCulture;
					// Recorded only after a successful load, so a failed load leaves the next call
					// to retry.
					_lastCulture = cultureInfo;
				}
			}
			// If we found no custom resource for that type
			if (!customResources.TryGetValue(resourceId, out result) || String.IsNullOrEmpty(result))
			{
				result = null;
			}
			return result;
		}

		IEnumerable<string> IResourceManagerExtension.SupportedTypes
		{
			get
			{
				using (new ContextActivator<IRouterSwitchContext>(new UnconditionalRouterSwitchContext(false)))
				{
					// The collection is read through the unconditional router context; a null
					// result from FindCollection would throw here.
					return (ClientServerConnection.Instance.FindCollection(typeof(UdfSupportedType), null, null) as IDataServiceCollection).Cast<IUdfSupportedType>().Select(value => value.RelatedObjectType);
				}
			}
		}
	}
}
