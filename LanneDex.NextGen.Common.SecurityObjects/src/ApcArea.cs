namespace LanneDex.NextGen.Common.SecurityObjects
{
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.LogMessageFormats;
    using LanneDex.CrossFire.Common.Shared;
    using LanneDex.NextGen.Common.SecurityObjectDefinitions;
    using System.Collections;
    using System.Diagnostics;
    using System.Resources;
    using System.Runtime.InteropServices;
    using System.Runtime.Serialization;

    /// <summary>
    /// Implements the ApcArea object
    /// </summary>
    [System.CLSCompliant(false), Guid("0705f923-468a-4cff-9532-06ee139b50c4")]
    [ClassDescription(typeof(ApcArea), "ApcAreaDescription")]
    [UserSelectable(UserSelectableParams.CannotBeCreated, MinimumSupportedVersion = "99.0.0.0")]
    [LookUpID(typeof(LanneDex.CrossFire.Common.Objects.Partition), "PartitionKey", "PartitionID", "ObjectID", "Name")]
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjects")]
    public class ApcArea : Area, IApcArea
    {
        /// <summary>
        /// Display name
        /// </summary>
        /// <returns>display string</returns>
        public override string ToString()
        {
            // Returns Name unchanged, so a null Name gives a null display string.
            return this.Name;
        }
        
        /// <summary>
        /// Initialize the area.
        /// </summary>
        /// <param name="loadContainer">If load container.</param>
        protected override void Initialize(bool loadContainer)
        {
            // Verbose trace is written before base initialization so the entry is logged even if
            // the base call throws.
            Utilities.XFTrace(_traceSwitch, TraceLevel.Verbose, "In ApcArea.Initialize");
            base.Initialize(loadContainer);
            // Reading State here forces it to be evaluated right after base initialization; the
            // value itself is discarded.
            _ = base.State;
        }
        
        /// <summary>
        /// Validate the Area
        /// </summary>
        protected override void Validate()
        {
            // The trace is written before base validation, so a failing validation still leaves
            // the entry in the trace output.
            Utilities.XFTrace(_traceSwitch, TraceLevel.Verbose, "In ApcArea.Validate");
            base.Validate();            

        }

        /// <summary>
        /// Provides object audit formatting
        /// </summary>
        /// <param name="messageType">A string that indicates the type of message being logged.</param>
        /// <param name="args">An array of PropertyChangedEventArgs objects</param>
        /// <param name="noAuditDetailList">An array of properties that do not require audit messages.</param>
        /// <param name="auditProperties">A hashtable of audited properties and their default visibility attribute.</param>
        /// <param name="enableFieldAudit">If true, field level audit is enabled.</param>
        /// <param name="enableNoDetailAudit">If true, no detail level audit is enabled.</param>
        /// <param name="reserved">Reserved for future use.</param>
        /// <returns>An array of objects to be formated into keyword/value and data pairs that will be passed into IECLogMessage.ConvertToEvent.</returns>
        protected override object[] ObjectAuditInfo(string messageType, PropertyChangedEventArgs[] args, Hashtable noAuditDetailList, Hashtable auditProperties, bool enableFieldAudit, bool enableNoDetailAudit, object reserved)
        {
            // messageType must not be null, since Equals is called on it directly; the comparison
            // is case-sensitive.
            if (enableFieldAudit && (messageType.Equals("ObjectChanged")) && (args != null) && (auditProperties != null))
            {
                // Only for "ObjectChanged" messages with field auditing on and non-null args and
                // auditProperties; the lookup may replace args through ref, so the base call below
                // formats the converted entries rather than the raw IDs.
                LookupNameWithID.ConvertIdsToNames(this, ref args, enableFieldAudit, auditProperties);
            }

            // Every other message type, or a disabled field audit, passes through to the base
            // formatting with the arguments unchanged.
            return base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties, enableFieldAudit, enableNoDetailAudit, reserved);
        }
        #region IApcArea Members

        /// <summary>
        /// Cleans the container for maintenance mode view.
        /// </summary>
        public void CleanContainerforMaintenanceModeView()
        {
        }

        #endregion
        
    }
}
