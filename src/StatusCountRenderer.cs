/*
 * Fills a summary cell with three rounded boxes side by side, each showing a count from the row's
 * UserSummaryClass. Approved counts are shown in green, pending in yellow and rejected in red.
 */
using BrightIdeasSoftware;
using System.Drawing;

namespace quaviVio
{
    internal class StatusCountRenderer : BaseRenderer
    {
        public override void Render(Graphics g, Rectangle r)
        {
            DrawBackground(g, r);

            UserSummaryClass userSummaryClass = (UserSummaryClass)RowObject;

            // Twelve pixels are taken off for four 3-pixel gaps before the width is split three
            // ways. With r.Width 102, each box is 30 wide and the boxes start at X+3, X+36 and
            // X+69.
            int minWidth =  (r.Width - 12) / 3;
            int height   =   r.Height - 12;

            DrawRectText(new RectangleF(r.X + 3, r.Y + 6, minWidth, height), userSummaryClass.approvedCount, Brushes.LightGreen);
            DrawRectText(new RectangleF(r.X + 6 + minWidth, r.Y + 6, minWidth, height), userSummaryClass.pendingCount, Brushes.Yellow);
            DrawRectText(new RectangleF(r.X + 9 + minWidth * 2, r.Y + 6, minWidth, height), userSummaryClass.rejectedCount, Brushes.Red);

            void DrawRectText(RectangleF rect, int value, Brush brush)
            {
                g.FillRoundedRectangle(brush, System.Drawing.Rectangle.Round(rect), 3);

                StringFormat stringFormat = new StringFormat() { LineAlignment = StringAlignment.Center, Alignment = StringAlignment.Center };
                g.DrawString(value.ToString(),  Font, Brushes.Black, rect, stringFormat);
                stringFormat.Dispose();
            }
        }
    }
}
