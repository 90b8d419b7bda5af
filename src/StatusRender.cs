/*
 * Draws a 12-by-12 rounded square centred in the cell. Its colour follows the slip's status: red,
 * yellow or white-smoke, and light green for any other status.
 */
using BrightIdeasSoftware;
using quaviVio.DataModel;
using System.Drawing;

namespace quaviVio
{
    internal class StatusRender : BaseRenderer
    {
        public override void Render(Graphics g, Rectangle r)
        {
            DrawBackground(g, r);

            SlipDataClass slipData = (SlipDataClass)RowObject;

            // For a 40-by-20 cell the square sits at X+14, Y+4.
            RectangleF statusRectangle = new RectangleF(r.X + (r.Width - 12) / 2, r.Y + (r.Height - 12) / 2, 12, 12);

            Brush brush = Brushes.LightGreen;
            switch ((SlipStatusType)slipData.Status)
            {
                case SlipStatusType.ApprovalRejected:
                    brush = Brushes.Red;
                    break;
                case SlipStatusType.NeedsApproval:
                    brush = Brushes.Yellow;
                    break;
                case SlipStatusType.Incomplete:
                    brush = Brushes.WhiteSmoke;
                    break;
            }
            g.FillRoundedRectangle(brush, System.Drawing.Rectangle.Round(statusRectangle), 3);
        }
    }
}
