// Stand-in for the outside Yaowi.Common library, which no package registry serves: a ListView
// sorter that sorts by the clicked column, and the numeric and date comparers RadiationMeter
// sets on it. Only the members that RadiationMeter calls are here.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;

namespace Yaowi.Common.Windows.Controls
{
    /// <summary>
    /// Sorts a ListView by the clicked column, ascending, and reverses the order on a second
    /// click of the same column. Comparers are looked up by column header text; a column
    /// without one sorts as text.
    /// </summary>
    public class ListViewSorter : IComparer
    {
        private ListView listView;
        private int sortColumn = -1;
        private bool descending;

        public Dictionary<string, IComparer> ColumnComparerCollection { get; } = new Dictionary<string, IComparer>();

        public ListView ListView
        {
            get { return listView; }
            set
            {
                if (listView != null)
                {
                    listView.ColumnClick -= listView_ColumnClick;
                }
                listView = value;
                listView.ColumnClick += listView_ColumnClick;
            }
        }

        private void listView_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            descending = e.Column == sortColumn && !descending;
            sortColumn = e.Column;
            listView.ListViewItemSorter = this;
            listView.Sort();
        }

        public int Compare(object x, object y)
        {
            string a = ((ListViewItem)x).SubItems[sortColumn].Text;
            string b = ((ListViewItem)y).SubItems[sortColumn].Text;
            IComparer comparer;
            if (!ColumnComparerCollection.TryGetValue(listView.Columns[sortColumn].Text, out comparer))
            {
                comparer = StringComparer.CurrentCulture;
            }
            int result = comparer.Compare(a, b);
            return descending ? -result : result;
        }
    }
}

namespace Yaowi.Common.Collections
{
    /// <summary>
    /// Orders texts by their numeric value; texts that are not numbers, such as "OL", come after
    /// the numbers.
    /// </summary>
    public class NumericComparer : IComparer
    {
        public int Compare(object x, object y)
        {
            return ParsedComparer.Compare(x, y, text =>
            {
                double value;
                return double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? (IComparable)value : null;
            });
        }
    }

    /// <summary>
    /// Orders MM-dd-yyyy HH:mm texts by date, whatever the culture; other texts come after.
    /// </summary>
    public class DateComparer : IComparer
    {
        public int Compare(object x, object y)
        {
            return ParsedComparer.Compare(x, y, text =>
            {
                DateTime value;
                return DateTime.TryParseExact(text, "MM-dd-yyyy HH:mm", CultureInfo.InvariantCulture, DateTimeStyles.None, out value) ? (IComparable)value : null;
            });
        }
    }

    static class ParsedComparer
    {
        // Compares parsed values; what does not parse comes last, ordered as text.
        public static int Compare(object x, object y, Func<string, IComparable> parse)
        {
            IComparable a = parse(x as string);
            IComparable b = parse(y as string);
            if (a != null && b != null)
            {
                return a.CompareTo(b);
            }
            if (a != null || b != null)
            {
                return a != null ? -1 : 1;
            }
            return string.CompareOrdinal(x as string, y as string);
        }
    }
}
