using System.IO;
using wflib120;
using Xunit;

namespace xnoter.Tests
{
    [Collection("Program")]
    public class FilerTests
    {
        [Fact]
        public void WritesAppendsReadsAndCounts()
        {
            string dir = Path.Combine(Path.GetTempPath(), "filer-" + Path.GetRandomFileName());
            Filer.CreateFolder(dir);
            Assert.True(Directory.Exists(dir));
            Filer.CreateFolder(Path.Combine(dir, "sub"));

            string file = Path.Combine(dir, "a.txt");
            Filer.WriteText(file, "one");
            Filer.WriteAppendText(file, "two");
            Assert.Equal("one\ntwo\n", Filer.ReadText(file).Replace("\r\n", "\n"));
            Assert.Equal("2", Filer.CountLines(file));

            Assert.Equal("1", Filer.CountFiles(dir));
            Assert.Equal("1", Filer.CountSubfolders(dir));
            Assert.Equal("2", Filer.CountFilesAndFolders(dir));
            Directory.Delete(dir, true);
        }

        [Fact]
        public void MissingFileOrFolderIsSwallowed()
        {
            string missing = Path.Combine(Path.GetTempPath(), "missing-" + Path.GetRandomFileName());
            Filer.WriteText(Path.Combine(Path.GetTempPath(), "filer-known.txt"), "kept");
            // A failed read hands back what the last good read left.
            Assert.Equal("kept", Filer.ReadText(Path.Combine(Path.GetTempPath(), "filer-known.txt")).Trim());
            Assert.Equal("kept", Filer.ReadText(Path.Combine(missing, "x.txt")).Trim());
            // A failed count keeps the last good count.
            Assert.Equal(Filer.CountFiles(Path.GetTempPath()), Filer.CountFiles(missing));
        }
    }
}
