// Stand-in for the ObjectListView library, written for this program from the way its code calls it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace BrightIdeasSoftware
{
    /// <summary>
    /// A details-view ListView whose rows are model objects and whose cells are OLVColumn aspects.
    /// Rows are served in virtual mode from the data source's sorted, filtered list, and drawn by
    /// the list itself, through a column's Renderer where it has one. A click on a header sorts
    /// by that column; a right click offers the column's values as filters and, if asked for, a
    /// dialog to show or hide columns.
    /// </summary>
    public abstract class ObjectListView : ListView, ISupportInitialize
    {
        /// <summary>What the header's right-click menu offers for choosing columns.</summary>
        public enum ColumnSelectBehaviour
        {
            None,
            ModelDialog,
        }

        private const int WM_CONTEXTMENU = 0x7B;

        private readonly List<OLVColumn> allColumns = new List<OLVColumn>();
        private readonly Dictionary<int, OLVListItem> items = new Dictionary<int, OLVListItem>();
        private int rowHeight = -1;
        private int wholeRowDrawn = -1;
        private bool headerRightClick;
        private bool quietSelection;
        private bool sizingColumns;

        protected ObjectListView()
        {
            View = View.Details;
            OwnerDraw = true;
            VirtualMode = true;
            FullRowSelect = true;
        }

        public event EventHandler SelectionChanged;
        public event EventHandler<FormatCellEventArgs> FormatCell;
        public event ColumnRightClickEventHandler ColumnRightClick;
        public event EventHandler<BeforeSortingEventArgs> BeforeSorting;
        public event EventHandler<AfterSortingEventArgs> AfterSorting;
        public event EventHandler<FilterEventArgs> Filter;

        /// <summary>Every column, shown or not; RebuildColumns shows the visible ones.</summary>
        public List<OLVColumn> AllColumns => allColumns;

        /// <summary>Height of each row in pixels; -1 leaves it to the font.</summary>
        public int RowHeight
        {
            get => rowHeight;
            set
            {
                rowHeight = value;
                SmallImageList = value > 0 ? new ImageList { ImageSize = new Size(1, Math.Min(value, 256)) } : null;
            }
        }

        public bool UseAlternatingBackColors { get; set; }

        public Color AlternateRowBackColor { get; set; } = Color.Lavender;

        /// <summary>Whether FormatCell is raised for each cell as its row is built.</summary>
        public bool UseCellFormatEvents { get; set; }

        /// <summary>Whether the columns' ValuesChosenForFiltering filter the rows.</summary>
        public bool UseFiltering { get; set; }

        /// <summary>Whether the header of a filtered column shows a funnel.</summary>
        public bool UseFilterIndicator { get; set; }

        public bool CellEditUseWholeCell { get; set; }

        public ColumnSelectBehaviour SelectColumnsOnRightClickBehaviour { get; set; }

        public OLVColumn PrimarySortColumn { get; private set; }

        public SortOrder PrimarySortOrder { get; private set; }

        /// <summary>Every model object, in sort order; the data source's own list.</summary>
        public IEnumerable Objects
        {
            get => Source.Objects;
            set => ChangeModels(() => Source.SetObjects(value));
        }

        /// <summary>A copy of the objects that pass the column filters, in display order.</summary>
        public IEnumerable FilteredObjects => new ArrayList(Source.Filtered);

        public int SelectedIndex
        {
            get => SelectedIndices.Count > 0 ? SelectedIndices[0] : -1;
            set
            {
                SelectedIndices.Clear();
                if (value >= 0 && value < GetItemCount())
                {
                    SelectedIndices.Add(value);
                }
            }
        }

        public object SelectedObject => SelectedIndex >= 0 ? Source.Filtered[SelectedIndex] : null;

        public IList SelectedObjects => new ArrayList(SelectedIndices.Cast<int>().Select(i => Source.Filtered[i]).ToList());

        public OLVListItem SelectedItem => SelectedIndex >= 0 ? GetItem(SelectedIndex) : null;

        public object FocusedObject
        {
            get => (FocusedItem as OLVListItem)?.RowObject;
            set
            {
                int index = Source.IndexOf(value);
                if (index >= 0)
                {
                    FocusedItem = Items[index];
                }
            }
        }

        /// <summary>Index of the first row shown; setting it scrolls.</summary>
        public int TopItemIndex
        {
            get => TopItem?.Index ?? -1;
            set
            {
                if (value >= 0 && value < GetItemCount())
                {
                    TopItem = Items[value];
                }
            }
        }

        internal FastObjectListDataSource Source { get; set; }

        public void AddObjects(ICollection models)
        {
            ChangeModels(() => Source.Objects.AddRange(models));
        }

        public void RemoveObject(object model)
        {
            RemoveObjects(new[] { model });
        }

        public void RemoveObjects(ICollection models)
        {
            ChangeModels(() =>
            {
                foreach (object model in models)
                {
                    Source.Objects.Remove(model);
                }
            });
        }

        public void UpdateObject(object model)
        {
            UpdateObjects(new[] { model });
        }

        /// <summary>Rebuilds the rows of these objects from their current values, in place.</summary>
        public void UpdateObjects(ICollection models)
        {
            lock (items)
            {
                foreach (object model in models)
                {
                    items.Remove(Source.IndexOf(model));
                }
            }
            // The program also calls this from timer threads.
            if (InvokeRequired)
            {
                BeginInvoke((Action)(() => Invalidate(true)));
            }
            else
            {
                Invalidate(true);
            }
        }

        public void RefreshObjects(IList models)
        {
            UpdateObjects(models);
        }

        public int GetItemCount()
        {
            return Source.Filtered.Count;
        }

        public OLVListItem GetNthItemInDisplayOrder(int n)
        {
            return GetItem(n);
        }

        /// <summary>The shown column at this index, or null when there is none.</summary>
        public OLVColumn GetColumn(int index)
        {
            return index >= 0 && index < Columns.Count ? Columns[index] as OLVColumn : null;
        }

        /// <summary>
        /// Shows the visible columns of AllColumns, ordered by DisplayIndex, which then numbers
        /// every column's place among all of them.
        /// </summary>
        public void RebuildColumns()
        {
            List<OLVColumn> order = Every().OrderBy(column => column.DisplayIndex).ToList();
            BeginUpdate();
            Columns.Clear();
            for (int i = 0; i < order.Count; i++)
            {
                order[i].DisplayIndex = i;
            }
            Columns.AddRange(order.Where(column => column.IsVisible).ToArray<ColumnHeader>());
            EndUpdate();
            lock (items)
            {
                items.Clear();
            }
            FillFreeSpace();
            Invalidate(true);
        }

        /// <summary>Sorts by the column through the data source, keeping the selected objects selected.</summary>
        public void Sort(OLVColumn column, SortOrder order)
        {
            if (column == null)
            {
                return;
            }
            BeforeSorting?.Invoke(this, new BeforeSortingEventArgs());
            PrimarySortColumn = column;
            PrimarySortOrder = order;
            ChangeModels(() => { });
            AfterSorting?.Invoke(this, new AfterSortingEventArgs());
        }

        /// <summary>Filters the rows again by each column's ValuesChosenForFiltering.</summary>
        public void UpdateColumnFiltering()
        {
            ChangeModels(() => { });
            Filter?.Invoke(this, new FilterEventArgs());
        }

        /// <summary>Clears every column's filter values and shows every row.</summary>
        public void ResetColumnFiltering()
        {
            foreach (OLVColumn column in Every())
            {
                column.ValuesChosenForFiltering = new ArrayList();
            }
            UpdateColumnFiltering();
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }

        /// <summary>Whether the model shows, in every column with chosen values, one of them.</summary>
        internal bool PassesFilter(object model)
        {
            if (!UseFiltering)
            {
                return true;
            }
            foreach (OLVColumn column in Every())
            {
                IList chosen = column.ValuesChosenForFiltering;
                if (chosen.Count > 0 && !IsChosen(chosen, column.GetStringValue(model)))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>Called by the data source once its rows are rebuilt.</summary>
        internal void ModelsChanged()
        {
            lock (items)
            {
                items.Clear();
            }
            int count = GetItemCount();
            if (VirtualListSize != count)
            {
                VirtualListSize = count;
                // Mono shows nothing if the list shrank below its scroll position.
                if (count > 0 && IsHandleCreated && TopItem == null)
                {
                    EnsureVisible(0);
                }
            }
            Invalidate(true);
        }

        protected override void OnRetrieveVirtualItem(RetrieveVirtualItemEventArgs e)
        {
            e.Item = GetItem(e.ItemIndex);
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (!quietSelection)
            {
                SelectionChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Under Mono a right click on the header comes to the list as a WM_CONTEXTMENU from the
        /// header's own window, then at once as a ColumnClick for the column under the mouse. Such
        /// a message is held back until the current one is done: if a ColumnClick came, it was the
        /// header's and the list shows its header menu; if not, the message goes on as usual.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg != WM_CONTEXTMENU || m.WParam == Handle)
            {
                base.WndProc(ref m);
                return;
            }
            Message held = m;
            headerRightClick = true;
            BeginInvoke((Action)(() =>
            {
                if (headerRightClick && !IsDisposed)
                {
                    headerRightClick = false;
                    base.WndProc(ref held);
                }
            }));
        }

        protected override void OnColumnClick(ColumnClickEventArgs e)
        {
            if (headerRightClick)
            {
                headerRightClick = false;
                ShowHeaderMenu(e.Column);
                return;
            }
            base.OnColumnClick(e);
            OLVColumn column = GetColumn(e.Column);
            if (column != null && column.Sortable)
            {
                bool flip = column == PrimarySortColumn && PrimarySortOrder == SortOrder.Ascending;
                Sort(column, flip ? SortOrder.Descending : SortOrder.Ascending);
            }
        }

        protected override void OnColumnWidthChanged(ColumnWidthChangedEventArgs e)
        {
            base.OnColumnWidthChanged(e);
            OLVColumn column = GetColumn(e.ColumnIndex);
            if (!sizingColumns && column != null && Limit(column, column.Width) != column.Width)
            {
                sizingColumns = true;
                column.Width = Limit(column, column.Width);
                sizingColumns = false;
            }
            FillFreeSpace();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            FillFreeSpace();
        }

        protected override void OnDrawColumnHeader(DrawListViewColumnHeaderEventArgs e)
        {
            base.OnDrawColumnHeader(e);
            e.DrawBackground();
            var column = e.Header as OLVColumn;
            Rectangle r = Rectangle.Inflate(e.Bounds, -4, 0);
            if (column != null && column == PrimarySortColumn && PrimarySortOrder != SortOrder.None)
            {
                int tip = PrimarySortOrder == SortOrder.Ascending ? -2 : 2;
                DrawGlyph(e.Graphics, Brushes.DimGray, ref r, 0, -tip, 8, -tip, 4, tip);
            }
            if (UseFilterIndicator && column != null && column.ValuesChosenForFiltering.Count > 0)
            {
                DrawGlyph(e.Graphics, Brushes.SteelBlue, ref r, 0, -4, 8, -4, 5, 0, 5, 4, 3, 4, 3, 0);
            }
            HorizontalAlignment align = column?.HeaderTextAlign ?? e.Header.TextAlign;
            TextRenderer.DrawText(e.Graphics, e.Header.Text, Font, r, ForeColor, TextFlags(align));
        }

        protected override void OnDrawItem(DrawListViewItemEventArgs e)
        {
            base.OnDrawItem(e);
            wholeRowDrawn = -1;
            AbstractRenderer renderer = GetColumn(0)?.Renderer;
            if (renderer != null && e.Item is OLVListItem item)
            {
                using (var brush = new SolidBrush(e.Item.Selected ? SystemColors.Highlight : e.Item.SubItems[0].BackColor))
                {
                    e.Graphics.FillRectangle(brush, e.Bounds);
                }
                if (renderer.RenderItem(e, e.Graphics, e.Bounds, item.RowObject))
                {
                    wholeRowDrawn = e.ItemIndex;
                }
            }
        }

        protected override void OnDrawSubItem(DrawListViewSubItemEventArgs e)
        {
            base.OnDrawSubItem(e);
            if (e.ItemIndex == wholeRowDrawn || e.SubItem == null)
            {
                return;
            }
            bool selected = e.Item.Selected;
            Color back = selected ? SystemColors.Highlight : e.SubItem.BackColor;
            AbstractRenderer renderer = GetColumn(e.ColumnIndex)?.Renderer;
            object model = (e.Item as OLVListItem)?.RowObject;
            Graphics g = e.Graphics;
            GraphicsState state = g.Save();
            g.SetClip(e.Bounds, CombineMode.Intersect);
            if (renderer == null || !renderer.RenderCell(this, g, e.Bounds, model, e.SubItem.Text, back, selected))
            {
                using (var brush = new SolidBrush(back))
                {
                    g.FillRectangle(brush, e.Bounds);
                }
                Color fore = selected ? SystemColors.HighlightText : e.SubItem.ForeColor;
                TextRenderer.DrawText(g, e.SubItem.Text, Font, Rectangle.Inflate(e.Bounds, -3, 0), fore, TextFlags(e.Header.TextAlign));
            }
            g.Restore(state);
        }

        private static TextFormatFlags TextFlags(HorizontalAlignment align)
        {
            var flags = TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix;
            if (align == HorizontalAlignment.Right)
            {
                return flags | TextFormatFlags.Right;
            }
            return align == HorizontalAlignment.Center ? flags | TextFormatFlags.HorizontalCenter : flags;
        }

        /// <summary>Fills a polygon given as x, y offsets at the right end of r, then narrows r past it.</summary>
        private static void DrawGlyph(Graphics g, Brush brush, ref Rectangle r, params int[] offsets)
        {
            var points = new Point[offsets.Length / 2];
            for (int i = 0; i < points.Length; i++)
            {
                points[i] = new Point(r.Right - 8 + offsets[2 * i], r.Top + r.Height / 2 + offsets[2 * i + 1]);
            }
            g.FillPolygon(brush, points);
            r.Width -= 12;
        }

        private static int Limit(OLVColumn column, int width)
        {
            if (column.MinimumWidth >= 0)
            {
                width = Math.Max(width, column.MinimumWidth);
            }
            return column.MaximumWidth >= 0 ? Math.Min(width, column.MaximumWidth) : width;
        }

        private static bool IsChosen(IList chosen, string text)
        {
            return chosen.Cast<object>().Any(value => Convert.ToString(value) == text);
        }

        /// <summary>AllColumns, filled from Columns if nothing was added to it.</summary>
        private List<OLVColumn> Every()
        {
            if (allColumns.Count == 0)
            {
                allColumns.AddRange(Columns.OfType<OLVColumn>());
            }
            return allColumns;
        }

        private OLVListItem GetItem(int index)
        {
            lock (items)
            {
                if (!items.TryGetValue(index, out OLVListItem item))
                {
                    item = MakeItem(index);
                    items[index] = item;
                }
                return item;
            }
        }

        /// <summary>Builds the row at this index: one sub-item per shown column, formatted.</summary>
        private OLVListItem MakeItem(int index)
        {
            object model = Source.Filtered[index];
            var item = new OLVListItem(model) { UseItemStyleForSubItems = false };
            Color back = UseAlternatingBackColors && index % 2 == 1 ? AlternateRowBackColor : BackColor;
            for (int i = 0; i < Columns.Count; i++)
            {
                ListViewItem.ListViewSubItem subItem = i == 0 ? item.SubItems[0] : item.SubItems.Add("");
                subItem.Text = GetColumn(i)?.GetStringValue(model) ?? "";
                subItem.BackColor = back;
                subItem.ForeColor = ForeColor;
                if (UseCellFormatEvents)
                {
                    FormatCell?.Invoke(this, new FormatCellEventArgs(i, model, subItem));
                }
            }
            return item;
        }

        /// <summary>
        /// Makes a change to the objects, sorts and filters them again through the data source, and
        /// keeps selected the selected objects still shown. SelectionChanged is raised only if some
        /// of them are gone.
        /// </summary>
        private void ChangeModels(Action change)
        {
            IList selected = SelectedObjects;
            quietSelection = true;
            try
            {
                SelectedIndices.Clear();
                change();
                Source.Sort(PrimarySortColumn, PrimarySortOrder);
                foreach (object model in selected)
                {
                    int index = Source.IndexOf(model);
                    if (index >= 0)
                    {
                        SelectedIndices.Add(index);
                    }
                }
            }
            finally
            {
                quietSelection = false;
            }
            if (SelectedIndices.Count != selected.Count)
            {
                SelectionChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>Widens the FillsFreeSpace columns to take the width the others leave.</summary>
        private void FillFreeSpace()
        {
            List<OLVColumn> fillers = Columns.OfType<OLVColumn>().Where(column => column.FillsFreeSpace).ToList();
            if (sizingColumns || fillers.Count == 0)
            {
                return;
            }
            int others = Columns.Cast<ColumnHeader>().Where(column => !fillers.Contains(column)).Sum(column => column.Width);
            int free = ClientSize.Width - SystemInformation.VerticalScrollBarWidth - 4 - others;
            sizingColumns = true;
            foreach (OLVColumn column in fillers)
            {
                column.Width = Limit(column, Math.Max(free / fillers.Count, 30));
            }
            sizingColumns = false;
        }

        /// <summary>
        /// The header's right-click menu: the column's values with the chosen ones checked, when it
        /// can filter, and Select Columns... when SelectColumnsOnRightClickBehaviour asks for it.
        /// </summary>
        private void ShowHeaderMenu(int index)
        {
            ColumnRightClick?.Invoke(this, new ColumnClickEventArgs(index));
            OLVColumn column = GetColumn(index);
            var menu = new ContextMenuStrip();
            if (UseFiltering && column != null && column.UseFiltering)
            {
                IList chosen = column.ValuesChosenForFiltering;
                IEnumerable<string> values = Source.Objects.Cast<object>().Select(column.GetStringValue)
                    .Concat(chosen.Cast<object>().Select(Convert.ToString))
                    .Distinct().OrderBy(value => value, StringComparer.CurrentCultureIgnoreCase);
                foreach (string value in values)
                {
                    var item = new ToolStripMenuItem(value.Length == 0 ? "(blank)" : value, null, (s, a) => ToggleFilterValue(column, value));
                    item.Checked = IsChosen(chosen, value);
                    menu.Items.Add(item);
                }
                menu.Items.Add(new ToolStripSeparator());
                menu.Items.Add("Show All", null, (s, a) => ToggleFilterValue(column, null)).Enabled = chosen.Count > 0;
            }
            if (SelectColumnsOnRightClickBehaviour == ColumnSelectBehaviour.ModelDialog)
            {
                if (menu.Items.Count > 0)
                {
                    menu.Items.Add(new ToolStripSeparator());
                }
                menu.Items.Add("Select Columns...", null, (s, a) => ShowColumnDialog());
            }
            menu.Closed += (s, a) => BeginInvoke((Action)menu.Dispose);
            if (menu.Items.Count > 0)
            {
                menu.Show(Cursor.Position);
            }
        }

        /// <summary>Adds or removes a chosen value of the column, or clears them for null, and filters.</summary>
        private void ToggleFilterValue(OLVColumn column, string value)
        {
            var chosen = new ArrayList();
            if (value != null)
            {
                chosen.AddRange(column.ValuesChosenForFiltering);
                if (chosen.Contains(value))
                {
                    chosen.Remove(value);
                }
                else
                {
                    chosen.Add(value);
                }
            }
            column.ValuesChosenForFiltering = chosen;
            UpdateColumnFiltering();
        }

        /// <summary>A dialog of check boxes that show or hide the Hideable columns.</summary>
        private void ShowColumnDialog()
        {
            List<OLVColumn> hideable = Every().Where(column => column.Hideable).ToList();
            using (var dialog = new Form())
            {
                var list = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true, IntegralHeight = false };
                foreach (OLVColumn column in hideable)
                {
                    list.Items.Add(column.Text, column.IsVisible);
                }
                var ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
                var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
                var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
                buttons.Controls.AddRange(new Control[] { cancel, ok });
                dialog.Controls.AddRange(new Control[] { list, buttons });
                dialog.Text = "Select Columns";
                dialog.ClientSize = new Size(240, 280);
                dialog.FormBorderStyle = FormBorderStyle.FixedDialog;
                dialog.StartPosition = FormStartPosition.CenterParent;
                dialog.MinimizeBox = dialog.MaximizeBox = dialog.ShowInTaskbar = false;
                dialog.AcceptButton = ok;
                dialog.CancelButton = cancel;
                if (dialog.ShowDialog(FindForm()) != DialogResult.OK)
                {
                    return;
                }
                for (int i = 0; i < hideable.Count; i++)
                {
                    hideable[i].IsVisible = list.GetItemChecked(i);
                }
            }
            RebuildColumns();
        }
    }
}
