/*
 * Writes a two-line file, loads it through the handler, edits the second line in FileContents and
 * saves, then checks the file on disk and the handler's error list.
 */
using System.IO;
using UtilityLibrary;
using Xunit;

namespace SmallParts.Tests
{
    // 119's text file handler: a file loaded into memory as lines and saved back.
    public class TextFileHandlerTests
    {
        [Fact]
        public void SavingALoadedFileWritesTheEditedLinesBack()
        {
            string path = Path.GetTempFileName();
            try
            {
                File.WriteAllLines(path, new[] { "first", "second" });
                TextFileHandler file = new TextFileHandler(path);
                file.LoadFile();

                file.FileContents[1] = "changed";
                file.SaveFile();

                // An empty Errors list is part of the pass condition, alongside the file contents.
                Assert.Empty(file.Errors);
                Assert.Equal(new[] { "first", "changed" }, File.ReadAllLines(path));
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}
