using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using System.Runtime.Serialization;
using System.DirectoryServices;

namespace Ralvaria.Models
{
    /// <summary>
    /// LDAP Group object represents a group from AD, which can contain members and nested groups.
    /// </summary>
    [DataContract]
    [Serializable]
    public class LDAPGroup
    {
        private string _Cn;
        private List<string> _Member;
        private List<string> _MemberOf;        
        private string _DistinguishedName;
        private Guid _GUID;

        /// <summary>
        /// Common Name (short name) of the group
        /// </summary>
        [DataMember]
        public string Cn
        {
            get { return _Cn; }
            set { _Cn = value; }
        }

        /// <summary>
        /// List of DNs for members of this group (CN, OU, etc.)
        /// </summary>
        [DataMember]
        public List<string> Member
        {
            get { return _Member; }
            set { _Member = value; }
        }

        /// <summary>
        /// List of DNs for groups this group belongs to (CN, OU, etc.)
        /// </summary>
        [DataMember]
        public List<string> MemberOf
        {
            get { return _MemberOf; }
            set { _MemberOf = value; }
        }

        /// <summary>
        /// Distinguished Name for the group, that identifies a unique "path" in LDAP/AD to the group
        /// </summary>
        [DataMember]
        public string DistinguishedName
        {
            get { return _DistinguishedName; }
            set { _DistinguishedName = value; }
        }

        /// <summary>
        /// Unique ID for group
        /// </summary>
        [DataMember]
        public Guid GUID { get { return _GUID; } set { _GUID = value; } }

        /// <summary>
        /// LDAPGroup constructor.  Takes a SearchResult from the DirectoryServices class result properties and assigns them to class properties
        /// </summary>
        /// <param name="result"></param>
        public LDAPGroup(SearchResult result)
        {
            // Both lists are always created, so they are empty, not null, when AD returns no
            // member or memberOf values.
            Member = new List<string>();
            MemberOf = new List<string>();
            if (result.Properties.Contains("cn") && result.Properties["cn"].Count > 0)
            {
                Cn = result.Properties["cn"][0].ToString();
            }

            // The distinguishedName attribute holds the bare DN; Path is the full ADsPath of the
            // result, which includes the provider prefix, and is used only when the attribute is absent.
            if (result.Properties.Contains("distinguishedName") && result.Properties["distinguishedName"].Count > 0)
            {
                DistinguishedName = result.Properties["distinguishedName"][0].ToString();
            }
            else
            {
                DistinguishedName = result.Path;
            }

            if (result.Properties.Contains("member"))
            {                
                // For large groups AD can return member in ranged chunks, and only the values
                // present in this result are collected.
                foreach (var member in result.Properties["member"])
                {
                    Member.Add(member.ToString());                    
                }
            }

            if (result.Properties.Contains("memberOf"))
            {                
                foreach(var memberof in result.Properties["memberOf"])
                {
                    MemberOf.Add(memberof.ToString());
                }                
            }

            if (result.Properties.Contains("objectGUID") && result.Properties["objectGUID"].Count > 0)
            {
                // objectGUID comes back as a 16-byte array; the Guid(byte[]) constructor reads it
                // in the same byte order, so the value matches AD's string form.
                GUID = new Guid((byte[])result.Properties["objectGUID"][0]);
            }
        }

        /// <summary>
        /// ToString override for proper display value for the class
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Returns null when the result had no cn.
            return Cn;
        }
    }
}
