// Stand-in for the ObjectListView library, written for this program from the way its code calls it.
using System;
using System.Windows.Forms;

namespace BrightIdeasSoftware
{
    /// <summary>Raised when a column header is right-clicked; e.Column is that column's Index.</summary>
    public delegate void ColumnRightClickEventHandler(object sender, ColumnClickEventArgs e);

    /// <summary>Raised for each cell as its row is built, so its text and colours can be changed.</summary>
    public class FormatCellEventArgs : EventArgs
    {
        internal FormatCellEventArgs(int columnIndex, object model, ListViewItem.ListViewSubItem subItem)
        {
            ColumnIndex = columnIndex;
            Model = model;
            SubItem = subItem;
        }

        public int ColumnIndex { get; }
        public object Model { get; }
        public ListViewItem.ListViewSubItem SubItem { get; }
    }

    /// <summary>Raised after column filtering has been applied.</summary>
    public class FilterEventArgs : EventArgs
    {
    }

    /// <summary>Raised before the list sorts.</summary>
    public class BeforeSortingEventArgs : EventArgs
    {
    }

    /// <summary>Raised after the list has sorted.</summary>
    public class AfterSortingEventArgs : EventArgs
    {
    }
}
