/*
 * Holds one monitoring point that belongs to a bidirectional device, stored through the base
 * data-service indexer: its name, partition, enabled flag, five activation and five deactivation
 * message ids, five activation statuses, five journal messages and an acknowledgement message.
 * Each persistent property reads its stored value by column name and substitutes a fallback
 * (int.MinValue, an empty string, false, Guid.Empty, a minimum date or Unknown) when the stored
 * value is null. Initialize fills the object's Container by querying action items whose source is
 * this object and monitoring points whose BiDirectionalDeviceID equals this object's own key
 * value, then hands over to the base. Validate first ties the point to its aggregate device and
 * copies that device's partition, then limits journal messages to 200 characters. The ObjectKey
 * wrappers and MonitorState are computed on each read from the stored ids and statuses.
 */
namespace LanneDex.NextGen.GeneralPurposeInterface.Objects
{
	using System;
	using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Runtime.Serialization;    
    using System.Runtime.InteropServices;
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.ObjectDefinitions;
    using LanneDex.CrossFire.Common.Shared;    
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.DataServiceLayer.Import;
	using LanneDex.CrossFire.Common.ClientInterfaceLayer;
    using LanneDex.CrossFire.Common.Objects;

	/// <summary>
	/// BiDirectionalMonitoringPoint
	/// </summary>
	[CLSCompliant(false)]
    [LookUpID(typeof(BiDirectionalMessageProtocol), "ActivationMessage1", "ActivationMessageID1", "ObjectID", "Name")]
    [LookUpID(typeof(BiDirectionalMessageProtocol), "ActivationMessage2", "ActivationMessageID2", "ObjectID", "Name")]
    [LookUpID(typeof(BiDirectionalMessageProtocol), "ActivationMessage3", "ActivationMessageID3", "ObjectID", "Name")]
    [LookUpID(typeof(BiDirectionalMessageProtocol), "ActivationMessage4", "ActivationMessageID4", "ObjectID", "Name")]
    [LookUpID(typeof(BiDirectionalMessageProtocol), "ActivationMessage5", "ActivationMessageID5", "ObjectID", "Name")]
    [LookUpID(typeof(BiDirectionalMessageProtocol), "DeactivationMessage1", "DeactivationMessageID1", "ObjectID", "Name")]
    [LookUpID(typeof(BiDirectionalMessageProtocol), "DeactivationMessage2", "DeactivationMessageID2", "ObjectID", "Name")]
    [LookUpID(typeof(BiDirectionalMessageProtocol), "DeactivationMessage3", "DeactivationMessageID3", "ObjectID", "Name")]
    [LookUpID(typeof(BiDirectionalMessageProtocol), "DeactivationMessage4", "DeactivationMessageID4", "ObjectID", "Name")]
    [LookUpID(typeof(BiDirectionalMessageProtocol), "DeactivationMessage5", "DeactivationMessageID5", "ObjectID", "Name")]
    [LookUpID(typeof(Partition), "PartitionKey", "PartitionID", "ObjectID", "Name")]
	[ObjectKeyTagPropertiesAttribute(new string[] {"BiDirectionalDeviceID"})]
    [Guid("0BDD8FBA-F4E7-4DEC-A4D1-B1B14645D292")]
    [PersistentClass("BiDirectionalMonitoringPoint", false)]
    [ClassDescription(typeof(LanneDex.NextGen.GeneralPurposeInterface.Objects.BiDirectionalMonitoringPoint), "BiDirectionalMonitoringPointDescription")]
    [UserSelectable(UserSelectableParams.Explicit)]
	[DataContract(Namespace = "LanneDex.NextGen.GeneralPurposeInterface.Objects")]
    [ConfigurableClass(LocalityType = ConfigurableClassLocalityType.LocalOnly, ExistOnMAS = false)]
    public class BiDirectionalMonitoringPoint : DataServiceObject, LanneDex.CrossFire.Common.Core.IHardwareObject, LanneDex.NextGen.GeneralPurposeInterface.Objects.IBiDirectionalMonitoringPoint, LanneDex.CrossFire.Common.DataServiceLayer.Import.IImportable
	{
		/// <summary>
        /// See <see cref="LanneDex.CrossFire.Common.DataServiceLayer.DataServiceObject.ToString"/> for more information.
        /// </summary>
        public override string ToString()
        {
            // Name falls back to an empty string when nothing is stored, so this never returns
            // null even for a freshly created point.
            return this.Name;
        }

        /// <summary>
        /// Copies all properties of the current instance to another provided instance.
        /// </summary>
        public override void CopyTo(LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceObject newObject)
        {
            // Using `as` turns a wrong argument type into null instead of an InvalidCastException,
            // so the check below can throw an ArgumentException with a message naming the expected
            // interface.
            LanneDex.NextGen.GeneralPurposeInterface.Objects.IBiDirectionalMonitoringPoint newPoint = newObject as LanneDex.NextGen.GeneralPurposeInterface.Objects.IBiDirectionalMonitoringPoint;

            if (newPoint == null)
            {
                // A null argument also lands here, because `as` on null yields null.
                throw new ArgumentException(string.Concat("CopyTo of BiDirectionalMonitoringPoint Object did not get an ", "IBiDirectionalMonitoringPoint", " Object passed in."));
            }

			// Only the acknowledgement message, the ten message ids and the five journal messages
			// are assigned here; Name, Description, PartitionID, Enabled, BiDirectionalDeviceID
			// and the activation statuses are not set by this method. The raw id properties are
			// copied rather than the ObjectKey wrappers, so an unset id travels as int.MinValue
			// instead of being turned into 0.
			newPoint.AcknowledgementMessage = this.AcknowledgementMessage;
			newPoint.ActivationMessageID1 = this.ActivationMessageID1;
			newPoint.ActivationMessageID2 = this.ActivationMessageID2;
			newPoint.ActivationMessageID3 = this.ActivationMessageID3;
			newPoint.ActivationMessageID4 = this.ActivationMessageID4;
			newPoint.ActivationMessageID5 = this.ActivationMessageID5;
			newPoint.DeactivationMessageID1 = this.DeactivationMessageID1;
			newPoint.DeactivationMessageID2 = this.DeactivationMessageID2;
			newPoint.DeactivationMessageID3 = this.DeactivationMessageID3;
			newPoint.DeactivationMessageID4 = this.DeactivationMessageID4;
			newPoint.DeactivationMessageID5 = this.DeactivationMessageID5;
			newPoint.JournalMessage1 = this.JournalMessage1;
			newPoint.JournalMessage2 = this.JournalMessage2;
			newPoint.JournalMessage3 = this.JournalMessage3;
			newPoint.JournalMessage4 = this.JournalMessage4;
			newPoint.JournalMessage5 = this.JournalMessage5;
			
            // The base copy runs after the assignments above, so any property the base also writes
            // ends up with the base's value.
            base.CopyTo(newObject);
        }

        /// <summary>
		/// Initalizes the instance. Loads the container on demand.
		/// </summary>
		/// <param name="loadContainer">True if the container should be loaded.</param>
		protected override void Initialize(bool loadContainer)
		{
			// A template leaves immediately, skipping both the child queries and base.Initialize.
			if (this.Template)
			{
				return;
			}

			// When loadContainer is false the queries are skipped and only base.Initialize runs.
			if (loadContainer)
			{
				// Without a key there is no id to filter on, so control goes straight to
				// base.Initialize with an empty Container.
				if (this.ObjectKey != null)
				{
					try
					{
						// The question marks are bound by position from the parameters array: the
						// first to SourceID, the second to SourceType.
						string filter = "SourceID = ? and SourceType = ?";
						// The key's first value is unboxed as int, so it must be a boxed int;
						// SourceType is matched against the full name of the key's class type, a
						// namespace-qualified string rather than a short class name.
						object[] parameters = new object[] { (int)this.ObjectKey.Values[0], this.ObjectKey.ClassType.FullName };
						// If FindCollection returns something that is not IEnumerable, collection
						// becomes null, the next `as` also gives null, and the action-item block
						// is skipped without error.
						System.Collections.IEnumerable collection = ClientServerConnection.Instance.FindCollection(typeof(ActionItem), filter, parameters) as System.Collections.IEnumerable;
						// The result must also implement IDataServiceCollection, because the loop
						// needs its LoadContainerOnEnumeration switch and Dispose.
						IDataServiceCollection objectCollection = collection as IDataServiceCollection;
						if (objectCollection != null)
						{
							// Switched off before the loop, so the enumeration runs with container
							// loading disabled for the objects it yields.
							objectCollection.LoadContainerOnEnumeration = false;
							// Each enumerated element is cast to ActionItem by the foreach, so an
							// element of another type raises InvalidCastException, which the catch
							// blocks below do not handle.
							foreach (ActionItem childObject in (objectCollection as System.Collections.Generic.IEnumerable<DataServiceObject>))
							{
								// Children are added in the order the collection yields them;
								// nothing here removes entries already in Container, so a second
								// call with loadContainer true would add the same items again.
								this.Container.Add(childObject);
							}
							// The collection is disposed only after every item has been moved into
							// Container.
							objectCollection.Dispose();
						}
					
						// The filter variable is reused for a second query that compares
						// BiDirectionalDeviceID with this point's own key value, not with this
						// point's BiDirectionalDeviceID; for a point whose key value is 42, points
						// with BiDirectionalDeviceID 42 are added.
						filter = "BiDirectionalDeviceID = ?";
						// The same int unboxing of the key's first value applies here as in the
						// first query.
						parameters = new object[] { (int)this.ObjectKey.Values[0] };
						// The queried type is this class itself, so the children found here are
						// monitoring points.
						System.Collections.IEnumerable secondCollection = ClientServerConnection.Instance.FindCollection(typeof(LanneDex.NextGen.GeneralPurposeInterface.Objects.BiDirectionalMonitoringPoint), filter, parameters) as System.Collections.IEnumerable;
						IDataServiceCollection secondObjectCollection = secondCollection as IDataServiceCollection;
						if (secondObjectCollection != null)
						{
							// Container loading is switched off for this collection too, before
							// its enumeration starts.
							secondObjectCollection.LoadContainerOnEnumeration = false;
							// The foreach casts each element to BiDirectionalMonitoringPoint, so
							// every element yielded must be of that type.
							foreach (LanneDex.NextGen.GeneralPurposeInterface.Objects.BiDirectionalMonitoringPoint childObject in (secondObjectCollection as System.Collections.Generic.IEnumerable<DataServiceObject>))
							{
								// These points join Container after the action items, so Container
								// lists action items first and monitoring points second.
								this.Container.Add(childObject);
							}
							// Disposed once its points have been added, matching the handling of
							// the first collection.
							secondObjectCollection.Dispose();
						}
					}						
					catch (ArgumentException)
					{
					}
					catch (DataServiceException)
					{
						// A DataServiceException from either query ends the method here without
						// base.Initialize, keeping any children already added; an
						// ArgumentException is caught by the empty block above instead, and
						// execution continues to base.Initialize.
						return;
					}
				}
			}

			// Reached when loadContainer is false, when there is no key, after both queries
			// succeed, or after an ArgumentException.
			base.Initialize(loadContainer);
		}

		/// <summary>
        /// Validates this instance of the BiDirectionalMonitoringPoint class.
        /// </summary>
        protected override void Validate(LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceObject currentOperator)
        {
            // When the aggregate is a BiDirectionalDevice its ObjectID overwrites
            // BiDirectionalDeviceID, so whatever device id was set before is replaced; any other
            // aggregate type, or none, leaves the id as it was.
            if (this.Aggregate != null)
			{
				var aggregate = this.Aggregate as BiDirectionalDevice;
				if (aggregate != null)
				{
					this.BiDirectionalDeviceID = aggregate.ObjectID;
				}
			}
			// Runs after the aggregate copy above, so a new point under a device looks up that
			// device's partition.
			this.ValidatePartition();
            // For a new point all five journal messages are checked in order 1 to 5 and the first
            // one over 200 characters throws, matching the column size of 200; if messages 2 and 4
            // both hold 201 characters, only JournalMessage2TextInValid is raised. A null stored
            // value reads as an empty string, so its Length is 0 and it passes.
            if (this.State == ObjectState.New)
            {
				try
				{

					if (this.JournalMessage1.Length > 200)
					{
						// The exception carries a message key and this type, and its ReasonCode is
						// set to ParameterValueInvalid before it is thrown.
						var e = new DataServiceException("JournalMessage1TextInValid", typeof(BiDirectionalMonitoringPoint));
						e.ReasonCode = DataServiceLayerExceptionCode.ParameterValueInvalid;
						throw e;
					}
					if (this.JournalMessage2.Length > 200)
					{
						// Same check and reason code as the first message, reported under the
						// JournalMessage2 key.
						var e = new DataServiceException("JournalMessage2TextInValid", typeof(BiDirectionalMonitoringPoint));
						e.ReasonCode = DataServiceLayerExceptionCode.ParameterValueInvalid;
						throw e;
					}
					if (this.JournalMessage3.Length > 200)
					{
						// Same check for the third message, reported under the JournalMessage3
						// key.
						var e = new DataServiceException("JournalMessage3TextInValid", typeof(BiDirectionalMonitoringPoint));
						e.ReasonCode = DataServiceLayerExceptionCode.ParameterValueInvalid;
						throw e;
					}
					if (this.JournalMessage4.Length > 200)
					{
						// Same check for the fourth message, reported under the JournalMessage4
						// key.
						var e = new DataServiceException("JournalMessage4TextInValid", typeof(BiDirectionalMonitoringPoint));
						e.ReasonCode = DataServiceLayerExceptionCode.ParameterValueInvalid;
						throw e;
					}
					if (this.JournalMessage5.Length > 200)
					{
						// Same check for the fifth message, reported under the JournalMessage5
						// key.
						var e = new DataServiceException("JournalMessage5TextInValid", typeof(BiDirectionalMonitoringPoint));
						e.ReasonCode = DataServiceLayerExceptionCode.ParameterValueInvalid;
						throw e;
					}
				}
				catch (DataServiceException)
				{
					// The bare throw rethrows the same exception object, so callers see the
					// original exception and its stack trace.
					throw;
				}
            }
			else if (this.State == ObjectState.Modified)
			{
				// For a modified point a message is checked only when its name is present in
				// ChangedPropertyDictionary, so an over-long value that was loaded and not changed
				// passes; a point in any state other than New or Modified gets no length check at
				// all, though the device id copy and partition sync above still run.
				try
				{

					// The dictionary keys are the same property names the indexer uses, so a key
					// such as "JournalMessage1" has to stay in step with the property's column
					// name.
					if (ChangedPropertyDictionary.ContainsKey("JournalMessage1") && this.JournalMessage1.Length > 200)
					{
						var e = new DataServiceException("JournalMessage1TextInValid", typeof(BiDirectionalMonitoringPoint));
						e.ReasonCode = DataServiceLayerExceptionCode.ParameterValueInvalid;
						throw e;
					}
					// Checked only when JournalMessage2 is among the changed properties, with the
					// same 200-character limit.
					if (ChangedPropertyDictionary.ContainsKey("JournalMessage2") && this.JournalMessage2.Length > 200)
					{
						var e = new DataServiceException("JournalMessage2TextInValid", typeof(BiDirectionalMonitoringPoint));
						e.ReasonCode = DataServiceLayerExceptionCode.ParameterValueInvalid;
						throw e;
					}
					// Checked only when JournalMessage3 is among the changed properties, with the
					// same limit.
					if (ChangedPropertyDictionary.ContainsKey("JournalMessage3") && this.JournalMessage3.Length > 200)
					{
						var e = new DataServiceException("JournalMessage3TextInValid", typeof(BiDirectionalMonitoringPoint));
						e.ReasonCode = DataServiceLayerExceptionCode.ParameterValueInvalid;
						throw e;
					}
					// Checked only when JournalMessage4 is among the changed properties, with the
					// same limit.
					if (ChangedPropertyDictionary.ContainsKey("JournalMessage4") && this.JournalMessage4.Length > 200)
					{
						var e = new DataServiceException("JournalMessage4TextInValid", typeof(BiDirectionalMonitoringPoint));
						e.ReasonCode = DataServiceLayerExceptionCode.ParameterValueInvalid;
						throw e;
					}
					// Checked only when JournalMessage5 is among the changed properties, with the
					// same limit.
					if (ChangedPropertyDictionary.ContainsKey("JournalMessage5") && this.JournalMessage5.Length > 200)
					{
						var e = new DataServiceException("JournalMessage5TextInValid", typeof(BiDirectionalMonitoringPoint));
						e.ReasonCode = DataServiceLayerExceptionCode.ParameterValueInvalid;
						throw e;
					}
				}
				catch (DataServiceException)
				{
					// Rethrows unchanged, as in the branch for new points.
					throw;
				}			
			}
        }

		// Copies the owning device's PartitionID onto this point when they differ; for a device in
		// partition 3 and a point in partition 1 the point becomes partition 3. Any exception
		// raised during the lookup or comparison is caught and ignored, leaving PartitionID as it
		// was.
		private void ValidatePartition()
		{
            try
			{
                // The device is looked up by BiDirectionalDeviceID, which reads int.MinValue when
                // no device id is stored; a null result skips the partition update.
                object newObject = ClientServerConnection.Instance.FindObject(typeof(BiDirectionalDevice), this.BiDirectionalDeviceID, false) as IDataServiceObject;
			
				// If the object found is not a BiDirectionalDevice, the `as` cast yields null,
				// reading PartitionID from it throws NullReferenceException, the catch below
				// absorbs it and the partition stays unchanged.
				if (newObject != null && this.PartitionID != (newObject as BiDirectionalDevice).PartitionID)
				{
					// Written only when the values differ, so an already matching point gets no
					// assignment.
					this.PartitionID = (newObject as BiDirectionalDevice).PartitionID;
				}

			}
			catch (Exception)
			{ }
		}

        /// <summary>
        /// Gets/sets the object id of the parent object. This is used for creation of an object under a view container.
        /// </summary>
        [PropertyCacheEnabled("BiDirectionalDeviceID")]
		[NoAuditDetail()]
        public int ParentObjectID
        {
            // Reads the same stored BiDirectionalDeviceID value, so this and BiDirectionalDeviceID
            // always agree; int.MinValue is returned when no device id is stored.
            get
            {
                return this.BiDirectionalDeviceID;
            }
            set
            {
                // Writes BiDirectionalDeviceID, so setting the parent id is the same as setting
                // the device id; Validate can overwrite it again from the aggregate.
                BiDirectionalDeviceID = value;
            }
        }

        /// <summary>
        /// Gets/sets the object type of the parent object. This is used for creation of an object under a view container.
        /// </summary>
        [PropertyCacheEnabled("BiDirectionalDeviceID")]
		[NoAuditDetail()]
        public Type ParentObjectType
        {
            get
            {
                // Always BiDirectionalDevice, whatever has been assigned.
                return typeof(BiDirectionalDevice);
            }
            // The setter ignores the value it receives, so the parent type cannot be changed.
            set
            {
            }
        }
		
		/// <summary>
		/// Gets the monitor state of the Monitoring Point.
		/// </summary>
		[PropertyCacheEnabled("ActivatedStatus1,ActivatedStatus2,ActivatedStatus3,ActivatedStatus4,ActivatedStatus5")]
		[MonitorState]
		[NoAuditDetail]
		public BiDirectionalMonitoringPointMonitorState MonitorState
		{
			get
			{
				// Starts at Unknown and keeps it when no status is Activated or Deactivated and
				// the point is enabled.
				var resultMonitorState = BiDirectionalMonitoringPointMonitorState.Unknown;
				// Any of the five statuses being Activated wins over everything else; with
				// statuses Deactivated, Activated, Unknown, Unknown, Unknown the result is
				// Activated.
				if (this.ActivatedStatus1 == ActivationStatus.Activated || this.ActivatedStatus2 == ActivationStatus.Activated
				|| this.ActivatedStatus3 == ActivationStatus.Activated || this.ActivatedStatus4 == ActivationStatus.Activated
				|| this.ActivatedStatus5 == ActivationStatus.Activated)
				{
					resultMonitorState = BiDirectionalMonitoringPointMonitorState.Activated;
				}
				else if (this.ActivatedStatus1 == ActivationStatus.Deactivated || this.ActivatedStatus2 == ActivationStatus.Deactivated
				|| this.ActivatedStatus3 == ActivationStatus.Deactivated || this.ActivatedStatus4 == ActivationStatus.Deactivated
				|| this.ActivatedStatus5 == ActivationStatus.Deactivated)
				{
					resultMonitorState = BiDirectionalMonitoringPointMonitorState.Deactivated;
				}
				else if (this.Enabled == false)
				{
					resultMonitorState = BiDirectionalMonitoringPointMonitorState.Disabled;
				}

				return resultMonitorState;
			}
		}


		/// <summary>
        /// Partition the object is part of
        /// </summary>		
        [PropertyCacheEnabled("PartitionID")]
        [ToolTipText(typeof(LanneDex.NextGen.GeneralPurposeInterface.Objects.BiDirectionalMonitoringPoint), "PartitionToolTipText")]
        [NoAuditDetail()]
        [UserSelectable(UserSelectableParams.UpdateAllowed | UserSelectableParams.ViewAllowed)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl", QuickSearch = false)]
        [Configurable(ConfigurableParams.ovrdateom)]
        public ObjectKey PartitionKey
        {
		    get
            {
				// Any PartitionID below 1, including the int.MinValue read when nothing is stored,
				// is presented as a Partition key with value 0.
				if (this.PartitionID < 1)
				{
                     return new ObjectKey(typeof(LanneDex.CrossFire.Common.Objects.Partition), 0);
				}
				else
				{
                     // A stored partition of 1 or more is passed through unchanged, for example 5
                     // becomes a Partition key with value 5.
                     return new ObjectKey(typeof(LanneDex.CrossFire.Common.Objects.Partition), this.PartitionID);
				}
			}
			set {
					// A null key, a key with null Values, or a null first value sets PartitionID
					// to 1, the persistent default, so reading back an unset partition yields 0
					// but writing an empty key yields 1.
					if (value == null  || value.Values == null || value.Values[0] == null)
					{
						this.PartitionID = 1;
						return;
					}
					else
					{
						// Otherwise the first key value is unboxed as int, so it must be a boxed
						// int or an InvalidCastException is thrown.
						this.PartitionID = (int)value.Values[0];
					}
				}
        }						
        /// <summary>
        /// Message to send and receive for Activation1.
        /// </summary>		
        [UserSelectable(UserSelectableParams.UpdateAllowed | UserSelectableParams.ViewAllowed)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl")]
        [ToolTipText(typeof(LanneDex.NextGen.GeneralPurposeInterface.Objects.BiDirectionalMonitoringPoint), "BiDirectionalMonitoringPointActivationMessage1ToolTipText")]
        [PropertyCacheEnabled("ActivationMessageID1")]
        [Configurable(ConfigurableParams.dateom)]
        [Configurable(ConfigurableParams.edOspox)]
        [NoAuditDetail()]
        public LanneDex.CrossFire.Common.Core.ObjectKey ActivationMessage1
        {
            get
            {
                // int.MinValue, the value read when no id is stored, becomes 0 in the key; a
                // stored 0, the persistent default, also gives 0, so both cases look the same to
                // the selection control.
                return new ObjectKey(typeof(BiDirectionalMessageProtocol), new object[] { (int.MinValue == this.ActivationMessageID1) ? 0 : this.ActivationMessageID1 });
            }
            set
            {
                // The first key value is unboxed as int and stored as is; assigning the key read
                // from an unset slot stores 0, not int.MinValue, so a read-then-write round trip
                // changes the raw id from int.MinValue to 0.
                this.ActivationMessageID1 = (int)value.Values[0];
            }
        }
		
        /// <summary>
        /// Message to send and receive for Activation2.
        /// </summary>		
        [UserSelectable(UserSelectableParams.UpdateAllowed | UserSelectableParams.ViewAllowed)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl")]
        [ToolTipText(typeof(LanneDex.NextGen.GeneralPurposeInterface.Objects.BiDirectionalMonitoringPoint), "BiDirectionalMonitoringPointActivationMessage2ToolTipText")]
        [PropertyCacheEnabled("ActivationMessageID2")]
        [Configurable(ConfigurableParams.dateom)]
        [Configurable(ConfigurableParams.edOspox)]
        [NoAuditDetail()]
        public LanneDex.CrossFire.Common.Core.ObjectKey ActivationMessage2
        {
            get
            {
                // Same mapping as the first activation slot: an unset ActivationMessageID2 is
                // presented as 0.
                return new ObjectKey(typeof(BiDirectionalMessageProtocol), new object[] { (int.MinValue == this.ActivationMessageID2) ? 0 : this.ActivationMessageID2 });
            }
            set
            {
                // Stores the first key value as ActivationMessageID2; it must be a boxed int.
                this.ActivationMessageID2 = (int)value.Values[0];
            }
        }
		
        /// <summary>
        /// Message to send and receive for Activation3.
        /// </summary>		
        [UserSelectable(UserSelectableParams.UpdateAllowed | UserSelectableParams.ViewAllowed)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl")]
        [ToolTipText(typeof(LanneDex.NextGen.GeneralPurposeInterface.Objects.BiDirectionalMonitoringPoint), "BiDirectionalMonitoringPointActivationMessage3ToolTipText")]
        [PropertyCacheEnabled("ActivationMessageID3")]
        [Configurable(ConfigurableParams.dateom)]
        [Configurable(ConfigurableParams.edOspox)]
        [NoAuditDetail()]
        public LanneDex.CrossFire.Common.Core.ObjectKey ActivationMessage3
        {
            get
            {
                // An unset ActivationMessageID3 is presented as 0 in the key.
                return new ObjectKey(typeof(BiDirectionalMessageProtocol), new object[] { (int.MinValue == this.ActivationMessageID3) ? 0 : this.ActivationMessageID3 });
            }
            set
            {
                // Stores the first key value as ActivationMessageID3, unboxed as int.
                this.ActivationMessageID3 = (int)value.Values[0];
            }
        }
		
        /// <summary>
        /// Message to send and receive for Activation4.
        /// </summary>		
        [UserSelectable(UserSelectableParams.UpdateAllowed | UserSelectableParams.ViewAllowed)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl")]
        [ToolTipText(typeof(LanneDex.NextGen.GeneralPurposeInterface.Objects.BiDirectionalMonitoringPoint), "BiDirectionalMonitoringPointActivationMessage4ToolTipText")]
        [PropertyCacheEnabled("ActivationMessageID4")]
        [Configurable(ConfigurableParams.dateom)]
        [Configurable(ConfigurableParams.edOspox)]
        [NoAuditDetail()]
        public LanneDex.CrossFire.Common.Core.ObjectKey ActivationMessage4
        {
            get
            {
                // An unset ActivationMessageID4 is presented as 0 in the key.
                return new ObjectKey(typeof(BiDirectionalMessageProtocol), new object[] { (int.MinValue == this.ActivationMessageID4) ? 0 : this.ActivationMessageID4 });
            }
            set
            {
                // Stores the first key value as ActivationMessageID4, unboxed as int.
                this.ActivationMessageID4 = (int)value.Values[0];
            }
        }
		
        /// <summary>
        /// Message to send and receive for Activation5.
        /// </summary>		
        [UserSelectable(UserSelectableParams.UpdateAllowed | UserSelectableParams.ViewAllowed)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl")]
        [ToolTipText(typeof(LanneDex.NextGen.GeneralPurposeInterface.Objects.BiDirectionalMonitoringPoint), "BiDirectionalMonitoringPointActivationMessage5ToolTipText")]
        [PropertyCacheEnabled("ActivationMessageID5")]
        [Configurable(ConfigurableParams.dateom)]
        [Configurable(ConfigurableParams.edOspox)]
        [NoAuditDetail()]
        public LanneDex.CrossFire.Common.Core.ObjectKey ActivationMessage5
        {
            get
            {
                // An unset ActivationMessageID5 is presented as 0 in the key.
                return new ObjectKey(typeof(BiDirectionalMessageProtocol), new object[] { (int.MinValue == this.ActivationMessageID5) ? 0 : this.ActivationMessageID5 });
            }
            set
            {
                // Stores the first key value as ActivationMessageID5, unboxed as int.
                this.ActivationMessageID5 = (int)value.Values[0];
            }
        }
		
        /// <summary>
        /// Message to send and receive for Deactivation1.
        /// </summary>		
        [UserSelectable(UserSelectableParams.UpdateAllowed | UserSelectableParams.ViewAllowed)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl")]
        [ToolTipText(typeof(LanneDex.NextGen.GeneralPurposeInterface.Objects.BiDirectionalMonitoringPoint), "BiDirectionalMonitoringPointDeactivationMessage1ToolTipText")]
        [PropertyCacheEnabled("DeactivationMessageID1")]
        [Configurable(ConfigurableParams.dateom)]
        [Configurable(ConfigurableParams.edOspox)]
        [NoAuditDetail()]
        public LanneDex.CrossFire.Common.Core.ObjectKey DeactivationMessage1
        {
            get
            {
                // Deactivation keys follow the activation mapping: int.MinValue in
                // DeactivationMessageID1 is shown as 0.
                return new ObjectKey(typeof(BiDirectionalMessageProtocol), new object[] { (int.MinValue == this.DeactivationMessageID1) ? 0 : this.DeactivationMessageID1 });
            }
            set
            {
                // Stores the first key value as DeactivationMessageID1; a null key or null Values
                // throws NullReferenceException, since there is no null check here unlike
                // PartitionKey.
                this.DeactivationMessageID1 = (int)value.Values[0];
            }
        }
		
        /// <summary>
        /// Message to send and receive for Deactivation2.
        /// </summary>		
        [UserSelectable(UserSelectableParams.UpdateAllowed | UserSelectableParams.ViewAllowed)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl")]
        [ToolTipText(typeof(LanneDex.NextGen.GeneralPurposeInterface.Objects.BiDirectionalMonitoringPoint), "BiDirectionalMonitoringPointDeactivationMessage2ToolTipText")]
        [PropertyCacheEnabled("DeactivationMessageID2")]
        [Configurable(ConfigurableParams.dateom)]
        [Configurable(ConfigurableParams.edOspox)]
        [NoAuditDetail()]
        public LanneDex.CrossFire.Common.Core.ObjectKey DeactivationMessage2
        {
            get
            {
                // An unset DeactivationMessageID2 is presented as 0 in the key.
                return new ObjectKey(typeof(BiDirectionalMessageProtocol), new object[] { (int.MinValue == this.DeactivationMessageID2) ? 0 : this.DeactivationMessageID2 });
            }
            set
            {
                // Stores the first key value as DeactivationMessageID2, unboxed as int.
                this.DeactivationMessageID2 = (int)value.Values[0];
            }
        }
		
        /// <summary>
        /// Message to send and receive for Deactivation3.
        /// </summary>		
        [UserSelectable(UserSelectableParams.UpdateAllowed | UserSelectableParams.ViewAllowed)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl")]
        [ToolTipText(typeof(LanneDex.NextGen.GeneralPurposeInterface.Objects.BiDirectionalMonitoringPoint), "BiDirectionalMonitoringPointDeactivationMessage3ToolTipText")]
        [PropertyCacheEnabled("DeactivationMessageID3")]
        [Configurable(ConfigurableParams.dateom)]
        [Configurable(ConfigurableParams.edOspox)]
        [NoAuditDetail()]
        public LanneDex.CrossFire.Common.Core.ObjectKey DeactivationMessage3
        {
            get
            {
                // An unset DeactivationMessageID3 is presented as 0 in the key.
                return new ObjectKey(typeof(BiDirectionalMessageProtocol), new object[] { (int.MinValue == this.DeactivationMessageID3) ? 0 : this.DeactivationMessageID3 });
            }
            set
            {
                // Stores the first key value as DeactivationMessageID3, unboxed as int.
                this.DeactivationMessageID3 = (int)value.Values[0];
            }
        }
		
        /// <summary>
        /// Message to send and receive for Deactivation4.
        /// </summary>		
        [UserSelectable(UserSelectableParams.UpdateAllowed | UserSelectableParams.ViewAllowed)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl")]
        [ToolTipText(typeof(LanneDex.NextGen.GeneralPurposeInterface.Objects.BiDirectionalMonitoringPoint), "BiDirectionalMonitoringPointDeactivationMessage4ToolTipText")]
        [PropertyCacheEnabled("DeactivationMessageID4")]
        [Configurable(ConfigurableParams.dateom)]
        [Configurable(ConfigurableParams.edOspox)]
        [NoAuditDetail()]
        public LanneDex.CrossFire.Common.Core.ObjectKey DeactivationMessage4
        {
            get
            {
                // An unset DeactivationMessageID4 is presented as 0 in the key.
                return new ObjectKey(typeof(BiDirectionalMessageProtocol), new object[] { (int.MinValue == this.DeactivationMessageID4) ? 0 : this.DeactivationMessageID4 });
            }
            set
            {
                // Stores the first key value as DeactivationMessageID4, unboxed as int.
                this.DeactivationMessageID4 = (int)value.Values[0];
            }
        }
		
        /// <summary>
        /// Message to send and receive for Deactivation5.
        /// </summary>		
        [UserSelectable(UserSelectableParams.UpdateAllowed | UserSelectableParams.ViewAllowed)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl")]
        [ToolTipText(typeof(LanneDex.NextGen.GeneralPurposeInterface.Objects.BiDirectionalMonitoringPoint), "BiDirectionalMonitoringPointDeactivationMessage5ToolTipText")]
        [PropertyCacheEnabled("DeactivationMessageID5")]
        [Configurable(ConfigurableParams.dateom)]
        [Configurable(ConfigurableParams.edOspox)]
        [NoAuditDetail()]
        public LanneDex.CrossFire.Common.Core.ObjectKey DeactivationMessage5
        {
            get
            {
                // An unset DeactivationMessageID5 is presented as 0 in the key.
                return new ObjectKey(typeof(BiDirectionalMessageProtocol), new object[] { (int.MinValue == this.DeactivationMessageID5) ? 0 : this.DeactivationMessageID5 });
            }
            set
            {
                // Stores the first key value as DeactivationMessageID5, unboxed as int.
                this.DeactivationMessageID5 = (int)value.Values[0];
            }
        }

        /// <summary>
        /// Unique object id of the Monitoring Point.
        /// </summary>
        [PersistentProperty("ObjectID", DbType.Int32, PrimaryKey = true, AutoGenerated = true, IsIndex = true)]
        [ToolTipText(typeof(BiDirectionalMonitoringPoint), "BiDirectionalMonitoringPointObjectIDToolTipText")]
        [UserSelectable(UserSelectableParams.ReadOnly)]
        [ControlIntegerRangeValidation(int.MinValue, int.MaxValue)]
        public virtual int ObjectID
        {
            get
            {
                object storedValue = this["ObjectID"];
                if (storedValue == null)
                {
                    // int.MinValue stands for no stored id, the same fallback used by the other
                    // integer properties here.
                    return int.MinValue;
                }
                return (int)storedValue;
            }
        }

        /// <summary>
        /// Name of the Monitoring Point.
        /// </summary>
        [PersistentProperty("Name", DbType.String, Size = 150, IsIndex = true)]
        [ToolTipText(typeof(BiDirectionalMonitoringPoint), "BiDirectionalMonitoringPointNameToolTipText")]
        [UserSelectable(UserSelectableParams.Explicit)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = true)]
        public virtual string Name
        {
            get
            {
                object storedValue = this["Name"];
                if (storedValue == null)
                {
                    // The setter stores whatever it is given, including null, which then reads
                    // back as an empty string; the 150-character column size is not checked in
                    // this class.
                    return string.Empty;
                }
                return (string)storedValue;
            }
            set
            {
                this["Name"] = value;
            }
        }

        /// <summary>
        /// Description of the Monitoring Point.
        /// </summary>
        [PersistentProperty("Description", DbType.String, Size = 500, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(BiDirectionalMonitoringPoint), "BiDirectionalMonitoringPointDescriptionToolTipText")]
        [UserSelectable(UserSelectableParams.Explicit)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = true)]
        public virtual string Description
        {
            get
            {
                object storedValue = this["Description"];
                if (storedValue == null)
                {
                    // Description is nullable and reads back as an empty string when null; its
                    // 500-character size is not checked in Validate.
                    return string.Empty;
                }
                return (string)storedValue;
            }
            set
            {
                this["Description"] = value;
            }
        }

        /// <summary>
        /// Globally unique id of the Monitoring Point.
        /// </summary>
        [PersistentProperty("GUID", DbType.Guid, AutoGenerated = true, IsIndex = true)]
        [ToolTipText(typeof(BiDirectionalMonitoringPoint), "BiDirectionalMonitoringPointGUIDToolTipText")]
        [UserSelectable(UserSelectableParams.ReadOnly)]
        public virtual Guid GUID
        {
            get
            {
                object storedValue = this["GUID"];
                if (storedValue == null)
                {
                    return Guid.Empty;
                }
                return (Guid)storedValue;
            }
            set
            {
                this["GUID"] = value;
            }
        }

        /// <summary>
        /// Id of the partition the Monitoring Point belongs to.
        /// </summary>
        [PersistentProperty("PartitionID", DbType.Int32, IsIndex = true, DefaultValue = 1)]
        [ToolTipText(typeof(BiDirectionalMonitoringPoint), "BiDirectionalMonitoringPointPartitionIDToolTipText")]
        [Configurable(ConfigurableParams.edOspox)]
        [ControlIntegerRangeValidation(1, int.MaxValue)]
        public virtual int PartitionID
        {
            get
            {
                object storedValue = this["PartitionID"];
                if (storedValue == null)
                {
                    // Reads int.MinValue when nothing is stored, even though the column default is
                    // 1 and range validation starts at 1; PartitionKey turns that into a key of 0.
                    return int.MinValue;
                }
                return (int)storedValue;
            }
            set
            {
                // Written directly by PartitionKey's setter and by ValidatePartition when the
                // device's partition differs.
                this["PartitionID"] = value;
            }
        }

        /// <summary>
        /// Time of the last modification, stored in UTC.
        /// </summary>
        [PersistentProperty("LastModifiedTime", DbType.DateTime, Nullable = true, IsIndex = false, DateTimeKind = DateTimeKind.Utc)]
        [ToolTipText(typeof(BiDirectionalMonitoringPoint), "BiDirectionalMonitoringPointLastModifiedTimeToolTipText")]
        [Configurable(ConfigurableParams.edOspox)]
        [NoAuditDetail()]
        [DynamicView(typeof(BiDirectionalMonitoringPoint), DynamicViewColumnType.DateTime, DateTimeKind = DateTimeKind.Local)]
        [UserSelectable(UserSelectableParams.ReadOnly)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker", QuickSearch = false)]
        public virtual DateTime LastModifiedTime
        {
            get
            {
                object storedValue = this["LastModifiedTime"];
                if (storedValue == null)
                {
                    // PlatformValues.MinDate is the fallback when no time is stored.
                    return PlatformValues.MinDate;
                }
                return (DateTime)storedValue;
            }
            set
            {
                // The value is converted to UTC before storing, so a local time is shifted by the
                // local offset and a DateTime of unspecified kind is treated as local; the getter
                // returns the stored UTC value without converting it back.
                this["LastModifiedTime"] = value.ToUniversalTime();
            }
        }

        /// <summary>
        /// Id of the operator who last modified the Monitoring Point.
        /// </summary>
        [PersistentProperty("LastModifiedByID", DbType.Int32, IsIndex = false)]
        [ToolTipText(typeof(BiDirectionalMonitoringPoint), "BiDirectionalMonitoringPointLastModifiedByIDToolTipText")]
        [Configurable(ConfigurableParams.edOspox)]
        [NoAuditDetail()]
        [UserSelectable(UserSelectableParams.ReadOnly)]
        [ControlIntegerRangeValidation(1, int.MaxValue)]
        public virtual int LastModifiedByID
        {
            get
            {
                object storedValue = this["LastModifiedByID"];
                if (storedValue == null)
                {
                    // int.MinValue means no operator id is stored; valid ids start at 1 according
                    // to the range attribute.
                    return int.MinValue;
                }
                return (int)storedValue;
            }
            set
            {
                this["LastModifiedByID"] = value;
            }
        }

        /// <summary>
        /// True if the Monitoring Point is a template.
        /// </summary>
        [PersistentProperty("Template", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(BiDirectionalMonitoringPoint), "BiDirectionalMonitoringPointTemplateToolTipText")]
        [UserSelectable(UserSelectableParams.Explicit)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = true)]
        public virtual bool Template
        {
            get
            {
                object storedValue = this["Template"];
                if (storedValue == null)
                {
                    // An unset flag reads as false, so a point counts as a template only when true
                    // has been stored; Initialize returns early for templates.
                    return false;
                }
                return (bool)storedValue;
            }
            set
            {
                this["Template"] = value;
            }
        }

        /// <summary>
        /// Id of the device the Monitoring Point belongs to.
        /// </summary>
        [PersistentProperty("BiDirectionalDeviceID", DbType.Int32, Nullable = true, IsIndex = true)]
        [ToolTipText(typeof(BiDirectionalMonitoringPoint), "BiDirectionalDeviceIDToolTipText")]
        [UserSelectable(UserSelectableParams.UpdateAllowed | UserSelectableParams.ViewAllowed)]
        [Configurable(ConfigurableParams.ovrall)]
        [Configurable(ConfigurableParams.ovredOspox)]
        public virtual int BiDirectionalDeviceID
        {
            get
            {
                object storedValue = this["BiDirectionalDeviceID"];
                if (storedValue == null)
                {
                    // int.MinValue means no device is assigned; ValidatePartition and
                    // ParentObjectID read this same value.
                    return int.MinValue;
                }
                return (int)storedValue;
            }
            set
            {
                // Validate replaces this value with the aggregate device's ObjectID whenever the
                // aggregate is a BiDirectionalDevice.
                this["BiDirectionalDeviceID"] = value;
            }
        }

        /// <summary>
        /// True if the Monitoring Point is enabled.
        /// </summary>
        [PersistentProperty("Enabled", DbType.Boolean, IsIndex = false)]
        [ToolTipText(typeof(BiDirectionalMonitoringPoint), "BiDirectionalMonitoringPointEnabledToolTipText")]
        [UserSelectable(UserSelectableParams.Explicit)]
        [Configurable(ConfigurableParams.ovrall)]
        [Configurable(ConfigurableParams.ovredOspox)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        public virtual bool Enabled
        {
            get
            {
                object storedValue = this["Enabled"];
                if (storedValue == null)
                {
                    // An unset flag reads as false, which lets MonitorState report Disabled when
                    // no status is Activated or Deactivated.
                    return false;
                }
                return (bool)storedValue;
            }
            set
            {
                this["Enabled"] = value;
            }
        }

        /// <summary>
        /// Id of the message protocol for Activation1.
        /// </summary>
        [PersistentProperty("ActivationMessageID1", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(BiDirectionalMonitoringPoint), "BiDirectionalMonitoringPointActivationMessageID1ToolTipText")]
        [Configurable(ConfigurableParams.edOspox)]
        [ControlIntegerRangeValidation(1, int.MaxValue)]
        public virtual int ActivationMessageID1
        {
            get
            {
                object storedValue = this["ActivationMessageID1"];
                if (storedValue == null)
                {
                    // Reads int.MinValue when nothing is stored, not the column default of 0; the
                    // ActivationMessage1 key maps it back to 0.
                    return int.MinValue;
                }
                return (int)storedValue;
            }
            set
            {
                this["ActivationMessageID1"] = value;
            }
        }

        /// <summary>
        /// Id of the message protocol for Deactivation1.
        /// </summary>
        [PersistentProperty("DeactivationMessageID1", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(BiDirectionalMonitoringPoint), "BiDirectionalMonitoringPointDeactivationMessageID1ToolTipText")]
        [Configurable(ConfigurableParams.edOspox)]
        [Configurable(ConfigurableParams.dateom)]
        [ControlIntegerRangeValidation(1, int.MaxValue)]
        public virtual int DeactivationMessageID1
        {
            get
            {
                object storedValue = this["DeactivationMessageID1"];
                if (storedValue == null)
                {
                    // Same int.MinValue fallback as the activation ids; DeactivationMessage1
                    // presents it as 0.
                    return int.MinValue;
                }
                return (int)storedValue;
            }
            set
            {
                this["DeactivationMessageID1"] = value;
            }
        }

        /// <summary>
        /// Activation status 1.
        /// </summary>
        [PersistentProperty("ActivatedStatus1", DbType.Int32, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(BiDirectionalMonitoringPoint), "BiDirectionalMonitoringPointActivatedStatus1ToolTipText")]
        [UserSelectable(UserSelectableParams.UpdateAllowed | UserSelectableParams.ViewAllowed)]
        [Configurable(ConfigurableParams.dateom)]
        [Configurable(ConfigurableParams.edOspox)]
        [NoAuditDetail()]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]
        public virtual ActivationStatus ActivatedStatus1
        {
            get
            {
                object storedValue = this["ActivatedStatus1"];
                if (storedValue == null)
                {
                    // Unknown is the fallback for a null stored value; a slot reading Unknown does
                    // not affect MonitorState.
                    return ActivationStatus.Unknown;
                }
                // The stored boxed int is unboxed straight to the enum, which C# allows because
                // the enum's underlying type is int, matching the Int32 column.
                return (ActivationStatus)storedValue;
            }
            set
            {
                // Stored as a plain int to match the Int32 column, so the getter's unboxing sees
                // an int.
                this["ActivatedStatus1"] = (int)value;
            }
        }

        /// <summary>
        /// Journal message 1.
        /// </summary>
        [PersistentProperty("JournalMessage1", DbType.String, Size = 200, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(BiDirectionalMonitoringPoint), "BiDirectionalMonitoringPointJournalMessage1ToolTipText")]
        [UserSelectable(UserSelectableParams.UpdateAllowed | UserSelectableParams.ViewAllowed)]
        [Configurable(ConfigurableParams.ovrall)]
        [Configurable(ConfigurableParams.ovredOspox)]
        public virtual string JournalMessage1
        {
            get
            {
                object storedValue = this["JournalMessage1"];
                if (storedValue == null)
                {
                    // Null reads as an empty string, which is why Validate can take Length without
                    // a null check.
                    return string.Empty;
                }
                return (string)storedValue;
            }
            set
            {
                // No length check happens on assignment; the 200-character limit is enforced only
                // when Validate runs.
                this["JournalMessage1"] = value;
            }
        }

        /// <summary>
        /// Id of the message protocol for Activation2.
        /// </summary>
        [PersistentProperty("ActivationMessageID2", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(BiDirectionalMonitoringPoint), "BiDirectionalMonitoringPointActivationMessageID2ToolTipText")]
        [Configurable(ConfigurableParams.edOspox)]
        [ControlIntegerRangeValidation(1, int.MaxValue)]
        public virtual int ActivationMessageID2
        {
            get
            {
                object storedValue = this["ActivationMessageID2"];
                if (storedValue == null)
                {
                    // int.MinValue when unset; the ActivationMessage2 key shows it as 0.
                    return int.MinValue;
                }
                return (int)storedValue;
            }
            set
            {
                this["ActivationMessageID2"] = value;
            }
        }

        /// <summary>
        /// Id of the message protocol for Deactivation2.
        /// </summary>
        [PersistentProperty("DeactivationMessageID2", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(BiDirectionalMonitoringPoint), "BiDirectionalMonitoringPointDeactivationMessageID2ToolTipText")]
        [Configurable(ConfigurableParams.edOspox)]
        [ControlIntegerRangeValidation(1, int.MaxValue)]
        public virtual int DeactivationMessageID2
        {
            get
            {
                object storedValue = this["DeactivationMessageID2"];
                if (storedValue == null)
                {
                    // int.MinValue when unset; the DeactivationMessage2 key shows it as 0.
                    return int.MinValue;
                }
                return (int)storedValue;
            }
            set
            {
                this["DeactivationMessageID2"] = value;
            }
        }

        /// <summary>
        /// Activation status 2.
        /// </summary>
        [PersistentProperty("ActivatedStatus2", DbType.Int32, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(BiDirectionalMonitoringPoint), "BiDirectionalMonitoringPointActivatedStatus2ToolTipText")]
        [UserSelectable(UserSelectableParams.UpdateAllowed | UserSelectableParams.ViewAllowed)]
        [Configurable(ConfigurableParams.dateom)]
        [Configurable(ConfigurableParams.edOspox)]
        [NoAuditDetail()]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]
        public virtual ActivationStatus ActivatedStatus2
        {
            get
            {
                object storedValue = this["ActivatedStatus2"];
                if (storedValue == null)
                {
                    // Unknown when unset, leaving MonitorState to the other slots and the Enabled
                    // flag.
                    return ActivationStatus.Unknown;
                }
                return (ActivationStatus)storedValue;
            }
            set
            {
                // Stored as int to match the Int32 column.
                this["ActivatedStatus2"] = (int)value;
            }
        }

        /// <summary>
        /// Journal message 2.
        /// </summary>
        [PersistentProperty("JournalMessage2", DbType.String, Size = 200, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(BiDirectionalMonitoringPoint), "BiDirectionalMonitoringPointJournalMessage2ToolTipText")]
        [UserSelectable(UserSelectableParams.UpdateAllowed | UserSelectableParams.ViewAllowed)]
        [Configurable(ConfigurableParams.dateom)]
        [Configurable(ConfigurableParams.edOspox)]
        public virtual string JournalMessage2
        {
            get
            {
                object storedValue = this["JournalMessage2"];
                if (storedValue == null)
                {
                    // Null reads as an empty string, so the length check in Validate sees 0.
                    return string.Empty;
                }
                return (string)storedValue;
            }
            set
            {
                // Validate enforces the 200-character limit, not this setter.
                this["JournalMessage2"] = value;
            }
        }

        /// <summary>
        /// Id of the message protocol for Activation3.
        /// </summary>
        [PersistentProperty("ActivationMessageID3", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(BiDirectionalMonitoringPoint), "BiDirectionalMonitoringPointActivationMessageID3ToolTipText")]
        [Configurable(ConfigurableParams.edOspox)]
        [ControlIntegerRangeValidation(1, int.MaxValue)]
        public virtual int ActivationMessageID3
        {
            get
            {
                object storedValue = this["ActivationMessageID3"];
                if (storedValue == null)
                {
                    // int.MinValue when unset; the ActivationMessage3 key shows it as 0.
                    return int.MinValue;
                }
                return (int)storedValue;
            }
            set
            {
                this["ActivationMessageID3"] = value;
            }
        }

        /// <summary>
        /// Id of the message protocol for Deactivation3.
        /// </summary>
        [PersistentProperty("DeactivationMessageID3", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(BiDirectionalMonitoringPoint), "BiDirectionalMonitoringPointDeactivationMessageID3ToolTipText")]
        [Configurable(ConfigurableParams.edOspox)]
        [ControlIntegerRangeValidation(1, int.MaxValue)]
        public virtual int DeactivationMessageID3
        {
            get
            {
                object storedValue = this["DeactivationMessageID3"];
                if (storedValue == null)
                {
                    // int.MinValue when unset; the DeactivationMessage3 key shows it as 0.
                    return int.MinValue;
                }
                return (int)storedValue;
            }
            set
            {
                this["DeactivationMessageID3"] = value;
            }
        }

        /// <summary>
        /// Activation status 3.
        /// </summary>
        [PersistentProperty("ActivatedStatus3", DbType.Int32, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(BiDirectionalMonitoringPoint), "BiDirectionalMonitoringPointActivatedStatus3ToolTipText")]
        [UserSelectable(UserSelectableParams.UpdateAllowed | UserSelectableParams.ViewAllowed)]
        [Configurable(ConfigurableParams.dateom)]
        [Configurable(ConfigurableParams.edOspox)]
        [NoAuditDetail()]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]
        public virtual ActivationStatus ActivatedStatus3
        {
            get
            {
                object storedValue = this["ActivatedStatus3"];
                if (storedValue == null)
                {
                    // Unknown when unset, leaving MonitorState to the other slots.
                    return ActivationStatus.Unknown;
                }
                return (ActivationStatus)storedValue;
            }
            set
            {
                // Stored as int so the getter's unboxing to the enum works.
                this["ActivatedStatus3"] = (int)value;
            }
        }

        /// <summary>
        /// Journal message 3.
        /// </summary>
        [PersistentProperty("JournalMessage3", DbType.String, Size = 200, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(BiDirectionalMonitoringPoint), "BiDirectionalMonitoringPointJournalMessage3ToolTipText")]
        [UserSelectable(UserSelectableParams.UpdateAllowed | UserSelectableParams.ViewAllowed)]
        [Configurable(ConfigurableParams.dateom)]
        [Configurable(ConfigurableParams.edOspox)]
        public virtual string JournalMessage3
        {
            get
            {
                object storedValue = this["JournalMessage3"];
                if (storedValue == null)
                {
                    // Null reads as an empty string for the length check.
                    return string.Empty;
                }
                return (string)storedValue;
            }
            set
            {
                // Over-long values are accepted here and rejected later by Validate.
                this["JournalMessage3"] = value;
            }
        }

        /// <summary>
        /// Id of the message protocol for Activation4.
        /// </summary>
        [PersistentProperty("ActivationMessageID4", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(BiDirectionalMonitoringPoint), "BiDirectionalMonitoringPointActivationMessageID4ToolTipText")]
        [Configurable(ConfigurableParams.edOspox)]
        [ControlIntegerRangeValidation(1, int.MaxValue)]
        public virtual int ActivationMessageID4
        {
            get
            {
                object storedValue = this["ActivationMessageID4"];
                if (storedValue == null)
                {
                    // int.MinValue when unset; the ActivationMessage4 key shows it as 0.
                    return int.MinValue;
                }
                return (int)storedValue;
            }
            set
            {
                this["ActivationMessageID4"] = value;
            }
        }

        /// <summary>
        /// Id of the message protocol for Deactivation4.
        /// </summary>
        [PersistentProperty("DeactivationMessageID4", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(BiDirectionalMonitoringPoint), "BiDirectionalMonitoringPointDeactivationMessageID4ToolTipText")]
        [Configurable(ConfigurableParams.edOspox)]
        [ControlIntegerRangeValidation(1, int.MaxValue)]
        public virtual int DeactivationMessageID4
        {
            get
            {
                object storedValue = this["DeactivationMessageID4"];
                if (storedValue == null)
                {
                    // int.MinValue when unset; the DeactivationMessage4 key shows it as 0.
                    return int.MinValue;
                }
                return (int)storedValue;
            }
            set
            {
                this["DeactivationMessageID4"] = value;
            }
        }

        /// <summary>
        /// Activation status 4.
        /// </summary>
        [PersistentProperty("ActivatedStatus4", DbType.Int32, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(BiDirectionalMonitoringPoint), "BiDirectionalMonitoringPointActivatedStatus4ToolTipText")]
        [UserSelectable(UserSelectableParams.UpdateAllowed | UserSelectableParams.ViewAllowed)]
        [Configurable(ConfigurableParams.dateom)]
        [Configurable(ConfigurableParams.edOspox)]
        [NoAuditDetail()]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]
        public virtual ActivationStatus ActivatedStatus4
        {
            get
            {
                object storedValue = this["ActivatedStatus4"];
                if (storedValue == null)
                {
                    // Unknown when unset, leaving MonitorState to the other slots.
                    return ActivationStatus.Unknown;
                }
                return (ActivationStatus)storedValue;
            }
            set
            {
                // Stored as int to match the Int32 column.
                this["ActivatedStatus4"] = (int)value;
            }
        }

        /// <summary>
        /// Journal message 4.
        /// </summary>
        [PersistentProperty("JournalMessage4", DbType.String, Size = 200, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(BiDirectionalMonitoringPoint), "BiDirectionalMonitoringPointJournalMessage4ToolTipText")]
        [UserSelectable(UserSelectableParams.UpdateAllowed | UserSelectableParams.ViewAllowed)]
        [Configurable(ConfigurableParams.dateom)]
        [Configurable(ConfigurableParams.edOspox)]
        public virtual string JournalMessage4
        {
            get
            {
                object storedValue = this["JournalMessage4"];
                if (storedValue == null)
                {
                    // Null reads as an empty string for the length check.
                    return string.Empty;
                }
                return (string)storedValue;
            }
            set
            {
                // Validate, not this setter, applies the 200-character limit.
                this["JournalMessage4"] = value;
            }
        }

        /// <summary>
        /// Id of the message protocol for Activation5.
        /// </summary>
        [PersistentProperty("ActivationMessageID5", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(BiDirectionalMonitoringPoint), "BiDirectionalMonitoringPointActivationMessageID5ToolTipText")]
        [Configurable(ConfigurableParams.edOspox)]
        [ControlIntegerRangeValidation(1, int.MaxValue)]
        public virtual int ActivationMessageID5
        {
            get
            {
                object storedValue = this["ActivationMessageID5"];
                if (storedValue == null)
                {
                    // int.MinValue when unset; the ActivationMessage5 key shows it as 0.
                    return int.MinValue;
                }
                return (int)storedValue;
            }
            set
            {
                this["ActivationMessageID5"] = value;
            }
        }

        /// <summary>
        /// Id of the message protocol for Deactivation5.
        /// </summary>
        [PersistentProperty("DeactivationMessageID5", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(BiDirectionalMonitoringPoint), "BiDirectionalMonitoringPointDeactivationMessageID5ToolTipText")]
        [Configurable(ConfigurableParams.edOspox)]
        [ControlIntegerRangeValidation(1, int.MaxValue)]
        public virtual int DeactivationMessageID5
        {
            get
            {
                object storedValue = this["DeactivationMessageID5"];
                if (storedValue == null)
                {
                    // int.MinValue when unset; the DeactivationMessage5 key shows it as 0.
                    return int.MinValue;
                }
                return (int)storedValue;
            }
            set
            {
                this["DeactivationMessageID5"] = value;
            }
        }

        /// <summary>
        /// Activation status 5.
        /// </summary>
        [PersistentProperty("ActivatedStatus5", DbType.Int32, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(BiDirectionalMonitoringPoint), "BiDirectionalMonitoringPointActivatedStatus5ToolTipText")]
        [UserSelectable(UserSelectableParams.UpdateAllowed | UserSelectableParams.ViewAllowed)]
        [Configurable(ConfigurableParams.dateom)]
        [Configurable(ConfigurableParams.edOspox)]
        [NoAuditDetail()]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]
        public virtual ActivationStatus ActivatedStatus5
        {
            get
            {
                object storedValue = this["ActivatedStatus5"];
                if (storedValue == null)
                {
                    // Unknown when unset, leaving MonitorState to the other slots.
                    return ActivationStatus.Unknown;
                }
                return (ActivationStatus)storedValue;
            }
            set
            {
                // Stored as int to match the Int32 column.
                this["ActivatedStatus5"] = (int)value;
            }
        }

        /// <summary>
        /// Journal message 5.
        /// </summary>
        [PersistentProperty("JournalMessage5", DbType.String, Size = 200, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(BiDirectionalMonitoringPoint), "BiDirectionalMonitoringPointJournalMessage5ToolTipText")]
        [UserSelectable(UserSelectableParams.UpdateAllowed | UserSelectableParams.ViewAllowed)]
        [Configurable(ConfigurableParams.dateom)]
        [Configurable(ConfigurableParams.edOspox)]
        public virtual string JournalMessage5
        {
            get
            {
                object storedValue = this["JournalMessage5"];
                if (storedValue == null)
                {
                    // Null reads as an empty string for the length check.
                    return string.Empty;
                }
                return (string)storedValue;
            }
            set
            {
                // Validate applies the 200-character limit to this slot as well.
                this["JournalMessage5"] = value;
            }
        }

        /// <summary>
        /// Acknowledgement message of the Monitoring Point.
        /// </summary>
        [PersistentProperty("AcknowledgementMessage", DbType.String, Size = 2000, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(BiDirectionalMonitoringPoint), "BiDirectionalMonitoringPointAcknowledgementMessageToolTipText")]
        [UserSelectable(UserSelectableParams.UpdateAllowed | UserSelectableParams.ViewAllowed)]
        [Configurable(ConfigurableParams.ovrall)]
        [Configurable(ConfigurableParams.ovredOspox)]
        public virtual string AcknowledgementMessage
        {
            get
            {
                object storedValue = this["AcknowledgementMessage"];
                if (storedValue == null)
                {
                    // Null reads as an empty string; this 2000-character column has no length
                    // check in Validate, unlike the journal messages.
                    return string.Empty;
                }
                return (string)storedValue;
            }
            set
            {
                // CopyTo carries this value to the target along with the message ids and journal
                // messages.
                this["AcknowledgementMessage"] = value;
            }
        }
	}
}
