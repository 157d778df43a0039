/*
 * Checks wflib120.Filer against scratch files in the temp folder. The first test writes, appends,
 * reads and counts; the second checks that failed calls give false, null or "0" and not an earlier
 * result.
 */
using System.IO;
using wflib120;
using Xunit;

namespace xnoter.Tests
{
    /// <summary>
    /// xUnit never runs tests of the same collection, here "Program", in parallel with each other.
    /// </summary>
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
            // Each write is expected to end its text with a line break, which gives the two lines
            // counted next.
            Assert.Equal("one\ntwo\n", Filer.ReadText(file).Replace("\r\n", "\n"));
            Assert.Equal("2", Filer.CountLines(file));

            // The folder holds a.txt and sub, so it has 1 file, 1 subfolder and 2 entries in all.
            Assert.Equal("1", Filer.CountFiles(dir));
            Assert.Equal("1", Filer.CountSubfolders(dir));
            Assert.Equal("2", Filer.CountFilesAndFolders(dir));
            Directory.Delete(dir, true);
        }

        [Fact]
        public void MissingFileOrFolderGivesNoEarlierResult()
        {
            string missing = Path.Combine(Path.GetTempPath(), "missing-" + Path.GetRandomFileName());
            string known = Path.Combine(Path.GetTempPath(), "filer-known.txt");
            Assert.True(Filer.WriteText(known, "kept"));
            // A file that cannot be created is reported.
            Assert.False(Filer.WriteText(Path.Combine(missing, "x.txt"), "lost"));
            // A failed read gives null, not what the last good read left.
            Assert.Equal("kept", Filer.ReadText(known).Trim());
            Assert.Null(Filer.ReadText(Path.Combine(missing, "x.txt")));
            // A failed count gives 0, not the last good count.
            Assert.NotEqual("0", Filer.CountFiles(Path.GetTempPath()));
            Assert.Equal("0", Filer.CountFiles(missing));
            File.Delete(known);
        }
    }
}
