/*
 * Converts an ApplicationClients collection between DataContract XML text and an object. One
 * method parses the text and the other serializes the object back, each with its own serializer
 * and no shared state.
 */
using System.IO;
using System.Xml;
using System.Runtime.Serialization;
using TORLEVO.Enterprise.Common.Services;
using LanneDex.CrossFire.Common.DataServiceLayer;


namespace TORLEVO.Enterprise.Common.Services
{
    public static class ApplicationClientHelper
    {
        public static object GetApplicationClientsXML(string ExcludedClientTypes)
        {
            ApplicationClients applicationClients = new ApplicationClients();
            if (!string.IsNullOrEmpty(ExcludedClientTypes))
            {
                // DTDs are ignored and no resolver is set, so parsing fetches no external
                // entities.
                XmlReader applicationClientsReader = XmlReader.Create(new StringReader(ExcludedClientTypes), new XmlReaderSettings() { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null });
                DataContractSerializer applicationClientsSerializer = new DataContractSerializer(typeof(ApplicationClients));
                // Malformed XML or an unexpected root element makes ReadObject throw, and nothing
                // here catches it.
                applicationClients = (ApplicationClients)applicationClientsSerializer.ReadObject(applicationClientsReader);
            }
            else
            {
                // Null or empty input yields a new, empty collection instead of a parse attempt.
                applicationClients = (ApplicationClients)System.Activator.CreateInstance(typeof(ApplicationClients));
            }
            return applicationClients;
        }
        public static string GetApplicationClientsXMLString(object value)
        {
            ApplicationClients applicationClients = value as ApplicationClients;
            // A null value, a value of another type or an empty collection all give null rather
            // than XML.
            if (applicationClients != null && applicationClients.Count > 0)
            {
                StringWriter applicationClientsStringWriter = new StringWriter();
                XmlWriter applicationClientsWriter = XmlWriter.Create(applicationClientsStringWriter);
                DataContractSerializer applicationClientsSerializer = new DataContractSerializer(typeof(ApplicationClients));
                applicationClientsSerializer.WriteObject(applicationClientsWriter, applicationClients);
                // Closing flushes the writer; without it the StringWriter may hold incomplete XML.
                applicationClientsWriter.Close();
                return applicationClientsStringWriter.ToString();
            }
            else
            {
                return null;
            }
        }
    }
}
