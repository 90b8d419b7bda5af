using System;
using System.Collections;
using System.Windows.Forms;
using BrightIdeasSoftware;

namespace quaviVio
{
    /// <summary>
    /// Data source for a FastObjectListView whose Sort also applies a second sort column, set
    /// through SortColumn.
    /// </summary>
    internal class SlipDataSource : FastObjectListDataSource
    {
        private OLVColumn sortColumn;

        #region Constructors

        public SlipDataSource(FastObjectListView listView)
            : base(listView)
        {
        }

        #endregion

        #region Public properties

        /// <summary>
        /// Secondary column passed to every sort; it is always compared in descending order,
        /// whatever order the clicked column uses.
        /// </summary>
        public OLVColumn SortColumn
        {
            get => sortColumn;
            set => sortColumn = value;
        }

        #endregion

        #region Internal methods

        /*
         * Sort the rows by a given column, in an ascending, descending or unsorted order.
         */
        public override void Sort(OLVColumn column, SortOrder sortOrder)
        {
            // Decide which comparer to use
            if (sortOrder != SortOrder.None)
                ((ArrayList)listView.Objects).Sort(new ModelObjectComparer(column, sortOrder, SortColumn, SortOrder.Descending));

            // Build the list of objects to be displayed
            FilterObjects();

            // Tell the listView to build the listviewitems for these objects
            RebuildIndexMap();
        }

        #endregion
    }
}
