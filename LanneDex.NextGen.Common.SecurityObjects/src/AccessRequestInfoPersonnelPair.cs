using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Runtime.Serialization;
using System.Data.SqlTypes;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Transactions;
using System.Linq;
using System.Reflection.Emit;
using System.Resources;

using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.DataServiceLayer.Import;

namespace LanneDex.NextGen.Common.SecurityObjects
{
	/// <summary>
	/// A persistent class that represents the RequestInfoPersonnelPair object.
	/// </summary>
	[ClassDescription( typeof( AccessRequestInfoPersonnelPair ), "AccessRequestDraftPersonnelPairDescription" )]
	[Guid( "7AFF3BB7-8F21-48B9-A674-D3C15B4EBD05" )]
	[PersistentClass( "RequestInfoPersonnelPair", false )]
	[CLSCompliant( false )]
	[LookUpIDAttribute( typeof( Personnel ), "PersonnelKey", "PersonnelID", "ObjectID", "Name" )]
	[LookUpIDAttribute( typeof( Personnel ), "EmailAddress", "PersonnelID", "ObjectID", "EmailAddress" )]
	[ConfigurableClass( ExistOnMAS = false, LocalityType = ConfigurableClassLocalityType.Edge, IsGroupable = false )]
	[CacheExempt]
	[DataContract( Namespace = "LanneDex.NextGen.Common.SecurityObjects" )]
	public class AccessRequestInfoPersonnelPair : DataServiceObject, LanneDex.CrossFire.Common.DataServiceLayer.Import.IImportable
	{
		/// <summary>
		/// The property is used to get or set the object's PersonnelKey.
		/// </summary>
		[ToolTipText( typeof( AccessRequestInfo ), "AccessRequestPersonnelNameToolTipText" )]
		[UserInterfaceProperty( ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl", QuickSearch = false )]
		[UserSelectable( UserSelectableParams.FilterSelect )]
		[PropertyCacheEnabled( "PersonnelID" )]
		[Configurable( ConfigurableParams.HasReferences )]
		[NoAuditDetail( NoAuditDetailAttributeOptions.NoCreate | NoAuditDetailAttributeOptions.NoDelete )]
		public ObjectKey PersonnelKey
		{
			get
			{
				// Any id below 1, including the Int32.MinValue "unset" value, becomes a Personnel
				// key of 0 so callers never see a negative id.
				if( PersonnelID < 1 )
				{
					return new ObjectKey( typeof( Personnel ), 0 );
				}
				return new ObjectKey( typeof( Personnel ), PersonnelID );
			}
			set
			{
				// A null key, a key with no values or a null first value all clear the person to
				// Int32.MinValue, the same value the getter reports when nothing is stored.
				if( value == null || value.Values == null || value.Values[0] == null )
				{
					PersonnelID = Int32.MinValue;
				}
				else
				{
					// The cast throws if the key's first value is not a boxed int.
					PersonnelID = (System.Int32) value.Values[0];
				}
			}
		}

		/// <summary>
		/// The property is used to get or set the object's EmailAddress.
		/// </summary>
		[ToolTipText( typeof( Personnel ), "AccessRequestPersonnelPairEmailAddressToolTipText" )]
		[UserInterfaceProperty( ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl", QuickSearch = false )]
		[UserSelectable( UserSelectableParams.FilterSelect )]
		[PropertyCacheEnabled( "PersonnelID" )]
		[Configurable( ConfigurableParams.HasReferences )]
		[NoAuditDetail( NoAuditDetailAttributeOptions.NoCreate | NoAuditDetailAttributeOptions.NoDelete )]
		public ObjectKey EmailAddress
		{
			get
			{
				// Both 0 and Int32.MinValue mean no person, so both fall through to the empty key
				// below.
				if( PersonnelID != 0 && PersonnelID != Int32.MinValue )
				{
					// The hidden person id maps to its own type so the email lookup resolves
					// against HiddenPersonnel rather than Personnel.
					if( PersonnelID == HiddenPersonnel.HIDDEN_PERSONNEL_ID )
					{
						return new ObjectKey( typeof( HiddenPersonnel ), PersonnelID );
					}
					return new ObjectKey( typeof( Personnel ), PersonnelID );
				}
				return new ObjectKey( typeof( Personnel ), 0 );
			}
			set
			{
				// A null key leaves PersonnelID unchanged, unlike the PersonnelKey setter which
				// clears it; a key with no values sets it to 0.
				if( value != null )
				{
					if( value.Values == null )
					{
						PersonnelID = 0;
					}
					else
					{
						PersonnelID = (System.Int32) value.Values[0];
					}
				}
			}
		}

		#region Object Sync Methods

		/// <summary>
		/// Used when a sync conflict occurs (local = loser), this function will be used to gather information from the conflict about the source of the
		/// error and build a message out of it so users can understand the reason for the failure.
		/// </summary>
		internal static void SyncApplyChangeFailed( object sender, EventArgs args )
		{
			// The cast and the dereference below assume the handler is only attached to events
			// carrying ApplyChangeFailedEnhancedEventArgs.
			ApplyChangeFailedEnhancedEventArgs sync = args as ApplyChangeFailedEnhancedEventArgs;
			// Cleared first so the empty check near the end can tell whether any branch produced a
			// message.
			sync.CustomSyncError = "";
			System.Data.SqlClient.SqlException sqe = sync.SyncEvent.Error as System.Data.SqlClient.SqlException;
			AccessRequestInfoPersonnelPair o = SyncConflictUtilities.returnConflictDso( sync ) as AccessRequestInfoPersonnelPair;
			if( o == null )
			{
				// Without a conflicting object no names can be looked up, so only the raw SQL text
				// is reported, or an empty string for non-SQL errors.
				sync.CustomSyncError = String.Format( Properties.Resources.SqlErrorWithNoDSO, sqe != null ? sqe.Message : String.Empty );
				return;
			}

			if( sqe != null )
			{
				//Thrown when there is a foreign key violation which could result from personnelID or RequestInfoPersonnelPair
				if( sqe.Number == 547 )
				{
					if( sqe.Message.IndexOf( "FK_RequestInfoPersonnelPair_PersonnelID", StringComparison.OrdinalIgnoreCase ) >= 0 ||
						sqe.Message.IndexOf( "FK_RequestInfoPersonnelPair_RequestInfo", StringComparison.OrdinalIgnoreCase ) >= 0 )
					{
						//Set the default nameples values, if there is a failure, it is likely there is a personnel or a user not visible to the current op
						string rName = Properties.Resources.Unknown;
						string pName = Properties.Resources.Unknown;

						//Gather information to package into the message.
						rName = sync.GetName( typeof( AccessRequestInfo ), o.RequestInfoGUID );
						// These results replace the Unknown defaults, so the defaults only matter
						// if the lookup itself returns them.
						pName = sync.GetName( typeof( Personnel ), o.PersonnelID );

						//Reason for custom format not being from AccessRequestInfo is that a match on the RequestGUID only happens by itself when on the HQ in MLM.
						//LS will still miss the key match and not work except on MAS. 
						string error = sqe.Message.IndexOf( "FK_RequestInfoPersonnelPair_PersonnelID", StringComparison.OrdinalIgnoreCase ) >= 0 ?
							Properties.Resources.AccessRequestInfoPersonnelPairNotReplicated :
							Properties.Resources.AccessRequestInfoPersonnelPairNotReplicated_1;
						sync.CustomSyncError = String.Format( error, rName, pName );

						//Set the ProxyObject so the view can use it
						sync.ProxyObject = new ProxyConflictObject( o.PersonnelID, typeof( Personnel ).FullName );
						sync.ProxyConflictName = rName;
					}
				}

				//Final catch, just show the sql error information
				if( sync.CustomSyncError == "" )
				{
					sync.CustomSyncError = String.Format( Properties.Resources.UnknownSqlError, sqe.Message );
				}
			}
		}

		#endregion

		#region Copy Methods and Constructors

		/// <summary>
		/// Creates a new AccessRequestInfoPersonnelPair.
		/// </summary>
		public AccessRequestInfoPersonnelPair()
		{
		}

		/// <summary>
		/// Copies the object's persistent properties to another object.
		/// </summary>
		/// <param name="newObject">The new object to which the properties are copied.</param>
		public override void CopyTo( IDataServiceObject newObject )
		{
			// A direct cast throws for another type, so the null check only skips a null target.
			// The request GUID is not copied, so a copy keeps its own link.
			AccessRequestInfoPersonnelPair obj = (AccessRequestInfoPersonnelPair) newObject;
			if( obj != null )
			{
				obj.PersonnelID = PersonnelID;
				obj.PartitionID = PartitionID;
			}
		}
		#endregion

		#region Persistent Properties

		/// <summary>
		/// The property is used to get the object's ObjectID.
		/// </summary>
		[PersistentProperty( "ObjectID", DbType.Int32, AutoGenerated = true, IsIndex = true )]
		[ToolTipText( typeof( AccessRequestInfoPersonnelPair ), "AccessRequestDraftPersonnelPairObjectIDToolTipText" )]
		[ControlIntegerRangeValidation( Int32.MinValue, Int32.MaxValue )]
		public virtual int ObjectID
		{
			get
			{
				// Every persistent getter below maps a missing value to a fixed "unset" value:
				// Int32.MinValue for ints, Guid.Empty for GUIDs.
				object value = this["ObjectID"];
				if( value == null )
				{
					return Int32.MinValue;
				}
				return (int) value;
			}
		}

		/// <summary>
		/// The property is used to get or set the GUID of the request this pair belongs to.
		/// </summary>
		[PersistentProperty( "RequestInfoGUID", DbType.Guid, PrimaryKey = true, Nullable = false, IsIndex = true )]
		[ToolTipText( typeof( AccessRequestInfoPersonnelPair ), "AccessRequestDraftPersonnelPairDraftRequestGUIDToolTipText" )]
		[Configurable( ConfigurableParams.Key | ConfigurableParams.HasReferences )]
		[NoAuditDetail( NoAuditDetailAttributeOptions.NoCreate )]
		public virtual Guid RequestInfoGUID
		{
			get
			{
				object value = this["RequestInfoGUID"];
				if( value == null )
				{
					return Guid.Empty;
				}
				return (Guid) value;
			}
			set
			{
				this["RequestInfoGUID"] = value;
			}
		}

		/// <summary>
		/// The property is used to get or set the object's PersonnelID.
		/// </summary>
		[PersistentProperty( "PersonnelID", DbType.Int32, PrimaryKey = true, Nullable = false, IsIndex = true )]
		[ToolTipText( typeof( AccessRequestInfoPersonnelPair ), "AccessRequestDraftPersonnelPairPersonnelIDToolTipText" )]
		[ControlIntegerRangeValidation( Int32.MinValue, Int32.MaxValue )]
		[Configurable( ConfigurableParams.Key | ConfigurableParams.HasReferences )]
		[NoAuditDetail( NoAuditDetailAttributeOptions.NoCreate )]
		public virtual int PersonnelID
		{
			get
			{
				object value = this["PersonnelID"];
				if( value == null )
				{
					return Int32.MinValue;
				}
				return (int) value;
			}
			set
			{
				this["PersonnelID"] = value;
			}
		}

		/// <summary>
		/// The property is used to get or set the object's PartitionID.
		/// </summary>
		[PersistentProperty( "PartitionID", DbType.Int32, Nullable = false, IsIndex = true )]
		[ToolTipText( typeof( AccessRequestInfoPersonnelPair ), "AccessRequestPartitionIDToolTipText" )]
		[UserSelectable( UserSelectableParams.Select )]
		[ControlIntegerRangeValidation( Int32.MinValue, Int32.MaxValue )]
		[Configurable( ConfigurableParams.Configurable )]
		public virtual int PartitionID
		{
			get
			{
				object value = this["PartitionID"];
				if( value == null )
				{
					return Int32.MinValue;
				}
				return (int) value;
			}
			set
			{
				this["PartitionID"] = value;
			}
		}

		#endregion

		#region Validation Methods
		
		/// <summary>
		/// Override to ensure that the request's GUID and requestInfoPersonnelPair's matchup when being put onto the DB
		/// </summary>
		protected override void Validate()
		{
			//If the Aggregate type is an access request, have the two match otherwise other objec types will use this as a cached prop
			if( Aggregate != null && Aggregate is AccessRequestInfo )
			{
				// Any GUID that differs from the owning request's is replaced with it, and this
				// must run before base validation checks the key.
				if( RequestInfoGUID != ( Aggregate as AccessRequestInfo ).GUID )
				{
					RequestInfoGUID = ( Aggregate as AccessRequestInfo ).GUID;
				}
			}
			base.Validate();
		}


		#endregion

		#region Audit Methods

		/// <summary>
		/// Override ObjectAuditInfo from DataServiceObject so that we can
		/// handle object lookups.
		/// </summary>
		/// <param name="messageType">The type of message being reported.  No formatting should be included.</param>
		/// <param name="args">An array of PropertyChangedEventArgs objects representing the arguments for the type of message.</param>
		/// <param name="noAuditDetailList">No detail audit hash. Will never be null.</param>
		/// <param name="auditProperties">A hashtable where key = property name and value = hashtable where key = ICrossFireProperty value = property value.</param>
		/// <param name="enableFieldAudit">True if we are auditing properties.</param>
		/// <param name="enableNoDetailAudit">True if we are auditing non-detail messages.</param>
		/// <param name="reserved">For future expansion, pass null.</param>
		/// <returns>An object array containing no objects if there is no auditable information or the audit information for the action taking place.</returns>
		protected override object[] ObjectAuditInfo( string messageType, LanneDex.CrossFire.Common.Core.PropertyChangedEventArgs[] args, Hashtable noAuditDetailList, Hashtable auditProperties, bool enableFieldAudit, bool enableNoDetailAudit, object reserved )
		{
			//If we are going to act on a non top level parent, leave
			if( this.IsParentDeleted() ) return null;
			//switch the args to the look up values that we want
			this.SubstituteLookupAuditInfo( messageType, ref args, noAuditDetailList, auditProperties, enableFieldAudit, enableNoDetailAudit, reserved );

			// Uses the args after lookup substitution, so audit text shows names rather than raw
			// ids.
			return base.ObjectAuditInfo( messageType, args, noAuditDetailList, auditProperties, enableFieldAudit, enableNoDetailAudit, reserved );
		}
		#endregion

		#region Delete Methods
		/// <summary>
		/// Do not allow primary keys to be deleted.
		/// </summary>
		public override int PerformCustomDelete()
		{
			// 1 when the owning aggregate's delete covers this row, -1 otherwise; this row never
			// deletes itself directly.
			if( Aggregate != null && Aggregate.DeleteHandlesContainer )
			{
				return 1;
			}
			else
			{
				return -1;
			}
		}

		/// <summary>
		/// Notifies the object whether the aggregate will do all of the work for the delete, including any audit messages.
		/// </summary>
		public override bool DeleteHandlesContainer
		{
			get
			{
				return Aggregate != null && Aggregate.DeleteHandlesContainer;
			}
		}
		#endregion

	}
}
