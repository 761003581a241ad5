/*
 * Holds screen-visibility flags, tile sizes, a timestamp format, muster options, certificate
 * values and an API port as properties of cSettingsVariables. Each setter follows the same two
 * steps. First it calls SetChanged with a name built at run time from the accessor itself, the
 * incoming value and the value still in the backing field. Only then does it overwrite the field.
 * Getters return the backing field directly and do nothing else.
 */
using System.Reflection;
using Microsoft.VisualBasic.CompilerServices;

namespace XPressEntry
{
	public partial class cSettingsVariables

	{
		public string ServerHostName
		{
			get { return _serverHostName; }
			set
			{
				SetChanged(Conversions.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name)), value, _serverHostName);
				// The assignment comes after SetChanged so the third argument is still the
				// previous value; swapping these two lines would pass the new value as both
				// arguments.
				_serverHostName = value;
			}
		}

		public bool DisableLessSecureRegistration
		{
			get { return _disableLessSecureRegistration; }
			set
			{
				SetChanged(Conversions.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name)), value, _disableLessSecureRegistration);
				_disableLessSecureRegistration = value;
			}
		}

		public bool ShowReaderMerging
		{
			get { return _showReaderMerging; }
			set
			{
				SetChanged(Conversions.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name)), value, _showReaderMerging);
				// The same call line is repeated in every setter unchanged, because the name comes
				// from reflection rather than a literal; a copied setter needs only its field
				// references edited.
				_showReaderMerging = value;
			}
		}


		public bool ShowIDScanOptions
		{
			get { return _showIDScanOptions; }
			set
			{
				SetChanged(Conversions.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name)), value, _showIDScanOptions);
				_showIDScanOptions = value;
			}
		}

		public bool ShowReaderTimezones
		{
			get { return _showReaderTimezones; }
			set
			{
				SetChanged(Conversions.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name)), value, _showReaderTimezones);
				_showReaderTimezones = value;
			}
		}

		public bool ShowRFID
		{
			get { return _showRFID; }
			set
			{
				SetChanged(Conversions.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name)), value, _showRFID);
				_showRFID = value;
			}
		}

		public bool ShowTimezones
		{
			get { return _showTimezones; }
			set
			{
				SetChanged(Conversions.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name)), value, _showTimezones);
				_showTimezones = value;
			}
		}

		public bool ShowHolidays
		{
			get { return _showHolidays; }
			set
			{
				SetChanged(Conversions.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name)), value, _showHolidays);
				_showHolidays = value;
			}
		}
		
		public bool ShowPreRegistration
		{
			get { return _showPreRegistration; }
			set
			{
				SetChanged(Conversions.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name)), value, _showPreRegistration);
				_showPreRegistration = value;
			}
		}

		public bool ShowBadgeLayouts
		{
			get { return _showBadgeLayouts; }
			set
			{
				SetChanged(Conversions.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name)), value, _showBadgeLayouts);
				_showBadgeLayouts = value;
			}
		}

		public bool ShowMusterSites
		{
			get { return _showMusterSites; }
			set
			{
				SetChanged(Conversions.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name)), value, _showMusterSites);
				_showMusterSites = value;
			}
		}

		/// <summary>
		/// The format string is stored as given, with no parsing or check here, so null or empty
		/// values reach the field unchanged.
		/// </summary>
		public string TimestampDisplayFormat
		{
			get { return _timestampDisplayFormat; }
			set
			{
				SetChanged(Conversions.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name)), value, _timestampDisplayFormat);
				_timestampDisplayFormat = value;
			}
		}
		
		public bool ShowAndSortByLastReaderScan
		{
			get { return _ShowAndSortByLastReaderScan; }
			set
			{
				SetChanged(Conversions.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name)), value, _ShowAndSortByLastReaderScan);
				_ShowAndSortByLastReaderScan = value;
			}
		}

		public bool AllowStartMuster
		{
			get { return _AllowStartMuster; }
			set
			{
				SetChanged(Conversions.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name)), value, _AllowStartMuster);
				_AllowStartMuster = value;
			}
		}

		public bool MusterUsersInMusterZonesOnStart
		{
			get { return _MusterUserinMusterZonesOnStart; }
			set
			{
				SetChanged(Conversions.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name)), value, _MusterUserinMusterZonesOnStart);
				_MusterUserinMusterZonesOnStart = value;
			}
		}

		public System.Drawing.Size TileImageSize
		{
			get { return _TileImageSize; }
			set
			{
				// System.Drawing.Size is a struct, so the getter hands out a copy. Changing Width
				// or Height on that copy neither alters the stored field nor calls SetChanged;
				// only assigning a whole Size to the property does.
				SetChanged(Conversions.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name)), value, _TileImageSize);
				_TileImageSize = value;
			}
		}

		public System.Drawing.Size MusterTileSize
		{
			get { return _MusterTileSize; }
			set
			{
				SetChanged(Conversions.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name)), value, _MusterTileSize);
				_MusterTileSize = value;
			}
		}

		public System.Drawing.Size OccupancyTileSize
		{
			get { return _OccupancyTileSize; }
			set
			{
				SetChanged(Conversions.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name)), value, _OccupancyTileSize);
				_OccupancyTileSize = value;
			}
		}

		public int AutoExitCheckInSeconds
		{
			get { return _AutoExitCheckInSeconds; }
			set
			{
				// No range check is made, so zero or negative seconds are stored and reported to
				// SetChanged like any other value.
				SetChanged(Conversions.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name)), value, _AutoExitCheckInSeconds);
				_AutoExitCheckInSeconds = value;
			}
		}

		public string LetsEncryptKey
		{
			get { return _LetsEncryptKey; }
			set
			{
				// The certificate-related strings use the same path as the other settings, so each
				// assignment hands both the new and the previous string to SetChanged.
				SetChanged(Conversions.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name)), value, _LetsEncryptKey);
				_LetsEncryptKey = value;
			}
		}

		public string LetsEncryptToken
		{
			get { return _LetsEncryptToken; }
			set
			{
				SetChanged(Conversions.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name)), value, _LetsEncryptToken);
				_LetsEncryptToken = value;
			}
		}

		public string LetsEncryptDomains
		{
			get { return _LetsEncryptDomains; }
			set
			{
				// The domains are kept as one string; nothing here splits, trims or validates it.
				SetChanged(Conversions.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name)), value, _LetsEncryptDomains);
				_LetsEncryptDomains = value;
			}
		}

		public string LetsEncryptEmail
		{
			get { return _LetsEncryptEmail; }
			set
			{
				SetChanged(Conversions.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name)), value, _LetsEncryptEmail);
				_LetsEncryptEmail = value;
			}
		}

		public string LetsEncryptAccountKey
		{
			get { return _LetsEncryptAccountKey; }
			set
			{
				SetChanged(Conversions.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name)), value, _LetsEncryptAccountKey);
				_LetsEncryptAccountKey = value;
			}
		}

		public int LetsEncryptCertRenewalPeriod
		{
			get { return _LetsEncryptCertRenewalPeriod; }
			set
			{
				// Kept as a plain int with no unit conversion or bounds applied in this setter.
				SetChanged(Conversions.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name)), value, _LetsEncryptCertRenewalPeriod);
				_LetsEncryptCertRenewalPeriod = value;
			}
		}

		public int ApiV2HttpPort
		{
			get { return _ApiV2HttpPort; }
			set
			{
				// The port is stored without checking it against the 0–65535 range. A value such
				// as 70000 is accepted and passed to SetChanged like any other change.
				SetChanged(Conversions.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name)), value, _ApiV2HttpPort);
				_ApiV2HttpPort = value;
			}
		}
	}
}
