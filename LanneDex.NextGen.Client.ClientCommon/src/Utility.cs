/*
 * Keeps the client's list of site managers and its single sign-on settings in files on local disk,
 * with the WCF client configuration as a fallback source. Each path property builds its folder and
 * an empty file on first use and caches the path. GetSiteManagersFromSettingsFile reads the XML
 * list through GetSavedSiteManagers and GetSiteManagerInfo, or seeds it from "ClientSession"
 * endpoints and writes it back through GetChildNodes. SiteManagerList is a shared static cache
 * that UpdateSiteManagerList refills in place after each read or save. Most failures are shown in
 * a message box and become null or default results instead of exceptions.
 */
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.ServiceModel.Configuration;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;

namespace LanneDex.NextGen.Client.ClientCommon
{
	/// <summary>
	/// One site manager entry; its property names are matched case-insensitively against
	/// SiteManagerChildNodeNames when the XML file is read and written, so renaming a property
	/// changes the file format.
	/// </summary>
	public class SiteManagerConfigurationInfo
	{
		public SiteManagerConfigurationInfo()
		{
		}

		public SiteManagerConfigurationInfo(string displayName, string fqdn, int port, bool isDefault)
		{
			this.DisplayName = displayName;
			this.FQDN = fqdn;
			this.Port = port;
			this.Default = isDefault;
		}

		public SiteManagerConfigurationInfo(SiteManagerConfigurationInfo site)
		{
			this.DisplayName = site.DisplayName;
			this.FQDN = site.FQDN;
			this.Port = site.Port;
			this.Default = site.Default;
		}

		/// <summary>
		/// Uses the one name as both display name and host; Port 0 means no port is set, and
		/// BuildComparableUri replaces it with the base address's port.
		/// </summary>
		public SiteManagerConfigurationInfo(string displayName)
		{
			this.FQDN = (this.DisplayName = displayName);
			this.Port = 0;
			this.Default = false;
		}

		public string DisplayName { get; set; }

		public string FQDN { get; set; }

		public int Port { get; set; }

		public bool Default { get; set; }

		/// <summary>
		/// Formatting an entry as a string yields only its display name.
		/// </summary>
		public override string ToString()
		{
			return this.DisplayName;
		}
	}

	public static class Utility
	{
		/// <summary>
		/// The path getter creates an empty file when none exists, so on first run deserialization
		/// fails and the catch returns the same defaults as the parameterless constructor. Any read
		/// error or a type rejected by the binder ends the same way.
		/// </summary>
		public static SingleSignOnConfiguration GetSingleSignOnConfiguration()
		{
			FileStream fileStream = null;
			SingleSignOnConfiguration result;
			try
			{
				fileStream = new FileStream(Utility.SingleSignOnConfigPath, FileMode.Open);
				BinaryFormatter binaryFormatter = new BinaryFormatter();
				binaryFormatter.Binder = new SingleSignOnConfigurationBinder();
				SingleSignOnConfiguration singleSignOnConfiguration = (SingleSignOnConfiguration)binaryFormatter.Deserialize(fileStream);
				fileStream.Close();
				result = singleSignOnConfiguration;
			}
			catch (Exception)
			{
				if (fileStream != null)
				{
					fileStream.Close();
				}
				result = new SingleSignOnConfiguration(true, false);
			}
			return result;
		}

		public static void WriteSingleSignOnConfiguration(SingleSignOnConfiguration ssO)
		{
			FileStream fileStream = null;
			try
			{
				// Errors here are shown to the user and not passed on, so callers cannot tell
				// whether the write succeeded.
				fileStream = new FileStream(Utility.SingleSignOnConfigPath, FileMode.OpenOrCreate);
				new BinaryFormatter().Serialize(fileStream, ssO);
				fileStream.Close();
			}
			catch (Exception ex)
			{
				if (fileStream != null)
				{
					fileStream.Close();
				}
				MessageBox.Show(ex.Message);
			}
		}

		public static SiteManagerConfigurationInfo GetSiteManagerInfoFromEndPoint(Uri endPointUri)
		{
			if (endPointUri == null)
			{
				return null;
			}
			string dnsSafeHost = endPointUri.DnsSafeHost;
			if (dnsSafeHost == null)
			{
				return null;
			}
			return new SiteManagerConfigurationInfo
			{
				DisplayName = dnsSafeHost,
				FQDN = dnsSafeHost,
				Port = endPointUri.Port
			};
		}

		/// <summary>
		/// Replaces the whole file with a SiteManagers root holding one SiteManager element per
		/// entry. Null or empty input, or a missing file, leaves both file and cache untouched.
		/// </summary>
		public static void SaveSiteManagersToSettingsFile(IEnumerable<SiteManagerConfigurationInfo> siteManagers)
		{
			try
			{
				if (siteManagers == null || siteManagers.Count<SiteManagerConfigurationInfo>() == 0)
				{
					return;
				}
				string siteManagerConfigPath = Utility.SiteManagerConfigPath;
				if (string.IsNullOrWhiteSpace(siteManagerConfigPath) || File.Exists(siteManagerConfigPath).Equals(false))
				{
					return;
				}
				XElement siteManagersElement = new XElement("SiteManagers");
				foreach (SiteManagerConfigurationInfo siteManagerConfigurationInfo in siteManagers)
				{
					siteManagersElement.Add(new XElement("SiteManager", Utility.GetChildNodes(siteManagerConfigurationInfo)));
				}
				siteManagersElement.Save(siteManagerConfigPath);
				// The cache is refreshed only after the save succeeds, so SiteManagerList matches
				// what is on disk.
				Utility.UpdateSiteManagerList(siteManagers);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		/// <summary>
		/// Returns the address of the first endpoint named "ClientSession" in the WCF client
		/// section, or null if the section or such an endpoint is missing.
		/// </summary>
		public static Uri GetClientEndPoint()
		{
			ClientSection clientSection = ConfigurationManager.GetSection("system.serviceModel/client") as ClientSection;
			if (clientSection == null)
			{
				return null;
			}
			ChannelEndpointElementCollection endpoints = clientSection.Endpoints;
			if (endpoints == null)
			{
				return null;
			}
			for (int i = 0; i < endpoints.Count; i++)
			{
				ChannelEndpointElement channelEndpointElement = endpoints[i];
				if (channelEndpointElement.Name == "ClientSession")
				{
					return channelEndpointElement.Address;
				}
			}
			return null;
		}

		public static ComparableUri BuildComparableUri(Uri baseUri, SiteManagerConfigurationInfo smInfo)
		{
			try
			{
				if (baseUri == null || smInfo == null)
				{
					return null;
				}
				if (string.IsNullOrWhiteSpace(smInfo.FQDN))
				{
					return null;
				}
				UriBuilder uriBuilder = new UriBuilder(baseUri)
				{
					Host = smInfo.FQDN
				};
				// This writes the base port back into the caller's entry, so the entry itself
				// changes as a side effect.
				if (smInfo.Port == 0)
				{
					smInfo.Port = baseUri.Port;
				}
				uriBuilder.Port = smInfo.Port;
				return new ComparableUri(uriBuilder.Uri);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
			return null;
		}

		/// <summary>
		/// Stores the chosen server as the value of the CurrentSiteManager element in the per-user
		/// file.
		/// </summary>
		public static void SaveCurrentApplicationServer(string applicationServer)
		{
			try
			{
				string currentSiteManagerConfigPath = Utility.CurrentSiteManagerConfigPath;
				if (string.IsNullOrWhiteSpace(currentSiteManagerConfigPath) || File.Exists(currentSiteManagerConfigPath).Equals(false))
				{
					return;
				}
				// The path getter can leave a zero-length file, which fails to parse; the catch
				// below then writes a fresh document.
				XElement rootElement = XElement.Load(currentSiteManagerConfigPath);
				// IsEmpty is true only for an element with no content, such as a self-closing
				// root, and that root is rebuilt from scratch. A non-empty root without a
				// CurrentSiteManager element is saved back unchanged.
				if (!rootElement.IsEmpty)
				{
					if (rootElement.Descendants("CurrentSiteManager") != null && rootElement.Descendants("CurrentSiteManager").Count<XElement>() != 0)
					{
						rootElement.Descendants("CurrentSiteManager").ElementAt(0).Value = applicationServer;
					}
				}
				else
				{
					rootElement = new XElement("SiteManagers");
					rootElement.Add(new XElement("CurrentSiteManager", applicationServer));
				}
				rootElement.Save(currentSiteManagerConfigPath);
			}
			catch
			{
				try
				{
					XElement newRootElement = new XElement("SiteManagers");
					newRootElement.Add(new XElement("CurrentSiteManager", applicationServer));
					newRootElement.Save(Utility.CurrentSiteManagerConfigPath);
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message);
				}
			}
		}

		/// <summary>
		/// Built once and cached in _SiteManagerConfigPath. The folder is under the shared
		/// Documents folder for all users, and the file is created empty if missing, so File.Exists
		/// checks by callers normally pass. On failure the cached field is returned and may still
		/// be null.
		/// </summary>
		internal static string SiteManagerConfigPath
		{
			get
			{
				try
				{
					if (string.IsNullOrWhiteSpace(Utility._SiteManagerConfigPath).Equals(false))
					{
						return Utility._SiteManagerConfigPath;
					}
					StringBuilder stringBuilder = new StringBuilder(Environment.GetFolderPath(Environment.SpecialFolder.CommonDocuments));
					stringBuilder.Append("\\Renvenor\\SiteManagerConfiguration");
					string folderPath = stringBuilder.ToString();
					if (Directory.Exists(folderPath).Equals(false))
					{
						Directory.CreateDirectory(folderPath);
					}
					string filePath = stringBuilder.Append("\\SiteManagerConfigurationInfo.xml").ToString();
					if (File.Exists(filePath).Equals(false))
					{
						File.Create(filePath).Close();
					}
					// The builder now ends with the file name, so this equals filePath.
					Utility._SiteManagerConfigPath = stringBuilder.ToString();
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message);
				}
				return Utility._SiteManagerConfigPath;
			}
		}

		internal static string SingleSignOnConfigPath
		{
			get
			{
				try
				{
					if (string.IsNullOrWhiteSpace(Utility._SingleSignOnConfigPath).Equals(false))
					{
						return Utility._SingleSignOnConfigPath;
					}
					StringBuilder stringBuilder = new StringBuilder(Environment.GetFolderPath(Environment.SpecialFolder.CommonDocuments));
					stringBuilder.Append("\\Renvenor\\SingleSignOnConfiguration");
					string folderPath = stringBuilder.ToString();
					if (Directory.Exists(folderPath).Equals(false))
					{
						Directory.CreateDirectory(folderPath);
					}
					string filePath = stringBuilder.Append("\\SingleSignOn.cfg").ToString();
					if (File.Exists(filePath).Equals(false))
					{
						File.Create(filePath).Close();
					}
					Utility._SingleSignOnConfigPath = stringBuilder.ToString();
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message);
				}
				return Utility._SingleSignOnConfigPath;
			}
		}

		/// <summary>
		/// Unlike the two paths above, this one lives under the per-user application data folder.
		/// </summary>
		internal static string CurrentSiteManagerConfigPath
		{
			get
			{
				try
				{
					if (string.IsNullOrWhiteSpace(Utility._CurrentSiteManagerConfigPath).Equals(false))
					{
						return Utility._CurrentSiteManagerConfigPath;
					}
					StringBuilder stringBuilder = new StringBuilder(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData));
					stringBuilder.Append("\\Renvenor\\UpdateConfiguration");
					string folderPath = stringBuilder.ToString();
					if (Directory.Exists(folderPath).Equals(false))
					{
						Directory.CreateDirectory(folderPath);
					}
					string filePath = stringBuilder.Append("\\CurrentSiteManagerInfo.xml").ToString();
					if (File.Exists(filePath).Equals(false))
					{
						File.Create(filePath).Close();
					}
					Utility._CurrentSiteManagerConfigPath = stringBuilder.ToString();
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message);
				}
				return Utility._CurrentSiteManagerConfigPath;
			}
		}

		/// <summary>
		/// Returns null for a missing, zero-length or whitespace-only file, or one with no
		/// SiteManager elements.
		/// </summary>
		private static IEnumerable<SiteManagerConfigurationInfo> GetSavedSiteManagers(string settingsFilePath)
		{
			try
			{
				if (string.IsNullOrWhiteSpace(settingsFilePath) || File.Exists(settingsFilePath).Equals(false))
				{
					return null;
				}
				if (new FileInfo(settingsFilePath).Length == 0L)
				{
					return null;
				}
				if (string.IsNullOrWhiteSpace(File.ReadAllText(settingsFilePath)))
				{
					return null;
				}
				IEnumerable<XElement> siteManagerElements = XElement.Load(settingsFilePath).Descendants("SiteManager");
				if (siteManagerElements == null || siteManagerElements.Count<XElement>() == 0)
				{
					return null;
				}
				List<SiteManagerConfigurationInfo> list = new List<SiteManagerConfigurationInfo>();
				foreach (XElement siteManagerElement in siteManagerElements)
				{
					SiteManagerConfigurationInfo siteManagerInfo = Utility.GetSiteManagerInfo(siteManagerElement);
					// An entry is skipped when its display name or its FQDN matches an earlier
					// one, ignoring case, so the first occurrence wins. Entries that
					// GetSiteManagerInfo rejects are skipped too.
					if (siteManagerInfo != null && list.FirstOrDefault((SiteManagerConfigurationInfo x) => string.Compare(x.DisplayName, siteManagerInfo.DisplayName, StringComparison.OrdinalIgnoreCase) == 0 || string.Compare(x.FQDN, siteManagerInfo.FQDN, StringComparison.OrdinalIgnoreCase) == 0) == null)
					{
						list.Add(siteManagerInfo);
					}
				}
				return list;
			}
			catch (System.Xml.XmlException ex)
			{
				MessageBox.Show(ex.Message);
			}
			catch (InvalidCastException ex)
			{
				MessageBox.Show(ex.Message);
			}
			return null;
		}

		/// <summary>
		/// Fills a new entry from child elements named in SiteManagerChildNodeNames. Descendants
		/// searches the whole subtree, and the first match is used.
		/// </summary>
		private static SiteManagerConfigurationInfo GetSiteManagerInfo(XElement siteMgrNode)
		{
			if (siteMgrNode == null)
			{
				return null;
			}
			SiteManagerConfigurationInfo result = new SiteManagerConfigurationInfo();
			PropertyInfo[] properties = typeof(SiteManagerConfigurationInfo).GetProperties();
			string[] siteManagerChildNodeNames = Utility.SiteManagerChildNodeNames;
			for (int i = 0; i < siteManagerChildNodeNames.Length; i++)
			{
				string element = siteManagerChildNodeNames[i];
				IEnumerable<XElement> childElements = siteMgrNode.Descendants(element);
				// Any one missing child makes the whole entry unusable, and the user is told which
				// node is absent.
				if (childElements == null || childElements.Count<XElement>() == 0)
				{
					MessageBox.Show(string.Format("Node {0} not found in setting file", element));
					return null;
				}
				PropertyInfo propertyInfo = properties.FirstOrDefault((PropertyInfo x) => string.Compare(x.Name, element, StringComparison.OrdinalIgnoreCase) == 0);
				if (propertyInfo != null)
				{
					string value = childElements.First<XElement>().Value;
					if (propertyInfo.PropertyType == typeof(int))
					{
						int intValue = 0;
						// Text that does not parse leaves the default, so <Port>abc</Port> keeps
						// Port 0 and BuildComparableUri later uses the base port.
						if (int.TryParse(value, out intValue))
						{
							propertyInfo.SetValue(result, intValue, null);
						}
					}
					else if (propertyInfo.PropertyType == typeof(bool))
					{
						bool boolValue = false;
						if (bool.TryParse(value, out boolValue))
						{
							propertyInfo.SetValue(result, boolValue, null);
						}
					}
					else
					{
						if (!(propertyInfo.PropertyType == typeof(string)))
						{
							// Only int, bool and string properties are supported; this exception
							// is caught in GetSavedSiteManagers.
							throw new InvalidCastException();
						}
						propertyInfo.SetValue(result, value, null);
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Returns copies made with the copy constructor, so callers can edit entries without
		/// changing the shared cache. Returns null when no list is found.
		/// </summary>
		internal static List<SiteManagerConfigurationInfo> GetSiteManagers(bool readClientSection = true)
		{
			List<SiteManagerConfigurationInfo> siteManLites = new List<SiteManagerConfigurationInfo>();
			try
			{
				List<SiteManagerConfigurationInfo> siteManagersFromSettingsFile = Utility.GetSiteManagersFromSettingsFile(readClientSection);
				if (siteManagersFromSettingsFile != null)
				{
					siteManagersFromSettingsFile.ForEach(delegate(SiteManagerConfigurationInfo x)
					{
						siteManLites.Add(new SiteManagerConfigurationInfo(x));
					});
					return siteManLites;
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
			return null;
		}

		/// <summary>
		/// Unlike GetSiteManagers, this hands out the cached list itself. Only an empty or null
		/// cache triggers a file read.
		/// </summary>
		public static List<SiteManagerConfigurationInfo> GetSiteManagersFromSettingsFile(bool readClientSection = true)
		{
			if (Utility.SiteManagerList != null && Utility.SiteManagerList.Count > 0)
			{
				return Utility.SiteManagerList;
			}
			try
			{
				IEnumerable<SiteManagerConfigurationInfo> savedSiteManagers = Utility.GetSavedSiteManagers(Utility.SiteManagerConfigPath);
				if (savedSiteManagers == null || savedSiteManagers.Count<SiteManagerConfigurationInfo>() == 0)
				{
					if (!readClientSection)
					{
						return null;
					}
					// Seeds the list from configuration when the file has no usable entries. The
					// first endpoint becomes the default, and the save also fills the cache.
					List<SiteManagerConfigurationInfo> siteManagersFromClientSection = Utility.GetSiteManagersFromClientSection();
					if (siteManagersFromClientSection == null || siteManagersFromClientSection.Count<SiteManagerConfigurationInfo>() <= 0)
					{
						return null;
					}
					siteManagersFromClientSection[0].Default = true;
					Utility.SaveSiteManagersToSettingsFile(siteManagersFromClientSection);
				}
				else
				{
					Utility.UpdateSiteManagerList(savedSiteManagers);
				}
				// After seeding, this is whatever the cache holds, which is filled only if the
				// save succeeded.
				return Utility.SiteManagerList;
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
			return null;
		}

		/// <summary>
		/// Collects every "ClientSession" endpoint, dropping repeats by host name ignoring case. A
		/// missing client section fails inside the try, is shown to the user and yields null.
		/// </summary>
		private static List<SiteManagerConfigurationInfo> GetSiteManagersFromClientSection()
		{
			try
			{
				List<SiteManagerConfigurationInfo> list = new List<SiteManagerConfigurationInfo>();
				ChannelEndpointElementCollection endpoints = (ConfigurationManager.GetSection("system.serviceModel/client") as ClientSection).Endpoints;
				for (int i = 0; i < endpoints.Count; i++)
				{
					ChannelEndpointElement channelEndpointElement = endpoints[i];
					if (channelEndpointElement.Name == "ClientSession")
					{
						SiteManagerConfigurationInfo siteManagerInfoFromEndPoint = Utility.GetSiteManagerInfoFromEndPoint(channelEndpointElement.Address);
						if (siteManagerInfoFromEndPoint != null && list.Where((SiteManagerConfigurationInfo x) => string.Compare(x.FQDN, siteManagerInfoFromEndPoint.FQDN, StringComparison.OrdinalIgnoreCase) == 0).Count<SiteManagerConfigurationInfo>() == 0)
						{
							list.Add(siteManagerInfoFromEndPoint);
						}
					}
				}
				return list;
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
			return null;
		}

		/// <summary>
		/// Refills the existing list in place so that references already returned by
		/// GetSiteManagersFromSettingsFile see the new entries.
		/// </summary>
		private static void UpdateSiteManagerList(IEnumerable<SiteManagerConfigurationInfo> smList)
		{
			if (Utility.SiteManagerList == null)
			{
				Utility.SiteManagerList = new List<SiteManagerConfigurationInfo>(smList);
				return;
			}
			Utility.SiteManagerList.Clear();
			Utility.SiteManagerList.AddRange(smList);
		}

		/// <summary>
		/// Writes one element per name in SiteManagerChildNodeNames, in that order, holding the
		/// matching property's value. A bool is written as true or false, which bool.TryParse reads
		/// back.
		/// </summary>
		private static IEnumerable<XElement> GetChildNodes(SiteManagerConfigurationInfo smInfo)
		{
			if (smInfo == null)
			{
				return null;
			}
			PropertyInfo[] properties = smInfo.GetType().GetProperties();
			if (properties == null || properties.Count<PropertyInfo>() == 0)
			{
				return null;
			}
			List<XElement> list = new List<XElement>();
			string[] siteManagerChildNodeNames = Utility.SiteManagerChildNodeNames;
			for (int i = 0; i < siteManagerChildNodeNames.Length; i++)
			{
				string element = siteManagerChildNodeNames[i];
				PropertyInfo propertyInfo = properties.FirstOrDefault((PropertyInfo x) => string.Compare(x.Name, element, StringComparison.OrdinalIgnoreCase) == 0);
				if (propertyInfo != null)
				{
					list.Add(new XElement(element, propertyInfo.GetValue(smInfo, null)));
				}
			}
			return list;
		}

		/// <summary>
		/// Accepts only the full type name of SingleSignOnConfiguration, whatever the assembly
		/// name. Any other type throws, and GetSingleSignOnConfiguration turns that into defaults.
		/// </summary>
		private sealed class SingleSignOnConfigurationBinder : SerializationBinder
		{
			public override Type BindToType(string assemblyName, string typeName)
			{
				if (typeName == typeof(SingleSignOnConfiguration).FullName)
				{
					return typeof(SingleSignOnConfiguration);
				}
				throw new SerializationException("Unexpected type in single sign on configuration: " + typeName);
			}
		}

		/// <summary>
		/// Cached path values for the three path properties. An empty or whitespace value makes the
		/// getter rebuild the path.
		/// </summary>
		internal static string _SiteManagerConfigPath;

		internal static string _SingleSignOnConfigPath;

		internal static string _CurrentSiteManagerConfigPath;

		/// <summary>
		/// Shared cache of site manager entries; it stays null until the first successful read or
		/// save.
		/// </summary>
		internal static List<SiteManagerConfigurationInfo> SiteManagerList;

		/// <summary>
		/// Defines the child element names and their order in each SiteManager element. Every name
		/// must be present when reading, and each must match a property of
		/// SiteManagerConfigurationInfo to be read or written.
		/// </summary>
		internal static string[] SiteManagerChildNodeNames = new string[]
		{
			"DisplayName",
			"FQDN",
			"Port",
			"Default"
		};
	}
}
