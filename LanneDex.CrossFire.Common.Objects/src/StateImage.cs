/*
 * Defines a persisted image tied to one monitor-state value of an owning object, which is
 * identified by its id and type name. Validate copies the owner's key into the reference fields,
 * and ParentObjectKey exposes the owner's key directly. Audit output is built by the base method
 * and then partly overwritten with the owner's name, the type names and the translated state text
 * from getMonitorState. If anything in that step throws, the audit falls back to the plain base
 * result.
 */
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using System;
using System.Collections;
using System.Data;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using LanneDex.CrossFire.Common.LogMessageFormats;
using System.Reflection;

namespace LanneDex.CrossFire.Common.Objects
{
    [PersistentClass("StateImage", false)]
    [Guid("56e2e5ba-3c78-4ea0-8234-0a6702740c08")]
    [DataContract(Namespace = "LanneDex.CrossFire.Common.Objects")]
    [CascadeDelete("ReferenceObjectID", "ReferenceObjectType", false)]
    [ClassDescription(typeof(StateImage), "StateImageDescription")]
    [ObjectKeyTagProperties(new string[] { "ParentObjectKey", "MonitorStatePropertyValue", "ReferenceObjectID", "ReferenceObjectType" })]
    [CLSCompliant(false)]
    public class StateImage : DataServiceObject, IStateImage
    {
        // The reference fields are filled only when an aggregate owns this image. Without an owner
        // they keep whatever values were set before.
        protected override void Validate()
        {
            if (this.Aggregate != null)
            {
                // The owner key's first value is cast to int, so this step assumes the aggregate's
                // first key value is an int.
                this.ReferenceObjectID = (int)this.Aggregate.ObjectKey.Values[0];
                this.ReferenceObjectType = this.Aggregate.ObjectKey.ClassType;                
            }
        }

        // This returns null when the image has no aggregate.
        public ObjectKey ParentObjectKey
        {
            get
            {
                if (this.Aggregate != null)
                {
                    return this.Aggregate.ObjectKey;
                }

                return null;
            }
        }

        protected override Object[] ObjectAuditInfo(string messageType, PropertyChangedEventArgs[] args, Hashtable noAuditDetailList,
            Hashtable auditProperties, bool enableFieldAudit, bool enableNoDetailAudit, object reserved)
        {
            try
            {
                Object[] retVal = base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties, enableFieldAudit, enableNoDetailAudit, reserved);
            
                // The entries are changed only for create and change messages. Any other message
                // type returns the base array as it is.
                if (messageType.Equals("ObjectCreated") || messageType.Equals("ObjectChanged"))
                {
                    // Fixed positions of the base array are overwritten: the owner's name looked
                    // up by type and id, both full type names, and the state text.
                    retVal[13] = LookupNameWithID.ConvertIdToName(ReferenceObjectType, this.ReferenceObjectID, "", "Name");
                    retVal[11] = ReferenceObjectType.FullName;
                    retVal[16] = getMonitorState();
                    retVal[14] = ClassType.FullName;

                    // The journal format id depends on whether getMonitorState produced a
                    // non-empty text.
                    if (!string.IsNullOrEmpty(retVal[16] as string))
                    {
                        retVal[5] = JournalFormatObjects.FormatId(messageType, 1000100);
                    }
                    else
                    {
                        // When the state text is empty, this image's ObjectID is recorded in its
                        // place and the other format id is used.
                        retVal[16] = ObjectID.ToString();
                        retVal[5] = JournalFormatObjects.FormatId(messageType, 1000101);
                    }
                }

                return retVal;
            }
            catch (Exception)
            {
                // Any exception above, such as a null ReferenceObjectType or an unexpected array
                // length, yields the unmodified base result.
                return base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties, enableFieldAudit, enableNoDetailAudit, reserved);
            }
        }

        // This method turns the stored integer into display text: the plain number by default, or
        // a translated enum name when the referenced type has a MonitorState property.
        private string getMonitorState()
        {
            // Concat on an int gives its decimal text, so 3 becomes "3".
            String valInVarchar = String.Concat(MonitorStatePropertyValue);
            // This call throws when ReferenceObjectType is null, and the audit catch above handles
            // that.
            PropertyInfo pi = ReferenceObjectType.GetProperty("MonitorState");

            if (pi != null)
            {
                Type type = pi.PropertyType;
                // Enum.ToObject requires an enum type. If the referenced type has a MonitorState
                // property of another type, this throws, and the audit falls back to base.
                valInVarchar = Enum.ToObject(type, MonitorStatePropertyValue).ToString();
                // The enum member name is used as the resource id for translation.
                valInVarchar = CoreUtilities.GetTranslatedStringFromResourceId(type, valInVarchar);
            }
            return valInVarchar;
        }

        [PersistentProperty("ObjectID", DbType.Int32, PrimaryKey = true, AutoGenerated = true, IsIndex = false)]
        [ToolTipText(typeof(StateImage), "StateImageObjectIDToolTipText")]
        [ControlIntegerRangeValidation(int.MinValue, int.MaxValue)]
        public virtual int ObjectID
        {
            get
            {
                object value = this["ObjectID"];
                return value != null ? (int)value : int.MinValue;
            }
        }

        // An unset reference id reads as int.MinValue.
        [PersistentProperty("ReferenceObjectID", DbType.Int32, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(StateImage), "StateImageReferenceObjectIDToolTipText")]
        [Configurable(ConfigurableParams.NotConfigurable)]
        [ControlIntegerRangeValidation(int.MinValue, int.MaxValue)]
        public virtual int ReferenceObjectID
        {
            get
            {
                object value = this["ReferenceObjectID"];
                return value != null ? (int)value : int.MinValue;
            }
            set { this["ReferenceObjectID"] = value; }
        }

        // The type is stored as its full name string and resolved back to a Type through
        // TypeManager on read.
        [PersistentProperty("ReferenceObjectType", DbType.String, Size = 300, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(StateImage), "StateImageReferenceObjectTypeToolTipText")]
        public virtual Type ReferenceObjectType
        {
            get
            {
                string typeName = this["ReferenceObjectType"] as string;
                // A missing name yields null without consulting TypeManager.
                if (typeName == null)
                {
                    return null;
                }
                return TypeManager.Instance[typeName];
            }
            set
            {
                this["ReferenceObjectType"] = value.FullName != null ? value.FullName : null;
            }
        }

        // The image bytes are not null-checked, so an unset value reads as null. Audit records the
        // field with the NoValue option.
        [PersistentProperty("Image", DbType.Binary, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(StateImage), "StateImageImageToolTipText")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.NoValue)]
        public virtual byte[] Image
        {
            get { return (byte[])this["Image"]; }
            set { this["Image"] = value; }
        }

        [PersistentProperty("MonitorStatePropertyName", DbType.String, Size = 100, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(StateImage), "StateImageMonitorStatePropertyNameToolTipText")]
        public virtual string MonitorStatePropertyName
        {
            get
            {
                object value = this["MonitorStatePropertyName"];
                return value != null ? (string)value : "";
            }
            set { this["MonitorStatePropertyName"] = value; }
        }

        [PersistentProperty("MonitorStatePropertyValue", DbType.Int32, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(StateImage), "StateImageMonitorStatePropertyValueToolTipText")]
        [ControlIntegerRangeValidation(int.MinValue, int.MaxValue)]
        public virtual int MonitorStatePropertyValue
        {
            get
            {
                object value = this["MonitorStatePropertyValue"];
                // An unset state value reads as int.MinValue.
                return value != null ? (int)value : int.MinValue;
            }
            set { this["MonitorStatePropertyValue"] = value; }
        }

        [PersistentProperty("GUID", DbType.Guid, AutoGenerated = true, IsIndex = false)]
        [ToolTipText(typeof(StateImage), "StateImageGUIDToolTipText")]
        public virtual Guid GUID
        {
            get
            {
                object value = this["GUID"];
                return value != null ? (Guid)value : Guid.Empty;
            }
            set { this["GUID"] = value; }
        }
    }
}
