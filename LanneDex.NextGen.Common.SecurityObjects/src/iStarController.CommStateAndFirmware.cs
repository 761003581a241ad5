/*
 * Exposes an iStar controller's reported status, firmware-download request and second-port
 * settings as typed properties over the base object's string-keyed indexer. Each property is
 * backed by the column whose name it passes to that indexer. Every getter reads the raw boxed
 * value, returns a fixed fallback when it is null, and otherwise casts it to the property's type.
 * Every setter writes back through the same key. Enum-typed setters store the value cast to int,
 * matching the Int32 column types declared in the PersistentProperty attributes, while int, bool
 * and string setters store the value unchanged. No property reads or writes another, so they can
 * be set in any order.
 */
using System;
using System.Data;

using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Actions;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.CrossFire.Common.EventServer;

namespace LanneDex.NextGen.Common.SecurityObjects
{
	public partial class iStarController : Controller, IActionable, IiStarController
	{

		#region Properties

		/// <summary>
		/// Gets or sets the value of the istar controller's CommunicationStateStatus property.
		/// </summary> 
		[PersistentProperty("CommunicationStateStatus", DbType.Int32, Nullable=true, IsIndex=false, DefaultValue=0)]
		[ToolTipText(typeof(iStarController), "iStarControllerCommunicationStateStatusToolTipText")]
		[UserSelectable(UserSelectableParams.DisplayColumnInResults | UserSelectableParams.IncludeInSearchFields)]
		[Configurable( ConfigurableParams.ListViewColumn | ConfigurableParams.Field)]
		[ NoAuditDetail( NoAuditDetailAttributeOptions.BlockAllAuditOpsOnProp )] 
		[UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch=false)]
		public virtual iStarCommState CommunicationStateStatus
		{
			get
			{
				// The indexer holds the raw boxed value. Null means the column was never loaded or
				// set, so the getter substitutes Unknown rather than throwing on
				// unboxing.
				object value = this["CommunicationStateStatus"];
				if (value == null)
				   return iStarCommState.Unknown;
				return (iStarCommState)value;
			}
			set
			{
				// Stored as int rather than as the enum, so the indexer holds the same kind of
				// value as the Int32 column. The getter above unboxes it straight back to
				// iStarCommState.
				this["CommunicationStateStatus"] = (int)value;
			}
		}

		/// <summary>
		/// Gets or sets the value of the istar controller's ConnectionPathStatus property.
		/// </summary> 
		[PersistentProperty("ConnectionPathStatus", DbType.Int32, Nullable=true, IsIndex=false, DefaultValue=0)]
		[ToolTipText(typeof(iStarController), "iStarControllerConnectionPathStatusToolTipText")]
		[UserSelectable(UserSelectableParams.DisplayColumnInResults | UserSelectableParams.IncludeInSearchFields)]
		[Configurable( ConfigurableParams.ListViewColumn | ConfigurableParams.Field)]
		[ NoAuditDetail( NoAuditDetailAttributeOptions.BlockAllAuditOpsOnProp )] 
		[UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch=false)]
		public virtual iStarConnType ConnectionPathStatus
		{
			get
			{
				// Null reads as iStarConnTypeNA. A stored value is cast to iStarConnType
				// unchanged, with no check that it names a defined member.
				object value = this["ConnectionPathStatus"];
				if (value == null)
				   return iStarConnType.iStarConnTypeNA;
				return (iStarConnType)value;
			}
			set
			{
				this["ConnectionPathStatus"] = (int)value;
			}
		}

		/// <summary>
		/// Gets or sets the value of the istar controller's ControllerTypeStatus property.
		/// </summary> 
		[PersistentProperty("ControllerTypeStatus", DbType.Int32, Nullable=true, IsIndex=false, DefaultValue=0)]
		[ToolTipText(typeof(iStarController), "iStarControllerControllerTypeStatusToolTipText")]
		[Configurable( ConfigurableParams.ListViewColumn | ConfigurableParams.Field)]
		[ NoAuditDetail( NoAuditDetailAttributeOptions.BlockAllAuditOpsOnProp )] 

		public virtual iStarControllerType ControllerTypeStatus
		{
			get
			{
				object value = this["ControllerTypeStatus"];
				// Falls back to iStarPersonalityUnknown when nothing is stored, so readers get an
				// iStarControllerType even before a type has been set.
				if (value == null)
				   return iStarControllerType.iStarPersonalityUnknown;
				return (iStarControllerType)value;
			}
			set
			{
				// Cast to int for the Int32 column; the getter casts it back to
				// iStarControllerType.
				this["ControllerTypeStatus"] = (int)value;
			}
		}

		/// <summary>
		/// Gets or sets the value of the istar controller's PanelStateStatus property.
		/// </summary> 
		[PersistentProperty("PanelStateStatus", DbType.Int32, Nullable=true, IsIndex=false, DefaultValue=0)]
		[ToolTipText(typeof(iStarController), "iStarControllerPanelStateStatusToolTipText")]
		[UserSelectable(UserSelectableParams.DisplayColumnInResults | UserSelectableParams.IncludeInSearchFields)]
		[Configurable( ConfigurableParams.ListViewColumn | ConfigurableParams.Field)]
		[ NoAuditDetail( NoAuditDetailAttributeOptions.BlockAllAuditOpsOnProp )] 

		public virtual PanelState PanelStateStatus
		{
			get
			{
				object value = this["PanelStateStatus"];
				// An unset panel state reads as NotInService, whatever the DefaultValue of 0
				// declared on the column.
				if (value == null)
				   return PanelState.NotInService;
				return (PanelState)value;
			}
			set
			{
				this["PanelStateStatus"] = (int)value;
			}
		}

		/// <summary>
		/// Gets or sets the value of the istar controller's BoardTypeStatus property.
		/// </summary> 
		[PersistentProperty("BoardTypeStatus", DbType.Int32, Nullable=true, IsIndex=false, DefaultValue=0)]
		[ToolTipText(typeof(iStarController), "iStarControllerBoardTypeStatusToolTipText")]
		[Configurable( ConfigurableParams.ListViewColumn | ConfigurableParams.Field)]
		[ NoAuditDetail( NoAuditDetailAttributeOptions.BlockAllAuditOpsOnProp )] 
		[ControlIntegerRangeValidationAttribute(Int32.MinValue, Int32.MaxValue)]

        public virtual int BoardTypeStatus
		{
			get
			{
				object value = this["BoardTypeStatus"];
				// Int32.MinValue stands in for a missing board type. Because the range attribute
				// spans the whole Int32 range, that sentinel is itself a value the validation
				// accepts.
				if (value == null)
				   return Int32.MinValue;
				return (int)value;
			}
			set
			{
				// The int is stored as given; the setter does no range check of its own.
				this["BoardTypeStatus"] = value;
			}
		}

		/// <summary>
		/// Gets or sets the value of the istar controller's NumberOfACMStatus property.
		/// </summary> 
		[PersistentProperty("NumberOfACMStatus", DbType.Int32, Nullable=true, IsIndex=false, DefaultValue=0)]
		[ToolTipText(typeof(iStarController), "iStarControllerNumberOfACMStatusToolTipText")]
		[UserSelectable(UserSelectableParams.DisplayColumnInResults | UserSelectableParams.IncludeInSearchFields)]
		[Configurable( ConfigurableParams.ListViewColumn | ConfigurableParams.Field)]
		[ NoAuditDetail( NoAuditDetailAttributeOptions.BlockAllAuditOpsOnProp )] 
		[UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown", QuickSearch=false)]
		[ControlIntegerRangeValidationAttribute((long)(0), Int32.MaxValue)]

        public virtual int NumberOfACMStatus
		{
			get
			{
				object value = this["NumberOfACMStatus"];
				// Int32.MinValue marks a missing count. It lies below the 0 lower bound of the
				// range attribute, so it cannot be mistaken for a real ACM count.
				if (value == null)
                    return Int32.MinValue;
				return (int)value;
			}
			set
			{
				// Stored as given; the 0 to Int32.MaxValue range is only declared by the
				// attribute, not checked here.
				this["NumberOfACMStatus"] = value;
			}
		}

		/// <summary>
		/// Gets or sets the value of the istar controller's BackupImageVersionStatus property.
		/// </summary> 
		[PersistentProperty("BackupImageVersionStatus", DbType.String, Size = 100, Nullable=true, IsIndex=false)]
		[ToolTipText(typeof(iStarController), "iStarControllerBackupImageVersionStatusToolTipText")]
		[UserSelectable(UserSelectableParams.DisplayColumnInResults | UserSelectableParams.IncludeInSearchFields)]
		[Configurable( ConfigurableParams.ListViewColumn | ConfigurableParams.Field)]
		[ NoAuditDetail( NoAuditDetailAttributeOptions.BlockAllAuditOpsOnProp )] 
		[UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch=false)]

		public virtual string BackupImageVersionStatus
		{
			get
			{
				// This column declares no DefaultValue, unlike BootLoaderVersionStatus and
				// CPUNameStatus. Either way, a null read comes back as an empty string, so callers
				// of the getter never see null.
				object value = this["BackupImageVersionStatus"];
				if (value == null)
				   return "";
				return (string)value;
			}
			set
			{
				// Assigning null stores null. The getter then reports an empty string, so null and
				// "" read back the same.
				this["BackupImageVersionStatus"] = value;
			}
		}

		/// <summary>
		/// Gets or sets the value of the istar controller's BootLoaderVersionStatus property.
		/// </summary> 
		[PersistentProperty("BootLoaderVersionStatus", DbType.String, Size = 100, Nullable=true, IsIndex=false, DefaultValue="")]
		[ToolTipText(typeof(iStarController), "iStarControllerBootLoaderVersionStatusToolTipText")]
		[UserSelectable(UserSelectableParams.DisplayColumnInResults | UserSelectableParams.IncludeInSearchFields)]
		[Configurable( ConfigurableParams.ListViewColumn | ConfigurableParams.Field)]
		[ NoAuditDetail( NoAuditDetailAttributeOptions.BlockAllAuditOpsOnProp )] 
		[UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch=false)]

		public virtual string BootLoaderVersionStatus
		{
			get
			{
				object value = this["BootLoaderVersionStatus"];
				if (value == null)
				   return "";
				return (string)value;
			}
			set
			{
				// As with the other string properties, null is stored as null and read back as "".
				this["BootLoaderVersionStatus"] = value;
			}
		}

		/// <summary>
		/// Gets or sets the value of the istar controller's CPUNameStatus property.
		/// </summary> 
		[PersistentProperty("CPUNameStatus", DbType.String, Size = 100, Nullable=true, IsIndex=false, DefaultValue="")]
		[ToolTipText(typeof(iStarController), "iStarControllerCPUNameStatusToolTipText")]
		[UserSelectable(UserSelectableParams.DisplayColumnInResults | UserSelectableParams.IncludeInSearchFields)]
		[ NoAuditDetail( NoAuditDetailAttributeOptions.BlockAllAuditOpsOnProp )] 
		[UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch=false)]
		public virtual string CPUNameStatus
		{
			get
			{
				object value = this["CPUNameStatus"];
				if (value == null)
				   return "";
				return (string)value;
			}
			set
			{
				this["CPUNameStatus"] = value;
			}
		}

		/// <summary>
		/// Gets or sets the value of the istar controller's PrimaryCommunicationStatus property.
		/// </summary> 
		[PersistentProperty("PrimaryCommunicationStatus", DbType.Int32, Nullable=true, IsIndex=false, DefaultValue=(int)OnlineStatus.Unknown)]
		[ToolTipText(typeof(iStarController), "iStarControllerPrimaryCommunicationStatusToolTipText")]
		[UserSelectable(UserSelectableParams.IncludeInSearchFields)]
		[Configurable( ConfigurableParams.ListViewColumn | ConfigurableParams.Field | ConfigurableParams.FieldSearchAndSort)]
		[ NoAuditDetail( NoAuditDetailAttributeOptions.BlockAllAuditOpsOnProp )] 
		[UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch=false)]
		public virtual OnlineStatus PrimaryCommunicationStatus
		{
			get 
			{ 
				object value = this["PrimaryCommunicationStatus"];
				// The fallback is the same OnlineStatus.Unknown that the attribute declares as the
				// column default, so the getter's fallback and the declared default name one
				// state.
				if (value == null)
				   return OnlineStatus.Unknown;
				return (OnlineStatus)value;
			}
			set
			{ 
				// Cast to int for the Int32 column; reads cast it back to OnlineStatus.
				this["PrimaryCommunicationStatus"] = (int)value;
			}
		}

		/// <summary>
		/// Gets or sets the value of the istar controller's SecondaryCommunicationStatus property.
		/// </summary> 
		[PersistentProperty("SecondaryCommunicationStatus", DbType.Int32, Nullable=true, IsIndex=false, DefaultValue=(int)OnlineStatus.Unknown)]
		[ToolTipText(typeof(iStarController), "iStarControllerSecondaryCommunicationStatusToolTipText")]
		[UserSelectable(UserSelectableParams.IncludeInSearchFields)]
		[Configurable( ConfigurableParams.ListViewColumn | ConfigurableParams.Field | ConfigurableParams.FieldSearchAndSort)]
		[ NoAuditDetail( NoAuditDetailAttributeOptions.BlockAllAuditOpsOnProp )] 
		[UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch=false)]
		public virtual OnlineStatus SecondaryCommunicationStatus
		{
			get 
			{ 
				// Same pattern as PrimaryCommunicationStatus but in its own column, so the two
				// paths' statuses are read and set independently of each other.
				object value = this["SecondaryCommunicationStatus"];
				if (value == null)
				   return OnlineStatus.Unknown;
				return (OnlineStatus)value;
			}
			set
			{ 
				this["SecondaryCommunicationStatus"] = (int)value;
			}
		}

		/// <summary>
		/// Gets or sets the value of the istar controller's NewFirmwareVersion property.
		/// </summary> 
		[PersistentProperty("NewFirmwareVersion", DbType.String, Size = 50, Nullable=true, IsIndex=false)]
		[ToolTipText(typeof(iStarController), "iStarControllerNewFirmwareVersionToolTipText")]

		public virtual string NewFirmwareVersion
		{
			get
			{
				object value = this["NewFirmwareVersion"];
				// No DefaultValue is declared for this 50-character column, so an unset target
				// version reads as an empty string.
				if (value == null)
				   return "";
				return (string)value;
			}
			set
			{
				this["NewFirmwareVersion"] = value;
			}
		}

		/// <summary>
		/// Gets or sets the value of the istar controller's DownloadFirmware property.
		/// </summary> 
		[PersistentProperty("DownloadFirmware", DbType.Int32, Nullable=true, IsIndex=false)]
		[ToolTipText(typeof(iStarController), "iStarControllerDownloadFirmwareToolTipText")]

		public virtual DownloadFirmwareRequest DownloadFirmware
		{
			get
			{
				object value = this["DownloadFirmware"];
				// With no declared default, a missing request reads as
				// DownloadFirmwareRequest.Unknown.
				if (value == null)
				   return DownloadFirmwareRequest.Unknown;
				return (DownloadFirmwareRequest)value;
			}
			set
			{
				// The request is persisted as its int value; the getter casts it straight back
				// without checking that it is a defined member.
				this["DownloadFirmware"] = (int)value;
			}
		}

		/// <summary>
		/// Gets or sets the value of the istar controller's FirmwareRequestType property.
		/// </summary> 
		[PersistentProperty("FirmwareRequestType", DbType.Int32, Nullable=true, IsIndex=false)]
		[ToolTipText(typeof(iStarController), "iStarControllerFirmwareRequestTypeToolTipText")]

		public virtual FirmwareDownloadType FirmwareRequestType
		{
			get
			{
				object value = this["FirmwareRequestType"];
				// A missing request type falls back to FullUpgrade rather than to an unknown
				// value, so a reader always gets a concrete download type.
				if (value == null)
				   return FirmwareDownloadType.FullUpgrade;
				return (FirmwareDownloadType)value;
			}
			set
			{
				this["FirmwareRequestType"] = (int)value;
			}
		}

		/// <summary>
		/// Gets or sets the value of the istar controller's Com1Protocol property.
		/// </summary> 
		[PersistentProperty("Com1Protocol", DbType.Int32, Nullable=true, IsIndex=false, DefaultValue=0)]
		[ToolTipText(typeof(iStarController), "iStarControllerCom1ProtocolToolTipText")]

		public virtual IStar3ComProtocol Com1Protocol
		{
			get
			{
				object value = this["Com1Protocol"];
				// default(IStar3ComProtocol) is the enum's zero value, the same number as the
				// column's DefaultValue of 0.
				if (value == null)
                    return default(IStar3ComProtocol);
				return (IStar3ComProtocol)value;
			}
			set
			{
				this["Com1Protocol"] = (int)value;
			}
		}

		/// <summary>
		/// Gets or sets the value of the istar controller's Com2Protocol property.
		/// </summary> 
		[PersistentProperty("Com2Protocol", DbType.Int32, Nullable=true, IsIndex=false, DefaultValue=0)]
		[ToolTipText(typeof(iStarController), "iStarControllerCom2ProtocolToolTipText")]

		public virtual IStar3ComProtocol Com2Protocol
		{
			get
			{
				object value = this["Com2Protocol"];
				// Same zero fallback as Com1Protocol; the two ports are kept in separate columns
				// and never affect each other here.
				if (value == null)
				   return default(IStar3ComProtocol);
				return (IStar3ComProtocol)value;
			}
			set
			{
				this["Com2Protocol"] = (int)value;
			}
		}

		/// <summary>
		/// Gets or sets the value of the istar controller's ResistorConfig property.
		/// </summary> 
		[PersistentProperty("ResistorConfig", DbType.Int32, Nullable=true, IsIndex=false, DefaultValue=1)]
		[ToolTipText(typeof(iStarController), "iStarControllerResistorConfigToolTipText")]

		public virtual ResistorConfiguration ResistorConfig
		{
			get
			{
				object value = this["ResistorConfig"];
				// default(ResistorConfiguration) is the zero value, while the column declares
				// DefaultValue=1. So the null fallback here and the declared default are different
				// numbers, 0 and 1.
				if (value == null)
                    return default(ResistorConfiguration);
				return (ResistorConfiguration)value;
			}
			set
			{
				this["ResistorConfig"] = (int)value;
			}
		}

		/// <summary>
		/// Gets or sets the value of the istar controller's UseDHCP2 property.
		/// </summary> 
		[PersistentProperty("UseDHCP2", DbType.Boolean, Nullable=true, IsIndex=false, DefaultValue=false)]
		[ToolTipText(typeof(iStarController), "iStarControllerUseDHCP2ToolTipText")]
		[UserSelectable(UserSelectableParams.DisplayColumnInResults | UserSelectableParams.IncludeInSearchFields)]
		[UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch=false)]
		public virtual bool UseDHCP2
		{
			get
			{
				object value = this["UseDHCP2"];
				// A null flag reads as false, the same as the column's declared DefaultValue.
				if (value == null)
                    return false;
				return (bool)value;
			}
			set
			{
				this["UseDHCP2"] = value;
			}
		}

		/// <summary>
		/// Gets or sets the value of the istar controller's IPAddress2 property.
		/// </summary> 
		[PersistentProperty("IPAddress2", DbType.String, Size=100, Nullable=true, IsIndex=false, DefaultValue="")]
		[ToolTipText(typeof(iStarController), "iStarControllerIPAddress2ToolTipText")]
		[UserSelectable(UserSelectableParams.DisplayColumnInResults | UserSelectableParams.IncludeInSearchFields)]
		[UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch=false)]
		public virtual string IPAddress2
		{
			get
			{
				object value = this["IPAddress2"];
				// A missing second address reads as an empty string. The setter stores whatever
				// text it is given without parsing it as an address.
				if (value == null)
                    return "";
				return (string)value;
			}
			set
			{
				this["IPAddress2"] = value;
			}
		}

		/// <summary>
		/// Gets or sets the value of the istar controller's ControllerType property.
		/// </summary> 
		[PersistentProperty("ControllerType", DbType.Int32, Nullable=false, IsIndex=false)]
		[ToolTipText(typeof(iStarController), "iStarControllerControllerTypeToolTipText")]
		[UserSelectable(UserSelectableParams.DisplayColumnInResults | UserSelectableParams.IncludeInSearchFields)]
		[UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch=false)]
		public virtual ControllerTypes ControllerType
		{
			get
			{
				object value = this["ControllerType"];
				// The column is declared Nullable=false, yet the getter still guards against null
				// and returns ccuCommonControllerType. This covers an object whose value has not
				// been loaded or set.
				if (value == null)
				   return ControllerTypes.ccuCommonControllerType;
				return (ControllerTypes)value;
			}
			set
			{
				// Stored as int for the Int32 column; the getter casts it back to ControllerTypes.
				this["ControllerType"] = (int)value;
			}
		}
		#endregion
	}
}
