/*
 * A persisted door unlock sequence with a side, a level and wait, unlock and shunt timers, where
 * the timers are stored as tick counts. Initialize gives a new object its default timers. Validate
 * then takes the door ID from the aggregate on creation, checks the side, the timer ranges and the
 * level, and ends with the local-only check. ObjectAuditInfo rewrites the base audit row so the
 * entry names the owning aggregate and records this sequence's side and level. Each property reads
 * and writes through the base indexer, and a missing value maps to a fixed fallback.
 */
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer.Import;
using LanneDex.CrossFire.Common.LogMessageFormats;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.SecurityObjects.Properties;
using System;
using System.Data;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Xml;

namespace LanneDex.NextGen.Common.SecurityObjects
{
    [PersistentClass("UnlockSequence", false)]
    [ClassDescription(typeof(UnlockSequence), "UnlockSequenceDescription")]
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjects")]
    [Guid("63eb5e1d-fbab-4c73-a294-9ce669f67120")]
    public class UnlockSequence : DataServiceObject, LanneDex.NextGen.Common.SecurityObjectDefinitions.IUnlockSequence
    {
        /// <summary>
        /// Shared by every instance; it gates the verbose entry traces in Initialize and Validate
        /// and the error traces written before each validation exception.
        /// </summary>
        private static TraceSwitch _traceSwitch = new TraceSwitch("UnlockSequence", "UnlockSequence Trace Switch");
        //Default values
        private const int DEFAULT_WAIT_TIME_ISC = 0;    // 0 SECONDS 
        /// <summary>
        /// These defaults apply only to new objects in Initialize, and each lies inside the 0 to
        /// 23:59:59 range that Validate enforces.
        /// </summary>
        private const int DEFAULT_UNLOCK_TIME_ISC = 5;  // 5 SECONDS 
        private const int DEFAULT_SHUNT_TIME_ISC = 8;   // 8 SECONDS 

        #region Private Variables
        /// <summary>
        /// Both limits are reassigned at the start of every Validate call and read nowhere else, so
        /// they hold no value before the first validation.
        /// </summary>
        private TimeSpan _maxTimerValue;
        private TimeSpan _minTimerValue;
        #endregion

        /// <summary>
        /// Only objects whose State is New get the default timers; loaded objects keep their stored
        /// values. The loadContainer flag is not used here.
        /// </summary>
        protected override void Initialize(bool loadContainer)
        {
            // A new object may not have a key yet, so the trace logs 0 in that case instead of
            // reading Values[0].
            Utilities.XFFormattedTrace(_traceSwitch, TraceLevel.Verbose, "In UnlockSequence Initialize. ID: {0}", ObjectKey == null ? 0 : ObjectKey.Values[0]);
            if (State == ObjectState.New)
            {
                this.WaitTime = new TimeSpan(0, 0, DEFAULT_WAIT_TIME_ISC);
                this.UnlockTime = new TimeSpan(0, 0, DEFAULT_UNLOCK_TIME_ISC);
                this.ShuntTime = new TimeSpan(0, 0, DEFAULT_SHUNT_TIME_ISC);
            }
        }

        protected override void Validate()
        {
            Utilities.XFFormattedTrace(_traceSwitch, TraceLevel.Verbose, "In UnlockSequence Validate. ID: {0}", ObjectKey == null ? 0 : ObjectKey.Values[0]);
            // The upper bound is 23:59:59, one second short of a full day. The checks below are
            // strict comparisons, so exactly 23:59:59 passes and 24:00:00 fails.
            _maxTimerValue = new TimeSpan(23, 59, 59);  //1 day
            _minTimerValue = new TimeSpan(0);

            // The door ID is only filled in on creation; an existing object keeps the DoorID it
            // was loaded with.
            if (State == ObjectState.New)
            {
                // Aggregate, if set, is used to get the Door ID
                if (Aggregate != null)
                {
                    // The first key value of the aggregate is unboxed to int, so that key value
                    // must be a boxed int or the cast throws.
                    this.DoorID = (int)(this.Aggregate.ObjectKey).Values[0];
                }
                else
                {
                    Utilities.XFTrace(_traceSwitch, TraceLevel.Error, "UnlockSequence Aggregate is null");
                    // A new sequence cannot be saved without an aggregate, because it would have
                    // no door ID.
                    throw new DataServiceException("UnlockSequence Aggregate is null");
                }
            }

            // An unset Side reads as 0, so it fails here unless 0 is Entrance or Exit.
            if (Side != NextGen.Common.SecurityObjectDefinitions.DoorSideValue.Entrance && Side != NextGen.Common.SecurityObjectDefinitions.DoorSideValue.Exit)
            {
                Utilities.XFTrace(_traceSwitch, TraceLevel.Error, "Bad Door Side Value for UnlockSequence.");
                DataServiceException ex = new DataServiceException("BadDoorSideValue", ClassType);
                ex.ReasonCode = DataServiceLayerExceptionCode.ValidationFailed;
                throw ex;
            }
            // Any one timer outside the range rejects the object. For example, a ShuntTime of 25
            // hours fails the upper check, and a negative WaitTime such as -1 second fails the
            // lower check.
            if (this.ShuntTime > this._maxTimerValue || this.UnlockTime > this._maxTimerValue || this.WaitTime > this._maxTimerValue || this.ShuntTime < this._minTimerValue || this.UnlockTime < this._minTimerValue || this.WaitTime < this._minTimerValue)
            {
                Utilities.XFTrace(_traceSwitch, TraceLevel.Error, "Bad Timer Value for UnlockSequence.");
                DataServiceException dse = new DataServiceException("BadISCDoorTimerValue", ClassType);
                dse.ReasonCode = DataServiceLayerExceptionCode.ValidationFailed;
                throw dse;
            }
            // An unset Level reads as int.MinValue from its getter, so it is rejected here along
            // with any value other than 1 or 2.
            if (Level != 1 && Level != 2)
            {
                Utilities.XFTrace(_traceSwitch, TraceLevel.Error, "Bad Level Value for UnlockSequence.");
                DataServiceException ex = new DataServiceException("BadUnlockSequenceLevel", ClassType);
                ex.ReasonCode = DataServiceLayerExceptionCode.ValidationFailed;
                throw ex;
            }
            // Runs only after all of this class's own checks have passed.
            AppServerValidationHelper.ValidateLocalOnlyObject(this);
        }

        /// <summary>
        /// Override the ObjectAuditInfo method.
        /// </summary>
        protected override object[] ObjectAuditInfo(string messageType, PropertyChangedEventArgs[] args, System.Collections.Hashtable noAuditDetailList, System.Collections.Hashtable auditProperties, bool enableFieldAudit, bool enableNoDetailAudit, object reserved)
        {
            // The first base call always passes false for reserved. Only the DataServiceException
            // fallback below passes the caller's reserved value.
            object[] auditInfo = base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties, enableFieldAudit, enableNoDetailAudit, false);


            // A null result means the base produced no audit row, so none is built here either.
            if (auditInfo == null)
            {
                return null;
            }
            // If a DataServiceException is thrown inside this block, the caller gets the plain
            // base audit row instead. An XmlException, InvalidOperationException or
            // ArgumentException suppresses the entry by returning null.
            try
            {
                // These defaults mean that, without an aggregate, the check below returns the base
                // row unchanged.
                string auditName = ""; ObjectKey auditObjectKey = null; int auditPartitionID = 0;
                if (Aggregate != null)
                {
                    auditName = (string)Aggregate.Property["Name"];
                    auditObjectKey = Aggregate.ObjectKey;
                    if (Aggregate.Property.Contains("PartitionID"))
                    {
                        // The partition is read only when the aggregate defines one; otherwise it
                        // stays 0 and slot 19 is left alone.
                        auditPartitionID = (int)Aggregate.Property["PartitionID"];
                    }
                }

                // The row is re-attributed only when both a key and a non-empty name came from the
                // aggregate.
                if (auditObjectKey == null || auditName.Length == 0)
                {
                    return auditInfo;
                }

                // The detail text combines the enum name of Side, the localized Level label and
                // the number, for example "Exit, <Level label> 1".
                auditInfo[16] = string.Format("{0}, {1} {2}", Side, Properties.Resources.Level, Level);
                // These copies must happen before slots 11, 12 and 19 are overwritten below. They
                // keep this object's own values in slots 14, 15 and 20; reordering the steps would
                // lose them.
                auditInfo[14] = auditInfo[11];
                auditInfo[15] = auditInfo[12];
                auditInfo[20] = auditInfo[19];
                auditInfo[11] = auditObjectKey.ClassType.FullName;
                auditInfo[12] = auditObjectKey.Guid;
                auditInfo[13] = auditName;
                // A partition of 0 or less leaves slot 19 holding its earlier value, which is also
                // the value already copied into slot 20.
                if (auditPartitionID > 0)
                {
                    auditInfo[19] = auditPartitionID;
                }
                // The message ID comes from the message type together with the fixed code 1000101.
                auditInfo[5] = JournalFormatObjects.FormatId(messageType, 1000101);
                auditInfo[9] = Guid.Empty;
            }
            catch (DataServiceException) { return base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties, enableFieldAudit, enableNoDetailAudit, reserved); }
            catch (XmlException) { return null; }
            catch (InvalidOperationException) { return null; }
            catch (ArgumentException) { return null; }

            // This is reached only after the row was rewritten with the aggregate's details.
            return auditInfo;
        }

        /// <summary>
        /// newObject must implement IUnlockSequence; otherwise the as-cast gives null and the first
        /// assignment throws. Only the level, the timers and the side are copied, so DoorID, GUID,
        /// PartitionID and the other fields are not carried over.
        /// </summary>
        public override void CopyTo(IDataServiceObject newObject)
        {
            NextGen.Common.SecurityObjectDefinitions.IUnlockSequence newUnlockSequence = newObject as NextGen.Common.SecurityObjectDefinitions.IUnlockSequence;
            newUnlockSequence.Level = Level;
            newUnlockSequence.ShuntTime = ShuntTime;
            newUnlockSequence.Side = Side;
            newUnlockSequence.UnlockTime = UnlockTime;
            newUnlockSequence.WaitTime = WaitTime;
        }

        #region Constructors

        public UnlockSequence()
            : base()
        {
        }

        #endregion

        #region Public Properties
        /// <summary>
        /// The ID is generated on persistence and has no setter. It reads as int.MinValue until a
        /// value is present.
        /// </summary>
        [PersistentProperty("ObjectID", DbType.Int32, PrimaryKey = true, AutoGenerated = true, IsIndex = true)]
        [ToolTipText(typeof(UnlockSequence), "UnlockSequenceObjectIDToolTipText")]
        [ControlIntegerRangeValidation(int.MinValue, int.MaxValue)]
        public virtual int ObjectID
        {
            get
            {
                object val = this["ObjectID"];
                // int.MinValue is the fallback for every missing int property in this class, which
                // keeps it outside the 1-based ranges declared on those properties.
                return ((val == null) ? int.MinValue : (int)val);
            }
        }

        [PersistentProperty("Protected", DbType.Boolean, Nullable = false, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(UnlockSequence), "UnlockSequenceProtectedToolTipText")]
        public virtual bool Protected
        {
            get
            {
                object val = this["Protected"];
                // A missing value reads as false, matching the column's declared default.
                return ((val == null) ? false : (bool)val);
            }
            set
            {
                this["Protected"] = value;
            }
        }

        [PersistentProperty("LastModifiedTime", DbType.DateTime, Nullable = true, IsIndex = false, DateTimeKind = DateTimeKind.Utc)]
        [ToolTipText(typeof(UnlockSequence), "UnlockSequenceLastModifiedTimeToolTipText")]
        [Configurable(ConfigurableParams.ExcludeFromConfigurationTool)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.DontAuditAdd | NoAuditDetailAttributeOptions.DontAuditRemove)]
        [DynamicView(typeof(UnlockSequence), DynamicViewColumnType.Generic, DateTimeKind = System.DateTimeKind.Local)]
        public virtual DateTime LastModifiedTime
        {
            get
            {
                object val = this["LastModifiedTime"];
                // A missing timestamp reads as the platform minimum date rather than
                // DateTime.MinValue.
                return ((val == null) ? PlatformValues.MinDate : (DateTime)val);
            }
            set
            {
                // The value is stored in UTC, as the column declares. ToUniversalTime treats an
                // Unspecified kind as local time, so such input is shifted by the local offset.
                value = value.ToUniversalTime();
                this["LastModifiedTime"] = value;
            }
        }

        [PersistentProperty("LastModifiedByID", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 1)]
        [ToolTipText(typeof(UnlockSequence), "UnlockSequenceLastModifiedByIDToolTipText")]
        [Configurable(ConfigurableParams.ExcludeFromConfigurationTool)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.DontAuditAdd | NoAuditDetailAttributeOptions.DontAuditRemove)]
        [ControlIntegerRangeValidation(1, int.MaxValue)]
        public virtual int LastModifiedByID
        {
            get
            {
                object val = this["LastModifiedByID"];
                // Reads as int.MinValue when unset, even though the column declares a default of
                // 1.
                return ((val == null) ? int.MinValue : (int)val);
            }
            set
            {
                this["LastModifiedByID"] = value;
            }
        }

        [PersistentProperty("PartitionID", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 1)]
        [ToolTipText(typeof(UnlockSequence), "UnlockSequencePartitionIDToolTipText")]
        [Configurable(ConfigurableParams.ExcludeFromConfigurationTool)]
        [ControlIntegerRangeValidation(1, int.MaxValue)]
        public virtual int PartitionID
        {
            get
            {
                object val = this["PartitionID"];
                // The value is also read, through the aggregate's own Property bag, when
                // ObjectAuditInfo fills the partition slot.
                return ((val == null) ? int.MinValue : (int)val);
            }
            set
            {
                this["PartitionID"] = value;
            }
        }

        [PersistentProperty("Template", DbType.Boolean, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(UnlockSequence), "UnlockSequenceTemplateToolTipText")]
        public virtual bool Template
        {
            get
            {
                object val = this["Template"];
                // The column is nullable, but a null value reads as false, so unset and false look
                // the same to callers.
                return ((val == null) ? false : (bool)val);
            }
            set
            {
                this["Template"] = value;
            }
        }

        /// <summary>
        /// Stored as an Int64 tick count. The 0 second default is 0 ticks, and the 5 second unlock
        /// default is 50,000,000 ticks.
        /// </summary>
        [PersistentProperty("WaitTime", DbType.Int64, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(UnlockSequence), "UnlockSequenceWaitTimeToolTipText")]
        public virtual TimeSpan WaitTime
        {
            get
            {
                object val = this["WaitTime"];
                // A missing value reads as zero length, which passes Validate's range check.
                return ((val == null) ? new TimeSpan(0, 0, 0) : new TimeSpan((long)val));
            }
            set
            {
                this["WaitTime"] = value.Ticks;
            }
        }

        [PersistentProperty("UnlockTime", DbType.Int64, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(UnlockSequence), "UnlockSequenceUnlockTimeToolTipText")]
        public virtual TimeSpan UnlockTime
        {
            get
            {
                object val = this["UnlockTime"];
                // Like the other timers, the getter rebuilds the TimeSpan from the stored tick
                // count, so set and get round-trip exactly.
                return ((val == null) ? new TimeSpan(0, 0, 0) : new TimeSpan((long)val));
            }
            set
            {
                this["UnlockTime"] = value.Ticks;
            }
        }

        [PersistentProperty("ShuntTime", DbType.Int64, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(UnlockSequence), "UnlockSequenceShuntTimeToolTipText")]
        public virtual TimeSpan ShuntTime
        {
            get
            {
                object val = this["ShuntTime"];
                // A null shunt value also reads as zero. Only non-null stored values are checked
                // against the range in Validate.
                return ((val == null) ? new TimeSpan(0, 0, 0) : new TimeSpan((long)val));
            }
            set
            {
                this["ShuntTime"] = value.Ticks;
            }
        }

        [PersistentProperty("Level_", DbType.Int32, Nullable = false, IsIndex = false)]
        [ToolTipText(typeof(UnlockSequence), "UnlockSequenceLevelToolTipText")]
        [ControlIntegerRangeValidation(Int16.MinValue, Int16.MaxValue)]
        public virtual int Level
        {
            get
            {
                object val = this["Level"];
                // Validate accepts only 1 and 2, which is narrower than the Int16 range declared
                // on the property.
                return ((val == null) ? int.MinValue : (int)val);
            }
            set
            {
                // The value is stored as given; out-of-range levels are only caught when Validate
                // runs.
                this["Level"] = value;
            }
        }

        [PersistentProperty("DoorID", DbType.Int32, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(UnlockSequence), "UnlockSequenceDoorIDToolTipText")]
        [Configurable(ConfigurableParams.ExcludeFromConfigurationTool)]
        [ControlIntegerRangeValidation(1, int.MaxValue)]
        public virtual int DoorID
        {
            get
            {
                object val = this["DoorID"];
                // Filled in by Validate from the aggregate key on creation. It is not copied by
                // CopyTo.
                return ((val == null) ? int.MinValue : (int)val);
            }
            set
            {
                this["DoorID"] = value;
            }
        }

        [PersistentProperty("Side", DbType.Int32, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(UnlockSequence), "UnlockSequenceSideToolTipText")]
        public virtual NextGen.Common.SecurityObjectDefinitions.DoorSideValue Side
        {
            get
            {
                object val = this["Side"];
                // A null value reads as enum value 0. The stored int is cast straight to the enum,
                // so undefined numbers pass through to Validate, which rejects them.
                return ((val == null) ? 0 : (NextGen.Common.SecurityObjectDefinitions.DoorSideValue)val);
            }
            set
            {
                // The enum is stored as its underlying int, to match the Int32 column.
                this["Side"] = (int)value;
            }
        }

        /// <summary>
        /// The GUID is generated on persistence, but the setter lets callers assign one explicitly.
        /// </summary>
        [PersistentProperty("GUID", DbType.Guid, AutoGenerated = true, IsIndex = true)]
        [ToolTipText(typeof(UnlockSequence), "UnlockSequenceGUIDToolTipText")]
        public virtual Guid GUID
        {
            get
            {
                object val = this["GUID"];
                return ((val == null) ? new Guid("00000000000000000000000000000000") : (Guid)val);
            }
            set
            {
                this["GUID"] = value;
            }
        }

        #endregion
    }
}
