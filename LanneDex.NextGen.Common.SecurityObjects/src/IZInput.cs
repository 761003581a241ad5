/*
 * Defines a persistent intrusion-zone input record in which each property is a typed view over a
 * value held in the base DataServiceObject's string-keyed indexer. Getters read the stored object,
 * return a fixed fallback when nothing is stored, and cast it to the property type. Setters write
 * the value back, turning enum values into int so that the stored form matches the Int32 columns
 * named in the attributes. The attributes on the class and its properties carry persistence,
 * tooltip, validation and UI metadata for the framework to read, and the class adds no fields or
 * logic beyond these conversions.
 */
using System;
using System.Data;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.Core;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace LanneDex.NextGen.Common.SecurityObjects
{
    /// <summary>
    /// The Guid gives the class a fixed COM identity, and PersistentClass binds it to the
    /// IZInputView storage name; IIZInput is the interface it implements for callers.
    /// </summary>
    [Guid("0C472EA8-308A-4901-9002-009C6CE32E1D")]
    [PersistentClass("IZInputView", true)]
    [ClassDescription(typeof(IZInput), "IZInputDescription")]
    [UserSelectable(UserSelectableParams.OnlyViaSubMenus)]
    [ConfigurableClass(IsExportable = false)]
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjects")]
    public class IZInput : DataServiceObject, IIZInput
    {
        /// <summary>
        /// Gets the type of this class.
        /// </summary>
        [NoAuditDetail(NoAuditDetailAttributeOptions.Create | NoAuditDetailAttributeOptions.Edit | NoAuditDetailAttributeOptions.Delete)]
        public override Type ClassType
        {
            get
            {
                // GetType returns the runtime type, so a subclass reports its own type rather than
                // IZInput.
                return this.GetType();
            }
        }

        /// <summary>
        /// Return a string representation of the object
        /// </summary>
        /// <returns>The object name</returns>
        public override string ToString()
        {
            // An object with no stored name prints as an empty string, because Name maps null to
            // "".
            return Name;
        }

        /// <summary>
        /// Default constructor
        /// </summary>
        public IZInput() : base() { }

        #region Persistent Object Properties

        /// <summary>
        /// The object's ID
        /// </summary>
        [PersistentProperty("ObjectID", DbType.Int32, PrimaryKey = true, IsIndex = false)]
        [ToolTipText(typeof(Controller), "IZInputObjectIDToolTipText")]
        [ControlIntegerRangeValidation(int.MinValue, int.MaxValue)]
        public virtual int ObjectID
        {
            get
            {
                // This property has no setter, so the value must be placed under the ObjectID key
                // by other code through the indexer.
                object o = this["ObjectID"];
                if (o == null)
                    return int.MinValue;
                // The unboxing cast needs the stored object to be a boxed int; any other boxed
                // type throws InvalidCastException.
                return (int)o;

            }
        }

        /// <summary>
        /// Name 
        /// </summary>
        [PersistentProperty("Name", DbType.String, Nullable = false, Size = 100, IsIndex = false)]
        [ToolTipText(typeof(Controller), "IZInputNameToolTipText")]
        [UserSelectable(UserSelectableParams.ShownInEventSubscription)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = true)]
        public virtual string Name
        {
            get
            {
                object o = this["Name"];
                if (o == null)
                    return "";
                return (string)o;
            }
            set
            {
                this["Name"] = value;
            }
        }

        /// <summary>
        /// Intrusion zone status of the input
        /// </summary>
        [PersistentProperty("InputIntrusionZoneStatus", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(iStarDoor), "iStarInputInputIntrusionZoneStatusToolTipText")]
        [UserSelectable(UserSelectableParams.ShownInNavigation | UserSelectableParams.ShownInEventSubscription)]
        [Configurable(ConfigurableParams.CustomImportExport)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Create | NoAuditDetailAttributeOptions.Edit | NoAuditDetailAttributeOptions.Delete)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        public virtual IntrusionZoneStatusValues InputIntrusionZoneStatus
        {
            get
            {
                object o = this["InputIntrusionZoneStatus"];
                if (o == null)
                    return 0;
                return (IntrusionZoneStatusValues)o;

            }
            set
            {
                // The enum is stored as its int value to match the DbType.Int32 column; for
                // example, a status whose numeric value is 3 is stored as a boxed 3.
                this["InputIntrusionZoneStatus"] = (int)value;
            }
        }

        /// <summary>
        /// Active status of the input
        /// </summary>
        [PersistentProperty("ActiveStatus", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 2)]
        [ToolTipText(typeof(Input), "InputActiveStatusToolTipText")]
        [UserSelectable(UserSelectableParams.ShownInNavigation | UserSelectableParams.ShownInEventSubscription)]
        [Configurable(ConfigurableParams.IncludeDefaultValue | ConfigurableParams.SkipOnCreate)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Create | NoAuditDetailAttributeOptions.Edit | NoAuditDetailAttributeOptions.Delete)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = true)]
        public virtual InputStateStatus ActiveStatus
        {
            get
            {
                object o = this["ActiveStatus"];
                if (o == null)
                    return 0;
                return (InputStateStatus)o;

            }
            set
            {
                // Stored as int for the Int32 column, in the same way as InputIntrusionZoneStatus.
                this["ActiveStatus"] = (int)value;
            }
        }

        /// <summary>
        /// Supervision status of the input
        /// </summary>
        [PersistentProperty("SupervisionStatus", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 5)]
        [ToolTipText(typeof(CC8xInput), "CC8xInputSupervisionStatusToolTipText")]
        [UserSelectable(UserSelectableParams.ShownInNavigation | UserSelectableParams.ShownInEventSubscription)]
        [Configurable(ConfigurableParams.IncludeDefaultValue | ConfigurableParams.SkipOnCreate)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Create | NoAuditDetailAttributeOptions.Edit | NoAuditDetailAttributeOptions.Delete)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]
        public virtual InputSupervisionStatus SupervisionStatus
        {
            get
            {
                object o = this["SupervisionStatus"];
                if (o == null)
                    return 0;
                return (InputSupervisionStatus)o;

            }
            set
            {
                // Stored as int to match the DbType.Int32 column.
                this["SupervisionStatus"] = (int)value;
            }
        }

        /// <summary>
        /// ID of the controller this will be used to locate Controller instance.
        /// </summary>
        [PersistentProperty("ControllerID", DbType.Int32, Nullable = false, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(IntrusionZone), "IntrusionZoneControllerIDToolTipText")]
        [Configurable(ConfigurableParams.IncludeDefaultValue | ConfigurableParams.SkipOnCreate)]
        [ControlIntegerRangeValidation(0, int.MaxValue)]
        public virtual int ControllerID
        {
            get
            {
                // When the value is unset, int.MinValue lies outside the 0..int.MaxValue range
                // allowed by the validation attribute, so it cannot be taken for a valid
                // controller ID, while a stored 0, the declared default, reads back as 0.
                object o = this["ControllerID"];
                if (o == null)
                    return int.MinValue;
                return (int)o;

            }
            set
            {
                // This setter does no check of its own: the 0..int.MaxValue range is only declared
                // by attribute, so a negative value is accepted here.
                this["ControllerID"] = value;
            }
        }

        /// <summary>
        /// ID of the intrusion zone this input belongs to.
        /// </summary>
        [PersistentProperty("IntrusionZoneID", DbType.Int32, Nullable = false, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(IntrusionZone), "IntrusionZoneIntrusionZoneIDToolTipText")]
        [Configurable(ConfigurableParams.IncludeDefaultValue | ConfigurableParams.SkipOnCreate)]
        [ControlIntegerRangeValidation(0, int.MaxValue)]
        public virtual int IntrusionZoneID
        {
            get
            {
                object o = this["IntrusionZoneID"];
                if (o == null)
                    return int.MinValue;
                return (int)o;

            }
            set
            {
                // Like ControllerID, this setter does no range check of its own.
                this["IntrusionZoneID"] = value;
            }
        }
        #endregion

    }
}
