using System;
using System.Linq;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer.Import;

namespace LanneDex.CrossFire.Common.Objects
{
    /// <summary>
    /// The attribute to define an import helper property
    /// whose object type is a pair collection.
    /// </summary>
    public class PairCollectionImportHelperAttribute : ImportHelperPropertyAttribute
    {
        private Type _childType;
        private string _lookupProperty;
        private bool _replaceAll;
        /// <summary>
        /// Incoming values are split on the shared import/export value delimiter.
        /// </summary>
        private static readonly char[] _valueDelimiter = ImportExportConstant.VALUE_DELIMITER.ToCharArray();

        /// <summary>
        /// Initializes a new instance of the <see cref="PairCollectionImportHelperAttribute" /> class.
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        /// <param name="childType">Type of the child.</param>
        /// <param name="lookupProperty">The lookup property.</param>
        /// <param name="replaceAll">if set to <c>true</c> [replace all].</param>
        public PairCollectionImportHelperAttribute(string propertyName, Type childType, string lookupProperty, bool replaceAll)
            : base(propertyName)
        {
            _childType = childType;
            _lookupProperty = lookupProperty;
            _replaceAll = replaceAll;
        }

        /// <summary>
        /// Creates the child pair.
        /// </summary>
        /// <param name="parentObject">The parent object.</param>
        /// <param name="childType">Type of the child.</param>
        /// <param name="value">The value.</param>
        /// <returns></returns>
        protected virtual IDataServiceObject CreateChildPair(IDataServiceObject parentObject, Type childType, string value)
        {
            // The parent and value are unused here; subclasses may override this to build the pair
            // differently.
            return ClientServerConnection.Instance.CreateObject(childType) as IDataServiceObject;
        }

        #region ImportHelperPropertyAttribute

        /// <summary>
        /// Assigns the value.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="targetObject">The target object.</param>
        /// <param name="value">The value.</param>
        public override void AssignValue(IImportContext context, IDataServiceObject targetObject, string value)
        {
            // Without a lookup attribute for the child type and property, the value is ignored
            // without any error.
            LookUpIDAttribute lookupAttr = context.FindLookupIDAttribute(_childType, _lookupProperty);

            if (lookupAttr != null)
            {
                if (_replaceAll)
                {
                    // With replaceAll set, existing children are cleared first even when the
                    // incoming value is empty, so an empty value empties the collection.
                    ClearCollection(targetObject, RemoveAllFilter);
                }

                if (!string.IsNullOrEmpty(value))
                {
                    // Each token is trimmed. A token starting with "-" removes that entry, "+" or
                    // no prefix adds it, and "-*" removes everything.
                    string[] stringArray = value.Split(_valueDelimiter, StringSplitOptions.RemoveEmptyEntries);

                    for (int i = 0; i < stringArray.Length; i++)
                    {
                        stringArray[i] = stringArray[i].Trim();

                        // A "-*" anywhere in the list clears the collection before any token is
                        // applied, so its position in the list does not matter.
                        if (stringArray[i] == "-*")
                        {
                            ClearCollection(targetObject, RemoveAllFilter);
                        }
                    }

                    foreach (string lookupValue in stringArray)
                    {
                        if (lookupValue != "-*")
                        {
                            bool toAdd = !lookupValue.StartsWith("-");
                            string appendValue = lookupValue;

                            if (lookupValue.StartsWith("-") ||
                                lookupValue.StartsWith("+"))
                            {
                                appendValue = lookupValue.Substring(1);
                            }

                            // The whole raw value, not the single token, is passed here.
                            IDataServiceObject childPair = this.CreateChildPair(targetObject, _childType, value);

                            object childID = context.ReverseLookup(lookupAttr, childPair, appendValue);
                            if (childID != null)
                            {
                                // Find the matched pair in Crossfire database then remove it or replace it if neccessary
                                childPair.Property[lookupAttr.PersistProperty] = childID;
                                Predicate<IDataServiceObject> match = (childObject) =>
                                    {
                                        object idValue = childObject.Property[lookupAttr.PersistProperty];
                                        return idValue != null && idValue.Equals(childID);
                                    };

                                // Any existing child with the same looked-up ID is removed first.
                                // Adding then re-keeps it, which prevents duplicates.
                                ClearCollection(targetObject, match);
                                if (toAdd)
                                {
                                    UpdateCollectionItem(targetObject, match, childPair);
                                }
                            }
                            else
                            {
                                // A token that cannot be resolved aborts the assignment by
                                // throwing. Tokens already processed stay applied.
                                ImportProcessor.ThrowDataServiceException(ImportError.LookupFailed, lookupAttr.PropertyName, appendValue, targetObject.GetType().Name, childPair.GetType().Name, lookupAttr.TargetName);
                            }
                        }
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Gets the match filter which matches all items in the collection
        /// </summary>
        /// <value>The remove all filter.</value>
        protected virtual Predicate<IDataServiceObject> RemoveAllFilter
        {
            get
            {
                // A null filter means "match every child of the child type" in ClearCollection.
                return null;
            }
        }

        #region Helper methods

        /// <summary>
        /// Clears the items in the collection given a filter.
        /// </summary>
        /// <param name="targetObject">The target object.</param>
        /// <param name="match">The match.</param>
        private void ClearCollection(IDataServiceObject targetObject, Predicate<IDataServiceObject> match)
        {                  
            // The container is copied with ToArray because children may be removed while
            // iterating.
            foreach (IDataServiceObject childObject in targetObject.Container.ToArray())
            {
                if (childObject.GetType() == _childType || childObject.GetType().IsSubclassOf(_childType))
                {
                    if (match == null || match(childObject))
                    {
                        // New, unsaved children are dropped outright. Stored ones are only
                        // flagged, so deletion happens on save.
                        if (childObject.State == ObjectState.New)
                        {
                            targetObject.Container.Remove(childObject);
                        }
                        else
                        {
                            childObject.MarkForDeletion = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Updates the collection item.
        /// </summary>
        /// <param name="targetObject">The target object.</param>
        /// <param name="match">The match.</param>
        /// <param name="item">The item.</param>
        private void UpdateCollectionItem(IDataServiceObject targetObject, Predicate<IDataServiceObject> match, IDataServiceObject item)
        {
            bool toAdd = true;
            foreach (IDataServiceObject childObject in from obj in targetObject.Container where obj.GetType() == _childType || obj.GetType().IsSubclassOf(_childType) select obj)
            {
                if (match != null && match(childObject))
                {
                    // Clearing the flag just set by ClearCollection restores a stored matching
                    // child, so it is kept on save. In that case no new item is added.
                    if (childObject.State == ObjectState.MarkedForDeletion)
                    {
                        childObject.MarkForDeletion = false;
                    }
                    toAdd = false;
                }
            }
            if (toAdd)
            {
                targetObject.Container.Add(item);
            }
        }

        #endregion
    }
}
