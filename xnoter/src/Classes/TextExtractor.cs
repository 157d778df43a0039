/*
 * Reads the plain text out of PDF and Word .docx files. Each reader catches and ignores any
 * exception, so the caller gets back an empty string when nothing could be read, or the text
 * gathered before a failure.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using iTextSharp.text.pdf.parser;
using iTextSharp.text.pdf;
using Xceed.Words.NET;

namespace xnoter.Classes
{
    public static class TextExtractor
    {
        public static string ReadPDF(string filename)
        {
            StringBuilder buff = new StringBuilder();
            // A missing file skips extraction entirely and returns an empty string.
            if (System.IO.File.Exists(filename))
            {
                try
                {
                    PdfReader reader = new PdfReader(filename);
                    // PDF pages are numbered from 1, so the loop runs from 1 up to NumberOfPages
                    // inclusive.
                    for (int i = 1; i <= reader.NumberOfPages; i++)
                    {
                        ITextExtractionStrategy its = new SimpleTextExtractionStrategy();
                        // The page text is appended as extracted, with no pass through the
                        // system code page, which would turn other characters into "?".
                        String page = PdfTextExtractor.GetTextFromPage(reader, i, its);
                        // Pages are joined with no separator between them.
                        buff.Append(page);
                    }
                    reader.Close();
                }
                catch { }
            }
            return buff.ToString();  
        }

        public static string ReadDOCX(string file)
        {
            string txt = "";
            try
            {
                // FileMode.Open throws on a missing file, and the catch below turns that into an
                // empty result.
                using (FileStream fs = new System.IO.FileStream(file, System.IO.FileMode.Open, System.IO.FileAccess.Read))
                {
                    DocX doc = DocX.Load(fs);
                    txt = doc.Text;
                    doc.Dispose();
                }
            }
            catch { }
            return txt;
        }
    }
}
