/*
 * Holds one email as a record in a binary file that can be written and read back.
 * Save(DirectoryInfo) creates the file in an existing working directory and passes a writer to
 * Save(BinaryWriter, ...), which writes the sender block, two timestamps, four nullable strings
 * and five counted arrays in a fixed order. Load reads that same sequence back from the reader
 * given to the two-argument constructor, so the two methods must change together. Delete and
 * Dispose both dispose that reader; Delete also removes FileName, and Dispose also disposes each
 * EmbeddedObjects entry.
 */
namespace LanneDex.CrossFire.Common.Interfaces
{
    using LanneDex.CrossFire.Common.Core;
    using System;
    using System.Collections.Generic;
    using System.IO;

    public class EmailMessageInfo : IDisposable
    {
        /// <summary>
        /// Layout version numbers; the base GetFileFormatVersion returns the literal 1, which
        /// matches FirstFileFormatVersion, and subclasses can override it.
        /// </summary>
        public const int FirstFileFormatVersion = 1;
        public const int LatestFileFormatVersion = 2;

        /// <summary>
        /// TraceMessages starts as an empty list, so callers can append to it without a null check.
        /// </summary>
        public EmailMessageInfo()
        {
            this.TraceMessages = new List<string>();
        }

        /// <summary>
        /// Load reads from this reader at its current position, so it must sit at the start of a
        /// record written by Save.
        /// </summary>
        public EmailMessageInfo(BinaryReader reader, string fileName) : this()
        {
            this.Reader = reader;
            this.FileName = fileName;
        }

        /// <summary>
        /// The reader is disposed before File.Delete runs; a null, empty or whitespace FileName
        /// skips the delete.
        /// </summary>
        public virtual void Delete()
        {
            if (this.Reader != null)
            {
                this.Reader.Dispose();
            }
            if (!string.IsNullOrWhiteSpace(this.FileName))
            {
                File.Delete(this.FileName);
            }
        }

        public virtual int GetFileFormatVersion()
        {
            return 1;
        }

        /// <summary>
        /// Every loaded property is reset to null first, so a null flag or a zero count leaves null
        /// rather than a value from an earlier Load.
        /// </summary>
        public virtual void Load()
        {
            Guid senderGuid = Guid.Empty;
            Type senderType = null;
            string senderName = string.Empty;
            this.From = null;
            this.To = null;
            this.Subject = null;
            this.Body = null;
            this.ToGroupKeys = null;
            this.CCGroupKeys = null;
            this.BCCGroupKeys = null;
            this.Attachments = null;
            this.DocumentKeys = null;
            // A true flag means no sender was written; otherwise the GUID text, type name and
            // sender name follow. They are read so that later fields line up with what Save wrote,
            // and a GUID that fails TryParse leaves Guid.Empty.
            bool isNull = this.Reader.ReadBoolean();
            if (!isNull)
            {
                string senderGuidText = this.Reader.ReadString();
                Guid.TryParse(senderGuidText, out senderGuid);
                string typeName = this.Reader.ReadString();
                senderType = TypeManager.Instance[typeName];
                senderName = this.Reader.ReadString();
            }
            // Both times were stored with DateTime.ToBinary, so FromBinary restores the value
            // together with its Kind.
            this.RequestedTime = DateTime.FromBinary(this.Reader.ReadInt64());
            this.LastTriedTime = DateTime.FromBinary(this.Reader.ReadInt64());
            // Each nullable string is a bool flag, true meaning null, followed by the string only
            // when the flag is false.
            isNull = this.Reader.ReadBoolean();
            if (!isNull)
            {
                this.From = this.Reader.ReadString();
            }
            isNull = this.Reader.ReadBoolean();
            if (!isNull)
            {
                this.To = this.Reader.ReadString();
            }
            isNull = this.Reader.ReadBoolean();
            if (!isNull)
            {
                this.Subject = this.Reader.ReadString();
            }
            isNull = this.Reader.ReadBoolean();
            if (!isNull)
            {
                this.Body = this.Reader.ReadString();
            }
            // Each array is an Int32 count followed by that many entries; a count of zero or less
            // leaves the array null. For example, ToGroupKeys saved as an empty array writes 0 and
            // loads back as null.
            int count = this.Reader.ReadInt32();
            if (count > 0)
            {
                this.ToGroupKeys = new ObjectKey[count];
                for (int i = 0; i < count; i++)
                {
                    // Each key is a type name resolved by name through TypeManager.Instance, plus
                    // one Int32 id.
                    string typeName = this.Reader.ReadString();
                    int keyId = this.Reader.ReadInt32();
                    Type objType = TypeManager.Instance[typeName];
                    this.ToGroupKeys[i] = new ObjectKey(objType, keyId);
                }
            }
            count = this.Reader.ReadInt32();
            if (count > 0)
            {
                this.CCGroupKeys = new ObjectKey[count];
                for (int j = 0; j < count; j++)
                {
                    string typeName = this.Reader.ReadString();
                    int keyId = this.Reader.ReadInt32();
                    Type objType = TypeManager.Instance[typeName];
                    this.CCGroupKeys[j] = new ObjectKey(objType, keyId);
                }
            }
            count = this.Reader.ReadInt32();
            if (count > 0)
            {
                this.BCCGroupKeys = new ObjectKey[count];
                for (int k = 0; k < count; k++)
                {
                    string typeName = this.Reader.ReadString();
                    int keyId = this.Reader.ReadInt32();
                    Type objType = TypeManager.Instance[typeName];
                    this.BCCGroupKeys[k] = new ObjectKey(objType, keyId);
                }
            }
            count = this.Reader.ReadInt32();
            if (count > 0)
            {
                this.Attachments = new string[count];
                for (int m = 0; m < count; m++)
                {
                    string attachment = this.Reader.ReadString();
                    this.Attachments[m] = attachment;
                }
            }
            count = this.Reader.ReadInt32();
            if (count > 0)
            {
                this.DocumentKeys = new ObjectKey[count];
                for (int n = 0; n < count; n++)
                {
                    string typeName = this.Reader.ReadString();
                    int keyId = this.Reader.ReadInt32();
                    Type objType = TypeManager.Instance[typeName];
                    this.DocumentKeys[n] = new ObjectKey(objType, keyId);
                }
            }
        }

        /// <summary>
        /// Writes fields in exactly the order Load reads them; Sent, FileName, TraceMessages and
        /// EmbeddedObjects are not written.
        /// </summary>
        public virtual void Save(BinaryWriter writer, ObjectKey sender, string senderName)
        {
            Guid senderGuid = Guid.Empty;
            bool isNull = false;
            isNull = false;
            // A null sender writes only the true flag, and senderName is then ignored.
            if (sender == null)
            {
                isNull = true;
                writer.Write(isNull);
            }
            else
            {
                writer.Write(isNull);
                senderGuid = sender.Guid;
                Type classType = sender.ClassType;
                writer.Write(senderGuid.ToString());
                // Type.ToString gives the type's full name, which Load later passes to TypeManager
                // to find the type.
                writer.Write(classType.ToString());
                writer.Write(senderName);
            }
            // RequestedTime is written as the current UTC time rather than the property's value,
            // and LastTriedTime is always written as DateTime.MinValue, so a freshly loaded record
            // reports MinValue for it.
            DateTime now = DateTime.Now.ToUniversalTime();
            long binaryTime = now.ToBinary();
            writer.Write(binaryTime);
            now = DateTime.MinValue;
            binaryTime = now.ToBinary();
            writer.Write(binaryTime);
            isNull = false;
            if (this.From == null)
            {
                isNull = true;
                writer.Write(isNull);
            }
            else
            {
                writer.Write(isNull);
                writer.Write(this.From);
            }
            isNull = false;
            if (this.To == null)
            {
                isNull = true;
                writer.Write(isNull);
            }
            else
            {
                writer.Write(isNull);
                writer.Write(this.To);
            }
            isNull = false;
            if (this.Subject == null)
            {
                isNull = true;
                writer.Write(isNull);
            }
            else
            {
                writer.Write(isNull);
                writer.Write(this.Subject);
            }
            isNull = false;
            if (this.Body == null)
            {
                isNull = true;
                writer.Write(isNull);
            }
            else
            {
                writer.Write(isNull);
                writer.Write(this.Body);
            }
            // Only Values[0] of each key is written, cast to int, which matches the single Int32
            // that Load reads per key.
            int count = 0;
            if (this.ToGroupKeys != null)
            {
                count = this.ToGroupKeys.Length;
                writer.Write(count);
                foreach (ObjectKey key in this.ToGroupKeys)
                {
                    writer.Write(key.ClassType.ToString());
                    writer.Write((int) key.Values[0]);
                }
            }
            else
            {
                count = 0;
                writer.Write(count);
            }
            if (this.CCGroupKeys != null)
            {
                count = this.CCGroupKeys.Length;
                writer.Write(count);
                foreach (ObjectKey ccKey in this.CCGroupKeys)
                {
                    writer.Write(ccKey.ClassType.ToString());
                    writer.Write((int) ccKey.Values[0]);
                }
            }
            else
            {
                count = 0;
                writer.Write(count);
            }
            if (this.BCCGroupKeys != null)
            {
                count = this.BCCGroupKeys.Length;
                writer.Write(count);
                foreach (ObjectKey bccKey in this.BCCGroupKeys)
                {
                    writer.Write(bccKey.ClassType.ToString());
                    writer.Write((int) bccKey.Values[0]);
                }
            }
            else
            {
                count = 0;
                writer.Write(count);
            }
            if (this.Attachments != null)
            {
                count = this.Attachments.Length;
                writer.Write(count);
                foreach (string attachment in this.Attachments)
                {
                    // Every entry must be non-null, because ToString is called on it.
                    writer.Write(attachment.ToString());
                }
            }
            else
            {
                count = 0;
                writer.Write(count);
            }
            if (this.DocumentKeys != null)
            {
                count = this.DocumentKeys.Length;
                writer.Write(count);
                foreach (ObjectKey documentKey in this.DocumentKeys)
                {
                    writer.Write(documentKey.ClassType.ToString());
                    writer.Write((int) documentKey.Values[0]);
                }
            }
            else
            {
                count = 0;
                writer.Write(count);
            }
        }

        /// <summary>
        /// If the directory does not exist, nothing is written and FileName keeps its previous
        /// value.
        /// </summary>
        public virtual void Save(DirectoryInfo emailWorkingDir, ObjectKey sender, string senderName)
        {
            if (emailWorkingDir.Exists)
            {
                // The name is generated by FileNameHandler from the directory path with the prefix
                // email, pad character '0' and width 7; FileMode.Create below overwrites any file
                // with that name.
                this.FileName = FileNameHandler.GeneratedPaddedFileName($@"{emailWorkingDir.FullName}\email", '0', 7);
                // Disposing the writer at the end of the using block also closes the file stream.
                using (BinaryWriter writer = new BinaryWriter(File.Open(this.FileName, FileMode.Create)))
                {
                    this.Save(writer, sender, senderName);
                }
            }
        }

        /// <summary>
        /// Standard dispose pattern; managed resources are released in Dispose(true), and
        /// finalization is suppressed.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Reader is not set to null afterwards, so calling Delete and then Dispose disposes the
        /// same reader twice.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.Reader != null)
                {
                    this.Reader.Dispose();
                }
                if (this.EmbeddedObjects != null)
                {
                    foreach (EmbeddedObjectInfo info in this.EmbeddedObjects)
                    {
                        info.Dispose();
                    }
                }
            }
        }

        public string[] Attachments { get; set; }

        public string Body { get; set; }

        public ObjectKey[] BCCGroupKeys { get; set; }

        public LanneDex.CrossFire.Common.Core.ObjectKey[] CCGroupKeys { get; set; }

        public EmbeddedObjectInfo[] EmbeddedObjects { get; set; }

        public string FileName { get; set; }

        public string From { get; set; }

        public DateTime LastTriedTime { get; set; }

        public DateTime RequestedTime { get; set; }

        /// <summary>
        /// In the shown code Reader is set only by the two-argument constructor, and Load needs it
        /// to be non-null.
        /// </summary>
        protected BinaryReader Reader { get; set; }

        public bool Sent { get; set; }

        public string Subject { get; set; }

        public IList<string> TraceMessages { get; set; }

        public string To { get; set; }

        public ObjectKey[] ToGroupKeys { get; set; }

        public ObjectKey[] DocumentKeys { get; set; }
    }
}
