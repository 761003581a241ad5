/*
 * A serializable holder for an OAuth client's id, name, secret and revoked flag. Each is exposed
 * as a DataMember property over a private backing field, and the class has no table attribute,
 * Fill method or other logic.
 */
using System.Runtime.Serialization;

namespace Ralvaria.Models
{
    [DataContract]
    public class OAuthClientData
    {
        private string _id;
        private string _name;
        private string _secret;
        private bool _revoked;

        public OAuthClientData() { }

        [DataMember]
        public string id { get { return _id; } set { _id = value; } }

        [DataMember]
        public string name { get { return _name; } set { _name = value; } }

        [DataMember]
        public string secret { get { return _secret; } set { _secret = value; } }

        [DataMember]
        public bool revoked { get { return _revoked; } set { _revoked = value; } }
    }
}
