using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer.Import;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.LogMessageFormats;
using System.Linq;
using TORLEVO.Enterprise.Common.Services;

using LanneDex.CrossFire.Common.Objects.Properties;

namespace LanneDex.CrossFire.Common.Objects
{
    [CLSCompliant(false)]
    [LookUpID("PermissionTargetType", "PersistentObjectType", false, IsImportable = false, IsExportable = false)]
    [LookUpID("ExceptionTargetType", "IsGroupOrExceptionObjectType", false, IsImportable = false, IsExportable = false)]
    [LookUpID("ExceptionObjectKey", "ExceptionObjectID", "IsGroupOrExceptionObjectType", "ObjectID", "Name", false, null)]
    [ObjectKeyTagProperties("ParentPrivilegeObjectID")]
    [PredefinedIdImportHelper()]
    [Guid("b7862442-b8e6-483d-84ce-5dda2a1b42a1")]
    [PersistentClass("PermissionSpecifier", false)]
    [ClassDescription(typeof(PermissionSpecifier), "PermissionSpecifierDescription")] 
    [DataContract(Namespace = "LanneDex.CrossFire.Common.Objects")]
    public partial class PermissionSpecifier : DataServiceObject, IPermissionSpecifier
    {
        /// <summary>
        /// Grant bits: 1 means explicit no access, 2 read-only and 4 edit; higher bits belong to
        /// custom verbs.
        /// </summary>
        public const int NO_ACCESS_GRANT_VALUE = 1;
        public const int READ_ONLY_GRANT_VALUE = 2;
        public const int EDIT_GRANT_VALUE = 4;

        /// <summary>
        /// Verb names are stored as one string, each followed by this delimiter, for example
        /// "Open,Close,".
        /// </summary>
        private const string _delimStr = ",";

        /// <summary>
        /// Gets a value indicating whether this permission specifier specifies permissions for an exception object.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is exception object; otherwise, <c>false</c>.
        /// </value>
        /// <remarks>
        /// An exception object is defined as an object that share the same management structure (i.e. privilege system but are
        /// different from the existing system such as a collection of privileges (called a user group) that contain privileges or
        /// additional permission verbs define for an object in the privilege system.
        /// The tree structure is derived from device/door relationships.
        /// </remarks>
        public bool IsExceptionObject
        {
            get
            {
                // int.MinValue is what the ExceptionObjectID getter returns when no value is
                // stored, so it marks a type-wide permission.
                return ExceptionObjectID != int.MinValue;
            }
        }

        /// <summary>
        /// Gets or sets the set of verb names.
        /// </summary>
        /// <value>
        /// The set of verb names.
        /// </value>
        public IList<string> VerbNames
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                string namesString = VerbNameList;

                char[] separators = _delimStr.ToCharArray();
                string[] verbNameArray = null;
                // The stored list ends with a trailing delimiter, so Split yields an empty last
                // entry that the loop below drops.
                verbNameArray = namesString.Split(separators);

                List<string> verbs = new List<string>();
                foreach (string s in verbNameArray)
                {
                    if (s.Length > 0)
                        verbs.Add(s);
                }
                return verbs;
            }


            [System.Diagnostics.DebuggerStepThrough]
            set
            {
                string verbList = null;
                foreach (string s in value)
                {
                    // Starts from null; concatenation treats null as empty, so an empty input
                    // leaves VerbNameList null, which the getter reads back as "".
                    verbList += s + _delimStr;
                }
                VerbNameList = verbList;
            }
        }


        /// <summary>
        /// Gets or sets the persistent object type.
        /// </summary>
        /// <value>
        /// The is group or exception object type.
        /// </value>
        [PropertyCacheEnabled("PersistentObjectType")]
        [ToolTipText(typeof(PermissionSpecifier), "IsGroupOrExceptionObjectTypeToolTipText")]
        [Configurable(ConfigurableParams.WizardExtendedAttribute)]
        public virtual string IsGroupOrExceptionObjectType
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return PersistentObjectType; }
            [System.Diagnostics.DebuggerStepThrough]
            set { PersistentObjectType = value; }
        }

        /// <summary>
        /// Exposes the 64-bit grant bitmask as a boolean list for savvy consumers.
        /// </summary>
        /// <value>
        /// The grant list.
        /// </value> 
        public IList<bool> GrantList
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // Bit i of Grant maps to index i, so index 1 is read-only and index 2 is edit.
                int grantSize = 64;
                List<bool> grantList = new List<bool>(grantSize);
                for (int i = 0; i < grantSize; i++)
                {
                    grantList.Add((Grant & (1L << i)) == (1L << i));
                }
                return grantList;
            }
            
            [System.Diagnostics.DebuggerStepThrough]
            set
            {
                long grant = 0;
                // Entries past index 63 would shift by i mod 64 and wrap onto low bits, so callers
                // should pass at most 64 flags.
                for (int i = 0; i < value.Count; i++)
                {
                    if (value[i])
                    {
                        grant = grant | (1L << i);
                    }
                }
                Grant = grant;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is read only.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is read only; otherwise, <c>false</c>.
        /// </value>
        public bool IsReadOnly
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return ((Grant & READ_ONLY_GRANT_VALUE) == READ_ONLY_GRANT_VALUE); }
        }

        /// <summary>
        /// Sets the read only.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough]
        public void SetReadOnly()
        {
            Grant = Grant | READ_ONLY_GRANT_VALUE;
        }

        /// <summary>
        /// Ensures the grant for this permission specifier is at least read only.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough]
        public void SetAtLeastReadOnly()
        {
            if (IsNoAccess)
            {
                // Replaces the whole mask, dropping the no-access bit and every custom verb bit,
                // so for example 5 becomes 2.
                Grant = 2;
            }

            // Edit already implies read access, so read-only is added only when edit is absent.
            if (!IsEdit)
            {
                SetReadOnly();
            }
        }

        /// <summary>
        /// Clears the read only.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough]
        public void ClearReadOnly()
        {
            if (IsReadOnly)
            {
                // Guarded by the check above, so the XOR only ever clears the bit and never sets
                // it.
                Grant = Grant ^ READ_ONLY_GRANT_VALUE;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the no access bit is set.
        /// </summary>
        public bool IsNoAccess
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return ((Grant & NO_ACCESS_GRANT_VALUE) == NO_ACCESS_GRANT_VALUE); }
        }

        /// <summary>
        /// Determines whether this permission specifier grants no access, either explicitly or because neither read only nor edit is set.
        /// </summary>
        public bool HasNoAccess()
        {
            bool noAccess = false;
            if (IsNoAccess)
            {
                noAccess = true;
            }
            else if (!IsReadOnly && !IsEdit)
            {
                // A mask of 0, or one holding only custom verb bits, counts as no access.
                noAccess = true;
            }
            return noAccess;
        }

        /// <summary>
        /// Sets the no access.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough]
        public void SetNoAccess()
        {
            // Overwrites the entire mask, so read-only, edit and all custom verb bits are lost.
            Grant = NO_ACCESS_GRANT_VALUE;
        }

        /// <summary>
        /// Clears the no access.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough]
        public void ClearNoAccess()
        {
            if (IsNoAccess)
            {
                Grant = Grant ^ NO_ACCESS_GRANT_VALUE;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the edit bit is set.
        /// </summary>
        public bool IsEdit
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return ((Grant & EDIT_GRANT_VALUE) == EDIT_GRANT_VALUE); }
        }

        /// <summary>
        /// Sets the edit.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough]
        public void SetEdit()
        {
            Grant = Grant | EDIT_GRANT_VALUE;
        }

        /// <summary>
        /// Clears the edit.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough]
        public void ClearEdit()
        {
            if (IsEdit)
            {
                Grant = Grant ^ EDIT_GRANT_VALUE;
            }
        }

        /// <summary>
        /// Gets a text describing the access granted by this permission specifier.
        /// </summary>
        [Configurable(ConfigurableParams.WizardPartTwoBasic)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.SuppressInJournal | NoAuditDetailAttributeOptions.SuppressInNotification)]
        [UserSelectable()]
        [ToolTipText(typeof(PermissionSpecifier), "PermissionAccessTypeToolTipText")]
        [PropertyCacheEnabled("Grant")]
        public virtual string PermissionAccessType
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                string permission = string.Empty;
                if ((Grant & NO_ACCESS_GRANT_VALUE) == NO_ACCESS_GRANT_VALUE) permission = permission + " " + LanneDex.CrossFire.Common.Objects.Properties.Resources.NoAccess;
                if ((Grant & READ_ONLY_GRANT_VALUE) == READ_ONLY_GRANT_VALUE) permission = permission + " " + LanneDex.CrossFire.Common.Objects.Properties.Resources.ReadOnly;
                // Any value above 3 counts as custom, so plain edit (4) is also shown as a custom
                // permission.
                if (Grant > 3) permission = permission + " " + LanneDex.CrossFire.Common.Objects.Properties.Resources.CustomPermission;
                return permission;
            }
        }

        /// <summary>
        /// Fixups the exception object GUID.
        /// </summary>
        public void FixupExceptionObjectGuid()
        {
            try
            {
                if (ExceptionObjectGuid == Guid.Empty)
                {
                    // An unknown type or a missing object throws; the catch below turns that into
                    // a silent no-op.
                    Type permissionObjectType = Core.TypeManager.Instance[PersistentObjectType];
                    DataServiceObject dso = DataUtilities.Downcast<DataServiceObject>(ClientServerConnection.Instance.FindObject(permissionObjectType, ExceptionObjectID));
                    ExceptionObjectGuid = (Guid)dso.Property["GUID"];
                    // Saves straight away so the looked-up GUID is kept even when the caller never
                    // persists this object.
                    ClientServerConnection.Instance.PersistObject(this);
                }
            }
            catch (SystemException)
            {
                // Either the persistent object type is unknown or the object cannot be found on the server.  In either case
                // this permission specifier is useless so we simply return and let the caller handle that situation.
            }
        }

        public override string ToString()
        {
            return FullyQualifiedClassName;
        }

        protected override void Validate()
        {
            // Everything below needs the owning privilege's key; without it Validate leaves the
            // object unchanged.
            if (Aggregate != null && Aggregate.ObjectKey != null && Aggregate.ObjectKey.Values.Length > 0)
            {
                // The first key value is taken as the parent privilege's ObjectID.
                ParentPrivilegeObjectID = (int)(Aggregate.ObjectKey).Values[0];

                // An exception entry that points at its own parent privilege is raised from no
                // access to read-only.
                if (IsExceptionObject && ExceptionObjectID != int.MinValue && ExceptionObjectID == ParentPrivilegeObjectID &&
                    FullyQualifiedClassName.Equals(typeof(LanneDex.CrossFire.Common.Objects.Privilege).FullName) && IsNoAccess)
                {
                    // Performing task specific privilege to any partition should not change the no access to read only for the same specific object in the partition.
                    ClearNoAccess();
                    SetReadOnly();
                }

                if (!IsExceptionObject && (FullyQualifiedClassName.Contains("SystemVariablesObjectClientComponent") ||
                    FullyQualifiedClassName.Contains("AuditLogClientComponent") ||
                    FullyQualifiedClassName.Contains("JournalLogClientComponent")))
                {
                    // Check the Permission belonging to Global Partition. Change the No-Access to ReadOnly for the System Variable Record.
                     int privPartitionId = (Aggregate as Privilege).PartitionID;
                    bool privBelongsToGlobalPartition = false;

                    // The default partition always counts as global; other global partitions count
                    // only in an authorized multi-server setup.
                    if(privPartitionId == ApplicationServerClient.Instance.ApplicationServer.DefaultPartitionId)
                        privBelongsToGlobalPartition = true;
                    else if(ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized && CoreAppServerPartitions.GlobalPartitions.Contains(privPartitionId))
                        privBelongsToGlobalPartition = true;

                    if (privBelongsToGlobalPartition && IsNoAccess)
                    {
                        // Performing task specific privilege to any partition should not change the no access to read only for the same specific object in the partition.
                        ClearNoAccess();
                        SetReadOnly();
                    }
                }

                if (!IsExceptionObject && FullyQualifiedClassName.Contains("PartitionClientComponent"))
                {
                    // Partition component permissions are never saved as no access.
                    SetAtLeastReadOnly();
                }

                if (IsExceptionObject && ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized && 
                    Core.TypeManager.Instance[PersistentObjectType] != null && Shared.DataUtilities.IsPartitioned(Core.TypeManager.Instance[PersistentObjectType]))
                {
                    try
                    {
                        // Any link validation failure falls back to an existence check, which may
                        // mark this specifier for deletion.
                        AppServerReferenceValidationHelper.Instance.ValidateLinkObjectKeys(new ObjectKey[] { new ObjectKey(PersistentObjectType, ExceptionObjectID), Aggregate.ObjectKey }, this);
                    }
                    catch (Exception)
                    {
                        // May set MarkForDeletion when the exception object is no longer found.
                        CheckObjectExistence();
                    }

                    //remove new verb from standard permission
                    ClearNewVerb();
                }
                else
                {
                    if (IsExceptionObject)
                    {
                        CheckObjectExistence();
                        ClearNewVerb();
                    }
                }
            }
        }

        public override void CopyTo(IDataServiceObject newObject)
        {
            IPermissionSpecifier tempPS = newObject as IPermissionSpecifier;
            if (tempPS != null)
            {
                tempPS.ExceptionObjectID = ExceptionObjectID;
                tempPS.FullyQualifiedClassName = FullyQualifiedClassName;
                tempPS.Grant = Grant;
                tempPS.PersistentObjectType = PersistentObjectType;
                tempPS.VerbNameList = VerbNameList;
                tempPS.ExceptionObjectGuid = ExceptionObjectGuid;
                tempPS.IsExceptionGroup = IsExceptionGroup;
            }
        }

        protected override object[] ObjectAuditInfo(string messageType, LanneDex.CrossFire.Common.Core.PropertyChangedEventArgs[] args, Hashtable noAuditDetailList, Hashtable auditProperties, bool enableFieldAudit, bool enableNoDetailAudit, object reserved)
        {
            object[] arr = base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties, enableFieldAudit, enableNoDetailAudit, false);
            if (arr == null) return null;

            try
            {
                if (Aggregate == null)
                    return arr;

                string name = (string)Aggregate.Property["Name"];
                // The base record's tag fields in slots 11–13 move to 14–16 so the slots can
                // describe the owning privilege instead.
                arr[14] = arr[11]; //shift the tag info
                arr[15] = arr[12];
                arr[16] = arr[13];
                // Slot 19 is overwritten below with the aggregate's partition, so its old value is
                // kept in slot 20.
                arr[20] = arr[19]; //shift the partition info
                
                if (Aggregate.ObjectKey != null)
                {
                    //overide original tag info
                    arr[11] = Aggregate.ObjectKey.ClassType.FullName;
                    arr[12] = Aggregate.ObjectKey.Guid;
                }

                arr[13] = name; //tag name

                //add aggregate partition ID
                if (Aggregate.Property.Contains("PartitionID"))
                    arr[19] = (int)Aggregate.Property["PartitionID"];

                // Replaces the message format ID so the entry is journaled with a
                // permission-specific format.
                arr[5] = JournalFormatObjects.FormatId(messageType, 1000101);

                // Return the 0GUID for these otherwise we create a compound GUID and break other functions (Privilege report lookup)
                // NOTE zGUIDs must be kept unique from all other objects.
                arr[9] = Guid.Empty;
            }
            catch (DataServiceException)
            {
                // Falls back to the unmodified base record, this time passing the caller's
                // reserved value.
                return base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties, enableFieldAudit, enableNoDetailAudit, reserved);
            }

            catch (System.Xml.XmlException)
            {
                return null;
            }
            catch (InvalidOperationException)
            {
                return null;
            }
            catch (ArgumentException)
            {
                return null;
            }
            catch (NullReferenceException)
            {
                return null;
            }

            return arr;
        }

        public override int PerformCustomDelete()
        {
            if (Aggregate != null && Aggregate.DeleteHandlesContainer)
            {
                // Tells the collection that the owning aggregate handles the delete, because it
                // manages its container.
                return 1; // OBJECT_COLLECTION_HANDLE_DELETE
            }
            else
            {
                return -1; // OBJECT_COLLECTION_DELETE
            }
        }
        public override bool DeleteHandlesContainer
        {
            get
            {
                return Aggregate != null && Aggregate.DeleteHandlesContainer;
            }
        }

        /// <summary>
        /// Clears the verb.
        /// </summary>
        private void ClearNewVerb()
        {
            int verbBitCount = 0;
            int grantVal = 0;
            foreach (string verb in VerbNames)
            {
                //create the grant matrix
                CanDoString fpCanDo = new CanDoString(verb);

                if (verb.Contains("NewExecutor"))
                {
                    // A verb's bit index is its position in VerbNames, so the third verb maps to
                    // value 4.
                    grantVal = Convert.ToInt32(Math.Pow(2, verbBitCount));
                    // Only the first verb whose name contains "NewExecutor" is considered; its bit
                    // is cleared only if it is set.
                    if ((grantVal & Grant) != grantVal) break;
                    Grant = Grant ^ grantVal;
                    break;
                }
                verbBitCount += 1;
            }
        }

        /// <summary>
        /// Checks the object existence.
        /// </summary>
        private void CheckObjectExistence()
        {
            try
            {
                const string criteria = "ObjectID = ?";
                // Exception groups are looked up as Group objects, whatever PersistentObjectType
                // says.
                Type objectType = IsExceptionGroup ? Core.TypeManager.Instance["LanneDex.CrossFire.Common.Objects.Group"] : Core.TypeManager.Instance[PersistentObjectType];  //Exception Group does exist
                DataServiceCollection collection = ClientServerConnection.Instance.FindCollection(objectType, criteria, new object[] { ExceptionObjectID }, null, CollectionOptions.RetrieveValidationGuids | CollectionOptions.RetrieveExistenceOnly) as DataServiceCollection;
                // Only an empty result marks for deletion; a null collection fails at Dispose and
                // is marked by the catch instead.
                if ((collection != null) && (collection.Count == 0))
                {
                    //if object is not found set it to be deleted
                    MarkForDeletion = true;
                }
                collection.Dispose();
            }
            catch
            {
                // Any failure of the lookup, including a null collection, is treated as the object
                // being gone.
                MarkForDeletion = true;
            }

        }
    }
}
