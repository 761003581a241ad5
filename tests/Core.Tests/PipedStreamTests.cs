using System.IO;
using System.Threading;
using LanneDex.CrossFire.Common.Shared;
using Xunit;

namespace Core.Tests
{
    public class PipedStreamTests
    {
        [Fact]
        public void Close_AfterAnEmptyWrite_EndsTheBlockedReadAndReturnsOnBothSides()
        {
            var pipe = new PipedStream { WriteTimeout = 2000 };
            int read = -1;
            var reader = new Thread(() =>
            {
                read = pipe.Read(new byte[16], 0, 16);
                pipe.Close();
            });
            reader.Start();
            // the reader waits in Read for the writer
            while (reader.ThreadState != ThreadState.WaitSleepJoin)
            {
                Thread.Sleep(10);
            }

            // the writer has nothing to write and closes at once
            pipe.Close();

            Assert.True(reader.Join(5000));
            Assert.Equal(0, read);
        }
    }
}
