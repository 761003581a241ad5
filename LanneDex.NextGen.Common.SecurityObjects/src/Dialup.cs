using System;
using System.Collections;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using TORLEVO.Enterprise.Common.Services;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.LogMessageFormats;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Actions;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
namespace LanneDex.NextGen.Common.SecurityObjects
{
	/// <summary>
	/// Summary description for Dialup.
	/// </summary>
	/// <ExternalAPI/>
	[ClassDescription(typeof(Dialup), "DialupDescription")]
	[Guid("43C284FF-941B-4AF5-B992-143EBF0E14AC")]
	[DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjects")]
	[CLSCompliant(false)]
	[UserSelectable(UserSelectableParams.IsUserSelectable)]
	[LookUpID(typeof (Partition), "PartitionKey", "PartitionID", "ObjectID", "Name")]
	[LookUpID(typeof (iStarController), "ControllerKey", "ControllerID", "ObjectID", "Name")]
	[PersistentClass("Dialup", false)]
	[LookUpID(typeof (RemotePhone), "RemotePhoneKey", "RemotePhoneID", "ObjectID", "Name")]
	[LookUpID(typeof (HostPhone), "HostPhoneKey", "HostPhoneID", "ObjectID", "Name")]
	[LookUpID(typeof (HostModem), "HostModemKey", "HostModemID", "ObjectID", "Name")]
	[LookUpID(typeof (Cluster), "ClusterKey", "ClusterID", "ObjectID", "Name")]
	
	public class Dialup : LanneDex.CrossFire.Common.DataServiceLayer.DataServiceObject, IDialup
	 
	{
		/// <summary>
		/// 
		/// </summary>
		/// <ExternalAPI/>
		public Dialup () : base()
		{
		}
		 

		/// <summary> <para> This method is called when the object is created or loaded from the database.
		/// If the object is being loaded then a boolean flag loadAggregateCollection is
		/// also passed which determines whether any contained collections of the object are
		/// also loaded immedtiately or on demand.
		/// </para></summary>
		/// <exclude/>
		protected override void Initialize(bool loadAggregateCollection)
		{
			// New dialups start with zero for the controller, modem and remote phone rather than a
			// null column. Validate later turns a remaining Int32.MinValue controller into null.
			if (State == ObjectState.New)
			{
 ControllerID = 0; 
 HostModemID = 0; 
 RemotePhoneID = 0; 
			}
		}
		/// <summary>
		/// Copies this object to another object
		/// </summary>
		/// <exclude/>
		public override void CopyTo(IDataServiceObject newObject)
		{
			// Only the direction, controller type, order, protection and link IDs are copied.
			// Name, description, partition and ApcType are not copied here, and a target that is
			// not an IDialup is left untouched.
			IDialup typedNewObject = newObject as IDialup;
			if (typedNewObject != null)
			{
				typedNewObject.ControllerType = ControllerType;
				typedNewObject.Direction = Direction;
				typedNewObject.OrderQualifier = OrderQualifier;
				typedNewObject.Protected = Protected;
				// Int32.MinValue stands for an unset column in these getters. The copy receives
				// zero instead, so it never carries that marker forward.
				if (this.ControllerID == Int32.MinValue)
				{
					typedNewObject.ControllerID=0;
				}
				else
				{
					typedNewObject.ControllerID= this.ControllerID;
				}
				if(this.HostModemID == Int32.MinValue)
				{
					typedNewObject.HostModemID = 0;
				}
				else
				{
					typedNewObject.HostModemID = this.HostModemID;
				}
				if (this.HostPhoneID == Int32.MinValue)
				{
					typedNewObject.HostPhoneID=0;
				}
				else
				{
					typedNewObject.HostPhoneID= this.HostPhoneID;
				}
				if (this.ClusterID == Int32.MinValue)
				{
					typedNewObject.ClusterID=0;
				}
				else
				{
					typedNewObject.ClusterID= this.ClusterID;
				}
				if (this.RemotePhoneID == Int32.MinValue)
				{
					typedNewObject.RemotePhoneID=0;
				}
				else
				{
					typedNewObject.RemotePhoneID= this.RemotePhoneID;
				}
 
			}
		}

		/// <summary>
		/// 
		/// </summary>
		/// <returns></returns>
        /// <ExternalAPI/>
		public override string ToString()
		{
			// An unnamed dialup shows as an empty string, because the Name getter maps null to
			// empty.
			return Name;
		}


		/// <summary>
		/// 
		/// </summary>
		/// <exclude/>
		protected override void Delete()
		{
			// Deleting a dial-out dialup also deletes its remote phone. The phone is marked and
			// placed in the same container so both are removed together, and the Contains check
			// keeps it from being added twice.
			if(Direction == DialupDirectionValue.Out)
			{
				// Int32.MinValue is the getter's value for a null column, meaning no remote phone
				// is linked, so there is nothing to remove.
				if(RemotePhoneID != Int32.MinValue)
				{
					ObjectKey objectKey= new ObjectKey(typeof(RemotePhone), RemotePhoneID);
					RemotePhone removePhone = ClientServerConnection.Instance.FindObject( objectKey, false ) as RemotePhone;
					// If the phone cannot be found, the dialup is still deleted on its own.
					if(removePhone != null)
					{
						removePhone.MarkForDeletion = true;
						if(!Container.Contains(removePhone))
						{
							Container.Add(removePhone);
						}
					}
				}
			}
			else if(Direction == DialupDirectionValue.In)
			{
				// A dial-in dialup clears its modem link before deletion. Any other direction,
				// including Unknown, goes straight to the base delete.
				HostModemID = 0;
				MarkForDeletion=true;
			}
			// The base delete runs last, after any linked phone has joined the container.
			base.Delete();
		}

 

		/// <summary>
		/// 
		/// </summary>
		/// <exclude/>
		protected override void Validate(IDataServiceObject currentOperator)
		{
			if (Aggregate !=null)
			{
				// The owning aggregate decides which link is filled in. Under a Cluster the dialup
				// takes the cluster and its partition; under a RemotePhone it takes the phone and
				// that phone's partition.
				if(Aggregate is Cluster)
				{
					Cluster cluster= Aggregate as Cluster;
					if(cluster != null)
                    {
                        this.ClusterID = cluster.ObjectID;
                        this.PartitionID = cluster.PartitionID;
                    }
				}
				else if(Aggregate is RemotePhone)
				{
					RemotePhone phone = Aggregate as RemotePhone;
					if (phone != null)
					{
						this.RemotePhoneID = phone.ObjectID;
						this.PartitionID = phone.PartitionID;

						// Int32.MinValue is what the ClusterID getter returns for a null column.
						// The cluster is only inherited from the controller when none is set yet
						// and a real controller ID is present.
						if((this.ClusterID == Int32.MinValue) && (ControllerID >0))
						{
							iStarController controller = ClientServerConnection.Instance.FindObject(ControllerKey, false) as iStarController;
							// A controller with no cluster of its own, that is ClusterID of zero
							// or less, leaves ClusterID unset.
							if(controller != null && (controller.ClusterID > 0))
							{
								ClusterID = controller.ClusterID;
								// The controller is disposed only on the path that copied its
								// cluster. When it was found but had no cluster, it is not
								// disposed here.
								controller.Dispose();
							}
						}
					}
				}
			}
 


			// The checks below run only for new objects. Edits to existing dialups skip the
			// aggregate requirement and the clearing of fields by direction.
			if (State == ObjectState.New)
			{
				if (Aggregate == null)
				{
					// A new dialup must be created through a Cluster or RemotePhone parent. Saving
					// one standalone fails with InvalidData.
					DataServiceException dse = new DataServiceException("NullAggregate", ClassType);
					dse.ReasonCode = DataServiceLayerExceptionCode.InvalidData;
					throw dse;
				}
                
				// Only the phone that matches the direction is kept. A dial-in has no remote phone
				// and a dial-out has no host phone, and the unused column is stored as null rather
				// than zero.
				if(Direction == DialupDirectionValue.In )
				{
					SetNull("RemotePhoneID");
				}
				else if(Direction == DialupDirectionValue.Out)
				{
					SetNull("HostPhoneID");
				}

				// Int32.MinValue here means the column was never given a value. It is written as a
				// database null.
				if((ControllerID == Int32.MinValue))
				{
					SetNull("ControllerID");
				}
			}
 
		}
 
		/// <summary> <para> Instructs the object to create an "ObjectChanged" audit message. The
		///  fields to be logged are specified in the auditProperties hashtable, which
		///  identifies the properties to be logged, along with their display name. The
		///  args argument contains the before and after values of the object's properties
		///  so that the changed values can be logged. A name/value pair is added to this
		///  hashtable for each of the fields which are specified as being EncryptedColumns
		///  in the schema format file. This ensures that they may be logged as "*****"
		///  if required. </para>
		/// </summary>
		/// <exclude/>
		protected override object[] ObjectAuditInfo(string messageType, PropertyChangedEventArgs[] args, Hashtable noAuditDetailList, Hashtable auditProperties, bool enableFieldAudit, bool enableNoDetailAudit, object reserved)
		{
			if (Aggregate != null)
			{
				// When the owning aggregate is itself being deleted in the same transaction, no
				// audit entry is produced for this dialup at all. Callers must accept a null
				// result.
				if (Aggregate.MarkForDeletion == true)
				{
					//Do not audit dialup for dialout if RemotePhone aggregate is deleted in same transaction.
					return null;
				}				
			}

			//Mask the ID properties to the Name of the object.
			if (enableFieldAudit && messageType.Equals("ObjectChanged"))
			{
				//This method call performs the configured mapping
				if (args != null && auditProperties != null)
				{
					// Runs before the base call so that the base class builds the audit array from
					// the already converted args, which are passed by reference.
					LookupNameWithID.ConvertIdsToNames(this, ref args, enableFieldAudit, auditProperties);
				}
			}

			object[] infoArray = base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties, enableFieldAudit, enableNoDetailAudit, reserved);

			// A null from the base class means no message is to be logged, and it is passed
			// straight on.
			if (infoArray == null)
			{
				return null;
			}

			try
			{
				// Without an aggregate there is no parent to re-key the entry to, so the base
				// array is returned unchanged.
				if (Aggregate == null)
				{
					return infoArray;
				}

				string tmpName = "";
				Int32 tmpPartition = 0;
				try
				{
					// Name and PartitionID are read only when the aggregate's property bag
					// contains them. If either is absent, the empty name and partition zero are
					// kept.
					if (Aggregate.Property.Contains("Name"))
					{
						tmpName = (string)Aggregate.Property["Name"];
					}
					if (Aggregate.Property.Contains("PartitionID"))
					{
						tmpPartition = (Int32)Aggregate.Property["PartitionID"];
					}
				}
				catch (System.ArgumentException)
				{
					// If any issues with the above, perform default processing in FormatObject()
				}
				// infoArray[11] is the name of the aggregate ClassType
				// infoArray[12] is the GUID of the aggregate
				// infoArray[13] is the name of the aggregate
				infoArray[16] = infoArray[13];
				// The aggregate's class type and GUID are kept in slots 14 and 15 before slots 11
				// and 12 are overwritten below, so the journal entry still carries them. This copy
				// must stay ahead of those writes.
				infoArray[14] = infoArray[11];
				infoArray[15] = infoArray[12];
				// Slot 19 is copied into slot 20 before slot 19 may be replaced with the
				// aggregate's partition, so the original value survives in slot 20.
				infoArray[20] = infoArray[19];
				// Change aggregate object key to the new parent object key, and create the journal message.

				// Use the type rather than the name
				infoArray[11] = Aggregate.ObjectKey.ClassType.FullName;
				// The cast assumes the aggregate's key is an ObjectIdentifier. If that cast or any
				// other step in this block throws a DataServiceException, the handler below
				// rebuilds the array through the base class and drops all the reshaping.
				infoArray[12] = Aggregate.ObjectKey.Guid;
				infoArray[13] = tmpName;
				// A partition of zero or less, including the default of zero when the aggregate
				// had no readable PartitionID, leaves slot 19 as the base class set it.
				if (tmpPartition > 0)
				{
					infoArray[19] = tmpPartition;
				}
				// Change the wording for the journal messages 
				if ((infoArray[16] != null) && (((string)(infoArray[16])).Length > 0))
				{
					// A non-empty slot 16 holds the dialup's own original aggregate name from slot
					// 13, so the message format that names it is used.
					infoArray[5] = JournalFormatObjects.FormatId(messageType, 1000100);
				}
				else
				{
					// When slot 16 is null or empty, the dialup's ObjectID is written there as
					// text so the message still identifies this object, and the alternate format
					// is chosen.
					infoArray[16] = ObjectID.ToString();
					infoArray[5] = JournalFormatObjects.FormatId(messageType, 1000101);
				}
				
				// Slot 9 is always cleared on this reshaped path. The early returns above leave it
				// as the base class set it.
				infoArray[9] = Guid.Empty;
			}
			catch (DataServiceException)
			{
				// Throw away this exception, so change to call base
				return base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties, enableFieldAudit, enableNoDetailAudit, reserved);
			}
			catch (System.Xml.XmlException)
			{
				// XML, argument and invalid-operation failures while reshaping all suppress the
				// audit entry by returning null, rather than falling back to the base format.
				return null;
			}
			catch (System.InvalidOperationException)
			{
				// Can throw this when an aggregate has been populated and then MarkForDeleted has been set to True.
				// Subsequent access to the property.Contains throws this exception.
				return null;
			}
			catch (System.ArgumentException)
			{
				return null;
			}
			return infoArray;
		}

		/// <summary>
		/// This property links the Dialup to the Partition
		/// </summary>
		/// <PropertyComments>
		/// Optional.  Mapping of the Dialup to the partition or
		/// division in which this object is to be operated.  The default
		/// value is "Root", or no partitioning.
		/// </PropertyComments>
		/// <ExternalAPI/>
        [PropertyCacheEnabled("PartitionID")]
		[ToolTipText(typeof(Dialup), "PartitionToolTipText")]
				[NoAuditDetail(NoAuditDetailAttributeOptions.NoDetailOnSave | NoAuditDetailAttributeOptions.NoDetailOnView)]
		[Configurable(ConfigurableParams.IsVirtual | ConfigurableParams.IsCloneable)]
		[UserSelectable(UserSelectableParams.UseNameMask)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl", QuickSearch = false)]
		public LanneDex.CrossFire.Common.Core.ObjectKey PartitionKey
		{
			get
			{
				// Zero and negative IDs, including the Int32.MinValue returned for a null column,
				// are all presented as a key with ID zero.
				if (PartitionID < 1)
				{
					return new LanneDex.CrossFire.Common.Core.ObjectKey(typeof(LanneDex.CrossFire.Common.Objects.Partition), 0);
				}
				return new LanneDex.CrossFire.Common.Core.ObjectKey(typeof(LanneDex.CrossFire.Common.Objects.Partition), PartitionID);
			}

			set
			{
				// A missing key, missing values or a null first value falls back to the
				// application server's default partition. It is not left unset.
				if ((value == null) || (value.Values == null) || (value.Values[0] == null))
				{
					PartitionID = ApplicationServerClient.Instance.ApplicationServer.DefaultPartitionId;
				}
				else
				{
					// This is a direct cast, so a first value that is not a boxed Int32 throws
					// InvalidCastException. The other key setters use Convert.ToInt32 instead.
					PartitionID = (Int32)value.Values[0];
				}
			}
		}

		/// <summary>
		/// This property links the Dialup to the RemotePhone
		/// </summary>
		/// <PropertyComments>
		/// Mandatory if dial-out is required; otherwise
		/// optional.  If dial-out is required, mapping of the
		/// Dialup to the remote phone to be dialed during
		/// call-back is necessary.
		/// </PropertyComments>
		/// <ExternalAPI/>
        [PropertyCacheEnabled("RemotePhoneID")]
		[ToolTipText(typeof(Dialup), "DialupRemotePhoneToolTipText")]
				[NoAuditDetail(NoAuditDetailAttributeOptions.NoDetailOnSave | NoAuditDetailAttributeOptions.NoDetailOnView)]
		[Configurable(ConfigurableParams.IsConfigurable | ConfigurableParams.AssociateIdWithTheParentName)]
		[UserSelectable(UserSelectableParams.UseNameMask)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl", QuickSearch = false)]
		public LanneDex.CrossFire.Common.Core.ObjectKey RemotePhoneKey
		{
			get
			{
				// Only Int32.MinValue, the null-column value, maps to ID zero. Any other value,
				// including zero or a negative number, is passed through as is, unlike the other
				// key getters, which test for less than one.
				if (RemotePhoneID == Int32.MinValue)
				{
					return new LanneDex.CrossFire.Common.Core.ObjectKey(typeof(LanneDex.NextGen.Common.SecurityObjects.RemotePhone), 0);
				}
				return new LanneDex.CrossFire.Common.Core.ObjectKey(typeof(LanneDex.NextGen.Common.SecurityObjects.RemotePhone), RemotePhoneID);
			}

			set
			{
				// A null key or null values are ignored and the current ID is kept. The first
				// value is converted with invariant culture, so a string such as "12" becomes 12.
				if (value != null && value.Values != null)
				{
					RemotePhoneID = Convert.ToInt32(value.Values[0], NumberFormatInfo.InvariantInfo);
				}
			}
		}

		/// <summary>
		/// This property links the Dialup to the HostPhone
		/// </summary>
		/// <PropertyComments>
		/// Mandatory if dial-in with MPG protocol is required;
		/// otherwise optional.  If dial-in with the MPG
		/// protocol is required, mapping of the Dialup to the
		/// local phone (phone liner in the host UNIX system)
		/// to be used for answering the call is necessary.
		/// </PropertyComments>
		/// <ExternalAPI/>
        [PropertyCacheEnabled("HostPhoneID")]
		[ToolTipText(typeof(Dialup), "DialupHostPhoneToolTipText")]
				[NoAuditDetail(NoAuditDetailAttributeOptions.NoDetailOnSave | NoAuditDetailAttributeOptions.NoDetailOnView)]
		[Configurable(ConfigurableParams.IsConfigurable | ConfigurableParams.AssociateIdWithTheParentName)]
		[UserSelectable(UserSelectableParams.UseNameMask)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl", QuickSearch = false)]
		public LanneDex.CrossFire.Common.Core.ObjectKey HostPhoneKey
		{
			get
			{
				if (HostPhoneID < 1)
				{
					return new LanneDex.CrossFire.Common.Core.ObjectKey(typeof(LanneDex.NextGen.Common.SecurityObjects.HostPhone), 0);
				}
				return new LanneDex.CrossFire.Common.Core.ObjectKey(typeof(LanneDex.NextGen.Common.SecurityObjects.HostPhone), HostPhoneID);
			}

			set
			{
				if (value != null && value.Values != null)
				{
					HostPhoneID = Convert.ToInt32(value.Values[0], NumberFormatInfo.InvariantInfo);
				}
			}
		}

		/// <summary>
		/// This property links the Dialup to the Controller
		/// </summary>
		/// <PropertyComments>
		/// Mandatory.  Dial-up protocol is designed for iStar
		/// controller.  Mapping of the Dialup to the host
		/// modem port mapped to the iStar controller is
		/// therefore necessary.
		/// </PropertyComments>
		/// <ExternalAPI/>
        [PropertyCacheEnabled("ControllerID")]
		[ToolTipText(typeof(Dialup), "DialupControllerToolTipText")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.NoDetailOnSave | NoAuditDetailAttributeOptions.NoDetailOnView)]
		[Configurable(ConfigurableParams.IsVirtual | ConfigurableParams.IsCloneable)]
		[UserSelectable(UserSelectableParams.UseNameMask)]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl", QuickSearch = false)]
		public LanneDex.CrossFire.Common.Core.ObjectKey ControllerKey
		{
			get
			{
				if (ControllerID < 1)
				{
					return new LanneDex.CrossFire.Common.Core.ObjectKey(typeof(LanneDex.NextGen.Common.SecurityObjects.iStarController), 0);
				}
				return new LanneDex.CrossFire.Common.Core.ObjectKey(typeof(LanneDex.NextGen.Common.SecurityObjects.iStarController), ControllerID);
			}

			set
			{
				if (value != null && value.Values != null)
				{
					ControllerID = Convert.ToInt32(value.Values[0], NumberFormatInfo.InvariantInfo);
				}
			}
		}

		/// <summary>
		/// This property links the Dialup to the Cluster
		/// </summary>
		/// <PropertyComments>
		/// Optional.  Mapping of the Dialup to the cluster is required
		/// if a hard partition loop is to be operated in a cluster
		/// network.
		/// </PropertyComments>
		/// <ExternalAPI/>
        [PropertyCacheEnabled("ClusterID")]
		[ToolTipText(typeof(Dialup), "DialupClusterToolTipText")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.NoDetailOnSave | NoAuditDetailAttributeOptions.NoDetailOnView)]
		[Configurable(ConfigurableParams.IsVirtual | ConfigurableParams.IsCloneable)]
		[UserSelectable(UserSelectableParams.UseNameMask)]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl", QuickSearch = false)]
		[Configurable(ConfigurableParams.IsVirtual)]
		public LanneDex.CrossFire.Common.Core.ObjectKey ClusterKey
		{
			get
			{
				if (ClusterID < 1)
				{
					return new LanneDex.CrossFire.Common.Core.ObjectKey(typeof(LanneDex.NextGen.Common.SecurityObjects.Cluster), 0);
				}
				return new LanneDex.CrossFire.Common.Core.ObjectKey(typeof(LanneDex.NextGen.Common.SecurityObjects.Cluster), ClusterID);
			}

			set
			{
				if (value != null && value.Values != null)
				{
					ClusterID = Convert.ToInt32(value.Values[0], NumberFormatInfo.InvariantInfo);
				}
			}
		}

		/// <summary>
		/// This property links the Dialup to the HostModem
		/// </summary>
		/// <PropertyComments>
		/// Optional.  Mapping of the Dialup to the associated host
		/// modem device is required in case the remote iStar is to be
		/// called.
		/// </PropertyComments>
		/// <ExternalAPI/>
        [PropertyCacheEnabled("HostModemID")]
		[ToolTipText(typeof(Dialup), "DialupHostModemToolTipText")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.NoDetailOnSave | NoAuditDetailAttributeOptions.NoDetailOnView)]
		[Configurable(ConfigurableParams.IsVirtual | ConfigurableParams.IsCloneable)]
		[UserSelectable(UserSelectableParams.UseNameMask)]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl", QuickSearch = false)]
		public LanneDex.CrossFire.Common.Core.ObjectKey HostModemKey
		{
			get
			{
				if (HostModemID < 1)
				{
					return new LanneDex.CrossFire.Common.Core.ObjectKey(typeof(LanneDex.NextGen.Common.SecurityObjects.HostModem), 0);
				}
				return new LanneDex.CrossFire.Common.Core.ObjectKey(typeof(LanneDex.NextGen.Common.SecurityObjects.HostModem), HostModemID);
			}

			set
			{
				if (value != null && value.Values != null)
				{
					HostModemID = Convert.ToInt32(value.Values[0], NumberFormatInfo.InvariantInfo);
				}
			}
		}

		/// <summary> <para> The <b>ObjectID</b> property  
		/// </para>
		/// <para> Summary: Unique object identifier </para>
		/// <para> Description: </para>
		/// <para>
		/// Database Column information for <b>ObjectID</b> property:<br />
		/// <br />Table:  <b>Dialup</b> <br />
		///    Column Name: <b>ObjectID</b>  <br />
		///    Data Type: <b>Int32</b><br />
		///    Null Allowed: <b>No</b> <br />
		///    Auto Generated: <b>Yes</b> <br />
		///    Default Value: <b>This column is autogenerated</b> <br />
		///    Range: <b>-2147483648 to 2147483647</b> <br />
		///    Unique Entry Required: <b>Yes</b> <br />
		///  </para>
		/// </summary>
		/// <ExternalAPI/>
		[PersistentProperty("ObjectID", DbType.Int32, PrimaryKey = true , AutoGenerated = true, IsIndex = true)]
		[ToolTipText(typeof(Dialup), "DialupObjectIDToolTipText")]
		[ControlIntegerRangeValidation(minValue: -2147483648, maxValue: 2147483647)]
		public virtual int ObjectID
		{
			get
			{
				object thisValue = this["ObjectID"];
				// An unsaved object has no ObjectID yet and reports Int32.MinValue.
				if (thisValue == null) return Int32.MinValue;
				return (int) thisValue;
			}
		}

		/// <summary> <para> The <b>Name</b> property  
		/// </para>
		/// <para> Summary: Object name </para>
		/// <para> Description: </para>
		/// <para>
		/// Database Column information for <b>Name</b> property:<br />
		/// <br />Table:  <b>Dialup</b> <br />
		///    Column Name: <b>Name</b>  <br />
		///    Data Type: <b>String</b><br />
		///    Size: <b>200</b><br />
		///    Null Allowed: <b>No</b> <br />
		/// </para>
		/// </summary>
		/// <ExternalAPI/>
		[PersistentProperty("Name", DbType.String, Nullable = false, Size = 200, IsIndex = true)]
		[ToolTipText(typeof(Dialup), "DialupNameToolTipText")]
		[UserSelectable(UserSelectableParams.UseNameMask)]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = true)]
		public virtual string Name
		{
			set
			{
								this["Name"] = value;
			}
			get
			{
				object thisValue = this["Name"];
				if (thisValue == null) return string.Empty;
				return (string) thisValue;
			}
		}

		/// <summary> <para> The <b>Description</b> property  
		/// </para>
		/// <para> Summary: Object type  </para>
		/// <para> Description: </para>
		/// <para>
		/// Database Column information for <b>Description</b> property:<br />
		/// <br />Table:  <b>Dialup</b> <br />
		///    Column Name: <b>Description</b>  <br />
		///    Data Type: <b>String</b><br />
		///    Size: <b>500</b><br />
		///    Null Allowed: <b>Yes</b> <br />
		///    Default Value: <b></b><br />
		///    Range: <b></b> <br />
		/// </para>
		/// </summary>
		/// <ExternalAPI/>
		[PersistentProperty("Description", DbType.String, Size = 500, Nullable = true, IsIndex = false, DefaultValue = "")]
		[ToolTipText(typeof(Dialup), "DialupDescriptionToolTipText")]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
		public virtual string Description
		{
			set
			{
								this["Description"] = value;
			}
			get
			{
				object thisValue = this["Description"];
				if (thisValue == null) return string.Empty;
				return (string) thisValue;
			}
		}

		/// <summary> <para> The <b>GUID</b> property  
		/// </para>
		/// <para> Summary: Global Unique identifier </para>
		/// <para> Description: </para>
		/// <para>
		/// Database Column information for <b>GUID</b> property:<br />
		/// <br />Table:  <b>Dialup</b> <br />
		///    Column Name: <b>GUID</b>  <br />
		///    Data Type: <b>Guid</b><br />
		///    Null Allowed: <b>Yes</b> <br />
		///    Default Value: <b>This column is autogenerated</b> <br />
		///    Range: <b></b> <br />
		/// </para>
		/// </summary>
		/// <ExternalAPI/>
		[PersistentProperty("GUID", DbType.Guid, AutoGenerated = true, IsIndex = true)]
		[ToolTipText(typeof(Dialup), "DialupGUIDToolTipText")]
		public virtual Guid GUID
		{
			set
			{
								this["GUID"] = value;
			}
			get
			{
				object thisValue = this["GUID"];
				if (thisValue == null) return Guid.Empty;
				return (Guid) thisValue;
			}
		}

		/// <summary> <para> The <b>LastModifiedByID</b> property  
		/// </para>
		/// <para> Summary: Unique UID of the User object accessing the datbase column.  </para>
		/// <para> Description: </para>
		/// <para>
		/// Database Column information for <b>LastModifiedByID</b> property:<br />
		/// <br />Table:  <b>Dialup</b> <br />
		///    Column Name: <b>LastModifiedByID</b>  <br />
		///    Data Type: <b>Int32</b><br />
		///    Null Allowed: <b>Yes</b> <br />
		///    Default Value: <b>1</b><br />
		///    Range: <b>1 to 2147483647</b> <br />
		/// </para>
		/// </summary>
		/// <ExternalAPI/>
		[PersistentProperty("LastModifiedByID", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 1)]
		[ToolTipText(typeof(Dialup), "DialupLastModifiedByIDToolTipText")]
		[Configurable(ConfigurableParams.IsVirtual)]
		[NoAuditDetail(NoAuditDetailAttributeOptions.NoDetailOnSave | NoAuditDetailAttributeOptions.NoDetailOnView)]
		[ControlIntegerRangeValidation(minValue: 1, maxValue: 2147483647)]
		public virtual int LastModifiedByID
		{
			set
			{
								this["LastModifiedByID"] = value;
			}
			get
			{
				object thisValue = this["LastModifiedByID"];
				if (thisValue == null) return Int32.MinValue;
				return (int) thisValue;
			}
		}

		/// <summary> <para> The <b>LastModifiedTime</b> property  
		/// </para>
		/// <para> Summary: Last time stamp.  </para>
		/// <para> Description: </para>
		/// <para>
		/// Database Column information for <b>LastModifiedTime</b> property:<br />
		/// <br />Table:  <b>Dialup</b> <br />
		///    Column Name: <b>LastModifiedTime</b>  <br />
		///    Data Type: <b>DateTime</b><br />
		///    Null Allowed: <b>Yes</b> <br />
		///    Default Value: <b></b><br />
		///    Range: <b></b> <br />
		/// </para>
		/// </summary>
		/// <ExternalAPI/>
		[PersistentProperty("LastModifiedTime", DbType.DateTime, Nullable = true, IsIndex = false, DateTimeKind = DateTimeKind.Utc)]
		[ToolTipText(typeof(Dialup), "DialupLastModifiedTimeToolTipText")]
		[Configurable(ConfigurableParams.IsVirtual)]
		[NoAuditDetail(NoAuditDetailAttributeOptions.NoDetailOnSave | NoAuditDetailAttributeOptions.NoDetailOnView)]
		[DynamicView(typeof (HostModem), DynamicViewColumnType.DisplayedByDefault | DynamicViewColumnType.Searchable, DateTimeKind = DateTimeKind.Local)]
		public virtual DateTime LastModifiedTime
		{
			set
			{
								// Stored as UTC. A value of DateTimeKind.Unspecified is treated as
								// local time by ToUniversalTime and shifted.
								value = value.ToUniversalTime();
								this["LastModifiedTime"] = value;
			}
			get
			{
				object thisValue = this["LastModifiedTime"];
				// A null column reads as PlatformValues.MinDate rather than DateTime.MinValue.
				if (thisValue == null) return PlatformValues.MinDate;
								return (DateTime) thisValue;
			}
		}
		/// <summary> <para> The <b>Protected</b> property  
		/// </para>
		/// <para> Summary: Protected state indicator </para>
		/// <para> Description: </para>
		/// <para>
		/// Database Column information for <b>Protected</b> property:<br />
		/// <br />Table:  <b>Dialup</b> <br />
		///    Column Name: <b>Protected</b>  <br />
		///    Data Type: <b>Boolean</b><br />
		///    Null Allowed: <b>No</b> <br />
		///    Default Value: <b>False</b><br />
		///    Range: <b></b> <br />
		/// </para>
		/// </summary>
		/// <ExternalAPI/>
		[PersistentProperty("Protected", DbType.Boolean, Nullable = false, IsIndex = false, DefaultValue = false)]
		[ToolTipText(typeof(Dialup), "DialupProtectedToolTipText")]
		public virtual bool Protected
		{
			set
			{
								this["Protected"] = value;
			}
			get
			{
				object thisValue = this["Protected"];
				if (thisValue == null) return default(bool);
				return (bool) thisValue;
			}
		}

		/// <summary>
		///  Description
		///  
		///  Database Field Details
		///  DDSName: ClusterID
		///  Database Column:  ClusterID
		///  Database Table: Dialup
		///  Value Range: 1 to 2147483647
		///  Null Value: Yes
		///  Editable:  Yes
		///  Is Unique:  No
		///  Is Index:  No
		///  Data Type:  Int32
		/// </summary>
		/// <ExternalAPI/>
		[PersistentProperty("ClusterID", DbType.Int32, Nullable = true, IsIndex = false)]
		[ToolTipText(typeof(Dialup), "DialupClusterIDToolTipText")]
		[Configurable(ConfigurableParams.IsVirtual)]
		[ControlIntegerRangeValidation(minValue: 1, maxValue: 2147483647)]
		public virtual int ClusterID
		{
			set
			{
								this["ClusterID"] = value;
			}
			get
			{
				object thisValue = this["ClusterID"];
				if (thisValue == null) return Int32.MinValue;
				return (int) thisValue;
			}
		}

		/// <summary>
		///  Description
		///  
		///  Database Field Details
		///  DDSName: PartitionID
		///  Database Column:  PartitionID
		///  Database Table: Dialup
		///  Value Range: - 2147483648 to 2147483647
		///  Null Value: No
		///  Editable:  Yes
		///  Is Unique:  No
		///  Is Index:  Yes
		///  Data Type:  Int32
		/// </summary>
		/// <ExternalAPI/>
		[PersistentProperty("PartitionID", DbType.Int32, Nullable = false, IsIndex = true)]
		[ToolTipText(typeof(Dialup), "DialupPartitionIDToolTipText")]
		[Configurable(ConfigurableParams.IsVirtual)]
		[ControlIntegerRangeValidation(minValue: -2147483648, maxValue: 2147483647)]
		public virtual int PartitionID
		{
			set
			{
								this["PartitionID"] = value;
			}
			get
			{
				object thisValue = this["PartitionID"];
				if (thisValue == null) return Int32.MinValue;
				return (int) thisValue;
			}
		}

		/// <summary>
		///  Description
		///  
		///  Database Field Details
		///  DDSName: ControllerID
		///  Database Column:  ControllerID
		///  Database Table: Dialup
		///  Value Range: - 2147483648 to 2147483647
		///  Null Value: No
		///  Editable:  Yes
		///  Is Unique:  No
		///  Is Index:  No
		///  Data Type:  Int32
		/// </summary>
		/// <ExternalAPI/>
		[PersistentProperty("ControllerID", DbType.Int32, Nullable = false, IsIndex = false)]
		[ToolTipText(typeof(Dialup), "DialupControllerIDToolTipText")]
		[UserSelectable(UserSelectableParams.UseNameMask)]
		[Configurable(ConfigurableParams.IsVirtual)]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown", QuickSearch = false)]
		[ControlIntegerRangeValidation(minValue: -2147483648, maxValue: 2147483647)]
		public virtual int ControllerID
		{
			set
			{
								this["ControllerID"] = value;
			}
			get
			{
				object thisValue = this["ControllerID"];
				if (thisValue == null) return Int32.MinValue;
				return (int) thisValue;
			}
		}

		/// <summary>
		///  Description
		///  
		///  Database Field Details
		///  DDSName: Direction
		///  Database Column:  Direction
		///  Database Table: Dialup
		///  Value Range:  Option list, see DialupDirectionValue
		///  Null Value: Yes
		///  Editable:  Yes
		///  Is Unique:  No
		///  Is Index:  No
		///  Data Type:  Int32
		/// </summary>
		/// <ExternalAPI/>
		[PersistentProperty("Direction", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = DialupDirectionValue.In)]
		[ToolTipText(typeof(Dialup), "DialupDirectionToolTipText")]
		[UserSelectable(UserSelectableParams.UseNameMask)]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]
		public virtual DialupDirectionValue Direction
		{
			set
			{
								this["Direction"] = (Int32)value;
			}
			get
			{
				object thisValue = this["Direction"];
				// A null column reads as Unknown. Unknown is neither Dialin nor Dialout, so
				// Validate and Delete skip their direction-specific steps for it.
				if (thisValue == null) return DialupDirectionValue.Unknown;
				return (DialupDirectionValue) thisValue;
			}
		}

		/// <summary>
		///  Description
		///  
		///  Database Field Details
		///  DDSName: HostModemID
		///  Database Column:  HostModemID
		///  Database Table: Dialup
		///  Value Range: 1 to 2147483647
		///  Null Value: No
		///  Editable:  Yes
		///  Is Unique:  No
		///  Is Index:  No
		///  Data Type:  Int32
		/// </summary>
		/// <ExternalAPI/>
		[PersistentProperty("HostModemID", DbType.Int32, Nullable = false, IsIndex = false)]
		[ToolTipText(typeof(Dialup), "DialupHostModemIDToolTipText")]
		[Configurable(ConfigurableParams.IsVirtual)]
		[ControlIntegerRangeValidation(minValue: 1, maxValue: 2147483647)]
		public virtual int HostModemID
		{
			set
			{
								this["HostModemID"] = value;
			}
			get
			{
				object thisValue = this["HostModemID"];
				if (thisValue == null) return Int32.MinValue;
				return (int) thisValue;
			}
		}

		/// <summary>
		///  Description
		///  
		///  Database Field Details
		///  DDSName: ControllerType
		///  Database Column:  ControllerType
		///  Database Table: Dialup
		///  Value Range:  Option list, see ControllerTypes
		///  Null Value: No
		///  Editable:  Yes
		///  Is Unique:  No
		///  Is Index:  No
		///  Data Type:  Int32
		/// </summary>
		/// <ExternalAPI/>
		[PersistentProperty("ControllerType", DbType.Int32, Nullable = false, IsIndex = false)]
		[UserSelectable(UserSelectableParams.IsUserSelectable)]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]
		public virtual ControllerTypes ControllerType
		{
			set
			{
								this["ControllerType"] = (Int32)value;
			}
			get
			{
				object thisValue = this["ControllerType"];
				// A null column reads as MPG.
				if (thisValue == null) return ControllerTypes.MPG;
				return (ControllerTypes) thisValue;
			}
		}

		/// <summary>
		///  Description
		///  
		///  Database Field Details
		///  DDSName: OrderQualifier
		///  Database Column:  OrderQualifier
		///  Database Table: Dialup
		///  Value Range: - 2147483648 to 2147483647
		///  Null Value: Yes
		///  Editable:  Yes
		///  Is Unique:  No
		///  Is Index:  No
		///  Data Type:  Int32
		/// </summary>
		/// <ExternalAPI/>
		[PersistentProperty("OrderQualifier", DbType.Int32, Nullable = true, IsIndex = false)]
		[ToolTipText(typeof(Dialup), "DialupOrderQualifierToolTipText")]
		[ControlIntegerRangeValidation(minValue: -2147483648, maxValue: 2147483647)]
		public virtual int OrderQualifier
		{
			set
			{
								this["OrderQualifier"] = value;
			}
			get
			{
				object thisValue = this["OrderQualifier"];
				if (thisValue == null) return Int32.MinValue;
				return (int) thisValue;
			}
		}


		/// <summary>
		///  Description
		///  
		///  Database Field Details
		///  DDSName: HostPhoneID
		///  Database Column:  HostPhoneID
		///  Database Table: Dialup
		///  Value Range: 1 to 2147483647
		///  Null Value: Yes
		///  Editable:  Yes
		///  Is Unique:  No
		///  Is Index:  No
		///  Data Type:  Int32
		/// </summary>
		/// <ExternalAPI/>
		[PersistentProperty("HostPhoneID", DbType.Int32, Nullable = true, IsIndex = false)]
		[ToolTipText(typeof(Dialup), "DialupHostPhoneIDToolTipText")]
		[ControlIntegerRangeValidation(minValue: 1, maxValue: 2147483647)]
		public virtual int HostPhoneID
		{
			set
			{
								this["HostPhoneID"] = value;
			}
			get
			{
				object thisValue = this["HostPhoneID"];
				if (thisValue == null) return Int32.MinValue;
				return (int) thisValue;
			}
		}

		/// <summary>
		///  Description
		///  
		///  Database Field Details
		///  DDSName: RemotePhoneID
		///  Database Column:  RemotePhoneID
		///  Database Table: Dialup
		///  Value Range: 1 to 2147483647
		///  Null Value: Yes
		///  Editable:  Yes
		///  Is Unique:  No
		///  Is Index:  No
		///  Data Type:  Int32
		/// </summary>
		/// <ExternalAPI/>
		[PersistentProperty("RemotePhoneID", DbType.Int32, Nullable = true, IsIndex = false)]
		[ToolTipText(typeof(Dialup), "DialupRemotePhoneIDToolTipText")]
		[ControlIntegerRangeValidation(minValue: 1, maxValue: 2147483647)]
		public virtual int RemotePhoneID
		{
			set
			{
								this["RemotePhoneID"] = value;
			}
			get
			{
				object thisValue = this["RemotePhoneID"];
				if (thisValue == null) return Int32.MinValue;
				return (int) thisValue;
			}
		}
 
		/// <summary>
		///  Description
		///  
		///  Database Field Details
		///  DDSName: ApcType
		///  Database Column:  ApcType
		///  Database Table: Dialup
		///  Value Range: 1 to 2147483647
		///  Null Value: Yes
		///  Editable:  Yes
		///  Is Unique:  No
		///  Is Index:  No
		///  Data Type:  Int32
		/// </summary>
		/// <ExternalAPI/>
		[PersistentProperty("ApcType", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
		[ToolTipText(typeof(Dialup), "DialupApcTypeToolTipText")]
		[Configurable(ConfigurableParams.IsConfigurable | ConfigurableParams.IsCloneable)]
		[ControlIntegerRangeValidation(minValue: 1, maxValue: 2147483647)]
		public virtual int ApcType
		{
			set
			{
								this["ApcType"] = value;
			}
			get
			{
				object thisValue = this["ApcType"];
				if (thisValue == null) return Int32.MinValue;
				return (int) thisValue;
			}
		}
	}
}
