/*
 * Defines a door type whose settings are persisted through the base class's string-keyed indexer:
 * each boolean reads as false when no value is stored, and each integer reads as int.MinValue.
 * Wrapper properties present the two relay IDs as ObjectKey values for selection controls, and two
 * of the second counts as times of day. Initialize gives a new door zeroed links, or for an
 * existing door loads its action items and door action items into the shared Container. Validate
 * runs every check for a new door, but for a modified door only the checks whose property appears
 * in ChangedPropertyDictionary, passing each one the old value. The reader and relay checks
 * release the previous object, claim the new one and place both in the Container, so they are
 * saved together with the door.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.Runtime.InteropServices;
using System.Collections;
using System.Windows.Forms;
using System.Globalization;

using SecurityDataDefinition = LanneDex.NextGen.Common.SecurityObjectDefinitions;

using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.LogMessageFormats;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.CrossFire.Common.Misc;

namespace LanneDex.NextGen.Common.SecurityObjects
{
    /// <summary>
    /// The two LookUpID attributes pair each relay key property with its integer ID property and
    /// with the ObjectID and Name columns of Output.
    /// </summary>
    [Guid("f6041d5b-6537-430b-b7aa-e090e45fe97d")]
    [ClassDescription(typeof(CC8xDoor), "CC8xDoorDescription")]
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjects")]
    [UserSelectable(UserSelectableParams.ListGrid)]
    [LookUpID(typeof(Output), "SecondaryRelayObjectKey", "SecondaryRelayID", "ObjectID", "Name")]
    [LookUpID(typeof(Output), "ShuntExpirationRelayObjectKey", "ShuntExpirationRelayID", "ObjectID", "Name")]
    [CLSCompliant(false)]
    public class CC8xDoor : Door, ICC8xDoor
    {
        #region Constants

        /// <summary>
        /// These hold the exact persisted names of the two relay ID properties and are used as keys
        /// into ChangedPropertyDictionary in Validate, so they must match the names used by the
        /// indexer in SecondaryRelayID and ShuntExpirationRelayID.
        /// </summary>
        internal static string _shuntExpirationRelayIdProperty = "ShuntExpirationRelayID";
        internal static string _secondaryRelayIdProperty = "SecondaryRelayID";

        private const int MAX_SEQUENCE_COUNT = 2;

        #endregion

        #region Public Constructors

        /// <summary>
        /// Does no setup; the values for a new door are assigned in Initialize when the object is
        /// in the New state.
        /// </summary>
        public CC8xDoor()
        {
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Stored as a nullable boolean under its own name. ValidateUnlockDoorOnRTE and ValidateRTE
        /// clear it on a non-template door that has no RTE input.
        /// </summary>
        [PersistentProperty("UnlockDoorOnRTE", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(CC8xDoor), "CC8xDoorUnlockDoorOnRTEToolTipText")]
        [UserSelectable(UserSelectableParams.PropertyPage)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        public virtual bool UnlockDoorOnRTE
        {
            get
            {
                // The indexer gives null when the property has never been given a value, and the
                // check below turns that into false.
                object oValue = this["UnlockDoorOnRTE"];

                if (oValue == null)
                {
                    return false;
                }

                // Unboxing needs a stored bool; a value of any other boxed type throws
                // InvalidCastException.
                return (bool)oValue;
            }
            set { this["UnlockDoorOnRTE"] = value; }
        }

        /// <summary>
        /// Follows the same storage pattern as UnlockDoorOnRTE, and is cleared under the same
        /// condition by ValidateShuntDSMOnRTE and ValidateRTE.
        /// </summary>
        [PersistentProperty("ShuntDSMOnRTE", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(CC8xDoor), "CC8xDoorShuntDSMOnRTEToolTipText")]
        [UserSelectable(UserSelectableParams.PropertyPage)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        public virtual bool ShuntDSMOnRTE
        {
            get
            {
                object oValue = this["ShuntDSMOnRTE"];

                if (oValue == null)
                {
                    return false;
                }

                return (bool)oValue;
            }
            set { this["ShuntDSMOnRTE"] = value; }
        }


        /// <summary>
        /// ValidateContinuouslyActive clears this flag when neither an In reader nor an Out reader
        /// is assigned.
        /// </summary>
        [PersistentProperty("ContinuouslyActive", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(CC8xDoor), "CC8xDoorContinuouslyActiveToolTipText")]
        [UserSelectable(UserSelectableParams.PropertyPage)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        public virtual bool ContinuouslyActive
        {
            get
            {
                object oValue = this["ContinuouslyActive"];

                if (oValue == null)
                {
                    return false;
                }

                return (bool)oValue;
            }
            set { this["ContinuouslyActive"] = value; }
        }


        /// <summary>
        /// Unlike the flags above, this one has no UserSelectable attribute and no validator in
        /// this class.
        /// </summary>
        [PersistentProperty("ShuntCancelDisable", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(CC8xDoor), "CC8xDoorShuntCancelDisableToolTipText")]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        public virtual bool ShuntCancelDisable
        {
            get
            {
                object oValue = this["ShuntCancelDisable"];

                if (oValue == null)
                {
                    return false;
                }

                return (bool)oValue;
            }
            set { this["ShuntCancelDisable"] = value; }
        }

        /// <summary>
        /// Another nullable flag with no UserSelectable attribute; a missing value reads as false.
        /// </summary>
        [PersistentProperty("RelockExpiration", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(CC8xDoor), "CC8xDoorRelockExpirationToolTipText")]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        public virtual bool RelockExpiration
        {
            get
            {
                object oValue = this["RelockExpiration"];

                if (oValue == null)
                {
                    return false;
                }

                return (bool)oValue;
            }
            set { this["RelockExpiration"] = value; }
        }

        /// <summary>
        /// Same storage pattern; nothing in this class reads the flag apart from its own accessors.
        /// </summary>
        [PersistentProperty("AlwaysUseShuntExpire", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(CC8xDoor), "CC8xDoorAlwaysUseShuntExpireToolTipText")]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        public virtual bool AlwaysUseShuntExpire
        {
            get
            {
                object oValue = this["AlwaysUseShuntExpire"];

                if (oValue == null)
                {
                    return false;
                }

                return (bool)oValue;
            }
            set { this["AlwaysUseShuntExpire"] = value; }
        }

        /// <summary>
        /// Holds the ID of the Output claimed as this door's alternate unlock relay. The UI range
        /// starts at 1, but code elsewhere in this class writes 0 to mean that no relay is
        /// assigned.
        /// </summary>
        [PersistentProperty("SecondaryRelayID", DbType.Int32, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(CC8xDoor), "CC8xDoorSecondaryRelayIDToolTipText")]
        [Configurable(ConfigurableParams.Output)]
        [ControlIntegerRangeValidation(1, int.MaxValue)]
        public virtual int SecondaryRelayID
        {
            get
            {
                object oValue = this["SecondaryRelayID"];

                // A missing value reads as int.MinValue, never 0. Code that tests for "no output"
                // must use a check of the form ">= 1".
                if (oValue == null)
                {
                    return int.MinValue;
                }

                return (int)oValue;
            }
            set { this["SecondaryRelayID"] = value; }
        }

        /// <summary>
        /// Holds the ID of the Output used as this door's shunt expiration relay;
        /// ValidateShuntExpireRelay claims and releases outputs based on changes to this value.
        /// </summary>
        [PersistentProperty("ShuntExpirationRelayID", DbType.Int32, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(CC8xDoor), "CC8xDoorShuntExpirationRelayIDToolTipText")]
        [Configurable(ConfigurableParams.Output)]
        [ControlIntegerRangeValidation(1, int.MaxValue)]
        public virtual int ShuntExpirationRelayID
        {
            get
            {
                object oValue = this["ShuntExpirationRelayID"];

                if (oValue == null)
                {
                    // As with SecondaryRelayID, a missing value gives int.MinValue, which
                    // ShuntExpirationRelayObjectKey turns into a key with ID 0.
                    return int.MinValue;
                }

                return (int)oValue;
            }
            set { this["ShuntExpirationRelayID"] = value; }
        }

        /// <summary>
        /// The UI range of 0 to 999 matches ValidateDelayRelockTime. A null value reads as
        /// int.MinValue, which that validator rejects.
        /// </summary>
        [PersistentProperty("DelayRelockTime", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(CC8xDoor), "CC8xDoorDelayRelockTimeToolTipText")]
        [UserSelectable(UserSelectableParams.PropertyPage)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        [ControlIntegerRangeValidation(0, 999)]
        public virtual int DelayRelockTime
        {
            get
            {
                object oValue = this["DelayRelockTime"];

                if (oValue == null)
                {
                    // This is the sentinel for a missing value; with the range checks in the
                    // validators, any null time field fails validation when it is checked.
                    return int.MinValue;
                }

                return (int)oValue;
            }
            set { this["DelayRelockTime"] = value; }
        }

        /// <summary>
        /// The default is 5, and the UI range of 0 to 255 matches the limits in ValidateUnlockTime.
        /// </summary>
        [PersistentProperty("UnlockTime", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 5)]
        [ToolTipText(typeof(CC8xDoor), "CC8xDoorUnlockTimeToolTipText")]
        [UserSelectable(UserSelectableParams.PropertyPage)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        [ControlIntegerRangeValidation(0, 255)]
        public virtual int UnlockTime
        {
            get
            {
                object oValue = this["UnlockTime"];

                if (oValue == null)
                {
                    return int.MinValue;
                }

                return (int)oValue;
            }
            set { this["UnlockTime"] = value; }
        }

        /// <summary>
        /// The UI allows up to 9999, but ValidateShuntTime checks the value against MaxShuntTime,
        /// so the effective upper limit is set there.
        /// </summary>
        [PersistentProperty("ShuntTime", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 10)]
        [ToolTipText(typeof(CC8xDoor), "CC8xDoorShuntTimeToolTipText")]
        [UserSelectable(UserSelectableParams.PropertyPage)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        [ControlIntegerRangeValidation(0, 9999)]
        public virtual int ShuntTime
        {
            get
            {
                object oValue = this["ShuntTime"];

                if (oValue == null)
                {
                    return int.MinValue;
                }

                return (int)oValue;
            }
            set { this["ShuntTime"] = value; }
        }

        /// <summary>
        /// The UI range of 0 to 64800 matches ValidateAlternateShuntTime. The value is a count of
        /// seconds that AlternateShuntDateTime shows as a time of day.
        /// </summary>
        [PersistentProperty("AlternateShuntTime", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(CC8xDoor), "CC8xDoorAlternateShuntTimeToolTipText")]
        [UserSelectable(UserSelectableParams.PropertyPage)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        [ControlIntegerRangeValidation(0, 64800)]
        public virtual int AlternateShuntTime
        {
            get
            {
                object oValue = this["AlternateShuntTime"];

                if (oValue == null)
                {
                    return int.MinValue;
                }

                return (int)oValue;
            }
            set { this["AlternateShuntTime"] = value; }
        }

        /// <summary>
        /// The UI accepts the whole int range. The real limits, 0 to MaxShuntExpireTime, are
        /// enforced in ValidateShuntExpRelayTime. ShuntExpRelayDateTime shows the value as a time
        /// of day.
        /// </summary>
        [PersistentProperty("ShuntExpRelayTime", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(CC8xDoor), "CC8xDoorShuntExpRelayTimeToolTipText")]
        [UserSelectable(UserSelectableParams.PropertyPage)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        [ControlIntegerRangeValidation(int.MinValue, int.MaxValue)]
        public virtual int ShuntExpRelayTime
        {
            get
            {
                object oValue = this["ShuntExpRelayTime"];

                if (oValue == null)
                {
                    return int.MinValue;
                }

                return (int)oValue;
            }
            set { this["ShuntExpRelayTime"] = value; }
        }

        /// <summary>
        /// This time has no UserSelectable attribute, no validator in this class, and is not copied
        /// by CopyTo; its UI range is 0 to 1000.
        /// </summary>
        [PersistentProperty("UnlockGraceTime", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(CC8xDoor), "CC8xDoorUnlockGraceTimeToolTipText")]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        [ControlIntegerRangeValidation(0, 1000)]
        public virtual int UnlockGraceTime
        {
            get
            {
                object oValue = this["UnlockGraceTime"];

                if (oValue == null)
                {
                    return int.MinValue;
                }

                return (int)oValue;

            }
            set { this["UnlockGraceTime"] = value; }
        }

        /// <summary>
        /// The UI range of 0 to 255 matches ValidateOpenGraceTime.
        /// </summary>
        [PersistentProperty("OpenGraceTime", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(CC8xDoor), "CC8xDoorOpenGraceTimeToolTipText")]
        [UserSelectable(UserSelectableParams.PropertyPage)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        [ControlIntegerRangeValidation(0, 255)]
        public virtual int OpenGraceTime
        {
            get
            {
                object oValue = this["OpenGraceTime"];

                if (oValue == null)
                {
                    return int.MinValue;
                }

                return (int)oValue;
            }
            set { this["OpenGraceTime"] = value; }
        }

        /// <summary>
        /// The UI range of 0 to 255 matches ValidateCloseDebounceTime, which also passes 255 into
        /// its error message.
        /// </summary>
        [PersistentProperty("CloseDebounceTime", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(CC8xDoor), "CC8xDoorCloseDebounceTimeToolTipText")]
        [UserSelectable(UserSelectableParams.PropertyPage)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        [ControlIntegerRangeValidation(0, 255)]
        public virtual int CloseDebounceTime
        {
            get
            {
                object oValue = this["CloseDebounceTime"];

                if (oValue == null)
                {
                    return int.MinValue;
                }

                return (int)oValue;
            }
            set { this["CloseDebounceTime"] = value; }
        }

        #endregion

        public void CleanContainerforMaintenanceModeView()
        {
        }

        #region Public Props

        /// <summary>
        /// Nothing is stored under this name; the key is built from SecondaryRelayID and written
        /// back to it. The PropertyCacheEnabled attribute names that backing property.
        /// </summary>
        [PropertyCacheEnabled("SecondaryRelayID")]
        [ToolTipText(typeof(CC8xDoor), "CC8xDoorSecondaryRelayToolTipText")]
        [UserSelectable(UserSelectableParams.PropertyPage | UserSelectableParams.Multiselect)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.All)]
        public ObjectKey SecondaryRelayObjectKey
        {
            get
            {
                // IDs below 1, including the int.MinValue returned for a null value, produce a key
                // with ID 0, meaning that no output is assigned.
                if (SecondaryRelayID >= 1)
                {
                    // The key always has the Output class type, so the selection control only
                    // deals with outputs.
                    return new ObjectKey(typeof(Output), SecondaryRelayID);
                }

                return new ObjectKey(typeof(Output), 0);
            }
            set
            {
                if (value != null)
                {
                    // A non-null key is assumed to be an ObjectIdentifier whose first value is the
                    // output ID. A null key clears the relay to 0.
                    SecondaryRelayID = (int)value.Values[0];
                }
                else
                {
                    // Clearing the selection stores 0, and the getter then returns a key with ID
                    // 0.
                    SecondaryRelayID = 0;
                }
            }
        }

        /// <summary>
        /// Works like SecondaryRelayObjectKey, but is backed by ShuntExpirationRelayID.
        /// </summary>
        [PropertyCacheEnabled("ShuntExpirationRelayID")]
        [ToolTipText(typeof(CC8xDoor), "CC8xDoorShuntExpirationRelayToolTipText")]
        [UserSelectable(UserSelectableParams.PropertyPage | UserSelectableParams.Multiselect)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.All)]
        public ObjectKey ShuntExpirationRelayObjectKey
        {
            get
            {
                if (ShuntExpirationRelayID >= 1)
                {
                    return new ObjectKey(typeof(Output), ShuntExpirationRelayID);
                }

                return new ObjectKey(typeof(Output), 0);
            }
            set
            {
                if (value != null)
                {
                    // The unboxing cast requires the first key value to be a boxed int; any other
                    // type throws InvalidCastException.
                    ShuntExpirationRelayID = (int)value.Values[0];
                }
                else
                {
                    ShuntExpirationRelayID = 0;
                }
            }
        }

        /// <summary>
        /// Shows ShuntExpRelayTime, a count of seconds, as a DateTime whose time of day carries the
        /// value. The date part is fixed and has no meaning.
        /// </summary>
        public DateTime ShuntExpRelayDateTime
        {
            get
            {
                // Zero or negative values, including the int.MinValue returned for a null value,
                // map to a fixed midnight instead of the computed time.
                if (ShuntExpRelayTime <= 0)
                {
                    return new DateTime(2006, 1, 1, 0, 0, 0);
                }

                // Converts a seconds count to a time of day. For example, 3725 gives 5 s,
                // (3725-5)/60%60 = 2 min and (3725-5-2)/3600 = 1 h, which is 01:02:05. This only
                // holds below 86400, since the hour must stay under 24.
                int seconds = ShuntExpRelayTime % 60;
                int minutes = (ShuntExpRelayTime - seconds) / 60 % 60;
                int hours = (ShuntExpRelayTime - seconds - minutes) / 3600;
                // For values of 86400 or more the hour reaches 24, and the DateTime constructor
                // throws ArgumentOutOfRangeException.
                return new DateTime(2005, 1, 1, hours, minutes, seconds);
            }
            set
            {
                // The getter and setter round-trip exactly for 1 to 86399 seconds. A midnight
                // value stores 0, which the getter then shows as the fixed midnight value.
                int hours = value.Hour;
                int minutes = value.Minute;
                int seconds = value.Second;

                // Only the time of day is stored, and the date part of the value is dropped. For
                // example, 01:02:05 becomes 3725.
                ShuntExpRelayTime = ((hours * 3600) + (minutes * 60) + seconds);
            }
        }

        /// <summary>
        /// Shows AlternateShuntTime, a count of seconds, as a time of day. Only the hour, minute
        /// and second of the result have meaning.
        /// </summary>
        public DateTime AlternateShuntDateTime
        {
            get
            {
                if (AlternateShuntTime <= 0)
                {
                    // A value of zero, a negative value, or the int.MinValue read for null all
                    // produce the fixed midnight value rather than a computed time.
                    return new DateTime(2006, 1, 1, 0, 0, 0);
                }

                // Same conversion as above. The upper bound of 64800 keeps the hour at 18 or less,
                // so the DateTime is always valid.
                int seconds = AlternateShuntTime % 60;
                int minutes = (AlternateShuntTime - seconds) / 60 % 60;
                int hours = (AlternateShuntTime - seconds - minutes) / 3600;
                return new DateTime(2005, 1, 1, hours, minutes, seconds);
            }
            // A time later than 18:00:00 gives a count above 64800; for example, 18:00:01 gives
            // 64801, which ValidateAlternateShuntTime then rejects.
            set
            {
                int hours = value.Hour;
                int minutes = value.Minute;
                int seconds = value.Second;

                // Only hours, minutes and seconds are used; the date and any milliseconds of the
                // value are dropped.
                AlternateShuntTime = ((hours * 3600) + (minutes * 60) + seconds);
            }
        }


        /// <summary>
        /// Reports the Name property of the door's controller, or an empty string when there is no
        /// Controller.
        /// </summary>
        public override string ParentName
        {
            get
            {
                if (Controller != null)
                {
                    return (string)_controller.Property["Name"];
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Only ObjectChanged messages with field audit enabled and non-null args and audit
        /// properties get the ID-to-name conversion; every other message goes to the base audit
        /// unchanged.
        /// </summary>
        protected override object[] ObjectAuditInfo(string messageType, PropertyChangedEventArgs[] args, Hashtable noAuditDetailList, Hashtable auditProperties, bool enableFieldAudit, bool enableNoDetailAudit, object reserved)
        {
            // For field-level audits of changed objects, lookup IDs such as relay IDs are replaced
            // by names before the base audit runs.
            if (enableFieldAudit && messageType.Equals("ObjectChanged") && args != null && auditProperties != null)
            {
                // args is passed by ref, so the conversion can replace the array that is passed on
                // to the base call below.
                LookupNameWithID.ConvertIdsToNames(this, ref args, enableFieldAudit, auditProperties);
            }

            // The base class builds the actual audit payload from the possibly converted args.
            return base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties, enableFieldAudit, enableNoDetailAudit, reserved);
        }

        /// <summary>
        /// Initializes the object's properties.
        /// </summary>

        protected override void Initialize(bool loadContainer)
        {
            // The trace is written at Verbose level through _traceSwitch on every call, whatever
            // the state or loadContainer.
            Utilities.XFTrace(_traceSwitch, TraceLevel.Verbose, "In iStarDoor.Initialize");

            // New doors start with every input, reader and relay ID at 0 and with no parent. Their
            // momentary value begins as ForceSecure.
            if (State == ObjectState.New)
            {
                // Zeroing the link IDs here makes the parameterless validators in Validate see 0
                // for anything the caller did not set.
                DoorLockID = 0;
                DoorSwitchID = 0;
                InReaderID = 0;
                OutReaderID = 0;
                RTEID = 0;
                SecondaryRelayID = 0;
                ShuntExpirationRelayID = 0;

                ParentID = 0;
                // The momentary value is a one-element array whose only entry is the starting
                // admit status.
                _momentaryPropertyValue = new object[]
                {
                    DoorAdmitStatus.ForceSecure
                };

            }
            else
            {
                // If loadContainer is false, an existing door loads nothing here, and the
                // Container holds only what other code adds to it.
                if (loadContainer)
                {
                    // Existing doors load their action items, except conditional-access ones,
                    // together with their door action items into the container, so that later
                    // saves include them.
                    string whereClause = "SourceID = ? and SourceType = ? and PropertyName <> 'ConditionalAccessStatus' ";

                    // The two values fill the two ? placeholders in order: this door's ObjectID,
                    // then the full name of its class type.
                    object[] parameters = { this.ObjectID, this.ObjectKey.ClassType.FullName };

                    // get the ActionItemList for this object
                    using (IDataServiceCollection dscResults = ClientServerConnection.Instance.FindCollection(typeof(ActionItem), whereClause, parameters) as IDataServiceCollection)
                    {
                        // Store the actionItem in the container
                        foreach (IDataServiceObject dso in dscResults)
                        {
                            // Each item is added as returned. Nothing here checks for duplicates,
                            // so calling Initialize twice with loadContainer true would add the
                            // same rows again.
                            Container.Add(dso);
                        }
                    }

                    // Door action items are found by DoorID alone, with no class-type filter,
                    // unlike the action-item query above.
                    whereClause = "DoorID = ?";
                    parameters = new object[]
                    {
                        this.ObjectID
                    };

                    using (IDataServiceCollection dscResults = ClientServerConnection.Instance.FindCollection(typeof(DoorActionItem), whereClause, parameters) as IDataServiceCollection)
                    {
                        foreach (IDataServiceObject dso in dscResults)
                        {
                            // These are added after the action items, so in the Container the
                            // action items come before the door action items.
                            Container.Add(dso);
                        }
                    }
                }
            }
        }

        public override void CopyTo(IDataServiceObject newObject)
        {
            // newObject must be a CC8xDoor, otherwise the next lines throw. Readers, relays, RTE,
            // UnlockGraceTime and the shunt flags are not copied here.
            var newDoor = newObject as CC8xDoor;

            // State images are copied first, through ObjectUtils, before the scalar settings are
            // copied one by one.
            ObjectUtils.CopyStateImages(this, newDoor);

            newDoor.Description = this.Description;
            newDoor.ContinuouslyActive = this.ContinuouslyActive;
            newDoor.UnlockDoorOnRTE = this.UnlockDoorOnRTE;
            newDoor.ShuntDSMOnRTE = this.ShuntDSMOnRTE;
            newDoor.DelayRelockTime = this.DelayRelockTime;
            newDoor.ShuntTime = this.ShuntTime;
            newDoor.UnlockTime = this.UnlockTime;
            newDoor.AlternateShuntTime = this.AlternateShuntTime;
            newDoor.ShuntExpRelayTime = this.ShuntExpRelayTime;
            newDoor.CloseDebounceTime = this.CloseDebounceTime;
            newDoor.OpenGraceTime = this.OpenGraceTime;
            // MaintenanceMode is copied last, together with the timing and RTE settings above.
            newDoor.MaintenanceMode = this.MaintenanceMode;

        }

        #region Validation methods

        /// <summary>
        /// Rejects values outside 0 to 255, including the int.MinValue read for null. The exception
        /// carries 255 as a message argument and the IncorrectDataType reason code.
        /// </summary>
        private void ValidateCloseDebounceTime()
        {
            int debTime = this.CloseDebounceTime;

            if (debTime < 0 || debTime > 255)
            {
                var exp = new DataServiceException("InvalidDebounceValue", typeof(iStarDoor), 255);
                exp.ReasonCode = DataServiceLayerExceptionCode.IncorrectDataType;
                throw exp;
            }

        }

        /// <summary>
        /// Rejects values outside 0 to 999; for example, 1000 throws and 999 passes.
        /// </summary>
        protected void ValidateDelayRelockTime()
        {
            int releockTime = this.DelayRelockTime;

            if (releockTime < 0 || releockTime > 999)
            {
                var exp = new DataServiceException("InvalidDelayRelockValue", typeof(iStarDoor));
                exp.ReasonCode = DataServiceLayerExceptionCode.IncorrectDataType;
                throw exp;
            }
        }

        /// <summary>
        /// Rejects values outside 0 to 255, with the InvalidOpenGraceTimeValue message key.
        /// </summary>
        protected void ValidateOpenGraceTime()
        {
            int openGraceTime = this.OpenGraceTime;

            if (openGraceTime < 0 || openGraceTime > 255)
            {
                var exp = new DataServiceException("InvalidOpenGraceTimeValue", typeof(iStarDoor));
                exp.ReasonCode = DataServiceLayerExceptionCode.IncorrectDataType;
                throw exp;

            }

        }

        /// <summary>
        /// Because the limit is MaxShuntTime, the range accepted here can differ from the 0 to 9999
        /// range given on the property.
        /// </summary>
        protected void ValidateShuntTime()
        {
            int shuntTime = this.ShuntTime;

            // The upper limit comes from MaxShuntTime and not from a fixed number, unlike the
            // other time checks.
            if (shuntTime < 0 || shuntTime > MaxShuntTime)
            {
                var exp = new DataServiceException("InvalidShuntTimeValue", typeof(iStarDoor));
                exp.ReasonCode = DataServiceLayerExceptionCode.IncorrectDataType;
                throw exp;

            }
        }

        /// <summary>
        /// Rejects values outside 0 to 255. The default of 5 passes.
        /// </summary>
        protected void ValidateUnlockTime()
        {
            int unlockTime = this.UnlockTime;

            if (unlockTime < 0 || unlockTime > 255)
            {
                var exp = new DataServiceException("InvalidUnlockTimeValue", typeof(iStarDoor));
                exp.ReasonCode = DataServiceLayerExceptionCode.IncorrectDataType;
                throw exp;
            }
        }

        /// <summary>
        /// Zero is accepted here, and AlternateShuntDateTime shows it as midnight.
        /// </summary>
        protected void ValidateAlternateShuntTime()
        {
            int alternateShuntTime = this.AlternateShuntTime;

            // 64800 seconds is 18 hours, the limit that keeps AlternateShuntDateTime valid.
            if (alternateShuntTime < 0 || alternateShuntTime > 64800)
            {
                var exp = new DataServiceException("InvalidAlternateShuntTimeValue", typeof(iStarDoor));
                exp.ReasonCode = DataServiceLayerExceptionCode.IncorrectDataType;
                throw exp;
            }
        }

        /// <summary>
        /// Zero is accepted. Negative values, including the int.MinValue read for null, are
        /// rejected.
        /// </summary>
        protected void ValidateShuntExpRelayTime()
        {
            int shuntExpTime = this.ShuntExpRelayTime;

            // The upper limit comes from MaxShuntExpireTime.
            if (shuntExpTime < 0 || shuntExpTime > MaxShuntExpireTime)
            {
                var exp = new DataServiceException("InvalidShuntExpirationwarningTimeValue", typeof(iStarDoor));
                exp.ReasonCode = DataServiceLayerExceptionCode.IncorrectDataType;
                throw exp;
            }
        }

        /// <summary>
        /// Used for new doors, where there is no earlier relay to release, so the old ID is taken
        /// as 0.
        /// </summary>
        private void ValidateShuntExpireRelay()
        {
            ValidateShuntExpireRelay(null);

        }

        /// <summary>
        /// oldVal is the value before the change, taken from ChangedPropertyDictionary in Validate.
        /// The method first releases the old output and then claims the new one, and both outputs
        /// end up in the Container.
        /// </summary>
        private void ValidateShuntExpireRelay(object oldVal)
        {
            // Convert.ToInt32 accepts a boxed number or a numeric string; using the invariant
            // number format makes string parsing independent of the current culture.
            int oldShuntExpireRelayID = oldVal == null ? 0 : Convert.ToInt32(oldVal, CultureInfo.InvariantCulture.NumberFormat);


            // Nothing is done when the relay is unchanged. On create, the old value is taken as 0,
            // so only the new relay is claimed.
            if (this.ShuntExpirationRelayID != oldShuntExpireRelayID)
            {
                if (oldShuntExpireRelayID != 0)
                {
                    // If the old output can no longer be found, the release step is skipped and no
                    // error is raised.
                    IOutput oldOutput = ClientServerConnection.Instance.FindObject(typeof(Output), oldShuntExpireRelayID, false) as IOutput;
                    if (oldOutput != null)
                    {
                        // The old relay is added to the container so its release, with owner
                        // cleared and type reset to normal, is saved together with the door.
                        if (!this.Container.Contains(oldOutput))
                        {
                            this.Container.Add(oldOutput);
                        }
                        else
                        {
                            // The Container lookup returns the instance already being edited, so
                            // the owner and type changes below apply to that copy.
                            oldOutput = this.Container[this.Container.IndexOf(oldOutput)] as IOutput;
                        }
                        oldOutput.Owner = null;
                        oldOutput.OutputType = OutputTypes.General;
                    }
                }

                // Values of 0 or below mean no relay, so only the release of the old one takes
                // place. A positive ID that cannot be found is rejected.
                if (this.ShuntExpirationRelayID > 0)
                {
                    // The new output is looked up even if it is the same object that was just
                    // released; the claim below then overwrites the released state.
                    IOutput output = ClientServerConnection.Instance.FindObject(typeof(Output), this.ShuntExpirationRelayID, false) as IOutput;
                    if (output != null)
                    {
                        if (!this.Container.Contains(output))
                        {
                            this.Container.Add(output);
                        }
                        else
                        {
                            output = this.Container[this.Container.IndexOf(output)] as IOutput;
                        }
                        // Claiming sets this door as the owner and marks the output type so that
                        // it is shown as a shunt expiration relay.
                        output.Owner = this;
                        output.OutputType = OutputTypes.ShuntExpirationRelay;
                    }
                    else
                    {
                        // The error names this door's class type and Name, so the message shows
                        // which door referred to a missing relay.
                        DataServiceException e = new DataServiceException("InvalidShuntExpireRelay", this.ClassType, this.Name);
                        e.ReasonCode = DataServiceLayerExceptionCode.IncorrectDataType;
                        throw e;
                    }
                }
            }
        }

        /// <summary>
        /// Used for new doors; the old secondary relay ID is taken as 0.
        /// </summary>
        private void ValidateAltShuntRelay()
        {
            ValidateAltShuntRelay(null);
        }

        /// <summary>
        /// oldVal is the previous SecondaryRelayID taken from ChangedPropertyDictionary, or null
        /// for a new door.
        /// </summary>
        private void ValidateAltShuntRelay(object oldVal)
        {
            int oldAltShuntRelayID = oldVal == null ? 0 : Convert.ToInt32(oldVal, CultureInfo.InvariantCulture.NumberFormat);

            // Same release-then-claim order as for the shunt expiration relay, but the new output
            // is typed as an alternate unlock relay.
            if (this.SecondaryRelayID != oldAltShuntRelayID)
            {
                if (oldAltShuntRelayID != 0)
                {
                    IOutput oldOutput = ClientServerConnection.Instance.FindObject(typeof(Output), oldAltShuntRelayID, false) as IOutput;
                    if (oldOutput != null)
                    {
                        if (!this.Container.Contains(oldOutput))
                        {
                            this.Container.Add(oldOutput);
                        }
                        else
                        {
                            oldOutput = this.Container[this.Container.IndexOf(oldOutput)] as IOutput;
                        }
                        // The released output loses its owner and is set back to the General type,
                        // as in the shunt expiration relay release.
                        oldOutput.Owner = null;
                        oldOutput.OutputType = OutputTypes.General;
                    }
                }

                // Zero, negative values and the int.MinValue read for null all mean that no relay
                // is wanted, so nothing is claimed.
                if (this.SecondaryRelayID > 0)
                {
                    IOutput output = ClientServerConnection.Instance.FindObject(typeof(Output), this.SecondaryRelayID, false) as IOutput;
                    if (output != null)
                    {
                        if (!this.Container.Contains(output))
                        {
                            this.Container.Add(output);
                        }
                        else
                        {
                            output = this.Container[this.Container.IndexOf(output)] as IOutput;
                        }
                        output.Owner = this;
                        output.OutputType = OutputTypes.AlternateUnlockRelay;
                    }
                    else
                    {
                        // A positive ID that matches no Output stops validation with
                        // InvalidAltShuntRelay.
                        DataServiceException e = new DataServiceException("InvalidAltShuntRelay", this.ClassType, this.Name);
                        e.ReasonCode = DataServiceLayerExceptionCode.IncorrectDataType;
                        throw e;
                    }
                }
            }
        }

        /// <summary>
        /// Run only when UnlockDoorOnRTE is in ChangedPropertyDictionary; it checks the current
        /// RTEID, not the old one.
        /// </summary>
        protected void ValidateUnlockDoorOnRTE()
        {
            // Templates keep the flag even without an RTE input. Real doors with no RTE have it
            // cleared rather than rejected.
            if (!this.Template && this.RTEID == 0)
            {
                this.UnlockDoorOnRTE = false;
            }
        }

        /// <summary>
        /// Works like ValidateUnlockDoorOnRTE but clears ShuntDSMOnRTE.
        /// </summary>
        private void ValidateShuntDSMOnRTE()
        {
            if (!this.Template && this.RTEID == 0)
            {
                this.ShuntDSMOnRTE = false;
            }
        }

        /// <summary>
        /// oldVal is handed on unchanged to the base check, which validates the RTE input itself.
        /// </summary>
        protected override void ValidateRTE(object oldVal)
        {
            // Both RTE-dependent flags are cleared before the base check runs.
            if (!this.Template && this.RTEID == 0)
            {
                this.UnlockDoorOnRTE = false;
                this.ShuntDSMOnRTE = false;
            }

            base.ValidateRTE(oldVal);
        }

        /// <summary>
        /// For a modified door this runs only when ContinuouslyActive itself changed, so removing
        /// both readers in a save that leaves the flag untouched does not clear it.
        /// </summary>
        protected void ValidateContinuouslyActive()
        {
            // Continuous activity only makes sense with at least one reader, so with neither
            // reader assigned the flag is cleared silently.
            if (this.InReaderID == 0 && this.OutReaderID == 0)
            {
                this.ContinuouslyActive = false;
            }
        }

        /// <summary>
        /// Used for new doors, with the old In reader taken as 0.
        /// </summary>
        protected override void ValidateInReader()
        {
            ValidateInReader(null);

        }

        /// <summary>
        /// oldVal is the In reader ID from before the change. The old reader is released first,
        /// then the new reader is checked for conflicts, added to the Container and given its
        /// direction.
        /// </summary>
        protected override void ValidateInReader(object oldVal)
        {
            int oldInReaderID = oldVal == null ? 0 : Convert.ToInt32(oldVal, CultureInfo.InvariantCulture.NumberFormat);


            if (this.InReaderID != oldInReaderID)
            {
                // An old ID of 0 means there was no In reader, so there is nothing to release.
                if (oldInReaderID != 0)
                {
                    IReader oldReader = ClientServerConnection.Instance.FindObject(typeof(Reader), oldInReaderID, false) as IReader;
                    if (oldReader != null)
                    {
                        if (!this.Container.Contains(oldReader))
                        {
                            this.Container.Add(oldReader);
                        }
                        else
                        {
                            // The instance already in the container is reused so that changes
                            // build on edits made earlier in this save and are not applied to a
                            // fresh copy.
                            oldReader = this.Container[this.Container.IndexOf(oldReader)] as IReader;
                        }

                        // When the released In reader is still this door's Out reader, it keeps
                        // the Out role instead of becoming unaddressed.
                        if (oldReader.ObjectID != this.OutReaderID)
                        {
                            oldReader.ReaderDirection = ReaderDirectionValue.Unaddressed;
                        }
                        else
                        {
                            oldReader.ReaderDirection = ReaderDirectionValue.OutReader;
                        }
                    }
                }

                // Zero or negative IDs mean no In reader, so nothing is claimed after the release.
                if (this.InReaderID > 0)
                {
                    IReader reader = ClientServerConnection.Instance.FindObject(typeof(Reader), this.InReaderID, false) as IReader;
                    if (reader == null)
                    {
                        // A positive ID that matches no Reader is rejected with InvalidInReader
                        // before any direction is set on the new reader.
                        DataServiceException e = new DataServiceException("InvalidInReader", this.ClassType, this.Name);
                        e.ReasonCode = DataServiceLayerExceptionCode.IncorrectDataType;
                        throw e;
                    }
                    else
                    {
                        // The in-use check has to run before the reader is added to the container
                        // and its direction is changed, because it reads the reader's current
                        // direction.
                        this.ValidateReaderNotInUse(reader, oldInReaderID, ReaderDirectionValue.InReader);

                        if (!this.Container.Contains(reader))
                        {
                            this.Container.Add(reader);
                        }
                        else
                        {
                            reader = this.Container[this.Container.IndexOf(reader)] as IReader;
                        }
                        // The same reader used for both In and Out is marked InAndOut, so
                        // releasing either side later can fall back to the remaining role.
                        if (this.InReaderID != this.OutReaderID)
                        {
                            reader.ReaderDirection = ReaderDirectionValue.InReader;
                        }
                        else
                        {
                            reader.ReaderDirection = (ReaderDirectionValue.InAndOutReader);
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Used for new doors, with the old Out reader taken as 0.
        /// </summary>
        protected override void ValidateOutReader()
        {
            ValidateOutReader(null);
        }

        /// <summary>
        /// The mirror of ValidateInReader(object): it releases the old Out reader, checks the new
        /// one, and sets the Out or InAndOut direction.
        /// </summary>
        protected override void ValidateOutReader(object oldVal)
        {
            int oldOutReaderID = oldVal == null ? 0 : Convert.ToInt32(oldVal, CultureInfo.InvariantCulture.NumberFormat);

            if (this.OutReaderID != oldOutReaderID)
            {
                // An old ID of 0 means there was no Out reader, so nothing is released.
                if (oldOutReaderID != 0)
                {
                    IReader oldReader = ClientServerConnection.Instance.FindObject(typeof(Reader), oldOutReaderID, false) as IReader;
                    if (oldReader != null)
                    {
                        if (!this.Container.Contains(oldReader))
                        {
                            this.Container.Add(oldReader);
                        }
                        else
                        {
                            oldReader = this.Container[this.Container.IndexOf(oldReader)] as IReader;
                        }
                        // When the released Out reader is still this door's In reader, it keeps
                        // the In role instead of becoming unaddressed.
                        if (oldReader.ObjectID != this.InReaderID)
                        {
                            oldReader.ReaderDirection = ReaderDirectionValue.Unaddressed;
                        }
                        else
                        {
                            oldReader.ReaderDirection = ReaderDirectionValue.InReader;
                        }
                    }
                }

                // Zero or negative IDs mean no Out reader, so nothing is claimed.
                if (this.OutReaderID > 0)
                {
                    IReader reader = ClientServerConnection.Instance.FindObject(typeof(Reader), this.OutReaderID, false) as IReader;
                    if (reader == null)
                    {
                        DataServiceException e = new DataServiceException("InvalidOutReader", this.ClassType, this.Name);
                        e.ReasonCode = DataServiceLayerExceptionCode.IncorrectDataType;
                        throw e;
                    }
                    else
                    {
                        // previousReaderID is the old Out reader, so re-selecting the same reader,
                        // or the one that was the In reader before, passes the check.
                        this.ValidateReaderNotInUse(reader, oldOutReaderID, ReaderDirectionValue.OutReader);

                        if (!this.Container.Contains(reader))
                        {
                            this.Container.Add(reader);
                        }
                        else
                        {
                            reader = this.Container[this.Container.IndexOf(reader)] as IReader;
                        }
                        // If In and Out now point to the same reader, it is marked InAndOutReader,
                        // whichever of the two validations runs last.
                        if (this.OutReaderID != this.InReaderID)
                        {
                            reader.ReaderDirection = ReaderDirectionValue.OutReader;
                        }
                        else
                        {
                            reader.ReaderDirection = (ReaderDirectionValue.InAndOutReader);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// newReader is the reader fetched for the side being validated, previousReaderID is that
        /// side's old ID, and direction names the side, both for the opposite-side lookup and for
        /// the error text.
        /// </summary>
        private void ValidateReaderNotInUse(IReader newReader, int previousReaderID, ReaderDirectionValue direction)
        {
            // A reader with no direction is free and can be taken without further checks.
            if (newReader.ReaderDirection == ReaderDirectionValue.Unaddressed)
            {
                return;
            }

            // A new door cannot have held any reader before, so a reader that already has a
            // direction must be in use by another door.
            if (this.State == ObjectState.New)
            {
                // The error gives the requested direction and the reader's Name.
                throw new DataServiceException("ReaderAlreadyAssigned", typeof(iStarDoor), direction.ToString(), newReader.Name);
            }

            // The old opposite-side reader is taken from the pending change if that side is also
            // being edited, so a swap made in one save is checked against the values from before
            // the save.
            int previousOppositeReader = 0;
            // For the In side, the opposite side is Out. Its old value is taken if it changed, and
            // its current value otherwise.
            if (direction == ReaderDirectionValue.InReader)
            {
                if (this.ChangedPropertyDictionary.ContainsKey("OutReaderID"))
                {
                    previousOppositeReader = Convert.ToInt32(this.ChangedPropertyDictionary["OutReaderID"].OldValue, CultureInfo.InvariantCulture.NumberFormat);
                }
                else
                {
                    previousOppositeReader = this.OutReaderID;
                }
            }

            // For the Out side, the opposite side is In, resolved the same way.
            if (direction == ReaderDirectionValue.OutReader)
            {
                if (this.ChangedPropertyDictionary.ContainsKey("InReaderID"))
                {
                    previousOppositeReader = Convert.ToInt32(this.ChangedPropertyDictionary["InReaderID"].OldValue, CultureInfo.InvariantCulture.NumberFormat);
                }
                else
                {
                    previousOppositeReader = this.InReaderID;
                }
            }

            // A reader that was already on this door before the current edit is allowed, whether
            // it held the same direction or the opposite one. For example, swapping In and Out
            // readers passes because each new reader matches the old value of the other side. Any
            // other reader that already has a direction belongs elsewhere and is rejected.
            if (newReader.ObjectID == previousReaderID || newReader.ObjectID == previousOppositeReader)
            {
                return;
            }
            else
            {
                throw new DataServiceException("ReaderAlreadyAssigned", typeof(iStarDoor), direction.ToString(), newReader.Name);
            }
        }

        /// <summary>
        /// Sets the partition and runs the base and local-only checks first, then the
        /// state-specific checks; objects that are neither New nor Modified only get those first
        /// three steps.
        /// </summary>
        protected override void Validate()
        {
            // The partition is set from the aggregate before base.Validate runs, so the base
            // checks see the final partition.
            Utility.SetPartitionToAggregatePartition(this);

            base.Validate();

            // This runs after base.Validate, so a base failure stops the local-only check from
            // running.
            AppServerValidationHelper.ValidateLocalOnlyObject(this);

            if (State == ObjectState.New)
            {
                // The catch rethrows DataServiceException unchanged, so the try block does not
                // change which exceptions leave this method.
                try
                {
                    // The parent is kept in step with the controller before the other checks run.
                    if (this.ControllerID != this.ParentID)
                    {
                        this.ParentID = this.ControllerID;
                        this.ParentClassType = this.ControllerClassType;
                    }
                    // This runs before the reader validators, but it reads only the current reader
                    // IDs, so their order does not affect it.
                    this.ValidateContinuouslyActive();

                    this.ValidateCloseDebounceTime();
                    this.ValidateDelayRelockTime();
                    this.ValidateOpenGraceTime();
                    this.ValidateShuntTime();
                    this.ValidateShuntExpRelayTime();
                    // The parameterless RTE, reader, switch and lock validators pass no old value,
                    // so they treat the previous ID as 0.
                    this.ValidateRTE();
                    // On a new door every reader with a direction is refused by
                    // ValidateReaderNotInUse, so only unaddressed readers can be assigned.
                    this.ValidateInReader();
                    this.ValidateOutReader();
                    this.ValidateDoorSwitch();
                    this.ValidateDoorLock();
                    // The relays are claimed after readers, switch and lock, and a missing relay
                    // output throws, which stops the remaining time checks.
                    this.ValidateShuntExpireRelay();
                    this.ValidateAltShuntRelay();
                    this.ValidateUnlockTime();
                    this.ValidateAlternateShuntTime();
                }
                catch (DataServiceException)
                {
                    throw;
                }
            }
            else if (State == ObjectState.Modified)
            {
                try
                {
                    // Holds the change entry whose OldValue is passed to the validator of the same
                    // property.
                    PropertyChangedEventArgs propertyChangedArgs = null;

                    // Each time field is checked only if it changed in this save, so stored values
                    // that are out of range and unchanged are not checked again.
                    if (this.ChangedPropertyDictionary.ContainsKey("CloseDebounceTime"))
                    {
                        this.ValidateCloseDebounceTime();
                    }
                    if (this.ChangedPropertyDictionary.ContainsKey("DelayRelockTime"))
                    {
                        this.ValidateDelayRelockTime();
                    }
                    if (this.ChangedPropertyDictionary.ContainsKey("OpenGraceTime"))
                    {
                        this.ValidateOpenGraceTime();
                    }

                    if (this.ChangedPropertyDictionary.ContainsKey("ShuntTime"))
                    {
                        this.ValidateShuntTime();
                    }

                    if (this.ChangedPropertyDictionary.ContainsKey("ShuntExpRelayTime"))
                    {
                        this.ValidateShuntExpRelayTime();
                    }
                    // RTE is validated before the UnlockDoorOnRTE and ShuntDSMOnRTE checks, so
                    // clearing the RTE also clears both flags in the same save.
                    if (this.ChangedPropertyDictionary.ContainsKey(_rteIdProperty))
                    {
                        // OldValue is the RTE ID from before this save, so the base check can
                        // release the old input.
                        propertyChangedArgs = this.ChangedPropertyDictionary[_rteIdProperty];
                        this.ValidateRTE(propertyChangedArgs.OldValue);
                    }
                    if (this.ChangedPropertyDictionary.ContainsKey("UnlockDoorOnRTE"))
                    {
                        this.ValidateUnlockDoorOnRTE();
                    }
                    if (this.ChangedPropertyDictionary.ContainsKey("ShuntDSMOnRTE"))
                    {
                        this.ValidateShuntDSMOnRTE();
                    }
                    // The In reader is handled before the Out reader, so when both change, the Out
                    // release sees the new InReaderID when it decides the released reader's
                    // direction.
                    if (this.ChangedPropertyDictionary.ContainsKey(_inReaderIdProperty))
                    {
                        propertyChangedArgs = this.ChangedPropertyDictionary[_inReaderIdProperty];
                        this.ValidateInReader(propertyChangedArgs.OldValue);
                    }
                    if (this.ChangedPropertyDictionary.ContainsKey(_outReaderIdProperty))
                    {
                        propertyChangedArgs = this.ChangedPropertyDictionary[_outReaderIdProperty];
                        this.ValidateOutReader(propertyChangedArgs.OldValue);
                    }
                    if (this.ChangedPropertyDictionary.ContainsKey("ContinuouslyActive"))
                    {
                        this.ValidateContinuouslyActive();
                    }
                    // The switch and lock checks live in the base class and get their old IDs the
                    // same way as the readers.
                    if (this.ChangedPropertyDictionary.ContainsKey(_doorSwitchIdProperty))
                    {
                        propertyChangedArgs = this.ChangedPropertyDictionary[_doorSwitchIdProperty];
                        this.ValidateDoorSwitch(propertyChangedArgs.OldValue);
                    }
                    if (this.ChangedPropertyDictionary.ContainsKey(_doorLockIdProperty))
                    {
                        propertyChangedArgs = this.ChangedPropertyDictionary[_doorLockIdProperty];
                        this.ValidateDoorLock(propertyChangedArgs.OldValue);
                    }
                    // _shuntExpirationRelayIdProperty must match the name ShuntExpirationRelayID
                    // uses with the indexer, or a change would not trigger the relay claim.
                    if (this.ChangedPropertyDictionary.ContainsKey(_shuntExpirationRelayIdProperty))
                    {
                        propertyChangedArgs = this.ChangedPropertyDictionary[_shuntExpirationRelayIdProperty];
                        this.ValidateShuntExpireRelay(propertyChangedArgs.OldValue);
                    }

                    if (this.ChangedPropertyDictionary.ContainsKey(_secondaryRelayIdProperty))
                    {
                        propertyChangedArgs = this.ChangedPropertyDictionary[_secondaryRelayIdProperty];
                        this.ValidateAltShuntRelay(propertyChangedArgs.OldValue);
                    }

                    if (this.ChangedPropertyDictionary.ContainsKey("UnlockTime"))
                    {
                        this.ValidateUnlockTime();
                    }

                    if (this.ChangedPropertyDictionary.ContainsKey("AlternateShuntTime"))
                    {
                        this.ValidateAlternateShuntTime();
                    }
                    // The area check runs only after both reader validations, so it sees the final
                    // In and Out assignment.
                    if (this.ChangedPropertyDictionary.ContainsKey("InReaderID") || this.ChangedPropertyDictionary.ContainsKey("OutReaderID") || this.ChangedPropertyDictionary.ContainsKey("ObjectID"))
                    {
                        this.ValidateUseByArea();
                    }

                }
                catch (DataServiceException)
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Rejects reader layouts that do not suit a door linked to at least one area, based on the
        /// door's DoorAreaLink rows.
        /// </summary>
        protected void ValidateUseByArea()
        {
            // ObjectID is an integer, so it is placed directly into the filter as text with no
            // parameters.
            string whereClause = "DoorID = " + this.ObjectID;

            // A null result is treated as a lookup failure and rejected, so it is not taken to
            // mean that there are no area links.
            DataServiceCollection areaLinks = ClientServerConnection.Instance.FindCollection(typeof(DoorAreaLink), whereClause, null, null, CollectionOptions.SkipPropertyLoad) as DataServiceCollection;
            if (areaLinks == null)
            {
                throw new DataServiceException();
            }
            // Doors with no area links take no reader constraint here.
            if (areaLinks.Count == 0)
            {
                return;
            }

            // A door linked to an area needs a distinct reader on at least one side. Having no
            // readers, or one reader used as both In and Out, is rejected.
            if ((this.InReaderID <= 0 && this.OutReaderID <= 0) || (this.InReaderID > 0 && this.InReaderID == this.OutReaderID))
            {
                // For example, In 0 and Out 0 fail, In 7 and Out 7 fail, and In 7 with Out 0
                // passes, as does In 0 with Out 9.
                throw new DataServiceException("InvalidReaderConfigurationForArea", typeof(iStarDoor));
            }

        }

        #endregion

        #endregion
    }
}
