using LanneDex.CrossFire.Common.DataServiceLayer;
using System;

namespace LanneDex.CrossFire.Server.DataServiceLayer
{
    /// <summary>
    /// Class to assist with checking for property attributes for find descriptors
    /// </summary>
    internal static class AttrHelper
    {
        /// <summary>
        /// Checks an array of <see cref="LookUpIDAttribute" /> for <paramref name="propname" />
        /// </summary>
        /// <param name="attrlist"></param>
        /// <param name="propname"></param>
        /// <returns>True if found, otherwise false</returns>
        internal static Boolean HasProperty(this LookUpIDAttribute[] attrlist, string propname)
        {
            // A null array counts as having no matching property and returns false rather than
            // throwing.
            if (attrlist != null)
            {
                for (int i = 0; i != attrlist.Length; ++i)
                {
                    // The comparison is ordinal and case-sensitive, so "Name" does not match
                    // "name".
                    if (attrlist[i].PropertyName == propname)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
    }
}
