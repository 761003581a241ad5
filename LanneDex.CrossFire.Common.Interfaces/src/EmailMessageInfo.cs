namespace LanneDex.CrossFire.Common.Interfaces
{
    using LanneDex.CrossFire.Common.Core;
    using System;
    using System.Collections.Generic;
    using System.IO;

    /// <summary>
    /// Queued outgoing e-mail. Save writes it in a fixed binary layout that Load reads back field
    /// by field, so the two must change together and keep the same order.
    /// </summary>
    public class EmailMessageInfo : IDisposable
    {
        public const int FirstFileFormatVersion = 1;
        public const int LatestFileFormatVersion = 2;

        /// <summary>
        /// TraceMessages starts empty so callers can append without a null check.
        /// </summary>
        public EmailMessageInfo()
        {
            this.TraceMessages = new List<string>();
        }

        /// <summary>
        /// Only an instance built this way has a Reader, which Load requires.
        /// </summary>
        public EmailMessageInfo(BinaryReader reader, string fileName) : this()
        {
            this.Reader = reader;
            this.FileName = fileName;
        }

        /// <summary>
        /// The reader is released before the file is deleted, since it may hold the file open and
        /// make deletion fail. Nothing is deleted when FileName is null or blank.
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

        /// <summary>
        /// The base layout reports FirstFileFormatVersion; derived types may override this to
        /// report a later one.
        /// </summary>
        public virtual int GetFileFormatVersion()
        {
            return 1;
        }

        public virtual void Load()
        {
            Guid empty = Guid.Empty;
            Type type = null;
            string strA = string.Empty;
            // All fields are cleared first so anything absent from the stream ends up null rather
            // than keeping an earlier value.
            this.From = null;
            this.To = null;
            this.Subject = null;
            this.Body = null;
            this.ToGroupKeys = null;
            this.CCGroupKeys = null;
            this.BCCGroupKeys = null;
            this.Attachments = null;
            this.DocumentKeys = null;
            // Each optional block is preceded by a flag that is true when the value is null,
            // matching Save.
            bool flag = this.Reader.ReadBoolean();
            if (!flag)
            {
                // The sender block exists only when the flag is false, and it must be read to keep
                // the stream aligned with the timestamps that follow.
                string g = this.Reader.ReadString();
                Guid.TryParse(g, out empty);
                string typeName = this.Reader.ReadString();
                type = TypeManager.Instance[typeName];
                strA = this.Reader.ReadString();
            }
            // ToBinary and FromBinary keep the DateTime Kind, so the UTC request time comes back
            // as UTC.
            this.RequestedTime = DateTime.FromBinary(this.Reader.ReadInt64());
            this.LastTriedTime = DateTime.FromBinary(this.Reader.ReadInt64());
            flag = this.Reader.ReadBoolean();
            if (!flag)
            {
                this.From = this.Reader.ReadString();
            }
            flag = this.Reader.ReadBoolean();
            if (!flag)
            {
                this.To = this.Reader.ReadString();
            }
            flag = this.Reader.ReadBoolean();
            if (!flag)
            {
                this.Subject = this.Reader.ReadString();
            }
            flag = this.Reader.ReadBoolean();
            if (!flag)
            {
                this.Body = this.Reader.ReadString();
            }
            // A count of zero leaves the array null, so an empty array that was saved comes back
            // as null.
            int num = this.Reader.ReadInt32();
            if (num > 0)
            {
                this.ToGroupKeys = new ObjectKey[num];
                for (int i = 0; i < num; i++)
                {
                    // Type names are looked up by the Type.ToString() text that Save wrote, so
                    // TypeManager must resolve those names.
                    string typeName = this.Reader.ReadString();
                    int num3 = this.Reader.ReadInt32();
                    Type objType = TypeManager.Instance[typeName];
                    this.ToGroupKeys[i] = new ObjectKey(objType, num3);
                }
            }
            num = this.Reader.ReadInt32();
            if (num > 0)
            {
                this.CCGroupKeys = new ObjectKey[num];
                for (int j = 0; j < num; j++)
                {
                    string typeName = this.Reader.ReadString();
                    int num3 = this.Reader.ReadInt32();
                    Type objType = TypeManager.Instance[typeName];
                    this.CCGroupKeys[j] = new ObjectKey(objType, num3);
                }
            }
            num = this.Reader.ReadInt32();
            if (num > 0)
            {
                this.BCCGroupKeys = new ObjectKey[num];
                for (int k = 0; k < num; k++)
                {
                    string typeName = this.Reader.ReadString();
                    int num3 = this.Reader.ReadInt32();
                    Type objType = TypeManager.Instance[typeName];
                    this.BCCGroupKeys[k] = new ObjectKey(objType, num3);
                }
            }
            num = this.Reader.ReadInt32();
            if (num > 0)
            {
                this.Attachments = new string[num];
                for (int m = 0; m < num; m++)
                {
                    string str2 = this.Reader.ReadString();
                    this.Attachments[m] = str2;
                }
            }
            num = this.Reader.ReadInt32();
            if (num > 0)
            {
                this.DocumentKeys = new ObjectKey[num];
                for (int n = 0; n < num; n++)
                {
                    string typeName = this.Reader.ReadString();
                    int num3 = this.Reader.ReadInt32();
                    Type objType = TypeManager.Instance[typeName];
                    this.DocumentKeys[n] = new ObjectKey(objType, num3);
                }
            }
        }

        public virtual void Save(BinaryWriter writer, ObjectKey sender, string senderName)
        {
            // Layout: the sender flag and block, the requested and last-tried times, four flagged
            // strings, then five count-prefixed lists. For example, two ToGroupKeys write 2
            // followed by two pairs of type name and int.
            Guid empty = Guid.Empty;
            bool value = false;
            value = false;
            if (sender == null)
            {
                value = true;
                writer.Write(value);
            }
            else
            {
                writer.Write(value);
                empty = sender.Guid;
                Type classType = sender.ClassType;
                writer.Write(empty.ToString());
                writer.Write(classType.ToString());
                // senderName must not be null when a sender is given, since BinaryWriter rejects
                // null strings.
                writer.Write(senderName);
            }
            // A new file always gets the current UTC time as the requested time and MinValue as
            // the last-tried time. The RequestedTime and LastTriedTime properties are not written.
            DateTime now = DateTime.Now.ToUniversalTime();
            long num = now.ToBinary();
            writer.Write(num);
            now = DateTime.MinValue;
            num = now.ToBinary();
            writer.Write(num);
            value = false;
            if (this.From == null)
            {
                value = true;
                writer.Write(value);
            }
            else
            {
                writer.Write(value);
                writer.Write(this.From);
            }
            value = false;
            if (this.To == null)
            {
                value = true;
                writer.Write(value);
            }
            else
            {
                writer.Write(value);
                writer.Write(this.To);
            }
            value = false;
            if (this.Subject == null)
            {
                value = true;
                writer.Write(value);
            }
            else
            {
                writer.Write(value);
                writer.Write(this.Subject);
            }
            value = false;
            if (this.Body == null)
            {
                value = true;
                writer.Write(value);
            }
            else
            {
                writer.Write(value);
                writer.Write(this.Body);
            }
            int num2 = 0;
            if (this.ToGroupKeys != null)
            {
                num2 = this.ToGroupKeys.Length;
                writer.Write(num2);
                // Only the class type and the first key value, as an int, are stored. Load
                // rebuilds each key from just those two.
                foreach (ObjectKey key in this.ToGroupKeys)
                {
                    writer.Write(key.ClassType.ToString());
                    writer.Write((int) key.Values[0]);
                }
            }
            else
            {
                num2 = 0;
                writer.Write(num2);
            }
            if (this.CCGroupKeys != null)
            {
                num2 = this.CCGroupKeys.Length;
                writer.Write(num2);
                foreach (ObjectKey key2 in this.CCGroupKeys)
                {
                    writer.Write(key2.ClassType.ToString());
                    writer.Write((int) key2.Values[0]);
                }
            }
            else
            {
                num2 = 0;
                writer.Write(num2);
            }
            if (this.BCCGroupKeys != null)
            {
                num2 = this.BCCGroupKeys.Length;
                writer.Write(num2);
                foreach (ObjectKey key3 in this.BCCGroupKeys)
                {
                    writer.Write(key3.ClassType.ToString());
                    writer.Write((int) key3.Values[0]);
                }
            }
            else
            {
                num2 = 0;
                writer.Write(num2);
            }
            if (this.Attachments != null)
            {
                num2 = this.Attachments.Length;
                writer.Write(num2);
                // Attachment entries must not be null; each is written as a plain string.
                foreach (string str in this.Attachments)
                {
                    writer.Write(str.ToString());
                }
            }
            else
            {
                num2 = 0;
                writer.Write(num2);
            }
            if (this.DocumentKeys != null)
            {
                num2 = this.DocumentKeys.Length;
                writer.Write(num2);
                foreach (ObjectKey key4 in this.DocumentKeys)
                {
                    writer.Write(key4.ClassType.ToString());
                    writer.Write((int) key4.Values[0]);
                }
            }
            else
            {
                num2 = 0;
                writer.Write(num2);
            }
        }

        /// <summary>
        /// Nothing is written and FileName stays unchanged when the folder does not exist.
        /// FileMode.Create overwrites any file already at the generated name.
        /// </summary>
        public virtual void Save(DirectoryInfo emailWorkingDir, ObjectKey sender, string senderName)
        {
            if (emailWorkingDir.Exists)
            {
                this.FileName = FileNameHandler.GeneratedPaddedFileName($@"{emailWorkingDir.FullName}\email", '0', 7);
                using (BinaryWriter writer = new BinaryWriter(File.Open(this.FileName, FileMode.Create)))
                {
                    this.Save(writer, sender, senderName);
                }
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// This releases the reader and the embedded objects, but the message file stays on disk
        /// until Delete. EmbeddedObjects and Sent are not part of the saved file.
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

        protected BinaryReader Reader { get; set; }

        public bool Sent { get; set; }

        public string Subject { get; set; }

        public IList<string> TraceMessages { get; set; }

        public string To { get; set; }

        public ObjectKey[] ToGroupKeys { get; set; }

        public ObjectKey[] DocumentKeys { get; set; }
    }
}
