/*
 * Defines a persisted protocol record that holds up to five keyword rules, each made of a match
 * criterion, a keyword and a position, together with name, description, partition and audit
 * fields. Every property reads and writes a named slot through the base object's indexer, and each
 * getter turns an empty slot into a fixed fallback such as int.MinValue, an empty string or
 * MatchCriteria.Unknown. Validate rejects criteria outside 0..1 and positions outside 0..5000. It
 * checks every rule on a new object but only the changed ones on a modified object. Delete first
 * zeroes each activation or deactivation link on bidirectional monitoring points that holds this
 * record's ObjectID, then calls the base delete. CopyTo moves the description and the fifteen rule
 * fields before calling the base copy.
 */
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.EventServer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;
using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
namespace LanneDex.NextGen.GeneralPurposeInterface.Objects
{
	/// <summary>
	/// The LookUpID attribute pairs the Partition type with PartitionKey and PartitionID, the same
	/// two members the PartitionKey property converts between.
	/// </summary>
	[DataContract(Namespace = "LanneDex.NextGen.GeneralPurposeInterface.Objects")]
	[PersistentClass("BiDirectionalMessageProtocol", false)]
	[ClassDescription(typeof(BiDirectionalMessageProtocol), "BiDirectionalMessageProtocolDescription")]
	[Guid("c6747e06-e4c8-4208-bd02-eb47939f2e43")]
	[UserSelectable]
	[ConfigurableClass(LocalityType = ConfigurableClassLocalityType.STATION, ExistOnMAS = false)]
	[LookUpID(typeof(Partition), "PartitionKey", "PartitionID", "ObjectID", "Name")]
	public class BiDirectionalMessageProtocol : DataServiceObject, IBiDirectionalMessageProtocol
	{

		#region IObject Members 

		/// <summary>
		/// With the Name getter shown below, an unnamed record displays as an empty string rather
		/// than null.
		/// </summary>
		public override string ToString()
		{
			return this.Name;
		}

		#endregion

		#region Public properties
		/// <summary>
		/// Read view of MatchCriteria1 that never yields a negative value: a stored -1, for
		/// example, reads as Include, while 0 or 1 come through unchanged. The next four properties
		/// repeat this for rules 2 to 5.
		/// </summary>
		public MatchCriteria MatchCriteriaEnum1
		{
			get
			{
				// resolve the possible negative database value 
				if ((int)this.MatchCriteria1 < 0)
				{
					return MatchCriteria.Include;
				}

				return this.MatchCriteria1;
			}
			set
			{
				// set both value to support both real and design time binding 
				this["MatchCriteria1"] = (int)value;
				// Both slots receive the same int. The MatchCriteria1 getter reads only the first
				// slot, so Validate and CopyTo see the new value through that key.
				this["MatchCriteriaEnum1"] = (int)value;
			}
		}

		/// <summary>
		/// Same negative-to-Include mapping as MatchCriteriaEnum1, applied to the second rule; its
		/// setter likewise writes both the raw and the Enum slot.
		/// </summary>
		public MatchCriteria MatchCriteriaEnum2
		{
			get
			{
				// resolve the possible negative database value 
				if ((int)this.MatchCriteria2 < 0)
				{
					return MatchCriteria.Include;
				}

				return this.MatchCriteria2;
			}
			set
			{
				// set both value to support both real and design time binding 
				this["MatchCriteria2"] = (int)value;
				this["MatchCriteriaEnum2"] = (int)value;
			}
		}

		/// <summary>
		/// Third rule's view; a value of 0 or 1 stored through MatchCriteria3 is returned as is.
		/// </summary>
		public MatchCriteria MatchCriteriaEnum3
		{
			get
			{
				// resolve the possible negative database value 
				if ((int)this.MatchCriteria3 < 0)
				{
					return MatchCriteria.Include;
				}

				return this.MatchCriteria3;
			}
			set
			{
				// set both value to support both real and design time binding 
				this["MatchCriteria3"] = (int)value;
				this["MatchCriteriaEnum3"] = (int)value;
			}
		}

		/// <summary>
		/// Fourth rule's view, with the same fallback and the same pair of slots written on set.
		/// </summary>
		public MatchCriteria MatchCriteriaEnum4
		{
			get
			{
				// resolve the possible negative database value 
				if ((int)this.MatchCriteria4 < 0)
				{
					return MatchCriteria.Include;
				}

				return this.MatchCriteria4;
			}
			set
			{
				// set both value to support both real and design time binding 
				this["MatchCriteria4"] = (int)value;
				this["MatchCriteriaEnum4"] = (int)value;
			}
		}

		/// <summary>
		/// Fifth rule's view; after this the criteria views stop, so a sixth rule would need its
		/// own slots, checks and copy lines.
		/// </summary>
		public MatchCriteria MatchCriteriaEnum5
		{
			get
			{
				// resolve the possible negative database value 
				if ((int)this.MatchCriteria5 < 0)
				{
					return MatchCriteria.Include;
				}

				return this.MatchCriteria5;
			}
			set
			{
				// set both value to support both real and design time binding 
				this["MatchCriteria5"] = (int)value;
				this["MatchCriteriaEnum5"] = (int)value;
			}
		}

		#endregion

		/// <summary>
		/// Create a copy of us in the passed in newObject
		/// Don't call Parent.CopyTo if you do not want to be copied!!
		/// </summary>
		/// <param name="newObject"></param>
		public override void CopyTo(IDataServiceObject newObject)
		{
			// The target must implement IBiDirectionalMessageProtocol. For null or any other type
			// the as-cast yields null, and the method throws before writing anything to the
			// target.
			IBiDirectionalMessageProtocol newProtocol = newObject as IBiDirectionalMessageProtocol;
			if (newProtocol == null)
			{
				throw new ArgumentException("CopyTo of MessageProtocol Object did not get an IMessageProtocol Object passed in.");
			}

			// This override sets only the description and the fifteen rule fields. Name, GUID,
			// PartitionID, Template and the audit fields are not set here and depend on what
			// base.CopyTo does.
			newProtocol.Description = this.Description;
			// The raw criteria are copied, not the Enum views, so a negative stored value reaches
			// the copy unchanged instead of becoming Include.
			newProtocol.MatchCriteria1 = this.MatchCriteria1;
			newProtocol.MatchCriteria2 = this.MatchCriteria2;
			newProtocol.MatchCriteria3 = this.MatchCriteria3;
			newProtocol.MatchCriteria4 = this.MatchCriteria4;
			newProtocol.MatchCriteria5 = this.MatchCriteria5;
			// Keywords are assigned through the interface setters, so an empty slot here arrives
			// on the copy as an empty string, not null.
			newProtocol.KeyWord1 = this.KeyWord1;
			newProtocol.KeyWord2 = this.KeyWord2;
			newProtocol.KeyWord3 = this.KeyWord3;
			newProtocol.KeyWord4 = this.KeyWord4;
			newProtocol.KeyWord5 = this.KeyWord5;
			// Positions copy as plain ints; an empty slot here becomes int.MinValue on the copy,
			// which Validate would then reject for a new object.
			newProtocol.Position1 = this.Position1;
			newProtocol.Position2 = this.Position2;
			newProtocol.Position3 = this.Position3;
			newProtocol.Position4 = this.Position4;
			newProtocol.Position5 = this.Position5;
			// The base copy runs last, so any slot it also writes ends up with the base class's
			// value.
			base.CopyTo(newObject);
		}

		/// <summary>
		/// Each matching link is cleared by its own UpdateObject call that names only that one
		/// field and writes 0, and this happens while this object's ObjectID is still readable.
		/// </summary>
		protected override void Delete()
		{
			// remove references from the biDirectional Monitoring Point table, set the links to 0
			IDataServiceCollection monitoringPointCollection =
				ClientServerConnection.Instance.FindCollection(typeof(BiDirectionalMonitoringPoint), null, null) as IDataServiceCollection;

			// update monitoring point links that reference the protocol being deleted
			foreach (IBiDirectionalMonitoringPoint monitoringPoint in monitoringPointCollection)
			{
				// remove activation link
				if (monitoringPoint.ActivationMessageID1 == this.ObjectID)
				{
					// Example: a point whose ActivationMessageID1 and DeactivationMessageID3 both
					// equal this ObjectID gets two UpdateObject calls, one per field, and its
					// other eight links are left alone.
					ClientServerConnection.Instance.UpdateObject(monitoringPoint.ObjectKey, new string[] { "ActivationMessageID1" }, new object[] { 0 });
				}

				// remove deactivation link
				if (monitoringPoint.DeactivationMessageID1 == this.ObjectID)
				{
					ClientServerConnection.Instance.UpdateObject(monitoringPoint.ObjectKey, new string[] { "DeactivationMessageID1" }, new object[] { 0 });
				}

				// remove activation link
				if (monitoringPoint.ActivationMessageID2 == this.ObjectID)
				{
					// The second activation slot is compared against the same ObjectID, so one
					// protocol can be unlinked from several slots of the same point.
					ClientServerConnection.Instance.UpdateObject(monitoringPoint.ObjectKey, new string[] { "ActivationMessageID2" }, new object[] { 0 });
				}

				// remove deactivation link
				if (monitoringPoint.DeactivationMessageID2 == this.ObjectID)
				{
					ClientServerConnection.Instance.UpdateObject(monitoringPoint.ObjectKey, new string[] { "DeactivationMessageID2" }, new object[] { 0 });
				}

				// remove activation link
				if (monitoringPoint.ActivationMessageID3 == this.ObjectID)
				{
					ClientServerConnection.Instance.UpdateObject(monitoringPoint.ObjectKey, new string[] { "ActivationMessageID3" }, new object[] { 0 });
				}

				// remove deactivation link
				if (monitoringPoint.DeactivationMessageID3 == this.ObjectID)
				{
					// The third deactivation slot follows the same pattern; each comparison reads
					// the property from the enumerated point, not a reloaded copy.
					ClientServerConnection.Instance.UpdateObject(monitoringPoint.ObjectKey, new string[] { "DeactivationMessageID3" }, new object[] { 0 });
				}

				// remove activation link
				if (monitoringPoint.ActivationMessageID4 == this.ObjectID)
				{
					ClientServerConnection.Instance.UpdateObject(monitoringPoint.ObjectKey, new string[] { "ActivationMessageID4" }, new object[] { 0 });
				}

				// remove deactivation link
				if (monitoringPoint.DeactivationMessageID4 == this.ObjectID)
				{
					ClientServerConnection.Instance.UpdateObject(monitoringPoint.ObjectKey, new string[] { "DeactivationMessageID4" }, new object[] { 0 });
				}

				// remove activation link
				if (monitoringPoint.ActivationMessageID5 == this.ObjectID)
				{
					ClientServerConnection.Instance.UpdateObject(monitoringPoint.ObjectKey, new string[] { "ActivationMessageID5" }, new object[] { 0 });
				}

				// remove deactivation link
				if (monitoringPoint.DeactivationMessageID5 == this.ObjectID)
				{
					// All ten slots are tested independently, so every slot on a point that holds
					// this ID is cleared, not just the first match.
					ClientServerConnection.Instance.UpdateObject(monitoringPoint.ObjectKey, new string[] { "DeactivationMessageID5" }, new object[] { 0 });
				}
			}

			// The record is deleted only after the loop has visited every monitoring point in the
			// collection.
			base.Delete();
		}

		/// <summary>
		/// Throws DataServiceException on the first out-of-range rule field and returns normally
		/// otherwise. Objects whose state is neither New nor Modified are not checked at all, and
		/// keywords, name and description are never checked here.
		/// </summary>
		protected override void Validate(IDataServiceObject currentOperator)
		{
			// if we are validating a new object, then do the checking on all properties 
			if (this.State == ObjectState.New)
			{
				// Checks run in a fixed order, criteria 1 to 5 and then positions 1 to 5, so only
				// the first failing field is reported.
				try
				{
					// check MatchCriteria1 fits in the database boundery 
					if ((int)MatchCriteria1 < 0 || (int)MatchCriteria1 > 1)
					{
						// A criterion must cast to 0 or 1. For example, 2 or -1 fails with reason
						// DATA_VALIDATION_CODE, and the key passed names the offending field.
						throw new DataServiceException("MatchCriteria1NotValid", typeof(BiDirectionalMessageProtocol))
						{
							ReasonCode = DataServiceLayerExceptionCode.DATA_VALIDATION_CODE
						};
					}

					// check MatchCriteria2 fits in the database boundery 
					if ((int)MatchCriteria2 < 0 || (int)MatchCriteria2 > 1)
					{
						throw new DataServiceException("MatchCriteria2NotValid", typeof(BiDirectionalMessageProtocol))
						{
							ReasonCode = DataServiceLayerExceptionCode.DATA_VALIDATION_CODE
						};
					}

					// check MatchCriteria3 fits in the database boundery 
					if ((int)MatchCriteria3 < 0 || (int)MatchCriteria3 > 1)
					{
						throw new DataServiceException("MatchCriteria3NotValid", typeof(BiDirectionalMessageProtocol))
						{
							ReasonCode = DataServiceLayerExceptionCode.DATA_VALIDATION_CODE
						};
					}

					// check MatchCriteria4 fits in the database boundery 
					if ((int)MatchCriteria4 < 0 || (int)MatchCriteria4 > 1)
					{
						throw new DataServiceException("MatchCriteria4NotValid", typeof(BiDirectionalMessageProtocol))
						{
							ReasonCode = DataServiceLayerExceptionCode.DATA_VALIDATION_CODE
						};
					}

					// check MatchCriteria5 fits in the database boundery 
					if ((int)MatchCriteria5 < 0 || (int)MatchCriteria5 > 1)
					{
						throw new DataServiceException("MatchCriteria5NotValid", typeof(BiDirectionalMessageProtocol))
						{
							ReasonCode = DataServiceLayerExceptionCode.DATA_VALIDATION_CODE
						};
					}

					// check Position1 fits in the database boundery 
					if (Position1 < 0 || Position1 > 5000)
					{
						// Positions fail with OBJECT_VALIDATION_CODE, not the data code used for
						// criteria. They must lie in 0..5000, the same range as the
						// ControlIntegerRangeValidation attribute on Position1, and an empty slot
						// reads as int.MinValue and fails here.
						throw new DataServiceException("Position1NotValid", typeof(BiDirectionalMessageProtocol))
						{
							ReasonCode = DataServiceLayerExceptionCode.OBJECT_VALIDATION_CODE
						};
					}

					// check Position2 fits in the database boundery 
					if (Position2 < 0 || Position2 > 5000)
					{
						throw new DataServiceException("Position2NotValid", typeof(BiDirectionalMessageProtocol))
						{
							ReasonCode = DataServiceLayerExceptionCode.OBJECT_VALIDATION_CODE
						};
					}

					// check Position3 fits in the database boundery 
					if (Position3 < 0 || Position3 > 5000)
					{
						throw new DataServiceException("Position3NotValid", typeof(BiDirectionalMessageProtocol))
						{
							ReasonCode = DataServiceLayerExceptionCode.OBJECT_VALIDATION_CODE
						};
					}

					// check Position4 fits in the database boundery 
					if (Position4 < 0 || Position4 > 5000)
					{
						throw new DataServiceException("Position4NotValid", typeof(BiDirectionalMessageProtocol))
						{
							ReasonCode = DataServiceLayerExceptionCode.OBJECT_VALIDATION_CODE
						};
					}

					// check Position5 fits in the database boundery 
					if (Position5 < 0 || Position5 > 5000)
					{
						throw new DataServiceException("Position5NotValid", typeof(BiDirectionalMessageProtocol))
						{
							ReasonCode = DataServiceLayerExceptionCode.OBJECT_VALIDATION_CODE
						};
					}

				}
				catch (DataServiceException)
				{
					// A bare throw passes the same exception and its stack trace on to the caller.
					throw;
				}
			}

			// if we are modifying an existing object, check only the changed properties 
			if (this.State == ObjectState.Modified)
			{
				try
				{

					// Only fields listed in ChangedPropertyDictionary are checked, so a bad value
					// in an unchanged field is not reported. For example, editing only KeyWord2
					// runs none of these checks.
					if (this.ChangedPropertyDictionary.ContainsKey("MatchCriteria1"))
					{
						// check MatchCriteria1 fits in the database boundery 
						if ((int)MatchCriteria1 < 0 || (int)MatchCriteria1 > 1)
						{
							throw new DataServiceException("MatchCriteria1NotValid", typeof(BiDirectionalMessageProtocol))
							{
								ReasonCode = DataServiceLayerExceptionCode.DATA_VALIDATION_CODE
							};
						}
					}

					// Same 0..1 bound as in the New branch, applied only when MatchCriteria2 is
					// among the changed keys.
					if (this.ChangedPropertyDictionary.ContainsKey("MatchCriteria2"))
					{
						// check MatchCriteria2 fits in the database boundery 
						if ((int)MatchCriteria2 < 0 || (int)MatchCriteria2 > 1)
						{
							throw new DataServiceException("MatchCriteria2NotValid", typeof(BiDirectionalMessageProtocol))
							{
								ReasonCode = DataServiceLayerExceptionCode.DATA_VALIDATION_CODE
							};
						}
					}
					if (this.ChangedPropertyDictionary.ContainsKey("MatchCriteria3"))
					{
						// check MatchCriteria3 fits in the database boundery 
						if ((int)MatchCriteria3 < 0 || (int)MatchCriteria3 > 1)
						{
							throw new DataServiceException("MatchCriteria3NotValid", typeof(BiDirectionalMessageProtocol))
							{
								ReasonCode = DataServiceLayerExceptionCode.DATA_VALIDATION_CODE
							};
						}
					}
					if (this.ChangedPropertyDictionary.ContainsKey("MatchCriteria4"))
					{
						// check MatchCriteria4 fits in the database boundery 
						if ((int)MatchCriteria4 < 0 || (int)MatchCriteria4 > 1)
						{
							throw new DataServiceException("MatchCriteria4NotValid", typeof(BiDirectionalMessageProtocol))
							{
								ReasonCode = DataServiceLayerExceptionCode.DATA_VALIDATION_CODE
							};
						}
					}
					if (this.ChangedPropertyDictionary.ContainsKey("MatchCriteria5"))
					{
						// check MatchCriteria5 fits in the database boundery 
						if ((int)MatchCriteria5 < 0 || (int)MatchCriteria5 > 1)
						{
							throw new DataServiceException("MatchCriteria5NotValid", typeof(BiDirectionalMessageProtocol))
							{
								ReasonCode = DataServiceLayerExceptionCode.DATA_VALIDATION_CODE
							};
						}
					}

					// Position checks use the same changed-only rule and the same 0..5000 bound as
					// the New branch.
					if (this.ChangedPropertyDictionary.ContainsKey("Position1"))
					{
						// check Position1 fits in the database boundery 
						if (Position1 < 0 || Position1 > 5000)
						{
							throw new DataServiceException("Position1NotValid", typeof(BiDirectionalMessageProtocol))
							{
								ReasonCode = DataServiceLayerExceptionCode.OBJECT_VALIDATION_CODE
							};
						}
					}

					if (this.ChangedPropertyDictionary.ContainsKey("Position2"))
					{
						// check Position2 fits in the database boundery 
						if (Position2 < 0 || Position2 > 5000)
						{
							throw new DataServiceException("Position2NotValid", typeof(BiDirectionalMessageProtocol))
							{
								ReasonCode = DataServiceLayerExceptionCode.OBJECT_VALIDATION_CODE
							};
						}
					}

					if (this.ChangedPropertyDictionary.ContainsKey("Position3"))
					{
						// check Position3 fits in the database boundery 
						if (Position3 < 0 || Position3 > 5000)
						{
							throw new DataServiceException("Position3NotValid", typeof(BiDirectionalMessageProtocol))
							{
								ReasonCode = DataServiceLayerExceptionCode.OBJECT_VALIDATION_CODE
							};
						}
					}

					if (this.ChangedPropertyDictionary.ContainsKey("Position4"))
					{
						// check Position4 fits in the database boundery 
						if (Position4 < 0 || Position4 > 5000)
						{
							throw new DataServiceException("Position4NotValid", typeof(BiDirectionalMessageProtocol))
							{
								ReasonCode = DataServiceLayerExceptionCode.OBJECT_VALIDATION_CODE
							};
						}
					}

					// This is the last check; if the fifth position is unchanged or in range, a
					// modified object passes.
					if (this.ChangedPropertyDictionary.ContainsKey("Position5"))
					{
						// check Position5 fits in the database boundery 
						if (Position5 < 0 || Position5 > 5000)
						{
							throw new DataServiceException("Position5NotValid", typeof(BiDirectionalMessageProtocol))
							{
								ReasonCode = DataServiceLayerExceptionCode.OBJECT_VALIDATION_CODE
							};
						}
					}


				}
				catch (DataServiceException)
				{
					throw;
				}
			}
		}

		#region Partition

		/// <summary>
		/// Selection-control key for the partition; it has no persistent attribute of its own and
		/// converts to and from PartitionID on every access.
		/// </summary>
		[PropertyCacheEnabled("PartitionID")]
		[ToolTipText(typeof(BiDirectionalMessageProtocol), "PartitionToolTipText")]
		[NoAuditDetail(NoAuditDetailAttributeOptions.All)]
		[UserSelectable(UserSelectableParams.False)]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl", QuickSearch = false)]
		[Configurable(ConfigurableParams.PartitionSelection)]
		public ObjectKey PartitionKey
		{
			get
			{
				// an unset partition maps to the empty key 
				if (this.PartitionID < 1)
				{
					// Any PartitionID below 1, including the int.MinValue that an empty slot reads
					// as, gives a Partition key of 0. For example, PartitionID 4 gives a key of 4.
					return new ObjectKey(typeof(Partition), 0);
				}

				return new ObjectKey(typeof(Partition), this.PartitionID);
			}
			set
			{
				// fall back to the default partition when no key is given 
				if (value == null || value.Values == null || value.Values[0] == null)
				{
					// A null key, null Values or a null first value sets partition 1, which
					// matches PartitionID's declared default. The getter, by contrast, reports 0
					// for an unset partition.
					this.PartitionID = 1;
					return;
				}

				// Only the first key value is used. It is unboxed as int, so a key that holds a
				// boxed long or another numeric type throws InvalidCastException.
				this.PartitionID = (int)value.Values[0];
			}
		}

		#endregion

		#region Persistent properties

		/// <summary>
		/// Adds no setup of its own; any initial slot values come from the base class.
		/// </summary>
		public BiDirectionalMessageProtocol()
		{
		}

		[PersistentProperty("ObjectID", DbType.Int32, PrimaryKey = true, AutoGenerated = true, IsIndex = true)]
		[ToolTipText(typeof(BiDirectionalMessageProtocol), "BiDirectionalMessageProtocolObjectIDToolTipText")]
		[UserSelectable(UserSelectableParams.ReadOnly)]
		[ControlIntegerRangeValidation(1L, int.MaxValue)]
		public virtual int ObjectID
		{
			get
			{
				object objectID = this["ObjectID"];
				if (objectID == null)
				{
					return int.MinValue;
				}

				return (int)objectID;
			}
		}

		/// <summary>
		/// Declared as a 150-character indexed column. The setter passes the value to the indexer
		/// as given, while the getter turns an empty slot into an empty string.
		/// </summary>
		[PersistentProperty("Name", DbType.String, Size = 150, IsIndex = true)]
		[ToolTipText(typeof(BiDirectionalMessageProtocol), "BiDirectionalMessageProtocolNameToolTipText")]
		[UserSelectable(UserSelectableParams.Visible)]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = true)]
		public virtual string Name
		{
			get
			{
				object name = this["Name"];
				if (name == null)
				{
					return string.Empty;
				}

				return (string)name;
			}
			set
			{
				this["Name"] = value;
			}
		}

		/// <summary>
		/// Nullable 500-character column; because a null slot reads as empty, this getter cannot
		/// tell an unset description from an empty one.
		/// </summary>
		[PersistentProperty("Description", DbType.String, Size = 500, Nullable = true, IsIndex = false)]
		[ToolTipText(typeof(BiDirectionalMessageProtocol), "BiDirectionalMessageProtocolDescriptionToolTipText")]
		[UserSelectable(UserSelectableParams.Visible)]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = true)]
		public virtual string Description
		{
			get
			{
				object description = this["Description"];
				if (description == null)
				{
					return string.Empty;
				}

				return (string)description;
			}
			set
			{
				this["Description"] = value;
			}
		}

		[PersistentProperty("GUID", DbType.Guid, AutoGenerated = true, IsIndex = true)]
		[ToolTipText(typeof(BiDirectionalMessageProtocol), "BiDirectionalMessageProtocolGUIDToolTipText")]
		[UserSelectable(UserSelectableParams.ReadOnly)]
		public virtual Guid GUID
		{
			get
			{
				object guid = this["GUID"];
				if (guid == null)
				{
					return Guid.Empty;
				}

				return (Guid)guid;
			}
			set
			{
				this["GUID"] = value;
			}
		}

		/// <summary>
		/// Excluded from configuration; partitions are chosen through PartitionKey instead. An
		/// empty slot reads as int.MinValue, which PartitionKey maps to key 0.
		/// </summary>
		[PersistentProperty("PartitionID", DbType.Int32, IsIndex = true, DefaultValue = 1)]
		[ToolTipText(typeof(BiDirectionalMessageProtocol), "BiDirectionalMessageProtocolPartitionIDToolTipText")]
		[Configurable(ConfigurableParams.Exclude)]
		[ControlIntegerRangeValidation(int.MinValue, int.MaxValue)]
		public virtual int PartitionID
		{
			get
			{
				object partitionID = this["PartitionID"];
				if (partitionID == null)
				{
					return int.MinValue;
				}

				return (int)partitionID;
			}
			set
			{
				this["PartitionID"] = value;
			}
		}

		/// <summary>
		/// Declared with DateTimeKind.Utc. An empty slot reads as PlatformValues.MinDate, not
		/// DateTime.MinValue.
		/// </summary>
		[PersistentProperty("LastModifiedTime", DbType.DateTime, Nullable = true, IsIndex = false, DateTimeKind = DateTimeKind.Utc)]
		[ToolTipText(typeof(BiDirectionalMessageProtocol), "BiDirectionalMessageProtocolLastModifiedTimeToolTipText")]
		[UserSelectable(UserSelectableParams.ReadOnly)]
		public virtual DateTime LastModifiedTime
		{
			get
			{
				object lastModifiedTime = this["LastModifiedTime"];
				if (lastModifiedTime == null)
				{
					return PlatformValues.MinDate;
				}

				return (DateTime)lastModifiedTime;
			}
			set
			{
				// A Local or Unspecified value is shifted by the machine's UTC offset before
				// storing, and a Utc value is stored unchanged, so the slot always holds UTC as
				// the attribute declares.
				value = value.ToUniversalTime();
				this["LastModifiedTime"] = value;
			}
		}

		/// <summary>
		/// Reads int.MinValue when unset, outside its declared 1..int.MaxValue range, so any value
		/// below 1 means no modifier is recorded.
		/// </summary>
		[PersistentProperty("LastModifiedByID", DbType.Int32, IsIndex = false)]
		[ToolTipText(typeof(BiDirectionalMessageProtocol), "BiDirectionalMessageProtocolLastModifiedByIDToolTipText")]
		[UserSelectable(UserSelectableParams.ReadOnly)]
		[ControlIntegerRangeValidation(1L, int.MaxValue)]
		public virtual int LastModifiedByID
		{
			get
			{
				object lastModifiedByID = this["LastModifiedByID"];
				if (lastModifiedByID == null)
				{
					return int.MinValue;
				}

				return (int)lastModifiedByID;
			}
			set
			{
				this["LastModifiedByID"] = value;
			}
		}

		/// <summary>
		/// Nullable flag that reads false both when false is stored and when no value is stored.
		/// </summary>
		[PersistentProperty("Template", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
		[ToolTipText(typeof(BiDirectionalMessageProtocol), "BiDirectionalMessageProtocolTemplateToolTipText")]
		[UserSelectable(UserSelectableParams.Visible)]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = true)]
		public virtual bool Template
		{
			get
			{
				object template = this["Template"];
				if (template == null)
				{
					return false;
				}

				return (bool)template;
			}
			set
			{
				this["Template"] = value;
			}
		}

		/// <summary>
		/// Stored as a plain int: the setter casts the enum down, and the getter unboxes the int
		/// straight back to MatchCriteria. Values outside the enum's members survive this round
		/// trip and are left for Validate to reject.
		/// </summary>
		[PersistentProperty("MatchCriteria1", DbType.Int32, IsIndex = false, DefaultValue = 0)]
		[ToolTipText(typeof(BiDirectionalMessageProtocol), "BiDirectionalMessageProtocolMatchCriteria1ToolTipText")]
		[UserSelectable(UserSelectableParams.False)]
		[Configurable(ConfigurableParams.Exportable)]
		[Configurable(ConfigurableParams.Importable)]
		public virtual MatchCriteria MatchCriteria1
		{
			get
			{
				object matchCriteria = this["MatchCriteria1"];
				if (matchCriteria == null)
				{
					// Unknown is the fallback for an empty slot; MatchCriteriaEnum1 maps it to
					// Include only if its numeric value is negative.
					return MatchCriteria.Unknown;
				}

				return (MatchCriteria)matchCriteria;
			}
			set
			{
				this["MatchCriteria1"] = (int)value;
			}
		}

		/// <summary>
		/// Keyword for rule 1, declared as a 50-character column. Unlike KeyWord2 to 5 it is not
		/// marked nullable, but the getter still maps a null slot to an empty string.
		/// </summary>
		[PersistentProperty("KeyWord1", DbType.String, Size = 50, IsIndex = false)]
		[ToolTipText(typeof(BiDirectionalMessageProtocol), "BiDirectionalMessageProtocolKeyWord1ToolTipText")]
		[UserSelectable(UserSelectableParams.False)]
		[Configurable(ConfigurableParams.Exportable)]
		[Configurable(ConfigurableParams.Importable)]
		public virtual string KeyWord1
		{
			get
			{
				object keyWord = this["KeyWord1"];
				if (keyWord == null)
				{
					return string.Empty;
				}

				return (string)keyWord;
			}
			set
			{
				this["KeyWord1"] = value;
			}
		}

		/// <summary>
		/// Not marked nullable, unlike Position2 to 5; the 0..5000 range in its attribute is the
		/// same bound Validate enforces.
		/// </summary>
		[PersistentProperty("Position1", DbType.Int32, IsIndex = false, DefaultValue = 0)]
		[ToolTipText(typeof(BiDirectionalMessageProtocol), "BiDirectionalMessageProtocolPosition1ToolTipText")]
		[UserSelectable(UserSelectableParams.False)]
		[Configurable(ConfigurableParams.Exportable)]
		[Configurable(ConfigurableParams.Importable)]
		[ControlIntegerRangeValidation(0L, 5000L)]
		public virtual int Position1
		{
			get
			{
				object position = this["Position1"];
				if (position == null)
				{
					// The int.MinValue fallback fails Validate's lower bound, so a new object must
					// have this position set.
					return int.MinValue;
				}

				return (int)position;
			}
			set
			{
				this["Position1"] = value;
			}
		}

		/// <summary>
		/// Same int round trip as MatchCriteria1, but this column is declared nullable.
		/// </summary>
		[PersistentProperty("MatchCriteria2", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
		[ToolTipText(typeof(BiDirectionalMessageProtocol), "BiDirectionalMessageProtocolMatchCriteria2ToolTipText")]
		[UserSelectable(UserSelectableParams.False)]
		[Configurable(ConfigurableParams.Exportable)]
		[Configurable(ConfigurableParams.Importable)]
		public virtual MatchCriteria MatchCriteria2
		{
			get
			{
				object matchCriteria = this["MatchCriteria2"];
				if (matchCriteria == null)
				{
					return MatchCriteria.Unknown;
				}

				return (MatchCriteria)matchCriteria;
			}
			set
			{
				this["MatchCriteria2"] = (int)value;
			}
		}

		/// <summary>
		/// Second keyword, a nullable 50-character column; it is copied by CopyTo but never
		/// range-checked.
		/// </summary>
		[PersistentProperty("KeyWord2", DbType.String, Size = 50, Nullable = true, IsIndex = false)]
		[ToolTipText(typeof(BiDirectionalMessageProtocol), "BiDirectionalMessageProtocolKeyWord2ToolTipText")]
		[UserSelectable(UserSelectableParams.False)]
		[Configurable(ConfigurableParams.Exportable)]
		[Configurable(ConfigurableParams.Importable)]
		public virtual string KeyWord2
		{
			get
			{
				object keyWord = this["KeyWord2"];
				if (keyWord == null)
				{
					return string.Empty;
				}

				return (string)keyWord;
			}
			set
			{
				this["KeyWord2"] = value;
			}
		}

		/// <summary>
		/// Second position; it is bounded 0..5000 by both its attribute and Validate.
		/// </summary>
		[PersistentProperty("Position2", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
		[ToolTipText(typeof(BiDirectionalMessageProtocol), "BiDirectionalMessageProtocolPosition2ToolTipText")]
		[UserSelectable(UserSelectableParams.False)]
		[Configurable(ConfigurableParams.Exportable)]
		[Configurable(ConfigurableParams.Importable)]
		[ControlIntegerRangeValidation(0L, 5000L)]
		public virtual int Position2
		{
			get
			{
				object position = this["Position2"];
				if (position == null)
				{
					return int.MinValue;
				}

				return (int)position;
			}
			set
			{
				this["Position2"] = value;
			}
		}

		/// <summary>
		/// Third criterion; the unboxing getter and the int-casting setter match rule 1.
		/// </summary>
		[PersistentProperty("MatchCriteria3", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
		[ToolTipText(typeof(BiDirectionalMessageProtocol), "BiDirectionalMessageProtocolMatchCriteria3ToolTipText")]
		[UserSelectable(UserSelectableParams.False)]
		[Configurable(ConfigurableParams.Exportable)]
		[Configurable(ConfigurableParams.Importable)]
		public virtual MatchCriteria MatchCriteria3
		{
			get
			{
				object matchCriteria = this["MatchCriteria3"];
				if (matchCriteria == null)
				{
					return MatchCriteria.Unknown;
				}

				return (MatchCriteria)matchCriteria;
			}
			set
			{
				this["MatchCriteria3"] = (int)value;
			}
		}

		/// <summary>
		/// Third keyword; a null slot reads as an empty string.
		/// </summary>
		[PersistentProperty("KeyWord3", DbType.String, Size = 50, Nullable = true, IsIndex = false)]
		[ToolTipText(typeof(BiDirectionalMessageProtocol), "BiDirectionalMessageProtocolKeyWord3ToolTipText")]
		[UserSelectable(UserSelectableParams.False)]
		[Configurable(ConfigurableParams.Exportable)]
		[Configurable(ConfigurableParams.Importable)]
		public virtual string KeyWord3
		{
			get
			{
				object keyWord = this["KeyWord3"];
				if (keyWord == null)
				{
					return string.Empty;
				}

				return (string)keyWord;
			}
			set
			{
				this["KeyWord3"] = value;
			}
		}

		/// <summary>
		/// Third position; an empty slot reads as int.MinValue.
		/// </summary>
		[PersistentProperty("Position3", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
		[ToolTipText(typeof(BiDirectionalMessageProtocol), "BiDirectionalMessageProtocolPosition3ToolTipText")]
		[UserSelectable(UserSelectableParams.False)]
		[Configurable(ConfigurableParams.Exportable)]
		[Configurable(ConfigurableParams.Importable)]
		[ControlIntegerRangeValidation(0L, 5000L)]
		public virtual int Position3
		{
			get
			{
				object position = this["Position3"];
				if (position == null)
				{
					return int.MinValue;
				}

				return (int)position;
			}
			set
			{
				this["Position3"] = value;
			}
		}

		/// <summary>
		/// Fourth criterion; Validate accepts only 0 or 1 here.
		/// </summary>
		[PersistentProperty("MatchCriteria4", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
		[ToolTipText(typeof(BiDirectionalMessageProtocol), "BiDirectionalMessageProtocolMatchCriteria4ToolTipText")]
		[UserSelectable(UserSelectableParams.False)]
		[Configurable(ConfigurableParams.Exportable)]
		[Configurable(ConfigurableParams.Importable)]
		public virtual MatchCriteria MatchCriteria4
		{
			get
			{
				object matchCriteria = this["MatchCriteria4"];
				if (matchCriteria == null)
				{
					return MatchCriteria.Unknown;
				}

				return (MatchCriteria)matchCriteria;
			}
			set
			{
				this["MatchCriteria4"] = (int)value;
			}
		}

		/// <summary>
		/// Fourth keyword; it is exported and imported with the other rule fields.
		/// </summary>
		[PersistentProperty("KeyWord4", DbType.String, Size = 50, Nullable = true, IsIndex = false)]
		[ToolTipText(typeof(BiDirectionalMessageProtocol), "BiDirectionalMessageProtocolKeyWord4ToolTipText")]
		[UserSelectable(UserSelectableParams.False)]
		[Configurable(ConfigurableParams.Exportable)]
		[Configurable(ConfigurableParams.Importable)]
		public virtual string KeyWord4
		{
			get
			{
				object keyWord = this["KeyWord4"];
				if (keyWord == null)
				{
					return string.Empty;
				}

				return (string)keyWord;
			}
			set
			{
				this["KeyWord4"] = value;
			}
		}

		/// <summary>
		/// Fourth position, with the same 0..5000 bound and int.MinValue fallback.
		/// </summary>
		[PersistentProperty("Position4", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
		[ToolTipText(typeof(BiDirectionalMessageProtocol), "BiDirectionalMessageProtocolPosition4ToolTipText")]
		[UserSelectable(UserSelectableParams.False)]
		[Configurable(ConfigurableParams.Exportable)]
		[Configurable(ConfigurableParams.Importable)]
		[ControlIntegerRangeValidation(0L, 5000L)]
		public virtual int Position4
		{
			get
			{
				object position = this["Position4"];
				if (position == null)
				{
					return int.MinValue;
				}

				return (int)position;
			}
			set
			{
				this["Position4"] = value;
			}
		}

		/// <summary>
		/// Fifth and last criterion; MatchCriteriaEnum5 gives its non-negative view.
		/// </summary>
		[PersistentProperty("MatchCriteria5", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
		[ToolTipText(typeof(BiDirectionalMessageProtocol), "BiDirectionalMessageProtocolMatchCriteria5ToolTipText")]
		[UserSelectable(UserSelectableParams.False)]
		[Configurable(ConfigurableParams.Exportable)]
		[Configurable(ConfigurableParams.Importable)]
		public virtual MatchCriteria MatchCriteria5
		{
			get
			{
				object matchCriteria = this["MatchCriteria5"];
				if (matchCriteria == null)
				{
					return MatchCriteria.Unknown;
				}

				return (MatchCriteria)matchCriteria;
			}
			set
			{
				this["MatchCriteria5"] = (int)value;
			}
		}

		/// <summary>
		/// Fifth keyword, the last of the rule keywords copied by CopyTo.
		/// </summary>
		[PersistentProperty("KeyWord5", DbType.String, Size = 50, Nullable = true, IsIndex = false)]
		[ToolTipText(typeof(BiDirectionalMessageProtocol), "BiDirectionalMessageProtocolKeyWord5ToolTipText")]
		[UserSelectable(UserSelectableParams.False)]
		[Configurable(ConfigurableParams.Exportable)]
		[Configurable(ConfigurableParams.Importable)]
		public virtual string KeyWord5
		{
			get
			{
				object keyWord = this["KeyWord5"];
				if (keyWord == null)
				{
					return string.Empty;
				}

				return (string)keyWord;
			}
			set
			{
				this["KeyWord5"] = value;
			}
		}

		/// <summary>
		/// Last rule's position; Validate and CopyTo treat it exactly as positions 1 to 4.
		/// </summary>
		[PersistentProperty("Position5", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
		[ToolTipText(typeof(BiDirectionalMessageProtocol), "BiDirectionalMessageProtocolPosition5ToolTipText")]
		[UserSelectable(UserSelectableParams.False)]
		[Configurable(ConfigurableParams.Exportable)]
		[Configurable(ConfigurableParams.Importable)]
		[ControlIntegerRangeValidation(0L, 5000L)]
		public virtual int Position5
		{
			get
			{
				object position = this["Position5"];
				if (position == null)
				{
					return int.MinValue;
				}

				return (int)position;
			}
			set
			{
				this["Position5"] = value;
			}
		}

		#endregion
	}
}
