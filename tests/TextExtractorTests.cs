/*
 * Checks that ReadPDF and ReadDOCX return an empty string, not an exception, for a path that does
 * not exist and for a plain-text file in neither format.
 */
using System.IO;
using xnoter.Classes;
using Xunit;

namespace xnoter.Tests
{
    /// <summary>
    /// The program's readers give empty text for a missing or unreadable file.
    /// </summary>
    [Collection("Program")]
    public class TextExtractorTests
    {
        readonly string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        [Fact]
        public void UnreadableFilesGiveEmptyText()
        {
            Assert.Equal("", TextExtractor.ReadPDF(file + ".pdf"));
            Assert.Equal("", TextExtractor.ReadDOCX(file + ".docx"));
            File.WriteAllText(file, "not a document");
            Assert.Equal("", TextExtractor.ReadPDF(file));
            Assert.Equal("", TextExtractor.ReadDOCX(file));
            File.Delete(file);
        }
    }
}
