/*
 * Declares a workflow data object that adds no behaviour of its own. Each property overrides one
 * from CoreWorkflow and forwards its get and set straight to the base implementation. What this
 * class contributes is the attributes on the class and on each override. They attach validation
 * ranges, tooltip resource keys, UI control types, and selection and configuration flags, for code
 * that reads them by reflection. The empty parameterless constructor does nothing beyond the base
 * constructor.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.LogMessageFormats;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.Workflow;

namespace LanneDex.CrossFire.Common.Objects
{
    /// <summary>
    /// Data Service object class
    /// </summary>
    [CLSCompliant(false)]
    [Guid("90A3F3E7-63D1-4110-9CDE-D694BE7EB791")]
    [ClassDescription(typeof(WorkflowData), "WorkflowDescription")]
    [DefaultSelectionColumns("Name,Description,Enabled")]
    [ConfigurableClass(LocalityType = ConfigurableClassLocalityType.ConfigureAtTopLevelScopeAndGroupScopeOrBelow, IsExportable = true, IsGroupable = false)]
    [UserSelectable(UserSelectableParams.ExplicitlyUserSelectable)]
    [LookUpID(typeof(Partition), "PartitionKey", "PartitionID", "ObjectID", "Name")]
    [DataContract(Namespace = "LanneDex.CrossFire.Common.Objects")]
    public class WorkflowData : CoreWorkflow, LanneDex.CrossFire.Common.DataServiceLayer.Import.IImportableEntity
    {
        #region Constructors

        /// <summary>
        /// Parameterless constructor - creates a new WorkflowData object
        /// </summary>
        public WorkflowData()
        {
        }

        #endregion

        #region Importable related properties
        /// <summary>
        /// The validated range starts at 1, so zero and negative IDs fall outside it. Only the
        /// getter is overridden here, so any setter comes from the base class unchanged.
        /// </summary>
        [ControlIntegerRangeValidation(1, Int32.MaxValue)]
        public override int ObjectID
        {
            get
            {
                return base.ObjectID;
            }
        }

        /// <summary>
        /// Name and Description both use TextBox controls flagged for quick search. Together with
        /// Enabled, they match the default selection columns declared on the class.
        /// </summary>
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = true)]
        [ToolTipText(typeof(WorkflowData), "WorkflowNameToolTipText")]
        [UserSelectable(UserSelectableParams.AlwaysUserSelectable)]
        public override string Name
        {
            get
            {
                return base.Name;
            }

            set
            {
                base.Name = value;
            }
        }

        [ToolTipText(typeof(WorkflowData), "WorkflowDescriptionToolTipText")]
        [UserSelectable(UserSelectableParams.AlwaysUserSelectable)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = true)]
        public override string Description
        {
            get
            {
                return base.Description;
            }

            set
            {
                base.Description = value;
            }
        }

        /// <summary>
        /// GUID is the only property here marked as the configurable key. PartitionID and the two
        /// last-modified properties are marked System instead.
        /// </summary>
        [ToolTipText(typeof(WorkflowData), "WorkflowGUIDToolTipText")]
        [ConfigurableAttribute(ConfigurableParams.Key)]
        public override System.Guid GUID
        {
            get
            {
                return base.GUID;
            }

            set
            {
                base.GUID = value;
            }
        }

        /// <summary>
        /// Unlike ObjectID, this validation range covers every int value, including zero and
        /// negatives.
        /// </summary>
        [ToolTipText(typeof(WorkflowData), "WorkflowPartitionToolTipText")]
        [ControlIntegerRangeValidation(Int32.MinValue, Int32.MaxValue)]
        [ConfigurableAttribute(ConfigurableParams.System)]
        public override int PartitionID
        {
            get
            {
                return base.PartitionID;
            }

            set
            {
                base.PartitionID = value;
            }
        }

        /// <summary>
        /// WorkflowContent carries only the explicit selection flag, with no tooltip or UI control.
        /// It is also not among the class's default selection columns.
        /// </summary>
        [UserSelectable(UserSelectableParams.ExplicitlyUserSelectable)]
        public override string WorkflowContent
        {
            get
            {
                return base.WorkflowContent;
            }

            set
            {
                base.WorkflowContent = value;
            }
        }

        /// <summary>
        /// Enabled uses a CheckBox control with quick search turned off, unlike the text properties
        /// above.
        /// </summary>
        [ToolTipText(typeof(WorkflowData), "WorkflowEnabledToolTipText")]
        [UserSelectable(UserSelectableParams.AlwaysUserSelectable)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        public override bool Enabled
        {
            get
            {
                return base.Enabled;
            }

            set
            {
                base.Enabled = value;
            }
        }
        /// <summary>
        /// Both last-modified properties combine ObjectAdded and ObjectChanged with a bitwise OR,
        /// so they are excluded from audit detail in both cases. They also carry SuppressNotify.
        /// </summary>
        [ToolTipText(typeof(WorkflowData), "WorkflowLastModifiedByIDToolTipText")]
        [ControlIntegerRangeValidation(Int32.MinValue, Int32.MaxValue)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.ObjectAdded | NoAuditDetailAttributeOptions.ObjectChanged)]
        [ConfigurableAttribute(ConfigurableParams.System)]
        [SuppressNotify]
        public override int LastModifiedByID
        {
            get
            {
                return base.LastModifiedByID;
            }
            set
            {
                base.LastModifiedByID = value;
            }
        }

        /// <summary>
        /// This property has no range validation attribute because it is a DateTime rather than an
        /// int.
        /// </summary>
        [ToolTipText(typeof(WorkflowData), "WorkflowLastModifiedTimeToolTipText")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.ObjectAdded | NoAuditDetailAttributeOptions.ObjectChanged)]
        [SuppressNotify]
        public override DateTime LastModifiedTime
        {
            get
            {
                return base.LastModifiedTime;
            }

            set
            {
                // The given value is stored as is; this setter does not read the clock or stamp a
                // time itself.
                base.LastModifiedTime = value;
            }
        }
        #endregion
    }
}
