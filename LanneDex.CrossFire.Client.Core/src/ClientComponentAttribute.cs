using System;

using LanneDex.CrossFire.Common.Objects;

namespace LanneDex.CrossFire.Client.Core
{
    /// <summary>
    /// Attribute class for the Client components.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = true)]
    public sealed class ClientComponentAttribute : System.Attribute
    {
        /// <summary>
        /// Declared Inherited, so a subclass of a marked component reports these settings unless it
        /// carries its own attribute. It stays null when the string-only constructor is used.
        /// </summary>
        private Type _type;
        /// <summary>
        /// Both this and _loadAggregates default to true, so a usage has to set the named property
        /// to false to turn either off.
        /// </summary>
        private bool _customNavigation = true;
        private string _defaultVerb;
        private bool _loadAggregates = true;
        private string _iconResourceName;
        private string _displayNameResourceName;
        private string _componentType;
        private string _imageResourceName;
        private string _categoryLevel;
        private string _otherRelatedCategories;
        private bool _useThisComponentImageForCategory;
        private string _nodePermissionExplanationResource;

        /// <summary>
        /// Initializes a new instance of the ClientComponentAttribute class.
        /// </summary>
        /// <param name="objectType"> Type of the CoreObject developed client component is aggregating around.</param>
        public ClientComponentAttribute(Type objectType)
        {
            if (objectType == null)
            {
                throw new ArgumentNullException("objectType");
            }

            // The single-argument form always records the component type as "Class"; use the
            // two-argument form for any other value.
            _componentType = "Class";
            _type = objectType;
        }
        
        /// <summary>
        /// Initializes a new instance of the ClientComponentAttribute class.
        /// </summary>
        /// <param name="objectType">Type of the corresponding CoreObject. It has to be inherited from CoreObject class.</param>
        /// <param name="componentType">Type of the client component.</param>
        public ClientComponentAttribute(Type objectType, string componentType)
        {
            if (objectType == null)
            {
                throw new ArgumentNullException("objectType");
            }

            // Only null is rejected here; an empty componentType passes, unlike the string-only
            // constructor below.
            if (componentType == null)
            {
                throw new ArgumentNullException("componentType");
            }

            _componentType = componentType;
            _type = objectType;
        }

        /// <summary>
        /// Initializes a new instance of the ClientComponentAttribute class.
        /// Use the constructor when the object is not registered in the configuration.
        /// </summary>
        /// <param name="componentType">Name of the component. It has to be inherited from ClientComponent class.</param>
        /// <param name="displayNameResource">Name of the resource holding the display name of the component.</param>
        public ClientComponentAttribute(string componentType, string displayNameResource)
        {
            // Empty strings are rejected as well as null, and both cases raise
            // ArgumentNullException.
            if (componentType == null || componentType.Length == 0)
            {
                throw new ArgumentNullException("componentType");
            }

            if (displayNameResource == null || displayNameResource.Length == 0)
            {
                throw new ArgumentNullException("displayNameResource");
            }

            _componentType = componentType;
            // This is the only constructor that sets the display name resource; with the others it
            // stays null unless DisplayNameResourceName is set by name.
            _displayNameResourceName = displayNameResource;
        }

        /// <summary>
        /// Gets type of the object.
        /// </summary>
        public Type ObjectType
        {
            get
            {
                // Null for components declared with the string-only constructor, so readers must
                // allow for that.
                return _type;
            }
        }

        /// <summary>
        /// Gets or sets resource name that stores display name.
        /// </summary>
        public string DisplayNameResourceName
        {
            get
            {
                return _displayNameResourceName;
            }

            set
            {
                _displayNameResourceName = value;
            }
        }

        /// <summary>
        /// Gets type of the client component.
        /// </summary>
        public string ComponentType
        {
            get
            {
                // Never null: every constructor either checks it or assigns "Class".
                return _componentType;
            }
        }

        /// <summary>
        /// Gets or sets default verb.
        /// </summary>
        public string DefaultVerb
        {
            get
            {
                return _defaultVerb;
            }

            set
            {
                _defaultVerb = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether automatic coreobject properties aggregation is on.
        /// </summary>
        public bool LoadAggegates
        {
            get
            {
                // True unless the usage sets LoadAggegates = false; the named argument must use
                // this exact spelling.
                return _loadAggregates;
            }

            set
            {
                _loadAggregates = value;
            }
        }

        /// <summary>
        /// Gets or sets resource name that stores icon.
        /// </summary>
        public string IconResourceName
        {
            get
            {
                return _iconResourceName;
            }

            set
            {
                _iconResourceName = value;
            }
        }
        
        /// <summary>
        /// Gets or sets resource name that stores image.
        /// </summary>
        public string ImageResourceName
        {
            get
            {
                return _imageResourceName;
            }

            set
            {
                _imageResourceName = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether custom navigation is allowed.
        /// </summary>
        public bool CustomNavigation
        {
            get
            {
                return _customNavigation;
            }

            set
            {
                _customNavigation = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the category level.
        /// </summary>
        public string CategoryLevel
        {
            get
            {
                return _categoryLevel;
            }

            set
            {
                _categoryLevel = value;
            }
        }

        /// <summary>
        /// Gets or sets other related category level. This property is for cases when one component category is used across several category levels - e.g. FireZone.
        /// </summary>
        public string OtherRelatedCategories
        {
            get
            {
                return _otherRelatedCategories;
            }

            set
            {
                _otherRelatedCategories = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the image declared in ImageResourceName should be used to create a category tree node.
        /// </summary>
        public bool UseThisComponentImageForCategory
        {
            get
            {
                // False by default, unlike CustomNavigation and LoadAggegates.
                return _useThisComponentImageForCategory;
            }

            set
            {
                _useThisComponentImageForCategory = value;
            }
        }

        /// <summary>
        /// Gets or sets the resource that specifies why the user does not have permissions to the component. This message will be shown in explanation
        /// balloon when hovering over permission hatched icon.
        /// </summary>
        public string NodePermissionExplanationResource
        {
            get
            {
                return _nodePermissionExplanationResource;
            }

            set
            {
                _nodePermissionExplanationResource = value;
            }
        }

        /// <summary>
        /// Gets or sets type of the custom quick search class.
        /// </summary>
        public Type CustomQuickSearchType { get; set; }
    }
}
