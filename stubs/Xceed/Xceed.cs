// Stand-in for Xceed DocX, which no package registry serves. Only the members that the program
// calls are here; the .docx work is handed on to DocumentFormat.OpenXml. As in DocX, "\n" and
// "\t" in appended text become line breaks and tabs, Font applies to the text appended just
// before it, and Text gives the paragraphs separated by "\n".
using System;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace Xceed.Document.NET
{
    public enum DocumentTypes { Document }

    public sealed class Font
    {
        internal readonly string Name;

        public Font(string name)
        {
            if (string.IsNullOrEmpty(name))
                throw new ArgumentNullException("name");
            Name = name;
        }
    }

    public class Paragraph
    {
        readonly W.Paragraph xml;
        W.Run last;

        internal Paragraph(W.Paragraph xml)
        {
            this.xml = xml;
        }

        public Paragraph Append(string text)
        {
            last = new W.Run();
            var parts = text.Replace("\r\n", "\n").Split('\n');
            for (int i = 0; i < parts.Length; i++)
            {
                if (i > 0)
                    last.Append(new W.Break());
                var cells = parts[i].Split('\t');
                for (int j = 0; j < cells.Length; j++)
                {
                    if (j > 0)
                        last.Append(new W.TabChar());
                    if (cells[j].Length > 0)
                        last.Append(new W.Text(cells[j]) { Space = SpaceProcessingModeValues.Preserve });
                }
            }
            xml.Append(last);
            return this;
        }

        public Paragraph Font(Font font)
        {
            if (last != null)
                last.RunProperties = new W.RunProperties(new W.RunFonts { Ascii = font.Name, HighAnsi = font.Name, ComplexScript = font.Name, EastAsia = font.Name });
            return this;
        }
    }

    public abstract class Document : IDisposable
    {
        internal string FileName;
        internal W.Body Body = new W.Body();

        public Paragraph InsertParagraph()
        {
            var p = new W.Paragraph();
            Body.Append(p);
            return new Paragraph(p);
        }

        /// <summary>Writes the document to the file given to Create; the password is ignored.</summary>
        public void Save(string password = "")
        {
            using (var docx = WordprocessingDocument.Create(FileName, WordprocessingDocumentType.Document))
            {
                docx.AddMainDocumentPart().Document = new W.Document((W.Body)Body.CloneNode(true));
            }
        }

        public string Text
        {
            get
            {
                return string.Join("\n", Body.Descendants<W.Paragraph>().Select(p => string.Concat(p.Descendants().Select(e =>
                    e is W.Text ? e.InnerText : e is W.Break ? "\n" : e is W.TabChar ? "\t" : ""))));
            }
        }

        public void Dispose() { }
    }
}

namespace Xceed.Words.NET
{
    using Xceed.Document.NET;

    public class DocX : Xceed.Document.NET.Document
    {
        /// <summary>A new, empty document in memory; nothing reaches the file until Save.</summary>
        public static DocX Create(string filename, DocumentTypes documentType = DocumentTypes.Document)
        {
            return new DocX { FileName = filename };
        }

        public static DocX Load(Stream stream)
        {
            using (var docx = WordprocessingDocument.Open(stream, false))
            {
                return new DocX { Body = (W.Body)docx.MainDocumentPart.Document.Body.CloneNode(true) };
            }
        }
    }
}
