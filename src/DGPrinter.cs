using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
namespace EVTERO
{
    // Prints a DataGridView, one page for each call of DrawDataGridView from a PrintPage handler.
    public class DGPrinter
    {
        private DataGridView    grid;
        private PrintDocument   document;
        private bool            centerOnPage;
        private bool            withTitle;
        private string          title;
        private Font            titleFont;
        private Color           titleColor;
        private bool            withPaging;

        private List<DataGridViewColumn> columns;
        private List<DataGridViewRow>    rows;
        private int             currentRow = 0;
        private int             pageNumber = 0;

        public DGPrinter(DataGridView grid, PrintDocument document, bool centerOnPage, bool withTitle, string title, Font titleFont, Color titleColor, bool withPaging)
        {
            this.grid = grid;
            this.document = document;
            this.centerOnPage = centerOnPage;
            this.withTitle = withTitle;
            this.title = title;
            this.titleFont = titleFont;
            this.titleColor = titleColor;
            this.withPaging = withPaging;
            // Mono's PrintPreviewDialog leaves its preview controller on the document (.NET puts the
            // old one back), so a later Print would only preview again.
            if (document.PrintController.IsPreview)
                document.PrintController = new StandardPrintController();
        }

        // Draws the next page. Returns true while rows remain for another page.
        public bool DrawDataGridView(Graphics g)
        {
            if (pageNumber == 0)
            {
                // start of a print run: take the visible columns and the rows as they are now
                columns = new List<DataGridViewColumn>();
                foreach (DataGridViewColumn column in grid.Columns)
                    if (column.Visible) columns.Add(column);
                columns.Sort(delegate(DataGridViewColumn a, DataGridViewColumn b) { return a.DisplayIndex.CompareTo(b.DisplayIndex); });
                rows = new List<DataGridViewRow>();
                foreach (DataGridViewRow row in grid.Rows)
                    if (!row.IsNewRow) rows.Add(row);
                currentRow = 0;
            }
            pageNumber++;

            // Coordinates below are in hundredths of an inch times unit. On a printer's page Mono places
            // text at 100/72 of where it places lines (PageUnit Display); in points both land right.
            float unit = 1;
            if (!document.PrintController.IsPreview)
            {
                g.PageUnit = GraphicsUnit.Point;
                unit = 0.72f;
            }

            // page size from the paper (Mono's PageSettings.Bounds already leaves out the margins)
            PageSettings page = document.DefaultPageSettings;
            float pageWidth = page.Landscape ? page.PaperSize.Height : page.PaperSize.Width;
            float pageHeight = page.Landscape ? page.PaperSize.Width : page.PaperSize.Height;
            float left = page.Margins.Left * unit;
            float top = page.Margins.Top * unit;
            float printWidth = (pageWidth - page.Margins.Left - page.Margins.Right) * unit;
            float bottom = (pageHeight - page.Margins.Bottom) * unit;

            Font cellFont = grid.DefaultCellStyle.Font ?? grid.Font;
            Font headerFont = grid.ColumnHeadersDefaultCellStyle.Font ?? grid.Font;
            float rowHeight = cellFont.GetHeight(g) + 6 * unit;
            float headerHeight = headerFont.GetHeight(g) + 6 * unit;

            // column widths (pixels read as hundredths) in page units, scaled down when the table is wider than the page
            float tableWidth = 0;
            foreach (DataGridViewColumn column in columns)
                tableWidth += column.Width;
            float scale = (tableWidth * unit > printWidth && tableWidth > 0) ? printWidth / tableWidth : unit;
            tableWidth = tableWidth * scale;
            float x0 = centerOnPage ? left + (printWidth - tableWidth) / 2 : left;

            StringFormat cellFormat = new StringFormat(StringFormatFlags.NoWrap);
            cellFormat.LineAlignment = StringAlignment.Center;
            cellFormat.Trimming = StringTrimming.EllipsisCharacter;
            StringFormat centerFormat = new StringFormat();
            centerFormat.Alignment = StringAlignment.Center;

            float y = top;
            if (withTitle)
            {
                float titleWidth = centerOnPage ? printWidth : tableWidth;
                float titleLeft = centerOnPage ? left : x0;
                using (Brush titleBrush = new SolidBrush(titleColor))
                    g.DrawString(title, titleFont, titleBrush, new RectangleF(titleLeft, y, titleWidth, titleFont.GetHeight(g)), centerFormat);
                y += titleFont.GetHeight(g) + 10 * unit;
            }

            float footerHeight = withPaging ? cellFont.GetHeight(g) + 6 * unit : 0;

            // column headers
            float x = x0;
            foreach (DataGridViewColumn column in columns)
            {
                RectangleF cell = new RectangleF(x, y, column.Width * scale, headerHeight);
                g.FillRectangle(Brushes.LightGray, cell);
                g.DrawRectangle(Pens.Black, cell.X, cell.Y, cell.Width, cell.Height);
                g.DrawString(column.HeaderText, headerFont, Brushes.Black, cell, cellFormat);
                x += cell.Width;
            }
            y += headerHeight;

            // rows, as many as fit; at least one so that every page moves on
            int printed = 0;
            while (currentRow < rows.Count && (printed == 0 || y + rowHeight <= bottom - footerHeight))
            {
                DataGridViewRow row = rows[currentRow];
                x = x0;
                foreach (DataGridViewColumn column in columns)
                {
                    RectangleF cell = new RectangleF(x, y, column.Width * scale, rowHeight);
                    DataGridViewCell gridCell = row.Cells[column.Index];
                    object value = gridCell.FormattedValue ?? gridCell.Value;
                    string text = value == null ? "" : value.ToString();
                    g.DrawRectangle(Pens.Black, cell.X, cell.Y, cell.Width, cell.Height);
                    g.DrawString(text, cellFont, Brushes.Black, cell, cellFormat);
                    x += cell.Width;
                }
                y += rowHeight;
                currentRow++;
                printed++;
            }

            if (withPaging)
                g.DrawString("Page " + pageNumber, cellFont, Brushes.Black, new RectangleF(left, bottom - footerHeight, printWidth, footerHeight), centerFormat);

            if (currentRow < rows.Count)
                return true;
            // last page: reset so the document can be printed or previewed again
            currentRow = 0;
            pageNumber = 0;
            return false;
        }
    }
}
