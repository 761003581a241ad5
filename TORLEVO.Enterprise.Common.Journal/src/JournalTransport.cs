using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace TORLEVO.Enterprise.Common.Journal
{
    /// <summary>
    /// One journal record on its way to the journal service: a JournalLogBase row held as a CoreDSO,
    /// built from a message format, with the objects that the message names in its container.
    /// Records that fail to save are written to backup files (Serialize) and replayed from them
    /// (Deserialize, then the constructor).
    /// </summary>
    public class JournalTransport
    {
        private const string TAG_JournalActionType = "JournalActionType";
        private const string TAG_SystemType = "JournalMessageSystemType";

        public JournalTransport(CoreDSO record)
        {
            Record = record;
            FirstTimeWrite = true;
        }

        /// <summary>
        /// The JournalLogBase row that the journal service stores.
        /// </summary>
        public CoreDSO Record { get; private set; }

        public NotificationType PersistOption { get; set; }

        /// <summary>
        /// False for a record replayed from a backup file.
        /// </summary>
        public bool FirstTimeWrite { get; set; }

        public object[] SecondaryServerTasks { get; set; }

        public string MessageType => Record["MessageType"] as string;

        public DateTime MessageUTC => Record["MessageUTC"] is DateTime utc ? utc : DataServiceObject.MinDate;

        public Guid IncidentGUID => Record["IncidentGUID"] is Guid guid ? guid : Guid.Empty;

        public string AdditionalInfo => Record["AdditionalInfo"] as string;

        public List<CoreDSO> MessageObjects => Record.Container;

        public JournalMessageActionType JournalActionType =>
            Record[TAG_JournalActionType] is int action ? (JournalMessageActionType)action : JournalMessageActionType.None;

        public JournalMessageSystemType SystemType =>
            Record[TAG_SystemType] is int system ? (JournalMessageSystemType)system : JournalMessageSystemType.None;

        /// <summary>
        /// The XmlMessage with the object names of the record merged into it, as clients read it.
        /// </summary>
        public string FixJournalXmlMessage
        {
            get
            {
                var xml = Record["XmlMessage"] as string;
                if (string.IsNullOrWhiteSpace(xml))
                    return xml;
                xml = JournalLogBase.FixXml(xml, "PrimaryObjectName", Record["PrimaryObjectName"] as string, false);
                xml = JournalLogBase.FixXml(xml, "SecondaryObjectName", Record["SecondaryObjectName"] as string, false);
                xml = JournalLogBase.FixXml(xml, "ThirdObjectName", Record["ThirdObjectName"] as string, true);
                return JournalLogBase.FixXml(xml, "FourthObjectName", Record["FourthObjectName"] as string, true);
            }
        }

        /// <summary>
        /// Builds the record of a message of the given log type from a format that holds its built
        /// message.
        /// </summary>
        public static JournalTransport CreateJournalTransport(Type logType, CoreMessageFormatBase format, JournalMessageSystemType systemType = JournalMessageSystemType.None)
        {
            var now = DateTime.UtcNow;
            var record = new CoreDSO(typeof(JournalLogBase).FullName);
            record["MessageType"] = logType.FullName;
            record["MessageUTC"] = now;
            record["ServerName"] = CoreEnvironment.MachineName;
            record["ServerUTC"] = now;
            record["XmlMessage"] = format.XmlMessage;
            record["AdditionalInfo"] = format.AdditionalInfo;
            record[TAG_JournalActionType] = (int)format.MessageActionType;
            // A caller may set the system type for the messages of its thread instead of passing it.
            if (systemType == JournalMessageSystemType.None && ThreadData.GetValue(TAG_SystemType) is JournalMessageSystemType threadSystemType)
                systemType = threadSystemType;
            record[TAG_SystemType] = (int)systemType;
            if (format.JournalMessageObjects != null)
                record.Container.AddRange(format.JournalMessageObjects);
            return new JournalTransport(record);
        }

        /// <summary>
        /// Builds the record and hands it to the journal service.
        /// </summary>
        public static ServerResult CreateJournalTransportAndSend(Type logType, CoreMessageFormatBase format, JournalMessageSystemType systemType = JournalMessageSystemType.None)
        {
            return CreateJournalTransport(logType, format, systemType).Send();
        }

        public ServerResult Send()
        {
            return ClientServerConnection.Instance.ServiceRequest(typeof(IJournalServiceProvider).FullName, "Journal", new object[] { Record });
        }

        /// <summary>
        /// Writes the record, length first, to a backup file.
        /// </summary>
        public void Serialize(BinaryWriter writer)
        {
            using (var stream = new MemoryStream())
            {
                new BinaryFormatter().Serialize(stream, ToData(Record));
                var bytes = stream.ToArray();
                writer.Write(bytes.Length);
                writer.Write(bytes);
            }
        }

        /// <summary>
        /// Reads the next record written by Serialize; null at the end of the file.
        /// </summary>
        public static CoreDSO Deserialize(BinaryReader reader)
        {
            if (reader.BaseStream.Position >= reader.BaseStream.Length)
                return null;
            var bytes = reader.ReadBytes(reader.ReadInt32());
            using (var stream = new MemoryStream(bytes))
            {
                return FromData((Dictionary<string, object>)new BinaryFormatter().Deserialize(stream));
            }
        }

        /// <summary>
        /// The record's values (its type name among them) and contained objects as plain dictionaries, which the
        /// formatter writes without the CoreDSO class.
        /// </summary>
        private static Dictionary<string, object> ToData(CoreDSO record)
        {
            var data = record.Indexer;
            data[CoreDSO.ContainerToken] = record.Container.Select(ToData).ToList();
            return data;
        }

        private static CoreDSO FromData(Dictionary<string, object> data)
        {
            data[CoreDSO.ContainerToken] = ((List<Dictionary<string, object>>)data[CoreDSO.ContainerToken]).Select(FromData).ToList();
            return new CoreDSO(data);
        }
    }
}
