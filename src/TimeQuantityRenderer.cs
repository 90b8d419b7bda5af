/*
 * Draws one ObjectListView cell for a SlipDataClass row. A time slip shows a clock icon with a
 * moving hand while its timer runs, followed by its rounded time. When the timer setting is on,
 * that time sits in a rounded box coloured by timer state. An expense slip shows only its
 * quantity, starting at the same left offset as the time text.
 */
using System;
using System.Drawing;
using quaviVio.DataModel;
using BrightIdeasSoftware;

namespace quaviVio {
    class TimeQuantityRenderer : BaseRenderer {
        private double degreesToRadians(double degrees) {
            return (degrees * System.Math.PI) / 180;
        }

        public override void Render(Graphics g, Rectangle r) {
            DrawBackground(g, r);
            SlipDataClass slip = (SlipDataClass)this.RowObject;
            if (slip.IsExpense == false) {
                int timeInSec = slip.TimeInSeconds();
                int clockSize = r.Height - 4;
                int clockOffset = 2;
                if (slip.TimerOn == true) {
                    Rectangle clock_rect = new Rectangle(r.X + clockOffset, r.Y + clockOffset, clockSize,clockSize);
                    Image clock = Properties.Resources.smallwatch;
                    g.DrawImage(clock, clock_rect);
                    int centerX = r.X + clockOffset + (clockSize / 2);
                    int centerY = r.Y + clockOffset + (clockSize / 2);
                    PointF center = new PointF(centerX, centerY);
                    // Six degrees per second turns the hand once a minute. Subtracting 90 puts
                    // zero at twelve o'clock because screen y grows downward, so at 15 seconds the
                    // angle is 0 and the hand points right.
                    int angle = timeInSec * 6 - 90;
                    // The hand stops 6 pixels short of the icon's radius.
                    int len = (clockSize / 2) - 6;
                    double pointX = centerX + (len * Math.Cos(degreesToRadians(angle)));
                    double pointY = centerY + (len * Math.Sin(degreesToRadians(angle)));
                    PointF end = new PointF((float)pointX, (float)pointY);
                    Pen yellowPen = new Pen(Brushes.Yellow,1);
                    g.DrawLine(yellowPen, center, end);
                    yellowPen.Dispose();
                }
                String timeString = TimeDateClass.TimeAsString(slip.TimeWithRounding(), true);
                int textH = 21;
                // This width equals r.Width - 38. For a 24-pixel row the text starts 28 pixels in
                // (20 for the clock plus 8) and ends 10 pixels before the right edge.
                int textW = 52+(r.Width - 90);
                RectangleF slip_text_rect = new RectangleF(r.X + clockSize+8, r.Y + ((r.Height - textH) / 2), textW, textH);
                if (Properties.Settings.Default.SettingUseTimer == true) {
                    Pen blackPen = new Pen(System.Drawing.Color.Black, 1);
                    if (slip.TimerOn == true) {
                        Extensions.FillRoundedRectangle(g, Brushes.Red, Rectangle.Round(slip_text_rect), 5);
                    }
                    else {
                        Extensions.FillRoundedRectangle(g, Brushes.PaleGreen, Rectangle.Round(slip_text_rect), 5);
                    }
                    Extensions.DrawRoundedRectangle(g, blackPen, Rectangle.Round(slip_text_rect), 5);
                    blackPen.Dispose();
                }
                StringFormat sformat = new StringFormat();
                sformat.LineAlignment = StringAlignment.Center;
                sformat.Alignment = StringAlignment.Center;
                Brush selectedBrush = Brushes.Black;
                // White text is used over the red box, or on a selected row when no box is drawn.
                if(slip.TimerOn == true || (this.IsItemSelected == true && Properties.Settings.Default.SettingUseTimer == false)) {
                    selectedBrush = Brushes.White;                
                }
                g.DrawString(timeString, Font, selectedBrush, slip_text_rect, sformat);
                sformat.Dispose();
            }
            else {
                StringFormat sformat = new StringFormat();
                sformat.LineAlignment = StringAlignment.Center;
                sformat.Alignment = StringAlignment.Center;
                int textW = 52 + (r.Width - 90);
                // Starts at r.Height + 4, which equals clockSize + 8, so quantities line up with
                // times.
                RectangleF expense_text_rect = new RectangleF(r.X + r.Height + 4, r.Y, textW, r.Height);
                Brush selectedBrush = Brushes.Black;
                if (this.IsItemSelected == true) {
                    selectedBrush = Brushes.White;
                }
                g.DrawString(slip.Quantity.ToString("n2"), this.Font, selectedBrush, expense_text_rect, sformat);
                sformat.Dispose();
            }
        }
    }
}
