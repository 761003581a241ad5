/*
 * Defines SystemValues, a persistent object mapped to SystemValues that holds one named setting:
 * its value, the TypeCode of that value, an optional integer range, descriptive text, a read-only
 * flag, a validator string and last-modified details. Each property reads and writes the base
 * object's indexer under its own property name. Each getter replaces a missing entry with a
 * default instead of returning null, so Value reads as an empty string and the range reads as the
 * full long span when unset. PermissionsVerbExclusionList is a static helper naming DenyRead as
 * the verb to exclude, and ObjectAuditInfo returns null, so the type yields no audit info.
 */
using System;
using System.Collections;
using System.Data;
using System.Runtime.Serialization;
using LanneDex.CrossFire.Common.Core;


namespace LanneDex.CrossFire.Common.DataServiceLayer
{
    /// <summary>
    /// This Server Side DataObject represents the System Values
    /// Compare the CF VALUES (e.g. MIN_USERNAME_LENGTH) table.
    /// This class will be subject to Permissions.
    /// </summary>
    [PersistentClass( "SystemValues", false )]
    [DataContract( Namespace = "LanneDex.CrossFire.Common.DataServiceLayer" )]
    public class SystemValues : DataServiceObject
    {
        /// <summary>
        /// Has no setter here; an unset id reads as Int32.MinValue, and the stored value must be a
        /// boxed Int32 for the cast to succeed.
        /// </summary>
        [PersistentProperty("ObjectID", DbType.Int32, false, true, PrimaryKey = true, IsIndex = true)]
        public virtual Int32 ObjectID
        {
            get
            {
                object id = this["ObjectID"];
                if (id == null)
                {
                    return Int32.MinValue;
                }
                else
                {
                    return (Int32)id;
                }
            }
        }


		/// <summary>
		/// Declared as an indexed string column of up to 256 characters; an unset name reads as an
		/// empty string.
		/// </summary>
		[PersistentProperty("Name", DbType.String, 256, false, IsIndex = true)]
        public virtual string  Name
        {
            get
            {
                object SystemValueName = this["Name"];
                if (SystemValueName == null)
                {
                    return "";
                }
                else
                {
                    return (string)SystemValueName;
                }
            }

            set
            {
                this["Name"] = value;
            }
        }

        /// <summary>
        /// Declared with DbType.Object, so any boxed type may be stored here; TypeEnum is the
        /// property that records a TypeCode alongside it.
        /// </summary>
        [PersistentProperty("Value", DbType.Object, true, true)]
        public virtual object Value
        {
            get
            {
                object SystemValueValue = this["Value"];
                if (SystemValueValue == null)
                {
                    // An unset value reads as an empty string, not null, whatever TypeEnum says,
                    // so a caller expecting a number gets a string.
                    return "";
                }
                else
                {
                    return SystemValueValue;
                }
            }

            set
            {
                this["Value"] = value;
            }
        }

        /// <summary>
        /// If the SystemValue is of Int type, we need to store the min value so range checking can be done.
        /// </summary>
        [PersistentProperty("ValueMin", DbType.Int64, true, true)]
        public long ValueMin
        {
            get
            {
                object SystemValueMin = this["ValueMin"];
                if (SystemValueMin == null)
                {
                    // With no stored minimum the getter returns long.MinValue, so an unset bound
                    // sets no lower limit; a check of value >= ValueMin passes for any long.
                    return long.MinValue;
                }
                else
                {
                    // The stored value must be a boxed long; a boxed Int32 would throw
                    // InvalidCastException on this unboxing cast.
                    return (long)SystemValueMin;
                }
            }

            set
            {
                this["ValueMin"] = value;
            }
        }

        /// <summary>
        /// If the SystemValue is of Int type, we need to store the max value so range checking can be done.
        /// </summary>
        [PersistentProperty("ValueMax", DbType.Int64, true, true)]
        public long ValueMax
        {
            get
            {
                object SystemValueMax = this["ValueMax"];
                if (SystemValueMax == null)
                {
                    // Mirrors ValueMin: an unset maximum reads as long.MaxValue, so an unset pair
                    // spans every long value.
                    return long.MaxValue;
                }
                else
                {
                    return (long)SystemValueMax;
                }
            }

            set
            {
                this["ValueMax"] = value;
            }
        }


        [PersistentProperty("TypeEnum", DbType.Int32, false, true)]
        public virtual TypeCode TypeEnum
        {
            get
            {
                object SystemValueTypeEnum = this["TypeEnum"];
                if (SystemValueTypeEnum == null)
                {
                    return TypeCode.Object;
                }
                else
                {
                    // Stored as an int and cast back to TypeCode, so TypeCode.Int32 is written as
                    // 9 and reads back as Int32; an unset entry reads as TypeCode.Object.
                    return (TypeCode)SystemValueTypeEnum;
                }
            }

            set
            {
                this["TypeEnum"] = (int)value;
            }
        }


        [PersistentProperty("Description", DbType.String, 500, true, "")]
        public virtual string Description
        {
            get
            {
                object SystemValueDescription = this["Description"];
                if (SystemValueDescription == null)
                {
                    return "";
                }
                else
                {
                    return (string)SystemValueDescription;
                }
            }

            set
            {
                this["Description"] = value;
            }
        }

        [PersistentProperty("Context", DbType.String, 300, true, "")]
        public virtual string Context
		{
            get
            {
                object SystemValueContext = this["Context"];
                if (SystemValueContext == null)
                {
                    return "";
                }
                else
                {
                    return (string)SystemValueContext;
                }
            }

            set
            {
                this["Context"] = value;
            }
		}

        [PersistentProperty("ResourceKey", DbType.String, 300, true, "")]
        public virtual string ResourceKey
        {
            get
            {
                object SystemValueResourceKey = this["ResourceKey"];
                if (SystemValueResourceKey == null)
                {
                    return "";
                }
                else
                {
                    return (string)SystemValueResourceKey;
                }
            }

            set
            {
                this["ResourceKey"] = value;
            }
        }

		/// <summary>
		/// Checks for the occurance of a ReadOnly Permission verb and signals that the read portion of the
		/// permissions system should be released
		/// </summary>
		public static string[] PermissionsVerbExclusionList()
		{
			// A new array is built on each call, so a caller may change it without affecting
			// others; it holds only the full name of DenyRead.
			return new string[] { typeof( DenyRead ).FullName } ;
        }

        [PersistentProperty("ReadOnly", DbType.Boolean, false, true)]
        public virtual bool ReadOnly
        {
            get
            {
                object ReadOnlyValue = this["ReadOnly"];
                if (ReadOnlyValue == null)
                {
                    // An unset flag reads as false; a stored value must be a boxed bool for the
                    // cast below.
                    return false;
                }
                else
                {
                    return (bool)ReadOnlyValue;
                }
            }

            set
            {
                this["ReadOnly"] = value;
            }
        }

        /// <summary>
        /// The attribute declares the stored time with DateTimeKind.Utc; an unset entry reads as
        /// DateTime.MinValue.
        /// </summary>
        [PersistentProperty("LastModifiedDateTime", DbType.DateTime, false, true, DateTimeKind = DateTimeKind.Utc)]
        public virtual DateTime LastModifiedTime
        {
            get
            {
                object LastModifiedTimeValue = this["LastModifiedTime"];
                if (LastModifiedTimeValue == null)
                {
                    return DateTime.MinValue;
                }
                else
                {
                    return (DateTime)LastModifiedTimeValue;
                }
            }

            set
            {
                this["LastModifiedTime"] = value;
            }
        }


        [PersistentProperty("LastModifiedByID", DbType.Int32, false, true)]
        public virtual Int32 LastModifiedByID
        {
            get
            {
                object LastModifiedByIDValue = this["LastModifiedByID"];
                if (LastModifiedByIDValue == null)
                {
                    // Int32.MinValue marks an unset modifier id, matching the ObjectID default.
                    return Int32.MinValue;
                }
                else
                {
                    return (Int32)LastModifiedByIDValue;
                }
            }

            set
            {
                this["LastModifiedByID"] = value;
            }
        }

        /// <summary>
        /// Kept as text of up to 300 characters; this class never runs or checks it, and an unset
        /// entry reads as an empty string.
        /// </summary>
        [PersistentProperty("Validator", DbType.String, 300, true, "")]
        public virtual string Validator
        {
            get
            {
                var validator = this["Validator"];
                if (validator == null)
                {
                    return "";
                }
                else
                {
                    return (string)validator;
                }
            }

            set
            {
                this["Validator"] = value;
            }
        }

        #region Audit

        protected internal override object[] ObjectAuditInfo(string messageType, PropertyChangedEventArgs[] args,
            Hashtable noAuditDetailList, Hashtable auditProperties, bool enableFieldAudit, bool enableNoDetailAudit,
            object reserved)
        {
            // Returns null on every call, so this type supplies no audit info.
            return null;
        }

        #endregion
    }
}
