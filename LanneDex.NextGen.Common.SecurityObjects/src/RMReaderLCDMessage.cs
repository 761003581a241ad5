/*
 * Defines one reader display message that belongs to a message set. The message holds its text,
 * controller use, protocol index, three LED colours, LED and beep timing patterns and a changeable
 * flag. Each value sits in the base object's named value store and reads back with a fallback when
 * unset. The owning set is tracked by MessageSetObjectID, also exposed as an ObjectKey, and
 * Validate re-copies that ID from the aggregate. ProtocolIndexUsedByDriver lowers the stored index
 * by one for non-iStar controllers, and ObjectAuditInfo rewrites the base audit record so the
 * owning set shows as the primary object and this message as the secondary one.
 */
using System;
using System.Data;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.EventServer;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.LogMessageFormats;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;

namespace LanneDex.NextGen.Common.SecurityObjects
{
    /// <summary>
    /// Represent a RMReaderMessageSet message within the RMReaderMessageSet object. This object
    /// stores all attributes related to a specific message.
    /// </summary>
    [Guid("21a4ca78-9f7e-48c9-901c-ed9d9ba1aa66")]
    [PersistentClass("RMReaderLCDMessage", false)]
    [LookUpID(typeof(RMReaderLCDMessageSet), "MessageSetObjectKey", "MessageSetObjectID", "ObjectID", "Name")]
    [ObjectKeyTagProperties(new string[] { "MessageSetObjectID" })]
    [ConfigurableClass(IsGroupable = false)]
    [UserSelectable]
    [CLSCompliant(false)]
    [DataContract(Namespace= "LanneDex.NextGen.Common.SecurityObjects")]
    [ClassDescription(typeof(RMReaderLCDMessage), "RMReaderLCDMessageDescription")]
    public class RMReaderLCDMessage : DataServiceObject, IRMReaderLCDMessage
    {
        // Value type that bundles the three LED colours with the LED and buzzer timing patterns as
        // plain public fields; being a struct, it is copied whole on assignment.
        public struct MsgPattern
        {
            /// <summary>
            /// LED 1 definition
            /// </summary>
            public LEDColor LED1;
            /// <summary>
            /// LED 2 definition
            /// </summary>
            public LEDColor LED2;
            /// <summary>
            /// LED 3 definition
            /// </summary>
            public LEDColor LED3;
            /// <summary>
            /// LED Pattern definition
            /// </summary>
            public TimingPattern LEDPattern;
            /// <summary>
            /// Buzzer Pattern definition
            /// </summary>
            public TimingPattern BuzzerPattern;
        }

        /// <summary>
        /// Indicate that device type use this message.
        /// </summary>
        public enum eControllerUse
        {
            /// <summary>
            /// The explicit numbers fix each member's integer value, so moving or adding members
            /// does not renumber the existing ones.
            /// </summary>
            iSTAR = 0,
            apC = 1,
            Both = 2,
        }

        // Foreign key to the owning RMReaderLCDMessageSet, stored as a nullable integer;
        // MessageSetObjectKey reads and writes it, and Validate overwrites it from the aggregate.
        [PersistentProperty("MessageSetObjectID", DbType.Int32, Nullable = true, IsIndex = false)]
        [Configurable(ConfigurableParams.UsrAdd | ConfigurableParams.UsrEdit | ConfigurableParams.AdmAdd | ConfigurableParams.AdmEdit)]
        [ControlIntegerRangeValidation()]
        [ToolTipText(typeof(RMReaderLCDMessage), "RMReaderLCDMessageMessageSetObjectIDToolTipText")]
        public virtual int MessageSetObjectID
        {
            get
            {
                object obj = this["MessageSetObjectID"];
                // An unset value reads as Int32.MinValue rather than null, so callers must test
                // against that sentinel; MessageSetObjectKey treats it the same as 0.
                return obj == null ? Int32.MinValue : (int)obj;
            }
            set
            {
                this["MessageSetObjectID"] = value;
            }
        }

        /// <summary>
        /// Get/Set message set Object Key by querying the cache of object pertaining to this Object's partition.
        /// </summary>
        [PropertyCacheEnabled("MessageSetObjectID")]
        [UserSelectable(UserSelectableParams.AdvancedSettings)]
        [Configurable(ConfigurableParams.UsrAdd | ConfigurableParams.UsrEdit | ConfigurableParams.AdmAdd | ConfigurableParams.AdmEdit)]
        [ToolTipText(typeof(RMReaderLCDMessage), "RMReaderLCDMessageSetObjectKeyToolTipText")]
        public virtual ObjectKey MessageSetObjectKey
        {
            get
            {
                // Both 0 and Int32.MinValue mean no set is linked, yet a key is still returned,
                // built with ID 0, so callers never get null. Example: ID 42 gives a key for set
                // 42, while an unset ID gives a key with 0.
                if ((MessageSetObjectID != 0) && (MessageSetObjectID != int.MinValue))
                {
                    return new ObjectKey(typeof(RMReaderLCDMessageSet), MessageSetObjectID);
                }
                return new ObjectKey(typeof(RMReaderLCDMessageSet), 0);
            }
            set
            {
                // A key whose Values array is null clears the link to 0; otherwise only the first
                // value is used, and it must unbox as int or the cast throws.
                if (value.Values == null)
                    MessageSetObjectID = 0;
                else
                    MessageSetObjectID = (int)value.Values[0];
            }
        }

        #region Helper Functions
        /// <summary>
        /// Translate the UI controller type protocol index lookup table to use the protocol index of the controller the UI represent.
        /// This means taking the Rosslare protocol out of the equation for all controller that doesn't use
        /// the Rosslare protocol. This is intented to be used by the Driver before writing out the
        /// new reader configuration to the gateway/controller.
        /// </summary>
        /// <param name="controllerType">Controller class type</param>
        /// <returns>Rosslare protocol corrected protocol index</returns>
        public int ProtocolIndexUsedByDriver(Type controllerType)
        {
            // Type equality is exact, so a subclass of iStarController takes the other branch, and
            // a null controllerType throws. Example: with ProtocolIndex 3, an iStarController gets
            // 3 and any other controller type gets 2.
            if (controllerType.Equals(typeof(LanneDex.NextGen.Common.SecurityObjects.iStarController)))
            {
                return ProtocolIndex;
            }
            else
            {
                return ProtocolIndex-1;
            }
        }
        #endregion
        /// <summary>
        /// Convenience method
        /// </summary>
        /// <returns>Message default name</returns>
        public override string ToString()
        {
            // Never yields null, because the Name getter maps an unset value to an empty string.
            return this.Name;
        }

        /// <summary>
        /// Copy from the current object into the supplied (newObject) object all name values.
        /// </summary>
        /// <param name="newObject">Other object where we will copy names to</param>
        public override void CopyTo(IDataServiceObject newObject)
        {
            // The as cast leaves newMsg null for any object that does not implement
            // IRMReaderLCDMessage; nothing is then copied and no error is raised.
            IRMReaderLCDMessage newMsg = newObject as IRMReaderLCDMessage;
            if (newMsg != null)
            {
                // Only message content is copied. ObjectID, GUID, Template, the last-modified
                // fields and the message set link keep whatever values the target already has.
                newMsg.Name = Name;
                newMsg.ControllerUse = ControllerUse;
                newMsg.MessageTextValue = MessageTextValue;
                newMsg.ProtocolIndex = ProtocolIndex;
                newMsg.LEDColor1 = LEDColor1;
                newMsg.LEDColor2 = LEDColor2;
                newMsg.LEDColor3 = LEDColor3;
                newMsg.BeepPattern = BeepPattern;
                newMsg.LEDPattern = LEDPattern;
                newMsg.IsChangeable = IsChangeable;
            }
        }

        // When the message belongs to an aggregate, its set ID is overwritten with the first value
        // of the aggregate's key, so the stored link follows the owning set whatever was assigned
        // before. A message with no aggregate keeps its current ID.
        protected override void Validate()
        {
            if (Aggregate != null)
            {
                // The cast throws if that first key value is not an int.
                MessageSetObjectID = (int)(Aggregate.ObjectKey).Values[0];
            }
        }

        #region Audit
        // Starts from the base audit record and, when the message sits in a message set, moves
        // this message into the secondary object slots and fills the primary slots with the set. A
        // null result from the base is passed straight back.
        protected override object[] ObjectAuditInfo(string messageType, PropertyChangedEventArgs[] args, System.Collections.Hashtable noAuditDetailList, System.Collections.Hashtable auditProperties, bool enableFieldAudit, bool enableNoDetailAudit, object reserved)
        {
            object[] fields = base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties, enableFieldAudit, enableNoDetailAudit, false); // No need to warn, and make an extra database call to do so the parent RMReaderLCDMessageSet has already done it
            if (fields == null)
            {
                return null;
            }

            try
            {
                // With no owning set there is nothing to re-target, so the base record is returned
                // unchanged.
                if (Aggregate == null)
                {
                    return fields;
                }

                // The set's name is read before any field is moved; if this lookup raises
                // DataServiceException, the catch below rebuilds an unmodified base record.
                string MessageSetName = (string)Aggregate.Property["Name"];
                // Indexes 11 to 13 hold an object's class name, guid and name, as the assignments
                // further down show; they are copied to 14 to 16 before being overwritten.
                fields[14] = fields[11]; // Primary Object (The Customized Messages being viewed) -> Secondary Object (The Message Set containing this messeage)
                fields[15] = fields[12]; 
                fields[16] = fields[13];

                // This must run before index 19 is overwritten with the set's partition below, or
                // this message's partition value would be lost.
                fields[20] = fields[19]; // Put the Secondary object's raw partition value into its proper place.

                // If the set has no key, indexes 11 and 12 keep this message's values, while 13
                // still receives the set's name.
                if (Aggregate.ObjectKey != null)
                {
                    fields[11] = Aggregate.ObjectKey.ClassType.FullName;
                    fields[12] = Aggregate.ObjectKey.Guid;
                }
                fields[13] = MessageSetName;

                // When the set has no PartitionID property, index 19 keeps this message's
                // partition value, which now also sits in 20.
                if (Aggregate.Property.Contains("PartitionID"))
                {
                    int msgSetPartitionID = (int) Aggregate.Property["PartitionID"];
                    fields[19] = msgSetPartitionID;
                }

                // Index 5 receives the journal format id built from the message type and the fixed
                // code passed here, replacing the base value.
                fields[5] = JournalFormatObjects.FormatId(messageType, 1000101);
                fields[9] = Guid.Empty;
            }
            catch (DataServiceException) //Deeper protection against linked property failures
            {
                // The whole base record is rebuilt, this time passing the caller's reserved
                // argument through, so the audit still goes ahead without the set re-targeting.
                return base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties, enableFieldAudit, enableNoDetailAudit, reserved);
            }
            catch (System.Xml.XmlException)
            {
                // XML, invalid-operation, argument and null-reference failures during re-targeting
                // drop the audit record entirely by returning null.
                return null;
            }
            catch (InvalidOperationException)
            {
                return null;
            }
            catch (ArgumentException)
            {
                return null;
            }
            catch (NullReferenceException)
            {
                return null;
            }
            return fields;
        }
        #endregion

        #region PersistentProperties
        // Primary key generated by the store; there is no setter, and an unset value reads as
        // Int32.MinValue.
        [PersistentProperty("ObjectID", DbType.Int32, PrimaryKey = true, AutoGenerated = true, IsIndex = true)]
        [ControlIntegerRangeValidation()]
        [ToolTipText(typeof(RMReaderLCDMessage), "RMReaderLCDMessageObjectIDToolTipText")]
        public virtual int ObjectID
        {
            get
            {
                object obj = this["ObjectID"];
                return obj == null ? Int32.MinValue : (int)obj;
            }
        }

        /// <summary>
        /// Name of the message within the message
        /// </summary>
        [PersistentProperty("Name", DbType.String, Nullable = false, Size = 100, IsIndex = false)]
        [UserSelectable(UserSelectableParams.LookUpContent | UserSelectableParams.AdvancedSettings)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = true)]
        [ToolTipText(typeof(RMReaderLCDMessage), "RMReaderLCDMessageNameToolTipText")]
        public virtual string Name
        {
            get
            {
                object obj = this["Name"];
                // The column is limited to 100 characters and is not nullable, per its attribute;
                // an unset value reads as an empty string.
                return obj == null ? "" : (string)obj;
            }
            set
            {
                this["Name"] = value;
            }
        }

        [Configurable(ConfigurableParams.UsrAdd | ConfigurableParams.UsrEdit | ConfigurableParams.AdmAdd | ConfigurableParams.AdmEdit)]
        [PersistentProperty("LastModifiedTime", DbType.DateTime, Nullable = true, IsIndex = false, DateTimeKind = DateTimeKind.Utc)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.ClientTimeStamp)]
        [ToolTipText(typeof(RMReaderLCDMessage), "RMReaderLCDMessageLastModifiedTimeToolTipText")]
        public virtual DateTime LastModifiedTime
        {
            get
            {
                object obj = this["LastModifiedTime"];
                // An unset value reads as PlatformValues.MinDate, not as null or
                // DateTime.MinValue.
                return obj == null ? PlatformValues.MinDate : (DateTime)obj;
            }
            set
            {
                // Converted to UTC before storing, to match the attribute's DateTimeKind.Utc. A
                // Local or Unspecified value is shifted by the machine's offset, while a Utc value
                // is unchanged. Example: 10:00 local at UTC+2 is stored as 08:00 UTC.
                value = value.ToUniversalTime();
                this["LastModifiedTime"] = value;
            }
        }

        [Configurable(ConfigurableParams.UsrAdd | ConfigurableParams.UsrEdit | ConfigurableParams.AdmAdd | ConfigurableParams.AdmEdit)]
        [PersistentProperty("LastModifiedByID", DbType.Int32, Nullable = true, IsIndex = false)]
        [ControlIntegerRangeValidation()]
        [NoAuditDetail(NoAuditDetailAttributeOptions.ClientTimeStamp)]
        [ToolTipText(typeof(RMReaderLCDMessage), "RMReaderLCDMessageLastModifiedByIDToolTipText")]
        public virtual int LastModifiedByID
        {
            get
            {
                object obj = this["LastModifiedByID"];
                // An unset value reads as Int32.MinValue, like the other integer properties.
                return obj == null ? Int32.MinValue : (int)obj;
            }
            set
            {
                this["LastModifiedByID"] = value;
            }
        }

        /// <summary>
        /// Indicate of this object is a system default template object.
        /// </summary>
        [PersistentProperty("Template", DbType.Boolean, Nullable = true, IsIndex = false)]
        [UserSelectable(UserSelectableParams.LookUpContent | UserSelectableParams.AdvancedSettings)]
        [ToolTipText(typeof(RMReaderLCDMessage), "RMReaderLCDMessageTemplateToolTipText")]
        public virtual bool Template
        {
            get
            {
                object obj = this["Template"];
                // An unset value reads as false.
                return obj == null ? false : (bool)obj;
            }
            set
            {
                this["Template"] = value;
            }
        }

        [PersistentProperty("GUID", DbType.Guid, AutoGenerated = true, IsIndex = true)]
        [ToolTipText(typeof(RMReaderLCDMessage), "RMReaderLCDMessageGUIDToolTipText")]
        public virtual Guid GUID
        {
            get
            {
                object obj = this["GUID"];
                return obj == null ? new Guid("00000000000000000000000000000000") : (Guid)obj;
            }
            set
            {
                this["GUID"] = value;
            }
        }

        /// <summary>
        /// Type of encured to apply this setting to (iStar, APC).
        /// </summary>
        [PersistentProperty("ControllerUse", DbType.Int32, Nullable = false, IsIndex = false)]
        [ControlIntegerRangeValidation()]
        [NoAuditDetail(NoAuditDetailAttributeOptions.ClientTimeStamp)]
        [ToolTipText(typeof(RMReaderLCDMessage), "RMReaderLCDMessageControllerUseToolTipText")]
        public virtual int ControllerUse
        {
            get
            {
                object obj = this["ControllerUse"];
                // Stored as a plain int rather than an eControllerUse; an unset value reads as
                // Int32.MinValue.
                return obj == null ? Int32.MinValue : (int)obj;
            }
            set
            {
                this["ControllerUse"] = value;
            }
        }

        [PersistentProperty("MessageTextValue", DbType.String, Size = 20, Nullable = true, IsIndex = false)]
        [UserSelectable(UserSelectableParams.LookUpContent | UserSelectableParams.AdvancedSettings)]
        [Configurable(ConfigurableParams.UsrAdd | ConfigurableParams.UsrEdit | ConfigurableParams.AdmAdd | ConfigurableParams.AdmEdit | ConfigurableParams.AdmCopy)]
        [ToolTipText(typeof(RMReaderLCDMessage), "RMReaderLCDMessageMessageTextValueToolTipText")]
        public virtual string MessageTextValue
        {
            get
            {
                object obj = this["MessageTextValue"];
                // The column holds up to 20 characters, per its attribute; an unset value reads as
                // an empty string.
                return obj == null ? "" : (string)obj;
            }
            set
            {
                this["MessageTextValue"] = value;
            }
        }

        [PersistentProperty("ProtocolIndex", DbType.Int32, Nullable = false, IsIndex=false)]
        [ControlIntegerRangeValidation()]
        [ToolTipText(typeof(RMReaderLCDMessage), "RMReaderLCDMessageProtocolIndexToolTipText")]
        public virtual int ProtocolIndex
        {
            get
            {
                object obj = this["ProtocolIndex"];
                // ProtocolIndexUsedByDriver derives the controller-specific index from this value.
                // An unset value reads as Int32.MinValue, and subtracting 1 from that under C#'s
                // default unchecked arithmetic wraps to Int32.MaxValue.
                return obj == null ? Int32.MinValue : (int)obj;
            }
            set
            {
                this["ProtocolIndex"] = value;
            }
        }

        [PersistentProperty("LEDColor1", DbType.Int32, Nullable= true, IsIndex = false, DefaultValue=null )]
        [UserSelectable(UserSelectableParams.LookUpContent | UserSelectableParams.AdvancedSettings)]              
        [Configurable(ConfigurableParams.UsrAdd | ConfigurableParams.UsrEdit | ConfigurableParams.UsrRem | ConfigurableParams.UsrSrc | ConfigurableParams.AdmAdd | ConfigurableParams.AdmEdit | ConfigurableParams.AdmRem | ConfigurableParams.AdmSrc)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]
        [ToolTipText(typeof(RMReaderLCDMessage), "RMReaderLCDMessageLEDColor1ToolTipText")]
        public virtual LEDColor LEDColor1
        {
            get
            {
                object obj = this["LEDColor1"];
                // An unset value reads as the enum's zero value; the setter stores the colour as
                // an int, and the getter casts the boxed value back to LEDColor.
                return obj == null ? 0 : (LEDColor)obj;
            }
            set
            {
                this["LEDColor1"] = (int)value;
            }
        }

        [PersistentProperty("LEDColor2", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = null)]
        [UserSelectable(UserSelectableParams.LookUpContent | UserSelectableParams.AdvancedSettings)]
        [Configurable(ConfigurableParams.UsrAdd | ConfigurableParams.UsrEdit | ConfigurableParams.UsrRem | ConfigurableParams.UsrSrc | ConfigurableParams.AdmAdd | ConfigurableParams.AdmEdit | ConfigurableParams.AdmRem | ConfigurableParams.AdmSrc)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]
        [ToolTipText(typeof(RMReaderLCDMessage), "RMReaderLCDMessageLEDColor2ToolTipText")]
        public virtual LEDColor LEDColor2
        {
            get
            {
                object obj = this["LEDColor2"];
                // Same storage and fallback as LEDColor1.
                return obj == null ? 0 : (LEDColor)obj;
            }
            set
            {
                this["LEDColor2"] = (int)value;
            }
        }

        public virtual LEDColor LEDColor3
        {
            get
            {
                object obj = this["LEDColor3"];
                // Read and written under the key LEDColor3, in the same way as the other two
                // colours.
                return obj == null ? 0 : (LEDColor)obj;
            }
            set
            {
                this["LEDColor3"] = (int)value;
            }
        }

        [PersistentProperty("LEDPattern", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = null)]
        [UserSelectable(UserSelectableParams.LookUpContent | UserSelectableParams.AdvancedSettings)]
        [Configurable(ConfigurableParams.UsrAdd | ConfigurableParams.UsrEdit | ConfigurableParams.UsrRem | ConfigurableParams.UsrSrc | ConfigurableParams.AdmAdd | ConfigurableParams.AdmEdit | ConfigurableParams.AdmRem | ConfigurableParams.AdmSrc)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]
        [ToolTipText(typeof(RMReaderLCDMessage), "RMReaderLCDMessageLEDPatternToolTipText")]
        public virtual TimingPattern LEDPattern
        {
            get
            {
                object obj = this["LEDPattern"];
                // An unset value reads as the zero TimingPattern; the setter stores the value
                // itself, unlike the LED colour setters, which store an int.
                return obj == null ? 0 : (TimingPattern)obj;
            }
            set
            {
                this["LEDPattern"] = value;
            }
        }

        [PersistentProperty("BeepPattern", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue =null)]
        [UserSelectable(UserSelectableParams.LookUpContent | UserSelectableParams.AdvancedSettings)]
        [Configurable(ConfigurableParams.UsrAdd | ConfigurableParams.UsrEdit | ConfigurableParams.UsrRem | ConfigurableParams.UsrSrc | ConfigurableParams.AdmAdd | ConfigurableParams.AdmEdit | ConfigurableParams.AdmRem | ConfigurableParams.AdmSrc)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]
        [ToolTipText(typeof(RMReaderLCDMessage), "RMReaderLCDMessageBeepPatternToolTipText")]
        public virtual TimingPattern BeepPattern
        {
            get
            {
                object obj = this["BeepPattern"];
                // Same storage and fallback as LEDPattern.
                return obj == null ? 0 : (TimingPattern)obj;
            }
            set
            {
                this["BeepPattern"] = value;
            }
        }

        [PersistentProperty("IsChangable", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue=false)]
        [UserSelectable(UserSelectableParams.AdvancedSettings)]
        [Configurable(ConfigurableParams.UsrAdd | ConfigurableParams.UsrEdit | ConfigurableParams.UsrRem | ConfigurableParams.UsrSrc | ConfigurableParams.AdmAdd | ConfigurableParams.AdmEdit | ConfigurableParams.AdmRem | ConfigurableParams.AdmSrc)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        [ToolTipText(typeof(RMReaderLCDMessage), "RMReaderLCDMessageIsChangeableToolTipText")]
        public virtual bool IsChangeable
        {
            get
            {
                object obj = this["IsChangeable"];
                // Read and written under the key IsChangeable; an unset value reads as false.
                return obj == null ? false : (bool)obj;
            }
            set
            {
                this["IsChangeable"] = value;
            }
        }
        #endregion
    }
}
