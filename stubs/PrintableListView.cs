// Stand-in for the outside PrintableListView control, which no package registry serves: a
// ListView that shows a print preview of its title, column headers and rows. Only the members
// that RadiationMeter calls are here.
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace PrintableListView
{
    public class PrintableListView : ListView
    {
        public bool FitToPage { get; set; }
        public string strCount { get; set; }
        public string Title { get; set; }

        // The next row to print; pages continue from it.
        private int nextRow;

        /// <summary>
        /// Shows a preview of the list, over as many pages as the rows need.
        /// </summary>
        public void PrintPreview()
        {
            using (PrintDocument document = new PrintDocument())
            using (PrintPreviewDialog dialog = new PrintPreviewDialog())
            {
                document.DocumentName = Title;
                document.BeginPrint += (sender, e) => nextRow = 0;
                document.PrintPage += printPage;
                dialog.Document = document;
                dialog.ShowDialog();
            }
        }

        private void printPage(object sender, PrintPageEventArgs e)
        {
            Rectangle margin = e.MarginBounds;
            float y = margin.Top;
            float rowHeight = Font.GetHeight(e.Graphics) + 6;
            using (Font titleFont = new Font(Font.FontFamily, Font.Size * 1.5f, FontStyle.Bold))
            {
                e.Graphics.DrawString(Title, titleFont, Brushes.Black, margin.Left, y);
                y += titleFont.GetHeight(e.Graphics) + 10;
            }
            string[] headers = new string[Columns.Count];
            for (int i = 0; i < Columns.Count; i++)
            {
                headers[i] = Columns[i].Text;
            }
            using (Font headerFont = new Font(Font, FontStyle.Bold))
            {
                printCells(e.Graphics, headerFont, margin.Left, y, rowHeight, headers);
            }
            y += rowHeight;
            while (nextRow < Items.Count && y + rowHeight <= margin.Bottom)
            {
                ListViewItem item = Items[nextRow];
                string[] cells = new string[Columns.Count];
                for (int i = 0; i < cells.Length && i < item.SubItems.Count; i++)
                {
                    cells[i] = item.SubItems[i].Text;
                }
                printCells(e.Graphics, Font, margin.Left, y, rowHeight, cells);
                y += rowHeight;
                nextRow++;
            }
            e.HasMorePages = nextRow < Items.Count;
        }

        // One row of cells, each as wide as its column on screen.
        private void printCells(Graphics graphics, Font font, float x, float y, float height, string[] texts)
        {
            for (int i = 0; i < texts.Length; i++)
            {
                RectangleF cell = new RectangleF(x, y, Columns[i].Width, height);
                graphics.DrawRectangle(Pens.Gray, cell.X, cell.Y, cell.Width, cell.Height);
                graphics.DrawString(texts[i], font, Brushes.Black, new RectangleF(cell.X + 2, cell.Y + 3, cell.Width - 4, cell.Height - 3));
                x += cell.Width;
            }
        }
    }
}
