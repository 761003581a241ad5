/*
 * Represents one persisted link between an application server and an operator, with the two IDs
 * together forming the composite primary key. When a new pair is validated, one of the IDs is
 * filled in from the owning aggregate, and validation fails if there is no aggregate. Auditing
 * starts from the base class's message array and then overwrites fixed slots with operator and
 * application-server details. CopyTo moves the two IDs into another instance.
 */
using System;
using System.Data;
using System.Runtime.Serialization;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace TORLEVO.Enterprise.Common.Services
{
    [CLSCompliant(false)]
    [PersistentClass("AppServerOperatorPair", false)]
    [DataContract(Namespace = "TORLEVO.Enterprise.Common.Services")]
    public class AppServerOperatorPair : DataServiceObject
    {
        public AppServerOperatorPair() : base ()
        {
        }

        [PersistentProperty("AppServerID", DbType.Int32, PrimaryKey = true, IsIndex = true)]
        public virtual int AppServerID
        {
            get
            {
                // The indexer yields null while the field is unset, so the getter returns
                // int.MinValue as a sentinel instead of failing on the unboxing cast.
                var value = this["AppServerID"];
                if (value == null)
                {
                    return int.MinValue;
                }

                // This cast assumes the stored value is a boxed int.
                return (int)value;
            }

            set { this["AppServerID"] = value; }
        }


        [PersistentProperty("OperatorID", DbType.Int32, PrimaryKey = true, IsIndex = true)]

        public virtual int OperatorID
        {
            get
            {
                // Same unset handling as AppServerID: a missing value reads as int.MinValue.
                var value = this["OperatorID"];
                if (value == null)
                {
                    return int.MinValue;
                }

                return (int)value;
            }

            set { this["OperatorID"] = value; }
        }

        protected internal override void Validate()
        {
            // Only new objects get their key filled in; objects already loaded or saved pass
            // through unchanged.
            if (this.State == ObjectState.New)
            {
                if (this.Aggregate != null)
                {
                    // Only the ID matching the aggregate's type is taken from it, and the other ID
                    // keeps whatever was assigned before. An aggregate of any other type sets
                    // neither ID.
                    if (this.Aggregate is CoreApplicationServer)
                    {
                        this.AppServerID = (this.Aggregate as CoreApplicationServer).ObjectID;
                    }
                    else if (this.Aggregate is CoreOperator)
                    {
                        this.OperatorID = (this.Aggregate as CoreOperator).ObjectID;
                    }
                }
                else
                {
                    // A new pair with no aggregate cannot get its key, so validation fails here.
                    throw new DataServiceException();
                }
            }
        }

        protected internal override object[] ObjectAuditInfo(string messageType, PropertyChangedEventArgs[] args, System.Collections.Hashtable noAuditDetailList, System.Collections.Hashtable auditProperties, bool enableFieldAudit, bool enableNoDetailAudit, object reserved)
        {
            // Don't Audit AppServerOperatorPair deleted by AppServer generation process
            if ((this.Aggregate != null) &&
                (this.Aggregate.MarkForDeletion == true))
            {
                return null;
            }
            else
            {
                // Let the base class handle most audit messaging
                object[] auditMessageBytes = base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties, enableFieldAudit, enableNoDetailAudit, false);

                // If the base class produced no message there is nothing to enrich.
                if (auditMessageBytes == null)
                {
                    return null;
                }
                else
                {
                    try
                    {
                        // Get the Application Server and Operator information for this pair
                        string appServerName = string.Empty;
                        ObjectKey appServerKey = null;
                        int appServerPartitionID = 0;
                        CoreApplicationServer AppServer = null;

                        // If this lookup fails, the base message is returned as it is, because no
                        // slot has been overwritten yet.
                        try
                        {
                            // An unset AppServerID reads as int.MinValue, so it fails this test
                            // and no lookup is attempted.
                            if (this.AppServerID > 0)
                            {
                                AppServer = ClientServerConnection.Instance.FindObject(typeof(CoreApplicationServer), this.AppServerID, false) as CoreApplicationServer;

                                if (AppServer != null)
                                {
                                    appServerName = AppServer.Name;
                                    appServerKey = AppServer.ObjectKey;
                                    // A partition ID is recorded only when the server exposes that
                                    // property. Otherwise it stays 0, and the slot write further
                                    // down is skipped.
                                    if (AppServer.Property.Contains("PartitionID"))
                                    {
                                        appServerPartitionID = (int)AppServer.Property["PartitionID"];
                                    }
                                }
                            }
                        }
                        catch (DataServiceException)
                        {
                            return auditMessageBytes;
                        }

                        string operatorName = string.Empty;
                        ObjectKey operatorKey = null;

                        // Operator details come from the aggregate's Name property and key, not
                        // from an OperatorID lookup.
                        if (this.Aggregate != null)
                        {
                            operatorName = (string)this.Aggregate.Property["Name"];
                            operatorKey = this.Aggregate.ObjectKey;
                        }

                        // Updates use the "changed" transaction type by default. For example, a
                        // messageType equal to "ObjectDeleted" switches it to
                        // AppServerOperatorGroupAssignment and sets slot 5 to 110.
                        string transType = ObjectEditOperation.AppServerOperatorGroupAssignmentChanged.ToString();
                        auditMessageBytes[5] = 120; // Operation Type

                        if (messageType.Equals(ObjectEditOperation.ObjectCreated.ToString()))
                        {
                            transType = ObjectEditOperation.AppServerOperatorGroupAssignment.ToString();
                            auditMessageBytes[5] = 110; // Operation Type
                        }

                        if (messageType.Equals(ObjectEditOperation.ObjectDeleted.ToString()))
                        {
                            transType = ObjectEditOperation.AppServerOperatorGroupAssignment.ToString();
                            auditMessageBytes[5] = 110; // Operation Type
                        }

                        auditMessageBytes[24] = transType;         // Transaction Type
                        auditMessageBytes[13] = operatorName;      // Subject Name
                        // Without an aggregate key, the subject type, guid and partition slots
                        // keep the values from the base message.
                        if (operatorKey != null)
                        {
                            auditMessageBytes[11] = operatorKey.ClassType.FullName; // Subject Type
                            auditMessageBytes[12] = operatorKey.Guid;               // Subject Guid 

                            // The partition is copied only when the key's tag carries it, and its
                            // value is cast to int.
                            if (operatorKey.Tag.ContainsKey("PartitionID"))
                            {
                                auditMessageBytes[19] = (int)operatorKey.Tag["PartitionID"]; // Subject Partition Id 
                            }
                        }

                        auditMessageBytes[16] = appServerName;      // Secondary ObjectName
                        if (appServerKey != null)
                        {
                            auditMessageBytes[14] = appServerKey.ClassType.FullName;   // Secondary Type
                            auditMessageBytes[15] = appServerKey.Guid;                 // Secondary Guid 
                        }

                        // A partition of 0 means none was found, so the base message's value is
                        // kept.
                        if (appServerPartitionID > 0)
                        {
                            auditMessageBytes[20] = appServerPartitionID;    // Secondary PartitionId                            
                        }
                    }
                    catch (DataServiceException)
                    {
                        // The array may already be partly overwritten at this point, so a fresh
                        // base message is built instead of returning it.
                        return base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties, enableFieldAudit, enableNoDetailAudit, reserved);
                    }
                    catch (InvalidOperationException)
                    {
                        return null; // object might already have been deleted
                    }
                    catch (ArgumentException)
                    {
                        return null; // object might already have been deleted
                    }
                }

                // The same array that came from the base class is returned, with the slots above
                // replaced.
                return auditMessageBytes;
            }
        }

        /// <summary>
        /// Populate all fields into a blank object.
        /// </summary>
        /// <param name="newObject">The brand new DSO.</param>
        /// <remarks>newObject usually is the result of a Load() from the db.</remarks>
        public override void CopyTo(IDataServiceObject newObject)
        {
            // A target of any other type is ignored without error. Because the values are read
            // through the getters, unset IDs are copied as int.MinValue and stored as real values
            // on the target.
            var result = newObject as AppServerOperatorPair;
            if (result != null)
            {
                result.OperatorID = this.OperatorID;
                result.AppServerID = this.AppServerID;
            }
        }
    }
}
