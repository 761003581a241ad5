/*
 * A serializable pair of a role id and its description, exposed as DataMember properties over
 * private fields with no other behavior.
 */
using System.Runtime.Serialization;

namespace Ralvaria.Models
{
    [DataContract]
    public class RoleMappingEntry
    {
        private int _role_id;
        private string _description;

        public RoleMappingEntry() { }

        [DataMember]
        public int role_id { get { return _role_id; } set { _role_id = value; } }

        [DataMember]
        public string description { get { return _description; } set { _description = value; } }
    }
}
