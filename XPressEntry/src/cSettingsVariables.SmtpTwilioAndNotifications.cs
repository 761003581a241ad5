/*
 * Holds, within the partial settings class, the settings for mail sent through an SMTP server,
 * Twilio messaging, the muster and SOS notification texts, the alert types for muster, RFID error,
 * data manager error and panic events, and two display flags. Every property follows one pattern:
 * the getter returns its private backing field, and the setter first calls SetChanged with a name
 * taken from the running accessor, the new value and the current field value, and then stores the
 * new value. Any tracking of changes is left to SetChanged.
 */
using Microsoft.VisualBasic.CompilerServices;
using System.Reflection;

namespace XPressEntry
{
	public partial class cSettingsVariables
	{
		public bool BShowBDF3
		{
			get
			{
				return this._bShowBDF3;
			}
			set
			{
				this.SetChanged(Conversions.ToString(this.FixMethodName(MethodBase.GetCurrentMethod().Name)), value, this._bShowBDF3);
				// The field is assigned only after SetChanged so that SetChanged still receives
				// the old value as its third argument. For example, storing true over false passes
				// true and false. Swapping these two lines would hand it the same value twice.
				this._bShowBDF3 = value;
			}
		}

		public bool ShowBadgeNumbersInOccupancyAndMuster
		{
			get
			{
				return this._ShowBadgeNumbersInOccupancyAndMuster;
			}
			set
			{
				// Same order as every setter here: report the new and old values, then overwrite
				// the field.
				this.SetChanged(Conversions.ToString(this.FixMethodName(MethodBase.GetCurrentMethod().Name)), value, this._ShowBadgeNumbersInOccupancyAndMuster);
				this._ShowBadgeNumbersInOccupancyAndMuster = value;
			}
		}

		/// <summary>
		/// SMTP settings start here. Each is a bare string or int stored exactly as given, with no
		/// null, format or range check in this class.
		/// </summary>
		public string SSMTPServer
		{
			get
			{
				return this._sSMTPServer;
			}
			set
			{
				this.SetChanged(Conversions.ToString(this.FixMethodName(MethodBase.GetCurrentMethod().Name)), value, this._sSMTPServer);
				this._sSMTPServer = value;
			}
		}

		public string SSMTPAccountName
		{
			get
			{
				return this._sSMTPAccountName;
			}
			set
			{
				this.SetChanged(Conversions.ToString(this.FixMethodName(MethodBase.GetCurrentMethod().Name)), value, this._sSMTPAccountName);
				this._sSMTPAccountName = value;
			}
		}

		public string SSMTPPassword
		{
			get
			{
				return this._sSMTPPassword;
			}
			set
			{
				this.SetChanged(Conversions.ToString(this.FixMethodName(MethodBase.GetCurrentMethod().Name)), value, this._sSMTPPassword);
				this._sSMTPPassword = value;
			}
		}

		/// <summary>
		/// The port is kept as text, so any string, including an empty one or one with letters, is
		/// accepted and stored. Nothing here parses it into a number.
		/// </summary>
		public string SSMTPPort
		{
			get
			{
				return this._sSMTPPort;
			}
			set
			{
				this.SetChanged(Conversions.ToString(this.FixMethodName(MethodBase.GetCurrentMethod().Name)), value, this._sSMTPPort);
				this._sSMTPPort = value;
			}
		}

		public string SSMTPFrom
		{
			get
			{
				return this._sSMTPFrom;
			}
			set
			{
				this.SetChanged(Conversions.ToString(this.FixMethodName(MethodBase.GetCurrentMethod().Name)), value, this._sSMTPFrom);
				this._sSMTPFrom = value;
			}
		}

		public string SSMTPAdminEmailAddress
		{
			get
			{
				return this._sSMTPAdminEmailAddress;
			}
			set
			{
				this.SetChanged(Conversions.ToString(this.FixMethodName(MethodBase.GetCurrentMethod().Name)), value, this._sSMTPAdminEmailAddress);
				this._sSMTPAdminEmailAddress = value;
			}
		}

		/// <summary>
		/// The four SMTP int settings hold codes that are stored unchanged. Any int, including zero
		/// or a negative value, passes straight to SetChanged and the field.
		/// </summary>
		public int ISMTPAuthenticationMethod
		{
			get
			{
				return this._iSMTPAuthenticationMethod;
			}
			set
			{
				this.SetChanged(Conversions.ToString(this.FixMethodName(MethodBase.GetCurrentMethod().Name)), value, this._iSMTPAuthenticationMethod);
				this._iSMTPAuthenticationMethod = value;
			}
		}

		public int ISMTPAuthenticationOption
		{
			get
			{
				return this._iSMTPAuthenticationOption;
			}
			set
			{
				this.SetChanged(Conversions.ToString(this.FixMethodName(MethodBase.GetCurrentMethod().Name)), value, this._iSMTPAuthenticationOption);
				this._iSMTPAuthenticationOption = value;
			}
		}

		public int ISMTPSslStartupMode
		{
			get
			{
				return this._iSMTPSslStartupMode;
			}
			set
			{
				this.SetChanged(Conversions.ToString(this.FixMethodName(MethodBase.GetCurrentMethod().Name)), value, this._iSMTPSslStartupMode);
				this._iSMTPSslStartupMode = value;
			}
		}

		public int ISMTPSecurityProtocol
		{
			get
			{
				return this._iSMTPSecurityProtocol;
			}
			set
			{
				this.SetChanged(Conversions.ToString(this.FixMethodName(MethodBase.GetCurrentMethod().Name)), value, this._iSMTPSecurityProtocol);
				this._iSMTPSecurityProtocol = value;
			}
		}

		/// <summary>
		/// Twilio settings start here. The account, authentication and phone number values are
		/// strings kept as entered.
		/// </summary>
		public string STwilioAccountId
		{
			get
			{
				return this._sTwilioAccountId;
			}
			set
			{
				this.SetChanged(Conversions.ToString(this.FixMethodName(MethodBase.GetCurrentMethod().Name)), value, this._sTwilioAccountId);
				this._sTwilioAccountId = value;
			}
		}

		public string STwilioAuthentication
		{
			get
			{
				return this._sTwilioAuthentication;
			}
			set
			{
				this.SetChanged(Conversions.ToString(this.FixMethodName(MethodBase.GetCurrentMethod().Name)), value, this._sTwilioAuthentication);
				this._sTwilioAuthentication = value;
			}
		}

		public string STwilioPhoneNumber
		{
			get
			{
				return this._sTwilioPhoneNumber;
			}
			set
			{
				this.SetChanged(Conversions.ToString(this.FixMethodName(MethodBase.GetCurrentMethod().Name)), value, this._sTwilioPhoneNumber);
				this._sTwilioPhoneNumber = value;
			}
		}

		/// <summary>
		/// The download schedule time is stored as text rather than as a time value, so nothing
		/// here checks that it is a valid time.
		/// </summary>
		public string STwilioDownloadScheduleTime
		{
			get
			{
				return this._sTwilioDownloadScheduleTime;
			}
			set
			{
				this.SetChanged(Conversions.ToString(this.FixMethodName(MethodBase.GetCurrentMethod().Name)), value, this._sTwilioDownloadScheduleTime);
				this._sTwilioDownloadScheduleTime = value;
			}
		}

		/// <summary>
		/// Flag paired with the schedule time above. Setting it only records the value and reports
		/// the change, and it starts no download itself.
		/// </summary>
		public bool BTwilioEnableSMSDownload
		{
			get
			{
				return this._bTwilioEnableSMSDownload;
			}
			set
			{
				this.SetChanged(Conversions.ToString(this.FixMethodName(MethodBase.GetCurrentMethod().Name)), value, this._bTwilioEnableSMSDownload);
				this._bTwilioEnableSMSDownload = value;
			}
		}

		/// <summary>
		/// Muster notification switch. The texts that follow are the muster body, the muster
		/// response, the SOS response and the muster cancel message, each stored as a string
		/// without a length check.
		/// </summary>
		public bool BNotificationEnableMuster
		{
			get
			{
				return this._bNotificationEnableMuster;
			}
			set
			{
				this.SetChanged(Conversions.ToString(this.FixMethodName(MethodBase.GetCurrentMethod().Name)), value, this._bNotificationEnableMuster);
				this._bNotificationEnableMuster = value;
			}
		}

		public string SNotificationMusterBody
		{
			get
			{
				return this._sNotificationMusterBody;
			}
			set
			{
				this.SetChanged(Conversions.ToString(this.FixMethodName(MethodBase.GetCurrentMethod().Name)), value, this._sNotificationMusterBody);
				this._sNotificationMusterBody = value;
			}
		}

		public string SNotificationMusterResponse
		{
			get
			{
				return this._sNotificationMusterResponse;
			}
			set
			{
				this.SetChanged(Conversions.ToString(this.FixMethodName(MethodBase.GetCurrentMethod().Name)), value, this._sNotificationMusterResponse);
				this._sNotificationMusterResponse = value;
			}
		}

		public string SNotificationSOSResponse
		{
			get
			{
				return this._sNotificationSOSResponse;
			}
			set
			{
				this.SetChanged(Conversions.ToString(this.FixMethodName(MethodBase.GetCurrentMethod().Name)), value, this._sNotificationSOSResponse);
				this._sNotificationSOSResponse = value;
			}
		}

		public string SNotificationMusterCancel
		{
			get
			{
				return this._sNotificationMusterCancel;
			}
			set
			{
				this.SetChanged(Conversions.ToString(this.FixMethodName(MethodBase.GetCurrentMethod().Name)), value, this._sNotificationMusterCancel);
				this._sNotificationMusterCancel = value;
			}
		}

		/// <summary>
		/// Alert-type settings for muster, RFID error, data manager error and panic events. These
		/// are ints stored as given, with no check against a set of allowed values.
		/// </summary>
		public int IAlertTypeOnMuster
		{
			get
			{
				return this._iAlertTypeOnMuster;
			}
			set
			{
				this.SetChanged(Conversions.ToString(this.FixMethodName(MethodBase.GetCurrentMethod().Name)), value, this._iAlertTypeOnMuster);
				this._iAlertTypeOnMuster = value;
			}
		}

		public int IAlertTypeOnRFIDError
		{
			get
			{
				return this._iAlertTypeOnRFIDError;
			}
			set
			{
				this.SetChanged(Conversions.ToString(this.FixMethodName(MethodBase.GetCurrentMethod().Name)), value, this._iAlertTypeOnRFIDError);
				this._iAlertTypeOnRFIDError = value;
			}
		}

		public int IAlertTypeOnDataManagerError
		{
			get
			{
				return this._iAlertTypeOnDataManagerError;
			}
			set
			{
				this.SetChanged(Conversions.ToString(this.FixMethodName(MethodBase.GetCurrentMethod().Name)), value, this._iAlertTypeOnDataManagerError);
				this._iAlertTypeOnDataManagerError = value;
			}
		}

		public int IAlertTypeOnPanic
		{
			get
			{
				return this._iAlertTypeOnPanic;
			}
			set
			{
				// SetChanged is called here, as in every setter, even when the value equals the
				// current one. Whether assigning the same value counts as a change is therefore
				// decided by SetChanged and not by this property.
				this.SetChanged(Conversions.ToString(this.FixMethodName(MethodBase.GetCurrentMethod().Name)), value, this._iAlertTypeOnPanic);
				this._iAlertTypeOnPanic = value;
			}
		}
	}
}
