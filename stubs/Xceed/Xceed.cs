// Stand-in for Xceed DocX (not served by any registry). SURFACE ONLY - the stubs issue fills it in.
using System;
using System.IO;

namespace Xceed.Document.NET
{
    public enum DocumentTypes { Document, Template, Pdf }

    public sealed class Font
    {
        public Font(string name) { }
    }

    public class Paragraph
    {
        public Paragraph Append(string text) { throw new NotImplementedException(); }
        public Paragraph Font(Font font) { throw new NotImplementedException(); }
    }

    public abstract class Document : IDisposable
    {
        public Paragraph InsertParagraph() { throw new NotImplementedException(); }
        public void Save(string password = "") { throw new NotImplementedException(); }
        public string Text { get { throw new NotImplementedException(); } }
        public void Dispose() { }
    }
}

namespace Xceed.Words.NET
{
    using Xceed.Document.NET;

    public class DocX : Xceed.Document.NET.Document
    {
        public static DocX Create(string filename, DocumentTypes documentType = DocumentTypes.Document) { throw new NotImplementedException(); }
        public static DocX Load(Stream stream) { throw new NotImplementedException(); }
    }
}
