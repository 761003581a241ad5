// Stand-in for the ActiveReports result document (see ../ActiveReports.csproj): the pages a run
// produced, each a list of text lines, saved to and loaded from a stream in a plain binary form.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;

namespace DataDynamics.ActiveReports.Document
{
    public enum PageOrientation
    {
        Default,
        Portrait,
        Landscape,
    }

    /// <summary>One page of a report's result: its text lines. It also measures text in inches.</summary>
    public class Page
    {
        private readonly List<string> _lines = new List<string>();
        private Font _font = new Font("Arial", 10f);

        public Font Font
        {
            get { return _font; }
            set { _font = value; }
        }

        public IList<string> Lines
        {
            get { return _lines; }
        }

        /// <summary>The size, in inches, of the text on one line in the page's font.</summary>
        public SizeF MeasureText(string text)
        {
            using (Bitmap bitmap = new Bitmap(1, 1))
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                graphics.PageUnit = GraphicsUnit.Inch;
                return graphics.MeasureString(text ?? string.Empty, _font);
            }
        }

        /// <summary>The size, in inches, of the text wrapped to the given width.</summary>
        public SizeF MeasureParagraphHeight(string text, float width)
        {
            using (Bitmap bitmap = new Bitmap(1, 1))
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                graphics.PageUnit = GraphicsUnit.Inch;
                return graphics.MeasureString(text ?? string.Empty, _font, new SizeF(width, float.MaxValue));
            }
        }
    }

    public class PagesCollection : CollectionBase
    {
        public Page this[int index]
        {
            get { return (Page)List[index]; }
        }

        public void Add(Page page)
        {
            List.Add(page);
        }
    }

    /// <summary>The pages a report run produced.</summary>
    public class Document : IDisposable
    {
        private readonly PagesCollection _pages = new PagesCollection();

        public PagesCollection Pages
        {
            get { return _pages; }
        }

        public bool CacheToDisk { get; set; }

        public string CacheToDiskLocation { get; set; }

        /// <summary>Every line of every page, in order.</summary>
        public IEnumerable<string> Lines()
        {
            foreach (Page page in _pages)
            {
                foreach (string line in page.Lines)
                {
                    yield return line;
                }
            }
        }

        /// <summary>Writes the page count, then for each page its line count and its lines.</summary>
        public void Save(Stream stream)
        {
            BinaryWriter writer = new BinaryWriter(stream, Encoding.UTF8);
            writer.Write(_pages.Count);
            foreach (Page page in _pages)
            {
                writer.Write(page.Lines.Count);
                foreach (string line in page.Lines)
                {
                    writer.Write(line ?? string.Empty);
                }
            }
            writer.Flush();
        }

        public void Save(string fileName)
        {
            using (Stream stream = new FileStream(fileName, FileMode.Create))
            {
                Save(stream);
            }
        }

        /// <summary>Reads what Save wrote; an empty stream throws EndOfStreamException.</summary>
        public void Load(Stream stream)
        {
            BinaryReader reader = new BinaryReader(stream, Encoding.UTF8);
            _pages.Clear();
            int pageCount = reader.ReadInt32();
            for (int i = 0; i < pageCount; i++)
            {
                Page page = new Page();
                int lineCount = reader.ReadInt32();
                for (int j = 0; j < lineCount; j++)
                {
                    page.Lines.Add(reader.ReadString());
                }
                _pages.Add(page);
            }
        }

        public void Dispose()
        {
            _pages.Clear();
        }
    }
}
