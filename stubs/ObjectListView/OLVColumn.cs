// Stand-in for the ObjectListView library, written for this program from the way its code calls it.
using System;
using System.Collections;
using System.Reflection;
using System.Windows.Forms;

namespace BrightIdeasSoftware
{
    /// <summary>
    /// A column whose cells show one aspect of the row's model: the property, or else the
    /// parameterless method, named by AspectName, formatted by AspectToStringFormat.
    /// </summary>
    public class OLVColumn : ColumnHeader
    {
        private string aspectName;
        private Tuple<Type, MemberInfo> aspect;
        private IList valuesChosenForFiltering = new ArrayList();

        public string AspectName
        {
            get => aspectName;
            set
            {
                aspectName = value;
                aspect = null;
            }
        }

        /// <summary>A composite format such as "{0:d}"; empty means the value's ToString.</summary>
        public string AspectToStringFormat { get; set; }

        /// <summary>Whether RebuildColumns shows this column.</summary>
        public bool IsVisible { get; set; } = true;

        /// <summary>
        /// The column's place among all the columns, shown or hidden; RebuildColumns shows the
        /// visible ones in this order, so a place may be set while the column is hidden.
        /// </summary>
        public new int DisplayIndex { get; set; }

        /// <summary>Narrowest width the column may take; -1 for no limit.</summary>
        public int MinimumWidth { get; set; } = -1;

        /// <summary>Widest width the column may take; -1 for no limit.</summary>
        public int MaximumWidth { get; set; } = -1;

        /// <summary>Whether the Select Columns dialog offers this column.</summary>
        public bool Hideable { get; set; } = true;

        public bool Groupable { get; set; } = true;

        public bool IsEditable { get; set; } = true;

        public bool Searchable { get; set; } = true;

        /// <summary>Whether a click on the header sorts by this column.</summary>
        public bool Sortable { get; set; } = true;

        /// <summary>Whether the header's right-click menu offers this column's values as filters.</summary>
        public bool UseFiltering { get; set; } = true;

        /// <summary>Whether the column widens to take the list's unused width.</summary>
        public bool FillsFreeSpace { get; set; }

        /// <summary>Alignment of the header text; when not set, the column's TextAlign.</summary>
        public HorizontalAlignment? HeaderTextAlign { get; set; }

        /// <summary>Draws this column's cells; when null the cell text is drawn.</summary>
        public AbstractRenderer Renderer { get; set; }

        /// <summary>
        /// Aspect texts a row must show in this column to pass the filter; empty means no filter.
        /// Applied by the list's UpdateColumnFiltering.
        /// </summary>
        public IList ValuesChosenForFiltering
        {
            get => valuesChosenForFiltering;
            set => valuesChosenForFiltering = value ?? new ArrayList();
        }

        /// <summary>The aspect of the model, or null when there is none.</summary>
        internal object GetValue(object model)
        {
            if (model == null || string.IsNullOrEmpty(aspectName))
            {
                return null;
            }
            Tuple<Type, MemberInfo> found = aspect;
            Type type = model.GetType();
            if (found == null || found.Item1 != type)
            {
                MemberInfo member = type.GetProperty(aspectName);
                found = aspect = Tuple.Create(type, member ?? type.GetMethod(aspectName, Type.EmptyTypes));
            }
            if (found.Item2 is PropertyInfo property)
            {
                return property.GetValue(model, null);
            }
            return (found.Item2 as MethodInfo)?.Invoke(model, null);
        }

        /// <summary>The aspect as the cell shows it.</summary>
        internal string GetStringValue(object model)
        {
            object value = GetValue(model);
            if (value == null)
            {
                return "";
            }
            return string.IsNullOrEmpty(AspectToStringFormat) ? value.ToString() : string.Format(AspectToStringFormat, value);
        }
    }

    /// <summary>A row of the list, built for one model object.</summary>
    public class OLVListItem : ListViewItem
    {
        internal OLVListItem(object rowObject)
        {
            RowObject = rowObject;
        }

        public object RowObject { get; }
    }
}
