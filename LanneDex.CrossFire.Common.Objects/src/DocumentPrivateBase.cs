using System;
using System.Collections;
using System.Data;
using System.Xml;

using LanneDex.CrossFire.Common.Core;

using LanneDex.CrossFire.Common.DataServiceLayer;


using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.CrossFire.Common.Objects
{
	/// <summary>
	/// Private (non-database) class for Document objects. This class is not accessible in the data layer.
	/// </summary>
	public class DocumentPrivateBase: DocumentBase, IDocumentOwnerPair
	{
		#region Implementation of IDocumentOwnerPair

		/// <summary>
		/// keeps track of what database row the document is related to
		/// </summary>
		int IDocumentOwnerPair.OwnerID
		{
			get
			{
				// The owning record's ID is kept in the EventID column.
				return EventID;
			}
			set
			{
				EventID = value;
			}
		}

		/// <summary>
		/// keeps track of what document we are refering to (will always be this since this data provider is part of the document
		/// </summary>
		int IDocumentOwnerPair.DocumentID
		{
			get
			{
				// The document always refers to itself, so the setter ignores whatever value it is
				// given.
				return ObjectID;
			}
			// ReSharper disable ValueParameterNotUsed
			set
			// ReSharper restore ValueParameterNotUsed
			{
			}
		}

		/// <summary>
		/// keeps track of what document we are refering to (will always be this since this data provider is part of the document
		/// </summary>
		Type IDocumentOwnerPair.DocumentType
		{
			get { return GetType(); }
		}

		/// <summary>
		/// keeps track of what document we are refering to (will always be this since this data provider is part of the document
		/// </summary>
		ObjectKey IDocumentOwnerPair.DocumentKey
		{
			get
			{
				return new ObjectKey(GetType(), ObjectID);
			}
			// ReSharper disable ValueParameterNotUsed
			set 
			// ReSharper restore ValueParameterNotUsed
			{}
		}

		/// <summary>
		/// this document.
		/// </summary>
		IDocuments IDocumentOwnerPair.Document
		{
			get { return this; }
		}
		#endregion

		#region Persistent Properties

		/// <summary>
		/// OwnerID associated with the document.
		/// </summary>
		[PersistentProperty ("EventID", DbType.Int32, Nullable = true, IsIndex = true, DefaultValue = 0)]
		[ControlIntegerRangeValidation (1, int.MaxValue)]
		[Configurable (ConfigurableParams.UseDefaultValue)]
		[ToolTipText (typeof (DocumentPrivateBase), "DocumentIDToolTipText")]
		public virtual int  EventID
		{
		    get
		    {
		        object res = this["EventID"];
		        if (res == null)
		            return int.MinValue;
		        return (Int32)res;
		    }
		    set { this["EventID"] = value; }
		}

		#endregion Persistent Properties

		#region IObject Members

		/// <summary>
		/// Throws an exception if this class is not stored in another class.
		/// </summary>
		protected override void Validate()
		{
			base.Validate();

			// A private document must be held by an owning object; standing alone it fails
			// validation.
			if (!(Aggregate is IObject))
			{
				throw new DataServiceException(new CrossFireServiceFault(GetType(), "PrivateDocumentWrongAggregate"));
			}
			var own = (IObject) Aggregate;

			// New documents, or ones with no owner yet, take the owner's ID. After that, a
			// different ID is treated as a move to another record and is rejected.
			if (State == ObjectState.New || EventID <= 0)
			{
				EventID = own.ObjectID;
			}
			else
			{
				if (EventID != own.ObjectID) // make sure user hasn't overwritten to put in wrong database row
				{
					throw new DataServiceException(new CrossFireServiceFault(GetType(), "PrivateDocumentWrongOwner"));
				}
			}

			// A name that is still empty is taken from the owner when the owner has one.
			if (string.IsNullOrEmpty(Name) && own.Property.Contains("Name"))
			{
				Name = own.Property["Name"] as string;
			} else {
				// In a new document's name, a "(0-" placeholder gets the owner's now-known ID,
				// e.g. owner 42 turns "Photo (0-1)" into "Photo (42-1)".
				if (Name != null && Name.IndexOf("(0-", System.StringComparison.Ordinal) >= 0 && State == ObjectState.New) {
				   string fixedName = string.Format("({0}-", own.ObjectID.ToString());
				   Name = Name.Replace ("(0-", fixedName);
				}
			}

			// The document always follows the owner's partition.
			if (own.Property.Contains("PartitionID"))
			{
				PartitionID = (int)own.Property["PartitionID"];
			}
		}
		#endregion


		#region Auditing
		protected override object[] ObjectAuditInfo(string messageType, PropertyChangedEventArgs[] args, Hashtable noAuditDetailList, Hashtable auditProperties, bool enableFieldAudit, bool enableNoDetailAudit, object reserved )
		{
			IObject aggregateObject = null;
			if (Aggregate != null)
			{
				// When the owner is being deleted, no separate audit entry is written for its
				// document.
				if (Aggregate.MarkForDeletion)
					return null;
				aggregateObject = Aggregate as IObject;
			}

			// Check field auditing enabled flag.
			bool globalEnableFieldAudit = SystemVariables.GetSystemVariableBool ("Audit", "EnableFieldAuditing", false);

			// Convert IDs to naemes
			if (enableFieldAudit && messageType.Equals ("ObjectChanged") && args != null && auditProperties != null)
				LogMessageFormats.LookupNameWithID.ConvertIdsToNames (this, ref args, enableFieldAudit, auditProperties);

			// Call base audit methods.
			object [] data = base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties, globalEnableFieldAudit, enableNoDetailAudit, reserved);
			// A null base result means nothing is to be audited, so no entry is rewritten.
			if (data == null)
				return null;

			// When no owner object is present, the document's own audit data is kept.
			if (aggregateObject == null)
				return data;

			// When the owner's name or partition cannot be read, the cast and lookups here
			// throw. A DataServiceException falls back to the document's own
			// audit data; the other exceptions caught below suppress the entry.
			try
			{
				// Modify audit info to reflect the parent object rather than the document.
				string aggrName = aggregateObject.Property ["Name"] as string;
				var aggrPartition = (int) aggregateObject.Property ["PartitionID"];

				// Insert original Cardholder information on to the Card portion of the audit record
				data[16] = data[13]; //	-- Original Cardholder Name
				// The document's own class, GUID and name are moved to the secondary slots before
				// slots 11-13 are overwritten with the owner's, so the order matters.
				data[14] = data[11]; //	-- Original Class
				data[15] = data[12]; //	-- Original GUID

				// Copy the Cardholder guid and name and insert them into the audit record.
				data[20] = data[19];  //	-- must do before setting 19 LocalPartition for reset after Journal::CCheckCopy::Run
				data[11] = aggregateObject.ClassType.FullName; //	-- Class of cardholder
				data[12] = aggregateObject.Property ["GUID"]; //	-- GUID of cardholder
				data[13] = aggrName; //	-- Name of cardholder
				// Partition slot 19 is only replaced when the owner has a real partition;
				// otherwise it keeps the document's value, which slot 20 has already saved.
				if (aggrPartition > 0)
					data[19] = aggrPartition; //	-- Partition ID of cardholder


				// Modify subtype to be object event type of 1000100.
				data[5] = LogMessageFormats.JournalFormatObjects.FormatId (messageType, 1000100);

				// Clear out primary class
				data[9] = Guid.Empty;
				
			}
			catch (DataServiceException)
			{
				return base.ObjectAuditInfo (messageType, args, noAuditDetailList, auditProperties, enableFieldAudit, enableNoDetailAudit, reserved);
			}

			catch (XmlException)
			{
				return null;
			}

			catch (InvalidOperationException)
			{
				return null;
			}

			catch (ArgumentException)
			{
				return null;
			}


			return data;
		}
		#endregion
	}
}
