/*
 * Round-trips a queued e-mail through its file. Save writes the message into a fresh temporary
 * folder and sets FileName. A new EmailMessageInfo over a BinaryReader on that file reads it back
 * with Load, and Delete removes the file. The assertions fix which fields survive the file and how
 * empty values come back.
 */
using System;
using System.IO;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using Xunit;

namespace Contracts.Tests
{
    /// <summary>An outgoing e-mail is queued as a file in the e-mail working folder and read back to be sent.</summary>
    public class EmailQueueTests
    {
        public EmailQueueTests()
        {
            TypeManager.Instance.LoadAllAssemblies(AppDomain.CurrentDomain.BaseDirectory, false);
        }

        [Fact]
        public void QueuedMessageIsLoadedBackFromItsFileAndDeleted()
        {
            // A unique folder for each run keeps other queue files out of the way, and finally
            // removes it with all its contents.
            DirectoryInfo folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "emailqueue-" + Guid.NewGuid().ToString("N")));
            try
            {
                // Body is null, CCGroupKeys is empty and BCCGroupKeys is never set, so the test
                // sees how missing values are written.
                var message = new EmailMessageInfo
                {
                    From = "panel@site.example",
                    To = "guard@site.example",
                    Subject = "Door forced",
                    Body = null,
                    ToGroupKeys = new[] { new ObjectKey(typeof(IGroup), 4), new ObjectKey(typeof(IGroup), 9) },
                    CCGroupKeys = new ObjectKey[0],
                    Attachments = new[] { "report.pdf" },
                };
                message.Save(folder, new ObjectKey(typeof(IOperator), Guid.NewGuid()), "Admin");
                Assert.True(File.Exists(message.FileName));

                // The fields are filled by Load, after the constructor has been given a reader
                // over the saved file and the file's name.
                var loaded = new EmailMessageInfo(new BinaryReader(File.OpenRead(message.FileName)), message.FileName);
                loaded.Load();

                Assert.Equal("panel@site.example", loaded.From);
                Assert.Equal("guard@site.example", loaded.To);
                Assert.Equal("Door forced", loaded.Subject);
                Assert.Null(loaded.Body);
                Assert.Equal(new[] { new ObjectKey(typeof(IGroup), 4), new ObjectKey(typeof(IGroup), 9) }, loaded.ToGroupKeys);
                Assert.Equal(typeof(IGroup), loaded.ToGroupKeys[1].ClassType);
                Assert.Null(loaded.CCGroupKeys); // an empty list comes back as none
                Assert.Null(loaded.BCCGroupKeys);
                Assert.Equal(new[] { "report.pdf" }, loaded.Attachments);
                // RequestedTime, which the test never sets, comes back as UTC, and LastTriedTime
                // comes back as DateTime.MinValue.
                Assert.Equal(DateTimeKind.Utc, loaded.RequestedTime.Kind);
                Assert.Equal(DateTime.MinValue, loaded.LastTriedTime);

                loaded.Delete();
                Assert.False(File.Exists(message.FileName));
            }
            finally
            {
                // Recursive, so a failing assertion before Delete leaves no queue file behind.
                folder.Delete(true);
            }
        }
    }
}
