using System;
using System.Globalization;
using System.Xml;

namespace LanneDex.CrossFire.Common.DataServiceLayer
{
    /// <summary>
    /// Helpers for the audit log message array (indexed by AuditLogMessageItems) and its XmlMessage,
    /// "&lt;LogMessage&gt;&lt;Fields&gt;&lt;Field&gt;...&lt;/Field&gt;&lt;/Fields&gt;&lt;/LogMessage&gt;", plus the audit
    /// system settings that LogSystemVariables loads.
    /// </summary>
    public static class AuditLogMessageHelp
    {
        private const string EmptyMessage = "<LogMessage><Fields></Fields></LogMessage>";

        static AuditLogMessageHelp()
        {
            VolumeSize = 10000;
            MaximumSize = 50000;
            DaySize = 365;
        }

        public static bool EnableFieldAuditing { get; set; }

        public static bool EnablePersonnelFieldAuditing { get; set; }

        public static bool EnableNoDetailAuditing { get; set; }

        public static long VolumeSize { get; set; }

        public static long MaximumSize { get; set; }

        public static int DaySize { get; set; }

        /// <summary>
        /// Stores the server locale offset: ServerUTC minus the given local time, in whole minutes rounded
        /// away from zero (0 when no ServerUTC is set).
        /// </summary>
        public static void SetServerDateTime(object[] logMessage, DateTime localDateTime)
        {
            object serverUtc = logMessage[(int)AuditLogMessageItems.ServerUTC];
            int offset = 0;
            if (serverUtc is DateTime)
            {
                TimeSpan difference = new TimeSpan(((DateTime)serverUtc).Ticks - localDateTime.Ticks);
                offset = (int)Math.Round(difference.TotalMinutes, 0, MidpointRounding.AwayFromZero);
            }
            logMessage[(int)AuditLogMessageItems.ServerLocaleOffset] = offset;
        }

        /// <summary>Returns the enum member name of a numeric value, or the value itself when it is no number of the enum.</summary>
        public static string GetEnumString(Type enumType, string value)
        {
            long number;
            if (enumType == null || !enumType.IsEnum || !long.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out number))
            {
                return value;
            }
            return Enum.ToObject(enumType, number).ToString();
        }

        /// <summary>Adds one field per name, holding its value as text.</summary>
        public static void AddFieldItems(object[] logMessage, string[] fields, object[] values)
        {
            XmlDocument message = Load(logMessage);
            XmlNode fieldsNode = message.DocumentElement["Fields"];
            for (int i = 0; i < fields.Length; i++)
            {
                XmlNode field = message.CreateElement(fields[i]);
                field.InnerText = string.Format(CultureInfo.InvariantCulture, "{0}", values[i]);
                fieldsNode.AppendChild(field);
            }
            Store(logMessage, message);
        }

        /// <summary>Adds a field; isXml says the value is markup (e.g. OldValue/NewValue elements) rather than text.</summary>
        public static void AddMessageItem(object[] logMessage, string field, string value, bool isXml)
        {
            XmlDocument message = Load(logMessage);
            XmlNode node = message.CreateElement(field);
            SetValue(node, value, isXml);
            message.DocumentElement["Fields"].AppendChild(node);
            Store(logMessage, message);
        }

        /// <summary>Replaces the value of a field, adding the field when it is not there yet.</summary>
        public static void UpdateMessageItem(object[] logMessage, string field, string value, bool isXml)
        {
            XmlDocument message = Load(logMessage);
            XmlNode node = message.DocumentElement["Fields"][field];
            if (node == null)
            {
                node = message.DocumentElement["Fields"].AppendChild(message.CreateElement(field));
            }
            SetValue(node, value, isXml);
            Store(logMessage, message);
        }

        private static void SetValue(XmlNode node, string value, bool isXml)
        {
            if (isXml)
            {
                node.InnerXml = value;
            }
            else
            {
                node.InnerText = value;
            }
        }

        private static XmlDocument Load(object[] logMessage)
        {
            XmlDocument message = new XmlDocument();
            string xml = logMessage[(int)AuditLogMessageItems.XmlMessage] as string;
            message.LoadXml(string.IsNullOrEmpty(xml) ? EmptyMessage : xml);
            if (message.DocumentElement["Fields"] == null)
            {
                message.DocumentElement.AppendChild(message.CreateElement("Fields"));
            }
            return message;
        }

        private static void Store(object[] logMessage, XmlDocument message)
        {
            logMessage[(int)AuditLogMessageItems.XmlMessage] = message.OuterXml;
        }
    }
}
