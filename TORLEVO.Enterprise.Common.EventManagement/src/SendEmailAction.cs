/*
 * Persists the settings of an email action: boolean flags plus free text, sender, recipient and
 * culture strings. All values live in the base indexer. Unset flags read as false and unset
 * strings as empty.
 */
namespace TORLEVO.Enterprise.Common.EventManagement
{
    using System.Data;
    using System.Runtime.Serialization;
    using LanneDex.CrossFire.Common.DataServiceLayer;

    [PersistentClass("SendEmailAction", false)]
    [DataContract(Namespace = "TORLEVO.Enterprise.Common.EventManagement")]
    [System.CLSCompliant(false)]
    public class SendEmailAction : CoreActionItem
    {
        public SendEmailAction()
        {
        }
        /// <summary>
        /// SendDateTimeOfOccurence, SendMessageText and NameOfEvent are nullable boolean columns
        /// that default to false; an unset value reads as false.
        /// </summary>
        [PersistentProperty("SendDateTimeOfOccurence", DbType.Boolean, DefaultValue = false, Nullable = true, IsIndex = false)]
        public virtual bool SendDateTimeOfOccurence
        {
            get { return this["SendDateTimeOfOccurence"] == null ? false : (bool)this["SendDateTimeOfOccurence"]; }
            set { this["SendDateTimeOfOccurence"] = value; }
        }
        [PersistentProperty("SendMessageText", DbType.Boolean, DefaultValue = false, Nullable = true, IsIndex = false)]
        public virtual bool SendMessageText
        {
            get { return this["SendMessageText"] == null ? false : (bool)this["SendMessageText"]; }
            set { this["SendMessageText"] = value; }
        }
        [PersistentProperty("NameOfEvent", DbType.Boolean, DefaultValue = false, Nullable = true, IsIndex = false)]
        public virtual bool NameOfEvent
        {
            get { return this["NameOfEvent"] == null ? false : (bool)this["NameOfEvent"]; }
            set { this["NameOfEvent"] = value; }
        }
        /// <summary>
        /// TextMessage is capped at 500 characters by its column size. Unlike the boolean columns,
        /// its string columns are not marked Nullable.
        /// </summary>
        [PersistentProperty("TextMessage", DbType.String, Size = 500, DefaultValue = "", IsIndex = false)]
        public virtual string TextMessage
        {
            get { return this["TextMessage"] == null ? string.Empty : (string)this["TextMessage"]; }
            set { this["TextMessage"] = value; }
        }
        /// <summary>
        /// From allows 150 characters and To allows 500; no address format is checked here.
        /// </summary>
        [PersistentProperty("From", DbType.String, Size = 150, DefaultValue = "", IsIndex = false)]
        public virtual string From
        {
            get { return this["From"] == null ? string.Empty : (string)this["From"]; }
            set { this["From"] = value; }
        }
        [PersistentProperty("To", DbType.String, Size = 500, DefaultValue = "", IsIndex = false)]
        public virtual string To
        {
            get { return this["To"] == null ? string.Empty : (string)this["To"]; }
            set { this["To"] = value; }
        }
        /// <summary>
        /// CultureName is kept as a raw string and is not parsed or checked against known cultures
        /// in this class.
        /// </summary>
        [PersistentProperty("CultureName", DbType.String, Size = 500, DefaultValue = "", IsIndex = false)]
        public virtual string CultureName
        {
            get { return this["CultureName"] == null ? string.Empty : (string)this["CultureName"]; }
            set { this["CultureName"] = value; }
        }

        /// <summary>
        /// SendEventInstruction follows the same nullable boolean pattern as the flags above, with
        /// false for unset.
        /// </summary>
        [PersistentProperty("SendEventInstruction", DbType.Boolean, DefaultValue = false, Nullable = true, IsIndex = false)]
        public virtual bool SendEventInstruction
        {
            get { return this["SendEventInstruction"] == null ? false : (bool)this["SendEventInstruction"]; }
            set { this["SendEventInstruction"] = value; }
        }
    }
}
