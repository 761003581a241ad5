namespace LanneDex.CrossFire.Common.Core
{
	using System;
	using System.Xml.Serialization;
	using System.Runtime.Serialization;


	/// <summary>
	/// The Common CrossFire exceptions.
	/// </summary>
	[global::System.Serializable()]
	[System.Xml.Serialization.XmlRootAttribute(Namespace = "http://LanneDex.CrossFire.Common.Core/2007/04", IsNullable = false)]
	[DataContract(Namespace = "LanneDex.CrossFire.Common.Core")]
	[KnownType("KnownTypes")]
	public class CrossFireServiceFault
	{
		#region Constructors
		/// <summary>
		/// Default constructor
		/// </summary>
		public CrossFireServiceFault()
		{
		}

		/// <summary>
		/// Create an exception with a resource ID.
		/// </summary>
		/// <param name="resourceLocation">The type where the resource is.</param>
		/// <param name="resourceId">The resource ID.</param>
		public CrossFireServiceFault(Type resourceLocation, String resourceId)
			: this(resourceLocation.FullName, resourceId)
		{
		}

		/// <summary>
		/// The Type overloads read FullName, so a null type throws NullReferenceException.
		/// </summary>
		public CrossFireServiceFault(Type resourceLocation, String resourceId, int faultCode)
			: this(resourceLocation.FullName, resourceId)
		{
			FaultCode = faultCode;
		}

		/// <summary>
		/// Create an exception with a resource ID.
		/// </summary>
		/// <param name="resourceLocation">The type where the resource is.</param>
		public CrossFireServiceFault(string resourceLocation, String resourceId)
		{
			// A null location becomes an empty string, which makes Message return the resource id
			// untranslated.
			if (resourceLocation == null)
				_resourceTypeFullName = string.Empty;
			else
			_resourceTypeFullName = resourceLocation;
			_resourceId = resourceId;
		}

		public CrossFireServiceFault(string resourceLocation, String resourceId, int faultCode)
			: this(resourceLocation, resourceId)
		{
			FaultCode = faultCode;
		}

		/// <summary>
		/// Create an exception with a resource ID and string format insertions.
		/// </summary>
		/// <param name="resourceLocation">The type where the resource is.</param>
		/// <param name="resourceId">The resource ID.</param>
		/// <param name="stringFormatInsertions">The array of insertions used, assume the array is populated as follows:  (arg0, insertionvalue0, arg1, insertionvalue1...)  if you have types names that need to be translated the convention is to pass in the resource ID and call it's type.</param>
		public CrossFireServiceFault(Type resourceLocation, String resourceId, params Object[] stringFormatInsertions)
			: this(resourceLocation.FullName, resourceId, stringFormatInsertions)
		{
		}

		public CrossFireServiceFault(Type resourceLocation, String resourceId, Object[] stringFormatInsertions, int faultCode)
			: this(resourceLocation, resourceId, stringFormatInsertions)
		{
			FaultCode = faultCode;
		}

		/// <summary>
		/// Create an exception with a resource ID and string format insertions.
		/// </summary>
		/// <param name="resourceLocation">The type where the resource is.</param>
		public CrossFireServiceFault(string resourceLocation, String resourceId, params Object[] stringFormatInsertions)
			: this(resourceLocation, resourceId)
		{
			_stringFormatInsertions = stringFormatInsertions;
		}


		/// <summary>
		/// Create an exception with a resource ID and string format insertions.
		/// </summary>
		/// <param name="resourceLocation">The type where the resource is.</param>
		public CrossFireServiceFault(string resourceLocation, String resourceId, string[] resourceFullNamesForArgs, Object[] stringFormatInsertions)
			: this(resourceLocation, resourceId)
		{
			_stringFormatInsertions = stringFormatInsertions;
			_resourceFullNameForArgs = resourceFullNamesForArgs;
		}

		/// <summary>
		/// Create an exception with a resource ID and string format insertions.
		/// </summary>
		/// <param name="resourceLocation">The type where the resource is.</param>
		/// <param name="resourceId">The resource ID.</param>
		/// <param name="stringFormatInsertions">The array of insertions used, assume the array is populated as follows:  (arg0, insertionvalue0, arg1, insertionvalue1...)  if you have types names that need to be translated the convention is to pass in the resource ID and call it's type.</param>
		public CrossFireServiceFault(Type resourceLocation, String resourceId, string[] resourceFullNamesForArgs, Object[] stringFormatInsertions)
			: this(resourceLocation.FullName, resourceId, resourceFullNamesForArgs, stringFormatInsertions)
		{
		}

		/// <summary>
		/// Copies field references, so the insertion arrays are shared with the source fault.
		/// </summary>
		public CrossFireServiceFault(CrossFireServiceFault fault)
			: this(fault.ResourceTypeFullName, fault.ResourceId, fault.ResourceFullNameForArgs, fault.StringFormatInsertions)
		{
			FaultCode = fault.FaultCode;
		}

		#endregion Constructors

		#region Instance Variables

		[global::System.Runtime.Serialization.DataMemberAttribute()]
		private String _resourceTypeFullName;
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		private String _resourceId;
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		private Object[] _stringFormatInsertions;
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		private String[] _resourceFullNameForArgs;

		#endregion Instance Variables

		#region Properties

		/// <summary>
		/// Get or set the location returned from the service.
		/// </summary>
		public String ResourceTypeFullName
		{
			get { return _resourceTypeFullName; }
			set { _resourceTypeFullName = value; }
		}

		/// <summary>
		/// Get or set the resource id.
		/// </summary>
		public String ResourceId
		{
			get { return _resourceId; }
			set { _resourceId = value; }
		}

		/// <summary>
		/// Get the Message of this fault.
		/// </summary>
		public String Message
		{
			get
			{
				// With no resource type name the id itself is the message, so a plain text id
				// works without any lookup.
				if (String.IsNullOrEmpty(_resourceTypeFullName))
					return _resourceId;
				// The name is resolved through TypeManager; an unknown name yields the raw
				// resource id rather than an exception.
				Type resourceType = TypeManager.Instance[_resourceTypeFullName];
				if (resourceType == null)
					return _resourceId;
				String res = CoreUtilities.GetTranslatedStringFromResourceId(resourceType, _resourceId);
				if (_stringFormatInsertions != null && _stringFormatInsertions.Length > 0)
				{
					for (int i = 0; i < _stringFormatInsertions.Length; i++)
					{
						// Only exact string arguments are treated as resource ids to translate;
						// numbers, dates and subclasses pass through to String.Format unchanged.
						if (_stringFormatInsertions[i] != null && _stringFormatInsertions[i].GetType() == typeof(string))
						{
							Type argResourceType = null;
							// Each argument may name its own resource type by matching index; a
							// shorter or null name array falls back to the fault's own resource
							// type.
							if (_resourceFullNameForArgs != null && _resourceFullNameForArgs.Length > i && _resourceFullNameForArgs[i] != null)
								argResourceType = TypeManager.Instance[_resourceFullNameForArgs[i]];
							if (argResourceType == null)
								argResourceType = resourceType;
							string translate = CoreUtilities.GetTranslatedStringFromResourceId(argResourceType, (string)_stringFormatInsertions[i]);
							// A translation containing "*** " is taken as a failed lookup, so the
							// original argument text is kept.
							if (!translate.Contains("*** "))
								_stringFormatInsertions[i] = translate;
						}
					}
					// The translated resource text is the format string; it needs a placeholder
					// per insertion, and a placeholder index past the array length makes
					// String.Format throw FormatException.
					res = String.Format(res, _stringFormatInsertions);
				}
				return res;
			}
		}

		/// <summary>
		/// Get the Message of this fault.
		/// </summary>
		public override string ToString()
		{
			return Message;
		}

		/// <summary>
		/// Get or set the stringFormatInsertions.
		/// </summary>
		public Object[] StringFormatInsertions
		{
			get { return _stringFormatInsertions; }
			set { _stringFormatInsertions = value; }
		}

		public String[] ResourceFullNameForArgs
		{
			get { return _resourceFullNameForArgs; }
			set { _resourceFullNameForArgs = value; }
		}

		/// <summary>
		/// Zero when no fault code was supplied.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public int FaultCode { get; set; }
		#endregion Properties

		/// <summary>
		/// The data contract serializer calls this by name through the KnownType attribute so
		/// derived fault types can cross the wire.
		/// </summary>
		public static Type[] KnownTypes()
		{
			// Cached on first call without locking; concurrent first calls may each scan, and the
			// last assignment wins.
			if (_knownTypes == null)
				_knownTypes = TypeManager.Instance.FindTypesByBase(typeof(CrossFireServiceFault));
			return _knownTypes;
		}
		static Type[] _knownTypes;
	}
}
