namespace CalmeLio.Common.VideoEdge4.Common.Properties
{
	using System.CodeDom.Compiler;
	using System.ComponentModel;
	using System.Diagnostics;
	using System.Globalization;
	using System.Resources;

	[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
	[DebuggerNonUserCode]
	internal class Resources
	{
		private static ResourceManager resourceMan;

		private static CultureInfo resourceCulture;

		internal Resources()
		{
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static ResourceManager ResourceManager
		{
			get
			{
				if (resourceMan == null)
				{
					resourceMan = new ResourceManager("CalmeLio.Common.VideoEdge4.Common.Properties.Resources", typeof(Resources).Assembly);
				}
				return resourceMan;
			}
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static CultureInfo Culture
		{
			get { return resourceCulture; }
			set { resourceCulture = value; }
		}

		internal static string NVR4DeviceActivity
		{
			get { return ResourceManager.GetString("NVR4DeviceActivity", resourceCulture); }
		}

		internal static string Shutdown
		{
			get { return ResourceManager.GetString("Shutdown", resourceCulture); }
		}

		internal static string Started
		{
			get { return ResourceManager.GetString("Started", resourceCulture); }
		}

		internal static string SystemActivityFormatString_5540
		{
			get { return ResourceManager.GetString("SystemActivityFormatString_5540", resourceCulture); }
		}

		internal static string SystemErrorFormatString_5540
		{
			get { return ResourceManager.GetString("SystemErrorFormatString_5540", resourceCulture); }
		}

		internal static string Unknown
		{
			get { return ResourceManager.GetString("Unknown", resourceCulture); }
		}

		internal static string VE4DeviceActivityFormatString_BeginDryContact
		{
			get { return ResourceManager.GetString("VE4DeviceActivityFormatString_BeginDryContact", resourceCulture); }
		}

		internal static string VE4DeviceActivityFormatString_BeginUserAlarm
		{
			get { return ResourceManager.GetString("VE4DeviceActivityFormatString_BeginUserAlarm", resourceCulture); }
		}

		internal static string VE4DeviceActivityFormatString_EndDryContact
		{
			get { return ResourceManager.GetString("VE4DeviceActivityFormatString_EndDryContact", resourceCulture); }
		}

		internal static string VE4DeviceActivityFormatString_EndUserAlarm
		{
			get { return ResourceManager.GetString("VE4DeviceActivityFormatString_EndUserAlarm", resourceCulture); }
		}

		internal static string VE4DeviceActivityFormatString_FailoverOccurred
		{
			get { return ResourceManager.GetString("VE4DeviceActivityFormatString_FailoverOccurred", resourceCulture); }
		}

		internal static string VE4DeviceActivityFormatString_HardDriveFailure
		{
			get { return ResourceManager.GetString("VE4DeviceActivityFormatString_HardDriveFailure", resourceCulture); }
		}

		internal static string VE4DeviceActivityFormatString_Overheating
		{
			get { return ResourceManager.GetString("VE4DeviceActivityFormatString_Overheating", resourceCulture); }
		}

		internal static string VE4DeviceActivityFormatString_ProtectionStatusMonitor
		{
			get { return ResourceManager.GetString("VE4DeviceActivityFormatString_ProtectionStatusMonitor", resourceCulture); }
		}

		internal static string VE4DeviceActivityFormatString_ProtectionStatusNone
		{
			get { return ResourceManager.GetString("VE4DeviceActivityFormatString_ProtectionStatusNone", resourceCulture); }
		}

		internal static string VE4DeviceActivityFormatString_RAIDDegraiding
		{
			get { return ResourceManager.GetString("VE4DeviceActivityFormatString_RAIDDegraiding", resourceCulture); }
		}

		internal static string VE4DeviceActivityFormatString_Rebooted
		{
			get { return ResourceManager.GetString("VE4DeviceActivityFormatString_Rebooted", resourceCulture); }
		}

		internal static string VE4DeviceActivityFormatString_RecorderStateNormal
		{
			get { return ResourceManager.GetString("VE4DeviceActivityFormatString_RecorderStateNormal", resourceCulture); }
		}

		internal static string VE4DeviceActivityFormatString_StorageStatusNormal
		{
			get { return ResourceManager.GetString("VE4DeviceActivityFormatString_StorageStatusNormal", resourceCulture); }
		}

		internal static string VE4DeviceActivityFormatString_SwitchedToBackupServer
		{
			get { return ResourceManager.GetString("VE4DeviceActivityFormatString_SwitchedToBackupServer", resourceCulture); }
		}
	}
}
