// Stand-in for the ObjectListView library, written for this program from the way its code calls it.
using System.Drawing;
using System.Windows.Forms;

namespace BrightIdeasSoftware
{
    /// <summary>
    /// Draws for a column. RenderItem, asked of the first column's renderer, may draw the whole
    /// row; returning true means the row needs nothing else.
    /// </summary>
    public abstract class AbstractRenderer
    {
        public virtual bool RenderItem(DrawListViewItemEventArgs e, Graphics g, Rectangle itemBounds, object rowObject)
        {
            return false;
        }

        /// <summary>Draws one cell of this renderer's column; false leaves it to the list.</summary>
        internal virtual bool RenderCell(ObjectListView listView, Graphics g, Rectangle r, object rowObject, string text, Color backColor, bool selected)
        {
            return false;
        }
    }

    /// <summary>
    /// Draws the cells of one column through Render, with the row's model, the list's font and the
    /// selection state set beforehand.
    /// </summary>
    public class BaseRenderer : AbstractRenderer
    {
        private Color backColor;
        private string text;

        public object RowObject { get; private set; }
        public Font Font { get; private set; }
        public bool IsItemSelected { get; private set; }

        /// <summary>Draws the cell; by default its background and its text.</summary>
        public virtual void Render(Graphics g, Rectangle r)
        {
            DrawBackground(g, r);
            TextRenderer.DrawText(g, text, Font, Rectangle.Inflate(r, -3, 0), IsItemSelected ? SystemColors.HighlightText : SystemColors.WindowText,
                TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
        }

        /// <summary>Fills r with the cell's background: the selection, alternate or normal colour.</summary>
        protected void DrawBackground(Graphics g, Rectangle r)
        {
            using (var brush = new SolidBrush(backColor))
            {
                g.FillRectangle(brush, r);
            }
        }

        internal override bool RenderCell(ObjectListView listView, Graphics g, Rectangle r, object rowObject, string text, Color backColor, bool selected)
        {
            RowObject = rowObject;
            Font = listView.Font;
            IsItemSelected = selected;
            this.text = text;
            this.backColor = backColor;
            Render(g, r);
            return true;
        }
    }
}
