// Stand-in for the ActiveReports export filters (see ../ActiveReports.csproj): each writes the lines of
// a report's result document in a plain form of its format (text, HTML, RTF, PDF, TIFF image, and an
// Excel XML workbook with one cell per tab-separated part of a line).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Security;
using System.Text;
using DataDynamics.ActiveReports.Document;

namespace DataDynamics.ActiveReports.Export
{
    /// <summary>Writes a report's result document to a stream.</summary>
    public interface IDocumentExport
    {
        void Export(Document.Document document, Stream stream);
    }

    internal static class ExportText
    {
        internal static IEnumerable<List<string>> PagesOf(Document.Document document)
        {
            if (document == null)
            {
                throw new InvalidOperationException("There is no document to export.");
            }
            return document.Pages.Cast<Page>().Select(page => page.Lines.ToList());
        }

        internal static void Write(Stream stream, string text, Encoding encoding)
        {
            byte[] bytes = encoding.GetBytes(text);
            stream.Write(bytes, 0, bytes.Length);
        }
    }
}

namespace DataDynamics.ActiveReports.Export.Text
{
    /// <summary>The lines of each page, a blank line between pages.</summary>
    public class TextExport : Component, IDocumentExport
    {
        public TextExport()
        {
            Encoding = Encoding.UTF8;
        }

        public Encoding Encoding { get; set; }

        public void Export(Document.Document document, Stream stream)
        {
            string text = string.Join("\r\n\r\n", ExportText.PagesOf(document).Select(lines => string.Join("\r\n", lines)));
            ExportText.Write(stream, text + "\r\n", Encoding ?? Encoding.UTF8);
        }
    }
}

namespace DataDynamics.ActiveReports.Export.Html
{
    /// <summary>An HTML page with one paragraph per line and one division per page.</summary>
    public class HtmlExport : Component, IDocumentExport
    {
        public void Export(Document.Document document, Stream stream)
        {
            StringBuilder html = new StringBuilder("<html>\r\n<body>\r\n");
            foreach (List<string> lines in ExportText.PagesOf(document))
            {
                html.Append("<div>\r\n");
                foreach (string line in lines)
                {
                    html.Append("<p>").Append(SecurityElement.Escape(line)).Append("</p>\r\n");
                }
                html.Append("</div>\r\n");
            }
            html.Append("</body>\r\n</html>\r\n");
            ExportText.Write(stream, html.ToString(), Encoding.UTF8);
        }
    }
}

namespace DataDynamics.ActiveReports.Export.Rtf
{
    /// <summary>An RTF document with one paragraph per line and a page break between pages.</summary>
    public class RtfExport : Component, IDocumentExport
    {
        public void Export(Document.Document document, Stream stream)
        {
            StringBuilder rtf = new StringBuilder(@"{\rtf1\ansi\deff0{\fonttbl{\f0 Arial;}}\f0\fs20 ");
            bool firstPage = true;
            foreach (List<string> lines in ExportText.PagesOf(document))
            {
                if (!firstPage)
                {
                    rtf.Append(@"\page ");
                }
                firstPage = false;
                foreach (string line in lines)
                {
                    foreach (char c in line)
                    {
                        if (c == '\\' || c == '{' || c == '}') rtf.Append('\\').Append(c);
                        else if (c == '\t') rtf.Append(@"\tab ");
                        else if (c > 127) rtf.Append(@"\u").Append((int)(short)c).Append('?');
                        else rtf.Append(c);
                    }
                    rtf.Append("\\par\r\n");
                }
            }
            rtf.Append('}');
            ExportText.Write(stream, rtf.ToString(), Encoding.ASCII);
        }
    }
}

namespace DataDynamics.ActiveReports.Export.Pdf
{
    /// <summary>
    /// Empty in this stub, so PdfExport writes no document settings. The ActiveReports options
    /// carry settings such as the title and author that go into the PDF file.
    /// </summary>
    public class PdfDocumentOptions
    {
    }

    /// <summary>
    /// Empty in this stub, so the PDF is written without encryption, passwords or permission
    /// limits, all of which the ActiveReports class can set.
    /// </summary>
    public class PdfSecurity
    {
    }

    /// <summary>A PDF file with one page per result page, its lines in Helvetica.</summary>
    public class PdfExport : Component, IDocumentExport
    {
        private PdfDocumentOptions _options = new PdfDocumentOptions();
        private PdfSecurity _security = new PdfSecurity();

        public PdfDocumentOptions Options
        {
            get { return _options; }
            set { _options = value; }
        }

        public PdfSecurity Security
        {
            get { return _security; }
            set { _security = value; }
        }

        /// <summary>
        /// In this stub the PDF holds only text: one fixed 612 by 792 point page per result page,
        /// its lines set in 10-point Helvetica from the top left. ActiveReports instead draws each
        /// page's rendered layout, including its fonts, lines and images.
        /// </summary>
        public void Export(Document.Document document, Stream stream)
        {
            List<List<string>> pages = ExportText.PagesOf(document).ToList();
            if (pages.Count == 0)
            {
                pages.Add(new List<string>());
            }
            Encoding latin1 = Encoding.GetEncoding("ISO-8859-1");
            List<string> objects = new List<string>();
            string kids = string.Join(" ", Enumerable.Range(0, pages.Count).Select(i => (4 + 2 * i) + " 0 R"));
            objects.Add("<< /Type /Catalog /Pages 2 0 R >>");
            objects.Add("<< /Type /Pages /Kids [" + kids + "] /Count " + pages.Count + " >>");
            objects.Add("<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>");
            for (int i = 0; i < pages.Count; i++)
            {
                StringBuilder content = new StringBuilder("BT /F1 10 Tf 72 720 Td 14 TL\n");
                foreach (string line in pages[i])
                {
                    content.Append('(').Append(line.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)").Replace('\t', ' ')).Append(") '\n");
                }
                content.Append("ET");
                objects.Add("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 612 792] /Resources << /Font << /F1 3 0 R >> >> /Contents " + (5 + 2 * i) + " 0 R >>");
                objects.Add("<< /Length " + latin1.GetByteCount(content.ToString()) + " >>\nstream\n" + content + "\nendstream");
            }

            MemoryStream pdf = new MemoryStream();
            List<long> offsets = new List<long>();
            ExportText.Write(pdf, "%PDF-1.4\n", latin1);
            for (int i = 0; i < objects.Count; i++)
            {
                offsets.Add(pdf.Length);
                ExportText.Write(pdf, (i + 1) + " 0 obj\n" + objects[i] + "\nendobj\n", latin1);
            }
            long xref = pdf.Length;
            StringBuilder trailer = new StringBuilder("xref\n0 " + (objects.Count + 1) + "\n0000000000 65535 f \n");
            foreach (long offset in offsets)
            {
                trailer.Append(offset.ToString("D10")).Append(" 00000 n \n");
            }
            trailer.Append("trailer\n<< /Size " + (objects.Count + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
            ExportText.Write(pdf, trailer.ToString(), latin1);
            pdf.WriteTo(stream);
        }
    }
}

namespace DataDynamics.ActiveReports.Export.Tiff
{
    /// <summary>A TIFF image of the pages' lines, the pages one below the other.</summary>
    public class TiffExport : Component, IDocumentExport
    {
        /// <summary>
        /// In this stub the TIFF is a single image, 850 pixels wide, with the lines of every page
        /// stacked 20 pixels apart and a blank line after each page. ActiveReports instead renders
        /// each page as its own image in the TIFF.
        /// </summary>
        public void Export(Document.Document document, Stream stream)
        {
            List<string> lines = new List<string>();
            foreach (List<string> page in ExportText.PagesOf(document))
            {
                lines.AddRange(page);
                lines.Add(string.Empty);
            }
            using (Font font = new Font("Arial", 10f))
            using (Bitmap bitmap = new Bitmap(850, Math.Max(1, lines.Count) * 20 + 40))
            {
                using (Graphics graphics = Graphics.FromImage(bitmap))
                {
                    graphics.Clear(Color.White);
                    for (int i = 0; i < lines.Count; i++)
                    {
                        graphics.DrawString(lines[i].Replace('\t', ' '), font, Brushes.Black, 20, 20 + i * 20);
                    }
                }
                bitmap.Save(stream, ImageFormat.Tiff);
            }
        }
    }
}

namespace DataDynamics.ActiveReports.Export.Xls
{
    /// <summary>An Excel XML workbook: a row per line, a cell per tab-separated part.</summary>
    public class XlsExport : Component, IDocumentExport
    {
        /// <summary>
        /// In this stub the output is SpreadsheetML, plain XML text with every cell typed as a
        /// string. ActiveReports writes a binary Excel workbook whose cells follow the report
        /// layout.
        /// </summary>
        public void Export(Document.Document document, Stream stream)
        {
            StringBuilder xml = new StringBuilder("<?xml version=\"1.0\"?>\r\n");
            xml.Append("<Workbook xmlns=\"urn:schemas-microsoft-com:office:spreadsheet\" xmlns:ss=\"urn:schemas-microsoft-com:office:spreadsheet\">\r\n");
            xml.Append("<Worksheet ss:Name=\"Report\"><Table>\r\n");
            foreach (string line in ExportText.PagesOf(document).SelectMany(lines => lines))
            {
                xml.Append("<Row>");
                foreach (string cell in line.Split('\t'))
                {
                    xml.Append("<Cell><Data ss:Type=\"String\">").Append(SecurityElement.Escape(cell)).Append("</Data></Cell>");
                }
                xml.Append("</Row>\r\n");
            }
            xml.Append("</Table></Worksheet>\r\n</Workbook>\r\n");
            ExportText.Write(stream, xml.ToString(), Encoding.UTF8);
        }
    }
}
