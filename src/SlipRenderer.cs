/*
 * Draws each slip row by hand: the client nickname goes in the top half of the first column, the
 * user nickname in its bottom half, and the reference nickname in the top half of the second
 * column. The listView field must be set before any row is drawn, since it supplies the font and
 * the column widths. TopRectangle and BottomRectangle split a cell's bounds into these halves.
 */
using BrightIdeasSoftware;
using quaviVio.DataModel;
using System.Drawing;
using System.Windows.Forms;

namespace quaviVio
{
    public class SlipRenderer : AbstractRenderer
    {
        #region public attributes

        /// <summary>
        /// RenderItem reads this view's Font and the widths of its first two columns, so it must be
        /// assigned before the first row is drawn.
        /// </summary>
        public ObjectListView listView;

        #endregion



        #region Overrides

        /// <summary>
        /// Do the actual work of rendering to the given graphic context
        /// </summary>
        /// <param name="e">Draw event sent to the ListView</param>
        /// <param name="g">Graphics context</param>
        /// <param name="itemBounds">The bounds with which to render the item</param>
        /// <param name="rowObject">The subItem model objects to be rendered</param>
        /// <returns>true if the primitive completely handled the drawing</returns>
        public override bool RenderItem(DrawListViewItemEventArgs e, Graphics g, Rectangle itemBounds, object rowObject)
        {
            StringFormat stringFormat = new StringFormat(StringFormatFlags.NoWrap)
            {
                LineAlignment = StringAlignment.Center,
                Trimming      = StringTrimming.EllipsisCharacter,
                Alignment     = StringAlignment.Near,
            };

            Font font = listView.Font;

            SlipDataClass slip = (SlipDataClass)rowObject;



            // The first cell starts at the item's left edge. The second cell starts right after
            // it, so with itemBounds.X 0 and column widths of 120 and 80, the second cell spans X
            // 120 to 200.
            Rectangle columnRect = itemBounds;
            columnRect.Width = listView.Columns[0].Width;

            Rectangle columnRect2 = columnRect;
            columnRect2.X = columnRect.X + columnRect.Width;
            columnRect2.Width = listView.Columns[1].Width;

            ClientDataClass client = slip.Client();
            // A slip with no client, user or reference leaves that half of the cell blank.
            if (client != null)
            {
                g.DrawString(client.nickname(), font, Brushes.Black, TopRectangle(columnRect), stringFormat);
            }

            UserDataClass user = slip.User();
            if (user != null)
            {
                g.DrawString(user.nickname(), font, Brushes.Black, BottomRectangle(columnRect), stringFormat);
            }

            ReferenceDataClass reference = slip.Reference();
            if (reference != null)
            {
                g.DrawString(reference.nickname(), font, Brushes.Black, TopRectangle(columnRect2), stringFormat);
            }

            return true;
        }

        #endregion

        #region Public methods

       public Rectangle TopRectangle (Rectangle rectangle)
        {
            Rectangle topRectangle = rectangle;
            // Integer division rounds down, so a 21-pixel row gives a 10-pixel top half.
            topRectangle.Height = rectangle.Height / 2;
            return topRectangle;
        }


        public Rectangle BottomRectangle(Rectangle rectangle)
        {
            Rectangle bottomRectangle = rectangle;
            bottomRectangle.Height = rectangle.Height / 2;
            // The bottom half begins where the top half ends. With a 21-pixel row it covers Y+10
            // to Y+20, so the last pixel row stays unpainted.
            bottomRectangle.Y = rectangle.Y + bottomRectangle.Height;
            return bottomRectangle;
        }

        #endregion
    }
}
