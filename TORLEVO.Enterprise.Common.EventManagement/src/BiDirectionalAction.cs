/*
 * Stores a device command as a persistent record built on CoreActionItem. Each property keeps its
 * value in the base class's string-keyed indexer under the same name as its PersistentProperty
 * column. The getters turn a null slot into a default (false, "", int.MinValue or Guid.Empty), so
 * reads never return null. Setters store what they are given. Validate checks only the Name.
 */
namespace TORLEVO.Enterprise.Common.EventManagement
{
    using System;
    using System.Data;
    using System.Runtime.Serialization;
    using LanneDex.CrossFire.Common.DataServiceLayer;

    /// <summary>
    /// This class is a stored command for a device.
    /// </summary>
    [PersistentClass("BiDirectionalAction", false)]
    [DataContract(Namespace = "TORLEVO.Enterprise.Common.EventManagement")]
    [System.CLSCompliant(false)]
    public class BiDirectionalAction : CoreActionItem
    {
        #region Constructors and Destructor

        public BiDirectionalAction()
        {
        }
        #endregion

        #region Public Properties

        /// <summary>
        /// DeviceID and ActionID read as int.MinValue when unset, so 0 remains a real ID. Unset
        /// GUIDs read as Guid.Empty.
        /// </summary>
        [PersistentProperty("Template", DbType.Boolean, DefaultValue = false, Nullable = true, IsIndex = false)]
        public virtual bool Template
        {
            // An unset value and false both read as false, so this getter cannot show whether
            // Template was ever assigned.
            get { return this["Template"] == null ? false : (bool)this["Template"]; }
            set { this["Template"] = value; }
        }
        [PersistentProperty("DeviceType", DbType.String, Size = 255, DefaultValue = "", Nullable = true, IsIndex = false)]
        public virtual string DeviceType
        {
            get { return this["DeviceType"] == null ? "" : (string)this["DeviceType"]; }
            // Assigning null stores null, which then reads back as "", the same as a type that was
            // never set.
            set { this["DeviceType"] = value; }
        }
        [PersistentProperty("DeviceID", DbType.Int32, Nullable = true, IsIndex = false)]
        public virtual int DeviceID
        {
            get { return this["DeviceID"] == null ? int.MinValue : (int)this["DeviceID"]; }
            // Assigning int.MinValue stores that number rather than null, yet it reads back
            // exactly like an unset ID.
            set { this["DeviceID"] = value; }
        }
        [PersistentProperty("DeviceGUID", DbType.Guid, Nullable = true, IsIndex = false)]
        public virtual Guid DeviceGUID
        {
            get { return this["DeviceGUID"] == null ? Guid.Empty : (Guid)this["DeviceGUID"]; }
            set { this["DeviceGUID"] = value; }
        }
        [PersistentProperty("ActionType", DbType.String, Size = 255, DefaultValue = "", Nullable = true, IsIndex = false)]
        public virtual string ActionType
        {
            get { return this["ActionType"] == null ? "" : (string)this["ActionType"]; }
            set { this["ActionType"] = value; }
        }
        [PersistentProperty("ActionID", DbType.Int32, Nullable = true, IsIndex = false)]
        public virtual int ActionID
        {
            // The cast unboxes the stored object, so a non-null value of any type other than int
            // in this slot throws InvalidCastException.
            get { return this["ActionID"] == null ? int.MinValue : (int)this["ActionID"]; }
            set { this["ActionID"] = value; }
        }
        [PersistentProperty("ActionGUID", DbType.Guid, Nullable = true, IsIndex = false)]
        public virtual Guid ActionGUID
        {
            get { return this["ActionGUID"] == null ? Guid.Empty : (Guid)this["ActionGUID"]; }
            set { this["ActionGUID"] = value; }
        }
        /// <summary>
        /// Variable1 and Variable2 are free-form 256-character arguments. Null values read as empty
        /// strings.
        /// </summary>
        [PersistentProperty("Variable1", DbType.String, Size = 256, DefaultValue = "", Nullable = true, IsIndex = false)]
        public virtual string Variable1
        {
            get { return this["Variable1"] == null ? "" : (string)this["Variable1"]; }
            set { this["Variable1"] = value; }
        }
        [PersistentProperty("Variable2", DbType.String, Size = 256, DefaultValue = "", Nullable = true, IsIndex = false)]
        public virtual string Variable2
        {
            get { return this["Variable2"] == null ? "" : (string)this["Variable2"]; }
            set { this["Variable2"] = value; }
        }
        #endregion

        #region Methods

        /// <summary>
        /// A null Name passes, but a Name made only of whitespace is rejected with the EmptyName
        /// reason code. No further checks run because base.Validate is not called.
        /// </summary>
        protected internal override void Validate()
        {
            if (this.Name != null)
            {
                // Trim runs only when Name is not null. "   " trims to "" and throws below, while
                // " a " passes and is kept as it stands.
                if (string.IsNullOrEmpty(this.Name.Trim()))
                {
                    throw new DataServiceException("ErrorNameEmpty")
                    {
                        ReasonCode = DataServiceLayerExceptionCode.EmptyName
                    };
                }
            }
        }
        #endregion
    }
}
