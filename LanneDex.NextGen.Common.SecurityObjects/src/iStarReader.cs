/*
 * Defines the iStar reader data object: persisted reader settings exposed as indexer-backed
 * properties, plus the copy, delete, load and validation logic that runs around a save. Validate
 * is the hub. A new reader is checked as a whole: its ReaderType is first derived from the parent
 * board, then the after-hours, language, keypad, PIN, OSDP and high-assurance rules run in a fixed
 * order. An existing reader re-runs only the checks for properties listed in ChangedProperties.
 * Several checks query the server through ClientServerConnection.Instance for elevators, doors,
 * after-hours groups and licensing. Delete, Initialize and the schedule check share the object's
 * Container, so related records are saved or removed in the same save as the reader.
 */
namespace LanneDex.NextGen.Common.SecurityObjects
{
    using LanneDex.CrossFire.Common.ClientInterfaceLayer;
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.DataServiceLayer.Import;
    using LanneDex.CrossFire.Common.ObjectDefinitions;
    using LanneDex.CrossFire.Common.Objects;
    using LanneDex.CrossFire.Common.Shared;
    using LanneDex.NextGen.Common.SecurityObjectDefinitions;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Globalization;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Runtime.Serialization;

    // The attributes register four child collections in ChildOrder 1 to 4. They map key properties
    // such as ControllerObjectKey and BoardObjectKey to the listed types through ObjectID and
    // Name, and BoardObjectKey accepts five board types. They also name the four iStarDoor reader
    // properties (InReaderID, OutReaderID and their secondary forms) that are matched against this
    // reader's ObjectID.
    [
        Guid("26EFC156-C811-4cf4-97E3-F7D30FF0E09C"),
        ClassDescription(typeof(iStarReader), "iStarReaderDescription"),
        UserSelectable(UserSelectableParams.Yes),
        DataContract(Namespace="LanneDex.NextGen.Common.SecurityObjects"),
        CLSCompliant(false),
        ChildCollection("LanneDex.NextGen.Common.SecurityObjects.iStarInput", "ObjectID,ClassType", "BoardID,BoardClassType", 0x17, ChildOrder=1),
        ChildCollection("LanneDex.NextGen.Common.SecurityObjects.Output", "ObjectID,ClassType", "BoardID,BoardClassType", 0x18, ChildOrder=2),
        ChildCollection("LanneDex.NextGen.Common.SecurityObjects.ReaderFormatPair", "ObjectID", "ReaderID", 0x19, ChildOrder=3),
        ChildCollection("LanneDex.NextGen.Common.SecurityObjects.ReaderCardTypePair", "ObjectID", "ReaderID", 0x1a, ChildOrder=4),
        ObjectKeyTagProperties(new string[] { "ControllerClassType", "Template", "MaintenanceMode", "SupportHA" }), ConfigurableClass(ExistOnMAS=false, ForceVisibility=true), LookUpID("ControllerObjectKey", "ControllerID", "ControllerClassType", "ObjectID", "Name", false, new string[] { "LanneDex.NextGen.Common.SecurityObjects.iStarController" }), 
        LookUpID("BoardObjectKey", "BoardID", "BoardClassType", "ObjectID", "Name", false, new string[] { "LanneDex.NextGen.Common.SecurityObjects.iStarACMBoard", "LanneDex.NextGen.Common.SecurityObjects.iStarGCBoard", "LanneDex.NextGen.Common.SecurityObjects.iStarComBoard", "LanneDex.NextGen.Common.SecurityObjects.iStarAperioHubBoard", "LanneDex.NextGen.Common.SecurityObjects.iStarPIM485Board" }), 
        LookUpID(typeof(Partition), "PartitionKey", "PartitionID", "ObjectID", "Name"), 
        LookUpID(typeof(TimeSpec), "AfterHoursScheduleObjectKey", "AfterHoursScheduleID", "ObjectID", "Name"), 
        LookUpID(typeof(AfterHoursReaderGroup), "AfterHoursGroupObjectKey", "AfterHoursGroupID", "ObjectID", "Name"), 
        LookUpID(typeof(AfterHoursReaderInfo), "EnabledByReaderObjectKey", "ObjectID", "ObjectID", "EnabledByReaderName"), 
        MonitorLookUpId(typeof(iStarDoor), "InReaderID", "ObjectID"), 
        MonitorLookUpId(typeof(iStarDoor), "OutReaderID", "ObjectID"), 
        MonitorLookUpId(typeof(iStarDoor), "SecondaryInReaderID", "ObjectID"), 
        MonitorLookUpId(typeof(iStarDoor), "SecondaryOutReaderID", "ObjectID")
    ]
    public class iStarReader : CC8xReader, IiStarReader, ICC8xReader, IReader, IObject, IDataServiceObject, IControllerReference, IMaintenanceMode, LanneDex.CrossFire.Common.DataServiceLayer.Import.IImportable, IActionable, IItemDisabledAfterDeletion
    {
        // These are culture names accepted by CultureInfo.GetCultureInfo. "en" is the fallback
        // that ValidateLanguage assigns.
        private static List<string> _supportedLanguages = new List<string> { "en", "fr", "de", "es", "it", "pt-BR", "zh-CN" };

        // The iStar-specific settings are copied after the base copy. A target that is not an
        // iStarReader receives only the base fields.
        public override void CopyTo(IDataServiceObject newObject)
        {
            // The base copy runs first. If it sets any of the properties below, the values
            // assigned here replace those.
            base.CopyTo(newObject);
            // The `as` cast gives null for any target that is not an iStarReader, and that null is
            // what skips the block.
            iStarReader reader = newObject as iStarReader;
            if (reader != null)
            {
                // These 23 settings are the only ones this method assigns. Address, Language,
                // LEDControl, IsEnablingReader, the after-hours IDs, DualAuthenticationEnabled,
                // both clearance filter properties and the status properties are not set here.
                reader.AuthenticationRequired = this.AuthenticationRequired;
                reader.AllowPINExemptADA = this.AllowPINExemptADA;
                reader.DateFormat = this.DateFormat;
                reader.TimeFormat = this.TimeFormat;
                reader.ScrambleKeypad = this.ScrambleKeypad;
                reader.BeepOnCardRead = this.BeepOnCardRead;
                reader.BeepOnKeyPress = this.BeepOnKeyPress;
                reader.InstallerModeControl = this.InstallerModeControl;
                reader.DimmerPercent = this.DimmerPercent;
                reader.ShutdownTimeout = this.ShutdownTimeout;
                // SupportHA is copied but HighAssuranceOperationModeStatus is not. For a new,
                // non-template copy, Validate calls ValidateHighAssurance, which sets the status
                // again from SupportHA.
                reader.SupportHA = this.SupportHA;
                reader.OSDPSecureChannel = this.OSDPSecureChannel;
                reader.HighAssuranceOperationMode = this.HighAssuranceOperationMode;
                reader.NormalModeCHUID = this.NormalModeCHUID;
                reader.NormalModeCAK = this.NormalModeCAK;
                reader.NormalModePAK = this.NormalModePAK;
                reader.NormalModeCardPIN = this.NormalModeCardPIN;
                reader.NormalModeBiometrics = this.NormalModeBiometrics;
                reader.SecureModeCHUID = this.SecureModeCHUID;
                reader.SecureModeCAK = this.SecureModeCAK;
                reader.SecureModePAK = this.SecureModePAK;
                reader.SecureModeCardPIN = this.SecureModeCardPIN;
                reader.SecureModeBiometrics = this.SecureModeBiometrics;
            }
        }

        public override Type ControllerClassTypeDefault
        {
            get
            {
                // This is the same type that Validate casts Controller to before reading
                // ControllerType.
                return typeof(iStarController);
            }
        }

        // Action items targeting this reader are marked for deletion and added to the container,
        // so they are removed along with the reader.
        protected override void Delete()
        {
            // The base deletion runs before the dependent lookups below. Those queries still use
            // this reader's ClassType and ObjectID.
            base.Delete();
            string filter = "TargetType = ? and TargetID = ?";
            // TargetType is compared with the string form of ClassType and TargetID with ObjectID.
            // Only action items pointing at this exact reader are found.
            object[] queryParameters = new object[] { base.ClassType.ToString(), base.ObjectID };
            IDataServiceCollection por = ClientServerConnection.Instance.FindCollection(typeof(ActionItem), filter, queryParameters) as IDataServiceCollection;
            if (por != null)
            {
                // Each item is flagged and handed to the container instead of being deleted here,
                // so it is removed in the same save as the reader. A null or non-collection query
                // result skips the loop entirely.
                foreach (IDataServiceObject actionItem in ((IEnumerable<DataServiceObject>)por))
                {
                    actionItem.MarkForDeletion = true;
                    base.Container.Add(actionItem);
                }
                // The collection is disposed only after every item has been moved into the
                // container.
                por.Dispose();
            }
            // Card-type pairs are loaded only for touchscreen readers, so only those readers have
            // their pairs removed here.
            if (this.ReaderType == ReaderTypes.Touchscreen)
            {
                // This repeats the action-item pattern, keyed on ReaderID, and flags every
                // card-type pair that belongs to this reader.
                IDataServiceCollection por2 = ClientServerConnection.Instance.FindCollection(typeof(ReaderCardTypePair), "ReaderID = ?", new object[] { base.ObjectID }) as IDataServiceCollection;
                if (por2 != null)
                {
                    foreach (IDataServiceObject cardTypePair in ((IEnumerable<DataServiceObject>)por2))
                    {
                        cardTypePair.MarkForDeletion = true;
                        base.Container.Add(cardTypePair);
                    }
                    por2.Dispose();
                }
            }
        }

        // Base validation runs first, then the iStar rules. Every rejection here is a
        // DataServiceException with ReasonCode Validate, so callers can tell validation errors
        // from other failures by that code. Some rules change values silently instead of throwing,
        // so a save that passes can still differ from what was submitted.
        protected override void Validate()
        {
            base.Validate();
            // Templates get only base validation. None of the ReaderType derivation, after-hours,
            // language, PIN, OSDP or high-assurance rules below run for them.
            if (this.Template)
            {
                return;
            }
            // This cast assumes Controller is an iStarController. Another controller type throws
            // InvalidCastException here, and a null Controller throws NullReferenceException.
            // Templates return before reaching it.
            ControllerTypes controllerType = ((iStarController) this.Controller).ControllerType;
            // A new reader is checked as a whole. An existing reader only runs the checks for
            // properties in ChangedProperties, so rules that span two properties are repeated
            // under each property's case.
            if (base.State == ObjectState.New)
            {
                DataServiceException exception;
                // Example: AllowPINExemptADA on with PinRequirement NotRequired fails with
                // InvalidAllowPINExemptADA, while any other requirement passes. The elevator-based
                // check in ValidatePINExemptADA is not run on this path.
                if (this.AllowPINExemptADA && ((this.PinRequirement == ReaderPinRequirement.NotRequired) || (this.PinRequirement == ReaderPinRequirement.CardAndPINRequired)))
                {
                    exception = new DataServiceException("InvalidAllowPINExemptADA", typeof(iStarReader));
                    exception.ReasonCode = DataServiceLayerExceptionCode.Validate;
                    throw exception;
                }
                // Only these controller types get SetNewUltraReaderProperties, which derives
                // ReaderType from the parent board; every other controller type only has
                // LEDControl cleared.
                if (((controllerType == ControllerTypes.iStarEdgeController) || (controllerType == ControllerTypes.iStarGateway)) || (((controllerType == ControllerTypes.iStarFirebox) || (controllerType == ControllerTypes.iStarIpl)) || ((controllerType == ControllerTypes.iStarUltraSE) || (controllerType == ControllerTypes.iStarUltraLT))))
                {
                    // This must run before the ReaderType checks below, because it can set
                    // ReaderType to ITS or Touchscreen for a new reader on a com board.
                    this.SetNewUltraReaderProperties();
                }
                else
                {
                    // For controllers outside the six listed types, ReaderType keeps whatever
                    // value it already has and only LEDControl is cleared.
                    this.RemoveUltraWiegandOnlyProperties();
                }
                // On a new reader all three after-hours checks run in a fixed order: enabling
                // flag, then group, then schedule. This clears both IDs when the reader is not
                // enabling, or throws when either ID is missing.
                this.ValidateAfterHoursEnablingReader();
                // This comes after the ReaderType derivation. A reader just made Touchscreen from
                // its board therefore gets the "en" default, and a reader made ITS or UltraWiegand
                // has Language emptied.
                this.ValidateLanguage();
                // This uses the settled ReaderType. The flag passes on a reader of a touchscreen
                // com board and fails on every other reader type.
                if (this.ScrambleKeypad && (this.ReaderType != ReaderTypes.Touchscreen))
                {
                    exception = new DataServiceException("ScrambleKeypadOnlyApplicabletoTouchscreen", typeof(iStarReader));
                    exception.ReasonCode = DataServiceLayerExceptionCode.Validate;
                    throw exception;
                }
                // On ITS readers PAK always needs card PIN in the same mode. Card PIN is switched
                // on silently instead of rejecting the save. The same rule is applied to secure
                // mode below.
                if (((this.ReaderType == ReaderTypes.ITS) && this.NormalModePAK) && !this.NormalModeCardPIN)
                {
                    this.NormalModeCardPIN = true;
                }
                if (((this.ReaderType == ReaderTypes.ITS) && this.SecureModePAK) && !this.SecureModeCardPIN)
                {
                    this.SecureModeCardPIN = true;
                }
                if (this.ReaderType == ReaderTypes.ITS)
                {
                    // Example for an ITS reader: InstallerModeControl on with OSDPSecureChannel
                    // off fails. Both on, or installer mode off with either channel value, pass.
                    if (this.InstallerModeControl && !this.OSDPSecureChannel)
                    {
                        exception = new DataServiceException("OSDPReaderInvalidInstallerModeSecureChannelPair", typeof(iStarReader));
                        exception.ReasonCode = DataServiceLayerExceptionCode.Validate;
                        throw exception;
                    }
                }
                else
                {
                    // When the reader is not ITS, both flags are forced off instead of raising an
                    // error, so a copied or imported non-ITS reader still saves.
                    this.InstallerModeControl = false;
                    this.OSDPSecureChannel = false;
                }
                // This runs last so its CHUID changes use the ReaderType already settled above.
                this.ValidateHighAssurance();
            }
            else
            {
                try
                {
                    // Each entry names one changed property, and the checks run in the order the
                    // entries appear. The first check that throws ends the loop, so properties
                    // later in the same save are not checked. A property with no case below gets
                    // no iStar-specific check here.
                    foreach (CrossFire.Common.Core.PropertyChangedEventArgs args in base.ChangedProperties)
                    {
                        string property;
                        switch ((property = args.Property))
                        {
                            case "AllowPINExemptADA":
                                // ValidatePINExemptADA reads the new value from
                                // ChangedPropertyDictionary, so only a change to true is tested
                                // there.
                                this.ValidatePINExemptADA();
                                break;

                            case "PinRequirement":
                                // Fails when ADA exemption is on and PinRequirement is NotRequired
                                // or Required. This is the same test ValidatePINExemptADA makes,
                                // applied from the other property's side.
                                if (!(!this.AllowPINExemptADA || ((this.PinRequirement != ReaderPinRequirement.NotRequired) && (this.PinRequirement != ReaderPinRequirement.CardAndPINRequired))))
                                {
                                    DataServiceException exception2 = new DataServiceException("InvalidAllowPINExemptADA", typeof(iStarReader));
                                    exception2.ReasonCode = DataServiceLayerExceptionCode.Validate;
                                    throw exception2;
                                }
                                break;

                            case "IsEnablingReader":
                                // Turning enabling off clears both after-hours IDs. Turning it on
                                // requires no elevator link, a group, a schedule and no existing
                                // group membership.
                                this.ValidateIsEnablingReader();
                                break;

                            case "AfterHoursGroupID":
                                // A group change is checked for another enabling reader in the
                                // same group. For a non-enabling reader the group is cleared
                                // instead.
                                this.ValidateAfterHoursGroupID();
                                break;

                            case "AfterHoursScheduleID":
                            // A change of time zone also re-runs the schedule check, because the
                            // schedule/time-zone link depends on both IDs.
                            case "TimeZoneID":
                                // With a TimeZoneID of 0 or less, no schedule/time-zone link is
                                // fetched or created, and no error is raised.
                                this.ValidateAfterHoursScheduleID();
                                break;

                            case "DualAuthenticationEnabled":
                                // The license check runs only when dual authentication is turned
                                // on. Turning it off is never blocked.
                                if (Convert.ToBoolean(args.NewValue))
                                {
                                    // This blocks only when the option is licensed, the reader
                                    // sits in a door's primary in or out slot, and the door
                                    // license reports no room.
                                    this.ValidateTwoFactorReader();
                                }
                                break;

                            case "ScrambleKeypad":
                                // Any change to this flag is rejected on non-touchscreen readers,
                                // whatever the new value is.
                                if (this.ReaderType != ReaderTypes.Touchscreen)
                                {
                                    DataServiceException exception4 = new DataServiceException("ScrambleKeypadOnlyApplicabletoTouchscreen", typeof(iStarReader));
                                    exception4.ReasonCode = DataServiceLayerExceptionCode.Validate;
                                    throw exception4;
                                }
                                break;

                            case "NormalModePAK":
                                // Example: an ITS reader saved with NormalModePAK on and
                                // NormalModeCardPIN off leaves validation with both on. A non-ITS
                                // reader keeps PAK without PIN.
                                if (((this.ReaderType == ReaderTypes.ITS) && this.NormalModePAK) && !this.NormalModeCardPIN)
                                {
                                    this.NormalModeCardPIN = true;
                                }
                                break;

                            // Turning card PIN off while PAK is on turns it straight back on for
                            // ITS readers, so this pair cannot be left PAK-without-PIN.
                            case "NormalModeCardPIN":
                                if (((this.ReaderType == ReaderTypes.ITS) && this.NormalModePAK) && !this.NormalModeCardPIN)
                                {
                                    this.NormalModeCardPIN = true;
                                }
                                break;

                            case "SecureModePAK":
                                // This is the secure-mode counterpart of the normal-mode PAK rule,
                                // and it also runs only for ITS readers.
                                if (((this.ReaderType == ReaderTypes.ITS) && this.SecureModePAK) && !this.SecureModeCardPIN)
                                {
                                    this.SecureModeCardPIN = true;
                                }
                                break;

                            case "SecureModeCardPIN":
                                if (((this.ReaderType == ReaderTypes.ITS) && this.SecureModePAK) && !this.SecureModeCardPIN)
                                {
                                    this.SecureModeCardPIN = true;
                                }
                                break;

                            case "SupportHA":
                                // Only a SupportHA change re-runs this on an existing reader.
                                // Changes to other properties do not refresh the status or the
                                // CHUID flags.
                                this.ValidateHighAssurance();
                                break;

                            case "OSDPSecureChannel":
                                if (this.ReaderType != ReaderTypes.ITS)
                                {
                                    // On a non-ITS reader the secure channel may only be turned
                                    // off. Turning it on is rejected.
                                    if (((bool) args.NewValue))
                                    {
                                        DataServiceException exception5 = new DataServiceException("ReaderTypeCannotChangeOSDPSecureChannel", typeof(iStarReader));
                                        exception5.ReasonCode = DataServiceLayerExceptionCode.Validate;
                                        throw exception5;
                                    }
                                    break;
                                }
                                // The check reads the current values of both flags, so it also
                                // catches both flags changing in the same save.
                                if (!this.OSDPSecureChannel && this.InstallerModeControl)
                                {
                                    DataServiceException exception6 = new DataServiceException("OSDPReaderInvalidInstallerModeSecureChannelPair", typeof(iStarReader));
                                    exception6.ReasonCode = DataServiceLayerExceptionCode.Validate;
                                    throw exception6;
                                }
                                break;

                            case "InstallerModeControl":
                                if (this.ReaderType != ReaderTypes.ITS)
                                {
                                    // Turning installer mode off on a non-ITS reader is allowed
                                    // and skips the pairing check below.
                                    if (((bool) args.NewValue))
                                    {
                                        DataServiceException exception7 = new DataServiceException("ReaderTypeCannotChangeInstallerModeControl", typeof(iStarReader));
                                        exception7.ReasonCode = DataServiceLayerExceptionCode.Validate;
                                        throw exception7;
                                    }
                                    break;
                                }
                                // This is the same pairing rule as the OSDPSecureChannel case. It
                                // is kept here so that a change to only one flag still checks it.
                                if (!this.OSDPSecureChannel && this.InstallerModeControl)
                                {
                                    DataServiceException exception8 = new DataServiceException("OSDPReaderInvalidInstallerModeSecureChannelPair", typeof(iStarReader));
                                    exception8.ReasonCode = DataServiceLayerExceptionCode.Validate;
                                    throw exception8;
                                }
                                break;

                            case "DimmerPercent":
                                // Dimmer changes are rejected outright on non-touchscreen readers,
                                // before any range check.
                                if (this.ReaderType != ReaderTypes.Touchscreen)
                                {
                                    DataServiceException exception9 = new DataServiceException("ReaderTypeCannotChangeDimmerPercent", typeof(iStarReader));
                                    exception9.ReasonCode = DataServiceLayerExceptionCode.Validate;
                                    throw exception9;
                                }
                                // Example: a touchscreen reader saved with DimmerPercent 100
                                // passes, while 101 fails with DimmerPercentInvalid.
                                this.ValidateDimmerPercent();
                                break;
                        }
                    }
                }
                catch (Exception)
                {
                    // The bare throw rethrows the same exception with its stack trace kept. The
                    // catch adds no handling of its own.
                    throw;
                }
            }
        }

        // This sets the reported HA status from SupportHA: None when HA is off, MaintenanceMode
        // when it is on. It never changes HighAssuranceOperationMode itself.
        private void ValidateHighAssurance()
        {
            // Example: SupportHA off gives the status None whatever the ReaderType. SupportHA on
            // for a Touchscreen reader gives MaintenanceMode and leaves both CHUID flags
            // unchanged.
            if (!this.SupportHA)
            {
                this.HighAssuranceOperationModeStatus = HighAssuranceOperationModeType.None;
            }
            else
            {
                this.HighAssuranceOperationModeStatus = HighAssuranceOperationModeType.MaintenanceMode;
                if (this.ReaderType == ReaderTypes.ITS)
                {
                    // HA on an ITS reader forces CHUID on in both modes. The CHUID properties are
                    // not user-selectable, so this is the only place shown that turns them on.
                    this.SecureModeCHUID = true;
                    this.NormalModeCHUID = true;
                }
            }
        }

        protected override void Initialize(bool loadContainer)
        {
            // The base initialization runs before the test below reads State and ReaderType.
            base.Initialize(loadContainer);
            // Card-type pairs are loaded only for saved touchscreen readers. They are sorted by
            // ProcessPriority before entering the container, so the container holds them in that
            // order.
            if ((loadContainer && (base.State != ObjectState.New)) && (this.ReaderType == ReaderTypes.Touchscreen))
            {
                IDataServiceCollection por = ClientServerConnection.Instance.FindCollection(typeof(ReaderCardTypePair), "ReaderID = ?", new object[] { base.ObjectID }) as IDataServiceCollection;
                if (por != null)
                {
                    // OrderBy with object keys uses the default comparer, so the ProcessPriority
                    // values must be mutually comparable, such as all ints. Null keys sort first.
                    // Because OrderBy is stable, equal priorities keep the query's order.
                    base.Container.AddRange(por.OrderBy<DataServiceObject, object>(delegate (DataServiceObject a) {
                        return a["ProcessPriority"];
                    }).ToArray<DataServiceObject>());
                    // ToArray has already copied the ordered items into an array before the
                    // collection is disposed.
                    por.Dispose();
                }
            }
        }

        private void ValidateLanguage()
        {
            // A touchscreen reader with no language gets "en". Every other reader type has
            // Language cleared, so LanguageDisplayName is empty for it.
            if ((this.ReaderType == ReaderTypes.Touchscreen) && string.IsNullOrEmpty(this.Language))
            {
                // Example: a new touchscreen reader with Language "" is saved as "en", and one
                // with "fr" keeps it. A non-empty code is not checked against SupportedLanguages
                // here.
                this.Language = "en";
            }
            else if (this.ReaderType != ReaderTypes.Touchscreen)
            {
                this.Language = string.Empty;
            }
        }

        private void ValidatePINExemptADA()
        {
            // This is only called from the AllowPINExemptADA case, so the dictionary entry is
            // expected to exist. The cast assumes NewValue is a bool.
            CrossFire.Common.Core.PropertyChangedEventArgs args = base.ChangedPropertyDictionary["AllowPINExemptADA"];
            // The new value comes from the change record, while the test below reads the current
            // property values.
            bool newValue = (bool) args.NewValue;
            // Turning the exemption off is never blocked.
            if (newValue)
            {
                // Example: PinRequirement CardAndPINRequired with the exemption being turned on
                // fails here with InvalidAllowPINExemptADA.
                if (this.AllowPINExemptADA && ((this.PinRequirement == ReaderPinRequirement.NotRequired) || (this.PinRequirement == ReaderPinRequirement.CardAndPINRequired)))
                {
                    DataServiceException exception = new DataServiceException("InvalidAllowPINExemptADA", typeof(iStarReader));
                    exception.ReasonCode = DataServiceLayerExceptionCode.Validate;
                    throw exception;
                }
                // ADA exemption combined with PinRequirement Always is refused only when an
                // Elevator record points at this reader.
                if ((this.PinRequirement == ReaderPinRequirement.Always) && this.IsReaderAttachedToElevator())
                {
                    DataServiceException exception2 = new DataServiceException("InvalidAllowPINExemptADAElevatorReader", typeof(iStarReader));
                    exception2.ReasonCode = DataServiceLayerExceptionCode.Validate;
                    throw exception2;
                }
            }
        }

        public void ValidateIsEnablingReader()
        {
            // Turning enabling off clears both after-hours IDs, so a non-enabling reader never
            // keeps a group or schedule.
            if (!this.IsEnablingReader)
            {
                // Both IDs become 0, which the key getters and the "> 0" tests treat as no group
                // and no schedule.
                this.AfterHoursGroupID = 0;
                this.AfterHoursScheduleID = 0;
            }
            else
            {
                // The checks below run in a fixed order: elevator link, group, schedule, then
                // membership. The first one that fails throws, so a reader missing both IDs
                // reports only the missing group.
                Elevator elevator = ClientServerConnection.Instance.FindObject(typeof(Elevator), "ReaderID = ?", new object[] { base.ObjectID }, false) as Elevator;
                if (elevator != null)
                {
                    DataServiceException exception = new DataServiceException("AHReaderNotElevator", base.ClassType);
                    exception.ReasonCode = DataServiceLayerExceptionCode.Validate;
                    throw exception;
                }
                // An unset group reads as 0 and an unset schedule reads as int.MinValue, so "<= 0"
                // catches both the missing and the zeroed case.
                if (this.AfterHoursGroupID <= 0)
                {
                    DataServiceException exception2 = new DataServiceException("AHReaderNeedsGroup", base.ClassType);
                    exception2.ReasonCode = DataServiceLayerExceptionCode.Validate;
                    throw exception2;
                }
                if (this.AfterHoursScheduleID <= 0)
                {
                    DataServiceException exception3 = new DataServiceException("AHReaderNeedsSchedule", base.ClassType);
                    exception3.ReasonCode = DataServiceLayerExceptionCode.Validate;
                    throw exception3;
                }
                // The group membership lookup needs a saved ObjectID, so it is skipped for new
                // readers.
                if (base.State != ObjectState.New)
                {
                    AfterHoursReaderGroup group;
                    // BelongsToAfterHoursGroup makes one membership query per group until it finds
                    // a match. An enabling reader may not also be a member of any group, and the
                    // error names the first group found.
                    if (this.BelongsToAfterHoursGroup(out group))
                    {
                        DataServiceException exception4 = new DataServiceException("AHRGroupMemberExcludeEnabling", base.ClassType, new object[] { group.Name });
                        exception4.ReasonCode = DataServiceLayerExceptionCode.Validate;
                        throw exception4;
                    }
                }
            }
        }

        public void ValidateAfterHoursGroupID()
        {
            if (this.IsEnablingReader)
            {
                if (this.AfterHoursGroupID > 0)
                {
                    // This searches Reader records flagged as enabling for the same group ID.
                    string filter = "IsEnablingReader = 1 AND AfterHoursGroupID = ?";
                    object[] queryParameters = new object[] { this.AfterHoursGroupID };
                    // When editing, the reader itself is left out of the search, so re-saving the
                    // current enabling reader of a group does not count as a second one.
                    if (base.State != ObjectState.New)
                    {
                        // Example: editing reader 42 in group 7 queries "IsEnablingReader = 1 AND
                        // AfterHoursGroupID = ? AND ObjectID <> ?" with the parameters 7 and 42.
                        filter = filter + " AND ObjectID <> ?";
                        queryParameters = new object[] { this.AfterHoursGroupID, base.ObjectID };
                    }
                    try
                    {
                        // Only the ObjectID and Name columns are requested, since the message
                        // needs nothing but names.
                        DataServiceCollection collection = ClientServerConnection.Instance.FindCollection(typeof(Reader), filter, queryParameters, new string[] { "ObjectID", "Name" }) as DataServiceCollection;
                        if ((collection.Count > 0) && (collection.Count > 0))
                        {
                            // The message names at most two conflicting readers. Example: three
                            // matches "A", "B", "C" give "A, B ...", and one match "A" gives "A".
                            DataServiceException exception = new DataServiceException("AHRGroupOnlyOneEnabling", base.ClassType, new object[] { collection[0]["Name"] + ((collection.Count > 1) ? (", " + collection[1]["Name"] + " ...") : string.Empty) });
                            exception.ReasonCode = DataServiceLayerExceptionCode.Validate;
                            throw exception;
                        }
                    }
                    catch
                    {
                        // This rethrows unchanged; the conflict exception above and any query
                        // failure both reach the caller.
                        throw;
                    }
                }
                else
                {
                    // An enabling reader whose group is 0 or unset fails here.
                    DataServiceException exception2 = new DataServiceException("AHReaderNeedsGroup", base.ClassType);
                    exception2.ReasonCode = DataServiceLayerExceptionCode.Validate;
                    throw exception2;
                }
            }
            else
            {
                // A non-enabling reader has its group cleared without an error.
                this.AfterHoursGroupID = 0;
            }
        }

        public void ValidateAfterHoursScheduleID()
        {
            // Example: an unset schedule reads int.MinValue and a cleared one reads 0. Both take
            // the final branch, which fails only for an enabling reader.
            if (this.AfterHoursScheduleID > 0)
            {
                // A schedule on a reader that is not enabling is dropped silently instead of
                // raising an error.
                if (!this.IsEnablingReader)
                {
                    this.AfterHoursScheduleID = 0;
                }
                else if (this.TimeZoneID > 0)
                {
                    // The schedule/time-zone link is fetched or created. Only a newly created link
                    // is added to the container so that it gets saved with this reader; an
                    // existing one is left alone.
                    ScheduleTimeZonePair pair = ScheduleTimeZonePair.GetOrCreateLink(this.AfterHoursScheduleID, this.TimeZoneID);
                    if (pair.State == ObjectState.New)
                    {
                        base.Container.Add(pair);
                    }
                }
            }
            else if (this.IsEnablingReader)
            {
                // An enabling reader with no positive schedule ID fails here.
                DataServiceException exception = new DataServiceException("AHReaderNeedsSchedule", base.ClassType);
                exception.ReasonCode = DataServiceLayerExceptionCode.Validate;
                throw exception;
            }
        }

        // The order matters: ValidateIsEnablingReader may zero both IDs, and the two checks after
        // it then see those cleared values.
        private void ValidateAfterHoursEnablingReader()
        {
            // On a new enabling reader with no group, this call already throws AHReaderNeedsGroup,
            // so the group method's own missing-group error is not the one raised.
            this.ValidateIsEnablingReader();
            this.ValidateAfterHoursGroupID();
            this.ValidateAfterHoursScheduleID();
        }

        private bool IsReaderAttachedToElevator()
        {
            bool isAttached = false;
            int objectID = base.ObjectID;
            // A new reader with no positive ObjectID cannot be referenced by an elevator, so no
            // query is made.
            if (objectID > 0)
            {
                string filter = "ReaderID = ?";
                object[] queryParameters = new object[] { objectID };
                // The options request neither links nor children, and only the count of the result
                // is read.
                IDataServiceCollection por = ClientServerConnection.Instance.FindCollection(typeof(Elevator), filter, queryParameters, null, CollectionOptions.NoLinks | CollectionOptions.NoChildren) as IDataServiceCollection;
                if ((por != null) && (por.Count > 0))
                {
                    isAttached = true;
                    por.Dispose();
                }
            }
            // This returns false when no elevator names this reader, when ObjectID is not
            // positive, or when the result is not an IDataServiceCollection.
            return isAttached;
        }

        private void ValidateTwoFactorReader()
        {
            // Elsewhere these query results are disposed. Here the result is read directly.
            ServerResult result = ClientServerConnection.Instance.ServiceRequest(typeof(IConsentAuthority).FullName, "IsOptionLicensed", new object[] { new Guid("0308ea3a-a682-44c7-a369-dedd06da6f36") });
            // The door license limit is enforced only when the option query succeeds with no
            // exception or fault and reports true. If the query fails, the license check is
            // skipped and the change is allowed.
            if ((((result.Exception == null) && (result.Fault == null)) && ((bool) result.OperationResult)) && (this.IsApartOfDoor(this.ObjectID) && !CurrentProductLicense.CanAddTwoFactorDoor()))
            {
                // The condition short-circuits from left to right. The door query runs only for a
                // licensed option, and the license count is consulted only for a reader already in
                // a door.
                DataServiceException exception = new DataServiceException("iStarDoorDualAuthenticationLicenseOverage", typeof(iStarReader));
                exception.ReasonCode = DataServiceLayerExceptionCode.Validate;
                throw exception;
            }
        }

        private bool IsApartOfDoor(int nID)
        {
            bool isPartOfDoor = false;
            // The same ID fills both placeholders, so a reader in either the in slot or the out
            // slot counts.
            string filter = "InReaderID = ? or OutReaderID = ?";
            // Only the primary in and out reader slots are searched here. Secondary reader slots
            // do not count toward this check.
            IDataServiceCollection por = ClientServerConnection.Instance.FindCollection(typeof(iStarDoor), filter, new object[] { nID, nID }, null, CollectionOptions.NoLinks | CollectionOptions.NoChildren) as IDataServiceCollection;
            if ((por != null) && (por.Count > 0))
            {
                por.Dispose();
                // One matching door is enough, and the count is not used further.
                isPartOfDoor = true;
            }
            return isPartOfDoor;
        }

        private void RemoveUltraWiegandOnlyProperties()
        {
            // This is the only place in the file that changes LEDControl. Readers on an
            // iStarUltraACMBoard keep their LEDControl, because that branch does not call this.
            base.SetNull("LEDControl");
        }

        // This works out ReaderType from the board the reader sits on, and only while the reader
        // is new. On a saved reader it does nothing.
        private void SetNewUltraReaderProperties()
        {
            if (base.State == ObjectState.New)
            {
                // The board tests run in this order, and the first match decides the ReaderType.
                if (base.Aggregate is iStarUltraACMBoard)
                {
                    this.ReaderType = ReaderTypes.UltraACMFull;
                }
                else if (base.Aggregate is iStarComBoard)
                {
                    if (((iStarComBoard) base.Aggregate).Protocol == iStarComBoardProtocol.Osdp)
                    {
                        this.ReaderType = ReaderTypes.ITS;
                        // OSDP addresses must be in 0..126 (0x7e), which is the same range as the
                        // Address attribute's UI validation.
                        if ((this.Address < 0) || (this.Address > 0x7e))
                        {
                            // Example: a new OSDP reader with Address 126 passes, while 127 or -1
                            // fails with OSDPReaderAddressInvalid. An unset Address reads as 0 and
                            // passes.
                            DataServiceException exception = new DataServiceException("OSDPReaderAddressInvalid", base.ClassType);
                            exception.ReasonCode = DataServiceLayerExceptionCode.Validate;
                            throw exception;
                        }
                    }
                    else if (((iStarComBoard) base.Aggregate).Protocol == iStarComBoardProtocol.SiemensAFC)
                    {
                        // A SiemensAFC board gives the SiemensAFC type, and that type has no extra
                        // check here.
                        this.ReaderType = ReaderTypes.SiemensAFC;
                    }
                    else if (((iStarComBoard) base.Aggregate).Protocol == iStarComBoardProtocol.Touchscreen)
                    {
                        this.ReaderType = ReaderTypes.Touchscreen;
                        // The dimmer range is checked at creation only when the board makes this a
                        // touchscreen reader.
                        this.ValidateDimmerPercent();
                    }
                    else
                    {
                        // Any other com-board protocol gives UltraWiegand.
                        this.ReaderType = ReaderTypes.UltraWiegand;
                    }
                    // LEDControl is cleared for every com-board reader, whatever its protocol.
                    this.RemoveUltraWiegandOnlyProperties();
                }
                else
                {
                    // Readers on any other kind of board keep the ReaderType they already had.
                    this.RemoveUltraWiegandOnlyProperties();
                }
            }
        }

        private void ValidateDimmerPercent()
        {
            // Example: 0 and 100 pass, while 101 and -5 fail. These bounds match the property's
            // ControlIntegerRangeValidation of 0 to 100.
            if ((this.DimmerPercent < 0) || (this.DimmerPercent > 100))
            {
                DataServiceException exception = new DataServiceException("DimmerPercentInvalid", base.ClassType);
                exception.ReasonCode = DataServiceLayerExceptionCode.Validate;
                throw exception;
            }
        }

        [PropertyCacheEnabled("AfterHoursGroupID,IsEnablingReader"), ToolTipText(typeof(Reader), "AfterHoursGroupObjectKeyToolTipText"), NoAuditDetail(NoAuditDetailAttributeOptions.DoNotLogOldValue | NoAuditDetailAttributeOptions.DoNotLogNewValue), UserSelectable(UserSelectableParams.YesRequireServerAccess), UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl")]
        public ObjectKey AfterHoursGroupObjectKey
        {
            get
            {
                // Example: AfterHoursGroupID 7 gives a key holding 7, while 0 or a negative ID
                // gives the key built with 0.
                if (this.AfterHoursGroupID > 0)
                {
                    return new ObjectKey(typeof(AfterHoursReaderGroup), new object[] { this.AfterHoursGroupID });
                }
                // Key 0 stands for "no group", so the selection control always has a key to show.
                return new ObjectKey(typeof(AfterHoursReaderGroup), 0);
            }
            set
            {
                if (value != null)
                {
                    // This assumes the key's first value is an int group ID. A null key clears the
                    // group, which reads back as 0.
                    this.AfterHoursGroupID = (int) value.Values[0];
                }
                else
                {
                    this.AfterHoursGroupID = 0;
                }
            }
        }

        [ToolTipText(typeof(Reader), "AfterHoursScheduleObjectKeyToolTipText"), PropertyCacheEnabled("AfterHoursScheduleID"), UserSelectable(UserSelectableParams.YesRequireServerAccess), NoAuditDetail(NoAuditDetailAttributeOptions.DoNotLogOldValue | NoAuditDetailAttributeOptions.DoNotLogNewValue), UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl")]
        public ObjectKey AfterHoursScheduleObjectKey
        {
            get
            {
                // An unset schedule (int.MinValue) and a cleared one (0) both give the key built
                // with 0.
                if (this.AfterHoursScheduleID > 0)
                {
                    return new ObjectKey(typeof(TimeSpec), new object[] { this.AfterHoursScheduleID });
                }
                return new ObjectKey(typeof(TimeSpec), 0);
            }
            set
            {
                if (value != null)
                {
                    this.AfterHoursScheduleID = (int) value.Values[0];
                }
                else
                {
                    // A null key stores 0, not the unset value, so after clearing, the getter
                    // returns 0 rather than int.MinValue.
                    this.AfterHoursScheduleID = 0;
                }
            }
        }

        public bool BelongsToAfterHoursGroup(out AfterHoursReaderGroup group)
        {
            // Every after-hours group is loaded, then one membership query is made per group. The
            // first group found to contain this reader is returned.
            DataServiceCollection collection = ClientServerConnection.Instance.FindCollection(typeof(AfterHoursReaderGroup), string.Empty, null) as DataServiceCollection;
            // The group containers are not loaded, because only each group's ObjectID and Name are
            // used.
            collection.LoadContainerOnEnumeration = false;
            foreach (AfterHoursReaderGroup candidateGroup in (IEnumerable<DataServiceObject>)collection)
            {
                // Each query matches TargetObjectID to this reader and GroupID to the candidate,
                // reading only ObjectID. Any returned row counts as membership.
                if ((ClientServerConnection.Instance.FindCollection(typeof(GroupMember), "TargetObjectID = ? AND GroupID = ?", new object[] { this.ObjectID, candidateGroup.ObjectID }, new string[] { "ObjectID" }, CollectionOptions.NoChildren) as DataServiceCollection).Count > 0)
                {
                    group = candidateGroup;
                    return true;
                }
            }
            // group is null whenever the method returns false, including when no groups exist.
            group = null;
            return false;
        }

        [UserSelectable(UserSelectableParams.YesRequireServerAccess), NoAuditDetail(NoAuditDetailAttributeOptions.DoNotLogOldValue | NoAuditDetailAttributeOptions.DoNotLogNewValue), ToolTipText(typeof(Reader), "EnabledByReaderObjectKeyToolTipText"), PropertyCacheEnabled("ObjectID")]
        public virtual ObjectKey EnabledByReaderObjectKey
        {
            get
            {
                // The key uses this reader's own ObjectID. The class-level LookUpID for this
                // property reads EnabledByReaderName from the matching AfterHoursReaderInfo.
                return new ObjectKey(typeof(AfterHoursReaderInfo), this.ObjectID);
            }
        }

        [PropertyCacheEnabled("Language"), ToolTipText(typeof(Reader), "ReaderLanguageDisplayNameToolTipText"), NoAuditDetail(NoAuditDetailAttributeOptions.DoNotLogOldValue | NoAuditDetailAttributeOptions.DoNotLogNewValue), UserSelectable(UserSelectableParams.False)]
        public string LanguageDisplayName
        {
            get
            {
                // Only codes in SupportedLanguages are resolved, so a stored unknown code shows as
                // empty instead of throwing from GetCultureInfo.
                if (SupportedLanguages.Contains(this.Language) && !string.IsNullOrEmpty(this.Language))
                {
                    // DisplayName comes from .NET culture data, so the text shown depends on the
                    // running framework's language.
                    return CultureInfo.GetCultureInfo(this.Language).DisplayName;
                }
                return string.Empty;
            }
            set
            {
                // This matches against DisplayName in the current UI culture. A value that matches
                // no supported language leaves Language unchanged.
                foreach (string cultureName in SupportedLanguages)
                {
                    // Equals here is ordinal and case-sensitive, so value must match a DisplayName
                    // exactly. The first matching culture in list order wins.
                    if (CultureInfo.GetCultureInfo(cultureName).DisplayName.Equals(value))
                    {
                        this.Language = cultureName;
                        break;
                    }
                }
            }
        }

        // This is the shared static list itself, not a copy. Anything that adds to it changes the
        // accepted languages for every reader.
        public static List<string> SupportedLanguages
        {
            get
            {
                return _supportedLanguages;
            }
        }

        public bool CauseListManagedByDevice
        {
            get
            {
                return true;
            }
        }

        public string GetDefaultCauseListValue(string listId)
        {
            string defaultValue = "";
            // listId is compared with ==, so the match is exact and case-sensitive.
            if (listId == "PinRequiredStatus")
            {
                // Cause list defaults are the enum's integer value as text. An unknown listId
                // gives an empty string.
                defaultValue = ((int) this.PinRequirement).ToString();
            }
            else if (listId == "KeypadCommandAllowStatus")
            {
                // Example: a KeypadCommandSelection whose enum value is 2 gives "2".
                defaultValue = ((int) this.KeypadCommandSelection).ToString();
            }
            else if (listId == "ClearanceFilterStatus")
            {
                // This uses DefaultClearanceFilterLevel, not ClearanceFilterStatus.
                defaultValue = ((int) this.DefaultClearanceFilterLevel).ToString();
            }
            return defaultValue;
        }

        public void CleanContainerforMaintenanceModeView()
        {
        }

        [PersistentProperty("ClearanceFilterStatus", DbType.Int32, Nullable=false, DefaultValue=1), UserSelectable(UserSelectableParams.YesRequireServerAccess), ToolTipText(typeof(Reader), "ReaderClearanceFilterStatusToolTipText"), NoAuditDetail(NoAuditDetailAttributeOptions.DoNotLogOldValue | NoAuditDetailAttributeOptions.DoNotLogNewValue), Configurable(ConfigurableParams.OnlyAppConfiguration | ConfigurableParams.SAMonitoring), UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox")]
        public virtual ClearanceFilterTypes ClearanceFilterStatus
        {
            get
            {
                // Each persisted property below follows this pattern: read the stored value
                // through the indexer, and return a fixed default when that value is null.
                object value = this["ClearanceFilterStatus"];
                if (value != null)
                {
                    return (ClearanceFilterTypes) value;
                }
                return ClearanceFilterTypes.Facility;
            }
            set
            {
                // Setters store enum values as int. The getter's cast unboxes that int straight to
                // the enum, which works while the enum's underlying type is int.
                this["ClearanceFilterStatus"] = (int) value;
            }
        }

        [PersistentProperty("LEDControl", DbType.Int32, Nullable=true, DefaultValue=0), ToolTipText(typeof(Reader), "ReaderLEDControlToolTipText"), UserSelectable(UserSelectableParams.Yes), UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox")]
        public virtual iStarEdgeControllerOnboardReaderLEDControl LEDControl
        {
            get
            {
                object value = this["LEDControl"];
                if (value != null)
                {
                    return (iStarEdgeControllerOnboardReaderLEDControl) value;
                }
                // A stored null, for example after RemoveUltraWiegandOnlyProperties, reads as
                // Default here.
                return iStarEdgeControllerOnboardReaderLEDControl.Default;
            }
            set
            {
                this["LEDControl"] = (int) value;
            }
        }

        [PersistentProperty("BeepOnCardRead", DbType.Boolean, Nullable=true, DefaultValue=false), ToolTipText(typeof(Reader), "ReaderBeepOnCardReadToolTipText"), UserSelectable(UserSelectableParams.Yes), UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox")]
        public virtual bool BeepOnCardRead
        {
            get
            {
                object value = this["BeepOnCardRead"];
                if (value != null)
                {
                    return (bool) value;
                }
                return false;
            }
            set
            {
                this["BeepOnCardRead"] = value;
            }
        }

        [PersistentProperty("BeepOnKeyPress", DbType.Boolean, Nullable=true, DefaultValue=false), ToolTipText(typeof(Reader), "ReaderBeepOnKeyPressToolTipText"), UserSelectable(UserSelectableParams.Yes), UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox")]
        public virtual bool BeepOnKeyPress
        {
            get
            {
                object value = this["BeepOnKeyPress"];
                if (value != null)
                {
                    return (bool) value;
                }
                return false;
            }
            set
            {
                this["BeepOnKeyPress"] = value;
            }
        }

        [PersistentProperty("Address", DbType.Int32, Nullable=true, DefaultValue=0), ToolTipText(typeof(iStarComBoard), "iStarReaderAddressToolTipText"), UserSelectable(UserSelectableParams.Yes), Configurable(ConfigurableParams.OnlyAppConfiguration | ConfigurableParams.SAConfiguration), UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox"), ControlIntegerRangeValidation(0L, 0x7eL)]
        public virtual int Address
        {
            get
            {
                object value = this["Address"];
                if (value != null)
                {
                    // An unset Address reads as 0, which lies inside the 0 to 0x7e range that the
                    // OSDP check enforces.
                    return (int) value;
                }
                return 0;
            }
            set
            {
                this["Address"] = value;
            }
        }

        [PersistentProperty("AllowPINExemptADA", DbType.Boolean, Nullable=false, DefaultValue=false), ToolTipText(typeof(Reader), "ReaderAllowPINExemptADAToolTipText"), UserSelectable(UserSelectableParams.Yes), UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox")]
        public virtual bool AllowPINExemptADA
        {
            get
            {
                object value = this["AllowPINExemptADA"];
                if (value != null)
                {
                    // Turning this on is checked against PinRequirement in Validate, and on
                    // existing readers also against any elevator that uses the reader.
                    return (bool) value;
                }
                return false;
            }
            set
            {
                this["AllowPINExemptADA"] = value;
            }
        }

        // This is stored in the "AuthRequired" column.
        [PersistentProperty("AuthRequired", DbType.Boolean, Nullable=false, DefaultValue=false), ToolTipText(typeof(Reader), "ReaderAuthenticationRequiredToolTipText"), UserSelectable(UserSelectableParams.Yes), UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox")]
        public virtual bool AuthenticationRequired
        {
            get
            {
                object value = this["AuthenticationRequired"];
                if (value != null)
                {
                    return (bool) value;
                }
                return false;
            }
            set
            {
                // This is copied by CopyTo, and no validation rule in this file reads it.
                this["AuthenticationRequired"] = value;
            }
        }

        [PersistentProperty("IsEnablingReader", DbType.Boolean, Nullable=false, DefaultValue=false), ToolTipText(typeof(Reader), "IsEnablingReaderToolTipText"), UserSelectable(UserSelectableParams.YesRequireServerAccess), UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox")]
        public virtual bool IsEnablingReader
        {
            get
            {
                object value = this["IsEnablingReader"];
                if (value != null)
                {
                    // This gates the after-hours checks. While it is false, validation clears the
                    // group and schedule IDs instead of requiring them.
                    return (bool) value;
                }
                return false;
            }
            set
            {
                this["IsEnablingReader"] = value;
            }
        }

        [ToolTipText(typeof(Reader), "AfterHoursScheduleIDToolTipText"), PersistentProperty("AfterHoursScheduleID", DbType.Int32, Nullable=true), Configurable(ConfigurableParams.TwoUIPropertyConfiguration), ControlIntegerRangeValidation(0L, 0x7fffffffL)]
        public virtual int AfterHoursScheduleID
        {
            get
            {
                object value = this["AfterHoursScheduleID"];
                if (value != null)
                {
                    return (int) value;
                }
                // An unset schedule reads as int.MinValue, not 0, so the checks elsewhere test ">
                // 0" rather than "!= 0".
                return int.MinValue;
            }
            set
            {
                this["AfterHoursScheduleID"] = value;
            }
        }

        [ToolTipText(typeof(Reader), "AfterHoursGroupIDToolTipText"), PersistentProperty("AfterHoursGroupID", DbType.Int32, Nullable=true), Configurable(ConfigurableParams.TwoUIPropertyConfiguration), ControlIntegerRangeValidation(0L, 0x7fffffffL)]
        public virtual int AfterHoursGroupID
        {
            get
            {
                object value = this["AfterHoursGroupID"];
                if (value != null)
                {
                    return (int) value;
                }
                // Unlike AfterHoursScheduleID, an unset group reads as 0.
                return 0;
            }
            set
            {
                this["AfterHoursGroupID"] = value;
            }
        }

        [PersistentProperty("ScrambleKeypad", DbType.Boolean, Nullable=true, DefaultValue=false), ToolTipText(typeof(Reader), "ReaderScrambleKeypadToolTipText"), UserSelectable(UserSelectableParams.Yes), UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox")]
        public virtual bool ScrambleKeypad
        {
            get
            {
                object value = this["ScrambleKeypad"];
                if (value != null)
                {
                    // This may stay on only for touchscreen readers. Validate rejects it for every
                    // other reader type.
                    return (bool) value;
                }
                return false;
            }
            set
            {
                this["ScrambleKeypad"] = value;
            }
        }

        [PersistentProperty("Language", DbType.String, Nullable=true, Size=8, DefaultValue=""), ToolTipText(typeof(Reader), "ReaderLanguageToolTipText"), UserSelectable(UserSelectableParams.False), UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch=true)]
        public virtual string Language
        {
            get
            {
                object value = this["Language"];
                if (value != null)
                {
                    // Size 8 holds the longest supported code, which has five characters, such as
                    // "pt-BR".
                    return (string) value;
                }
                return "";
            }
            set
            {
                this["Language"] = value;
            }
        }

        [PersistentProperty("DefaultClearanceFilterLevel", DbType.Int32, Nullable=false, DefaultValue=1), ToolTipText(typeof(Reader), "ReaderDefaultClearanceFilterLevelToolTipText"), UserSelectable(UserSelectableParams.Yes), UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox")]
        public virtual ClearanceFilterTypes DefaultClearanceFilterLevel
        {
            get
            {
                object value = this["DefaultClearanceFilterLevel"];
                if (value != null)
                {
                    // This value, not ClearanceFilterStatus, supplies the ClearanceFilterStatus
                    // cause-list default.
                    return (ClearanceFilterTypes) value;
                }
                return ClearanceFilterTypes.Facility;
            }
            set
            {
                this["DefaultClearanceFilterLevel"] = (int) value;
            }
        }

        [PersistentProperty("DualAuthenticationEnabled", DbType.Boolean, Nullable=false, DefaultValue=false), ToolTipText(typeof(Reader), "ReaderDualAuthenticationEnabledToolTipText"), UserSelectable(UserSelectableParams.Yes), Configurable(ConfigurableParams.TwoUIPropertyConfiguration), UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox")]
        public virtual bool DualAuthenticationEnabled
        {
            get
            {
                object value = this["DualAuthenticationEnabled"];
                if (value != null)
                {
                    // Only a change to true triggers the license check in Validate, and new
                    // readers skip that check.
                    return (bool) value;
                }
                return false;
            }
            set
            {
                this["DualAuthenticationEnabled"] = value;
            }
        }

        [ToolTipText(typeof(RMReaderLCDMessageSet), "RMReaderLCDMessageSetTimeFormatToolTipText"), PersistentProperty("TimeFormat", DbType.Int32, Nullable=true, DefaultValue=0), UserSelectable(UserSelectableParams.Yes), UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox")]
        public virtual eTimeFormat TimeFormat
        {
            get
            {
                object value = this["TimeFormat"];
                if (value != null)
                {
                    return (eTimeFormat) value;
                }
                return eTimeFormat.uTime;
            }
            set
            {
                this["TimeFormat"] = (int) value;
            }
        }

        [ToolTipText(typeof(RMReaderLCDMessageSet), "RMReaderLCDMessageSetDateFormatToolTipText"), PersistentProperty("DateFormat", DbType.Int32, Nullable=true, DefaultValue=0), UserSelectable(UserSelectableParams.Yes), UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox")]
        public virtual eDateFormat DateFormat
        {
            get
            {
                object value = this["DateFormat"];
                if (value != null)
                {
                    return (eDateFormat) value;
                }
                return eDateFormat.DDmmmYY;
            }
            set
            {
                this["DateFormat"] = (int) value;
            }
        }

        [PersistentProperty("BadPinRetryStatus", DbType.Boolean, Nullable=true, DefaultValue=false), ToolTipText(typeof(Reader), "BadPinRetryToolTipText"), UserSelectable(UserSelectableParams.YesRequireServerAccess), NoAuditDetail(NoAuditDetailAttributeOptions.DoNotLogOldValue | NoAuditDetailAttributeOptions.DoNotLogNewValue), Configurable(ConfigurableParams.OnlyAppConfiguration | ConfigurableParams.SAMonitoring)]
        public virtual bool BadPinRetryStatus
        {
            get
            {
                object value = this["BadPinRetryStatus"];
                if (value != null)
                {
                    // This is not copied by CopyTo, and no rule in this file reads it.
                    return (bool) value;
                }
                return false;
            }
            set
            {
                this["BadPinRetryStatus"] = value;
            }
        }

        [PersistentProperty("SupportHA", DbType.Boolean, Nullable=true, DefaultValue=false), ToolTipText(typeof(Reader), "SupportHAToolTipText"), UserSelectable(UserSelectableParams.YesRequireServerAccess), UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox")]
        public virtual bool SupportHA
        {
            get
            {
                object value = this["SupportHA"];
                if (value != null)
                {
                    // ValidateHighAssurance turns this into HighAssuranceOperationModeStatus: None
                    // when off, MaintenanceMode when on.
                    return (bool) value;
                }
                return false;
            }
            set
            {
                this["SupportHA"] = value;
            }
        }

        [PersistentProperty("OSDPSecureChannel", DbType.Boolean, Nullable=true, DefaultValue=false), ToolTipText(typeof(Reader), "OSDPSecureChannelToolTipText"), UserSelectable(UserSelectableParams.Yes), UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox")]
        public virtual bool OSDPSecureChannel
        {
            get
            {
                object value = this["OSDPSecureChannel"];
                if (value != null)
                {
                    // This is forced off on new non-ITS readers. On existing non-ITS readers it
                    // may only be turned off.
                    return (bool) value;
                }
                return false;
            }
            set
            {
                this["OSDPSecureChannel"] = value;
            }
        }

        // This is stored in the "CardMode" column. Unset, it reads as MaintenanceMode.
        [UserSelectable(UserSelectableParams.Yes, MinimumSupportedVersion="2.7.0.0"), ToolTipText(typeof(Reader), "HighAssuranceOperationModeToolTipText"), PersistentProperty("CardMode", DbType.Int32, Nullable=true, DefaultValue=1), UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox")]
        public virtual HighAssuranceOperationModeType HighAssuranceOperationMode
        {
            get
            {
                object value = this["HighAssuranceOperationMode"];
                if (value != null)
                {
                    return (HighAssuranceOperationModeType) value;
                }
                return HighAssuranceOperationModeType.MaintenanceMode;
            }
            set
            {
                // Unlike the other enum setters, this one stores the enum value itself rather than
                // an int cast.
                this["HighAssuranceOperationMode"] = value;
            }
        }

        [PersistentProperty("NormalModeCHUID", DbType.Boolean, Nullable=true, DefaultValue=false), ToolTipText(typeof(Reader), "NormalModeCHUIDToolTipText"), UserSelectable(UserSelectableParams.False), UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox")]
        public virtual bool NormalModeCHUID
        {
            get
            {
                object value = this["NormalModeCHUID"];
                if (value != null)
                {
                    // ValidateHighAssurance sets this to true for ITS readers with SupportHA on.
                    return (bool) value;
                }
                return false;
            }
            set
            {
                this["NormalModeCHUID"] = value;
            }
        }

        [PersistentProperty("NormalModeCAK", DbType.Boolean, Nullable=true, DefaultValue=false), UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox"), ToolTipText(typeof(Reader), "NormalModeCAKToolTipText"), UserSelectable(UserSelectableParams.Yes)]
        public virtual bool NormalModeCAK
        {
            get
            {
                object value = this["NormalModeCAK"];
                if (value != null)
                {
                    return (bool) value;
                }
                return false;
            }
            set
            {
                this["NormalModeCAK"] = value;
            }
        }

        [UserSelectable(UserSelectableParams.Yes), ToolTipText(typeof(Reader), "NormalModePAKToolTipText"), PersistentProperty("NormalModePAK", DbType.Boolean, Nullable=true, DefaultValue=false), UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox")]
        public virtual bool NormalModePAK
        {
            get
            {
                object value = this["NormalModePAK"];
                if (value != null)
                {
                    // On ITS readers, turning this on forces NormalModeCardPIN on during
                    // validation.
                    return (bool) value;
                }
                return false;
            }
            set
            {
                this["NormalModePAK"] = value;
            }
        }

        // This is stored in the "NormalModePIN" column. The property name differs from the column
        // name.
        [UserSelectable(UserSelectableParams.Yes), PersistentProperty("NormalModePIN", DbType.Boolean, Nullable=true, DefaultValue=false), UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox"), ToolTipText(typeof(Reader), "NormalModeCardPINToolTipText")]
        public virtual bool NormalModeCardPIN
        {
            get
            {
                object value = this["NormalModeCardPIN"];
                if (value != null)
                {
                    // On ITS readers this cannot stay off while NormalModePAK is on.
                    return (bool) value;
                }
                return false;
            }
            set
            {
                this["NormalModeCardPIN"] = value;
            }
        }

        [UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox"), UserSelectable(UserSelectableParams.Yes), PersistentProperty("NormalModeBiometrics", DbType.Boolean, Nullable=true, DefaultValue=false), ToolTipText(typeof(Reader), "NormalModeBiometricsToolTipText")]
        public virtual bool NormalModeBiometrics
        {
            get
            {
                object value = this["NormalModeBiometrics"];
                if (value != null)
                {
                    return (bool) value;
                }
                return false;
            }
            set
            {
                this["NormalModeBiometrics"] = value;
            }
        }

        [UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox"), ToolTipText(typeof(Reader), "SecureModeCHUIDToolTipText"), UserSelectable(UserSelectableParams.False), PersistentProperty("SecureModeCHUID", DbType.Boolean, Nullable=true, DefaultValue=false)]
        public virtual bool SecureModeCHUID
        {
            get
            {
                object value = this["SecureModeCHUID"];
                if (value != null)
                {
                    // ValidateHighAssurance sets this to true for ITS readers with SupportHA on,
                    // together with NormalModeCHUID.
                    return (bool) value;
                }
                return false;
            }
            set
            {
                this["SecureModeCHUID"] = value;
            }
        }

        [PersistentProperty("SecureModeCAK", DbType.Boolean, Nullable=true, DefaultValue=false), ToolTipText(typeof(Reader), "SecureModeCAKToolTipText"), UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox"), UserSelectable(UserSelectableParams.Yes)]
        public virtual bool SecureModeCAK
        {
            get
            {
                object value = this["SecureModeCAK"];
                if (value != null)
                {
                    return (bool) value;
                }
                return false;
            }
            set
            {
                this["SecureModeCAK"] = value;
            }
        }

        [PersistentProperty("SecureModePAK", DbType.Boolean, Nullable=true, DefaultValue=false), ToolTipText(typeof(Reader), "SecureModePAKToolTipText"), UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox"), UserSelectable(UserSelectableParams.Yes)]
        public virtual bool SecureModePAK
        {
            get
            {
                object value = this["SecureModePAK"];
                if (value != null)
                {
                    // On ITS readers, turning this on forces SecureModeCardPIN on during
                    // validation.
                    return (bool) value;
                }
                return false;
            }
            set
            {
                this["SecureModePAK"] = value;
            }
        }

        // This is stored in the "SecureModePIN" column.
        [UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox"), ToolTipText(typeof(Reader), "SecureModeCardPINToolTipText"), PersistentProperty("SecureModePIN", DbType.Boolean, Nullable=true, DefaultValue=false), UserSelectable(UserSelectableParams.Yes)]
        public virtual bool SecureModeCardPIN
        {
            get
            {
                object value = this["SecureModeCardPIN"];
                if (value != null)
                {
                    return (bool) value;
                }
                return false;
            }
            set
            {
                this["SecureModeCardPIN"] = value;
            }
        }

        [ToolTipText(typeof(Reader), "SecureModeBiometricsToolTipText"), UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox"), UserSelectable(UserSelectableParams.Yes), PersistentProperty("SecureModeBiometrics", DbType.Boolean, Nullable=true, DefaultValue=false)]
        public virtual bool SecureModeBiometrics
        {
            get
            {
                object value = this["SecureModeBiometrics"];
                if (value != null)
                {
                    return (bool) value;
                }
                return false;
            }
            set
            {
                this["SecureModeBiometrics"] = value;
            }
        }

        [PersistentProperty("HighAssuranceOperationModeStatus", DbType.Int32, Nullable=true, DefaultValue=1), ToolTipText(typeof(Reader), "HighAssuranceOperationModeStatusToolTipText"), NoAuditDetail(NoAuditDetailAttributeOptions.DoNotLogOldValue | NoAuditDetailAttributeOptions.DoNotLogNewValue), UserSelectable(UserSelectableParams.YesRequireServerAccess), Configurable(ConfigurableParams.OnlyAppConfiguration | ConfigurableParams.SAMonitoring)]
        public virtual HighAssuranceOperationModeType HighAssuranceOperationModeStatus
        {
            get
            {
                object value = this["HighAssuranceOperationModeStatus"];
                if (value != null)
                {
                    return (HighAssuranceOperationModeType) value;
                }
                // This is the same value ValidateHighAssurance assigns when SupportHA is on.
                return HighAssuranceOperationModeType.MaintenanceMode;
            }
            set
            {
                this["HighAssuranceOperationModeStatus"] = value;
            }
        }

        [ControlIntegerRangeValidation(0L, 100L), ToolTipText(typeof(Reader), "DimmerPercentToolTipText"), UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown"), PersistentProperty("DimmerPercent", DbType.Int32, Nullable=true, DefaultValue=0), UserSelectable(UserSelectableParams.Yes)]
        public virtual int DimmerPercent
        {
            get
            {
                object value = this["DimmerPercent"];
                if (value != null)
                {
                    // An unset dimmer reads as 0, which passes the 0 to 100 check.
                    return (int) value;
                }
                return 0;
            }
            set
            {
                this["DimmerPercent"] = value;
            }
        }

        // The persisted default is 120, but the getter returns 0 when no value is stored.
        [PersistentProperty("ShutdownTimeout", DbType.Int32, Nullable=true, DefaultValue=120), ToolTipText(typeof(Reader), "ShutdownTimeoutToolTipText"), UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown"), UserSelectable(UserSelectableParams.Yes)]
        public virtual int ShutdownTimeout
        {
            get
            {
                object value = this["ShutdownTimeout"];
                if (value != null)
                {
                    return (int) value;
                }
                return 0;
            }
            set
            {
                this["ShutdownTimeout"] = value;
            }
        }

        [Configurable(ConfigurableParams.OnlyAppConfiguration | ConfigurableParams.SAMonitoring), ToolTipText(typeof(Reader), "ReaderSerialNumberStatusToolTipText"), UserSelectable(UserSelectableParams.YesRequireServerAccess), PersistentProperty("SerialNumberStatus", DbType.String, Size=200, Nullable=true, DefaultValue=""), UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox"), NoAuditDetail(NoAuditDetailAttributeOptions.DoNotLogOldValue | NoAuditDetailAttributeOptions.DoNotLogNewValue)]
        public virtual string SerialNumberStatus
        {
            get
            {
                object value = this["SerialNumberStatus"];
                if (value != null)
                {
                    // This is not copied by CopyTo and not validated here. Its NoAuditDetail
                    // options leave both the old and new values out of audit detail.
                    return (string) value;
                }
                return "";
            }
            set
            {
                this["SerialNumberStatus"] = value;
            }
        }

        // This is stored in the "AllowInstallerMode" column.
        [PersistentProperty("AllowInstallerMode", DbType.Boolean, Nullable=true, DefaultValue=false), ToolTipText(typeof(Reader), "InstallerModeControlToolTipText"), UserSelectable(UserSelectableParams.Yes), UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox")]
        public virtual bool InstallerModeControl
        {
            get
            {
                object value = this["InstallerModeControl"];
                if (value != null)
                {
                    // On ITS readers this requires OSDPSecureChannel. On new non-ITS readers it is
                    // forced off.
                    return (bool) value;
                }
                return false;
            }
            set
            {
                this["InstallerModeControl"] = value;
            }
        }
    }
}
