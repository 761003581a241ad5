using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;

namespace LanneDex.CrossFire.Common.Objects
{
    /// <summary>
    /// Represents an data object which is being processed during import or export of data.
    /// </summary>
    public class ExternalObject : EventArgs, Shared.QueryExpression.IPropertyBag, DataServiceLayer.Import.IImportPropertyBag
    {
        string _typeName;
        bool _unrecognizedType;

        PropertyItemCollection _unrecognizedProperties;
        PropertyItemCollection _propertyList = new PropertyItemCollection();
        IList<ExternalObject> _childList = new List<ExternalObject>();

        PropertyNameCollection _matchingCriteria;
        ObjectDefinitions.ImportMode _mode;
        CultureInfo _culture;
        string _errorMessage;

        /// <summary>
        /// Create a matching criteria based on a data descriptor, used in export or no match mode
        /// </summary>
        /// <param name="descriptor"></param>
        /// <returns></returns>
        public static ExternalObject CreateMatchingCriteria(Shared.DataDescriptor descriptor)
        {
            ExternalObject newObject = new ExternalObject(descriptor.MainTable);
            PopulateMatchingCriteria(newObject, descriptor, descriptor.GetMainTable());
            return newObject;
        }

        private static void PopulateMatchingCriteria(ExternalObject importObject, Shared.DataDescriptor descriptor, Shared.ExtendedDataTable table)
        {
            PropertyNameCollection criteria = new PropertyNameCollection();
            // Only the columns selected in the descriptor become matching criteria for this table.
            foreach (System.Data.DataColumn column in descriptor.GetSelectedColumns(table.Table.TableName))
            {
                criteria.Add(column.ColumnName);
            }
            importObject.MatchingCriteria = criteria;
            // Each child relation yields one child criteria object, recursively, so the criteria
            // tree follows the table relation tree.
            foreach(System.Data.DataRelation relation in table.Table.ChildRelations)
            {
                Shared.ExtendedDataTable childTable = descriptor.GetTable(relation.ChildTable.TableName);

                ExternalObject childObject = new ExternalObject(childTable.ClassTypeName);
                importObject.ChildList.Add(childObject);
                // Linking the parent lets LookupParent walk from any child back to the root
                // criteria object.
                childObject.Parent = importObject; // Set the hierarchy so LookupParent can find and example of the root type.

                PopulateMatchingCriteria(childObject, descriptor, childTable);
            }
        }

        /// <summary>
        /// Recursively lookup the parent object to find a top level import object.
        /// </summary>
        /// <param name="externalObject"></param>
        /// <returns><see cref="ExternalObject"/> representing the root object of the hierarchy</returns>
        public static ExternalObject LookupParent(ExternalObject externalObject)
        {
            // Walks up until an object without a parent is found; a null argument is returned as
            // null.
            if (externalObject != null && externalObject.Parent != null)
            {
                return LookupParent(externalObject.Parent);
            }
            return externalObject;
        }

        /// <summary>
        /// Recursively looks up an external object in the given object graph.
        /// </summary>
        /// <param name="externalObject">The object to start searching from, returned if it is the right object.</param>
        /// <param name="externalObjectType">The type we are looking for.</param>
        /// <param name="externalObjectPropertyName">The name of the property to match.</param>
        /// <param name="externalObjectPropertyValue">The value of the property to match</param>
        /// <returns>An <see cref="ExternalObject"/> that has a matching type and matching property values.</returns>
        /// <remarks>This method performs a linear search, you can change the performance characteristics with the way
        /// you lay out the external objects in your hierarchy. Mechanisms that traverse top-down will leave the search
        /// starting at the lower levels, if you traverse bottom up, you should order the search accordingly.
        /// 
        /// This search does a typeOf and IsAssignableFrom search, so if you have a more derived type added as a child
        /// before one of its base types, a match won't be found.
        /// 
        /// If more than one object matches, the first object found is returned.
        /// </remarks>
        public static ExternalObject LookupExternalObject(ExternalObject externalObject, Type externalObjectType, String externalObjectPropertyName, Object externalObjectPropertyValue)
        {
            // Null inputs, an empty property name, a null value or no children all yield null
            // without searching.
            if (externalObject != null
                && !String.IsNullOrEmpty(externalObjectPropertyName)
                && externalObjectPropertyValue != null
                && externalObject.ChildList != null 
                && externalObject.ChildList.Count > 0)
            {
                foreach (ExternalObject childObject in externalObject.ChildList)
                {
                    // A child is tested for a match before its own children, so the search is
                    // depth-first and returns the first match in child order.
                    if (childObject.TargetType == externalObjectType || externalObjectType.IsAssignableFrom(childObject.TargetType))
                    {
                        // A property item with a null ItemValue is treated as not matching.
                        if (childObject.PropertyList.Where(p => p.ItemName == externalObjectPropertyName && p.ItemValue != null && p.ItemValue.Equals(externalObjectPropertyValue)).FirstOrDefault() != null)
                        {
                            return childObject;
                        }
                    }
                    if (childObject.ChildList != null && childObject.ChildList.Count > 0)
                    {
                        ExternalObject foundObject = LookupExternalObject(childObject, externalObjectType, externalObjectPropertyName, externalObjectPropertyValue);
                        if (foundObject != null)
                        {
                            return foundObject;
                        }
                    }
                }
            }

            return null;
        }

        #region IPropertyBag Members

        /// <summary>
        /// Used to lookup the type when evaluating cross references across objects by name.
        /// </summary>
        /// <remarks>This should be the fully qualified type name.</remarks>
        public string PropertyBagName
        {
            get { return TypeName; }
        }

        public object GetValue(string propertyName)
        {
            object returnValue = null;
            // Returns the first property with this name, so a duplicated name yields the earlier
            // value; a missing name yields null.
            PropertyItem property = _propertyList.Find(delegate(PropertyItem propertyItem) { return propertyItem.ItemName == propertyName; });
            if (property != null)
            {
                returnValue = property.ItemValue;
            }
            return returnValue;
        }

        #endregion

        #region DataServiceLayer.Import.IImportPropertyBag Members

        /// <summary>
        /// Creates a new external object.
        /// </summary>
        /// <param name="typeName"></param>
        public ExternalObject(string typeName)
        {
            _typeName = typeName;
            _mode = ObjectDefinitions.ImportMode.Default;
            // This constructor leaves matching criteria null and uses the default export culture.
            _culture = DataExportWriter.GetDefaultCulture();
        }

        /// <summary>
        /// Creates an external object, initialising the object with the provided values.
        /// </summary>
        /// <param name="typeName"></param>
        /// <param name="importMode"></param>
        /// <param name="culture"></param>
        public ExternalObject(string typeName, string importMode, CultureInfo culture)
        {
            _matchingCriteria = null; // Initially set to null, we'll decide what to set this to later.
            _typeName = typeName;
            // An empty or null import mode leaves the field at its default value; an unparseable
            // name is reported as an invalid property value.
            if (!String.IsNullOrEmpty(importMode))
            {
                try
                {
                    _mode = (ObjectDefinitions.ImportMode)Enum.Parse(typeof(ObjectDefinitions.ImportMode), importMode);
                }
                catch (Exception exception)
                {
                    ImportProcessor.ThrowDataServiceException(ImportError.InvalidPropertyValue, "ImportMode", exception.Message);
                }
            }
            _culture = culture;
        }

        /// <summary>
        /// All import objects are associated with a type.
        /// </summary>
        public string TypeName
        {
            get { return _typeName; }
            set { _typeName = value; }
        }

        /// <summary>
        /// This is the resulting type to use when instantiating the object to be imported.
        /// </summary>
        public Type TargetType
        {
            get
            {
                // Resolved on every access and not cached, so each call repeats the type lookup
                // and can throw.
                Type targetType = Core.TypeManager.Instance[TypeName];
                if (targetType == null)
                {
                    ImportProcessor.ThrowDataServiceException(ImportError.InvalidType, TypeName, ImportErrorReason.TypeNotSupported);
                }
                return targetType;
            }
        }

        /// <summary>
        /// The override to the default import mode, mainly used to allow adding objects through the xml structure.
        /// </summary>
        public ObjectDefinitions.ImportMode Mode
        {
            get { return _mode; }
            set { _mode = value; }
        }

        /// <summary>
        /// The culture in which to interpret values on the way in.
        /// </summary>
        public CultureInfo Culture
        {
            get { return _culture; }
            set { _culture = value; }
        }

        /// <summary>
        /// Indicates whether the object is imported as a top level object.
        /// </summary>
        public bool ImportAsTopLevelObject { get; set; }

        /// <summary>
        /// This is set if an unsuccessful operation resulted in an error.
        /// </summary>
        public string ErrorMessage
        {
            get { return _errorMessage; }
            set { _errorMessage = value; }
        }

        /// <summary>
        /// If this is a child value this will refer to a parent value, this is used in the <see cref="DataExportSetup"/>.
        /// </summary>
        public ExternalObject Parent { get; set; }

        /// <summary>
        /// This is used to record the matched object. It is necessary for objects taken from the DataServiceStorage because
        /// they aren't being included in the list of objects to process.
        /// </summary>
        public DataServiceLayer.IDataServiceObject ExternalObjectDSO { get; set; }

        /// <summary>
        /// Recovers the current import mode. It takes in a defaultMode which will be used if the object doesn't specify one.
        /// </summary>
        /// <remarks>This will not return an unspecified import mode, if the value has not been overridden, then the default
        /// import mode will be returned.</remarks>
        /// <param name="defaultMode">The default mode to use if the object doesn't supply one.</param>
        /// <returns>Calculated <see cref="ObjectDefinitions.ImportMode"/>, or default mode if the mode is unspecified for this object.</returns>
        public ObjectDefinitions.ImportMode GetImportMode(ObjectDefinitions.ImportMode defaultMode)
        {
            ObjectDefinitions.ImportMode mode = _mode;
            // Both Unspecified and Undefined defer to the supplied default, so only an explicit
            // mode overrides it.
            if (mode == ObjectDefinitions.ImportMode.Default || mode == ObjectDefinitions.ImportMode.Unknown)
            {
                mode = defaultMode;
            }
            return mode;
        }

        /// <summary>
        /// Indicates whether updating an object is allowed.
        /// </summary>
        /// <param name="defaultMode"></param>
        /// <returns>true if update is allowed.</returns>
        public bool IsUpdateAllowed(ObjectDefinitions.ImportMode defaultMode)
        {
            ObjectDefinitions.ImportMode mode = GetImportMode(defaultMode);
            return (mode == ObjectDefinitions.ImportMode.Set) || (mode == ObjectDefinitions.ImportMode.Update);
        }
        /// <summary>
        /// Indicates whether adding an object is allowed.
        /// </summary>
        /// <param name="defaultMode"></param>
        /// <returns>true if adding is allowed.</returns>
        public bool IsAddAllowed(ObjectDefinitions.ImportMode defaultMode)
        {
            ObjectDefinitions.ImportMode mode = GetImportMode(defaultMode);
            return (mode == ObjectDefinitions.ImportMode.Set) || (mode == ObjectDefinitions.ImportMode.Add);
        }

        /// <summary>
        /// This is a read only list of all child objects of this object, generally this is used for on the fly importing of XML objects
        /// that contain nested objects.
        /// </summary>
        public IList<ExternalObject> ChildList
        {
            get { return _childList; }
        }

        /// <summary>
        /// This is the list of properties for this external object
        /// </summary>
        public PropertyItemCollection PropertyList
        {
            get { return _propertyList; }
        }

        /// <summary>
        /// This value indicates whether this object was recognized - based on its type. 
        /// </summary>
        /// <remarks>This can be used during import or export user interface customization, to indicate that some part of
        /// the import or export was not recognized - or not recognized in its entirety.</remarks>
        public bool IsRecognized
        {
            get
            {
                // An object is recognized only when its type resolved, it has no unrecognized
                // properties and every descendant is recognized.
                bool isRecognized = (!UnrecognizedType && UnrecognizedProperties == null);
                if (isRecognized)
                {
                    foreach (ExternalObject childObject in ChildList)
                    {
                        isRecognized = childObject.IsRecognized;
                        if (!isRecognized)
                        {
                            break;
                        }
                    }
                }
                return isRecognized;
            }
        }

        /// <summary>
        /// Indicates that the type could not be resolved.
        /// </summary>
        public bool UnrecognizedType
        {
            get { return _unrecognizedType; }
        }

        /// <summary>
        /// This is a list of properties that were not recognized - based on the type and the properties that are supported on the type.
        /// </summary>
        public PropertyItemCollection UnrecognizedProperties
        {
            get { return _unrecognizedProperties; }
        }

        /// <summary>
        /// This allows us to associate a criteria for selecting the object being imported, regardless of whether we flagged the criteria
        /// during export.
        /// </summary>
        public PropertyNameCollection MatchingCriteria
        {
            get { return _matchingCriteria; }
            set { _matchingCriteria = value; }
        }

        /// <summary>
        /// Utility function to add unrecognized property.
        /// </summary>
        /// <param name="property"></param>
        public void AddUnrecognizedProperty(PropertyItem property)
        {
            if (_unrecognizedProperties == null)
            {
                _unrecognizedProperties = new PropertyItemCollection();
            }
            // Duplicate entries are skipped so repeated selection passes do not grow the list.
            if (!_unrecognizedProperties.Contains(property))
            {
                _unrecognizedProperties.Add(property);
            }
        }

        /// <summary>
        /// Sets the match criteria across all sub objects, recursively.
        /// </summary>
        /// <remarks>This would be used when importing XML generated via an export operation - the object export defines which properties to use for matching. It is also used for all entries.</remarks>
        /// <param name="defaultCriteria"></param>
        public void SetMatchingCriteria(ExternalObject defaultCriteria)
        {
            // Explicit criteria already on this object are kept; only missing criteria are taken
            // from the default.
            if (MatchingCriteria == null)
            {
                MatchingCriteria = defaultCriteria.MatchingCriteria;
            }
            foreach (ExternalObject child in ChildList)
            {
                try
                {
                    Type childType = child.TargetType;
                    foreach (ExternalObject defaultChildCriteria in defaultCriteria.ChildList)
                    {
                        // The first default child whose type is assignable from this child's type
                        // wins, so base types listed earlier shadow more derived ones.
                        if (defaultChildCriteria.TargetType.IsAssignableFrom(childType))
                        {
                            child.SetMatchingCriteria(defaultChildCriteria);
                            break;
                        }
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// Given a selection operation - marks the appropriate properties to be selected during import,
        /// and - return the unselected value in <see cref="UnrecognizedProperties"/>.
        /// </summary>
        public void SelectSpecifiedProperties(Shared.DataDescriptor descriptor)
        {
            SelectProperties(descriptor, descriptor.GetMainTable());
        }

        void SelectProperties(Shared.DataDescriptor descriptor, Shared.ExtendedDataTable table)
        {
            foreach (PropertyItem property in PropertyList)
            {
                // Properties with no matching column in the table are recorded as unrecognized
                // rather than selected.
                Shared.ExtendedDataColumn columnMetaData = descriptor.GetColumn(table.Table.TableName, property.ItemName);
                if (columnMetaData != null)
                {
                    columnMetaData.IsSelected = true;
                }
                else
                {
                    AddUnrecognizedProperty(property);
                }
            }
            foreach (ExternalObject childObject in ChildList)
            {
                Type childType = null;
                // Assumed unrecognized until a child relation table accepts the child's type, so
                // every failure path leaves it flagged.
                childObject._unrecognizedType = true;
                try
                {
                    childType = childObject.TargetType;
                    foreach (System.Data.DataRelation childRelation in table.Table.ChildRelations)
                    {
                        Shared.ExtendedDataTable childTable = descriptor.GetTable(childRelation.ChildTable.TableName);
                        if (childTable.ClassType.IsAssignableFrom(childType))
                        {
                            childObject.SelectProperties(descriptor, childTable);
                            childObject._unrecognizedType = false; // We've actually successfully resolved using the selection criteria.
                            break;
                        }
                    }
                }
                catch
                {
                    // We couldn't resolve the child, so we can't continue down this hierarchy.
                }
                finally
                {
                    // An unresolved child reports its whole property list as unrecognized, sharing
                    // the same collection instance.
                    if (childObject._unrecognizedType)
                    {
                        // If we don't have a type, then all the properties in the child are unrecognized.
                        childObject._unrecognizedProperties = childObject._propertyList;
                    }
                }
            }
        }

        #endregion
    }

    /// <summary>
    /// A collection of <see cref="PropertyItem"/>
    /// </summary>
    public class PropertyItemCollection : List<PropertyItem>
    {
    }

    /// <summary>
    /// A collection of strings - typically used to resolve object import matching criteria.
    /// </summary>
    public class PropertyNameCollection : List<string>
    {
        static private char[] _comma = new char[] { ',' };

        /// <summary>
        /// Creates a PropertyNameCollection object with no items
        /// </summary>
        public PropertyNameCollection()
        {
        }

        /// <summary>
        /// Creates a PropertyNameCollection object with the specified comma seperated value. Extra spaces will be trimmed.
        /// </summary>
        public PropertyNameCollection(string propertyList)
        {
            // Empty entries between commas are dropped and each name is trimmed, so "A, ,B" gives
            // "A", "" is not added... only "A" and "B" remain after the later empty check on
            // untrimmed text fails for " ".
            string[] list = propertyList.Split(_comma, StringSplitOptions.RemoveEmptyEntries);
            foreach (string property in list)
            {
                if (!String.IsNullOrEmpty(property))
                {
                    Add(property.Trim());
                }
            }
        }
    }
}
