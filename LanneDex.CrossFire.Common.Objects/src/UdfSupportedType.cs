using System;
using System.Data;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.CrossFire.Common.Objects
{
	/// <summary>
	/// This class represents a UdfSupportedType in the system.
	/// </summary>
	[PersistentClass("UdfSupportedType", false)]
	[Guid("9224a875-c16e-45ec-a92b-4c7d55e2f158")]
	[LookUpID(typeof(Partition), "PartitionKey", "PartitionID", "ObjectID", "Name")]
	[DataContract(Namespace = "LanneDex.CrossFire.Common.Objects")]
	[ClassDescription(typeof(UdfSupportedType), "UdfSupportedTypeDescription")]
	public class UdfSupportedType : CoreUdfSupportedType, IUdfSupportedType
	{
		private string _relatedClassName;

		private string _relatedDescription;

		/// <summary>
		/// Implements the ToString() member so that we don't have to extend this 
		///    class when we customize.
		/// </summary>
		/// <returns>The translated name of the related class.</returns>
		public override string ToString()
		{
			return Name;
		}

		/// <summary>
		/// Implements the Equals() member so that we don't have to extend this 
		///    class when we customize.
		/// </summary>
		/// <param name="obj">The object to compare to this object.</param>
		/// <returns>True if equal, false otherwise.</returns>
		public override bool Equals(object obj)
		{
			var other = obj as UdfSupportedType;
			if (other == null)
			{
				return false;
			}
			// Equality is by ObjectID only; two unsaved records both reading int.MinValue compare
			// equal.
			return (((UdfSupportedType)obj).ObjectID == ObjectID);
		}

		/// <summary>
		/// Implements the GetHashCode() member so that we don't have to extend this 
		///    class when we customize.
		/// </summary>
		/// <returns>The hashcode of the object.</returns>
		public override int GetHashCode()
		{
			// The hash comes from the base rather than ObjectID, so equal records are not
			// guaranteed equal hashes; avoid using these as hash keys.
			return base.GetHashCode();
		}

		/// <summary>
		/// Stores the ObjectID of the object in the database
		/// </summary>
		[ToolTipText(typeof(UdfSupportedType), "UdfSupportedTypeObjectIDToolTipText")]
		[UserSelectable(UserSelectableParams.OnAdd)]
		[ControlIntegerRangeValidation(int.MinValue, int.MaxValue)]
		public override int ObjectID
		{
			get
			{
				object value = this["ObjectID"];
				// int.MinValue stands for an ObjectID that has no value yet.
				return value == null ? int.MinValue : (int)value;
			}
		}

		/// <summary>
		/// Stores the ClassName of the object in the database
		/// </summary>
		[UserSelectable(UserSelectableParams.OnAdd)]
		[ToolTipText(typeof(UdfSupportedType), "UdfSupportedTypeRelatedObjectTypeToolTipText")]
		public override string RelatedObjectType
		{
			get
			{
				object value = this["RelatedObjectType"];
				return value == null ? "" : (string)value;
			}
			set
			{
				this["RelatedObjectType"] = value;
			}
		}

		/// <summary>
		/// Name of the Class
		/// </summary>
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
		[UserSelectable(UserSelectableParams.ReadOnly)]
		[PropertyCacheEnabled("RelatedObjectType")]
		public string Name
		{
			get
			{
				// The translated name is computed once and cached; a later change to
				// RelatedObjectType does not clear it here.
				if (_relatedClassName != null)
				{
					return _relatedClassName;
				}

				// A single space, not null, marks the cache as filled, so an unknown type is not
				// looked up again and shows as blank.
				_relatedClassName = " ";
				var type = TypeManager.Instance[RelatedObjectType];
				if (type != null)
				{
					// The NoExtension lookup reads the related type's own resources without
					// routing through resource extensions.
					_relatedClassName = CoreUtilities.GetTranslatedStringFromResourceIdNoExtension(type, type.Name);
				}
				return _relatedClassName;
			}
		}

		/// <summary>
		/// Description of the Class
		/// </summary>
		[PropertyCacheEnabled("RelatedObjectType")]
		public string Description
		{
			get
			{
				if (_relatedDescription != null)
				{
					return _relatedDescription;
				}

				// Same caching as Name: a space means looked up, with no description found.
				_relatedDescription = " ";
				var type = TypeManager.Instance[RelatedObjectType];
				if (type != null)
				{
					// The description resource ID is the type name with "_Description" appended,
					// e.g. "Door" gives "Door_Description".
					_relatedDescription = CoreUtilities.GetTranslatedStringFromResourceIdNoExtension(type, type.Name + "_Description");
				}
				return _relatedDescription;
			}
		}

		/// <summary>
		/// GUID property used to ensure that server records in different databases can be kept
		///    synchonized correctly when required.
		/// </summary>
		[PersistentProperty("GUID", DbType.Guid, IsIndex = false, AutoGenerated = true)]
		public virtual System.Guid GUID
		{
			get
			{
				object value = this["GUID"];
				// An unset GUID reads as the all-zero Guid instead of throwing on the cast.
				return value == null ? new Guid("00000000000000000000000000000000") : (Guid)value;
			}
			set
			{
				this["GUID"] = value;
			}
		}
	}
}
