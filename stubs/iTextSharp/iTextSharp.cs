// Stand-in for iTextSharp 5, which no package registry serves. Only the members that the program
// calls are here; the PDF work is handed on to PdfPig. Close writes an A4 PDF with iText's default
// margins and 12-point text, wrapped onto lines and pages, with the metadata that was added. The
// text is set in a system TrueType font (Arial or DejaVu Sans), else in Helvetica; characters the
// font cannot show are left out, as iText does with its default font.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UglyToad.PdfPig;
using UglyToad.PdfPig.Content;
using UglyToad.PdfPig.Core;
using UglyToad.PdfPig.DocumentLayoutAnalysis.TextExtractor;
using UglyToad.PdfPig.Fonts.Standard14Fonts;
using UglyToad.PdfPig.Writer;

namespace iTextSharp.text
{
    public class Paragraph
    {
        internal readonly string Text;

        public Paragraph(string text)
        {
            Text = text;
        }
    }

    public class Document
    {
        const double Margin = 36, FontSize = 12, Leading = 16;

        readonly List<Paragraph> paragraphs = new List<Paragraph>();
        readonly PdfDocumentBuilder builder = new PdfDocumentBuilder();
        internal Stream Output;
        // A TrueType font shows far more than Helvetica, which PdfPig writes for ASCII only.
        static readonly string TrueType = new[] { Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Fonts), "arial.ttf"),
            "/usr/share/fonts/truetype/dejavu/DejaVuSans.ttf" }.FirstOrDefault(File.Exists);

        public bool Open() { return true; }

        public bool Add(Paragraph element)
        {
            paragraphs.Add(element);
            return true;
        }

        public bool AddAuthor(string author) { builder.DocumentInformation.Author = author; return true; }
        public bool AddCreator(string creator) { builder.DocumentInformation.Creator = creator; return true; }
        public bool AddSubject(string subject) { builder.DocumentInformation.Subject = subject; return true; }
        public bool AddTitle(string title) { builder.DocumentInformation.Title = title; return true; }

        public bool AddCreationDate()
        {
            builder.DocumentInformation.CreationDate = DateTime.Now.ToString("'D:'yyyyMMddHHmmss");
            return true;
        }

        /// <summary>Writes the PDF to the stream given to PdfWriter.GetInstance and closes it.</summary>
        public void Close()
        {
            if (Output == null)
                return;
            Func<PdfDocumentBuilder.AddedFont> addFont = () => TrueType != null ? builder.AddTrueTypeFont(File.ReadAllBytes(TrueType)) : builder.AddStandard14Font(Standard14Font.Helvetica);
            var font = addFont();
            var measured = font;
            var inFont = new HashSet<char>();
            var first = builder.AddPage(PageSize.A4);
            var page = first;
            double top = page.PageSize.Height - Margin - FontSize, y = top, lineWidth = page.PageSize.Width - 2 * Margin;
            var widths = new Dictionary<char, double>();
            Func<char, double> width = c =>
            {
                double w;
                if (!widths.TryGetValue(c, out w))
                {
                    // A character the font cannot show gets -1 and is left out.
                    try { w = TrueType == null && c > '~' ? -1 : first.MeasureText(c.ToString(), FontSize, new PdfPoint(0, 0), measured).Last().EndBaseLine.X; }
                    catch { w = -1; }
                    widths[c] = w;
                }
                return w;
            };
            foreach (var line in paragraphs.SelectMany(p => Wrap(p.Text ?? "", lineWidth, width)))
            {
                if (y < Margin)
                {
                    page = builder.AddPage(PageSize.A4);
                    y = top;
                }
                // PdfPig puts at most 255 characters in one TrueType font, so a new copy takes the rest.
                if (TrueType != null && inFont.Union(line).Count() > 255)
                {
                    font = addFont();
                    inFont.Clear();
                }
                inFont.UnionWith(line);
                if (line.Length > 0)
                    page.AddText(line, FontSize, new PdfPoint(Margin, y), font);
                y -= Leading;
            }
            var bytes = builder.Build();
            Output.Write(bytes, 0, bytes.Length);
            Output.Close();
            Output = null;
        }

        static IEnumerable<string> Wrap(string text, double lineWidth, Func<char, double> width)
        {
            foreach (var raw in text.Replace("\r\n", "\n").Replace('\t', ' ').Split('\n'))
            {
                var line = new string(raw.Where(c => width(c) >= 0).ToArray());
                while (true)
                {
                    // Break at the last space that fits, or inside a word longer than a line.
                    int fit = 0;
                    double used = 0;
                    while (fit < line.Length && used + width(line[fit]) <= lineWidth)
                        used += width(line[fit++]);
                    if (fit == line.Length)
                        break;
                    int space = line.LastIndexOf(' ', fit);
                    int cut = space > 0 ? space : Math.Max(fit, 1);
                    yield return line.Substring(0, cut);
                    line = line.Substring(cut).TrimStart(' ');
                }
                yield return line;
            }
        }
    }
}

namespace iTextSharp.text.xml { internal static class Namespace { } }

namespace iTextSharp.text.pdf
{
    public class PdfWriter
    {
        /// <summary>Attaches the stream; Document.Close writes the PDF to it and closes it.</summary>
        public static PdfWriter GetInstance(iTextSharp.text.Document document, Stream os)
        {
            document.Output = os;
            return new PdfWriter();
        }
    }

    public class PdfReader
    {
        internal readonly PdfDocument Pdf;

        public PdfReader(string filename)
        {
            Pdf = PdfDocument.Open(filename);
        }

        public int NumberOfPages { get { return Pdf.NumberOfPages; } }

        public void Close()
        {
            Pdf.Dispose();
        }
    }
}

namespace iTextSharp.text.pdf.parser
{
    public interface ITextExtractionStrategy { }
    public class SimpleTextExtractionStrategy : ITextExtractionStrategy { }

    public static class PdfTextExtractor
    {
        /// <summary>The text of a page (numbered from 1), its lines separated by "\n".</summary>
        public static string GetTextFromPage(iTextSharp.text.pdf.PdfReader reader, int pageNumber, ITextExtractionStrategy strategy)
        {
            return ContentOrderTextExtractor.GetText(reader.Pdf.GetPage(pageNumber));
        }
    }
}
