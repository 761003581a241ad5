using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Runtime.Serialization;
using System.Xml;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;

namespace LanneDex.CrossFire.Common.Core
{
    /// <summary>
    /// Serializes an object graph into a compressed byte array and back, for notifications, encrypted
    /// service requests and persisted values.
    /// The interop form is written by the <see cref="DataContractSerializer"/> and needs the expected type
    /// and the known types (by default those of <see cref="ServiceKnownTypesProvider"/>); the non-interop
    /// form is written by the <see cref="NetDataContractSerializer"/> and carries the CLR types itself.
    /// </summary>
    public static class CoreCompressionUtility
    {
        public static byte[] Compress(object graph)
        {
            return Compress(graph, null);
        }

        public static byte[] Compress(object graph, IEnumerable<Type> knownTypes)
        {
            if (graph == null)
            {
                return null;
            }
            return Write(new DataContractSerializer(graph.GetType(), KnownTypes(knownTypes)), graph);
        }

        public static object DeCompress(byte[] data, Type type)
        {
            return DeCompress(data, type, null);
        }

        public static object DeCompress(byte[] data, Type type, IEnumerable<Type> knownTypes)
        {
            if (data == null)
            {
                return null;
            }
            return Read(new DataContractSerializer(type, KnownTypes(knownTypes)), data);
        }

        public static byte[] CompressNonInterop(object graph)
        {
            if (graph == null)
            {
                return null;
            }
            return Write(new NetDataContractSerializer(), graph);
        }

        public static object DeCompressNonInterop(byte[] data)
        {
            if (data == null)
            {
                return null;
            }
            return Read(new NetDataContractSerializer(), data);
        }

        private static IEnumerable<Type> KnownTypes(IEnumerable<Type> knownTypes)
        {
            return knownTypes ?? ServiceKnownTypesProvider.GetKnownTypes();
        }

        private static byte[] Write(XmlObjectSerializer serializer, object graph)
        {
            using (MemoryStream output = new MemoryStream())
            {
                using (GZipStream zip = new GZipStream(output, CompressionMode.Compress, true))
                using (XmlDictionaryWriter writer = XmlDictionaryWriter.CreateBinaryWriter(zip))
                {
                    serializer.WriteObject(writer, graph);
                }
                return output.ToArray();
            }
        }

        private static object Read(XmlObjectSerializer serializer, byte[] data)
        {
            using (MemoryStream input = new MemoryStream(data))
            using (GZipStream zip = new GZipStream(input, CompressionMode.Decompress))
            using (XmlDictionaryReader reader = XmlDictionaryReader.CreateBinaryReader(zip, XmlDictionaryReaderQuotas.Max))
            {
                return serializer.ReadObject(reader);
            }
        }
    }
}
