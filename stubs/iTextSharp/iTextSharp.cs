// Stand-in for iTextSharp 4.x (iTextSharp.text and iTextSharp.text.pdf), which no registry here serves.
// Only the members GenericMethods.GeneratePasswordPdf calls, as a plain stand-in handing on to PDFsharp:
// elements are written top-down on the document's pages, text in the font registered with FontFactory,
// images at their size; PdfStamper saves the document with the user and owner password.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;

namespace iTextSharp.text
{
    public interface IElement
    {
    }

    public class Rectangle
    {
        public Rectangle(float width, float height)
        {
            Width = width;
            Height = height;
        }

        public float Width { get; private set; }
        public float Height { get; private set; }
    }

    public static class PageSize
    {
        public static readonly Rectangle A4 = new Rectangle(595f, 842f);
    }

    public static class Element
    {
        public const int ALIGN_LEFT = 0;
        public const int ALIGN_CENTER = 1;
        public const int ALIGN_RIGHT = 2;
    }

    public class Font
    {
        public const int NORMAL = 0;
        public const int BOLD = 1;
        public const int ITALIC = 2;
        public const int UNDERLINE = 4;
        public const int STRIKETHRU = 8;

        internal Font(string family, float size, int style)
        {
            Family = family;
            Size = size;
            Style = style;
        }

        internal string Family { get; private set; }
        internal float Size { get; private set; }
        internal int Style { get; private set; }

        internal XFont ToXFont()
        {
            XFontStyleEx style = XFontStyleEx.Regular;
            if ((Style & BOLD) != 0) style |= XFontStyleEx.Bold;
            if ((Style & ITALIC) != 0) style |= XFontStyleEx.Italic;
            if ((Style & UNDERLINE) != 0) style |= XFontStyleEx.Underline;
            if ((Style & STRIKETHRU) != 0) style |= XFontStyleEx.Strikeout;
            return new XFont(Family, Size, style);
        }
    }

    /// <summary>Fonts by the alias they are registered under; PDFsharp reads them through this resolver.</summary>
    public static class FontFactory
    {
        private static readonly Dictionary<string, string> fontFiles = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        static FontFactory()
        {
            if (GlobalFontSettings.FontResolver == null)
                GlobalFontSettings.FontResolver = new RegisteredFontResolver();
        }

        public static void Register(string path, string alias)
        {
            if (!File.Exists(path))
                throw new FileNotFoundException("Font file not found", path);
            fontFiles[alias] = path;
        }

        public static Font GetFont(string name, float size, int style)
        {
            return new Font(name, size, style);
        }

        internal static Font Default
        {
            get { return new Font(fontFiles.Keys.FirstOrDefault() ?? "", 12f, Font.NORMAL); }
        }

        private class RegisteredFontResolver : IFontResolver
        {
            public FontResolverInfo ResolveTypeface(string familyName, bool isBold, bool isItalic)
            {
                return fontFiles.ContainsKey(familyName) ? new FontResolverInfo(familyName, isBold, isItalic) : null;
            }

            public byte[] GetFont(string faceName)
            {
                return File.ReadAllBytes(fontFiles[faceName]);
            }
        }
    }

    public class Chunk : IElement
    {
        public Chunk(string content) : this(content, null)
        {
        }

        public Chunk(string content, Font font)
        {
            Content = content;
            Font = font;
        }

        internal string Content { get; private set; }
        internal Font Font { get; private set; }
    }

    public class ListItem : Chunk
    {
        public ListItem(string content, Font font) : base(content, font)
        {
        }
    }

    public class List : IElement
    {
        internal readonly List<ListItem> Items = new List<ListItem>();

        public Chunk ListSymbol { get; set; }

        public bool Add(ListItem item)
        {
            Items.Add(item);
            return true;
        }
    }

    public class Paragraph : IElement
    {
        internal readonly List<IElement> Elements = new List<IElement>();

        public bool Add(IElement element)
        {
            Elements.Add(element);
            return true;
        }
    }

    public class Image : IElement
    {
        private Image(string path)
        {
            Path = path;
            using (XImage image = XImage.FromFile(path))
            {
                Width = (float)image.PointWidth;
                Height = (float)image.PointHeight;
            }
        }

        internal string Path { get; private set; }
        public int Alignment { get; set; }
        public float Width { get; private set; }
        public float Height { get; private set; }

        public static Image GetInstance(string url)
        {
            // The argument is parsed as an absolute URI and only its local path is loaded, so a
            // relative file name throws here. iTextSharp's GetInstance also accepts plain file
            // names.
            return new Image(new Uri(url).LocalPath);
        }

        public void ScaleAbsolute(float width, float height)
        {
            Width = width;
            Height = height;
        }
    }

    public class Cell
    {
        public Cell(IElement element)
        {
            // Only a Chunk is kept, and any other element leaves Content null. iTextSharp's Cell
            // instead holds whatever element it is given.
            Content = element as Chunk;
        }

        internal Chunk Content { get; private set; }
        public int HorizontalAlignment { get; set; }
        public float BorderWidth { get; set; }
    }

    public class Table : IElement
    {
        internal readonly List<Cell> Cells = new List<Cell>();

        public Table(int columns)
        {
            Columns = columns;
        }

        internal int Columns { get; private set; }
        /// <summary>
        /// The table's Alignment and BorderWidth are stored but never read: tables here always span
        /// the content width from the left margin with no outer border. iTextSharp positions and
        /// borders the table by these values.
        /// </summary>
        public int Alignment { get; set; }
        public float BorderWidth { get; set; }
        public float Cellpadding { get; set; }

        public void AddCell(Cell cell)
        {
            Cells.Add(cell);
        }
    }

    /// <summary>Lays the added elements out top-down, a new page when one is full, and saves to the writer's stream.</summary>
    public class Document
    {
        private readonly Rectangle pageSize;
        private readonly float marginLeft, marginRight, marginTop, marginBottom;
        private PdfDocument pdf;
        private XGraphics graphics;
        private double y;

        public Document(Rectangle pageSize, float marginLeft, float marginRight, float marginTop, float marginBottom)
        {
            this.pageSize = pageSize;
            this.marginLeft = marginLeft;
            this.marginRight = marginRight;
            this.marginTop = marginTop;
            this.marginBottom = marginBottom;
        }

        internal Stream Output { get; set; }

        private double ContentWidth
        {
            get { return pageSize.Width - marginLeft - marginRight; }
        }

        public void Open()
        {
            pdf = new PdfDocument();
            NewPage();
        }

        public bool Add(IElement element)
        {
            Paragraph paragraph = element as Paragraph;
            foreach (IElement part in paragraph != null ? paragraph.Elements : new List<IElement> { element })
            {
                // Each chunk of a paragraph starts its own line and no line is wrapped. iTextSharp
                // runs a paragraph's chunks together and wraps them at the margin.
                if (part is Chunk chunk)
                    WriteText(chunk.Content, chunk.Font, Element.ALIGN_LEFT, marginLeft, ContentWidth);
                else if (part is List list)
                    foreach (ListItem item in list.Items)
                        WriteText((list.ListSymbol != null ? list.ListSymbol.Content : "") + item.Content, item.Font, Element.ALIGN_LEFT, marginLeft, ContentWidth);
                else if (part is Image image)
                    WriteImage(image);
                else if (part is Table table)
                    WriteTable(table);
            }
            return true;
        }

        public void Close()
        {
            if (pdf == null)
                return;
            graphics.Dispose();
            pdf.Save(Output, false);
            Output.Close();
            pdf = null;
        }

        private void NewPage()
        {
            if (graphics != null)
                graphics.Dispose();
            PdfPage page = pdf.AddPage();
            page.Width = XUnit.FromPoint(pageSize.Width);
            page.Height = XUnit.FromPoint(pageSize.Height);
            graphics = XGraphics.FromPdfPage(page);
            y = marginTop;
        }

        private void Reserve(double height)
        {
            if (y + height > pageSize.Height - marginBottom && y > marginTop)
                NewPage();
        }

        private double Align(int alignment, double left, double width, double itemWidth)
        {
            if (alignment == Element.ALIGN_CENTER)
                return left + (width - itemWidth) / 2;
            if (alignment == Element.ALIGN_RIGHT)
                return left + width - itemWidth;
            return left;
        }

        private void WriteText(string text, Font font, int alignment, double left, double width)
        {
            XFont xfont = (font ?? FontFactory.Default).ToXFont();
            double lineHeight = xfont.GetHeight();
            foreach (string line in text.Split('\n'))
            {
                Reserve(lineHeight);
                double x = Align(alignment, left, width, graphics.MeasureString(line, xfont).Width);
                graphics.DrawString(line, xfont, XBrushes.Black, x, y, XStringFormats.TopLeft);
                y += lineHeight;
            }
        }

        private void WriteImage(Image image)
        {
            Reserve(image.Height);
            using (XImage xImage = XImage.FromFile(image.Path))
                graphics.DrawImage(xImage, Align(image.Alignment, marginLeft, ContentWidth, image.Width), y, image.Width, image.Height);
            y += image.Height;
        }

        private void WriteTable(Table table)
        {
            double cellWidth = ContentWidth / Math.Max(1, table.Columns);
            for (int start = 0; start < table.Cells.Count; start += table.Columns)
            {
                double rowHeight = 0;
                for (int i = start; i < Math.Min(start + table.Columns, table.Cells.Count); i++)
                    rowHeight = Math.Max(rowHeight, (table.Cells[i].Content.Font ?? FontFactory.Default).ToXFont().GetHeight() + 2 * table.Cellpadding);
                Reserve(rowHeight);
                double top = y;
                for (int i = start; i < Math.Min(start + table.Columns, table.Cells.Count); i++)
                {
                    Cell cell = table.Cells[i];
                    double left = marginLeft + (i - start) * cellWidth;
                    if (cell.BorderWidth > 0)
                        graphics.DrawRectangle(new XPen(XColors.Black, cell.BorderWidth), left, top, cellWidth, rowHeight);
                    y = top + table.Cellpadding;
                    WriteText(cell.Content.Content, cell.Content.Font, cell.HorizontalAlignment, left + table.Cellpadding, cellWidth - 2 * table.Cellpadding);
                }
                y = top + rowHeight;
            }
        }
    }
}

namespace iTextSharp.text.pdf
{
    public class PdfWriter
    {
        public const int AllowPrinting = 4;
        public const int AllowCopy = 16;

        private PdfWriter()
        {
        }

        public static PdfWriter GetInstance(Document document, Stream os)
        {
            document.Output = os;
            return new PdfWriter();
        }
    }

    /// <summary>Reads the whole PDF from the stream, as iTextSharp's reader does.</summary>
    public class PdfReader
    {
        public PdfReader(Stream stream)
        {
            MemoryStream copy = new MemoryStream();
            stream.CopyTo(copy);
            Content = copy.ToArray();
        }

        internal byte[] Content { get; private set; }

        /// <summary>
        /// The body is empty here, whereas iTextSharp's Close releases the reader's resources.
        /// </summary>
        public void Close()
        {
        }
    }

    /// <summary>Writes the reader's document, encrypted with the passwords given, to the stream at its position.</summary>
    public class PdfStamper
    {
        private readonly PdfDocument pdf;
        private readonly Stream output;

        public PdfStamper(PdfReader reader, Stream os)
        {
            pdf = PdfSharp.Pdf.IO.PdfReader.Open(new MemoryStream(reader.Content), PdfSharp.Pdf.IO.PdfDocumentOpenMode.Modify);
            output = os;
        }

        /// <summary>
        /// Setting this has no effect in the stub, whereas iTextSharp flattens free-text
        /// annotations on close when it is true.
        /// </summary>
        public bool FreeTextFlattening { get; set; }

        /// <summary>
        /// The strength flag is ignored and only the print and copy bits of permissions are read.
        /// In iTextSharp, strength chooses 128-bit over 40-bit encryption.
        /// </summary>
        public void SetEncryption(bool strength, string userPassword, string ownerPassword, int permissions)
        {
            pdf.SecuritySettings.UserPassword = userPassword;
            pdf.SecuritySettings.OwnerPassword = ownerPassword;
            pdf.SecuritySettings.PermitPrint = (permissions & PdfWriter.AllowPrinting) != 0;
            pdf.SecuritySettings.PermitExtractContent = (permissions & PdfWriter.AllowCopy) != 0;
        }

        public void Close()
        {
            pdf.Save(output, false);
            output.Close();
        }
    }
}
