using System;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.CrossFire.Common.Shared
{
    /// <summary>
    /// ObjectFiltersAttribute attribute used by the Journal log filter building mechanism.
    /// This attribute is used to mark DataServiceObjects which are used as filters.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Enum | AttributeTargets.Struct, Inherited = false, AllowMultiple = true)]
    public class ObjectFiltersAttribute : Attribute
    {
        private string _typeAndValues;

        private string[] _typeNames;

        private string[] _enumValues;

        /// <summary>
        /// Values combine as bits: TargetAll (3) equals TargetTriggers (1) plus TargetQuery (2).
        /// </summary>
        public enum FilterTarget
        {
            /// <summary>
            /// Filter should be applied when filter is used for trigger building
            /// </summary>
            TargetTriggers = 1,
            /// <summary>
            /// Filter should be applied when filter is used for query building
            /// </summary>
            TargetQuery = 2,
            /// <summary>
            /// Filter should be applied in both cases
            /// </summary>
            TargetAll = 3,
        // members used by callers across the parts, added after the original ones
        Control = 4,
        DataItem = 5,
        Event = 6,
        LibraryPickListsOnly = 7,
        DynamicViewsOnly = 8,
    }

        /// <summary>
        /// Creates new instance of ObjectFiltersAttribute
        /// Where filter should be applied depends on filter target value.
        /// </summary>
        public ObjectFiltersAttribute()
        {
            // Defaults to triggers only, also for the string constructor. Set Target to include
            // queries.
            Target = FilterTarget.TargetTriggers;
        }

        /// <summary>
        /// Creates a new instance of ObjectFiltersAttribute.
        /// </summary>
        /// <param name="typeAndValues">[TYPE1, TYPE2, ...] : [enum_value1, enum_value2, ...]</param>
        public ObjectFiltersAttribute(String typeAndValues)
            : this()
        {
            _typeAndValues = typeAndValues;
            // Example: "A, B : x, y" gives TypeNames {"A","B"} and EnumValues {"x","y"}. Input
            // with no ':' or with more than one leaves both arrays null.
            string[] split = typeAndValues.Split(new char[] { ':' });
            if (split.Length == 2)
            {
                // Every space is removed, including any inside a name.
                split[0] = split[0].Replace(" ", "");
                _typeNames = split[0].Split(new char[] { ',' });
                split[1] = split[1].Replace(" ", "");
                _enumValues = split[1].Split(new char[] { ',' });
            }
        }

        /// <summary>
        /// Determines if the value should be used when query (used in filters) is created or when the triggers are created.
        /// </summary>
        public FilterTarget Target { get; set; }

        /// <summary>
        /// List of object types being used when the query is formed.
        /// </summary>
        /// <remarks>
        /// The ObjectFilterAttribute class itself is not abstract hence the virtual method GetTypeNames instead of abstract property.
        /// </remarks>
        public string[] TypeNames
        {
            get { return _typeNames; }
            set { _typeNames = value; }
        }

        /// <summary>
        /// Method which should return the type names for filtering.
        /// </summary>
        public virtual string[] GetTypeNames(IDataServiceObject dbObj)
        {
            // The base returns the fixed TypeNames and ignores dbObj. Derived attributes can
            // compute names for each object.
            return TypeNames;
        }

        public string[] EnumValues
        {
            get { return _enumValues; }
            set { _enumValues = value; }
        }
    }
}
