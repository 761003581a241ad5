/*
 * Converts CustomControlBaseData objects to and from byte arrays by running BinaryFormatter output
 * through a Deflate stream, so Deserialize accepts the bytes Serialize produces. Because the base
 * class's byte field is marked NonSerialized, its contents are left out of these bytes.
 */
using LanneDex.CrossFire.Common.CustomControlDataFramework;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;

namespace LanneDex.CrossFire.Common.CustomControlDataFramework {
    /// <summary>
    /// Class to serialize and deserialize control data
    /// </summary>
    public static class CustomControlDataSerializer {

        /// <summary>
        /// Serializes specified object and returns it as byte array
        /// </summary>
        public static byte[] Serialize(CustomControlBaseData deserializedControlData) {
            BinaryFormatter formatter = new BinaryFormatter();

            byte[] converted;
            using (MemoryStream msMain = new MemoryStream()) {
                // Passing true keeps msMain open after the Deflate stream is disposed, so its
                // bytes can still be read.
                using (DeflateStream deflate = new DeflateStream(msMain, CompressionMode.Compress, true)) {
                    formatter.Serialize(deflate, deserializedControlData);
                }

                msMain.Position = 0;
                // This runs after the inner using block, because disposing the Deflate stream
                // writes its final compressed block.
                converted = msMain.ToArray();
            }

            return converted;
        }

        /// <summary>
        /// Deserializes specified byte array data and returns object structure
        /// </summary>
        public static CustomControlBaseData Deserialize(byte[] serializedControlData) {
            CustomControlBaseData Result;

            BinaryFormatter formatter = new BinaryFormatter();

            using (MemoryStream msMain = new MemoryStream(serializedControlData)) {
                using (DeflateStream deflate = new DeflateStream(msMain, CompressionMode.Decompress, true)) {
                    // The cast throws if the decompressed graph's root object is not a
                    // CustomControlBaseData.
                    Result = (CustomControlBaseData)formatter.Deserialize(deflate);
                }
            }

            return Result;
        }
    }
}
