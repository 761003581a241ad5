/*
 * Defines XML-serializable types for a list of client entries, each pairing a GUID with an
 * exclusion flag. ApplicationClients holds the entries in an array that grows by one element on
 * each Add call. Count reports the array's size and treats a null array as empty.
 * ApplicationClient carries the two values and can return a copy of itself.
 */
namespace TORLEVO.Enterprise.Common.Services
{
    using System.Xml.Serialization;
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(IsNullable=false)]
    public class ApplicationClients {
        
        private ApplicationClient[] applicationClientField;

        /// <summary>
        /// Serializes as a wrapper element named ApplicationClient that holds one ApplicationClient
        /// element per entry, so the name appears at two nesting levels.
        /// </summary>
        [System.Xml.Serialization.XmlArrayAttribute("ApplicationClient")]
        [System.Xml.Serialization.XmlArrayItemAttribute("ApplicationClient")]
        public ApplicationClient[] ApplicationClient {
            get {
                return this.applicationClientField;
            }
            set {
                this.applicationClientField = value;
            }
        }

        //Helper for building client exclusion xml
        public void Add(ApplicationClient client)
        {
            // A null array means no entries yet, so the first Add creates a one-element array
            // instead of resizing.
            if (this.applicationClientField == null)
            {
                this.applicationClientField = new ApplicationClient[1];
            }
            else
            {
                // Array.Resize copies the entries into a new array one element longer, so a third
                // Add copies two entries.
                System.Array.Resize(ref applicationClientField, applicationClientField.Length + 1);
            }
            // The new client always goes in the last slot, which keeps insertion order.
            this.applicationClientField[applicationClientField.Length -1] = client;
        }

        public int Count
        {
            get 
            {
                // Returns 0 until a client is added, and again whenever the setter assigns null.
                if (this.applicationClientField == null)
                {
                    return 0;
                }
                return applicationClientField.Length;
            }
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ApplicationClient : System.ICloneable
    {
        private System.Guid clientGUIDField;
        private bool isExcludedField;

        [System.Xml.Serialization.XmlElementAttribute("ClientGUID")]
        public System.Guid ClientGUID {
            get {
                return this.clientGUIDField;
            }
            set {
                this.clientGUIDField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("IsExcluded")]
        public bool IsExcluded {
            get {
                return this.isExcludedField;
            }
            set {
                this.isExcludedField = value;
            }
        }

        /// <summary>
        /// Standard cloning mechanism
        /// </summary>
        /// <returns></returns>
        public object Clone(){

             // Guid and bool are value types, so the copy shares no state with the original.
             return this.MemberwiseClone();
 
        }
    }
}
