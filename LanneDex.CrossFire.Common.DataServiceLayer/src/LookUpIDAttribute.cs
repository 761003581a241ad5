using System;
using System.Collections.Generic;
using System.Linq;
using LanneDex.CrossFire.Common.Core;

namespace LanneDex.CrossFire.Common.DataServiceLayer
{
	/// <summary>
	/// Attribute used to specify that a class is dependant on another 
	/// object type.  For example, Employee class has a dependency on
	/// department and position, and orders have a dependecy on Customer.  
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, Inherited=true, AllowMultiple=true)]
	public sealed class LookUpIDAttribute : Attribute
	{
		#region Internal Data Members
		private Type _targetType = null;
		private string _propertyName;
		private string _persistProperty = null;
		private string _persistentTypeProperty = null;
		private string _targetObjectID;
		private string _targetName;
		private bool _persistIsXmlString;
		private string[] _validTypes = new string[0];
		/// <summary>
		/// Lookups create a virtual property, and are user selectable, exportable and importable
		/// unless the attribute sets these to false.
		/// </summary>
		private bool _createVirtualProperty = true;

		private bool _userSelectable = true;
		private bool _exportable = true;
		private bool _importable = true;

        /// <summary>
        /// Used only by ValidLookupTypes, to decide whether subclasses of each valid type are
        /// added.
        /// </summary>
        private bool IncludeDerivationsForValidTypes { get; set; }

		#endregion


		#region
		/// <summary>
		/// Simple Ctor
		/// </summary>
		public LookUpIDAttribute() : base()
        {
            
        }

		/// <summary>
		/// Simple Ctor
		/// </summary>
		/// <param name="targetType">Target property type.</param>
		/// <param name="propertyName">Property name.</param>
		/// <param name="persistProperty">Persistent property name.</param>
		/// <param name="isXmlString">True if xml string.</param>
	    public LookUpIDAttribute(Type targetType, string propertyName, string persistProperty, bool isXmlString) : this(targetType, propertyName, persistProperty, isXmlString, false)
	    {
	    }

		/// <summary>
		/// Simple Ctor
		/// </summary>
		/// <param name="baseTargetType">Base target property type allowed.</param>
		/// <param name="propertyName">Property name.</param>
		/// <param name="persistProperty">Persistent property name.</param>
		/// <param name="isXmlString">True if xml string.</param>
		/// <param name="includeAllTargetTypeDerivatives">Indicate if derivations should be included.</param>
		public LookUpIDAttribute(Type baseTargetType, string propertyName, string persistProperty, bool isXmlString, bool includeAllTargetTypeDerivatives) : base()
		{
			_targetType = baseTargetType;
			_propertyName = propertyName;
			_persistProperty = persistProperty;
			_persistentTypeProperty = "";
			_targetObjectID = "";
			_targetName = "";
			_persistIsXmlString = isXmlString;

		    // With a null base type, valid types stay empty, so ValidLookupTypes returns no types
		    // even when derivations are requested.
		    if (baseTargetType != null)
            {
                _validTypes = new[]
                    {
                        baseTargetType.FullName
                    };
            }

            this.IncludeDerivationsForValidTypes = includeAllTargetTypeDerivatives;
		}

		/// <summary>
		/// Simple Ctor
		/// </summary>
		/// <param name="targetType">Target property types.</param>
		/// <param name="propertyName">Property name.</param>
		/// <param name="persistProperty">Persistent name.</param>
		/// <param name="targetObjectID">Target object ID.</param>
		/// <param name="targetName">Target name.</param>
	    public LookUpIDAttribute(Type targetType, string propertyName, string persistProperty, string targetObjectID, string targetName) : this(targetType, propertyName, persistProperty, targetObjectID, targetName, false)
	    {
	    }

		/// <summary>
		/// Simple Ctor
		/// </summary>
		/// <param name="baseTargetType">Base target property type to capture, all derivations can be used if indicated.</param>
		/// <param name="propertyName">Property name.</param>
		/// <param name="persistProperty">Persistent property name.</param>
		/// <param name="targetObjectID">Target object ID.</param>
		/// <param name="targetName">Target name.</param>
		/// <param name="includeAllTargetTypeDerivatives">Indicate if derivations should be included.</param>
		public LookUpIDAttribute(Type baseTargetType, string propertyName, string persistProperty, string targetObjectID, string targetName, bool includeAllTargetTypeDerivatives)
        {
            _targetType = baseTargetType;
            _propertyName = propertyName;
            _persistProperty = persistProperty;
            _persistentTypeProperty = "";

            _targetObjectID = targetObjectID;
            _targetName = targetName;
            // This overload names the target key and name properties, so the lookup is never
            // persisted as an Xml string.
            _persistIsXmlString = false;

            if (baseTargetType != null)
            {
                _validTypes = new[]
                    {
                        baseTargetType.FullName
                    };
            }

            this.IncludeDerivationsForValidTypes = includeAllTargetTypeDerivatives;
        }

        /// <summary>
		/// Simple Ctor
		/// </summary>
		public LookUpIDAttribute(string propertyName, string persistProperty, string persistentTypeProperty, string targetObjectID, string targetName, bool isXmlString, string[] validTypes) : this(propertyName, persistProperty, persistentTypeProperty, targetObjectID, targetName, isXmlString, validTypes, false)
		{
		}

		/// <summary>
		/// Simple Ctor
		/// </summary>
		/// <param name="propertyName">Property name.</param>
		/// <param name="persistProperty">Persistent property name.</param>
		/// <param name="persistentTypeProperty">Persistent type property name.</param>
		/// <param name="targetObjectID">Target object ID.</param>
		/// <param name="targetName">Target name.</param>
		/// <param name="isXmlString">True if xml string.</param>
		/// <param name="validTypes">Full names of the valid target types.</param>
		/// <param name="includeAllTargetTypeDerivatives">Indicate if derivations should be included.</param>
		public LookUpIDAttribute(string propertyName, string persistProperty, string persistentTypeProperty, string targetObjectID, string targetName, bool isXmlString, string[] validTypes, bool includeAllTargetTypeDerivatives) : base()
		{
			// No single target type here; the allowed targets come only from validTypes, given as
			// full type names.
			_targetType = null;
			_propertyName = propertyName;
			_persistProperty = persistProperty;
			_persistentTypeProperty = persistentTypeProperty;
			_targetObjectID = targetObjectID;
			_targetName = targetName;
			_persistIsXmlString = isXmlString;
			// A null array keeps the empty default, so ValidLookupTypes returns an empty array
			// instead of failing on null.
			_validTypes = validTypes ?? _validTypes;

		    this.IncludeDerivationsForValidTypes = includeAllTargetTypeDerivatives;
		}

		/// <summary>
		/// Simple Ctor
		/// </summary>
		/// <param name="propertyName">Property name.</param>
		/// <param name="persistentTypeProperty">Peristent type property.</param>
		/// <param name="isXmlString">True if xml string.</param>
		public LookUpIDAttribute(string propertyName, string persistentTypeProperty, bool isXmlString) : base()
        {
            // A type lookup persists through the type property itself, so PersistProperty and
            // PersistentTypeProperty share one name here; valid types stay empty and derivations
            // stay off.
            _targetType = typeof(Type);
            _propertyName = propertyName;
            _persistProperty = persistentTypeProperty;
            _persistentTypeProperty = persistentTypeProperty;
            _targetObjectID = "";
            _targetName = "";
            _persistIsXmlString = isXmlString;
        }
        #endregion

		#region Exposed Properties
		/// <summary>
		/// Return base-type of target class of this lookup.
		/// </summary>
		public Type TargetType
		{
			get{ return _targetType; }
		}

		/// <summary>
		/// Return name of property that holds lookup object key
		/// in dependant object.
		/// </summary>
		public string PropertyName
		{
			get{ return _propertyName; }
		}

		/// <summary>
		/// Return name of property that holds lookup object PersistID
		/// that is used in dervied save/retrieve in dependant object.
		/// </summary>
		public string PersistProperty
		{
			get{ return _persistProperty; }
		}

		/// <summary>
		/// Return name of property used to derter instance type when
		/// a lookup attribute is specified as abstract.
		/// </summary>
		public string PersistentTypeProperty
		{
			get{ return _persistentTypeProperty; }
		}

		/// <summary>
		/// Return key/ID property in target class.
		/// </summary>
		public string TargetObjectID
		{
			get{ return _targetObjectID; }
		}

		/// <summary>
		/// Return name property in target class that can be
		/// used as description of target class instance.
		/// </summary>
		public string TargetName
		{
			get{ return _targetName; }
		}

		/// <summary>
		/// Property will return TRUE if lookup is actually a 
		/// type lookup.
		/// </summary>
		public bool IsTypeLookup
		{
			get
			{
				// Only the constructor that takes a persistent type property sets TargetType to
				// typeof(Type), so that overload alone yields a type lookup.
				return (typeof(Type) == TargetType) ? true : false; 
			}
		}

		/// <summary>
		/// Return true if lookup is persisted as an Xml string that
		/// containes information relevent to a forign object
		/// </summary>
		public bool IsXmlString
		{
			get{ return _persistIsXmlString; }
		}

		/// <summary>
		/// Property is utilized to indicate what types of targets can be utilized for this lookup.
		/// </summary>
		public Type[] ValidLookupTypes
		{
			get
		    {
		        var results = new List<Type>();

		        // Each stored full name is resolved through TypeManager, and the query is re-run
		        // on every read of this property, so a new array is built each time.
		        var types = from type in _validTypes select TypeManager.Instance[type];

                    foreach (var type in types)
                    {
                        results.Add(type);

                        // Derived types are appended right after their base, so one base that
                        // names several subclasses widens the result; a type reached from two
                        // listed bases appears twice, since no duplicates are removed.
                        if (this.IncludeDerivationsForValidTypes)
                        {
                            results.AddRange(TypeManager.Instance.FindTypesByBase(type));
                        }
                    }

				return results.ToArray();
			}
		}

		/// <summary>
		/// Property is used to indicate if the lookup attribute should 
		/// create a virtual property that will allow the application to
		/// access the items by calling .NET properties as opposed to 
		/// calling Agent.FindObject();  
		/// </summary>
		public bool CreateVirtualProperty
		{
			get{ return _createVirtualProperty; }
			set { _createVirtualProperty = value; }
		}

		/// <summary>
		/// Gets or sets can user select property.
		/// </summary>
		public bool IsUserSelectable
		{
			get{ return _userSelectable;}
			set
			{
				_userSelectable = value ;
			}
		}


		/// <summary>
		/// Gets or sets can property get exported.
		/// </summary>
		public bool IsExportable
		{
			get{ return _exportable;}
			set
			{
				_exportable = value ;
			}
		}


		/// <summary>
		/// Gets or sets can user import property.
		/// </summary>
		public bool IsImportable
		{
			get
			{
				// Import depends on export: a lookup that cannot be exported reports false here
				// whatever IsImportable was set to.
				if (!_exportable)
				{
					return false;
				}

				return _importable;
			}
			set
			{
				_importable = value ;
			}
		}
		#endregion
	}
}
