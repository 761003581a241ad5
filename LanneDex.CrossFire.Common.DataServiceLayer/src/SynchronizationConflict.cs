/*
 * Persists records of synchronization conflicts as a DataServiceObject mapped to SyncConflict.
 * Every property reads and writes a value in the base object's string-keyed indexer under its own
 * name. Every getter turns a missing (null) entry into a fixed default instead of returning null:
 * Int32.MinValue for ids, an empty string for text, DateTime.MinValue for times and Unknown for
 * the conflict type. ObjectID has no setter in this class, and the enum-typed ConflictType is kept
 * in the indexer as its int value.
 */
namespace LanneDex.CrossFire.Common.DataServiceLayer
{ 
    using System.Data;
    using System;
    using System.Runtime.Serialization;
    
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.ClientInterfaceLayer;

	[PersistentClass( "SyncConflict", false )]
    [DataContract( Namespace = "LanneDex.CrossFire.Common.DataServiceLayer" )]
    [CacheExempt]
    public class SynchronizationConflict : DataServiceObject
    {
        /// <summary>
        /// Primary key column; a getter result of Int32.MinValue means the indexer holds no entry,
        /// so callers should test for that sentinel rather than for zero.
        /// </summary>
        [PersistentProperty("ObjectID", DbType.Int32, false, true, PrimaryKey = true, IsIndex = false )]
        [NoAuditDetail(NoAuditDetailAttributeOptions.AuditRead | NoAuditDetailAttributeOptions.AuditCUD)]
        public virtual Int32 ObjectID
        {
            get
            {
                object id = this[ "ObjectID" ] ;
                if ( id == null )
                {
                    return Int32.MinValue; 
                } else {
                    // Unboxing needs the stored value to be exactly a boxed Int32; a boxed long or
                    // decimal here would throw InvalidCastException.
                    return (Int32) id;
                }
			}
        }

        /// <summary>
        /// Unlike ObjectID this id has a setter; an unset entry also reads as Int32.MinValue.
        /// </summary>
        [PersistentProperty("ConflictObjectID", DbType.Int32, false, false)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.AuditRead | NoAuditDetailAttributeOptions.AuditCUD)]
        public virtual Int32 ConflictObjectID
        {
            get
            {
                object id = this[ "ConflictObjectID" ] ;
                if ( id == null )
                {
                    return Int32.MinValue; 
                } else {
                    return (Int32) id;
                }
			}

			set
			{
				this[ "ConflictObjectID" ] = value;
			}

        }

        /// <summary>
        /// Declared as a string column of length 300; the getter returns an empty string, never
        /// null, so an unset value cannot be told apart from an empty one.
        /// </summary>
        [PersistentProperty("ConflictObjectType", DbType.String, 300, false, IsIndex = false)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.AuditRead | NoAuditDetailAttributeOptions.AuditCUD)]
        public string ConflictObjectType
        {
            get
            {
                object ConflictObjectType = this[ "ConflictObjectType" ] ;
                if ( ConflictObjectType == null )
                {
                    return string.Empty ; 
                } else {
                    return (string) ConflictObjectType ;
                }
			}

			set
			{
				this[ "ConflictObjectType" ] = value;
			}
        }

        /// <summary>
        /// DateTime.MinValue stands for no stored value; a stored value must be a boxed DateTime or
        /// the cast throws.
        /// </summary>
        [PersistentProperty("ConflictDateTime", DbType.DateTime, false, false, IsIndex = false)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.AuditRead | NoAuditDetailAttributeOptions.AuditCUD)]
        public DateTime ConflictDateTime
        {
            get
            {
                object PickedItemDateTime = this[ "ConflictDateTime" ] ;
                if ( PickedItemDateTime == null )
                {
                    return DateTime.MinValue ; 
                } else {
                    return (DateTime) PickedItemDateTime ;
                }
			}

			set
			{
				this[ "ConflictDateTime" ] = value ;
			}
        }

        [PersistentProperty("ConflictFirstDateTime", DbType.DateTime, true, false, IsIndex = false)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.AuditRead | NoAuditDetailAttributeOptions.AuditCUD)]
        public DateTime ConflictFirstDateTime
        {
            get
            {
                object PickedItemDateTime = this["ConflictFirstDateTime"];
                if (PickedItemDateTime == null)
                {
                    return DateTime.MinValue;
                }
                else
                {
                    return (DateTime)PickedItemDateTime;
                }
            }

            set
            {
                this["ConflictFirstDateTime"] = value;
            }
        }

        /// <summary>
        /// Declared with a length of 20; the setter does not check the text against any fixed set
        /// of directions.
        /// </summary>
        [PersistentProperty("CurrentDirection", DbType.String, 20, false, IsIndex = false  )]
        [NoAuditDetail(NoAuditDetailAttributeOptions.AuditRead | NoAuditDetailAttributeOptions.AuditCUD)]
        public string CurrentDirection
        {
            get
            {
                object CurrentDirection = this[ "CurrentDirection" ] ;
                if ( CurrentDirection == null )
                {
                    return string.Empty ; 
                } else {
                    return (string) CurrentDirection ;
                }
			}

			set
			{
				this[ "CurrentDirection" ] = value ;
			}
        }

        /// <summary>
        /// Declared with a length of 2000; the setter does not trim, so longer text is passed
        /// unchanged to the indexer.
        /// </summary>
        [PersistentProperty("ErrorText", DbType.String, 2000, false, IsIndex = false)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.AuditRead | NoAuditDetailAttributeOptions.AuditCUD)]
        public string ErrorText
        {
            get
            {
                object ErrorText = this[ "ErrorText" ] ;
                if ( ErrorText == null )
                {
                    return string.Empty ; 
                } else {
                    return (string) ErrorText ;
                }
			}

			set
			{
				this[ "ErrorText" ] = value ;
			}
        }

        [PersistentProperty("ConflictType", DbType.Int32, false, false)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.AuditRead | NoAuditDetailAttributeOptions.AuditCUD)]
        public virtual SynchronizationConflictType ConflictType
        {
            get
            {
                object id = this[ "ConflictType" ] ;
                if ( id == null )
                {
                    return SynchronizationConflictType.Unknown; 
                } else {
                    // The setter stores the enum as an int and this line unboxes it straight back
                    // to the enum; for example, storing a member whose value is 2 writes a boxed 2
                    // and reads back that same member. A null entry reads as Unknown.
                    return (SynchronizationConflictType) id;
                }
			}

			set
			{
				// Stored as an int rather than the enum so the value matches the DbType.Int32
				// declared in the attribute above.
				this[ "ConflictType" ] = (int) value;
			}

        }

        [PersistentProperty("ConflictObjectName", DbType.String, 150, false, IsIndex = false)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.AuditRead | NoAuditDetailAttributeOptions.AuditCUD)]
        public string ConflictObjectName
        {
            get
            {
                object ConflictObjectName = this[ "ConflictObjectName" ] ;
                if ( ConflictObjectName == null )
                {
                    return string.Empty ; 
                } else {
                    return (string) ConflictObjectName ;
                }
			}

			set
			{
				this[ "ConflictObjectName" ] = value;
			}
        }

        
        /// <summary>
        /// A null entry reads as an empty string, the same as the other text properties.
        /// </summary>
        [PersistentProperty("ConflictScopeName", DbType.String, 150, true, IsIndex = false)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.AuditRead | NoAuditDetailAttributeOptions.AuditCUD)]
        public string ConflictScopeName
        {
            get
            {
                object ConflictScopeName = this["ConflictScopeName"];
                if (ConflictScopeName == null)
                {
                    return string.Empty;
                }
                else
                {
                    return (string)ConflictScopeName;
                }
            }

            set
            {
                this["ConflictScopeName"] = value;
            }
        }
    }
}
