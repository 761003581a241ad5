/*
 * Declares the persisted download, memory, record-count and network status properties of
 * iStarController, each backed by the base class's string-keyed indexer. Every getter reads its
 * value by key and substitutes a fixed fallback when the indexer yields null:
 * PlatformValues.MinDate for the download time, false for flags, an empty string for text,
 * int.MinValue for counts and sizes, and DirectConnect for the communications path. Setters write
 * straight through the same key, with two conversions: the download time is turned into UTC and
 * the path enum is stored as its int value. Attributes on each property give the surrounding
 * framework the column name and type, nullability, tooltip resource, grid and search visibility,
 * and audit and upload/download handling.
 */
using System;
using System.Data;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;

namespace LanneDex.NextGen.Common.SecurityObjects
{	
    public partial class iStarController : Controller, IiStarController
	{
		/// <summary>
		/// Persisted as a UTC DateTime column, while the DynamicView attribute asks for Local, so
		/// the grid and the stored value can show different clock times for the same instant.
		/// </summary>
		[PersistentProperty( "ControllerDownloadTime", DbType.DateTime, Nullable = true, IsIndex = false, DateTimeKind = DateTimeKind.Utc )]
		[ToolTipText( typeof( iStarController ), "iStarControllerControllerDownloadTimeToolTipText" )]
		[DynamicView( typeof( iStarController ), DynamicViewColumnType.Grid, DateTimeKind = DateTimeKind.Local  )]
		[UserSelectable( UserSelectableParams.InGridView | UserSelectableParams.GenericRule)]
		[NoAuditDetail(NoAuditDetailAttributeOptions.Create | NoAuditDetailAttributeOptions.Update)]
		public virtual DateTime ControllerDownloadTime
		{
			get 
			{
				object dateTime = this[ "ControllerDownloadTime" ];
				// A null from the indexer means no time was ever stored, so callers must test
				// against PlatformValues.MinDate rather than null to detect "never downloaded".
				if (dateTime == null)
					return PlatformValues.MinDate;
				// Unboxing needs a boxed DateTime here; any other stored type throws
				// InvalidCastException.
				return (DateTime)dateTime;
			}
			set
			{
				// ToUniversalTime leaves a Utc value unchanged, converts a Local one and treats
				// Unspecified as local. For example, a Local 10:00 on a machine at UTC+2 is stored
				// as 08:00 Utc, and the getter returns that UTC value rather than the original
				// local one.
				value = value.ToUniversalTime();
				this[ "ControllerDownloadTime" ] = value;
			}
		}

		/// <summary>
		/// Unlike the status properties below, this flag carries only the NoUploadOnUpdate
		/// configuration option.
		/// </summary>
		[PersistentProperty( "AutomaticDownloadFlag", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
		[Configurable( ConfigurableParams.NoUploadOnUpdate )]
		[NoAuditDetail(NoAuditDetailAttributeOptions.Create | NoAuditDetailAttributeOptions.Update)]
		[UserSelectable( UserSelectableParams.InlcudedInQuickSearch  | UserSelectableParams.GenericRule)]
		[ToolTipText(typeof(iStarController), "iStarControllerAutomaticDownloadFlagToolTipText")]
		public virtual bool AutomaticDownloadFlag
		{
			get 
			{
				object autoDl = this[ "AutomaticDownloadFlag" ];
                // A missing value reads as false, so "unset" and "explicitly off" cannot be told
                // apart through this getter.
                if (autoDl == null)
                    return false;
				return (bool)autoDl;
			}
			set
			{
				this[ "AutomaticDownloadFlag" ] = value;
			}
		}

		/// <summary>
		/// A 50-character status string with no UserSelectable attribute, so it is not offered for
		/// grid or rule selection the way FirmwareVersionStatus is.
		/// </summary>
		[PersistentProperty( "BoardsStateStatus", DbType.String, Size = 50, Nullable = true, IsIndex = false, DefaultValue = "")]
		[ToolTipText( typeof( iStarController ), "iStarControllerBoardsStateStatusToolTipText" )]
		[Configurable(ConfigurableParams.NoUploadOnCreate  | ConfigurableParams.NoUploadOnUpdate  | ConfigurableParams.DownloadOnlyOnCreate)]
		[NoAuditDetail(NoAuditDetailAttributeOptions.Create | NoAuditDetailAttributeOptions.Update)]
		public virtual string BoardsStateStatus
		{
			get 
			{
				object boardState = this[ "BoardsStateStatus" ];
                // Null becomes an empty string, so callers never need a null check, but a stored
                // empty string and an absent value look the same.
                if (boardState == null)
                    return "";
				return (string)boardState;
			}
			set
			{
				// The value is stored as given, including null, and the 50-character column size
				// is not checked here.
				this[ "BoardsStateStatus" ] = value;
			}
		}

		[PersistentProperty( "FirmwareVersionStatus", DbType.String, Size = 50, Nullable = true, IsIndex = false, DefaultValue = "")]
		[ToolTipText( typeof( iStarController ), "iStarControllerFirmwareVersionStatusToolTipText" )]
		[Configurable(ConfigurableParams.NoUploadOnCreate  | ConfigurableParams.NoUploadOnUpdate  | ConfigurableParams.DownloadOnlyOnCreate)]
		[NoAuditDetail(NoAuditDetailAttributeOptions.Create | NoAuditDetailAttributeOptions.Update)]
		[UserSelectable( UserSelectableParams.InGridView | UserSelectableParams.GenericRule)]
		[UserInterfaceProperty( ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false )]
		public virtual string FirmwareVersionStatus
		{
			get 
			{
				object firmwareVersion = this[ "FirmwareVersionStatus" ];
                // Same null-to-empty fallback as BoardsStateStatus.
                if (firmwareVersion == null)
                    return "";
				return (string)firmwareVersion;
			}
			set
			{
				this[ "FirmwareVersionStatus" ] = value;
			}
		}

		/// <summary>
		/// The range validation bounds span the whole int range, so the int.MinValue fallback
		/// returned by the getter also falls inside them.
		/// </summary>
		[PersistentProperty( "CurrentPersonalRecordsStatus", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
		[ToolTipText( typeof( iStarController ), "iStarControllerCurrentPersonalRecordsStatusToolTipText" )]
		[UserInterfaceProperty( ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false )]
		[UserSelectable( UserSelectableParams.InGridView | UserSelectableParams.GenericRule)]
		[NoAuditDetail(NoAuditDetailAttributeOptions.Create | NoAuditDetailAttributeOptions.Update)]
		[Configurable(ConfigurableParams.NoUploadOnCreate | ConfigurableParams.NoUploadOnUpdate | ConfigurableParams.DownloadOnlyOnCreate)]
		[ControlIntegerRangeValidation(int.MinValue, int.MaxValue)]
		public virtual int CurrentPersonalRecordsStatus
		{
			get 
			{
				object currentPersonalRecords = this[ "CurrentPersonalRecordsStatus" ];
                // int.MinValue is the "no value" marker even though the attribute declares
                // DefaultValue 0, so a null from the indexer never reads as zero.
                if (currentPersonalRecords == null)
                    return int.MinValue;
				// Unboxing requires an exact boxed int; a boxed long or short stored under this
				// key would throw InvalidCastException.
				return (int)currentPersonalRecords;
			}
			set
			{
				this[ "CurrentPersonalRecordsStatus" ] = value;
			}
		}

		/// <summary>
		/// Unlike RAMSizeStatus and ProgramRAMSizeStatus, this column declares no DefaultValue.
		/// </summary>
		[PersistentProperty( "AvailableDatabaseRAMSizeStatus", DbType.Int32, Nullable = true, IsIndex = false )]
		[ToolTipText( typeof( iStarController ), "iStarControllerAvailableDatabaseRAMSizeStatusToolTipText" )]
		[UserInterfaceProperty( ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false )]
		[UserSelectable(UserSelectableParams.InGridView | UserSelectableParams.GenericRule)]
		[NoAuditDetail(NoAuditDetailAttributeOptions.Create | NoAuditDetailAttributeOptions.Update)]
		[Configurable(ConfigurableParams.NoUploadOnCreate | ConfigurableParams.NoUploadOnUpdate | ConfigurableParams.DownloadOnlyOnCreate)]
		[ControlIntegerRangeValidation(int.MinValue, int.MaxValue)]
		public virtual int AvailableDatabaseRAMSizeStatus
		{
			get 
			{
				object databaseRAMSize = this[ "AvailableDatabaseRAMSizeStatus" ];
                // Returns int.MinValue when nothing is stored, so any arithmetic on these sizes
                // must exclude that marker first, since, for example, subtracting from
                // int.MinValue wraps around to a large positive number in unchecked code.
                if (databaseRAMSize == null)
                    return int.MinValue;
				return (int)databaseRAMSize;
			}
			set
			{
				this[ "AvailableDatabaseRAMSizeStatus" ] = value;
			}
		}

		/// <summary>
		/// Declares the same attribute set and int.MinValue fallback as
		/// AvailableDatabaseRAMSizeStatus.
		/// </summary>
		[PersistentProperty( "AvailableProgramRAMSizeStatus", DbType.Int32, Nullable = true, IsIndex = false )]
		[ToolTipText( typeof( iStarController ), "iStarControllerAvailableProgramRAMSizeStatusToolTipText" )]
        [UserSelectable(UserSelectableParams.InGridView | UserSelectableParams.GenericRule)]
		[UserInterfaceProperty( ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false )]
		[NoAuditDetail(NoAuditDetailAttributeOptions.Create | NoAuditDetailAttributeOptions.Update)]
		[Configurable(ConfigurableParams.NoUploadOnCreate | ConfigurableParams.NoUploadOnUpdate | ConfigurableParams.DownloadOnlyOnCreate)]
		[ControlIntegerRangeValidation(int.MinValue, int.MaxValue)]
		public virtual int AvailableProgramRAMSizeStatus
		{
			get 
			{
				object availableProgram = this[ "AvailableProgramRAMSizeStatus" ];
                // Null gives the int.MinValue marker, as for the other size values.
                if (availableProgram == null)
                    return int.MinValue;
				return (int)availableProgram;
			}
			set
			{
				this[ "AvailableProgramRAMSizeStatus" ] = value;
			}
		}

		/// <summary>
		/// Declares the same attribute set as the other available-size properties, with no
		/// DefaultValue.
		/// </summary>
		[PersistentProperty( "AvailableRAMSizeStatus", DbType.Int32, Nullable = true, IsIndex = false )]
		[ToolTipText( typeof( iStarController ), "iStarControllerAvailableRAMSizeStatusToolTipText" )]
        [UserSelectable(UserSelectableParams.InGridView | UserSelectableParams.GenericRule)]
		[UserInterfaceProperty( ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false )]
		[NoAuditDetail(NoAuditDetailAttributeOptions.Create | NoAuditDetailAttributeOptions.Update)]
		[Configurable(ConfigurableParams.NoUploadOnCreate | ConfigurableParams.NoUploadOnUpdate | ConfigurableParams.DownloadOnlyOnCreate)]
		[ControlIntegerRangeValidation(int.MinValue, int.MaxValue)]
		public virtual int AvailableRAMSizeStatus
		{
			get 
			{
				object availableRam = this[ "AvailableRAMSizeStatus" ];
                // Null gives int.MinValue rather than zero.
                if (availableRam == null)
                    return int.MinValue;
				return (int)availableRam;
			}
			set
			{
				this[ "AvailableRAMSizeStatus" ] = value;
			}
		}

		/// <summary>
		/// Declares DefaultValue 0, yet the getter still reports int.MinValue when the indexer
		/// returns null.
		/// </summary>
		[PersistentProperty( "RAMSizeStatus", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
		[ToolTipText( typeof( iStarController ), "iStarControllerRAMSizeStatusToolTipText" )]
        [UserSelectable(UserSelectableParams.InGridView | UserSelectableParams.GenericRule)]
		[UserInterfaceProperty( ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false )]
		[NoAuditDetail(NoAuditDetailAttributeOptions.Create | NoAuditDetailAttributeOptions.Update)]
		[Configurable(ConfigurableParams.NoUploadOnCreate | ConfigurableParams.NoUploadOnUpdate | ConfigurableParams.DownloadOnlyOnCreate)]
		[ControlIntegerRangeValidation(int.MinValue, int.MaxValue)]
		public virtual int RAMSizeStatus
		{
			get 
			{
				object raMSize = this[ "RAMSizeStatus" ];
                // Null gives the int.MinValue marker.
                if (raMSize == null)
                    return int.MinValue;
				return (int)raMSize;
			}
			set
			{
				this[ "RAMSizeStatus" ] = value;
			}
		}

		/// <summary>
		/// Shares the RAMSizeStatus attribute pattern, including DefaultValue 0.
		/// </summary>
		[PersistentProperty( "ProgramRAMSizeStatus", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
		[ToolTipText( typeof( iStarController ), "iStarControllerProgramRAMSizeStatusToolTipText" )]
        [UserSelectable(UserSelectableParams.InGridView | UserSelectableParams.GenericRule)]
		[UserInterfaceProperty( ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false )]
		[NoAuditDetail(NoAuditDetailAttributeOptions.Create | NoAuditDetailAttributeOptions.Update)]
		[Configurable(ConfigurableParams.NoUploadOnCreate | ConfigurableParams.NoUploadOnUpdate | ConfigurableParams.DownloadOnlyOnCreate)]
		[ControlIntegerRangeValidation(int.MinValue, int.MaxValue)]
		public virtual int ProgramRAMSizeStatus
		{
			get 
			{
				object programRAM = this[ "ProgramRAMSizeStatus" ];
                // Null gives int.MinValue.
                if (programRAM == null)
                    return int.MinValue;
				return (int)programRAM;
			}
			set
			{
				this[ "ProgramRAMSizeStatus" ] = value;
			}
		}

		/// <summary>
		/// Like the available-size properties, this column declares no DefaultValue.
		/// </summary>
		[PersistentProperty( "DatabaseRAMSizeStatus", DbType.Int32, Nullable = true, IsIndex = false )]
		[ToolTipText( typeof( iStarController ), "iStarControllerDatabaseRAMSizeStatusToolTipText" )]
        [UserSelectable(UserSelectableParams.InGridView | UserSelectableParams.GenericRule)]
		[UserInterfaceProperty( ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false )]
		[NoAuditDetail(NoAuditDetailAttributeOptions.Create | NoAuditDetailAttributeOptions.Update)]
		[Configurable(ConfigurableParams.NoUploadOnCreate | ConfigurableParams.NoUploadOnUpdate | ConfigurableParams.DownloadOnlyOnCreate)]
		[ControlIntegerRangeValidation(int.MinValue, int.MaxValue)]
		public virtual int DatabaseRAMSizeStatus
		{
			get 
			{
				object databaseRAM = this[ "DatabaseRAMSizeStatus" ];
                // Null gives int.MinValue.
                if (databaseRAM == null)
                    return int.MinValue;
				return (int)databaseRAM;
			}
			set
			{
				this[ "DatabaseRAMSizeStatus" ] = value;
			}
		}

		/// <summary>
		/// This flag has no DefaultValue, no audit suppression and no Configurable options, unlike
		/// most properties here.
		/// </summary>
		[PersistentProperty( "PCMCIAInstalled", DbType.Boolean, Nullable = true, IsIndex = false )]
		[ToolTipText( typeof( iStarController ), "iStarControllerPCMCIAInstalledToolTipText" )]
        [UserSelectable(UserSelectableParams.InGridView | UserSelectableParams.GenericRule)]
		[UserInterfaceProperty( ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false )]
		public virtual bool PCMCIAInstalled
		{
			get 
			{
				object pCMCIAInstalled = this[ "PCMCIAInstalled" ];
                // A missing value reads as false.
                if (pCMCIAInstalled == null)
                    return false;
				return (bool)pCMCIAInstalled;
			}
			set
			{
				this[ "PCMCIAInstalled" ] = value;
			}
		}

		/// <summary>
		/// Template is the only property in this group whose user-interface control has QuickSearch
		/// set to true.
		/// </summary>
		[PersistentProperty( "Template", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
		[ToolTipText( typeof( iStarController ), "iStarControllerTemplateToolTipText" )]
        [UserSelectable(UserSelectableParams.InGridView | UserSelectableParams.GenericRule)]
		[UserInterfaceProperty( ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = true )]
		public virtual bool Template
		{
			get 
			{
				object template = this[ "Template" ];
                // A missing value reads as false.
                if (template == null)
                    return false;
				return (bool)template;
			}
			set
			{
				this[ "Template" ] = value;
			}
		}

		/// <summary>
		/// Kept as a separate column from UseDHCP, so the two DHCP flags are read and written
		/// independently and neither setter touches the other.
		/// </summary>
		[PersistentProperty( "PCMCIAUseDHCP", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false )]
		[ToolTipText( typeof( iStarController ), "iStarControllerPCMCIAUseDHCPToolTipText" )]
        [UserSelectable(UserSelectableParams.InGridView | UserSelectableParams.GenericRule)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
		public virtual bool PCMCIAUseDHCP
		{
			get 
			{
				object usedDHCP = this[ "PCMCIAUseDHCP" ];
                // A missing value reads as false.
                if (usedDHCP == null)
                    return false;
				return (bool)usedDHCP;
			}
			set
			{
				this[ "PCMCIAUseDHCP" ] = value;
			}
		}

		/// <summary>
		/// Independent of PCMCIAUseDHCP, with its own column and key.
		/// </summary>
		[PersistentProperty( "UseDHCP", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
		[ToolTipText( typeof( iStarController ), "iStarControllerUseDHCPToolTipText" )]
        [UserSelectable(UserSelectableParams.InGridView | UserSelectableParams.GenericRule)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]		
		public virtual bool UseDHCP
		{
			get 
			{
				object useDHCP = this[ "UseDHCP" ];
                // A missing value reads as false.
                if (useDHCP == null)
                    return false;
				return (bool)useDHCP;
			}
			set
			{
				this[ "UseDHCP" ] = value;
			}
		}

		/// <summary>
		/// Has audit suppression and range validation but no UserSelectable or Configurable
		/// attributes, so it is not marked for grid selection or for the upload/download options
		/// the status properties carry.
		/// </summary>
		[PersistentProperty( "CurrentPersonnelRecord", DbType.Int32, Nullable = true, IsIndex = false )]
		[ToolTipText( typeof( iStarController ), "iStarControllerCurrentPersonnelRecordToolTipText" )]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Create | NoAuditDetailAttributeOptions.Update)]
		[ControlIntegerRangeValidation(int.MinValue, int.MaxValue)]
		public virtual int CurrentPersonnelRecord
		{
			get 
			{
				object currentRecord = this[ "CurrentPersonnelRecord" ];
                // Null gives the int.MinValue marker.
                if (currentRecord == null)
                    return int.MinValue;
				return (int)currentRecord;
			}
			set
			{
				this[ "CurrentPersonnelRecord" ] = value;
			}
		}

		/// <summary>
		/// Getter and setter read and write the same indexer key, so a change to that key must be
		/// made in both places.
		/// </summary>
		[PersistentProperty( "EstimatedMaxPersonAllowed", DbType.Int32, Nullable = true, IsIndex = false )]
		[ToolTipText( typeof( iStarController ), "iStarControllerEstimateMaxPersonnelRecordAllowedToolTipText" )]
		[ControlIntegerRangeValidation(int.MinValue, int.MaxValue)]
		[NoAuditDetail(NoAuditDetailAttributeOptions.Create | NoAuditDetailAttributeOptions.Update)]
		public virtual int EstimateMaxPersonnelRecordAllowed
		{
			get 
			{
				object estimateMaxPersonnelRecordAllowed = this[ "EstimateMaxPersonnelRecordAllowed" ];
                // Null gives the int.MinValue marker.
                if (estimateMaxPersonnelRecordAllowed == null)
                    return int.MinValue;
				return (int)estimateMaxPersonnelRecordAllowed;
			}
			set
			{
				this[ "EstimateMaxPersonnelRecordAllowed" ] = value;
			}
		}

		/// <summary>
		/// The enum is persisted in an Int32 column and shown through a ComboBox control.
		/// </summary>
		[PersistentProperty( "CommunicationsPathStatus", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
		[ToolTipText( typeof( iStarController ), "iStarControllerCommunicationsPathStatusToolTipText" )]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Create | NoAuditDetailAttributeOptions.Update)]
        [Configurable(ConfigurableParams.NoUploadOnCreate | ConfigurableParams.NoUploadOnUpdate | ConfigurableParams.DownloadOnlyOnCreate)]
        [UserSelectable(UserSelectableParams.InGridView | UserSelectableParams.GenericRule)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]
		public virtual iStarCommPath CommunicationsPathStatus
		{
			get 
			{
				object comPath = this[ "CommunicationsPathStatus" ];
                // A missing value reads as DirectConnect, so an unset path cannot be told apart
                // from one explicitly set to DirectConnect.
                if (comPath == null)
                    return iStarCommPath.DirectConnect;
				// C# allows unboxing a boxed int straight to an int-backed enum, but a boxed value
				// of any other type throws InvalidCastException. The cast does not check
				// membership, so a stored number with no matching member comes back as an
				// undefined enum value.
				return (iStarCommPath)comPath;
			}
			set
			{
				// Storing the numeric value keeps the indexer contents an int that matches the
				// Int32 column, which is what the getter's unboxing cast expects.
				this[ "CommunicationsPathStatus" ] = (int)value;
			}
		}
    }
}
