using System;
using System.Collections;

using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.LogMessageFormats;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.ObjectDefinitions;

#if !SILVERLIGHT && !SYNC_CLIENT &&!SYNC_SERVER
using LanneDex.Shared.LdapImport.Api;
using LanneDex.CrossFire.Common.ReportServiceLayer;
using LanneDex.CrossFire.Common.Extensions;
#endif

namespace LanneDex.CrossFire.Common.Objects
{
#if !SILVERLIGHT    

  /// <summary>
  /// This class is provided to faciliate developers with the creation of audit logs
  /// for objects who implement the IAuditable interface.
  /// </summary>
  /// <example>
  /// The following c# example shows the key messages to support a <see cref="LogType.Access"/> and <see cref="LogType.Edit"/> audit records for
  /// an object that implements the IAuditable interface.
  /// <para/>
  /// <example>
  /// #region IAuditable implementation
  /// 
  /// public object[] GetAuditInfo(string messageType, PropertyChangedEventArgs[] args, Hashtable noAuditDetailList, Hashtable auditProperties, bool enableFieldAudit, bool enableNoDetailAudit, object reserved)
  /// {
  ///     // Initialize the log info object list with the default size
  ///     // which is large enough to hold all possible audit log message items
  ///     object[] logInfo = AuditLogExtensions.CreateLogInfo();
  ///     
  ///     // Since we're logging the action against a single object there are no primary/secondary
  ///     // objects in this case and there's no extra effort to append parent info
  ///     // So we can set the primary object info (it will show up in the Primary columns in the log viewer)
  ///     // which sets the values for the following members in the logInfo object array:
  /// 
  ///     //     AuditLogMessageItems.PrimaryObjectIdentity,
  ///     //     AuditLogMessageItems.PrimaryObjectName,
  ///     //     AuditLogMessageItems.PrimaryObjectType,
  ///     //     AuditLogMessageItems.PrimaryPartitionID,
  ///     //     AuditLogMessageItems.PrimaryPartitionName
  /// 
  ///     AuditLogExtensions.SetPrimaryObjectInfo(logInfo, this, "Name");
  /// 
  ///     // Optionally set any message items that are specific to this object.
  ///     logInfo[(int)AuditLogMessageItems.CustomMessageItem1] = _customMessageTest.ToString();
  ///     
  ///     return logInfo;
  /// }
  /// 
  /// #endregion
  /// 
  /// </example>
  /// </example>
  /// <example>
  /// The following c# example shows the key messages to support a <see cref="LogType.Edit"/> audit records for an object
  /// that is an aggregate of parent object that implements the IAuditable interface.
  /// <para/>
  /// <example>
  /// #region IAuditable implementation
  /// 
  /// public object[] GetAuditInfo(string messageType, PropertyChangedEventArgs[] args, Hashtable noAuditDetailList, Hashtable auditProperties, bool enableFieldAudit, bool enableNoDetailAudit, object reserved)
  /// {
  ///     // Initialize the log info object list with the default size
  ///     // which is large enough to hold all possible audit log message items
  ///     object[] logInfo = AuditLogExtensions.CreateLogInfo();
  /// 
  ///     // Since we're logging the action against an aggregate object, we'll use primary/secondary object info methods
  ///     // That are members of the AuditLogExtensions
  /// 
  ///     AuditLogExtensions.SetPrimaryObjectInfo(logInfo, this, "Name");
  /// 
  ///     // Since we're modifying the aggregate, the primary/secondary ids, names, types, and partition ids will be the same
  ///     // so we can use the secondary set method to fill them in using all the current object values.
  ///     // That said, we can optionally set any message items that are specific to this object.
  /// 
  ///     AuditLogExtensions.SetSecondaryObjectInfo(logInfo, this, "Name");
  /// 
  ///     logInfo[(int)AuditLogMessageItems.CustomMessageItem1] = _customMessageTest.ToString();
  /// 
  ///     return logInfo;
  /// }
  /// 
  /// #endregion
  /// 
  /// </example>
  /// </example>
  /// <example>
  /// The following example shows how to you can make changes to any initialized audit log
  /// and modify the contents.  One of the common use cases for this is when you're appending
  /// secondary object reference information to an existing log.
  /// <para/>
  /// <example>
  /// #region IAuditable implementation
  /// 
  /// public object[] GetAuditInfo(string messageType, PropertyChangedEventArgs[] args, Hashtable noAuditDetailList, Hashtable auditProperties, bool enableFieldAudit, bool enableNoDetailAudit, object reserved)
  /// {
  ///     // Initialize the log info object list with the default size
  ///     // which is large enough to hold all possible audit log message items
  ///     object[] logInfo = AuditLogExtensions.CreateLogInfo();
  /// 
  ///     // Since we're logging the action against an aggregate object, we'll use primary/secondary object info methods
  ///     // That are members of the AuditLogExtensions
  /// 
  ///     AuditLogExtensions.SetPrimaryObjectInfo(logInfo, this, "Name");
  /// 
  ///     // Since we're modifying the aggregate, the primary/secondary ids, names, types, and partition ids will be the same
  ///     // so we can use the secondary set method to fill them in using all the current object values.
  ///     // That said, we can optionally set any message items that are specific to this object.
  /// 
  ///     AuditLogExtensions.SetSecondaryObjectInfo(logInfo, this, "Name");
  ///     logInfo[(int)AuditLogMessageItems.CustomMessageItem1] = _customMessageTest.ToString();
  ///     
  ///     if (_myReferenceToOtherObject != null)
  ///     {
  ///         this.AdjustReferenceInfo(logInfo, _myReferenceToOtherObject.ObjectKey);
  ///     }
  ///     return logInfo;
  /// }
  /// 
  /// #endregion
  /// </example>
  /// </example>
  public static class AuditLogExtensions
    {
    /// <summary>
    /// Slots of the log info of an object's own change, by the names callers give them.
    /// </summary>
    public enum ObjectModificationMessageData
    {
        ClassName = AuditLogMessageItems.PrimaryObjectType
    }

    /// <summary>
    /// Slots of the log info about the object a change depends on.
    /// </summary>
    public enum DependentMessageData
    {
        DataClassName = AuditLogMessageItems.SecondaryObjectType
    }

        /// <summary>
        /// Creates log info object array with a length of 25.
        /// </summary>
        /// <returns> An <see cref="object"/> array with a length of 25, all items set to null.</returns>
        public static object[] CreateLogInfo()
        {
            return new object[25];
        }

        /// <summary>
        /// Returns the value of the current index of the log info object array item cast to the indicated type.
        /// If the value at the indicated index is a string and the requested type is an Enum, a conversion will
        /// be attempted to convert the "non enum expected" string value to the specified Enum value.
        /// </summary>
        /// <param name="logInfo">The object array that is used in the call to create the audit log mesage.</param>
        /// <param name="valueIndex">The <see cref="AuditLogMessageItems"/> enumerable item that referrences the send parameter.</param>
        /// <returns>The value being requested cast to the indicated type.</returns>
        public static TValue GetLogInfoValue<TValue>(object[] logInfo, AuditLogMessageItems valueIndex)
        {
            object value = logInfo[(int)valueIndex];

            if (value != null && typeof(TValue).IsEnum && value is string)
            {
                value = Enum.Parse(typeof(TValue), (string)value);
            }

            return value == null ? default(TValue) : (TValue)value;
        }

        /// <summary>
        /// Sets the value of the current index of the log info list to the value of the send parameter.  
        /// Types are stored as their full name; enums and reference types other than <see cref="System.Guid"/> are stored as strings.
        /// </summary>
        /// <param name="logInfo">The object array that is used in the call to create the audit log mesage.</param>
        /// <param name="valueIndex">The <see cref="AuditLogMessageItems"/> enumerable item that referrences the send parameter.</param>
        /// <param name="value">The value to record at the current log info index.</param>
        public static void SetLogInfoValue<TValue>(object[] logInfo, AuditLogMessageItems valueIndex, TValue value)
        {
            object normalizedValue = value;

            if (value != null)
            {
                if (value.GetType() == typeof(Type))
                {
                    normalizedValue = (value as Type).FullName;
                }
                else if (value.GetType().IsEnum || (value.GetType() != typeof(Guid) && value.GetType().IsValueType == false))
                {
                    normalizedValue = value.ToString();
                }
            }

            logInfo[(int)valueIndex] = normalizedValue;
        }

        /// <summary>
        /// Sets the current <see cref="IDataServiceObject"/> object's primary
        /// object information into the current object's <see cref="ObjectAuditInfo"/> method's logInfo object.
        /// </summary>
        /// <param name="logInfo">The object array that is used in the call to create the audit log mesage.</param>
        /// <param name="dataObject">The object whose information should be recorded.</param>
        /// <param name="nameProperty">The the property name that is considered to be the objects name.</param>
        public static void SetPrimaryObjectInfo(object[] logInfo, IDataServiceObject dataObject, string nameProperty = "Name")
        {
            // Initialize the object with null values.
            SetLogInfoValue(logInfo, AuditLogMessageItems.PrimaryObjectIdentity, Guid.Empty);
            SetLogInfoValue(logInfo, AuditLogMessageItems.PrimaryObjectName, String.Empty);
            SetLogInfoValue(logInfo, AuditLogMessageItems.PrimaryObjectType, String.Empty);
            SetLogInfoValue(logInfo, AuditLogMessageItems.PrimaryPartitionID, 0);
            SetLogInfoValue(logInfo, AuditLogMessageItems.PrimaryPartitionName, String.Empty);
            
            if (dataObject != null)
            {
                SetLogInfoValue(logInfo, AuditLogMessageItems.PrimaryObjectIdentity, (dataObject.ObjectKey).Guid);
                SetLogInfoValue(logInfo, AuditLogMessageItems.PrimaryObjectName, dataObject.Property.Contains(nameProperty) ? dataObject.Property[nameProperty] : String.Empty);
                SetLogInfoValue(logInfo, AuditLogMessageItems.PrimaryObjectType, dataObject.GetType());

                if (dataObject.Property.Contains("PartitionID"))
                {
                    SetLogInfoValue(logInfo, AuditLogMessageItems.PrimaryPartitionID, dataObject.Property["PartitionID"]);
                    SetLogInfoValue(logInfo, AuditLogMessageItems.PrimaryPartitionName, Partition.GetPartitionName((int)dataObject.Property["PartitionID"]));
                }
            }
        }

        /// <summary>
        /// Sets the current <see cref="IDataServiceObject"/> object's secondary
        /// object information into the current object's <see cref="ObjectAuditInfo"/> method's logInfo object.
        /// </summary>
        /// <param name="logInfo">The object array that is used in the call to create the audit log mesage.</param>
        /// <param name="dataObject">The secondary object whose information should be recorded.</param>
        /// <param name="nameProperty">The the property name that is considered to be the secondary objects name.</param>
        public static void SetSecondaryObjectInfo(object[] logInfo, IDataServiceObject dataObject, string nameProperty = "Name")
        {
            // Initialize the object with null values.
            SetLogInfoValue(logInfo, AuditLogMessageItems.SecondaryObjectIdentity, Guid.Empty);
            SetLogInfoValue(logInfo, AuditLogMessageItems.SecondaryObjectName, String.Empty);
            SetLogInfoValue(logInfo, AuditLogMessageItems.SecondaryObjectType, String.Empty);
            SetLogInfoValue(logInfo, AuditLogMessageItems.SecondaryPartitionID, 0);
            SetLogInfoValue(logInfo, AuditLogMessageItems.SecondaryPartitionName, String.Empty);

            if (dataObject != null)
            {
                SetLogInfoValue(logInfo, AuditLogMessageItems.SecondaryObjectIdentity, (dataObject.ObjectKey).Guid);
                SetLogInfoValue(logInfo, AuditLogMessageItems.SecondaryObjectName, dataObject.Property.Contains(nameProperty) ? dataObject.Property[nameProperty] : String.Empty);
                SetLogInfoValue(logInfo, AuditLogMessageItems.SecondaryObjectType, dataObject.GetType());

                if (dataObject.Property.Contains("PartitionID"))
                {
                    SetLogInfoValue(logInfo, AuditLogMessageItems.SecondaryPartitionID, dataObject.Property["PartitionID"]);
                    SetLogInfoValue(logInfo, AuditLogMessageItems.SecondaryPartitionName, Partition.GetPartitionName((int)dataObject.Property["PartitionID"]));
                }
            }
        }

        /// <summary>
        /// Sets the current <see cref="IDataServiceObject"/> object's primary
        /// object information into the current object's <see cref="ObjectAuditInfo"/> method's logInfo object.
        /// </summary>
        /// <param name="logInfo">The object array that is used in the call to create the audit log mesage.</param>
        /// <param name="objectKey">The object whose GUID and type should be recorded.</param>
        /// <param name="nameProperty">The the property name that is considered to be the objects name.</param>
        public static void SetPrimaryObjectInfo(object[] logInfo, ObjectKey objectKey, string nameProperty = "Name")
        {
            IDataServiceObject dataObject = objectKey != null ? ClientServerConnection.Instance.FindObject(objectKey, false) as IDataServiceObject : null;
            SetPrimaryObjectInfo(logInfo, dataObject, nameProperty);
        }

        /// <summary>
        /// Sets the current <see cref="IDataServiceObject"/> object's secondary
        /// object information into the current object's <see cref="ObjectAuditInfo"/> method's logInfo object.
        /// </summary>
        /// <param name="logInfo">The object array that is used in the call to create the audit log mesage.</param>
        /// <param name="objectKey">The secondary object whose object key should be recorded.</param>
        /// <param name="nameProperty">The the property name that is considered to be the secondary objects name.</param>
        public static void SetSecondaryObjectInfo(object[] logInfo, ObjectKey objectKey, string nameProperty = "Name")
        {
            IDataServiceObject dataObject = objectKey != null ? ClientServerConnection.Instance.FindObject(objectKey, false) as IDataServiceObject : null;
            SetSecondaryObjectInfo(logInfo, dataObject, nameProperty);
        }

        /// <summary>
        /// Substitutes look up name if audit log contains changed object</summary>
        /// <param name="dataObject">current object</param>
        /// <param name="messageType">The action and/or detail of the audit mesage</param>
        /// <param name="args">a list of modified fields with their old and new values</param>
        /// <param name="noAuditDetailList">a list of properties that are to be ignored</param>
        /// <param name="auditProperties">a list of properties and the readable values</param>
        /// <param name="enableFieldAudit">indicates the field auditing is required</param>
        /// <param name="enableNoDetailAudit">indicates that has no audit is enabled </param>
        /// <param name="reserved">indicates that this parameter is reserved for future use.</param>
        public static void SubstituteLookupAuditInfo(this DataServiceObject dataObject, string messageType, ref PropertyChangedEventArgs[] args, Hashtable noAuditDetailList, Hashtable auditProperties, bool enableFieldAudit, bool enableNoDetailAudit, object reserved)
        {
            if (enableFieldAudit && messageType.Equals("ObjectChanged") && args != null && auditProperties != null)
            {
                LogMessageFormats.LookupNameWithID.ConvertIdsToNames(dataObject, ref args, enableFieldAudit, auditProperties);
            }
        }

        /// <summary>
        /// Determines whether the current object is an aggregation child</summary>
        /// <param name="dataObject">current object</param>
        /// <returns>true if the current object is an aggregation child false otherwise</returns>
        public static bool IsAggregated(this DataServiceObject dataObject)
        {
            return dataObject != null && dataObject.Aggregate != null ? true : false;
        }

        /// <summary>
        /// Determines whether the current object is an aggregation child and is parent marked for deletion</summary>
        /// <param name="dataObject">current object</param>
        /// <returns>true if the current object is an aggregation child and is parent marked for deletion false otherwise</returns>
        public static bool IsParentDeleted(this DataServiceObject dataObject)
        {
            return IsAggregated(dataObject) && dataObject.Aggregate.MarkForDeletion == true ? true : false; ;
        }

        /// <summary>
        /// Appends parent info to secondary log info, if the current object is an aggregation child
        /// All other parent information are then replaced by parent info.
        /// See <see cref="SetPrimaryObjectInfo(object[],IDataServiceObject,string)"/>
        /// </summary>
        /// <param name="logInfo">The object array that is used in the call to create the audit log mesage.</param>
        /// <param name="dataObject">Current object</param>
        /// <param name="nameProperty">Name of the object name property</param>
        /// <returns>Modified audit information where all the secondary informaton are replaced by primary info</returns>
        public static object[] AppendParentInfo(this DataServiceObject dataObject, object[] logInfo, string nameProperty = "Name")
        {
            if (IsAggregated(dataObject))
            {
                // The current primary info moves to the secondary info and the parent becomes the primary object
                logInfo[(int)AuditLogMessageItems.SecondaryObjectIdentity] =  logInfo[(int)AuditLogMessageItems.PrimaryObjectIdentity];
                logInfo[(int)AuditLogMessageItems.SecondaryObjectName] =logInfo[(int)AuditLogMessageItems.PrimaryObjectName];
                logInfo[(int)AuditLogMessageItems.SecondaryObjectType] = logInfo[(int)AuditLogMessageItems.PrimaryObjectType];
                logInfo[(int)AuditLogMessageItems.SecondaryPartitionID] = logInfo[(int)AuditLogMessageItems.PrimaryPartitionID];
                logInfo[(int)AuditLogMessageItems.SecondaryPartitionName] = logInfo[(int)AuditLogMessageItems.PrimaryPartitionName];
                SetPrimaryObjectInfo(logInfo, dataObject.Aggregate, nameProperty);
            }
            return logInfo;
        }

        /// <summary>
        /// Appends parent and target object info to log info
        /// Log type, log entry type are adjusted according to relation edit operation
        /// </summary>
        /// <param name="logInfo">The object array that is used in the call to create the audit log mesage.</param>
        /// <param name="dataObject">Current object</param>
        /// <param name="targetObject">target reference object</param>
        /// <param name="parentNameProperty">Name of the parent, current object name property</param>
        /// <param name="targetNameProperty">Name of the target object name property</param>
        /// <returns>Modified audit information</returns>
        public static object[] AdjustReferenceInfo(this DataServiceObject dataObject, object[] logInfo, ObjectKey targetObject, string parentNameProperty = "Name", string targetNameProperty = "Name")
        {
            ObjectEditOperation operation = GetLogInfoValue<ObjectEditOperation>(logInfo, AuditLogMessageItems.EditOperation);

            if (operation == ObjectEditOperation.ReferenceAdded)
            {
                SetLogInfoValue(logInfo, AuditLogMessageItems.EditOperation, ObjectEditOperation.ReferenceAdded);
            }
            else if (operation == ObjectEditOperation.ObjectDeleted)
            {
                SetLogInfoValue(logInfo, AuditLogMessageItems.EditOperation, ObjectEditOperation.ReferenceRemoved);
            }
            // "1000100" - "Object Applied"
            logInfo[(int)AuditLogMessageItems.FormatterID] = JournalFormatObjects.FormatId(GetLogInfoValue<String>(logInfo, AuditLogMessageItems.EditOperation), 1000100);
            // While appending, if value exist then we must overwrite with latest 
            dataObject.AppendParentInfo(logInfo, parentNameProperty);
            SetSecondaryObjectInfo(logInfo, targetObject, targetNameProperty);
            return logInfo;
        }
    }
#endif
}
