/*
 * Holds a persistent camera record that belongs to a switch and a partition, keeping each stored
 * field in the base object's string-keyed indexer and returning a fallback value when a field is
 * unset. SwitchKey, PartitionKey and the parent accessors don't store anything of their own; they
 * read and write SwitchID and PartitionID. Validate ties the two links together: before a save it
 * requires a switch and copies the partition, and from an aggregate parent also the switch ID,
 * onto the camera. CopyTo and ObjectAuditInfo add camera fields and ID-to-name conversion to the
 * base copy and audit steps.
 */
namespace LanneDex.CrossFire.Common.VideoObjects {
    using TORLEVO.Enterprise.Common.Services;
    using LanneDex.CrossFire.Common.ClientInterfaceLayer;
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.LogMessageFormats;
    using LanneDex.CrossFire.Common.Objects;
    using LanneDex.CrossFire.Common.Shared;
    using LanneDex.CrossFire.Common.VideoObjectDefinitions;
    using System;
    using System.Collections;
    using System.Data;
    using System.Runtime.InteropServices;
    using System.Runtime.Serialization;

    /// <summary>
    /// The LookUpID attributes pair each key property (PartitionKey, SwitchKey) with its ID column,
    /// its ObjectID and its Name column on the referenced type.
    /// </summary>
    [LookUpID(typeof(Partition), "PartitionKey", "PartitionID", "ObjectID", "Name"), LookUpID(typeof(CCTVSwitch), "SwitchKey", "SwitchID", "ObjectID", "Name"), PersistentClass("CCTVCamera", false), System.Runtime.InteropServices.Guid("8d630205-4155-4624-9fb7-75316266776c"), DataContract(Namespace="LanneDex.CrossFire.Common.VideoObjects"), UserSelectable(UserSelectableParams.False), ClassDescription(typeof(LanneDex.CrossFire.Common.VideoObjects.CCTVCamera), "CCTVCameraDescription")]
    public class CCTVCamera : DataServiceObject, IHardwareObject, ICCTVCamera {
        [PropertyCacheEnabled("SwitchID"), ToolTipText(typeof(LanneDex.CrossFire.Common.VideoObjects.CCTVCamera), "SwitchKeyToolTipText"), UserSelectable(UserSelectableParams.QueryCol), UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl", QuickSearch=false), Configurable(ConfigurableParams.FieniteDomain), NoAuditDetail((NoAuditDetailAttributeOptions.DisableField | NoAuditDetailAttributeOptions.DisableCheckObjectChange))]
        public ObjectKey SwitchKey {
            get {
                // An unset SwitchID reads as -2147483648, and so does zero or any negative value.
                // All of these fall into this branch and give a key with value 0, so callers never
                // see the negative ID.
                if (this.SwitchID < 1) {
                    return new ObjectKey(typeof(CCTVSwitch), 0);
                }
                return new ObjectKey(typeof(CCTVSwitch), this.SwitchID);
            }
            set {
                // A null key, a null Values array or a null first value all store SwitchID 1
                // rather than leaving the field unset. Otherwise the first key value must unbox to
                // int, or the cast throws.
                if ((value == null) || (value.Values == null) || (value.Values[0] == null)) {
                    this.SwitchID = 1;
                }
                else {
                    this.SwitchID = (int)value.Values[0];
                }
            }
        }

        [PropertyCacheEnabled("PartitionID"), ToolTipText(typeof(LanneDex.CrossFire.Common.VideoObjects.CCTVCamera), "PartitionToolTipText"), UserSelectable(UserSelectableParams.QueryCol), UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl", QuickSearch=false), Configurable(ConfigurableParams.FieniteDomain), NoAuditDetail((NoAuditDetailAttributeOptions.DisableField | NoAuditDetailAttributeOptions.DisableCheckObjectChange))]
        public ObjectKey PartitionKey {
            get {
                // Like SwitchKey, any ID below 1, including the unset -2147483648, yields a
                // Partition key with value 0.
                if (this.PartitionID < 1) {
                    return new ObjectKey(typeof(Partition), 0);
                }
                return new ObjectKey(typeof(Partition), this.PartitionID);
            }
            set {
                if ((value == null) || (value.Values == null) || (value.Values[0] == null)) {
                    // A missing key falls back to the application server's default partition ID,
                    // so this setter needs a live server connection to succeed.
                    this.PartitionID = ApplicationServerClient.Instance.ApplicationServer.DefaultPartitionId;
                }
                else {
                    this.PartitionID = (int)value.Values[0];
                }
            }
        }

        public override void CopyTo(IDataServiceObject newObject) {
            // Only ICCTVCamera targets receive Description, CameraNumber and SwitchID here. Any
            // other target type still goes through base.CopyTo.
            ICCTVCamera camera = newObject as ICCTVCamera;
            if (camera != null) {
                camera.Description = this.Description;
                camera.CameraNumber = this.CameraNumber;
                camera.SwitchID = this.SwitchID;
            }
            base.CopyTo(newObject);
        }

        protected override void Validate() {
            // This check runs first, so a camera with SwitchID below 1 and no aggregate fails with
            // ParentNotFound before any lookup. Example: SwitchID 0 with Aggregate null throws
            // SwitchIDEmptyNotAllowed.
            if ((this.SwitchID < 1) && (base.Aggregate == null)) {
                throw new DataServiceException("SwitchIDEmptyNotAllowed", typeof(LanneDex.CrossFire.Common.VideoObjects.CCTVCamera)) { ReasonCode = DataServiceLayerExceptionCode.ParentNotFound };
            }
            if (base.Aggregate != null) {
                // When the aggregate is a CCTVSwitch, its PartitionID and ObjectID overwrite the
                // camera's own values. An aggregate of any other type leaves both fields
                // unchanged.
                if (base.Aggregate is CCTVSwitch) {
                    CCTVSwitch parentSwitch = base.Aggregate as CCTVSwitch;
                    if (parentSwitch != null) {
                        this.PartitionID = parentSwitch.PartitionID;
                        this.SwitchID = parentSwitch.ObjectID;
                    }
                }
            }
            else {
                // Without an aggregate, the switch is fetched by ID and its partition is copied.
                // Example: SwitchID 5 finds switch 5 and takes its PartitionID; if nothing is
                // found, CCTVCameraParentNotFound is thrown.
                ICCTVSwitch foundSwitch = ClientServerConnection.Instance.FindObject(typeof(CCTVSwitch), this.SwitchID, false) as ICCTVSwitch;
                if (foundSwitch != null) {
                    this.PartitionID = foundSwitch.PartitionID;
                }
                else {
                    throw new DataServiceException("CCTVCameraParentNotFound", typeof(LanneDex.CrossFire.Common.VideoObjects.CCTVCamera)) { ReasonCode = DataServiceLayerExceptionCode.ParentNotFound };
                }
            }
            // This runs only after the partition and switch have been settled, so it sees the
            // final parent links.
            AppServerValidationHelper.ValidateLocalOnlyObject(this);
        }

        protected override object[] ObjectAuditInfo(string messageType, LanneDex.CrossFire.Common.Core.PropertyChangedEventArgs[] args, Hashtable noAuditDetailList, Hashtable auditProperties, bool enableFieldAudit, bool enableNoDetailAudit, object reserved) {
            // IDs are converted to names only for ObjectChanged messages with field audit enabled
            // and at least one change. args is passed by ref, so the converted array is what
            // reaches the base call.
            if ((enableFieldAudit && messageType.Equals("ObjectChanged")) && ((args != null) && (args.Length != 0))) {
                LookupNameWithID.ConvertIdsToNames(this, ref args, enableFieldAudit, auditProperties);
            }
            return base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties, enableFieldAudit, enableNoDetailAudit, reserved);
        }

        [PropertyCacheEnabled("SwitchID"), NoAuditDetail((NoAuditDetailAttributeOptions.DisableField | NoAuditDetailAttributeOptions.DisableCheckObjectChange))]
        public int ParentObjectID {
            get {
                return this.SwitchID;
            }
            set {
                this.SwitchID = value;
            }
        }

        [PropertyCacheEnabled("SwitchID"), NoAuditDetail((NoAuditDetailAttributeOptions.DisableField | NoAuditDetailAttributeOptions.DisableCheckObjectChange))]
        public System.Type ParentObjectType {
            get {
                return typeof(CCTVSwitch);
            }
            set {
            }
        }

        public CCTVCamera() {
        }

        [PersistentProperty("ObjectID", DbType.Int32, AutoGenerated=true, PrimaryKey=true, IsIndex=true), ToolTipText(typeof(LanneDex.CrossFire.Common.VideoObjects.CCTVCamera), "CCTVCameraObjectIDToolTipText"), ControlIntegerRangeValidation(-2147483648, 0x7fffffff)]
        public virtual int ObjectID {
            get {
                object storedValue = this["ObjectID"];
                if (storedValue == null) {
                    return -2147483648;
                }
                return (int)storedValue;
            }
        }

        [PersistentProperty("Name", DbType.String, IsIndex=true, Size=100, Nullable=false), ToolTipText(typeof(LanneDex.CrossFire.Common.VideoObjects.CCTVCamera), "CCTVCameraNameToolTipText"), UserSelectable(UserSelectableParams.False), UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch=true)]
        public virtual string Name {
            get {
                object storedValue = this["Name"];
                if (storedValue == null) {
                    return "";
                }
                return (string)storedValue;
            }
            set {
                this["Name"] = value;
            }
        }

        [PersistentProperty("Description", DbType.String, Size=500, IsIndex=false, Nullable=true), ToolTipText(typeof(LanneDex.CrossFire.Common.VideoObjects.CCTVCamera), "CCTVCameraDescriptionToolTipText"), UserSelectable(UserSelectableParams.False), UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch=true)]
        public virtual string Description {
            get {
                object storedValue = this["Description"];
                if (storedValue == null) {
                    return "";
                }
                return (string)storedValue;
            }
            set {
                this["Description"] = value;
            }
        }

        [PersistentProperty("Number_", DbType.Int32, IsIndex=false, DefaultValue=1, Nullable=true), ToolTipText(typeof(LanneDex.CrossFire.Common.VideoObjects.CCTVCamera), "CCTVCameraCameraNumberToolTipText"), UserSelectable(UserSelectableParams.QueryCol), UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown", QuickSearch=false), ControlIntegerRangeValidation(1L, 0x7d0L)]
        public virtual int CameraNumber {
            get {
                object storedValue = this["CameraNumber"];
                if (storedValue == null) {
                    return -2147483648;
                }
                return (int)storedValue;
            }
            set {
                this["CameraNumber"] = value;
            }
        }

        [PersistentProperty("SwitchID", DbType.Int32, IsIndex=false, Nullable=false), ToolTipText(typeof(LanneDex.CrossFire.Common.VideoObjects.CCTVCamera), "CCTVCameraSwitchIDToolTipText"), Configurable(ConfigurableParams.FieniteDomain), ControlIntegerRangeValidation(1L, 0x7fffffffL)]
        public virtual int SwitchID {
            get {
                object storedValue = this["SwitchID"];
                if (storedValue == null) {
                    return -2147483648;
                }
                return (int)storedValue;
            }
            set {
                this["SwitchID"] = value;
            }
        }

        [PersistentProperty("GUID", DbType.Guid, IsIndex=true, AutoGenerated=true), ToolTipText(typeof(LanneDex.CrossFire.Common.VideoObjects.CCTVCamera), "CCTVCameraGUIDToolTipText")]
        public virtual Guid GUID {
            get {
                object storedValue = this["GUID"];
                if (storedValue == null) {
                    return new Guid("00000000000000000000000000000000");
                }
                return (Guid)storedValue;
            }
            set {
                this["GUID"] = value;
            }
        }

        [PersistentProperty("PartitionID", DbType.Int32, IsIndex=true, Nullable=true), ToolTipText(typeof(LanneDex.CrossFire.Common.VideoObjects.CCTVCamera), "CCTVCameraPartitionIDToolTipText"), Configurable(ConfigurableParams.FieniteDomain), ControlIntegerRangeValidation(-2147483648, 0x7fffffff)]
        public virtual int PartitionID {
            get {
                object storedValue = this["PartitionID"];
                if (storedValue == null) {
                    return -2147483648;
                }
                return (int)storedValue;
            }
            set {
                this["PartitionID"] = value;
            }
        }
    }
}
