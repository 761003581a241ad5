namespace LanneDex.NextGen.Common.SecurityObjects
{
	using System;
	using System.Data;
	using LanneDex.CrossFire.Common.DataServiceLayer;
	using LanneDex.CrossFire.Common.Shared;
	using LanneDex.CrossFire.Common.Core;
	using LanneDex.CrossFire.Common.Actions;
	using LanneDex.CrossFire.Common.Objects;
	using LanneDex.NextGen.Common.SecurityObjectDefinitions;

    /// <summary>
    /// Represents iStarController.
    /// </summary>
	public partial class iStarController : Controller
	{
		/// <summary>
		/// Gets or sets the reader security key status.
		/// </summary>
		/// <value>The reader key status.</value>
		[PersistentProperty("ReaderSecurityKeyStatus", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
		[UserSelectable(UserSelectableParams.SetValue)]
		[ToolTipText(typeof(iStarController), "iStarControllerReaderSecurityKeyStatusToolTipText")]
		[UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch=false)]
		[NoAuditDetail(NoAuditDetailAttributeOptions.NotAuditable | NoAuditDetailAttributeOptions.DoNotShowValueInAuditDetail)]
		public virtual ReaderSecurityKey ReaderSecurityKeyStatus
		{
			get
			{
				// A null entry means no value has been stored yet. Only then does the getter
				// return the fallback; a stored number is cast as it is, even if no enum member
				// has that number.
				object obj = this["ReaderSecurityKeyStatus"];
				if (obj == null)
				{
					return ReaderSecurityKey.None;
				}
				else
				{
					// Unboxing a boxed int straight to the enum works when the enum's underlying
					// type is int. The setter below always stores an int, so both branches hand
					// back the enum type.
					return (ReaderSecurityKey)obj;
				}
			}
			set
			{
				// The value is stored as an int rather than as the enum, to match the Int32 column
				// type declared in the attribute.
				this["ReaderSecurityKeyStatus"] = (int)value;
			}
		}
		/// <summary>
		/// Gets or sets the edge model status.
		/// </summary>
		/// <value>The edge model status.</value>
		[PersistentProperty("EdgeModelStatus", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
		[UserSelectable(UserSelectableParams.SetValue)]
		[ToolTipText(typeof(iStarController), "iStarControllerEdgeModelStatusToolTipText")]
		[UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch=false)]
		[NoAuditDetail(NoAuditDetailAttributeOptions.NotAuditable | NoAuditDetailAttributeOptions.DoNotShowValueInAuditDetail)]
		public virtual iStarEdgeModel EdgeModelStatus
		{
			get
			{
				// Same pattern as ReaderSecurityKeyStatus: null means unset and reads as Old, and
				// any stored int is cast without a range check.
				object obj = this["EdgeModelStatus"];
				if (obj == null)
				{
					return iStarEdgeModel.Old;
				}
				else
				{
					return (iStarEdgeModel)obj;
				}
			}
			set
			{
				this["EdgeModelStatus"] = (int)value;
			}
		}
		/// <summary>
		/// Gets or sets the encryption setting status.
		/// Gets or sets the encryption setting value.
		/// </summary>
		/// <value>The encryption setting value.</value>
		[PersistentProperty("EncryptionSettingStatus", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
		[UserSelectable(UserSelectableParams.SetValue)]
		[ToolTipText(typeof(iStarController), "iStarControllerEncryptionSettingStatusToolTipText")]
		[UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch=false)]
		[NoAuditDetail(NoAuditDetailAttributeOptions.NotAuditable | NoAuditDetailAttributeOptions.DoNotShowValueInAuditDetail)]
		public virtual EncryptionSettingValue EncryptionSettingStatus
		{
			get
			{
				// The null fallback is TLS13, but the persisted default is 0. The getter casts a
				// stored 0 to whatever member has that value, so it returns TLS13 only when
				// nothing is stored at all.
				object obj = this["EncryptionSettingStatus"];
				if (obj == null)
				{
					return EncryptionSettingValue.TLS13;
				}
				else
				{
					return (EncryptionSettingValue)obj;
				}
			}
			set
			{
				this["EncryptionSettingStatus"] = (int)value;
			}
		}
		/// <summary>
		/// Gets or sets the SD card installed status.
		/// </summary>
		/// <value>The SD card installed status value.</value>
		[PersistentProperty("SDCardInstalledStatus", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
		[UserSelectable(UserSelectableParams.GetValue)]
		[ToolTipText(typeof(iStarController), "iStarControllerSDCardInstalledStatusToolTipText")]
		[Configurable(ConfigurableParams.SetValue)]
		[NoAuditDetail(NoAuditDetailAttributeOptions.NotAuditable | NoAuditDetailAttributeOptions.DoNotShowValueInAuditDetail)]
		[UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch=false)]
		public virtual bool SDCardInstalledStatus
		{
			get
			{
				// The stored value must be a boxed bool. Any other boxed type makes the cast below
				// throw InvalidCastException instead of falling back to false.
				object obj = this["SDCardInstalledStatus"];
				if (obj == null)
				{
					return false;
				}
				else
				{
					return (bool)obj;
				}
			}
			set
			{
				this["SDCardInstalledStatus"] = value;
			}
		}
		/// <summary>
		/// This flag is set when the iStar controller is sent in maintenance mode.
		/// We store it in database so that we can send unit back in last state after power failure.
		/// </summary>
		/// <value>The maintenance mode.</value>
		[PersistentProperty("MaintenanceMode", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
		[UserSelectable(UserSelectableParams.SetValue)]
		[UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch=false)]
		[ToolTipText(typeof(iStarController), "iStarControllerMaintenanceModeToolTipText")]
		public virtual bool MaintenanceMode
		{
			get
			{
				// Reads the last stored maintenance state, so the unit can be put back into it
				// after a power failure. Unset reads as false, meaning not in maintenance.
				object obj = this["MaintenanceMode"];
				if (obj == null)
				{
					return false;
				}
				else
				{
					return (bool)obj;
				}
			}
			set
			{
				this["MaintenanceMode"] = value;
			}
		}
		/// <summary>
		/// Gets or sets a value indicating whether download card without clearnace.
		/// </summary>
		/// <value>
		/// <c>true</c> if download card without clearnace; otherwise, <c>false</c>.
		/// </value>
		[PersistentProperty("DownloadCardWOClearance", DbType.Boolean, Nullable = false, IsIndex = false, DefaultValue = false)]
		[UserSelectable(UserSelectableParams.SetValue)]
		[UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch=false)]
		[ToolTipText(typeof(iStarController), "iStarControllerDownloadCardWOClearanceToolTipText")]
		public virtual bool DownloadCardWOClearance
		{
			get
			{
				// The column is declared non-nullable, yet a null here still reads as false. That
				// covers an object whose value has not been loaded or set.
				object obj = this["DownloadCardWOClearance"];
				if (obj == null)
				{
					return false;
				}
				else
				{
					return (bool)obj;
				}
			}
			set
			{
				this["DownloadCardWOClearance"] = value;
			}
		}
		/// <summary>
		/// Gets or sets the number of admitted cards .
		/// </summary>
		/// <value>The number of admitted cards.</value>
		[PersistentProperty("OfflineModeNumberOfAdmittedCards", System.Data.DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
		[UserSelectable(UserSelectableParams.SetValue, MinimumSupportedVersion = "2.5.0.0")]
		[UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch=false)]
		[ToolTipText(typeof(iStarController), "iStarControllerOfflineModeNumberOfAdmittedCardsToolTipText")]
		[Configurable(ConfigurableParams.Mandatory | ConfigurableParams.Indexed), ControlIntegerRangeValidation(0L, 1000L)]
		public virtual int OfflineModeNumberOfAdmittedCards
		{
			get
			{
				// The 0 to 1000 range comes from the validation attribute on the edit control. The
				// setter itself accepts any int, including negative values.
				object obj = this["OfflineModeNumberOfAdmittedCards"];
				if (obj == null)
				{
					return 0;
				}
				else
				{
					return (int)obj;
				}
			}
			set
			{
				this["OfflineModeNumberOfAdmittedCards"] = value;
			}
		}
		/// <summary>
		/// Gets or sets the offlinemode personnel group.
		///     i)	Field OfflineModePersonnelGroupID will be added to store Filter Card Group ObjectID.
		/// </summary>
		/// <value>The offlinemode personnel group.</value>
		[PersistentProperty("OfflineModePersonnelGroupID", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
		[UserSelectable(UserSelectableParams.GetValue, MinimumSupportedVersion = "2.5.0.0")]
		[UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch=false)]
		[ToolTipText(typeof(iStarController), "iStarControllerOfflineModePersonnelGroupToolTipText")]
		[Configurable(ConfigurableParams.SetValue)]
		public virtual int OfflineModePersonnelGroupID
		{
			get
			{
				// 0 is returned when nothing is stored, so 0 stands for no personnel group
				// selected.
				object obj = this["OfflineModePersonnelGroupID"];
				if (obj == null)
				{
					return 0;
				}
				else
				{
					return (int)obj;
				}
			}
			set
			{
				this["OfflineModePersonnelGroupID"] = value;
			}
		}
		/// <summary>
		/// Gets or sets the offlinemode wait time.
		/// </summary>
		/// <value>The offlinemode wait time.</value>
		[PersistentProperty("OfflineModeWaitTime", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue=10)]
		[UserSelectable(UserSelectableParams.SetValue, MinimumSupportedVersion = "2.5.0.0")]
		[UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown", QuickSearch=false)]
		[ToolTipText(typeof(iStarController), "iStarControllerOfflineModeWaitTimeToolTipText")]
		[Configurable(ConfigurableParams.Mandatory | ConfigurableParams.Indexed)]
		public virtual int OfflineModeWaitTime
		{
			get
			{
				// The fallback of 10 here matches the persisted default of 10.
				object obj = this["OfflineModeWaitTime"];
				if (obj == null)
				{
					return 10;
				}
				else
				{
					return (int)obj;
				}
			}
			set
			{
				this["OfflineModeWaitTime"] = value;
			}
		}
		/// <summary>
		/// Gets or sets the offlinemode Days to keep credential.
		/// </summary>
		/// <value>The offlinemode Days to keep credential.</value>
		[PersistentProperty("OfflineModeNumberDaysToKeepCredentials", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue=30)]
		[UserSelectable(UserSelectableParams.SetValue, MinimumSupportedVersion = "2.5.0.0")]
		[UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown", QuickSearch=false)]
		[ToolTipText(typeof(iStarController), "iStarControllerOfflineModeDaysToKeepCredentialToolTipText")]
		[Configurable(ConfigurableParams.Mandatory | ConfigurableParams.Indexed)]
		public virtual int OfflineModeDaysToKeepCredential
		{
			get
			{
				// When unset this reads as 0, not the attribute default of 30. It also reads and
				// writes under its own key rather than the persistent name in the attribute.
				object obj = this["OfflineModeDaysToKeepCredential"];
				if (obj == null)
				{
					return 0;
				}
				else
				{
					return (int)obj;
				}
			}
			set
			{
				this["OfflineModeDaysToKeepCredential"] = value;
			}
		}

		/// <summary>
		/// Gets or sets the ACMLatencyThreshold .
		/// </summary>
		/// <value>The IPACMLatencyThreshold .</value>
		[PersistentProperty("IPACMLatencyThreshold", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 200)]
		[UserSelectable(UserSelectableParams.SetValue, MinimumSupportedVersion = "2.5.0.0")]
		[UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown", QuickSearch=false)]
		[ToolTipText(typeof(iStarController), "iStarControllerIPACMLatencyThresholdToolTipText")]
		[Configurable(ConfigurableParams.Mandatory | ConfigurableParams.Indexed)]
		public virtual int IPACMLatencyThreshold
		{
			get
			{
				// When unset this reads as 0, not the attribute default of 200.
				object obj = this["IPACMLatencyThreshold"];
				if (obj == null)
				{
					return 0;
				}
				else
				{
					return (int)obj;
				}
			}
			set
			{
				this["IPACMLatencyThreshold"] = value;
			}
		}
		/// <summary>
		/// Gets or sets format that card will use to download card into iStar.
		/// </summary>
		/// <value>The card format ID use to downlowad card information to iStar.</value>
		[PersistentProperty("OfflineModeCardFormatID", DbType.Int32, Nullable = true, IsIndex = false)]
		[UserSelectable(UserSelectableParams.GetValue, MinimumSupportedVersion = "2.5.0.0")]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl", QuickSearch=false)]
		[ControlIntegerRangeValidation(1, 2147483647)]
		[ToolTipText(typeof(iStarController), "iStarControllerCardFormatIDToolTipText")]
		[Configurable(ConfigurableParams.Indexed)]
		public virtual int CardFormatID
		{
			get
			{
				// 0 lies below the validated range of 1 to Int32.MaxValue. A returned 0 therefore
				// means no card format has been chosen, not a real format ID.
				object obj = this["CardFormatID"];
				if (null == obj)
				{
					return 0;
				}
				else
				{
					return (int)obj;
				}
			}
			set
			{
				// There is no range check here; the 1 to 2147483647 limit applies only through the
				// user interface validation attribute.
				this["CardFormatID"] = value;
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether iStar Bluetooth enabled.
		/// </summary>
		/// <value>Bluetooth mode.</value>
		[PersistentProperty("BluetoothEnabled", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
		[UserSelectable(UserSelectableParams.False)]
		[UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch=false)]
		[ToolTipText(typeof(iStarController), "iStarControllerBluetoothEnabledToolTipText")]
		public virtual bool BluetoothEnabled
		{
			get
			{
				// Unset reads as false, so Bluetooth counts as disabled until it is explicitly
				// stored as true.
				object obj = this["BluetoothEnabled"];
				if (obj == null)
				{
					return false;
				}
				else
				{
					return (bool)obj;
				}
			}
			set
			{
				this["BluetoothEnabled"] = value;
			}
		}

		/// <summary>
		/// Gets or sets Communication mode.
		/// </summary>
		/// <value>The Ethernet mode.</value>
		[PersistentProperty("CommunicationMode", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = IPAddressFamily.IPv4OnlyHost)]
		[UserSelectable(UserSelectableParams.False, MinimumSupportedVersion="2.6.0.0")]
		[UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch=false)]
		[ToolTipText(typeof(iStarController), "iStarControllerCommunicationModeToolTipText")]
		[Configurable(ConfigurableParams.SetValue)]
		public virtual IPAddressFamily CommunicationMode 
		{
			get
			{
				// The null fallback IPv4OnlyHost matches the attribute default, so unset and
				// defaulted objects both behave as IPv4 only.
				object obj = this["CommunicationMode"];
				if (obj == null)
				{
					return IPAddressFamily.IPv4OnlyHost;
				}
				else
				{
					return (IPAddressFamily)obj;
				}
			}
			set
			{
				// Stored as an int, like the other enum properties, to match the Int32 column.
				this["CommunicationMode"] = (int)value;
			}
		}

		/// <summary>
		/// Gets or sets iStar Fast Download priority.
		/// </summary>
		/// <value>Fast Download Priority.</value>
		[PersistentProperty("FastDownloadPriority", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 1)]
		[UserSelectable(UserSelectableParams.False, MinimumSupportedVersion="2.7.0.0")]
		[UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch=false)]
		[ToolTipText(typeof(iStarController), "iStarControllerFastDownloadPriorityToolTipText")]
		public virtual FastDownloadPriorityType FastDownloadPriority 
		{
			get
			{
				// Unset reads as Low.
				object obj = this["FastDownloadPriority"];
				if (obj == null)
				{
					return FastDownloadPriorityType.Low;
				}
				else
				{
					return (FastDownloadPriorityType)obj;
				}
			}
			set
			{
				// Unlike the other enum setters, this one stores the enum without an int cast. The
				// getter's unboxing accepts either a boxed enum or a boxed int.
				this["FastDownloadPriority"] = value;
			}
		}

		/// <summary>
		/// Gets or sets iStar Fast Download Cardholder Number Threshold.
		/// </summary>
		/// <value>Fast Download Cardholder Number Threshold.</value>
		[PersistentProperty("FastDownloadThreshold", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 100)]
		[UserSelectable(UserSelectableParams.False, MinimumSupportedVersion="2.7.0.0")]
		[UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown", QuickSearch=false)]
		[ControlIntegerRangeValidation(100, 100000)]
		[ToolTipText(typeof(iStarController), "iStarControllerFastDownloadThresholdToolTipText")]
		public virtual int FastDownloadThreshold 
		{
			get
			{
				//Default value had to be set to 0 because default value does not work with numeric up down controls
				object obj = this["FastDownloadThreshold"];
				// Any stored value is returned as it is, with no clamping to the 100 to 100000
				// range that the control validates.
				if (obj == null)
				{
					return 0;
				}
				else
				{
					return (int)obj;
				}
			}
			set
			{
				this["FastDownloadThreshold"] = value;
			}
		}

		/// <summary>
		/// Gets or sets the last iStar Fast Download time.
		/// </summary>
		/// <value>The last Fast Download time.</value>
		[PersistentProperty("LastFastDownloadTime", DbType.DateTime, Nullable = true, IsIndex = false, DateTimeKind = DateTimeKind.Utc)]
		[UserSelectable(UserSelectableParams.SetValue)]
		[DynamicView(typeof(iStarController), DynamicViewColumnType.Value, DateTimeKind = DateTimeKind.Local)]
		[ToolTipText(typeof(iStarController), "iStarControllerLastFastDownloadTimeToolTipText")]
		[Configurable(ConfigurableParams.SetValue)]
		[NoAuditDetail(NoAuditDetailAttributeOptions.NotAuditable | NoAuditDetailAttributeOptions.DoNotShowValueInAuditDetail)]
		public virtual System.DateTime LastFastDownloadTime 
		{
			get
			{
				// DateTime.MinValue stands for no fast download recorded yet. Callers should test
				// for it before converting or displaying the time.
				object obj = this["LastFastDownloadTime"];
				if (obj == null)
				{
					return DateTime.MinValue;
				}
				else
				{
					return (System.DateTime)obj;
				}
			}
			set
			{
				// The persistence attribute declares this column as UTC, while the dynamic view
				// shows it as local time. Values assigned here should therefore be UTC; the setter
				// does not convert them.
				this["LastFastDownloadTime"] = value;
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether iStar Ultra16 Reader is configured.
		/// </summary>
		/// <value><c>true</c> if the Ultra16 reader is configured; otherwise, <c>false</c>.</value>
		[PersistentProperty("Ultra16Reader", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
		[UserSelectable(UserSelectableParams.SetValue)]
		[UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch=false)]
		[ToolTipText(typeof(iStarController), "iStarControllerUltra16ReaderToolTipText")]
		public virtual bool Ultra16Reader 
		{
			get
			{
				// Unset reads as false, meaning no Ultra16 reader is configured. A non-bool stored
				// value makes the cast below throw.
				object obj = this["Ultra16Reader"];
				if (obj == null)
				{
					return false;
				}
				else
				{
					return (bool)obj;
				}
			}
			set
			{
				this["Ultra16Reader"] = value;
			}
		}
	}
}
