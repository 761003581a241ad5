using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Runtime.InteropServices;
using System.Xml;
using System.Runtime.Serialization;
using TORLEVO.Enterprise.Common.Services;


using LanneDex.CrossFire.Common.Core;

using LanneDex.CrossFire.Common.DataServiceLayer;



using LanneDex.CrossFire.Common.ObjectDefinitions;

using LanneDex.CrossFire.Common.Shared;


namespace LanneDex.CrossFire.Common.Objects
{
	/// <summary>
	/// Represents a CustomFieldList object.
	/// </summary>
	/// <remarks>
	/// <para>A Custom Field List object is used by controls that are enabled to display custom fields (e.g. DetailBox and ListControl). Different control types call for different field layouts (e.g. IDetailBox requires groups with sections containing fields, while IListControl requires a flat group with fields). Each control is responsible for encoding and decoding the custom field list definitions so that it may understand the representation in the form it needs. For example, a DetailBox encode/decodes the list according to its IPropertyGroup interface. An IListControl encode/decodes the list to a flat list of properties (IPropertiesList interface).</para>
	/// <para>A control is enabled to display custom fields if it has an "OwnerObjectClass" property and if the owner object class is enabled to have custom fields represented (has a custom field list property defined with a content class of CustomFieldList).</para>
	/// <para>Editing of the list is accomplished using the Custom Field Designer from Client Administration. This designer works at zoom levels appropriate to the various supported controls ("Customer" group - "Personal Details" tab, or "Advanced" subgroup - "List View" tab) and when the designer is invoked it is given the appropriate control interface (IDetailBox or IListControl) to work with. The control's XML specification for the list is retrieved and initialized into the designer. The designer modifies the list (removes hidden fields, sets Required flag states, modifies labels, etc.) and when the administrator clicks OK to accept the changes the control specification is replaced.</para>
	/// </remarks>
	[PersistentClass("CustomFieldList", false)]
	[LookUpID(typeof (Partition), "PartitionKey", "PartitionID", "ObjectID", "Name")]
	[Guid("8826d47d-d27b-4a2c-b143-ff44ceb9ecf7")]
	[ClassDescription(typeof (CustomFieldList), "CustomFieldListDescription")]
	[DataContract( Namespace = "LanneDex.CrossFire.Common.Objects")]
	public class CustomFieldList : DataServiceObject, LanneDex.CrossFire.Common.DataServiceLayer.Import.IImportable, ICustomFieldList
	{
		#region "Static Serializer Cache"

		/// <summary>
		/// Serializers are cached per type full name, because building a DataContractSerializer is
		/// costly and the same few list types are encoded and decoded again and again.
		/// </summary>
		private static Dictionary<string, DataContractSerializer> _serializers = new Dictionary<string, DataContractSerializer>(5);

		#endregion

		#region Property Getters/Setters

		/// <summary>
		/// The primary key of the Partition which this object belongs to.
		/// Also accepts ApplicationServer.DefaultPartitionID.
		/// </summary>
		[PropertyCacheEnabled("PartitionID")]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl", QuickSearch = false)]
		[UserSelectable(UserSelectableParams.False | UserSelectableParams.DisallowMergeGroupBy)]
		[Configurable(ConfigurableParams.None | ConfigurableParams.UseDefaultValue | ConfigurableParams.NoConfigFile | ConfigurableParams.NoDefaultValue)]
		[NoAuditDetail(NoAuditDetailAttributeOptions.AuditInsert | NoAuditDetailAttributeOptions.AuditUpdate)]
		[ToolTipText(typeof(CustomFieldList), "PartitionToolTipText")]
		public ObjectKey PartitionKey
		{
		        // PartitionID of zero or below, including the int.MinValue returned when unset, is
		        // reported as partition key 0 rather than as a negative ID.
		        get
		        {
		            if (PartitionID < 1)
		                return new ObjectKey(typeof(Partition), 0);
		            return new ObjectKey(typeof(Partition), PartitionID);
		        }
		            
		        set
		        {
		            // A null key, or a key with no first value, falls back to the application
		            // server's default partition instead of leaving the partition unset.
		            if (value != null && value.Values != null && value.Values[0] != null)
		                PartitionID = (int)value.Values[0];
		            else
		                PartitionID = ApplicationServerClient.Instance.ApplicationServer.DefaultPartitionId;
		            }
		}


		#endregion
		/// <summary>
		/// Gets the field list from the dataservice encoded representation.
		/// </summary>
		/// <remarks>
		/// <para>The XmlFieldList is a string representation of the FieldList in its XML serialized form.</para>
		/// </remarks>
		/// <typeparam name="TFieldList">The type of the fields representation Group or the list.</typeparam>
		/// <returns>Returns the Field list with the interface specified in TFieldList.</returns>
		public TFieldList GetFieldList<TFieldList>() where TFieldList : class
		{
			// Returns null when the stored XML is empty, or when the decoded object is not a
			// TFieldList.
			return Decode(XmlEncodedFieldList, typeof (TFieldList)) as TFieldList;
		}


		/// <summary>
		/// Takes the list and stores it in an XML form at the datalayer.
		/// </summary>
		/// <param name="fieldList">The list to store in the datalayer.</param>
		/// <remarks>
		/// <para>The XmlFieldList is a string representation of the FieldList in its XML serialized form.</para>
		/// </remarks>
		public void SetFieldList(object fieldList)
		{
			// The XML is replaced even when fieldList is null, in which case Encode stores an
			// empty string and PrimaryObjectType is left as it was.
			XmlEncodedFieldList = Encode(fieldList);
			// Only a PropertyGroup carries an owner type, so flat lists leave PrimaryObjectType
			// unchanged.
			if (fieldList is PropertyGroup)
				PrimaryObjectType = (fieldList as PropertyGroup).OwnerType;
		}

		/// <summary>
		/// Decodes the XML field list encoded value passed in into an instance of fieldListType.
		/// </summary>
		/// <param name="encodedFieldList">The XML pertaining to the FieldList.</param>
		/// <param name="fieldListType">The type of the FieldList. Refer to the datacontract attribute definition for the appropriate type to use.</param>
		/// <returns>The decoded fieldList object.</returns>
		public static object Decode(string encodedFieldList, Type fieldListType)
		{
			object result = null;
			// Empty or null XML decodes to null rather than throwing, so a list that has never
			// been set reads back as null.
			if (!string.IsNullOrEmpty(encodedFieldList))
			{
				// Schema validation is requested, but no schemas are added to these settings.
				var settings = new XmlReaderSettings
				               	{
				               		ValidationType = ValidationType.Schema
				               	};
				var stringReader = new StringReader(encodedFieldList);
				XmlReader reader = XmlReader.Create(stringReader, settings);
				// The serializer must be built for the type requested by the caller, because the
				// stored XML does not name a CLR type of its own.
				DataContractSerializer serializer = GetSerializer(fieldListType);
				result = serializer.ReadObject(reader);
			}
			return result;
		}

		/// <summary>
		/// Encodes the decoded FieldList passed in into a valid XML representation.
		/// </summary>
		/// <param name="decodedFiedList">The XML pertaining to the FieldList.</param>
		/// <returns>The encoded fieldList object.</returns>
		public static string Encode(object decodedFiedList)
		{
			string data = "";
			if (decodedFiedList != null)
			{
				// The XML declaration is left out so the stored value holds only the serialized
				// element.
				var settings = new XmlWriterSettings
				               	{
				               		OmitXmlDeclaration = true
				               	};
				var stringWriter = new StringWriter();
				XmlWriter writer = XmlWriter.Create(stringWriter, settings);
				// The runtime type is used, not the declared one, so a derived list keeps its own
				// data contract and can be read back with that same type.
				DataContractSerializer serializer = GetSerializer(decodedFiedList.GetType());
				serializer.WriteObject(writer, decodedFiedList);
				// The writer must be closed before the text is read, because it may still hold
				// output in its buffer.
				writer.Close();
				data = stringWriter.ToString();
			}
			return data;
		}

		private static DataContractSerializer GetSerializer(Type listType)
		{
			DataContractSerializer serializer = null;

			// The lookup and the insert both run inside the lock, so no thread reads the cache
			// while another writes it, and two threads cannot both build a serializer for the
			// same type.
			lock (_serializers)
			{
				if (!_serializers.TryGetValue(listType.FullName, out serializer))
				{
					_serializers[listType.FullName] = serializer = new DataContractSerializer(listType);
				}
			}

			return serializer;
		}

		/// <summary>
		/// Copies this object to another of the same type.
		/// </summary>
		/// <param name="newObject">Specifies the new object to copy this object to.</param>
		public override void CopyTo(IDataServiceObject newObject)
		{
			// The cast is done before the base copy. Base fields are copied even when the target
			// is not an ICustomFieldList, but the list-specific fields are then skipped.
			var typed = newObject as ICustomFieldList;

			base.CopyTo(newObject);

			if (typed != null)
			{
				typed.PartitionID = PartitionID;
				typed.OwnerID = OwnerID;
				typed.OwnerType = OwnerType;
				typed.PrimaryObjectType = PrimaryObjectType;
				typed.XmlEncodedFieldList = XmlEncodedFieldList;
			}
		}

		/// <summary>
		/// Initializes this object to ready it to be inserted in the database.
		/// </summary>
		/// <param name="loadAggregateCollection">True to indicate the aggregate collection should be loaded, otherwise false.</param>
		protected override void Initialize(bool loadAggregateCollection)
		{
			base.Initialize(loadAggregateCollection);

			// Only new objects are reset, so loading an existing list keeps its owner and primary
			// type.
			if (State == ObjectState.New)
			{
				OwnerID = 0;
				PrimaryObjectType = "";
			}
		}

		/// <summary>
		/// Check the mandatory params and throws an exception if any checks fail.
		/// </summary>
		protected override void Validate()
		{
			base.Validate();

			// When the list is held by an object, the owner ID, owner type and partition are
			// always overwritten from that object, so values set by hand do not survive
			// validation.
			if (Aggregate is IObject) // Custom Field Lists may exist as stand-alone objects in the case of Groups (not part of a class)
			{
				var own = (Aggregate as IObject);
				OwnerID = own.ObjectID;
				OwnerType = own.ClassType;
				if (own.Property.Contains("PartitionID"))
				{
					Property["PartitionID"] = own.Property["PartitionID"];
				}
			}
		}

		#region "Persistent Properties"
		/// <summary>
		/// This property is the objectID.
		/// </summary>
		[PersistentProperty("ObjectID", DbType.Int32, AutoGenerated = true, IsIndex = true, PrimaryKey = true)]
		[ControlIntegerRangeValidation(int.MinValue, int.MaxValue)]
		[ToolTipText (typeof (CustomFieldList), "CustomFieldListObjectIDToolTipText")]
		public virtual Int32 ObjectID
		{
		    get
			{
                // Each persistent getter maps an unset column to a sentinel: int.MinValue for
                // integers, Guid.Empty for GUIDs, null for types and an empty string for text.
                object res = this["ObjectID"];
				if (res == null)
					return int.MinValue;

				return (Int32)res;
			}
		}

		/// <summary>
		/// The globally unique identifier of this object.
		/// </summary>
		[PersistentProperty("GUID", DbType.Guid, AutoGenerated = true, IsIndex = true)]
		[ToolTipText (typeof (CustomFieldList), "CustomFieldListGUIDToolTipText")]
		public virtual Guid GUID
		{
		    get
			{
                object res = this["GUID"];
				if (res == null)
					return Guid.Empty;

				return (Guid)res;
			}
		    set
			{
				this["GUID"] = value;
			}
		}
			
		/// <summary>
		/// The primary key of the Partition which this object belongs to.
		/// </summary>
		[PersistentProperty ("PartitionID", DbType.Int32, Nullable = true, IsIndex = false)]
		[ControlIntegerRangeValidation(int.MinValue, int.MaxValue)]
		[Configurable (ConfigurableParams.UseDefaultValue)]
		[ToolTipText (typeof (CustomFieldList), "CustomFieldListPartitionIDToolTipText")]
		public virtual Int32 PartitionID
		{
		    get
			{
                object res = this["PartitionID"];
				if (res == null)
					return int.MinValue;

				return (Int32)res;
			}
		    set
			{
				this["PartitionID"] = value;
			}
		}
		
		/// <summary>
		/// The ObjectID of the dataservice object (Cardholder, Group) that owns this custom field list.
		/// </summary>
		[PersistentProperty ("OwnerID", DbType.Int32, IsIndex = false)]
		[ControlIntegerRangeValidation(int.MinValue, int.MaxValue)]
		[Configurable (ConfigurableParams.UseDefaultValue)]
		[ToolTipText (typeof (CustomFieldList), "CustomFieldListOwnerIDToolTipText")]
		public virtual Int32 OwnerID
		{
		    get
			{
                object res = this["OwnerID"];
				if (res == null)
					return int.MinValue;

				return (Int32)res;
			}
		    set
			{
				this["OwnerID"] = value;
			}
		}
		
		/// <summary>
		/// This property is the type of dataservice object that owns this custom field list.
		/// </summary>
		[PersistentProperty ("OwnerType", DbType.String, Size = 300, IsIndex = false)]
		[ToolTipText (typeof (CustomFieldList), "CustomFieldListOwnerTypeToolTipText")]
		public virtual System.Type OwnerType
		{
		    get
			{
                object res = this["OwnerType"];
				if (res == null)
					return null;
				// A stored value that is not a string is treated as having no owner type.
				if (res.GetType() != typeof (String))
					return null;

				// The type is resolved by full name through TypeManager, so a renamed or
				// unregistered owner class reads back as whatever that lookup returns.
				return TypeManager.Instance[(String)res];
			}
		    set
			{
				// A null value, or a type with no full name, stores null.
				if (value != null && value.FullName != null)
					this["OwnerType"] = value.FullName;
				else
					this["OwnerType"] = null;
			}
		}
			
		/// <summary>
		/// This is the database object type that this is the custom field list for. This is used to control the local database.
		/// </summary>
		[PersistentProperty ("PrimaryObjectType", DbType.String, Size = 300, IsIndex = false)]
		[ToolTipText (typeof (CustomFieldList), "CustomFieldListPrimaryObjectTypeToolTipText")]
		public virtual string  PrimaryObjectType
		{
		    get
			{
                object res = this["PrimaryObjectType"];
				if (res == null)
					return "";

				return (String)res;
			}
		    set
			{
				this["PrimaryObjectType"] = value;
			}
		}

		/// <summary>
		/// XmlEncodedFieldList
		/// </summary>
		[PersistentProperty("XmlEncodedFieldList", DbType.Xml, Nullable = true, IsIndex = false)]
		[ToolTipText (typeof (CustomFieldList), "CustomFieldListXmlEncodedFieldListToolTipText")]
		public virtual string  XmlEncodedFieldList
		{
		    get
		    {
                object res = this["XmlEncodedFieldList"];
                if (res == null)
		            return "";

		        return (String)res;
		    }
		    set
		    {
		        this["XmlEncodedFieldList"] = value;
		    }
		}
		#endregion
	}
}
