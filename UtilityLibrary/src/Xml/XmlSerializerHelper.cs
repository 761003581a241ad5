/*
 * Wraps XmlSerializer to load and save objects through files and strings, and XslCompiledTransform
 * to run XSLT over XML strings. Loads use the type argument T. Saves serialize by the object's
 * runtime type, so a derived instance is written with its own members. String saves drop the
 * default namespace declarations and decode the bytes as UTF-8. One transform overload loads and
 * compiles the stylesheet from a path on each call; the other reuses a transform built once by
 * CreateCompiledTransform.
 */
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Xsl;

namespace UtilityLibrary.Xml
{
    public class XmlSerializerHelper
    {
        public static T LoadSerializableObjectFromXmlFile<T>(string directory, string logFileName)
        {
            return LoadSerializableObjectFromXmlFile<T>(Path.Combine(directory, logFileName));
        }

        public static T LoadSerializableObjectFromXmlFile<T>(string logFileFullPath)
        {
            var serializer = new XmlSerializer(typeof(T));
            // FileMode.Open throws FileNotFoundException when the file is missing; the stream is
            // closed even if deserialization throws.
            using (var stream = new FileStream(logFileFullPath, FileMode.Open))
            {
                return (T)serializer.Deserialize(stream);
            }
        }

        public static T LoadSerializableObjectFromString<T>(string xml)
        {
            var ser = new XmlSerializer(typeof (T));
            var stringReader = new StringReader(xml);
            return (T)ser.Deserialize(stringReader);
        }

        public static void SaveSerializableObjectToXmlFile<T>(string directory, string logFileName, T o)
        {
            SaveSerializableObjectToXmlFile<T>(Path.Combine(directory, logFileName), o);
        }

        public static void SaveSerializableObjectToXmlFile<T>(string logFileName, T o)
        {
            FileStream stream = null;
            try
            {
                // Uses o.GetType(), so a null o throws NullReferenceException before any file is
                // created.
                var serializer = new XmlSerializer(o.GetType());
                // FileMode.Create truncates an existing file, so if Serialize throws, a partial or
                // empty file is left.
                stream = new FileStream(logFileName, FileMode.Create);
                serializer.Serialize(stream, o);
            }
                
            finally
            {
                stream?.Dispose();
            }
        }

        public static string SaveSerializableObjectToString<T>(T o)
        {
            var serializer = new XmlSerializer(o.GetType());
            using (var stream = new MemoryStream())
            {
                //Need this to remove the quals in each element and deletes all quals.
                var ns = new XmlSerializerNamespaces();
                // Mapping the empty prefix to the empty namespace suppresses the xsi and xsd
                // declarations on the root element.
                ns.Add("", "");

                serializer.Serialize(stream, o, ns);
                // GetBuffer returns the whole internal buffer, which can be longer than the data,
                // so only stream.Length bytes are decoded.
                return Encoding.UTF8.GetString(stream.GetBuffer(), 0, (int)stream.Length);
            }
        }

        public static string SaveSerializableObjectArrayToString<T>(T[] o, string rootName) where T : class
        {
            
            using (var stream = new MemoryStream())
            {
                // Overrides the root element name; without it, an array would be written under the
                // default "ArrayOf" plus element-type name.
                var xtr = new XmlRootAttribute(rootName);

                //Need this to remove the quals in each element and deletes all quals.
                var ns = new XmlSerializerNamespaces();
                ns.Add("", "");

                var serializer = new XmlSerializer(o.GetType(), xtr);
                serializer.Serialize(stream, o, ns);

                // Rewinds to the start so the read below copies everything Serialize wrote.
                stream.Position = 0;

                //create a byte array and copy the content of the memory stream into it
                var streambytes = new byte[stream.Length];
                // A MemoryStream read returns all remaining bytes in one call, so the whole buffer
                // is filled.
                var readCount = stream.Read(streambytes, 0, streambytes.Length);

                // create the string from the byte array
                return Encoding.UTF8.GetString(streambytes);
            }
        }


        /// <summary>
        /// Loads the stylesheet file into an XmlDocument and hands its InnerXml to the compiler, so
        /// the file is read and compiled again on every call.
        /// </summary>
        public static string TransformXML(string xsltPath, string xmlInput)
        {
            string result = null;
            var xsd = new XmlDocument();
            xsd.Load(xsltPath);

            // Stacked using blocks dispose in reverse order, so each XmlReader is closed before
            // its StringReader.
            using (var xsltReaderStream = new StringReader(xsd.InnerXml))
            using (var stringReader = new StringReader(xmlInput))
            using (var xsltReader = XmlReader.Create(xsltReaderStream))
            using (var xmlReader = XmlReader.Create(stringReader))
            {
                var xslt = new XslCompiledTransform();
                xslt.Load(xsltReader);

                using (var writer = new StringWriter())
                using (var xmlSw = XmlWriter.Create(writer))
                {
                    xslt.Transform(xmlReader, xmlSw);
                    result = writer.ToString();
                }
            }

            return result;
        }

        /// <summary>
        /// Takes an already compiled transform, so stylesheet loading and compiling happen only
        /// where the caller built it.
        /// </summary>
        public static string TransformXML(XslCompiledTransform xslt, string xmlInput)
        {
            string result = null;

            using (var stringReader = new StringReader(xmlInput))
            using (var xmlReader = XmlReader.Create(stringReader))
            {

                using (var writer = new StringWriter())
                using (var xmlSw = XmlWriter.Create(writer))
                {
                    xslt.Transform(xmlReader, xmlSw);
                    result = writer.ToString();
                }
            }

            return result;
        }

        /// <summary>
        /// Compiles XSLT given as a string, not a path, and returns the ready transform for the
        /// overload above; a malformed stylesheet throws from Load.
        /// </summary>
        public static XslCompiledTransform CreateCompiledTransform(string xslInput)
        {
            XslCompiledTransform xslt = null;

                using (var xsltReaderStream = new StringReader(xslInput))
                using (var xsltReader = XmlReader.Create(xsltReaderStream))
                {
                    xslt = new XslCompiledTransform();
                    xslt.Load(xsltReader);
                }

            return xslt;
        }

        /// <summary>
        /// Public static object, created once per process, for callers to use with lock.
        /// </summary>
        public static object SyncLock = new object();
    }
}
