/*
 * Compares System.Version values by Major and Minor only, ignoring Build and Revision, so 2.3.1
 * and 2.3.9 count as equal and hash alike.
 */
using System;
using System.Collections.Generic;

namespace TORLEVO.Enterprise.Common.Services
{
    public class MajorMinorVersionComparer : IEqualityComparer<Version>
    {
        private static MajorMinorVersionComparer _instance;

        public static MajorMinorVersionComparer Instance
        {
            get
            {
                if (null == MajorMinorVersionComparer._instance)
                {
                    MajorMinorVersionComparer._instance = new MajorMinorVersionComparer();
                }
                return _instance;
            }
        }

        public bool Equals(Version x, Version y)
        {
            // Two nulls are equal, while exactly one null is unequal.
            if (null == x && null == y)
            {
                return true;
            }
            if (null == x || null == y)
            {
                return false;
            }
            if (x.Major == y.Major && x.Minor == y.Minor)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Major decides first and Minor only breaks a Major tie, so 3.0 beats 2.9 and equal pairs
        /// return false.
        /// </summary>
        public bool GreaterThan(Version x, Version y)
        {
            if (x.Major > y.Major)
            {
                return true;
            }
            if (x.Major == y.Major && x.Minor > y.Minor)
            {
                return true;
            }
            return false;
        }

        public int GetHashCode(Version obj)
        {
            int hashCode = 0;
            // Packs the low 4 bits of Major and the low 8 bits of Minor, so 2.3 gives 0x20300000
            // and Majors 1 and 17 collide, which still keeps equal versions hashing alike.
            hashCode |= (obj.Major & 0x0F) << 28;
            hashCode |= (obj.Minor & 0xFF) << 20;

            return hashCode;
        }
    }
}
