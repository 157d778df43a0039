using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Xceed.Words.NET;
using xnoter.Classes;
using Xunit;

namespace xnoter.Tests
{
    /// <summary>
    /// The program's readers get back the text of files written the way Main.3.cs exports a note.
    /// </summary>
    [Collection("Program")]
    public class TextExtractorTests
    {
        // Long enough to wrap onto many lines and several PDF pages.
        static readonly string body = "Año nuevo: café y canción.\n" + string.Join(" ", Enumerable.Range(1, 1500).Select(i => "word" + i))
            + "\n\nCreated: 01/02/2026 10:00:00";
        readonly string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        [Fact]
        public void ReadPdfGetsBackAnExportedNote()
        {
            using (FileStream stream = new FileStream(file + ".pdf", FileMode.Create, FileAccess.Write, FileShare.Read))
            {
                Document doc = new Document();
                PdfWriter.GetInstance(doc, stream);
                doc.Open();
                doc.Add(new Paragraph(body));
                doc.AddAuthor("tester");
                doc.AddCreator("Xnoter 2.0");
                doc.AddCreationDate();
                doc.AddSubject("Note");
                doc.AddTitle("New year");
                doc.Close();
            }
            string text = TextExtractor.ReadPDF(file + ".pdf");
            Assert.Contains("Año nuevo: café y canción.", text);
            Assert.EndsWith("Created: 01/02/2026 10:00:00", text);
            // Wrapped lines come back on lines of their own and the pages are joined as they are.
            Assert.Equal(Regex.Replace(body, @"\s", ""), Regex.Replace(text, @"\s", ""));
            File.Delete(file + ".pdf");
        }

        [Fact]
        public void ReadDocxGetsBackAnExportedNote()
        {
            var doc = DocX.Create(file + ".docx");
            var ext = doc.InsertParagraph();
            ext.Append(body).Font(new Xceed.Document.NET.Font("Arial"));
            doc.Save();
            Assert.Equal(body, TextExtractor.ReadDOCX(file + ".docx"));
            File.Delete(file + ".docx");
        }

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
