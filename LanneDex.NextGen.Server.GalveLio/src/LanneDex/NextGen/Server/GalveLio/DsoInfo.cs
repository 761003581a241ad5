/*
 * Carries a data service object's Guid and ObjectKey. Equality and hashing use only the Guid, so
 * Distinct in DsoInfoCache.GetAll collapses the two dictionary entries of one object into one.
 */
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using System;

namespace LanneDex.NextGen.Server.GalveLio
{
    public class DsoInfo
    {
        public DsoInfo()
        {
        }

        public DsoInfo(DataServiceObject dso)
        {
            // A null object leaves GUID as Guid.Empty and ObjectKey null.
            if (dso == null)
            {
                return;
            }

            GUID = Util.GetGuid(dso);
            ObjectKey = dso.ObjectKey;
        }

        public Guid GUID { get; set; }

        public ObjectKey ObjectKey { get; set; }

        public override bool Equals(object obj)
        {
            if (!(obj is DsoInfo info))
            {
                return false;
            }

            return GUID == info.GUID;
        }

        public override int GetHashCode()
        {
            return GUID.GetHashCode();
        }
    }
}
