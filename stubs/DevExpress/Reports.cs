// Stand-in for DevExpress reports: a report is bands of labels and tables; exports hand the
// work to NPOI (XLS, XLSX) and PDFsharp (PDF), HTML is a plain table, printing goes through
// System.Drawing.Printing.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;

namespace DevExpress.XtraReports.UI
{
    public abstract class XRControl
    {
        public string Name { get; set; }
    }

    public class XRLabel : XRControl
    {
        public string Text { get; set; }
        public bool Bold { get; set; }
    }

    public class XRTableCell : XRControl
    {
        public string Text { get; set; }
    }

    public class XRTableRow : XRControl
    {
        public List<XRTableCell> Cells { get; } = new List<XRTableCell>();
    }

    /// <summary>A table; its first row is the header row.</summary>
    public class XRTable : XRControl
    {
        public List<XRTableRow> Rows { get; } = new List<XRTableRow>();
    }

    public abstract class Band
    {
        public List<XRControl> Controls { get; } = new List<XRControl>();
    }

    public class ReportHeaderBand : Band { }
    public class DetailBand : Band { }

    /// <summary>A report: its bands' labels as lines and tables as grids, exported or printed.</summary>
    public class XtraReport : IDisposable
    {
        public List<Band> Bands { get; } = new List<Band>();
        /// <summary>The PDF's pages lie on their side (printed pages stay upright: Mono shrinks a landscape printed page).</summary>
        public bool Landscape { get; set; }
        public string DisplayName { get; set; } = "Report";

        private IEnumerable<XRControl> controls() { return Bands.SelectMany(b => b.Controls); }

        /// <summary>
        /// Both workbook exports write each label as one cell in the first column, and each table's
        /// cells by row and column, one sheet row after another. DevExpress exports place controls
        /// by their layout positions and styles.
        /// </summary>
        public void ExportToXls(string file) { exportToWorkbook(new HSSFWorkbook(), file); }
        public void ExportToXlsx(string file) { exportToWorkbook(new XSSFWorkbook(), file); }

        private void exportToWorkbook(IWorkbook book, string file)
        {
            ISheet sheet = book.CreateSheet(DisplayName);
            ICellStyle bold = book.CreateCellStyle();
            IFont font = book.CreateFont();
            font.IsBold = true;
            bold.SetFont(font);
            int r = 0;
            foreach (XRControl control in controls())
            {
                XRLabel label = control as XRLabel;
                if (label != null)
                {
                    ICell cell = sheet.CreateRow(r++).CreateCell(0);
                    cell.SetCellValue(label.Text);
                    if (label.Bold) cell.CellStyle = bold;
                    continue;
                }
                XRTable table = control as XRTable;
                if (table == null) continue;
                for (int t = 0; t < table.Rows.Count; t++)
                {
                    IRow row = sheet.CreateRow(r++);
                    for (int c = 0; c < table.Rows[t].Cells.Count; c++)
                    {
                        ICell cell = row.CreateCell(c);
                        cell.SetCellValue(table.Rows[t].Cells[c].Text);
                        if (t == 0) cell.CellStyle = bold;
                    }
                }
                if (table.Rows.Count > 0)
                    for (int c = 0; c < table.Rows[0].Cells.Count; c++) sheet.AutoSizeColumn(c);
            }
            using (var stream = File.Create(file))
                book.Write(stream);
        }

        public void ExportToHtml(string file)
        {
            var html = new StringBuilder("<!DOCTYPE html>\n<html><head><meta charset=\"utf-8\"><title>" + WebUtility.HtmlEncode(DisplayName) + "</title></head><body>\n");
            foreach (XRControl control in controls())
            {
                XRLabel label = control as XRLabel;
                if (label != null) html.AppendFormat(label.Bold ? "<h2>{0}</h2>\n" : "<p>{0}</p>\n", WebUtility.HtmlEncode(label.Text));
                XRTable table = control as XRTable;
                if (table == null) continue;
                html.Append("<table border=\"1\" cellspacing=\"0\" cellpadding=\"3\">\n");
                for (int t = 0; t < table.Rows.Count; t++)
                {
                    string tag = t == 0 ? "th" : "td";
                    html.Append("<tr>");
                    foreach (XRTableCell cell in table.Rows[t].Cells) html.AppendFormat("<{0}>{1}</{0}>", tag, WebUtility.HtmlEncode(cell.Text ?? string.Empty));
                    html.Append("</tr>\n");
                }
                html.Append("</table>\n");
            }
            html.Append("</body></html>\n");
            File.WriteAllText(file, html.ToString(), Encoding.UTF8);
        }

        #region layout shared by PDF and printing

        /// <summary>Lays the report out on pages of the given size; draw gets (page, lines, x, y, width, height, bold, header cell).</summary>
        private int layout(double pageWidth, double pageHeight, Func<string, bool, double> measure, Action<int, IList<string>, double, double, double, double, bool, bool> draw)
        {
            const double margin = 36, lineHeight = 16;
            double available = pageWidth - 2 * margin;
            int page = 0;
            double y = margin;
            foreach (XRControl control in controls())
            {
                XRLabel label = control as XRLabel;
                if (label != null)
                {
                    if (y + lineHeight > pageHeight - margin) { page++; y = margin; }
                    draw(page, new[] { label.Text }, margin, y, available, lineHeight, label.Bold, false);
                    y += lineHeight * (label.Bold ? 1.5 : 1.2);
                    continue;
                }
                XRTable table = control as XRTable;
                if (table == null || table.Rows.Count == 0) continue;
                int columns = table.Rows[0].Cells.Count;
                var widths = new double[columns];
                for (int t = 0; t < table.Rows.Count; t++)
                    for (int c = 0; c < columns && c < table.Rows[t].Cells.Count; c++)
                    {
                        string text = table.Rows[t].Cells[c].Text ?? string.Empty;
                        // A header may wrap between its words.
                        widths[c] = Math.Max(widths[c], (t == 0 ? text.Split(' ').Max(word => measure(word, true)) : measure(text, false)) + 8);
                    }
                // Too wide for the page: the widest columns give way first, and their cells wrap.
                double limit = widths.Max();
                while (limit > 16 && widths.Sum(w => Math.Min(w, limit)) > available) limit--;
                for (int c = 0; c < columns; c++) widths[c] = Math.Min(widths[c], limit);
                for (int t = 0; t < table.Rows.Count; t++)
                {
                    List<IList<string>> lines = table.Rows[t].Cells.Take(columns).Select((cell, c) => wrap(cell.Text ?? string.Empty, widths[c] - 4, text => measure(text, t == 0))).ToList();
                    double height = lineHeight * lines.Max(l => l.Count);
                    if (y + height > pageHeight - margin) { page++; y = margin; }
                    double x = margin;
                    for (int c = 0; c < lines.Count; c++)
                    {
                        draw(page, lines[c], x, y, widths[c], height, t == 0, true);
                        x += widths[c];
                    }
                    y += height;
                }
                y += lineHeight;
            }
            return page + 1;
        }

        /// <summary>Breaks the text into lines no wider than the width, between words where it can.</summary>
        private static IList<string> wrap(string text, double width, Func<string, double> measure)
        {
            var lines = new List<string>();
            string rest = text;
            do
            {
                int length = rest.Length;
                while (length > 1 && measure(rest.Substring(0, length)) > width) length--;
                int space = rest.LastIndexOf(' ', Math.Max(0, length - 1));
                if (length < rest.Length && space > 0) length = space + 1;
                lines.Add(rest.Substring(0, length).TrimEnd());
                rest = rest.Substring(length).TrimStart();
            } while (rest.Length > 0);
            return lines;
        }

        #endregion

        public void ExportToPdf(string file)
        {
            if (GlobalFontSettings.FontResolver == null) GlobalFontSettings.FontResolver = new DejaVuFontResolver();
            var document = new PdfDocument();
            document.Info.Title = DisplayName;
            var pages = new List<XGraphics>();
            // All PDF text is DejaVu Sans at 8 points, whatever the report sets. DevExpress draws
            // each control with its own font and bounds.
            XFont regular = new XFont("DejaVu Sans", 8), bold = new XFont("DejaVu Sans", 8, XFontStyleEx.Bold);
            XGraphics measurer = null;
            try
            {
                Func<PdfPage> addPage = () =>
                {
                    PdfPage added = document.AddPage();
                    if (Landscape) added.Orientation = PdfSharp.PageOrientation.Landscape;
                    return added;
                };
                PdfPage first = addPage();
                pages.Add(measurer = XGraphics.FromPdfPage(first));
                layout(first.Width.Point, first.Height.Point, (text, b) => measurer.MeasureString(text, b ? bold : regular).Width,
                    (page, lines, x, y, width, height, b, cell) =>
                    {
                        while (pages.Count <= page) pages.Add(XGraphics.FromPdfPage(addPage()));
                        XGraphics g = pages[page];
                        if (cell) g.DrawRectangle(XPens.Gray, new XRect(x, y, width, height));
                        for (int i = 0; i < lines.Count; i++)
                            g.DrawString(lines[i], b ? bold : regular, XBrushes.Black, new XRect(x + 2, y + 16 * i, width - 4, 16), XStringFormats.CenterLeft);
                    });
            }
            finally
            {
                foreach (XGraphics g in pages) g.Dispose();
            }
            document.Save(file);
        }

        private PrintDocument createPrintDocument()
        {
            var document = new PrintDocument { DocumentName = DisplayName };
            int current = 0;
            document.BeginPrint += (s, e) => current = 0;
            document.PrintPage += (s, e) =>
            {
                // Mono's printer surface draws text at another scale than lines: each page is drawn
                // on an image at 100 dots an inch (the page's unit), and the image is printed.
                using (var image = new Bitmap(e.PageBounds.Width, e.PageBounds.Height))
                using (var regular = new Font("DejaVu Sans", 8f))
                using (var bold = new Font("DejaVu Sans", 8f, FontStyle.Bold))
                {
                    image.SetResolution(100, 100);
                    using (Graphics g = Graphics.FromImage(image))
                    {
                        g.Clear(Color.White);
                        int pageCount = layout(image.Width, image.Height, (text, b) => g.MeasureString(text, b ? bold : regular).Width,
                            (page, lines, x, y, width, height, b, cell) =>
                            {
                                if (page != current) return;
                                if (cell) g.DrawRectangle(Pens.Gray, (float)x, (float)y, (float)width, (float)height);
                                for (int i = 0; i < lines.Count; i++)
                                    g.DrawString(lines[i], b ? bold : regular, Brushes.Black, (float)x + 2, (float)(y + 2 + 16 * i));
                            });
                        current++;
                        e.HasMorePages = current < pageCount;
                    }
                    e.Graphics.DrawImage(image, e.PageBounds);
                }
            };
            return document;
        }

        /// <summary>Asks for a printer and prints; false when the dialog is canceled.</summary>
        public bool PrintDialog()
        {
            using (PrintDocument document = createPrintDocument())
            using (var dialog = new System.Windows.Forms.PrintDialog { Document = document, UseEXDialog = true })
            {
                if (dialog.ShowDialog() != DialogResult.OK) return false;
                document.Print();
                return true;
            }
        }

        /// <summary>
        /// The preview opens as a modal dialog and returns only once it is closed. DevExpress's
        /// ShowPreview opens a non-modal window, and ShowPreviewDialog is its modal form.
        /// </summary>
        public void ShowPreview()
        {
            using (PrintDocument document = createPrintDocument())
            using (var preview = new PrintPreviewDialog { Document = document, Width = 900, Height = 700, Text = DisplayName })
                preview.ShowDialog();
        }

        /// <summary>
        /// Dispose does nothing in this stub, whereas the real XtraReport is a component whose
        /// Dispose releases its resources.
        /// </summary>
        public void Dispose() { }
    }

    /// <summary>PDFsharp needs its fonts handed in where there is no Windows font folder: DejaVu from fonts-dejavu-core.</summary>
    internal class DejaVuFontResolver : IFontResolver
    {
        private const string Folder = "/usr/share/fonts/truetype/dejavu/";

        public FontResolverInfo ResolveTypeface(string familyName, bool isBold, bool isItalic)
        {
            return new FontResolverInfo(isBold ? "DejaVuSans-Bold" : "DejaVuSans");
        }

        public byte[] GetFont(string faceName)
        {
            string windows = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Fonts), faceName == "DejaVuSans-Bold" ? "arialbd.ttf" : "arial.ttf");
            string file = Folder + faceName + ".ttf";
            return File.ReadAllBytes(File.Exists(file) ? file : windows);
        }
    }
}
