/*
 * Maps a JournalObjectData record, keyed on both JournalGUID and ObjectID, to properties that read
 * and write through the base class's string indexer. Each getter returns a fixed default when the
 * stored value is null rather than casting null, so reading an unset column does not throw.
 */
using LanneDex.CrossFire.Common.DataServiceLayer;
using System;
using System.Data;
using System.Runtime.Serialization;

namespace TORLEVO.Enterprise.Common.Journal
{
    [PersistentClass("JournalObjectData", false), DataContract(Namespace = "TORLEVO.Enterprise.Common.Journal")]
    public class JournalObjectData : DataServiceObject
    {
        [PersistentProperty("JournalGUID", DbType.Guid, PrimaryKey = true, IsIndex = false)]
        public virtual Guid JournalGUID
        {
            get
            {
                object o = this["JournalGUID"];

                // A null entry returns a constant Guid instead of failing on the unboxing cast.
                if (o == null)
                    return new Guid("00000000000000000000000000000000");
                else
                    return (Guid)o;
            }
            set
            {
                this["JournalGUID"] = value;
            }
        }

        [PersistentProperty("ObjectID", DbType.Int32, PrimaryKey = true, IsIndex = true)]
        public virtual int ObjectID
        {
            get
            {
                object o = this["ObjectID"];

                // ObjectID has no setter here, so it is only read through the indexer;
                // int.MinValue stands for a missing value.
                if (o == null)
                    return int.MinValue;
                else
                    return (int)o;
            }
        }

        /// <summary>
        /// Stored as a 32-bit column but exposed as long; the getter converts the stored value to
        /// long, so it may come back as an int or a long.
        /// </summary>
        [PersistentProperty("ObjectNumber", DbType.Int32, PrimaryKey = false, IsIndex = false)]
        public virtual long ObjectNumber
        {
            get
            {
                object o = this["ObjectNumber"];

                // long.MinValue marks a missing value, in the same way ObjectID uses int.MinValue.
                if (o == null)
                    return long.MinValue;
                else
                    return Convert.ToInt64(o);
            }
            set
            {
                this["ObjectNumber"] = value;
            }
        }

    }

}
