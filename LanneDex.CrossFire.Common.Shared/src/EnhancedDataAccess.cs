using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Collections;
using System.Data;
using System.Reflection;
using System.Dynamic;
using System.Diagnostics;
using System.Globalization;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using TORLEVO.Enterprise.Common.Services;
using System.Windows.Forms;

namespace LanneDex.CrossFire.Common.Shared
{
    /// <summary>
    /// Performs data access and transforms the data into a form that can be returned to the web clients.
    /// </summary>
    public class EnhancedDataAccess : IEnhancedDataAccess, IEnhancedDataAccessService
    {
        // Single web access instance  (Singleton pattern)
        static IEnhancedDataAccess _instance = null;

        private static System.Diagnostics.TraceSwitch _trace = new System.Diagnostics.TraceSwitch("EnhancedDataAccess", "Enhanced Data Access methods Trace switch");

        #region Public Properties

        /// <summary>
        /// Gets the web access instance.
        /// </summary>
        /// <value>The instance.</value>
        public static IEnhancedDataAccess Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new EnhancedDataAccess();
                }
                return _instance;
            }
        }
        #endregion

        /// <summary>
        /// Prevents a default instance of the <see cref="EnhancedDataAccess"/> class from being created.
        /// </summary>
        private EnhancedDataAccess()
        {
            Type queryServiceType = TypeManager.Instance["LanneDex.CrossFire.Common.Objects.DataQueryService"];
            if (queryServiceType != null)
            {
                DescriptorFactory = Activator.CreateInstance(queryServiceType) as IDataDescriptorFactory;
            }
        }

        /// <summary>
        /// Gets or sets the descriptor factory.
        /// </summary>
        /// <value>
        /// The descriptor factory.
        /// </value>
        IDataDescriptorFactory DescriptorFactory { get; set; }

        #region Public member methods

        /// <summary>
        /// Retrieves the collection based on the specified class name, where clause and arguments.
        /// </summary>
        /// <param name="className">Name of the class.</param>
        /// <param name="whereClause">The where clause.</param>
        /// <param name="args">The args.</param>
        /// <returns></returns>
        public ServerResult FindCollection(string className, string whereClause, object[] args)
        {
            CollectionCriteria craft = new CollectionCriteria(className, whereClause, args);
            return Instance.FindCollection(craft);
        }

        /// <summary>
        /// Retrieves the collection based on the specified criteria.
        /// </summary>
        /// <param name="criteria">The criteria.</param>
        /// <returns></returns>
        public ServerResult FindCollection(CollectionCriteria criteria)
        {
            List<CoreDSO> theCollection = new List<CoreDSO>();
            criteria.CollectionOptions |= CollectionOptions.NoRights | CollectionOptions.Security;

            Type type = TypeManager.Instance[criteria.TypeFullName];
            DataServiceObject dso = ClientServerConnection.Instance.CreateObject(type) as DataServiceObject;

            // if nothing specified, return all and convert to normal collection
            if (dso != null)
            {
                if (criteria.Properties == null || criteria.Properties.Length == 0)
                {
                    criteria.Properties = ReturnAllWantedPropertyNames(dso, null).ToArray();
                }
                else
                {
                    criteria.Properties = ReturnAllWantedPropertyNames(dso, criteria.Properties).ToArray();
                }
            }

            object returnValue = ClientServerConnection.Instance.FindCollection(criteria);
            DataServiceCollection dsoCollection = null;
            ServerResult serverResult = returnValue as ServerResult;

            if (returnValue is DataServiceCollection)
            {
                dsoCollection = returnValue as DataServiceCollection;
            }
            else
            {
                if (serverResult.Fault != null)
                {
                    return serverResult;
                }

                dsoCollection = serverResult.OperationResult as DataServiceCollection;
            }

            // Assert
            try
            {
                using (DataServiceCollection returnCollection = dsoCollection)
                {
                    theCollection = CreateEnhancedCoreDSOs(returnCollection);
                }
                return new ServerResult(theCollection);
            }
            catch (Exception ex)
            {
                return new ServerResult(ex);
            }
        }


        /// <summary>
        ///  Creates and Enhanced List of CoreDSOs based off of a DataServiceCollection
        /// </summary>
        /// <param name="collection"></param>
        /// <returns></returns>
        public static List<CoreDSO> CreateEnhancedCoreDSOs(DataServiceCollection collection)
        {
            Dictionary<string, string> MappedColumnNames = new Dictionary<string, string>();
            Dictionary<string, string> ReverseMappedColumnNames = new Dictionary<string, string>();
            Dictionary<string, string> EnumTypes = new Dictionary<string, string>();
            List<CoreDSO> returnCollection = new List<CoreDSO>();

            // Assert
            if (collection != null && collection.Count > 0)
            {
                Type type = TypeManager.Instance[collection.DataTable.TableName];

                // For Enum (The Dataset field will be be a string in this process, It will later need to be a int)
                for (int i = 0; i < collection.DataTable.Columns.Count; i++)
                {
                    DataColumn currentDataColumn = collection.DataTable.Columns[i];
                    if (currentDataColumn.ExtendedProperties != null && currentDataColumn.ExtendedProperties.Count > 0)
                    {
                        PropertyCollection pc = currentDataColumn.ExtendedProperties;

                        try
                        {
                            if (pc.ContainsKey("OriginalColumnData"))
                            {
                                MappedColumnNames.Add(currentDataColumn.ColumnName, (string)pc["OriginalColumnData"]);
                                ReverseMappedColumnNames.Add((string)pc["OriginalColumnData"], currentDataColumn.ColumnName);
                                string enumTypeName = (string)pc["EnumType"];
                                // getting rid of ,TypeOfBasicType which could be appended
                                enumTypeName = enumTypeName.Split(',')[0];
                                EnumTypes.Add(currentDataColumn.ColumnName, enumTypeName);

                            }
                            // Note this bit is for dynamic/mixed lookups
                            else if (pc.ContainsKey("LookupProperty"))
                            {
                                MappedColumnNames.Add((string)pc["LookupProperty"], currentDataColumn.ColumnName);
                                LookUpIDAttribute attrib = DataUtilities.FindLookupAttribute(type, (string)pc["LookupProperty"]);
                                string targetType = "";
                                Type myType = null;
                                if (attrib != null)
                                    myType = attrib.TargetType;
                                if (myType != null)
                                    targetType = myType.FullName;
                                EnumTypes.Add((string)pc["LookupProperty"], targetType);
                            }
                        }
                        catch (Exception e)
                        {
                            string message = "Error creating list of extended properties, " +
                                             "property: " + currentDataColumn +
                                             " extended info: " + pc.ToString() +
                                             " exception: " + e.ToString();
                            System.Diagnostics.Trace.WriteLineIf(_trace.TraceError, message);
                            throw new ApplicationException(message, e);
                        }
                    }
                    else
                    {
                        // For static lookups
                        LookUpIDAttribute attrib = DataUtilities.FindLookupAttribute(type, currentDataColumn.ColumnName);
                        if (attrib != null && !attrib.IsTypeLookup && !String.IsNullOrEmpty(attrib.TargetName) && !MappedColumnNames.ContainsKey(currentDataColumn.ColumnName))
                        {
                            MappedColumnNames.Add(currentDataColumn.ColumnName, attrib.PersistProperty);
                            EnumTypes.Add(currentDataColumn.ColumnName, attrib.TargetName);
                        }
                    }
                }


                // For each row in the collection
                foreach (DataRow theRow in collection.DataTable.Rows)
                {
                    CoreDSO returnDSO = new CoreDSO(type.FullName);
                    object[] rowValues = theRow.ItemArray;

                    // For each column in the row
                    for (int j = 0; j < rowValues.Length; j++)
                    {
                        DataColumn dataColumn = collection.DataTable.Columns[j];

                        try
                        {
                            // if this is an enhanced column
                            if (MappedColumnNames.ContainsKey(dataColumn.ColumnName))
                            {
                                string fieldName = MappedColumnNames[dataColumn.ColumnName];
                                bool isEnumerated = false;
                                string basename = rowValues[j] as string;
                                string annotatedTargetType = EnumTypes[dataColumn.ColumnName];

                                // if this is a side value
                                if (ReverseMappedColumnNames.ContainsKey(fieldName))
                                {
                                    isEnumerated = true;

                                    // make an exception for extended property private values
                                    if (annotatedTargetType == "LanneDex.CrossFire.Common.DataServiceLayer.UDFType+UDFEnumMarker")
                                    {
                                        annotatedTargetType = DataUtilities.GetPropertyType(type, dataColumn.ColumnName).FullName;
                                    }
                                }

                                // Create the display value for the field
                                Dictionary<string, object> objectDescriptor = CreateObjectDescriptor(annotatedTargetType, rowValues[collection.DataTable.Columns[fieldName].Ordinal], basename, isEnumerated);

                                // Add the display value to the returned CoreDSO
                                returnDSO[dataColumn.ColumnName] = objectDescriptor;
                            }

                            // Unless this is the side column for an enhanced value, add the raw value to the returned CoreDSO
                            else if (!ReverseMappedColumnNames.ContainsKey(dataColumn.ColumnName))
                            {
                                returnDSO[dataColumn.ColumnName] = rowValues[j];
                            }
                        }
                        catch (Exception e)
                        {
                            String message = "Error accessing extended properties, " +
                                             "property: " + dataColumn +
                                             " exception: " + e.ToString();
                            System.Diagnostics.Trace.WriteLineIf(_trace.TraceError, message);
                            throw new ApplicationException(message, e);
                        }
                    }

                    returnCollection.Add(returnDSO);
                }
            }
            return returnCollection;
        }

        /// <summary>
        /// Retrieves the data service object by class name and object ID.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <param name="objectID">The object ID.</param>
        /// <param name="loadAggregate">if set to <c>true</c> [load aggregate].</param>
        /// <returns></returns>
        public ServerResult FindObject(Type type, int objectID, bool loadAggregate)
        {
            // return all properties as list if null
            return FindPartialObject(type, objectID, loadAggregate, null);
        }

        /// <summary>
        /// Retrieves the data service object by class name and object ID.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <param name="objectID">The object ID.</param>
        /// <param name="loadAggregate">if set to <c>true</c> [load aggregate].</param>
        /// <param name="propertyList">list of properties to return</param>
        /// <returns></returns>
        public ServerResult FindPartialObject(Type type, int objectID, bool loadAggregate, string[] propertyList)
        {
           object returnValue = ClientServerConnection.Instance.FindObject(type, objectID, loadAggregate);

            DataServiceObject returnDSO;
            ServerResult sr = GetErrorOrDSO(returnValue, out returnDSO, new ObjectKey(type, objectID)); 
            if (sr != null)
            {
                return sr;
            }

            CoreDSO theCore = CreatePartialEnhancedCoreDSO(returnDSO, propertyList);
            return new ServerResult(theCore);
        }

        /// <summary>
        /// Retrieves the data service object by className, whereClause and parameters / arguments.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <param name="whereClause">The where clause.</param>
        /// <param name="args">The args.</param>
        /// <param name="loadAggregate">if set to <c>true</c> [load aggregate].</param>
        /// <returns></returns>
        public ServerResult FindObject(Type type, string whereClause, object[] args, bool loadAggregate)
        {
            // return all properties as list if null
            return FindPartialObject(type, whereClause, args, loadAggregate, null);
        }

        /// <summary>
        /// Retrieves the partial data service object by className, whereClause and parameters / arguments.
        /// </summary>
        /// <param name="type"></param>
        /// <param name="whereClause"></param>
        /// <param name="args"></param>
        /// <param name="loadAggregate"></param>
        /// <param name="propertyList"></param>
        /// <returns></returns>
        public ServerResult FindPartialObject(Type type, string whereClause, object[] args, bool loadAggregate, string[] propertyList)
        {
           object returnValue = ClientServerConnection.Instance.FindObject(type, whereClause, args, loadAggregate);

            DataServiceObject returnDSO;
            ServerResult sr = GetErrorOrDSO(returnValue, out returnDSO, new ObjectKey(type)); 
            if (sr != null)
            {
                return sr;
            }

            CoreDSO theCore = CreatePartialEnhancedCoreDSO(returnDSO, propertyList);
            return new ServerResult(theCore);
        }

        /// <summary>
        /// Retrieves a data service object by class name and multiple index values.
        /// </summary>
        /// <param name="objIdent">The object ident.</param>
        /// <param name="loadAggregate">if set to <c>true</c> [load aggregate].</param>
        /// <returns></returns>
        public ServerResult FindObject(ObjectIdentifier objIdent, bool loadAggregate)
        {
            // return all properties as list if null
            return FindPartialObject(objIdent, loadAggregate, null);
        }

        /// <summary>
        /// Finds the target dso then creates the partial enhanced core DSO.
        /// </summary>
        /// <param name="objIdent"></param>
        /// <param name="loadAggregate"></param>
        /// <param name="propertyList"></param>
        /// <returns></returns>
        public ServerResult FindPartialObject(ObjectIdentifier objIdent, bool loadAggregate, string[] propertyList)
        {
            ObjectKey key = new ObjectKey(objIdent);
            object returnValue = ClientServerConnection.Instance.FindObject(key, loadAggregate);
            
            DataServiceObject returnDSO;
            ServerResult sr = GetErrorOrDSO(returnValue, out returnDSO, new ObjectKey(objIdent)); 
            if (sr != null)
            {
                return sr;
            }

            CoreDSO theCore = CreatePartialEnhancedCoreDSO(returnDSO, propertyList);
            return new ServerResult(theCore);
        }

        /// <summary>
        /// Creates the enhanced core DSO.
        /// </summary>
        /// <param name="fullDSO">The full DSO.</param>
        /// <returns></returns>
        public CoreDSO CreateEnhancedCoreDSO(IDataServiceObject fullDSO)
        {
            return CreatePartialEnhancedCoreDSO(fullDSO, null);
        }

        /// <summary>
        /// Converts internal IDataServiceObject (something like Area) that is returned by Data Service Layer into a CoreDSO,
        /// also this method deals with lookups. Meaning if the value of some property is just an Object ID of the object it is
        /// pointing to(like for example PhysicalLocation.ModelTypeID)
        /// it extracts the needed information from other object using property specified in LookUpIDAttribute and adds it into the 
        /// created CoreDSO result. 
        /// </summary>
        /// <param name="fullDSO">The full DSO.</param>
        /// <param name="propertyList">The properties to return, or null for all.</param>
        /// <returns></returns>
        public CoreDSO CreatePartialEnhancedCoreDSO(IDataServiceObject fullDSO, string[] propertyList)
        {
            // Assert
            if (fullDSO == null) //imat-572
            {
                return null;
            }

            Type type = fullDSO.GetType();
            CoreDSO enhancedDSO = GetBaseCoreDSO(fullDSO);

            // Cache the lookup attributes for when the target field property is not in the propertyList.
            var deferredLookups = new List<LookUpIDAttribute>();

            // For each property of this core DSO
            try
            {
                foreach (string property in ReturnAllWantedPropertyNames(fullDSO, propertyList))
                {
                    object theValue = fullDSO.Property[property];
                    Type   theType  = fullDSO.Property[property, true];
                    Dictionary<string, object> objectDescriptor = null;
                    
                    // Enum
                    if (theType != null && theType.FullName == "LanneDex.CrossFire.Common.DataServiceLayer.UDFType+UDFEnumMarker")
                    {
                        Type propertyType = DataUtilities.GetPropertyType(type, property);                        
                        string displayName = GetEnumDisplayValue(propertyType, (string)theValue, type);
                        objectDescriptor = CreateObjectDescriptor(propertyType.FullName, (string)theValue, displayName, true);
                    }
                    else if (theType != null && theType.IsEnum && theValue != null)
                    {
                        string displayName = GetEnumDisplayValue(theType, theValue, type);
                        objectDescriptor = CreateObjectDescriptor(theType.FullName, Convert.ToInt32(theValue), displayName, true);
                    }
                    // Lookup
                    else
                    {
                        string errorMessage = null;

                        // Check if property needs a LookUpIDAttribute and exists
                        if (DataUtilities.IsLookup(type, property, out errorMessage))
                        {                           
                            LookUpIDAttribute lookUpIDAttribute = DataUtilities.FindLookupAttribute(type, property);

                            if(lookUpIDAttribute.TargetType == null)
                            {
                                // Target type isn't available yet, so defer.
                                deferredLookups.Add(lookUpIDAttribute);
                                continue;
                            }

                            string targetPersistTargetProperty = null;

                            // Check if link is valid
                            Type targetType = lookUpIDAttribute.TargetType;
                            if (targetType != null)
                            {
                                targetPersistTargetProperty = lookUpIDAttribute.PersistProperty;
                            }

                            if (targetPersistTargetProperty != null)
                            {
                                // Construct the object based on the LookUp attribute you get from the Server's type declaration
                                // This means that the objectType in the resulting value does not have to be the same as the targettype retrieved from the ID

                                if (fullDSO.Property[targetPersistTargetProperty] is int)
                                {
                                    int lookupID = (int)fullDSO.Property[targetPersistTargetProperty];
                                    objectDescriptor = CreateObjectDescriptor(new ObjectKey(targetType, lookupID), lookUpIDAttribute.TargetName);
                                }
                                else if (fullDSO.Property[targetPersistTargetProperty] == null)
                                        {
                                            objectDescriptor = CreateObjectDescriptor(targetType.FullName, fullDSO.Property[targetPersistTargetProperty], "", false);
                                        }
                                        else
                                        {
                                            // The server did not create this lookup correctly.
                                            objectDescriptor = CreateObjectDescriptor("ERROR: Invalid Lookup failed, Bad non-int value; type: " + targetType, fullDSO.Property[targetPersistTargetProperty], "", false);
                                        }
                            }
                            else
                            {
                                objectDescriptor = CreateObjectDescriptor("ERROR: Unsupported Lookup, no link: " + targetType, null, string.Empty, false);
                            }
                        } // end Lookup column
                    } // end Lookup

                    // IF the value was computed above, its in our nice format, set it and move on
                    if(objectDescriptor != null)
                    {
                        enhancedDSO[property] = objectDescriptor;
                    }
                    // Else, it has no particular meaning, so its just value.
                    else
                    {
                        if(theType == typeof(byte[]) && theValue is byte[])
                        {
                            enhancedDSO[property] = Convert.ToBase64String((byte[])theValue);
                        }
                        else
                        {
                            if (theType == typeof(System.DateTime))
                            {
                                // Null dates for MS JSON are special
                                // see https://connect.microsoft.com/VisualStudio/feedback/details/279595/json-deserialization-of-system-datetime-minvalue
                                if (theValue == null || theValue.Equals(_microsoftMinDate) || theValue.Equals(_minDate))
                                {
                                    // CF-208320: The empty string, null, and undefined all are
                                    // acceptable proxies for null date values.
                                    enhancedDSO[property] = String.Empty;
                                    continue;
                                }
                            }

                            if (theValue is Type)
                            {
                                enhancedDSO[property] = ((Type)theValue).FullName;
                            }else{
                                enhancedDSO[property] = theValue;
                            }
                        }
                    }
                }

                AddDynamicLookupProperties(enhancedDSO, fullDSO, deferredLookups);
            }
            catch (CrossFireException exc)
            {
                // redo into enhanced service fault
                CrossFireServiceFault cfFault = new EnhancedServiceFault(exc.ResourceTypeFullName, exc.ResourceId, WebFaultCodes.ServiceInvalidRequest);
                throw new CrossFireException(cfFault);
            }

            if (fullDSO.Container != null)
            {
                foreach (DataServiceObject objContainer in fullDSO.Container)
                {
                    enhancedDSO.Container.Add(CreateEnhancedCoreDSO(objContainer));
                }
            }

            return enhancedDSO;
        }

        /// <summary>
        /// Add the dynamic lookups to the coreDSO.
        /// </summary>
        /// <param name="coreDSO">The core DSO.</param>
        /// <param name="fullDSO">The full DSO from whcih the CoreDSO was created.</param>
        /// <param name="lookupPropertyAttributes">The deferred lookup attributes.</param>
        void AddDynamicLookupProperties(CoreDSO coreDSO, IDataServiceObject fullDSO, List<LookUpIDAttribute> lookupPropertyAttributes)
        {
            try
            {
                object objID = null;
                if (!coreDSO.TryGetValue("ObjectID", out objID))
                {
                    return;
                }

                var propertyNames = new List<string>();

                foreach (var lookup in lookupPropertyAttributes)
                {
                    propertyNames.Add(lookup.PropertyName);
                }

                CollectionCriteria craft = new CollectionCriteria(coreDSO.TypeFullName, "ObjectID = ?", new object[] { (int)objID }, propertyNames.ToArray());
                craft.CollectionOptions = CollectionOptions.NoRights;

                DataServiceCollection dsoCollection = DataUtilities.Downcast<DataServiceCollection>(ClientServerConnection.Instance.FindCollection(craft));

                foreach (LookUpIDAttribute theLookup in lookupPropertyAttributes)
                {
                    string lookupType = string.Empty;

                    // Try to figure out the lookup type to use for the enthanced value.
                    if (!string.IsNullOrEmpty(theLookup.PersistentTypeProperty) && fullDSO.Property[theLookup.PersistentTypeProperty] != null)
                    {
                        lookupType = (fullDSO.Property[theLookup.PersistentTypeProperty] is Type) ? ((Type)fullDSO.Property[theLookup.PersistentTypeProperty]).FullName : string.Empty;

                        if (string.IsNullOrEmpty(lookupType)) // The type property may hold the type name directly.
                        {
                            lookupType = fullDSO.Property[theLookup.PersistentTypeProperty].ToString();
                        }
                    }

                    // Fall back to lookup target name if the type could not be licated from the type property
                    if (string.IsNullOrEmpty(lookupType))
                    {
                        lookupType = theLookup.TargetName;
                    }

                    object targetPersistTargetID = fullDSO.Property[theLookup.PersistProperty];
                    object foreignObjectName = dsoCollection.Count == 0 || dsoCollection.DataTable.Rows[0][theLookup.PropertyName] is DBNull ? String.Empty : dsoCollection.DataTable.Rows[0][theLookup.PropertyName];

                    Dictionary<string, object> objectDescriptor = CreateObjectDescriptor(lookupType, targetPersistTargetID, foreignObjectName, false);
                    coreDSO[theLookup.PropertyName] = objectDescriptor;
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Gets the core DSO setup with pre-entered values
        /// </summary>
        /// <param name="fullDSO"></param>
        /// <returns></returns>
        CoreDSO GetBaseCoreDSO(IDataServiceObject fullDSO)
        {
            CoreDSO theDSO = new CoreDSO(fullDSO.GetType().FullName);

            if (fullDSO.State != ObjectState.New)
            {
                theDSO["__enhancedObjectIdentifier"] = CreateEnhancedObjectIdentifier(fullDSO.ObjectKey);
                if (fullDSO.Property.Contains("GUID"))
                {
                    theDSO["GUID"] = fullDSO.Property["GUID"];
                }
                if (fullDSO.Property.Contains("ObjectID"))
                {
                    theDSO["ObjectID"] = fullDSO.Property["ObjectID"];
                }
            }
            return theDSO;
        }

        /// <summary>
        /// Gets the name of the object.
        /// </summary>
        /// <param name="dataObj">The data obj.</param>
        /// <returns></returns>
        static string GetObjectName(IDataServiceObject dataObj)
        {
            string result = "";
            if (_methodPartitionGetNameFromDSO == null)
            {
                _partitionType = TypeManager.Instance["LanneDex.CrossFire.Common.Objects.Partition"];
                _methodPartitionGetNameFromDSO = _partitionType.GetMethod("GetObjectName", new Type[] { typeof(IDataServiceObject) });
            }

            if (_methodPartitionGetNameFromDSO != null)
            {
                result = _methodPartitionGetNameFromDSO.Invoke(null, new object[] { dataObj }) as String;
            }

            return result;
        }

        /// <summary>
        /// Gets the name of the object.
        /// </summary>
        /// <param name="dataObj">The data obj.</param>
        /// <returns></returns>
        static string GetObjectName(CoreDSO dataObj)
        {
            string result = "";
            if (_methodPartitionGetNameFromCoreDSO == null)
            {
                _partitionType = TypeManager.Instance["LanneDex.CrossFire.Common.Objects.Partition"];
                _methodPartitionGetNameFromCoreDSO = _partitionType.GetMethod("GetObjectName", new Type[] { typeof(CoreDSO) });
            }

            if (_methodPartitionGetNameFromCoreDSO != null)
            {
                result = _methodPartitionGetNameFromCoreDSO.Invoke(null, new object[] { dataObj }) as String;
            }

            return result;
        }

        /// <summary>
        /// Gets the name of the object from the specified base name.
        /// </summary>
        /// <param name="baseName"></param>
        /// <param name="partitionID"></param>
        /// <returns></returns>
        static string GetObjectName(string baseName, int partitionID)
        {
            string result = string.Empty;
            if (_methodPartitionGetNameFromString == null)
            {
                _partitionType = TypeManager.Instance["LanneDex.CrossFire.Common.Objects.Partition"];
                _methodPartitionGetNameFromString = _partitionType.GetMethod("GetObjectName", new Type[] { typeof(string), typeof(int) });
            }

            if (_methodPartitionGetNameFromString != null)
            {
                result = _methodPartitionGetNameFromString.Invoke(null, new object[] { baseName, partitionID }) as String;
            }
            return result;
        }

        /// <summary>
        /// Gets string displayed in the enum
        /// </summary>
        /// <param name="enumType">Type of the enum.</param>
        /// <param name="enumValue">The enum value.</param>
        /// <param name="ownerType">Type of the owner.</param>
        /// <returns></returns>
        private string GetEnumDisplayValue(Type enumType, dynamic enumValue, Type ownerType)
        {
            if (enumValue is string)
            {
                foreach (Utilities.EnumValues enumV in Utilities.GetEnumValues(enumType, ownerType))
                {
                    if (enumV.enumName == (string)enumValue)
                    {
                        return enumV.translatedEnumName;
                    }
                }
            }
            else if (enumValue != null)
            {
                if (enumValue is int == false) // just so that pos is always there
                {
                    enumValue = Convert.ChangeType(enumValue, typeof(Int32)); // converts from enum type to int
                }

                foreach (Utilities.EnumValues enumV in Utilities.GetEnumValues(enumType, ownerType))
                {
                    if (enumV.enumValue == enumValue)
                    {
                        return enumV.translatedEnumName;
                    }
                }
            }

            return String.Empty;
        }

        /// <summary>
        /// Creates the enhanced object identifier, the way javascript knows what a property is.
        /// </summary>
        /// <param name="objectKey"></param>
        /// <returns></returns>
        private object CreateEnhancedObjectIdentifier(ObjectKey objectKey)
        {
            if (objectKey == null)
            {
                return null;
            }

            ObjectIdentifier objectIdentifier = new ObjectIdentifier(objectKey);
            return objectIdentifier.Indexer;
        }

        /// <summary>
        /// Checks property list parameter against properties in the dso.  If the list is null or empty, it will
        /// attempt to return all of the properties used by the ORM framework; otherwise, the function will return
        /// the properties in both
        /// </summary>
        /// <param name="theDSO"></param>
        /// <param name="propertyList"></param>
        /// <returns></returns>
        private ICollection<string> ReturnAllWantedPropertyNames(IDataServiceObject theDSO, string[] propertyList)
        {
            List<string> plist = new List<string>();
            DataDescriptor descriptor = DescriptorFactory.CreateDefaultDescriptor(theDSO.GetType());
            foreach(string name in theDSO.Property.PropertyNames)
            {
                if(propertyList == null || propertyList.Contains(name))
                {
                    bool? isExportable = IsExportableProperty(descriptor, name);
                    if(isExportable == true)
                    {
                        plist.Add(name);
                    }
                }
            }
            return plist;
        }

        /// <summary>
        /// Determines whether a property should be exported
        /// </summary>
        /// <param name="descriptor"></param>
        /// <param name="propertyName"></param>
        /// <returns></returns>
        private bool? IsExportableProperty(DataDescriptor descriptor, string propertyName)
        {
            if(descriptor != null)
            {
                ExtendedDataColumn col = descriptor.GetColumn(descriptor.MainTable, propertyName);
                if(col != null)
                {
                    return col.IsExportable;
                }
            }
            return null;
        }

        /// <summary>
        /// Gets the error or DSO data.
        /// </summary>
        /// <param name="result">The result.</param>
        /// <param name="outputDSO">The output DSO.</param>
        /// <param name="objectKey">The key of the requested object, used when it could not be found.</param>
        /// <returns></returns>
        ServerResult GetErrorOrDSO(object result, out DataServiceObject outputDSO, ObjectKey objectKey)
        {
            outputDSO = null;

            // Could not find object
            if (result == null)
            {
                ThrowObjectNotFound(objectKey);
            }
            else if (result is DataServiceObject)
            {
                outputDSO = (DataServiceObject)result;
            }
            else
            {
                ServerResult returnValue = (ServerResult)(result);
                if (returnValue.Fault != null)
                {
                    return returnValue;
                }
                else if (returnValue.OperationResult == null)
                {
                    ThrowObjectNotFound(objectKey);
                }

                outputDSO = returnValue.OperationResult as DataServiceObject;
            }
            return null;
        }

        /// <summary>
        /// Throws the object not found fault for the specified object key.
        /// </summary>
        /// <param name="objectKey">The object key.</param>
        public static void ThrowObjectNotFound(ObjectKey objectKey)
        {
            CrossFireServiceFault fault = new EnhancedServiceFault(typeof(EnhancedDataAccess), "ObjectNotFound", WebFaultCodes.NotFound)
                .AttachObjectDescriptor(objectKey, "RelatedObject")
                .AttachMessageParameters(new object[] { CoreUtilities.GetTranslatedNameFromType(objectKey.ClassType) });
            throw new CrossFireException(fault);
        }


        /// <summary>
        /// Creates the data object descriptor.
        /// </summary>
        /// <param name="typeName">Name of the type.</param>
        /// <param name="value">The value.</param>
        /// <param name="displayName">Display name of the object.</param>
        /// <param name="isEnum">if set to <c>true</c> [is enum].</param>
        /// <returns></returns>
        public static Dictionary<string, object> CreateObjectDescriptor(string typeName, object value, object displayName, bool isEnum)
        {
            Dictionary<string, object> descDictionary = new Dictionary<string, object>();
            descDictionary.Add("TypeName", typeName);
            descDictionary.Add("Value", value);
            descDictionary.Add("DisplayName", displayName);
            if (isEnum)
            {
                descDictionary.Add("__propertyType", "enum");
            }
            else
            {
                descDictionary.Add("__propertyType", "lookup");
            }
            return descDictionary;
        }



        /// <summary>
        /// Creates the object descriptor.
        /// </summary>
        /// <param name="objKey">The obj key.</param>
        /// <param name="targetProperty">The target property.</param>
        /// <returns></returns>
        public static Dictionary<string, object> CreateObjectDescriptor(ObjectKey objKey, string targetProperty = "Name")
        {
            try
            {
                IDataServiceObject theObject = DataUtilities.Downcast<IDataServiceObject>(ClientServerConnection.Instance.FindObject(objKey, false));

                if (theObject == null)
                {
                    return CreateObjectDescriptor( objKey.ClassType.FullName, (int)objKey.Values[0], string.Empty, false);
                }
                return CreateObjectDescriptor(theObject, targetProperty);
            }
            catch (Exception) //This will happen beacuse of unpermited access to aggregated objects
            {
                return CreateObjectDescriptor( objKey.ClassType.FullName, (int)objKey.Values[0], CoreUtilities.GetTranslatedStringFromResourceId(typeof(DataServiceException), "NoPrivilege", CultureInfo.CurrentUICulture), false);
            }
        }

        /// <summary>
        /// Creates the object descriptor.
        /// </summary>
        /// <param name="dataObj">The data obj.</param>
        /// <param name="targetProperty">The target property.</param>
        /// <returns></returns>

        public static Dictionary<string, object> CreateObjectDescriptor(IDataServiceObject dataObj, string targetProperty = "Name")
        {
            string name = "";
            if (dataObj != null)
            {
                name = (string)dataObj.Property[targetProperty];
                if (targetProperty == "Name" && dataObj.Property.Contains("PartitionID"))
                {
                    name = GetObjectName(dataObj);
                }
            }

            if (dataObj == null)
            {
                return null;
            }

            return CreateObjectDescriptor(dataObj.GetType().FullName, dataObj.Property["ObjectID"], name, false);
        }

        /// <summary>
        /// Creates the object descriptor.
        /// </summary>
        /// <param name="dataObj">The data obj.</param>
        /// <param name="targetProperty">The target property.</param>
        /// <returns></returns>
        public static Dictionary<string, object> CreateObjectDescriptor(CoreDSO dataObj, string targetProperty = "Name")
        {
            string name = "";
            if (dataObj != null)
            {
                name = (string)dataObj[targetProperty];
                if (targetProperty == "Name")
                {
                    name = GetObjectName(dataObj);
                }
            }

            if (dataObj == null)
            {
                return null;
            }

            return CreateObjectDescriptor(dataObj.TypeFullName, dataObj["ObjectID"], name, false);
        }

        /// <summary>
        /// Saves/persists all properties of an EnhancedCoreDSO object.
        /// </summary>
        /// <param name="enhancedCoreDSO">The enhanced core DSO.</param>
        /// <returns></returns>
        public ServerResult PersistObject(CoreDSO enhancedCoreDSO)
        {
            return PersistObject(enhancedCoreDSO, (List<string>)null);
        }

        /// <summary>
        /// Saves/persists an EnhancedCoreDSO object based on the list of properties passed.
        /// </summary>
        /// <param name="enhancedCoreDSO">The enhanced core DSO.</param>
        /// <param name="propertyArray">The property list.</param>
        /// <returns></returns>
        public ServerResult PersistObject(CoreDSO enhancedCoreDSO, string[] propertyArray)
        {
            return PersistObject(enhancedCoreDSO, propertyArray.ToList());
        }
        public ServerResult PersistObject(CoreDSO enhancedCoreDSO, List<string> propertyList)
        {
            return PersistObject(enhancedCoreDSO, propertyList, true);
        }
        public ServerResult PersistObject(CoreDSO enhancedCoreDSO, List<string> propertyList, bool returnObject)
        {
            return PersistObject(enhancedCoreDSO, propertyList, returnObject, true);
        }
        public ServerResult PersistObject(CoreDSO enhancedCoreDSO, List<string> propertyList, bool returnObject, bool returnEnhanced)
        {
            return PersistObject(enhancedCoreDSO, propertyList, returnObject, returnEnhanced, null);
        }

        /// <summary>
        /// Saves / Persists an EnhancedCoreDSO object.
        /// Passing a null value for propertyList will persist all non null value properties; otherwise
        /// only the specified properties in the list will be persisted.
        /// </summary>
        /// <param name="enhancedCoreDSO">The enhanced core DSO.</param>
        /// <param name="propertyList">property list to set all other properties to false</param>
        /// <param name="returnObject">Whether to return the persisted object, with the new ObjectID, if applicable.</param>
        /// <param name="returnEnhanced">Whether to return the object as the enhanced datatype, or the saved object</param>
        /// <param name="validateMethod">Optional validation called before persisting.</param>
        /// <returns></returns>
        public ServerResult PersistObject(CoreDSO enhancedCoreDSO, List<string> propertyList, bool returnObject, bool returnEnhanced, Action<bool, DataServiceObject, DataServiceObject> validateMethod)
        {
            // First, convert it
            ServerResult convertedResult = this.ConvertEnhancedCoreDSOToDSO(enhancedCoreDSO, true, propertyList);
            DataServiceObject returnDSO = DataUtilities.Downcast<DataServiceObject>(convertedResult);

            // Report the object as not found if it could not be converted
            if(returnDSO == null)
            {
                ThrowObjectNotFound(GetObjectKey(enhancedCoreDSO));
            }

            // Next, find the object to which we'll be writing the new data.
            DataServiceObject convertToDSO;
            convertedResult = GetObjectToConvertTo(enhancedCoreDSO, out convertToDSO);

            if(convertedResult != null || convertToDSO == null)
            {
                return convertedResult;
            }
            
            // Now check the validate method
            bool isExisting = false;
            if(validateMethod != null)
            {
                object objectForValidate;
                isExisting = enhancedCoreDSO.TryGetValue("__enhancedObjectIdentifier", out objectForValidate) && objectForValidate != null;

                // Then validate the data
                validateMethod(isExisting, convertToDSO, returnDSO);
            }

            // Then persist the converted object
            convertedResult = ClientServerConnection.Instance.PersistObject(returnDSO, null);
            
            if (!returnObject || convertedResult == null || convertedResult.Fault != null || !(convertedResult.OperationResult is ObjectKey))
            {
                return convertedResult;
            }

            // Multiserver Environments: read the persisted object back from the responsible server
            convertedResult = ReadObjectFromResponsibleAppServer((ObjectKey)convertedResult.OperationResult);

            DataServiceObject persistedDSO = convertedResult.OperationResult as DataServiceObject;
            if (returnEnhanced)
            {
                return new ServerResult(this.CreateEnhancedCoreDSO(persistedDSO));
            }
            return new ServerResult(persistedDSO);
        }

        /// <summary>
        /// Reads the object from the application server responsible for its partition, or from the
        /// connected server when there is no other responsible server.
        /// </summary>
        /// <param name="thisObjectKey">The object key.</param>
        /// <returns></returns>
        public static ServerResult ReadObjectFromResponsibleAppServer(ObjectKey thisObjectKey)
        {
            Uri responsibleServerUri = null;
            ServerResult result = null;

            if (ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized)
            {
                object partitionID = null;
                if (thisObjectKey.Tag.TryGetValue("PartitionID", out partitionID))
                {
                    responsibleServerUri = ApplicationServerClient.Instance.FindResponsibleApplicationServer((int)partitionID).ApplicationServerUri;
                    if (responsibleServerUri != null && responsibleServerUri != ApplicationServerClient.Instance.ApplicationServer.ApplicationServerUri)
                    {
                        result = ClientServerConnection.Instance.ServiceRequest(responsibleServerUri, "LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceEngine", "FindByPrimaryKey", new object[] { thisObjectKey, true, default(RemoteProxyOption) });
                    }
                    else
                    {
                        responsibleServerUri = null;
                    }
                }
            }

            if (responsibleServerUri == null)
            {
                object foundObject = ClientServerConnection.Instance.FindObject(thisObjectKey);
                if (foundObject is DataServiceObject)
                {
                    result = new ServerResult(foundObject as DataServiceObject);
                }
                else
                {
                    return foundObject as ServerResult;
                }
            }

            return result;
        }

        /// <summary>
        /// Converts an Enhanced CoreDSO to a regular DSO.
        /// </summary>
        /// <param name="enhancedCoreDSO">The enhanced core DSO.</param>
        /// <param name="filterForPersist">if set to <c>true</c> only persistable properties are converted.</param>
        /// <param name="propertyList">The property list.</param>
        /// <returns></returns>
        public ServerResult ConvertEnhancedCoreDSOToDSO(CoreDSO enhancedCoreDSO, bool filterForPersist, List<string> propertyList)
        {
            DataServiceObject returnDSO;

            ServerResult returnObject = GetObjectToConvertTo(enhancedCoreDSO, out returnDSO);
            
            // ASSERT this may be unnecessary
            if (returnObject != null || returnDSO == null)
            {
                return returnObject;
            }
            
            // Prepare for if the list is null
            if (propertyList == null)
            {
                propertyList = enhancedCoreDSO.Keys.ToList();
            }

            // Filter out any values that may not be included
            if (filterForPersist)//Persist Wanted
            {
                propertyList = FilterPropertiesForPersist(returnDSO.GetType(), propertyList);
            }

            // Set returned values, However, when you see truly strange untyped object values, know that the cast below is where it happens
            // This is because json .net often returns some type of derived type from it which we don't want later, for example the object.Value property:
            // in theory a propertys value could be a DynamicObject,a Dictionary<string,object>, or an array
            foreach (var propertyName in propertyList)
            {
                dynamic tempValue = enhancedCoreDSO[propertyName];
                object propertyType = null;

                try
                {
                    if (tempValue == null)
                    {
                        returnDSO.SetNull(propertyName);
                        continue;
                    }

                    if (tempValue is DynamicObject)
                    {
                        if ((((DynamicObject)tempValue).GetDynamicMemberNames()).Contains("__propertyType"))
                        {
                            propertyType = tempValue["__propertyType"];
                        }

                    }
                    else if (tempValue is IDictionary<string, object>)
                    {
                        ((IDictionary<string, object>)tempValue).TryGetValue("__propertyType", out propertyType);
                    }

                    if (propertyType != null)
                    {
                        if (((string)propertyType).Equals("enum"))
                        {
                            returnDSO.Property[propertyName] = tempValue["Value"];
                        }
                        else if (((string)propertyType).Equals("lookup"))
                        {
                            if (returnDSO.Property[propertyName, true] == typeof(ObjectKey))
                            {
                                string typeName = (string)tempValue["TypeName"];                                
                                int value = tempValue["Value"] == null ? 0 : (int)tempValue["Value"];

                                object[] values = new object[1];
                                values[0] =  value;

                                ObjectKey key = new ObjectKey(typeName, values);
                                returnDSO.Property[propertyName] = key;
                            }
                            else
                            {
                                LookUpIDAttribute attrib = DataUtilities.FindLookupAttribute(DataUtilities.FindTypeByName(returnDSO.TypeFullName), propertyName);
                                returnDSO.Property[attrib.PersistProperty] = tempValue["Value"];
                            }
                        }
                    }
                    else
                    {
                        Type existingType = returnDSO.Property[propertyName, true];

                        if (existingType == enhancedCoreDSO[propertyName].GetType())
                        {
                            returnDSO.Property[propertyName] = enhancedCoreDSO[propertyName];
                        }
                        else
                        {
                            if (existingType.Equals(typeof(Guid)))
                            {
                                // empty guids are special
                                string valueString = (string)enhancedCoreDSO[propertyName];
                                Guid emptyGuid = Guid.Empty;
                                if(valueString.Equals(emptyGuid.ToString()))
                                {
                                    returnDSO.SetNull(propertyName);
                                }else{
                                    returnDSO.Property[propertyName] = new Guid((string)enhancedCoreDSO[propertyName]);
                                }
                            }
                            else if (existingType.Equals(typeof(DateTime)))
                            {
                                if (enhancedCoreDSO[propertyName] == null || enhancedCoreDSO[propertyName].Equals(String.Empty))
                                {
                                    returnDSO.SetNull(propertyName);
                                }
                                else 
                                {
                                    DateTimeStyles dateStyles = DateTimeStyles.RoundtripKind;
                                    returnDSO.Property[propertyName] = DateTime.Parse((string)enhancedCoreDSO[propertyName], CultureInfo.CurrentCulture, dateStyles);
                                }
                            }
                            else if (existingType.Equals(typeof(System.Type)))
                            {
                                returnDSO.Property[propertyName] = TypeManager.Instance[(string)enhancedCoreDSO[propertyName]];
                                if (returnDSO[propertyName] == null)
                                {
                                    returnDSO.Property[propertyName] = Type.GetType((string)enhancedCoreDSO[propertyName], true);
                                }
                            }
                            else if (existingType.Equals(typeof(ObjectKey)) && !(tempValue is String)) // Some properties are of type ObjectKey
                            {
                                string typeName = tempValue["TypeName"] as string;
                                object value = tempValue["Value"];

                                returnDSO.Property[propertyName] = value == null ? null : new ObjectKey(typeName, new object[] { value });
                            }
                            else if (existingType.Equals(typeof(byte[])) && enhancedCoreDSO[propertyName].GetType().Equals(typeof(string)))
                            {
                                returnDSO.Property[propertyName] = Convert.FromBase64String((string)enhancedCoreDSO[propertyName]);
                            }
                            else
                            {
                                returnDSO.Property[propertyName] = Convert.ChangeType(enhancedCoreDSO[propertyName], returnDSO.Property[propertyName, true]);
                                if (returnDSO[propertyName] != null && returnDSO[propertyName].GetType() != existingType)
                                {
                                    throw new DataServiceException("Could not convert type for " + propertyName);
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    EnhancedServiceFault exceptionFault = new EnhancedServiceFault(GetType(), "ConversionFailed", WebFaultCodes.ServiceInvalidRequest)
                        .AttachMessageParameters(new object[] { propertyName, tempValue, ex.Message });
                    throw new CrossFireException(exceptionFault);
                }
            }

            returnObject = ConvertContainerObjects(enhancedCoreDSO, returnDSO, filterForPersist);
            if (returnObject == null || returnObject.Fault != null)
            {
                return returnObject;
            }

            return new ServerResult(returnDSO);
        }

        /// <summary>
        /// Determines whether the specified obj is a DynamicJsonObject.
        /// </summary>
        /// <param name="value">The obj.</param>
        /// <returns>
        ///   <c>true</c> if the specified obj is dynamic; otherwise, <c>false</c>.
        /// </returns>
        public bool IsDynamicJsonObject(object value)
        {
            return value is DynamicObject;
        }

        /// <summary>
        /// Used to mainly debug dynamic user objects
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public string DumpDynamicJsonObject(object value)
        {
            StringBuilder sb = new StringBuilder();
            dynamic tempVal = value;
            if (tempVal is DynamicObject)
            {
                IEnumerable<string> memberNames = ((DynamicObject)tempVal).GetDynamicMemberNames();
                foreach (string name in memberNames)
                {
                    sb.AppendFormat(" {0} = {1} ", name, tempVal[name]);
                    sb.AppendLine();
                }
            }
            return sb.ToString();
        }
        /// <summary>
        /// Converts the enhanced core DSO container objects.
        /// </summary>
        /// <param name="enhancedCoreDSO">The enhanced core DSO.</param>
        /// <param name="returnDSO">The return DSO.</param>
        /// <param name="filterForPersist">if set to <c>true</c> only persistable properties are converted.</param>
        /// <returns></returns>
        ServerResult ConvertContainerObjects(CoreDSO enhancedCoreDSO, DataServiceObject returnDSO, bool filterForPersist)
        {
            ServerResult returnResult = new ServerResult();

            // Handle containers for return DSO
            if (enhancedCoreDSO.Container != null)
            {
                foreach (CoreDSO containerInstance in enhancedCoreDSO.Container)
                {
                    IDataServiceObject newDso = DataUtilities.Downcast<IDataServiceObject>(this.ConvertEnhancedCoreDSOToDSO(containerInstance, filterForPersist, null));

                    if (newDso != null)
                    {
                        returnDSO.Container.Add(newDso);
                    }
                }
            }
            return returnResult;
        }

        /// <summary>
        /// Gets the object key.
        /// </summary>
        /// <param name="enhancedCoreDSO">The enhanced core DSO.</param>
        /// <returns></returns>
        ObjectKey GetObjectKey( CoreDSO enhancedCoreDSO)
        {
            dynamic thisObjectKey = null;
            var objectKey = new ObjectKey(enhancedCoreDSO.TypeFullName, null);

            if(enhancedCoreDSO.TryGetValue("__enhancedObjectIdentifier",out thisObjectKey) && thisObjectKey != null) 
            { 
                if (thisObjectKey["Values"] != null)
                {
                    int count = thisObjectKey["Values"].Length;
                    object[] values = new object[count];

                    // Restore the key value types that were lost on the way through the client
                    for (int k = 0; k < count; k++)
                    {
                        DateTime dateValue = default(DateTime);
                        Guid guidValue = default(Guid);
                        int intValue = 0;
                        object value = thisObjectKey["Values"][k];

                        if (value is int || int.TryParse(value.ToString(), out intValue))
                        {
                            int.TryParse(value.ToString(), out intValue);
                            values[k] = intValue;
                        }
                        else if (value is Guid || Guid.TryParse(value.ToString(), out guidValue))
                        {
                            Guid.TryParse(value.ToString(), out guidValue);
                            values[k] = guidValue;
                        }
                        else if (value is DateTime || DateTime.TryParse(value.ToString(), out dateValue))
                        {
                            DateTime.TryParse(value.ToString(), out dateValue);
                            values[k] = dateValue;
                        }
                        else
                        {
                            values[k] = value;
                        }
                    }

                    objectKey = new ObjectKey((string)thisObjectKey["TypeFullName"], values);
                }
            }
            return objectKey;
        }

        /// <summary>
        /// Gets a the DataServiceObjct to convert to, either an existing one or a new one.
        /// </summary>
        /// <param name="enhancedCoreDSO">The enhanced core DSO.</param>
        /// <param name="returnDSO">The return DSO.</param>
        /// <returns></returns>
        ServerResult GetObjectToConvertTo(CoreDSO enhancedCoreDSO, out DataServiceObject returnDSO)
        {
            Type type = DataUtilities.FindTypeByName(enhancedCoreDSO.TypeFullName);
            returnDSO = null;

            if (type == null)
            {
                throw new CrossFireException("EnhancedCoreDSO contains unknown or unspecified type '" + enhancedCoreDSO.TypeFullName + "'");
            }

            IDataServiceObject newOrExistingObject = null;
            var objectKey = GetObjectKey(enhancedCoreDSO);

            var values = objectKey.Values;
            if (values != null)
            {
                newOrExistingObject = DataUtilities.Downcast<IDataServiceObject>(ClientServerConnection.Instance.FindObject(objectKey, false));
            }
            else
            {
                newOrExistingObject = DataUtilities.Downcast<IDataServiceObject>(ClientServerConnection.Instance.CreateObject(TypeManager.Instance[objectKey.TypeFullName]));
            }

            if (newOrExistingObject != null)
            {
                newOrExistingObject.Container.Clear();
            }

            if (newOrExistingObject == null)
            {
                return null;
            }

            return GetErrorOrDSO(newOrExistingObject, out returnDSO, objectKey);
        }

        /// <summary>
        /// We want to be careful and not allow modification of propertyList for the caller
        /// </summary>
        /// <param name="objectType"></param>
        /// <param name="propertyList"></param>
        /// <returns></returns>
        List<string> FilterPropertiesForPersist( Type objectType, List<string> propertyList )
        {
            List<string> tempFilteredList = new List<string>(propertyList);

            DataDescriptor descriptor = DescriptorFactory.CreateDefaultDescriptor(objectType);
            foreach (string property in propertyList)
            {
                ExtendedDataColumn extendedColumn = descriptor.GetColumn(descriptor.MainTable, property);

                if (extendedColumn == null || !extendedColumn.IsImportable)
                {
                    tempFilteredList.Remove(property);
                }
            }

            // Ensure the MarkForDeletion property is always persisted.
            if (!tempFilteredList.Contains("MarkForDeletion"))
            {
                tempFilteredList.Add("MarkForDeletion");
            }

            return tempFilteredList;
        }

        /// <summary>
        /// Gets the enum values.
        /// </summary>
        /// <param name="enumerationType">Type of the enumeration.</param>
        /// <param name="ownerType">Type of the owner.</param>
        /// <param name="target">The target.</param>
        /// <returns></returns>
        public object[] GetEnumValues(Type enumerationType, Type ownerType, Nullable<ObjectFiltersAttribute.FilterTarget> target = null)
        {
            // Return an enhanced list of the enumerated values
            if (enumerationType.IsEnum || enumerationType.IsSubclassOf(typeof(RuntimeEnum)))
            {
                List<Dictionary<string, object>> descriptionList = new List<Dictionary<string, object>>();
                List<Utilities.EnumValues> enumValues = Utilities.GetEnumValues(enumerationType, ownerType, target);

                foreach (Utilities.EnumValues enumValue in enumValues)
                {
                    descriptionList.Add(CreateObjectDescriptor(enumerationType.FullName, enumValue.rawValue.ToString(), enumValue.translatedEnumName, true));
                }
                return descriptionList.ToArray<object>();
            }
            return null;
        }

        /// <summary>
        /// Gets the enumeration values for the desired owner type and property name.
        /// </summary>
        /// <param name="ownerName">Name of the type.</param>
        /// <param name="propertyName">Name of the property.</param>
        /// <param name="target">The target.</param>
        /// <returns></returns>
        public object[] GetEnumValues(string ownerName, string propertyName, Nullable<ObjectFiltersAttribute.FilterTarget> target = null)
        {
            try
            {
                Type propertyType = DataUtilities.GetPropertyType(TypeManager.Instance[ownerName], propertyName);
                if (propertyType != null)
                {
                    return Instance.GetEnumValues(propertyType, DataUtilities.FindTypeByName(ownerName), target);
                }
                return null;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Gets the enumeration values for the desired type.
        /// </summary>
        /// <param name="enumTypeName">Name of the enum type.</param>
        /// <returns></returns>
        public object[] GetEnumValues(string enumTypeName)
        {
            Type type = TypeManager.Instance[enumTypeName];
            if (type != null)
            {
                return Instance.GetEnumValues(type, type);
            }
            return null;
        }

        /// <summary>
        /// Gets the enumeration values for the desired owner type and property name.
        /// </summary>
        /// <param name="ownerName">Name of the type.</param>
        /// <param name="propertyName">Name of the property.</param>
        /// <returns></returns>
        public object[] GetEnumValues(string ownerName, string propertyName)
        {
            try
            {
                Type propertyType = DataUtilities.GetPropertyType(TypeManager.Instance[ownerName], propertyName);
                if (propertyType != null)
                {
                    return Instance.GetEnumValues(propertyType, DataUtilities.FindTypeByName(ownerName));
                }
                return null;
            }
            catch(Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Gets the lookup id values.
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        /// <param name="ownerType">Type of the owner.</param>
        /// <returns></returns>
        public List<Dictionary<string, object>> GetLookupIdValues(string propertyName, string ownerType)
        {
            Type lookupClassType = TypeManager.Instance[ownerType];
            if (lookupClassType != null)
            {
                return GetLookupIdValues(propertyName, lookupClassType);
            }
            return null;
        }

        public List<Dictionary<string, object>> GetLookupIdValues(string propertyName, Type ownerType)
        {
            string errorMessage = string.Empty;
            if (!DataUtilities.IsLookup(ownerType, propertyName, out errorMessage))
            {
                return null;
            }

            List<Dictionary<string, object>> objLookupList = new List<Dictionary<string, object>>();
            LookUpIDAttribute attrib = DataUtilities.FindLookupAttribute(ownerType, propertyName);

            if (String.IsNullOrEmpty(errorMessage))
            {
                DataServiceCollection dsoCollection = null;
                bool isPartitioned = false;

                // For static lookups
                if (attrib.TargetType != null && attrib.ValidLookupTypes.Length == 1)
                {
                    List<string> propertyList = new List<string>() { attrib.TargetObjectID, attrib.TargetName };

                    // Judgement call: assume that if a type has a partitionID then it must somehow be important
                    if (DataUtilities.IsPartitioned(attrib.TargetType))
                    {
                        propertyList.Add("PartitionID");                        

                        isPartitioned = true;
                    }

                    dsoCollection = DataUtilities.Downcast<DataServiceCollection>(ClientServerConnection.Instance.FindCollection(attrib.TargetType, null, null, propertyList.ToArray()));
                }

                foreach (DataRow theRow in dsoCollection.DataTable.Rows)
                {
                    string value = isPartitioned ? GetObjectName((string)theRow[attrib.TargetName], (int)theRow["PartitionID"]) : (string)theRow[attrib.TargetName];
                    objLookupList.Add(CreateObjectDescriptor(attrib.TargetType.FullName, theRow[attrib.TargetObjectID], value, false));
                }
            }
            else
            {
                // Return an error value
                objLookupList.Add(CreateObjectDescriptor(propertyName, 0, String.Format("ERROR: dynamic lookup type not supported: {0}.{1}", ownerType.Name, propertyName), false));
            }

            return objLookupList;
        }

        /// <summary>
        /// Excludes the property from the list of CoreDSO properties
        /// </summary>
        /// <param name="coreDSO">The core DSO.</param>
        /// <param name="propertiesToExclude">The properties to exclude.</param>
        /// <returns></returns>
        public List<string> ExcludePropertiesFromList(CoreDSO coreDSO, string[] propertiesToExclude)
        {
            // Prepopulate
            string[] propertyArray = new string[coreDSO.Keys.Count];
            coreDSO.Keys.CopyTo(propertyArray, 0);

            HashSet<string> orig = new HashSet<string>(propertyArray);

            // Remove all native properties that shouldn't be copied over
            foreach (string excludedProperty in propertiesToExclude)
            {
                orig.Remove(excludedProperty);
            }

            return orig.ToList(); // Actual use only needs list.
        }

        /// <summary>
        /// Gets the schema.
        /// </summary>
        /// <param name="className">Name of the class.</param>
        /// <returns></returns>
        public object[] GetSchema(string className)
        {
            // Assert
            List<ExtendedDataColumn> colList = new List<ExtendedDataColumn>();
            Type theType = TypeManager.Instance[className];

            if(theType != null)
            {
                DataDescriptor descriptor = DescriptorFactory.CreateDefaultDescriptor(theType);
            }
            return colList.ToArray<object>();
        }

        /// <summary>
        /// Creates an empty data service object data(from the meta data)
        /// </summary>
        /// <param name="className"></param>
        /// <returns></returns>
        public CoreDSO CreateDataServiceObject(string className)
        {
            IDataServiceObject dso = ClientServerConnection.Instance.CreateObject(TypeManager.Instance[className]) as IDataServiceObject;
            return CreateEnhancedCoreDSO(dso);
        }

        /// <summary>
        /// Creates a data service object from template.
        /// </summary>
        /// <param name="className">Name of the class.</param>
        /// <param name="id">The id.</param>
        /// <returns></returns>
        public CoreDSO CreateFromTemplate(string className, int id)
        {
            IDataServiceObject dso = ClientServerConnection.Instance.CreateFromTemplate(new ObjectKey(TypeManager.Instance[className], id)) as IDataServiceObject;
            return CreateEnhancedCoreDSO(dso);
        }
     
        #endregion

        /// <summary>
        /// Minimum date value that is treated as an empty date.
        /// </summary>
        private static System.DateTime _microsoftMinDate = new System.DateTime(1753, 1, 1, 0, 0, 0, DateTimeKind.Unspecified);

        /// <summary>
        /// System.DateTime minimum value according to epoch
        /// </summary>
        private static System.DateTime _minDate = new System.DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        // Lazy initialization of partition type and reflected methods
        static System.Type _partitionType = null;
        static System.Reflection.MethodInfo _methodPartitionGetNameFromDSO = null;
        static System.Reflection.MethodInfo _methodPartitionGetNameFromCoreDSO = null;
        static System.Reflection.MethodInfo _methodPartitionGetNameFromString = null;
    }
}
