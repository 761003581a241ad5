/*
 * Stores one handheld device record as a DataServiceObject, keeping every persisted value in the
 * base indexer under its column name; each getter maps a missing value to a fixed fallback. Four
 * feature flags and a two-bit card block number share the single BlockNo integer column, and each
 * of their setters rebuilds that whole word from the current values of the others. Three ObjectKey
 * properties wrap the query, card format and card-read integer columns for selection controls.
 * Validate ties the record to its hardware folder and that folder's partition before a save.
 * CopyTo carries the device settings into another ISWH_Handheld.
 */
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer.Import;
using LanneDex.CrossFire.Common.Extensions;
using LanneDex.CrossFire.Common.LogMessageFormats;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.LogMessageFormats;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;

using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Text;
using System.Runtime.Serialization;
using System.Runtime.InteropServices;
using System.Diagnostics;

namespace LanneDex.NextGen.Common.SecurityObjects
{
    /// <summary>
    /// Each LookUpID attribute names a looked-up type, the key property and the integer ID property
    /// it wraps, for example QueryKey over QueryID and SmartMelvaNor over CardReadKey.
    /// MaintenanceMode is listed as an object key tag property, and the class implements
    /// IMaintenanceMode through the MaintenanceMode property at the end.
    /// </summary>
    [ClassDescription(typeof(LORMEZA_Handheld), "LORMEZA_HandheldDescription")]
    [UserSelectable]
    [Guid("b991046e-b2d3-4001-a6ed-86f68eca1b89")]
    [PersistentClassAttribute("LORMEZA_Handheld", false)]
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjects")]
    [LookUpIDAttribute(typeof(Partition), "PartitionKey", "PartitionID", "ObjectID", "Name")]
    [LookUpIDAttribute(typeof(Query), "QueryKey", "QueryID", "ObjectID", "Name")]
    [LookUpIDAttribute(typeof(CardFormat), "CardFormatKey", "CardFormat", "ObjectID", "Name")]
    [LookUpIDAttribute(typeof(SmartMelvaNor), "SmartMelvaNor", "CardReadKey", "ObjectID", "Name")]
    [CLSCompliant(false)]
    [ObjectKeyTagPropertiesAttribute("MaintenanceMode")]
    public class LORMEZA_Handheld : DataServiceObject, ISWH_Handheld, IHardwareObject, IMaintenanceMode
    {
        // Properties
        [PropertyCacheEnabled("QueryID")]
        [ToolTipText(typeof(LORMEZA_Handheld), "LORMEZA_HandheldQueryIDToolTipText")]
        [UserSelectable(UserSelectableParams.ViewMode)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl", QuickSearch = false)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.CreationDetail | NoAuditDetailAttributeOptions.ModificationDetail | NoAuditDetailAttributeOptions.DeletionDetail)]
        public ObjectKey QueryKey
        {
            get
            {
                // QueryID reads int.MinValue when the column is unset, so an unset, zero or
                // negative ID all land here and the key carries 0. For example, QueryID 7 yields a
                // Query key of 7, while an unset row yields 0 rather than int.MinValue.
                if (QueryID < 1)
                {
                    return new ObjectKey(typeof(Query), 0);
                }
                return new ObjectKey(typeof(Query), QueryID);
            }
            set
            {
                // A null key, a key without values or a null first value stores QueryID 1, not 0,
                // so clearing the selection leaves a different number from the 0 that an unset
                // column reports through the getter.
                if ((value == null) || (value.Values == null) || (value.Values[0] == null))
                {
                    this.QueryID = 1;
                }
                else
                {
                    // The first key value is unboxed with a direct int cast, so it must hold a
                    // boxed Int32; any other numeric type throws InvalidCastException.
                    this.QueryID = ((int)value.Values[0]);
                }
            }
        }

        [PropertyCacheEnabled("CardFormat")]
        [ToolTipText(typeof(LORMEZA_Handheld), "LORMEZA_HandheldCardFormatToolTipText")]
        [UserSelectable(UserSelectableParams.ViewMode)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl", QuickSearch = false)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.CreationDetail | NoAuditDetailAttributeOptions.ModificationDetail | NoAuditDetailAttributeOptions.DeletionDetail)]
        public ObjectKey CardFormatKey
        {
            get
            {
                // There is no range check here, unlike QueryKey. CardFormat reads 0 when unset, so
                // an unset row yields a CardFormat key of 0, and any stored value passes through
                // unchanged.
                return new ObjectKey(typeof(CardFormat), this.CardFormat);
            }

            set
            {
                // Clearing the selection stores 1, the same rule as the QueryKey and SmartMelvaNor
                // setters; a non-null value must again be a boxed Int32.
                if ((value == null) || (value.Values == null) || (value.Values[0] == null))
                {
                    this.CardFormat = 1;
                }
                else
                {
                    this.CardFormat = ((int)value.Values[0]);
                }
            }
        }

        [PropertyCacheEnabled("CardReadKey")]
        [ToolTipText(typeof(LORMEZA_Handheld), "LORMEZA_HandheldMelvaNorToolTipText")]
        [UserSelectable(UserSelectableParams.ViewMode)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl", QuickSearch = false)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.CreationDetail | NoAuditDetailAttributeOptions.ModificationDetail | NoAuditDetailAttributeOptions.DeletionDetail)]
        public ObjectKey SmartMelvaNor
        {
            get
            {
                // CardReadKey reads 0 when unset, so an unset row yields a SmartMelvaNor key of 0
                // without any clamping.
                return new ObjectKey(typeof(SmartMelvaNor), this.CardReadKey);
            }

            set
            {
                // A null key, a key without values or a null first value stores CardReadKey 1;
                // otherwise the first value is unboxed as an int.
                if ((value == null) || (value.Values == null) || (value.Values[0] == null))
                {
                    this.CardReadKey = 1;
                }
                else
                {
                    this.CardReadKey = ((int)value.Values[0]);
                }
            }
        }

        /// <summary>
        /// This flag is bit 4 of the packed BlockNo column. The word holds the card block number in
        /// bits 0-1, this flag in bit 4, EnableMiFareCardSector in bit 5, EnableFingerPrint in bit
        /// 6 and EnrollMultipleFingerPrintsPerCard in bit 7.
        /// </summary>
        [ToolTipText(typeof(LORMEZA_Handheld), "LORMEZA_HandheldEnableDBdownloadToolTipText")]
        [UserSelectable(UserSelectableParams.Configurable)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.CreationDetail | NoAuditDetailAttributeOptions.ModificationDetail | NoAuditDetailAttributeOptions.DeletionDetail)]
        public bool EnableDataBaseDownload
        {
            get
            {
                // Reads the raw column rather than the BlockNo property, so an unset row reports
                // the flag as off.
                object blockNo = this["BlockNo"];
                if (blockNo == null)
                {
                    return false; ;
                }

                // Example: a stored word of 82 (64 + 16 + 2) shifted right by 4 gives 5, and 5 & 1
                // is 1, so the flag is on.
                return ((((int)blockNo >> 4) & 1) == 1);
            }

            set
            {
                // The setter rebuilds the whole word instead of toggling one bit. It starts from
                // CardBlockNo (bits 0-1 only), adds this flag from the value, and re-adds each
                // other flag from its getter. Those getters all read the old word before the
                // single write at the end, so any bits 2-3 or above bit 7 in the old value are
                // dropped.
                int result = 0;
                result |= this.CardBlockNo;
                if (value)
                {
                    result |= 1 << 4;
                }

                if (this.EnableMiFareCardSector)
                {
                    result |= 1 << 5;
                }

                if (this.EnableFingerPrint)
                {
                    result |= 1 << 6;
                }

                if (this.EnrollMultipleFingerPrintsPerCard)
                {
                    result |= 1 << 7;
                }

                // Example: an old word of 82 (block 2, bits 4 and 6) set to false gives 2 | 64 =
                // 66.
                this["BlockNo"] = result;
            }
        }

        /// <summary>
        /// This flag is bit 5 of the packed BlockNo word. Its getter and setter follow the same
        /// scheme as EnableDataBaseDownload, with an unset column reading as off.
        /// </summary>
        [ToolTipText(typeof(LORMEZA_Handheld), "LORMEZA_HandheldEnableMiFareToolTipText")]
        [UserSelectable(UserSelectableParams.Configurable)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.CreationDetail | NoAuditDetailAttributeOptions.ModificationDetail | NoAuditDetailAttributeOptions.DeletionDetail)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        public bool EnableMiFareCardSector
        {
            get
            {
                object blockNo = this["BlockNo"];
                if (blockNo == null)
                {
                    return false; ;
                }

                // Example: a word of 34 (32 + 2) shifted right by 5 gives 1, so the MiFare sector
                // flag is on.
                return ((((int)blockNo >> 5) & 1) == 1);
            }

            set
            {
                // The setter does the same rebuild: the block number comes from bits 0-1, this
                // flag from the value, and the other three flags from their current getters. Only
                // the order of the OR steps differs, which does not change the result.
                int result = 0;
                result |= this.CardBlockNo;
                if (value)
                {
                    result |= 1 << 5;
                }

                if (this.EnableDataBaseDownload)
                {
                    result |= 1 << 4;
                }

                if (this.EnableFingerPrint)
                {
                    result |= 1 << 6;
                }

                if (this.EnrollMultipleFingerPrintsPerCard)
                {
                    result |= 1 << 7;
                }

                // Example: an old word of 0 set to true stores 32, and the block number stays 0.
                this["BlockNo"] = result;
            }
        }

        /// <summary>
        /// This flag is bit 6 of the packed BlockNo word, read and rebuilt the same way as the
        /// other three flags.
        /// </summary>
        [ToolTipText(typeof(LORMEZA_Handheld), "LORMEZA_HandheldEnableFingerPrintToolTipText")]
        [UserSelectable(UserSelectableParams.Configurable)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.CreationDetail | NoAuditDetailAttributeOptions.ModificationDetail | NoAuditDetailAttributeOptions.DeletionDetail)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        public bool EnableFingerPrint
        {
            get
            {
                object blockNo = this["BlockNo"];
                if (blockNo == null)
                {
                    return false; ;
                }

                // Example: a word of 66 shifted right by 6 gives 1, so fingerprint use is on,
                // while the card block number from that word is 2.
                return ((((int)blockNo >> 6) & 1) == 1);
            }

            set
            {
                // The setter rebuilds the word from the block number, this value and the other
                // three flags read before the write; clearing this flag does not clear
                // EnrollMultipleFingerPrintsPerCard.
                int result = 0;
                result |= this.CardBlockNo;
                if (value)
                {
                    result |= 1 << 6;
                }

                if (this.EnableMiFareCardSector)
                {
                    result |= 1 << 5;
                }

                if (this.EnableDataBaseDownload)
                {
                    result |= 1 << 4;
                }

                if (this.EnrollMultipleFingerPrintsPerCard)
                {
                    result |= 1 << 7;
                }

                this["BlockNo"] = result;
            }
        }

        /// <summary>
        /// This flag is bit 7 of the packed BlockNo word. It is stored independently of bit 6, so
        /// it can be on while EnableFingerPrint is off.
        /// </summary>
        [ToolTipText(typeof(LORMEZA_Handheld), "LORMEZA_HandheldEnrollMultipleFingerPrintToolTipText")]
        [UserSelectable(UserSelectableParams.Configurable)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.CreationDetail | NoAuditDetailAttributeOptions.ModificationDetail | NoAuditDetailAttributeOptions.DeletionDetail)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        public bool EnrollMultipleFingerPrintsPerCard
        {
            get
            {
                object blockNo = this["BlockNo"];
                if (blockNo == null)
                {
                    return false; ;
                }

                // Example: a word of 130 (128 + 2) shifted right by 7 gives 1, so the flag is on
                // and the block number is 2.
                return ((((int)blockNo >> 7) & 1) == 1);
            }

            set
            {
                // The setter does the same full rebuild as the other three flag setters, with this
                // flag taken from the value and bit 7 set last by position, not by order.
                int result = 0;
                result |= this.CardBlockNo;
                if (value)
                {
                    result |= 1 << 7;
                }

                if (this.EnableFingerPrint)
                {
                    result |= 1 << 6;
                }

                if (this.EnableMiFareCardSector)
                {
                    result |= 1 << 5;
                }

                if (this.EnableDataBaseDownload)
                {
                    result |= 1 << 4;
                }

                this["BlockNo"] = result;
            }
        }

        /// <summary>
        /// This is the card block number kept in the low two bits of BlockNo, so it reads back as
        /// 0-3. It has no persistence attribute of its own and exists only inside that word.
        /// </summary>
        public int CardBlockNo
        {
            get
            {
                object blockNo = this["BlockNo"];
                if (blockNo == null)
                {
                    // An unset column reads as block 0, not the int.MinValue that the BlockNo
                    // property returns.
                    return 0;
                }

                // Example: a word of 82 masked with 3 gives block 2.
                return (int)blockNo & 3;
            }

            set
            {
                // The given value is ORed in without masking, and the four flags are re-added from
                // their getters before the one write. Example: setting 2 while only fingerprint is
                // on stores 66, and the getter later returns 66 & 3 = 2.
                int result = 0;
                result |= value;
                if (this.EnableFingerPrint)
                {
                    result |= 1 << 6;
                }

                if (this.EnableMiFareCardSector)
                {
                    result |= 1 << 5;
                }

                if (this.EnableDataBaseDownload)
                {
                    result |= 1 << 4;
                }

                if (this.EnrollMultipleFingerPrintsPerCard)
                {
                    result |= 1 << 7;
                }

                this["BlockNo"] = result;
            } 
        }

        /// <summary>
        /// Returns Name, which is an empty string for an unnamed handheld, so lists and selection
        /// controls show it blank.
        /// </summary>
        public override string ToString()
        {
            return Name;  
        }
        
        /// <summary>
        /// Validate runs its checks in order and throws DataServiceException to reject the save.
        /// First it resolves the partition when the folder changed. Then it re-reads the folder
        /// through ValidateFolder. Finally it rejects conflicting AutoAccept and WarnIgnore
        /// settings.
        /// </summary>
        protected override void Validate()
        {
            // The folder is looked up with a parameterised ObjectID query only when FolderID
            // changed during this edit. A missing folder throws with ForeignKeyNotFound before
            // PartitionID is touched.
            if (this.ChangedPropertyDictionary.ContainsKey("FolderID"))
            {
                //FolderID has been changed, so we need to supply the PartitionID of the folder

                string condition = "ObjectID = ?";
                object[] values = new object[] { FolderID };
                IDataServiceObject installationFolder = (IDataServiceObject)ClientServerConnection.Instance.FindObject(typeof(HardwareFolder), condition, values, false);
                if (installationFolder == null)
                {
                    var e = new DataServiceException("HardwareFolderNotFound", typeof(HardwareFolder));
                    e.ReasonCode = DataServiceLayerExceptionCode.ForeignKeyNotFound;
                    throw e;
                }

                HardwareFolder folder = installationFolder as HardwareFolder;

                // PartitionID follows the folder, so a handheld moved into a folder of another
                // partition takes on that partition when saved.
                this.PartitionID = folder.PartitionID;
            }

            // This runs on every validation, not only after folder changes, so PartitionID and
            // FolderID are refreshed from the stored folder on each save.
            this.ValidateFolder();

            // AutoAccept and WarnIgnore may not both be on; the save fails with an
            // incompatible-settings exception naming this class.
            if (this.AutoAccept && this.WarnIgnore)
            {
                var e = new DataServiceException("IncompatibleSettingsCCUREMobile", typeof(LORMEZA_Handheld));
                e.ReasonCode = DataServiceLayerExceptionCode.ForeignKeyNotFound;
                throw e;
            }
        }

        /// <summary>
        /// Copies device settings to another handheld through the ISWH_Handheld interface. Name,
        /// Description, TagName, CardRefreshRate, FolderID, PartitionID, Protected, Template and
        /// the audit fields are not set here.
        /// </summary>
        public override void CopyTo(IDataServiceObject newObject)
        {
            // cast newObject to ISWH_Handheld
            ISWH_Handheld handheld = newObject as ISWH_Handheld;
            // A target that is not an ISWH_Handheld, including null, throws ArgumentException
            // before any property is written.
            if (handheld == null)
            {
                throw new ArgumentException("CopyTo of LORMEZA_Handheld Object did not get an ISWH_Handheld Object passed in.");
            }

            handheld.AutoAccept = this.AutoAccept;
            handheld.EnableSchedule = this.EnableSchedule;
            handheld.ReloadTime = this.ReloadTime;
            handheld.RunLive = this.RunLive;
            handheld.ScaleImage = this.ScaleImage;
            handheld.WarnIgnore = this.WarnIgnore;
            handheld.QueryID = this.QueryID;
            handheld.ApplicationID = this.ApplicationID;
            handheld.CardFormat = this.CardFormat;
            handheld.CardReadKey = this.CardReadKey;
            // BlockNo is copied as a raw word, which brings the block number and all four flag
            // bits across. This includes the two fingerprint flags, which have no assignment of
            // their own below.
            handheld.BlockNo = this.BlockNo ;
            handheld.SectorNo = this.SectorNo;
            // On a LORMEZA_Handheld target, this setter keeps the fingerprint bits that the
            // BlockNo copy above has just brought over.
            handheld.EnableDataBaseDownload = this.EnableDataBaseDownload;
            // This runs after the BlockNo copy and EnableDataBaseDownload. On a LORMEZA_Handheld
            // target the setter rebuilds the word from values that already match the source, so
            // bits 0-1 and 4-7 come out as in the source.
            handheld.EnableMiFareCardSector = this.EnableMiFareCardSector;
            handheld.MaintenanceMode = this.MaintenanceMode;
        }

        /// <summary>
        /// For field-level audits of a change, the PropertyChangedEventArgs array is first passed
        /// by reference to LookupNameWithID.ConvertIdsToNames, so the base audit receives whatever
        /// array that call leaves. Other message types, or calls with field audit off, go to the
        /// base unchanged.
        /// </summary>
        protected override object[] ObjectAuditInfo(string messageType, PropertyChangedEventArgs[] args, Hashtable noAuditDetailList, Hashtable auditProperties, bool enableFieldAudit, bool enableNoDetailAudit, object reserved)
        {
            // messageType is only dereferenced once enableFieldAudit is true, so a null message
            // type passes through when field audit is off.
            if (enableFieldAudit && messageType.Equals("ObjectChanged") && args != null && auditProperties != null)
            {
                LookupNameWithID.ConvertIdsToNames(this, ref args, enableFieldAudit, auditProperties);
            }

            return base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties, enableFieldAudit, enableNoDetailAudit, reserved);
        }

        /// <summary>
        /// Looks the folder up by FolderID through HardwareFolder.GetFolder and copies its
        /// partition and object ID back, so FolderID ends up holding the ID of the folder that call
        /// returns.
        /// </summary>
        private void ValidateFolder()
        {
            HardwareFolder hardwareFolder = HardwareFolder.GetFolder<HardwareFolder>(FolderID);
            this.PartitionID = hardwareFolder.PartitionID;
            this.FolderID = hardwareFolder.ObjectID;
        }

        /// <summary>
        /// One switch is shared by all instances. Its level comes from the TraceSwitch named
        /// LORMEZA_Handheld in the application configuration, and it stays Off when that switch is
        /// not configured.
        /// </summary>
        protected static TraceSwitch _traceSwitch = new TraceSwitch("LORMEZA_Handheld", "LORMEZA_Handheld Trace Switch");

        /// <summary>
        /// Trace support for this container object.
        /// </summary>
        public void XFTrace(System.Diagnostics.TraceLevel level, params object[] source)
        {
            // Maps the requested level to the matching switch property, each of which is true when
            // the switch level is at least that level; TraceLevel.Off and values outside the enum
            // leave shouldTrace false.
            bool shouldTrace = false;
            switch (level)
            {
                case System.Diagnostics.TraceLevel.Info:
                    shouldTrace = _traceSwitch.TraceInfo;
                    break;
                case System.Diagnostics.TraceLevel.Warning:
                    shouldTrace = _traceSwitch.TraceWarning;
                    break;
                case System.Diagnostics.TraceLevel.Error:
                    shouldTrace = _traceSwitch.TraceError;
                    break;
                case System.Diagnostics.TraceLevel.Verbose:
                    shouldTrace = _traceSwitch.TraceVerbose;
                    break;
                default:
                    break;
            }

            if (shouldTrace)
            {
                // The parts are concatenated with no separator. Example:
                // XFTrace(TraceLevel.Warning, "count=", 3) writes "count=3" once the switch is at
                // Warning or above.
                StringBuilder sb = new StringBuilder();
                foreach (object obj in source)
                {
                    sb.Append(obj.ToString());
                }

                Trace.WriteLine(sb.ToString());
            }
        }

        public void CleanContainerforMaintenanceModeView()
        { }

        //IImportable properties
        [PropertyCacheEnabled("FolderID")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.CreationDetail | NoAuditDetailAttributeOptions.ModificationDetail | NoAuditDetailAttributeOptions.DeletionDetail)]
        public Type ParentObjectType
        {
            // For import, the parent type is HardwareFolder unless FolderID is exactly -1. An
            // unset FolderID reads int.MinValue, so it still reports HardwareFolder.
            get
            {
                if (this.FolderID != -1)
                {
                    return typeof(HardwareFolder);
                }
                return null;
            }
            // Assignments are ignored; the parent type is derived from FolderID alone.
            set
            {
            }
        }

        [PropertyCacheEnabled("FolderID")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.CreationDetail | NoAuditDetailAttributeOptions.ModificationDetail | NoAuditDetailAttributeOptions.DeletionDetail)]
        public int ParentObjectID
        {
            // This maps straight onto FolderID, so setting it during import changes the folder.
            // The next Validate then looks that folder up and takes its partition.
            get
            {
                return this.FolderID;
            }
            set
            {
                this.FolderID = value;
            }
        }
        [PersistentPropertyAttribute("ObjectID", DbType.Int32, PrimaryKey = true, AutoGenerated = true, IsIndex = true)]
        [ToolTipText(typeof(LORMEZA_Handheld), "LORMEZA_HandheldObjectIDToolTipText")]
        [ControlIntegerRangeValidation(int.MinValue, int.MaxValue)]
        public virtual int ObjectID
        {
            get
            {
                object value = this["ObjectID"];
                if (value == null)
                {
                    return int.MinValue;
                }
                return (int)value;
            }
        }
        
        /// <summary>
        /// Unset reads as an empty string, which is also what ToString returns; the column holds at
        /// most 100 characters and is flagged for quick search.
        /// </summary>
        [PersistentPropertyAttribute("Name", DbType.String, Size = 100, Nullable = true, IsIndex = true)]
        [ToolTipText(typeof(LORMEZA_Handheld), "LORMEZA_HandheldNameToolTipText")]
        [UserSelectable(UserSelectableParams.ViewMode)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = true)]
        public virtual string Name
        {
            get
            {
                object value = this["Name"];
                if (value == null)
                {
                    return "";
                }
                return (string)value;
            }
            set
            {
                this["Name"] = value;
            }
        }
        
        /// <summary>
        /// Unset reads as an empty string; the column allows up to 500 characters and is not
        /// indexed.
        /// </summary>
        [PersistentPropertyAttribute("Description", DbType.String, Size = 500, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(LORMEZA_Handheld), "LORMEZA_HandheldDescriptionToolTipText")]
        [UserSelectable]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        public virtual string Description
        {
            get
            {
                object value = this["Description"];
                if (value == null)
                {
                    return "";
                }
                return (string)value;
            }
            set
            {
                this["Description"] = value;
            }
        }
        
        [PersistentPropertyAttribute("GUID", DbType.Guid, AutoGenerated = true, IsIndex = true)]
        [ToolTipText(typeof(LORMEZA_Handheld), "LORMEZA_HandheldGUIDToolTipText")]
        [Configurable(ConfigurableParams.Replicate | ConfigurableParams.Import)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.CreationDetail | NoAuditDetailAttributeOptions.ModificationDetail | NoAuditDetailAttributeOptions.DeletionDetail)]
        public virtual Guid GUID
        {
            get
            {
                object value = this["GUID"];
                if (value == null)
                {
                    return new Guid("00000000000000000000000000000000");
                }
                return (Guid)value;
            }
            set
            {
                this["GUID"] = value;
            }
        }
        
        [PersistentPropertyAttribute("Protected", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(LORMEZA_Handheld), "LORMEZA_HandheldProtectedToolTipText")]
        public virtual bool Protected
        {
            get
            {
                object value = this["Protected"];
                if (value == null)
                {
                    return false;
                }
                return (bool)value;
            }
            set
            {
                this["Protected"] = value;
            }
        }
        
        /// <summary>
        /// Validate always overwrites this with the partition of the handheld's folder, so a value
        /// assigned directly is replaced on save. An unset value reads int.MinValue, below the
        /// validated range of 1 and up.
        /// </summary>
        [PersistentPropertyAttribute("PartitionID", DbType.Int32, Nullable = true, IsIndex = true, DefaultValue = 1)]
        [ToolTipText(typeof(LORMEZA_Handheld), "LORMEZA_HandheldPartitionIDToolTipText")]
        [Configurable(ConfigurableParams.Replicate | ConfigurableParams.Import)]
        [ControlIntegerRangeValidation(1, int.MaxValue)]
        public virtual int PartitionID
        {
            get
            {
                object value = this["PartitionID"];
                if (value == null)
                {
                    return int.MinValue;
                }
                return (int)value;
            }
            set
            {
                this["PartitionID"] = value;
            }
        }
        
        /// <summary>
        /// Stored as UTC, as the attribute's DateTimeKind states; an unset value reads as
        /// PlatformValues.MinDate.
        /// </summary>
        [PersistentPropertyAttribute("LastModifiedTime", DbType.DateTime, Nullable = true, IsIndex = false, DateTimeKind = DateTimeKind.Utc)]
        [ToolTipText(typeof(LORMEZA_Handheld), "LORMEZA_HandheldLastModifiedTimeToolTipText")]
        [Configurable(ConfigurableParams.Replicate | ConfigurableParams.Import)]
        public virtual DateTime LastModifiedTime
        {
            get
            {
                object value = this["LastModifiedTime"];
                if (value == null)
                {
                    return PlatformValues.MinDate;
                }
                return (DateTime)value;
            }
            set
            {
                // ToUniversalTime converts a Local or Unspecified value using the machine's local
                // offset and keeps a Utc value as it is.
                value = value.ToUniversalTime();
                this["LastModifiedTime"] = value;
            }
        }
        
        [PersistentPropertyAttribute("LastModifiedByID", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 1)]
        [ToolTipText(typeof(LORMEZA_Handheld), "LORMEZA_HandheldLastModifiedByIDToolTipText")]
        [Configurable(ConfigurableParams.Replicate | ConfigurableParams.Import)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.CreationDetail | NoAuditDetailAttributeOptions.ModificationDetail | NoAuditDetailAttributeOptions.DeletionDetail)]
        [ControlIntegerRangeValidation(1, int.MaxValue)]
        public virtual int LastModifiedByID
        {
            get
            {
                object value = this["LastModifiedByID"];
                if (value == null)
                {
                    return int.MinValue;
                }
                return (int)value;
            }
            set
            {
                this["LastModifiedByID"] = value;
            }
        }
        
        [PersistentPropertyAttribute("Template", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(LORMEZA_Handheld), "LORMEZA_HandheldTemplateToolTipText")]
        [UserSelectable(UserSelectableParams.ViewMode)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = true)]
        public virtual bool Template
        {
            get
            {
                object value = this["Template"];
                if (value == null)
                {
                    return false;
                }
                return (bool)value;
            }
            set
            {
                this["Template"] = value;
            }
        }
        
        /// <summary>
        /// An unset FolderID reads int.MinValue rather than the column default 0. ParentObjectType
        /// and Validate both depend on this value.
        /// </summary>
        [PersistentPropertyAttribute("FolderID", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(LORMEZA_Handheld), "LORMEZA_HandheldFolderIDToolTipText")]
        [Configurable(ConfigurableParams.Replicate | ConfigurableParams.Import)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.CreationDetail | NoAuditDetailAttributeOptions.ModificationDetail | NoAuditDetailAttributeOptions.DeletionDetail)]
        [ControlIntegerRangeValidation(1, int.MaxValue)]
        public virtual int FolderID
        {
            get
            {
                object value = this["FolderID"];
                if (value == null)
                {
                    return int.MinValue;
                }
                return (int)value;
            }
            set
            {
                this["FolderID"] = value;
            }
        }
        
        /// <summary>
        /// Validate rejects a save with this and WarnIgnore both true, so set one off before
        /// turning the other on.
        /// </summary>
        [PersistentPropertyAttribute("AutoAccept", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(LORMEZA_Handheld), "LORMEZA_HandheldAutoAcceptToolTipText")]
        [UserSelectable]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        public virtual bool AutoAccept
        {
            get
            {
                object value = this["AutoAccept"];
                if (value == null)
                {
                    return false;
                }
                return (bool)value;
            }
            set
            {
                this["AutoAccept"] = value;
            }
        }
        
        /// <summary>
        /// This is the second half of the pair that Validate rejects together with AutoAccept; it
        /// is copied by CopyTo along with the other device settings.
        /// </summary>
        [PersistentPropertyAttribute("WarnIgnore", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(LORMEZA_Handheld), "LORMEZA_HandheldWarnIgnoreToolTipText")]
        [UserSelectable]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        public virtual bool WarnIgnore
        {
            get
            {
                object value = this["WarnIgnore"];
                if (value == null)
                {
                    return false;
                }
                return (bool)value;
            }
            set
            {
                this["WarnIgnore"] = value;
            }
        }
        
        [PersistentPropertyAttribute("RunLive", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(LORMEZA_Handheld), "LORMEZA_HandheldRunLiveToolTipText")]
        [UserSelectable]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        public virtual bool RunLive
        {
            get
            {
                object value = this["RunLive"];
                if (value == null)
                {
                    return false;
                }
                return (bool)value;
            }
            set
            {
                this["RunLive"] = value;
            }
        }
        
        [PersistentPropertyAttribute("ScaleImage", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(LORMEZA_Handheld), "LORMEZA_HandheldScaleImageToolTipText")]
        [UserSelectable]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        public virtual bool ScaleImage
        {
            get
            {
                object value = this["ScaleImage"];
                if (value == null)
                {
                    return false;
                }
                return (bool)value;
            }
            set
            {
                this["ScaleImage"] = value;
            }
        }
        
        [PersistentPropertyAttribute("EnableSchedule", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(LORMEZA_Handheld), "LORMEZA_HandheldEnableScheduleToolTipText")]
        [UserSelectable]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        public virtual bool EnableSchedule
        {
            get
            {
                object value = this["EnableSchedule"];
                if (value == null)
                {
                    return false;
                }
                return (bool)value;
            }
            set
            {
                this["EnableSchedule"] = value;
            }
        }
        
        /// <summary>
        /// Validation allows 0-100, and the column defaults to 10. An unset value reads
        /// int.MinValue, which lies outside that range.
        /// </summary>
        [PersistentPropertyAttribute("CardRefreshRate", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 10)]
        [ToolTipText(typeof(LORMEZA_Handheld), "LORMEZA_HandheldCardRefreshRateToolTipText")]
        [UserSelectable]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TrackBar", QuickSearch = false)]
        [ControlIntegerRangeValidation(0, 100)]
        public virtual int CardRefreshRate
        {
            get
            {
                object value = this["CardRefreshRate"];
                if (value == null)
                {
                    return int.MinValue;
                }
                return (int)value;
            }
            set
            {
                this["CardRefreshRate"] = value;
            }
        }
        
        [PersistentPropertyAttribute("ReloadTime", DbType.DateTime, Nullable = true, IsIndex = false, DefaultValue = "01/01/1970 00:00:00", DateTimeKind = DateTimeKind.Utc)]
        [ToolTipText(typeof(LORMEZA_Handheld), "LORMEZA_HandheldReloadTimeToolTipText")]
        [UserSelectable(UserSelectableParams.Configurable)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker", QuickSearch = false)]
        public virtual DateTime ReloadTime
        {
            get
            {
                object value = this["ReloadTime"];
                if (value == null)
                {
                    return PlatformValues.MinDate;
                }
                return (DateTime)value;
            }
            set
            {
                // Converted to UTC before storage. Example: a local 12:00 at offset +02:00 is
                // stored as 10:00 UTC, and a value whose kind is already Utc is kept unchanged.
                value = value.ToUniversalTime();
                this["ReloadTime"] = value;
            }
        }
        
        [PersistentPropertyAttribute("TagName", DbType.String, Size = 100, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(LORMEZA_Handheld), "LORMEZA_HandheldTagNameToolTipText")]
        [UserSelectable]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        public virtual string TagName
        {
            get
            {
                object value = this["TagName"];
                if (value == null)
                {
                    return "";
                }
                return (string)value;
            }
            set
            {
                this["TagName"] = value;
            }
        }
        
        /// <summary>
        /// QueryKey wraps this ID, and values below 1, including the unset int.MinValue, surface
        /// there as a key of 0.
        /// </summary>
        [PersistentPropertyAttribute("QueryID", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(LORMEZA_Handheld), "LORMEZA_HandheldQueryIDToolTipText")]
        [Configurable(ConfigurableParams.Replicate | ConfigurableParams.Import)]
        [ControlIntegerRangeValidation(0, int.MaxValue)]
        public virtual int QueryID
        {
            get
            {
                object value = this["QueryID"];
                if (value == null)
                {
                    return int.MinValue;
                }
                return (int)value;
            }
            set
            {
                this["QueryID"] = value;
            }
        }
        
        [PersistentPropertyAttribute("ApplicationID", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(LORMEZA_Handheld), "LORMEZA_HandheldApplicationIDToolTipText")]
        [Configurable(ConfigurableParams.Replicate | ConfigurableParams.Import)]
        [ControlIntegerRangeValidation(0, int.MaxValue)]
        public virtual int ApplicationID
        {
            get
            {
                object value = this["ApplicationID"];
                if (value == null)
                {
                    return int.MinValue;
                }
                return (int)value;
            }
            set
            {
                this["ApplicationID"] = value;
            }
        }
        
        /// <summary>
        /// Unlike most integer properties here, an unset value reads 0, which CardFormatKey then
        /// wraps as is.
        /// </summary>
        [PersistentPropertyAttribute("CardFormat", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(LORMEZA_Handheld), "LORMEZA_HandheldCardFormatToolTipText")]
        [Configurable(ConfigurableParams.Replicate | ConfigurableParams.Import)]
        [ControlIntegerRangeValidation(0, int.MaxValue)]
        public virtual int CardFormat
        {
            get
            {
                object value = this["CardFormat"];
                if (value == null)
                {
                    return 0;
                }
                return (int)value;
            }
            set
            {
                this["CardFormat"] = value;
            }
        }
        
        /// <summary>
        /// An unset value reads 0, which the SmartMelvaNor key property wraps without clamping; its
        /// setter stores 1 when the key is cleared.
        /// </summary>
        [PersistentPropertyAttribute("CardReadKey", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(LORMEZA_Handheld), "LORMEZA_HandheldMelvaNorToolTipText")]
        [Configurable(ConfigurableParams.Replicate | ConfigurableParams.Import)]
        [ControlIntegerRangeValidation(0, int.MaxValue)]
        public virtual int CardReadKey
        {
            get
            {
                object value = this["CardReadKey"];
                if (value == null)
                {
                    return 0;
                }
                return (int)value;
            }
            set
            {
                this["CardReadKey"] = value;
            }
        }
        
        /// <summary>
        /// This is the raw packed word described at EnableDataBaseDownload. Assigning it directly
        /// replaces the block number and all four flags at once, which CopyTo relies on. Unset
        /// reads int.MinValue here, while the flag getters report off and CardBlockNo reports 0.
        /// </summary>
        [PersistentPropertyAttribute("BlockNo", DbType.Int32, Nullable = false, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(LORMEZA_Handheld), "LORMEZA_HandheldBlockNoTipText")]
        [Configurable(ConfigurableParams.Replicate | ConfigurableParams.Import)]
        [ControlIntegerRangeValidation(0, 2)]
        public virtual int BlockNo
        {
            get
            {
                object value = this["BlockNo"];
                if (value == null)
                {
                    return int.MinValue;
                }
                return (int)value;
            }
            set
            {
                this["BlockNo"] = value;
            }
        }
        
        /// <summary>
        /// The sector number is validated to 1-15 with a column default of 1; an unset value reads
        /// int.MinValue.
        /// </summary>
        [PersistentPropertyAttribute("SectorNo", DbType.Int32, Nullable = false, IsIndex = false, DefaultValue = 1)]
        [ToolTipText(typeof(LORMEZA_Handheld), "LORMEZA_HandheldQueryIDToolTipText")]
        [Configurable(ConfigurableParams.Replicate | ConfigurableParams.Import)]
        [ControlIntegerRangeValidation(1, 15)]
        public virtual int SectorNo
        {
            get
            {
                object value = this["SectorNo"];
                if (value == null)
                {
                    return int.MinValue;
                }
                return (int)value;
            }
            set
            {
                this["SectorNo"] = value;
            }
        }
        
        /// <summary>
        /// The class attribute names this as an object key tag property; it is also copied to the
        /// target by CopyTo.
        /// </summary>
        [PersistentPropertyAttribute("MaintenanceMode", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(LORMEZA_Handheld), "LORMEZA_HandheldMaintenanceModeToolTipText")]
        [UserSelectable(UserSelectableParams.ViewMode)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        public virtual bool MaintenanceMode
        {
            get
            {
                object value = this["MaintenanceMode"];
                if (value == null)
                {
                    return false;
                }
                return (bool)value;
            }
            set
            {
                this["MaintenanceMode"] = value;
            }
        }
        
    }
}
