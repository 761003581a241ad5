/*
 * Converts a list of Client records, each with a name, a version and installed patches, to and
 * from XML under a ConnectedClients root element. SerializeToXML wraps the list in a
 * ConnectedClients object and writes it with XmlSerializer. GetClients parses that text back and
 * returns an empty list on empty input or on any failure. Patch compares and hashes by PatchName,
 * so patches can be matched, sorted or held in hash sets.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;

namespace LanneDex.CrossFire.Common.DataServiceLayer
{
    [XmlRoot("ConnectedClients")]
    public class ConnectedClients
    {
        private Client[] _clients;

        /// <summary>
        /// Each array item is written as a repeated Client element directly under the root, with no
        /// wrapping array element.
        /// </summary>
        [XmlElement("Client")]
        public Client[] Clients
        {
            get { return _clients; }
            set { _clients = value; }
        }
    }
    public static class ConnectedClientsHelper
    {
        public static string SerializeToXML(List<Client> clients)
        {
            // A null or empty list gives an empty string rather than a root element with no
            // children, and GetClients turns that empty string back into an empty list.
            if (clients == null || clients.Count == 0) return string.Empty;
            var retVal = string.Empty;
            var connectedClients = new ConnectedClients();
            connectedClients.Clients = clients.ToArray();
            var xsSubmit = new XmlSerializer(typeof(ConnectedClients));
            using (var sww = new StringWriter())
            {
                // Because the writer is a StringWriter, the XML declaration names UTF-16 as the
                // encoding.
                xsSubmit.Serialize(sww, connectedClients);
                retVal = sww.ToString();
            }

            return retVal;
        }

        public static List<Client> GetClients(string clients)
        {
            try
            {
                if (string.IsNullOrEmpty(clients)) return new List<Client>();
                var serializer = new XmlSerializer(typeof(ConnectedClients));
                // DTD processing is prohibited and no resolver is set, so input that contains a
                // DOCTYPE throws and is handled by the catch below.
                using (TextReader reader = new StringReader(clients))
                using (var xmlReader = XmlReader.Create(reader, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }))
                {
                    var result = (ConnectedClients)serializer.Deserialize(xmlReader);
                    return result.Clients.ToList();
                }
            }
            catch (Exception ex)
            {
                // Any parse error is traced and an empty list is returned, so callers cannot tell
                // malformed XML apart from having no clients.
                System.Diagnostics.Trace.WriteLine("Error deserializing ConnectedClients: ",ex.Message);
                return new List<Client>();
            }
        }
    }
    public class Client
    {
        private string _clientName;
        private string _clientVersion;
        private Patch[] _installedPatches;
        [System.Xml.Serialization.XmlElement("ClientName")]
        public string ClientName
        {
            get { return _clientName; }
            set { _clientName = value; }
        }

        [System.Xml.Serialization.XmlElement("ClientVersion")]
        public string ClientVersion
        {
            get { return _clientVersion; }
            set { _clientVersion = value; }
        }

        /// <summary>
        /// Patches are written as repeated Patch elements inside each Client element, and each
        /// holds one PatchName element.
        /// </summary>
        [System.Xml.Serialization.XmlElement("Patch")]
        public Patch[] InstalledPatches
        {
            get { return _installedPatches; }
            set { _installedPatches = value; }
        }
    }
    public class Patch : IComparable, IEquatable<Patch>
    {
        private string _patchName;

        [System.Xml.Serialization.XmlElement("PatchName")]
        public string PatchName
        {
            get { return _patchName; }
            set { _patchName = value; }
        }

        public override bool Equals(object obj)
        {
            if (obj != null && Equals(obj as Patch) || Equals(obj as string)) return true;
            return false;
        }
        public override int GetHashCode()
        {
            // The hash comes from PatchName, so two patches that are Equals land in the same
            // hash bucket.
            return _patchName == null ? 0 : _patchName.GetHashCode();
        }

        public bool Equals(Patch other)
        {
            if (other == null) return false;
            if (other.PatchName == this.PatchName) return true;
            return false;
        }

        /// <summary>
        /// Lets a patch be matched against a plain name string; the == comparison is ordinal and
        /// case-sensitive, so "KB1" does not match "kb1".
        /// </summary>
        public bool Equals(string other)
        {
            if (other == null) return false;
            if (other == this.PatchName) return true;
            return false;
        }

        int IComparable.CompareTo(object obj)
        {
            var p = obj as Patch;
            if (obj == null) return 1;
            return CompareTo(p);
        }

        /// <summary>
        /// Orders by PatchName using current-culture rules, so the same list can sort differently
        /// on machines with different cultures.
        /// </summary>
        public int CompareTo(Patch patch)
        {
            string s1 = this.PatchName;
            string s2 = patch.PatchName;
            return string.Compare(s1, s2, StringComparison.CurrentCulture);
        }
        public override string ToString (){return _patchName;}

    }
}
