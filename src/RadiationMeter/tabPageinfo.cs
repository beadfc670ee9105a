/*
 * User control that lists decoded radiation readings in a sortable, printable list view and
 * exports or prints them from its toolbar. Callers append rows through addDataTolistviewAndChar.
 * The Save and Print buttons share one click handler that dispatches on the button's Name. Both
 * actions use the static Form1.saveFileStr, as the export target and as the print title prefix.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Yaowi.Common.Windows.Controls;
using Yaowi.Common.Collections;

namespace RadiationMeter
{
    public partial class tabPageinfo : UserControl
    {
        public tabPageinfo()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Created in the Load handler, so saving works only after the control has loaded.
        /// </summary>
        private MyExcel.ExcelFile toexcel;

        private void tabPageinfo_Load(object sender, EventArgs e)
        {
            // Cross-thread checks are then turned off for every control, so other threads can add
            // rows without Invoke.
            toexcel = new MyExcel.ExcelFile();
            //允许外部调用
            Control.CheckForIllegalCrossThreadCalls = false;

            // Comparers are keyed by column header text, which must match the NO., DATA and TIME
            // headers set in the designer.
            ListViewSorter sorter = new ListViewSorter(); //可排序ListView
            sorter.ListView = this.printableListView1;
            sorter.ColumnComparerCollection["NO."] = new NumericComparer();
            sorter.ColumnComparerCollection["DATA"] = new NumericComparer();
            sorter.ColumnComparerCollection["TIME"] = new DateComparer();

            //设置高度
            ImageList imgList = new ImageList();
            // An empty image list with 25-pixel-high images makes each row at least 25 pixels
            // tall.
            imgList.ImageSize = new Size(1, 25);
            this.printableListView1.SmallImageList = imgList;
        }

        /// <summary>
        /// Appends rows without clearing the list, and numbers each new row after the rows already
        /// in it. Subitems must follow the column order FUN, DATA, UNIT, TIME.
        /// </summary>
        public void addDataTolistviewAndChar(List<RadiationObj> listOutAnalyzeData)
        {
            int sum = listOutAnalyzeData.Count;
            int start = this.printableListView1.Items.Count;
            for (int i = 0; i < sum; i++)
            {
                RadiationObj obj = listOutAnalyzeData[i];

                // Numbering continues from the current row count: with 5 rows already shown, the
                // first new row is numbered 6.
                ListViewItem lvi = new ListViewItem("" + (start + i + 1));

                lvi.SubItems.Add(obj.RadiationFun);
                lvi.SubItems.Add(obj.RadiationData);
                lvi.SubItems.Add(obj.RadiationUnit);
                lvi.SubItems.Add(obj.RadiationTime);

                //显示
                this.printableListView1.Items.Add(lvi);
            }
        }

        private void ToolStripButton_Click(object sender, EventArgs e)
        {
            // Dispatch relies on the Name strings set in the designer, so a renamed button does
            // nothing.
            string strName = ((ToolStripButton)sender).Name;
            switch (strName)
            {
                case "SaveToolStripButton":
                    saveListviewData();
                    break;
                case "PrintToolStripButton":
                    printlistviewdata();
                    break;
            }

        }

        private void saveListviewData()
        {
            // An empty list is neither exported nor printed.
            if (this.printableListView1.Items.Count > 0)
            {
                toexcel.DataToExcel(this.printableListView1, Form1.saveFileStr);
            }
        }

        private void printlistviewdata()
        {//打印所有的表格数据
            if (this.printableListView1.Items.Count > 0)
            {

                // The title is the save name, three spaces and today's date as MM-dd-yyyy; any
                // preview error is shown in a message box instead of propagating.
                printableListView1.Title =Form1.saveFileStr+"   " + DateTime.Now.ToString("MM-dd-yyyy");
                try
                {
                    printableListView1.PrintPreview();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Err");
                }
            }

        }
    }
}
