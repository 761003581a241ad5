namespace LanneDex.NextGen.Common.SecurityObjects
{
    using LanneDex.NextGen.Common.SecurityObjectDefinitions;

    using System;
    using System.Collections;
    using System.Diagnostics;
    using System.Runtime.InteropServices;
    using System.Runtime.Serialization;
    
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.Objects;
    using LanneDex.CrossFire.Common.ObjectDefinitions;
    using LanneDex.CrossFire.Common.Shared;
    using LanneDex.CrossFire.Common.LogMessageFormats;

    /// <summary>
    /// The ISCArea object definition
    /// </summary>
    [CLSCompliant(false)]
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjects")]
    [Guid("af3a097b-2fd6-4405-9bc5-1f18a1c97a62")]
    [ClassDescription(typeof(ISCArea), "ISCAreaDescription")]
    [UserSelectable(UserSelectableParams.AllButSearch, MinimumSupportedVersion = @"99.0.0.0")]
    [LookUpID(typeof(Partition), "PartitionKey", "PartitionID", "ObjectID", "Name")]
    public class ISCArea : Area, IISCArea
    {
        /// <summary>
        /// Initialize us after creation or load from persistent storage
        /// </summary>
        /// <param name="loadContainer"></param>   
        protected override void Initialize(bool loadContainer)
        {
            Utilities.XFTrace(_traceSwitch, TraceLevel.Verbose, "In ISCArea.Initialize");

            // The base class must initialize first so that the state read afterwards reflects the
            // loaded object.
            base.Initialize(loadContainer);

            ObjectState state = this.State;
        }

        /// <summary>
        /// Do any validation on the items before we attempt to write them to the database
        /// </summary>
        protected override void Validate()
        {
            // Areas of this type can never be created from here; only existing ones can be saved.
            // The throw comes before base.Validate, so no base checks run for a new object.
            if (this.State == ObjectState.New)
            {
                try
                {
                    DataServiceException ex = new DataServiceException("NoNewISC", typeof(ISCArea));
                    ex.ReasonCode = DataServiceLayerExceptionCode.InvalidOperation;
                    throw ex;
                }
                catch(DataServiceException)
                {
                    throw;
                }
            }

            Utilities.XFTrace(_traceSwitch, TraceLevel.Verbose, "In Area.Validate");

            base.Validate();
        }


		#region synchronized auditing
		/// <summary>
		/// Object audit information getter
		/// </summary>
		/// <param name="messageType"></param>
		/// <param name="args"></param>
		/// <param name="noAuditDetailList"></param>
		/// <param name="auditProperties"></param>
		/// <param name="enableFieldAudit"></param>
		/// <param name="enableNoDetailAudit"></param>
		/// <param name="reserved"></param>
		/// <returns></returns>
		protected override object[] ObjectAuditInfo(string messageType, PropertyChangedEventArgs[] args,
			Hashtable noAuditDetailList, Hashtable auditProperties, bool enableFieldAudit, bool enableNoDetailAudit, object reserved)
		{
			//convert partition id to names - use args
			if (enableFieldAudit)
				if (messageType.Equals("ObjectChanged") && args != null && auditProperties != null)
				{
					// On a field-level change audit, the partition ID in the changed values is
					// swapped for its name before the base builds the entry; with field audit off
					// or no args or properties, IDs are journaled as they are.
					LookupNameWithID.ConvertIdsToNames(this, ref args, enableFieldAudit, auditProperties);
				}
			return base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties, enableFieldAudit, enableNoDetailAudit, reserved);
		}
		#endregion synchronized auditing

        /// <summary>
        /// This is ONLY for view mode.
        /// Nothing needs cleaning for this area type.
        /// </summary>
        public void CleanContainerforMaintenanceModeView()
        {
        }

    }
}
