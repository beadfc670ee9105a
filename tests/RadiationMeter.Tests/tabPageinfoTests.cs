/*
 * Puts three readings straight into the list through tabPageinfo1 and checks header sorting, the
 * Excel export and the print preview title. The readings are chosen so that text order differs
 * from numeric order in the DATA column and from date order in the TIME column.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Xunit;

namespace RadiationMeter.Tests
{
    public class tabPageinfoTests
    {
        static RadiationObj Reading(string data, string time)
        {
            return new RadiationObj { RadiationFun = "4", RadiationData = data, RadiationUnit = "mR/h", RadiationTime = time };
        }

        // The main window with three readings in its list.
        static Form1 ShowThreeReadings(out ListView list)
        {
            Form1 form = TestWindows.ShowMainWindow();
            TestWindows.Find<tabPageinfo>(form, "tabPageinfo1").addDataTolistviewAndChar(new List<RadiationObj>
            {
                Reading("10.25", "03-01-2024 08:00"),
                Reading("9.50", "01-02-2025 09:15"),
                Reading("-2.50", "12-13-2023 23:59"),
            });
            list = TestWindows.Find<ListView>(form, "printableListView1");
            return form;
        }

        static string[] Column(ListView list, int column)
        {
            return list.Items.Cast<ListViewItem>().Select(item => item.SubItems[column].Text).ToArray();
        }

        static void ClickHeader(ListView list, int column)
        {
            // OnColumnClick is protected, so it is called by reflection to raise ColumnClick as a
            // mouse click would.
            typeof(ListView).GetMethod("OnColumnClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(list, new object[] { new ColumnClickEventArgs(column) });
        }

        static void ClickButton(Form1 form, string name)
        {
            // Items[name] finds the tool strip button by its Name, not by its text.
            TestWindows.Find<ToolStrip>(form, "toolStrip1").Items[name].PerformClick();
        }

        [Fact]
        public void HeaderClickSortsByValueAndASecondClickReverses()
        {
            ListView list;
            using (ShowThreeReadings(out list))
            {
                ClickHeader(list, 2);
                // As text, "10.25" would sort before "9.50", while numeric order puts -2.50 first.
                Assert.Equal(new[] { "-2.50", "9.50", "10.25" }, Column(list, 2));
                ClickHeader(list, 2);
                Assert.Equal(new[] { "10.25", "9.50", "-2.50" }, Column(list, 2));
                ClickHeader(list, 4);
                // A new column starts ascending again. By text 01-02-2025 would come first, but by
                // date the 2023 reading does.
                Assert.Equal(new[] { "12-13-2023 23:59", "03-01-2024 08:00", "01-02-2025 09:15" }, Column(list, 4));
            }
        }

        [Fact]
        public void SaveWritesTheHeadersAndRowsToTheFileNamedInTheDialog()
        {
            ListView list;
            using (Form1 form = ShowThreeReadings(out list))
            {
                // saveFileStr is static and presets the dialog's file name. Pointing it into a new
                // folder keeps runs apart, and the tests run one at a time.
                Form1.saveFileStr = Path.Combine(TestWindows.NewFolder(), "readings");
                // Pressing the dialog's accept button saves under the preset name, with the xls
                // default extension added.
                TestWindows.Answer(dialog => { dialog.AcceptButton.PerformClick(); return true; });
                ClickButton(form, "SaveToolStripButton");

                using (FileStream stream = File.OpenRead(Form1.saveFileStr + ".xls"))
                {
                    ISheet sheet = new HSSFWorkbook(stream).GetSheetAt(0);
                    // Row 0 holds the headers, and each list row follows with its NO. value, every
                    // cell written as text.
                    Assert.Equal(new[] { "NO.|FUN|DATA|UNIT|TIME", "1|4|10.25|mR/h|03-01-2024 08:00", "2|4|9.50|mR/h|01-02-2025 09:15", "3|4|-2.50|mR/h|12-13-2023 23:59" },
                        Enumerable.Range(0, sheet.LastRowNum + 1).Select(row => string.Join("|", sheet.GetRow(row).Cells.Select(cell => cell.StringCellValue))));
                }
            }
        }

        [Fact]
        public void PrintTitlesThePreviewWithTheFileNameAndToday()
        {
            ListView list;
            using (Form1 form = ShowThreeReadings(out list))
            {
                Form preview = null;
                TestWindows.Answer(dialog =>
                {
                    preview = dialog as PrintPreviewDialog;
                    dialog.Close();
                    // Other modal forms are closed too, but the timer keeps running until the
                    // preview itself has been closed.
                    return preview != null;
                });
                ClickButton(form, "PrintToolStripButton");

                Assert.NotNull(preview);
                // The title is expected as the file name, three spaces and today's date.
                Assert.Equal(Form1.saveFileStr + "   " + DateTime.Now.ToString("MM-dd-yyyy"), ((PrintableListView.PrintableListView)list).Title);
            }
        }
    }
}
