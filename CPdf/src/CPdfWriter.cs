/*
 * Lays out plain text on A4 PDF pages from top to bottom. Lines wrap by measured width, and a new
 * page starts when a line would cross the bottom margin. Both public writers go through the
 * private writeText, which calls newLine before every wrapped line. newLine creates pages only
 * when needed and owns gfx, y and lineHeight. close only disposes the last page's graphics.
 */
using System;
using PdfSharpCore.Drawing;
using PdfSharpCore.Pdf;

namespace CPdf
{
    /// <summary>
    /// A4のページに上から文章を書く。行はページ幅で折り返し、下まで来たら次のページへ送る。
    /// </summary>
    public class CPdfWriter
    {
        /// <summary>
        /// Points on every side; on A4 (595 x 842) the text width is 595 - 112 = 483.
        /// </summary>
        private const double margin = 56;
        private readonly PdfDocument document;
        private readonly XFont titleFont;
        private readonly XFont textFont;
        private XGraphics gfx;
        /// <summary>
        /// Top of the current line; newLine advances it by lineHeight, the height of the line
        /// already drawn there.
        /// </summary>
        private double y;
        private double lineHeight;

        public CPdfWriter(PdfDocument pDocument, string strFontName)
        {
            document = pDocument;
            XPdfFontOptions options = new XPdfFontOptions(PdfFontEncoding.Unicode);
            titleFont = new XFont(strFontName, 14, XFontStyle.Regular, options);
            textFont = new XFont(strFontName, 10.5, XFontStyle.Regular, options);
        }

        public void writeTitle(string strTitle)
        {
            writeText(strTitle, titleFont);
        }

        public void writeText(string strText)
        {
            writeText(strText, textFont);
        }

        private void writeText(string strText, XFont font)
        {
            foreach (string line in strText.Replace("\r\n", "\n").Split('\n'))
            {
                // 1文字ずつ幅を測り、入りきらない所で折り返す。空行も1行分進める。
                string rest = line;
                do
                {
                    // Must come first: the first call creates gfx, and width reads gfx.
                    newLine(font);
                    // Starting at 1 always places one character, even one wider than the page, so
                    // the loop advances; an empty line clamps to 0 and just uses up one line.
                    int n = 1;
                    while (n < rest.Length && gfx.MeasureString(rest.Substring(0, n + 1), font).Width <= width)
                    {
                        n++;
                    }
                    n = Math.Min(n, rest.Length);
                    if (n > 0)
                    {
                        gfx.DrawString(rest.Substring(0, n), font, XBrushes.Black, margin, y, XStringFormats.TopLeft);
                    }
                    rest = rest.Substring(n);
                } while (rest.Length > 0);
            }
        }

        /// <summary>
        /// 書き終えたページを閉じる。
        /// </summary>
        public void close()
        {
            if (gfx != null)
            {
                gfx.Dispose();
            }
        }

        private double width
        {
            get { return gfx.PageSize.Width - margin * 2; }
        }

        /// <summary>
        /// 次の行の位置へ。最初の行とページの下に来た時は新しいページを作る。
        /// </summary>
        private void newLine(XFont font)
        {
            double height = font.GetHeight();
            if (gfx != null && y + lineHeight + height <= gfx.PageSize.Height - margin)
            {
                y += lineHeight;
                lineHeight = height;
                return;
            }
            if (gfx != null)
            {
                gfx.Dispose();
            }
            PdfPage page = document.AddPage();
            page.Size = PdfSharpCore.PageSize.A4;
            gfx = XGraphics.FromPdfPage(page);
            y = margin;
            lineHeight = height;
        }
    }
}
