using System;
using System.Collections.Generic;
using LanneDex.CrossFire.Common.DataServiceLayer.Import;
using System.ComponentModel;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Objects.Properties;

namespace LanneDex.CrossFire.Common.Objects
{
    public static class ImportObjectFinder
    {
        /// <summary>
        /// Finds an object matching the incoming criteria, performs lookups on object properties.
        /// </summary>
        /// <param name="context"></param>
        /// <param name="externalObject"></param>
        /// <returns></returns>
        public static IDataServiceObject FindMatchedObject(IImportContext context, ExternalObject externalObject)
        {
            // TargetType throws for an unknown type name, so resolution fails before any query is
            // built.
            Type thisType = externalObject.TargetType;
            IDataServiceObject foundMatch = null;
            
            string[] properties;
            object[] values;
            BuildMatchingParameters(context, externalObject, out properties, out values);

            // Builds one equality clause per property, e.g. ["Name", "Site"] gives "Name=? AND
            // Site=?", with values bound positionally in the same order.
            String criteria = String.Join("=? AND ", properties);
            criteria += "=?";

            using (DataServiceCollection thisCollection = ClientServerConnection.Instance.FindCollection(thisType, criteria, values) as DataServiceCollection)
            {
                foundMatch = GetMatchedObject(thisCollection, thisType, properties);
            }

            return foundMatch;
        }

        /// <summary>
        /// Checks that the passed collection of matched objects is valid and returns a single matched object.
        /// </summary>
        /// <param name="thisCollection">The DataServiceCollection to look in.</param>
        /// <param name="thisType">The type of object being imported.</param>
        /// <param name="properties">The properties to look for in the object.</param>
        /// <returns>The matched object found in the collection.</returns>
        public static IDataServiceObject GetMatchedObject(IDataServiceCollection thisCollection, Type thisType, string[] properties)
        {
            IDataServiceObject foundMatch = null;
            
            // A null collection is reported as no match, naming the type and matching properties;
            // an empty collection simply returns null.
            if (thisCollection == null)
            {
                string errorMessage = thisType.Name + " (" + string.Join(", ", properties) + ")";
                ImportProcessor.ThrowDataServiceException(ImportError.InvalidMatchCriteria, errorMessage, ImportErrorReason.MatchNotFound);
            }
            else if (thisCollection.Count > 1)
            {
                ImportProcessor.ThrowDataServiceException(ImportError.InvalidMatchCriteria, thisType.Name, ImportErrorReason.MatchNotUnique);
            }
            else if (thisCollection.Count == 1)
            {
                System.Data.DataTable collectionData = thisCollection.DataTable;
                foreach (System.Data.DataColumn column in collectionData.Columns)
                {
                    // The cached property marker is removed from every column so the returned
                    // object reads its values from the table data.
                    column.ExtendedProperties.Remove("CachedProperty");
                }
                foundMatch = thisCollection[0];
            }

            return foundMatch;
        }

        /// <summary>
        /// Given a parent object, find or resolve the child object by searching its container. The context is also passed so that
        /// property values can be looked up if required.
        /// </summary>
        /// <param name="context"></param>
        /// <param name="parentObject"></param>
        /// <param name="externalObject"></param>
        /// <returns></returns>
        public static IDataServiceObject FindMatchedObject(IImportContext context, IDataServiceObject parentObject, ExternalObject externalObject)
        {
            return FindMatchedObject(context, parentObject, externalObject, null);
        }

        /// <summary>
        /// Given a parent object, find or resolve the child object by searching its container. The context is also passed so that
        /// property values can be looked up if required.
        /// </summary>
        /// <param name="context"></param>
        /// <param name="parentObject"></param>
        /// <param name="externalObject"></param>
        /// <param name="propertyComparingFunc">A comparing function that performs comparison between a given value and a given property value,
        /// returning true if they are the considered the same, otherwise false.</param>
        /// <returns></returns>
        public static IDataServiceObject FindMatchedObject(IImportContext context, IDataServiceObject parentObject, ExternalObject externalObject, Func<string, object, object, bool> propertyComparingFunc)
        {
            Type thisType = externalObject.TargetType;
            // Counts matches so that an ambiguous match can be reported rather than silently
            // taking the last one found.
            int count = 0;
            bool match = false;
            DataServiceObject found = null;
            
            string[] properties;
            object[] values;
            BuildMatchingParameters(context, externalObject, out properties, out values);

            foreach (DataServiceObject thisObject in parentObject.Container)
            {
                match = false;

                // The type test is exact, not IsAssignableFrom, so a derived-type object in the
                // container never matches, and objects marked for deletion are skipped so a
                // pending delete cannot be matched again.
                if (thisObject.GetType() == thisType && !thisObject.MarkForDeletion)
                {
                    int i = 0;
                    match = true;
                    foreach (string name in properties)
                    {
                        object thisValue = thisObject.Property[name];
                        object thatValue = values[i++];

                        if (propertyComparingFunc != null)
                        {
                            match = propertyComparingFunc(name, thisValue, thatValue);
                        }
                        else
                        {
                            // Values match when both are null, when the stored value is the
                            // integer-zero sentinel and the incoming one is the integer-null
                            // sentinel, or when their string forms are equal, so 5 and "5" match
                            // while null and "" do not.
                            match = (thisValue == null && thatValue == null) || (thisValue == ImportContext.VAL_INT_ZERO && thatValue == ImportContext.VAL_INT_NULL) || (thisValue != null && thatValue != null && String.Equals(thisValue.ToString(), thatValue.ToString()));
                        }

                        if (!match) break;
                    }

                    if (match)
                    {
                        count++;
                        found = thisObject;

                        // The exception is raised when the second match is found, before the rest
                        // of the container is scanned; a single match is returned only after the
                        // full scan.
                        if (count > 1)
                        {
                            ImportProcessor.ThrowDataServiceException(ImportError.InvalidMatchCriteria, thisType.Name, ImportErrorReason.MatchNotUnique);
                        }
                    }
                }
            }

            return found;
        }

        /// <summary>
        /// Determines the properties and values to use for matching or comparing.
        /// </summary>
        /// <param name="context"></param>
        /// <param name="externalObject"></param>
        /// <param name="properties">The property names to use for comparison</param>
        /// <param name="values">The values to use for comparison</param>
        public static void BuildMatchingParameters(IImportContext context, ExternalObject externalObject, out string[] properties, out object[] values)
        {
            // Property descriptors of the target type give the declared type each matching value
            // is parsed into.
            PropertyDescriptorCollection props = TypeDescriptor.GetProperties(externalObject.TargetType);

            // Without matching criteria the object cannot be matched.
            if (externalObject.MatchingCriteria == null || externalObject.MatchingCriteria.Count == 0)
            {
                ImportProcessor.ThrowDataServiceException(ImportError.InvalidMatchCriteria, externalObject.TargetType.Name, ImportErrorReason.MatchNotSpecified);
            }

            int i = 0;

            // Populate the matching values
            properties = new string[externalObject.MatchingCriteria.Count];
            values = new object[externalObject.MatchingCriteria.Count];

            foreach (string propertyName in externalObject.MatchingCriteria)
            {
                string lookupPropertyName = propertyName;
                object value = externalObject.GetValue(propertyName);
                LookUpIDAttribute lookUpIDAttribute = context.FindLookupIDAttribute(externalObject.TargetType, propertyName);

                // Type lookups keep the original property name and value; other lookups swap the
                // name for the persisted property and translate the value through a reverse
                // lookup.
                if (lookUpIDAttribute != null && !lookUpIDAttribute.IsTypeLookup)
                {
                    lookupPropertyName = lookUpIDAttribute.PersistProperty;
                    value = context.ReverseLookup(lookUpIDAttribute, externalObject, value);
                    // A failed reverse lookup is reported with the original incoming value, and
                    // the lookup type falls back to the type named by the persistent type property
                    // when the attribute gives none.
                    if (value == null)
                    {
                        Type lookUpType = lookUpIDAttribute.TargetType;
                        if (lookUpType == null)
                        {
                            lookUpType = ImportContext.GetValueAsType(externalObject.GetValue(lookUpIDAttribute.PersistentTypeProperty));
                        }
                        ImportProcessor.ThrowDataServiceException(
                            ImportError.LookupFailed,
                            propertyName,
                            externalObject.GetValue(propertyName),
                            externalObject.TargetType.Name,
                            lookUpType != null ? lookUpType.Name : Resources.UnspecifiedType,
                            lookUpIDAttribute.TargetName);
                    }
                }

                // Reaching the last throw means the value was null or the type has no property of
                // that name; both count as a missing match value.
                if (value != null && props[lookupPropertyName] != null)
                {
                    try
                    {
                        // The index only advances on success, so properties and values stay
                        // aligned slot by slot.
                        properties[i] = lookupPropertyName;
                        values[i] = ImportParser.ParseSimpleValue(props[lookupPropertyName].PropertyType, value, externalObject.Culture);
                        i++;
                        continue;
                    }
                    catch (Exception e)
                    {
                        ImportProcessor.ThrowDataServiceException(ImportError.InvalidPropertyValue, lookupPropertyName, e.Message);
                        continue;
                    }
                }

                ImportProcessor.ThrowDataServiceException(ImportError.InvalidMatchCriteria, externalObject.TargetType.Name, ImportErrorReason.MatchValueMissing, lookupPropertyName);
            }
        }
    }
}
