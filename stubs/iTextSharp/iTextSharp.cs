// Stand-in for iTextSharp 5 (not served by any registry). SURFACE ONLY - the stubs issue fills it in.
using System;
using System.IO;

namespace iTextSharp.text
{
    public interface IElement { }

    public class Paragraph : IElement
    {
        public Paragraph(string text) { }
    }

    public class Document
    {
        public bool Open() { throw new NotImplementedException(); }
        public bool Add(IElement element) { throw new NotImplementedException(); }
        public bool AddAuthor(string author) { throw new NotImplementedException(); }
        public bool AddCreator(string creator) { throw new NotImplementedException(); }
        public bool AddCreationDate() { throw new NotImplementedException(); }
        public bool AddSubject(string subject) { throw new NotImplementedException(); }
        public bool AddTitle(string title) { throw new NotImplementedException(); }
        public void Close() { throw new NotImplementedException(); }
    }
}

namespace iTextSharp.text.xml { internal static class Namespace { } }

namespace iTextSharp.text.pdf
{
    public class PdfWriter
    {
        public static PdfWriter GetInstance(iTextSharp.text.Document document, Stream os) { throw new NotImplementedException(); }
    }

    public class PdfReader
    {
        public PdfReader(string filename) { throw new NotImplementedException(); }
        public int NumberOfPages { get { throw new NotImplementedException(); } }
        public void Close() { }
    }
}

namespace iTextSharp.text.pdf.parser
{
    public interface ITextExtractionStrategy { }
    public class SimpleTextExtractionStrategy : ITextExtractionStrategy { }

    public static class PdfTextExtractor
    {
        public static string GetTextFromPage(iTextSharp.text.pdf.PdfReader reader, int pageNumber, ITextExtractionStrategy strategy) { throw new NotImplementedException(); }
    }
}
