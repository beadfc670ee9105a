/*
 * Shows the real main window and checks its controls, its port list, the error path of Connect,
 * and how bytes arriving in pieces turn into numbered list rows.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace RadiationMeter.Tests
{
    public class Form1Tests
    {
        [Fact]
        public void StartShowsTheListPageWithItsColumnsAndButtons()
        {
            using (Form1 form = TestWindows.ShowMainWindow())
            {
                ListView list = TestWindows.Find<ListView>(form, "printableListView1");
                Assert.Equal(new[] { "NO.", "FUN", "DATA", "UNIT", "TIME" }, list.Columns.Cast<ColumnHeader>().Select(column => column.Text));
                ToolStrip toolStrip = TestWindows.Find<ToolStrip>(form, "toolStrip1");
                Assert.Equal(new[] { "Save", "Print" }, toolStrip.Items.Cast<ToolStripItem>().Select(item => item.Text));
                Assert.All(toolStrip.Items.Cast<ToolStripItem>(), item => Assert.NotNull(item.Image));
            }
        }

        [Fact]
        public void PortListHoldsTheRegistrysPortsWithTheFirstChosen()
        {
            // The names are created as files in a fresh working folder before the form loads, so
            // Form1_Load picks them up.
            using (Form1 form = TestWindows.ShowMainWindow("COM4", "COM12"))
            {
                ComboBox ports = TestWindows.Find<ComboBox>(form, "comboBoxPort");
                Assert.Equal(new[] { "COM12", "COM4" }, ports.Items.Cast<string>());
                Assert.Equal("COM12", ports.Text);
            }
        }

        [Fact]
        public void ConnectWithNoPortShowsTheErrorAndGoesOn()
        {
            using (Form1 form = TestWindows.ShowMainWindow())
            {
                Button connect = TestWindows.Find<Button>(form, "buttonConnect");
                string caption = null;
                // MessageBox.Show would block PerformClick, so the timer closes the box from
                // inside its modal loop and records its caption.
                TestWindows.Answer(dialog => { caption = dialog.Text; dialog.Close(); return true; });
                connect.PerformClick();
                Assert.Equal("Err", caption);
                // A failed Open must leave the button offering Connect.
                Assert.Equal("Connect", connect.Text);
            }
        }

        [Fact]
        public void FramesInPiecesAndSeveralAtOnceBecomeRowsNumberedOnFromTheList()
        {
            // Three frames: a 15-byte single reading, a 25-byte history block (count 0x14 = two
            // records) and a 15-byte overflow reading, 55 bytes in all.
            byte[] single = { 0xAA, 0xF0, 0x00, 0x0A, 26, 12, 13, 10, 30, 0x34, 0x12, 0x00, 0x02, 0x04, 0x55 };
            byte[] history = { 0xAA, 0xF2, 0x00, 0x14, 25, 1, 2, 3, 4, 0x50, 0x09, 0x00, 0x02, 0x06, 26, 5, 6, 7, 8, 0x25, 0x10, 0x00, 0x82, 0x05, 0x55 };
            byte[] overflow = { 0xAA, 0xF1, 0x00, 0x0A, 26, 12, 13, 11, 0, 0x99, 0x99, 0x99, 0x40, 0x07, 0x55 };
            byte[] bytes = single.Concat(history).Concat(overflow).ToArray();
            using (Form1 form = TestWindows.ShowMainWindow())
            {
                ListView list = TestWindows.Find<ListView>(form, "printableListView1");
                // Part of the single reading, then its rest with part of the history block, then
                // the history block's rest with the whole overflow reading.
                form.receiveData(bytes, 6);
                // Six bytes give the length 15 but not the whole frame, so no row is added yet.
                Assert.Empty(list.Items);
                form.receiveData(bytes.Skip(6).ToArray(), 20);
                // Now 26 bytes are buffered: the first frame is cut out, and 11 history bytes wait
                // for the other 14.
                Assert.Single(list.Items);
                // The last 29 bytes complete the history block and carry the whole overflow frame,
                // so one call adds three rows.
                form.receiveData(bytes.Skip(26).ToArray(), bytes.Length - 26);

                // Numbering continues from 1 to 4 across calls. The bytes 0x34, 0x12 with flag
                // 0x02 read as 12.34.
                Assert.Equal(new[]
                {
                    "1|4|12.34|\u03bcSv/h|12-13-2026 10:30",
                    "2|6|9.50|cps|01-02-2025 03:04",
                    "3|5|-10.25|mR/h|05-06-2026 07:08",
                    "4|7|OL|cpm|12-13-2026 11:00",
                }, list.Items.Cast<ListViewItem>().Select(item => string.Join("|", item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(cell => cell.Text))));
            }
        }
    }
}
