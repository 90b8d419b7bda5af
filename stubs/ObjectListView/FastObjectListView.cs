// Stand-in for the ObjectListView library, written for this program from the way its code calls it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BrightIdeasSoftware
{
    /// <summary>An ObjectListView whose rows come from a FastObjectListDataSource.</summary>
    public class FastObjectListView : ObjectListView
    {
        public FastObjectListView()
        {
            VirtualListDataSource = new FastObjectListDataSource(this);
        }

        /// <summary>The source of the rows; a new one takes over the rows of the old.</summary>
        public FastObjectListDataSource VirtualListDataSource
        {
            get => Source;
            set
            {
                ArrayList models = Source?.Objects;
                Source = value;
                Objects = models;
            }
        }
    }

    /// <summary>
    /// Holds every model object in sort order, the ones that pass the column filters, and where
    /// each of those is shown. Sort can be overridden to change how the list sorts.
    /// </summary>
    public class FastObjectListDataSource
    {
        protected FastObjectListView listView;
        private ArrayList objects = new ArrayList();
        private ArrayList filtered = new ArrayList();
        private Dictionary<object, int> indexMap = new Dictionary<object, int>();

        public FastObjectListDataSource(FastObjectListView listView)
        {
            this.listView = listView;
        }

        internal ArrayList Objects => objects;

        internal ArrayList Filtered => filtered;

        internal void SetObjects(IEnumerable models)
        {
            objects = new ArrayList();
            foreach (object model in models ?? new object[0])
            {
                objects.Add(model);
            }
        }

        /// <summary>The row index of a model object, or -1 when it is not shown.</summary>
        internal int IndexOf(object model)
        {
            return model != null && indexMap.TryGetValue(model, out int index) ? index : -1;
        }

        /// <summary>Sorts every object by the column, unless the order is None, then rebuilds the rows.</summary>
        public virtual void Sort(OLVColumn column, SortOrder sortOrder)
        {
            if (sortOrder != SortOrder.None)
            {
                objects.Sort(new ModelObjectComparer(column, sortOrder, null, SortOrder.None));
            }
            FilterObjects();
            RebuildIndexMap();
        }

        /// <summary>Keeps, in order, the objects that pass the list's column filters.</summary>
        public void FilterObjects()
        {
            var passing = new ArrayList();
            foreach (object model in objects)
            {
                if (listView.PassesFilter(model))
                {
                    passing.Add(model);
                }
            }
            filtered = passing;
        }

        /// <summary>Records where each kept object is shown and tells the list its rows changed.</summary>
        public void RebuildIndexMap()
        {
            var map = new Dictionary<object, int>();
            for (int i = 0; i < filtered.Count; i++)
            {
                if (filtered[i] != null)
                {
                    map[filtered[i]] = i;
                }
            }
            indexMap = map;
            listView.ModelsChanged();
        }
    }

    /// <summary>
    /// Orders model objects by a column's aspect, then, for equal ones, by a second column's, each
    /// in its own order.
    /// </summary>
    public class ModelObjectComparer : IComparer
    {
        private readonly OLVColumn column;
        private readonly SortOrder sortOrder;
        private readonly OLVColumn secondColumn;
        private readonly SortOrder secondSortOrder;

        public ModelObjectComparer(OLVColumn column, SortOrder sortOrder, OLVColumn secondColumn, SortOrder secondSortOrder)
        {
            this.column = column;
            this.sortOrder = sortOrder;
            this.secondColumn = secondColumn;
            this.secondSortOrder = secondSortOrder;
        }

        public int Compare(object x, object y)
        {
            int result = CompareBy(column, sortOrder, x, y);
            return result != 0 ? result : CompareBy(secondColumn, secondSortOrder, x, y);
        }

        private static int CompareBy(OLVColumn column, SortOrder order, object x, object y)
        {
            if (column == null || order == SortOrder.None)
            {
                return 0;
            }
            int result = CompareValues(column.GetValue(x), column.GetValue(y));
            return order == SortOrder.Descending ? -result : result;
        }

        /// <summary>Nulls first, strings without case, same-typed comparables by value, else by text.</summary>
        private static int CompareValues(object a, object b)
        {
            if (a == null || b == null)
            {
                return (a == null ? 0 : 1) - (b == null ? 0 : 1);
            }
            if (a is IComparable comparable && !(a is string) && a.GetType() == b.GetType())
            {
                return comparable.CompareTo(b);
            }
            return string.Compare(a.ToString(), b.ToString(), StringComparison.CurrentCultureIgnoreCase);
        }
    }
}
