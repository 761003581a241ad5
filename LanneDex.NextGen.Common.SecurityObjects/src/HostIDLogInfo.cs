/*
 * Holds a host's identifier, UUID and CPU strings as a serializable record and compares two such
 * records field by field.
 */
using System;

namespace LanneDex.NextGen.Common.SecurityObjects
{
    [Serializable]
    public class HostIDLogInfo
    {
        public string UUID
        {
            get;
            set;
        }

        public string CPU
        {
            get;
            set;
        }

        public string HOSTID
        {
            get;
            set;
        }

        public HostIDLogInfo(string hostid, string uuid, string cpu)
        {
            this.HOSTID = hostid;
            this.UUID = uuid;
            this.CPU = cpu;
        }

        /// <summary>
        /// Each of the three values must match by ordinal, case-sensitive string equality, so
        /// values that differ only in letter case count as different; obj and this instance's three
        /// values must be non-null.
        /// </summary>
        public bool AreTheseTheSame(HostIDLogInfo obj)
        {
            return this.UUID.Equals(obj.UUID) && this.CPU.Equals(obj.CPU) && this.HOSTID.Equals(obj.HOSTID);
        }
    }
}
