using System.IO;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace MyExcel
{
    /// <summary>
    /// Writes the rows of a ListView to an Excel (.xls) workbook.
    /// </summary>
    class ExcelFile
    {
        /// <summary>
        /// Asks where to save, the file name preset, and unless cancelled writes the column
        /// header texts as the first row and then one row for each list row.
        /// </summary>
        public void DataToExcel(ListView listView, string fileName)
        {
            string path;
            using (SaveFileDialog saveFileDialog = new SaveFileDialog())
            {
                saveFileDialog.Filter = "Excel files (*.xls)|*.xls";
                saveFileDialog.DefaultExt = "xls";
                saveFileDialog.FileName = fileName;
                if (saveFileDialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                path = saveFileDialog.FileName;
            }

            IWorkbook workbook = new HSSFWorkbook();
            ISheet sheet = workbook.CreateSheet("Sheet1");
            IRow headerRow = sheet.CreateRow(0);
            for (int i = 0; i < listView.Columns.Count; i++)
            {
                headerRow.CreateCell(i).SetCellValue(listView.Columns[i].Text);
            }
            for (int r = 0; r < listView.Items.Count; r++)
            {
                IRow row = sheet.CreateRow(r + 1);
                ListViewItem item = listView.Items[r];
                for (int i = 0; i < item.SubItems.Count; i++)
                {
                    row.CreateCell(i).SetCellValue(item.SubItems[i].Text);
                }
            }
            using (FileStream stream = new FileStream(path, FileMode.Create, FileAccess.Write))
            {
                workbook.Write(stream);
            }
        }
    }
}
